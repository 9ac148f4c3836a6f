/*
 * Shows a borderless full-screen overlay over a captured screenshot and, depending on Mode, lets
 * the user pick a capture region or runs a magnifier, colour picker, ruler or size tool on top of
 * it. The designer's PictureBox fills the form and routes its mouse and paint events here. The
 * mouse handlers update shared points (ptStart, ptCurrent, ptMouseCoords, wincap_Rect) and
 * invalidate, and screen_Paint redraws from that state. Shown creates and places the helper
 * windows or controls from saved settings, while FormClosing saves their positions back and tells
 * parentForm which tool closed. A selection ends by filling Area and AreaSelected and closing the
 * form. Callers should set captureMode before Mode and Mode before Screenshot, because the Mode
 * setter picks the cursor from captureMode and the Screenshot setter keeps a private bitmap copy
 * only outside Normal mode.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Velbenix.Drawing;
using Velbenix.Properties;
using Cursor = System.Windows.Forms.Cursor;
using Pen = System.Drawing.Pen;
using Rectangle = System.Drawing.Rectangle;
using Ruler;

namespace Velbenix
{
    public partial class frmScreenshot : Form
    {
        /// <summary>
        /// Side length in pixels of the magnifier's source square at factor 1.
        /// getZoomCursorRectangle divides it by zoomDimension, so factor 2 samples 150x150 and
        /// factor 10 samples 30x30.
        /// </summary>
        private const int zoomSize = 300;

        /// <summary>
        /// Where the selection drag began. It is compared with ptCurrent to build the selection
        /// rectangle.
        /// </summary>
        private Point ptStart;
        /// <summary>
        /// In Normal mode this is the drag end; in Magnify mode it is the centre of the sampled
        /// square.
        /// </summary>
        private Point ptCurrent;
        /// <summary>
        /// Last pointer position, used only for the advanced-mode guidelines and coordinate tip.
        /// </summary>
        private Point ptMouseCoords;
        /// <summary>
        /// Set by MouseDown in Normal mode. MouseUp finishes a selection and closes the form only
        /// when this is true.
        /// </summary>
        private bool SelectionStarted = false;

        public bool AdvancedMode = false;
        public CaptureMode captureMode;
        public frmMain parentForm;
        /// <summary>
        /// Private copy of the shown image used for pixel reads by the colour picker, the magnifier
        /// and the ruler background. Only the Screenshot setter fills it, and only when Mode is not
        /// Normal.
        /// </summary>
        private Bitmap screenshot;
        /// <summary>
        /// Entries are enumerated as KeyValuePair&lt;int, Rectangle&gt; holding a window key and
        /// its bounds in screen coordinates. Any other element type makes the cast in MouseMove
        /// throw.
        /// </summary>
        public Queue windowsList = new Queue();
        /// <summary>
        /// Key of the window under the pointer in Window capture mode. A key of 0 means no window
        /// has been hovered yet, and MouseUp then closes without selecting.
        /// </summary>
        private int wincap_MouseOverHwnd = 0;
        /// <summary>
        /// Bounds of the hovered window. screen_Paint clips this field in place to the virtual
        /// screen.
        /// </summary>
        private System.Drawing.Rectangle wincap_Rect = new System.Drawing.Rectangle();
        private frmZoomArea zoomArea = null;
        private frmColorPickArea colorPickArea = null;
        public bool AreaSelected = false;
        private ClipperMode mode;
        /// <summary>
        /// Set together just before the form closes, so code reading them afterwards gets the
        /// chosen region in client coordinates. AreaSelected stays false when nothing was picked.
        /// </summary>
        public Rectangle Area;
        private RulerControl horizRuler;
        private RulerControl vertRuler;
        private RectArea sizeTool;

        /// <summary>
        /// Magnifier factor. It stays 0 until Mode is set to Magnify or Shown loads the saved rate,
        /// and getZoomCursorRectangle divides by it.
        /// </summary>
        private int zoomDimension = 0;

        public frmScreenshot()
        {
            InitializeComponent();
        }

        public System.Drawing.Image Screenshot
        {
            get { return screen.Image; }
            set
            {
                screen.Image = value;
                // new Bitmap(value) creates a separate bitmap for pixel reads. Because the copy is
                // skipped in Normal mode, Mode must be assigned before this property, or the tool
                // modes have no pixels to read.
                if (Mode != ClipperMode.Normal)
                {
                    screenshot = new Bitmap(value);
                }
            }
        }

        public ClipperMode Mode
        {
            get { return mode; }
            set
            {
                mode = value;

                // The Normal cursor depends on captureMode, so captureMode has to be set first.
                if (Mode == ClipperMode.Normal)
                {
                    if (captureMode == CaptureMode.Area)
                        this.Cursor = Cursors.Cross;
                    else
                        this.Cursor = Cursors.Arrow;
                }
                else if (Mode == ClipperMode.Magnify)
                {
                    // The cursor is loaded as a resource relative to this type.
                    this.Cursor = new System.Windows.Forms.Cursor(GetType(), "InvisibleCursor.cur");
                    // Entering Magnify resets the factor to 2, the smallest value changeZoom
                    // allows. Shown may replace it with the saved rate.
                    zoomDimension = 2;
                }
                else if (Mode == ClipperMode.PickColor)
                    this.Cursor = new System.Windows.Forms.Cursor(GetType(), "Picker.cur");

            }
        }

        public int ZoomDimension
        {
            get { return zoomDimension; }
            set
            {
                zoomDimension = value;
            }
        }

        /// <summary>
        /// Places the form at the top-left of its coordinate space and sizes only the client area
        /// to Size.Size. The rectangle's X and Y are ignored.
        /// </summary>
        public void setSize(Rectangle Size)
        {
            this.Left = 0;
            this.Top = 0;

            // Mono counts a dialog frame in Width/Height of a borderless form without an icon.
            this.ClientSize = Size.Size;
        }

        public void zoomClearSelection()
        {
            // Moving the magnifier centre to -1000,-1000 draws its frame outside the visible area.
            // The next MouseMove is then more than 100 pixels away and repaints the whole form.
            ptCurrent.X = -1000;
            ptCurrent.Y = -1000;
            screen.Invalidate();
        }

        /// <summary>
        /// Shared by the form and by the ruler and size-tool controls added in Shown, so Escape
        /// closes the overlay whichever of them has focus. Closing runs FormClosing, which saves
        /// tool positions.
        /// </summary>
        private void frmScreenshot_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();

            else if (Mode == ClipperMode.Magnify)
            {

                if (zoomArea != null)
                {
                    if (e.KeyCode == Keys.C && e.Control)
                        zoomArea.copyImageToClipboard();
                }

                // Down and Up step the factor by two through changeZoom and repaint, which
                // rebuilds the zoom bitmap in screen_Paint.
                if (e.KeyCode == Keys.Down)
                {
                    changeZoom(false);
                    screen.Invalidate();

                }

                if (e.KeyCode == Keys.Up)
                {
                    changeZoom(true);
                    screen.Invalidate();
                }
            }

            else if (Mode == ClipperMode.PickColor)
            {
                // Copy color to clipboad
                if (colorPickArea != null)
                    if (e.KeyCode == Keys.C && e.Control)
                        colorPickArea.copyColorToClipboard();
            }
        }

        private void frmScreenshot_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Normal mode starts a drag at the press point with zero size.
        /// </summary>
        private void frmScreenshot_MouseDown(object sender, MouseEventArgs e)
        {
            if (Mode == ClipperMode.Normal)
            {
                ptStart.X = e.X;
                ptStart.Y = e.Y;
                ptCurrent = ptStart;
                SelectionStarted = true;
            }

            if (Mode == ClipperMode.PickColor)
            {
                // PickColor locks the pixel under the pointer into both colour fields of the pick
                // window created in Shown.
                colorPickArea.selColor = screenshot.GetPixel(e.X, e.Y);
                colorPickArea.fixedColor = screenshot.GetPixel(e.X, e.Y);
            }
        }

        public void frmScreenshot_MouseMove(object sender, MouseEventArgs e)
        {
            Graphics.FromHwnd(this.Handle).Dispose();

            if (Mode == ClipperMode.Normal)
            {
                ptMouseCoords.X = e.X;
                ptMouseCoords.Y = e.Y;

                if (captureMode == CaptureMode.Area)
                {
                    if (SelectionStarted)
                    {
                        // The rectangle is taken before ptCurrent moves, so the region it used to
                        // cover can be invalidated.
                        Rectangle oldRectangle = getSelectionRectangle(ptStart, ptCurrent);
                        // Set new values
                        ptCurrent.X = e.X;
                        ptCurrent.Y = e.Y;

                        if (AdvancedMode)
                            screen.Invalidate();
                        else
                        {
                            // Only the previous selection, grown by 10 pixels per side, is
                            // repainted. A selection from (100,100) to (200,150) invalidates
                            // (90,90,120,70) instead of the whole form.
                            oldRectangle.Inflate(10, 10);
                            screen.Invalidate(oldRectangle);
                        }

                    }
                    else
                        if (AdvancedMode)
                        {
                            // Advanced mode repaints everything on each move because the
                            // guidelines span the full width and height.
                            screen.Invalidate();
                        }

                }
                else if (captureMode == CaptureMode.Window)
                {
                    // Cursor.Position is in screen coordinates, matching the stored window bounds.
                    // The first entry in queue order that contains the pointer wins; if none does,
                    // the previous window stays highlighted.
                    foreach (KeyValuePair<int, Rectangle> window in windowsList)
                    {
                        if (window.Value.Contains(Cursor.Position))
                        {
                            wincap_MouseOverHwnd = window.Key;
                            wincap_Rect = window.Value;
                            break;
                        }
                    }

                    screen.Invalidate();
                }
            }

            else if (Mode == ClipperMode.PickColor)
            {
                // Hovering only updates the live colour; the fixed colour changes on MouseDown.
                if (colorPickArea != null)
                    colorPickArea.selColor = screenshot.GetPixel(e.X, e.Y);
            }

            else if (Mode == ClipperMode.Magnify)
            {
                // Determine if mouse changed areas of screen
                Boolean bMovedAreas = false;

                // Mouse moved more than 100 pixels from the last reference point
                if ((Math.Abs(ptCurrent.X - e.X) > 100) || (Math.Abs(ptCurrent.Y - e.Y) > 100))
                    bMovedAreas = true;

                // ptCurrent is replaced only after the distance check above, which measures from
                // the previous centre.
                ptCurrent.X = e.X;
                ptCurrent.Y = e.Y;

                Rectangle selRect = getZoomCursorRectangle(ptCurrent);

                if (zoomArea != null)
                {
                    zoomArea.hideControlButtons();

                    // what if mouse goes from zoomArea (mouseInZoomArea = true)
                    // and directly to normal screen area and goes in the rect area
                    // of the new mouse movement?
                    if (zoomArea.mouseInZoomArea)
                    {
                        // Returning from the zoom window counts as a jump, so the whole form is
                        // repainted wherever the old frame was.
                        zoomArea.mouseInZoomArea = false;
                        bMovedAreas = true;
                    }
                }

                // Don't update whole zoom area unless necesssary
                if (!bMovedAreas)
                {
                    // Growing the new frame by 100 per side still covers the old frame after a
                    // move of up to 100 pixels. At factor 2 the frame reaches 75 from its centre
                    // and the grown one 175, so an old frame up to 100 away falls inside.
                    selRect.Inflate(100, 100);
                    screen.Invalidate(selRect);
                }
                else
                    screen.Invalidate();
            }
        }

        /// <summary>
        /// Centres a square of zoomSize / zoomDimension pixels on the point using integer division.
        /// At factor 4 with centre (500,400), the side is 75 and the half 37, giving
        /// (463,363,75,75).
        /// </summary>
        private Rectangle getZoomCursorRectangle(Point ptCurrent)
        {
            int newZoomSize = (zoomSize / zoomDimension);
            return new Rectangle(
                ptCurrent.X - (newZoomSize / 2),
                ptCurrent.Y - (newZoomSize / 2),
                newZoomSize, newZoomSize);
        }

        /// <summary>
        /// Turns two corners given in any order into a rectangle with positive size. Start (50,80)
        /// and current (20,100) give X 20, width 30, Y 80 and height 20.
        /// </summary>
        private Rectangle getSelectionRectangle(Point ptStart, Point ptCurrent)
        {
            // Determine the size of the selection rectangle
            Rectangle rcSelect = new Rectangle();
            if (ptStart.X < ptCurrent.X)
            {
                rcSelect.X = ptStart.X;
                rcSelect.Width = ptCurrent.X - ptStart.X;
            }
            else
            {
                rcSelect.X = ptCurrent.X;
                rcSelect.Width = ptStart.X - ptCurrent.X;
            }
            if (ptStart.Y < ptCurrent.Y)
            {
                rcSelect.Y = ptStart.Y;
                rcSelect.Height = ptCurrent.Y - ptStart.Y;
            }
            else
            {
                rcSelect.Y = ptCurrent.Y;
                rcSelect.Height = ptStart.Y - ptCurrent.Y;
            }

            // Ensure that the capture area is at least 1x1 pixels
            if (rcSelect.Width <= 0)
                rcSelect.Width = 1;
            // A plain click gives width and height 0, which become 1 here.
            if (rcSelect.Height <= 0)
                rcSelect.Height = 1;

            return rcSelect;
        }

        /// <summary>
        /// Ends a Normal selection. Window mode converts the hovered window's bounds and area mode
        /// the dragged corners, and the form closes in both cases, even when no window was hovered
        /// and AreaSelected stays false.
        /// </summary>
        private void frmScreenshot_MouseUp(object sender, MouseEventArgs e)
        {
            if (Mode == ClipperMode.Normal && SelectionStarted)
            {

                if (captureMode == CaptureMode.Window)
                {
                    if (wincap_MouseOverHwnd != 0)
                    {
                        // Get the selected rectangle
                        AreaSelected = true;
                        // Passing the rectangle's own corners through getSelectionRectangle
                        // returns the same bounds with the 1x1 minimum applied. wincap_Rect has
                        // already been clipped to the virtual screen by screen_Paint.
                        Area = getSelectionRectangle(new Point(wincap_Rect.X, wincap_Rect.Y), new Point(wincap_Rect.Right, wincap_Rect.Bottom));

                    }
                }
                else
                { // Draw rectangle using the object's mouse location and size
                    AreaSelected = true;
                    Area = getSelectionRectangle(ptStart, ptCurrent);
                }

                this.Close();
            }

            // The left button zooms in and the right zooms out. No repaint is requested here, so
            // the change shows on the next mouse move or key repaint.
            if (Mode == ClipperMode.Magnify)
            {
                if (e.Button == MouseButtons.Left)
                {
                    changeZoom(true);
                }
                else if (e.Button == MouseButtons.Right)
                {
                    changeZoom(false);
                }
            }

            if (Mode == ClipperMode.PickColor)
            {
                SelectionStarted = false;
            }
        }

        /// <summary>
        /// Moves the factor by two within 2 to 10. From 2, zooming in gives 4, 6, 8 and 10; a
        /// further step is refused because 10 is not below 10, and zooming out from 2 is refused
        /// likewise.
        /// </summary>
        private void changeZoom(bool ZoomIn)
        {
            if (ZoomIn)
            {
                if (ZoomDimension < 10)
                {
                    // Zoom in!
                    ZoomDimension += 2;
                }
            }
            else
            {
                if (ZoomDimension > 2)
                {
                    // zoom out!
                    ZoomDimension -= 2;

                }
            }

        }

        /// <summary>
        /// Each tool mode stores its window or control position in the application settings and
        /// releases it. Exceptions are swallowed, so a failed save or dispose does not stop the
        /// form from closing.
        /// </summary>
        private void frmScreenshot_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Mode == ClipperMode.Magnify && zoomArea != null)
            {
                try
                {
                    Settings.Default.ZoomAreaPosX = zoomArea.Left;
                    Settings.Default.ZoomAreaPosY = zoomArea.Top;
                    // The factor is saved so Shown can restore it; Shown accepts only values from
                    // 2 to 10.
                    Settings.Default.ZoomRate = ZoomDimension;
                    Settings.Default.Save();

                    // Release background images 
                    zoomArea.zoomResult.Dispose();

                    // Finally shutdown zoom area screen
                    zoomArea.Dispose();
                    zoomArea.Close();
                }

                catch (Exception)
                {
                }
            }
            else if (Mode == ClipperMode.PickColor && colorPickArea != null)
            {
                try
                {
                    Settings.Default.ColorPickAreaX = colorPickArea.Left;
                    Settings.Default.ColorPickAreaY = colorPickArea.Top;
                    Settings.Default.Save();

                    colorPickArea.Dispose();
                    colorPickArea.Close();
                }

                catch (Exception)
                {
                }
            }
            else if (Mode == ClipperMode.RulerTool)
            {
                try
                {
                    Settings.Default.HRulerX = horizRuler.Left;
                    Settings.Default.HRulerY = horizRuler.Top;
                    Settings.Default.HRulerW = horizRuler.Width;

                    Settings.Default.VRulerX = vertRuler.Left;
                    Settings.Default.VRulerY = vertRuler.Top;
                    // The vertical ruler's length is its Height but is stored under VRulerW, and
                    // Shown reads it back into Height.
                    Settings.Default.VRulerW = vertRuler.Height;

                    Settings.Default.Save();

                    horizRuler.Dispose();
                    vertRuler.Dispose();
                }

                catch (Exception)
                {
                }
            }
            else if (Mode == ClipperMode.SizeTool)
            {
                try
                {
                    Settings.Default.SizeToolX = sizeTool.Left;
                    Settings.Default.SizeToolY = sizeTool.Top;
                    Settings.Default.SizeToolW = sizeTool.Width;
                    Settings.Default.SizeToolH = sizeTool.Height;
                    Settings.Default.Save();

                    sizeTool.Dispose();
                }

                catch (Exception)
                {
                }
            }

            // for any clipper mode, we need to let the main window know we are out
            // so buttons can be change to correct state
            if (parentForm != null)
                parentForm.removeFromOpenTools(Mode);
        }

        /// <summary>
        /// Runs once the form is visible. The helper windows can then be owned by it, and the
        /// rulers and size tool become child controls placed from saved settings.
        /// </summary>
        private void frmScreenshot_Shown(object sender, EventArgs e)
        {
            // r is the bounds of the screen containing the point (0,0). Saved positions are
            // checked only against its width and height.
            Rectangle r = System.Windows.Forms.Screen.GetBounds(System.Windows.Forms.Screen.GetBounds(System.Drawing.Point.Empty));

            // First, load all saved settings from the application settings
            Settings.Default.Reload();

            // Ruler and size-tool modes hide the picture box, so the form's own Paint draws the
            // screenshot behind the child controls.
            if (this.Mode == ClipperMode.RulerTool || Mode == ClipperMode.SizeTool)
                this.screen.Visible = false;

            if (Mode == ClipperMode.Magnify)
            {
                // create zoom area
                zoomArea = new frmZoomArea();
                // A saved coordinate of 0 or beyond the screen counts as unset, and the window
                // goes 50 pixels in from the bottom-right corner. On a 1920x1080 screen, a
                // 300-pixel-wide window gets Left 1570.
                if (Settings.Default.ZoomAreaPosX == 0 ||
                    Settings.Default.ZoomAreaPosY == 0 ||
                    Settings.Default.ZoomAreaPosX > r.Width ||
                    Settings.Default.ZoomAreaPosY > r.Height)
                {
                    zoomArea.Left = r.Width - zoomArea.Width - 50;
                    zoomArea.Top = r.Height - zoomArea.Height - 50;
                }
                else
                {
                    zoomArea.Left = Settings.Default.ZoomAreaPosX;
                    zoomArea.Top = Settings.Default.ZoomAreaPosY;
                }

                // Update property of frmZoomArea with reference
                // to this form   
                zoomArea.parentForm = this;

                // Show the zoom area
                zoomArea.Show(this);

                // Load settings for Zoom Rate
                if (Settings.Default.ZoomRate < 2 || Settings.Default.ZoomRate > 10)
                    ZoomDimension = 2;
                else
                    ZoomDimension = Settings.Default.ZoomRate;

            }
            else if (Mode == ClipperMode.PickColor)
            {
                // create color pick area
                colorPickArea = new frmColorPickArea();

                // load color settings
                if (Settings.Default.ColorPickAreaX == 0 ||
                    Settings.Default.ColorPickAreaY == 0 ||
                    Settings.Default.ColorPickAreaX > r.Width ||
                    Settings.Default.ColorPickAreaY > r.Height)
                {
                    // Same placement rule as the zoom window, using the colour window's own size.
                    colorPickArea.Left = r.Width - colorPickArea.Width - 50;
                    colorPickArea.Top = r.Height - colorPickArea.Height - 50;
                }
                else
                {
                    colorPickArea.Left = Settings.Default.ColorPickAreaX;
                    colorPickArea.Top = Settings.Default.ColorPickAreaY;
                }

                // Update property of frmColorPickArea with reference
                // to this form   
                colorPickArea.parentForm = this;

                // Show the color pick area
                colorPickArea.Show(this);
            }
            else if (Mode == ClipperMode.RulerTool)
            {
                // Rulers are 35 pixels thick, and a saved length below 30 falls back to 250.
                horizRuler = new RulerControl();
                horizRuler.RulerType = RulerType.Horizontal;
                horizRuler.Height = 35;
                if (Settings.Default.HRulerW == 0 || Settings.Default.HRulerW < 30)
                    horizRuler.Width = 250;
                else
                    horizRuler.Width = Settings.Default.HRulerW;

                // A saved X of 0 or within 50 pixels of the screen's right edge moves the ruler 50
                // pixels in from the right. On a 1920-wide screen, a 250-pixel ruler gets Left
                // 1620.
                if (Settings.Default.HRulerX == 0 ||
                    Settings.Default.HRulerX > r.Width - 50)
                {
                    horizRuler.Left = r.Width - horizRuler.Width - 50;
                }
                else
                {
                    horizRuler.Left = Settings.Default.HRulerX;
                }

                if (Settings.Default.HRulerY == 0 ||
                    Settings.Default.HRulerY > r.Height - 50)
                {
                    horizRuler.Top = r.Height - horizRuler.Height - 50;
                }
                else
                    horizRuler.Top = Settings.Default.HRulerY;

                // Wiring KeyUp lets Escape close the overlay while the ruler has focus.
                horizRuler.KeyUp += new KeyEventHandler(frmScreenshot_KeyUp);

                this.Controls.Add(horizRuler);


                vertRuler = new RulerControl();
                vertRuler.RulerType = RulerType.Vertical;
                vertRuler.Width = 35;
                if (Settings.Default.VRulerW == 0 || Settings.Default.VRulerW < 30)
                    vertRuler.Height = 250;
                else
                    vertRuler.Height = Settings.Default.VRulerW;

                if (Settings.Default.VRulerX == 0 ||
                    Settings.Default.VRulerX > r.Width - 50)
                {
                    vertRuler.Left = r.Width - vertRuler.Width - 50;
                }
                else
                {
                    vertRuler.Left = Settings.Default.VRulerX;
                }

                if (Settings.Default.VRulerY == 0 ||
                    Settings.Default.VRulerY > r.Height - 50)
                {
                    vertRuler.Top = r.Height - vertRuler.Height - 50;
                }
                else
                    vertRuler.Top = Settings.Default.VRulerY;

                vertRuler.KeyUp += new KeyEventHandler(frmScreenshot_KeyUp);

                this.Controls.Add(vertRuler);

            }
            else if (Mode == ClipperMode.SizeTool)
            {
                // The size tool follows the same rules, with a 200x200 default when a saved side
                // is below 30.
                sizeTool = new RectArea();

                if (Settings.Default.SizeToolW == 0 ||
                    Settings.Default.SizeToolW < 30)
                {
                    sizeTool.Width = 200;
                }
                else
                    sizeTool.Width = Settings.Default.SizeToolW;

                if (Settings.Default.SizeToolH == 0 ||
                    Settings.Default.SizeToolH < 30)
                {
                    sizeTool.Height = 200;
                }
                else
                    sizeTool.Height = Settings.Default.SizeToolH;

                if (Settings.Default.SizeToolX == 0 ||
                Settings.Default.SizeToolX > r.Width - 50)
                {
                    sizeTool.Left = r.Width - sizeTool.Width - 50;
                }
                else
                {
                    sizeTool.Left = Settings.Default.SizeToolX;
                }

                if (Settings.Default.SizeToolY == 0 ||
                    Settings.Default.SizeToolY > r.Height - 50)
                {
                    sizeTool.Top = r.Height - sizeTool.Height - 50;
                }
                else
                    sizeTool.Top = Settings.Default.SizeToolY;

                sizeTool.KeyUp += new KeyEventHandler(frmScreenshot_KeyUp);

                this.Controls.Add(sizeTool);
            }

            // For Fullscreen mode, immediately close this screen
            if (captureMode == CaptureMode.Fullscreen)
            {
                // Fullscreen capture needs no interaction: the whole client area becomes the
                // selection, and the form closes right after being shown.
                AreaSelected = true;
                // The client, not Width/Height: Mono counts a frame in them (see setSize).
                Area = getSelectionRectangle(new Point(0, 0), new Point(ClientSize.Width, ClientSize.Height));
                this.Close();
            }

            // Raising the overlay could cover its owned tool windows, so bringToolsToFront runs
            // afterwards.
            TopMost = true;
            BringToFront();
            bringToolsToFront();
        }

        /// <summary>
        /// The zoom or colour window stays above the overlay that owns it, also after the
        /// overlay is raised.
        /// </summary>
        private void bringToolsToFront()
        {
            // OwnedForms holds the zoom and colour windows because Shown opened them with
            // Show(this).
            foreach (Form tool in OwnedForms)
                tool.BringToFront();
        }

        /// <summary>
        /// Reactivating on each deactivate keeps keyboard focus here, so Escape and Ctrl+C keep
        /// reaching KeyUp.
        /// </summary>
        private void frmScreenshot_Deactivate(object sender, EventArgs e)
        {
            // Activate the form again to regain focus
            Activate();
            bringToolsToFront();
        }

        private void screen_Paint(object sender, PaintEventArgs e)
        {

            if (Mode == ClipperMode.Normal)
            {
                if (captureMode == CaptureMode.Area)
                {
                    if (!AdvancedMode)
                    {
                        Rectangle selection = getSelectionRectangle(ptStart, ptCurrent);

                        // The screen rectangle and the selection are added as separate figures.
                        // With the path's default alternate fill mode their overlap is left
                        // unfilled, so everything except the selection is whitened at alpha 180.
                        GraphicsPath path = new GraphicsPath();
                        // New originally on the whole screen
                        path.StartFigure();
                        path.AddRectangle(new Rectangle(0, 0, Width, Height));
                        // Deduct the rectangle from the area if not in advanced mode
                        path.AddRectangle(selection);
                        path.CloseFigure();

                        e.Graphics.FillPath(new SolidBrush(Color.FromArgb(180, 255, 255, 255)), path);

                        e.Graphics.DrawPath(new Pen(Color.FromArgb(60, 0, 0, 0), 1), path);
                        path.Dispose();
                    }
                    else
                    {
                        // Nothing is drawn until the pointer has left the initial (0,0) position.
                        if (ptMouseCoords.X > 0 || ptMouseCoords.Y > 0)
                        {
                            // Draw guidelines for the cursor
                            Pen cursorLine = new Pen(Color.FromArgb(200, 100, 150, 100));
                            cursorLine.DashStyle = DashStyle.Dot;
                            Rectangle visibleArea = new Rectangle(0, 0, this.Width, this.Height);

                            e.Graphics.DrawLine(cursorLine, ptMouseCoords.X, visibleArea.Y, ptMouseCoords.X, visibleArea.Height);
                            e.Graphics.DrawLine(cursorLine, visibleArea.X, ptMouseCoords.Y, visibleArea.Width, ptMouseCoords.Y);

                            string sCoords = ptMouseCoords.X.ToString() + " x " + ptMouseCoords.Y.ToString();
                            Font fnt = new Font(FontFamily.GenericSansSerif, 7);
                            SolidBrush bckgroundColor = new SolidBrush(Color.FromArgb(220, 255, 255, 223));
                            // The tip sits 7 pixels right of and below the pointer and is sized
                            // from the measured text.
                            GraphicsPath tipBackground = RoundedRectangle.Create(
                                ptMouseCoords.X + 7,
                                ptMouseCoords.Y + 7,
                                TextRenderer.MeasureText(sCoords, fnt).Width - 10,
                                TextRenderer.MeasureText(sCoords, fnt).Height,
                                2);
                            Pen tipBorder = new Pen(Color.FromArgb(247, 239, 196));
                            SolidBrush tipText = new SolidBrush(Color.FromArgb(20, 20, 20));
                            e.Graphics.FillPath(bckgroundColor, tipBackground);
                            e.Graphics.DrawPath(tipBorder, tipBackground);
                            e.Graphics.DrawString(sCoords, fnt, tipText, ptMouseCoords.X + 7, ptMouseCoords.Y + 7);
                            cursorLine.Dispose();
                            fnt.Dispose();
                            bckgroundColor.Dispose();
                            tipBackground.Dispose();
                            tipBorder.Dispose();
                            tipText.Dispose();

                            // Show full-screen fades
                            if (SelectionStarted)
                            {
                                // This area is the selected area
                                Rectangle selArea = getSelectionRectangle(ptStart, ptCurrent);

                                // While dragging, advanced mode whitens the selection itself
                                // rather than its surroundings and prints its size in it, such as
                                // "120x80".
                                e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(180, 255, 255, 255)), selArea);
                                e.Graphics.DrawRectangle(new Pen(Color.FromArgb(60, 0, 0, 0), 1), selArea);

                                // Draw text in dead center of the selected rectangle
                                string selAreaText = selArea.Width.ToString() + "x" + selArea.Height.ToString();
                                Font f = new Font(FontFamily.GenericSansSerif, 12, FontStyle.Bold);
                                // Centres the label: for a selection at X 100 with width 120 and
                                // text width 50, the text starts at 100 + 60 - 25 = 135.
                                Point centerPoint = new Point(
                                    selArea.X + (selArea.Width / 2) - (TextRenderer.MeasureText(selAreaText, f).Width / 2),
                                    selArea.Y + (selArea.Height / 2) - (TextRenderer.MeasureText(selAreaText, f).Height / 2));

                                e.Graphics.DrawString(selAreaText, f, new SolidBrush(Color.FromArgb(200, 119, 208, 7)),
                                    centerPoint);


                            }

                        }
                    }
                }
                else if (captureMode == CaptureMode.Window)
                {
                    // Intersect changes the field itself, so the clipped bounds are also what
                    // MouseUp turns into Area.
                    Rectangle screenBounds = getScreenBounds();
                    // Constrain the highlight rectangle to the screen bounds
                    wincap_Rect.Intersect(screenBounds);

                    // Translate the rectangle since it uses multiple-coordinates as base
                    Rectangle scaleIt = new Rectangle(wincap_Rect.X, wincap_Rect.Y, wincap_Rect.Width, wincap_Rect.Height);
                    // With the form at 0,0 spanning the virtual screen, adding the magnitude of a
                    // negative left or top edge turns screen coordinates into client ones. With a
                    // monitor starting at X -1920, a window at X -1800 is drawn at 120.
                    scaleIt.X += Math.Abs(screenBounds.X);
                    scaleIt.Y += Math.Abs(screenBounds.Y);

                    // Draw the focus rectangle
                    Pen p = new Pen(Color.FromArgb(220, 160, 214, 68));
                    p.Width = 2;
                    // Shrinking by one pixel keeps the 2-pixel border inside the window's bounds.
                    scaleIt.Inflate(-1, -1);
                    e.Graphics.DrawRectangle(p, scaleIt);
                    // Draw the selection box
                    e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(20, 160, 214, 68)), scaleIt);

                    // Draw edge indicators
                    Pen cursorLine = new Pen(Color.FromArgb(230, 100, 150, 100));
                    // Short 18-pixel ticks mark the left and right edges above the window and the
                    // top and bottom edges to its left.
                    e.Graphics.DrawLine(cursorLine, new Point(scaleIt.X - 1, scaleIt.Y - 1), new Point(scaleIt.X - 1, scaleIt.Y - 18));
                    e.Graphics.DrawLine(cursorLine, new Point(scaleIt.Right, scaleIt.Y - 1), new Point(scaleIt.Right, scaleIt.Y - 18));

                    e.Graphics.DrawLine(cursorLine, new Point(scaleIt.X - 1, scaleIt.Y - 1), new Point(scaleIt.X - 18, scaleIt.Y - 1));
                    e.Graphics.DrawLine(cursorLine, new Point(scaleIt.X - 1, scaleIt.Bottom), new Point(scaleIt.X - 18, scaleIt.Bottom));

                    // Filled 5x5 arrow caps on both ends turn the two lines drawn next into
                    // measuring arrows, over which the size labels sit.
                    System.Drawing.Drawing2D.AdjustableArrowCap lineCap = new AdjustableArrowCap(5, 5, true);
                    cursorLine.CustomStartCap = lineCap;
                    cursorLine.CustomEndCap = lineCap;
                    e.Graphics.DrawLine(cursorLine, new Point(scaleIt.X, scaleIt.Y - 10), new Point(scaleIt.Right - 1, scaleIt.Y - 10));
                    e.Graphics.DrawLine(cursorLine, new Point(scaleIt.X - 10, scaleIt.Y - 1), new Point(scaleIt.X - 10, scaleIt.Bottom));

                    // Draw text displaying window size
                    string sWidthMeasure = wincap_Rect.Width.ToString();

                    Font sizingTextFont = new Font(FontFamily.GenericSansSerif, 8);
                    int measurement = TextRenderer.MeasureText(sWidthMeasure, sizingTextFont).Width;
                    // The width label is centred above the box. At box X 200 with width 400 and
                    // text width 24, it starts at 388.
                    int xCoord = scaleIt.X + scaleIt.Width / 2 - measurement / 2;

                    var background = new SolidBrush(Color.FromArgb(220, 255, 255, 255));
                    GraphicsPath backgroundTip = RoundedRectangle.Create(
                        xCoord,
                        scaleIt.Y - 17,
                        TextRenderer.MeasureText(sWidthMeasure, sizingTextFont).Width - 2,
                        TextRenderer.MeasureText(sWidthMeasure, sizingTextFont).Height,
                        2);
                    e.Graphics.FillPath(background, backgroundTip);
                    e.Graphics.DrawPath(new Pen(Color.FromArgb(100, 150, 100)), backgroundTip);

                    e.Graphics.DrawString(sWidthMeasure, sizingTextFont,
                        new Pen(Color.FromArgb(20, 20, 20)).Brush, xCoord + 1, scaleIt.Y - 17);

                    // Do the same for the height
                    sWidthMeasure = wincap_Rect.Height.ToString();
                    // The height label reuses the same variables, now centring vertically, so
                    // xCoord here holds a Y coordinate to the left of the box.
                    measurement = TextRenderer.MeasureText(sWidthMeasure, sizingTextFont).Height;
                    xCoord = scaleIt.Y + scaleIt.Height / 2 - measurement / 2;
                    backgroundTip = RoundedRectangle.Create(
                        scaleIt.X - TextRenderer.MeasureText(sWidthMeasure, sizingTextFont).Width + 4,
                        xCoord,
                        TextRenderer.MeasureText(sWidthMeasure, sizingTextFont).Width - 2,
                        TextRenderer.MeasureText(sWidthMeasure, sizingTextFont).Height,
                        2);
                    e.Graphics.FillPath(background, backgroundTip);
                    e.Graphics.DrawPath(new Pen(Color.FromArgb(100, 150, 100)), backgroundTip);

                    e.Graphics.DrawString(sWidthMeasure, sizingTextFont,
                        new Pen(Color.FromArgb(20, 20, 20)).Brush,
                        scaleIt.X - TextRenderer.MeasureText(sWidthMeasure, sizingTextFont).Width + 5, xCoord);
                }
            }
            else if (Mode == ClipperMode.Magnify)
            {
                // On each repaint, Magnify draws the sampled square and refreshes the zoom
                // window's source bitmap from the private screenshot copy.
                Rectangle selRect = getZoomCursorRectangle(ptCurrent);

                // create the border around the zoomed image in the actual screenshot
                e.Graphics.DrawRectangle(new Pen(Color.FromArgb(180, 0, 0, 0), 1), selRect);

                if (zoomArea != null)
                {
                    // Create a background image for the zoom window, releasing the previous one
                    if (zoomArea.zoomResult != null)
                        zoomArea.zoomResult.Dispose();
                    // The previous bitmap is disposed first, and the new one has the sampled size,
                    // such as 150x150 at factor 2.
                    zoomArea.zoomResult = new Bitmap(selRect.Width, selRect.Height);

                    // Perform the zoom effect!
                    if (zoomArea.zoomResult != null)
                    {
                        Graphics zoom = Graphics.FromImage(zoomArea.zoomResult);
                        // DrawImage with a pixel source rectangle copies the screenshot area under
                        // the frame to the bitmap's origin.
                        zoom.DrawImage(screenshot, 0, 0, selRect, GraphicsUnit.Pixel);
                        zoom.Dispose();
                    }

                    // Invalidating the zoom window makes it repaint with the new bitmap.
                    zoomArea.Invalidate();
                }

                // draw a border a little bit outside the capture
                selRect.Inflate(1, 1);
                e.Graphics.DrawRectangle(new Pen(Color.FromArgb(100, 255, 255, 255), 1), selRect);
            }

            e.Dispose();
        }

        /// <summary>
        /// Builds the union of all monitor bounds, starting from (0,0) so the result includes the
        /// origin. Monitors at (-1920,0,1920,1080) and (0,0,2560,1440) give (-1920,0,4480,1440).
        /// </summary>
        public static Rectangle getScreenBounds()
        {
            Point topLeft = new Point(0, 0);
            Point bottomRight = new Point(0, 0);

            // Start at edge
            foreach (Screen rScreen in Screen.AllScreens)
            {
                if (rScreen.Bounds.X < topLeft.X)
                    topLeft.X = rScreen.Bounds.X;

                if (rScreen.Bounds.Y < topLeft.Y)
                    topLeft.Y = rScreen.Bounds.Y;

                if ((rScreen.Bounds.X + rScreen.Bounds.Width) > bottomRight.X)
                    bottomRight.X = rScreen.Bounds.X + rScreen.Bounds.Width;

                if ((rScreen.Bounds.Y + rScreen.Bounds.Height) > bottomRight.Y)
                    bottomRight.Y = rScreen.Bounds.Y + rScreen.Bounds.Height;
            }

            // topLeft never goes above 0, so adding its magnitude to the far edge gives the full
            // span, 2560 + 1920 = 4480 in the example.
            return new Rectangle(topLeft.X, topLeft.Y, bottomRight.X + Math.Abs(topLeft.X), bottomRight.Y + Math.Abs(topLeft.Y));
        }

        /// <summary>
        /// Form-level Paint, used only in ruler and size-tool modes where the picture box is
        /// hidden. It copies just the clip rectangle out of the private screenshot and draws it at
        /// the same place, so a partial invalidation repaints only that part. It relies on
        /// Screenshot having been set after Mode.
        /// </summary>
        private void frmScreenshot_Paint_1(object sender, PaintEventArgs e)
        {
            if (Mode == ClipperMode.RulerTool || Mode == ClipperMode.SizeTool)
            {
                Bitmap bg = new Bitmap(e.ClipRectangle.Width, e.ClipRectangle.Height);
                Graphics gr = Graphics.FromImage(bg);
                gr.DrawImage(screenshot, 0, 0, e.ClipRectangle, GraphicsUnit.Pixel);
                gr.Dispose();

                e.Graphics.DrawImageUnscaled(bg, e.ClipRectangle.Location);
                bg.Dispose();
            }
        }
    }
}

/*
 * Shows a small floating, borderless, topmost panel with a colour swatch, its hex and RGB values
 * and the screen cursor position, and copies a hex colour to the clipboard. The owner pushes the
 * live colour through selColor and a pinned colour through fixedColor, and each assignment
 * triggers a repaint. The panel can be dragged with the mouse. Ctrl+C or the button copies the
 * colour and then closes parentForm, and Escape closes parentForm without copying.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velbenix
{
    public partial class frmColorPickArea : Form
    {
        Color sel_color = Color.White;
        Color fixed_color = Color.White;

        /// <summary>
        /// Must be assigned before any mouse-up or key event reaches this form, because those
        /// handlers call into it.
        /// </summary>
        public frmScreenshot parentForm;

        bool SelectionStarted;
        /// <summary>
        /// Offset of the grab point inside the form, in client coordinates, taken at mouse-down.
        /// </summary>
        Point ptStart;
        bool has_fixed_color;

        public frmColorPickArea ()
        {
            InitializeComponent ();

            this.Cursor = Cursors.SizeAll;
        }

        private void frmColorPickArea_MouseDown (object sender, MouseEventArgs e)
        {
            SelectionStarted = true;
            ptStart.X = e.X;
            ptStart.Y = e.Y;
            // The panel is made slightly translucent while it is being dragged, and mouse-up
            // restores full opacity.
            this.Opacity = 0.8;
        }
        private void frmColorPickArea_MouseUp (object sender, MouseEventArgs e)
        {
            SelectionStarted = false;
            this.Opacity = 1.0;
            parentForm.Focus ();
            // Inside the overlay's ShowDialog, Mono hands a click on the button to this form.
            if (btnCopyToClipboard.Bounds.Contains (e.Location))
                btnCopyToClipboard.PerformClick ();
        }
        private void frmColorPickArea_KeyUp (object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) {
                parentForm.Close ();
            }
            if (e.KeyCode == Keys.C && e.Control) {
                copyColorToClipboard ();
            }
        }
        private void frmColorPickArea_MouseMove (object sender, MouseEventArgs e)
        {
            if (SelectionStarted) {
                // For a grab at (30, 40) with the cursor at screen (500, 300), the form moves to
                // (470, 260), so the grabbed point stays under the cursor.
                this.Left = Cursor.Position.X - ptStart.X;
                this.Top = Cursor.Position.Y - ptStart.Y;
            }
        }

        public Color selColor {
            get { return sel_color; }
            set {
                this.sel_color = value;
                this.Invalidate ();
            }
        }

        public Color fixedColor {
            get { return fixed_color; }
            set {
                fixed_color = value;
                // Nothing in this class clears has_fixed_color once it is set.
                has_fixed_color = true;
                this.Invalidate ();
            }
        }

        private string getColorInHex ()
        {
            // Each channel becomes two upper-case hex digits, so R=255, G=8, B=0 gives "#FF0800".
            return String.Format ("#{0:X2}{1:X2}{2:X2}", sel_color.R, sel_color.G, sel_color.B);
        }

        private void frmColorPickArea_Paint (object sender, PaintEventArgs e)
        {

            Font drawFont = new Font ("Arial", 7);
            SolidBrush drawBrush = new SolidBrush (Color.Black);
            // A 57-pixel text band sits at the bottom of the form; in a 200-pixel-high form it
            // starts at y=143, and the swatch fills everything above it.
            Rectangle rectBottom = new Rectangle (0, this.Height - 57, this.Width, 57);
            string rgbString = String.Format ("R: {0:D}, G: {1:D}, B: {2:D}", sel_color.R, sel_color.G, sel_color.B);
            string posString = String.Format ("X: {0:D}, Y: {1:D}", Cursor.Position.X, Cursor.Position.Y);


            SolidBrush swatch = new SolidBrush (selColor);
            Font hexFont = new Font ("Arial", 9, FontStyle.Bold);
            e.Graphics.FillRectangle (swatch, new Rectangle (0, 0, this.Width, this.Height - 57));
            e.Graphics.FillRectangle (Brushes.White, rectBottom);

            e.Graphics.DrawString (getColorInHex (), hexFont, drawBrush, new PointF (10, rectBottom.Top + 7));
            e.Graphics.DrawString (rgbString, drawFont, drawBrush, new PointF (10, rectBottom.Top + 25));
            e.Graphics.DrawString (posString, drawFont, drawBrush, new PointF (10, rectBottom.Top + 37));

            Pen border = new Pen (Color.FromArgb (100, 0, 0, 0), 1);
            e.Graphics.DrawRectangle (border, new Rectangle (0, 0, this.Width - 1, this.Height - 1));

            if (has_fixed_color) {
                swatch.Color = fixedColor;
                // The pinned colour gets a 100x50 box inset 10 pixels from the top-right corner,
                // and its hex text is drawn in the right part of the bottom band.
                e.Graphics.FillRectangle (swatch, new Rectangle (this.Width - 110, 10, 100, 50));
                e.Graphics.DrawRectangle (Pens.White, new Rectangle (this.Width - 110, 10, 100, 50));
                string fixedColorHex = String.Format ("#{0:X2}{1:X2}{2:X2}", fixed_color.R, fixed_color.G, fixed_color.B);

                e.Graphics.DrawString (fixedColorHex, hexFont, drawBrush, new PointF (this.Width - 95, rectBottom.Top + 7));
            }

            // The fonts, brushes and pen are created on every paint, so they are released here.
            drawFont.Dispose ();
            drawBrush.Dispose ();
            swatch.Dispose ();
            hexFont.Dispose ();
            border.Dispose ();

            e.Dispose ();
        }

        private void btnCopyToClipboard_Click (object sender, EventArgs e)
        {
            copyColorToClipboard ();
        }

        public void copyColorToClipboard ()
        {
            if (has_fixed_color) {
                // When a pinned colour exists, it is copied instead of the live one, and it also
                // replaces the live colour in sel_color.
                sel_color = fixed_color;
            }

            // A clipboard error leaves the overlay open, so the colour can be copied again.
            try {
                Clipboard.SetText (getColorInHex ());
            } catch {
                return;
            }

            this.parentForm.Close ();
        }
    }
}

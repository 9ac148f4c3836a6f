/*
 * A borderless, always-on-top toolbar that slides in beside the mouse and runs the capture and
 * measuring tools of parentForm. When the form is shown, setInitialPosition picks the destination
 * and displayTimer slides the form left to it, slowing as it goes; closeAnimated starts
 * closeTimer, which speeds the form right until it is off screen and then closes it. The two
 * timers share moveSpeed, and each start resets it. The capture menu items save the chosen mode in
 * settings, and the constructor and the split button's main click both read it back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Velbenix
{
    public partial class frmQuickLaunchToolbar : Form
    {
        /// <summary>
        /// True only between a mouse press and release on the header, so mouse moves drag the form
        /// only while a button is held.
        /// </summary>
        private bool allowFormMove = false;
        /// <summary>
        /// Press point in header coordinates, used as the drag anchor.
        /// </summary>
        private Point ptFormHeaderClick;

        /// <summary>
        /// Pixels moved per timer tick. It is shared by both slide animations, and each animation
        /// sets its own starting value.
        /// </summary>
        private int moveSpeed = 1;
        /// <summary>
        /// Final on-screen position computed by setInitialPosition; the slide-in animation stops at
        /// its X.
        /// </summary>
        private Point ptDestPos;

        /// <summary>
        /// Must be set by the creator before any tool button is used, since every tool handler
        /// calls into it.
        /// </summary>
        public frmMain parentForm;

        public frmQuickLaunchToolbar()
        {
            InitializeComponent();
            // The designer leaves clippingRegion checked, so all three items are cleared before
            // the saved mode is restored; otherwise two could show as checked.
            clippingSubmenuUncheckAll();
            if (Properties.Settings.Default.LastClippingMode == "Fullscreen")
            {
                clippingFullscreen.Checked = true;
            }
            else if (Properties.Settings.Default.LastClippingMode == "Window")
            {
                clippingWindow.Checked = true;
            }
            else
            {
                // Any saved value other than "Fullscreen" or "Window", including an unset one,
                // falls back to Region.
                clippingRegion.Checked = true;
            }
        }

        private void closeButton_Click(object sender, EventArgs e)
        {
            // The designer makes this button the form's CancelButton, so Escape also reaches this
            // handler.
            closeAnimated();
        }

        #region Mouse interactions
        /// <summary>
        /// Allow the form to be moved when holding down a mouse button
        /// </summary>
        private void header_MouseDown(object sender, MouseEventArgs e)
        {
            allowFormMove = true;
            ptFormHeaderClick.X = e.X;
            ptFormHeaderClick.Y = e.Y;
        }

        /// <summary>
        /// Stop the form move when releasing the mouse button
        /// </summary>
        private void header_MouseUp(object sender, MouseEventArgs e)
        {
            allowFormMove = false;
        }

        /// <summary>
        /// Process the form move when the mouse is moved
        /// </summary>
        private void header_MouseMove(object sender, MouseEventArgs e)
        {
            if (allowFormMove)
            {
                // e.X and e.Y are relative to the header, which moves with the form, so their
                // offset from the press point is the distance the mouse has moved since the last
                // step. Pressing at (5,10) and moving to (8,10) shifts the form 3 pixels right.
                this.Location = new Point(this.Location.X + e.X - ptFormHeaderClick.X, this.Location.Y + e.Y - ptFormHeaderClick.Y);
            }
        }
        #endregion

        private void closeAnimated()
        {
            // The slide-out starts slowly and speeds up.
            moveSpeed = 1;
            closeTimer.Start();
        }

        private void displayToolbar()
        {

        }

        private void closeTimer_Tick(object sender, EventArgs e)
        {
            // The speed grows by 3 each tick, so the form moves 1, 4, 7, 10 pixels and so on.
            this.Left += moveSpeed;
            moveSpeed += 3;
            // Closes only after Left is more than 100 pixels past the screen width plus the form
            // width.
            if (this.Left > (Screen.PrimaryScreen.Bounds.Width + this.Width + 100))
            {
                closeTimer.Stop();
                this.Close();
            }
        }

        private void frmQuickLaunchToolbar_Shown(object sender, EventArgs e)
        {
            //Sets the destination position for the final display position.
            setInitialPosition();

            //Set initial form positioning
            this.Top = ptDestPos.Y;
            // Top is already final, so the slide is horizontal only. It starts 100 pixels in from
            // the right edge of the primary screen and slides to ptDestPos.X.
            this.Left = Screen.PrimaryScreen.Bounds.Width - this.Width - 100;

            // The slide-in starts fast and slows by 3 each tick; the floor below keeps it from
            // stalling.
            moveSpeed = 100;
            displayTimer.Start();
        }

        /// <summary>
        /// Set the destination position horizontally and vertically
        /// based on the mouse position, kept within the primary screen
        /// </summary>
        private void setInitialPosition()
        {
            int Y, X;
            // Centres the toolbar vertically on the cursor and clamps it to the top and bottom of
            // the primary screen. With a height of 57 and a cursor at Y 10, Y becomes -18 and is
            // clamped to 0.
            Y = Cursor.Position.Y - (this.Height / 2);
            if (Y < 0)
                Y = 0;
            if (Y + this.Height > Screen.PrimaryScreen.Bounds.Height)
                Y = Screen.PrimaryScreen.Bounds.Height - this.Height;

            // Places the left edge 20 pixels left of the cursor, then clamps it so the whole width
            // fits on the primary screen.
            X = Cursor.Position.X - 20;
            if (X < 0)
                X = 0;

            if (X + this.Width > Screen.PrimaryScreen.Bounds.Width)
                X = Screen.PrimaryScreen.Bounds.Width - this.Width;

            ptDestPos = new Point(X, Y);
        }

        private void displayTimer_Tick(object sender, EventArgs e)
        {
            // If a full step would pass ptDestPos.X, the step is cut by the overshoot so Left lands
            // on it. For example, Left 50, speed 80 and destination 0 give a step of 50; a start
            // already left of the destination gives a negative step, to the right.
            if ((this.Left - moveSpeed) < ptDestPos.X)
                moveSpeed -= Math.Abs(this.Left - moveSpeed - ptDestPos.X);

            this.Left -= moveSpeed;
            moveSpeed -= 3;

            // Speed never drops below 10, so the form keeps moving until the overshoot cut above
            // lands it on the destination.
            if (moveSpeed <= 10)
                moveSpeed = 10;

            // Also stops when the form starts at or left of the destination, after one step.
            if (this.Left <= ptDestPos.X)
                displayTimer.Stop();
        }

        private void tbIpsumTextGenerator_Click(object sender, EventArgs e)
        {
            try
            {
                // TopMost is lowered only while the generator runs and is restored afterward. If
                // the call throws, the catch swallows it and TopMost stays false.
                this.TopMost = false;
                parentForm.ipsumGenerator(false);
                this.TopMost = true;
            }
            catch (Exception)
            {
                //Do nothing
            }
        }

        private void tbClippingHistory_Click(object sender, EventArgs e)
        {
            try
            {
                // Unlike the other tools, the toolbar stays visible and topmost while the history
                // runs.
                parentForm.clippingHistory();
            }
            catch (Exception)
            {
                //Do nothing
            }
        }

        private void tbMagnifier_Click(object sender, EventArgs e)
        {
            try
            {
                // The toolbar is hidden for the length of the tool call and shown again after it
                // returns. If the call throws, the toolbar stays hidden.
                this.Visible = false;
                parentForm.magnifyArea(true);
                this.Visible = true;
            }
            catch (Exception)
            {
                //Do nothing
            }
        }

        private void tbColorPicker_Click(object sender, EventArgs e)
        {
            try
            {
                this.Visible = false;
                parentForm.pickColor(true);
                this.Visible = true;
            }
            catch (Exception)
            {
                //Do nothing
            }
        }

        private void tbRulerTool_Click(object sender, EventArgs e)
        {
            try
            {
                this.Visible = false;
                parentForm.showRulerTool(true);
                this.Visible = true;
            }
            catch (Exception)
            {
                //Do nothing
            }
        }

        private void tbAreaTool_Click(object sender, EventArgs e)
        {
            try
            {
                this.Visible = false;
                parentForm.showSizeTool(true);
                this.Visible = true;
            }
            catch (Exception)
            {
                //Do nothing
            }
        }

        private void createAScreenClippingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves the mode first so the split button's main click repeats it, then moves the
                // checkmark to this item.
                Properties.Settings.Default.LastClippingMode = "Region";
                Properties.Settings.Default.Save();
                clippingSubmenuUncheckAll();
                clippingRegion.Checked = true;
                
                this.Visible = false;
                // The toolbar is hidden while the clipping is made.
                parentForm.makeClipping(true, global::CaptureMode.Region);
                this.Visible = true;
            }
            catch (Exception)
            {
                //Do nothing
            }
        }

        private void captureWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Properties.Settings.Default.LastClippingMode = "Window";
                Properties.Settings.Default.Save();
                clippingSubmenuUncheckAll();
                clippingWindow.Checked = true;

                this.Visible = false;
                parentForm.makeClipping(true, global::CaptureMode.Window);
                this.Visible = true;
            }
            catch (Exception)
            {
                //Do nothing
            }
        }

        private void captureFullScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Properties.Settings.Default.LastClippingMode = "Fullscreen";
                Properties.Settings.Default.Save();
                clippingSubmenuUncheckAll();
                clippingFullscreen.Checked = true;

                this.Visible = false;
                parentForm.makeClipping(true, global::CaptureMode.Fullscreen);
                this.Visible = true;
            }
            catch (Exception)
            {
                //Do nothing
            }
        }

        private void clippingSubmenuUncheckAll()
        {
            clippingFullscreen.Checked = false;
            clippingRegion.Checked = false;
            clippingWindow.Checked = false;
        }

        /// <summary>
        /// Clicking the button face, rather than its arrow, repeats the last saved mode through the
        /// matching menu handler, which saves it and updates the checkmarks again.
        /// </summary>
        private void tbScreenClipping_ButtonClick(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.LastClippingMode == "Fullscreen")
            {
                captureFullScreenToolStripMenuItem_Click(sender, e);
            }
            else if (Properties.Settings.Default.LastClippingMode == "Window")
            {
                captureWindowToolStripMenuItem_Click(sender, e);
            }
            else
            {
                createAScreenClippingToolStripMenuItem_Click(sender, e);
            }
        }

        private void frmQuickLaunchToolbar_KeyPress(object sender, KeyPressEventArgs e)
        {
            
        }

        private void frmQuickLaunchToolbar_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Space is marked handled; other keys are left alone.
            if (e.KeyCode == Keys.Space)
            {
                e.Handled = true;
            }
        }

    }
}

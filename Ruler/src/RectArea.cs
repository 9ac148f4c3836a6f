/*
 * Moves a tinted box across its parent by dragging its body, and resizes it from four edge panels
 * that stay hidden until the pointer hovers near an edge. A body press records the start point in
 * screen coordinates and the start Location; later moves add the offset to that Location, on one
 * axis only while Shift is held. Without a body press, MouseMove shows the edge panel under the
 * pointer. All four panels share one set of handlers that change Left, Top, Width and Height from
 * the panel's own coordinates. Both Move and Resize rewrite the size and position labels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ruler
{
    /// <summary>
    /// Tinted box dragged by its body and resized from four edge panels; the labels show its
    /// current size and position.
    /// </summary>
    public class RectArea : UserControl
    {
        /// <summary>
        /// Set from a body MouseDown until its MouseUp; while set, MouseMove moves the box instead
        /// of revealing edge panels.
        /// </summary>
        private bool SelectionStarted;
        /// <summary>
        /// One flag serves all four panels: it is set by any panel's MouseDown and cleared by any
        /// panel's MouseUp.
        /// </summary>
        private bool ResizeStarted;
        /// <summary>
        /// Set while Shift is down; StraightX then holds the axis picked on the latest move.
        /// </summary>
        private bool MoveStraight;
        private bool StraightX;

        /// <summary>
        /// ptStart holds screen coordinates during a body drag, but edge-panel client coordinates
        /// during a resize.
        /// </summary>
        private Point ptStartPosition;
        private Point ptStart;

        private System.ComponentModel.IContainer components;
        private Panel resizeBottom;
        private Panel resizeTop;
        private Panel resizeLeft;
        private Panel resizeRight;
        private Label lblSize;
        private Label lblPosition;

        public RectArea()
        {
            InitializeComponent();
            // Double buffering together with painting only in WM_PAINT keeps the box from
            // flickering while it moves or resizes.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint, true);
            this.DoubleBuffered = true;
        }

        private void RectArea_Paint(object sender, PaintEventArgs e)
        {
        }

        private void RectArea_MouseDown(object sender, MouseEventArgs e)
        {
            SelectionStarted = true;
            // Screen coordinates are used because the box moves under the cursor while dragging,
            // so client coordinates would shift with it.
            ptStart = this.PointToScreen(new Point(e.X, e.Y));
            ptStartPosition = this.Location;
            // The box is raised above its siblings so they cannot cover it during the drag.
            this.BringToFront();
        }

        private void RectArea_MouseMove(object sender, MouseEventArgs e)
        {
            if (SelectionStarted)
            {
                Point current = this.PointToScreen(new Point(e.X, e.Y));
                // The axis is chosen anew on each move from the total offset since the press, and
                // a tie goes to vertical. For example, dx 30 and dy 10 move only Left.
                if (MoveStraight && Math.Abs(ptStart.X - current.X) > Math.Abs(ptStart.Y - current.Y))
                {
                    StraightX = true;
                }
                else
                {
                    StraightX = false;
                }
                // Without Shift both branches run, so the box follows the cursor freely.
                if (!MoveStraight || (MoveStraight && StraightX))
                {
                    // Left is the start Left plus the cursor offset, e.g. 100 + (340 - 300) = 140.
                    this.Left = ptStartPosition.X + current.X - ptStart.X;
                }
                if (!MoveStraight || (MoveStraight && !StraightX))
                {
                    this.Top = ptStartPosition.Y + current.Y - ptStart.Y;
                }
            }
            else
            {
                // Hot zones are strips about 10 px wide, tested top, left, bottom, then right. The
                // top and bottom strips stop 11 px short of the sides, so corners fall to the left
                // or right edge.
                if (e.X >= 11 && e.X <= this.Width - 11 && e.Y >= 1 && e.Y <= 10)
                {
                    // Once shown, the docked panel lies under the pointer, so it receives the
                    // later mouse events and hides itself again on MouseLeave.
                    resizeTop.Visible = true;
                    return;
                }
                if (e.X >= 1 && e.X <= 10 && e.Y >= 1 && e.Y <= this.Height)
                {
                    resizeLeft.Visible = true;
                    return;
                }
                if (e.X >= 11 && e.X <= this.Width - 11 && e.Y >= this.Height - 11 && e.Y <= this.Height)
                {
                    resizeBottom.Visible = true;
                    return;
                }
                // The right strip is tested last, so it needs no return.
                if (e.X >= this.Width - 11 && e.X <= this.Width && e.Y >= 1 && e.Y <= this.Height)
                {
                    resizeRight.Visible = true;
                }
            }
        }

        private void RectArea_MouseUp(object sender, MouseEventArgs e)
        {
            SelectionStarted = false;
        }

        private void resizeTop_MouseDown(object sender, MouseEventArgs e)
        {
            ResizeStarted = true;
            // Both axes are recorded because this handler serves both the horizontal and the
            // vertical panels.
            ptStart.X = e.X;
            ptStart.Y = e.Y;
        }

        /// <summary>
        /// Alpha 100 of 255 tints the hovered panel partly see-through.
        /// </summary>
        private void resizeTop_MouseEnter(object sender, EventArgs e)
        {
            ((Panel)sender).Visible = true;
            ((Panel)sender).BackColor = Color.FromArgb(100, 142, 204, 67);
        }

        private void resizeTop_MouseLeave(object sender, EventArgs e)
        {
            // Mono sends MouseLeave right after MouseEnter while the pointer is still inside the panel.
            ((Panel)sender).Visible = ((Panel)sender).ClientRectangle.Contains(((Panel)sender).PointToClient(Control.MousePosition));
        }

        /// <summary>
        /// Shared by all four panels. Each panel is docked, so it moves with the edge it drags, and
        /// the cursor offset from ptStart is the step still to apply. Left and top shift the origin
        /// and shrink by the same step, which stops at the minimum size, so the far edge stays put.
        /// </summary>
        private void resizeTop_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves without a press are only hovering and change nothing.
            if (!ResizeStarted)
            {
                return;
            }
            if (sender == resizeRight)
            {
                // For example, with ptStart.X 5 and e.X 12, Width grows by 7. The right panel then
                // moves 7 px with the edge, so the next event measures from the new edge.
                this.Width = this.Width + e.X - ptStart.X;
                return;
            }
            if (sender == resizeLeft)
            {
                // The cap applies only to shrinking. With Width 120, a minimum of 99 and an offset
                // of 30, dx becomes 21, so Left grows by 21 and Width becomes 99. A negative dx
                // grows the box with no limit.
                int dx = Math.Min(e.X - ptStart.X, this.Width - this.MinimumSize.Width);
                this.Left += dx;
                this.Width -= dx;
                return;
            }
            if (sender == resizeTop)
            {
                int dy = Math.Min(e.Y - ptStart.Y, this.Height - this.MinimumSize.Height);
                this.Top += dy;
                this.Height -= dy;
                return;
            }
            if (sender == resizeBottom)
            {
                this.Height = this.Height + e.Y - ptStart.Y;
            }
        }

        private void resizeTop_MouseUp(object sender, MouseEventArgs e)
        {
            ResizeStarted = false;
        }

        private void RectArea_Move(object sender, EventArgs e)
        {
            // Both Move and Resize route here. A 200 by 150 box shows "Size: 200x150".
            lblSize.Text = string.Format("Size: {0:D}x{1:D}", this.Width, this.Height);
            lblPosition.Text = string.Format("X:{0:D}, Y:{1:D}", this.Left, this.Top);
            lblSize.Invalidate();
            lblPosition.Invalidate();
        }

        /// <summary>
        /// Shift turns on single-axis dragging, and any key release turns it off.
        /// </summary>
        private void RectArea_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift)
            {
                MoveStraight = true;
            }
        }

        private void RectArea_KeyUp(object sender, KeyEventArgs e)
        {
            // Any key release clears the flag, even when Shift is still held.
            MoveStraight = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// All four panels start hidden and are wired to the shared resizeTop_* handlers. Padding 1
        /// places the docked panels 1 px inside the edges, which matches hot zones that start at 1.
        /// MinimumSize 99x52 sets the limit used by the left and top resize clamps.
        /// </summary>
        private void InitializeComponent()
        {
            this.resizeBottom = new Panel();
            this.resizeTop = new Panel();
            this.resizeLeft = new Panel();
            this.resizeRight = new Panel();
            this.lblSize = new Label();
            this.lblPosition = new Label();
            this.SuspendLayout();
            // 
            // resizeBottom
            // 
            this.resizeBottom.BackColor = Color.FromArgb(222, 255, 158);
            this.resizeBottom.Cursor = Cursors.SizeNS;
            this.resizeBottom.Dock = DockStyle.Bottom;
            this.resizeBottom.Location = new Point(11, 189);
            this.resizeBottom.Name = "resizeBottom";
            this.resizeBottom.Size = new Size(178, 10);
            this.resizeBottom.TabIndex = 7;
            this.resizeBottom.Visible = false;
            this.resizeBottom.MouseLeave += new EventHandler(this.resizeTop_MouseLeave);
            this.resizeBottom.MouseMove += new MouseEventHandler(this.resizeTop_MouseMove);
            this.resizeBottom.MouseDown += new MouseEventHandler(this.resizeTop_MouseDown);
            this.resizeBottom.MouseUp += new MouseEventHandler(this.resizeTop_MouseUp);
            this.resizeBottom.MouseEnter += new EventHandler(this.resizeTop_MouseEnter);
            // 
            // resizeTop
            // 
            this.resizeTop.BackColor = Color.FromArgb(222, 255, 158);
            this.resizeTop.Cursor = Cursors.SizeNS;
            this.resizeTop.Dock = DockStyle.Top;
            this.resizeTop.Location = new Point(11, 1);
            this.resizeTop.Name = "resizeTop";
            this.resizeTop.Size = new Size(178, 10);
            this.resizeTop.TabIndex = 6;
            this.resizeTop.Visible = false;
            this.resizeTop.MouseLeave += new EventHandler(this.resizeTop_MouseLeave);
            this.resizeTop.MouseMove += new MouseEventHandler(this.resizeTop_MouseMove);
            this.resizeTop.MouseDown += new MouseEventHandler(this.resizeTop_MouseDown);
            this.resizeTop.MouseUp += new MouseEventHandler(this.resizeTop_MouseUp);
            this.resizeTop.MouseEnter += new EventHandler(this.resizeTop_MouseEnter);
            // 
            // resizeLeft
            // 
            this.resizeLeft.BackColor = Color.FromArgb(222, 255, 158);
            this.resizeLeft.Cursor = Cursors.SizeWE;
            this.resizeLeft.Dock = DockStyle.Left;
            this.resizeLeft.Location = new Point(1, 1);
            this.resizeLeft.Name = "resizeLeft";
            this.resizeLeft.Size = new Size(10, 198);
            this.resizeLeft.TabIndex = 5;
            this.resizeLeft.Visible = false;
            this.resizeLeft.MouseLeave += new EventHandler(this.resizeTop_MouseLeave);
            this.resizeLeft.MouseMove += new MouseEventHandler(this.resizeTop_MouseMove);
            this.resizeLeft.MouseDown += new MouseEventHandler(this.resizeTop_MouseDown);
            this.resizeLeft.MouseUp += new MouseEventHandler(this.resizeTop_MouseUp);
            this.resizeLeft.MouseEnter += new EventHandler(this.resizeTop_MouseEnter);
            // 
            // resizeRight
            // 
            this.resizeRight.BackColor = Color.FromArgb(222, 255, 158);
            this.resizeRight.Cursor = Cursors.SizeWE;
            this.resizeRight.Dock = DockStyle.Right;
            this.resizeRight.Location = new Point(189, 1);
            this.resizeRight.Name = "resizeRight";
            this.resizeRight.Size = new Size(10, 198);
            this.resizeRight.TabIndex = 4;
            this.resizeRight.Visible = false;
            this.resizeRight.MouseLeave += new EventHandler(this.resizeTop_MouseLeave);
            this.resizeRight.MouseMove += new MouseEventHandler(this.resizeTop_MouseMove);
            this.resizeRight.MouseDown += new MouseEventHandler(this.resizeTop_MouseDown);
            this.resizeRight.MouseUp += new MouseEventHandler(this.resizeTop_MouseUp);
            this.resizeRight.MouseEnter += new EventHandler(this.resizeTop_MouseEnter);
            // 
            // lblSize
            // 
            this.lblSize.AutoSize = true;
            this.lblSize.Font = new Font("Arial", 7F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            this.lblSize.Location = new Point(13, 13);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new Size(74, 12);
            this.lblSize.TabIndex = 8;
            this.lblSize.Text = "Size: 200x200";
            // 
            // lblPosition
            // 
            this.lblPosition.AutoSize = true;
            this.lblPosition.Font = new Font("Arial", 7F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.lblPosition.Location = new Point(13, 26);
            this.lblPosition.Name = "lblPosition";
            this.lblPosition.Size = new Size(51, 13);
            this.lblPosition.TabIndex = 9;
            this.lblPosition.Text = "X: 0, Y: 0";
            // 
            // RectArea
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(222, 255, 158);
            this.Controls.Add(this.lblPosition);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.resizeBottom);
            this.Controls.Add(this.resizeTop);
            this.Controls.Add(this.resizeLeft);
            this.Controls.Add(this.resizeRight);
            this.Cursor = Cursors.SizeAll;
            this.DoubleBuffered = true;
            this.ForeColor = SystemColors.ControlText;
            this.Margin = new Padding(4);
            this.MinimumSize = new Size(99, 52);
            this.Name = "RectArea";
            this.Padding = new Padding(1);
            this.Size = new Size(200, 200);
            this.Paint += new PaintEventHandler(this.RectArea_Paint);
            this.MouseMove += new MouseEventHandler(this.RectArea_MouseMove);
            this.KeyUp += new KeyEventHandler(this.RectArea_KeyUp);
            this.MouseDown += new MouseEventHandler(this.RectArea_MouseDown);
            this.Resize += new EventHandler(this.RectArea_Move);
            this.MouseUp += new MouseEventHandler(this.RectArea_MouseUp);
            this.Move += new EventHandler(this.RectArea_Move);
            this.KeyDown += new KeyEventHandler(this.RectArea_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

/*
 * A ruler control that the user can drag and resize, painted from a bitmap that is built ahead of
 * time. UpdateBuffer draws the gradient, ticks and labels once into RulerBuffer, covering the full
 * screen extent along the ruler's length. The Paint handler copies that bitmap and overlays the
 * current length. Dragging the body moves the control using ptStart and ptStartPosition, and
 * holding Shift locks the move to one axis. Hovering near an end shows a docked edge panel, and
 * that panel's shared handlers resize from that edge. Setting RulerType builds the buffer, so it
 * has to happen before the first paint.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

namespace Ruler
{
    public class RulerControl : UserControl
    {
        /// <summary>
        /// True between a mouse press and release on the ruler body; while it is set, MouseMove
        /// drags the control instead of checking the hover zones.
        /// </summary>
        private bool SelectionStarted = false;
        private bool ResizeStarted = false;
        private bool MoveStraight = false;
        private bool StraightX = false;
        /// <summary>
        /// Holds screen coordinates during a body drag, but panel-local coordinates during an edge
        /// resize.
        /// </summary>
        private Point ptStart = new Point();
        /// <summary>
        /// The control's Location at the moment of the press; drag offsets are added to this value.
        /// </summary>
        private Point ptStartPosition = new Point();
        private Bitmap RulerBuffer;
        private RulerType ruler_type;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components = null;
        private System.Windows.Forms.Panel resizeRight;
        private System.Windows.Forms.Panel resizeLeft;
        private System.Windows.Forms.Panel resizeTop;
        private System.Windows.Forms.Panel resizeBottom;

        private void InitializeComponent()
        {
            this.resizeRight = new System.Windows.Forms.Panel();
            this.resizeLeft = new System.Windows.Forms.Panel();
            this.resizeTop = new System.Windows.Forms.Panel();
            this.resizeBottom = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // resizeRight
            // 
            this.resizeRight.BackColor = System.Drawing.Color.Transparent;
            this.resizeRight.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.resizeRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.resizeRight.Location = new System.Drawing.Point(519, 0);
            this.resizeRight.Name = "resizeRight";
            this.resizeRight.Size = new System.Drawing.Size(10, 50);
            this.resizeRight.TabIndex = 0;
            this.resizeRight.Visible = false;
            this.resizeRight.MouseLeave += new System.EventHandler(this.resizeRight_MouseLeave);
            this.resizeRight.MouseMove += new System.Windows.Forms.MouseEventHandler(this.resizeTop_MouseMove);
            this.resizeRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.resizeTop_MouseDown);
            this.resizeRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.resizeTop_MouseUp);
            this.resizeRight.MouseEnter += new System.EventHandler(this.resizeRight_MouseEnter);
            // 
            // resizeLeft
            // 
            this.resizeLeft.BackColor = System.Drawing.Color.Transparent;
            this.resizeLeft.Cursor = System.Windows.Forms.Cursors.SizeWE;
            this.resizeLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.resizeLeft.Location = new System.Drawing.Point(0, 0);
            this.resizeLeft.Name = "resizeLeft";
            this.resizeLeft.Size = new System.Drawing.Size(10, 50);
            this.resizeLeft.TabIndex = 1;
            this.resizeLeft.Visible = false;
            this.resizeLeft.MouseLeave += new System.EventHandler(this.resizeRight_MouseLeave);
            this.resizeLeft.MouseMove += new System.Windows.Forms.MouseEventHandler(this.resizeTop_MouseMove);
            this.resizeLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.resizeTop_MouseDown);
            this.resizeLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.resizeTop_MouseUp);
            this.resizeLeft.MouseEnter += new System.EventHandler(this.resizeRight_MouseEnter);
            // 
            // resizeTop
            // 
            this.resizeTop.BackColor = System.Drawing.Color.Transparent;
            this.resizeTop.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.resizeTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.resizeTop.Location = new System.Drawing.Point(10, 0);
            this.resizeTop.Name = "resizeTop";
            this.resizeTop.Size = new System.Drawing.Size(509, 10);
            this.resizeTop.TabIndex = 2;
            this.resizeTop.Visible = false;
            this.resizeTop.MouseLeave += new System.EventHandler(this.resizeRight_MouseLeave);
            this.resizeTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.resizeTop_MouseMove);
            this.resizeTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.resizeTop_MouseDown);
            this.resizeTop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.resizeTop_MouseUp);
            this.resizeTop.MouseEnter += new System.EventHandler(this.resizeRight_MouseEnter);
            // 
            // resizeBottom
            // 
            this.resizeBottom.BackColor = System.Drawing.Color.Transparent;
            this.resizeBottom.Cursor = System.Windows.Forms.Cursors.SizeNS;
            this.resizeBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.resizeBottom.Location = new System.Drawing.Point(10, 40);
            this.resizeBottom.Name = "resizeBottom";
            this.resizeBottom.Size = new System.Drawing.Size(509, 10);
            this.resizeBottom.TabIndex = 3;
            this.resizeBottom.Visible = false;
            this.resizeBottom.MouseLeave += new System.EventHandler(this.resizeRight_MouseLeave);
            this.resizeBottom.MouseMove += new System.Windows.Forms.MouseEventHandler(this.resizeTop_MouseMove);
            this.resizeBottom.MouseDown += new System.Windows.Forms.MouseEventHandler(this.resizeTop_MouseDown);
            this.resizeBottom.MouseUp += new System.Windows.Forms.MouseEventHandler(this.resizeTop_MouseUp);
            this.resizeBottom.MouseEnter += new System.EventHandler(this.resizeRight_MouseEnter);
            // 
            // RulerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.resizeBottom);
            this.Controls.Add(this.resizeTop);
            this.Controls.Add(this.resizeLeft);
            this.Controls.Add(this.resizeRight);
            this.Cursor = System.Windows.Forms.Cursors.SizeAll;
            this.DoubleBuffered = true;
            this.MinimumSize = new System.Drawing.Size(30, 30);
            this.Name = "RulerControl";
            this.Size = new System.Drawing.Size(529, 50);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.RulerControl_Paint);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.RulerControl_MouseMove);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.RulerControl_KeyUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.RulerControl_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.RulerControl_MouseUp);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.RulerControl_KeyDown);
            this.ResumeLayout(false);

        }

        public RulerType RulerType
        {
            get
            {
                return (ruler_type);
            }

            // The swap is decided by the current orientation, before the new value is stored, so
            // that the long side moves to the other axis. For example, 529x50 becomes 50x529.
            set
            {
                int temp = 0;
                if (ruler_type == RulerType.Horizontal)
                {
                    temp = Width;
                    Width = Height;
                    Height = temp;
                }
                else
                {
                    temp = Height;
                    Height = Width;
                    Width = temp;
                }

                // Hides the handles because their hover zones belong to the old orientation.
                resizeBottom.Visible = false;
                resizeTop.Visible = false;
                resizeRight.Visible = false;
                resizeLeft.Visible = false;

                ruler_type = value;

                UpdateBuffer();
                Invalidate();
            }
        }
        
        public RulerControl()
        {
            InitializeComponent();
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint, true);
            DoubleBuffered = true;
        }

        private void UpdateBuffer()
        {
            LinearGradientBrush brush;
            // Gets the bounds of the screen that contains the origin. The buffer spans that full
            // length, so widening the ruler only reveals more of the bitmap that is already drawn.
            var size = Screen.GetBounds(Screen.GetBounds(Point.Empty));
            Pen pen1 = new Pen(Color.FromArgb(10, 10, 10), 1);

            Font font = new Font("Arial", 7);
            SolidBrush brush_font = new SolidBrush(Color.Black);

            int j = 0;
            int i = 0;

            if (RulerBuffer != null)
            {
                RulerBuffer.Dispose();
            }

            if (RulerType == RulerType.Horizontal)
            {
                RulerBuffer = new Bitmap(size.Width, Height);
                brush = new LinearGradientBrush(new Point(0, 0), new Point(0, Height), Color.FromArgb(152, 214, 76), Color.FromArgb(113, 194, 31));
            }
            else
            {
                RulerBuffer = new Bitmap(Width, size.Height);
                brush = new LinearGradientBrush(new Point(0, 0), new Point(Width, 0), Color.FromArgb(230, 230, 230), Color.FromArgb(215, 215, 215));
            }

            Graphics graphics_buffer = Graphics.FromImage(RulerBuffer);
            graphics_buffer.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            if (RulerType == RulerType.Horizontal)
            {
                graphics_buffer.FillRectangle(brush, new Rectangle(0, 0, size.Width, Height));
            }
            else
            {
                graphics_buffer.FillRectangle(brush, new Rectangle(0, 0, Width, size.Height));
            }

            // Each pass draws one tick every 2 px. j cycles 0..4, so every 10 px (m = 0, 10,
            // 20...) gets a 5 px tick. i cycles 0..49, so at m = 0, 50, 100... the tick is 10 px
            // and is labelled with m. All other ticks are 2 px.
            for (int m = 0; m < (RulerType == RulerType.Horizontal ? size.Width : size.Height); m = m + 2)
            {
                int step = 2;

                if (j == 0)
                {
                    step = 5;
                }

                if (i == 0 || i == 25)
                {
                    step = 10;

                    Point p;

                    if (RulerType == RulerType.Horizontal)
                    {
                        p = new Point(m, 10);
                    }
                    else
                    {
                        p = new Point(10, m);
                    }

                    graphics_buffer.DrawString(string.Format("{0:D}", m), font, brush_font, p);
                }

                if (RulerType == RulerType.Horizontal)
                {
                    graphics_buffer.DrawLine(pen1, m, 0, m, step);
                }
                else
                {
                    graphics_buffer.DrawLine(pen1, 0, m, step, m);
                }

                j++;
                i++;

                if (j == 5)
                {
                    j = 0;
                }

                if (i == 50)
                {
                    i = 0;
                }
            }

            graphics_buffer.Dispose();
            brush.Dispose();
            pen1.Dispose();
            font.Dispose();
            brush_font.Dispose();
        }

        private void RulerControl_Paint(object sender, PaintEventArgs e)
        {
            // Draws the bitmap unscaled at the origin, and the control's bounds clip it to the
            // visible length.
            e.Graphics.DrawImageUnscaled(RulerBuffer, 0, 0);

            e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            Font font = new Font("Arial", 5);
            SolidBrush brush = new SolidBrush(Color.FromArgb(10, 10, 10));
            // The label shows the ruler's current length: W for the width of a horizontal ruler, H
            // for the height of a vertical one.
            if (RulerType == RulerType.Horizontal)
            {
                e.Graphics.DrawString(string.Format("W: {0:D}", Width), font, brush, new Point(5, Height - 12));
            }
            else
            {
                e.Graphics.DrawString(string.Format("H: {0:D}", Height), font, brush, new Point(Width - 29, 10));
            }

            font.Dispose();
            brush.Dispose();

            e.Dispose();
        }

        private void RulerControl_MouseDown(object sender, MouseEventArgs e)
        {
            SelectionStarted = true;
            // Stored in screen coordinates, because the control itself moves during the drag and
            // client coordinates would shift under the pointer.
            ptStart = PointToScreen(new Point(e.X, e.Y));
            ptStartPosition = Location;

            // Keeps the dragged ruler above its sibling controls.
            BringToFront();
        }

        private void RulerControl_MouseUp(object sender, MouseEventArgs e)
        {
            SelectionStarted = false;
        }

        private void RulerControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (SelectionStarted)
            {
                Point pt = PointToScreen(new Point(e.X, e.Y));

                // With Shift held, the axis with the larger displacement from the press wins. For
                // example, a press at (100,100) and a pointer at (130,110) give |30| > |10|, so
                // only Left changes.
                if (MoveStraight && Math.Abs(ptStart.X - pt.X) > Math.Abs(ptStart.Y - pt.Y))
                {
                    StraightX = true;
                }
                else
                {
                    StraightX = false;
                }

                if (!MoveStraight || MoveStraight && StraightX)
                {
                    Left = ptStartPosition.X + pt.X - ptStart.X;
                }

                if (!MoveStraight || MoveStraight && !StraightX)
                {
                    Top = ptStartPosition.Y + pt.Y - ptStart.Y;
                }
            }
            else
            {
                // With no drag under way, this shows a resize panel only while the pointer is
                // within 8 px of either end of the ruler's long axis.
                Point mePt = new Point(e.X, e.Y);
                Rectangle rect;

                if (ruler_type == RulerType.Horizontal)
                {
                    rect = new Rectangle(0, 0, 8, Height);
                    resizeLeft.Visible = rect.Contains(mePt);

                    rect = new Rectangle(Width - 8, 0, 8, Height);
                    resizeRight.Visible = rect.Contains(mePt);
                }
                else
                {
                    rect = new Rectangle(0, 0, Width, 8);
                    resizeTop.Visible = rect.Contains(mePt);

                    rect = new Rectangle(0, Height - 8, Width, 8);
                    resizeBottom.Visible = rect.Contains(mePt);
                }
            }
        }

        private void resizeTop_MouseDown(object sender, MouseEventArgs e)
        {
            // ptStart is taken relative to the panel that was pressed. The four panels share these
            // handlers and are told apart by sender.
            ResizeStarted = true;
            ptStart.X = e.X;
            ptStart.Y = e.Y;
        }

        private void resizeTop_MouseMove(object sender, MouseEventArgs e)
        {
            if (!ResizeStarted)
            {
                return;
            }

            // Each panel is docked to its edge and moves along with the resize. So e.X - ptStart.X
            // is the step since the last move, not the distance since the press.
            if (sender == resizeRight)
            {
                Width = Width + e.X - ptStart.X;
            }
            else if (sender == resizeLeft)
            {
                // Moving the left edge by diffX and shrinking Width by the same amount keeps the
                // right edge fixed; the step stops at the minimum width. For example, diffX = -5
                // gives Left - 5 and Width + 5.
                int diffX = Math.Min(e.X - ptStart.X, Width - MinimumSize.Width);
                Left = Left + diffX;
                Width = Width - diffX;
            }
            else if (sender == resizeTop)
            {
                // Applies the same rule as the left edge: if Height is 32 and MinimumSize.Height
                // is 30, a drag of 10 is capped at 2, giving Top + 2 and Height 30.
                int diffY = Math.Min(e.Y - ptStart.Y, Height - MinimumSize.Height);
                Top = Top + diffY;
                Height = Height - diffY;
            }
            else if (sender == resizeBottom)
            {
                Height = Height + e.Y - ptStart.Y;
            }

            // Parent.Update makes the parent repaint the uncovered area at once, instead of
            // waiting for the message queue during the drag.
            Invalidate();
            Parent.Update();
        }

        private void resizeTop_MouseUp(object sender, MouseEventArgs e)
        {
            ResizeStarted = false;
        }

        /// <summary>
        /// A semi-transparent highlight (alpha 100) marks the edge that the pointer is over.
        /// </summary>
        private void resizeRight_MouseEnter(object sender, EventArgs e)
        {
            (sender as Panel).BackColor = Color.FromArgb(100, 142, 204, 67);
        }

        private void resizeRight_MouseLeave(object sender, EventArgs e)
        {
            // Mono sends MouseLeave right after MouseEnter while the pointer is still inside the panel.
            (sender as Panel).Visible = (sender as Panel).ClientRectangle.Contains((sender as Panel).PointToClient(Control.MousePosition));
        }

        private void RulerControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Holding Shift turns on single-axis dragging in RulerControl_MouseMove.
            if (e.Shift)
            {
                MoveStraight = true;
            }
        }

        private void RulerControl_KeyUp(object sender, KeyEventArgs e)
        {
            // Releasing any key, not only Shift, turns single-axis dragging off.
            MoveStraight = false;
        }

    }
}

/*
 * A 7 by 7 pixel square handle that follows the cursor while the mouse button is held on it. It
 * moves itself inside its parent on each mouse move and only then raises MouseMove, so the
 * parent's handler reads the new Location and resizes around it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ruler
{
    public class SizeDot : Control
    {
        /// <summary>
        /// True between mouse down and mouse up; the parent checks it before resizing.
        /// </summary>
        public bool SelectionStarted;
        /// <summary>
        /// The grab point in the dot's own client coordinates.
        /// </summary>
        public Point ptStart;
        public Point ptStartPosition;
        public SizeDotType Type;
        public Point OldLocation;

        private System.ComponentModel.IContainer components;

        public SizeDot(SizeDotType Type)
        {
            this.Type = Type;
            InitializeComponent();
            Width = 7;
            Height = 7;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            // Brushes.White is a shared brush, so only the brush created here is disposed.
            Brush fill = Brushes.White;
            if (SelectionStarted)
            {
                fill = new SolidBrush(Color.FromArgb(194, 229, 158));
            }
            pe.Graphics.FillRectangle(fill, new Rectangle(0, 0, Width, Height));
            if (SelectionStarted)
            {
                fill.Dispose();
            }
            // DrawRectangle covers width plus one pixels, so 1 is subtracted to keep the border
            // inside the square.
            pe.Graphics.DrawRectangle(Pens.Black, new Rectangle(0, 0, Width - 1, Height - 1));
            base.OnPaint(pe);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            SelectionStarted = true;
            Invalidate();
            ptStart = new Point(e.X, e.Y);
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (SelectionStarted)
            {
                OldLocation = Location;
                // Shifts the dot by the cursor's offset from the grab point, converted through
                // screen coordinates into the parent's client space: grabbed at (3,3) and moved to
                // (8,3), the dot goes 5 pixels right.
                Location = Parent.PointToClient(PointToScreen(new Point(e.X - ptStart.X, e.Y - ptStart.Y)));
            }
            Parent.Refresh();
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            SelectionStarted = false;
            Invalidate();
            base.OnMouseUp(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            ResumeLayout(false);
        }
    }
}

/*
 * Shows a translucent green rectangle that can be dragged to move it and resized from four corner
 * handles. Dragging the body tracks the cursor in screen coordinates against the Location saved on
 * mouse down, and holding Shift limits the move to the axis with the larger travel. Each SizeDot
 * moves itself first and then raises MouseMove, where DotMouseMove changes this control's bounds
 * so its corner follows the dot. Every Move or Resize puts the dots back in the corners, except
 * the dot being dragged while ResizeStarted is set, which SkipPos records.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Ruler
{
    public class SizeControl : Control
    {
        /// <summary>
        /// True between mouse down and mouse up on the control body; it switches the painting and
        /// lets MouseMove drag the control.
        /// </summary>
        private bool SelectionStarted;
        /// <summary>
        /// Set while Shift is held; StraightX then picks the horizontal (true) or vertical axis for
        /// the drag.
        /// </summary>
        private bool MoveStraight;
        private bool StraightX;
        private bool ResizeStarted;
        /// <summary>
        /// The corner being dragged, which SetDotsPositions leaves in place while ResizeStarted is
        /// true.
        /// </summary>
        private SizeDotType SkipPos;
        /// <summary>
        /// Cursor position at mouse down in screen coordinates, paired with ptStartPosition, the
        /// control's Location at that moment.
        /// </summary>
        private Point ptStart;
        private Point ptStartPosition;
        private SizeDot dTL;
        private SizeDot dTR;
        private SizeDot dBL;
        private SizeDot dBR;

        private System.ComponentModel.IContainer components;

        public SizeControl()
        {
            InitializeComponent();
            // A transparent BackColor needs SupportsTransparentBackColor, and double buffering
            // keeps the repaint on every drag step from flickering.
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.Transparent;
            InitializeDots();
        }

        /// <summary>
        /// Creates the four handles, gives each a diagonal resize cursor matching its corner, and
        /// routes all their mouse events to the same three handlers.
        /// </summary>
        private void InitializeDots()
        {
            dTL = new SizeDot(SizeDotType.TopLeft);
            dTL.Cursor = Cursors.SizeNWSE;
            dTL.MouseMove += new MouseEventHandler(DotMouseMove);
            dTL.MouseDown += new MouseEventHandler(DotMouseDown);
            dTL.MouseUp += new MouseEventHandler(DotMouseUp);

            dTR = new SizeDot(SizeDotType.TopRight);
            dTR.Cursor = Cursors.SizeNESW;
            dTR.MouseMove += new MouseEventHandler(DotMouseMove);
            dTR.MouseDown += new MouseEventHandler(DotMouseDown);
            dTR.MouseUp += new MouseEventHandler(DotMouseUp);

            dBL = new SizeDot(SizeDotType.BottomLeft);
            dBL.Cursor = Cursors.SizeNESW;
            dBL.MouseMove += new MouseEventHandler(DotMouseMove);
            dBL.MouseDown += new MouseEventHandler(DotMouseDown);
            dBL.MouseUp += new MouseEventHandler(DotMouseUp);

            dBR = new SizeDot(SizeDotType.BottomRight);
            dBR.Cursor = Cursors.SizeNWSE;
            dBR.MouseMove += new MouseEventHandler(DotMouseMove);
            dBR.MouseDown += new MouseEventHandler(DotMouseDown);
            dBR.MouseUp += new MouseEventHandler(DotMouseUp);

            // As child controls, the dots' Left and Top are relative to this control, which
            // DotMouseMove relies on.
            Controls.Add(dTL);
            Controls.Add(dTR);
            Controls.Add(dBL);
            Controls.Add(dBR);
        }

        /// <summary>
        /// SkipPos is left as is because it is read only while ResizeStarted is true.
        /// </summary>
        private void DotMouseUp(object sender, MouseEventArgs e)
        {
            ResizeStarted = false;
        }

        /// <summary>
        /// Pins each dot inside its corner, so for Width 100 the right dots sit at Left 93. The
        /// grabbed dot is skipped because DotMouseMove sets Left, Top, Width and Height one at a
        /// time and each step fires Move or Resize in between.
        /// </summary>
        private void SetDotsPositions()
        {
            if (!ResizeStarted || (ResizeStarted && SkipPos != SizeDotType.TopLeft))
            {
                dTL.Left = 0;
                dTL.Top = 0;
            }
            if (!ResizeStarted || (ResizeStarted && SkipPos != SizeDotType.TopRight))
            {
                dTR.Left = Width - dTR.Width;
                dTR.Top = 0;
            }
            if (!ResizeStarted || (ResizeStarted && SkipPos != SizeDotType.BottomLeft))
            {
                dBL.Left = 0;
                dBL.Top = Height - dBL.Height;
            }
            if (!ResizeStarted || (ResizeStarted && SkipPos != SizeDotType.BottomRight))
            {
                dBR.Left = Width - dBR.Width;
                dBR.Top = Height - dBR.Height;
            }
        }

        /// <summary>
        /// Set before any drag step so the Move and Resize events raised by DotMouseMove leave the
        /// grabbed dot alone.
        /// </summary>
        private void DotMouseDown(object sender, MouseEventArgs e)
        {
            ResizeStarted = true;
        }

        /// <summary>
        /// Runs after SizeDot has already moved itself, so dot.Left and dot.Top hold its new offset
        /// inside this control; each case turns that offset into new bounds while the opposite
        /// corner stays put.
        /// </summary>
        private void DotMouseMove(object sender, MouseEventArgs e)
        {
            SizeDot dot = (SizeDot)sender;
            if (dot.SelectionStarted)
            {
                // Recorded before any bound changes, since each assignment below triggers
                // SetDotsPositions.
                SkipPos = dot.Type;
                switch (dot.Type)
                {
                    case SizeDotType.TopLeft:
                        // The dot moved inside the control by the cursor offset; the top-left
                        // corner follows it while the right and bottom edges stay fixed.
                        Left += dot.Left;
                        Width -= dot.Left;
                        Top += dot.Top;
                        Height -= dot.Top;
                        dot.Location = Point.Empty;
                        break;
                    case SizeDotType.TopRight:
                        // The top edge follows the dot's vertical offset and the width is read
                        // from where the dot now sits: Width 100 with the dot dragged from Left 93
                        // to 103 gives Width 110.
                        Top += dot.Top;
                        Height -= dot.Top;
                        dot.Top = 0;
                        Width = dot.Left + dot.Width;
                        break;
                    case SizeDotType.BottomLeft:
                        // Both points go through the same dot, so dx is the cursor's horizontal
                        // offset from the grab point.
                        Point current = dot.PointToScreen(new Point(e.X, e.Y));
                        Point start = dot.PointToScreen(dot.ptStart);
                        int dx = current.X - start.X;
                        Left += dx;
                        Width -= dx;
                        // The dot moved by dx inside the control before its left edge followed,
                        // so it goes back into the corner.
                        dot.Left = 0;
                        Height = dot.Top + dot.Height;
                        break;
                    case SizeDotType.BottomRight:
                        // Height 50 with the dot dragged from Top 43 to 47 gives Height 54.
                        Width = dot.Left + dot.Width;
                        Height = dot.Top + dot.Height;
                        break;
                }
            }
            // Repaints the parent's invalidated area at once so the region the control uncovered
            // is redrawn during the drag.
            Parent.Update();
        }

        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            base.OnPaintBackground(pevent);
        }

        /// <summary>
        /// Before a drag the whole area gets a translucent green fill; during a drag only the frame
        /// is drawn over the solid BackColor set on mouse down. Two double-headed arrows then cross
        /// the control just past the top-left dot.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            Rectangle bounds = new Rectangle(0, 0, Width, Height);
            // The 7 pixel pen straddles the outline, so for Width 100 the right edge runs at x 96
            // and the stroke spans about 92.5 to 99.5, inside the control.
            Rectangle frame = new Rectangle(3, 3, Width - 7, Height - 7);
            Pen framePen;
            Pen arrowPen = new Pen(Color.White);
            arrowPen.StartCap = LineCap.ArrowAnchor;
            arrowPen.EndCap = LineCap.ArrowAnchor;
            arrowPen.Width = 5f;
            if (!SelectionStarted)
            {
                framePen = new Pen(Color.FromArgb(40, 113, 194, 31), 7f);
                SolidBrush fill = new SolidBrush(Color.FromArgb(110, 113, 194, 31));
                pe.Graphics.FillRectangle(fill, bounds);
                pe.Graphics.DrawRectangle(framePen, frame);
                fill.Dispose();
            }
            else
            {
                framePen = new Pen(Color.FromArgb(60, 113, 194, 31), 7f);
                pe.Graphics.DrawRectangle(framePen, frame);
            }
            pe.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            pe.Graphics.DrawLine(arrowPen, 0, dTL.Height + 11, Width, dTL.Height + 11);
            pe.Graphics.DrawLine(arrowPen, dTL.Width + 11, 0, dTL.Width + 11, Height);
            framePen.Dispose();
            arrowPen.Dispose();
            base.OnPaint(pe);
        }

        private void SizeControl_MouseDown(object sender, MouseEventArgs e)
        {
            SelectionStarted = true;
            ptStart = PointToScreen(new Point(e.X, e.Y));
            ptStartPosition = Location;
            BringToFront();
            Invalidate();
            BackColor = Color.FromArgb(194, 229, 158);
        }

        private void SizeControl_MouseMove(object sender, MouseEventArgs e)
        {
            if (SelectionStarted)
            {
                Cursor = Cursors.SizeAll;
                // Screen coordinates are used because client coordinates shift as the control
                // moves: grabbed at (200,150) with Location (50,40), the cursor at (230,155) moves
                // the control to (80,45).
                Point current = PointToScreen(new Point(e.X, e.Y));
                // In that example, with Shift held, 30 beats 5 and only Left changes; a tie falls
                // to vertical.
                if (MoveStraight && Math.Abs(ptStart.X - current.X) > Math.Abs(ptStart.Y - current.Y))
                {
                    StraightX = true;
                }
                else
                {
                    StraightX = false;
                }
                if (!MoveStraight || (MoveStraight && StraightX))
                {
                    Left = ptStartPosition.X + current.X - ptStart.X;
                }
                if (!MoveStraight || (MoveStraight && !StraightX))
                {
                    Top = ptStartPosition.Y + current.Y - ptStart.Y;
                }
                Parent.Update();
            }
        }

        /// <summary>
        /// Ends the drag and restores the transparent idle look.
        /// </summary>
        private void SizeControl_MouseUp(object sender, MouseEventArgs e)
        {
            Invalidate();
            SelectionStarted = false;
            BackColor = Color.Transparent;
        }

        private void SizeControl_KeyDown(object sender, KeyEventArgs e)
        {
            // Only a key pressed with Shift down turns straight moves on, while releasing any key
            // turns them off.
            if (e.Shift)
            {
                MoveStraight = true;
            }
        }

        private void SizeControl_KeyUp(object sender, KeyEventArgs e)
        {
            MoveStraight = false;
        }

        /// <summary>
        /// Handles both Move and Resize, since either one can leave the dots away from the corners.
        /// </summary>
        private void SizeControl_Move(object sender, EventArgs e)
        {
            SetDotsPositions();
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
            MouseMove += new MouseEventHandler(SizeControl_MouseMove);
            Move += new EventHandler(SizeControl_Move);
            KeyUp += new KeyEventHandler(SizeControl_KeyUp);
            MouseDown += new MouseEventHandler(SizeControl_MouseDown);
            Resize += new EventHandler(SizeControl_Move);
            MouseUp += new MouseEventHandler(SizeControl_MouseUp);
            KeyDown += new KeyEventHandler(SizeControl_KeyDown);
            ResumeLayout(false);
        }
    }
}

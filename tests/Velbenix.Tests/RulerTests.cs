/*
 * Tests the ruler, the size area and the size box by hosting each on a plain form and calling
 * their mouse and key handlers by reflection with made-up events. Bounds, labels, colours and
 * drawn pixels are then checked. Event points are in the control's own coordinates, so a press and
 * a move by (dx,dy) move or resize by that amount. One test instead moves the real X pointer with
 * xdotool, so the controls get the events as they would from a user, including the hot-zone
 * handling that direct handler calls skip.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Ruler;
using Xunit;

namespace Velbenix.Tests
{
    public class RulerTests
    {
        private static Form Show(Control control)
        {
            // The form starts at the screen origin and is large enough for every control at the
            // bounds the tests give them. DoEvents lets it create handles and paint before the
            // test acts.
            Form form = new Form { StartPosition = FormStartPosition.Manual, Location = Point.Empty, ClientSize = new Size(900, 700) };
            form.Controls.Add(control);
            form.Show();
            Application.DoEvents();
            return form;
        }

        private static void Call(object target, string method, params object[] args)
        {
            HostTests.Call(target, method, args);
        }

        private static MouseEventArgs At(int x, int y)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        }

        /// <summary>Presses on a grip panel at (5,5) and moves the pointer by (dx,dy), as the form delivers it.</summary>
        private static void DragGrip(Control owner, string panel, int dx, int dy)
        {
            // Every grip goes through the resizeTop handlers, which act on the grip passed as
            // sender. The grip is pressed at (5,5) and moved in its own coordinates.
            Panel grip = HostTests.Field<Panel>(owner, panel);
            Call(owner, "resizeTop_MouseDown", grip, At(5, 5));
            Call(owner, "resizeTop_MouseMove", grip, At(5 + dx, 5 + dy));
            Call(owner, "resizeTop_MouseUp", grip, At(5 + dx, 5 + dy));
        }

        private static RulerControl NewRuler()
        {
            // Turning it vertical and back leaves it horizontal at 529 by 50, as the turning test
            // shows. The bounds then place it at (100,100).
            RulerControl ruler = new RulerControl { Size = new Size(529, 50) };
            ruler.RulerType = RulerType.Vertical;
            ruler.RulerType = RulerType.Horizontal;
            ruler.Bounds = new Rectangle(100, 100, 529, 50);
            return ruler;
        }

        private static bool Dark(Color c)
        {
            // A pixel counts as dark when its three channels sum to under 150, which separates
            // tick marks from the background.
            return c.R + c.G + c.B < 150;
        }

        [Fact]
        public void Ruler_DrawsItsScale()
        {
            RulerControl ruler = NewRuler();
            ruler.Location = Point.Empty;
            using (Form form = Show(ruler))
            using (Bitmap shot = new Bitmap(ruler.Width, ruler.Height))
            {
                ruler.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
                // The scale runs along the top edge. There is a tick at every second pixel; every
                // 10th one is longer and reaches row 4 but not row 7, and every 50th reaches row
                // 9.
                Assert.True(Dark(shot.GetPixel(0, 0)) && Dark(shot.GetPixel(2, 0)) && Dark(shot.GetPixel(4, 0)), "a tick every 2 px");
                Assert.False(Dark(shot.GetPixel(1, 0)), "no tick between");
                Assert.False(Dark(shot.GetPixel(2, 4)), "short tick at 2");
                Assert.True(Dark(shot.GetPixel(10, 4)), "5 px tick every 10");
                Assert.False(Dark(shot.GetPixel(10, 7)), "only 5 px at 10");
                Assert.True(Dark(shot.GetPixel(50, 9)), "10 px tick every 50");
            }
        }

        [Fact]
        public void Ruler_DragsWithThePointer()
        {
            RulerControl ruler = NewRuler();
            using (Form form = Show(ruler))
            {
                // Pressing at (100,20) and moving to (130,30) drags by (30,10), taking the ruler
                // from (100,100) to (130,110).
                Call(ruler, "RulerControl_MouseDown", ruler, At(100, 20));
                Call(ruler, "RulerControl_MouseMove", ruler, At(130, 30));
                Call(ruler, "RulerControl_MouseUp", ruler, At(130, 30));
                Assert.Equal(new Point(130, 110), ruler.Location);
            }
        }

        [Fact]
        public void Ruler_ResizesFromItsEnds()
        {
            RulerControl ruler = NewRuler();
            using (Form form = Show(ruler))
            {
                // Widening from the right keeps the left edge at 100: 529 + 40 = 569. Dragging the
                // left grip by -20 then moves the left edge to 80 and widens the ruler to 589,
                // keeping the right edge at 669.
                DragGrip(ruler, "resizeRight", 40, 0);
                Assert.Equal(new Rectangle(100, 100, 569, 50), ruler.Bounds);
                DragGrip(ruler, "resizeLeft", -20, 0);
                Assert.Equal(new Rectangle(80, 100, 589, 50), ruler.Bounds);
            }
        }

        [Fact]
        public void Ruler_TurningSwapsWidthAndHeight()
        {
            // A fresh ruler rather than NewRuler, so the swap is seen from the size it was made
            // with.
            RulerControl ruler = new RulerControl { Size = new Size(529, 50) };
            ruler.RulerType = RulerType.Vertical;
            Assert.Equal(new Size(50, 529), ruler.Size);
            ruler.RulerType = RulerType.Horizontal;
            Assert.Equal(new Size(529, 50), ruler.Size);
        }

        // Shift picks the dominant axis of the offset; a tie goes to vertical.
        [Theory]
        [InlineData(30, 10, 30, 0)]
        [InlineData(10, 30, 0, 30)]
        [InlineData(20, 20, 0, 20)]
        public void Shift_DragsAlongTheDominantAxisOnly(int dx, int dy, int movedX, int movedY)
        {
            RulerControl ruler = NewRuler();
            using (Form form = Show(ruler))
            {
                // Shift is given through the key handler before the drag. No mouse-up is sent, so
                // the location is checked in the middle of the drag.
                Call(ruler, "RulerControl_KeyDown", ruler, new KeyEventArgs(Keys.ShiftKey | Keys.Shift));
                Call(ruler, "RulerControl_MouseDown", ruler, At(100, 20));
                Call(ruler, "RulerControl_MouseMove", ruler, At(100 + dx, 20 + dy));
                Assert.Equal(new Point(100 + movedX, 100 + movedY), ruler.Location);
            }
        }

        private static RectArea NewArea()
        {
            // A 200 by 200 area at (100,100), so its right and bottom edges are at 300.
            return new RectArea { Bounds = new Rectangle(100, 100, 200, 200) };
        }

        [Fact]
        public void RectArea_DragsAndShowsItsPosition()
        {
            RectArea area = NewArea();
            using (Form form = Show(area))
            {
                // A drag by (30,10) moves the area to (130,110), and the position label shows the
                // new location.
                Call(area, "RectArea_MouseDown", area, At(50, 50));
                Call(area, "RectArea_MouseMove", area, At(80, 60));
                Call(area, "RectArea_MouseUp", area, At(80, 60));
                Assert.Equal(new Point(130, 110), area.Location);
                Assert.Equal("X:130, Y:110", HostTests.Field<Label>(area, "lblPosition").Text);
            }
        }

        [Fact]
        public void RectArea_ResizesFromRightAndBottomAndShowsItsSize()
        {
            RectArea area = NewArea();
            using (Form form = Show(area))
            {
                // The right and bottom grips add 40 and 30 to 200, giving 240 by 230 with the
                // top-left corner fixed; the size label shows both.
                DragGrip(area, "resizeRight", 40, 0);
                DragGrip(area, "resizeBottom", 0, 30);
                Assert.Equal(new Rectangle(100, 100, 240, 230), area.Bounds);
                Assert.Equal("Size: 240x230", HostTests.Field<Label>(area, "lblSize").Text);
            }
        }

        // Dragging the left or top strip moves that edge only; the far edge stays put.
        [Theory]
        [InlineData("resizeLeft", -20, 0)]
        [InlineData("resizeTop", 0, -20)]
        public void RectArea_EdgeResizeKeepsTheFarEdge(string panel, int dx, int dy)
        {
            RectArea area = NewArea();
            using (Form form = Show(area))
            {
                // -20 moves the left edge or the top edge to 80 and grows that side to 220, while
                // the right and bottom edges stay at 300.
                DragGrip(area, panel, dx, dy);
                Assert.Equal(300, area.Right);
                Assert.Equal(300, area.Bottom);
            }
        }

        /// <summary>Moves the X pointer onto (x,y) of control, presses, moves by (dx,dy) and releases, as a user would.</summary>
        private static void PointerDrag(Control control, int x, int y, int dx, int dy)
        {
            // xdotool works in screen coordinates, so the point is converted from the control's
            // client coordinates.
            Point p = control.PointToScreen(new Point(x, y));
            string args = string.Format("mousemove {0} {1} sleep 0.5 mousedown 1 sleep 0.2 mousemove {2} {3} sleep 0.2 mouseup 1 sleep 0.2", p.X, p.Y, p.X + dx, p.Y + dy);
            using (Process xdotool = Process.Start(new ProcessStartInfo("xdotool", args) { UseShellExecute = false }))
            {
                // Messages are pumped while xdotool runs, so the control handles the pointer
                // events as they arrive during the drag instead of after it.
                while (!xdotool.WaitForExit(10))
                    Application.DoEvents();
            }
            Application.DoEvents();
        }

        // The pointer shows a grip from the control's hot zone, and the first press on it resizes.
        [Fact]
        public void Grips_ResizeOnTheFirstGrab()
        {
            RulerControl ruler = NewRuler();
            // The area is added to the same form, so its bounds are in that form's coordinates.
            RectArea area = new RectArea { Bounds = new Rectangle(200, 300, 200, 200) };
            using (Form form = Show(ruler))
            {
                form.Controls.Add(area);
                Rectangle before = area.Bounds;
                // Each drag starts a few pixels inside an edge: the ruler's left end, the area's
                // top middle and the area's left middle. The ruler's left edge goes from 100 to
                // 50, so it widens from 529 to 579, and the area's left and top move by -50 and
                // -40 while its far edges stay.
                PointerDrag(ruler, 3, 25, -50, 0);
                PointerDrag(area, 100, 5, 0, -40);
                PointerDrag(area, 3, 100, -50, 0);
                Assert.Equal(new Rectangle(50, 100, 579, 50), ruler.Bounds);
                Assert.Equal(Rectangle.FromLTRB(before.Left - 50, before.Top - 40, before.Right, before.Bottom), area.Bounds);
            }
        }

        [Fact]
        public void SizeControl_DragsFilledAndIsTransparentWhenIdle()
        {
            SizeControl box = new SizeControl { Bounds = new Rectangle(100, 100, 200, 150) };
            using (Form form = Show(box))
            {
                int transparent = Color.Transparent.ToArgb();
                // The box is transparent until pressed, filled with a fixed colour while dragged,
                // and transparent again after release. The drag by (30,10) moves it from (100,100)
                // to (130,110).
                Assert.Equal(transparent, box.BackColor.ToArgb());
                Call(box, "SizeControl_MouseDown", box, At(50, 50));
                Assert.Equal(Color.FromArgb(194, 229, 158).ToArgb(), box.BackColor.ToArgb());
                Call(box, "SizeControl_MouseMove", box, At(80, 60));
                Call(box, "SizeControl_MouseUp", box, At(80, 60));
                Assert.Equal(new Point(130, 110), box.Location);
                Assert.Equal(transparent, box.BackColor.ToArgb());
            }
        }

        private static SizeDot DragDot(SizeControl box, string dot, int dx, int dy)
        {
            // The dots are child controls found by field name. Call reaches their protected mouse
            // overrides, and each dot is pressed at (3,3) in its own coordinates.
            SizeDot d = HostTests.Field<SizeDot>(box, dot);
            Call(d, "OnMouseDown", At(3, 3));
            Call(d, "OnMouseMove", At(3 + dx, 3 + dy));
            Call(d, "OnMouseUp", At(3 + dx, 3 + dy));
            return d;
        }

        [Fact]
        public void SizeControl_ResizesFromItsBottomDots()
        {
            SizeControl box = new SizeControl { Bounds = new Rectangle(100, 100, 200, 150) };
            using (Form form = Show(box))
            {
                // Dragging the bottom-right dot by (30,20) grows 200x150 to 230x170. Dragging the
                // bottom-left dot by (-20,10) moves the left edge from 100 to 80 and grows the box
                // to 250x180, keeping the right edge at 330.
                DragDot(box, "dBR", 30, 20);
                Assert.Equal(new Rectangle(100, 100, 230, 170), box.Bounds);
                SizeDot dot = DragDot(box, "dBL", -20, 10);
                Assert.Equal(new Rectangle(80, 100, 250, 180), box.Bounds);
                // The dragged dot stays in its corner, under the pointer.
                Assert.Equal(new Point(0, box.Height - dot.Height), dot.Location);
                // Once released, every dot follows its corner again.
                box.Size = new Size(260, 190);
                // The height is now 190, so 183 means the dot is 7 pixels high and follows the
                // bottom-left corner again.
                Assert.Equal(new Point(0, 183), dot.Location);
            }
        }

        [Fact]
        public void SizeControl_ResizesFromItsTopDots()
        {
            SizeControl box = new SizeControl { Bounds = new Rectangle(100, 100, 200, 150) };
            using (Form form = Show(box))
            {
                // Dragging the top-left dot by (-20,-10) moves the corner to (80,90) with the
                // bottom-right fixed at (300,250), giving 220x160. Dragging the top-right dot by
                // (30,10) then moves the top to 100 and the right to 330, giving 250x150.
                SizeDot dot = DragDot(box, "dTL", -20, -10);
                Assert.Equal(new Rectangle(80, 90, 220, 160), box.Bounds);
                Assert.Equal(Point.Empty, dot.Location);
                dot = DragDot(box, "dTR", 30, 10);
                Assert.Equal(new Rectangle(80, 100, 250, 150), box.Bounds);
                Assert.Equal(new Point(box.Width - dot.Width, 0), dot.Location);
            }
        }
    }
}

/*
 * Runs the host's screen tools end to end under Mono on X11: region, window and full-screen
 * clipping, the magnifier, the colour picker, the ruler and the size tool, plus the helpers behind
 * them. Run starts a host with settings prepared by Fresh and lets the test queue handlers for the
 * forms the tool opens. It then saves the settings and starts the tool, and the handlers drive the
 * overlay through its private mouse and key handlers or through X events sent by XPointer. Results
 * are read from the clipboard, files on disk and reloaded settings. xUnit disposes the class after
 * each test, so Dispose resets shared state between tests.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ruler;
using Velbenix.Properties;
using Xunit;

namespace Velbenix.Tests
{
    public class ScreenToolsTests : IDisposable
    {
        /// <summary>
        /// Binding flags for members of any visibility, instance or static. They are used to look
        /// up members of the host, of Mono and of the framework by name.
        /// </summary>
        private const BindingFlags Any = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// The clipboard is emptied and the saved settings go back to their defaults for the next
        /// test.
        /// </summary>
        public void Dispose()
        {
            Clipboard.Clear();
            Defaults();
        }


        /// <summary>
        /// The overlay's handlers are named frmScreenshot_ followed by the event. They are called
        /// with the form as sender and a point in its client coordinates.
        /// </summary>
        private static void Mouse(frmScreenshot f, string handler, int x, int y, MouseButtons button = MouseButtons.Left)
        {
            HostTests.Call(f, "frmScreenshot_" + handler, f, new MouseEventArgs(button, 1, x, y, 0));
        }

        /// <summary>
        /// Keys go through the key-up handler, where the overlay reacts to Escape and the arrow
        /// keys used in these tests.
        /// </summary>
        private static void Key(frmScreenshot f, Keys keys)
        {
            HostTests.Call(f, "frmScreenshot_KeyUp", f, new KeyEventArgs(keys));
        }

        [DllImport("libX11.so.6")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] private static extern int XSendEvent(IntPtr display, IntPtr window, bool propagate, IntPtr mask, IntPtr xevent);
        [DllImport("libX11.so.6")] private static extern int XWarpPointer(IntPtr display, IntPtr src, IntPtr dest, int srcX, int srcY, uint srcWidth, uint srcHeight, int x, int y);
        [DllImport("libX11.so.6")] private static extern int XCloseDisplay(IntPtr display);

        /// <summary>
        /// Moves the X pointer to a point of a control's X window, then sends the given X events
        /// there (4 ButtonPress, 5 ButtonRelease of the left button) as the X server reports a
        /// user's; Mono routes them as it routes real ones.
        /// </summary>
        private static void XPointer(Control c, Point at, params int[] types)
        {
            // A separate display connection is opened. Warping with no source window moves the
            // pointer to the given point relative to the control's window, so the events that
            // follow land where the pointer is.
            IntPtr display = XOpenDisplay(IntPtr.Zero), xevent = Marshal.AllocHGlobal(192);
            XWarpPointer(display, IntPtr.Zero, c.Handle, 0, 0, 0, 0, at.X, at.Y);
            foreach (int type in types)
            {
                // The whole buffer is cleared before each event, so only the fields written below
                // are set and nothing carries over from the previous event.
                for (int i = 0; i < 192; i += 4)
                    Marshal.WriteInt32(xevent, i, 0);
                // XButtonEvent: type, window, x, y, button, same_screen
                Marshal.WriteInt32(xevent, 0, type);
                Marshal.WriteIntPtr(xevent, 32, c.Handle);
                Marshal.WriteInt32(xevent, 64, at.X);
                Marshal.WriteInt32(xevent, 68, at.Y);
                Marshal.WriteInt32(xevent, 84, 1);
                Marshal.WriteInt32(xevent, 88, 1);
                // No event mask: the event goes to the client that made the window, Mono.
                XSendEvent(display, c.Handle, false, IntPtr.Zero, xevent);
            }
            // Closing the display also sends any events still buffered on it; the buffer is freed
            // after that.
            XCloseDisplay(display);
            Marshal.FreeHGlobal(xevent);
        }

        private static Settings Defaults()
        {
            // Goes through the shared reset, so the defaults are also saved to disk.
            HostJobsTests.ResetSettings();
            return Settings.Default;
        }

        /// <summary>
        /// Default settings with the host's start-up dialogs and the done message off. Run saves
        /// them, because frmScreenshot reloads the settings when shown.
        /// </summary>
        private static Settings Fresh()
        {
            // Only the in-memory values change here. A test may change more after Fresh, and Run
            // saves them all together.
            Settings s = Defaults();
            s.DisplayGuide = false;
            s.TrayBaloonShow = false;
            s.CloseAppWarning = false;
            s.IsFirstClipping = false;
            s.ClippingDoneMessage = false;
            return s;
        }

        /// <summary>
        /// Shows the host, answers its trial notice, then queues the test's steps and runs the tool.
        /// </summary>
        private static void Run(Action<UiDriver> steps, Action<frmMain> tool)
        {
            using (UiDriver ui = new UiDriver())
            using (frmMain host = new frmMain())
            {
                // The trial notice is the only start-up form answered, because the settings turn
                // the guide off. The host is disposed when the tool has returned and the checks
                // are done.
                ui.When<UICtrl.TrialNotice>(f => f.Close());
                host.Show();
                // Pumps messages for about 200 ms so the host finishes starting before the steps
                // are queued.
                for (int i = 0; i < 10; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
                steps(ui);
                // Saving comes after the steps, so settings they change, such as those set by
                // Done, reach the overlay when it reloads them.
                Settings.Default.Save();
                tool(host);
                // After the tool returns, the driver must not have timed out and every queued
                // handler must have run.
                Assert.False(ui.TimedOut);
                Assert.Equal(0, ui.Pending);
            }
        }

        /// <summary>
        /// A solid-coloured window on screen, so the frozen screenshot holds a known colour there.
        /// </summary>
        private static Form Solid(Rectangle bounds, Color color)
        {
            Form f = new Form { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, BackColor = color, ShowInTaskbar = false };
            f.Bounds = bounds;
            f.Show();
            // The bounds are set again after Show so the window ends exactly there. The loop
            // repaints and pumps for about 200 ms so the colour is on screen before a screenshot
            // is taken.
            f.Bounds = bounds;
            for (int i = 0; i < 10; i++) { f.Refresh(); Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            return f;
        }

        /// <summary>
        /// Mono's X11 clipboard gives its own process null from Clipboard.GetImage (ContainsImage is
        /// true), so the image this process put there is read from Mono's clipboard store.
        /// </summary>
        private static Size ClipboardImageSize()
        {
            Image image = Clipboard.GetImage();
            // When the plain read gives null but an image is present, the image is fetched by
            // reflection from the Clipboard field of Mono's XplatUIX11 class. With no image at all
            // the size is empty.
            if (image == null && Clipboard.ContainsImage())
                image = (Image)HostTests.Call(typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11").GetField("Clipboard", Any).GetValue(null), "GetImage");
            return image == null ? Size.Empty : image.Size;
        }

        /// <summary>
        /// The done message in Window mode comes while the clipping is still alive: it reads the
        /// clipboard then and answers OK.
        /// </summary>
        private static UiDriver Done(UiDriver ui, Action<Size> clipboard)
        {
            Settings.Default.ClippingDoneMessage = true;
            Settings.Default.ClippingDoneMessageMode = "Window";
            // Returns the same driver so that more When calls can be chained; the tests wrap their
            // whole queue in Done.
            return ui.When<frmClippingDone>(f =>
            {
                clipboard(ClipboardImageSize());
                HostTests.Field<Button>(f, "btnOK").PerformClick();
            });
        }

        private static string HistoryFolder
        {
            // The history folder sits next to the executable, and a region clipping adds a file
            // there.
            get { return Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "History"); }
        }

        [Fact]
        public void RegionClipping_FirstAsksMethod_ThenDragGoesToClipboardAndHistory()
        {
            // With the first-clipping flag on, the host first asks for a clipping method. The
            // Advanced button is chosen, and the overlay then reports AdvancedMode.
            Fresh().IsFirstClipping = true;
            // The folder's files are noted beforehand, so the file this clipping adds can be found
            // by difference. The folder may not exist yet.
            string[] before = Directory.Exists(HistoryFolder) ? Directory.GetFiles(HistoryFolder) : new string[0];
            bool advanced = false;
            Size clip = Size.Empty;
            Run(ui => Done(ui
                .When<frmSelectClippingMethod>(f => HostTests.Field<Button>(f, "btnAdvanced").PerformClick())
                .When<frmScreenshot>(f =>
                {
                    advanced = f.AdvancedMode;
                    // Dragging from (10,20) to (110,70) selects 100 by 50, the size expected both
                    // on the clipboard and in the saved history image.
                    Mouse(f, "MouseDown", 10, 20);
                    Mouse(f, "MouseMove", 110, 70);
                    Mouse(f, "MouseUp", 110, 70);
                }), size => clip = size),
                host => Assert.True(host.makeClipping(false, CaptureMode.Region)));
            Assert.True(advanced);
            // Answering the method question clears the first-clipping flag.
            Assert.False(Settings.Default.IsFirstClipping);
            Assert.Equal(new Size(100, 50), clip);
            string added = Directory.GetFiles(HistoryFolder).Except(before).Single();
            using (Image saved = Image.FromFile(added))
                Assert.Equal(new Size(100, 50), saved.Size);
        }

        [Fact]
        public void RegionClipping_AutoFileMode_WritesScr01ThenScr02InTheChosenFormat()
        {
            // A new, uniquely named folder, so that the first file saved automatically is scr01.
            string dir = Path.Combine(Path.GetTempPath(), "t_screen_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Settings s = Fresh();
            s.SaveToClipboard = false;
            s.SaveToFile = true;
            s.SaveToFileMode = "Auto";
            s.SaveToFileLocation = dir;
            // Format 1 gives JPEG files with the .jpg extension, as checked below.
            s.SaveToFileFormat = 1;
            // The same handler is queued twice, once for each clipping. The drag from (50,60) back
            // to (10,20) goes up and to the left and still selects 40 by 40.
            Action<UiDriver> clip = ui => ui.When<frmScreenshot>(f =>
            {
                Mouse(f, "MouseDown", 50, 60);
                Mouse(f, "MouseMove", 10, 20);
                Mouse(f, "MouseUp", 10, 20);
            });
            // The second clipping can start only because closing the first freed its slot.
            Run(ui => { clip(ui); clip(ui); }, host =>
            {
                Assert.True(host.makeClipping(false, CaptureMode.Region));
                Assert.True(host.makeClipping(false, CaptureMode.Region));
            });
            // Auto mode numbers the files in order, so two clippings give scr01 and scr02.
            Assert.Equal(new[] { "scr01.jpg", "scr02.jpg" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n));
            using (Image saved = Image.FromFile(Path.Combine(dir, "scr02.jpg")))
            {
                Assert.Equal(ImageFormat.Jpeg, saved.RawFormat);
                Assert.Equal(new Size(40, 40), saved.Size);
            }
            Directory.Delete(dir, true);
        }

        [Fact]
        public void CaptureWindow_ClipsTheWindowUnderTheCursor()
        {
            Fresh();
            Point cursor = Point.Empty;
            Size clip = Size.Empty;
            using (Solid(new Rectangle(200, 150, 300, 200), Color.Yellow))
                Run(ui => Done(ui.When<frmScreenshot>(f =>
                {
                    // frmScreenshot matches windows against Cursor.Position, not the event's point.
                    Cursor.Position = new Point(350, 250);
                    // Reading the position back shows that the pointer was really moved before the
                    // click.
                    cursor = Cursor.Position;
                    Mouse(f, "MouseMove", 0, 0);
                    Mouse(f, "MouseDown", 0, 0);
                    Mouse(f, "MouseUp", 0, 0);
                }), size => clip = size), host => Assert.True(host.makeClipping(false, CaptureMode.Window)));
            Assert.Equal(new Point(350, 250), cursor);
            // The clip is the yellow form's size, 300 by 200, because (350,250) lies inside its
            // bounds, which run from 200 to 500 across and 150 to 350 down.
            Assert.Equal(new Size(300, 200), clip);
        }

        [Fact]
        public void CaptureFullScreen_ClosesAtOnceWithTheWholeScreen()
        {
            Fresh();
            Size clip = Size.Empty;
            // No overlay steps are queued, because full screen needs no selection. The clip is the
            // size of the screen at the origin.
            Run(ui => Done(ui, size => clip = size), host => Assert.True(host.makeClipping(false, CaptureMode.Fullscreen)));
            Assert.Equal(Screen.GetBounds(Point.Empty).Size, clip);
        }

        // makeClipping disposes its Bitmap, and Mono's X11 clipboard serves the object it was given
        // later, so the clipboard holds its own copy.
        [Fact]
        public void Clipping_StaysOnTheClipboardAfterwards()
        {
            Fresh();
            // No done message is shown here; the image must still be on the clipboard after the
            // host has been disposed.
            Run(ui => { }, host => host.makeClipping(false, CaptureMode.Fullscreen));
            Assert.True(Clipboard.ContainsImage());
        }

        // Escape ends the clipping with nothing selected; the frozen screen and the overlay are released.
        [Fact]
        public void RegionClipping_CancelledReleasesTheOverlayAndItsScreenshot()
        {
            Fresh();
            frmScreenshot overlay = null;
            Bitmap screen = null;
            Run(ui => ui.When<frmScreenshot>(f =>
            {
                overlay = f;
                // The frozen screenshot is kept so the test can check afterwards that it was
                // disposed: Width on a disposed Bitmap throws ArgumentException.
                screen = (Bitmap)f.Screenshot;
                Key(f, Keys.Escape);
            }), host => Assert.True(host.makeClipping(false, CaptureMode.Region)));
            Assert.False(overlay.AreaSelected);
            Assert.True(overlay.IsDisposed);
            Assert.Throws<ArgumentException>(() => screen.Width);
        }

        [Fact]
        public void Magnify_ZoomsUnderCursor_ChangesRate_CopiesAndKeepsSettings()
        {
            Fresh();
            Size square = Size.Empty;
            Color inside = Color.Empty;
            bool released = false;
            int zoom = 0;
            Point place = Point.Empty;
            using (Solid(new Rectangle(300, 300, 100, 100), Color.Red))
                Run(ui => ui
                    .When<frmZoomArea>(z =>
                    {
                        // The zoom window keeps the overlay as parentForm, and the overlay's
                        // handlers and its screen picture box are reached through it.
                        frmScreenshot f = z.parentForm;
                        // The pointer moves to (300,300), the top-left corner of the red form, and
                        // the picture box is repainted. The zoom picture becomes 150 by 150, and
                        // its pixel at (100,100), below and to the right of the pointer, is red.
                        Mouse(f, "MouseMove", 300, 300);
                        HostTests.Field<PictureBox>(f, "screen").Refresh();
                        square = z.zoomResult.Size;
                        inside = z.zoomResult.GetPixel(100, 100);
                        // Each repaint makes a new zoom picture and releases the one before.
                        Bitmap first = z.zoomResult;
                        HostTests.Field<PictureBox>(f, "screen").Refresh();
                        released = !ReferenceEquals(first, z.zoomResult) && Record.Exception(() => first.GetPixel(0, 0)) is ArgumentException;
                        // Up changes the zoom rate, which ends at 6; that value and the zoom
                        // window's place are checked in the saved settings afterwards.
                        Key(f, Keys.Up);
                        Mouse(f, "MouseUp", 300, 300);
                        zoom = f.ZoomDimension;
                        place = z.Location;
                        // The pointer comes onto the button's place, which shows it, and clicks it.
                        Button b = HostTests.Field<Button>(z, "btnCopyToClipboard");
                        // XPointer with no event types only moves the pointer, here onto the copy
                        // button's place inside the zoom window.
                        XPointer(z, b.Location + new Size(5, 5));
                    })
                    .When<frmZoomArea>(z => XPointer(HostTests.Field<Button>(z, "btnCopyToClipboard"), new Point(5, 5), 4, 5)), host => host.magnifyArea(false));
            Assert.Equal(new Size(150, 150), square);
            Assert.Equal(Color.Red.ToArgb(), inside.ToArgb());
            Assert.True(released);
            Assert.Equal(6, zoom);
            Assert.Equal(new Size(300, 300), ClipboardImageSize());
            Settings.Default.Reload();
            Assert.Equal(6, Settings.Default.ZoomRate);
            Assert.Equal(place, new Point(Settings.Default.ZoomAreaPosX, Settings.Default.ZoomAreaPosY));
        }

        [Fact]
        public void PickColor_ClickFixesColour_CtrlCCopiesHex()
        {
            Fresh();
            Point place = Point.Empty;
            using (Solid(new Rectangle(500, 300, 80, 80), Color.FromArgb(0x12, 0x34, 0x56)))
                Run(ui => ui.When<frmColorPickArea>(c =>
                {
                    frmScreenshot f = c.parentForm;
                    // The click at (540,340) lands in the middle of the 0x123456 form and fixes
                    // its colour, so the later move to (5,700) leaves it unchanged.
                    Mouse(f, "MouseDown", 540, 340);
                    Mouse(f, "MouseUp", 540, 340);
                    Mouse(f, "MouseMove", 5, 700);
                    place = c.Location;
                    // The copy button is pressed with X events, and the colour reaches the
                    // clipboard as a hex string.
                    XPointer(HostTests.Field<Button>(c, "btnCopyToClipboard"), new Point(5, 5), 4, 5);
                }), host => host.pickColor(false));
            Assert.Equal("#123456", Clipboard.GetText());
            Settings.Default.Reload();
            Assert.Equal(place, new Point(Settings.Default.ColorPickAreaX, Settings.Default.ColorPickAreaY));
        }

        [Fact]
        public void RulerTool_EscapeCloses_PlacesAndSizesKeptForNextTime()
        {
            Fresh();
            int width = 0, height = 0, left = 0;
            bool shown = false;
            Run(ui => ui
                .When<frmScreenshot>(f =>
                {
                    // In the first overlay both rulers must be shown; they are moved and resized
                    // and the tool is closed with Escape. The second overlay must show them as
                    // they were left.
                    RulerControl h = HostTests.Field<RulerControl>(f, "horizRuler"), v = HostTests.Field<RulerControl>(f, "vertRuler");
                    shown = f.Controls.Contains(h) && f.Controls.Contains(v);
                    h.SetBounds(120, 130, 400, h.Height);
                    v.Height = 300;
                    Key(f, Keys.Escape);
                })
                .When<frmScreenshot>(f =>
                {
                    RulerControl h = HostTests.Field<RulerControl>(f, "horizRuler");
                    width = h.Width; left = h.Left;
                    height = HostTests.Field<RulerControl>(f, "vertRuler").Height;
                    Key(f, Keys.Escape);
                }),
                host => { host.showRulerTool(false); host.showRulerTool(false); });
            Assert.True(shown);
            Assert.Equal(400, width);
            Assert.Equal(120, left);
            Assert.Equal(300, height);
            // The vertical ruler's length is saved under VRulerW.
            Assert.Equal(300, Settings.Default.VRulerW);
        }

        [Fact]
        public void SizeTool_EscapeCloses_PlaceAndSizeKeptForNextTime()
        {
            Fresh();
            Rectangle second = Rectangle.Empty;
            bool shown = false;
            Run(ui => ui
                .When<frmScreenshot>(f =>
                {
                    RectArea a = HostTests.Field<RectArea>(f, "sizeTool");
                    shown = f.Controls.Contains(a);
                    a.SetBounds(100, 110, 220, 140);
                    Key(f, Keys.Escape);
                })
                .When<frmScreenshot>(f =>
                {
                    // The second overlay must restore the place and size that the first one was
                    // closed with.
                    second = HostTests.Field<RectArea>(f, "sizeTool").Bounds;
                    Key(f, Keys.Escape);
                }),
                host => { host.showSizeTool(false); host.showSizeTool(false); });
            Assert.True(shown);
            Assert.Equal(new Rectangle(100, 110, 220, 140), second);
        }

        [Theory]
        [InlineData(10, 20, 110, 70, 10, 20, 100, 50)]
        [InlineData(110, 70, 10, 20, 10, 20, 100, 50)]
        [InlineData(110, 20, 10, 70, 10, 20, 100, 50)]
        [InlineData(10, 70, 110, 20, 10, 20, 100, 50)]
        [InlineData(40, 40, 40, 40, 40, 40, 1, 1)]
        public void SelectionRectangle_SameWhicheverWayTheDragGoes(int sx, int sy, int cx, int cy, int x, int y, int w, int h)
        {
            // The private helper takes the start point and the current point of a drag. All four
            // directions give the same rectangle, and a drag of zero length still gives 1 by 1.
            using (frmScreenshot f = new frmScreenshot())
                Assert.Equal(new Rectangle(x, y, w, h), HostTests.Call(f, "getSelectionRectangle", new Point(sx, sy), new Point(cx, cy)));
        }

        [Theory]
        [InlineData(100, 50, 30, 20, 100, 50, 30, 20)]
        [InlineData(100, 50, -30, 20, 70, 50, 30, 20)]
        [InlineData(100, 50, 30, -20, 100, 30, 30, 20)]
        [InlineData(100, 50, -30, -20, 70, 30, 30, 20)]
        public void GuiRectangle_NegativeSizesFlipToPositive(int x, int y, int w, int h, int ex, int ey, int ew, int eh)
        {
            // getGuiRectangle is static, so it is invoked with a null target. A negative width or
            // height moves x or y back by that amount and makes it positive: x 100, w -30 gives x
            // 70, w 30.
            Assert.Equal(new Rectangle(ex, ey, ew, eh),
                typeof(frmMain).GetMethod("getGuiRectangle", Any).Invoke(null, new object[] { x, y, w, h }));
        }

        [Theory]
        [InlineData("shot.gif", "Gif")]
        [InlineData("shot.JpEg", "Jpeg")]
        [InlineData("shot.jpg", "Jpeg")]
        [InlineData("shot.jfif", "Jpeg")]
        [InlineData("shot.jpe", "Jpeg")]
        [InlineData("shot.bmp", "Bmp")]
        [InlineData("shot.tif", "Tiff")]
        [InlineData("shot.TIFF", "Tiff")]
        [InlineData("a.gif.bmp", "Bmp")]
        [InlineData("shot.xyz", "Png")]
        [InlineData("shot", "Png")]
        [InlineData(null, "Png")]
        public void ImageFormatFromFilename_FollowsTheLastExtension(string name, string format)
        {
            // The format comes from the text after the last dot, in any case; unknown, missing or
            // null names give PNG. The expected value is the ImageFormat property of that name.
            using (frmMain host = new frmMain())
                Assert.Equal(typeof(ImageFormat).GetProperty(format).GetValue(null), HostTests.Call(host, "GetImageFormatFromFilename", name));
        }

        [Fact]
        public void OpenTools_SecondStartRefusedUntilRemoved()
        {
            ClipperMode[] tools = { ClipperMode.Screenshot, ClipperMode.Magnify, ClipperMode.PickColor, ClipperMode.RulerTool, ClipperMode.SizeTool };
            using (frmMain host = new frmMain())
            {
                // Each tool can start once, and a second start is refused while it is recorded as
                // open.
                Func<ClipperMode, bool> start = t => (bool)HostTests.Call(host, "canToolBeExecuted", t);
                Assert.All(tools, t => Assert.True(start(t)));
                Assert.All(tools, t => Assert.False(start(t)));
                // Removing Normal lets Screenshot start again, but PickColor stays refused;
                // removing Magnify then frees Magnify alone.
                host.removeFromOpenTools(ClipperMode.Normal);
                Assert.True(start(ClipperMode.Screenshot));
                host.removeFromOpenTools(ClipperMode.Magnify);
                Assert.False(start(ClipperMode.PickColor));
                Assert.True(start(ClipperMode.Magnify));
            }
        }
    }
}

using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Velbenix.Properties;
using Xunit;

namespace Velbenix.Tests
{
    // The History folder lies beside Application.ExecutablePath, the shared testhost.net48.exe, so
    // other test runs on the same machine can change it under these tests.
    public class ClippingHistoryTests
    {
        private static readonly string historyDir =
            Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "History");

        [DllImport("libX11.so.6")] private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] private static extern int XSetInputFocus(IntPtr display, IntPtr window, int revertTo, IntPtr time);
        [DllImport("libX11.so.6")] private static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11.so.6")] private static extern int XWarpPointer(IntPtr display, IntPtr from, IntPtr to, int fromX, int fromY, uint fromWidth, uint fromHeight, int toX, int toY);
        [DllImport("libX11.so.6")] private static extern int XSync(IntPtr display, bool discard);
        [DllImport("libX11.so.6")] private static extern int XCloseDisplay(IntPtr display);

        // Xvfb runs no window manager, so nothing brings a window to the front and the X input
        // focus follows the pointer (PointerRoot). As a user would, this moves the pointer to a
        // point on the screen; the user32 stand-in's GetForegroundWindow reports the window there.
        private static void pointAt(Point screen)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            XSetInputFocus(display, (IntPtr)1, 2, IntPtr.Zero);
            XWarpPointer(display, IntPtr.Zero, XDefaultRootWindow(display), 0, 0, 0, 0, screen.X, screen.Y);
            XSync(display, false);
            XCloseDisplay(display);
        }

        // Saves a clipping the way frmMain does after a capture; returns the new file.
        private static string save(frmMain host)
        {
            string[] before = Directory.GetFiles(historyDir);
            // file names come from a Random made per save; on .NET Framework it is seeded from the clock
            Thread.Sleep(20);
            using (Bitmap clip = new Bitmap(60, 40))
                typeof(frmMain).GetMethod("saveImageToHistory", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(host, new object[] { clip });
            return Directory.GetFiles(historyDir).Except(before).Single();
        }

        private static ListView.ListViewItemCollection items(frmClippingHistory window)
        {
            return HostTests.Field<ThumbnailListView>(window, "historyList").Items;
        }

        // Runs a trial host with an emptied history, saves count clippings, opens the history
        // window through frmMain and runs inWindow on it.
        private static void withHistory(int count, int limit, Action<frmMain, frmClippingHistory, UiDriver> inWindow)
        {
            HostJobsTests.ResetSettings();
            Settings.Default.DisplayGuide = false;
            Settings.Default.TrayBaloonShow = false;
            Settings.Default.CloseAppWarning = false;
            Settings.Default.SaveClippingHistory = true;
            Settings.Default.ClippingHistoryCount = limit;
            new ClippingHistory(Application.ExecutablePath).Clean();
            frmMain host = new frmMain();
            ExceptionDispatchInfo error = null;
            using (UiDriver ui = new UiDriver())
            {
                ui.When<UICtrl.TrialNotice>(f => f.Close())
                  .Then(() =>
                  {
                      for (int i = 0; i < count; i++)
                          save(host);
                      host.clippingHistory();
                  })
                  .Then(() =>
                  {
                      frmClippingHistory window = host.OwnedForms.OfType<frmClippingHistory>().Single();
                      Point pointer = Cursor.Position;
                      try { inWindow(host, window, ui); }
                      catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
                      // the pointer goes back, so it rests over no window of a later test
                      pointAt(pointer);
                      // under Mono closing the host leaves its owned windows open
                      window.Close();
                      host.Close();
                  });
                Application.Run(host);
                if (error != null)
                    error.Throw();
                Assert.False(ui.TimedOut);
                Assert.Equal(0, ui.Pending);
            }
        }

        [Fact]
        public void History_FromHost_ListsClippingsAndShowsNewOneInFront()
        {
            withHistory(2, 20, (host, window, ui) =>
            {
                Assert.Equal(2, items(window).Count);
                foreach (ListViewItem item in items(window))
                {
                    DateTime saved = File.GetLastWriteTime((string)item.Tag);
                    Assert.Equal(saved.ToShortDateString() + "\n" + saved.ToLongTimeString(), item.Text);
                }
                pointAt(window.PointToScreen(new Point(10, 10)));
                string newest = save(host);
                Assert.Equal(3, items(window).Count);
                Assert.Equal(newest, items(window)[0].Tag);
            });
        }

        [Fact]
        public void NewClipping_WithWindowBehind_ShowsOnNextActivation()
        {
            withHistory(2, 20, (host, window, ui) =>
            {
                // the top-left corner of the screen, off the centred window
                pointAt(Point.Empty);
                save(host);
                Assert.Equal(2, items(window).Count);
                // Activated does not fire under Xvfb without a window manager, so it is delivered here.
                typeof(frmClippingHistory).GetMethod("frmClippingHistory_Activated", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(window, new object[] { window, EventArgs.Empty });
                Assert.Equal(3, items(window).Count);
            });
        }

        [Fact]
        public void OverLimit_OldestClippingDeletedAndWindowSaysSo()
        {
            withHistory(0, 3, (host, window, ui) =>
            {
                pointAt(window.PointToScreen(new Point(10, 10)));
                string[] files = { save(host), save(host), save(host) };
                Label limit = HostTests.Field<Label>(window, "lblLimitExceeded");
                Assert.False(limit.Visible);
                for (int i = 0; i < 3; i++)
                    File.SetLastWriteTime(files[i], DateTime.Now.AddMinutes(i - 3));
                string fourth = save(host);
                Assert.False(File.Exists(files[0]));
                Assert.True(files.Skip(1).Concat(new[] { fourth }).All(File.Exists));
                Assert.True(window.updateLimitExceeded);
                Assert.True(limit.Visible);
                Assert.Contains("3", limit.Text);
                Assert.Equal(3, items(window).Count);
            });
        }

        [Fact]
        public void ClearHistory_EmptiesFolderAndList()
        {
            withHistory(2, 20, (host, window, ui) =>
            {
                HostTests.Field<Button>(window, "btnClearHistory").PerformClick();
                Assert.Empty(Directory.GetFiles(historyDir));
                Assert.Equal(0, items(window).Count);
            });
        }

        [Fact]
        public void Viewer_NextAndPreviousWrapAround()
        {
            withHistory(3, 20, (host, window, ui) =>
            {
                string[] titles = items(window).Cast<ListViewItem>().Select(i => i.Text.Replace("\n", " - ")).ToArray();
                int[] indices = new int[2];
                string[] shown = new string[2];
                ui.When<frmViewPicture>(viewer =>
                {
                    HostTests.Field<Button>(viewer, "btnNext").PerformClick();
                    indices[0] = viewer.SelectedIndex;
                    shown[0] = viewer.Text;
                    HostTests.Field<Button>(viewer, "btnPrevious").PerformClick();
                    indices[1] = viewer.SelectedIndex;
                    shown[1] = viewer.Text;
                    viewer.Close();
                });
                items(window)[2].Selected = true;
                typeof(frmClippingHistory).GetMethod("historyList_ItemActivate", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(window, new object[] { window, EventArgs.Empty });
                Assert.Equal(new[] { 0, 2 }, indices);
                Assert.Equal(new[] { titles[0], titles[2] }, shown);
            });
        }
    }
}

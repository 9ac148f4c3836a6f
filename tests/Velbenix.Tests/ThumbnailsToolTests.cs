/*
 * Tests the thumbnail tool against real files and real WinForms dialogs. The folder helper makes
 * temp folders of solid blue 400x300 PNGs, and Dispose deletes them. useOptions puts the tool's
 * source, destination, 200x200 box and PNG format into the saved settings before any form is
 * built. runAll selects every photo and starts the batch. runTool also answers each overwrite
 * prompt from a 50 ms timer. UiDriver steps open the forms, and the tests then check the written
 * files, the pixels and the reloaded settings.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velbenix.Properties;
using Xunit;

namespace Velbenix.Tests
{
    public class ThumbnailsToolTests : IDisposable
    {
        /// <summary>
        /// Every folder made by folder() is listed here so Dispose can delete it recursively, along
        /// with any files the tool wrote into it.
        /// </summary>
        private readonly System.Collections.Generic.List<string> folders = new System.Collections.Generic.List<string>();

        public void Dispose()
        {
            foreach (string path in folders)
                Directory.Delete(path, true);
        }

        private string folder(params string[] photos)
        {
            // A GUID in the name keeps folders from repeated or parallel runs apart.
            string path = Path.Combine(Path.GetTempPath(), "velbenix_thumbs_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            folders.Add(path);
            foreach (string name in photos)
                using (Bitmap b = new Bitmap(400, 300))
                {
                    using (Graphics g = Graphics.FromImage(b))
                        g.Clear(Color.Blue);
                    b.Save(Path.Combine(path, name), ImageFormat.Png);
                }
            return path;
        }

        private static void useOptions(string source, string dest)
        {
            // Reset first so settings changed or saved by an earlier test do not carry over.
            HostJobsTests.ResetSettings();
            Settings.Default.DisplayGuide = false;
            Settings.Default.TrayBaloonShow = false;
            Settings.Default.CloseAppWarning = false;
            Settings.Default.ThumbSourceDir = source;
            Settings.Default.ThumbDestDir = dest;
            Settings.Default.ThumbWidth = 200;
            Settings.Default.ThumbHeight = 200;
            Settings.Default.ThumbFormat = "PNG";
        }

        // Checks every photo (Select All link), clicks Run and closes the tool once the batch ends.
        private static void runAll(frmThumbnailsTool tool)
        {
            // The private link handler is called with a null sender and null event args.
            typeof(frmThumbnailsTool).GetMethod("SelectAll_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(tool, new object[] { null, null });
            HostTests.Field<Button>(tool, "btnRun").PerformClick();
            tool.Close();
        }

        // Runs the tool on every photo in source and answers each "File exists" prompt as a user
        // does: xdotool clicks the box's button for answer through the X server.
        private static void runTool(string source, string dest, DialogResult answer)
        {
            useOptions(source, dest);
            // Holds the last box clicked, so later ticks do not click it again while the xdotool
            // click is still on its way.
            Form answered = null;
            using (frmThumbnailsTool tool = new frmThumbnailsTool())
            using (UiDriver ui = new UiDriver())
            using (Timer prompts = new Timer { Interval = 50 })
            {
                prompts.Tick += (s, e) =>
                {
                    // ToArray copies OpenForms because forms can open or close while the search
                    // runs.
                    Form box = Application.OpenForms.Cast<Form>().ToArray()
                        .FirstOrDefault(f => f.Visible && f.Text == "File exists");
                    if (box == null || box == answered)
                        return;
                    answered = box;
                    // Button text is matched against the enum name, so DialogResult.No looks for a
                    // button labelled "No"; First throws if there is none.
                    Button button = box.Controls.OfType<Button>().First(b => b.Text == answer.ToString());
                    Point p = button.PointToScreen(new Point(button.Width / 2, button.Height / 2));
                    System.Diagnostics.Process.Start("xdotool", "mousemove " + p.X + " " + p.Y + " click 1").WaitForExit();
                };
                prompts.Start();
                // runAll runs once the tool is visible inside the ShowDialog loop below.
                ui.When<frmThumbnailsTool>(runAll);
                tool.ShowDialog();
                // TimedOut is set only when UiDriver hits its deadline and closes every open form.
                Assert.False(ui.TimedOut);
            }
        }

        private static bool isResized(string file)
        {
            // Resizing 400x300 into the 200x200 box while keeping the 4:3 shape gives 200x150.
            using (Bitmap b = new Bitmap(file))
                return b.Size == new Size(200, 150);
        }

        [Fact]
        public void ResizeTool_FromTrayMenu_SavesScaledTrialCopiesAndRemembersOptions()
        {
            string source = folder("a.png", "b.png", "c.png"), dest = folder();
            useOptions(source, dest);
            frmMain host = new frmMain();
            frmThumbnailsTool tool = null;
            frmProgress progress = null;
            int listed = 0;
            using (UiDriver ui = new UiDriver())
            {
                // Steps run in order: close the trial notice, call the tray menu handler that
                // opens the tool, then close the host after the handler returns, which ends
                // Application.Run.
                ui.When<UICtrl.TrialNotice>(f => f.Close())
                  .Then(() =>
                  {
                      typeof(frmMain).GetMethod("thumbnailGeneratorToolToolStripMenuItem_Click", BindingFlags.NonPublic | BindingFlags.Instance)
                          .Invoke(host, new object[] { null, EventArgs.Empty });
                      host.Close();
                  })
                  .When<frmThumbnailsTool>(f =>
                  {
                      tool = f;
                      // The count is read before the batch runs, so it shows what the tool found
                      // in the source folder.
                      listed = HostTests.Field<ThumbnailListView>(f, "SourcePhotos").Items.Count;
                      runAll(f);
                      progress = HostTests.Field<frmProgress>(f, "Progress");
                  });
                Application.Run(host);
                // Zero pending steps proves that every step ran.
                Assert.Equal(0, ui.Pending);
                Assert.False(ui.TimedOut);
            }
            Assert.Equal(3, listed);
            Assert.True(tool.TrialVersion);
            Assert.False(progress.Visible);
            // The progress form ends hidden but counted work, so the batch went through it.
            Assert.True(progress.WorkProgress > 0);
            foreach (string name in new[] { "a.png", "b.png", "c.png" })
                using (Bitmap b = new Bitmap(Path.Combine(dest, name)))
                {
                    Assert.Equal(new Size(200, 150), b.Size);
                    // the trial notice is drawn in white from (7, 7) over the blue photo
                    Assert.Contains(Enumerable.Range(7, 60).SelectMany(x => Enumerable.Range(7, 15).Select(y => b.GetPixel(x, y))),
                        c => c.R > 100);
                }
            // Reload reads the stored values back, so matching values show the tool saved its
            // options and did not just keep them in memory.
            Settings.Default.Reload();
            Assert.Equal("PNG", Settings.Default.ThumbFormat);
            Assert.Equal(200, Settings.Default.ThumbWidth);
            Assert.Equal(dest, Settings.Default.ThumbDestDir);
        }

        [Theory]
        [InlineData(400, 300, 200, false, 200, 200)] // not proportional: exactly the box
        [InlineData(150, 100, 200, true, 150, 100)]  // smaller than the box: unchanged
        [InlineData(400, 300, 200, true, 200, 150)]  // both sides larger, wider
        [InlineData(300, 400, 200, true, 150, 200)]  // both sides larger, taller
        [InlineData(400, 100, 200, true, 200, 50)]   // only the width larger
        [InlineData(100, 400, 200, true, 50, 200)]   // only the height larger
        [InlineData(100, 50, 100, true, 100, 50)]    // width equals the box: 200x100 first, refitted
        public void ScaleSize_FitsSourceIntoBox(int width, int height, int box, bool proportional, int expectedWidth, int expectedHeight)
        {
            // scaleSize returns {width, height} as decimals. For example, 300x400 into a 200 box
            // with proportional set is scaled by 0.5 to give 150x200.
            using (frmThumbnailsTool tool = new frmThumbnailsTool())
                Assert.Equal(new decimal[] { expectedWidth, expectedHeight }, tool.scaleSize(width, height, box, box, proportional));
        }

        [Theory]
        [InlineData(DialogResult.Yes, true, true)]
        [InlineData(DialogResult.No, false, true)]
        [InlineData(DialogResult.Cancel, false, false)]
        public void ExistingDestination_AnswerDecidesOverwriteSkipOrStop(DialogResult answer, bool replaced, bool restWritten)
        {
            string source = folder("a.png", "b.png"), dest = folder();
            // A text file named a.png brings up the "File exists" prompt for the first photo.
            // b.png has no such file, so it is written without a prompt unless Cancel stops the
            // batch.
            File.WriteAllText(Path.Combine(dest, "a.png"), "old");
            runTool(source, dest, answer);
            if (replaced)
                Assert.True(isResized(Path.Combine(dest, "a.png")));
            else
                Assert.Equal("old", File.ReadAllText(Path.Combine(dest, "a.png")));
            // With Cancel, b.png stays unwritten, which shows the batch stopped at the prompt.
            Assert.Equal(restWritten, File.Exists(Path.Combine(dest, "b.png")));
        }
    }
}

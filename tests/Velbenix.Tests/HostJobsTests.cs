/*
 * Drives the running main form through its menu handlers, hotkey messages and start-up dialogs,
 * and checks what it shows and what it saves in the settings. Each test resets the settings,
 * starts a host with StartHost, queues answers on a UiDriver for the dialogs it expects, triggers
 * the host by reflection or a built message, and closes it with StopHost in a finally block.
 * Settings are written to disk before the host starts and reloaded after it stops, so the
 * assertions see what the host saved rather than in-memory values. The other test classes reuse
 * ResetSettings, StartHost and StopHost.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Velbenix.Properties;
using Xunit;

namespace Velbenix.Tests
{
    public class HostJobsTests
    {
        /// <summary>
        /// Modifier bits. The hotkey cases add them together, and MakeLong packs the sum into the
        /// low word of the message, as the last theory checks.
        /// </summary>
        private const int MOD_CONTROL = 2, MOD_SHIFT = 4, MOD_WIN = 8;

        /// <summary>
        /// Shortcuts to the reflection helpers in HostTests, so private controls and handlers of a
        /// form can be reached by their field and method names.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            return HostTests.Field<T>(owner, name);
        }

        private static void Call(object owner, string method, params object[] args)
        {
            HostTests.Call(owner, method, args);
        }

        /// <summary>
        /// Puts every setting back to its default and saves. Under Mono, Settings.Reset as the
        /// first use of the settings in a process can keep values read from user.config.
        /// </summary>
        internal static void ResetSettings()
        {
            Settings s = Settings.Default;
            // Each property is set from its default-value string, converted by the type converter
            // of that property's own type, instead of calling Settings.Reset.
            foreach (SettingsProperty p in s.Properties)
                s[p.Name] = TypeDescriptor.GetConverter(p.PropertyType).ConvertFromInvariantString((string)p.DefaultValue);
            // Saving writes the defaults to user.config, so a later Reload, or a form that reloads
            // the settings, sees them too.
            s.Save();
        }

        /// <summary>
        /// Shows a new host (Load runs, the trial notice is answered). When guide is given the
        /// quick guide is shown first and answered by it. Settings set before are saved.
        /// </summary>
        internal static frmMain StartHost(Action<frmQuickGuide> guide = null)
        {
            // These values are set and saved before the form is created, so Load finds them. The
            // guide is on only when a handler is given, and the balloon, the close warning and the
            // first-clipping prompt are all off.
            Settings s = Settings.Default;
            s.DisplayGuide = guide != null;
            s.TrayBaloonShow = false;
            s.CloseAppWarning = false;
            s.IsFirstClipping = false;
            s.Save();
            frmMain host = new frmMain();
            // The answers are queued before Show because the guide and trial notice are answered
            // while Show runs. A Pending of 0 afterwards makes the test fail if an expected dialog
            // did not come up.
            using (UiDriver ui = new UiDriver())
            {
                if (guide != null)
                    ui.When(guide);
                ui.When<UICtrl.TrialNotice>(f => f.Close());
                host.Show();
                Assert.Equal(0, ui.Pending);
            }
            return host;
        }

        internal static void StopHost(frmMain host)
        {
            // The flag is switched off in memory so that closing runs without the confirmation
            // that the Exit test answers when it is on. Dispose runs even when the host was
            // already closed.
            Settings.Default.CloseAppWarning = false;
            if (!host.IsDisposed)
                host.Close();
            host.Dispose();
        }

        internal static void Hotkey(frmMain host, int modifiers, Keys key)
        {
            // The message goes to the host's handle. Its LParam holds the modifiers in the low
            // word and the key code in the high word, as MakeLong packs them; for Win+C that is
            // 0x00430008.
            Message m = Message.Create(host.Handle, 0x312, IntPtr.Zero, (IntPtr)User32.MakeLong(modifiers, (int)key));
            // WndProc is protected, so it is invoked by reflection. The host handles the message
            // directly on the test thread, without a key going through the keyboard.
            typeof(frmMain).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(host, new object[] { m });
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Options_OkSavesTheDialogsChanges_CancelSavesNothing(bool ok)
        {
            // Defaults give clipboard on and manual mode, and the format is set to 3 before the
            // host starts. So the dialog opens as "True True 3", and after Cancel the saved format
            // is still 3.
            ResetSettings();
            Settings.Default.SaveToFileFormat = 3;
            string folder = System.IO.Path.GetTempPath();
            string loaded = null;
            frmMain host = StartHost();
            try
            {
                using (UiDriver ui = new UiDriver())
                {
                    ui.When<frmOptions>(f =>
                    {
                        // Records the state the dialog opened with before any control is changed.
                        loaded = Field<CheckBox>(f, "chkSaveToClipboard").Checked + " " +
                            Field<RadioButton>(f, "rbManual").Checked + " " + Field<ComboBox>(f, "cmbFormat").SelectedIndex;
                        Field<CheckBox>(f, "chkSaveToClipboard").Checked = false;
                        Field<CheckBox>(f, "chkSaveToFile").Checked = true;
                        Field<RadioButton>(f, "rbAuto").Checked = true;
                        Field<TextBox>(f, "txtLocation").Text = folder;
                        Field<ComboBox>(f, "cmbFormat").SelectedIndex = 2;
                        // Exactly one button closes the dialog: btnOK in the ok case and btnCancel
                        // otherwise.
                        Field<Button>(f, ok ? "btnOK" : "btnCancel").PerformClick();
                    });
                    // The menu handler is called directly with a null sender. The queued handler
                    // answers the options dialog that this handler opens.
                    Call(host, "optionsToolStripMenuItem_Click", null, EventArgs.Empty);
                    Assert.Equal(0, ui.Pending);
                }
            }
            finally
            {
                StopHost(host);
            }
            Settings s = Settings.Default;
            // Reload reads back what was saved on disk. With OK the dialog's values show (file
            // mode Auto, the temp folder, format 2); with Cancel every value is still the one
            // saved before the host started.
            s.Reload();
            Assert.Equal("True True 3", loaded);
            Assert.Equal(!ok, s.SaveToClipboard);
            Assert.Equal(ok, s.SaveToFile);
            Assert.Equal(ok ? "Auto" : "Manual", s.SaveToFileMode);
            Assert.Equal(ok ? folder : "", s.SaveToFileLocation);
            Assert.Equal(ok ? 2 : 3, s.SaveToFileFormat);
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Exit_AsksFirst_NoKeepsTheHost_YesClosesAndStopsAsking(bool yes)
        {
            ResetSettings();
            frmMain host = StartHost();
            try
            {
                // The warning is turned on only after the host has started, so the value StartHost
                // saved does not replace it, and it is saved so the exit handler finds it on.
                Settings.Default.CloseAppWarning = true;
                Settings.Default.Save();
                using (UiDriver ui = new UiDriver())
                {
                    // Yes lets the exit go ahead and No keeps the host open.
                    ui.When<frmCloseWindowNotification>(f => Field<Button>(f, yes ? "btnYes" : "btnNo").PerformClick());
                    Call(host, "exitVelbenixToolStripMenuItem_Click", null, EventArgs.Empty);
                    Assert.Equal(0, ui.Pending);
                }
                // With yes the host is disposed and its tray icon has been released; with no both
                // are still there.
                Assert.Equal(yes, host.IsDisposed);
                // A tray icon left undisposed crashes or stalls the exit under Mono.
                Assert.Equal(yes, Field<NotifyIcon>(host, "trayIcon").Icon == null);
                Settings.Default.Reload();
                // Answering yes saves the warning as off for later exits; answering no leaves it
                // on.
                Assert.Equal(!yes, Settings.Default.CloseAppWarning);
            }
            finally
            {
                // StopHost checks IsDisposed before closing, so it is safe to call after a yes.
                StopHost(host);
            }
        }

        [Fact]
        public void Start_ClearingShowGuideTurnsTheGuideOff()
        {
            ResetSettings();
            // A handler is given, so StartHost shows the quick guide first. Clearing the checkbox
            // and pressing OK must save DisplayGuide as false, which is read back after the host
            // stops.
            frmMain host = StartHost(f =>
            {
                Field<CheckBox>(f, "chkShowGuide").Checked = false;
                Field<Button>(f, "btnOK").PerformClick();
            });
            StopHost(host);
            Settings.Default.Reload();
            Assert.False(Settings.Default.DisplayGuide);
        }

        // Near the right edge the slide starts left of the place the toolbar goes to.
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void Toolbar_WinSpaceShowsItAtTheCursor_ItsButtonsRunTheTools_CloseSlidesItOut(bool nearRightEdge)
        {
            ResetSettings();
            // The last clipping mode is set to Window, so the toolbar's clipping button opens the
            // overlay in window capture, as the "Screenshot Window" check below expects.
            Settings.Default.LastClippingMode = "Window";
            frmMain host = StartHost();
            try
            {
                // The cursor decides where the toolbar goes: 10 pixels inside the right edge of
                // the primary screen, or at x 100, with y 300 in both cases.
                Cursor.Position = new System.Drawing.Point(nearRightEdge ? Screen.PrimaryScreen.Bounds.Width - 10 : 100, 300);
                // The hotkey is sent twice, and exactly one toolbar owned by the host must exist
                // afterwards, as Single checks.
                Hotkey(host, MOD_WIN, Keys.Space);
                Hotkey(host, MOD_WIN, Keys.Space);
                frmQuickLaunchToolbar bar = host.OwnedForms.OfType<frmQuickLaunchToolbar>().Single();
                Assert.True(bar.Visible);
                Assert.Same(host, bar.parentForm);
                // Pumps messages for up to ten seconds until the slide-in timer stops. The toolbar
                // must then stand exactly at its destination point.
                for (DateTime end = DateTime.Now.AddSeconds(10); Field<Timer>(bar, "displayTimer").Enabled && DateTime.Now < end; )
                    Application.DoEvents();
                Assert.Equal(Field<System.Drawing.Point>(bar, "ptDestPos"), bar.Location);

                bool generator = false;
                string overlay = null;
                using (UiDriver ui = new UiDriver())
                {
                    ui.When<frmIpsumGenerator>(f => { generator = true; f.Close(); })
                      .When<frmScreenshot>(f => { overlay = f.Mode + " " + f.captureMode; f.Close(); });
                    // Both buttons are clicked inside one driver scope. Each opens its own form,
                    // which the queued handlers record and close.
                    Field<ToolStripButton>(bar, "tbIpsumTextGenerator").PerformClick();
                    // PerformButtonClick presses the main part of the split button, not its
                    // drop-down.
                    Field<ToolStripSplitButton>(bar, "tbScreenClipping").PerformButtonClick();
                    Assert.Equal(0, ui.Pending);
                }
                Assert.True(generator);
                Assert.Equal("Screenshot Window", overlay);

                // right keeps the largest Left seen while the close animation runs. From either
                // starting position the toolbar must pass the screen's right edge before it is
                // disposed.
                int right = 0;
                Field<Button>(bar, "closeButton").PerformClick();
                for (DateTime end = DateTime.Now.AddSeconds(10); !bar.IsDisposed && DateTime.Now < end; )
                {
                    right = Math.Max(right, bar.Left);
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(5);
                }
                Assert.True(bar.IsDisposed);
                Assert.True(right > Screen.PrimaryScreen.Bounds.Width);
                // Once disposed, the toolbar is no longer among the host's owned forms.
                Assert.Empty(host.OwnedForms.OfType<frmQuickLaunchToolbar>());
            }
            finally
            {
                StopHost(host);
            }
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void WinG_RunsTheGenerator_QuietWhenAutoCopyIsOn(bool autoCopy)
        {
            ResetSettings();
            // With auto copy on, the hotkey copies generated text without opening the dialog. With
            // it off, the dialog opens and nothing new is copied.
            Settings.Default.IG_AutoCopyAndClose = autoCopy;
            frmMain host = StartHost();
            try
            {
                // The clipboard is seeded with other text, so a copied result can be told apart
                // from what was there before.
                Clipboard.SetText("before");
                bool dialog = false;
                // The driver is made with 10 and only TimedOut is checked, not Pending, because in
                // the auto-copy case the queued dialog never appears.
                using (UiDriver ui = new UiDriver(10))
                {
                    ui.When<frmIpsumGenerator>(f => { dialog = true; f.Close(); });
                    Hotkey(host, MOD_WIN, Keys.G);
                    Assert.False(ui.TimedOut);
                }
                Assert.Equal(!autoCopy, dialog);
                Assert.Equal(autoCopy, Clipboard.GetText().StartsWith("Lorem ipsum dolor sit amet"));
            }
            finally
            {
                StopHost(host);
            }
        }

        /// <summary>
        /// Each case pairs a hotkey with the mode and capture of the overlay it opens. Win+C gives
        /// a region screenshot, Control adds window capture and Shift gives the magnifier. Win+X
        /// picks a colour, Win+Z opens the ruler and Win+Shift+Z the size tool.
        /// </summary>
        [Theory]
        [InlineData(MOD_WIN, Keys.C, ClipperMode.Screenshot, CaptureMode.Region)]
        [InlineData(MOD_WIN + MOD_CONTROL, Keys.C, ClipperMode.Screenshot, CaptureMode.Window)]
        [InlineData(MOD_WIN + MOD_SHIFT, Keys.C, ClipperMode.Magnify, CaptureMode.Region)]
        [InlineData(MOD_WIN, Keys.X, ClipperMode.PickColor, CaptureMode.Region)]
        [InlineData(MOD_WIN + MOD_SHIFT, Keys.Z, ClipperMode.SizeTool, CaptureMode.Region)]
        [InlineData(MOD_WIN, Keys.Z, ClipperMode.RulerTool, CaptureMode.Region)]
        public void Hotkey_ReachesItsScreenTool(int modifiers, Keys key, ClipperMode tool, CaptureMode capture)
        {
            ResetSettings();
            frmMain host = StartHost();
            object overlay = null;
            try
            {
                using (UiDriver ui = new UiDriver())
                {
                    ui.When<frmScreenshot>(f =>
                    {
                        overlay = Tuple.Create(f.Mode, f.captureMode);
                        f.Close();
                    });
                    Hotkey(host, modifiers, key);
                    Assert.Equal(0, ui.Pending);
                }
            }
            finally
            {
                StopHost(host);
            }
            // The comparison runs after the finally block, so the host is stopped even when no
            // overlay was recorded.
            Assert.Equal(Tuple.Create(tool, capture), overlay);
        }

        [Fact]
        public void WinC_PressedOnTheKeyboard_OpensTheClippingOverlay()
        {
            ResetSettings();
            frmMain host = StartHost();
            object overlay = null;
            try
            {
                using (UiDriver ui = new UiDriver(10))
                {
                    ui.When<frmScreenshot>(f => { overlay = Tuple.Create(f.Mode, f.captureMode); f.Close(); });
                    // xdotool sends a real Super+C through the X server. So the key reaches the
                    // host as a keypress rather than through a direct WndProc call.
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("xdotool", "key super+c") { UseShellExecute = false }).WaitForExit();
                    // The key arrives asynchronously, so messages are pumped until the overlay
                    // handler has run or the driver has timed out.
                    while (overlay == null && !ui.TimedOut)
                        Application.DoEvents();
                }
            }
            finally
            {
                StopHost(host);
            }
            Assert.Equal(Tuple.Create(ClipperMode.Screenshot, CaptureMode.Region), overlay);
        }

        /// <summary>
        /// 0x43 is the key code of Keys.C and goes in the high word. The low word holds the summed
        /// modifiers: 8 for Win, and 8+2 = 0x0A with Control.
        /// </summary>
        [Theory]
        [InlineData(MOD_WIN, Keys.C, 0x00430008)]
        [InlineData(MOD_WIN + MOD_CONTROL, Keys.C, 0x0043000A)]
        public void MakeLong_PutsModifiersLowAndKeyHigh(int modifiers, Keys key, int expected)
        {
            Assert.Equal(expected, User32.MakeLong(modifiers, (int)key));
        }
    }
}

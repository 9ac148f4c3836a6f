/*
 * Runs as a hidden, always-on-top window whose tray menu and eight global hotkeys start screen
 * tools: region, window and full-screen clipping, a magnifier, color picker, ruler, size tool,
 * text generator, thumbnail tool, quick-access toolbar and clipping history. WndProc sends each
 * WM_HOTKEY to the same public methods the tray menu calls, with the menu passing a short delay
 * and the hotkeys none. The overlay tools share one path: claim a slot in openTools, optionally
 * wait, take a screenshot, show it in a screen-sized frmScreenshot as a modal dialog, then dispose
 * the images. makeClipping then copies the chosen area to the clipboard, a file and the history
 * folder, as the settings say. Non-modal helper windows are added as owned forms, so isFormOpened
 * can refuse a second copy and notifyClippingHistoryUpdate can reach the history window.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Velbenix
{
    public class frmMain : Form
    {
        #region Win32 Comm

        [System.Runtime.InteropServices.DllImport("user32.dll")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);
        /// <summary>
        /// Compared in frmMain_Load with the value from UICtrl.Verification.GetCheckSum; on a
        /// mismatch the load handler calls Application.Exit.
        /// </summary>
        private const string VerificationCheckSum = "MW7ZAP77";
        private const int SW_HIDE = 0;

        /// <summary>
        /// Modifier flags for RegisterHotKey. Each is a separate bit, so adding two (MOD_WIN +
        /// MOD_SHIFT = 12) gives the same value as OR-ing them.
        /// </summary>
        private const int MOD_CONTROL = 2;
        private const int MOD_SHIFT = 4;
        private const int MOD_WIN = 8;

        /// <summary>
        /// Used by notifyClippingHistoryUpdate to test whether the history window has the focus
        /// right now.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern IntPtr GetForegroundWindow();
        #endregion

        /// <summary>
        /// Finds an entry for this program under the machine-wide Run key, deletes it and creates a
        /// Startup-folder shortcut in its place. Registry.GetValue returns the supplied default
        /// when the value is absent, so the cleanup runs only when such an entry exists. Deleting
        /// under HKEY_LOCAL_MACHINE needs write access to that key. Any exception, such as a denied
        /// open, is swallowed, so startup continues unchanged.
        /// </summary>
        private void CompatibilityWithOlderVersions()
        {
            try
            {
                string strRegPath = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";
                string fullRegPath = "HKEY_LOCAL_MACHINE\\" + strRegPath;
                string runValue = (string)Registry.GetValue(fullRegPath, "Velbenix", "");

                if (runValue != "")
                {
                    RegistryKey rk = Registry.LocalMachine.OpenSubKey(strRegPath, true);
                    if (rk != null)
                    {
                        rk.DeleteValue("Velbenix", false);
                    }

                    ShortcutManager.createShortcut(Environment.SpecialFolder.Startup);
                }
            }
            catch { }
        }

        /// <summary>
        /// Milliseconds a tool waits before taking its screenshot when started from the tray menu,
        /// so the closing menu is not captured.
        /// </summary>
        private const int DisplayDelay = 200;
        /// <summary>
        /// Number of hotkeys registered so far, which is also the id the next successful
        /// registration receives. Because it grows only on success, the ids in use are always 0 to
        /// sysKeyCounter - 1, which is the range keyboardUnregisterHook frees.
        /// </summary>
        private int sysKeyCounter = 0;
        /// <summary>
        /// Set by frmMain_Load when verification fails and handed to the thumbnail tool.
        /// </summary>
        public bool trialVersion = false;

        /// <summary>
        /// Static so that the evalWindow callback, run from inside EnumWindows, can reach the
        /// overlay of the window capture in progress and fill its windowsList.
        /// </summary>
        private static frmScreenshot scrAreaWindowCapture;

        /// <summary>
        /// Five slots that record which overlay tools are running; ClipperMode.None marks a free
        /// slot. canToolBeExecuted fills a slot and removeFromOpenTools empties it, so a tool stays
        /// blocked until the latter is called with its mode.
        /// </summary>
        private ClipperMode[] openTools = { ClipperMode.None, ClipperMode.None, ClipperMode.None, ClipperMode.None, ClipperMode.None };

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.NotifyIcon trayIcon;
        private System.Windows.Forms.ContextMenuStrip trayPopupMenu;
        private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator miBuyNowSeparator;
        private System.Windows.Forms.ToolStripMenuItem exitVelbenixToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFile;
        private System.Windows.Forms.FolderBrowserDialog folderBrowse;
        private System.Windows.Forms.ToolStripMenuItem magnifyAreaToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem pickColorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sizeToolToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rulerToolToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem loremIpsumTextGeneratorToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem miBuyNow;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem captureToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createScreenClippingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem captureWindowToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem captureFullScreenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem clippingHistoryMenuItem;
        private System.Windows.Forms.ToolStripMenuItem quickAccessToolbarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem thumbnailGeneratorToolToolStripMenuItem;

        /// <summary>
        /// Sets up the tray UI, migrates the old autostart entry and registers the hotkeys before
        /// the window is hidden. The form is moved to -100,-100 and kept out of the taskbar so it
        /// never shows, while its handle still exists to receive WM_HOTKEY. When history saving is
        /// on, the History folder beside the executable is created here; a failure to create it is
        /// ignored.
        /// </summary>
        public frmMain()
        {
            InitializeComponent();

            CompatibilityWithOlderVersions();

            keyboardRegisterHook();

            this.Top = -100;
            this.Left = -100;

            this.ShowInTaskbar = false;
            this.Hide();

            if (Properties.Settings.Default.SaveClippingHistory)
            {
                string history_folder = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "History");
                if (!Directory.Exists(history_folder))
                {
                    try { Directory.CreateDirectory(history_folder); }
                    catch(Exception) {}
                }
            }            
        }

        #region Keyboard Hook
        /// <summary>
        /// The lParam of WM_HOTKEY carries the modifiers in its low word and the virtual key in its
        /// high word. For Win+C that is MOD_WIN = 8 and Keys.C = 0x43, giving 0x00430008, which the
        /// matching MakeLong pair reproduces. Each test is an exact match, so Win+C and Win+Ctrl+C
        /// (modifiers 10) never collide. Hotkeys call the tools with no delay, and any other
        /// message goes to the base class.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            const int WM_HOTKEY = 0x0312;

            if (m.Msg == WM_HOTKEY)
            {
                if (m.LParam == (IntPtr)User32.MakeLong(MOD_WIN, (int)Keys.G))
                {
                    ipsumGenerator(Properties.Settings.Default.IG_AutoCopyAndClose);
                    return;
                }
                if (m.LParam == (IntPtr)User32.MakeLong(MOD_WIN, (int)Keys.C))
                {
                    makeClipping(false, CaptureMode.Region);
                    return;
                }
                if (m.LParam == (IntPtr)User32.MakeLong(MOD_WIN, (int)Keys.Space))
                {
                    launchQuickAccessToolbar();
                    return;
                }
                if (m.LParam == (IntPtr)User32.MakeLong(MOD_WIN + MOD_CONTROL, (int)Keys.C))
                {
                    makeClipping(false, CaptureMode.Window);
                    return;
                }
                if (m.LParam == (IntPtr)User32.MakeLong(MOD_WIN + MOD_SHIFT, (int)Keys.C))
                {
                    magnifyArea(false);
                    return;
                }
                if (m.LParam == (IntPtr)User32.MakeLong(MOD_WIN, (int)Keys.X))
                {
                    pickColor(false);
                    return;
                }
                if (m.LParam == (IntPtr)User32.MakeLong(MOD_WIN + MOD_SHIFT, (int)Keys.Z))
                {
                    showSizeTool(false);
                    return;
                }
                if (m.LParam == (IntPtr)User32.MakeLong(MOD_WIN, (int)Keys.Z))
                {
                    showRulerTool(false);
                    return;
                }
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// Registers the eight combinations that WndProc handles; adding a hotkey needs an entry
        /// both here and in WndProc. A combination that another program already holds fails
        /// quietly, and its id is reused for the next key.
        /// </summary>
        private void keyboardRegisterHook()
        {
            bool result = keyboardRegisterKey(MOD_WIN, (int)Keys.C);
            result &= keyboardRegisterKey(MOD_WIN, (int)Keys.Space);
            result &= keyboardRegisterKey(MOD_WIN, (int)Keys.G);
            result &= keyboardRegisterKey(MOD_WIN + MOD_SHIFT, (int)Keys.C);
            result &= keyboardRegisterKey(MOD_WIN + MOD_CONTROL, (int)Keys.C);
            result &= keyboardRegisterKey(MOD_WIN, (int)Keys.X);
            result &= keyboardRegisterKey(MOD_WIN + MOD_SHIFT, (int)Keys.Z);
            result &= keyboardRegisterKey(MOD_WIN, (int)Keys.Z);
        }
        /// <summary>
        /// RegisterHotKey returns nonzero on success. Only then does the counter advance, so ids
        /// stay contiguous for keyboardUnregisterHook.
        /// </summary>
        private bool keyboardRegisterKey(int modifierCode, int virtualKeyCode)
        {
            int res = User32.RegisterHotKey((int)this.Handle, this.sysKeyCounter, modifierCode, virtualKeyCode);
            if (res != 0)
            {
                this.sysKeyCounter++;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Frees ids 0 to sysKeyCounter - 1, the exact set keyboardRegisterKey handed out.
        /// </summary>
        private void keyboardUnregisterHook()
        {
            for (int i = 0; i < this.sysKeyCounter; i++)
            {
                User32.UnregisterHotKey((int)this.Handle, i);
            }
        }
        #endregion

        /// <summary>
        /// Shows the startup balloon for 7000 ms if still enabled, checks the verification
        /// checksum, shows the guide while DisplayGuide is set, and finally applies the trial
        /// state. In trial mode the Buy Now item and its separator become visible, and trialVersion
        /// is set for the thumbnail tool.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.TrayBaloonShow)
            {
                trayIcon.ShowBalloonTip(7000);
            }

            UICtrl.Verification vChecker = new UICtrl.Verification();

            if (vChecker.GetCheckSum() != VerificationCheckSum)
            {
                Application.Exit();
            }

            if (Properties.Settings.Default.DisplayGuide)
            {
                // display Velbenix Toolbar Guide
                frmQuickGuide frm = new frmQuickGuide();
                frm.ShowDialog();
                frm.Dispose();
            }

            if (!vChecker.Verify())
            {
                showTrialNotice();

                miBuyNow.Visible = true;
                miBuyNowSeparator.Visible = true;
                trialVersion = true;
            }
        }

        /// <summary>
        /// Modal dialog; the finally block disposes the form even if ShowDialog throws.
        /// </summary>
        private void thumbnailGenerator()
        {
            // show thumbnail generator
            var frmThumbs = new frmThumbnailsTool();
            try
            {
                frmThumbs.TrialVersion = trialVersion;
                frmThumbs.ShowDialog();
            }
            finally
            {
                frmThumbs.Dispose();
            }
        }

        /// <summary>
        /// Shown modally with this form as owner, then disposed.
        /// </summary>
        private void showTrialNotice()
        {
            UICtrl.TrialNotice trialNotice = new UICtrl.TrialNotice();
            trialNotice.Owner = this;
            trialNotice.ShowDialog();
            trialNotice.Dispose();
        }

        private void exitVelbenixToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frm = new frmAbout();
            try
            {
                frm.ShowDialog();
            }
            finally
            {
                frm.Dispose();
            }            
        }

        /// <summary>
        /// With CloseAppWarning on, a No answer cancels the close. Any other answer turns the
        /// warning off for good and saves the settings. Hotkeys are released only when the close
        /// goes ahead; a cancelled close keeps them registered.
        /// </summary>
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if(Properties.Settings.Default.CloseAppWarning)
            {
                frmCloseWindowNotification frm = new frmCloseWindowNotification();
                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.No)
                {
                    e.Cancel = true;
                }
                else
                {
                    Properties.Settings.Default.CloseAppWarning = false;
                    Properties.Settings.Default.Save();
                }
            }
            if(!e.Cancel)
                keyboardUnregisterHook();
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var frm = new frmOptions();
            try
            {
                frm.ShowDialog();
            }
            finally
            {
                frm.Dispose();
            }            
        }

        /// <summary>
        /// Screen.GetBounds(Point.Empty) gives the bounds of the screen that holds the origin, and
        /// the outer call returns the bounds of the screen that overlaps that rectangle most. The
        /// overlay is sized from 0,0 to that screen's width and height; a 1920x1080 primary screen
        /// gives the rectangle 0,0,1920,1080. The overlay also gets this form as parentForm.
        /// </summary>
        private frmScreenshot initializeDisplayArea(ClipperMode Mode, CaptureMode captureMode)
        {
            System.Drawing.Rectangle r = System.Windows.Forms.Screen.GetBounds(
                System.Windows.Forms.Screen.GetBounds(System.Drawing.Point.Empty));

            frmScreenshot scrDisplayArea = new frmScreenshot();
            scrDisplayArea.captureMode = captureMode;
            scrDisplayArea.Mode = Mode;
            scrDisplayArea.parentForm = this;
            scrDisplayArea.setSize(
                new System.Drawing.Rectangle(0, 0, r.Width, r.Height));

            return scrDisplayArea;
        }

        /// <summary>
        /// Shorthand used by the magnifier, color picker, ruler and size tool, which always work in
        /// Region mode.
        /// </summary>
        private frmScreenshot initializeDisplayArea(ClipperMode Mode){
            return initializeDisplayArea(Mode, CaptureMode.Region);
        }

        /// <summary>
        /// Does nothing when ClippingDoneMessage is off. In "Window" mode it shows a modal
        /// frmClippingDone and returns. Otherwise it shows a balloon whose text depends on the
        /// message type. For Directory, the text names the clipboard too when SaveToClipboard is
        /// set, for example: saved to clipboard and to "C:\Clips".
        /// </summary>
        private void MessageClippingDone(ClippingDoneMsgType MsgType)
        {
            if (Properties.Settings.Default.ClippingDoneMessage)
            {
                if (Properties.Settings.Default.ClippingDoneMessageMode == "Window")
                {
                    frmClippingDone frmFormClippingDone = new frmClippingDone();
                    frmFormClippingDone.MessageType = MsgType;
                    frmFormClippingDone.ShowDialog();
                    frmFormClippingDone.Dispose();

                    return;
                }
                // Balloon Message Mode
                string str_BalloonTitle = "";
                string str_BalloonMessage = "";
                if (MsgType == ClippingDoneMsgType.Clipboard || MsgType == ClippingDoneMsgType.Directory)
                {
                    str_BalloonTitle = "Velbenix - Screen Clipping";
                    if (MsgType == ClippingDoneMsgType.Clipboard)
                        str_BalloonMessage = "Selected area has been copied to system clipboard.";
                    else
                    {
                        bool IsClipboard = Properties.Settings.Default.SaveToClipboard;
                        str_BalloonMessage = "Selected area has been saved to" +
                            (IsClipboard ? " clipboard and to" : "") + " \"" +
                            Properties.Settings.Default.SaveToFileLocation + "\".";
                    }
                }
                else
                {
                    str_BalloonTitle = "Velbenix - Ipsum Text Generator";
                    str_BalloonMessage = "Generated text has been copied to system clipboard.";
                }

                trayIcon.ShowBalloonTip(200, str_BalloonTitle, str_BalloonMessage, ToolTipIcon.Info);
            }
        }

        /// <summary>
        /// The index in SaveToFileFormat is 0 png, 1 jpg, 2 gif, 3 bmp, 4 tif.
        /// GetImageFormatFromSettings uses the same indices, and both must change together or the
        /// extension and the encoding will disagree. Any other value falls back to PNG.
        /// </summary>
        private string GetResultExtensionFromSettings()
        {
            switch (Properties.Settings.Default.SaveToFileFormat)
            {
                case 0: // png
                    return ".png";
                case 1: // jpg
                    return ".jpg";
                case 2: // gif
                    return ".gif";
                case 3: // bmp
                    return ".bmp";
                case 4: // tif
                    return ".tif";
            }

            return ".png";
        }

        /// <summary>
        /// Kept index-for-index in line with GetResultExtensionFromSettings; an unknown index
        /// encodes as PNG.
        /// </summary>
        private ImageFormat GetImageFormatFromSettings()
        {
            switch (Properties.Settings.Default.SaveToFileFormat)
            {
                case 0: // png
                    return ImageFormat.Png;
                case 1: // jpeg
                    return ImageFormat.Jpeg;
                case 2: // gif
                    return ImageFormat.Gif;
                case 3: // bmp
                    return ImageFormat.Bmp;
                case 4: // tif
                    return ImageFormat.Tiff;
            }

            return ImageFormat.Png;
        }

        /// <summary>
        /// The encoder comes from the extension the user typed, not from the filter chosen in the
        /// dialog. Choosing "GIF" but typing "shot.bmp" writes a BMP. Cancelling saves nothing.
        /// </summary>
        private void saveToFileDialog(Bitmap clipImage)
        {
            #region Save to file
            if (saveFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // what extension is the filename?
                clipImage.Save(saveFile.FileName, GetImageFormatFromFilename(saveFile.FileName));
            }
            #endregion
        }

        /// <summary>
        /// Maps upper-cased extensions to encoders. JPG, JPEG, JFIF and JPE all mean JPEG, TIF and
        /// TIFF both mean TIFF, and anything unknown or missing is saved as PNG.
        /// </summary>
        private ImageFormat GetImageFormatFromFilename(string Filename)
        {
            string extension = GetExtensionFromFilename(Filename);
            switch (extension)
            {
                default: return ImageFormat.Png;
                case "GIF": return ImageFormat.Gif;
                case "JPG": case "JPEG": case "JFIF": case "JPE": return ImageFormat.Jpeg;
                case "BMP": return ImageFormat.Bmp;
                case "TIF": case "TIFF": return ImageFormat.Tiff;
            }
        }

        /// <summary>
        /// Takes the text after the last dot, upper-cased. "a.Jpeg" gives "JPEG". With no dot,
        /// LastIndexOf returns -1, so pos is 0 and the whole name comes back: "shot" gives "SHOT",
        /// which the caller treats as PNG. A trailing dot gives an empty string. A null name
        /// throws, is caught, and leaves "PNG".
        /// </summary>
        private string GetExtensionFromFilename(string Filename)
        {
            string extension = "PNG";
            try
            {
                int pos = Filename.LastIndexOf('.')+1;
                extension = Filename.Substring(pos, Filename.Length - pos).ToUpper();
            }
            catch (Exception) { }
            return extension;
        }

        /// <summary>
        /// Returns false when the tool is already open, the folder picker is cancelled or the
        /// clipping fails, which is shown to the user. Returns true otherwise, including when no
        /// area is selected.
        /// </summary>
        public bool makeClipping(bool Delay, CaptureMode Mode)
        {
            try
            {
                // Claims the Screenshot slot, so a second clipping cannot start while one is open.
                if (!canToolBeExecuted(ClipperMode.Screenshot)) return false;

                // On the very first clipping the user picks simple or advanced selection, and the
                // choice is saved. Delay is then forced on so the dialog that just closed is not
                // in the screenshot. Errors in this step are ignored and the clipping goes on.
                if (Properties.Settings.Default.IsFirstClipping)
                {
                    frmSelectClippingMethod advMeth;
                    try
                    {
                        advMeth = new frmSelectClippingMethod();
                        advMeth.ShowDialog();
                        Properties.Settings.Default.ClippingAdvancedMode = !advMeth.isSimpleMethod;
                        Properties.Settings.Default.IsFirstClipping = false;
                        Properties.Settings.Default.Save();
                        advMeth.Dispose();
                        Delay = true;
                    }
                    catch (Exception) { }
                }

                if (Delay)
                {
                    Thread.Sleep(DisplayDelay);
                }
                // The screenshot is taken after the optional sleep, so it shows the screen as it
                // is once any menu has closed.
                SuspendLayout();
                Screenshot scr = new Screenshot();

                // initialize the custom display panel
                frmScreenshot scrDisplayArea = initializeDisplayArea(ClipperMode.Screenshot, Mode);
                scrDisplayArea.Screenshot = scr.ScreenImage;
                scrDisplayArea.AdvancedMode = Properties.Settings.Default.ClippingAdvancedMode;

                // For window capture the overlay's list is cleared and made reachable through the
                // static field. prepareWindowCapture then queues the handle and screen rectangle
                // of every visible window before the overlay opens.
                if (Mode == CaptureMode.Window)
                {
                    scrDisplayArea.windowsList.Clear();
                    scrAreaWindowCapture = scrDisplayArea;
                    prepareWindowCapture();
                }

                ResumeLayout();

                scrDisplayArea.Text = "Make Screen Clipping";

                // Blocks until the user finishes; AreaSelected and Area then describe the choice.
                scrDisplayArea.ShowDialog();

                if (scrDisplayArea.AreaSelected)
                {
                    bool resultInHistory = false;

                    Rectangle r = scrDisplayArea.Area;
                    Bitmap clipImage;

                    // Copies just the chosen rectangle out of the full screenshot, in the same
                    // pixel format, so the screenshot can be disposed on its own.
                    clipImage = (Bitmap)scr.ScreenImage.Clone(r, scr.ScreenImage.PixelFormat);

                    // In trial mode the notice is drawn onto the copy before any output, so the
                    // clipboard, file and history all carry it.
                    DrawTrialNotice(clipImage);

                    if (Properties.Settings.Default.SaveToClipboard)
                    {
                        // The clipboard gets its own copy: clipImage is disposed below.
                        Clipboard.SetImage((Bitmap)clipImage.Clone());
                        MessageClippingDone(ClippingDoneMsgType.Clipboard);
                        // saveImageToHistory returns false when history is off. resultInHistory
                        // makes sure a clipping sent to both the clipboard and a folder is stored
                        // in the history only once.
                        resultInHistory = saveImageToHistory(clipImage);
                    }

                    if (Properties.Settings.Default.SaveToFile)
                    {
                        // "Manual" asks for a file name each time; any other mode writes numbered
                        // files into SaveToFileLocation.
                        if (Properties.Settings.Default.SaveToFileMode == "Manual")
                        {
                            saveToFileDialog(clipImage);
                        }
                        else
                        {
                            string location = Properties.Settings.Default.SaveToFileLocation;
                            // If the saved folder is gone, the user picks a new one, which is
                            // stored for later clippings. Cancelling frees the images and the
                            // overlay and returns false without saving.
                            if (!Directory.Exists(location))
                            {
                                if (folderBrowse.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                                {
                                    location = folderBrowse.SelectedPath;
                                    Properties.Settings.Default.SaveToFileLocation = location;
                                    Properties.Settings.Default.Save();
                                }
                                else
                                {
                                    clipImage.Dispose();
                                    scr.ScreenImage.Dispose();
                                    scrDisplayArea.Dispose();
                                    return false;
                                }
                            }

                            try
                            {
                                // Uses the first free name: with scr01.png to scr03.png present,
                                // the clipping becomes scr04.png. Numbers are not zero-padded, so
                                // i = 12 gives scr012. After 999999 taken names the loop ends
                                // without saving.
                                for (int i = 1; i < 1000000; i++)
                                {
                                    string fileName = Path.Combine(location, "scr0" + i.ToString() + GetResultExtensionFromSettings());
                                    if (!File.Exists(fileName))
                                    {
                                        clipImage.Save(fileName, GetImageFormatFromSettings());
                                        MessageClippingDone(ClippingDoneMsgType.Directory);
                                        if (!resultInHistory)
                                        {
                                            saveImageToHistory(clipImage);                                      
                                        }

                                        break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                clipImage.Dispose();
                                scr.ScreenImage.Dispose();
                                scrDisplayArea.Dispose();
                                MessageBox.Show("The clipping could not be saved in " + location + ".\n" + ex.Message, "Screen Clipping", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }
                    }

                    // clean up, prevent extensive use of memory
                    clipImage.Dispose();
                    scr.ScreenImage.Dispose();
                    scrDisplayArea.Screenshot.Dispose();
                    
                    scrDisplayArea.Dispose();
                }
                else
                {
                    // Nothing was selected, so the screenshot and the overlay are released here.
                    scr.ScreenImage.Dispose();
                    scrDisplayArea.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("The clipping could not be completed.\n" + ex.Message, "Screen Clipping", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Writes the clipping through ClippingHistory, rooted at the executable's path, and tells
        /// an open history window to refresh. Returns false only when history saving is off.
        /// </summary>
        private bool saveImageToHistory(Bitmap clipImage)
        {
            if (!Velbenix.Properties.Settings.Default.SaveClippingHistory)
                return false;

            ClippingHistory clipboardHistory = new ClippingHistory(Application.ExecutablePath);

            clipboardHistory.Save(clipImage);

            notifyClippingHistoryUpdate(clipboardHistory.WasLimitExceeded);

            return true;
        }

        /// <summary>
        /// Same overlay path as makeClipping but with no output step. The trial notice is drawn on
        /// the whole screenshot, so it appears inside the magnifier. Any exception is swallowed, so
        /// a failure just ends the tool.
        /// </summary>
        public void magnifyArea(bool Delay)
        {
            try
            {
                if (!canToolBeExecuted(ClipperMode.Magnify)) return;
                
                if (Delay)
                {
                    Thread.Sleep(DisplayDelay);
                }

                // initialize the custom display panel
                frmScreenshot scrDisplayArea = initializeDisplayArea(ClipperMode.Magnify);
                Screenshot scr = new Screenshot();
                scrDisplayArea.Screenshot = scr.ScreenImage;

                DrawTrialNotice(scrDisplayArea.Screenshot);

                scrDisplayArea.Text = "Magnify Area";

                scrDisplayArea.ShowDialog();

                // clean up, prevent extensive use of memory
                scr.ScreenImage.Dispose();
                scrDisplayArea.Screenshot.Dispose();
                
                scrDisplayArea.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Same path as magnifyArea, with the overlay in PickColor mode; errors are swallowed.
        /// </summary>
        public void pickColor(bool Delay)
        {
            try
            {
                if (!canToolBeExecuted(ClipperMode.PickColor)) return;
                
                if (Delay)
                {
                    Thread.Sleep(DisplayDelay);
                }

                // initialize the custom display panel
                frmScreenshot scrDisplayArea = initializeDisplayArea(ClipperMode.PickColor);
                Screenshot scr = new Screenshot();
                scrDisplayArea.Screenshot = scr.ScreenImage;

                DrawTrialNotice(scrDisplayArea.Screenshot);

                scrDisplayArea.Text = "Pick Color";

                scrDisplayArea.ShowDialog();

                // clean up, prevent extensive use of memory
                scr.ScreenImage.Dispose();
                scrDisplayArea.Screenshot.Dispose();
                
                scrDisplayArea.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Same path as magnifyArea, with the overlay in RulerTool mode; errors are swallowed.
        /// </summary>
        public void showRulerTool(bool Delay)
        {
            try
            {
                if (!canToolBeExecuted(ClipperMode.RulerTool)) return;
                
                if (Delay)
                {
                    Thread.Sleep(DisplayDelay);
                }

                // initialize the custom display panel
                frmScreenshot scrDisplayArea = initializeDisplayArea(ClipperMode.RulerTool);
                Screenshot scr = new Screenshot();
                scrDisplayArea.Screenshot = scr.ScreenImage;

                DrawTrialNotice(scrDisplayArea.Screenshot);

                scrDisplayArea.Text = "Ruler Tool";

                scrDisplayArea.ShowDialog();

                // clean up, prevent extensive use of memory
                scr.ScreenImage.Dispose();
                scrDisplayArea.Screenshot.Dispose();
                
                scrDisplayArea.Dispose();
            }
            catch { }
        }
        /// <summary>
        /// Same path as magnifyArea, with the overlay in SizeTool mode; errors are swallowed.
        /// </summary>
        public void showSizeTool(bool Delay)
        {
            try
            {
                if (!canToolBeExecuted(ClipperMode.SizeTool)) return;
                
                if (Delay)
                {
                    Thread.Sleep(DisplayDelay);
                }

                // initialize the custom display panel
                frmScreenshot scrDisplayArea = initializeDisplayArea(ClipperMode.SizeTool);
                Screenshot scr = new Screenshot();
                scrDisplayArea.Screenshot = scr.ScreenImage;

                DrawTrialNotice(scrDisplayArea.Screenshot);

                scrDisplayArea.Text = "Size Tool";

                scrDisplayArea.ShowDialog();

                // clean up, prevent extensive use of memory
                scr.ScreenImage.Dispose();
                scrDisplayArea.Screenshot.Dispose();

                scrDisplayArea.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Compares the type name of each owned form with formName, so only windows added with
        /// AddOwnedForm can be found. Renaming a form class means updating the string literals
        /// passed here.
        /// </summary>
        private bool isFormOpened(string formName)
        {
            try
            {
                if (this.OwnedForms.Length > 0)
                {
                    for (int i = 0; i < this.OwnedForms.Length; i++)
                    {
                        if (this.OwnedForms[i].GetType().Name == formName)
                            return true;
                    }
                }
            }
            catch { }
            return false;
        }

        /// <summary>
        /// In quiet mode the text is generated without showing the dialog, and only the
        /// display-message flag is read back; that flag changes in memory but is not saved here.
        /// Otherwise the dialog is shown, and every option it returns is saved. The hotkey passes
        /// IG_AutoCopyAndClose as quietMode, while the menu always opens the dialog. The form is
        /// owned while it runs, so a second call returns at once. Errors are swallowed.
        /// </summary>
        public void ipsumGenerator(bool quietMode)
        {
            try
            {
                if (isFormOpened("frmIpsumGenerator")) return;

                frmIpsumGenerator ipsumGenerator = new frmIpsumGenerator();
                AddOwnedForm(ipsumGenerator);

                ipsumGenerator.setOptions(
                    Properties.Settings.Default.IG_TextStyle,
                    Properties.Settings.Default.IG_ItemsType,
                    Properties.Settings.Default.IG_ItemsNumber,
                    Properties.Settings.Default.IG_AutoCopyAndClose,
                    Properties.Settings.Default.IG_DisplayMessage,
                    (Velbenix.Properties.Settings.Default.ClippingDoneMessageMode == "Window"));
                ipsumGenerator.quietMode = quietMode;

                Hashtable retValues = new Hashtable();
                if (!quietMode)
                {
                    ipsumGenerator.ShowDialog();

                    // retrieve dialog options
                    try
                    {
                        retValues = ipsumGenerator.getOptions();
                        if (retValues != null)
                        {
                            Properties.Settings.Default.IG_TextStyle = retValues["textStyle"].ToString();
                            Properties.Settings.Default.IG_ItemsType = retValues["itemType"].ToString();
                            Properties.Settings.Default.IG_ItemsNumber = (int)retValues["itemsNumber"];
                            Properties.Settings.Default.IG_AutoCopyAndClose = (bool)retValues["autoCopyAndClose"];
                            Properties.Settings.Default.IG_DisplayMessage = (bool)retValues["displayMessageAfterDone"];
                            Properties.Settings.Default.Save();
                        }
                    }
                    catch (Exception) { }
                }
                else
                {
                    ipsumGenerator.doGenerate();
                    
                    retValues = ipsumGenerator.getOptions();
                    if (retValues != null)
                    {
                        Properties.Settings.Default.IG_DisplayMessage = (bool)retValues["displayMessageAfterDone"];
                    }
                }

                if (Properties.Settings.Default.IG_DisplayMessage)
                {
                    // The balloon appears only in Balloon mode and only when the generator reports
                    // that it copied text (displayCopyDoneMsg). Window-mode messages are left to
                    // the generator, which received that choice through setOptions.
                    if(Properties.Settings.Default.ClippingDoneMessageMode == "Balloon"
                        && retValues.ContainsKey("displayCopyDoneMsg") && (bool)retValues["displayCopyDoneMsg"])
                    { MessageClippingDone(ClippingDoneMsgType.IpsumGenerator); }
                }

                RemoveOwnedForm(ipsumGenerator);
                ipsumGenerator.Dispose();
            }
            catch { }
        }

        private void createScreenClippingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            makeClipping(true, CaptureMode.Region);
        }

        private void magnifyAreaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            magnifyArea(true);
        }

        private void pickColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pickColor(true);
        }

        private void rulerToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showRulerTool(true);
        }

        private void sizeToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showSizeTool(true);
        }

        /// <summary>
        /// Scans every slot. If the tool is already present it returns false; otherwise it
        /// remembers the first free slot. With [Magnify, None, None, None, None] and Screenshot,
        /// slot 1 is free, so it becomes Screenshot and the call returns true.
        /// </summary>
        private bool canToolBeExecuted(ClipperMode tool)
        {
            // check for concurrency
            // ex: screen clipping must not be opened to concuurrently
            int freeSlotIndex = -1;
            for (int i = 0; i < openTools.Length; i++)
            {
                if (openTools[i] == tool) return false;
                else if (freeSlotIndex == -1 && openTools[i] == ClipperMode.None)
                {
                    freeSlotIndex = i;
                }
            }

            openTools[freeSlotIndex] = tool;
            return true;
        }

        /// <summary>
        /// Frees only the first slot that holds the tool, which matches canToolBeExecuted storing
        /// each tool at most once.
        /// </summary>
        public void removeFromOpenTools(ClipperMode tool)
        {
            for (int i = 0; i < openTools.Length; i++)
            {
                if (openTools[i] == tool)
                {
                    openTools[i] = ClipperMode.None;
                    break;
                }
            }
        }

        /// <summary>
        /// Checks the licence on every call and returns at once for a verified copy or a null
        /// image. Otherwise it draws two lines of bold 20 pt text in place at 20,20 in a green with
        /// alpha 120 of 255, so the picture stays visible beneath it.
        /// </summary>
        internal void DrawTrialNotice(Image bmp)
        {
            UICtrl.Verification vChecker = new UICtrl.Verification();
            if (vChecker.Verify() || bmp == null) { return; } // if paid version, no need for notice

            Graphics bmpG = Graphics.FromImage(bmp);
            bmpG.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

            Font tnFont = new Font("Arial", 20, FontStyle.Bold);
            SolidBrush tnSBrush = new SolidBrush(Color.FromArgb(120, 20, 200, 50));
            String tnText = "Velbenix 2.1 Trial Version\nwww.clippingtool.example";
            
            // draw the trial vertion text
            bmpG.DrawString(tnText, tnFont, tnSBrush, 20, 20);

            bmpG.Dispose();
        }

        /// <summary>
        /// Any balloon click turns off the startup balloon and saves the setting. Balloons after a
        /// clipping use the same tray icon, so clicking one of them also turns it off.
        /// </summary>
        private void trayIcon_BalloonTipClicked(object sender, EventArgs e)
        {
            // not to show baloon message anymore
            try
            {
                Properties.Settings.Default.TrayBaloonShow = false;
                Properties.Settings.Default.Save();
            }
            catch (Exception) { }
        }

        private void loremIpsumTextGeneratorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ipsumGenerator(false);
        }

        #region Clipping History Functions

        /// <summary>
        /// Shown non-modally and owned, so isFormOpened blocks a second copy and
        /// notifyClippingHistoryUpdate can find it.
        /// </summary>
        public void clippingHistory()
        {
            if (isFormOpened("frmClippingHistory")) return;

            frmClippingHistory frmClippingHistory = new frmClippingHistory();
            AddOwnedForm(frmClippingHistory);
            frmClippingHistory.Show();
        }

        /// <summary>
        /// If the history window has the focus, it reloads at once. Otherwise updateOnActivate is
        /// set so it reloads when next activated, without redrawing in the background. The limit
        /// flag is passed on in both cases.
        /// </summary>
        private void notifyClippingHistoryUpdate(bool LimitExceeded)
        {
            if (!isFormOpened("frmClippingHistory")) return;

            for (int i = 0; i < this.OwnedForms.Length; i++)
            {
                if(this.OwnedForms[i].GetType().Name == "frmClippingHistory")
                {
                    int CHFormHandle;
                    int ForegroundHandle;

                    ForegroundHandle = GetForegroundWindow().ToInt32();

                    ((frmClippingHistory)this.OwnedForms[i]).updateLimitExceeded = LimitExceeded;

                    CHFormHandle = ((frmClippingHistory)this.OwnedForms[i]).Handle.ToInt32();
                    if (CHFormHandle == ForegroundHandle)
                    {
                        ((frmClippingHistory)this.OwnedForms[i]).loadHistory();
                    }
                    else
                    {
                        ((frmClippingHistory)this.OwnedForms[i]).updateOnActivate = true;
                    }
                    break;
                }
            }
        }

        #endregion

        private void miBuyNow_Click(object sender, EventArgs e)
        {
            UICtrl.Verification vChecker = new UICtrl.Verification();            
            vChecker.OpenBuyNowURL();
        }

        private void clippingHistoryMenuItem_Click(object sender, EventArgs e)
        {
            clippingHistory();
        }
        
        private void captureWindowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            makeClipping(true, CaptureMode.Window);
        }

        private void captureFullScreenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            makeClipping(true, CaptureMode.Fullscreen);
        }

        /// <summary>
        /// EnumWindows calls evalWindow synchronously for each top-level window, so the local
        /// delegate stays alive for the whole enumeration.
        /// </summary>
        private void prepareWindowCapture()
        {
            User32.EnumWindowsProc enWinsProc = new User32.EnumWindowsProc(evalWindow);
            User32.EnumWindows(enWinsProc, 0);
        }
        /// <summary>
        /// Hidden windows are skipped with true so enumeration goes on; reaching this form's own
        /// handle returns false, which ends it. Child windows are enumerated before their parent is
        /// queued, so children come ahead of the window that holds them. The rectangle from
        /// GetWindowRect is in screen coordinates: left 100, right 500 gives width 400.
        /// </summary>
        private bool evalWindow(int hWnd, int lParam)
        {
            if (!User32.IsWindowVisible(hWnd))
            {
                return true;
            }

            if (this.Handle == new IntPtr(hWnd))
            {
                return false;
            }

            User32.EnumWindowsProc enWinsProc = new User32.EnumWindowsProc(evalWindow);
            User32.EnumChildWindows(hWnd, enWinsProc, 0);

            User32.RECT r = new User32.RECT();

            //get dimensions (x,y,w,h)
            User32.GetWindowRect(new IntPtr(hWnd), ref r);

            Rectangle _r = getGuiRectangle(r.left, r.top, (r.right - r.left), (r.bottom - r.top));

            scrAreaWindowCapture.windowsList.Enqueue(new KeyValuePair<int, Rectangle>(hWnd, _r));

            return true;
        }

        /// <summary>
        /// Turns a negative width or height into a positive one by moving the origin: x = 500, w =
        /// -400 becomes x = 100, w = 400.
        /// </summary>
        private static Rectangle getGuiRectangle(int x, int y, int w, int h)
        {
            //If width is negative, move left and adjust width
            if (w < 0)
            {
                x += w; w = -w;
            }
            //If height is negative, move up and adjust height
            if (h < 0)
            {
                y += h; h = -h;
            }
            //Create rectangle
            return new Rectangle(x, y, w, h);
        }

        /// <summary>
        /// Opens one non-modal toolbar, owned so repeat calls return at once, with this form as its
        /// parentForm.
        /// </summary>
        private void launchQuickAccessToolbar()
        {
            if (isFormOpened("frmQuickLaunchToolbar")) return;

            frmQuickLaunchToolbar frmQuickLaunchToolbar = new frmQuickLaunchToolbar();
            AddOwnedForm(frmQuickLaunchToolbar);

            frmQuickLaunchToolbar.parentForm = this;
            frmQuickLaunchToolbar.Show();
        }

        private void quickAccessToolbarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            launchQuickAccessToolbar();
        }

        /// <summary>
        /// Refuses to open a second thumbnail tool if one is among the owned forms.
        /// </summary>
        private void thumbnailGeneratorToolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (isFormOpened("frmThumbnailsTool")) return;

            thumbnailGenerator();
        }

        /// <summary>
        /// Hides the form again as soon as it is first shown, so only the tray icon stays visible.
        /// </summary>
        private void frmMain_Shown(object sender, System.EventArgs e)
        {
            this.Hide();
        }

        /// <summary>
        /// The tray icon is disposed before the container, which removes it from the notification
        /// area when the app exits.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Mono's NotifyIcon(IContainer) does not join components, so the tray icon is disposed here.
                trayIcon.Dispose();
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the tray icon, its context menu and the two file dialogs, and wires each menu
        /// item to its handler. ShortcutKeyDisplayString is only label text; the real keys are set
        /// in keyboardRegisterHook and WndProc, so the two must be kept in step. Buy Now and its
        /// separator start hidden until frmMain_Load finds a trial copy. The saveFile filter order
        /// differs from the SaveToFileFormat index order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.trayIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.trayPopupMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.miBuyNow = new System.Windows.Forms.ToolStripMenuItem();
            this.miBuyNowSeparator = new System.Windows.Forms.ToolStripSeparator();
            this.loremIpsumTextGeneratorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.thumbnailGeneratorToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sizeToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rulerToolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pickColorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.magnifyAreaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.captureToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createScreenClippingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.captureWindowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.captureFullScreenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.clippingHistoryMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.quickAccessToolbarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitVelbenixToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveFile = new System.Windows.Forms.SaveFileDialog();
            this.folderBrowse = new System.Windows.Forms.FolderBrowserDialog();
            this.trayPopupMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // trayIcon
            // 
            this.trayIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.trayIcon.BalloonTipText = "Velbenix is currently running. Right click the Velbenix icon to view options. \r\n\r\nClick this balloon if you wish not to view this message in the future.";
            this.trayIcon.BalloonTipTitle = "Velbenix 2.1";
            this.trayIcon.ContextMenuStrip = this.trayPopupMenu;
            this.trayIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("trayIcon.Icon")));
            this.trayIcon.Text = "Velbenix";
            this.trayIcon.Visible = true;
            this.trayIcon.BalloonTipClicked += new System.EventHandler(this.trayIcon_BalloonTipClicked);
            // 
            // trayPopupMenu
            // 
            this.trayPopupMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutToolStripMenuItem,
            this.optionsToolStripMenuItem,
            this.toolStripMenuItem1,
            this.miBuyNow,
            this.miBuyNowSeparator,
            this.loremIpsumTextGeneratorToolStripMenuItem,
            this.thumbnailGeneratorToolToolStripMenuItem,
            this.sizeToolToolStripMenuItem,
            this.rulerToolToolStripMenuItem,
            this.pickColorToolStripMenuItem,
            this.toolStripMenuItem3,
            this.magnifyAreaToolStripMenuItem,
            this.toolStripMenuItem5,
            this.captureToolStripMenuItem,
            this.quickAccessToolbarToolStripMenuItem,
            this.toolStripMenuItem2,
            this.exitVelbenixToolStripMenuItem});
            this.trayPopupMenu.Name = "trayPopupMenu";
            this.trayPopupMenu.Size = new System.Drawing.Size(286, 298);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.aboutToolStripMenuItem.Text = "&About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.optionsToolStripMenuItem.Text = "&Options...";
            this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(282, 6);
            // 
            // miBuyNow
            // 
            this.miBuyNow.Name = "miBuyNow";
            this.miBuyNow.Size = new System.Drawing.Size(285, 22);
            this.miBuyNow.Text = "Buy Now!";
            this.miBuyNow.Visible = false;
            this.miBuyNow.Click += new System.EventHandler(this.miBuyNow_Click);
            // 
            // miBuyNowSeparator
            // 
            this.miBuyNowSeparator.Name = "miBuyNowSeparator";
            this.miBuyNowSeparator.Size = new System.Drawing.Size(282, 6);
            this.miBuyNowSeparator.Visible = false;
            // 
            // loremIpsumTextGeneratorToolStripMenuItem
            // 
            this.loremIpsumTextGeneratorToolStripMenuItem.Image = global::Velbenix.Properties.Resources.Ipsum_Generator1;
            this.loremIpsumTextGeneratorToolStripMenuItem.Name = "loremIpsumTextGeneratorToolStripMenuItem";
            this.loremIpsumTextGeneratorToolStripMenuItem.ShortcutKeyDisplayString = "(Win+G)";
            this.loremIpsumTextGeneratorToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.loremIpsumTextGeneratorToolStripMenuItem.Text = "&Ipsum Text Generator";
            this.loremIpsumTextGeneratorToolStripMenuItem.Click += new System.EventHandler(this.loremIpsumTextGeneratorToolStripMenuItem_Click);
            // 
            // thumbnailGeneratorToolToolStripMenuItem
            // 
            this.thumbnailGeneratorToolToolStripMenuItem.Image = global::Velbenix.Properties.Resources.Thumbnail_Generator;
            this.thumbnailGeneratorToolToolStripMenuItem.Name = "thumbnailGeneratorToolToolStripMenuItem";
            this.thumbnailGeneratorToolToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.thumbnailGeneratorToolToolStripMenuItem.Text = "&Photo Resize Tool && Thumbnail Generator";
            this.thumbnailGeneratorToolToolStripMenuItem.Click += new System.EventHandler(this.thumbnailGeneratorToolToolStripMenuItem_Click);
            // 
            // sizeToolToolStripMenuItem
            // 
            this.sizeToolToolStripMenuItem.Image = global::Velbenix.Properties.Resources.Size_Area;
            this.sizeToolToolStripMenuItem.Name = "sizeToolToolStripMenuItem";
            this.sizeToolToolStripMenuItem.ShortcutKeyDisplayString = "(Win+Shift+Z)";
            this.sizeToolToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.sizeToolToolStripMenuItem.Text = "&Size Tool";
            this.sizeToolToolStripMenuItem.Click += new System.EventHandler(this.sizeToolToolStripMenuItem_Click);
            // 
            // rulerToolToolStripMenuItem
            // 
            this.rulerToolToolStripMenuItem.Image = global::Velbenix.Properties.Resources.Ruler;
            this.rulerToolToolStripMenuItem.Name = "rulerToolToolStripMenuItem";
            this.rulerToolToolStripMenuItem.ShortcutKeyDisplayString = "(Win+Z)";
            this.rulerToolToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.rulerToolToolStripMenuItem.Text = "&Ruler Tool";
            this.rulerToolToolStripMenuItem.Click += new System.EventHandler(this.rulerToolToolStripMenuItem_Click);
            // 
            // pickColorToolStripMenuItem
            // 
            this.pickColorToolStripMenuItem.Image = global::Velbenix.Properties.Resources.Color_Picker;
            this.pickColorToolStripMenuItem.Name = "pickColorToolStripMenuItem";
            this.pickColorToolStripMenuItem.ShortcutKeyDisplayString = "(Win+X)";
            this.pickColorToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.pickColorToolStripMenuItem.Text = "&Pick Color";
            this.pickColorToolStripMenuItem.Click += new System.EventHandler(this.pickColorToolStripMenuItem_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(282, 6);
            // 
            // magnifyAreaToolStripMenuItem
            // 
            this.magnifyAreaToolStripMenuItem.Image = global::Velbenix.Properties.Resources.Zoom_Area;
            this.magnifyAreaToolStripMenuItem.Name = "magnifyAreaToolStripMenuItem";
            this.magnifyAreaToolStripMenuItem.ShortcutKeyDisplayString = "(Win+Shift+C)";
            this.magnifyAreaToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.magnifyAreaToolStripMenuItem.Text = "M&agnify Area";
            this.magnifyAreaToolStripMenuItem.Click += new System.EventHandler(this.magnifyAreaToolStripMenuItem_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(282, 6);
            // 
            // captureToolStripMenuItem
            // 
            this.captureToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createScreenClippingToolStripMenuItem,
            this.captureWindowToolStripMenuItem,
            this.captureFullScreenToolStripMenuItem,
            this.toolStripMenuItem4,
            this.clippingHistoryMenuItem});
            this.captureToolStripMenuItem.Image = global::Velbenix.Properties.Resources.Capture_Screen;
            this.captureToolStripMenuItem.Name = "captureToolStripMenuItem";
            this.captureToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.captureToolStripMenuItem.Text = "&Screen Clipping";
            // 
            // createScreenClippingToolStripMenuItem
            // 
            this.createScreenClippingToolStripMenuItem.Image = global::Velbenix.Properties.Resources.Capture_Screen;
            this.createScreenClippingToolStripMenuItem.Name = "createScreenClippingToolStripMenuItem";
            this.createScreenClippingToolStripMenuItem.ShortcutKeyDisplayString = "(Win+C)";
            this.createScreenClippingToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.createScreenClippingToolStripMenuItem.Text = "&Create Screen Clipping";
            this.createScreenClippingToolStripMenuItem.Click += new System.EventHandler(this.createScreenClippingToolStripMenuItem_Click);
            // 
            // captureWindowToolStripMenuItem
            // 
            this.captureWindowToolStripMenuItem.Image = global::Velbenix.Properties.Resources.Capture_Window;
            this.captureWindowToolStripMenuItem.Name = "captureWindowToolStripMenuItem";
            this.captureWindowToolStripMenuItem.ShortcutKeyDisplayString = "(Win+Ctrl+C)";
            this.captureWindowToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.captureWindowToolStripMenuItem.Text = "Capture &Window";
            this.captureWindowToolStripMenuItem.Click += new System.EventHandler(this.captureWindowToolStripMenuItem_Click);
            // 
            // captureFullScreenToolStripMenuItem
            // 
            this.captureFullScreenToolStripMenuItem.Image = global::Velbenix.Properties.Resources.Capture_Fullscreen;
            this.captureFullScreenToolStripMenuItem.Name = "captureFullScreenToolStripMenuItem";
            this.captureFullScreenToolStripMenuItem.Size = new System.Drawing.Size(242, 22);
            this.captureFullScreenToolStripMenuItem.Text = "Capture &Full Screen";
            this.captureFullScreenToolStripMenuItem.Click += new System.EventHandler(this.captureFullScreenToolStripMenuItem_Click);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(239, 6);
            // 
            // clippingHistoryMenuItem
            // 
            this.clippingHistoryMenuItem.DoubleClickEnabled = true;
            this.clippingHistoryMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.clippingHistoryMenuItem.Name = "clippingHistoryMenuItem";
            this.clippingHistoryMenuItem.Size = new System.Drawing.Size(242, 22);
            this.clippingHistoryMenuItem.Text = "Clipping &History";
            this.clippingHistoryMenuItem.Click += new System.EventHandler(this.clippingHistoryMenuItem_Click);
            // 
            // quickAccessToolbarToolStripMenuItem
            // 
            this.quickAccessToolbarToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.quickAccessToolbarToolStripMenuItem.Name = "quickAccessToolbarToolStripMenuItem";
            this.quickAccessToolbarToolStripMenuItem.ShortcutKeyDisplayString = "(Win+Space)";
            this.quickAccessToolbarToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.quickAccessToolbarToolStripMenuItem.Text = "Quick Access Toolbar";
            this.quickAccessToolbarToolStripMenuItem.Click += new System.EventHandler(this.quickAccessToolbarToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(282, 6);
            // 
            // exitVelbenixToolStripMenuItem
            // 
            this.exitVelbenixToolStripMenuItem.Name = "exitVelbenixToolStripMenuItem";
            this.exitVelbenixToolStripMenuItem.Size = new System.Drawing.Size(285, 22);
            this.exitVelbenixToolStripMenuItem.Text = "E&xit";
            this.exitVelbenixToolStripMenuItem.Click += new System.EventHandler(this.exitVelbenixToolStripMenuItem_Click);
            // 
            // saveFile
            // 
            this.saveFile.DereferenceLinks = false;
            this.saveFile.Filter = "PNG (*.png)|*.png|GIF (*.gif)|*.gif|JPEG (*.jpg; *.jpeg; *.jpe; *.jfif)|*.jpg;*.jpeg;*.jpe;*.jfif|TIF (*.tif; *.tiff)|*.tif;*.tiff|Bitmap (BMP)(*.bmp)|*.bmp";
            this.saveFile.RestoreDirectory = true;
            this.saveFile.Title = "Save Screen Clipping Result";
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(311, 28);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Screen Clipper";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.Shown += new System.EventHandler(this.frmMain_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            this.trayPopupMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}

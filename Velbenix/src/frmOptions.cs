/*
 * Edits the application's saved settings in a modal dialog. On Load, loadOptions copies each value
 * from Properties.Settings.Default into its control. OK runs saveOptions, which writes the values
 * back and calls Save. Cancel writes nothing, so any edits are discarded.
 */
using System;
using System.Windows.Forms;

namespace Velbenix
{
    public partial class frmOptions : Form
    {
        public frmOptions()
        {
            InitializeComponent();
        }

        private void frmOptions_Load(object sender, EventArgs e)
        {
            loadOptions();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // btnOK's DialogResult closes the form after this handler.
            saveOptions();
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // Seeding the dialog with the current text opens it at that folder. If the user
            // cancels, the text stays unchanged.
            folderBrowserDialog.SelectedPath = txtLocation.Text;
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                txtLocation.Text = folderBrowserDialog.SelectedPath;
            }
        }

        private void loadOptions()
        {
            Properties.Settings s = Properties.Settings.Default;
            chkSaveToClipboard.Checked = s.SaveToClipboard;
            chkSaveToFile.Checked = s.SaveToFile;
            // frmMain treats any mode other than "Manual" as automatic saving.
            rbManual.Checked = s.SaveToFileMode == "Manual";
            // Set explicitly so that exactly one of the pair is selected, even when the stored
            // mode matches neither value.
            rbAuto.Checked = !rbManual.Checked;
            txtLocation.Text = s.SaveToFileLocation;
            // Items are in the order of frmMain.GetResultExtensionFromSettings: 0 = PNG .. 4 = TIF.
            cmbFormat.SelectedIndex = s.SaveToFileFormat;
            chkHistory.Checked = s.SaveClippingHistory;
            // Throws if the stored count lies outside the designer's range of 1 to 1000.
            nudHistoryCount.Value = s.ClippingHistoryCount;
            chkMessage.Checked = s.ClippingDoneMessage;
            // frmMain treats any mode other than "Window" as a balloon.
            rbWindow.Checked = s.ClippingDoneMessageMode == "Window";
            rbBalloon.Checked = !rbWindow.Checked;
            chkAdvancedMode.Checked = s.ClippingAdvancedMode;
        }

        private void saveOptions()
        {
            Properties.Settings s = Properties.Settings.Default;
            s.SaveToClipboard = chkSaveToClipboard.Checked;
            s.SaveToFile = chkSaveToFile.Checked;
            // Only these two literal strings are written, and they match what loadOptions compares
            // against.
            s.SaveToFileMode = rbManual.Checked ? "Manual" : "Auto";
            s.SaveToFileLocation = txtLocation.Text;
            s.SaveToFileFormat = cmbFormat.SelectedIndex;
            s.SaveClippingHistory = chkHistory.Checked;
            s.ClippingHistoryCount = (int)nudHistoryCount.Value;
            s.ClippingDoneMessage = chkMessage.Checked;
            s.ClippingDoneMessageMode = rbWindow.Checked ? "Window" : "Balloon";
            s.ClippingAdvancedMode = chkAdvancedMode.Checked;
            // Saves all the assignments above at once; without this call the changes last only for
            // the current run.
            s.Save();
        }
    }
}

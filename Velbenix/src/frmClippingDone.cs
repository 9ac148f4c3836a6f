using System;
using System.Windows.Forms;

namespace Velbenix
{
    public partial class frmClippingDone : Form
    {
        // Set after construction; the text is built when the form loads.
        public ClippingDoneMsgType MessageType = ClippingDoneMsgType.Clipboard;

        public frmClippingDone()
        {
            InitializeComponent();
        }

        private void frmClippingDone_Load(object sender, EventArgs e)
        {
            // Same title and text as the balloon in frmMain.MessageClippingDone.
            if (MessageType == ClippingDoneMsgType.IpsumGenerator)
            {
                this.Text = "Velbenix - Ipsum Text Generator";
                lblMessage.Text = "Generated text has been copied to system clipboard.";
            }
            else if (MessageType == ClippingDoneMsgType.Directory)
            {
                this.Text = "Velbenix - Screen Clipping";
                // Settings are read when the dialog loads, so the message names the folder
                // configured at that moment. The clipboard wording is added only when
                // SaveToClipboard is set.
                lblMessage.Text = "Selected area has been saved to" +
                    (Properties.Settings.Default.SaveToClipboard ? " clipboard and to" : "") + " \"" +
                    Properties.Settings.Default.SaveToFileLocation + "\".";
            }
            else
            {
                // Any value other than the two above, including Clipboard, gets the clipboard
                // message.
                this.Text = "Velbenix - Screen Clipping";
                lblMessage.Text = "Selected area has been copied to system clipboard.";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

// Stand-in for the product's licence component (UICtrl.TrialNotice): a plain trial notice dialog.
using System.Drawing;
using System.Windows.Forms;

namespace UICtrl
{
    public class TrialNotice : Form
    {
        public TrialNotice()
        {
            Label lblNotice = new Label();
            lblNotice.Text = "This copy of Velbenix is a trial version.\r\n\r\n" +
                "Screen clippings and thumbnails carry a trial notice.";
            lblNotice.Location = new Point(12, 12);
            lblNotice.Size = new Size(300, 60);

            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(237, 80);

            this.Controls.Add(lblNotice);
            this.Controls.Add(btnOK);
            this.AcceptButton = btnOK;
            this.ClientSize = new Size(324, 115);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Velbenix - Trial Version";
        }
    }
}

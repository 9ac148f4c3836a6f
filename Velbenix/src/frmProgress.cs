using System;
using System.Windows.Forms;

namespace Velbenix
{
    /// <summary>
    /// Dialog shown while the Photo Resize Tool works. The owner reads CancellingWork and closes
    /// the dialog when the work ends.
    /// </summary>
    public partial class frmProgress : Form
    {
        public bool CancellingWork = false;

        /// <summary>
        /// Percent done, 0 to 100.
        /// </summary>
        public int WorkProgress
        {
            get { return progressBar.Value; }
            set { progressBar.Value = value; }
        }

        /// <summary>
        /// The file in work.
        /// </summary>
        public string WorkText
        {
            get { return lblWorkText.Text; }
            set { lblWorkText.Text = value; }
        }

        public frmProgress()
        {
            InitializeComponent();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            CancellingWork = true;
            btnCancel.Enabled = false;
            btnCancel.Text = "Cancelling...";
        }
    }
}

using System;
using System.Windows.Forms;

namespace Velbenix
{
    public partial class frmQuickGuide : Form
    {
        public frmQuickGuide()
        {
            InitializeComponent();
        }

        private void chkShowGuide_CheckedChanged(object sender, EventArgs e)
        {
            // frmMain shows this guide at start while DisplayGuide is on.
            Properties.Settings.Default.DisplayGuide = chkShowGuide.Checked;
            Properties.Settings.Default.Save();
        }
    }
}

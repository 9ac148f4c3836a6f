/*
 * Asks which screen clipping method to use: each button stores its choice in isSimpleMethod, then
 * closes the dialog.
 */
using System;
using System.Windows.Forms;

namespace Velbenix
{
    public partial class frmSelectClippingMethod : Form
    {
        // Stays true when the dialog is closed without a choice.
        public bool isSimpleMethod = true;

        public frmSelectClippingMethod()
        {
            InitializeComponent();
        }

        private void btnSimple_Click(object sender, EventArgs e)
        {
            isSimpleMethod = true;
            this.Close();
        }

        private void btnAdvanced_Click(object sender, EventArgs e)
        {
            isSimpleMethod = false;
            // The field is set before Close, so it already holds the choice once the dialog
            // closes.
            this.Close();
        }
    }
}

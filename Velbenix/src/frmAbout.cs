using System.Windows.Forms;

namespace Velbenix
{
    public partial class frmAbout : Form
    {
        /// <summary>
        /// Layout and texts come entirely from InitializeComponent; no other setup runs.
        /// </summary>
        public frmAbout()
        {
            InitializeComponent();
        }
    }
}

using System.Windows.Forms;

namespace Velbenix
{
    public partial class frmCloseWindowNotification : Form
    {
        /// <summary>
        /// Designer-only form; the constructor does nothing beyond building the layout.
        /// </summary>
        public frmCloseWindowNotification()
        {
            InitializeComponent();
        }
    }
}

using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Velbenix
{
    public partial class frmClippingHistory : Form
    {
        // Set by frmMain before each reload; shows or hides the note about the removed clipping.
        public bool updateLimitExceeded;
        // Set by frmMain when a clipping is saved while this window is in the background.
        public bool updateOnActivate;

        public frmClippingHistory()
        {
            InitializeComponent();
        }

        public void loadHistory()
        {
            string historyFolder = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "History");

            historyList.CanLoad = true;
            historyList.FolderName = historyFolder;

            // Items are labelled with the date and time the clipping was saved, newest first.
            ListViewItem[] items = historyList.Items.Cast<ListViewItem>()
                .OrderByDescending(item => File.GetLastWriteTime((string)item.Tag)).ToArray();
            foreach (ListViewItem item in items)
            {
                DateTime saved = File.GetLastWriteTime((string)item.Tag);
                item.Text = saved.ToShortDateString() + "\n" + saved.ToLongTimeString();
            }
            historyList.Items.Clear();
            historyList.Items.AddRange(items);

            lblLimitExceeded.Text = updateLimitExceeded
                ? String.Format("The oldest clipping was removed: the history keeps the last {0} clippings.", Properties.Settings.Default.ClippingHistoryCount)
                : "";
            lblLimitExceeded.Visible = updateLimitExceeded;
        }

        private void frmClippingHistory_Load(object sender, EventArgs e)
        {
            loadHistory();
        }

        private void frmClippingHistory_Activated(object sender, EventArgs e)
        {
            if (updateOnActivate)
            {
                updateOnActivate = false;
                loadHistory();
            }
        }

        private void btnClearHistory_Click(object sender, EventArgs e)
        {
            new ClippingHistory(Application.ExecutablePath).Clean();
            loadHistory();
        }

        private void historyList_ItemActivate(object sender, EventArgs e)
        {
            // The activated item is the selected one, so the viewer opens on it.
            frmViewPicture viewPicture = new frmViewPicture(historyList);
            viewPicture.ShowDialog(this);
            viewPicture.Dispose();
        }
    }
}

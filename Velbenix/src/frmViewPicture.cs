/*
 * Shows a large view of whichever item is selected in a ThumbnailListView passed in by the caller,
 * and keeps no index of its own. Previous and Next change the list's selection through
 * SelectedIndex, which wraps past either end, retitles the window and redraws. Every redraw builds
 * a new image sized to the picture box, so resizing the window re-renders it.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

namespace Velbenix
{
    public partial class frmViewPicture : Form
    {
        ThumbnailListView thumbView;

        public String CurrentFileName
        {
            get
            {
                // Each list item's Tag holds its file path.
                return (String)thumbView.Items[this.SelectedIndex].Tag;
            }
        }

        public int SelectedIndex
        {
            get
            {
                // Reads the first selected index, so the list must have a selection.
                return thumbView.SelectedIndices[0];
            }

            set
            {
                // Setting the current index again does nothing and triggers no redraw.
                if (thumbView.SelectedIndices[0] != value)
                {
                    thumbView.SelectedIndices.Clear();
                    // Wraps around: with 5 items, Next from index 4 asks for 5 and selects item 0,
                    // and Previous from 0 asks for -1 and selects item 4.
                    if (value >= thumbView.Items.Count)
                    {
                        thumbView.Items[0].Selected = true;
                    }
                    else if (value < 0)
                    {
                        thumbView.Items[thumbView.Items.Count - 1].Selected = true;
                    }
                    else
                    {
                        thumbView.Items[value].Selected = true;
                    }
                    // Item text lines become one title line, so "a\nb" shows as "a - b".
                    this.Text = thumbView.Items[thumbView.SelectedIndices[0]].Text.Replace("\n", " - ");
                    this.RedrawImage();
                }
            }
        }

        public frmViewPicture(ThumbnailListView thumbView)
        {
            // Set first: the layout at the end of InitializeComponent can raise Resize, which
            // redraws from the list.
            this.thumbView = thumbView;
            InitializeComponent();
        }

        public void RedrawImage()
        {
            Image previous = pbCurrent.Image;
            if (File.Exists(CurrentFileName))
            {
                // Renders the file at the picture box's current size; a missing file leaves the
                // box empty.
                pbCurrent.Image = ThumbnailListView.GetThumbNail(CurrentFileName, pbCurrent.Width, pbCurrent.Height, Color.DarkGray);
            }
            else
            {
                pbCurrent.Image = null;
            }
            // The previous thumbnail is released once a new one has replaced it.
            if (previous != null)
                previous.Dispose();
        }

        public frmViewPicture()
        {
            InitializeComponent();
        }

        private void frmViewPicture_Resize(object sender, EventArgs e)
        {
            RedrawImage();
            // Centres the two buttons with an 18-pixel gap. With a panel width of 744, Previous
            // starts at 291 and Next at 381.
            btnPrevious.Left = (controlPanel.Width / 2) - 9 - btnPrevious.Width;
            btnNext.Left = (controlPanel.Width / 2) + 9;
        }

        private void frmViewPicture_Shown(object sender, EventArgs e)
        {
            RedrawImage();
            this.Text = thumbView.Items[thumbView.SelectedIndices[0]].Text.Replace("\n", " - ");
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            this.SelectedIndex++;
        }

        private void btnPrevious_Click(object sender, EventArgs e)
        {
            this.SelectedIndex--;
        }
    }
}

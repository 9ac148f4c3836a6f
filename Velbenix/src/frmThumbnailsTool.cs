/*
 * Resizes a batch of photos from one folder into another. The user picks a source folder, whose
 * photos SourcePhotos lists with check boxes, then a destination, a target width and height,
 * proportional scaling and an output format. The preview pane draws the target box and the
 * selected photo sized by scaleSize. btnRun_Click copies the checked names and options into
 * fields, starts Worker and shows a modal progress dialog. Worker reads only those fields, asks
 * the UI thread for any message box, and learns of cancellation through CancellingWork, which
 * Worker_ProgressChanged sets. Settings are restored on Load and saved on FormClosing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

#pragma warning disable 108, 114

namespace Velbenix
{
    public partial class frmThumbnailsTool : System.Windows.Forms.Form
    {
        #region Fields

        /// <summary>
        /// Decoded copy of the photo selected in the list, used only by Preview_Paint. This form
        /// owns it and disposes it whenever the selection changes. It is null when nothing is
        /// selected or the file is missing or can't be read.
        /// </summary>
        private System.Drawing.Bitmap PreviewImage = null;
        /// <summary>
        /// False at start, so the form opens with the preview area collapsed.
        /// </summary>
        private bool isPAExpanded;
        /// <summary>
        /// Holds one rectangle per control in the moved array, in the same order, so index i in
        /// both refers to the same control.
        /// </summary>
        private Rectangle[] collapsedBounds;
        /// <summary>
        /// Collapsing restores the bounds the moved controls had when the form opened. Expanding
        /// shrinks the options group to its caption and moves the preview left over most of the
        /// photo list.
        /// </summary>
        private bool PreviewAreaExpanded
        {
            get { return isPAExpanded; }
            set
            {
                // lblPhotosList is not in this list because only its text changes, and the text is
                // set on every toggle.
                Control[] moved = { this.btnResImg_ExpandCollapse, this.gbResImageOptions,
                    this.lblPreviewImage, this.SourcePhotos, this.SelectAll, this.UnselectAll, this.Preview };
                // Filled only once, before any write below. The first set comes from the toggle
                // while collapsed, so the saved rectangles are the collapsed layout, whatever
                // scaling the form applied.
                if (collapsedBounds == null)
                    collapsedBounds = Array.ConvertAll(moved, c => c.Bounds);
                // The backing field is updated before the layout changes because every branch
                // below reads it.
                isPAExpanded = value;
                // update button...
                this.btnResImg_ExpandCollapse.Text = isPAExpanded ?
                    "&Collapse Preview Area" : "&Expand Preview Area";
                // On collapse, the loop further down overwrites these design values for every
                // control in moved. So only the expanded values, and the photo list caption, take
                // effect as written.
                this.btnResImg_ExpandCollapse.Top = isPAExpanded ? 122 : 216;
                this.gbResImageOptions.Height = isPAExpanded ? 23 : 127;
                // update labels...
                this.lblPreviewImage.Top = isPAExpanded ? 129 : 223;
                this.lblPreviewImage.Left = isPAExpanded ? 209 : 498;
                this.lblPhotosList.Text = isPAExpanded ? "Photos:" :
                    "Select photos you want to resize:";
                this.SourcePhotos.Width = isPAExpanded ? 179 : 468;
                this.SelectAll.Left = isPAExpanded ? 90 : 379;
                this.UnselectAll.Left = isPAExpanded ? 142 : 431;

                // update preview image...
                this.Preview.Top = isPAExpanded ? 145 : 239;
                this.Preview.Height = isPAExpanded ? 327 : 233;
                this.Preview.Left = isPAExpanded ? 212 : 501;
                this.Preview.Width = isPAExpanded ? 617 : 328;
                // Mono's wider default font auto-scales the form, so the design pixels above don't fit it.
                if (!isPAExpanded)
                    for (int i = 0; i < moved.Length; i++)
                        moved[i].Bounds = collapsedBounds[i];
                // Preview_Paint centres everything on the Preview size, so it must repaint after
                // the size changes.
                this.Preview.Refresh();
            }
        }

        /// <summary>
        /// True when the list has items and at least one is selected. It can be true while
        /// PreviewImage is null, for example when the file could not be decoded. Then Preview_Paint
        /// draws only the target box and the border.
        /// </summary>
        private bool ImagePreview
        {
            get
            {
                return SourcePhotos.Items.Count > 0 &&
                    SourcePhotos.SelectedItems.Count > 0;
            }
        }

        /// <summary>
        /// Progress dialog made fresh for each run. ProgressChanged and RunWorkerCompleted both use
        /// it, so it must exist before the worker starts.
        /// </summary>
        private frmProgress Progress;
        /// <summary>
        /// Written by the worker and read by Worker_ProgressChanged on the UI thread to name the
        /// current photo. It indexes CheckedItems, which has the same order as imageList.
        /// </summary>
        private int currImgIndex = 0;
        private int totalImages = 0;
        /// <summary>
        /// File names only, relative to sourcePath. They are copied out of the list so the worker
        /// never touches the ListView.
        /// </summary>
        private string[] imageList;
        /// <summary>
        /// Both paths end with a directory separator, so a file name can be appended directly.
        /// </summary>
        private string destPath = "";
        private string sourcePath = "";
        /// <summary>
        /// Taken from the NumericUpDown controls, so each lies in 1..10000.
        /// </summary>
        private decimal maxWidth;
        private decimal maxHeight;
        private DestImageType imageType;
        private bool resizeProportionally = true;
        /// <summary>
        /// Set by Worker_ProgressChanged when the dialog asks to cancel, and by the worker when the
        /// user answers Cancel to an overwrite prompt. The worker checks it at the start of each
        /// photo.
        /// </summary>
        private bool CancellingWork = false;
        /// <summary>
        /// Set by the caller before the form runs. When true, each saved photo gets a text stamp.
        /// </summary>
        public bool TrialVersion = false;
        #endregion

        public frmThumbnailsTool()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Setting Checked raises ItemChecked for each item, and that handler also calls
        /// UpdateInterface. With an empty list nothing changes.
        /// </summary>
        private void SelectAll_LinkClicked(object sender,
            System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (this.SourcePhotos.Items.Count > 0)
            {
                for (int i = 0; i < this.SourcePhotos.Items.Count; i++)
                {
                    this.SourcePhotos.Items[i].Checked = true;
                }
                this.UpdateInterface();
            }
        }

        /// <summary>
        /// SourceAndDestEqual is read before SourceDir changes. So the destination follows the
        /// source when it was empty or matched the old source. Example: both are C:\A and the user
        /// picks C:\B, so both become C:\B. A separate destination C:\Out is kept.
        /// </summary>
        private void btnSourceDir_Browse_Click(object sender, System.EventArgs e)
        {
            if (this.folderBrowser.ShowDialog() == DialogResult.OK)
            {
                bool SourceAndDestEqual = this.SourceDir.Text == this.DestDir.Text;
                this.SourceDir.Text = this.folderBrowser.SelectedPath;
                // set destination directory, if not selected yet
                if (this.DestDir.Text == "" || SourceAndDestEqual)
                    this.DestDir.Text = this.SourceDir.Text;
                // load primary thumbnails...
                try
                {
                    // CanLoad is set before FolderName, as in readOptions. Any exception while the
                    // list takes the new folder is swallowed, so UpdateInterface still runs.
                    this.SourcePhotos.CanLoad = true;
                    this.SourcePhotos.FolderName = this.SourceDir.Text;
                }
                catch (System.Exception ex) { }

                this.UpdateInterface();
            }
        }        

        /// <summary>
        /// A destination is not required, because btnRun_Click falls back to the source folder when
        /// DestDir is empty.
        /// </summary>
        private void UpdateInterface()
        {
            this.btnRun.Enabled = (this.SourceDir.Text != "" &&
                this.SourcePhotos.CheckedItems.Count > 0);
        }

        private void btnDestDir_Browse_Click(object sender, System.EventArgs e)
        {
            if (this.folderBrowser.ShowDialog() == DialogResult.OK)
            {
                this.DestDir.Text = this.folderBrowser.SelectedPath;
                this.UpdateInterface();
            }
        }

        /// <summary>
        /// Each NumericUpDown assignment raises ValueChanged, which repaints the preview. A stored
        /// width or height outside 1..10000 makes the assignment throw.
        /// </summary>
        private void readOptions()
        {
            this.DestDir.Text = Velbenix.Properties.Settings.Default.ThumbDestDir;
            this.SourceDir.Text = Velbenix.Properties.Settings.Default.ThumbSourceDir;
            this.DestWidth.Value = Velbenix.Properties.Settings.Default.ThumbWidth;
            this.DestHeight.Value = Velbenix.Properties.Settings.Default.ThumbHeight;
            this.ResizeProportionally.Checked = Velbenix.Properties.Settings.Default.ThumbResizeProportionally;

            // The combo lists JPEG, PNG, GIF, TIFF, but DestImageType numbers them JPEG 0, GIF 1,
            // PNG 2, TIFF 3. So formats go through these switches rather than casts. An unknown or
            // empty string selects JPEG.
            switch (Velbenix.Properties.Settings.Default.ThumbFormat)
            {
                case "PNG":
                    this.Format.SelectedIndex = 1;
                    break;
                case "GIF":
                    this.Format.SelectedIndex = 2;
                    break;
                case "TIFF":
                    this.Format.SelectedIndex = 3;
                    break;
                default:
                    this.Format.SelectedIndex = 0;
                    break;
            }

            // A remembered folder that no longer exists is cleared. The photo list loads only for
            // a source folder that exists.
            if (!(Directory.Exists(DestDir.Text)))
                DestDir.Text = "";
            if (!(Directory.Exists(SourceDir.Text)))
                SourceDir.Text = "";
            else
            {
                SourcePhotos.CanLoad = true;
                SourcePhotos.FolderName = this.SourceDir.Text;
            }

            UpdateInterface();
        }

        /// <summary>
        /// Index -1, meaning no selection, falls to the default and gives JPEG.
        /// </summary>
        private DestImageType getImageFormat()
        {
            switch (this.Format.SelectedIndex)
            {
                case 1:
                    return DestImageType.PNG;
                case 2:
                    return DestImageType.GIF;
                case 3:
                    return DestImageType.TIFF;
                default:
                    return DestImageType.JPEG;
            }
        }

        private string getExtensionByImageFormat(DestImageType Format)
        {
            switch (Format)
            {
                case DestImageType.JPEG:
                    return ".jpg";
                case DestImageType.GIF:
                    return ".gif";
                case DestImageType.PNG:
                    return ".png";
                case DestImageType.TIFF:
                    return ".tif";
                default:
                    return ".jpg";
            }
        }


        /// <summary>
        /// Width and height are whole numbers here because the controls allow no decimals. Any
        /// failure while storing or saving settings is swallowed, so closing the form is never
        /// blocked.
        /// </summary>
        private void writeOptions()
        {
            try
            {
                Velbenix.Properties.Settings.Default.ThumbDestDir = this.DestDir.Text;
                Velbenix.Properties.Settings.Default.ThumbSourceDir = this.SourceDir.Text;
                Velbenix.Properties.Settings.Default.ThumbWidth = Convert.ToInt32(this.DestWidth.Value);
                Velbenix.Properties.Settings.Default.ThumbHeight = Convert.ToInt32(this.DestHeight.Value);
                Velbenix.Properties.Settings.Default.ThumbResizeProportionally = this.ResizeProportionally.Checked;

                string imgFormat = "JPEG";
                switch (this.Format.SelectedIndex)
                {
                    case 1:
                        imgFormat = "PNG";
                        break;
                    case 2:
                        imgFormat = "GIF";
                        break;
                    case 3:
                        imgFormat = "TIFF";
                        break;
                    default:
                        imgFormat = "JPEG";
                        break;
                }

                Velbenix.Properties.Settings.Default.ThumbFormat = imgFormat;
                Velbenix.Properties.Settings.Default.Save();
            }
            catch (System.Exception ex) { }
 
           
        }

        /// <summary>
        /// Runs after InitializeComponent, so every control already exists when the settings are
        /// applied.
        /// </summary>
        private void frmThumbnailsTool_Load(object sender, System.EventArgs e)
        {
            readOptions();
        }

        private void frmThumbnailsTool_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            writeOptions();
        }

        /// <summary>
        /// Mirror of SelectAll_LinkClicked. Clearing every check disables the Run button through
        /// UpdateInterface.
        /// </summary>
        private void UnselectAll_LinkClicked(object sender,
            System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (this.SourcePhotos.Items.Count > 0)
            {
                for (int i = 0; i < this.SourcePhotos.Items.Count; i++)
                {
                    this.SourcePhotos.Items[i].Checked = false;
                }
                this.UpdateInterface();
            }
        }

        /// <summary>
        /// Keeps the Run button in step with each single check change made by the user.
        /// </summary>
        private void SourcePhotos_ItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            UpdateInterface();
        }

        /// <summary>
        /// Draws, in order: the target box, then either instructions or the scaled photo, then the
        /// border. Pens, brushes and fonts are created per paint and disposed at the end.
        /// </summary>
        private void Preview_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.High;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;

            // draw dimensions...
            Pen p = new Pen(Color.FromArgb(150, 48, 137, 37));
            // The box is one pixel larger than the target on each axis and is centred in Preview.
            // Example: Preview 328×233 and target 100×80 give a 101×81 box at (164-50, 116-40) =
            // (114, 76). A target larger than Preview extends past its edges and is clipped.
            Rectangle bounds = new Rectangle(0, 0, Convert.ToInt32(this.DestWidth.Value + 1),
                Convert.ToInt32(this.DestHeight.Value + 1));
            bounds.Offset(this.Preview.Width / 2 - bounds.Width / 2,
                this.Preview.Height / 2 - bounds.Height / 2);
            g.DrawRectangle(p, bounds);

            // With no selection, an X across the box and the instruction text show the target size
            // alone.
            if (!this.ImagePreview)
            {
                // display cross...
                Pen p2 = new Pen(Color.FromArgb(70, 48, 137, 37));
                g.DrawLine(p2, bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
                g.DrawLine(p2, bounds.Left, bounds.Bottom, bounds.Right, bounds.Top);

                System.Drawing.Font fnt = new System.Drawing.Font(
                    System.Drawing.FontFamily.GenericSansSerif, 8);

                string inst = "Select a photo in the list from the left\nto see how it will look after resize.";

                SolidBrush instBackground = new SolidBrush(Color.FromArgb(180, Color.White));
                // The translucent white backing is the measured text size plus 10 pixels, from
                // (5,5), so the text drawn at (10,10) has a 5 pixel margin.
                g.FillRectangle(instBackground,
                    new Rectangle(5, 5,
                        TextRenderer.MeasureText(inst, fnt).Width + 10,
                        TextRenderer.MeasureText(inst, fnt).Height + 10));

                g.DrawString(inst, fnt, Brushes.Gray, 10, 10);
                instBackground.Dispose();
                fnt.Dispose();
                p2.Dispose();
            }
            else if (PreviewImage != null)
            {
                // Uses the same scaleSize call and options as the worker, so the preview shows the
                // output size. The photo is centred on the box's centre.
                decimal[] result = this.scaleSize(PreviewImage.Width,
                    PreviewImage.Height,
                    this.DestWidth.Value, this.DestHeight.Value, this.ResizeProportionally.Checked);

                g.DrawImage(PreviewImage, new Rectangle(
                    bounds.X + bounds.Width / 2 - Convert.ToInt32(result[0] / 2),
                    bounds.Y + bounds.Height / 2 - Convert.ToInt32(result[1] / 2),
                    Convert.ToInt32(result[0]), Convert.ToInt32(result[1])
                ));
            }

            // draw border around preview...
            Pen p3 = new Pen(Brushes.DarkGray);
            // The border is one pixel smaller than Preview on each axis, because DrawRectangle
            // paints its right and bottom edges at x+width and y+height.
            g.DrawRectangle(p3, new Rectangle(0, 0, this.Preview.Width - 1,
                this.Preview.Height - 1));
            p3.Dispose();
            p.Dispose();
        }

        /// <summary>
        /// All layout work happens in the PreviewAreaExpanded setter.
        /// </summary>
        private void btnResImg_ExpandCollapse_Click(object sender, System.EventArgs e)
        {
            this.PreviewAreaExpanded = !this.PreviewAreaExpanded;
        }

        /// <summary>
        /// Only the first selected item is previewed. Its text is treated as a file name inside
        /// SourceDir.
        /// </summary>
        private void SourcePhotos_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // needed to show an image preview in UI...
            try
            {
                if (this.SourcePhotos.SelectedItems.Count < 1)
                {
                    // clear preview image...
                    if (this.PreviewImage != null)
                        this.PreviewImage.Dispose();
                    this.PreviewImage = null;
                }
                else
                {
                    // Any exception, such as an unreadable image, is swallowed. The old bitmap was
                    // already cleared, so no preview is shown.
                    string path = Path.Combine(this.SourceDir.Text,
                        this.SourcePhotos.SelectedItems[0].Text);
                    // The previous photo is released first, so a missing file shows none.
                    if (this.PreviewImage != null)
                        this.PreviewImage.Dispose();
                    this.PreviewImage = null;
                    // A Bitmap made from a file keeps that file open until disposed, so releasing
                    // the previous one also frees its file.
                    if (File.Exists(path))
                        this.PreviewImage = new Bitmap(path);
                }
            }
            catch (System.Exception ex) { }

            // refresh my preview...
            this.Preview.Refresh();
        }

        /// <summary>
        /// Shared by DestWidth, DestHeight and ResizeProportionally, because any of them changes
        /// what the preview shows.
        /// </summary>
        private void DestWidth_ValueChanged(object sender, System.EventArgs e)
        {
            this.Preview.Refresh();
        }

        /// <summary>
        /// Returns {width, height}. Without proportional scaling the target size is returned as
        /// given, stretching the photo. Otherwise a photo strictly smaller on both sides is kept as
        /// is. If not, one side is fitted to its limit, the other is scaled and rounded down, and
        /// the result is fed back in until it fits.
        /// </summary>
        public decimal[] scaleSize(decimal Width, decimal Height, decimal maxWidth, decimal maxHeight,
            bool resizeProportionally)
        {
            if (!resizeProportionally)
            {
                decimal[] result = new decimal[2];
                result[0] = maxWidth;
                result[1] = maxHeight;
                return result;
            }

            bool isHorizontal = true;
            Width = System.Math.Abs(Width);
            Height = System.Math.Abs(Height);

            // return original size is it's small enough...
            if (Width < maxWidth && Height < maxHeight)
            {
                decimal[] result = new decimal[2];
                result[0] = Width;
                result[1] = Height;
                return result;
            }
            else if (Width > maxWidth && Height > maxHeight)
            {
                // When both sides are over, portrait or square photos fit height first and
                // landscape photos fit width. The choice ignores the target's shape, so the first
                // pass can still overflow.
                isHorizontal = Width <= Height;
            }
            else
            {
                // Only one side is over, or one side equals its limit. A width within maxWidth
                // means height is the side to fit.
                isHorizontal = Width <= maxWidth;
            }
            

            // perform resize...
            if (!isHorizontal)
            {
                // Example: 4000×3000 into 200×200. Both sides are over and the photo is landscape,
                // so Height = floor(3000/(4000/200)) = 150, and the result is 200×150.
                Height = System.Math.Floor(Height / (Width / maxWidth));
                Width = maxWidth;
            }
            else
            {
                Width = System.Math.Floor(Width / (Height / maxHeight));
                Height = maxHeight;
            }

            // Example: 900×1000 into 100×400. Fitting height gives 360×400, which is still too
            // wide. The second pass fits width: floor(400/3.6) = 111, so the result is 100×111.
            if (Width > maxWidth || Height > maxHeight)
                return this.scaleSize(Width, Height, maxWidth, maxHeight, resizeProportionally);

            decimal[] result1 = new decimal[2];
            result1[0] = Width;
            result1[1] = Height;
            return result1;
        }

        /// <summary>
        /// Makes sure the destination exists, copies everything the worker needs into fields, then
        /// runs the worker behind a modal progress dialog.
        /// </summary>
        private void btnRun_Click(object sender, System.EventArgs e)
        {
            // create directory, if not exists...
            if (this.DestDir.Text == "")
                this.DestDir.Text = this.SourceDir.Text;

            // CreateDirectory also creates any missing parent folders. Any failure shows the same
            // error and starts no run.
            if (!Directory.Exists(this.DestDir.Text))
            {
                string message = "The selected results folder does not exist and could not be created. Please select a different destination.";
                string Caption = "Results Folder Location Error";

                try
                {
                    DirectoryInfo di = Directory.CreateDirectory(this.DestDir.Text);
                    if (!(di.Exists))
                    {
                        MessageBox.Show(message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }
                catch (System.Exception ex)
                {
                    MessageBox.Show(message, Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            // Reset so the first progress report names the first checked photo.
            currImgIndex = 0;

            // proceed forther...
            if (this.SourcePhotos.CheckedItems.Count > 0)
            {
                // cache...
                totalImages = this.SourcePhotos.CheckedItems.Count;
                imageList = new String[totalImages];
                destPath = DestDir.Text + Path.DirectorySeparatorChar;
                sourcePath = SourceDir.Text + Path.DirectorySeparatorChar;

                // CheckedItems keeps list order, so imageList[i] and CheckedItems[i] name the same
                // photo in Worker_ProgressChanged.
                for (int i = 0; i < this.SourcePhotos.CheckedItems.Count; i++)
                {
                    imageList[i] = this.SourcePhotos.CheckedItems[i].Text;
                }

                maxWidth = this.DestWidth.Value;
                maxHeight = this.DestHeight.Value;
                imageType = this.getImageFormat();
                resizeProportionally = this.ResizeProportionally.Checked;

                // proceed with actual resizing...
                CancellingWork = false;
                // Progress is assigned before RunWorkerAsync because ProgressChanged may fire at
                // once. ShowDialog blocks this handler but still pumps messages. So progress and
                // completion events run, and RunWorkerCompleted closes the dialog.
                this.SuspendLayout();
                Progress = new frmProgress();
                this.Worker.RunWorkerAsync();
                this.ResumeLayout();
                Progress.ShowDialog();
            }
        }

        /// <summary>
        /// Runs on a worker thread. Each photo is loaded, scaled with scaleSize, optionally stamped
        /// and saved. A failure shows a message through Invoke and moves on to the next photo.
        /// </summary>
        private void Worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            for (int i = 0; i < totalImages; i++)
            {
                Bitmap Image = null;
                // The report counts the image about to be resized, so with 4 images it is 25,
                // 50, 75, 100.
                Worker.ReportProgress((i + 1) * 100 / totalImages);
                // Set after the report is queued. The progress handler reads it when it runs on
                // the UI thread.
                this.currImgIndex = i;

                // Checked after the report, so a cancelled run still advances the bar once.
                // Returning ends DoWork, and RunWorkerCompleted then closes the dialog.
                if (CancellingWork)
                    return;

                // A photo deleted since the list was filled is skipped with no message.
                if (!File.Exists(sourcePath + imageList[i]))
                    continue;

                try
                {
                    // bitmaps...
                    Image = new Bitmap(sourcePath + imageList[i]);
                    decimal[] size = this.scaleSize(Image.Width, Image.Height, maxWidth, maxHeight, this.resizeProportionally);

                    // A zero side from scaleSize makes this constructor throw, and the outer catch
                    // then releases the source, tells the user and skips the photo.
                    Bitmap destImage = new Bitmap(Convert.ToInt32(size[0]), Convert.ToInt32(size[1]));
                    // The source is drawn over the whole target, so non-proportional sizes stretch
                    // it. Proportional sizes already keep its aspect ratio.
                    Graphics Grf = Graphics.FromImage(destImage);
                    Grf.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
                    Grf.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    Grf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    Rectangle destRect = new Rectangle(0, 0, destImage.Width, destImage.Height);
                    Grf.DrawImage(Image, destRect);
                    // Released right after drawing, so the source file is no longer held open
                    // during the save.
                    Image.Dispose();

                    // check whether we need to draw "trial version" text...
                    if (this.TrialVersion)
                    {
                        Grf.TextRenderingHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
                        
                        int fntSize = 20;
                        // Font size comes from output width. 250 and up, and exactly 150, give 20.
                        // Widths 151..249 give 12, and below 150 gives 9.
                        if (destRect.Width < 250 && destRect.Width > 150)
                            fntSize = 12;
                        else if (destRect.Width < 150)
                            fntSize = 9;                            

                        System.Drawing.Font fnt = new System.Drawing.Font("Arial", fntSize,
                            FontStyle.Bold);
                        System.Drawing.SolidBrush Brush = new System.Drawing.SolidBrush(
                            System.Drawing.Color.FromArgb(180, System.Drawing.Color.White));

                        // The stamp is drawn in translucent white at (7,7), the top-left corner of
                        // the output.
                        Grf.DrawString("Velbenix 2.1 Trial Version\nwww.photo-tools.example",
                            fnt, Brush, 7, 7);

                        fnt.Dispose();
                        Brush.Dispose();
                    }

                    // The Graphics is released before saving, so all drawing is finished on
                    // destImage.
                    Grf.Dispose();
                    // The local destPath hides the field, and this.destPath is the folder with its
                    // trailing separator. The source extension is replaced, so a.png and a.jpg
                    // both become a.jpg when saving as JPEG, and the second one meets the
                    // overwrite prompt.
                    try
                    {
                        // save to a file...
                        string destPath = this.destPath +
                            Path.GetFileNameWithoutExtension(imageList[i]) +
                            getExtensionByImageFormat(imageType);

                        System.Drawing.Imaging.ImageFormat imgFormat = System.Drawing.Imaging.ImageFormat.Jpeg;
                        switch (imageType)
                        {
                            case DestImageType.GIF:
                                imgFormat = System.Drawing.Imaging.ImageFormat.Gif;
                                break;
                            case DestImageType.PNG:
                                imgFormat = System.Drawing.Imaging.ImageFormat.Png;
                                break;
                            case DestImageType.TIFF:
                                imgFormat = System.Drawing.Imaging.ImageFormat.Tiff;
                                break;
                        }

                        // Invoke blocks this thread until the user answers. Yes deletes the old
                        // file, and a failed delete is ignored. No skips this photo. Cancel, or
                        // closing the box, stops the whole run. Both exits dispose destImage here
                        // because the dispose after the save is skipped.
                        if (File.Exists(destPath))
                        {
                            // ask if the user wants to overwrite...
                            // Mono: a MessageBox shown on the worker thread can hang, so the UI thread asks.
                            DialogResult res = (DialogResult)this.Invoke(new Func<DialogResult>(() =>
                                MessageBox.Show("File \"" + destPath +
                                    "\" already exists. Do you want to overwrite it?",
                                    "File exists", MessageBoxButtons.YesNoCancel)));
                            if (res == DialogResult.Yes)
                                try
                                {
                                    File.Delete(destPath);
                                }
                                catch { }
                            else if (res == DialogResult.No)
                            {
                                // move on to the next image...
                                destImage.Dispose();
                                continue;
                            }
                            else
                            {
                                // cancel the rest of the process...
                                this.CancellingWork = true;
                                destImage.Dispose();
                                // Leaves the for loop, not just this try, so no later photo is
                                // processed.
                                break;
                            }
                        }

                        // Only JPEG output gets an explicit quality of 85. Every other format uses
                        // the encoder defaults.
                        if (imageType != DestImageType.JPEG)
                            destImage.Save(destPath, imgFormat);
                        else
                        {
                            // save as jpeg at a medium quality...
                            System.Drawing.Imaging.EncoderParameter qualityParam =
                                new System.Drawing.Imaging.EncoderParameter(
                                    System.Drawing.Imaging.Encoder.Quality, 85L);

                            System.Drawing.Imaging.ImageCodecInfo jpegInfo = this.getEncoderInfo("image/jpeg");
                            // When no JPEG encoder is registered, the plain Save call with the
                            // JPEG format is used instead.
                            if (jpegInfo == null)
                                destImage.Save(destPath, imgFormat);
                            else
                            {
                                // encoder params...
                                System.Drawing.Imaging.EncoderParameters encoderParam =
                                    new System.Drawing.Imaging.EncoderParameters(1);
                                encoderParam.Param[0] = qualityParam;

                                destImage.Save(destPath, jpegInfo, encoderParam);
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Mono: a MessageBox shown on the worker thread can hang, so the UI thread tells.
                        this.Invoke(new Action(() => MessageBox.Show("Photo \"" + imageList[i] +
                            "\" could not be saved.\n" + ex.Message, "Save Error", MessageBoxButtons.OK, MessageBoxIcon.Error)));
                    }
                    // Reached after a save or a save error, so the target bitmap is released on
                    // both paths.
                    destImage.Dispose();
                }
                catch (System.Exception ex)
                {
                    // Image is already disposed if the failure came after drawing. It is disposed
                    // again here only on that path.
                    if (Image != null)
                        Image.Dispose();
                    this.Invoke(new Action(() => MessageBox.Show("Photo \"" + imageList[i] +
                        "\" could not be resized.\n" + ex.Message, "Resize Error", MessageBoxButtons.OK, MessageBoxIcon.Error)));
                }
            }
        }

        /// <summary>
        /// Linear search of the installed encoders for an exact MIME type match. Returns null when
        /// none matches.
        /// </summary>
        System.Drawing.Imaging.ImageCodecInfo getEncoderInfo(string mimeType)
        {
            System.Drawing.Imaging.ImageCodecInfo[] encoders =
                System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
            for (int i = 0; i < encoders.Length; i++)
                if (encoders[i].MimeType == mimeType)
                    return encoders[i];
            return null;
        }

        private void Worker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Closing the dialog returns control from ShowDialog in btnRun_Click.
            Progress.Close();
        }

        /// <summary>
        /// Runs on the UI thread once per photo, so a cancel request from the dialog is noticed
        /// only at the next photo.
        /// </summary>
        private void Worker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            Progress.WorkProgress = e.ProgressPercentage;
            // The bounds check keeps an out-of-range index from reaching CheckedItems, for example
            // if checks changed during the run.
            if (currImgIndex > -1 && currImgIndex < this.SourcePhotos.CheckedItems.Count)
                Progress.WorkText = this.SourcePhotos.CheckedItems[currImgIndex].Text;

            if (this.Progress.CancellingWork)
            {
                // The worker never reads CancellationPending. The CancellingWork flag set next is
                // what actually stops its loop.
                Worker.CancelAsync();
                this.CancellingWork = true;
            }
        }
    }
}

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace Velbenix
{
    /// <summary>
    /// Large-icon list of the images in FolderName, one item per file: Text is the file name,
    /// Tag the full path.
    /// </summary>
    public class ThumbnailListView : ListView
    {
        private static readonly string[] imageExtensions =
            { ".jpg", ".jpeg", ".png", ".gif", ".bmp", ".tif", ".tiff" };

        private string folderName = "";
        private int thumbNailSize = 95;
        private Color thumbBorderColor = Color.Silver;

        /// <summary>
        /// While false, setting FolderName does not load anything.
        /// </summary>
        public bool CanLoad { get; set; }

        public string FolderName
        {
            get { return folderName; }
            set
            {
                folderName = value;
                if (CanLoad)
                    loadFolder();
            }
        }

        public int ThumbNailSize
        {
            get { return thumbNailSize; }
            set
            {
                thumbNailSize = value;
                this.LargeImageList.ImageSize = new Size(value, value);
            }
        }

        public Color ThumbBorderColor
        {
            get { return thumbBorderColor; }
            set { thumbBorderColor = value; }
        }

        public ThumbnailListView()
        {
            this.View = View.LargeIcon;
            this.LargeImageList = new ImageList();
            this.LargeImageList.ColorDepth = ColorDepth.Depth32Bit;
            this.LargeImageList.ImageSize = new Size(thumbNailSize, thumbNailSize);
        }

        private void loadFolder()
        {
            this.Items.Clear();
            this.LargeImageList.Images.Clear();
            if (!Directory.Exists(folderName))
                return;

            string[] files = Directory.GetFiles(folderName);
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);
            foreach (string file in files)
            {
                if (Array.IndexOf(imageExtensions, Path.GetExtension(file).ToLowerInvariant()) < 0)
                    continue;

                this.LargeImageList.Images.Add(GetThumbNail(file, thumbNailSize, thumbNailSize,
                    thumbBorderColor));
                ListViewItem item = new ListViewItem(Path.GetFileName(file));
                item.Tag = file;
                item.ImageIndex = this.LargeImageList.Images.Count - 1;
                this.Items.Add(item);
            }
        }

        /// <summary>
        /// Returns a width x height bitmap with the picture scaled to the largest size that fits,
        /// centred, and a one-pixel border in borderColor along its edge. The file is not kept
        /// open. An unreadable file gives only the border.
        /// </summary>
        public static Image GetThumbNail(string fileName, int width, int height, Color borderColor)
        {
            Bitmap thumb = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(thumb))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                try
                {
                    using (Image img = Image.FromFile(fileName))
                    {
                        double scale = Math.Min((double)width / img.Width, (double)height / img.Height);
                        int w = (int)(img.Width * scale);
                        int h = (int)(img.Height * scale);
                        g.DrawImage(img, (width - w) / 2, (height - h) / 2, w, h);
                    }
                }
                catch { }

                using (Pen pen = new Pen(borderColor))
                    g.DrawRectangle(pen, 0, 0, width - 1, height - 1);
            }
            return thumb;
        }
    }
}

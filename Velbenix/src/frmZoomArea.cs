using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Velbenix
{
    public partial class frmZoomArea : Form
    {
        public frmScreenshot parentForm;

        // The square under the cursor, filled by the overlay; Paint stretches it over the window.
        public Bitmap zoomResult;

        public bool mouseInZoomArea;

        bool SelectionStarted;
        Point ptStart;

        public frmZoomArea ()
        {
            InitializeComponent ();
            // Mono shrinks the designer's 300x300 client when the border goes; the zoom needs it whole.
            this.ClientSize = new Size (300, 300);

            this.Cursor = Cursors.SizeAll;
        }

        private void frmZoomArea_MouseDown (object sender, MouseEventArgs e)
        {
            SelectionStarted = true;
            ptStart.X = e.X;
            ptStart.Y = e.Y;
            this.Opacity = 0.8;
        }
        private void frmZoomArea_MouseUp (object sender, MouseEventArgs e)
        {
            SelectionStarted = false;
            this.Opacity = 1.0;
            parentForm.Focus ();
            // Inside the overlay's ShowDialog, Mono hands a click on the button to this form.
            if (btnCopyToClipboard.Bounds.Contains (e.Location))
                btnCopyToClipboard.PerformClick ();
        }
        private void frmZoomArea_KeyUp (object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) {
                parentForm.Close ();
            }
            if (e.KeyCode == Keys.C && e.Control) {
                copyImageToClipboard ();
            }
        }
        private void frmZoomArea_MouseEnter (object sender, EventArgs e)
        {
            mouseInZoomArea = true;
            btnCopyToClipboard.Visible = true;
        }
        private void frmZoomArea_MouseMove (object sender, MouseEventArgs e)
        {
            mouseInZoomArea = true;
            btnCopyToClipboard.Visible = true;

            if (SelectionStarted) {
                this.Left = Cursor.Position.X - ptStart.X;
                this.Top = Cursor.Position.Y - ptStart.Y;
            }
        }

        public void hideControlButtons ()
        {
            btnCopyToClipboard.Visible = false;
        }

        private void drawZoom (Graphics g)
        {
            if (zoomResult == null)
                return;

            // Nearest neighbour keeps the pixels square; Half stops them shifting by half a pixel.
            g.InterpolationMode = InterpolationMode.NearestNeighbor;
            g.PixelOffsetMode = PixelOffsetMode.Half;
            g.DrawImage (zoomResult, new Rectangle (0, 0, this.ClientSize.Width, this.ClientSize.Height));
        }

        private void frmZoomArea_Paint (object sender, PaintEventArgs e)
        {
            drawZoom (e.Graphics);

            e.Graphics.PixelOffsetMode = PixelOffsetMode.Default;
            e.Graphics.DrawRectangle (new Pen (Color.FromArgb (100, 0, 0, 0), 1), new Rectangle (0, 0, this.Width - 1, this.Height - 1));
        }

        private void btnCopyToClipboard_Click (object sender, EventArgs e)
        {
            copyImageToClipboard ();
        }

        public void copyImageToClipboard ()
        {
            // The same magnified picture Paint shows, without the border.
            Bitmap image = new Bitmap (this.ClientSize.Width, this.ClientSize.Height);
            Graphics g = Graphics.FromImage (image);
            drawZoom (g);
            g.Dispose ();

            // A clipboard error leaves the overlay open, so the picture can be copied again.
            try {
                Clipboard.SetImage (image);
            } catch {
                return;
            }

            this.parentForm.Close ();
        }
    }
}

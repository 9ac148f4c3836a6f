namespace Velbenix
{
    partial class frmZoomArea
    {
        protected override void Dispose (bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        private void InitializeComponent ()
        {
            this.btnCopyToClipboard = new System.Windows.Forms.Button ();
            this.SuspendLayout ();
            // btnCopyToClipboard
            this.btnCopyToClipboard.Cursor = System.Windows.Forms.Cursors.Default;
            this.btnCopyToClipboard.Font = new System.Drawing.Font ("Microsoft Sans Serif", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btnCopyToClipboard.ForeColor = System.Drawing.Color.FromArgb (((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.btnCopyToClipboard.Image = global::Velbenix.Properties.Resources.Copy1;
            this.btnCopyToClipboard.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopyToClipboard.Location = new System.Drawing.Point (233, 269);
            this.btnCopyToClipboard.Name = "btnCopyToClipboard";
            this.btnCopyToClipboard.Size = new System.Drawing.Size (59, 23);
            this.btnCopyToClipboard.TabIndex = 4;
            this.btnCopyToClipboard.Text = "Ctrl+C";
            this.btnCopyToClipboard.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCopyToClipboard.UseVisualStyleBackColor = true;
            this.btnCopyToClipboard.Visible = false;
            this.btnCopyToClipboard.Click += new System.EventHandler (this.btnCopyToClipboard_Click);
            // frmZoomArea
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size (300, 300);
            this.Controls.Add (this.btnCopyToClipboard);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmZoomArea";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.MouseUp += new System.Windows.Forms.MouseEventHandler (this.frmZoomArea_MouseUp);
            this.Paint += new System.Windows.Forms.PaintEventHandler (this.frmZoomArea_Paint);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler (this.frmZoomArea_MouseDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler (this.frmZoomArea_KeyUp);
            this.MouseEnter += new System.EventHandler (this.frmZoomArea_MouseEnter);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler (this.frmZoomArea_MouseMove);
            this.ResumeLayout (false);

        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnCopyToClipboard;
    }
}

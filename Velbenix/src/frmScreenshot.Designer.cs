namespace Velbenix
{
    partial class frmScreenshot
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.PictureBox screen;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmScreenshot));
            this.screen = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.screen)).BeginInit();
            this.SuspendLayout();
            // 
            // screen
            // 
            this.screen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.screen.Location = new System.Drawing.Point(0, 0);
            this.screen.Name = "screen";
            this.screen.Size = new System.Drawing.Size(332, 317);
            this.screen.TabIndex = 0;
            this.screen.TabStop = false;
            this.screen.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmScreenshot_MouseMove);
            this.screen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.frmScreenshot_MouseDown);
            this.screen.Paint += new System.Windows.Forms.PaintEventHandler(this.screen_Paint);
            this.screen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.frmScreenshot_MouseUp);
            // 
            // frmScreenshot
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.ClientSize = new System.Drawing.Size(332, 317);
            this.ControlBox = false;
            this.Controls.Add(this.screen);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmScreenshot";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Screenshot";
            this.Deactivate += new System.EventHandler(this.frmScreenshot_Deactivate);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmScreenshot_Paint_1);
            this.Shown += new System.EventHandler(this.frmScreenshot_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmScreenshot_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmScreenshot_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.screen)).EndInit();
            this.ResumeLayout(false);

        }
    }
}

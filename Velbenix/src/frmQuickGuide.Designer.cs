namespace Velbenix
{
    partial class frmQuickGuide
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblGuide = new System.Windows.Forms.Label();
            this.chkShowGuide = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblGuide
            // 
            this.lblGuide.AutoSize = true;
            this.lblGuide.Location = new System.Drawing.Point(12, 12);
            this.lblGuide.Name = "lblGuide";
            this.lblGuide.Size = new System.Drawing.Size(300, 143);
            this.lblGuide.TabIndex = 0;
            this.lblGuide.Text = "Press Win+Space to open the quick access toolbar.\n\n" +
                "Hotkeys:\n" +
                "Win+C - Create Screen Clipping\n" +
                "Win+Ctrl+C - Capture Window\n" +
                "Win+Shift+C - Magnify Area\n" +
                "Win+X - Pick Color\n" +
                "Win+Z - Ruler Tool\n" +
                "Win+Shift+Z - Size Tool\n" +
                "Win+G - Ipsum Text Generator";
            // 
            // chkShowGuide
            // 
            this.chkShowGuide.AutoSize = true;
            this.chkShowGuide.Checked = true;
            this.chkShowGuide.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkShowGuide.Location = new System.Drawing.Point(12, 190);
            this.chkShowGuide.Name = "chkShowGuide";
            this.chkShowGuide.Size = new System.Drawing.Size(160, 17);
            this.chkShowGuide.TabIndex = 1;
            this.chkShowGuide.Text = "Show this guide at start";
            this.chkShowGuide.UseVisualStyleBackColor = true;
            this.chkShowGuide.CheckedChanged += new System.EventHandler(this.chkShowGuide_CheckedChanged);
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(253, 225);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // frmQuickGuide
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 260);
            this.Controls.Add(this.lblGuide);
            this.Controls.Add(this.chkShowGuide);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmQuickGuide";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Velbenix Toolbar Guide";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblGuide;
        private System.Windows.Forms.CheckBox chkShowGuide;
        private System.Windows.Forms.Button btnOK;
    }
}

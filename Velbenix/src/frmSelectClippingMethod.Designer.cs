namespace Velbenix
{
    partial class frmSelectClippingMethod
    {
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
            this.btnSimple = new System.Windows.Forms.Button();
            this.lblSimple = new System.Windows.Forms.Label();
            this.btnAdvanced = new System.Windows.Forms.Button();
            this.lblAdvanced = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // btnSimple
            this.btnSimple.Location = new System.Drawing.Point(12, 12);
            this.btnSimple.Name = "btnSimple";
            this.btnSimple.Size = new System.Drawing.Size(120, 45);
            this.btnSimple.TabIndex = 0;
            this.btnSimple.Text = "&Simple method";
            this.btnSimple.UseVisualStyleBackColor = true;
            this.btnSimple.Click += new System.EventHandler(this.btnSimple_Click);
            // lblSimple
            this.lblSimple.Location = new System.Drawing.Point(144, 12);
            this.lblSimple.Name = "lblSimple";
            this.lblSimple.Size = new System.Drawing.Size(264, 45);
            this.lblSimple.TabIndex = 1;
            this.lblSimple.Text = "The screen is washed out and the area you select is shown clear.";
            this.lblSimple.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // btnAdvanced
            this.btnAdvanced.Location = new System.Drawing.Point(12, 69);
            this.btnAdvanced.Name = "btnAdvanced";
            this.btnAdvanced.Size = new System.Drawing.Size(120, 45);
            this.btnAdvanced.TabIndex = 2;
            this.btnAdvanced.Text = "&Advanced method";
            this.btnAdvanced.UseVisualStyleBackColor = true;
            this.btnAdvanced.Click += new System.EventHandler(this.btnAdvanced_Click);
            // lblAdvanced
            this.lblAdvanced.Location = new System.Drawing.Point(144, 69);
            this.lblAdvanced.Name = "lblAdvanced";
            this.lblAdvanced.Size = new System.Drawing.Size(264, 45);
            this.lblAdvanced.TabIndex = 3;
            this.lblAdvanced.Text = "Crosshair guides show the pointer's coordinates, and the size of the selected area is shown in its centre.";
            this.lblAdvanced.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // frmSelectClippingMethod
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 126);
            this.Controls.Add(this.btnSimple);
            this.Controls.Add(this.lblSimple);
            this.Controls.Add(this.btnAdvanced);
            this.Controls.Add(this.lblAdvanced);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSelectClippingMethod";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Velbenix - Select Screen Clipping Method";
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnSimple;
        private System.Windows.Forms.Label lblSimple;
        private System.Windows.Forms.Button btnAdvanced;
        private System.Windows.Forms.Label lblAdvanced;
    }
}

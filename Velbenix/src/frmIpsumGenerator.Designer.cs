namespace Velbenix
{
    partial class frmIpsumGenerator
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
            this.lblTextStyle = new System.Windows.Forms.Label();
            this.cmbTextStyle = new System.Windows.Forms.ComboBox();
            this.lblItems = new System.Windows.Forms.Label();
            this.nudItemsNumber = new System.Windows.Forms.NumericUpDown();
            this.cmbItemsType = new System.Windows.Forms.ComboBox();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.chkCopyAndClose = new System.Windows.Forms.CheckBox();
            this.chkDisplayMessage = new System.Windows.Forms.CheckBox();
            this.txtResult = new System.Windows.Forms.TextBox();
            this.btnCopy = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudItemsNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTextStyle
            // 
            this.lblTextStyle.AutoSize = true;
            this.lblTextStyle.Location = new System.Drawing.Point(12, 15);
            this.lblTextStyle.Name = "lblTextStyle";
            this.lblTextStyle.Size = new System.Drawing.Size(56, 13);
            this.lblTextStyle.TabIndex = 0;
            this.lblTextStyle.Text = "Text style:";
            // 
            // cmbTextStyle
            // 
            this.cmbTextStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTextStyle.FormattingEnabled = true;
            this.cmbTextStyle.Items.AddRange(new object[] {
            "Standard",
            "Random"});
            this.cmbTextStyle.Location = new System.Drawing.Point(74, 12);
            this.cmbTextStyle.Name = "cmbTextStyle";
            this.cmbTextStyle.Size = new System.Drawing.Size(100, 21);
            this.cmbTextStyle.TabIndex = 1;
            // 
            // lblItems
            // 
            this.lblItems.AutoSize = true;
            this.lblItems.Location = new System.Drawing.Point(194, 15);
            this.lblItems.Name = "lblItems";
            this.lblItems.Size = new System.Drawing.Size(54, 13);
            this.lblItems.TabIndex = 2;
            this.lblItems.Text = "Generate:";
            // 
            // nudItemsNumber
            // 
            this.nudItemsNumber.Location = new System.Drawing.Point(254, 13);
            this.nudItemsNumber.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudItemsNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudItemsNumber.Name = "nudItemsNumber";
            this.nudItemsNumber.Size = new System.Drawing.Size(60, 20);
            this.nudItemsNumber.TabIndex = 3;
            this.nudItemsNumber.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // cmbItemsType
            // 
            this.cmbItemsType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbItemsType.FormattingEnabled = true;
            this.cmbItemsType.Items.AddRange(new object[] {
            "Paragraphs",
            "Sentences",
            "Words"});
            this.cmbItemsType.Location = new System.Drawing.Point(320, 12);
            this.cmbItemsType.Name = "cmbItemsType";
            this.cmbItemsType.Size = new System.Drawing.Size(100, 21);
            this.cmbItemsType.TabIndex = 4;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Location = new System.Drawing.Point(433, 11);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(75, 23);
            this.btnGenerate.TabIndex = 5;
            this.btnGenerate.Text = "&Generate";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // chkCopyAndClose
            // 
            this.chkCopyAndClose.AutoSize = true;
            this.chkCopyAndClose.Location = new System.Drawing.Point(15, 44);
            this.chkCopyAndClose.Name = "chkCopyAndClose";
            this.chkCopyAndClose.Size = new System.Drawing.Size(160, 17);
            this.chkCopyAndClose.TabIndex = 6;
            this.chkCopyAndClose.Text = "Copy to clipboard and close";
            this.chkCopyAndClose.UseVisualStyleBackColor = true;
            // 
            // chkDisplayMessage
            // 
            this.chkDisplayMessage.AutoSize = true;
            this.chkDisplayMessage.Location = new System.Drawing.Point(197, 44);
            this.chkDisplayMessage.Name = "chkDisplayMessage";
            this.chkDisplayMessage.Size = new System.Drawing.Size(160, 17);
            this.chkDisplayMessage.TabIndex = 7;
            this.chkDisplayMessage.Text = "Display message after done";
            this.chkDisplayMessage.UseVisualStyleBackColor = true;
            // 
            // txtResult
            // 
            this.txtResult.BackColor = System.Drawing.SystemColors.Window;
            this.txtResult.Location = new System.Drawing.Point(12, 70);
            this.txtResult.Multiline = true;
            this.txtResult.Name = "txtResult";
            this.txtResult.ReadOnly = true;
            this.txtResult.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtResult.Size = new System.Drawing.Size(496, 290);
            this.txtResult.TabIndex = 8;
            // 
            // btnCopy
            // 
            this.btnCopy.Image = global::Velbenix.Properties.Resources.Copy1;
            this.btnCopy.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCopy.Location = new System.Drawing.Point(352, 368);
            this.btnCopy.Name = "btnCopy";
            this.btnCopy.Size = new System.Drawing.Size(75, 23);
            this.btnCopy.TabIndex = 9;
            this.btnCopy.Text = "&Copy";
            this.btnCopy.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCopy.UseVisualStyleBackColor = true;
            this.btnCopy.Click += new System.EventHandler(this.btnCopy_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(433, 368);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 10;
            this.btnClose.Text = "C&lose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmIpsumGenerator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(520, 403);
            this.Controls.Add(this.lblTextStyle);
            this.Controls.Add(this.cmbTextStyle);
            this.Controls.Add(this.lblItems);
            this.Controls.Add(this.nudItemsNumber);
            this.Controls.Add(this.cmbItemsType);
            this.Controls.Add(this.btnGenerate);
            this.Controls.Add(this.chkCopyAndClose);
            this.Controls.Add(this.chkDisplayMessage);
            this.Controls.Add(this.txtResult);
            this.Controls.Add(this.btnCopy);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmIpsumGenerator";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Velbenix - Ipsum Text Generator";
            ((System.ComponentModel.ISupportInitialize)(this.nudItemsNumber)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTextStyle;
        private System.Windows.Forms.ComboBox cmbTextStyle;
        private System.Windows.Forms.Label lblItems;
        private System.Windows.Forms.NumericUpDown nudItemsNumber;
        private System.Windows.Forms.ComboBox cmbItemsType;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.CheckBox chkCopyAndClose;
        private System.Windows.Forms.CheckBox chkDisplayMessage;
        private System.Windows.Forms.TextBox txtResult;
        private System.Windows.Forms.Button btnCopy;
        private System.Windows.Forms.Button btnClose;
    }
}

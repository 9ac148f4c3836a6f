namespace Velbenix
{
    partial class frmOptions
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
            this.grpOutput = new System.Windows.Forms.GroupBox();
            this.chkSaveToClipboard = new System.Windows.Forms.CheckBox();
            this.chkSaveToFile = new System.Windows.Forms.CheckBox();
            this.rbManual = new System.Windows.Forms.RadioButton();
            this.rbAuto = new System.Windows.Forms.RadioButton();
            this.txtLocation = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblFormat = new System.Windows.Forms.Label();
            this.cmbFormat = new System.Windows.Forms.ComboBox();
            this.grpHistory = new System.Windows.Forms.GroupBox();
            this.chkHistory = new System.Windows.Forms.CheckBox();
            this.lblHistoryCount = new System.Windows.Forms.Label();
            this.nudHistoryCount = new System.Windows.Forms.NumericUpDown();
            this.grpMessage = new System.Windows.Forms.GroupBox();
            this.chkMessage = new System.Windows.Forms.CheckBox();
            this.rbBalloon = new System.Windows.Forms.RadioButton();
            this.rbWindow = new System.Windows.Forms.RadioButton();
            this.chkAdvancedMode = new System.Windows.Forms.CheckBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.grpOutput.SuspendLayout();
            this.grpHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHistoryCount)).BeginInit();
            this.grpMessage.SuspendLayout();
            this.SuspendLayout();
            // 
            // grpOutput
            // 
            this.grpOutput.Controls.Add(this.chkSaveToClipboard);
            this.grpOutput.Controls.Add(this.chkSaveToFile);
            this.grpOutput.Controls.Add(this.rbManual);
            this.grpOutput.Controls.Add(this.rbAuto);
            this.grpOutput.Controls.Add(this.txtLocation);
            this.grpOutput.Controls.Add(this.btnBrowse);
            this.grpOutput.Controls.Add(this.lblFormat);
            this.grpOutput.Controls.Add(this.cmbFormat);
            this.grpOutput.Location = new System.Drawing.Point(12, 12);
            this.grpOutput.Name = "grpOutput";
            this.grpOutput.Size = new System.Drawing.Size(400, 170);
            this.grpOutput.TabIndex = 0;
            this.grpOutput.TabStop = false;
            this.grpOutput.Text = "Output";
            // 
            // chkSaveToClipboard
            // 
            this.chkSaveToClipboard.AutoSize = true;
            this.chkSaveToClipboard.Location = new System.Drawing.Point(10, 20);
            this.chkSaveToClipboard.Name = "chkSaveToClipboard";
            this.chkSaveToClipboard.Size = new System.Drawing.Size(170, 17);
            this.chkSaveToClipboard.TabIndex = 0;
            this.chkSaveToClipboard.Text = "Copy clipping to clipboard";
            this.chkSaveToClipboard.UseVisualStyleBackColor = true;
            // 
            // chkSaveToFile
            // 
            this.chkSaveToFile.AutoSize = true;
            this.chkSaveToFile.Location = new System.Drawing.Point(10, 43);
            this.chkSaveToFile.Name = "chkSaveToFile";
            this.chkSaveToFile.Size = new System.Drawing.Size(150, 17);
            this.chkSaveToFile.TabIndex = 1;
            this.chkSaveToFile.Text = "Save clipping to a file";
            this.chkSaveToFile.UseVisualStyleBackColor = true;
            // 
            // rbManual
            // 
            this.rbManual.AutoSize = true;
            this.rbManual.Location = new System.Drawing.Point(30, 66);
            this.rbManual.Name = "rbManual";
            this.rbManual.Size = new System.Drawing.Size(180, 17);
            this.rbManual.TabIndex = 2;
            this.rbManual.TabStop = true;
            this.rbManual.Text = "Ask for a file name each time";
            this.rbManual.UseVisualStyleBackColor = true;
            // 
            // rbAuto
            // 
            this.rbAuto.AutoSize = true;
            this.rbAuto.Location = new System.Drawing.Point(30, 89);
            this.rbAuto.Name = "rbAuto";
            this.rbAuto.Size = new System.Drawing.Size(180, 17);
            this.rbAuto.TabIndex = 3;
            this.rbAuto.TabStop = true;
            this.rbAuto.Text = "Save automatically into folder";
            this.rbAuto.UseVisualStyleBackColor = true;
            // 
            // txtLocation
            // 
            this.txtLocation.Location = new System.Drawing.Point(48, 112);
            this.txtLocation.Name = "txtLocation";
            this.txtLocation.Size = new System.Drawing.Size(260, 20);
            this.txtLocation.TabIndex = 4;
            // 
            // btnBrowse
            // 
            this.btnBrowse.Location = new System.Drawing.Point(314, 110);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(75, 23);
            this.btnBrowse.TabIndex = 5;
            this.btnBrowse.Text = "Browse...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Location = new System.Drawing.Point(30, 141);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(42, 13);
            this.lblFormat.TabIndex = 6;
            this.lblFormat.Text = "Format:";
            // 
            // cmbFormat
            // 
            this.cmbFormat.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFormat.FormattingEnabled = true;
            this.cmbFormat.Items.AddRange(new object[] {
            "PNG",
            "JPG",
            "GIF",
            "BMP",
            "TIF"});
            this.cmbFormat.Location = new System.Drawing.Point(80, 138);
            this.cmbFormat.Name = "cmbFormat";
            this.cmbFormat.Size = new System.Drawing.Size(80, 21);
            this.cmbFormat.TabIndex = 7;
            // 
            // grpHistory
            // 
            this.grpHistory.Controls.Add(this.chkHistory);
            this.grpHistory.Controls.Add(this.lblHistoryCount);
            this.grpHistory.Controls.Add(this.nudHistoryCount);
            this.grpHistory.Location = new System.Drawing.Point(12, 188);
            this.grpHistory.Name = "grpHistory";
            this.grpHistory.Size = new System.Drawing.Size(400, 50);
            this.grpHistory.TabIndex = 1;
            this.grpHistory.TabStop = false;
            this.grpHistory.Text = "History";
            // 
            // chkHistory
            // 
            this.chkHistory.AutoSize = true;
            this.chkHistory.Location = new System.Drawing.Point(10, 20);
            this.chkHistory.Name = "chkHistory";
            this.chkHistory.Size = new System.Drawing.Size(140, 17);
            this.chkHistory.TabIndex = 0;
            this.chkHistory.Text = "Keep clipping history";
            this.chkHistory.UseVisualStyleBackColor = true;
            // 
            // lblHistoryCount
            // 
            this.lblHistoryCount.AutoSize = true;
            this.lblHistoryCount.Location = new System.Drawing.Point(200, 21);
            this.lblHistoryCount.Name = "lblHistoryCount";
            this.lblHistoryCount.Size = new System.Drawing.Size(80, 13);
            this.lblHistoryCount.TabIndex = 1;
            this.lblHistoryCount.Text = "Clippings kept:";
            // 
            // nudHistoryCount
            // 
            this.nudHistoryCount.Location = new System.Drawing.Point(290, 19);
            this.nudHistoryCount.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.nudHistoryCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudHistoryCount.Name = "nudHistoryCount";
            this.nudHistoryCount.Size = new System.Drawing.Size(60, 20);
            this.nudHistoryCount.TabIndex = 2;
            this.nudHistoryCount.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // grpMessage
            // 
            this.grpMessage.Controls.Add(this.chkMessage);
            this.grpMessage.Controls.Add(this.rbBalloon);
            this.grpMessage.Controls.Add(this.rbWindow);
            this.grpMessage.Location = new System.Drawing.Point(12, 244);
            this.grpMessage.Name = "grpMessage";
            this.grpMessage.Size = new System.Drawing.Size(400, 50);
            this.grpMessage.TabIndex = 2;
            this.grpMessage.TabStop = false;
            this.grpMessage.Text = "Messages";
            // 
            // chkMessage
            // 
            this.chkMessage.AutoSize = true;
            this.chkMessage.Location = new System.Drawing.Point(10, 20);
            this.chkMessage.Name = "chkMessage";
            this.chkMessage.Size = new System.Drawing.Size(220, 17);
            this.chkMessage.TabIndex = 0;
            this.chkMessage.Text = "Show a message when a clipping is done";
            this.chkMessage.UseVisualStyleBackColor = true;
            // 
            // rbBalloon
            // 
            this.rbBalloon.AutoSize = true;
            this.rbBalloon.Location = new System.Drawing.Point(250, 20);
            this.rbBalloon.Name = "rbBalloon";
            this.rbBalloon.Size = new System.Drawing.Size(60, 17);
            this.rbBalloon.TabIndex = 1;
            this.rbBalloon.TabStop = true;
            this.rbBalloon.Text = "Balloon";
            this.rbBalloon.UseVisualStyleBackColor = true;
            // 
            // rbWindow
            // 
            this.rbWindow.AutoSize = true;
            this.rbWindow.Location = new System.Drawing.Point(320, 20);
            this.rbWindow.Name = "rbWindow";
            this.rbWindow.Size = new System.Drawing.Size(64, 17);
            this.rbWindow.TabIndex = 2;
            this.rbWindow.TabStop = true;
            this.rbWindow.Text = "Window";
            this.rbWindow.UseVisualStyleBackColor = true;
            // 
            // chkAdvancedMode
            // 
            this.chkAdvancedMode.AutoSize = true;
            this.chkAdvancedMode.Location = new System.Drawing.Point(22, 305);
            this.chkAdvancedMode.Name = "chkAdvancedMode";
            this.chkAdvancedMode.Size = new System.Drawing.Size(270, 17);
            this.chkAdvancedMode.TabIndex = 3;
            this.chkAdvancedMode.Text = "Advanced clipping (guides, coordinates and size)";
            this.chkAdvancedMode.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(256, 335);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(337, 335);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // frmOptions
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(424, 370);
            this.Controls.Add(this.grpOutput);
            this.Controls.Add(this.grpHistory);
            this.Controls.Add(this.grpMessage);
            this.Controls.Add(this.chkAdvancedMode);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmOptions";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Velbenix Options";
            this.Load += new System.EventHandler(this.frmOptions_Load);
            this.grpOutput.ResumeLayout(false);
            this.grpOutput.PerformLayout();
            this.grpHistory.ResumeLayout(false);
            this.grpHistory.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudHistoryCount)).EndInit();
            this.grpMessage.ResumeLayout(false);
            this.grpMessage.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox grpOutput;
        private System.Windows.Forms.CheckBox chkSaveToClipboard;
        private System.Windows.Forms.CheckBox chkSaveToFile;
        private System.Windows.Forms.RadioButton rbManual;
        private System.Windows.Forms.RadioButton rbAuto;
        private System.Windows.Forms.TextBox txtLocation;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblFormat;
        private System.Windows.Forms.ComboBox cmbFormat;
        private System.Windows.Forms.GroupBox grpHistory;
        private System.Windows.Forms.CheckBox chkHistory;
        private System.Windows.Forms.Label lblHistoryCount;
        private System.Windows.Forms.NumericUpDown nudHistoryCount;
        private System.Windows.Forms.GroupBox grpMessage;
        private System.Windows.Forms.CheckBox chkMessage;
        private System.Windows.Forms.RadioButton rbBalloon;
        private System.Windows.Forms.RadioButton rbWindow;
        private System.Windows.Forms.CheckBox chkAdvancedMode;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
    }
}

namespace Velbenix
{
    partial class frmClippingHistory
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
            if ( disposing && (components != null) )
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
            this.historyList = new ThumbnailListView();
            this.controlPanel = new System.Windows.Forms.Panel();
            this.lblLimitExceeded = new System.Windows.Forms.Label();
            this.btnClearHistory = new System.Windows.Forms.Button();
            this.controlPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // historyList
            // 
            this.historyList.CanLoad = false;
            this.historyList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.historyList.HideSelection = false;
            this.historyList.Location = new System.Drawing.Point(0, 0);
            this.historyList.MultiSelect = false;
            this.historyList.Name = "historyList";
            this.historyList.Size = new System.Drawing.Size(624, 401);
            this.historyList.TabIndex = 0;
            this.historyList.ThumbBorderColor = System.Drawing.Color.Silver;
            this.historyList.ThumbNailSize = 120;
            this.historyList.UseCompatibleStateImageBehavior = false;
            this.historyList.ItemActivate += new System.EventHandler(this.historyList_ItemActivate);
            // 
            // controlPanel
            // 
            this.controlPanel.Controls.Add(this.lblLimitExceeded);
            this.controlPanel.Controls.Add(this.btnClearHistory);
            this.controlPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.controlPanel.Location = new System.Drawing.Point(0, 401);
            this.controlPanel.Name = "controlPanel";
            this.controlPanel.Size = new System.Drawing.Size(624, 40);
            this.controlPanel.TabIndex = 1;
            // 
            // lblLimitExceeded
            // 
            this.lblLimitExceeded.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLimitExceeded.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblLimitExceeded.Location = new System.Drawing.Point(12, 9);
            this.lblLimitExceeded.Name = "lblLimitExceeded";
            this.lblLimitExceeded.Size = new System.Drawing.Size(492, 23);
            this.lblLimitExceeded.TabIndex = 1;
            this.lblLimitExceeded.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblLimitExceeded.Visible = false;
            // 
            // btnClearHistory
            // 
            this.btnClearHistory.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClearHistory.Location = new System.Drawing.Point(512, 9);
            this.btnClearHistory.Name = "btnClearHistory";
            this.btnClearHistory.Size = new System.Drawing.Size(100, 23);
            this.btnClearHistory.TabIndex = 0;
            this.btnClearHistory.Text = "&Clear History";
            this.btnClearHistory.UseVisualStyleBackColor = true;
            this.btnClearHistory.Click += new System.EventHandler(this.btnClearHistory_Click);
            // 
            // frmClippingHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 441);
            this.Controls.Add(this.historyList);
            this.Controls.Add(this.controlPanel);
            this.Name = "frmClippingHistory";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Velbenix - Clipping History";
            this.Load += new System.EventHandler(this.frmClippingHistory_Load);
            this.Activated += new System.EventHandler(this.frmClippingHistory_Activated);
            this.controlPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private ThumbnailListView historyList;
        private System.Windows.Forms.Panel controlPanel;
        private System.Windows.Forms.Label lblLimitExceeded;
        private System.Windows.Forms.Button btnClearHistory;
    }
}

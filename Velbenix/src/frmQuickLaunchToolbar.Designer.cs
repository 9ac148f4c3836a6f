namespace Velbenix
{
    partial class frmQuickLaunchToolbar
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
            this.components = new System.ComponentModel.Container();
            this.header = new System.Windows.Forms.Panel();
            this.closeButton = new System.Windows.Forms.Button();
            this.toolBar = new System.Windows.Forms.ToolStrip();
            this.tbScreenClipping = new System.Windows.Forms.ToolStripSplitButton();
            this.clippingRegion = new System.Windows.Forms.ToolStripMenuItem();
            this.clippingWindow = new System.Windows.Forms.ToolStripMenuItem();
            this.clippingFullscreen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tbClippingHistory = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tbMagnifier = new System.Windows.Forms.ToolStripButton();
            this.tbColorPicker = new System.Windows.Forms.ToolStripButton();
            this.tbRulerTool = new System.Windows.Forms.ToolStripButton();
            this.tbAreaTool = new System.Windows.Forms.ToolStripButton();
            this.tbIpsumTextGenerator = new System.Windows.Forms.ToolStripButton();
            this.closeTimer = new System.Windows.Forms.Timer(this.components);
            this.displayTimer = new System.Windows.Forms.Timer(this.components);
            this.header.SuspendLayout();
            this.toolBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // header
            // 
            this.header.BackgroundImage = global::Velbenix.Properties.Resources.History___Header;
            this.header.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.header.Controls.Add(this.closeButton);
            this.header.Dock = System.Windows.Forms.DockStyle.Right;
            this.header.Location = new System.Drawing.Point(395, 1);
            this.header.Name = "header";
            this.header.Size = new System.Drawing.Size(16, 55);
            this.header.TabIndex = 0;
            this.header.MouseMove += new System.Windows.Forms.MouseEventHandler(this.header_MouseMove);
            this.header.MouseDown += new System.Windows.Forms.MouseEventHandler(this.header_MouseDown);
            this.header.MouseUp += new System.Windows.Forms.MouseEventHandler(this.header_MouseUp);
            // 
            // closeButton
            // 
            this.closeButton.BackgroundImage = global::Velbenix.Properties.Resources.History___Header;
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.closeButton.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.closeButton.FlatAppearance.BorderSize = 0;
            this.closeButton.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Silver;
            this.closeButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Silver;
            this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.closeButton.Image = global::Velbenix.Properties.Resources.Close_Button;
            this.closeButton.Location = new System.Drawing.Point(0, 1);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(14, 14);
            this.closeButton.TabIndex = 2;
            this.closeButton.UseVisualStyleBackColor = true;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // toolBar
            // 
            this.toolBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBar.ImageScalingSize = new System.Drawing.Size(48, 48);
            this.toolBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tbScreenClipping,
            this.toolStripSeparator1,
            this.tbClippingHistory,
            this.toolStripSeparator2,
            this.tbMagnifier,
            this.tbColorPicker,
            this.tbRulerTool,
            this.tbAreaTool,
            this.tbIpsumTextGenerator});
            this.toolBar.Location = new System.Drawing.Point(1, 1);
            this.toolBar.Name = "toolBar";
            this.toolBar.Size = new System.Drawing.Size(394, 55);
            this.toolBar.TabIndex = 2;
            this.toolBar.Text = "toolStrip1";
            // 
            // tbScreenClipping
            // 
            this.tbScreenClipping.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clippingRegion,
            this.clippingWindow,
            this.clippingFullscreen});
            this.tbScreenClipping.Image = global::Velbenix.Properties.Resources.Toolbar___Screen_Clipping;
            this.tbScreenClipping.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.tbScreenClipping.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbScreenClipping.Name = "tbScreenClipping";
            this.tbScreenClipping.Size = new System.Drawing.Size(64, 52);
            this.tbScreenClipping.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tbScreenClipping.ToolTipText = "Create a Screen Clipping";
            this.tbScreenClipping.ButtonClick += new System.EventHandler(this.tbScreenClipping_ButtonClick);
            // 
            // clippingRegion
            // 
            this.clippingRegion.Checked = true;
            this.clippingRegion.CheckState = System.Windows.Forms.CheckState.Checked;
            this.clippingRegion.Image = global::Velbenix.Properties.Resources.Capture_Screen;
            this.clippingRegion.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.clippingRegion.Name = "clippingRegion";
            this.clippingRegion.ShortcutKeyDisplayString = "(Win+C)";
            this.clippingRegion.Size = new System.Drawing.Size(242, 22);
            this.clippingRegion.Text = "&Create Screen Clipping";
            this.clippingRegion.Click += new System.EventHandler(this.createAScreenClippingToolStripMenuItem_Click);
            // 
            // clippingWindow
            // 
            this.clippingWindow.Image = global::Velbenix.Properties.Resources.Capture_Window;
            this.clippingWindow.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.clippingWindow.Name = "clippingWindow";
            this.clippingWindow.ShortcutKeyDisplayString = "(Win+Ctrl+C)";
            this.clippingWindow.Size = new System.Drawing.Size(242, 22);
            this.clippingWindow.Text = "Capture &Window";
            this.clippingWindow.Click += new System.EventHandler(this.captureWindowToolStripMenuItem_Click);
            // 
            // clippingFullscreen
            // 
            this.clippingFullscreen.Image = global::Velbenix.Properties.Resources.Capture_Fullscreen;
            this.clippingFullscreen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.clippingFullscreen.Name = "clippingFullscreen";
            this.clippingFullscreen.Size = new System.Drawing.Size(242, 22);
            this.clippingFullscreen.Text = "Capture &Full Screen";
            this.clippingFullscreen.Click += new System.EventHandler(this.captureFullScreenToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 55);
            // 
            // tbClippingHistory
            // 
            this.tbClippingHistory.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbClippingHistory.Image = global::Velbenix.Properties.Resources.Toolbar___Clipping_History;
            this.tbClippingHistory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbClippingHistory.Name = "tbClippingHistory";
            this.tbClippingHistory.Size = new System.Drawing.Size(52, 52);
            this.tbClippingHistory.Text = "toolStripButton2";
            this.tbClippingHistory.ToolTipText = "Clipping History";
            this.tbClippingHistory.Click += new System.EventHandler(this.tbClippingHistory_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 55);
            // 
            // tbMagnifier
            // 
            this.tbMagnifier.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbMagnifier.Image = global::Velbenix.Properties.Resources.Toolbar___Magnifier;
            this.tbMagnifier.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbMagnifier.Name = "tbMagnifier";
            this.tbMagnifier.Size = new System.Drawing.Size(52, 52);
            this.tbMagnifier.Text = "toolStripButton3";
            this.tbMagnifier.ToolTipText = "Magnifier";
            this.tbMagnifier.Click += new System.EventHandler(this.tbMagnifier_Click);
            // 
            // tbColorPicker
            // 
            this.tbColorPicker.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbColorPicker.Image = global::Velbenix.Properties.Resources.Toolbar___Color_Picker;
            this.tbColorPicker.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbColorPicker.Name = "tbColorPicker";
            this.tbColorPicker.Size = new System.Drawing.Size(52, 52);
            this.tbColorPicker.Text = "toolStripButton4";
            this.tbColorPicker.ToolTipText = "Color Picker";
            this.tbColorPicker.Click += new System.EventHandler(this.tbColorPicker_Click);
            // 
            // tbRulerTool
            // 
            this.tbRulerTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbRulerTool.Image = global::Velbenix.Properties.Resources.Toolbar___Rulers;
            this.tbRulerTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbRulerTool.Name = "tbRulerTool";
            this.tbRulerTool.Size = new System.Drawing.Size(52, 52);
            this.tbRulerTool.Text = "toolStripButton5";
            this.tbRulerTool.ToolTipText = "Ruler Tool";
            this.tbRulerTool.Click += new System.EventHandler(this.tbRulerTool_Click);
            // 
            // tbAreaTool
            // 
            this.tbAreaTool.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbAreaTool.Image = global::Velbenix.Properties.Resources.Toolbar___Area_Tool;
            this.tbAreaTool.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbAreaTool.Name = "tbAreaTool";
            this.tbAreaTool.Size = new System.Drawing.Size(52, 52);
            this.tbAreaTool.Text = "toolStripButton6";
            this.tbAreaTool.ToolTipText = "Area Tool";
            this.tbAreaTool.Click += new System.EventHandler(this.tbAreaTool_Click);
            // 
            // tbIpsumTextGenerator
            // 
            this.tbIpsumTextGenerator.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbIpsumTextGenerator.Image = global::Velbenix.Properties.Resources.Toolbar___Ipsum_Generator;
            this.tbIpsumTextGenerator.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tbIpsumTextGenerator.Name = "tbIpsumTextGenerator";
            this.tbIpsumTextGenerator.Size = new System.Drawing.Size(52, 52);
            this.tbIpsumTextGenerator.Text = "toolStripButton7";
            this.tbIpsumTextGenerator.ToolTipText = "Ipsum Text Generator";
            this.tbIpsumTextGenerator.Click += new System.EventHandler(this.tbIpsumTextGenerator_Click);
            // 
            // closeTimer
            // 
            this.closeTimer.Interval = 10;
            this.closeTimer.Tick += new System.EventHandler(this.closeTimer_Tick);
            // 
            // displayTimer
            // 
            this.displayTimer.Interval = 10;
            this.displayTimer.Tick += new System.EventHandler(this.displayTimer_Tick);
            // 
            // frmQuickLaunchToolbar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Gray;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(412, 57);
            this.Controls.Add(this.toolBar);
            this.Controls.Add(this.header);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "frmQuickLaunchToolbar";
            this.Padding = new System.Windows.Forms.Padding(1);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QuickLaunchToolbar";
            this.TopMost = true;
            this.Shown += new System.EventHandler(this.frmQuickLaunchToolbar_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.frmQuickLaunchToolbar_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmQuickLaunchToolbar_KeyUp);
            this.header.ResumeLayout(false);
            this.toolBar.ResumeLayout(false);
            this.toolBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel header;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.ToolStrip toolBar;
        private System.Windows.Forms.ToolStripSplitButton tbScreenClipping;
        private System.Windows.Forms.ToolStripMenuItem clippingRegion;
        private System.Windows.Forms.ToolStripMenuItem clippingWindow;
        private System.Windows.Forms.ToolStripMenuItem clippingFullscreen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton tbClippingHistory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton tbMagnifier;
        private System.Windows.Forms.ToolStripButton tbColorPicker;
        private System.Windows.Forms.ToolStripButton tbRulerTool;
        private System.Windows.Forms.ToolStripButton tbAreaTool;
        private System.Windows.Forms.ToolStripButton tbIpsumTextGenerator;
        private System.Windows.Forms.Timer closeTimer;
        private System.Windows.Forms.Timer displayTimer;
    }
}

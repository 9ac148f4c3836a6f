#pragma warning disable 108, 114
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
namespace Velbenix
{
	public partial class frmThumbnailsTool : System.Windows.Forms.Form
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmThumbnailsTool));
            this.lblSourceFolder = new System.Windows.Forms.Label();
            this.SourceDir = new System.Windows.Forms.TextBox();
            this.btnSourceDir_Browse = new System.Windows.Forms.Button();
            this.lblPhotosList = new System.Windows.Forms.Label();
            this.SelectAll = new System.Windows.Forms.LinkLabel();
            this.btnDestDir_Browse = new System.Windows.Forms.Button();
            this.DestDir = new System.Windows.Forms.TextBox();
            this.lblResultFolder = new System.Windows.Forms.Label();
            this.gbResImageOptions = new System.Windows.Forms.GroupBox();
            this.ResizeProportionally = new System.Windows.Forms.CheckBox();
            this.imgStep4 = new System.Windows.Forms.PictureBox();
            this.Format = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblFormat = new System.Windows.Forms.Label();
            this.lblHeight = new System.Windows.Forms.Label();
            this.DestHeight = new System.Windows.Forms.NumericUpDown();
            this.lblWidth = new System.Windows.Forms.Label();
            this.DestWidth = new System.Windows.Forms.NumericUpDown();
            this.btnResImg_ExpandCollapse = new System.Windows.Forms.Button();
            this.lblPreviewImage = new System.Windows.Forms.Label();
            this.btnRun = new System.Windows.Forms.Button();
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.label3 = new System.Windows.Forms.Label();
            this.UnselectAll = new System.Windows.Forms.LinkLabel();
            this.hideShowSectionTooltip = new System.Windows.Forms.ToolTip(this.components);
            this.Worker = new System.ComponentModel.BackgroundWorker();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.imgStep3 = new System.Windows.Forms.PictureBox();
            this.imgStep2 = new System.Windows.Forms.PictureBox();
            this.imgStep1 = new System.Windows.Forms.PictureBox();
            this.Preview = new System.Windows.Forms.PictureBox();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SourcePhotos = new ThumbnailListView();
            this.gbResImageOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DestHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DestWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Preview)).BeginInit();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblSourceFolder
            // 
            this.lblSourceFolder.AutoSize = true;
            this.lblSourceFolder.Location = new System.Drawing.Point(26, 83);
            this.lblSourceFolder.Name = "lblSourceFolder";
            this.lblSourceFolder.Size = new System.Drawing.Size(194, 13);
            this.lblSourceFolder.TabIndex = 2;
            this.lblSourceFolder.Text = "Select source folder containing photos:";
            // 
            // SourceDir
            // 
            this.SourceDir.Location = new System.Drawing.Point(15, 100);
            this.SourceDir.Name = "SourceDir";
            this.SourceDir.ReadOnly = true;
            this.SourceDir.Size = new System.Drawing.Size(387, 21);
            this.SourceDir.TabIndex = 3;
            // 
            // btnSourceDir_Browse
            // 
            this.btnSourceDir_Browse.Location = new System.Drawing.Point(408, 99);
            this.btnSourceDir_Browse.Name = "btnSourceDir_Browse";
            this.btnSourceDir_Browse.Size = new System.Drawing.Size(75, 23);
            this.btnSourceDir_Browse.TabIndex = 4;
            this.btnSourceDir_Browse.Text = "&Browse...";
            this.btnSourceDir_Browse.UseVisualStyleBackColor = true;
            this.btnSourceDir_Browse.Click += new System.EventHandler(this.btnSourceDir_Browse_Click);
            // 
            // lblPhotosList
            // 
            this.lblPhotosList.AutoSize = true;
            this.lblPhotosList.Location = new System.Drawing.Point(26, 133);
            this.lblPhotosList.Name = "lblPhotosList";
            this.lblPhotosList.Size = new System.Drawing.Size(168, 13);
            this.lblPhotosList.TabIndex = 6;
            this.lblPhotosList.Text = "Select photos you want to resize:";
            // 
            // SelectAll
            // 
            this.SelectAll.ActiveLinkColor = System.Drawing.Color.Green;
            this.SelectAll.LinkColor = System.Drawing.Color.SteelBlue;
            this.SelectAll.Location = new System.Drawing.Point(379, 130);
            this.SelectAll.Name = "SelectAll";
            this.SelectAll.Size = new System.Drawing.Size(52, 16);
            this.SelectAll.TabIndex = 7;
            this.SelectAll.TabStop = true;
            this.SelectAll.Text = "Select All";
            this.SelectAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.SelectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.SelectAll_LinkClicked);
            // 
            // btnDestDir_Browse
            // 
            this.btnDestDir_Browse.Location = new System.Drawing.Point(408, 500);
            this.btnDestDir_Browse.Name = "btnDestDir_Browse";
            this.btnDestDir_Browse.Size = new System.Drawing.Size(75, 23);
            this.btnDestDir_Browse.TabIndex = 10;
            this.btnDestDir_Browse.Text = "&Browse...";
            this.btnDestDir_Browse.UseVisualStyleBackColor = true;
            this.btnDestDir_Browse.Click += new System.EventHandler(this.btnDestDir_Browse_Click);
            // 
            // DestDir
            // 
            this.DestDir.Location = new System.Drawing.Point(15, 501);
            this.DestDir.Name = "DestDir";
            this.DestDir.ReadOnly = true;
            this.DestDir.Size = new System.Drawing.Size(387, 21);
            this.DestDir.TabIndex = 9;
            // 
            // lblResultFolder
            // 
            this.lblResultFolder.AutoSize = true;
            this.lblResultFolder.Location = new System.Drawing.Point(26, 483);
            this.lblResultFolder.Name = "lblResultFolder";
            this.lblResultFolder.Size = new System.Drawing.Size(197, 13);
            this.lblResultFolder.TabIndex = 8;
            this.lblResultFolder.Text = "Select folder to save resulting file(s) to:";
            // 
            // gbResImageOptions
            // 
            this.gbResImageOptions.Controls.Add(this.ResizeProportionally);
            this.gbResImageOptions.Controls.Add(this.imgStep4);
            this.gbResImageOptions.Controls.Add(this.Format);
            this.gbResImageOptions.Controls.Add(this.panel1);
            this.gbResImageOptions.Controls.Add(this.label10);
            this.gbResImageOptions.Controls.Add(this.label9);
            this.gbResImageOptions.Controls.Add(this.lblFormat);
            this.gbResImageOptions.Controls.Add(this.lblHeight);
            this.gbResImageOptions.Controls.Add(this.DestHeight);
            this.gbResImageOptions.Controls.Add(this.lblWidth);
            this.gbResImageOptions.Controls.Add(this.DestWidth);
            this.gbResImageOptions.Location = new System.Drawing.Point(501, 83);
            this.gbResImageOptions.Name = "gbResImageOptions";
            this.gbResImageOptions.Size = new System.Drawing.Size(328, 127);
            this.gbResImageOptions.TabIndex = 11;
            this.gbResImageOptions.TabStop = false;
            this.gbResImageOptions.Text = "      Select image options:";
            // 
            // ResizeProportionally
            // 
            this.ResizeProportionally.Checked = true;
            this.ResizeProportionally.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ResizeProportionally.Location = new System.Drawing.Point(216, 27);
            this.ResizeProportionally.Name = "ResizeProportionally";
            this.ResizeProportionally.Size = new System.Drawing.Size(95, 38);
            this.ResizeProportionally.TabIndex = 35;
            this.ResizeProportionally.Text = "Resize Images Proportionally";
            this.ResizeProportionally.UseVisualStyleBackColor = true;
            this.ResizeProportionally.CheckedChanged += new System.EventHandler(this.DestWidth_ValueChanged);
            // 
            // imgStep4
            // 
            this.imgStep4.Image = global::Velbenix.Properties.Resources.small_step_4;
            this.imgStep4.Location = new System.Drawing.Point(12, 2);
            this.imgStep4.Name = "imgStep4";
            this.imgStep4.Size = new System.Drawing.Size(11, 11);
            this.imgStep4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgStep4.TabIndex = 18;
            this.imgStep4.TabStop = false;
            // 
            // Format
            // 
            this.Format.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Format.FormattingEnabled = true;
            this.Format.Items.AddRange(new object[] {
            "JPEG (recommended)",
            "PNG",
            "GIF",
            "TIFF"});
            this.Format.Location = new System.Drawing.Point(112, 90);
            this.Format.Name = "Format";
            this.Format.Size = new System.Drawing.Size(199, 21);
            this.Format.TabIndex = 34;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panel1.Location = new System.Drawing.Point(24, 78);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(287, 1);
            this.panel1.TabIndex = 33;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.DarkGray;
            this.label10.Location = new System.Drawing.Point(134, 52);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(34, 13);
            this.label10.TabIndex = 32;
            this.label10.Text = "pixels";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.DarkGray;
            this.label9.Location = new System.Drawing.Point(134, 26);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(34, 13);
            this.label9.TabIndex = 31;
            this.label9.Text = "pixels";
            // 
            // lblFormat
            // 
            this.lblFormat.AutoSize = true;
            this.lblFormat.Location = new System.Drawing.Point(21, 94);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(85, 13);
            this.lblFormat.TabIndex = 30;
            this.lblFormat.Text = "Save images as:";
            // 
            // lblHeight
            // 
            this.lblHeight.AutoSize = true;
            this.lblHeight.Location = new System.Drawing.Point(21, 52);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(42, 13);
            this.lblHeight.TabIndex = 29;
            this.lblHeight.Text = "Height:";
            // 
            // DestHeight
            // 
            this.DestHeight.Location = new System.Drawing.Point(65, 48);
            this.DestHeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.DestHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DestHeight.Name = "DestHeight";
            this.DestHeight.Size = new System.Drawing.Size(63, 21);
            this.DestHeight.TabIndex = 28;
            this.DestHeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DestHeight.ValueChanged += new System.EventHandler(this.DestWidth_ValueChanged);
            // 
            // lblWidth
            // 
            this.lblWidth.AutoSize = true;
            this.lblWidth.Location = new System.Drawing.Point(21, 26);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(39, 13);
            this.lblWidth.TabIndex = 27;
            this.lblWidth.Text = "Width:";
            // 
            // DestWidth
            // 
            this.DestWidth.Location = new System.Drawing.Point(65, 23);
            this.DestWidth.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.DestWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DestWidth.Name = "DestWidth";
            this.DestWidth.Size = new System.Drawing.Size(63, 21);
            this.DestWidth.TabIndex = 26;
            this.DestWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.DestWidth.ValueChanged += new System.EventHandler(this.DestWidth_ValueChanged);
            // 
            // btnResImg_ExpandCollapse
            // 
            this.btnResImg_ExpandCollapse.Font = new System.Drawing.Font("Tahoma", 7F);
            this.btnResImg_ExpandCollapse.ImageIndex = 3;
            this.btnResImg_ExpandCollapse.Location = new System.Drawing.Point(714, 216);
            this.btnResImg_ExpandCollapse.Name = "btnResImg_ExpandCollapse";
            this.btnResImg_ExpandCollapse.Size = new System.Drawing.Size(115, 21);
            this.btnResImg_ExpandCollapse.TabIndex = 36;
            this.btnResImg_ExpandCollapse.Text = "Expand Preview Area";
            this.hideShowSectionTooltip.SetToolTip(this.btnResImg_ExpandCollapse, "Click to expand/collapse area for preview");
            this.btnResImg_ExpandCollapse.UseVisualStyleBackColor = true;
            this.btnResImg_ExpandCollapse.Click += new System.EventHandler(this.btnResImg_ExpandCollapse_Click);
            // 
            // lblPreviewImage
            // 
            this.lblPreviewImage.AutoSize = true;
            this.lblPreviewImage.Location = new System.Drawing.Point(498, 223);
            this.lblPreviewImage.Name = "lblPreviewImage";
            this.lblPreviewImage.Size = new System.Drawing.Size(80, 13);
            this.lblPreviewImage.TabIndex = 12;
            this.lblPreviewImage.Text = "Preview image:";
            // 
            // btnRun
            // 
            this.btnRun.Enabled = false;
            this.btnRun.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.btnRun.Location = new System.Drawing.Point(685, 501);
            this.btnRun.Name = "btnRun";
            this.btnRun.Size = new System.Drawing.Size(144, 23);
            this.btnRun.TabIndex = 14;
            this.btnRun.Text = "&Process Photos";
            this.btnRun.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btnRun.UseVisualStyleBackColor = true;
            this.btnRun.Click += new System.EventHandler(this.btnRun_Click);
            // 
            // label3
            // 
            this.label3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label3.Location = new System.Drawing.Point(530, 495);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(149, 32);
            this.label3.TabIndex = 20;
            this.label3.Text = "Click button to process images.";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UnselectAll
            // 
            this.UnselectAll.ActiveLinkColor = System.Drawing.Color.Green;
            this.UnselectAll.LinkColor = System.Drawing.Color.SteelBlue;
            this.UnselectAll.Location = new System.Drawing.Point(431, 130);
            this.UnselectAll.Name = "UnselectAll";
            this.UnselectAll.Size = new System.Drawing.Size(52, 16);
            this.UnselectAll.TabIndex = 21;
            this.UnselectAll.TabStop = true;
            this.UnselectAll.Text = "Clear All";
            this.UnselectAll.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.UnselectAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.UnselectAll_LinkClicked);
            // 
            // hideShowSectionTooltip
            // 
            this.hideShowSectionTooltip.ShowAlways = true;
            // 
            // Worker
            // 
            this.Worker.WorkerReportsProgress = true;
            this.Worker.WorkerSupportsCancellation = true;
            this.Worker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.Worker_DoWork);
            this.Worker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.Worker_RunWorkerCompleted);
            this.Worker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.Worker_ProgressChanged);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = global::Velbenix.Properties.Resources.small_step_5;
            this.pictureBox2.Location = new System.Drawing.Point(513, 506);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(11, 11);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox2.TabIndex = 19;
            this.pictureBox2.TabStop = false;
            // 
            // imgStep3
            // 
            this.imgStep3.Image = global::Velbenix.Properties.Resources.small_step_3;
            this.imgStep3.Location = new System.Drawing.Point(14, 484);
            this.imgStep3.Name = "imgStep3";
            this.imgStep3.Size = new System.Drawing.Size(11, 11);
            this.imgStep3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgStep3.TabIndex = 17;
            this.imgStep3.TabStop = false;
            // 
            // imgStep2
            // 
            this.imgStep2.Image = global::Velbenix.Properties.Resources.small_step_2;
            this.imgStep2.Location = new System.Drawing.Point(14, 135);
            this.imgStep2.Name = "imgStep2";
            this.imgStep2.Size = new System.Drawing.Size(11, 11);
            this.imgStep2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgStep2.TabIndex = 16;
            this.imgStep2.TabStop = false;
            // 
            // imgStep1
            // 
            this.imgStep1.Image = global::Velbenix.Properties.Resources.small_step_1;
            this.imgStep1.Location = new System.Drawing.Point(14, 84);
            this.imgStep1.Name = "imgStep1";
            this.imgStep1.Size = new System.Drawing.Size(11, 11);
            this.imgStep1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.imgStep1.TabIndex = 15;
            this.imgStep1.TabStop = false;
            // 
            // Preview
            // 
            this.Preview.BackColor = System.Drawing.SystemColors.Window;
            this.Preview.Location = new System.Drawing.Point(501, 239);
            this.Preview.Name = "Preview";
            this.Preview.Size = new System.Drawing.Size(328, 233);
            this.Preview.TabIndex = 13;
            this.Preview.TabStop = false;
            this.Preview.Paint += new System.Windows.Forms.PaintEventHandler(this.Preview_Paint);
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.Color.Silver;
            this.headerPanel.BackgroundImage = global::Velbenix.Properties.Resources.History___Header;
            this.headerPanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.headerPanel.Controls.Add(this.label2);
            this.headerPanel.Controls.Add(this.label1);
            this.headerPanel.Controls.Add(this.pictureBox1);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(841, 71);
            this.headerPanel.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label2.ForeColor = System.Drawing.Color.LightGray;
            this.label2.Location = new System.Drawing.Point(111, 32);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(718, 32);
            this.label2.TabIndex = 2;
            this.label2.Text = resources.GetString("label2.Text");
            this.label2.UseCompatibleTextRendering = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(107, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(221, 22);
            this.label1.TabIndex = 1;
            this.label1.Text = "Thumbnail Generator Tool";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox1.Image = global::Velbenix.Properties.Resources.Thumnails_Creator;
            this.pictureBox1.Location = new System.Drawing.Point(13, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(80, 60);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            // 
            // SourcePhotos
            // 
            this.SourcePhotos.CanLoad = false;
            this.SourcePhotos.CheckBoxes = true;
            this.SourcePhotos.FolderName = "C:\\";
            this.SourcePhotos.HideSelection = false;
            this.SourcePhotos.Location = new System.Drawing.Point(15, 150);
            this.SourcePhotos.Name = "SourcePhotos";
            this.SourcePhotos.Size = new System.Drawing.Size(468, 322);
            this.SourcePhotos.TabIndex = 5;
            this.SourcePhotos.ThumbBorderColor = System.Drawing.Color.Silver;
            this.SourcePhotos.ThumbNailSize = 95;
            this.SourcePhotos.UseCompatibleStateImageBehavior = false;
            this.SourcePhotos.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.SourcePhotos_ItemChecked);
            this.SourcePhotos.SelectedIndexChanged += new System.EventHandler(this.SourcePhotos_SelectedIndexChanged);
            // 
            // frmThumbnailsTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(841, 536);
            this.Controls.Add(this.btnResImg_ExpandCollapse);
            this.Controls.Add(this.UnselectAll);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.imgStep3);
            this.Controls.Add(this.imgStep2);
            this.Controls.Add(this.imgStep1);
            this.Controls.Add(this.btnRun);
            this.Controls.Add(this.Preview);
            this.Controls.Add(this.lblPreviewImage);
            this.Controls.Add(this.gbResImageOptions);
            this.Controls.Add(this.btnDestDir_Browse);
            this.Controls.Add(this.DestDir);
            this.Controls.Add(this.lblResultFolder);
            this.Controls.Add(this.SelectAll);
            this.Controls.Add(this.lblPhotosList);
            this.Controls.Add(this.SourcePhotos);
            this.Controls.Add(this.btnSourceDir_Browse);
            this.Controls.Add(this.SourceDir);
            this.Controls.Add(this.lblSourceFolder);
            this.Controls.Add(this.headerPanel);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmThumbnailsTool";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Batch Photo Processor - Photo Resize Tool & Thumbnail Generator";
            this.Load += new System.EventHandler(this.frmThumbnailsTool_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmThumbnailsTool_FormClosing);
            this.gbResImageOptions.ResumeLayout(false);
            this.gbResImageOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DestHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DestWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imgStep1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Preview)).EndInit();
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        public enum DestImageType
        {
            JPEG = 0,
            GIF = 1,
            PNG = 2,
            TIFF = 3
        }

        private PictureBox Preview;
        private Panel headerPanel;
        private Label label2;
        private Label label1;
        private PictureBox pictureBox1;
        private Label lblSourceFolder;
        private TextBox SourceDir;
        private Button btnSourceDir_Browse;
        private ThumbnailListView SourcePhotos;
        private Label lblPhotosList;
        private LinkLabel SelectAll;
        private Button btnDestDir_Browse;
        private TextBox DestDir;
        private Label lblResultFolder;
        private GroupBox gbResImageOptions;
        private Label lblFormat;
        private Label lblHeight;
        private NumericUpDown DestHeight;
        private Label lblWidth;
        private NumericUpDown DestWidth;
        private Label label9;
        private ComboBox Format;
        private Panel panel1;
        private Label label10;
        private Label lblPreviewImage;
        private Button btnRun;
        private PictureBox imgStep1;
        private PictureBox imgStep2;
        private PictureBox imgStep4;
        private PictureBox imgStep3;
        private FolderBrowserDialog folderBrowser;
        private PictureBox pictureBox2;
        private Label label3;
        private LinkLabel UnselectAll;
        private Button btnResImg_ExpandCollapse;
        private ToolTip hideShowSectionTooltip;
        private CheckBox ResizeProportionally;
        private System.ComponentModel.BackgroundWorker Worker;
	}
}

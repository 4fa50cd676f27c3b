using System;
using System.Drawing;
using System.Windows.Forms;
using TORTEZA.SysMessagingItems;
using SysFramework.Widgets.SysMessagingPreviewList.TabControls;

namespace TORTEZA.FileSystemUIComponent
{
    partial class Preview : System.Windows.Forms.Form
    {
        #region Variable Declaration
        private SysFramework.Tools.SysButton.SysButton btnClose;
        private System.ComponentModel.IContainer components;

        private SysFramework.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanelMain;
        private SysFramework.Tools.SysPanel.SysPanel pnlTop;
        private SysFramework.Tools.SysPanel.SysPanel pnlBottom;
        private System.Windows.Forms.PictureBox pctrbxIcon;
        private SysFramework.Tools.SysLabel.SysLabel lblPreview;
        private SysFramework.Tools.SysPanel.SysPanel pnlMiddle;
        private SysFramework.Tools.SysPictureBox.SysPictureBox picbxImage;
        private SysMailPreviewTabControl tbcntrlMailTabCntrl;
        private SysDocumentPreviewTabControl tbcntrlDocumentPreview;
        #endregion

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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Preview));
            this.sysTableLayoutPanelMain = new SysFramework.Tools.SysTableLayout.SysTableLayoutPanel();
            this.pnlTop = new SysFramework.Tools.SysPanel.SysPanel();
            this.pctrbxIcon = new System.Windows.Forms.PictureBox();
            this.lblPreview = new SysFramework.Tools.SysLabel.SysLabel();
            this.pnlBottom = new SysFramework.Tools.SysPanel.SysPanel();
            this.btnClose = new SysFramework.Tools.SysButton.SysButton();
            this.pnlMiddle = new SysFramework.Tools.SysPanel.SysPanel();
            this.tbcntrlDocumentPreview = new SysFramework.Widgets.SysMessagingPreviewList.TabControls.SysDocumentPreviewTabControl();
            this.picbxImage = new SysFramework.Tools.SysPictureBox.SysPictureBox();
            this.tbcntrlMailTabCntrl = new SysFramework.Widgets.SysMessagingPreviewList.TabControls.SysMailPreviewTabControl();
            this.sysTableLayoutPanelMain.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctrbxIcon)).BeginInit();
            this.pnlBottom.SuspendLayout();
            this.pnlMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picbxImage)).BeginInit();
            this.SuspendLayout();
            // 
            // sysTableLayoutPanelMain
            // 
            this.sysTableLayoutPanelMain.ColumnCount = 1;
            this.sysTableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.sysTableLayoutPanelMain.Controls.Add(this.pnlTop, 0, 0);
            this.sysTableLayoutPanelMain.Controls.Add(this.pnlBottom, 0, 2);
            this.sysTableLayoutPanelMain.Controls.Add(this.pnlMiddle, 0, 1);
            this.sysTableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanelMain.Name = "sysTableLayoutPanelMain";
            this.sysTableLayoutPanelMain.RowCount = 3;
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 29F));
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.sysTableLayoutPanelMain.Size = new System.Drawing.Size(812, 487);
            this.sysTableLayoutPanelMain.TabIndex = 0;
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.Transparent;
            this.pnlTop.BackgroundImage = global::TORTEZA.FileSystemUIComponent.Properties.Resources.TitleBack;
            this.pnlTop.Controls.Add(this.pctrbxIcon);
            this.pnlTop.Controls.Add(this.lblPreview);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTop.DoubleBuffer = false;
            this.pnlTop.IsCurledEdge = false;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTop.Movable = true;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.pnlTop.Size = new System.Drawing.Size(812, 29);
            this.pnlTop.TabIndex = 0;
            // 
            // pctrbxIcon
            // 
            this.pctrbxIcon.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.pctrbxIcon.BackColor = System.Drawing.Color.Transparent;
            this.pctrbxIcon.Image = ((System.Drawing.Image)(resources.GetObject("pctrbxIcon.Image")));
            this.pctrbxIcon.Location = new System.Drawing.Point(7, 8);
            this.pctrbxIcon.Margin = new System.Windows.Forms.Padding(0);
            this.pctrbxIcon.Name = "pctrbxIcon";
            this.pctrbxIcon.Size = new System.Drawing.Size(15, 15);
            this.pctrbxIcon.TabIndex = 73;
            this.pctrbxIcon.TabStop = false;
            // 
            // lblPreview
            // 
            this.lblPreview.AutoSize = true;
            this.lblPreview.BackColor = System.Drawing.Color.Transparent;
            this.lblPreview.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPreview.ForeColor = System.Drawing.Color.White;
            this.lblPreview.Location = new System.Drawing.Point(23, 7);
            this.lblPreview.Movable = true;
            this.lblPreview.Name = "lblPreview";
            this.lblPreview.Size = new System.Drawing.Size(53, 15);
            this.lblPreview.TabIndex = 72;
            this.lblPreview.Text = "Preview";
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.Transparent;
            this.pnlBottom.BackgroundImage = global::TORTEZA.FileSystemUIComponent.Properties.Resources.back3;
            this.pnlBottom.Controls.Add(this.btnClose);
            this.pnlBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlBottom.DoubleBuffer = false;
            this.pnlBottom.IsCurledEdge = false;
            this.pnlBottom.Location = new System.Drawing.Point(0, 456);
            this.pnlBottom.Margin = new System.Windows.Forms.Padding(0);
            this.pnlBottom.Movable = false;
            this.pnlBottom.Name = "pnlBottom";
            this.pnlBottom.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.pnlBottom.Size = new System.Drawing.Size(812, 31);
            this.pnlBottom.TabIndex = 1;
            // 
            // btnClose
            // 
            this.btnClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClose.BackColor = System.Drawing.Color.White;
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClose.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnClose.Location = new System.Drawing.Point(725, 4);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 2;
            this.btnClose.Text = "Close";
            this.btnClose.UseCompatibleTextRendering = true;
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // pnlMiddle
            // 
            this.pnlMiddle.BackColor = System.Drawing.Color.White;
            this.pnlMiddle.Controls.Add(this.tbcntrlDocumentPreview);
            this.pnlMiddle.Controls.Add(this.picbxImage);
            this.pnlMiddle.Controls.Add(this.tbcntrlMailTabCntrl);
            this.pnlMiddle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMiddle.DoubleBuffer = false;
            this.pnlMiddle.IsCurledEdge = false;
            this.pnlMiddle.Location = new System.Drawing.Point(0, 29);
            this.pnlMiddle.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMiddle.Movable = false;
            this.pnlMiddle.Name = "pnlMiddle";
            this.pnlMiddle.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.pnlMiddle.Size = new System.Drawing.Size(812, 427);
            this.pnlMiddle.TabIndex = 2;
            // 
            // tbcntrlDocumentPreview
            // 
            this.tbcntrlDocumentPreview.BackColor = System.Drawing.Color.Transparent;
            this.tbcntrlDocumentPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcntrlDocumentPreview.IsBusy = false;
            this.tbcntrlDocumentPreview.IsDisplayed = false;
            this.tbcntrlDocumentPreview.Location = new System.Drawing.Point(0, 0);
            this.tbcntrlDocumentPreview.Margin = new System.Windows.Forms.Padding(0);
            this.tbcntrlDocumentPreview.Name = "tbcntrlDocumentPreview";
            this.tbcntrlDocumentPreview.ShowAttachmentPropertiesView = true;
            this.tbcntrlDocumentPreview.ShowCommentsView = false;
            this.tbcntrlDocumentPreview.ShowHexView = true;
            this.tbcntrlDocumentPreview.ShowMailPropertiesView = false;
            this.tbcntrlDocumentPreview.ShowNormalAttachmentView = true;
            this.tbcntrlDocumentPreview.ShowNormalMailView = false;
            this.tbcntrlDocumentPreview.Size = new System.Drawing.Size(812, 427);
            this.tbcntrlDocumentPreview.TabIndex = 2;
            this.tbcntrlDocumentPreview.TabsVisibility = null;
            this.tbcntrlDocumentPreview.ViewContainer = null;
            this.tbcntrlDocumentPreview.ViewParent = null;
            // 
            // picbxImage
            // 
            this.picbxImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picbxImage.Location = new System.Drawing.Point(0, 0);
            this.picbxImage.Margin = new System.Windows.Forms.Padding(0);
            this.picbxImage.Name = "picbxImage";
            this.picbxImage.Size = new System.Drawing.Size(812, 427);
            this.picbxImage.TabIndex = 1;
            this.picbxImage.TabStop = false;
            // 
            // tbcntrlMailTabCntrl
            // 
            this.tbcntrlMailTabCntrl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tbcntrlMailTabCntrl.BackColor = System.Drawing.Color.Transparent;
            this.tbcntrlMailTabCntrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbcntrlMailTabCntrl.IsBusy = false;
            this.tbcntrlMailTabCntrl.IsDisplayed = false;
            this.tbcntrlMailTabCntrl.Location = new System.Drawing.Point(0, 0);
            this.tbcntrlMailTabCntrl.Margin = new System.Windows.Forms.Padding(0);
            this.tbcntrlMailTabCntrl.Name = "tbcntrlMailTabCntrl";
            this.tbcntrlMailTabCntrl.ShowAttachmentView = false;
            this.tbcntrlMailTabCntrl.ShowCommentsView = false;
            this.tbcntrlMailTabCntrl.ShowHexView = false;
            this.tbcntrlMailTabCntrl.ShowHTMLView = false;
            this.tbcntrlMailTabCntrl.ShowMailPropertiesView = false;
            this.tbcntrlMailTabCntrl.ShowMessageHeaderView = false;
            this.tbcntrlMailTabCntrl.ShowMIMEView = false;
            this.tbcntrlMailTabCntrl.ShowNormalMailView = false;
            this.tbcntrlMailTabCntrl.ShowRTFView = false;
            this.tbcntrlMailTabCntrl.Size = new System.Drawing.Size(812, 427);
            this.tbcntrlMailTabCntrl.SplitterOrientation = System.Windows.Forms.Orientation.Vertical;
            this.tbcntrlMailTabCntrl.TabIndex = 0;
            this.tbcntrlMailTabCntrl.TabsVisibility = null;
            this.tbcntrlMailTabCntrl.ViewContainer = null;
            this.tbcntrlMailTabCntrl.ViewParent = null;
            // 
            // Preview
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(812, 487);
            this.Controls.Add(this.sysTableLayoutPanelMain);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Preview";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Preview";
            this.sysTableLayoutPanelMain.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctrbxIcon)).EndInit();
            this.pnlBottom.ResumeLayout(false);
            this.pnlMiddle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picbxImage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}

namespace TORTEZA.FileSystemUIComponent
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using SysFramework.Tools.SysPanel;     
    using SysFramework.Tools.SysLabel;
    using SysFramework.Tools.SysProgressBar;   
    using SysFramework.Tools.SysTableLayout;

    public class PromotingView : Form
    {
        #region [ Constructor ]
        public PromotingView()
        {
            InitializeComponent();
            TORTEZA.FileSystemUIComponent.Classes.ApplicationFontSettings.Instance().ChangeFont(this);
        }
        #endregion

        #region [ Event Handling ]
        private void PromotingView_Load(object sender, EventArgs e)
        {
        }
        #endregion
        
        #region [ Views ]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PromotingView));
            this.sysTableLayoutPanelMain = new SysFramework.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelBottom = new SysFramework.Tools.SysPanel.SysPanel();
            this.webBrowserPromoteImage = new System.Windows.Forms.WebBrowser();

            this.sysTableLayoutPanelMain.SuspendLayout();
            this.sysPanelBottom.SuspendLayout();
            this.SuspendLayout();

            this.sysTableLayoutPanelMain.ColumnCount = 1;
            this.sysTableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanelMain.Controls.Add(this.sysPanelBottom, 0, 0);
            this.sysTableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanelMain.Name = "sysTableLayoutPanelMain";
            this.sysTableLayoutPanelMain.RowCount = 1;
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.sysTableLayoutPanelMain.Size = new System.Drawing.Size(281, 662);
            this.sysTableLayoutPanelMain.TabIndex = 0;

            this.sysPanelBottom.Controls.Add(this.webBrowserPromoteImage);
            this.sysPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelBottom.DoubleBuffer = false;
            this.sysPanelBottom.IsCurledEdge = false;
            this.sysPanelBottom.Location = new System.Drawing.Point(0, 0);
            this.sysPanelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelBottom.Movable = false;
            this.sysPanelBottom.Name = "sysPanelBottom";
            this.sysPanelBottom.PanelBorderColor = SysFramework.Tools.SysPanel.SysPanel.MyEnum.None;
            this.sysPanelBottom.Size = new System.Drawing.Size(281, 662);
            this.sysPanelBottom.TabIndex = 1;

            this.webBrowserPromoteImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserPromoteImage.Location = new System.Drawing.Point(0, 0);
            this.webBrowserPromoteImage.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserPromoteImage.Size = new System.Drawing.Size(281, 662);
            this.webBrowserPromoteImage.Name = "webBrowserPromoteImage";
            this.webBrowserPromoteImage.TabIndex = 0;
            this.webBrowserPromoteImage.Url = new System.Uri("http://www.promo-vendor.example/ad3.html", System.UriKind.Absolute);

            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(281, 662);
            this.Controls.Add(this.sysTableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PromotingView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "PrinoVex";
            this.Load += new System.EventHandler(this.PromotingView_Load);

            this.sysTableLayoutPanelMain.ResumeLayout(false);
            this.sysPanelBottom.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private SysTableLayoutPanel sysTableLayoutPanelMain;
        private SysPanel sysPanelBottom;
        private System.Windows.Forms.WebBrowser webBrowserPromoteImage;
        
        #endregion

        #region [ Private Variables ]
        private System.ComponentModel.IContainer components = null;        
        #endregion        
    }
}

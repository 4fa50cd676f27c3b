/*
 * Shows a borderless, screen-centred dialog where the user picks a scan type and a file-type
 * filter, then passes that choice to the presenter returned by
 * ScanOptionsViewPresenter.GetPresenterInstance. The constructor builds the controls and then
 * applies the application font. Only the OK button's handler reads the controls. It turns the
 * radio buttons into a scan type and a filter value, stores both on the presenter and hides the
 * form, so the last selections are still on the controls if the form is shown again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using TORTEZA.FileSystemUIComponent.Classes;
using TORTEZA.FileSystemUIComponent.Presenter;

namespace TORTEZA.FileSystemUIComponent.View
{
    /// <summary>
    /// Form to allow the user to change the default scan option for the file scanner.
    /// </summary>
    public class ScanOptionsView : Form
    {
        /// <summary>
        /// Stays null until the first OK click fetches the presenter. Later clicks reuse the same
        /// reference.
        /// </summary>
        ScanOptionsViewPresenter objScanOptViewP;

        private System.ComponentModel.IContainer components = null;
        private SysFramework.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanelMain;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelBottom;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelTop;
        private SysFramework.Tools.SysPictureBox.SysPictureBox sysPictureBoxTitle;
        private SysFramework.Tools.SysLabel.SysLabel sysLabelTitle;
        private SysFramework.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanelBottom;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelScanTypeLabel;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelScanFilterLabel;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelNormalScan;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelScanFilters1;
        private SysFramework.Tools.SysLabel.SysLabel sysLabelScanType;
        private SysFramework.Tools.SysLabel.SysLabel sysLabelScanFilter;
        private SysFramework.Tools.SysRadioButton.SysRadioButton sysRadioButtonNormal;
        private SysFramework.Tools.SysLabel.SysLabel sysLabelScanDescription;
        private SysFramework.Tools.SysRadioButton.SysRadioButton sysRadioButtonAll;
        private SysFramework.Tools.SysRadioButton.SysRadioButton sysRadioButtonOST;
        private SysFramework.Tools.SysRadioButton.SysRadioButton sysRadioButtonMBOX;
        private SysFramework.Tools.SysRadioButton.SysRadioButton sysRadioButtonAdvance;
        private SysFramework.Tools.SysRadioButton.SysRadioButton sysRadioButtonPST;
        private SysFramework.Tools.SysRadioButton.SysRadioButton sysRadioButtonEDB;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelBottomRight;
        private SysFramework.Tools.SysButton.SysButton sysButtonOK;

        #region User Methods

        public ScanOptionsView()
        {
            InitializeComponent();

            // Must follow InitializeComponent, because the controls whose font it changes are only
            // created there.
            ApplicationFontSettings.Instance().ChangeFont(this);
        }

        #endregion

        #region Control Events

        private void sysButtonOK_Click(object sender, EventArgs e)
        {
            TORTEZA.FileSystemItems.ScanType lclScanType;
            // A new filter value is built on every click, so no flag carries over from an earlier
            // click.
            TORTEZA.FileSystemItems.SCAN_FILTER lclScanFilter = new TORTEZA.FileSystemItems.SCAN_FILTER();

            if (objScanOptViewP == null)
                objScanOptViewP = ScanOptionsViewPresenter.GetPresenterInstance();

            // Anything other than Normal being checked maps to ADVANCE_SCAN, including the case
            // where neither button is checked.
            if (sysRadioButtonNormal.Checked == true)
                lclScanType = FileSystemItems.ScanType.NORMAL_SCAN;
            else
                lclScanType = FileSystemItems.ScanType.ADVANCE_SCAN;

            // Each flag copies one filter button. The designer starts with All checked, so an
            // untouched form yields ALL true and EDB, OST, PST and MBOX false.
            lclScanFilter.ALL = sysRadioButtonAll.Checked;
            lclScanFilter.EDB = sysRadioButtonEDB.Checked;
            lclScanFilter.OST = sysRadioButtonOST.Checked;
            lclScanFilter.PST = sysRadioButtonPST.Checked;
            lclScanFilter.MBOX = sysRadioButtonMBOX.Checked;

            // The presenter gets the filter and the scan type only here, and only when OK is
            // pressed.
            objScanOptViewP.m_ScanFilter = lclScanFilter;
            objScanOptViewP.m_ScanType = lclScanType;

            // Hides the form instead of closing it, so the form and its current selections are
            // kept for the next showing.
            Visible = false;
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposes the components container, when one was created.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a title strip above a three-row grid. The rows hold the scan type buttons, the
        /// filter buttons and the OK button. Layout is suspended while controls are added and
        /// resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScanOptionsView));
            this.sysTableLayoutPanelMain = new SysFramework.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelBottom = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysTableLayoutPanelBottom = new SysFramework.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelScanTypeLabel = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysLabelScanType = new SysFramework.Tools.SysLabel.SysLabel();
            this.sysPanelScanFilterLabel = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysLabelScanFilter = new SysFramework.Tools.SysLabel.SysLabel();
            this.sysPanelNormalScan = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysRadioButtonAdvance = new SysFramework.Tools.SysRadioButton.SysRadioButton();
            this.sysLabelScanDescription = new SysFramework.Tools.SysLabel.SysLabel();
            this.sysRadioButtonNormal = new SysFramework.Tools.SysRadioButton.SysRadioButton();
            this.sysPanelScanFilters1 = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysRadioButtonPST = new SysFramework.Tools.SysRadioButton.SysRadioButton();
            this.sysRadioButtonEDB = new SysFramework.Tools.SysRadioButton.SysRadioButton();
            this.sysRadioButtonMBOX = new SysFramework.Tools.SysRadioButton.SysRadioButton();
            this.sysRadioButtonOST = new SysFramework.Tools.SysRadioButton.SysRadioButton();
            this.sysRadioButtonAll = new SysFramework.Tools.SysRadioButton.SysRadioButton();
            this.sysPanelBottomRight = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysButtonOK = new SysFramework.Tools.SysButton.SysButton();
            this.sysPanelTop = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysLabelTitle = new SysFramework.Tools.SysLabel.SysLabel();
            this.sysPictureBoxTitle = new SysFramework.Tools.SysPictureBox.SysPictureBox();
            this.sysTableLayoutPanelMain.SuspendLayout();
            this.sysPanelBottom.SuspendLayout();
            this.sysTableLayoutPanelBottom.SuspendLayout();
            this.sysPanelScanTypeLabel.SuspendLayout();
            this.sysPanelScanFilterLabel.SuspendLayout();
            this.sysPanelNormalScan.SuspendLayout();
            this.sysPanelScanFilters1.SuspendLayout();
            this.sysPanelBottomRight.SuspendLayout();
            this.sysPanelTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBoxTitle)).BeginInit();
            this.SuspendLayout();
            // 
            // sysTableLayoutPanelMain
            // 
            this.sysTableLayoutPanelMain.ColumnCount = 1;
            this.sysTableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.sysTableLayoutPanelMain.Controls.Add(this.sysPanelBottom, 0, 1);
            this.sysTableLayoutPanelMain.Controls.Add(this.sysPanelTop, 0, 0);
            this.sysTableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanelMain.Name = "sysTableLayoutPanelMain";
            this.sysTableLayoutPanelMain.RowCount = 2;
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 15.81633F));
            this.sysTableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 84.18367F));
            this.sysTableLayoutPanelMain.Size = new System.Drawing.Size(554, 196);
            this.sysTableLayoutPanelMain.TabIndex = 0;
            // 
            // sysPanelBottom
            // 
            this.sysPanelBottom.BackColor = System.Drawing.Color.FromArgb(228, 237, 254);
            this.sysPanelBottom.Controls.Add(this.sysTableLayoutPanelBottom);
            this.sysPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelBottom.DoubleBuffer = false;
            this.sysPanelBottom.IsCurledEdge = false;
            this.sysPanelBottom.Location = new System.Drawing.Point(0, 31);
            this.sysPanelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelBottom.Movable = false;
            this.sysPanelBottom.Name = "sysPanelBottom";
            this.sysPanelBottom.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelBottom.Size = new System.Drawing.Size(554, 165);
            this.sysPanelBottom.TabIndex = 0;
            // 
            // sysTableLayoutPanelBottom
            // 
            this.sysTableLayoutPanelBottom.ColumnCount = 2;
            this.sysTableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 22.56318F));
            this.sysTableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 77.43682F));
            this.sysTableLayoutPanelBottom.Controls.Add(this.sysPanelScanTypeLabel, 0, 0);
            this.sysTableLayoutPanelBottom.Controls.Add(this.sysPanelScanFilterLabel, 0, 1);
            this.sysTableLayoutPanelBottom.Controls.Add(this.sysPanelNormalScan, 1, 0);
            this.sysTableLayoutPanelBottom.Controls.Add(this.sysPanelScanFilters1, 1, 1);
            this.sysTableLayoutPanelBottom.Controls.Add(this.sysPanelBottomRight, 1, 2);
            this.sysTableLayoutPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelBottom.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanelBottom.Name = "sysTableLayoutPanelBottom";
            this.sysTableLayoutPanelBottom.RowCount = 3;
            this.sysTableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 40.625F));
            this.sysTableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 59.375F));
            this.sysTableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 37F));
            this.sysTableLayoutPanelBottom.Size = new System.Drawing.Size(554, 165);
            this.sysTableLayoutPanelBottom.TabIndex = 0;
            // 
            // sysPanelScanTypeLabel
            // 
            this.sysPanelScanTypeLabel.Controls.Add(this.sysLabelScanType);
            this.sysPanelScanTypeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelScanTypeLabel.DoubleBuffer = false;
            this.sysPanelScanTypeLabel.IsCurledEdge = false;
            this.sysPanelScanTypeLabel.Location = new System.Drawing.Point(0, 0);
            this.sysPanelScanTypeLabel.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelScanTypeLabel.Movable = false;
            this.sysPanelScanTypeLabel.Name = "sysPanelScanTypeLabel";
            this.sysPanelScanTypeLabel.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelScanTypeLabel.Size = new System.Drawing.Size(125, 52);
            this.sysPanelScanTypeLabel.TabIndex = 0;
            // 
            // sysLabelScanType
            // 
            this.sysLabelScanType.AutoSize = true;
            this.sysLabelScanType.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabelScanType.Location = new System.Drawing.Point(12, 19);
            this.sysLabelScanType.Movable = false;
            this.sysLabelScanType.Name = "sysLabelScanType";
            this.sysLabelScanType.Size = new System.Drawing.Size(101, 13);
            this.sysLabelScanType.TabIndex = 0;
            this.sysLabelScanType.Text = "Select Scan Type : ";
            // 
            // sysPanelScanFilterLabel
            // 
            this.sysPanelScanFilterLabel.Controls.Add(this.sysLabelScanFilter);
            this.sysPanelScanFilterLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelScanFilterLabel.DoubleBuffer = false;
            this.sysPanelScanFilterLabel.IsCurledEdge = false;
            this.sysPanelScanFilterLabel.Location = new System.Drawing.Point(0, 52);
            this.sysPanelScanFilterLabel.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelScanFilterLabel.Movable = false;
            this.sysPanelScanFilterLabel.Name = "sysPanelScanFilterLabel";
            this.sysPanelScanFilterLabel.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelScanFilterLabel.Size = new System.Drawing.Size(125, 76);
            this.sysPanelScanFilterLabel.TabIndex = 1;
            // 
            // sysLabelScanFilter
            // 
            this.sysLabelScanFilter.AutoSize = true;
            this.sysLabelScanFilter.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabelScanFilter.Location = new System.Drawing.Point(12, 24);
            this.sysLabelScanFilter.Movable = false;
            this.sysLabelScanFilter.Name = "sysLabelScanFilter";
            this.sysLabelScanFilter.Size = new System.Drawing.Size(102, 13);
            this.sysLabelScanFilter.TabIndex = 1;
            this.sysLabelScanFilter.Text = "Select Scan Filter : ";
            // 
            // sysPanelNormalScan
            // 
            this.sysPanelNormalScan.Controls.Add(this.sysRadioButtonAdvance);
            this.sysPanelNormalScan.Controls.Add(this.sysLabelScanDescription);
            this.sysPanelNormalScan.Controls.Add(this.sysRadioButtonNormal);
            this.sysPanelNormalScan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelNormalScan.DoubleBuffer = false;
            this.sysPanelNormalScan.IsCurledEdge = false;
            this.sysPanelNormalScan.Location = new System.Drawing.Point(125, 0);
            this.sysPanelNormalScan.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelNormalScan.Movable = false;
            this.sysPanelNormalScan.Name = "sysPanelNormalScan";
            this.sysPanelNormalScan.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelNormalScan.Size = new System.Drawing.Size(429, 52);
            this.sysPanelNormalScan.TabIndex = 2;
            // 
            // sysRadioButtonAdvance
            // 
            this.sysRadioButtonAdvance.AutoSize = true;
            this.sysRadioButtonAdvance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysRadioButtonAdvance.Location = new System.Drawing.Point(264, 17);
            this.sysRadioButtonAdvance.Name = "sysRadioButtonAdvance";
            this.sysRadioButtonAdvance.Size = new System.Drawing.Size(68, 17);
            this.sysRadioButtonAdvance.TabIndex = 4;
            this.sysRadioButtonAdvance.Text = "Advance";
            this.sysRadioButtonAdvance.UseVisualStyleBackColor = true;
            // 
            // sysLabelScanDescription
            // 
            this.sysLabelScanDescription.AutoSize = true;
            this.sysLabelScanDescription.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabelScanDescription.Location = new System.Drawing.Point(30, 35);
            this.sysLabelScanDescription.Movable = false;
            this.sysLabelScanDescription.Name = "sysLabelScanDescription";
            this.sysLabelScanDescription.Size = new System.Drawing.Size(142, 13);
            this.sysLabelScanDescription.TabIndex = 3;
            this.sysLabelScanDescription.Text = "Scans normal file and folders";
            // 
            // sysRadioButtonNormal
            // 
            this.sysRadioButtonNormal.AutoSize = true;
            this.sysRadioButtonNormal.Checked = true;
            this.sysRadioButtonNormal.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysRadioButtonNormal.Location = new System.Drawing.Point(33, 15);
            this.sysRadioButtonNormal.Name = "sysRadioButtonNormal";
            this.sysRadioButtonNormal.Size = new System.Drawing.Size(62, 17);
            this.sysRadioButtonNormal.TabIndex = 0;
            this.sysRadioButtonNormal.TabStop = true;
            this.sysRadioButtonNormal.Text = "Normal";
            this.sysRadioButtonNormal.UseVisualStyleBackColor = true;
            // 
            // sysPanelScanFilters1
            // 
            this.sysPanelScanFilters1.Controls.Add(this.sysRadioButtonPST);
            this.sysPanelScanFilters1.Controls.Add(this.sysRadioButtonEDB);
            this.sysPanelScanFilters1.Controls.Add(this.sysRadioButtonMBOX);
            this.sysPanelScanFilters1.Controls.Add(this.sysRadioButtonOST);
            this.sysPanelScanFilters1.Controls.Add(this.sysRadioButtonAll);
            this.sysPanelScanFilters1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelScanFilters1.DoubleBuffer = false;
            this.sysPanelScanFilters1.IsCurledEdge = false;
            this.sysPanelScanFilters1.Location = new System.Drawing.Point(125, 52);
            this.sysPanelScanFilters1.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelScanFilters1.Movable = false;
            this.sysPanelScanFilters1.Name = "sysPanelScanFilters1";
            this.sysPanelScanFilters1.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelScanFilters1.Size = new System.Drawing.Size(429, 76);
            this.sysPanelScanFilters1.TabIndex = 4;
            // 
            // sysRadioButtonPST
            // 
            this.sysRadioButtonPST.AutoSize = true;
            this.sysRadioButtonPST.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysRadioButtonPST.Location = new System.Drawing.Point(264, 33);
            this.sysRadioButtonPST.Name = "sysRadioButtonPST";
            this.sysRadioButtonPST.Size = new System.Drawing.Size(42, 17);
            this.sysRadioButtonPST.TabIndex = 6;
            this.sysRadioButtonPST.Text = "PST";
            this.sysRadioButtonPST.UseVisualStyleBackColor = true;
            // 
            // sysRadioButtonEDB
            // 
            this.sysRadioButtonEDB.AutoSize = true;
            this.sysRadioButtonEDB.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysRadioButtonEDB.Location = new System.Drawing.Point(264, 10);
            this.sysRadioButtonEDB.Name = "sysRadioButtonEDB";
            this.sysRadioButtonEDB.Size = new System.Drawing.Size(46, 17);
            this.sysRadioButtonEDB.TabIndex = 5;
            this.sysRadioButtonEDB.Text = "EDB";
            this.sysRadioButtonEDB.UseVisualStyleBackColor = true;
            // 
            // sysRadioButtonMBOX
            // 
            this.sysRadioButtonMBOX.AutoSize = true;
            this.sysRadioButtonMBOX.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysRadioButtonMBOX.Location = new System.Drawing.Point(33, 55);
            this.sysRadioButtonMBOX.Name = "sysRadioButtonMBOX";
            this.sysRadioButtonMBOX.Size = new System.Drawing.Size(57, 17);
            this.sysRadioButtonMBOX.TabIndex = 4;
            this.sysRadioButtonMBOX.Text = "MBOX";
            this.sysRadioButtonMBOX.UseVisualStyleBackColor = true;
            // 
            // sysRadioButtonOST
            // 
            this.sysRadioButtonOST.AutoSize = true;
            this.sysRadioButtonOST.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysRadioButtonOST.Location = new System.Drawing.Point(33, 33);
            this.sysRadioButtonOST.Name = "sysRadioButtonOST";
            this.sysRadioButtonOST.Size = new System.Drawing.Size(45, 17);
            this.sysRadioButtonOST.TabIndex = 3;
            this.sysRadioButtonOST.Text = "OST";
            this.sysRadioButtonOST.UseVisualStyleBackColor = true;
            // 
            // sysRadioButtonAll
            // 
            this.sysRadioButtonAll.AutoSize = true;
            this.sysRadioButtonAll.Checked = true;
            this.sysRadioButtonAll.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysRadioButtonAll.Location = new System.Drawing.Point(33, 10);
            this.sysRadioButtonAll.Name = "sysRadioButtonAll";
            this.sysRadioButtonAll.Size = new System.Drawing.Size(38, 17);
            this.sysRadioButtonAll.TabIndex = 1;
            this.sysRadioButtonAll.TabStop = true;
            this.sysRadioButtonAll.Text = "All";
            this.sysRadioButtonAll.UseVisualStyleBackColor = true;
            // 
            // sysPanelBottomRight
            // 
            this.sysPanelBottomRight.Controls.Add(this.sysButtonOK);
            this.sysPanelBottomRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelBottomRight.DoubleBuffer = false;
            this.sysPanelBottomRight.IsCurledEdge = false;
            this.sysPanelBottomRight.Location = new System.Drawing.Point(125, 128);
            this.sysPanelBottomRight.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelBottomRight.Movable = false;
            this.sysPanelBottomRight.Name = "sysPanelBottomRight";
            this.sysPanelBottomRight.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelBottomRight.Size = new System.Drawing.Size(429, 37);
            this.sysPanelBottomRight.TabIndex = 5;
            // 
            // sysButtonOK
            // 
            this.sysButtonOK.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.sysButtonOK.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysButtonOK.ForeColor = System.Drawing.Color.MidnightBlue;
            this.sysButtonOK.Location = new System.Drawing.Point(333, 8);
            this.sysButtonOK.Name = "sysButtonOK";
            this.sysButtonOK.Size = new System.Drawing.Size(75, 23);
            this.sysButtonOK.TabIndex = 0;
            this.sysButtonOK.Text = "OK";
            this.sysButtonOK.UseVisualStyleBackColor = true;
            this.sysButtonOK.Click += new System.EventHandler(this.sysButtonOK_Click);
            // 
            // sysPanelTop
            // 
            this.sysPanelTop.BackgroundImage = global::TORTEZA.FileSystemUIComponent.Properties.Resources.TitleBack;
            this.sysPanelTop.Controls.Add(this.sysLabelTitle);
            this.sysPanelTop.Controls.Add(this.sysPictureBoxTitle);
            this.sysPanelTop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelTop.DoubleBuffer = false;
            this.sysPanelTop.IsCurledEdge = false;
            this.sysPanelTop.Location = new System.Drawing.Point(0, 0);
            this.sysPanelTop.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelTop.Movable = false;
            this.sysPanelTop.Name = "sysPanelTop";
            this.sysPanelTop.PanelBorderColor = default(SysFramework.Tools.SysPanel.SysPanel.MyEnum);
            this.sysPanelTop.Size = new System.Drawing.Size(554, 31);
            this.sysPanelTop.TabIndex = 1;
            // 
            // sysLabelTitle
            // 
            this.sysLabelTitle.AutoSize = true;
            this.sysLabelTitle.BackColor = System.Drawing.Color.Transparent;
            this.sysLabelTitle.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabelTitle.ForeColor = System.Drawing.Color.White;
            this.sysLabelTitle.Location = new System.Drawing.Point(29, 8);
            this.sysLabelTitle.Movable = false;
            this.sysLabelTitle.Name = "sysLabelTitle";
            this.sysLabelTitle.Size = new System.Drawing.Size(79, 15);
            this.sysLabelTitle.TabIndex = 1;
            this.sysLabelTitle.Text = "Scan Options";
            // 
            // sysPictureBoxTitle
            // 
            this.sysPictureBoxTitle.BackColor = System.Drawing.Color.Transparent;
            this.sysPictureBoxTitle.Location = new System.Drawing.Point(3, 5);
            this.sysPictureBoxTitle.Name = "sysPictureBoxTitle";
            this.sysPictureBoxTitle.Size = new System.Drawing.Size(19, 18);
            this.sysPictureBoxTitle.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.sysPictureBoxTitle.TabIndex = 0;
            this.sysPictureBoxTitle.TabStop = false;
            // 
            // ScanOptionsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(554, 196);
            this.Controls.Add(this.sysTableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ScanOptionsView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ScanOptionsView";
            this.sysTableLayoutPanelMain.ResumeLayout(false);
            this.sysPanelBottom.ResumeLayout(false);
            this.sysTableLayoutPanelBottom.ResumeLayout(false);
            this.sysPanelScanTypeLabel.ResumeLayout(false);
            this.sysPanelScanTypeLabel.PerformLayout();
            this.sysPanelScanFilterLabel.ResumeLayout(false);
            this.sysPanelScanFilterLabel.PerformLayout();
            this.sysPanelNormalScan.ResumeLayout(false);
            this.sysPanelNormalScan.PerformLayout();
            this.sysPanelScanFilters1.ResumeLayout(false);
            this.sysPanelScanFilters1.PerformLayout();
            this.sysPanelBottomRight.ResumeLayout(false);
            this.sysPanelTop.ResumeLayout(false);
            this.sysPanelTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sysPictureBoxTitle)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CG.Controls.NavigationBar;
using SysFramework.Tools;
using SysFramework.Tools.SysTableLayout;
using SysFramework.Tools.SysPanel;
using SysFramework.Tools.SysToolStrip;
using SysFramework.Tools.SysLabel;
using SysFramework.Tools.SysTreeView;
using SysFramework.Widgets;
using SysFramework.Tools.SysMenuStrip;
using LogicNP.FolderViewControl;
namespace TORTEZA.FileSystemUIComponent
{
    
    public partial class FileSystemUIComponent : Form
    {
        /// <summary>
        /// Layout is suspended on every container first and resumed only at the end, so rows of 51,
        /// fill and 25 pixels get computed once.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            CG.Controls.NavigationBar.Office2007NavigationBarRenderer office2007NavigationBarRenderer = new CG.Controls.NavigationBar.Office2007NavigationBarRenderer();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(global::TORTEZA.FileSystemUIComponent.FileSystemUIComponent));
            this.tableLayoutPanel_Main = new SysFramework.Tools.SysTableLayout.SysTableLayoutPanel();
            this.panel_Body = new SysFramework.Tools.SysPanel.SysPanel();
            this.nonFlickerSplitContainer_Navigate = new NonFlickerSplitContainer();
            this.exNavigationBar = new CG.Controls.NavigationBar.ExNavigationBar();
            this.exNavigationPanelSearch = new CG.Controls.NavigationBar.ExNavigationPanel();
            this.sysTreeViewSearch = new SysFramework.Tools.SysTreeView.SysTreeView();
            this.exNavigationPanelExplore = new CG.Controls.NavigationBar.ExNavigationPanel();
            this.sysTreeViewExplore = new SysFramework.Tools.SysTreeView.SysTreeView();
            this.sysPanel_Taskbar = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysTableLayoutPanelBottom = new SysFramework.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysPanelBottomDeleted = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysLabelDeleted = new SysFramework.Tools.SysLabel.SysLabel();
            this.sysPanelBottomPicture = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysLabelCurrentFolder = new SysFramework.Tools.SysLabel.SysLabel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.sysLabelScanning = new SysFramework.Tools.SysLabel.SysLabel();
            this.sysTableLayoutPanel_Top = new SysFramework.Tools.SysTableLayout.SysTableLayoutPanel();
            this.panel_Top = new SysFramework.Tools.SysPanel.SysPanel();
            this.sysLabelSelectLanguage = new SysFramework.Tools.SysLabel.SysLabel();
            this.comboBxListOfLanguages = new System.Windows.Forms.ComboBox();
            this.menuStrip = new SysFramework.Tools.SysMenuStrip.SysMenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scanFileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ExtractToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.Extract_as_orig_toolStripMnuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.closeAltCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BuyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.upgradeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutUsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpContentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemBuy = new System.Windows.Forms.ToolStripMenuItem();
            this.checkPrerequisiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sysTableLayoutPanel_Views = new SysFramework.Tools.SysTableLayout.SysTableLayoutPanel();
            this.sysToolStrip = new SysFramework.Tools.SysToolStrip.SysToolStrip();
            this.toolStripBtnBack = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtnForward = new System.Windows.Forms.ToolStripButton();
            this.toolStrpBtnRefresh = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn_Extract = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn_Open = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn_Close = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn_Exit = new System.Windows.Forms.ToolStripButton();
            this.toolStrpBtn_UpgradeToPro = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn_ExtractAsOrig = new System.Windows.Forms.ToolStripButton();
            this.toolStrpBtn_Buy = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn_Activate = new System.Windows.Forms.ToolStripButton();
            this.toolStripBtn_Pro = new System.Windows.Forms.ToolStripButton();
            this.backgroundWorkerScan = new System.ComponentModel.BackgroundWorker();
            this.folderBrowserDialog1 = new LogicNP.FolderViewControl.FolderBrowserDialog(this.components);
            this.tableLayoutPanel_Main.SuspendLayout();
            this.panel_Body.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nonFlickerSplitContainer_Navigate)).BeginInit();
            this.nonFlickerSplitContainer_Navigate.Panel1.SuspendLayout();
            this.nonFlickerSplitContainer_Navigate.SuspendLayout();
            this.exNavigationBar.SuspendLayout();
            this.exNavigationPanelSearch.SuspendLayout();
            this.exNavigationPanelExplore.SuspendLayout();
            this.sysPanel_Taskbar.SuspendLayout();
            this.sysTableLayoutPanelBottom.SuspendLayout();
            this.sysPanelBottomDeleted.SuspendLayout();
            this.panel1.SuspendLayout();
            this.sysTableLayoutPanel_Top.SuspendLayout();
            this.panel_Top.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.sysTableLayoutPanel_Views.SuspendLayout();
            this.sysToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel_Main
            // 
            this.tableLayoutPanel_Main.ColumnCount = 1;
            this.tableLayoutPanel_Main.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Main.Controls.Add(this.panel_Body, 0, 1);
            this.tableLayoutPanel_Main.Controls.Add(this.sysPanel_Taskbar, 0, 2);
            this.tableLayoutPanel_Main.Controls.Add(this.sysTableLayoutPanel_Top, 0, 0);
            this.tableLayoutPanel_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel_Main.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel_Main.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel_Main.Name = "tableLayoutPanel_Main";
            this.tableLayoutPanel_Main.RowCount = 3;
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel_Main.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel_Main.Size = new System.Drawing.Size(1084, 649);
            this.tableLayoutPanel_Main.TabIndex = 1;
            // 
            // panel_Body
            // 
            this.panel_Body.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.panel_Body.Controls.Add(this.nonFlickerSplitContainer_Navigate);
            this.panel_Body.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Body.DoubleBuffer = false;
            this.panel_Body.IsCurledEdge = false;
            this.panel_Body.Location = new System.Drawing.Point(0, 51);
            this.panel_Body.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Body.Movable = false;
            this.panel_Body.Name = "panel_Body";
            this.panel_Body.PanelBorderColor = SysFramework.Tools.SysPanel.SysPanel.MyEnum.None;
            this.panel_Body.Size = new System.Drawing.Size(1084, 573);
            this.panel_Body.TabIndex = 1;
            // 
            // nonFlickerSplitContainer_Navigate
            // 
            this.nonFlickerSplitContainer_Navigate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nonFlickerSplitContainer_Navigate.Location = new System.Drawing.Point(0, 0);
            this.nonFlickerSplitContainer_Navigate.Name = "nonFlickerSplitContainer_Navigate";
            // 
            // nonFlickerSplitContainer_Navigate.Panel1
            // 
            this.nonFlickerSplitContainer_Navigate.Panel1.BackColor = System.Drawing.SystemColors.Control;
            this.nonFlickerSplitContainer_Navigate.Panel1.Controls.Add(this.exNavigationBar);
            this.nonFlickerSplitContainer_Navigate.Size = new System.Drawing.Size(1084, 573);
            this.nonFlickerSplitContainer_Navigate.SplitterDistance = 227;
            this.nonFlickerSplitContainer_Navigate.TabIndex = 0;
            // 
            // exNavigationBar
            // 
            this.exNavigationBar.Controls.Add(this.exNavigationPanelSearch);
            this.exNavigationBar.Controls.Add(this.exNavigationPanelExplore);
            this.exNavigationBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.exNavigationBar.Expanded = true;
            this.exNavigationBar.Location = new System.Drawing.Point(0, 0);
            this.exNavigationBar.Name = "exNavigationBar";
            this.exNavigationBar.PanelsVisible = 2;
            office2007NavigationBarRenderer.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(101)))), ((int)(((byte)(147)))), ((int)(((byte)(207)))));
            office2007NavigationBarRenderer.PanelBackColor = System.Drawing.Color.White;
            this.exNavigationBar.Renderer = office2007NavigationBarRenderer;
            this.exNavigationBar.SelectedPanel = this.exNavigationPanelExplore;
            this.exNavigationBar.ShowExpandsionIndicator = false;
            this.exNavigationBar.Size = new System.Drawing.Size(227, 573);
            this.exNavigationBar.SplitterLocked = false;
            this.exNavigationBar.TabIndex = 0;
            this.exNavigationBar.Text = "exNavigationBar";
            this.exNavigationBar.Click += new System.EventHandler(this.exNavigationBar_Click);
            // 
            // exNavigationPanelSearch
            // 
            this.exNavigationPanelSearch.BackColor = System.Drawing.Color.White;
            this.exNavigationPanelSearch.Controls.Add(this.sysTreeViewSearch);
            this.exNavigationPanelSearch.FooterImage = global::TORTEZA.FileSystemUIComponent.Properties.Resources.search_16;
            this.exNavigationPanelSearch.InFooter = false;
            this.exNavigationPanelSearch.Location = new System.Drawing.Point(1, 25);
            this.exNavigationPanelSearch.Name = "exNavigationPanelSearch";
            this.exNavigationPanelSearch.PanelImage = global::TORTEZA.FileSystemUIComponent.Properties.Resources.Search;
            this.exNavigationPanelSearch.Size = new System.Drawing.Size(225, 447);
            this.exNavigationPanelSearch.TabIndex = 0;
            this.exNavigationPanelSearch.Text = "Search";
            this.exNavigationPanelSearch.Visible = false;
            this.exNavigationPanelSearch.Click += new System.EventHandler(this.exNavigationPanelSearch_Click);
            // 
            // sysTreeViewSearch
            // 
            this.sysTreeViewSearch.CheckBoxes = true;
            this.sysTreeViewSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTreeViewSearch.Location = new System.Drawing.Point(0, 0);
            this.sysTreeViewSearch.Margin = new System.Windows.Forms.Padding(0);
            this.sysTreeViewSearch.Name = "sysTreeViewSearch";
            this.sysTreeViewSearch.ShowLines = false;
            this.sysTreeViewSearch.ShowNodeToolTips = true;
            this.sysTreeViewSearch.Size = new System.Drawing.Size(225, 447);
            this.sysTreeViewSearch.TabIndex = 0;
            this.sysTreeViewSearch.TextDrawMode = System.Windows.Forms.TreeViewDrawMode.Normal;
            this.sysTreeViewSearch.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.sysTreeViewSearch_AfterCheck);
            this.sysTreeViewSearch.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.sysTreeViewSearch_BeforeExpand);
            this.sysTreeViewSearch.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.sysTreeViewSearch_AfterSelect);
            this.sysTreeViewSearch.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sysTreeViewSearch_MouseClick);
            // 
            // exNavigationPanelExplore
            // 
            this.exNavigationPanelExplore.BackColor = System.Drawing.Color.White;
            this.exNavigationPanelExplore.Controls.Add(this.sysTreeViewExplore);
            this.exNavigationPanelExplore.FooterImage = global::TORTEZA.FileSystemUIComponent.Properties.Resources.explore_16;
            this.exNavigationPanelExplore.InFooter = false;
            this.exNavigationPanelExplore.Location = new System.Drawing.Point(1, 25);
            this.exNavigationPanelExplore.Name = "exNavigationPanelExplore";
            this.exNavigationPanelExplore.PanelImage = global::TORTEZA.FileSystemUIComponent.Properties.Resources.explore;
            this.exNavigationPanelExplore.Size = new System.Drawing.Size(225, 447);
            this.exNavigationPanelExplore.TabIndex = 1;
            this.exNavigationPanelExplore.Text = "Explore";
            this.exNavigationPanelExplore.Click += new System.EventHandler(this.exNavigationPanelExplore_Click);
            // 
            // sysTreeViewExplore
            // 
            this.sysTreeViewExplore.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTreeViewExplore.HideSelection = false;
            this.sysTreeViewExplore.Location = new System.Drawing.Point(0, 0);
            this.sysTreeViewExplore.Name = "sysTreeViewExplore";
            this.sysTreeViewExplore.ShowLines = false;
            this.sysTreeViewExplore.ShowNodeToolTips = true;
            this.sysTreeViewExplore.Size = new System.Drawing.Size(225, 447);
            this.sysTreeViewExplore.TabIndex = 0;
            this.sysTreeViewExplore.TextDrawMode = System.Windows.Forms.TreeViewDrawMode.Normal;
            this.sysTreeViewExplore.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.sysTreeViewExplore_AfterCheck);
            this.sysTreeViewExplore.BeforeExpand += new System.Windows.Forms.TreeViewCancelEventHandler(this.SysTreeViewExplore_BeforeExpand);
            this.sysTreeViewExplore.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.SysTreeViewExplore_NodeMouseClick);
            this.sysTreeViewExplore.MouseClick += new System.Windows.Forms.MouseEventHandler(this.sysTreeViewExplore_MouseClick);
            // 
            // sysPanel_Taskbar
            // 
            this.sysPanel_Taskbar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.sysPanel_Taskbar.Controls.Add(this.sysTableLayoutPanelBottom);
            this.sysPanel_Taskbar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanel_Taskbar.DoubleBuffer = false;
            this.sysPanel_Taskbar.IsCurledEdge = false;
            this.sysPanel_Taskbar.Location = new System.Drawing.Point(0, 624);
            this.sysPanel_Taskbar.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanel_Taskbar.Movable = false;
            this.sysPanel_Taskbar.Name = "sysPanel_Taskbar";
            this.sysPanel_Taskbar.PanelBorderColor = SysFramework.Tools.SysPanel.SysPanel.MyEnum.None;
            this.sysPanel_Taskbar.Size = new System.Drawing.Size(1084, 25);
            this.sysPanel_Taskbar.TabIndex = 2;
            // 
            // sysTableLayoutPanelBottom
            // 
            this.sysTableLayoutPanelBottom.ColumnCount = 4;
            this.sysTableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 54.53515F));
            this.sysTableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.93197F));
            this.sysTableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 4.147031F));
            this.sysTableLayoutPanelBottom.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.31009F));
            this.sysTableLayoutPanelBottom.Controls.Add(this.sysPanelBottomDeleted, 3, 0);
            this.sysTableLayoutPanelBottom.Controls.Add(this.sysPanelBottomPicture, 2, 0);
            this.sysTableLayoutPanelBottom.Controls.Add(this.sysLabelCurrentFolder, 1, 0);
            this.sysTableLayoutPanelBottom.Controls.Add(this.panel1, 0, 0);
            this.sysTableLayoutPanelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanelBottom.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanelBottom.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanelBottom.Name = "sysTableLayoutPanelBottom";
            this.sysTableLayoutPanelBottom.RowCount = 1;
            this.sysTableLayoutPanelBottom.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanelBottom.Size = new System.Drawing.Size(1084, 25);
            this.sysTableLayoutPanelBottom.TabIndex = 0;
            // 
            // sysPanelBottomDeleted
            // 
            this.sysPanelBottomDeleted.Controls.Add(this.sysLabelDeleted);
            this.sysPanelBottomDeleted.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysPanelBottomDeleted.DoubleBuffer = false;
            this.sysPanelBottomDeleted.IsCurledEdge = false;
            this.sysPanelBottomDeleted.Location = new System.Drawing.Point(959, 0);
            this.sysPanelBottomDeleted.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelBottomDeleted.Movable = false;
            this.sysPanelBottomDeleted.Name = "sysPanelBottomDeleted";
            this.sysPanelBottomDeleted.PanelBorderColor = SysFramework.Tools.SysPanel.SysPanel.MyEnum.None;
            this.sysPanelBottomDeleted.Size = new System.Drawing.Size(125, 25);
            this.sysPanelBottomDeleted.TabIndex = 3;
            // 
            // sysLabelDeleted
            // 
            this.sysLabelDeleted.AutoSize = true;
            this.sysLabelDeleted.Font = new System.Drawing.Font("Segoe UI", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabelDeleted.Location = new System.Drawing.Point(2, 4);
            this.sysLabelDeleted.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sysLabelDeleted.Movable = false;
            this.sysLabelDeleted.Name = "sysLabelDeleted";
            this.sysLabelDeleted.Size = new System.Drawing.Size(0, 13);
            this.sysLabelDeleted.TabIndex = 0;
            // 
            // sysPanelBottomPicture
            // 
            this.sysPanelBottomPicture.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.sysPanelBottomPicture.BackColor = System.Drawing.Color.Red;
            this.sysPanelBottomPicture.DoubleBuffer = false;
            this.sysPanelBottomPicture.IsCurledEdge = false;
            this.sysPanelBottomPicture.Location = new System.Drawing.Point(925, 4);
            this.sysPanelBottomPicture.Margin = new System.Windows.Forms.Padding(0);
            this.sysPanelBottomPicture.Movable = false;
            this.sysPanelBottomPicture.Name = "sysPanelBottomPicture";
            this.sysPanelBottomPicture.PanelBorderColor = SysFramework.Tools.SysPanel.SysPanel.MyEnum.None;
            this.sysPanelBottomPicture.Size = new System.Drawing.Size(24, 17);
            this.sysPanelBottomPicture.TabIndex = 2;
            // 
            // sysLabelCurrentFolder
            // 
            this.sysLabelCurrentFolder.AutoSize = true;
            this.sysLabelCurrentFolder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysLabelCurrentFolder.Location = new System.Drawing.Point(593, 0);
            this.sysLabelCurrentFolder.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.sysLabelCurrentFolder.Movable = false;
            this.sysLabelCurrentFolder.Name = "sysLabelCurrentFolder";
            this.sysLabelCurrentFolder.Size = new System.Drawing.Size(320, 25);
            this.sysLabelCurrentFolder.TabIndex = 5;
            this.sysLabelCurrentFolder.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.sysLabelScanning);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(227, 25);
            this.panel1.TabIndex = 6;
            // 
            // sysLabelScanning
            // 
            this.sysLabelScanning.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.sysLabelScanning.AutoSize = true;
            this.sysLabelScanning.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabelScanning.Location = new System.Drawing.Point(1, 3);
            this.sysLabelScanning.Margin = new System.Windows.Forms.Padding(0);
            this.sysLabelScanning.Movable = false;
            this.sysLabelScanning.Name = "sysLabelScanning";
            this.sysLabelScanning.Size = new System.Drawing.Size(99, 20);
            this.sysLabelScanning.TabIndex = 4;
            this.sysLabelScanning.Text = "Scanning Folder : ";
            this.sysLabelScanning.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sysLabelScanning.UseCompatibleTextRendering = true;
            this.sysLabelScanning.Visible = false;
            // 
            // sysTableLayoutPanel_Top
            // 
            this.sysTableLayoutPanel_Top.ColumnCount = 1;
            this.sysTableLayoutPanel_Top.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanel_Top.Controls.Add(this.panel_Top, 0, 0);
            this.sysTableLayoutPanel_Top.Controls.Add(this.sysTableLayoutPanel_Views, 0, 1);
            this.sysTableLayoutPanel_Top.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanel_Top.Location = new System.Drawing.Point(0, 0);
            this.sysTableLayoutPanel_Top.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanel_Top.Name = "sysTableLayoutPanel_Top";
            this.sysTableLayoutPanel_Top.RowCount = 2;
            this.sysTableLayoutPanel_Top.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48.93617F));
            this.sysTableLayoutPanel_Top.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 51.06383F));
            this.sysTableLayoutPanel_Top.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.sysTableLayoutPanel_Top.Size = new System.Drawing.Size(1084, 51);
            this.sysTableLayoutPanel_Top.TabIndex = 3;
            // 
            // panel_Top
            // 
            this.panel_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.panel_Top.Controls.Add(this.sysLabelSelectLanguage);
            this.panel_Top.Controls.Add(this.comboBxListOfLanguages);
            this.panel_Top.Controls.Add(this.menuStrip);
            this.panel_Top.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_Top.DoubleBuffer = false;
            this.panel_Top.IsCurledEdge = false;
            this.panel_Top.Location = new System.Drawing.Point(0, 0);
            this.panel_Top.Margin = new System.Windows.Forms.Padding(0);
            this.panel_Top.Movable = false;
            this.panel_Top.Name = "panel_Top";
            this.panel_Top.PanelBorderColor = SysFramework.Tools.SysPanel.SysPanel.MyEnum.None;
            this.panel_Top.Size = new System.Drawing.Size(1084, 24);
            this.panel_Top.TabIndex = 0;
            // 
            // sysLabelSelectLanguage
            // 
            this.sysLabelSelectLanguage.AutoSize = true;
            this.sysLabelSelectLanguage.Dock = System.Windows.Forms.DockStyle.Right;
            this.sysLabelSelectLanguage.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sysLabelSelectLanguage.Location = new System.Drawing.Point(854, 0);
            this.sysLabelSelectLanguage.Margin = new System.Windows.Forms.Padding(0);
            this.sysLabelSelectLanguage.Movable = false;
            this.sysLabelSelectLanguage.Name = "sysLabelSelectLanguage";
            this.sysLabelSelectLanguage.Size = new System.Drawing.Size(91, 20);
            this.sysLabelSelectLanguage.TabIndex = 9;
            this.sysLabelSelectLanguage.Text = "Select Language :";
            this.sysLabelSelectLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.sysLabelSelectLanguage.UseCompatibleTextRendering = true;
            // 
            // comboBxListOfLanguages
            // 
            this.comboBxListOfLanguages.Dock = System.Windows.Forms.DockStyle.Right;
            this.comboBxListOfLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBxListOfLanguages.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBxListOfLanguages.ForeColor = System.Drawing.Color.SteelBlue;
            this.comboBxListOfLanguages.FormattingEnabled = true;
            this.comboBxListOfLanguages.Location = new System.Drawing.Point(945, 0);
            this.comboBxListOfLanguages.Margin = new System.Windows.Forms.Padding(20, 3, 3, 3);
            this.comboBxListOfLanguages.Name = "comboBxListOfLanguages";
            this.comboBxListOfLanguages.Size = new System.Drawing.Size(139, 21);
            this.comboBxListOfLanguages.TabIndex = 8;
            // 
            // menuStrip
            // 
            this.menuStrip.BackColor = System.Drawing.Color.Transparent;
            this.menuStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1084, 24);
            this.menuStrip.TabIndex = 1;
            this.menuStrip.Text = "menuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.scanFileToolStripMenuItem,
            this.ExtractToolStripMenuItem,
            this.Extract_as_orig_toolStripMnuItem,
            this.closeAltCToolStripMenuItem,
            this.BuyToolStripMenuItem,
            this.upgradeToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // scanFileToolStripMenuItem
            // 
            this.scanFileToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("scanFileToolStripMenuItem.Image")));
            this.scanFileToolStripMenuItem.Name = "scanFileToolStripMenuItem";
            this.scanFileToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.scanFileToolStripMenuItem.Text = "Open   (Ctrl+O)";
            this.scanFileToolStripMenuItem.ToolTipText = "Open(Ctrl+O)";
            this.scanFileToolStripMenuItem.Visible = false;
            this.scanFileToolStripMenuItem.Click += new System.EventHandler(this.scanFileToolStripMenuItem_Click);
            // 
            // ExtractToolStripMenuItem
            // 
            this.ExtractToolStripMenuItem.Enabled = false;
            this.ExtractToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ExtractToolStripMenuItem.Image")));
            this.ExtractToolStripMenuItem.Name = "ExtractToolStripMenuItem";
            this.ExtractToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.ExtractToolStripMenuItem.Text = "Save   (Ctrl+S)";
            this.ExtractToolStripMenuItem.Click += new System.EventHandler(this.ExtractToolStripMenuItem_Click);
            // 
            // Extract_as_orig_toolStripMnuItem
            // 
            this.Extract_as_orig_toolStripMnuItem.Enabled = false;
            this.Extract_as_orig_toolStripMnuItem.Image = global::TORTEZA.FileSystemUIComponent.Properties.Resources.extact_as_original_161;
            this.Extract_as_orig_toolStripMnuItem.Name = "Extract_as_orig_toolStripMnuItem";
            this.Extract_as_orig_toolStripMnuItem.Size = new System.Drawing.Size(170, 22);
            this.Extract_as_orig_toolStripMnuItem.Text = "Extract As Original";
            this.Extract_as_orig_toolStripMnuItem.Visible = false;
            this.Extract_as_orig_toolStripMnuItem.Click += new System.EventHandler(this.extract_As_OrigtoolStripMnuItem_Click);
            // 
            // closeAltCToolStripMenuItem
            // 
            this.closeAltCToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("closeAltCToolStripMenuItem.Image")));
            this.closeAltCToolStripMenuItem.Name = "closeAltCToolStripMenuItem";
            this.closeAltCToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.closeAltCToolStripMenuItem.Text = "Close      (Alt+C)";
            this.closeAltCToolStripMenuItem.ToolTipText = "Close (Alt+C)";
            this.closeAltCToolStripMenuItem.Visible = false;
            // 
            // BuyToolStripMenuItem
            // 
            this.BuyToolStripMenuItem.Image = global::TORTEZA.FileSystemUIComponent.Properties.Resources.buy1;
            this.BuyToolStripMenuItem.Name = "BuyToolStripMenuItem";
            this.BuyToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.BuyToolStripMenuItem.Text = "Buy   (Alt+B)";
            this.BuyToolStripMenuItem.Visible = false;
            this.BuyToolStripMenuItem.Click += new System.EventHandler(this.BuyToolStripMenuItem_Click);
            // 
            // upgradeToolStripMenuItem
            // 
            this.upgradeToolStripMenuItem.DoubleClickEnabled = true;
            this.upgradeToolStripMenuItem.Image = global::TORTEZA.FileSystemUIComponent.Properties.Resources.buy1;
            this.upgradeToolStripMenuItem.Name = "upgradeToolStripMenuItem";
            this.upgradeToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.upgradeToolStripMenuItem.Text = "Buy          (Alt+U)";
            this.upgradeToolStripMenuItem.Visible = false;
            this.upgradeToolStripMenuItem.Click += new System.EventHandler(this.upgradeToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Image = global::TORTEZA.FileSystemUIComponent.Properties.Resources.Exit;
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.exitToolStripMenuItem.Text = "Exit   (Alt+F4)";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.aboutUsToolStripMenuItem,
            this.helpContentsToolStripMenuItem,
            this.activateToolStripMenuItem,
            this.toolStripMenuItemBuy,
            this.checkPrerequisiteToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.ShortcutKeyDisplayString = "(F1)";
            this.helpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // aboutUsToolStripMenuItem
            // 
            this.aboutUsToolStripMenuItem.Image = global::TORTEZA.FileSystemUIComponent.Properties.Resources.About;
            this.aboutUsToolStripMenuItem.Name = "aboutUsToolStripMenuItem";
            this.aboutUsToolStripMenuItem.ShortcutKeyDisplayString = "(Alt+A)";
            this.aboutUsToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.aboutUsToolStripMenuItem.Text = "About Us";
            this.aboutUsToolStripMenuItem.Click += new System.EventHandler(this.aboutUsToolStripMenuItem_Click);
            // 
            // helpContentsToolStripMenuItem
            // 
            this.helpContentsToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("helpContentsToolStripMenuItem.Image")));
            this.helpContentsToolStripMenuItem.Name = "helpContentsToolStripMenuItem";
            this.helpContentsToolStripMenuItem.ShortcutKeyDisplayString = "(F1)";
            this.helpContentsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.helpContentsToolStripMenuItem.ShowShortcutKeys = false;
            this.helpContentsToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.helpContentsToolStripMenuItem.Text = "Help Contents";
            this.helpContentsToolStripMenuItem.Click += new System.EventHandler(this.helpContentsToolStripMenuItem_Click);
            // 
            // activateToolStripMenuItem
            // 
            this.activateToolStripMenuItem.Image = global::TORTEZA.FileSystemUIComponent.Properties.Resources.keychain;
            this.activateToolStripMenuItem.Name = "activateToolStripMenuItem";
            this.activateToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.activateToolStripMenuItem.Text = "Activate";
            this.activateToolStripMenuItem.Visible = false;
            this.activateToolStripMenuItem.Click += new System.EventHandler(this.activateToolStripMenuItem_Click);
            // 
            // toolStripMenuItemBuy
            // 
            this.toolStripMenuItemBuy.Image = global::TORTEZA.FileSystemUIComponent.Properties.Resources.buy1;
            this.toolStripMenuItemBuy.Name = "toolStripMenuItemBuy";
            this.toolStripMenuItemBuy.ShortcutKeyDisplayString = "(Alt+U)";
            this.toolStripMenuItemBuy.Size = new System.Drawing.Size(222, 22);
            this.toolStripMenuItemBuy.Text = "Buy";
            this.toolStripMenuItemBuy.Visible = false;
            this.toolStripMenuItemBuy.Click += new System.EventHandler(this.toolStripMenuItemBuy_Click);
            // 
            // checkPrerequisiteToolStripMenuItem
            // 
            this.checkPrerequisiteToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("checkPrerequisiteToolStripMenuItem.Image")));
            this.checkPrerequisiteToolStripMenuItem.Name = "checkPrerequisiteToolStripMenuItem";
            this.checkPrerequisiteToolStripMenuItem.ShortcutKeyDisplayString = "(Alt+P)";
            this.checkPrerequisiteToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
            this.checkPrerequisiteToolStripMenuItem.Text = "Check Pre-requisite";
            this.checkPrerequisiteToolStripMenuItem.Click += new System.EventHandler(this.checkPrerequisiteToolStripMenuItem_Click);
            // 
            // sysTableLayoutPanel_Views
            // 
            this.sysTableLayoutPanel_Views.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(191)))), ((int)(((byte)(219)))), ((int)(((byte)(255)))));
            this.sysTableLayoutPanel_Views.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Single;
            this.sysTableLayoutPanel_Views.ColumnCount = 1;
            this.sysTableLayoutPanel_Views.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanel_Views.Controls.Add(this.sysToolStrip, 0, 0);
            this.sysTableLayoutPanel_Views.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysTableLayoutPanel_Views.Location = new System.Drawing.Point(0, 24);
            this.sysTableLayoutPanel_Views.Margin = new System.Windows.Forms.Padding(0);
            this.sysTableLayoutPanel_Views.Name = "sysTableLayoutPanel_Views";
            this.sysTableLayoutPanel_Views.RowCount = 1;
            this.sysTableLayoutPanel_Views.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.sysTableLayoutPanel_Views.Size = new System.Drawing.Size(1084, 27);
            this.sysTableLayoutPanel_Views.TabIndex = 1;
            // 
            // sysToolStrip
            // 
            this.sysToolStrip.BackColor = System.Drawing.Color.Transparent;
            this.sysToolStrip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sysToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.sysToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripBtnBack,
            this.toolStripBtnForward,
            this.toolStrpBtnRefresh,
            this.toolStripBtn_Extract,
            this.toolStripBtn_Open,
            this.toolStripBtn_Close,
            this.toolStripBtn_Exit,
            this.toolStrpBtn_UpgradeToPro,
            this.toolStripBtn_ExtractAsOrig,
            this.toolStrpBtn_Buy,
            this.toolStripBtn_Activate,
            this.toolStripBtn_Pro});
            this.sysToolStrip.Location = new System.Drawing.Point(1, 1);
            this.sysToolStrip.Name = "sysToolStrip";
            this.sysToolStrip.Size = new System.Drawing.Size(1082, 25);
            this.sysToolStrip.TabIndex = 2;
            // 
            // toolStripBtnBack
            // 
            this.toolStripBtnBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnBack.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnBack.Image")));
            this.toolStripBtnBack.ImageTransparentColor = System.Drawing.Color.White;
            this.toolStripBtnBack.Name = "toolStripBtnBack";
            this.toolStripBtnBack.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnBack.Text = "toolStripBtnBack";
            this.toolStripBtnBack.ToolTipText = "Partition View(Alt+B)";
            this.toolStripBtnBack.Click += new System.EventHandler(this.toolStripBtnBack_Click);
            // 
            // toolStripBtnForward
            // 
            this.toolStripBtnForward.BackColor = System.Drawing.Color.Transparent;
            this.toolStripBtnForward.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.toolStripBtnForward.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripBtnForward.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtnForward.Image")));
            this.toolStripBtnForward.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.toolStripBtnForward.Name = "toolStripBtnForward";
            this.toolStripBtnForward.Size = new System.Drawing.Size(23, 22);
            this.toolStripBtnForward.Text = "toolStripButton1";
            this.toolStripBtnForward.ToolTipText = "Folder View(Alt+N)";
            this.toolStripBtnForward.Click += new System.EventHandler(this.toolStripBtnForward_Click);
            // 
            // toolStrpBtnRefresh
            // 
            this.toolStrpBtnRefresh.Image = ((System.Drawing.Image)(resources.GetObject("toolStrpBtnRefresh.Image")));
            this.toolStrpBtnRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrpBtnRefresh.Name = "toolStrpBtnRefresh";
            this.toolStrpBtnRefresh.Size = new System.Drawing.Size(94, 22);
            this.toolStrpBtnRefresh.Text = "Refresh View";
            this.toolStrpBtnRefresh.ToolTipText = "Refresh View(Ctrl+R)";
            this.toolStrpBtnRefresh.Click += new System.EventHandler(this.toolStrpBtnRefresh_Click);
            // 
            // toolStripBtn_Extract
            // 
            this.toolStripBtn_Extract.Enabled = false;
            this.toolStripBtn_Extract.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn_Extract.Image")));
            this.toolStripBtn_Extract.ImageTransparentColor = System.Drawing.Color.DodgerBlue;
            this.toolStripBtn_Extract.Name = "toolStripBtn_Extract";
            this.toolStripBtn_Extract.Size = new System.Drawing.Size(51, 22);
            this.toolStripBtn_Extract.Text = "Save";
            this.toolStripBtn_Extract.ToolTipText = "Save(Ctrl+S)";
            this.toolStripBtn_Extract.Click += new System.EventHandler(this.toolStripBtn_Extract_Click);
            // 
            // toolStripBtn_Open
            // 
            this.toolStripBtn_Open.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn_Open.Image")));
            this.toolStripBtn_Open.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripBtn_Open.ImageTransparentColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStripBtn_Open.Name = "toolStripBtn_Open";
            this.toolStripBtn_Open.Size = new System.Drawing.Size(56, 22);
            this.toolStripBtn_Open.Text = "Open";
            this.toolStripBtn_Open.ToolTipText = "Open(Alt+O)";
            this.toolStripBtn_Open.Visible = false;
            this.toolStripBtn_Open.Click += new System.EventHandler(this.toolStripBtn_Scan_Click);
            // 
            // toolStripBtn_Close
            // 
            this.toolStripBtn_Close.Image = ((System.Drawing.Image)(resources.GetObject("toolStripBtn_Close.Image")));
            this.toolStripBtn_Close.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolStripBtn_Close.ImageTransparentColor = System.Drawing.SystemColors.ActiveCaption;
            this.toolStripBtn_Close.Name = "toolStripBtn_Close";
            this.toolStripBtn_Close.Size = new System.Drawing.Size(56, 22);
            this.toolStripBtn_Close.Text = "Close";
            this.toolStripBtn_Close.ToolTipText = "Close (Alt+C)";
            this.toolStripBtn_Close.Visible = false;
            // 
            // toolStripBtn_Exit
            // 
            this.toolStripBtn_Exit.Image = global::TORTEZA.FileSystemUIComponent.Properties.Resources.Exit;
            this.toolStripBtn_Exit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn_Exit.Name = "toolStripBtn_Exit";
            this.toolStripBtn_Exit.Size = new System.Drawing.Size(45, 22);
            this.toolStripBtn_Exit.Text = "Exit";
            this.toolStripBtn_Exit.ToolTipText = "Exit(Alt+F4)";
            this.toolStripBtn_Exit.Click += new System.EventHandler(this.toolStripBtn_Exit_Click);
            // 
            // toolStrpBtn_UpgradeToPro
            // 
            this.toolStrpBtn_UpgradeToPro.Image = global::TORTEZA.FileSystemUIComponent.Properties.Resources.buy1;
            this.toolStrpBtn_UpgradeToPro.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrpBtn_UpgradeToPro.Name = "toolStrpBtn_UpgradeToPro";
            this.toolStrpBtn_UpgradeToPro.Size = new System.Drawing.Size(47, 22);
            this.toolStrpBtn_UpgradeToPro.Text = "Buy";
            this.toolStrpBtn_UpgradeToPro.ToolTipText = "Buy (Alt+U)";
            this.toolStrpBtn_UpgradeToPro.Click += new System.EventHandler(this.toolStrpBtn_UpgradeToPro_Click);
            // 
            // toolStripBtn_ExtractAsOrig
            // 
            this.toolStripBtn_ExtractAsOrig.Enabled = false;
            this.toolStripBtn_ExtractAsOrig.Image = global::TORTEZA.FileSystemUIComponent.Properties.Resources.extact_as_original_161;
            this.toolStripBtn_ExtractAsOrig.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn_ExtractAsOrig.Name = "toolStripBtn_ExtractAsOrig";
            this.toolStripBtn_ExtractAsOrig.Size = new System.Drawing.Size(123, 22);
            this.toolStripBtn_ExtractAsOrig.Text = "Extract As Original";
            this.toolStripBtn_ExtractAsOrig.Visible = false;
            this.toolStripBtn_ExtractAsOrig.Click += new System.EventHandler(this.toolStripBtn_ExtractAsOrig_Click);
            // 
            // toolStrpBtn_Buy
            // 
            this.toolStrpBtn_Buy.Image = global::TORTEZA.FileSystemUIComponent.Properties.Resources.buy1;
            this.toolStrpBtn_Buy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStrpBtn_Buy.MergeAction = System.Windows.Forms.MergeAction.MatchOnly;
            this.toolStrpBtn_Buy.Name = "toolStrpBtn_Buy";
            this.toolStrpBtn_Buy.Size = new System.Drawing.Size(47, 22);
            this.toolStrpBtn_Buy.Text = "Buy";
            this.toolStrpBtn_Buy.ToolTipText = "Buy(Alt+B)";
            this.toolStrpBtn_Buy.Click += new System.EventHandler(this.toolStrpBtn_Buy_Click);
            // 
            // toolStripBtn_Activate
            // 
            this.toolStripBtn_Activate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn_Activate.Name = "toolStripBtn_Activate";
            this.toolStripBtn_Activate.Size = new System.Drawing.Size(54, 22);
            this.toolStripBtn_Activate.Text = "Activate";
            this.toolStripBtn_Activate.Visible = false;
            // 
            // toolStripBtn_Pro
            // 
            this.toolStripBtn_Pro.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripBtn_Pro.Name = "toolStripBtn_Pro";
            this.toolStripBtn_Pro.Size = new System.Drawing.Size(91, 22);
            this.toolStripBtn_Pro.Tag = "http://www.vendor.example/exchange-edb-viewer-pro.html ";
            this.toolStripBtn_Pro.Text = "Upgrade to Pro";
            this.toolStripBtn_Pro.Visible = false;
            // 
            // backgroundWorkerScan
            // 
            this.backgroundWorkerScan.WorkerSupportsCancellation = true;
            this.backgroundWorkerScan.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerScan_DoWork);
            this.backgroundWorkerScan.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerScan_ProgressChanged);
            this.backgroundWorkerScan.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerScan_RunWorkerCompleted);
            // 
            // folderBrowserDialog1.FolderView
            // 
            this.folderBrowserDialog1.FolderView.Location = new System.Drawing.Point(0, 0);
            this.folderBrowserDialog1.FolderView.Name = "";
            this.folderBrowserDialog1.FolderView.TabIndex = 4;
            // 
            // folderBrowserDialog1
            // 
            this.folderBrowserDialog1.RootFolderPath = null;
            this.folderBrowserDialog1.RootFolderPIDL = null;
            this.folderBrowserDialog1.SelectedPath = null;
            // 
            // FileSystemUIComponent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1084, 649);
            this.Controls.Add(this.tableLayoutPanel_Main);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "FileSystemUIComponent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FileSystemUIComponent_FormClosing);
            this.Load += new System.EventHandler(this.FileSystemUIComponent_Load);
            this.Shown += new System.EventHandler(this.FileSystemUIComponent_Shown);
            this.SizeChanged += new System.EventHandler(this.FileSystemUIComponent_SizeChanged);
            this.Resize += new System.EventHandler(this.FileSystemUIComponent_Resize);
            this.tableLayoutPanel_Main.ResumeLayout(false);
            this.panel_Body.ResumeLayout(false);
            this.nonFlickerSplitContainer_Navigate.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nonFlickerSplitContainer_Navigate)).EndInit();
            this.nonFlickerSplitContainer_Navigate.ResumeLayout(false);
            this.exNavigationBar.ResumeLayout(false);
            this.exNavigationPanelSearch.ResumeLayout(false);
            this.exNavigationPanelExplore.ResumeLayout(false);
            this.sysPanel_Taskbar.ResumeLayout(false);
            this.sysTableLayoutPanelBottom.ResumeLayout(false);
            this.sysTableLayoutPanelBottom.PerformLayout();
            this.sysPanelBottomDeleted.ResumeLayout(false);
            this.sysPanelBottomDeleted.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.sysTableLayoutPanel_Top.ResumeLayout(false);
            this.panel_Top.ResumeLayout(false);
            this.panel_Top.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.sysTableLayoutPanel_Views.ResumeLayout(false);
            this.sysTableLayoutPanel_Views.PerformLayout();
            this.sysToolStrip.ResumeLayout(false);
            this.sysToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

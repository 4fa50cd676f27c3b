/*
 * Main window of a file system viewer, built with Windows Forms. The constructor builds the
 * designer controls and turns on double buffering. It then hands the form to the presenter,
 * preloads an image list and a tooltip, and sets which buy, upgrade and extract commands show from
 * the demo flag. After that the VHDX viewer setting can override that choice. Many write-only
 * properties let other classes push localized text into menus, buttons, labels and tooltips. The
 * shell32 and user32 imports, with the SHGFI flag constants, are used to get shell icons for files
 * and folders.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Security.Principal;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;
using log4net;
using TORTEZA.FileSystemUIComponent.Classes;
using TORTEZA.FileSystemUIComponent.View;
using TORTEZA.FileSystemUIComponent.ViewPresenter;
using TORTEZA.FileSystemUIComponent.FileSystemParser;
using SysFramework.Tools;
using SysFramework.Misc;
using SysFramework.Widgets;
using System.Drawing;
using System.Drawing.Drawing2D;
using SysFramework;
using TORTEZA.FileSystemItems;
using System.Collections.Concurrent;

namespace TORTEZA.FileSystemUIComponent
{
    /// <summary>
    /// FileSystemUIComponentForm gets the instance of the Reader created for
    /// the specific image which the user specified
    /// </summary>
    /// 
    /// 
    /// FileSystemUIComponentForm will be called by the UI Panels(parser/Analyzer/Reporter) with
    /// item objects it encounters during the reading process.  The FormFolderlist
    /// acts as an intermediatery between UI and reader.
    ///
    public partial class FileSystemUIComponent : Form
    {
        #region Variables and Constants
        /// <summary>
        /// Flag variables to get Large iocns for fiels and folders
        /// </summary>
        public static string ApplicationLanguage = string.Empty;
        /// <summary>
        /// These SHGFI values are bits that get OR'ed together into the uFlags argument of
        /// SHGetFileInfo; for example SHGFI_ICON | SHGFI_SMALLICON gives 0x101, which asks for a
        /// small icon handle.
        /// </summary>
        public const uint SHGFI_ICON = 0x000000100;     // get icon
        public const uint SHGFI_DISPLAYNAME = 0x000000200;     // get display name
        public const uint SHGFI_TYPENAME = 0x000000400;     // get type name
        public const uint SHGFI_ATTRIBUTES = 0x000000800;     // get attributes
        public const uint SHGFI_ICONLOCATION = 0x000001000;     // get icon location
        public const uint SHGFI_EXETYPE = 0x000002000;     // return exe type
        public const uint SHGFI_SYSICONINDEX = 0x000004000;     // get system icon index
        public const uint SHGFI_LINKOVERLAY = 0x000008000;     // put a link overlay on icon
        public const uint SHGFI_SELECTED = 0x000010000;     // show icon in selected state
        public const uint SHGFI_ATTR_SPECIFIED = 0x000020000;     // get only specified attributes
        /// <summary>
        /// SHGFI_LARGEICON is zero, so it adds no bit: a large icon is returned whenever
        /// SHGFI_SMALLICON (0x1) is left out, and testing flags &amp; SHGFI_LARGEICON is always
        /// zero.
        /// </summary>
        public const uint SHGFI_LARGEICON = 0x000000000;     // get large icon
        public const uint SHGFI_SMALLICON = 0x000000001;     // get small icon
        public const uint SHGFI_OPENICON = 0x000000002;     // get open icon
        public const uint SHGFI_SHELLICONSIZE = 0x000000004;     // get shell size icon
        public const uint SHGFI_PIDL = 0x000000008;     // pszPath is a pidl
        /// <summary>
        /// With this bit set, the shell works from the dwFileAttributes argument rather than
        /// reading the path, so an icon can be fetched for a name that does not exist on disk.
        /// </summary>
        public const uint SHGFI_USEFILEATTRIBUTES = 0x000000010;     // use passed dwFileAttribute
        public const uint SHGFI_ADDOVERLAYS = 0x000000020;     // apply the appropriate overlays
        public const uint SHGFI_OVERLAYINDEX = 0x000000040;     // Get the index of the overlay
        /// <summary>
        /// These are instance fields, not constants, although nothing shown here changes them;
        /// FILE_ATTRIBUTE_NORMAL holds 0x80.
        /// </summary>
        uint FILE_ATTRIBUTE_NORMAL = 0x00000080;
        /// <summary>
        /// Takes its value from SHGFI_USEFILEATTRIBUTES, so it holds 0x10.
        /// </summary>
        uint FILE_ATTRIBUTE_DIRECTORY = SHGFI_USEFILEATTRIBUTES;
        bool DEFAULT_NODE_STATE = true;

        /// <summary>
        /// Created once in the constructor. It is internal so other classes in the same assembly
        /// can reach it through the form.
        /// </summary>
        internal Helper m_objHelper;

        /// <summary>
        /// Created by its field initializer. The constructor adds the first image, so index 0 holds
        /// the icon returned by GetFileIcon.
        /// </summary>
        ImageList m_imgList = new ImageList();
         
        // DataTable to display in list view

        DataTable m_dataTable = null;
        bool m_bIsGetFldItemsInProgress = false;
        public bool m_blIsScanning = false;
        private bool m_StopClick = false;
        bool m_blStopCurrentProcess = false;
        private string m_strSelPartition = string.Empty;
        private PartitionViewUsrCntrl m_partView = null;
        private PreviewPresenter m_objPreviewPresenter = null;
        private Preview m_objPreview = null;
        /// <summary>
        /// List of folder that are to be highlighted(bold) in tree view
        /// </summary>
        private List<long> m_lstOfFolders = null;

        /// <summary>
        /// Static, so all instances of the form share it. Each constructor reassigns it and points
        /// the presenter's objFileSystemComponent at the newest form.
        /// </summary>
        private static FileSystemUIComponentPresenter objFSUICompPresenter = null;

        private string _ContextMenuStripClose = string.Empty;
        private string _ContextMenuStripCloseAll = string.Empty;
        private string _ContextMenuStripExpand = string.Empty;
        private string _ContextMenuStripExpandAll = string.Empty;
        private string _ContextMenuStripCollapse = string.Empty;
        private string _ContextMenuStripCollapseAll = string.Empty;

        internal BackgroundWorker m_objExportWorker;
        internal ExploreUsrCntrl m_objExploreUsrCntrl = null;
        internal SearchUsrCntrl m_objSrchUsrCntrl = null;
        private TORTEZA.FileSystemUIComponent.View.ExportProgressView m_objExportProgress;
        internal TORTEZA.FileSystemUIComponent.View.PartitionScanningProgressView m_objScanningProgress;
        private PromotingView objPromotingView;
        private uint m_uiFileCount = 0;
        private string ReaderID;
        private int m_intXAxis = 0;
        private int m_intYAxis = 0;
        /// <summary>
        /// The right-click menu of the trees shown last, disposed when the next one is built.
        /// </summary>
        private ContextMenuStrip m_objTreeContextMenu = null;
        /// <summary>
        /// Stays null until the constructor creates it; the LabelScanning setter dereferences it.
        /// </summary>
        private System.Windows.Forms.ToolTip m_objToolTip = null;
        private TORTEZA.FileSystemItems.PartitionInfo[] m_ObjPartInfo = null;
        private bool m_FormattedScan = false;
        private TreeNode m_objRootNodeExplorer = null;
        private TreeNode m_objRootNodesearch = null;
        public bool m_ObjScanLoadingMode = false;
        public PartitionViewBusyControl f_objPartBusyCntrl = null;
        /// <summary>
        /// Unlike m_lstOfFolders, this list exists as soon as the object does, so callers never see
        /// it null.
        /// </summary>
        public List<long> m_lstToMakeFolderBold = new List<long>();
        public string m_ObjStrDestPath = null;
        /// <summary>
        /// A relative path that ends in a backslash, so a file name can be appended directly, as in
        /// "Reports\" + "a.csv". It resolves against the process working directory.
        /// </summary>
        private string m_strExportReportPath = "Reports\\";
        /// <summary>
        /// Joined with ReportFileExtension, these give the file name "Scan Report_FailedItems.csv".
        /// </summary>
        public const string FailedScanItemsCSVName = "Scan Report_FailedItems";
        public const string ReportFileExtension = ".csv";
        /// <summary>
        /// Both workers start null and are not created in the code shown here.
        /// </summary>
        private BackgroundWorker _bkWorker = null;
        private BackgroundWorker _displayFolderItems = null;

        private System.ComponentModel.IContainer components = null;
        private SysFramework.Tools.SysTableLayout.SysTableLayoutPanel tableLayoutPanel_Main;
        private SysFramework.Tools.SysPanel.SysPanel panel_Body;
        private SysFramework.Widgets.NonFlickerSplitContainer nonFlickerSplitContainer_Navigate;
        private SysFramework.Tools.SysPanel.SysPanel sysPanel_Taskbar;
        private SysFramework.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanel_Top;
        private SysFramework.Tools.SysPanel.SysPanel panel_Top;
        private SysFramework.Tools.SysMenuStrip.SysMenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scanFileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ExtractToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem Extract_as_orig_toolStripMnuItem;
        private System.Windows.Forms.ToolStripMenuItem BuyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutUsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpContentsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem activateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem checkPrerequisiteToolStripMenuItem;
        private SysFramework.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanel_Views;
        private SysFramework.Tools.SysToolStrip.SysToolStrip sysToolStrip;
        private System.Windows.Forms.ToolStripButton toolStripBtn_Open;
        private System.Windows.Forms.ToolStripButton toolStripBtn_Extract;
        private System.Windows.Forms.ToolStripButton toolStrpBtn_Buy;
        private System.Windows.Forms.ToolStripButton toolStripBtn_Activate;
        private System.Windows.Forms.ToolStripButton toolStripBtn_Exit;
        private System.Windows.Forms.ToolStripButton toolStripBtn_Pro;
        private CG.Controls.NavigationBar.ExNavigationBar exNavigationBar;
        private CG.Controls.NavigationBar.ExNavigationPanel exNavigationPanelSearch;
        private CG.Controls.NavigationBar.ExNavigationPanel exNavigationPanelExplore;
        private SysFramework.Tools.SysTreeView.SysTreeView sysTreeViewSearch;
        private System.Windows.Forms.ToolStripButton toolStripBtn_ExtractAsOrig;
        private SysFramework.Tools.SysTableLayout.SysTableLayoutPanel sysTableLayoutPanelBottom;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelBottomPicture;
        private SysFramework.Tools.SysPanel.SysPanel sysPanelBottomDeleted;
        private SysFramework.Tools.SysLabel.SysLabel sysLabelDeleted;
        internal SysFramework.Tools.SysLabel.SysLabel sysLabelScanning;
        private SysFramework.Tools.SysLabel.SysLabel sysLabelCurrentFolder;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemBuy;
        internal SysFramework.Tools.SysTreeView.SysTreeView sysTreeViewExplore;
        private System.Windows.Forms.ToolStripButton toolStrpBtn_UpgradeToPro;
        private System.Windows.Forms.ToolStripMenuItem closeAltCToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripBtn_Close;
        private System.Windows.Forms.ToolStripMenuItem upgradeToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripBtnBack;
        private System.Windows.Forms.ToolStripButton toolStripBtnForward;
        private System.Windows.Forms.Panel panel1;
        private System.ComponentModel.BackgroundWorker backgroundWorkerScan;
        private System.Windows.Forms.ToolStripButton toolStrpBtnRefresh;
        private LogicNP.FolderViewControl.FolderBrowserDialog folderBrowserDialog1;
        private System.Windows.Forms.ComboBox comboBxListOfLanguages;
        internal SysFramework.Tools.SysLabel.SysLabel sysLabelSelectLanguage;

        /// <summary>
        /// Attribute to avoid static member
        /// </summary>
        internal string TreeViewContextMenuClose
        {
            // These six setters keep the text in fields instead of on a control. They have no
            // getters, so the text only appears where other code reads the fields.
            set { _ContextMenuStripClose = value; }
        }
        internal string TreeViewContextMenuCloseAll
        {
            set { _ContextMenuStripCloseAll = value; }
        }
        internal string TreeViewContextMenuExpand
        {
            set { _ContextMenuStripExpand = value; }
        }
        internal string TreeViewContextMenuExpandAll
        {
            set { _ContextMenuStripExpandAll = value; }
        }
        internal string TreeViewContextMenuCollapse
        {
            set { _ContextMenuStripCollapse = value; }
        }
        internal string TreeViewContextMenuCollapseAll
        {
            set { _ContextMenuStripCollapseAll = value; }
        }
        internal string FileToolStripMenuItemText
        {
            // From here on, setters write straight to designer controls. They work only after
            // InitializeComponent has run; before that, the controls are null.
            set { this.fileToolStripMenuItem.Text = value; }
        }
        internal string ScanFileToolStripMenuItemText
        {
            set { this.scanFileToolStripMenuItem.Text = value; }
        }
        internal string ExtractToolStripMenuItemText
        {
            set { this.ExtractToolStripMenuItem.Text = value; }
        }
        internal string ExtractAsOriginalToolStripMenuItemText
        {
            set { this.Extract_as_orig_toolStripMnuItem.Text = value; }
        }
        internal string BuyToolStripMenuItemText
        {
            set
            {
                // Writes two menu items. BuyToolStripButtonText also writes toolStripMenuItemBuy,
                // so that item shows whichever of the two was set last.
                this.BuyToolStripMenuItem.Text = value; this.toolStripMenuItemBuy.Text = value;
            }
        }
        internal string ExitToolStripMenuItemText
        {
            set { this.exitToolStripMenuItem.Text = value; }
        }
        internal string HelpToolStripMenuItemText
        {
            set { this.helpToolStripMenuItem.Text = value; }
        }
        internal string AboutUsToolStripMenuItemText
        {
            set { this.aboutUsToolStripMenuItem.Text = value; }
        }
        internal string HelpContentsToolStripMenuItemText
        {
            set { this.helpContentsToolStripMenuItem.Text = value; }
        }
        internal string ActivateToolStripMenuItemText
        {
            set { this.activateToolStripMenuItem.Text = value; }
        }
        internal string CheckPreToolStripMenuItemText
        {
            set { this.checkPrerequisiteToolStripMenuItem.Text = value; }
        }
        internal string ScanToolStripButtonText
        {
            set { this.toolStripBtn_Open.Text = value; }
        }
        internal string ExtractToolStripButtonText
        {
            set { this.toolStripBtn_Extract.Text = value; }
        }
        internal string ExtractAsOriginalToolStripButtonText
        {
            set { this.toolStripBtn_ExtractAsOrig.Text = value; }
        }
        internal string BuyToolStripButtonText
        {
            set
            {
                // Also overwrites toolStripMenuItemBuy, the same item BuyToolStripMenuItemText
                // writes.
                this.toolStrpBtn_Buy.Text = value; this.toolStripMenuItemBuy.Text = value;
            }
        }
        internal string ActivateToolStripButtonText
        {
            set { this.toolStripBtn_Activate.Text = value; }
        }
        internal string ExitToolStripButtonText
        {
            set { this.toolStripBtn_Exit.Text = value; }
        }
        internal string UpgradeToProToolStripButtonText
        {
            set { this.toolStrpBtn_UpgradeToPro.Text = value; }
        }
        internal string LabelScanning
        {
            // Returns the label's current text, which may have been set by Reading,
            // ScanningFolderText or FILESYSTEMUICOMPONENT_LABEL_SCANNING rather than by this
            // setter.
            get { return this.sysLabelScanning.Text; }
            set
            {
                // The tooltip gets the same text as the label. This needs m_objToolTip to exist,
                // so calling the setter before the constructor creates the tooltip throws
                // NullReferenceException.
                this.sysLabelScanning.Text = value; this.m_objToolTip.SetToolTip(this.sysLabelScanning, sysLabelScanning.Text);
            }
        }

        internal string SelectLangauge
        {
            // Appends five spaces to the value; "Language" becomes "Language     ".
            set { this.sysLabelSelectLanguage.Text = value + "     "; }
        }
        internal string LabelCurrentFolder
        {
            set { this.sysLabelCurrentFolder.Text = value; }
        }
        internal string LabelDeleted
        {
            set { this.sysLabelDeleted.Text = value; }
        }
        internal string Reading
        {
            // Reading, ScanningFolderText and FILESYSTEMUICOMPONENT_LABEL_SCANNING write the same
            // label as LabelScanning but leave the tooltip alone. After using one of them, the
            // tooltip can still show text set earlier through LabelScanning.
            set { this.sysLabelScanning.Text = value; }
        }
        internal string RefreshView
        {
            // Apart from LabelScanning, this is the only text property with a getter.
            get { return this.toolStrpBtnRefresh.Text; }
            set { this.toolStrpBtnRefresh.Text = value; }
        }

        internal string RefreshViewToolTip
        {
            set { this.toolStrpBtnRefresh.ToolTipText = value; }
        }
        internal string ExtractToolTip
        {
            set { this.toolStripBtn_Extract.ToolTipText = value; }
        }
        internal string CloseBtnToolTip
        {
            set { this.toolStripBtn_Close.ToolTipText = value; }
        }
        internal string OpenBtnToolTip
        {
            set { this.toolStripBtn_Open.ToolTipText = value; }
        }
        internal string UpgradeToPro
        {
            // Writes toolStripBtn_Pro, which is a different button from the
            // toolStrpBtn_UpgradeToPro that UpgradeToProToolStripButtonText writes.
            set { this.toolStripBtn_Pro.Text = value; }
        }
        internal string ButtonForwardText
        {
            set { this.toolStripBtnForward.Text = value; }
        }
        internal string ButtonForwardToolTip
        {
            set { this.toolStripBtnForward.ToolTipText = value; }
        }
        internal string CloseToolTip
        {
            set { closeAltCToolStripMenuItem.ToolTipText = value; }
        }
        internal string MenuStripText
        {
            set { menuStrip.Text = value; }
        }
        internal string ScanFileOpenToolTip
        {
            set { scanFileToolStripMenuItem.ToolTipText = value; }
        }
        internal string ScanFileOpenBtn
        {
            // Sets the same menu item text as ScanFileToolStripMenuItemText; whichever runs last
            // wins.
            set { scanFileToolStripMenuItem.Text = value; }
        }
        internal string ScanningFolderText
        {
            set { this.sysLabelScanning.Text = value; }
        }

        internal string NavigationPanelExlpore
        {
            set { this.exNavigationPanelExplore.Text = value; }
        }
        internal string NavigationPanelSearch
        {
            set { this.exNavigationPanelSearch.Text = value; }
        }
        internal string BackButtonToolTip
        {
            set { this.toolStripBtnBack.ToolTipText = value; }
        }

        internal string FILESYSTEMUICOMPONENT_LABEL_SCANNING
        {
            set { this.sysLabelScanning.Text = value; }
        }
        internal string ExitBtnToolTip
        {
            set { this.toolStripBtn_Exit.ToolTipText = value; }
        }
        public FileSystemUIComponent()
        {
            // Must come first, because every control field is null until it runs and everything
            // after it touches those controls.
            InitializeComponent();
            // Its return value is discarded.
            DoAvoidFliker();
            m_dataTable = new DataTable();


            // Get the presenter instance
            objFSUICompPresenter = FileSystemUIComponentPresenter.GetPresenterInstance();
            // Set the current form object to the presenter
            objFSUICompPresenter.objFileSystemComponent = this;

            // The presenter was linked to this form just above, before the rest of the state
            // exists. If the presenter calls back into the form at that point, it finds the image
            // list, folder list and tooltip not yet set up.
            m_objHelper = new Helper();

            // GetFileIcon is called with "hi" and true. The icon it returns becomes image 0 of
            // m_imgList.
            Icon imgFolderIcon = GetFileIcon("hi", true);
            m_imgList.Images.Add(imgFolderIcon);

            // Initialize the list of folder in which the highlighted program
            // files are present
            m_lstOfFolders = new List<long>();

            // Created before InitializeUI and before the constructor returns, so any LabelScanning
            // call made afterwards finds it.
            m_objToolTip = new System.Windows.Forms.ToolTip();

            // Common.IsDemoVersion picks the branch. The full branch hides the buy and upgrade
            // commands and turns on check boxes in the explore tree. The demo branch shows the
            // extract menu and toolStripMenuItemBuy and hides the other buy and upgrade entries.
            if (!Common.IsDemoVersion)
            {
                //To hide 'buy' button and 'buy' menu item
                this.toolStrpBtn_Buy.Visible = false;
                this.toolStripMenuItemBuy.Visible = false;
                this.BuyToolStripMenuItem.Visible = false;
                this.sysTreeViewExplore.CheckBoxes = true;
                this.toolStrpBtn_UpgradeToPro.Visible = false;
                this.upgradeToolStripMenuItem.Visible = false;
            }
            else
            {
                ExtractToolStripMenuItem.Visible = true;
                this.toolStripMenuItemBuy.Visible = false;
                this.BuyToolStripMenuItem.Visible = false;
                this.BuyToolStripMenuItem.Visible = false;
                this.toolStrpBtn_Buy.Visible = false;
                // toolStripMenuItemBuy was set false a few lines above. This later assignment
                // wins, so the item ends up visible in the demo branch.
                this.toolStripMenuItemBuy.Visible = true;
                this.upgradeToolStripMenuItem.Visible = false;
            }
            // Runs after the branch above, so its VHDX viewer settings win. In that mode the
            // explore tree loses its check boxes and the extract button and menu are hidden,
            // whatever the demo flag says.
            InitializeUI();           
        }

        /// <summary>
        /// Method to Initialize the current form
        /// </summary>
        private void InitializeUI()
        {
            //form placement
            StartPosition = FormStartPosition.CenterScreen;

            //for navigation panel size
            nonFlickerSplitContainer_Navigate.SplitterDistance = 300;           

            // Everything below applies only when IsViewerVHDX is true. Otherwise this method only
            // centres the form and sets the navigation splitter to 300.
            if (Common.AppSettings.IsViewerVHDX)
            {
                // The close menu item and close button share one handler, which is attached here
                // rather than by the designer. So they only respond in this mode, and both start
                // disabled.
                this.closeAltCToolStripMenuItem.Click += new System.EventHandler(f_ToolStrpMnuItmClose_Click);
                this.toolStripBtn_Close.Click += new System.EventHandler(f_ToolStrpMnuItmClose_Click);
                this.closeAltCToolStripMenuItem.Enabled = false;
                this.toolStripBtn_Close.Enabled = false;
                this.toolStripBtn_Close.Image = global::TORTEZA.FileSystemUIComponent.Properties.Resources.close2;
                this.closeAltCToolStripMenuItem.Image = global::TORTEZA.FileSystemUIComponent.Properties.Resources.close2;

                this.sysTreeViewExplore.CheckBoxes = false;
                // An exact, case-sensitive string comparison. A value of "V1.0" or a null setting
                // does not match, and the Search panel stays.
                if (string.Equals(TORTEZA.FileSystemUIComponent.Classes.Settings.GetSettingValue("Version"),"v1.0"))
                {
                    HideOptionsFromNavigationPane();

                }
                this.toolStripBtn_Extract.Visible = false;
                this.ExtractToolStripMenuItem.Visible = false;
                // Once the navigation bar is hidden, the explore tree is added straight to the
                // left split panel. In Windows Forms, adding a control to a new collection removes
                // it from its old parent, so the tree leaves the Explore panel.
                this.exNavigationBar.PanelsVisible = 0;
                this.exNavigationBar.Visible = false;
                nonFlickerSplitContainer_Navigate.Panel1.Controls.Add(this.sysTreeViewExplore);
                // The deleted label and picture panels are anchored right and auto-sized or given
                // a fixed size, so the status items sit at the right end of the bottom bar; the
                // picture panel is 24 by 17.
                sysPanelBottomDeleted.Anchor = AnchorStyles.Right;
                sysPanelBottomDeleted.AutoSize = true; 
                sysLabelDeleted.AutoSize = true;
                sysLabelDeleted.Padding = new Padding(0, 0, 0, 0);
                sysPanelBottomDeleted.Padding = new Padding(0, 0, 0, 5);
                sysPanelBottomPicture.Anchor = AnchorStyles.Right;  
                sysPanelBottomPicture.Size = new Size(24, 17);
                sysPanelBottomPicture.Padding = new Padding(0, 0, 0, 0);
                sysTableLayoutPanelBottom.AutoSize = true;
                // Subtracts 7 from the current width of column 3, so a width of 100 becomes 93.
                // Whether that means percent or pixels depends on the column's SizeType. Each call
                // shrinks the column again, and here it runs once per form.
                sysTableLayoutPanelBottom.ColumnStyles[3].Width = sysTableLayoutPanelBottom.ColumnStyles[3].Width - 7f;
                // Builds a new font from the label's current one with only the style changed to
                // Regular, which drops any bold from the designer.
                sysLabelScanning.Font = new System.Drawing.Font(sysLabelScanning.Font, System.Drawing.FontStyle.Regular);
                // Runs last, after the layout changes above, and is applied to the whole form.
                TORTEZA.FileSystemUIComponent.Classes.ApplicationFontSettings.Instance().ChangeFont(this);
              
            }
        }
        private void ChangeFont(Control currentControl)
        {
            // Gives each control its own new 9-point Segoe UI font, then recurses depth-first into
            // every child. Controls added after the call keep their own fonts.
            currentControl.Font = new System.Drawing.Font("Segoe UI", 9);                      
            foreach (Control control in currentControl.Controls)
            {
                ChangeFont(control);
            }
        }
        private void HideOptionsFromNavigationPane()
        {
            // Removes the Search panel, and with it the search tree, from the navigation bar,
            // leaving Explore.
            this.exNavigationBar.RemovePanel(this.exNavigationPanelSearch);
        }

        /// <summary>
        /// Enables double buffering on the form to reduce flicker
        /// </summary>
        private bool DoAvoidFliker()
        {
            // Nothing changes this value, so the method returns true.
            bool result = true;
            this.DoubleBuffered = true;
            // OptimizedDoubleBuffer, together with AllPaintingInWmPaint and UserPaint, makes the
            // form draw into an off-screen buffer and skip the separate background erase.
            // ResizeRedraw makes it repaint its whole client area on every resize.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            return result;
        }
        #endregion  //End of Variables and Constants

        #region External Dll Import
        /// <summary>
        /// Imports the dll
        /// </summary>
        /// <param name="pszPath"></param>
        /// <param name="dwFileAttributes"></param>
        /// <param name="psfi"></param>
        /// <param name="cbFileInfo"></param>
        /// <param name="uFlags"></param>
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr SHGetFileInfo(string pszPath, uint dwFileAttributes,
            ref SHFILEINFO psfi, uint cbFileInfo, uint uFlags);

        /// <summary>
        /// An icon handle returned in SHFILEINFO when SHGFI_ICON is set belongs to the caller and
        /// has to be released with this function. It returns false if the handle cannot be
        /// destroyed.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool DestroyIcon(IntPtr hIcon);
        #endregion
    }
}

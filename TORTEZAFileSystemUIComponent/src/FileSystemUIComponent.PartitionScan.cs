/*
 * Runs the main window's startup and the partition scan flow. The constructor applies the licence
 * type and code, then fills the language list. Load reads settings, fetches the partitions on a
 * BackgroundWorker behind a busy control, then swaps in the partition view. Picking a normal or
 * formatted scan clears the explore and search trees, may reuse a stored .sqlite result, starts
 * backgroundWorkerScan and blocks on a modal progress dialog until the worker's completion handler
 * closes it. The flags m_FormattedScan, m_ObjScanLoadingMode and m_blIsScanning are set on the UI
 * thread before RunWorkerAsync, read in DoWork and reset on completion.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

using SysFramework.Tools;
using SysFramework.UI.Containers;
using TORTEZA.FileSystemUIComponent.Classes;
using System.ComponentModel;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Super;
using System.Configuration;
using TORTEZA.FileSystemUIComponent.View;
using TORTEZA.FileSystemItems;
using System.Runtime.CompilerServices;
using TORTEZA.FileSystemUIComponent.ViewModel;
using StorageReader;
using System.Runtime.InteropServices;

namespace TORTEZA.FileSystemUIComponent
{
    public partial class FileSystemUIComponent : Form
    {
        #region Constructors
        /// <summary>
        /// Sets every field to a known starting value before InitializeComponent, then checks the
        /// licence type and activation code. Only the codes "100" and "101" are accepted, for both
        /// "DEMO" and "FULL" (compared case-insensitively through ToUpper). Any other code calls
        /// CloseAllProcess. A licence type that is neither word leaves Common.IsDemoVersion
        /// untouched. Finally it switches the purchase and upgrade UI according to that flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FileSystemUIComponent(string p_LiceType, string p_actCode)
        {
            FILE_ATTRIBUTE_NORMAL = 0x80;
            FILE_ATTRIBUTE_DIRECTORY = SHGFI_USEFILEATTRIBUTES;
            DEFAULT_NODE_STATE = true;

            m_objHelper = null;
            m_imgList = new ImageList();
            m_dataTable = null;
            m_bIsGetFldItemsInProgress = false;
            m_blIsScanning = false;
            m_StopClick = false;
            m_blStopCurrentProcess = false;
            m_strSelPartition = String.Empty;
            _ContextMenuStripClose = String.Empty;
            _ContextMenuStripCloseAll = String.Empty;
            _ContextMenuStripExpand = String.Empty;
            _ContextMenuStripExpandAll = String.Empty;
            _ContextMenuStripCollapse = string.Empty;
            _ContextMenuStripCollapseAll = string.Empty;
            m_partView = null;
            m_objPreviewPresenter = null;
            m_objPreview = null;
            m_lstOfFolders = null;
            m_objExploreUsrCntrl = null;
            m_objSrchUsrCntrl = null;
            m_uiFileCount = 0;
            m_intXAxis = 0;
            m_intYAxis = 0;
            m_objToolTip = null;
            m_ObjPartInfo = null;
            m_FormattedScan = false;

            m_objRootNodeExplorer = null;
            m_objRootNodesearch = null;
            m_ObjScanLoadingMode = false;

            f_objPartBusyCntrl = null;

            m_lstToMakeFolderBold = new List<long>();
            m_ObjStrDestPath = null;
            m_strExportReportPath = "Reports\\";
            _bkWorker = null;
            _displayFolderItems = null;

            components = null;
            InitializeComponent();
            // The data table, presenter link and Helper are created after InitializeComponent so
            // that designer-built controls exist before any code that reaches this form through
            // objFSUICompPresenter.objFileSystemComponent.
            this.m_dataTable = new DataTable();
            objFSUICompPresenter = FileSystemUIComponentPresenter.GetPresenterInstance();
            objFSUICompPresenter.objFileSystemComponent = this;
            this.m_objHelper = new Helper();


            // This is the first image added to the new list, so it sits at index 0 of m_imgList,
            // and tree nodes can refer to it by that index.
            Icon DirIcon = GetFileIcon("hi", true);
            m_imgList.Images.Add(DirIcon);
            m_lstOfFolders = new List<long>();
            m_objToolTip = new ToolTip();

			// Demo/Full version check
			if (p_LiceType.ToUpper() == "DEMO")
			{
				// In demo mode both accepted codes set the demo flag. Any other code ends the
				// matching processes instead of setting the flag.
				if (p_actCode == "100" || p_actCode == "101")
					Common.IsDemoVersion = true;
				else
					CloseAllProcess();
			}
			else if (p_LiceType.ToUpper() == "FULL")
            {
				if (p_actCode == "100" || p_actCode == "101")
					Common.IsDemoVersion = false;
				else
					CloseAllProcess();

				// Only code "101" shows the activation message, and only on a full licence. Code
				// "100" passes silently.
				if (p_actCode == "101")
				{
					SysUtil.ShowAlert(Common.AppSettings.Company + " " + Common.AppSettings.Product, "License activated successfully.");
				}
			}

			#region Binding Language Combo box
			//Binding Language Combo box
			comboBxListOfLanguages.Items.Add(Common.ListOfLanguages.English);
            // Items go in the order of this list, so English is index 0 and the SelectedIndex of 0
            // below picks it.
            comboBxListOfLanguages.Items.Add(Common.ListOfLanguages.हिंदी);
            comboBxListOfLanguages.Items.Add(Common.ListOfLanguages.বাংলা);
            comboBxListOfLanguages.Items.Add(Common.ListOfLanguages.Magyar);
            comboBxListOfLanguages.Items.Add(Common.ListOfLanguages.norsk);
            comboBxListOfLanguages.Items.Add(Common.ListOfLanguages.Nederlands);
            comboBxListOfLanguages.Items.Add(Common.ListOfLanguages.svenska);
            comboBxListOfLanguages.Items.Add(Common.ListOfLanguages.dansk);
			comboBxListOfLanguages.Items.Add(Common.ListOfLanguages.Polskie);
			comboBxListOfLanguages.Items.Add(Common.ListOfLanguages.Portuguesa);
			comboBxListOfLanguages.Items.Add(Common.ListOfLanguages.Française);
			comboBxListOfLanguages.Items.Add(Common.ListOfLanguages.Italiana);
			comboBxListOfLanguages.Items.Add(Common.ListOfLanguages.日本語);
			comboBxListOfLanguages.Items.Add(Common.ListOfLanguages.русский);
			comboBxListOfLanguages.SelectedIndex = 0;
            comboBxListOfLanguages.SelectedItem = "Select Language";
            // The handler is attached after the initial selection, so setting the default language
            // does not trigger a language change during construction.
            comboBxListOfLanguages.SelectedIndexChanged += new EventHandler(comboBxListOfLanguages_SelectedIndexChanged);
            #endregion Binding Language Combo box

            // Full licences hide every buy and upgrade entry and turn on tree checkboxes for
            // multi-selection. Demo licences keep Extract visible. In the demo branch
            // toolStripMenuItemBuy is assigned twice, and its last assignment leaves it visible.
            if (!Common.IsDemoVersion)
            {
                toolStrpBtn_Buy.Visible = false;
                toolStripMenuItemBuy.Visible = false;
                BuyToolStripMenuItem.Visible = false;
                sysTreeViewExplore.CheckBoxes = true;
                toolStrpBtn_UpgradeToPro.Visible = false;
                upgradeToolStripMenuItem.Visible = false;
            }
            else
            {
                ExtractToolStripMenuItem.Visible = true;
                toolStripMenuItemBuy.Visible = false;
                BuyToolStripMenuItem.Visible = false;
                BuyToolStripMenuItem.Visible = false;
                toolStrpBtn_Buy.Visible = false;
                toolStripMenuItemBuy.Visible = true;
                upgradeToolStripMenuItem.Visible = false;
			}
		}

        /// <summary>
        /// Reads the "ExeName" app setting and kills every running process whose name starts with
        /// it. Any exception ends the loop at once and is swallowed. A missing setting makes
        /// StartsWith throw on its first call, so nothing is killed. A Kill that fails (for
        /// example, access denied) stops the processes after it from being checked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CloseAllProcess()
        {
            try
            {
                string exe = System.Configuration.ConfigurationManager.AppSettings["ExeName"];
                Process[] p = Process.GetProcesses();
                foreach (Process p1 in p)
                {
                    if (p1.ProcessName.StartsWith(exe))
                    {
                        p1.Kill();
                    }
                }
            }
            catch (Exception)
            {

            }
        }
        #endregion Constructors

        #region UI Events
        /// <summary>
        /// Form load method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FileSystemUIComponent_Load(object sender, EventArgs e)
        {
            // Builds the window title from the settings values Company, Product and Version, plus
            // a demo or full suffix. It loads the resource labels, starts the partition scan,
            // selects the navigation panel, sizes the form and runs the prerequisite check. It
            // then removes the "Tmp" and "Out" folders beside the entry assembly. Any failure in
            // the main block is logged. ValidateLabelScanningText still runs afterwards because it
            // sits outside the try.
            string strImgPath = null;
            string strFullVersion = string.Empty;
            string strVersion = TORTEZA.FileSystemUIComponent.Classes.Settings.GetSettingValue("Version");
            string FULL_VER = "(Full Version)";
            string DEMO_VER = "(Demo Version)";
            if (Common.IsDemoVersion)
                strVersion = strVersion + " " + DEMO_VER;
            else
                strVersion = strVersion + " " + FULL_VER;
            try
            {
                sysTableLayoutPanel_Top.Refresh();

                string strTitle = TORTEZA.FileSystemUIComponent.Classes.Settings.GetSettingValue("Company") + " " + TORTEZA.FileSystemUIComponent.Classes.Settings.GetSettingValue("Product") + " " + strVersion;
                // Move is subscribed here rather than in the designer. The handler keeps
                // objPromotingView attached to the form's right edge.
                Move += FileSystemUIComponent_Move;
                this.Text = strTitle;
                Common objBus = new Common();
                objFSUICompPresenter.ReadFormLabelsFromResourceFile();
                getPartitionView();
                // The click handler is called directly so the default navigation panel is set up
                // as if the user had clicked it.
                this.exNavigationBar_Click(sender, e);
                strImgPath = Assembly.GetExecutingAssembly().Location;
                strImgPath = strImgPath.Substring(0, strImgPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
                strImgPath = strImgPath + System.IO.Path.DirectorySeparatorChar + @"Images" + System.IO.Path.DirectorySeparatorChar + Common.WelcomeImageName;
                // This creates the explore control only on the first load. The scan handlers later
                // call ClearDataView on it and would fail if it were still null.
                if (m_objExploreUsrCntrl == null)
                {
                    m_objExploreUsrCntrl = new ExploreUsrCntrl();
                }

                this.InitializeTreeView();
                this.SetFormBounds();
                objFSUICompPresenter.CheckPreRequisiteClick(true);
                Common.ReadXmlFile("StorageReader.xml");
                string strPath = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + System.IO.Path.DirectorySeparatorChar + "Tmp";
                // Each folder delete has its own empty catch, so a locked "Tmp" folder does not
                // stop "Out" from being removed, or DeleteTempFolderContent from running.
                try
                {
                    if (Directory.Exists(strPath))
                        Directory.Delete(strPath, true);
                }
                catch
                {
                }
                strPath = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + System.IO.Path.DirectorySeparatorChar + "Out";
                try
                {
                    if (Directory.Exists(strPath))
                        Directory.Delete(strPath, true);
                }
                catch
                {
                }
                DeleteTempFolderContent();
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }

            this.ValidateLabelScanningText();
        }

        /// <summary>
        /// Method to display all the Partitions
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void getPartitionView()
        {
            // Replaces any current partition view with a busy control and disables Refresh, Back
            // and Forward. It then loads the partitions on a new BackgroundWorker. The busy
            // control stays until BackGrndWrkrGetAllPartitionCompleted swaps in the freshly built
            // view. That handler runs on the UI thread because the worker was started from it.
            try
            {
          
                if (m_partView != null)
                {
                    // A view left from an earlier call is taken out first, so only one partition
                    // view is ever in panel_Body when the new one is added.
                    panel_Body.Controls.Remove(m_partView);
                }
                 f_objPartBusyCntrl = new PartitionViewBusyControl();
                
                toolStripBtn_Extract.Visible = false;
                ExtractToolStripMenuItem.Visible = false;
                panel_Body.Controls.Remove(nonFlickerSplitContainer_Navigate);
                f_objPartBusyCntrl.Dock = DockStyle.Fill;
                sysLabelDeleted.Visible = false;
                sysPanelBottomPicture.Visible = false;
                toolStrpBtnRefresh.Enabled = false;

                toolStripBtnBack.Enabled = false;
                toolStripBtnForward.Enabled = false;


                panel_Body.Controls.Add(f_objPartBusyCntrl);
                m_partView = new TORTEZA.FileSystemUIComponent.View.PartitionViewUsrCntrl();
                // The unsubscribe-then-subscribe pair guarantees exactly one handler per event. On
                // this fresh instance the removals have nothing to remove.
                m_partView.eGetPartitionForScan -= m_partView_eGetPartitionForScan;
                m_partView.eGetPartitionFormattedScan -= m_partView_eGetPartitionFormattedScan;
                m_partView.eGetPartitionForScan += m_partView_eGetPartitionForScan;
                m_partView.eGetPartitionFormattedScan += m_partView_eGetPartitionFormattedScan;

                _bkWorker = new BackgroundWorker();
                _bkWorker.DoWork += new DoWorkEventHandler(getAllPartitions);
                _bkWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(BackGrndWrkrGetAllPartitionCompleted);

                // The worker is brand new, so IsBusy is false here and RunWorkerAsync always
                // starts it.
                if (_bkWorker.IsBusy != true) _bkWorker.RunWorkerAsync();
                  
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Backgroudn worker completed proceeding after that
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void BackGrndWrkrGetAllPartitionCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread when getAllPartitions ends. It swaps the busy control for the
            // partition view, re-enables Forward and Refresh and hands over m_ObjPartInfo. e.Error
            // is not read. If getPartitions threw, m_ObjPartInfo keeps whatever value it held
            // before this load.
            panel_Body.Controls.Remove(f_objPartBusyCntrl);
            m_partView.Dock = DockStyle.Fill;
            panel_Body.Controls.Add(m_partView);
            toolStripBtnForward.Enabled = true;

            sysLabelDeleted.Visible = false;
            sysPanelBottomPicture.Visible = false;
            m_partView.initialiZePartitions(m_ObjPartInfo);
            toolStrpBtnRefresh.Enabled = true;

        }

        /// <summary>
        /// Method to run the busy control
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void runBusyControl()
        {
            try
            {
                // Shows a fresh busy control in the body and hides Extract, using the same steps
                // as the first half of getPartitionView. Unlike that method, it does not remove
                // m_partView, disable navigation or start a worker.
                f_objPartBusyCntrl = new PartitionViewBusyControl();
                
                toolStripBtn_Extract.Visible = false;
                ExtractToolStripMenuItem.Visible = false;
                panel_Body.Controls.Remove(nonFlickerSplitContainer_Navigate);
                f_objPartBusyCntrl.Dock = DockStyle.Fill;
                
                panel_Body.Controls.Add(f_objPartBusyCntrl);

            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Background process to make partition UI Loading
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void getAllPartitions(object sender, DoWorkEventArgs e)
        {      
            // Runs on a thread-pool thread, so it must not touch controls. It only stores the
            // presenter's result in m_ObjPartInfo for the completion handler to read on the UI
            // thread.
            m_ObjPartInfo = objFSUICompPresenter.getPartitions();
        }

        /// <summary>
        /// Event to offer formatted scanning for the selected partition
        /// </summary>
        /// <param name="p_PartInfo"></param>

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_partView_eGetPartitionFormattedScan(PartitionInfo p_PartInfo)
        {
            // Starts a formatted scan. It is the same sequence as m_partView_eGetPartitionForScan
            // except that it sets m_FormattedScan, which DoWork reads to pick
            // ScanType.FormattedScan. The flag must be set before RunWorkerAsync below, because
            // DoWork takes a copy of it when it starts.
            try
            {
                objFSUICompPresenter.objViewModelManager.m_SaveFile = false;

                m_FormattedScan = true;

                // Both flags are reset on every scan, so a stop or a load choice from an earlier
                // scan cannot carry over.
                m_blStopCurrentProcess = false;
                m_ObjScanLoadingMode = false;
                
                panel_Body.Controls.Remove(m_partView);
                panel_Body.Controls.Add(nonFlickerSplitContainer_Navigate);
                toolStripBtnBack.Enabled = true;
                toolStripBtnForward.Enabled = false;
                sysPanelBottomPicture.Visible = true;
                sysLabelDeleted.Visible = true;
                sysPanelBottomDeleted.Visible = true;
                this.m_objExploreUsrCntrl.ClearDataView();
                sysTreeViewSearch.Nodes.Clear();
                sysTreeViewExplore.Nodes.Clear();
                toolStripBtn_Extract.Visible = true;
                ExtractToolStripMenuItem.Visible = true;
                // The form was fixed-size after SetFormBounds. It becomes resizable and
                // maximisable only once scan results are shown.
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.MaximizeBox = true;
                toolStrpBtnRefresh.Enabled = false;
                DateTime StartTime = DateTime.Now;
                Common.LogFile.Error("**********************************************************************************");
                Common.LogFile.Error("Start Formatted time : " + DateTime.Now.ToString());
                // The trees, Open, scan-file and Extract controls stay disabled from here until
                // backgroundWorkerScan_RunWorkerCompleted turns them back on. This stops user
                // actions from running against a half-built result.
                m_blIsScanning = true;
                sysTreeViewExplore.Enabled = false;
                sysTreeViewSearch.Enabled = false;
                toolStripBtn_Open.Enabled = false;
                scanFileToolStripMenuItem.Enabled = false;
                ExtractToolStripMenuItem.Enabled = false;
                toolStripBtn_Extract.Enabled = false;
                ShowTaskLabels();
                this.exNavigationBar.SelectedPanel = this.exNavigationPanelExplore;
                this.exNavigationBar.SelectedPanel.Name = this.exNavigationPanelExplore.Name;
                this.exNavigationBar_Click(exNavigationBar, new System.EventArgs());
                sysLabelScanning.Visible = true;
                sysLabelScanning.Text = Common.Message.FILESYSTEMUICOMPONENT_LABLE_SCANNING_TEXT;
                this.m_lstOfFolders.Clear();
                this.m_objExploreUsrCntrl.ClearDataView();// clears the listview //
                exNavigationBar.SelectedPanel = exNavigationPanelExplore;

                string strFilePath = null;
                // If a stored result for this partition and scan type exists, the user chooses.
                // Answering No deletes the file and rescans from scratch. Any other answer sets
                // m_ObjScanLoadingMode, so DoWork first reads the stored folder ids. If the delete
                // fails, the error is logged and a fresh scan runs anyway.
                if (checkForAvailableFile(p_PartInfo, ScanType.FormattedScan, ref strFilePath))
                {
                    if (System.Windows.Forms.DialogResult.No == SysUtil.ShowAlert(Common.AppSettings.Company, Common.AppSettings.Product, objFSUICompPresenter.GetResourceName("FILESYSTEMUICOMPONENT_LOAD_PRE_SCAN"),
                                                                                                                 Choice.YesNo, IconType.Question))
                    {
                        try
                        {
                            File.Delete(strFilePath);
                        }
                        catch (Exception DeleEx)
                        {
                            Common.LogFile.Error("Unable to delete previous DB Files");
                            Common.LogFile.Error(DeleEx.Message);
                            Common.LogFile.Error(DeleEx.StackTrace);
                        }
                    }
                    else
                    {
                        m_ObjScanLoadingMode = true;
                    }
                }

                
                if (backgroundWorkerScan.IsBusy)
                {
                    backgroundWorkerScan.CancelAsync();
                }
                // The failed-items report is named by partition offset. For example, offset 2048
                // gives "Reports\2048_Scan Report_FailedItems.csv".
                m_strExportReportPath = "Reports\\" + p_PartInfo.Offset.ToString() + "_Scan Report_FailedItems.csv";
                // The worker starts before the progress dialog, because PartitionScanOnDemmand
                // blocks in ShowDialog. The dialog is closed only by the worker's completion
                // handler.
                backgroundWorkerScan.RunWorkerAsync(p_PartInfo);
                PartitionScanOnDemmand(p_PartInfo);
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Partition View "Scan" Event Click handler
        /// </summary>
        /// <param name="p_PartInfo"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_partView_eGetPartitionForScan(PartitionInfo p_PartInfo)
        {
            // Starts a normal (deep) scan. m_FormattedScan is not set here, so this relies on it
            // being false. It starts false and backgroundWorkerScan_RunWorkerCompleted resets it
            // after every scan.
            try
            {
                objFSUICompPresenter.objViewModelManager.m_SaveFile = false;

                m_blStopCurrentProcess = false;
                m_ObjScanLoadingMode = false;
                panel_Body.Controls.Remove(m_partView);
                panel_Body.Controls.Add(nonFlickerSplitContainer_Navigate);
                toolStripBtnBack.Enabled = true;
                toolStripBtnForward.Enabled = false;
                sysPanelBottomPicture.Visible = true;
                sysLabelDeleted.Visible = true;
                sysPanelBottomDeleted.Visible = true;
                this.m_objExploreUsrCntrl.ClearDataView();
                sysTreeViewSearch.Nodes.Clear();
                sysTreeViewExplore.Nodes.Clear();
                toolStripBtn_Extract.Visible = true;
                ExtractToolStripMenuItem.Visible = true;
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.MaximizeBox = true;
                toolStrpBtnRefresh.Enabled = false;
                DateTime StartTime = DateTime.Now;
                Common.LogFile.Error(" * *********************************************************************************");
                Common.LogFile.Error("Start time : " + DateTime.Now.ToString());
                m_blIsScanning = true;
                sysTreeViewExplore.Enabled = false;
                sysTreeViewSearch.Enabled = false;
                toolStripBtn_Open.Enabled = false;
                scanFileToolStripMenuItem.Enabled = false;
                ExtractToolStripMenuItem.Enabled = false;
                toolStripBtn_Extract.Enabled = false;
                ShowTaskLabels();
                this.exNavigationBar.SelectedPanel = this.exNavigationPanelExplore;
                this.exNavigationBar.SelectedPanel.Name = this.exNavigationPanelExplore.Name;
                this.exNavigationBar_Click(exNavigationBar, new System.EventArgs());
                sysLabelScanning.Visible = true;
                sysLabelScanning.Text = Common.Message.FILESYSTEMUICOMPONENT_LABLE_SCANNING_TEXT;
                this.m_lstOfFolders.Clear();
                this.m_objExploreUsrCntrl.ClearDataView();// clears the listview //

                string strFilePath = null;
                // This checks the DeepScan file name, so a stored formatted result for the same
                // partition is not offered here.
                if (checkForAvailableFile(p_PartInfo, ScanType.DeepScan, ref strFilePath))
                {
                    if (System.Windows.Forms.DialogResult.No == SysUtil.ShowAlert(Common.AppSettings.Company, Common.AppSettings.Product, objFSUICompPresenter.GetResourceName("FILESYSTEMUICOMPONENT_LOAD_PRE_SCAN"),
                                                                                                                 Choice.YesNo, IconType.Question))
                    {
                        try
                        {
                            File.Delete(strFilePath);
                        }
                        catch(Exception DeleEx)
                        {
                            Common.LogFile.Error("Unable to delete previous DB Files");
                            Common.LogFile.Error(DeleEx.Message);
                            Common.LogFile.Error(DeleEx.StackTrace);
                        }
                    }
                    else
                    {
                        m_ObjScanLoadingMode = true;
                    }
                }


                if (backgroundWorkerScan.IsBusy)
                {
                    backgroundWorkerScan.CancelAsync();
                }
                // The export path is reset on each scan so that the report follows the partition
                // that was just chosen.
                m_strExportReportPath = "Reports\\" + p_PartInfo.Offset.ToString() + "_Scan Report_FailedItems.csv";
                backgroundWorkerScan.RunWorkerAsync(p_PartInfo);
                PartitionScanOnDemmand(p_PartInfo);
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Builds "&lt;current
        /// directory&gt;\Storage\&lt;PartitionIdOrOffset&gt;_&lt;scanType&gt;.sqlite" and reports
        /// whether it exists. For example, id 3 with ScanType.DeepScan gives
        /// "Storage\3_DeepScan.sqlite". The path is written back even when the file is missing. Any
        /// exception returns false. The base is the process's current directory, not the assembly
        /// folder used in Load.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool checkForAvailableFile(PartitionInfo p_PartInfo, ScanType scanType, ref string p_strFilePath)
        {
            bool blPrescan = false;

            try
            {
                p_strFilePath = Directory.GetCurrentDirectory() + Path.DirectorySeparatorChar + @"Storage" + 
                                        Path.DirectorySeparatorChar + p_PartInfo.PartitionID.PartitionIdOrOffset + "_" + scanType + ".sqlite";

                if (System.IO.File.Exists(p_strFilePath))
                {
                    blPrescan = true;
                }

            }

            catch (Exception)
            {
            }
            return blPrescan;
        }

        /// <summary>
        /// Opens a new progress dialog for each scan and wires its stop button. The caption is
        /// "DeviceID : PartitionLabel : PartitionLetter". ShowDialog blocks this call while the
        /// message loop keeps running, so the worker's completion event can still arrive and close
        /// the dialog. Any exception here is swallowed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void PartitionScanOnDemmand(PartitionInfo p_PartInfo)
        {
            try
            {
                m_objScanningProgress = new PartitionScanningProgressView();
                m_objScanningProgress.eScanningStopBtnClicked += new PartitionScanningProgressView.PartitionScanningStopBtnClicked(m_objScanningProgress_eScanningStopBtnClicked);
                m_objScanningProgress.FileNameVal = p_PartInfo.DeviceID + " : " + p_PartInfo.PartitionLabel + " : " + p_PartInfo.PartitionLetter;
                m_objScanningProgress.ShowDialog();
            }
            catch (Exception)
            { }
        }

        /// <summary>
        /// Function to get RootFolder of Cross Formatted Partition
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal long getRootFolderCrossFormatedPartition(PartitionId p_currentPartitionID, ScanType p_ScanType, long f_FolderNodeNumber)
        {
            // Passes straight through to the manager held by m_objHelper, with no caching or
            // checks of its own.
            return this.m_objHelper.m_ObjManager.getRootFolderCrossFormatedPartition(p_currentPartitionID, p_ScanType, f_FolderNodeNumber);
        }

        /// <summary>
        /// Function to get the Root Folder for Explore Tree View
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal long getRootFolder(PartitionId p_currentPartitionID, ScanType p_ScanType)
        {
            // Passes straight through to the manager's getRootFolder for the given partition and
            // scan type.
            return this.m_objHelper.m_ObjManager.getRootFolder(p_currentPartitionID, p_ScanType);
        }

        /// <summary>
        /// Function to additems to tree view
        /// </summary>
        /// <param name="p_lngFolderId"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddChildNodesToTreeView(long p_lngFolderId, PartitionId p_currentPartitionID, ScanType p_ScanType)
        {
            // Loads the child folders of p_lngFolderId from the first table of the manager's
            // result. It maps each row to a SysFolder by column position and adds it to the tree.
            // Columns 5 and 6 are never read. A null or mistyped cell throws inside the loop. That
            // ends the loop: rows already added stay in the tree and the rest are skipped, with
            // the error logged.
            DataTable dtChild = null;
            try
            {
                dtChild = this.m_objHelper.m_ObjManager.getAllChildFolderItem(p_lngFolderId, p_currentPartitionID, p_ScanType).Tables[0];
                foreach (DataRow drFolder in dtChild.Rows)
                {
                    SysFolder objsysFolder = new SysFolder();
                    objsysFolder.Attributes = (int)drFolder[0];
                    objsysFolder.Created = (DateTime)drFolder[1];
                    objsysFolder.Deleted = (bool)drFolder[2];
                    // The folder id is rebuilt from the partition's reader id, the partition id or
                    // offset as text, and column 3 as text, so this node is tied to the partition
                    // being browsed.
                    FolderID objFolderID = new FolderID(p_currentPartitionID.ReaderId, p_currentPartitionID.PartitionIdOrOffset.ToString(), drFolder[3].ToString());
                    objsysFolder.ParentFolderID = (long)drFolder[4];
                    objsysFolder.FolderID = objFolderID;
                    objsysFolder.FolderPath = (string)drFolder[7];
                    objsysFolder.LastAccess = (DateTime)drFolder[8];
                    objsysFolder.Modified = (DateTime)drFolder[9];
                    objsysFolder.Name = (string)drFolder[10];
                    objsysFolder.ShortName = (string)drFolder[11];
                    objsysFolder.ContainItems = (bool)drFolder[12];
                    AddFolderToTreeView(objsysFolder);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Background thread
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorkerScan_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. It copies m_FormattedScan into a local once, so a later
            // change on the UI thread cannot switch scan types mid-run. In loading mode it first
            // loads the stored folder ids, then runs the presenter's scan. Exceptions are caught
            // here, so RunWorkerCompleted sees no error and still performs its cleanup.
            try
            {
                DataTable dt_Table = null;
                bool Formatted = this.m_FormattedScan;
                PartitionInfo ObjPartitionInfo = (PartitionInfo)e.Argument;
                if (m_ObjScanLoadingMode)
                {
                    if (Formatted)
                        dt_Table = this.m_objHelper.m_ObjManager.getAllFolderItemContent(ObjPartitionInfo.PartitionID, ScanType.FormattedScan).Tables[0];
                    else
                        dt_Table = this.m_objHelper.m_ObjManager.getAllFolderItemContent(ObjPartitionInfo.PartitionID, ScanType.DeepScan).Tables[0];

                    // This replaces the whole bold-folder list rather than merging into it, so
                    // only ids from the stored result of this scan are kept.
                    m_lstToMakeFolderBold = getAllValueinList(dt_Table);
                }

                objFSUICompPresenter.ScanPartitionOnDemand(ObjPartitionInfo, Formatted);

            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }


        /// <summary>
        /// Gets all Child Ids under a folder 
        /// </summary>
        /// <param name="dt_Table"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<long> getAllValueinList(DataTable dt_Table)
        {
            // Collects column 0 of each row as a long. A failed cast stops the loop but returns
            // the ids gathered so far. A null table returns an empty list.
            List<long> lstFolderIds = new List<long>();
            try
            {
                foreach (DataRow drFolder in dt_Table.Rows)
                    lstFolderIds.Add((long)drFolder[0]);
            }
            catch (Exception)
            {
            }
            return lstFolderIds;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorkerScan_ProgressChanged(Object sender, ProgressChangedEventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void backgroundWorkerScan_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread once DoWork returns. It closes and disposes the progress
            // dialog, which releases the ShowDialog call in PartitionScanOnDemmand, then
            // re-enables the controls locked at scan start. UpdateTreeNodes runs while
            // m_blIsScanning is still true; both scan flags are cleared after it. If closing the
            // dialog throws, every reset after it is skipped.
            try
            {

                // The dialog is disabled before it is closed so that its progress counter stops.
                this.m_objScanningProgress.Enabled = false;// sysprogressbar counting is enabled still after progress exits
                this.m_objScanningProgress.Close();
                this.m_objScanningProgress.Dispose();
                toolStripBtn_Open.Enabled = true;
                // Resetting this flag is what lets the next normal scan run as a deep scan, since
                // m_partView_eGetPartitionForScan never sets it.
                m_FormattedScan = false;
                scanFileToolStripMenuItem.Enabled = true;
                ExtractToolStripMenuItem.Enabled = true;
                toolStripBtn_Extract.Enabled = true;
                this.UpdateTreeNodes();
                m_blIsScanning = false;
                m_ObjScanLoadingMode = false;
                Common.LogFile.Error("End time : " + DateTime.Now.ToString());
                Common.LogFile.Error("**********************************************************************************");
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }



        /// <summary>
        /// Clears LabelScanning only when the explore tree is missing or empty. A tree that already
        /// holds nodes keeps its current label text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ValidateLabelScanningText()
        {
            if (sysTreeViewExplore != null && sysTreeViewExplore.Nodes != null && sysTreeViewExplore.Nodes.Count > 0)
            {

            }
            else
            {
                this.LabelScanning = string.Empty;
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetFormBounds()
        {
            // The window state is set to Normal first, so the size and position set below apply to
            // the visible window rather than to a restore size.
            this.WindowState = FormWindowState.Normal;
            // PrimaryMonitorSize is the main monitor alone, so with two screens side by side the
            // form is sized against that one and stays on it.
            if (SystemInformation.PrimaryMonitorSize.Width >= 1280)
            {
                /* This is for High Resolution systems */
                this.Width = SystemInformation.PrimaryMonitorSize.Width / 2 + SystemInformation.PrimaryMonitorSize.Width / 2 / 2 / 2 + SystemInformation.PrimaryMonitorSize.Width / 2 / 2 / 2 / 2;
                // Worked example for a 1920x1080 monitor: Width is 960 + 240 + 120 = 1320,
                // so Height is 660 + 165 = 825, Left is 240 and Top is 135. Each term is truncated
                // by integer division on its own, so the sum can be a pixel or two under the exact
                // fraction.
                this.Height = (this.Width / 2) + (this.Width / 2) / 2 / 2;
                this.Left = SystemInformation.PrimaryMonitorSize.Width / 2 / 2 / 2;
                this.Top = SystemInformation.PrimaryMonitorSize.Height / 2 / 2 / 2;
            }
            else
            {
                /* This is for Low Resolution systems */
                this.Width = SystemInformation.PrimaryMonitorSize.Width / 2 + SystemInformation.PrimaryMonitorSize.Width / 2 / 2 / 2 + SystemInformation.PrimaryMonitorSize.Width / 2 / 2 / 2 / 2;
                // Worked example for a 1024x768 monitor: Width is 512 + 128 + 64 = 704,
                // Height is 352 + 176 + 88 = 616, Left is 64 + 32 = 96 and Top is 48. The height
                // ratio here is larger than on the wide-screen branch.
                this.Height = (this.Width / 2) + (this.Width / 2) / 2 + (this.Width / 2) / 2 / 2;
                this.Left = SystemInformation.PrimaryMonitorSize.Width / 2 / 2 / 2 / 2 + SystemInformation.PrimaryMonitorSize.Width / 2 / 2 / 2 / 2 / 2;
                this.Top = SystemInformation.PrimaryMonitorSize.Height / 2 / 2 / 2 / 2;
            }
            // This locks the size at startup. The scan handlers later switch to Sizable and enable
            // maximise.
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
        }

        /// <summary>
        /// Keeps objPromotingView beside the form's right edge, aligned with its top, whenever the
        /// form moves. For example, a form at Left 240 with Width 1320 places the view at Left
        /// 1560. Nothing happens while objPromotingView is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FileSystemUIComponent_Move(object sender, EventArgs e)
        {
            try
            {
                if (objPromotingView != null)
                {
                    objPromotingView.Left = this.Left + this.Width;
                    objPromotingView.Top = this.Top;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }
        #endregion UI Events
    }


 }

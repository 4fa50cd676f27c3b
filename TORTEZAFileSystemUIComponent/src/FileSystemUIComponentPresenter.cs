using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SYSLocalLibrary;
using SysFramework.Tools;
using SysFramework.Tools.SysTreeView;
using TORTEZA.FileSystemItems;
using TORTEZA.MailExaminerCommon;

namespace TORTEZA.FileSystemUIComponent
{
    /// <summary>
    /// Stands between the window and ViewModelManager: passes the window's requests on, and brings
    /// what the reader and the data layer report back to the window on its own thread.
    /// </summary>
    internal class FileSystemUIComponentPresenter
    {
        private static FileSystemUIComponentPresenter m_objPresenter;

        internal FileSystemUIComponent objFileSystemComponent;
        internal MailFileDataView objMailFileDataView;
        internal ViewModelManager objViewModelManager;
        internal bool m_StopExtract = false;

        private ClassResourceManager m_objResourceManager;

        /// <summary>
        /// Scan type of the partition shown in the trees.
        /// </summary>
        private ScanType m_ScanType = ScanType.DeepScan;
        private PartitionId m_objPartitionID;

        /// <summary>
        /// The folder whose files ShowFolderItems read last, and the reader it belongs to.
        /// </summary>
        private SysFolder m_objCurrentFolder;
        private string m_strCurrentReaderID;

        private FileSystemUIComponentPresenter()
        {
            objViewModelManager = ViewModelManager.GetManagerInstance();
            m_objResourceManager = new ClassResourceManager(GetType().Namespace + ".FileSystemUIComponent", typeof(FileSystemUIComponent).Assembly);
        }

        internal static FileSystemUIComponentPresenter GetPresenterInstance()
        {
            if (m_objPresenter == null)
                m_objPresenter = new FileSystemUIComponentPresenter();
            return m_objPresenter;
        }

        internal SysTreeView CurrentSearchTreeView { get; set; }

        /// <summary>
        /// Runs the action on the window's thread and waits for it.
        /// </summary>
        private void OnForm(MethodInvoker p_objAction)
        {
            if (objFileSystemComponent.InvokeRequired)
                objFileSystemComponent.Invoke(p_objAction);
            else
                p_objAction();
        }

        /// <summary>
        /// Closes the window's dialog of the given kind when its work is done, once it is open,
        /// as CloseDialog(Form) does. Without p_blWaitForOpen only a dialog open now is closed.
        /// </summary>
        private void CloseDialog<T>(bool p_blWaitForOpen) where T : Form
        {
            T objDialog = null;
            for (int iTry = 0; iTry < (p_blWaitForOpen ? 500 : 1); iTry++)
            {
                OnForm(delegate { objDialog = Application.OpenForms.OfType<T>().FirstOrDefault(objForm => objForm.Visible); });
                if (objDialog != null)
                    break;
                System.Threading.Thread.Sleep(10);
            }
            if (objDialog != null)
                CloseDialog(objDialog);
        }

        /// <summary>
        /// Closes the dialog when its work is done and waits until its loop has ended. It is
        /// disabled first so that it closes without asking. (The window closes it as well, but under
        /// Mono a dialog disposed while its loop runs keeps that loop running, and the loop sees a
        /// close only at its next message.) While it asks whether to stop, it closes when that is
        /// answered (No cancels the close, so it is closed again); while it hides after Stop it is
        /// only waited for. The wait has no limit: a dialog disposed under its question leaves
        /// the question's loop running, and the window disabled, for good.
        /// </summary>
        private void CloseDialog(Form p_objDialog)
        {
            bool blOpen = true;
            while (blOpen)
            {
                OnForm(delegate
                {
                    blOpen = p_objDialog.Modal;
                    if (blOpen && p_objDialog.Visible && p_objDialog.DialogResult == DialogResult.None)
                    {
                        p_objDialog.Enabled = false;
                        p_objDialog.DialogResult = DialogResult.OK;
                        Timer objWake = new Timer { Interval = 1 };
                        objWake.Tick += delegate { objWake.Dispose(); };
                        objWake.Start();
                    }
                });
                System.Threading.Thread.Sleep(10);
            }
        }

        #region Texts
        /// <summary>
        /// The text stored under the key in the current language.
        /// </summary>
        internal string GetResourceName(string p_strKey)
        {
            return m_objResourceManager.GetString(p_strKey, Common.AppSettings.AppLanguage);
        }

        /// <summary>
        /// Reads the messages and the window's menus, buttons, labels and tool tips in the current
        /// language.
        /// </summary>
        internal void ReadFormLabelsFromResourceFile()
        {
            Common.Message.ReadMessages();
            FileSystemUIComponent objForm = objFileSystemComponent;
            objForm.TreeViewContextMenuClose = GetResourceName("FILESYSTEMUICOMPONENT_CONTEXTMENU_CLOSE");
            objForm.TreeViewContextMenuCloseAll = GetResourceName("FILESYSTEMUICOMPONENT_CONTEXTMENU_CLOSEALL");
            objForm.TreeViewContextMenuExpand = GetResourceName("FILESYSTEMUICOMPONENT_CONTEXTMENU_EXPAND");
            objForm.TreeViewContextMenuExpandAll = GetResourceName("FILESYSTEMUICOMPONENT_CONTEXTMENU_EXPANDALL");
            objForm.TreeViewContextMenuCollapse = GetResourceName("FILESYSTEMUICOMPONENT_CONTEXTMENU_COLLAPSE");
            objForm.TreeViewContextMenuCollapseAll = GetResourceName("FILESYSTEMUICOMPONENT_CONTEXTMENU_COLLAPSEALL");
            objForm.FileToolStripMenuItemText = GetResourceName("FILESYSTEMUICOMPONENT_MENU_FILE");
            objForm.ScanFileToolStripMenuItemText = GetResourceName("FILESYSTEMUICOMPONENT_MENU_OPEN");
            objForm.ScanFileOpenToolTip = GetResourceName("FILESYSTEMUICOMPONENT_MENU_OPEN_TOOLTIP");
            objForm.ExtractToolStripMenuItemText = GetResourceName("FILESYSTEMUICOMPONENT_MENU_SAVE");
            objForm.ExtractAsOriginalToolStripMenuItemText = GetResourceName("FILESYSTEMUICOMPONENT_EXTRACT_AS_ORIGINAL");
            objForm.CloseToolTip = GetResourceName("FILESYSTEMUICOMPONENT_CLOSE_TOOLTIP");
            objForm.BuyToolStripMenuItemText = GetResourceName("FILESYSTEMUICOMPONENT_MENU_BUY");
            objForm.ExitToolStripMenuItemText = GetResourceName("FILESYSTEMUICOMPONENT_MENU_EXIT");
            objForm.HelpToolStripMenuItemText = GetResourceName("FILESYSTEMUICOMPONENT_MENU_HELP");
            objForm.AboutUsToolStripMenuItemText = GetResourceName("FILESYSTEMUICOMPONENT_MENU_ABOUTUS");
            objForm.HelpContentsToolStripMenuItemText = GetResourceName("FILESYSTEMUICOMPONENT_MENU_HELPCONTENTS");
            objForm.ActivateToolStripMenuItemText = GetResourceName("FILESYSTEMUICOMPONENT_ACTIVATE");
            objForm.CheckPreToolStripMenuItemText = GetResourceName("FILESYSTEMUICOMPONENT_MENU_CHECKPREREQUISITE");
            objForm.ScanToolStripButtonText = GetResourceName("FILESYSTEMUICOMPONENT_TOOLSTRIP_OPEN");
            objForm.OpenBtnToolTip = GetResourceName("FILESYSTEMUICOMPONENT_TOOLSTRIP_OPEN_TOOLTIP");
            objForm.ExtractToolStripButtonText = GetResourceName("FILESYSTEMUICOMPONENT_TOOLSTRIP_SAVE");
            objForm.ExtractToolTip = GetResourceName("FILESYSTEMUICOMPONENT_TOOLSTRIP_SAVE_TOOLTIP");
            objForm.ExtractAsOriginalToolStripButtonText = GetResourceName("FILESYSTEMUICOMPONENT_EXTRACT_AS_ORIGINAL");
            objForm.BuyToolStripButtonText = GetResourceName("FILESYSTEMUICOMPONENT_TOOLSTRIP_BUY");
            objForm.ActivateToolStripButtonText = GetResourceName("FILESYSTEMUICOMPONENT_ACTIVATE");
            objForm.ExitToolStripButtonText = GetResourceName("FILESYSTEMUICOMPONENT_TOOLSTRIP_EXIT");
            objForm.ExitBtnToolTip = GetResourceName("FILESYSTEMUICOMPONENT_TOOLSTRIP_EXIT_TOOLTIP");
            objForm.UpgradeToProToolStripButtonText = GetResourceName("FILESYSTEMUICOMPONENT_TOOLSTRIP_BUY");
            // The form has no property for this button's tool tip: the button is found by name.
            foreach (ToolStrip objStrip in objForm.Controls.Find("sysToolStrip", true).OfType<ToolStrip>())
                foreach (ToolStripItem objItem in objStrip.Items.Find("toolStrpBtn_UpgradeToPro", false))
                    objItem.ToolTipText = GetResourceName("FILESYSTEMUICOMPONENT_TOOLSTRIP_BUY") + " (Alt+U)";
            objForm.UpgradeToPro = GetResourceName("FILESYSTEMUICOMPONENT_UPGRADE_TO_PRO");
            objForm.CloseBtnToolTip = GetResourceName("FILESYSTEMUICOMPONENT_CLOSE_TOOLTIP");
            objForm.RefreshView = GetResourceName("FILESYSTEMUICOMPONENT_TOOLSTRIP_REFRESH");
            objForm.RefreshViewToolTip = GetResourceName("FILESYSTEMUICOMPONENT_TOOLSTRIP_REFRESH_TOOLTIP");
            objForm.BackButtonToolTip = GetResourceName("FILESYSTEMUICOMPONENT_TOOLSTRIP_BACK_TOOLTIP");
            objForm.ButtonForwardToolTip = GetResourceName("FILESYSTEMUICOMPONENT_TOOLSTRIP_FORWARD_TOOLTIP");
            objForm.SelectLangauge = GetResourceName("FILESYSTEMUICOMPONENT_SELECT_LANGUAGE");
            objForm.LabelDeleted = GetResourceName("FILESYSTEMUICOMPONENT_LABEL_DELETED");
            objForm.NavigationPanelExlpore = GetResourceName("FILESYSTEMUICOMPONENT_NAVIGATION_EXPLORE");
            objForm.NavigationPanelSearch = GetResourceName("FILESYSTEMUICOMPONENT_NAVIGATION_SEARCH");
        }

        /// <summary>
        /// Reads the labels of the mail information panel in the current language.
        /// </summary>
        internal void ReadMailFileDataViewLabelsFromResource(string p_strBaseName, Assembly p_objAssembly)
        {
            ClassResourceManager objResources = new ClassResourceManager(p_strBaseName, p_objAssembly);
            string strLanguage = Common.AppSettings.AppLanguage;
            objMailFileDataView.LabelFileInfo = objResources.GetString("MAILFILEDATAVIEW_FILE_INFO", strLanguage);
            objMailFileDataView.LabelFileName = objResources.GetString("MAILFILEDATAVIEW_FILE_NAME", strLanguage);
            objMailFileDataView.LabelFileType = objResources.GetString("MAILFILEDATAVIEW_FILE_TYPE", strLanguage);
            objMailFileDataView.LabelFilePath = objResources.GetString("MAILFILEDATAVIEW_FILE_PATH", strLanguage);
            objMailFileDataView.LabelFileDesc = objResources.GetString("MAILFILEDATAVIEW_FILE_DESC", strLanguage);
            objMailFileDataView.LabelSizeOnDisk = objResources.GetString("MAILFILEDATAVIEW_SIZE", strLanguage);
            objMailFileDataView.LabelView = objResources.GetString("MAILFILEDATAVIEW_VIEW_CONTENT", strLanguage);
        }
        #endregion

        #region Partitions and scan
        /// <summary>
        /// Checks what reading a disk needs: the reader named in XML/StorageReader.xml for the
        /// ReaderName setting, and its assembly. At start only a missing part is reported; from the
        /// menu the result is always shown.
        /// </summary>
        internal void CheckPreRequisiteClick(bool p_blAtStart)
        {
            // The file as it is now, and the name compared as ViewModelManager compares it (any case).
            Common.m_objDicDifferentReaders.Clear();
            Common.ReadXmlFile("StorageReader.xml");
            Common.DifferentReaders objReader = Common.m_objDicDifferentReaders.Values.FirstOrDefault(objEntry =>
                string.Equals(objEntry.ReaderName, Common.AppSettings.ReaderName, StringComparison.OrdinalIgnoreCase));
            string strMissing = null;
            if (objReader == null)
                strMissing = "XML" + Path.DirectorySeparatorChar + "StorageReader.xml : " + Common.AppSettings.ReaderName;
            else if (!File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, objReader.Dll)))
                strMissing = objReader.Dll;

            if (strMissing == null && p_blAtStart)
                return;
            string strMessage = strMissing == null
                ? GetResourceName("PREREQUISITE_OK")
                : GetResourceName("PREREQUISITE_MISSING") + Environment.NewLine + strMissing;
            SysUtil.ShowAlert(Common.AppSettings.Company, Common.AppSettings.Product, strMessage, Choice.OK,
                strMissing == null ? IconType.Information : IconType.Warning);
        }

        internal PartitionInfo[] getPartitions()
        {
            return objViewModelManager.GetPartitionsFromDisk();
        }

        /// <summary>
        /// Scans the partition (on the scan worker) and fills the trees with what it stored.
        /// </summary>
        internal void ScanPartitionOnDemand(PartitionInfo p_objPartitionInfo, bool p_blFormatted)
        {
            m_ScanType = p_blFormatted ? ScanType.FormattedScan : ScanType.DeepScan;
            m_objPartitionID = p_objPartitionInfo.PartitionID;
            objViewModelManager.scanPartition(p_objPartitionInfo, p_blFormatted);
            // Read on the window's thread: calls from the scan run there only once the dialog
            // is in ShowDialog, so this is the dialog of this scan (Stop may have closed it).
            Form objDialog = null;
            OnForm(delegate { objDialog = objFileSystemComponent.m_objScanningProgress; });
            CloseDialog(objDialog);
        }

        /// <summary>
        /// Whether AddFileNode set up a source node since StartClick began.
        /// </summary>
        private bool m_blFileNodeAdded;

        /// <summary>
        /// Opens a disk image (AddFileSystemView) and scans it; the source node the reader set up,
        /// with its partitions, then enters both trees.
        /// </summary>
        internal void StartClick()
        {
            m_blFileNodeAdded = false;
            objViewModelManager.Start();
            if (m_blFileNodeAdded)
                objFileSystemComponent.UpdateTreeNodes();
        }

        internal void CloseFile(string p_strReaderID)
        {
            objViewModelManager.CloseFileObject(p_strReaderID);
        }

        internal long getRootFolder(PartitionId p_currentPartitionID, ScanType p_ScanType)
        {
            return objFileSystemComponent.getRootFolder(p_currentPartitionID, p_ScanType);
        }

        internal long getRootFolderCrossFormatedPartition(PartitionId p_currentPartitionID, ScanType p_ScanType, long p_FolderNodeNumber)
        {
            return objFileSystemComponent.getRootFolderCrossFormatedPartition(p_currentPartitionID, p_ScanType, p_FolderNodeNumber);
        }

        internal void AddChildNodesToTreeView(long p_lngFolderId, PartitionId p_currentPartitionID, ScanType p_ScanType)
        {
            OnForm(delegate { objFileSystemComponent.AddChildNodesToTreeView(p_lngFolderId, p_currentPartitionID, p_ScanType); });
        }

        internal void AddFileNode(string p_strFilePath, string p_strReaderID)
        {
            m_blFileNodeAdded = true;
            OnForm(delegate { objFileSystemComponent.AddFileNodeToTreeView(p_strFilePath, p_strReaderID); });
        }

        internal void AddFolder(SysFolder p_objFolder)
        {
            OnForm(delegate { objFileSystemComponent.AddFolderToTreeView(p_objFolder); });
        }

        internal void ShowPartitionInfo(PartitionInfo p_objPartitionInfo)
        {
            OnForm(delegate { objFileSystemComponent.AddPartitionsToTreeView(p_objPartitionInfo); });
        }

        /// <summary>
        /// Shows the scan's percentage in the scanning dialog, on the window's thread: the
        /// dialog's own Invoke throws while its handle is not made yet, and the scan ended there.
        /// </summary>
        internal void SetPercent(int p_intPercent)
        {
            OnForm(delegate
            {
                if (objFileSystemComponent.m_objScanningProgress != null)
                    objFileSystemComponent.m_objScanningProgress.SetUpdatePercentage(p_intPercent + "%");
            });
        }

        internal TreeNode GetRoot(TreeNode p_objNode)
        {
            while (p_objNode.Parent != null)
                p_objNode = p_objNode.Parent;
            return p_objNode;
        }
        #endregion

        #region Folder and search lists
        /// <summary>
        /// Folder worker: the reader walks the folder's files, and its subfolders are added below it
        /// in the trees. The argument is the reader id and the SysFolder.
        /// </summary>
        internal void ShowFolderItems(object sender, DoWorkEventArgs e)
        {
            object[] arrArguments = (object[])e.Argument;
            m_strCurrentReaderID = (string)arrArguments[0];
            m_objCurrentFolder = (SysFolder)arrArguments[1];
            objViewModelManager.GetFolderItems(m_strCurrentReaderID, m_objCurrentFolder);
            AddChildNodesToTreeView(m_objCurrentFolder.FolderID.FolderNodeNumber, m_objCurrentFolder.FolderID.PartitionID, m_ScanType);
        }

        /// <summary>
        /// Lists the files of the folder ShowFolderItems read, with their count.
        /// </summary>
        internal void BindNewDataGridInUI()
        {
            if (m_objCurrentFolder != null)
                ListFolder(m_objCurrentFolder.FolderID, m_strCurrentReaderID);
        }

        /// <summary>
        /// Lists the files of the partition's root folder, with their count.
        /// </summary>
        internal void ShowPartitionItems(string p_strReaderID)
        {
            objViewModelManager.GetRootDirectoryItems(p_strReaderID);
            FolderID objRootID = new FolderID();
            objRootID.FolderNodeNumber = objFileSystemComponent.m_objHelper.m_ObjManager.getRootFolder(m_objPartitionID, m_ScanType);
            ListFolder(objRootID, p_strReaderID);
        }

        private void ListFolder(FolderID p_objFolderID, string p_strReaderID)
        {
            int iCount = objFileSystemComponent.m_objExploreUsrCntrl.ShowFolder(p_objFolderID, p_strReaderID);
            objFileSystemComponent.setLabelCountForFolder(iCount);
        }

        /// <summary>
        /// Lists the folder whose node number is given, in the Explore or the Search list.
        /// </summary>
        internal void GetFSList(string p_strPartition, string p_strFolderNodeNumber, ref ProcessAdapter p_objProcess, ReadFilesMode p_ReadFilesMode)
        {
            GetFSList(p_strPartition, p_strFolderNodeNumber, ref p_objProcess, p_ReadFilesMode, true, false);
        }

        internal void GetFSList(string p_strPartition, string p_strFolderNodeNumber, ref ProcessAdapter p_objProcess, ReadFilesMode p_ReadFilesMode, bool p_blIsExplore, bool p_blFlag)
        {
            FolderID objFolderID = new FolderID(m_strCurrentReaderID, p_strPartition, p_strFolderNodeNumber);
            OnForm(delegate
            {
                if (p_blIsExplore)
                    ListFolder(objFolderID, m_strCurrentReaderID);
                else
                    objFileSystemComponent.setLabelCountForSearchResult(objFileSystemComponent.m_objSrchUsrCntrl.m_objFileList.ShowFolder(objFolderID, m_strCurrentReaderID));
            });
        }
        #endregion

        #region Files
        internal SysFile GetFileFromID(FileID p_objFileID, string p_strReaderID)
        {
            return objViewModelManager.GetFileObjFromFileID(p_objFileID, p_strReaderID);
        }

        internal string GetFileNameFromID(FileID p_objFileID, string p_strReaderID)
        {
            SysFile objFile = GetFileFromID(p_objFileID, p_strReaderID);
            return objFile == null ? null : objFile.Name;
        }

        /// <summary>
        /// Whether the file is a mail container (pst, ost, edb or mbox) that its viewer opens.
        /// </summary>
        internal bool IsEMailFile(string p_strFileName)
        {
            if (string.IsNullOrEmpty(p_strFileName))
                return false;
            string strExtension = Classes.Settings.GetExtension(p_strFileName).ToLower();
            return strExtension == "pst" || strExtension == "ost" || strExtension == "edb" || strExtension == "mbox";
        }

        /// <summary>
        /// Copies the file into the folder for a preview and gives the copy's path.
        /// </summary>
        internal string ExtractFileForPreview(string p_strTempFolder, string p_strFileName, FileID p_objFileID, string p_strReaderID)
        {
            return objViewModelManager.SaveFile(p_objFileID, p_strTempFolder, p_strFileName, p_strReaderID);
        }

        internal string ExtractFileForPreview(string p_strTempFolder, string p_strFileName, FileID p_objFileID, string p_strReaderID, bool p_blIsPartial)
        {
            return objViewModelManager.SaveFile(p_objFileID, p_strTempFolder, p_strFileName, p_strReaderID, p_blIsPartial);
        }

        /// <summary>
        /// Fills the mail information panel with the file and shows it beside the list that is shown.
        /// </summary>
        internal void SetMailDataView(ref MailFileDataView p_objView, FileID p_objFileID, string p_strReaderID)
        {
            SetMailDataView(ref p_objView, p_objFileID, p_strReaderID, false);
        }

        internal void SetMailDataView(ref MailFileDataView p_objView, FileID p_objFileID, string p_strReaderID, bool p_blMboxEmlxFile)
        {
            SysFile objFile = GetFileFromID(p_objFileID, p_strReaderID);
            if (objFile == null)
                return;
            if (p_objView == null)
                p_objView = new MailFileDataView();
            string strType = p_blMboxEmlxFile ? "mbox" : Classes.Settings.GetExtension(objFile.Name).ToLower();
            p_objView.m_objFile = objFile;
            p_objView.NameText = objFile.Name;
            p_objView.TypeText = strType.ToUpper();
            p_objView.FilePathText = objFile.FolderPath;
            p_objView.SizeOnDiskText = objFile.ActualSize.ToString("N0");
            p_objView.FileDescText = GetResourceName("MAILFILEDATAVIEW_DESC_" + strType.ToUpper());
            p_objView.IconImage = Properties.Resources.Outlook_24;
            SearchUsrCntrl objSearch = objFileSystemComponent.m_objSrchUsrCntrl;
            if (objSearch != null && objSearch.Parent != null)
                objSearch.m_objFileList.ShowMailDataView(p_objView);
            else
                objFileSystemComponent.m_objExploreUsrCntrl.ShowMailDataView(p_objView);
        }

        /// <summary>
        /// Hands the mail container to its viewer program.
        /// </summary>
        internal void MailFileViewClick(SysFile p_objFile, string p_strReaderID)
        {
            objViewModelManager.OpenMailFileInViewer(p_objFile, p_strReaderID);
        }

        internal void MailFileViewClick(SysFile p_objFile, string p_strReaderID, string p_strExtractedFilePath)
        {
            objViewModelManager.OpenMailFileInViewer(p_objFile, p_strReaderID, p_strExtractedFilePath);
        }
        #endregion

        #region Export
        /// <summary>
        /// Export worker: saves the selected files and folders, with their folder structure, under
        /// the destination folder.
        /// </summary>
        internal void Extract(DoWorkEventArgs e)
        {
            ExportParams objParams = (ExportParams)e.Argument;
            string strDestPath = objParams.strDestPath.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            objViewModelManager.blStopExport = false;
            objViewModelManager.m_SaveFile = true;
            // Each export writes its own failure and long-path reports in its destination.
            objViewModelManager.m_boolIsCSVGenerated = false;
            objViewModelManager.m_boolIsLongPathCSVGenerated = false;
            try
            {
                if (objParams.listFileIdsAndPath != null)
                    foreach (KeyValuePair<FileID, string> objFile in objParams.listFileIdsAndPath)
                        if (!m_StopExtract)
                            objViewModelManager.SaveFile(strDestPath, objFile.Key, objFile.Value);
                if (objParams.arrListFileIds != null)
                    foreach (FileID objFileID in objParams.arrListFileIds)
                        if (!m_StopExtract)
                            objViewModelManager.SaveFile(strDestPath, objFileID);
                if (objParams.listFolderIdsAndPath != null)
                    foreach (KeyValuePair<FolderID, string> objFolder in objParams.listFolderIdsAndPath)
                        if (!m_StopExtract)
                            objViewModelManager.SaveFolder(strDestPath, objFolder.Key, objFolder.Value);
            }
            finally
            {
                // Files the reader reports afterwards (a folder listing) are not saved again.
                objViewModelManager.m_SaveFile = false;
            }
            e.Cancel = m_StopExtract;
            // A stopped export's dialog is closed already when Stop closed it; when the free space
            // question ended the export, it is still open (under Mono a disabled form ignores Close).
            if (objFileSystemComponent.m_objExportWorker != null && objFileSystemComponent.m_objExportWorker.IsBusy)
                CloseDialog<View.ExportProgressView>(!m_StopExtract);
        }

        internal void StopExtract()
        {
            m_StopExtract = true;
            objViewModelManager.StopExtract();
        }

        /// <summary>
        /// Saves the given files, asking for the destination first.
        /// </summary>
        internal void ExtractFiles(ArrayList p_arylstSelectedIDs)
        {
            objFileSystemComponent.ExtractFiles(p_arylstSelectedIDs);
        }

        internal void ShowFileInfo(SysFile p_objFile, string p_strDestPath)
        {
            objFileSystemComponent.UpdateFileInfo(p_objFile, p_strDestPath);
        }

        internal void ShowFileProgress(int p_intPercent)
        {
            objFileSystemComponent.UpdatePercent(p_intPercent);
        }
        #endregion
    }
}

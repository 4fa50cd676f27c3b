/*
 * Exports the files and folders selected in the form to a folder the user picks, and supplies the
 * selection, icon and tree helpers that support it. The toolbar click and the two ExtractFiles
 * overloads share one pattern: refuse if an export is running or the build is a demo, then ask for
 * a destination, probe it for write access, pack an ExportParams and start the single shared
 * BackgroundWorker while a modal ExportProgressView is shown. DoWork stores the destination in
 * m_ObjStrDestPath and passes its DoWorkEventArgs to the presenter's Extract. The stop button sets
 * m_StopClick, and RunWorkerCompleted reads it to decide between a silent finish and the
 * completion alert that can open the output folder and its failure report.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.IO;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Reflection;
using System.Diagnostics;

using TORTEZA.MailExaminerSystem.Model;

using CG.Controls.NavigationBar;
using SysFramework.Tools.SysTreeView;
using SysFramework.Tools.SysLabel;
using SysFramework.Tools.SysPanel;
using SysFramework.Tools;

using TORTEZA.FileSystemUIComponent.View;
using TORTEZA.FileSystemUIComponent.ViewModel;
using TORTEZA.FileSystemUIComponent.Model;
using TORTEZA.FileSystemUIComponent.Classes;
using TORTEZA.FileSystemItems;
using TORTEZA.FileSystemUIComponent.Events;
using TORTEZA.ComponentHelper;
using static TORTEZA.FileSystemUIComponent.Common;

namespace TORTEZA.FileSystemUIComponent
{
    public partial class FileSystemUIComponent : Form
    {
        #region << Events Receivers >>
        /// <summary>
        /// Toolbar entry point for exporting the current selection from whichever navigation panel
        /// is active, with folder entries carrying their tree paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripBtn_Extract_Click(Object sender, EventArgs e)
        {
            try
            {
                // Only one export may run at a time, because all entry points share
                // m_objExportWorker and m_objExportProgress.
                if (m_objExportWorker != null && m_objExportWorker.IsBusy == true)
                {
                    SysUtil.ShowAlert(AppSettings.Company, AppSettings.Product, "Wait for previous operation to cancel", Choice.OK, IconType.Info);
                    return;
                }

                List<KeyValuePair<FileSystemItems.FileID, string>> m_objFileIdLstWithPath = null;
                List<KeyValuePair<FileSystemItems.FolderID, string>> m_objFolderIdLstWithPath = null;
                string strDestPath = string.Empty;

                // Cleared before a new run so that a stop from an earlier export does not make
                // RunWorkerCompleted skip the completion alert for this one.
                m_StopClick = false;

                // Demo builds stop here with a purchase prompt, before anything is selected or
                // written.
                if (Common.IsDemoVersion)
                {
                    SysUtil.ShowAlert(AppSettings.Company, AppSettings.Product, objFSUICompPresenter.GetResourceName("FILESYSTEMUICOMPONENT_PURCHASE_PRO_VERSION"), Common.MessageBoxLinkText, Settings.GetSettingValue("BuyWebsite"), Choice.OK, IconType.Info);
                    return;
                }

                // Validation for selection
                List<string> FolderPath = new List<string>();
                // FolderPath is filled by the folder helper alongside the folder ID list and later
                // goes into ExportParams.listFolderPath.
                GetSelectedItems(out m_objFileIdLstWithPath, out m_objFolderIdLstWithPath, ref FolderPath);
                if (!ItemsSelected(m_objFileIdLstWithPath, m_objFolderIdLstWithPath))
                {
                    SysUtil.ShowAlert(AppSettings.Company, AppSettings.Product, Common.Message.FILESYSTEMUICOMPONENT_EXPORT_SELECT_FOLDRS, Choice.OK, IconType.Info);
                    return;
                }

                // The dialog starts at the Desktop and allows new folders, so the user can create
                // an empty target during the export.
                FolderBrowserDialog objFileDialog = new FolderBrowserDialog();
                objFileDialog.Description = objFSUICompPresenter.GetResourceName("SELECT_FOLDER_DESC");
                objFileDialog.RootFolder = Environment.SpecialFolder.Desktop;
                objFileDialog.ShowNewFolderButton = true;
                if (DialogResult.Cancel != objFileDialog.ShowDialog())
                {
                    strDestPath = objFileDialog.SelectedPath;

                    try
                    {
                        // Write-access probe: an empty Sys01.tmp is created and at once deleted in
                        // the destination, so a folder the user cannot write to is reported now
                        // instead of partway through the export.
                        using (File.Create(Path.Combine(strDestPath, "Sys01.tmp")))
                        {
                        }
                        File.Delete(Path.Combine(strDestPath, "Sys01.tmp"));
                    }
                    catch (Exception ex)
                    {
                        // Only a failure whose message contains the access-denied text aborts with
                        // a permission alert; any other probe failure is logged and the export
                        // goes ahead.
                        if (ex.Message.Contains("Access to the path"))
                        {
                            SysUtil.ShowAlert(AppSettings.Product, "Permission Denied. Please ensure that you have access permissions to the destination path.", Choice.OK, IconType.Error);
                            return;
                        }
                        else
                        {
                            LogFile.Error(ex);
                        }
                    }

                    // The parameter object is the only data the worker receives; DoWork reads it
                    // back from e.Argument on the background thread.
                    ExportParams objparams = new ExportParams();
                    objparams.strDestPath = strDestPath;
                    objparams.listFileIdsAndPath = m_objFileIdLstWithPath;
                    objparams.listFolderIdsAndPath = m_objFolderIdLstWithPath;
                    objparams.listFolderPath = FolderPath;

                    // The worker is created and its three handlers attached only once, so later
                    // exports reuse it without adding duplicate handlers.
                    if (m_objExportWorker == null)
                    {
                        m_objExportWorker = new BackgroundWorker();
                        m_objExportWorker.DoWork += new DoWorkEventHandler(m_objExportWorker_DoWork);
                        m_objExportWorker.ProgressChanged += new ProgressChangedEventHandler(m_objExportWorker_ProgressChanged);
                        m_objExportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_objExportWorker_RunWorkerCompleted);
                        m_objExportWorker.WorkerSupportsCancellation = true;
                    }
                    // A new progress view is created for every run because RunWorkerCompleted
                    // disposes the previous one.
                    m_objExportProgress = new ExportProgressView();
                    m_objExportProgress.eExportStopBtnClicked += new ExportProgressView.ExportStopBtnClicked(m_objExportProgress_eExportStopBtnClicked);

                    m_objExportProgress.DestPathVal = strDestPath;

                    // RunWorkerAsync would throw on a busy worker, so it starts only when the
                    // worker is idle and no cancel is still pending.
                    if (m_objExportWorker.IsBusy == false && !m_objExportWorker.CancellationPending)
                    {
                        m_objExportWorker.RunWorkerAsync(objparams);
                        // ShowDialog blocks this handler until RunWorkerCompleted, which runs on
                        // the UI thread, closes the dialog or the user stops the export.
                        m_objExportProgress.ShowDialog();
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the export setup is logged and swallowed, so the click never
                // raises to the caller.
                LogFile.Error(ex.Message);
                LogFile.Error(ex.StackTrace);
            }
        }
        /// <summary>
        /// Handler for the progress view's stop event, also called directly when the user declines
        /// to free disk space.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void m_objExportProgress_eExportStopBtnClicked()
        {
            // Set first so RunWorkerCompleted leaves the progress view alone and shows no
            // completion alert.
            m_StopClick = true;
            if (m_objExportWorker.IsBusy == true)
            {
                // The export button is re-enabled at once because the completion handler's own
                // re-enable does not depend on a stop.
                toolStripBtn_Extract.Enabled = true;
                m_objExportWorker.CancelAsync();
            }
            // The presenter is reset in every case, including when the worker has already
            // finished.
            objFSUICompPresenter.StopExtract();//For Resetting
        }
        /// <summary>
        /// Stops a running scan: the storage reader is told to stop before the scan worker is asked
        /// to cancel, so the worker has nothing left to wait on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void m_objScanningProgress_eScanningStopBtnClicked()
        {
            ViewModelManager.objVMManager.m_objStorageReader.StopScan();
            if (backgroundWorkerScan.IsBusy == true)
            {
                backgroundWorkerScan.CancelAsync();
            }
        }
        /// <summary>
        /// Runs on the UI thread after DoWork returns, whether the export finished or was stopped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objExportWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            DialogResult objResult = DialogResult.No;
            // The export button stays disabled while the search panel is shown and is re-enabled
            // on any other panel.
            if (exNavigationBar.SelectedPanel.Name != ("exNavigationPanelSearch"))
                toolStripBtn_Extract.Enabled = true;
            // After a user stop the dialog has already been handled by the stop path, so closing,
            // the alert and the follow-up opens happen only for a run that was not stopped.
            if (!m_StopClick)
            {
                try
                {
                    // Closing the modal dialog here makes ShowDialog return in the method that
                    // started the export.
                    m_objExportProgress.Enabled = false;
                    m_objExportProgress.Close();
                    m_objExportProgress.Dispose();
                    if (exNavigationBar.SelectedPanel.Name != ("exNavigationPanelSearch"))
                        toolStripBtn_Extract.Enabled = true;
                    if (!m_StopClick)
                        objResult = SysUtil.ShowAlert(AppSettings.Company, AppSettings.Product, Common.Message.FILESYSTEMUICOMPONENT_EXPORT_COMPLETE, Choice.OK, IconType.Info);
                    // Only an OK on the completion alert opens the destination folder through the
                    // shell.
                    if (objResult == DialogResult.OK)
                        Process.Start(new ProcessStartInfo
                        {
                            FileName = m_ObjStrDestPath,
                            UseShellExecute = true,
                            Verb = "open"
                        });
                    // The report is the one the export wrote in the destination folder.
                    string strReportFile = Path.Combine(m_ObjStrDestPath, "FailureReport.csv");
                    // A FailureReport.csv in the destination is opened too, again only after OK.
                    if (File.Exists(strReportFile))
                    {
                        if (objResult == DialogResult.OK)
                            Process.Start(new ProcessStartInfo
                            {
                                FileName = strReportFile,
                                UseShellExecute = true,
                                Verb = "open"
                            });
                    }
                }
                catch (Exception err)
                {
                    LogFile.Error(err.StackTrace);
                    LogFile.Error(err.Message);
                }
            }
            // Reset after every completion so the next export starts with a clear stop flag.
            m_StopClick = false;
        }
        /// <summary>
        /// Progress reports are not used; the handler is attached only so the worker setup is
        /// complete.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objExportWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }
        /// <summary>
        /// Runs on the worker thread and does the whole export by handing the event arguments to
        /// the presenter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objExportWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // A cancel already pending at start skips the export entirely.
            if (!m_objExportWorker.CancellationPending)
            {
                ExportParams objparams = (ExportParams)e.Argument;
                objFSUICompPresenter.m_StopExtract = false;
                // The destination is kept in a field because RunWorkerCompleted needs it and
                // receives no parameters of its own.
                m_ObjStrDestPath = objparams.strDestPath;
                objFSUICompPresenter.Extract(e);
            }
            else
            {

            }
        }
        /// <summary>
        /// Blocks until the drive holding p_strPath has room for p_FileSizeOnDisk plus a 30 MB
        /// margin, prompting the user each time the space is short.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void checkForFreeSpaceOnDrive(string p_strPath, Int64 p_FileSizeOnDisk)
        {
            DriveInfo objDriveInfo = null;
            bool isLessFreeSpace = false;
            try
            {
                do
                {
                    objDriveInfo = new DriveInfo(p_strPath);
                    // Worked example: for a 100 MB file the drive needs more than 130 MB free
                    // (104857600 + 31457280 bytes) or the user is prompted.
                    if (objDriveInfo.TotalFreeSpace < (p_FileSizeOnDisk + 31457280)) //30mb
                    {
                        isLessFreeSpace = true;
                        if (DialogResult.No == SysUtil.ShowAlert(AppSettings.Company, AppSettings.Product,
                            "Please free up drive space and click YES to continue or NO to cancel export process.",
                            Choice.YESNO, IconType.Info))
                        {
                            // Answering No stops the export exactly as the progress view's stop
                            // button does, then closes the progress view and re-enables the export
                            // button.
                            m_objExportProgress_eExportStopBtnClicked();

                            m_objExportProgress.Enabled = false;
                            m_objExportProgress.Close();
                            

                            toolStripBtn_Extract.Enabled = true;
                            // Clearing isLessFreeSpace ends the loop after the user cancels.
                            p_strPath = "";
                            isLessFreeSpace = false;
                        }
                        else
                        {
                            // On Yes the drive is read again; the prompt repeats until the free
                            // space exceeds the threshold.
                            objDriveInfo = new DriveInfo(p_strPath);
                            if (objDriveInfo.TotalFreeSpace > (p_FileSizeOnDisk + 31457280))
                                isLessFreeSpace = false;
                        }
                    }
                }
                while (isLessFreeSpace);

                // Any exception from the drive lookup or the prompt is swallowed, so the caller
                // continues as if space were available.
                objDriveInfo = null;
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Exports a given ArrayList of file IDs without reading the tree selection; the folder
        /// list stays null, so only those files are exported.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ExtractFiles(ArrayList p_objFileIdLst)
        {
            try
            {
                if (m_objExportWorker != null && m_objExportWorker.IsBusy == true)
                {
                    SysUtil.ShowAlert(AppSettings.Company, AppSettings.Product, "Wait for previous operation to cancel", Choice.OK, IconType.Info);
                    return;
                }

                string strDestPath = string.Empty;
                m_StopClick = false;

                if (Common.IsDemoVersion)
                {
                    SysUtil.ShowAlert(AppSettings.Company, AppSettings.Product, objFSUICompPresenter.GetResourceName("FILESYSTEMUICOMPONENT_PURCHASE_PRO_VERSION"), Common.MessageBoxLinkText, Settings.GetSettingValue("BuyWebsite"), Choice.OK, IconType.Info);
                    return;
                }

                FolderBrowserDialog objFileDialog = new FolderBrowserDialog();
                objFileDialog.Description = objFSUICompPresenter.GetResourceName("SELECT_FOLDER_DESC");
                objFileDialog.RootFolder = Environment.SpecialFolder.Desktop;
                if (DialogResult.Cancel != objFileDialog.ShowDialog())
                {
                    strDestPath = objFileDialog.SelectedPath;

                    strDestPath = objFileDialog.SelectedPath;

                    try
                    {
                        using (File.Create(Path.Combine(strDestPath, "Sys01.tmp")))
                        {
                        }
                        File.Delete(Path.Combine(strDestPath, "Sys01.tmp"));
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.Contains("Access to the path"))
                        {
                            SysUtil.ShowAlert(AppSettings.Product, "Permission Denied. Please ensure that you have access permissions to the destination path.", Choice.OK, IconType.Error);
                            return;
                        }
                        else
                        {
                            LogFile.Error(ex);
                        }
                    }

                    ExportParams objparams = new ExportParams();
                    objparams.strDestPath = strDestPath;
                    // This overload fills the ArrayList fields of ExportParams rather than the
                    // ID-and-path lists used by the toolbar path.
                    objparams.arrListFileIds = p_objFileIdLst;
                    objparams.arrListFoldrIds = null;

                    if (m_objExportWorker == null)
                    {
                        m_objExportWorker = new BackgroundWorker();
                        m_objExportWorker.DoWork += new DoWorkEventHandler(m_objExportWorker_DoWork);
                        m_objExportWorker.ProgressChanged += new ProgressChangedEventHandler(m_objExportWorker_ProgressChanged);
                        m_objExportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_objExportWorker_RunWorkerCompleted);
                        m_objExportWorker.WorkerSupportsCancellation = true;
                    }
                    m_objExportProgress = new ExportProgressView();
                    m_objExportProgress.eExportStopBtnClicked += new ExportProgressView.ExportStopBtnClicked(m_objExportProgress_eExportStopBtnClicked);
                    m_objExportProgress.DestPathVal = strDestPath;

                    // The progress view is owned by this form, so it stays above it while the
                    // export runs.
                    m_objExportWorker.RunWorkerAsync(objparams);
                    m_objExportProgress.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                LogFile.Error(ex.Message);
                LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Same flow as the ArrayList overload, but the files arrive as file IDs paired with paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ExtractFiles(List<KeyValuePair<FileSystemItems.FileID, string>> p_objFileIdLst)
        {
            try
            {
                if (m_objExportWorker != null && m_objExportWorker.IsBusy == true)
                {
                    SysUtil.ShowAlert(AppSettings.Company, AppSettings.Product, "Wait for previous operation to cancel", Choice.OK, IconType.Info);
                    return;
                }

                string strDestPath = string.Empty;
                m_StopClick = false;

                if (Common.IsDemoVersion)
                {
                    SysUtil.ShowAlert(AppSettings.Company, AppSettings.Product, objFSUICompPresenter.GetResourceName("FILESYSTEMUICOMPONENT_PURCHASE_PRO_VERSION"), Common.MessageBoxLinkText, Settings.GetSettingValue("BuyWebsite"), Choice.OK, IconType.Info);
                    return;
                }

                FolderBrowserDialog objFileDialog = new FolderBrowserDialog();
                objFileDialog.Description = objFSUICompPresenter.GetResourceName("SELECT_FOLDER_DESC");
                objFileDialog.RootFolder = Environment.SpecialFolder.Desktop;
                if (DialogResult.Cancel != objFileDialog.ShowDialog())
                {
                    strDestPath = objFileDialog.SelectedPath;

                    strDestPath = objFileDialog.SelectedPath;

                    try
                    {
                        using (File.Create(Path.Combine(strDestPath, "Sys01.tmp")))
                        {
                        }
                        File.Delete(Path.Combine(strDestPath, "Sys01.tmp"));
                    }
                    catch (Exception ex)
                    {
                        if (ex.Message.Contains("Access to the path"))
                        {
                            SysUtil.ShowAlert(AppSettings.Product, "Permission Denied. Please ensure that you have access permissions to the destination path.", Choice.OK, IconType.Error);
                            return;
                        }
                        else
                        {
                            LogFile.Error(ex);
                        }
                    }

                    ExportParams objparams = new ExportParams();
                    objparams.strDestPath = strDestPath;
                    // The file list goes into the same field the toolbar path fills, while the
                    // folder ArrayList is nulled.
                    objparams.listFileIdsAndPath = p_objFileIdLst;
                    objparams.arrListFoldrIds = null;

                    if (m_objExportWorker == null)
                    {
                        m_objExportWorker = new BackgroundWorker();
                        m_objExportWorker.DoWork += new DoWorkEventHandler(m_objExportWorker_DoWork);
                        m_objExportWorker.ProgressChanged += new ProgressChangedEventHandler(m_objExportWorker_ProgressChanged);
                        m_objExportWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(m_objExportWorker_RunWorkerCompleted);
                        m_objExportWorker.WorkerSupportsCancellation = true;
                    }
                    m_objExportProgress = new ExportProgressView();
                    m_objExportProgress.eExportStopBtnClicked += new ExportProgressView.ExportStopBtnClicked(m_objExportProgress_eExportStopBtnClicked);

                    m_objExportProgress.DestPathVal = strDestPath;

                    m_objExportWorker.RunWorkerAsync(objparams);
                    m_objExportProgress.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                LogFile.Error(ex.Message);
                LogFile.Error(ex.StackTrace);
            }
        }
        #endregion
        #region Methods
        /// <summary>
        /// On the search panel, empties and nulls the caller's folder ID list through the ref
        /// parameter and returns true; on any other panel, or when the list is already null, it
        /// leaves the list unchanged and returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ChkNavPanelBeforeExtract(ref ArrayList p_arrSelFolderIDs)
        {
            bool m_blnChecked = false;

            // The list is cleared before the reference is nulled, so any other holder of the same
            // ArrayList also sees it emptied.
            if (exNavigationBar.SelectedPanel.Name == "exNavigationPanelSearch" && p_arrSelFolderIDs != null)
            {
                p_arrSelFolderIDs.Clear();
                p_arrSelFolderIDs = null;
                m_blnChecked = true;
            }
            return m_blnChecked;
        }


        /// <summary>
        /// Collects the ArrayList form of the selection; when the selected Explore folder is
        /// checked, file IDs are skipped and left null, so the selection is carried by the folder
        /// IDs alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetSelectedItems(out ArrayList arrSelIds, out ArrayList arrSelFolderIDs)
        {
            arrSelIds = null;
            arrSelFolderIDs = null;
            try
            {
                arrSelIds = null;

                // The checked-folder test depends on the active panel; on the search panel it is
                // always false, so files are always collected there.
                if (!isSelectedFolderChecked())
                {
                    arrSelIds = GetSelectedFileIds();
                }

                arrSelFolderIDs = GetSelectedFolderIds();

            }
            catch (Exception err)
            {
                LogFile.Error(err.Message);
                LogFile.Error(err.StackTrace);
            }
        }

        /// <summary>
        /// ID-and-path form of the selection; it follows the same rule as the ArrayList version,
        /// and the folder helper also appends folder paths to FolderPath.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetSelectedItems(out List<KeyValuePair<FileSystemItems.FileID, string>> listSelectedIDsandPath, out List<KeyValuePair<FileSystemItems.FolderID, string>> listSelectedFolderIDandPath, ref List<string> FolderPath)
        {
            listSelectedIDsandPath = null;
            listSelectedFolderIDandPath = null;
            try
            {
                listSelectedIDsandPath = null;

                if (!isSelectedFolderChecked())
                {
                    listSelectedIDsandPath = GetSelectedFileIdsAndPath();
                }

                // Folder IDs are gathered even when file IDs were skipped, and a failure in either
                // step leaves the later outputs null.
                listSelectedFolderIDandPath = GetSelectedFolderIdsAndPath(ref FolderPath);

            }
            catch (Exception err)
            {
                LogFile.Error(err.Message);
                LogFile.Error(err.StackTrace);
            }
        }

        /// <summary>
        /// True only when the Explore panel is active and its selected tree node is checked; every
        /// other panel, or no selected node, gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool isSelectedFolderChecked()
        {
            bool isSelFldrChecked = false;
            try
            {
                switch (exNavigationBar.SelectedPanel.Name)
                {
                    case "exNavigationPanelExplore":
                        if (sysTreeViewExplore.SelectedNode != null)
                            isSelFldrChecked = sysTreeViewExplore.SelectedNode.Checked;
                        break;
                    // The search branch always yields false, whatever the node's check state.
                    case "exNavigationPanelSearch":
                        if (sysTreeViewSearch.SelectedNode != null)
                            isSelFldrChecked = false;
                        break;
                }
            }
            catch (Exception err)
            {
                Common.LogFile.Error(err.Message);
                Common.LogFile.Error(err.StackTrace);
            }
            return isSelFldrChecked;
        }

        /// <summary>
        /// Get selected folder ids
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ArrayList GetSelectedFolderIds()
        {
            ArrayList objSelFolderList = null;
            try
            {
                // The helper is given the tree of the active panel by ref; with any other panel
                // name the result stays null.
                switch (exNavigationBar.SelectedPanel.Name)
                {
                    case "exNavigationPanelExplore":
                        objSelFolderList = m_objHelper.GetSelectedFolderIds(ref sysTreeViewExplore);
                        break;
                    case "exNavigationPanelSearch":
                        objSelFolderList = m_objHelper.GetSelectedFolderIds(ref sysTreeViewSearch);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception err)
            {
                Common.LogFile.Error(err.Message);
                Common.LogFile.Error(err.StackTrace);
            }
            return objSelFolderList;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<KeyValuePair<FileSystemItems.FolderID, string>> GetSelectedFolderIdsAndPath(ref List<string> FolderPath)
        {
            List<KeyValuePair<FileSystemItems.FolderID, string>> objSelFolderList = null;
            try
            {
                // FolderPath is passed on by ref so the helper can add the selected folders' paths
                // to the caller's list.
                switch (exNavigationBar.SelectedPanel.Name)
                {
                    case "exNavigationPanelExplore":
                        objSelFolderList = m_objHelper.GetSelectedFolderIdsAndPath(ref sysTreeViewExplore, ref FolderPath);
                        break;
                    case "exNavigationPanelSearch":
                        objSelFolderList = m_objHelper.GetSelectedFolderIdsAndPath(ref sysTreeViewSearch, ref FolderPath);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception err)
            {
                Common.LogFile.Error(err.Message);
                Common.LogFile.Error(err.StackTrace);
            }
            return objSelFolderList;
        }


        /// <summary>
        /// Get selected file ids
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ArrayList GetSelectedFileIds()
        {
            ArrayList objSelFileList = null;
            try
            {
                // File IDs come from the user control of the active panel, not from the tree; any
                // other panel yields null.
                switch (exNavigationBar.SelectedPanel.Name)
                {
                    case "exNavigationPanelExplore":
                        objSelFileList = m_objExploreUsrCntrl.getSelectedIds();
                        break;
                    case "exNavigationPanelSearch":
                        objSelFileList = m_objSrchUsrCntrl.getSelectedIds();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception err)
            {
                Common.LogFile.Error(err.Message);
                Common.LogFile.Error(err.StackTrace);
            }
            return objSelFileList;
        }

        /// <summary>
        /// Same panel dispatch as GetSelectedFileIds, but each file ID comes paired with its path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]        
        private List<KeyValuePair<FileSystemItems.FileID, string>> GetSelectedFileIdsAndPath()
        {
            List<KeyValuePair<FileSystemItems.FileID, string>> objFileIdNPathLst = null;
            try
            {
                switch (exNavigationBar.SelectedPanel.Name)
                {
                    case "exNavigationPanelExplore":
                        objFileIdNPathLst = m_objExploreUsrCntrl.getSelectedIdsAndPath();
                        break;
                    case "exNavigationPanelSearch":
                        objFileIdNPathLst = m_objSrchUsrCntrl.getSelectedIdsAndPath();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception err)
            {
                Common.LogFile.Error(err.Message);
                Common.LogFile.Error(err.StackTrace);
            }
            return objFileIdNPathLst;
        }

        /// <summary>
        /// Get file icon
        /// </summary>
        /// <param name="name"></param>
        /// <param name="isFolder"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Icon GetFileIcon(string name, bool isFolder)
        {
            Icon objIcon = null;
            try
            {
                SHFILEINFO shFileInfo = new SHFILEINFO();
                // USEFILEATTRIBUTES makes the shell choose the icon from the name and the given
                // attribute, so the name need not exist on disk.
                uint flags = SHGFI_ICON   // Get icon
                            | SHGFI_USEFILEATTRIBUTES  // Use the passed file attributes
                            | SHGFI_SMALLICON;        // Small icon
                // Folders are looked up with the directory attribute and the open-folder variant;
                // everything else is looked up as a normal file.
                if (isFolder)
                {
                    flags = flags | SHGFI_OPENICON;	// Open icon
                    SHGetFileInfo(name, FILE_ATTRIBUTE_DIRECTORY, ref shFileInfo, (uint)Marshal.SizeOf(shFileInfo), flags);
                }
                else
                {
                    SHGetFileInfo(name, FILE_ATTRIBUTE_NORMAL, ref shFileInfo, (uint)Marshal.SizeOf(shFileInfo), flags);
                }

                // The icon is cloned before DestroyIcon so that the returned Icon keeps working
                // after the native handle is released; on any failure the method returns null.
                objIcon = (Icon)Icon.FromHandle(shFileInfo.hIcon).Clone(); // Get a copy that doesn't use the original handle
                DestroyIcon(shFileInfo.hIcon); // Cleanup original hIcon
            }
            catch (Exception err)
            {
                Common.LogFile.Error(err.Message);
                Common.LogFile.Error(err.StackTrace);
            }
            return objIcon;
        }

        /// <summary>
        /// When folder item retrieval completed then updates grid at folder.
        /// </summary>
        /// <param name="p_uiCnt"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void GetFolderItemsCompleted(uint p_uiCnt)
        {
            string strImagePath = null;
            try
            {
                // Cleared first so that a new folder-items request is not blocked even if the grid
                // refresh below throws.
                m_bIsGetFldItemsInProgress = false;
                // A non-zero count refreshes the data grid of the active panel only.
                if (p_uiCnt != 0)
                {
                    switch (exNavigationBar.SelectedPanel.Name)
                    {
                        case "exNavigationPanelExplore":
                            m_objExploreUsrCntrl.UpdateDataGrid();
                            break;
                        case "exNavigationPanelSearch":
                            m_objSrchUsrCntrl.UpdateDataGrid();
                            break;
                        default:
                            break;
                    }
                }
                else
                {
                    // With zero items it builds the path of the no-preview image in an Images
                    // folder beside the executing assembly, e.g. dir\X.dll becomes dir\Images\
                    // plus Common.NoPrevAvailImageName.
                    strImagePath = Assembly.GetExecutingAssembly().Location;
                    strImagePath = strImagePath.Substring(0, strImagePath.LastIndexOf(Path.DirectorySeparatorChar));
                    strImagePath = strImagePath + Path.DirectorySeparatorChar + @"Images" + Path.DirectorySeparatorChar + Common.NoPrevAvailImageName;
                }
            }
            catch (Exception err)
            {
                Common.LogFile.Error(err.Message);
                Common.LogFile.Error(err.StackTrace);
            }
        }

        /// <summary>
        /// Selection handler for the search tree; its body is empty, so selecting a node there has
        /// no effect here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sysTreeViewSearch_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {

            }
            catch (Exception err)
            {
                Common.LogFile.Error(err.Message);
                Common.LogFile.Error(err.StackTrace);
            }
        }

        /// <summary>
        /// Called for each file found; the first file seen in a folder makes that folder's node
        /// bold in both the explorer and search trees, and every file that gets through without
        /// error is counted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddFileInfo(SysFile p_objFile, string p_strReaderID)
        {
            // Once m_blStopCurrentProcess is set, further files are neither marked nor counted.
            if (m_blStopCurrentProcess == true)
                return;
            try
            {
                // m_lstOfFolders holds folder node numbers already bolded, so each folder is
                // styled only once however many files it contains.
                if (!this.m_lstOfFolders.Contains(p_objFile.FileID.ParentFolderID.FolderNodeNumber))
                {
                    // Tree nodes are keyed by the folder node number as a string, and Find
                    // searches all descendants; if no node matches, the [0] index throws, so the
                    // error is logged and the file is not counted.
                    TreeNode[] objParentTreeNode = m_objRootNodeExplorer.Nodes.Find(p_objFile.FileID.ParentFolderID.FolderNodeNumber.ToString(), true);
                    System.Drawing.FontFamily Frmly = new FontFamily("Segoe UI");
                    System.Drawing.Font CThemeFont = new Font(Frmly, 11f, FontStyle.Bold, GraphicsUnit.Pixel);
                    objParentTreeNode[0].NodeFont = CThemeFont;

                    TreeNode[] objSearchParentTreeNode = m_objRootNodesearch.Nodes.Find(p_objFile.FileID.ParentFolderID.FolderNodeNumber.ToString(), true);
                    Frmly = new FontFamily("Segoe UI");
                    CThemeFont = new Font(Frmly, 11f, FontStyle.Bold, GraphicsUnit.Pixel);
                    objSearchParentTreeNode[0].NodeFont = CThemeFont;
                    this.m_lstOfFolders.Add(p_objFile.FileID.ParentFolderID.FolderNodeNumber);
                }
                // Counted only after the folder marking succeeds.
                m_uiFileCount++;
            }
            catch (Exception ex)
            {
                LogFile.Error(ex.Message);
                LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Hides the scan status labels and blanks the current-folder text so no stale folder name
        /// shows when they next appear.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void HideTaskLabels()
        {
            this.sysLabelCurrentFolder.Text = string.Empty;
            sysLabelCurrentFolder.Visible = false;
            sysLabelScanning.Visible = false;
        }

        /// <summary>
        /// Blanks both status labels before making them visible, so a new scan starts with no text
        /// left over from the previous one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ShowTaskLabels()
        {
            sysLabelScanning.Text = "";
            sysLabelCurrentFolder.Text = string.Empty;
            sysLabelCurrentFolder.Visible = true;
            sysLabelScanning.Visible = true;
        }

        #endregion
    }
}

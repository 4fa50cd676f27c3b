/*
 * Handles the main window's commands: switching between the Explore and Search panels, extracting
 * files to folders beside the assembly for preview, keeping tree-node check state in step with the
 * panel controls, loading tree branches when they expand, drawing folder nodes with a blue item
 * count, and confirming and cleaning up when the form closes. The two panel controls are created
 * on first use, kept in fields and swapped in and out of the navigate container's Panel2. Their
 * extract and node-state events are routed back to the SaveFileForPreview overloads and the tree
 * handlers here. ReaderID and m_strSelPartition are shared state: the extract handlers pass
 * ReaderID to the presenter, and the expand handlers fill m_strSelPartition from the first
 * expanded node when nothing has set it. AfterCheck handlers are detached around code-driven check
 * changes and reattached straight after, so those two calls must stay paired.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Timers;
using System.Windows.Forms;
using log4net;
using log4net.Config;
using log4net.Appender;
using log4net.Repository.Hierarchy;
using DevComponents.DotNetBar.SuperGrid;
using SysFramework.Tools;
using Common = TORTEZA.FileSystemUIComponent.Common;
using System.Reflection;
using CG.Controls.Grid;
using TORTEZA.FileSystemUIComponent;
using TORTEZA.FileSystemUIComponent.Classes;
using System.Collections;
using SysFramework;
using SysFramework.Tools.SysButton;
using SysFramework.Tools.SysSplitContainer;
using SysFramework.Widgets;
using TORTEZA.FileSystemUIComponent.Classes.ListView;
using TORTEZA.FileSystemUIComponent.Controls;
using TORTEZA.FileSystemItems;
using SysFramework.Tools.SysImage;
using TORTEZA.MailExaminerCommon;
using ViewGridNodeAdapter = TORTEZA.MailExaminerCommon.ViewGridNodeAdapter;
using System.Windows.Input;
using CG.Controls.NavigationBar;
using System.Threading.Tasks;
using SysFramework.Tools.SysTreeView;
using TORTEZA;
using IStorage;
using StorageReader;

namespace TORTEZA.FileSystemUIComponent
{
    public partial class FileSystemUIComponent : Form
    {
        /// <summary>
        /// exNavigationBar_Click
        /// This is navigation panel click event and perform the load and operations for Explore and Search panel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void exNavigationBar_Click(object sender, EventArgs e)
        {
            try
            {
                // Only one panel control sits in Panel2 at a time. The other panel's control is
                // removed first, then the chosen one is added and docked to fill, and its tree
                // view is shown while the other tree is hidden. An unrecognised panel name does
                // nothing.
                switch (exNavigationBar.SelectedPanel.Name)
                {
                    case "exNavigationPanelExplore":
                        // Showing Explore switches the Extract toolbar button on; the Search
                        // branch leaves its state as it is.
                        if (!toolStripBtn_Extract.Enabled)
                            toolStripBtn_Extract.Enabled = true;
                        if (m_objSrchUsrCntrl != null)
                            nonFlickerSplitContainer_Navigate.Panel2.Controls.Remove(m_objSrchUsrCntrl);
                        // The Explore control is built once and kept in the field, and its three
                        // events are wired only here. Returning to Explore reuses it without
                        // attaching the handlers a second time.
                        if (m_objExploreUsrCntrl == null)
                        {
                            m_objExploreUsrCntrl = new ExploreUsrCntrl();

                            m_objExploreUsrCntrl.eSetNodeState += m_objExploreUsrCntrl_eSetNodeState;

                            m_objExploreUsrCntrl.eExtractFile += m_objExploreUsrCntrl_eExtractFile;

                            m_objExploreUsrCntrl.eExtractPartialFile += m_objExploreUsrCntrl_eExtractPartialFile;
                        }

                        nonFlickerSplitContainer_Navigate.Panel2.Controls.Add(m_objExploreUsrCntrl);
                        m_objExploreUsrCntrl.Dock = DockStyle.Fill;

                        sysTreeViewExplore.Visible = true;
                        sysTreeViewSearch.Visible = false;
                        // The shown tree takes the focus, which may have been in the control just
                        // removed (Mono leaves it there, and the shortcut keys with it).
                        sysTreeViewExplore.Focus();
                        // The item count replaces the label text only when no scan is running. For
                        // example, with _folderItemCount at 42 it reads the ITEM_COUNT message,
                        // two spaces, then 42. The Search branch below sets the text the same way
                        // but does not change the label's visibility.
                        if (!m_blIsScanning)
                        {
                            LabelScanning = Common.Message.ITEM_COUNT + "  " + Common._folderItemCount;
                                
                            sysLabelScanning.Visible = true;
                        }
                        break;
                    case "exNavigationPanelSearch":
                        if (m_objExploreUsrCntrl != null)
                            nonFlickerSplitContainer_Navigate.Panel2.Controls.Remove(m_objExploreUsrCntrl);
                        // On every switch to Search, the control is either created or, when it
                        // already exists, reset by ResetSearch before being shown.
                        InitSearchControl();
                        if (!m_blIsScanning)
                            LabelScanning = Common.Message.ITEM_COUNT + "  " + Common._SearchItemCount;

                        nonFlickerSplitContainer_Navigate.Panel2.Controls.Add(m_objSrchUsrCntrl);
                        m_objSrchUsrCntrl.Dock = DockStyle.Fill;

                        sysTreeViewExplore.Visible = false;
                        sysTreeViewSearch.Visible = true;
                        sysTreeViewSearch.Focus();
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // As in most handlers in this file, the message and stack trace are logged and the
                // exception goes no further, so the UI event returns normally.
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Extracts a file, fully or partially, for preview from the Explore control
        /// </summary>
        /// <param name="p_objSysFileID"></param>
        /// <param name="p_FileName"></param>
        /// <param name="p_ExtractedFilePath"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void m_objExploreUsrCntrl_eExtractPartialFile(FileID p_objSysFileID, string p_FileName, out string p_ExtractedFilePath, bool p_blIsPartial)
        {
            // The out value is set before the try so the caller receives an empty string when
            // extraction throws.
            p_ExtractedFilePath = string.Empty;
            try
            {
                // The four-argument overload writes under a Previews folder and passes the file
                // name through unchanged. The three-argument overload used for full extraction
                // sanitises the name and uses TempFolder.
                p_ExtractedFilePath = SaveFileForPreview(p_objSysFileID, p_FileName, p_ExtractedFilePath, p_blIsPartial);

            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// InitSearchControl
        /// Create Object for Search Control
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitSearchControl()
        {
            // The Search control is created once, its three events are wired, and it is bound to
            // sysTreeViewSearch. Each later call only resets it, so its handlers are attached a
            // single time.
            if (m_objSrchUsrCntrl == null)
            {
                m_objSrchUsrCntrl = new SearchUsrCntrl();

                m_objSrchUsrCntrl.eSetNodeState += m_objSrchUsrCntrl_eSetNodeState;

                m_objSrchUsrCntrl.eExtractFile += m_objSrchUsrCntrl_eExtractFile;

                m_objSrchUsrCntrl.eExtractPartialFile += m_objSrchUsrCntrl_eExtractPartialFile;
                m_objSrchUsrCntrl.BindSearchTreeView(sysTreeViewSearch);
            }
            else
                m_objSrchUsrCntrl.ResetSearch();
        }

        /// <summary>
        /// Extracts a file, fully or partially, for preview from the Search control
        /// </summary>
        /// <param name="p_objSysFileID"></param>
        /// <param name="p_FileName"></param>
        /// <param name="p_ExtractedFilePath"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void m_objSrchUsrCntrl_eExtractPartialFile(FileID p_objSysFileID, string p_FileName, out string p_ExtractedFilePath, bool p_blIsPartial)
        {
            // Same flow as the Explore partial handler: an empty path first, then the Previews
            // overload of SaveFileForPreview.
            p_ExtractedFilePath = string.Empty;
            try
            {
                p_ExtractedFilePath = SaveFileForPreview(p_objSysFileID, p_FileName, p_ExtractedFilePath, p_blIsPartial);
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void m_objSrchUsrCntrl_eExtractFile(Common.ExtractFileParams p_objExtractParams, out string p_ExtractedFilePath)
        {
            p_ExtractedFilePath = string.Empty;
            try
            {
                // ReaderID is replaced only when the search result carries a non-empty reader id.
                // Otherwise the value left by an earlier call is what SaveFileForPreview hands to
                // the presenter.
                if (!string.IsNullOrEmpty(p_objExtractParams.strReaderID))
                    ReaderID = p_objExtractParams.strReaderID;
             
                p_ExtractedFilePath = SaveFileForPreview(p_objExtractParams.objFileID, p_objExtractParams.strFileName, p_ExtractedFilePath);
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void m_objExploreUsrCntrl_eExtractFile(TORTEZA.FileSystemItems.FileID p_objSysFileID, string p_FileName, out string p_ExtractedFilePath)
        {
            p_ExtractedFilePath = string.Empty;
            try
            {
                // Explore extraction leaves ReaderID as it is, so the presenter gets whichever
                // reader id was stored last.
                p_ExtractedFilePath = SaveFileForPreview(p_objSysFileID, p_FileName, p_ExtractedFilePath);
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static string RemoveInvalidCharsFromFileName(string filename)
        {
            string sanitisedNamePart = filename;

            // Each character that Path.GetInvalidFileNameChars reports for the running platform
            // becomes an underscore. For example, on Windows "a:b?.txt" becomes "a_b_.txt". A null
            // filename throws at the first Replace.
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                sanitisedNamePart = sanitisedNamePart.Replace(c, '_');
            }

            // Names longer than 100 characters keep only their first 100. For example, a
            // 120-character name loses its last 20, extension included.
            if (sanitisedNamePart.Length > 100)
            {
                sanitisedNamePart = sanitisedNamePart.Substring(0, 100);
            }

            return sanitisedNamePart;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string SaveFileForPreview(FileID p_objSysFileID, string p_FileName, string p_ExtractedFilePath)
        {
            try
            {
                // The folder is TempFolder beside the executing assembly, created when missing; it
                // is the same folder DeleteTempFolderContent empties on close. The Uri's LocalPath
                // gives the path in local form before it is used.
                string strTempFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                strTempFolder = Path.Combine(strTempFolder, "TempFolder");
                Uri folderUri = new Uri(strTempFolder);
                strTempFolder = folderUri.LocalPath;
                if (!Directory.Exists(strTempFolder))
                    Directory.CreateDirectory(strTempFolder);

                p_FileName = RemoveInvalidCharsFromFileName(p_FileName);

                // The presenter extracts into that folder and returns the resulting path. If
                // anything throws, the value passed in is returned, which is empty from each
                // caller here.
                p_ExtractedFilePath = objFSUICompPresenter.ExtractFileForPreview(strTempFolder, p_FileName, p_objSysFileID, ReaderID);
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
            return p_ExtractedFilePath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string SaveFileForPreview(FileID p_objSysFileID, string p_FileName, string p_ExtractedFilePath, bool p_blIsPartial)
        {
            try
            {
                // This overload starts from CodeBase, a location in URI form, and uses a Previews
                // folder. The LocalPath of the Uri built from the combined path is what is created
                // and handed on.
                string strTempFolder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().CodeBase);
                strTempFolder = Path.Combine(strTempFolder, "Previews");
                Uri folderUri = new Uri(strTempFolder);
                strTempFolder = folderUri.LocalPath;
                if (!Directory.Exists(strTempFolder))
                    Directory.CreateDirectory(strTempFolder);
                // The file name goes to the presenter as given, without
                // RemoveInvalidCharsFromFileName, together with the flag that selects partial or
                // full extraction.
                p_ExtractedFilePath = objFSUICompPresenter.ExtractFileForPreview(strTempFolder, p_FileName, p_objSysFileID, ReaderID, p_blIsPartial);
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
            return p_ExtractedFilePath;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objSrchUsrCntrl_eSetNodeState(bool p_bChecked)
        {
            try
            {
                // AfterCheck is detached while the node's check state is set from the search
                // control. The change then does not cascade to the child nodes or raise further
                // handler work. It is reattached straight after. With no node selected there is
                // nothing to set.
                UnregisterAfterCheck(sysTreeViewSearch);

                if (sysTreeViewSearch.SelectedNode != null)
                    sysTreeViewSearch.SelectedNode.Checked = p_bChecked;

                registerAfterCheck(sysTreeViewSearch);
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void m_objExploreUsrCntrl_eSetNodeState(bool p_bChecked)
        {
            try
            {
                // Same pattern as the search tree. The explore control's checkbox state is
                // mirrored onto the selected tree node without triggering the child cascade in
                // sysTreeViewExplore_AfterCheck. With no node selected there is nothing to mirror.
                UnregisterAfterCheck(sysTreeViewExplore);

                if (sysTreeViewExplore.SelectedNode != null)
                    sysTreeViewExplore.SelectedNode.Checked = p_bChecked;

                registerAfterCheck(sysTreeViewExplore);
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// UnregisterAfterCheck
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UnregisterAfterCheck(SysTreeView p_objTreeView)
        {
            // Both trees are passed here, and for each it is sysTreeViewExplore_AfterCheck that is
            // removed. Removing a handler that is not attached leaves the event as it was.
            p_objTreeView.AfterCheck -= new TreeViewEventHandler(sysTreeViewExplore_AfterCheck);
        }

        /// <summary>
        /// registerAfterCheck
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void registerAfterCheck(SysTreeView p_objTreeView)
        {
            // Each += adds one more subscription. A call here therefore needs a matching
            // UnregisterAfterCheck before it, or the handler would run twice for each check
            // change.
            p_objTreeView.AfterCheck += new TreeViewEventHandler(sysTreeViewExplore_AfterCheck);
        }

        /// <summary>
        /// toolStripBtn_ExtractAsOrig_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripBtn_ExtractAsOrig_Click(object sender, EventArgs e)
        {
            try
            {                
                // Selected files and folders are gathered first. The folder list is passed by ref
                // so ChkNavPanelBeforeExtract may replace or change it before ItemsSelected looks
                // at both lists.
                ArrayList ar_objNodeInfo = GetSelectedFileIds();

                ArrayList ar_objFolderID = GetSelectedFolderIds();

                ChkNavPanelBeforeExtract(ref ar_objFolderID);

                if (!ItemsSelected(ar_objNodeInfo, ar_objFolderID))
                {
                    switch (exNavigationBar.SelectedPanel.Name)
                    {
                        case "exNavigationPanelExplore":
                            break;
                        case "exNavigationPanelSearch":
                            break;
                        default:
                            break;
                    }

                }
                
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// extractOptions_eSetSelPartition
        /// </summary>
        /// <param name="p_strSelPartition"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void extractOptions_eSetSelPartition(string p_strSelPartition)
        {
            try
            {
                // The chosen partition is kept for both expand handlers, which only take a node's
                // own PartitionID while this field is still null.
                m_strSelPartition = p_strSelPartition;
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStripBtn_Exit_Click(object sender, EventArgs e)
        {
            try
            {
                // Close raises FormClosing, whose confirmation can cancel it, so Exit does not
                // always end the form.
                Close();
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void scanFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The menu items here call the matching toolbar handlers, so the menu and the
                // toolbar run the same code.
                toolStripBtn_Scan_Click(sender, e);
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExtractToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs toolStripBtn_Extract_Click with this menu item as sender.
                toolStripBtn_Extract_Click(sender, e);
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void extract_As_OrigtoolStripMnuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs toolStripBtn_ExtractAsOrig_Click with the same arguments.
                toolStripBtn_ExtractAsOrig_Click(sender, e);
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BuyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Runs toolStrpBtn_Buy_Click, which starts the browser with the BuyWebsite
                // setting.
                toolStrpBtn_Buy_Click(sender, e);
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Like the toolbar Exit, this goes through the closing confirmation in
                // FormClosing.
                Close();
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }


        #region Delete Temp Folder File 

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteTempFolderContent()
        {
            try
            {
                // Three folders are emptied in turn: the command-line temp path, the preview path
                // and TempFolder beside the assembly. Each DeleteFolderItems call catches its own
                // errors, so one failing folder does not stop the next.
                string strTmp = Common.TempFolderPathForCommandLineDMG;

                DeleteFolderItems(strTmp);

                strTmp = Common.PreViewFolderPath;

                DeleteFolderItems(strTmp);

                string strAssemblyFolder = Assembly.GetExecutingAssembly().Location;
                // The assembly path is cut at its last directory separator. For example,
                // C:\App\x.dll gives C:\App and then C:\App\TempFolder, the folder the
                // three-argument SaveFileForPreview fills. A path with no separator makes
                // Substring throw, which the catch logs.
                strAssemblyFolder = strAssemblyFolder.Substring(0, strAssemblyFolder.LastIndexOf(Path.DirectorySeparatorChar));
                strTmp = strAssemblyFolder + Path.DirectorySeparatorChar + "TempFolder";
                DeleteFolderItems(strTmp);
                
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DeleteFolderItems(string f_strTmp)
        {
            try
            {
                // The path must be absolute for the Uri constructor; a relative or null path
                // throws and is logged, with nothing deleted. A folder that does not exist is
                // skipped.
                Uri folderUri = new Uri(f_strTmp);
                f_strTmp = folderUri.LocalPath;
                if (Directory.Exists(f_strTmp))
                {
                    // Subfolders are removed with all their contents first, then the files at the
                    // top level; the folder itself is kept.
                    string[] strDirs = Directory.GetDirectories(f_strTmp);

                    if (strDirs != null)
                    {
                        foreach (string strDir in strDirs)
                        {
                            // Each deletion has its own empty catch, so a locked or read-only item
                            // is left in place and the loop goes on to the next one.
                            try
                            {

                                Directory.Delete(strDir, true);
                            }
                            catch
                            {
                                //Do Nothing        
                            }
                        }
                    }
                    string[] strFiles = Directory.GetFiles(f_strTmp);

                    if (strFiles != null)
                    {
                        foreach (string strFile in strFiles)
                        {
                            try
                            {
                                File.Delete(strFile);
                            }
                            catch
                            {
                                //Do Nothing
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }
        #endregion

        /// <summary>
        /// aboutUsToolStripMenuItem_Click
        /// About UI 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void aboutUsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The about box receives the company name, the company and product joined by a
                // space, the version sequence and the product website, all from AppSettings.
                SysUtil.ShowAboutUs(Common.AppSettings.Company,
                                    Common.AppSettings.Company + " " + Common.AppSettings.Product,
                                    Common.AppSettings.VersionSequence,
                                    Common.AppSettings.ProductWebsite);
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// FileSystemUIComponent_FormClosing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FileSystemUIComponent_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Any answer other than Yes cancels the close. Only on Yes are the temp folders
                // emptied and the named processes ended.
                DialogResult eResult = SysUtil.ShowAlert(Common.AppSettings.Company + " " + Common.AppSettings.Product,
                                                            Common.Message.CLOSE_CONFIRMATION,
                                                            SysFramework.Tools.Choice.YesNo,
                                                            SysFramework.Tools.IconType.Question);
                if (!(DialogResult.Yes == eResult))
                {
                    e.Cancel = true;
                }
                else
                {
                    DeleteTempFolderContent();

                    // Every process whose name is the configured ExeName is killed. If the
                    // setting is empty or null, no process has that name, so none is ended.
                    string strProcessName = Classes.Settings.GetSettingValue("ExeName");
                    // Process.ProcessName carries no .exe extension and string.Equals is
                    // case-sensitive, so ExeName only matches when written that way. An exception
                    // from Kill, such as for a process that has already exited, goes to the outer
                    // catch, and the remaining processes are not checked.
                    System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcesses();
                    foreach (System.Diagnostics.Process proc in processes)
                    {
                        if (proc.ProcessName.Equals(strProcessName))
                        {
                            proc.Kill();
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sysTreeViewSearch_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            BeginInvoke(new MethodInvoker(() =>
            {
                // This runs on the UI thread once BeforeExpand has returned, so node collections,
                // labels and controls are changed on the thread that owns them.
                TreeNode tnSearch = e.Node;
                //Only expand next-level if this node is not an empty place-holder node
                if (tnSearch.Nodes.Count == 0)
                {
                    return;
                }
                else if (tnSearch.Nodes[0].Name == "NA")
                {
                    //Clear the place-holder child
                    tnSearch.Nodes.Clear();
                    // The placeholder is cleared before loading, so each node is read at most
                    // once: a later expand finds real children or none. The presenter is pointed
                    // at the search tree before GetFSList is called.
                    objFSUICompPresenter.CurrentSearchTreeView = sysTreeViewSearch;
                    // Tag must hold a NodeInfo whose cTag is a ProcessAdapter. Otherwise a cast
                    // throws inside this invoked delegate, which has no catch of its own.
                    NodeInfo objNodeInfo = (NodeInfo)e.Node.Tag;

                    ProcessAdapter objProcess = (ProcessAdapter)objNodeInfo.cTag;
                    ReadFilesMode objReadFilesMode = ReadFilesMode.OPEN_MODE;
                    // A partition set earlier, by extractOptions_eSetSelPartition or a previous
                    // expand, is kept. Only while the field is null does the node's PartitionID
                    // fill it, and it then applies to later expands of any node.
                    if (m_strSelPartition == null)
                        m_strSelPartition = objNodeInfo.PartitionID;
                    bool bFromExplore = objNodeInfo.IsExplore;
                    // The tag is matched by its runtime type name, so only a type named exactly
                    // InputTagAdapter is swapped. It is replaced by a new DiskInputTag that
                    // receives the eight values copied below.
                    if (objProcess.cInTag.GetType().Name.Equals("InputTagAdapter"))
                    {
                        InputTagAdapter objInputTagAdapter = (InputTagAdapter)objProcess.cInTag;
                        objProcess.cInTag = new DiskInputTag();
                        objProcess.cInTag.blnCmdMode = objInputTagAdapter.blnCmdMode;
                        objProcess.cInTag.blnPidxReset = objInputTagAdapter.blnPidxReset;
                        objProcess.cInTag.blnResetDB = objInputTagAdapter.blnResetDB;
                        objProcess.cInTag.IsRecoverDeleted = objInputTagAdapter.IsRecoverDeleted;
                        objProcess.cInTag.strExtractMsgClassJSONFilePath = objInputTagAdapter.strExtractMsgClassJSONFilePath;
                        objProcess.cInTag.VSCParentID = objInputTagAdapter.VSCParentID;
                        objProcess.cInTag.PMAParentID = objInputTagAdapter.PMAParentID;
                        objProcess.cInTag.MMLParentID = objInputTagAdapter.MMLParentID;
                    }
                    // Nodes of type SYS_FIND_FILESLIST are read in ADD_MODE; every other node is
                    // read in OPEN_MODE.
                    if (objNodeInfo.EnumFileType == SysFramework.EnumFileType.SYS_FIND_FILESLIST)
                        objReadFilesMode = ReadFilesMode.ADD_MODE;
                    // The search tree calls the six-argument GetFSList, passing the node's
                    // IsExplore flag and false; the Explore tree uses the shorter overload.
                    objFSUICompPresenter.GetFSList(m_strSelPartition, objNodeInfo.FileId, ref objProcess, objReadFilesMode, objNodeInfo.IsExplore, false);

                    // For a node that came from Explore, the search control relists its data and
                    // the label shows the search count; otherwise it shows the folder count.
                    // Unlike the panel switch, the label is set here whether or not a scan is
                    // running.
                    if (bFromExplore)
                    {
                        m_objSrchUsrCntrl.ListData();
                        LabelScanning = Common.Message.ITEM_COUNT + "  " + Common._SearchItemCount;
                    }
                    else
                        LabelScanning = Common.Message.ITEM_COUNT + "  " + Common._folderItemCount;
                }
            }));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SysTreeViewExplore_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // As with the search tree, loading runs on the UI thread after BeforeExpand returns,
            // and only nodes whose first child is the "NA" placeholder are read.
            BeginInvoke(new MethodInvoker(() =>
            {
                TreeNode tnExplore = e.Node;
                //Only expand next-level if this node is not an empty place-holder node
                if (tnExplore.Nodes.Count == 0)
                {
                    return;
                }
                else if (tnExplore.Nodes[0].Name == "NA")
                {
                    //Clear the place-holder child
                    tnExplore.Nodes.Clear();

                    NodeInfo objNodeInfo = (NodeInfo)e.Node.Tag;

                    ProcessAdapter objProcess = (ProcessAdapter)objNodeInfo.cTag;
                    ReadFilesMode objReadFilesMode = ReadFilesMode.OPEN_MODE;
                    // The Explore control is given the node's ContainerID through AddNewTreeView
                    // before the branch is read, and the folder count is shown once GetFSList
                    // returns.
                    m_objExploreUsrCntrl.AddNewTreeView(objNodeInfo.ContainerID);
                    if (m_strSelPartition == null)
                        m_strSelPartition = objNodeInfo.PartitionID;
                    if (objNodeInfo.EnumFileType == SysFramework.EnumFileType.SYS_FIND_FILESLIST)
                        objReadFilesMode = ReadFilesMode.ADD_MODE;
                    objFSUICompPresenter.GetFSList(m_strSelPartition, objNodeInfo.FileId, ref objProcess, objReadFilesMode);
                    LabelScanning = Common.Message.ITEM_COUNT + "  " + Common._folderItemCount;
                }
            }));
        }

        /// <summary>
        /// TreeViewExplore_MouseClick
        /// Show Custom context menu for Expand and Collapse in Explore.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sysTreeViewExplore_MouseClick(object sender, MouseEventArgs e)
        {
            // While Common._m_LstFolderId holds any id, a click of any button only shows the wait
            // alert and leaves the selection unchanged.
            if (Common._m_LstFolderId.Count > 0)
            {
                SysUtil.ShowAlert(Common.AppSettings.Company + " " + Common.AppSettings.Product,
                                    "Please wait until the current process is completed.",
                                    SysFramework.Tools.Choice.OK,
                                    SysFramework.Tools.IconType.Asterisk);
            }
            else
            {
                // Otherwise the node under the pointer is selected; a click on empty space yields
                // null and clears the selection. The folder item count is reset to zero on every
                // such click, left or right.
                TreeNode myNode = sysTreeViewExplore.GetNodeAt(e.X, e.Y);
                sysTreeViewExplore.SelectedNode = myNode;
                sysTreeViewExplore.Focus();

                Common._folderItemCount = 0;
                if (e.Button == MouseButtons.Right)
                {
                    m_intXAxis = e.X;
                    m_intYAxis = e.Y;
                    // A new context menu is built on each right-click, and the one before it is
                    // disposed. The click point is kept in m_intXAxis and m_intYAxis, while the
                    // menu is shown at the screen cursor position.
                    ContextMenuStrip contextMenu = new ContextMenuStrip();
                    if (m_objTreeContextMenu != null)
                        m_objTreeContextMenu.Dispose();
                    m_objTreeContextMenu = contextMenu;
                    ToolStripMenuItem menuItemExpand = new ToolStripMenuItem(_ContextMenuStripExpand);
                    menuItemExpand.Image = Properties.Resources.explore;
                    menuItemExpand.Click += f_ToolStrpMnuItmExpand_Click;
                    contextMenu.Items.Add(menuItemExpand);

                    ToolStripMenuItem menuItemCollapse = new ToolStripMenuItem(_ContextMenuStripCollapse);
                    menuItemCollapse.Image = Properties.Resources.folder16;
                    menuItemCollapse.Click += f_ToolStrpMnuItmCollapse_Click;
                    contextMenu.Items.Add(menuItemCollapse);

                    contextMenu.Show(MousePosition.X, MousePosition.Y);
                }
            }
        }

        /// <summary>
        /// TreeView explore, after check a join node, the method to make all the child be checked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sysTreeViewExplore_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Setting Checked from code raises AfterCheck with TreeViewAction.Unknown, so only
            // user checks cascade. The child changes made by CheckAllChildNodes come back here as
            // Unknown and do not cascade again.
            if (e.Action != TreeViewAction.Unknown)
            {
                if (e.Node.Nodes.Count > 0)
                {
                    CheckAllChildNodes(e.Node, e.Node.Checked);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckAllChildNodes(TreeNode treeNode, bool nodeChecked)
        {
            // Every descendant is set to the parent's state depth-first, whatever its own state
            // was before.
            foreach (TreeNode node in treeNode.Nodes)
            {
                node.Checked = nodeChecked;
                if (node.Nodes.Count > 0)
                {
                    // If the current node has child nodes, call the CheckAllChildsNodes method recursively.
                    this.CheckAllChildNodes(node, nodeChecked);
                }
            }
        }

        /// <summary>
        /// processAfterCheck
        /// </summary>
        /// <param name="e"></param>
        /// <param name="p_objTreeView"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void processAfterCheck(TreeViewEventArgs e, SysTreeView p_objTreeView)
        {
            try
            {
                switch (exNavigationBar.SelectedPanel.Name)
                {
                    case "exNavigationPanelExplore":
                        // The panel's control receives the new state only when the changed node is
                        // the selected one; the children are then set in either case.
                        if (p_objTreeView.SelectedNode == e.Node)
                            m_objExploreUsrCntrl.SetCheckedStatus(e.Node.Checked);
                        break;
                    case "exNavigationPanelSearch":
                        if (p_objTreeView.SelectedNode == e.Node)
                            m_objSrchUsrCntrl.SetCheckedStatus(e.Node.Checked);
                        break;
                    default:
                        break;
                }

                if (e.Node.Nodes != null && e.Node.Nodes.Count > 0)
                    SetChildNodesStatus(e.Node.Nodes, e.Node.Checked);
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Set CheckedStatus for all the Childnode 
        /// </summary>
        /// <param name="treeNodeCollection"></param>
        /// <param name="p_bStatus"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetChildNodesStatus(TreeNodeCollection treeNodeCollection, bool p_bStatus)
        {
            try
            {
                // A child already in the target state is not assigned again, yet the recursion
                // still descends into it. A differing grandchild under a matching child is
                // therefore still changed.
                for (int childIndex = 0; childIndex < treeNodeCollection.Count; childIndex++)
                {
                    TreeNode childNode = treeNodeCollection[childIndex];

                    if (!(childNode.Checked == p_bStatus))
                        childNode.Checked = p_bStatus;

                    if (childNode.Nodes != null && childNode.Nodes.Count > 0)
                        SetChildNodesStatus(childNode.Nodes, p_bStatus);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }


        /// <summary>
        /// TreeView search, after check a node, makes all the child nodes follow its state
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void sysTreeViewSearch_AfterCheck(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Errors in the cascade are dropped without logging. The finally points the
                // presenter at the search tree after every check change, including code-driven
                // ones.
                try
                {
                    if (e.Action != TreeViewAction.Unknown)
                    {
                        if (e.Node.Nodes.Count > 0)
                        {
                            CheckAllChildNodes(e.Node, e.Node.Checked);
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
            finally
            {
                objFSUICompPresenter.CurrentSearchTreeView = sysTreeViewSearch;
            }
        }

        /// <summary>
        /// DrawTreeNode
        /// This method is used to format the Tree nodes.
        /// Ex:Deleted and In-folder Type nodes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void DrawTreeNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                //This has been Added to skip the drawing of Invisible first item and if it is not skipped, we are getting EXception
                if (e.Node.Bounds.X == 0 && e.Node.Bounds.Top == 0)
                    return;
                // A Tag that is not a NodeInfo throws on this cast; the catch logs it and the node
                // is left undrawn. Only folder nodes whose count has been updated get the two-part
                // drawing below.
                MailExaminerCommon.NodeInfo objNodeInfo = (MailExaminerCommon.NodeInfo)e.Node.Tag;
                if (objNodeInfo.Nodetype == NodeType.FOLDER && objNodeInfo.IsCntUpdated)
                {
                    SolidBrush textBrush = new SolidBrush(e.Node.TreeView.ForeColor);
                    SolidBrush countBrush = new SolidBrush(System.Drawing.Color.Blue);
                    // The text is split on spaces and its last token is drawn in blue after the
                    // rest. For example, "Inbox 12" draws " Inbox" in the tree's fore colour, then
                    // "12" offset by the measured width of " Inbox". A folder text with no space
                    // gives one token, and then nothing is drawn for that node.
                    string[] tokens = e.Node.Text.Split(' ');
                    //we want to only style the count indicator last token(number) within the text
                    if (tokens.Length > 1)
                    {
                        string itemCountIndicator = tokens[tokens.Length - 1];
                        string regularText = " " + string.Join(" ", tokens, 0, tokens.Length - 1);

                        float textwidth = e.Graphics.MeasureString(regularText, e.Node.TreeView.Font).Width;
                        e.Graphics.DrawString(regularText,
                            e.Node.TreeView.Font, textBrush, e.Node.Bounds.X, e.Node.Bounds.Top);
                        // The count uses a regular-style copy of the tree's font, disposed after
                        // drawing; the two brushes are disposed by hand after the block.
                        using (Font countFont = new Font(e.Node.TreeView.Font,
                          System.Drawing.FontStyle.Regular))
                        {
                            e.Graphics.DrawString(itemCountIndicator, countFont,
                                countBrush, e.Bounds.Left + textwidth, e.Bounds.Top);
                        }
                    }
                    countBrush.Dispose();
                    textBrush.Dispose();
                }
                else
                {
                    // All other nodes are drawn as plain text at the node's bounds in the tree's
                    // colour and font.
                    SolidBrush textBrush = new SolidBrush(e.Node.TreeView.ForeColor);
                    e.Graphics.DrawString(e.Node.Text,
    e.Node.TreeView.Font, textBrush, e.Node.Bounds.X, e.Node.Bounds.Top);
                    textBrush.Dispose();
                }
                
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// ScanningCompleted
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ScanningCompleted()
        {
            try
            {
                // Scan completion turns on both extract toolbar buttons and both extract menu
                // items together.
                toolStripBtn_Extract.Enabled = true;
                toolStripBtn_ExtractAsOrig.Enabled = true;
                ExtractToolStripMenuItem.Enabled = true;
                Extract_as_orig_toolStripMnuItem.Enabled = true;
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void toolStrpBtn_Buy_Click(object sender, EventArgs e)
        {
            try
            {
                // The BuyWebsite setting is passed as the argument to IExplore.exe. If that
                // program cannot be started, Process.Start throws and the error is logged.
                string strWebsite = Classes.Settings.GetSettingValue("BuyWebsite");
                System.Diagnostics.Process.Start("IExplore.exe", strWebsite);
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void helpContentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same as the Buy handler, with the HelpWebsite setting as the argument.
                string strWebsite = Classes.Settings.GetSettingValue("HelpWebsite");
                System.Diagnostics.Process.Start("IExplore.exe", strWebsite);
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void activateToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkPrerequisiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // There is no catch here, so an exception from the presenter's prerequisite check
            // leaves this handler.
            objFSUICompPresenter.CheckPreRequisiteClick(false);
        }

        #region PromotingView
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FileSystemUIComponent_Shown(object sender, EventArgs e)
        {
            // The side panel is created only when AppSettings enables it. It is shown as owned by
            // this form, so it is closed and minimised along with the form.
            if (Common.AppSettings.IsPromotingViewShown)
            {
                objPromotingView = new PromotingView();
                // The side panel takes one eighth of the primary monitor's width. On a 3840-pixel
                // monitor that is 480 pixels. It sits flush to the right edge of this form.
                objPromotingView.Width = SystemInformation.PrimaryMonitorSize.Width / 2 / 2 / 2;
                objPromotingView.Left = this.Left + this.Width;
                objPromotingView.Top = this.Top;
                objPromotingView.Height = this.Height;
                objPromotingView.Show(this);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FileSystemUIComponent_SizeChanged(object sender, EventArgs e)
        {
            // While the side panel exists, its height and left edge follow this form's size; its
            // Top keeps the value set in Shown.
            if (objPromotingView != null)
            {
                objPromotingView.Height = this.Height;
                objPromotingView.Left = this.Left + this.Width;
            }
        }
        #endregion
    }
}

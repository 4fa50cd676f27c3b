/*
 * Handles navigation in the form: clicking the explore tree, expanding, collapsing and closing
 * sources, keyboard shortcuts, and switching between the partition view and the navigation view. A
 * click on a folder node starts a background worker that loads the folder's items. The tree stays
 * disabled until RunWorkerCompleted binds the new grid data. The root node of each tree carries
 * the source's reader ID in its tag. Closing a node in one tree finds the matching root in the
 * other tree by comparing those tags, so both copies are removed. m_intXAxis and m_intYAxis are
 * stored on right-click and read later by the expand, collapse and close handlers to find the node
 * again.
 */
namespace TORTEZA.FileSystemUIComponent
{
    #region NameSpaces

    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.Reflection;
    using System.Diagnostics;
    using System.Windows.Forms;


    using System.Data.OleDb;
    using System.Data.SqlClient;



    using DevComponents.DotNetBar.SuperGrid;
    using DevComponents.DotNetBar.SuperGrid.Style;

    using TORTEZA.Logger;
    using TORTEZA.FileSystemItems;
    using TORTEZA.FileSystemUIComponent.Interfaces;
    using TORTEZA.FileSystemUIComponent.Classes;
    using TORTEZA.FileSystemUIComponent.Database;
    using TORTEZA.FileSystemUIComponent.View;
    using TORTEZA.FileSystemUIComponent.Presenter;
    using TORTEZA.FileSystemUIComponent.Controller;

    using TORTEZA.SRSendMailLib;
    using SysFramework.Tools;
    using SysFramework.Widgets;

    using log4net;
    using TORTEZA.FileSystemUIComponent.ViewModels;
    using TORTEZA.FileSystemUIComponent.Database.Schema;
    using System.ComponentModel;

    #endregion

    /// <summary>
    /// Implements methods to manage UI for displaying Tree view of File System
    /// Like
    /// @ Displays Logical and Physical Drives in the system
    /// @ To display Files and Folders under Logical Drives and to display Partitions and subfolders upto child level
    /// </summary>
    public partial class FileSystemUIComponent : System.Windows.Forms.Form
    {

        /// <summary>
        /// Works only when the explore tree exists and has nodes. The clicked node's root tag holds
        /// the reader ID. That ID is pushed to the explore control and the ReaderID property before
        /// the node's own tag decides which load runs. Any exception, including a failed cast or a
        /// click away from a node, is logged and swallowed.
        /// </summary>
        private void SysTreeViewExplore_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (null != sysTreeViewExplore)
            {
                if (null != sysTreeViewExplore.Nodes)
                {
                    if (sysTreeViewExplore.Nodes.Count > 0)
                    {
                        try
                        {
                            FolderID m_lObjFolderId = new FolderID();
                            // Uses the client coordinates of the click, so the node found is the
                            // one under the cursor and not necessarily the selected node.
                            TreeNode m_objFoldertreenode = sysTreeViewExplore.GetNodeAt(e.X, e.Y);
                            TagProperies m_ObjLIpProperies;
                            SysFolder m_ObjFolderInfo = null;

                            TreeNode roottreenode = null;
                            string p_strReaderID = null;
                            TagProperies roottag = null;
                            // The root of the clicked node is used because only roots carry the
                            // reader ID string in their TagProperies.objTag.
                            roottreenode = objFSUICompPresenter.GetRoot(m_objFoldertreenode);

                            roottag = (TagProperies)roottreenode.Tag;


                            p_strReaderID = (string)(roottag.objTag);

                            m_objExploreUsrCntrl.m_strReaderID = p_strReaderID;
                            ReaderID = p_strReaderID.ToString();

                            // The file count is reset to zero before either load starts. The value
                            // GetFolderItemsCompleted receives afterwards is read from this field
                            // after the branches below have run.
                            m_uiFileCount = 0;
                            if (null != m_objFoldertreenode.Tag)
                            {
                                m_ObjLIpProperies = (TagProperies)m_objFoldertreenode.Tag;
                                // The tag type is matched by lowercasing its full type name and
                                // comparing strings. A partition node shows the partition items of
                                // the reader at once, on this thread.
                                if (null != m_ObjLIpProperies && m_ObjLIpProperies.objTag.GetType().ToString().ToLower().Equals("torteza.filesystemitems.partitioninfo"))
                                {
                                    objFSUICompPresenter.ShowPartitionItems(p_strReaderID);
                                }
                                else if (null != m_ObjLIpProperies && m_ObjLIpProperies.objTag.GetType().ToString().ToLower().Equals("torteza.filesystemitems.sysfolder"))
                                {
                                    // A folder node shows the scanning label and first puts the
                                    // folder name into it. Once the worker has been started, the
                                    // label is replaced by the loading text.
                                    sysLabelScanning.Visible = true;
                                    m_ObjFolderInfo = (TORTEZA.FileSystemItems.SysFolder)m_ObjLIpProperies.objTag;
                                    LabelScanning = m_ObjFolderInfo.Name;
                                    // The worker is created lazily on the first folder click and
                                    // reused afterwards. Its handlers are attached only here, so
                                    // repeated clicks never subscribe them twice.
                                    if (_displayFolderItems == null)
                                    {
                                        _displayFolderItems = new BackgroundWorker();
                                        _displayFolderItems.DoWork += new DoWorkEventHandler(objFSUICompPresenter.ShowFolderItems);
                                        _displayFolderItems.RunWorkerCompleted += new RunWorkerCompletedEventHandler(RunWorkerCompleted);
                                        _displayFolderItems.ProgressChanged += new ProgressChangedEventHandler(progressChange);
                                    }
                                    // If a previous load is still running, the worker is asked to
                                    // cancel and the explore control's database operations are
                                    // cancelled before the new run is requested.
                                    if (_displayFolderItems.IsBusy)
                                    {
                                        _displayFolderItems.CancelAsync();
                                        m_objExploreUsrCntrl.CancelBDOperations();
                                    }
                                    // ShowFolderItems receives an object array holding the reader
                                    // ID string followed by the SysFolder, in that order.
                                    _displayFolderItems.RunWorkerAsync(new object[] { p_strReaderID, m_ObjFolderInfo });
                                    LabelScanning = Common.Message.FILESYSTEMUICOMPONENT_NAVIGATION_TOOLTIP_LOADING;
                                    // The tree is disabled so no second folder can be clicked
                                    // mid-load. RunWorkerCompleted turns it back on.
                                    sysTreeViewExplore.Enabled = false;
                                }
                            }
                            GetFolderItemsCompleted(m_uiFileCount);
                            sysTreeViewExplore.Focus();
                            // Pumps pending messages so the label and tree state changes are
                            // painted before the handler returns.
                            Application.DoEvents();
                        }
                        catch (Exception ex)
                        {
                            Common.LogFile.Error(ex.Message);
                            Common.LogFile.Error(ex.StackTrace);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Any progress report from the folder worker only resets the scanning label to the loading
        /// text. The reported percentage is not used.
        /// </summary>
        private void progressChange(object sender, ProgressChangedEventArgs e)
        {
            LabelScanning = Common.Message.FILESYSTEMUICOMPONENT_NAVIGATION_TOOLTIP_LOADING;
        }

        /// <summary>
        /// Runs when the folder load finishes. It logs a failed load, binds the loaded data into
        /// the grid and re-enables the tree that was disabled when the load started.
        /// </summary>
        private void RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Common.LogFile.Error(e.Error.Message);
                Common.LogFile.Error(e.Error.StackTrace);
            }
            objFSUICompPresenter.BindNewDataGridInUI();
            sysTreeViewExplore.Enabled = true;
        }

        /// <summary>
        /// Collapses every node in both the explore tree and the search tree. Errors are logged
        /// only.
        /// </summary>
        private void f_ToolStrpMnuItmCollapseAll_Click(object sender, EventArgs e)
        {
            try
            {
                sysTreeViewExplore.CollapseAll();
                sysTreeViewSearch.CollapseAll();
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Finds the node under the coordinates saved by the last right-click in whichever panel is
        /// selected, then collapses that node's root. Only the root is collapsed; the expansion
        /// state of its descendants is left as it was.
        /// </summary>
        private void f_ToolStrpMnuItmCollapse_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode treenode = null;

                if (exNavigationBar != null && exNavigationBar.SelectedPanel != null)
                {
                    switch (exNavigationBar.SelectedPanel.Name)
                    {
                        case "exNavigationPanelExplore":
                            // A saved coordinate of zero on either axis skips the lookup. The null
                            // node then passes to GetRoot, and any exception that follows is
                            // logged by the catch.
                            if (null != sysTreeViewExplore && m_intXAxis > 0 && m_intYAxis > 0)
                            {
                                treenode = sysTreeViewExplore.GetNodeAt(m_intXAxis, m_intYAxis);
                            }
                            break;
                        case "exNavigationPanelSearch":
                            if (null != sysTreeViewSearch && m_intXAxis > 0 && m_intYAxis > 0)
                            {
                                treenode = sysTreeViewSearch.GetNodeAt(m_intXAxis, m_intYAxis);
                            }
                            break;
                        default:
                            break;
                    }

                    TreeNode Roottreenode = objFSUICompPresenter.GetRoot(treenode);
                    Roottreenode.Collapse();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Expands every node of both trees, explore and search.
        /// </summary>
        private void f_ToolStrpMnuItmExpandAll_Click(object sender, EventArgs e)
        {
            try
            {
                sysTreeViewExplore.ExpandAll();
                sysTreeViewSearch.ExpandAll();
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Mirrors the collapse handler, but calls ExpandAll on the root. That opens the whole
        /// subtree of the source under the saved right-click position, not just the clicked node.
        /// </summary>
        private void f_ToolStrpMnuItmExpand_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode treenode = null;
                if (exNavigationBar != null && exNavigationBar.SelectedPanel != null)
                {
                    switch (exNavigationBar.SelectedPanel.Name)
                    {
                        case "exNavigationPanelExplore":
                            if (null != sysTreeViewExplore && m_intXAxis > 0 && m_intYAxis > 0)
                            {
                                treenode = sysTreeViewExplore.GetNodeAt(m_intXAxis, m_intYAxis);
                            }
                            break;
                        case "exNavigationPanelSearch":
                            if (null != sysTreeViewSearch && m_intXAxis > 0 && m_intYAxis > 0)
                            {
                                treenode = sysTreeViewSearch.GetNodeAt(m_intXAxis, m_intYAxis);
                            }
                            break;
                        default:
                            break;
                    }

                    TreeNode Roottreenode = objFSUICompPresenter.GetRoot(treenode);
                    Roottreenode.ExpandAll();
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Each root tag in the explore tree is cast to a string reader ID and closed through the
        /// presenter before either tree is cleared. Closing must come first because the tags are
        /// lost with the nodes.
        /// </summary>
        private void f_ToolStrpMnuItmCloseAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (TreeNode tn in sysTreeViewExplore.Nodes)
                {
                    TagProperies lpPropertiesObj = (TagProperies)tn.Tag;
                    objFSUICompPresenter.CloseFile((string)lpPropertiesObj.objTag);
                }
                sysTreeViewExplore.Nodes.Clear();
                sysTreeViewSearch.Nodes.Clear();

                // Both grids and the scanning label are emptied. The data view clear below is
                // given true when the search tree has no nodes left.
                m_objExploreUsrCntrl.ClearGrid();
                m_objSrchUsrCntrl.ClearGrid();
                sysLabelScanning.Text = "";

                if (sysTreeViewSearch.Nodes.Count == 0)
                    m_objSrchUsrCntrl.ClearDataView(true);
                else
                    m_objSrchUsrCntrl.ClearDataView(false);

                // With no source left in the explore tree, extraction is disabled in both the menu
                // and the toolbar.
                if (sysTreeViewExplore.Nodes.Count == 0)
                {
                    ExtractToolStripMenuItem.Enabled = false;
                    toolStripBtn_Extract.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        private void f_ToolStrpMnuItmClose_Click(object sender, EventArgs e)
        {
            // Does nothing while the Close button is disabled, so the keyboard shortcut follows
            // the same rule as the button, or while no source is open.
            if (!toolStripBtn_Close.Enabled || sysTreeViewExplore.Nodes.Count == 0)
                return;

            // treenode tracks the explore tree and treenodeForSearch tracks the search tree.
            // Whichever is found first is used to locate its partner root in the other tree.
            TreeNode treenode = null;
            TreeNode treenodeForSearch = null;
            TagProperies lIpProperies = null;

            TagProperies lIpPropertiesforSearch = null;

            if (exNavigationBar != null && exNavigationBar.SelectedPanel != null)
            {
                switch (exNavigationBar.SelectedPanel.Name)
                {
                    case "exNavigationPanelExplore":
                        if (null != sysTreeViewExplore && m_intXAxis > 0 && m_intYAxis > 0)
                        {
                            treenode = sysTreeViewExplore.GetNodeAt(m_intXAxis, m_intYAxis);
                        }
                        // In explore view the first root node stands in when no node was found
                        // under the cursor, so then the first source is the one that gets closed.
                        if (null == treenode && null != sysTreeViewExplore && null != sysTreeViewExplore.Nodes && sysTreeViewExplore.Nodes.Count > 0)
                            treenode = sysTreeViewExplore.Nodes[0];
                        break;
                    case "exNavigationPanelSearch":
                        if (null != sysTreeViewSearch && m_intXAxis > 0 && m_intYAxis > 0)
                        {
                            treenodeForSearch = sysTreeViewSearch.GetNodeAt(m_intXAxis, m_intYAxis);
                        }
                        break;
                    default:
                        break;
                }

                // An explore node takes priority. It is climbed to its root, and the search tree's
                // roots are scanned for one whose objTag has the same ToString value. Example: a
                // root tagged with reader ID "R1" in explore matches the search root also tagged
                // "R1".
                if (null != treenode)
                {
                    while (treenode.Parent != null)
                    {
                        treenode = treenode.Parent;
                    }

                    lIpProperies = (TagProperies)treenode.Tag;

                    foreach (TreeNode trNode in sysTreeViewSearch.Nodes)
                    {
                        lIpPropertiesforSearch = (TagProperies)trNode.Tag;
                        if (lIpProperies.objTag.ToString().Equals(lIpPropertiesforSearch.objTag.ToString()))
                        {
                            treenodeForSearch = trNode;
                            break;
                        }
                    }
                }
                else if (null != treenodeForSearch)
                {
                    while (treenodeForSearch.Parent != null)
                    {
                        treenodeForSearch = treenodeForSearch.Parent;
                    }

                    lIpProperies = (TagProperies)treenodeForSearch.Tag;

                    foreach (TreeNode trNode in sysTreeViewExplore.Nodes)
                    {
                        lIpPropertiesforSearch = (TagProperies)trNode.Tag;
                        if (lIpProperies.objTag.ToString().Equals(lIpPropertiesforSearch.objTag.ToString()))
                        {
                            treenode = trNode;
                            break;
                        }
                    }

                }

                m_objExploreUsrCntrl.ClearGrid();
                m_objSrchUsrCntrl.ClearGrid();
                sysLabelScanning.Text = "";

                // Nodes are removed and the source closed only when the root tag is a string
                // reader ID. Each tree's subtree is removed separately, and a tree with no match
                // passes a null node, which RemoveChildNodes ignores.
                if (lIpProperies != null && lIpProperies.objTag.GetType() == typeof(string))
                {
                    RemoveChildNodes(ref sysTreeViewExplore, ref treenode); 
                    RemoveChildNodes(ref sysTreeViewSearch, ref treenodeForSearch);
                    objFSUICompPresenter.CloseFile((string)lIpProperies.objTag);
                }


                if (sysTreeViewSearch.Nodes.Count == 0)
                    m_objSrchUsrCntrl.ClearDataView(true);
                else
                    m_objSrchUsrCntrl.ClearDataView(false);

                // The task labels are hidden, and extraction is disabled when the last source is
                // gone.
                HideTaskLabels();
                if (sysTreeViewExplore.Nodes.Count == 0)
                {
                    ExtractToolStripMenuItem.Enabled = false;
                    toolStripBtn_Extract.Enabled = false;
                }
            }

            // These two lines sit outside the panel check, so the Close button and its menu item
            // are disabled after every call that passes the first guard.
            closeAltCToolStripMenuItem.Enabled = false;
            toolStripBtn_Close.Enabled = false;
        }

        /// <summary>
        /// Removes a node and its subtree depth-first. A child with no children of its own is
        /// passed to the tree view's root Nodes.Remove. A child with children is handled by
        /// recursing into it. Finally the given node removes itself from its parent. A null node or
        /// null view does nothing.
        /// </summary>
        private void RemoveChildNodes(ref SysFramework.Tools.SysTreeView.SysTreeView P_objTreeView, ref TreeNode p_objTreeNode)
        {
            TreeNode p_objChildNode = null;
            if (null != p_objTreeNode && null != P_objTreeView)
            {
                foreach (TreeNode childNode in p_objTreeNode.Nodes)
                {
                    if (null != childNode && childNode.Nodes.Count == 0)
                        P_objTreeView.Nodes.Remove(childNode);
                    else
                    {
                        p_objChildNode = childNode;
                        RemoveChildNodes(ref P_objTreeView, ref p_objChildNode);
                    }
                }
                p_objTreeNode.Remove();
            }
        }

        /// <summary>
        /// Any mouse button selects the node under the cursor. Only the right button stores the
        /// click position and builds a menu.
        /// </summary>
        private void sysTreeViewSearch_MouseClick(object sender, MouseEventArgs e)
        {
            TreeNode tn = sysTreeViewSearch.GetNodeAt(e.X, e.Y);
            sysTreeViewSearch.SelectedNode = tn;
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                TreeNode node = sysTreeViewSearch.GetNodeAt(e.X, e.Y);
                sysTreeViewSearch.SelectedNode = node;

                // These client coordinates are what the expand, collapse and close handlers use
                // later to find the same node again.
                m_intXAxis = e.X;
                m_intYAxis = e.Y;

                // A fresh context menu is built on every right-click. The previous one, held in
                // m_objTreeContextMenu, is disposed first so only one menu is kept alive.
                ContextMenuStrip MyContextMenuStrip = new ContextMenuStrip();
                if (m_objTreeContextMenu != null)
                    m_objTreeContextMenu.Dispose();
                m_objTreeContextMenu = MyContextMenuStrip;
                ToolStripMenuItem menuItemExpand = new ToolStripMenuItem(_ContextMenuStripExpand);
                menuItemExpand.Image = TORTEZA.FileSystemUIComponent.Properties.Resources.explore;
                menuItemExpand.Click += new System.EventHandler(f_ToolStrpMnuItmExpand_Click);
                MyContextMenuStrip.Items.Add(menuItemExpand);

                ToolStripMenuItem menuItemCollapse = new ToolStripMenuItem(_ContextMenuStripCollapse);
                menuItemCollapse.Image = TORTEZA.FileSystemUIComponent.Properties.Resources.folder16;
                menuItemCollapse.Click += new System.EventHandler(f_ToolStrpMnuItmCollapse_Click);
                MyContextMenuStrip.Items.Add(menuItemCollapse);

                // The menu is placed at the screen position of the mouse, unlike the stored tree
                // coordinates, which are client-relative.
                MyContextMenuStrip.Show(MousePosition.X, MousePosition.Y);
            }
        }

        /// <summary>
        /// Forwards to the toolbar Buy button handler with the same sender and arguments.
        /// </summary>
        private void toolStripMenuItemBuy_Click(object sender, EventArgs e)
        {
            toolStrpBtn_Buy_Click(sender, e);
        }

        private void exNavigationPanelSearch_Click(object sender, EventArgs e)
        {

        }

        private void exNavigationPanelExplore_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Looks up the key combination, as an int, in Common._ShortcutKeys to get a command name.
        /// Combinations that are not in the map leave sValue empty and do nothing here. In every
        /// case the base implementation still runs, and its result is returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            String sValue = "";
            if (Common._ShortcutKeys.ContainsKey((int)keyData))
            {
                Common._ShortcutKeys.TryGetValue((int)keyData, out sValue);
            }

            if (!string.IsNullOrEmpty(sValue))
            {
                // Only key values strictly between the two bounds are treated as panel switches.
                // The mapped name selects the explore or search panel, and then the navigation bar
                // click handler is run as if the bar had been clicked.
                if ((int)keyData > 131120 && (int)keyData < 131129)
                {
                    switch (sValue)
                    {
                        case "exNavigationPanelExplore":
                            exNavigationBar.SelectedPanel = exNavigationPanelExplore;
                            exNavigationBar.SelectedPanel.Name = exNavigationPanelExplore.Name;
                            break;
                        case "exNavigationPanelSearch":
                            exNavigationBar.SelectedPanel = exNavigationPanelSearch;
                            exNavigationBar.SelectedPanel.Name = exNavigationPanelSearch.Name;
                            break;

                    }
                    exNavigationBar_Click(exNavigationBar, new EventArgs());

                }
                else
                {
                    switch (sValue)
                    {
                        // Save does nothing on the search panel. Otherwise it triggers extraction
                        // once for each NonFlickerSplitContainer in the body panel, and only while
                        // no scan or scan load is in progress.
                        case "Save":
                            CG.Controls.NavigationBar.ExNavigationPanel _SelectedPanel = exNavigationBar.SelectedPanel;

                            if (exNavigationBar.SelectedPanel.Name.Equals("exNavigationPanelSearch"))
                            {
                            }
                            else
                            {
                                foreach (Control ctrls in panel_Body.Controls)
                                    if (ctrls is SysFramework.Widgets.NonFlickerSplitContainer && !m_blIsScanning && !m_ObjScanLoadingMode)
                                        toolStripBtn_Extract_Click(toolStripBtn_Extract, new EventArgs());
                            }
                            break;
                        // Refresh only acts while the partition view control is in the body panel.
                        case "Refresh View":
                            foreach (Control ctrls in panel_Body.Controls)
                                if (ctrls is TORTEZA.FileSystemUIComponent.View.PartitionViewUsrCntrl)
                                    toolStrpBtnRefresh_Click(toolStrpBtnRefresh, new EventArgs());
                            break;
                        case "About Us":
                            aboutUsToolStripMenuItem_Click(aboutUsToolStripMenuItem, new EventArgs());
                            break;
                        case "Check Pre-requisite":
                            objFSUICompPresenter.CheckPreRequisiteClick(false);
                            break;
                        // The upgrade shortcut is honoured only when Common.IsDemoVersion is set.
                        case "Upgrade To Pro":
                            if (Common.IsDemoVersion)
                                toolStrpBtn_UpgradeToPro_Click(toolStrpBtn_UpgradeToPro, new EventArgs());
                            break;
                        // Goes through the same close handler as the button, so that handler's own
                        // guard on the button's enabled state applies here too.
                        case "Close":
                            f_ToolStrpMnuItmClose_Click(toolStripBtn_Close, new EventArgs());
                            break;
                        case "Back":
                            toolStripBtnBack_Click(toolStripBtnBack, new EventArgs());
                            break;
                        case "Forward":
                            toolStripBtnForward_Click(toolStripBtnForward, new EventArgs());
                            break;
                    }
                }

            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Node painting is delegated to DrawTreeNode with the same sender and arguments.
        /// </summary>
        private void sysTreeViewExplore_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            DrawTreeNode(sender, e);
        }

        /// <summary>
        /// Reads the BuyWebsite setting and passes it as the argument to IExplore.exe. Any failure
        /// to read the setting or start the process is logged.
        /// </summary>
        private void upgradeToProToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string strBuyWebsite = TORTEZA.FileSystemUIComponent.Classes.Settings.GetSettingValue("BuyWebsite");
                System.Diagnostics.Process.Start("IExplore.exe", strBuyWebsite);
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Does the same as the upgrade menu item: it opens the BuyWebsite setting in IExplore.exe
        /// and logs failures.
        /// </summary>
        private void toolStrpBtn_UpgradeToPro_Click(object sender, EventArgs e)
        {
            try
            {
                string strBuyWebsite = TORTEZA.FileSystemUIComponent.Classes.Settings.GetSettingValue("BuyWebsite");
                System.Diagnostics.Process.Start("IExplore.exe", strBuyWebsite);
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Returns to the partition view. If a scan is running, or folders have been queued while
        /// the explore tree has nodes, the user must confirm stopping first. Transactions and the
        /// scan are then stopped and the lists cleared; the trees stay for Forward.
        /// </summary>
        private void toolStripBtnBack_Click(object sender, EventArgs e)
        {
            if (m_blIsScanning && DialogResult.No == SysUtil.ShowAlert(Common.AppSettings.Company + " " + Common.AppSettings.Product, Common.Message.FILESYSTEMUICOMPONENT_STOP_CURRENT_PROCESS, SysFramework.Tools.Choice.YESNO, IconType.Information))
                return;
            if (Common._m_LstFolderId.Count > 0 && sysTreeViewExplore.Nodes.Count > 0 && DialogResult.No == SysUtil.ShowAlert(Common.AppSettings.Company + " " + Common.AppSettings.Product, Common.Message.FILESYSTEMUICOMPONENT_STOP_CURRENT_PROCESS, SysFramework.Tools.Choice.YESNO, IconType.Information))
                return;
            // The steps after the confirmations run in this order: the database transaction and
            // the storage scan are stopped before the scan worker is asked to cancel, and the
            // flags are then cleared so scanning code sees the stop request.
            m_objHelper.m_ObjManager.Stoptransaction();
            ViewModelManager.objVMManager.m_objStorageReader.StopScan();
            if (backgroundWorkerScan.IsBusy)
                backgroundWorkerScan.CancelAsync();

            m_blStopCurrentProcess = true;
            m_blIsScanning = false;

            m_objExploreUsrCntrl.ClearDataView();
            // The navigation split container is removed and the partition view added in its place.
            // Both trees stay inside the container, which is why Forward can restore them
            // unchanged.
            panel_Body.Controls.Remove(nonFlickerSplitContainer_Navigate);
            if (m_objSrchUsrCntrl != null)
                m_objSrchUsrCntrl.ClearDataView();
            // The shared item counts are reset to zero so the label values do not carry over to
            // the next view.
            Common._SearchItemCount = 0;
            Common._folderItemCount = 0;

            panel_Body.Controls.Add(m_partView);
            // The partition view uses a fixed-size form with no maximize button. SetFormBounds
            // then applies the bounds for this view.
            FormBorderStyle = FormBorderStyle.FixedSingle;
            SetFormBounds();

            toolStrpBtnRefresh.Enabled = true;
            toolStripBtn_Extract.Visible = false;
            ExtractToolStripMenuItem.Visible = false;
            MaximizeBox = false;
            panel_Body.Focus();
            sysPanelBottomPicture.Visible = false;
            sysLabelDeleted.Visible = false;
            sysPanelBottomDeleted.Visible = false;
            sysLabelScanning.Visible = false;
            toolStripBtnBack.Enabled = false;
            toolStripBtnForward.Enabled = true;
        }

        /// <summary>
        /// Reverses Back: it swaps the partition view out and the navigation container in, and
        /// shows the extract controls and bottom panels again. The grids are cleared and their
        /// header check boxes reset to unchecked.
        /// </summary>
        private void toolStripBtnForward_Click(object sender, EventArgs e)
        {
            panel_Body.Controls.Remove(m_partView);
            panel_Body.Controls.Add(nonFlickerSplitContainer_Navigate);
            sysPanelBottomPicture.Visible = true;
            toolStripBtn_Extract.Visible = true;
            ExtractToolStripMenuItem.Visible = true;
            sysLabelDeleted.Visible = true;
            toolStrpBtnRefresh.Enabled = false;
            sysPanelBottomDeleted.Visible = true;
            if (m_objExploreUsrCntrl != null)
            {
                m_objExploreUsrCntrl.ClearDataView();
                m_objExploreUsrCntrl.SetHeaderCheckBoxImage(false);
            }
            if (m_objSrchUsrCntrl != null)
            {
                m_objSrchUsrCntrl.SetHeaderCheckBoxImage(false);
                m_objSrchUsrCntrl.ClearDataView();
            }
            // The scanning label comes back only when the explore tree still holds at least one
            // source.
            if (sysTreeViewExplore.Nodes.Count > 0)
                sysLabelScanning.Visible = true;

            // The navigation view is resizable and can be maximized. The Back and Forward buttons
            // swap their enabled states so only one direction is offered.
            FormBorderStyle = FormBorderStyle.Sizable;
            MaximizeBox = true;
            toolStripBtnBack.Enabled = true;
            toolStripBtnForward.Enabled = false;
            panel_Body.Focus();
        }

        /// <summary>
        /// The label reads the ITEM_COUNT message followed directly by the number; for example, 42
        /// rows appends "42". The count is also stored in Common._folderItemCount, which Back
        /// resets to zero.
        /// </summary>
        internal void setLabelCountForFolder(int RowsCount)
        {
            try
            {
                sysLabelScanning.Text = Common.Message.ITEM_COUNT + RowsCount;
                Common._folderItemCount = RowsCount;
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Like the folder version, but it also makes the label visible and stores the count in
        /// Common._SearchItemCount.
        /// </summary>
        internal void setLabelCountForSearchResult(int RowsCount)
        {
            try
            {
                sysLabelScanning.Visible = true;
                sysLabelScanning.Text = Common.Message.ITEM_COUNT + RowsCount;
                Common._SearchItemCount = RowsCount;
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        internal void setLabelLoadingForSearchResult()
        {
            try
            {
                // The method can be called from a worker thread. When InvokeRequired is true, the
                // label update is marshalled to the UI thread through Invoke; otherwise it is set
                // directly.
                if (sysLabelScanning.InvokeRequired)
                {
                    sysLabelScanning.Invoke(new MethodInvoker(delegate
                    {
                        sysLabelScanning.Text = Common.Message.FILESYSTEMUICOMPONENT_NAVIGATION_TOOLTIP_LOADING;
                    }));
                }
                else
                {
                    sysLabelScanning.Text = Common.Message.FILESYSTEMUICOMPONENT_NAVIGATION_TOOLTIP_LOADING;
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Unless the form is in scan loading mode, an entry is inserted for each queued folder ID
        /// in list order, followed by one more entry with -100.
        /// </summary>
        internal void UpdateDatabaseForFolderID()
        {
            try
            {
                if (!m_ObjScanLoadingMode)
                {
                    foreach (long lFolderID in m_lstOfFolders)
                    {
                        m_objHelper.m_ObjManager.InsertIntoFolderItem(lFolderID);
                    }

                    m_objHelper.m_ObjManager.InsertIntoFolderItem(-100L);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
            finally
            {
                // The folder list is cleared in the finally block. This happens whether the
                // inserts ran, were skipped in loading mode, or failed partway through.
                m_lstOfFolders.Clear();
            }
        }

        /// <summary>
        /// Rebuilds the partition view through getPartitionView. Back enables this button and
        /// Forward disables it.
        /// </summary>
        private void toolStrpBtnRefresh_Click(object sender, EventArgs e)
        {
            getPartitionView();

        }

        private void FileSystemUIComponent_Resize(object sender, EventArgs e)
        {
            // After each resize, the top layout panel is repainted and focused, and pending
            // messages are pumped so the repaint shows at once.
            sysTableLayoutPanel_Top.Refresh();
            sysTableLayoutPanel_Top.Focus();
            Application.DoEvents();
        }

        /// <summary>
        /// Opens the BuyWebsite setting in IExplore.exe, the same as the other upgrade entries, and
        /// logs any failure.
        /// </summary>
        private void upgradeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string strBuyWebsite = TORTEZA.FileSystemUIComponent.Classes.Settings.GetSettingValue("BuyWebsite");
                System.Diagnostics.Process.Start("IExplore.exe", strBuyWebsite);
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

    }
}

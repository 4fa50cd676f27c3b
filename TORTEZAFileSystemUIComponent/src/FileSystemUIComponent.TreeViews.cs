/*
 * Builds and maintains the form's two tree views, explore and search, which are kept as parallel
 * copies: most nodes are built once and then added to both trees, either by cloning the explore
 * node or by running the same helper against the second tree. A source is loaded in stages.
 * AddFileNodeToTreeView clears both trees and keeps one detached root node per tree. AddPartitions
 * and AddNode hang partition and folder nodes under those roots, and UpdateTreeNodes finally
 * places the roots in the trees and re-enables them. The scan handler calls the presenter's
 * StartClick, then sorts and collapses whatever the explore tree holds, and the export helpers
 * marshal progress text onto the UI thread.
 */
#region Namespace Declaration
using System;
using System.Collections;
using System.Collections.Generic;
using System.Resources;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using DevComponents.DotNetBar.SuperGrid;

using TORTEZA.FileSystemItems;
using static TORTEZA.FileSystemUIComponent.Common;
using TORTEZA.FileSystemUIComponent.View;
using SysFramework.Tools;
using SysFramework.Tools.SysLabel;
using SysFramework.Tools.SysTreeView;
using TORTEZA.FileSystemUIComponent.Properties;
#endregion

namespace TORTEZA.FileSystemUIComponent
{
    public partial class FileSystemUIComponent : Form
    {
        /// <summary>
        /// This method will make actual initialization of imagelist with 
        /// each time whenever new machine name node addeds
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeTreeView()
        {
            ImageList imgListSource = null;
            try
            {
                // The source list collects the folder and partition icons under their IconKeys
                // keys. Both trees then receive padded copies under the same keys, so nodes that
                // set ImageKey to one of these keys find their picture in either tree.
                imgListSource = new ImageList();
                imgListSource.Images.Add(IconKeys.FolderIcon, Resources.folder16);
                imgListSource.Images.Add(IconKeys.PartitionIcon, Resources.Drive);
                // Each icon is drawn 6 pixels from the left of a 22x16 bitmap, which leaves a
                // blank band before the icon. The ImageSize of each tree list is set to the same
                // 22x16, because an ImageList rescales any image that does not match its
                // ImageSize.
                Point point = new Point(6, 0);
                Size size = new Size(22, 16);
                // Each tree gets its own new list here. addNodeToTreeView later assigns m_imgList
                // to a tree when it adds a machine node, and that replaces this list for that
                // tree.
                sysTreeViewExplore.ImageList = new ImageList();
                sysTreeViewExplore.ImageList.ImageSize = size;
                sysTreeViewSearch.ImageList = new ImageList();
                sysTreeViewSearch.ImageList.ImageSize = size;
                foreach (string strImgKey in imgListSource.Images.Keys)
                {
                    Bitmap bmpPaddedIcon = new Bitmap(size.Width, size.Height);
                    // The Graphics object is disposed as soon as the icon is drawn, before the
                    // bitmap is added to the two tree lists.
                    Graphics gp = Graphics.FromImage(bmpPaddedIcon);
                    gp.DrawImage(imgListSource.Images[strImgKey], point);
                    gp.Dispose();
                    // The same padded bitmap goes into both lists under the same key, so an icon
                    // key resolves the same way in the explore and search trees.
                    sysTreeViewExplore.ImageList.Images.Add(strImgKey, bmpPaddedIcon);
                    sysTreeViewSearch.ImageList.Images.Add(strImgKey, bmpPaddedIcon);
                }
            }
            catch (Exception e)
            {
                // A failure part way through leaves the lists holding only the icons added so far.
                // It is logged rather than thrown, so form start-up continues.
                Common.LogFile.Error(e.Message);
                Common.LogFile.Error(e.StackTrace);
            }

        }

        /// <summary>
        /// This method will add machine node to the explorer as well as
        /// search treeview
        /// </summary>
        /// <param name="p_ReaderId"></param>
        /// <param name="p_VMFolderPath"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddMachineNodes(string p_ReaderId, string p_VMFolderPath)
        {
            try
            {
                // This split keeps empty entries. A path ending in a backslash, such as
                // "D:\VMs\Web01\", therefore gives an empty FolderName. addNodeToTreeView works
                // out its own name with empty entries removed.
                string[] arrFolder = p_VMFolderPath.Split("\\".ToCharArray());
                string FolderName = arrFolder[arrFolder.Length - 1];


                // The machine node is added to each tree separately, and each call checks for
                // duplicates only in its own tree.
                addNodeToTreeView(p_ReaderId, p_VMFolderPath, FolderName, sysTreeViewExplore);
                addNodeToTreeView(p_ReaderId, p_VMFolderPath, FolderName, sysTreeViewSearch);

            }
            catch (Exception e)
            {
                Common.LogFile.Error(e.Message);
                Common.LogFile.Error(e.StackTrace);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void hideControls()
        {
            // Label properties may be changed only on the thread that owns the control. When
            // called from a worker thread, the method re-runs itself through Invoke, which blocks
            // until the UI thread has hidden the label.
            if (this.sysLabelScanning.InvokeRequired)
            {
                MethodInvoker del = delegate
                {
                    hideControls();
                };
                this.sysLabelScanning.Invoke(del);
            }
            else
            {
                sysLabelScanning.Visible = false;
            }
        }

        /// <summary>
        /// This method will add the node to treeview corresponding to the supplied parameters
        /// </summary>
        /// <param name="p_ReaderId"></param>
        /// <param name="p_VMFolderPath"></param>
        /// <param name="FolderName"></param>
        /// <param name="p_treeView"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void addNodeToTreeView(string p_ReaderId, string p_VMFolderPath, string FolderName, System.Windows.Forms.TreeView p_treeView)
        {
            try
            {
                // sVMName starts empty, so the name is always taken from the path. For
                // "D:\VMs\Web01\", RemoveEmptyEntries drops the trailing empty piece and "Web01"
                // becomes the node text.
                string sVMName = "";

                if (string.IsNullOrEmpty(sVMName))
                {
                    string[] arrFolder = p_VMFolderPath.Split("\\".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    sVMName = arrFolder[arrFolder.Length - 1].Replace("\\", "");
                }

                // The node is tagged with the reader ID and has the full path as its tooltip. If
                // building it throws, setMachineNodeProps returns null, and the Tag access below
                // throws into this method's catch.
                System.Windows.Forms.TreeNode machineNode = setMachineNodeProps(p_ReaderId, p_VMFolderPath, sVMName);
                // The node is added only when it has a tag and no root node of this tree already
                // carries the same reader ID. Adding the same reader twice therefore leaves a
                // single machine node.
                if (machineNode.Tag != null)
                    if (!NodeExists(machineNode.Tag.ToString(), p_treeView))
                    {
                        // The tree's image list is switched to m_imgList only when a new machine
                        // node is actually added.
                        p_treeView.ImageList = m_imgList;
                        p_treeView.Nodes.Add(machineNode);
                    }
            }
            catch (Exception e)
            {
                Common.LogFile.Error(e.Message);
                Common.LogFile.Error(e.StackTrace);
            }
        }

        /// <summary>
        /// This method will log the Exception Error into the Log File if exits
        /// </summary>
        /// <param name="p_objExc"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LogError(System.Exception p_objExc)
        {
            // A null exception is ignored, so callers can pass an exception reference without
            // checking it first.
            if (p_objExc != null)
            {
                Common.LogFile.Error(p_objExc.Message);
                Common.LogFile.Error(p_objExc.StackTrace);
            }
        }

        /// <summary>
        /// Check whether node with the supplied tag value exits or not
        /// If exists returns true, otherwise false
        /// </summary>
        /// <param name="tagValue">Tag Value whose existence need to be checked</param>
        /// <returns>True or False</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool NodeExists(string tagValue, System.Windows.Forms.TreeView p_TreeView)
        {
            // Only the tree's top-level nodes are compared, using a culture-sensitive string
            // CompareTo against the tag. If a root node's tag is not a string, the cast throws and
            // the method returns false.
            bool blnNodeExits = false;
            try
            {
                for (int i = 0; i < p_TreeView.Nodes.Count; ++i)
                {
                    TreeNode node = p_TreeView.Nodes[i];

                    // Nodes without a tag are skipped, so untagged roots never count as a match.
                    if (node.Tag != null)
                        if (((string)node.Tag).CompareTo(tagValue) == 0)
                        {
                            blnNodeExits = true;
                            break;
                        }
                }
            }
            catch (Exception e)
            {
                Common.LogFile.Error(e.Message);
                Common.LogFile.Error(e.StackTrace);
            }

            return blnNodeExits;
        }

        /// <summary>
        /// This function declare tag name and it's value along with other properties
        /// </summary>
        /// <param name="p_ReaderId"></param>Tag which we have to set
        /// <param name="p_VMFolderPath"></param>Path shown as tooltip of the node
        /// <param name="FolderName"></param>Name of node to be added
        /// <returns></returns>Setted node object
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private System.Windows.Forms.TreeNode setMachineNodeProps(string p_ReaderId, string p_VMFolderPath, string FolderName)
        {
            // The reader ID stored as the tag is the value NodeExists later compares to detect
            // duplicate machine nodes. The check state comes from DEFAULT_NODE_STATE, and the
            // method returns null if node creation throws.
            System.Windows.Forms.TreeNode machineNode = null;
            try
            {
                machineNode = new TreeNode();
                machineNode.Tag = p_ReaderId;
                machineNode.Text = FolderName;
                machineNode.Checked = DEFAULT_NODE_STATE;
                machineNode.ToolTipText = p_VMFolderPath;
            }
            catch (Exception e)
            {
                Common.LogFile.Error(e.Message);
                Common.LogFile.Error(e.StackTrace);
            }
            return machineNode;
        }

        /// <summary>
        /// This function will add the path components to the treeview
        /// </summary>
        /// <param name="PathComponents">Path components</param>
        /// <param name="p_TreeView">Treeview reference</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private TreeNode AddPathComponents(string[] PathComponents, System.Windows.Forms.TreeView p_TreeView, int p_iRootNodeIndex, string p_NodeTag)
        {
            // The method walks or creates a chain of child nodes, one per path component, below a
            // root node. It tags the node for the final component with p_NodeTag and returns the
            // deepest node reached.
            TreeNode parentNode = null;
            try
            {

                // If the tree already has nodes, the root is taken at p_iRootNodeIndex. An index
                // of -1, which getRootNodeIndex returns when nothing matches, throws here; the
                // exception is logged and null is returned.
                if (p_TreeView.Nodes != null && p_TreeView.Nodes.Count > 0)
                    parentNode = p_TreeView.Nodes[p_iRootNodeIndex];
                else
                {
                    // For an empty tree, a root is created from the first component and ImageIndex
                    // 0 is used.
                    parentNode = new TreeNode(PathComponents[0]);
                    parentNode.Checked = DEFAULT_NODE_STATE;
                    parentNode.ImageIndex = 0;	//Index is zero because we have only one image for the folder

                    // Contains compares node references, so a node created just above is never
                    // found and is always added.
                    if (!p_TreeView.Nodes.Contains(parentNode))
                    {
                        p_TreeView.Nodes.Add(parentNode);
                    }
                }

                TreeNode node = null;
                // The loop starts again at index 0, so in the empty-tree case the first component
                // appears twice. For {"C:", "Data", "a.txt"} the result is root "C:" with child
                // "C:", then "Data", then "a.txt".
                for (int index = 0; index < PathComponents.Length; ++index)
                {
                    string directoryName = PathComponents[index];

                    // Empty components, for example from doubled separators, are skipped without
                    // moving parentNode.
                    if (string.Empty == directoryName)
                        continue;

                    // Children are matched by their Name key, and TreeNodeCollection compares keys
                    // without regard to case. An existing "data" node is therefore reused for
                    // "Data" rather than duplicated.
                    if (!parentNode.Nodes.ContainsKey(directoryName))
                    {
                        node = new TreeNode(directoryName);
                        node.ImageIndex = 0;	//Index is zero because we have only one image for the folder
                        node.Name = directoryName;
                        node.Checked = DEFAULT_NODE_STATE;
                        parentNode.Nodes.Add(node);
                        parentNode = node;
                    }
                    else
                        parentNode = parentNode.Nodes[directoryName];

                    // Only the node for the last array element receives the tag. If the last
                    // element is empty, the continue above skips this step and no node is tagged.
                    if (index + 1 == PathComponents.Length)
                        parentNode.Tag = p_NodeTag;
                }
            }
            catch (Exception e)
            {
                Common.LogFile.Error(e.Message);
                Common.LogFile.Error(e.StackTrace);
            }
            // The result is the node for the last non-empty component. If an exception was logged,
            // it is whatever parentNode held at that point.
            return parentNode;
        }

        /// <summary>
        /// Get the root node index value with reference to it's parent node
        /// </summary>
        /// <param name="p_folderID"></param>
        /// <param name="p_TreeView"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int getRootNodeIndex(FolderID p_folderID, System.Windows.Forms.TreeView p_TreeView)
        {
            // The method returns the position of the first root node whose string tag equals the
            // folder's FolderNodeNumber as text, or -1 when none matches or a tag is not a string.
            int iRootNodeIndex = -1;
            try
            {
                int index = 0;
                foreach (System.Windows.Forms.TreeNode rootNode in p_TreeView.Nodes)
                {
                    if (rootNode.Tag != null)
                        if (((string)rootNode.Tag).CompareTo(p_folderID.FolderNodeNumber.ToString()) == 0)
                        {
                            iRootNodeIndex = index;
                            break;
                        }
                    index++;
                }

            }
            catch (Exception e)
            {
                Common.LogFile.Error(e.Message);
                Common.LogFile.Error(e.StackTrace);
            }
            return iRootNodeIndex;

        }

        /// <summary>
        /// This is scan button click event handler which is responsible for do the
        /// scanning operation on the selected machine nodes
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void toolStripBtn_Scan_Click(object sender, System.EventArgs e)
        {
            // Scanning is refused while the explore tree already holds nodes; the user gets an
            // alert and nothing else happens. The same check runs again after StartClick to see
            // whether the scan produced nodes.
            if (null != sysTreeViewExplore && null != sysTreeViewExplore.Nodes && sysTreeViewExplore.Nodes.Count > 0)
            {
                SysUtil.ShowAlert(AppSettings.Company, AppSettings.Product, Common.Message.FILESYSTEMUICOMPONENT_CLOSE_ALERT, Choice.none, IconType.Error);
                return;
            }

            try
            {
                // The start time, end time and duration are written through the Error logger,
                // framed by asterisk lines, so each scan is marked in the log.
                DateTime dtStart = DateTime.Now;
                Common.LogFile.Error("**********************************************************************************");
                Common.LogFile.Error("Start time : " + DateTime.Now.ToString());

                // While the scan runs, m_blIsScanning is set and the open, scan and extract
                // commands are disabled. All of them are restored after the timing is logged.
                m_blIsScanning = true;
                toolStripBtn_Open.Enabled = false;
                scanFileToolStripMenuItem.Enabled = false;
                ExtractToolStripMenuItem.Enabled = false;
                toolStripBtn_Extract.Enabled = false;
                ShowTaskLabels();
                LabelScanning = objFSUICompPresenter.GetResourceName("FILESYSTEMUICOMPONENT_LABEL_SCANNING");
                // The presenter's StartClick runs synchronously here, and the explore tree is
                // inspected only after it returns.
                objFSUICompPresenter.StartClick();

                // The search control is bound to the search tree only if it has already been
                // created; AddFileNodeToTreeView creates it when it is missing.
                if (m_objSrchUsrCntrl != null)
                    m_objSrchUsrCntrl.BindSearchTreeView(sysTreeViewSearch);

                if (null != sysTreeViewExplore && null != sysTreeViewExplore.Nodes && sysTreeViewExplore.Nodes.Count > 0)
                {
                    // The tree is sorted first, then every node on the second level is collapsed.
                    // The top-level nodes keep their expanded state.
                    sysTreeViewExplore.Sort();
                    TreeNodeCollection lstDrives = sysTreeViewExplore.Nodes;

                    if (null != lstDrives && lstDrives.Count > 0)
                    {
                        foreach (TreeNode drive in lstDrives)
                        {
                            TreeNodeCollection lstFiles = drive.Nodes;
                            if (null != lstFiles && lstFiles.Count > 0)
                            {
                                foreach (TreeNode file in lstFiles)
                                {
                                    file.Collapse();
                                }
                            }
                        }
                    }

                    // Close becomes available only when the scan left nodes in the explore tree.
                    closeAltCToolStripMenuItem.Enabled = true;
                    toolStripBtn_Close.Enabled = true;
                    // The trees are in the results view, which the partition view may cover.
                    toolStripBtnForward_Click(toolStripBtnForward, e);
                }

                DateTime dtEnd = DateTime.Now;
                Common.LogFile.Error("End time : " + DateTime.Now.ToString());
                Common.LogFile.Error("Total time for scanning : " + (dtEnd - dtStart));
                Common.LogFile.Error("**********************************************************************************");

                toolStripBtn_Open.Enabled = true;
                scanFileToolStripMenuItem.Enabled = true;
                ExtractToolStripMenuItem.Enabled = true;
                toolStripBtn_Extract.Enabled = true;
                m_blIsScanning = false;
            }
            catch (Exception err)
            {
                Common.LogFile.Error(err.Message);
                Common.LogFile.Error(err.StackTrace);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AfterScanProcessing()
        {
            // Enables the two close commands, the same step the scan handler takes when the
            // explore tree ends up with nodes.
            closeAltCToolStripMenuItem.Enabled = true;
            toolStripBtn_Close.Enabled = true;
        }

        /// <summary>
        /// Add Folder to TreeView
        /// </summary>
        /// <param name="p_objFolder"></param>

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddFolderToTreeView(SysFolder p_objFolder)
        {
            TreeNode[] f_objNodesCollection = null;
            TreeNode ParentNodeExplorer = null;

            TreeNode objNodeExplorer = null;
            TagProperies objTagTreeNode = null;
            TreeNode objNodeSearch = null;
            TreeNode newNode = null;
            try
            {
                #region scenario for normal folder scanning

                if (p_objFolder != null)
                {
                    // A folder named "." is ignored, so the current-directory entry never appears
                    // as a child.
                    if (!string.IsNullOrEmpty(p_objFolder.Name) && p_objFolder.Name.Equals("."))
                        return;

                    objNodeExplorer = new TreeNode(p_objFolder.Name);
                    // Folder nodes are named by their FolderNodeNumber. AddNode relies on this
                    // both to find a parent, by searching for the parent's number, and to reject a
                    // sibling that has the same number.
                    objNodeExplorer.Name = p_objFolder.FolderID.FolderNodeNumber.ToString();

                    #region section to add tag for treeview
                    // The tag wraps the whole SysFolder in a TagProperies. GetNode matches only
                    // FolderID tags, so it never matches these folder nodes.
                    objTagTreeNode = new TagProperies();
                    objTagTreeNode.objTag = p_objFolder;
                    objNodeExplorer.Tag = objTagTreeNode;
                    #endregion

                    objNodeExplorer.ImageKey = IconKeys.FolderIcon;

                    // The search copy is cloned before the explore node is attached, and it is
                    // added under the search root separately.
                    objNodeSearch = (TreeNode)objNodeExplorer.Clone();

                    // The search tree is updated only when the explore add succeeded. A duplicate
                    // or failed explore add leaves both trees unchanged for this folder.
                    if (AddNode(p_objFolder, ref f_objNodesCollection, ParentNodeExplorer, objNodeExplorer, ref m_objRootNodeExplorer, ref sysTreeViewExplore))
                    {
                        AddNode(p_objFolder, ref f_objNodesCollection, ParentNodeExplorer, objNodeSearch, ref m_objRootNodesearch, ref sysTreeViewSearch);
                    }
                }
                #endregion
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// This method will add the path of a particular deleted folder to treeview.
        /// </summary>
        /// <param name="currentSysFolder"></param>
        /// <param name="currentTreeView"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadPath(SysFolder currentSysFolder, SysTreeView currentTreeView)
        {
            // The path is taken from the folder's PathSequence one entry at a time, from the end
            // of its enumeration order back to the start. Each entry is removed as it is used, so
            // the folder's PathSequence is empty afterwards.
            TreeNodeCollection nodes = currentTreeView.Nodes;
            Dictionary<long, string> dictPathSequence = currentSysFolder.PathSequence;

            while (currentSysFolder.PathSequence.Count > 0)
            {
                // Example: with entries {42:"Docs", 10:"Users"} in that order, "Users" (10) is
                // placed first as the outer node and "Docs" (42) is placed beneath it.
                long nodeNumber = currentSysFolder.PathSequence.Keys.ElementAt(currentSysFolder.PathSequence.Count - 1);
                string pathName = currentSysFolder.PathSequence.Values.ElementAt(currentSysFolder.PathSequence.Count - 1);
                // An existing node is reused only if both the case-insensitive text and the
                // FolderID node number match, so two folders with the same name but different
                // numbers become separate nodes.
                TreeNode treenode = GetNode(nodes, pathName, nodeNumber);

                if (treenode == null)
                {
                    // The last entry processed is the folder itself. Its node carries the folder's
                    // own FolderID and is the only node added without the walk descending into it.
                    if (currentSysFolder.PathSequence.Count == 1)
                    {
                        treenode = new TreeNode();
                        treenode.Text = pathName;
                        treenode.Tag = currentSysFolder.FolderID;
                        if (currentSysFolder.Deleted) treenode.ForeColor = Color.Red;
                        nodes.Add(treenode);
                    }
                    else
                    {
                        treenode = new TreeNode();
                        treenode.Text = pathName;
                        // Intermediate folders get a new FolderID built from their entry's node
                        // number and the partition of the folder being loaded.
                        FolderID tagValue = new FolderID();
                        tagValue.FolderNodeNumber = nodeNumber;
                        tagValue.PartitionID = currentSysFolder.FolderID.PartitionID;
                        treenode.Tag = tagValue;
                        // When the target folder is deleted, every node created along its path is
                        // coloured red. Nodes that already existed keep their colour.
                        if (currentSysFolder.Deleted) treenode.ForeColor = Color.Red;
                        nodes.Add(treenode);
                        nodes = treenode.Nodes;
                    }
                }
                else nodes = treenode.Nodes;
                // Removing the entry just used makes the next iteration take the entry before it,
                // and the loop ends once the dictionary is empty.
                currentSysFolder.PathSequence.Remove(nodeNumber);
            }
        }

        /// <summary>
        /// This method will fetch the node(to which files must be appended) amongst 
        /// the supplied collection using the directoryName parameter.
        /// </summary>
        /// <param name="collection"></param>
        /// <param name="directoryName"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private TreeNode GetNode(TreeNodeCollection collection, string directoryName, long folderNodeNumber)
        {
            // A node matches only when its text equals the name ignoring case and its tag is a
            // FolderID with the same node number. The first match wins, and null is returned when
            // there is none.
            TreeNode matchNode = null;

            foreach (TreeNode currentNode in collection)
            {
                if (string.Compare(currentNode.Text, directoryName, true) == 0)
                {
                    if (currentNode.Tag != null && currentNode.Tag is FolderID)
                    {
                        if ((currentNode.Tag as FolderID).FolderNodeNumber == folderNodeNumber)
                        {
                            matchNode = currentNode;
                            break;
                        }
                    }
                }
            }

            return matchNode;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void UpdateTreeNodes()
        {
            TreeNode[] foundNodes = null;
            try
            {
                #region Add RootNode - m_objRootNodeExplorer && m_objRootNodesearch
                // Both trees are emptied and then given the detached roots that
                // AddFileNodeToTreeView stored. Partitions and folders already attached to those
                // roots appear together with them.
                sysTreeViewExplore.Nodes.Clear();
                sysTreeViewSearch.Nodes.Clear();

                sysTreeViewExplore.Nodes.Add(m_objRootNodeExplorer);
                sysTreeViewSearch.Nodes.Add(m_objRootNodesearch);

                //Expanding the tree nodes in case of IsFolderScanned=0 
                try
                {
                    foundNodes = sysTreeViewExplore.Nodes.Find("5", true);
                    if (foundNodes.Length == 0) foundNodes = sysTreeViewExplore.Nodes.Find("0", true);
                }
                catch (Exception) { }

                foundNodes = null;
                try
                {
                    // The search tree expands the first node named "5", or else the first node
                    // named "0". Folder nodes are named by their FolderNodeNumber. If neither
                    // exists, indexing the empty array throws and the empty catch leaves the tree
                    // collapsed.
                    foundNodes = sysTreeViewSearch.Nodes.Find("5", true);
                    if (foundNodes.Length == 0) foundNodes = sysTreeViewSearch.Nodes.Find("0", true);
                    foundNodes[0].Expand();
                }
                catch (Exception) { }
                #endregion
            }
            catch (Exception e)
            {
                Common.LogFile.Error(e.Message);
                Common.LogFile.Error(e.StackTrace);
            }
            finally
            {
                // The finally block re-enables both trees and moves focus to panel_Body, even when
                // filling the trees failed.
                sysTreeViewSearch.Enabled = true;
                sysTreeViewExplore.Enabled = true;
                panel_Body.Focus();
            }
        }

        /// <summary>
        /// Add the node to treeview with respective to the reference parent node
        /// </summary>
        /// <param name="f_objParent"></param>
        /// <param name="f_objNodeToAdd"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool AddNode(SysFolder p_objFolder, ref TreeNode[] f_objNodesCollection, TreeNode f_objParent, TreeNode f_objNodeToAdd, ref TreeNode f_objRoot, ref SysTreeView p_objTreeView)
        {
            // The method decides where a folder node goes under the given root and adds it there.
            // It returns false when the node is not added, and AddFolderToTreeView uses that
            // result to skip the search tree.
            try
            {
                //find the root folder from where the node has to be added
                string FolderRoot = string.Empty;
                if (p_objFolder.FolderPath.Contains("\\"))
                    FolderRoot = p_objFolder.FolderPath.Substring(0, p_objFolder.FolderPath.LastIndexOf('\\'));
                else FolderRoot = p_objFolder.FolderPath;

                FolderRoot = FolderRoot.Remove(0, FolderRoot.IndexOf('\\') + 1);
                if (FolderRoot.Contains("\\"))
                    FolderRoot = FolderRoot.Substring(0, FolderRoot.IndexOf('\\'));

                // The whole subtree under the root is searched for a node whose Name is the parent
                // folder's number. Folder nodes are named this way when AddFolderToTreeView
                // creates them.
                f_objNodesCollection = f_objRoot.Nodes.Find(p_objFolder.ParentFolderID.ToString(), true);
                // A folder whose parent number equals its own number is treated as top-level and
                // hung directly under the root.
                if (p_objFolder.ParentFolderID == p_objFolder.FolderID.FolderNodeNumber)
                {
                    f_objParent = f_objRoot;
                }
                else if (p_objFolder.ParentFolderID == p_objFolder.FolderID.FolderNodeNumber)
                {
                    f_objParent = f_objRoot;
                }
                else if (f_objNodesCollection != null && f_objNodesCollection.Length != 0)
                {
                    // Otherwise the first node named after the parent number becomes the parent.
                    f_objParent = f_objNodesCollection[0];
                }
                else if (f_objRoot.Nodes != null && f_objRoot.Nodes.Count > 0)
                {
                    // If the parent is not yet in the tree, the folder goes under the root's first
                    // child, such as the first partition added by AddPartitions. If the root has
                    // no children, it goes under the root itself.
                    f_objParent = f_objRoot.Nodes[0];
                }
                else if (f_objRoot.Nodes != null)
                {
                    f_objParent = f_objRoot;
                }

                #region Make whether this folder node should be bold or not.
                // A new bold 11-pixel Segoe UI font is applied when the folder number is listed in
                // m_lstToMakeFolderBold.
                if (m_lstToMakeFolderBold.Contains(p_objFolder.FolderID.FolderNodeNumber))
                {
                    FontFamily fontFamily = new FontFamily("Segoe UI");
                    Font font = new Font(fontFamily, 11, FontStyle.Bold, GraphicsUnit.Pixel);
                    f_objNodeToAdd.NodeFont = font;
                }

                #endregion
                if (p_objFolder.Deleted) f_objNodeToAdd.ForeColor = Color.Red;

                // A sibling with the same Name, which here means the same folder number, blocks
                // the add and the method returns false. A folder reported twice therefore appears
                // once.
                foreach (TreeNode objFolderNode in f_objParent.Nodes)
                {
                    if (objFolderNode.Name.Equals(f_objNodeToAdd.Name))
                    {
                        //No need to Add this folder
                        return false;
                    }
                }

                // When called off the UI thread, the add is run through the tree control's Invoke,
                // which waits until the node has been attached.
                if (p_objTreeView.InvokeRequired)
                {
                    MethodInvoker addToParent = delegate
                    {
                        f_objParent.Nodes.Add(f_objNodeToAdd);
                    };
                    p_objTreeView.Invoke(addToParent);
                }
                else
                {
                    f_objParent.Nodes.Add(f_objNodeToAdd);
                }
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
                // Any exception, such as a null FolderPath or FolderID, makes the method return
                // false, and the folder is then also kept out of the search tree.
                return false;
            }

            return true;
        }

        /// <summary>
        /// Add File Node to TreeView
        /// </summary>
        /// <param name="p_strPath"></param>
        /// <param name="p_objReaderID"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddFileNodeToTreeView(string p_strPath, string p_objReaderID)
        {
            // The node's text, name and tooltip are all set to the given path. Its tag wraps the
            // reader ID in a TagProperies.
            TreeNode objNodeExplorer = new TreeNode(p_strPath);
            TagProperies objTagTreeNode = new TagProperies();
            TreeNode objNodeSearch = null;
            try
            {
                objNodeExplorer.Text = p_strPath;
                objNodeExplorer.Name = p_strPath;

                objNodeExplorer.ToolTipText = p_strPath;
                if (Common.AppSettings.IsViewerVHDX)
                {
                    objNodeExplorer.Text = objNodeExplorer.Name;
                }

                objTagTreeNode.objTag = p_objReaderID;
                objNodeExplorer.Tag = objTagTreeNode;
                objNodeExplorer.ImageKey = IconKeys.FileNodeIcon;

                // The search root is a clone of the explore root, so the two trees get separate
                // root objects.
                objNodeSearch = (TreeNode)objNodeExplorer.Clone();

                // Both trees are emptied here, but the new roots are only stored. They appear in
                // the trees when UpdateTreeNodes adds them, after partitions and folders have been
                // hung beneath them.
                sysTreeViewExplore.Nodes.Clear();
                sysTreeViewSearch.Nodes.Clear();

                m_objRootNodeExplorer = objNodeExplorer;
                m_objRootNodesearch = objNodeSearch;

                // The search control is created only once and reused for later sources.
                if (m_objSrchUsrCntrl == null) InitSearchControl();

            }
            catch (Exception err)
            {
                Common.LogFile.Error(err.Message);
                Common.LogFile.Error(err.StackTrace);
            }
        }

        /// <summary>
        /// Add Partitions to TreeView
        /// </summary>
        /// <param name="p_objPartitions"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddPartitionsToTreeView(PartitionInfo[] p_objPartitions)
        {
            // The array overload also shows the task labels before adding; the single-partition
            // overload below does not.
            ShowTaskLabels();
            AddPartitions(p_objPartitions, ref sysTreeViewExplore);
            AddPartitions(p_objPartitions, ref sysTreeViewSearch);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddPartitionsToTreeView(PartitionInfo p_objPartitions)
        {
            AddPartitions(p_objPartitions, ref sysTreeViewExplore);
            AddPartitions(p_objPartitions, ref sysTreeViewSearch);
        }

        /// <summary>
        /// Add Partitions to TreeView
        /// </summary>
        /// <param name="p_objPartition"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddPartitions(PartitionInfo p_objPartition, ref SysTreeView p_objTreeView)
        {
            TreeNode objPartitionNode = null;
            TagProperies objTagTreeNode = null;
            try
            {
                // The device node is the source node AddFileNodeToTreeView stored for this tree;
                // UpdateTreeNodes puts it in the tree once the source is read.
                TreeNode objDevice = p_objTreeView == sysTreeViewExplore ? m_objRootNodeExplorer : m_objRootNodesearch;

                #region Adding One Paritions to the Selected Partitions

                // The inner try logs its own message, so a failed partition add can be told apart
                // in the log from a failure earlier in the method.
                try
                {
                    //Adding One Paritions to the Selected Partitions
                    objPartitionNode = new TreeNode(p_objPartition.PartitionLabel);
                    objPartitionNode.Name = p_objPartition.PartitionLabel;

                    #region section to add tag for treeview
                    objTagTreeNode = new TagProperies();
                    // This overload stores only the PartitionID in the tag, while the array
                    // overload stores the whole PartitionInfo. Code that reads objTag back must
                    // handle both forms.
                    objTagTreeNode.objTag = p_objPartition.PartitionID;
                    objPartitionNode.Tag = objTagTreeNode;
                    #endregion

                    objPartitionNode.ImageKey = IconKeys.PartitionIcon;

                    // Nodes.Add does not check names, so two partitions with the same label become
                    // two nodes. If no root was stored for this tree, the null reference throws
                    // into the inner catch.
                    objDevice.Nodes.Add(objPartitionNode);
                }
                catch (Exception expPartition)
                {
                    Common.LogFile.Error("Inner exception while adding partition..!!!");
                    Common.LogFile.Error(expPartition.Message);
                    Common.LogFile.Error(expPartition.StackTrace);
                }

                #endregion
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Add Partitions to TreeView
        /// </summary>
        /// <param name="p_objPartitions"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AddPartitions(PartitionInfo[] p_objPartitions, ref SysTreeView p_objTreeView)
        {
            // The same device rule applies here.
            TreeNode objDevice = p_objTreeView == sysTreeViewExplore ? m_objRootNodeExplorer : m_objRootNodesearch;
            TreeNode objPartitionNode = null;
            TagProperies objTagTreeNode = null;

            try
            {
                #region Adding Paritions to the Selected Partitions

                // A null array throws into the outer catch and no partitions are added.
                foreach (PartitionInfo partition in p_objPartitions)
                {
                    // Each partition has its own try, so one failing partition is logged and the
                    // rest are still added.
                    try
                    {
                        //Adding Paritions to the Selected Partitions
                        objPartitionNode = new TreeNode(partition.PartitionLabel);
                        objPartitionNode.Name = partition.PartitionLabel;

                        #region section to add tag for treeview
                        objTagTreeNode = new TagProperies();
                        objTagTreeNode.objTag = partition;
                        objPartitionNode.Tag = objTagTreeNode;
                        #endregion

                        objPartitionNode.ImageKey = IconKeys.PartitionIcon;

                        objDevice.Nodes.Add(objPartitionNode);
                    }
                    catch (Exception expPartition)
                    {
                        Common.LogFile.Error("Inner exception while adding partition..!!!");
                        Common.LogFile.Error(expPartition.Message);
                        Common.LogFile.Error(expPartition.StackTrace);
                    }
                }

                #endregion
            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ItemsSelected(ArrayList p_arrSelFileIds, ArrayList p_arrSelFolderIds)
        {
            // The method returns true only when the selected navigation panel is the explore or
            // search panel and at least one of the two lists is non-null and non-empty. Any other
            // panel gives false.
            bool bSelected = false;

            try
            {
                switch (exNavigationBar.SelectedPanel.Name)
                {
                    case "exNavigationPanelExplore":
                        {
                            if ((p_arrSelFileIds != null && p_arrSelFileIds.Count > 0) || (p_arrSelFolderIds != null && p_arrSelFolderIds.Count > 0))
                                bSelected = true;

                            break;
                        }

                    case "exNavigationPanelSearch":
                        {
                            if ((p_arrSelFileIds != null && p_arrSelFileIds.Count > 0) || (p_arrSelFolderIds != null && p_arrSelFolderIds.Count > 0))
                                bSelected = true;

                            break;
                        }
                }
            }
            catch (Exception e)
            {
                Common.LogFile.Error(e.Message);
                Common.LogFile.Error(e.StackTrace);
            }
            return bSelected;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool ItemsSelected(List<KeyValuePair<FileID, string>> p_listSelFileIds, List<KeyValuePair<FolderID, string>> p_listSelFolderIds)
        {
            // This overload applies the same panel and non-empty rules to the typed file and
            // folder ID lists.
            bool bSelected = false;

            try
            {
                switch (exNavigationBar.SelectedPanel.Name)
                {
                    case "exNavigationPanelExplore":
                        {
                            if ((p_listSelFileIds != null && p_listSelFileIds.Count > 0) || (p_listSelFolderIds != null && p_listSelFolderIds.Count > 0))
                                bSelected = true;

                            break;
                        }

                    case "exNavigationPanelSearch":
                        {
                            if ((p_listSelFileIds != null && p_listSelFileIds.Count > 0) || (p_listSelFolderIds != null && p_listSelFolderIds.Count > 0))
                                bSelected = true;

                            break;
                        }
                }
            }
            catch (Exception e)
            {
                Common.LogFile.Error(e.Message);
                Common.LogFile.Error(e.StackTrace);
            }
            return bSelected;
        }

        /// <summary>
        /// Method to loop through local method to update data resilient file Info
        /// </summary>
        /// <param name="p_objFile"></param>
        /// <param name="p_strDestPath"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void UpdateFileInfo(SysFile p_objFile, string p_strDestPath)
        {
            try
            {
                // Calls from a worker thread are re-sent to the progress window's thread with
                // Invoke, which waits until the labels are updated. The same method then runs
                // again there with the same two arguments.
                if (m_objExportProgress.InvokeRequired)
                {
                    object[] objParm = new object[2];
                    objParm[0] = p_objFile;
                    objParm[1] = p_strDestPath;
                    m_objExportProgress.Invoke(new UpdateExpPrg(UpdateFileInfo), objParm);
                    return;
                }

                // Only the file's Name is shown, next to the destination path. Any exception in
                // this method, including a null file, is swallowed without being logged.
                m_objExportProgress.FileNameVal = p_objFile.Name;
                m_objExportProgress.DestPathVal = p_strDestPath;
            }
            catch { }
        }

        /// <summary>
        /// Delegation Method to Update Save File Progress.
        /// </summary>
        /// <param name="p_intPercent"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void UpdatePercent(int p_intPercent)
        {
            try
            {
                // As in UpdateFileInfo, off-thread calls are marshalled with Invoke and then
                // re-enter on the UI thread.
                if (m_objExportProgress.InvokeRequired)
                {
                    m_objExportProgress.Invoke(new UpdateExpPer(UpdatePercent), new object[] { p_intPercent });
                    return;
                }

                // The value is shown as plain text with a percent sign, for example 42 becomes
                // "42%". No range check is made, so values outside 0 to 100 are shown as given.
                m_objExportProgress.ProgressVal = p_intPercent.ToString() + "%";
            }
            catch { }
        }
    }
}

/*
 * A search panel that puts a grid of criteria (name, filter kind, date range) above an inner file
 * list, and passes that list's node-state and extraction events out to its own subscribers. A
 * search needs BindSearchTreeView first. ListData reads the reader id from the bound tree's first
 * root and expands each ticked folder into the folder and all of its descendants. It sends the
 * criteria to the shared presenter's view model manager, and also counts and fetches the matches
 * through the helper's manager, showing them as one page. The constructor already calls the
 * presenter's GetResourceName.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using SysFramework.Tools;
using SysFramework.Tools.SysTreeView;
using TORTEZA.FileSystemItems;

namespace TORTEZA.FileSystemUIComponent
{
    /// <summary>
    /// The Search panel: a name and a date range, searched in the folders ticked in the search
    /// tree and their subfolders, and the list of the files found.
    /// </summary>
    public class SearchUsrCntrl : UserControl
    {
        internal delegate void SetTreeNodeState(bool p_bChecked);
        /// <summary>
        /// The whole-file event takes a params object that this control fills in, while the list's
        /// event passes the id and name separately; the partial-file event carries the list's
        /// arguments unchanged.
        /// </summary>
        internal delegate void extractFileHandler(Common.ExtractFileParams p_objExtractParams, out string p_ExtractedFilePath);
        internal delegate void extractPartFileHandler(FileID p_objSysFileID, string p_FileName, out string p_ExtractedFilePath, bool p_blIsPartial);

        internal event SetTreeNodeState eSetNodeState;
        internal event extractFileHandler eExtractFile;
        internal event extractPartFileHandler eExtractPartialFile;

        /// <summary>
        /// The list of the files found.
        /// </summary>
        internal ExploreUsrCntrl m_objFileList;
        /// <summary>
        /// Set in the constructor to the inner list's own grid, so work done through it acts on the
        /// list.
        /// </summary>
        internal SuperGridControl dataGridView;
        internal SuperGridControl _newDataGridView;

        /// <summary>
        /// Null until BindSearchTreeView is called; ListData does nothing while it is null or has
        /// no nodes.
        /// </summary>
        private SysTreeView m_objSearchTree;
        private readonly Helper m_objHelper = new Helper();
        private readonly TableLayoutPanel m_objCriteria = new TableLayoutPanel();
        private readonly Label m_lblName = new Label();
        private readonly TextBox m_txtName = new TextBox();
        private readonly Label m_lblDate = new Label();
        private readonly ComboBox m_cmbFilter = new ComboBox();
        private readonly Label m_lblFrom = new Label();
        private readonly DateTimePicker m_dtpFrom = new DateTimePicker();
        private readonly Label m_lblTo = new Label();
        private readonly DateTimePicker m_dtpTo = new DateTimePicker();
        private readonly Button m_btnSearch = new Button();
        private readonly Button m_btnReset = new Button();

        public SearchUsrCntrl()
        {
            m_objFileList = new ExploreUsrCntrl();
            m_objFileList.Dock = DockStyle.Fill;
            m_objFileList.eSetNodeState += m_objFileList_eSetNodeState;
            m_objFileList.eExtractFile += m_objFileList_eExtractFile;
            m_objFileList.eExtractPartialFile += m_objFileList_eExtractPartialFile;
            dataGridView = m_objFileList.dataGridView;

            m_cmbFilter.DropDownStyle = ComboBoxStyle.DropDownList;
            m_dtpFrom.Format = DateTimePickerFormat.Short;
            m_dtpTo.Format = DateTimePickerFormat.Short;
            m_btnSearch.Click += delegate { ListData(); };
            m_btnReset.Click += delegate { ResetSearch(); };

            m_objCriteria.Dock = DockStyle.Top;
            m_objCriteria.AutoSize = true;
            // Six columns by two rows: the ten controls fill row one (name label, text, date
            // label, filter, Search, Reset) and then row two (From, its picker, To, its picker) in
            // the order they are added.
            m_objCriteria.ColumnCount = 6;
            m_objCriteria.RowCount = 2;
            Control[] arrCriteria = { m_lblName, m_txtName, m_lblDate, m_cmbFilter, m_btnSearch, m_btnReset,
                                      m_lblFrom, m_dtpFrom, m_lblTo, m_dtpTo };
            foreach (Control objControl in arrCriteria)
            {
                if (objControl is Label)
                    ((Label)objControl).AutoSize = true;
                objControl.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                m_objCriteria.Controls.Add(objControl);
            }

            // The list is added before the criteria, so the Top-docked criteria are laid out first
            // and the Fill list takes the space below them.
            Controls.Add(m_objFileList);
            Controls.Add(m_objCriteria);
            // Labels and filter items must exist before ResetSearch, which selects a filter by
            // index; setting that index on an empty combo would throw.
            ReadControlLabelsFromResourceFile();
            ResetSearch();
        }

        /// <summary>
        /// Only the reference is stored, and the tree is read again on each ListData, so later
        /// changes to its nodes and ticks are seen.
        /// </summary>
        internal void BindSearchTreeView(SysTreeView p_objTreeView)
        {
            m_objSearchTree = p_objTreeView;
        }

        /// <summary>
        /// Searches the ticked folders of the search tree, and their subfolders, and lists what is
        /// found with its count.
        /// </summary>
        internal void ListData()
        {
            if (m_objSearchTree == null || m_objSearchTree.Nodes.Count == 0)
                return;
            TreeNode objRoot = m_objSearchTree.Nodes[0];
            // The root's tag must be a TagProperies whose objTag is the reader id as a string; any
            // other tag type makes the cast throw.
            string strReaderID = (string)((TagProperies)objRoot.Tag).objTag;
            List<object> lstFolders = new List<object>();
            // Each ticked folder the helper returns is expanded, together with all of its
            // descendants, into one flat list.
            foreach (SysFolder objFolder in m_objHelper.GetCheckedFolders(objRoot.Nodes))
                AddWithSubfolders(objFolder.FolderID, lstFolders);
            // When nothing is ticked, an info alert is shown and no search is made.
            if (lstFolders.Count == 0)
            {
                SysUtil.ShowAlert(Common.AppSettings.Company, Common.AppSettings.Product, Common.Message.FILESYSTEMUICOMPONENT_EXPORT_SELECT_FOLDRS, Choice.OK, IconType.Info);
                return;
            }

            Common.SearchParams objParams = new Common.SearchParams();
            // The combo is filled in Enum.GetValues order, so the selected index is taken directly
            // as the enum value.
            objParams.FilterType = (SearchFilterType)m_cmbFilter.SelectedIndex;
            objParams.From = m_dtpFrom.Value.Date;
            // To is moved to midnight after the chosen day so that the whole day is covered;
            // choosing the same day for From and To gives a 24-hour span that starts at that day's
            // midnight.
            objParams.To = m_dtpTo.Value.Date.AddDays(1);
            objParams.TextToSearch = m_txtName.Text;
            // The map holds only the one reader taken from the tree root.
            objParams.ReaderIDToSelectedFoldersMap = new Dictionary<string, List<object>>();
            objParams.ReaderIDToSelectedFoldersMap.Add(strReaderID, lstFolders);
            FileSystemUIComponentPresenter objPresenter = FileSystemUIComponentPresenter.GetPresenterInstance();
            objPresenter.objViewModelManager.Search(objParams);

            SearchReaderParams objSearch = new SearchReaderParams();
            objSearch.FilterType = objParams.FilterType;
            objSearch.From = objParams.From;
            objSearch.To = objParams.To;
            objSearch.TextToSearch = objParams.TextToSearch;
            objSearch.FoldersToSearch = lstFolders;
            // The count is taken first and then used as the page size from offset 0, so all
            // matches come back as a single page; the same count goes to the main component's
            // label.
            int iCount = m_objHelper.m_ObjManager.getItemCount(objSearch);
            m_objFileList.ShowFiles(m_objHelper.m_ObjManager.getPageOfFilesForFolder(0, iCount, objSearch), strReaderID);
            objPresenter.objFileSystemComponent.setLabelCountForSearchResult(iCount);
        }

        /// <summary>
        /// Adds the folder and the folders below it, as the data layer holds them.
        /// </summary>
        private void AddWithSubfolders(FolderID p_objFolderID, List<object> p_lstFolders)
        {
            // Depth first, with each folder before its descendants in the row order the data layer
            // gives; a folder with children B and C, where B has child D, yields the folder, B, D,
            // C.
            SysFolder objFolder = new SysFolder();
            objFolder.FolderID = p_objFolderID;
            p_lstFolders.Add(objFolder);
            DataSet dsChildren = m_objHelper.m_ObjManager.getAllChildFolderItem(p_objFolderID.FolderNodeNumber);
            // A null or empty result ends this branch; the folder itself is already in the list.
            if (dsChildren == null || dsChildren.Tables.Count == 0)
                return;
            foreach (DataRow objRow in dsChildren.Tables[0].Rows)
            {
                // Node numbers are compared as strings, and the row for the folder itself is
                // skipped so the call does not repeat on the same node; each child keeps the
                // parent's reader and partition.
                string strChild = objRow["FolderNodeNumber"].ToString();
                // The root folder is its own parent.
                if (strChild != p_objFolderID.FolderNodeNumber.ToString())
                    AddWithSubfolders(new FolderID(p_objFolderID.ReaderID, p_objFolderID.PartitionID.PartitionIdOrOffset.ToString(), strChild), p_lstFolders);
            }
        }

        /// <summary>
        /// Clears the name and the dates and empties the list.
        /// </summary>
        internal void ResetSearch()
        {
            m_txtName.Text = string.Empty;
            // The filter goes back to file name and the range to the year ending today; the list
            // is emptied, and the shared count in Common is set to zero.
            m_cmbFilter.SelectedIndex = (int)SearchFilterType.FILE_NAME;
            m_dtpFrom.Value = DateTime.Today.AddYears(-1);
            m_dtpTo.Value = DateTime.Today;
            ClearDataView();
            Common._SearchItemCount = 0;
        }

        internal void ClearDataView()
        {
            m_objFileList.ClearDataView();
        }

        /// <summary>
        /// Empties the list; Search is offered only while the search tree holds a source.
        /// </summary>
        internal void ClearDataView(bool p_blTreeEmpty)
        {
            ClearDataView();
            m_btnSearch.Enabled = !p_blTreeEmpty;
        }

        internal void ClearGrid()
        {
            m_objFileList.ClearGrid();
        }

        /// <summary>
        /// Reads the labels, the filter names and the buttons in the current language.
        /// </summary>
        internal void ReadControlLabelsFromResourceFile()
        {
            FileSystemUIComponentPresenter objPresenter = FileSystemUIComponentPresenter.GetPresenterInstance();
            m_lblName.Text = objPresenter.GetResourceName("SEARCHUSRCNTRL_LABEL_NAME");
            m_lblDate.Text = objPresenter.GetResourceName("SEARCHUSRCNTRL_LABEL_DATE");
            m_lblFrom.Text = objPresenter.GetResourceName("SEARCHUSRCNTRL_LABEL_FROM");
            m_lblTo.Text = objPresenter.GetResourceName("SEARCHUSRCNTRL_LABEL_TO");
            m_btnSearch.Text = objPresenter.GetResourceName("SEARCHUSRCNTRL_BUTTON_SEARCH");
            m_btnReset.Text = objPresenter.GetResourceName("SEARCHUSRCNTRL_BUTTON_RESET");
            // The selection, or 0 when there is none, is saved because Clear drops it; it can be
            // restored because the rebuilt list has the same number of items.
            int iSelected = Math.Max(m_cmbFilter.SelectedIndex, 0);
            m_cmbFilter.Items.Clear();
            foreach (SearchFilterType objFilter in Enum.GetValues(typeof(SearchFilterType)))
                m_cmbFilter.Items.Add(objPresenter.GetResourceName("SEARCHUSRCNTRL_FILTER_" + objFilter));
            m_cmbFilter.SelectedIndex = iSelected;
            // The inner list refreshes its own texts, so this one call updates the whole panel.
            m_objFileList.ReadControlLabelsFromResourceFile();
        }

        /// <summary>
        /// This and the members down to getSelectedIdsAndPath only pass the call on to the inner
        /// file list.
        /// </summary>
        internal void SetCheckedStatus(bool p_bStatus)
        {
            m_objFileList.SetCheckedStatus(p_bStatus);
        }

        internal void SetHeaderCheckBoxImage(bool p_bChecked)
        {
            m_objFileList.SetHeaderCheckBoxImage(p_bChecked);
        }

        internal void UpdateDataGrid()
        {
            m_objFileList.UpdateDataGrid();
        }

        internal ArrayList getSelectedIds()
        {
            return m_objFileList.getSelectedIds();
        }

        internal List<KeyValuePair<FileID, string>> getSelectedIdsAndPath()
        {
            return m_objFileList.getSelectedIdsAndPath();
        }

        /// <summary>
        /// Raises the list's node state change again to this control's subscribers; nothing happens
        /// when there are none.
        /// </summary>
        private void m_objFileList_eSetNodeState(bool p_bChecked)
        {
            if (eSetNodeState != null)
                eSetNodeState(p_bChecked);
        }

        /// <summary>
        /// A file of the list is asked for: the request goes on with the list's reader.
        /// </summary>
        private void m_objFileList_eExtractFile(FileID p_objSysFileID, string p_FileName, out string p_ExtractedFilePath)
        {
            // The out path must be assigned on every path, so it starts empty and stays empty when
            // there is no subscriber.
            p_ExtractedFilePath = string.Empty;
            if (eExtractFile == null)
                return;
            // Packs the list's id and name with the reader id the list holds, and sets the
            // extract-and-preview flag.
            Common.ExtractFileParams objParams = new Common.ExtractFileParams();
            objParams.objFileID = p_objSysFileID;
            objParams.strFileName = p_FileName;
            objParams.strReaderID = m_objFileList.m_strReaderID;
            objParams.blExtractAndPreview = true;
            eExtractFile(objParams, out p_ExtractedFilePath);
        }

        private void m_objFileList_eExtractPartialFile(FileID p_objSysFileID, string p_FileName, out string p_ExtractedFilePath, bool p_blIsPartial)
        {
            // The arguments are passed on unchanged; the path stays empty when there is no
            // subscriber.
            p_ExtractedFilePath = string.Empty;
            if (eExtractPartialFile != null)
                eExtractPartialFile(p_objSysFileID, p_FileName, out p_ExtractedFilePath, p_blIsPartial);
        }
    }
}

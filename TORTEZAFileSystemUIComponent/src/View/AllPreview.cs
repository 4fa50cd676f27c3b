/*
 * A user control that lists files in a read-only grid with a check column and a header check box,
 * and previews or extracts the file behind a clicked or selected row. The constructor has a Helper
 * build the files table and grid columns, bind the table as the grid's virtual source and place
 * the header box. The header box and the per-row checks are kept in step through m_iUncheckCount,
 * and each change in the header state is reported through eSetNodeState. Extraction requests from
 * the Helper are passed on to whoever subscribes to eExtractFile or eExtractPartialFile.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Windows.Forms;
using System.Data;
using static TORTEZA.FileSystemUIComponent.Common;
using SysFramework.Tools.SysDataGridView;

namespace TORTEZA.FileSystemUIComponent.View
{
    public partial class AllPreview : UserControl
    {
        #region Declarations

        /// <summary>
        /// Builds the table and columns, adds the header check box and raises the extraction
        /// requests handled in m_objHelper_eExtractFile.
        /// </summary>
        Helper m_objHelper;
        /// <summary>
        /// Header check box; its CheckedChanged handler is detached while code sets it from row
        /// clicks, so that setting it does not rewrite every row.
        /// </summary>
        CheckBox m_objChkBox = null;
        internal delegate void SetTreeNodeState(bool p_bChecked);
        /// <summary>
        /// Raised with the header box state after the header is toggled or a check cell is clicked.
        /// </summary>
        internal event SetTreeNodeState eSetNodeState;

        /// <summary>
        /// Tally of unchecked rows kept from clicks; reset to 0 when binding completes, and set to
        /// 0 or the row count by SetCheckedStatus.
        /// </summary>
        int m_iUncheckCount = 0;
        /// <summary>
        /// The most recent right-click menu, kept only so the next right-click can dispose it.
        /// </summary>
        ContextMenuStrip m_objCMenu;
        FileSystemUIComponentPresenter m_objFSUIComponentPresenter;
        /// <summary>
        /// Passed by ref to SetMailDataView, so the presenter can assign it; after that call it is
        /// shown and docked to fill.
        /// </summary>
        MailFileDataView m_objFileDataView;
        /// <summary>
        /// Reader id used for name lookups and mail views; it is assigned from outside and must be
        /// set before a row is previewed, since a null value makes the preview calls throw into
        /// their catch.
        /// </summary>
        internal string m_strReaderID;
        /// <summary>
        /// Built by initFilesTable and bound as the virtual source; getSelectedIds reads checked
        /// files from this table, while SetCheckedStatus and getDataSource use the grid's
        /// m_dtCacheSource.
        /// </summary>
        internal DataTable m_filesData;

        #endregion

        #region Constructor And Dispose
        public AllPreview()
        {
            InitializeComponent();
            m_objHelper = null;
            m_objChkBox = null;
            m_objHelper = new Helper();
            m_objHelper.eExtractFile += new Helper.extractFileHandler(m_objHelper_eExtractFile);
            // The table must exist before the columns are added and before it is bound as the
            // source.
            m_objHelper.initFilesTable(ref m_filesData);
            m_objHelper.AddColsToDataGrid(ref DataGridView);
            DataGridView.SetVirtualDataSource(m_filesData);
            DataGridView.UpdateSysGridView();

            DataGridView.IsMainTainUnReadProperty = false;
            // Overrides the designer setting: deleted-row tracking is turned on with column
            // "IsDeleted", unread tracking stays off.
            DataGridView.IsMainTainDeletedProperty = true;
            DataGridView.DeletedDTColumnName = "IsDeleted";
            m_objChkBox = new CheckBox();
            // The handler is attached before addCheckBox places the box on the grid, so header
            // toggles are handled from the start.
            registerChkBxEvent();
            m_objHelper.addCheckBox(ref m_objChkBox, ref DataGridView);
            m_objHelper.DataBindingComplete(ref DataGridView);
            m_objFSUIComponentPresenter = FileSystemUIComponentPresenter.GetPresenterInstance();
            // Runs last so the font change reaches the controls added above.
            TORTEZA.FileSystemUIComponent.Classes.ApplicationFontSettings.Instance().ChangeFont(this);

        }

        internal delegate void extractFileHandler(TORTEZA.FileSystemItems.FileID p_objSysFileID, String p_FileName, out String p_ExtractedFilePath);
        internal delegate void extractPartFileHandler(TORTEZA.FileSystemItems.FileID p_objSysFileID, String p_FileName, out String p_ExtractedFilePath, bool p_blIsPartial);

        /// <summary>
        /// Raised by m_objHelper_eExtractFile, and directly by PreviewSelRows(DataGridViewRow) for
        /// names without a dot.
        /// </summary>
        internal event extractFileHandler eExtractFile;
        internal event extractPartFileHandler eExtractPartialFile;
        /// <summary>
        /// Takes the first matching branch: a partial request with a partial subscriber goes to
        /// eExtractPartialFile with true; otherwise an extract-and-preview request goes to
        /// eExtractFile; otherwise a name with no dot goes to eExtractFile. For example "Inbox"
        /// with both flags false takes the third branch, while "report.pdf" with both flags false
        /// calls nothing and the path stays empty. Exceptions are logged and the path keeps
        /// whatever it held.
        /// </summary>
        private void m_objHelper_eExtractFile(ExtractFileParams p_objExtractParams, out string p_ExtractedFilePath)
        {
            p_ExtractedFilePath = string.Empty;
            bool blMBox = false;
            try
            {
                if (eExtractPartialFile != null && p_objExtractParams.blIsPartial)
                    eExtractPartialFile(p_objExtractParams.objFileID, p_objExtractParams.strFileName, out p_ExtractedFilePath, true);
                else if (eExtractFile != null && p_objExtractParams.blExtractAndPreview)
                    eExtractFile(p_objExtractParams.objFileID, p_objExtractParams.strFileName, out p_ExtractedFilePath);
                else if (p_objExtractParams != null && !string.IsNullOrEmpty(p_objExtractParams.strFileName)
                    && !p_objExtractParams.strFileName.Contains(".") && (string.IsNullOrEmpty(p_ExtractedFilePath) || !p_objExtractParams.blExtractAndPreview) && eExtractFile != null)
                {
                    eExtractFile(p_objExtractParams.objFileID, p_objExtractParams.strFileName, out p_ExtractedFilePath);
                    blMBox = m_objFSUIComponentPresenter.objViewModelManager.IsMBOXFile(p_ExtractedFilePath);
                }
            }
            catch (Exception ex)
            {
                LogFile.Error(ex.Message);
                LogFile.Error(ex.StackTrace);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Methods




        /// <summary>
        /// Paired with UnregisterChkBxEvent around code that sets the header box without touching
        /// the rows.
        /// </summary>
        private void registerChkBxEvent()
        {
            m_objChkBox.CheckedChanged += new EventHandler(m_objChkBox_CheckedChanged);
        }
        private void UnregisterChkBxEvent()
        {
            if (m_objChkBox != null)
            {
                m_objChkBox.CheckedChanged -= new EventHandler(m_objChkBox_CheckedChanged);
            }

        }
        /// <summary>
        /// A header toggle writes its state into every row, then reports the state to
        /// eSetNodeState.
        /// </summary>
        void m_objChkBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                SetCheckedStatus(m_objChkBox.Checked);
                if (eSetNodeState != null)
                    eSetNodeState(m_objChkBox.Checked);
            }
            catch (Exception ex)
            {
                LogFile.Error(ex.Message);
                LogFile.Error(ex.StackTrace);
            }
        }
        /// <summary>
        /// Writes the state into the check column, named by a single space, of every row in the
        /// grid's cache table, the same column CellClick matches by name.
        /// </summary>
        internal void SetCheckedStatus(bool p_bStatus)
        {
            try
            {
                for (int iCheckLoop = 0; iCheckLoop < DataGridView.m_dtCacheSource.Rows.Count; iCheckLoop++)
                {
                    DataGridView.m_dtCacheSource.Rows[iCheckLoop][" "] = p_bStatus;
                }
                // On an empty grid the header box keeps its current state. When called from
                // outside the handler with a different value, this assignment raises
                // CheckedChanged, so eSetNodeState fires as well. Every row now has the new
                // state, so the tally of unchecked rows is either none or all of them.
                if (DataGridView.m_dtCacheSource.Rows.Count > 0)
                    m_objChkBox.Checked = p_bStatus;
                m_iUncheckCount = p_bStatus ? 0 : DataGridView.m_dtCacheSource.Rows.Count;
                // Update and Refresh repaint the grid, since the new values were written to the
                // table rather than through the cells.
                DataGridView.Update();
                DataGridView.Refresh();
            }
            catch (Exception ex)
            {
                LogFile.Error(ex.Message);
                LogFile.Error(ex.StackTrace);
            }

        }

        /// <summary>
        /// Reapplies the Helper's binding setup and then refreshes the grid, for callers whose data
        /// has changed.
        /// </summary>
        internal void UpdateDataGrid()
        {
            try
            {
                m_objHelper.DataBindingComplete(ref DataGridView);
                DataGridView.UpdateSysGridView();
            }
            catch (Exception ex)
            {
                LogFile.Error(ex.Message);
                LogFile.Error(ex.StackTrace);
            }

        }

        /// <summary>
        /// Logs message and stack trace, and does nothing for a null exception.
        /// </summary>
        private void LogError(Exception p_objExc)
        {
            if (p_objExc != null)
            {
                LogFile.Error(p_objExc.Message);
                LogFile.Error(p_objExc.StackTrace);
            }
        }
        /// <summary>
        /// Collects the FileID keys of the files the Helper reports as checked in m_filesData; with
        /// none checked the list is empty. The list is created first, so a failure partway returns
        /// the ids added up to that point.
        /// </summary>
        internal ArrayList getSelectedIds()
        {
            ArrayList arylstIDs = null;
            try
            {
                arylstIDs = new ArrayList();
                foreach (System.Collections.Generic.KeyValuePair<TORTEZA.FileSystemItems.FileID, string> objFile in m_objHelper.GetCheckedFiles(m_filesData))
                    arylstIDs.Add(objFile.Key);
            }
            catch (Exception ex)
            {
                LogFile.Error(ex.Message);
                LogFile.Error(ex.StackTrace);
            }
            return arylstIDs;
        }

        /// <summary>
        /// Returns the grid's cache table, not m_filesData.
        /// </summary>
        internal DataTable getDataSource()
        {
            return DataGridView.m_dtCacheSource;
        }

        /// <summary>
        /// The header box is unchecked with its handler detached, so no rows are rewritten and
        /// eSetNodeState is not raised. m_iUncheckCount is not reset here.
        /// </summary>
        internal void ClearGrid()
        {
            try
            {
                UnregisterChkBxEvent();
                m_objChkBox.Checked = false;
                registerChkBxEvent();
                if (DataGridView.m_dtCacheSource != null)
                    DataGridView.m_dtCacheSource.Clear();
                DataGridView.UpdateSysGridView();
            }
            catch (Exception ex)
            {
                LogFile.Error(ex.Message);
                LogFile.Error(ex.StackTrace);
            }
        }
        /// <summary>
        /// Keeps the header box in step with column 0 clicks. A false cell value adds one to the
        /// tally and a true one subtracts one; at 0 the header takes the cell's value, above 0 it
        /// is unchecked. For example, with the tally at 1, clicking a cell holding true brings it
        /// to 0 and the header becomes checked. The handler is detached so the header change does
        /// not rewrite every row.
        /// </summary>
        private void dataGridView_CheckColumnClick(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                if (e.ColumnIndex == 0)
                {
                    UnregisterChkBxEvent();
                    if ((bool)DataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == false)
                        m_iUncheckCount += 1;
                    else
                        m_iUncheckCount -= 1;

                    if (m_iUncheckCount == 0)
                        m_objChkBox.Checked = (bool)DataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    if (m_iUncheckCount > 0)
                        m_objChkBox.Checked = false;
                    registerChkBxEvent();
                    if (eSetNodeState != null)
                        eSetNodeState(m_objChkBox.Checked);
                }
            }
            catch (Exception ex)
            {
                LogFile.Error(ex.Message);
                LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Sets only the header box, with no event raised; the rows and the tally are left as they
        /// are.
        /// </summary>
        internal void SetTopCheckBoxstatus(bool p_bStatus)
        {
            try
            {
                m_objChkBox.CheckedChanged -= new EventHandler(m_objChkBox_CheckedChanged);
                m_objChkBox.Checked = p_bStatus;
                m_objChkBox.CheckedChanged += new EventHandler(m_objChkBox_CheckedChanged);
            }
            catch (Exception ex)
            {
                LogFile.Error(ex.Message);
                LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Builds a FileID from the row's FileNodeNumber string and sets up the mail view only when
        /// the presenter reports the file's name as an e-mail file. Convert.ToInt64 turns a null
        /// string into 0, and a non-numeric one throws into the catch.
        /// </summary>
        private void PreviewSelRows(DataGridViewRowStateChangedEventArgs e)
        {

            try
            {
                string strFileNumber = (string)e.Row.Cells["FileNodeNumber"].Value;
                TORTEZA.FileSystemItems.FileID objSysFileID = new TORTEZA.FileSystemItems.FileID();
                string strExtractedFilePath = null;
                objSysFileID.FileNodeNumber = Convert.ToInt64(strFileNumber);
                if (m_objFSUIComponentPresenter.IsEMailFile(m_objFSUIComponentPresenter.GetFileNameFromID(objSysFileID, m_strReaderID)))
                {
                    m_objFSUIComponentPresenter.SetMailDataView(ref m_objFileDataView, objSysFileID, m_strReaderID.ToString());
                    m_objFileDataView.Visible = true;
                    m_objFileDataView.Dock = DockStyle.Fill;
                    m_objFileDataView.m_strReaderID = m_strReaderID;

                }
                this.Refresh();

            }

            catch (Exception ex)
            {
                LogFile.Error(ex.Message);
                LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// A name with no dot is first extracted through eExtractFile, which needs a subscriber; a
        /// returned path is tested for MBOX and the result is passed to SetMailDataView. For
        /// example "Inbox" goes through extraction, while "mail.eml" and an empty path both use the
        /// plain overload.
        /// </summary>
        private void PreviewSelRows(DataGridViewRow p_Row)
        {

            try
            {
                string strFileNumber = (string)p_Row.Cells["FileNodeNumber"].Value;
                string strFileName = (string)p_Row.Cells[Helper.objFileTabCols.NAME].Value;
                TORTEZA.FileSystemItems.FileID objSysFileID = new TORTEZA.FileSystemItems.FileID();
                bool blMboxEmlxFile = false;
                string strExtractedFilePath = string.Empty;
                objSysFileID.FileNodeNumber = Convert.ToInt64(strFileNumber);
                if (!string.IsNullOrEmpty(strFileName) && !strFileName.Contains("."))
                {
                    eExtractFile(objSysFileID, strFileName, out strExtractedFilePath);
                    if (!string.IsNullOrEmpty(strExtractedFilePath))
                    {
                        blMboxEmlxFile = m_objFSUIComponentPresenter.objViewModelManager.IsMBOXFile(strExtractedFilePath);
                        m_objFSUIComponentPresenter.SetMailDataView(ref m_objFileDataView, objSysFileID, m_strReaderID, blMboxEmlxFile);
                    }
                    else
                        m_objFSUIComponentPresenter.SetMailDataView(ref m_objFileDataView, objSysFileID, m_strReaderID);
                }
                else
                    m_objFSUIComponentPresenter.SetMailDataView(ref m_objFileDataView, objSysFileID, m_strReaderID);
                m_objFileDataView.Visible = true;
                m_objFileDataView.Dock = DockStyle.Fill;
                m_objFileDataView.m_strReaderID = m_strReaderID;
                this.Refresh();



            }
            catch (Exception ex)
            {
                LogFile.Error(ex.Message);
                LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// Reports whether any process named "MBOXViewer" is running; any error reads as not
        /// running. CellClick opens an MBOX file itself only when this returns false.
        /// </summary>
        private static bool CheckIfAppRunning()
        {
            bool blIsAppRunning = false;
            try
            {
                string strAppName = "MBOXViewer";
                Process[] objPrcRunning = Process.GetProcessesByName(strAppName);
                if (objPrcRunning.Length > 0)
                    blIsAppRunning = true;
            }
            catch (Exception)
            {
            }
            return blIsAppRunning;
        }

        /// <summary>
        /// Handler for the Save item; a non-empty list of ids is passed to the presenter's
        /// ExtractFiles.
        /// </summary>
        private void f_ToolStrpMnuItm_Click(object sender, EventArgs e)
        {

            ArrayList arylstSelectedIDs = null;
            arylstSelectedIDs = this.getSelectedIds();
            if (arylstSelectedIDs == null || arylstSelectedIDs.Count == 0)
                SysFramework.Tools.SysUtil.ShowAlert(AppSettings.Company, AppSettings.Product, Common.Message.FILESYSTEMUICOMPONENT_EXPORT_SELECT_FILES, SysFramework.Tools.Choice.OK, SysFramework.Tools.IconType.Warning);
            else
                m_objFSUIComponentPresenter.ExtractFiles(arylstSelectedIDs);
        }

        #endregion


        /// <summary>
        /// Only the right button opens the menu, shown at the cursor's screen position.
        /// </summary>
        private void DataGridView_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A new menu is built on each right-click, and the one before it is disposed.
                // Save acts on the ids from getSelectedIds and warns when that list is null or
                // empty.
                ContextMenuStrip objCMenu = new ContextMenuStrip();
                if (m_objCMenu != null)
                    m_objCMenu.Dispose();
                m_objCMenu = objCMenu;
                ToolStripMenuItem objToolStrpMnuItm = new ToolStripMenuItem("Save");
                objToolStrpMnuItm.Image = TORTEZA.FileSystemUIComponent.Properties.Resources.extract_16;
                objToolStrpMnuItm.Click += new EventHandler(f_ToolStrpMnuItm_Click);
                objCMenu.Items.AddRange(new ToolStripItem[] { objToolStrpMnuItm });
                objCMenu.Show(MousePosition.X, MousePosition.Y);
            }
        }

        private void DataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            try
            {
                if (e.RowIndex == 0)
                {
                    DataGridViewRow dataGridRow = DataGridView.Rows[e.RowIndex];
                }
            }
            catch (Exception ex)
            {
                LogFile.Error(ex.Message);
                LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// The header row (-1) is ignored. A click on the check column updates the tally and header
        /// as in dataGridView_CheckColumnClick and then still goes on to the preview below. Column
        /// index 8 (iExtract) opens a name not ending in .emlx through MailFileViewClick when the
        /// Helper reports it as MBOX and gives its path, and no MBOXViewer is running. Any other
        /// click goes first to the Helper's PreviewSelRows, and only if that returns false to the
        /// local one.
        /// </summary>
        private void DataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex == -1)
                    return;
                DataGridViewRow dataGridRow = DataGridView.Rows[e.RowIndex];
                if (e.ColumnIndex == DataGridView.Columns[" "].Index)
                {
                    UnregisterChkBxEvent();
                    if ((bool)DataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == false)
                        m_iUncheckCount += 1;
                    else
                        m_iUncheckCount -= 1;

                    if (m_iUncheckCount == 0)
                        m_objChkBox.Checked = (bool)DataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                    if (m_iUncheckCount > 0)
                        m_objChkBox.Checked = false;
                    registerChkBxEvent();
                    if (eSetNodeState != null)
                        eSetNodeState(m_objChkBox.Checked);
                }

                const int iExtract = 8;

                string strExtractedFilePath = null;
                bool blMboxEmlxFile = false;
                TORTEZA.FileSystemItems.SysFile objSysFile = null;

                string strFileName = (string)dataGridRow.Cells[Helper.objFileTabCols.NAME].Value;
                // The conditions short-circuit, so IsMBOXFile and the process lookup run only for
                // column 8 and names not ending in .emlx.
                if (e.ColumnIndex == iExtract && !strFileName.EndsWith(".emlx", StringComparison.OrdinalIgnoreCase) && m_objHelper.IsMBOXFile(dataGridRow, out strExtractedFilePath) && !CheckIfAppRunning())
                {
                    TORTEZA.FileSystemItems.FileID objSysFileID = null;
                    {
                        objSysFileID = new TORTEZA.FileSystemItems.FileID();
                        string strFileNumber = (string)dataGridRow.Cells["FileNodeNumber"].Value;
                        SysFramework.Tools.SysDataGridView.SysDataGridView objDataGridView = (SysFramework.Tools.SysDataGridView.SysDataGridView)dataGridRow.DataGridView;
                        string strReaderID = null;
                        DataTable dtSource = objDataGridView.m_dtCacheSource;
                        // The grid row index is used as the table row index, so this relies on
                        // both holding rows in the same order.
                        if (dtSource.Columns.Contains("ReaderID"))
                            strReaderID = dtSource.Rows[dataGridRow.Index]["ReaderID"].ToString();
                        objSysFileID.FileNodeNumber = Convert.ToInt64(strFileNumber);
                        objSysFile = m_objFSUIComponentPresenter.GetFileFromID(objSysFileID, strReaderID);

                        m_objFSUIComponentPresenter.MailFileViewClick(objSysFile, strReaderID, strExtractedFilePath);
                    }
                }
                else if(!m_objHelper.PreviewSelRows(dataGridRow, blMboxEmlxFile, objSysFile))
                {
                    PreviewSelRows(dataGridRow);
                }
            }
            catch (Exception ex)
            {
                LogFile.Error(ex.Message);
                LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// StateChanged names the state that changed, not its new value, so the preview runs when a
        /// row is deselected as well as when it is selected.
        /// </summary>
        private void DataGridView_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
        {
            try
            {
                if (e.StateChanged == DataGridViewElementStates.Selected)
                {
                    PreviewSelRows(e);
                }
            }
            catch (Exception ex)
            {
                LogFile.Error(ex.Message);
                LogFile.Error(ex.StackTrace);
            }
        }

        /// <summary>
        /// After the Helper's setup the tally restarts at 0, as if no row were unchecked, whatever
        /// the new rows hold.
        /// </summary>
        private void DataGridView_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            try
            {
                m_objHelper.DataBindingComplete(ref DataGridView);
                m_iUncheckCount = 0;
            }
            catch (Exception ex)
            {
                LogFile.Error(ex.Message);
                LogFile.Error(ex.StackTrace);
            }
        }


    }

}

using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using DevComponents.DotNetBar.SuperGrid;
using TORTEZA.FileSystemItems;

namespace TORTEZA.FileSystemUIComponent
{
    /// <summary>
    /// The list of a folder's files in the Explore panel (also the result list of the Search
    /// panel): the files grid of AllPreview, filled from the data layer, with the mail
    /// information panel below it.
    /// </summary>
    public class ExploreUsrCntrl : View.AllPreview
    {
        /// <summary>
        /// The files grid; columns 3 to 8 are name, created, modified, last access, size and path.
        /// </summary>
        internal SuperGridControl dataGridView;

        /// <summary>
        /// A grid that replaces dataGridView when the language changes, if one was made.
        /// </summary>
        internal SuperGridControl _newDataGridView;

        private readonly Helper m_objHelper = new Helper();

        public ExploreUsrCntrl()
        {
            dataGridView = new SuperGridControl((DataGridView)Controls.Find("DataGridView", true)[0]);
        }

        private SplitContainer PreviewSplitter
        {
            get { return (SplitContainer)Controls[0]; }
        }

        /// <summary>
        /// Lists the files of the folder and gives their count.
        /// </summary>
        internal int ShowFolder(FolderID p_objFolderID, string p_strReaderID)
        {
            int iCount = m_objHelper.m_ObjManager.getItemCount(p_objFolderID);
            DataSet dsFiles = m_objHelper.m_ObjManager.getPageOfFilesForFolder(0, iCount, p_objFolderID);
            ShowFiles(dsFiles, p_strReaderID);
            return iCount;
        }

        /// <summary>
        /// Lists the files of a data layer result (SysFile rows) of the reader.
        /// </summary>
        internal void ShowFiles(DataSet p_dsFiles, string p_strReaderID)
        {
            m_strReaderID = p_strReaderID;
            m_objHelper.FillFilesTable(p_dsFiles != null && p_dsFiles.Tables.Count > 0 ? p_dsFiles.Tables[0] : null, m_filesData, p_strReaderID);
            SetTopCheckBoxstatus(false);
            UpdateDataGrid();
        }

        /// <summary>
        /// Shows the mail information panel below the list.
        /// </summary>
        internal void ShowMailDataView(MailFileDataView p_objView)
        {
            if (p_objView.Parent != PreviewSplitter.Panel2)
            {
                PreviewSplitter.Panel2.Controls.Clear();
                PreviewSplitter.Panel2.Controls.Add(p_objView);
            }
            PreviewSplitter.Panel2Collapsed = false;
        }

        /// <summary>
        /// Starts a list for another source.
        /// </summary>
        internal void AddNewTreeView(string p_strContainerID)
        {
            m_strReaderID = p_strContainerID;
            ClearDataView();
        }

        /// <summary>
        /// Stops what the data layer is running for a list that is no longer wanted.
        /// </summary>
        internal void CancelBDOperations()
        {
            m_objHelper.m_ObjManager.Stoptransaction();
        }

        /// <summary>
        /// Empties the list and hides the mail information panel.
        /// </summary>
        internal void ClearDataView()
        {
            ClearGrid();
            PreviewSplitter.Panel2Collapsed = true;
        }

        /// <summary>
        /// Reads the labels of the mail information panel in the current language.
        /// </summary>
        internal void ReadControlLabelsFromResourceFile()
        {
            FileSystemUIComponentPresenter objPresenter = FileSystemUIComponentPresenter.GetPresenterInstance();
            if (objPresenter.objMailFileDataView != null)
                objPresenter.ReadMailFileDataViewLabelsFromResource(GetType().Namespace + ".FileSystemUIComponent", typeof(FileSystemUIComponent).Assembly);
        }

        internal void SetHeaderCheckBoxImage(bool p_bChecked)
        {
            SetTopCheckBoxstatus(p_bChecked);
        }

        /// <summary>
        /// Ids of the ticked files, with each file's path.
        /// </summary>
        internal List<KeyValuePair<FileID, string>> getSelectedIdsAndPath()
        {
            return m_objHelper.GetCheckedFiles(m_filesData);
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using StorageDAL;
using SysFramework.Tools.SysDataGridView;
using SysFramework.Tools.SysTreeView;
using TORTEZA.FileSystemItems;

namespace TORTEZA.FileSystemUIComponent
{
    /// <summary>
    /// What the file lists and the trees share: the files table and its grid columns, the header
    /// check box, the preview of a row, the ticked folders of a tree, and the data layer.
    /// </summary>
    internal class Helper
    {
        internal delegate void extractFileHandler(Common.ExtractFileParams p_objExtractParams, out string p_ExtractedFilePath);

        /// <summary>
        /// Asks the list that owns this helper to copy a file out.
        /// </summary>
        internal event extractFileHandler eExtractFile;

        /// <summary>
        /// Names of the file columns, which are also their headers.
        /// </summary>
        internal static FileTabCols objFileTabCols = new FileTabCols();

        internal DataAccessLayerClass m_ObjManager = DataAccessLayerClass.Instance();

        private const string CHECK_COLUMN = " ";
        private const string FILE_NODE_COLUMN = "FileNodeNumber";
        private const string PARENT_NODE_COLUMN = "ParentFolderNodeNumber";
        private const string DELETED_COLUMN = "IsDeleted";
        private const string READER_COLUMN = "ReaderID";

        /// <summary>
        /// Creates the files table: check box, file and folder node numbers, deleted flag, then the
        /// visible name, created, modified, last access, size and path, and the reader id.
        /// </summary>
        internal void initFilesTable(ref DataTable p_dtFiles)
        {
            p_dtFiles = new DataTable("Files");
            p_dtFiles.Columns.Add(CHECK_COLUMN, typeof(bool));
            p_dtFiles.Columns.Add(FILE_NODE_COLUMN, typeof(string));
            p_dtFiles.Columns.Add(PARENT_NODE_COLUMN, typeof(string));
            p_dtFiles.Columns.Add(objFileTabCols.NAME, typeof(string));
            p_dtFiles.Columns.Add(objFileTabCols.CREATED, typeof(DateTime));
            p_dtFiles.Columns.Add(objFileTabCols.MODIFIED, typeof(DateTime));
            p_dtFiles.Columns.Add(objFileTabCols.LASTACCESS, typeof(DateTime));
            p_dtFiles.Columns.Add(objFileTabCols.SIZE, typeof(long));
            p_dtFiles.Columns.Add(objFileTabCols.PATH, typeof(string));
            p_dtFiles.Columns.Add(DELETED_COLUMN, typeof(bool));
            p_dtFiles.Columns.Add(READER_COLUMN, typeof(string));
        }

        /// <summary>
        /// Adds a grid column for each column of the files table, in the same order, so that
        /// columns 3 to 8 are name, created, modified, last access, size and path.
        /// </summary>
        internal void AddColsToDataGrid(ref SysPropertyGridView p_objGrid)
        {
            DataTable dtFiles = null;
            initFilesTable(ref dtFiles);
            p_objGrid.AutoGenerateColumns = false;
            foreach (DataColumn objColumn in dtFiles.Columns)
            {
                DataGridViewColumn objGridColumn = objColumn.DataType == typeof(bool) && objColumn.ColumnName == CHECK_COLUMN
                    ? (DataGridViewColumn)new DataGridViewCheckBoxColumn()
                    : new DataGridViewTextBoxColumn();
                objGridColumn.Name = objColumn.ColumnName;
                objGridColumn.DataPropertyName = objColumn.ColumnName;
                objGridColumn.HeaderText = objColumn.ColumnName;
                objGridColumn.Visible = objColumn.Ordinal == 0 || (objColumn.Ordinal >= 3 && objColumn.Ordinal <= 8);
                p_objGrid.Columns.Add(objGridColumn);
            }
            p_objGrid.Columns[CHECK_COLUMN].Width = 24;
            p_objGrid.Columns[CHECK_COLUMN].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
        }

        /// <summary>
        /// Puts the header check box in the header of the check box column.
        /// </summary>
        internal void addCheckBox(ref CheckBox p_objChkBox, ref SysPropertyGridView p_objGrid)
        {
            Rectangle objRect = p_objGrid.GetCellDisplayRectangle(0, -1, true);
            p_objChkBox.Size = new Size(14, 14);
            p_objChkBox.BackColor = Color.Transparent;
            p_objChkBox.Location = new Point(objRect.X + (objRect.Width - 14) / 2 + 1, objRect.Y + (objRect.Height - 14) / 2);
            p_objGrid.Controls.Add(p_objChkBox);
        }

        /// <summary>
        /// After new rows: only the check box column can be edited.
        /// </summary>
        internal void DataBindingComplete(ref SysPropertyGridView p_objGrid)
        {
            p_objGrid.ReadOnly = false;
            foreach (DataGridViewColumn objColumn in p_objGrid.Columns)
                objColumn.ReadOnly = objColumn.Name != CHECK_COLUMN;
        }

        /// <summary>
        /// Puts the files of a data layer result (SysFile rows) into the files table.
        /// </summary>
        internal void FillFilesTable(DataTable p_dtResult, DataTable p_dtFiles, string p_strReaderID)
        {
            p_dtFiles.Clear();
            if (p_dtResult == null)
                return;
            foreach (DataRow objRow in p_dtResult.Rows)
            {
                DataRow objFile = p_dtFiles.NewRow();
                objFile[CHECK_COLUMN] = false;
                objFile[FILE_NODE_COLUMN] = objRow["FileNodeNumber"].ToString();
                objFile[PARENT_NODE_COLUMN] = objRow["ParentFolderNodeNumber"].ToString();
                objFile[objFileTabCols.NAME] = objRow["Name"];
                objFile[objFileTabCols.CREATED] = objRow["Created"];
                objFile[objFileTabCols.MODIFIED] = objRow["Modified"];
                objFile[objFileTabCols.LASTACCESS] = objRow["LastAccess"];
                objFile[objFileTabCols.SIZE] = objRow["ActualSize"];
                objFile[objFileTabCols.PATH] = objRow["FolderPath"];
                objFile[DELETED_COLUMN] = objRow["IsDeleted"];
                objFile[READER_COLUMN] = p_strReaderID;
                p_dtFiles.Rows.Add(objFile);
            }
        }

        /// <summary>
        /// The id of the row's file, with its parent folder.
        /// </summary>
        internal FileID GetFileID(DataRow p_objRow)
        {
            FileID objFileID = new FileID();
            objFileID.FileNodeNumber = Convert.ToInt64(p_objRow[FILE_NODE_COLUMN]);
            objFileID.ParentFolderID = new FolderID();
            objFileID.ParentFolderID.FolderNodeNumber = Convert.ToInt64(p_objRow[PARENT_NODE_COLUMN]);
            objFileID.ParentFolderID.ReaderID = p_objRow[READER_COLUMN].ToString();
            return objFileID;
        }

        /// <summary>
        /// Ids of the ticked rows, with each file's path.
        /// </summary>
        internal List<KeyValuePair<FileID, string>> GetCheckedFiles(DataTable p_dtFiles)
        {
            List<KeyValuePair<FileID, string>> lstFiles = new List<KeyValuePair<FileID, string>>();
            if (p_dtFiles != null)
                foreach (DataRow objRow in p_dtFiles.Rows)
                    if (objRow[CHECK_COLUMN] is bool && (bool)objRow[CHECK_COLUMN])
                        lstFiles.Add(new KeyValuePair<FileID, string>(GetFileID(objRow), objRow[objFileTabCols.PATH].ToString()));
            return lstFiles;
        }

        /// <summary>
        /// A file with no extension is copied out to see whether it is a mail box; true when it is.
        /// </summary>
        internal bool IsMBOXFile(DataGridViewRow p_objRow, out string p_strExtractedFilePath)
        {
            p_strExtractedFilePath = null;
            string strFileName = (string)p_objRow.Cells[objFileTabCols.NAME].Value;
            if (string.IsNullOrEmpty(strFileName) || strFileName.Contains(".") || eExtractFile == null)
                return false;

            eExtractFile(GetExtractParams(p_objRow, false), out p_strExtractedFilePath);
            return !string.IsNullOrEmpty(p_strExtractedFilePath)
                && FileSystemUIComponentPresenter.GetPresenterInstance().objViewModelManager.IsMBOXFile(p_strExtractedFilePath);
        }

        /// <summary>
        /// Copies the row's file out and shows it in the preview window. Mail containers and mail
        /// boxes are left to the mail information panel, and false is returned for them.
        /// </summary>
        internal bool PreviewSelRows(DataGridViewRow p_objRow, bool p_blMboxEmlxFile, SysFile p_objSysFile)
        {
            FileSystemUIComponentPresenter objPresenter = FileSystemUIComponentPresenter.GetPresenterInstance();
            string strFileName = (string)p_objRow.Cells[objFileTabCols.NAME].Value;
            if (p_blMboxEmlxFile || objPresenter.IsEMailFile(strFileName) || eExtractFile == null)
                return false;

            Common.ExtractFileParams objParams = GetExtractParams(p_objRow, true);
            string strExtractedFilePath;
            eExtractFile(objParams, out strExtractedFilePath);
            if (string.IsNullOrEmpty(strExtractedFilePath))
                return false;

            SysFile objSysFile = p_objSysFile ?? objPresenter.GetFileFromID(objParams.objFileID, objParams.strReaderID);
            if (objSysFile == null)
                return false;
            Preview objPreview = new Preview();
            objPreview.ShowPreview(strExtractedFilePath, objSysFile);
            objPreview.Show();
            return true;
        }

        private Common.ExtractFileParams GetExtractParams(DataGridViewRow p_objRow, bool p_blPreview)
        {
            DataTable dtFiles = ((SysDataGridView)p_objRow.DataGridView).m_dtCacheSource;
            Common.ExtractFileParams objParams = new Common.ExtractFileParams();
            objParams.objFileID = GetFileID(dtFiles.Rows[p_objRow.Index]);
            objParams.strFileName = (string)p_objRow.Cells[objFileTabCols.NAME].Value;
            objParams.strReaderID = objParams.objFileID.ParentFolderID.ReaderID;
            objParams.blExtractAndPreview = p_blPreview;
            return objParams;
        }

        /// <summary>
        /// FolderIDs of the ticked folders of the tree.
        /// </summary>
        internal ArrayList GetSelectedFolderIds(ref SysTreeView p_objTreeView)
        {
            ArrayList arrFolderIds = new ArrayList();
            foreach (SysFolder objFolder in GetCheckedFolders(p_objTreeView.Nodes))
                arrFolderIds.Add(objFolder.FolderID);
            return arrFolderIds;
        }

        /// <summary>
        /// FolderIDs of the ticked folders of the tree with their paths; the paths are also added to
        /// p_lstFolderPath.
        /// </summary>
        internal List<KeyValuePair<FolderID, string>> GetSelectedFolderIdsAndPath(ref SysTreeView p_objTreeView, ref List<string> p_lstFolderPath)
        {
            List<KeyValuePair<FolderID, string>> lstFolders = new List<KeyValuePair<FolderID, string>>();
            foreach (SysFolder objFolder in GetCheckedFolders(p_objTreeView.Nodes))
            {
                lstFolders.Add(new KeyValuePair<FolderID, string>(objFolder.FolderID, objFolder.FolderPath));
                p_lstFolderPath.Add(objFolder.FolderPath);
            }
            return lstFolders;
        }

        /// <summary>
        /// The SysFolders of the ticked nodes. A ticked folder stands for everything under it, so
        /// the nodes below it are not looked at.
        /// </summary>
        internal List<SysFolder> GetCheckedFolders(TreeNodeCollection p_objNodes)
        {
            List<SysFolder> lstFolders = new List<SysFolder>();
            foreach (TreeNode objNode in p_objNodes)
            {
                TagProperies objTag = objNode.Tag as TagProperies;
                if (objNode.Checked && objTag != null && objTag.objTag is SysFolder)
                    lstFolders.Add((SysFolder)objTag.objTag);
                else
                    lstFolders.AddRange(GetCheckedFolders(objNode.Nodes));
            }
            return lstFolders;
        }
    }
}

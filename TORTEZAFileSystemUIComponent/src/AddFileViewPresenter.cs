/*
 * Backs the add-file dialog. It checks the path the user typed or browsed to, in file or folder
 * mode, and requires at least one ticked filter row. In folder mode it collects the folder's files
 * that end in the scan extension. All paths are lower-cased and kept in the view's
 * SelectedFilesPath and ScannedFilesPath lists, so a file is not queued twice until FileClosed
 * releases it. GiveSourceFilePath shows the dialog modally and hands back a copy of the selected
 * paths. Label and resource lookups only return text after ReadFormLabelsFromResourceFile has
 * created the resource manager, and most failures are logged instead of thrown.
 */
using TORTEZA.FileSystemItems;
using System;
using System.Collections.Generic;
using System.Reflection;
using SYSLocalLibrary;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;

namespace TORTEZA.FileSystemUIComponent
{
    /// <summary>
    /// Addfileview presenter class
    /// All the required event is available.
    /// </summary>
    /// 
    internal class AddFileViewPresenter
    {
        #region DATA MEMBERS

        /// <summary>
        /// The view whose controls and path lists the methods read and write. FileClosed,
        /// RemoveFailedFileFrmCollection, Validate and Close use it without a null check, so it
        /// must be set first, either through the constructor or by GiveSourceFilePath.
        /// </summary>
        internal AddFileView objAddFileView;
        internal AddFileViewWithoutBrowseOption objAddFileWithoutBrowse;
        /// <summary>
        /// Taken from ViewModelManager.GetManagerInstance in both constructors. GetFiltersList uses
        /// it to read the filter list.
        /// </summary>
        private ViewModelManager objVMManager;
        internal SCAN_FILTER objScanFilter;
        /// <summary>
        /// Shared instance handed out by GetPresenterInstance. It is built with the parameterless
        /// constructor, so its view stays null until GiveSourceFilePath creates one.
        /// </summary>
        internal static AddFileViewPresenter objFileViewPresenter;
        /// <summary>
        /// Null until ReadFormLabelsFromResourceFile runs. Until then GetValueFromResourceFile
        /// returns null.
        /// </summary>
        private ClassResourceManager objResourceManager;
 
        #endregion

        #region CONSTRUCTORS

        public AddFileViewPresenter()
        {
            objVMManager = ViewModelManager.GetManagerInstance();
        }

        public AddFileViewPresenter(AddFileView p_objAddFileView)
        {
            // The field is always null on a new instance, so the passed view is always stored,
            // even when it is null.
            if (objAddFileView == null)
                objAddFileView = p_objAddFileView;

            objVMManager = ViewModelManager.GetManagerInstance();
        }

        #endregion
        #region METHODS

        /// <summary>
        /// Creates the shared presenter on the first call and returns that same object afterwards.
        /// Instances made directly with a constructor are separate from it.
        /// </summary>
        internal static AddFileViewPresenter GetPresenterInstance()
        {
            if (objFileViewPresenter == null)
                objFileViewPresenter = new AddFileViewPresenter();

            return objFileViewPresenter;
        }

        /// <summary>
        /// Returns null if the resource manager has not been created or the key is empty. Otherwise
        /// it returns the value for the application language.
        /// </summary>
        internal string GetValueFromResourceFile(string p_strKey)
        {
            string p_strValue = null;

            if (objResourceManager != null && !string.IsNullOrEmpty(p_strKey))
                p_strValue = objResourceManager.GetString(p_strKey, Common.AppSettings.AppLanguage);

            return p_strValue;
        }

        internal void RemoveFailedFileFrmCollection(List<string> p_strList)
        {
            objAddFileView.RemoveFailedFiles(p_strList);
        }

        /// <summary>
        /// Removing a closed file from both lists lets the same path be added again later. The
        /// match is an exact, case-sensitive string comparison, and List.Remove drops only the
        /// first occurrence. The lists hold lower-cased paths, so the caller has to pass that same
        /// form.
        /// </summary>
        internal void FileClosed(string p_strFilePath)
        {
            if (objAddFileView.ScannedFilesPath.Contains(p_strFilePath))
                objAddFileView.ScannedFilesPath.Remove(p_strFilePath);

            if (objAddFileView.SelectedFilesPath.Contains(p_strFilePath))
                objAddFileView.SelectedFilesPath.Remove(p_strFilePath);
        }

        /// <summary>
        /// This method will validate added file and folder.
        /// </summary>
        /// <returns>true if the selection is valid.</returns>
        internal bool Validate()
        {
            // Stays false on every early return and when an exception is caught, so the method
            // reports true only after all checks pass.
            bool isValid = false;
            try
            {
                if (string.IsNullOrEmpty(objAddFileView.sysTextBoxPath.Text))
                {
                    SysFramework.Tools.SysUtil.ShowAlert(
                        Common.AppSettings.Company + " " + Common.AppSettings.Product, Common.Message.SELECT_INPUT_TYPE,
                        SysFramework.Tools.Choice.OK, SysFramework.Tools.IconType.Information);
                    return isValid;
                }
                int index = 0;
                // Stops at the first row whose first cell is ticked. A cell value that is not a
                // boolean makes the cast throw; the catch below logs it and the method returns
                // false.
                for (index = 0; index < objAddFileView.sysDataGridViewFilters.Rows.Count;index++)
                {
                    if ((bool)(objAddFileView.sysDataGridViewFilters.Rows[index].Cells[0].Value))
                    {
                        break;
                    }
                }
                // The index reaches Count only when the loop ran out without a break, meaning no
                // row is ticked. For example, with three rows and none ticked, index ends at 3 and
                // equals Count. A grid with no rows also lands here.
                if (index == objAddFileView.sysDataGridViewFilters.Rows.Count)
                {
                    SysFramework.Tools.SysUtil.ShowAlert(
                        Common.AppSettings.Company + " " + Common.AppSettings.Product, Common.Message.SELECT_FILTER,
                        SysFramework.Tools.Choice.OK, SysFramework.Tools.IconType.Information);
                    return isValid;
                }

                // The existence check follows the chosen mode: a file path must name an existing
                // file and a folder path an existing directory.
                if (objAddFileView.sysRadioButtonFile.Checked && !File.Exists(objAddFileView.sysTextBoxPath.Text))
                {
                    SysFramework.Tools.SysUtil.ShowAlert(
                        Common.AppSettings.Company + " " + Common.AppSettings.Product, Common.Message.SELECTED_WRONG_FILE_PATH,
                        SysFramework.Tools.Choice.OK, SysFramework.Tools.IconType.Information);
                    return isValid;
                }
                if (objAddFileView.sysRadioButtonFolder.Checked && !Directory.Exists(objAddFileView.sysTextBoxPath.Text))
                {
                    SysFramework.Tools.SysUtil.ShowAlert(
                        Common.AppSettings.Company + " " + Common.AppSettings.Product, Common.Message.SELECTED_WRONG_FOLDER_PATH,
                        SysFramework.Tools.Choice.OK, SysFramework.Tools.IconType.Information);
                    return isValid;
                }
                // The lookup uses the lower-cased, trimmed text, and the scanned list stores it in
                // the same form, so a path typed with surrounding spaces is found as a duplicate.
                if (objAddFileView.sysRadioButtonFile.Checked)
                {
                    if (objAddFileView.ScannedFilesPath.Contains(objAddFileView.sysTextBoxPath.Text.ToLower().Trim()))
                    {
                        SysFramework.Tools.SysUtil.ShowAlert(
                            Common.AppSettings.Company + " " + Common.AppSettings.Product, Common.Message.FILE_ALREADY_SELECTED,
                            SysFramework.Tools.Choice.OK, SysFramework.Tools.IconType.Information);
                        objAddFileView.sysTextBoxPath.Text = string.Empty;
                        return isValid;
                    }
                    // The selected list gets the lower-cased but untrimmed text, and
                    // GiveSourceFilePath returns that list. The scanned list records the trimmed
                    // form, which is the one used for duplicate checks.
                    objAddFileView.SelectedFilesPath.Add(objAddFileView.sysTextBoxPath.Text.ToLower());
                    objAddFileView.ScannedFilesPath.Add(objAddFileView.sysTextBoxPath.Text.ToLower().Trim());
                }
                   
                // In folder mode SelectedFilesPath is replaced, not appended to. If the folder
                // can't be read, SearchFilesInDir returns null, which is refused like a folder
                // without files.
                if (objAddFileView.sysRadioButtonFolder.Checked)
                {
                    objAddFileView.SelectedFilesPath = SearchFilesInDir(objAddFileView.sysTextBoxPath.Text);
                    if (objAddFileView.SelectedFilesPath == null || objAddFileView.SelectedFilesPath.Count == 0)
                    {
                        SysFramework.Tools.SysUtil.ShowAlert(Common.AppSettings.Company
                            + " " + Common.AppSettings.Product, Common.Message.NO_FILE_IN_FOLDER,
                            SysFramework.Tools.Choice.OK, SysFramework.Tools.IconType.Information);
                        objAddFileView.sysTextBoxPath.Text = string.Empty;
                        return isValid;
                    }
                    // The order matters. Already-scanned paths are dropped first and only the rest
                    // is recorded as scanned. Swapped, every file would already be in the scanned
                    // list and be removed, leaving nothing. For example, if a folder holds a and b
                    // and a was scanned before, Selected becomes [b] and Scanned gains b.
                    RemoveAlreadyScannedFiles(ref objAddFileView.SelectedFilesPath, objAddFileView.ScannedFilesPath);
                    AddNewFiles(objAddFileView.SelectedFilesPath, ref objAddFileView.ScannedFilesPath);
                    // Reaching an empty list here means every file in the folder had already been
                    // queued.
                    if (objAddFileView.SelectedFilesPath != null && objAddFileView.SelectedFilesPath.Count == 0)
                    {
                        SysFramework.Tools.SysUtil.ShowAlert(
                            Common.AppSettings.Company + " " + Common.AppSettings.Product, Common.Message.SCANNED_ALL_FILES_ALREADY,
                            SysFramework.Tools.Choice.OK, SysFramework.Tools.IconType.Information);
                        objAddFileView.sysTextBoxPath.Text = string.Empty;
                        return isValid;
                    }
                }
                isValid = true;
            }
            catch (Exception ex)
            {
                // Any exception is logged and the method returns false, so the caller sees the
                // same result as a failed check.
                LogError(ex);
            }

            return isValid;
        }

        /// <summary>
        /// read form labels from resource file
        /// </summary>
        /// <param name="p_objAssembly">label executing or calling assembly.</param>
        internal void ReadFormLabelsFromResourceFile(string p_strDefaultNamespace, Assembly p_objAssembly)
        {
            try
            {
                // The manager is created only once. The namespace and assembly passed on later
                // calls are ignored.
                if (objResourceManager == null)
                    objResourceManager = new ClassResourceManager(p_strDefaultNamespace, p_objAssembly);

                // Each view property takes the resource text for the current application language.
                // The property setters decide which control shows it.
                objAddFileView.GroupBoxFilters = objResourceManager.GetString("ADDFILEVIEW_GROUPBXFILTERS_TEXT"
                                                                            , Common.AppSettings.AppLanguage);
                objAddFileView.GroupBoxMiddle = objResourceManager.GetString("ADDFILEVIEW_GROUPBX_FILEFOLDER_TEXT"
                                                                            , Common.AppSettings.AppLanguage);
                objAddFileView.LabelSelectionMode = objResourceManager.GetString("ADDFILEVIEW_LABEL_SELECT_MODE",
                                                                            Common.AppSettings.AppLanguage);
                objAddFileView.LabelSelectionModeInfo = objResourceManager.GetString("ADDFILEVIEW_LABEL_FILE_SELECT_INFO",
                                                                            Common.AppSettings.AppLanguage);
                objAddFileView.LabelTitle = objResourceManager.GetString("ADDFILEVIEW_TITLE"
                                                                            , Common.AppSettings.AppLanguage);
                objAddFileView.RadioButtonFile = objResourceManager.GetString("ADDFILEVIEW_RADIOBUTTON_FILE"
                                                                            , Common.AppSettings.AppLanguage);
                objAddFileView.RadioButtonFolder = objResourceManager.GetString("ADDFILEVIEW_RADIOBUTTON_FOLDER"
                                                                            , Common.AppSettings.AppLanguage);
                objAddFileView.ButtonBrowse = objResourceManager.GetString("ADDFILEVIEW_BUTTON_BROWSE_TEXT"
                                                                            , Common.AppSettings.AppLanguage);
                objAddFileView.ButtonOK = objResourceManager.GetString("ADDFILEVIEW_BUTTON_OK_TEXT"
                                                                            , Common.AppSettings.AppLanguage);
                objAddFileView.RadioBtnAll = objResourceManager.GetString("ADDFILEVIEW_RADIO_BTN_ALL"
                                                                            , Common.AppSettings.AppLanguage);
                objAddFileView.RadioBtnSelected = objResourceManager.GetString("ADDFILEVIEW_RADIO_BTN_SELECTED"
                                                                            , Common.AppSettings.AppLanguage);
                // The descriptions are wrapped in parentheses. If the lookup gives null, C# string
                // concatenation yields just "()".
                objAddFileView.LabelAllDesc = "(" + objResourceManager.GetString("ADDFILEVIEW_LABEL_DESCRPTION_ALL"
                                                                            , Common.AppSettings.AppLanguage) + ")";
                objAddFileView.LabelSelectedDesc = "(" + objResourceManager.GetString("ADDFILEVIEW_LABEL_DESCRPTION_SELECTED"
                                                                            , Common.AppSettings.AppLanguage) + ")";

            }
            catch (Exception exc)
            {
                // An exception stops the remaining assignments, but labels already set keep their
                // new text.
                LogError(exc);
            }
        }
        
        /// <summary>
        /// Picks all the filters from xml file.
        /// filter file is filters created by user.
        /// All filters are sent to VM to parse it and list is returned 
        /// to calling method.
        /// </summary>
        /// <returns>returns list of parsed filters.</returns>
        internal List<string> GetFiltersList()
        {
            // Returns null when no view-model manager is available. Otherwise it returns whatever
            // the manager parses from its XML.
            List<string> p_objFilter = null;
            if (objVMManager != null)
                p_objFilter = objVMManager.GetScanFiltersFromXML();

            return p_objFilter;
        }

        /// <summary>
        /// Scans directory for valid files, if found add it to the private list.
        /// </summary>
        /// <param name="p_strDirectoryPath">directory path where to search the file.</param>
        /// <returns>List of file path</returns>
        internal List<string> SearchFilesInDir(string p_strDirectoryPath)
        {
            // Returns null when the path is empty or when listing the directory throws. It returns
            // an empty list when the folder has no matching files. Validate treats both outcomes
            // the same way.
            List<string> p_objFilesList = null;
            string[] p_objScannedFiles = null;
            string p_strPath = null;

            if (string.IsNullOrEmpty(p_strDirectoryPath))
                return p_objFilesList;

            try
            {
                // Directory.GetFiles with only a path lists just the top-level files, so
                // subfolders are not searched.
                p_objScannedFiles = Directory.GetFiles(p_strDirectoryPath);
                p_objFilesList = new List<string>();

                for (int counter = 0; counter < p_objScannedFiles.Length; counter++)
                {
                    try
                    {
                        p_strPath = p_objScannedFiles[counter];
                        // Both the path and the extension are lower-cased, so the suffix match
                        // ignores case. With an extension of .xyz, a file named Report.XYZ matches
                        // and is stored as report.xyz.
                        if (!string.IsNullOrEmpty(p_strPath)
                            && p_strPath.ToLower().EndsWith(Common.AppSettings.ScanFileExt.ToLower()))
                            p_objFilesList.Add(p_strPath.ToLower());
                    }
                    catch (Exception inner)
                    {
                        // A failure on one entry is logged and the loop goes on with the next
                        // file.
                        Common.LogFile.Error("Inner exception while adding file in list...!!!");
                        LogError(inner);
                    }
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
            return p_objFilesList;
        }

        /// <summary>
        /// This method will remove the predefine files from the list
        /// Its user responsibility to remove the scanned file for avoiding extra load.
        /// Else appears again to be scanned.
        /// </summary>
        /// <param name="p_objSelected">ref: selected list of file by user.</param>
        /// <param name="p_objScanned">scanned file reference</param>
        internal void RemoveAlreadyScannedFiles(ref List<string> p_objSelected, List<string> p_objScanned)
        {
            // Works in two passes. Matches are collected first and removed afterwards, because
            // removing items inside the indexed loop would shift the list and skip the entry after
            // each removal. A null selected list throws, and the outer catch logs it.
            string p_strPath = null;
            List<string> p_objFilesList = null;
            try
            {
                for (int counter = 0; counter < p_objSelected.Count; counter++)
                {
                    try
                    {
                        p_strPath = p_objSelected[counter];
                        // The Contains check is exact and case-sensitive. In Validate's flow both
                        // lists hold lower-cased paths, so they compare alike.
                        if (!string.IsNullOrEmpty(p_strPath) && p_objScanned.Contains(p_strPath))
                        {
                            if (p_objFilesList == null)
                                p_objFilesList = new List<string>();
                            p_objFilesList.Add(p_strPath);
                        }
                    }
                    catch (Exception inner)
                    {
                        Common.LogFile.Error("Inner exception adding file...!!!");
                        LogError(inner);
                    }
                }

                if (p_objFilesList != null)
                {
                    foreach (string strScannedPath in p_objFilesList)
                    {
                        try
                        {
                            // List.Remove deletes only the first equal entry, so a path listed
                            // twice in the selected list keeps one copy.
                            p_objSelected.Remove(strScannedPath);
                        }
                        catch (Exception inner)
                        {
                            Common.LogFile.Error("Inner exception removing file : " + strScannedPath + "...!!!");
                            LogError(inner);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }
        /// <summary>
        /// This method will select the files to be scaned.
        /// </summary>
        /// <param name="p_objSelected">file selected by user to be scanned</param>
        /// <param name="p_objScanned">all other file list</param>
        internal void AddNewFiles(List<string> p_objSelected, ref List<string> p_objScanned)
        {
            string p_strPath = null;

            // Returns without doing anything when either list is null.
            if (p_objScanned == null || p_objSelected == null)
                return;

            try
            {
                // Appends every non-empty path in lower case without checking for duplicates.
                // Validate relies on RemoveAlreadyScannedFiles having filtered the list first.
                for (int counter = 0; counter < p_objSelected.Count; counter++)
                {
                    p_strPath = p_objSelected[counter];
                    if (!string.IsNullOrEmpty(p_strPath))
                        p_objScanned.Add(p_strPath.ToLower());

                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// Function to be called from out side. (wrapper class). 
        /// It opens a dialog and collects all the file which are to be scanned later.
        /// return source file path.
        /// </summary>
        /// <returns></returns>
        internal List<string> GiveSourceFilePath()
        {
            // Reuses the existing view if there is one, so its path lists carry over between
            // calls. The result is a new list, and changing it does not touch the view's list. If
            // an exception happens before the list is created, the method returns null.
            List<string> p_objFile = null;

            try
            {
                if (objAddFileView == null)
                    objAddFileView = new AddFileView();

                // Blocks until the user closes the dialog. Validate runs from the dialog while it
                // is open and fills SelectedFilesPath.
                objAddFileView.ShowDialog();
                p_objFile = new List<string>();

                if (objAddFileView.SelectedFilesPath != null)
                {
                    foreach (string path in objAddFileView.SelectedFilesPath)
                        p_objFile.Add(path);
                }

            }
            catch (Exception ex)
            {
                LogError(ex);
            }

            return p_objFile;
        }

        /// <summary>
        /// Log the error message
        /// </summary>
        /// <param name="p_objExc">exception object</param>
        private void LogError(Exception p_objExc)
        {
            // Writes the message and stack trace as two separate log lines and ignores a null
            // exception.
            if (p_objExc != null)
            {
                Common.LogFile.Error(p_objExc.Message);
                Common.LogFile.Error(p_objExc.StackTrace);
            }
        }

        /// <summary>
        /// Open file dialog to select file and folder to do the batch scanning.
        /// </summary>
        /// <returns></returns>
        internal object BrowseClick(string p_strInputType)
        {
            // Returns a dialog object that has not been shown yet; the caller has to cast it and
            // show it. "File" gives an OpenFileDialog filtered to the scan extension; for a reader
            // named R and an extension of .x, the filter is "R files (*.x)|*.x". "Folder" gives a
            // FolderBrowserDialog. The match is case-sensitive, and any other value shows an alert
            // and returns null. A null argument throws, is logged, and also returns null.
            object p_objFileDlg = null;
            try
            {
                if (p_strInputType.Equals("File"))
                {
                    OpenFileDialog p_objOFD = new OpenFileDialog();

                    p_objOFD.Filter = Common.AppSettings.ReaderName + " files (*"
                        + Common.AppSettings.ScanFileExt + ")|*" + Common.AppSettings.ScanFileExt;

                    p_objFileDlg = p_objOFD;
                }
                else if (p_strInputType.Equals("Folder"))
                {
                    FolderBrowserDialog p_objFolderDialog = new FolderBrowserDialog();
                    p_objFileDlg = p_objFolderDialog;
                }
                else
                {
                    SysFramework.Tools.SysUtil.ShowAlert(Common.AppSettings.Company,
                        Common.AppSettings.Product + " " + Common.AppSettings.Version,
                            "Please select input type : File/Folder.",
                                SysFramework.Tools.Choice.OK, SysFramework.Tools.IconType.Information);
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
            return p_objFileDlg;
        }

        /// <summary>
        /// using this method, we close current view.
        /// </summary>
        internal void Close()
        {
            // Closes the view held in objAddFileView, so that view must already exist.
            objAddFileView.Close();
        }

        /// <summary>
        /// Checks only that a non-empty path names an existing file, showing an alert if it does
        /// not. An empty or null path does nothing.
        /// </summary>
        internal void ProcessSelectedFile(string p_strPath, ScanType p_ScanType, SCAN_FILTER p_ScanFilter)
        {
            if (!string.IsNullOrEmpty(p_strPath))
            {
                if (!File.Exists(p_strPath))
                {
                    SysFramework.Tools.SysUtil.ShowAlert(Common.AppSettings.Company,
                        Common.AppSettings.Product + " " + Common.AppSettings.Version,
                            "Selected file does not exists.",
                                SysFramework.Tools.Choice.OK, SysFramework.Tools.IconType.Information);
                    return;
                }
            }
        }

        internal void ProcessSelectedFolder(string p_strPath, ScanType p_ScanType, SCAN_FILTER p_ScanFilter)
        {
           
        }
        #endregion
    }
}

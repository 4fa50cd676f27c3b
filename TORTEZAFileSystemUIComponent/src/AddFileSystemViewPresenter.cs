/*
 * Lets the user pick a source file for scanning and tracks which files have already been scanned,
 * through one shared presenter and one lazily created dialog. GiveSourceFilePath creates the view
 * if needed, preselects a reader entry, shows the dialog modally and returns the chosen path.
 * Validate checks that path before a scan. The add and remove methods then keep the view's
 * ScannedFilesPath and SelectedFilesPath in step as scans succeed, fail or their trees close. Form
 * labels come from a resource manager that ReadFormLabelsFromResourceFile creates, and
 * GetValueFromResourceFile depends on it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using SysFramework;
using SysFramework.Tools;
using SYSLocalLibrary;
using System.IO;
using TORTEZA.FileSystemItems;

namespace TORTEZA.FileSystemUIComponent
{
    /// <summary>
    /// Holds no locks and shows no message itself except in Validate; errors are logged through
    /// Common.LogFile rather than rethrown, except in FileClosed and RemoveFailedFileFrmCollection.
    /// </summary>
    class AddFileSystemViewPresenter
    {
        //Singleton instance of the presenter
        internal static AddFileSystemViewPresenter f_objAddFileSystemViewPresenter;

        /// <summary>
        /// Created only in GiveSourceFilePath, so Validate, FileClosed,
        /// ReadFormLabelsFromResourceFile and RemoveFailedFileFrmCollection need that method to
        /// have run first.
        /// </summary>
        internal AddFileSystemView f_objAddFileSystemView;

        internal SCAN_FILTER objScanFilter;

        private ViewModelManager objVMManager;

        /// <summary>
        /// Stays null until ReadFormLabelsFromResourceFile runs, and until then
        /// GetValueFromResourceFile returns null.
        /// </summary>
        private ClassResourceManager objResourceManager;

        /// <summary>
        /// The first call creates and caches the instance, and every later call returns that same
        /// object, so the view and the scanned-path lists on it persist between dialogs.
        /// </summary>
        internal static AddFileSystemViewPresenter GetPresenterInstance()
        {
            if (f_objAddFileSystemViewPresenter == null)
                f_objAddFileSystemViewPresenter = new AddFileSystemViewPresenter();
            return f_objAddFileSystemViewPresenter;
        }
        public AddFileSystemViewPresenter()
        {
            this.objVMManager = ViewModelManager.GetManagerInstance();
        }

        #region Functions
        internal string GiveSourceFilePath()
        {
            // Stays empty when the dialog is cancelled or an exception is caught, so callers get
            // "" rather than null.
            string m_strFilepath = string.Empty;
            try
            {
                if (f_objAddFileSystemView == null)
                    f_objAddFileSystemView = new AddFileSystemView();
                // The non-VHDX case preselects the first reader entry and the VHDX case the
                // fourth. If the list holds fewer than four items, the index throws, the error is
                // logged, the dialog is never shown and "" is returned.
                if (!Common.AppSettings.IsViewerVHDX)
                {

                    this.f_objAddFileSystemView.lstViewOfreaders.FocusedItem = this.f_objAddFileSystemView.lstViewOfreaders.Items[0];
                    this.f_objAddFileSystemView.lstViewOfreaders.Items[0].Selected = true;
                }
                else
                {
                    this.f_objAddFileSystemView.lstViewOfreaders.FocusedItem = this.f_objAddFileSystemView.lstViewOfreaders.Items[3];
                    this.f_objAddFileSystemView.lstViewOfreaders.Items[3].Selected = true;
                }
                this.f_objAddFileSystemView.Select();


                // Only OK copies the path. The text box is then cleared so that the reused dialog
                // opens empty next time.
                if (DialogResult.OK == f_objAddFileSystemView.ShowDialog())
                {
                    m_strFilepath = f_objAddFileSystemView.sysTxtBoxSelectedPath.Text;
                    f_objAddFileSystemView.sysTxtBoxSelectedPath.Text = "";
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
            return m_strFilepath;
        }


        /// <summary>
        /// If selected file is already scanned, this will delete it from the cache list.
        /// </summary>
        /// <param name="p_strFilePath">Selected file path for scanning.</param>
        /// 
        internal void removeSourceFilePathIfScanningFails(string p_strFilePath)
        {
            try
            {
                // The path is lowercased to match how addSourceFilePathIfScanningSuccess stores
                // it. A null path throws, and that exception is caught and logged.
                if (f_objAddFileSystemView != null)
                    f_objAddFileSystemView.ScannedFilesPath.Remove(p_strFilePath.ToLower());
            }
            catch (Exception ex)
            {
                LogError(ex);
            }

        }
        /// <summary>
        /// Stores the lowercased path with no duplicate check. It is Validate's Contains test that
        /// stops the same file from being scanned again.
        /// </summary>
        internal void addSourceFilePathIfScanningSuccess(string p_strFilePath)
        {
            try
            {
                if (f_objAddFileSystemView != null)
                    f_objAddFileSystemView.ScannedFilesPath.Add(p_strFilePath.ToLower());
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }
        /// <summary>
        /// Returns null when the key is null or empty, or when the resource manager has not yet
        /// been created.
        /// </summary>
        internal string GetValueFromResourceFile(string p_strKey)
        {
            string strResourceValue = null;

            if (this.objResourceManager != null && !string.IsNullOrEmpty(p_strKey))
                strResourceValue = this.objResourceManager.GetString(p_strKey, Common.AppSettings.AppLanguage);

            return strResourceValue;
        }

        /// <summary>
        /// A null exception is ignored. Otherwise the message and the stack trace are written as
        /// two separate error entries.
        /// </summary>
        private void LogError(Exception p_objExc)
        {
            if (p_objExc != null)
            {
                Common.LogFile.Error(p_objExc.Message);
                Common.LogFile.Error(p_objExc.StackTrace);
            }

        }
        internal void ReadFormLabelsFromResourceFile()
        {
            try
            {
                // Built once and reused. With this namespace the base name becomes
                // "TORTEZA.FileSystemUIComponent.FileSystemUIComponent", looked up in the assembly
                // that contains FileSystemUIComponent.
                if (objResourceManager == null)
                    objResourceManager = new ClassResourceManager(this.GetType().Namespace + ".FileSystemUIComponent", typeof(FileSystemUIComponent).Assembly);

                // If any lookup throws, the labels after it are left unset, and the failure is
                // only logged.
                f_objAddFileSystemView.LabelTitle = objResourceManager.GetString("ADDFILEVIEW_TITLE", Common.AppSettings.AppLanguage);

                f_objAddFileSystemView.LabelSelectFile = objResourceManager.GetString("ADDFILESYSTEMVIEW_SELECTFILE",Common.AppSettings.AppLanguage);
           
                f_objAddFileSystemView.ButtonAddFile = objResourceManager.GetString("FILESYSTEMUICOMPONENT_TOOLSTRIP_SCAN", Common.AppSettings.AppLanguage);
                f_objAddFileSystemView.ButtonCancel = objResourceManager.GetString("ADDFILESYSTEMVIEW_CANCEL", Common.AppSettings.AppLanguage);
                f_objAddFileSystemView.ButtonBrowse = objResourceManager.GetString("ADDFILEVIEW_BUTTON_BROWSE_TEXT",Common.AppSettings.AppLanguage);


            }
            catch (Exception ex)
            {
                Common.LogFile.Error(ex.Message);
                Common.LogFile.Error(ex.StackTrace);
            }
        }
        
        /// <summary>
        /// Validating if selected sources are valid.
        /// </summary>
        internal bool Validate()
        {
            bool bIsValid = false;
            try
            {
                // Lowercased so that it compares against the lowercased entries in
                // ScannedFilesPath.
                string strFilePath = f_objAddFileSystemView.sysTxtBoxSelectedPath.Text.ToLower();
                string strExtension = Path.GetExtension(strFilePath);
                int iVal = 0;
                // A DD source needs a numeric extension from 1 to 999. For example, "disk.001"
                // gives ".001", then "001", then 1, which passes. "disk.img" makes Convert throw,
                // so iVal stays 0 and the alert is shown. A path with no extension gives "", so
                // Remove throws and the same alert appears. ".1000" fails the range check.
                if (Common._strSelectedFileType.ToUpper() == "DD")
                {
                    try
                    {                        
                        strExtension = strExtension.Remove(0,1);
                        iVal = Convert.ToInt32(strExtension);
                    }
                    catch(Exception)
                    {
                    }
                    if (!(iVal > 0 && iVal <= 999))
                    {
                        SysUtil.ShowAlert(Common.AppSettings.Company + " " + Common.AppSettings.Product, Common.Message.ADDFILESYSTEMVIEW_PROPER_FILE,
                            Choice.OK, IconType.ERROR);
                        return bIsValid;
                    }
                }
                        // The path is recorded in SelectedFilesPath before the empty and
                        // already-scanned checks, so it is recorded even when those checks reject
                        // it.
                        if (!string.IsNullOrEmpty(strFilePath))
                    f_objAddFileSystemView.SelectedFilesPath.Add(strFilePath);

                // For a DD source an empty path never reaches this check, because the DD test
                // above has already shown the proper-file alert.
                if (string.IsNullOrEmpty(f_objAddFileSystemView.sysTxtBoxSelectedPath.Text))
                {
                    SysUtil.ShowAlert(Common.AppSettings.Company + " " + Common.AppSettings.Product, Common.Message.SELECT_INPUT_TYPE,
                        Choice.OK, IconType.ERROR);
                    return bIsValid;
                }
                // A repeat scan is refused, and the text box is cleared so the same path is not
                // submitted again.
                if (f_objAddFileSystemView.ScannedFilesPath.Contains(strFilePath.ToLower()))
                {
                    SysUtil.ShowAlert(Common.AppSettings.Company + " " + Common.AppSettings.Product, Common.Message.SCANNED_ALL_FILES_ALREADY,
                        Choice.OK, IconType.ERROR);
                    f_objAddFileSystemView.sysTxtBoxSelectedPath.Text = string.Empty;
                    return bIsValid;
                }
                bIsValid = true;

            }
            catch (Exception ex)
            {
                LogError(ex);
            }
            return bIsValid;
        }

        /// <summary>
        /// To remove already scanned sources.
        /// </summary>
        /// <param name="p_objSelected">Selected sources list for scanning.</param>
        /// <param name="p_objScanned">Previously scanned sources list.</param>
        internal void RemoveAlreadyScannedFiles(ref List<string> p_objSelected, List<string> p_objScanned)
        {
            string strSourceName = null;
            List<string> objSelectedSource = null;
            try
            {
                for (int i = 0; i < p_objSelected.Count; i++)
                {
                    try
                    {
                        strSourceName = p_objSelected[i];
                        if (!string.IsNullOrEmpty(strSourceName) && p_objScanned.Contains(strSourceName))
                        {
                            if (objSelectedSource == null)
                                objSelectedSource = new List<string>();

                            objSelectedSource.Add(strSourceName);
                        }
                    }
                    catch (Exception exc)
                    {
                        Common.LogFile.Error("Inner exception adding file...!!!");
                        LogError(exc);
                    }
                }

                if (objSelectedSource != null)
                {
                    foreach (string strSelected in objSelectedSource)
                    {
                        try
                        {
                            p_objSelected.Remove(strSelected);
                        }
                        catch (Exception exc)
                        {
                            Common.LogFile.Error("Inner exception removing file : " + strSelected + "...!!!");
                            LogError(exc);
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
        /// To add newly selected sources.
        /// </summary>
        /// <param name="p_objSelected">Selected sources list for scanning.</param>
        /// <param name="p_objScanned">Previously scanned sources list.</param>
        internal void AddNewFiles(List<string> p_objSelected, ref List<string> p_objScanned)
        {
            string strSourceName = null;

            if (p_objScanned == null || p_objSelected == null)
                return;

            try
            {
                for (int i = 0; i < p_objSelected.Count; i++)
                {
                    strSourceName = p_objSelected[i];
                    if (!string.IsNullOrEmpty(strSourceName))
                        p_objScanned.Add(strSourceName.ToLower());
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// To remove opened file path when the tree closed.
        /// </summary>
        /// <param name="p_strFilePath">Opened file path.</param>
        internal void FileClosed(string p_strFilePath)
        {
            if (f_objAddFileSystemView.ScannedFilesPath.Contains(p_strFilePath.ToLower()))
                f_objAddFileSystemView.ScannedFilesPath.Remove(p_strFilePath.ToLower());

            if (f_objAddFileSystemView.SelectedFilesPath.Contains(p_strFilePath.ToLower()))
                f_objAddFileSystemView.SelectedFilesPath.Remove(p_strFilePath.ToLower());
        }
        /// <summary>
        /// Forwards straight to the view, so the view must already exist.
        /// </summary>
        internal void RemoveFailedFileFrmCollection(List<string> p_strList)
        {
            f_objAddFileSystemView.RemoveFailedFiles(p_strList);
        }
        #endregion
    }
}

using TORTEZA.FileSystemItems;
using System;
using System.Collections.Generic;
using System.Reflection;
using SYSLocalLibrary;
using System.Windows.Forms;
using System.Diagnostics;

namespace TORTEZA.FileSystemUIComponent
{
    internal class AddFileViewWithoutBrowseOptionPresenter
    {
        #region DATA MEMBERS

        /// <summary>
        /// Dialog that offers only filter selection, with no file or folder browse.
        /// </summary>
        internal AddFileViewWithoutBrowseOption objAddFileWithoutBrowse;
        private ViewModelManager objVMManager;
        internal SCAN_FILTER objScanFilter;
        internal static AddFileViewWithoutBrowseOptionPresenter objFileViewPresenter;
        private ClassResourceManager objResourceManager;
 
        #endregion

        #region CONSTRUCTORS

        public AddFileViewWithoutBrowseOptionPresenter()
        {
            objVMManager = ViewModelManager.GetManagerInstance();
        }

        public AddFileViewWithoutBrowseOptionPresenter(AddFileViewWithoutBrowseOption p_objAddFileView)
        {
            // The field is always null during construction, so the passed view is always assigned.
            if (objAddFileWithoutBrowse == null)
                objAddFileWithoutBrowse = p_objAddFileView;

            objVMManager = ViewModelManager.GetManagerInstance();
        }

        #endregion
        #region METHODS

        /// <summary>
        /// Lazy singleton with no locking; the instance it creates has no view until
        /// GiveFiltersForScan makes one.
        /// </summary>
        internal static AddFileViewWithoutBrowseOptionPresenter GetPresenterInstance()
        {
            if (objFileViewPresenter == null)
                objFileViewPresenter = new AddFileViewWithoutBrowseOptionPresenter();

            return objFileViewPresenter;
        }

        internal string GetValueFromResourceFile(string p_strKey)
        {
            string p_strValue = null;

            if (objResourceManager != null && !string.IsNullOrEmpty(p_strKey))
                p_strValue = objResourceManager.GetString(p_strKey, Common.AppSettings.AppLanguage);

            return p_strValue;
        }

        /// <summary>
        /// read form labels from resource file
        /// </summary>
        /// <param name="p_objAssembly">label executing or calling assembly.</param>
        internal void ReadFormLabelsFromResourceFile(string p_strDefaultNamespace, Assembly p_objAssembly)
        {
            try
            {
                // Built once, on the first call; later calls keep the first namespace and
                // assembly.
                if (objResourceManager == null)
                    objResourceManager = new ClassResourceManager(p_strDefaultNamespace, p_objAssembly);

                objAddFileWithoutBrowse.GroupBoxFilters = objResourceManager.GetString("ADDFILEVIEW_GROUPBXFILTERS_TEXT"
                                                                            , Common.AppSettings.AppLanguage);
                
                objAddFileWithoutBrowse.LabelTitle = objResourceManager.GetString("ADDFILEVIEW_TITLE"
                                                                            , Common.AppSettings.AppLanguage);
                
                objAddFileWithoutBrowse.ButtonOK = objResourceManager.GetString("ADDFILEVIEW_BUTTON_OK_TEXT"
                                                                            , Common.AppSettings.AppLanguage);
               

            }
            catch (Exception exc)
            {
                LogError(exc);
            }
        }
        
        /// <summary>
        /// Log the error message
        /// </summary>
        /// <param name="p_objExc">exception object</param>
        private void LogError(Exception p_objExc)
        {
            if (p_objExc != null)
            {
                Common.LogFile.Error(p_objExc.Message);
                Common.LogFile.Error(p_objExc.StackTrace);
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
            List<string> p_objFilter = null;

            if (objVMManager != null)
                p_objFilter = objVMManager.GetScanFiltersFromXML();

            return p_objFilter;
        }

        /// <summary>
        /// Function to be called from out side. (wrapper class). 
        /// It opens the dialog where the filters for the scan are chosen.
        /// </summary>
        internal void GiveFiltersForScan()
        {
            if (objAddFileWithoutBrowse == null)
                objAddFileWithoutBrowse = new AddFileViewWithoutBrowseOption();

            objAddFileWithoutBrowse.ShowDialog();
        }

        /// <summary>
        /// using this method, we close current view.
        /// </summary>
        internal void Close()
        {
            // Throws if GiveFiltersForScan has never created or been given a view.
            objAddFileWithoutBrowse.Close();
        }

        #endregion
    }
}

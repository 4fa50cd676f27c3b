using System;
using System.Linq;
using System.Text;
using SYSLocalLibrary;
using System.Reflection;

namespace TORTEZA.FileSystemUIComponent
{
    /// <summary>
    /// Export progress view presenter class
    /// All the required event is available.
    /// </summary>
    /// 
    internal class ExportProgressViewPresenter
    {
        #region data members
        /// <summary>
        /// Must be set by the caller before ReadFormLabelsFromResourceFile; the private
        /// constructors used by GetPresenterInstance never set it.
        /// </summary>
        internal View.ExportProgressView m_objExprtPrgrsView;
        private ClassResourceManager objResourceManager;
        private static ExportProgressViewPresenter m_objPresenter;
        #endregion
        #region constructors
        private ExportProgressViewPresenter()
        {

        }
        /// <summary>
        /// overloaded constructor
        /// </summary>
        /// <param name="p_objView"></param>
        private ExportProgressViewPresenter(View.ExportProgressView p_objView)
        {
            m_objExprtPrgrsView = p_objView;
        }

        #endregion
        #region methods
        /// <summary>
        /// Lazy singleton with no locking, created without a view.
        /// </summary>
        internal static ExportProgressViewPresenter GetPresenterInstance()
        {
            if (m_objPresenter == null)
                m_objPresenter = new ExportProgressViewPresenter();

            return m_objPresenter;
        }
        /// <summary>
        /// read form labels from resource file
        /// </summary>
        /// <param name="p_objAssembly">label executing or calling assembly.</param>
        internal void ReadFormLabelsFromResourceFile(string p_strDefaultNamespace
            , Assembly p_objAssembly)
        {
            try
            {
                // The resource manager is created here only so that GetResourceName can work; the
                // captions below are fixed English text, not resource lookups.
                if (objResourceManager == null)
                    objResourceManager = new ClassResourceManager(p_strDefaultNamespace, p_objAssembly);

                m_objExprtPrgrsView.Title = "Exporting";
                m_objExprtPrgrsView.DestPath = "Destination Path :";
                m_objExprtPrgrsView.FileName = "File Name :";
                m_objExprtPrgrsView.Progress = "Progress :";
                m_objExprtPrgrsView.Stop = "Stop";

            }
            catch (Exception exc)
            {
                LogError(exc);
            }
        }

        /// <summary>
        /// This method will pick a resource name from resource file
        /// and return its current value.
        /// </summary>
        /// <param name="p_strKey">resource key to pick the resource value for.</param>
        /// <returns>name of the resource on success else empty string.</returns>
        internal string GetResourceName(string p_strKey)
        {
            if (objResourceManager != null)
                return objResourceManager.GetString(p_strKey, Common.AppSettings.AppLanguage);
            else
                return string.Empty;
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
        #endregion
    }
}

/*
 * Keeps one shared presenter that fills the partition scanning progress view's title, destination
 * path, file name, progress and stop captions from the Common.Message values, logging any
 * exception instead of throwing it. The resource manager is built on the first
 * ReadFormLabelsFromResourceFile call and then kept, so GetResourceName returns an empty string
 * until that call and afterwards looks keys up in Common.AppSettings.AppLanguage. The caller must
 * assign the view before labels are read, because GetPresenterInstance builds the instance without
 * one.
 */
using System;
using System.Text;
using SYSLocalLibrary;
using System.Windows.Forms;

namespace TORTEZA.FileSystemUIComponent
{
    class PartitionScanningProgressViewPresenter
    {
        /// <summary>
        /// The instance from GetPresenterInstance leaves this null, so callers set it before
        /// ReadFormLabelsFromResourceFile; otherwise the first caption assignment throws and the
        /// exception is only logged.
        /// </summary>
        internal View.PartitionScanningProgressView m_objScanPrgrsView = null;
        private ClassResourceManager objResourceManager = null;
        private static PartitionScanningProgressViewPresenter m_objPresenter = null;

        private PartitionScanningProgressViewPresenter() { }
        private PartitionScanningProgressViewPresenter(View.PartitionScanningProgressView p_objView)
        {
            m_objScanPrgrsView = p_objView;
        }
        internal static PartitionScanningProgressViewPresenter GetPresenterInstance()
        {
            if (m_objPresenter == null)
                m_objPresenter = new PartitionScanningProgressViewPresenter();
            return m_objPresenter;
        }

        internal void ReadFormLabelsFromResourceFile(string p_strDefaultNamespace, System.Reflection.Assembly p_objAssembly)
        {
            try
            {
                // Only the first call's namespace and assembly are used; arguments passed on later
                // calls are ignored.
                if (objResourceManager == null)
                {
                    objResourceManager = new ClassResourceManager(p_strDefaultNamespace, p_objAssembly);
                }

                m_objScanPrgrsView.Title = Common.Message.PARTITIONSCANNINGPROGRESSVIEW_TITLE;
                m_objScanPrgrsView.DestPath = Common.Message.PARTITIONSCANNINGPROGRESSVIEW_DESTPATH;
                m_objScanPrgrsView.FileName = Common.Message.PARTITIONSCANNINGPROGRESSVIEW_FILENAME;
                m_objScanPrgrsView.Progress = Common.Message.PARTITIONSCANNINGPROGRESSVIEW_PROGRESS;
                m_objScanPrgrsView.Stop = Common.Message.PARTITIONSCANNINGPROGRESSVIEW_STOP;
            }
            catch (Exception exc)
            {
                LogError(exc);
            }
        }

        internal string GetResourceName(string p_strKey)
        {
            if (objResourceManager != null)
                return objResourceManager.GetString(p_strKey, Common.AppSettings.AppLanguage);
            else
                return string.Empty;
        }

        /// <summary>
        /// A null exception is ignored; otherwise the message and the stack trace go to the log as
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
    }
}

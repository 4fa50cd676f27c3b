/*
 * Keeps one shared presenter that sets the preview form's title label and close button text from
 * the PREVIEW_LBL_TITLE and PREVIEW_BTN_CLOSE resources in the application language. The resource
 * manager is created on the first label read and reused afterwards, and m_objPreview must already
 * be assigned, since the shared instance is built without a preview.
 */
using System;
using System.Text;
using SYSLocalLibrary;

namespace TORTEZA.FileSystemUIComponent
{
    class PreviewPresenter
    {
        internal Preview m_objPreview = null;
        private ClassResourceManager objResourceManager = null;
        private static PreviewPresenter objPreviewPresenter = null;

        private PreviewPresenter() { }
        private PreviewPresenter(Preview p_objPreview)
        {
            m_objPreview = p_objPreview;
        }
        internal void ReadFormLabelsFromResourceFile(string p_strDefaultNamespace, System.Reflection.Assembly p_objAssembly)
        {
            try
            {
                if (objResourceManager == null)
                {
                    objResourceManager = new ClassResourceManager(p_strDefaultNamespace, p_objAssembly);
                }

                // Any exception in this block is discarded without logging, so if this line fails
                // the close button caption is not set either.
                m_objPreview.PreviewLabel = objResourceManager.GetString("PREVIEW_LBL_TITLE", Common.AppSettings.AppLanguage);
                m_objPreview.CloseBtn = objResourceManager.GetString("PREVIEW_BTN_CLOSE", Common.AppSettings.AppLanguage);
            }
            catch (Exception)
            { }
        }
        internal static PreviewPresenter GetPresenterInstance()
        {
            if (objPreviewPresenter == null)
                objPreviewPresenter = new PreviewPresenter();
            return objPreviewPresenter;
        }
    }
}

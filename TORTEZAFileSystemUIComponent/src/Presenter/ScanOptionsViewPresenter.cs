using TORTEZA.FileSystemItems;

namespace TORTEZA.FileSystemUIComponent.Presenter
{
    /// <summary>
    /// Holds the file types and the scan type chosen in the scan options view.
    /// </summary>
    class ScanOptionsViewPresenter
    {
        private static ScanOptionsViewPresenter m_objPresenter;

        internal SCAN_FILTER m_ScanFilter;
        internal ScanType m_ScanType;

        private ScanOptionsViewPresenter()
        {
        }

        internal static ScanOptionsViewPresenter GetPresenterInstance()
        {
            if (m_objPresenter == null)
                m_objPresenter = new ScanOptionsViewPresenter();
            return m_objPresenter;
        }
    }
}

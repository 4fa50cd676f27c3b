// Stand-in for a third-party folder browser component: the designer component
// with the members the window's designer sets. Nothing in the program opens it.
using System.ComponentModel;
using System.Windows.Forms;

namespace LogicNP.FolderViewControl
{
    public class FolderBrowserDialog : Component
    {
        private readonly FolderView m_objFolderView = new FolderView();

        public FolderBrowserDialog(IContainer p_objContainer)
        {
            if (p_objContainer != null)
                p_objContainer.Add(this);
        }

        /// <summary>The folder view the dialog would show.</summary>
        public FolderView FolderView
        {
            get { return m_objFolderView; }
        }

        /// <summary>The folder the view starts from; null is the whole machine.</summary>
        public string RootFolderPath { get; set; }

        /// <summary>The same root given as a shell item id; only null is used.</summary>
        public object RootFolderPIDL { get; set; }

        public string SelectedPath { get; set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                m_objFolderView.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>The folder view control of the dialog (only its Control members are set).</summary>
    public class FolderView : Control
    {
    }
}

using System.Drawing;
using System.Windows.Forms;

namespace TORTEZA.FileSystemUIComponent.Classes
{
    /// <summary>
    /// The program's font, applied to a window and everything in it.
    /// </summary>
    public class ApplicationFontSettings
    {
        private static ApplicationFontSettings m_objInstance;

        private readonly Font m_objFont = new Font("Segoe UI", 9F);

        private ApplicationFontSettings()
        {
        }

        public static ApplicationFontSettings Instance()
        {
            if (m_objInstance == null)
                m_objInstance = new ApplicationFontSettings();
            return m_objInstance;
        }

        /// <summary>
        /// Gives the control and all its child controls the program's font.
        /// </summary>
        public void ChangeFont(Control p_objControl)
        {
            p_objControl.Font = m_objFont;
            foreach (Control objChild in p_objControl.Controls)
                ChangeFont(objChild);
        }
    }
}

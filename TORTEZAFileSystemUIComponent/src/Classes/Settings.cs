using System.Configuration;
using System.IO;

namespace TORTEZA.FileSystemUIComponent.Classes
{
    /// <summary>
    /// Reads the appSettings of the program's configuration file.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// Value of the setting, or null when the file does not have it.
        /// </summary>
        public static string GetSettingValue(string p_strKey)
        {
            return ConfigurationManager.AppSettings[p_strKey];
        }

        /// <summary>
        /// Extension of the file name without its dot; "report.txt" gives "txt".
        /// </summary>
        public static string GetExtension(string p_strFileName)
        {
            return Path.GetExtension(p_strFileName).TrimStart('.');
        }
    }
}

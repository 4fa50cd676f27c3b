using System;
using TORTEZA.FileSystemUIComponent.Classes;

namespace TORTEZA.FileSystemUIComponent
{
    /// <summary>
    /// Export settings of the configuration file.
    /// </summary>
    public class ConfigurationSettings
    {
        /// <summary>
        /// Whether failed items are written to a CSV report in the destination folder.
        /// </summary>
        public static bool IsExportReportGenerated = Convert.ToBoolean(Settings.GetSettingValue("IsExportReportGenerated"));

        /// <summary>
        /// Whether exported files get their original dates.
        /// </summary>
        public static bool IsPastDateAllowedInExport = Convert.ToBoolean(Settings.GetSettingValue("IsPastDateAllowedInExport"));

        /// <summary>
        /// Name, without extension, of the report of items saved away from an over-long path.
        /// </summary>
        public static string LongPathExportItemsCSVName = Settings.GetSettingValue("LongPathExportItemsCSVName");
    }
}

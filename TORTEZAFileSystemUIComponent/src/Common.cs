using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using log4net;
using SYSLocalLibrary;
using TORTEZA.FileSystemItems;
using TORTEZA.FileSystemUIComponent.Classes;

namespace TORTEZA.FileSystemUIComponent
{
    /// <summary>
    /// State shared by the whole component: the edition, the settings, the message texts of the
    /// current language, the log, and the counters and lists the views share.
    /// </summary>
    public class Common
    {
        #region Shared state
        /// <summary>
        /// Set by the licence constructor of FileSystemUIComponent; demo until it has run.
        /// </summary>
        public static bool IsDemoVersion = true;

        /// <summary>
        /// Text of the link in the purchase alert, in the current language.
        /// </summary>
        public static string MessageBoxLinkText;

        public static string WelcomeImageName = "Welcome.png";
        public static string NoPrevAvailImageName = "NoPreviewAvailable.png";

        /// <summary>
        /// Folder the preview window copies files into; emptied at start and at exit.
        /// </summary>
        public static string PreViewFolderPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Settings.GetSettingValue("PreviewFolder"));

        /// <summary>
        /// Folder for temporary copies; emptied at start and at exit.
        /// </summary>
        public static string TempFolderPathForCommandLineDMG = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Settings.GetSettingValue("TempFolder"));

        public static int _SearchItemCount = 0;
        public static int _folderItemCount = 0;
        public static int _resetItemCount = 0;
        public static string _strSelectedFileType = string.Empty;

        /// <summary>
        /// Key codes (Keys values as int) of the shortcuts and the command each one runs.
        /// </summary>
        public static Dictionary<int, string> _ShortcutKeys = new Dictionary<int, string>
        {
            { (int)(Keys.Control | Keys.D1), "exNavigationPanelExplore" },
            { (int)(Keys.Control | Keys.D2), "exNavigationPanelSearch" },
            { (int)(Keys.Control | Keys.S), "Save" },
            { (int)(Keys.Control | Keys.R), "Refresh View" },
            { (int)(Keys.Alt | Keys.A), "About Us" },
            { (int)(Keys.Alt | Keys.P), "Check Pre-requisite" },
            { (int)(Keys.Alt | Keys.U), "Upgrade To Pro" },
            { (int)(Keys.Alt | Keys.C), "Close" },
            { (int)(Keys.Alt | Keys.B), "Back" },
            { (int)(Keys.Alt | Keys.N), "Forward" }
        };

        /// <summary>
        /// Node numbers of the folders whose items are being listed.
        /// </summary>
        public static List<string> _m_LstFolderId = new List<string>();

        public static Dictionary<string, string> _readerIdAndFileName = new Dictionary<string, string>();

        /// <summary>
        /// Readers named in XML/StorageReader.xml, by name.
        /// </summary>
        public static Dictionary<string, DifferentReaders> m_objDicDifferentReaders = new Dictionary<string, DifferentReaders>();
        #endregion

        /// <summary>
        /// Reads the readers (name and file extensions) from the given file of the XML folder.
        /// </summary>
        public static void ReadXmlFile(string p_strFileName)
        {
            try
            {
                string strFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XML", p_strFileName);
                XmlDocument objXMLDoc = new XmlDocument();
                objXMLDoc.XmlResolver = null;
                objXMLDoc.LoadXml(ViewModelManager.GetManagerInstance().DecryptXMLFile(strFilePath));

                foreach (XmlNode objNode in objXMLDoc.GetElementsByTagName("Reader"))
                {
                    DifferentReaders objReader = new DifferentReaders();
                    objReader.ReaderName = objNode.Attributes["Name"].Value;
                    objReader.Extension = objNode.Attributes["Extensions"].Value;
                    objReader.Dll = objNode.Attributes["Dll"].Value;
                    m_objDicDifferentReaders[objReader.ReaderName] = objReader;
                }
            }
            catch (Exception ex)
            {
                LogFile.Error(ex.Message);
                LogFile.Error(ex.StackTrace);
            }
        }

        #region Nested types
        /// <summary>
        /// Settings of the configuration file, some of which the program changes while it runs.
        /// </summary>
        public class AppSettings
        {
            public static string Company { get; set; } = Settings.GetSettingValue("Company");
            public static string Product { get; set; } = Settings.GetSettingValue("Product");
            public static string Version { get; set; } = Settings.GetSettingValue("Version");
            public static string VersionSequence { get; set; } = Settings.GetSettingValue("VersionSequence");
            public static string ProductWebsite { get; set; } = Settings.GetSettingValue("ProductWebsite");
            public static string AppLanguage { get; set; } = Settings.GetSettingValue("AppLanguage");
            public static string ReaderName { get; set; } = Settings.GetSettingValue("ReaderName");
            public static string ScanFileExt { get; set; } = Settings.GetSettingValue("ScanFileExt");
            public static bool IsViewerVHDX { get; set; } = Convert.ToBoolean(Settings.GetSettingValue("IsViewerVHDX"));
            public static bool IsPromotingViewShown { get; set; } = Convert.ToBoolean(Settings.GetSettingValue("IsPromotingViewShown"));
        }

        /// <summary>
        /// The program's log, configured by the log4net section of the configuration file.
        /// </summary>
        public class LogFile
        {
            private static readonly ILog m_objLogger = CreateLogger();

            private static ILog CreateLogger()
            {
                log4net.Config.XmlConfigurator.Configure();
                return LogManager.GetLogger(typeof(Common));
            }

            public static void Error(object p_objMessage)
            {
                m_objLogger.Error(p_objMessage);
            }
        }

        /// <summary>
        /// Message texts in the current language. Each field is read from the string table under
        /// its own name.
        /// </summary>
        public class Message
        {
            public static string ADDFILESYSTEMVIEW_PROPER_FILE;
            public static string ASK_EXPORT_STOP;
            public static string BUTTON_FORMATED_SCAN;
            public static string CLOSE_CONFIRMATION;
            public static string EXPORTPROGRESSVIEW_BTN_STOP;
            public static string EXPORTPROGRESSVIEW_LBL_PROGRESS;
            public static string EXPORTPROGRESSVIEW_LBL_TITLE;
            public static string EXPORT_PROGRESS_VIEW_DESTINATION_PATH;
            public static string EXPORT_PROGRESS_VIEW_FILE_NAME;
            public static string FILESYSTEMUICOMPONENT_CLOSE_ALERT;
            public static string FILESYSTEMUICOMPONENT_EXPORT_COMPLETE;
            public static string FILESYSTEMUICOMPONENT_EXPORT_SELECT_FILES;
            public static string FILESYSTEMUICOMPONENT_EXPORT_SELECT_FOLDRS;
            public static string FILESYSTEMUICOMPONENT_LABLE_SCANNING_TEXT;
            public static string FILESYSTEMUICOMPONENT_NAVIGATION_TOOLTIP_LOADING;
            public static string FILESYSTEMUICOMPONENT_STOP_CURRENT_PROCESS;
            public static string FILE_ALREADY_SELECTED;
            public static string HELPER_FILE_TAB_COL_CREATED_DATE;
            public static string HELPER_FILE_TAB_COL_FILE_PATH;
            public static string HELPER_FILE_TAB_COL_LASTACCESSES;
            public static string HELPER_FILE_TAB_COL_MODIFIED_DATE;
            public static string HELPER_FILE_TAB_COL_NAME;
            public static string HELPER_FILE_TAB_COL_SIZE;
            public static string ITEM_COUNT;
            public static string NO_FILE_IN_FOLDER;
            public static string PARTITIONSCANNINGPROGRESSVIEW_DESTPATH;
            public static string PARTITIONSCANNINGPROGRESSVIEW_FILENAME;
            public static string PARTITIONSCANNINGPROGRESSVIEW_PROGRESS;
            public static string PARTITIONSCANNINGPROGRESSVIEW_STOP;
            public static string PARTITIONSCANNINGPROGRESSVIEW_TITLE;
            public static string PARTITIONVIEWUSERCNTRL_SCAN_BUTTON;
            public static string SCANNED_ALL_FILES_ALREADY;
            public static string SCAN_FAILED;
            public static string SCAN_SUCCESS;
            public static string SELECTED_WRONG_FILE_PATH;
            public static string SELECTED_WRONG_FOLDER_PATH;
            public static string SELECT_FILTER;
            public static string SELECT_INPUT_TYPE;

            static Message()
            {
                ReadMessages();
            }

            /// <summary>
            /// Reads every message, and the purchase link text, in AppSettings.AppLanguage.
            /// </summary>
            internal static void ReadMessages()
            {
                ClassResourceManager objResources = new ClassResourceManager(typeof(Common).Namespace + ".FileSystemUIComponent", typeof(Common).Assembly);
                foreach (FieldInfo objField in typeof(Message).GetFields(BindingFlags.Public | BindingFlags.Static))
                    objField.SetValue(null, objResources.GetString(objField.Name, AppSettings.AppLanguage));
                MessageBoxLinkText = objResources.GetString("MESSAGEBOX_LINK_TEXT", AppSettings.AppLanguage);
            }
        }

        /// <summary>
        /// What a list asks for when it needs a file copied out.
        /// </summary>
        public class ExtractFileParams
        {
            public FileID objFileID;
            public string strFileName;
            public string strReaderID;
            public bool blExtractAndPreview;
            public bool blIsPartial;
        }

        /// <summary>
        /// The languages the language box offers, each by its own name.
        /// </summary>
        public enum ListOfLanguages
        {
            English, हिंदी, বাংলা, Magyar, norsk, Nederlands, svenska, dansk, Polskie, Portuguesa, Française, Italiana, 日本語, русский
        }

        /// <summary>
        /// A reader named in XML/StorageReader.xml.
        /// </summary>
        public class DifferentReaders
        {
            public string ReaderName;
            /// <summary>
            /// File pattern of the sources it reads, such as *.vhdx.
            /// </summary>
            public string Extension;
            /// <summary>
            /// Assembly of the reader, beside the program.
            /// </summary>
            public string Dll;
        }

        /// <summary>
        /// What the search panel asks for, and in which folders of which reader.
        /// </summary>
        public class SearchParams
        {
            public SearchFilterType FilterType;
            public DateTime From;
            public DateTime To;
            public string TextToSearch;
            /// <summary>
            /// Reader id to the SysFolders ticked in that reader's search tree.
            /// </summary>
            public Dictionary<string, List<object>> ReaderIDToSelectedFoldersMap;
        }

        /// <summary>
        /// Keys under which the tree views hold their icons.
        /// </summary>
        public class ResourceIcons
        {
            public static void InitializeResourceIcons()
            {
                IconKeys.FolderIcon = "Folder";
                IconKeys.PartitionIcon = "Partition";
                IconKeys.FileNodeIcon = "FileNode";
            }
        }
        #endregion
    }
}

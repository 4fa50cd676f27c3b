/*
 * Manages storage readers for the file-system viewer. It builds each reader from a factory class
 * and DLL named in an XML descriptor beside the assembly, keeps it in a map keyed by reader id,
 * scans source files or disk partitions with it, and copies its files to disk. One shared instance
 * comes from GetManagerInstance. Start or GetPartitionsFromDisk has to run first to fill the map,
 * because later calls such as GetFolderItems, Search, SaveFile and SaveFolder look readers up by
 * id. Reader events drive presenter progress, and while m_SaveFile is set each reported file is
 * copied under m_strPath.
 */
using TORTEZA.FileSystemItems;
using TORTEZA.Storage;
using TORTEZA.StorageReaderManager;
using SysFramework.Tools;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;
using PrinoVex.Storage;
namespace TORTEZA.FileSystemUIComponent
{
    /// <summary>
    /// Holds all reader and export state in one shared object. The constructor is private, so
    /// instances come only through GetManagerInstance.
    /// </summary>
    class ViewModelManager
    {
        /// <summary>
        /// The shared instance. GetManagerInstance creates it on the first request and returns the
        /// same object afterwards.
        /// </summary>
        internal static ViewModelManager objVMManager;

        /// <summary>
        /// Sixteen bytes that DecryptXMLFile passes as both the AES key and the IV when it reads
        /// the reader and filter XML files.
        /// </summary>
        private byte[] key;

        private AddFileViewPresenter objAddFileViewPresenter;

        /// <summary>
        /// Presenter of the add-source view. It supplies the source path and the scan filter, and
        /// it is told about closed files and scan outcomes. Start and FileAddDialogThread assign
        /// it, and several methods test it for null before they use it.
        /// </summary>
        private AddFileSystemViewPresenter f_objAddFileSystemViewPresenter;

        private AddFileViewWithoutBrowseOptionPresenter objAddFileViewWithoutBrowsePresenter;

        /// <summary>
        /// Main component presenter. It receives progress, partition info, file nodes, folders and
        /// copy progress. ProcessPartitions and GetPartitionsFromDisk fetch it lazily, and the
        /// event handlers and the path-taking SaveFile overloads use it directly.
        /// </summary>
        private FileSystemUIComponentPresenter objFileSystemCompPresenter;

        /// <summary>
        /// Maps a reader id to its reader. ProcessPartitions and GetPartitionsFromDisk add entries,
        /// and CloseFileObject removes them. Methods that take a reader id resolve it here, and an
        /// id that is not present gives them no reader.
        /// </summary>
        private Dictionary<string, IStorageReader> m_dictReaderIDToReaderObjMap;

        /// <summary>
        /// Reader currently in use for copying or scanning. The path-taking SaveFile overloads
        /// point it at the file's own reader first, SaveFolder sets it before walking a folder, and
        /// StopExtract stops its scan.
        /// </summary>
        private IStorageReader m_StorageReader;

        /// <summary>
        /// Id of the reader that Search is querying at the moment. It is updated before each
        /// reader's search.
        /// </summary>
        private string CurrentSearchReaderID;

        /// <summary>
        /// When true, p_objReader_eFileFound copies every file the reader reports under m_strPath,
        /// and the path-taking SaveFile overloads show file info and reset progress. SaveFolder
        /// sets it.
        /// </summary>
        internal bool m_SaveFile = false;

        /// <summary>
        /// Destination root for folder export. SaveFolder sets it, and p_objReader_eFileFound reads
        /// it.
        /// </summary>
        String m_strPath;

        /// <summary>
        /// True once the failure-report writer in slot 0 of _csvWriter exists. Later failures then
        /// append to that writer instead of opening a new one.
        /// </summary>
        internal bool m_boolIsCSVGenerated = false;

        /// <summary>
        /// True once the long-path report writer in slot 1 exists. CreateDir checks it so that the
        /// report is opened only once.
        /// </summary>
        internal bool m_boolIsLongPathCSVGenerated = false;

        /// <summary>
        /// Partition most recently passed to scanPartition.
        /// </summary>
        PartitionInfo m_PartitionInfo = null;

        /// <summary>
        /// Report writers. Slot 0 holds the failure report and slot 1 the long-path report. This
        /// class assigns only those two of the eight slots.
        /// </summary>
        private PrinoVex.Storage.IO.CSVWriter[] _csvWriter = new PrinoVex.Storage.IO.CSVWriter[8];

        internal bool m_blFirstTimeScan=false;

        /// <summary>
        /// Checked before each chunk in the path-taking SaveFile overloads, where it ends the copy
        /// loop. StopExtract sets it.
        /// </summary>
        internal bool blStopExport = false;

        /// <summary>
        /// Disk reader created by GetPartitionsFromDisk and reused by scanPartition for each
        /// partition. CloseFileObject keeps it in the map. SaveFolder walks nothing while it is
        /// null.
        /// </summary>
        internal IStorageReader m_objStorageReader = null;

        /// <summary>
        /// Scan filter for partition scans. scanPartition sets its ALL member before every scan and
        /// passes it to the reader.
        /// </summary>
        private SCAN_FILTER m_ObjScanFilter;
        /// <summary>
        /// Bounded queue of folders between a partition scan and ProcessFolders. scanPartition
        /// replaces it with a fresh queue of capacity 50, so Add waits while 50 folders are queued,
        /// and closes it for adding when the scan ends.
        /// </summary>
        private BlockingCollection<SysFolder> SysFolderBCollection = null;        

        /// <summary>
        /// Allocates the 16-byte key and an empty reader map. The map has to exist before any
        /// reader is added or looked up.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ViewModelManager()
        {
            // Sixteen bytes give a 128-bit AES key. The length also matches the 16-byte IV that
            // RijndaelManaged needs at its default 128-bit block size, which matters because
            // DecryptXMLFile uses this array for both.
            key = new byte[16]; // placeholder: set the XML decryption key
            m_dictReaderIDToReaderObjMap = new Dictionary<string, IStorageReader>();
        }

        /// <summary>
        /// Lazily creates the shared instance on the first call and hands back the same object on
        /// every later call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static ViewModelManager GetManagerInstance()
        {
            if (objVMManager == null)
                objVMManager = new ViewModelManager();

            return objVMManager;
        }

        /// <summary>
        /// Returns the XML text of a file that may be stored plain or encrypted. IsXmlEncrypted
        /// first reads the file as text; plain XML is returned exactly as read. Otherwise the file
        /// is reopened and decrypted with key as both key and IV. If decryption throws, the raw
        /// text read earlier is returned. A null, empty or missing path makes the open fail, which
        /// is logged, and null is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string DecryptXMLFile(String p_FilePath)
        {
            // The out argument of IsXmlEncrypted overwrites this value before anything else, even
            // when that call throws, so String.Empty itself is never returned.
            String strDecryptedXMLContent = String.Empty;

            try
            {
                // True means the text did not begin with the XML declaration. The out value then
                // holds the raw text, which remains the result if decryption fails below.
                if (IsXmlEncrypted(p_FilePath, out strDecryptedXMLContent))
                {
                    // The file is closed also when decryption fails.
                    using (FileStream objFStream = new FileStream(p_FilePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    {
                        // RijndaelManaged defaults to a 128-bit block, CBC mode and PKCS7 padding.
                        // With the 16-byte key this is AES-128 decryption, so the file must have
                        // been encrypted with the same key, IV and mode.
                        RijndaelManaged objRM = new RijndaelManaged();
                        // The CryptoStream decrypts while it reads from the file stream. The same
                        // array serves as key and IV.
                        CryptoStream objCStream = new CryptoStream(objFStream, objRM.CreateDecryptor(this.key, this.key), CryptoStreamMode.Read);
                        StreamReader objSReader = new StreamReader(objCStream);
                        // Reads the whole plaintext. StreamReader detects a byte order mark and
                        // otherwise decodes the bytes as UTF-8.
                        strDecryptedXMLContent = objSReader.ReadToEnd();

                        objCStream.Close();
                        objFStream.Close();
                    }
                }
            }
            catch (Exception objExc)
            {
                // Errors are logged as the message and then the stack trace, and the method
                // returns what it has built so far. The same two-line pattern recurs throughout
                // the class.
                Common.LogFile.Error(objExc.Message);
                Common.LogFile.Error(objExc.StackTrace);
            }

            return strDecryptedXMLContent;
        }

        /// <summary>
        /// Treats a file as encrypted unless its text starts with the XML declaration. ReadAllText
        /// drops a byte order mark, so a marked plain file still counts as plain. A file with
        /// whitespace or a comment before the declaration counts as encrypted. A null, empty or
        /// missing path returns true with xmlString null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Boolean IsXmlEncrypted(String p_filePath, out String xmlString)
        {
            Boolean encrypted = true;

            // Assigned first so that the caller's variable holds null if ReadAllText throws.
            xmlString = null;

            if (!String.IsNullOrEmpty(p_filePath) && File.Exists(p_filePath))
            {
                // The whole file is read as text even when it turns out to be encrypted, and
                // DecryptXMLFile then reads it a second time as bytes.
                xmlString = System.IO.File.ReadAllText(p_filePath);

                if (xmlString.StartsWith("<?xml"))
                    encrypted = false;
            }

            return encrypted;
        }

        /// <summary>
        /// Opens FailureReport.csv in slot 0. The file name is appended without adding a separator,
        /// so with a folder "C:\Out\" the report is "C:\Out\FailureReport.csv". The catch rethrows,
        /// so a creation failure leaves the caller's catch block before the caller's flag is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CreateCSVReports(String p_strDestinationPath)
        {
            bool boolfilecreated = false;

            try
            {
                // The returned writer is kept in slot 0. Every failure row in the class goes
                // through this slot.
                _csvWriter[0] = new PrinoVex.Storage.IO.CSVWriter(p_strDestinationPath + "FailureReport.csv");
                boolfilecreated = true;
            }
            catch (Exception)
            {
                throw;
            }

            return boolfilecreated;
        }

        /// <summary>
        /// Opens the long-path report in slot 1. Its name is
        /// ConfigurationSettings.LongPathExportItemsCSVName plus ".csv", appended directly to the
        /// given folder. There is no catch, so a failure propagates out of CreateDir's catch block.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool CreateLongPathCSVReports(String p_strDestinationPath)
        {
            bool boolfilecreated = false;

            _csvWriter[1] = new PrinoVex.Storage.IO.CSVWriter(p_strDestinationPath + ConfigurationSettings.LongPathExportItemsCSVName + ".csv");
            boolfilecreated = true;

            return boolfilecreated;
        }

        /// <summary>
        /// Builds a fresh reader for the source file of the first non-null reader found in the map,
        /// attaches the event handlers, makes it the current reader and scans it with the
        /// add-source view's filter. Every failure is logged rather than thrown. This method does
        /// not add the new reader to the map.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Scan(PartitionInfo p_objPartitionToScan)
        {
            TORTEZA.StorageReaderManager.StorageReaderManager objReaderManager = null;
            StorageReaderParams objReaderParams = null;
            StorageParams objStorageParams = null;
            FileSystemReaderParams objReaderAdaptorParams = null;
            FSReaderScanParams objFSReaderScanParams = null;
            String strFactoryClassName = null;
            String strDllPath = null;
            Object[] objArrParams = null;
            IStorageReader objStorageReader = null;
            String strDriveFilePath = null;
            try
            {
                objReaderAdaptorParams = new FileSystemReaderParams();
                objStorageParams = new StorageParams();

                #region Loop to get the readers sourcefile path.

                // Dictionary enumeration order is not defined. With several readers in the map,
                // which file gets rescanned depends on the map's internal order.
                if (m_dictReaderIDToReaderObjMap != null && m_dictReaderIDToReaderObjMap.Count > 0)
                {
                    foreach (String objKey in m_dictReaderIDToReaderObjMap.Keys)
                    {
                        IStorageReader objReader = m_dictReaderIDToReaderObjMap[objKey];

                        if (objReader != null)
                        {
                            strDriveFilePath = objReader.FilePath;
                            // Only the first reader that is not null supplies the path.
                            break;
                        }
                    }
                }

                #endregion

                #region Made a call to FileSystemReader for the source file.
                // With an empty map the drive path stays null and is passed on as it is.
                objReaderAdaptorParams.DriveFilePath = strDriveFilePath;
                objStorageParams.FileSystemReaderParams = objReaderAdaptorParams;
                // Reads the factory class name and the full DLL path from StorageReader.xml,
                // according to the current reader name and scan extension.
                GetClassNameFromReaderXMLFile(out strFactoryClassName, out strDllPath);
                // The storage parameters reach the reader factory as a one-element object array.
                objArrParams = new Object[1] { objStorageParams };

                objReaderParams = new StorageReaderParams();
                objReaderParams.DllPath = strDllPath;
                objReaderParams.FactoryClassName = strFactoryClassName;
                objReaderParams.Parameters = objArrParams;

                objFSReaderScanParams = new FSReaderScanParams();
                // The scan uses the filter chosen in the add-source view.
                objFSReaderScanParams.ScanFilter = f_objAddFileSystemViewPresenter.objScanFilter;

                objReaderManager = new TORTEZA.StorageReaderManager.StorageReaderManager();

                objStorageReader = objReaderManager.GetStorageReader(objReaderParams);

                // Handlers are attached before Scan, so progress, partition and file events raised
                // during the scan reach this class.
                RegisterReaderEvents(ref objStorageReader);

                // Making this reader current lets StopExtract stop its scan.
                m_StorageReader = objStorageReader;

                objStorageReader.Scan(objFSReaderScanParams);
                #endregion

            }
            catch (Exception objExc)
            {
                Common.LogFile.Error(objExc.Message);
                Common.LogFile.Error(objExc.StackTrace);
            }
        }

        /// <summary>
        /// Handles a closed source. Outside VHDX viewer mode it tells the add-source view that the
        /// reader's file is closed, then drops the reader from the map. A null, empty or unknown id
        /// does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CloseFileObject(String p_strReaderID)
        {
            IStorageReader objReader = null;

            if (!String.IsNullOrEmpty(p_strReaderID) && m_dictReaderIDToReaderObjMap != null && m_dictReaderIDToReaderObjMap.ContainsKey(p_strReaderID))
            {
                objReader = m_dictReaderIDToReaderObjMap[p_strReaderID];

                //To close StreamReaders.
                if (!Common.AppSettings.IsViewerVHDX)
                    if (f_objAddFileSystemViewPresenter != null)
                        f_objAddFileSystemViewPresenter.FileClosed(objReader.FilePath);

                // The partition view's disk reader stays for the next scans of its partitions.
                if (objReader != m_objStorageReader)
                    m_dictReaderIDToReaderObjMap.Remove(p_strReaderID);
            }
        }

        /// <summary>
        /// Reads XML\ScanFilters.xml beside the assembly (plain or encrypted) and returns the Text
        /// attribute of each Filters element in document order. Returns null when there is no such
        /// element or the file cannot be read or parsed. A Filters element without Text throws
        /// inside the loop, and the list built up to that point is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<String> GetScanFiltersFromXML()
        {
            List<String> lstScanFilters = null;
            String strFileText = null;
            XmlDocument objXMLDoc = null;
            XmlNodeList objNodeList = null;
            String strXMLFilePath = null;

            try
            {
                strXMLFilePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                strXMLFilePath = strXMLFilePath.Substring(0, strXMLFilePath.LastIndexOf(Path.DirectorySeparatorChar));
                strXMLFilePath = strXMLFilePath + Path.DirectorySeparatorChar + "XML" + Path.DirectorySeparatorChar + "ScanFilters.xml";

                strFileText = DecryptXMLFile(strXMLFilePath);
                objXMLDoc = new XmlDocument();
                // With XmlResolver null, LoadXml resolves no external entities or DTD references.
                objXMLDoc.XmlResolver = null;
                objXMLDoc.LoadXml(strFileText);

                // GetElementsByTagName matches Filters elements at any depth, not only under the
                // root.
                objNodeList = objXMLDoc.GetElementsByTagName("Filters");

                if (objNodeList != null && objNodeList.Count > 0)
                {
                    lstScanFilters = new List<String>();

                    foreach (XmlNode objNode in objNodeList)
                    {
                        lstScanFilters.Add(objNode.Attributes["Text"].Value);
                    }
                }
            }
            catch (Exception objExc)
            {
                Common.LogFile.Error(objExc.Message);
                Common.LogFile.Error(objExc.StackTrace);
            }

            return lstScanFilters;
        }

        /// <summary>
        /// Saves a file to the location specified by p_objFileID.
        /// </summary>
        /// <param name="p_objFileID">The id of the file to be saved</param>
        /// <param name="p_strFolderPath">The folder where the file should be saved</param>
        /// <param name="p_strFileName">Name of the file to be saved.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal String SaveFile(FileID p_objFileID, String p_strFolderPath, String p_strFileName,String p_strReaderID)
        {
            #region Var declaration.

            // This overload replaces any existing file of the same name in p_strFolderPath and
            // returns the destination path even when the copy stops early. It returns null when an
            // argument is missing or the failure happens before the path is built.
            String strDestPath = null;

            FileStream objFStream = null;

            Byte[] btArrBuffer = null;
            Int32 iBuffLen = 0;
            Int32 intBytesWrote = 0;

            FileID[] objArrIDs = null;
            SysFile[] objArrTo = null;
            SysFile objTo = null;

            IStorageReader objReader = null;

            Int32 iTempBuffLen = 0;

            // Keeps the folder for the failure report. p_strFolderPath is not reassigned in this
            // method, so both hold the same value.
            String strPath = p_strFolderPath;
            #endregion

            // A missing id, folder, name or reader id returns null without touching the disk.
            if (p_objFileID == null || String.IsNullOrEmpty(p_strFolderPath)
                || String.IsNullOrEmpty(p_strFileName) || String.IsNullOrEmpty(p_strReaderID))
                return strDestPath;

            try
            {
                // GetFiles works on arrays, so the single id is wrapped in a one-element array.
                objArrIDs = new FileID[1];
                objArrIDs[0] = p_objFileID;

                // An unknown id leaves objReader null. The GetFiles call then throws, and the
                // catch reports the failure like any other.
                if (m_dictReaderIDToReaderObjMap.ContainsKey(p_strReaderID))
                    objReader = m_dictReaderIDToReaderObjMap[p_strReaderID];


                // Only the first entry of the returned array is used below.
                objArrTo = objReader.GetFiles(objArrIDs);

                strDestPath = p_strFolderPath + Path.DirectorySeparatorChar + p_strFileName;

                // A copy left by an earlier preview, possibly of another file of the same name, is
                // replaced by a copy of this file.
                File.Delete(strDestPath);

                if (!File.Exists(strDestPath))
                {
                    // A null result still returns the destination path, even though nothing has
                    // been written to it.
                    if (objArrTo == null)
                        return strDestPath;

                    objTo = objArrTo[0];

                    // Copies in chunks of 512000 bytes, counting from zero.
                    intBytesWrote = 0;
                    iTempBuffLen = 512000;

                    // FileMode.Append creates the file when it is missing. After the delete above,
                    // the file starts empty.
                    objFStream = new FileStream(p_strFolderPath + Path.DirectorySeparatorChar + p_strFileName,
                        FileMode.Append, FileAccess.Write);

                    while (intBytesWrote < objTo.ActualSize)
                    {
                        try
                        {
                            // The last chunk shrinks to what remains. Example: ActualSize
                            // 1,200,000 reads 512000, 512000 and then 176000 bytes.
                            if ((objTo.ActualSize - intBytesWrote) < iTempBuffLen)
                                iTempBuffLen = (Int32)(objTo.ActualSize - intBytesWrote);

                            // Read returns the number of bytes it read and hands back its own
                            // buffer. The offset is the number of bytes copied so far.
                            iBuffLen = objReader.Read(p_objFileID, out btArrBuffer, intBytesWrote, iTempBuffLen);

                            // The whole returned buffer is written, using its length rather than
                            // iBuffLen.
                            objFStream.Write(btArrBuffer, 0, btArrBuffer.Length);

                            // Advancing by the returned count keeps the next read offset aligned
                            // with the source.
                            intBytesWrote += iBuffLen;

                        }
                        catch
                        {
                            // Any read or write error ends the loop without logging. The shorter
                            // file stays, the timestamps are still applied, and the path is
                            // returned.
                            break;
                        }
                    }

                    objFStream.Close();
                    objFStream = null;

                    // When configured, the source file's access, creation and write times are
                    // copied onto the new file. A failure here is logged and does not change the
                    // result.
                    if (ConfigurationSettings.IsPastDateAllowedInExport)
                    {
                        try
                        {
                            
                            File.SetLastAccessTime(p_strFolderPath + Path.DirectorySeparatorChar + p_strFileName, objTo.LastAccess);
                            File.SetCreationTime(p_strFolderPath + Path.DirectorySeparatorChar + p_strFileName, objTo.Created);
                            File.SetLastWriteTime(p_strFolderPath + Path.DirectorySeparatorChar + p_strFileName, objTo.Modified);

                            // Reads the file's attributes and writes the same value back.
                            System.IO.FileAttributes attributes = File.GetAttributes(p_strFolderPath + Path.DirectorySeparatorChar + p_strFileName);
                            File.SetAttributes(p_strFolderPath + Path.DirectorySeparatorChar + p_strFileName, attributes);
                        }
                        catch (Exception ex)
                        {
                            Common.LogFile.Error(ex);
                        }
                    }


                    strDestPath = p_strFolderPath + Path.DirectorySeparatorChar + p_strFileName;
                }
            }
            catch (Exception objExc)
            {
                // With export reporting on, the failure becomes a row in the failure CSV, which is
                // created on first need in the destination folder. With reporting off, it goes
                // only to the log.
                if (ConfigurationSettings.IsExportReportGenerated)
                {
                    if (!m_boolIsCSVGenerated)
                    {
                        // Trimming and then adding one separator gives CreateCSVReports a folder
                        // ending in exactly one separator. Example: "C:\Out\\" becomes "C:\Out\".
                        m_boolIsCSVGenerated = CreateCSVReports(strPath.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar);
                    }

                    bool blNeedToLog = true;

                    if (blNeedToLog)
                    {
                        // The row holds the file name, the destination folder and the error
                        // message.
                        _csvWriter[0].AddRow(p_strFileName, p_strFolderPath, objExc.Message);
                    }
                }
                else
                {
                    Common.LogFile.Error(objExc.Message);
                    Common.LogFile.Error(objExc.StackTrace);
                }
            }
            return strDestPath;
        }

        /// <summary>
        /// Saves a file to the location specified by p_objFileID.
        /// </summary>
        /// <param name="p_objFileID">The id of the file to be saved</param>
        /// <param name="p_strFolderPath">The folder where the file should be saved</param>
        /// <param name="p_strFileName">Name of the file to be saved.</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal String SaveFile(FileID p_objFileID, String p_strFolderPath, String p_strFileName, String p_strReaderID,bool p_blIsPartial)
        {
            #region Var declaration.

            // Follows the same steps and returns the same results as the four-argument overload,
            // including replacing an existing file of the same name. p_blIsPartial only limits how
            // much is copied.
            String strDestPath = null;

            FileStream objFStream = null;

            Byte[] btArrBuffer = null;
            Int32 iBuffLen = 0;
            Int32 intBytesWrote = 0;

            FileID[] objArrIDs = null;
            SysFile[] objArrTo = null;
            SysFile objTo = null;

            IStorageReader objReader = null;

            Int32 iTempBuffLen = 0;

            String strPath = p_strFolderPath;
            #endregion

            if (p_objFileID == null || String.IsNullOrEmpty(p_strFolderPath)
                || String.IsNullOrEmpty(p_strFileName) || String.IsNullOrEmpty(p_strReaderID))
                return strDestPath;

            try
            {
                objArrIDs = new FileID[1];
                objArrIDs[0] = p_objFileID;

                // An unknown id leaves objReader null. GetFiles then throws, and the catch reports
                // it.
                if (m_dictReaderIDToReaderObjMap.ContainsKey(p_strReaderID))
                    objReader = m_dictReaderIDToReaderObjMap[p_strReaderID];


                objArrTo = objReader.GetFiles(objArrIDs);

                strDestPath = p_strFolderPath + Path.DirectorySeparatorChar + p_strFileName;

                // Deleting a missing file does nothing. A file that cannot be deleted throws, and
                // the failure is reported through the catch below.
                File.Delete(strDestPath);

                if (!File.Exists(strDestPath))
                {
                    if (objArrTo == null)
                        return strDestPath;

                    objTo = objArrTo[0];

                    intBytesWrote = 0;
                    // Chunk size of 512000 bytes. The last chunk is shortened to the remaining
                    // size.
                    iTempBuffLen = 512000;

                    objFStream = new FileStream(p_strFolderPath + Path.DirectorySeparatorChar + p_strFileName,
                        FileMode.Append, FileAccess.Write);

                    while (intBytesWrote < objTo.ActualSize)
                    {
                        try
                        {
                            if ((objTo.ActualSize - intBytesWrote) < iTempBuffLen)
                                iTempBuffLen = (Int32)(objTo.ActualSize - intBytesWrote);

                            // Reads from the source at the current offset. The reader returns its
                            // own buffer and the count it read.
                            iBuffLen = objReader.Read(p_objFileID, out btArrBuffer, intBytesWrote, iTempBuffLen);

                            objFStream.Write(btArrBuffer, 0, btArrBuffer.Length);

                            intBytesWrote += iBuffLen;

                            // With p_blIsPartial the loop ends after one chunk, so at most 512000
                            // bytes are written. Example: a 2,000,000-byte file yields 512000
                            // bytes, while a 300,000-byte file is copied whole as one shortened
                            // chunk.
                            if (p_blIsPartial)
                            {
                                break;
                            }

                        }
                        catch
                        {
                            // A read or write error stops the copy without logging, and the
                            // partial file stays.
                            break;
                        }
                    }

                    objFStream.Close();
                    objFStream = null;

                    // The source timestamps are applied only when the configuration allows past
                    // dates in the export.
                    if (ConfigurationSettings.IsPastDateAllowedInExport)
                    {
                        try
                        {

                            File.SetLastAccessTime(p_strFolderPath + Path.DirectorySeparatorChar + p_strFileName, objTo.LastAccess);
                            File.SetCreationTime(p_strFolderPath + Path.DirectorySeparatorChar + p_strFileName, objTo.Created);
                            File.SetLastWriteTime(p_strFolderPath + Path.DirectorySeparatorChar + p_strFileName, objTo.Modified);

                            System.IO.FileAttributes attributes = File.GetAttributes(p_strFolderPath + Path.DirectorySeparatorChar + p_strFileName);
                            File.SetAttributes(p_strFolderPath + Path.DirectorySeparatorChar + p_strFileName, attributes);
                        }
                        catch (Exception ex)
                        {
                            Common.LogFile.Error(ex);
                        }
                    }


                    strDestPath = p_strFolderPath + Path.DirectorySeparatorChar + p_strFileName;
                }
            }
            catch (Exception objExc)
            {
                // With reporting on, the failure goes to the failure CSV in the destination
                // folder. With reporting off, it goes to the log.
                if (ConfigurationSettings.IsExportReportGenerated)
                {
                    if (!m_boolIsCSVGenerated)
                    {
                        m_boolIsCSVGenerated = CreateCSVReports(strPath.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar);
                    }

                    bool blNeedToLog = true;

                    if (blNeedToLog)
                    {
                        _csvWriter[0].AddRow(p_strFileName, p_strFolderPath, objExc.Message);
                    }
                }
                else
                {
                    Common.LogFile.Error(objExc.Message);
                    Common.LogFile.Error(objExc.StackTrace);
                }
            }
            return strDestPath;
        }
        
        /// <summary>
        /// Removes the four handlers and then adds them again. Calling this twice on one reader, as
        /// scanPartition does for each partition, therefore leaves one subscription per event.
        /// Delegates compare equal by target and method, so the new delegate instances match the
        /// ones added before, and removing a handler that was never added does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RegisterReaderEvents(ref IStorageReader p_objReader)
        {
            if (p_objReader != null)
            {
                p_objReader.eFileFound -= new FileFound(p_objReader_eFileFound);
                p_objReader.ePartitionFound -= new PartitionFound(p_objReader_epartitionFound);
                p_objReader.eFolderFound -= new FolderFound(p_objReader_eFolderFound);
                p_objReader.eUpdatePercent -= new UpdateProgress(p_objReader_eUpdatePercent);
            }

            if (p_objReader != null)
            {
                p_objReader.eFileFound += new FileFound(p_objReader_eFileFound);
                p_objReader.ePartitionFound += new PartitionFound(p_objReader_epartitionFound);
                p_objReader.eFolderFound += new FolderFound(p_objReader_eFolderFound);
                p_objReader.eUpdatePercent += new UpdateProgress(p_objReader_eUpdatePercent);
            }
        }

        /// <summary>
        /// Looks up one file's details through the reader with the given id. It returns null for an
        /// unknown or null id, for an empty or null result and for any error, which is logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SysFile GetFileObjFromFileID(FileID p_objFileID, String p_strReaderID)
        {
            SysFile oretVal = null;
            FileID[] objArrIDs = null;
            SysFile[] objArrTo = null;
            IStorageReader objReader = null;

            try
            {
                objArrIDs = new FileID[1];
                objArrIDs[0] = p_objFileID;

                if (m_dictReaderIDToReaderObjMap != null && m_dictReaderIDToReaderObjMap.ContainsKey(p_strReaderID))
                    objReader = m_dictReaderIDToReaderObjMap[p_strReaderID];

                if (objReader != null)
                    objArrTo = objReader.GetFiles(objArrIDs);

                // An empty array makes the index throw; the catch logs it and null is returned.
                if (objArrTo != null && objArrTo[0] != null)
                    oretVal = objArrTo[0];
            }
            catch (Exception objExc)
            {
                Common.LogFile.Error(objExc.Message);
                Common.LogFile.Error(objExc.StackTrace);
            }

            return oretVal;
        }

        /// <summary>
        /// Has the reader with the given id list one folder's items. The folder's node number is
        /// placed in Common._m_LstFolderId and Common._resetItemCount is zeroed first. The list is
        /// cleared afterwards and again in the finally block, so it holds an entry only while the
        /// listing runs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void GetFolderItems(String p_strReaderID, SysFolder p_objFolder)
        {
            IStorageReader objReader = null;

            try
            {
                // The folder's own reader lists it; the partition view's reader stands in only
                // when no reader id is passed.
                if (String.IsNullOrEmpty(p_strReaderID))
                    p_strReaderID = m_objStorageReader.ReaderID;

                // An id not in the map leaves objReader null. The call below then throws, and the
                // error is logged.
                if (m_dictReaderIDToReaderObjMap != null && m_dictReaderIDToReaderObjMap.ContainsKey(p_strReaderID))
                    objReader = m_dictReaderIDToReaderObjMap[p_strReaderID];

                Common._m_LstFolderId.Add(p_objFolder.FolderID.FolderNodeNumber.ToString());
                Common._resetItemCount = 0;
                // The listing's outcome is not read here. The method returns nothing.
                objReader.GetFolderFiles(p_objFolder.FolderID);
                Common._m_LstFolderId.Clear();
            }
            catch (Exception objExc)
            {
                Common.LogFile.Error(objExc.Message);
                Common.LogFile.Error(objExc.StackTrace);
            }
            finally
            {
                Common._m_LstFolderId.Clear();
            }
        }

        /// <summary>
        /// Opens a PST, OST, EDB or MBOX file found inside the source in its external viewer,
        /// choosing the viewer by how the file name ends. Other names do nothing. The reader is
        /// given the file as FileToPreview, and the reader's own source path goes to the viewer. A
        /// null file, a null id or an id not in the map returns without doing anything.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OpenMailFileInViewer(SysFile p_objFile, String p_objReaderID)
        {
            String strSrcMailPath = null;
            String strCurrDir = null;
            String strCmd = null;
            String strSeperator = ",";

            IStorageReader objReader = null;

            try
            {
                if (p_objFile != null && p_objReaderID != null)
                {
                    if (m_dictReaderIDToReaderObjMap != null && m_dictReaderIDToReaderObjMap.ContainsKey(p_objReaderID))
                        objReader = m_dictReaderIDToReaderObjMap[p_objReaderID];

                    if (objReader == null)
                        return;

                    // Sets the file on the reader before the viewer starts.
                    objReader.FileToPreview = p_objFile;

                    strSrcMailPath = objReader.FilePath;

                    // Folder of the running assembly. LaunchViewer appends the exe name to it, for
                    // example C:\App\OutlookViewer.exe.
                    strCurrDir = System.Reflection.Assembly.GetExecutingAssembly().Location;
                    strCurrDir = strCurrDir.Substring(0, strCurrDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar));

                    // The match compares the last letters of the lower-cased name, and no dot is
                    // required before them.
                    if (!String.IsNullOrEmpty(p_objFile.Name) && p_objFile.Name.ToLower().EndsWith("pst"))
                    {
                        LaunchViewer(p_objFile, strSrcMailPath, ref strCurrDir, ref strCmd, strSeperator, "OutlookViewer", "OutlookViewer.exe");
                    }
                    else if (!String.IsNullOrEmpty(p_objFile.Name) && p_objFile.Name.ToLower().EndsWith("ost"))
                    {
                        LaunchViewer(p_objFile, strSrcMailPath, ref strCurrDir, ref strCmd, strSeperator, "OSTViewer", "OSTViewer.exe");
                    }
                    else if (!String.IsNullOrEmpty(p_objFile.Name) && p_objFile.Name.ToLower().EndsWith("edb"))
                    {
                        LaunchViewer(p_objFile, strSrcMailPath, ref strCurrDir, ref strCmd, strSeperator, "EDBViewer", "EDBViewer.exe");
                    }
                    else if (!String.IsNullOrEmpty(p_objFile.Name) && p_objFile.Name.ToLower().EndsWith("mbox"))
                    {
                        LaunchViewer(p_objFile, strSrcMailPath, ref strCurrDir, ref strCmd, strSeperator, "MBOXViewer", "MBOXViewer.exe");
                    }
                }
            }
            catch (Exception objExc)
            {
                Common.LogFile.Error(objExc.Message);
                Common.LogFile.Error(objExc.StackTrace);
            }
        }

        /// <summary>
        /// Works like the two-argument overload with two differences. A non-empty p_strSourcePath
        /// replaces the reader's path. A name without an mbox ending still opens the MBOX viewer
        /// when IsMBOXFile finds a marker at the start of p_strSourcePath. The pst, ost and edb
        /// endings are checked first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OpenMailFileInViewer(SysFile p_objFile, String p_objReaderID,String p_strSourcePath)
        {
            String strSrcMailPath = null;
            String strCurrDir = null;
            String strCmd = null;
            String strSeperator = ",";

            IStorageReader objReader = null;

            try
            {
                if (p_objFile != null && p_objReaderID != null)
                {
                    if (m_dictReaderIDToReaderObjMap != null && m_dictReaderIDToReaderObjMap.ContainsKey(p_objReaderID))
                        objReader = m_dictReaderIDToReaderObjMap[p_objReaderID];

                    if (objReader == null)
                        return;

                    objReader.FileToPreview = p_objFile;

                    // The caller's path takes precedence. An empty or null path falls back to the
                    // reader's FilePath.
                    if (String.IsNullOrEmpty(p_strSourcePath))
                        strSrcMailPath = objReader.FilePath;
                    else
                        strSrcMailPath = p_strSourcePath;

                    strCurrDir = System.Reflection.Assembly.GetExecutingAssembly().Location;
                    strCurrDir = strCurrDir.Substring(0, strCurrDir.LastIndexOf(System.IO.Path.DirectorySeparatorChar));

                    if (!String.IsNullOrEmpty(p_objFile.Name) && p_objFile.Name.ToLower().EndsWith("pst"))
                    {
                        LaunchViewer(p_objFile, strSrcMailPath, ref strCurrDir, ref strCmd, strSeperator, "OutlookViewer", "OutlookViewer.exe");
                    }
                    else if (!String.IsNullOrEmpty(p_objFile.Name) && p_objFile.Name.ToLower().EndsWith("ost"))
                    {
                        LaunchViewer(p_objFile, strSrcMailPath, ref strCurrDir, ref strCmd, strSeperator, "OSTViewer", "OSTViewer.exe");
                    }
                    else if (!String.IsNullOrEmpty(p_objFile.Name) && p_objFile.Name.ToLower().EndsWith("edb"))
                    {
                        LaunchViewer(p_objFile, strSrcMailPath, ref strCurrDir, ref strCmd, strSeperator, "EDBViewer", "EDBViewer.exe");
                        
                    }
                    else if (!String.IsNullOrEmpty(p_objFile.Name) && (p_objFile.Name.ToLower().EndsWith("mbox") || IsMBOXFile(p_strSourcePath)))
                    {
                        LaunchViewer(p_objFile, strSrcMailPath, ref strCurrDir, ref strCmd, strSeperator, "MBOXViewer", "MBOXViewer.exe");
                    }
                }
            }
            catch (Exception objExc)
            {
                Common.LogFile.Error(objExc.Message);
                Common.LogFile.Error(objExc.StackTrace);
            }
        }
        /// <summary>
        /// Reads up to 15 bytes from the start of the file and tests them for a mail marker at
        /// index 0. Opening without a share argument uses FileShare.Read, so the open fails while
        /// another process has the file open for writing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool IsMBOXFile(string p_strSourceFile)
        {
            // Only the first 15 bytes are read. A shorter file is filled up with zero bytes,
            // which match no marker, so the index checks stay inside the array.
            using (FileStream objFStream = new FileStream(p_strSourceFile, FileMode.Open, FileAccess.Read))
            {
                // The using block disposes the file stream. The BinaryReader is not disposed
                // separately.
                BinaryReader objBReader = new BinaryReader(objFStream);

                //Reading first 15 bytes of the header
                Byte[] bytHeader = objBReader.ReadBytes(15);
                Array.Resize(ref bytHeader, 15);
                // Index 0 sends IsMBOXMarkerFound into its first branch, which needs no preceding
                // byte.
                Int32 iIndex = 0;

                return IsMBOXMarkerFound(ref bytHeader, ref iIndex);
            }
        }

        /// <summary>
        /// Reports whether a marker starts at p_iIndex. Indexes 0 and 1 are tested without a
        /// preceding byte. From index 2 on, the byte before the index must be 10 or 13. When the
        /// direct test fails, isValidEmlx is tried with the same array and index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Boolean IsMBOXMarkerFound(ref Byte[] p_bytMailData, ref Int32 p_iIndex)
        {
            //Explanation for the condition check below:
            //Checking each bytes in the p_bytMailData array for the occurence of each byte in "From ".
            //If any one of the bytes is not present returning false.
            if (p_iIndex - 2 < 0)//Condition to verify whether the first index is '<' 0
            {                    //This is situation arises when the first content is at position 0 or 1 in the mbox file.
                // At index 0 or 1, only the five bytes starting at the index are compared with 70,
                // 114, 111, 109 and 32. The && chain stops at the first mismatch.
                if (p_bytMailData[p_iIndex] == 70
                    && p_bytMailData[p_iIndex + 1] == 114
                    && p_bytMailData[p_iIndex + 2] == 111 && p_bytMailData[p_iIndex + 3] == 109
                    && p_bytMailData[p_iIndex + 4] == 32)
                    return true;
                else if (isValidEmlx(ref p_bytMailData, ref p_iIndex))
                    return true;
                else
                    return false;
            }
            else
            {
                // Example: index 5 reads byte 4, which must be 10 or 13, and then bytes 5 through
                // 9.
                if ((p_bytMailData[p_iIndex - 1] == 10 || p_bytMailData[p_iIndex - 1] == 13)
                    && p_bytMailData[p_iIndex] == 70
                    && p_bytMailData[p_iIndex + 1] == 114
                    && p_bytMailData[p_iIndex + 2] == 111 && p_bytMailData[p_iIndex + 3] == 109
                    && p_bytMailData[p_iIndex + 4] == 32)
                    return true;
                else if (isValidEmlx(ref p_bytMailData, ref p_iIndex))
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Fallback test that IsMBOXMarkerFound calls with the same array and index. At index 0 or
        /// 1 it accepts any of six byte patterns at fixed offsets from the index. From index 2 on
        /// it repeats IsMBOXMarkerFound's test of a 10 or 13 byte followed by the five-byte
        /// sequence, so the result there equals the direct test.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Boolean isValidEmlx(ref Byte[] p_bytMailData, ref Int32 p_iIndex)
        {
            //Explanation for the condition check below:
            //Checking each bytes in the p_bytMailData array for the occurence of each byte in "From ".
            //If any one of the bytes is not present returning false.

            if (p_iIndex - 2 < 0)//Condition to verify whether the first index is '<' 0
            {                    //This is situation arises when the first content is at position 0 or 1 in the mbox file.
                // The patterns are tried in order. First come the five bytes 70 114 111 109 32 and
                // then the seven bytes 82 101 116 117 114 110 45, both at the index. Next come the
                // six bytes 70 114 111 109 58 32 starting 4 and then 7 after the index, and
                // finally the seven-byte pattern starting 5 and then 6 after. The highest index
                // read is the index plus 12, that is 13 when the index is 1, which lies within the
                // 15 bytes IsMBOXFile supplies.
                if (p_bytMailData[p_iIndex] == 70
                    && p_bytMailData[p_iIndex + 1] == 114
                    && p_bytMailData[p_iIndex + 2] == 111
                    && p_bytMailData[p_iIndex + 3] == 109
                    && p_bytMailData[p_iIndex + 4] == 32)
                    return true;
                else if (p_bytMailData[p_iIndex] == 82
                    && p_bytMailData[p_iIndex + 1] == 101
                    && p_bytMailData[p_iIndex + 2] == 116
                    && p_bytMailData[p_iIndex + 3] == 117
                    && p_bytMailData[p_iIndex + 4] == 114
                    && p_bytMailData[p_iIndex + 5] == 110
                    && p_bytMailData[p_iIndex + 6] == 45)
                    return true;
                else if (p_bytMailData[p_iIndex + 4] == 70
                    && p_bytMailData[p_iIndex + 5] == 114
                    && p_bytMailData[p_iIndex + 6] == 111
                    && p_bytMailData[p_iIndex + 7] == 109
                    && p_bytMailData[p_iIndex + 8] == 58
                    && p_bytMailData[p_iIndex + 9] == 32)
                    return true;
                else if (p_bytMailData[p_iIndex + 7] == 70
                    && p_bytMailData[p_iIndex + 8] == 114
                    && p_bytMailData[p_iIndex + 9] == 111
                    && p_bytMailData[p_iIndex + 10] == 109
                    && p_bytMailData[p_iIndex + 11] == 58
                    && p_bytMailData[p_iIndex + 12] == 32)
                    return true;
                else if (p_bytMailData[p_iIndex + 5] == 82
                    && p_bytMailData[p_iIndex + 6] == 101
                    && p_bytMailData[p_iIndex + 7] == 116
                    && p_bytMailData[p_iIndex + 8] == 117
                    && p_bytMailData[p_iIndex + 9] == 114
                    && p_bytMailData[p_iIndex + 10] == 110
                    && p_bytMailData[p_iIndex + 11] == 45)
                    return true;
                else if (p_bytMailData[p_iIndex + 6] == 82
                    && p_bytMailData[p_iIndex + 7] == 101
                    && p_bytMailData[p_iIndex + 8] == 116
                    && p_bytMailData[p_iIndex + 9] == 117
                    && p_bytMailData[p_iIndex + 10] == 114
                    && p_bytMailData[p_iIndex + 11] == 110
                    && p_bytMailData[p_iIndex + 12] == 45)
                    return true;
                else
                    return false;
            }
            else
            {
                // From index 2 on, this single test decides the result.
                if ((p_bytMailData[p_iIndex - 1] == 10 || p_bytMailData[p_iIndex - 1] == 13)
                    && p_bytMailData[p_iIndex] == 70
                    && p_bytMailData[p_iIndex + 1] == 114
                    && p_bytMailData[p_iIndex + 2] == 111 && p_bytMailData[p_iIndex + 3] == 109
                    && p_bytMailData[p_iIndex + 4] == 32)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Starts a viewer executable from the assembly folder. Its arguments are the source path
        /// and the file, converted to a string by ObjectConverter. The full exe path and the
        /// argument string also go back to the caller through the ref parameters. Errors, including
        /// a missing executable, are logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LaunchViewer(SysFile p_objFile, String p_strSourcePath,
            ref String p_strPath, ref String p_strCmd, String p_strSeperator, 
            String p_strViewerFolder, String p_strViewerExe)
        {
            System.Diagnostics.ProcessStartInfo objProcessStartInfo = null;
            ObjectConverter objObjectConverter = null;

            try
            {
                // Example: C:\App plus OutlookViewer.exe gives C:\App\OutlookViewer.exe. The
                // caller's variable is updated even when the method returns early because the file
                // is null.
                p_strPath = p_strPath + Path.DirectorySeparatorChar + p_strViewerExe;

                if (p_objFile == null)
                    return;

                objObjectConverter = new ObjectConverter();

                // A ReaderStream whose exact type is FileStream is cleared before conversion, so
                // the string is built without it. A stream of a class derived from FileStream is
                // left in place.
                if (p_objFile != null && p_objFile.ReaderStream != null && p_objFile.ReaderStream.GetType() == typeof(FileStream))
                    p_objFile.ReaderStream = null;
                    
                // ObjectConverter turns the source path and the file object into the command-line
                // argument string.
                p_strCmd = objObjectConverter.ObjectToString(p_strSourcePath, p_objFile);

                //Command line object
                objProcessStartInfo = new System.Diagnostics.ProcessStartInfo();

                objProcessStartInfo.Arguments = p_strCmd;
                objProcessStartInfo.FileName = p_strPath;
                // With UseShellExecute false the exe is started directly. FileName must therefore
                // be the full executable path, and no file association is consulted.
                objProcessStartInfo.UseShellExecute = false;


                // The returned Process object is not kept, so the viewer runs independently and
                // its exit is not observed.
                System.Diagnostics.Process.Start(objProcessStartInfo);
            }
            catch (Exception objExc)
            {
                Common.LogFile.Error(objExc.Message);
                Common.LogFile.Error(objExc.StackTrace);
            }
        }

        /// <summary>
        /// Forwards each progress percentage from the reader to the component presenter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void p_objReader_eUpdatePercent(int p_intPercent)
        {
            objFileSystemCompPresenter.SetPercent(p_intPercent);

        }

        /// <summary>
        /// Passes each partition the reader reports to the presenter for display.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void p_objReader_epartitionFound(PartitionInfo p_objPartnInfo)
        {
            objFileSystemCompPresenter.ShowPartitionInfo(p_objPartnInfo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void p_objReader_eFolderFound(SysFolder p_objFolder)
        {
        }

        /// <summary>
        /// During a folder export, copies each reported file as soon as it is found. m_strPath is
        /// normalised to end in one separator (for example "C:\Out\\" becomes "C:\Out\"), and
        /// SaveFile(String, SysFile) recreates the file's folders beneath it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void p_objReader_eFileFound(SysFile p_objFile)
        {
            if (m_SaveFile)
            {
                String FolderPath = m_strPath.TrimEnd(Path.DirectorySeparatorChar);
                FolderPath += Path.DirectorySeparatorChar;
                SaveFile(FolderPath, p_objFile);
            }

        }

        /// <summary>
        /// Shows an open dialog limited to the extension of the "VHDX" entry in
        /// Common.m_objDicDifferentReaders. It returns the chosen path, or an empty string on
        /// cancel. Choosing a file also sets the application's ReaderName, which
        /// GetClassNameFromReaderXMLFile later matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String DoOpenFileDialog()
        {
            String strSelectedFilePath = string.Empty;
            Common.DifferentReaders objDifferentReaders = null;

            Common.m_objDicDifferentReaders.TryGetValue("VHDX", out objDifferentReaders);

            // The selected file type is recorded before the dialog opens, so it is set even when
            // the user cancels.
            Common._strSelectedFileType = ".vhdx";

            OpenFileDialog objOpenFileDialog = new OpenFileDialog();
            // Filter text is the name, " Files(", the extension and ")", then "|" and the
            // extension. Example: a reader named X with extension *.x gives "X Files(*.x)|*.x".
            objOpenFileDialog.Filter = objDifferentReaders.ReaderName + " Files(" + objDifferentReaders.Extension + ")" + "|" + objDifferentReaders.Extension;

            if (DialogResult.OK == objOpenFileDialog.ShowDialog())
            {
                strSelectedFilePath = objOpenFileDialog.FileName;
                // Set only on OK, so a cancelled dialog leaves the earlier reader name in place.
                Common.AppSettings.ReaderName = objDifferentReaders.ReaderName;
            }

            return strSelectedFilePath;
        }

        /// <summary>
        /// Gets one source path, from the add-source view normally or from a file dialog in VHDX
        /// viewer mode. It scans the path with ProcessPartitions, tells the view whether to keep or
        /// drop it, and shows a success or failure alert. It returns an empty list after a scan
        /// attempt and null when no path was chosen.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal List<String> Start()
        {
            List<String> lstPath = null;

            try
            {
                String strSourceFileName = null;

                lstPath = new List<String>();

                //This condition is applicable only when we load the browserview.

                #region Browserview
                if (!Common.AppSettings.IsViewerVHDX)
                {
                    // The add-source presenter is fetched on first use and then kept in the field.
                    if (f_objAddFileSystemViewPresenter == null)
                        f_objAddFileSystemViewPresenter = AddFileSystemViewPresenter.GetPresenterInstance();

                    strSourceFileName = f_objAddFileSystemViewPresenter.GiveSourceFilePath();
                }
                #endregion

                //For the selection of single file.
                if (Common.AppSettings.IsViewerVHDX)
                    strSourceFileName = DoOpenFileDialog();

                // An empty or cancelled choice leaves the list empty. The method then skips
                // scanning and returns null.
                if (!string.IsNullOrEmpty(strSourceFileName))
                    lstPath.Add(strSourceFileName);

                //Procced with Scanning
                if (lstPath != null && lstPath.Count > 0)
                {
                    // ProcessPartitions removes successfully scanned paths from lstPath through
                    // the ref argument, so only failures remain in it afterwards.
                    if (ProcessPartitions(ref lstPath))
                    {
                        if (!Common.AppSettings.IsViewerVHDX)
                            if (f_objAddFileSystemViewPresenter != null)
                                f_objAddFileSystemViewPresenter.addSourceFilePathIfScanningSuccess(strSourceFileName);

                        // The alert title is the company and product names joined by a space.
                        SysUtil.ShowAlert(Common.AppSettings.Company + " " + Common.AppSettings.Product, Common.Message.SCAN_SUCCESS, Choice.OK, IconType.INFORMATION);
                    }
                    else
                    {
                        if (!Common.AppSettings.IsViewerVHDX)
                            if (f_objAddFileSystemViewPresenter != null)
                                f_objAddFileSystemViewPresenter.removeSourceFilePathIfScanningFails(strSourceFileName);

                        SysUtil.ShowAlert(Common.AppSettings.Company + " " + Common.AppSettings.Product, Common.Message.SCAN_FAILED, Choice.OK, IconType.INFORMATION);
                    }

                    if (lstPath != null)
                    {
                        // Copies the remaining paths, which are the ones not scanned successfully,
                        // for RemoveFailedFileFrmCollection. After a full success this copy is
                        // empty.
                        List<String> lstAddedFiles = new List<string>();

                        foreach (String strAddedFile in lstPath)
                            lstAddedFiles.Add(strAddedFile);

                        if (!Common.AppSettings.IsViewerVHDX)
                            if (f_objAddFileSystemViewPresenter != null)
                                f_objAddFileSystemViewPresenter.RemoveFailedFileFrmCollection(lstAddedFiles);

                        // The list is emptied before it is returned, so a caller that scanned gets
                        // an empty, non-null list.
                        lstPath.Clear();
                    }
                }
                else
                    lstPath = null;

            }
            catch (Exception objExc)
            {
                Common.LogFile.Error(objExc.Message);
                Common.LogFile.Error(objExc.StackTrace);
            }

            return lstPath;
        }

        /// <summary>
        /// Fetches the add-source presenter into the field and asks it for a source path. The
        /// returned path is not used here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FileAddDialogThread()
        {
            f_objAddFileSystemViewPresenter = AddFileSystemViewPresenter.GetPresenterInstance();

            f_objAddFileSystemViewPresenter.GiveSourceFilePath();
        }

        /// <summary>
        /// Creates, registers and scans one reader per path. Each reader is recorded in
        /// Common._readerIdAndFileName, shown as a file node and added to the map before its scan.
        /// Paths that scan successfully are removed from the list, so the caller sees only
        /// failures. The result is true only when no path failed. An error on one path is logged
        /// and the loop moves on to the next.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Boolean ProcessPartitions(ref List<String> p_lstPath)
        {
            PartitionInfo[] objArrMultiSessionPartitions = null;
            TORTEZA.StorageReaderManager.StorageReaderManager objReaderManager = null;
            StorageReaderParams objReaderParams = null;
            StorageParams objStorageParams = null;
            FileSystemReaderParams objReaderAdaptorParams = null;
            String strFactoryClassName = null;
            String strDllPath = null;
            Object[] objArrParams = null;
            IStorageReader objStorageReader = null;
            FSReaderScanParams objFSReaderScanParams = null;
            // Starts true and can only turn false, so a single failed path makes the whole result
            // false.
            Boolean isRetval = true;

            List<string> ToBeRemovedItem = null;
            try
            {
                // A null list skips the loop and ToBeRemovedItem stays null. The removal loop
                // below then throws, and the outer catch returns false.
                if (p_lstPath != null)
                {
                    ToBeRemovedItem = new List<String>();

                    foreach (String strPath in p_lstPath)
                    {
                        try
                        {
                            objReaderAdaptorParams = new FileSystemReaderParams();
                            objStorageParams = new StorageParams();

                            objReaderAdaptorParams.DriveFilePath = strPath;
                            objStorageParams.FileSystemReaderParams = objReaderAdaptorParams;
                            
                            // The reader descriptor XML is read again for every path.
                            GetClassNameFromReaderXMLFile(out strFactoryClassName, out strDllPath);

                            objArrParams = new Object[1] { objStorageParams };

                            objReaderParams = new StorageReaderParams();
                            objReaderParams.DllPath = strDllPath;
                            objReaderParams.FactoryClassName = strFactoryClassName;
                            objReaderParams.Parameters = objArrParams;

                            objFSReaderScanParams = new FSReaderScanParams();
                            // The view's filter is applied only outside VHDX viewer mode.
                            // Otherwise the scan uses default parameters.
                            if (!Common.AppSettings.IsViewerVHDX)
                                if (f_objAddFileSystemViewPresenter != null)
                                    objFSReaderScanParams.ScanFilter = f_objAddFileSystemViewPresenter.objScanFilter;

                            objReaderManager = new TORTEZA.StorageReaderManager.StorageReaderManager();
                            
                            objStorageReader = objReaderManager.GetStorageReader(objReaderParams);
                            // Records the reader's id together with its source file path in
                            // Common._readerIdAndFileName.
                            Common._readerIdAndFileName.Add(objStorageReader.ReaderID, objStorageReader.FilePath);
                            if (objStorageReader == null)
                            {
                                isRetval = false;
                                continue;
                            }

                            // The component presenter is fetched on first use, so AddFileNode and
                            // the event handlers have a target.
                            if (objFileSystemCompPresenter == null)
                                objFileSystemCompPresenter = FileSystemUIComponentPresenter.GetPresenterInstance();
                            objFileSystemCompPresenter.AddFileNode(objStorageReader.FilePath, objStorageReader.ReaderID);
                            // Dictionary.Add throws on a duplicate id. The catch below then marks
                            // this path as failed, and it is not scanned.
                            m_dictReaderIDToReaderObjMap.Add(objStorageReader.ReaderID.ToString(), objStorageReader);

                            // Handlers are attached before Scan, so events raised during the scan
                            // reach the presenter.
                            RegisterReaderEvents(ref objStorageReader);

                            // Scan's boolean result decides success. Only successful paths are
                            // queued for removal.
                            if (!objStorageReader.Scan(objFSReaderScanParams))
                                isRetval = false;
                            else
                                ToBeRemovedItem.Add(strPath);
                        }
                        catch (Exception objExc)
                        {
                            // A failure on one path marks the whole run as failed but leaves that
                            // path in the list.
                            isRetval = false;
                            Common.LogFile.Error("Inner exception while scanning " + strPath + " file..!!!");
                            LogError(objExc);
                            continue;
                        }
                    }
                }

                // Removal happens after the loop because changing p_lstPath while foreach
                // enumerates it would throw.
                foreach (String strPath in ToBeRemovedItem)
                {
                    if (p_lstPath.Contains(strPath))
                        p_lstPath.Remove(strPath);
                }
            }
            catch (Exception objExc)
            {
                isRetval = false;
                Common.LogFile.Error(objExc.Message);
                Common.LogFile.Error(objExc.StackTrace);
            }

            return isRetval;
        }

        /// <summary>
        /// Logs the message and stack trace of an exception. A null exception logs nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LogError(Exception p_objExc)
        {
            if (p_objExc != null)
            {
                Common.LogFile.Error(p_objExc.Message);
                Common.LogFile.Error(p_objExc.StackTrace);
            }
        }

        /// <summary>
        /// Replaces each character that Path.GetInvalidFileNameChars reports with '_'. Example on
        /// Windows: a:b?.txt becomes a_b_.txt. Both separators are in that set on Windows, so there
        /// the result is a single path segment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static String RemoveInvalidCharsFromFileName(String filename)
        {
            String strFileName = filename;

            foreach (char c in Path.GetInvalidFileNameChars())
            {
                strFileName = strFileName.Replace(c, '_');
            }

            return strFileName;
        }

        /// <summary>
        /// Copies one file into the export tree. CreateDir recreates the file's stored folder path
        /// under p_strPath, the name is cleaned, and a free name with (1), (2) and so on is chosen
        /// when needed. The bytes are then copied in 512 KB chunks with progress sent to the
        /// presenter. Returns true once the copy loop ends, including after a stop through
        /// blStopExport, and false for missing arguments, a set m_StopExtract or a failure.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool SaveFile(String p_strPath, FileID p_objFileID)
        {
            Boolean bSaveSuccess = false;
            FileStream objFStream = null;

            Int64 intBuffLen = 0;
            Int32 iReadLen = 0;
            FileID[] objArrIDs = null;
            SysFile[] objArrTo = null;
            SysFile objTo = null;

            Int64 intBytesWrote = 0;
            Byte[] btArrBuffer = null;
            String strFileToWrite = null;
            Int32 iPercent = 0;
            Int32 iLastPercent = 0;
            // Keeps the export root, because p_strPath is reassigned below. The failure CSV is
            // created in this folder.
            String strFullPath = p_strPath;
            try
            {
                if (String.IsNullOrEmpty(p_strPath) || p_objFileID == null)
                    return bSaveSuccess;

                objArrIDs = new FileID[1];
                objArrIDs[0] = p_objFileID;

                // The file's parent folder carries the reader id. When it is missing or not in the
                // map, m_StorageReader keeps the reader it last held, and that reader fetches the
                // file.
                if (m_dictReaderIDToReaderObjMap != null && p_objFileID != null && p_objFileID.ParentFolderID != null
                    && !String.IsNullOrEmpty(p_objFileID.ParentFolderID.ReaderID) && m_dictReaderIDToReaderObjMap.ContainsKey(p_objFileID.ParentFolderID.ReaderID))
                    m_StorageReader = m_dictReaderIDToReaderObjMap[p_objFileID.ParentFolderID.ReaderID];

                // Asks the current reader for the file's details by id.
                objArrTo = m_StorageReader.GetFiles(objArrIDs);

                // Only the first result is used. Its ActualSize feeds the free-space check that
                // follows. That check runs through Invoke on the component's own thread when this
                // method runs on another thread, and it waits until the check finishes.
                objTo = objArrTo[0];

                //Checking space available to save the file. If No display a message box.
                if (objFileSystemCompPresenter.objFileSystemComponent.InvokeRequired)
                    objFileSystemCompPresenter.objFileSystemComponent.Invoke(new CheckForFreeDriveSpace(objFileSystemCompPresenter.objFileSystemComponent.checkForFreeSpaceOnDrive), new object[] { p_strPath, objTo.ActualSize });
                else
                    objFileSystemCompPresenter.objFileSystemComponent.checkForFreeSpaceOnDrive(p_strPath, objTo.ActualSize);

                //Here FolderPath includes a Partition label, Volume label and the filename. Eg., If you come across a subdirectory 
                //named 'Settings' in the mail file PartitionA5/Unnamed Volume/Settings/IE8/Main. To do a substring from the begining to 
                //the last occurence of Path.DirectorySeparator 
                String FolderPath = objTo.FolderPath.Substring(0, objTo.FolderPath.LastIndexOf("\\"));

                // Example: a stored FolderPath of A\B\file.txt is cut to A\B, and with root C:\Out
                // CreateDir returns C:\Out\A\B after creating both levels. A FolderPath without a
                // backslash makes LastIndexOf return -1, Substring throws, and the catch reports
                // it.
                p_strPath = CreateDir(p_strPath, FolderPath);

                strFileToWrite = RemoveInvalidCharsFromFileName(objTo.Name);

                // During a folder export, the presenter shows the file and its destination folder
                // and resets progress to 0.
                if (this.m_SaveFile)
                {
                    objFileSystemCompPresenter.ShowFileInfo(objTo, p_strPath);
                    objFileSystemCompPresenter.ShowFileProgress(0);
                }

                // Example: if report.pdf exists, report(1).pdf is tried, then report(2).pdf, until
                // a name is free. The numbered candidates are built from the parts of objTo.Name,
                // not from the cleaned strFileToWrite.
                if (File.Exists((p_strPath + Path.DirectorySeparatorChar + strFileToWrite)))
                {
                    Int32 iCopyIndex = 1;
                    String strFileExtn = Path.GetExtension(objTo.Name);
                    String strFileName = Path.GetFileNameWithoutExtension(objTo.Name);

                    while (File.Exists((p_strPath + Path.DirectorySeparatorChar + strFileName + "(" + iCopyIndex.ToString() + ")" + strFileExtn)))
                    {
                        iCopyIndex++;
                    }

                    p_strPath = p_strPath + Path.DirectorySeparatorChar + strFileName + "(" + iCopyIndex.ToString() + ")" + strFileExtn;
                }
                else
                    p_strPath = p_strPath + Path.DirectorySeparatorChar + strFileToWrite;

                // Re-checks that the chosen name is free. A stop set on the presenter skips the
                // copy, and the result stays false.
                if (!File.Exists(p_strPath) && !objFileSystemCompPresenter.m_StopExtract)
                {
                    // The name was just chosen as unused, so Append starts an empty file.
                    objFStream = new FileStream(p_strPath, FileMode.Append, FileAccess.Write);


                    //Writing in Kilo bytes. So, (8 * 1024 * 64) = 512 KB.
                    iReadLen = 8 * 1024 * 64;

                    // The counter is Int64, so offsets beyond 2 GB are passed correctly to Read.
                    while (intBytesWrote < objTo.ActualSize)
                    {
                        // A stop leaves the partial file in place. The code after the loop still
                        // runs and the result is true.
                        if (blStopExport)
                        {
                            break;
                        }

                        // Example: ActualSize 1,000,000 is read as 524288 bytes and then 475712
                        // bytes.
                        if ((objTo.ActualSize - intBytesWrote) < iReadLen)
                        {
                            iReadLen = Convert.ToInt32(objTo.ActualSize - intBytesWrote);
                        }

                        // Read returns the count it read and its own buffer. The whole buffer is
                        // written below.
                        intBuffLen = m_StorageReader.Read(objTo.FileID, out btArrBuffer, intBytesWrote, iReadLen);

                        objFStream.Write(btArrBuffer, 0, btArrBuffer.Length);

                        intBytesWrote += intBuffLen;

                        // Example: 262144 of 1,000,000 bytes gives 26.2144, truncated to 26. The
                        // presenter is called only when this whole number rises.
                        iPercent = (Int32)(((float)intBytesWrote / (float)objTo.ActualSize) * 100);

                        if (iPercent > iLastPercent)
                        {
                            objFileSystemCompPresenter.ShowFileProgress(iPercent);
                            iLastPercent = iPercent;
                        }
                    }

                    // Resets the static m_objActiveTransferFile on the PrinoVex StorageReader to a
                    // new empty SysFile once this file's bytes are done.
                    PrinoVex.Storage.StorageReader.m_objActiveTransferFile = null;
                    PrinoVex.Storage.StorageReader.m_objActiveTransferFile = new SysFile();

                    // Closing flushes any buffered bytes before the timestamps are set, so that
                    // flush cannot overwrite the copied LastWriteTime afterwards.
                    objFStream.Close();
                    objFStream = null;

                    bSaveSuccess = true;

                    // When configured, the source file's access, creation and write times are
                    // applied. A failure is logged and the result stays true.
                    if (ConfigurationSettings.IsPastDateAllowedInExport)
                    {
                        try
                        {
                            File.SetLastAccessTime(p_strPath, objTo.LastAccess);
                            File.SetCreationTime(p_strPath, objTo.Created);
                            File.SetLastWriteTime(p_strPath, objTo.Modified);

                            System.IO.FileAttributes attributes = File.GetAttributes(p_strPath);
                            File.SetAttributes(p_strPath, attributes);
                        }
                        catch (Exception ex)
                        {
                            Common.LogFile.Error(ex);
                        }
                    }
                }


            }
            catch (Exception objExc)
            {
                if (ConfigurationSettings.IsExportReportGenerated)
                {
                    if (!m_boolIsCSVGenerated)
                    {
                        // CreateCSVReports gets the export root exactly as the caller passed it,
                        // with no separator added.
                        m_boolIsCSVGenerated = CreateCSVReports(strFullPath);
                    }

                    bool blNeedToLog = true;

                    if (blNeedToLog)
                    {
                        // Nothing is recorded when the failure happened before the file's details
                        // were fetched.
                        if (objTo != null)
                        {
                            // A NullReferenceException, recognised by its English message text, is
                            // recorded as a disk read error. Any other error keeps its own
                            // message.
                            if (objExc.Message.Contains("Object reference not set to an instance of an object."))
                                _csvWriter[0].AddRow(objTo.Name, p_strPath, "An error was encountered while reading from the physical disk");
                            else
                                _csvWriter[0].AddRow(objTo.Name, p_strPath, objExc.Message);

                        }
                    }
                }
                else
                {
                    Common.LogFile.Error(objExc.Message);
                    Common.LogFile.Error(objExc.StackTrace);
                }
            }
            finally
            {
                // The destination file is closed also when the copy failed.
                if (objFStream != null)
                    objFStream.Close();
            }

            return bSaveSuccess;
        }

        /// <summary>
        /// Works like SaveFile(String, FileID), but the file is fetched by its id together with its
        /// folder path through the PrinoVex StorageReader, each read also passes that folder path,
        /// and a read that returns -1 stops the copy. p_objFile's events route here from
        /// p_objReader_eFileFound during SaveFolder.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool SaveFile(String p_strPath, SysFile p_objFile)
        {
            Boolean bSaveSuccess = false;
            FileStream objFStream = null;

            Int64 intBuffLen = 0;
            Int32 iReadLen = 0;
            FileID[] objArrIDs = null;
            SysFile[] objArrTo = null;
            SysFile objTo = null;

            Int64 intBytesWrote = 0;
            Byte[] btArrBuffer = null;
            String strFileToWrite = null;
            Int32 iPercent = 0;
            Int32 iLastPercent = 0;

            // Keeps the export root for the failure CSV, because p_strPath is reassigned below.
            String strFullPath = p_strPath;
            
            try
            {
                
                // Read before the argument check, so a null p_objFile throws into the catch. objTo
                // is still null there, so no row is written.
                FileID objFileID = p_objFile.FileID;

                if (String.IsNullOrEmpty(p_strPath) || objFileID == null)
                    return bSaveSuccess;

                objArrIDs = new FileID[1];
                objArrIDs[0] = objFileID;

                // Chooses the reader named by the file's parent folder. Otherwise m_StorageReader
                // keeps its current reader.
                if (m_dictReaderIDToReaderObjMap != null && objFileID != null && objFileID.ParentFolderID != null
                                    && !String.IsNullOrEmpty(objFileID.ParentFolderID.ReaderID) && m_dictReaderIDToReaderObjMap.ContainsKey(objFileID.ParentFolderID.ReaderID))
                    m_StorageReader = m_dictReaderIDToReaderObjMap[objFileID.ParentFolderID.ReaderID];

                // The lookup key is the file's id paired with its folder path.
                KeyValuePair<FileID, String> objKeyvalue = new KeyValuePair<FileID, String>(p_objFile.FileID, p_objFile.FolderPath);
                List<KeyValuePair<FileID, String>> objkeyvaluelist = new List<KeyValuePair<FileID, String>>();
                objkeyvaluelist.Add(objKeyvalue);

                // This overload is only usable with the PrinoVex StorageReader, because it passes
                // the folder path along with the id. Any other reader type throws
                // InvalidCastException, which is caught below.
                objArrTo = ((PrinoVex.Storage.StorageReader)m_StorageReader).GetFiles(objkeyvaluelist);

                // Only the first result is used. Its size drives the free-space check and the copy
                // loop.
                objTo = objArrTo[0];

                //Checking space available to save the file. If No display a message box.
                if (objFileSystemCompPresenter.objFileSystemComponent.InvokeRequired)
                    objFileSystemCompPresenter.objFileSystemComponent.Invoke(new CheckForFreeDriveSpace(objFileSystemCompPresenter.objFileSystemComponent.checkForFreeSpaceOnDrive), new object[] { p_strPath, objTo.ActualSize });
                else
                    objFileSystemCompPresenter.objFileSystemComponent.checkForFreeSpaceOnDrive(p_strPath, objTo.ActualSize);

                //Here FolderPath includes a Partition label, Volume label and the filename. Eg., If you come across a subdirectory 
                //named 'Settings' in the mail file PartitionA5/Unnamed Volume/Settings/IE8/Main. To do a substring from the begining to 
                //the last occurence of Path.DirectorySeparator 
                String FolderPath = objTo.FolderPath.Substring(0, objTo.FolderPath.LastIndexOf("\\"));

                // Recreates the file's stored folders, without the file name, under the export
                // root.
                p_strPath = CreateDir(p_strPath, FolderPath);

                strFileToWrite = RemoveInvalidCharsFromFileName(objTo.Name);

                if (this.m_SaveFile)
                {
                    objFileSystemCompPresenter.ShowFileInfo(objTo, p_strPath);
                    objFileSystemCompPresenter.ShowFileProgress(0);
                }
                
                //Here files are saved in the destination path.
                if (File.Exists((p_strPath + Path.DirectorySeparatorChar + strFileToWrite)))
                {
                    Int32 iCopyIndex = 1;
                    String strFileExtn = Path.GetExtension(objTo.Name);
                    String strFileName = Path.GetFileNameWithoutExtension(objTo.Name);

                    while (File.Exists((p_strPath + Path.DirectorySeparatorChar + strFileName + "(" + iCopyIndex.ToString() + ")" + strFileExtn)))
                    {
                        iCopyIndex++;
                    }

                    p_strPath = p_strPath + Path.DirectorySeparatorChar + strFileName + "(" + iCopyIndex.ToString() + ")" + strFileExtn;
                }
                else
                    p_strPath = p_strPath + Path.DirectorySeparatorChar + strFileToWrite;

                // A stop set on the presenter skips the copy and leaves the result false.
                if (!File.Exists(p_strPath) && !objFileSystemCompPresenter.m_StopExtract)
                {
                    objFStream = new FileStream(p_strPath, FileMode.Append, FileAccess.Write);

                    //Writing in Kilo bytes. So, (8 * 1024 * 64) = 512 KB.
                    iReadLen = 8 * 1024 * 64;

                    while (intBytesWrote < objTo.ActualSize)
                    {

                        if (blStopExport)
                        {
                            break;
                        }


                        // The cast is safe for this comparison, because the difference is below
                        // iReadLen, which is an Int32.
                        if ((objTo.ActualSize - intBytesWrote) < iReadLen)
                        {
                            iReadLen = Convert.ToInt32(objTo.ActualSize - intBytesWrote);
                        }

                        // This reader overload takes the folder path with every read.
                        intBuffLen = ((PrinoVex.Storage.StorageReader)m_StorageReader).Read(objTo.FileID, out btArrBuffer, intBytesWrote, iReadLen, objTo.FolderPath);

                        // A return of -1 ends the copy. The partial file stays and the method
                        // still returns true.
                        if (intBuffLen == -1)
                        {
                            break;
                        }

                        objFStream.Write(btArrBuffer, 0, btArrBuffer.Length);

                        intBytesWrote += intBuffLen;

                        // Whole-number percent of bytes copied. The view is refreshed only when
                        // this rises above the last value shown, which limits calls to at
                        // most 100 per file.
                        iPercent = (Int32)(((float)intBytesWrote / (float)objTo.ActualSize) * 100);

                        if (iPercent > iLastPercent)
                        {
                            objFileSystemCompPresenter.ShowFileProgress(iPercent);
                            iLastPercent = iPercent;
                        }
                    }

                    //Setting the object to null to indicate that the current file
                    //has been closed, then re-initializing it.
                    PrinoVex.Storage.StorageReader.m_objActiveTransferFile = null;
                    PrinoVex.Storage.StorageReader.m_objActiveTransferFile = new SysFile();

                    // Closing flushes the data before the timestamps are applied.
                    objFStream.Close();
                    objFStream = null;

                    bSaveSuccess = true;

                    if (ConfigurationSettings.IsPastDateAllowedInExport)
                    {
                        try
                        {

                            File.SetLastAccessTime(p_strPath, objTo.LastAccess);
                            File.SetCreationTime(p_strPath, objTo.Created);
                            File.SetLastWriteTime(p_strPath, objTo.Modified);

                            System.IO.FileAttributes attributes = File.GetAttributes(p_strPath);
                            File.SetAttributes(p_strPath, attributes);
                        }
                        catch (Exception ex)
                        {
                            Common.LogFile.Error(ex);
                        }
                    }
                }
            }
            catch (Exception objExc)
            {
                if (ConfigurationSettings.IsExportReportGenerated)
                {
                    if (!m_boolIsCSVGenerated)
                    {
                        // The report lands in the export root as passed by the caller.
                        m_boolIsCSVGenerated = CreateCSVReports(strFullPath);
                    }

                    bool blNeedToLog = true;

                    if (blNeedToLog)
                    {
                        if (objTo != null)
                        {
                            if (objExc.Message.Contains("Object reference not set to an instance of an object."))
                                _csvWriter[0].AddRow(objTo.Name, p_strPath, "An error was encountered while reading from the physical disk");
                            else
                                _csvWriter[0].AddRow(objTo.Name, p_strPath, objExc.Message);

                        }
                    }
                }
                else
                {
                    Common.LogFile.Error(objExc.Message);
                    Common.LogFile.Error(objExc.StackTrace);
                }
            }
            finally
            {
                // The destination file is closed also when the copy failed.
                if (objFStream != null)
                    objFStream.Close();
            }

            return bSaveSuccess;
        }

        /// <summary>
        /// A variant of SaveFile(String, SysFile) for callers that have only an id and a folder
        /// path. The caller's FolderPath goes with the id into GetFiles. The destination folders
        /// come from the FolderPath the reader returns on the result, which may differ from the one
        /// passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool SaveFile(String p_strPath, FileID p_objFileID, String FolderPath)
        {
            Boolean bSaveSuccess = false;
            FileStream objFStream = null;

            Int64 intBuffLen = 0;
            Int32 iReadLen = 0;
            FileID[] objArrIDs = null;
            SysFile[] objArrTo = null;
            SysFile objTo = null;

            Int64 intBytesWrote = 0;
            Byte[] btArrBuffer = null;
            String strFileToWrite = null;
            Int32 iPercent = 0;
            Int32 iLastPercent = 0;
            // Keeps the export root for the failure report, because p_strPath changes below.
            String strFullPath = p_strPath;
            try
            {
                if (String.IsNullOrEmpty(p_strPath) || p_objFileID == null)
                    return bSaveSuccess;

                objArrIDs = new FileID[1];
                objArrIDs[0] = p_objFileID;

                // Uses the reader named by the parent folder when it is present in the map.
                if (m_dictReaderIDToReaderObjMap != null && p_objFileID != null && p_objFileID.ParentFolderID != null
                    && !String.IsNullOrEmpty(p_objFileID.ParentFolderID.ReaderID) && m_dictReaderIDToReaderObjMap.ContainsKey(p_objFileID.ParentFolderID.ReaderID))
                    m_StorageReader = m_dictReaderIDToReaderObjMap[p_objFileID.ParentFolderID.ReaderID];

                KeyValuePair<FileID, String> objKeyvalue = new KeyValuePair<FileID, String>(p_objFileID, FolderPath);
                List<KeyValuePair<FileID, String>> objkeyvaluelist = new List<KeyValuePair<FileID, String>>();
                objkeyvaluelist.Add(objKeyvalue);

                // The cast requires the PrinoVex StorageReader. The caller's FolderPath is passed
                // with the id so the reader can locate the file.
                objArrTo = ((PrinoVex.Storage.StorageReader)m_StorageReader).GetFiles(objkeyvaluelist);

                // Only the first result is used. Its size is checked against free space first.
                objTo = objArrTo[0];
                //Checking space available to save the file. If No display a message box.
                if (objFileSystemCompPresenter.objFileSystemComponent.InvokeRequired)
                    objFileSystemCompPresenter.objFileSystemComponent.Invoke(new CheckForFreeDriveSpace(objFileSystemCompPresenter.objFileSystemComponent.checkForFreeSpaceOnDrive), new object[] { p_strPath, objTo.ActualSize });
                else
                    objFileSystemCompPresenter.objFileSystemComponent.checkForFreeSpaceOnDrive(p_strPath, objTo.ActualSize);

                //Here FolderPath includes a Partition label, Volume label and the filename. Eg., If you come across a subdirectory 
                //named 'Settings' in the mail file PartitionA5/Unnamed Volume/Settings/IE8/Main. To do a substring from the begining to 
                //the last occurence of Path.DirectorySeparator 
                String FolderPathData = objTo.FolderPath.Substring(0, objTo.FolderPath.LastIndexOf("\\"));

                // Builds the destination folders from the reader's folder path, without the file
                // name.
                p_strPath = CreateDir(p_strPath, FolderPathData);

                strFileToWrite = RemoveInvalidCharsFromFileName(objTo.Name);

                if (this.m_SaveFile)
                {
                    objFileSystemCompPresenter.ShowFileInfo(objTo, p_strPath);
                    objFileSystemCompPresenter.ShowFileProgress(0);
                }

                // A name already taken gets (1), (2) and so on, as in the other overloads.
                if (File.Exists((p_strPath + Path.DirectorySeparatorChar + strFileToWrite)))
                {
                    Int32 iCopyIndex = 1;
                    String strFileExtn = Path.GetExtension(objTo.Name);
                    String strFileName = Path.GetFileNameWithoutExtension(objTo.Name);

                    while (File.Exists((p_strPath + Path.DirectorySeparatorChar + strFileName + "(" + iCopyIndex.ToString() + ")" + strFileExtn)))
                    {
                        iCopyIndex++;
                    }

                    p_strPath = p_strPath + Path.DirectorySeparatorChar + strFileName + "(" + iCopyIndex.ToString() + ")" + strFileExtn;
                }
                else
                    p_strPath = p_strPath + Path.DirectorySeparatorChar + strFileToWrite;

                // Skipped when the presenter has asked extraction to stop. The result then stays
                // false.
                if (!File.Exists(p_strPath) && !objFileSystemCompPresenter.m_StopExtract)
                {
                    objFStream = new FileStream(p_strPath, FileMode.Append, FileAccess.Write);


                    //Writing in Kilo bytes. So, (8 * 1024 * 64) = 512 KB.
                    iReadLen = 8 * 1024 * 64;

                    while (intBytesWrote < objTo.ActualSize)
                    {
                        if (blStopExport)
                        {
                            break;
                        }
                        if ((objTo.ActualSize - intBytesWrote) < iReadLen)
                        {
                            iReadLen = Convert.ToInt32(objTo.ActualSize - intBytesWrote);
                        }

                        intBuffLen = ((PrinoVex.Storage.StorageReader)m_StorageReader).Read(objTo.FileID, out btArrBuffer, intBytesWrote, iReadLen, objTo.FolderPath);

                        // A return of -1 from this reader overload stops the copy, as in
                        // SaveFile(String, SysFile).
                        if (intBuffLen == -1)
                        {
                            break;
                        }

                        objFStream.Write(btArrBuffer, 0, btArrBuffer.Length);

                        intBytesWrote += intBuffLen;

                        // Whole-number percent, sent to the presenter only when it rises.
                        iPercent = (Int32)(((float)intBytesWrote / (float)objTo.ActualSize) * 100);

                        if (iPercent > iLastPercent)
                        {
                            objFileSystemCompPresenter.ShowFileProgress(iPercent);
                            iLastPercent = iPercent;
                        }
                    }

                    //Setting the object to null to indicate that the current file
                    //has been closed, then re-initializing it.
                    PrinoVex.Storage.StorageReader.m_objActiveTransferFile = null;
                    PrinoVex.Storage.StorageReader.m_objActiveTransferFile = new SysFile();

                    objFStream.Close();
                    objFStream = null;

                    bSaveSuccess = true;

                    if (ConfigurationSettings.IsPastDateAllowedInExport)
                    {
                        try
                        {

                            File.SetLastAccessTime(p_strPath, objTo.LastAccess);
                            File.SetCreationTime(p_strPath, objTo.Created);
                            File.SetLastWriteTime(p_strPath, objTo.Modified);

                            System.IO.FileAttributes attributes = File.GetAttributes(p_strPath);
                            File.SetAttributes(p_strPath, attributes);
                        }
                        catch (Exception ex)
                        {
                            Common.LogFile.Error(ex);
                        }

                    }
                }
            }
            catch (Exception objExc)
            {
                if (ConfigurationSettings.IsExportReportGenerated)
                {
                    if (!m_boolIsCSVGenerated)
                    {
                        // The failure report is created in the export root as the caller passed
                        // it.
                        m_boolIsCSVGenerated = CreateCSVReports(strFullPath);
                    }

                    bool blNeedToLog = true;

                    if (blNeedToLog)
                    {
                        if (objTo != null)
                        {
                            if (objExc.Message.Contains("Object reference not set to an instance of an object."))
                                _csvWriter[0].AddRow(objTo.Name, p_strPath, "An error was encountered while reading from the physical disk");
                            else
                                _csvWriter[0].AddRow(objTo.Name, p_strPath, objExc.Message);

                        }
                    }
                }
                else
                {
                    Common.LogFile.Error(objExc.Message);
                    Common.LogFile.Error(objExc.StackTrace);
                }
            }
            finally
            {
                // The destination file is closed also when the copy failed.
                if (objFStream != null)
                    objFStream.Close();
            }

            return bSaveSuccess;
        }

        /// <summary>
        /// Replaces characters from Path.GetInvalidPathChars with '_'. A null input throws inside
        /// the loop; the error is logged and null is returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String removeInvalidPathChars(String p_inputStr)
        {
            try
            {
                foreach (char c in Path.GetInvalidPathChars())
                {
                    p_inputStr = p_inputStr.Replace(c, '_');
                }
            }
            catch (Exception objExc)
            {
                Common.LogFile.Error(objExc.Message);
                Common.LogFile.Error(objExc.StackTrace);
            }

            return p_inputStr;
        }

        /// <summary>
        /// Creates the destination root and then one directory per segment of the stored folder
        /// path beneath it, returning the deepest folder reached. Example: root C:\Out\ and A\B:C
        /// give C:\Out\A\B_C on Windows. A failure with reporting on sends an over-long path to
        /// root\CDTPL with a long-path CSV row. Any other failure adds a failure CSV row and
        /// returns the path built so far. With reporting off, the failure is only logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private String CreateDir(String p_strDestPath, String p_strFilePath)
        {
            String strDestPath = p_strDestPath;

            String[] FolderPaths = null;


            // Only when both arguments are empty is the root returned untouched. A null folder
            // path with a root set reaches Split, throws, and ends in the catch with the trimmed
            // root as the result. An empty folder path splits into one empty segment and returns
            // the root.
            if (String.IsNullOrEmpty(p_strFilePath) && String.IsNullOrEmpty(p_strDestPath))
                return strDestPath;

            try
            {
                // Trailing separators are removed so that each join below adds exactly one.
                strDestPath = strDestPath.TrimEnd(Path.DirectorySeparatorChar);
                if (!Directory.Exists(strDestPath))
                    Directory.CreateDirectory(strDestPath);

                // Each segment becomes one directory level. Empty segments from leading, trailing
                // or doubled separators are skipped, and characters invalid in file names are
                // replaced with '_' before each level is created. A segment that would not lead
                // into the level before it ("." or "..") is skipped too, so every level stays
                // inside the destination. Stored paths use '\' on every system.
                FolderPaths = p_strFilePath.Split('\\', Path.DirectorySeparatorChar);

                if ((FolderPaths != null) && (FolderPaths.Length != 0))
                {
                    String strSafeFolderName;

                    foreach (String strFolderName in FolderPaths)
                    {
                        if (strFolderName.Equals(""))
                        {
                            continue;
                        }

                        if (!String.IsNullOrEmpty(strFolderName))
                        {
                            // Example: root C:\Out with segment ".." resolves to C:\, and with "."
                            // resolves to C:\Out. Neither starts with C:\Out\, so both are
                            // skipped. The ordinal comparison is case-sensitive.
                            strSafeFolderName = RemoveInvalidCharsFromFileName(strFolderName);
                            if (!Path.GetFullPath(strDestPath + Path.DirectorySeparatorChar + strSafeFolderName)
                                .StartsWith(Path.GetFullPath(strDestPath + Path.DirectorySeparatorChar), StringComparison.Ordinal))
                                continue;
                            strDestPath = (strDestPath + Path.DirectorySeparatorChar + strSafeFolderName);
                        }

                        // Each level is created in turn. A skipped segment leaves strDestPath on a
                        // folder that already exists.
                        if (!Directory.Exists(strDestPath))
                        {
                            Directory.CreateDirectory(strDestPath);
                        }
                    }
                }
            }
            catch (Exception objExc)
            {
                if (ConfigurationSettings.IsExportReportGenerated)
                {
                    // Over-long paths are detected by the exception type (its message differs
                    // between runtimes). They are recorded in their own CSV, and the file is
                    // redirected into a "CDTPL" folder directly under the destination root instead
                    // of the deep folder chain.
                    if (objExc is PathTooLongException)
                    {
                        // The long-path CSV is created once per export: the presenter clears the
                        // flag when an export starts.
                        if (!m_boolIsLongPathCSVGenerated)
                        {
                            // The long-path report goes into the destination root exactly as the
                            // caller passed it.
                            m_boolIsLongPathCSVGenerated = CreateLongPathCSVReports(p_strDestPath);
                        }

                        bool blNeedToLog = true;

                        // Example: root C:\Out gives C:\Out\CDTPL. The file is then saved directly
                        // in that folder instead of under its deep folder chain.
                        strDestPath = p_strDestPath + Path.DirectorySeparatorChar + "CDTPL";
                        if (!Directory.Exists(strDestPath))
                            Directory.CreateDirectory(strDestPath);

                        if (blNeedToLog)
                        {
                            // The row holds the stored folder path, the destination root and a
                            // message naming the CDTPL folder where the file was saved.
                            _csvWriter[1].AddRow(p_strFilePath, p_strDestPath, " The destination path violates the file path limit imposed by operating system. Your data has been saved at " + strDestPath);
                        }
                    }
                    else
                    {
                        if (!m_boolIsCSVGenerated)
                        {
                            m_boolIsCSVGenerated = CreateCSVReports(p_strDestPath);
                        }

                        bool blNeedToLog = true;

                        if (blNeedToLog)
                        {
                            // The row holds the stored folder path, the destination root and the
                            // message with each comma turned into a space.
                            _csvWriter[0].AddRow(p_strFilePath, p_strDestPath, objExc.Message.Replace(",", " "));
                        }
                    }
                }
                else
                {
                    Common.LogFile.Error(objExc.Message);
                    Common.LogFile.Error(objExc.StackTrace);
                }
            }

            return strDestPath;
        }

        /// <summary>
        /// Starts a folder export. It sets m_SaveFile and m_strPath so that p_objReader_eFileFound
        /// copies each file the reader reports, then has the folder's reader walk the folder. If no
        /// reader is mapped under the folder's id, the disk reader does the walk. Nothing is walked
        /// while m_objStorageReader is null, although the flags are still set. The result is false
        /// on every path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool SaveFolder(String p_strPath, FolderID p_objFoldrId)
        {
            Boolean bSaveSuccess = false;
            IStorageReader objReader = null;

            try
            {
                m_SaveFile = true;
                m_strPath = p_strPath;

                if (this.m_objStorageReader != null)
                {
                    m_StorageReader = m_objStorageReader;
                    // The reader that scanned the folder walks it, as SaveFile picks the file's
                    // reader.
                    if (p_objFoldrId != null && !String.IsNullOrEmpty(p_objFoldrId.ReaderID) && m_dictReaderIDToReaderObjMap.ContainsKey(p_objFoldrId.ReaderID))
                        m_StorageReader = m_dictReaderIDToReaderObjMap[p_objFoldrId.ReaderID];
                    // The reader walks the folder. Files reach the export through its eFileFound
                    // event, not through a return value.
                    m_StorageReader.GetFolderFiles(p_objFoldrId);
                }
            }
            catch (Exception objExc)
            {
                Common.LogFile.Error(objExc.Message);
                Common.LogFile.Error(objExc.StackTrace);
            }

            return bSaveSuccess;
        }

        /// <summary>
        /// This is a modified version of the function SaveFolder that also passes the original file path to the reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool SaveFolder(String p_strPath, FolderID p_objFoldrId,string p_OriginalFilePath)
        {
            // Same setup as the two-argument SaveFolder, but the reader is cast to the PrinoVex
            // StorageReader so that p_OriginalFilePath can be passed with the folder id. Another
            // reader type throws InvalidCastException, which is logged, and no files are walked.
            Boolean bSaveSuccess = false;
            IStorageReader objReader = null;

            try
            {
                m_SaveFile = true;
                m_strPath = p_strPath;

                if (this.m_objStorageReader != null)
                {
                    m_StorageReader = m_objStorageReader;
                    if (p_objFoldrId != null && !String.IsNullOrEmpty(p_objFoldrId.ReaderID) && m_dictReaderIDToReaderObjMap.ContainsKey(p_objFoldrId.ReaderID))
                        m_StorageReader = m_dictReaderIDToReaderObjMap[p_objFoldrId.ReaderID];
                    ((PrinoVex.Storage.StorageReader)m_StorageReader).GetFolderFiles(p_objFoldrId, p_OriginalFilePath);
                }
            }
            catch (Exception objExc)
            {
                Common.LogFile.Error(objExc.Message);
                Common.LogFile.Error(objExc.StackTrace);
            }

            return bSaveSuccess;
        }

        /// <summary>
        /// Sets the flag that ends the copy loop in the path-taking SaveFile overloads, then asks
        /// the current reader to stop its scan.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void StopExtract()
        {
            // The flag is reset by the presenter when the next export starts.
            blStopExport = true;

            if (m_StorageReader != null)
                m_StorageReader.StopScan();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadAppSettings()
        {

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InitializeResourceIcons()
        {
            Common.ResourceIcons.InitializeResourceIcons();
        }

        /// <summary>
        /// Builds a reader for p_strPath with the given scan type and runs a scan with default scan
        /// parameters. Returns false when building the reader or scanning throws; the error is
        /// logged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool ProcessScan(String p_strPath, ScanType p_ScanType, SCAN_FILTER p_ScanFilter)
        {
            Boolean bIsScanned = false;
            TORTEZA.StorageReaderManager.StorageReaderManager objReaderManager = null;
            StorageReaderParams objReaderParams = null;
            StorageParams objStorageParams = null;
            FileSystemReaderParams objReaderAdaptorParams = null;
            String strFactoryClassName = null;
            String strDllPath = null;
            Object[] objArrParams = null;
            IStorageReader objStorageReader = null;
            FSReaderScanParams objFSReaderScanParams = null;

            try
            {
                objReaderAdaptorParams = new FileSystemReaderParams();
                objStorageParams = new StorageParams();

                objReaderAdaptorParams.DriveFilePath = p_strPath;
                objStorageParams.FileSystemReaderParams = objReaderAdaptorParams;
                GetClassNameFromReaderXMLFile(out strFactoryClassName, out strDllPath);

                objArrParams = new Object[1] { objStorageParams };

                objReaderParams = new StorageReaderParams();
                objReaderParams.DllPath = strDllPath;
                objReaderParams.FactoryClassName = strFactoryClassName;
                objReaderParams.Parameters = objArrParams;
                // The scan type and the storage parameters are set on the reader parameters as
                // well as being passed inside Parameters.
                objReaderParams.ScanType = p_ScanType;
                objReaderParams.StorageParams = objStorageParams;
                objReaderManager = new TORTEZA.StorageReaderManager.StorageReaderManager();
                // This reader gets no event handlers and is not stored in the map. The method
                // returns the scan's result.
                objStorageReader = objReaderManager.GetStorageReader(objReaderParams);
                objFSReaderScanParams = new FSReaderScanParams();

                bIsScanned = objStorageReader.Scan(objFSReaderScanParams);
            }
            catch (Exception objExc)
            {
                Common.LogFile.Error(objExc.Message);
                Common.LogFile.Error(objExc.StackTrace);
            }

            return bIsScanned;
        }

        /// <summary>
        /// Picks the factory class and DLL for the current reader from XML\StorageReader.xml beside
        /// the assembly. With a scan extension configured, a Reader element matches when its
        /// Extensions text contains that extension and its Name equals ReaderName, both compared in
        /// lower case. Without a configured extension, Name alone must match. The first match wins,
        /// and the DLL name becomes a full path in the assembly folder. When the XML file is
        /// missing, both outputs stay empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetClassNameFromReaderXMLFile(out String p_FactoryClassName, out String p_DllName)
        {
            XmlNodeList objNodeList = null;
            XmlDocument objXMLDoc = null;

            String strXMLFilePath = null;

            String strFileText = null;

            // Outputs start empty, so a missing file or an early failure leaves them empty.
            p_FactoryClassName = String.Empty;
            p_DllName = String.Empty;

            try
            {
                strXMLFilePath = System.Reflection.Assembly.GetExecutingAssembly().Location;
                strXMLFilePath = strXMLFilePath.Substring(0, strXMLFilePath.LastIndexOf(Path.DirectorySeparatorChar));
                strXMLFilePath = strXMLFilePath + Path.DirectorySeparatorChar + "XML" + Path.DirectorySeparatorChar + "StorageReader.xml";

                if (File.Exists(strXMLFilePath))
                {
                    strFileText = DecryptXMLFile(strXMLFilePath);

                    if (!string.IsNullOrEmpty(strFileText.ToString()))
                    {
                        objXMLDoc = new XmlDocument();
                        objXMLDoc.XmlResolver = null;
                        // External entities and DTDs are not resolved because XmlResolver is null.
                        objXMLDoc.LoadXml(strFileText);

                        objNodeList = objXMLDoc.GetElementsByTagName("Reader");

                        if (objNodeList != null && objNodeList.Count > 0)
                        {
                            foreach (XmlNode objNode in objNodeList)
                            {
                                if (objNode != null && objNode.Name.ToLower() == "reader"
                                    && objNode.Attributes["Name"] != null && objNode.Attributes["Extensions"] != null)
                                {
                                    if (!string.IsNullOrEmpty(Common.AppSettings.ScanFileExt))
                                    {
                                        // The extension test is a substring match. Example: a
                                        // configured ".vhd" also matches an Extensions value
                                        // listing only ".vhdx".
                                        if (objNode.Attributes["Extensions"].Value.ToLower().Contains(Common.AppSettings.ScanFileExt.ToLower())
                                            && Common.AppSettings.ReaderName.ToLower() == objNode.Attributes["Name"].Value.ToLower())
                                        {
                                            // A matching element without ClassName or Dll throws.
                                            // The catch logs it, the outputs keep whatever was
                                            // assigned before the failure, and the path join below
                                            // is skipped.
                                            p_FactoryClassName = objNode.Attributes["ClassName"].Value;
                                            p_DllName = objNode.Attributes["Dll"].Value;
                                            break;
                                        }
                                    }
                                    else if (!string.IsNullOrEmpty(Common.AppSettings.ReaderName))
                                    {
                                        if (objNode.Attributes["Name"].Value.ToLower() == Common.AppSettings.ReaderName.ToLower())
                                        {
                                            p_FactoryClassName = objNode.Attributes["ClassName"].Value;
                                            p_DllName = objNode.Attributes["Dll"].Value;
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }

                    strFileText = System.Reflection.Assembly.GetExecutingAssembly().Location;
                    strFileText = strFileText.Substring(0, strFileText.LastIndexOf(Path.DirectorySeparatorChar));
                    strFileText = strFileText + Path.DirectorySeparatorChar + p_DllName;
                    p_DllName = strFileText;
                }



            }
            catch (Exception objExc)
            {
                Common.LogFile.Error(objExc.Message);
                Common.LogFile.Error(objExc.StackTrace);
            }
            finally
            {
                objXMLDoc = null;
                objNodeList = null;
            }
        }

        /// <summary>
        /// Runs a search on each reader named in the request's map from reader id to folders. Each
        /// search receives that reader's folder list together with the shared filter type, text and
        /// From/To values. Ids not in the reader map are skipped, an empty search text is sent as
        /// null, and an error on one reader is logged before the next is tried. A null request or
        /// null map returns at once.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void Search(Common.SearchParams p_objSearchParams)
        {
            if (p_objSearchParams == null || p_objSearchParams.ReaderIDToSelectedFoldersMap == null)
                return;

            IStorageReader objReader = null;
            Dictionary<string, List<object>> dictRedIDToFolderIDsMap = p_objSearchParams.ReaderIDToSelectedFoldersMap;
            SearchReaderParams objSearchReaderParams = null;

            try
            {
                // One search call per reader, in the request map's enumeration order.
                foreach (String strReaderID in dictRedIDToFolderIDsMap.Keys)
                {
                    try
                    {
                        if (m_dictReaderIDToReaderObjMap.ContainsKey(strReaderID))
                        {
                            // Set before the search call, so it names the reader being searched
                            // while that reader's events arrive.
                            CurrentSearchReaderID = strReaderID;
                            objReader = m_dictReaderIDToReaderObjMap[strReaderID];

                            if (objReader != null)
                            {
                                objSearchReaderParams = new SearchReaderParams();
                                objSearchReaderParams.FilterType = p_objSearchParams.FilterType;
                                objSearchReaderParams.From = p_objSearchParams.From;

                                // An empty search text is passed as null instead of as an empty
                                // string.
                                if (!String.IsNullOrEmpty(p_objSearchParams.TextToSearch))
                                    objSearchReaderParams.TextToSearch = p_objSearchParams.TextToSearch;
                                else
                                    objSearchReaderParams.TextToSearch = null;

                                objSearchReaderParams.To = p_objSearchParams.To;

                                // Only the folders selected for this reader are searched.
                                objSearchReaderParams.FoldersToSearch = p_objSearchParams.ReaderIDToSelectedFoldersMap[strReaderID];

                                objReader.Search(objSearchReaderParams);
                            }
                        }
                    }
                    catch (Exception objExc)
                    {
                        Common.LogFile.Error("Inner exception...!!!");
                        LogError(objExc);
                        continue;
                    }

                }
            }
            catch (Exception objExc)
            {
                Common.LogFile.Error(objExc.Message);
                Common.LogFile.Error(objExc.StackTrace);
            }
        }

        /// <summary>
        /// Asks the reader with the given id for its root directory files. An unknown id does
        /// nothing. A null id makes ContainsKey throw, and there is no catch here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void GetRootDirectoryItems(String p_strReaderID)
        {
            IStorageReader objReader = null;

            if (m_dictReaderIDToReaderObjMap != null && m_dictReaderIDToReaderObjMap.ContainsKey(p_strReaderID))
                objReader = m_dictReaderIDToReaderObjMap[p_strReaderID];

            if (objReader != null)
            {
                objReader.GetRootDirectoryFiles();
            }
        }

        /// <summary>
        /// Creates the disk reader with no drive file path, stores it in m_objStorageReader and in
        /// the map, and returns its partitions. Returns null when anything fails. If the reader's
        /// id is already in the map, Add throws and null is returned, with m_objStorageReader
        /// already pointing at the new reader.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal PartitionInfo[] GetPartitionsFromDisk()
        {
            PartitionInfo[] objArrPartitions = null;

            FileSystemReaderParams objReaderAdaptorParams = null;
            StorageParams objStorageParams = null;
            Object[] objArrParams = null;
            StorageReaderParams objReaderParams = null;
            FSReaderScanParams objFSReaderScanParams = null;
            TORTEZA.StorageReaderManager.StorageReaderManager objReaderManager = null;

            //To get the class name from the StorageReader.xml file.
            String strFactoryClassName = null;
            String strDllPath = null;
            try
            {
                objReaderAdaptorParams = new FileSystemReaderParams();
                objStorageParams = new StorageParams();

                // No DriveFilePath is set, unlike the reader built for a source file.
                objStorageParams.FileSystemReaderParams = objReaderAdaptorParams;
                GetClassNameFromReaderXMLFile(out strFactoryClassName, out strDllPath);

                objArrParams = new Object[1] { objStorageParams };

                objReaderParams = new StorageReaderParams();
                objReaderParams.DllPath = strDllPath;
                objReaderParams.FactoryClassName = strFactoryClassName;
                objReaderParams.Parameters = objArrParams;
                objFSReaderScanParams = new FSReaderScanParams();

                if (!Common.AppSettings.IsViewerVHDX)
                    if (f_objAddFileSystemViewPresenter != null)
                        objFSReaderScanParams.ScanFilter = f_objAddFileSystemViewPresenter.objScanFilter;

                objReaderManager = new TORTEZA.StorageReaderManager.StorageReaderManager();
                // This reader is kept for later partition scans and as the fallback in SaveFolder
                // and GetFolderItems.
                m_objStorageReader = objReaderManager.GetStorageReader(objReaderParams);


                if (objFileSystemCompPresenter == null)
                    objFileSystemCompPresenter = FileSystemUIComponentPresenter.GetPresenterInstance();

                // The map key is the reader id converted to a string.
                m_dictReaderIDToReaderObjMap.Add(m_objStorageReader.ReaderID.ToString(), m_objStorageReader);
                objArrPartitions = m_objStorageReader.GetPartitions();
            }
            catch (Exception objExc)
            {
                Common.LogFile.Error(objExc.Message);
                Common.LogFile.Error(objExc.StackTrace);
            }

            return objArrPartitions;
        }

        /// <summary>
        /// Moves folders from SysFolderBCollection to the component presenter. While the queue is
        /// still open, it checks Count in a loop and takes one folder when one is there. It ends
        /// once IsCompleted reports the queue both closed for adding and empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessFolders()
        {
            while (true)
            {
                if (SysFolderBCollection.IsCompleted)
                {
                    while (SysFolderBCollection.Count > 0)
                    {
                        SysFolder objFolder = SysFolderBCollection.Take();
                        if (objFileSystemCompPresenter != null)
                            objFileSystemCompPresenter.AddFolder(objFolder);
                    }
                    break;
                }
                else
                {
                    // Take runs only after Count shows an item, so this loop does not block when
                    // the queue is empty.
                    if (SysFolderBCollection.Count > 0)
                    {
                        SysFolder objFolder = SysFolderBCollection.Take();
                        if (objFileSystemCompPresenter != null)
                            objFileSystemCompPresenter.AddFolder(objFolder);
                    }
                }
            }
        }

        /// <summary>
        /// Scans one partition with the shared disk reader. It stops any earlier scan, re-registers
        /// the handlers, sets the all-files filter and FormattedScan or DeepScan, and starts a task
        /// that drains folders from a fresh queue. After Scan returns, the partition is added as a
        /// file node and its root folder's children are added to the tree. Returns true when all of
        /// that completes; errors are logged and false returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Boolean scanPartition(PartitionInfo p_PartInfo,
            bool p_FormattedScan)
        {
            Boolean blIsScanned = false;
            try
            {
                //In case if there are many partitions we are making sure that we are stopping the scan
                //for the prev ones.
                m_objStorageReader.StopScan();

                // RegisterReaderEvents removes the handlers before adding them, so repeating this
                // for every partition keeps one handler per event.
                RegisterReaderEvents(ref m_objStorageReader);
                FSReaderScanParams objFSReaderScanParams = new FSReaderScanParams();
                // Every partition scan uses the all-files filter.
                m_ObjScanFilter.ALL = true;
                objFSReaderScanParams.ScanFilter = m_ObjScanFilter;
                
                //For deleted file scan
                if (p_FormattedScan)
                    objFSReaderScanParams.ScanType = ScanType.FormattedScan;
                else
                    objFSReaderScanParams.ScanType = ScanType.DeepScan;
                
                // The partition is both handed to the reader and remembered in m_PartitionInfo.
                objFSReaderScanParams.CurrentPartitionInfoToScan = p_PartInfo;  
                m_PartitionInfo = p_PartInfo;
                m_StorageReader = m_objStorageReader;

                // A new queue per scan, with capacity 50, so adding waits while 50 folders are
                // queued.
                SysFolderBCollection = new BlockingCollection<SysFolder>(50);

                // The consumer task starts before Scan, so folders are taken while the scan runs.
                Task objTask = new Task(ProcessFoldersWorker);
                objTask.Start();

                m_objStorageReader.Scan(objFSReaderScanParams);

                // Closing the queue for adding lets ProcessFolders finish once it is empty. The
                // tree work below does not wait for that task. The file node added next reads the
                // partition label followed by its letter in parentheses, for example "Data (D)".
                SysFolderBCollection.CompleteAdding();

                //To add file node in the tree view.
                objFileSystemCompPresenter.AddFileNode(p_PartInfo.PartitionLabel +" ("+ p_PartInfo.PartitionLetter + ")", m_objStorageReader.ReaderID);

                // The number returned for this partition and scan type is passed straight to
                // AddChildNodesToTreeView as the starting folder.
                long intRootFolder = objFileSystemCompPresenter.getRootFolder(p_PartInfo.PartitionID, objFSReaderScanParams.ScanType);

                objFileSystemCompPresenter.AddChildNodesToTreeView(intRootFolder, p_PartInfo.PartitionID, objFSReaderScanParams.ScanType);

                if (objFSReaderScanParams.ScanType == ScanType.FormattedScan)
                {
                    Int64  intCrossRootFolder = objFileSystemCompPresenter.getRootFolderCrossFormatedPartition(p_PartInfo.PartitionID, objFSReaderScanParams.ScanType, 
                        intRootFolder);

                    // A value of 0 means no cross-format root was found, so no second set of
                    // children is added.
                    if (intCrossRootFolder != 0)
                    {
                        objFileSystemCompPresenter.AddChildNodesToTreeView(intCrossRootFolder, p_PartInfo.PartitionID, objFSReaderScanParams.ScanType);
                    }
                }

                blIsScanned = true;
            }
            catch (Exception objExc)
            {
                Common.LogFile.Error(objExc.Message);
                Common.LogFile.Error(objExc.StackTrace);
            }
            finally
            {
                // Whatever happened, m_StorageReader ends up on the disk reader, so StopExtract
                // reaches it.
                m_StorageReader = m_objStorageReader;

                // A failed scan marks the queue finished too, so the consumer started above ends.
                if (SysFolderBCollection != null)
                    SysFolderBCollection.CompleteAdding();
            }

            return blIsScanned;
        }

        /// <summary>
        /// Task entry point that runs ProcessFolders on the task's thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProcessFoldersWorker()
        {
            ProcessFolders();
        }
        /// <summary>
        /// Signature of the component's free-space check. It lets the path-taking SaveFile
        /// overloads call the check through Control.Invoke with a path and a file size in bytes.
        /// </summary>
        internal delegate void CheckForFreeDriveSpace(String p_strPath, Int64 p_FileSize);
    }
}

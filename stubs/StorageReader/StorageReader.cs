// Stand-in for the maker's disk reader PrinoVex.Storage.StorageReader. The real reader opens a
// physical disk or a disk image and carves deleted files; that device access is not rebuilt here.
// This stand-in reads a folder of this machine as a disk: each immediate subfolder is a partition,
// and a scan stores every folder and file of the partition through StorageDAL, as the program
// expects from the real reader.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using StorageDAL;
using TORTEZA.FileSystemItems;
using TORTEZA.Storage;

namespace PrinoVex.Storage
{
    /// <summary>
    /// Reads a folder as a disk. The disk is the folder named by the appSetting
    /// <c>StandInDiskFolder</c> (relative to the program folder unless rooted), or
    /// <see cref="FileSystemReaderParams.DriveFilePath"/> when one is given.
    /// </summary>
    public class StorageReader : IStorageReader
    {
        #region Constants

        /// <summary>Name of the appSetting that names the disk folder.</summary>
        private const string DiskFolderSettingName = "StandInDiskFolder";

        /// <summary>Disk folder used when the setting is missing: a folder of this name in the program folder.</summary>
        private const string DefaultDiskFolderName = "Disk";

        /// <summary>Node number of a partition's root folder; the root is its own parent.</summary>
        private const long RootNodeNumber = 5;

        private const long SectorSize = 512;
        private const long SectorsPerCluster = 8;
        private const long ClusterSize = SectorSize * SectorsPerCluster;
        private const string MediaType = "Fixed hard disk media";

        #endregion

        #region Fields

        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger(typeof(StorageReader));

        /// <summary>The program sets it after each copy; nothing reads it.</summary>
        public static SysFile m_objActiveTransferFile;

        private readonly string m_strReaderID;
        private readonly string m_strDiskFolder;
        private readonly object m_objLock = new object();

        // Partition offset -> partition folder on this machine.
        private readonly Dictionary<long, string> m_dictOffsetToFolder = new Dictionary<long, string>();

        // The partition and scan type last scanned, or last seen in the stored rows.
        private PartitionId m_objCurrentPartitionID;
        private long? m_lngCurrentOffset;
        private ScanType? m_CurrentScanType;

        // Raised by StopScan; each walk or copy compares it with the value it started with.
        private int m_intStopCount;
        private int m_intTransferStopMark;

        // The file last resolved for reading: "<offset>:<node>" -> path on this machine.
        private string m_strLastFileKey;
        private string m_strLastFileHostPath;

        #endregion

        #region Events

        public event FileFound eFileFound;
        public event FolderFound eFolderFound;
        public event PartitionFound ePartitionFound;
        public event UpdateProgress eUpdatePercent;

        #endregion

        #region Constructor and properties

        /// <summary>
        /// Creates a reader for the disk named by the parameters, or by the setting when they name none.
        /// </summary>
        public StorageReader(StorageParams p_objStorageParams)
        {
            m_strReaderID = Guid.NewGuid().ToString();

            string strDriveFilePath = null;
            if (p_objStorageParams != null && p_objStorageParams.FileSystemReaderParams != null)
                strDriveFilePath = p_objStorageParams.FileSystemReaderParams.DriveFilePath;

            m_strDiskFolder = GetDiskFolder(strDriveFilePath);
        }

        /// <summary>Unique id of this reader instance.</summary>
        public string ReaderID
        {
            get { return m_strReaderID; }
        }

        /// <summary>The disk folder this reader reads.</summary>
        public string FilePath
        {
            get { return m_strDiskFolder; }
        }

        /// <summary>The file the program is about to hand to a viewer.</summary>
        public SysFile FileToPreview { get; set; }

        #endregion

        #region Partitions

        /// <summary>
        /// One partition per immediate subfolder of the disk folder, in ordinal name order, with
        /// letters C:, D:, and so on. Raises ePartitionFound for each.
        /// </summary>
        public PartitionInfo[] GetPartitions()
        {
            List<PartitionInfo> lstPartitions = new List<PartitionInfo>();

            try
            {
                string[] strArrFolders = GetPartitionFolders();
                List<long> lstSizes = new List<long>();
                long lngDeviceSize = 0;

                foreach (string strFolder in strArrFolders)
                {
                    long lngSize = SumFileSizes(strFolder);
                    lstSizes.Add(lngSize);
                    lngDeviceSize += lngSize;
                }

                long lngFreeSpace = GetHostFreeSpace(m_strDiskFolder);

                for (int i = 0; i < strArrFolders.Length; i++)
                {
                    string strName = Path.GetFileName(strArrFolders[i]);
                    long lngOffset = ComputeOffset(strName);

                    PartitionInfo objPartition = new PartitionInfo();
                    objPartition.PartitionLabel = strName;
                    objPartition.PartitionLabelWMI = strName;
                    objPartition.PartitionLetter = i < 24 ? ((char)('C' + i)).ToString() + ":" : string.Empty;
                    objPartition.Offset = lngOffset;
                    objPartition.OffsetInSectors = lngOffset / SectorSize;
                    objPartition.PartitionID = new PartitionId { PartitionIdOrOffset = lngOffset, ReaderId = m_strReaderID };
                    objPartition.PartitionGUID = ComputeGuid(strName).ToString();
                    objPartition.TotalSpace = lstSizes[i];
                    objPartition.FreeSpace = lngFreeSpace;
                    objPartition.DeviceSize = lngDeviceSize;
                    objPartition.DeviceMediaType = MediaType;
                    objPartition.DeviceModel = "Folder disk";
                    objPartition.DeviceID = "Disk0";
                    objPartition.FileSystemType = FileSystemType.Folder;
                    objPartition.BootSector = new byte[SectorSize];
                    objPartition.BytesPerSectors = SectorSize;
                    objPartition.SectorsPerCluster = SectorsPerCluster;
                    objPartition.BytesPerCluster = ClusterSize;

                    lock (m_objLock)
                        m_dictOffsetToFolder[lngOffset] = strArrFolders[i];

                    lstPartitions.Add(objPartition);
                }

                foreach (PartitionInfo objPartition in lstPartitions)
                    OnPartitionFound(objPartition);
            }
            catch (Exception ex)
            {
                LogError(ex);
            }

            return lstPartitions.ToArray();
        }

        #endregion

        #region Scan

        /// <summary>
        /// Scans the partition named by CurrentPartitionInfoToScan into the database of its
        /// partition id and the scan type, or every partition of the disk when none is named.
        /// Returns true when the walk ran to its end; false when it failed or StopScan ended it
        /// (what was found until then is still stored).
        /// </summary>
        public bool Scan(FSReaderScanParams p_objScanParams)
        {
            int intStopMark = Volatile.Read(ref m_intStopCount);

            try
            {
                if (p_objScanParams == null)
                    return false;

                if (p_objScanParams.CurrentPartitionInfoToScan == null)
                    return ScanAllPartitions(p_objScanParams.ScanType, intStopMark);

                return ScanPartition(p_objScanParams.CurrentPartitionInfoToScan, p_objScanParams.ScanType, intStopMark);
            }
            catch (Exception ex)
            {
                LogError(ex);
                return false;
            }
        }

        /// <summary>
        /// Ends a running scan or folder walk, and makes the next Read with a folder path return -1
        /// until the next file is fetched. Safe to call from any thread.
        /// </summary>
        public void StopScan()
        {
            Interlocked.Increment(ref m_intStopCount);
        }

        private bool ScanAllPartitions(ScanType p_ScanType, int p_intStopMark)
        {
            PartitionInfo[] objArrPartitions = GetPartitions();
            if (objArrPartitions.Length == 0)
                return false;

            bool blAllScanned = true;
            foreach (PartitionInfo objPartition in objArrPartitions)
            {
                if (IsStopped(p_intStopMark))
                    return false;
                if (!ScanPartition(objPartition, p_ScanType, p_intStopMark))
                    blAllScanned = false;
            }
            return blAllScanned;
        }

        private bool ScanPartition(PartitionInfo p_objPartition, ScanType p_ScanType, int p_intStopMark)
        {
            string strPartitionFolder = FindPartitionFolder(p_objPartition);
            if (strPartitionFolder == null)
            {
                Logger.Error("No folder for the partition " + p_objPartition.PartitionLabel + " in " + m_strDiskFolder);
                return false;
            }

            string strLabel = Path.GetFileName(strPartitionFolder);
            long lngOffset = p_objPartition.PartitionID.PartitionIdOrOffset;
            string strOffset = lngOffset.ToString(CultureInfo.InvariantCulture);

            lock (m_objLock)
            {
                m_dictOffsetToFolder[lngOffset] = strPartitionFolder;
                m_objCurrentPartitionID = p_objPartition.PartitionID;
                m_lngCurrentOffset = lngOffset;
                m_CurrentScanType = p_ScanType;
                m_strLastFileKey = null;
                m_strLastFileHostPath = null;
            }

            DataAccessLayerClass objDAL = DataAccessLayerClass.Instance();

            // A stored scan of this partition and scan type is loaded as it is: the program has
            // asked whether to load it, and deleted the file when the answer was No.
            if (!objDAL.CreateDataBase(p_objPartition.PartitionID, p_ScanType))
            {
                OnUpdatePercent(100);
                return true;
            }
            objDAL.Insert(p_objPartition, null);

            int intTotalFiles = CountFiles(strPartitionFolder);
            int intFilesDone = 0;
            int intLastPercent = 0;
            long lngNextNode = RootNodeNumber + 1;
            bool blStopped = false;
            List<long> lstFoldersWithFiles = new List<long>();

            OnUpdatePercent(0);

            try
            {
                WalkEntry objRoot = NewFolder(new DirectoryInfo(strPartitionFolder), RootNodeNumber, RootNodeNumber, strLabel, strLabel, strOffset, null);
                objDAL.Insert(objRoot.Folder, null);
                OnFolderFound(objRoot.Folder);

                Stack<WalkEntry> stkFolders = new Stack<WalkEntry>();
                stkFolders.Push(objRoot);

                while (stkFolders.Count > 0 && !blStopped)
                {
                    WalkEntry objEntry = stkFolders.Pop();
                    string strHostFolder = objEntry.HostPath;
                    bool blHasFiles = false;

                    foreach (FileInfo objFileInfo in ListFiles(strHostFolder))
                    {
                        if (IsStopped(p_intStopMark))
                        {
                            blStopped = true;
                            break;
                        }

                        SysFile objFile = NewFile(objFileInfo, lngNextNode++, objEntry);
                        objDAL.Insert(objFile, null);
                        // The DAL stores a missing stream as -1 on the object itself.
                        objFile.ReaderStream = null;
                        blHasFiles = true;
                        OnFileFound(objFile);

                        intFilesDone++;
                        int intPercent = intTotalFiles == 0 ? 100 : (int)(intFilesDone * 100L / intTotalFiles);
                        if (intPercent > intLastPercent && intPercent < 100)
                        {
                            intLastPercent = intPercent;
                            OnUpdatePercent(intPercent);
                        }
                    }

                    if (blHasFiles)
                        lstFoldersWithFiles.Add(objEntry.NodeNumber);
                    if (blStopped)
                        break;

                    List<WalkEntry> lstChildren = new List<WalkEntry>();
                    foreach (DirectoryInfo objDirInfo in ListSubfolders(strHostFolder))
                    {
                        if (IsStopped(p_intStopMark))
                        {
                            blStopped = true;
                            break;
                        }

                        long lngNode = lngNextNode++;
                        WalkEntry objChild = NewFolder(objDirInfo, lngNode, objEntry.NodeNumber,
                            objEntry.FolderPath + "\\" + objDirInfo.Name, objDirInfo.Name, strOffset, objEntry.Sequence);
                        objDAL.Insert(objChild.Folder, null);
                        OnFolderFound(objChild.Folder);
                        lstChildren.Add(objChild);
                    }

                    // Pushed in reverse so the walk goes through the subfolders in name order.
                    for (int i = lstChildren.Count - 1; i >= 0; i--)
                        stkFolders.Push(lstChildren[i]);
                }
            }
            finally
            {
                // What was found is stored also when the walk was stopped or failed.
                objDAL.commitTransaction();

                // Folders that directly hold files: marked in SysFolder and listed in FolderItem
                // (read back by getAllFolderItemContent to show them in bold), ended by the -100
                // marker.
                foreach (long lngFolderNode in lstFoldersWithFiles)
                {
                    objDAL.updateFolderTable(lngFolderNode);
                    objDAL.InsertIntoFolderItem(lngFolderNode);
                }
                objDAL.InsertIntoFolderItem(-100);
            }

            if (blStopped)
                return false;

            OnUpdatePercent(100);
            return true;
        }

        /// <summary>A folder of the walk, with what the walk keeps of it apart from the object handed out.</summary>
        private sealed class WalkEntry
        {
            public string HostPath;
            public SysFolder Folder;
            public long NodeNumber;
            public string FolderPath;
            public FolderID FolderID;
            /// <summary>Node number and name from this folder up to the root.</summary>
            public List<KeyValuePair<long, string>> Sequence;
        }

        private WalkEntry NewFolder(DirectoryInfo p_objDirInfo, long p_lngNode, long p_lngParentNode, string p_strFolderPath,
            string p_strName, string p_strOffset, List<KeyValuePair<long, string>> p_lstParentSequence)
        {
            SysFolder objFolder = new SysFolder();
            objFolder.FolderID = new FolderID(m_strReaderID, p_strOffset, p_lngNode.ToString(CultureInfo.InvariantCulture));
            objFolder.ParentFolderID = p_lngParentNode;
            objFolder.FolderPath = p_strFolderPath;
            objFolder.Name = p_strName;
            objFolder.ShortName = ToShortName(p_strName);
            objFolder.Attributes = (int)p_objDirInfo.Attributes;
            objFolder.Created = p_objDirInfo.CreationTime;
            objFolder.Modified = p_objDirInfo.LastWriteTime;
            objFolder.LastAccess = p_objDirInfo.LastAccessTime;
            objFolder.Deleted = false;

            // This folder first, then each parent up to the root (the order the window's tree
            // building reads it back: the last entry is the outermost folder).
            List<KeyValuePair<long, string>> lstSequence = new List<KeyValuePair<long, string>>();
            lstSequence.Add(new KeyValuePair<long, string>(p_lngNode, p_strName));
            if (p_lstParentSequence != null)
                lstSequence.AddRange(p_lstParentSequence);

            objFolder.PathSequence = new Dictionary<long, string>();
            foreach (KeyValuePair<long, string> objPair in lstSequence)
            {
                if (!objFolder.PathSequence.ContainsKey(objPair.Key))
                    objFolder.PathSequence.Add(objPair.Key, objPair.Value);
            }

            return new WalkEntry
            {
                HostPath = p_objDirInfo.FullName,
                Folder = objFolder,
                NodeNumber = p_lngNode,
                FolderPath = p_strFolderPath,
                FolderID = new FolderID(m_strReaderID, p_strOffset, p_lngNode.ToString(CultureInfo.InvariantCulture)),
                Sequence = lstSequence
            };
        }

        private SysFile NewFile(FileInfo p_objFileInfo, long p_lngNode, WalkEntry p_objParent)
        {
            SysFile objFile = new SysFile();
            objFile.FileID = new FileID { FileNodeNumber = p_lngNode, ParentFolderID = p_objParent.FolderID };
            objFile.Name = p_objFileInfo.Name;
            objFile.ShortName = ToShortName(p_objFileInfo.Name);
            objFile.FolderPath = p_objParent.FolderPath + "\\" + p_objFileInfo.Name;
            objFile.ActualSize = p_objFileInfo.Length;
            objFile.SizeOnDisk = (p_objFileInfo.Length + ClusterSize - 1) / ClusterSize * ClusterSize;
            objFile.Attributes = (int)p_objFileInfo.Attributes;
            objFile.Created = p_objFileInfo.CreationTime;
            objFile.Modified = p_objFileInfo.LastWriteTime;
            objFile.LastAccess = p_objFileInfo.LastAccessTime;
            objFile.Deleted = false;
            objFile.IsDataResident = true;
            objFile.ReaderStream = null;
            return objFile;
        }

        #endregion

        #region Stored files

        /// <summary>
        /// The stored files with the given ids (node number, and the partition when the id names
        /// one); an entry is null when no stored file matches.
        /// </summary>
        public SysFile[] GetFiles(FileID[] p_objArrFileIDs)
        {
            if (p_objArrFileIDs == null)
                return null;

            m_intTransferStopMark = Volatile.Read(ref m_intStopCount);
            SysFile[] objArrFiles = new SysFile[p_objArrFileIDs.Length];

            for (int i = 0; i < p_objArrFileIDs.Length; i++)
            {
                try
                {
                    FileID objFileID = p_objArrFileIDs[i];
                    if (objFileID == null)
                        continue;

                    DataSet objRows = SafeQuery(() => DataAccessLayerClass.Instance().getFileFromDataBase(objFileID));
                    objArrFiles[i] = PickFile(objRows, GetPartitionOffset(objFileID));
                }
                catch (Exception ex)
                {
                    LogError(ex);
                }
            }

            return objArrFiles;
        }

        /// <summary>
        /// The stored files with the given ids and paths (a file's FolderPath, its name included).
        /// </summary>
        public SysFile[] GetFiles(List<KeyValuePair<FileID, string>> p_lstFileIdsAndPath)
        {
            if (p_lstFileIdsAndPath == null)
                return null;

            m_intTransferStopMark = Volatile.Read(ref m_intStopCount);
            SysFile[] objArrFiles = new SysFile[p_lstFileIdsAndPath.Count];

            for (int i = 0; i < p_lstFileIdsAndPath.Count; i++)
            {
                try
                {
                    FileID objFileID = p_lstFileIdsAndPath[i].Key;
                    string strFolderPath = p_lstFileIdsAndPath[i].Value;
                    if (objFileID == null)
                        continue;

                    long? lngOffset = GetPartitionOffset(objFileID) ?? CurrentOffset;
                    DataSet objRows = null;
                    if (strFolderPath != null && lngOffset.HasValue)
                    {
                        string strOffset = lngOffset.Value.ToString(CultureInfo.InvariantCulture);
                        objRows = SafeQuery(() => DataAccessLayerClass.Instance().getFileFromDataBase(objFileID, strFolderPath, strOffset));
                    }

                    SysFile objFile = PickFile(objRows, lngOffset);
                    // The path stored lost its apostrophes; fall back to the node number alone.
                    if (objFile == null)
                        objFile = PickFile(SafeQuery(() => DataAccessLayerClass.Instance().getFileFromDataBase(objFileID)), lngOffset);
                    objArrFiles[i] = objFile;
                }
                catch (Exception ex)
                {
                    LogError(ex);
                }
            }

            return objArrFiles;
        }

        /// <summary>
        /// Reads up to p_intLength bytes of the file at p_lngOffset from the file on this machine.
        /// The buffer is sized to the bytes read; their count is returned. Throws when the file is
        /// unknown or cannot be read.
        /// </summary>
        public int Read(FileID p_objFileID, out byte[] p_btArrBuffer, long p_lngOffset, int p_intLength)
        {
            p_btArrBuffer = new byte[0];
            if (p_objFileID == null)
                throw new ArgumentNullException("p_objFileID");

            string strHostPath = GetHostPathOfFile(p_objFileID);
            if (strHostPath == null)
                throw new FileNotFoundException("The file " + p_objFileID.FileNodeNumber + " is not among the scanned files.");

            return ReadHostFile(strHostPath, out p_btArrBuffer, p_lngOffset, p_intLength);
        }

        /// <summary>
        /// Reads like <see cref="Read(FileID, out byte[], long, int)"/>, finding the file by its
        /// FolderPath. Returns -1 with an empty buffer when StopScan was called since the file was
        /// fetched with GetFiles.
        /// </summary>
        public int Read(FileID p_objFileID, out byte[] p_btArrBuffer, long p_lngOffset, int p_intLength, string p_strFolderPath)
        {
            p_btArrBuffer = new byte[0];
            if (Volatile.Read(ref m_intStopCount) != m_intTransferStopMark)
                return -1;

            string strHostPath = null;
            if (!string.IsNullOrEmpty(p_strFolderPath))
                strHostPath = ResolveHostPath(p_strFolderPath, GetPartitionOffset(p_objFileID) ?? CurrentOffset);
            if (strHostPath == null && p_objFileID != null)
                strHostPath = GetHostPathOfFile(p_objFileID);
            if (strHostPath == null)
                throw new FileNotFoundException("The file " + p_strFolderPath + " is not on the disk.");

            return ReadHostFile(strHostPath, out p_btArrBuffer, p_lngOffset, p_intLength);
        }

        /// <summary>Raises eFileFound for each file directly in the partition's root folder.</summary>
        public void GetRootDirectoryFiles()
        {
            try
            {
                FolderID objRootID = new FolderID();
                objRootID.FolderNodeNumber = DataAccessLayerClass.Instance().getRootFolder(m_objCurrentPartitionID, m_CurrentScanType.Value);
                objRootID.PartitionID = m_objCurrentPartitionID;
                objRootID.ReaderID = m_strReaderID;

                int intStopMark = Volatile.Read(ref m_intStopCount);
                foreach (SysFile objFile in GetStoredFilesOfFolder(objRootID))
                {
                    if (IsStopped(intStopMark))
                        return;
                    OnFileFound(objFile);
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// Raises eFileFound for every stored file under the folder, through all its subfolders.
        /// StopScan ends the walk.
        /// </summary>
        public void GetFolderFiles(FolderID p_objFolderID)
        {
            WalkFolderFiles(p_objFolderID);
        }

        /// <summary>
        /// Like <see cref="GetFolderFiles(FolderID)"/>. p_strOriginalFilePath names the source the
        /// caller opened; the stand-in reads its own disk folder, whatever it names.
        /// </summary>
        public void GetFolderFiles(FolderID p_objFolderID, string p_strOriginalFilePath)
        {
            WalkFolderFiles(p_objFolderID);
        }

        /// <summary>
        /// Raises eFileFound for each stored file that matches the search (name text, and the date
        /// range for the date filters) in the folders to search.
        /// </summary>
        public void Search(SearchReaderParams p_objSearchParams)
        {
            try
            {
                List<PartitionId> lstPartitions = new List<PartitionId>();
                foreach (SysFolder objFolder in p_objSearchParams.FoldersToSearch)
                {
                    PartitionId objPartitionID = objFolder.FolderID.PartitionID;
                    if (!lstPartitions.Any(p => p.PartitionIdOrOffset == objPartitionID.PartitionIdOrOffset))
                        lstPartitions.Add(objPartitionID);
                }

                DataSet objRows = SafeQuery(() => DataAccessLayerClass.Instance().getPageOfFilesForFolder(p_objSearchParams, lstPartitions));

                foreach (DataRow objRow in Rows(objRows))
                    OnFileFound(RowToFile(objRow));
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        private void WalkFolderFiles(FolderID p_objFolderID)
        {
            int intStopMark = Volatile.Read(ref m_intStopCount);

            try
            {
                if (p_objFolderID == null)
                    return;

                CurrentOffset = p_objFolderID.PartitionID.PartitionIdOrOffset;

                DataAccessLayerClass objDAL = DataAccessLayerClass.Instance();
                HashSet<long> setVisited = new HashSet<long>();
                Stack<long> stkFolders = new Stack<long>();
                stkFolders.Push(p_objFolderID.FolderNodeNumber);

                while (stkFolders.Count > 0)
                {
                    long lngNode = stkFolders.Pop();
                    if (!setVisited.Add(lngNode))
                        continue;

                    FolderID objFolderID = new FolderID();
                    objFolderID.FolderNodeNumber = lngNode;
                    objFolderID.PartitionID = p_objFolderID.PartitionID;
                    objFolderID.ReaderID = m_strReaderID;

                    foreach (SysFile objFile in GetStoredFilesOfFolder(objFolderID))
                    {
                        if (IsStopped(intStopMark))
                            return;
                        OnFileFound(objFile);
                    }

                    DataSet objChildren = SafeQuery(() => objDAL.getAllChildFolderItem(lngNode, p_objFolderID.PartitionID, m_CurrentScanType.Value));
                    List<long> lstChildren = new List<long>();
                    foreach (DataRow objRow in Rows(objChildren))
                    {
                        long lngChild = ToLong(objRow["FolderNodeNumber"]);
                        // The root is its own parent; it is not its own subfolder.
                        if (lngChild != lngNode && !setVisited.Contains(lngChild))
                            lstChildren.Add(lngChild);
                    }
                    for (int i = lstChildren.Count - 1; i >= 0; i--)
                        stkFolders.Push(lstChildren[i]);
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        private List<SysFile> GetStoredFilesOfFolder(FolderID p_objFolderID)
        {
            DataSet objRows = SafeQuery(() => DataAccessLayerClass.Instance().getFolderFilesFromDataBase(p_objFolderID, new List<PartitionId> { p_objFolderID.PartitionID }));
            return Rows(objRows).Select(RowToFile).ToList();
        }

        private SysFile PickFile(DataSet p_objRows, long? p_lngOffset)
        {
            DataRow objPicked = null;
            foreach (DataRow objRow in Rows(p_objRows))
            {
                if (!p_lngOffset.HasValue || ToLong(objRow["PartitionID"]) == p_lngOffset.Value)
                {
                    objPicked = objRow;
                    break;
                }
            }
            if (objPicked == null)
                return null;

            SysFile objFile = RowToFile(objPicked);
            long lngOffset = objFile.FileID.ParentFolderID.PartitionID.PartitionIdOrOffset;
            CurrentOffset = lngOffset;

            string strHostPath = ResolveHostPath(objFile.FolderPath, lngOffset);
            if (strHostPath != null)
            {
                lock (m_objLock)
                {
                    m_strLastFileKey = FileKey(lngOffset, objFile.FileID.FileNodeNumber);
                    m_strLastFileHostPath = strHostPath;
                }
            }
            return objFile;
        }

        /// <summary>Builds a SysFile from a SysFile row; the reader id is this reader's.</summary>
        private SysFile RowToFile(DataRow p_objRow)
        {
            string strOffset = ToLong(p_objRow["PartitionID"]).ToString(CultureInfo.InvariantCulture);
            string strParentNode = ToLong(p_objRow["ParentFolderNodeNumber"]).ToString(CultureInfo.InvariantCulture);

            SysFile objFile = new SysFile();
            objFile.FileID = new FileID
            {
                FileNodeNumber = ToLong(p_objRow["FileNodeNumber"]),
                ParentFolderID = new FolderID(m_strReaderID, strOffset, strParentNode)
            };
            objFile.ActualSize = ToLong(p_objRow["ActualSize"]);
            objFile.Attributes = (int)ToLong(p_objRow["Attributes"]);
            objFile.Created = ToDateTime(p_objRow["Created"]);
            objFile.Modified = ToDateTime(p_objRow["Modified"]);
            objFile.LastAccess = ToDateTime(p_objRow["LastAccess"]);
            objFile.Deleted = ToBool(p_objRow["IsDeleted"]);
            objFile.IsDataResident = ToBool(p_objRow["IsDataResident"]);
            objFile.FolderPath = ToText(p_objRow["FolderPath"]);
            objFile.Name = ToText(p_objRow["Name"]);
            objFile.ShortName = ToText(p_objRow["ShortName"]);
            // The DAL stores the size on disk in KB.
            objFile.SizeOnDisk = ToLong(p_objRow["SizeOnDisk"]) * 1024;
            objFile.ReaderStream = null;
            return objFile;
        }

        #endregion

        #region Host files

        private string GetHostPathOfFile(FileID p_objFileID)
        {
            long? lngOffset = GetPartitionOffset(p_objFileID) ?? CurrentOffset;
            if (lngOffset.HasValue)
            {
                string strKey = FileKey(lngOffset.Value, p_objFileID.FileNodeNumber);
                lock (m_objLock)
                {
                    if (strKey == m_strLastFileKey)
                        return m_strLastFileHostPath;
                }
            }

            SysFile objFile = PickFile(SafeQuery(() => DataAccessLayerClass.Instance().getFileFromDataBase(p_objFileID)), GetPartitionOffset(p_objFileID));
            if (objFile == null)
                return null;
            return ResolveHostPath(objFile.FolderPath, objFile.FileID.ParentFolderID.PartitionID.PartitionIdOrOffset);
        }

        private static int ReadHostFile(string p_strHostPath, out byte[] p_btArrBuffer, long p_lngOffset, int p_intLength)
        {
            p_btArrBuffer = new byte[0];
            if (p_intLength <= 0)
                return 0;

            using (FileStream objStream = new FileStream(p_strHostPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            {
                if (p_lngOffset >= objStream.Length)
                    throw new IOException("The file " + p_strHostPath + " has no bytes at " + p_lngOffset + "; it changed since the scan.");

                objStream.Seek(p_lngOffset, SeekOrigin.Begin);
                byte[] btArrBuffer = new byte[Math.Min((long)p_intLength, objStream.Length - p_lngOffset)];
                int intRead = 0;
                while (intRead < btArrBuffer.Length)
                {
                    int intCount = objStream.Read(btArrBuffer, intRead, btArrBuffer.Length - intRead);
                    if (intCount <= 0)
                        break;
                    intRead += intCount;
                }

                if (intRead != btArrBuffer.Length)
                    Array.Resize(ref btArrBuffer, intRead);
                p_btArrBuffer = btArrBuffer;
                return intRead;
            }
        }

        /// <summary>
        /// The path on this machine of a stored FolderPath: its first part (the partition label)
        /// becomes the partition folder, '\' the directory separator. Names stored without their
        /// apostrophes are matched to the real ones.
        /// </summary>
        private string ResolveHostPath(string p_strFolderPath, long? p_lngOffset)
        {
            if (string.IsNullOrEmpty(p_strFolderPath))
                return null;

            string[] strArrParts = p_strFolderPath.Split('\\');
            string strCurrent = null;
            if (p_lngOffset.HasValue)
                strCurrent = GetPartitionFolder(p_lngOffset.Value);
            if (strCurrent == null)
                strCurrent = FindEntry(m_strDiskFolder, strArrParts[0]);
            if (strCurrent == null)
                return null;

            for (int i = 1; i < strArrParts.Length; i++)
            {
                if (strArrParts[i].Length == 0)
                    continue;
                string strNext = FindEntry(strCurrent, strArrParts[i]);
                if (strNext == null)
                    return null;
                strCurrent = strNext;
            }
            return strCurrent;
        }

        private static string FindEntry(string p_strFolder, string p_strName)
        {
            if (string.IsNullOrEmpty(p_strFolder) || !Directory.Exists(p_strFolder))
                return null;

            string strExact = Path.Combine(p_strFolder, p_strName);
            if (File.Exists(strExact) || Directory.Exists(strExact))
                return strExact;

            try
            {
                foreach (string strEntry in Directory.EnumerateFileSystemEntries(p_strFolder))
                {
                    if (string.Equals(Path.GetFileName(strEntry).Replace("'", ""), p_strName, StringComparison.Ordinal))
                        return strEntry;
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
            return null;
        }

        private string GetPartitionFolder(long p_lngOffset)
        {
            string strFolder;
            lock (m_objLock)
            {
                if (m_dictOffsetToFolder.TryGetValue(p_lngOffset, out strFolder) && Directory.Exists(strFolder))
                    return strFolder;
            }

            // Offsets are worked out from the subfolder names again, so a scan stored by an earlier
            // start of the program is found too.
            foreach (string strCandidate in GetPartitionFolders())
            {
                long lngOffset = ComputeOffset(Path.GetFileName(strCandidate));
                lock (m_objLock)
                    m_dictOffsetToFolder[lngOffset] = strCandidate;
                if (lngOffset == p_lngOffset)
                    strFolder = strCandidate;
            }
            return strFolder != null && Directory.Exists(strFolder) ? strFolder : null;
        }

        private string FindPartitionFolder(PartitionInfo p_objPartition)
        {
            string[] strArrFolders = GetPartitionFolders();
            string strLabel = p_objPartition.PartitionLabel;

            if (!string.IsNullOrEmpty(strLabel))
            {
                foreach (string strFolder in strArrFolders)
                {
                    if (string.Equals(Path.GetFileName(strFolder), strLabel, StringComparison.Ordinal))
                        return strFolder;
                }
            }

            long lngOffset = p_objPartition.PartitionID.PartitionIdOrOffset;
            foreach (string strFolder in strArrFolders)
            {
                if (ComputeOffset(Path.GetFileName(strFolder)) == lngOffset)
                    return strFolder;
            }
            return null;
        }

        private string[] GetPartitionFolders()
        {
            if (string.IsNullOrEmpty(m_strDiskFolder) || !Directory.Exists(m_strDiskFolder))
                return new string[0];

            string[] strArrFolders = Directory.GetDirectories(m_strDiskFolder)
                .Where(f => !IsLink(f))
                .ToArray();
            Array.Sort(strArrFolders, (a, b) => string.CompareOrdinal(Path.GetFileName(a), Path.GetFileName(b)));
            return strArrFolders;
        }

        private static IEnumerable<FileInfo> ListFiles(string p_strFolder)
        {
            FileInfo[] objArrFiles;
            try
            {
                objArrFiles = new DirectoryInfo(p_strFolder).GetFiles()
                    .Where(f => (f.Attributes & FileAttributes.ReparsePoint) == 0)
                    .ToArray();
            }
            catch (Exception ex)
            {
                LogError(ex);
                return new FileInfo[0];
            }
            Array.Sort(objArrFiles, (a, b) => string.CompareOrdinal(a.Name, b.Name));
            return objArrFiles;
        }

        private static IEnumerable<DirectoryInfo> ListSubfolders(string p_strFolder)
        {
            DirectoryInfo[] objArrFolders;
            try
            {
                objArrFolders = new DirectoryInfo(p_strFolder).GetDirectories()
                    .Where(d => (d.Attributes & FileAttributes.ReparsePoint) == 0)
                    .ToArray();
            }
            catch (Exception ex)
            {
                LogError(ex);
                return new DirectoryInfo[0];
            }
            Array.Sort(objArrFolders, (a, b) => string.CompareOrdinal(a.Name, b.Name));
            return objArrFolders;
        }

        private static int CountFiles(string p_strFolder)
        {
            int intCount = 0;
            Stack<string> stkFolders = new Stack<string>();
            stkFolders.Push(p_strFolder);
            while (stkFolders.Count > 0)
            {
                string strFolder = stkFolders.Pop();
                intCount += ListFiles(strFolder).Count();
                foreach (DirectoryInfo objDir in ListSubfolders(strFolder))
                    stkFolders.Push(objDir.FullName);
            }
            return intCount;
        }

        private static long SumFileSizes(string p_strFolder)
        {
            long lngSize = 0;
            Stack<string> stkFolders = new Stack<string>();
            stkFolders.Push(p_strFolder);
            while (stkFolders.Count > 0)
            {
                string strFolder = stkFolders.Pop();
                foreach (FileInfo objFile in ListFiles(strFolder))
                    lngSize += objFile.Length;
                foreach (DirectoryInfo objDir in ListSubfolders(strFolder))
                    stkFolders.Push(objDir.FullName);
            }
            return lngSize;
        }

        private static bool IsLink(string p_strPath)
        {
            try
            {
                return (File.GetAttributes(p_strPath) & FileAttributes.ReparsePoint) != 0;
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>Free space of the host drive that holds the folder, or 0 when it is unknown.</summary>
        private static long GetHostFreeSpace(string p_strFolder)
        {
            try
            {
                if (string.IsNullOrEmpty(p_strFolder))
                    return 0;

                string strFull = Path.GetFullPath(p_strFolder);
                DriveInfo objBest = null;
                foreach (DriveInfo objDrive in DriveInfo.GetDrives())
                {
                    string strRoot = objDrive.RootDirectory.FullName;
                    if (strFull.StartsWith(strRoot, StringComparison.Ordinal)
                        && (objBest == null || strRoot.Length > objBest.RootDirectory.FullName.Length))
                        objBest = objDrive;
                }
                return objBest != null && objBest.IsReady ? objBest.AvailableFreeSpace : 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        #endregion

        #region Helpers

        private static string GetDiskFolder(string p_strDriveFilePath)
        {
            string strFolder = p_strDriveFilePath;
            if (string.IsNullOrEmpty(strFolder))
            {
                try
                {
                    strFolder = ConfigurationManager.AppSettings[DiskFolderSettingName];
                }
                catch (Exception ex)
                {
                    LogError(ex);
                }
            }
            if (string.IsNullOrEmpty(strFolder))
                strFolder = DefaultDiskFolderName;

            if (!Path.IsPathRooted(strFolder))
                strFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, strFolder);

            strFolder = Path.GetFullPath(strFolder);
            string strRoot = Path.GetPathRoot(strFolder);
            if (strFolder.Length > strRoot.Length)
                strFolder = strFolder.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            return strFolder;
        }

        /// <summary>
        /// A partition's offset, worked out from its folder name only (FNV-1a over the UTF-8 bytes,
        /// 40 bits, in whole sectors), so it stays the same across starts of the program and the
        /// stored scan Storage/&lt;offset&gt;_&lt;scan type&gt;.sqlite is found again.
        /// </summary>
        private static long ComputeOffset(string p_strPartitionName)
        {
            ulong ulngHash = 14695981039346656037UL;
            foreach (byte btValue in Encoding.UTF8.GetBytes(p_strPartitionName ?? string.Empty))
            {
                ulngHash ^= btValue;
                ulngHash *= 1099511628211UL;
            }
            return (long)((ulngHash & 0xFFFFFFFFFFUL) + 1) * SectorSize;
        }

        private static Guid ComputeGuid(string p_strPartitionName)
        {
            using (MD5 objMD5 = MD5.Create())
                return new Guid(objMD5.ComputeHash(Encoding.UTF8.GetBytes(p_strPartitionName ?? string.Empty)));
        }

        /// <summary>An upper-case 8.3 form of the name, for the ShortName column.</summary>
        private static string ToShortName(string p_strName)
        {
            if (string.IsNullOrEmpty(p_strName))
                return p_strName;

            string strExt = Path.GetExtension(p_strName);
            string strBase = Path.GetFileNameWithoutExtension(p_strName);
            if (strExt.Length > 0)
                strExt = strExt.Substring(1);

            string strCleanBase = new string(strBase.Where(c => c != ' ' && c != '.').ToArray()).ToUpperInvariant();
            string strCleanExt = new string(strExt.Where(c => c != ' ').ToArray()).ToUpperInvariant();

            if (strCleanBase.Length <= 8 && strCleanExt.Length <= 3 && strCleanBase == strBase.ToUpperInvariant())
                return strCleanExt.Length > 0 ? strCleanBase + "." + strCleanExt : strCleanBase;

            string strShort = (strCleanBase.Length > 6 ? strCleanBase.Substring(0, 6) : strCleanBase) + "~1";
            if (strCleanExt.Length > 0)
                strShort += "." + (strCleanExt.Length > 3 ? strCleanExt.Substring(0, 3) : strCleanExt);
            return strShort;
        }

        private static long? GetPartitionOffset(FileID p_objFileID)
        {
            if (p_objFileID != null && p_objFileID.ParentFolderID != null && p_objFileID.ParentFolderID.PartitionID != null)
                return p_objFileID.ParentFolderID.PartitionID.PartitionIdOrOffset;
            return null;
        }

        private static string FileKey(long p_lngOffset, long p_lngNode)
        {
            return p_lngOffset.ToString(CultureInfo.InvariantCulture) + ":" + p_lngNode.ToString(CultureInfo.InvariantCulture);
        }

        private bool IsStopped(int p_intStopMark)
        {
            return Volatile.Read(ref m_intStopCount) != p_intStopMark;
        }

        /// <summary>Runs a DAL query; the DAL throws when it has no open database.</summary>
        private static DataSet SafeQuery(Func<DataSet> p_objQuery)
        {
            try
            {
                return p_objQuery();
            }
            catch (Exception ex)
            {
                LogError(ex);
                return null;
            }
        }

        private static IEnumerable<DataRow> Rows(DataSet p_objDataSet)
        {
            if (p_objDataSet == null || p_objDataSet.Tables.Count == 0)
                return Enumerable.Empty<DataRow>();
            return p_objDataSet.Tables[0].Rows.Cast<DataRow>();
        }

        private static long ToLong(object p_objValue)
        {
            if (p_objValue == null || p_objValue == DBNull.Value)
                return 0;
            string strValue = p_objValue as string;
            if (strValue != null)
            {
                long lngValue;
                return long.TryParse(strValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out lngValue) ? lngValue : 0;
            }
            return Convert.ToInt64(p_objValue, CultureInfo.InvariantCulture);
        }

        private static bool ToBool(object p_objValue)
        {
            if (p_objValue == null || p_objValue == DBNull.Value)
                return false;
            if (p_objValue is bool)
                return (bool)p_objValue;
            string strValue = p_objValue as string;
            if (strValue != null)
                return strValue == "1" || string.Equals(strValue, "true", StringComparison.OrdinalIgnoreCase);
            return Convert.ToInt64(p_objValue, CultureInfo.InvariantCulture) != 0;
        }

        private static DateTime ToDateTime(object p_objValue)
        {
            if (p_objValue is DateTime)
                return (DateTime)p_objValue;
            string strValue = p_objValue as string;
            DateTime dtValue;
            if (strValue != null && DateTime.TryParse(strValue, CultureInfo.InvariantCulture, DateTimeStyles.None, out dtValue))
                return dtValue;
            return DateTime.MinValue;
        }

        private static string ToText(object p_objValue)
        {
            return p_objValue == null || p_objValue == DBNull.Value ? null : Convert.ToString(p_objValue, CultureInfo.InvariantCulture);
        }

        private static void LogError(Exception p_objExc)
        {
            Logger.Error(p_objExc.Message);
            Logger.Error(p_objExc.StackTrace);
        }

        /// <summary>Offset of the partition last scanned, or last seen in the stored rows.</summary>
        private long? CurrentOffset
        {
            get { lock (m_objLock) return m_lngCurrentOffset; }
            set { lock (m_objLock) m_lngCurrentOffset = value; }
        }

        #endregion

        #region Event raisers

        private void OnFileFound(SysFile p_objFile)
        {
            FileFound objHandler = eFileFound;
            if (objHandler != null)
                objHandler(p_objFile);
        }

        private void OnFolderFound(SysFolder p_objFolder)
        {
            FolderFound objHandler = eFolderFound;
            if (objHandler != null)
                objHandler(p_objFolder);
        }

        private void OnPartitionFound(PartitionInfo p_objPartition)
        {
            PartitionFound objHandler = ePartitionFound;
            if (objHandler != null)
                objHandler(p_objPartition);
        }

        private void OnUpdatePercent(int p_intPercent)
        {
            UpdateProgress objHandler = eUpdatePercent;
            if (objHandler != null)
                objHandler(p_intPercent);
        }

        #endregion
    }
}

// Stand-in for the maker's shared library TORTEZA.FileSystemItems: the items a disk reader finds
// (partitions, folders, files, data runs) and their ids, with only the members the program uses.
using System;
using System.Collections.Generic;

namespace TORTEZA.FileSystemItems
{
    public enum ScanType { NORMAL_SCAN, ADVANCE_SCAN, ACTIVE_FILES_ONLY, DELETED_FILES_ONLY, DeepScan, FormattedScan }

    public enum FileSystemType { Extented, Folder }

    public enum SearchFilterType { FILE_NAME, CREATED, MODIFIED, LASTACCESSED }

    /// <summary>Which mail file types a scan looks for.</summary>
    public struct SCAN_FILTER
    {
        public bool ALL;
        public bool PST;
        public bool OST;
        public bool EDB;
        public bool MBOX;
        public bool EML;
        public bool EMLX;
    }

    /// <summary>A partition of one reader: the reader's id and the partition's offset.</summary>
    public class PartitionId
    {
        public long PartitionIdOrOffset { get; set; }
        public string ReaderId { get; set; }
    }

    public class FolderID
    {
        public FolderID()
        {
        }

        public FolderID(string p_strReaderId, string p_strPartitionIdOrOffset, string p_strFolderNodeNumber)
        {
            ReaderID = p_strReaderId;
            PartitionID = new PartitionId { ReaderId = p_strReaderId, PartitionIdOrOffset = Convert.ToInt64(p_strPartitionIdOrOffset) };
            FolderNodeNumber = Convert.ToInt64(p_strFolderNodeNumber);
        }

        public long FolderNodeNumber { get; set; }
        public PartitionId PartitionID { get; set; }
        public string ReaderID { get; set; }
    }

    public class FileID
    {
        public long FileNodeNumber { get; set; }
        public FolderID ParentFolderID { get; set; }
    }

    public class PartitionInfo
    {
        public byte[] BootSector { get; set; }
        public long BytesPerCluster { get; set; }
        public long BytesPerSectors { get; set; }
        public string DeviceID { get; set; }
        public string DeviceMediaType { get; set; }
        public string DeviceModel { get; set; }
        public long DeviceSize { get; set; }
        public FileSystemType FileSystemType { get; set; }
        public long FreeSpace { get; set; }
        public long Offset { get; set; }
        public long OffsetInSectors { get; set; }
        public string PartitionGUID { get; set; }
        public PartitionId PartitionID { get; set; }
        public string PartitionLabel { get; set; }
        public string PartitionLabelWMI { get; set; }
        public string PartitionLetter { get; set; }
        public long SectorsPerCluster { get; set; }
        public long TotalSpace { get; set; }
    }

    public class SysFolder
    {
        public int Attributes { get; set; }
        public bool ContainItems { get; set; }
        public DateTime Created { get; set; }
        public bool Deleted { get; set; }
        public FolderID FolderID { get; set; }
        public string FolderPath { get; set; }
        public DateTime LastAccess { get; set; }
        public DateTime Modified { get; set; }
        public string Name { get; set; }
        public long ParentFolderID { get; set; }
        /// <summary>Node number and name of each folder from this one up to the root.</summary>
        public Dictionary<long, string> PathSequence { get; set; }
        public string ShortName { get; set; }
    }

    public class SysFile
    {
        public long ActualSize { get; set; }
        public int Attributes { get; set; }
        public DateTime Created { get; set; }
        public bool Deleted { get; set; }
        public FileID FileID { get; set; }
        /// <summary>Path from the partition label to the file, its name included, with '\' separators.</summary>
        public string FolderPath { get; set; }
        public bool IsDataResident { get; set; }
        public DateTime LastAccess { get; set; }
        public DateTime Modified { get; set; }
        public string Name { get; set; }
        public object ReaderStream { get; set; }
        public string ShortName { get; set; }
        public long SizeOnDisk { get; set; }
        /// <summary>Where the reader finds the data: the data runs of a non-resident file.</summary>
        public object VMReaderStream { get; set; }
    }

    public class DataRunAttribute
    {
        public long Index { get; set; }
        public long LogicalVCNOffsetInCluster { get; set; }
        public long VCNOffset { get; set; }
        public long LogicalClusterLength { get; set; }
        public long ClusterLength { get; set; }
        public long PreviousIndex { get; set; }
        public long NextIndex { get; set; }
        public int OffsetRealtiveToPreviousOperation { get; set; }
    }

    public class SearchReaderParams
    {
        public SearchFilterType FilterType { get; set; }
        /// <summary>The folders to search in, as SysFolders.</summary>
        public List<object> FoldersToSearch { get; set; }
        public DateTime From { get; set; }
        public DateTime To { get; set; }
        public string TextToSearch { get; set; }
    }
}

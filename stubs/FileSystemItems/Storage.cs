// Stand-in for the maker's shared library TORTEZA.Storage: the contract of a disk reader and the
// parameters it is created and scanned with.
using System;
using TORTEZA.FileSystemItems;

namespace TORTEZA.Storage
{
    public delegate void FileFound(SysFile p_objFile);

    public delegate void FolderFound(SysFolder p_objFolder);

    public delegate void PartitionFound(PartitionInfo p_objPartitionInfo);

    public delegate void UpdateProgress(int p_intPercent);

    public interface IStorageReader
    {
        string ReaderID { get; }
        string FilePath { get; }
        SysFile FileToPreview { get; set; }

        event FileFound eFileFound;
        event FolderFound eFolderFound;
        event PartitionFound ePartitionFound;
        event UpdateProgress eUpdatePercent;

        bool Scan(FSReaderScanParams p_objScanParams);
        void StopScan();
        void Search(SearchReaderParams p_objSearchParams);
        PartitionInfo[] GetPartitions();
        void GetRootDirectoryFiles();
        void GetFolderFiles(FolderID p_objFolderID);
        SysFile[] GetFiles(FileID[] p_objArrFileIDs);
        int Read(FileID p_objFileID, out byte[] p_btArrBuffer, long p_lngOffset, int p_intLength);
    }

    public class FileSystemReaderParams
    {
        /// <summary>The disk or image file to read; empty for the machine's own disk.</summary>
        public string DriveFilePath { get; set; }
    }

    public class StorageParams
    {
        public FileSystemReaderParams FileSystemReaderParams { get; set; }
    }

    public class FSReaderScanParams
    {
        public SCAN_FILTER ScanFilter { get; set; }
        public ScanType ScanType { get; set; }
        public PartitionInfo CurrentPartitionInfoToScan { get; set; }
    }

    /// <summary>Builds the command line that hands a found file to an external viewer.</summary>
    public class ObjectConverter
    {
        public string ObjectToString(string p_strSourcePath, SysFile p_objFile)
        {
            return Quote(p_strSourcePath) + " " + Quote(p_objFile.FolderPath) + " " + Quote(p_objFile.Name) + " " +
                   p_objFile.FileID.FileNodeNumber + " " + p_objFile.ActualSize;
        }

        private static string Quote(string p_strValue)
        {
            return "\"" + p_strValue + "\"";
        }
    }
}

/*
 * Shared fixture for the DAL tests. The collection keeps every class that uses the singleton DAL
 * from running in parallel. The base class gives each test its own temporary working directory,
 * which is where the DAL creates Storage/. It builds folders and files with fixed dates and IDs
 * and stores a small scan. It can also read the SQLite file through a separate connection, which
 * sees only what has been written. The directory is switched in the constructor, before any DAL
 * call, and restored in Dispose only after the DAL transaction is stopped.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using StorageDAL;
using TORTEZA.FileSystemItems;
using Xunit;

namespace StorageDALTests
{
    /// <summary>
    /// The DAL is a process-wide singleton with one connection: every test class that touches it
    /// joins this collection, so none of them runs in parallel with another.
    /// </summary>
    [CollectionDefinition("StorageDAL", DisableParallelization = true)]
    public class StorageDalCollection
    {
    }

    /// <summary>
    /// Runs each test in a fresh temporary working directory, where the DAL writes Storage/,
    /// and builds the items of a small scan.
    /// </summary>
    public abstract class StorageDalTestBase : IDisposable
    {
        /// <summary>
        /// The root folder is stored as its own parent.
        /// </summary>
        protected const long RootNode = 5;
        protected const ScanType Scan = ScanType.ACTIVE_FILES_ONLY;
        protected static readonly DateTime Day = new DateTime(2020, 3, 14, 9, 26, 53);
        /// <summary>
        /// The offset 2048 and the scan type name make up the database file name.
        /// </summary>
        protected readonly PartitionId Partition = new PartitionId { PartitionIdOrOffset = 2048, ReaderId = "R1" };
        /// <summary>
        /// One instance serves every test, so state left in it carries over from one test to the
        /// next.
        /// </summary>
        protected readonly DataAccessLayerClass Dal = DataAccessLayerClass.Instance();
        private readonly string _oldDirectory = Directory.GetCurrentDirectory();
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so each test gets a new directory.
        /// </summary>
        private readonly string _workDirectory = Path.Combine(Path.GetTempPath(), "dal-" + Guid.NewGuid().ToString("N"));

        protected StorageDalTestBase()
        {
            Directory.CreateDirectory(_workDirectory);
            // The DAL writes Storage/ relative to the current directory, so this must run before
            // any DAL call.
            Directory.SetCurrentDirectory(_workDirectory);
        }

        public void Dispose()
        {
            // The DAL is stopped first, so its connection is closed before the directory holding
            // the file is deleted.
            Dal.Stoptransaction();
            Directory.SetCurrentDirectory(_oldDirectory);
            Directory.Delete(_workDirectory, true);
        }

        protected string DatabasePath
        {
            // Built from the partition offset and the scan type name, for example
            // 2048_ACTIVE_FILES_ONLY.sqlite.
            get { return Path.Combine(_workDirectory, "Storage", "2048_ACTIVE_FILES_ONLY.sqlite"); }
        }

        protected FolderID Fid(long node)
        {
            // Fid(6) gives ("R1", "2048", "6"): the reader id, then the offset and the node as
            // strings.
            return new FolderID(Partition.ReaderId, Partition.PartitionIdOrOffset.ToString(), node.ToString());
        }

        protected SysFolder NewFolder(long node, long parent, string name)
        {
            // The three dates differ (Day, plus 1 and plus 2 days), so positional column checks
            // can tell Created, LastAccess and Modified apart.
            return new SysFolder
            {
                Attributes = 16, Created = Day, LastAccess = Day.AddDays(1), Modified = Day.AddDays(2),
                FolderID = Fid(node), ParentFolderID = parent,
                Name = name, ShortName = name.ToUpperInvariant(), FolderPath = @"Label\" + name
            };
        }

        protected SysFile NewFile(long node, long parent, string name, long size = 10)
        {
            // A file's parent is a FolderID built by Fid, while a folder's parent is a plain node
            // number; every date is Day unless the test changes it.
            return new SysFile
            {
                ActualSize = size, Attributes = 32, Created = Day, LastAccess = Day, Modified = Day,
                FileID = new FileID { FileNodeNumber = node, ParentFolderID = Fid(parent) },
                IsDataResident = true, Name = name, ShortName = name, FolderPath = @"Label\" + name
            };
        }

        /// <summary>Stores a scan: root 5 (its own parent) holding folders 6 and 7, and the given files.</summary>
        protected void StoreScan(params SysFile[] files)
        {
            // The database must exist before any insert; the inserts are queued, and
            // commitTransaction at the end writes them to the file.
            Dal.CreateDataBase(Partition, Scan);
            Dal.Insert(new PartitionInfo { BootSector = new byte[512], PartitionID = Partition, PartitionLabel = "Label" }, null);
            Dal.Insert(NewFolder(6, RootNode, "Docs"), null);
            Dal.Insert(NewFolder(RootNode, RootNode, "Label"), null);
            Dal.Insert(NewFolder(7, RootNode, "Pics"), null);
            foreach (SysFile file in files)
                Dal.Insert(file, null);
            Dal.commitTransaction();
        }

        protected static DataRow[] Rows(DataSet dataSet)
        {
            // Only the first table of the DataSet is read.
            return dataSet.Tables[0].Rows.Cast<DataRow>().ToArray();
        }

        protected static string[] Names(DataSet dataSet)
        {
            return Rows(dataSet).Select(row => (string)row["Name"]).ToArray();
        }

        /// <summary>A connection of its own to the file, so only what reached the file counts.</summary>
        protected SQLiteConnection OpenOnDisk()
        {
            // New=false opens the existing file and does not create a missing one.
            var connection = new SQLiteConnection("Data Source=" + DatabasePath + ";Version=3;New=false");
            connection.Open();
            return connection;
        }

        protected object OnDisk(string query)
        {
            using (var connection = OpenOnDisk())
            using (var command = new SQLiteCommand(query, connection))
                return command.ExecuteScalar();
        }

        protected long CountOnDisk(string table)
        {
            // SQLite count(*) comes back as a 64-bit integer, hence the cast to long; table names
            // come only from test constants.
            return (long)OnDisk("select count(*) from " + table);
        }
    }
}

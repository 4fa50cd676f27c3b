/*
 * Checks storing a scan: the database file and its PartitionInfo row, the batching of queued
 * inserts, and a batch lost to a lock held by a reader. It also checks the column positions of
 * child folder rows, the chaining of data runs, the folder-item end marker and deletes. Results
 * are read either through the DAL's own queries or through a separate connection. That connection
 * sees only the batches written to the file.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using TORTEZA.FileSystemItems;
using Xunit;

namespace StorageDALTests
{
    /// <summary>Storing a scan: the file, its batches, its folders, data runs, folder items and deletes.</summary>
    [Collection("StorageDAL")]
    public class StoreScanTests : StorageDalTestBase
    {
        [Fact]
        public void StoredScanIsReadBack()
        {
            // Two files go in folder 6 and one in folder 7.
            StoreScan(NewFile(100, 6, "a.txt"), NewFile(101, 6, "b.txt"), NewFile(102, 7, "c.jpg"));

            Assert.True(File.Exists(DatabasePath));
            Assert.Equal(1, CountOnDisk("PartitionInfo"));
            // The boot sector is stored as Base64 text, so it is decoded before comparing.
            Assert.Equal(new byte[512], Convert.FromBase64String((string)OnDisk("select BootSector from PartitionInfo")));
            Assert.Equal(RootNode, Dal.getRootFolder(Partition, Scan));
            // The root is its own parent, so the tree gets the root node from the root's own listing.
            Assert.Equal(new[] { "Docs", "Label", "Pics" }, Names(Dal.getAllChildFolderItem(RootNode, Partition, Scan)).OrderBy(n => n));
            Assert.Equal(new[] { "a.txt", "b.txt" }, Names(Dal.getPageOfFilesForFolder(0, 10, Fid(6))).OrderBy(n => n));
            Assert.Equal(2, Dal.getItemCount(Fid(6)));
            // The same partition and scan type open the stored scan again, as it is.
            Assert.False(Dal.CreateDataBase(Partition, Scan));
            Assert.Equal(1, Dal.getItemCount(Fid(7)));
        }

        [Fact]
        public void InsertsReachTheFileAtThousandQueuedStatementsAndAtCommit()
        {
            Dal.CreateDataBase(Partition, Scan);
            // i runs from 1 to 999: that is 999 queued inserts, one short of the flush point.
            for (int i = 1; i < 1000; i++)
                Dal.Insert(NewFolder(100 + i, RootNode, "f" + i), null);
            Assert.Equal(0, CountOnDisk("SysFolder"));

            // The 1000th queued statement writes the whole batch to the file.
            Dal.Insert(NewFolder(1100, RootNode, "f1000"), null);
            Assert.Equal(1000, CountOnDisk("SysFolder"));

            // The 1001st insert waits in a new batch until the commit.
            Dal.Insert(NewFolder(1101, RootNode, "f1001"), null);
            Assert.Equal(1000, CountOnDisk("SysFolder"));
            Dal.commitTransaction();
            Assert.Equal(1001, CountOnDisk("SysFolder"));
        }

        [Fact]
        public void BatchThatCannotCommitWhileTheFileIsReadDoesNotHoldUpLaterBatches()
        {
            // With no files, the scan holds three folders: root 5, 6 and 7.
            StoreScan();
            using (SQLiteConnection other = OpenOnDisk())
            using (var read = new SQLiteCommand("select * from SysFolder", other))
            using (SQLiteDataReader rows = read.ExecuteReader())
            {
                // The open reader on another connection keeps the file locked, so committing the
                // queued folder 8 cannot write.
                rows.Read();
                Dal.Insert(NewFolder(8, RootNode, "Locked"), null);
                Dal.commitTransaction();
            }

            Dal.Insert(NewFolder(9, RootNode, "Later"), null);
            Dal.commitTransaction();

            // The batch caught by the reader is lost; the later one reaches the file.
            Assert.Equal(4, CountOnDisk("SysFolder"));
            // Four rows means the three scan folders plus Later; Locked is absent.
            Assert.Equal(1L, OnDisk("select count(*) from SysFolder where Name = 'Later'"));
        }

        [Fact]
        public void ChildFolderColumnsCastByPositionAsTheWindowReadsThem()
        {
            StoreScan();

            // Rows are found and read by column position: 3 is the node and 4 the parent.
            DataRow[] rows = Rows(Dal.getAllChildFolderItem(RootNode, Partition, Scan));
            DataRow root = rows.Single(r => r[3].ToString() == "5");
            Assert.Equal(RootNode, (long)root[4]);
            DataRow docs = rows.Single(r => r[3].ToString() == "6");
            // Position 0 is the attributes and 1 the created date; 8 and 9 are last access and
            // modified, and 10 and 11 are the name and short name.
            Assert.Equal(16, (int)docs[0]);
            Assert.Equal(Day, (DateTime)docs[1]);
            Assert.False((bool)docs[2]);
            Assert.Equal(RootNode, (long)docs[4]);
            Assert.Equal(@"Label\Docs", (string)docs[7]);
            Assert.Equal(Day.AddDays(1), (DateTime)docs[8]);
            Assert.Equal(Day.AddDays(2), (DateTime)docs[9]);
            Assert.Equal("Docs", (string)docs[10]);
            Assert.Equal("DOCS", (string)docs[11]);
            // Column 12 stays false until the folder is marked by updateFolderTable and an end
            // marker.
            Assert.False((bool)docs[12]);
        }

        [Fact]
        public void DataRunsAreChainedToTheirFile()
        {
            SysFile fragmented = NewFile(100, 6, "big.bin");
            // Only a file that is not resident has its runs stored.
            fragmented.IsDataResident = false;
            fragmented.VMReaderStream = new List<DataRunAttribute> { Run(10), Run(20), Run(30) };
            SysFile other = NewFile(101, 6, "other.bin");
            other.IsDataResident = false;
            other.VMReaderStream = new List<DataRunAttribute> { Run(40) };
            StoreScan(fragmented, other);

            DataRow file = Rows(Dal.getPageOfFilesForFolder(0, 10, Fid(6))).Single(r => (string)r["Name"] == "big.bin");
            // The file row points at the index of its first run, which is 10.
            Assert.Equal(10L, file["DataRunAttributeStartIndex"]);
            // Runs are looked up by the file's CompleteId string as stored in its row.
            DataRow[] runs = Rows(Dal.getDataRunAttributesFromDataBase((string)file["CompleteId"]));
            Assert.Equal(new long[] { 10, 20, 30 }, runs.Select(r => (long)r["StartIndex"]));
            Assert.Equal(new long[] { 20, 40, 60 }, runs.Select(r => (long)r["ClusterLength"]));
            // The runs form a doubly linked chain by index with -1 at both ends; the other file's
            // run 40 stays out of it.
            Assert.Equal(new long[] { -1, 10, 20 }, runs.Select(r => (long)r["PreviousIndex"]));
            Assert.Equal(new long[] { 20, 30, -1 }, runs.Select(r => (long)r["NextIndex"]));
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void EndMarkerFlushesTheUpdateQueueOnce(bool markThroughFolderUpdate)
        {
            StoreScan();
            // Both calls only queue work; the -100 end marker is what writes it.
            Dal.updateFolderTable(6);
            Dal.InsertIntoFolderItem(6);
            if (markThroughFolderUpdate)
                Dal.updateFolderTable(-100);
            else
                Dal.InsertIntoFolderItem(-100);
            // After the marker, column 12 of folder 6 is true.
            DataRow docs = Rows(Dal.getAllChildFolderItem(RootNode, Partition, Scan)).Single(r => (long)r[3] == 6);
            Assert.True((bool)docs[12]);

            Dal.InsertIntoFolderItem(7);
            Dal.InsertIntoFolderItem(-100);

            // InsertIntoFolderItem(-100) also stores -100 as a row, giving 6, -100, 7, -100. When
            // the first marker goes through updateFolderTable, no -100 row is added at that point,
            // giving 6, 7, -100.
            long[] expected = markThroughFolderUpdate ? new long[] { 6, 7, -100 } : new long[] { 6, -100, 7, -100 };
            Assert.Equal(expected, Rows(Dal.getAllFolderItemContent(Partition, Scan)).Select(r => (long)r[0]));
        }

        [Fact]
        public void DeleteRemovesOnlyTheMatchingFileAndFolder()
        {
            // A node number can come back (a deleted item and a live one), so Delete matches the
            // name too; names are stored without apostrophes and Delete strips them the same way.
            // The folders' inserts are still queued when the folder is deleted.
            StoreScan(NewFile(101, 6, "keep.txt"), NewFile(101, 6, "it's.txt"));
            // Both folders use node 8 and are still queued, with no commit yet.
            Dal.Insert(NewFolder(8, 6, "Bob's"), null);
            Dal.Insert(NewFolder(8, 6, "Old"), null);

            // Delete gets newly built objects, so a match depends on the node and name values.
            Dal.Delete(NewFile(101, 6, "it's.txt"), null);
            Dal.Delete(NewFolder(8, 6, "Bob's"), null);
            Dal.commitTransaction();

            // Lists every file in folder 6 with no paging.
            Assert.Equal(new[] { "keep.txt" }, Names(Dal.getAllPageOfFilesForFolder(Fid(6))));
            Assert.Equal(new[] { "Old" }, Names(Dal.getAllChildFolderItem(6, Partition, Scan)));
        }

        private static DataRunAttribute Run(long index)
        {
            // Length is twice the index, so Run(20) has a ClusterLength of 40.
            return new DataRunAttribute { Index = index, ClusterLength = index * 2 };
        }
    }
}

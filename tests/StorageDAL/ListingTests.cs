/*
 * Checks how the stored scan is read back for the window: paged file lists for a folder or a
 * search, sorted pages, and item counts. It also checks the empty results when the database file
 * cannot be opened. Each test stores a small scan through the base class. It then compares the
 * names on the returned pages with what getItemCount reports for the same folder or search.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using TORTEZA.FileSystemItems;
using Xunit;

namespace StorageDALTests
{
    /// <summary>Reading a stored scan the way the window lists it: pages, sorting, searches and counts.</summary>
    [Collection("StorageDAL")]
    public class ListingTests : StorageDalTestBase
    {
        [Fact]
        public void PagesCoverTheFolderOnceAndAgreeWithItsCount()
        {
            // Folder 6 gets f0 to f4 and folder 7 gets x, so folder 6 counts 5 and x must never
            // appear on its pages.
            StoreScan(Enumerable.Range(0, 5).Select(i => NewFile(100 + i, 6, "f" + i)).Concat(new[] { NewFile(200, 7, "x") }).ToArray());

            // The first argument is a row offset, not a page number: with page size 2, offsets 0,
            // 2 and 4 give 2, 2 and 1 rows of the five.
            string[][] pages = new[] { 0, 2, 4 }.Select(start => Names(Dal.getPageOfFilesForFolder(start, 2, Fid(6)))).ToArray();

            Assert.Equal(new[] { 2, 2, 1 }, pages.Select(p => p.Length));
            // The pages are sorted here because no order is requested; together they must hold
            // each file exactly once.
            Assert.Equal(new[] { "f0", "f1", "f2", "f3", "f4" }, pages.SelectMany(p => p).OrderBy(n => n));
            Assert.Equal(5, Dal.getItemCount(Fid(6)));
        }

        [Fact]
        public void SortedPagesFollowTheColumnAndOrder()
        {
            StoreScan(NewFile(100, 6, "b", 30), NewFile(101, 6, "A", 10), NewFile(102, 7, "c", 20), NewFile(103, 6, "D", 5));

            // Name DESC over b, A and D must give D, b, A for offset 1 to yield b and A, so names
            // compare without regard to case.
            Assert.Equal(new[] { "b", "A" }, Names(Dal.getPageOfFilesForFolder(1, 2, Fid(6), "Name", "DESC")));
            // Empty name text matches every file in folders 6 and 7; by size the order is D(5),
            // A(10), c(20), b(30), and offset 1 gives A and c.
            Assert.Equal(new[] { "A", "c" }, Names(Dal.getPageOfFilesForFolder(1, 2, Search(SearchFilterType.FILE_NAME, ""), "ActualSize", "ASC")));
        }

        /// <summary>
        /// The FILE_NAME row expects " REPORT " to match both report files, so the text is trimmed,
        /// compared without case and may match part of a name; the date rows search with no text.
        /// </summary>
        [Theory]
        [InlineData(SearchFilterType.FILE_NAME, " REPORT ", "report-old.doc,report.doc")]
        [InlineData(SearchFilterType.CREATED, "", "notes.txt")]
        [InlineData(SearchFilterType.MODIFIED, "", "report.doc")]
        [InlineData(SearchFilterType.LASTACCESSED, "", "report-old.doc")]
        public void SearchListsAndCountsTheMatchingFiles(SearchFilterType filter, string text, string expected)
        {
            // Each date field falls in the searched days [10, 20) for one file only; the fourth
            // file matches everything but lies outside the searched folders.
            StoreScan(Dated(100, 6, "report.doc", 0, 10, 20), Dated(101, 6, "notes.txt", 10, 20, 0),
                      Dated(102, 7, "report-old.doc", 20, 0, 10), Dated(103, 8, "report.doc", 10, 10, 10));
            SearchReaderParams search = Search(filter, text);

            string[] found = Names(Dal.getPageOfFilesForFolder(0, 10, search));

            Assert.Equal(expected.Split(',').OrderBy(n => n), found.OrderBy(n => n));
            // Counts with and without the partition must agree with the rows actually listed.
            Assert.Equal(found.Length, Dal.getItemCount(search));
            Assert.Equal(found.Length, Dal.getItemCount(search, Partition));
        }

        [Fact]
        public void ListingsOfAFileThatCannotBeOpenedComeBackEmpty()
        {
            // Back closes the connection; with the stored scans gone, the next Open fails.
            StoreScan(NewFile(100, 6, "a.txt"));
            Dal.Stoptransaction();
            Directory.Delete(Path.GetDirectoryName(DatabasePath), true);

            // A failed open gives null for a page but 0 for a count.
            Assert.Null(Dal.getPageOfFilesForFolder(0, 10, Fid(6), "Name", "ASC"));
            Assert.Equal(0, Dal.getItemCount(Fid(6)));
        }

        private SearchReaderParams Search(SearchFilterType filter, string text)
        {
            // The window covers days 10 to 20 from Day and only folders 6 and 7; folder 8 is never
            // searched.
            return new SearchReaderParams
            {
                FilterType = filter, TextToSearch = text, From = Day.AddDays(10), To = Day.AddDays(20),
                FoldersToSearch = new List<object> { NewFolder(6, RootNode, "Docs"), NewFolder(7, RootNode, "Pics") }
            };
        }

        private SysFile Dated(long node, long parent, string name, int createdDay, int modifiedDay, int accessedDay)
        {
            // Each date is Day plus the given number of days, so a single file can fall inside the
            // window for one date field and outside it for the others.
            SysFile file = NewFile(node, parent, name);
            file.Created = Day.AddDays(createdDay);
            file.Modified = Day.AddDays(modifiedDay);
            file.LastAccess = Day.AddDays(accessedDay);
            return file;
        }
    }
}

/*
 * Drives partition scans through the window: each test builds folders under the disk folder,
 * starts the window and clicks a partition's scan button, then checks the explore and search
 * trees, the scan stored in the Storage folder, the scanning dialog's labels, and what Stop and
 * the stored-scan question do. Timed actions and answers are set up before the scan click, because
 * the scan's dialogs run modally inside it.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TORTEZA.FileSystemUIComponent.View;
using Xunit;

namespace WindowTests
{
    public class ScanTests : WindowTestBase
    {
        private void MakeDataPartition()
        {
            DiskFile(@"Data\readme.txt", "hello");
            DiskFile(@"Data\docs\letters\a.txt", "dear sir");
            Directory.CreateDirectory(Path.Combine(DiskFolder, "Data", "pics"));
            DiskFile(@"Media\clip.bin", "1234");
        }

        private string StoredScan(string scanType)
        {
            // Exactly one stored scan of that kind must exist; Single throws on none or several.
            return Directory.GetFiles(Path.Combine(WorkDirectory, "Storage"), "*_" + scanType + ".sqlite").Single();
        }

        private static bool IsBold(TreeNode node)
        {
            // A node without a font of its own counts as not bold.
            return node.NodeFont != null && node.NodeFont.Bold;
        }

        /// <summary>A partition of 3000 files, and Stop clicked as soon as the scanning dialog opens.</summary>
        private void StartWithStopClickedWhenTheScanningDialogOpens()
        {
            // 3000 files keep the scan running long enough for Stop to be clicked before it ends.
            for (int i = 0; i < 3000; i++)
                DiskFile(@"Data\f" + i + ".txt", "x");
            StartWindow();
            // Set up before ClickScan because the scanning dialog opens inside that call.
            WhenReady(() => Window.m_objScanningProgress != null && Window.m_objScanningProgress.Visible,
                () => Field<Button>(Window.m_objScanningProgress, "sysButton_Stop").PerformClick());
        }

        /// <summary>Scans the Data partition, adds a file to it, goes Back and scans it again, answering the question to load the stored scan.</summary>
        private void ScanAgainAnswering(DialogResult answer)
        {
            MakeDataPartition();
            StartWindow();
            ClickScan(0, false);
            // Added after the first scan, so a fresh scan lists two files in Data and the stored
            // one lists one.
            DiskFile(@"Data\later.txt", "added after the scan");
            Field<ToolStripButton>(Window, "toolStripBtnBack").PerformClick();
            // Only the stored-scan question gets the chosen answer; others get OK.
            Answer = text => text.StartsWith("A scan of this partition is stored") ? answer : DialogResult.OK;

            ClickScan(0, false);
        }

        [Fact]
        public void ScanShowsThePartitionAndItsFoldersAndNestedFoldersOpenBelowTheirParent()
        {
            MakeDataPartition();
            StartWindow();

            ClickScan(0, false);

            // Leading spaces give each node's depth: partition, its Data root, then docs and pics;
            // letters is not shown until docs is clicked.
            Assert.Equal(new[] { "Data (C:)", " Data", "  docs", "  pics" }, TreeTexts(ExploreTree));
            Assert.Equal(TreeTexts(ExploreTree), TreeTexts(SearchTree));
            Assert.Equal(FormBorderStyle.Sizable, Window.FormBorderStyle);
            Assert.True(Field<ToolStripButton>(Window, "toolStripBtn_Extract").Visible);

            ClickNode(ExploreTree, FindNode(ExploreTree, "docs"));
            Assert.Equal(new[] { "Data (C:)", " Data", "  docs", "   letters", "  pics" }, TreeTexts(ExploreTree));
            // A deep scan is stored as a file ending in _DeepScan.sqlite.
            Assert.True(File.Exists(StoredScan("DeepScan")));
        }

        [Fact]
        public void ScanningDialogShowsThePartitionAndAPercentageRisingTo100()
        {
            for (int i = 0; i < 200; i++)
                DiskFile(@"Data\f" + i + ".txt", "x");
            StartWindow();
            List<string> percentages = new List<string>();
            string partition = null;
            WhenReady(() => Window.m_objScanningProgress != null && Window.m_objScanningProgress.Visible, () =>
            {
                PartitionScanningProgressView dialog = Window.m_objScanningProgress;
                // The partition label is read once, when the dialog first becomes visible.
                partition = Field<Label>(dialog, "lblFileNameVal").Text;
                // Sampled every tick and once more on closing, so the final 100% is caught.
                Timer sample = new Timer { Interval = 1 };
                sample.Tick += delegate { percentages.Add(Field<Label>(dialog, "lblProgressVal").Text); };
                dialog.FormClosing += delegate { sample.Stop(); percentages.Add(Field<Label>(dialog, "lblProgressVal").Text); };
                sample.Start();
            });

            ClickScan(0, false);

            Assert.Equal("Disk0 : Data : C:", partition);
            // Texts without a percent sign are skipped; the numbers must end at 100 and, since
            // sorting leaves them unchanged, never fall.
            List<int> values = percentages.Where(text => text.EndsWith("%")).Select(text => int.Parse(text.TrimEnd('%'))).ToList();
            Assert.Equal(100, values.Last());
            Assert.Equal(values.OrderBy(value => value), values);
        }

        [Fact]
        public void StopAsksThenEndsTheScanAndTheWindowStaysUsable()
        {
            StartWithStopClickedWhenTheScanningDialogOpens();
            Stopwatch answered = null;
            // The stopwatch starts as the stop question is answered Yes.
            Answer = text => { answered = Stopwatch.StartNew(); return DialogResult.Yes; };

            ClickScan(0, false);

            Assert.Contains("Do you want to stop the current process?", Alerts);
            // At once: nothing waits for the dialog that Stop closed.
            Assert.InRange(answered.ElapsedMilliseconds, 0, 3000);
            Assert.True(Window.Enabled);
            ClickNode(ExploreTree, FindNode(ExploreTree, "Data"));
            int listed = Window.m_objExploreUsrCntrl.m_filesData.Rows.Count;
            // A stopped scan lists fewer than all 3000 files.
            Assert.InRange(listed, 0, 2999);
        }

        [Fact]
        public void ScanEndingWhileTheStopQuestionIsOpenThenYesLeavesTheWindowUsable()
        {
            StartWithStopClickedWhenTheScanningDialogOpens();
            bool questionLost = false;
            Answer = text =>
            {
                // Answered some seconds after the scan has ended. A real box disposed with its
                // dialog never answers; a throwing tick then ends the dead loop, so the test fails
                // instead of hanging.
                PumpUntil(() => Field<Label>(Window.m_objScanningProgress, "lblProgressVal").Text == "100%");
                // Six seconds after the dialog shows 100%, still inside the open question.
                DateTime end = DateTime.Now.AddSeconds(6);
                PumpUntil(() => DateTime.Now > end);
                questionLost = Window.m_objScanningProgress.IsDisposed;
                if (questionLost)
                    WhenReady(() => true, () => { throw new TimeoutException(); });
                return DialogResult.Yes;
            };

            ClickScan(0, false);

            // The question must outlive the finished scan, and Yes then leaves all 3000 files
            // listed.
            Assert.False(questionLost);
            Assert.True(Window.Enabled);
            ClickNode(ExploreTree, FindNode(ExploreTree, "Data"));
            Assert.Equal(3000, Window.m_objExploreUsrCntrl.m_filesData.Rows.Count);
        }

        [Fact]
        public void FormattedScanStoresItsOwnScanAndShowsTheFolders()
        {
            MakeDataPartition();
            StartWindow();

            ClickScan(0, true);

            Assert.Equal(new[] { "Data (C:)", " Data", "  docs", "  pics" }, TreeTexts(ExploreTree));
            Assert.True(File.Exists(StoredScan("FormattedScan")));
            // A formatted scan stores no deep-scan file.
            Assert.False(Directory.GetFiles(Path.Combine(WorkDirectory, "Storage"), "*_DeepScan.sqlite").Any());
        }

        [Fact]
        public void ScanningAgainAsksAndYesLoadsTheStoredScanWithFoldersHoldingItemsInBold()
        {
            ScanAgainAnswering(DialogResult.Yes);

            Assert.Contains(Alerts, text => text.StartsWith("A scan of this partition is stored"));
            TreeNode root = FindNode(ExploreTree, "Data");
            // The root holds files so it is bold; the empty pics folder is not.
            Assert.True(IsBold(root));
            Assert.False(IsBold(FindNode(ExploreTree, "pics")));
            ClickNode(ExploreTree, root);
            // One row: the stored scan, which lacks later.txt.
            Assert.Equal(1, Window.m_objExploreUsrCntrl.m_filesData.Rows.Count);
        }

        [Fact]
        public void ScanningAgainAndAnsweringNoScansAfresh()
        {
            ScanAgainAnswering(DialogResult.No);

            ClickNode(ExploreTree, FindNode(ExploreTree, "Data"));
            // Two rows: readme.txt and later.txt, both found by the fresh scan.
            Assert.Equal(2, Window.m_objExploreUsrCntrl.m_filesData.Rows.Count);
        }
    }
}

/*
 * Exercises Save end to end: each test puts files in the disk folder, starts the window, scans the
 * first partition and lists its root, marks files through the list's check column or folders by
 * checking tree nodes, then clicks Save. Timers set up through When run on the UI thread while the
 * export is pumped, answering the folder dialog with Destination and, in some tests, pressing Stop
 * on the progress dialog. A save counts as ended once the export worker is idle and an alert has
 * come, after which the destination, the alerts and any report files are checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TORTEZA.FileSystemUIComponent;
using TORTEZA.FileSystemUIComponent.View;
using Xunit;

namespace WindowTests
{
    /// <summary>
    /// Save. In the demo edition Save shows the purchase alert. The other tests start the full
    /// edition to reach the export behind that check, tick files in the list or folders in the
    /// tree, click Save and choose the destination in the folder dialog it opens.
    /// </summary>
    public class SaveTests : WindowTestBase
    {
        /// <summary>
        /// Used to reach private fields of the folder dialog and private handlers of the window's
        /// controls.
        /// </summary>
        private static readonly BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        /// <summary>
        /// Read when the test object is built so Dispose can put back the setting one test turns
        /// on.
        /// </summary>
        private readonly bool _pastDates = ConfigurationSettings.IsPastDateAllowedInExport;
        /// <summary>
        /// Not readonly: tests that save more than once point it at a fresh folder first, and Save
        /// and Saved read its current value.
        /// </summary>
        private string Destination;
        /// <summary>
        /// Every timer from When is kept here so Dispose can dispose it; a timer that acts every
        /// time is never stopped otherwise.
        /// </summary>
        private readonly List<Timer> _timers = new List<Timer>();

        public SaveTests()
        {
            // Created up front so the folder dialog can select it and so the demo test can assert
            // it stays empty.
            Destination = Path.Combine(WorkDirectory, "Saved");
            Directory.CreateDirectory(Destination);
        }

        public override void Dispose()
        {
            // Disposing stops every timer's ticks, including those of every-time handlers that
            // never stop themselves.
            _timers.ForEach(timer => timer.Dispose());
            ConfigurationSettings.IsPastDateAllowedInExport = _pastDates;
            base.Dispose();
        }

        private static string Said(string key)
        {
            // Reads a public static field of the message class by name, so assertions compare with
            // the exact text the application shows; a misspelt key makes GetField return null and
            // the call throw.
            return (string)typeof(Common.Message).GetField(key).GetValue(null);
        }

        /// <summary>A Data partition with files in nested folders, scanned in the full edition or the one given, with its root folder listed.</summary>
        private void ScanAndList(string edition = "FULL")
        {
            DiskFile(@"Data\readme.txt", "hello");
            // 70000 bytes, each the low byte of i*7 (0, 7, 14, … wrapping past 255), large enough
            // that comparing whole contents and length after saving means something.
            File.WriteAllBytes(DiskFile(@"Data\blob.bin", ""), Enumerable.Range(0, 70000).Select(i => (byte)(i * 7)).ToArray());
            DiskFile(@"Data\docs\letters\a.txt", "dear sir");
            DiskFile(@"Data\docs\b.txt", "bee");
            // Gives readme a fixed past write time, which the copy test expects to find again on
            // the saved file.
            File.SetLastWriteTime(Original(@"Data\readme.txt"), new DateTime(2001, 2, 3, 4, 5, 6));
            StartWindow(edition);
            ClickScan(0, false);
            // Listing the root Data node fills the file table that Tick edits.
            ClickNode(ExploreTree, FindNode(ExploreTree, "Data"));
        }

        /// <summary>Ticks the check box of the listed files with these names.</summary>
        private void Tick(params string[] names)
        {
            // Setting the row's column whose name is a single space ticks it; names not in the
            // list are ignored.
            foreach (System.Data.DataRow row in Window.m_objExploreUsrCntrl.m_filesData.Rows)
                if (names.Contains((string)row["Name"]))
                    row[" "] = true;
        }

        private string Saved(string relativePath)
        {
            // Maps a backslash-separated path under the destination onto the running system's
            // separator, e.g. Data\readme.txt becomes Destination/Data/readme.txt where the
            // separator is a slash.
            return Path.Combine(Destination, relativePath.Replace('\\', Path.DirectorySeparatorChar));
        }

        private string Original(string relativePath)
        {
            // Same mapping under the scanned disk folder, for the source files.
            return Path.Combine(DiskFolder, relativePath.Replace('\\', Path.DirectorySeparatorChar));
        }

        private static string[] FilesIn(string folder)
        {
            // Counts files at any depth, so empty folders the export creates are not counted.
            return Directory.GetFiles(folder, "*", SearchOption.AllDirectories);
        }

        /// <summary>
        /// As soon as the folder dialog is open, chooses the folder in it and clicks OK; when no
        /// folder is given, clicks Cancel in every folder dialog that opens.
        /// </summary>
        private void ChooseFolderWhenAsked(string folder)
        {
            // Finds an open folder dialog by looking among each open form's direct controls for a
            // visible one whose type is named FolderBrowserTreeView and reading its private
            // parentDialog field; returns null while none is shown.
            Func<FolderBrowserDialog> open = () => Application.OpenForms.Cast<Form>()
                .SelectMany(form => form.Controls.Cast<Control>())
                .Where(control => control.GetType().Name == "FolderBrowserTreeView" && control.Visible)
                .Select(tree => (FolderBrowserDialog)tree.GetType().GetField("parentDialog", Private).GetValue(tree))
                .FirstOrDefault();
            // With a folder, only the first dialog is answered; with none, every dialog that
            // appears is cancelled, so several Save clicks in the demo test cannot leave one open.
            When(() => open() != null, folder == null, () =>
            {
                FolderBrowserDialog dialog = open();
                // SelectedPath is set before OK so the dialog returns the destination; Cancel
                // needs no path.
                if (folder != null)
                    dialog.SelectedPath = folder;
                ((Button)typeof(FolderBrowserDialog).GetField(folder != null ? "okButton" : "cancelButton", Private).GetValue(dialog)).PerformClick();
            });
        }

        /// <summary>Runs the action on the window's thread when the condition holds, once or every time, until the test ends.</summary>
        private void When(Func<bool> condition, bool everyTime, Action action)
        {
            // A Windows Forms timer ticks on the UI thread, so the action can reach controls while
            // a modal dialog or PumpUntil runs the message loop.
            Timer timer = new Timer { Interval = 5 };
            timer.Tick += delegate
            {
                if (!condition())
                    return;
                // Stopped before the action runs, so an action that opens a modal dialog cannot be
                // entered again by the next tick.
                if (!everyTime)
                    timer.Stop();
                action();
            };
            _timers.Add(timer);
            timer.Start();
        }

        private ExportProgressView ExportDialog
        {
            // Only a visible progress dialog counts, so a closed one reads as null, which the
            // tests use to check it went away.
            get { return Application.OpenForms.OfType<ExportProgressView>().FirstOrDefault(form => form.Visible); }
        }

        /// <summary>Clicks Save, chooses the destination and waits until the export has ended.</summary>
        private void Save()
        {
            // The folder answer is set up before the click because the dialog opens modally inside
            // the click, where only a timer reaches it.
            ChooseFolderWhenAsked(Destination);
            Field<ToolStripButton>(Window, "toolStripBtn_Extract").PerformClick();
            // Ends once the worker exists, is idle and an alert has come; tests that save again
            // clear Alerts first so the previous alert does not end this wait at once.
            PumpUntil(() => Window.m_objExportWorker != null && !Window.m_objExportWorker.IsBusy && Alerts.Count > 0);
        }

        /// <summary>Clicks Save in the menu that a right click on the file list opens.</summary>
        private void SaveFromTheListMenu()
        {
            // Invokes the private click handler of the list menu's Save item on the explore
            // control, with a null sender.
            typeof(AllPreview).GetMethod("f_ToolStrpMnuItm_Click", Private).Invoke(Window.m_objExploreUsrCntrl, new object[] { null, EventArgs.Empty });
        }

        [Fact]
        public void SaveInTheDemoShowsThePurchaseAlertWithTheBuyLinkAndWritesNothing()
        {
            // Demo edition: each Save route must stop at the purchase alert.
            ScanAndList("DEMO");
            Tick("readme.txt");
            // Cancels any folder dialog that opens, so a route that opened one could not hang the
            // test.
            ChooseFolderWhenAsked(null);

            // Four routes follow: toolbar button, menu item, Ctrl+S through ProcessCmdKey and the
            // list menu; one alert each gives the count of four.
            Field<ToolStripButton>(Window, "toolStripBtn_Extract").PerformClick();
            Field<ToolStripMenuItem>(Window, "ExtractToolStripMenuItem").PerformClick();
            Call(Window, "ProcessCmdKey", Message.Create(Window.Handle, 0x100, (IntPtr)(int)Keys.S, IntPtr.Zero), Keys.Control | Keys.S);
            SaveFromTheListMenu();

            Assert.Equal(4, Alerts.Count);
            Assert.All(Alerts, text => Assert.Equal("Saving is available in the full version. Please buy the full version to save files and folders."
                + Environment.NewLine + Environment.NewLine + "Buy now http://localhost/buy", text));
            // No export worker is created at all, and the destination stays empty.
            Assert.Null(Window.m_objExportWorker);
            Assert.Empty(Directory.GetFileSystemEntries(Destination));
        }

        [Fact]
        public void SaveCopiesTheTickedFilesWithTheirFolderBytesAndDatesShowingFileDestinationAndPercentage()
        {
            ScanAndList();
            Tick("readme.txt", "blob.bin");
            // Set on in this test only, which then expects the old write time on the saved copy.
            ConfigurationSettings.IsPastDateAllowedInExport = true;
            List<string[]> shown = new List<string[]>();
            // When the progress dialog first appears, a 1 ms timer samples its file, path and
            // percentage labels, and a last sample is taken as it closes, so the final values are
            // caught even if it closes between ticks.
            When(() => ExportDialog != null, false, () =>
            {
                ExportProgressView dialog = ExportDialog;
                Func<string[]> read = () => new[] { "lblFileNameVal", "lblPathVal", "lblProgressVal" }.Select(label => Field<Label>(dialog, label).Text).ToArray();
                Timer sample = new Timer { Interval = 1 };
                sample.Tick += delegate { shown.Add(read()); };
                dialog.FormClosing += delegate { sample.Stop(); shown.Add(read()); };
                sample.Start();
            });

            Save();

            // A save without errors shows exactly one alert, the completion message.
            Assert.Equal(new[] { Said("FILESYSTEMUICOMPONENT_EXPORT_COMPLETE") }, Alerts);
            Assert.Equal("hello", File.ReadAllText(Saved(@"Data\readme.txt")));
            Assert.Equal(File.ReadAllBytes(Original(@"Data\blob.bin")), File.ReadAllBytes(Saved(@"Data\blob.bin")));
            Assert.Equal(new DateTime(2001, 2, 3, 4, 5, 6), File.GetLastWriteTime(Saved(@"Data\readme.txt")));
            // Only the two ticked files are written; nothing else from the partition is.
            Assert.Equal(2, FilesIn(Destination).Length);
            // Either ticked file may be the last one shown, as the order of copying is not
            // asserted.
            Assert.Contains(shown.Last()[0], new[] { "readme.txt", "blob.bin" });
            // The path label's text may hold newlines, which are removed before comparing it with
            // the destination's Data folder.
            Assert.Equal(Saved("Data"), shown.Last()[1].Replace("\n", ""));
            Assert.Equal("100%", shown.Last()[2]);
            // Afterwards the progress dialog is gone and the main window is enabled again.
            Assert.Null(ExportDialog);
            Assert.True(Window.Enabled);
        }

        [Fact]
        public void SaveCopiesATickedFolderWithItsStructure()
        {
            ScanAndList();
            // Checking the docs node marks the folder with its nested letters folder; readme and
            // blob, outside it, are not written, giving two files.
            FindNode(ExploreTree, "docs").Checked = true;

            Save();

            Assert.Equal(new[] { Said("FILESYSTEMUICOMPONENT_EXPORT_COMPLETE") }, Alerts);
            Assert.Equal("dear sir", File.ReadAllText(Saved(@"Data\docs\letters\a.txt")));
            Assert.Equal("bee", File.ReadAllText(Saved(@"Data\docs\b.txt")));
            Assert.Equal(2, FilesIn(Destination).Length);
        }

        [Fact]
        public void AFolderScannedBeforeARefreshIsListedAndSavedByTheReaderThatScannedIt()
        {
            // The component's log under the test binaries' folder; its length shows whether
            // listing docs wrote anything to it.
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs", "FileSystemUIComponent.log");
            ScanAndList();
            // Back, Refresh and Forward: the partition list is rebuilt, the test waits until it is
            // attached again, then the earlier scan is shown again.
            Field<ToolStripButton>(Window, "toolStripBtnBack").PerformClick();
            Field<ToolStripButton>(Window, "toolStrpBtnRefresh").PerformClick();
            PumpUntil(() => PartitionView.Parent != null);
            Field<ToolStripButton>(Window, "toolStripBtnForward").PerformClick();
            // Length before listing docs; the same length after the click means listing wrote
            // nothing to the log.
            long logged = new FileInfo(log).Length;
            ClickNode(ExploreTree, FindNode(ExploreTree, "docs"));
            Assert.Equal(logged, new FileInfo(log).Length);
            FindNode(ExploreTree, "docs").Checked = true;

            Save();

            Assert.Equal(new[] { Said("FILESYSTEMUICOMPONENT_EXPORT_COMPLETE") }, Alerts);
            Assert.Equal("dear sir", File.ReadAllText(Saved(@"Data\docs\letters\a.txt")));
            Assert.Equal("bee", File.ReadAllText(Saved(@"Data\docs\b.txt")));
        }

        [Fact]
        public void StopAsksAndEndsTheSaveAndTheNextSaveWritesWholeFiles()
        {
            // 500 files keep the save running long enough for Stop to be pressed during it.
            for (int i = 0; i < 500; i++)
                DiskFile(@"Data\many\f" + i + ".txt", "file " + i);
            ScanAndList();
            FindNode(ExploreTree, "many").Checked = true;
            // Yes answers only the stop question; every other prompt gets OK.
            Answer = text => text == Said("ASK_EXPORT_STOP") ? DialogResult.Yes : DialogResult.OK;
            When(() => ExportDialog != null && Field<Label>(ExportDialog, "lblFileNameVal").Text != "", false,
                () => Field<Button>(ExportDialog, "sysButton_Stop").PerformClick());

            Save();

            Assert.Equal(new[] { Said("ASK_EXPORT_STOP") }, Alerts);
            // Stop can land anywhere, so anything from none to all but one of the 500 files is
            // accepted.
            Assert.InRange(FilesIn(Destination).Length, 0, 499);
            Assert.Null(ExportDialog);

            // Second save: untick the folder, tick two files, clear Alerts so Save waits for a new
            // alert, and use a fresh folder so files from the stopped save are not counted.
            FindNode(ExploreTree, "many").Checked = false;
            Tick("readme.txt", "blob.bin");
            Alerts.Clear();
            Destination = Path.Combine(WorkDirectory, "Again");
            Directory.CreateDirectory(Destination);
            Save();

            Assert.Equal(new[] { Said("FILESYSTEMUICOMPONENT_EXPORT_COMPLETE") }, Alerts);
            Assert.Equal("hello", File.ReadAllText(Saved(@"Data\readme.txt")));
            // The full 70000-byte length shows the stopped save left nothing that cuts the next
            // copy short.
            Assert.Equal(70000, new FileInfo(Saved(@"Data\blob.bin")).Length);
        }

        [Fact]
        public void TooLittleFreeSpaceIsAskedAboutAndNoEndsTheSave()
        {
            // A sparse file larger than the whole drive: it takes no room on the disk.
            using (FileStream sparse = File.OpenWrite(DiskFile(@"Data\huge.bin", "")))
                sparse.SetLength(new DriveInfo(DiskFolder).TotalSize + (1L << 30));
            ScanAndList();
            Tick("huge.bin");
            // Yes answers only the stop question; the free-space question gets No, which must end
            // the save.
            Answer = text => text == Said("ASK_EXPORT_STOP") ? DialogResult.Yes : DialogResult.No;
            // Should the question not come, the copy is stopped before it fills the disk.
            When(() => ExportDialog != null && FilesIn(Destination).Any(file => new FileInfo(file).Length > (1 << 26)), false,
                () => Field<Button>(ExportDialog, "sysButton_Stop").PerformClick());

            Save();

            // The free-space question is the only alert: no completion message follows the No.
            Assert.Equal(new[] { "Please free up drive space and click YES to continue or NO to cancel export process." }, Alerts);
            // Nothing is left in the destination, not even a partial file.
            Assert.Empty(FilesIn(Destination));
            Assert.Null(ExportDialog);
            Assert.True(Window.Enabled);
        }

        [Fact]
        public void AFileThatCannotBeReadBecomesARowOfTheFailureReportOfEachSave()
        {
            ScanAndList();
            Tick("readme.txt", "blob.bin");
            // readme's source is removed after the scan, so its copy fails while blob's still
            // succeeds.
            File.Delete(Original(@"Data\readme.txt"));

            // Two saves into separate folders: each must write its own report holding one row,
            // with nothing carried over from the first.
            foreach (string destination in new[] { "First", "Second" })
            {
                Destination = Path.Combine(WorkDirectory, destination);
                Directory.CreateDirectory(Destination);
                Alerts.Clear();
                Save();

                Assert.Equal(new[] { Said("FILESYSTEMUICOMPONENT_EXPORT_COMPLETE") }, Alerts);
                string[] rows = File.ReadAllLines(Path.Combine(Destination, "FailureReport.csv"));
                Assert.Single(rows);
                // A row begins with the file name and its intended saved path, followed by further
                // fields.
                Assert.StartsWith("readme.txt," + Saved(@"Data\readme.txt") + ",", rows[0]);
                Assert.Equal(70000, new FileInfo(Saved(@"Data\blob.bin")).Length);
            }
        }

        [Fact]
        public void ANameThatIsTakenBecomesNameWithACopyNumberAlsoFromTheListMenu()
        {
            ScanAndList();
            Tick("readme.txt");

            // The first save writes readme.txt; the second, through the list menu into the same
            // folder, must not overwrite it.
            Save();
            // Set up again because the first answer's timer stopped after one use.
            ChooseFolderWhenAsked(Destination);
            SaveFromTheListMenu();
            // Two alerts, one per save, mark the second save done; the worker already exists from
            // the first save.
            PumpUntil(() => !Window.m_objExportWorker.IsBusy && Alerts.Count == 2);

            Assert.Equal("hello", File.ReadAllText(Saved(@"Data\readme.txt")));
            // The taken name gets copy number 1 in brackets before the extension.
            Assert.Equal("hello", File.ReadAllText(Saved(@"Data\readme(1).txt")));
        }

        [Fact]
        public void CharactersInvalidInANameBecomeUnderscores()
        {
            // Ensures the loop below checks at least one character.
            Assert.NotEmpty(Path.GetInvalidFileNameChars());
            foreach (char invalid in Path.GetInvalidFileNameChars())
                Assert.Equal("a_b.txt", ViewModelManager.RemoveInvalidCharsFromFileName("a" + invalid + "b.txt"));
        }

        [Fact]
        public void AFolderTooLongForTheDestinationGoesToTheCDTPLFolderWithARowInTheLongPathReport()
        {
            // This system limits a whole path to 4095 characters: the folders stay below it on the
            // disk and go past it under a destination with a longer name.
            string folder = "Data";
            // Adds 200-character folders until the source path reaches 3950 characters, just under
            // the limit.
            while (Original(folder).Length < 3950)
                folder += @"\" + new string('d', 200);
            DiskFile(folder + @"\deep.txt", "deep");
            ScanAndList();
            FindNode(ExploreTree, new string('d', 200)).Checked = true;
            // A 150-character destination name pushes the same folder chain past the limit once
            // saved under it.
            Destination = Path.Combine(WorkDirectory, new string('s', 150));
            Directory.CreateDirectory(Destination);

            Save();

            Assert.Equal(new[] { Said("FILESYSTEMUICOMPONENT_EXPORT_COMPLETE") }, Alerts);
            // The file lands in the CDTPL folder directly under the destination, without its long
            // folder chain.
            Assert.Equal("deep", File.ReadAllText(Path.Combine(Destination, "CDTPL", "deep.txt")));
            string[] rows = File.ReadAllLines(Path.Combine(Destination, "LongPathItems.csv"));
            Assert.Single(rows);
            // The report row begins with the folder's path relative to the disk folder, as built
            // above with backslashes.
            Assert.StartsWith(folder + ",", rows[0]);
        }
    }
}

/*
 * Checks moving between the partition view and the scan results, and leaving the program, through
 * the window's toolbar, menu, shortcut and close handlers. Body, ShowsPartitions and ShowsResults
 * tell which of the two views is placed in the window's body panel. Dialog answers are set through
 * Answer before each action, and the questions shown are read back from Alerts. The scan test
 * clicks Back from WhenReady, while the progress window is up.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TORTEZA.FileSystemUIComponent;
using Xunit;

namespace WindowTests
{
    /// <summary>Back and Forward between the partition view and the scan results, and Exit, through the window's own handlers.</summary>
    public class NavigationTests : WindowTestBase
    {
        private static string Said(string key)
        {
            // Reads the text the message table holds for the key at that moment, so the assertions
            // follow the loaded language rather than fixed strings.
            return (string)typeof(Common.Message).GetField(key).GetValue(null);
        }

        /// <summary>Presses the keys on the window, as its shortcut handling receives them.</summary>
        private void Press(Keys keys)
        {
            // Always sends the system-key message 0x104, which fits the Alt shortcuts these tests
            // press.
            Call(Window, "ProcessCmdKey", Message.Create(Window.Handle, 0x104, (IntPtr)(int)(keys & Keys.KeyCode), IntPtr.Zero), keys);
        }

        private Panel Body
        {
            get { return Field<Panel>(Window, "panel_Body"); }
        }

        private bool ShowsPartitions
        {
            get { return PartitionView.Parent == Body; }
        }

        private bool ShowsResults
        {
            get { return Field<Control>(Window, "nonFlickerSplitContainer_Navigate").Parent == Body; }
        }

        private ToolStripButton Button(string name)
        {
            return Field<ToolStripButton>(Window, name);
        }

        [Fact]
        public void BackShowsThePartitionsAndForwardReturnsToTheResults()
        {
            DiskFile(@"Data\readme.txt", "hello");
            DiskFile(@"Data\docs\a.txt", "a");
            StartWindow();
            ClickScan(0, false);
            // The tree's texts are recorded so the test can show that Forward returns the same
            // tree.
            string[] results = TreeTexts(ExploreTree);

            Press(Keys.Alt | Keys.B);

            Assert.True(ShowsPartitions);
            Assert.False(ShowsResults);
            // In the partition view Save is hidden, Forward is enabled and Back is disabled, and
            // no question is asked because no scan runs.
            Assert.False(Button("toolStripBtn_Extract").Visible);
            Assert.True(Button("toolStripBtnForward").Enabled);
            Assert.False(Button("toolStripBtnBack").Enabled);
            Assert.Empty(Alerts);

            Press(Keys.Alt | Keys.N);

            Assert.True(ShowsResults);
            Assert.False(ShowsPartitions);
            Assert.True(Button("toolStripBtn_Extract").Visible);
            Assert.True(Button("toolStripBtnBack").Enabled);
            Assert.Equal(FormBorderStyle.Sizable, Window.FormBorderStyle);
            Assert.Equal(results, TreeTexts(ExploreTree));
            ClickNode(ExploreTree, FindNode(ExploreTree, "Data"));
            Assert.Equal(1, Window.m_objExploreUsrCntrl.m_filesData.Rows.Count);
        }

        [Fact]
        public void BackWhileAScanRunsAsksFirstNoKeepsTheScanAndYesStopsIt()
        {
            // 3000 files make the scan last long enough for both Back clicks to land while it
            // runs.
            for (int i = 0; i < 3000; i++)
                DiskFile(@"Data\f" + i + ".txt", "x");
            StartWindow();
            bool resultsKept = false;
            // The first Back is answered No and must leave the results shown with the scan
            // running; the answer is switched to Yes before the second click.
            Answer = text => DialogResult.No;
            WhenReady(() => Window.m_objScanningProgress != null && Window.m_objScanningProgress.Visible, () =>
            {
                Button("toolStripBtnBack").PerformClick();
                resultsKept = ShowsResults && Window.m_blIsScanning;
                Answer = text => DialogResult.Yes;
                Button("toolStripBtnBack").PerformClick();
            });

            ClickScan(0, false);
            PumpUntil(() => !Window.m_objScanningProgress.Visible);

            // The same stop question was asked once for each of the two Back clicks.
            Assert.Equal(new[] { Said("FILESYSTEMUICOMPONENT_STOP_CURRENT_PROCESS"), Said("FILESYSTEMUICOMPONENT_STOP_CURRENT_PROCESS") }, Alerts);
            Assert.True(resultsKept);
            Assert.True(ShowsPartitions);
            // The window is enabled again once the stopped scan's progress window has gone.
            Assert.True(Window.Enabled);
        }

        [Fact]
        public void ExitFromTheToolbarTheMenuOrTheWindowManagerAsksAndNoKeepsTheWindow()
        {
            StartWindow();
            Answer = text => DialogResult.No;

            // Three ways of leaving, each answered No: each asks once, and the window stays
            // visible and undisposed.
            Button("toolStripBtn_Exit").PerformClick();
            Field<ToolStripMenuItem>(Window, "exitToolStripMenuItem").PerformClick();
            Window.Close();

            Assert.Equal(Enumerable.Repeat(Said("CLOSE_CONFIRMATION"), 3), Alerts);
            Assert.True(Window.Visible);
            Assert.False(Window.IsDisposed);
        }

        [Fact]
        public void ExitYesEmptiesTheTemporaryFoldersAndEndsTheProgram()
        {
            StartWindow();
            string[] folders = { "TempFolder", "Previews", "Tmp" };
            foreach (string folder in folders)
            {
                string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder);
                Directory.CreateDirectory(Path.Combine(path, "sub"));
                File.WriteAllText(Path.Combine(path, "left.txt"), "x");
            }
            // Yes ends every process named as the ExeName setting: under Mono that is the
            // program's own process, never this test host nor anything else here.
            string exeName = System.Configuration.ConfigurationManager.AppSettings["ExeName"];
            // These checks run before Yes is given: the setting must hold the expected name, and
            // no running process may carry that name yet; processes whose name cannot be read are
            // skipped.
            Assert.Equal("FileSystemUIComponent", exeName);
            Assert.DoesNotContain(Process.GetProcesses(), process =>
            {
                try { return process.ProcessName.StartsWith(exeName); }
                catch (InvalidOperationException) { return false; }
            });
            // Only the close question is answered Yes, and any other dialog shown along the way
            // gets OK.
            Answer = text => text == Said("CLOSE_CONFIRMATION") ? DialogResult.Yes : DialogResult.OK;

            Button("toolStripBtn_Exit").PerformClick();

            Assert.Equal(new[] { Said("CLOSE_CONFIRMATION") }, Alerts);
            Assert.True(Window.IsDisposed);
            // Each folder is still there but holds no file and no subfolder.
            foreach (string folder in folders)
                Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder)));
        }
    }
}

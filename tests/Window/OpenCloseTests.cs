using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TORTEZA.FileSystemItems;
using TORTEZA.FileSystemUIComponent;
using Xunit;

namespace WindowTests
{
    /// <summary>
    /// Open (the toolbar's Open, hidden by the designer in this edition) asks for a source in
    /// AddFileSystemView and scans it; Close (Alt+C) takes it out of the trees again.
    /// </summary>
    public class OpenCloseTests : WindowTestBase
    {
        /// <summary>Title and reader list of the dialog, as it showed them last.</summary>
        private string _dialogTitle;
        private string[] _readers;

        /// <summary>A disk folder of its own, apart from the one the partition view lists.</summary>
        private string MakeSource()
        {
            string source = Path.Combine(WorkDirectory, "Source");
            Directory.CreateDirectory(Path.Combine(source, "Alpha", "docs"));
            File.WriteAllText(Path.Combine(source, "Alpha", "docs", "a.txt"), "alpha");
            Directory.CreateDirectory(Path.Combine(source, "Beta"));
            File.WriteAllText(Path.Combine(source, "Beta", "b.txt"), "beta");
            return source;
        }

        /// <summary>
        /// Clicks Open; in AddFileSystemView, types the path and clicks Add (and Cancel, as a user
        /// would, when the dialog refuses the path with an alert). Any other dialog that opens
        /// meanwhile is closed and fails the test.
        /// </summary>
        private void Open(string path)
        {
            bool answered = false;
            string otherDialog = null;
            Timer timer = new Timer { Interval = 5 };
            timer.Tick += delegate
            {
                Form other = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Visible && form.Modal && !(form is AddFileSystemView));
                if (other != null)
                {
                    otherDialog = other.GetType().Name;
                    other.DialogResult = DialogResult.Cancel;
                }
                AddFileSystemView dialog = Application.OpenForms.OfType<AddFileSystemView>().FirstOrDefault(form => form.Visible);
                if (dialog == null || answered)
                    return;
                answered = true;
                _dialogTitle = dialog.Text;
                _readers = dialog.lstViewOfreaders.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray();
                dialog.sysTxtBoxSelectedPath.Text = path;
                int alerts = Alerts.Count;
                dialog.AcceptButton.PerformClick();
                if (Alerts.Count > alerts)
                    dialog.CancelButton.PerformClick();
            };
            timer.Start();
            Call(Window, "toolStripBtn_Scan_Click", Field<ToolStripButton>(Window, "toolStripBtn_Open"), EventArgs.Empty);
            timer.Dispose();
            Assert.Null(otherDialog);
        }

        /// <summary>Alt+C, as the window receives it.</summary>
        private void PressAltC()
        {
            Message message = Message.Create(Window.Handle, 0x104, (IntPtr)(int)Keys.C, IntPtr.Zero);
            Window.GetType().GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Window, new object[] { message, Keys.Alt | Keys.C });
        }

        private bool ResultsShown
        {
            get { return Field<Control>(Window, "nonFlickerSplitContainer_Navigate").Parent == Field<Control>(Window, "panel_Body"); }
        }

        [Fact]
        public void OpenScansTheChosenSourceIntoBothTreesAndCloseTakesItOutSoThatItOpensAgain()
        {
            DiskFile(@"Data\readme.txt", "hello");
            string source = MakeSource();
            StartWindow();
            PressAltC();
            Assert.Empty(Alerts);

            Open(source);

            Assert.Equal("Open Source", _dialogTitle);
            Assert.Equal(new[] { "Disk" }, _readers);
            Assert.Equal(new[] { source, " Alpha", " Beta" }, TreeTexts(ExploreTree));
            Assert.Equal(TreeTexts(ExploreTree), TreeTexts(SearchTree));
            Assert.Equal(Common.Message.SCAN_SUCCESS, Alerts.Last());
            Assert.True(ResultsShown);

            PressAltC();

            Assert.Empty(ExploreTree.Nodes);
            Assert.Empty(SearchTree.Nodes);
            Open(source);
            Assert.Equal(Common.Message.SCAN_SUCCESS, Alerts.Last());
            Assert.Equal(new[] { source, " Alpha", " Beta" }, TreeTexts(ExploreTree));
            Assert.Equal(TreeTexts(ExploreTree), TreeTexts(SearchTree));
        }

        [Fact]
        public void ClosingAScannedPartitionLeavesItsDiskReadableForTheNextScan()
        {
            DiskFile(@"Data\docs\readme.txt", "hello");
            StartWindow();
            ClickScan(0, false);
            PressAltC();
            Assert.Empty(ExploreTree.Nodes);

            Field<ToolStripButton>(Window, "toolStripBtnBack").PerformClick();
            Answer = text => DialogResult.No;
            ClickScan(0, false);
            ClickNode(ExploreTree, FindNode(ExploreTree, "docs"));

            DataGridView grid = (DataGridView)Window.m_objExploreUsrCntrl.Controls.Find("DataGridView", true)[0];
            FileID file = new FileID { FileNodeNumber = Convert.ToInt64(grid.Rows[0].Cells["FileNodeNumber"].Value) };
            Assert.Equal("readme.txt", FileSystemUIComponentPresenter.GetPresenterInstance().GetFileNameFromID(file, Window.m_objExploreUsrCntrl.m_strReaderID));
        }
    }
}

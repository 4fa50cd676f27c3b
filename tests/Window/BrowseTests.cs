/*
 * Drives the main window against a small scanned folder tree and checks what the explore list, the
 * search panel, the preview window and the mail panel show. StartOnScannedData builds the same
 * tree for each test: Data holds readme.txt, Data\docs holds notes.txt, Data\docs\letters holds
 * a.txt and Data\mail holds box.pst. It sets fixed write times and then runs a scan. The tests
 * click tree nodes or grid cells through the window's handlers and read back the rows of the
 * list's data table, sorted with ListedNames. PreviewControls and Descendants collect the controls
 * of the forms opened along the way.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CG.Controls.NavigationBar;
using TORTEZA.FileSystemUIComponent;
using Xunit;

namespace WindowTests
{
    /// <summary>Browsing the scanned folders, searching them and looking into their files.</summary>
    public class BrowseTests : WindowTestBase
    {
        /// <summary>
        /// Two write times four years apart; the search tests choose date ranges around them, and
        /// a.txt is the only file given New.
        /// </summary>
        private static readonly DateTime Old = new DateTime(2020, 5, 1, 10, 0, 0);
        private static readonly DateTime New = new DateTime(2024, 5, 1, 10, 0, 0);

        /// <summary>
        /// The files are written before StartWindow and ClickScan, so the scan sees them with the
        /// write times set here, while box.pst keeps the time it was written with.
        /// </summary>
        private void StartOnScannedData()
        {
            File.SetLastWriteTime(DiskFile(@"Data\readme.txt", "hello"), Old);
            File.SetLastWriteTime(DiskFile(@"Data\docs\letters\a.txt", "dear sir"), New);
            File.SetLastWriteTime(DiskFile(@"Data\docs\notes.txt", "notes"), Old);
            DiskFile(@"Data\mail\box.pst", "not really a mail store");
            StartWindow();
            ClickScan(0, false);
        }

        private string[] ListedNames(ExploreUsrCntrl list)
        {
            // Column 3 of the list's data table holds the file name, and sorting makes each
            // comparison independent of the order in which rows were added.
            return list.m_filesData.Rows.Cast<DataRow>().Select(row => (string)row[3]).OrderBy(name => name).ToArray();
        }

        private SearchUsrCntrl OpenSearchPanel()
        {
            // Selecting the Search panel is followed by a direct call to the bar's click handler,
            // and only then is the window's search control taken.
            ExNavigationBar bar = Field<ExNavigationBar>(Window, "exNavigationBar");
            bar.SelectedPanel = Field<ExNavigationPanel>(Window, "exNavigationPanelSearch");
            Call(Window, "exNavigationBar_Click", bar, EventArgs.Empty);
            return Window.m_objSrchUsrCntrl;
        }

        private void Search(SearchUsrCntrl search, string text, int filter, DateTime from, DateTime to)
        {
            // Every field of the search form is filled before the click, so a call carries no
            // value over from the previous search; filter is the combo box index.
            Field<TextBox>(search, "m_txtName").Text = text;
            Field<ComboBox>(search, "m_cmbFilter").SelectedIndex = filter;
            Field<DateTimePicker>(search, "m_dtpFrom").Value = from;
            Field<DateTimePicker>(search, "m_dtpTo").Value = to;
            Field<Button>(search, "m_btnSearch").PerformClick();
        }

        [Fact]
        public void ClickingAFolderListsItsFilesWithTheirDetailsAndCount()
        {
            StartOnScannedData();

            ClickNode(ExploreTree, FindNode(ExploreTree, "Data"));
            // Data directly holds only readme.txt, so its list has one row, and the files of its
            // subfolders are not listed with it.
            DataRow row = Window.m_objExploreUsrCntrl.m_filesData.Rows.Cast<DataRow>().Single();
            // Columns 3, 5, 7 and 8 hold the name, the modified time, the size in bytes (5 for
            // "hello") and the path relative to the scanned folder.
            Assert.Equal(new object[] { "readme.txt", Old, 5L, @"Data\readme.txt" }, new[] { row[3], row[5], row[7], row[8] });
            Assert.Equal("Item Count :1", Field<Label>(Window, "sysLabelScanning").Text);
            // Grid columns 3 to 8 carry the six headers in this order.
            Assert.Equal(new[] { "Name", "Created", "Modified", "Last Access", "Size", "Path" },
                Enumerable.Range(3, 6).Select(i => Window.m_objExploreUsrCntrl.dataGridView.PrimaryGrid.Columns[i].HeaderText));

            ClickNode(ExploreTree, FindNode(ExploreTree, "docs"));
            Assert.Equal(new[] { "notes.txt" }, ListedNames(Window.m_objExploreUsrCntrl));
            ClickNode(ExploreTree, FindNode(ExploreTree, "letters"));
            Assert.Equal(new[] { "a.txt" }, ListedNames(Window.m_objExploreUsrCntrl));
        }

        [Fact]
        public void RightClickExpandAndCollapseActOnTheTree()
        {
            StartOnScannedData();
            TreeNode folder = FindNode(ExploreTree, "docs");
            ClickNode(ExploreTree, folder);
            // The right click lands two pixels inside the node's bounds, so it hits the node
            // before the menu handlers act on it.
            Call(Window, "sysTreeViewExplore_MouseClick", ExploreTree, new MouseEventArgs(MouseButtons.Right, 1, folder.Bounds.X + 2, folder.Bounds.Y + 2, 0));

            // Expand is checked through the grandchild letters becoming visible, and Collapse
            // through the root node closing.
            Call(Window, "f_ToolStrpMnuItmExpand_Click", null, EventArgs.Empty);
            Assert.True(FindNode(ExploreTree, "letters").IsVisible);
            Call(Window, "f_ToolStrpMnuItmCollapse_Click", null, EventArgs.Empty);
            Assert.False(ExploreTree.Nodes[0].IsExpanded);
        }

        [Fact]
        public void SearchListsTheFilesOfTheTickedFoldersAndTheirSubfoldersByNameAndDate()
        {
            StartOnScannedData();
            SearchUsrCntrl search = OpenSearchPanel();
            // Ticking the root node brings its subfolders into the search as well.
            FindNode(SearchTree, "Data").Checked = true;

            // The padded upper-case text still finds a.txt, so the name is matched after trimming
            // and regardless of case.
            Search(search, "  A.TXT ", 0, Old, New);
            Assert.Equal(new[] { "a.txt" }, ListedNames(search.m_objFileList));
            Assert.Equal("Item Count :1", Field<Label>(Window, "sysLabelScanning").Text);

            // Filter index 2 with both dates on New's day finds only a.txt, the one file written
            // that day.
            Search(search, "", 2, New.Date, New.Date);
            Assert.Equal(new[] { "a.txt" }, ListedNames(search.m_objFileList));

            // Under filter 0 the single-instant range of Old excludes none of the four files,
            // box.pst included.
            Search(search, "", 0, Old, Old);
            Assert.Equal(new[] { "a.txt", "box.pst", "notes.txt", "readme.txt" }, ListedNames(search.m_objFileList));
            Assert.Equal(4, Common._SearchItemCount);

            Field<Button>(search, "m_btnReset").PerformClick();
            Assert.Empty(search.m_objFileList.m_filesData.Rows);
        }

        [Fact]
        public void SearchWithNoTickedFolderAsksForOne()
        {
            StartOnScannedData();
            SearchUsrCntrl search = OpenSearchPanel();

            // No node of the search tree is ticked, so the search shows an alert and lists
            // nothing.
            Search(search, "a", 0, Old, New);

            Assert.Equal("Please select files or folders.", Alerts.Last());
            Assert.Empty(search.m_objFileList.m_filesData.Rows);
        }

        [Fact]
        public void SelectingAFileShowsItsContentInThePreviewWindow()
        {
            // These are written before StartOnScannedData scans, so mail holds a second notes.txt
            // and an extensionless VERSION beside box.pst.
            DiskFile(@"Data\mail\notes.txt", "other notes");
            DiskFile(@"Data\mail\VERSION", "1.0");
            StartOnScannedData();
            ClickNode(ExploreTree, FindNode(ExploreTree, "Data"));
            // Column 3 is the name cell; the preview shows the file's text in a TextBox.
            Assert.Contains(PreviewControls(3, "readme.txt"), control => control is TextBox && control.Text == "hello");

            // A file of the same name in another folder shows its own content, and a short file
            // without an extension opens from its Path cell as well.
            ClickNode(ExploreTree, FindNode(ExploreTree, "docs"));
            Assert.Contains(PreviewControls(3, "notes.txt"), control => control is TextBox && control.Text == "notes");
            ClickNode(ExploreTree, FindNode(ExploreTree, "mail"));
            Assert.Contains(PreviewControls(3, "notes.txt"), control => control is TextBox && control.Text == "other notes");
            // Column 8 is the Path cell; here it is enough that a preview opened.
            Assert.NotEmpty(PreviewControls(8, "VERSION"));
        }

        /// <summary>Clicks the cell of the listed file and closes the preview window it opens, giving its controls.</summary>
        private Control[] PreviewControls(int column, string name)
        {
            DataGridView grid = Field<DataGridView>(Window.m_objExploreUsrCntrl, "DataGridView");
            // The row is found by the name in cell 3, so its index follows the grid's own order.
            int row = grid.Rows.Cast<DataGridViewRow>().Single(gridRow => (string)gridRow.Cells[3].Value == name).Index;

            Call(Window.m_objExploreUsrCntrl, "DataGridView_CellClick", grid, new DataGridViewCellEventArgs(column, row));

            // When the click opens no preview, an empty array is returned, which lets a test
            // assert that nothing opened.
            Preview preview = Application.OpenForms.OfType<Preview>().SingleOrDefault();
            Control[] controls = preview == null ? new Control[0] : Descendants(preview);
            // The controls are gathered before the form is closed, and closing it means the next
            // click starts with no preview open.
            if (preview != null)
                preview.Close();
            return controls;
        }

        [Fact]
        public void SelectingAMailContainerShowsItsInformationPanel()
        {
            StartOnScannedData();
            ClickNode(ExploreTree, FindNode(ExploreTree, "mail"));
            DataGridView grid = Field<DataGridView>(Window.m_objExploreUsrCntrl, "DataGridView");

            // Row 0 is box.pst, the only file in mail in this test.
            Call(Window.m_objExploreUsrCntrl, "DataGridView_CellClick", grid, new DataGridViewCellEventArgs(3, 0));

            MailFileDataView panel = Descendants(Window.m_objExploreUsrCntrl).OfType<MailFileDataView>().Single();
            Assert.True(panel.Visible);
            Assert.Equal("box.pst", panel.m_objFile.Name);
            // A mail container opens the panel inside the list instead of a preview window.
            Assert.Empty(Application.OpenForms.OfType<Preview>());
        }

        [Fact]
        public void TickingAllFilesOfTheListTicksTheFolderInTheTree()
        {
            StartOnScannedData();
            TreeNode folder = FindNode(ExploreTree, "docs");
            ClickNode(ExploreTree, folder);

            // Ticking the list's check box ticks the folder node, and the selection then holds
            // notes.txt with its relative path.
            Field<CheckBox>(Window.m_objExploreUsrCntrl, "m_objChkBox").Checked = true;

            Assert.True(folder.Checked);
            Assert.Single(Window.m_objExploreUsrCntrl.getSelectedIdsAndPath());
            Assert.Equal(@"Data\docs\notes.txt", Window.m_objExploreUsrCntrl.getSelectedIdsAndPath()[0].Value);
        }

        private static Control[] Descendants(Control control)
        {
            // Walks depth first, so each child comes right before its own descendants; the control
            // passed in is not included.
            return control.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child))).ToArray();
        }
    }
}

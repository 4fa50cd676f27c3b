/*
 * Checks the partition list the window starts with and the routes that start a scan from it: each
 * subfolder of the disk folder is listed as a partition, lettered in name order, with a scan and a
 * formatted-scan button. Tests cover Refresh adding a partition, a scan button clicked after
 * Refresh, a null entry in the partition array, the right-click Scan menu and the last
 * formatted-scan button.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TORTEZA.FileSystemItems;
using TORTEZA.FileSystemUIComponent;
using Xunit;

namespace WindowTests
{
    public class StartTests : WindowTestBase
    {
        [Fact]
        public void StartListsOnePartitionPerSubfolderWithItsScanButtons()
        {
            DiskFile(@"Data\readme.txt", "hello");
            DiskFile(@"Media\clip.bin", "1234");

            StartWindow();

            // StartWindow without an edition shows the demo title.
            Assert.Equal("Sample Works Disk Explorer v2.0 (Demo Version)", Window.Text);
            Assert.Equal(new[] { "Data (C:)", "Media (D:)" }, PartitionNames);
            // One scan and one formatted-scan button per listed partition.
            Assert.Equal(2, Field<List<Button>>(PartitionView, "m_listButton").Count);
            Assert.Equal(2, Field<List<Button>>(PartitionView, "m_FormateddScanButtonList").Count);
            Assert.Empty(Alerts);
        }

        [Fact]
        public void RefreshViewListsANewPartition()
        {
            DiskFile(@"Data\readme.txt", "hello");
            StartWindow();

            Directory.CreateDirectory(Path.Combine(DiskFolder, "Backup"));
            Field<ToolStripButton>(Window, "toolStrpBtnRefresh").PerformClick();
            // Refresh rebuilds the list, so the test pumps until it is attached again with two
            // items.
            PumpUntil(() => PartitionView.Parent != null && PartitionView.driveLstView.Items.Count == 2);

            // Letters follow name order, so the new Backup takes C: and Data moves to D:.
            Assert.Equal(new[] { "Backup (C:)", "Data (D:)" }, PartitionNames);
        }

        [Fact]
        public void AfterRefreshTheClickedScanButtonScansItsPartitionWhetherOrNotItHasTheFocus()
        {
            DiskFile(@"Backup\b.txt", "b");
            DiskFile(@"Data\readme.txt", "hello");
            StartWindow();
            ClickScan(0, false);
            Field<ToolStripButton>(Window, "toolStripBtnBack").PerformClick();
            // Clicks the list itself before Refresh; the second scan button must still scan its
            // own partition afterwards.
            Call(PartitionView, "driveLstView_MouseClick", PartitionView.driveLstView, new MouseEventArgs(MouseButtons.Left, 1, 5, 400, 0));
            Field<ToolStripButton>(Window, "toolStrpBtnRefresh").PerformClick();
            PumpUntil(() => PartitionView.Parent != null && PartitionView.driveLstView.Items.Count == 2);

            Field<List<Button>>(PartitionView, "m_listButton")[1].PerformClick();
            // The scan is over once the window's scanning flag is cleared.
            PumpUntil(() => !Window.m_blIsScanning);

            Assert.Equal("Data (D:)", ExploreTree.Nodes[0].Text);
        }

        [Fact]
        public void AScanButtonScansItsPartitionWhenTheReadersListHoldsANullEntryBeforeIt()
        {
            DiskFile(@"Data\readme.txt", "hello");
            StartWindow();
            PartitionInfo partition = Field<PartitionInfo[]>(PartitionView, "m_PartInfo")[0];
            // Re-initialises the list with a null first entry; the first button must still scan
            // Data.
            PartitionView.initialiZePartitions(new PartitionInfo[] { null, partition });

            ClickScan(0, false);

            Assert.Equal("Data (C:)", ExploreTree.Nodes[0].Text);
        }

        [Fact]
        public void RightClickOnAPartitionOpensAScanMenuThatScansIt()
        {
            DiskFile(@"Backup\b.txt", "b");
            DiskFile(@"Data\readme.txt", "hello");
            StartWindow();
            DriveLstView list = PartitionView.driveLstView;
            // A point 10 pixels inside the second item, Data.
            Point item = list.Items[1].Bounds.Location + new Size(10, 10);

            Call(PartitionView, "driveLstView_MouseClick", list, new MouseEventArgs(MouseButtons.Right, 1, item.X, item.Y, 0));
            Assert.True(list.ContextMenuStrip.Visible);
            // Moves over the item before choosing Scan, as the pointer would.
            Call(PartitionView, "driveLstView_MouseMove", list, new MouseEventArgs(MouseButtons.None, 0, item.X, item.Y, 0));
            list.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(menuItem => menuItem.Text == "Scan").PerformClick();
            PumpUntil(() => !Window.m_blIsScanning);

            Assert.Equal("Data (D:)", ExploreTree.Nodes[0].Text);
        }

        [Fact]
        public void TheLastPartitionsFormattedScanButtonScansIt()
        {
            DiskFile(@"Backup\b.txt", "b");
            DiskFile(@"Data\readme.txt", "hello");
            DiskFile(@"Media\clip.bin", "1234");
            StartWindow();
            List<Button> buttons = Field<List<Button>>(PartitionView, "m_FormateddScanButtonList");
            // The last formatted-scan button sits on the list control itself.
            Assert.Same(PartitionView.driveLstView, buttons[2].Parent);

            buttons[2].PerformClick();
            PumpUntil(() => !Window.m_blIsScanning);

            Assert.Equal("Media (E:)", ExploreTree.Nodes[0].Text);
            // Media, the third partition at E:, is scanned and its formatted scan stored.
            Assert.True(Directory.GetFiles(Path.Combine(WorkDirectory, "Storage"), "*_FormattedScan.sqlite").Any());
        }
    }
}

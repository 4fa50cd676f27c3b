using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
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

            Assert.Equal("Sample Works Disk Explorer v2.0 (Demo Version)", Window.Text);
            Assert.Equal(new[] { "Data (C:)", "Media (D:)" }, PartitionNames);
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
            PumpUntil(() => PartitionView.Parent != null && PartitionView.driveLstView.Items.Count == 2);

            Assert.Equal(new[] { "Backup (C:)", "Data (D:)" }, PartitionNames);
        }
    }
}

/*
 * Scans a folder holding a text file and a mail container, then clicks the container's name cell
 * to open its information panel. It clicks View Content and checks the one line that the started
 * viewer adds to HostPrograms.log. ViewerLines keeps only the log lines that mention this test's
 * disk folder. The count taken before the click separates the new line from the earlier ones.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TORTEZA.FileSystemUIComponent;
using Xunit;

namespace WindowTests
{
    /// <summary>
    /// A mail container in the list shows its information panel; "View Content" there hands the
    /// file to its viewer program (the host program stand-in, which notes what it was handed in
    /// HostPrograms.log beside it).
    /// </summary>
    public class MailViewerTests : WindowTestBase
    {
        private static readonly string ViewerLog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HostPrograms.log");

        private string[] ViewerLines()
        {
            // Filtering on DiskFolder ignores lines written for other folders, and a missing log
            // counts as no lines.
            return File.Exists(ViewerLog) ? File.ReadAllLines(ViewerLog).Where(line => line.Contains(DiskFolder)).ToArray() : new string[0];
        }

        [Fact]
        public void ViewContentStartsTheViewerOfTheMailFileWithTheFile()
        {
            DiskFile(@"Mail\notes.txt", "hello");
            DiskFile(@"Mail\box.pst", "mail data");
            StartWindow();
            ClickScan(0, false);
            ClickNode(ExploreTree, FindNode(ExploreTree, "Mail"));

            DataGridView grid = (DataGridView)Window.m_objExploreUsrCntrl.Controls.Find("DataGridView", true)[0];
            DataGridViewRow row = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[Helper.objFileTabCols.NAME].Value == "box.pst");
            DataGridViewCell cell = row.Cells[Helper.objFileTabCols.NAME];
            grid.CurrentCell = cell;
            // The cell is made current first and the protected OnCellClick is invoked by
            // reflection, as a user's click would reach the grid.
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { new DataGridViewCellEventArgs(cell.ColumnIndex, row.Index) });
            MailFileDataView panel = FileSystemUIComponentPresenter.GetPresenterInstance().objMailFileDataView;
            Assert.NotNull(panel);
            // The panel is taken from the presenter, and the test pumps messages until it is
            // visible and placed in a parent.
            PumpUntil(() => panel.Visible && panel.Parent != null);

            int linesBefore = ViewerLines().Length;
            string oldSetting = Environment.GetEnvironmentVariable("HOSTPROGRAMS_NO_WINDOW");
            // The environment value is process-wide, so it is put back in finally even when the
            // wait fails.
            Environment.SetEnvironmentVariable("HOSTPROGRAMS_NO_WINDOW", "1");
            try
            {
                Control view = Field<Control>(panel, "sysLabelView");
                typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { EventArgs.Empty });
                PumpUntil(() => ViewerLines().Length > linesBefore);
            }
            finally
            {
                Environment.SetEnvironmentVariable("HOSTPROGRAMS_NO_WINDOW", oldSetting);
            }

            // The new line must match exactly: the viewer's tag, the disk folder, the relative
            // path, the file name and the two numbers passed.
            Assert.Equal(new[] { "OutlookViewer\t" + DiskFolder + " Mail\\box.pst box.pst 6 9" }, ViewerLines().Skip(linesBefore));
        }
    }
}

/*
 * Runs the window's commands as a user would, through menu items, toolbar buttons and key presses
 * passed to ProcessCmdKey. It then checks the alerts, the panels and the browser starts that
 * follow. Browser starts are read back from HostPrograms.log beside the test binaries, and only
 * lines added after a command are compared. The prerequisite tests change the shared ReaderName
 * setting, which Dispose restores to the value read when the test object was built.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CG.Controls.NavigationBar;
using TORTEZA.FileSystemUIComponent;
using Xunit;

namespace WindowTests
{
    /// <summary>The shortcuts, About, Help/Buy/Upgrade and Check Pre-requisite, as a user runs them.</summary>
    public class CommandTests : WindowTestBase
    {
        private const string PrerequisiteOk = "Everything the program needs to read a disk is present.";
        private const string PrerequisiteMissing = "The program cannot read a disk. This is missing:";
        private static readonly string HostLog = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HostPrograms.log");
        /// <summary>
        /// Read when the test object is built, before any test changes it, so Dispose can put it
        /// back.
        /// </summary>
        private readonly string _readerName = Common.AppSettings.ReaderName;

        public override void Dispose()
        {
            Common.AppSettings.ReaderName = _readerName;
            base.Dispose();
        }

        /// <summary>Hands the key to the window as a key press reaches it.</summary>
        internal static void Press(Form window, Keys keys)
        {
            // 0x100 and 0x104 are the Windows key-down and system-key-down message numbers, and an
            // Alt combination goes as the latter, the way a real Alt shortcut arrives.
            int message = (keys & Keys.Alt) != 0 ? 0x104 : 0x100;
            // The message carries only the key code, with the modifiers stripped, while the full
            // value goes as the second argument; for example, Ctrl+R sends R in the message and
            // Control|R as the key data.
            object[] arguments = { Message.Create(window.Handle, message, (IntPtr)(int)(keys & Keys.KeyCode), IntPtr.Zero), keys };
            // ProcessCmdKey is not public, so it is reached through reflection on the window's
            // type.
            window.GetType().GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(window, arguments);
        }

        private void Press(Keys keys)
        {
            Press(Window, keys);
        }

        private T Item<T>(string name)
        {
            return Field<T>(Window, name);
        }

        [Fact]
        public void EveryShortcutTheMenusAndToolTipsShowRunsItsCommand()
        {
            DiskFile(@"Data\docs\a.txt", "hello");
            StartWindow();
            ExNavigationBar bar = Item<ExNavigationBar>("exNavigationBar");
            Control body = Item<Control>("panel_Body");
            SplitContainer results = Item<SplitContainer>("nonFlickerSplitContainer_Navigate");

            // A second folder is made after the window started, so the refresh has something new
            // to show and the partition view must then list two entries.
            Directory.CreateDirectory(Path.Combine(DiskFolder, "Media"));
            Press(Keys.Control | Keys.R);
            PumpUntil(() => PartitionView.Parent != null && PartitionNames.Length == 2);

            ClickScan(0, false);
            // Ctrl+2 moves the search control into the results pane, and Ctrl+1 then puts the
            // explore control back and detaches the search one.
            Press(Keys.Control | Keys.D2);
            Assert.Same(Item<ExNavigationPanel>("exNavigationPanelSearch"), bar.SelectedPanel);
            Assert.Same(results.Panel2, Window.m_objSrchUsrCntrl.Parent);
            // The focus is put inside the search control so that the Ctrl+1 press starts from the
            // control about to be removed.
            Field<TextBox>(Window.m_objSrchUsrCntrl, "m_txtName").Focus();
            Press(Keys.Control | Keys.D1);
            Assert.Same(Item<ExNavigationPanel>("exNavigationPanelExplore"), bar.SelectedPanel);
            Assert.Same(results.Panel2, Window.m_objExploreUsrCntrl.Parent);
            Assert.Null(Window.m_objSrchUsrCntrl.Parent);
            // The keys reach the window through the focused control, which must not be the one removed.
            Assert.True(ExploreTree.Focused);

            Press(Keys.Control | Keys.S);
            Assert.StartsWith("Saving is available in the full version.", Alerts.Last());

            // Alt+B places the partition view in the body, and Alt+N puts the results container
            // back in its place.
            Press(Keys.Alt | Keys.B);
            Assert.Same(body, PartitionView.Parent);
            Press(Keys.Alt | Keys.N);
            Assert.Null(PartitionView.Parent);
            Assert.Same(body, results.Parent);

            Press(Keys.Alt | Keys.A);
            Assert.Contains("Version 2.0.0", Alerts.Last());
            Press(Keys.Alt | Keys.P);
            Assert.Equal(PrerequisiteOk, Alerts.Last());

            // Alt+C leaves both the explore and the search trees without nodes.
            Press(Keys.Alt | Keys.C);
            Assert.Empty(ExploreTree.Nodes);
            Assert.Empty(SearchTree.Nodes);
        }

        [Fact]
        public void AboutUsShowsCompanyProductVersionAndWebsite()
        {
            StartWindow();

            Item<ToolStripMenuItem>("aboutUsToolStripMenuItem").PerformClick();

            Assert.Equal(new[] { "Sample Works Disk Explorer", "Version 2.0.0", "", "Sample Works", "http://localhost/" },
                Alerts.Single().Split('\n').Select(line => line.TrimEnd('\r')));
        }

        [Fact]
        public void HelpBuyAndUpgradeHandTheConfiguredAddressToTheBrowser()
        {
            StartWindow();
            // The environment value is saved and restored in finally, since it is process-wide and
            // would otherwise reach later tests.
            string noWindow = Environment.GetEnvironmentVariable("HOSTPROGRAMS_NO_WINDOW");
            Environment.SetEnvironmentVariable("HOSTPROGRAMS_NO_WINDOW", "1");
            // Lines already in the log are counted so that only the lines these five commands add
            // are compared.
            string[] before = BrowserStarts();
            Action[] commands =
            {
                () => Item<ToolStripMenuItem>("helpContentsToolStripMenuItem").PerformClick(),
                () => Press(Keys.F1),
                () => Item<ToolStripMenuItem>("toolStripMenuItemBuy").PerformClick(),
                () => Item<ToolStripButton>("toolStrpBtn_UpgradeToPro").PerformClick(),
                () => Press(Keys.Alt | Keys.U),
            };

            // The code starts the browser by its bare name, which Mono looks up in the working directory.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            try
            {
                foreach (Action command in commands)
                {
                    // Each command must add exactly one line before the next runs, and PumpUntil
                    // keeps the message loop going until it appears.
                    int started = BrowserStarts().Length;
                    command();
                    PumpUntil(() => BrowserStarts().Length == started + 1);
                }
            }
            finally
            {
                Directory.SetCurrentDirectory(WorkDirectory);
                Environment.SetEnvironmentVariable("HOSTPROGRAMS_NO_WINDOW", noWindow);
            }

            // Help and F1 open the help page, while Buy, the Upgrade button and Alt+U all open the
            // buy page.
            Assert.Equal(new[] { "help", "help", "buy", "buy", "buy" }.Select(page => "IExplore\thttp://localhost/" + page),
                BrowserStarts().Skip(before.Length));
        }

        /// <summary>The browser stand-in's log lines.</summary>
        private static string[] BrowserStarts()
        {
            if (!File.Exists(HostLog))
                return new string[0];
            // The log is opened with ReadWrite and Delete sharing so reading does not clash with a
            // program still holding it; lines are split on \n, any trailing \r is trimmed, and
            // only lines tagged for the browser are kept.
            using (StreamReader reader = new StreamReader(new FileStream(HostLog, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete)))
                return reader.ReadToEnd().Split('\n').Select(line => line.TrimEnd('\r')).Where(line => line.StartsWith("IExplore\t")).ToArray();
        }

        [Fact]
        public void CheckPrerequisiteIsSilentAtStartAndReportsFromTheMenu()
        {
            StartWindow();
            Assert.Empty(Alerts);

            Item<ToolStripMenuItem>("checkPrerequisiteToolStripMenuItem").PerformClick();
            // The upper-case reader name must still pass the check, so both menu runs report the
            // same success text.
            Common.AppSettings.ReaderName = _readerName.ToUpper();
            Item<ToolStripMenuItem>("checkPrerequisiteToolStripMenuItem").PerformClick();

            Assert.Equal(new[] { PrerequisiteOk, PrerequisiteOk }, Alerts);
        }

        [Fact]
        public void AMissingReaderIsReportedAtStartAndFromTheMenu()
        {
            // No reader named Tape is available, so the missing report is shown twice, once at
            // start and once from the menu.
            Common.AppSettings.ReaderName = "Tape";
            // As if an earlier read of the file had named it: the check reads the file as it is now.
            Common.m_objDicDifferentReaders["Tape"] = new Common.DifferentReaders { ReaderName = "Tape", Dll = "StorageReader.dll" };

            StartWindow();
            Item<ToolStripMenuItem>("checkPrerequisiteToolStripMenuItem").PerformClick();

            // The report names the reader's XML file under the XML folder, joined with the
            // platform's separator, and then the reader name.
            string missing = PrerequisiteMissing + Environment.NewLine + "XML" + Path.DirectorySeparatorChar + "StorageReader.xml : Tape";
            Assert.Equal(new[] { missing, missing }, Alerts);
        }
    }
}

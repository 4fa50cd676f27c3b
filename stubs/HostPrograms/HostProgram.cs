// Stand-in for the host programs the window starts and does not rebuild: the web browser it hands
// the Help / Buy / Upgrade addresses to (IExplore.exe) and the mail viewers it hands a mail file to
// (OutlookViewer.exe, OSTViewer.exe, EDBViewer.exe, MBOXViewer.exe). One program serves all of them
// under those names: it shows a small window titled with its own program name that lists the
// arguments it was handed, and appends "<program name>\t<arguments>" to HostPrograms.log in its own
// folder. With HOSTPROGRAMS_NO_WINDOW=1 it only writes the log line and exits (for tests).
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace HostPrograms
{
    /// <summary>Shows and logs what the starting program handed on.</summary>
    internal static class HostProgram
    {
        /// <summary>Name of the log file written beside the program.</summary>
        internal const string LogFileName = "HostPrograms.log";

        /// <summary>Environment variable that, set to 1, suppresses the window.</summary>
        internal const string NoWindowVariable = "HOSTPROGRAMS_NO_WINDOW";

        [STAThread]
        private static int Main(string[] p_arrArgs)
        {
            string strLocation = Assembly.GetEntryAssembly().Location;
            string strName = Path.GetFileNameWithoutExtension(strLocation);
            string strArguments = JoinArguments(p_arrArgs);

            WriteLogLine(Path.Combine(Path.GetDirectoryName(strLocation), LogFileName), strName + "\t" + strArguments);

            if (Environment.GetEnvironmentVariable(NoWindowVariable) == "1")
                return 0;

            Application.EnableVisualStyles();
            Application.Run(CreateWindow(strName, p_arrArgs));
            return 0;
        }

        /// <summary>
        /// The arguments as one command-line string, quoted the Windows way where needed,
        /// so that e.g. the arguments of <c>"a b" c</c> give back <c>"a b" c</c>.
        /// Line breaks become spaces: the log holds one line per start.
        /// </summary>
        internal static string JoinArguments(string[] p_arrArgs)
        {
            StringBuilder objBuilder = new StringBuilder();
            foreach (string strArg in p_arrArgs)
            {
                if (objBuilder.Length > 0)
                    objBuilder.Append(' ');
                objBuilder.Append(Quote(strArg));
            }
            return objBuilder.ToString().Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ');
        }

        /// <summary>One argument, quoted when it is empty or holds white space or quotes.</summary>
        private static string Quote(string p_strArg)
        {
            if (p_strArg.Length > 0 && p_strArg.IndexOfAny(new[] { ' ', '\t', '"' }) < 0)
                return p_strArg;

            StringBuilder objBuilder = new StringBuilder("\"");
            int iBackslashes = 0;
            foreach (char chr in p_strArg)
            {
                if (chr == '\\')
                {
                    iBackslashes++;
                    continue;
                }
                // Backslashes before a quote are doubled, and the quote escaped.
                objBuilder.Append('\\', chr == '"' ? iBackslashes * 2 + 1 : iBackslashes);
                iBackslashes = 0;
                objBuilder.Append(chr);
            }
            objBuilder.Append('\\', iBackslashes * 2);
            return objBuilder.Append('"').ToString();
        }

        /// <summary>Appends one line to the log, retrying briefly while another start holds the file.</summary>
        private static void WriteLogLine(string p_strLogPath, string p_strLine)
        {
            for (int iAttempt = 0; ; iAttempt++)
            {
                try
                {
                    File.AppendAllText(p_strLogPath, p_strLine + Environment.NewLine, new UTF8Encoding(false));
                    return;
                }
                catch (IOException)
                {
                    if (iAttempt >= 20)
                        throw;
                    Thread.Sleep(50);
                }
            }
        }

        /// <summary>A small window titled p_strName that lists the arguments, one per line.</summary>
        private static Form CreateWindow(string p_strName, string[] p_arrArgs)
        {
            Form objForm = new Form();
            objForm.Text = p_strName;
            objForm.ClientSize = new Size(480, 200);
            objForm.StartPosition = FormStartPosition.CenterScreen;

            Label objLabel = new Label();
            objLabel.Text = p_strName + " was started with " + p_arrArgs.Length + " argument(s):";
            objLabel.Dock = DockStyle.Top;
            objLabel.Height = 24;

            TextBox objArgs = new TextBox();
            objArgs.Name = "textBoxArguments";
            objArgs.Multiline = true;
            objArgs.ReadOnly = true;
            objArgs.WordWrap = true;
            objArgs.ScrollBars = ScrollBars.Vertical;
            objArgs.Dock = DockStyle.Fill;
            objArgs.Text = string.Join(Environment.NewLine, p_arrArgs);

            Button objClose = new Button();
            objClose.Text = "Close";
            objClose.Dock = DockStyle.Bottom;
            objClose.Click += delegate { objForm.Close(); };

            objForm.Controls.Add(objArgs);
            objForm.Controls.Add(objLabel);
            objForm.Controls.Add(objClose);
            objForm.AcceptButton = objClose;
            objForm.CancelButton = objClose;
            objForm.ActiveControl = objClose;
            return objForm;
        }
    }
}

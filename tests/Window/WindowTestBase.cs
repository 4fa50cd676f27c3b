using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SysFramework.Tools;
using TORTEZA.FileSystemUIComponent;
using TORTEZA.FileSystemUIComponent.View;
using Xunit;

namespace WindowTests
{
    /// <summary>
    /// Runs the window as the program starts it, on a disk folder made for the test (the
    /// StandInDiskFolder setting, Disk beside the program), with the data layer writing Storage/
    /// in a fresh working directory. Alerts are answered by the test instead of a user.
    /// </summary>
    [Collection("StorageDAL")]
    public abstract class WindowTestBase : IDisposable
    {
        protected static readonly string DiskFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Disk");
        private readonly string _oldDirectory = Directory.GetCurrentDirectory();
        protected readonly string WorkDirectory = Path.Combine(Path.GetTempPath(), "window-" + Guid.NewGuid().ToString("N"));

        /// <summary>Texts of the alerts shown, in order.</summary>
        protected readonly List<string> Alerts = new List<string>();

        /// <summary>The answer to an alert, from its text; OK (which is no to a question) unless a test says otherwise.</summary>
        protected Func<string, DialogResult> Answer = text => DialogResult.OK;

        protected FileSystemUIComponent Window;

        protected WindowTestBase()
        {
            if (Directory.Exists(DiskFolder))
                Directory.Delete(DiskFolder, true);
            Directory.CreateDirectory(DiskFolder);
            Directory.CreateDirectory(WorkDirectory);
            Directory.SetCurrentDirectory(WorkDirectory);
            SysUtil.AlertHandler = (caption, text, buttons, icon) =>
            {
                Alerts.Add(text);
                return Answer(text);
            };
        }

        public virtual void Dispose()
        {
            if (Window != null)
            {
                Answer = text => DialogResult.No;
                Window.Dispose();
            }
            SysUtil.AlertHandler = null;
            StorageDAL.DataAccessLayerClass.Instance().Stoptransaction();
            Directory.SetCurrentDirectory(_oldDirectory);
            Directory.Delete(WorkDirectory, true);
            if (Directory.Exists(DiskFolder))
                Directory.Delete(DiskFolder, true);
        }

        /// <summary>Writes a file of the disk folder: the first part of the path is the partition.</summary>
        protected static string DiskFile(string relativePath, string content)
        {
            string path = Path.Combine(DiskFolder, relativePath.Replace('\\', Path.DirectorySeparatorChar));
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
            return path;
        }

        /// <summary>Starts the window as Program.Main does, or in the edition given, and waits until its partitions are listed.</summary>
        protected FileSystemUIComponent StartWindow(string edition = "DEMO")
        {
            Window = new FileSystemUIComponent(edition, "100");
            Window.Show();
            PumpUntil(() => PartitionView != null && PartitionView.Parent != null);
            return Window;
        }

        /// <summary>Lets the window handle its messages until the condition holds.</summary>
        protected static void PumpUntil(Func<bool> condition, int timeoutMs = 30000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        protected static T Field<T>(object owner, string name)
        {
            return (T)Member(owner, type => type.GetField(name, Everything)).GetValue(owner);
        }

        protected static void Call(object owner, string name, params object[] arguments)
        {
            Member(owner, type => type.GetMethod(name, Everything)).Invoke(owner, arguments);
        }

        private const BindingFlags Everything = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly;

        /// <summary>The member of the owner's class or of the class it derives from.</summary>
        private static TMember Member<TMember>(object owner, Func<Type, TMember> find) where TMember : MemberInfo
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                TMember member = find(type);
                if (member != null)
                    return member;
            }
            throw new MissingMemberException(owner.GetType().Name);
        }

        protected PartitionViewUsrCntrl PartitionView
        {
            get { return Field<PartitionViewUsrCntrl>(Window, "m_partView"); }
        }

        protected string[] PartitionNames
        {
            get { return PartitionView.driveLstView.Items.Cast<ListViewItem>().Select(item => item.Text).ToArray(); }
        }

        /// <summary>Clicks the Scan (or Formatted Scan) button of the partition, as a user does, and waits for the scan.</summary>
        protected void ClickScan(int partitionIndex, bool formatted)
        {
            List<Button> buttons = Field<List<Button>>(PartitionView, formatted ? "m_FormateddScanButtonList" : "m_listButton");
            buttons[partitionIndex].PerformClick();
            PumpUntil(() => !Window.m_blIsScanning);
        }

        /// <summary>Clicks the tree node as a user does and waits until its files are listed.</summary>
        protected void ClickNode(TreeView tree, TreeNode node)
        {
            tree.SelectedNode = node;
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, node.Bounds.X + 2, node.Bounds.Y + 2, 0);
            Call(Window, tree == ExploreTree ? "sysTreeViewExplore_MouseClick" : "sysTreeViewSearch_MouseClick", tree, click);
            if (tree == ExploreTree)
            {
                Call(Window, "SysTreeViewExplore_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, click.X, click.Y));
                PumpUntil(() => tree.Enabled);
            }
        }

        protected static TreeNode FindNode(TreeView tree, string text)
        {
            Func<TreeNodeCollection, TreeNode> find = null;
            find = nodes => nodes.Cast<TreeNode>().Select(node => node.Text == text ? node : find(node.Nodes)).FirstOrDefault(node => node != null);
            return find(tree.Nodes);
        }

        /// <summary>Runs the action on the window's thread as soon as the condition holds, while a dialog is open.</summary>
        protected static void WhenReady(Func<bool> condition, Action action)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 5 };
            timer.Tick += delegate
            {
                if (!condition())
                    return;
                timer.Stop();
                action();
            };
            timer.Start();
        }

        protected TreeView ExploreTree
        {
            get { return Window.sysTreeViewExplore; }
        }

        protected TreeView SearchTree
        {
            get { return Field<TreeView>(Window, "sysTreeViewSearch"); }
        }

        /// <summary>Texts of the tree's nodes, depth first, each indented by its level.</summary>
        protected static string[] TreeTexts(TreeView tree)
        {
            List<string> texts = new List<string>();
            Action<TreeNodeCollection, int> walk = null;
            walk = (nodes, level) =>
            {
                foreach (TreeNode node in nodes)
                {
                    texts.Add(new string(' ', level) + node.Text);
                    walk(node.Nodes, level + 1);
                }
            };
            walk(tree.Nodes, 0);
            return texts.ToArray();
        }
    }
}

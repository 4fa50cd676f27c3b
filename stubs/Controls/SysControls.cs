// Stand-in for the maker's shared control library (SysFramework.Tools.* and SysFramework.Widgets):
// each control is the standard control it stands for, with only the members the program sets.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SysFramework.Tools.SysButton
{
    public class SysButton : Button { }
}

namespace SysFramework.Tools.SysGroupBox
{
    public class SysGroupBox : GroupBox { }
}

namespace SysFramework.Tools.SysPictureBox
{
    public class SysPictureBox : PictureBox { }
}

namespace SysFramework.Tools.SysRadioButton
{
    public class SysRadioButton : RadioButton { }
}

namespace SysFramework.Tools.SysTextBox
{
    public class SysTextBox : TextBox { }
}

namespace SysFramework.Tools.SysTableLayout
{
    public class SysTableLayoutPanel : TableLayoutPanel { }
}

namespace SysFramework.Tools.SysMenuStrip
{
    public class SysMenuStrip : MenuStrip { }
}

namespace SysFramework.Tools.SysToolStrip
{
    public class SysToolStrip : ToolStrip { }
}

namespace SysFramework.Tools.SysTreeView
{
    public class SysTreeView : TreeView
    {
        /// <summary>How node text is drawn: the tree's own DrawMode (OwnerDrawText raises DrawNode).</summary>
        public TreeViewDrawMode TextDrawMode
        {
            get { return DrawMode; }
            set { DrawMode = value; }
        }
    }
}

namespace SysFramework.Tools.SysLabel
{
    public class SysLabel : Label
    {
        private readonly ControlsStandIn.FormDragger m_objDragger;

        public SysLabel()
        {
            m_objDragger = new ControlsStandIn.FormDragger(this);
        }

        /// <summary>When true, dragging the label with the left button moves the form it is on.</summary>
        public bool Movable
        {
            get { return m_objDragger.Enabled; }
            set { m_objDragger.Enabled = value; }
        }
    }
}

namespace SysFramework.Tools.SysPanel
{
    public class SysPanel : Panel
    {
        public enum MyEnum { None, Black, STRAIGHT4SIDE }

        private static readonly Color s_clrStraight = Color.FromArgb(101, 147, 207);
        private readonly ControlsStandIn.FormDragger m_objDragger;
        private MyEnum m_eBorder = MyEnum.None;

        public SysPanel()
        {
            m_objDragger = new ControlsStandIn.FormDragger(this);
            SetStyle(ControlStyles.ResizeRedraw, true);
        }

        public bool DoubleBuffer
        {
            get { return DoubleBuffered; }
            set { DoubleBuffered = value; }
        }

        /// <summary>Kept for the designer, which sets false: the border has square corners.</summary>
        public bool IsCurledEdge { get; set; }

        /// <summary>When true, dragging the panel with the left button moves the form it is on.</summary>
        public bool Movable
        {
            get { return m_objDragger.Enabled; }
            set { m_objDragger.Enabled = value; }
        }

        /// <summary>None: no border; Black: a black frame; STRAIGHT4SIDE: a thin blue line on all four sides.</summary>
        public MyEnum PanelBorderColor
        {
            get { return m_eBorder; }
            set { m_eBorder = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (m_eBorder == MyEnum.None || Width < 2 || Height < 2)
                return;
            using (Pen objPen = new Pen(m_eBorder == MyEnum.Black ? Color.Black : s_clrStraight))
                e.Graphics.DrawRectangle(objPen, 0, 0, Width - 1, Height - 1);
        }
    }
}

namespace SysFramework.Widgets
{
    /// <summary>A split container painted through a back buffer, so resizing does not flicker.</summary>
    public class NonFlickerSplitContainer : SplitContainer
    {
        public NonFlickerSplitContainer()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            DoubleBuffered = true;
        }
    }
}

namespace SysFramework.Widgets.SysMessagingPreviewList
{
    /// <summary>The same flicker-free split container, as the preview list's copy of it.</summary>
    public class NonFlickerSplitContainer : SysFramework.Widgets.NonFlickerSplitContainer { }
}

namespace ControlsStandIn
{
    /// <summary>Moves the form under a control while the user drags the control with the left button.</summary>
    internal sealed class FormDragger
    {
        private readonly Control m_objControl;
        private Point m_ptStartMouse;
        private Point m_ptStartForm;
        private bool m_blDragging;

        internal FormDragger(Control p_objControl)
        {
            m_objControl = p_objControl;
            p_objControl.MouseDown += OnMouseDown;
            p_objControl.MouseMove += OnMouseMove;
            p_objControl.MouseUp += (p_objSender, p_objArgs) => m_blDragging = false;
        }

        internal bool Enabled { get; set; }

        private void OnMouseDown(object p_objSender, MouseEventArgs p_objArgs)
        {
            Form objForm = m_objControl.FindForm();
            if (!Enabled || p_objArgs.Button != MouseButtons.Left || objForm == null || objForm.WindowState != FormWindowState.Normal)
                return;
            m_blDragging = true;
            m_ptStartMouse = Control.MousePosition;
            m_ptStartForm = objForm.Location;
        }

        private void OnMouseMove(object p_objSender, MouseEventArgs p_objArgs)
        {
            Form objForm = m_objControl.FindForm();
            if (!m_blDragging || !Enabled || objForm == null || (p_objArgs.Button & MouseButtons.Left) == 0)
            {
                m_blDragging = false;
                return;
            }
            Point ptNow = Control.MousePosition;
            objForm.Location = new Point(m_ptStartForm.X + ptNow.X - m_ptStartMouse.X, m_ptStartForm.Y + ptNow.Y - m_ptStartMouse.Y);
        }
    }
}

// Stand-in for a third-party navigation bar: a container of panels that shows the
// selected panel under a caption and one header button per panel below it; a header click selects its panel
// and raises the bar's Click event.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CG.Controls.NavigationBar
{
    /// <summary>The colours the bar is drawn with.</summary>
    public class Office2007NavigationBarRenderer
    {
        public Office2007NavigationBarRenderer()
        {
            BorderColor = Color.FromArgb(101, 147, 207);
            PanelBackColor = Color.White;
        }

        public Color BorderColor { get; set; }

        public Color PanelBackColor { get; set; }
    }

    /// <summary>One page of the bar: its Text and PanelImage make its header button.</summary>
    public class ExNavigationPanel : Panel
    {
        private Image m_objPanelImage;

        internal event EventHandler HeaderChanged;

        /// <summary>Image of the header button.</summary>
        public Image PanelImage
        {
            get { return m_objPanelImage; }
            set { m_objPanelImage = value; RaiseHeaderChanged(); }
        }

        /// <summary>Kept for the designer, which gives every panel a full header, not a footer button.</summary>
        public Image FooterImage { get; set; }

        public bool InFooter { get; set; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            RaiseHeaderChanged();
        }

        private void RaiseHeaderChanged()
        {
            if (HeaderChanged != null)
                HeaderChanged(this, EventArgs.Empty);
        }
    }

    public class ExNavigationBar : ContainerControl
    {
        private const int CaptionHeight = 24;
        private const int HeaderHeight = 30;

        private readonly List<ExNavigationPanel> m_lstPanels = new List<ExNavigationPanel>();
        private readonly Dictionary<ExNavigationPanel, Button> m_dicButtons = new Dictionary<ExNavigationPanel, Button>();
        private ExNavigationPanel m_objSelected;
        private Office2007NavigationBarRenderer m_objRenderer = new Office2007NavigationBarRenderer();
        private bool m_blRaisingClick;
        private Font m_objBoldFont;

        public ExNavigationBar()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>The panel whose content is shown. Setting it does not raise Click.</summary>
        public ExNavigationPanel SelectedPanel
        {
            get { return m_objSelected; }
            set
            {
                m_objSelected = value;
                RefreshHeaders();
            }
        }

        /// <summary>
        /// Kept for the designer, which shows every panel's header (PanelsVisible is 0 only where the
        /// bar is hidden) and the selected panel expanded, without an expansion indicator or splitter.
        /// </summary>
        public int PanelsVisible { get; set; }

        public bool Expanded { get; set; }

        public bool ShowExpandsionIndicator { get; set; }

        public bool SplitterLocked { get; set; }

        public Office2007NavigationBarRenderer Renderer
        {
            get { return m_objRenderer; }
            set { m_objRenderer = value ?? new Office2007NavigationBarRenderer(); RefreshHeaders(); }
        }

        public void RemovePanel(ExNavigationPanel p_objPanel)
        {
            if (p_objPanel != null && Controls.Contains(p_objPanel))
                Controls.Remove(p_objPanel);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            ExNavigationPanel objPanel = e.Control as ExNavigationPanel;
            if (objPanel == null || m_dicButtons.ContainsKey(objPanel))
                return;
            Button objButton = new Button();
            objButton.FlatStyle = FlatStyle.Flat;
            objButton.TextAlign = ContentAlignment.MiddleLeft;
            objButton.ImageAlign = ContentAlignment.MiddleLeft;
            objButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            objButton.TabStop = false;
            objButton.Click += (p_objSender, p_objArgs) => OnHeaderClick(objPanel);
            objPanel.HeaderChanged += OnPanelHeaderChanged;
            m_lstPanels.Add(objPanel);
            m_dicButtons.Add(objPanel, objButton);
            Controls.Add(objButton);
            if (m_objSelected == null)
                m_objSelected = objPanel;
            RefreshHeaders();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            ExNavigationPanel objPanel = e.Control as ExNavigationPanel;
            Button objButton;
            if (objPanel == null || !m_dicButtons.TryGetValue(objPanel, out objButton))
                return;
            objPanel.HeaderChanged -= OnPanelHeaderChanged;
            m_lstPanels.Remove(objPanel);
            m_dicButtons.Remove(objPanel);
            Controls.Remove(objButton);
            objButton.Dispose();
            if (m_objSelected == objPanel)
                m_objSelected = m_lstPanels.Count > 0 ? m_lstPanels[0] : null;
            RefreshHeaders();
        }

        /// <summary>The bar raises Click only for a header click, not for a click on its caption or border.</summary>
        protected override void OnClick(EventArgs e)
        {
            if (m_blRaisingClick)
                base.OnClick(e);
        }

        private void OnHeaderClick(ExNavigationPanel p_objPanel)
        {
            SelectedPanel = p_objPanel;
            m_blRaisingClick = true;
            try
            {
                OnClick(EventArgs.Empty);
            }
            finally
            {
                m_blRaisingClick = false;
            }
        }

        private void OnPanelHeaderChanged(object p_objSender, EventArgs p_objArgs)
        {
            RefreshHeaders();
        }

        private void RefreshHeaders()
        {
            foreach (ExNavigationPanel objPanel in m_lstPanels)
            {
                Button objButton = m_dicButtons[objPanel];
                objButton.Text = objPanel.Text;
                objButton.Image = objPanel.PanelImage;
                objButton.Font = objPanel == m_objSelected ? BoldFont : Font;
                objButton.BackColor = objPanel == m_objSelected ? ControlPaint.Light(m_objRenderer.BorderColor, 1.2f) : SystemColors.Control;
                objButton.FlatAppearance.BorderColor = m_objRenderer.BorderColor;
                objPanel.Visible = objPanel == m_objSelected;
            }
            PerformLayout();
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int iWidth = Math.Max(0, Width - 2);
            int iTop = Height - 1 - m_lstPanels.Count * HeaderHeight;
            for (int i = 0; i < m_lstPanels.Count; i++)
            {
                ExNavigationPanel objPanel = m_lstPanels[i];
                m_dicButtons[objPanel].SetBounds(1, iTop + HeaderHeight * i, iWidth, HeaderHeight);
                if (objPanel == m_objSelected)
                    objPanel.SetBounds(1, CaptionHeight + 1, iWidth, Math.Max(0, iTop - CaptionHeight - 1));
            }
        }

        private Font BoldFont
        {
            get
            {
                if (m_objBoldFont == null || m_objBoldFont.FontFamily.Name != Font.FontFamily.Name || m_objBoldFont.Size != Font.Size)
                {
                    m_objBoldFont = new Font(Font, FontStyle.Bold);
                }
                return m_objBoldFont;
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            RefreshHeaders();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle rctCaption = new Rectangle(0, 0, Width - 1, CaptionHeight);
            using (Brush objBack = new SolidBrush(m_objRenderer.PanelBackColor))
                e.Graphics.FillRectangle(objBack, 0, CaptionHeight, Width, Height - CaptionHeight);
            using (Brush objCaption = new SolidBrush(ControlPaint.Light(m_objRenderer.BorderColor, 1.4f)))
                e.Graphics.FillRectangle(objCaption, rctCaption);
            int iTextLeft = 4;
            if (m_objSelected != null)
            {
                if (m_objSelected.PanelImage != null)
                {
                    int iSize = CaptionHeight - 6;
                    e.Graphics.DrawImage(m_objSelected.PanelImage, 4, 3, iSize, iSize);
                    iTextLeft += iSize + 4;
                }
                TextRenderer.DrawText(e.Graphics, m_objSelected.Text, BoldFont,
                    new Rectangle(iTextLeft, 0, Math.Max(0, Width - iTextLeft), CaptionHeight), ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
            using (Pen objBorder = new Pen(m_objRenderer.BorderColor))
            {
                e.Graphics.DrawRectangle(objBorder, 0, 0, Width - 1, Height - 1);
                e.Graphics.DrawLine(objBorder, 0, CaptionHeight, Width - 1, CaptionHeight);
            }
        }
    }
}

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
        private Image m_objFooterImage;
        private bool m_blInFooter;

        internal event EventHandler HeaderChanged;

        /// <summary>Image of the header button.</summary>
        public Image PanelImage
        {
            get { return m_objPanelImage; }
            set { m_objPanelImage = value; RaiseHeaderChanged(); }
        }

        /// <summary>Image of the small button shown in the footer row when the panel has no full header.</summary>
        public Image FooterImage
        {
            get { return m_objFooterImage; }
            set { m_objFooterImage = value; RaiseHeaderChanged(); }
        }

        /// <summary>When true the panel gets a small footer button instead of a full header.</summary>
        public bool InFooter
        {
            get { return m_blInFooter; }
            set { m_blInFooter = value; RaiseHeaderChanged(); }
        }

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
        private const int FooterHeight = 28;
        private const int FooterButtonWidth = 32;

        private readonly List<ExNavigationPanel> m_lstPanels = new List<ExNavigationPanel>();
        private readonly Dictionary<ExNavigationPanel, Button> m_dicButtons = new Dictionary<ExNavigationPanel, Button>();
        private ExNavigationPanel m_objSelected;
        private Office2007NavigationBarRenderer m_objRenderer = new Office2007NavigationBarRenderer();
        private int m_iPanelsVisible = int.MaxValue;
        private bool m_blExpanded = true;
        private bool m_blShowIndicator;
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

        /// <summary>How many panels get a full header button; the others get a footer button.</summary>
        public int PanelsVisible
        {
            get { return m_iPanelsVisible; }
            set { m_iPanelsVisible = Math.Max(0, value); RefreshHeaders(); }
        }

        /// <summary>False hides the selected panel's content, leaving the caption and the headers.</summary>
        public bool Expanded
        {
            get { return m_blExpanded; }
            set { m_blExpanded = value; RefreshHeaders(); }
        }

        /// <summary>Shows a mark at the right of the caption; clicking it toggles Expanded.</summary>
        public bool ShowExpandsionIndicator
        {
            get { return m_blShowIndicator; }
            set { m_blShowIndicator = value; Invalidate(); }
        }

        /// <summary>Kept for the designer: this bar has no splitter to drag, the header count is PanelsVisible.</summary>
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

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (m_blShowIndicator && e.Button == MouseButtons.Left && IndicatorBounds().Contains(e.Location))
                Expanded = !Expanded;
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
            int iFull = 0;
            foreach (ExNavigationPanel objPanel in m_lstPanels)
            {
                Button objButton = m_dicButtons[objPanel];
                bool blFull = !objPanel.InFooter && iFull < m_iPanelsVisible;
                if (blFull)
                    iFull++;
                objButton.Tag = blFull;
                objButton.Text = blFull || (objPanel.FooterImage ?? objPanel.PanelImage) == null ? objPanel.Text : string.Empty;
                objButton.Image = blFull ? objPanel.PanelImage : objPanel.FooterImage ?? objPanel.PanelImage;
                objButton.Font = objPanel == m_objSelected ? BoldFont : Font;
                objButton.BackColor = objPanel == m_objSelected ? ControlPaint.Light(m_objRenderer.BorderColor, 1.2f) : SystemColors.Control;
                objButton.FlatAppearance.BorderColor = m_objRenderer.BorderColor;
                objPanel.Visible = objPanel == m_objSelected && m_blExpanded;
            }
            PerformLayout();
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int iWidth = Math.Max(0, Width - 2);
            int iFooterCount = 0, iFullCount = 0;
            foreach (Button objButton in m_dicButtons.Values)
            {
                if (objButton.Tag is bool && (bool)objButton.Tag) iFullCount++; else iFooterCount++;
            }
            int iBottom = Height - 1 - (iFooterCount > 0 ? FooterHeight : 0);
            int iTop = iBottom - iFullCount * HeaderHeight;
            int iFullIndex = 0, iFooterIndex = 0;
            foreach (ExNavigationPanel objPanel in m_lstPanels)
            {
                Button objButton = m_dicButtons[objPanel];
                if (objButton.Tag is bool && (bool)objButton.Tag)
                    objButton.SetBounds(1, iTop + HeaderHeight * iFullIndex++, iWidth, HeaderHeight);
                else
                    objButton.SetBounds(1 + FooterButtonWidth * iFooterIndex++, iBottom, FooterButtonWidth, FooterHeight);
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

        private Rectangle IndicatorBounds()
        {
            return new Rectangle(Width - CaptionHeight, 1, CaptionHeight - 2, CaptionHeight - 1);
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
                    new Rectangle(iTextLeft, 0, Math.Max(0, Width - iTextLeft - CaptionHeight), CaptionHeight), ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
            if (m_blShowIndicator)
                TextRenderer.DrawText(e.Graphics, m_blExpanded ? "\u00AB" : "\u00BB", Font, IndicatorBounds(), ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            using (Pen objBorder = new Pen(m_objRenderer.BorderColor))
            {
                e.Graphics.DrawRectangle(objBorder, 0, 0, Width - 1, Height - 1);
                e.Graphics.DrawLine(objBorder, 0, CaptionHeight, Width - 1, CaptionHeight);
            }
        }
    }
}

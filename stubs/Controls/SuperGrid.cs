// Stand-in for a third-party grid control: a control that hosts a
// DataGridView; PrimaryGrid.Columns[i].HeaderText reads and sets the header of the hosted grid's column i.
using System.Windows.Forms;

namespace DevComponents.DotNetBar.SuperGrid
{
    public class SuperGridControl : Control
    {
        private readonly GridPanel m_objPrimaryGrid;

        /// <summary>
        /// Wraps an existing DataGridView: when the grid already sits in a container, this control takes its
        /// place there (same index, bounds, dock and anchor) and the grid fills this control, so the user sees
        /// the same grid and its headers follow PrimaryGrid.
        /// </summary>
        public SuperGridControl(DataGridView p_objGrid)
        {
            Control objParent = p_objGrid.Parent;
            if (objParent != null)
            {
                int iIndex = objParent.Controls.GetChildIndex(p_objGrid);
                Bounds = p_objGrid.Bounds;
                Dock = p_objGrid.Dock;
                Anchor = p_objGrid.Anchor;
                objParent.Controls.Remove(p_objGrid);
                objParent.Controls.Add(this);
                objParent.Controls.SetChildIndex(this, iIndex);
            }
            p_objGrid.Dock = DockStyle.Fill;
            Controls.Add(p_objGrid);
            m_objPrimaryGrid = new GridPanel(p_objGrid);
        }

        public GridPanel PrimaryGrid
        {
            get { return m_objPrimaryGrid; }
        }
    }

    public class GridPanel
    {
        private readonly GridColumnCollection m_objColumns;

        internal GridPanel(DataGridView p_objGrid)
        {
            m_objColumns = new GridColumnCollection(p_objGrid);
        }

        public GridColumnCollection Columns
        {
            get { return m_objColumns; }
        }
    }

    public class GridColumnCollection
    {
        private readonly DataGridView m_objGrid;

        internal GridColumnCollection(DataGridView p_objGrid)
        {
            m_objGrid = p_objGrid;
        }

        /// <summary>Column p_iIndex of the hosted grid; out of range throws as the grid's own indexer does.</summary>
        public GridColumn this[int p_iIndex]
        {
            get { return new GridColumn(m_objGrid.Columns[p_iIndex]); }
        }
    }

    public class GridColumn
    {
        private readonly DataGridViewColumn m_objColumn;

        internal GridColumn(DataGridViewColumn p_objColumn)
        {
            m_objColumn = p_objColumn;
        }

        /// <summary>The header text the user sees; a new text shows at once.</summary>
        public string HeaderText
        {
            get { return m_objColumn.HeaderText; }
            set
            {
                m_objColumn.HeaderText = value;
                if (m_objColumn.DataGridView != null)
                    m_objColumn.DataGridView.Invalidate();
            }
        }
    }
}

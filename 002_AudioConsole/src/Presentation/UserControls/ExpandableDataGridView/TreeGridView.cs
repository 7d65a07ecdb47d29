using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace AudioConsole.Presentation.UserControls.ExpandableDataGridView
{
    /// <summary>
    /// A DataGridView whose rows form a tree: each <see cref="TreeGridNode"/> is a row and may hold
    /// child nodes, shown under it (indented in the <see cref="TreeGridColumn"/>) while it is
    /// expanded. Rows always show exactly the visible nodes.
    /// </summary>
    public class TreeGridView : DataGridView
    {
        private readonly TreeGridNode _root;
        private ImageList _imageList;
        private bool _showLines = true;

        public event ExpandingEventHandler NodeExpanding;
        public event ExpandedEventHandler NodeExpanded;
        public event CollapsingEventHandler NodeCollapsing;
        public event CollapsedEventHandler NodeCollapsed;

        public TreeGridView()
        {
            _root = new TreeGridNode(this);
            AllowUserToAddRows = false;
            RowTemplate = new TreeGridNode();
        }

        /// <summary>The top-level nodes.</summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TreeGridNodeCollection Nodes
        {
            get { return _root.Nodes; }
        }

        public ImageList ImageList
        {
            get { return _imageList; }
            set { _imageList = value; Invalidate(); }
        }

        /// <summary>Draw the lines that join child nodes to their parent.</summary>
        [DefaultValue(true)]
        public bool ShowLines
        {
            get { return _showLines; }
            set { _showLines = value; Invalidate(); }
        }

        /// <summary>The node shown in the current row, if any.</summary>
        [Browsable(false)]
        public TreeGridNode CurrentNode
        {
            get { return CurrentRow as TreeGridNode; }
        }

        public TreeGridNode GetNodeForRow(int rowIndex)
        {
            return rowIndex >= 0 && rowIndex < Rows.Count ? Rows[rowIndex] as TreeGridNode : null;
        }

        internal TreeGridNode Root
        {
            get { return _root; }
        }

        // --- node to row bookkeeping ---

        /// <summary>True when every ancestor of the node is expanded (the node has a row).</summary>
        internal bool IsNodeVisible(TreeGridNode node)
        {
            for (TreeGridNode p = node.Parent; p != null && p != _root; p = p.Parent)
                if (!p.IsExpanded)
                    return false;
            return true;
        }

        internal bool HasRow(TreeGridNode node)
        {
            return node.DataGridView == this && node.Index >= 0 && node.Index < Rows.Count && ReferenceEquals(Rows[node.Index], node);
        }

        /// <summary>The row after which a node's row goes: the last shown row of the siblings before it, or the parent.</summary>
        private int RowIndexBefore(TreeGridNode node)
        {
            TreeGridNodeCollection siblings = node.Parent.Nodes;
            for (int i = siblings.IndexOf(node) - 1; i >= 0; i--)
            {
                TreeGridNode last = LastShownDescendantOrSelf(siblings[i]);
                if (last != null)
                    return last.Index;
            }
            return node.Parent == _root ? -1 : (HasRow(node.Parent) ? node.Parent.Index : -1);
        }

        private TreeGridNode LastShownDescendantOrSelf(TreeGridNode node)
        {
            if (!HasRow(node))
                return null;
            if (node.IsExpanded)
            {
                for (int i = node.Nodes.Count - 1; i >= 0; i--)
                {
                    TreeGridNode last = LastShownDescendantOrSelf(node.Nodes[i]);
                    if (last != null)
                        return last;
                }
            }
            return node;
        }

        /// <summary>Gives the node (and its expanded descendants) rows; returns the row after the last one added.</summary>
        internal int ShowNode(TreeGridNode node, int rowIndex)
        {
            if (HasRow(node))
                return node.Index + 1;
            if (node.Cells.Count == 0)
                node.CreateCells(this);
            node.ApplyPendingValues();
            Rows.Insert(rowIndex, node);
            node.UpdateImage();
            int next = rowIndex + 1;
            if (node.IsExpanded)
                foreach (TreeGridNode child in node.Nodes)
                    next = ShowNode(child, next);
            return next;
        }

        internal void ShowNode(TreeGridNode node)
        {
            if (IsNodeVisible(node))
                ShowNode(node, RowIndexBefore(node) + 1);
        }

        /// <summary>Takes the rows of the node's descendants away (and the node's own when includeSelf).</summary>
        internal void HideNode(TreeGridNode node, bool includeSelf)
        {
            foreach (TreeGridNode child in node.Nodes)
                HideNode(child, true);
            if (includeSelf && HasRow(node))
                Rows.Remove(node);
        }

        internal bool OnNodeExpanding(TreeGridNode node)
        {
            ExpandingEventArgs e = new ExpandingEventArgs(node);
            NodeExpanding?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void OnNodeExpanded(TreeGridNode node)
        {
            NodeExpanded?.Invoke(this, new ExpandedEventArgs(node));
        }

        internal bool OnNodeCollapsing(TreeGridNode node)
        {
            CollapsingEventArgs e = new CollapsingEventArgs(node);
            NodeCollapsing?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void OnNodeCollapsed(TreeGridNode node)
        {
            NodeCollapsed?.Invoke(this, new CollapsedEventArgs(node));
        }

        // Handlers of CellMouseDown read CurrentRow as the row that was current before the press:
        // .NET raises CellMouseDown before the press moves the current cell. Mono's DataGridView moves
        // it first, so the move a press makes waits here until CellMouseDown has been raised.
        private bool _pressing;
        private int[] _pressMove;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _pressing = true;
            _pressMove = null;
            try { base.OnMouseDown(e); }
            finally { _pressing = false; }
        }

        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            if (_pressing && throughMouseClick)
            {
                _pressMove = new[] { columnIndex, rowIndex, setAnchorCellAddress ? 1 : 0, validateCurrentCell ? 1 : 0 };
                return true;
            }
            return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
        }

        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            _pressing = false;
            base.OnCellMouseDown(e);
            int[] move = _pressMove;
            _pressMove = null;
            if (move != null && (CurrentCellAddress.X != move[0] || CurrentCellAddress.Y != move[1]))
                base.SetCurrentCellAddressCore(move[0], move[1], move[2] == 1, move[3] == 1, true);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            TreeGridNode node = CurrentNode;
            if (node != null && !IsCurrentCellInEditMode)
            {
                if (e.KeyCode == Keys.Right && node.HasChildren && !node.IsExpanded)
                {
                    node.Expand();
                    e.Handled = true;
                    return;
                }
                if (e.KeyCode == Keys.Left && node.IsExpanded)
                {
                    node.Collapse();
                    e.Handled = true;
                    return;
                }
            }
            base.OnKeyDown(e);
        }
    }

    /// <summary>A row of a <see cref="TreeGridView"/> with its own child nodes.</summary>
    public class TreeGridNode : DataGridViewRow
    {
        private TreeGridNodeCollection _nodes;
        private TreeGridView _grid;
        private object[] _pendingValues;
        private bool _isExpanded;
        private int _imageIndex = -1;
        private Image _image;

        public TreeGridNode()
        {
        }

        internal TreeGridNode(TreeGridView grid)
        {
            _grid = grid;
            _isExpanded = true;
        }

        public override object Clone()
        {
            TreeGridNode node = (TreeGridNode)base.Clone();
            node._imageIndex = _imageIndex;
            node._image = _image;
            return node;
        }

        /// <summary>The child nodes.</summary>
        public TreeGridNodeCollection Nodes
        {
            get
            {
                if (_nodes == null)
                    _nodes = new TreeGridNodeCollection(this);
                return _nodes;
            }
        }

        public TreeGridNode Parent { get; internal set; }

        public bool HasChildren
        {
            get { return _nodes != null && _nodes.Count > 0; }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
        }

        /// <summary>Depth in the tree: 1 for a top-level node.</summary>
        public int Level
        {
            get
            {
                int level = 0;
                for (TreeGridNode p = Parent; p != null; p = p.Parent)
                    level++;
                return level;
            }
        }

        /// <summary>The grid the node belongs to (also while it has no row).</summary>
        public TreeGridView TreeGridView
        {
            get
            {
                for (TreeGridNode n = this; n != null; n = n.Parent)
                    if (n._grid != null)
                        return n._grid;
                return null;
            }
        }

        /// <summary>Index of the node's row, or -1 while it has none.</summary>
        public int RowIndex
        {
            get
            {
                DataGridView grid = DataGridView;
                return grid != null && Index >= 0 && Index < grid.Rows.Count && ReferenceEquals(grid.Rows[Index], this) ? Index : -1;
            }
        }

        public int ImageIndex
        {
            get { return _imageIndex; }
            set { _imageIndex = value; _image = null; UpdateImage(); }
        }

        public Image Image
        {
            get
            {
                if (_image != null)
                    return _image;
                TreeGridView grid = TreeGridView;
                if (_imageIndex >= 0 && grid != null && grid.ImageList != null && _imageIndex < grid.ImageList.Images.Count)
                    return grid.ImageList.Images[_imageIndex];
                return null;
            }
            set { _image = value; _imageIndex = -1; UpdateImage(); }
        }

        internal void SetPendingValues(object[] values)
        {
            _pendingValues = values;
        }

        internal void ApplyPendingValues()
        {
            if (_pendingValues == null)
                return;
            for (int i = 0; i < _pendingValues.Length && i < Cells.Count; i++)
                Cells[i].Value = _pendingValues[i];
            _pendingValues = null;
        }

        internal void UpdateImage()
        {
            if (DataGridView != null && Index >= 0)
                DataGridView.InvalidateRow(Index);
        }

        /// <summary>Shows the child nodes. Returns false when a handler cancelled it.</summary>
        public bool Expand()
        {
            if (_isExpanded)
                return true;
            TreeGridView grid = TreeGridView;
            if (grid != null && !grid.OnNodeExpanding(this))
                return false;
            _isExpanded = true;
            if (grid != null && grid.HasRow(this))
            {
                int next = Index + 1;
                foreach (TreeGridNode child in Nodes)
                    next = grid.ShowNode(child, next);
                grid.InvalidateRow(Index);
            }
            if (grid != null)
                grid.OnNodeExpanded(this);
            return true;
        }

        /// <summary>Hides the child nodes. Returns false when a handler cancelled it.</summary>
        public bool Collapse()
        {
            if (!_isExpanded)
                return true;
            TreeGridView grid = TreeGridView;
            if (grid != null && !grid.OnNodeCollapsing(this))
                return false;
            _isExpanded = false;
            if (grid != null)
            {
                grid.HideNode(this, false);
                if (grid.HasRow(this))
                    grid.InvalidateRow(Index);
                grid.OnNodeCollapsed(this);
            }
            return true;
        }
    }

    /// <summary>The child nodes of a node (or the top-level nodes of a grid).</summary>
    public class TreeGridNodeCollection : System.Collections.Generic.IList<TreeGridNode>, System.Collections.IList
    {
        private readonly System.Collections.Generic.List<TreeGridNode> _list = new System.Collections.Generic.List<TreeGridNode>();
        private readonly TreeGridNode _owner;

        internal TreeGridNodeCollection(TreeGridNode owner)
        {
            _owner = owner;
        }

        public TreeGridNode this[int index]
        {
            get { return _list[index]; }
            set { throw new NotSupportedException(); }
        }

        object System.Collections.IList.this[int index]
        {
            get { return _list[index]; }
            set { throw new NotSupportedException(); }
        }

        public int Count
        {
            get { return _list.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        bool System.Collections.IList.IsFixedSize
        {
            get { return false; }
        }

        object System.Collections.ICollection.SyncRoot
        {
            get { return this; }
        }

        bool System.Collections.ICollection.IsSynchronized
        {
            get { return false; }
        }

        /// <summary>Adds a node holding the given cell values, in column order.</summary>
        public TreeGridNode Add(params object[] values)
        {
            TreeGridNode node = new TreeGridNode();
            node.SetPendingValues(values);
            Add(node);
            return node;
        }

        public void Add(TreeGridNode node)
        {
            Insert(_list.Count, node);
        }

        int System.Collections.IList.Add(object value)
        {
            Add((TreeGridNode)value);
            return _list.Count - 1;
        }

        public void Insert(int index, TreeGridNode node)
        {
            if (node.Parent != null)
                node.Parent.Nodes.Remove(node);
            node.Parent = _owner;
            _list.Insert(index, node);
            TreeGridView grid = _owner.TreeGridView;
            if (grid != null)
            {
                grid.ShowNode(node);
                if (_owner.Parent != null && grid.HasRow(_owner))
                    grid.InvalidateRow(_owner.Index);
            }
        }

        void System.Collections.IList.Insert(int index, object value)
        {
            Insert(index, (TreeGridNode)value);
        }

        public bool Remove(TreeGridNode node)
        {
            int index = _list.IndexOf(node);
            if (index < 0)
                return false;
            RemoveAt(index);
            return true;
        }

        void System.Collections.IList.Remove(object value)
        {
            Remove(value as TreeGridNode);
        }

        public void RemoveAt(int index)
        {
            TreeGridNode node = _list[index];
            TreeGridView grid = _owner.TreeGridView;
            if (grid != null)
                grid.HideNode(node, true);
            _list.RemoveAt(index);
            node.Parent = null;
        }

        public void Clear()
        {
            for (int i = _list.Count - 1; i >= 0; i--)
                RemoveAt(i);
        }

        public bool Contains(TreeGridNode node)
        {
            return _list.Contains(node);
        }

        bool System.Collections.IList.Contains(object value)
        {
            return _list.Contains(value as TreeGridNode);
        }

        public int IndexOf(TreeGridNode node)
        {
            return _list.IndexOf(node);
        }

        int System.Collections.IList.IndexOf(object value)
        {
            return _list.IndexOf(value as TreeGridNode);
        }

        public void CopyTo(TreeGridNode[] array, int arrayIndex)
        {
            _list.CopyTo(array, arrayIndex);
        }

        void System.Collections.ICollection.CopyTo(Array array, int index)
        {
            ((System.Collections.ICollection)_list).CopyTo(array, index);
        }

        public System.Collections.Generic.IEnumerator<TreeGridNode> GetEnumerator()
        {
            return _list.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _list.GetEnumerator();
        }
    }

    /// <summary>The column that shows the tree: indentation, expand glyph and node image.</summary>
    public class TreeGridColumn : DataGridViewTextBoxColumn
    {
        public TreeGridColumn()
        {
            CellTemplate = new TreeGridCell();
        }

        /// <summary>Image drawn for nodes that have no image of their own.</summary>
        public Image DefaultNodeImage { get; set; }

        public override object Clone()
        {
            TreeGridColumn column = (TreeGridColumn)base.Clone();
            column.DefaultNodeImage = DefaultNodeImage;
            return column;
        }
    }

    /// <summary>A cell of the <see cref="TreeGridColumn"/>.</summary>
    public class TreeGridCell : DataGridViewTextBoxCell
    {
        private const int IndentWidth = 16;
        private const int GlyphSize = 9;

        public TreeGridNode OwningNode
        {
            get { return OwningRow as TreeGridNode; }
        }

        private int Indent(TreeGridNode node)
        {
            return (node.Level - 1) * IndentWidth;
        }

        private Image NodeImage(TreeGridNode node)
        {
            Image image = node.Image;
            if (image == null && OwningColumn is TreeGridColumn)
                image = ((TreeGridColumn)OwningColumn).DefaultNodeImage;
            return image;
        }

        /// <summary>Where the expand glyph of a node sits, relative to the cell.</summary>
        internal Rectangle GlyphBounds(TreeGridNode node, int cellHeight)
        {
            return new Rectangle(Indent(node) + 4, (cellHeight - GlyphSize) / 2, GlyphSize, GlyphSize);
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
            DataGridViewElementStates cellState, object value, object formattedValue, string errorText,
            DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            TreeGridNode node = OwningNode;
            if (node == null)
            {
                base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
                return;
            }
            Image image = NodeImage(node);
            int textLeft = Indent(node) + 4 + GlyphSize + 4 + (image != null ? Math.Min(image.Width, cellBounds.Height) + 4 : 0);
            DataGridViewCellStyle style = new DataGridViewCellStyle(cellStyle);
            style.Padding = new Padding(textLeft, cellStyle.Padding.Top, cellStyle.Padding.Right, cellStyle.Padding.Bottom);
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, style, advancedBorderStyle, paintParts);

            Rectangle glyph = GlyphBounds(node, cellBounds.Height);
            glyph.Offset(cellBounds.Location);
            TreeGridView grid = node.TreeGridView;
            if (grid != null && grid.ShowLines && node.Level > 1)
            {
                using (Pen pen = new Pen(SystemColors.ControlDark) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dot })
                {
                    int midY = cellBounds.Top + cellBounds.Height / 2;
                    int x = glyph.Left - IndentWidth / 2;
                    graphics.DrawLine(pen, x, cellBounds.Top, x, midY);
                    graphics.DrawLine(pen, x, midY, glyph.Left, midY);
                }
            }
            if (node.HasChildren)
            {
                graphics.FillRectangle(Brushes.White, glyph);
                graphics.DrawRectangle(Pens.Gray, glyph);
                int midY = glyph.Top + glyph.Height / 2;
                graphics.DrawLine(Pens.Black, glyph.Left + 2, midY, glyph.Right - 2, midY);
                if (!node.IsExpanded)
                {
                    int midX = glyph.Left + glyph.Width / 2;
                    graphics.DrawLine(Pens.Black, midX, glyph.Top + 2, midX, glyph.Bottom - 2);
                }
            }
            if (image != null)
            {
                int size = Math.Min(image.Height, cellBounds.Height);
                int width = Math.Min(image.Width, cellBounds.Height);
                graphics.DrawImage(image, new Rectangle(glyph.Right + 4, cellBounds.Top + (cellBounds.Height - size) / 2, width, size));
            }
        }

        protected override void OnMouseDown(DataGridViewCellMouseEventArgs e)
        {
            TreeGridNode node = OwningNode;
            if (node != null && node.HasChildren && e.Button == MouseButtons.Left)
            {
                Rectangle glyph = GlyphBounds(node, OwningRow.Height);
                glyph.Inflate(2, 2);
                if (glyph.Contains(e.X, e.Y))
                {
                    if (node.IsExpanded)
                        node.Collapse();
                    else
                        node.Expand();
                    return;
                }
            }
            base.OnMouseDown(e);
        }

        protected override void OnDoubleClick(DataGridViewCellEventArgs e)
        {
            TreeGridNode node = OwningNode;
            if (node != null && node.HasChildren)
            {
                if (node.IsExpanded)
                    node.Collapse();
                else
                    node.Expand();
            }
            base.OnDoubleClick(e);
        }
    }

    public class ExpandingEventArgs : CancelEventArgs
    {
        public ExpandingEventArgs(TreeGridNode node)
        {
            Node = node;
        }

        public TreeGridNode Node { get; private set; }
    }

    public class ExpandedEventArgs : EventArgs
    {
        public ExpandedEventArgs(TreeGridNode node)
        {
            Node = node;
        }

        public TreeGridNode Node { get; private set; }
    }

    public class CollapsingEventArgs : CancelEventArgs
    {
        public CollapsingEventArgs(TreeGridNode node)
        {
            Node = node;
        }

        public TreeGridNode Node { get; private set; }
    }

    public class CollapsedEventArgs : EventArgs
    {
        public CollapsedEventArgs(TreeGridNode node)
        {
            Node = node;
        }

        public TreeGridNode Node { get; private set; }
    }
}

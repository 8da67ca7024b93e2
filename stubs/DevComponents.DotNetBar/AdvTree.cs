// Stand-in for DevComponents AdvTree (part of DotNetBar, not served by any registry here): a tree
// of nodes with check box cells under column headers, drawn as plain rows. Checking a cell, by the
// user or in code, raises BeforeCheck (which may cancel it) and then AfterCheck once the node is
// in a tree.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace DevComponents.AdvTree
{
    public enum eCellPartAlignment { Default, CenterTop }

    public class AdvTreeCellBeforeCheckEventArgs : CancelEventArgs
    {
        public AdvTreeCellBeforeCheckEventArgs(Cell cell)
        {
            Cell = cell;
        }

        public Cell Cell { get; private set; }
    }

    public delegate void AdvTreeCellBeforeCheckEventHandler(object sender, AdvTreeCellBeforeCheckEventArgs e);

    public class AdvTreeCellEventArgs : EventArgs
    {
        public AdvTreeCellEventArgs(Cell cell)
        {
            Cell = cell;
        }

        public Cell Cell { get; private set; }
    }

    public delegate void AdvTreeCellEventHandler(object sender, AdvTreeCellEventArgs e);

    public class NodeConnector
    {
        public Color LineColor { get; set; }
    }

    public class ColumnWidth
    {
        public int Absolute { get; set; }
    }

    public class ColumnHeader
    {
        public ColumnHeader()
        {
            Width = new ColumnWidth { Absolute = 100 };
        }

        public string Name { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// Only kept: a header click never sorts the nodes here, whereas in AdvTree it sorts by
        /// that column when this is set.
        /// </summary>
        public bool SortingEnabled { get; set; }
        public bool StretchToFill { get; set; }
        public ColumnWidth Width { get; private set; }

        /// <summary>
        /// Where the header is in its tree, as last drawn.
        /// </summary>
        public Rectangle Bounds { get; internal set; }

        public event MouseEventHandler MouseUp;

        internal void OnMouseUp(MouseEventArgs e)
        {
            if (MouseUp != null)
                MouseUp(this, e);
        }
    }

    /// <summary>
    /// A cell of a node; the first cell is the node's own.
    /// </summary>
    public class Cell
    {
        private bool _checked;

        public Cell()
        {
            Enabled = true;
        }

        public Node Parent { get; internal set; }
        public string Text { get; set; }
        public bool CheckBoxVisible { get; set; }
        public eCellPartAlignment CheckBoxAlignment { get; set; }
        public bool Enabled { get; set; }

        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked == value)
                    return;
                AdvTree tree = Parent == null ? null : Parent.TreeControl;
                if (tree != null && !tree.OnBeforeCheck(this))
                    return;
                _checked = value;
                if (tree != null)
                {
                    tree.OnAfterCheck(this);
                    tree.Invalidate();
                }
            }
        }
    }

    public class CellCollection : List<Cell>
    {
        private readonly Node _node;

        internal CellCollection(Node node)
        {
            _node = node;
        }

        public new void Add(Cell cell)
        {
            cell.Parent = _node;
            base.Add(cell);
        }
    }

    public class NodeCollection : List<Node>
    {
        private readonly Node _parentNode;
        private readonly AdvTree _tree;

        internal NodeCollection(Node parentNode, AdvTree tree)
        {
            _parentNode = parentNode;
            _tree = tree;
        }

        public new void Add(Node node)
        {
            node.Parent = _parentNode;
            node.RootTree = _tree;
            base.Add(node);
            Changed();
        }

        public new void Clear()
        {
            base.Clear();
            Changed();
        }

        private void Changed()
        {
            AdvTree tree = _tree ?? (_parentNode == null ? null : _parentNode.TreeControl);
            if (tree != null)
                tree.Invalidate();
        }
    }

    public class Node
    {
        public Node()
        {
            Nodes = new NodeCollection(this, null);
            Cells = new CellCollection(this);
            Cells.Add(new Cell());
            Visible = true;
        }

        public Node(string text)
            : this()
        {
            Text = text;
        }

        public string Text
        {
            get { return Cells[0].Text; }
            set { Cells[0].Text = value; }
        }

        public NodeCollection Nodes { get; private set; }
        public CellCollection Cells { get; private set; }
        public Node Parent { get; internal set; }
        public object DataKey { get; set; }
        public bool Visible { get; set; }
        public bool Expanded { get; set; }

        /// <summary>
        /// The tree that holds the node at the root, when the node is a root node.
        /// </summary>
        internal AdvTree RootTree { get; set; }

        public AdvTree TreeControl
        {
            get { return Parent != null ? Parent.TreeControl : RootTree; }
        }

        public bool Checked
        {
            get { return Cells[0].Checked; }
            set { Cells[0].Checked = value; }
        }

        public bool CheckBoxVisible
        {
            get { return Cells[0].CheckBoxVisible; }
            set { Cells[0].CheckBoxVisible = value; }
        }

        public bool HasChildNodes
        {
            get { return Nodes.Count > 0; }
        }

        /// <summary>
        /// Only sets the flag, with no redraw and no expand events; in AdvTree, expanding shows the
        /// children at once.
        /// </summary>
        public void Expand()
        {
            Expanded = true;
        }
    }

    /// <summary>
    /// The tree: a header row of its columns, then a row for each node shown (root nodes, and the
    /// children of expanded nodes), indented by depth. A click on a check box toggles it; a click
    /// on a header goes to that header.
    /// </summary>
    public class AdvTree : Control
    {
        private const int rowHeight = 18;
        private const int indent = 14;
        private int _updating;

        public AdvTree()
        {
            Nodes = new NodeCollection(null, this);
            Columns = new List<ColumnHeader>();
            Styles = new List<ElementStyle>();
            BackgroundStyle = new ElementStyle();
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public NodeCollection Nodes { get; private set; }
        public List<ColumnHeader> Columns { get; private set; }
        /// <summary>
        /// Styles, BackgroundStyle, NodeStyle and NodesConnector are only kept and never used in
        /// drawing here, whereas in AdvTree they set the look of the tree, its nodes and its
        /// connector lines.
        /// </summary>
        public List<ElementStyle> Styles { get; private set; }
        public ElementStyle BackgroundStyle { get; private set; }
        public ElementStyle NodeStyle { get; set; }
        public NodeConnector NodesConnector { get; set; }
        public string LicenseKey { get; set; }
        public string PathSeparator { get; set; }
        /// <summary>
        /// Only kept: columns can't be reordered and nodes can't be dragged here, whereas AdvTree
        /// lets the user do both when these are set.
        /// </summary>
        public bool AllowUserToReorderColumns { get; set; }
        public bool DragDropEnabled { get; set; }

        public event AdvTreeCellBeforeCheckEventHandler BeforeCheck;

        public event AdvTreeCellEventHandler AfterCheck;

        internal bool OnBeforeCheck(Cell cell)
        {
            var args = new AdvTreeCellBeforeCheckEventArgs(cell);
            if (BeforeCheck != null)
                BeforeCheck(this, args);
            return !args.Cancel;
        }

        internal void OnAfterCheck(Cell cell)
        {
            if (AfterCheck != null)
                AfterCheck(this, new AdvTreeCellEventArgs(cell));
        }

        public void BeginUpdate()
        {
            _updating++;
        }

        public void EndUpdate()
        {
            _updating--;
            Invalidate();
        }

        private int HeaderHeight
        {
            get { return Columns.Count > 0 ? rowHeight : 0; }
        }

        /// <summary>
        /// The nodes shown, in order, with their depths.
        /// </summary>
        private List<KeyValuePair<Node, int>> ShownNodes()
        {
            var shown = new List<KeyValuePair<Node, int>>();
            AddShown(Nodes, 0, shown);
            return shown;
        }

        private static void AddShown(IEnumerable<Node> nodes, int depth, List<KeyValuePair<Node, int>> shown)
        {
            foreach (Node node in nodes.Where(n => n.Visible))
            {
                shown.Add(new KeyValuePair<Node, int>(node, depth));
                if (node.Expanded)
                    AddShown(node.Nodes, depth + 1, shown);
            }
        }

        public Node GetNodeAt(int y)
        {
            int row = (y - HeaderHeight) / rowHeight;
            var shown = ShownNodes();
            return y >= HeaderHeight && row < shown.Count ? shown[row].Key : null;
        }

        /// <summary>
        /// Places the columns: the stretched one takes the width that the others leave.
        /// </summary>
        private void LayoutColumns()
        {
            int fixedWidth = Columns.Where(c => !c.StretchToFill).Sum(c => c.Width.Absolute);
            int x = 0;
            foreach (ColumnHeader column in Columns)
            {
                int width = column.StretchToFill ? Math.Max(Width - fixedWidth, 0) : column.Width.Absolute;
                column.Bounds = new Rectangle(x, 0, width, rowHeight);
                x += width;
            }
        }

        private Rectangle CheckBoxBounds(int row, int cellIndex, int depth)
        {
            int top = HeaderHeight + row * rowHeight + 3;
            if (cellIndex == 0)
                return new Rectangle(depth * indent + 2, top, 12, 12);
            Rectangle column = cellIndex < Columns.Count ? Columns[cellIndex].Bounds : Rectangle.Empty;
            return new Rectangle(column.Left + (column.Width - 12) / 2, top, 12, 12);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (_updating > 0)
                return;
            LayoutColumns();
            foreach (ColumnHeader column in Columns)
            {
                e.Graphics.FillRectangle(SystemBrushes.Control, column.Bounds);
                TextRenderer.DrawText(e.Graphics, column.Text, Font, column.Bounds, ForeColor, TextFormatFlags.VerticalCenter);
            }
            var shown = ShownNodes();
            for (int row = 0; row < shown.Count; row++)
            {
                Node node = shown[row].Key;
                int depth = shown[row].Value;
                for (int i = 0; i < node.Cells.Count; i++)
                {
                    Cell cell = node.Cells[i];
                    if (!cell.CheckBoxVisible)
                        continue;
                    ControlPaint.DrawCheckBox(e.Graphics, CheckBoxBounds(row, i, depth),
                        (cell.Checked ? ButtonState.Checked : ButtonState.Normal) | (cell.Enabled ? 0 : ButtonState.Inactive));
                }
                // Only the first cell's text is drawn, and the other cells show only their check
                // boxes, whereas AdvTree draws each cell's text in its column.
                int textLeft = depth * indent + (node.CheckBoxVisible ? 18 : 4);
                TextRenderer.DrawText(e.Graphics, node.Text, Font,
                    new Point(textLeft, HeaderHeight + row * rowHeight + 2), ForeColor);
            }
        }

        /// <summary>
        /// A click never expands, collapses or selects a node here, whereas AdvTree draws expand
        /// buttons and keeps a selected node.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            LayoutColumns();
            if (e.Y < HeaderHeight)
            {
                ColumnHeader column = Columns.FirstOrDefault(c => c.Bounds.Contains(e.X, 0));
                if (column != null)
                    column.OnMouseUp(e);
            }
            else if (e.Button == MouseButtons.Left)
            {
                int row = (e.Y - HeaderHeight) / rowHeight;
                var shown = ShownNodes();
                if (row < shown.Count)
                {
                    Node node = shown[row].Key;
                    for (int i = 0; i < node.Cells.Count; i++)
                    {
                        Cell cell = node.Cells[i];
                        if (cell.CheckBoxVisible && cell.Enabled && CheckBoxBounds(row, i, shown[row].Value).Contains(e.Location))
                            cell.Checked = !cell.Checked;
                    }
                }
            }
            base.OnMouseUp(e);
        }
    }
}

// Stand-in for DevExpress.XtraTreeList.Nodes and .Columns (TreeListNode, TreeListNodes, TreeListColumn), plain
// WinForms: a node holds one record of the tree's data source, its child nodes, and its expanded/checked state.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>Child nodes of a node (or the root nodes of a tree).</summary>
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        internal readonly List<TreeListNode> Items = new List<TreeListNode>();

        public int Count { get { return Items.Count; } }
        public TreeListNode this[int index] { get { return Items[index]; } }
        public TreeListNode FirstNode { get { return Items.Count > 0 ? Items[0] : null; } }

        public IEnumerator<TreeListNode> GetEnumerator() { return Items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return Items.GetEnumerator(); }
    }

    /// <summary>A node of a tree list.</summary>
    public class TreeListNode
    {
        private bool _expanded, _checked, _visible = true;

        internal TreeListNode(TreeList tree, int id, object record)
        {
            TreeList = tree; Id = id; Record = record;
        }

        internal object Record { get; }
        internal object Key { get; set; }

        internal TreeList TreeList { get; }
        /// <summary>Index of the node's record in the data source.</summary>
        public int Id { get; }
        public TreeListNode ParentNode { get; internal set; }
        public TreeListNodes Nodes { get; } = new TreeListNodes();
        public bool HasChildren { get { return Nodes.Count > 0; } }
        internal int Level { get { return ParentNode == null ? 0 : ParentNode.Level + 1; } }

        /// <summary>Shows or hides the children; raises AfterExpand / AfterCollapse.</summary>
        public bool Expanded
        {
            get { return _expanded; }
            set
            {
                if (_expanded == value) return;
                _expanded = value;
                TreeList.OnNodeExpandedChanged(this);
            }
        }

        public bool Checked
        {
            get { return _checked; }
            set { if (_checked == value) return; _checked = value; TreeList.OnNodeChanged(this); }
        }

        /// <summary>A hidden node is not shown (nor are its children).</summary>
        public bool Visible
        {
            get { return _visible; }
            set { if (_visible == value) return; _visible = value; TreeList.OnNodeLayoutChanged(); }
        }

        internal void SetState(bool expanded, bool isChecked) { _expanded = expanded; _checked = isChecked; }

        /// <summary>Value of a field of the node's record; column is a field name or a TreeListColumn.</summary>
        public object GetValue(object column) { return TreeList.Data.Read(Record, FieldOf(column)); }

        public void SetValue(object column, object value)
        {
            if (TreeList.Data.Write(Record, FieldOf(column), value)) TreeList.OnNodeChanged(this);
        }

        private static string FieldOf(object column)
        {
            var c = column as TreeListColumn;
            return c != null ? c.FieldName : column as string;
        }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>Edit options of a tree column.</summary>
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
    }

    /// <summary>A column of a tree list: a field of the records shown with caption, width, order and format.</summary>
    public class TreeListColumn
    {
        private string _caption, _fieldName = string.Empty;
        private int _width = 75, _visibleIndex = -1, _minWidth = 20;

        internal TreeList TreeList { get; set; }
        public string Name { get; set; } = string.Empty;
        public string FieldName { get { return _fieldName; } set { _fieldName = value ?? string.Empty; Changed(); } }
        public string Caption { get { return _caption ?? _fieldName; } set { _caption = value; Changed(); } }
        public int Width { get { return _width; } set { _width = System.Math.Max(value, _minWidth); Changed(); } }
        public int MinWidth { get { return _minWidth; } set { _minWidth = value; if (_width < value) _width = value; Changed(); } }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public FormatInfo Format { get; } = new FormatInfo();

        /// <summary>Place among the shown columns; -1 hides the column.</summary>
        public int VisibleIndex { get { return _visibleIndex; } set { _visibleIndex = value < 0 ? -1 : value; Changed(); } }

        public bool Visible
        {
            get { return _visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                _visibleIndex = value ? (TreeList == null ? 0 : TreeList.Columns.Count(c => c.Visible && c != this)) : -1;
                Changed();
            }
        }

        private void Changed() { TreeList?.OnColumnsChanged(); }

        public override string ToString() { return Caption; }
    }

    /// <summary>Columns of a tree list; a column is found by its field name.</summary>
    public class TreeListColumnCollection : Collection<TreeListColumn>
    {
        private readonly TreeList _tree;
        internal TreeListColumnCollection(TreeList tree) { _tree = tree; }

        public TreeListColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName); }
        }

        public void AddRange(TreeListColumn[] columns) { foreach (var c in columns) Add(c); }

        protected override void InsertItem(int index, TreeListColumn item)
        {
            base.InsertItem(index, item);
            item.TreeList = _tree;
            _tree.OnColumnsChanged();
        }
        protected override void RemoveItem(int index)
        {
            this[index].TreeList = null;
            base.RemoveItem(index);
            _tree.OnColumnsChanged();
        }
        protected override void ClearItems()
        {
            foreach (var c in this) c.TreeList = null;
            base.ClearItems();
            _tree.OnColumnsChanged();
        }
    }
}

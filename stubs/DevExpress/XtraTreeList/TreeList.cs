// Stand-in for DevExpress.XtraTreeList.TreeList (with its event arguments, hit info and options), drawn with plain
// WinForms: a DataGridView in virtual mode shows the visible nodes one per line, the first column indented with a
// +/- box (and a check box when ShowCheckBoxes); nodes come from DataSource through KeyFieldName/ParentFieldName.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum FilterMode { Default, Smart, Extended }
    public enum ShowFilterPanelMode { Default, Never }
    /// <summary>
    /// Only four hit kinds exist in this stub; DevExpress also reports kinds such as Column and
    /// Button. Here a point on a column header leaves None with no node, and a point on the +/- box
    /// gives Cell.
    /// </summary>
    public enum HitInfoType { None, Empty, EmptyRow, Cell }

    public class FocusedNodeChangedEventArgs : EventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; }
        public TreeListNode OldNode { get; }
        public TreeListNode Node { get; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    /// <summary>Raised right before a cell is painted: its appearance and text can be changed.</summary>
    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        public CustomDrawNodeCellEventArgs(TreeListNode node, TreeListColumn column, AppearanceObject appearance, string cellText)
        {
            Node = node; Column = column; Appearance = appearance; CellText = cellText;
        }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public AppearanceObject Appearance { get; }
        public string CellText { get; set; }
    }
    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    /// <summary>What lies under a point of the tree.</summary>
    public class TreeListHitInfo
    {
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public HitInfoType HitInfoType { get; internal set; }
    }

    /// <summary>Selected nodes (read-only to the reader; Add/Set/Clear change the selection).</summary>
    public class TreeListMultiSelection : ReadOnlyCollection<TreeListNode>
    {
        private readonly TreeList _tree;
        internal TreeListMultiSelection(TreeList tree) : base(new List<TreeListNode>()) { _tree = tree; }

        public void Add(TreeListNode node) { if (node != null && !Contains(node)) { Items.Add(node); _tree.ApplySelection(); } }
        public void Set(IEnumerable<TreeListNode> nodes) { Items.Clear(); foreach (var n in nodes) if (!Contains(n)) Items.Add(n); _tree.ApplySelection(); }
        public void Clear() { Items.Clear(); _tree.ApplySelection(); }
        internal void Reset(IEnumerable<TreeListNode> nodes) { Items.Clear(); foreach (var n in nodes) Items.Add(n); }
    }

    /// <summary>
    /// In this stub these flags are only stored. Editable does not enable editing, because every
    /// grid column is built read-only. AutoNodeHeight, EnableFiltering and PopulateServiceColumns
    /// change nothing, whereas in DevExpress they drive editing, row height and filtering.
    /// </summary>
    public class TreeListOptionsBehavior
    {
        public bool AutoNodeHeight { get; set; } = true;
        public bool Editable { get; set; } = true;
        public bool EnableFiltering { get; set; }
        public bool PopulateServiceColumns { get; set; }
    }
    public class TreeListOptionsFilter { public FilterMode FilterMode { get; set; } }
    /// <summary>
    /// This stub cannot print, so these print options are stored and never read.
    /// </summary>
    public class TreeListOptionsPrint
    {
        public bool AutoRowHeight { get; set; } = true;
        public bool AutoWidth { get; set; } = true;
        public bool PrintHorzLines { get; set; } = true;
        public bool PrintVertLines { get; set; } = true;
    }
    public class TreeListOptionsSelection
    {
        internal Action Changed;
        private bool _multiSelect;
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool MultiSelect { get { return _multiSelect; } set { _multiSelect = value; Changed?.Invoke(); } }
    }
    /// <summary>
    /// In this stub only AutoWidth, ShowCheckBoxes, ShowHorzLines, ShowVertLines and ShowIndicator
    /// affect drawing. Even/odd row appearance, the focused frame and the filter panel mode are
    /// stored and ignored, unlike DevExpress, which applies them.
    /// </summary>
    public class TreeListOptionsView
    {
        internal Action Changed;
        private bool _autoWidth = true, _showCheckBoxes, _showHorzLines = true, _showVertLines = true, _showIndicator = true;
        public bool AutoWidth { get { return _autoWidth; } set { _autoWidth = value; Changed?.Invoke(); } }
        public bool ShowCheckBoxes { get { return _showCheckBoxes; } set { _showCheckBoxes = value; Changed?.Invoke(); } }
        public bool ShowHorzLines { get { return _showHorzLines; } set { _showHorzLines = value; Changed?.Invoke(); } }
        public bool ShowVertLines { get { return _showVertLines; } set { _showVertLines = value; Changed?.Invoke(); } }
        public bool ShowIndicator { get { return _showIndicator; } set { _showIndicator = value; Changed?.Invoke(); } }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool ShowFocusedFrame { get; set; } = true;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    /// <summary>Tree list: shows the records of DataSource as a tree of nodes in its visible columns.</summary>
    public class TreeList : Control, ISupportInitialize
    {
        private const int Indent = 16, BoxSize = 9, CheckSize = 13;
        internal readonly RowData Data;
        private readonly DataGridView _grid;
        private readonly List<TreeListNode> _all = new List<TreeListNode>();
        private readonly List<TreeListNode> _visible = new List<TreeListNode>();
        private TreeListNode _focused;
        private object _dataSource;
        private bool _columnsDirty = true, _syncing, _rebuildPosted;
        private int _init;
        private Label _loading;

        public TreeList()
        {
            Data = new RowData(() => { if (InvokeRequired) BeginInvoke(new Action(RefreshDataSource)); else RefreshDataSource(); });
            Columns = new TreeListColumnCollection(this);
            Selection = new TreeListMultiSelection(this);
            OptionsView.Changed = OnColumnsChanged;
            OptionsSelection.Changed = () => _grid.MultiSelect = OptionsSelection.MultiSelect;
            _grid = GridHost.Create(this, OnClick, OnDoubleClick, OnMouseClick, OnMouseDown, OnMouseUp, OnMouseMove,
                OnMouseLeave, OnKeyDown, OnKeyUp, OnKeyPress);
            _grid.RowHeadersWidth = 24;
            _grid.CellValueNeeded += Grid_CellValueNeeded;
            _grid.CellFormatting += Grid_CellFormatting;
            _grid.CellPainting += Grid_CellPainting;
            _grid.CellMouseClick += Grid_CellMouseClick;
            _grid.CurrentCellChanged += (s, e) => { if (!_syncing && _grid.CurrentCell != null && _grid.CurrentCell.RowIndex < _visible.Count) SetFocused(_visible[_grid.CurrentCell.RowIndex]); };
            _grid.SelectionChanged += (s, e) =>
            {
                if (!_syncing) Selection.Reset(_grid.SelectedRows.Cast<DataGridViewRow>().OrderBy(r => r.Index).Select(r => _visible[r.Index]));
            };
            _grid.KeyDown += (s, e) =>
            {
                if (_focused == null) return;
                if (e.KeyCode == Keys.Right && _focused.HasChildren) _focused.Expanded = true;
                else if (e.KeyCode == Keys.Left && _focused.Expanded) _focused.Expanded = false;
                else return;
                e.Handled = true;
            };
        }

        public TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes { get; } = new TreeListNodes();
        public TreeListMultiSelection Selection { get; }
        /// <summary>
        /// This stub never uses repository items as in-place editors; cells are always shown as
        /// formatted text.
        /// </summary>
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsFilter OptionsFilter { get; } = new TreeListOptionsFilter();
        public TreeListOptionsPrint OptionsPrint { get; } = new TreeListOptionsPrint();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public string KeyFieldName { get; set; } = string.Empty;
        public string ParentFieldName { get; set; } = string.Empty;
        /// <summary>
        /// This stub stores the value without drawing any fixed line.
        /// </summary>
        public int FixedLineWidth { get; set; } = 2;

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event NodeEventHandler AfterExpand;
        public event NodeEventHandler AfterCollapse;

        /// <summary>Records: an IList (List, BindingList, ...), a DataTable or an IListSource.</summary>
        public virtual object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; RefreshDataSource(); }
        }

        public TreeListNode FocusedNode
        {
            get { return _focused; }
            set { SetFocusedNode(value); }
        }

        public int AllNodesCount { get { return _all.Count; } }
        public int VisibleNodesCount { get { return _visible.Count; } }

        public int TopVisibleNodeIndex
        {
            get { return _visible.Count > 0 ? Math.Max(0, _grid.FirstDisplayedScrollingRowIndex) : 0; }
            set { if (value >= 0 && value < _grid.RowCount) _grid.FirstDisplayedScrollingRowIndex = value; }
        }

        public object GetDataRecordByNode(TreeListNode node) { return node?.Record; }

        public TreeListNode GetNodeByVisibleIndex(int index) { return index >= 0 && index < _visible.Count ? _visible[index] : null; }

        /// <summary>Focuses the node (expanding its parents so that it is shown); raises FocusedNodeChanged.</summary>
        public void SetFocusedNode(TreeListNode node)
        {
            bool layout = false;
            for (var p = node?.ParentNode; p != null; p = p.ParentNode)
                if (!p.Expanded) { p.SetState(true, p.Checked); layout = true; }
            if (layout) LayoutNodes();
            SetFocused(node);
        }

        public void CheckAll() { foreach (var n in _all) n.SetState(n.Expanded, true); _grid.Invalidate(); }
        public void UncheckAll() { foreach (var n in _all) n.SetState(n.Expanded, false); _grid.Invalidate(); }
        public List<TreeListNode> GetAllCheckedNodes() { return _all.Where(n => n.Checked).ToList(); }

        /// <summary>Which node and column lie under a point of the tree.</summary>
        public TreeListHitInfo CalcHitInfo(Point pt)
        {
            var info = new TreeListHitInfo();
            var ht = _grid.HitTest(pt.X - _grid.Left, pt.Y - _grid.Top);
            if (ht.Type == DataGridViewHitTestType.Cell)
            {
                info.HitInfoType = HitInfoType.Cell;
                info.Node = _visible[ht.RowIndex];
                info.Column = _grid.Columns[ht.ColumnIndex].Tag as TreeListColumn;
            }
            else if (ht.Type == DataGridViewHitTestType.RowHeader) info.Node = _visible[ht.RowIndex];
            else if (ht.Type == DataGridViewHitTestType.None)
            {
                // Past the last column of a row, or below the last row.
                int last = _grid.RowCount > 0 ? _grid.GetRowDisplayRectangle(_grid.RowCount - 1, false).Bottom : _grid.ColumnHeadersHeight;
                info.HitInfoType = _grid.RowCount > 0 && pt.Y < last ? HitInfoType.EmptyRow : HitInfoType.Empty;
            }
            return info;
        }

        public void ShowLoadingPanel() { GridHost.ShowLoading(this, ref _loading, true); }
        public void HideLoadingPanel() { GridHost.ShowLoading(this, ref _loading, false); }

        public void BeginInit() { _init++; }
        public void EndInit() { if (_init > 0) _init--; if (_init == 0) RefreshDataSource(); }

        /// <summary>Rebuilds the nodes from the data source; expanded, checked, selected and focused nodes are kept by key
        /// where the key is the node's own, and by the row object they show: a key shared by several nodes names none of them.</summary>
        public void RefreshDataSource()
        {
            if (_init > 0) return;
            Data.SetSource(_dataSource);
            Func<IEnumerable<TreeListNode>, HashSet<object>> keep = nodes => new HashSet<object>(nodes.SelectMany(n => new[] { n.Key, n.Record }));
            var expanded = keep(_all.Where(n => n.Expanded));
            var isChecked = keep(_all.Where(n => n.Checked));
            var selected = keep(Selection);
            object oldRecord = _focused?.Record, focusedKey = _focused?.Key;
            _all.Clear();
            Nodes.Items.Clear();
            var list = Data.List;
            var byKey = new Dictionary<object, TreeListNode>();
            var keys = Enumerable.Range(0, list == null ? 0 : list.Count).Select(i => string.IsNullOrEmpty(KeyFieldName) ? i : (Data.Read(list[i], KeyFieldName) ?? i)).ToList();
            var shared = new HashSet<object>(keys.GroupBy(k => k).Where(g => g.Count() > 1).Select(g => g.Key));
            for (int i = 0; list != null && i < list.Count; i++)
            {
                var n = new TreeListNode(this, i, list[i]);
                n.Key = shared.Contains(keys[i]) ? list[i] : keys[i];
                n.SetState(expanded.Contains(n.Key) || expanded.Contains(n.Record), isChecked.Contains(n.Key) || isChecked.Contains(n.Record));
                if (!byKey.ContainsKey(keys[i])) byKey[keys[i]] = n;
                _all.Add(n);
            }
            foreach (var n in _all)
            {
                TreeListNode parent = null;
                object pk = string.IsNullOrEmpty(ParentFieldName) ? null : Data.Read(n.Record, ParentFieldName);
                if (pk != null && byKey.TryGetValue(pk, out parent) && parent != n && !IsAncestor(n, parent))
                {
                    n.ParentNode = parent;
                    parent.Nodes.Items.Add(n);
                }
                else Nodes.Items.Add(n);
            }
            Selection.Reset(_all.Where(n => selected.Contains(n.Key) || selected.Contains(n.Record)));
            if (Columns.Count == 0) PopulateColumns();
            TreeListNode focus = null;
            if (focusedKey != null) focus = _all.FirstOrDefault(n => n.Key.Equals(focusedKey) || n.Record == oldRecord);
            _focused = focus ?? Nodes.FirstNode;
            if (!OptionsSelection.MultiSelect) Selection.Reset(_focused == null ? new TreeListNode[0] : new[] { _focused });
            LayoutNodes();
            if (_focused?.Record != oldRecord) FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(null, _focused));
        }

        private static bool IsAncestor(TreeListNode node, TreeListNode of)
        {
            for (var p = of; p != null; p = p.ParentNode) if (p == node) return true;
            return false;
        }

        private void PopulateColumns()
        {
            var props = Data.ItemProperties();
            if (props == null) return;
            int i = 0;
            foreach (PropertyDescriptor p in props)
                if (p.IsBrowsable && p.Name != KeyFieldName && p.Name != ParentFieldName)
                    Columns.Add(new TreeListColumn { FieldName = p.Name, Name = "col" + p.Name, VisibleIndex = i++ });
        }

        // Column changes come in bursts (a column per property); the grid columns are rebuilt once after them.
        internal void OnColumnsChanged()
        {
            _columnsDirty = true;
            if (_init > 0 || _rebuildPosted || !IsHandleCreated) return;
            _rebuildPosted = true;
            BeginInvoke(new Action(() => { _rebuildPosted = false; if (_columnsDirty) LayoutNodes(); }));
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (_columnsDirty && _init == 0) LayoutNodes();
        }

        internal void OnNodeExpandedChanged(TreeListNode node)
        {
            LayoutNodes();
            var e = new NodeEventArgs(node);
            if (node.Expanded) AfterExpand?.Invoke(this, e); else AfterCollapse?.Invoke(this, e);
        }

        internal void OnNodeChanged(TreeListNode node) { int i = _visible.IndexOf(node); if (i >= 0) _grid.InvalidateRow(i); }
        internal void OnNodeLayoutChanged() { LayoutNodes(); }

        /// <summary>Lists the shown nodes (visible nodes under expanded parents) and fills the grid with them.</summary>
        private void LayoutNodes()
        {
            _syncing = true;
            try
            {
                if (_columnsDirty) BuildColumns();
                _visible.Clear();
                AddVisible(Nodes);
                if (_focused != null && !_visible.Contains(_focused)) _focused = null;
                if (_grid.ColumnCount > 0)
                {
                    if (_grid.RowCount != _visible.Count) _grid.RowCount = _visible.Count;
                    MoveCurrentRow(_focused == null ? -1 : _visible.IndexOf(_focused));
                }
                ApplySelectionCore();
                _grid.Invalidate();
            }
            finally { _syncing = false; }
        }

        private void AddVisible(TreeListNodes nodes)
        {
            foreach (var n in nodes)
            {
                if (!n.Visible) continue;
                _visible.Add(n);
                if (n.Expanded) AddVisible(n.Nodes);
            }
        }

        /// <summary>
        /// Every column is built not sortable and read-only, so in this stub a header click never
        /// sorts and cells cannot be edited. In DevExpress a header click sorts, and
        /// OptionsBehavior.Editable allows in-place editing.
        /// </summary>
        private void BuildColumns()
        {
            _columnsDirty = false;
            _grid.Columns.Clear();
            foreach (var c in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList())
                _grid.Columns.Add(new DataGridViewTextBoxColumn
                {
                    HeaderText = c.Caption, Name = c.FieldName, Width = c.Width, Tag = c,
                    MinimumWidth = Math.Max(2, Math.Min(c.MinWidth, c.Width)),
                    SortMode = DataGridViewColumnSortMode.NotSortable, ReadOnly = true,
                });
            _grid.AutoSizeColumnsMode = OptionsView.AutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            _grid.RowHeadersVisible = OptionsView.ShowIndicator;
            _grid.CellBorderStyle = OptionsView.ShowHorzLines && OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single
                : OptionsView.ShowHorzLines ? DataGridViewCellBorderStyle.SingleHorizontal
                : OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
            _grid.RowCount = 0;
        }

        private void SetFocused(TreeListNode node)
        {
            if (node == _focused) return;
            var old = _focused;
            _focused = node;
            MoveCurrentRow(node == null ? -1 : _visible.IndexOf(node));
            if (!OptionsSelection.MultiSelect) Selection.Reset(node == null ? new TreeListNode[0] : new[] { node });
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(old, node));
        }

        /// <summary>Puts the grid's current cell on row i where it is on another row, keeping its column (a scrolled grid stays).</summary>
        private void MoveCurrentRow(int i)
        {
            if (i < 0 || _grid.ColumnCount == 0 || _grid.CurrentCell?.RowIndex == i) return;
            bool syncing = _syncing;
            _syncing = true;
            _grid.CurrentCell = _grid.Rows[i].Cells[_grid.CurrentCell?.ColumnIndex ?? 0];
            _syncing = syncing;
        }

        internal void ApplySelection() { _syncing = true; ApplySelectionCore(); _syncing = false; }

        private void ApplySelectionCore()
        {
            if (!OptionsSelection.MultiSelect) return;
            _grid.ClearSelection();
            foreach (var n in Selection)
            {
                int i = _visible.IndexOf(n);
                if (i >= 0 && i < _grid.RowCount) _grid.Rows[i].Selected = true;
            }
        }

        private void Grid_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= _visible.Count) return;
            var c = (TreeListColumn)_grid.Columns[e.ColumnIndex].Tag;
            e.Value = c.Format.GetDisplayText(_visible[e.RowIndex].GetValue(c));
        }

        // CustomDrawNodeCell belongs to the painting of a cell: it runs right before it.
        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= _visible.Count) return;
            var c = (TreeListColumn)_grid.Columns[e.ColumnIndex].Tag;
            var app = AppearanceObject.ForCell(e.CellStyle, c.AppearanceCell);
            var args = new CustomDrawNodeCellEventArgs(_visible[e.RowIndex], c, app, e.Value as string);
            CustomDrawNodeCell?.Invoke(this, args);
            e.Value = args.CellText;
            e.FormattingApplied = true;
            app.ApplyTo(e.CellStyle);
        }

        // The first column is drawn by hand: indent, +/- box, check box, then the text.
        private void Grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 0 || e.RowIndex >= _visible.Count) return;
            var node = _visible[e.RowIndex];
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            var r = e.CellBounds;
            using (var back = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor))
                e.Graphics.FillRectangle(back, r);
            int x = r.X + 2 + node.Level * Indent, mid = r.Y + r.Height / 2;
            var color = selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
            if (node.HasChildren)
            {
                var box = new Rectangle(x, mid - BoxSize / 2, BoxSize - 1, BoxSize - 1);
                e.Graphics.FillRectangle(Brushes.White, box);
                e.Graphics.DrawRectangle(Pens.Gray, box);
                e.Graphics.DrawLine(Pens.Black, box.X + 2, mid, box.Right - 2, mid);
                if (!node.Expanded) e.Graphics.DrawLine(Pens.Black, box.X + BoxSize / 2, box.Y + 2, box.X + BoxSize / 2, box.Bottom - 2);
            }
            x += BoxSize + 4;
            if (OptionsView.ShowCheckBoxes)
            {
                ControlPaint.DrawCheckBox(e.Graphics, x, mid - CheckSize / 2, CheckSize, CheckSize, node.Checked ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
                x += CheckSize + 3;
            }
            TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font,
                new Rectangle(x, r.Y, Math.Max(0, r.Right - x), r.Height), color,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
            e.Handled = true;
        }

        // A click on the +/- box expands or collapses; a click on the check box checks or unchecks.
        private void Grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex != 0 || e.Button != MouseButtons.Left || e.RowIndex >= _visible.Count) return;
            var node = _visible[e.RowIndex];
            int x = 2 + node.Level * Indent;
            if (node.HasChildren && e.X >= x && e.X < x + BoxSize + 2) node.Expanded = !node.Expanded;
            else if (OptionsView.ShowCheckBoxes && e.X >= x + BoxSize + 4 && e.X < x + BoxSize + 4 + CheckSize) node.Checked = !node.Checked;
        }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            _grid.ContextMenuStrip = ContextMenuStrip;
            base.OnContextMenuStripChanged(e);
        }
    }
}

// Stand-in for DevExpress.XtraGrid.Columns (GridColumn and its collection), drawn with plain WinForms:
// a column names a field of the row objects and says how the grid view shows it (caption, width, order, format).
using System.Collections.ObjectModel;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// The DevExpress FixedStyle enum also has Right; this stub offers only None and Left, and its
    /// GridColumn has no Fixed property to take one.
    /// </summary>
    public enum FixedStyle { None, Left }

    /// <summary>Edit options of a column.</summary>
    public class OptionsColumn
    {
        internal System.Action Changed;
        private bool _allowEdit = true, _readOnly;
        public bool AllowEdit { get { return _allowEdit; } set { _allowEdit = value; Changed?.Invoke(); } }
        public bool ReadOnly { get { return _readOnly; } set { _readOnly = value; Changed?.Invoke(); } }
        public bool AllowShowHide { get; set; } = true;
    }

    /// <summary>One column of a grid view.</summary>
    public class GridColumn
    {
        private string _caption, _fieldName = string.Empty;
        private int _width = 75, _visibleIndex = -1, _minWidth = 20;
        private RepositoryItem _columnEdit;

        public GridColumn()
        {
            OptionsColumn.Changed = Changed;
        }

        /// <summary>The view whose Columns hold this column.</summary>
        internal GridView View { get; set; }
        public string Name { get; set; } = string.Empty;
        public string FieldName { get { return _fieldName; } set { _fieldName = value ?? string.Empty; Changed(); } }
        public string Caption { get { return _caption ?? _fieldName; } set { _caption = value; Changed(); } }
        public int Width { get { return _width; } set { _width = System.Math.Max(value, _minWidth); Changed(); } }
        public int MinWidth { get { return _minWidth; } set { _minWidth = value; if (_width < value) _width = value; Changed(); } }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public RepositoryItem ColumnEdit { get { return _columnEdit; } set { _columnEdit = value; Changed(); } }

        /// <summary>Place among the shown columns; -1 hides the column.</summary>
        public int VisibleIndex
        {
            get { return _visibleIndex; }
            set { _visibleIndex = value < 0 ? -1 : value; Changed(); }
        }

        public bool Visible
        {
            get { return _visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                _visibleIndex = value ? (View == null ? 0 : View.Columns.Count(c => c.Visible && c != this)) : -1;
                Changed();
            }
        }

        private void Changed() { View?.ColumnsChanged(); }

        public override string ToString() { return Caption; }
    }

    /// <summary>Columns of a grid view; a column is found by its field name.</summary>
    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView _view;
        internal GridColumnCollection(GridView view) { _view = view; }

        public GridColumn this[string fieldName]
        {
            get { return this.FirstOrDefault(c => c.FieldName == fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName); }
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (var c in columns) Add(c);
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            item.View = _view;
            _view.ColumnsChanged();
        }
        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            _view.ColumnsChanged();
        }
        protected override void ClearItems()
        {
            foreach (var c in this) c.View = null;
            base.ClearItems();
            _view.ColumnsChanged();
        }
    }
}

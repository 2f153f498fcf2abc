// Stand-in for DevExpress.XtraGrid.Views.Base.BaseView and DevExpress.XtraGrid.Views.Grid.GridView, drawn with plain
// WinForms: the view fills its GridControl's DataGridView (virtual mode) with the rows of the data source in the
// visible columns, keeps the focused row and the selection, opens in-place editors and raises the view events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A view of a grid control.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl _gridControl;

        public string Name { get; set; }

        /// <summary>The control that shows this view.</summary>
        public GridControl GridControl
        {
            get { return _gridControl; }
            set
            {
                if (_gridControl == value) return;
                _gridControl = value;
                if (value != null && value.MainView == this) Attach();
            }
        }

        public event EventHandler DoubleClick;
        public event MouseEventHandler MouseMove;

        protected bool IsShown { get { return _gridControl != null && _gridControl.MainView == this; } }

        /// <summary>Joins the view to its control's DataGridView.</summary>
        protected virtual void Attach()
        {
            var g = _gridControl.Grid;
            g.DoubleClick += (s, e) => { if (IsShown) DoubleClick?.Invoke(this, e); };
            g.MouseMove += (s, e) => { if (IsShown) MouseMove?.Invoke(this, e); };
        }

        /// <summary>Re-reads the rows of the control's data source.</summary>
        public abstract void RefreshData();

        private int _initCount;
        protected bool IsInitializing { get { return _initCount > 0; } }
        public void BeginInit() { _initCount++; }
        public void EndInit() { if (_initCount > 0) _initCount--; if (_initCount == 0 && IsShown) RefreshData(); }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    using DevExpress.XtraGrid.Views.Base;

    /// <summary>Table view: one line per row of the data source, one cell per visible column.</summary>
    public class GridView : BaseView
    {
        private readonly RowData _data;
        private readonly List<int> _rows = new List<int>();
        private int _focusedRow = GridControl.InvalidRowHandle;
        private bool _columnsDirty = true, _rebuildPosted;
        // The open in-place editor and the cell it edits.
        private int _editRow;
        private GridColumn _editColumn;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            _data = new RowData(() =>
            {
                if (GridControl != null && GridControl.InvokeRequired) GridControl.BeginInvoke(new Action(RefreshData));
                else RefreshData();
            });
            OptionsBehavior.Changed = ColumnsChanged;
            OptionsSelection.Changed = () => { if (IsShown) GridControl.Grid.MultiSelect = OptionsSelection.MultiSelect; };
        }

        public GridColumnCollection Columns { get; }
        /// <summary>
        /// OptionsView and OptionsMenu are never read in this stub, so unlike DevExpress their
        /// settings change nothing in how the grid looks or which menus it offers.
        /// </summary>
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        /// <summary>
        /// In this stub GroupSummary is a plain list that nothing reads, so group summaries are
        /// never computed or drawn. In DevExpress it is a summary item collection that the grouped
        /// view shows.
        /// </summary>
        public List<GridSummaryItem> GroupSummary { get; } = new List<GridSummaryItem>();
        /// <summary>
        /// ShowButtonMode is stored but never used here. In DevExpress it decides when editor
        /// buttons appear in cells.
        /// </summary>
        public ShowButtonModeEnum ShowButtonMode { get; set; }

        public event RowCellStyleEventHandler RowCellStyle;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event RowFilterEventHandler CustomRowFilter;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        public event CustomRowCellEditEventHandler CustomRowCellEdit;
        public event CancelEventHandler ShowingEditor;
        public event EventHandler ShownEditor;

        /// <summary>The data source of the grid control.</summary>
        public object DataSource { get { return GridControl?.DataSource; } }

        /// <summary>Number of rows shown (after the row filter).</summary>
        public int RowCount { get { return _rows.Count; } }
        public int DataRowCount { get { return _rows.Count; } }

        /// <summary>The editor open in a cell, or null.</summary>
        public BaseEdit ActiveEditor { get; private set; }

        public GridColumn FocusedColumn { get; set; }

        public int FocusedRowHandle
        {
            get { return _focusedRow; }
            set
            {
                if (!IsValidRowHandle(value)) return;
                _focusedRow = value;
                if (!IsShown) return;
                var g = GridControl.Grid;
                if (g.ColumnCount == 0 || g.RowCount <= value) return;
                int col = g.CurrentCell != null ? g.CurrentCell.ColumnIndex : 0;
                g.CurrentCell = g.Rows[value].Cells[col];
                if (!g.MultiSelect) { g.ClearSelection(); g.Rows[value].Selected = true; }
            }
        }

        public int TopRowIndex
        {
            get { return IsShown && RowCount > 0 ? Math.Max(0, GridControl.Grid.FirstDisplayedScrollingRowIndex) : 0; }
            set { if (IsShown && value >= 0 && value < GridControl.Grid.RowCount) GridControl.Grid.FirstDisplayedScrollingRowIndex = value; }
        }

        public bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 && rowHandle < _rows.Count; }
        /// <summary>
        /// Grouping is not modelled, so this stub always returns false. In DevExpress, group rows
        /// have negative handles and give true here.
        /// </summary>
        public bool IsGroupRow(int rowHandle) { return false; }

        /// <summary>Row handle of the data source row at listIndex (invalid when the row is filtered out).</summary>
        public int GetRowHandle(int listIndex)
        {
            int h = _rows.IndexOf(listIndex);
            return h < 0 ? GridControl.InvalidRowHandle : h;
        }

        public object GetRow(int rowHandle) { return IsValidRowHandle(rowHandle) ? _data.List[_rows[rowHandle]] : null; }
        public GridDataController DataController => new GridDataController(_data);
        public object GetFocusedRow() { return GetRow(_focusedRow); }

        public object GetRowCellValue(int rowHandle, string fieldName) { return _data.Read(GetRow(rowHandle), fieldName); }
        public object GetRowCellValue(int rowHandle, GridColumn column) { return column == null ? null : GetRowCellValue(rowHandle, column.FieldName); }

        /// <summary>Writes the value into the row object and raises CellValueChanged.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column == null || !_data.Write(GetRow(rowHandle), column.FieldName, value)) return;
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            if (IsShown && rowHandle < GridControl.Grid.RowCount) GridControl.Grid.InvalidateRow(rowHandle);
        }

        /// <summary>Selected row handles; without multi-select, the focused row.</summary>
        public int[] GetSelectedRows()
        {
            if (!IsShown || !OptionsSelection.MultiSelect)
                return IsValidRowHandle(_focusedRow) ? new[] { _focusedRow } : new int[0];
            return GridControl.Grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
        }

        public void ClearSelection() { if (IsShown) GridControl.Grid.ClearSelection(); }

        /// <summary>Adds the row to the selection (and focuses it when asked).</summary>
        public void SelectRow(int rowHandle, bool focus)
        {
            if (!IsShown || rowHandle < 0 || rowHandle >= GridControl.Grid.RowCount) return;
            if (focus) FocusedRowHandle = rowHandle;
            GridControl.Grid.Rows[rowHandle].Selected = true;
        }

        /// <summary>Which row and column lie under a point of the grid control.</summary>
        public GridHitInfo CalcHitInfo(Point pt)
        {
            var info = new GridHitInfo();
            if (!IsShown) return info;
            var g = GridControl.Grid;
            var ht = g.HitTest(pt.X - g.Left, pt.Y - g.Top);
            if (ht.RowIndex >= 0 && (ht.Type == DataGridViewHitTestType.Cell || ht.Type == DataGridViewHitTestType.RowHeader))
            {
                info.InRow = true;
                info.RowHandle = ht.RowIndex;
            }
            if (ht.ColumnIndex >= 0) info.Column = g.Columns[ht.ColumnIndex].Tag as GridColumn;
            return info;
        }

        /// <summary>Sizes each shown column to its text (caption and cells).</summary>
        public void BestFitColumns()
        {
            if (!IsShown) return;
            if (_columnsDirty) BuildColumns();
            GridControl.Grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            foreach (DataGridViewColumn dc in GridControl.Grid.Columns) ((GridColumn)dc.Tag).Width = dc.Width;
        }

        public void ShowLoadingPanel() { if (GridControl != null) GridControl.ShowLoading(true); }
        public void HideLoadingPanel() { if (GridControl != null) GridControl.ShowLoading(false); }

        /// <summary>Re-reads the data source: rows pass CustomRowFilter, the focused row is kept in range.</summary>
        public override void RefreshData()
        {
            if (IsInitializing) return;
            if (_data.SetSource(GridControl?.DataSource)) _columnsDirty = true;
            _rows.Clear();
            if (_data.List != null)
            {
                for (int i = 0; i < _data.List.Count; i++)
                {
                    if (CustomRowFilter != null)
                    {
                        var e = new RowFilterEventArgs(i);
                        CustomRowFilter(this, e);
                        if (e.Handled && !e.Visible) continue;
                    }
                    _rows.Add(i);
                }
            }
            if (Columns.Count == 0 && _data.List != null) PopulateColumns();
            if (!IsShown) { _focusedRow = _rows.Count > 0 ? 0 : GridControl.InvalidRowHandle; return; }
            if (_columnsDirty) BuildColumns();
            var g = GridControl.Grid;
            if (ActiveEditor != null && !IsValidRowHandle(_editRow)) CloseEditor(false);
            if (g.ColumnCount > 0 && g.RowCount != _rows.Count) g.RowCount = _rows.Count;
            if (_rows.Count == 0) _focusedRow = GridControl.InvalidRowHandle;
            else if (!IsValidRowHandle(_focusedRow)) FocusedRowHandle = Math.Min(Math.Max(_focusedRow, 0), _rows.Count - 1);
            g.Invalidate();
        }

        // Column changes come in bursts (a column per property); the grid columns are rebuilt once after them.
        internal void ColumnsChanged()
        {
            _columnsDirty = true;
            if (!IsShown || IsInitializing || _rebuildPosted || !GridControl.IsHandleCreated) return;
            _rebuildPosted = true;
            GridControl.BeginInvoke(new Action(() => { _rebuildPosted = false; if (_columnsDirty && IsShown) BuildColumns(); }));
        }

        protected override void Attach()
        {
            base.Attach();
            var g = GridControl.Grid;
            g.MultiSelect = OptionsSelection.MultiSelect;
            g.CellValueNeeded += (s, e) => { if (IsShown) e.Value = CellValue(e.RowIndex, e.ColumnIndex); };
            g.CellFormatting += Grid_CellFormatting;
            g.CurrentCellChanged += (s, e) =>
            {
                if (!IsShown || g.CurrentCell == null) return;
                _focusedRow = g.CurrentCell.RowIndex;
                FocusedColumn = g.Columns[g.CurrentCell.ColumnIndex].Tag as GridColumn;
            };
            g.CellClick += (s, e) => { if (IsShown && e.RowIndex >= 0 && e.ColumnIndex >= 0) ShowEditor(e.RowIndex, e.ColumnIndex); };
            g.KeyDown += (s, e) =>
            {
                if (IsShown && e.KeyCode == Keys.F2 && g.CurrentCell != null) ShowEditor(g.CurrentCell.RowIndex, g.CurrentCell.ColumnIndex);
            };
            g.Scroll += (s, e) => CloseEditor(true);
            GridControl.HandleCreated += (s, e) => { if (_columnsDirty && IsShown && !IsInitializing) BuildColumns(); };
            RefreshData();
        }

        private void BuildColumns()
        {
            _columnsDirty = false;
            CloseEditor(false);
            var g = GridControl.Grid;
            g.Columns.Clear();
            foreach (var c in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList())
            {
                DataGridViewColumn dc = IsCheckColumn(c) ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn();
                dc.HeaderText = c.Caption;
                dc.Name = c.FieldName;
                dc.Width = c.Width;
                dc.MinimumWidth = Math.Max(2, Math.Min(c.MinWidth, c.Width));
                // In this stub a header click never sorts. A DevExpress grid view sorts by a
                // column when its header is clicked, unless sorting is turned off.
                dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                dc.ReadOnly = !CanEdit(c);
                dc.Tag = c;
                g.Columns.Add(dc);
            }
            if (g.ColumnCount > 0) g.RowCount = _rows.Count;
            if (IsValidRowHandle(_focusedRow)) FocusedRowHandle = _focusedRow;
        }

        /// <summary>Without designer columns, one visible column per public property of the rows (or per table column).</summary>
        private void PopulateColumns()
        {
            var props = _data.ItemProperties();
            if (props == null) return;
            int i = 0;
            foreach (PropertyDescriptor p in props)
                if (p.IsBrowsable) Columns.Add(new GridColumn { FieldName = p.Name, Name = "col" + p.Name, VisibleIndex = i++ });
        }

        private bool CanEdit(GridColumn c)
        {
            return OptionsBehavior.Editable && c.OptionsColumn.AllowEdit && !c.OptionsColumn.ReadOnly && !_data.IsReadOnly(c.FieldName);
        }

        private bool IsCheckColumn(GridColumn c)
        {
            return c.ColumnEdit is RepositoryItemCheckEdit || _data.FieldType(c.FieldName) == typeof(bool);
        }

        private static bool IsChecked(GridColumn c, object value)
        {
            var check = c.ColumnEdit as RepositoryItemCheckEdit;
            return check != null ? check.IsChecked(value) : value is bool && (bool)value;
        }

        private object CellValue(int rowHandle, int gridColumn)
        {
            var c = GridControl.Grid.Columns[gridColumn].Tag as GridColumn;
            object value = GetRowCellValue(rowHandle, c);
            if (GridControl.Grid.Columns[gridColumn] is DataGridViewCheckBoxColumn) return IsChecked(c, value);
            string text = c.DisplayFormat.GetDisplayText(value);
            if (CustomColumnDisplayText != null)
            {
                var e = new CustomColumnDisplayTextEventArgs(rowHandle, c, value, text);
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }

        // RowCellStyle and CustomDrawCell belong to the painting of a cell: both run here, right before it.
        private void Grid_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (!IsShown || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var c = GridControl.Grid.Columns[e.ColumnIndex].Tag as GridColumn;
            var app = AppearanceObject.ForCell(e.CellStyle, c.AppearanceCell);
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs(e.RowIndex, c, app));
            if (CustomDrawCell != null && e.Value is string)
            {
                var d = new RowCellCustomDrawEventArgs(e.RowIndex, c, app, (string)e.Value);
                CustomDrawCell(this, d);
                e.Value = d.DisplayText;
                e.FormattingApplied = true;
            }
            app.ApplyTo(e.CellStyle);
        }

        /// <summary>Opens the cell's editor: ShowingEditor may cancel, CustomRowCellEdit may change it, then ShownEditor.</summary>
        private void ShowEditor(int rowHandle, int gridColumn)
        {
            var g = GridControl.Grid;
            var c = g.Columns[gridColumn].Tag as GridColumn;
            CloseEditor(true);
            if (c == null || !CanEdit(c) || !IsValidRowHandle(rowHandle)) return;
            FocusedColumn = c;
            var cancel = new CancelEventArgs();
            ShowingEditor?.Invoke(this, cancel);
            if (cancel.Cancel) return;
            var args = new CustomRowCellEditEventArgs(rowHandle, c, c.ColumnEdit);
            CustomRowCellEdit?.Invoke(this, args);
            object value = GetRowCellValue(rowHandle, c);
            if (g.Columns[gridColumn] is DataGridViewCheckBoxColumn)
            {
                // A check cell flips at once, as a click on a check editor does.
                var check = c.ColumnEdit as RepositoryItemCheckEdit;
                object v = check == null ? !IsChecked(c, value) : IsChecked(c, value) ? check.ValueUnchecked : check.ValueChecked;
                CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, c, v));
                SetRowCellValue(rowHandle, c, v);
                return;
            }
            BaseEdit editor = args.RepositoryItem != null ? args.RepositoryItem.CreateEditor() : new TextEdit();
            editor.EditValue = value;
            editor.Bounds = g.GetCellDisplayRectangle(gridColumn, rowHandle, false);
            _editRow = rowHandle;
            _editColumn = c;
            ActiveEditor = editor;
            editor.EditValueChanged += (s, e) => CellValueChanging?.Invoke(this, new CellValueChangedEventArgs(rowHandle, c, editor.EditValue));
            editor.Leave += (s, e) => { if (ActiveEditor == editor) g.BeginInvoke(new Action(() => CloseEditor(true))); };
            editor.KeyDown += (s, e) =>
            {
                if (e.KeyCode == Keys.Enter) { CloseEditor(true); e.Handled = true; }
                else if (e.KeyCode == Keys.Escape) { CloseEditor(false); e.Handled = true; }
            };
            g.Controls.Add(editor);
            editor.Focus();
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Closes the open editor; with accept, its value goes into the row (SetRowCellValue).</summary>
        private void CloseEditor(bool accept)
        {
            var editor = ActiveEditor;
            if (editor == null) return;
            ActiveEditor = null;
            object old = GetRowCellValue(_editRow, _editColumn);
            if (accept && !Equals(Convert.ToString(old), Convert.ToString(editor.EditValue)))
                SetRowCellValue(_editRow, _editColumn, editor.EditValue);
            editor.Parent?.Controls.Remove(editor);
            editor.Dispose();
            if (IsShown) GridControl.Grid.Focus();
        }
    }

    /// <summary>The view's rows by their index in the data source, filtered out or not.</summary>
    public class GridDataController
    {
        private readonly RowData _data;
        internal GridDataController(RowData data) { _data = data; }
        public object GetListSourceRow(int listSourceRow) { return _data.List != null && listSourceRow >= 0 && listSourceRow < _data.List.Count ? _data.List[listSourceRow] : null; }
    }
}

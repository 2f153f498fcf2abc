// Stand-in for DevExpress.XtraGrid.GridControl (with GridLevelNode and the summary items), drawn with plain
// WinForms: the control hosts a DataGridView in virtual mode that its main view (a GridView) fills and handles.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    /// <summary>Grid control: shows the rows of DataSource through its MainView.</summary>
    public class GridControl : Control, ISupportInitialize
    {
        /// <summary>Handle of "no row".</summary>
        public const int InvalidRowHandle = int.MinValue;

        internal readonly DataGridView Grid;
        private Label _loading;
        private BaseView _mainView;
        private object _dataSource;

        public GridControl()
        {
            Grid = GridHost.Create(this, OnClick, OnDoubleClick, OnMouseClick, OnMouseDown, OnMouseUp, OnMouseMove,
                OnMouseLeave, OnKeyDown, OnKeyUp, OnKeyPress);
        }

        /// <summary>The view that shows the data.</summary>
        public BaseView MainView
        {
            get { return _mainView; }
            set
            {
                _mainView = value;
                if (value == null) return;
                if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                value.GridControl = this;
            }
        }

        /// <summary>Row source: an IList (List, BindingList, ...), a DataTable or an IListSource.</summary>
        public virtual object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; _mainView?.RefreshData(); }
        }

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public Control EmbeddedNavigator { get; } = new Control();
        public bool UseDisabledStatePainter { get; set; } = true;

        /// <summary>Re-reads the data source (rows added, removed or changed).</summary>
        public virtual void RefreshDataSource() { _mainView?.RefreshData(); }

        public void BeginInit() { }
        public void EndInit() { _mainView?.RefreshData(); }

        internal void ShowLoading(bool show) { GridHost.ShowLoading(this, ref _loading, show); }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            Grid.ContextMenuStrip = ContextMenuStrip;
            base.OnContextMenuStripChanged(e);
        }
    }

    /// <summary>Node of the level tree (master-detail levels; only the root level is shown here).</summary>
    public class GridLevelNode
    {
        public string RelationName { get; set; }
        public List<GridLevelNode> Nodes { get; } = new List<GridLevelNode>();
    }

    /// <summary>A summary item of a view (kept by the view; custom summaries are not computed here).</summary>
    public class GridSummaryItem
    {
        protected GridSummaryItem() { }
    }

    /// <summary>A summary item shown in group footers.</summary>
    public class GridGroupSummaryItem : GridSummaryItem
    {
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, Columns.GridColumn showInGroupColumnFooter, string displayFormat, object tag) { }
    }
}

// Stand-in for the grid wrappers of BRITEREX.BizControlWF.GridControls (the real client library is not available):
// OGridControl/OGridView/OGridColumn over the DevExpress stand-in. When a list is bound and the view has no designer
// columns, the view makes one column per browsable property of the list's row type, taking caption (DisplayName),
// width, font, colour, number format and dictionary/cache translation from the property's attributes.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEREX.ThemeWF.Skin;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace BRITEREX.BizControlWF.GridControls
{
    /// <summary>表格控件</summary>
    public class OGridControl : GridControl
    {
        public bool IsDrawBottomLine { get; set; }
        public bool IsDrawHeaderLine { get; set; }
        public bool IsDrawHeaderLine2 { get; set; }
        public Color BottomLineColor { get; set; }
        public Color HeaderLineColor { get; set; }
        public Color HeaderLineColor2 { get; set; }
        /// <summary>是否允许拖动多选</summary>
        public bool DragSelectEnabled { get; set; }

        /// <summary>用户要求刷新数据(F5)</summary>
        public event EventHandler<EventArgs> RefreshData;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            var handler = RefreshData;
            if (e.KeyCode == Keys.F5 && handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>主视图(OGridView)</summary>
        public OGridView OMainView { get { return MainView as OGridView; } }

        /// <summary>绑定数据: 主视图按行类型的属性设置列</summary>
        public override object DataSource
        {
            get { return base.DataSource; }
            set
            {
                var view = OMainView;
                var rowType = ColumnSetting.RowType(value);
                if (view != null && rowType != null)
                    view.ApplyColumnSettings(rowType);
                base.DataSource = value;
            }
        }
    }

    /// <summary>表格视图</summary>
    public class OGridView : GridView
    {
        /// <summary>视图名(保存列设置用)</summary>
        public string GridViewName { get; set; }
        /// <summary>是否由调用方排序</summary>
        public bool IsCustomSort { get; set; }
        /// <summary>查找框</summary>
        public Control OFindControlView { get; set; }
        /// <summary>刷新数据的动作</summary>
        public Action RefreshDataAction { get; set; }

        /// <summary>图片列(IsCustomImageColumn)取图片与文字</summary>
        public event EventHandler<ImageCellCustomImageArgs> ImageCellCustomImage;
        /// <summary>下拉列打开前取选项</summary>
        public event EventHandler<CustomCellComboBoxItemsArgs> CustomCellComboBoxItems;
        /// <summary>鼠标离开行</summary>
        public event EventHandler<OGridViewRowMouseArgs> RowMouseLeave;

        public OGridView()
        {
            CustomColumnDisplayText += oGridView_CustomColumnDisplayText;
            RowCellStyle += oGridView_RowCellStyle;
            CustomRowCellEdit += oGridView_CustomRowCellEdit;
        }

        /// <summary>按行类型的属性设置列: 无设计器列时逐属性建列, 否则只设同名列的格式、颜色与翻译</summary>
        internal void ApplyColumnSettings(Type rowType)
        {
            bool create = Columns.Count == 0;
            int index = 0;
            foreach (PropertyDescriptor property in ColumnSetting.Properties(rowType))
            {
                var column = Columns[property.Name];
                if (column == null && (!create || !property.IsBrowsable))
                    continue;
                var setting = ColumnSetting.From(property);
                if (column == null)
                {
                    column = new OGridColumn { FieldName = property.Name, Name = "col" + property.Name, Caption = setting.Caption };
                    if (setting.MinWidth > 0) column.MinWidth = setting.MinWidth;
                    if (setting.Width > 0) column.Width = setting.Width;
                    column.OptionsColumn.AllowEdit = setting.Editable;
                    if (setting.EditorType != null)
                        column.ColumnEdit = (RepositoryItem)Activator.CreateInstance(setting.EditorType);
                    column.VisibleIndex = index++;
                    Columns.Add(column);
                }
                setting.ApplyAppearance(column.AppearanceCell);
                if (!string.IsNullOrEmpty(setting.FormatString))
                {
                    column.DisplayFormat.FormatType = FormatType.Numeric;
                    column.DisplayFormat.FormatString = setting.FormatString;
                }
                var oColumn = column as OGridColumn;
                if (oColumn != null)
                {
                    oColumn.DisplayTextFunc = setting.DisplayText;
                    oColumn.CellColorFunc = setting.CellColor;
                    oColumn.IsCustomImageColumn |= setting.CustomImage;
                }
            }
        }

        protected override void Attach()
        {
            base.Attach();
            GridControl.MouseLeave += delegate
            {
                var handler = RowMouseLeave;
                if (handler != null)
                    handler(this, new OGridViewRowMouseArgs(FocusedRowHandle));
            };
        }

        private void oGridView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            var column = e.Column as OGridColumn;
            if (column == null)
                return;
            if (column.DisplayTextFunc != null)
                e.DisplayText = column.DisplayTextFunc(GetRow(e.RowHandle), e.Value, e.DisplayText);
            var handler = ImageCellCustomImage;
            if (column.IsCustomImageColumn && handler != null)
            {
                var args = new ImageCellCustomImageArgs(e.RowHandle, column, e.DisplayText);
                handler(this, args);
                bool noImage = args.ImageEnum == OSkinManager.ImageSetEnum.None || args.ImageEnum == OSkinManager.ImageSetEnum.Empty;
                e.DisplayText = noImage && !args.ImageIsNullShowDisplay ? string.Empty : args.DisplayText;
            }
        }

        private void oGridView_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            var column = e.Column as OGridColumn;
            if (column == null || column.CellColorFunc == null)
                return;
            var color = column.CellColorFunc(GetRow(e.RowHandle), GetRowCellValue(e.RowHandle, column));
            if (!color.IsEmpty)
                e.Appearance.ForeColor = color;
        }

        private void oGridView_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            var combo = e.RepositoryItem as ORepositoryItemComboBox;
            var handler = CustomCellComboBoxItems;
            if (combo == null || handler == null)
                return;
            var args = new CustomCellComboBoxItemsArgs(e.RowHandle, e.Column, new List<string>(combo.Items));
            handler(this, args);
            var rowCombo = new ORepositoryItemComboBox();
            rowCombo.Items.AddRange(args.Items);
            e.RepositoryItem = rowCombo;
        }
    }

    /// <summary>表格列</summary>
    public class OGridColumn : GridColumn
    {
        /// <summary>可编辑单元格的背景色</summary>
        public Color ColumnEditBackColor { get; set; }
        /// <summary>单元格由 ImageCellCustomImage 事件给出图片与文字</summary>
        public bool IsCustomImageColumn { get; set; }
        /// <summary>(行, 值, 格式化后的文字) -> 显示文字; 由列属性的翻译设置</summary>
        internal Func<object, object, string, string> DisplayTextFunc { get; set; }
        /// <summary>(行, 值) -> 前景色; 由列属性的着色设置</summary>
        internal Func<object, object, Color> CellColorFunc { get; set; }
    }

    /// <summary>下拉框编辑器设置</summary>
    public class ORepositoryItemComboBox : RepositoryItem
    {
        private readonly List<string> items = new List<string>();
        public List<string> Items { get { return items; } }

        public override BaseEdit CreateEditor()
        {
            return new ComboEdit(items);
        }

        /// <summary>下拉框编辑器: 选中项的文字即 EditValue</summary>
        private class ComboEdit : BaseEdit
        {
            private readonly ComboBox box = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };

            public ComboEdit(List<string> items)
            {
                box.Items.AddRange(items.ToArray());
                Controls.Add(box);
                box.SelectedIndexChanged += delegate { base.EditValue = box.SelectedItem; };
                box.KeyDown += (s, e) => OnKeyDown(e);
            }

            public override object EditValue
            {
                get { return base.EditValue; }
                set { base.EditValue = value; box.SelectedItem = Convert.ToString(value); }
            }
        }
    }

    /// <summary>图片列取图片与文字的参数</summary>
    public class ImageCellCustomImageArgs : EventArgs
    {
        public ImageCellCustomImageArgs(int rowHandle, GridColumn column, string displayText)
        {
            RowHandle = rowHandle; Column = column; DisplayText = displayText; ImageIsNullShowDisplay = true;
        }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public OSkinManager.ImageSetEnum ImageEnum { get; set; }
        /// <summary>没有图片时是否显示文字</summary>
        public bool ImageIsNullShowDisplay { get; set; }
        public string DisplayText { get; set; }
    }

    /// <summary>下拉列选项参数</summary>
    public class CustomCellComboBoxItemsArgs : EventArgs
    {
        public CustomCellComboBoxItemsArgs(int rowHandle, GridColumn column, List<string> items)
        {
            RowHandle = rowHandle; Column = column; Items = items;
        }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public List<string> Items { get; private set; }
    }

    /// <summary>行鼠标事件参数</summary>
    public class OGridViewRowMouseArgs : EventArgs
    {
        public OGridViewRowMouseArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; private set; }
    }
}

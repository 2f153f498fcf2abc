// Stand-in for the tree wrappers of BRITEREX.BizControlWF.GridControls (the real client library is not available):
// OTreeList/OTreeListColumn over the DevExpress stand-in. Rows that are ITreeModelForEquity hang under each other by
// PrimaryKey/ParentKey; the view model's column attributes give the columns their number format, colour, font and
// translation (designer columns keep their caption and width; without designer columns one column per property).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using BRITEREX.EquityCommon;
using BRITEREX.ThemeWF.Skin;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace BRITEREX.BizControlWF.GridControls
{
    /// <summary>树表</summary>
    public class OTreeList : TreeList
    {
        /// <summary>树名(保存列设置用)</summary>
        public string TreeListName { get; set; }
        /// <summary>双击节点时是否展开/折叠</summary>
        public bool NodeDoubleClickExpaned { get; set; }
        /// <summary>是否响应节点双击</summary>
        public bool NodeDoubleClick { get; set; }
        /// <summary>刷新后恢复节点状态</summary>
        public bool RestoreNodeData { get; set; }
        /// <summary>刷新后恢复焦点节点</summary>
        public bool SetFocusedNoded { get; set; }
        public bool UseDisabledStatePainter { get; set; }

        /// <summary>图片列(IsCustomImageColumn)取图片与文字</summary>
        public event EventHandler<TreeListImageCellCustomImageArgs> TreeListImageCellCustomImage;

        public OTreeList()
        {
            CustomDrawNodeCell += oTreeList_CustomDrawNodeCell;
            foreach (var grid in Controls.OfType<System.Windows.Forms.DataGridView>())
                grid.CellPainting += grid_CellPainting;
        }

        /// <summary>绑定数据: 树形视图对象按 PrimaryKey/ParentKey 挂接; 按行类型的属性设置列</summary>
        public override object DataSource
        {
            get { return base.DataSource; }
            set
            {
                var rowType = ColumnSetting.RowType(value);
                if (rowType != null)
                {
                    if (typeof(ITreeModelForEquity).IsAssignableFrom(rowType))
                    {
                        KeyFieldName = "PrimaryKey";
                        ParentFieldName = "ParentKey";
                    }
                    applyColumnSettings(rowType);
                }
                base.DataSource = value;
            }
        }

        /// <summary>双击时展开/折叠焦点节点(NodeDoubleClickExpaned)</summary>
        protected override void OnDoubleClick(EventArgs e)
        {
            var node = FocusedNode;
            if (NodeDoubleClickExpaned && node != null && node.HasChildren)
                node.Expanded = !node.Expanded;
            base.OnDoubleClick(e);
        }

        /// <summary>清除所有节点的勾选</summary>
        public void ClearNodeDataChecked()
        {
            UncheckAll();
        }

        private void applyColumnSettings(Type rowType)
        {
            bool create = Columns.Count == 0;
            int index = 0;
            foreach (PropertyDescriptor property in ColumnSetting.Properties(rowType))
            {
                var column = Columns[property.Name];
                if (column == null && (!create || !ColumnSetting.TreeBrowsable(property) || property.Name == KeyFieldName || property.Name == ParentFieldName))
                    continue;
                var setting = ColumnSetting.From(property);
                if (column == null)
                {
                    column = new OTreeListColumn { FieldName = property.Name, Name = "col" + property.Name, Caption = setting.Caption };
                    if (setting.MinWidth > 0) column.MinWidth = setting.MinWidth;
                    if (setting.Width > 0) column.Width = setting.Width;
                    column.VisibleIndex = index++;
                    Columns.Add(column);
                }
                setting.ApplyAppearance(column.AppearanceCell);
                if (!string.IsNullOrEmpty(setting.FormatString))
                {
                    column.Format.FormatType = FormatType.Numeric;
                    column.Format.FormatString = setting.FormatString;
                }
                var oColumn = column as OTreeListColumn;
                if (oColumn != null)
                {
                    oColumn.DisplayTextFunc = setting.DisplayText;
                    oColumn.CellColorFunc = setting.CellColor;
                    oColumn.IsCustomImageColumn |= setting.CustomImage;
                }
            }
        }

        private void oTreeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            var column = e.Column as OTreeListColumn;
            if (column == null)
                return;
            object row = GetDataRecordByNode(e.Node), value = e.Node.GetValue(column);
            if (column.CellColorFunc != null)
            {
                var color = column.CellColorFunc(row, value);
                if (!color.IsEmpty)
                    e.Appearance.ForeColor = color;
            }
            if (column.DisplayTextFunc != null)
                e.CellText = column.DisplayTextFunc(row, value, e.CellText);
            var handler = TreeListImageCellCustomImage;
            if (column.IsCustomImageColumn && handler != null)
            {
                var args = new TreeListImageCellCustomImageArgs(e.Node, column, e.CellText);
                handler(this, args);
                bool noImage = args.Image == null && (args.ImageEnum == OSkinManager.ImageSetEnum.None || args.ImageEnum == OSkinManager.ImageSetEnum.Empty);
                // 有图片时单元格显示图片(grid_CellPainting 画出), 文字只显示事件给出的文字
                e.CellText = noImage && !args.ImageIsNullShowDisPlay || !noImage && args.DisplayText == e.CellText ? string.Empty : args.DisplayText;
            }
        }

        /// <summary>图片列: 事件给出的图片画在单元格左侧, 其后是单元格文字</summary>
        private void grid_CellPainting(object sender, System.Windows.Forms.DataGridViewCellPaintingEventArgs e)
        {
            var grid = (System.Windows.Forms.DataGridView)sender;
            var column = e.RowIndex < 0 || e.ColumnIndex < 0 || e.Handled ? null : grid.Columns[e.ColumnIndex].Tag as OTreeListColumn;
            var handler = TreeListImageCellCustomImage;
            var node = GetNodeByVisibleIndex(e.RowIndex);
            if (column == null || !column.IsCustomImageColumn || handler == null || node == null)
                return;
            var args = new TreeListImageCellCustomImageArgs(node, column, Convert.ToString(e.FormattedValue));
            handler(this, args);
            var image = args.Image ?? OSkinManager.GetImage(args.ImageEnum);
            if (image == null)
                return;
            var r = e.CellBounds;
            bool selected = (e.State & System.Windows.Forms.DataGridViewElementStates.Selected) != 0;
            e.Paint(e.ClipBounds, System.Windows.Forms.DataGridViewPaintParts.All & ~System.Windows.Forms.DataGridViewPaintParts.ContentForeground);
            e.Graphics.DrawImage(image, r.X + 3, r.Y + (r.Height - image.Height) / 2);
            System.Windows.Forms.TextRenderer.DrawText(e.Graphics, Convert.ToString(e.FormattedValue), e.CellStyle.Font,
                new Rectangle(r.X + image.Width + 6, r.Y, Math.Max(0, r.Width - image.Width - 6), r.Height),
                selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor,
                System.Windows.Forms.TextFormatFlags.VerticalCenter | System.Windows.Forms.TextFormatFlags.Left | System.Windows.Forms.TextFormatFlags.EndEllipsis);
            e.Handled = true;
        }
    }

    /// <summary>树列</summary>
    public class OTreeListColumn : TreeListColumn
    {
        /// <summary>单元格由 TreeListImageCellCustomImage 事件给出图片与文字</summary>
        public bool IsCustomImageColumn { get; set; }
        /// <summary>(行, 值, 格式化后的文字) -> 显示文字; 由列属性的翻译设置</summary>
        internal Func<object, object, string, string> DisplayTextFunc { get; set; }
        /// <summary>(行, 值) -> 前景色; 由列属性的着色设置</summary>
        internal Func<object, object, Color> CellColorFunc { get; set; }
    }

    /// <summary>树图片列取图片与文字的参数</summary>
    public class TreeListImageCellCustomImageArgs : EventArgs
    {
        public TreeListImageCellCustomImageArgs(TreeListNode node, TreeListColumn column, string displayText)
        {
            Node = node; Column = column; DisplayText = displayText; ImageIsNullShowDisPlay = true;
        }
        public TreeListNode Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public Image Image { get; set; }
        public OSkinManager.ImageSetEnum ImageEnum { get; set; }
        /// <summary>没有图片时是否显示文字</summary>
        public bool ImageIsNullShowDisPlay { get; set; }
        public string DisplayText { get; set; }
    }
}

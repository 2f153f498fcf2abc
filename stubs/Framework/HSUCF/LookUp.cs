// Stand-in for the lookup parts of the control library HSUCF.Controls (the real library is not available): the
// HSUCF names of the labelled combo and its lookup editor (thin subclasses of the TORREBEX.Controls classes), the
// repository item and list adapter of the lookup, its popup form, and the small helpers its subclasses call
// (border colour arguments, rounded-rectangle paths, list-to-table conversion).
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraEditors.Repository;

namespace HSUCF.Controls
{
    /// <summary>带标题的下拉框</summary>
    public class hsLabelComboBox : TORREBEX.Controls.hsLabelComboBox
    {
    }

    /// <summary>下拉搜索框</summary>
    public class hsLookUpEdite : TORREBEX.Controls.hsLookUpEdite
    {
    }

    /// <summary>下拉搜索框的弹出窗体</summary>
    public class MyLookUpEditPopForm : PopupLookUpEditForm
    {
        public MyLookUpEditPopForm(LookUpEdit edit) : base(edit)
        {
        }
    }

    /// <summary>下拉列表的数据适配：把 DataSource 装为列表</summary>
    public class hsLookUpEditListDataAdapter
    {
        private readonly RepositoryItemFilter item;

        public hsLookUpEditListDataAdapter(RepositoryItemFilter item)
        {
            this.item = item;
            OnDataSourceChanged();
        }

        /// <summary>所属下拉框的数据源</summary>
        public object DataSource => item.DataSource;

        /// <summary>当前装入的行</summary>
        public IList List { get; private set; }

        /// <summary>装入数据源（DataTable 取其行视图）</summary>
        protected void SetListSource(object container, object dataSource, string dataMember)
        {
            List = (dataSource as DataTable)?.DefaultView ?? dataSource as IList;
        }

        protected virtual void OnDataSourceChanged()
        {
            SetListSource(null, DataSource, string.Empty);
        }

        /// <summary>下拉搜索框的设置项</summary>
        public class RepositoryItemFilter : RepositoryItemLookUpEdit
        {
            public RepositoryItemFilter(hsLookUpEdite edit)
            {
                Edit = edit;
            }

            /// <summary>所属的下拉搜索框</summary>
            public hsLookUpEdite Edit { get; }
        }
    }

    /// <summary>画下拉行的事件参数</summary>
    public class DrawRowEventHandle : EventArgs
    {
        public object RowInfo { get; }
    }

    /// <summary>下拉行的信息：行号和各列文字</summary>
    public class LookUpRowInfo
    {
        public int RowIndex { get; }
        public IList RecordStrings { get; }
    }

    /// <summary>下拉框边框颜色的事件参数：处理者可给出边框色与焦点边框色（Empty 为用默认）</summary>
    public class ComboBoxFocusedBorderColorArgs : EventArgs
    {
        public ComboBoxFocusedBorderColorArgs(bool isFocused, Color borderColor, Color focusedBorderColor)
        {
            IsFocused = isFocused;
            BorderColor = borderColor;
            FocusedBorderColor = focusedBorderColor;
        }

        public bool IsFocused { get; }
        public Color BorderColor { get; set; }
        public Color FocusedBorderColor { get; set; }
    }

    /// <summary>圆角矩形路径</summary>
    public static class GraphicsPathHelper
    {
        /// <summary>按圆角风格（All/Left/Right，其余为直角）生成路径</summary>
        public static GraphicsPath CreatePath(Rectangle rect, int radius, RoundStyle style, bool correction)
        {
            var path = new GraphicsPath();
            int d = Math.Max(1, radius);
            bool left = style == RoundStyle.All || style == RoundStyle.Left;
            bool right = style == RoundStyle.All || style == RoundStyle.Right;
            if (left) path.AddArc(rect.X, rect.Y, d, d, 180, 90); else path.AddLine(rect.X, rect.Y, rect.X, rect.Y);
            if (right)
            {
                path.AddArc(rect.Right - d, rect.Y, d, d, 270, 90);
                path.AddArc(rect.Right - d, rect.Bottom - d, d, d, 0, 90);
            }
            else
            {
                path.AddLine(rect.Right, rect.Y, rect.Right, rect.Bottom);
            }
            if (left) path.AddArc(rect.X, rect.Bottom - d, d, d, 90, 90); else path.AddLine(rect.X, rect.Bottom, rect.X, rect.Bottom);
            path.CloseFigure();
            return path;
        }
    }

    /// <summary>列表转表</summary>
    public static class DataTableUtility
    {
        /// <summary>每个公共属性为一列，每个元素为一行（字符串等简单元素为单列 Value）</summary>
        public static DataTable ToDataTable(IList list)
        {
            var table = new DataTable();
            if (list == null || list.Count == 0) return table;
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(list[0]);
            bool simple = list[0] is string || list[0].GetType().IsPrimitive || properties.Count == 0;
            if (simple)
            {
                table.Columns.Add("Value", typeof(object));
                foreach (object item in list) table.Rows.Add(item);
                return table;
            }
            foreach (PropertyDescriptor p in properties)
                table.Columns.Add(p.Name, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType);
            foreach (object item in list)
            {
                DataRow row = table.NewRow();
                foreach (PropertyDescriptor p in properties) row[p.Name] = p.GetValue(item) ?? DBNull.Value;
                table.Rows.Add(row);
            }
            return table;
        }
    }
}

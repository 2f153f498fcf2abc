// Stand-in for the instruction detail panel of BRITEREX.Menu.Ins.Common (the real client library is not
// available): shows the fields of the focused row that carry InsDetailAttribute, as caption/value pairs.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;

namespace BRITEREX.Menu.Ins.Common
{
    /// <summary>指令明细面板</summary>
    public class InsDetailPanel : UserControl
    {
        /// <summary>每行显示的字段数</summary>
        private const int FieldsPerRow = 4;

        private readonly TableLayoutPanel table = new TableLayoutPanel();
        private readonly List<KeyValuePair<PropertyInfo, InsDetailAttribute>> fields = new List<KeyValuePair<PropertyInfo, InsDetailAttribute>>();
        private readonly List<Label> values = new List<Label>();
        private Type dataSourceType;
        private object dataSource;

        public InsDetailPanel()
        {
            this.table.Dock = DockStyle.Fill;
            this.table.AutoScroll = true;
            this.Controls.Add(this.table);
        }

        /// <summary>显示的行类型：按它的 InsDetail 字段排出标题</summary>
        public Type DataSourceType
        {
            get { return this.dataSourceType; }
            set
            {
                this.dataSourceType = value;
                this.buildFields();
                this.RefreshDataSource();
            }
        }

        /// <summary>当前行（null 时清空）</summary>
        public object DataSource
        {
            get { return this.dataSource; }
            set
            {
                this.dataSource = value;
                this.RefreshDataSource();
            }
        }

        /// <summary>为 false 时只显示 DataSourceType 的行，分组（父）行按空显示</summary>
        public bool IsParentRow { get; set; }

        /// <summary>重新读取当前行的值</summary>
        public void RefreshDataSource()
        {
            if (this.IsDisposed)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(this.RefreshDataSource));
                return;
            }

            object row = this.dataSource;
            if (row != null && !this.IsParentRow && this.dataSourceType != null && !this.dataSourceType.IsInstanceOfType(row))
            {
                row = null;
            }
            for (int i = 0; i < this.fields.Count; i++)
            {
                this.values[i].Text = row == null ? string.Empty : displayText(row, this.fields[i].Key, this.fields[i].Value);
            }
        }

        private void buildFields()
        {
            this.table.SuspendLayout();
            this.table.Controls.Clear();
            this.table.ColumnStyles.Clear();
            this.table.RowStyles.Clear();
            this.fields.Clear();
            this.values.Clear();
            if (this.dataSourceType != null)
            {
                bool combi = GContext.Get<IAppSession>().OperatorInfo.CombiEnable;
                foreach (PropertyInfo property in this.dataSourceType.GetProperties().OrderBy(p => p.MetadataToken))
                {
                    InsDetailAttribute attribute = property.GetCustomAttributes(typeof(InsDetailAttribute), true).Cast<InsDetailAttribute>().FirstOrDefault();
                    if (attribute != null && (combi ? attribute.CombiVisible : attribute.AssetVisible))
                    {
                        this.fields.Add(new KeyValuePair<PropertyInfo, InsDetailAttribute>(property, attribute));
                    }
                }
            }

            this.table.ColumnCount = FieldsPerRow * 2;
            this.table.RowCount = (this.fields.Count + FieldsPerRow - 1) / FieldsPerRow;
            for (int i = 0; i < FieldsPerRow; i++)
            {
                this.table.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
                this.table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / FieldsPerRow));
            }
            for (int i = 0; i < this.table.RowCount; i++)
            {
                this.table.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            }
            for (int i = 0; i < this.fields.Count; i++)
            {
                Label caption = new Label { AutoSize = true, Text = this.fields[i].Value.Caption + "：", Anchor = AnchorStyles.Top | AnchorStyles.Right, Margin = new Padding(3, 6, 0, 6) };
                Label value = new Label { AutoSize = true, Anchor = AnchorStyles.Top | AnchorStyles.Left, Margin = new Padding(0, 6, 3, 6) };
                this.table.Controls.Add(caption, (i % FieldsPerRow) * 2, i / FieldsPerRow);
                this.table.Controls.Add(value, (i % FieldsPerRow) * 2 + 1, i / FieldsPerRow);
                this.values.Add(value);
            }
            this.table.ResumeLayout();
        }

        private static string displayText(object row, PropertyInfo property, InsDetailAttribute attribute)
        {
            object value = property.GetValue(row, null);
            if (value == null)
            {
                return string.Empty;
            }
            if (attribute.DictNo > 0)
            {
                IClientCacheReader reader = GContext.Get<IClientCacheReader>();
                IDictionaryCache item = reader.Dictionary.GetPK(attribute.DictNo, Convert.ToString(value), false);
                return item.IsNull() ? Convert.ToString(value) : item.SubDicName;
            }
            return string.IsNullOrEmpty(attribute.Format) ? Convert.ToString(value) : string.Format(attribute.Format, value);
        }
    }
}

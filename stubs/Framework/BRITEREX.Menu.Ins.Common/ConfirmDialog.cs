// Stand-in for the confirmation dialog of BRITEREX.Menu.Ins.Common (the real client library is not available):
// lists the rows an operation will act on, takes an optional reason and returns the user's OK or Cancel.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRITEREX.BizControlWF.GridControls;
using DevExpress.XtraGrid.Views.Grid;

namespace BRITEREX.Menu.Ins.Common
{
    /// <summary>确认框单元格样式事件参数：表格事件与所在行的数据</summary>
    public class DialogRowCellStyleArgs : EventArgs
    {
        public RowCellStyleEventArgs EventArgs { get; set; }

        public object RowData { get; set; }
    }

    /// <summary>操作确认框</summary>
    public class ConfirmDialog<T> : Form
    {
        private readonly List<T> data;
        private readonly bool showSumInfo;
        private readonly Label lblSum = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft };
        private readonly OGridControl gcData = new OGridControl();
        private readonly OGridView gvData = new OGridView();
        private readonly Panel pnlBottom = new Panel { Dock = DockStyle.Bottom, Height = 68 };
        private readonly FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
        private readonly Label lblRemark = new Label { Text = "原因：", AutoSize = true, Location = new Point(8, 10) };
        private readonly TextBox txtRemark = new TextBox { Location = new Point(56, 6), Width = 400 };
        private readonly Button btnOk = new Button { DialogResult = DialogResult.OK, Size = new Size(80, 26) };
        private readonly Button btnCancel = new Button { Text = "取消", DialogResult = DialogResult.Cancel, Size = new Size(80, 26) };

        /// <param name="data">要确认的行</param>
        /// <param name="title">标题</param>
        /// <param name="okText">确认按钮文字</param>
        /// <param name="keyFieldName">按此字段排列各行</param>
        /// <param name="showRemark">是否填写原因</param>
        /// <param name="showSumInfo">是否显示条数</param>
        public ConfirmDialog(List<T> data, string title, string okText, string keyFieldName, bool showRemark, bool showSumInfo)
        {
            PropertyInfo key = string.IsNullOrEmpty(keyFieldName) ? null : typeof(T).GetProperty(keyFieldName);
            this.data = key == null ? new List<T>(data) : data.OrderBy(row => key.GetValue(row, null)).ToList();
            this.showSumInfo = showSumInfo;
            this.Text = title;
            this.btnOk.Text = okText;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new Size(760, 420);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.AcceptButton = this.btnOk;
            this.CancelButton = this.btnCancel;

            this.lblRemark.Visible = showRemark;
            this.txtRemark.Visible = showRemark;
            this.pnlButtons.Controls.AddRange(new Control[] { this.btnCancel, this.btnOk });
            this.pnlBottom.Controls.AddRange(new Control[] { this.lblRemark, this.txtRemark, this.pnlButtons });

            this.gcData.Dock = DockStyle.Fill;
            this.gcData.MainView = this.gvData;
            this.gvData.GridControl = this.gcData;
            this.gvData.RowCellStyle += this.gvData_RowCellStyle;

            this.Controls.Add(this.gcData);
            this.Controls.Add(this.lblSum);
            this.Controls.Add(this.pnlBottom);
        }

        /// <summary>各行单元格的样式由调用者决定</summary>
        public event EventHandler<DialogRowCellStyleArgs> DialogRowCellStyle;

        /// <summary>操作的动词，如 "撤销"</summary>
        public string Active { get; set; }

        /// <summary>操作对象的名词，如 "指令"</summary>
        public string Noun { get; set; }

        /// <summary>填写的原因</summary>
        public string RemarkStr
        {
            get { return this.txtRemark.Text; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.lblSum.Visible = this.showSumInfo;
            this.lblSum.Text = string.Format("将{0}以下{1}条{2}，请确认：", this.Active, this.data.Count, this.Noun);
            this.gcData.DataSource = this.data;
        }

        private void gvData_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            EventHandler<DialogRowCellStyleArgs> handler = this.DialogRowCellStyle;
            if (handler != null)
            {
                handler(this, new DialogRowCellStyleArgs { EventArgs = e, RowData = this.gvData.GetRow(e.RowHandle) });
            }
        }
    }
}

// Stand-in for the detail message box of BRITEREX.Menu.Ins.Common (the real client library is not available): a
// message above a grid of the rows it concerns, closed with OK (or answered Yes/No).
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRITEREX.BizControlWF.GridControls;

namespace BRITEREX.Menu.Ins.Common
{
    /// <summary>带明细的提示框</summary>
    public static class DetailMsgBox
    {
        /// <summary>显示提示与明细行</summary>
        /// <param name="message">提示</param>
        /// <param name="details">明细行</param>
        /// <param name="owner">所属窗口（null 时无）</param>
        /// <param name="isError">是否错误提示（决定标题）</param>
        public static void ShowTip<T>(string message, List<T> details, IWin32Window owner = null, bool isError = false)
        {
            RowListForm.Show(owner, isError ? "错误" : "提示", message, details, false);
        }
    }

    /// <summary>提示文字 + 明细表格 + 按钮的窗口</summary>
    internal class RowListForm : Form
    {
        private RowListForm(string title, string message, IList rows, bool yesNo)
        {
            this.Text = title;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Size = new Size(720, 360);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;

            Label lblMessage = new Label { Dock = DockStyle.Top, Height = 28, Text = message, TextAlign = ContentAlignment.MiddleLeft };
            OGridControl gcRows = new OGridControl { Dock = DockStyle.Fill };
            OGridView gvRows = new OGridView();
            gcRows.MainView = gvRows;
            gvRows.GridControl = gcRows;
            gcRows.DataSource = rows;

            FlowLayoutPanel pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            if (yesNo)
            {
                Button btnNo = new Button { Text = "否", DialogResult = DialogResult.No };
                Button btnYes = new Button { Text = "是", DialogResult = DialogResult.Yes };
                pnlButtons.Controls.AddRange(new Control[] { btnNo, btnYes });
                this.AcceptButton = btnYes;
                this.CancelButton = btnNo;
            }
            else
            {
                Button btnOk = new Button { Text = "确定", DialogResult = DialogResult.OK };
                pnlButtons.Controls.Add(btnOk);
                this.AcceptButton = btnOk;
                this.CancelButton = btnOk;
            }

            this.Controls.Add(gcRows);
            this.Controls.Add(lblMessage);
            this.Controls.Add(pnlButtons);
            this.Shown += (s, e) => gvRows.BestFitColumns();   // columns as wide as their texts
        }

        /// <summary>模态显示，返回用户的回答</summary>
        internal static DialogResult Show(IWin32Window owner, string title, string message, IList rows, bool yesNo)
        {
            using (RowListForm form = new RowListForm(title, message, rows, yesNo))
            {
                return owner == null ? form.ShowDialog() : form.ShowDialog(owner);
            }
        }
    }
}

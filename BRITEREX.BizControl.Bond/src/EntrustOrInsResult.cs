/*
 * Shows a result dialog with a grid bound to the given rows and a bottom bar holding a summary
 * label, a "不再提示" check box and an OK button. The constructor only builds and wires the controls.
 * Binding, column exclusion and the summary text happen in the Load handler, so Active, Noun, Unit
 * and ExcludeFieldName take effect only if they are set before the form is shown. Custom image
 * requests from the grid are passed on to DialogImageCellCustomImage subscribers together with the
 * row object they belong to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.EquityCommon;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 委托/指令执行结果窗体：表格列出每条结果，下方显示"已{Active} {条数}{Unit}{Noun}"和"不再提示"。
    /// 选项属性在 Load 时读取，须在显示前设置。
    /// </summary>
    public class EntrustOrInsResult<T> : FlatForm where T : IResultForm
    {
        /// <summary>
        /// Held by reference and bound only at Load. Its Count at that moment is the number shown
        /// in the summary text.
        /// </summary>
        private readonly List<T> localData;
        private readonly bool localShortcut;
        private string localActive = "下达";
        private string localNoun = "指令";
        private string localUnit = "条";
        private string[] localExcludeFieldName;
        /// <summary>
        /// Backing delegate for DialogImageCellCustomImage. While it is null,
        /// gvResult_ImageCellCustomImage returns without doing anything.
        /// </summary>
        private EventHandler<DialogImageCellCustomImageArgs> localImageCellCustomImage;

        /// <summary>
        /// The grid and its view are paired in the constructor by setting both MainView and
        /// GridControl.
        /// </summary>
        private readonly OGridControl gcResult = new OGridControl { Dock = DockStyle.Fill };
        private readonly OGridView gvResult = new OGridView();
        private readonly Panel panlBottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
        private readonly Label lblSum = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleLeft };
        private readonly CheckBox cbNoTipsAgain = new CheckBox { Dock = DockStyle.Right, Text = "不再提示", AutoSize = true };
        private readonly Button btnOk = new Button { Dock = DockStyle.Right, Text = "确定", DialogResult = DialogResult.OK };

        /// <param name="data">结果数据</param>
        /// <param name="title">窗体标题</param>
        /// <param name="shortcut">是否启用快捷键（回车、Esc 关闭窗体）</param>
        public EntrustOrInsResult(List<T> data, string title, bool shortcut)
        {
            this.localData = data;
            this.localShortcut = shortcut;
            this.Text = title;
            this.Size = new System.Drawing.Size(720, 360);
            this.gcResult.MainView = this.gvResult;
            this.gvResult.GridControl = this.gcResult;
            this.gvResult.ImageCellCustomImage += new EventHandler<ImageCellCustomImageArgs>(this.gvResult_ImageCellCustomImage);
            // Docking is laid out from the last-added control backwards. btnOk therefore takes the
            // far right, cbNoTipsAgain docks to its left and lblSum fills what remains.
            this.panlBottom.Controls.Add(this.lblSum);
            this.panlBottom.Controls.Add(this.cbNoTipsAgain);
            this.panlBottom.Controls.Add(this.btnOk);
            // By the same rule, panlBottom (added last) docks to the bottom first, and the Fill
            // grid takes the rest of the form.
            this.Controls.Add(this.gcResult);
            this.Controls.Add(this.panlBottom);
            this.Load += new EventHandler(this.EntrustOrInsResult_Load);
        }

        /// <summary>只写属性：动作词汇</summary>
        public string Active { set { this.localActive = value; } }

        /// <summary>只写属性：名词词汇</summary>
        public string Noun { set { this.localNoun = value; } }

        /// <summary>只写属性：单位</summary>
        public string Unit { set { this.localUnit = value; } }

        /// <summary>只写属性：要排除的字段</summary>
        public string[] ExcludeFieldName { set { this.localExcludeFieldName = value; } }

        /// <summary>是否勾选了"不再提示"</summary>
        public bool IsNoTipsAgainChecked { get { return this.cbNoTipsAgain.Checked; } }

        /// <summary>由调用者决定图片列的图片与文字</summary>
        public event EventHandler<DialogImageCellCustomImageArgs> DialogImageCellCustomImage
        {
            add { this.localImageCellCustomImage += value; }
            remove { this.localImageCellCustomImage -= value; }
        }

        private void EntrustOrInsResult_Load(object sender, EventArgs e)
        {
            // Binding creates the grid columns, so the exclusion loop below must run after this
            // assignment.
            this.gcResult.DataSource = this.localData;
            if (this.localExcludeFieldName != null)
            {
                // Remove shifts the next column into slot i, so the index only advances when
                // nothing was removed.
                for (int i = 0; i < this.gvResult.Columns.Count; )
                {
                    if (this.localExcludeFieldName.Contains(this.gvResult.Columns[i].FieldName))
                    {
                        this.gvResult.Columns.Remove(this.gvResult.Columns[i]);
                        continue;
                    }
                    i++;
                }
            }
            // Example: with Active set to "撤销", three rows and the default Unit and Noun, the
            // label reads "已撤销 3条指令".
            this.lblSum.Text = "已" + this.localActive + " " + this.localData.Count + this.localUnit + this.localNoun;
        }

        private void gvResult_ImageCellCustomImage(object sender, ImageCellCustomImageArgs e)
        {
            object rowData = this.gvResult.GetRow(e.RowHandle);
            // Rows without data, or a dialog with no subscriber, keep the grid's default image
            // handling.
            if (rowData == null || this.localImageCellCustomImage == null)
                return;
            DialogImageCellCustomImageArgs ex = new DialogImageCellCustomImageArgs();
            ex.EventArgs = e;
            ex.RowData = rowData;
            this.localImageCellCustomImage(sender, ex);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // With shortcuts off, Enter and Esc fall through to normal key handling.
            if (this.localShortcut && (keyData == Keys.Enter || keyData == Keys.Escape))
            {
                // Enter maps to OK and Esc to Cancel, so the caller can tell from DialogResult
                // which key closed the form.
                this.DialogResult = keyData == Keys.Enter ? DialogResult.OK : DialogResult.Cancel;
                this.Close();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}

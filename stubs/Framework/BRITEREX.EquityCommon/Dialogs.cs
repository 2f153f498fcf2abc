// Stand-in for the result and selection dialogs of the client's equity library BRITEREX.EquityCommon (the real
// client library is not available): plain WinForms dialogs listing the callers' rows in the grid stand-in (OGridControl,
// which shows them by their column attributes as the panels' grids do). Like the message boxes of
// the base-control stand-in, they answer at once with OMsgBoxUtility.AutoAnswer when a test has set it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.GlobalContext;
using BRITEREX.Service.EQ;

namespace BRITEREX.EquityCommon
{
    /// <summary>对话框的公共部分：行列表（表格桩按行的列特性显示标题、字典翻译与数字格式）、底部按钮、"不再提示"</summary>
    public class RowListForm : Form
    {
        protected readonly OGridControl Grid = new OGridControl { Dock = DockStyle.Fill, MainView = new OGridView() };
        protected readonly FlowLayoutPanel Buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
        protected readonly Label Heading = new Label { Dock = DockStyle.Top, Height = 26, TextAlign = ContentAlignment.MiddleLeft };
        protected readonly CheckBox NoTipsAgain = new CheckBox { Text = "不再提示", AutoSize = true, Visible = false };

        public RowListForm(string title, object rows)
        {
            Text = title;
            Size = new Size(720, 420);
            StartPosition = FormStartPosition.CenterParent;
            Grid.DataSource = rows;
            Controls.Add(Grid);
            Controls.Add(Heading);
            Controls.Add(Buttons);
            Shown += (s, e) => Grid.OMainView.BestFitColumns();   // columns as wide as their texts
        }

        protected Button AddButton(string text, DialogResult result)
        {
            var button = new Button { Text = text, DialogResult = result, Size = new Size(80, 26) };
            Buttons.Controls.Add(button);
            if (result == DialogResult.OK) AcceptButton = button;
            if (result == DialogResult.Cancel) CancelButton = button;
            return button;
        }

        protected void ShowNoTipsOption()
        {
            NoTipsAgain.Visible = true;
            Buttons.Controls.Add(NoTipsAgain);
        }

        /// <summary>模态显示（测试设了 OMsgBoxUtility.AutoAnswer 时不显示，直接作答）</summary>
        public DialogResult ShowModal(IWin32Window owner)
        {
            if (OMsgBoxUtility.AutoAnswer.HasValue) return DialogResult = OMsgBoxUtility.AutoAnswer.Value;
            return owner == null ? ShowDialog() : ShowDialog(owner);
        }
    }

    /// <summary>批量结果窗口</summary>
    public class ResultForm : RowListForm
    {
        /// <summary>按钮</summary>
        public enum ButtonCollection
        {
            OK,
            Cancel,
        }

        /// <summary>上次显示时是否勾选了"不再提示"</summary>
        public static bool IsNoTipsAgain { get; private set; }

        private ResultForm(string title, object rows, string heading, bool showNoTips)
            : base(title, rows)
        {
            Heading.Text = heading;
            if (showNoTips) ShowNoTipsOption();
        }

        /// <summary>显示结果列表</summary>
        /// <param name="owner">父窗体</param>
        /// <param name="rows">结果行</param>
        /// <param name="title">标题</param>
        /// <param name="showNoTips">是否显示"不再提示"</param>
        /// <param name="caption">标题栏前缀</param>
        /// <param name="heading">列表上方的说明</param>
        /// <param name="okText">确定按钮文字</param>
        /// <param name="topMost">置顶</param>
        public static void ShowCustomInfo<T>(Form owner, List<T> rows, string title, bool showNoTips, string caption, string heading, string okText, bool topMost)
        {
            using (var form = new ResultForm(caption + " " + title, rows, heading, showNoTips) { TopMost = topMost })
            {
                form.AddButton(string.IsNullOrEmpty(okText) ? "确定" : okText, DialogResult.OK);
                form.ShowModal(owner);
                IsNoTipsAgain = form.NoTipsAgain.Checked;
            }
        }

        /// <summary>显示结果列表（两个按钮）</summary>
        public static DialogResult ShowCustomInfo<T>(Form owner, List<T> rows, string title, bool showNoTips, ButtonCollection first, string heading, ButtonCollection second, bool topMost)
        {
            using (var form = new ResultForm(title, rows, heading, showNoTips) { TopMost = topMost })
            {
                foreach (var button in new[] { second, first }.Distinct())
                    form.AddButton(button == ButtonCollection.OK ? "确定" : "取消", button == ButtonCollection.OK ? DialogResult.OK : DialogResult.Cancel);
                var result = form.ShowModal(owner);
                IsNoTipsAgain = form.NoTipsAgain.Checked;
                return result;
            }
        }
    }

    /// <summary>投标书/报价选择框：确定时选中行为 FocusedData</summary>
    public class TenderOfferDialog<T> : RowListForm where T : class
    {
        public TenderOfferDialog(List<T> rows, string title)
            : base(title, rows)
        {
            AddButton("取消", DialogResult.Cancel);
            AddButton("确定", DialogResult.OK);
            Grid.OMainView.DoubleClick += (s, e) => { if (FocusedData != null) { DialogResult = DialogResult.OK; Close(); } };
        }

        /// <summary>选中的行</summary>
        public T FocusedData
        {
            get { return Grid.OMainView.GetFocusedRow() as T; }
        }

        public new DialogResult ShowDialog(IWin32Window owner)
        {
            return ShowModal(owner);
        }
    }

    /// <summary>盘口价改单：按对手一档价修改所选委托（债券买卖改单）</summary>
    public class QuoteChange : RowListForm
    {
        /// <summary>一行改单</summary>
        public class Row
        {
            public int EntrustSerialNo { get; set; }
            public string ReportCode { get; set; }
            public int EntrustDirection { get; set; }
            public double OldPrice { get; set; }
            public double NewPrice { get; set; }
            public double RemainAmount { get; set; }
            public string Result { get; set; }
        }

        private readonly List<Row> rows;
        private readonly bool isAdvice;

        public QuoteChange(QuoteChangeType type, bool isAdvice, bool showInsNo, bool showResult, bool needShowResult, List<int> entrustNos)
            : this(BuildRows(entrustNos), isAdvice, needShowResult)
        {
        }

        private QuoteChange(List<Row> rows, bool isAdvice, bool needShowResult)
            : base("盘口价改单", rows)
        {
            this.rows = rows;
            this.isAdvice = isAdvice;
            NeedShowResult = needShowResult;
            Heading.Text = "按对手方一档价格修改以下委托";
            ShowNoTipsOption();
            NoTipsAgain.Checked = !needShowResult;
            AddButton("取消", DialogResult.Cancel);
            AddButton("改单", DialogResult.OK).Click += (s, e) => Apply();
        }

        /// <summary>改单后是否提示结果</summary>
        public bool NeedShowResult { get; private set; }

        private static List<Row> BuildRows(List<int> entrustNos)
        {
            var reader = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>();
            var quotes = GContext.Get<BRITEREX.QuotationService.IQuotationService>();
                        return reader.SpotEntrust.FindAll(r => entrustNos.Contains(r.EntrustSerialNo)).Select(r => new Row
            {
                EntrustSerialNo = r.EntrustSerialNo,
                ReportCode = r.ReportCode,
                EntrustDirection = r.EntrustDirection,
                OldPrice = r.EntrustPrice,
                NewPrice = CommFunc.GetH5OppPlate(quotes.GetSnapShot(r.ReportCode, r.MarketNo), r.EntrustDirection, 1, true),
                RemainAmount = r.EntrustAmount - r.TotalDealAmount - r.CancelAmount,
            }).ToList();
        }

        private void Apply()
        {
            var controller = GContext.Get<LSControllerEQ>();
            var session = GContext.Get<IAppSession>();
            foreach (var row in rows)
            {
                if (row.NewPrice <= 0) { row.Result = "无可用价格"; continue; }
                var input = new LSINPUT_债券买卖_委托改单();
                input.HsbondReviseentrust.Add(new hsbond_reviseentrust { EntrustSerialNo = row.EntrustSerialNo, EntrustPrice = row.NewPrice, EntrustAmount = row.RemainAmount, EntrustPriceType = '0' });
                var output = controller.LS_债券买卖_委托改单.Call(input, session.OperatorInfo.CompanyId);
                row.Result = output == null ? "无返回" : output.ErrorNo == 0 ? "成功" : output.ErrorInfo;
            }
            NeedShowResult = !NoTipsAgain.Checked;
            if (NeedShowResult) OMsgBoxUtility.ShowTips(this, string.Join(Environment.NewLine, rows.Select(r => r.EntrustSerialNo + " " + r.ReportCode + " " + r.Result)));
        }

        public new DialogResult ShowDialog(IWin32Window owner)
        {
            var result = ShowModal(owner);
            if (result == DialogResult.OK && OMsgBoxUtility.AutoAnswer.HasValue) Apply();
            return result;
        }
    }

    /// <summary>委托撤单：按委托序号撤单（沪深公共撤单），可先确认、后提示结果</summary>
    public class CancelEntrustCom
    {
        public delegate void NoMoreTipChangedHandler(string type, bool needTip);

        private readonly Form owner;

        public CancelEntrustCom(Form owner) { this.owner = owner; }

        /// <summary>撤单前确认</summary>
        public bool isShowConfirm { get; set; }
        /// <summary>撤单后提示结果</summary>
        public bool isShowTip { get; set; }

        /// <summary>"不再提示"变化</summary>
        public event NoMoreTipChangedHandler NoMoreTipChangedEvent;

        /// <summary>按委托序号撤单</summary>
        public List<RetCancel> EntrustNoCancelEntrust(bool isAll, List<int> entrustNos, bool isAdvice, bool force, string remark, bool showResult)
        {
            var results = new List<RetCancel>();
            if (entrustNos == null || entrustNos.Count == 0) return results;
            if (isShowConfirm && !OMsgBoxUtility.ShowConfirmYesNo(owner, "确定撤销所选的 " + entrustNos.Count + " 笔委托？", FocusedMessageBoxButton.No)) return results;
            var controller = GContext.Get<LSControllerEQ>();
            var session = GContext.Get<IAppSession>();
            var input = new LSINPUT_沪深公共_按委托序号撤单();
            foreach (int no in entrustNos) input.QypubOsecupubserialno.Add(new qypub_osecupubserialno { EntrustSerialNo = no });
            var output = controller.LS_沪深公共_按委托序号撤单.Call(input, session.OperatorInfo.CompanyId);
            foreach (int no in entrustNos)
            {
                var row = output.QypubOsecupubcanentreturn.FirstOrDefault(r => r.EntrustSerialNo == no);
                results.Add(row == null ? new RetCancel { EntrustSerialNo = no, ErrorNo = -1, ErrorMsg = "无返回" }
                    : new RetCancel { EntrustSerialNo = no, ErrorNo = row.ErrorNo, ErrorMsg = row.ErrorInfo });
            }
            if (showResult && isShowTip)
            {
                OMsgBoxUtility.ShowTips(owner, string.Join(Environment.NewLine, results.Select(r => r.EntrustSerialNo + (r.ErrorNo == 0 ? " 撤单成功" : " 撤单失败：" + r.ErrorMsg))));
            }
            return results;
        }

        /// <summary>条件撤单：撤销该操作员该证券该方向还可撤的委托（正报、已报、部成）</summary>
        public List<RetCancel> ConditionCancelEntrust(List<int> menuIds, int operatorNo, string stockCode, int entrustDirection, string schemeCode, bool isAdvice, bool showResult)
        {
            var reader = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>();
            var nos = reader.SpotEntrust.FindAll(r => r.OperatorNo == operatorNo
                && (string.IsNullOrEmpty(stockCode) || r.ReportCode == stockCode)
                && (entrustDirection <= 0 || r.EntrustDirection == entrustDirection)
                && (r.EntrustStatus == EntrustStatus.正报 || r.EntrustStatus == EntrustStatus.已申报 || r.EntrustStatus == EntrustStatus.部成))
                .Select(r => r.EntrustSerialNo).ToList();
            return EntrustNoCancelEntrust(false, nos, isAdvice, false, string.Empty, showResult);
        }
    }
}

namespace BRITEREX.EquityCommon
{
    /// <summary>固收指令风控试算入参</summary>
    public class FixedInsRiskServiceInParam
    {
        public List<hsfix_insriskprecheck_inparam> InsRiskCheckInList { get; } = new List<hsfix_insriskprecheck_inparam>();
        public string EntrustAmountUnit { get; set; }
        public string EntrustPriceUnit { get; set; }
    }

    /// <summary>固收指令风控试算：交易服务桩按数据的风控规则（[RiskRule]）试算各指令，提示所触发的规则</summary>
    public static class FixedInsRiskService
    {
        public static void CallService(Form owner, FixedInsRiskServiceInParam input)
        {
            var controller = GContext.Get<LSControllerEQ>();
            List<hsfix_insrisk_outparam> hits = controller.Server.固定收益_指令风控试算(input.InsRiskCheckInList);
            if (hits.Count == 0)
            {
                OMsgBoxUtility.ShowTips(owner, "风控试算完成：共 " + input.InsRiskCheckInList.Count + " 条指令，未触发风控规则。");
                return;
            }
            OMsgBoxUtility.ShowWarning(owner, "风控试算触发 " + hits.Count + " 条风控规则：" + Environment.NewLine + string.Join(Environment.NewLine, hits.Select(h =>
                string.Format("[{0}] {1}：计算值 {2:N2} {3}，设置值 {4:N2}，{5}", h.RuleId, h.RuleSummary, h.CalcValue, input.EntrustPriceUnit,
                    h.SetValue, h.WarnOperation == RuleInfo.WarnForbid ? "禁止" : "警告"))));
        }
    }
}

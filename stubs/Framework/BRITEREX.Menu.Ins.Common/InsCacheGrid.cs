// Stand-in for the instruction detail tabs of BRITEREX.Menu.Ins.Common (the real client library is not available):
// the risk, approval and operation-log grids of InsAdmin. Each lists the rows of one cache table that belong to
// the focused instruction and reloads when that table changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.GlobalContext;
using CacheReader = BRITEREX.Cache.IClientCacheReader;
using EquityCacheReader = BRITEREX.Cache.EquityCache.IClientCacheReader;

namespace BRITEREX.Menu.Ins.Common
{
    /// <summary>按指令取缓存行的明细表格</summary>
    public abstract class InsCacheGrid : UserControl
    {
        private readonly OGridControl gcRows = new OGridControl();
        private readonly OGridView gvRows = new OGridView();
        private Action unsubscribe;
        private int insId = -1;

        protected InsCacheGrid()
        {
            this.gcRows.Dock = DockStyle.Fill;
            this.gcRows.MainView = this.gvRows;
            this.gvRows.GridControl = this.gcRows;
            this.Controls.Add(this.gcRows);
        }

        /// <summary>指令序号（-1 清空）</summary>
        public int InsId
        {
            get { return this.insId; }
            set
            {
                this.insId = value;
                this.Reload();
            }
        }

        /// <summary>关闭：不再跟随缓存变动</summary>
        public void Close()
        {
            if (this.unsubscribe != null)
            {
                this.unsubscribe();
                this.unsubscribe = null;
            }
        }

        /// <summary>当前指令的行（InsId 为 -1 时不调用）</summary>
        protected abstract IList LoadRows();

        /// <summary>跟随的缓存表（未登记缓存时为 null）</summary>
        protected abstract void Subscribe();

        /// <summary>表变动时重新加载</summary>
        protected void Watch<T>(ICacheReader<T> table)
        {
            CacheChangeHandler<T> handler = (row, opType) => this.Reload();
            table.Changed += handler;
            this.unsubscribe = () => table.Changed -= handler;
        }

        protected void Reload()
        {
            if (this.IsDisposed)
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(this.Reload));
                return;
            }
            if (this.insId != -1 && this.unsubscribe == null)
            {
                this.Subscribe();
            }
            this.gcRows.DataSource = this.insId == -1 || this.unsubscribe == null ? new ArrayList() : this.LoadRows();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.Close();
            }
            base.Dispose(disposing);
        }

        /// <summary>日期与时间（DateTime，或 yyyyMMdd 与 HHmmss 整数）显示为 "yyyy-MM-dd HH:mm:ss"</summary>
        protected static string DateTimeText(object date, object time)
        {
            return string.Format(date is DateTime ? "{0:yyyy-MM-dd} {1:HH:mm:ss}" : "{0:0000-00-00} {1:00:00:00}", date, time);
        }

        protected static string OperatorName(int operatorNo)
        {
            IOperatorCache op = GContext.Get<CacheReader>().Operator.GetPK(operatorNo, false);
            return op.IsNull() ? Convert.ToString(operatorNo) : op.OperatorName;
        }
    }

    /// <summary>指令风控明细</summary>
    public class InsRiskGrid : InsCacheGrid
    {
        private IEquityInsCache insCache;

        /// <summary>明细所属业务</summary>
        public InsBusinessCacheType InsRiskType { get; set; }

        /// <summary>指令：显示它当前修改序号下的风控触警</summary>
        public IEquityInsCache InsCache
        {
            get { return this.insCache; }
            set
            {
                this.insCache = value;
                this.InsId = value == null ? -1 : value.InsId;
            }
        }

        protected override void Subscribe()
        {
            this.Watch(GContext.Get<EquityCacheReader>().EquityInsRisk);
        }

        protected override IList LoadRows()
        {
            int modify = this.insCache == null || this.insCache.InsId != this.InsId ? -1 : this.insCache.IndexDailyModify;
            return GContext.Get<EquityCacheReader>().EquityInsRisk
                .FindAll(r => r.InsId == this.InsId && (modify == -1 || r.IndexDailyModify == modify))
                .Select(r => new RiskRow(r)).ToList();
        }

        private class RiskRow
        {
            public RiskRow(IEquityInsRiskCache r)
            {
                this.RuleId = r.RuleId;
                this.RuleSummary = r.RuleSummary;
                this.CompareDirection = Convert.ToString(r.CompareDirection);
                this.SetValue = r.SetValue;
                this.CalcValue = r.CalcValue;
                this.WarnOperation = Convert.ToString(r.WarnOperation);
                this.RemarkShort = r.RemarkShort;
            }

            [DisplayName("规则序号")]
            public int RuleId { get; private set; }

            [DisplayName("规则摘要"), ColumnWidth(150)]
            public string RuleSummary { get; private set; }

            [DisplayName("比较方向")]
            public string CompareDirection { get; private set; }

            [DisplayName("设置值")]
            public double SetValue { get; private set; }

            [DisplayName("计算值")]
            public double CalcValue { get; private set; }

            [DisplayName("触警操作")]
            public string WarnOperation { get; private set; }

            [DisplayName("说明"), ColumnWidth(150)]
            public string RemarkShort { get; private set; }
        }
    }

    /// <summary>指令审批流程</summary>
    public class InsApproveFlowGrid : InsCacheGrid
    {
        protected override void Subscribe()
        {
            this.Watch(GContext.Get<CacheReader>().InsApproveResult);
        }

        protected override IList LoadRows()
        {
            return GContext.Get<CacheReader>().InsApproveResult
                .FindAll(r => r.InsId == this.InsId)
                .OrderBy(r => r.SerialNo)
                .Select(r => new ApproveRow(r)).ToList();
        }

        private class ApproveRow
        {
            public ApproveRow(IInsApproveResultCache r)
            {
                this.SerialNo = r.SerialNo;
                this.ApproveOperator = OperatorName(r.ApproveOperator);
                this.ApproveResult = r.ApproveResult == '1' ? "通过" : r.ApproveResult == '2' ? "退回" : Convert.ToString(r.ApproveResult);
                this.ApproveDateTime = DateTimeText(r.ApproveDate, r.ApproveTime);
                this.ApproveRemark = r.ApproveRemark;
            }

            [DisplayName("步骤")]
            public int SerialNo { get; private set; }

            [DisplayName("审批人")]
            public string ApproveOperator { get; private set; }

            [DisplayName("审批结果")]
            public string ApproveResult { get; private set; }

            [DisplayName("审批时间"), ColumnWidth(150)]
            public string ApproveDateTime { get; private set; }

            [DisplayName("审批意见"), ColumnWidth(150)]
            public string ApproveRemark { get; private set; }
        }
    }

    /// <summary>指令操作日志</summary>
    public class InsOperationLogGrid : InsCacheGrid
    {
        /// <summary>日志所属业务</summary>
        public InsBusinessCacheType InsOperationType { get; set; }

        protected override void Subscribe()
        {
            this.Watch(GContext.Get<EquityCacheReader>().EquityInsOperation);
        }

        protected override IList LoadRows()
        {
            return GContext.Get<EquityCacheReader>().EquityInsOperation.Get1(this.InsId)
                .OrderBy(r => r.SerialNo)
                .Select(r => new OperationRow(r)).ToList();
        }

        private class OperationRow
        {
            public OperationRow(IEquityInsOperationCache r)
            {
                this.SerialNo = r.SerialNo;
                this.InsOpType = r.InsOpType == '3' ? "撤销" : r.InsOpType == '4' ? "分发" : Convert.ToString(r.InsOpType);
                this.Operator = OperatorName(r.OperatorNo);
                this.OperateDateTime = DateTimeText(r.OperateDate, r.OperateTime);
                this.Remark = r.Remark;
            }

            [DisplayName("序号")]
            public int SerialNo { get; private set; }

            [DisplayName("操作")]
            public string InsOpType { get; private set; }

            [DisplayName("操作员")]
            public string Operator { get; private set; }

            [DisplayName("操作时间"), ColumnWidth(150)]
            public string OperateDateTime { get; private set; }

            [DisplayName("备注"), ColumnWidth(150)]
            public string Remark { get; private set; }
        }
    }
}

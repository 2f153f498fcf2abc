// Stand-in for the risk-check error row of BRITEREX.Menu.Ins.Common (the real client library is not available):
// one instruction that the risk check sent back, listed by DetailMsgBox.
using System.ComponentModel;

namespace BRITEREX.Menu.Ins.Common
{
    /// <summary>风控退回的错误</summary>
    public class RiskCheckError
    {
        [DisplayName("产品序号")]
        public int FundId { get; set; }

        [DisplayName("单元序号")]
        public int AssetId { get; set; }

        [DisplayName("组合序号")]
        public int CombiId { get; set; }

        [DisplayName("证券代码")]
        public string StockCode { get; set; }

        [DisplayName("证券名称")]
        public string StockName { get; set; }

        [DisplayName("委托方向")]
        public int EntrustDirect { get; set; }

        [DisplayName("指令价格")]
        public double LimitPrice { get; set; }

        [DisplayName("指令金额")]
        public double TargetValue { get; set; }

        [DisplayName("错误号")]
        public int ErrorNo { get; set; }

        [DisplayName("错误信息")]
        public string ErrorInfo { get; set; }

        [Browsable(false)]
        public string ErrorPathInfo { get; set; }
    }
}

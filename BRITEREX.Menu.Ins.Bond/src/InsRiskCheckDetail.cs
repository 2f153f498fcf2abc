/*
 * A plain data holder: every property can be set freely and the class runs no checks, so the
 * caller must read ErrorNo and RiskWarningFlag together.
 */
namespace BRITEREX.Menu.Ins.Bond
{
    /// <summary>
    /// 指令修改风控试算的逐条结果：错误号非0且不是风控警告（RiskWarningFlag '1'）时为硬性错误
    /// </summary>
    public class InsRiskCheckDetail
    {
        public string ErrorInfo { get; set; }

        public int ErrorNo { get; set; }

        public string ErrorPathinfo { get; set; }

        public int InsId { get; set; }

        public int InsStockId { get; set; }

        public int RiskSerialNo { get; set; }

        public char RiskWarningFlag { get; set; }
    }
}

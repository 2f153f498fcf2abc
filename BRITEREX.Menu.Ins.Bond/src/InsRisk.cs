/*
 * Holds one risk-rule alert as plain get/set properties with no validation or logic. Every number
 * defaults to 0 and the three text fields (RemarkShort, RuleSummary, RuleTypeName) default to null
 * until something fills them, so a 0 or null here may only mean "not set".
 */
namespace BRITEREX.Menu.Ins.Bond
{
    /// <summary>
    /// 指令风控触警明细：修改或试算时服务端返回的一条风控规则触警记录（由Helper1从各业务的风控出参转换而来）
    /// </summary>
    public class InsRisk
    {
        public double CalcValue { get; set; }

        public int CompareDirection { get; set; }

        public int ControlLayer { get; set; }

        public int DisplayUnit { get; set; }

        public int FactLayerId { get; set; }

        public int IndexDailyModify { get; set; }

        public int InsId { get; set; }

        public int InsStockId { get; set; }

        public int LayerCollect { get; set; }

        public int LayerId { get; set; }

        public string RemarkShort { get; set; }

        public int RiskSerialNo { get; set; }

        public int RuleId { get; set; }

        public string RuleSummary { get; set; }

        public int RuleType { get; set; }

        public string RuleTypeName { get; set; }

        public double SetValue { get; set; }

        public int StockCollect { get; set; }

        public int WarnLevel { get; set; }

        public int WarnOperation { get; set; }

        /// <summary>
        /// 分子值
        /// </summary>
        public double Numerator { get; set; }

        /// <summary>
        /// 分母值
        /// </summary>
        public double Denominator { get; set; }

        public int CompanyRuleId { get; set; }

        public int RiskBatchNo { get; set; }
    }
}

// Stand-in for the risk detail type of BRITEREX.ControlSys.EntrustDER (EntrustResultDetail is the own class in 001) (the real control-system
// library is not available): the fields the callers copy from the trading server's replies.

namespace BRITEREX.ControlSys.EntrustDER
{
    public class RiskDetail
    {
        public double CalcValue { get; set; }
        public char CloseDirection { get; set; }
        public int CombiId { get; set; }
        public int CompanyRuleId { get; set; }
        public int CompareDirection { get; set; }
        public int ControlLayer { get; set; }
        public double Denominator { get; set; }
        public int DisplayUnit { get; set; }
        public int EntrustDirection { get; set; }
        public int FactLayerId { get; set; }
        public string InterfaceType { get; set; }
        public char InvestType { get; set; }
        public int LayerCollect { get; set; }
        public int LayerId { get; set; }
        public int MarketNo { get; set; }
        public double Numerator { get; set; }
        public string RemarkShort { get; set; }
        public string ReportCode { get; set; }
        public int RiskBatchNo { get; set; }
        public int RiskSerialNo { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public int RuleType { get; set; }
        public string RuleTypeName { get; set; }
        public double SetValue { get; set; }
        public int StockCollect { get; set; }
        public int WarnLevel { get; set; }
        public int WarnOperation { get; set; }
        public bool EnableExtendParam { get; set; }
    }
}

// Stand-in for the operation-type enum of BRITEREX.EquityCommon (the real client library is not available). Only a
// delegate signature of CommonQuotationPanel names it; no line reads a member, so it has none.
namespace BRITEREX.EquityCommon
{
    /// <summary>操作类型</summary>
    public enum EntrustOperate
    {
    }
}

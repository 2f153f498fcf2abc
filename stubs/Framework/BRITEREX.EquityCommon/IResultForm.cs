// Stand-in for the result-row marker of BRITEREX.EquityCommon (the real client library is not available): the rows
// that the order/instruction result dialogs list (batch entrust, instruction cancel and modify results) implement it.
namespace BRITEREX.EquityCommon
{
    /// <summary>结果窗体中的一行结果</summary>
    public interface IResultForm
    {
    }
}

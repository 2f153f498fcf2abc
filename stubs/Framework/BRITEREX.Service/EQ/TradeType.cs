// Stand-in for the bond trade-type code of BRITEREX.Service.EQ (the real server library is not available).
namespace BRITEREX.Service.EQ
{
    /// <summary>债券成交方式（协议交易为 1，与下单面板的协议交易取值一致）</summary>
    public enum TradeType
    {
        Agree = 1,
    }
}

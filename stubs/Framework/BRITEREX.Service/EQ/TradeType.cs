// Stand-in for the bond trade-type code of BRITEREX.Service.EQ (the real server library is not available).
namespace BRITEREX.Service.EQ
{
    /// <summary>债券成交方式（点击成交为 2，与下单面板 BondOrderType.Option 的取值一致：由价格求收益率的方式）</summary>
    public enum TradeType
    {
        Agree = 2,
    }
}

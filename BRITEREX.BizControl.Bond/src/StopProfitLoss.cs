namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 止盈止损策略入参
    /// </summary>
    public class StopProfitLoss
    {
        /// <summary>
        /// 止盈止损类型：
        /// 0：支持对盈利和亏损单独下单；
        /// 1：同时监控。
        /// </summary>
        public char ProfitOrLoss { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        public double Price { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public long Num { get; set; }

        /// <summary>
        /// 报价价格类型：
        /// A:	对方最优
        /// B:	本方最优
        /// C:	对手价
        /// D:	最新价
        /// G:	市价撤余转限价
        /// H:	市价剩余撤销
        /// X:	限价
        /// </summary>
        public char QuotePriceType { get; set; }

        /// <summary>
        /// 算法价格类型：
        /// 0：成本价；
        /// K：开仓价
        /// </summary>
        public char AlgoPriceType { get; set; }

        /// <summary>
        /// 报价，可不填
        /// </summary>
        public double QuotePrice { get; set; }

        /// <summary>
        /// 比较方向：1：价格高于用户输入的价格，则触发下单；2：价格低于用户输入的价格，则触发下单
        /// </summary>
        public int CompareDirect { get; set; }

        /// <summary>
        /// 监控委托价格偏移值（与成交量有关）
        /// </summary>
        public double OffsetPrice { get; set; }

        /// <summary>
        /// 下单数量策略：
        /// 1：全部剩余持仓(指实际持仓不包含撤单申报的部分)；
        /// 2：一次剩余持仓(指实际持仓不包含撤单申报的部分)的百分比；
        /// 3：申报总量的百分比(指B股总下单量，包含委托买入 + 委托卖出 + 撤单申报)。
        /// </summary>
        public int EntrustDirection { get; set; }

        /// <summary>
        /// 涨跌停止盈止损下单间隔
        /// </summary>
        public double ProfitsPreOrderInterval { get; set; }

        /// <summary>
        /// 过期时间
        /// </summary>
        public int ProfitsExpDate { get; set; }
    }
}

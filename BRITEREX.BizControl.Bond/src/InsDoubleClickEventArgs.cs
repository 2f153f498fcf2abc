/*
 * Event arguments that a double-clickable order control hands to its handler. They carry the
 * instruction and stock ids, the remaining instruction quantity, strategy quantity and balance,
 * and source and target asset and combination ids. They also hold the market, direction, price,
 * status, the amounts available to sell, buy and spend, and self-side trading-party fields. The
 * only constructor is empty, so the raiser must set every value it needs.
 */
using System;
using BRITEREX.BizControlWF;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 双击可下单的品字形控件
    /// </summary>
    public class InsDoubleClickEventArgs : EventArgs
    {
        #region Property

        /// <summary>
        /// 深圳交易市场交易方式
        /// </summary>
        public int SzBondTradeMethod { get; set; }

        /// <summary>
        /// No value is defaulted or checked against another, so unset ids read as zero, unset
        /// strings as null and IsNewIns as false.
        /// </summary>
        public int InsId { get; set; }

        public int InsStockID { get; set; }

        /// <summary>
        /// 指令可用量
        /// </summary>
        public long InsRemainNum { get; set; }

        /// <summary>
        /// 策略可用量
        /// </summary>
        public long StrategyRemainNum { get; set; }

        /// <summary>
        /// 指令可用金额
        /// </summary>
        public double InsRemainBalance { get; set; }

        public string ReportCode { get; set; }

        public int FundId { get; set; }

        public int AssetId { get; set; }

        public int TargetAssetId { get; set; }

        public int CombiId { get; set; }

        public int TargetCombiId { get; set; }

        public int MarketNo { get; set; }

        /// <summary>
        /// 交易方向
        /// </summary>
        public int EntrustDirectID { get; set; }

        /// <summary>
        /// 成交价格
        /// </summary>
        public double InsPrice { get; set; }

        /// <summary>
        /// 指令状态
        /// </summary>
        public int InsStatus { get; set; }

        /// <summary>
        /// Available-to-sell is held as text, while CanBuyNum and CanUseMoney are decimals, so a
        /// handler must parse it before doing arithmetic.
        /// </summary>
        public string CanSellNum { get; set; }

        public decimal CanUseMoney { get; set; }

        public decimal CanBuyNum { get; set; }

        public string StockCode { get; set; }

        public string FixRemark { get; set; }

        public double OrderId { get; set; }

        public bool IsNewIns { get; set; }

        public string CustomOrderNo { get; set; }

        public string SelfCompanycode { get; set; }

        public string SelfTradeParty { get; set; }

        public string SelfTradercode { get; set; }

        public string EngagedNo { get; set; }
        public string OperFlag { get; set; }
        #endregion

        #region InsDoubleClickEventArgs 构造函数
        /// <summary>
        /// 交易记录双击事件
        /// </summary>
        public InsDoubleClickEventArgs()
        {

        }
        #endregion
    }
}

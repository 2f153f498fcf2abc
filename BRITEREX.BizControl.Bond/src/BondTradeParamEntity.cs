/*
 * Carries the quoting and quantity limits for one bond code in one market as get/set properties
 * backed by private fields. Nothing here links or checks the values, so a pair of limits can hold
 * a lower bound above its upper bound, and a unit can be zero.
 */
using System;

namespace BRITEREX.BizControl.Bond
{
    public class BondTradeParamEntity
    {
        /// <summary>
        /// Numeric fields start at 0 and reportCode at null until set, so an unfilled instance
        /// reads as zero limits rather than as missing.
        /// </summary>
        private int marketNo;
        private string reportCode;
        private Double priceInterval;
        private Double uplimitedPrice;
        private Double downlimitedPrice;
        private Double uplimitedAmount;
        private Double lpOrderMaxSale;
        private Double downlimitedAmount;
        private Double lpOrderMinSale;
        /// <summary>
        /// The buy and sale units are doubles, so testing that a quantity is a whole multiple, such
        /// as 300 against a unit of 100, needs a floating-point remainder.
        /// </summary>
        private Double buyUnit;
        private Double saleUnit;
        /// <summary>
        /// Kept as a raw int; its codes are not defined in this class.
        /// </summary>
        private int szBondTradeMethod;

        /// <summary>
        /// No range check; any int is accepted as the market number.
        /// </summary>
        public int MarketNo
        {
            get { return this.marketNo; }
            set { this.marketNo = value; }
        }

        public string ReportCode
        {
            get { return this.reportCode; }
            set { this.reportCode = value; }
        }

        /// <summary>
        /// 报价最小变动价
        /// </summary>
        public Double PriceInterval
        {
            get { return this.priceInterval; }
            set { this.priceInterval = value; }
        }

        /// <summary>
        /// 买报价上限
        /// </summary>
        public Double UplimitedPrice
        {
            get { return this.uplimitedPrice; }
            set { this.uplimitedPrice = value; }
        }

        /// <summary>
        /// 卖报价下限
        /// </summary>
        public Double DownlimitedPrice
        {
            get { return this.downlimitedPrice; }
            set { this.downlimitedPrice = value; }
        }

        /// <summary>
        /// 拟成交量上限
        /// </summary>
        public Double UplimitedAmount
        {
            get { return this.uplimitedAmount; }
            set { this.uplimitedAmount = value; }
        }

        /// <summary>
        /// 询价卖方报价上下限
        /// </summary>
        public Double LpOrderMaxSale
        {
            // LpOrderMaxSale and LpOrderMinSale are separate values with no enforced order between
            // them.
            get { return this.lpOrderMaxSale; }
            set { this.lpOrderMaxSale = value; }
        }

        /// <summary>
        /// 拟成交量下限
        /// </summary>
        public Double DownlimitedAmount
        {
            get { return this.downlimitedAmount; }
            set { this.downlimitedAmount = value; }
        }


        /// <summary>
        /// 买询价/卖报价方报价上下限
        /// </summary>
        public Double LpOrderMinSale
        {
            get { return this.lpOrderMinSale; }
            set { this.lpOrderMinSale = value; }
        }

        /// <summary>
        /// 买数量整数倍
        /// </summary>
        public Double BuyUnit
        {
            get { return this.buyUnit; }
            set { this.buyUnit = value; }
        }

        /// <summary>
        /// 卖数量整数倍
        /// </summary>
        public Double SaleUnit
        {
            get { return this.saleUnit; }
            set { this.saleUnit = value; }
        }

        /// <summary>
        /// 深市交易方式
        /// </summary>
        public int SZBondTradeMethod
        {
            get { return this.szBondTradeMethod; }
            set { this.szBondTradeMethod = value; }
        }
    }
}

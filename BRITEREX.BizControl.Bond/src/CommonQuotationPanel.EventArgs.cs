/*
 * Defines three EventArgs payloads for quotation-panel clicks. QuotationChangeEventArgs and
 * PriceClickEventArgs take their values through the constructor into private setters. PriceType
 * and Number have internal setters, so code in this assembly assigns them after construction.
 */
using System;
using BRITEREX.EquityCommon;

namespace BRITEREX.BizControl.Bond
{
    public class QuotationChangeEventArgs : EventArgs
    {
        public decimal Price { get; private set; }
        /// <summary>
        /// True means the buy direction, because the constructor's isBuyDirection argument is
        /// stored here.
        /// </summary>
        public bool BuyOrSell { get; private set; }
        public PriceTypeEnum PriceType { get; internal set; }
        public QuotationChangeEventArgs(decimal stockprice, bool isBuyDirection)
        {
            Price = stockprice;
            BuyOrSell = isBuyDirection;
        }
    }

    public class PriceClickEventArgs : EventArgs
    {
        public double Price { get; private set; }
        public string StockCode { get; private set; }
        public int MarketNo { get; private set; }
        public bool IsBuyDirection { get; private set; }
        public PriceTypeEnum PriceType { get; internal set; }
        public PriceClickEventArgs(double price, string stockCode, int marketNo, bool isBuyDirection)
        {
            Price = price;
            StockCode = stockCode;
            MarketNo = marketNo;
            IsBuyDirection = isBuyDirection;
        }
    }
    public class NumClickEventArgs : EventArgs
    {
        /// <summary>
        /// No constructor sets this, so it stays 0 until assigned within the assembly.
        /// </summary>
        public decimal Number { get; internal set; }
    }
}

/*
 * Holds the values used to change one existing order, identified by its serial number, as get/set
 * properties with no validation.
 */
using System;

namespace BRITEREX.BizControl.Bond
{
    public class ChangeOrderEntity
    {
        private int entrustSerialNo;
        private int marketNo;
        private int entrustDirection;
        /// <summary>
        /// A char, so an unset price type is '\0' rather than a blank.
        /// </summary>
        private char entrustPriceType;
        private double entrustPrice;
        private double entrustAmount;
        /// <summary>
        /// Defaults to false when not set.
        /// </summary>
        private bool isAdvice;

        /// <summary>
        /// 合同序号
        /// </summary>
        public int EntrustSerialNo
        {
            get { return this.entrustSerialNo; }
            set { this.entrustSerialNo = value; }
        }

        public int MarketNo
        {
            get { return this.marketNo; }
            set { this.marketNo = value; }
        }

        /// <summary>
        /// Direction is a raw int code, stored as given.
        /// </summary>
        public int EntrustDirection
        {
            get { return this.entrustDirection; }
            set { this.entrustDirection = value; }
        }

        public char EntrustPriceType
        {
            get { return this.entrustPriceType; }
            set { this.entrustPriceType = value; }
        }

        /// <summary>
        /// 报价
        /// </summary>
        public Double EntrustPrice
        {
            // The property is declared as Double over a double field; they are the same type, so
            // no conversion occurs.
            get { return this.entrustPrice; }
            set { this.entrustPrice = value; }
        }

        /// <summary>
        /// 数量
        /// </summary>
        public Double EntrustAmount
        {
            get { return this.entrustAmount; }
            set { this.entrustAmount = value; }
        }

        /// <summary>
        /// 是否立即发单
        /// </summary>
        public bool IsAdvice
        {
            get { return this.isAdvice; }
            set { this.isAdvice = value; }
        }
    }
}

/*
 * Holds the two dates of a bond buy-back as get/set properties, with no check on how they relate.
 */
using System;

namespace BRITEREX.BizControl.Bond
{
    public class BuyBackDate
    {
        /// <summary>
        /// Both start as DateTime.MinValue until assigned, and nothing requires BackTranDate to
        /// fall on or after RealBuyDate.
        /// </summary>
        private DateTime realBuyDate;
        private DateTime backTranDate;

        /// <summary>
        /// 实际购回日
        /// </summary>
        public DateTime RealBuyDate
        {
            get { return this.realBuyDate; }
            set { this.realBuyDate = value; }
        }

        /// <summary>
        /// 返程划款日
        /// </summary>
        public DateTime BackTranDate
        {
            get { return this.backTranDate; }
            set { this.backTranDate = value; }
        }
    }
}

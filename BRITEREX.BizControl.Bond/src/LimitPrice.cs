namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 限价
    /// </summary>
    public class LimitPrice
    {
        /// <summary>
        /// 无
        /// </summary>
        public const int CNS_1_无 =1;

        /// <summary>
        /// 固定价
        /// </summary>
        public const int CNS_2_固定价 = 2;

        /// <summary>
        /// 按昨收价比例区分买卖
        /// </summary>
        public const int CNS_3_按昨收价比例区分买卖 = 3;

        /// <summary>
        /// 按市均价比例区分买卖
        /// </summary>
        public const int CNS_4_按市均价比例区分买卖 = 4;

        /// <summary>
        /// 按昨收盘价比例不区分买卖
        /// </summary>
        public const int CNS_5_按昨收盘价比例不区分买卖 = 5;

        /// <summary>
        /// 按市均价比例不区分买卖
        /// </summary>
        public const int CNS_6_按市均价比例不区分买卖 = 6;

        /// <summary>
        /// 价格类型为7	按涨跌停价区分买卖
        /// </summary>
        public const int CNS_7_按涨跌停价区分买卖 = 7;
    }
}

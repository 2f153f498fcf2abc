namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 交易价格类型
    /// </summary>
    public enum PriceValue : int
    {
       
        /// <summary>
        /// 买档1价
        /// </summary>
        Buy1Price,

        /// <summary>
        /// 卖档1价
        /// </summary>
        Sell1Price,
        /// <summary>
        /// 最新成交价
        /// </summary>
        NewPrice
    }
}

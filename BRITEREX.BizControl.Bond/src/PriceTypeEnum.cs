namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 输入价格类型
    /// </summary>
    public enum PriceTypeEnum
    {
        /// <summary>
        /// 最新价
        /// </summary>
        最新价,

        /// <summary>
        /// 买档(买5-买1)
        /// </summary>
        买档,

        /// <summary>
        /// 卖档(卖1-卖5)
        /// </summary>
        卖档,

        /// <summary>
        /// 其他
        /// </summary>
        其他,
    }
}

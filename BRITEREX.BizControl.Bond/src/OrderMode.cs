namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 交易委托模式
    /// </summary>
    public enum OrderMode : int
    {
        /// <summary>
        /// 直接交易
        /// </summary>
        SportTrade,
        /// <summary>
        /// 指令交易
        /// </summary>
        OraderTrade,
        /// <summary>
        /// 组合交易
        /// </summary>
        ComboTrade,
        /// <summary>
        /// 普通交易
        /// </summary>
        OraderNormal

    }


}

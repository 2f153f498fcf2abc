namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 数量参数
    /// </summary>
    public enum QuantityParam 
    {
       /// <summary>
        /// 是
        /// </summary>
        Yes,

        /// <summary>
        /// 否
        /// </summary>
        No,
    }
}

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 指令状态
    /// </summary>
    public enum SpotStrategyFilterMode
    {
        /// <summary>
        /// 所有
        /// </summary>
        所有 = 1,

        /// <summary>
        /// 未触发
        /// </summary>
        未触发 = 2,

        /// <summary>
        /// 已触发
        /// </summary>
        已触发 = 3,

        /// <summary>
        /// 暂停
        /// </summary>
        暂停 = 4,

        /// <summary>
        /// 其他
        /// </summary>
        其他 = 5
    }
}

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// Decides whether processing continues after a risk indicator is hit.
    /// </summary>
    public enum RiskCursorParam 
    {
       /// <summary>
        /// 继续
        /// </summary>
        Continue,

        /// <summary>
        /// 仅指标中止
        /// </summary>
        Cancel,
    }
}

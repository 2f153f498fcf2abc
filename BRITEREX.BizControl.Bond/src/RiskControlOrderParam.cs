namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 批量交易指令检查规则
    /// </summary>
    public enum RiskControlOrderParam 
    {
       /// <summary>
        /// 下达数量=标的可售——（标的委买+已下达未报）<=0则无法下达
        /// </summary>
        AllFail,

        /// <summary>
        /// 下达数量=标的可售——（标的委买+已下达未报）<0才无法下达
        /// </summary>
        RiskControlFail,
    }
}

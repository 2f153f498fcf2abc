namespace BRITEREX.BizControl.Bond {
    /// <summary>
    /// Display labels whose leading digit before the hyphen is the option code; REMAIN_1_ORDERSET
    /// holds a {0} placeholder, so format it with the set sum before showing it.
    /// </summary>
    public class SelectItemConst_1 {

        #region 剩余处理方式
        /// <summary>
        /// 剩余处理方式 不下达
        /// </summary>
        public const string REMAIN_0_NOORDER = "0-不下达";
        /// <summary>
        /// 剩余处理方式 差额下达
        /// </summary>
        public const string REMAIN_1_ORDERSET = "1-按min(指令剩余金额，{0}元)下达";
        #endregion
        #region 公平分配模式分配依据
        /// <summary>
        /// 对手盘一数量
        /// </summary>
        public const string FAIR_1_OPPFIRST = "1-对手盘一数量";

        /// <summary>
        /// 指令剩余数量
        /// </summary>
        public const string FAIR_2_INSREMAIN = "2-指令剩余数量";
        #endregion
    }
}

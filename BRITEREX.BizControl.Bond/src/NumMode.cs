namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 委托数量模式
    /// </summary>
    public class NumMode
    {
        /// <summary>
        /// 固定数量
        /// </summary>
        public const int CNS_1_固定数量 = 1;

        /// <summary>
        /// 行情量百分比
        /// </summary>
        public const int CNS_2_行情量百分比 = 2;
        /// <summary>
        /// 市场成交量百分比
        /// </summary>
        public const int CNS_3_市场成交量百分比 = 3;
        /// <summary>
        /// 复杂委托之固定比例
        /// </summary>
        public const int CNS_4_固定比例 = 4;      
    }
}

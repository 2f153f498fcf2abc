namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 偏移量模式，勿用于复杂委托
    /// </summary>
    public class Offset
    {
        /// <summary>
        /// 按照绝对量的偏移
        /// </summary>
        public const int CNS_1_按绝对数量偏移 = 1;
        /// <summary>
        /// 按价格的百分比偏移
        /// </summary>
        public const int CNS_2_按比例偏移 = 2;
    }

    
}

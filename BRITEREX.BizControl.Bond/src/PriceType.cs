namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// (内部用)报价方式
    /// </summary>
    public class PriceType
    {
        /// <summary>
        /// 编号
        /// </summary>
        public string PriceTypeNo { get; set; }
        /// <summary>
        /// 报价方式名称
        /// </summary>
        public string PriceTypeName { get; set; }
    }
}

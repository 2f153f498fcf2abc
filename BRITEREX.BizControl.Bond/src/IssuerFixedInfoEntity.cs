namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 发行人基本信息实体
    /// </summary>
    public class IssuerFixedInfoEntity
    {
        /// <summary>
        /// 证券代码
        /// </summary>
        public string StockCode { get; set; }
        /// <summary>
        /// 证券名称
        /// </summary>
        public string StockName { get; set; }
        /// <summary>
        /// 证券类别
        /// </summary>
        public int StockType { get; set; }
        /// <summary>
        /// 发行规模
        /// </summary>
        public double IssueAmount { get; set; }
        /// <summary>
        /// 发行日期
        /// </summary>
        public int PublishDate { get; set; }
        /// <summary>
        /// 上市日期
        /// </summary>
        public int ListingDate { get; set; }
        /// <summary>
        /// 到期兑付日
        /// </summary>
        public int MaturityDate { get; set; }
        /// <summary>
        /// 市场
        /// </summary>
        public int MarketNo { get; set; }
    }
}

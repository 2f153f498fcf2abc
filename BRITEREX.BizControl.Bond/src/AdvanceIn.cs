using BRITEREX.EquityCommon;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 积极策略入参
    /// </summary>
    public class AdvanceIn
    {
        /// <summary>
        /// 委托金额/委托债券张数;点选的“金额”还是“张数”
        /// </summary>
        public int HandOrPrice { get; set; }

        /// <summary>
        /// 价格类型
        /// </summary>
        public int PriceType { get; set; }

        /// <summary>
        /// 比较方向
        /// </summary>
        public int CompareDirection { get; set; }
        
        /// <summary>
        /// 价差
        /// </summary>
        public decimal EntrustPrice { get; set; }
 
        /// <summary>
        /// 超时撤单（分钟）
        /// </summary>
        public int WithDrawTime { get; set; }

        /// <summary>
        /// 过期时间
        /// </summary>
        public int AdvanceExpDate { get; set; }
    }
}

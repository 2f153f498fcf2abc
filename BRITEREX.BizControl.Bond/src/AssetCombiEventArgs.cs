using System;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 持仓组合点击传出的参数
    /// </summary>
    public class AssetCombiEventArgs:EventArgs
    {
         /// <summary>
        /// 组合Id
        /// </summary>
        public int FundId { get; set; }
        /// <summary>
        /// 资产Id
        /// </summary>
        public int AssetId { get; set; }
        /// <summary>
        /// Set separately from AssetId. Nothing here copies one into the other, so each stays 0
        /// unless the raiser sets it.
        /// </summary>
        public int InAssetId { get; set; }
         /// <summary>
        /// 组合Id
        /// </summary>
        public int CombiId { get; set; }
        /// <summary>
        /// Likewise independent of CombiId.
        /// </summary>
        public int InCombiId { get; set; }
        /// <summary>
        /// 是否融资融券
        /// </summary>
        public bool IsCredit { get; set; }
         /// <summary>
        /// 是否加载资金详情数据
        /// </summary>
        public bool IsLoad { get; set; }
        /// <summary>
        /// 现金类型
        /// </summary>
        public char CashType { get; set; }
    }
}

using BRITEREX.BizControlWF.GridControls;
namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 产品、资产、组合
    /// </summary>
    public class FundAssetEntity
    {
        /// <summary>
        /// 产品
        /// </summary>
        public int FundId { get; set; }

        /// <summary>
        /// 资产
        /// </summary>
        public int AssetId { get; set; }

        /// <summary>
        /// 组合
        /// </summary>
        public int ComboId { get; set; }
    }
}

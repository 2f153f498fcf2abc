/*
 * Describes the read-only row of a deal tree grid. Each property in the column-header region is a
 * column whose width, colour and number-format attributes drive its display. PrimaryKey, ParentKey
 * and hasLoadChildren carry no column attributes and serve the tree itself. Number formats differ
 * by column: DealPrice uses {0:N3}, so 101.23456 shows as 101.235; DealNum uses {0:N0};
 * DealBalance and TotalFee use {0:N2}.
 */
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.ThemeWF.Skin;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// The trade direction appears twice. EntrustDirect is the int code marked with
    /// EntrustDirectionCellColor. EntrustDirection is the text whose colour attribute names
    /// "EntrustDirect" by string, so renaming that property means editing the string too.
    /// AssetId/AssetName and CombiId/CombiName carry opposite TreeColumnShowSupportComboFloor
    /// flags.
    /// </summary>
    public interface IDealViewEntity : ITreeModelForEquity
    {
        /// <summary>
        /// Key pair that positions the row in the tree, declared without column attributes.
        /// </summary>
        string PrimaryKey { get; }
        string ParentKey { get; }

        /// <summary>
        /// This is the only member with a setter, so code holding a row can record whether its
        /// child rows have been loaded; every other member is read-only.
        /// </summary>
        bool hasLoadChildren { get; set; }

        #region 列头信息

        /// <summary>
        /// 成交编号
        /// </summary>
        [TreeColumnWidth(100)]
        string DealNo { get; }

        /// <summary>
        /// 成交时间
        /// </summary>
        [TreeColumnWidth(100)]
        string DealTime { get; }

        /// <summary>
        /// 证券代码
        /// </summary>
        [TreeColumnWidth(100), TreeColumnColor(OSkinManager.ColorSetEnum.LinkTextColor)]
        string StockCode { get; }

        /// <summary>
        /// 证券名称
        /// </summary>
        [TreeColumnWidth(120), TreeColumnColor(OSkinManager.ColorSetEnum.LabelOrange)]
        string StockName { get; }

        /// <summary>
        /// 交易方向
        /// </summary>
        [TreeColumnWidth(100), EntrustDirectionCellColor()]
        int EntrustDirect { get; }

        /// <summary>
        /// 交易方向
        /// </summary>
        [TreeColumnWidth(100), TreeEntrustDirectionCellColor("EntrustDirect")]
        string EntrustDirection { get; }

        /// <summary>
        /// 成交价格
        /// </summary>
        [TreeColumnWidth(100), TreeColumnColor(OSkinManager.ColorSetEnum.EntustDealTextColor), TreeCellNumberDisplayFormat(NumberDisplayFormat.Currency_2_Comma, "{0:N3}")]
        double DealPrice { get; }

        /// <summary>
        /// 成交数量
        /// </summary>
        [TreeColumnWidth(100), TreeColumnColor(OSkinManager.ColorSetEnum.YelloRemarkColor), TreeCellNumberDisplayFormat(NumberDisplayFormat.Currency_2_Comma, "{0:N0}")]
        double DealNum { get; }

        /// <summary>
        /// 成交金额
        /// </summary>
        [TreeColumnWidth(100), TreeColumnColor(OSkinManager.ColorSetEnum.BuleRemarkColor), TreeCellNumberDisplayFormat(NumberDisplayFormat.Currency_2_Comma, "{0:N2}")]
        double DealBalance { get; }

        /// <summary>
        /// 原始订单编号
        /// </summary>
        [TreeColumnWidth(100)]
        string EntrustNo { get; }

        /// <summary>
        /// 批量下达指令号
        /// </summary>
        [TreeColumnWidth(100)]
        string EntrustBatchNo { get; }

        /// <summary>
        /// 证券内码
        /// </summary>
        [TreeColumnWidth(100)]
        string InsID { get; }

        /// <summary>
        /// 组合ID
        /// </summary>
        [TreeColumnWidth(100)]
        int FundId { get; }

        /// <summary>
        /// 资产单元ID
        /// </summary>
        [TreeColumnWidth(100), TreeColumnShowSupportComboFloor(false)]
        int AssetId { get; }

        /// <summary>
        /// 投资组合ID
        /// </summary>
        [TreeColumnWidth(100), TreeColumnShowSupportComboFloor(true)]
        int CombiId { get; }

        /// <summary>
        /// 组合
        /// </summary>
        [TreeColumnWidth(120)]
        string FundName { get; }

        /// <summary>
        /// 资产单元
        /// </summary>
        [TreeColumnWidth(120), TreeColumnShowSupportComboFloor(false)]
        string AssetName { get; }

        /// <summary>
        /// 投资组合
        /// </summary>
        [TreeColumnWidth(120), TreeColumnShowSupportComboFloor(true)]
        string CombiName { get; }

        /// <summary>
        /// 交易场所编号
        /// </summary>
        [TreeColumnWidth(100)]
        int MarketNo { get; }

        /// <summary>
        /// 交易场所
        /// </summary>
        [TreeColumnWidth(100)]
        string MarketName { get; }

        /// <summary>
        /// 清算费用
        /// </summary>
        [TreeColumnColor(OSkinManager.ColorSetEnum.BuleRemarkColor), TreeCellNumberDisplayFormat(NumberDisplayFormat.Currency_2_Comma, "{0:N2}")]
        double TotalFee { get; }

        /// <summary>
        /// 交易模式
        /// </summary>
        [TreeColumnWidth(100)]
        string BoardBlockType { get; }

        #endregion     
    }
}

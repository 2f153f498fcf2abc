using System;

using BRITEREX.BizControlWF.GridControls;
using BRITEREX.BizControlWF;
using System.ComponentModel;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.EquityCommon;
using BRITEREX.Cache;
using BRITEREX.Common;

namespace BRITEREX.Menu.Ins.Bond
{
    /// <summary>
    /// 现货集中委托实体
    /// </summary>
    public interface ISpotMergeEntrustEntity : IModelForEquity
    {
        /// <summary>
        /// 指令序号
        /// </summary>
        [Browsable(true)]
        [DisplayName("指令序号")]
        [ColumnFont(true)]
        int InsID { get; }

        /// <summary>
        /// 母单编号
        /// </summary>
        [BizControlWF.GridControls.ColumnWidth(70)]
        [Browsable(true)]
        [DisplayName("母单编号")]
        [ColumnFont(true)]
        int BasketNo { get; }

        /// <summary>
        /// 委托序号
        /// </summary>
        [Browsable(true)]
        [BizControlWF.GridControls.ColumnWidth(80)]
        [ColumnFont(true)]
        [DisplayName("委托序号")]
        int EntrustNo { get; }

        /// <summary>
        /// 委托状态
        /// </summary>
        [Browsable(true)]
        [BizControlWF.GridControls.ColumnWidth(80)]
        [DisplayName("委托状态")]
        string EntrustStatusName { get; }

        /// <summary>
        /// 证券代码
        /// </summary>
        [Browsable(true)]
        [BizControlWF.GridControls.ColumnWidth(80)]
        [ColumnColor(OSkinManager.ColorSetEnum.Focused, OSkinManager.ColorSetEnum.Default, OSkinManager.ColorSetEnum.Default, OSkinManager.ColorSetEnum.Default)]
        [DisplayName("证券代码")]
        [ColumnFont(true)]
        string StockCode { get; }

        /// <summary>
        /// 证券名称
        /// </summary>
        [Browsable(true)]
        [BizControlWF.GridControls.ColumnWidth(80)]
        [ColumnColor(OSkinManager.ColorSetEnum.SkinOrAlternativeA, OSkinManager.ColorSetEnum.Default, OSkinManager.ColorSetEnum.Default, OSkinManager.ColorSetEnum.Default)]
        [DisplayName("证券名称")]
        string StockName { get; }

        /// <summary>
        /// 委托方向
        /// </summary>
        [Browsable(true)]
        [BizControlWF.GridControls.ColumnWidth(80)]
        [DisplayName("委托方向")]
        [EntrustDirectionCellColor()]
        [CellDictionary(610403, new string[] { }, new string[] { })]
        int EntrustDirect
        {
            // EntrustDirect is kept as an int code rather than display text, and it is the only
            // property here whose cell color comes from EntrustDirectionCellColor instead of a
            // fixed ColumnColor skin set, so the color can follow the value of each row.
            // CellDictionary links the code to dictionary 610403, passing two empty string arrays,
            // in the same way that PriceType is linked to dictionary 610088. Like every other
            // member, only a getter is declared, so an implementation may add a setter, but code
            // holding this interface can only read the value.
            get;
        }

        /// <summary>
        /// 价格类型
        /// </summary>
        [Browsable(true)]
        [BizControlWF.GridControls.ColumnWidth(80)]
        [CellDictionary(610088, new string[] { }, new string[] { })]
        [DisplayName("价格类型")]
        char PriceType { get; }

        /// <summary>
        /// 委托价格
        /// </summary>
        [Browsable(true)]
        [BizControlWF.GridControls.ColumnWidth(80)]
        [ColumnColor(OSkinManager.ColorSetEnum.EditValueChanged, OSkinManager.ColorSetEnum.Default, OSkinManager.ColorSetEnum.Default, OSkinManager.ColorSetEnum.Default)]
        [DisplayName("委托价格")]
        [CellNumberDisplayFormat(NumberDisplayFormat.General, "{0:N3}")]
        [ColumnFont(true)]
        double EntrustPrice { get; }

        /// <summary>
        /// 委托数量
        /// </summary>
        [Browsable(true)]
        [BizControlWF.GridControls.ColumnWidth(80)]
        [ColumnColor(OSkinManager.ColorSetEnum.ToolTip, OSkinManager.ColorSetEnum.Default, OSkinManager.ColorSetEnum.Default, OSkinManager.ColorSetEnum.Default)]
        [DisplayName("委托数量")]
        [CellNumberDisplayFormat(NumberDisplayFormat.General, "{0:N0}")]
        [ColumnFont(true)]
        double EntrustValue { get; }

        /// <summary>
        /// 成交进度
        /// </summary>
        [Browsable(true)]
        [BizControlWF.GridControls.ColumnWidth(85, 100, 85)]
        [DisplayName("成交进度")]
        [ColumnProgressBar(true, 0, 100)]
        int DealProgress { get; }

        /// <summary>
        /// 成交均价
        /// </summary>
        [Browsable(true)]
        [BizControlWF.GridControls.ColumnWidth(80)]
        [ColumnColor(OSkinManager.ColorSetEnum.EditValueChanged, OSkinManager.ColorSetEnum.Default, OSkinManager.ColorSetEnum.Default, OSkinManager.ColorSetEnum.Default)]
        [DisplayName("成交均价")]
        [CellNumberDisplayFormat(NumberDisplayFormat.General, "{0:N3}")]
        [ColumnFont(true)]
        double ConAvgPrice { get; }

        /// <summary>
        /// 成交数量
        /// </summary>
        [Browsable(true)]
        [BizControlWF.GridControls.ColumnWidth(80)]
        [ColumnColor(OSkinManager.ColorSetEnum.ToolTip, OSkinManager.ColorSetEnum.Default, OSkinManager.ColorSetEnum.Default, OSkinManager.ColorSetEnum.Default)]
        [DisplayName("成交数量")]
        [CellNumberDisplayFormat(NumberDisplayFormat.General, "{0:N0}")]
        [ColumnFont(true)]
        double ConValue { get; }

        /// <summary>
        /// 成交金额
        /// </summary>
        [Browsable(true)]
        [BizControlWF.GridControls.ColumnWidth(100)]
        [ColumnColor(OSkinManager.ColorSetEnum.NavigatorFocusAndFocusedHorizontalGradientBegin, OSkinManager.ColorSetEnum.Default, OSkinManager.ColorSetEnum.Default, OSkinManager.ColorSetEnum.Default)]
        [DisplayName("成交金额")]
        [CellNumberDisplayFormat(NumberDisplayFormat.General, "{0:N2}")]
        [ColumnFont(true)]
        double ConAmount { get; }

        /// <summary>
        /// 委托时间
        /// </summary>
        [Browsable(true)]
        [BizControlWF.GridControls.ColumnWidth(80)]
        [DisplayName("委托时间")]
        [CellNumberDisplayFormat(NumberDisplayFormat.TimeDigit, "{0:N2}")]
        int EntrustTime { get; }

        /// <summary>
        /// 产品
        /// </summary>
        [Browsable(true)]
        [BizControlWF.GridControls.ColumnWidth(150)]
        [CellTranslate(typeof(IFundCacheTable), "FundName", new string[] { "FundId" }, new Type[] { })]
        [DisplayName("产品")]
        int FundId { get; }

        /// <summary>
        /// 单元
        /// </summary>
        [Browsable(true)]
        [BizControlWF.GridControls.ColumnWidth(150)]
        [CellTranslate(typeof(IAssetCacheTable), "AssetName", new string[] { "AssetId" }, new Type[] { })]
        [DisplayName("单元")]
        [ColumnShowSupportComboFloor(false)]
        int AssetId { get; }

        /// <summary>
        /// 组合
        /// </summary>
        [BizControlWF.GridControls.ColumnWidth(150)]
        [Browsable(true)]
        [DisplayName("组合")]
        [CellTranslate(typeof(ICombiCacheTable), "CombiName", new string[] { "CombiId" }, new Type[] { })]
        [ColumnShowSupportComboFloor(true)]
        int CombiId { get; }
    }
}

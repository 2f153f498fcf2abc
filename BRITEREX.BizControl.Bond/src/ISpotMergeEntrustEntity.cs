/*
 * Defines a read-only view of one entrust row for a grid. Each property's attributes set the
 * column header text, whether the column is visible, and its width, font, color and number format.
 * Code-valued fields are shown through dictionaries or translated to names through fund, asset and
 * combi cache tables. Several values come in pairs: a hidden raw form and a visible display form
 * under the same header.
 */
using System;
using System.ComponentModel;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.ThemeWF.Skin;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// Only getters are declared, so implementers decide how values are filled; members marked
    /// Browsable(false) stay readable by code but are hidden as columns.
    /// </summary>
    public interface ISpotMergeEntrustEntity : IModelForEquity
    {
        /// <summary>
        /// Hidden business type, kept for code that reads the row rather than for display.
        /// </summary>
        [DisplayName("业务类型"), Browsable(false)]
        string BussinessType { get; }
        [ColumnFont(true)]
        [DisplayName("委托批号"), Browsable(true), ColumnWidth(80)]
        int EntrustBatchNo { get; }
        [DisplayName("委托序号"), Browsable(true), ColumnWidth(80)]
        [ColumnFont(true)]
        int EntrustNo { get; }
        [ColumnFont(true)]
        [DisplayName("指令序号"), Browsable(true)]
        int InsNo { get; }
        [DisplayName("指令证券序号"), Browsable(false)]
        int InsStockId { get; }
        [ColumnColor( OSkinManager.ColorSetEnum.iTradeGridRedFont )]
        [DisplayName("证券代码"), Browsable(true), ColumnWidth(80)]
        [ColumnFont(true)]
        string StockCode { get; }
        [ColumnColor( OSkinManager.ColorSetEnum.iTradeGridYellowFont )]
        [DisplayName("证券名称"), Browsable(true), ColumnWidth(80)]
        string StockName { get; }
        /// <summary>
        /// Cached security data is hidden from the grid, while the code and name above are the
        /// visible columns.
        /// </summary>
        [DisplayName("证券资料缓存类"), Browsable(false)]
        IStockCache Stock { get; }
        /// <summary>
        /// The direction code is shown through dictionary 610403, with cell coloring based on the
        /// direction.
        /// </summary>
        [EntrustDirectionCellColor]
        [CellDictionary(610403 )]
        [DisplayName("委托方向"), Browsable(true), ColumnWidth(80)]
        int EntrustDirect { get; }
        /// <summary>
        /// N3 shows three decimals with group separators, so 1234.5 becomes 1,234.500; quantities
        /// below use N0 and amounts use N2.
        /// </summary>
        [CellNumberDisplayFormat(NumberDisplayFormat.SimpleNumber, "{0:N3}" )]
        [ColumnColor( OSkinManager.ColorSetEnum.iTradeGridIndigoFont )]
        [DisplayName("委托价格"), Browsable(true), ColumnWidth(80)]
        [ColumnFont(true)]
        double EntrustPrice { get; }
        [CellNumberDisplayFormat( NumberDisplayFormat.SimpleNumber, "{0:N0}" )]
        [ColumnColor( OSkinManager.ColorSetEnum.iTradeGridGreenFont )]
        [DisplayName("委托数量"), Browsable(true), ColumnWidth(100)]
        [ColumnFont(true)]
        double EntrustNum { get; }
        [DisplayName("委托金额"), Browsable(true), ColumnWidth(100)]
        [ColumnFont(true)]
        [CellNumberDisplayFormat( NumberDisplayFormat.SimpleNumber, "{0:N2}" )]
        [ColumnColor( OSkinManager.ColorSetEnum.iTradeGridDarkRed )]
        double EntrustBalance { get; }
        [ColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.SimpleNumber, "{0:N0}")]
        [DisplayName("挂单数量"), Browsable(true), ColumnWidth(80)]
        [ColumnColor(OSkinManager.ColorSetEnum.iTradeGridGreenFont)]
        double PendingNum { get; }
        [ColumnFont(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.iTradeGridGreenFont)]
        [CellNumberDisplayFormat(NumberDisplayFormat.SimpleNumber, "{0:N0}")]
        [DisplayName("成交数量"), Browsable(true), ColumnWidth(100)]
        double DealNum { get; }
        /// <summary>
        /// P2 multiplies by 100, so a fraction of 0.5 shows as 50.00%; this hidden column shares
        /// its header with DealRatio, whose progress bar spans 0 to 100.
        /// </summary>
        [DisplayName("成交进度"), Browsable(false), ColumnWidth(80)]
        [ColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.SimpleNumber, "{0:P2}")]
        double DealProcess { get; }   //成交进度
        [DisplayName("成交进度"), Browsable(true), ColumnWidth(85, 100, 85)]
        [ColumnProgressBar(true, 0, 100)]
        int DealRatio { get; }        //成交进度
        /// <summary>
        /// Raw status code, mapped through dictionary 40102 and a custom image; the visible status
        /// text comes from EntrustStatusName.
        /// </summary>
        [Browsable(false)]
        [DisplayName("委托状态")]
        [CellDictionary(40102)]
        [CellCustomImage]
        char EntrustStatus { get; }
        [DisplayName("委托状态"), ColumnWidth(80)]
        [Browsable(true)]
        string EntrustStatusName { get; } 
        /// <summary>
        /// The price type code is rendered through dictionary 610088.
        /// </summary>
        [ColumnWidth(80)]
        [Browsable(true)]
        [DisplayName("价格类型")]
        [CellDictionary(610088)]
        char PriceType { get; }
        [ColumnFont(true)]
        [ColumnWidth(100)]
        [ColumnColor(OSkinManager.ColorSetEnum.iTradeGridDarkRed)]
        [Browsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.SimpleNumber, "{0:N2}")]
        [DisplayName("成交金额")]
        double DealBalance { get; }
        [ColumnFont(true)]
        [DisplayName("成交均价"), Browsable(true), ColumnWidth(80)]
        [CellNumberDisplayFormat(NumberDisplayFormat.SimpleNumber, "{0:N3}" )]
        [ColumnColor( OSkinManager.ColorSetEnum.iTradeGridIndigoFont )]
        double DealAvgPrice { get; }
        [CellNumberDisplayFormat(NumberDisplayFormat.DateTime, "{0:N2}" )]
        [Browsable(true), ColumnWidth(80)]
        [DisplayName("委托时间")]
        int EntrustTime { get; }
        /// <summary>
        /// The row stores the id, but the grid shows the FundName found in IFundCacheTable by
        /// FundId; AssetId and ComboId translate the same way through their own cache tables.
        /// </summary>
        [DisplayName("产品"), Browsable(true), ColumnWidth(150)]
        [CellTranslate( typeof(IFundCacheTable), "FundName", "FundId" )]
        int FundId { get; }
        [ColumnShowSupportComboFloor(false)]
        [CellTranslate( typeof(IAssetCacheTable), "AssetName", "AssetId" )]
        [DisplayName("单元"), Browsable(true), ColumnWidth(150)]
        int AssetId { get; }
        [ColumnShowSupportComboFloor( true )]
        [CellTranslate( typeof(ICombiCacheTable), "CombiName", "ComboId" )]
        [DisplayName("组合"), Browsable(true), ColumnWidth(150)]
        int ComboId { get; }
        [DisplayName("备注"), Browsable(true), ColumnWidth(80)]
        String RevokeCause { get; }
        [Browsable(false)]
        [DisplayName("撤单量")]
        double CancelAmount { get; }
        /// <summary>
        /// 总成交量
        /// </summary>
        [DisplayName("总成交量"), Browsable(false)]
        double TotalDealAmount { get; }
        [DisplayName("市场代码"), Browsable(false)]
        int MarketNo { get; }
        /// <summary>
        /// InsNo is the visible instruction column; InsId carries the same header but is hidden.
        /// </summary>
        [DisplayName("指令序号"), Browsable(false), ColumnWidth(80)]
        int InsId { get; }
        [DisplayName("策略方案号"), Browsable(false)]
        string SchemeNo { get; }
        [DisplayName("板块类型"), Browsable(true)]
        string BoardBlockType { get; }
    }
}

using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO.Compression;
using System.Resources;
using System.Security.Cryptography;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using BRITEREX.Cache;
using HSUCF;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.TaskWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.ThemeWF.Skin;

namespace BRITEREX.Menu.Ins.Bond
{
    /// <summary>
    /// 现货合并成交信息实体接口
    /// </summary>
    public interface ISpotMergeDealEntity : IModelForEquity
    {      
        /// <summary>
        /// 指令序号
        /// </summary>
        [DisplayName("指令序号")]
        [Browsable(true)]
        [ColumnWidth(70, -1, -1, true)]
        [ColumnFont(true)]
        int InsID { get; }

        /// <summary>
        /// 成交序号
        /// </summary>
        [DisplayName("成交序号")]
        [Browsable(true)]
        [ColumnWidth(70, -1, -1, true)]
        [ColumnFont(true)]
        int ConID { get; }

        /// <summary>
        /// 交易市场编码
        /// </summary>
        [DisplayName("交易市场编码")]
        [Browsable(false)]
        [ColumnWidth(70, -1, -1, true)]
        [ColumnFont(true)]
        int MarketNo { get; }

        /// <summary>
        /// 证券代码
        /// </summary>
        [DisplayName("证券代码")]
        [Browsable(true)]
        [ColumnWidth(80, -1, -1, true)]
        [ColumnColor(OSkinManager.ColorSetEnum.COLOR_SHARP2)]
        [ColumnFont(true)]
        string StockCode { get; }

        /// <summary>
        /// 证券名称
        /// </summary>
        [DisplayName("证券名称")]
        [Browsable(true)]
        [ColumnWidth(80, -1, -1, true)]
        [ColumnColor(OSkinManager.ColorSetEnum.COLOR_SHARP1)]
        string StockName { get; }

        /// <summary>
        /// 委托方向
        /// </summary>
        [DisplayName("委托方向")]
        [Browsable(true)]
        [CellDictionary(610403, new string[] { }, new string[] { })]
        [ColumnWidth(80, -1, -1, true)]
        [EntrustDirectionCellColor()]
        int EntrustDirect { get; }

        /// <summary>
        /// 成交数量
        /// </summary>
        [DisplayName("成交数量")]
        [Browsable(true)]
        [ColumnWidth(80, -1, -1, true)]
        [ColumnFont(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.COLOR_SHARPNESS1)]
        [CellNumberDisplayFormat(NumberDisplayFormat.DECIMAL_OTHER, "{0:N0}")]
        double ConValue { get; }

        /// <summary>
        /// 成交金额
        /// </summary>
        [DisplayName("成交金额")]
        [Browsable(true)]
        [ColumnWidth(100, -1, -1, true)]
        [ColumnFont(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.COLOR_MIDDLEGROUND5)]
        [CellNumberDisplayFormat(NumberDisplayFormat.DECIMAL_OTHER, "{0:N2}")]
        double ConAmount { get; }

        /// <summary>
        /// 成交均价
        /// </summary>
        [DisplayName("成交均价")]
        [Browsable(true)]
        [ColumnWidth(80, -1, -1, true)]
        [ColumnFont(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.COLOR_MIDDLEGROUND4)]
        [CellNumberDisplayFormat(NumberDisplayFormat.DECIMAL_OTHER, "{0:N3}")]
        double ConAvgPrice { get; }

        /// <summary>
        /// 成交时间
        /// </summary>
        [DisplayName("成交时间")]
        [Browsable(true)]
        [ColumnWidth(80, -1, -1, true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.TIME_DOT, "{0:N2}")]
        int ConTime { get; }

        /// <summary>
        /// 产品名称
        /// </summary>
        [DisplayName("产品")]
        [Browsable(true)]
        [ColumnWidth(150, -1, -1, true)]
        [CellTranslate(typeof(IFundCacheTable), "FundName", new string[] { "FundId" }, new Type[] { })]
        int FundId { get; }

        /// <summary>
        /// 单元名称
        /// </summary>
        [DisplayName("单元")]
        [Browsable(false)]
        [ColumnWidth(150, -1, -1, true)]
        [ColumnShowSupportComboFloor(false)]
        [CellTranslate(typeof(IAssetCacheTable), "AssetName", new string[] { "AssetId" }, new Type[] { })]
        int AssetId { get; }

        /// <summary>
        /// 组合名称
        /// </summary>
        [DisplayName("组合")]
        [Browsable(true)]
        [ColumnWidth(150, -1, -1, true)]
        [ColumnShowSupportComboFloor(true)]
        [CellTranslate(typeof(ICombiCacheTable), "CombiName", new string[] { "CombiId" }, new Type[] { })]
        int CombiId { get; }
    }
}

/*
 * Wraps one instruction spot deal cache record (CacheItem cast to ISpotRealdealCache) as a grid
 * row. Most columns read straight through to that record on every get. Display names for security,
 * direction, fund, asset and combination are looked up once from the client cache reader in
 * GContext and kept in private fields. StockCache and EtfCache2 fetch the security and ETF records
 * lazily and feed ConValue, while ConAvgPrice derives a price from balance and amount. SetValue
 * does nothing, so values are never copied ahead of display.
 */
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.ThemeWF.Skin;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;

namespace BRITEREX.Menu.Ins.Bond
{
    /// <summary>
    /// Because columns read through InsDealModel, a row shows whatever record CacheItem currently
    /// holds; only the name fields and the two cache references keep their first looked-up values.
    /// </summary>
    public class InsDealViewModel : CacheViewModelForEquity, ISpotMergeDealEntity, IModelForEquity
    {
        /// <summary>
        /// 指令现货委托成交缓存
        /// </summary>
        [Browsable(false), DisplayName("指令现货委托成交缓存")]
        public ISpotRealdealCache InsDealModel
        {
            // Direct cast: if CacheItem holds another type, this throws InvalidCastException
            // rather than returning null.
            get { return (ISpotRealdealCache)this.CacheItem; }
        }

        /// <summary>
        /// 指令编号
        /// </summary>
        [ColumnWidth(70), Browsable(true), ColumnFont(true)]
        [DisplayName("指令序号")]
        public Int32 InsID
        {
            get { return InsDealModel.InsId; }
        }

        /// <summary>
        /// 成交编号
        /// </summary>
        [ColumnWidth(70), DisplayName("成交序号"), Browsable(true), ColumnFont(true)]
        public Int32 ConID
        {
            get { return InsDealModel.RealdealSerialNo; }
        }

        /// <summary>
        /// 市场编码
        /// </summary>
        [ColumnFont(true)]
        [DisplayName("交易市场编码")]
        [ColumnWidth(70)]
        [Browsable(false)]
        public int MarketNo
        {
            get
            {
                return InsDealModel.MarketNo;
            }
        }

        /// <summary>
        /// 证券代码
        /// </summary>
        [ColumnFont(true), DisplayName("证券代码")]
        [ColumnColor(OSkinManager.ColorSetEnum.DisplayNameCell)]
        [ColumnWidth(80)]
        public String StockCode
        {
            get { return InsDealModel.ReportCode; }
        }

        /// <summary>
        /// Empty until the first read; once a non-blank name is found it is kept, and while the
        /// stock record yields a blank name it is fetched again on each read.
        /// </summary>
        private string stockName = string.Empty;
        /// <summary>
        /// 证券名称
        /// </summary>
        [ColumnWidth(80)]
        [DisplayName("证券名称"), Browsable(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.DisplayValueCell)]
        public string StockName
        {
            get
            {
                if (string.IsNullOrWhiteSpace(stockName))
                {
                    stockName = StockCache.StockName;
                }
                return stockName;
            }
        }

        /// <summary>
        /// 委托方向
        /// </summary>
        [ColumnWidth(80)]
        [CellDictionary(610403)]
        [EntrustDirectionCellColor]
        [DisplayName("委托方向")]
        [Browsable(false)]
        public Int32 EntrustDirect
        {
            get { return InsDealModel.EntrustDirection; }
        }

        private string directStr = string.Empty;
        /// <summary>
        /// 委托方向
        /// </summary>
        [ColumnWidth(80)]
        [DisplayName("委托方向"), Browsable(true)]
        [EntrustDirectionCellColor("EntrustDirect")]
        public String DirectStr
        {
            get
            {
                if (string.IsNullOrWhiteSpace(directStr))
                {
                    // Maps the numeric direction to its text through dictionary 610403, keyed by
                    // the direction as a string; the first non-blank result is kept in directStr.
                    directStr = GContext.Get<IClientCacheReader>().Dictionary.GetPK(610403, InsDealModel.EntrustDirection.ToString(), false).SubDicName;
                }
                return directStr;
            }
        }

        /// <summary>
        /// 成交数量
        /// </summary>
        [ColumnFont(true), DisplayName("成交数量"), Browsable(true)]
        [ColumnWidth(80)]
        [CellNumberDisplayFormat(NumberDisplayFormat.FormatD, "{0:N0}", RoundMode.Round)]
        [ColumnColor(OSkinManager.ColorSetEnum.DisplayTip)]
        public Double ConValue
        {
            get
            {
                // When the stock type and direction call for entrust by combo, the dealt quantity
                // is shown in ETF report units instead of raw amount; for example DealAmount
                // 300000 with EtfReportUnit 100000 shows 3.
                if (CommFunc.NeedEntrustByCombo(StockCache.StockType, InsDealModel.EntrustDirection))
                {
                    // Missing ETF info or a zero unit returns 0 instead of dividing, which for
                    // doubles would give infinity or NaN.
                    if (EtfCache2 == null || EtfCache2.IsNull() || EtfCache2.EtfReportUnit == 0)
                    {
                        return 0;
                    }
                    return InsDealModel.DealAmount / EtfCache2.EtfReportUnit;
                }
                return InsDealModel.DealAmount;
            }
        }

        /// <summary>
        /// 成交金额
        /// </summary>
        [CellNumberDisplayFormat(NumberDisplayFormat.FormatD, "{0:N2}", RoundMode.Round)]
        [DisplayName("成交金额"), Browsable(true), ColumnFont(true)]
        [ColumnWidth(80)]
        [ColumnColor(OSkinManager.ColorSetEnum.GridViewColumnDeepColor)]
        public Double ConAmount
        {
            get
            {
                return InsDealModel.DealBalance;
            }
        }

        /// <summary>
        /// 成交均价
        /// </summary>
        [ColumnWidth(80)]
        [ColumnColor(OSkinManager.ColorSetEnum.DisplayPriceCell)]
        [CellNumberDisplayFormat(NumberDisplayFormat.FormatD, "{0:N3}", RoundMode.Round)]
        [DisplayName("成交均价"), Browsable(true), ColumnFont(true)]
        public Double ConAvgPrice
        {
            get
            {
                double t1 = 0.0;
                double t2 = 0.0;

                // For direction codes 5 and 6 the record's DealPrice is shown as is, with no
                // averaging.
                if (EntrustDirect == 5 || EntrustDirect == 6)
                {
                    return InsDealModel.DealPrice;
                }

                // Each sum adds a field to itself, so the quotient equals DealBalance /
                // DealAmount; for example balance 10500 and amount 1000 give 21000 / 2000 =
                // 10.500.
                t1 = InsDealModel.DealBalance + InsDealModel.DealBalance;
                t2 = InsDealModel.DealAmount + InsDealModel.DealAmount;

                // A zero total amount returns 0 before any division, so deals with no quantity
                // show 0.
                if (t2.DoubleEqualZero())
                {
                    return 0;
                }

                // Rounded to three decimals, which matches the {0:N3} display format on this
                // column.
                return NumberHelper.DoubleDivision(t1, t2, 3, RoundMode.Round);
            }
        }

        /// <summary>
        /// 成交时间
        /// </summary>
        [ColumnWidth(140), CellNumberDisplayFormat(NumberDisplayFormat.FormatC, "{0:N2}", RoundMode.Round)]
        [Browsable(true), DisplayName("成交时间")]
        public Int32 ConTime
        {
            get { return InsDealModel.DealTime; }
        }

        /// <summary>
        /// 产品编号
        /// </summary>
        [DisplayName("产品编号")]
        [Browsable(false)]
        public Int32 FundId
        {
            get { return InsDealModel.FundId; }
        }

        /// <summary>
        /// 单元编号
        /// </summary>
        [DisplayName("单元编号")]
        [Browsable(false)]
        public Int32 AssetId
        {
            get { return InsDealModel.AssetId; }
        }

        /// <summary>
        /// 组合编号
        /// </summary>
        [DisplayName("组合编号")]
        [Browsable(false)]
        public Int32 CombiId
        {
            get { return InsDealModel.CombiId; }
        }

        private string fundName = string.Empty;
        /// <summary>
        /// 产品名称
        /// </summary>
        [ColumnWidth(130)]
        [ColumnShowSupportComboFloorAttribute(true)]
        [Browsable(true)]
        [DisplayName("产品名称")]
        public string FundName
        {
            get
            {
                if (string.IsNullOrWhiteSpace(fundName))
                {
                    // Resolved once from the fund cache by FundId; AssetName and CombiName follow
                    // the same lazy pattern with their own ids.
                    fundName = GContext.Get<IClientCacheReader>().Fund.GetPK(InsDealModel.FundId, false).FundName;
                }
                return fundName;
            }
        }

        private string assetName = string.Empty;
        /// <summary>
        /// 单元名称
        /// </summary>
        [ColumnWidth(130)]
        [DisplayName("单元名称"), Browsable(true)]
        [ColumnShowSupportComboFloorAttribute(false)]
        public string AssetName
        {
            get
            {
                if (string.IsNullOrWhiteSpace(assetName))
                {
                    assetName = GContext.Get<IClientCacheReader>().Asset.GetPK(InsDealModel.AssetId, false).AssetName;
                }
                return assetName;
            }
        }

        private string combiName = string.Empty;
        /// <summary>
        /// 组合名称
        /// </summary>
        [ColumnWidth(130)]
        [DisplayName("组合名称"), Browsable(true)]
        [ColumnShowSupportComboFloorAttribute(true)]
        public string CombiName
        {
            get
            {
                // Unlike the other name fields this uses IsNullOrEmpty, so a whitespace-only name
                // is kept and not looked up again.
                if (string.IsNullOrEmpty(combiName))
                {
                    combiName = GContext.Get<IClientCacheReader>().Combi.GetPK(InsDealModel.CombiId, false).CombiName;
                }
                return combiName;
            }
        }

        /// <summary>
        /// 委托批号
        /// </summary>
        [ColumnWidth(70), DisplayName("委托批号"), Browsable(true), ColumnFont(true)]
        public Int32 EntrustID
        {
            get { return InsDealModel.BatchSerialNo; }
        }

        /// <summary>
        /// 委托序号
        /// </summary>
        [ColumnWidth(70), DisplayName("委托序号"), Browsable(true), ColumnFont(true)]
        public Int32 EntrustNo
        {
            get { return InsDealModel.EntrustSerialNo; }
        }

        /// <summary>
        /// Holds the ETF query record once found; later reads reuse it and refetch only while it is
        /// null or IsNull.
        /// </summary>
        private BRITEREX.Cache.IEtfBaseInfoQueryCache _etfCache2;
        /// <summary>
        /// etf缓存
        /// </summary>
        [DisplayName("etf缓存对象")]
        [Browsable(false)]
        public BRITEREX.Cache.IEtfBaseInfoQueryCache EtfCache2
        {
            get
            {
                string etfCode1 = "";
                // Checks whether the report code is some ETF's EtfCode1 in this market; if so the
                // ETF's own ReportCode becomes the lookup key, otherwise the deal's ReportCode is
                // used.
                var etfCache = GContext.Get<IClientCacheReader>().EtfBaseInfo.Find(dr => dr.MarketNo == InsDealModel.MarketNo
                    && dr.EtfCode1 == InsDealModel.ReportCode);
                if (etfCache == null || etfCache.IsNull())
                {
                    etfCode1 = InsDealModel.ReportCode;
                }
                else
                {
                    etfCode1 = etfCache.ReportCode;
                }
                // The key computed above is used only when no valid record is held; otherwise the
                // held record just gets RefreshAccessTime, so it is not switched to another key on
                // later reads.
                if (_etfCache2 == null || _etfCache2.IsNull())
                {
                    _etfCache2 = GContext.Get<IClientCacheReader>().EtfBaseInfoQuery.GetPK(InsDealModel.MarketNo, etfCode1, false);
                }
                else
                {
                    _etfCache2.RefreshAccessTime();
                }
                return _etfCache2;
            }
        }

        /// <summary>
        /// Stock record keyed by report code and market number, looked up lazily and again whenever
        /// the held entry is null or IsNull; it supplies StockName and the StockType used by
        /// ConValue.
        /// </summary>
        private IStockCache localStockCache;
        /// <summary>
        /// 证券缓存
        /// </summary>
        [Browsable(false)]
        [DisplayName("证券缓存对象")]
        public IStockCache StockCache
        {
            get
            {
                if (localStockCache == null || localStockCache.IsNull())
                {
                    localStockCache = GContext.Get<IClientCacheReader>().Stock.GetPK(InsDealModel.ReportCode, InsDealModel.MarketNo, false);
                }
                return localStockCache;
            }
        }

        /// <summary>
        /// Left empty: nothing is pushed at refresh time because every column is computed when it
        /// is read.
        /// </summary>
        public override void SetValue()
        {
        }
    }
}

/*
 * Presents one cached fixed-income deal record as a row of grid columns. The row is read through
 * the base class's cache item, cast to IFixedRealDealCache. Most getters read that record live
 * each time they run. Stock name, direction text, fund, asset and combi names are looked up once
 * through GContext's client cache reader and kept in fields once a non-blank value arrives. The
 * stock and ETF cache objects are also kept in fields, and are fetched again when null or when
 * IsNull reports true. Quantity and average price combine the deal with these caches and with
 * other deals sharing its entrust serial number.
 */
using System.Linq;
using System.Collections.Generic;
using BRITEREX.Cache.EquityCache;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.EquityCommon;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;
using BRITEREX.Common;
using BRITEREX.ThemeWF.Skin;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;

namespace BRITEREX.Menu.Ins.Bond
{
    /// <summary>
    /// Implements ISpotMergeDealEntity, and the DisplayName, Browsable and Column attributes on
    /// each property set how its grid column is titled, shown, sized, coloured and formatted.
    /// </summary>
    public class InsDealViewModel2 : CacheViewModelForEquity, ISpotMergeDealEntity
    {

        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("指令固定收益成交缓存")]
        public IFixedRealDealCache InsDealModel
        {
            get
            {
                // Every other property depends on this cast, so a cache item that is not an
                // IFixedRealDealCache makes each getter throw InvalidCastException.
                return (IFixedRealDealCache)base.CacheItem;
            }
        }


        /// <summary>
        /// 指令序号
        /// </summary>
        [System.ComponentModel.DisplayName("指令序号")]
        [ColumnWidth(70)]
        [ColumnFont(true)]
        [System.ComponentModel.Browsable(true)]
        public int InsID
        {
            get
            {
                return InsDealModel.InsId;
            }
        }

        /// <summary>
        /// 成交序号
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [ColumnFont(true)]
        [ColumnWidth(70)]
        [System.ComponentModel.DisplayName("成交序号")]
        public int ConID
        {
            get
            {
                return InsDealModel.RealdealSerialNo;
            }
        }


        /// <summary>
        /// Hidden from the grid, but the market number is half of the key used by the StockCache
        /// and EtfCache2 lookups below.
        /// </summary>
        [ColumnFont(true)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("交易市场编码")]
        [ColumnWidth(70)]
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
        [System.ComponentModel.DisplayName("证券代码")]
        [ColumnFont(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.Control)]
        [ColumnWidth(80)]
        public string StockCode
        {
            get
            {
                return InsDealModel.ReportCode;
            }
        }

        string stockName = string.Empty;
        /// <summary>
        /// 证券名称
        /// </summary>
        [System.ComponentModel.DisplayName("证券名称")]
        [ColumnColor(OSkinManager.ColorSetEnum.ControlText)]
        [ColumnWidth(80)]
        public string StockName
        {
            get
            {
                // A blank result is not remembered, so the lookup is retried on every read until
                // it yields a non-blank name.
                if (string.IsNullOrWhiteSpace(stockName))
                {
                    stockName = StockCache.StockName;
                }
                return stockName;
            }
        }


        /// <summary>
        /// Hidden raw direction code read through dictionary 610403. DirectStr names this property
        /// as a string in its colour attribute, so a rename here must update that string too.
        /// </summary>
        [ColumnWidth(80)]
        [CellDictionary(610403)]
        [System.ComponentModel.DisplayName("委托方向")]
        [EntrustDirectionCellColor]
        [System.ComponentModel.Browsable(false)]
        public int EntrustDirect
        {
            get
            {
                return InsDealModel.EntrustDirection;
            }
        }

        string directStr = string.Empty;
        /// <summary>
        /// 委托方向
        /// </summary>
        [ColumnWidth(80)]
        [System.ComponentModel.DisplayName("委托方向")]
        [EntrustDirectionCellColor("EntrustDirect")]
        [System.ComponentModel.Browsable(true)]
        public string DirectStr
        {
            get
            {
                if (string.IsNullOrWhiteSpace(directStr))
                {
                    // The numeric direction is turned into a string key for dictionary 610403, and
                    // the entry's SubDicName is kept once non-blank.
                    directStr = GContext.Get<IClientCacheReader>().Dictionary.GetPK(610403, InsDealModel.EntrustDirection.ToString(), false).SubDicName;
                }
                return directStr;
            }
        }


        /// <summary>
        /// 成交数量
        /// </summary>
        [System.ComponentModel.DisplayName("成交数量")]
        [ColumnColor(OSkinManager.ColorSetEnum.BackColor)]
        [ColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.PanelInt, "{0:N0}")]
        [System.ComponentModel.Browsable(true)]
        [ColumnWidth(80)]
        public double ConValue
        {
            get
            {
                // When NeedEntrustByCombo holds for this stock type and direction, the raw deal
                // amount is turned into a count of ETF report units. For example, DealAmount
                // 900000 with EtfReportUnit 300000 shows 3.
                if (CommFunc.NeedEntrustByCombo(StockCache.StockType, InsDealModel.EntrustDirection))
                {
                    // Missing ETF data or a zero report unit yields 0 and avoids dividing by zero.
                    // Each mention of EtfCache2 here runs its getter again, including its Find.
                    if (EtfCache2 == null || EtfCache2.IsNull() || EtfCache2.EtfReportUnit == 0)
                        return 0.0;
                    else
                        return InsDealModel.DealAmount / EtfCache2.EtfReportUnit;
                }
                else
                    return InsDealModel.DealAmount;
            }
        }

        /// <summary>
        /// 成交金额
        /// </summary>
        [ColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.PanelDecByMoney2, "{0:N2}")]
        [System.ComponentModel.DisplayName("成交金额")]
        [ColumnColor(OSkinManager.ColorSetEnum.Control)]
        [System.ComponentModel.Browsable(true)]
        [ColumnWidth(80)]
        public double ConAmount
        {
            get
            {
                return InsDealModel.DealBalance;
            }
        }


        /// <summary>
        /// 成交均价
        /// </summary>
        [ColumnFont(true)]
        [System.ComponentModel.Browsable(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.LabelControl)]
        [CellNumberDisplayFormat(NumberDisplayFormat.PanelPriceFiveToTwonine, "{0:N3}")]
        [System.ComponentModel.DisplayName("成交均价")]
        [ColumnWidth(80)]
        public double ConAvgPrice
        {
            get
            {
                double totalMoney = 0.0;
                double totalAmount = 0.0;

                // Chooses between an average over all sibling deals and one taken from this row
                // alone.
                if (EntrustDirect == 5 || EntrustDirect == 6)
                {
                    // For directions 5 and 6 the numerator adds price times amount over every deal
                    // in the cache that shares this row's entrust serial number. The denominator
                    // adds the deal amounts of those same deals. An empty or missing list gives 0 before
                    // any division.
                    List<IFixedRealDealCache> realDealCacheList = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().FixedRealDeal.Get1(InsDealModel.EntrustSerialNo);
                    if (realDealCacheList == null || realDealCacheList.Count == 0)
                        return 0.0;
                    totalMoney = realDealCacheList.Sum(temp => temp.DealPrice * temp.DealAmount);
                    totalAmount = realDealCacheList.Sum(temp => temp.DealAmount);
                }
                else
                {
                    // Both terms are doubled, so the factor cancels in the division and the result
                    // equals DealBalance / DealAmount. For example, balance 10050 and amount 100
                    // give 20100 / 200 = 100.5.
                    totalMoney = 2 * InsDealModel.DealBalance;
                    totalAmount = 2 * InsDealModel.DealAmount;
                }

                // A zero total amount returns 0 instead of dividing. This covers zero-amount deals
                // in either branch.
                if (InsComm.DoubleEqualZero(totalAmount))
                    return 0.0;
                // Passes 3 as the last argument, matching the three decimals of the column's N3
                // format.
                return NumberHelper.DoubleDivision(totalMoney, totalAmount, 3);
            }
        }

        /// <summary>
        /// The deal time is an int, shown with the PanelNo display format in a wider 140 column.
        /// </summary>
        [ColumnWidth(140)]
        [CellNumberDisplayFormat(NumberDisplayFormat.PanelNo, "{0:N2}")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("成交时间")]
        public int ConTime
        {
            get
            {
                return InsDealModel.DealTime;
            }
        }

        /// <summary>
        /// Fund, asset and combi ids are hidden columns. They serve as keys for the FundName,
        /// AssetName and CombiName lookups.
        /// </summary>
        [System.ComponentModel.DisplayName("产品编号")]
        [System.ComponentModel.Browsable(false)]
        public int FundId
        {
            get
            {
                return InsDealModel.FundId;
            }
        }

        [System.ComponentModel.DisplayName("单元编号")]
        [System.ComponentModel.Browsable(false)]
        public int AssetId
        {
            get
            {
                return InsDealModel.AssetId;
            }
        }

        [System.ComponentModel.DisplayName("组合编号")]
        [System.ComponentModel.Browsable(false)]
        public int CombiId
        {
            get
            {
                return InsDealModel.CombiId;
            }
        }

        string fundName = string.Empty;
        /// <summary>
        /// 产品名称
        /// </summary>
        [System.ComponentModel.DisplayName("产品名称")]
        [System.ComponentModel.Browsable(true)]
        [ColumnWidth(130)]
        [ColumnShowSupportComboFloor(true)]
        public string FundName
        {
            get
            {
                // Uses IsNullOrWhiteSpace, so a whitespace-only fund name is fetched again on the
                // next read.
                if (string.IsNullOrWhiteSpace(fundName))
                {
                    fundName = GContext.Get<IClientCacheReader>().Fund.GetPK(InsDealModel.FundId, false).FundName;
                }
                return fundName;
            }
        }

        string assetName = string.Empty;
        /// <summary>
        /// 单元名称
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [ColumnWidth(130)]
        [ColumnShowSupportComboFloor(false)]
        [System.ComponentModel.DisplayName("单元名称")]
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

        string combiName = string.Empty;
        /// <summary>
        /// 组合名称
        /// </summary>
        [ColumnWidth(130)]
        [ColumnShowSupportComboFloor(true)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("组合名称")]
        public string CombiName
        {
            get
            {
                // Unlike the other name getters, this uses IsNullOrEmpty, so a whitespace-only
                // combi name is kept and not fetched again.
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
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("委托批号")]
        [ColumnWidth(70)]
        [ColumnFont(true)]
        public int EntrustID
        {
            get
            {
                // The column headed as the entrust batch number reads BatchSerialNo, not the
                // entrust serial number.
                return InsDealModel.BatchSerialNo;
            }
        }

        /// <summary>
        /// 委托序号
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("委托序号")]
        [ColumnWidth(70)]
        [ColumnFont(true)]
        public int EntrustNo
        {
            get
            {
                // EntrustSerialNo is also the key ConAvgPrice uses to gather sibling deals for
                // directions 5 and 6.
                return InsDealModel.EntrustSerialNo;
            }
        }

        IEtfBaseInfoQueryCache _etfCache2;
        /// <summary>
        /// etf缓存对象
        /// </summary>
        [System.ComponentModel.DisplayName("etf缓存对象")]
        [System.ComponentModel.Browsable(false)]
        public IEtfBaseInfoQueryCache EtfCache2
        {
            get
            {
                string reportCode = "";
                // Runs on every read, even when a cached object is reused below. It looks for ETF
                // base info whose EtfCode1 matches this deal's report code in the same market.
                IEtfBaseInfoCache etfCache = GContext.Get<IClientCacheReader>().EtfBaseInfo.Find(p => p.MarketNo == InsDealModel.MarketNo && p.EtfCode1 == InsDealModel.ReportCode);
                // With no match, the deal's own report code is used. Otherwise the ETF entry's
                // ReportCode is used. Either way, reportCode only matters when a fresh fetch
                // happens.
                if (etfCache == null || etfCache.IsNull())
                    reportCode = InsDealModel.ReportCode;
                else
                    reportCode = etfCache.ReportCode;

                // Fetches by market and report code only when nothing usable is held. A held
                // object just has its access time refreshed, so a later change of reportCode does
                // not replace it.
                if (_etfCache2 == null || _etfCache2.IsNull())
                    _etfCache2 = GContext.Get<IClientCacheReader>().EtfBaseInfoQuery.GetPK(InsDealModel.MarketNo, reportCode, false);
                else
                    _etfCache2.RefreshAccessTime();
                return _etfCache2;
            }
        }

        private IStockCache localStockCache;
        /// <summary>
        /// 证券缓存对象
        /// </summary>
        [System.ComponentModel.DisplayName("证券缓存对象")]
        [System.ComponentModel.Browsable(false)]
        public IStockCache StockCache
        {
            get
            {
                // Fetched by report code and market when missing or when IsNull reports true. The
                // same object then serves StockName and the stock-type test in ConValue.
                if (localStockCache == null || localStockCache.IsNull())
                    localStockCache = GContext.Get<IClientCacheReader>().Stock.GetPK(InsDealModel.ReportCode, InsDealModel.MarketNo, false);
                return localStockCache;
            }
        }

        /// <summary>
        /// Left empty, so nothing is copied when values are set. Apart from the five remembered
        /// name fields, every column is computed from the cache item when its getter runs.
        /// </summary>
        public override void SetValue()
        {

        }

    }
}

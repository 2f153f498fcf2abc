/*
 * Presents one instruction-security cache record as a grid row, with column attributes that set
 * width, colour, number format and visibility. Name columns read lookup records for fund, asset,
 * combination, stock and market, fetched by key from the client cache, held in private fields, and
 * fetched again only when the held one is null or reports IsNull. When CommFunc.NeedEntrustByCombo
 * matches the record's stock type and direction, quantity columns divide raw amounts by the ETF
 * report unit, and show 0 if no usable ETF record exists. Progress and average-price columns
 * combine today's figures with the cumulative Total figures.
 */
using System.Collections.Generic;
using System.ComponentModel;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using System.Linq;
using BRITEREX.GlobalContext;
using BRITEREX.ThemeWF.Skin;

namespace BRITEREX.Menu.Ins.Bond
{
    /// <summary>
    /// Wraps one IEquityInsStockCache record, reached as CacheItem from the base class; every
    /// column getter recomputes from that record on each read.
    /// </summary>
    public class InsStockViewModel : CacheViewModel<IEquityInsStockCache>
    {
        /// <summary>
        /// Hidden alias for CacheItem; most getters read through it, while the ETF-related code
        /// uses CacheItem directly, and both refer to the same record.
        /// </summary>
        [Browsable(false)]
        [DisplayName("指令证券缓存")]
        public IEquityInsStockCache Cache
        {
            get
            {
                return CacheItem;
            }
        }

        [ColumnWidth(70)]
        [Browsable(true)]
        [DisplayName("指令序号")]
        [ColumnFont(true)]
        public int InsId
        {
            get { return Cache.InsId; }
        }

        /// <summary>
        /// The hidden FundId, AssetId and CombiId columns expose the keys that FundCache,
        /// AssetCache and CombiCache use for their lookups.
        /// </summary>
        [DisplayName("产品编号")]
        [Browsable(false)]
        public int FundId
        {
            get { return Cache.FundId; }
        }

        [DisplayName("单元编号")]
        [Browsable(false)]
        public int AssetId
        {
            get { return Cache.AssetId; }
        }
        [Browsable(false)]
        [DisplayName("组合编号")]
        public int CombiId
        {
            get { return Cache.CombiId; }
        }

        /// <summary>
        /// The first read of this column triggers the FundCache lookup; the name then goes through
        /// InsComm.GetDisplayText with CommMemLang.ShowMemberNull, as all name columns here do.
        /// </summary>
        [ColumnWidth(80)]
        [DisplayName("产品名称")]
        [Browsable(true)]
        public string FundName
        {
            get { return InsComm.GetDisplayText(FundCache.FundName, CommMemLang.ShowMemberNull); }
        }

        [ColumnWidth(130)]
        [Browsable(true)]
        [ColumnShowSupportComboFloor(false)]
        [DisplayName("单元名称")]
        public string AssetName
        {
            get { return InsComm.GetDisplayText(AssetCache.AssetName, CommMemLang.ShowMemberNull); }
        }

        [ColumnShowSupportComboFloor(true)]
        [ColumnWidth(130)]
        [Browsable(true)]
        [DisplayName("组合名称")]
        public string CombiName
        {
            get { return InsComm.GetDisplayText(CombiCache.CombiName, CommMemLang.ShowMemberNull); }
        }

        [ColumnWidth(70)]
        [Browsable(true)]
        [DisplayName("交易市场")]
        public string Market
        {
            get
            {
                return InsComm.GetDisplayText(MarketCache.MarketName, CommMemLang.ShowMemberNull);
            }
        }

        [ColumnWidth(70)]
        [ColumnFont(true)]
        [DisplayName("证券代码")]
        [Browsable(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.GridTextGreen, OSkinManager.ColorSetEnum.WindowClient)]
        public string StockCode
        {
            get { return Cache.ReportCode; }
        }

        [DisplayName("证券名称")]
        [Browsable(true)]
        [ColumnWidth(70)]
        [ColumnColor(OSkinManager.ColorSetEnum.GridTextPerspBlue, OSkinManager.ColorSetEnum.WindowClient)]
        public string StockName
        {
            get { return InsComm.GetDisplayText(StockCache.StockName, CommMemLang.ShowMemberNull); }
        }

        /// <summary>
        /// Raw direction code; DealAvgPrice branches on the values 5 and 6 of this same property.
        /// </summary>
        [CellDictionary(610403)]
        [EntrustDirectionCellColor]
        [Browsable(true)]
        [ColumnWidth(70)]
        [DisplayName("委托方向")]
        public int EntrustDirection
        {
            get { return Cache.EntrustDirection; }
        }

        [ColumnFont(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.GridTextPerspBlue, OSkinManager.ColorSetEnum.WindowClient)]
        [ColumnWidth(80)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Number, "{0:N0}", RoundMode.ROUND_OFF)]
        [Browsable(true)]
        [DisplayName("指令数量")]
        public double InsAmount
        {
            get
            {
                // For combination trading, the raw amount is shown in ETF report units: an
                // InsAmount of 2,000,000 with EtfReportUnit 1,000,000 shows 2. A missing, IsNull
                // or zero-unit ETF record returns 0, which keeps a double division by zero from
                // putting Infinity or NaN in the cell.
                if (CommFunc.NeedEntrustByCombo(CacheItem.StockType, CacheItem.EntrustDirection))
                {
                    if (EtfCache2 == null || EtfCache2.IsNull() || EtfCache2.EtfReportUnit == 0)
                    {
                        return 0;
                    }
                    return CacheItem.InsAmount / EtfCache2.EtfReportUnit;
                }

                return CacheItem.InsAmount;
            }
        }

        [ColumnWidth(80)]
        [Browsable(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.windowinfo, OSkinManager.ColorSetEnum.WindowClient)]
        [DisplayName("指令价格")]
        public string InsPrice
        {
            get
            {
                // Formatting of the raw price depends on market, stock type and direction; the
                // last two arguments are fixed at false and 0 for this grid.
                return InsComm.ConvertInsPrice(
                    Cache.MarketNo,
                    Cache.StockType,
                    Cache.EntrustDirection,
                    Cache.InsPrice,
                    false,
                    0
                    );
            }
        }

        [DisplayName("指令金额")]
        [ColumnWidth(80)]
        [ColumnColor(OSkinManager.ColorSetEnum.headertext, OSkinManager.ColorSetEnum.WindowClient)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Number, "{0:N2}", RoundMode.ROUND_OFF)]
        [Browsable(true)]
        [ColumnFont(true)]
        public double InsBalance
        {
            get
            {
                return Cache.InsBalance;
            }
        }

        [ColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Number, "{0:P2}", RoundMode.ROUND_OFF)]
        [DisplayName("委托进度")]
        [Browsable(false)]
        [ColumnWidth(70)]
        public double EntrustRatio
        {
            get
            {
                // With no instruction quantity, progress is measured in money: cumulative
                // entrusted balance over instruction balance, and 0 when both are zero. Otherwise
                // it is today's plus cumulative entrusted amount over InsAmount, e.g. (3,000 +
                // 1,000) / 10,000 = 0.4. These are raw amounts, not ETF-unit conversions.
                if (InsComm.DoubleEqualZero(Cache.InsAmount))
                {
                    if (!InsComm.DoubleEqualZero(Cache.InsBalance))
                        return EntrustBalance / InsBalance;
                    return 0;

                }
                return (Cache.EntrustAmount + Cache.TotalEntrustAmount) / Cache.InsAmount;
            }
        }

        [ColumnProgressBarAttribute(true, 0, 100)]
        [DisplayName("委托进度")]
        [Browsable(true)]
        [ColumnWidth(82)]
        public int EntrustRatioInt
        {
            get
            {
                // The cast truncates, so 0.759 gives 75. A ratio below 0.01 gives 0, and in that
                // case any positive entrusted amount forces the value to 1, so the progress bar
                // still shows that something was entrusted.
                int ret = (int)(EntrustRatio * 100.00);
                if (ret == 0 && Cache.EntrustAmount + Cache.TotalEntrustAmount > 0)
                    ret = 1;
                return ret;
            }
        }

        [CellNumberDisplayFormat(NumberDisplayFormat.Number, "{0:P2}", RoundMode.ROUND_OFF)]
        [Browsable(false)]
        [ColumnFont(true)]
        [DisplayName("成交进度")]
        [ColumnWidth(80)]
        public double DealRatio
        {
            get
            {
                // Mirrors EntrustRatio with deal figures: DealBalance over InsBalance when
                // InsAmount is zero, otherwise (DealAmount + TotalDealAmount) / InsAmount.
                if (InsComm.DoubleEqualZero(Cache.InsAmount))
                {
                    if (!InsComm.DoubleEqualZero(InsBalance))
                        return DealBalance / InsBalance;
                    return 0;

                }
                return (Cache.DealAmount + Cache.TotalDealAmount) / Cache.InsAmount;
            }
        }

        [ColumnProgressBarAttribute(true, 0, 100)]
        [Browsable(true)]
        [DisplayName("成交进度")]
        [ColumnWidth(82)]
        public int DealRatioInt
        {
            get
            {
                // Same truncation and minimum of 1 as EntrustRatioInt, applied to deal progress.
                int ret = (int)(DealRatio * 100.00);
                if (ret == 0 && Cache.DealAmount + Cache.TotalDealAmount > 0)
                    ret = 1;
                return ret;
            }
        }

        [ColumnFont(true)]
        [DisplayName("当日委托数量")]
        [ColumnWidth(90)]
        [ColumnColor(OSkinManager.ColorSetEnum.GridTextPerspBlue, OSkinManager.ColorSetEnum.WindowClient)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Number, "{0:N0}", RoundMode.ROUND_OFF)]
        [Browsable(true)]
        public double TodayEntrustNum
        {
            get
            {
                // Today's entrusted amount only, with the same ETF-unit conversion and zero
                // fallback as InsAmount.
                if (CommFunc.NeedEntrustByCombo(CacheItem.StockType, CacheItem.EntrustDirection))
                {
                    if (EtfCache2 == null || EtfCache2.IsNull() || EtfCache2.EtfReportUnit == 0)
                    {
                        return 0;
                    }
                    return CacheItem.EntrustAmount / EtfCache2.EtfReportUnit;
                }
                return Cache.EntrustAmount;
            }
        }

        [Browsable(true)]
        [ColumnWidth(90)]
        [ColumnFont(true)]
        [DisplayName("累计委托数量")]
        [ColumnColor(OSkinManager.ColorSetEnum.GridTextPerspBlue, OSkinManager.ColorSetEnum.WindowClient)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Number, "{0:N0}", RoundMode.ROUND_OFF)]
        public double EntrustAmount
        {
            get
            {
                // Cumulative entrusted amount is today's plus Total. In combination trading the
                // sum is divided by the report unit, e.g. (600,000 + 400,000) / 1,000,000 = 1.
                if (CommFunc.NeedEntrustByCombo(Cache.StockType, Cache.EntrustDirection))
                {
                    if (EtfCache2 == null || EtfCache2.IsNull() || EtfCache2.EtfReportUnit == 0)
                    {
                        return 0;
                    }
                    return (Cache.EntrustAmount + Cache.TotalEntrustAmount) / EtfCache2.EtfReportUnit;
                }
                return Cache.EntrustAmount + Cache.TotalEntrustAmount;
            }
        }

        [Browsable(true)]
        [ColumnWidth(90)]
        [ColumnFont(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.GridTextPerspBlue, OSkinManager.ColorSetEnum.WindowClient)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Number, "{0:N0}", RoundMode.ROUND_OFF)]
        [DisplayName("未委托数量")]
        public double UnEntrustAmount
        {
            get
            {
                // Both operands are the converted properties, so they share a unit: 5 units
                // instructed minus 2 entrusted shows 3. If the ETF record is missing, both become
                // 0 and the result is 0.
                return InsAmount - EntrustAmount;
            }
        }

        [DisplayName("当日委托金额")]
        [Browsable(true)]
        [ColumnWidth(90)]
        [ColumnFont(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.headertext, OSkinManager.ColorSetEnum.WindowClient)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Number, "{0:N2}", RoundMode.ROUND_OFF)]
        public double TodayEntrustBalance
        {
            // Today's entrusted money, shown without ETF conversion because it is a balance, not a
            // quantity.
            get { return Cache.EntrustBalance; }
        }

        [Browsable(true)]
        [ColumnWidth(90)]
        [DisplayName("累计委托金额")]
        [ColumnColor(OSkinManager.ColorSetEnum.headertext, OSkinManager.ColorSetEnum.WindowClient)]
        [ColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Number, "{0:N2}", RoundMode.ROUND_OFF)]
        public double EntrustBalance
        {
            get
            {
                return Cache.EntrustBalance + Cache.TotalEntrustBalance;
            }
        }

        [ColumnFont(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.windowdinfo, OSkinManager.ColorSetEnum.WindowClient)]
        [Browsable(true)]
        [DisplayName("委托均价")]
        [ColumnWidth(80)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Number, "{0:N3}", RoundMode.ROUND_OFF)]
        public double EntrustAvgPrice
        {
            get
            {
                // Uses raw cumulative quantities, not ETF units, so the price stays per share:
                // 10,500 over 1,000 gives 10.5, rounded to three places. A zero quantity returns 0
                // instead of dividing.
                double totalAmount = Cache.EntrustAmount + Cache.TotalEntrustAmount;
                if (InsComm.DoubleEqualZero(totalAmount))
                {
                    return 0;
                }
                return NumberHelper.DoubleDivision(EntrustBalance, totalAmount, 3, RoundMode.ROUND_OFF);
            }
        }

        [DisplayName("当日成交数量")]
        [CellNumberDisplayFormat(NumberDisplayFormat.Number, "{0:N0}", RoundMode.ROUND_OFF)]
        [ColumnColor(OSkinManager.ColorSetEnum.GridTextPerspBlue, OSkinManager.ColorSetEnum.WindowClient)]
        [ColumnFont(true)]
        [ColumnWidth(90)]
        [Browsable(true)]

        public double TodayDealAmount
        {
            get
            {
                // Today's dealt amount only, converted to report units for combination trading
                // like the other quantity columns.
                if (CommFunc.NeedEntrustByCombo(Cache.StockType, Cache.EntrustDirection))
                {
                    if (EtfCache2 == null || EtfCache2.IsNull() || EtfCache2.EtfReportUnit == 0)
                    {
                        return 0;
                    }
                    return Cache.DealAmount / EtfCache2.EtfReportUnit;
                }
                return Cache.DealAmount;
            }
        }

        [CellNumberDisplayFormat(NumberDisplayFormat.Number, "{0:N0}", RoundMode.ROUND_OFF)]
        [ColumnColor(OSkinManager.ColorSetEnum.GridTextPerspBlue, OSkinManager.ColorSetEnum.WindowClient)]
        [ColumnFont(true)]
        [DisplayName("累计成交数量")]
        [ColumnWidth(90)]
        [Browsable(true)]
        public double DealAmount
        {
            get
            {
                // Cumulative dealt amount, today's plus Total, with the same conversion and zero
                // fallback.
                if (CommFunc.NeedEntrustByCombo(Cache.StockType, Cache.EntrustDirection))
                {
                    if (EtfCache2 == null || EtfCache2.IsNull() || EtfCache2.EtfReportUnit == 0)
                    {
                        return 0;
                    }
                    return (Cache.DealAmount + Cache.TotalDealAmount) / EtfCache2.EtfReportUnit;
                }
                return Cache.DealAmount + Cache.TotalDealAmount;
            }
        }

        [ColumnColor(OSkinManager.ColorSetEnum.GridTextPerspBlue, OSkinManager.ColorSetEnum.WindowClient)]
        [Browsable(true)]
        [DisplayName("未成交数量")]
        [ColumnWidth(90)]
        [ColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Number, "{0:N0}", RoundMode.ROUND_OFF)]
        public double UnDealAmount
        {
            get
            {
                // In the combination branch the remainder is built from raw figures and divided
                // once, e.g. (1,000,000 − 500,000) / 500,000 = 1. The other branch subtracts the
                // EntrustAmount and DealAmount properties, which there equal the raw sums.
                if (CommFunc.NeedEntrustByCombo(Cache.StockType, Cache.EntrustDirection))
                {
                    if (EtfCache2 == null || EtfCache2.IsNull() || EtfCache2.EtfReportUnit == 0)
                    {
                        return 0;
                    }
                    return (Cache.EntrustAmount + Cache.TotalEntrustAmount - Cache.DealAmount - Cache.TotalDealAmount) / EtfCache2.EtfReportUnit;
                }
                return EntrustAmount - DealAmount;
            }
        }

        [ColumnColor(OSkinManager.ColorSetEnum.headertext, OSkinManager.ColorSetEnum.WindowClient)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Number, "{0:N2}", RoundMode.ROUND_OFF)]
        [Browsable(true)]
        [ColumnWidth(90)]
        [DisplayName("当日成交金额")]
        [ColumnFont(true)]
        public double TodayDealBalance
        {
            // Today's dealt money only; DealBalance adds the cumulative part.
            get { return Cache.DealBalance; }
        }

        [ColumnFont(true)]
        [ColumnWidth(90)]
        [Browsable(true)]
        [DisplayName("累计成交金额")]
        [ColumnColor(OSkinManager.ColorSetEnum.headertext, OSkinManager.ColorSetEnum.WindowClient)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Number, "{0:N2}", RoundMode.ROUND_OFF)]
        public double DealBalance
        {
            get
            {
                // Cumulative dealt money, used by DealRatio when InsAmount is zero and by
                // DealAvgPrice for the other directions.
                return Cache.DealBalance + Cache.TotalDealBalance;
            }
        }

        [ColumnColor(OSkinManager.ColorSetEnum.windowdinfo, OSkinManager.ColorSetEnum.WindowClient)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Number, "{0:N3}", RoundMode.ROUND_OFF)]
        [Browsable(true)]
        [DisplayName("成交均价")]
        [ColumnFont(true)]
        [ColumnWidth(80)]
        public double DealAvgPrice
        {
            get
            {
                double totalMoney = 0;
                double totalAmount = 0;
                // For directions 5 and 6, the money comes from the individual deal records linked
                // to this instruction, summing DealPrice × DealAmount. It is divided by today's
                // Cache.DealAmount only, so the Total figures play no part. An empty or null list
                // returns 0.
                if (EntrustDirection == 5 || EntrustDirection == 6)
                {
                    // Uses the equity IClientCacheReader, a different interface from the one the
                    // lookup properties below use; the list is keyed by the instruction id.
                    List<ISpotRealdealCache> list = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotRealdeal.Get5(CacheItem.InsId);
                    if (list == null || list.Count == 0)
                        return 0;
                    totalMoney = list.Sum(temp => temp.DealPrice * temp.DealAmount);
                    totalAmount = Cache.DealAmount;
                }
                else
                {
                    // All other directions divide cumulative dealt money by cumulative dealt
                    // quantity. A zero quantity returns 0, and otherwise the result is rounded to
                    // three places.
                    totalMoney = Cache.DealBalance + Cache.TotalDealBalance;
                    totalAmount = Cache.DealAmount + Cache.TotalDealAmount;
                }
                if (InsComm.DoubleEqualZero(totalAmount))
                {
                    return 0;
                }
                return NumberHelper.DoubleDivision(totalMoney, totalAmount, 3, RoundMode.ROUND_OFF);
            }
        }

        [DisplayName("产品缓存")]
        [Browsable(false)]
        public IFundCache FundCache
        {
            get
            {
                // The lookup is cached in localFundCache and repeated only when the held record is
                // null or IsNull. A changed FundId on the wrapped record is therefore not picked
                // up while a valid record is held. The same pattern applies to the four lookups
                // below.
                if (localFundCache == null || localFundCache.IsNull())
                    localFundCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Fund.GetPK(Cache.FundId, false);
                return localFundCache;
            }
        }

        [Browsable(false)]
        [DisplayName("单元缓存")]
        public IAssetCache AssetCache
        {
            get
            {
                if (localAssetCache == null || localAssetCache.IsNull())
                    localAssetCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Asset.GetPK(Cache.AssetId, false);
                return localAssetCache;
            }
        }

        [DisplayName("组合缓存")]
        [Browsable(false)]
        public ICombiCache CombiCache
        {
            get
            {
                if (localCombiCache == null || localCombiCache.IsNull())
                    localCombiCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Combi.GetPK(Cache.CombiId, false);
                return localCombiCache;
            }
        }

        [Browsable(false)]
        [DisplayName("证券缓存")]
        public IStockCache StockCache
        {
            get
            {
                // The stock lookup is keyed by both report code and market number, unlike the
                // single-key lookups beside it.
                if (localStockCache == null || localStockCache.IsNull())
                    localStockCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(Cache.ReportCode, Cache.MarketNo, false);
                return localStockCache;
            }
        }

        [DisplayName("交易市场缓存")]
        [Browsable(false)]
        public IMarketCache MarketCache
        {
            get
            {
                if (localMarketCache == null || localMarketCache.IsNull())
                    localMarketCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Market.GetPK(Cache.MarketNo, false);
                return localMarketCache;
            }
        }

        /// <summary>
        /// Backing fields for the lazily fetched lookup records; each is filled on the first read
        /// of its property.
        /// </summary>
        private IFundCache localFundCache;
        private IAssetCache localAssetCache;
        private ICombiCache localCombiCache;
        private IStockCache localStockCache;
        private IMarketCache localMarketCache;
        /// <summary>
        /// Holds the ETF query record between reads of EtfCache2, so each amount getter that
        /// touches EtfCache2 several times reuses the same record once it is fetched.
        /// </summary>
        private IEtfBaseInfoQueryCache _etfCache2;
        private string localMarket;
        private string localStockName;
        /// <summary>
        /// The body is empty, so nothing is precomputed; all columns are derived when the grid
        /// reads them.
        /// </summary>
        public override void SetValue()
        {

        }

        #region ETF缓存对象
        [DisplayName("缓存对象")]
        [Browsable(false)]
        public IEtfBaseInfoQueryCache EtfCache2
        {
            get
            {
                string reportCode = "";
                // Runs on every read: an ETF base-info record in the same market whose EtfCode1
                // equals this record's ReportCode supplies its own ReportCode as the query key; if
                // none exists, the record's own code is used.
                IEtfBaseInfoCache etfCache1 = GContext.Get<BRITEREX.Cache.IClientCacheReader>().EtfBaseInfo.Find(p => p.MarketNo == CacheItem.MarketNo && p.EtfCode1 == CacheItem.ReportCode);
                if (etfCache1 == null || etfCache1.IsNull())
                {
                    reportCode = CacheItem.ReportCode;
                }
                else
                {
                    reportCode = etfCache1.ReportCode;
                }
                // The query record is fetched by market and the code chosen above only when none
                // is held or the held one is IsNull. A valid held record is kept even if the
                // chosen code would now differ.
                if (_etfCache2 == null || _etfCache2.IsNull())
                {
                    _etfCache2 = GContext.Get<BRITEREX.Cache.IClientCacheReader>().EtfBaseInfoQuery.GetPK(CacheItem.MarketNo, reportCode, false);
                }
                else
                {
                    // A reused record gets RefreshAccessTime on each read instead of being fetched
                    // again.
                    _etfCache2.RefreshAccessTime();
                }
                return _etfCache2;
            }
        }
        #endregion
    }
}

/*
 * Presents one spot position as a grid row: the base CacheViewModel supplies the position item
 * through Cache, and every column is a getter that reads it live or derives a value from it.
 * Related records (fund, unit, combi, stock, market, unit cash, quotation snapshot and sell-enable
 * availability) are fetched lazily from the cache readers or the quotation service resolved
 * through GContext. They are keyed by fields of the position and kept in private fields. The money
 * columns build on one another: cost, diluted cost and position value feed the profit and ratio
 * columns, and each getter recomputes its whole chain on every read. Attributes on each property
 * set the column's width, colour and number format, and whether the grid shows it.
 */
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.QuotationService;
using BRITEREX.Service.EQ;
using BRITEREX.ThemeWF.Skin;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// Holds no position data of its own; CacheItem from the base class is the only source, and
    /// every lookup below is keyed by values read from it.
    /// </summary>
    public class InsPositionViewModel : CacheViewModel<ISpotPositionCache>
    {
        /// <summary>
        /// Lazily filled lookups. A getter refills its field when the field is null or IsNull()
        /// reports it empty. The exception is loaclH5Cache, which is fetched only while it is null.
        /// localAvailCache, localAssetAssetCache and loaclH5Cache get RefreshAccessTime when
        /// reused; the other fields are returned untouched.
        /// </summary>
        private IFundCache localFundCache;
        private IAssetCache localAssetCache;
        private ICombiCache localCombiCache;
        private IStockCache localStockCache;
        private IMarketCache loaclMarketCache;
        private IShszCashCache localAssetAssetCache;
        private IQuotationCache loaclH5Cache;
        private ISpotStockInsSellEnableCache localAvailCache;
        private IStockQueryCache localStockQueryCache;
        /// <summary>
        /// Returns null and stores nothing when the stock record is missing or its business entry
        /// has ClickEntrustDirection 0, so the lookup is retried on every later read. Otherwise it
        /// fetches the sell-enable record once and keeps it.
        /// </summary>
        [DisplayName("持仓可用缓存")]
        [Browsable(false)]
        public ISpotStockInsSellEnableCache AvailCache
        {
            // Every accessor in this class carries NoInlining, which keeps each getter a separate
            // call that the JIT does not inline.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (localAvailCache == null || localAvailCache.IsNull())
                {
                    if (StockCache == null || StockCache.IsNull())
                    {
                        return null;
                    }
                    // The business entry for the stock's market number and stock type supplies the
                    // entrust direction that becomes part of the lookup key below.
                    var cacheItem = StockTypeComm.GetBusiness(StockCache.MarketNo,
                        StockCache.StockType);
                    if (cacheItem == null || cacheItem.IsNull()
                        || cacheItem.ClickEntrustDirection == 0)
                    {
                        return null;
                    }
                    // The key mixes three sources: CombiId, InvestType, FundNo and AssetNo come
                    // from the position, the market number comes from the market record, and the
                    // report code comes from the stock record.
                    localAvailCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotStockInsSellEnable.GetPK
                        (CombiId, MarketCache.MarketNo, StockCache.ReportCode, Cache.InvestType, cacheItem.ClickEntrustDirection, FundNo, AssetNo, false);
                }
                else
                {
                    // On reuse only the access time is touched; the record is not fetched again.
                    localAvailCache.RefreshAccessTime();
                }
                return localAvailCache;
            }
        }
        /// <summary>
        /// Typed view of the base class item; every other column reads the position through this
        /// property.
        /// </summary>
        [Browsable(false)]
        [DisplayName("持仓缓存")]
        public ISpotPositionCache Cache
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return CacheItem; }
        }
        [DisplayName("资产类别")]
        [Browsable(false)]
        public string AssetType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Cache.AssetType;
            }
        }
        [ColumnWidth(60)]
        [ColumnColor(OSkinManager.ColorSetEnum.ForeColor_GridColText)]
        [ColumnFont]
        [Browsable(true)]
        [DisplayName("证券代码")]
        public string StockCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Display text of the report code. H5Cache also passes this value as the code for
                // its snapshot request.
                return InsComm.GetDisplayText(StockCache.ReportCode, StringLocalizationManager.Default);
            }
        }

        [Browsable(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.BackColor_GridColText)]
        [ColumnWidth(80)]
        [DisplayName("证券名称")]
        public string StockName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return InsComm.GetDisplayText(StockCache.StockName, StringLocalizationManager.Default);
            }
        }
        /// <summary>
        /// Hidden column. LastPrice's colour attribute names it by the string "PreClosePrice", so
        /// the string and the property name must change together.
        /// </summary>
        [DisplayName("昨收价")]
        [Browsable(false)]
        public double PreClosePrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return H5Cache.PreClosePrice;
            }
        }
        [ColumnColor(OSkinManager.ColorSetEnum.ForegroundColor_GridColDigital)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Standard, "{0:N0}")]
        [ColumnWidth(75)]
        [ColumnFont]
        [DisplayName("持仓数量")]
        [Browsable(true)]
        public double CurrentAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Cache.CurrentAmount;
            }
        }
        [ColumnWidth(75)]
        [ColumnColor(OSkinManager.ColorSetEnum.ForegroundColor_GridColDigital)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Standard, "{0:N0}")]
        [ColumnFont]
        [DisplayName("持仓变动")]
        [Browsable(true)]
        public double ChangeAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Amount moved since the start figure; for example, begin 1,000 and current 1,500
                // gives 500, and a reduction gives a negative value.
                return this.Cache.CurrentAmount - this.Cache.BeginAmount;
            }
        }
        [ColumnWidth(75)]
        [ColumnColor(OSkinManager.ColorSetEnum.ForegroundColor_GridColDigital)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Standard, "{0:N0}")]
        [ColumnFont]
        [DisplayName("可用数量")]
        [Browsable(true)]
        public double AvailableNum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Shows 0 whenever AvailCache returns null, such as for a stock whose business
                // entry has direction 0.
                if (AvailCache != null)
                {
                    return AvailCache.PositionEnableAmount;
                }
                return 0;
            }
        }
        [CellDisplayColor("PreClosePrice",
             OSkinManager.ColorSetEnum.RiseColor,
             OSkinManager.ColorSetEnum.StableColor,
             OSkinManager.ColorSetEnum.DownColor)]
        [ColumnWidth(55)]
        [ColumnFont]
        [Browsable(true)]
        [DisplayName("最新价")]
        [CellNumberDisplayFormat(NumberDisplayFormat.Standard, "{0:N3}")]
        public double LastPrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A zero last price, tested by DoubleEqualZero, falls back to the previous close,
                // so the column never shows 0 while a close exists.
                if (InsComm.DoubleEqualZero(H5Cache.LastPrice))
                {
                    return this.H5Cache.PreClosePrice;
                }
                else
                {
                    return H5Cache.LastPrice;
                }
            }
        }
        [ColumnWidth(60)]
        [CellDisplayColor(OSkinManager.ColorSetEnum.GeneralColor,
             OSkinManager.ColorSetEnum.RiseColor,
             OSkinManager.ColorSetEnum.StableColor,
             OSkinManager.ColorSetEnum.DownColor)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Standard, "{0:P2}")]
        [ColumnFont]
        [Browsable(true)]
        [DisplayName("涨跌幅")]
        public double PriceChangeRatio
        {
            // The snapshot ratio is divided by 100 because the {0:P2} format multiplies by 100
            // again; for example, 1.5 becomes 0.015 and displays as "1.50%".
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return H5Cache.PriceChangeRatio / 100; }
        }
        [ColumnWidth(60)]
        [DisplayName("交易状态")]
        [Browsable(true)]
        public string TradeStatusText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return InsComm.GetDisplayText(H5Cache.TradeStatusText, StringLocalizationManager.Default); }
        }

        [ColumnWidth(75)]
        [ColumnColor(OSkinManager.ColorSetEnum.BackgroundColor_GridColDigital)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Standard, "{0:N3}")]
        [ColumnFont]
        [Browsable(true)]
        [DisplayName("成本价")]
        public double OriginalRealCostPrice
        {
            // Derived from the current amount and the combined cost below. Note the argument order
            // is amount then cost, the reverse of GettBCostPrice.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return PositionCalculate.GetcostPrice(Cache.CurrentAmount, OriginalRealCost); }
        }
        [ColumnColor(OSkinManager.ColorSetEnum.GridDigitColor)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Standard, "{0:N2}")]
        [ColumnFont]
        [Browsable(true)]
        [DisplayName("成本")]
        [ColumnWidth(75)]
        public double OriginalRealCost
        {
            // Real cost plus interest cost; for example, 100,000 + 2,000 = 102,000. The cost
            // price, diluted cost, floating profit, total profit ratio and cost-to-net-value
            // columns all use this sum.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Cache.OriginalRealCost + Cache.OriginalInterestCost; }
        }
        [ColumnWidth(75)]
        [ColumnColor(OSkinManager.ColorSetEnum.BackgroundColor_GridColDigital)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Standard, "{0:N3}")]
        [ColumnFont]
        [Browsable(true)]
        [DisplayName("摊薄成本价")]
        public double DilutedCostPrice
        {
            // Argument order is cost then amount, the opposite of OriginalRealCostPrice.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return PositionCalculate.GettBCostPrice(DilutedCost, Cache.CurrentAmount); }
        }
        [ColumnColor(OSkinManager.ColorSetEnum.GridDigitColor)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Standard, "{0:N2}")]
        [ColumnFont]
        [Browsable(true)]
        [DisplayName("摊薄成本")]
        [ColumnWidth(75)]
        public double DilutedCost
        {
            // Starts from the combined cost above and passes realised profit and interest profit
            // to GettBCost as separate values.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return PositionCalculate.GettBCost(OriginalRealCost, Cache.OriginalRealProfit, Cache.OriginalInterestProfit); }
        }
        [DisplayName("产品净值")]
        [Browsable(false)]
        public double NetValue
        {
            // Read from the unit cash record's NetValue. AssetPositionRatio uses that record's
            // AssetNetValue instead.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return AssetAssetCache.NetValue; }
        }
        [ColumnWidth(90)]
        [ColumnColor(OSkinManager.ColorSetEnum.GridDigitColor)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Standard, "{0:P2}")]
        [ColumnFont]
        [Browsable(true)]
        [DisplayName("成本/产品净值")]
        public double OriginalRealCostDividedNetValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Guards the division; a zero net value shows 0. For example, cost 50,000 over net
                // value 1,000,000 gives 0.05, shown as "5.00%".
                if (NetValue != 0)
                {
                    return OriginalRealCost / NetValue;
                }
                return 0;
            }
        }
        [ColumnWidth(100)]
        [ColumnColor(OSkinManager.ColorSetEnum.GridDigitColor)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Standard, "{0:N2}")]
        [ColumnFont]
        [Browsable(true)]
        [DisplayName("持仓市值")]
        public double PositionValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Picks the calculator by exact asset type string; any other string takes the
                // general path. Both special branches pass the raw snapshot last price and
                // previous close, plus Cache.OriginalRealCost without the interest cost.
                if (AssetType == "A1.01.03")
                {
                    return PositionCalculate.GetBondPositionValue(FundNo, MarketNo,
                        Cache.ReportCode, Cache.OriginalRealCost, Cache.CurrentAmount,
                        H5Cache.LastPrice, H5Cache.PreClosePrice, BondCacheType.Position);
                }
                else if (AssetType == "A1.01.01" || AssetType == "A1.01.01.03")
                {

                    return PositionCalculate.GetStockPositionValue(FundNo, MarketNo,
                  Cache.ReportCode, Cache.OriginalRealCost, Cache.CurrentAmount, H5Cache.LastPrice,
                  H5Cache.PreClosePrice, BondCacheType.Position);
                }
                // The general path passes the LastPrice property, which has already replaced a
                // zero price with the previous close.
                return PositionCalculate.GetPositionValue(
                    Cache.ReportCode, Cache.MarketNo, LastPrice,
                    Cache.CurrentAmount, BondCacheType.Position);
            }
        }
        [ColumnWidth(100)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Standard, "{0:N2}")]
        [CellDisplayColor(
            OSkinManager.ColorSetEnum.GeneralColor,
            OSkinManager.ColorSetEnum.RiseColor,
            OSkinManager.ColorSetEnum.StableColor,
            OSkinManager.ColorSetEnum.DownColor
            )]
        [ColumnFont]
        [Browsable(true)]
        [DisplayName("浮动盈亏")]
        public double FloatingProfit
        {
            // Compares position value with the combined cost. Each read recomputes PositionValue
            // and OriginalRealCost.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return PositionCalculate.GetFloatingProfit(PositionValue, OriginalRealCost); }
        }
        [CellNumberDisplayFormat(NumberDisplayFormat.Standard, "{0:P2}")]
        [CellDisplayColor(
            OSkinManager.ColorSetEnum.GeneralColor,
            OSkinManager.ColorSetEnum.RiseColor,
            OSkinManager.ColorSetEnum.StableColor,
            OSkinManager.ColorSetEnum.DownColor
            )]
        [ColumnWidth(60)]
        [ColumnFont]
        [Browsable(true)]
        [DisplayName("浮盈率")]
        public double FloatingProfitRatio
        {
            // Built from FloatingProfit and PositionValue, so one read evaluates PositionValue
            // twice: once directly and once inside FloatingProfit.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return PositionCalculate.GetFloatingProfitRatio(FloatingProfit, PositionValue); }
        }
        [ColumnWidth(100)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Standard, "{0:N2}")]
        [CellDisplayColor(
            OSkinManager.ColorSetEnum.GeneralColor,
            OSkinManager.ColorSetEnum.RiseColor,
            OSkinManager.ColorSetEnum.StableColor,
            OSkinManager.ColorSetEnum.DownColor
            )]
        [ColumnFont]
        [Browsable(true)]
        [DisplayName("累计盈亏")]
        public double TotalProfit
        {
            // Measured against DilutedCost. The ratio column below instead uses OriginalRealCost
            // as its base.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return PositionCalculate.GetTotalProfit(PositionValue, DilutedCost); }
        }
        [ColumnWidth(60)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Standard, "{0:P2}")]
        [CellDisplayColor(
            OSkinManager.ColorSetEnum.GeneralColor,
            OSkinManager.ColorSetEnum.RiseColor,
            OSkinManager.ColorSetEnum.StableColor,
            OSkinManager.ColorSetEnum.DownColor
            )]
        [ColumnFont]
        [Browsable(true)]
        [DisplayName("盈亏率")]
        public double TotalProfitRatio
        {
            // Passes TotalProfit with the undiluted combined cost, not DilutedCost.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return PositionCalculate.GetTotalProfitRatio(TotalProfit, OriginalRealCost); }
        }
        [ColumnWidth(90)]
        [ColumnColor(OSkinManager.ColorSetEnum.GridDigitColor)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Standard, "{0:P2}")]
        [ColumnFont]
        [Browsable(true)]
        [DisplayName("单元持仓比例")]
        public double AssetPositionRatio
        {
            // Uses the unit cash record's AssetNetValue, which is a different field from the
            // NetValue read by the cost-to-net-value column.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            { return PositionCalculate.GetAssetPositionRatio(AssetAssetCache.AssetNetValue, PositionValue); }
        }
        [DisplayName("交易市场")]
        [Browsable(false)]
        public int MarketNo
        {
            // Hidden numeric market; the visible MarketName comes from the market record, which is
            // keyed by this same Cache.MarketNo.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Cache.MarketNo; }
        }
        [ColumnWidth(60)]
        [Browsable(true)]
        [DisplayName("交易市场")]
        public string MarketName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return InsComm.GetDisplayText(MarketCache.MarketName, StringLocalizationManager.Default); }
        }

        [DisplayName("产品编号")]
        [Browsable(false)]
        public int FundNo
        {
            // Alias for Cache.FundId. AvailCache and the bond and stock position value calls read
            // this alias.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Cache.FundId; }
        }
        [ColumnWidth(85)]
        [Browsable(true)]
        [DisplayName("产品名称")]
        public string FundName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return InsComm.GetDisplayText(FundCache.FundName, StringLocalizationManager.Default); }
        }
        [DisplayName("单元编号")]
        [Browsable(false)]
        public int AssetNo
        {
            // Alias for Cache.AssetId, used in the AvailCache key.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Cache.AssetId; }
        }
        [ColumnWidth(135)]
        [ColumnShowSupportComboFloor(false)]
        [Browsable(true)]
        [DisplayName("单元名称")]
        public string AssetName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return InsComm.GetDisplayText(AssetCache.AssetName, StringLocalizationManager.Default); }
        }
        [DisplayName("组合编号")]
        [Browsable(false)]
        public int CombiId
        {
            // Alias for Cache.CombiId, used as the first part of the AvailCache key.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Cache.CombiId; }
        }
        [ColumnWidth(135)]
        [ColumnShowSupportComboFloor(true)]
        [Browsable(true)]
        [DisplayName("组合名称")]
        public string CombiName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return InsComm.GetDisplayText(CombiCache.CombiName, StringLocalizationManager.Default); }
        }
        [DisplayName("板块类型")]
        [Browsable(false)]
        public BoardBlock BoardBlockType
        {
            // Derived by CommFunc from the stock record.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return CommFunc.GetBoardBlockType(StockCache); }
        }
        [ColumnWidth(135)]
        [Browsable(true)]
        [DisplayName("板块类型")]
        public string BoardBlockStr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Shows the enum member name through ToString, without the GetDisplayText
                // localisation that the other text columns get.
                return BoardBlockType.ToString();
            }
        }
        /// <summary>
        /// Hidden raw TradeStatusH5 value; it shares its DisplayName with the visible
        /// TradeStatusText, which shows the display text of a different snapshot field.
        /// </summary>
        [DisplayName("交易状态")]
        [Browsable(false)]
        public string TradeStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return H5Cache.TradeStatusH5;
            }
        }
        /// <summary>
        /// The fund, unit, combi, stock and market getters below share one pattern: fetch by the
        /// position's key when the field is empty, keep the result, and otherwise return it without
        /// refreshing its access time.
        /// </summary>
        [DisplayName("产品缓存")]
        [Browsable(false)]
        public IFundCache FundCache
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (localFundCache == null || localFundCache.IsNull())
                {
                    localFundCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Fund.GetPK(Cache.FundId, false);
                }
                return localFundCache;
            }
        }
        [Browsable(false)]
        [DisplayName("单元缓存")]
        public IAssetCache AssetCache
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (localAssetCache == null || localAssetCache.IsNull())
                {
                    localAssetCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Asset.GetPK(Cache.AssetId, false);
                }
                return localAssetCache;
            }
        }
        [DisplayName("组合缓存")]
        [Browsable(false)]
        public ICombiCache CombiCache
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (localCombiCache == null || localCombiCache.IsNull())
                {
                    localCombiCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Combi.GetPK(Cache.CombiId, false);
                }
                return localCombiCache;
            }
        }
        [DisplayName("证券缓存")]
        [Browsable(false)]
        public IStockCache StockCache
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (localStockCache == null || localStockCache.IsNull())
                {
                    // Keyed by both report code and market number, each taken from the position.
                    localStockCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(this.Cache.ReportCode, this.Cache.MarketNo, false);
                }
                return localStockCache;
            }
        }
        [DisplayName("交易市场缓存")]
        [Browsable(false)]
        public IMarketCache MarketCache
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (loaclMarketCache == null || loaclMarketCache.IsNull())
                {
                    loaclMarketCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Market.GetPK(Cache.MarketNo, false);
                }
                return loaclMarketCache;
            }
        }
        [Browsable(false)]
        [DisplayName("单元资产缓存")]
        public IShszCashCache AssetAssetCache
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (localAssetAssetCache == null || localAssetAssetCache.IsNull())
                {
                    // Key order is unit id first, then fund id.
                    localAssetAssetCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().ShszCash.GetPK(Cache.AssetId, Cache.FundId, false);
                }
                else
                {
                    localAssetAssetCache.RefreshAccessTime();
                }
                return localAssetAssetCache;
            }
        }
        [DisplayName("行情对象")]
        [Browsable(false)]
        public IQuotationCache H5Cache
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Only null triggers a fetch, so a snapshot stays held once obtained. The request
                // uses the StockCode display text, the position's market,
                // ProxyQuotationType.FiveSpeed and the two flags shown.
                if (loaclH5Cache == null)
                {
                    loaclH5Cache = GContext.Get<IQuotationService>().GetSnapShot(
                             StockCode, Cache.MarketNo, false, ProxyQuotationType.FiveSpeed, true);
                }
                else
                {
                    loaclH5Cache.RefreshAccessTime();
                }
                return loaclH5Cache;
            }
        }

        /// <summary>
        /// Has no body; every column reads the caches live through its getter, so this hook copies
        /// nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetValue()
        {
        }
    }
}

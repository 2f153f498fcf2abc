/*
 * Builds one summary row for a grid from a group of spot deal records, which the base class
 * exposes as Detail. Descriptive columns such as code, market, direction and price come from the
 * group's first record, kept as DefaultValue. Quantity and amount are summed over Detail. The
 * average price instead pulls every deal of each distinct entrust in the group from the deal
 * cache. Stock and ETF records are looked up by the first record's market and code and held in
 * fields, and DealNum uses them to scale the summed quantity for certain stock types.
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
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
///现券交易系统
///成交查询


namespace BRITEREX.BizControl.Bond
{
    public class DetailSumEntity : CacheGroupViewModel<ISpotRealdealCache>
    {


        private IEtfBaseInfoCache _etfBaseInfo;
        [Browsable(true)]
        [ColumnFont(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.StockCode, OSkinManager.ColorSetEnum.None)]
        [DisplayName("证券代码")]
        public string ReportCode
        {
            get
            {
                // Falls back to an empty string both when there is no first record and when its
                // code is null.
                if (DefaultValue == null)
                    return string.Empty;
                if (DefaultValue.ReportCode != null)
                    return DefaultValue.ReportCode;
                return "";
            }
        }

        [Browsable(true)]
        [DisplayName("证券名称")]
        [ColumnColor(OSkinManager.ColorSetEnum.StockName, OSkinManager.ColorSetEnum.None)]
        public string StockName
        {
            get
            {
                if (string.IsNullOrEmpty(stockName))
                {
                    // The name is kept only once it is non-empty, so the lookup repeats on every
                    // read while DataHelper finds nothing.
                    stockName = DataHelper.GetStockName(DefaultValue.MarketNo, DefaultValue.ReportCode);
                    if (string.IsNullOrEmpty(stockName))
                        return string.Empty;
                    else
                        return stockName;
                }
                return stockName;
            }
        }
        private string stockName;

        [Browsable(false)]
        [DisplayName("市场")]
        public int MarketCode
        {
            get
            {
                if (DefaultValue == null)
                    return 0;
                return DefaultValue.MarketNo;
            }
        }

        /// <summary>
        /// ETF基本信息缓存类
        /// </summary>
        [DisplayName("ETF基本信息缓存类")]
        [Browsable(false)]
        public IEtfBaseInfoCache EtfBase
        {

            get
            {
                if (_etfBaseInfo == null || _etfBaseInfo.IsNull())
                {
                    // EtfBase and Stock build their keys from MarketCode and ReportCode, so they
                    // take on those getters' fallbacks of 0 and an empty string.
                    _etfBaseInfo = GContext.Get<BRITEREX.Cache.IClientCacheReader>().EtfBaseInfo.GetPK(MarketCode, ReportCode);
                }
                return _etfBaseInfo;
            }
        }
        private IEtfBaseInfoQueryCache _etfBaseInfo2;

        /// <summary>
        /// ETF基本信息
        /// </summary>
        [DisplayName("ETF基本信息")]
        [Browsable(false)]
        public IEtfBaseInfoQueryCache EtfBaseInfo2
        {
            get
            {
                string report_Code = "";
                // Same code mapping as the per-deal row. A cached entry only has its access time
                // refreshed, and the mapped code is used only when nothing usable is held.
                IEtfBaseInfoCache etfBaseInfoCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().EtfBaseInfo.Find(p => p.MarketNo == MarketCode && p.EtfCode1 == ReportCode);
                if (null == etfBaseInfoCache || etfBaseInfoCache.IsNull())
                {
                    report_Code = ReportCode;
                }
                else
                {
                    report_Code = etfBaseInfoCache.ReportCode;
                }
                if (_etfBaseInfo2 == null || _etfBaseInfo2.IsNull())
                {
                    _etfBaseInfo2 = GContext.Get<BRITEREX.Cache.IClientCacheReader>().EtfBaseInfoQuery.GetPK(MarketCode, report_Code);
                }
                else
                {
                    _etfBaseInfo2.RefreshAccessTime();
                }
                return _etfBaseInfo2;
            }
        }
        private IStockCache _stock;

        /// <summary>
        /// 证券资料缓存类
        /// </summary>
        [DisplayName("证券资料缓存类")]
        [Browsable(false)]

        public IStockCache Stock
        {

            get
            {
                if (_stock == null || _stock.IsNull())
                {
                    // The report code comes before the market number here, the reverse of the ETF
                    // lookups.
                    _stock = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(ReportCode, MarketCode);
                }
                return _stock;
            }
        }
        [EntrustDirectionCellColor]
        [DisplayName("委托方向")]
        [Browsable(true)]
        [CellDictionary(610403)]
        public int EntrustDirect
        {
            get
            {
                if (DefaultValue == null)
                    return 0;
                return DefaultValue.EntrustDirection;
            }
        }

        [Browsable(true)]
        [ColumnFont(true)]
        [DisplayName("成交数量")]
        [ColumnColor(OSkinManager.ColorSetEnum.DealAmount, OSkinManager.ColorSetEnum.None)]
        [CellNumberDisplayFormat(NumberDisplayFormat.custom, "{0:N0}")]
        public double DealNum
        {
            get
            {

                // Sums DealAmount over every record in Detail. The stock type and direction come
                // from the first record only. For the listed types with direction 26 or 27, deals
                // of 3000 and 2000 with a unit of 1000 give 5, and a zero unit gives 0.
                double amount = Detail.Sum(p => p.DealAmount);
                if (Stock.StockType == 55 || Stock.StockType == 58 || Stock.StockType == 57 || Stock.StockType == 82 || Stock.StockType == 83 || Stock.StockType == 84)
                {
                    if (EntrustDirect == 26 || EntrustDirect == 27 )
                    {
                       amount = EtfBaseInfo2.EtfReportUnit == 0 ? 0 : (amount / EtfBaseInfo2.EtfReportUnit);


                    }
                }
                return amount;
            }
        }
        /// <summary>
        /// Hidden column holding the first record's price; the visible price column is
        /// DealAvgPrice.
        /// </summary>
        [Browsable(false)]
        [CellNumberDisplayFormat(NumberDisplayFormat.custom, "{0:N3}")]
        [ColumnFont(true)]
        [DisplayName("成交价格")]
        [ColumnColor(OSkinManager.ColorSetEnum.DealPrice, OSkinManager.ColorSetEnum.None)]
        public double DealPrice
        {
            get
            {
                if (DefaultValue == null)
                    return 0.0;
                return DefaultValue.DealPrice;

            }
        }
        [Browsable(true)]
        [DisplayName("成交金额")]
        [ColumnFont(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.DealBalance, OSkinManager.ColorSetEnum.None)]
        [CellNumberDisplayFormat(NumberDisplayFormat.custom, "{0:N2}")]
        public double DealAmount
        {
            get
            {
                // Sums DealBalance over the group, matching the per-deal amount column.
                return Detail.Sum(p => p.DealBalance);
            }
        }
        [Browsable(true)]
        [DisplayName("成交均价")]
        [ColumnFont(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.DealPrice, OSkinManager.ColorSetEnum.None)]        
        [CellNumberDisplayFormat(NumberDisplayFormat.custom, "{0:N3}")]
        public double DealAvgPrice
        {
            get
            {
                // Example: one entrust with deals of 100 at 10 and 200 at 11 gives a totalValue of
                // 3200 and a totalAmount of 300, so the average is about 10.667. Each deal is
                // weighted by DealAmount times DealPrice, not by DealBalance.
                double totalValue = 0.0;
                double totalAmount = 0.0;
                // The average is taken over every deal of each entrust in the group, fetched
                // through Get4, not just over Detail. An entrust with several rows in Detail is
                // counted once.
                foreach (var entrustSerialNo in Detail.Select(p => p.EntrustSerialNo).Distinct())
                {
                    List<ISpotRealdealCache> deals = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotRealdeal.Get4(entrustSerialNo);
                    for (int j = 0; j < deals.Count; j++)
                    {
                        totalValue = totalValue + deals[j].DealAmount * deals[j].DealPrice;
                        totalAmount = totalAmount + deals[j].DealAmount;
                    }
                }
                // A total quantity that DoubleEqualZero treats as zero, including the case where
                // Get4 returns no deals, gives 0 instead of dividing.
                if (InsComm.DoubleEqualZero(totalAmount))
                    return 0.0;
                return totalValue / totalAmount;

            }
        }
        private ISpotRealdealCache _defaultValue;
        private ISpotRealdealCache DefaultValue
        {
            get
            {
                if (_defaultValue == null)
                {
                    // The first record stands for the whole group and is kept after the first
                    // read. LINQ First throws on an empty sequence, so Detail must hold at least
                    // one record before any column that uses DefaultValue is read.
                    _defaultValue = Detail.First();
                }
                return _defaultValue;
            }
        }

        /// <summary>
        /// Does nothing, since every column is computed from Detail when it is read.
        /// </summary>
        public override void SetValue()
        {

        }
    }
}

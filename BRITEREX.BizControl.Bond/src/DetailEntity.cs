/*
 * Wraps one cached spot deal record as a row for a grid. Each column reads a field of CacheItem,
 * and the attributes set the column's caption, width, font, colour, number format and dictionary
 * or table translation. Some columns reach other caches through GContext: the entrust cache, keyed
 * by entrust serial number, gives instruction and scheme values, and the stock and ETF caches are
 * keyed by market and report code. Those lookups are held in private fields and fetched again when
 * the field is null or reports IsNull. DealNum combines Stock, EntrustDirect and EtfBaseInfo2 to
 * scale the quantity for certain stock types.
 */
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.QuotationService;
using BRITEREX.ThemeWF.Skin;
using System.ComponentModel;

///现券交易系统
///成交查询明细
namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// Row over a single ISpotRealdealCache taken from the base class as CacheItem; every getter
    /// reads it when asked, so the row follows the cached deal without copying values.
    /// </summary>
    internal class DetailEntity : CacheViewModel<ISpotRealdealCache>
    {
        [DisplayName("成交序号")]
        [ColumnFont(true)]        
        [ColumnWidth(80, -1, -1, true)]
        [Browsable(true)]
        public int DetailSequnce
        {
            get
            {
                return CacheItem.RealdealSerialNo;
            }
        }
        [Browsable(true)]
        [ColumnFont(true)]
        [DisplayName("委托序号")]
        [ColumnWidth(80, -1, -1, true)]
        public int EntrustSerialNo
        {
            get
            {
                return CacheItem.EntrustSerialNo;
            }
        }
        [Browsable(true)]        
        [ColumnWidth(80, -1, -1, true)]
        [DisplayName("指令序号")]
        [ColumnFont(true)]
        public int InsNo
        {
            get
            {
                // The entrust comes through the equity-cache reader, which is a different
                // IClientCacheReader from the one used below for stock and ETF data. A missing
                // entrust gives 0.
                ISpotEntrustCache entrust = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotEntrust.GetPK(CacheItem.EntrustSerialNo);
                if (entrust == null)
                    return 0;
                return entrust.InsId;
            }
        }
        [DisplayName("证券代码")]
        [ColumnFont(true)]
        [Browsable(true)]
        [ColumnWidth(80, -1, -1, true)]
        [ColumnColor(OSkinManager.ColorSetEnum.StockCode, OSkinManager.ColorSetEnum.None)]
        public string StockCode
        {
            get
            {
                return CacheItem.ReportCode;
            }
        }
        [DisplayName("证券名称")]
        [Browsable(true)]
        [ColumnWidth(80, -1, -1, true)]
        [ColumnColor(OSkinManager.ColorSetEnum.StockName, OSkinManager.ColorSetEnum.None)]
        public string StockName
        {
            get
            {
                // Only a non-empty name is kept in stockName, so while DataHelper returns null or
                // empty the lookup runs again on every read and the column shows an empty string.
                if (string.IsNullOrEmpty(stockName))
                {
                    stockName = DataHelper.GetStockName(CacheItem.MarketNo, CacheItem.ReportCode);
                    if (string.IsNullOrEmpty(stockName))
                        return string.Empty;
                    else
                        return stockName;
                }
                return stockName;
            }
        }
        private string stockName;
         
    private IEtfBaseInfoCache _etfBaseInfo;

        /// <summary>
        /// ETF基本信息缓存类
        /// </summary>
        [DisplayName("ETF基本信息缓存类")]
        [Browsable(false)]
        public IEtfBaseInfoCache EtfBase
        {
            get
            {
                // Fetched by market number and then report code, and reused until the field is
                // null or the entry reports IsNull.
                if (_etfBaseInfo == null || _etfBaseInfo.IsNull())
                {
                    _etfBaseInfo = GContext.Get<BRITEREX.Cache.IClientCacheReader>().EtfBaseInfo.GetPK(CacheItem.MarketNo, CacheItem.ReportCode);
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
               // Maps the report code: if an ETF record in the same market has EtfCode1 equal to
               // the deal's code, that record's ReportCode is used; otherwise the deal's own code
               // is used.
               IEtfBaseInfoCache etfBaseInfoCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().EtfBaseInfo.Find(p => p.MarketNo == CacheItem.MarketNo && p.EtfCode1 == CacheItem.ReportCode);
               if (null == etfBaseInfoCache || etfBaseInfoCache.IsNull())
               {
                   report_Code = CacheItem.ReportCode;
               }
               else
               {
                   report_Code = etfBaseInfoCache.ReportCode;
               }
               // The mapped code is used only when nothing usable is cached. A cached entry is
               // returned as it is, with its access time refreshed, although the Find above still
               // runs on each read.
               if (_etfBaseInfo2 == null || _etfBaseInfo2.IsNull())
               {                   
                   _etfBaseInfo2 = GContext.Get<BRITEREX.Cache.IClientCacheReader>().EtfBaseInfoQuery.GetPK(CacheItem.MarketNo, report_Code);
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
                    // Stock.GetPK takes the report code before the market number, the reverse of
                    // the ETF lookups.
                    _stock = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(CacheItem.ReportCode, CacheItem.MarketNo);
                }
                return _stock;
            }
        }
        [DisplayName("委托方向")]
        [EntrustDirectionCellColor]
        [ColumnWidth(80, -1, -1, true)]
        [Browsable(true)]
        [CellDictionary(610403)]
        public int EntrustDirect
        {
            get
            {
                return CacheItem.EntrustDirection;
            }
        }       
        [ColumnWidth(80, -1, -1, true)]
        [Browsable(true)]
        [ColumnFont(true)]
        [DisplayName("成交价格")]
        [CellNumberDisplayFormat(NumberDisplayFormat.custom, "{0:N3}")]
        [ColumnColor(OSkinManager.ColorSetEnum.DealPrice, OSkinManager.ColorSetEnum.None)]
        public double DealPrice
        {
            get
            {                
              return CacheItem.DealPrice;
            }
        }
        [ColumnWidth(80, -1, -1, true)]
        [Browsable(true)]
        [ColumnFont(true)]
        [DisplayName("成交数量")]
        [CellNumberDisplayFormat(NumberDisplayFormat.custom, "{0:N0}")]
        [ColumnColor(OSkinManager.ColorSetEnum.DealAmount, OSkinManager.ColorSetEnum.None)]
        public double DealNum
        {
            get
            {
               // For the listed stock types, and only for entrust directions 26 and 27, the
               // quantity is shown in ETF report units. For example, a DealAmount of 5000 with an
               // EtfReportUnit of 1000 shows 5, and a zero unit shows 0 instead of dividing. Any
               // other type or direction shows DealAmount unchanged.
               if (Stock.StockType == 55 || Stock.StockType == 58 || Stock.StockType == 57 || Stock.StockType == 82 || Stock.StockType == 83 || Stock.StockType == 84)
               {
                   if (EntrustDirect == 26  || EntrustDirect == 27 )
                   {
                       if (EtfBaseInfo2.EtfReportUnit != 0)
                       {
                           return CacheItem.DealAmount / EtfBaseInfo2.EtfReportUnit;
                       }
                    return 0;
                   }
               } 
                return CacheItem.DealAmount;

            }
        }
        [Browsable(true)]       
        [DisplayName("成交金额")]
        [ColumnFont(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.DealBalance, OSkinManager.ColorSetEnum.None)]
        [ColumnWidth(80, -1, -1, true)] 
        [CellNumberDisplayFormat(NumberDisplayFormat.custom, "{0:N2}")]
        public double DealAmount
        {
            get
            {                
              // The amount column reads DealBalance, while the quantity column above reads
              // DealAmount.
              return CacheItem.DealBalance;
            }
        }
        [Browsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.time)]
        [ColumnWidth(80, -1, -1, true)] 
        [DisplayName("成交时间")]       
        public  int DealTime
        {
            get
            {                
                 return CacheItem.DealTime;
            }
        }
        /// <summary>
        /// The grid shows the fund name by translating FundId through IFundCacheTable; AssetId and
        /// ComboId below are translated the same way through their own tables.
        /// </summary>
        [CellTranslate(typeof(IFundCacheTable), "FundName", "FundId")]
        [DisplayName("产品")]
        [Browsable(true)]
        [ColumnWidth(150, -1, -1, true)] 
        public int FundId
        {
            get
            {
                return CacheItem.FundId;
            }
        }
        [CellTranslate(typeof(IAssetCacheTable), "AssetName", "AssetId")]
        [DisplayName("单元")]
        [ColumnShowSupportComboFloor(false)]
        [Browsable(true)]
        [ColumnWidth(150, -1, -1, true)]
        public int AssetId
        {
            get
            {
                return CacheItem.AssetId;
            }
        }
        [ColumnShowSupportComboFloor(true)]
        [DisplayName("组合")]
        [Browsable(true)]
        [ColumnWidth(150, -1, -1, true)] 
        [CellTranslate(typeof(ICombiCacheTable), "CombiName", "ComboId")]
        public int ComboId
        {
            get
            {
                return CacheItem.CombiId;
            }
        }
        /// <summary>
        /// Not browsable, so it gets no grid column but can still be read from the row object.
        /// </summary>
        [DisplayName("委托批号")]
        [Browsable(false)]
        public int EntrustBatchNo
        {
            get
            {
                return CacheItem.BatchSerialNo;
            }
        }
        [DisplayName("委托序号")]
        [Browsable(false)]
        public int EntrustNo
        {
            get
            {
                return CacheItem.EntrustSerialNo;
            }
        }
        [DisplayName("策略方案号")]
        [Browsable(false)]
        public string SchemeNo
        {
            get
            {
                // Same entrust lookup as InsNo; a missing entrust gives an empty scheme code.
                ISpotEntrustCache entrust = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotEntrust.GetPK(CacheItem.EntrustSerialNo);
                if (entrust != null)
                    return entrust.SchemeCode;
                else
                  return "";
            }
        }
        /// <summary>
        /// Does nothing, since every column reads CacheItem when asked.
        /// </summary>
        public override void SetValue()
        {
           
        }
    }
}

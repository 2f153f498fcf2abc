/*
 * Shows one spot execution record as a node in a tree grid, keyed by its serial number and placed
 * under the group key supplied by the base model. Most columns read CacheItem directly. Fund,
 * asset, combination, market and stock details come from lookups in the global client cache, held
 * in private fields and fetched again while the held object is null or reports IsNull. Name
 * columns fall back to "-" or an empty string when no usable name is found, so missing reference
 * data never leaves a null in a cell.
 */
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using System.ComponentModel;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    public class DealViewEntity : CacheTreeModelForEquity<ISpotRealdealCache>, IDealViewEntity
    {
        /// <summary>
        /// These fields hold lookup results for the lazy getters below; each is replaced only while
        /// it is null or IsNull().
        /// </summary>
        private IFundCache _fundCache;
        private IAssetCache _assetCache;
        private ICombiCache _combiCache;
        private IMarketCache _marketCache;
        private IStockCache _stock;
        /// <summary>
        /// Caches the resolved stock name; it is filled only once a lookup returns a non-empty
        /// name.
        /// </summary>
        private string stockName;
        public override string PrimaryKey
        {
            // The execution serial number is the node key, so two records with the same serial
            // number would collide in the tree.
            get { return CacheItem.RealdealSerialNo.ToString(); }
        }

        public override string ParentKey
        {
            // Nodes are hung under the group key from the base model rather than under another
            // execution.
            get { return Groupkey; }
        }

        [DisplayName("成交序号")]
        [Browsable(true)]
        public string DealNo
        {
            get { return CacheItem.RealdealSerialNo.ToString(); }
        }

        [DisplayName("成交时间")]
        [Browsable(true)]
        public string DealTime
        {
            get
            {
                // The pattern is a custom numeric format: for an integer value it pads to six
                // digits and inserts colons, e.g. 93015 becomes "09:30:15".
                return CacheItem.DealTime.ToString("00:00:00");
            }
        }

        [Browsable(true)]
        [DisplayName("证券代码")]
        public string StockCode
        {
            get { return CacheItem.ReportCode; }
        }

        [Browsable(true)]
        [DisplayName("证券名称")]
        public string StockName
        {
            get
            {
                // An empty cached name triggers a new lookup on every read, so a stock that was
                // missing earlier is picked up once the stock cache has it.
                if(string.IsNullOrEmpty(stockName))
                {
                    stockName = DataHelper.GetStockName(CacheItem.MarketNo, CacheItem.ReportCode);
                    if(string.IsNullOrEmpty(stockName) == true)
                    {
                        // Turns a null lookup result into an empty string so the cell never shows
                        // null.
                        return string.Empty;
                    }
                    return stockName;
                }
                else
                    return stockName;
            }
        }

        [DisplayName("委托方向")]
        [Browsable(false)]
        public int EntrustDirect
        {
            get { return CacheItem.EntrustDirection; }
        }

        [Browsable(true)]
        [DisplayName("委托方向")]
        public string EntrustDirection
        {
            // The direction code becomes the string key for dictionary 610403, and that entry's
            // SubDicName is shown, as in the quotation row view.
            get { return GContext.Get<IClientCacheReader>().Dictionary.GetPK(610403, CacheItem.EntrustDirection.ToString()).SubDicName; }
        }

        [Browsable(true)]
        [DisplayName("成交价格")]
        public double DealPrice
        {
            get { return CacheItem.DealPrice; }
        }

        [DisplayName("成交数量")]
        [Browsable(true)]
        public double DealNum
        {
            get { return CacheItem.DealAmount; }
        }

        [DisplayName("成交金额")]
        [Browsable(true)]
        public double DealBalance
        {
            get { return CacheItem.DealBalance; }
        }

        [DisplayName("委托序号")]
        [Browsable(true)]
        public string EntrustNo
        {
            get { return CacheItem.EntrustSerialNo.ToString(); }
        }

        [Browsable(true)]
        [DisplayName("委托批号")]
        public string EntrustBatchNo
        {
            get { return CacheItem.BatchSerialNo.ToString(); }
        }

        [DisplayName("指令序号")]
        [Browsable(true)]
        public string InsID
        {
            get { return CacheItem.InsId.ToString(); }
        }

        [Browsable(false)]
        [DisplayName("产品")]
        public int FundId
        {
            get { return CacheItem.FundId; }
        }

        /// <summary>
        /// The hidden id columns carry TreeColumnShowSupportComboFloor flags (false here, true for
        /// CombiId), which the tree uses when deciding which id and name columns to show.
        /// </summary>
        [TreeColumnShowSupportComboFloor(false)]
        [Browsable(false)]
        [DisplayName("单元")]
        public int AssetId
        {
            get { return CacheItem.AssetId; }
        }

        [Browsable(false)]
        [DisplayName("组合")]
        [TreeColumnShowSupportComboFloor(true)]
        public int CombiId
        {
            get { return CacheItem.CombiId; }
        }

        [DisplayName("产品名称")]
        [Browsable(true)]
        public string FundName
        {
            get
            {
                // Whitespace-only names count as missing here, while CombiName and MarketName only
                // test for null or empty, so a whitespace combination name is shown as it is.
                if (FundCache == null || string.IsNullOrWhiteSpace(FundCache.FundName))
                {
                    return "-";
                }
                return FundCache.FundName;
            }
        }

        [Browsable(true)]
        [TreeColumnShowSupportComboFloor(false)]
        [DisplayName("单元名称")]
        public string AssetName
        {
            get
            {
                if (AssetCache == null || string.IsNullOrWhiteSpace(AssetCache.AssetName))
                {
                    return "-";
                }
                return AssetCache.AssetName;
            }
        }

        [TreeColumnShowSupportComboFloor(true)]
        [Browsable(true)]
        [DisplayName("组合名称")]
        public string CombiName
        {
            get
            {
                if (CombiCache == null || string.IsNullOrEmpty(CombiCache.CombiName))
                {
                    return "-";
                }
                return CombiCache.CombiName;
            }
        }

        [Browsable(false)]
        [DisplayName("市场代码")]
        public int MarketNo
        {
            get { return CacheItem.MarketNo; }
        }

        [DisplayName("市场名称")]
        [Browsable(false)]
        public string MarketName
        {
            get
            {
                if (MarketCache == null || string.IsNullOrEmpty(MarketCache.MarketName))
                {
                    return "-";
                }
                return MarketCache.MarketName;
            }
        }

        [Browsable(true)]
        [DisplayName("总费用")]
        public double TotalFee
        {
            get { return CacheItem.TotalFee; }
        }

        [Browsable(false)]
        [DisplayName("产品缓存")]
        public IFundCache FundCache
        {
            get
            {
                // The lookup is repeated while the cached object is null or IsNull(), so a
                // placeholder returned for an unknown FundId is queried again on later reads.
                if (_fundCache == null || _fundCache.IsNull())
                {
                    _fundCache = GContext.Get<IClientCacheReader>().Fund.GetPK(FundId);
                }
                return _fundCache;
            }
        }

        [Browsable(false)]
        [DisplayName("单元缓存")]
        public IAssetCache AssetCache
        {
            get
            {
                if (_assetCache == null || _assetCache.IsNull())
                {
                    _assetCache = GContext.Get<IClientCacheReader>().Asset.GetPK(AssetId);
                }
                return _assetCache;
            }
        }

        [DisplayName("组合缓存")]
        [Browsable(false)]
        public ICombiCache CombiCache
        {
            get
            {
                if (_combiCache == null || _combiCache.IsNull())
                {
                    _combiCache = GContext.Get<IClientCacheReader>().Combi.GetPK(CombiId);
                }
                return _combiCache;
            }
        }

        /// <summary>
        /// 市场缓存
        /// </summary>
        [Browsable(false)]
        [DisplayName("市场缓存")]
        public IMarketCache MarketCache
        {
            get
            {
                if (_marketCache == null || _marketCache.IsNull())
                {
                    // Looked up by MarketNo from CacheItem; the MarketName getter above depends on
                    // this and shows "-" when nothing usable comes back.
                    _marketCache = GContext.Get<IClientCacheReader>().Market.GetPK(MarketNo);
                }
                return _marketCache;
            }
        }

        /// <summary>
        /// 板块类型
        /// </summary>
        [TreeBrowsable(true)]
        [DisplayName("板块类型")]
        public string BoardBlockType
        {
            get
            {
                // The stock object is fetched lazily by market and untrimmed report code and
                // reused until it is null or IsNull().
                if(_stock == null || _stock.IsNull())
                {
                    _stock = CommFunc.getStockCache(MarketNo, StockCode);
                }
                // The board type text is built from the cached stock object, which may be null or
                // a null object if the lookup found nothing.
                return CommFunc.GetBoardBlockTypeStr(_stock);
            }
        }        

        
        /// <summary>
        /// Empty because each column is computed from CacheItem or the lookups above on every read.
        /// </summary>
        public override void SetValue()
        {
        }
    }
}

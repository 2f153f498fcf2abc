/*
 * Wraps one spot deal record from the client cache as a row for a grid or tree view, with each
 * property's display name and visibility set by attributes. Every deal value is read live from
 * CacheItem, cast to ISpotRealdealCache. Fund, asset, combi, market and stock records are fetched
 * through GContext's client cache reader and kept in fields. Each is fetched again while its field
 * is null or its IsNull() reports true. The fund, asset, combi and market name properties read
 * those cached records and show "--" when nothing usable comes back.
 */
using System.Collections.Generic;
using System.ComponentModel;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    public class SpotAllDealViewEntity : AbstractAllDealViewEntity, IAllDealViewEntity, ITreeModelForEquity
    {
        /// <summary>
        /// These fields are filled lazily by the properties further down and shared with the name
        /// properties that read them. A field is replaced only when it is null or its IsNull() is
        /// true, so a record that was found once is kept for the life of the row.
        /// </summary>
        IFundCache _fundCache;
        IAssetCache _assetCache;
        ICombiCache _combiCache;
        IMarketCache _marketCache;
        IStockCache _stock;
        /// <summary>
        /// Holds the stock name after the first lookup that returns text. An empty result is not
        /// stored, so StockName retries DataHelper.GetStockName on every read until a name appears.
        /// </summary>
        string stockName;

        /// <summary>
        /// Every deal property goes through this cast. If CacheItem holds another type, the cast
        /// throws InvalidCastException.
        /// </summary>
        public ISpotRealdealCache BaseCacheItem
        {
            get { return (ISpotRealdealCache)this.CacheItem; }
        }
        /// <summary>
        /// The row key is the deal serial number as text, so a serial of 1024 gives the key "1024".
        /// </summary>
        public override string PrimaryKey
        {
            get { return BaseCacheItem.RealdealSerialNo.ToString(); }
        }

        /// <summary>
        /// The parent row is whatever group key the base class holds, so rows nest under their
        /// group in the tree.
        /// </summary>
        public override string ParentKey
        {
            get { return base.Groupkey; }
        }




        /// <summary>
        /// This hidden integer twin of DealNo carries the same display name. Only the string form
        /// is browsable.
        /// </summary>
        [DisplayName("成交序号")]
        [Browsable(false)]
        public int DealNoInt
        {
            get
            {
                return BaseCacheItem.RealdealSerialNo;
            }
        }

        [DisplayName("成交序号")]
        [Browsable(true)]
        public string DealNo
        {
            get
            {
                return BaseCacheItem.RealdealSerialNo.ToString();
            }
        }

        [Browsable(true)]
        [DisplayName("成交时间")]
        public string DealTime
        {
            get
            {
                // The time is an int HHmmss, so it is shown with digit placeholders, for example
                // 93100 as "09:31:00".
                return BaseCacheItem.DealTime.ToString("00:00:00");
            }


        }
        [DisplayName("证券代码")]
        [Browsable(true)]
        public string StockCode
        {
            get
            {
                return BaseCacheItem.ReportCode;
            }
        }

        [Browsable(true)]
        [DisplayName("证券名称")]
        public string StockName
        {
            get
            {
                // The first read looks the name up by market number and report code. Later reads
                // return the stored text without another lookup.
                if (string.IsNullOrEmpty(stockName))
                {
                    stockName = DataHelper.GetStockName(BaseCacheItem.MarketNo, BaseCacheItem.ReportCode);
                    if (string.IsNullOrEmpty(stockName))
                    {
                        return string.Empty;
                    }
                    return stockName;
                }
                else
                {
                    return stockName;
                }
            }
        }

        [DisplayName("委托方向")]
        [Browsable(false)]
        public int EntrustDirect
        {
            get
            {
                return BaseCacheItem.EntrustDirection;
            }

        }
        [DisplayName("委托方向")]
        [Browsable(true)]
        public string EntrustDirection
        {
            get
            {
                // Turns the numeric direction into its dictionary text. It looks up the entry
                // keyed by the direction's string form, for example 1 as "1", under dictionary
                // number 610403 and returns SubDicName. The lookup runs on every read and is not
                // cached.
                return GContext.Get<IClientCacheReader>().Dictionary.GetPK(610403, BaseCacheItem.EntrustDirection.ToString(), false).SubDicName;
            }
        }

        [DisplayName("成交价格")]
        [Browsable(true)]
        public double DealPrice
        {
            get
            {
                return BaseCacheItem.DealPrice;
            }

        }


        [Browsable(true)]
        [DisplayName("成交数量")]
        public double DealNum
        {
            get
            {
                return BaseCacheItem.DealAmount;
            }
        }

        [Browsable(true)]
        [DisplayName("成交金额")]
        public double DealBalance
        {
            get
            {
                return BaseCacheItem.DealBalance;
            }
        }

        [Browsable(true)]
        [DisplayName("委托序号")]
        public string EntrustNo
        {
            get
            {
                return BaseCacheItem.EntrustSerialNo.ToString();
            }
        }

        [Browsable(true)]
        [DisplayName("委托批号")]
        public string EntrustBatchNo
        {
            get
            {
                return BaseCacheItem.BatchSerialNo.ToString();
            }
        }


        [DisplayName("指令序号")]
        [Browsable(true)]
        public string InsID
        {
            get
            {
                return BaseCacheItem.InsId.ToString();
            }
        }
        [DisplayName("产品")]
        [Browsable(false)]
        public int FundId
        {
            get { return BaseCacheItem.FundId; }
        }


        /// <summary>
        /// AssetId and AssetName carry TreeColumnShowSupportComboFloor(false), while CombiId and
        /// CombiName carry true, so the tree treats the two levels differently.
        /// </summary>
        [DisplayName("单元")]
        [TreeColumnShowSupportComboFloor(false)]
        [Browsable(false)]
        public int AssetId
        {
            get
            {
                return BaseCacheItem.AssetId;
            }
        }

        [TreeColumnShowSupportComboFloor(true)]
        [Browsable(false)]
        [DisplayName("组合")]
        public int CombiId
        {
            get
            {
                return BaseCacheItem.CombiId;
            }
        }

        #region 缓存引用类
        [Browsable(true)]
        [DisplayName("产品名称")]
        public string FundName
        {
            get
            {
                // A missing fund record or a blank name both give the "--" placeholder. FundName
                // and AssetName also treat whitespace-only names as blank. CombiName and
                // MarketName check only for null or empty.
                if (FundCache == null || string.IsNullOrWhiteSpace(FundCache.FundName))
                {
                    return "--";
                }

                return FundCache.FundName;
            }
        }

        [DisplayName("单元名称")]
        [TreeColumnShowSupportComboFloor(false)]
        [Browsable(true)]
        public string AssetName
        {
            get
            {
                if (AssetCache == null || string.IsNullOrWhiteSpace(AssetCache.AssetName))
                {
                    return "--";
                }
                return AssetCache.AssetName;
            }
        }
        [TreeColumnShowSupportComboFloor(true)]
        [DisplayName("组合名称")]
        [Browsable(true)]
        public string CombiName
        {
            get
            {
                if (CombiCache == null || string.IsNullOrEmpty(CombiCache.CombiName))
                {
                    return "--";
                }

                return CombiCache.CombiName;
            }
        }

        [DisplayName("市场代码")]
        [Browsable(false)]
        public int MarketNo
        {
            get
            {
                return BaseCacheItem.MarketNo;
            }
        }
        [DisplayName("市场名称")]
        [Browsable(false)]
        public string MarketName
        {
            get
            {
                if (MarketCache == null || string.IsNullOrEmpty(MarketCache.MarketName))
                {
                    return "--";
                }

                return MarketCache.MarketName;
            }
        }
        [DisplayName("总费用")]
        [Browsable(true)]
        public double TotalFee
        {
            get
            {
                return BaseCacheItem.TotalFee;
            }
        }
        #endregion

        #region 数据缓存
        [DisplayName("产品缓存")]
        [Browsable(false)]
        public IFundCache FundCache
        {
            get
            {
                // The record is fetched by FundId on first use and again whenever the stored one
                // reports IsNull(). The same pattern guards the asset, combi and market caches
                // below.
                if (_fundCache == null || _fundCache.IsNull())
                {
                    _fundCache = GContext.Get<IClientCacheReader>().Fund.GetPK(FundId, false);
                }

                return _fundCache;
            }
        }
        [DisplayName("单元缓存")]
        [Browsable(false)]
        public IAssetCache AssetCache
        {
            get
            {
                if (_assetCache == null || _assetCache.IsNull())
                {
                    _assetCache = GContext.Get<IClientCacheReader>().Asset.GetPK(AssetId, false);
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
                    _combiCache = GContext.Get<IClientCacheReader>().Combi.GetPK(CombiId, false);
                }

                return _combiCache;
            }
        }

        [DisplayName("市场缓存")]
        [Browsable(false)]
        public IMarketCache MarketCache
        {
            get
            {
                if (_marketCache == null || _marketCache.IsNull())
                {
                    _marketCache = GContext.Get<IClientCacheReader>().Market.GetPK(MarketNo, false);
                }

                return _marketCache;
            }
        }
        #endregion
        [DisplayName("板块类型")]
        [TreeBrowsable(true)]
        public string BoardBlockType
        {
            get
            {
                // The stock record is found from MarketNo and the report code through CommFunc and
                // then kept. The board type text itself is rebuilt from it on each read.
                if (_stock == null || _stock.IsNull())
                {
                    _stock = CommFunc.getStockCache(MarketNo, StockCode);
                }
                return CommFunc.GetBoardBlockTypeStr(_stock);
            }
        }

        /// <summary>
        /// Nothing needs copying here, because every property reads straight from CacheItem or the
        /// lazily filled fields.
        /// </summary>
        public override void SetValue()
        {
        }
        /// <summary>
        /// A fixed value of 3, hidden from the tree.
        /// </summary>
        [TreeBrowsable(false)]
        public int Scacle
        {
            get
            {
                return 3;
            }
        }
    }
}

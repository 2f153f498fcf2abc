/*
 * Wraps one fixed-income deal record from the client cache as a row for a tree or grid view, with
 * each column marked by DisplayName and Browsable attributes. Most columns read straight through
 * to the underlying record cast as IFixedRealDealCache. The fund, asset, combination, market and
 * stock records are fetched lazily from the client cache reader held by GContext, kept in private
 * fields, and fetched again whenever the held value is null or reports IsNull(). Name columns fall
 * back to "#" when no usable record or name is found. SetValue is empty, so every value is worked
 * out when its property is read.
 */
using System.Collections.Generic;
using BRITEREX.BizControlWF.GridControls;
using System.Drawing.Design;
using System.ComponentModel;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.Service;
using BRITEREX.Cache.DerCache;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// Row entity for a single deal; the base class supplies CacheItem and Groupkey, and the view
    /// reads the public properties as columns.
    /// </summary>
    public class FixedAllDealViewEntity: AbstractAllDealViewEntity, IAllDealViewEntity, ITreeModelForEquity
    {
        /// <summary>
        /// Memo fields filled by the matching cache properties below; each is refetched whenever it
        /// is null or its IsNull() returns true.
        /// </summary>
        private IFundCache _fundCache;
        private IAssetCache _assetCache;
        private ICombiCache _combiCache;
        private IMarketCache _marketCache;
		private IStockCache _stock;
        /// <summary>
        /// Holds the security name only after a lookup returns non-empty text; an empty result is
        /// not stored, so the next read tries the lookup again.
        /// </summary>
        private string stockName;

        public IFixedRealDealCache BaseCacheItem
        {
            // Reinterprets the base CacheItem as a fixed-income deal; if CacheItem holds another
            // type, the cast throws InvalidCastException.
            get { return (IFixedRealDealCache)CacheItem; }
        }
        /// <summary>
        /// 主键(唯一标识)
        /// </summary>
        public override string PrimaryKey
        {
            // Uses the deal serial number as the unique row key, the same value that DealNo shows.
            get { return BaseCacheItem.RealdealSerialNo.ToString(); }
        }
        /// <summary>
        /// 父主键
        /// </summary>
        public override string ParentKey
        {
            // The group key from the base class ties this row to its parent node in the tree.
            get { return Groupkey; }
        }
        /// <summary>
        /// 成交序号
        /// </summary>
        [DisplayName("成交序号")]
        [Browsable(false)]
        public int DealNoInt
        {
            get
            {
                // Hidden integer form of the serial number that DealNo shows as text.
                return BaseCacheItem.RealdealSerialNo;
            }
        }
        /// <summary>
        /// 成交序号
        /// </summary>
        [DisplayName("成交序号")]
        [Browsable(true)]
        public string DealNo
        {
            get
            {
                return BaseCacheItem.RealdealSerialNo.ToString();
            }
        }
        /// <summary>
        /// 成交时间
        /// </summary>
        [DisplayName("成交时间")]
        [Browsable(true)]
        public string DealTime
        {
            get
            {
                // The "00:00:00" pattern is a custom numeric format: it pads the number to six
                // digits and inserts colons, so 93015 becomes "09:30:15" and 143000 becomes
                // "14:30:00".
                return BaseCacheItem.DealTime.ToString("00:00:00");
            }
        }
        /// <summary>
        /// 证券代码
        /// </summary>
        [DisplayName("证券代码")]
        [Browsable(true)]
        public string StockCode
        {
            get
            {
                return BaseCacheItem.ReportCode;
            }
        }
        /// <summary>
        /// 证券名称
        /// </summary>
		[DisplayName("证券名称")]
        [Browsable(true)]
        public string StockName
        {
            get
            { 
				 // Only the first successful read pays for the DataHelper lookup by market number
				 // and report code; callers get string.Empty rather than null when no name is
				 // found.
				 if (string.IsNullOrEmpty(stockName))
                {
                    stockName = DataHelper.GetStockName(BaseCacheItem.MarketNo, BaseCacheItem.ReportCode);
                    if (string.IsNullOrEmpty(stockName))
                    {
                        return string.Empty;
                    }
                    else
                    {
                        return stockName;
                    }
                }
                else
                {
                    return stockName;
                }
            }
        }
        /// <summary>
        /// 买卖方向
        /// </summary>
		[DisplayName("委托方向")]
		[Browsable(false)]
        public int EntrustDirect
        {
            get
            {
                // Raw direction code, hidden from the grid; EntrustDirection turns the same code
                // into text.
                return BaseCacheItem.EntrustDirection;
            }
        }

		/// <summary>
        /// 买卖方向
        /// </summary>
		[DisplayName("委托方向")]
		[Browsable(true)]
        public string EntrustDirection
        {
            get 
            {
                // Looks up the direction code as a string in the client cache dictionary under the
                // fixed dictionary number used here and shows its SubDicName; the lookup runs
                // again on every read.
                return GContext.Get<IClientCacheReader>().Dictionary.GetPK(610403, BaseCacheItem.EntrustDirection.ToString(), false).SubDicName; 
            }
        }
        /// <summary>
        /// 成交价格
        /// </summary>
		[DisplayName("成交价格")]
		[Browsable(true)]
        public double DealPrice
        {
            get
            {
               
                return BaseCacheItem.DealPrice;
            }
        }
        /// <summary>
        /// 成交数量
        /// </summary>
		[DisplayName("成交数量")]
		[Browsable(true)]
        public double DealNum
        {
            get
            { 
               
                return BaseCacheItem.DealAmount;
            }
        }

		/// <summary>
        /// 成交金额
        /// </summary>
		[DisplayName("成交金额")]
		[Browsable(true)]
        public double DealBalance
        {
            get
            {
                return BaseCacheItem.DealBalance;
            }
        }
        /// <summary>
        /// 委托序号
        /// </summary>
		[DisplayName("委托序号")]
		[Browsable(true)]
        public string EntrustNo
        {
            get
            {
				// Entrust serial number and batch number are shown as text, copied from the record
				// with ToString.
				return BaseCacheItem.EntrustSerialNo.ToString();
            }
        }
        /// <summary>
        /// 委托批号
        /// </summary>
		[DisplayName("委托批号")]
		[Browsable(true)]
        public string EntrustBatchNo
        {
            get
            {
                return BaseCacheItem.BatchSerialNo.ToString();
            }
        }
       
           /// <summary>
        /// 指令序号
        /// </summary>
        [DisplayName("指令序号")]
        [Browsable(true)]
        public string InsID
        {
            // Instruction id from the record, shown as text.
            get { return BaseCacheItem.InsId.ToString(); }
        }
        /// <summary>
        /// 产品Id
        /// </summary>
		[DisplayName("产品")]
		[Browsable(false)]
        public int FundId
        {
            get
            {
                // Key used by FundCache to find the fund record that FundName reads.
                return BaseCacheItem.FundId;
            }
        }
        /// <summary>
        /// 单元Id
        /// </summary>
		[DisplayName("单元")]
		[TreeColumnShowSupportComboFloor(false)]
		[Browsable(false)]
        public int AssetId
        {
            get
            {
                // Key used by AssetCache to find the asset record that AssetName reads.
                return BaseCacheItem.AssetId;
            }
        }
        /// <summary>
        /// 组合Id
        /// </summary>
		[DisplayName("组合")]
		[TreeColumnShowSupportComboFloor(true)]
		[Browsable(false)]
        public int CombiId
        {
            get
            {
                // Key used by CombiCache to find the combination record that CombiName reads.
                return BaseCacheItem.CombiId;
            }
        }
        /// <summary>
        /// 产品
        /// </summary>
		[DisplayName("产品名称")]
		[Browsable(true)]
        public string FundName
        {
            get
            {
                // Shows "#" when the fund record is missing or its name is null, empty or only
                // whitespace.
                if (FundCache == null || string.IsNullOrWhiteSpace(FundCache.FundName))
                {
                    return "#";
                }
                else
                {
                    return FundCache.FundName;
                }
            }
        }
        /// <summary>
        /// 单元
        /// </summary>
		[DisplayName("单元名称")]
		[TreeColumnShowSupportComboFloor(false)]
		[Browsable(true)]
        public string AssetName
        {
            get
            {
                // Same "#" fallback as FundName, including whitespace-only names.
                if (AssetCache == null || string.IsNullOrWhiteSpace(AssetCache.AssetName))
                {
                    return "#";
                }
                else
                {
                    return AssetCache.AssetName;
                }
            }
        }
        /// <summary>
        /// 组合
        /// </summary>
		[DisplayName("组合名称")]
		[TreeColumnShowSupportComboFloor(true)]
        [Browsable(true)]
        public string CombiName
        {
            get
            {
                // Unlike the fund and asset names, this check uses IsNullOrEmpty, so a
                // whitespace-only combination name is shown as it is rather than as "#".
                if (CombiCache == null || string.IsNullOrEmpty(CombiCache.CombiName))
                {
                    return "#";
                }
                else
                {
                    return CombiCache.CombiName;
                }
            }
        }
        /// <summary>
        /// 市场代码
        /// </summary>
		[DisplayName("市场代码")]
		[Browsable(false)]
        public int MarketNo
        {
            get
            {
                return BaseCacheItem.MarketNo;
            }
        }
        /// <summary>
        /// 市场
        /// </summary>
		[DisplayName("市场名称")]
        [Browsable(false)]
        public string MarketName
        {
            get
            {
                // Uses IsNullOrEmpty like CombiName; the record comes from MarketCache, keyed by
                // MarketNo.
                if (MarketCache == null || string.IsNullOrEmpty(MarketCache.MarketName))
                {
                    return "#";
                }
                else
                {
                    return MarketCache.MarketName;
                }
            }
        }
        /// <summary>
        /// 成交费用
        /// </summary>
		[DisplayName("总费用")]
		[Browsable(true)]
        public double TotalFee
        {
            get
            {
                // Total fee is passed through from the record without any rounding.
                return BaseCacheItem.TotalFee;
            }
        }
        /// <summary>
        /// 产品
        /// </summary>
        [DisplayName("产品缓存")]
        [Browsable(false)]
        public IFundCache FundCache
        {
            get
            {
                // Fetches the fund by FundId only when nothing usable is held, then reuses it; the
                // false argument is passed to GetPK unchanged on each fetch.
                if (_fundCache == null || _fundCache.IsNull())
                {
                    _fundCache = GContext.Get<IClientCacheReader>().Fund.GetPK(FundId, false);
                }
                return _fundCache;
            }
        }
        /// <summary>
        /// 单元
        /// </summary>
        [DisplayName("单元缓存")]
        [Browsable(false)]
        public IAssetCache AssetCache
        {
            get
            {
                if (_assetCache == null || _assetCache.IsNull())
                {
                    // Same lazy fetch-and-keep pattern as FundCache, keyed by AssetId.
                    _assetCache = GContext.Get<IClientCacheReader>().Asset.GetPK(AssetId, false);
                }
                return _assetCache;
            }
        }
        /// <summary>
        /// 组合
        /// </summary>
        [DisplayName("组合缓存")]
        [Browsable(false)]
        public ICombiCache CombiCache
        {
            get
            {
                if (_combiCache == null || _combiCache.IsNull())
                {
                    // Same lazy fetch-and-keep pattern, keyed by CombiId.
                    _combiCache = GContext.Get<IClientCacheReader>().Combi.GetPK(CombiId, false);
                }
                return _combiCache;
            }
        }
        /// <summary>
        /// 市场
        /// </summary>
        [DisplayName("市场缓存")]
        [Browsable(false)]
        public IMarketCache MarketCache
        {
            get
            {
                if (_marketCache == null || _marketCache.IsNull())
                {
                    // Same lazy fetch-and-keep pattern, keyed by MarketNo.
                    _marketCache = GContext.Get<IClientCacheReader>().Market.GetPK(MarketNo, false);
                }
                return _marketCache;
            }
        }
        /// <summary>
        /// 板块类型
        /// </summary>
		[DisplayName("板块类型")]
		[TreeBrowsable(true)]
        public string BoardBlockType
        {
            get
            {
                if (_stock == null || _stock.IsNull())
                {
                    // The stock record is found by market number and report code through CommFunc
                    // and kept in _stock for later reads; the board type text is rebuilt from it
                    // on every read.
                    _stock = CommFunc.getStockCache(MarketNo, StockCode);
                }
				return CommFunc.GetBoardBlockTypeStr(_stock);
            }
        }
		/// <summary>
        /// 设置需要展示数据的值
        /// </summary>
        public override void SetValue()
        {
        }
		/// <summary>
        /// 标的物小数点后位数
        /// </summary>
        [TreeBrowsable(false)]
        public int Scacle
        {
            get
            {
                // Fixed at three decimal places for every row, whatever the security.
                return 3;
            }
        }
    }
}

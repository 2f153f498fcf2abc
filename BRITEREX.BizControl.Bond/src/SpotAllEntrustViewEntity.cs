/*
 * Wraps one spot entrust record from the cache as a row for a tree grid, exposing its fields as
 * properties whose attributes set column title, visibility, font, number format and progress-bar
 * display. Most values read straight through CacheItem, while names and labels are looked up on
 * each read, either from the client cache reader (dictionary codes for direction, status and price
 * type) or from fund, asset, combination, stock and ETF cache references that are filled on first
 * use and kept in private fields. Those references are fetched again whenever they are null or
 * report IsNull, so a missing entry is retried on the next read. Quantities for a fixed set of
 * stock types with entrust direction 26 or 27 are divided by the ETF report unit from EtfBase2.
 * The unqualified IClientCacheReader is aliased to the general cache reader, so the deal and
 * scheme lookups name the equity cache reader in full.
 */
using System.Collections.Generic;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 现货全部委托实体
    /// </summary>
    public class SpotAllEntrustViewEntity : AbstractAllEntrustViewEntity, IAllEntrustViewEntity, ITreeModelForEquity
    {
        #region 缓存

        /// <summary>
        /// Cache references filled on first read by the matching property getters and re-fetched
        /// while they are null or report IsNull.
        /// </summary>
        private IFundCache _fundCache;
        private IAssetCache _assetCache;
        private ICombiCache _combiCache;
        private IEtfBaseInfoCache _etfBaseInfo;
        private IEtfBaseInfoQueryCache _etfBaseInfo2;
        private IStockCache _stock;
        /// <summary>
        /// Filled by StockCache through CommFunc, apart from _stock, which Stock fills through the
        /// client cache reader; the two are never shared.
        /// </summary>
        private IStockCache localStockCache;
        /// <summary>
        /// Holds the security name after a non-empty lookup; while it stays empty, every read of
        /// StockName repeats the lookup.
        /// </summary>
        private string stockName;

        #endregion 缓存

        /// <summary>
        /// 获取缓存
        /// </summary>
        public new ISpotEntrustCache CacheItem
        {
            // Casts the base item on every read, so the base must hold an ISpotEntrustCache; any
            // other type throws InvalidCastException here.
            get { return (ISpotEntrustCache)base.CacheItem; }
        }

        /// <summary>
        /// 工具类中 当前注册类型Labl的 关键字
        /// </summary>
        public override string PrimaryKey
        {
            // Joins the three numbers with no separator, e.g. batch 12, entrust 345 and daily
            // index 6 give "123456".
            get { return string.Format(@"{0}{1}{2}", CacheItem.BatchSerialNo, CacheItem.EntrustSerialNo, CacheItem.IndexDailyModify); }
        }


        /// <summary>
        /// 工具类中 当前注册类型Bind的 关键字
        /// </summary>
        public override string ParentKey
        { get { return Groupkey; } }

        /// <summary>
        /// 委托批号
        /// </summary>
        [TreeColumnFont(true)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("委托批号")]
        public int BatchSerialNo
        { get { return CacheItem.BatchSerialNo; } }

        /// <summary>
        /// 委托序号
        /// </summary>
        [TreeColumnFont(true)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("委托序号")]
        public int EntrustId
        { get { return CacheItem.EntrustSerialNo; } }

        /// <summary>
        /// 指令序号
        /// </summary>
        [System.ComponentModel.DisplayName("指令序号")]
        [TreeColumnFont(true)]
        [System.ComponentModel.Browsable(true)]
        public int InsId
        {
            get { return CacheItem.InsId; }
        }

        /// <summary>
        /// 指令序号
        /// </summary>
        [System.ComponentModel.DisplayName("指令序号")]
        [System.ComponentModel.Browsable(false)]
        public int InsStockId
        {
            get { return CacheItem.InsStockId; }
        }

        /// <summary>
        /// 产品编号
        /// </summary>
        [System.ComponentModel.DisplayName("产品编号")]
        [System.ComponentModel.Browsable(false)]
        public int FundId
        { get { return CacheItem.FundId; } }

        /// <summary>
        /// 单元编号
        /// </summary>
        [System.ComponentModel.DisplayName("单元编号")]
        [System.ComponentModel.Browsable(false)]
        public int AssetId
        { get { return CacheItem.AssetId; } }

        /// <summary>
        /// 组合
        /// </summary>
        [System.ComponentModel.DisplayName("组合")]
        [System.ComponentModel.Browsable(false)]
        public int CombiId
        { get { return CacheItem.CombiId; } }

        /// <summary>
        /// ETF篮子
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("ETF基本信息缓存类")]
        public IEtfBaseInfoCache EtfBase
        {
            get
            {
                // Looked up once by market and report code, then reused until the reference is
                // null or reports IsNull.
                if (_etfBaseInfo == null || _etfBaseInfo.IsNull())
                {
                    _etfBaseInfo = GContext.Get<IClientCacheReader>().
                        EtfBaseInfo.GetPK(MarketNo, ReportCode, false);
                }
                return _etfBaseInfo;
            }
        }

        /// <summary>
        /// ETF篮子
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("ETF基本信息缓存类")]
        public IEtfBaseInfoQueryCache EtfBase2
        {
            get
            {
                string Etfcode = "";
                // Searches the ETF base info for an entry whose EtfCode1 equals this row's report
                // code; a match supplies the code used for the query cache.
                var etf = GlobalContext.GContext.Get<IClientCacheReader>().EtfBaseInfo.Find(p => p.MarketNo == MarketNo && p.EtfCode1 == ReportCode);
                // With no match, the row's own report code is used as the ETF code.
                if (etf == null || etf.IsNull())
                {
                    Etfcode = this.ReportCode;
                }
                else
                {
                    Etfcode = etf.ReportCode;
                }
                // The code worked out above is used only when the query cache is fetched; once one
                // is held, the code is ignored and only its access time is refreshed.
                if (_etfBaseInfo2 == null || _etfBaseInfo2.IsNull())
                {
                    _etfBaseInfo2 = GContext.Get<IClientCacheReader>().
                        EtfBaseInfoQuery.GetPK(MarketNo, Etfcode, true);
                }
                else
                {
                    _etfBaseInfo2.RefreshAccessTime();
                }
                return _etfBaseInfo2;
            }
        }

        /// <summary>
        /// 股票缓存
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("证券资料缓存类")]
        public IStockCache Stock
        {
            get
            {
                // Stock is looked up by report code then market number, the argument order this
                // reader's GetPK takes.
                if (_stock == null || _stock.IsNull())
                {
                    _stock = GContext.Get<IClientCacheReader>().
                        Stock.GetPK(ReportCode, MarketNo, false);
                }
                return _stock;
            }
        }

        /// <summary>
        /// 产品名称
        /// </summary>
        [System.ComponentModel.DisplayName("产品")]
        [System.ComponentModel.Browsable(true)]
        public string FundName
        {
            get
            {
                // A missing fund or a blank name both show as an empty cell.
                if (FundCache == null || string.IsNullOrWhiteSpace(FundCache.FundName))
                {
                    return string.Empty;
                }
                return FundCache.FundName;
            }
        }

        /// <summary>
        /// 单元名称
        /// </summary>
        [System.ComponentModel.DisplayName("单元")]
        [System.ComponentModel.Browsable(true)]
        [TreeColumnShowSupportComboFloor(false)]
        public string AssetName
        {
            get
            {
                // A missing asset or a blank name both show as an empty cell.
                if (AssetCache == null || string.IsNullOrWhiteSpace(AssetCache.AssetName))
                {
                    return string.Empty;
                }
                return AssetCache.AssetName;
            }
        }

        /// <summary>
        /// 组合名称
        /// </summary>
        [TreeColumnShowSupportComboFloor(true)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("组合")]
        public string CombiName
        {
            get
            {
                // Uses IsNullOrEmpty, so a name made only of whitespace is shown as it is, unlike
                // FundName and AssetName.
                if (CombiCache == null || string.IsNullOrEmpty(CombiCache.CombiName))
                {
                    return string.Empty;
                }
                return CombiCache.CombiName;
            }
        }

        /// <summary>
        /// ReportCode
        /// </summary>
        [TreeColumnFont(true)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("证券代码")]
        public string ReportCode
        {
            get
            {
                return CacheItem.ReportCode;
            }
        }

        /// <summary>
        /// 委托方向
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("委托方向")]
        public string EntrustDirection
        {
            get
            {
                // Translates the numeric direction into its dictionary label by passing it as a
                // string key under dictionary 610403.
                return GContext.Get<IClientCacheReader>().
                    Dictionary.GetPK(610403, CacheItem.EntrustDirection.ToString(), false).SubDicName;
            }
        }

        /// <summary>
        /// 证券名称
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("证券名称")]
        public string StockName
        {
            get
            {
                // The stored name is only replaced while it is empty, so a non-empty name is never
                // refreshed for this row.
                if (string.IsNullOrEmpty(stockName))
                {
                    stockName = EquityCommon.DataHelper.
                        GetStockName(CacheItem.MarketNo, CacheItem.ReportCode);
                    // An empty or null result is returned as an empty string and leaves the field
                    // unset, so the lookup is tried again next time.
                    if (string.IsNullOrEmpty(stockName))
                    {
                        return string.Empty;
                    }
                    return stockName;
                }
                return stockName;
            }
        }

        /// <summary>
        /// 委托方向
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("委托方向")]
        [EntrustDirectionCellColor]
        public int EntrustDirect
        { get { return CacheItem.EntrustDirection; } }

        /// <summary>
        /// 市场代码
        /// </summary>
        [System.ComponentModel.DisplayName("市场代码")]
        [System.ComponentModel.Browsable(false)]
        public int MarketNo
        {
            get { return CacheItem.MarketNo; }
        }

        /// <summary>
        /// 挂单数量
        /// </summary>
        [CellNumberDisplayFormat(NumberDisplayFormat.Thousands_No, "{0:N0}", RoundMode.ToZero)]
        [TreeColumnFont(true)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("挂单数量")]
        public double PendingNum
        {
            get
            {
                double pNum = 0;
                // Compares the dictionary label of the status, not the raw status character,
                // against "U"; such rows show no pending quantity.
                if (Status == "U")
                {
                    pNum = 0;
                }
                else
                {
                    // Remaining quantity is entrusted minus cancelled minus dealt, e.g. 10000 −
                    // 2000 − 3000 = 5000.
                    pNum = CacheItem.EntrustAmount - CacheItem.CancelAmount - CacheItem.TotalDealAmount;
                    // The same stock types and directions are tested in amount(), so both lists
                    // must change together to keep pending, entrust and deal quantities in the
                    // same unit.
                    if (Stock.StockType == 55 || Stock.StockType == 58 || Stock.StockType == 57 || Stock.StockType == 82 || Stock.StockType == 83 || Stock.StockType == 84)
                    {
                        if (EntrustDirect == 26 || EntrustDirect == 27)
                        {
                            // With a report unit of 1000 the pending 5000 shows as 5; a unit of 0
                            // gives 0 instead of dividing by zero.
                            pNum = EtfBase2.EtfReportUnit == 0 ? 0 : pNum / EtfBase2.EtfReportUnit;
                        }
                    }
                }
                // Reading Status, Stock and EtfBase2 here may each trigger a cache lookup, so this
                // getter costs several lookups per call.
                return pNum;
            }
        }

        /// <summary>
        /// 委托数量
        /// </summary>
        [CellNumberDisplayFormat(NumberDisplayFormat.Thousands_No, "{0:N0}", RoundMode.ToZero)]
        [TreeColumnFont(true)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("委托数量")]
        public double EntrustAmount
        {
            // The code "12" picks the entrusted quantity in amount(); every other code picks the
            // dealt quantity.
            get { return amount("12"); }
        }

        /// <summary>
        /// 公共方法
        /// </summary>
        private double amount(string type)
        {
            // The selector only tests for "12", so DealAmount's "16" and any other string all take
            // the dealt branch.
            double amount = 0.0;
            if (type == "12")
            {

                amount = CacheItem.EntrustAmount;
            }
            else
            {
                amount = CacheItem.TotalDealAmount;

            }

            // For the listed stock types with direction 26 or 27 the quantity is divided by the
            // ETF report unit, e.g. 30000 with unit 10000 shows 3; other rows return the raw
            // quantity.
            if (Stock.StockType == 55 || Stock.StockType == 58 || Stock.StockType == 57 || Stock.StockType == 82 || Stock.StockType == 83 || Stock.StockType == 84)
            {
                if (EntrustDirect == 26 || EntrustDirect == 27)
                {
                    // A report unit of 0 yields 0 rather than a division by zero.
                    return  EtfBase2.EtfReportUnit != 0 ? amount / EtfBase2.EtfReportUnit:0;
                }
            }

            return amount;
        }

        /// <summary>
        /// 委托价格
        /// </summary>
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.Thousands_No, "{0:N3}", RoundMode.ToZero)]
        [TreeColumnFont(true)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("委托价格")]
        public double EntrustPrice
        { get { return CacheItem.EntrustPrice; } }

        /// <summary>
        /// 成交数量
        /// </summary>
        [CellNumberDisplayFormat(NumberDisplayFormat.Thousands_No, "{0:N0}", RoundMode.ToZero)]
        [TreeColumnFont(true)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("成交数量")]
        public double DealAmount
        { get { return amount("16"); } }

        /// <summary>
        /// 委托金额
        /// </summary>
        [CellNumberDisplayFormat(NumberDisplayFormat.Thousands_No, "{0:N2}", RoundMode.ToZero)]
        [TreeColumnFont(true)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("委托金额")]
        public double EntrustBalance
        { get { return CacheItem.EntrustBalance; } }

        /// <summary>
        /// 成交金额
        /// </summary>
        [CellNumberDisplayFormat(NumberDisplayFormat.Thousands_No, "{0:N2}", RoundMode.ToZero)]
        [TreeColumnFont(true)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("成交金额")]
        public double DealBalance
        { get { return CacheItem.TotalDealBalance; } }


        /// <summary>
        /// 成交均价
        /// </summary>
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.Thousands_No, "{0:N3}", RoundMode.ToZero)]
        [TreeColumnFont(true)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("成交均价")]
        public double DealAvgPrice
        {
            get
            {
                // Reads the deal records for this entrust serial number from the equity cache
                // reader, not the aliased general reader.
                List<ISpotRealdealCache> templst = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotRealdeal.Get4(this.CacheItem.EntrustSerialNo);
                double dealAmount = 0d;
                double dealban = 0d;
                // Builds a volume-weighted average: deals of 100 at 10.0 and 300 at 10.4 give
                // (1000 + 3120) / 400 = 10.3.
                for (int i = 0; i < templst.Count; i++)
                {
                    dealban += templst[i].DealAmount * templst[i].DealPrice;
                    dealAmount += templst[i].DealAmount;
                }
                // When no quantity has been dealt, including an empty deal list, the average is 0
                // instead of a division by zero.
                if(InsComm.DoubleEqualZero(dealAmount))
                    return 0;

                return dealban / dealAmount;
                
            }
        }

        /// <summary>
        /// 成交进度
        /// </summary>
        [CellNumberDisplayFormat(NumberDisplayFormat.Thousands_No, "{0:P2}", RoundMode.ToZero)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("成交进度")]
        [TreeColumnFont(true)]
        public double DealProcess
        {
            get
            {
                // An entrust amount of 0 gives 0 progress; otherwise the dealt/entrusted ratio
                // comes from NumberHelper with 2 decimals and the given round mode.
                return CacheItem.EntrustAmount == 0 ? 0 : NumberHelper.DoubleDivision(CacheItem.TotalDealAmount, CacheItem.EntrustAmount, 2, RoundMode.ToBigThanBoth);
            }
        }

        /// <summary>
        /// 成交进度
        /// </summary>
        [System.ComponentModel.DisplayName("成交进度")]
        [TreeColumnProgressBar(true, 0, 100)]
        [System.ComponentModel.Browsable(true)]
        public int DealRatio
        {
            get {
                // Turns the 0–1 ratio into a 0–100 value for the progress bar; the cast drops any
                // fraction.
                int result = (int)(DealProcess * 100);
                // If some quantity has been dealt but the ratio still comes out as 0, shows 1 so
                // the bar is not empty for a partly dealt entrust.
                if (result == 0 && CacheItem.TotalDealAmount > 0)
                {
                    result = 1;
                }
                return result;
            }
        }

        /// <summary>
        /// 委托状态
        /// </summary>
        [System.ComponentModel.DisplayName("委托状态")]
        [System.ComponentModel.Browsable(true)]
        public string Status
        {
            get
            {
                // Translates the status character into its dictionary label under dictionary
                // 40102; PendingNum compares this label.
                return GContext.Get<IClientCacheReader>().
                    Dictionary.GetPK(40102, CacheItem.EntrustStatus.ToString(), false).SubDicName;
            }
        }

        /// <summary>
        /// 委托状态图标
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("委托状态")]
        public char StatusImage
        {
            // Gives the raw status character, which the grid shows in the status column in place
            // of the label.
            get { return CacheItem.EntrustStatus; }
        }

        /// <summary>
        /// 价格类型ID
        /// </summary>
        [System.ComponentModel.DisplayName("价格类型ID")]
        [System.ComponentModel.Browsable(false)]
        public char PriceTypeID
        {
            get
            {
                return CacheItem.EntrustPriceType;
            }
        }

        /// <summary>
        /// 价格类型
        /// </summary>
        [CellDictionary(610088, new string[] { }, new string[] { })]
        [System.ComponentModel.DisplayName("价格类型")]
        [System.ComponentModel.Browsable(true)]
        public string Pricetype
        {
            get
            {
                // Translates the price type character into its label under dictionary 610088, the
                // same dictionary named in the CellDictionary attribute.
                return GContext.Get<IClientCacheReader>().
                        Dictionary.GetPK(610088, CacheItem.EntrustPriceType.ToString(), false).SubDicName;
            }
        }

        /// <summary>
        /// 委托时间
        /// </summary>
        [CellNumberDisplayFormat(NumberDisplayFormat.MarketValue, "{0:N2}", RoundMode.ToZero)]
        [TreeColumnFont(true)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("委托时间")]
        public string EntrustTime
        { get { return CacheItem.EntrustTime.ToString("HH:mm:ss"); } }

        /// <summary>
        /// 方案编号
        /// </summary>
        [System.ComponentModel.DisplayName("策略方案号")]
        [System.ComponentModel.Browsable(false)]
        public string SchemeNo
        {
            get
            {
                // Looks the entrust up again by serial number in the equity cache; when it is not
                // found the scheme code is an empty string.
                var schemeNo = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotEntrust.GetPK(CacheItem.EntrustSerialNo, false);
                if (schemeNo != null)
                {
                    return schemeNo.SchemeCode;
                }
                return "";
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [System.ComponentModel.DisplayName("备注")]
        [System.ComponentModel.Browsable(false)]
        public string Note
        {
            // The revoke cause is what is shown as the note.
            get { return CacheItem.RevokeCause; }
        }

        /// <summary>
        /// 板块类型
        /// </summary>
        [System.ComponentModel.DisplayName("板块类型")]
        [System.ComponentModel.Browsable(true)]
        public string BoardBlockType
        { get
        {
            // Uses StockCache, the CommFunc-based lookup, rather than Stock, so the board type and
            // the quantity logic can read different cache entries.
            return CommFunc.GetBoardBlockTypeStr(this.StockCache);
        } }



        #region 缓存运行用
        /// <summary>
        /// 产品缓存
        /// </summary>
        [System.ComponentModel.DisplayName("产品缓存")]
        [System.ComponentModel.Browsable(false)]
        public IFundCache FundCache
        {
            get
            {
                if (_fundCache == null || _fundCache.IsNull())
                {
                    // Fetched by the fund id from CacheItem and reused until null or IsNull, which
                    // FundName relies on to avoid a lookup per read.
                    _fundCache = GContext.Get<IClientCacheReader>().Fund.GetPK(this.FundId, false);
                }
                return _fundCache;
            }
        }

        /// <summary>
        /// 单元缓存
        /// </summary>
        [System.ComponentModel.DisplayName("单元缓存")]
        [System.ComponentModel.Browsable(false)]
        public IAssetCache AssetCache
        {
            get
            {
                if (_assetCache == null || _assetCache.IsNull())
                {
                    // Fetched by the asset id from CacheItem and reused until null or IsNull;
                    // AssetName reads through this.
                    _assetCache = GContext.Get<IClientCacheReader>().Asset.GetPK(this.AssetId, false);
                }
                return _assetCache;
            }
        }

        /// <summary>
        /// 组合缓存
        /// </summary>
        [System.ComponentModel.DisplayName("组合缓存")]
        [System.ComponentModel.Browsable(false)]
        public ICombiCache CombiCache
        {
            get
            {
                if (_combiCache == null || _combiCache.IsNull())
                {
                    // Fetched by the combination id from CacheItem and reused until null or
                    // IsNull; CombiName reads through this.
                    _combiCache = GContext.Get<IClientCacheReader>().Combi.GetPK(this.CombiId, false);
                }
                return _combiCache;
            }
        }

        /// <summary>
        /// 股票缓存
        /// </summary>
        
        [System.ComponentModel.DisplayName("证券缓存")]
        [System.ComponentModel.Browsable(false)]
        public IStockCache StockCache
        {
            get
            {
                if (localStockCache == null || localStockCache.IsNull())
                {
                    // Takes market number first and report code second, the reverse of the order
                    // Stock passes to the client cache reader.
                    localStockCache = CommFunc.getStockCache(this.MarketNo,this.ReportCode);
                }
                return localStockCache;
            }
        }

        #endregion 缓存运行用

        /// <summary>
        /// 委托价格的数据小数点保留位数
        /// </summary>
        [TreeBrowsable(false)]
        public int EntrustPriceScale
        {
            // Fixed at 3 decimals, matching the "{0:N3}" format on EntrustPrice.
            get { return 3; }
        }

        /// <summary>
        /// 成交均价的数据小数点保留位数
        /// </summary>
        [TreeBrowsable(false)]
        public int AvgScacle
        {
            // Fixed at 3 decimals, matching the "{0:N3}" format on DealAvgPrice.
            get {  return 3 ; }
        }

        /// <summary>
        /// Nothing is copied or stored here; every value is read live from CacheItem or the caches
        /// on each property access.
        /// </summary>
        public override void SetValue()
        {           
        }
    }
}

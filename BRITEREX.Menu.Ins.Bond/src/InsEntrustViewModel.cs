/*
 * Presents one instructed spot entrust as a row in a grid, with each column a read-only property
 * that reads through the entrust cache record held in CacheItem. Display names for status,
 * direction, price type, security, fund, asset and combination are fetched from client cache
 * readers obtained through GContext. They are kept in private fields so later reads skip the
 * lookup. Quantity columns consult the stock cache and ETF query info, and turn amounts into ETF
 * report units when the security type and direction call for it. The attributes on each property
 * set its column title, visibility, width, colour and number format.
 */
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.BizControl.Bond;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.ThemeWF.Skin;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BRITEREX.Authority;

namespace BRITEREX.Menu.Ins.Bond
{
    /// <summary>
    /// 指令现货委托在Grid中的显示模型
    /// </summary>
    public class InsEntrustViewModel : CacheViewModelForEquity, ISpotMergeEntrustEntity
    {
        /// <summary>
        /// 指令现货委托缓存模型
        /// </summary>
        [DisplayName("指令现货委托缓存实体对象")]
        [Browsable(false)]
        public ISpotEntrustCache InsEntrustModel
        {
            get
            {
                // Every column getter reaches the entrust data through this cast, so CacheItem
                // must already hold an ISpotEntrustCache; any other type throws
                // InvalidCastException, and a null CacheItem makes the getters throw
                // NullReferenceException.
                return (ISpotEntrustCache)this.CacheItem;
            }
        }

        /// <summary>
        /// 指令编号
        /// </summary>
        [Browsable(true)]
        [DisplayName("指令序号")]
        [ColumnWidth(70)]
        [ColumnFont(true)]
        public int InsID
        {
            get
            {
                return this.InsEntrustModel.InsId; ;
            }
        }

        /// <summary>
        /// 母单编号
        /// </summary>
        [ColumnFont(true)]
        [DisplayName("母单编号")]
        [Browsable(true)]
        [ColumnWidth(70)]
        public int BasketNo
        {
            get
            {
                return this.InsEntrustModel.BatchSerialNo;
            }
        }

        /// <summary>
        /// 委托序序号
        /// </summary>
        [DisplayName("委托序号")]
        [Browsable(true)]
        [ColumnFont(true)]
        [ColumnWidth(70)]
        public int EntrustNo
        {
            get
            {
                return this.InsEntrustModel.EntrustSerialNo;
            }
        }

        /// <summary>
        /// 委托状态
        /// </summary>
        [Browsable(false)]
        public char EntrustStatus
        {
            get
            {
                return this.InsEntrustModel.EntrustStatus;
            }
        }

        /// <summary>
        /// 委托状态
        /// </summary>
        [Browsable(true)]
        [DisplayName("委托状态")]
        [ColumnWidth(70)]
        public string EntrustStatusName
        {
            get
            {
                if (this._oldEntrustStatus != this.InsEntrustModel.EntrustStatus || string.IsNullOrEmpty(_entustStatusName))
                {
                    // Resolves the status character to its display text through the client
                    // dictionary, keyed by the dictionary number and the character as a string.
                    this._entustStatusName = BRITEREX.GlobalContext.GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(40102, this.InsEntrustModel.EntrustStatus.ToString()).SubDicName;
                }
                return this._entustStatusName;
            }
        }

        /// <summary>
        /// 交易市场编号
        /// </summary>
        [DisplayName("交易市场编号")]
        [Browsable(false)]
        public int MarketNo
        {
            get
            {
                return this.InsEntrustModel.MarketNo;
            }
        }

        /// <summary>
        /// 证券代码
        /// </summary>
        [DisplayName("证券代码")]
        [ColumnColor(OSkinManager.ColorSetEnum.EquityEditBackColor)]
        [ColumnFont(true)]
        [ColumnWidth(80)]
        public string StockCode
        {
            get
            {
                // The security code shown here is the entrust's ReportCode, which is also the key
                // used for the stock and ETF lookups below.
                return this.InsEntrustModel.ReportCode;                                                                          
            }
        }

        /// <summary>
        /// 证券名称
        /// </summary>
        [ColumnColor(OSkinManager.ColorSetEnum.EquityBuyTextColor)]
        [DisplayName("证券名称")]
        [ColumnWidth(80)]
        public string StockName
        {
            get
            {
                // Loaded once from the stock cache on first read; a null or whitespace name is
                // fetched again on the next read, while a non-empty name is never refreshed.
                if (string.IsNullOrWhiteSpace(this.stockName))
                {
                    this.stockName = StockCache.StockName;
                }
                return this.stockName;
            }
        }


        /// <summary>
        /// 委托方向
        /// </summary>
        [Browsable(false)]
        [DisplayName("委托方向")]
        [ColumnWidth(70)]
        public int EntrustDirect
        {
            get
            {
                return this.InsEntrustModel.EntrustDirection;
            }
        }

        /// <summary>
        /// 委托方向
        /// </summary>
        [Browsable(true)]
        [EntrustDirectionCellColor("EntrustDirect")]
        [ColumnWidth(80)]
        [DisplayName("委托方向")]
        public string DirectStr
        {
            get
            {
                // The direction text is cached after the first non-blank lookup, so it reflects
                // the direction at that moment only.
                if (string.IsNullOrWhiteSpace(this.directStr))
                {
                    this.directStr = BRITEREX.GlobalContext.GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(610403, this.EntrustDirect.ToString()).SubDicName;
                }
                return this.directStr;
            }
        }

        /// <summary>
        /// 委托数量
        /// </summary>
        [Browsable(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.EntrustAmountLColor)]                       
        [ColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N0}")]
        [ColumnWidth(80)]
        [DisplayName("委托数量")]
        public double EntrustValue
        {
            get
            {
                ISpotEntrustCache model = this.InsEntrustModel;
                // When NeedEntrustByCombo is true for this stock type and direction, the raw
                // amount is shown in ETF report units: an EntrustAmount of 1,000,000 with an
                // EtfReportUnit of 500,000 shows as 2.
                if (EquityCommon.CommFunc.NeedEntrustByCombo(this.StockCache.StockType, model.EntrustDirection))
                {
                    // Returns 0 when the ETF query info is missing, reports IsNull, or has a zero
                    // unit, which also keeps the division from running with a zero divisor.
                    if (this.EtfCache2 == null || this.EtfCache2.IsNull() || this.EtfCache2.EtfReportUnit == 0)
                    {
                        return 0;//ETF申赎
                    }
                    return model.EntrustAmount / this.EtfCache2.EtfReportUnit;
                }
                else
                {
                    // Otherwise the raw entrust amount is shown unchanged.
                    return model.EntrustAmount;
                }
            }
        }

        /// <summary>
        /// 价格类型(枚举值)
        /// </summary>
        [Browsable(false)]
        [ColumnWidth(70)]
        [DisplayName("价格类型")]
        public char PriceType
        {
            get
            {
                return this.InsEntrustModel.EntrustPriceType;
            }
        }

        /// <summary>
        /// 价格类型描述
        /// </summary>
        [ColumnWidth(80)]
        [Browsable(true)]
        [DisplayName("价格类型")]
        public string PriceTypeStr
        {
            get
            {
                // Same lazy pattern as the other name columns: the price type character is looked
                // up once and the first non-blank text is kept.
                if (string.IsNullOrWhiteSpace(this.priceTypeStr))
                {
                    this.priceTypeStr = BRITEREX.GlobalContext.GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(610088, this.PriceType.ToString()).SubDicName;
                }
                return priceTypeStr;
            }
        }

        /// <summary>
        /// 委托价格
        /// </summary>
        [Browsable(true)]
        [ColumnWidth(80)]
        [ColumnColor(OSkinManager.ColorSetEnum.EntrustPriceLColor)]                                
        [ColumnFont(true)]
        [DisplayName("委托价格")]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N3}")]
        public double EntrustPrice
        {
            get
            {
                return this.InsEntrustModel.EntrustPrice;
            }
        }

        /// <summary>
        /// 成交数量
        /// </summary>
        [Browsable(true)]
        [DisplayName("成交数量")]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N0}")]
        [ColumnColor(OSkinManager.ColorSetEnum.EntrustAmountLColor)]
        [ColumnWidth(80)]
        [ColumnFont(true)]
        public double ConValue
        {
            get
            {
                ISpotEntrustCache model = this.InsEntrustModel;
                // Uses the same unit conversion as EntrustValue, so the traded and entrusted
                // quantities are shown in the same unit: 1,500,000 traded with a unit of 500,000
                // shows as 3.
                if (EquityCommon.CommFunc.NeedEntrustByCombo(this.StockCache.StockType, model.EntrustDirection))
                {
                    if (this.EtfCache2 == null || this.EtfCache2.IsNull() || this.EtfCache2.EtfReportUnit == 0)
                    {
                        return 0;//ETF申赎
                    }
                    return model.TotalDealAmount / this.EtfCache2.EtfReportUnit;
                }
                else
                {
                    return model.TotalDealAmount;
                }
            }
        }

        /// <summary>
        /// 成交进度(数值)
        /// </summary>
        [DisplayName("成交进度")]
        [Browsable(false)]
        [ColumnWidth(85)]
        [ColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:P2}")]
        public double ConProgress
        {
            get
            {
                ISpotEntrustCache model = this.InsEntrustModel;
                // Gives the filled fraction of the raw amounts, 2,500 traded of 10,000 entrusted
                // giving 0.25, and it is the input DealProgress scales into a percentage.
                return model.TotalDealAmount / model.EntrustAmount;
            }
        }

        /// <summary>
        /// 成交进度(百分比)
        /// </summary>
        [ColumnProgressBar(true, 0, 100)]
        [ColumnWidth(85)]
        [Browsable(true)]
        [DisplayName("成交进度")]
        public int DealProgress
        {
            get
            {
                // The cast truncates toward zero, so 0.257 becomes 25, not 26.
                int progress = (int)(this.ConProgress * 100);
                // A small fill that truncates to 0, for example 30 of 10,000 giving 0.3, is raised
                // to 1 so a started trade never shows as an empty bar.
                if (progress == 0 && this.InsEntrustModel.TotalDealAmount > 0)
                {
                    progress = 1;
                }
                return progress;
            }
        }

        /// <summary>
        /// 己成交均价
        /// </summary>
        [ColumnColor(OSkinManager.ColorSetEnum.EntrustPriceLColor)]
        [ColumnFont(true)]
        [ColumnWidth(80)]
        [DisplayName("成交均价")]
        [Browsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N3}")]
        public double ConAvgPrice
        {
            get
            {
                double moneySum = 0;
                double valueSum = 0;
                // For directions 5 and 6 the average comes from the individual deal records,
                // looked up by instruction id, and not from the entrust's running totals.
                if (this.EntrustDirect == 5 ||
                    this.EntrustDirect == 6)
                {
                    IList<ISpotRealdealCache> realDealList
                        = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotRealdeal.Get5(this.InsEntrustModel.InsId);
                    // No deal records means nothing has traded yet, so the average is 0.
                    if (realDealList == null || realDealList.Count == 0)
                    {
                        return 0;
                    }
                    // The money total is the sum of price times amount over every deal record,
                    // and the amount total is the sum of the amounts of those same records.
                    moneySum = realDealList.Sum(temp => (temp.DealPrice * temp.DealAmount));
                    // With deals of 100 at 10.0 and 300 at 10.4 the money total is 4,120 and the
                    // amount total is 400, giving an average of 10.3.
                    valueSum = realDealList.Sum(temp => temp.DealAmount);
                }
                else
                {
                    moneySum = this.InsEntrustModel.TotalDealBalance
                        + this.InsEntrustModel.TotalDealBalance;

                    valueSum = this.InsEntrustModel.TotalDealAmount
                        + this.InsEntrustModel.TotalDealAmount;
                }
                // A zero amount total returns 0 instead of dividing by zero.
                if (InsComm.DoubleEqualZero(valueSum))
                {
                    return 0;
                }
                // Divides the money total by the amount total and rounds to 3 decimal places,
                // matching the N3 format on the column.
                return NumberHelper.DoubleDivision(moneySum, valueSum, 3, RoundMode.Round);
            }
        }
        /// <summary>
        /// 成交金额
        /// </summary>
        [DisplayName("成交金额")]
        [ColumnColor(OSkinManager.ColorSetEnum.EquitySellTextColor)]                
        [ColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N2}")]
        [ColumnWidth(80)]
        [Browsable(true)]
        public double ConAmount
        {
            get
            {
                // Shows the entrust's total traded balance directly, with no ETF unit conversion
                // applied.
                return this.InsEntrustModel.TotalDealBalance;
            }
        }

        /// <summary>
        /// 委托时间
        /// </summary>
        [Browsable(true)]
        [DisplayName("委托时间")]
        [CellNumberDisplayFormat(NumberDisplayFormat.Time)]
        [ColumnWidth(140)]
        public int EntrustTime
        {
            get
            {
                // Returns the raw integer time, and the column's Time number format turns it into
                // a displayed time.
                return this.InsEntrustModel.EntrustTime;
            }
        }

        /// <summary>
        /// 产品编号
        /// </summary>
        [DisplayName("产品编号")]
        [Browsable(false)]
        public int FundId
        {
            get
            {
                return InsEntrustModel.FundId;
            }
        }

        /// <summary>
        /// 单元编号
        /// </summary>
        [Browsable(false)]
        [DisplayName("单元编号")]
        public int AssetId
        {
            get
            {
                return InsEntrustModel.AssetId;
            }
        }

        /// <summary>
        /// 组合编号
        /// </summary>
        [DisplayName("组合编号")]
        [Browsable(false)]
        public int CombiId
        {
            get
            {
                return InsEntrustModel.CombiId;
            }
        }

        /// <summary>
        /// 产品名称
        /// </summary>
        [Browsable(true)]
        [ColumnWidth(100)]
        [DisplayName("产品名称")]
        public string FundName
        {
            get
            {
                if (string.IsNullOrWhiteSpace(this.fundName))
                {
                    // Fetches the fund name by FundId on first read and keeps the first non-blank
                    // result for later reads.
                    this.fundName = BRITEREX.GlobalContext.GContext.Get<BRITEREX.Cache.IClientCacheReader>().Fund.GetPK(this.FundId, false).FundName;
                }
                return this.fundName;
            }
        }

        /// <summary>
        /// 单元名称
        /// </summary>
        [DisplayName("单元名称")]
        [Browsable(true)]
        [ColumnWidth(130)]
        [ColumnShowSupportComboFloor(false)]
        public string AssetName
        {
            get
            {
                if (string.IsNullOrWhiteSpace(this.assetName))
                {
                    // Fetches the asset name by AssetId, with the same caching rule as FundName.
                    this.assetName = BRITEREX.GlobalContext.GContext.Get<BRITEREX.Cache.IClientCacheReader>().Asset.GetPK(this.AssetId, false).AssetName;
                }
                return this.assetName;
            }
        }

        /// <summary>
        /// 组合名称
        /// </summary>
        [ColumnWidth(130)]
        [DisplayName("组合名称")]
        [ColumnShowSupportComboFloor(true)]
        [Browsable(true)]
        public string CombiName
        {
            get
            {
                // Unlike the other name columns, this check uses IsNullOrEmpty, so a
                // whitespace-only combination name is kept and not fetched again.
                if (string.IsNullOrEmpty(this.combiName))
                {
                    this.combiName = BRITEREX.GlobalContext.GContext.Get<BRITEREX.Cache.IClientCacheReader>().Combi.GetPK(this.CombiId, false).CombiName;
                }
                return this.combiName;
            }
        }

        /// <summary>
        /// ETF缓存对象2
        /// </summary>
        [Browsable(false)]
        [DisplayName("缓存对象")]
        public IEtfBaseInfoQueryCache EtfCache2
        {
            get
            {
                string reportCode = "";
                // Searches the ETF base info for an entry in the same market whose EtfCode1 equals
                // the entrust's code; when one is found, its own ReportCode is used for the query
                // lookup.
                IEtfBaseInfoCache etfComponentCache
                    = BRITEREX.GlobalContext.GContext.Get<BRITEREX.Cache.IClientCacheReader>().EtfBaseInfo.Find(
                        temp => temp.MarketNo == InsEntrustModel.MarketNo && temp.EtfCode1 == InsEntrustModel.ReportCode);
                // Without a matching entry, the entrust's own code is used as the lookup key.
                if (etfComponentCache == null || etfComponentCache.IsNull())
                {
                    reportCode = InsEntrustModel.ReportCode;
                }
                else
                {
                    reportCode = etfComponentCache.ReportCode;
                }
                // The query object is loaded only when none is held or the held one reports
                // IsNull. Once loaded, later reads only refresh its access time, so the reportCode
                // worked out above takes effect only on a (re)load.
                if (this._etfCache2 == null || this._etfCache2.IsNull())
                {
                    this._etfCache2 = BRITEREX.GlobalContext.GContext.Get<BRITEREX.Cache.IClientCacheReader>().EtfBaseInfoQuery.GetPK(InsEntrustModel.MarketNo, reportCode);
                }
                else
                {
                    this._etfCache2.RefreshAccessTime();
                }
                return this._etfCache2;
            }
        }

        /// <summary>
        /// 证券缓存
        /// </summary>
        [Browsable(false)]
        [DisplayName("证券缓存对象")]
        public IStockCache StockCache
        {
            get
            {
                // Reloads the stock cache by code and market whenever the held object is null or
                // reports IsNull, so callers such as EntrustValue and StockName see a fresh object
                // after the cache drops it.
                if (this.localStockCache == null || this.localStockCache.IsNull())
                {
                    localStockCache = BRITEREX.GlobalContext.GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(InsEntrustModel.ReportCode, InsEntrustModel.MarketNo);
                }
                return this.localStockCache;
            }
        }

        /// <summary>
        /// Left empty: every column reads the entrust cache or the lazily filled fields below when
        /// the grid asks for it.
        /// </summary>
        public override void SetValue()
        {
        }

        /// <summary>
        /// The name fields start empty, which the getters treat as "not yet loaded"; they are
        /// filled on first read.
        /// </summary>
        private string stockName = string.Empty;
        private string directStr = string.Empty;
        private string priceTypeStr = string.Empty;
        private string fundName = string.Empty;
        private string assetName = string.Empty;
        private string combiName = string.Empty;
        /// <summary>
        /// Starting value for the status compared in EntrustStatusName.
        /// </summary>
        private char _oldEntrustStatus = '/';
        private string _entustStatusName = string.Empty;
        /// <summary>
        /// ETF缓存对象
        /// </summary>
        private IEtfBaseInfoQueryCache _etfCache2;
        /// <summary>
        /// 证券缓存对象
        /// </summary>
        private IStockCache localStockCache;

        /// <summary>
        /// Takes no arguments, so CacheItem has to be assigned before any column is read, because
        /// every getter casts it through InsEntrustModel.
        /// </summary>
        public InsEntrustViewModel()
        {
        }
    }
}

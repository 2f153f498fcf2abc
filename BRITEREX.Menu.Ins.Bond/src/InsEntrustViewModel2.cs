/*
 * Wraps a fixed-income entrust cache record as a grid row, exposing its fields and derived display
 * values as properties that read the record live on every access. Status, direction, price type,
 * fund, asset unit and combination names come from the client cache reader's dictionaries and
 * tables, and are kept in private fields after the first non-blank lookup. The security and ETF
 * base-info cache objects are fetched lazily and reused while they stay non-null and not IsNull.
 * For products that CommFunc.NeedEntrustByCombo selects, quantities are shown in ETF report units.
 * Progress and average price are derived from the traded amount and balance.
 */
using System.Collections.Generic;
using System.ComponentModel;
using BRITEREX.Cache.EquityCache;
using BRITEREX.EquityCommon;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.GlobalContext;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.ThemeWF.Skin;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;

namespace BRITEREX.Menu.Ins.Bond
{
    /// <summary>
    /// 指令委托查询显示实体类
    /// </summary>
    public class InsEntrustViewModel2 : CacheViewModelForEquity, ISpotMergeEntrustEntity, IModelForEquity
    {
        #region

        /// <summary>
        /// Lazily filled display-name caches; an empty or whitespace value means not yet fetched,
        /// so a lookup that returns a blank name is retried on the next read.
        /// </summary>
        private string stockName = string.Empty;//证券名称
        private string directStr = string.Empty;//委托方向文本
        private string priceTypeStr = string.Empty;//价格类型文本
        private string fundName = string.Empty;//产品名称
        private string assetName = string.Empty;//单元名称
        /// <summary>
        /// Checked with IsNullOrEmpty rather than IsNullOrWhiteSpace, so a whitespace-only
        /// combination name is kept instead of being fetched again.
        /// </summary>
        private string combiName = string.Empty;
        #endregion

        /// <summary>
        /// 指令固定收益委托缓存实体对象
        /// </summary>
        [DisplayName("指令固定收益委托缓存实体对象")]
        [Browsable(false)]
        public IFixedEntrustCache InsEntrustModel
        {
            // Every other property reads through this cast of the base CacheItem; an item of
            // another type makes the cast throw InvalidCastException, and a null item makes the
            // dependent getters throw NullReferenceException.
            get { return (IFixedEntrustCache)this.CacheItem; }
        }

        /// <summary>
        /// 指令序号
        /// </summary>
        /// 
        [Browsable(true)]
        [DisplayName("指令序号")]
        [ColumnWidth(70)]
        [ColumnFont(true)]
        public int InsID
        {
            get { return this.InsEntrustModel.InsId; }
        }

        /// <summary>
        /// 母单编号
        /// </summary>
        /// 
        [ColumnFont(true)]
        [Browsable(true)]
        [DisplayName("母单编号")]
        [ColumnWidth(70)]
        public int BasketNo
        {
            get { return this.InsEntrustModel.BatchSerialNo; }
        }

        /// <summary>
        /// 委托序号
        /// </summary>
        /// 
        [ColumnWidth(70)]
        [Browsable(true)]
        [DisplayName("委托序号")]
        [ColumnFont(true)]
        public int EntrustNo
        {
            get { return this.InsEntrustModel.EntrustSerialNo; }
        }

        /// <summary>
        /// 委托状态
        /// </summary>
        [Browsable(false)]
        public char EntrustStatus
        {
            get { return this.InsEntrustModel.EntrustStatus; }
        }

        /// <summary>
        /// Status code compared with the live record's status to decide whether the cached status
        /// name must be looked up again; it starts as '/'.
        /// </summary>
        private char _oldEntrustStatus = '/';
        private string _entustStatusName = string.Empty;
        [Browsable(true)]
        [DisplayName("委托状态")]
        [ColumnWidth(70)]
        public string EntrustStatusName
        {
            get
            {
                // Looks up dictionary 40102, keyed by the status char as a string, whenever the
                // live status differs from _oldEntrustStatus or no name is cached yet.
                if (_oldEntrustStatus != InsEntrustModel.EntrustStatus || string.IsNullOrEmpty(_entustStatusName))
                {
                    _entustStatusName = GContext.Get<IClientCacheReader>().Dictionary.GetPK(40102, InsEntrustModel.EntrustStatus.ToString(), false).SubDicName;
                }
                return _entustStatusName;
            }
        }

        /// <summary>
        /// 交易市场编号
        /// </summary>
        [DisplayName("交易市场编号")]
        [Browsable(false)]
        public int MarketNo
        {
            get { return this.InsEntrustModel.MarketNo; }
        }

        /// <summary>
        /// 证券代码
        /// </summary>
        [DisplayName("证券代码")]
        [ColumnWidth(80)]
        [ColumnColor(OSkinManager.ColorSetEnum.Backcolor17)]
        [ColumnFont(true)]
        public string StockCode
        {
            get { return this.InsEntrustModel.ReportCode; }
        }

        /// <summary>
        /// Security record used both for the displayed name and for the stock type in quantity
        /// conversions; it is filled through StockCache.
        /// </summary>
        private IStockCache localStockCache = null;
        /// <summary>
        /// 证券名称
        /// </summary>

        [ColumnColor(OSkinManager.ColorSetEnum.Backcolor16)]
        [DisplayName("证券名称")]
        [ColumnWidth(80)]
        public string StockName
        {
            get
            {
                // The name is taken from StockCache once; a blank result leaves the field empty,
                // so the next read asks again.
                if (string.IsNullOrWhiteSpace(this.stockName))
                {
                    this.stockName = this.StockCache.StockName;
                }
                return this.stockName;
            }
        }

        /// <summary>
        /// 委托方向
        /// </summary>
        [DisplayName("委托方向")]
        [Browsable(false)]
        [ColumnWidth(70)]
        public int EntrustDirect
        {
            get { return this.InsEntrustModel.EntrustDirection; }
        }

        /// <summary>
        /// 委托方向文本
        /// </summary>
        [ColumnWidth(80)]
        [Browsable(true)]
        [DisplayName("委托方向")]
        [EntrustDirectionCellColor("EntrustDirect")]
        public string DirectStr
        {
            // The EntrustDirectionCellColor attribute names EntrustDirect as a string, so renaming
            // that property means updating the string as well.
            get
            {
                if (string.IsNullOrWhiteSpace(this.directStr))
                {
                    // Dictionary 610403 maps the numeric direction, passed as its decimal string,
                    // to display text, which is then memoized like the other names.
                    this.directStr = GContext.Get<IClientCacheReader>().Dictionary.GetPK(610403, EntrustDirect.ToString(), false).SubDicName;
                }
                return this.directStr;
            }
        }
        /// <summary>
        /// 委托数量
        /// </summary>
        [ColumnFont(true)]
        [DisplayName("委托数量")]
        [CellNumberDisplayFormat(NumberDisplayFormat.Normal, "{0:N0}")]
        [ColumnColor(OSkinManager.ColorSetEnum.Backcolor20)]
        [Browsable(true)]
        [ColumnWidth(80)]
        public double EntrustValue
        {
            get
            {
                // For products that NeedEntrustByCombo selects from the stock type and direction,
                // the raw amount is shown in ETF report units, e.g. 2,000,000 with EtfReportUnit
                // 1,000,000 shows 2.
                if (CommFunc.NeedEntrustByCombo(StockCache.StockType, InsEntrustModel.EntrustDirection))
                {
                    // With no ETF record, an IsNull record or a zero unit, the column shows 0
                    // instead of dividing.
                    if (EtfCache2 == null || EtfCache2.IsNull() || EtfCache2.EtfReportUnit == 0)
                    {
                        return 0;
                    }
                    return InsEntrustModel.EntrustAmount / EtfCache2.EtfReportUnit;
                }
                return (double)InsEntrustModel.EntrustAmount;
            }
        }

        /// <summary>
        /// ETF query record reused across reads once found; see EtfCache2.
        /// </summary>
        private IEtfBaseInfoQueryCache _etfCache2;
        /// <summary>
        /// etf缓存对象
        /// </summary>
        [DisplayName("缓存对象")]
        [Browsable(false)]
        public IEtfBaseInfoQueryCache EtfCache2
        {
            get
            {
                string reportCode = "";
                // Chooses the code used to key the ETF query. If an EtfBaseInfo row in the same
                // market has EtfCode1 equal to the order's report code, that row's ReportCode is
                // used; otherwise the order's own code is used. This search runs on every read,
                // even when the cached object below is reused.
                IEtfBaseInfoCache table = GContext.Get<IClientCacheReader>().EtfBaseInfo.Find(item => item.MarketNo == this.InsEntrustModel.MarketNo && item.EtfCode1 == this.InsEntrustModel.ReportCode);
                if (table == null || table.IsNull())
                {
                    reportCode = InsEntrustModel.ReportCode;
                }
                else
                {
                    reportCode = table.ReportCode;
                }
                // Fetches by market and the resolved code only when nothing usable is cached;
                // otherwise it only refreshes the cached item's access time, so an object that is
                // already held is kept.
                if (this._etfCache2 == null || this._etfCache2.IsNull())
                {
                    this._etfCache2 = GContext.Get<IClientCacheReader>().EtfBaseInfoQuery.GetPK(this.InsEntrustModel.MarketNo, reportCode, false);
                }
                else
                {
                    this._etfCache2.RefreshAccessTime();
                }
                return this._etfCache2;
            }
        }
        /// <summary>
        /// 证券缓存对象
        /// </summary>
        [DisplayName("证券缓存对象")]
        [Browsable(false)]
        public IStockCache StockCache
        {
            get
            {
                // Refetched when missing or IsNull; the key order here is report code then market,
                // the reverse of the ETF query's market then code.
                if (this.localStockCache == null || this.localStockCache.IsNull())
                {
                    localStockCache = GContext.Get<IClientCacheReader>().Stock.GetPK(this.InsEntrustModel.ReportCode, this.InsEntrustModel.MarketNo, false);

                }
                return localStockCache;
            }
        }
        /// <summary>
        /// 委托价格类型
        /// </summary>
        [DisplayName("价格类型")]
        [Browsable(false)]
        [ColumnWidth(70)]
        public char PriceType
        {
            get { return this.InsEntrustModel.EntrustPriceType; }
        }

        /// <summary>
        /// 委托价格类型文本
        /// </summary>
        [DisplayName("价格类型")]
        [ColumnWidth(80)]
        [Browsable(true)]
        public string PriceTypeStr
        {
            get
            {
                if (string.IsNullOrWhiteSpace(this.priceTypeStr))
                {
                    // Dictionary 610088, keyed by the price type char, supplies the text, which is
                    // memoized once it is non-blank.
                    this.priceTypeStr = GContext.Get<IClientCacheReader>().Dictionary.GetPK(610088, PriceType.ToString(), false).SubDicName;
                }
                return this.priceTypeStr;
            }
        }

        /// <summary>
        /// 委托价格
        /// </summary>
        [ColumnColor(OSkinManager.ColorSetEnum.Backcolor19)]
        [Browsable(true)]
        [DisplayName("委托价格")]
        [ColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Normal, "{0:N3}")]
        [ColumnWidth(80)]
        public double EntrustPrice
        {
            get { return this.InsEntrustModel.EntrustPrice; }
        }

        /// <summary>
        /// 已成交数量
        /// </summary>
        [Browsable(true)]
        [ColumnFont(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.Backcolor20)]
        [DisplayName("成交数量")]
        [CellNumberDisplayFormat(NumberDisplayFormat.Normal, "{0:N0}")]
        [ColumnWidth(80)]
        public double ConValue
        {
            get
            {
                // Same unit conversion as EntrustValue, applied to the traded amount, so the
                // ordered and traded columns are shown in the same unit.
                if (CommFunc.NeedEntrustByCombo(StockCache.StockType, InsEntrustModel.EntrustDirection))
                {
                    if (EtfCache2 == null || EtfCache2.IsNull() || EtfCache2.EtfReportUnit == 0)
                    {
                        return 0;
                    }
                    return InsEntrustModel.BusinAmount / EtfCache2.EtfReportUnit;
                }
                return (double)InsEntrustModel.BusinAmount;
            }
        }

        /// <summary>
        /// 成交进度
        /// </summary>
        [DisplayName("成交进度")]
        [ColumnWidth(85)]
        [Browsable(false)]
        [ColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Normal, "{0:P2}")]
        public double ConProgress
        {
            get
            {
                // Fraction of the ordered amount already traded; the P2 format renders it as a
                // percentage, and DealProgress scales it to the 0–100 progress bar.
                return InsEntrustModel.BusinAmount / InsEntrustModel.EntrustAmount;
            }
        }

        [ColumnProgressBar(true, 0, 100)]
        [DisplayName("成交进度")]
        [ColumnWidth(85)]
        [Browsable(true)]
        public int DealProgress
        {
            get
            {
                // Truncates to a whole percent for the 0–100 progress bar, e.g. 0.756 becomes 75.
                int progre = (int)(ConProgress * 100);
                // A small fill that truncates to 0, such as 0.004, is shown as 1, so any order
                // with a traded amount shows some progress.
                if (progre == 0 && InsEntrustModel.BusinAmount > 0)
                {
                    progre = 1;
                }
                return progre;
            }
        }

        /// <summary>
        /// 成交均价
        /// </summary>
        [ColumnColor(OSkinManager.ColorSetEnum.Backcolor19)]
        [ColumnFont(true)]
        [DisplayName("成交均价")]
        [Browsable(true)]
        [ColumnWidth(80)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Normal, "{0:N3}")]
        public double ConAvgPrice
        {
            get
            {
                double value = 0;
                double _ConVal = 0;
                // Buy and sell orders take the traded balance from the FixedEntrust row found by
                // this order's serial number through the equity cache reader, but divide it by
                // this record's own traded amount; if no row is found the result is 0.
                if (this.EntrustDirect == (int)EntrustDirection.Buy || this.EntrustDirect == (int)EntrustDirection.Sell)
                {
                    IFixedEntrustCache tab = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().FixedEntrust.GetPK(this.InsEntrustModel.EntrustSerialNo, false);
                    if (tab == null)
                    {
                        return 0;
                    }
                    value = (double)tab.BusinBalance;
                    _ConVal = this.InsEntrustModel.BusinAmount;
                }
                else
                {
                    // Other directions use this record's own balance and amount, each added to
                    // itself, so the ratio equals balance over amount.
                    value = (double)(this.InsEntrustModel.BusinBalance + this.InsEntrustModel.BusinBalance);
                    _ConVal = (double)(this.InsEntrustModel.BusinAmount + this.InsEntrustModel.BusinAmount);
                }
                // Returns 0 when the traded amount is zero, so the division below is skipped for
                // unfilled orders.
                if (InsComm.DoubleEqualZero(_ConVal))
                {
                    return 0;
                }
                // For example, a balance of 10,050 over an amount of 100 gives 100.5; the argument
                // 3 matches the column's three-decimal N3 format.
                return NumberHelper.DoubleDivision(value, _ConVal, 3);
            }
        }

        /// <summary>
        /// 成交金额
        /// </summary>
        [ColumnColor(OSkinManager.ColorSetEnum.Color14)]
        [ColumnFont(true)]
        [DisplayName("成交金额")]
        [Browsable(true)]
        [ColumnWidth(80)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Normal)]
        public double ConAmount
        {
            // Traded balance taken straight from this record, unlike ConAvgPrice, which for buy
            // and sell orders reads the balance from the FixedEntrust lookup.
            get { return (double)this.InsEntrustModel.BusinBalance; }
        }

        /// <summary>
        /// 委托时间
        /// </summary>
        [DisplayName("委托时间")]
        [Browsable(true)]
        [ColumnWidth(140)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Time)]
        public int EntrustTime
        {
            // Stored as an integer; the Time display format attribute governs how it is rendered.
            get { return this.InsEntrustModel.EntrustTime; }
        }
        /// <summary>
        /// 产品编号
        /// </summary>
        [DisplayName("产品编号")]
        [Browsable(false)]
        public int FundId
        {
            get { return this.InsEntrustModel.FundId; }
        }

        /// <summary>
        /// 产品名称
        /// </summary>
        [Browsable(true)]
        [DisplayName("产品名称")]
        [ColumnWidth(100)]
        public string FundName
        {
            get
            {
                if (string.IsNullOrWhiteSpace(this.fundName))
                {
                    // Fund, asset and combination names each come from their own cache table keyed
                    // by this record's id, are fetched on first read and are then kept.
                    this.fundName = GContext.Get<IClientCacheReader>().Fund.GetPK(this.InsEntrustModel.FundId, false).FundName;
                }
                return this.fundName;
            }
        }

        /// <summary>
        /// 单元编号
        /// </summary>
        [DisplayName("单元编号")]
        [Browsable(false)]
        public int AssetId
        {
            get { return this.InsEntrustModel.AssetId; }
        }

        /// <summary>
        /// 组合编号
        /// </summary>
        [DisplayName("组合编号")]
        [Browsable(false)]
        public int CombiId
        {
            get { return this.InsEntrustModel.CombiId; }
        }

        /// <summary>
        /// 单元名称
        /// </summary>
        [DisplayName("单元名称")]
        [Browsable(true)]
        [ColumnWidth(130)]
        [ColumnShowSupportComboFloorAttribute(false)]
        public string AssetName
        {
            get
            {
                if (string.IsNullOrWhiteSpace(this.assetName))
                {
                    this.assetName = GContext.Get<IClientCacheReader>().Asset.GetPK(this.InsEntrustModel.AssetId, false).AssetName;
                }
                return this.assetName;
            }
        }

        [ColumnShowSupportComboFloorAttribute(true)]
        [DisplayName("组合名称")]
        [ColumnWidth(130)]
        [Browsable(true)]
        public string CombiName
        {
            get
            {
                if (string.IsNullOrEmpty(combiName))
                {
                    combiName = GContext.Get<IClientCacheReader>().Combi.GetPK(this.InsEntrustModel.CombiId, false).CombiName;
                }
                return combiName;
            }
        }

        /// <summary>
        /// Left empty because every property reads the underlying cache record when accessed, so
        /// there is nothing to copy into this model.
        /// </summary>
        public override void SetValue()
        {
        }
    }
}

/*
 * Builds one summary row over a group of detail rows (Detail) and their child stock records
 * (InsStockList), so that a whole group can be shown as a single line. SetValue runs a fixed
 * sequence of private set* helpers. Each helper scans the children and stores its result in a
 * private field, and the public getters only read those fields, so every value stays as it was at
 * the last SetValue call. Most text helpers follow one pattern: take the first child's value,
 * return "" as soon as another child differs, return "--" when nothing was found, and otherwise
 * show the shared value, often looked up in client caches obtained through GContext. Amounts and
 * balances are summed over the children, with different rules for children entrusted by balance,
 * by quantity, or through NeedEntrustByCombo, and progress ratios are computed only when all
 * children are of one kind. Several helpers read fields set by earlier steps of SetValue, so the
 * order of its calls matters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Cache.DerCache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.Authority;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;
using IEquityClientCacheReader = BRITEREX.Cache.EquityCache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// Group row on the equity tree-group base that implements the same IComboInsViewEntity members
    /// as single-instruction rows. Members that only make sense per instruction, such as InsId,
    /// InsPrice, OrderId and the FIX identifiers, return constant 0 or "" here.
    /// </summary>
    public class ComboInsGroupViewEntity :
        DetailCacheTreeGroupModelForEquity<IEquityInsStockCache, IEquityInsCache>,
        IComboInsViewEntity
    {
        /// <summary>
        /// First detail row of the group, set once by setDefaultValue and then kept across later
        /// SetValue calls. PrimaryKey, BatchSerialNo, InsPriority and InsType read through it, so
        /// they throw a null reference before the first SetValue.
        /// </summary>
        private DetailCacheTreeModelForEquity<IEquityInsStockCache, IEquityInsCache> _defaultValue;
        private bool _isNewIns = false;
        /// <summary>
        /// Text fields start as "" (and _stockName as "--") and keep that until SetValue fills
        /// them. After SetValue, "" usually means the children disagree and "--" means no value was
        /// found.
        /// </summary>
        private string _insStatusName = "";
        private int _marketNo = 0;
        private string _stockCode = "";
        private string _stockName = "--";
        private string _entrustDirection = "";
        private int _entrustDirectID = 0;
        private string _insPriceText = "";
        private double _insAmount = 0;
        private double _insBalance = 0;
        /// <summary>
        /// Distinct report codes, market numbers and directions of the children in first-seen
        /// order; null until SetValue runs.
        /// </summary>
        private List<string> _stockCodeList;
        private List<int> _marketNoList;
        private List<int> _directionList;
        private string _lastPriceText = "";
        private string _tradeStatusText = "";
        private double _entrustProcess = 0;
        private string _entrustProcessText = "";
        private double _dealProcess = 0;
        private string _dealProcessText = "";
        private bool _allEntrustByBalance = false;
        private double _unEntrustAmount = 0;
        private double _entrustAmount = 0;
        private double _dealAmount = 0;
        private double _unEntrustBalance = 0;
        private double _entrustBalance = 0;
        private double _dealBalance = 0;
        private string _dealAvgPriceText = "";
        private string _endDate = "";
        private string _beginDate = "";
        private int _fundId = 0;
        private string _fundName = "";
        private string _assetName = "";
        private string _combiName = "";
        private string _personDirectName = "";
        private string _remark = "";
        private string _boardBlockType = "";
        private string _marketName = "";
        private string _customOrderNo = "";
        private string _nicked = "";
        private string _rivalCompany = "";
        private string _rivalCompanycode = "";
        /// <summary>
        /// Has no initializer, so it is null rather than "" until SetValue assigns it.
        /// </summary>
        private string _rivalTradeParty;
        private string _rivalTrader = "";
        private string _rivalTraderode = "";
        private string _engagedNo = "";
        private string _operFlag = "";
        private string _szBondTradeMethod = "";

        /// <summary>
        /// ETF query record, fetched on first use. Once it holds a record that is not IsNull, later
        /// reads only refresh its access time, so a different StockCode or MarketNo after a later
        /// SetValue does not trigger a new lookup.
        /// </summary>
        private IEtfBaseInfoQueryCache _etfCache2;
        public IEtfBaseInfoQueryCache EtfCache2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The ETF base info lookup maps StockCode, taken as EtfCode1, to that record's
                // ReportCode; when no record matches, StockCode itself is used. This reads
                // _marketNo and _stockCode, so it gives meaningful results only after SetValue has
                // set them.
                var reportCode = "";
                var etfCache = GContext.Get<IClientCacheReader>().EtfBaseInfo.Find(p => p.MarketNo == MarketNo && p.EtfCode1 == StockCode);
                if (etfCache == null || etfCache.IsNull()) reportCode = StockCode;
                else reportCode = etfCache.ReportCode;
                // A new GetPK is done only when nothing is cached or the cached record reports
                // IsNull; only that lookup reads the reportCode worked out above.
                if (_etfCache2 == null || _etfCache2.IsNull())
                    _etfCache2 = GContext.Get<IClientCacheReader>().EtfBaseInfoQuery.GetPK(MarketNo, reportCode, true);
                else
                    _etfCache2.RefreshAccessTime();
                return _etfCache2;
            }
        }

        /// <summary>
        /// Batch serial number of the first detail row as text, so it depends on setDefaultValue
        /// having run.
        /// </summary>
        public override string PrimaryKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return DefaultValue.CacheItem.InsBatchSerialNo.ToString(); }
        }

        /// <summary>
        /// Constant "0" for every group row.
        /// </summary>
        public override string ParentKey
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return "0"; }
        }

        public bool IsGroupLine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return true; }
        }

        private DetailCacheTreeModelForEquity<IEquityInsStockCache, IEquityInsCache> DefaultValue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _defaultValue; }
        }

        /// <summary>
        /// Child stock records held by the base class. Every per-stock helper below iterates this
        /// same list, while the per-row helpers iterate Detail instead.
        /// </summary>
        public List<IEquityInsStockCache> InsStockList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return base.ChildCacheItemList; }
        }

        public int BatchSerialNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return DefaultValue.CacheItem.InsBatchSerialNo; }
        }

        public int InsId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return 0; }
        }

        /// <summary>
        /// Counts detail rows, so a group of 3 rows shows "3笔组合".
        /// </summary>
        public String InsIdStr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return string.Format("{0}笔组合", Detail.Count); }
        }

        public bool IsNewIns
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this._isNewIns; }
        }

        public string IsNewInsText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.IsNewIns ? "是" : "否"; }
        }

        public int InsPriority
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return DefaultValue.CacheItem.InsPriority; }
        }

        public string InsStatusName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _insStatusName; }
        }

        public char InsType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return DefaultValue.CacheItem.InsType; }
        }

        public int MarketNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _marketNo; }
        }

        public string StockCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _stockCode; }
        }

        public string StockName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _stockName; }
        }

        public string EntrustDirection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _entrustDirection; }
        }

        public int EntrustDirectID
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _entrustDirectID; }
        }

        /// <summary>
        /// Constant 0 for a group; the group's price is only carried as text in InsPriceText.
        /// </summary>
        public double InsPrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
        }

        public string InsPriceText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this._insPriceText; }
        }

        public double InsAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _insAmount; }
        }

        /// <summary>
        /// A zero amount shows "--". This includes groups whose children are all entrusted by
        /// balance, since setInsAmount counts those as 0. Other values use the "#,##0" pattern with
        /// ROUND_DOWN.
        /// </summary>
        public string InsAmountText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (InsAmount != 0)
                {
                    return NumberHelper.DisplayFormat(Convert.ToDecimal(InsAmount),
                        NumberDisplayFormat.InLocalVariableName, "#,##0", RoundMode.ROUND_DOWN);
                }
                return "--";
            }
        }

        public double InsBalance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this._insBalance; }
        }

        public List<string> StockCodeList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _stockCodeList; }
        }

        public List<int> MarketNoList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _marketNoList; }
        }

        public List<int> DirectionList
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _directionList; }
        }

        private IQuotationCache _h5Quote;
        public IQuotationCache H5Quote
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _h5Quote; }
        }

        private double _lastPrice;
        public double LastPrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._lastPrice; }
        }

        public string LastPriceText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this._lastPriceText; }
        }

        private double _preClosePrice;
        public double PreClosePrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _preClosePrice; }
        }

        public string TradeStatusText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this._tradeStatusText; }
        }

        public double EntrustProcess
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _entrustProcess; }
        }

        /// <summary>
        /// Turns the ratio into whole percent by truncation. A positive ratio under 1% would
        /// truncate to 0, so it is raised to 1 and the bar stays visible. For example, 0.256 gives
        /// 25, and 0.004 gives 0 and then 1.
        /// </summary>
        public int EntrustProcessBar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var entrustProcess = (int)(this.EntrustProcess * 100);
                if (entrustProcess == 0 && this.EntrustProcess > 0) entrustProcess = 1;
                return entrustProcess;
            }
        }

        public string EntrustProcessText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this._entrustProcessText; }
        }

        public double DealProcess
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._dealProcess; }
        }

        /// <summary>
        /// Same rule on the deal ratio: 0.999 gives 99, and 0.0005 gives 1.
        /// </summary>
        public int DealProcessBar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                var dealProcess = (int)(DealProcess * 100);
                if (dealProcess == 0 && DealProcess > 0) dealProcess = 1;
                return dealProcess;
            }
        }

        public string DealProcessText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this._dealProcessText; }
        }

        public bool AllEntrustByBalance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this._allEntrustByBalance; }
        }

        public double UnEntrustAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _unEntrustAmount; }
        }

        /// <summary>
        /// Shows "--" when every child is entrusted by balance, because setAmount counts such
        /// children as 0 and the sum would only read 0.
        /// </summary>
        public string UnEntrustAmountText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                if (this.AllEntrustByBalance) return "--";
                return NumberHelper.DisplayFormat(Convert.ToDecimal(UnEntrustAmount),
                    NumberDisplayFormat.InLocalVariableName, "#,##0", RoundMode.ROUND_DOWN);
            }
        }

        public double EntrustAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _entrustAmount; }
        }

        /// <summary>
        /// Same "--" rule as UnEntrustAmountText, applied to the entrusted amount.
        /// </summary>
        public string EntrustAmountText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                {
                    if (this.AllEntrustByBalance) return "--";
                    return NumberHelper.DisplayFormat(Convert.ToDecimal(EntrustAmount),
                        NumberDisplayFormat.InLocalVariableName, "#,##0", RoundMode.ROUND_DOWN);
                }
            }
        }

        public double DealAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _dealAmount; }
        }

        /// <summary>
        /// Same "--" rule for the dealt amount.
        /// </summary>
        public string DealAmountText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                {
                    if (this.AllEntrustByBalance) return "--";
                    return NumberHelper.DisplayFormat(Convert.ToDecimal(DealAmount),
                        NumberDisplayFormat.InLocalVariableName, "#,##0", RoundMode.ROUND_DOWN);
                }
            }
        }

        public double UnEntrustBalance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _unEntrustBalance; }
        }

        /// <summary>
        /// Balances only sum children entrusted by balance, so zero shows "--". A non-zero value is
        /// printed with plain ToString, without the thousands separators used by the amount texts.
        /// </summary>
        public string UnEntrustBalanceText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (UnEntrustBalance != 0) return UnEntrustBalance.ToString();
                return "--";
            }
        }

        public double EntrustBalance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _entrustBalance; }
        }

        /// <summary>
        /// Same rule as UnEntrustBalanceText: zero shows "--" and anything else is printed with
        /// plain ToString.
        /// </summary>
        public string EntrustBalanceText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get
            {
                if (EntrustBalance != 0) return EntrustBalance.ToString();
                return "--";
            }
        }

        public double DealBalance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return _dealBalance; }
        }

        /// <summary>
        /// Constant 0 for a group; the average price exists only as DealAvgPriceText.
        /// </summary>
        public double DealAvgPrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return 0; }
        }

        public string DealAvgPriceText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _dealAvgPriceText; }
        }

        public string EndDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this._endDate; }
        }

        public string BeginDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this._beginDate; }
        }

        public int FundId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _fundId; }
        }

        public string FundName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _fundName; }
        }

        public string AssetName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _assetName; }
        }

        public string CombiName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _combiName; }
        }

        public string PersonDirectName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _personDirectName; }
        }

        public string CustomOrderNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _customOrderNo; }
        }

        public string Market
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _marketName; }
        }

        public string Nicked
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _nicked; }
        }

        public string RivalCompanycode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _rivalCompanycode; }
        }

        public string RivalCompany
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _rivalCompany; }
        }

        public string RivalTradeParty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _rivalTradeParty; }
        }

        public string RivalTraderode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _rivalTraderode; }
        }

        public string RivalTrader
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _rivalTrader; }
        }

        public string EngagedNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _engagedNo; }
        }

        public string OperFlag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _operFlag; }
        }

        public string SzBondTradeMethod
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _szBondTradeMethod; }
        }

        public string Remark
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return this._remark; }
        }

        public string BoardBlockType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return _boardBlockType; }
        }

        /// <summary>
        /// These per-order identifiers have no group value and return "" or 0 for every group.
        /// </summary>
        public string FixClordId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return ""; }
        }

        public string FixOrderId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return ""; }
        }

        public string Sender
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return ""; }
        }

        public double OrderId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return 0; }
        }

        public string DfdStatus
        {
            [MethodImpl(MethodImplOptions.NoInlining)]get { return ""; }
        }

        /// <summary>
        /// Formats value as a number only if it parses as a double. Anything else, such as "" or a
        /// non-numeric price text, comes back unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string getText(string value, NumberDisplayFormat numberDisplayFormat, string placeFormat)
        {
            double outValue;
            if (double.TryParse(value, out outValue))
                return NumberHelper.DisplayFormat(outValue, numberDisplayFormat, placeFormat);
            return value;
        }

        /// <summary>
        /// Returns 0 when Detail is empty, 1 when every key equals the first, and 2 as soon as a
        /// different key is met. firstValue receives the first key, or default when Detail is
        /// empty. The loop is bounded by Detail.Count but indexes items, so items must hold at
        /// least Detail.Count entries.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int isMixing<TEntity, TValue>(IList<TEntity> items, Func<TEntity, TValue> key,
                                              ref TValue firstValue)
        {
            firstValue = default(TValue);
            var lastValue = default(TValue);
            int count = 0;
            for (int i = 0; i < Detail.Count; i++)
            {
                var entity = items[i];
                lastValue = key(entity);
                if (i == 0)
                {
                    firstValue = lastValue;
                    count++;
                }
                else
                {
                    if (!lastValue.Equals(firstValue))
                    {
                        count++;
                        break;
                    }
                }
            }
            return count;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getValue(string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return "--";
            return value;
        }

        /// <summary>
        /// Returns "--" for null or no values, "" for more than one value, and the single value
        /// otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getValue(IEnumerable<string> values)
        {
            if (values == null || values.Count() == 0) return "--";
            else if (values.Count() > 1) return "";
            else return values.First();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateInsNewFlags(bool setOld)
        {
        }

        /// <summary>
        /// Keeps the first detail row only on the first call. Enumerable.First throws when Detail
        /// is empty, so SetValue needs at least one detail row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setDefaultValue()
        {
            if (_defaultValue == null)
                this._defaultValue = Detail.First();
        }

        /// <summary>
        /// The group counts as new if any detail row has NewinsFlag '1'; an empty Detail gives
        /// false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setIsNewIns()
        {
            this._isNewIns = Detail.Exists(o => o.CacheItem.NewinsFlag == '1');
        }

        /// <summary>
        /// A space marks the status as not yet seen, so a row whose status is itself a space is
        /// skipped rather than compared. Mixed statuses give "". A shared status is looked up as
        /// SubDicName in the dictionary under key 310004, and a blank name gives "--".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setInsStatusName()
        {
            char insStatus = ' ';
            foreach (var entity in Detail)
            {
                if (insStatus == ' ')
                    insStatus = entity.CacheItem.InsStatus;
                else if (insStatus != entity.CacheItem.InsStatus)
                    return "";
            }
            // No status was seen, which also covers an empty Detail.
            if (insStatus == ' ') return "--";
            return getValue(GContext.Get<IClientCacheReader>()
                .Dictionary.GetPK(310004, insStatus.ToString(), false).SubDicName);
        }

        /// <summary>
        /// Agreement is tested on ReportCode, not MarketNo. When all children share one report
        /// code, the market of the first child is returned; when codes differ or the list is empty,
        /// the result is -1. EtfCache2, setRivalCompany and setRivalTrader read this value through
        /// MarketNo.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int setMarketNo()
        {
            var reportCode = "";
            int marketNo = 0;
            foreach (var cache in InsStockList)
            {
                if (reportCode == "")
                {
                    reportCode = cache.ReportCode;
                    marketNo = cache.MarketNo;
                }

                else if (reportCode != cache.ReportCode)
                    return -1;
            }
            if (reportCode == "") return -1;
            return marketNo;
        }

        /// <summary>
        /// Same scan as setMarketNo, but it returns text: the shared report code, "" when codes
        /// differ, or "--" when there are no children.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setStockCode()
        {
            string reportCode = "";
            int marketNo = 0;
            foreach (var cache in InsStockList)
            {
                if (reportCode == "")
                {
                    reportCode = cache.ReportCode;
                    marketNo = cache.MarketNo;
                }
                else if (reportCode != cache.ReportCode)
                    return "";
            }
            if (reportCode == "") return "--";
            return getValue(reportCode);
        }

        /// <summary>
        /// Looks up the name of the shared code in the Stock cache, using the code and the first
        /// child's market. Mixed codes give "". No children, no stock record or a blank name give
        /// "--".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setStockName()
        {
            var reportCode = "";
            int marketNo = 0;
            foreach (var cache in InsStockList)
            {
                if (reportCode == "")
                {
                    reportCode = cache.ReportCode;
                    marketNo = cache.MarketNo;
                }
                else if (reportCode != cache.ReportCode)
                    return "";
            }
            if (reportCode == "") return "--";
            var stockCache = GContext.Get<IClientCacheReader>().Stock.GetPK(reportCode, marketNo, false);
            if (stockCache == null || stockCache.IsNull()) return "--";
            return getValue(stockCache.StockName);
        }

        /// <summary>
        /// Zero marks the direction as unset, so a child with direction 0 does not set the value;
        /// for example, directions 0, 1, 1 yield the name for 1. The name comes from the dictionary
        /// under key 610403.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setEntrustDirection()
        {
            int direction = 0;
            foreach (var cache in InsStockList)
            {
                if (direction == 0)
                    direction = cache.EntrustDirection;
                else if (direction != cache.EntrustDirection)
                    return "";
            }
            if (direction == 0) return "--";
            return getValue(GContext.Get<IClientCacheReader>()
                .Dictionary.GetPK(610403, direction.ToString(), false).SubDicName);
        }

        /// <summary>
        /// Uses -1 as the unset mark, so an empty list and mixed directions both give -1.
        /// setDealAvgPriceText branches on this result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int setEntrustDirectID()
        {
            int direction = -1;
            foreach (var cache in InsStockList)
            {
                if (direction == -1)
                    direction = cache.EntrustDirection;
                else if (direction != cache.EntrustDirection)
                    return -1;
            }
            return direction;
        }

        /// <summary>
        /// Compares the converted price texts rather than the raw InsPrice values, so two children
        /// whose prices convert to the same text count as equal. A shared numeric text is
        /// reformatted with "0.00", and a non-numeric one passes through getText unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setInsPriceText()
        {
            var resultString = "";
            string priceText = "";
            foreach (var cache in InsStockList)
            {
                // Each conversion uses that child's own market, stock type and direction, so
                // children in different markets can still agree on one text.
                priceText = InsComm.ConvertInsPrice(cache.MarketNo, cache.StockType, cache.EntrustDirection, cache.InsPrice, false, 0);
                if (resultString == "")
                    resultString = priceText;
                else if (resultString != priceText)
                    return "";
            }
            if (resultString == "") return "--";
            return getText(resultString, NumberDisplayFormat.InLocalVariableName, "0.00");
        }

        /// <summary>
        /// Per child, the value is 0 when NeedEntrustByBalance holds. It is InsAmount when
        /// NeedEntrustByCombo is false, and otherwise InsAmount divided by the ETF report unit, or
        /// 0 if the ETF record is missing or the unit is 0. Example: a plain child with 300 and a
        /// combo child with 2,000,000 and a unit of 1,000,000 give 302.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double setInsAmount()
        {
            return InsStockList.Sum(o =>
            {
                return CommFunc.NeedEntrustByBalance(o.EntrustDirection) ? 0 :
                !CommFunc.NeedEntrustByCombo(o.StockType, o.EntrustDirection) ? o.InsAmount :
                (EtfCache2 == null || EtfCache2.IsNull() ? 0 : EtfCache2.EtfReportUnit == 0 ? 0 : o.InsAmount / EtfCache2.EtfReportUnit);
            });
        }

        /// <summary>
        /// Sums InsBalance over every child, whatever its entrust kind, and writes _insBalance
        /// directly instead of returning a value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setInsBalance()
        {
            _insBalance = InsStockList.Sum(o => o.InsBalance);
        }

        /// <summary>
        /// Duplicates are dropped and first-seen order is kept. An empty child list gives an empty
        /// list, not null. The next two helpers work the same way for markets and directions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<string> setStockCodeList()
        {
            var source = new List<string>();
            foreach (var cache in InsStockList)
            {
                if (!source.Contains(cache.ReportCode))
                    source.Add(cache.ReportCode);
            }
            return source;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<int> setMarketNoList()
        {
            var source = new List<int>();
            foreach (var cache in InsStockList)
            {
                if (!source.Contains(cache.MarketNo))
                    source.Add(cache.MarketNo);
            }
            return source;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<int> setDirectionList()
        {
            var source = new List<int>();
            foreach (var cache in InsStockList)
            {
                if (!source.Contains(cache.EntrustDirection))
                    source.Add(cache.EntrustDirection);
            }
            return source;
        }

        /// <summary>
        /// Fetches a snapshot only when all children share one report code. A quote already in
        /// _h5Quote is reused and only its access time is refreshed. With mixed or missing codes
        /// the method returns null, SetValue stores that null, and the next single-code SetValue
        /// fetches again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private IQuotationCache setH5Quote()
        {
            var reportCode = "";
            var marketNo = 0;
            foreach (var cache in InsStockList)
            {
                if (reportCode == "")
                {
                    reportCode = cache.ReportCode;
                    marketNo = cache.MarketNo;
                }
                else if (reportCode != cache.ReportCode)
                {
                    reportCode = "";
                    break;
                }
            }
            if (reportCode == "") return null;
            if (_h5Quote == null)
            {
                // The snapshot is requested with the report code and market of the Stock cache
                // record rather than the child's own values; when there is no record, the quote
                // stays null.
                var stockCache = GContext.Get<IClientCacheReader>().Stock.GetPK(reportCode, marketNo, false);
                if (stockCache == null || stockCache.IsNull()) _h5Quote = null;
                else _h5Quote = GContext.Get<QuotationService.IQuotationService>()
                    .GetSnapShot(stockCache.ReportCode, stockCache.MarketNo, false,
                QuotationService.ProxyQuotationType.IOS, true);
            }
            else
            {
                _h5Quote.RefreshAccessTime();
            }
            return _h5Quote;
        }

        /// <summary>
        /// Returns the price as text for setLastPrice and setLastPriceText to parse. The text is ""
        /// for mixed codes and "--" for no children or no quote. Otherwise it is LastPrice, or
        /// PreClosePrice when LastPrice is zero. It reads the quote stored by setH5Quote, so it
        /// must run after that step.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setsLastPrice()
        {
            var reportCode = "";
            foreach (var cache in InsStockList)
            {
                if (reportCode == "")
                {
                    reportCode = cache.ReportCode;
                }
                else if (reportCode != cache.ReportCode)
                    return "";
            }
            if (reportCode == "") return "--";
            var quote = _h5Quote == null ? H5Quote : _h5Quote;
            if (quote == null) return "--";
            return InsComm.DoubleEqualZero(quote.LastPrice) ? quote.PreClosePrice.ToString() : quote.LastPrice.ToString();
        }

        /// <summary>
        /// "" and "--" become 0; numeric text is parsed back to a double.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double setLastPrice()
        {
            return convertDoubleCommon(setsLastPrice());
        }

        /// <summary>
        /// Keeps "" and "--" as they are and reformats a number with
        /// EquityConstant.NUMSTRINGFORMAT.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setLastPriceText()
        {
            return convertStringCommon(setsLastPrice());
        }

        /// <summary>
        /// Gives 0 for mixed codes, no children, no quote, or a previous close that
        /// InsComm.DoubleEqualZero treats as zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double setPreClosePrice()
        {
            var reportCode = "";
            foreach (var cache in InsStockList)
            {
                if (reportCode == "")
                {
                    reportCode = cache.ReportCode;
                }
                else if (reportCode != cache.ReportCode)
                    return 0;
            }
            if (reportCode == "") return 0;
            var quote = _h5Quote == null ? H5Quote : _h5Quote;
            if (quote == null) return 0;
            return InsComm.DoubleEqualZero(H5Quote.PreClosePrice) ? 0 : quote.PreClosePrice;
        }

        /// <summary>
        /// Compares each detail row's own TradeStatusText. A row that is not a ComboInsViewEntity
        /// makes the whole result "--" even if the other rows agree, and mixed texts give "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setTradeStatusText()
        {
            if (Detail == null) return "--";
            var tradeStatus = "";
            foreach (var detail in Detail)
            {
                var groupEntity = detail as ComboInsViewEntity;
                if (groupEntity == null)
                    return "--";
                if (tradeStatus == "")
                {
                    tradeStatus = groupEntity.TradeStatusText;
                }
                else if (tradeStatus != groupEntity.TradeStatusText)
                    return "";
            }
            if (tradeStatus == "") return "--";
            return tradeStatus;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double setEntrustProcess()
        {
            return convertDoubleCommonProcess(setsEntrustProcess());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setEntrustProcessText()
        {
            return convertStringCommonProcess(setsEntrustProcess());
        }

        /// <summary>
        /// balanceMarket marks children entrusted by quantity and amountMarket marks those
        /// entrusted by balance, as the trailing comments say. The first child sets exactly one
        /// flag. A later child of the other kind sets the second flag, and the method returns ""
        /// for that mixed group. Otherwise the matching ratio is returned as text: (EntrustAmount +
        /// TotalEntrustAmount) over InsAmount, or the same ratio for balances.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setsEntrustProcess()
        {
            double FirstmarketEntrustAmountSum = 0;
            double FirstmarketInsAmountSum = 0;
            double SecondmarketEntrustBlanceSum = 0;
            double SecondmarketInsBalanceSum = 0;
            var balanceMarket = false; // 按数量委托
            var amountMarket = false; // 按金额委托
            foreach (var entity in InsStockList)
            {
                if (!balanceMarket)
                {
                    balanceMarket = !CommFunc.NeedEntrustByBalance(entity.EntrustDirection);
                    if (!balanceMarket) amountMarket = true;
                }
                if (!amountMarket)
                {
                    amountMarket = CommFunc.NeedEntrustByBalance(entity.EntrustDirection);
                    if (!amountMarket) balanceMarket = true;
                }
                if (balanceMarket && amountMarket)
                    return "";
                FirstmarketEntrustAmountSum += entity.EntrustAmount + entity.TotalEntrustAmount;
                FirstmarketInsAmountSum += entity.InsAmount;
                SecondmarketEntrustBlanceSum += entity.EntrustBalance + entity.TotalEntrustBalance;
                SecondmarketInsBalanceSum += entity.InsBalance;
            }
            // Example: InsAmount 1,000 and 3,000 with entrusted 500 + 0 and 1,000 + 500 gives
            // 2,000 / 4,000 = 0.5, which shows later as "50.00%". A zero denominator gives "--"
            // instead of dividing.
            if (balanceMarket)
            {
                if (InsComm.DoubleEqualZero(FirstmarketInsAmountSum)) return "--";
                return (FirstmarketEntrustAmountSum / FirstmarketInsAmountSum).ToString();
            }
            if (amountMarket)
            {
                if (InsComm.DoubleEqualZero(SecondmarketInsBalanceSum)) return "--";
                return (SecondmarketEntrustBlanceSum / SecondmarketInsBalanceSum).ToString();
            }
            // Reached only when there are no children, because any child sets one of the flags.
            return "--";
        }

        /// <summary>
        /// "" and "--" give 0. Otherwise the ratio text made by double.ToString is parsed back with
        /// double.Parse, both under the current culture.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double convertDoubleCommonProcess(string str)
        {
            if (str == "" || str == "--" || str == "") return 0;
            return double.Parse(str);
        }

        /// <summary>
        /// Multiplies by 100 and prints two decimals with a percent sign, so "0.256" gives
        /// "25.60%"; "" and "--" pass through unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string convertStringCommonProcess(string str)
        {
            if (str == "" || str == "--" || str == "") return str;
            return (double.Parse(str) * 100).ToString("0.00") + "%";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double convertDoubleCommon(string str)
        {
            if (str == "" || str == "--") return 0;
            return double.Parse(str);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string convertStringCommon(string str)
        {
            if (str == "" || str == "--") return str;
            return double.Parse(str).ToString(EquityConstant.NUMSTRINGFORMAT);
        }

        /// <summary>
        /// Uses the same flag logic as setsEntrustProcess, with DealAmount + TotalDealAmount and
        /// DealBalance + TotalDealBalance as numerators. The denominators are still InsAmount and
        /// InsBalance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setsDealProcess()
        {
            double FirstmarketDealAmountSum = 0;
            double FirstmarketInsAmountSum = 0;
            double SecondmarketDealBlanceSum = 0;
            double SecondmarketInsBalanceSum = 0;
            var balanceMarket = false; // 按数量成交
            var amountMarket = false; // 按金额成交
            foreach (var entity in InsStockList)
            {
                if (!balanceMarket)
                {
                    balanceMarket = !CommFunc.NeedEntrustByBalance(entity.EntrustDirection);
                    if (!balanceMarket) amountMarket = true;
                }
                if (!amountMarket)
                {
                    amountMarket = CommFunc.NeedEntrustByBalance(entity.EntrustDirection);
                    if (!amountMarket) balanceMarket = true;
                }
                if (balanceMarket && amountMarket)
                    return "";
                FirstmarketDealAmountSum += entity.DealAmount + entity.TotalDealAmount;
                FirstmarketInsAmountSum += entity.InsAmount;
                SecondmarketDealBlanceSum += entity.DealBalance + entity.TotalDealBalance;
                SecondmarketInsBalanceSum += entity.InsBalance;
            }
            if (balanceMarket)
            {
                if (InsComm.DoubleEqualZero(FirstmarketInsAmountSum)) return "--";
                return (FirstmarketDealAmountSum / FirstmarketInsAmountSum).ToString();
            }
            if (amountMarket)
            {
                if (InsComm.DoubleEqualZero(SecondmarketInsBalanceSum)) return "--";
                return (SecondmarketDealBlanceSum / SecondmarketInsBalanceSum).ToString();
            }
            return "--";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double setDealProcess()
        {
            return convertDoubleCommonProcess(setsDealProcess());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setDealProcessText()
        {
            return convertStringCommonProcess(setsDealProcess());
        }

        /// <summary>
        /// True only when there is at least one child and every child needs entrustment by balance;
        /// a null or empty list gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool setAllEntrustByBalance()
        {
            if (InsStockList == null || InsStockList.Count == 0) return false;
            foreach (var cache in InsStockList)
            {
                if (!CommFunc.NeedEntrustByBalance(cache.EntrustDirection))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// amountKind picks the figure: "entrustAmount", "unEntrustAmount", or any other value for the
        /// deal amount. The per-child rules match setInsAmount, including the division by the ETF
        /// report unit and the 0 when the ETF record is missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double setAmount(string amountKind)
        {
            // Example for "unEntrustAmount": InsAmount 1,000, EntrustAmount 200 and
            // TotalEntrustAmount 300 give 500 for a plain child, or 5 for a combo child with an
            // ETF report unit of 100.
            return InsStockList.Sum(o =>
            {
                return CommFunc.NeedEntrustByBalance(o.EntrustDirection) ? 0 : !CommFunc.NeedEntrustByCombo(o.StockType, o.EntrustDirection) ? 
                (amountKind == "entrustAmount" ? o.EntrustAmount + o.TotalEntrustAmount :
                amountKind == "unEntrustAmount" ? o.InsAmount - o.EntrustAmount - o.TotalEntrustAmount : o.DealAmount + o.TotalDealAmount) 
                : (EtfCache2 == null || EtfCache2.IsNull() || EtfCache2.EtfReportUnit == 0 ? 0 :
                amountKind == "entrustAmount" ? (o.EntrustAmount + o.TotalEntrustAmount) / EtfCache2.EtfReportUnit :
                amountKind == "unEntrustAmount" ? (o.InsAmount - o.EntrustAmount - o.TotalEntrustAmount) / EtfCache2.EtfReportUnit :
                 (o.DealAmount + o.TotalDealAmount) / EtfCache2.EtfReportUnit);
            });
        }

        /// <summary>
        /// Only children entrusted by balance count. For InsBalance 10,000, EntrustBalance 2,000
        /// and TotalEntrustBalance 3,000, the child adds 5,000. Other children add nothing, the
        /// mirror of setAmount, which zeroes these same children.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double setUnEntrustBalance()
        {
            double sum = 0;
            foreach (var entity in InsStockList)
            {
                if (CommFunc.NeedEntrustByBalance(entity.EntrustDirection))
                    sum += entity.InsBalance - (entity.EntrustBalance + entity.TotalEntrustBalance);
            }
            return sum;
        }

        /// <summary>
        /// Entrusted balance, again summed only over children entrusted by balance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double setEntrustBalance()
        {
            double sum = 0;
            foreach (var entity in InsStockList)
            {
                if (CommFunc.NeedEntrustByBalance(entity.EntrustDirection))
                    sum += entity.EntrustBalance + entity.TotalEntrustBalance;
            }
            return sum;
        }

        /// <summary>
        /// Unlike the two methods above, it adds DealBalance + TotalDealBalance from every child,
        /// whatever its entrust kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setDealBalance()
        {
            _dealBalance = InsStockList.Sum(x => x.DealBalance + x.TotalDealBalance);
        }

        /// <summary>
        /// An average price is shown only when the children trade exactly one distinct report code;
        /// otherwise, including when there are no children, the result is "--". EntrustDirectID is
        /// -1 for mixed directions, so such groups take the second branch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setDealAvgPriceText()
        {
            double dealBalance = 0;
            double dealAmount = 0;
            int tradeStockCount = InsStockList.Select(x => x.ReportCode).Distinct().ToList().Count;
            if (tradeStockCount == 1)
            {
                // For directions 5 and 6, the deal balance is rebuilt from the SpotRealdeal.Get5
                // records of each child's InsId. Only records matching the child's code and market
                // count, each adding DealPrice × DealAmount. The divisor is DealAmount without
                // TotalDealAmount.
                if (EntrustDirectID == 5 || EntrustDirectID == 6)
                {
                    var dbps = new List<double>();
                    foreach (var cache in InsStockList)
                    {
                        var dbp = GContext.Get<IEquityClientCacheReader>().SpotRealdeal.Get5(cache.InsId);
                        dbps.Add((dbp != null ? dbp.Sum(temp => temp.ReportCode == cache.ReportCode && temp.MarketNo == cache.MarketNo ? temp.DealPrice * temp.DealAmount : 0) : 0));
                    }
                    dealBalance = dbps.Sum();
                    dealAmount = InsStockList.Sum(x => x.DealAmount);
                }
                else
                {
                    // Example: balances 6,000 + 4,050 over amounts 600 + 400 give 10,050 / 1,000 =
                    // 10.05, divided to three places with half-up rounding.
                    dealBalance = InsStockList.Sum(x => x.DealBalance + x.TotalDealBalance);
                    dealAmount = InsStockList.Sum(x => x.DealAmount + x.TotalDealAmount);
                }
                // A zero total deal amount gives "--" instead of dividing.
                if (InsComm.DoubleEqualZero(dealAmount)) return "--";
                else return NumberHelper.DoubleDivision(dealBalance, dealAmount, 3, RoundMode.ROUND_HALF_UP).ToString();
            }
            return "--";
        }

        /// <summary>
        /// dateKind chooses begin or end date, and any other value is treated as end date. The yyyymmdd
        /// integer is printed with hyphens, for example 20240131 becomes "2024-01-31". Mixed dates
        /// give "", and no date gives "--".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setDate(string dateKind)
        {
            int date = 0;
            foreach (var entity in Detail)
            {
                // Leading rows with date 0 are skipped until a non-zero date sets the value. After
                // that, each row's date of the same kind must match, and a later row with date 0
                // counts as different.
                if (date == 0 && dateKind == "beginDate")
                    date = entity.CacheItem.InsBeginDate;
                else if (date == 0 && dateKind == "endDate")
                    date = entity.CacheItem.InsEndDate;
                else if (date != (dateKind == "beginDate" ? entity.CacheItem.InsBeginDate : entity.CacheItem.InsEndDate))
                    return "";
            }
            if (date == 0) return "--";
            return date.ToString("0000-00-00");
        }

        /// <summary>
        /// Uses -1 as the unset mark, so an empty group and mixed funds both give -1. setFundName
        /// below uses 0 instead and returns "--" or "" in those cases.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int setFundId()
        {
            int fundId = -1;
            foreach (var entity in Detail)
            {
                if (fundId == -1)
                    fundId = entity.ChildCacheItem.FundId;
                else if (fundId != entity.ChildCacheItem.FundId)
                    return -1;
            }
            return fundId;
        }

        /// <summary>
        /// The shared fund id is looked up in the Fund cache; an id of 0, a missing record or a
        /// blank name gives "--", and mixed ids give "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setFundName()
        {
            int fundId = 0;
            foreach (var entity in Detail)
            {
                if (fundId == 0)
                    fundId = entity.ChildCacheItem.FundId;
                else if (fundId != entity.ChildCacheItem.FundId)
                    return "";
            }
            if (fundId == 0) return "--";
            var cache = GContext.Get<IClientCacheReader>().Fund.GetPK(fundId, false);
            if (cache == null || cache.IsNull()) return "--";
            return getValue(cache.FundName);
        }

        /// <summary>
        /// Same pattern for the asset id of each row's child record, resolved through the Asset
        /// cache.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setAssetName()
        {
            int assetId = 0;
            foreach (var entity in Detail)
            {
                if (assetId == 0)
                    assetId = entity.ChildCacheItem.AssetId;
                else if (assetId != entity.ChildCacheItem.AssetId)
                    return "";
            }
            if (assetId == 0) return "--";
            var cache = GContext.Get<IClientCacheReader>().Asset.GetPK(assetId, false);
            if (cache == null || cache.IsNull()) return "--";
            return getValue(cache.AssetName);
        }

        /// <summary>
        /// Same pattern for the combination id, resolved through the Combi cache.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setCombiName()
        {
            int combiId = 0;
            foreach (var entity in Detail)
            {
                if (combiId == 0)
                    combiId = entity.ChildCacheItem.CombiId;
                else if (combiId != entity.ChildCacheItem.CombiId)
                    return "";
            }
            if (combiId == 0) return "--";
            var cache = GContext.Get<IClientCacheReader>().Combi.GetPK(combiId, false);
            if (cache == null || cache.IsNull()) return "--";
            return getValue(cache.CombiName);
        }

        /// <summary>
        /// Reads DirectOperator from the instruction record (CacheItem) rather than the child
        /// record, and resolves it to OperatorName through the Operator cache.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setPersonDirectName()
        {
            int orderPerson = 0;
            foreach (var entity in Detail)
            {
                if (orderPerson == 0)
                    orderPerson = entity.CacheItem.DirectOperator;
                else if (orderPerson != entity.CacheItem.DirectOperator)
                    return "";
            }
            if (orderPerson == 0) return "--";
            var cache = GContext.Get<IClientCacheReader>().Operator.GetPK(orderPerson, false);
            if (cache == null || cache.IsNull()) return "--"; 
            return getValue(cache.OperatorName);
        }

        /// <summary>
        /// Unlike the name helpers, it never returns "--": mixed remarks and all-empty remarks both
        /// give "". An empty remark on a row is skipped as unset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setRemark()
        {
            var remark = "";
            foreach (var entity in Detail)
            {
                if (remark == "")
                    remark = entity.CacheItem.Remark;
                else if (remark != entity.CacheItem.Remark)
                    return "";
            }
            return remark;
        }

        /// <summary>
        /// Agreement is checked on MarketNo of each row's child record, not on report codes as in
        /// setMarketNo. The shared market is resolved to MarketName through the Market cache.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setMarketName()
        {
            int marketNo = 0;
            foreach (var entity in Detail)
            {
                if (marketNo == 0)
                    marketNo = entity.ChildCacheItem.MarketNo;
                else if (marketNo != entity.ChildCacheItem.MarketNo)
                    return "";
            }
            if (marketNo == 0) return "--";
            var cache = GContext.Get<IClientCacheReader>().Market.GetPK(marketNo, false);
            if (cache == null || cache.IsNull()) return "--";
            return getValue(cache.MarketName);
        }

        /// <summary>
        /// Returns the shared custom order number; mixed values give "", and rows with empty
        /// numbers are skipped as unset.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setCustomOrderNo()
        {
            string customOrderNo = "";
            foreach (var entity in Detail)
            {
                if (customOrderNo == "")
                    customOrderNo = entity.ChildCacheItem.CustomOrderNo;
                else if (customOrderNo != entity.ChildCacheItem.CustomOrderNo)
                    return "";
            }
            return customOrderNo;
        }

        /// <summary>
        /// Mixed flags give "". A shared '1' gives "主动方". Any other shared value gives "被动方",
        /// including an empty group where the mark stays a space.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setNicked()
        {
            char nicked = ' ';
            foreach (var entity in Detail)
            {
                if (nicked == ' ')
                    nicked = entity.ChildCacheItem.Nicked;
                else if (nicked != entity.ChildCacheItem.Nicked)
                    return "";
            }
            if (nicked == '1') return "主动方";
            return "被动方";
        }

        /// <summary>
        /// The counterparty company code shared by all rows is looked up in BondFixedCode with the
        /// group's MarketNo, which SetValue has already set. Mixed codes give "", and a blank code,
        /// a missing record or a blank name give "--".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setRivalCompany()
        {
            var fixedCompanyCode = "";
            foreach (var entity in Detail)
            {
                if (fixedCompanyCode == "")
                    fixedCompanyCode = entity.ChildCacheItem.RivalCompanycode;
                else if (fixedCompanyCode != entity.ChildCacheItem.RivalCompanycode)
                    return "";
            }
            if (fixedCompanyCode.IsNullOrWhiteSpace()) return "--";
            var cache = GContext.Get<IEquityClientCacheReader>().BondFixedCode.GetPK(MarketNo, fixedCompanyCode, true);//当交易对向方公司code不为空之后，可以取到name数据
            if (cache == null || cache.IsNull()) return "--"; 
            return getValue(cache.FixedCompanyName);
        }

        /// <summary>
        /// Raw shared company code; mixed codes give "", and all-empty codes give "" as well.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setRivalCompanycode()
        {
            string fixedCompanyCode = "";
            foreach (var entity in Detail)
            {
                if (fixedCompanyCode == "")
                    fixedCompanyCode = entity.ChildCacheItem.RivalCompanycode;
                else if (fixedCompanyCode != entity.ChildCacheItem.RivalCompanycode)
                    return "";
            }
            return fixedCompanyCode;
        }

        /// <summary>
        /// Shared trade party text, or "" when rows differ or all are empty.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setRivalTradeParty()
        {
            string tradeParty = "";
            foreach (var entity in Detail)
            {
                if (tradeParty == "")
                    tradeParty = entity.ChildCacheItem.RivalTradeParty;
                else if (tradeParty != entity.ChildCacheItem.RivalTradeParty)
                    return "";
            }
            return tradeParty;
        }

        /// <summary>
        /// Only trader codes are compared across rows; the company code for the lookup comes from
        /// the same row that set the trader code. Both codes must be non-blank. The BondTradeInfo
        /// record is keyed by MarketNo, company code and trader code, and its OwnerOperatorName is
        /// shown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setRivalTrader()
        {
            var fixedTraderId = "";
            string fixedCompanyCode = "";
            foreach (var entity in Detail)
            {
                if (fixedTraderId == "")
                {
                    fixedTraderId = entity.ChildCacheItem.RivalTradercode;
                    fixedCompanyCode = entity.ChildCacheItem.RivalCompanycode;
                }else if (fixedTraderId != entity.ChildCacheItem.RivalTradercode)
                    return "";
            }
            if (fixedTraderId.IsNullOrWhiteSpace() || fixedCompanyCode.IsNullOrWhiteSpace()) return "--";
            var cache = GContext.Get<IEquityClientCacheReader>().BondTradeInfo.GetPK(MarketNo, fixedCompanyCode, fixedTraderId, true);
            if (cache == null || cache.IsNull()) return "--"; 
            return getValue(cache.OwnerOperatorName);
        }

        /// <summary>
        /// Raw shared trader code, with "" for mixed or all-empty values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setRivalTraderode()
        {
            var fixedTraderId = "";
            foreach (var entity in Detail)
            {
                if (fixedTraderId == "")
                    fixedTraderId = entity.ChildCacheItem.RivalTradercode;
                else if (fixedTraderId != entity.ChildCacheItem.RivalTradercode)
                    return "";
            }
            return fixedTraderId;
        }

        /// <summary>
        /// Shared engagement number, with "" for mixed or all-empty values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setEngagedNo()
        {
            string engagedNo = "";
            foreach (var entity in Detail)
            {
                if (engagedNo == "")
                    engagedNo = entity.ChildCacheItem.EngagedNo;
                else if (engagedNo != entity.ChildCacheItem.EngagedNo)
                    return "";
            }
            return engagedNo;
        }

        /// <summary>
        /// The flag and SzBondTradeMethod both come from the first row, and only the flag is
        /// compared across rows. Text appears only when that method value is 2: '1' gives "非主动",
        /// '0' gives "主动", and anything else gives "". Mixed flags, other methods and an empty
        /// group also give "".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setOperFlag()
        {
            char operFlag = ' ';
            var szBondTradeMethod = 0;
            foreach (var entity in Detail)
            {
                if (operFlag == ' ')
                {
                    operFlag = entity.ChildCacheItem.OperFlag;
                    // The cast to int drops any fractional part of the method value before the
                    // comparison with 2.
                    szBondTradeMethod = (int)entity.ChildCacheItem.SzBondTradeMethod;
                }
                else if (operFlag != entity.ChildCacheItem.OperFlag)
                    return "";
            }
            if (szBondTradeMethod != 2) return "";
            if (operFlag == '1') return "非主动";
            else if (operFlag == '0') return "主动";
            else return "";
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setSzBondTradeMethod()
        {
            // Zero marks the value as unset, and mixed values give "". The shared value goes
            // through Convert.ToInt32, which rounds a fractional double to the nearest integer
            // with ties to even, and is then mapped to a label.
            double szBondTradeMethod = 0;
            foreach (var entity in Detail)
            {
                if (szBondTradeMethod == 0)
                    szBondTradeMethod = entity.ChildCacheItem.SzBondTradeMethod;
                else if (szBondTradeMethod != entity.ChildCacheItem.SzBondTradeMethod)
                    return "";
            }
            // 2 and 4 give the same label. 0, from an empty group or rows whose values are all
            // zero, falls to the default label like any unlisted value.
            switch (Convert.ToInt32(szBondTradeMethod)) {
                case 1:
                    return "询价B";
                case 2:
                    return "对话B";
                case 3:
                    return "点击成交";
                case 4:
                    return "对话B";
                case 5:
                    return "竞买";
                default:
                    return "询价A";
            }
        }

        /// <summary>
        /// 设置详细账单值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetValue()
        {
            // Must come first: the default row backs PrimaryKey, BatchSerialNo, InsPriority and
            // InsType, and an empty Detail throws here before any field changes.
            this.setDefaultValue();
            this.setIsNewIns();
            this._insStatusName = this.setInsStatusName();
            // _marketNo and _stockCode are assigned before setInsAmount and setAmount, whose combo
            // branch reads them through EtfCache2, and before setRivalCompany and setRivalTrader.
            this._marketNo = this.setMarketNo();
            this._stockCode = this.setStockCode();
            this._stockName = this.setStockName();
            this._entrustDirection = this.setEntrustDirection();
            // Must precede setDealAvgPriceText, which branches on EntrustDirectID.
            this._entrustDirectID = this.setEntrustDirectID();
            this._insPriceText = this.setInsPriceText();
            this._insAmount = this.setInsAmount();
            this.setInsBalance();
            this._stockCodeList = this.setStockCodeList();
            this._marketNoList = this.setMarketNoList();
            this._directionList = this.setDirectionList();
            // Storing the returned quote here is what lets setsLastPrice and setPreClosePrice read
            // it; a mixed-code group stores null.
            this._h5Quote = this.setH5Quote();
            this._lastPrice = this.setLastPrice();
            this._lastPriceText = this.setLastPriceText();
            this._preClosePrice = this.setPreClosePrice();
            this._tradeStatusText = this.setTradeStatusText();
            this._entrustProcess = this.setEntrustProcess();
            this._entrustProcessText = this.setEntrustProcessText();
            this._dealProcess = this.setDealProcess();
            this._dealProcessText = this.setDealProcessText();
            this._allEntrustByBalance = this.setAllEntrustByBalance();
            // Each setAmount call walks the children again; the three calls differ only in the
            // kind string.
            this._unEntrustAmount = this.setAmount("unEntrustAmount");
            this._entrustAmount = this.setAmount("entrustAmount");
            this._dealAmount = this.setAmount("dealAmount");
            this._unEntrustBalance = this.setUnEntrustBalance();
            this._entrustBalance = this.setEntrustBalance();
            this.setDealBalance();
            // setDealAvgPriceText reads the children directly rather than the _dealBalance just
            // stored, so its sums are computed separately.
            this._dealAvgPriceText = this.setDealAvgPriceText();
            this._endDate = this.setDate("endDate");
            this._beginDate = this.setDate("beginDate");
            this._fundId = this.setFundId();
            this._fundName = this.setFundName();
            this._assetName = this.setAssetName();
            this._combiName = this.setCombiName();
            this._personDirectName = this.setPersonDirectName();
            this._remark = this.setRemark();
            this._marketName = this.setMarketName();
            this._customOrderNo = this.setCustomOrderNo();
            this._nicked = this.setNicked();
            // The raw code is stored before the name lookup, although setRivalCompany scans the
            // rows again rather than reading this field.
            this._rivalCompanycode = this.setRivalCompanycode();
            this._rivalCompany = this.setRivalCompany();
            this._rivalTradeParty = this.setRivalTradeParty();
            this._rivalTraderode = this.setRivalTraderode();
            // setRivalTrader reads MarketNo, so it depends on _marketNo from earlier in this
            // sequence.
            this._rivalTrader = this.setRivalTrader();
            this._engagedNo = setEngagedNo();
            this._operFlag = setOperFlag();
            this._szBondTradeMethod = setSzBondTradeMethod();
        }
    }
}

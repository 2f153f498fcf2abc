/*
 * Wraps one instruction row (the base CacheItem, exposed as Ins) and one of its per-security child
 * rows (the base ChildCacheItem, exposed as InsStock) and turns them into display-ready values for
 * a tree or grid. These values cover parent/child keys, instructed, entrusted and dealt quantities
 * and balances, progress ratios, quote prices, names and counterparty details. Lookups into the
 * global client caches reached through GContext are mostly lazy: a getter fetches once into a
 * private field and reuses it, and some getters fetch again when the held item reports IsNull.
 * Quantity getters divide by the ETF report unit when CommFunc.NeedEntrustByCombo applies, and
 * many getters switch between amount and balance views on CommFunc.NeedEntrustByBalance. Most
 * getters return zero, an empty string or a placeholder text when Ins or InsStock is missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using BRITEREX.EquityCommon;
using BRITEREX.Cache.EquityCache;
using BRITEREX.GlobalContext;
using BRITEREX.Common;
using BRITEREX.Cache;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// Every derived value is read through Ins and InsStock, which come from the base tree model.
    /// Because SetValue does nothing, each getter reflects the current state of those cache items
    /// at the moment it is read.
    /// </summary>
    public class ComboInsViewEntity : DetailCacheTreeModelForEquity<IEquityInsStockCache,IEquityInsCache>, IComboInsViewEntity
    {
        /// <summary>
        /// 基金缓存
        /// </summary>
        private IFundCache _fundCache = null;

        /// <summary>
        /// 资产单元缓存
        /// </summary>
        private IAssetCache _assetCache = null;

        /// <summary>
        /// 投资组合缓存
        /// </summary>
        private ICombiCache _combiCache = null;

        /// <summary>
        /// 证券信息
        /// </summary>
        private IStockCache localStockCache = null;

        /// <summary>
        /// 市场缓存
        /// </summary>
        private IMarketCache loaclMarketCache = null;

        /// <summary>
        /// 可转债代码表
        /// </summary>
        private IBondFixedCodeCache loaclBondFixedCodeCache = null;

        /// <summary>
        /// 交易员定义
        /// </summary>
        private IBondTradeInfoCache loaclBondTradeInfoCache = null;

        /// <summary>
        /// ETF成分股查询缓存
        /// </summary>
        private IEtfBaseInfoQueryCache _etfCache2 = null;

        /// <summary>
        /// FIX委托
        /// </summary>
        IFixorderCache _fixOrderCache = null;

        /// <summary>
        /// 证券名称
        /// </summary>
        private string _stockName = StringHelper.DoString(422);

        /// <summary>
        /// H5行情
        /// </summary>
        private IQuotationCache _h5Quote = null;

        /// <summary>
        /// 轻量策略信息
        /// </summary>
        private List<ISpotStrategyCache> _strategyList = null;

        /// <summary>
        /// 发起人缓存
        /// </summary>
        private IOperatorCache _directOperatorCache = null;

        /// <summary>
        /// 交易员缓存
        /// </summary>
        private IOperatorCache _tradeOperatorCache = null;

        /// <summary>
        /// 持仓可用数量
        /// </summary>
        double pq = 0;
        /// <summary>
        /// ETF成分股查询缓存
        /// </summary>
        public IEtfBaseInfoQueryCache EtfCache2
        {
            // Resolves the ETF query entry whose EtfReportUnit divides basket quantities in
            // InsAmount, UnEntrustAmount, EntrustAmount, DealAmount and the remain getters. The
            // report code is worked out on every call, but EtfBaseInfoQuery is only queried while
            // the held entry is null or IsNull. Otherwise the held entry just gets its access time
            // refreshed.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string eCode = null;
                // Searches EtfBaseInfo for a row with this row's MarketNo whose EtfCode1 equals
                // StockCode. A match maps the code to that row's ReportCode, which then keys the
                // query cache.
                var cache = GContext.Get<IClientCacheReader>()
                                      .EtfBaseInfo
                                      .Find(pr =>
                                      { return pr.MarketNo == this.MarketNo && pr.EtfCode1 == this.StockCode; });
                // When no mapping row exists, the row's own StockCode is used unchanged as the key
                // for EtfBaseInfoQuery.
                if (cache == null || cache.IsNull())
                {
                    eCode = this.StockCode;
                }
                else
                {
                    eCode = cache.ReportCode;
                }

                // Once an entry is held and not IsNull, eCode is computed but unused, so a changed
                // mapping only takes effect after the held entry becomes null or IsNull.
                if (_etfCache2 == null || this._etfCache2.IsNull())
                {
                    _etfCache2 = GContext.Get<IClientCacheReader>().EtfBaseInfoQuery.GetPK(this.MarketNo, eCode, true);
                }
                else
                {
                    _etfCache2.RefreshAccessTime();
                }
                return _etfCache2;
            }
        }

        public IStockCache StockCache
        {
            // Gets the security's static data through CommFunc.getStockCache keyed by MarketNo and
            // StockCode, and fetches again whenever the held item is null or IsNull. Without a
            // child row the key is MarketNo -1 with an empty code. BoardBlockType is the reader of
            // this value.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (localStockCache == null || localStockCache.IsNull())
                {
                    localStockCache = CommFunc.getStockCache(this.MarketNo, this.StockCode);
                }
                return localStockCache;
            }
        }

        public IFixorderCache FixOrderCache
        {
            // Looks up the FIX order only when the text of Ins.OrderId differs from the comparison
            // string. The double is turned into text and read back with int.Parse, so this path
            // expects OrderId to hold a whole number. If the condition fails, the field stays null
            // and null is returned, which FixClordId, FixOrderId and Sender turn into empty
            // strings.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_fixOrderCache == null || this._fixOrderCache.IsNull())
                {
                    if (Ins.OrderId.ToString() != StringHelper.DoString(68))
                    {
                        _fixOrderCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>()
                                           .Fixorder
                                           .GetPK(int.Parse(this.Ins.OrderId.ToString()), false);
                    }
                }
                return _fixOrderCache;
            }
        }

        public IMarketCache MarketCache
        {
            // Gets the market entry keyed only by MarketNo and fetches again while it is null or
            // IsNull. Market reads its MarketName, with a placeholder when it is blank.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (loaclMarketCache == null || loaclMarketCache.IsNull())
                {
                    loaclMarketCache = GContext.Get<IClientCacheReader>().Market.GetPK(this.MarketNo, false);
                }
                return loaclMarketCache;
            }
        }

        public IBondFixedCodeCache BondFixedCodeCache
        {
            // Gets the counterparty company entry keyed by market and InsStock.RivalCompanycode.
            // RivalCompany only reaches this getter after checking that the company code is not
            // blank, so no lookup is made for rows without a counterparty.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.loaclBondFixedCodeCache == null || this.loaclBondFixedCodeCache.IsNull())
                {
                    this.loaclBondFixedCodeCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>()
                        .BondFixedCode
                        .GetPK(this.MarketNo, this.InsStock.RivalCompanycode, true);
                }
                return loaclBondFixedCodeCache;
            }
        }

        public IBondTradeInfoCache BondTradeInfoCache
        {
            // Gets the counterparty trader entry keyed by market, company code and trader code.
            // RivalTrader only reaches this getter when both codes are non-blank.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (loaclBondTradeInfoCache == null || loaclBondTradeInfoCache.IsNull())
                {
                    loaclBondTradeInfoCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>()
                                                      .BondTradeInfo
                                                      .GetPK(this.MarketNo, this.InsStock.RivalCompanycode,
                                                             this.InsStock.RivalTradercode, true);
                }
                return loaclBondTradeInfoCache;
            }
        }

        /// <summary>
        /// Writes the new-instruction flag straight onto the in-memory instruction item: setOld
        /// true stores '0' and false stores '1', the value IsNewIns tests for. The cast expects Ins
        /// to be an EquityInsCache; the null check only covers a missing Ins.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateInsNewFlags(bool setOld)
        {
            if (this.Ins == null)
            {
                return;
            }

            // 更新内存的Cache的值
            (this.Ins as EquityInsCache).NewinsFlag = setOld ? '0' : '1';
        }

        public override string PrimaryKey
        {
            // Joins batch serial number, instruction id and child row id through one format
            // string, so the key names a single security line inside a single batch. Without
            // either item a fixed placeholder text is returned, so such rows share one key.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.Ins == null || this.InsStock == null)
                {
                    return StringHelper.DoString(928);
                }
                else
                {
                    return string.Format(StringHelper.DoString(23334), this.Ins.InsBatchSerialNo, this.InsStock.InsId, this.InsStockID);
                }
            }
        }

        public override string ParentKey
        {
            // Uses the batch serial number alone, so every child row of one batch reports the same
            // parent key and groups under it. This must stay consistent with the first component
            // of PrimaryKey.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.Ins == null ? StringHelper.DoString(928) : this.Ins.InsBatchSerialNo.ToString(); }
        }

        public bool IsGroupLine
        {
            // Rows built from this entity are always detail lines, never group headers.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return false; }
        }

        public int BatchSerialNo
        {
            // Returns 0 without an instruction; PrimaryKey and ParentKey read the same field
            // directly.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.Ins == null ? 0 : this.Ins.InsBatchSerialNo; }
        }

        public int InsId
        {
            // Returns -1 without a child row, a value distinct from 0 so a missing row is not
            // taken for instruction id 0.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.InsStock == null ? -1 : this.InsStock.InsId; }
        }

        public string InsIdStr
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return InsId.ToString(); }
        }

        public IEquityInsStockCache InsStock
        {
            // The child cache item supplied by the base model; null-checked throughout because a
            // row may exist without it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return base.ChildCacheItem; }
        }

        public IEquityInsCache Ins
        {
            // The parent instruction item supplied by the base model.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return base.CacheItem; }
        }

        public int InsStockID
        {
            // Returns 0 without a child row and forms the last part of PrimaryKey.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.InsStock == null ? 0 : this.InsStock.InsStockId; }
        }

        public bool IsNewIns
        {
            // True only when the stored flag character is exactly '1', the value
            // UpdateInsNewFlags(false) writes. Any other character, including '0', reads as not
            // new.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.Ins == null ? false : this.Ins.NewinsFlag == '1'; }
        }

        public string IsNewInsText
        {
            // Chooses between two display texts from IsNewIns; a missing instruction reads as not
            // new.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.IsNewIns ? StringHelper.DoString(400) : StringHelper.DoString(68); }
        }

        public char InsStatus
        {
            // Returns '\0' without an instruction. InsStatusName turns this char into text to key
            // the dictionary.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.Ins == null ? '\0' : this.Ins.InsStatus; }
        }

        public int InsPriority
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.Ins == null ? 0 : this.Ins.InsPriority; }
        }

        public string InsStatusName
        {
            // Looks up dictionary category 310004 keyed by the status character as text and shows
            // that entry's SubDicName. An instruction must be present for the lookup to run;
            // otherwise an empty string is returned.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.Ins == null ? string.Empty : BRITEREX.GlobalContext.GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(310004, this.InsStatus.ToString(), false).SubDicName; }
        }

        public string StockCode
        {
            // The security code shown and used as a lookup key everywhere is the child row's
            // ReportCode; it is empty without a child row.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.InsStock == null ? string.Empty : this.InsStock.ReportCode; }
        }

        public int MarketNo
        {
            // Returns -1 without a child row; that value then flows into the cache keys of
            // StockCache, MarketCache and the ETF lookups.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.InsStock == null ? -1 : this.InsStock.MarketNo; }
        }

        public string StockName
        {
            // _stockName starts as a placeholder text. While it still holds that text or is blank,
            // each call queries the Stock cache by code and market. Once a real name is stored, it
            // is returned without further lookups, so a name found once is kept for the entity's
            // lifetime.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (!string.IsNullOrWhiteSpace(this._stockName) && this._stockName != StringHelper.DoString(422))
                {
                    return this._stockName;
                }

                if (this.InsStock != null)
                {
                    this._stockName = GContext.Get<IClientCacheReader>().Stock.GetPK(this.StockCode, this.MarketNo, false).StockName;
                }
                return this._stockName;
            }
        }

        public int EntrustDirectID
        {
            // Direction as an integer, 0 without a child row. The progress and balance getters
            // pass it to CommFunc.NeedEntrustByBalance to choose between amount-based and
            // balance-based figures.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.InsStock != null ? this.InsStock.EntrustDirection : 0; }
        }

        public string EntrustDirection
        {
            // Looks up dictionary category 610403 keyed by the direction number as text and shows
            // its SubDicName. A placeholder is shown without a child row.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.InsStock == null
                           ? StringHelper.DoString(422)
                           : GContext.Get<IClientCacheReader>()
                                     .Dictionary.GetPK(610403, this.InsStock.EntrustDirection.ToString(), false).SubDicName;
            }
        }

        public double InsPrice
        {
            // Raw instructed price from the child row, 0 without one.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.InsStock == null ? 0 : this.InsStock.InsPrice; }
        }

        public string InsPriceText
        {
            // InsComm.ConvertInsPrice returns text built from market, security type, direction and
            // price. getText then parses it and, when it parses as a number, reformats it with the
            // balance format. Text that does not parse is shown exactly as ConvertInsPrice
            // returned it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.InsStock == null
                           ? StringHelper.DoString(422)
                           : getText(
                                     BRITEREX.EquityCommon.InsComm.ConvertInsPrice(this.InsStock.MarketNo,
                                                                              this.InsStock.StockType,
                                                                              this.InsStock.EntrustDirection,
                                                                              this.InsStock.InsPrice, false, 0),
                                     NumberDisplayFormat.BalanceFormat, StringHelper.DoString(23220));
            }
        }

        public double InsAmount
        {
            // In basket mode the instructed quantity is shown in report units. For example,
            // InsAmount 1800000 with EtfReportUnit 900000 yields 2. If the ETF entry is missing,
            // IsNull or has a zero unit, 0 is returned instead of dividing. Other rows return
            // InsAmount unchanged.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.InsStock == null)
                {
                    return 0;
                }

                if (CommFunc.NeedEntrustByCombo(this.InsStock.StockType, this.InsStock.EntrustDirection))
                {
                    if (this.EtfCache2 == null || this.EtfCache2.IsNull() || this.EtfCache2.EtfReportUnit == 0)
                    {
                        return 0;
                    }
                    return this.InsStock.InsAmount / this.EtfCache2.EtfReportUnit;
                }
                else
                {
                    return this.InsStock.InsAmount;
                }
            }
        }

        public string InsAmountText
        {
            // For balance-entrusted directions, a number is shown only when the security type is
            // 76, or when CommFunc.JudgeNeedFliter53and54 holds and the direction is 13. Every
            // other balance-entrusted row shows the placeholder. Amount-entrusted rows always show
            // the formatted InsAmount, already scaled by report unit where applicable.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.InsStock == null)
                {
                    return StringHelper.DoString(422);
                }

                if (CommFunc.NeedEntrustByBalance(this.InsStock.EntrustDirection))
                {
                    if (this.InsStock.StockType == 76)
                    {
                        return BRITEREX.Common.NumberHelper.DisplayFormat(Convert.ToDecimal(this.InsAmount), BRITEREX.Common.NumberDisplayFormat.BalanceFormat, StringHelper.DoString(23196), BRITEREX.Common.RoundMode.Round);
                    }

                    if (CommFunc.JudgeNeedFliter53and54(this.InsStock.ReportCode, this.InsStock.MarketNo)
                        && this.InsStock.EntrustDirection == 13
                        )
                    {
                        return BRITEREX.Common.NumberHelper.DisplayFormat(Convert.ToDecimal(this.InsAmount), BRITEREX.Common.NumberDisplayFormat.BalanceFormat, StringHelper.DoString(23196), BRITEREX.Common.RoundMode.Round);
                    }
                    return StringHelper.DoString(422);
                }

                return BRITEREX.Common.NumberHelper.DisplayFormat(Convert.ToDecimal(this.InsAmount), BRITEREX.Common.NumberDisplayFormat.BalanceFormat, StringHelper.DoString(23196), BRITEREX.Common.RoundMode.Round);
            }
        }

        public double InsBalance
        {
            // Raw instructed balance, 0 without a child row.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.InsStock == null ? 0 : this.InsStock.InsBalance; }
        }

        public IQuotationCache H5Quote
        {
            // Fetches a real-time snapshot from the quotation service once, keyed by StockCode and
            // market. Unlike the cache getters it does not check IsNull, so the same snapshot
            // object is kept and only its access time is refreshed on later reads.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.InsStock == null)
                {
                    return null;
                }

                if (_h5Quote == null)
                {
                    _h5Quote = GContext.Get<BRITEREX.QuotationService.IQuotationService>().GetSnapShot(this.StockCode, InsStock.MarketNo, false, BRITEREX.QuotationService.ProxyQuotationType.RealTime, true);
                }
                else
                {
                    _h5Quote.RefreshAccessTime();
                }
                return _h5Quote;
            }
        }

        public double PreClosePrice
        {
            // Previous close from the snapshot, or 0 when no snapshot exists.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.H5Quote == null ? 0 : this.H5Quote.PreClosePrice; }
        }

        public double LastPrice
        {
            // Falls back to the previous close when the last price is zero by
            // InsComm.DoubleEqualZero; that is, last 0 with previous close 10.5 gives 10.5. This
            // getter does not look at Valid, whereas LastPriceText does.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.H5Quote == null)
                {
                    return 0;
                }
                else if (BRITEREX.EquityCommon.InsComm.DoubleEqualZero(this.H5Quote.LastPrice))
                {
                    return this.H5Quote.PreClosePrice;
                }
                else
                {
                    return this.H5Quote.LastPrice;
                }
            }
        }

        public string LastPriceText
        {
            // Shows the placeholder when there is no snapshot or it is not Valid. Otherwise it
            // applies the same previous-close fallback as LastPrice, formatted with one fixed
            // format string.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.H5Quote == null || !this.H5Quote.Valid)
                {
                    return StringHelper.DoString(422);
                }
                else if (BRITEREX.EquityCommon.InsComm.DoubleEqualZero(this.H5Quote.LastPrice))
                {
                    return this.H5Quote.PreClosePrice.ToString(StringHelper.DoString(23250));
                }
                else
                {
                    return this.H5Quote.LastPrice.ToString(StringHelper.DoString(23250));
                }
            }
        }

        public string TradeStatusText
        {
            // Uses the snapshot's own status text only when the snapshot exists and is Valid.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (this.H5Quote == null || !this.H5Quote.Valid) ? StringHelper.DoString(422) : this.H5Quote.TradeStatusText; }
        }

        public double EntrustProcess
        {
            // Ratio of what has been entrusted to what was instructed, rounded to 4 decimals by
            // NumberHelper.DoubleDivision. Balance-entrusted directions compare balances and
            // others compare amounts. For example, InsAmount 1000, EntrustAmount 300 and
            // TotalEntrustAmount 200 gives 0.5. A zero denominator returns 0, and raw child-row
            // amounts are used, so no report-unit scaling applies here.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.InsStock == null)
                {
                    return 0;
                }
                else
                {
                    if (CommFunc.NeedEntrustByBalance(this.EntrustDirectID))
                    {
                        if (this.InsStock.InsBalance != 0)
                        {
                            return NumberHelper.DoubleDivision(this.InsStock.EntrustBalance + this.InsStock.TotalEntrustBalance, this.InsStock.InsBalance, 4, RoundMode.Round);
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        if (this.InsStock.InsAmount != 0)
                        {
                            return NumberHelper.DoubleDivision(this.InsStock.EntrustAmount + this.InsStock.TotalEntrustAmount, this.InsStock.InsAmount, 4, RoundMode.Round);
                        }
                        else
                        {
                            return 0;
                        }
                    }
                }
            }
        }

        public int EntrustProcessBar
        {
            // Percent for a progress bar as an int. The cast truncates, so 0.4% becomes 0; in that
            // case the value is raised to 1 whenever any balance or amount has been entrusted, so
            // a started row never shows an empty bar. Values above 100 are passed through.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.InsStock == null)
                {
                    return 0;
                }
                else
                {
                    int iReturn = (int)(this.EntrustProcess * 100);
                    if (iReturn == 0)
                    {
                        if ((this.InsStock.EntrustBalance + this.InsStock.TotalEntrustBalance > 0) ||
                            (this.InsStock.EntrustAmount + this.InsStock.TotalEntrustAmount > 0))
                        {
                            iReturn = 1;
                        }
                    }
                    return iReturn;
                }
            }
        }

        public string EntrustProcessText
        {
            // Percent text: EntrustProcess times 100, formatted with one format string, followed
            // by a suffix string.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (this.EntrustProcess * 100).ToString(StringHelper.DoString(904)) + StringHelper.DoString(478); }
        }

        public double DealProcess
        {
            // Same shape as EntrustProcess but for dealt quantities, and without rounding. For
            // example, DealBalance 250 plus TotalDealBalance 0 over InsBalance 1000 gives 0.25. A
            // zero denominator returns 0.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.InsStock == null)
                {
                    return 0;
                }
                else
                {
                    if (CommFunc.NeedEntrustByBalance(this.EntrustDirectID))
                    {
                        if (this.InsStock.InsBalance != 0)
                        {
                            return (this.InsStock.DealBalance + this.InsStock.TotalDealBalance) / this.InsStock.InsBalance;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else
                    {
                        if (this.InsStock.InsAmount != 0)
                        {
                            return (this.InsStock.DealAmount + this.InsStock.TotalDealAmount) / this.InsStock.InsAmount;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                }
            }
        }

        public int DealProcessBar
        {
            // Truncated percent for the deal bar. It is raised to 1 only when DealProcess is
            // non-zero, truncation gave 0, and the deal sum of the mode in use (balance or amount)
            // is positive. Unlike the entrust bar, only that one sum is checked.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.InsStock == null)
                {
                    return 0;
                }
                else
                {
                    int iReturn = (int)(this.DealProcess * 100);
                    if (this.DealProcess != 0 && iReturn == 0)
                    {
                        if (CommFunc.NeedEntrustByBalance(this.EntrustDirectID))
                        {
                            if (this.InsStock.DealBalance + this.InsStock.TotalDealBalance > 0)
                            {
                                iReturn = 1;
                            }
                        }
                        else
                        {
                            if (this.InsStock.DealAmount + this.InsStock.TotalDealAmount > 0)
                            {
                                iReturn = 1;
                            }
                        }
                    }
                    return iReturn;
                }
            }
        }

        public string DealProcessText
        {
            // Deal percent text, built the same way as EntrustProcessText.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (this.DealProcess * 100).ToString(StringHelper.DoString(904)) + StringHelper.DoString(478); }
        }

        public double UnEntrustAmount
        {
            // Instructed minus entrusted (current plus total), divided by the ETF report unit in
            // basket mode. The result is not clamped: over-entrusting gives a negative value, such
            // as 1000 − 1200 = −200. A missing or zero report unit gives 0.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (InsStock == null)
                {
                    return 0;
                }

                if (CommFunc.NeedEntrustByCombo(InsStock.StockType, InsStock.EntrustDirection))
                {
                    if (this.EtfCache2 == null || this.EtfCache2.IsNull() || this.EtfCache2.EtfReportUnit == 0)
                    {
                        return 0;
                    }
                    return (InsStock.InsAmount - (InsStock.EntrustAmount + InsStock.TotalEntrustAmount)) / this.EtfCache2.EtfReportUnit;
                }
                else
                {
                    return InsStock.InsAmount - (InsStock.EntrustAmount + InsStock.TotalEntrustAmount);
                }
            }
        }

        public string UnEntrustAmountText
        {
            // Balance-entrusted rows show a number only for security type 76, otherwise the
            // placeholder. Amount-entrusted rows always show the formatted UnEntrustAmount.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.InsStock == null)
                {
                    return StringHelper.DoString(422);
                }
                if (CommFunc.NeedEntrustByBalance(this.EntrustDirectID))
                {
                    if (this.InsStock.StockType == 76)
                    {
                        return BRITEREX.Common.NumberHelper.DisplayFormat(Convert.ToDecimal(this.UnEntrustAmount), BRITEREX.Common.NumberDisplayFormat.BalanceFormat, StringHelper.DoString(23196), BRITEREX.Common.RoundMode.Round);
                    }
                    else
                    {
                        return StringHelper.DoString(422);
                    }
                }
                else
                {
                    return BRITEREX.Common.NumberHelper.DisplayFormat(Convert.ToDecimal(this.UnEntrustAmount), BRITEREX.Common.NumberDisplayFormat.BalanceFormat, StringHelper.DoString(23196), BRITEREX.Common.RoundMode.Round);
                }
            }
        }

        public char InsType
        {
            // Instruction type char, '\0' without an instruction.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.Ins == null ? '\0' : this.Ins.InsType; }
        }

        public double EntrustAmount
        {
            // Current plus total entrusted amount, scaled to report units in basket mode with the
            // same zero-unit guard as InsAmount.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.InsStock == null)
                {
                    return 0;
                }
                if (CommFunc.NeedEntrustByCombo(this.InsStock.StockType, this.InsStock.EntrustDirection))
                {
                    if (this.EtfCache2 == null || this.EtfCache2.IsNull() || this.EtfCache2.EtfReportUnit == 0)
                    {
                        return 0;
                    }
                    return (InsStock.EntrustAmount + InsStock.TotalEntrustAmount) / this.EtfCache2.EtfReportUnit;
                }
                else
                {
                    return this.InsStock.EntrustAmount + InsStock.TotalEntrustAmount;
                }
            }
        }

        public string EntrustAmountText
        {
            // Same display rule as UnEntrustAmountText, applied to EntrustAmount.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.InsStock == null)
                {
                    return StringHelper.DoString(422);
                }

                if (CommFunc.NeedEntrustByBalance(this.EntrustDirectID))
                {
                    if (this.InsStock.StockType == 76)
                    {
                        return BRITEREX.Common.NumberHelper.DisplayFormat(Convert.ToDecimal(this.EntrustAmount), BRITEREX.Common.NumberDisplayFormat.BalanceFormat, StringHelper.DoString(23196), BRITEREX.Common.RoundMode.Round);
                    }
                    else
                    {
                        return StringHelper.DoString(422);
                    }
                }
                else
                {
                    return BRITEREX.Common.NumberHelper.DisplayFormat(Convert.ToDecimal(this.EntrustAmount), BRITEREX.Common.NumberDisplayFormat.BalanceFormat, StringHelper.DoString(23196), BRITEREX.Common.RoundMode.Round);
                }
            }
        }

        public double DealAmount
        {
            // Current plus total dealt amount, scaled to report units in basket mode. For example,
            // 450000 dealt with unit 900000 gives 0.5.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.InsStock == null)
                {
                    return 0;
                }
                if (CommFunc.NeedEntrustByCombo(this.InsStock.StockType, this.InsStock.EntrustDirection))
                {
                    if (this.EtfCache2 == null || this.EtfCache2.IsNull() || this.EtfCache2.EtfReportUnit == 0)
                    {
                        return 0;
                    }
                    return (InsStock.DealAmount + InsStock.TotalDealAmount) / this.EtfCache2.EtfReportUnit;
                }
                else
                {
                    return this.InsStock.DealAmount + this.InsStock.TotalDealAmount;
                }
            }
        }

        public string DealAmountText
        {
            // Same display rule as UnEntrustAmountText, applied to DealAmount.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.InsStock == null)
                {
                    return StringHelper.DoString(422);
                }
                if (CommFunc.NeedEntrustByBalance(this.EntrustDirectID))
                {
                    if (this.InsStock.StockType == 76)
                    {
                        return BRITEREX.Common.NumberHelper.DisplayFormat(Convert.ToDecimal(this.DealAmount), BRITEREX.Common.NumberDisplayFormat.BalanceFormat, StringHelper.DoString(23196), BRITEREX.Common.RoundMode.Round);
                    }
                    else
                    {
                        return StringHelper.DoString(422);
                    }
                }
                else
                {
                    return BRITEREX.Common.NumberHelper.DisplayFormat(Convert.ToDecimal(this.DealAmount), BRITEREX.Common.NumberDisplayFormat.BalanceFormat, StringHelper.DoString(23196), BRITEREX.Common.RoundMode.Round);
                }
            }
        }

        public double UnEntrustBalance
        {
            // Unlike UnEntrustAmount, this balance figure is clamped at zero, so InsBalance 1000
            // with 1200 entrusted gives 0. Amount-entrusted directions always return 0.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.InsStock == null)
                {
                    return 0;
                }
                else
                {
                    if (CommFunc.NeedEntrustByBalance(this.EntrustDirectID))
                    {
                        return (this.InsStock.InsBalance - (this.InsStock.EntrustBalance + this.InsStock.TotalEntrustBalance)) < 0 ? 0 : (this.InsStock.InsBalance - (this.InsStock.EntrustBalance + this.InsStock.TotalEntrustBalance));
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
        }

        public string UnEntrustBalanceText
        {
            // Repeats the zero-clamped balance calculation inline and formats it with a format
            // string different from the one the amount texts use. Amount-entrusted rows show the
            // placeholder.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.InsStock == null)
                {
                    return StringHelper.DoString(422);
                }
                else
                {
                    if (CommFunc.NeedEntrustByBalance(this.EntrustDirectID))
                    {
                        double v = (this.InsStock.InsBalance - (this.InsStock.EntrustBalance + this.InsStock.TotalEntrustBalance)) < 0 ? 0 :
                            (this.InsStock.InsBalance - (this.InsStock.EntrustBalance + this.InsStock.TotalEntrustBalance));

                        return BRITEREX.Common.NumberHelper.DisplayFormat(Convert.ToDecimal(v), BRITEREX.Common.NumberDisplayFormat.BalanceFormat,
                            StringHelper.DoString(23360), BRITEREX.Common.RoundMode.Round);
                    }
                    else
                    {
                        return StringHelper.DoString(422);
                    }
                }
            }
        }

        public double EntrustBalance
        {
            // Current plus total entrusted balance for balance-entrusted directions only; 0
            // otherwise.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.InsStock == null)
                {
                    return 0;
                }
                else
                {
                    if (CommFunc.NeedEntrustByBalance(this.EntrustDirectID))
                    {
                        return this.InsStock.EntrustBalance + this.InsStock.TotalEntrustBalance;
                    }
                    else
                    {
                        return 0;
                    }
                }
            }
        }

        public string EntrustBalanceText
        {
            // Formats the same sum as EntrustBalance with the balance format string;
            // amount-entrusted rows show the placeholder.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.InsStock == null)
                {
                    return StringHelper.DoString(422);
                }
                else
                {
                    if (CommFunc.NeedEntrustByBalance(this.EntrustDirectID))
                    {
                        double v = this.InsStock.EntrustBalance + this.InsStock.TotalEntrustBalance;

                        return BRITEREX.Common.NumberHelper.DisplayFormat(Convert.ToDecimal(v), BRITEREX.Common.NumberDisplayFormat.BalanceFormat,
                            StringHelper.DoString(23360), BRITEREX.Common.RoundMode.Round);
                    }
                    else
                    {
                        return StringHelper.DoString(422);
                    }
                }
            }
        }

        public double DealBalance
        {
            // Current plus total dealt balance. Unlike EntrustBalance it is returned for every
            // direction, not only balance-entrusted ones.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.InsStock == null)
                {
                    return 0;
                }
                else
                {
                    return this.InsStock.DealBalance + this.InsStock.TotalDealBalance;
                }
            }
        }

        public double DealAvgPrice
        {
            // For directions 5 and 6, the dealt balance is rebuilt from individual deal records
            // and divided by the child row's DealAmount alone, without TotalDealAmount. Other
            // directions divide cumulative balance by cumulative amount. The result is floored to
            // 3 decimals, so 10.0059 becomes 10.005.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                double dealBalance = 0;
                double dealAmount = 0;

                if (this.EntrustDirectID == 5
                    || this.EntrustDirectID == 6)
                {
                    // Deal records are fetched by the instruction's InsId, so they may include
                    // deals for other securities under the same instruction.
                    IList<ISpotRealdealCache> list = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotRealdeal.Get5(this.CacheItem.InsId);
                    if (list == null || list.Count == 0)
                        return 0;
                    // Keeps only records with this row's report code and market, counting price
                    // times amount for each and 0 for the rest. For example, deals of 500 at 10.00
                    // and 500 at 10.01 sum to 10005.
                    dealBalance = list.Sum((temp) =>
                    {
                        if (temp.ReportCode == this.ChildCacheItem.ReportCode && temp.MarketNo == this.ChildCacheItem.MarketNo)
                        {
                            return temp.DealPrice * temp.DealAmount;
                        }
                        else
                        {
                            return 0d;
                        }
                    });
                    dealAmount = ChildCacheItem.DealAmount;
                }
                else
                {
                    dealBalance = this.ChildCacheItem.DealBalance + this.ChildCacheItem.TotalDealBalance;
                    dealAmount = this.ChildCacheItem.DealAmount + this.ChildCacheItem.TotalDealAmount;
                }

                // No dealt amount means no average; 0 is returned instead of dividing.
                if (InsComm.DoubleEqualZero(dealAmount))
                {
                    return 0;
                }
                return NumberHelper.DoubleDivision(dealBalance, dealAmount, 3, RoundMode.Floor);
            }
        }

        public string DealAvgPriceText
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.InsStock == null)
                {
                    return StringHelper.DoString(422);
                }
                else
                {
                    if (CommFunc.NeedEntrustByBalance(this.EntrustDirectID))
                    {
                        return StringHelper.DoString(422);
                    }
                    else
                    {
                        double dealAvgPrice = this.InsStock.DealAmount + this.InsStock.TotalDealAmount == 0 ? 0 : this.DealAvgPrice;
                        return dealAvgPrice.ToString(StringHelper.DoString(23250));
                    }
                }
            }
        }

        public string EndDate
        {
            // Formats the instruction end date with a fixed date format. An empty string is
            // returned when the instruction is missing or IsNull.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (this.Ins == null || this.Ins.IsNull()) ? "" : this.Ins.InsEndDate.ToString(StringHelper.DoString(23276)); }
        }

        public string BeginDate
        {
            // Formats the begin date the same way as EndDate.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (this.Ins == null || this.Ins.IsNull()) ? "" : this.Ins.InsBeginDate.ToString(StringHelper.DoString(23276)); }
        }

        public IFundCache FundCache
        {
            // Fetches the fund once by FundId and keeps any non-null result without an IsNull
            // recheck. Without a child row the lookup uses FundId 0.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this._fundCache == null)
                {
                    this._fundCache = GContext.Get<IClientCacheReader>().Fund.GetPK(this.FundId, false);
                }
                return this._fundCache;
            }
        }

        public IAssetCache AssetCache
        {
            // Fetches the asset unit by AssetId, caching it the same way as FundCache.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this._assetCache == null)
                {
                    this._assetCache = GContext.Get<IClientCacheReader>().Asset.GetPK(this.AssetId, false);
                }
                return this._assetCache;
            }
        }

        public ICombiCache CombiCache
        {
            // Fetches the portfolio by CombiId, caching it the same way as FundCache.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this._combiCache == null)
                {
                    this._combiCache = GContext.Get<IClientCacheReader>().Combi.GetPK(this.CombiId, false);
                }
                return this._combiCache;
            }
        }

        public int FundId
        {
            // Fund id from the child row, 0 when absent.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.InsStock == null ? 0 : this.InsStock.FundId; }
        }

        public string FundName
        {
            // Shows the placeholder when the fund is missing or its name is blank or whitespace.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.FundCache == null || string.IsNullOrWhiteSpace(this.FundCache.FundName) ? StringHelper.DoString(422) : this.FundCache.FundName; }
        }

        public int AssetId
        {
            // Asset unit id from the child row, 0 when absent.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.InsStock == null ? 0 : this.InsStock.AssetId; }
        }

        public string AssetName
        {
            // Shows the placeholder when the asset unit is missing or its name is blank.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.AssetCache == null || string.IsNullOrWhiteSpace(this.AssetCache.AssetName) ? StringHelper.DoString(422) : this.AssetCache.AssetName; }
        }

        public int CombiId
        {
            // Portfolio id from the child row, 0 when absent.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.InsStock == null ? 0 : this.InsStock.CombiId; }
        }

        public string CombiName
        {
            // Uses IsNullOrEmpty rather than IsNullOrWhiteSpace, so a name made only of spaces is
            // shown as is instead of the placeholder.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.CombiCache == null || string.IsNullOrEmpty(this.CombiCache.CombiName) ? StringHelper.DoString(422) : this.CombiCache.CombiName; }
        }

        public bool IsStrategy
        {
            // The first call loads the strategy list by the child row's InsId and reports whether
            // it is non-null; a non-null list, even an empty one, counts as true. Once a list is
            // held, later calls return true without a lookup. While the lookup keeps returning
            // null, every call queries again.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (_strategyList == null)
                {
                    _strategyList = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotStrategy.Get1(this.InsStock.InsId);
                    return _strategyList != null ? true : false;
                }
                return true;
            }
        }

        public IOperatorCache DirectOperatorCache
        {
            // Null without an instruction; otherwise fetches the sending operator by
            // DirectOperator and keeps the first non-null result.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.Ins == null)
                { return null; }
                if (this._directOperatorCache == null)
                { this._directOperatorCache = GContext.Get<IClientCacheReader>().Operator.GetPK(this.Ins.DirectOperator, false); }
                return this._directOperatorCache;
            }
        }

        public IOperatorCache TradeOperatorCache
        {
            // Same pattern as DirectOperatorCache, keyed by TradeOperator.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.Ins == null)
                { return null; }
                if (this._tradeOperatorCache == null)
                { this._tradeOperatorCache = GContext.Get<IClientCacheReader>().Operator.GetPK(this.Ins.TradeOperator, false); }
                return this._tradeOperatorCache;
            }
        }

        public int PersonSend
        {
            // Sending operator id, 0 without an instruction.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.Ins == null ? 0 : this.Ins.DirectOperator;
            }
        }

        public string PersonDirectName
        {
            // Returns an empty string when no operator entry exists, but the placeholder when the
            // entry exists with a blank name.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.DirectOperatorCache == null ?
                    string.Empty :
                    string.IsNullOrWhiteSpace(this.DirectOperatorCache.OperatorName) ? StringHelper.DoString(422) : this.DirectOperatorCache.OperatorName;
            }
        }

        public int PersonOperate
        {
            // Trading operator id, 0 without an instruction.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.Ins == null ? 0 : this.Ins.TradeOperator; }
        }

        public string CustomOrderNo
        {
            // Custom order number, empty without a child row.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.InsStock == null ? string.Empty : this.InsStock.CustomOrderNo; }
        }

        public string Market
        {
            // Market name from MarketCache, placeholder when missing or blank.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.MarketCache == null || string.IsNullOrWhiteSpace(this.MarketCache.MarketName) ? StringHelper.DoString(422) : this.MarketCache.MarketName; }
        }

        public string Nicked
        {
            // Nicked '1' selects one text; any other character selects the other. The placeholder
            // is shown only without a child row.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.InsStock == null ? StringHelper.DoString(422) : this.InsStock.Nicked == '1' ? StringHelper.DoString(18054) : StringHelper.DoString(18060); }
        }

        public string RivalCompanycode
        {
            // Raw counterparty company code, placeholder without a child row.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.InsStock == null ? StringHelper.DoString(422) : this.InsStock.RivalCompanycode; }
        }

        public string RivalCompany
        {
            // The conditions are checked left to right, so a blank company code returns an empty
            // string before BondFixedCodeCache is touched. A missing entry or blank company name
            // also gives an empty string; the placeholder appears only without a child row.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.InsStock == null ? StringHelper.DoString(422) :
                    (this.InsStock.RivalCompanycode.IsNullOrWhiteSpace() || this.BondFixedCodeCache == null || string.IsNullOrWhiteSpace(this.BondFixedCodeCache.FixedCompanyName)) ? string.Empty
                    : this.BondFixedCodeCache.FixedCompanyName;
            }
        }

        public string RivalTradeParty
        {
            // Raw counterparty trade party text, placeholder without a child row.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.InsStock == null ? StringHelper.DoString(422) : this.InsStock.RivalTradeParty; }
        }

        public string RivalTraderode
        {
            // Raw counterparty trader code, placeholder without a child row.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.InsStock == null ? StringHelper.DoString(422) : this.InsStock.RivalTradercode; }
        }

        public string RivalTrader
        {
            // Both company and trader codes must be non-blank before BondTradeInfoCache is read,
            // so no lookup is made with a partial key. A missing entry or blank owner name gives
            // an empty string.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.InsStock == null ? StringHelper.DoString(422) :
                    (this.InsStock.RivalCompanycode.IsNullOrWhiteSpace() || this.InsStock.RivalTradercode.IsNullOrWhiteSpace() || this.BondTradeInfoCache == null || string.IsNullOrWhiteSpace(this.BondTradeInfoCache.OwnerOperatorName)) ? string.Empty
                    : this.BondTradeInfoCache.OwnerOperatorName;
            }
        }

        public string EngagedNo
        {
            // Raw engaged number, placeholder without a child row.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.InsStock == null ? StringHelper.DoString(422) : this.InsStock.EngagedNo; }
        }

        public string OperFlag
        {
            // Shows a text only when SzBondTradeMethod is 2. In that case OperFlag '1' and '0' map
            // to two texts and any other flag gives an empty string; other methods always give an
            // empty string.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.InsStock == null ? string.Empty : this.InsStock.SzBondTradeMethod == 2 ? (this.InsStock.OperFlag == '1' ? StringHelper.DoString(6170) : this.InsStock.OperFlag == '0' ? StringHelper.DoString(6162) : string.Empty) : string.Empty; }
        }

        public string SzBondTradeMethod
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.InsStock == null)
                {
                    return StringHelper.DoString(422);
                }

                switch (Convert.ToInt32(this.InsStock.SzBondTradeMethod))
                {
                    case 1:
                        return StringHelper.DoString(302);

                    case 2:
                        return StringHelper.DoString(972);

                    case 3:
                        return StringHelper.DoString(23300);

                    case 4:
                        return StringHelper.DoString(23376);

                    case 5:
                        return StringHelper.DoString(23312);

                    default:
                        return StringHelper.DoString(314);
                }
            }
        }

        public string Remark
        {
            // Instruction remark, empty without an instruction.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.Ins == null ? string.Empty : this.Ins.Remark; }
        }

        public string BoardBlockType
        {
            // Falls back to Equity when there is no stock entry or its board type is a space or
            // '\0'. Otherwise the char's numeric value is cast to BoardBlock and named; a value
            // with no enum member prints as its number through Enum.ToString.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.StockCache == null || StockCache.IsNull())
                {
                    return BoardBlock.Equity.ToString();
                }
                else if (this.StockCache.BoardType == ' ' || this.StockCache.BoardType == '\0')
                {
                    return BoardBlock.Equity.ToString();
                }
                else
                {
                    return ((BoardBlock)this.StockCache.BoardType).ToString();
                }
            }
        }

        /// <summary>
        /// FIX委托内部编号
        /// </summary>
        public string FixClordId
        {
            // Empty when no FIX order was found, including when FixOrderCache skipped the lookup.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FixOrderCache == null || this.FixOrderCache.IsNull() ? "" : FixOrderCache.FixClordid; }
        }

        /// <summary>
        /// FIX系统编号
        /// </summary>
        public string FixOrderId
        {
            // FIX order id from the same order entry, empty when none was found.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FixOrderCache == null || this.FixOrderCache.IsNull() ? "" : FixOrderCache.FixOrderid; }
        }

        /// <summary>
        /// 服务端ID
        /// </summary>
        public string Sender
        {
            // Sender comp id from the same order entry, empty when none was found.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return FixOrderCache == null || this.FixOrderCache.IsNull() ? "" : FixOrderCache.FixSendercompid; }
        }

        /// <summary>
        /// 订单Id
        /// </summary>
        public double OrderId
        {
            // Raw order id from the instruction. FixOrderCache parses this same value as an
            // integer key.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Ins.OrderId; }
        }

        /// <summary>
        /// DFD标志
        /// </summary>
        public string DfdStatus
        {
            // DfdStatus is stored as text and compared with the integer value of DfdStatusEnum.Yes
            // written as a string. Any other text, including null, reads as No.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (Ins.DfdStatus == ((int)DfdStatusEnum.Yes).ToString()) ? DfdStatusEnum.Yes.ToString() : DfdStatusEnum.No.ToString(); }
        }

        /// <summary>
        /// 剩余量
        /// </summary>
        public double InsRemainNum
        {
            // Uses the same formula as UnEntrustAmount: instructed minus entrusted, scaled to
            // report units in basket mode, not clamped, and 0 when the unit is missing or zero.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.InsStock == null)
                {
                    return 0;
                }

                if (CommFunc.NeedEntrustByCombo(this.InsStock.StockType, this.InsStock.EntrustDirection))
                {
                    if (this.EtfCache2 == null || this.EtfCache2.IsNull() || this.EtfCache2.EtfReportUnit == 0)
                    {
                        return 0;
                    }
                    return (InsStock.InsAmount - (InsStock.EntrustAmount + InsStock.TotalEntrustAmount)) / this.EtfCache2.EtfReportUnit;
                }
                else
                {
                    return InsStock.InsAmount - (InsStock.EntrustAmount + InsStock.TotalEntrustAmount);
                }
            }
        }

        /// <summary>
        /// 轻量策略剩余量
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("轻量策略可委托量")]
        public double InsStrategyRemainNum
        {
            // Like InsRemainNum but also subtracts AlgoUnentrustAmount before scaling. For
            // example, 1000 − (300 + 200) − 100 = 400 in a non-basket row.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.InsStock == null)
                {
                    return 0;
                }

                if (CommFunc.NeedEntrustByCombo(this.InsStock.StockType, this.InsStock.EntrustDirection))
                {
                    if (this.EtfCache2 == null || this.EtfCache2.IsNull() || this.EtfCache2.EtfReportUnit == 0)
                    {
                        return 0;
                    }
                    return (InsStock.InsAmount - (InsStock.EntrustAmount + InsStock.TotalEntrustAmount) - this.InsStock.AlgoUnentrustAmount) / this.EtfCache2.EtfReportUnit;
                }
                else
                {
                    return InsStock.InsAmount - (InsStock.EntrustAmount + InsStock.TotalEntrustAmount) - this.InsStock.AlgoUnentrustAmount;
                }
            }
        }

        /// <summary>
        /// 持仓可用数量
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("持仓可用数量")]
        public double InsCanUseNum
        {
            // Plain storage in pq: nothing in this class computes it, so it holds whatever a
            // caller last set, starting at 0.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.pq; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.pq = value; }
        }


        /// <summary>
        /// Parses the text as a double with Double.TryParse and, on success, reformats it with the
        /// given display format and place format. Text that does not parse is returned unchanged,
        /// so callers may see raw non-numeric text.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string getText(string value, BRITEREX.Common.NumberDisplayFormat numberDisplayFormat, string placeFormat)
        {
            double result = 0d;
            if (Double.TryParse(value, out result))
            {
                return BRITEREX.Common.NumberHelper.DisplayFormat(result, numberDisplayFormat, placeFormat);
            }
            return value;
        }

        /// <summary>
        /// Intentionally empty override: values are not copied into the entity, and every property
        /// reads the cache items live.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetValue() { }
    }
}

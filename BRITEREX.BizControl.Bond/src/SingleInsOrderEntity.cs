/*
 * Holds the editable fields of a single bond instruction order and derives two values from client
 * caches. StockUpdate copies a security's market, report code, name and type from a stock cache
 * entry, and StockClear resets those four fields. StockCode and MarketNo, whether set that way or
 * directly, drive both derived properties. IsSupportNetPrice asks the bond cache whether that
 * security is priced on a net basis, and CalcHoldAmount scans the spot positions of AssetId
 * through IsCurrentStock. Both derived values are recomputed from services resolved through
 * GContext on every read, so they reflect the cache at read time, not at the time the fields were
 * set.
 */
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.GlobalContext;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// Besides the constructor flags and the two cache-backed properties, most members are plain
    /// storage. Setters accept any value without range checks or cross-field consistency, so
    /// validation such as matching prices to amounts is up to the caller.
    /// </summary>
    public class SingleInsOrderEntity : ReqOprNoIn
    {
        /// <summary>
        /// Marked NoInlining like the accessors below, so the JIT keeps each one as a separate call
        /// rather than folding it into its callers.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SingleInsOrderEntity()
        {
            // A new order starts with OperFlag and IsDealDeclareMode true. Every other field keeps
            // its CLR default, so ints are 0, doubles 0.0 and strings null until set.
            this.OperFlag = true;
            this.IsDealDeclareMode = true;
        }

        /// <summary>
        /// Fills the security identity fields from a stock cache entry. The cache's ReportCode
        /// becomes StockCode, which is the key later compared against positions and passed to the
        /// bond lookup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StockUpdate(IStockCache cache)
        {
            // A null cache is ignored rather than treated as a clear, so the previous security
            // stays on the order; call StockClear to drop it.
            if (cache != null)
            {
                // MarketNo must be copied together with the code because IsCurrentStock and the
                // bond lookup both key on the pair. A new code paired with a stale MarketNo would
                // match a different position or none.
                this.MarketNo = cache.MarketNo;
                this.StockCode = cache.ReportCode;
                this.StockName = cache.StockName;
                this.StockTypeId = cache.StockType;
                this.StockCode = cache.ReportCode;
            }
        }

        /// <summary>
        /// Resets only the four security fields; amounts, prices, counterparty data and TradeType
        /// keep their values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void StockClear()
        {
            this.MarketNo = 0;
            // Empty rather than null strings; IsSupportNetPrice treats both the same, so after a
            // clear it returns true without touching the bond cache.
            this.StockCode = string.Empty;
            this.StockName = string.Empty;
            this.StockTypeId = 0;
        }

        /// <summary>
        /// OperFlag and IsDealDeclareMode are public fields, not properties, so writes go straight
        /// to storage; the constructor sets both to true.
        /// </summary>
        public bool OperFlag;

        public bool IsDealDeclareMode;
        /// <summary>
        /// 成交方式（TradeType 的取值）：报价 0，协议交易 1，点击成交 2
        /// </summary>
        public enum BondOrderType
        {
            /// <summary>
            /// TradeType is stored as a plain int, so these members only name values; the TradeType
            /// setter does not restrict input to them.
            /// </summary>
            Quote = 0,
            Proto = 1,
            Option = 2
        }

        private int tradeType;
        /// <summary>
        /// Backed by tradeType with no validation; any int, including values outside BondOrderType,
        /// is stored as given.
        /// </summary>
        public int TradeType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tradeType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.tradeType = value;
            }
        }
        private int fundId;
        public int FundId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.fundId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.fundId = value;
            }
        }

        private int assetId;
        public int AssetId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.assetId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.assetId = value;
            }
        }

        private int combiId;
        public int CombiId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.combiId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.combiId = value;
            }
        }

        /// <summary>
        /// Besides direct sets, StockUpdate writes this from the cache's ReportCode and StockClear
        /// sets it to an empty string. Null, empty and whitespace all count as "no security" in
        /// IsSupportNetPrice.
        /// </summary>
        private string stockCode;
        public string StockCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.stockCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.stockCode = value;
            }
        }

        private string stockName;
        public string StockName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.stockName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.stockName = value;
            }
        }

        /// <summary>
        /// Net price and total price are stored independently; setting one does not recompute the
        /// other, so a caller that changes either must keep them consistent.
        /// </summary>
        private double insNetPrice;
        public double InsNetPrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.insNetPrice;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.insNetPrice = value;
            }
        }

        private double insTotalPrice;
        public double InsTotalPrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.insTotalPrice;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.insTotalPrice = value;
            }
        }

        private double yieldRate;
        public double Yield
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.yieldRate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.yieldRate = value;
            }
        }

        /// <summary>
        /// Read-only with no backing field: the getter returns the character '1' on every call,
        /// regardless of what Yield holds.
        /// </summary>
        public char YieldType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return '1';
            }
        }
        private string orderNum;
        public string OrderNum
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.orderNum;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.orderNum = value;
            }
        }

        private int clearSpeed;
        public int ClearSpeed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.clearSpeed;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.clearSpeed = value;
            }
        }

        private string goalType;
        public string GoalType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.goalType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.goalType = value;
            }
        }

        private double goalRate;
        public double GoalRate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.goalRate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.goalRate = value;
            }
        }

        /// <summary>
        /// Independent of EntrustDirectionEx further down; writing one leaves the other unchanged.
        /// </summary>
        private int entrustDirection;
        public int EntrustDirection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.entrustDirection;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.entrustDirection = value;
            }
        }

        /// <summary>
        /// Nothing here derives InsNetBalance from InsAmount and a price; each is stored exactly as
        /// the caller sets it.
        /// </summary>
        private double insAmount;
        public double InsAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.insAmount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.insAmount = value;
            }
        }

        private double insNetBalance;
        public double InsNetBalance
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.insNetBalance;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.insNetBalance = value;
            }
        }

        /// <summary>
        /// Like MarketNo below, this is written by StockUpdate and zeroed by StockClear, in
        /// addition to any direct sets.
        /// </summary>
        private int stockTypeId;
        public int StockTypeId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.stockTypeId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.stockTypeId = value;
            }
        }

        private int marketNo;
        public int MarketNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.marketNo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.marketNo = value;
            }
        }

        /// <summary>
        /// Counterparty identity is spread over several fields (TradeRivalNo, OpponentNo,
        /// RivalCompanycode and others). None is derived from another, so each must be set
        /// explicitly.
        /// </summary>
        private int tradeRivalNo;
        public int TradeRivalNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tradeRivalNo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.tradeRivalNo = value;
            }
        }

        private int contactId;
        public int ContactId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.contactId;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.contactId = value;
            }
        }

        private string opponentContact;
        public string OpponentContact
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.opponentContact;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.opponentContact = value;
            }
        }

        private string opponentNo;
        public string OpponentNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.opponentNo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.opponentNo = value;
            }
        }

        private string opponentSeat;
        public string OpponentSeat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.opponentSeat;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.opponentSeat = value;
            }
        }

        private string contact;
        public string Contact
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.contact;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.contact = value;
            }
        }

        private string agreenmentNo;
        public string AgreenmentNO
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.agreenmentNo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.agreenmentNo = value;
            }
        }

        private string insMemo;
        public string InsMemo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.insMemo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.insMemo = value;
            }
        }

        private int insPriority;
        public int InsPriority
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.insPriority;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.insPriority = value;
            }
        }

        private string amountUnit;
        public string AmountUnit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.amountUnit;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.amountUnit = value;
            }
        }

        /// <summary>
        /// SettleDate, BeginDate and DueDate are plain ints; no date format or ordering between
        /// them is enforced here.
        /// </summary>
        private int settleDate;
        public int SettleDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.settleDate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.settleDate = value;
            }
        }

        private string rivalCompanycode;
        public string RivalCompanycode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.rivalCompanycode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.rivalCompanycode = value;
            }
        }

        private string rivalTradeParty;
        public string RivalTradeParty
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.rivalTradeParty;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.rivalTradeParty = value;
            }
        }
        private string rivalTradercode;
        public string RivalTradercode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.rivalTradercode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.rivalTradercode = value;
            }
        }

        private string rivalTradePartyType;
        public string RivalTradePartyType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.rivalTradePartyType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.rivalTradePartyType = value;
            }
        }

        private int tradeOperator;
        public int TradeOperator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.tradeOperator;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.tradeOperator = value;
            }
        }

        /// <summary>
        /// No setter checks that BidingLowPrice stays at or below BidingHighPrice; both start at
        /// 0.0.
        /// </summary>
        private double bidingLowPrice;
        public double BidingLowPrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.bidingLowPrice;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.bidingLowPrice = value;
            }
        }

        private double bidingHighPrice;
        public double BidingHighPrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.bidingHighPrice;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.bidingHighPrice = value;
            }
        }

        /// <summary>
        /// Nothing is cached, so every read with a code set performs a fresh bond lookup.
        /// </summary>
        public bool IsSupportNetPrice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A null, empty or whitespace-only StockCode short-circuits to true, so an order
                // with no security selected reports net-price support. Otherwise the bond entry is
                // fetched by MarketNo and StockCode, with a third argument of true, and its
                // IsNetPrice flag is returned as is. Example: right after StockClear, StockCode is
                // "" and the result is true without any cache call.
                return string.IsNullOrWhiteSpace(this.StockCode) ? true : GContext.Get<BRITEREX.Cache.IClientCacheReader>().BondQuery.GetPK(this.MarketNo, this.StockCode, true).IsNetPrice;
            }
        }

        /// <summary>
        /// Returns the current holding of the selected security in the account given by AssetId, or
        /// 0.0 when no position is found.
        /// </summary>
        public double CalcHoldAmount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Positions are fetched by AssetId alone; narrowing to this security happens
                // afterwards, in memory, through IsCurrentStock.
                List<ISpotPositionCache> list = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotPosition.Get1(this.AssetId);
                ISpotPositionCache iSpotPositionCache = new SpotPositionCache();
                // A null or empty list returns 0.0 at once, before any matching is tried.
                if (list != null && list.Count > 0)
                {
                    // FirstOrDefault returns the first position matching both report code and
                    // market, or null when none does; later entries for the same pair are not
                    // added in. Example: with positions (code "A", market 1) and (code "A", market
                    // 2) and MarketNo 2, the second entry is selected.
                    iSpotPositionCache = list.FirstOrDefault(new Func<ISpotPositionCache, bool>(this.IsCurrentStock));
                }
                else
                {
                    return 0.0;
                }
                // Zero covers two misses: no matching entry (null) and an entry whose IsNull()
                // reports true. CurrentAmount is returned only when neither applies.
                return (iSpotPositionCache == null || iSpotPositionCache.IsNull()) ? 0.0 : iSpotPositionCache.CurrentAmount;
            }
        }

        private int entrustDirectionEx;
        public int EntrustDirectionEx
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.entrustDirectionEx;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.entrustDirectionEx = value;
            }
        }
        private int beginDate;
        public int BeginDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.beginDate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.beginDate = value;
            }
        }
        private int dueDate;
        public int DueDate
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.dueDate;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.dueDate = value;
            }
        }
        private string remark;
        public string Remark
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.remark;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.remark = value;
            }
        }
        private int directOperator;
        public int DirectOperator
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.directOperator;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.directOperator = value;
            }
        }

        /// <summary>
        /// The match predicate for CalcHoldAmount. It reads StockCode and MarketNo at call time, so
        /// it always reflects the order's current security.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsCurrentStock(ISpotPositionCache x)
        {
            // String == on report codes is ordinal and case-sensitive, so codes that differ only
            // in case or spacing do not match. Code and market must both be equal.
            return x.ReportCode == this.StockCode && x.MarketNo == this.MarketNo;
        }
    }
}

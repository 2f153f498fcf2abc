/*
 * Builds one summary grid row for a group of fixed-income deal records. The records come from the
 * inherited Detail list, and DetailValue exposes them as IFixedRealDealCache. SetValue must run
 * after Detail is filled: it first picks the first record as DefaultValue, then each set method
 * fills one display field. Most text fields follow one rule: "-" when there are no values, "*"
 * when the records disagree, and otherwise the single shared value. Numeric totals and the
 * weighted price are summed over all records. The id properties (MarketNo, FundId, AssetId,
 * CombiId, EntrustDirect) read DefaultValue directly, so they are only usable after
 * setDefaultValue has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using BRITEREX.BizControlWF.GridControls;

using BRITEREX.Cache.EquityCache;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;
using BRITEREX.EquityCommon;
using BRITEREX.Service;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    public class FixedAllDealGroupViewEntity : AbstractAllDealGroupViewEntity, IAllDealViewEntity
    {
        /// <summary>
        /// The row key is the group key kept by the base class, so every record folded into this
        /// group shares one grid row.
        /// </summary>
        public override string PrimaryKey
        {
            get 
            {
                return this.Groupkey;
            }
        }

        /// <summary>
        /// Every instance returns the same constant parent key, so the tree grid gives these group
        /// rows no per-group parent.
        /// </summary>
        public override string ParentKey
        {
            get
            {
                return Constants.STR_MINUS;
            }
        }

        /// <summary>
        /// Zero also means "not computed yet", so a group whose first distinct serial number really
        /// is 0 is recomputed on every read.
        /// </summary>
        private int _dealNoInt;

        [Browsable(false)]
        [DisplayName("成交序号")]
        public int DealNoInt
        {
            get
            {
                // Computed lazily rather than in SetValue; it reads DetailValue, so Detail must
                // already be filled when this getter is first used.
                if (this._dealNoInt == 0)
                {
                    this.setDealNoInt();
                }
                return this._dealNoInt;
            }
        }

        /// <summary>
        /// Holds a count text such as "3笔", not a single serial number; see setDealNo.
        /// </summary>
        private String _dealNo;

        [DisplayName("成交序号")]
        [Browsable(true)]
        public String DealNo
        {
            get { return _dealNo; }
        }

        private String _dealTime;

        [DisplayName("成交时间")]
        [Browsable(true)]
        public String DealTime
        {
            get { return _dealTime; }
        }

        private String _stockCode;

        [DisplayName("证券代码")]
        [Browsable(true)]
        public String StockCode
        {
            get { return _stockCode; }
        }

        private String _stockName;

        [Browsable(true)]
        [DisplayName("证券名称")]
        public String StockName
        {
            get { return _stockName; }
        }

        /// <summary>
        /// Raw direction code taken from the first record; EntrustDirection below holds the display
        /// text or "*".
        /// </summary>
        [Browsable(false)]
        [DisplayName("委托方向")]
        public int EntrustDirect
        {
            get
            {
                // DefaultValue stays null until setDefaultValue runs, so reading this earlier
                // throws a NullReferenceException.
                return this.DefaultValue.EntrustDirection;
            }
        }

        private String _entrustDirection;

        [DisplayName("委托方向")]
        [Browsable(true)]
        public String EntrustDirection
        {
            get { return _entrustDirection; }
        }

        private double _dealPrice;

        [Browsable(true)]
        [DisplayName("成交价格")]
        public double DealPrice
        {
            get { return _dealPrice; }
        }

        private double _dealAmount;

        [Browsable(true)]
        [DisplayName("成交数量")]
        public double DealNum
        {
            get { return _dealAmount; }
        }

        private double _dealBalance;

        [DisplayName("成交金额")]
        [Browsable(true)]
        public double DealBalance
        {
            get { return _dealBalance; }
        }

        private String _entrustNo;

        [Browsable(true)]
        [DisplayName("委托序号")]
        public String EntrustNo
        {
            get { return _entrustNo; }
        }

        private String _entrustBatchNo;

        [DisplayName("委托批号")]
        [Browsable(true)]
        public String EntrustBatchNo
        {
            get { return _entrustBatchNo; }
        }

        private String _insID;

        [DisplayName("指令序号")]
        [Browsable(true)]
        public String InsID
        {
            get { return _insID; }
        }

        /// <summary>
        /// The fund, asset and combi ids all come from the first record only, even when the
        /// matching name columns show "*" for a mixed group.
        /// </summary>
        [DisplayName("产品")]
        [Browsable(false)]
        public int FundId
        {
            get
            {
                return this.DefaultValue.FundId;
            }
        }

        [DisplayName("单元")]
        [Browsable(false)]
        [TreeColumnShowSupportComboFloorAttribute(false)]
        public int AssetId
        {
            get
            {
                return this.DefaultValue.AssetId;
            }
        }

        [DisplayName("组合")]
        [Browsable(false)]
        [TreeColumnShowSupportComboFloorAttribute(true)]
        public int CombiId
        {
            get
            {
                return this.DefaultValue.CombiId;
            }
        }

        private String _fundName;

        [DisplayName("产品名称")]
        [Browsable(true)]
        public String FundName
        {
            get { return _fundName; }
        }

        private String _assetName;

        [DisplayName("单元名称")]
        [Browsable(true)]
        [TreeColumnShowSupportComboFloorAttribute(false)]
        public String AssetName
        {
            get { return _assetName; }
        }

        private String _combiName;

        [Browsable(true)]
        [DisplayName("组合名称")]
        [TreeColumnShowSupportComboFloorAttribute(true)]
        public String CombiName
        {
            get { return _combiName; }
        }

        [DisplayName("市场代码")]
        [Browsable(false)]
        public int MarketNo
        {
            get
            {
                return this.DefaultValue.MarketNo;
            }
        }

        private String _marketName;

        [DisplayName("市场名称")]
        [Browsable(false)]
        public String MarketName
        {
            get { return _marketName; }
        }

        private double _totalFee;

        [Browsable(true)]
        [DisplayName("总费用")]
        public double TotalFee
        {
            get { return _totalFee; }
        }

        /// <summary>
        /// Lazily filled cache for MarketCache; it is reloaded whenever it is null or reports
        /// IsNull.
        /// </summary>
        private IMarketCache _marketCache;

        private String _boardBlockType;

        [DisplayName("板块类型")]
        [TreeBrowsableAttribute(true)]
        public String BoardBlockType
        {
            get { return _boardBlockType; }
        }

        private IStockCache _stock;
        
        [Browsable(false)]
        [DisplayName("证券资料缓存类")]
        public IStockCache Stock
        {
            get
            {
                // The lookup uses StockCode and MarketNo as they are now, so for a mixed group it
                // searches with the "*" placeholder; the result is cached only until it reports
                // IsNull.
                if (this._stock == null || this._stock.IsNull())
                {
                    this._stock = BRITEREX.GlobalContext.GContext.Get<IClientCacheReader>().Stock.GetPK(this.StockCode, this.MarketNo, false);
                }

                return this._stock;
            }
        }
        
        [Browsable(false)]
        [DisplayName("市场缓存")]
        public IMarketCache MarketCache
        {
            get
            {
                if (this._marketCache == null || this._marketCache.IsNull())
                {
                    // MarketNo comes from the first record, so this is the first record's market
                    // even if setMarketName produced "*".
                    this._marketCache = GContext.Get<IClientCacheReader>().Market.GetPK(this.MarketNo, false);
                }

                return this._marketCache;
            }
        }

        /// <summary>
        /// 缺省取的成交对象
        /// </summary>
        private IFixedRealDealCache _defaultValue;

        #region 对应的成交缓存类
        /// <summary>
        /// 缺省取的成交对象
        /// </summary>
        private IFixedRealDealCache DefaultValue
        {
            get
            {
                return this._defaultValue;
            }
        }

        /// <summary>
        /// 返回明细的对象列表
        /// </summary>
        public List<IFixedRealDealCache> DetailValue
        {
            get
            {
                // Builds a new list on every read by casting each Detail element. Callers that
                // read it many times, as every set method does, repeat the conversion each time,
                // and a Detail element of another type throws InvalidCastException.
                return this.Detail.ConvertAll(x => (IFixedRealDealCache)x);
            }
        }
        #endregion



        /// <summary>
        /// 设置第一条成交作为默认值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void setDefaultValue()
        {
            // Indexes Detail[0], so this needs at least one record; on an empty Detail the list
            // indexer throws, and SetValue stops before any other field is set. Reassigning only
            // when the first element has changed keeps the same DefaultValue across repeated
            // SetValue calls.
            if(this._defaultValue == null || this._defaultValue != this.Detail[0]) this._defaultValue = this.DetailValue[0];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]        
        private void setDealNoInt()
        {
            // Distinct never yields null, so only the empty case falls back to 0; otherwise the
            // first distinct serial in list order wins, e.g. serials 105,103,105 give 105.
            var dealNoint = this.DetailValue.Select(x => x.RealdealSerialNo).Distinct();
            if (dealNoint == null || dealNoint.Count() == 0)
            {
                this._dealNoInt = 0;
            }
            else
            {
                if (dealNoint.Count() > 0)
                {
                    this._dealNoInt = dealNoint.First();
                }
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setDealNo()
        {
            // Counts distinct deal serial numbers rather than records, e.g. four records with
            // serials 7,7,8,9 display "3笔".
            var dealNo = this.DetailValue.Select(x => x.RealdealSerialNo).Distinct();
            if (dealNo == null || dealNo.Count() == 0)
            {
                this._dealNo = "-";
            }
            else
            {
                if (dealNo.Count() > 0)
                {
                    this._dealNo = String.Format("{0}笔", dealNo.Count());
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setDealTime()
        {
            // Distinct times decide the placeholder; a single time is formatted from the first
            // record, which equals the shared value.
            var dealTime = this.DetailValue.Select(x => x.DealTime).Distinct();
            if (dealTime == null || dealTime.Count() == 0)
            {
                this._dealTime = "-";
            }
            else
            {
                if (dealTime.Count() > 1)
                {
                    this._dealTime = "*";
                }
                else
                {
                    // The custom numeric format turns a packed HHMMSS integer into clock text,
                    // e.g. 93015 becomes "09:30:15"; the leading zero pads morning times.
                    this._dealTime = DefaultValue.DealTime.ToString("00:00:00");

                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setStockCode()
        {
            // Distinct is taken on ReportCode alone, so the same code in two markets still counts
            // as one value and shows the first record's code.
            var stockCode = this.DetailValue.Select(x => x.ReportCode).Distinct();
            if (stockCode == null || stockCode.Count() == 0)
            {
                this._stockCode = "-";
            }
            else
            {
                if (stockCode.Count() > 1)
                {
                    this._stockCode = "*";
                }
                else
                {
                    this._stockCode = DefaultValue.ReportCode;

                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setStockName()
        {
            // Decides "*" by distinct report codes, not by distinct names, matching setStockCode.
            var stockName = this.DetailValue.Select(x => x.ReportCode).Distinct();
            if (stockName == null || stockName.Count() == 0)
            {
                this._stockName = "-";
            }
            else
            {
                if (stockName.Count() > 1)
                {
                    this._stockName = "*";
                }
                else
                {
                    // The name is looked up only while the field is empty, so a name or "*" set by
                    // an earlier SetValue run is kept on later runs. A failed lookup stores an
                    // empty string, which allows another attempt next time.
                    if (String.IsNullOrEmpty(this._stockName))
                    {
                        this._stockName = DataHelper.GetStockName(DefaultValue.MarketNo, DefaultValue.ReportCode);
                        if (String.IsNullOrEmpty(this._stockName))
                        {
                            this._stockName = String.Empty;
                        }
                    }

                }
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setEntrustDirection()
        {
            // A single shared direction is translated to text through the client dictionary cache,
            // and getValue turns a blank dictionary name into "-".
            var entrustDirection = this.DetailValue.Select(x => x.EntrustDirection).Distinct();
            if (entrustDirection == null || entrustDirection.Count() == 0)
            {
                this._entrustDirection = "-";
            }
            else
            {
                if (entrustDirection.Count() > 1)
                {
                    this._entrustDirection = "*";
                }
                else
                {
                    // The lookup key is the first record's direction code as a string under a
                    // fixed dictionary category; the result's SubDicName is read with no null
                    // check.
                    IDictionaryCache zdjDictionary = GContext.Get<IClientCacheReader>().Dictionary.GetPK(610403, DefaultValue.EntrustDirection.ToString(), false);
                    this._entrustDirection = getValue(zdjDictionary.SubDicName);

                }
            }

        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setDealPrice()
        {
            // Gives an amount-weighted average price: sum(price*amount)/sum(amount), e.g. 100 at
            // 99.5 and 300 at 100.1 give (9950+30030)/400 = 99.95.
            var price1 = this.DetailValue.Select(x => x.DealPrice * x.DealAmount).Sum();
            var price2 = this.DetailValue.Select(x => x.DealAmount).Sum();
            // A zero total amount (an empty group or all-zero amounts) gives a price of 0 instead
            // of dividing by zero.
            if (InsComm.DoubleEqualZero(price2))
            {
                this._dealPrice = 0;
            }
            else
            {
                this._dealPrice = price1 / price2;
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setDealNum()
        {
            // Plain sums with no placeholder, so an empty group gives 0 rather than "-".
            this._dealAmount = this.DetailValue.Select(x => x.DealAmount).Sum();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setDealBalance()
        {
            this._dealBalance = this.DetailValue.Select(x => x.DealBalance).Sum();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setEntrustNo()
        {
            // Entrust serial, batch serial and instruction id all follow the same rule: one
            // distinct value is shown as text from the first record, and several values show "*".
            var entrustNo = this.DetailValue.Select(x => x.EntrustSerialNo).Distinct();
            if (entrustNo == null || entrustNo.Count() == 0)
            {
                this._entrustNo = "-";
            }
            else
            {
                if (entrustNo.Count() > 1)
                {
                    this._entrustNo = "*";
                }
                else
                {
                    this._entrustNo = DefaultValue.EntrustSerialNo.ToString();

                }
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setBatchSerialNo()
        {
            var batchSerialNo = this.DetailValue.Select(x => x.BatchSerialNo).Distinct();
            if (batchSerialNo == null || batchSerialNo.Count() == 0)
            {
                this._entrustBatchNo = "-";
            }
            else
            {
                if (batchSerialNo.Count() > 1)
                {
                    this._entrustBatchNo = "*";
                }
                else
                {
                    this._entrustBatchNo = DefaultValue.BatchSerialNo.ToString();

                }
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setInsID()
        {
            var insID = this.DetailValue.Select(x => x.InsId).Distinct();
            if (insID == null || insID.Count() == 0)
            {
                this._insID = "-";
            }
            else
            {
                if (insID.Count() > 1)
                {
                    this._insID = "*";
                }
                else
                {
                    this._insID = DefaultValue.InsId.ToString();

                }
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setFundName()
        {
            // The fund, asset, combi and market names each test distinctness on the id, then
            // resolve the one id through its cache; a missing or IsNull cache entry gives "-", and
            // a blank name also becomes "-" through getValue.
            var fundName = this.DetailValue.Select(x => x.FundId).Distinct();
            if (fundName == null || fundName.Count() == 0)
            {
                this._fundName = "-";
                return;
            }
            if (fundName.Count() > 1)
            {
                this._fundName = "*";
                return;
            }
            // First() is the only distinct id at this point, since the count checks above have
            // already returned for zero or several ids.
            IFundCache fund = BRITEREX.GlobalContext.GContext.Get<IClientCacheReader>().Fund.GetPK(fundName.First(), false);
            if (fund == null || fund.IsNull())
            {
                this._fundName = "-";
                return;
            }
            this._fundName = getValue(fund.FundName);


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setAssetName()
        {
            var AssetName = this.DetailValue.Select(x => x.AssetId).Distinct();
            if (AssetName == null || AssetName.Count() == 0)
            {
                this._assetName = "-";
                return;
            }
            if (AssetName.Count() > 1)
            {
                this._assetName = "*";
                return;
            }
            IAssetCache asset = BRITEREX.GlobalContext.GContext.Get<IClientCacheReader>().Asset.GetPK(AssetName.First(), false);
            if (asset == null || asset.IsNull())
            {
                this._assetName = "-";
                return;
            }
            this._assetName = getValue(asset.AssetName);


        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setCombiName()
        {
            var CombiName = this.DetailValue.Select(x => x.CombiId).Distinct();
            if (CombiName == null || CombiName.Count() == 0)
            {
                this._combiName = "-";
                return;
            }
            if (CombiName.Count() > 1)
            {
                this._combiName = "*";
                return;
            }
            ICombiCache combi = BRITEREX.GlobalContext.GContext.Get<IClientCacheReader>().Combi.GetPK(CombiName.First(), false);
            if (combi == null || combi.IsNull())
            {
                this._combiName = "-";
                return;
            }
            this._combiName = getValue(combi.CombiName);

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setMarketName()
        {
            // Uses the same id-then-cache steps as the fund name; the result stays hidden in the
            // grid because MarketName is not browsable.
            var MarketName = this.DetailValue.Select(x => x.MarketNo).Distinct();
            if (MarketName == null || MarketName.Count() == 0)
            {
                this._marketName = "-";
                return;
            }
            if (MarketName.Count() > 1)
            {
                this._marketName = "*";
                return;
            }
            IMarketCache market = BRITEREX.GlobalContext.GContext.Get<IClientCacheReader>().Market.GetPK(MarketName.First(), false);
            if (market == null || market.IsNull())
            {
                this._marketName = "-";
                return;
            }
            this._marketName = getValue(market.MarketName);

        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setTotalFee()
        {
            // Sums the fees of all records; like the other sums it is 0 for an empty group.
            this._totalFee = this.DetailValue.Select(x => x.TotalFee).Sum();
        }
        /// <summary>
        /// 当前字段需要增加板块类型
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setBoardTypeName()
        {
            // Collects one board type per record, resolved through each record's own market and
            // code, so groups with mixed securities compare board types rather than codes.
            List<char> boardTypelist = new List<char>();
            foreach (var cache in this.DetailValue)
            {
                IStockCache econService_Common = CommFunc.getStockCache(cache.MarketNo, cache.ReportCode);
                // A missing stock, an IsNull stock or board type 0 all collapse to the character
                // '0', so such records count as one shared value in the distinct check below.
                if(econService_Common == null || econService_Common.IsNull() || econService_Common.BoardType == 0 || 
                    String.IsNullOrWhiteSpace(econService_Common.BoardType.ToString()))
                {
                    boardTypelist.Add('0');
                    continue;
                }
                boardTypelist.Add(econService_Common.BoardType);
            }
            // Two records on the same board give one entry and a single name; two boards give "*";
            // no records at all give "-".
            List<char> distinclist = boardTypelist.Distinct().ToList();
            if (distinclist == null || distinclist.Count() == 0)
            {
                this._boardBlockType = "-";
                return;
            }
            if (distinclist.Count() > 1)
            {
                this._boardBlockType = "*";
                return;
            }
            // The char value is cast to the BoardBlock enum and named with ToString; a value with
            // no matching member prints as its number.
            this._boardBlockType = ((BoardBlock)distinclist[0]).ToString();
        }

        /// <summary>
        /// Turns null, empty or whitespace display text into "-", the same mark used for "no value"
        /// by the set methods.
        /// </summary>
        private String getValue(String value)
        {
            if (String.IsNullOrWhiteSpace(value))
            {
                return "-";
            }
            return value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetValue()
        {
            // setDefaultValue must run first, because several later steps read DefaultValue when
            // all records agree.
            this.setDefaultValue();
            this.setDealNo();
            this.setDealTime();
            this.setStockCode();
            this.setStockName();
            this.setEntrustDirection();
            // Deal price is set after the sums, but it computes its own sums from DetailValue, so
            // this order is not required for correctness.
            this.setDealNum();
            this.setDealBalance();
            this.setDealPrice();
            this.setEntrustNo();
            this.setBatchSerialNo();
            this.setInsID();
            this.setFundName();
            this.setAssetName();
            this.setCombiName();
            this.setMarketName();
            this.setTotalFee();
            this.setBoardTypeName();
        }

        /// <summary>
        /// Constant value that the tree grid is told not to show.
        /// </summary>
        [TreeBrowsableAttribute(false)]
        public int Scacle
        {
            get { return 3; }
        }

        public FixedAllDealGroupViewEntity()
        {
            // Text fields start empty so the grid shows blanks before SetValue, and setStockName
            // only performs its lookup while its field is still empty.
            this._dealNo = String.Empty;
            this._dealTime = String.Empty;
            this._stockCode = String.Empty;
            this._stockName = String.Empty;
            this._entrustDirection = String.Empty;
            this._entrustNo = String.Empty;
            this._entrustBatchNo = String.Empty;
            this._insID = String.Empty;
            this._fundName = String.Empty;
            this._assetName = String.Empty;
            this._combiName = String.Empty;
            this._marketName = String.Empty;
        }
    }
}

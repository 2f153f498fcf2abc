/*
 * Turns a group of option order records held in base.Detail into one summary row for a tree grid.
 * SetValue must run after Detail is filled. It first pins the group's first record as
 * DefaultValue, then calls a chain of setters that cache each displayed value in a private field.
 * Most setters show a value only when every record in the group shares it; otherwise they show a
 * blank, a negative count or a marker character. A few properties, such as BatchSerialNo, MarketNo
 * and Note, read the first record directly instead. GetScale and OptionProperty look up cache data
 * once and keep the result for later calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRITEREX.Service.EQ;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using System.ComponentModel;
using BRITEREX.BizControlWF;
using BRITEREX.Cache.DerCache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// One summary row per group of option order records. The property getters return fields that
    /// the last SetValue call filled, so the row shows stale data until SetValue runs again after
    /// Detail changes.
    /// </summary>
    public class OptionAllEntrustGroupViewEntity : AbstractAllEntrustGroupViewEntity, IAllEntrustViewEntity, ITreeModelForEquity
    {
        private const int CNS_NOSHOW = -1;

        private const int CNS_SHOWMORE = -2;

        /// <summary>
        /// Loaded on first read from the first record's market and report code, then cached. It is
        /// not reloaded if the default record later changes.
        /// </summary>
        public BRITEREX.Cache.IOptionPropertyCache OptionProperty
        {
            get
            {
                if (_optionProperty == null)
                {
                    _optionProperty = GContext.Get<IClientCacheReader>().OptionProperty.GetPK(this.DefaultValue.MarketNo, this.DefaultValue.ReportCode, false);
                }
                return _optionProperty;
            }
        }

        public override string PrimaryKey
        {
            get
            {
                return base.Groupkey;
            }
        }

        /// <summary>
        /// Always empty, so no group names a parent row.
        /// </summary>
        public override string ParentKey
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Read from the first record only; the group's other records are not compared.
        /// </summary>
        [DisplayName("委托批号")]
        [TreeColumnFont(true)]
        [Browsable(true)]
        public int BatchSerialNo
        {
            get
            {
                return this.DefaultValue.BatchSerialNo;
            }
        }

        /// <summary>
        /// Holds the shared entrust serial number. When the group has N different serial numbers,
        /// it holds -N instead (see setEntrustId).
        /// </summary>
        [TreeColumnFont(true)]
        [DisplayName("委托序号")]
        [Browsable(true)]
        public int EntrustId
        {
            get
            {
                return this._entrustId;
            }
        }

        [Browsable(true)]
        [DisplayName("产品")]
        public string FundName
        {
            get
            {
                return this._fundName;
            }
        }

        [Browsable(true)]
        [DisplayName("单元")]
        [TreeColumnShowSupportComboFloor(false)]
        public string AssetName
        {
            get
            {
                return this._assetName;
            }
        }

        [TreeColumnShowSupportComboFloor(true)]
        [DisplayName("组合")]
        [Browsable(true)]
        public string CombiName
        {
            get
            {
                return this._combiName;
            }
        }

        /// <summary>
        /// Uses the group-level ReportCode and MarketNo. ReportCode is empty when the records carry
        /// different codes. A cached instance that reports IsNull is fetched again on the next
        /// read.
        /// </summary>
        [Browsable(false)]
        [DisplayName("证券资料缓存类")]
        public BRITEREX.Cache.IStockCache Stock
        {
            get
            {
                if (this._stock == null || this._stock.IsNull())
                {
                    this._stock = GContext.Get<IClientCacheReader>().Stock.GetPK(this.ReportCode, this.MarketNo, false);
                }
                return this._stock;
            }
        }

        [Browsable(true)]
        [DisplayName("委托方向")]
        public string EntrustDirection
        {
            get
            {
                return this._entrustDirection;
            }
        }

        [Browsable(true)]
        [DisplayName("证券代码")]
        public string ReportCode
        {
            get
            {
                return this._reportCode;
            }
        }

        [DisplayName("证券名称")]
        [Browsable(true)]
        public string StockName
        {
            get
            {
                return this._stockName;
            }
        }

        [Browsable(false)]
        [DisplayName("市场代码")]
        public int MarketNo
        {
            get
            {
                return this.DefaultValue.MarketNo;
            }
        }

        /// <summary>
        /// Raw direction code of the first record, as opposed to the EntrustDirection text, which
        /// is blank for mixed groups.
        /// </summary>
        [Browsable(false)]
        [DisplayName("委托方向")]
        public int EntrustDirect
        {
            get
            {
                return this.DefaultValue.EntrustDirection;
            }
        }

        /// <summary>
        /// Amount still open on the order book, computed by getPendingNum.
        /// </summary>
        [CellNumberDisplayFormat(NumberDisplayFormat.Bond_FundNum, "{0:N0}", RoundMode.None)]
        [DisplayName("挂单数量")]
        [TreeColumnFont(true)]
        [Browsable(true)]
        public double PendingNum
        {
            get
            {
                return this._pendingNum;
            }
        }

        [Browsable(true)]
        [DisplayName("委托数量")]
        [CellNumberDisplayFormat(NumberDisplayFormat.Bond_FundNum, "{0:N0}", RoundMode.None)]
        [TreeColumnFont(true)]
        public double EntrustAmount
        {
            get
            {
                return this._entrustAmount;
            }
        }

        [TreeColumnFont(true)]
        [Browsable(true)]
        [DisplayName("委托价格")]
        public double EntrustPrice
        {
            get
            {
                return this._entrustPrice;
            }
        }

        [TreeColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Bond_FundNum, "{0:N0}", RoundMode.None)]
        [Browsable(true)]
        [DisplayName("成交数量")]
        public double DealAmount
        {
            get
            {
                return this._dealAmount;
            }
        }

        [TreeColumnFont(true)]
        [Browsable(true)]
        [DisplayName("委托金额")]
        [CellNumberDisplayFormat(NumberDisplayFormat.Bond_FundNum, "{0:N2}", RoundMode.None)]
        public double EntrustBalance
        {
            get
            {
                return this._entrustBalance;
            }
        }

        [Browsable(true)]
        [TreeColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Bond_FundNum, "{0:N2}", RoundMode.None)]
        [DisplayName("成交金额")]
        public double DealBalance
        {
            get
            {
                return this._dealBalance;
            }
        }

        /// <summary>
        /// Set to -1 when the group spans more than one report code.
        /// </summary>
        [Browsable(true)]
        [DisplayName("成交均价")]
        [TreeColumnFont(true)]
        public double DealAvgPrice
        {
            get
            {
                return this._dealAvgPrice;
            }
        }

        /// <summary>
        /// Fraction dealt of the amount ordered, rounded down to two decimals; DealRatio turns it
        /// into a whole percentage for the progress bar.
        /// </summary>
        [TreeColumnFont(true)]
        [DisplayName("成交进度")]
        [CellNumberDisplayFormat(NumberDisplayFormat.Bond_FundNum, "{0:P2}", RoundMode.None)]
        [Browsable(false)]
        public double DealProcess
        {
            get
            {
                return this._dealProcess;
            }
        }

        [TreeColumnProgressBar(true, 0, 100)]
        [DisplayName("成交进度")]
        [Browsable(true)]
        public int DealRatio
        {
            get
            {
                return this._dealRatio;
            }
        }

        [DisplayName("委托状态")]
        [Browsable(true)]
        public string Status
        {
            get
            {
                return this._entrustStatus;
            }
        }

        /// <summary>
        /// Status code of the group. '#' means the records have mixed statuses and '-' means the
        /// group has no records.
        /// </summary>
        [Browsable(false)]
        [DisplayName("委托状态")]

        public char StatusImage
        {
            get
            {
                return this._entrustStatusImage;
            }
        }

        [Browsable(true)]
        [DisplayName("价格类型")]
        public string Pricetype
        {
            get
            {
                return this._priceType;
            }
        }

        /// <summary>
        /// Blank as soon as any record's time differs from the first record's. Otherwise it is the
        /// first record's time as HH:mm:ss.
        /// </summary>
        [Browsable(true)]
        [DisplayName("委托时间")]
        [TreeColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Bond_BalanceRatio, "{0:N2}", RoundMode.None)]
        public string EntrustTime
        {
            get
            {
                if(this.DetailValue.Exists((IOptionEntrustCache ent)=>{return !ent.EntrustTime.Equals(this.DefaultValue.EntrustTime);}))
                {
                    return "";
                }
                return this.DefaultValue.EntrustTime.ToString("HH:mm:ss");
            }
        }

       
        /// <summary>
        /// Always an empty string.
        /// </summary>
        [DisplayName("策略方案号")]
        [Browsable(false)]
        public string SchemeNo
        {
            get
            {
                return "";
            }
        }

        [DisplayName("指令序号")]
        [Browsable(true)]
        public int InsId
        {
            get
            {
                return this._insId;
            }
        }

        /// <summary>
        /// Revoke cause of the first record only.
        /// </summary>
        [Browsable(false)]
        [DisplayName("备注")]
        public string Note
        {
            get
            {
                return this.DefaultValue.RevokeCause;
            }
        }

        /// <summary>
        /// Board type name from setBoardTypeName, blank when records differ.
        /// </summary>
        [Browsable(true)]
        [DisplayName("备注")]
        public string BoardBlockType
        {
            get
            {
                return this._boardBlockType;
            }
        }

        /// <summary>
        /// Lazily takes the first record, or null for an empty group. setDefaultValue replaces it
        /// when Detail[0] changes.
        /// </summary>
        private BRITEREX.Cache.DerCache.IOptionEntrustCache DefaultValue
        {
            get
            {
                if (this._defaultValue == null)
                {
                    this._defaultValue = this.DetailValue.FirstOrDefault<IOptionEntrustCache>();
                }
                return this._defaultValue;
            }
        }

        /// <summary>
        /// Builds a new list on every read by casting each Detail item, so callers that read it
        /// repeatedly should keep a local copy. An item of another type makes the cast throw.
        /// </summary>
        public List<IOptionEntrustCache> DetailValue
        {
            get
            {
                return base.Detail.ConvertAll<BRITEREX.Cache.DerCache.IOptionEntrustCache>((object x) => (BRITEREX.Cache.DerCache.IOptionEntrustCache)x);
            }
        }

        /// <summary>
        /// Decimal places for order prices, taken from GetScale. Falls back to 4 when there is no
        /// first record or the lookup throws.
        /// </summary>
        [TreeBrowsable(false)]
        public int EntrustPriceScale
        {
            get
            {
                if (this.DefaultValue != null)
                {
                    int result;
                    try
                    {
                        result = this.GetScale();
                        return result;
                    }
                    catch (System.Exception)
                    {
                        result = 4;
                        return result;
                    }
                }
                return 4;
            }
        }
        
        /// <summary>
        /// One decimal place more than the price scale, for average prices. Falls back to 5 in the
        /// same cases that EntrustPriceScale falls back to 4.
        /// </summary>
        [TreeBrowsable(false)]
        public int AvgScacle
        {
            get
            {
                if (this.DefaultValue != null)
                {
                    int result;
                    try
                    {
                        result = this.GetScale() + 1;
                        return result;
                    }
                    catch (System.Exception)
                    {
                        result = 5;
                        return result;
                    }
                }
                return 5;
            }
        }
        
        /// <summary>
        /// Shows a fund name only when every record has the first record's fund id. Otherwise the
        /// name is blank.
        /// </summary>
        private void setFundName()
        {
            List<IOptionEntrustCache> detail = this.DetailValue;
            if (detail.Exists((IOptionEntrustCache ent)=>{return !(ent.FundId==this.DefaultValue.FundId);}))
            {
                this._fundName = "";
                return;
            }
            this._fundName = GContext.Get<IClientCacheReader>().Fund.GetPK(this.DefaultValue.FundId, false).FundName;
        }

        /// <summary>
        /// Example: serial numbers 101, 101 and 102 give two distinct values, so _entrustId becomes
        /// -2. An empty group gives -1. A single value is copied from the first record.
        /// </summary>
        private void setEntrustId()
        {
            // Distinct collapses repeated serial numbers, so the count below is the number of
            // different orders, not the number of records.
            IEnumerable<int> enumerable = (from x in this.DetailValue select x.EntrustSerialNo into x
                                          select x).Distinct<int>();
            
            if (enumerable == null || enumerable.Count<int>() == 0)
            {
                this._entrustId = -1;
                return;
            }
            if (enumerable.Count<int>() > 1)
            {
                this._entrustId = -1 * enumerable.Count<int>();
                return;
            }
            this._entrustId = this.DefaultValue.EntrustSerialNo;
        }

        /// <summary>
        /// Same rule as setFundName, applied to the asset id and the asset name.
        /// </summary>
        private void setAssetName()
        {
            List<IOptionEntrustCache> detail = this.DetailValue;
            if (detail.Exists((IOptionEntrustCache ent)=>{return !(ent.AssetId==this.DefaultValue.AssetId);}))
            {
                this._assetName = "";
                return;
            }
            this._assetName = GContext.Get<IClientCacheReader>().Asset.GetPK(this.DefaultValue.AssetId, false).AssetName;
        }

        /// <summary>
        /// Same rule as setFundName, applied to the combination id and the combination name.
        /// </summary>
        private void setCombiName()
        {
            List<IOptionEntrustCache> detail = this.DetailValue;
            if (detail.Exists((IOptionEntrustCache ent)=>{return !(ent.CombiId==this.DefaultValue.CombiId);}))
            {
                this._combiName = "";
                return;
            }
            this._combiName = GContext.Get<IClientCacheReader>().Combi.GetPK(this.DefaultValue.CombiId, false).CombiName;
        }

        /// <summary>
        /// The direction shows only when both the direction code and the covered flag are
        /// single-valued across the group. The code is looked up as text in dictionary 610403, and
        /// getValue may then shorten the text using the covered flag.
        /// </summary>
        private void setEntrusDirection()
        {
            IEnumerable<int> enumerable = (from x in this.DetailValue
                                          select x.EntrustDirection into x
                                          select x).Distinct<int>();
            IEnumerable<char> enumerable2 = (from x in this.DetailValue
                                            select x.OptionCoveredFlag into x
                                            select x).Distinct<char>();
            if (enumerable == null || enumerable.Count<int>() == 0 || enumerable2 == null || enumerable2.Count<char>() == 0)
            {
                this._entrustDirection = "";
                return;
            }
            if (enumerable.Count<int>() > 1 || enumerable2.Count<char>() > 1)
            {
                this._entrustDirection = "";
                return;
            }
            this._entrustDirection = this.getValue(GContext.Get<IClientCacheReader>().Dictionary.GetPK(610403, this.DefaultValue.EntrustDirection.ToString(), false).SubDicName, enumerable2.FirstOrDefault<char>());
        }

        /// <summary>
        /// Copies the first record's report code only when all records share one code. Otherwise it
        /// stays blank.
        /// </summary>
        private void setReportCode()
        {
            IEnumerable<string> enumerable = (from x in this.DetailValue
                                             select x.ReportCode into x
                                             select x).Distinct<string>();
            
            if (enumerable == null || enumerable.Count<string>() == 0)
            {
                this._reportCode = "";
                return;
            }
            if (enumerable.Count<string>() > 1)
            {
                this._reportCode = "";
                return;
            }
            this._reportCode = this.DefaultValue.ReportCode;
        }

        /// <summary>
        /// Looks the name up only while the cached name is empty. A group with several codes clears
        /// the cached name, so the next single-code call fetches it again. A failed lookup leaves
        /// string.Empty rather than null.
        /// </summary>
        private void setStockName()
        {
            IEnumerable<string> enumerable = (from x in this.DetailValue
                                             select x.ReportCode into x
                                             select x).Distinct<string>();
            
            if (enumerable == null || enumerable.Count<string>() == 0)
            {
                this._stockName = "";
                return;
            }
            if (enumerable.Count<string>() > 1)
            {
                this._stockName = "";
                return;
            }
            if (string.IsNullOrEmpty(this._stockName))
            {
                this._stockName = DataHelper.GetStockName(this.DefaultValue.MarketNo, this.DefaultValue.ReportCode);
                if (string.IsNullOrEmpty(this._stockName))
                {
                    this._stockName = string.Empty;
                }
            }
        }

        /// <summary>
        /// Derives price precision from the option's tick size by counting the digits after the '.'
        /// in its default string form. Example: an interval of 0.001 splits into "0" and "001",
        /// giving 3; an interval of 1 has no '.', giving 0. A computed value is kept in _scale,
        /// where -1 means "not yet computed". Any exception returns 4 without caching it, so the
        /// next call tries again.
        /// </summary>
        public int GetScale()
        {
            int result;
            try
            {

                if (this._scale < 0)
                {
                    IOptionPropertyCache optionProperty = GContext.Get<IClientCacheReader>().OptionProperty.GetPK(this.DefaultValue.MarketNo, this.DefaultValue.ReportCode, false);
                    // Finds the price interval entry matching the option's stock type, market and
                    // option type. A failing lookup throws and ends in the catch, which returns 4.
                    double priceInterval = GContext.Get<IClientCacheReader>().PriceInterval.Find((BRITEREX.Cache.IPriceIntervalCache p)=>{return p.StockType==optionProperty.StockType&&p.MarketNo==optionProperty.MarketNo&&p.OptionType==optionProperty.OptionType;}).PriceInterval;
                    string[] tickParts = priceInterval.ToString().Split(new char[]
                    {
                        '.'
                    });
                    if (tickParts.Length <= 1)
                    {
                        this._scale = 0;
                    }
                    else
                    {
                        // Stores and returns the digit count in one step, so a later call skips
                        // the cache lookups.
                        result = (this._scale = tickParts[1].Length);
                        return result;
                    }
                    if (this._scale < 0)
                    {
                        result = 4;
                        return result;
                    }
                }
                result = this._scale;
            }
            catch (System.Exception)
            {
                result = 4;
            }
            return result;
        }

        /// <summary>
        /// Sums amounts and balances over every record and derives the group's averages from them.
        /// Example: 10 lots at 0.5 and 30 lots at 0.7 give an entrust balance of 26 and an amount
        /// of 40, so the price is 26 / 40 = 0.65. When nothing was ordered or nothing was dealt,
        /// the matching price field keeps whatever an earlier call left in it.
        /// </summary>
        private void setMultiValue()
        {
            double entrustBalance = 0.0;
            double entrustAmount = 0.0;
            double dealAmount = 0.0;
            double dealBalance = 0.0;
            bool isSameStock = true;
            
            List<IOptionEntrustCache> detail = this.DetailValue;
            if (detail.Count > 0)
            {
                string stock = string.Empty;
                detail.ForEach(delegate (IOptionEntrustCache p)
                {
                    entrustBalance += p.EntrustPrice * p.EntrustAmount;
                    entrustAmount += p.EntrustAmount;
                    dealAmount += p.TotalDealAmount;
                    dealBalance += p.TotalDealBalance;
                    // The first non-empty code becomes the reference. Any later record with a
                    // different code marks the group as mixed.
                    if (string.IsNullOrEmpty(stock))
                    {
                        stock = p.ReportCode;
                    }
                    if (stock != p.ReportCode)
                    {
                        isSameStock = false;
                    }
                });
            }
            // Same pattern as setEntrustId: a single instruction id is shown as is, N different
            // ids give -N, and an empty group gives -1.
            IEnumerable<int> enumerable = (from x in detail
                                          select x.InsId into x
                                          select x).Distinct<int>();
            if (enumerable == null || enumerable.Count<int>() == 0)
            {
                this._insId = -1;
            }
            else if (enumerable.Count<int>() > 1)
            {
                this._insId = -1 * enumerable.Count<int>();
            }
            else
            {
                this._insId = this.DefaultValue.InsId;
            }
            this._entrustBalance = entrustBalance;
            this._dealAmount = dealAmount;
            this._dealBalance = dealBalance;
            if (entrustAmount > 0.0)
            {
                // Weighted average order price, computed with 5 decimals as the DoubleDivision
                // arguments request.
                this._entrustPrice = NumberHelper.DoubleDivision(entrustBalance, entrustAmount, 5, RoundMode.None);
            }
            // Deal balance is divided by lots times the contract unit. Example: a balance of 65000
            // for 10 lots with a unit of 10000 gives 0.65 per unit. A unit of zero or less skips
            // this step.
            if (dealAmount > 0.0 && this.OptionProperty.ContractUnit > 0.0)
            {
                this._dealAvgPrice = NumberHelper.DoubleDivision(dealBalance, dealAmount * this.OptionProperty.ContractUnit, 5, RoundMode.None);
            }
            // Guards the division below. An empty order amount counts as 0 progress.
            if (InsComm.DoubleEqualZero(entrustAmount))
            {
                this._dealProcess = 0.0;
            }
            else
            {
                this._dealProcess = NumberHelper.DoubleDivision(dealAmount, entrustAmount, 2, RoundMode.Downwards);
            }
            // Runs after the divisions, so a mixed-code group always ends with -1 in both price
            // fields, whatever they computed.
            if (!isSameStock)
            {
                this._entrustPrice = -1.0;
                this._dealAvgPrice = -1.0;
            }
        }

        /// <summary>
        /// The status text comes from dictionary 40102 only when all records share one status
        /// character. A mixed group shows blank, and setStatusImage marks it.
        /// </summary>
        private void setEntrustStatus()
        {
            IEnumerable<char> enumerable = (from x in this.DetailValue
                                           select x.EntrustStatus into x
                                           select x).Distinct<char>();
            if (enumerable == null || enumerable.Count<char>() == 0)
            {
                this._entrustStatus = "";
                return;
            }
            if (enumerable.Count<char>() > 1)
            {
                this._entrustStatus = "";
                return;
            }
            this._entrustStatus = GContext.Get<IClientCacheReader>().Dictionary.GetPK(40102, this.DefaultValue.EntrustStatus.ToString(), false).SubDicName;
        }

        /// <summary>
        /// '-' for no records, the shared status character for one status, and '#' for mixed
        /// statuses.
        /// </summary>
        private void setStatusImage()
        {
            IEnumerable<char> enumerable = (from x in this.DetailValue
                                           select x.EntrustStatus into x
                                           select x).Distinct<char>();
            if (enumerable == null || enumerable.Count<char>() == 0)
            {
                this._entrustStatusImage = '-';
                return;
            }
            if (enumerable.Count<char>() == 1)
            {
                this._entrustStatusImage = this.DefaultValue.EntrustStatus;
                return;
            }
            this._entrustStatusImage = '#';
        }

        /// <summary>
        /// The price type text comes from dictionary 610088 when all records share one price type
        /// character. Otherwise it is blank.
        /// </summary>
        private void setPriceType()
        {
            IEnumerable<char> enumerable = (from x in this.DetailValue
                                           select x.EntrustPriceType into x
                                           select x).Distinct<char>();
            if (enumerable == null || enumerable.Count<char>() == 0)
            {
                this._priceType = "";
                return;
            }
            if (enumerable.Count<char>() > 1)
            {
                this._priceType = "";
                return;
            }
            this._priceType = GContext.Get<IClientCacheReader>().Dictionary.GetPK(610088, this.DefaultValue.EntrustPriceType.ToString(), false).SubDicName;
        }

        /// <summary>
        /// For covered-flag '1', the dictionary text is narrowed to the keyword it contains: the 备兑
        /// check runs first, then the 担保 check. Any other flag or text passes through unchanged,
        /// and blank text becomes "".
        /// </summary>
        private string getValue(string value, char coverFlag)
        {
            string result;
            if (string.IsNullOrWhiteSpace(value))
            {
                result = "";
                return result;
            }
            if (coverFlag == '1')
            {
                if (value.Contains("备兑"))
                {
                    result = "备兑";
                    return result;
                }
                if (value.Contains("担保"))
                {
                    result = "担保";
                    return result;
                }
            }
            result = value;
            return result;
        }

        /// <summary>
        /// Returns the single value of a collection, or "" when it is empty or holds more than one
        /// value.
        /// </summary>
        private string getValue(IEnumerable<string> values)
        {
            string result;
            if (values == null || values.Count<string>() == 0)
            {
                result = "";
                return result;
            }
            if (values.Count<string>() > 1)
            {
                result = "";
                return result;
            }
            result = values.First<string>();
            return result;
        }

        /// <summary>
        /// Depends on StatusImage, so setStatusImage must run first. A group whose only status is
        /// '5' has nothing pending. Otherwise, records in status '5' are skipped and each other
        /// record adds amount minus cancelled minus dealt. Example: 100 ordered, 20 cancelled and
        /// 30 dealt leave 50 pending.
        /// </summary>
        private double getPendingNum()
        {

            double result;
            if (this.StatusImage == '5')
            {
                result = 0.0;
            }
            else
            {
                double amount = 0.0;
                double cancelAmount = 0.0;
                double totalDealAmount = 0.0;
                // The loop runs to Detail.Count while indexing DetailValue. The two have the same
                // count because DetailValue converts Detail item by item.
                for (int i = 0; i < base.Detail.Count; i++)
                {
                    if (this.DetailValue[i].EntrustStatus != '5')
                    {
                        amount += this.DetailValue[i].EntrustAmount;
                        cancelAmount += this.DetailValue[i].CancelAmount;
                        totalDealAmount += this.DetailValue[i].TotalDealAmount;
                    }
                }
                result = amount - cancelAmount - totalDealAmount;
            }
            return result;
        }

        /// <summary>
        /// Total order amount over every record, with no status filter, unlike getPendingNum.
        /// </summary>
        private double getEntrustAmount()
        {
            double result = 0.0;
            List<IOptionEntrustCache> detail = this.DetailValue;
            result = detail.Select((IOptionEntrustCache x) => x.EntrustAmount).Sum();
            return result;
        }

        /// <summary>
        /// Depends on DealProcess, so setMultiValue must run first. The cast truncates the
        /// percentage. Example: 1 lot dealt of 1000 gives a DealProcess of 0.001, rounded down to
        /// 0.00, so the percentage is 0. Because something was dealt, it is then raised to 1 so the
        /// progress bar is not empty.
        /// </summary>
        private int getDealRatio()
        {
            int percent = (int)(this.DealProcess * 100.0);
            if (percent == 0)
            {
                List<IOptionEntrustCache> detail = this.DetailValue;
                double dealtAmount = detail.Select((IOptionEntrustCache x) => x.TotalDealAmount).Sum();
                if (dealtAmount > 0.0)
                {
                    percent = 1;
                }
            }
            return percent;
        }

        /// <summary>
        /// Collects each record's board type. A missing stock or an empty board type counts as '0'.
        /// When every record yields the same character, it is cast to BoardBlock for display; a
        /// value without a named member prints as its number.
        /// </summary>
        private void setBoardTypeName()
        {
            List<char> list = new List<char>();
            foreach (IOptionEntrustCache current in this.DetailValue)
            {
                BRITEREX.Cache.IStockCache stockCache = CommFunc.getStockCache(current.MarketNo, current.ReportCode);
                if (stockCache == null || stockCache.IsNull() || stockCache.BoardType == '\0' || string.IsNullOrWhiteSpace(stockCache.BoardType.ToString()))
                {
                    list.Add('0');
                }
                else
                {
                    list.Add(stockCache.BoardType);
                }
            }
            {
                List<char> list2 = list.Distinct<char>().ToList<char>();
                if (list2 == null || list2.Count<char>() == 0)
                {
                    this._boardBlockType = "";
                    return;
                }
                if (list2.Count<char>() > 1)
                {
                    this._boardBlockType = "";
                    return;
                }
                this._boardBlockType = ((BoardBlock)list2[0]).ToString();
            }
        }

        /// <summary>
        /// Needs at least one record: DetailValue[0] throws on an empty group. The reference
        /// comparison picks up a replaced first item even when DefaultValue was already set.
        /// </summary>
        public override void setDefaultValue()
        {
            if (this._defaultValue == null || (object)this._defaultValue != base.Detail[0])
            {
                this._defaultValue = this.DetailValue[0];
            }
        }

        /// <summary>
        /// Order matters. The first record must be pinned before the setters compare against it.
        /// setStatusImage must run before getPendingNum, and setMultiValue must run before
        /// getDealRatio, because each later step reads a value the earlier one stores.
        /// </summary>
        public override void SetValue()
        {
            this.setDefaultValue();
            this.setEntrustId();
            this.setFundName();
            this.setAssetName();
            this.setCombiName();
            this.setEntrusDirection();
            this.setReportCode();
            this.setStockName();
            this.setMultiValue();
            this.setEntrustStatus();
            this.setStatusImage();
            this.setPriceType();
            this._pendingNum = this.getPendingNum();
            this._entrustAmount = this.getEntrustAmount();
            this._dealRatio = this.getDealRatio();
            this.setBoardTypeName();
        }

        /// <summary>
        /// A serial number when the group has a single one, or a negative count of distinct
        /// numbers.
        /// </summary>
        private int _entrustId;

        private string _fundName = string.Empty;

        private string _assetName = string.Empty;

        private string _combiName = string.Empty;

        private string _entrustDirection = string.Empty;

        private string _reportCode = string.Empty;

        private double _entrustPrice;

        private double _dealAmount;

        private double _entrustBalance;

        private double _dealBalance;

        private double _dealAvgPrice;

        private double _dealProcess;

        private string _entrustStatus = string.Empty;

        /// <summary>
        /// '-' until setStatusImage runs, which matches its marker for an empty group.
        /// </summary>
        private char _entrustStatusImage = '-';

        private double _pendingNum;

        private double _entrustAmount;

        private int _dealRatio;

        private int _insId;

        /// <summary>
        /// Blank unless every record in the group shares one board type.
        /// </summary>
        private string _boardBlockType = "";

        private IOptionEntrustCache _defaultValue;

        private IEtfBaseInfoCache _etfBaseInfo;

        private IEtfBaseInfoQueryCache _etfBaseInfo2;

        private BRITEREX.Cache.IStockCache _stock;

        private IOptionPropertyCache _optionProperty;

        private string _stockName = string.Empty;

        private string _priceType = string.Empty;

        /// <summary>
        /// -1 means not yet computed. GetScale replaces it with the counted digits on its first
        /// successful call.
        /// </summary>
        private int _scale = -1;
    }
}

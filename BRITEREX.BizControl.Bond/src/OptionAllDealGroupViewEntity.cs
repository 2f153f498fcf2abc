/*
 * Builds one aggregated option real-time deal row for a grid tree from a group of detail deal
 * records held in the base class's Detail list. SetValue first takes the first detail as
 * DefaultValue and then runs one set method per column. Text columns show Constants.ZERO when the
 * details yield no values, Constants.MIXED when they disagree, and the shared value otherwise.
 * Amount, balance and fee are summed, and price is a volume-weighted average. The integer key
 * properties read straight from DefaultValue, so they need SetValue to have run. Stock, market and
 * price-scale data are fetched lazily from the client cache reader in GContext and kept in fields.
 */
using BRITEREX.Cache;
using System;
using System.Collections.Generic;
using System.Linq;
using BRITEREX.Cache.DerCache;
using BRITEREX.GlobalContext;
using BRITEREX.EquityCommon;
using BRITEREX.BizControlWF.GridControls;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 期权实时成交聚合行
    /// </summary>
    public class OptionAllDealGroupViewEntity : AbstractAllDealGroupViewEntity, IAllDealViewEntity, ITreeModelForEquity
    {
        /// <summary>
        /// The row is keyed by the base class's group key, so each group of details becomes one
        /// tree node.
        /// </summary>
        public override string PrimaryKey { get { return base.Groupkey; } }

        /// <summary>
        /// Every group row reports the same constant parent key, so all groups sit directly under
        /// one shared root.
        /// </summary>
        public override string ParentKey { get { return Constants.ALL_DEFAULTVALUE; } }

        private string _dealNo;
        /// <summary>
        /// 实时成交成交序号
        /// </summary>
        private int _dealNoInt;
        /// <summary>
        /// Zero means "not computed yet", so a group whose first serial number is 0 recomputes on
        /// every read. Once it is non-zero the value is kept, and SetValue does not refresh it. It
        /// holds only the first distinct serial number, even when the group has several.
        /// </summary>
        [System.ComponentModel.DisplayName("成交序号")]
        [System.ComponentModel.Browsable(false)]
        public int DealNoInt { get { if (_dealNoInt == 0) setDealNoInt(); return _dealNoInt; } }

        /// <summary>
        /// Holds the formatted count text built by setDealNo, not an actual serial number.
        /// </summary>
        [System.ComponentModel.DisplayName("成交序号")]
        [System.ComponentModel.Browsable(true)]
        public string DealNo { get { return _dealNo; } }

        private string _dealTime;
        [System.ComponentModel.DisplayName("成交时间")]
        [System.ComponentModel.Browsable(true)]
        public string DealTime { get { return _dealTime; } }

        private string _stockCode;
        [System.ComponentModel.DisplayName("证券代码")]
        [System.ComponentModel.Browsable(true)]
        public string StockCode { get { return _stockCode; } }

        private string _stockName;
        [System.ComponentModel.DisplayName("证券名称")]
        [System.ComponentModel.Browsable(true)]
        public string StockName { get { return _stockName; } }

        /// <summary>
        /// This and FundId, AssetId, CombiId and MarketNo read DefaultValue, which stays null until
        /// setDefaultValue runs. Reading them before SetValue throws NullReferenceException.
        /// </summary>
        [System.ComponentModel.DisplayName("委托方向")]
        [System.ComponentModel.Browsable(false)]
        public int EntrustDirect { get { return DefaultValue.EntrustDirection; } }

        private string _entrustDirection;
        [System.ComponentModel.DisplayName("委托方向")]
        [System.ComponentModel.Browsable(true)]
        public string EntrustDirection { get { return _entrustDirection; } }

        private double _dealPrice;
        [System.ComponentModel.DisplayName("成交价格")]
        [System.ComponentModel.Browsable(true)]
        public double DealPrice { get { return _dealPrice; } }

        private double _dealAmount;
        [System.ComponentModel.DisplayName("成交数量")]
        [System.ComponentModel.Browsable(true)]
        public double DealNum { get { return _dealAmount; } }

        private double _dealBalance;
        [System.ComponentModel.DisplayName("成交金额")]
        [System.ComponentModel.Browsable(true)]
        public double DealBalance { get { return _dealBalance; } }

        private string _entrustNo;
        [System.ComponentModel.DisplayName("委托序号")]
        [System.ComponentModel.Browsable(true)]
        public string EntrustNo { get { return _entrustNo; } }

        private string _entrustBatchNo;
        [System.ComponentModel.DisplayName("委托批号")]
        [System.ComponentModel.Browsable(true)]
        public string EntrustBatchNo { get { return _entrustBatchNo; } }

        private string _insID;

        [System.ComponentModel.DisplayName("指令序号")]
        [System.ComponentModel.Browsable(true)]
        public string InsID { get { return _insID; } }

        [System.ComponentModel.DisplayName("产品")]
        [System.ComponentModel.Browsable(false)]
        public int FundId { get { return DefaultValue.FundId; } }

        [System.ComponentModel.DisplayName("单元")]
        [System.ComponentModel.Browsable(false)]
        [TreeColumnShowSupportComboFloor(false)]
        public int AssetId { get { return DefaultValue.AssetId; } }

        [System.ComponentModel.DisplayName("组合")]
        [System.ComponentModel.Browsable(false)]
        [TreeColumnShowSupportComboFloor(true)]
        public int CombiId { get { return DefaultValue.CombiId; } }

        private string _fundName;
        [System.ComponentModel.DisplayName("产品名称")]
        [System.ComponentModel.Browsable(true)]
        public string FundName { get { return this._fundName; } }

        private string _assetName;
        [System.ComponentModel.DisplayName("单元名称")]
        [System.ComponentModel.Browsable(true)]
        [TreeColumnShowSupportComboFloor(false)]
        public string AssetName { get { return this._assetName; } }

        private string _combiName;
        [System.ComponentModel.DisplayName("组合名称")]
        [System.ComponentModel.Browsable(true)]
        [TreeColumnShowSupportComboFloor(true)]
        public string CombiName { get { return this._combiName; } }

        [System.ComponentModel.DisplayName("市场代码")]
        [System.ComponentModel.Browsable(false)]
        public int MarketNo { get { return DefaultValue.MarketNo; } }

        private string _marketName;
        [System.ComponentModel.DisplayName("市场名称")]
        [System.ComponentModel.Browsable(false)]
        public string MarketName { get { return _marketName; } }

        private double _totalFee;
        [System.ComponentModel.DisplayName("总费用")]
        [System.ComponentModel.Browsable(true)]
        public double TotalFee { get { return this._totalFee; } }

        private IMarketCache _marketCache;
        /// <summary>
        /// 市场缓存
        /// </summary>
        [System.ComponentModel.DisplayName("市场缓存")]
        [System.ComponentModel.Browsable(false)]
        public IMarketCache MarketCache
        {
            get
            {
                // Refetches when the field is empty or the cached entry reports IsNull. The lookup
                // uses MarketNo, so DefaultValue must already be set.
                if (_marketCache == null || _marketCache.IsNull())
                    _marketCache = GContext.Get<IClientCacheReader>().Market.GetPK(MarketNo);
                return _marketCache;
            }
        }

        [BRITEREX.BizControlWF.GridControls.TreeBrowsableAttribute(true)]
        [System.ComponentModel.DisplayName("板块类型")]
        public string BoardBlockType { get { return _boardBlockType; } }


        /// <summary>
        /// First detail record of the group, assigned by setDefaultValue and supplies the
        /// single-value branches of the set methods.
        /// </summary>
        private IOptionRealdealCache _defaultValue;
        private IStockCache _stock;

        private string _boardBlockType;

        /// <summary>
        /// Text fields start empty so the grid shows blanks before SetValue runs. _scale of -1
        /// marks the price scale as not yet computed.
        /// </summary>
        public OptionAllDealGroupViewEntity()
        {
            _dealNo = string.Empty;
            _dealTime = string.Empty;
            _stockCode = string.Empty;
            _stockName = string.Empty;
            _entrustDirection = string.Empty;
            _entrustNo = string.Empty;
            _entrustBatchNo = string.Empty;
            _insID = string.Empty;
            _fundName = string.Empty;
            _assetName = string.Empty;
            _combiName = string.Empty;
            _marketName = string.Empty;
            _scale = -1;
        }

        [System.ComponentModel.DisplayName("证券资料缓存类")]
        [System.ComponentModel.Browsable(false)]
        public IStockCache Stock
        {
            get
            {
                // The key is the aggregated StockCode text, so it names a real code only when
                // setStockCode found a single code in the group.
                if (_stock == null || _stock.IsNull())
                    _stock = GContext.Get<IClientCacheReader>().Stock.GetPK(this.StockCode, MarketNo);
                return _stock;
            }
        }
        private IOptionRealdealCache DefaultValue
        {
            get
            {
                return _defaultValue;
            }
        }
        public List<IOptionRealdealCache> DetailValue
        {
            get
            {
                // Builds a new list on every access and casts each element; a detail that is not
                // an IOptionRealdealCache throws InvalidCastException. The set methods read this
                // several times, and each read builds another list.
                return Detail.ConvertAll(x => (IOptionRealdealCache)x);
            }
        }

        #region 设置统计后的聚合行的属性

        public override void setDefaultValue()
        {
            // Detail[0] throws ArgumentOutOfRangeException on an empty group. The reference
            // comparison picks up a replaced first detail and otherwise keeps the current one.
            if (_defaultValue == null || !object.ReferenceEquals(_defaultValue, Detail[0]))
            {
                _defaultValue = DetailValue[0];
            }
        }

        private void setDealNoInt()
        {
            var v = DetailValue.Select(x => x.RealdealSerialNo).Distinct();
            if (v == null || v.Count() == 0)
            {
                this._dealNoInt = 0;
            }
            else if (v.Count() > 0)
            {
                this._dealNoInt = v.First();
            }
        }

        private void setDealNo()
        {
            var v = DetailValue.Select(x => x.RealdealSerialNo).Distinct();
            if (v == null || v.Count() == 0)
            {
                this._dealNo = Constants.ZERO;
            }
            else if (v.Count() > 0)
            {
                // Even a single serial number produces count text. For example, three distinct
                // serial numbers give String.Format(Constants.MIXED_SYMBOL, 3).
                this._dealNo = String.Format(Constants.MIXED_SYMBOL, v.Count());
            }

        }
        private void setDealTime()
        {
            var d = DetailValue.Select(x => x.DealTime).Distinct();
            if (d == null || d.Count() == 0)
            {
                this._dealTime = Constants.ZERO;
            }
            else if (d.Count() > 1)
            {
                this._dealTime = Constants.MIXED;
            }
            else
            {
                // Only one distinct time exists here, so the value is taken from DefaultValue and
                // formatted with Constants.TIME_STRIP.
                this._dealTime = this.DefaultValue.DealTime.ToString(Constants.TIME_STRIP);
            }

        }        
        private void setStockCode()
        {
            var v = DetailValue.Select(x => x.ReportCode).Distinct();
            if (v == null || v.Count() == 0)
            {
                this._stockCode = Constants.ZERO;
            }
            else if (v.Count() > 1)
            {
                this._stockCode = Constants.MIXED;
            }
            else
            {
                this._stockCode = this.DefaultValue.ReportCode;
            }
        }
        private void setStockName()
        {
            var v = DetailValue.Select(x => x.ReportCode).Distinct();
            if (v == null || v.Count() == 0)
            {
                this._stockName = Constants.ZERO;
            }
            else if (v.Count() > 1)
            {
                this._stockName = Constants.MIXED;
            }
            else
            {
                // The name is looked up only while the field is empty. Once filled, it is kept
                // across later SetValue calls as long as the group stays on one code.
                if (string.IsNullOrEmpty(this._stockName))
                {
                    this._stockName = DataHelper.GetStockName(DefaultValue.MarketNo, DefaultValue.ReportCode);
                    // A null lookup result is normalised to an empty string, so the next SetValue
                    // retries the lookup.
                    if (string.IsNullOrEmpty(this._stockName))
                        this._stockName = string.Empty;
                }
            }
        }
        private void setEntrustDirection()
        {
            var direction = DetailValue.Select(x => x.EntrustDirection).Distinct();
            var coverd = DetailValue.Select(x => x.OptionCoveredFlag).Distinct();
            // The row shows MIXED only when directions differ. Differing covered flags are not
            // checked; only the first distinct flag is used below.
            if (direction == null || direction.Count() == 0 || coverd == null || coverd.Count() == 0)
            {
                this._entrustDirection = Constants.ZERO;
            }
            else if (direction.Count() > 1)
            {
                this._entrustDirection = Constants.MIXED;
            }
            else
            {
                // The direction text comes from the dictionary cache entry keyed by the direction
                // value. getValue then replaces it with the covered marker when the first covered
                // flag is '1'.
                this._entrustDirection = getValue(GContext.Get<IClientCacheReader>().Dictionary.GetPK(610403, this.DefaultValue.EntrustDirection.ToString()).SubDicName, coverd.FirstOrDefault());
            }
        }
        private void setDealPrice()
        {
            // Volume-weighted average price. For example, 100 at 0.5 and 300 at 0.7 give (50 +
            // 210) / 400 = 0.65. A zero total amount yields 0 instead of dividing.
            double primaryField = DetailValue.Select(x => x.DealPrice * x.DealAmount).Sum();
            double secondField = DetailValue.Select(x => x.DealAmount).Sum();
            int count = DetailValue.Select(x => x.ReportCode).Distinct().Count();
            if (InsComm.DoubleEqualZero(secondField))
            {
                this._dealPrice = 0;
            }
            else
            {
                this._dealPrice = primaryField / secondField; //均价
            }
            // When the group spans more than one code, the average is meaningless, so -1 overrides
            // it.
            if (count > 1)
            {
                this._dealPrice = -1;
            }
        }
        private void setDealNum()
        {
            // The sums here and in setDealBalance and setTotalFee are 0 for an empty group.
            this._dealAmount = DetailValue.Select(x => x.DealAmount).Sum();
        }
        private void setDealBalance()
        {
            this._dealBalance = DetailValue.Select(x => x.DealBalance).Sum();
        }
        private void setEntrustNo()
        {
            var v = DetailValue.Select(x => x.EntrustSerialNo).Distinct();
            
            if (v == null || v.Count() == 0)
            {
                this._entrustNo = Constants.ZERO;
            }
            else if (v.Count() > 1)
            {
                this._entrustNo = Constants.MIXED;
            }
            else
            {
                this._entrustNo = DefaultValue.EntrustSerialNo.ToString();
            }
        }

        private void setBatchSerialNo()
        {
            var v = DetailValue.Select(x => x.BatchSerialNo).Distinct();
            
            if (v == null || v.Count() == 0)
            {
                this._entrustBatchNo = Constants.ZERO;
            }
            else if (v.Count() > 1)
            {
                this._entrustBatchNo = Constants.MIXED;
            }
            else
            {
                this._entrustBatchNo = DefaultValue.BatchSerialNo.ToString();
            }
        }

        private void setInsID()
        {
            var v = DetailValue.Select(x => x.InsId).Distinct();

            if (v == null || v.Count() == 0)
            {
                this._insID = Constants.ZERO;
            }
            else if (v.Count() > 1 || v.First() == int.MinValue)
            {
                this._insID = Constants.MIXED;
            }
            else
            {
                this._insID = DefaultValue.InsId.ToString();
            }
        }

        private void setFundName()
        {
            var v = DetailValue.Select(x => x.FundId).Distinct();
            if (v == null || v.Count() == 0)
            {
                this._fundName = Constants.ZERO;
            }
            else if (v.Count() > 1)
            {
                this._fundName = Constants.MIXED;
            }
            else
            {
                // The single fund id is resolved to its name through the fund cache, and a missing
                // entry shows ZERO. getValue with '0' only turns a blank name into ZERO; the
                // asset, combi and market setters below follow the same pattern.
                var f = GContext.Get<IClientCacheReader>().Fund.GetPK(v.First());
                if (f == null || f.IsNull())
                {
                    this._fundName = Constants.ZERO;
                }
                else
                {
                    this._fundName = getValue(f.FundName, '0');
                }
            }

        }
        private void setAssetName()
        {
            var v = DetailValue.Select(x => x.AssetId).Distinct();
            if (v == null || v.Count() == 0)
            {
                this._assetName = Constants.ZERO;
            }
            else if (v.Count() > 1)
            {
                this._assetName = Constants.MIXED;
            }
            else
            {
                var f = GContext.Get<IClientCacheReader>().Asset.GetPK(v.First());
                if (f == null || f.IsNull())
                {
                    this._assetName = Constants.ZERO;
                }
                else
                {
                    this._assetName = getValue(f.AssetName, '0');
                }
            }
        }
        private void setCombiName()
        {
            var v = DetailValue.Select(x => x.CombiId).Distinct();
            if (v == null || v.Count() == 0)
            {
                this._combiName = Constants.ZERO;
            }
            else if (v.Count() > 1)
            {
                this._combiName = Constants.MIXED;
            }
            else
            {
                var f = GContext.Get<IClientCacheReader>().Combi.GetPK(v.First());
                if (f == null || f.IsNull())
                {
                    this._combiName = Constants.ZERO;
                }
                else
                {
                    this._combiName = getValue(f.CombiName, '0');
                }
            }
        }
        private void setMarketName()
        {
            var v = DetailValue.Select(x => x.MarketNo).Distinct();
            if (v == null || v.Count() == 0)
            {
                this._marketName = Constants.ZERO;
            }
            else if (v.Count() > 1)
            {
                this._marketName = Constants.MIXED;
            }
            else
            {
                // This lookup runs on every SetValue and does not use or fill the MarketCache
                // field.
                var f = GContext.Get<IClientCacheReader>().Market.GetPK(v.First());
                if (f == null || f.IsNull())
                {
                    this._marketName = Constants.ZERO;
                }
                else
                {
                    this._marketName = getValue(f.MarketName, '0');
                }
            }
        }
        private void setTotalFee()
        {
            this._totalFee = DetailValue.Select(x => x.TotalFee).Sum();

        }


        /// <summary>
        /// 板块类型
        /// </summary>
        private void setBoardTypeName()
        {
            List<char> boardTypeList = new List<char>();
            foreach (IOptionRealdealCache iopt in this.DetailValue)
            {
                IStockCache ist = CommFunc.getStockCache(iopt.MarketNo, iopt.ReportCode);
                // Details without stock data, or with a NUL or whitespace board type, all count as
                // '0'. Such a detail makes the group MIXED when other details have a real board
                // type.
                if (ist == null || ist.IsNull() || ist.BoardType == 0 || string.IsNullOrWhiteSpace(ist.BoardType.ToString()))
                {
                    boardTypeList.Add('0');
                    continue;
                }
                boardTypeList.Add(ist.BoardType);
            }
            var v = boardTypeList.Distinct().ToList();
            if (v == null || v.Count() == 0)
            {
                this._boardBlockType = Constants.ZERO;
            }
            else if (v.Count() > 1)
            {
                this._boardBlockType = Constants.MIXED;
            }
            else
            {
                // The char converts to BoardBlock by its numeric code. Enum ToString gives the
                // member name, or the number when no member has that value.
                this._boardBlockType = ((BoardBlock)v[0]).ToString();
            }
        }

        /// <summary>
        /// Blank input becomes Constants.ZERO. Only when coverFlag is '1' and the value contains
        /// either covered marker is it replaced by the coverdIndex2 covered entry; otherwise the
        /// value is returned unchanged.
        /// </summary>
        private string getValue(string value, char coverFlag = '0')
        {
            if (string.IsNullOrWhiteSpace(value))
            {
                return Constants.ZERO;
            }
            if (coverFlag == '1')
            {
                if (value.Contains(OptConstants.coverdIndex[(int)EquityCommon.PrivateEnum.DIC_OPT_OPTIONCOVEDFLAG.Covered]))
                {
                    return OptConstants.coverdIndex2[(int)EquityCommon.PrivateEnum.DIC_OPT_OPTIONCOVEDFLAG.Covered];
                }
                if (value.Contains(OptConstants.coverdIndex2[(int)EquityCommon.PrivateEnum.DIC_OPT_OPTIONCOVEDFLAG.Covered]))
                {
                    return OptConstants.coverdIndex2[(int)EquityCommon.PrivateEnum.DIC_OPT_OPTIONCOVEDFLAG.Covered];
                }
            }
            return value;
        }
        #endregion

        public override void SetValue()
        {
            // This must come first, because every single-value branch below reads DefaultValue.
            // The remaining setters are independent of one another.
            setDefaultValue();
            setDealNo();
            setDealTime();
            setStockCode();
            setStockName();
            setEntrustDirection();
            setDealNum();
            setDealBalance();
            setDealPrice();
            setEntrustNo();
            setBatchSerialNo();
            setInsID();
            setFundName();
            setAssetName();
            setCombiName();
            setMarketName();
            setTotalFee();
            setBoardTypeName();
        }

        /// <summary>
        /// Number of decimal places for prices, cached by GetScale. -1 means not yet computed.
        /// </summary>
        private int _scale;
        [TreeBrowsableAttribute(false)]
        public int Scacle
        {
            get
            {
                // Without stock data, and on any exception from GetScale, the row falls back to 4
                // decimal places.
                if (Stock == null)
                {
                    return 4;
                }
                try
                {
                    return GetScale();
                }
                catch(Exception)
                {
                    return 4;
                }
            }
        }

        public int GetScale()
        {
            try
            {
                // Computed once and then served from _scale. A failure is not cached, so the
                // lookup is retried on the next call.
                if (_scale < 0)
                {
                    var optionProperty = GContext.Get<IClientCacheReader>().OptionProperty.GetPK(Stock.MarketNo, Stock.ReportCode);
                    // The price-interval record is chosen by the option's stock type, market and
                    // option type. Any exception from these lookups falls to the catch, which
                    // returns 4.
                    var priceInterval = GContext.Get<IClientCacheReader>().PriceInterval.Find(p => p.StockType == optionProperty.StockType && p.MarketNo == optionProperty.MarketNo && p.OptionType == optionProperty.OptionType).PriceInterval;
                    // The scale is the digit count after '.' in the interval's text. For example,
                    // "0.001" splits into "0" and "001", giving 3. An interval printed without
                    // '.', such as "1", gives 0.
                    string[] temp = priceInterval.ToString().Split('.');
                    if (temp.Length <= 1)
                    {
                        _scale = 0;
                    }
                    else
                    {
                        return _scale = temp[1].Length;
                    }
                    if (_scale < 0) return 4;
                }
                return _scale;
            }
            catch (Exception)
            {
                return 4;
            }
        }
    }
}

/*
 * Builds one row of a grid tree that sums up a group of spot entrust records, reading the row
 * values from the base class's Detail list. SetValue runs a fixed sequence of fill steps; most of
 * them reduce the distinct values across the records to one display value or a marker, and some
 * resolve names through the GContext client caches. The properties only return the stored results,
 * except the cached Stock and ETF lookups and SchemeNo, which query the caches when read. The
 * first record chosen by setDefaultValue supplies every single-valued property, so it must be set
 * before any other step runs.
 */
using System;
using System.Collections.Generic;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.GlobalContext;
using System.ComponentModel;
using BRITEREX.EquityCommon;
using System.Linq;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 证券委托-实体
    /// </summary>
    public class SpotAllEntrustGroupViewEntity : AbstractAllEntrustGroupViewEntity, IAllEntrustViewEntity, ITreeModelForEquity
    {
        #region 构造方

        /// <summary>
        /// Text fields start empty, and the status image starts at '-' (the same marker
        /// setStatusImage uses when there are no records), so a row bound before SetValue shows
        /// blanks rather than nulls.
        /// </summary>
        public SpotAllEntrustGroupViewEntity()
        {
            _fundName = string.Empty;
            _assetName = string.Empty;
            _combiName = string.Empty;
            _entrustDirection = string.Empty;
            _reportCode = string.Empty;
            _entrustStatus = string.Empty;
            _entrustStatusImage = '-';
            _boardBlockType = "";
            _stockName = string.Empty;
            _priceType = string.Empty;
        }

        #endregion

        /// <summary>
        /// The row is keyed by the group key held in the base class, so every group in the tree
        /// needs its own key.
        /// </summary>
        public override string PrimaryKey
        {
            get
            {
                return Groupkey;
            }
        }

        /// <summary>
        /// Every group row hangs directly under a single "root" node, so groups form one flat level
        /// of the tree.
        /// </summary>
        public override string ParentKey
        {
            get
            {
                return "root";
            }
        }
        /// <summary>
        /// Markers for the numeric columns: -1 means there are no records to show, and -2 means the
        /// records hold more than one distinct value.
        /// </summary>
        private const int CNS_NOSHOW = -1;
        private const int CNS_SHOWMORE = -2;

        #region 其它字段

        



        /// <summary>
        ///内部指令序号
        /// </summary>
        [DisplayName("指令序号")]
        [Browsable(true)]
        public int InsId
        {
            get { return _insId; }
        }

        /// <summary>
        ///备注
        /// </summary>
        [Browsable(false)]
        [DisplayName("备注")]
        public string Note
        {
            // Reads the revoke cause of the default record only, not of the whole group.
            get { return DefaultValue.RevokeCause; }
        }

        /// <summary>
        ///备注
        /// </summary>
        [Browsable(true)]
        [DisplayName("备注")]
        public string BoardBlockType
        {
            // Holds the text that setBoardTypeName builds from the board types of all records.
            get { return _boardBlockType; }
        }
        #endregion



     

        #region 成员属性

        /// <summary>
        /// 取得默认的委托属性值缓存
        /// </summary>
        private ISpotEntrustCache DefaultValue
        {
            // Holds the record that setDefaultValue picks; it is null until SetValue has run at
            // least once.
            get { return _defaultValue; }
        }

        /// <summary>
        ///委托属性集合详细信息
        /// </summary>
        public List<ISpotEntrustCache> DetailValue
        {
            // Builds a new list from Detail on every read and keeps only the ISpotEntrustCache
            // items, so each fill step that reads it filters Detail again.
            get { return Detail.Where(d => d is ISpotEntrustCache).ToList().ConvertAll(x => (ISpotEntrustCache)x); }
        }

        /// <summary>
        /// The fixed scale of 3 matches the "{0:N3}" format on EntrustPrice and DealAvgPrice, and
        /// TreeBrowsable(false) keeps it out of the tree columns.
        /// </summary>
        [TreeBrowsable(false)]
        public int EntrustPriceScale
        {
            get { return 3; }
        }

        [TreeBrowsable(false)]
        public int AvgScacle
        {
            get { return 3; }
        }

        /// <summary>
        /// 委托批号
        /// </summary>
        [DisplayName("委托批号"),TreeColumnFontAttribute(true)]
        [Browsable(true)]
        public int BatchSerialNo
        {
            get { return DefaultValue.BatchSerialNo; }
        }
        /// <summary>
        /// 委托编号
        /// </summary>
        [DisplayName("委托序号"), TreeColumnFontAttribute(true)]
        [Browsable(true)]
        public int EntrustId
        {
            get { return _entrustId; }
        }

        /// <summary>
        /// 产品
        /// </summary>
        [DisplayName("产品")]
        [Browsable(true)]
        public string FundName
        {
            get { return _fundName; }
        }

        /// <summary>
        /// 资产
        /// </summary>
        [DisplayName("单元")]
        [Browsable(true)]
        [TreeColumnShowSupportComboFloor(false)]
        public string AssetName
        {
            get { return _assetName; }
        }

        /// <summary>
        /// 组合
        /// </summary>
        [DisplayName("组合")]
        [Browsable(true)]
        [TreeColumnShowSupportComboFloor(true)]
        public string CombiName
        {
            get { return _combiName; }
        }

        /// <summary>
        ///ETF基本信息缓存类
        /// </summary>
        [DisplayName("ETF基本信息缓存类")]
        [Browsable(false)]
        public IEtfBaseInfoCache EtfBase
        {
            get
            {
                // The entry is cached lazily and looked up again while it is null or reports
                // IsNull; the lookup uses the current MarketNo and ReportCode.
                if (_etfBaseInfo == null || _etfBaseInfo.IsNull())
                {
                    _etfBaseInfo = GContext.Get<IClientCacheReader>().EtfBaseInfo.GetPK(MarketNo, ReportCode);
                }
                return _etfBaseInfo;
            }
        }

        #region 证券属性

        /// <summary>
        ///ETF基本信息
        /// </summary>
        [DisplayName("ETF基本信息")]
        [Browsable(false)]
        public IEtfBaseInfoQueryCache EtfBase2
        {
            get
            {
                var reportCode = "";
                // Looks for an ETF whose EtfCode1 equals this row's code and, if one is found,
                // uses that ETF's ReportCode for the query; otherwise it uses the row's own code.
                // This search runs on every read.
                var etfCache = GContext.Get<IClientCacheReader>().EtfBaseInfo.Find(p => (p.MarketNo == this.MarketNo && p.EtfCode1 == this.ReportCode));
                if (etfCache == null || etfCache.IsNull())
                {
                    reportCode = this.ReportCode;
                }
                else
                {
                    reportCode = etfCache.ReportCode;
                }
                // The query entry is only fetched while the cached one is missing or IsNull, so
                // once it is loaded it keeps the entry from the first successful lookup.
                if (_etfBaseInfo2 == null || _etfBaseInfo2.IsNull())
                {
                    _etfBaseInfo2 = GContext.Get<IClientCacheReader>().EtfBaseInfoQuery.GetPK(MarketNo, reportCode, true);
                }


                return _etfBaseInfo2;
            }
        }

        /// <summary>
        ///证券资料缓存类
        /// </summary>
        [DisplayName("证券资料缓存类")]
        [Browsable(false)]
        public IStockCache Stock
        {
            get
            {
                // Cached like EtfBase. When the records hold different codes, ReportCode holds
                // GlobalConstants.VariousValues, and that value is what gets passed to the lookup.
                if (_stock == null || _stock.IsNull())
                {
                    _stock = GContext.Get<IClientCacheReader>().Stock.GetPK(ReportCode, MarketNo);
                }
                return _stock;
            }
        }

        /// <summary>
        /// 委托方向
        /// </summary>
        [DisplayName("委托方向")]
        [Browsable(true)]
        public string EntrustDirection
        {
            get { return _entrustDirection; }
        }

        /// <summary>
        /// 证券代码
        /// </summary>
        [DisplayName("证券代码")]
        [Browsable(true)]
        public string ReportCode
        {
            get { return _reportCode; }
        }

        /// <summary>
        /// 证券名称
        /// </summary>
        [DisplayName("证券名称")]
        [Browsable(true)]
        public string StockName
        {
            get { return _stockName; }
        }

        /// <summary>
        /// 市场代码
        /// </summary>
        [DisplayName("市场代码")]
        [Browsable(false)]
        public int MarketNo
        {
            get { return DefaultValue.MarketNo; }
        }

        /// <summary>
        /// 委托方向
        /// </summary>
        [DisplayName("委托方向")]
        [Browsable(false)]
        public int EntrustDirect
        {
            get { return DefaultValue.EntrustDirection; }
        }

        /// <summary>
        /// 挂单数量
        /// </summary>
        [DisplayName("挂单数量")]
        [Browsable(true)]
        [TreeColumnFontAttribute(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Integer, "{0:N0}", RoundMode.Round)]
        public double PendingNum
        {
            get { return _pendingNum; }
        }

        /// <summary>
        /// 委托数量
        /// </summary>
        [DisplayName("委托数量")]
        [Browsable(true)]
        [TreeColumnFontAttribute(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Integer, "{0:N0}", RoundMode.Round)]
        public double EntrustAmount
        {
            get { return _entrustAmount; }
        }


        /// <summary>
        /// 委托价格
        /// </summary>
        [DisplayName("委托价格")]
        [Browsable(true)]
        [TreeColumnFontAttribute(true)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.Integer, "{0:N3}", RoundMode.Round)]
        public double EntrustPrice
        {
            get { return _entrustPrice; }
        }

        /// <summary>
        /// 成交数量
        /// </summary>
        [DisplayName("成交数量")]
        [Browsable(true)]
        [TreeColumnFontAttribute(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Integer, "{0:N0}", RoundMode.Round)]
        public double DealAmount
        {
            get { return _dealAmount; }
        }

        /// <summary>
        /// 委托金额
        /// </summary>
        [DisplayName("委托金额")]
        [Browsable(true)]
        [TreeColumnFontAttribute(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Integer, "{0:N2}", RoundMode.Round)]
        public double EntrustBalance
        {
            get { return _entrustBalance; }
        }

        /// <summary>
        /// 成交金额
        /// </summary>
        [DisplayName("成交金额")]
        [Browsable(true)]
        [TreeColumnFontAttribute(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Integer, "{0:N2}", RoundMode.Round)]
        public double DealBalance
        {
            get { return _dealBalance; }
        }

        /// <summary>
        /// 成交均价
        /// </summary>
        [DisplayName("成交均价")]
        [Browsable(true)]
        [TreeColumnFontAttribute(true)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.Integer, "{0:N3}", RoundMode.Round)]
        public double DealAvgPrice
        {
            get { return _dealAvgPrice; }
        }

        /// <summary>
        /// 成交进度
        /// </summary>
        [DisplayName("成交进度")]
        [Browsable(false)]
        [TreeColumnFontAttribute(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Integer, "{0:P2}", RoundMode.Round)]
        public double DealProcess
        {
            get { return _dealProcess; }
        }

        /// <summary>
        /// 成交进度
        /// </summary>
        [DisplayName("成交进度")]
        [Browsable(true)]
        [TreeColumnProgressBar(true, 0, 100)]
        public int DealRatio
        {
            get { return _dealRatio; }
        }

        /// <summary>
        /// 委托状态
        /// </summary>
        [DisplayName("委托状态")]
        [Browsable(true)]
        public string Status
        {
            get { return _entrustStatus; }
        }

        /// <summary>
        /// 委托状态
        /// </summary>
        [DisplayName("委托状态")]
        [Browsable(false)]
        public char StatusImage
        {
            get { return _entrustStatusImage; }
        }

        /// <summary>
        /// 价格类型
        /// </summary>
        [DisplayName("价格类型")]
        [Browsable(true)]
        public string Pricetype
        {
            get { return _priceType; }
        }

        /// <summary>
        ///时间
        /// </summary>
        [DisplayName("委托时间")]
        [Browsable(true)]
        [TreeColumnFontAttribute(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Time, "{0:N2}", RoundMode.Round)]
        public string EntrustTime
        {
            // Only the default record's time is shown, formatted as hours, minutes and seconds.
            get { return DefaultValue.EntrustTime.ToString("HH:mm:ss"); }
        }

        /// <summary>
        ///策略方案号
        /// </summary>
        [DisplayName("策略方案号")]
        [Browsable(false)]
        public string SchemeNo
        {
            get
            {
                // The spot entrust cache is queried on every read using the default record's
                // serial number; if nothing is found, an empty string is returned.
                var cache =
                    GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotEntrust.GetPK(DefaultValue.EntrustSerialNo);
                if (cache != null)
                    return cache.SchemeCode;

                return "";
            }
        }

        #endregion

        #endregion

        #region 相关方法

        #region 其它

        /// <summary>
        /// 填充产品
        /// </summary>
        private void setFundName()
        {
            // The same pattern as most text setters: no records gives GlobalConstants.Comma, more
            // than one distinct id gives GlobalConstants.VariousValues, and exactly one id is
            // resolved to a name through the cache. A missing cache entry or a blank name falls
            // back to Comma.
            var funds = DetailValue.Select(x => x.FundId).Distinct();
            if (funds == null || funds.Count() == 0)
            {
                _fundName = GlobalConstants.Comma;
                return;
            }
            if (funds.Count() > 1)
            {
                _fundName = GlobalConstants.VariousValues;
                return;
            }
            var cache = GContext.Get<IClientCacheReader>().Fund.GetPK(funds.First());
            if (cache == null || cache.IsNull())
            {
                _fundName = GlobalConstants.Comma;
                return;
            }
            _fundName = getValue(cache.FundName);
        }

        /// <summary>
        /// 填充委托编号
        /// </summary>
        private void setEntrustId()
        {
            // Unlike the text columns, a mixed group stores the negative count of distinct serial
            // numbers. For example, three distinct numbers give -3, which is -1 times 3.
            var values = DetailValue.Select(x => x.EntrustSerialNo).Distinct();
            if (values == null || values.Count() == 0)
            {
                _entrustId = CNS_NOSHOW;
                return;
            }
            if (values.Count() > 1)
            {
                _entrustId = CNS_NOSHOW * values.Count();
                return;
            }
            var cache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotEntrust.GetPK(values.First());
            if (cache == null || cache.IsNull())
            {
                _entrustId = CNS_NOSHOW;
                return;
            }
            // The stored id is read back from the spot entrust cache entry rather than copied from
            // the record, so a record with no matching cache entry shows -1.
            _entrustId = cache.EntrustSerialNo;
        }

        /// <summary>
        /// 填充资产
        /// </summary>
        private void setAssetName()
        {
            var values = DetailValue.Select(x => x.AssetId).Distinct();
            if (values == null || values.Count() == 0)
            {
                _assetName = GlobalConstants.Comma;
                return;
            }
            if (values.Count() > 1)
            {
                _assetName = GlobalConstants.VariousValues;
                return;
            }
            var cache = GContext.Get<IClientCacheReader>().Asset.GetPK(values.First());
            if (cache == null || cache.IsNull())
            {
                _assetName = GlobalConstants.Comma;
                return;
            }
            _assetName = getValue(cache.AssetName);
        }

        /// <summary>
        /// 填充组合
        /// </summary>
        private void setCombiName()
        {
            var values = DetailValue.Select(x => x.CombiId).Distinct();
            if (values == null || values.Count() == 0)
            {
                _combiName = GlobalConstants.Comma;
                return;
            }
            if (values.Count() > 1)
            {
                _combiName = GlobalConstants.VariousValues;
                return;
            }
            var combi = GContext.Get<IClientCacheReader>().Combi.GetPK(values.First());
            if (combi == null || combi.IsNull())
            {
                _combiName = GlobalConstants.Comma;
                return;
            }
            _combiName = getValue(combi.CombiName);
        }

        /// <summary>
        /// 填充委托方向
        /// </summary>
        private void setEntrusDirection()
        {
            var values = DetailValue.Select(x => x.EntrustDirection).Distinct();
            if (values == null || values.Count() == 0)
            {
                _entrustDirection = GlobalConstants.Comma;
                return;
            }
            if (values.Count() > 1)
            {
                _entrustDirection = GlobalConstants.VariousValues;
                return;
            }
            // The direction name is looked up using the default record's direction code converted
            // to a string; the dictionary result's SubDicName then passes through getValue, so a
            // blank name becomes Comma.
            var dic = GContext.Get<IClientCacheReader>().Dictionary.GetPK(610403, DefaultValue.EntrustDirection.ToString());
            _entrustDirection = getValue(dic.SubDicName);
        }

        /// <summary>
        /// 填充证券代码
        /// </summary>
        private void setReportCode()
        {
            var values = DetailValue.Select(x => x.ReportCode).Distinct();
            if (values == null || values.Count() == 0)
            {
                _reportCode = GlobalConstants.Comma;
                return;
            }
            if (values.Count() > 1)
            {
                _reportCode = GlobalConstants.VariousValues;
                return;
            }
            // With only one distinct code, the default record's code equals that code.
            _reportCode = DefaultValue.ReportCode;
        }

        /// <summary>
        /// 填充证券名称
        /// </summary>
        private void setStockName()
        {
            var values = DetailValue.Select(x => x.ReportCode).Distinct();
            if (values == null || values.Count() == 0)
            {
                _stockName = GlobalConstants.Comma;
                return;
            }
            if (values.Count() > 1)
            {
                _stockName = GlobalConstants.VariousValues;
                return;
            }
            // The name is only fetched while the field is empty, so after the first successful
            // lookup later SetValue calls keep the name already stored.
            if(string.IsNullOrEmpty(_stockName ))
            {
                _stockName =DataHelper.GetStockName (DefaultValue .MarketNo ,DefaultValue.ReportCode );
                if(string.IsNullOrEmpty(_stockName))
                    _stockName=string.Empty ;
            }
        }

       
        /// <summary>
        /// 填充委托价格
        /// </summary>
        private void setEntrustPrice()
        {
            // Prices are compared as doubles by Distinct, so prices that differ only in a small
            // fraction still count as different and give CNS_SHOWMORE.
            var values = DetailValue.Select(x => x.EntrustPrice).Distinct();
            if (values == null || values.Count() == 0)
            {
                _entrustPrice = CNS_NOSHOW;
                return;
            }
            if (values.Count() > 1)
            {
                _entrustPrice = CNS_SHOWMORE;
                return;
            }
            _entrustPrice = DefaultValue.EntrustPrice;
        }

        /// <summary>
        /// 填充成交数量
        /// </summary>
        private void setDealAmount()
        {
            // Sums the dealt amount of all records. For the stock types listed below, when the
            // default record's direction is 申购 or 赎回, the sum is turned into a count of
            // EtfReportUnit lots.
            double val = 0;
            val = DetailValue.Select(x => x.TotalDealAmount).Sum();
            if (Stock.StockType == 55 || Stock.StockType == 58
                    || Stock.StockType == 57 || Stock.StockType == 82
                    || Stock.StockType == 83 || Stock.StockType == 84)
            {
                if (EntrustDirect == (int)EQ.EntrustBS.申购 || EntrustDirect == (int)EQ.EntrustBS.赎回)
                {
                    // A unit of zero gives 0 instead of dividing. For example, 2,000,000 dealt
                    // with a unit of 1,000,000 shows 2.
                    _dealAmount = EtfBase2.EtfReportUnit == 0 ? 0 : val / EtfBase2.EtfReportUnit;
                }
                else
                {
                    _dealAmount = val;
                }
            }
            else
            {
                _dealAmount = val;
            }
        }

        /// <summary>
        /// 填充委托金额
        /// </summary>
        private void setEntrustBalance()
        {
            _entrustBalance = DetailValue.Select(x => x.EntrustBalance).Sum();
        }

        /// <summary>
        /// 填充成交金额
        /// </summary>
        private void setDealBalance()
        {
            _dealBalance = DetailValue.Select(x => x.TotalDealBalance).Sum();
        }

        /// <summary>
        /// 填充成交均价
        /// </summary>
        private void setDealAvgPrice()
        {
            // The average is only computed when all records share one code; otherwise the result
            // is CNS_NOSHOW when there are no records, or CNS_SHOWMORE when there are several
            // codes.
            var reportCodes = DetailValue.Select(x => x.ReportCode).Distinct();
            if (reportCodes == null || reportCodes.Count() == 0)
            {
                _dealAvgPrice = CNS_NOSHOW;
                return;
            }
            if (reportCodes.Count() > 1)
            {
                _dealAvgPrice = CNS_SHOWMORE;
                return;
            }
            double dealBalance = 0;
            double dealAmount = 0;

            // The average is weighted by volume and built from the individual fills in
            // SpotRealdeal for each record's serial number, not from the records' own totals.
            for (int i = 0; i < DetailValue.Count; i++)
            {
                var cacheList = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotRealdeal.Get4(DetailValue[i].EntrustSerialNo);
                for (int j = 0; j < cacheList.Count; j++)
                {
                    // Example: fills of 100 at 10.0 and 300 at 10.4 give a balance of 1000 + 3120
                    // = 4120 over an amount of 400, so the average is 10.3.
                    dealBalance += cacheList[j].DealAmount * cacheList[j].DealPrice;
                    dealAmount += cacheList[j].DealAmount;
                }
            }

            // If nothing was dealt, the average is set to 0 so that the division below never
            // divides by zero.
            if (InsComm.DoubleEqualZero(dealAmount))
            {
                _dealAvgPrice = 0;
                return;
            }
            _dealAvgPrice = dealBalance / dealAmount;
        }

        /// <summary>
        /// 填充成交进度
        /// </summary>
        private void setDealProcess()
        {
            // The ratio uses raw summed amounts, without the lot conversion applied to DealAmount,
            // so the numerator and denominator stay in the same unit.
            double dealamounts = DetailValue.Select(x => x.TotalDealAmount).Sum();
            double entrustamounts = DetailValue.Select(x => x.EntrustAmount).Sum();
            if (InsComm.DoubleEqualZero(entrustamounts))
            {
                _dealProcess = 0;
                return;
            }
            // Rounds toward zero to 2 decimals, so 2 of 3 gives 0.66 rather than 0.67. A zero
            // entrusted total returns 0 above.
            _dealProcess = NumberHelper.DoubleDivision(dealamounts, entrustamounts, 2, RoundMode.Truncate);
        }

        /// <summary>
        /// 填充委托状态
        /// </summary>
        private void setEntrustStatus()
        {
            // The status name comes from the dictionary using the default record's status
            // character; SubDicName is read directly, without the Comma fallback of getValue.
            var statuss = DetailValue.Select(x => x.EntrustStatus).Distinct();
            if (statuss == null || statuss.Count() == 0)
            {
                _entrustStatus = GlobalConstants.Comma;
                return;
            }
            if (statuss.Count() > 1)
            {
                _entrustStatus = GlobalConstants.VariousValues;
                return;
            }
            _entrustStatus = GContext.Get<IClientCacheReader>().Dictionary.GetPK(40102, DefaultValue.EntrustStatus.ToString()).SubDicName;
        }

        /// <summary>
        /// 填充委托状态图标
        /// </summary>
        private void setStatusImage()
        {
            // The image field keeps the raw status character when all records agree, '#' when they
            // differ and '-' when there are none, so it can be compared with EQ.EntrustStatus
            // values.
            var statuss = DetailValue.Select(x => x.EntrustStatus).Distinct();
            if (statuss == null || statuss.Count() == 0)
            {
                _entrustStatusImage = '-';
                return;
            }
            else if (statuss.Count() == 1)
            {
                _entrustStatusImage = DefaultValue.EntrustStatus;
                return;
            }
            else
            {
                _entrustStatusImage = '#';
                return;
            }
        }

        /// <summary>
        /// 填充价格类型
        /// </summary>
        private void setPriceType()
        {
            var values = DetailValue.Select(x => x.EntrustPriceType).Distinct();
            if (values == null || values.Count() == 0)
            {
                _priceType = GlobalConstants.Comma;
                return;
            }
            if (values.Count() > 1)
            {
                _priceType = GlobalConstants.VariousValues;
                return;
            }
            // The price type 'P' is shown as the fixed text 价格 without a dictionary lookup; every
            // other type is looked up in the dictionary.
            if (DefaultValue.EntrustPriceType == 'P')
            {
                _priceType = "价格";
                return;
            }
            var dic = GContext.Get<IClientCacheReader>().Dictionary.GetPK(610088, DefaultValue.EntrustPriceType.ToString());
            _priceType = dic.SubDicName;
        }


        /// <summary>
        /// Replaces a null, empty or whitespace name with GlobalConstants.Comma so that no cell is
        /// left blank.
        /// </summary>
        private string getValue(string value)
        {

            if (string.IsNullOrWhiteSpace(value))
            {
                return GlobalConstants.Comma;
            }

            return value;
        }

        /// <summary>
        /// Reduces a set of strings the same way the fill steps do: Comma for none, VariousValues
        /// for several, and otherwise the single value.
        /// </summary>
        private string getValue(IEnumerable<string> values)
        {
            if (values == null || values.Count() == 0)
            {
                return GlobalConstants.Comma;
            }
            if (values.Count() > 1)
            {
                return GlobalConstants.VariousValues;
            }
            return values.First();
        }

        /// <summary>
        /// This reads StatusImage, so setStatusImage must run before it, which SetValue ensures.
        /// </summary>
        private double getPendingNum()
        {
            double result = 0;

            // If the whole group has the 废单 status, nothing is pending.
            if (StatusImage == EQ.EntrustStatus.废单)
            {
                result = 0;
            }
            else
            {
                double va1 = 0;
                double va2 = 0;
                double va3 = 0;
                for (int i = 0; i < DetailValue.Count; i++)
                {
                    // Records with the 废单 status are left out of all three sums, so they add
                    // nothing to the pending amount.
                    if (DetailValue[i].EntrustStatus != EQ.EntrustStatus.废单)
                    {

                        va1 += DetailValue[i].EntrustAmount;
                        va2 += DetailValue[i].CancelAmount;
                        va3 += DetailValue[i].TotalDealAmount;
                    }
                }
                // Pending is what was entrusted minus what was cancelled and what was dealt. For
                // example, 1000 - 200 - 300 = 500.
                result = va1 - va2 - va3;
                if (Stock.StockType == 55 || Stock.StockType == 58
                    || Stock.StockType == 57 || Stock.StockType == 82
                    || Stock.StockType == 83 || Stock.StockType == 84)
                {
                    if (EntrustDirect == (int)EQ.EntrustBS.申购 || EntrustDirect == (int)EQ.EntrustBS.赎回)
                    {
                        // Uses the same lot conversion as setDealAmount. With a unit of 100, the
                        // 500 from the example above becomes 5, and a unit of 0 gives 0.
                        result = EtfBase2.EtfReportUnit == 0 ? 0 : result / EtfBase2.EtfReportUnit;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 取得委托数量
        /// </summary>
        /// <returns></returns>
        private double getEntrustAmount()
        {
            double result = 0;

            // Sums the entrusted amounts of all records and converts them into EtfReportUnit lots
            // under the same stock type and direction rule as the pending and dealt amounts.
            result = DetailValue.Select(x => x.EntrustAmount).Sum();
            if (Stock.StockType == 55 || Stock.StockType == 58
                    || Stock.StockType == 57 || Stock.StockType == 82
                    || Stock.StockType == 83 || Stock.StockType == 84)
            {
                if (EntrustDirect == (int)EQ.EntrustBS.申购 || EntrustDirect == (int)EQ.EntrustBS.赎回)
                {
                    return EtfBase2.EtfReportUnit == 0 ? 0 : result / EtfBase2.EtfReportUnit;
                }
            }
            return result;
        }

        /// <summary>
        /// 取得成交比例
        /// </summary>
        /// <returns></returns>
        private int getDealRatio()
        {
            int result;
            // DealProcess must already be set, so setDealProcess runs before this in SetValue. The
            // cast to int cuts off the fraction: 0.37 becomes 37.
            result = (int)(DealProcess * 100);
            // A group that has dealt a little but rounds to 0 percent is shown as 1 so that the
            // progress bar is not empty. For example, 2 of 1000 gives 0.002, which becomes 0 and
            // is raised to 1.
            if (result == 0)
            {
                double dealAmounts = DetailValue.Select(x => x.TotalDealAmount).Sum();
                if (dealAmounts > 0)
                {
                    result = 1;
                }
            }
            return result;
        }
        /// <summary>
        /// 取得序号
        /// </summary>
        /// <returns></returns>
        private int getInsId()
        {
            // Returns -1 when there are no records and minus the count of distinct ids when there
            // are several, the same marker scheme as setEntrustId.
            var values = DetailValue.Select(x => x.InsId).Distinct();
            if (values == null || values.Count() == 0)
            {
                return -1;
            }
            if (values.Count() > 1)
            {
                return -1 * values.Count();
            }
            // With a single id, the value is taken from the spot entrust cache entry of the
            // default record; only a null result falls back to -1.
            var cache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotEntrust.GetPK(DefaultValue.EntrustSerialNo);
            if (cache == null)
            {
                return -1;
            }
            return cache.InsId;
        }
        /// <summary>
        /// 委托市场板块
        /// </summary>
        /// <returns></returns>
        /// 
        private void setBoardTypeName()
        {
            List<char> lists = new List<char>();
            IStockCache stock;
            // Each record adds exactly one board type, with '0' standing in for a missing stock or
            // a BoardType of 0, so the distinct list is empty only when there are no records.
            foreach (var res in DetailValue)
            {
               stock = BRITEREX.EquityCommon.CommFunc.getStockCache(res.MarketNo, res.ReportCode);
                if (stock == null || stock.IsNull() || stock.BoardType==0 ||string.IsNullOrWhiteSpace (stock .BoardType.ToString ()))
                {
                    lists.Add('0');
                }
                else
                {
                    lists.Add(stock.BoardType);
                }
            }
            var values = lists.Distinct().ToList();
            if (values == null || values.Count() == 0)
            {
                _boardBlockType = GlobalConstants.Comma;
                return;
            }
            if (values.Count() > 1)
            {
                _boardBlockType = GlobalConstants.VariousValues;
                return;
            }
            // Converting a char to the enum uses the character's numeric code as the enum value,
            // so '0' is read as 48, not 0, before ToString.
            _boardBlockType = ((BRITEREX.EquityCommon.BoardBlock)(values[0])).ToString();

        }
        #endregion

        /// <summary>
        /// 默认值设置
        /// </summary>
        public override void setDefaultValue()
        {
            // The default is picked again whenever it is unset or is not the first element of
            // Detail. When Detail is empty, indexing throws; SetValue catches that, and none of
            // the later steps run.
            if (_defaultValue == null || _defaultValue != Detail[0])
            {
                _defaultValue = DetailValue[0];
            }
        }

        /// <summary>
        /// 填充所有委托属性值
        /// </summary>
        public override void SetValue()
        {
            // The order matters: the default record is picked first, ReportCode comes before the
            // steps that read Stock or EtfBase2, DealProcess comes before DealRatio, and
            // StatusImage comes before PendingNum.
            try
            {
                setDefaultValue();
                setEntrustId();
                setFundName();
                setAssetName();
                setCombiName();
                setEntrusDirection();
                setReportCode();
                setStockName();
                setEntrustPrice();
                // Reads Stock and EtfBase2, which use the ReportCode and MarketNo filled in by the
                // steps above.
                setDealAmount();
                setEntrustBalance();
                setDealBalance();
                setDealAvgPrice();

                setDealProcess();
                setEntrustStatus();
                setStatusImage();
                setPriceType();
                // PendingNum, EntrustAmount, DealRatio and InsId are set from getter results here,
                // not by their own set methods.
                _pendingNum = getPendingNum();
                _entrustAmount = getEntrustAmount();
                _dealRatio = getDealRatio();
                _insId = getInsId();
                // Any exception in a step is swallowed, so the remaining steps are skipped and
                // their fields keep the values from the constructor or an earlier call.
                setBoardTypeName();
            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region 相关字段

        /// <summary>
        /// Holds the serial number of the single entrust, or -1 or minus the count of distinct
        /// numbers, as set by setEntrustId.
        /// </summary>
        private int _entrustId;
        private string _fundName;
        private string _assetName;
        private string _combiName;
        /// <summary>
        /// 委托方向
        /// </summary>
        private string _entrustDirection;
        /// <summary>
        /// 证券代码
        /// </summary>
        private string _reportCode;

        /// <summary>
        /// Holds the single price, or CNS_NOSHOW or CNS_SHOWMORE.
        /// </summary>
        private double _entrustPrice;
        /// <summary>
        /// 成交数量
        /// </summary>
        private double _dealAmount;
        /// <summary>
        /// 成交金额
        /// </summary>
        private double _dealBalance;
        /// <summary>
        /// 委托金额
        /// </summary>
        private double _entrustBalance;
        /// <summary>
        /// 成交均价
        /// </summary>
        private double _dealAvgPrice;
        /// <summary>
        /// 成交进度
        /// </summary>
        private double _dealProcess;
        /// <summary>
        /// 委托状态
        /// </summary>
        private string _entrustStatus;
        /// <summary>
        /// 委托状态
        /// </summary>
        private char _entrustStatusImage;
        /// <summary>
        /// 挂单数量
        /// </summary>
        private double _pendingNum;
        /// <summary>
        /// 委托数量
        /// </summary>
        private double _entrustAmount;
        /// <summary>
        /// 成交比例
        /// </summary>
        private int _dealRatio;
        /// <summary>
        /// 内部指令序号
        /// </summary>
        private int _insId;
        /// <summary>
        /// 证所大宗交易
        /// </summary>
        private string _boardBlockType;
        /// <summary>
        /// 委托属性集合缓存接口
        /// </summary>
        private ISpotEntrustCache _defaultValue;
        /// <summary>
        /// Lookup caches filled only by the EtfBase, EtfBase2 and Stock getters; SetValue does not
        /// clear them.
        /// </summary>
        private IEtfBaseInfoCache _etfBaseInfo;
        private IEtfBaseInfoQueryCache _etfBaseInfo2;
        private IStockCache _stock;

        /// <summary>
        /// Filled once by setStockName and kept on later calls while it is not empty.
        /// </summary>
        private string _stockName;
        /// <summary>
        /// 价格类型
        /// </summary>
        private string _priceType;
        #endregion
    }
}

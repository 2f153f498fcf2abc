/*
 * Builds one grid row that stands for a group of spot deal records by merging the group's detail
 * records into display values. SetValue drives the work: it first fixes DefaultValue to the first
 * detail, then runs one setter per column. Each setter scans DetailValue and writes a private
 * field, which a read-only property then returns. Identifying columns show the shared value when
 * every detail agrees and "-" when they differ or there are none. Quantity, balance and fee are
 * sums, and price is an amount-weighted average. Names come from client caches reached through
 * GContext, and several properties read DefaultValue directly, so SetValue must run before those
 * properties are read.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using BRITEREX.GlobalContext;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.EquityCommon;
using BRITEREX.Service;
using BRITEREX.Authority;
using BRITEREX.Service.EQ;

using BRITEREX.BizControlWF.GridControls;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 股票债券总成交数据集合中的单条记录
    /// </summary>
    public class SpotAllDealGroupViewEntity : AbstractAllDealGroupViewEntity, IAllDealViewEntity, ITreeModelForEquity
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public SpotAllDealGroupViewEntity()
            : base()
        {
            // Every text field starts as an empty string so the getters return "" rather than null
            // before SetValue runs; setStockName also depends on _stockName being empty to start
            // its name lookup.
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
        }
        #endregion

        #region 族数据字段

        /// <summary>
        /// 主键属性
        /// </summary>
        public override string PrimaryKey
        {
            // The row is keyed by the group key held in the base class, not by any detail's deal
            // number.
            get { return Groupkey; }
        }
        public override string ParentKey
        {
            get { return "id"; }
        }
        #region 列字段属性
        /// <summary>
        /// 成交序号
        /// </summary>
        private string _dealNo;
        /// 成交序号
        [DisplayName("成交序号")]
        [Browsable(false)]
        public int DealNoInt
        {
            get
            {
                // Zero also means "not yet computed", so when the field is 0 the getter rescans
                // the details; a group whose first serial number really is 0, or that has no
                // details, rescans on every read.
                if (_dealNoInt == 0)
                    setDealNoInt();
                return _dealNoInt;
            }
        }
        private int _dealNoInt;
        /// 成交序号
        [Browsable(true)]
        [DisplayName("成交序号")]
        public string DealNo
        {
            get { return _dealNo; }
        }

        /// <summary>
        /// 成交时间
        /// 不改变原有值
        /// </summary>
        private string _dealTime;
        /// 成交时间
        [DisplayName("成交时间")]
        [Browsable(true)]
        public string DealTime
        {
            get { return _dealTime; }
        }

        /// <summary>
        /// 证券代码
        /// </summary>
        private string _stockCode;
        /// 证券代码
        [DisplayName("证券代码")]
        [Browsable(true)]
        public string StockCode
        {
            get { return _stockCode; }
        }

        /// <summary>
        /// 证券名称
        /// </summary>
        private string _stockName;
        /// 证券名称
        [DisplayName("证券名称")]
        [Browsable(true)]
        public string StockName
        {
            get { return _stockName; }
        }

        /// <summary>
        /// 委托方向
        /// </summary>
        [DisplayName("委托方向")]
        [Browsable(false)]
        public int EntrustDirect
        {
            // Read from the reference detail only and not merged across the group, so it shows the
            // first record's direction even when directions differ; DefaultValue is null until
            // setDefaultValue runs, and reading it earlier throws NullReferenceException.
            get { return DefaultValue.EntrustDirection; }
        }
        /// <summary>
        /// 委托方向
        /// </summary>
        private string _entrustDirection;
        /// 委托方向
        [DisplayName("委托方向")]
        [Browsable(true)]
        public string EntrustDirection
        {
            get { return _entrustDirection; }
        }

        /// <summary>
        /// 成交价格
        /// </summary>
        private double _dealPrice;
        /// 成交价格
        [DisplayName("成交价格")]
        [Browsable(true)]
        public double DealPrice
        {
            get { return _dealPrice; }
        }
        /// <summary>
        /// 成交数量
        /// </summary>
        private double _dealAmount;
        /// 成交数量
        [DisplayName("成交数量")]
        [Browsable(true)]
        public double DealNum
        {
            get { return _dealAmount; }
        }
        /// <summary>
        /// 成交金额
        /// </summary>
        private double _dealBalance;
        /// 成交金额
        [DisplayName("成交金额")]
        [Browsable(true)]
        public double DealBalance
        {
            get { return _dealBalance; }
        }


        /// <summary>
        /// 委托序号
        /// </summary>
        private string _entrustNo;
        /// 委托序号
        [DisplayName("委托序号")]
        [Browsable(true)]
        public string EntrustNo
        {
            get { return _entrustNo; }
        }
        /// <summary>
        /// 委托批号
        /// </summary>
        private string _entrustBatchNo;
        /// 委托批号
        [DisplayName("委托批号")]
        [Browsable(true)]
        public string EntrustBatchNo
        {
            get { return _entrustBatchNo; }
        }
        /// <summary>
        /// 指令序号
        /// </summary>
        private string _insID;
        /// 指令序号
        [DisplayName("指令序号")]
        [Browsable(true)]
        public string InsID
        {
            get { return _insID; }
        }

        /// <summary>
        /// 产品
        /// </summary>
        [DisplayName("产品")]
        [Browsable(false)]
        public int FundId
        {
            // Like the other id properties here, this comes from the first detail alone, even when
            // the group spans several funds; in that case setFundName shows "-" for the name while
            // this id still reports the first detail's fund.
            get { return DefaultValue.FundId; }
        }
        /// <summary>
        /// 单元
        /// </summary>
        [Browsable(false)]
        [TreeColumnShowSupportComboFloor(false)]
        [DisplayName("单元")]
        public int AssetId
        {
            get { return DefaultValue.AssetId; }
        }
        /// <summary>
        /// 组合
        /// </summary>
        [Browsable(false)]
        [DisplayName("组合")]
        [TreeColumnShowSupportComboFloor(true)]
        public int CombiId
        {
            get { return DefaultValue.CombiId; }
        }
        /// <summary>
        /// 产品名称
        /// </summary>
        private string _fundName;
        /// 产品名称
        [DisplayName("产品名称")]
        [Browsable(true)]
        public string FundName
        {
            get { return _fundName; }
        }
        /// <summary>
        /// 单元名称
        /// </summary>
        private string _assetName;
        /// 单元名称
        [DisplayName("单元名称")]
        [Browsable(true)]
        [TreeColumnShowSupportComboFloor(false)]
        public string AssetName
        {
            get { return _assetName; }
        }
        /// <summary>
        /// 组合名称
        /// </summary>
        private string _combiName;
        /// 组合名称
        [DisplayName("组合名称")]
        [TreeColumnShowSupportComboFloor(true)]
        [Browsable(true)]
        public string CombiName
        {
            get { return _combiName; }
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
        /// 市场名称
        /// </summary>
        private string _marketName;
        /// <summary>
        /// Filled by setMarketName like the other name columns, but hidden from the grid by
        /// Browsable(false).
        /// </summary>
        [DisplayName("市场名称")]
        [Browsable(false)]
        public string MarketName
        {
            get { return _marketName; }
        }

        /// <summary>
        /// 总费用
        /// </summary>
        private double _totalFee;
        /// 总费用
        [DisplayName("总费用")]
        [Browsable(true)]
        public double TotalFee
        {
            get { return _totalFee; }
        }
        #endregion

        #region 增加板块类型列字段
        /// <summary>
        /// 板块类型
        /// </summary>
        private string _boardBlockType;
        /// <summary>
        /// 板块类型
        /// </summary>
        [DisplayName("板块类型")]
        [TreeBrowsable(true)]
        public string BoardBlockType { get { return _boardBlockType; } }
        #endregion

        #region 证券资料

        /// <summary>
        /// 证券资料缓存类
        /// </summary>
        private IStockCache _stock;
        /// <summary>
        /// 证券资料缓存类
        /// </summary>
        [Browsable(false)]
        [DisplayName("证券资料缓存类")]
        public IStockCache Stock
        {
            get
            {
                // The cached entry is fetched again whenever it is missing or reports IsNull, so a
                // failed lookup is retried on the next read. The key is StockCode plus the
                // reference detail's MarketNo, and when the group mixes codes StockCode holds "-"
                // and that text is used as the key.
                if (_stock == null || _stock.IsNull())
                {
                    _stock = GContext.Get<IClientCacheReader>().Stock.GetPK(StockCode, MarketNo, false);
                }
                return _stock;
            }
        }

        #endregion

        #region 市场缓存
        /// <summary>
        /// 市场缓存
        /// </summary>
        private IMarketCache _marketCache;
        /// <summary>
        /// 市场缓存
        /// </summary>
        [Browsable(false)]
        [DisplayName("市场缓存")]
        public IMarketCache MarketCache
        {
            get
            {
                // Same lazy pattern as Stock, keyed by the reference detail's market number;
                // SetValue does not clear this field, so a good entry is kept across passes.
                if (_marketCache == null || _marketCache.IsNull())
                {
                    _marketCache = GContext.Get<IClientCacheReader>().Market.GetPK(MarketNo, false);
                }
                return _marketCache;
            }
        }
        #endregion

        #region 默认参考
        /// <summary>
        /// 获取委托默认参考
        /// </summary>
        private ISpotRealdealCache _defaultValue;
        /// <summary>
        /// 获取委托默认参考
        /// </summary>
        private ISpotRealdealCache DefaultValue
        {
            get
            {
                // Holds the first detail as chosen by setDefaultValue and stays null until then.
                return _defaultValue;
            }
        }

        #endregion

        /// <summary>
        /// 转换后的实例缓存类
        /// </summary>
        public List<ISpotRealdealCache> DetailValue
        {
            // ConvertAll builds a new list on every read and casts each Detail element; an element
            // that does not implement ISpotRealdealCache makes the cast throw
            // InvalidCastException. Every setter reads this property, so one SetValue pass builds
            // the list many times.
            get { return this.Detail.ConvertAll<ISpotRealdealCache>(x => { return (ISpotRealdealCache)x; }); }
        }
        /// <summary>
        /// Picks the first detail as the reference record that single-valued columns copy from,
        /// replacing it when it is null or differs from Detail[0]. With an empty Detail list the
        /// [0] index throws ArgumentOutOfRangeException on either branch, so a group needs at least
        /// one detail before SetValue.
        /// </summary>
        public override void setDefaultValue()
        {
            //默认参考：找不到族之间对应的不同，指定参考
            if (_defaultValue == null || _defaultValue != Detail[0])
                _defaultValue = DetailValue[0];
        }
        /// <summary>
        /// 成交序号
        /// </summary>
        private void setDealNoInt()
        {
            // LINQ Distinct keeps first-occurrence order, so this takes the first detail's serial
            // number; details numbered 501, 502, 501 give 501.
            var vd = from x in DetailValue select x.RealdealSerialNo;

            var temp = vd.Distinct();
            if (temp == null || temp.Count() == 0)
            {
                _dealNoInt = 0;
                return;
            }
            else if (temp.Count() > 0)
                _dealNoInt = temp.First();
        }


        /// <summary>
        /// 成交序号
        /// </summary>
        private void setDealNo()
        {
            // Counts distinct serial numbers instead of showing one: details numbered 501, 502,
            // 501 give "2个合并", and a single distinct number still gives "1个合并". Only an empty
            // group shows "-".
            var vd = from x in DetailValue select x.RealdealSerialNo;

            var temp = vd.Distinct();
            if (temp == null || temp.Count() == 0)
            {
                _dealNo = "-";
                return;
            }
            else if (temp.Count() > 0)
                _dealNo = string.Format("{0}个合并", temp.Count());
        }

        /// <summary>
        /// 成交时间
        /// </summary>
        private void setDealTime()
        {
            // The distinct check compares full DealTime values. The displayed value is
            // DefaultValue's int HHmmss time, so 93015 shows as "09:30:15".
            var vd = from x in DetailValue select x.DealTime;

            var temp = vd.Distinct();
            if (temp == null || temp.Count() == 0)
            {
                _dealTime = "-";
                return;
            }
            else if (temp.Count() > 1)
                _dealTime = "-";
            else
                _dealTime = DefaultValue.DealTime.ToString("00:00:00");
        }

        /// <summary>
        /// 证券代码
        /// </summary>
        private void setStockCode()
        {
            // Pattern shared by most setters below: Distinct over one detail field, "-" for no
            // values or several distinct values, and for exactly one value the copy held by
            // DefaultValue, which matches because DefaultValue is the first detail.
            var vd = from x in DetailValue select x.ReportCode;

            var temp = vd.Distinct();
            if (temp == null || temp.Count() == 0)
            {
                _stockCode = "-";
                return;
            }
            else if (temp.Count() > 1)
                _stockCode = "-";
            else
                _stockCode = DefaultValue.ReportCode;
        }

        /// <summary>
        /// 证券名称
        /// </summary>
        private void setStockName()
        {
            // Agreement is checked on ReportCode alone, so the same code in two markets counts as
            // one value and the name is looked up for the reference detail's market only.
            var vd = from x in DetailValue select x.ReportCode;

            var temp = vd.Distinct();
            if (temp == null || temp.Count() == 0)
            {
                _stockName = "-";
                return;
            }
            else if (temp.Count() > 1)
                _stockName = "-";
            else
            {
                // The lookup runs only while the field is empty, so a name or "-" left by an
                // earlier SetValue pass stays in place. A null result is turned into "" so that
                // the next pass tries again.
                if (string.IsNullOrEmpty(_stockName))
                {
                    _stockName = DataHelper.GetStockName(DefaultValue.MarketNo,DefaultValue.ReportCode);
                    if (string.IsNullOrEmpty(_stockName))
                        _stockName = string.Empty;
                }
            }
        }

        /// <summary>
        /// 委托方向
        /// </summary>
        private void setEntrustDirection()
        {
            // When every detail agrees, the reference detail's direction code is turned into text
            // and looked up in the client dictionary under 610403; the entry's SubDicName is
            // shown, or "-" when it is blank.
            var vd = from x in DetailValue select x.EntrustDirection;

            var temp = vd.Distinct();
            if (temp == null || temp.Count() == 0)
            {
                _entrustDirection = "-";
                return;
            }
            else if (temp.Count() > 1)
                _entrustDirection = "-";
            else
                _entrustDirection = getValue(GContext.Get<IClientCacheReader>().Dictionary.GetPK(610403, 
                    DefaultValue.EntrustDirection.ToString(), false).SubDicName);
        }

        /// <summary>
        /// 成交价格
        /// </summary>
        private void setDealPrice()
        {
            // Amount-weighted average price: 100 at 10.0 plus 300 at 10.4 gives (1000 + 3120) /
            // 400 = 10.3. A total amount that DoubleEqualZero treats as zero, including an empty
            // group, yields 0 instead of a division.
            var vd = from x in DetailValue select (x.DealPrice * x.DealAmount);
            var vd1 = from x in DetailValue select (x.DealAmount);
            double dVd = vd.Sum();
            double dVd1 = vd1.Sum();
            if (InsComm.DoubleEqualZero(dVd1)) 
                _dealPrice = 0;
            else
                _dealPrice = dVd / dVd1;
        }

        /// <summary>
        /// 成交数量
        /// </summary>
        private void setDealNum()
        {
            // Plain sum over all details; an empty group gives 0.
            var vd = from x in DetailValue select (x.DealAmount);
            _dealAmount = vd.Sum();
        }

        /// <summary>
        /// 成交金额
        /// </summary>
        private void setDealBalance()
        {
            // Sums each detail's own DealBalance instead of computing price times amount; an empty
            // group gives 0.
            var vd = from x in DetailValue select (x.DealBalance);
            _dealBalance = vd.Sum();
        }


        /// <summary>
        /// 委托序号
        /// </summary>
        private void setEntrustNo()
        {
            // Serial numbers are compared in their stored type and turned into text with ToString
            // only for the single shared value.
            var vd = from x in DetailValue select (x.EntrustSerialNo);
            var temp = vd.Distinct();
            if (temp == null || temp.Count() == 0)
            {
                _entrustNo = "-";
                return;
            }
            else if (temp.Count() > 1)
                _entrustNo = "-";
            else
                _entrustNo = DefaultValue.EntrustSerialNo.ToString();
        }

        /// <summary>
        /// 委托批量序号
        /// </summary>
        private void setBatchSerialNo()
        {
            var vd = from x in DetailValue select (x.BatchSerialNo);
            var temp = vd.Distinct();
            if (temp == null || temp.Count() == 0)
            {
                _entrustBatchNo = "-";
                return;
            }
            else if (temp.Count() > 1)
                _entrustBatchNo = "-";
            else
                _entrustBatchNo = DefaultValue.BatchSerialNo.ToString();
        }

        /// <summary>
        /// 指令序号
        /// </summary>
        private void setInsID()
        {
            var vd = from x in DetailValue select (x.InsId);
            var temp = vd.Distinct();
            if (temp == null || temp.Count() == 0)
            {
                _insID = "-";
                return;
            }
            else if (temp.Count() > 1)
                _insID = "-";
            else
                _insID = DefaultValue.InsId.ToString();
        }


        /// <summary>
        /// 产品名称
        /// </summary>
        private void setFundName()
        {
            // The name is resolved from the one distinct fund id through the client fund cache. A
            // missing entry or one that reports IsNull shows "-", and a blank name also becomes
            // "-" through getValue.
            var vd = from x in DetailValue select (x.FundId);
            var temp = vd.Distinct();
            if (temp == null || temp.Count() == 0)
            {
                _fundName = "-";
                return;
            }
            else if (temp.Count() > 1)
                _fundName = "-";
            else
            {
                IFundCache cache = GContext.Get<IClientCacheReader>().Fund.GetPK(temp.First(), false);
                if (cache == null || cache.IsNull())
                    _fundName = "-";
                else
                    _fundName = getValue(cache.FundName);
            }
        }

        /// <summary>
        /// 单元名称
        /// </summary>
        private void setAssetName()
        {
            // Same lookup rules as setFundName, using the asset cache and the one distinct asset
            // id.
            var vd = from x in DetailValue select (x.AssetId);
            var temp = vd.Distinct();
            if (temp == null || temp.Count() == 0)
            {
                _assetName = "-";
                return;
            }
            else if (temp.Count() > 1)
                _assetName = "-";
            else
            {
                IAssetCache cache = GContext.Get<IClientCacheReader>().Asset.GetPK(temp.First(), false);
                if (cache == null || cache.IsNull())
                    _assetName = "-";
                else
                    _assetName = getValue(cache.AssetName);
            }
        }
        /// <summary>
        /// 组合名称
        /// </summary>
        private void setCombiName()
        {
            // Same lookup rules as setFundName, using the combi cache and the one distinct combi
            // id.
            var vd = from x in DetailValue select (x.CombiId);
            var temp = vd.Distinct();
            if (temp == null || temp.Count() == 0)
            {
                _combiName = "-";
                return;
            }
            else if (temp.Count() > 1)
                _combiName = "-";
            else
            {
                ICombiCache cache = GContext.Get<IClientCacheReader>().Combi.GetPK(temp.First(), false);
                if (cache == null || cache.IsNull())
                    _combiName = "-";
                else
                    _combiName = getValue(cache.CombiName);
            }
        }

        /// <summary>
        /// 市场名称
        /// </summary>
        private void setMarketName()
        {
            // Same lookup rules as setFundName, using the market cache; MarketName is hidden from
            // the grid, but the field is still kept current.
            var vd = from x in DetailValue select (x.MarketNo);
            var temp = vd.Distinct();
            if (temp == null || temp.Count() == 0)
            {
                _marketName = "-";
                return;
            }
            else if (temp.Count() > 1)
                _marketName = "-";
            else
            {
                IMarketCache cache = GContext.Get<IClientCacheReader>().Market.GetPK(temp.First(), false);
                if (cache == null || cache.IsNull())
                    _marketName = "-";
                else
                    _marketName = getValue(cache.MarketName);
            }
        }

        /// <summary>
        /// 总费用
        /// </summary>
        private void setTotalFee()
        {
            // Sum of every detail's fee; an empty group gives 0.
            var vd = from x in DetailValue select (x.TotalFee);
            _totalFee = vd.Sum();
        }

        #region 板块类型
        /// <summary>
        /// 填充_boardBlockType：板块类型 为不同的数据
        /// </summary>
        private void setBoardTypeName()
        {
            // 从股票缓存获取

            List<char> listBoardTypeName = new List<char>();
            // Each detail's board type comes from its own stock entry, keyed by that detail's
            // market and code. A group that mixes stocks can therefore still show a board type
            // when all of them share one.
            IStockCache objStockCache;
            foreach (ISpotRealdealCache hIns in DetailValue)
            {
                objStockCache = CommFunc.getStockCache(hIns.MarketNo, hIns.ReportCode);
                // A missing entry, an IsNull entry, the default char '\0' or a whitespace char all
                // map to '0', so such details merge with each other and with stocks whose board
                // type really is '0'.
                if (objStockCache == null || objStockCache.IsNull() || objStockCache.BoardType == default(char) || string.IsNullOrWhiteSpace(objStockCache.BoardType.ToString()))
                    listBoardTypeName.Add('0');
                else
                    listBoardTypeName.Add(objStockCache.BoardType);
            }
            var vd = from x in listBoardTypeName select x;
            List<char> lvd = vd.Distinct().ToList();

            // The one shared char is cast to the BoardBlock enum by its character code, so '0'
            // becomes value 48; ToString then prints the member name for that value, or the number
            // itself if no member has it.
            if (lvd == null || lvd.Count() == 0)
            {
                _boardBlockType = "-";
                return;
            }
            else if (lvd.Count() > 1)
                _boardBlockType = "-";
            else
                _boardBlockType = ((BoardBlock)lvd[0]).ToString();
        }
        #endregion 板块类型

        /// <summary>
        /// 获取显示值
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string getValue(string value)
        {
            // Null, empty and whitespace-only text all become "-", so the name columns look the
            // same for missing and blank values.
            if (string.IsNullOrWhiteSpace(value)) return "-";
            else return value;
        }

        /// <summary>
        /// setDefaultValue must come first because the single-value setters and DefaultValue-backed
        /// properties read it. Calling SetValue again after Detail changes refreshes every field
        /// except a stock name that is already set. The Stock and MarketCache fields are not
        /// cleared here, and their getters fetch again only when the cached entry is missing or
        /// IsNull.
        /// </summary>
        public override void SetValue()
        {
            setDefaultValue();
            setDealNo();
            setDealNoInt();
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

        [TreeBrowsable(false)]
        public int Scacle
        {
            get { return 3; }
        }

    }
    #endregion
}

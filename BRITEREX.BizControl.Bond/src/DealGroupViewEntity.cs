/*
 * Summarizes a group of spot deal rows (Detail, typed ISpotRealdealCache) into one read-only grid
 * row. SetValue first fixes the group's first row as DefaultValue, then runs one setter per
 * column, and each setter fills the private field that the matching property returns. Text columns
 * look at the distinct values of their source field across Detail: none gives
 * csCommonConst.UNKNOWN, several give csCommonConst.MULTI, and exactly one gives that value, often
 * turned into a name through the IClientCacheReader obtained from GContext. Quantity, balance and
 * fee columns are sums over Detail, and the price is an amount-weighted average. The integer id
 * properties and the lazily cached Stock and MarketCache come from the first row only.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache.EquityCache;
using BRITEREX.EquityCommon;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;
using System.ComponentModel;
using BRITEREX.Service.EQ;
using BRITEREX.Service.DE;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 成交明细视图数据
    /// </summary>
    public class DealGroupViewEntity : CacheTreeGroupModelForEquity<ISpotRealdealCache>, IDealViewEntity
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public DealGroupViewEntity()
        {
            // Text fields start empty so the grid shows blanks until SetValue runs. setStockName
            // also depends on _stockName being empty to trigger its first name lookup, so this
            // initial value matters.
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

        /// <summary>
        /// 主键
        /// </summary>
        public override string PrimaryKey
        {
            get
            {
                // The row key is the base class's Groupkey, so one entity stands for one group.
                return Groupkey;
            }
        }
        /// <summary>
        /// 父节点
        /// </summary>
        public override string ParentKey
        {
            // Every group entity returns the same fixed parent key "0", so all group rows share
            // one parent.
            get { return "0"; }
        }

        #region 列表属性
        /// <summary>
        /// 成交序号
        /// </summary>
        [DisplayName("成交序号")]
        [Browsable(true)]
        public string DealNo
        {
            get
            {
                return _dealNo;
            }
        }
        /// <summary>
        /// 成交时间
        /// </summary>
        [DisplayName("成交时间")]
        [Browsable(true)]
        public string DealTime
        {
            get
            {
                return _dealTime;
            }
        }
        /// <summary>
        /// 证券代码
        /// </summary>
        [DisplayName("证券代码")]
        [Browsable(true)]
        public string StockCode
        {
            get
            {
                return _stockCode;
            }
        }
        /// <summary>
        /// 证券名称
        /// </summary>
        [DisplayName("证券名称")]
        [Browsable(true)]
        public string StockName
        {
            get
            {
                return _stockName;
            }
        }
        /// <summary>
        /// 委托方向内码
        /// </summary>
        [DisplayName("委托方向")]
        [Browsable(false)]
        public int EntrustDirect
        {
            get
            {
                // Read from the first detail row, not aggregated. If the group mixes directions,
                // this still gives the first row's code while the visible EntrustDirection column
                // shows MULTI. DefaultValue is null until SetValue has run, so this getter needs
                // SetValue called first.
                return DefaultValue.EntrustDirection;
            }
        }
        /// <summary>
        /// 委托方向
        /// </summary>
        [DisplayName("委托方向")]
        [Browsable(true)]
        public string EntrustDirection
        {
            get
            {
                return _entrustDirection;
            }
        }
        /// <summary>
        /// 成交价格
        /// </summary>
        [DisplayName("成交价格")]
        [Browsable(true)]
        public double DealPrice
        {
            get
            {
                // Holds the amount-weighted average computed in setDealPrice, not the first row's
                // price.
                return _dealPrice;
            }
        }
        /// <summary>
        /// 成交数量
        /// </summary>
        [DisplayName("成交数量")]
        [Browsable(true)]
        public double DealNum
        {
            get
            {
                // Backed by _dealAmount, the sum of DealAmount over every row of the group.
                return _dealAmount;
            }
        }
        /// <summary>
        /// 成交金额
        /// </summary>
        [DisplayName("成交金额")]
        [Browsable(true)]
        public double DealBalance
        {
            get
            {
                return _dealBalance;
            }
        }
        /// <summary>
        /// 委托序号
        /// </summary>
        [DisplayName("委托序号")]
        [Browsable(true)]
        public string EntrustNo
        {
            get
            {
                return _entrustNo;
            }
        }
        /// <summary>
        /// 委托批号
        /// </summary>
        [DisplayName("委托批号")]
        [Browsable(true)]
        public string EntrustBatchNo
        {
            get
            {
                return _entrustBatchNo;
            }
        }
        /// <summary>
        /// 指令ID
        /// </summary>
        [DisplayName("指令序号")]
        [Browsable(true)]
        public string InsID
        {
            get
            {
                return _insID;
            }
        }
        /// <summary>
        /// 产品ID
        /// </summary>
        [DisplayName("产品")]
        [Browsable(false)]
        public int FundId
        {
            get
            {
                // Like the other integer ids here, this comes from the first row only; the
                // readable FundName column is the aggregated one.
                return DefaultValue.FundId;
            }
        }
        /// <summary>
        /// 资产单元ID
        /// </summary>
        [DisplayName("单元")]
        [Browsable(false)]
        [TreeColumnShowSupportComboFloor(false)]
        public int AssetId
        {
            get
            {
                // Same first-row source as FundId, so a group spanning several units still reports
                // the first row's id.
                return DefaultValue.AssetId;
            }
        }
        /// <summary>
        /// 组合ID
        /// </summary>
        [DisplayName("组合")]
        [Browsable(false)]
        [TreeColumnShowSupportComboFloor(true)]
        public int CombiId
        {
            get
            {
                // Same first-row source as FundId and AssetId.
                return DefaultValue.CombiId;
            }
        }
        /// <summary>
        /// 产品名称
        /// </summary>
        [DisplayName("产品名称")]
        [Browsable(true)]
        public string FundName
        {
            get
            {
                return _fundName;
            }
        }
        /// <summary>
        /// 资产单元编号
        /// </summary>
        [DisplayName("单元名称")]
        [Browsable(true)]
        [TreeColumnShowSupportComboFloor(false)]
        public string AssetName
        {
            get
            {
                return _assetName;
            }
        }
        /// <summary>
        /// 组合名称
        /// </summary>
        [DisplayName("组合名称")]
        [Browsable(true)]
        [TreeColumnShowSupportComboFloor(true)]
        public string CombiName
        {
            get
            {
                return _combiName;
            }
        }
        /// <summary>
        /// 市场代码
        /// </summary>
        [DisplayName("市场代码")]
        [Browsable(false)]
        public int MarketNo
        {
            get
            {
                // The first row's market number; it also keys the Stock and MarketCache lookups
                // below.
                return DefaultValue.MarketNo;
            }
        }
        /// <summary>
        /// 市场名称
        /// </summary>
        [DisplayName("市场名称")]
        [Browsable(false)]
        public string MarketName
        {
            get
            {
                return _marketName;
            }
        }
        /// <summary>
        /// 总费用
        /// </summary>
        [DisplayName("总费用")]
        [Browsable(true)]
        public double TotalFee
        {
            get
            {
                return _totalFee;
            }
        }
        /// <summary>
        /// 板块类型名称
        /// </summary>
        [DisplayName("板块类型")]
        [TreeBrowsable(true)]
        public string BoardBlockType
        {
            get
            {
                // Holds a BoardBlock member name, UNKNOWN or MULTI, as set by setBoardTypeName.
                return _boardBlockType;
            }
        }

       /// <summary>
        /// 证券资料缓存类
        /// </summary>
        [DisplayName("证券资料缓存类")]
        [Browsable(false)]
        public IStockCache Stock
        {
            get
            {
                // Fetched lazily and cached. A missing or IsNull entry is fetched again on the
                // next read, so a failed lookup is retried rather than remembered.
                if (_stock == null || _stock.IsNull())
                {
                    // Looks up by the aggregated StockCode text and the first row's market, so the
                    // key is a real report code only when every row shares one code.
                    _stock = BRITEREX.GlobalContext.GContext.Get<IClientCacheReader>().Stock.GetPK(StockCode, MarketNo);
                }
                return _stock;
            }
        }

        /// <summary>
        /// 市场缓存类
        /// </summary>
        [DisplayName("市场缓存")]
        [Browsable(false)]
        public IMarketCache MarketCache
        {
            get
            {
                // Same lazy fetch-and-retry pattern as Stock.
                if (_marketCache == null || _marketCache.IsNull())
                {

                    // Keyed only by the first row's market number, not by the aggregated
                    // MarketName.
                    _marketCache = BRITEREX.GlobalContext.GContext.Get<IClientCacheReader>().Market.GetPK(MarketNo);
                }
                return _marketCache;
            }
        }
        #endregion

        /// <summary>
        /// 市场缓存类
        /// </summary>
        private IMarketCache _marketCache;
        /// <summary>
        /// 默认取值 默认为 Detail 的第0个元素
        /// </summary>
        private ISpotRealdealCache _defaultValue;
        /// <summary>
        /// Cache for the Stock property's lookup; it is separate from the local variable of the
        /// same name inside setBoardTypeName.
        /// </summary>
        private IStockCache _stock;

        /// <summary>
        /// Set only by setDefaultValue and null until then. Both the integer id getters and the
        /// single-value branches of the setters read it.
        /// </summary>
        private ISpotRealdealCache DefaultValue
        {
            get
            {
                return _defaultValue;
            }
        }

        /// <summary>
        /// 成交序号
        /// </summary>
        private string _dealNo;
        /// <summary>
        /// 成交时间
        /// </summary>
        private string _dealTime;
        /// <summary>
        /// 证券代码
        /// </summary>
        private string _stockCode;
        /// <summary>
        /// 证券名称
        /// </summary>
        private string _stockName;
        /// <summary>
        /// 委托方向
        /// </summary>
        private string _entrustDirection;
        /// <summary>
        /// 成交价格
        /// </summary>
        private double _dealPrice;
        /// <summary>
        /// 成交数量
        /// </summary>
        private double _dealAmount;
        /// <summary>
        /// 成交金额
        /// </summary>
        private double _dealBalance;
        /// <summary>
        /// 委托序号
        /// </summary>
        private string _entrustNo;
        /// <summary>
        /// 委托批号
        /// </summary>
        private string _entrustBatchNo;
        /// <summary>
        /// 指令ID
        /// </summary>
        private string _insID;
        /// <summary>
        /// 产品名称
        /// </summary>
        private string _fundName;
        /// <summary>
        /// 资产单元编号
        /// </summary>
        private string _assetName;
        /// <summary>
        /// 组合编号
        /// </summary>
        private string _combiName;
        /// <summary>
        /// 市场名称
        /// </summary>
        private string _marketName;
        /// <summary>
        /// 总费用
        /// </summary>
        private double _totalFee;
        /// <summary>
        /// 板块类型代码：
        /// </summary>
        private string _boardBlockType;
        /// <summary>
        /// 给默认值取值
        /// </summary>
        public override void setDefaultValue()
        {
            // Indexes Detail[0], so the group must hold at least one row when this runs. Because
            // the operands are interface-typed, != compares references, and a Detail whose first
            // element has changed moves the default to the new first row.
            if (_defaultValue == null || _defaultValue != Detail[0])
            {
                _defaultValue = Detail[0];
            }
        }
        /// <summary>
        /// 成交序号
        /// </summary>
        private void setDealNo()
        {
            // Unlike the other columns there is no MULTI case: any non-empty group shows the count
            // of distinct serial numbers through the HAVE_NUM format string. For serials 5, 5 and
            // 7 the count is 2, so HAVE_NUM is formatted with 2.
            IEnumerable<int> tmpEnumInt = Detail.Select(x => x.RealdealSerialNo).Distinct();
            if (tmpEnumInt == null || tmpEnumInt.Count() == 0)
            {
                _dealNo = csCommonConst.UNKNOWN;
            }
            else if (tmpEnumInt.Count() > 0)
            {
                _dealNo = string.Format(csCommonConst.HAVE_NUM, tmpEnumInt.Count());
            }
        }
        /// <summary>
        /// 成交时间
        /// </summary>
        private void setDealTime()
        {
            // DealTime is an integer; a group whose rows share one time shows it, and rows at
            // different times show MULTI.
            IEnumerable<int> tmpEnumInt = Detail.Select(x => x.DealTime).Distinct();
            if (tmpEnumInt == null || tmpEnumInt.Count() == 0)
            {
                _dealTime = csCommonConst.UNKNOWN;
            }
            else if (tmpEnumInt.Count() > 1)
            {
                _dealTime = csCommonConst.MULTI;
            }
            else
            {
                // Padded to six digits with the "000000" format, so 93005 becomes "093005".
                _dealTime = DefaultValue.DealTime.ToString("000000");
            }
        }
        /// <summary>
        /// 证券代码
        /// </summary>
        private void setStockCode()
        {
            // Distinct report codes across all rows decide between UNKNOWN, MULTI and the single
            // code.
            IEnumerable<string> tmpEnumStr = Detail.Select(x => x.ReportCode).Distinct();
            if (tmpEnumStr == null || tmpEnumStr.Count() == 0)
            {
                _stockCode = csCommonConst.UNKNOWN;
            }
            else if (tmpEnumStr.Count() > 1)
            {
                _stockCode = csCommonConst.MULTI;
            }
            else
            {
                // The single code is read from the first row, which here equals every row's code.
                _stockCode = DefaultValue.ReportCode;
            }
        }
        /// <summary>
        /// 证券名称
        /// </summary>
        private void setStockName()
        {
            // Distinctness is tested on ReportCode alone, the same test as setStockCode, while the
            // name lookup below also passes the first row's market number.
            IEnumerable<string> tmpEnumStr = Detail.Select(x => x.ReportCode).Distinct();
            if (tmpEnumStr == null || tmpEnumStr.Count() == 0)
            {
                _stockName = csCommonConst.UNKNOWN;
            }
            else if (tmpEnumStr.Count() > 1)
            {
                _stockName = csCommonConst.MULTI;
            }
            else
            {
                // The name is fetched only while the field is empty. After a successful lookup,
                // later SetValue calls reuse it without calling DataHelper again.
                if (string.IsNullOrEmpty(_stockName))
                {
                    _stockName = DataHelper.GetStockName(DefaultValue.MarketNo, DefaultValue.ReportCode);
                    // A null result is normalized to empty, so the next SetValue call tries the
                    // lookup again.
                    if (string.IsNullOrEmpty(_stockName))
                    { _stockName = string.Empty; }
                }
            }
        }
        /// <summary>
        /// 委托方向
        /// </summary>
        private void setEntrustDirection()
        {
            // Distinct integer direction codes across rows decide between UNKNOWN, MULTI and a
            // dictionary lookup.
            IEnumerable<int> tmpEnumInt = Detail.Select(x => x.EntrustDirection).Distinct();
            if (tmpEnumInt == null || tmpEnumInt.Count() == 0)
            {
                _entrustDirection = csCommonConst.UNKNOWN;
            }
            else if (tmpEnumInt.Count() > 1)
            {
                _entrustDirection = csCommonConst.MULTI;
            }
            else
            {
                // Looks up the first row's direction code, converted to a string, under the fixed
                // first key 610403 and shows its SubDicName. A blank SubDicName becomes UNKNOWN
                // through getValue.
                _entrustDirection = getValue(GContext.Get<IClientCacheReader>().Dictionary.GetPK(610403, DefaultValue.EntrustDirection.ToString()).SubDicName);
            }
        }
        /// <summary>
        /// 成交价格
        /// </summary>
        private void setDealPrice()
        {
            // Amount-weighted average: rows of 100 at 10.0 and 300 at 10.4 give money 1000 + 3120
            // = 4120 and num 400, so the price is 4120 / 400 = 10.3.
            double _money = Detail.Sum(x => x.DealPrice * x.DealAmount);
            double _num = Detail.Sum(x => x.DealAmount);
            // When the total amount counts as zero, including an empty group whose sums are both
            // 0, the price is set to 0 instead of dividing.
            if (InsComm.DoubleEqualZero(_num))
            {
                _dealPrice = 0;
            }
            else
            {
                // setDealPrice computes its own sums and does not read _dealAmount, so its place
                // in SetValue relative to setDealNum does not matter.
                _dealPrice = _money / _num;
            }
        }
        /// <summary>
        /// 成交数量
        /// </summary>
        private void setDealNum()
        {
            // Enumerable.Sum returns 0 for an empty sequence, so an empty group gives 0 here
            // without an explicit check.
            _dealAmount = Detail.Sum(x => x.DealAmount);
        }
        /// <summary>
        /// 成交金额
        /// </summary>
        private void setDealBalance()
        {
            // Summed from each row's own DealBalance, not derived from DealPrice times DealNum, so
            // it need not equal that product.
            _dealBalance = Detail.Sum(x => x.DealBalance);
        }


        /// <summary>
        /// 委托序号
        /// </summary>
        private void setEntrustNo()
        {
            // Same UNKNOWN, MULTI or single-value pattern as the other id columns, over
            // EntrustSerialNo.
            IEnumerable<int> tmpEnumInt = Detail.Select(x => x.EntrustSerialNo).Distinct();
            if (tmpEnumInt == null || tmpEnumInt.Count() == 0)
            {
                _entrustNo = csCommonConst.UNKNOWN;
            }
            else if (tmpEnumInt.Count() > 1)
            {
                _entrustNo = csCommonConst.MULTI;
            }
            else
            {
                // The single serial number is taken from the first row and shown through
                // ToString().
                _entrustNo = DefaultValue.EntrustSerialNo.ToString();
            }
        }
        /// <summary>
        /// 委托批号
        /// </summary>
        private void setBatchSerialNo()
        {
            // Same pattern over BatchSerialNo; the result feeds the EntrustBatchNo column.
            IEnumerable<int> tmpEnumInt = Detail.Select(x => x.BatchSerialNo).Distinct();
            if (tmpEnumInt == null || tmpEnumInt.Count() == 0)
            {
                _entrustBatchNo = csCommonConst.UNKNOWN;
            }
            else if (tmpEnumInt.Count() > 1)
            {
                _entrustBatchNo = csCommonConst.MULTI;
            }
            else
            {
                _entrustBatchNo = DefaultValue.BatchSerialNo.ToString();
            }
        }
        /// <summary>
        /// 指令ID
        /// </summary>
        private void setInsID()
        {
            // Same pattern over InsId.
            IEnumerable<int> tmpEnumInt = Detail.Select(x => x.InsId).Distinct();
            if (tmpEnumInt == null || tmpEnumInt.Count() == 0)
            {
                _insID = csCommonConst.UNKNOWN;
            }
            else if (tmpEnumInt.Count() > 1)
            {
                _insID = csCommonConst.MULTI;
            }
            else
            {
                _insID = DefaultValue.InsId.ToString();
            }
        }
        /// <summary>
        /// 产品名称
        /// </summary>
        private void setFundName()
        {
            // Distinct fund ids decide the case; only a single id leads to a cache lookup.
            IEnumerable<int> tmpEnumInt = Detail.Select(x => x.FundId).Distinct();
            if (tmpEnumInt == null || tmpEnumInt.Count() == 0)
            {
                _fundName = csCommonConst.UNKNOWN;
            }
            else if (tmpEnumInt.Count() > 1)
            {
                _fundName = csCommonConst.MULTI;
            }
            else
            {
                // Looks up the one distinct id from tmpEnumInt.First(). A missing or IsNull fund
                // shows UNKNOWN, and so does a blank FundName through getValue.
                IFundCache _fund = GContext.Get<IClientCacheReader>().Fund.GetPK(tmpEnumInt.First());
                if (_fund == null || _fund.IsNull())
                {
                    _fundName = csCommonConst.UNKNOWN;
                }
                else
                {
                    _fundName = getValue(_fund.FundName);
                }
            }
        }
        /// <summary>
        /// 资产单元编号
        /// </summary>
        private void setAssetName()
        {
            // Same single-id lookup pattern as setFundName, against the Asset cache.
            IEnumerable<int> tmpEnumInt = Detail.Select(x => x.AssetId).Distinct();
            if (tmpEnumInt == null || tmpEnumInt.Count() == 0)
            {
                _assetName = csCommonConst.UNKNOWN;
            }
            else if (tmpEnumInt.Count() > 1)
            {
                _assetName = csCommonConst.MULTI;
            }
            else
            {
                IAssetCache _asset = GContext.Get<IClientCacheReader>().Asset.GetPK(tmpEnumInt.First());
                if (_asset == null || _asset.IsNull())
                {
                    _assetName = csCommonConst.UNKNOWN;
                }
                else
                {
                    _assetName = getValue(_asset.AssetName);
                }
            }
        }
        /// <summary>
        /// 组合名称
        /// </summary>
        private void setCombiName()
        {
            // Same single-id lookup pattern as setFundName, against the Combi cache.
            IEnumerable<int> tmpEnumInt = Detail.Select(x => x.CombiId).Distinct();
            if (tmpEnumInt == null || tmpEnumInt.Count() == 0)
            {
                _combiName = csCommonConst.UNKNOWN;
            }
            else if (tmpEnumInt.Count() > 1)
            {
                _combiName = csCommonConst.MULTI;
            }
            else
            {
                ICombiCache _combi = GContext.Get<IClientCacheReader>().Combi.GetPK(tmpEnumInt.First());
                if (_combi == null || _combi.IsNull())
                {
                    _combiName = csCommonConst.UNKNOWN;
                }
                else
                {
                    _combiName = getValue(_combi.CombiName);
                }
            }
        }
        /// <summary>
        /// 市场名称
        /// </summary>
        private void setMarketName()
        {
            // Same single-id lookup pattern as setFundName, against the Market cache. This is the
            // aggregated name, unlike the MarketNo and MarketCache properties, which use the first
            // row.
            IEnumerable<int> tmpEnumInt = Detail.Select(x => x.MarketNo).Distinct();
            if (tmpEnumInt == null || tmpEnumInt.Count() == 0)
            {
                _marketName = csCommonConst.UNKNOWN;
            }
            else if (tmpEnumInt.Count() > 1)
            {
                _marketName = csCommonConst.MULTI;
            }
            else
            {
                IMarketCache _market = GContext.Get<IClientCacheReader>().Market.GetPK(tmpEnumInt.First());
                if (_market == null || _market.IsNull())
                {
                    _marketName = csCommonConst.UNKNOWN;
                }
                else
                {
                    _marketName = getValue(_market.MarketName);
                }
            }
        }

        /// <summary>
        /// 总费用
        /// </summary>
        private void setTotalFee()
        {
            // Summed across all rows; 0 for an empty group.
            _totalFee = Detail.Sum(x => x.TotalFee);
        }

        /// <summary>
        /// 板块类型
        /// </summary>
        private void setBoardTypeName()
        {
            // Collects one board character per row. Rows with no stock entry, a NUL board type or
            // a whitespace board type all count as '0', so they merge with each other.
            List<char> boardlist = new List<char>();
            foreach (ISpotRealdealCache spot in Detail)
            {
                // Resolves each row's own market and code through CommFunc.getStockCache, unlike
                // the Stock property, which uses the aggregated code and the first row's market.
                IStockCache _stock = CommFunc.getStockCache(spot.MarketNo, spot.ReportCode);
                if (_stock == null || _stock.IsNull() || _stock.BoardType == '\0' || string.IsNullOrWhiteSpace(_stock.BoardType.ToString()))
                {
                    boardlist.Add('0');
                }
                else
                {
                    boardlist.Add(_stock.BoardType);
                }

            }

            // A group where one stock has a board type and another maps to '0' holds two distinct
            // characters and therefore shows MULTI.
            List<char> tmpEnumInt = boardlist.Distinct().ToList();
            if (tmpEnumInt == null || tmpEnumInt.Count() == 0)
            {
                _boardBlockType = csCommonConst.UNKNOWN;
            }
            else if (tmpEnumInt.Count() > 1)
            {
                _boardBlockType = csCommonConst.MULTI;
            }
            else
            {
                // Casting the char to the BoardBlock enum uses its numeric character code.
                // ToString then gives the member name, or the number itself when no member has
                // that value.
                _boardBlockType = ((BoardBlock)tmpEnumInt[0]).ToString();
            }

        }

        /// <summary>
        /// 获得显示文字
        /// </summary>
        /// <param name="value"></param>
        private string getValue(string value)
        {
            // Null, empty and whitespace-only names all become UNKNOWN, so cache entries with
            // blank names display the same as missing ones.
            if (string.IsNullOrWhiteSpace(value))
            {
                return csCommonConst.UNKNOWN;
            }
            return value;
        }

        /// <summary>
        /// 取值
        /// </summary>
        public override void SetValue()
        {
            //默认为第一
            setDefaultValue();
            // setDefaultValue must stay first, because setDealTime, setStockCode, setStockName,
            // setEntrustDirection and the other single-value branches read DefaultValue. Every
            // later setter reads Detail directly, so their relative order only matters where a
            // field is reused.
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
            // Makes one CommFunc.getStockCache call per row of Detail, while each of the other
            // setters makes at most one cache lookup.
            setBoardTypeName();
        }       
    }
}

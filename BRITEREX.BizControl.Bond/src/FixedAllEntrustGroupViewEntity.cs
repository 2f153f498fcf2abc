/*
 * Builds one summary row for a tree grid from a group of bond fixed-income entrust records, which
 * the base class holds in Detail and DetailValue exposes as IFixedEntrustCache. SetValue is the
 * only driver. It first pins the first detail as DefaultValue, then runs one setter per column,
 * and each setter caches its result in a private field for the matching read-only property. Text
 * columns follow a common rule: no distinct value gives NO_NAME, several give MULTI_GROUP, and one
 * is copied from DefaultValue or resolved through the client caches in GContext. Quantities and
 * amounts are summed over the details. The order inside SetValue matters, because later steps read
 * DefaultValue, StatusImage and DealProcess, which earlier steps fill.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;

namespace BRITEREX.BizControl.Bond {
    /// <summary>
    /// 债券固定收益系统委托统计查询视图[合并委托类]
    /// </summary>
    public class FixedAllEntrustGroupViewEntity : AbstractAllEntrustGroupViewEntity, BRITEREX.BizControl.Bond.IAllEntrustViewEntity, ITreeModelForEquity {
        #region 属性

        /// <summary>
        /// 没有展示
        /// </summary>
        private const int CNS_NOSHOW = -1;

        /// <summary>
        /// 展示过多无法展示
        /// </summary>
        private const int CNS_SHOWMORE = -2;

        /// <summary>
        /// 名称为空 / 多个取值时的显示（与现货合并委托类相同）
        /// </summary>
        private const string NO_NAME = GlobalConstants.Comma;
        /// <summary>
        /// Text setters use NO_NAME when there are no details or a single-value lookup fails, and
        /// MULTI_GROUP when the details disagree. Numeric setters use the negative constants above
        /// instead.
        /// </summary>
        private const string MULTI_GROUP = GlobalConstants.VariousValues;

        /// <summary>
        /// 委托流水号
        /// </summary>
        private int _entrustId;

        /// <summary>
        /// 产品名称
        /// </summary>
        private string _fundName;

        /// <summary>
        /// 组合名称
        /// </summary>
        private string _assetName;

        /// <summary>
        /// 分组名称
        /// </summary>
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
        /// 委托价格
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
        /// 委托状态标识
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
        /// 进度
        /// </summary>
        private int _dealRatio;

        /// <summary>
        /// 指令序号
        /// </summary>
        private int _insId;

        /// <summary>
        /// 备注
        /// </summary>
        private string _boardBlockType;

        /// <summary>
        /// 对手联系人
        /// </summary>
        private string _linkman;

        /// <summary>
        /// 电话号
        /// </summary>
        private string _phoneNo;

        /// <summary>
        /// 对手席位
        /// </summary>
        private string _rivalSeat;

        /// <summary>
        /// 约定号
        /// </summary>
        private string _engagedNo;

        /// <summary>
        /// 对手方交易员
        /// </summary>
        private string _rivalTradercode;

        /// <summary>
        /// 交易方式
        /// </summary>
        private string _szBondTradeMethod;

        /// <summary>
        /// 订单编号
        /// </summary>
        private string _customOrderNo;

        /// <summary>
        /// 默认值
        /// </summary>
        private IFixedEntrustCache _defaultValue;

        /// <summary>
        /// 证券
        /// </summary>
        private IStockCache _stock;

        /// <summary>
        /// 对手方交易员
        /// </summary>
        private string _rivalTrader;
        /// <summary>
        /// 对手交易商
        /// </summary>
        private string _rivalCompany;
        /// <summary>
        /// 证券简称
        /// </summary>
        private string _stockName;
        /// <summary>
        /// 价格类型
        /// </summary>
        private string _priceType;

        /// <summary>
        /// 关键字
        /// </summary>
        [Browsable(false)]
        public override string PrimaryKey {
            // The row's identity is the group key kept by the base class, not an entrust serial
            // number, so several merged entrusts share one key.
            get { return Groupkey; }
        }

        /// <summary>
        /// 父关键字
        /// </summary>
        [Browsable(false)]
        public override string ParentKey {
            // Hangs the row under the node built from REF_FLOOR plus the combi id of the first
            // detail. This relies on setDefaultValue having run, because DefaultValue is null
            // until then.
            get { return NodeKeyConstant.REF_FLOOR + DefaultValue.CombiId; }
        }

        /// <summary>
        /// 批号
        /// </summary>
        [DisplayName("委托批号")]
        [Browsable(true)]
        [TreeColumnFont(true)]
        public int BatchSerialNo { get { return DefaultValue.BatchSerialNo; } }

        /// <summary>
        /// 委托流水号
        /// </summary>
        [DisplayName("委托序号")]
        [TreeColumnFont(true)]
        [Browsable(true)]
        public int EntrustId { get { return _entrustId; } }

        /// <summary>
        /// 产品简称
        /// </summary>
        [DisplayName("产品")]
        [Browsable(true)]
        public string FundName {
            // Set by setFundName. It is an empty string from the constructor until SetValue runs.
            get { return _fundName; }
        }

        /// <summary>
        /// 单元名称
        /// </summary>
        [DisplayName("单元")]
        [Browsable(true)]
        [TreeColumnShowSupportComboFloor(false)]
        public string AssetName {
            get { return _assetName; }
        }

        /// <summary>
        /// 分组名称
        /// </summary>
        [DisplayName("组合")]
        [Browsable(true)]
        [TreeColumnShowSupportComboFloor(true)]
        public string CombiName {
            get { return _combiName; }
        }

        /// <summary>
        /// 证券信息
        /// </summary>
        [Browsable(false)]
        [DisplayName("证券资料缓存类")]
        public IStockCache Stock {
            get {
                if (_stock == null || _stock.IsNull()) {
                    // Fetched lazily and fetched again while the cached value is null or IsNull.
                    // The key uses the summary ReportCode, so a group holding mixed codes passes
                    // the MULTI_GROUP text as the code.
                    _stock = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(this.ReportCode, this.MarketNo);
                }
                return _stock;
            }
        }

        /// <summary>
        /// 委托方向
        /// </summary>
        [DisplayName("委托方向")]
        [Browsable(true)]
        public string EntrustDirection {
            get { return _entrustDirection; }
        }

        /// <summary>
        /// 证券代码
        /// </summary>
        [DisplayName("证券代码")]
        [Browsable(true)]
        public string ReportCode {
            // Holds the summary code from setReportCode: the shared code, NO_NAME or MULTI_GROUP.
            get { return this._reportCode; }
        }

        /// <summary>
        /// 证券名称
        /// </summary>
        [DisplayName("证券名称")]
        [Browsable(true)]
        public string StockName {
            // Set by setStockName, which looks the name up only while this field is null or empty,
            // so a name found once is kept on later SetValue calls.
            get { return this._stockName; }
        }

        /// <summary>
        /// 市场代码
        /// </summary>
        [DisplayName("市场代码")]
        [Browsable(false)]
        public int MarketNo { get { return DefaultValue.MarketNo; } }

        /// <summary>
        /// 委托方向
        /// </summary>
        [DisplayName("委托方向")]
        [Browsable(false)]
        public int EntrustDirect { get { return DefaultValue.EntrustDirection; } }

        /// <summary>
        /// 挂单数量
        /// </summary>
        [DisplayName("挂单数量")]
        [Browsable(true)]
        [TreeColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.CustomFormat, "{0:N0}", BRITEREX.Common.RoundMode.Round)]
        public double PendingNum {
            // Filled from getPendingNum in SetValue and stays 0 until the first call.
            get { return _pendingNum; }
        }

        /// <summary>
        /// 委托数量
        /// </summary>
        [DisplayName("委托数量")]
        [Browsable(true)]
        [TreeColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.CustomFormat, "{0:N0}", BRITEREX.Common.RoundMode.Round)]
        public double EntrustAmount {
            // Sum of EntrustAmount over every detail, whatever its status.
            get { return _entrustAmount; }
        }

        /// <summary>
        /// 委托价格
        /// </summary>
        [DisplayName("委托价格")]
        [Browsable(true)]
        [TreeColumnFont(true)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.CustomFormat, "{0:N3}", RoundMode.Round)]
        public double EntrustPrice {
            // A real price only when all details share one price; otherwise it holds -1 (no
            // details) or -2 (several prices).
            get { return _entrustPrice; }
        }

        /// <summary>
        /// 成交数量
        /// </summary>
        [DisplayName("成交数量")]
        [Browsable(true)]
        [TreeColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.CustomFormat, "{0:N0}", BRITEREX.Common.RoundMode.Round)]
        public double DealAmount {
            get { return _dealAmount; }
        }

        /// <summary>
        /// 委托金额
        /// </summary>
        [DisplayName("委托金额")]
        [Browsable(true)]
        [TreeColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.CustomFormat, "{0:N2}", BRITEREX.Common.RoundMode.Round)]
        public double EntrustBalance {
            // Sum of the details' EntrustBalance.
            get { return _entrustBalance; }
        }

        /// <summary>
        /// 成交金额
        /// </summary>
        [DisplayName("成交金额")]
        [Browsable(true)]
        [TreeColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.CustomFormat, "{0:N2}", BRITEREX.Common.RoundMode.Round)]
        public double DealBalance {
            get { return _dealBalance; }
        }

        /// <summary>
        /// 成交均价
        /// </summary>
        [DisplayName("成交均价")]
        [Browsable(true)]
        [TreeColumnFont(true)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.CustomFormat, "{0:N3}", RoundMode.Round)]
        public double DealAvgPrice {
            // A volume-weighted price taken from the real-deal cache, or -1 or -2 under the same
            // rules as EntrustPrice.
            get { return _dealAvgPrice; }
        }

        /// <summary>
        /// 成交进度
        /// </summary>
        [DisplayName("成交进度")]
        [Browsable(false)]
        [TreeColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.CustomFormat, "{0:P2}", BRITEREX.Common.RoundMode.Round)]
        public double DealProcess {
            // Kept as a fraction, so 0.6 shows as 60.00% under the P2 format. The visible progress
            // column is DealRatio, which is derived from this value.
            get { return _dealProcess; }
        }

        /// <summary>
        /// 成交进度
        /// </summary>
        [DisplayName("成交进度")]
        [Browsable(true)]
        [TreeColumnProgressBar(true, 0, 100)]
        public int DealRatio {
            // A whole-number percentage for the 0–100 progress bar, derived from DealProcess by
            // getDealRatio.
            get { return _dealRatio; }
        }

        /// <summary>
        /// 委托状态
        /// </summary>
        [DisplayName("委托状态")]
        [Browsable(true)]
        public string Status {
            // Dictionary text for the shared status, or NO_NAME or MULTI_GROUP.
            get { return _entrustStatus; }
        }

        /// <summary>
        /// 委托状态标识
        /// </summary>
        [DisplayName("委托状态")]
        [Browsable(false)]
        public char StatusImage {
            // The raw status character when all details agree, '#' when they differ, and '-' when
            // there are none. getPendingNum tests this value against '5'.
            get { return _entrustStatusImage; }
        }

        /// <summary>
        /// 价格类型
        /// </summary>
        [DisplayName("价格类型")]
        [Browsable(true)]
        public string Pricetype {
            // Dictionary text for the shared price type, or NO_NAME or MULTI_GROUP.
            get { return _priceType; }
        }

        /// <summary>
        /// 委托时间
        /// </summary>
        [DisplayName("委托时间")]
        [Browsable(true)]
        [TreeColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.DateTimeCustomFormat, "{0:N2}", BRITEREX.Common.RoundMode.Round)]
        public string EntrustTime {
            // Always shows the time of the first detail, formatted to the minute, even when the
            // merged details differ.
            get { return DefaultValue.EntrustTime.ToString("yyyy-MM-dd HH:mm"); }
        }

        /// <summary>
        /// 方案号
        /// </summary>
        [DisplayName("策略方案号")]
        [Browsable(false)]
        public string SchemeNo {
            // Returns NO_NAME for every row.
            get { return NO_NAME; }
        }

        /// <summary>
        /// 指令序号
        /// </summary>
        [DisplayName("指令序号")]
        [Browsable(true)]
        public int InsId {
            get {
                return _insId;
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        [DisplayName("备注")]
        [Browsable(false)]
        public string Note {
            // Taken from the first detail only; the other details' revoke causes are not shown.
            get { return DefaultValue.RevokeCause; }
        }

        /// <summary>
        /// 板块类别
        /// </summary>
        [DisplayName("备注")]
        [Browsable(true)]
        public string BoardBlockType {
            // Holds the board-type text built by setBoardTypeName.
            get { return this._boardBlockType; }
        }

        /// <summary>
        /// 对手联系人
        /// </summary>
        [DisplayName("对手联系人")]
        [Browsable(true)]
        public string LinkMan {
            get { return this._linkman; }
        }

        /// <summary>
        /// 联系方式
        /// </summary>
        [DisplayName("联系方式")]
        [Browsable(true)]
        [ColumnFont(true)]
        public string PhoneNo {
            get { return this._phoneNo; }
        }

        /// <summary>
        /// 对手席位
        /// </summary>
        [DisplayName("对手席位")]
        [Browsable(true)]
        [ColumnFont(true)]
        public string RivalSeat {
            get { return this._rivalSeat; }
        }

        /// <summary>
        /// 约定号
        /// </summary>
        [DisplayName("约定号")]
        [Browsable(true)]
        [ColumnFont(true)]
        public string EngagedNo {
            get { return this._engagedNo; }
        }

        /// <summary>
        /// 对手方交易员代码
        /// </summary>
        [DisplayName("对手方交易员代码")]
        [Browsable(true)]
        public string RivalTradercode {
            // Raw trader code, or NO_NAME or MULTI_GROUP; RivalTrader shows the resolved name.
            get { return this._rivalTradercode; }
        }

        /// <summary>
        /// 交易方式
        /// </summary>
        [DisplayName("交易方式")]
        [Browsable(true)]
        [ColumnFont(true)]
        public string SzBondTradeMethod {
            get { return this._szBondTradeMethod; }
        }

        /// <summary>
        /// 订单编号
        /// </summary>
        [DisplayName("订单编号")]
        [Browsable(true)]
        [ColumnFont(true)]
        public string Orderid {
            // Holds the details' CustomOrderNo as set by setOrderid.
            get { return this._customOrderNo; }
        }

        /// <summary>
        /// 对手交易商
        /// </summary>
        [DisplayName("对手交易商")]
        [Browsable(true)]
        [ColumnFont(true)]
        public string RivalCompany {
            get { return this._rivalCompany; }
        }
        /// <summary>
        /// 对手方交易员
        /// </summary>
        [DisplayName("对手交易员")]
        [Browsable(true)]
        [ColumnFont(true)]
        public string RivalTrader {
            // The trader name resolved from the BondTradeInfo cache by setRivalTrader.
            get { return this._rivalTrader; }
        }
        #endregion

        #region 方法

        /// <summary>
        /// 默认值
        /// </summary>
        private IFixedEntrustCache DefaultValue {
            // The first detail, used as the source for every single-valued column. setDefaultValue
            // must run before any member that reads it.
            get { return _defaultValue; }
        }

        /// <summary>
        /// 明细
        /// </summary>
        public List<IFixedEntrustCache> DetailValue {
            get {
                // Builds a fresh cast list on each access, so loops that index DetailValue[i]
                // rebuild the whole list on every iteration. The cast throws if a detail is not an
                // IFixedEntrustCache.
                return this.Detail.ConvertAll(x => (IFixedEntrustCache)x);
            }
        }

        /// <summary>
        /// 获取产品名称
        /// </summary>
        private void setFundName() {
            IEnumerable<int> fundIds;
            // Distinct is lazy, so each Count() call runs the projection over the details again.
            fundIds = DetailValue.Select(x => x.FundId).Distinct();
            if (fundIds == null || fundIds.Count() == 0) {
                _fundName = NO_NAME;
                return;
            }
            if (fundIds.Count() > 1) {
                _fundName = MULTI_GROUP;
                return;
            }
            IFundCache fund;
            // Exactly one fund id remains; its name comes from the fund cache, and a blank name
            // becomes NO_NAME through getValue.
            fund = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Fund.GetPK(fundIds.First());
            if (fund == null || fund.IsNull()) {
                _fundName = NO_NAME;
            } else {
                _fundName = getValue(fund.FundName);
            }
        }

        /// <summary>
        /// 设置委托序号
        /// </summary>
        private void setEntrustId() {
            IEnumerable<int> serialIds;
            // Unlike the text setters, several distinct serials give a count-scaled negative
            // rather than a fixed marker.
            serialIds = DetailValue.Select(x => x.EntrustSerialNo).Distinct();
            if (serialIds == null || serialIds.Count() == 0) {
                _entrustId = CNS_NOSHOW;
                return;
            }
            if (serialIds.Count() > 1) {
                // For example, three different serial numbers give -1 * 3 = -3, so the cell shows
                // how many entrusts were merged.
                _entrustId = CNS_NOSHOW * serialIds.Count();
                return;
            }
            IFixedEntrustCache serial;
            // The single serial is resolved through the FixedEntrust cache. If the cache has no
            // live record, the id shows -1 even though the details carry a serial.
            serial = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().FixedEntrust.GetPK(serialIds.First());
            if (serial == null || serial.IsNull()) {
                _entrustId = CNS_NOSHOW;
            } else {
                // Returns the serial read back from the cache, which equals the key used for the
                // lookup when the record exists.
                _entrustId = serial.EntrustSerialNo;
            }
        }

        /// <summary>
        /// 获取单元名称
        /// </summary>
        private void setAssetName() {
            IEnumerable<int> assetIds;
            // Follows the same distinct, lookup and NO_NAME pattern as setFundName, using the
            // asset cache.
            assetIds = DetailValue.Select(x => x.AssetId).Distinct();
            if (assetIds == null || assetIds.Count() == 0) {
                _assetName = NO_NAME;
                return;
            }
            if (assetIds.Count() > 1) {
                _assetName = MULTI_GROUP;
                return;
            }
            IAssetCache asset;
            asset = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Asset.GetPK(assetIds.First());
            if (asset == null || asset.IsNull()) {
                _assetName = NO_NAME;
            } else {
                _assetName = getValue(asset.AssetName);
            }
        }

        /// <summary>
        /// 获取组合名称
        /// </summary>
        private void setCombiName() {
            IEnumerable<int> combiIds;
            // Follows the same pattern again, using the combi cache; ParentKey uses the combi id
            // of the first detail, not this name.
            combiIds = DetailValue.Select(x => x.CombiId).Distinct();
            if (combiIds == null || combiIds.Count() == 0) {
                _combiName = NO_NAME;
                return;
            }
            if (combiIds.Count() > 1) {
                _combiName = MULTI_GROUP;
                return;
            }
            ICombiCache combi;
            combi = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Combi.GetPK(combiIds.First());
            if (combi == null || combi.IsNull()) {
                _combiName = NO_NAME;
            } else {
                _combiName = getValue(combi.CombiName);
            }
        }


        /// <summary>
        /// 设置委托方向
        /// </summary>
        private void setEntrusDirection() {
            IEnumerable<int> entrustDirects;
            entrustDirects = DetailValue.Select(x => x.EntrustDirection).Distinct();
            if (entrustDirects == null || entrustDirects.Count() == 0) {
                _entrustDirection = NO_NAME;
                return;
            }
            if (entrustDirects.Count() > 1) {
                _entrustDirection = MULTI_GROUP;
                return;
            }
            IDictionaryCache subDic;
            //委托方向主字典号
            subDic = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(610403, DefaultValue.EntrustDirection.ToString());
            // The dictionary key is the first detail's direction turned into a string, which
            // equals the single distinct direction checked above.
            _entrustDirection = this.getValue(subDic.SubDicName);
        }


        /// <summary>
        /// 设置证券代码
        /// </summary>
        private void setReportCode() {
            IEnumerable<string> reportCode;
            // No cache lookup is made here: a single code is copied straight from the first
            // detail.
            reportCode = DetailValue.Select(x => x.ReportCode).Distinct();
            if (reportCode == null || reportCode.Count() == 0) {
                _reportCode = NO_NAME;
                return;
            }
            if (reportCode.Count() > 1) {
                _reportCode = MULTI_GROUP;
                return;
            }
            _reportCode = DefaultValue.ReportCode;
        }

        private void setStockName() {
            IEnumerable<string> stockName;
            // Agreement is judged on ReportCode, not on names, so two details with the same code
            // are treated as one security.
            stockName = DetailValue.Select(x => x.ReportCode).Distinct();
            if (stockName == null || stockName.Count() == 0) {
                _stockName = NO_NAME;
                return;
            }
            if (stockName.Count() > 1) {
                _stockName = MULTI_GROUP;
                return;
            }
            if (string.IsNullOrEmpty(_stockName)) {
                // The name lookup uses the first detail's market and code. A null or empty result
                // is stored as string.Empty, so a later call will try again.
                _stockName = DataHelper.GetStockName(DefaultValue.MarketNo, DefaultValue.ReportCode);
                if (string.IsNullOrEmpty(_stockName))
                    _stockName = string.Empty;
            }
        }

        /// <summary>
        /// 设置委托价格   
        /// </summary>
        private void setEntrustPrice() {
            IEnumerable<double> entrustPrice;
            // Distinct compares doubles exactly, so 101.5 and 101.50000001 count as two prices and
            // give -2.
            entrustPrice = DetailValue.Select(x => x.EntrustPrice).Distinct();
            if (entrustPrice == null || entrustPrice.Count() == 0) {
                _entrustPrice = CNS_NOSHOW;
                return;
            }
            if (entrustPrice.Count() > 1) {
                // -2 (CNS_SHOWMORE) marks several prices, as against -1 (CNS_NOSHOW) for none.
                _entrustPrice = CNS_SHOWMORE;
                return;
            }
            _entrustPrice = DefaultValue.EntrustPrice;
        }

        /// <summary>
        /// 设置成交数量
        /// </summary>
        private void setDealAmount() {
            double value = 0;
            //明细累加计算
            value = DetailValue.Select(x => x.BusinAmount).Sum();
            _dealAmount = value;
        }
        /// <summary>
        /// 计算委托金额
        /// </summary>
        private void setEntrustBalance() {
            //计算委托金额
            this._entrustBalance = DetailValue.Select(x => x.EntrustBalance).Sum();
        }
        /// <summary>
        /// 计算成交金额
        /// </summary>
        private void setDealBalance() {
            //计算成交金额
            this._dealBalance = DetailValue.Select(x => x.BusinBalance).Sum();
        }
        /// <summary>
        /// 设置成交均价
        /// </summary>
        private void setDealAvgPrice() {
            IEnumerable<string> reportCode;
            // Mixed securities give -2 because averaging deal prices across different codes has no
            // meaning; the check uses ReportCode only.
            reportCode = DetailValue.Select(x => x.ReportCode).Distinct();
            //-1 没有选中明细数据，
            if (reportCode == null || reportCode.Count() == 0) {
                _dealAvgPrice = CNS_NOSHOW;
                return;
            }
            //-2 展示过多,超出该列表的无法显示
            if (reportCode.Count() > 1) {
                _dealAvgPrice = CNS_SHOWMORE;
                return;
            }
            //计算合并成交的均价。
            Double busiSum = 0.0;
            Double entrustSum = 0.0;
            // Walks every detail and collects its real deals by matching EntrustSerialNo in the
            // FixedRealDeal cache, so the average comes from deal records and not from the
            // entrust's own totals.
            for (int i = 0; i < Detail.Count; i++) {
                List<IFixedRealDealCache> dealList = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().FixedRealDeal.FindAll(P => P.EntrustSerialNo == DetailValue[i].EntrustSerialNo);
                for (int j = 0; j < dealList.Count; j++) {
                    // Volume-weighted sum: for deals of 100 at 101.5 and 300 at 102.0, busiSum =
                    // 10150 + 30600 = 40750.
                    busiSum = busiSum + (dealList[j].DealAmount * dealList[j].DealPrice);
                    // Despite its name, entrustSum adds up deal quantities; with the deals above
                    // it reaches 400, giving an average of 40750 / 400 = 101.875.
                    entrustSum = entrustSum + (dealList[j].DealAmount);
                }
            }
            // A group with no deals yet has a zero quantity sum, so the average is set to 0 rather
            // than dividing by zero.
            if (InsComm.DoubleEqualZero(entrustSum)) {
                _dealAvgPrice = 0;
            } else {
                _dealAvgPrice = busiSum / entrustSum;
            }
        }
        /// <summary>
        /// 设置成交进度
        /// </summary>
        private void setDealProcess() {
            //计算成交进度
            Double valueA = DetailValue.Select(x => x.BusinAmount).Sum();
            // The ratio is filled quantity over entrusted quantity; for example, 600 filled of
            // 1000 gives 0.6.
            Double valueB = DetailValue.Select(x => x.EntrustAmount).Sum();
            // A zero entrusted total, including an empty group, gives a progress of 0 rather than
            // a division.
            if (InsComm.DoubleEqualZero(valueB)) {
                _dealProcess = 0;
            } else {
                _dealProcess = NumberHelper.DoubleDivision(valueA, valueB);
            }
        }

        /// <summary>
        /// 设置委托状态
        /// </summary>
        private void setEntrustStatus() {
            IEnumerable<char> entrustStaus;
            // Status values are single characters, so Distinct compares status codes directly.
            entrustStaus = DetailValue.Select(x => x.EntrustStatus).Distinct();
            if (entrustStaus == null || entrustStaus.Count() == 0) {
                _entrustStatus = NO_NAME;
                return;
            }
            if (entrustStaus.Count() > 1) {
                _entrustStatus = MULTI_GROUP;
                return;
            }
            IDictionaryCache value;
            // The key is the first detail's status character as a string, which equals the single
            // distinct status found above.
            value = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(40102, DefaultValue.EntrustStatus.ToString());
            _entrustStatus = value.SubDicName;
        }
        /// <summary>
        /// 设置委托状态标识
        /// </summary>
        private void setStatusImage() {
            IEnumerable<char> statusImages;
            // Uses the same distinct status set as setEntrustStatus but writes a character marker
            // instead of dictionary text.
            statusImages = DetailValue.Select(x => x.EntrustStatus).Distinct();
            if (statusImages == null || statusImages.Count() == 0) {
                _entrustStatusImage = '-';
                return;
            }
            if (statusImages.Count() == 1) {
                // With one distinct status, the first detail's character stands for the whole
                // group.
                _entrustStatusImage = DefaultValue.EntrustStatus;
            } else {
                // '#' marks a group whose details have different statuses; getPendingNum then
                // falls through to its per-detail sum.
                _entrustStatusImage = '#';
            }
        }
        /// <summary>
        /// 设置获取报价类型
        /// </summary>
        private void setPriceType() {
            IEnumerable<char> pricetypes;
            // Price types are characters, so the distinct set is compared on the raw codes.
            pricetypes = DetailValue.Select(x => x.EntrustPriceType).Distinct();
            if (pricetypes == null || pricetypes.Count() == 0) {
                _priceType = NO_NAME;
                return;
            }
            if (pricetypes.Count() > 1) {
                _priceType = MULTI_GROUP;
                return;
            }
            IDictionaryCache value;
            // Resolves the single price-type character through the dictionary, keyed by its string
            // form.
            value = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(610088, DefaultValue.EntrustPriceType.ToString());
            _priceType = value.SubDicName;
        }
        // <summary>
        /// 获取值
        /// </summary>
        /// <param name="value">值</param>
        /// <returns>值</returns>
        private string getValue(string value) {
            // Turns null, empty or whitespace-only names into NO_NAME, so cache hits with blank
            // names look the same as misses.
            if (string.IsNullOrWhiteSpace(value)) {
                return NO_NAME;
            } else {
                return value;
            }
        }
        // <summary>
        /// 获取值
        /// </summary>
        /// <param name="values">值</param>
        /// <returns>值</returns>
        private string getValue(IEnumerable<string> values) {
            // The list overload applies the same none, several or one rule used by the setters,
            // and returns the only element when there is exactly one.
            if (values == null || values.Count() == 0) {
                return NO_NAME;
            } else if (values.Count() > 1) {
                return MULTI_GROUP;
            } else {
                return values.First();
            }
        }

        /// <summary>
        /// 判断挂单数量
        /// </summary>
        private
        double getPendingNum() {
            double pendingNum = 0;
            // StatusImage is '5' only when every detail has status '5', so setStatusImage must run
            // before this method.
            if (this.StatusImage == '5') {
                // 已成交
                pendingNum = 0;
            } else {
                // 委托在第明细中的委托数量之和
                double entrustNumber = 0;
                // 撤单在第明细中的委托数量之和
                double cancelNumber = 0;
                // 明细中的成交数量
                double dealNumber = 0;
                for (int i = 0; i < this.Detail.Count; i++) {
                    // In a mixed group, details with status '5' are skipped and the rest add to
                    // the totals.
                    if (this.DetailValue[i].EntrustStatus != '5') {
                        //取得非全部成交的信息做计算
                        entrustNumber += this.DetailValue[i].EntrustAmount;
                        cancelNumber += this.DetailValue[i].CancelAmount;
                        dealNumber += this.DetailValue[i].BusinAmount;
                    }
                }
                // For example, with one detail in status '5' skipped and another holding 1000
                // entrusted, 200 cancelled and 300 dealt, pending = 1000 - 200 - 300 = 500.
                pendingNum = entrustNumber - cancelNumber - dealNumber;
            }
            return pendingNum;
        }
        /// <summary>
        /// 获取委托数量
        /// </summary>
        private double getEntrustAmount() {
            double entrustAmount = 0;
            // An empty group sums to 0.
            entrustAmount = this.DetailValue.Select(x => x.EntrustAmount).Sum();
            return entrustAmount;
        }

        /// <summary>
        /// 获取进度
        /// </summary>
        private int getDealRatio() {
            // 计算进度
            int ratio = (int)(this.DealProcess * 100);
            // 为0时要算是否有成交
            if (ratio == 0) {
                // 成交数量大于0
                if (this.DetailValue.Select(x => x.BusinAmount).Sum() > 0) {
                    // 比率为1
                    ratio = 1;
                }
            }
            // Reads DealProcess, so setDealProcess must run first. The cast truncates: 0.6 gives
            // 60, and 0.004 gives 0, which is raised to 1 because something has been dealt, so the
            // bar shows some progress.
            return ratio;
        }

        /// <summary>
        /// 获取指令顺序
        /// </summary>
        private int getInsId() {
            IEnumerable<int> insIds;
            // Several distinct instruction ids give a count-scaled negative, as in setEntrustId.
            insIds = this.DetailValue.Select(x => x.InsId).Distinct();

            if (insIds == null || insIds.Count() == 0) {
                return CNS_NOSHOW;
            } else if (insIds.Count() > 1) {
                // For example, two different instruction ids give -1 * 2 = -2.
                return CNS_NOSHOW * insIds.Count();
            } else {
                // 获取指令序号
                IFixedEntrustCache _inst = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().FixedEntrust.GetPK(DefaultValue.EntrustSerialNo);
                // 判断是否为空
                if (_inst == null) {
                    // With one distinct id, the value is read from the FixedEntrust cache entry of
                    // the first detail's serial, not from the distinct id itself; only a null
                    // result falls back to -1.
                    return CNS_NOSHOW;
                } else {
                    return _inst.InsId;
                }
            }
        }
        /// <summary>
        /// 设置板块类别
        /// </summary>
        private void setBoardTypeName() {
            List<char> boardtype;
            boardtype = new List<char>();

            // Each detail is checked against its own market and code, so a group can report mixed
            // board types even when the security columns agree.
            foreach (IFixedEntrustCache detail in this.DetailValue) {
                IStockCache _stock;
                _stock = CommFunc.getStockCache(detail.MarketNo, detail.ReportCode);
                // A missing stock, an IsNull stock or a zero board type is recorded as '0', so
                // those details fold together into one value.
                if (_stock == null || _stock.IsNull() || _stock.BoardType == 0 || string.IsNullOrWhiteSpace(_stock.BoardType.ToString())) {
                    boardtype.Add('0');
                } else {
                    boardtype.Add(_stock.BoardType);
                }
            }
            List<char> values;
            // Each detail adds one entry, so the list is empty only for an empty group.
            values = boardtype.Distinct().ToList();
            if (values == null || values.Count() == 0) {
                _boardBlockType = NO_NAME;
            } else if (values.Count() > 1) {
                _boardBlockType = MULTI_GROUP;
            } else {
                // Casting a char to the enum uses its character code, not its digit value;
                // ToString returns the member name when one matches, otherwise the number.
                _boardBlockType = ((BoardBlock)values[0]).ToString();
            }
        }
        /// <summary>
        /// 设置对手联系人
        /// </summary>
        private void setLinkMan() {
            IEnumerable<string> linkMans;
            // The contact is compared as text, so null and empty contacts count as two distinct
            // values.
            linkMans = DetailValue.Select(x => x.Linkman).Distinct();
            if (linkMans == null || linkMans.Count() == 0) {
                _linkman = NO_NAME;
                return;
            }
            if (linkMans.Count() > 1) {
                _linkman = MULTI_GROUP;
                return;
            }
            // One shared contact is copied from the first detail without a lookup or a blank
            // check, so it can be null or empty.
            _linkman = DefaultValue.Linkman;
        }

        /// <summary>
        /// 设置对手电话联系号
        /// </summary>
        private void setPhoneNo() {
            IEnumerable<string> phoneNos;
            // Same copy rule as setLinkMan, applied to PhoneNo.
            phoneNos = DetailValue.Select(x => x.PhoneNo).Distinct();
            if (phoneNos == null || phoneNos.Count() == 0) {
                _phoneNo = NO_NAME;
                return;
            }
            if (phoneNos.Count() > 1) {
                _phoneNo = MULTI_GROUP;
                return;
            }
            _phoneNo = DefaultValue.PhoneNo;
        }

        /// <summary>
        /// 设置对手席位
        /// </summary>
        private void setRivalSeat() {
            IEnumerable<string> rivalSeats;
            // Same copy rule, applied to RivalSeat.
            rivalSeats = DetailValue.Select(x => x.RivalSeat).Distinct();
            if (rivalSeats == null || rivalSeats.Count() == 0) {
                _rivalSeat = NO_NAME;
                return;
            }
            if (rivalSeats.Count() > 1) {
                _rivalSeat = MULTI_GROUP;
                return;
            }
            _rivalSeat = DefaultValue.RivalSeat;
        }

        /// <summary>
        /// 设置约定号
        /// </summary>
        private void setEngagedNo() {
            IEnumerable<string> engagedNos;
            // Same copy rule, applied to EngagedNo.
            engagedNos = DetailValue.Select(x => x.EngagedNo).Distinct();
            if (engagedNos == null || engagedNos.Count() == 0) {
                _engagedNo = NO_NAME;
                return;
            }
            if (engagedNos.Count() > 1) {
                _engagedNo = MULTI_GROUP;
                return;
            }
            _engagedNo = DefaultValue.EngagedNo;
        }

        /// <summary>
        /// 设置对手方交易员代码
        /// </summary>
        private void setRivalTradercode() {
            IEnumerable<string> rivalTradercodes;
            // Same copy rule; the raw code shown here is also the key that setRivalTrader uses for
            // its name lookup.
            rivalTradercodes = DetailValue.Select(x => x.RivalTradercode).Distinct();
            if (rivalTradercodes == null || rivalTradercodes.Count() == 0) {
                _rivalTradercode = NO_NAME;
                return;
            }
            if (rivalTradercodes.Count() > 1) {
                _rivalTradercode = MULTI_GROUP;
                return;
            }
            _rivalTradercode = DefaultValue.RivalTradercode;
        }

        /// <summary>
        /// 设置交易方式
        /// </summary>
        private void setSzBondTradeMethod() {
            IEnumerable<double> szBondTradeMethods;
            // The trade method is stored as a double, so agreement is judged on exact numeric
            // equality.
            szBondTradeMethods = DetailValue.Select(x => x.SzBondTradeMethod).Distinct();
            if (szBondTradeMethods == null || szBondTradeMethods.Count() == 0) {
                _szBondTradeMethod = NO_NAME;
                return;
            }
            if (szBondTradeMethods.Count() > 1) {
                _szBondTradeMethod = MULTI_GROUP;
                return;
            }
            // Convert.ToInt32 rounds to the nearest integer, with ties going to the even one.
            // Values 1 to 5 map to named methods and any other value shows "其他".
            switch (Convert.ToInt32(DefaultValue.SzBondTradeMethod)) {
                case 1:
                    _szBondTradeMethod = "做市";
                    break;
                case 2:
                    _szBondTradeMethod = "点击成交";
                    break;
                case 3:
                    _szBondTradeMethod = "匿名点击成交";
                    break;
                case 4:
                    _szBondTradeMethod = "请求报价";
                    break;
                case 5:
                    _szBondTradeMethod = "匿名请求报价";
                    break;
                default:
                    _szBondTradeMethod = "其他";
                    break;
            }
        }

        /// <summary>
        /// 设置订单编号
        /// </summary>
        private void setOrderid() {
            IEnumerable<string> Orderids;
            // Same copy rule as the other free-text fields, applied to CustomOrderNo.
            Orderids = DetailValue.Select(x => x.CustomOrderNo).Distinct();
            if (Orderids == null || Orderids.Count() == 0) {
                _customOrderNo = NO_NAME;
                return;
            }
            if (Orderids.Count() > 1) {
                _customOrderNo = MULTI_GROUP;
                return;
            }
            _customOrderNo = DefaultValue.CustomOrderNo;
        }

        /// <summary>
        /// 设置对手交易商
        /// </summary>
        private void setRivalCompany() {
            IEnumerable<String> companycodes;
            // A group is named only when all details share one rival company code.
            companycodes = DetailValue.Select(x => x.RivalCompanycode).Distinct();
            if (companycodes == null || companycodes.Count() == 0) {
                _rivalCompany = NO_NAME;
                return;
            }
            if (companycodes.Count() > 1) {
                _rivalCompany = MULTI_GROUP;
                return;
            }
            // Takes the single distinct code.
            string companyCode = companycodes.ToList()[0];
            IBondFixedCodeCache _RivalCompanyKey;
            // Looks up the company by MarketNo, which is the first detail's market, together with
            // the code. A miss or IsNull result gives NO_NAME, and a blank name also gives
            // NO_NAME.
            _RivalCompanyKey = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().BondFixedCode.GetPK(MarketNo, companyCode, true);
            if (_RivalCompanyKey == null || _RivalCompanyKey.IsNull()) {
                _rivalCompany = NO_NAME;
                return;
            }
            _rivalCompany = getValue(_RivalCompanyKey.FixedCompanyName);

        }

        /// <summary>
        /// 设置对手方交易员
        /// </summary>
        private void setRivalTrader() {
            IEnumerable<String> companycodes;
            companycodes = DetailValue.Select(x => x.RivalCompanycode).Distinct();
            IEnumerable<String> currentTrader;
            // Only the company codes are checked for agreement; the trader code used below is the
            // first distinct value, whether or not the details agree on it.
            currentTrader = DetailValue.Select(x => x.RivalTradercode).Distinct();
            if (companycodes == null || companycodes.Count() == 0) {
                _rivalTrader = NO_NAME;
                return;
            }
            if (companycodes.Count() > 1) {
                _rivalTrader = MULTI_GROUP;
                return;
            }
            string companyCode = companycodes.ToList()[0];
            // Cannot be empty here, because a non-empty company set implies at least one detail.
            string traderCode = currentTrader.ToList()[0];
            IBondTradeInfoCache _RivalTradercode;
            // The name is looked up by market, company code and trader code together. A miss gives
            // NO_NAME, as does a blank OwnerOperatorName.
            _RivalTradercode = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().BondTradeInfo.GetPK(MarketNo, companyCode, traderCode, true);
            if (_RivalTradercode == null || _RivalTradercode.IsNull()) {
                _rivalTrader = NO_NAME;
                return;
            }
            _rivalTrader = getValue(_RivalTradercode.OwnerOperatorName);
        }
        /// <summary>
        /// 设置默认值
        /// </summary>
        public override void setDefaultValue() {
            // Indexes Detail[0], so the group must hold at least one detail before SetValue runs.
            // The reference check keeps the cached first detail until the head of the list
            // changes.
            if (_defaultValue == null || _defaultValue != this.Detail[0]) {
                // Reads the same first element through the cast list, so DefaultValue always
                // tracks the current head of Detail.
                _defaultValue = DetailValue[0];
            }
        }

        /// <summary>
        /// 设置值
        /// </summary>
        public override void SetValue() {
            // 设置默认值
            this.setDefaultValue();
            //设置委托流水
            this.setEntrustId();
            //设置产品名称
            this.setFundName();
            //设置单元
            this.setAssetName();
            //设置组合
            this.setCombiName();
            // 设置委托方向
            this.setEntrusDirection();
            // 设置证券代码
            this.setReportCode();
            //设置证券名称
            this.setStockName();
            //设置委托价格
            this.setEntrustPrice();
            //设置成交数量
            this.setDealAmount();
            //设置委托金额

            this.setEntrustBalance();

            //设置成交金额
            this.setDealBalance();
            //设置成交均价
            this.setDealAvgPrice();
            //设置成交进度
            this.setDealProcess();
            //设置委托状态
            this.setEntrustStatus();
            //设置委托状态图标
            this.setStatusImage();
            //设置价格类型
            this.setPriceType();
            //获取挂单数量
            this._pendingNum = this.getPendingNum();
            //获取委托数量
            this._entrustAmount = this.getEntrustAmount();
            //进度
            this._dealRatio = this.getDealRatio();
            //指令id
            this._insId = this.getInsId();
            //板块类别
            this.setBoardTypeName();
            //对手联系人
            this.setLinkMan();
            //对手电话联系号
            this.setPhoneNo();
            //对手席位
            this.setRivalSeat();
            //约定号
            this.setEngagedNo();
            //对手方交易员
            this.setRivalTradercode();
            //交易方式
            this.setSzBondTradeMethod();
            //设置定制订单编号
            this.setOrderid();
            //对手交易商
            this.setRivalCompany();
            //对手交易员
            this.setRivalTrader();
        }

        #endregion

        #region 构造器
        /// <summary>
        /// 固定收益合并委托分析视图实体类
        /// </summary>
        public FixedAllEntrustGroupViewEntity()
            : base() {
            // Starts every text field as empty, so the grid can bind before the first SetValue;
            // numeric fields keep their default of 0.
            _fundName = String.Empty;
            _assetName = String.Empty;
            _combiName = String.Empty;
            _entrustDirection = String.Empty;
            _reportCode = String.Empty;
            _entrustStatus = String.Empty;
            // '-' is the same marker that setStatusImage writes for an empty group.
            _entrustStatusImage = '-';
            _boardBlockType = "";
            _linkman = String.Empty;
            _phoneNo = String.Empty;
            _rivalSeat = String.Empty;
            _engagedNo = String.Empty;
            _rivalTradercode = String.Empty;
            _rivalTrader = String.Empty;
            _rivalCompany = String.Empty;
            _customOrderNo = String.Empty;
            _szBondTradeMethod = String.Empty;
            _stockName = String.Empty;
            _priceType = String.Empty;
        }
        #endregion
        /// <summary>
        /// Matches the three decimals in the N3 format on EntrustPrice, and is hidden from the tree
        /// columns.
        /// </summary>
        [TreeBrowsable(false)]
        public int EntrustPriceScale {
            get {
                return 3;
            }
        }
        /// <summary>
        /// Matches the three decimals in the N3 format on DealAvgPrice, and is hidden from the tree
        /// columns.
        /// </summary>
        [TreeBrowsable(false)]
        public int AvgScacle {
            get {
                return 3;
            }
        }
    }
}

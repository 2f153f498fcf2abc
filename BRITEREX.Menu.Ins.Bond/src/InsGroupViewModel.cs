/*
 * Builds one grid row that summarizes a whole batch of investment instructions. It reads three
 * sources: the parent cache records in CacheItemList, their child security records in InsStockList
 * (the base class's ChildCacheList), and the per-instruction row models in Detail. SetValue is the
 * single refresh entry point: it runs the private set* methods in a fixed order and stores each
 * result in a backing field, and most public properties only return those fields, so they stay
 * unchanged until SetValue runs again. Text columns use isMixing to tell empty, uniform and mixed
 * data apart, showing I18N.Common.Nothing, the shared value or I18N.Common.LotsName. Summed
 * columns keep, for each InsId, the record with the highest IndexDailyModify, and the ratios,
 * status and average price are then derived from those stored totals.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using BRITEREX.BizControlWF;
using BRITEREX.Cache;
using BRITEREX.EquityCommon;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.GlobalContext;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;


namespace BRITEREX.Menu.Ins.Bond
{
    /// <summary>
    /// 单证券方式下的投资指令页面的ViewModel，即对应投资指令主记录表+单证券指令子记录表两个表的页面
    /// </summary>
    public class InsGroupViewModel : ChildCacheTreeGroupModelForEquity<IEquityInsCache, IEquityInsStockCache>, IInsViewModel, ITreeModelForEquity
    {
        #region 一条换手转让指令在"指令管理"界面上需要组装显示的字段

        /// <summary>
        /// 指令在投资顾问系统中的唯一主键，在固收交易系统中也是主键
        /// 对于换手转让中的指令，由于有新指令、老指令混杂，这里的主键置空，所以选择一条批次指令的全部指令内含子证券指令的序号SerialNo作为PK，而不是InsId
        /// </summary>
        public override string PrimaryKey
        {
            get
            {
                // Computed on every read rather than by SetValue, so it follows the current
                // CacheItemList; only the first cache record is used, and an empty list yields the
                // empty string, so every empty group reports the same key.
                if (CacheItemList.Count >= 1)
                {
                    return CacheItemList[0].InsBatchSerialNo.ToString();
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 指令对应的父节点的Key字段
        /// </summary>
        public override string ParentKey
        {
            // Always the empty string, whatever the group contains.
            get { return ""; }
        }

        /// <summary>
        /// 批次指令的序号
        /// </summary>
        public int InsBatchSerialNo
        {
            get
            {
                // Same source as PrimaryKey but numeric, with -1 for an empty list; for example, a
                // first record with batch serial 7 gives 7 here and "7" as PrimaryKey.
                if (CacheItemList.Count >= 1)
                {
                    return CacheItemList[0].InsBatchSerialNo;
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// 标准指令所属任务；
        /// 如为组合级别指令，则对应指令任务；
        /// 如为交易顾问级指令，则对应组合识图；
        /// </summary>
        public int InsId { get; set; }

        /// <summary>
        /// 在换手转让中转让标的的盘中变化顺序
        /// </summary>
        public int IndexDailyModify { get; set; }

        /// <summary>
        /// 目前显示在界面上的指令数
        /// 包含撤销的指令
        /// </summary>
        public int ShowInsId
        {
            get
            {
                // Counts the rows in Detail, not distinct InsId values, so each detail row,
                // including cancelled ones, adds one.
                return Detail.Count;
            }
        }

        /// <summary>
        /// 指令类型
        /// </summary>
        public string InsType
        {
            get
            {
                // Read live on each access, not stored by SetValue; only the first cache record's
                // InsType is looked up, so a group whose records differ still shows the first
                // one's type.
                if (CacheItemList.Count >= 1)
                {
                    // The numeric InsType is turned into its string form and looked up in
                    // dictionary 310013; the displayed text is the entry's SubDicName.
                    return GContext.Get<IClientCacheReader>().Dictionary.GetPK(310013, CacheItemList[0].InsType.ToString(), false).SubDicName;
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// 组装的指令优先级
        /// </summary>
        public int InsPriority
        {
            get
            {
                // Also read live from the first cache record only; -1 marks an empty
                // CacheItemList, and the priorities of later records are never compared.
                if (CacheItemList.Count >= 1)
                {
                    return CacheItemList[0].InsPriority;
                }
                else
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// 是否新指令
        /// </summary>
        private bool _isNewIns;
        /// <summary>
        /// 是否新指令
        /// </summary>
        public bool IsNewIns
        {
            get
            {
                // Returns the flag last stored by setIsNewIns during SetValue; it stays false
                // until SetValue has run once.
                return _isNewIns;
            }
        }
        /// <summary>
        /// 设置_isNewIns
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setIsNewIns()
        {
            // True as soon as any cache record has NewinsFlag '1', so one new record marks the
            // whole group as new; an empty list gives false.
            _isNewIns = CacheItemList.Exists(o => o.NewinsFlag == '1');
        }

        /// <summary>
        /// 是否新指令
        /// </summary>
        public string IsNewInsText
        {
            get
            {
                // Derived from IsNewIns on every read, so the text changes only after SetValue
                // refreshes _isNewIns.
                if (IsNewIns)
                {
                    return I18N.Common.Yes;
                }
                else
                {
                    return I18N.Common.No;
                }
            }
        }

        /// <summary>
        /// 指令状态
        /// </summary>
        private char _insStatus = ' ';
        /// <summary>
        /// 指令状态
        /// </summary>
        public char InsStatus
        {
            get
            {
                return _insStatus;
            }
        }
        /// <summary>
        /// 设置_insStatus
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private char setInsStatus()
        {
            char insStatus = ' ';
            // isMixing compares InsStatus across all cache records. Example: statuses '2','2'
            // return 1 with insStatus '2', so '2' is shown; '2','3' return 2 and give 'm'; no
            // records return 0 and give '-'.
            int isSame = isMixing(CacheItemList, entity => entity.InsStatus, ref insStatus);
            if (0 == isSame)
            {
                return '-';
            }
            else if (1 == isSame)
            {
                return insStatus;
            }
            else
            {
                return 'm';
            }
        }

        /// <summary>
        /// 指令状态名称
        /// </summary>
        private string _insStatusName = "";
        /// <summary>
        /// 指令状态名称
        /// </summary>
        public string InsStatusName
        {
            get
            {
                return _insStatusName;
            }
        }
        /// <summary>
        /// 设置_insStatusName
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setInsStatusName()
        {
            char insStatus = ' ';
            // Runs the same isMixing comparison as setInsStatus instead of reusing _insStatus, so
            // the two columns are computed independently from the same data.
            int isSame = isMixing(CacheItemList, entity => entity.InsStatus, ref insStatus);
            if (0 == isSame)
            {
                return I18N.Common.Nothing;
            }
            else if (1 == isSame)
            {
                // A single shared status is converted to text and mapped through dictionary 310004
                // to its display name.
                return GContext.Get<IClientCacheReader>().Dictionary.GetPK(310004, insStatus.ToString(), false).SubDicName;
            }
            else
            {
                return I18N.Common.LotsName;
            }
        }

        /// <summary>
        /// 组合名称
        /// </summary>
        private string _fundName = "";
        /// <summary>
        /// 组合名称
        /// </summary>
        public string FundName
        {
            get
            {
                return _fundName;
            }
        }
        /// <summary>
        /// 设置_fundName
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setFundName()
        {
            int fundId = -1;
            // A single FundId shared by every cache record is needed for a lookup; mixed ids show
            // LotsName without touching the fund cache.
            int isSame = isMixing(CacheItemList, entity => entity.FundId, ref fundId);
            if (0 == isSame)
            {
                return I18N.Common.Nothing;
            }
            else if (1 == isSame)
            {
                // The fund cache is queried by the shared id; a null result and one whose IsNull()
                // is true both fall back to Nothing.
                IFundCache fundCache = GContext.Get<IClientCacheReader>().Fund.GetPK(fundId, false);
                if (null == fundCache || fundCache.IsNull())
                {
                    return I18N.Common.Nothing;
                }
                else
                {
                    // getValue also turns a blank FundName into Nothing, so a found fund can still
                    // display as Nothing.
                    return getValue(fundCache.FundName);
                }
            }
            else
            {
                return I18N.Common.LotsName;
            }
        }

        /// <summary>
        /// 交易顾问名称
        /// </summary>
        private string _assetName = "";
        /// <summary>
        /// 交易顾问名称
        /// </summary>
        public string AssetName
        {
            get
            {
                return _assetName;
            }
        }
        /// <summary>
        /// 设置_assetName
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setAssetName()
        {
            int assetId = -1;
            // Same three-way pattern as setFundName, applied to AssetId and the client asset
            // cache.
            int isSame = isMixing(CacheItemList, entity => entity.AssetId, ref assetId);
            if (0 == isSame)
            {
                return I18N.Common.Nothing;
            }
            else if (1 == isSame)
            {
                IAssetCache assetCache = GContext.Get<IClientCacheReader>().Asset.GetPK(assetId, false);
                if (null == assetCache || assetCache.IsNull())
                {
                    return I18N.Common.Nothing;
                }
                else
                {
                    // A blank AssetName on a found asset is shown as Nothing through getValue.
                    return getValue(assetCache.AssetName);
                }
            }
            else
            {
                return I18N.Common.LotsName;
            }
        }

        /// <summary>
        /// 组合名称，DataGrid绑定的Path为"CombiName"
        /// </summary>
        public string CombiName
        {
            get
            {
                // Constant LotsName for every group, independent of the records it holds.
                return I18N.Common.LotsName;
            }
        }

        /// <summary>
        /// 市场
        /// </summary>
        private string _market = "";
        /// <summary>
        /// 市场
        /// </summary>
        public string Market
        {
            get
            {
                return _market;
            }
        }
        /// <summary>
        /// 设置_market
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setMarket()
        {
            // The Distinct query is deferred; it is only enumerated by Count() in the second
            // branch, after the empty-list check has passed.
            IEnumerable<int> isSame = (from x in InsStockList
                                       select x.MarketNo).Distinct();
            if (null == InsStockList || 0 == InsStockList.Count)
            {
                return I18N.Common.Nothing;
            }
            else if (1 < isSame.Count())
            {
                return I18N.Common.LotsName;
            }
            else
            {
                // With one distinct market, the first child's MarketNo stands for the group and is
                // resolved in the client market cache.
                IMarketCache exchangeCache = GContext.Get<IClientCacheReader>().Market.GetPK(InsStockList[0].MarketNo, false);
                if (null == exchangeCache || exchangeCache.IsNull())
                {
                    return I18N.Common.Nothing;
                }
                else
                {
                    return getValue(exchangeCache.MarketName);
                }
            }
        }

        /// <summary>
        /// 证券代码
        /// </summary>
        private string _reportCode = "";
        /// <summary>
        /// 证券代码
        /// </summary>
        public string ReportCode
        {
            get
            {
                return _reportCode;
            }
        }
        /// <summary>
        /// 设置_reportCode
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setReportCode()
        {
            // The branch is chosen by the number of distinct ReportCode values among the children.
            IEnumerable<string> isSame = (from x in InsStockList
                                          select x.ReportCode).Distinct();
            if (null == InsStockList || 0 == InsStockList.Count)
            {
                return I18N.Common.Nothing;
            }
            else if (1 < isSame.Count())
            {
                return I18N.Common.LotsName;
            }
            else
            {
                // The lookup uses the first child's ReportCode together with its MarketNo; the
                // text shown is the stock cache entry's ReportCode, so a code absent from the
                // stock cache shows Nothing rather than the child's raw code.
                IStockCache stockCache = GContext.Get<IClientCacheReader>().Stock.GetPK(InsStockList[0].ReportCode, InsStockList[0].MarketNo, false);
                if (null == stockCache || stockCache.IsNull())
                {
                    return I18N.Common.Nothing;
                }
                else
                {
                    return getValue(stockCache.ReportCode);
                }
            }
        }

        /// <summary>
        /// 证券全称
        /// </summary>
        private string _stockName = "";
        /// <summary>
        /// 证券全称
        /// </summary>
        public string StockName
        {
            get
            {
                return _stockName;
            }
        }
        /// <summary>
        /// 设置_stockName
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setStockName()
        {
            // Distinctness is checked on ReportCode alone, as in setReportCode, so children
            // sharing a code across different markets count as one code and the first child's
            // market decides the lookup.
            IEnumerable<string> isSame = (from x in InsStockList
                                          select x.ReportCode).Distinct();
            if (null == InsStockList || 0 == InsStockList.Count)
            {
                return I18N.Common.Nothing;
            }
            else if (1 < isSame.Count())
            {
                return I18N.Common.LotsName;
            }
            else
            {
                IStockCache stockCache = GContext.Get<IClientCacheReader>().Stock.GetPK(InsStockList[0].ReportCode, InsStockList[0].MarketNo, false);
                if (null == stockCache || stockCache.IsNull())
                {
                    return I18N.Common.Nothing;
                }
                else
                {
                    // Shows the cache entry's StockName, with blank names turned into Nothing.
                    return getValue(stockCache.StockName);
                }
            }
        }

        /// <summary>
        /// 指令买卖方向
        /// </summary>
        private string _entrustDirection = "";
        /// <summary>
        /// 指令买卖方向
        /// </summary>
        public string EntrustDirection
        {
            get
            {
                return _entrustDirection;
            }
        }
        /// <summary>
        /// 设置_entrustDirection
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setEntrustDirection()
        {
            // Distinct EntrustDirection values decide between Nothing, LotsName and a single
            // dictionary lookup.
            IEnumerable<int> isSame = (from x in InsStockList
                                       select x.EntrustDirection).Distinct();
            if (null == InsStockList || 0 == InsStockList.Count)
            {
                return I18N.Common.Nothing;
            }
            else if (1 < isSame.Count())
            {
                return I18N.Common.LotsName;
            }
            else
            {
                // A single shared direction is converted to text and mapped through dictionary
                // 610403; a blank SubDicName is shown as Nothing.
                return getValue(GContext.Get<IClientCacheReader>().Dictionary.GetPK(610403, InsStockList[0].EntrustDirection.ToString(), false).SubDicName);
            }
        }

        /// <summary>
        /// 指令买卖方向，用于判断是否当前选中的指令列表方向相同
        /// 取当前指令的方向值
        /// </summary>
        private int _direction;
        /// <summary>
        /// 指令买卖方向，用于判断是否当前选中的指令列表方向相同
        /// 取当前指令的方向值
        /// </summary>
        public int Direction
        {
            get
            {
                return _direction;
            }
        }
        /// <summary>
        /// 设置_direction
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int setDirection()
        {
            // Gives the raw numeric direction of the first child only, or -1 without children;
            // setDealAvgPrice reads it through Direction, so SetValue must store _direction before
            // _dealAvgPrice.
            if (null == InsStockList || 0 == InsStockList.Count)
            {
                return -1;
            }
            return InsStockList[0].EntrustDirection;
        }

        /// <summary>
        /// 指令数量
        /// </summary>
        private double _insAmount;
        /// <summary>
        /// 指令数量
        /// </summary>
        public double InsAmount
        {
            get
            {
                return _insAmount;
            }
        }
        /// <summary>
        /// 设置_insAmount
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double setInsAmount()
        {
            // With no children the amount is 0.0, which also makes setDealRatio and
            // setEntrustRatio use balances instead.
            if (null == InsStockList || 0 == InsStockList.Count)
            {
                return 0.0;
            }

            //考虑换手转让的情况，只有一条指令，后面的数据都参照修改前的
            var groupByDic = (from x in InsStockList
                              group x by x.InsId).ToList().Distinct();
            // Grouping by InsId yields one group per instruction; Distinct over the groups leaves
            // them unchanged because each group is a separate object with its own key.
            List<double> insAmountList = new List<double>();
            foreach (var d in groupByDic)
            {
                var l = d.ToList();
                if (null != l && 0 < l.Count)
                {
                    // A group with a single record contributes that record's InsAmount directly.
                    if (1 == l.Count)
                    {
                        insAmountList.Add(l[0].InsAmount);
                    }
                    else
                    {
                        // Example: InsId 10 has one record with InsAmount 100; InsId 11 has
                        // records at IndexDailyModify 0 and 1 holding 200 and 150. InsId 11 keeps
                        // only its IndexDailyModify 1 record, so the total is 100 + 150 = 250.
                        int maxIndexDailyModify = (from x in l select x.IndexDailyModify).Max();
                        var t = (from x in l
                                 where x.IndexDailyModify == maxIndexDailyModify
                                 select x).Distinct().ToList();
                        // If two or more records still share the highest IndexDailyModify after
                        // Distinct, t.Count is above 1 and this InsId adds nothing to the total.
                        if (null != t && 1 == t.Count)
                        {
                            insAmountList.Add(t[0].InsAmount);
                        }
                    }
                }
            }
            // Sum over an empty list is 0.0, for example when every group was skipped by the rule
            // above.
            return insAmountList.Sum();
        }

        /// <summary>
        /// 指令目标数量
        /// </summary>
        private double _insTargetValue;
        /// <summary>
        /// 指令目标数量
        /// </summary>
        public double InsTargetValue
        {
            get
            {
                return _insTargetValue;
            }
        }
        /// <summary>
        /// 设置_insTargetValue
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double setInsTargetValue()
        {
            // Unlike the other totals, this works on the parent cache records in CacheItemList
            // rather than the children, and sums InstrTargetValue under the same
            // latest-IndexDailyModify rule.
            var l = CacheItemList;
            if (null == l || 0 == l.Count)
            {
                return 0.0;
            }

            //考虑换手转让的情况，只有一条指令，后面的数据都参照修改前的
            var groupByDic = (from x in l
                              group x by x.InsId).ToList().Distinct();
            List<double> itv = new List<double>();
            foreach (var d in groupByDic)
            {
                var ll = d.ToList();
                if (null != ll && 0 < ll.Count)
                {
                    if (1 == ll.Count)
                    {
                        itv.Add(ll[0].InstrTargetValue);
                    }
                    else
                    {
                        // Example: records of one InsId at IndexDailyModify 0 and 2 with
                        // InstrTargetValue 500 and 300 contribute 300.
                        int maxIndexDailyModify = (from x in ll select x.IndexDailyModify).Max();
                        var t = (from x in ll
                                 where x.IndexDailyModify == maxIndexDailyModify
                                 select x).Distinct().ToList();
                        if (null != t && 1 == t.Count)
                        {
                            itv.Add(t[0].InstrTargetValue);
                        }
                    }
                }
            }
            return itv.Sum();
        }

        /// <summary>
        /// 指令目标数量类型
        /// </summary>
        private string _insTargetType = "";
        /// <summary>
        /// 指令目标数量类型
        /// </summary>
        public string InsTargetType
        {
            get
            {
                return _insTargetType;
            }
        }
        /// <summary>
        /// 设置_insTargetType
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setInsTargetType()
        {
            // An empty or null CacheItemList gives the empty string, not Nothing.
            if (null == CacheItemList || 0 == CacheItemList.Count)
            {
                return ""; 
            }
            // Only the first cache record's InsTargetType is used; other records are not compared,
            // so a mixed group shows the first record's type from dictionary 300000.
            string tmp = CacheItemList[0].InsTargetType.ToString();
            return GContext.Get<IClientCacheReader>().Dictionary.GetPK(300000, tmp, false).SubDicName;
        }

        /// <summary>
        /// 指令价格（不能用平均价格算）
        /// </summary>
        private double _insPrice;
        /// <summary>
        /// 指令价格
        /// </summary>
        public double InsPrice
        {
            get
            {
                return _insPrice;
            }
        }
        /// <summary>
        /// 设置_insPrice
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double setInsPrice()
        {
            // Unlike the summed columns, the price is not aggregated: one shared InsPrice is
            // required.
            IEnumerable<double> isSame = (from x in InsStockList
                                          select x.InsPrice).Distinct();
            if (null == InsStockList || 0 == InsStockList.Count)
            {
                // Sentinel for no children; the next branch returns a second, different sentinel.
                return -999999999;
            }
            else if (1 < isSame.Count())
            {
                // Returned when the children carry more than one distinct InsPrice, for example
                // 99.5 and 100.0.
                return -999999998;
            }
            // The single price is passed to InsComm.ConvertInsPrices with the first child's
            // MarketNo, StockType and EntrustDirection and false as the last argument; the
            // conversion rule lives there.
            return InsComm.ConvertInsPrices(InsStockList[0].MarketNo, InsStockList[0].StockType, InsStockList[0].EntrustDirection,
                                                    InsStockList[0].InsPrice, false);
        }

        /// <summary>
        /// 指令金额
        /// </summary>
        private double _insBalance;
        /// <summary>
        /// 指令金额
        /// </summary>
        public double InsBalance
        {
            get
            {
                return _insBalance;
            }
        }
        /// <summary>
        /// 设置_insBalance
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double setInsBalance()
        {
            // Same per-InsId latest-record rule as setInsAmount, summing InsBalance; no children
            // give 0.0.
            if (null == InsStockList || 0 == InsStockList.Count)
            {
                return 0.0;
            }

            //考虑换手转让的情况，只有一条指令，后面的数据都参照修改前的
            var groupByDic = (from x in InsStockList
                              group x by x.InsId).ToList().Distinct();
            List<double> insBalanceList = new List<double>();
            foreach (var d in groupByDic)
            {
                var l = d.ToList();
                if (null != l && 0 < l.Count)
                {
                    if (1 == l.Count)
                    {
                        insBalanceList.Add(l[0].InsBalance);
                    }
                    else
                    {
                        // Example: InsId 11 with InsBalance 20000 at IndexDailyModify 0 and 15000
                        // at 1 adds 15000.
                        int maxIndexDailyModify = (from x in l select x.IndexDailyModify).Max();
                        var t = (from x in l
                                 where x.IndexDailyModify == maxIndexDailyModify
                                 select x).Distinct().ToList();
                        if (null != t && 1 == t.Count)
                        {
                            insBalanceList.Add(t[0].InsBalance);
                        }
                    }
                }
            }
            return insBalanceList.Sum();
        }

        /// <summary>
        /// 当日委托总数量
        /// </summary>
        private double _todayEntrustAmount;
        /// <summary>
        /// 当日委托总数量
        /// </summary>
        public double TodayEntrustAmount
        {
            get
            {
                return _todayEntrustAmount;
            }
        }
        /// <summary>
        /// 设置_todayEntrustAmount
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double setTodayEntrustAmount()
        {
            // Sums only each chosen record's EntrustAmount; setEntrustAmount adds
            // TotalEntrustAmount on top of these same values.
            if (null == InsStockList || 0 == InsStockList.Count)
            {
                return 0.0;
            }

            //考虑换手转让的情况，只有一条指令，后面的数据都参照修改前的
            var groupByDic = (from x in InsStockList
                              group x by x.InsId).ToList().Distinct();
            List<double> entrustAmountList = new List<double>();
            foreach (var d in groupByDic)
            {
                var l = d.ToList();
                if (null != l && 0 < l.Count)
                {
                    if (1 == l.Count)
                    {
                        entrustAmountList.Add(l[0].EntrustAmount);
                    }
                    else
                    {
                        // Records are chosen exactly as in setInsAmount, so the same InsId values
                        // are skipped in both totals.
                        int maxIndexDailyModify = (from x in l select x.IndexDailyModify).Max();
                        var t = (from x in l
                                 where x.IndexDailyModify == maxIndexDailyModify
                                 select x).Distinct().ToList();
                        if (null != t && 1 == t.Count)
                        {
                            entrustAmountList.Add(t[0].EntrustAmount);
                        }
                    }
                }
            }
            return entrustAmountList.Sum();
        }

        /// <summary>
        /// 总委托数量
        /// 总委托数量=当日委托数量+历史委托数量
        /// </summary>
        private double _entrustAmount;
        /// <summary>
        /// 总委托数量
        /// </summary>
        public double EntrustAmount
        {
            get
            {
                return _entrustAmount;
            }
        }
        /// <summary>
        /// 设置_entrustAmount
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double setEntrustAmount()
        {
            if (null == InsStockList || 0 == InsStockList.Count)
            {
                return 0.0;
            }

            //考虑换手转让的情况，只有一条指令，后面的数据都参照修改前的
            var groupByDic = (from x in InsStockList
                              group x by x.InsId).ToList().Distinct();
            // Two lists collect the chosen record's EntrustAmount and TotalEntrustAmount side by
            // side under identical conditions, so the result is the sum of both fields over the
            // chosen records.
            List<double> entrustAmountList = new List<double>();
            List<double> ertrustSplitAmountList = new List<double>();
            foreach (var d in groupByDic)
            {
                var l = d.ToList();
                if (null != l && 0 < l.Count)
                {
                    if (1 == l.Count)
                    {
                        entrustAmountList.Add(l[0].EntrustAmount);
                        ertrustSplitAmountList.Add(l[0].TotalEntrustAmount);
                    }
                    else
                    {
                        // For a split instruction only the latest record's two values are taken,
                        // never those of earlier records.
                        int maxIndexDailyModify = (from x in l select x.IndexDailyModify).Max();
                        var t = (from x in l
                                 where x.IndexDailyModify == maxIndexDailyModify
                                 select x).Distinct().ToList();
                        if (null != t && 1 == t.Count)
                        {
                            entrustAmountList.Add(t[0].EntrustAmount);
                            ertrustSplitAmountList.Add(t[0].TotalEntrustAmount);
                        }
                    }
                }
            }
            // Example: chosen records with EntrustAmount 30 and 20 and TotalEntrustAmount 100 and
            // 0 give 50 + 100 = 150.
            return entrustAmountList.Sum() + ertrustSplitAmountList.Sum();
        }

        /// <summary>
        /// 总委托余额
        /// 总委托余额=当日委托余额+历史委托余额
        /// </summary>
        private double _entrustBalance;
        /// <summary>
        /// 总委托余额
        /// </summary>
        public double EntrustBalance
        {
            get
            {
                return _entrustBalance;
            }
        }
        /// <summary>
        /// 设置_entrustBalance
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double setEntrustBalance()
        {
            // Same structure as setEntrustAmount, adding EntrustBalance and TotalEntrustBalance of
            // each chosen record.
            if (null == InsStockList || 0 == InsStockList.Count)
            {
                return 0.0;
            }

            //考虑换手转让的情况，只有一条指令，后面的数据都参照修改前的
            var groupByDic = (from x in InsStockList
                              group x by x.InsId).ToList().Distinct();
            List<double> entrustBalanceList = new List<double>();
            List<double> ertrustSplitBalanceList = new List<double>();
            foreach (var d in groupByDic)
            {
                var l = d.ToList();
                if (null != l && 0 < l.Count)
                {
                    if (1 == l.Count)
                    {
                        entrustBalanceList.Add(l[0].EntrustBalance);
                        ertrustSplitBalanceList.Add(l[0].TotalEntrustBalance);
                    }
                    else
                    {
                        int maxIndexDailyModify = (from x in l select x.IndexDailyModify).Max();
                        var t = (from x in l
                                 where x.IndexDailyModify == maxIndexDailyModify
                                 select x).Distinct().ToList();
                        if (null != t && 1 == t.Count)
                        {
                            entrustBalanceList.Add(t[0].EntrustBalance);
                            ertrustSplitBalanceList.Add(t[0].TotalEntrustBalance);
                        }
                    }
                }
            }
            // Example: EntrustBalance 3000 plus TotalEntrustBalance 7000 over the chosen records
            // gives 10000.
            return entrustBalanceList.Sum() + ertrustSplitBalanceList.Sum();
        }

        /// <summary>
        /// 当日成交数量
        /// </summary>
        private double _todayDealAmount;
        /// <summary>
        /// 当日成交数量
        /// </summary>
        public double TodayDealAmount
        {
            get
            {
                return _todayDealAmount;
            }
        }
        /// <summary>
        /// 设置_todayDealAmount
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double setTodayDealAmount()
        {
            // Sums each chosen record's DealAmount only; setDealAmount adds TotalDealAmount as
            // well.
            if (null == InsStockList || 0 == InsStockList.Count)
            {
                return 0.0;
            }

            //考虑换手转让的情况，只有一条指令，后面的数据都参照修改前的
            var groupByDic = (from x in InsStockList
                              group x by x.InsId).ToList().Distinct();
            List<double> dealAmountList = new List<double>();
            foreach (var d in groupByDic)
            {
                var l = d.ToList();
                if (null != l && 0 < l.Count)
                {
                    if (1 == l.Count)
                    {
                        dealAmountList.Add(l[0].DealAmount);
                    }
                    else
                    {
                        int maxIndexDailyModify = (from x in l select x.IndexDailyModify).Max();
                        var t = (from x in l
                                 where x.IndexDailyModify == maxIndexDailyModify
                                 select x).Distinct().ToList();
                        if (null != t && 1 == t.Count)
                        {
                            dealAmountList.Add(t[0].DealAmount);
                        }
                    }
                }
            }
            return dealAmountList.Sum();
        }

        /// <summary>
        /// 总成交数量
        /// 总成交数量=当日成交数量+历史成交数量
        /// </summary>
        private double _dealAmount;
        /// <summary>
        /// 总成交数量
        /// </summary>
        public double DealAmount
        {
            get
            {
                return _dealAmount;
            }
        }
        /// <summary>
        /// 设置_dealAmount
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double setDealAmount()
        {
            // Same paired-list pattern as setEntrustAmount, adding DealAmount and TotalDealAmount
            // of each chosen record; the result drives DealAvgPrice, DealRatio and UnDealAmount.
            if (null == InsStockList || 0 == InsStockList.Count)
            {
                return 0.0;
            }

            //考虑换手转让的情况，只有一条指令，后面的数据都参照修改前的
            var groupByDic = (from x in InsStockList
                              group x by x.InsId).ToList().Distinct();
            List<double> dealAmountList = new List<double>();
            List<double> dealSplitAmountList = new List<double>();
            foreach (var d in groupByDic)
            {
                var l = d.ToList();
                if (null != l && 0 < l.Count)
                {
                    if (1 == l.Count)
                    {
                        dealAmountList.Add(l[0].DealAmount);
                        dealSplitAmountList.Add(l[0].TotalDealAmount);
                    }
                    else
                    {
                        int maxIndexDailyModify = (from x in l select x.IndexDailyModify).Max();
                        var t = (from x in l
                                 where x.IndexDailyModify == maxIndexDailyModify
                                 select x).Distinct().ToList();
                        if (null != t && 1 == t.Count)
                        {
                            dealAmountList.Add(t[0].DealAmount);
                            dealSplitAmountList.Add(t[0].TotalDealAmount);
                        }
                    }
                }
            }
            // Example: DealAmount 40 and TotalDealAmount 60 over the chosen records give 100.
            return dealAmountList.Sum() + dealSplitAmountList.Sum();
        }

        /// <summary>
        /// 总成交余额
        /// 总成交余额=当日成交余额+历史成交余额
        /// </summary>
        private double _dealBalance;
        /// <summary>
        /// 总成交余额
        /// </summary>
        public double DealBalance
        {
            get
            {
                return _dealBalance;
            }
        }
        /// <summary>
        /// 设置_dealBalance
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double setDealBalance()
        {
            // Same paired-list pattern, adding DealBalance and TotalDealBalance; setDealAvgPrice
            // uses this total when Direction is not 5 or 6.
            if (null == InsStockList || 0 == InsStockList.Count)
            {
                return 0.0;
            }

            //考虑换手转让的情况，只有一条指令，后面的数据都参照修改前的
            var groupByDic = (from x in InsStockList
                              group x by x.InsId).ToList().Distinct();
            List<double> dealBalanceList = new List<double>();
            List<double> dealSplitBalanceList = new List<double>();
            foreach (var d in groupByDic)
            {
                var l = d.ToList();
                if (null != l && 0 < l.Count)
                {
                    if (1 == l.Count)
                    {
                        dealBalanceList.Add(l[0].DealBalance);
                        dealSplitBalanceList.Add(l[0].TotalDealBalance);
                    }
                    else
                    {
                        int maxIndexDailyModify = (from x in l select x.IndexDailyModify).Max();
                        var t = (from x in l
                                 where x.IndexDailyModify == maxIndexDailyModify
                                 select x).Distinct().ToList();
                        if (null != t && 1 == t.Count)
                        {
                            dealBalanceList.Add(t[0].DealBalance);
                            dealSplitBalanceList.Add(t[0].TotalDealBalance);
                        }
                    }
                }
            }
            return dealBalanceList.Sum() + dealSplitBalanceList.Sum();
        }

        /// <summary>
        /// 成交均价=成交金额/成交数量
        /// </summary>
        private double _dealAvgPrice;
        /// <summary>
        /// 成交均价
        /// </summary>
        public double DealAvgPrice
        {
            get
            {
                return _dealAvgPrice;
            }
        }
        /// <summary>
        /// 设置_dealAvgPrice
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double setDealAvgPrice()
        {
            // Reads DealAmount, Direction and DealBalance from stored fields, so SetValue must
            // fill those first; a DealAmount that InsComm.DoubleEqualZero treats as zero returns
            // 0.0 before any division.
            if (InsComm.DoubleEqualZero(DealAmount))
            {
                return 0.0;
            }

            double dealbal = 0.0;
            // For Direction 5 or 6 the deal balance is rebuilt from deal reports instead of using
            // DealBalance.
            if (5 == this.Direction || 6 == this.Direction)
            {
                List<ISpotRealdealCache> realdealList = new List<ISpotRealdealCache>();

                //考虑换手转让的情况，每条指令只取最新的一条
                var groupByDic = (from x in CacheItemList
                                  group x by x.InsId).ToList().Distinct();
                // Parent cache records are reduced to one InsId per instruction under the
                // latest-IndexDailyModify rule; an InsId whose highest value is shared by several
                // records is skipped and its reports are not fetched.
                List<int> insIdList = new List<int>();
                foreach (var d in groupByDic)
                {
                    var l = d.ToList();
                    if (null != l && 0 < l.Count)
                    {
                        if (1 == l.Count)
                        {
                            insIdList.Add(l[0].InsId);
                        }
                        else
                        {
                            int maxIndexDailyModify = (from x in l select x.IndexDailyModify).Max();
                            var t = (from x in l
                                     where x.IndexDailyModify == maxIndexDailyModify
                                     select x).Distinct().ToList();
                            if (null != t && 1 == t.Count)
                            {
                                insIdList.Add(t[0].InsId);
                            }
                        }
                    }
                }

                foreach (int insId in insIdList)
                {
                    // Get5 is called once per chosen InsId on the IClientCacheReader from
                    // BRITEREX.Cache.EquityCache, a different reader from the aliased one used
                    // elsewhere; null or empty results are skipped.
                    List<ISpotRealdealCache> realdeals = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotRealdeal.Get5(insId);
                    if (null != realdeals && 0 < realdeals.Count)
                    {
                        realdealList.AddRange(realdeals);
                    }
                }

                // No reports at all give 0.0 even though DealAmount is non-zero.
                if (0 == realdealList.Count)
                {
                    return 0.0;
                }

                // 按成交回报的价格*数量求成交金额
                dealbal = realdealList.Sum(temp => temp.DealPrice * temp.DealAmount);
            }
            else
            {
                // Other directions reuse the stored DealBalance total.
                dealbal = this.DealBalance;
            }

            // Example: reports of 100 at 99.5 and 100 at 100.5 with DealAmount 200 give (9950 +
            // 10050) / 200 = 100.0; the helper receives 3 as its third argument.
            return NumberHelper.DoubleDivision(dealbal,
                                                          DealAmount, 3);
        }

        /// <summary>
        /// 成交进度，这里是按金额来算的
        /// </summary>
        private int _dealRatio;
        /// <summary>
        /// 成交进度，这里是按金额来算的
        /// </summary>
        public int DealRatio
        {
            get
            {
                return _dealRatio;
            }
        }
        /// <summary>
        /// 设置_dealRatio
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int setDealRatio()
        {
            // Quantities are used whenever InsAmount is non-zero; balances only when InsAmount is
            // zero, and 0 when both totals are zero.
            if (InsComm.DoubleEqualZero(InsAmount))
            {
                if (!InsComm.DoubleEqualZero(InsBalance))
                {
                    // Example: InsBalance 5000 and DealBalance 2500 give 50; the int cast
                    // truncates, so 99.9 percent shows as 99.
                    int balanceRatio = (int)((DealBalance / InsBalance) * 100.0);
                    if (0 == balanceRatio)
                    {
                        // A positive but tiny deal balance that truncates to 0 is shown as 1.
                        if (DealBalance > 0.0)
                        {
                            return 1;
                        }
                    }
                    return balanceRatio;
                }
                return 0;
            }
            // Example: InsAmount 1000 and DealAmount 4 give 0.4, truncated to 0 and then raised to
            // 1 below; results above 100 are not capped.
            int ratio = (int)((DealAmount / InsAmount) * 100.0);
            if (0 == ratio)
            {
                if (DealAmount > 0.0)
                {
                    return 1;
                }
            }
            return ratio;
        }

        /// <summary>
        /// 委托状态（全部、未委托，部分委托，全部委托）
        /// </summary>
        private string _newEntrustStatus = "";
        /// <summary>
        /// 委托状态
        /// </summary>
        public string NewEntrustStatus
        {
            get
            {
                return _newEntrustStatus;
            }
        }
        /// <summary>
        /// 设置_newEntrustStatus
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setNewEntrustStatus()
        {
            // Starts from code "100300" and replaces it only in the listed branches; the chosen
            // code is looked up in dictionary 710050 for display.
            string status = "100300";
            // Example: InsAmount 1000 with EntrustAmount 400 gives "100302", 1000 or more gives
            // "100303", 0 keeps "100300"; a negative EntrustAmount not near zero matches no branch
            // and also keeps "100300".
            if (!InsComm.DoubleEqualZero(InsAmount))
            {
                if (InsComm.DoubleEqualZero(EntrustAmount))
                {
                    status = "100300";
                }
                else if (EntrustAmount > 0.0 && EntrustAmount < InsAmount)
                {
                    status = "100302";
                }
                else if (EntrustAmount >= InsAmount)
                {
                    status = "100303";
                }
            }
            else
            {
                // This branch runs whenever InsAmount is zero, even if InsBalance is zero too;
                // then any positive EntrustBalance satisfies the last comparison and gives
                // "100303".
                if (InsComm.DoubleEqualZero(EntrustBalance))
                {
                    status = "100300";
                }
                else if (EntrustBalance > 0.0 && EntrustBalance < InsBalance)
                {
                    status = "100302";
                }
                else if (EntrustBalance >= InsBalance)
                {
                    status = "100303";
                }
            }
            // SubDicName of the chosen code is what the grid shows.
            return GContext.Get<IClientCacheReader>().Dictionary.GetPK(710050, status, false).SubDicName;
        }

        /// <summary>
        /// 委托进度
        /// </summary>
        private int _entrustRatio;
        /// <summary>
        /// 委托进度
        /// </summary>
        public int EntrustRatio
        {
            get
            {
                return _entrustRatio;
            }
        }
        /// <summary>
        /// 设置_entrustRatio
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int setEntrustRatio()
        {
            // Mirrors setDealRatio with entrust totals: quantity-based unless InsAmount is zero,
            // balance-based if only InsBalance is non-zero, 0 when both are zero.
            if (InsComm.DoubleEqualZero(InsAmount))
            {
                if (!InsComm.DoubleEqualZero(InsBalance))
                {
                    // Example: InsBalance 8000 and EntrustBalance 2000 give 25.
                    int br = (int)((EntrustBalance / InsBalance) * 100.0);
                    if (0 == br)
                    {
                        if (EntrustBalance > 0.0)
                        {
                            return 1;
                        }
                    }
                    return br;
                }
                return 0;
            }
            // Example: InsAmount 500 and EntrustAmount 250 give 50; EntrustAmount 1 gives 0.2,
            // truncated to 0, then lifted to 1 below.
            int ratio = (int)((EntrustAmount / InsAmount) * 100.0);
            if (0 == ratio)
            {
                if (EntrustAmount > 0.0)
                {
                    return 1;
                }
            }
            return ratio;
        }

        /// <summary>
        /// 取消委托操作员
        /// </summary>
        private string _cancelOperator = "";
        /// <summary>
        /// 取消委托操作员
        /// </summary>
        public string CancelOperator
        {
            get
            {
                return _cancelOperator;
            }
        }
        /// <summary>
        /// 设置_cancelOperator
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setCancelOperator()
        {
            string iv = "";
            // Compares values already held by the Detail rows; every Detail entry must be an
            // InsViewModel or the cast throws InvalidCastException.
            int isSame = isMixing(this.Detail, entity => ((InsViewModel)entity).CancelOperator, ref iv);
            if (0 == isSame)
            {
                return I18N.Common.Nothing;
            }
            else if (1 == isSame)
            {
                // A shared value is shown as is, without getValue, so a shared empty string stays
                // empty instead of becoming Nothing.
                return iv;
            }
            else
            {
                return I18N.Common.LotsName;
            }
        }

        /// <summary>
        /// 指定人
        /// </summary>
        private string _directOperator = "";
        /// <summary>
        /// 指定人
        /// </summary>
        public string DirectOperator
        {
            get
            {
                return _directOperator;
            }
        }
        /// <summary>
        /// 设置_directOperator
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setDirectOperator()
        {
            // Only the first cache record's DirectOperator is resolved, with no mixing check; an
            // empty list gives the empty string rather than Nothing.
            if (CacheItemList.Count >= 1)
            {
                IOperatorCache operatorCache = GContext.Get<IClientCacheReader>().Operator.GetPK(CacheItemList[0].DirectOperator, false);
                if (null == operatorCache || operatorCache.IsNull())
                {
                    return I18N.Common.Nothing;
                }
                else
                {
                    return getValue(operatorCache.OperatorName);
                }
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// 交易协助人
        /// </summary>
        private string _tradeOperator = "";
        /// <summary>
        /// 交易协助人
        /// </summary>
        public string TradeOperator
        {
            get
            {
                return _tradeOperator;
            }
        }
        /// <summary>
        /// 设置_tradeOperator
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setTradeOperator()
        {
            int isSame = 0;
            // Here isSame receives the shared TradeOperator id and tradeOperator holds the 0, 1 or
            // 2 result of isMixing.
            int tradeOperator = isMixing(CacheItemList, entity => entity.TradeOperator, ref isSame);
            if (0 == tradeOperator)
            {
                return I18N.Common.Nothing;
            }
            else if (1 == tradeOperator)
            {
                // The shared id is resolved through the client operator cache; missing entries and
                // blank names both become Nothing.
                IOperatorCache operatorCache = GContext.Get<IClientCacheReader>().Operator.GetPK(isSame, false);
                if (null == operatorCache || operatorCache.IsNull())
                {
                    return I18N.Common.Nothing;
                }
                else
                {
                    return getValue(operatorCache.OperatorName);
                }
            }
            else
            {
                return I18N.Common.LotsName;
            }
        }

        /// <summary>
        /// 委托分配操作员
        /// </summary>
        private string _distributeOperator = "";
        /// <summary>
        /// 委托分配操作员
        /// </summary>
        public string DistributeOperator
        {
            get
            {
                return _distributeOperator;
            }
        }
        /// <summary>
        /// 设置_distributeOperator
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setDistributeOperator()
        {
            string distributeOperator = "";
            // Same Detail-based pattern as setCancelOperator, applied to DistributeOperator.
            int isSame = isMixing(this.Detail, entity => ((InsViewModel)entity).DistributeOperator, ref distributeOperator);
            if (0 == isSame)
            {
                return I18N.Common.Nothing;
            }
            else if (1 == isSame)
            {
                return distributeOperator;
            }
            else
            {
                return I18N.Common.LotsName;
            }
        }

        /// <summary>
        /// 上板块类型名称
        /// </summary>
        private string _boardBlockType = "";
        /// <summary>
        /// 上板块类型名称
        /// </summary>
        public string BoardBlockType
        {
            get
            {
                return _boardBlockType;
            }
        }
        /// <summary>
        /// 设置_boardBlockType
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setBoardBlockTypeName()
        {
            string dummy = "";
            // Same Detail-based pattern; the value stored in dummy is what is displayed when every
            // row agrees.
            int isSame = this.isMixing(this.Detail, entity => ((InsViewModel)entity).BoardBlockType, ref dummy);
            if (0 == isSame)
            {
                return I18N.Common.Nothing;
            }
            else if (1 == isSame)
            {
                return dummy;
            }
            else
            {
                return I18N.Common.LotsName;
            }
        }

        /// <summary>
        /// 未委托数量 
        /// = 指令总数量-总委托数量
        /// </summary>
        private double _unEntrustAmount;
        /// <summary>
        /// 未委托数量
        /// </summary>
        public double UnEntrustAmount
        {
            get
            {
                return _unEntrustAmount;
            }
        }
        /// <summary>
        /// 设置_unEntrustAmount
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double setUnEntrustAmount()
        {
            // Recomputes both totals instead of reading _insAmount and _entrustAmount, so its
            // place in SetValue does not matter.
            if (null == InsStockList || 0 == InsStockList.Count)
            {
                return 0.0;
            }

            // Example: InsAmount 1000 and EntrustAmount 150 give 850; the result goes below zero
            // when more was entrusted than instructed.
            return setInsAmount() - setEntrustAmount();
        }

        /// <summary>
        /// 当日委托余额
        /// </summary>
        private double _todayEntrustBalance;
        /// <summary>
        /// 当日委托余额
        /// </summary>
        public double TodayEntrustBalance
        {
            get
            {
                return _todayEntrustBalance;
            }
        }
        /// <summary>
        /// 设置_todayEntrustBalance
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double setTodayEntrustBalance()
        {
            // Sums each chosen record's EntrustBalance only, without TotalEntrustBalance, under
            // the same latest-IndexDailyModify rule.
            if (null == InsStockList || 0 == InsStockList.Count)
            {
                return 0.0;
            }

            //考虑换手转让的情况，只有一条指令，后面的数据都参照修改前的
            var groupByDic = (from x in InsStockList
                              group x by x.InsId).ToList().Distinct();
            List<double> entrustBalanceList = new List<double>();
            foreach (var d in groupByDic)
            {
                var l = d.ToList();
                if (null != l && 0 < l.Count)
                {
                    if (1 == l.Count)
                    {
                        entrustBalanceList.Add(l[0].EntrustBalance);
                    }
                    else
                    {
                        int maxIndexDailyModify = (from x in l select x.IndexDailyModify).Max();
                        var t = (from x in l
                                 where x.IndexDailyModify == maxIndexDailyModify
                                 select x).Distinct().ToList();
                        if (null != t && 1 == t.Count)
                        {
                            entrustBalanceList.Add(t[0].EntrustBalance);
                        }
                    }
                }
            }
            return entrustBalanceList.Sum();
        }

        /// <summary>
        /// 未成交数量
        /// =（总委托数量-总成交数量）
        /// </summary>
        private double _unDealAmount;
        /// <summary>
        /// 未成交数量
        /// </summary>
        public double UnDealAmount
        {
            get
            {
                return _unDealAmount;
            }
        }
        /// <summary>
        /// 设置_unDealAmount
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double setUnDealAmount()
        {
            if (null == InsStockList || 0 == InsStockList.Count)
            {
                return 0.0;
            }
            // Example: EntrustAmount 150 and DealAmount 120 give 30; both totals are recomputed
            // here rather than read from fields.
            return setEntrustAmount() - setDealAmount();
        }

        /// <summary>
        /// 当日成交余额
        /// </summary>
        private double _todayDealBalance;
        /// <summary>
        /// 当日成交余额
        /// </summary>
        public double TodayDealBalance
        {
            get
            {
                return _todayDealBalance;
            }
        }
        /// <summary>
        /// 设置_todayDealBalance
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double setTodayDealBalance()
        {
            // Sums each chosen record's DealBalance only, without TotalDealBalance.
            if (null == InsStockList || 0 == InsStockList.Count)
            {
                return 0.0;
            }

            //考虑换手转让的情况，只有一条指令，后面的数据都参照修改前的
            var groupByDic = (from x in InsStockList
                              group x by x.InsId).ToList().Distinct();
            List<double> dealBalanceList = new List<double>();
            foreach (var d in groupByDic)
            {
                var l = d.ToList();
                if (null != l && 0 < l.Count)
                {
                    if (1 == l.Count)
                    {
                        dealBalanceList.Add(l[0].DealBalance);
                    }
                    else
                    {
                        int maxIndexDailyModify = (from x in l select x.IndexDailyModify).Max();
                        var t = (from x in l
                                 where x.IndexDailyModify == maxIndexDailyModify
                                 select x).Distinct().ToList();
                        if (null != t && 1 == t.Count)
                        {
                            dealBalanceList.Add(t[0].DealBalance);
                        }
                    }
                }
            }
            return dealBalanceList.Sum();
        }

        /// <summary>
        /// 对家交易商代码
        /// </summary>
        private string _rivalCompanycode = "";
        /// <summary>
        /// 对家交易商代码
        /// </summary>
        public string RivalCompanycode
        {
            get
            {
                return _rivalCompanycode;
            }
        }
        /// <summary>
        /// 设置_rivalCompanycode
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setRivalCompanycode()
        {
            string rivalCompanycode = "";
            // Same Detail-based pattern as setCancelOperator; a shared value is returned
            // unchanged.
            int isSame = isMixing(this.Detail, entity => ((InsViewModel)entity).RivalCompanycode, ref rivalCompanycode);
            if (0 == isSame)
            {
                return I18N.Common.Nothing;
            }
            else if (1 == isSame)
            {
                return rivalCompanycode;
            }
            else
            {
                return I18N.Common.LotsName;
            }
        }

        /// <summary>
        /// 对家交易商名称
        /// </summary>
        private string _rivalCompany = "";
        /// <summary>
        /// 对家交易商名称
        /// </summary>
        public string RivalCompany
        {
            get
            {
                return _rivalCompany;
            }
        }
        /// <summary>
        /// 设置_rivalCompany
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setRivalCompany()
        {
            string rivalCompany = "";
            // Same pattern for RivalCompany; mixed rows show LotsName.
            int isSame = isMixing(this.Detail, entity => ((InsViewModel)entity).RivalCompany, ref rivalCompany);
            if (0 == isSame)
            {
                return I18N.Common.Nothing;
            }
            else if (1 == isSame)
            {
                return rivalCompany;
            }
            else
            {
                return I18N.Common.LotsName;
            }
        }

        /// <summary>
        /// 对家交易员代码
        /// </summary>
        private string _rivalTraderode = "";
        /// <summary>
        /// 对家交易员代码
        /// </summary>
        public string RivalTraderode
        {
            get
            {
                return _rivalTraderode;
            }
        }
        /// <summary>
        /// 设置_rivalTraderode
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setRivalTraderode()
        {
            string rivalTraderode = "";
            // Same pattern for RivalTraderode.
            int isSame = isMixing(this.Detail, entity => ((InsViewModel)entity).RivalTraderode, ref rivalTraderode);
            if (0 == isSame)
            {
                return I18N.Common.Nothing;
            }
            else if (1 == isSame)
            {
                return rivalTraderode;
            }
            else
            {
                return I18N.Common.LotsName;
            }
        }

        /// <summary>
        /// 对家交易员名称 
        /// </summary>
        private string _rivalTrader = "";
        /// <summary>
        /// 对家交易员名称
        /// </summary>
        public string RivalTrader
        {
            get
            {
                return _rivalTrader;
            }
        }
        /// <summary>
        /// 设置_rivalTrader
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setRivalTrader()
        {
            string rivalTrader = "";
            // Same pattern for RivalTrader; an empty Detail list shows Nothing.
            int isSame = isMixing(this.Detail, entity => ((InsViewModel)entity).RivalTrader, ref rivalTrader);
            if (0 == isSame)
            {
                return I18N.Common.Nothing;
            }
            else if (1 == isSame)
            {
                return rivalTrader;
            }
            else
            {
                return I18N.Common.LotsName;
            }
        }

        /// <summary>
        /// 交易编号
        /// </summary>
        private string _engagedNo = "";
        /// <summary>
        /// 交易编号
        /// </summary>
        public string EngagedNo
        {
            get
            {
                return _engagedNo;
            }
        }
        /// <summary>
        /// 设置_engagedNo
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setEngagedNo()
        {
            string engagedNo = "";
            // Same pattern for EngagedNo.
            int isSame = isMixing(this.Detail, entity => ((InsViewModel)entity).EngagedNo, ref engagedNo);
            if (0 == isSame)
            {
                return I18N.Common.Nothing;
            }
            else if (1 == isSame)
            {
                return engagedNo;
            }
            else
            {
                return I18N.Common.LotsName;
            }
        }

        /// <summary>
        /// 开平标志
        /// </summary>
        private string _operFlag = "";
        /// <summary>
        /// 开平标志
        /// </summary>
        public string OperFlag
        {
            get
            {
                return _operFlag;
            }
        }
        /// <summary>
        /// 设置_operFlag
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setOperFlag()
        {
            string operFlag = "";
            // Same pattern for OperFlag.
            int isSame = isMixing(this.Detail, entity => ((InsViewModel)entity).OperFlag, ref operFlag);
            if (0 == isSame)
            {
                return I18N.Common.Nothing;
            }
            else if (1 == isSame)
            {
                return operFlag;
            }
            else
            {
                return I18N.Common.LotsName;
            }
        }

        /// <summary>
        /// 匿名成交方式
        /// </summary>
        private string _szBondTradeMethod = "";
        /// <summary>
        /// 匿名成交方式
        /// </summary>
        public string SzBondTradeMethod
        {
            get
            {
                return _szBondTradeMethod;
            }
        }
        /// <summary>
        /// 设置_szBondTradeMethod
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string setSzBondTradeMethod()
        {
            string szBondTradeMethod = "";
            // Same pattern for SzBondTradeMethod, the last column filled by SetValue.
            int isSame = isMixing(this.Detail, entity => ((InsViewModel)entity).SzBondTradeMethod, ref szBondTradeMethod);
            if (0 == isSame)
            {
                return I18N.Common.Nothing;
            }
            else if (1 == isSame)
            {
                return szBondTradeMethod;
            }
            else
            {
                return I18N.Common.LotsName;
            }
        }
        #endregion

        /// <summary>
        /// 本指令包含的的子证券指令列表
        /// </summary>
        public List<IEquityInsStockCache> InsStockList
        {
            get
            {
                // Returns the base class's ChildCacheList itself, so every summary reading
                // InsStockList sees that same list.
                return ChildCacheList;
            }
        }

        /// <summary>
        /// 判断是否需要合并单子指令
        /// </summary>
        /// <typeparam name="TEntity">换手下，一条指令会拆分成多条</typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="items">拆分的多行</param>
        /// <param name="key">要进行判断的字段</param>
        /// <param name="firstValue">判断主键</param>
        /// <returns>判断类型 0 为空  1 为单个  2 为合并</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int isMixing<TEntity, TValue>(IList<TEntity> items, Func<TEntity, TValue> key, ref TValue firstValue)
        {
            // Returns 0 for no items, 1 when every key equals the first, and 2 at the first key
            // that differs; firstValue ends as the first item's key, or default when items is
            // empty.
            firstValue = default(TValue);
            TValue nextValue;
            nextValue = default(TValue);
            int count = 0;
            for (int i = 0; i < items.Count; i++)
            {
                TEntity entity = items[i];
                nextValue = key(entity);
                if (0 == i)
                {
                    firstValue = nextValue;
                    count++;
                }
                else
                {
                    // Example: keys 3, 3, 4 give count 1 at i=0, no change at i=1, then count 2
                    // and a stop at i=2; equality uses the value's Equals, so strings compare by
                    // content and ints by value.
                    if (!nextValue.Equals(firstValue))
                    {
                        count++;
                        break;
                    }
                }
            }
            return count;
        }

        /// <summary>
        /// 判断一个string型的字段是否为空，为空则显示“--”
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getValue(string value)
        {
            // Null, empty and whitespace-only text all become Nothing; any other value is returned
            // unchanged.
            if (String.IsNullOrWhiteSpace(value))
            {
                return I18N.Common.Nothing;
            }
            return value;
        }

        #region 实现 ITreeModel

        /// <summary>
        /// 实现ITreeModel.SetValue
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetValue()
        {
            // Must run after CacheItemList, ChildCacheList and Detail hold the current records,
            // since the public properties read the fields filled here; no value is refreshed
            // unless this method runs.
            setIsNewIns();
            this._insStatus = setInsStatus();
            this._insStatusName = setInsStatusName();
            this._fundName = setFundName();
            this._assetName = setAssetName();
            this._market = setMarket();
            this._reportCode = setReportCode();
            this._stockName = setStockName();
            this._entrustDirection = setEntrustDirection();
            this._direction = setDirection();
            this._insAmount = setInsAmount();
            this._insPrice = setInsPrice();
            this._insBalance = setInsBalance();
            this._todayEntrustAmount = setTodayEntrustAmount();
            this._entrustAmount = setEntrustAmount();
            this._entrustBalance = setEntrustBalance();
            this._todayDealAmount = setTodayDealAmount();
            this._dealAmount = setDealAmount();
            this._dealBalance = setDealBalance();
            // setDealAvgPrice, setDealRatio, setNewEntrustStatus and setEntrustRatio read the
            // direction, amount and balance fields stored above, so moving them earlier would use
            // values from the previous refresh.
            this._dealAvgPrice = setDealAvgPrice();
            this._dealRatio = setDealRatio();
            this._newEntrustStatus = setNewEntrustStatus();
            this._entrustRatio = setEntrustRatio();
            this._cancelOperator = setCancelOperator();
            this._directOperator = setDirectOperator();
            this._tradeOperator = setTradeOperator();
            this._distributeOperator = setDistributeOperator();
            this._insTargetValue = setInsTargetValue();
            this._insTargetType = setInsTargetType();
            this._boardBlockType = setBoardBlockTypeName();
            // These differences recompute their inputs, so their position in the sequence is free.
            this._unEntrustAmount = this.setUnEntrustAmount();
            this._todayEntrustBalance = this.setTodayEntrustBalance();
            this._unDealAmount = this.setUnDealAmount();
            this._todayDealBalance = this.setTodayDealBalance();
            this._rivalCompanycode = this.setRivalCompanycode();
            this._rivalCompany = this.setRivalCompany();
            this._rivalTraderode = this.setRivalTraderode();
            this._rivalTrader = this.setRivalTrader();
            this._engagedNo = this.setEngagedNo();
            this._operFlag = this.setOperFlag();
            this._szBondTradeMethod = this.setSzBondTradeMethod();
        }

        #endregion
    }
}

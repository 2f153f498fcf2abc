/*
 * Presents one instruction as a tree row and a detail record, turning the instruction cache item
 * and the first row of its child security list into display text and figures. Most properties read
 * element 0 of that child list and return a placeholder such as "--", an empty string or 0 when
 * the list is empty. Names, statuses and labels come from lookups in the client cache readers
 * obtained through GContext. Fund, asset, combination, operator, stock and bond counterparty
 * records are held in private fields and fetched again only when missing or reported null.
 * Quantities for rows that CommFunc.NeedEntrustByCombo flags are divided by the ETF report unit
 * from EtfCache2, and the ratio and status properties build on those converted amounts.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.GlobalContext;
using BRITEREX.Menu.Ins.Common;
using BRITEREX.BizControlWF.GridControls;


namespace BRITEREX.Menu.Ins.Bond
{
    /// <summary>
    /// 指令主界面数据集.
    /// </summary>
    public class InsViewModel : ChildCacheTreeModelForEquity<IEquityInsCache, IEquityInsStockCache>, IInsViewModel
    {
        /// <summary>
        /// Lookup results filled on demand. Each property that owns one of these fields fetches it
        /// again only when the field is null or IsNull() reports true, so a valid record stays in
        /// place for the life of this view model instead of being fetched on every read.
        /// </summary>
        private IFundCache localFundCache;
        private IAssetCache localAssetCache;
        private ICombiCache localCombiCache;
        private IOperatorCache localCancelOperatorCache; // 指令撤销人缓存
        private IOperatorCache localDirectOperatorCache; // 指令下达人缓存
        private IOperatorCache localTradeOperatorCache; // 指令执行人缓存
        private IEquityInsOperationCache localCancelOperationCache; // 指令撤销操作缓存
        private IEtfBaseInfoQueryCache _etfCache2;//etf缓存
        private IStockCache localStockCache;
        private IBondFixedCodeCache loaclBondFixedCodeCache;
        private IBondTradeInfoCache loaclBondTradeInfoCache;

        /// <summary>
        /// 指令撤销操作缓存
        /// </summary>
        private IEquityInsOperationCache cancelOperationCacheGet()
        {
            // Searches only when nothing is held yet or the held record reports IsNull, so once an
            // operation of type '3' is found it is reused. List.Find returns the first match in
            // list order, not the newest by serial number.
            if (localCancelOperationCache == null || localCancelOperationCache.IsNull())
            {
                localCancelOperationCache = InsOperationList.Find(temp => temp.InsOpType == '3');
            }

            return localCancelOperationCache;
        }

        /// <summary>
        ///指令分发操作缓存
        /// </summary>
        private IEquityInsOperationCache distributeOperationCacheGet()
        {
            // Unlike the cancel lookup, this is not cached. Every call keeps the operations of
            // type '4', orders them by SerialNo and takes the last, so the highest serial wins:
            // for serials 2, 7 and 5, the operation with 7 is returned. No match gives null.
            IEquityInsOperationCache distributeOperation = InsOperationList.Where(temp => temp.InsOpType == '4').OrderBy(temp => temp.SerialNo).LastOrDefault();
            return distributeOperation;
        }

        #region [for 逻辑控制]
        /// <summary>
        /// 指令股票列表
        /// </summary>
        /// <value>The ins list.</value>
        [DisplayName("指令证券列表")]
        [Browsable(false)]
        public List<IEquityInsStockCache> InsStockList
        {
            // Returns the base class's child list. Properties in this class read only its first
            // element and use it as the instruction's security row.
            get { return this.ChildCacheList; }
        }
        /// <summary>
        /// 指令操作列表.
        /// </summary>
        [Browsable(false)]
        [DisplayName("指令操作列表")]
        public List<IEquityInsOperationCache> InsOperationList
        {
            // Not cached. Each access queries the equity client cache reader by InsId, so the
            // cancel and distribute lookups above always filter the current operation list.
            get { return GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().EquityInsOperation.Get1(CacheItem.InsId); }
        }

        /// <summary>
        /// 主键
        /// </summary>
        public override string PrimaryKey
        {
            // Joins batch serial, instruction id and daily modify index with slashes. For example,
            // batch 12, id 345 and index 0 give "12/345/0", so two rows that differ only in daily
            // modify index still get distinct keys.
            get { return string.Format("{0}/{1}/{2}", this.CacheItem.InsBatchSerialNo, this.CacheItem.InsId, this.CacheItem.IndexDailyModify); }
        }

        /// <summary>
        /// 父级主键
        /// </summary>
        public override string ParentKey
        {
            // Only the batch serial number, so every instruction in one batch reports the same
            // parent key, which matches the first segment of its own primary key.
            get { return this.CacheItem.InsBatchSerialNo.ToString(); }
        }

        /// <summary>
        /// 指令批号
        /// </summary>
        /// <value>The ins batch no.</value>
        [InsDetailAttribute(true, "指令批号", true)]
        public int InsBatchSerialNo
        {
            get { return this.CacheItem.InsBatchSerialNo; }
        }

        /// <summary>
        /// 每日修改序号
        /// </summary>
        /// <value>The index daily modify.</value>
        public int IndexDailyModify
        {
            get { return this.CacheItem.IndexDailyModify; }
        }

        /// <summary>
        /// 市场
        /// </summary>
        /// <value>The market.</value>
        [InsDetailAttribute(true, "交易市场", true)]
        public string Market
        {
            get
            {
                // With no security row there is no market number to look up, so the placeholder is
                // returned instead of indexing an empty list.
                if (this.InsStockList == null || this.InsStockList.Count == 0)
                {
                    return "--";
                }
                return GContext.Get<BRITEREX.Cache.IClientCacheReader>().Market.GetPK(this.InsStockList[0].MarketNo, false).MarketName;
            }
        }

        /// <summary>
        /// 指令下达人
        /// </summary>
        /// <value>The direct operator.</value>
        [InsDetailAttribute(true, "下达人", true)]
        public string DirectOperator
        {
            get
            {
                // DirectOperatorCache loads the operator once per view model, and GetDisplayText
                // receives "--" as its fallback text.
                return InsComm.GetDisplayText(DirectOperatorCache.OperatorName, "--");
            }
        }

        [InsDetailAttribute(true, "撤销时间", true)]
        public string CancelDateTime
        {
            get
            {
                // Cancel time comes from the cached type '3' operation, and "--" is shown when
                // there is none. Otherwise the text is the date as yyyy-MM-dd, the literal "(批)",
                // a vertical bar, then the time as HH:mm:ss.
                IEquityInsOperationCache temp = cancelOperationCacheGet();
                if (temp == null || temp.IsNull())
                    return "--";
                return string.Format("{0}(批)|{1}", temp.OperateDate.ToString("yyyy-MM-dd"), temp.OperateTime.ToString("HH:mm:ss"));
            }
        }

        /// <summary>
        /// 成交状态
        /// </summary>
        [InsDetailAttribute(true, "成交状态", true)]
        public string DealStatus
        {
            get
            {
                // Starts at the first status code so that a case matching no branch still
                // resolves, such as a negative deal amount below the instruction amount. With
                // InsAmount 1000, a DealAmount of 0 gives the first code, 400 gives the second,
                // and 1000 or more gives the third. Both figures are the ETF-converted values when
                // the row is traded by combination.
                string type = "2031008001";
                if (InsComm.DoubleEqualZero(this.DealAmount))
                {
                    type = "2031008001";
                }
                else if (this.DealAmount > 0 && this.DealAmount < this.InsAmount)
                {
                    type = "2031008002";
                }
                else if (this.DealAmount >= this.InsAmount)
                {
                    type = "2031008003";
                }

                // The chosen code is resolved to its display name in dictionary 310008.
                return GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(310008, type, false).SubDicName;
            }
        }

        /// <summary>
        /// 指令序号
        /// </summary>
        [InsDetailAttribute(true, "指令序号", true)]
        public int InsId
        {
            get { return this.CacheItem.InsId; }
        }

        public string InsType
        {
            get
            {
                // The instruction type character is converted to a string and used as the key in
                // dictionary 310013.
                return GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(310013,
                    this.CacheItem.InsType.ToString(), false).SubDicName;
            }
        }

        /// <summary>
        /// 证券名称
        /// </summary>
        [InsDetailAttribute(true, "证券名称", true)]
        public string StockName
        {
            get
            {
                if (this.InsStockList == null || this.InsStockList.Count == 0)
                {
                    return "--";
                }

                // The name comes from the stock cache, keyed by the first row's report code and
                // market number.
                return GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(this.InsStockList[0].ReportCode, this.InsStockList[0].MarketNo, false).StockName;
            }
        }

        /// <summary>
        /// 指令开始日期
        /// </summary>
        /// <value>The ins begin date.</value>
        [InsDetailAttribute(true, "开始日期", true)]
        public string InsBeginDate
        {
            // The begin date is stored as an int. The custom format "0000-00-00" inserts dashes
            // after the fourth and sixth digits of an eight-digit value and pads shorter numbers
            // with leading zeros.
            get { return this.CacheItem.InsBeginDate.ToString("0000-00-00"); }
        }

        [InsDetailAttribute(true, "分发类型", true)]
        public string DistributeStatus
        {
            get
            {
                // The status depends on the latest distribute operation's operator number and the
                // instruction's trade operator. Both positive gives "分发与调仓", a distributor alone
                // gives "分发不调仓", and a trade operator alone gives "直接调仓". No distribute operation,
                // or neither value positive, gives "未分发".
                IOperatorCache temp = this.DistributeOperatorCache;
                if (temp == null)
                {
                    return "未分发";
                }
                else if (temp.OperatorNo > 0 && this.CacheItem.TradeOperator > 0)
                {
                    return "分发与调仓";
                }
                else if (temp.OperatorNo > 0 && this.CacheItem.TradeOperator <= 0)
                {
                    return "分发不调仓";
                }
                else if (temp.OperatorNo <= 0 && this.CacheItem.TradeOperator > 0)
                {
                    return "直接调仓";
                }
                return "未分发";
            }
        }

        /// <summary>
        /// 成交数量
        /// </summary>
        [InsDetailAttribute(true, "成交数量", true)]
        public double DealAmount
        {
            get
            {
                if (this.InsStockList == null || this.InsStockList.Count == 0)
                {
                    return 0;
                }
                // Rows flagged by NeedEntrustByCombo are counted in ETF report units: DealAmount
                // 30000 plus TotalDealAmount 70000, with EtfReportUnit 100000, gives 1. A missing
                // ETF record or a zero unit returns 0 before any division takes place.
                if (CommFunc.NeedEntrustByCombo(this.InsStockList[0].StockType, this.InsStockList[0].EntrustDirection))
                {
                    if (this.EtfCache2 == null || this.EtfCache2.IsNull() || this.EtfCache2.EtfReportUnit == 0)
                    {
                        return 0;
                    }
                    return (this.InsStockList[0].DealAmount + this.InsStockList[0].TotalDealAmount) / this.EtfCache2.EtfReportUnit;
                }
                return this.InsStockList[0].DealAmount + this.InsStockList[0].TotalDealAmount;
            }
        }

        /// <summary>
        /// 待下单数量
        /// </summary>
        public double UnDealAmount
        {
            get
            {
                if (this.InsStockList == null || this.InsStockList.Count == 0)
                {
                    return 0;
                }
                // Both terms pass through the same ETF conversion, so the difference is in the
                // same unit as EntrustAmount.
                return this.EntrustAmount - this.DealAmount;
            }
        }

        /// <summary>
        /// 是否为新股
        /// </summary>
        public bool IsNewIns
        {
            get
            {
                // Checks for a missing cache item, which most properties here do not; only the
                // flag value '1' makes this true.
                if (this.CacheItem == null)
                {
                    return false;
                }
                return this.CacheItem.NewinsFlag == '1';
            }
        }

        /// <summary>
        /// 新股标记
        /// </summary>
        public string IsNewInsText
        {
            get
            {
                if (!this.IsNewIns)
                {
                    return "非新股";
                }
                return "新股";
            }
        }

        /// <summary>
        /// 指令状态
        /// </summary>
        /// <value>The ins status.</value>
        [InsDetailAttribute(true, "指令状态", true)]
        public string InsStatusName
        {
            get
            {
                // The status character is resolved through dictionary 310004. InsStatus below
                // exposes the raw character.
                return GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(310004,
                    this.CacheItem.InsStatus.ToString(), false).SubDicName;
            }
        }

        public char InsStatus
        {
            get { return this.CacheItem.InsStatus; }
        }

        /// <summary>
        /// 指令数量
        /// </summary>
        [InsDetailAttribute("指令数量", "{0:N0}", true, true)]
        public double InsAmount
        {
            get
            {
                if (this.InsStockList == null || this.InsStockList.Count == 0)
                {
                    return 0;
                }
                // Follows the same ETF rule as DealAmount: InsAmount 500000 with EtfReportUnit
                // 100000 gives 5, and a missing record or zero unit gives 0. DealStatus,
                // DealRatio, NewEntrustStatus and UnEntrustAmount all use this converted value.
                if (CommFunc.NeedEntrustByCombo(this.InsStockList[0].StockType, this.InsStockList[0].EntrustDirection))
                {
                    if (this.EtfCache2 == null || this.EtfCache2.IsNull() || this.EtfCache2.EtfReportUnit == 0)
                    {
                        return 0;
                    }
                    return this.InsStockList[0].InsAmount / this.EtfCache2.EtfReportUnit;
                }
                return this.InsStockList[0].InsAmount;
            }
        }

        /// <summary>
        /// 指令结束日期
        /// </summary>
        /// <value>The ins end date.</value>
        [InsDetailAttribute(true, "结束日期", true)]
        public string InsEndDate
        {
            get { return this.CacheItem.InsEndDate.ToString("0000-00-00"); }
        }

        /// <summary>
        /// 指令分发人
        /// </summary>
        /// <value>The direct operator.</value>
        [InsDetailAttribute(true, "分发人", true)]
        public string DistributeOperator
        {
            get
            {
                // A positive operator number shows that operator's name. Operator number 0
                // together with a positive trade operator shows "系统自动分发". Every other case,
                // including having no distribute operation, shows "--".
                IOperatorCache temp = this.DistributeOperatorCache;
                if (temp == null)
                {
                    return "--";
                }

                if (temp.OperatorNo > 0)
                {
                    return temp.OperatorName;
                }
                else
                {
                    if (temp.OperatorNo == 0 && this.CacheItem.TradeOperator > 0)
                    {
                        return "系统自动分发";
                    }
                    return "--";
                }
            }
        }

        /// <summary>
        /// 成交均价
        /// </summary>
        [InsDetailAttribute("成交均价", "{0:N3}", true, true)]
        public double DealAvgPrice
        {
            get
            {
                double balance = 0;
                double amount = 0;

                if (this.InsStockList == null || this.InsStockList.Count == 0)
                {
                    return 0;
                }

                // Directions 5 and 6 are priced from the real-deal records for this instruction.
                // The sum of DealPrice times DealAmount over all records is divided by the first
                // row's DealAmount alone. Deals of 100 at 10.0 and 100 at 10.2 give 2020, which
                // over a row DealAmount of 200 is 10.1.
                if (Direction == 5 || Direction == 6)
                {
                    List<ISpotRealdealCache> realDealList = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotRealdeal.Get5(this.CacheItem.InsId);
                    if (realDealList == null || realDealList.Count == 0)
                        return 0;

                    balance = realDealList.Sum((temp) => temp.DealPrice * temp.DealAmount);
                    amount = this.InsStockList[0].DealAmount;
                }
                else
                {
                    // Other directions divide the combined deal balance by the combined deal
                    // amount, both read straight from the row without ETF conversion.
                    balance = this.InsStockList[0].DealBalance + this.InsStockList[0].TotalDealBalance;
                    amount = this.InsStockList[0].DealAmount + this.InsStockList[0].TotalDealAmount;
                }

                // A zero amount returns 0 before any division is done. The value 3 passed to
                // DoubleDivision matches the three decimals of the {0:N3} display format.
                if (InsComm.DoubleEqualZero(amount))
                {
                    return 0;
                }
                return balance.DoubleDivision(amount, 3);
            }
        }


        /// <summary>
        /// 产品
        /// </summary>
        [InsDetailAttribute(true, "产品", true)]
        public string FundName
        {
            get
            {
                return InsComm.GetDisplayText(this.FundCache.FundName, "--");
            }
        }

        /// <summary>
        /// 指令价格(转换后的显示文本)
        /// </summary>
        [InsDetailAttribute(true, "指令价格", true)]//文本型价格
        public string InsPriceDisplay
        {
            get
            {
                if (this.InsStockList == null || this.InsStockList.Count == 0)
                {
                    return "--";
                }

                // The text form goes through ConvertInsPrice with market, security type and
                // direction. The numeric InsPrice below uses ConvertInsPrices with the same
                // inputs, so the two values come from separate conversions.
                return InsComm.ConvertInsPrice(this.InsStockList[0].MarketNo, this.InsStockList[0].StockType, this.InsStockList[0].EntrustDirection, this.InsStockList[0].InsPrice);

            }
        }


        /// <summary>
        /// 指令价格(转换后的double数值)
        /// </summary>
        [InsDetailAttribute(false, "指令价格", false)]
        public double InsPrice
        {
            get
            {
                if (this.InsStockList == null || this.InsStockList.Count == 0)
                {
                    return 0;
                }

                return InsComm.ConvertInsPrices(this.InsStockList[0].MarketNo, this.InsStockList[0].StockType, this.InsStockList[0].EntrustDirection, this.InsStockList[0].InsPrice);

            }
        }

        /// <summary>
        /// 指令备注
        /// </summary>
        [InsDetailAttribute(true, "指令备注", true)]
        public string Remark
        {
            get { return this.CacheItem.Remark; }
        }
        /// <summary>
        /// 指令分发时间
        /// </summary>
        [InsDetailAttribute(true, "分发时间", true)]
        public string DistributeTime
        {
            get
            {
                // Uses the highest-serial distribute operation, which is not cached, so a later
                // distribution changes this text on the next read. The date and time are joined by
                // a vertical bar.
                IEquityInsOperationCache temp = distributeOperationCacheGet();
                if (temp == null || temp.IsNull())
                    return "--";
                return string.Format("{0}|{1}", temp.OperateDate.ToString("yyyy-MM-dd"), temp.OperateTime.ToString("HH:mm:ss"));
            }
        }

        /// <summary>
        /// 指令目标类型
        /// </summary>
        [InsDetailAttribute(true, "指令目标类型", 300000, true)]
        public string InsTargetType
        {
            get
            {
                // Returns the raw target type as text; no dictionary lookup is done in this
                // getter.
                return CacheItem.InsTargetType.ToString();
            }
        }


        /// <summary>
        /// 所属单元
        /// </summary>
        [InsDetailAttribute(true, "单元", false)]
        public string AssetName
        {
            get
            {
                // AssetCache fetches the asset only when none is held or the held one reports
                // IsNull, and GetDisplayText falls back to "--".
                return InsComm.GetDisplayText(AssetCache.AssetName, "--");
            }
        }

        /// <summary>
        /// 组合名称
        /// </summary>
        [InsDetailAttribute(false, "组合", true)]
        public string CombiName
        {
            get
            {
                // The combination record is loaded once by CombiId, with "--" as the display
                // fallback.
                return InsComm.GetDisplayText(CombiCache.CombiName, "--");
            }
        }

        /// <summary>
        /// 指令金额
        /// </summary>
        [InsDetailAttribute("指令金额", "{0:N2}", true, true)]
        public double InsBalance
        {
            get
            {
                if (this.InsStockList == null || this.InsStockList.Count == 0)
                {
                    return 0;
                }
                // The instruction balance is read as is; unlike the quantities, balances get no
                // ETF conversion.
                return this.InsStockList[0].InsBalance;
            }
        }

        /// <summary>
        /// 指令撤销人
        /// </summary>
        /// <value>The cancel operator.</value>
        [InsDetailAttribute(true, "撤销人", true)]
        public string CancelOperator
        {
            get
            {
                // The operator is loaded from the cached cancel operation. Without one, or when
                // the lookup reports IsNull, "--" is shown.
                IOperatorCache temp = this.CancelOperatorCache;
                if (temp == null || temp.IsNull())
                {
                    return "--";
                }
                return temp.OperatorName;
            }
        }

        /// <summary>
        /// 指令执行人
        /// </summary>
        /// <value>The cancel operator.</value>
        [InsDetailAttribute(true, "执行人", true)]
        public string TradeOperator
        {
            get
            {
                // TradeOperatorCache fetches again when the instruction's trade operator number
                // changes, so a reassigned executor's name appears on the next read.
                return InsComm.GetDisplayText(this.TradeOperatorCache.OperatorName, "--");
            }
        }

        /// <summary>
        /// 指令执行人(通过抛出编号,在ViewModel中做翻译)
        /// </summary>
        public int TradeOperatorNo
        {
            get
            {
                // The raw operator number. DistributeStatus and DistributeOperator treat 0 or
                // below as having no trade operator.
                return CacheItem.TradeOperator;
            }
        }

        /// <summary>
        /// 指令目标值
        /// </summary>
        [InsDetailAttribute("指令目标值", "{0:N2}", true, true)]
        public double InsTargetValue
        {
            get { return this.CacheItem.InstrTargetValue; }
        }


        /// <summary>
        /// 指令委托状态-新
        /// </summary>
        public string NewEntrustStatus
        {
            get
            {
                // Compares by quantity when the instruction has one, and by balance otherwise.
                // With InsAmount 0, InsBalance 1000000 and EntrustBalance 400000, getEntrustStatus
                // returns the second code, and dictionary 710050 then supplies its name. An empty
                // code from getEntrustStatus is passed to the lookup unchanged.
                string type = "2031101";
                if (!InsComm.DoubleEqualZero(this.InsAmount))
                {
                    type = getEntrustStatus(this.EntrustAmount, this.InsAmount);
                }
                else
                {
                    type = getEntrustStatus(this.EntrustBalance, this.InsBalance);
                }
                return GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(710050, type, false).SubDicName;
            }
        }

        /// <summary>
        /// Maps the entrusted figure against the target to a status code. Zero, within tolerance,
        /// gives the first code. A positive value below the target gives the second. A value at or
        /// above the target gives the third. Any other case leaves the empty string.
        /// </summary>
        private string getEntrustStatus(double entrusted, double target)
        {
            string type = "";

            if (InsComm.DoubleEqualZero(entrusted))
            {
                type = "2031101";
            }
            else if (entrusted > 0 && entrusted < target)
            {
                type = "2031102";
            }
            else if (entrusted >= target)
            {
                type = "2031103";
            }

            return type;
        }

        /// <summary>
        /// 指令优先级
        /// </summary>
        [InsDetailAttribute("优先级", true, 310019)]
        public int InsPriority
        {
            get { return this.CacheItem.InsPriority; }
        }

        [InsDetailAttribute(true, "板块类型", true)]
        public string BoardBlockType
        {
            get
            {
                // StockCache indexes the first row, so the list is checked before it is read. A
                // missing stock record yields the name of BoardBlock.Null.
                if (this.InsStockList == null || this.InsStockList.Count == 0 || this.StockCache == null || this.StockCache.IsNull())
                {
                    return BoardBlock.Null.ToString();
                }
                return CommFunc.GetBoardBlockTypeStr(this.StockCache);
            }
        }


        #endregion


        /// <summary>
        /// 报盘代码
        /// </summary>
        public string ReportCode
        {
            get
            {
                if (this.InsStockList == null || this.InsStockList.Count == 0)
                {
                    // Returns string.Empty, not "--", when there is no row. StockCache passes this
                    // property as the report code for its lookup.
                    return string.Empty;
                }

                return this.InsStockList[0].ReportCode;
            }
        }

        public string EntrustDirection
        {
            get
            {
                if (this.InsStockList == null || this.InsStockList.Count == 0)
                {
                    return "--";
                }

                // The direction number is converted to a string key for dictionary 610403.
                return GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(610403,
                        this.InsStockList[0].EntrustDirection.ToString(), false).SubDicName;
            }
        }

        public int Direction
        {
            get
            {
                if (InsStockList == null || InsStockList.Count == 0)
                {
                    // -1 signals that there is no security row. Otherwise the raw direction is
                    // returned, and DealAvgPrice uses it to choose its formula.
                    return -1;
                }
                return this.InsStockList[0].EntrustDirection;
            }

        }

        /// <summary>
        /// 今日委托数量
        /// </summary>
        public double TodayEntrustAmount
        {
            get
            {
                if (this.InsStockList == null || this.InsStockList.Count == 0)
                {
                    return 0;
                }
                // Counts today's figure only, without TotalEntrustAmount, converted to ETF report
                // units under the same rule as DealAmount.
                if (CommFunc.NeedEntrustByCombo(this.InsStockList[0].StockType, this.InsStockList[0].EntrustDirection))
                {
                    if (this.EtfCache2 == null || this.EtfCache2.IsNull() || this.EtfCache2.EtfReportUnit == 0)
                    {
                        return 0;
                    }
                    return this.InsStockList[0].EntrustAmount / this.EtfCache2.EtfReportUnit;
                }
                return this.InsStockList[0].EntrustAmount;
            }
        }

        /// <summary>
        /// 委托数量
        /// </summary>
        public double EntrustAmount
        {
            get
            {
                if (this.InsStockList == null || this.InsStockList.Count == 0)
                {
                    return 0;
                }
                if (CommFunc.NeedEntrustByCombo(this.InsStockList[0].StockType, this.InsStockList[0].EntrustDirection))
                {
                    if (this.EtfCache2 == null || this.EtfCache2.IsNull() || this.EtfCache2.EtfReportUnit == 0)
                    {
                        return 0;
                    }
                    // Adds today's and total entrusted quantity. With 300000 and 100000 and an
                    // EtfReportUnit of 100000, the result is 4. UnDealAmount, UnEntrustAmount,
                    // EntrustRatio and NewEntrustStatus use this converted value.
                    return (this.InsStockList[0].EntrustAmount + this.InsStockList[0].TotalEntrustAmount) / this.EtfCache2.EtfReportUnit;
                }
                return this.InsStockList[0].EntrustAmount + this.InsStockList[0].TotalEntrustAmount;
            }
        }

        /// <summary>
        /// 未委托数量
        /// </summary>
        public double UnEntrustAmount
        {
            get
            {
                if (this.InsStockList == null || this.InsStockList.Count == 0)
                {
                    return 0;
                }

                // InsAmount and EntrustAmount share the ETF conversion, so the remainder is in the
                // same unit. Entrusting more than the instruction amount gives a negative result.
                return this.InsAmount - this.EntrustAmount;
            }
        }

        /// <summary>
        /// 今日委托金额
        /// </summary>
        public double TodayEntrustBalance
        {
            get
            {
                if (this.InsStockList == null || this.InsStockList.Count == 0)
                {
                    return 0;
                }
                return this.InsStockList[0].EntrustBalance;
            }
        }

        /// <summary>
        /// 委托金额
        /// </summary>
        public double EntrustBalance
        {
            get
            {
                if (this.InsStockList == null || this.InsStockList.Count == 0)
                {
                    return 0;
                }
                // Balances are not ETF-converted; this adds today's entrusted balance to the total
                // entrusted balance.
                return this.InsStockList[0].EntrustBalance + this.InsStockList[0].TotalEntrustBalance;
            }
        }

        /// <summary>
        /// 今日成交数量
        /// </summary>
        public double TodayDealAmount
        {
            get
            {
                if (this.InsStockList == null || this.InsStockList.Count == 0)
                {
                    return 0;
                }
                if (CommFunc.NeedEntrustByCombo(this.InsStockList[0].StockType, this.InsStockList[0].EntrustDirection))
                {
                    if (this.EtfCache2 == null || this.EtfCache2.IsNull() || this.EtfCache2.EtfReportUnit == 0)
                    {
                        return 0;
                    }
                    return this.InsStockList[0].DealAmount / this.EtfCache2.EtfReportUnit;
                }
                return this.InsStockList[0].DealAmount;
            }
        }

        /// <summary>
        /// 今日成交金额
        /// </summary>
        public double TodayDealBalance
        {
            get
            {
                if (this.InsStockList == null || this.InsStockList.Count == 0)
                {
                    return 0;
                }
                return this.InsStockList[0].DealBalance;
            }
        }

        /// <summary>
        /// 成交金额
        /// </summary>
        public double DealBalance
        {
            get
            {
                if (this.InsStockList == null || this.InsStockList.Count == 0)
                {
                    return 0;
                }
                // Adds today's deal balance to the total deal balance, with no ETF conversion.
                return this.InsStockList[0].DealBalance + this.InsStockList[0].TotalDealBalance;
            }
        }

        /// <summary>
        /// Hidden from property browsing by Browsable(false), yet it still carries column width,
        /// number format and font attributes for grid display.
        /// </summary>
        [Browsable(false)]
        [ColumnWidth(60, -1, -1, true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.ValidPercentage3, "{0:P2}")]
        [TreeColumnFont(true)]
        [DisplayName("成交进度")]
        public int DealRatio
        {
            get
            {
                // Uses quantities when the instruction has an amount and balances otherwise. When
                // both are zero, the ratio is 0.
                if (InsComm.DoubleEqualZero(this.InsAmount))
                {
                    if (!InsComm.DoubleEqualZero(this.InsBalance))
                    {
                        // The cast truncates: DealBalance 2500 of InsBalance 1000000 is 0.25
                        // percent and casts to 0, then is raised to 1 so that any deal shows some
                        // progress.
                        int percent = (int)(this.DealBalance / this.InsBalance * 100);

                        if (percent == 0 && this.DealBalance > 0)
                            return 1;
                        else
                            return percent;

                    }
                    else
                    { return 0; }
                }
                else
                {
                    // DealAmount 3 of InsAmount 1000 gives 0.3, which casts to 0 and is raised to
                    // 1. A DealAmount of 1000 of 1000 gives 100, and dealing more than the
                    // instruction amount gives more than 100. Results are whole percents.
                    int percent = (int)(this.DealAmount / this.InsAmount * 100);

                    if (percent == 0 && this.DealAmount > 0)
                        return 1;
                    else
                        return percent;

                }
            }
        }

        /// <summary>
        /// 委托进度
        /// </summary>
        public int EntrustRatio
        {
            get
            {
                // Same structure and rounding as DealRatio, with entrusted quantity or balance in
                // place of the dealt figures.
                if (InsComm.DoubleEqualZero(this.InsAmount))
                {
                    if (!InsComm.DoubleEqualZero(this.InsBalance))
                    {
                        int percent = (int)(this.EntrustBalance / this.InsBalance * 100);

                        if (percent == 0 && this.EntrustBalance > 0)
                            return 1;
                        else
                            return percent;

                    }
                    else
                    { return 0; }
                }
                else
                {
                    int percent = (int)(this.EntrustAmount / this.InsAmount * 100);

                    if (percent == 0 && this.EntrustAmount > 0)
                        return 1;
                    else
                        return percent;
                }
            }
        }

        /// <summary>
        /// 指令撤销原因
        /// </summary>
        public string CancelReason
        {
            get
            {
                // The reason is the Remark of the cached cancel operation, and string.Empty rather
                // than "--" when there is none.
                IEquityInsOperationCache temp = cancelOperationCacheGet();
                if (temp == null || temp.IsNull())
                {
                    return string.Empty;
                }
                return temp.Remark;
            }
        }

        public int InsBeginDateNo
        {
            // The raw integer form of the begin date that InsBeginDate formats with dashes.
            get { return this.CacheItem.InsBeginDate; }
        }

        public int InsEndDateNo
        {
            get { return this.CacheItem.InsEndDate; }
        }

        /// <summary>
        /// 交易对手代码
        /// </summary>
        public string RivalCompanycode
        {
            get
            {
                if (this.InsStockList == null || this.InsStockList.Count == 0)
                {
                    return "--";
                }
                return this.InsStockList[0].RivalCompanycode;
            }
        }

        /// <summary>
        /// 交易对手
        /// </summary>
        public string RivalCompany
        {
            get
            {
                if (this.InsStockList == null || this.InsStockList.Count == 0)
                {
                    return "--";
                }
                // Returns "--" only when there is no row. A blank counterparty code, a missing
                // fixed-code record or a blank company name gives an empty string.
                if (string.IsNullOrWhiteSpace(this.InsStockList[0].RivalCompanycode) || this.BondFixedCodeCache == null || string.IsNullOrWhiteSpace(this.BondFixedCodeCache.FixedCompanyName))
                    return "";
                return this.BondFixedCodeCache.FixedCompanyName;
            }
        }

        /// <summary>
        /// 交易对手交易员代码
        /// </summary>
        public string RivalTraderode
        {
            get
            {
                if (this.InsStockList == null || this.InsStockList.Count == 0)
                {
                    return "--";
                }
                return this.InsStockList[0].RivalTradercode;
            }
        }

        /// <summary>
        /// 交易对手交易员
        /// </summary>
        public string RivalTrader
        {
            get
            {
                if (this.InsStockList == null || this.InsStockList.Count == 0)
                {
                    return "--";
                }
                // Needs both the counterparty code and the trader code before BondTradeInfoCache
                // is read. Any missing part gives "--".
                if (string.IsNullOrWhiteSpace(this.InsStockList[0].RivalCompanycode) || string.IsNullOrWhiteSpace(this.InsStockList[0].RivalTradercode) || this.BondTradeInfoCache == null || string.IsNullOrWhiteSpace(this.BondTradeInfoCache.OwnerOperatorName))
                    return "--";
                return this.BondTradeInfoCache.OwnerOperatorName;
            }

        }

        /// <summary>
        /// 结算成员号
        /// </summary>
        public string EngagedNo
        {
            get
            {
                if (this.InsStockList == null || this.InsStockList.Count == 0)
                {
                    return "--";
                }
                return this.InsStockList[0].EngagedNo;
            }
        }

        /// <summary>
        /// 开平仓标志
        /// </summary>
        public string OperFlag
        {
            get
            {
                if (this.InsStockList == null || this.InsStockList.Count == 0)
                {
                    return "--";
                }
                else
                {
                    // '1' maps to 开仓 and '0' to 平仓. Any other flag gives an empty string, which
                    // differs from the "--" shown when there is no row.
                    if (this.InsStockList[0].OperFlag == '1')
                    {
                        return "开仓";
                    }
                    else if (this.InsStockList[0].OperFlag == '0')
                    {
                        return "平仓";
                    }
                    else
                    {
                        return "";
                    }
                }
            }
        }

        /// <summary>
        /// 确认方式
        /// </summary>
        public string SzBondTradeMethod
        {
            get
            {
                if (this.InsStockList == null || this.InsStockList.Count == 0)
                {
                    return "--";
                }

                // The stored method is converted with Convert.ToInt32. Values 1 to 5 map to
                // labels, with 2 and 4 sharing "双方报价", and anything else gives "--".
                switch (Convert.ToInt32(this.InsStockList[0].SzBondTradeMethod))
                {

                    case 1: return "匿名点击";
                    case 2: return "双方报价";
                    case 3: return "意向点击报价";
                    case 4: return "双方报价";
                    case 5: return "匿名直接成交";


                    default:
                        return "--";
                }
            }
        }

        public IFundCache FundCache
        {
            get
            {
                // Fetched by FundId only when nothing is held or the held record reports IsNull.
                // Once a valid record is held, no further lookup is made.
                if (this.localFundCache == null || this.localFundCache.IsNull())
                {
                    this.localFundCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Fund.GetPK(this.CacheItem.FundId, false);
                }
                return this.localFundCache;
            }
        }

        public IAssetCache AssetCache
        {
            get
            {
                if (this.localAssetCache == null || this.localAssetCache.IsNull())
                {
                    // Loaded by AssetId under the same rule: fetched again only when empty or
                    // reported null.
                    this.localAssetCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Asset.GetPK(CacheItem.AssetId, false);
                }
                return this.localAssetCache;
            }
        }

        public ICombiCache CombiCache
        {
            get
            {
                if (this.localCombiCache == null || this.localCombiCache.IsNull())
                {
                    // Loaded by CombiId under the same rule: fetched again only when empty or
                    // reported null.
                    this.localCombiCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Combi.GetPK(CacheItem.CombiId, false);
                }
                return this.localCombiCache;
            }
        }

        /// <summary>
        /// 指令撤销人
        /// </summary>
        public IOperatorCache CancelOperatorCache
        {
            get
            {
                // The cancel operation is resolved first. The operator is fetched by that
                // operation's OperatorNo only when none is held, and the result stays null while
                // no cancel operation exists.
                IEquityInsOperationCache temp = cancelOperationCacheGet();
                if (this.localCancelOperatorCache == null || this.localCancelOperatorCache.IsNull())
                {
                    if (temp != null)
                    {
                        this.localCancelOperatorCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Operator.GetPK(temp.OperatorNo, false);
                    }
                }
                return this.localCancelOperatorCache;
            }
        }

        /// <summary>
        /// 指令分发人
        /// </summary>
        public IOperatorCache DistributeOperatorCache
        {
            get
            {
                // Never cached: each read takes the latest distribute operation and looks up its
                // operator. The result is null only when no such operation exists, and
                // DistributeStatus and DistributeOperator test for that null.
                IEquityInsOperationCache temp = distributeOperationCacheGet();
                if (temp == null)
                    return null;
                return GContext.Get<BRITEREX.Cache.IClientCacheReader>().Operator.GetPK(temp.OperatorNo, false);
            }
        }

        /// <summary>
        /// 指令下达人
        /// </summary>
        public IOperatorCache DirectOperatorCache
        {
            get
            {
                // Keyed by the instruction's DirectOperator number, loaded once and then kept.
                if (this.localDirectOperatorCache == null || this.localDirectOperatorCache.IsNull())
                {
                    this.localDirectOperatorCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Operator.GetPK(CacheItem.DirectOperator, false);
                }

                return this.localDirectOperatorCache;
            }
        }

        /// <summary>
        /// 指令执行人
        /// </summary>
        public IOperatorCache TradeOperatorCache
        {
            get
            {
                // Besides the empty and IsNull checks, a mismatch between the held operator's
                // number and CacheItem.TradeOperator forces a fresh lookup, so this is the one
                // operator cache that follows a changed assignment.
                if ((this.localTradeOperatorCache == null || this.localTradeOperatorCache.IsNull()) || (localTradeOperatorCache.OperatorNo != this.CacheItem.TradeOperator))
                {
                    this.localTradeOperatorCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Operator.GetPK(CacheItem.TradeOperator, false);
                }

                return this.localTradeOperatorCache;
            }
        }

        public IEtfBaseInfoQueryCache EtfCache2
        {
            get
            {
                string reportCode = "";
                // Reads InsStockList[0] without checking the count, so callers must confirm a row
                // exists first, and every converting property does. If an ETF in the same market
                // has an EtfCode1 equal to the row's report code, its ReportCode is used for the
                // query; otherwise the row's own code is used.
                IEtfBaseInfoCache etfCache1 = GContext.Get<BRITEREX.Cache.IClientCacheReader>().EtfBaseInfo.Find((p) => { return p.MarketNo == this.InsStockList[0].MarketNo && p.EtfCode1 == this.InsStockList[0].ReportCode; });
                if (etfCache1 == null || etfCache1.IsNull())
                {
                    reportCode = this.InsStockList[0].ReportCode;
                }
                else
                {
                    reportCode = etfCache1.ReportCode;
                }
                // The query record is fetched only when none is held. A held record just has
                // RefreshAccessTime called, so the report code worked out above matters only on
                // the call that does the fetch.
                if (_etfCache2 == null || _etfCache2.IsNull())
                {
                    _etfCache2 = GContext.Get<BRITEREX.Cache.IClientCacheReader>().EtfBaseInfoQuery.GetPK(this.InsStockList[0].MarketNo, reportCode, false);
                }
                else
                {
                    _etfCache2.RefreshAccessTime();
                }
                return _etfCache2;
            }
        }

        /// <summary>
        /// 根据报盘代码和交易市场取到的股票缓存
        /// </summary>
        public IStockCache StockCache
        {
            get
            {
                if (this.localStockCache == null || this.localStockCache.IsNull())
                {
                    // Indexes the first row and passes ReportCode. BoardBlockType checks that a
                    // row exists before it reads this property.
                    this.localStockCache = CommFunc.getStockCache(InsStockList[0].MarketNo, ReportCode);
                }
                return this.localStockCache;
            }
        }

        public IBondFixedCodeCache BondFixedCodeCache
        {
            get
            {
                if (this.loaclBondFixedCodeCache == null || this.loaclBondFixedCodeCache.IsNull())
                {
                    // Keyed by the first row's market and counterparty code. RivalCompany checks
                    // that the row exists and that the code is not blank before reading this.
                    this.loaclBondFixedCodeCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().BondFixedCode.GetPK(this.InsStockList[0].MarketNo, this.InsStockList[0].RivalCompanycode, true);
                }
                return this.loaclBondFixedCodeCache;
            }
        }

        public IBondTradeInfoCache BondTradeInfoCache
        {
            get
            {
                if (this.loaclBondTradeInfoCache == null || this.loaclBondTradeInfoCache.IsNull())
                {
                    // Keyed by market, counterparty code and trader code. RivalTrader checks that
                    // the row and both codes exist before reading this.
                    this.loaclBondTradeInfoCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().BondTradeInfo.GetPK(this.InsStockList[0].MarketNo, this.InsStockList[0].RivalCompanycode, this.InsStockList[0].RivalTradercode, true);
                }
                return this.loaclBondTradeInfoCache;
            }
        }
        #region Override Method



        #region 界面配置


        /// <summary>
        /// 设置数据的值.
        /// </summary>
        public override void SetValue()
        {

        }

        #endregion

        #endregion

    }
}

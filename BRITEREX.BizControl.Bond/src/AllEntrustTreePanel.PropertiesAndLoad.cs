/*
 * A WinForms tree-list control that shows spot and bond (fixed) orders. Designer-visible flags
 * show, hide, enable or disable buttons, context-menu items and panels. Plain business properties
 * hold query criteria that the filter predicates read. On Load, outside design mode, it gets the
 * quotation service, wires the cancel-order helper's events and registers RefreshView for
 * automatic runs. EntrustDataSource builds the tree controller on its first call, subscribing the
 * spot and fixed order caches with one status predicate per status radio button. Later calls only
 * refresh it from the cache, and every call then sets column visibility.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRITEREX.QuotationService;
using BRITEREX.GlobalContext;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Cache.DerCache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using System.ComponentModel;
using DevExpress.XtraTreeList;
using System.Linq;
using BRITEREX.BizControlWF.GridControls;
using HSUCF.Controls;
using BRITEREX.BaseControlWF;
using IClientCacheReader = BRITEREX.Cache.EquityCache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 所有委托面板
    /// 用于显示现货、债券所有委托
    /// </summary>
    public partial class AllEntrustTreePanel : OUserControl, IAllEntrustPanelView
    {

        #region 扩展属性

        /// <summary>
        /// 是否显示查询按钮
        /// </summary>
        [DefaultValue(false), Browsable(true)]
        [Description("是否显示查询按钮")]
        public bool CommonShowBtnQuery
        {
            get
            {
                return isCommonShowBtnQuery;
            }
            set
            {
                isCommonShowBtnQuery = value;
                // The query button, its two context-menu items, the separator between them and the
                // query panel all follow this one flag, so they are shown or hidden together.
                btnQuery.Visible = isCommonShowBtnQuery;
                查询ToolStripMenuItem.Visible = isCommonShowBtnQuery;
                重置查询ToolStripMenuItem.Visible = isCommonShowBtnQuery;
                toolStripSeparator2.Visible = isCommonShowBtnQuery;
                opnlQuery.Visible = isCommonShowBtnQuery;
            }
        }

        /// <summary>
        /// 是否显示改单按钮
        /// </summary>
        [DefaultValue(true), Browsable(true)]
        [Description("是否显示改单按钮")]
        public new bool CommonShowBtnChange
        {
            get
            {
                return isCommonShowBtnChange;
            }
            set
            {
                isCommonShowBtnChange = value;
                // Both change-order menu items follow this flag; the setter touches no toolbar
                // button.
                改单ToolStripMenuItem.Visible = isCommonShowBtnChange;
                盘口价改单ToolStripMenuItem.Visible = isCommonShowBtnChange;
            }
        }

        /// <summary>
        /// 是否可操作所有按钮
        /// </summary>
        [DefaultValue(true), Browsable(true)]
        [Description("是否可操作所有按钮")]
        public new bool DisableBtnALL
        {
            get
            {
                return isDisableBtnALL;
            }
            set
            {
                isDisableBtnALL = value;
                // The value goes straight to Enabled, so true enables every cancel, query,
                // cancel-all and conditional-cancel button and its menu item, and false disables
                // all of them.
                btnCancel.Enabled = isDisableBtnALL;
                撤单ToolStripMenuItem.Enabled = isDisableBtnALL;
                改单ToolStripMenuItem.Enabled = isDisableBtnALL;
                btnQuery.Enabled = isDisableBtnALL;
                盘口价改单ToolStripMenuItem.Enabled = isDisableBtnALL;
                查询ToolStripMenuItem.Enabled = isDisableBtnALL;
                重置查询ToolStripMenuItem.Enabled = isDisableBtnALL;
                btnCancelAll.Enabled = isDisableBtnALL;
                全部撤单ToolStripMenuItem.Enabled = isDisableBtnALL;
                btnCondition.Enabled = isDisableBtnALL;
                条件撤单ToolStripMenuItem.Enabled = isDisableBtnALL;
            }
        }

        /// <summary>
        /// 是否显示撤单按钮
        /// </summary>
        [DefaultValue(true), Browsable(true)]
        [Description("是否显示撤单按钮")]
        public new bool CommonShowBtnCancel
        {
            get
            {
                return isCommonShowBtnCancel;
            }
            set
            {
                isCommonShowBtnCancel = value;
                btnCancel.Visible = isCommonShowBtnCancel;
                撤单ToolStripMenuItem.Visible = isCommonShowBtnCancel;
                // The panel switched here is opnlCancelAll; opnlCancel is switched by
                // CommonShowBtnCancelAll instead.
                opnlCancelAll.Visible = isCommonShowBtnCancel;
            }
        }

        /// <summary>
        /// 是否显示撤销全部按钮
        /// </summary>
        [DefaultValue(true), Browsable(true)]
        [Description("是否显示撤销全部按钮")]
        public bool CommonShowBtnCancelAll
        {
            get
            {
                return isCommonShowBtnCancelAll;
            }
            set
            {
                isCommonShowBtnCancelAll = value;
                btnCancelAll.Visible = isCommonShowBtnCancelAll;
                全部撤单ToolStripMenuItem.Visible = isCommonShowBtnCancelAll;
                opnlCancel.Visible = isCommonShowBtnCancelAll;
            }
        }

        /// <summary>
        /// 是否显示条件撤单按钮
        /// </summary>
        [DefaultValue(true), Browsable(true)]
        [Description("是否显示条件撤单按钮")]
        public bool CommonShowBtnCondition
        {
            get
            {
                return isCommonShowBtnCondition;
            }
            set
            {
                isCommonShowBtnCondition = value;
                btnCondition.Visible = isCommonShowBtnCondition;
                条件撤单ToolStripMenuItem.Visible = isCommonShowBtnCondition;
                opnlCondition.Visible = isCommonShowBtnCondition;
                // btnCancelAll's radio style depends on whether the conditional-cancel button is
                // visible: Left4 when it is shown, Left2 when it is hidden.
                if (this.btnCondition.Visible)
                {
                    btnCancelAll.RadioStyle = RadioStyle.Left4;
                }
                else
                {
                    btnCancelAll.RadioStyle = RadioStyle.Left2;
                }
            }
        }

        /// <summary>
        /// 是否显示过滤筛选面板
        /// </summary>
        [DefaultValue(true), Browsable(true)]
        [Description("是否显示过滤筛选面板")]
        public new bool CommonShowPnlFilter
        {
            get
            {
                return isCommonShowPnlFilter;
            }
            set
            {
                isCommonShowPnlFilter = value;
                // Only pnlStatus is switched; the status radio buttons inside it keep their own
                // state.
                pnlStatus.Visible = isCommonShowPnlFilter;
            }
        }

        /// <summary>
        /// 是否显示汇总面板
        /// </summary>
        [DefaultValue(true), Browsable(true)]
        [Description("是否显示汇总面板")]
        public new bool CommonShowPnlSum
        {
            get
            {
                return isCommonShowPnlSum;
            }
            set
            {
                // The setter only stores the flag and changes no control.
                isCommonShowPnlSum = value;
            }
        }
        #endregion

        #region 业务扩展定制属性

        /// <summary> 
        /// 指令过滤方式
        /// </summary>
        [Category("业务控件扩展属性"), Description("指令过滤方式：不过滤，仅显示有指令的委托，仅显示无指令的委托")]
        public InsFilter InsFilter
        {
            get { return _insFilter; }
            set { _insFilter = value; }
        }

        /// <summary>
        /// 策略过滤方式
        /// </summary>
        [Category("业务控件扩展属性"), Description("策略过滤方式：不过滤，仅显示策略下达的委托，仅显示非策略下达的委托")]
        public StrategyFilter StrategyFilter
        {
            get { return _strategyFilter; }
            set { _strategyFilter = value; }
        }

        /// <summary>
        /// A value of 0 means no instruction restriction. Any other value makes
        /// FixedEntrustCacheFilter drop orders whose InsId differs.
        /// </summary>
        public int InsId
        {
            get { return _insId; }
            set { _insId = value; }
        }

        [DefaultValue(null)]
        public List<int> InsIdList
        {
            get { return _insIdList; }
            set { _insIdList = value; }
        }

        /// <summary>
        /// 策略代码
        /// </summary>
        public string ShcemeCode
        {
            get { return _shcemeCode; }
            set { _shcemeCode = value; }
        }

        /// <summary>
        /// An empty string means any security; otherwise the report code must match exactly.
        /// </summary>
        public string ReportCode
        {
            get { return _reportCode; }
            set { _reportCode = value; }
        }

        /// <summary>
        /// A value of 0 means any market.
        /// </summary>
        public Int32 MarketNo
        {
            get { return _marketNo; }
            set { _marketNo = value; }
        }

        /// <summary>
        /// A comma-separated list of direction codes; an empty string means any direction.
        /// </summary>
        public string EntrustDirect
        {
            get { return _entrustDirect; }
            set { _entrustDirect = value; }
        }

        /// <summary>
        /// A comma-separated list of one-character status codes; an empty string means any status.
        /// </summary>
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// 价格类型
        /// </summary>
        [DefaultValue(' ')]
        public char PriceType
        {
            // The setter discards the assigned value, so this property always reads the current
            // _pricetype. The filter treats a space as no price-type restriction.
            get { return _pricetype; }
            set { }
        }

        public EntrustSumMode SumMode
        {
            get
            {
                return this._sumMode;
            }
            set
            {
                _sumMode = value;
            }
        }


        public EntustStatusFilter StatusFilter
        {
            get
            {
                return _statusFilter;
            }
            set
            {
                this._statusFilter = value;
            }
        }
        #endregion

        #region 事件处理

        private void SpotEntrustPanel_Load(object sender, EventArgs e)
        {
            // Stopping here in design mode keeps the designer from resolving services, building
            // the cancel helper or registering the auto-run handler.
            if (FormHelper.IsDesignMode()) return;
            this._h5Service = GContext.Get<IQuotationService>();

            if (_cancelEntrust == null)
            {
                // The helper is created once, with the hosting form from FindForm, and reused on
                // later loads.
                _cancelEntrust = new MergeCancelOrder(this.FindForm());
            }
            _cancelEntrust.CancelEntrustOrder += CancelEntrust_CancelEntrustOrder;
            _cancelEntrust.CancelOrderBefore += CancelEntrust_CancelOrderBefore;
            _cancelEntrust.NoMoreTipChangedEvent += _cancelEntrust_NoMoreTipChangedEvent;

            RegisterVisibleAutoRunHandler(RefreshView, 1000, true);
        }

        private void CancelEntrust_CancelEntrustOrder(object sender, string mark)
        {
            // The mark is forwarded only when a callback has been set; with none, the event is
            // dropped.
            if (_cancelEntrustDate != null)
            {
                _cancelEntrustDate(mark);
            }
        }

        private void CancelEntrust_CancelOrderBefore(object sender)
        {
            // As above, the pre-cancel notice is forwarded only when a callback exists.
            if (_cancelEntrustBefore != null)
            {
                _cancelEntrustBefore();
            }
        }

        #endregion

        /// <summary>
        /// 异步页面加载
        /// </summary>
        public void AsynInitAllEntrust()
        {
            EntrustDataSource();
        }

        /// <summary>
        /// 异步页面加载
        /// </summary>
        public void AsynInitInsEntrust(List<int> insNoList, string mark)
        {
            // A null list is replaced with an empty one so the comparison below can run.
            if (InsIdList == null)
            {
                InsIdList = new List<int>();
            }
            // Reload only when the instruction set differs, regardless of order. Current [1,2]
            // with new [2,1]: every item is contained and the counts match, so nothing reloads.
            // Current [1,2] with new [1,2,3]: the counts differ, so it reloads. The lists [1,1,2]
            // and [1,2,2] pass both checks and count as equal.
            if (!InsIdList.All(insNoList.Contains) || InsIdList.Count != insNoList.Count)
            {
                this.InsIdList = insNoList;
                // The mark is stored before the reload so EntrustDataSource runs with the new mark
                // and list.
                this._mark = mark;
                EntrustDataSource();
            }
        }

        /// <summary>
        /// 数据过滤
        /// </summary>
        private void EntrustDataSource()
        {
            // The controller is built only on the first call; later calls reuse it and re-read the
            // cache.
            if (_entrustCacheView == null)
            {
                // Sort callback for inserted rows: the larger BatchSerialNo comes first.
                _entrustCacheView = new MultiCacheTreeController<IAllEntrustViewEntity>(tlsEntrust, CompareByBatchSerialNoDesc, 1000);

                //设置是否所有委托状态过滤函数
                var statusFilterDic = new Dictionary<string, Predicate<ISpotEntrustCache>>();
                // The keys are the radio-button captions, so each caption selects its predicate.
                // Dictionary.Add throws on a duplicate key, so the six captions must be distinct.
                statusFilterDic.Add(rbtAllAlgo.Text, SpotAllAlgoFilter);
                statusFilterDic.Add(rbtAll.Text, SpotAllFilter);
                statusFilterDic.Add(rbtUnfinish.Text, SpotUnfinishFilter);
                statusFilterDic.Add(rbtFinish.Text, SpotFinishFilter);
                statusFilterDic.Add(rbtCancel.Text, SpotCancelFilter);
                statusFilterDic.Add(rbtAbolish.Text, SpotAbolishFilter);

                //委托缓存订阅
                _entrustCacheView.CacheSubscribe<SpotAllEntrustViewEntity, SpotAllEntrustGroupViewEntity, ISpotEntrustCache>(GContext.Get<IClientCacheReader>().SpotEntrust, statusFilterDic, SpotMatchEvent);

                //设置是否所有委托状态过滤函数
                var statusFilterDic1 = new Dictionary<string, Predicate<IFixedEntrustCache>>();
                // The fixed-order map uses the same captions as the spot map, so one radio choice
                // filters both caches.
                statusFilterDic1.Add(rbtAllAlgo.Text, FixedAllAlgoFilter);
                statusFilterDic1.Add(rbtAll.Text, FixedAllFilter);
                statusFilterDic1.Add(rbtUnfinish.Text, FixedUnfinishFilter);
                statusFilterDic1.Add(rbtFinish.Text, FixedFinishFilter);
                statusFilterDic1.Add(rbtCancel.Text, FixedCancelFilter);
                statusFilterDic1.Add(rbtAbolish.Text, FixedAbolishFilter);

                // FixMatchEvent, like SpotMatchEvent for spot orders, supplies each fixed order's
                // BatchSerialNo text to the controller together with the group view entity type.
                _entrustCacheView.CacheSubscribe<FixedAllEntrustViewEntity, FixedAllEntrustGroupViewEntity, IFixedEntrustCache>(GContext.Get<IClientCacheReader>().FixedEntrust, statusFilterDic1, FixMatchEvent);

                // This is set before CacheViewLoad so the first load already uses it.
                _entrustCacheView.InsertDataReverse = true;
                _entrustCacheView.CacheViewLoad();

            }
            else
            {
                // On later calls the existing subscriptions are kept and only the rows are rebuilt
                // from the cache.
                _entrustCacheView.RefreshFromCache();
            }

            //设置列隐藏情况
            if (tlsEntrust.Columns["InsNo"] != null)
            {
                // The columns are looked up by name and may be absent, so each is null-checked
                // before use.
                tlsEntrust.Columns["InsNo"].Visible = isInsNoShow;
            }

            //今日成交是否显示未成交数量
            if (tlsEntrust.Columns["PendingQty"] != null)
            {
                // PendingQty and MatchedQty take opposite values of one flag, so when both columns
                // exist exactly one is shown.
                tlsEntrust.Columns["PendingQty"].Visible = isPendingFieldShow;
            }

            if (tlsEntrust.Columns["MatchedQty"] != null)
            {
                tlsEntrust.Columns["MatchedQty"].Visible = !isPendingFieldShow;
            }
            oSeparateLabel.Visible = false; 

        }

        private bool FixedEntrustCacheFilter(IFixedEntrustCache cache)
        {
            // The first failing rule returns false. With common trade rights, the asset and
            // combination must be permitted. Without them and outside advice mode, only the
            // current operator's own orders pass.
            if (CommFunc.OpenTradeCommonRights())
            {
                if (!CommFunc.IsAssetCombiRightAvailable(cache.AssetId, cache.CombiId))
                {
                    return false;
                }
            }
            else if (isAdvice == false)
            {
                //非自主交易下单的分离
                if (cache.OperatorNo != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
                {
                    return false;
                }
            }

            //委托状态为0时不展示
            if (cache.EntrustStatus == '0') return false;

            //子菜单类型筛选
            List<string> menuIds = _menuIdList.Split(',').ToList();
            // _menuIdList is split on every call, and whole items are compared. With "12,34",
            // interface type 3 gives "3", which is not an item, so the order is rejected.
            if (!menuIds.Contains(cache.TradeInterfaceType.ToString()))
            {
                return false;
            }

            //指令过滤
            if (!IsShowInsNo && cache.InsId != 0)
            {
                return false;
            }

            // Together with the check above, IsShowInsNo true keeps only orders that have an
            // instruction, and false keeps only orders without one.
            if (IsShowInsNo && cache.InsId == 0)
            {
                return false;
            }

            // A nonzero _insId narrows the result further to that single instruction.
            if (_insId != 0 && _insId != cache.InsId)
            {
                return false;
            }

            //今日成交过滤
            if (isPendingFieldShow)
            {
                //今日成交位标题时，过滤非成交单
                if (!showStatus.Contains(cache.EntrustStatus))
                {
                    // Only statuses listed in showStatus pass while the pending-quantity view is
                    // active.
                    return false;
                }
            }

            // 查询条件，同现货委托的过滤
            if (_marketNo != 0 && _marketNo != cache.MarketNo)
                return false;
            // Each query criterion is skipped when it holds its empty value: 0, an empty string or
            // a space.
            if (_reportCode != "" && _reportCode != cache.ReportCode)
                return false;
            // Wrapping both sides in commas matches whole list items. With _entrustDirect "1,2",
            // direction 12 searches ",12," in ",1,2," and fails, while direction 2 finds ",2,".
            if (_entrustDirect != "" && !("," + _entrustDirect + ",").Contains("," + cache.EntrustDirection.ToString() + ","))
                return false;
            if (_pricetype != ' ' && _pricetype != cache.EntrustPriceType)
                return false;
            // Statuses use the same comma-wrapping match, applied to the status character.
            if (_status != "" && !("," + _status + ",").Contains("," + cache.EntrustStatus.ToString() + ","))
                return false;

            //仅显示市场1、2的委托
            if (cache.MarketNo == 1 || cache.MarketNo == 2)
            {
                // In advice mode, fund products are hidden when the advice is being decided on.
                // The order must also link to an advice record directed to the current operator.
                if (isAdvice)
                {
                    if (isAdviceDecide && CommFunc.IsAdviceFund(cache.FundId))//对于投顾审批 基金产品不显示
                    {
                        return false;
                    }
                    // The advice is found by the order's AdviceId. A missing or null-valued
                    // record, or one directed to another operator, hides the order.
                    var adviceCache = GContext.Get<IClientCacheReader>().Advise.Find(t => t.SerialNo == cache.AdviceId);
                    if (adviceCache == null || adviceCache.IsNull() || adviceCache.DirectOperator != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
                    {
                        return false;
                    }
                }
                return true;
            }

            // Orders from any market other than 1 and 2 are rejected even when every earlier check
            // passed.
            return false;
        }

        /// <summary>
        /// 过滤择时 算法委托比较特殊 
        /// </summary>
        /// <param name="type"></param>
        /// <param name="cache"></param>
        /// <returns></returns>
        private bool FixedfilterStatus(string type, IFixedEntrustCache cache)
        {
            // The caption is mapped to a set of allowed status characters. The two "all" captions
            // share one list; the others narrow it, for example the unfinished caption allows 1,
            // 2, 3, 4 and 6, so status '5' returns false.
            char[] filterStatus = null;
            if (type == rbtAllAlgo.Text)
            {
                filterStatus = new char[] { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a' };
            }
            else if (type == rbtAll.Text)
            {
                filterStatus = new char[] { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a' };
            }
            else if (type == rbtUnfinish.Text)
            {
                filterStatus = new char[] { '1', '2', '3', '4', '6' };
            }
            else if (type == rbtCancel.Text)
            {
                filterStatus = new char[] { '9' };
            }
            else if (type == rbtFinish.Text)
            {
                filterStatus = new char[] { '7' };
            }
            else if (type == rbtAbolish.Text)
            {
                filterStatus = new char[] { '5' };
            }

            if (filterStatus == null)
            {
                // A caption that matches no radio button yields no list, and every order passes.
                return true;
            }

            foreach (var item in filterStatus)
            {
                if (cache.EntrustStatus == item)
                {
                    return true;
                }
            }
            return false;
        }

        private bool OptionfilterCache(IOptionEntrustCache cache)
        {
            // A null cache is rejected before any field is read.
            if (cache == null)
            {
                return false;
            }

            // Only interface types 148 to 151 pass; every other type returns false here.
            if (cache.TradeInterfaceType != 148
               && cache.TradeInterfaceType != 149
               && cache.TradeInterfaceType != 150
               && cache.TradeInterfaceType != 151)
            {
                return false;
            }
            //暂时过滤行权，放弃
            if (cache.EntrustDirection == 28 || cache.EntrustDirection == 29)
            {
                return false;
            }

            if (cache.TradeInterfaceType == 0)
            {
                // The stock lookup uses the report code and market. A missing stock entry leaves
                // the order accepted, and a found stock must have type 60 or 61.
                var stockcache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(cache.ReportCode, cache.MarketNo, false);
                if (stockcache != null)
                {
                    if (stockcache.StockType != 60 && stockcache.StockType != 61)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// The grouptype argument is ignored; the order's BatchSerialNo as text is the value passed
        /// to the controller, so orders with equal batch numbers yield equal keys.
        /// </summary>
        public string SpotMatchEvent(string grouptype, ISpotEntrustCache cache)
        {
            return cache.BatchSerialNo.ToString();
        }

        /// <summary>
        /// Each remaining method does the same for its own order cache type, returning
        /// BatchSerialNo as text and ignoring grouptype.
        /// </summary>
        public string BulkMatchEvent(string grouptype, IBulkEntrustCache cache)
        {
            return cache.BatchSerialNo.ToString();
        }

        public string FixMatchEvent(string grouptype, IFixedEntrustCache cache)
        {
            return cache.BatchSerialNo.ToString();
        }

        public string FutureMatchEvent(string grouptype, IFutureEntrustCache cache)
        {
            return cache.BatchSerialNo.ToString();
        }


        public string OptionMatchEvent(string grouptype, IOptionEntrustCache cache)
        {
            return cache.BatchSerialNo.ToString();
        }


        public string RzRqMatchEvent(string grouptype, IRzrqEntrustCache cache)
        {
            return cache.BatchSerialNo.ToString();
        }
        public string NEEQMatchEvent(string grouptype, INeeqEntrustCache cache)
        {
            return cache.BatchSerialNo.ToString();
        }

    }
}

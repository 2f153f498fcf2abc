/*
 * Cancels open orders for several asset kinds (spot, bulk, fixed income, repo, HK connect, margin,
 * futures, NEEQ and options) in three stages: gather, confirm, send. Entry points get serial
 * numbers from caller lists, from business-type routing of merged rows, from instruction ids, or
 * from cache queries filtered by menu interface, operator, code, direction and scheme. The Check*
 * lookups turn these into cache rows. The get*CancelEntrustConfirm builders keep the cancellable
 * ones, replace each ref serial list with those serials, and record each order's fields in
 * diclist. ShowConfirm asks the user, CancelAllEntrustInfo hands nine positional lists to an
 * AsyncManager worker, and DoCancelAllEntrustInfo calls each cancel service, merges the RetCancel
 * rows and has ResultDialogShow join them with diclist on the UI thread. cancelStatus and diclist
 * are instance state shared across these stages, so the builders must run before the results are
 * shown.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEREX.TaskWF;
using BRITEREX.GlobalContext;
using BRITEREX.Cache;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControl.Bond.Properties;
using BRITEREX.ThemeWF.Skin;
using System.Linq;
using BRITEREX.EquityCommon;
using BRITEREX.Authority;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Cache.DerCache;
using BRITEREX.Service.EQ;
using BRITEREX.Service.DE;
using CacheReader = BRITEREX.Cache.IClientCacheReader;
using EquityCacheReader = BRITEREX.Cache.EquityCache.IClientCacheReader;
using DerCacheReader = BRITEREX.Cache.DerCache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// Collects cancellable orders of each asset kind, asks for confirmation, sends the cancels on
    /// a background worker and shows the per-order result. The serial lists for each asset kind are
    /// passed in a fixed order that runs from the public entry points down to
    /// DoCancelAllEntrustInfo.
    /// </summary>
    public class MergeCancelOrder
    {
        /// <summary>
        /// 代表委托撤销前事件的处理方法。
        /// </summary>
        /// <param name="sender">事件的来源。</param>
        public delegate void CancelEntrustBefore(object sender);

        /// <summary>
        /// 代表委托撤销事件的处理方法。
        /// </summary>
        /// <param name="sender">事件的来源。</param>
        /// <param name="mark">备注字段</param>
        public delegate void CancelEntrustDate(object sender, string mark);

        /// <summary>
        /// 代表此提示不再显示状态改变时引发的方法。
        /// </summary>
        public delegate void NoMoreTipChangedHandler(string type, bool args);

        /// <summary>
        /// Shared by the Category attributes on the events and properties below, so a designer
        /// property grid groups all of these extension members under one heading.
        /// </summary>
        private const string COMMON_CATEGORY = "业务控件扩展事件";

        /// <summary>
        /// 提示不再显示事件
        /// </summary>
        public event NoMoreTipChangedHandler NoMoreTipChangedEvent
        {
            // Plain field-backed accessors. The handlers collected in _noMoreTipChanged are
            // invoked from ShowConfirm after the multi-order grid and from ResultDialogShow after
            // the result form, each time with a type key and false.
            add { _noMoreTipChanged += value; }
            remove { _noMoreTipChanged -= value; }
        }

        /// <summary>
        /// 委托撤销事件
        /// </summary>
        [Description("委托撤销事件")]
        [Category(MergeCancelOrder.COMMON_CATEGORY)]
        [Browsable(true)]
        public event CancelEntrustDate CancelEntrustOrder
        {
            // Handlers collected here are invoked by CancelEntrustAfter at the end of every
            // background cancel batch, whether or not the result dialog was shown and whatever the
            // per-order outcomes were.
            add { _cancelEntrustDate += value; }
            remove { _cancelEntrustDate -= value; }
        }

        /// <summary>
        /// 委托撤销前事件
        /// </summary>
        [Browsable(true)]
        [Category(MergeCancelOrder.COMMON_CATEGORY)]
        [Description("委托撤销前事件")]
        public event CancelEntrustBefore CancelOrderBefore
        {
            // Stores subscribers in _cancelEntrustBefore. The field is a multicast delegate, so
            // adding the same handler twice makes it run twice when invoked.
            add { _cancelEntrustBefore += value; }
            remove { _cancelEntrustBefore -= value; }
        }

        #region Private Field

        /// <summary>
        /// Owner window for every tip, confirmation box, confirm grid, error box and result form
        /// this class opens. Both constructors set it, and nothing here checks it for null.
        /// </summary>
        private Form localForm;
        /// <summary>
        /// Maps entrust serial number to a joined text of the order's fields. It is filled while
        /// building confirmations and read when the results arrive.
        /// </summary>
        private Dictionary<int, string> diclist = new Dictionary<int, string>();
        /// <summary>
        /// Rebuilt by CancelEntrustStatus before each use. Orders whose status is in this list are
        /// treated as not cancellable.
        /// </summary>
        private List<char> cancelStatus = new List<char>();
        /// <summary>
        /// Runs DoCancelAllEntrustInfo off the UI thread and brings ResultDialogShow back to the UI
        /// thread through CallView. The first constructor creates it eagerly. The advice
        /// constructor leaves it null until CancelAllEntrustInfo creates it on first use.
        /// </summary>
        private AsyncManager _asynManager;
        //是否可以全部撤单 true：可以，false：不可以
        private bool isAllCancelOrder = true;
        //是投顾端委托判断字段
        private bool _isAdvice = false;
        //控制按篮子委托撤单弹窗 true：开启弹窗 false：关闭弹窗
        private bool _isBasket = false;
        //控制是否为深沪市场的存储字段  true：是 false：否
        private bool _isShsz = false;
        //类方法之间委托传递的参数
        private string _mark = String.Empty;

        #endregion PrivateField

        #region Param
        //撤单委托事件参数
        private CancelEntrustDate _cancelEntrustDate;
        //撤单前委托事件参数
        private CancelEntrustBefore _cancelEntrustBefore;
        //是否显示二次弹窗
        private bool _isShowConfirm = true;
        //是否显示小提示
        private bool _isShowTip = true;

        //期货委托未完成状态
        private char[] CNS_FutureUnfinishedStatus = new[] { '1', '2', '3', '4', '6', 'a' };

        //此条提示不再显示改变事件参数
        private NoMoreTipChangedHandler _noMoreTipChanged;
        /// <summary>
        /// 是否显示二次框
        /// </summary>
        [Browsable(false), Description("是否显示二次框"), Category(COMMON_CATEGORY)]
        public bool isShowConfirm
        {
            // When false, ShowConfirm returns true without showing the single-order box or the
            // multi-order grid, so the chosen orders are sent at once. The no-more-tips event from
            // the grid is then not raised either.
            get { return _isShowConfirm; }
            set { _isShowConfirm = value; }
        }
        /// <summary>
        /// 是否显示二次框
        /// </summary>
        [Browsable(false), Category(COMMON_CATEGORY), Description("是否显示二次框")]
        public bool isShowTip
        {
            // Read on the worker thread in DoCancelAllEntrustInfo after all services have
            // answered. A host that listens to NoMoreTipChangedEvent can set this false so that
            // fully successful batches finish without a result form.
            get { return _isShowTip; }
            set { _isShowTip = value; }
        }
        #endregion Param

        #region Constructor

        /// <summary>
        /// Standard constructor. _isAdvice stays false, and the AsyncManager is ready before any
        /// entry point runs.
        /// </summary>
        public MergeCancelOrder(Form form)
        {
            // Errors from the background cancel are shown against the owning form.
            this._asynManager = new AsyncManager(new Action<Exception>(p => Exception(p)));
            // localForm is assigned after the manager. The error callback only reads it when an
            // exception arrives, which is after construction has finished.
            this.localForm = form;
        }

        /// <summary>
        /// 实例化投顾端委托
        /// </summary>
        public MergeCancelOrder(Form form,bool Advice)
        {
            // Stored for the advice variant. The cache queries take their operator-filter switch
            // from the advice argument of ConditionCancelEntrust, not from this field.
            this._isAdvice = Advice;
            // No AsyncManager is built here. The lazy creation in CancelAllEntrustInfo covers this
            // constructor before the first background call.
            this.localForm = form;
        }

        #endregion Constructor

        #region Public Function

        #region Exception

        /// <summary>
        /// Target of the AsyncManager error callback. Exceptions from the background work are shown
        /// one at a time in an error box owned by localForm.
        /// </summary>
        public void Exception(Exception exception)
        {
            OMsgBoxUtility.ShowException(localForm, exception);
        }

        #endregion Exception

        #region 撤停状态
        /// <summary>
        /// Clears and refills the list each time, so repeated calls do not add duplicates.
        /// </summary>
        private void CancelEntrustStatus()
        {
            this.cancelStatus.Clear();
            // The sixteen codes added below are the statuses that block a cancel in every Status
            // overload and in the instruction-id lookups, and any other code counts as still open.
            // List<char>.Contains compares exactly, so 'a' and 'A', 'b' and 'B', and 'c' and 'C'
            // are separate codes; each of these pairs is listed in both cases here.
            this.cancelStatus.Add('0');
            this.cancelStatus.Add('1');
            this.cancelStatus.Add('2');
            this.cancelStatus.Add('5');
            this.cancelStatus.Add('7');
            this.cancelStatus.Add('8');
            this.cancelStatus.Add('9');
            this.cancelStatus.Add('a');
            this.cancelStatus.Add('c');
            this.cancelStatus.Add('A');
            this.cancelStatus.Add('B');
            this.cancelStatus.Add('b');
            this.cancelStatus.Add('C');
            this.cancelStatus.Add('d');
            this.cancelStatus.Add('E');
            this.cancelStatus.Add('F');
        }
        #endregion 撤停状态

        /// <summary>
        /// 委托撤销条件筛选，是否为可撤委托
        /// </summary>
        public bool Status(ISpotEntrustCache entity)
        {
            bool isSupportCancel = false;
            // cancelStatus is instance state that other methods also rebuild, so each overload
            // refills it before its own Contains check rather than relying on an earlier call.
            CancelEntrustStatus();
            // Status is in the excluded list, so the order is rejected regardless of the business
            // rule.
            bool isCancel = !cancelStatus.Contains(entity.EntrustStatus);
            //是否支持撤单

            int intStockType = GContext.Get<CacheReader>().Stock.GetPK(entity.ReportCode, entity.MarketNo, false).StockType;
            // Market, stock type, direction and this block type together form the key
            // BusinessComm.GetTradeBusiness uses to find the spot trade rule. That rule's
            // SupportCancel flag is the second half of the decision.
            string strblockType = CommFunc.getBlockType(entity.ReportCode, entity.MarketNo);
            SpotEntrustEntity spEnTypeGbm = BusinessComm.GetTradeBusiness(entity.MarketNo, intStockType, entity.EntrustDirection, strblockType);
            // A missing rule leaves isSupportCancel false.
            if (spEnTypeGbm != null)
            {
                isSupportCancel = spEnTypeGbm.SupportCancel;
            }

            // Both tests must pass: the status must be outside cancelStatus and the rule must
            // allow cancelling. For example, status '3' with SupportCancel true returns true,
            // status '3' with no rule returns false, and status '5' returns false whatever the
            // rule says.
            if (isCancel)    //委托状态
            {
                return isSupportCancel;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 委托撤销条件筛选，是否为可撤委托
        /// </summary>
        public bool Status(IBulkEntrustCache entity)
        {
            // Bulk orders use the same two-part test as spot orders, including the spot trade rule
            // table: status outside cancelStatus and SupportCancel true on the rule found for
            // market, stock type, direction and block type.
            bool isSupportCancel = false;
            CancelEntrustStatus();
            bool isCancel = !cancelStatus.Contains(entity.EntrustStatus);
            //是否支持撤单

            int intStockType = GContext.Get<CacheReader>().Stock.GetPK(entity.ReportCode, entity.MarketNo, false).StockType;
            string strblockType = CommFunc.getBlockType(entity.ReportCode, entity.MarketNo);
            // The rule is a SpotEntrustEntity here too, so a change to the spot rule table also
            // changes which bulk orders can be cancelled.
            SpotEntrustEntity spEnTypeGbm = BusinessComm.GetTradeBusiness(entity.MarketNo, intStockType, entity.EntrustDirection, strblockType);
            if (spEnTypeGbm != null)
            {
                isSupportCancel = spEnTypeGbm.SupportCancel;
            }

            if (isCancel)    //委托状态
            {
                return isSupportCancel;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 委托撤销条件筛选，是否为可撤委托
        /// </summary>
        public bool Status(IFixedEntrustCache entity)
        {
            // Fixed income and repo orders share this overload, because
            // getFixedCancelEntrustConfirm serves both lists.
            bool isSupportCancel = false;
            CancelEntrustStatus();
            bool isCancel = !cancelStatus.Contains(entity.EntrustStatus);

            //是否支持撤单
            int intStockType = GContext.Get<CacheReader>().Stock.GetPK(entity.ReportCode, entity.MarketNo, false).StockType;
            // --为了逆回购特殊处理  ，报价方向11 已经在 CommFun.formatEnetrntInfo中和界面显示一致了----
            if (intStockType == 109)
            {
                // For stock type 109 the trade rule lookup is skipped entirely. Such an order is
                // cancellable whenever its status is outside cancelStatus; for example, status '3'
                // returns true even if no rule exists for it.
                return isCancel;
            }

            string strblockType = CommFunc.getBlockType(entity.ReportCode, entity.MarketNo);
            // Reached only for other stock types. From here on the logic matches the spot
            // overload: a missing rule means not cancellable.
            SpotEntrustEntity spEnTypeGbm = BusinessComm.GetTradeBusiness(entity.MarketNo, intStockType, entity.EntrustDirection, strblockType);
            if (spEnTypeGbm != null)
            {
                isSupportCancel = spEnTypeGbm.SupportCancel;
            }
            if (isCancel)    //委托状态
            {
                return isSupportCancel;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 融资融券委托撤销条件筛选，是否为可撤委托
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool Status(IRzrqEntrustCache entity)
        {
            // Margin orders use the same status test as spot orders, but the cancel permission
            // comes from RzrqComm.GetBusiness, a separate rule table keyed by the same market,
            // stock type, direction and block type.
            bool isSupportCancel = false;
            // The stock and block type lookups come before cancelStatus is rebuilt. Their order
            // does not matter, because neither lookup reads cancelStatus.
            int intStockType = GContext.Get<CacheReader>().Stock.GetPK(entity.ReportCode, entity.MarketNo, false).StockType;
            string strblockType = CommFunc.getBlockType(entity.ReportCode, entity.MarketNo);

            CancelEntrustStatus();
            bool isCancel = !cancelStatus.Contains(entity.EntrustStatus);
            //是否支持撤单
            RzrqEntrustEntity RzrqTypeGbm = RzrqComm.GetBusiness(entity.MarketNo, intStockType, entity.EntrustDirection, strblockType);
            // A missing margin rule leaves isSupportCancel false, so the order is refused even
            // when its status is open.
            if (RzrqTypeGbm != null)
            {
                isSupportCancel = RzrqTypeGbm.SupportCancel;
            }
            if (isCancel)    //委托状态
            {
                return isSupportCancel;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 委托撤销条件筛选，是否为可撤委托
        /// </summary>
        public bool Status(INeeqEntrustCache entity)
        {
            // NEEQ orders skip the stock-type and rule lookups that the other overloads make, so
            // this check does not read the stock cache at all.
            CancelEntrustStatus();
            bool isCancel = !cancelStatus.Contains(entity.EntrustStatus);
            // True exactly when the status is not one of the sixteen blocked codes. For example,
            // '3' gives true and 'a' gives false.
            return isCancel;
        }

        #region 穿透前数据操作
        /// <summary>
        /// 直接撤单方法第一步，数据整理
        /// </summary>
        /// <param name="entrustList"></param>
        /// <param name="isAllCancelOrder">是否可以全部撤单 true：可以，false：部分资产不允许撤单</param>
        public void CancelSpotMergeOrder(List<ISpotMergeEntrustEntity> entrustList, bool isAllCancelOrder)
        {
            // Kept in the field rather than passed along. DoCancelSpotMergeOrder reads it to
            // choose between NotExistCancelEntrust (true) and NotSupportCancelEntrust (false) when
            // nothing passes the check, and the value stays for later calls on this instance.
            this.isAllCancelOrder = isAllCancelOrder;
            DoCancelSpotMergeOrder(entrustList);
        }


        /// <summary>
        /// 直接撤单方法第二步，执行撤单
        /// </summary>
        /// <param name="entrustList"></param>
        public void DoCancelSpotMergeOrder(List<ISpotMergeEntrustEntity> entrustList)
        {
            // An empty input list does nothing and shows no message.
            if (entrustList.Count > 0)
            {
                List<int> entrustListno = new List<int>();
                List<ISpotMergeEntrustEntity> mergeFuturelistno = new List<ISpotMergeEntrustEntity>();
                // Despite its name, this list holds the serials resolved through the spot cache
                // and sent in the spot slot of CancelAllEntrustInfo.
                List<int> futurelistno = new List<int>();
                List<ISpotMergeEntrustEntity> mergeBlocklistno = new List<ISpotMergeEntrustEntity>();
                // Holds the serials resolved through the bulk cache and sent in the bulk slot.
                List<int> blocklistno = new List<int>();
                foreach (var v in entrustList)
                {
                    // Null entries are skipped.
                    if (v != null)
                    {
                        // Entries are routed by business type. The first group is checked against
                        // the spot cache and sent as spot cancels, and the second is sent as bulk
                        // cancels. Entries matching neither group are collected in entrustListno
                        // only.
                        if (v.BussinessType == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(24846))
                        {
                            // EntrustNo is treated as a spot entrust serial number here.
                            // CheckSpotEntrustNoCancelEntrust resolves it with SpotEntrust.GetPK.
                            futurelistno.Add(v.EntrustNo);
                            mergeFuturelistno.Add(v);
                        }
                        if (v.BussinessType == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(22910))
                        {
                            // Bulk entries are resolved later through BulkEntrust.GetPK. The two
                            // business-type tests are separate if statements, not an else chain.
                            blocklistno.Add(v.EntrustNo);
                            mergeBlocklistno.Add(v);
                        }
                        entrustListno.Add(v.EntrustNo);
                    }
                }
                // The Check methods set this text only when their input is empty. It is never
                // shown; the count test below decides which tip the user sees.
                string spotfailmsg = "";
                List<ISpotEntrustCache> SpotList = new List<ISpotEntrustCache>();
                //筛选可执行撤单委托
                CheckSpotEntrustNoCancelEntrust(futurelistno, ref spotfailmsg, ref SpotList);
                string blockfailmsg = "";
                List<IBulkEntrustCache> BlockList = new List<IBulkEntrustCache>();
                //筛选可执行撤单委托
                CheckBlockEntrustNoCancelEntrust(blocklistno, ref blockfailmsg, ref BlockList);
                // Every serial number resolved is counted here, whether or not it can be
                // cancelled.
                if (SpotList.Count + BlockList.Count == 0)
                {
                    // The Check methods add one row per input serial, so this count is zero only
                    // when both the spot and the bulk lists were empty, meaning no entry matched
                    // either business type.
                    OMsgBoxUtility.ShowTips(localForm, Properties.Resources.NotExistCancelEntrust);
                    return;
                }
                // Rows are added only for orders that pass their check. Every row the confirm
                // dialog shows is therefore a cancellable order.
                List<MergeCancelEntrustEntity> entrustConfirm = new List<MergeCancelEntrustEntity>();
                // Replaces futurelistno and blocklistno with only the serials that pass Status.
                entrustConfirm.AddRange(getSpotCancelEntrustConfirm(SpotList, ref futurelistno));
                entrustConfirm.AddRange(getBlockCancelEntrustConfirm(BlockList, ref blocklistno));
                if (entrustConfirm.Count == 0)
                {
                    // Nothing passed the cancellability check.
                    if (isAllCancelOrder)
                    {
                        // A direct call to DoCancelSpotMergeOrder, without going through
                        // CancelSpotMergeOrder, uses whatever value the field holds: true at
                        // construction, or the flag from the last entry point call.
                        OMsgBoxUtility.ShowTips(localForm, Properties.Resources.NotExistCancelEntrust);
                    }
                    else
                    {
                        OMsgBoxUtility.ShowTips(localForm, Properties.Resources.NotSupportCancelEntrust);
                    }
                    return;
                }

                string msg = "";
                // ShowConfirm returns true when the user agrees or when confirmation is turned
                // off. Only then are the narrowed spot and bulk lists sent.
                if ((ShowConfirm(entrustConfirm, ref msg)))
                {
                    // Only the spot and bulk lists are sent; the other asset kinds are null and
                    // are skipped downstream.
                    CancelAllEntrustInfo(futurelistno, blocklistno, null, null, null, null, null, null, null);
                }
                else
                {
                    if (!string.IsNullOrEmpty(msg))
                    {
                        OMsgBoxUtility.ShowTips(localForm, msg);
                    }
                }
            }
        }

        /// <summary>
        /// 条件撤单方法第一步，数据整理
        /// </summary>
        /// <param name="entrustList"></param>
        /// <param name="isAllCancelOrder">是否可以全部撤单 true：可以，false：部分资产不允许撤单</param>
        public void CancelAllMergeOrder(List<int> entrustListNo, List<int> spotlistno, List<int> blocklistno, List<int> fixedlistno, List<int> repolistno, List<int> hklistno, List<int> rzrqlistno, List<int> futurelistno, List<int> neeqlistno,List<int> optionlistno, bool isAllCancelOrder)
        {
            // Same field as in CancelSpotMergeOrder. Here it also picks the tip when entrustListNo
            // itself is empty.
            this.isAllCancelOrder = isAllCancelOrder;
            DoCancelAllMergeOrder(entrustListNo, spotlistno, blocklistno, fixedlistno, repolistno, hklistno, rzrqlistno, futurelistno, neeqlistno, optionlistno);
        }

        /// <summary>
        /// 条件撤单方法第二步，执行撤单
        /// </summary>
        /// <param name="entrustList"></param>
        public void DoCancelAllMergeOrder(List<int> entrustListNo, List<int> spotlistno, List<int> blocklistno, List<int> fixedlistno, List<int> repolistno, List<int> hklistno, List<int> rzrqlistno, List<int> futurelistno, List<int> neeqlistno, List<int> optionlistno)
        {
            // entrustListNo is only a guard against an empty selection. The nine asset lists carry
            // the serials that are actually resolved and sent, so they must be filled to match it.
            if (entrustListNo.Count > 0)
            {
                string spotfailmsg = "";
                List<ISpotEntrustCache> SpotList = new List<ISpotEntrustCache>();
                //筛选可执行撤单委托
                CheckSpotEntrustNoCancelEntrust(spotlistno, ref spotfailmsg, ref SpotList);

                string blockfailmsg = "";
                List<IBulkEntrustCache> BlockList = new List<IBulkEntrustCache>();
                //筛选可执行撤单委托
                CheckBlockEntrustNoCancelEntrust(blocklistno, ref blockfailmsg, ref BlockList);

                string fixedfailmsg = "";
                List<IFixedEntrustCache> FixedList = new List<IFixedEntrustCache>();
                //筛选可执行撤单委托
                CheckFixedEntrustNoCancelEntrust(fixedlistno, ref fixedfailmsg, ref FixedList);

                // Repo serials get their own fail message and list, even though they are read from
                // the same FixedEntrust table as fixed income serials.
                string repofailmsg = "";
                // Repo orders use the fixed income cache and checks, kept in a list of their own.
                List<IFixedEntrustCache> RepoList = new List<IFixedEntrustCache>();
                //筛选可执行撤单委托
                CheckFixedEntrustNoCancelEntrust(repolistno, ref repofailmsg, ref RepoList);

                // HK serials are resolved through the spot cache, but they stay in their own list
                // so they reach the HK cancel service rather than the spot one.
                string hkfailmsg = "";
                List<ISpotEntrustCache> HkList = new List<ISpotEntrustCache>();
                //筛选可执行撤单委托
                CheckHkEntrustNoCancelEntrust(hklistno, ref hkfailmsg, ref HkList);

                string rzrqfailmsg = "";
                List<IRzrqEntrustCache> RzrqList = new List<IRzrqEntrustCache>();
                //筛选可执行撤单委托
                CheckRzRqEntrustNoCancelEntrust(rzrqlistno, ref rzrqfailmsg, ref RzrqList);

                string futurefailmsg = "";
                List<IFutureEntrustCache> FutureList = new List<IFutureEntrustCache>();
                //筛选可执行撤单委托
                CheckFutureEntrustNoCancelEntrust(futurelistno, ref futurefailmsg, ref FutureList);

                string neeqfailmsg = "";
                List<INeeqEntrustCache> NEEQList = new List<INeeqEntrustCache>();
                //筛选可执行撤单委托
                CheckNEEQEntrustNoCancelEntrust(neeqlistno, ref neeqfailmsg, ref NEEQList);

                string optionfailmsg = "";
                List<IOptionEntrustCache> OptionList = new List<IOptionEntrustCache>();
                //筛选可执行撤单委托
                CheckOptionEntrustNoCancelEntrust(optionlistno, ref optionfailmsg, ref OptionList);

                // Each list has one row per input serial, so the total is zero only when every
                // asset list was empty although entrustListNo was not.
                if (SpotList.Count + BlockList.Count + FixedList.Count + RepoList.Count + HkList.Count + RzrqList.Count + FutureList.Count + NEEQList.Count + OptionList.Count == 0)
                {
                    OMsgBoxUtility.ShowTips(localForm, Properties.Resources.NotExistCancelEntrust);
                    return;
                }

                List<MergeCancelEntrustEntity> entrustConfirm = new List<MergeCancelEntrustEntity>();
                // Each call narrows its ref list to the cancellable serials before it is sent.
                entrustConfirm.AddRange(getSpotCancelEntrustConfirm(SpotList, ref spotlistno));
                entrustConfirm.AddRange(getBlockCancelEntrustConfirm(BlockList, ref blocklistno));
                entrustConfirm.AddRange(getFixedCancelEntrustConfirm(FixedList, ref fixedlistno));
                entrustConfirm.AddRange(getFixedCancelEntrustConfirm(RepoList, ref repolistno));
                // HK rows are tested with the spot overload of Status, so they follow the same
                // spot trade rule table as spot orders.
                entrustConfirm.AddRange(getHkCancelEntrustConfirm(HkList, ref hklistno));
                entrustConfirm.AddRange(getRzRqCancelEntrustConfirm(RzrqList, ref rzrqlistno));
                // Futures and options are not tested with Status. Their builders accept a row when
                // its status is in CNS_FutureUnfinishedStatus or equals 'a'.
                entrustConfirm.AddRange(getFutureCancelEntrustConfirm(FutureList, ref futurelistno));
                entrustConfirm.AddRange(getNEEQCancelEntrustConfirm(NEEQList, ref neeqlistno));
                entrustConfirm.AddRange(getOptionCancelEntrustConfirm(OptionList, ref optionlistno));
                if (entrustConfirm.Count == 0)
                {
                    // Same tip choice as in DoCancelSpotMergeOrder, driven by the isAllCancelOrder
                    // value set by CancelAllMergeOrder.
                    if (isAllCancelOrder)
                    {
                        OMsgBoxUtility.ShowTips(localForm, Properties.Resources.NotExistCancelEntrust);
                    }
                    else
                    {
                        OMsgBoxUtility.ShowTips(localForm, Properties.Resources.NotSupportCancelEntrust);
                    }
                    return;
                }

                string msg = "";
                if ((ShowConfirm(entrustConfirm, ref msg)))
                {
                    // The arguments follow a fixed order: spot, block, fixed, repo, HK, margin,
                    // future, NEEQ, option. Swapping two lists of the same type still compiles,
                    // but it would send serials to the wrong cancel service and mix up the result
                    // order.
                    CancelAllEntrustInfo(spotlistno, blocklistno, fixedlistno, repolistno, hklistno, rzrqlistno, futurelistno, neeqlistno, optionlistno);
                }
                else
                {
                    // A message is set only when a single order was refused in ShowConfirm. A
                    // plain "No" answer returns silently.
                    if (!string.IsNullOrEmpty(msg))
                    {
                        OMsgBoxUtility.ShowTips(localForm, msg);
                        return;
                    }
                }
            }
            else
            {
                // Reached when entrustListNo is empty. No cache lookup or confirmation happens,
                // only the tip chosen by isAllCancelOrder.
                if (isAllCancelOrder)
                {
                    OMsgBoxUtility.ShowTips(localForm, Properties.Resources.NotExistCancelEntrust);
                }
                else
                {
                    OMsgBoxUtility.ShowTips(localForm, Properties.Resources.NotSupportCancelEntrust);
                }
                return;
            }
        }

        /// <summary>
        /// 条件撤单方法第一步，数据整理
        /// </summary>
        /// <param name="menuList">菜单支持的交易接口</param>
        /// <param name="advice">是否为投顾端委托</param>
        public void ConditionCancelEntrust(List<int> menuList, List<int> spotmenuList, List<int> futuremenuList, List<int> blockmenuList, List<int> optionmenuList, int operatorNo, string reportcode, int entrustDirect, string shcemeCode, bool advice = false)
        {
            // Fills only the spot, future, block and option slots. The five null menu lists make
            // getFixedEntrust, getSpotEntrust (HK), getRzRqEntrust and getNEEQEntrust return empty
            // lists, so those kinds contribute nothing.
            DoConditionCancelEntrust(menuList, spotmenuList, futuremenuList, blockmenuList, null, null, null, null, null, optionmenuList, operatorNo, reportcode, entrustDirect, shcemeCode, advice);
        }

        /// <summary>
        /// 条件撤单方法第一步，数据整理
        /// </summary>
        /// <param name="menuList">菜单支持的交易接口</param>
        public void ConditionCancelEntrust(List<int> menuList, List<int> spotmenuList, List<int> futuremenuList, List<int> blockmenuList, List<int> fixedmenuList, List<int> repomenuList, List<int> hkmenuList, List<int> rzrqmenuList, List<int> neeqmenuList, List<int> optionmenuList, int operatorNo, string reportcode, int entrustDirect, string shcemeCode, bool advice = false)
        {
            // Full variant: all nine menu lists are passed through unchanged, in the order
            // DoConditionCancelEntrust expects.
            DoConditionCancelEntrust(menuList, spotmenuList, futuremenuList, blockmenuList, fixedmenuList, repomenuList, hkmenuList, rzrqmenuList, neeqmenuList, optionmenuList, operatorNo, reportcode, entrustDirect, shcemeCode, advice);
        }

        /// <summary>
        /// 条件撤单方法第二步，执行撤单
        /// </summary>
        /// <param name="menuList">菜单支持的交易接口</param>
        public void DoConditionCancelEntrust(List<int> menuList, List<int> spotmenuList, List<int> futuremenuList, List<int> blockmenuList, List<int> fixedmenuList, List<int> repomenuList, List<int> hkmenuList, List<int> rzrqmenuList, List<int> neeqmenuList, List<int> optionmenuList, int operatorNo, string reportcode, int entrustDirect, string shcemeCode, bool advice = false)
        {
            // An empty menu list means no trade interface is available to cancel through.
            if (menuList.Count == 0)
            {
                // Returns before any cache query. An empty overall menuList therefore stops the
                // cancel even when some per-asset menu lists are filled.
                OMsgBoxUtility.ShowTips(localForm, Properties.Resources.NotExistCancelEntrust);
                return;
            }
            if (menuList.Count > 0)
            {
                List<int> SpotList = new List<int>();
                List<int> FutureList = new List<int>();
                List<int> BlockList = new List<int>();
                List<int> FixedList = new List<int>();
                List<int> RepoList = new List<int>();
                List<int> HkList = new List<int>();
                List<int> RzrqList = new List<int>();
                List<int> NEEQList = new List<int>();
                List<int> OptionList = new List<int>();

                // HK orders are read from the spot cache as well, using the HK menu list.
                List<ISpotEntrustCache> spotSubList = getSpotEntrust(spotmenuList, operatorNo, reportcode, entrustDirect, shcemeCode, advice);
                // Futures and options are already limited to unfinished statuses by their queries.
                // The other kinds are checked against cancelStatus only later, when their confirm
                // builders call Status.
                List<IFutureEntrustCache> futureSubList = getFutureEntrust(futuremenuList, operatorNo, reportcode, entrustDirect, shcemeCode, advice);
                // The block, fixed and NEEQ queries take no scheme code, so shcemeCode narrows
                // only the spot, HK, futures and margin results.
                List<IBulkEntrustCache> blockSubList = getBlockEntrust(blockmenuList, operatorNo, reportcode, entrustDirect, advice);
                List<IFixedEntrustCache> fixedSubList = getFixedEntrust(fixedmenuList, operatorNo, reportcode, entrustDirect, advice);
                List<IFixedEntrustCache> repoSubList = getFixedEntrust(repomenuList, operatorNo, reportcode, entrustDirect, advice);
                // Uses the same spot query as spotSubList with a different menu list. An order
                // whose interface is in both menus would appear in both lists.
                List<ISpotEntrustCache> hkSubList = getSpotEntrust(hkmenuList, operatorNo, reportcode, entrustDirect, shcemeCode, advice);
                List<IRzrqEntrustCache> rzrqSubList = getRzRqEntrust(rzrqmenuList, operatorNo, reportcode, entrustDirect, shcemeCode, advice);
                List<INeeqEntrustCache> neeqSubList = getNEEQEntrust(neeqmenuList, operatorNo, reportcode, entrustDirect,advice);
                List<IOptionEntrustCache> optionSubList = getOptionEntrust(optionmenuList, operatorNo, reportcode, entrustDirect, shcemeCode, advice);
 
                // Zero means no order matched the menus and filters. When orders matched but none
                // is cancellable, the later test shows NotExistConditionCancelEntrust instead.
                if (spotSubList.Count + blockSubList.Count + fixedSubList.Count + repoSubList.Count + hkSubList.Count + rzrqSubList.Count + futureSubList.Count + neeqSubList.Count + optionSubList.Count == 0)
                {
                    OMsgBoxUtility.ShowTips(localForm, Properties.Resources.NotExistCancelEntrust);
                    return;
                }

                List<MergeCancelEntrustEntity> entrustConfirm = new List<MergeCancelEntrustEntity>();
                // The ref lists start empty here and are filled with the cancellable serials only.
                entrustConfirm.AddRange(getSpotCancelEntrustConfirm(spotSubList, ref SpotList));
                entrustConfirm.AddRange(getFutureCancelEntrustConfirm(futureSubList, ref FutureList));
                entrustConfirm.AddRange(getBlockCancelEntrustConfirm(blockSubList, ref BlockList));
                entrustConfirm.AddRange(getFixedCancelEntrustConfirm(fixedSubList, ref FixedList));
                entrustConfirm.AddRange(getFixedCancelEntrustConfirm(repoSubList, ref RepoList));  
                entrustConfirm.AddRange(getHkCancelEntrustConfirm(hkSubList, ref HkList));
                entrustConfirm.AddRange(getRzRqCancelEntrustConfirm(rzrqSubList, ref RzrqList));
                entrustConfirm.AddRange(getNEEQCancelEntrustConfirm(neeqSubList, ref NEEQList));
                entrustConfirm.AddRange(getOptionCancelEntrustConfirm(optionSubList, ref OptionList)); 
                // Orders matched the condition but none can be cancelled.
                if (entrustConfirm.Count == 0)
                {
                    OMsgBoxUtility.ShowTips(localForm, Properties.Resources.NotExistConditionCancelEntrust);
                    return;
                }

                string msg = "";
                if ((ShowConfirm(entrustConfirm, ref msg)))
                {
                    // FutureList is passed in the seventh slot even though it was built second.
                    // Only the parameter position decides which service receives it.
                    CancelAllEntrustInfo(SpotList, BlockList, FixedList, RepoList, HkList, RzrqList, FutureList, NEEQList, OptionList);
                }
                else
                {
                    if (!string.IsNullOrEmpty(msg))
                    {
                        OMsgBoxUtility.ShowTips(localForm, msg);
                    }
                }
            }
        }

        /// <summary>
        /// 委托号执行撤单方法第一步，数据整理
        /// </summary>
        /// <param name="menuList"></param>
        public void InsNoCancelEntrust(List<int> listInsNo, List<int> spotlistno, List<int> fixedlistno)
        {
            // listInsNo only guards against an empty selection. The lookups use spotlistno and
            // fixedlistno.
            if (listInsNo.Count == 0)
            {
                OMsgBoxUtility.ShowTips(localForm, Properties.Resources.NotExistCancelEntrust);
                return;
            }
            // Unlike the serial path, the instruction-id lookups below already drop orders whose
            // status is in cancelStatus.
            string spotfailmsg = "";
            List<ISpotEntrustCache> SpotList = new List<ISpotEntrustCache>();
            //筛选可执行撤单委托
            CheckSpotInsNoCancelEntrust(spotlistno, ref spotfailmsg, ref SpotList);
            string fixedfailmsg = "";
            List<IFixedEntrustCache> FixedList = new List<IFixedEntrustCache>();
            //筛选可执行撤单委托
            CheckFixedInsNoCancelEntrust(fixedlistno, ref fixedfailmsg, ref FixedList);

            // Because of that status filter, zero here can mean the instructions exist but all
            // their orders are already finished, not only that the ids are unknown.
            if (SpotList.Count + FixedList.Count== 0)
            {
                OMsgBoxUtility.ShowTips(localForm, Properties.Resources.NotExistCancelEntrust);
                return;
            }
            List<MergeCancelEntrustEntity> entrustConfirm = new List<MergeCancelEntrustEntity>();
            // spotlistno enters as instruction ids. The ref argument rebinds this method's local
            // variable to the serial numbers of the cancellable spot orders, which is what
            // CancelAllEntrustInfo needs; the caller's own list object is not changed.
            entrustConfirm.AddRange(getSpotCancelEntrustConfirm(SpotList, ref spotlistno));
            entrustConfirm.AddRange(getFixedCancelEntrustConfirm(FixedList, ref fixedlistno));
            if (entrustConfirm.Count == 0)
            {
                // This path always shows NotSupportCancelEntrust and does not consult
                // isAllCancelOrder.
                OMsgBoxUtility.ShowTips(localForm, Properties.Resources.NotSupportCancelEntrust);
                return;
            }
            string msg = "";
            if ((ShowConfirm(entrustConfirm, ref msg)))
            {
                // Only the spot and fixed slots are filled. The other seven are null, so their
                // wrappers and handlers return no rows.
                CancelAllEntrustInfo(spotlistno, null, fixedlistno, null, null, null, null, null, null);
            }
            else
            {
                if (!string.IsNullOrEmpty(msg))
                {
                    OMsgBoxUtility.ShowTips(localForm, msg);
                }
            }
        }
        #endregion 穿透前数据操作

        #region Get Mehtod

        /// <summary>
        /// 经纪业务和金融产品业务
        /// </summary>
        private List<IBulkEntrustCache> getBlockEntrust(List<int> menuList, int operatorNo, string reportcode, int entrustDirect, bool advice)
        {
            List<IBulkEntrustCache> BlockSubList = new List<IBulkEntrustCache>();
            // Returns an empty list, never null, so callers can add the counts of all nine queries
            // without null checks.
            if (menuList == null || menuList.Count == 0)
            {
                return BlockSubList;
            }
            // The query below filters only by interface, operator, code and direction. The bulk
            // status test happens later, in Status(IBulkEntrustCache).
            CancelEntrustStatus();
            // With common trade rights, orders of every operator are included; otherwise only this
            // operator's orders, unless advice is set.
            if (CommFunc.OpenTradeCommonRights())
            {
                // An empty reportcode and a zero entrustDirect each switch that filter off. For
                // example, reportcode "" with entrustDirect 0 returns every bulk order on the
                // listed interfaces; a code with entrustDirect 0 returns that code's orders in any
                // direction.
                BlockSubList = GContext.Get<EquityCacheReader>().BulkEntrust.GetAll().FindAll(temp =>
                menuList.Contains(temp.TradeInterfaceType)
                && (reportcode == "" || temp.ReportCode == reportcode)
                && (entrustDirect == 0 || temp.EntrustDirection == entrustDirect));
            }
            else
            {
                // Without common trade rights, advice true still drops the operator filter, so an
                // advice caller sees every operator's orders on the listed interfaces.
                BlockSubList = GContext.Get<EquityCacheReader>().BulkEntrust.GetAll().FindAll(temp =>
                menuList.Contains(temp.TradeInterfaceType)
                && (advice ? true : temp.OperatorNo == operatorNo)
                && (reportcode == "" || temp.ReportCode == reportcode)
                && (entrustDirect == 0 || temp.EntrustDirection == entrustDirect));
            }
            return BlockSubList;
        }

        /// <summary>
        /// 固定收益
        /// </summary>
        private List<IFixedEntrustCache> getFixedEntrust(List<int> menuList, int operatorNo, string reportcode, int entrustDirect, bool advice)
        {
            List<IFixedEntrustCache> FixedSubList = new List<IFixedEntrustCache>();
            if (menuList == null || menuList.Count == 0)
            {
                return FixedSubList;
            }
            // cancelStatus is refilled here, but status is applied later by
            // Status(IFixedEntrustCache), which refills it again.
            CancelEntrustStatus();
            if (CommFunc.OpenTradeCommonRights())
            {
                // Reads the FixedEntrust table with the same filters as the bulk query. The repo
                // path calls this method too, with its own menu list.
                FixedSubList = GContext.Get<EquityCacheReader>().FixedEntrust.GetAll().FindAll(temp =>
                menuList.Contains(temp.TradeInterfaceType)
                && (reportcode == "" || temp.ReportCode == reportcode)
                && (entrustDirect == 0 || temp.EntrustDirection == entrustDirect));
            }
            else
            {
                FixedSubList = GContext.Get<EquityCacheReader>().FixedEntrust.GetAll().FindAll(temp =>
                menuList.Contains(temp.TradeInterfaceType)
                && (advice ? true : temp.OperatorNo == operatorNo)
                && (reportcode == "" || temp.ReportCode == reportcode)
                && (entrustDirect == 0 || temp.EntrustDirection == entrustDirect));
            }
            return FixedSubList;
        }

        /// <summary>
        /// 股票
        /// </summary>
        private List<ISpotEntrustCache> getSpotEntrust(List<int> menuList, int operatorNo, string reportcode, int entrustDirect, string shcemeCode, bool advice)
        {
            List<ISpotEntrustCache> SpotSubList = new List<ISpotEntrustCache>();
            if (menuList == null || menuList.Count == 0)
            {
                return SpotSubList;
            }
            CancelEntrustStatus();
            if (CommFunc.OpenTradeCommonRights())
            {
                // Spot and HK queries add a scheme code filter; an empty shcemeCode matches every
                // scheme.
                SpotSubList = GContext.Get<EquityCacheReader>().SpotEntrust.GetAll().FindAll(temp =>
                menuList.Contains(temp.TradeInterfaceType)
                && (reportcode == "" || temp.ReportCode == reportcode)
                && (entrustDirect == 0 || temp.EntrustDirection == entrustDirect)
                && (shcemeCode == "" || temp.SchemeCode == shcemeCode));
            }
            else
            {
                // Same as above, plus the operator filter unless advice is set.
                SpotSubList = GContext.Get<EquityCacheReader>().SpotEntrust.GetAll().FindAll(temp =>
                menuList.Contains(temp.TradeInterfaceType)
                && (advice ? true : temp.OperatorNo == operatorNo)
                && (reportcode == "" || temp.ReportCode == reportcode)
                && (entrustDirect == 0 || temp.EntrustDirection == entrustDirect)
                && (shcemeCode == "" || temp.SchemeCode == shcemeCode));
            }
            return SpotSubList;
        }

        /// <summary>
        /// 期货
        /// </summary>
        private List<IFutureEntrustCache> getFutureEntrust(List<int> menuList, int operatorNo, string reportcode, int entrustDirect, string shcemeCode, bool advice)
        {
            List<IFutureEntrustCache> FutureSubList = new List<IFutureEntrustCache>();
            if (menuList == null || menuList.Count == 0)
            {
                return FutureSubList;
            }
            // Unlike the equity queries, the status filter is applied here in the query itself.
            if (CommFunc.OpenTradeCommonRights())
            {
                // Status is filtered twice here: it must be in CNS_FutureUnfinishedStatus and must
                // not be 'a', which leaves '1', '2', '3', '4' and '6'. For example, an order with
                // status '6' passes and one with 'a' is dropped.
                FutureSubList = GContext.Get<DerCacheReader>().FutureEntrust.GetAll().FindAll(temp =>
                menuList.Contains(temp.TradeInterfaceType)
                && (reportcode == "" || temp.ReportCode == reportcode)
                && (entrustDirect == 0 || temp.EntrustDirection == entrustDirect)
                && (shcemeCode == "" || temp.SchemeCode == shcemeCode)
                && temp.EntrustStatus != 'a'
                && CNS_FutureUnfinishedStatus.Contains(temp.EntrustStatus));
            }
            else
            {
                FutureSubList = GContext.Get<DerCacheReader>().FutureEntrust.GetAll().FindAll(temp =>
                menuList.Contains(temp.TradeInterfaceType)
                && (advice ? true : temp.OperatorNo == operatorNo)
                && (reportcode == "" || temp.ReportCode == reportcode)
                && (entrustDirect == 0 || temp.EntrustDirection == entrustDirect)
                && (shcemeCode == "" || temp.SchemeCode == shcemeCode)
                && temp.EntrustStatus != 'a'
                && CNS_FutureUnfinishedStatus.Contains(temp.EntrustStatus));
            }
            return FutureSubList;
        }

        /// <summary>
        /// 期权
        /// </summary>
        private List<IOptionEntrustCache> getOptionEntrust(List<int> menuList, int operatorNo, string reportcode, int entrustDirect, string shcemeCode, bool advice)
        {
            List<IOptionEntrustCache> OptionSubList = new List<IOptionEntrustCache>();
            if (menuList == null || menuList.Count == 0)
            {
                return OptionSubList;
            }
            // Options are not filtered by scheme code.
            if (CommFunc.OpenTradeCommonRights())
            {
                // Options use the futures status array and the same exclusion of 'a', but the
                // filters do not include the scheme code.
                OptionSubList = GContext.Get<DerCacheReader>().OptionEntrust.GetAll().FindAll(temp =>
                menuList.Contains(temp.TradeInterfaceType)
                && (reportcode == "" || temp.ReportCode == reportcode)
                && (entrustDirect == 0 || temp.EntrustDirection == entrustDirect)
                && temp.EntrustStatus != 'a'
                && CNS_FutureUnfinishedStatus.Contains(temp.EntrustStatus));
            }
            else
            {
                OptionSubList = GContext.Get<DerCacheReader>().OptionEntrust.GetAll().FindAll(temp =>
                menuList.Contains(temp.TradeInterfaceType)
                && (advice ? true : temp.OperatorNo == operatorNo)
                && (reportcode == "" || temp.ReportCode == reportcode)
                && (entrustDirect == 0 || temp.EntrustDirection == entrustDirect)
                && temp.EntrustStatus != 'a'
                && CNS_FutureUnfinishedStatus.Contains(temp.EntrustStatus));
            }
            return OptionSubList;
        }

        /// <summary>
        /// 融资融券
        /// </summary>
        private List<IRzrqEntrustCache> getRzRqEntrust(List<int> menuList, int operatorNo, string reportcode, int entrustDirect, string shcemeCode, bool advice)
        {
            List<IRzrqEntrustCache> RzrqSubList = new List<IRzrqEntrustCache>();
            if (menuList == null || menuList.Count == 0)
            {
                return RzrqSubList;
            }
            CancelEntrustStatus();
            if (CommFunc.OpenTradeCommonRights())
            {
                // Margin orders come from the RzrqEntrust table with the same filters as spot,
                // including the scheme code.
                RzrqSubList = GContext.Get<EquityCacheReader>().RzrqEntrust.GetAll().FindAll(temp =>
                menuList.Contains(temp.TradeInterfaceType)
                && (reportcode == "" || temp.ReportCode == reportcode)
                && (entrustDirect == 0 || temp.EntrustDirection == entrustDirect)
                && (shcemeCode == "" || temp.SchemeCode == shcemeCode));
            }
            else
            {
                RzrqSubList = GContext.Get<EquityCacheReader>().RzrqEntrust.GetAll().FindAll(temp =>
                menuList.Contains(temp.TradeInterfaceType)
                && (advice ? true : temp.OperatorNo == operatorNo)
                && (reportcode == "" || temp.ReportCode == reportcode)
                && (entrustDirect == 0 || temp.EntrustDirection == entrustDirect)
                && (shcemeCode == "" || temp.SchemeCode == shcemeCode));
            }
            return RzrqSubList;
        }

        /// <summary>
        /// 股转
        /// </summary>
        private List<INeeqEntrustCache> getNEEQEntrust(List<int> menuList, int operatorNo, string reportcode, int entrustDirect,bool advice)
        {
            List<INeeqEntrustCache> NEEQSubList = new List<INeeqEntrustCache>();
            if (menuList == null || menuList.Count == 0)
            {
                return NEEQSubList;
            }
            CancelEntrustStatus();
            if (CommFunc.OpenTradeCommonRights())
            {
                // No scheme code filter is applied here. The direction-based removal below runs on
                // the result of either branch.
                NEEQSubList = GContext.Get<EquityCacheReader>().NeeqEntrust.GetAll().FindAll(temp =>
               menuList.Contains(temp.TradeInterfaceType)
               && (reportcode == "" || temp.ReportCode == reportcode)
               && (entrustDirect == 0 || temp.EntrustDirection == entrustDirect));

            }
            else
            {
                NEEQSubList = GContext.Get<EquityCacheReader>().NeeqEntrust.GetAll().FindAll(temp =>
               menuList.Contains(temp.TradeInterfaceType)
               && (advice ? true : temp.OperatorNo == operatorNo)
               && (reportcode == "" || temp.ReportCode == reportcode)
               && (entrustDirect == 0 || temp.EntrustDirection == entrustDirect));
            }
            //按方向过滤逆回购
            NEEQSubList.RemoveAll(b => b.EntrustDirection == 12 || b.EntrustDirection == 173);
            return NEEQSubList;
        }

        #endregion Get Mehtod

        /// <summary>
        /// Resolves each serial number through the cache's primary key. The result is added without
        /// a null check, so the list count equals the input count and true only means the input was
        /// not empty.
        /// </summary>
        public bool CheckSpotEntrustNoCancelEntrust(List<int> listNo, ref string msg, ref List<ISpotEntrustCache> SpotEntrustList)
        {
            // An empty input sets the "none found" message and leaves the list untouched.
            if (listNo.Count == 0)
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
            for (int i = 0; i < listNo.Count; i++)
            {
                ISpotEntrustCache spotEntrust = GContext.Get<EquityCacheReader>().SpotEntrust.GetPK(listNo[i]);
                SpotEntrustList.Add(spotEntrust);
            }

            if (SpotEntrustList != null && SpotEntrustList.Count > 0)
            {
                return true;
            }
            else
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
        }

        /// <summary>
        /// Futures variant of the serial lookup, reading the derivatives cache. It adds one row per
        /// serial, so it returns true for any non-empty input.
        /// </summary>
        public bool CheckFutureEntrustNoCancelEntrust(List<int> listNo, ref string msg, ref List<IFutureEntrustCache> FutureEntrustList)
        {
            if (listNo.Count == 0)
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
            // Order is preserved: row i of FutureEntrustList comes from listNo[i], appended after
            // anything the list already held.
            for (int i = 0; i < listNo.Count; i++)
            {
                IFutureEntrustCache futureEntrust = GContext.Get<DerCacheReader>().FutureEntrust.GetPK(listNo[i]);
                FutureEntrustList.Add(futureEntrust);
            }

            if (FutureEntrustList != null && FutureEntrustList.Count > 0)
            {
                return true;
            }
            else
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
        }

        /// <summary>
        /// Bulk variant, resolving each serial through BulkEntrust.GetPK in the equity cache.
        /// </summary>
        public bool CheckBlockEntrustNoCancelEntrust(List<int> listNo, ref string msg, ref List<IBulkEntrustCache> BulkEntrustList)
        {
            if (listNo.Count == 0)
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
            for (int i = 0; i < listNo.Count; i++)
            {
                IBulkEntrustCache bulkEntrust = GContext.Get<EquityCacheReader>().BulkEntrust.GetPK(listNo[i]);
                BulkEntrustList.Add(bulkEntrust);
            }

            if (BulkEntrustList != null && BulkEntrustList.Count > 0)
            {
                return true;
            }
            else
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
        }

        /// <summary>
        /// Serves both fixed income and repo serials, because both kinds are stored in the
        /// FixedEntrust table.
        /// </summary>
        public bool CheckFixedEntrustNoCancelEntrust(List<int> listNo, ref string msg, ref List<IFixedEntrustCache> FixedEntrustList)
        {
            if (listNo.Count == 0)
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
            for (int i = 0; i < listNo.Count; i++)
            {
                IFixedEntrustCache fixedEntrust = GContext.Get<EquityCacheReader>().FixedEntrust.GetPK(listNo[i]);
                FixedEntrustList.Add(fixedEntrust);
            }

            if (FixedEntrustList != null && FixedEntrustList.Count > 0)
            {
                return true;
            }
            else
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
        }

        /// <summary>
        /// HK serials resolve through the SpotEntrust table, exactly as spot serials do. Only the
        /// caller's separate list keeps them apart.
        /// </summary>
        public bool CheckHkEntrustNoCancelEntrust(List<int> listNo, ref string msg, ref List<ISpotEntrustCache> HkEntrustList)
        {
            if (listNo.Count == 0)
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
            for (int i = 0; i < listNo.Count; i++)
            {
                ISpotEntrustCache HkEntrust = GContext.Get<EquityCacheReader>().SpotEntrust.GetPK(listNo[i]);
                HkEntrustList.Add(HkEntrust);
            }

            if (HkEntrustList != null && HkEntrustList.Count > 0)
            {
                return true;
            }
            else
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
        }

        /// <summary>
        /// Margin variant, resolving serials through RzrqEntrust in the equity cache.
        /// </summary>
        public bool CheckRzRqEntrustNoCancelEntrust(List<int> listNo, ref string msg, ref List<IRzrqEntrustCache> RzRqEntrustList)
        {
            if (listNo.Count == 0)
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
            for (int i = 0; i < listNo.Count; i++)
            {
                IRzrqEntrustCache RzRqEntrust = GContext.Get<EquityCacheReader>().RzrqEntrust.GetPK(listNo[i]);
                RzRqEntrustList.Add(RzRqEntrust);
            }

            if (RzRqEntrustList != null && RzRqEntrustList.Count > 0)
            {
                return true;
            }
            else
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
        }

        /// <summary>
        /// NEEQ variant, resolving serials through NeeqEntrust in the equity cache.
        /// </summary>
        public bool CheckNEEQEntrustNoCancelEntrust(List<int> listNo, ref string msg, ref List<INeeqEntrustCache> NEEQEntrustList)
        {
            if (listNo.Count == 0)
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
            for (int i = 0; i < listNo.Count; i++)
            {
                INeeqEntrustCache NEEQEntrust = GContext.Get<EquityCacheReader>().NeeqEntrust.GetPK(listNo[i]);
                NEEQEntrustList.Add(NEEQEntrust);
            }

            if (NEEQEntrustList != null && NEEQEntrustList.Count > 0)
            {
                return true;
            }
            else
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
        }

        /// <summary>
        /// Option variant, reading OptionEntrust from the derivatives cache.
        /// </summary>
        public bool CheckOptionEntrustNoCancelEntrust(List<int> listNo, ref string msg, ref List<IOptionEntrustCache> OptionEntrustList)
        {
            if (listNo.Count == 0)
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
            for (int i = 0; i < listNo.Count; i++)
            {
                IOptionEntrustCache OptionEntrust = GContext.Get<DerCacheReader>().OptionEntrust.GetPK(listNo[i]);
                OptionEntrustList.Add(OptionEntrust);
            }

            if (OptionEntrustList != null && OptionEntrustList.Count > 0)
            {
                return true;
            }
            else
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
        }

        /// <summary>
        /// Looks up spot orders by instruction id and keeps only those whose status is outside
        /// cancelStatus.
        /// </summary>
        public bool CheckSpotInsNoCancelEntrust(List<int> listInsNo, ref string msg, ref List<ISpotEntrustCache> SpotEntrustList)
        {
            if (listInsNo.Count == 0)
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
            CancelEntrustStatus();
            for (int i = 0; i < listInsNo.Count; i++)
            {
                // cancelStatus must be built first, which CancelEntrustStatus does just above.
                List<ISpotEntrustCache> SpotEntrust = GContext.Get<EquityCacheReader>().SpotEntrust.Get4(listInsNo[i]).FindAll(temp => !cancelStatus.Contains(temp.EntrustStatus));
                // The lookup returns a list, so one instruction id can add any number of spot
                // orders. A repeated id adds its orders again, because no de-duplication follows.
                SpotEntrustList.AddRange(SpotEntrust);
            }

            if (SpotEntrustList != null && SpotEntrustList.Count > 0)
            {
                return true;
            }
            else
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
        }

        public bool CheckFutureInsNoCancelEntrust(List<int> listInsNo, ref string msg, ref List<IFutureEntrustCache> FutureEntrustList)
        {
            if (listInsNo.Count == 0)
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
            // No status filter is applied to futures here.
            for (int i = 0; i < listInsNo.Count; i++)
            {
                List<IFutureEntrustCache> FutureEntrust = GContext.Get<DerCacheReader>().FutureEntrust.Get1(listInsNo[i]);
                // Every order found for the id is kept, finished ones included, so the confirm
                // builder is the only status gate for futures on this path.
                FutureEntrustList.AddRange(FutureEntrust);
            }

            if (FutureEntrustList != null && FutureEntrustList.Count > 0)
            {
                return true;
            }
            else
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
        }

        public bool CheckOptionInsNoCancelEntrust(List<int> listInsNo, ref string msg, ref List<IOptionEntrustCache> OptionEntrustList)
        {
            if (listInsNo.Count == 0)
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
            List<IOptionEntrustCache> OptionEntrust;
            // The loop variable is captured by the predicate, but FindAll runs immediately, so
            // each pass compares against the current id.
            for (int i = 0; i < listInsNo.Count; i++)
            {
                // Scans the whole option cache once for each instruction id.
                OptionEntrust = GContext.Get<DerCacheReader>().OptionEntrust.GetAll().FindAll(oe=>oe.InsId== listInsNo[i]);
                OptionEntrustList.AddRange(OptionEntrust);
            }
            //去重
            OptionEntrustList = OptionEntrustList.Distinct().ToList();

            if (OptionEntrustList != null && OptionEntrustList.Count > 0)
            {
                return true;
            }
            else
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
        }

        public bool CheckBlockInsNoCancelEntrust(List<int> listInsNo, ref string msg, ref List<IBulkEntrustCache> BlockEntrustList)
        {
            if (listInsNo.Count == 0)
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
            CancelEntrustStatus();
            for (int i = 0; i < listInsNo.Count; i++)
            {
                // Id match and status filter are applied in one pass over the bulk table for each
                // id, so n ids mean n full scans.
                List<IBulkEntrustCache> BlockEntrust = GContext.Get<EquityCacheReader>().BulkEntrust.FindAll(temp => temp.InsId == listInsNo[i] && !cancelStatus.Contains(temp.EntrustStatus));
                BlockEntrustList.AddRange(BlockEntrust);
            }

            if (BlockEntrustList != null && BlockEntrustList.Count > 0)
            {
                return true;
            }
            else
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
        }

        public bool CheckHkInsNoCancelEntrust(List<int> listInsNo, ref string msg, ref List<ISpotEntrustCache> HkEntrustList)
        {
            if (listInsNo.Count == 0)
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
            CancelEntrustStatus();
            for (int i = 0; i < listInsNo.Count; i++)
            {
                // Same lookup and status filter as the spot instruction path. Only the caller
                // decides that these rows are sent as HK cancels.
                List<ISpotEntrustCache> HkEntrust = GContext.Get<EquityCacheReader>().SpotEntrust.Get4(listInsNo[i]).FindAll(temp => !cancelStatus.Contains(temp.EntrustStatus));
                HkEntrustList.AddRange(HkEntrust);
            }

            if (HkEntrustList != null && HkEntrustList.Count > 0)
            {
                return true;
            }
            else
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
        }

        public bool CheckFixedInsNoCancelEntrust(List<int> listInsNo, ref string msg, ref List<IFixedEntrustCache> FixedEntrustList)
        {
            if (listInsNo.Count == 0)
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
            CancelEntrustStatus();
            for (int i = 0; i < listInsNo.Count; i++)
            {
                // Scans the fixed table for each instruction id, keeping only orders whose status
                // is outside cancelStatus.
                List<IFixedEntrustCache> FixedEntrust = GContext.Get<EquityCacheReader>().FixedEntrust.FindAll(temp => temp.InsId == listInsNo[i] && !cancelStatus.Contains(temp.EntrustStatus));
                FixedEntrustList.AddRange(FixedEntrust);
            }

            if (FixedEntrustList != null && FixedEntrustList.Count > 0)
            {
                return true;
            }
            else
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
        }

        public bool CheckRzRqInsNoCancelEntrust(List<int> listInsNo, ref string msg, ref List<IRzrqEntrustCache> RzRqEntrustList)
        {
            if (listInsNo.Count == 0)
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
            CancelEntrustStatus();
            for (int i = 0; i < listInsNo.Count; i++)
            {
                // Filters the list returned for the id by status, the same way the spot
                // instruction path does.
                List<IRzrqEntrustCache> RzRqEntrust = GContext.Get<EquityCacheReader>().RzrqEntrust.Get1(listInsNo[i]).FindAll(temp => !cancelStatus.Contains(temp.EntrustStatus));
                RzRqEntrustList.AddRange(RzRqEntrust);
            }

            if (RzRqEntrustList != null && RzRqEntrustList.Count > 0)
            {
                return true;
            }
            else
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
        }

        public bool CheckNEEQInsNoCancelEntrust(List<int> listInsNo, ref string msg, ref List<INeeqEntrustCache> NEEQEntrustList)
        {
            if (listInsNo.Count == 0)
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
            CancelEntrustStatus();
            //查询前先异步初始化刷新缓存表
            GContext.Get<EquityCacheReader>().NeeqEntrust.AsyncInit();
            for (int i = 0; i < listInsNo.Count; i++)
            {
                // The scan reads NeeqEntrust right after the AsyncInit request above and keeps
                // orders with the id whose status is outside cancelStatus.
                List<INeeqEntrustCache> NEEQEntrust = GContext.Get<EquityCacheReader>().NeeqEntrust.FindAll(temp => temp.InsId == listInsNo[i] && !cancelStatus.Contains(temp.EntrustStatus));
                NEEQEntrustList.AddRange(NEEQEntrust);
            }

            if (NEEQEntrustList != null && NEEQEntrustList.Count > 0)
            {
                return true;
            }
            else
            {
                msg = Properties.Resources.NotExistCancelEntrust;
                return false;
            }
        }

        /// <summary>
        /// Builds one display row per order and keeps only the orders that pass Status: their rows
        /// form the result, their serials go into listno, and their fields go into diclist.
        /// </summary>
        public List<MergeCancelEntrustEntity> getSpotCancelEntrustConfirm(List<ISpotEntrustCache> cancelList, ref List<int> listno)
        {
            List<ISpotEntrustCache> lst = new List<ISpotEntrustCache>();
            List<MergeCancelEntrustEntity> confirmList = new List<MergeCancelEntrustEntity>();
            // The caller's list is replaced through ref, not appended to. After this call it holds
            // only the serials that passed Status, and only those are sent to
            // CancelAllEntrustInfo.
            listno = new List<int>();
            // An empty cancelList returns an empty row list and leaves listno as a new empty list.
            foreach (ISpotEntrustCache entrust in cancelList)
            {
                // StockName is read from this lookup directly, so the order's report code and
                // market must exist in the stock cache for the row to be built.
                IStockCache result = GContext.Get<CacheReader>().Stock.GetPK(entrust.ReportCode, entrust.MarketNo);
                // EntrustNum is the open amount: 1000 entrusted with 300 dealt gives 700.
                // DealProcess divides dealt by entrusted amount and is 0 when nothing was
                // entrusted. DealAvgPrice divides dealt balance by dealt amount, for example 3000
                // over 300 gives 10, and is 0 before any deal.
                MergeCancelEntrustEntity confirm = new MergeCancelEntrustEntity
                {
                    EntrustBatchNo = entrust.BatchSerialNo,
                    EntrustNo = entrust.EntrustSerialNo,
                    StockName = result.StockName,
                    MarketNo = entrust.MarketNo,
                    EntrustDirect = entrust.EntrustDirection,
                    EntrustPrice = entrust.EntrustPrice,
                    EntrustNum = entrust.EntrustAmount - entrust.TotalDealAmount,
                    DealNum = entrust.TotalDealAmount,
                    DealProcess = (entrust.EntrustAmount == 0 ? 0.0 : entrust.TotalDealAmount / entrust.EntrustAmount),
                    EntrustStatus = entrust.EntrustStatus,
                    PriceType = entrust.EntrustPriceType,
                    DealAmount = entrust.TotalDealBalance,
                    DealAvgPrice = ((entrust.TotalDealAmount == 0) ? 0.0 : entrust.TotalDealBalance / entrust.TotalDealAmount),
                    EntrustTime = entrust.EntrustTime,
                    FundId = entrust.FundId,
                    AssetId = entrust.AssetId,
                    ComboId = entrust.CombiId,
                    RevokeCause = entrust.RevokeCause,
                    InsNo = entrust.InsId
                };
                // StockCode is set after the initializer. ShowConfirm later reads it together with
                // MarketNo to look up the stock type and units for a single order.
                confirm.StockCode = entrust.ReportCode;
                // Status refills cancelStatus and makes a trade rule lookup for each order, so a
                // large selection means one lookup per row.
                if (!this.Status(entrust))
                {
                    confirm.ConfirmResult = ConfirmType.不可执行;
                    confirm.TipStr = Resources.NotSupportCancelEntrust;
                }
                else
                {
                    lst.Add(entrust);
                    listno.Add(entrust.EntrustSerialNo);
                    int serialNo = entrust.EntrustSerialNo;
                    // Fields are joined with a fixed separator and split apart again in
                    // ResultDialogShow. Adding, removing or reordering a field here shifts every
                    // index read there.
                    string value = string.Concat(new object[]
                    {
                        entrust.BatchSerialNo,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.ReportCode,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        result.StockName,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.EntrustDirection,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.EntrustAmount,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.EntrustPrice,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.AssetId,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.FundId,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.CombiId,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.TotalDealAmount
                    });
                    // The indexer overwrites any earlier entry for the same serial number. diclist
                    // is never cleared, so entries from earlier cancels stay in it.
                    this.diclist[serialNo] = value;
                    confirmList.Add(confirm);
                }
            }
            return confirmList;
        }
         /// <summary>
         /// Mirrors the spot builder, except that acceptance depends on status codes alone, with no
         /// trade rule lookup.
         /// </summary>
         public List<MergeCancelEntrustEntity> getFutureCancelEntrustConfirm(List<IFutureEntrustCache> cancelList, ref List<int> listno)
        {
            List<IFutureEntrustCache> futureList = new List<IFutureEntrustCache>();
            List<MergeCancelEntrustEntity> confirmList = new List<MergeCancelEntrustEntity>();
            // The caller's list is replaced with only the serials accepted below.
            listno = new List<int>();
            foreach (var entrust in cancelList)
            {
                var result = GContext.Get<CacheReader>().Stock.GetPK(entrust.ReportCode, entrust.MarketNo);
                MergeCancelEntrustEntity confirm = new MergeCancelEntrustEntity
                {
                    EntrustBatchNo = entrust.BatchSerialNo,
                    EntrustNo = entrust.EntrustSerialNo,
                    StockName = result.StockName,
                    MarketNo = entrust.MarketNo,
                    EntrustDirect = entrust.EntrustDirection,
                    EntrustPrice = entrust.EntrustPrice,
                    EntrustNum = entrust.EntrustAmount - entrust.TotalDealAmount,
                    DealNum = entrust.TotalDealAmount,
                    DealProcess = (entrust.EntrustAmount == 0 ? 0.0 : entrust.TotalDealAmount / entrust.EntrustAmount),
                    EntrustStatus = entrust.EntrustStatus,
                    PriceType = entrust.EntrustPriceType,
                    DealAmount = entrust.TotalDealBalance,
                    DealAvgPrice = ((entrust.TotalDealAmount == 0) ? 0.0 : entrust.TotalDealBalance / entrust.TotalDealAmount),
                    EntrustTime = entrust.EntrustTime,
                    FundId = entrust.FundId,
                    AssetId = entrust.AssetId,
                    ComboId = entrust.CombiId,
                    RevokeCause = entrust.RevokeCause,
                    InsNo = entrust.InsId
                };
                confirm.StockCode = entrust.ReportCode;
                // Accepts any status in CNS_FutureUnfinishedStatus and also 'a'. getFutureEntrust,
                // by contrast, excludes 'a' before the list reaches here.
                if (!CNS_FutureUnfinishedStatus.Contains(entrust.EntrustStatus) && entrust.EntrustStatus != 'a')
                {
                    confirm.ConfirmResult = ConfirmType.不可执行;
                    confirm.TipStr = Resources.NotSupportCancelEntrust;
                }
                else
                {
                    futureList.Add(entrust);
                    // Only accepted serials are added, so a rejected future is dropped from the
                    // sent list as well as from the confirm grid.
                    listno.Add(entrust.EntrustSerialNo);
                    int serialNo = entrust.EntrustSerialNo;
                    // Same field order as the spot builder, so ResultDialogShow reads futures
                    // entries with the same indexes.
                    string value = string.Concat(new object[]
                    {
                        entrust.BatchSerialNo,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.ReportCode,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        result.StockName,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.EntrustDirection,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.EntrustAmount,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.EntrustPrice,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.AssetId,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.FundId,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.CombiId,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.TotalDealAmount
                    });
                    this.diclist[serialNo] = value;
                    confirmList.Add(confirm);
                }
            }
            return confirmList;
        }

        /// <summary>
        /// 获取期权委托撤单确认信息
        /// </summary>
        /// <param name="cancelList"></param>
        /// <param name="listno"></param>
        /// <returns></returns>
        public List<MergeCancelEntrustEntity> getOptionCancelEntrustConfirm(List<IOptionEntrustCache> cancelList, ref List<int> listno)
        {
            List<IOptionEntrustCache> optionList = new List<IOptionEntrustCache>();
            List<MergeCancelEntrustEntity> confirmList = new List<MergeCancelEntrustEntity>();
            // The caller's list is replaced with only the serials accepted below.
            listno = new List<int>();
            // Mirrors the futures builder field for field. Stock names for options also come from
            // the general stock cache.
            foreach (var entrust in cancelList)
            {
                var result = GContext.Get<CacheReader>().Stock.GetPK(entrust.ReportCode, entrust.MarketNo);
                MergeCancelEntrustEntity confirm = new MergeCancelEntrustEntity
                {
                    EntrustBatchNo = entrust.BatchSerialNo,
                    EntrustNo = entrust.EntrustSerialNo,
                    StockName = result.StockName,
                    MarketNo = entrust.MarketNo,
                    EntrustDirect = entrust.EntrustDirection,
                    EntrustPrice = entrust.EntrustPrice,
                    EntrustNum = entrust.EntrustAmount - entrust.TotalDealAmount,
                    DealNum = entrust.TotalDealAmount,
                    DealProcess = (entrust.EntrustAmount == 0 ? 0.0 : entrust.TotalDealAmount / entrust.EntrustAmount),
                    EntrustStatus = entrust.EntrustStatus,
                    PriceType = entrust.EntrustPriceType,
                    DealAmount = entrust.TotalDealBalance,
                    DealAvgPrice = ((entrust.TotalDealAmount == 0) ? 0.0 : entrust.TotalDealBalance / entrust.TotalDealAmount),
                    EntrustTime = entrust.EntrustTime,
                    FundId = entrust.FundId,
                    AssetId = entrust.AssetId,
                    ComboId = entrust.CombiId,
                    RevokeCause = entrust.RevokeCause,
                    InsNo = entrust.InsId
                };
                confirm.StockCode = entrust.ReportCode;
                // Uses the same status rule as futures, and 'a' is accepted here.
                if (!CNS_FutureUnfinishedStatus.Contains(entrust.EntrustStatus) && entrust.EntrustStatus != 'a')
                {
                    confirm.ConfirmResult = ConfirmType.不可执行;
                    confirm.TipStr = Resources.NotSupportCancelEntrust;
                }
                else
                {
                    optionList.Add(entrust);
                    listno.Add(entrust.EntrustSerialNo);
                    int serialNo = entrust.EntrustSerialNo;
                    // Same ten-field layout as the other builders, so option results are shown
                    // with the same parsing.
                    string value = string.Concat(new object[]
                    {
                        entrust.BatchSerialNo,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.ReportCode,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        result.StockName,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.EntrustDirection,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.EntrustAmount,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.EntrustPrice,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.AssetId,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.FundId,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.CombiId,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.TotalDealAmount
                    });
                    this.diclist[serialNo] = value;
                    confirmList.Add(confirm);
                }
            }
            return confirmList;
        }

        public List<MergeCancelEntrustEntity> getBlockCancelEntrustConfirm(List<IBulkEntrustCache> cancelList, ref List<int> listno)
        {
            List<IBulkEntrustCache> blockList = new List<IBulkEntrustCache>();
            List<MergeCancelEntrustEntity> confirmList = new List<MergeCancelEntrustEntity>();
            // The caller's list is replaced with only the serials accepted below.
            listno = new List<int>();
            foreach (var entrust in cancelList)
            {
                var result = GContext.Get<CacheReader>().Stock.GetPK(entrust.ReportCode, entrust.MarketNo);
                // Bulk rows take their dealt figures from BusinAmount and BusinBalance, where spot
                // rows use TotalDealAmount and TotalDealBalance. The open-amount and average-price
                // arithmetic is otherwise the same.
                MergeCancelEntrustEntity confirm = new MergeCancelEntrustEntity
                {
                    EntrustBatchNo = entrust.BatchSerialNo,
                    EntrustNo = entrust.EntrustSerialNo,
                    StockName = result.StockName,
                    MarketNo = entrust.MarketNo,
                    EntrustDirect = entrust.EntrustDirection,
                    EntrustPrice = entrust.EntrustPrice,
                    EntrustNum = entrust.EntrustAmount - entrust.BusinAmount,
                    DealNum = entrust.BusinAmount,
                    DealProcess = (entrust.EntrustAmount == 0 ? 0.0 : entrust.BusinAmount / entrust.EntrustAmount),
                    EntrustStatus = entrust.EntrustStatus,
                    PriceType = entrust.EntrustPriceType,
                    DealAmount = entrust.BusinBalance,
                    DealAvgPrice = ((entrust.BusinAmount == 0) ? 0.0 : entrust.BusinBalance / entrust.BusinAmount),
                    EntrustTime = entrust.EntrustTime,
                    FundId = entrust.FundId,
                    AssetId = entrust.AssetId,
                    ComboId = entrust.CombiId,
                    RevokeCause = entrust.RevokeCause,
                    InsNo = entrust.InsId
                };
                confirm.StockCode = entrust.ReportCode;
                if (!this.Status(entrust))
                {
                    confirm.ConfirmResult = ConfirmType.不可执行;
                    confirm.TipStr = Resources.NotSupportCancelEntrust;
                }
                else
                {
                    blockList.Add(entrust);
                    listno.Add(entrust.EntrustSerialNo);
                    int serialNo = entrust.EntrustSerialNo;
                    // The last field is BusinAmount, so ResultDialogShow computes the open amount
                    // of a bulk order as EntrustAmount minus BusinAmount.
                    string value = string.Concat(new object[]
                    {
                        entrust.BatchSerialNo,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.ReportCode,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        result.StockName,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.EntrustDirection,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.EntrustAmount,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.EntrustPrice,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.AssetId,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.FundId,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.CombiId,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.BusinAmount
                    });
                    this.diclist[serialNo] = value;
                    confirmList.Add(confirm);
                }
            }
            return confirmList;
        }

        public List<MergeCancelEntrustEntity> getFixedCancelEntrustConfirm(List<IFixedEntrustCache> cancelList, ref List<int> listno)
        {
            List<IFixedEntrustCache> fixedList = new List<IFixedEntrustCache>();
            List<MergeCancelEntrustEntity> confirmList = new List<MergeCancelEntrustEntity>();
            // The caller's list is replaced with only the serials accepted below. Repo orders
            // share this method and so also pass through the stock type 109 shortcut in Status.
            listno = new List<int>();
            foreach (var entrust in cancelList)
            {
                var result = GContext.Get<CacheReader>().Stock.GetPK(entrust.ReportCode, entrust.MarketNo);
                // Uses the same BusinAmount and BusinBalance fields as the bulk builder.
                MergeCancelEntrustEntity confirm = new MergeCancelEntrustEntity
                {
                    EntrustBatchNo = entrust.BatchSerialNo,
                    EntrustNo = entrust.EntrustSerialNo,
                    StockName = result.StockName,
                    MarketNo = entrust.MarketNo,
                    EntrustDirect = entrust.EntrustDirection,
                    EntrustPrice = entrust.EntrustPrice,
                    EntrustNum = entrust.EntrustAmount - entrust.BusinAmount,
                    DealNum = entrust.BusinAmount,
                    DealProcess = (entrust.EntrustAmount == 0 ? 0.0 : entrust.BusinAmount / entrust.EntrustAmount),
                    EntrustStatus = entrust.EntrustStatus,
                    PriceType = entrust.EntrustPriceType,
                    DealAmount = entrust.BusinBalance,
                    DealAvgPrice = ((entrust.BusinAmount == 0) ? 0.0 : entrust.BusinBalance / entrust.BusinAmount),
                    EntrustTime = entrust.EntrustTime,
                    FundId = entrust.FundId,
                    AssetId = entrust.AssetId,
                    ComboId = entrust.CombiId,
                    RevokeCause = entrust.RevokeCause,
                    InsNo = entrust.InsId
                };
                confirm.StockCode = entrust.ReportCode;
                if (!this.Status(entrust))
                {
                    confirm.ConfirmResult = ConfirmType.不可执行;
                    confirm.TipStr = Resources.NotSupportCancelEntrust;
                }
                else
                {
                    fixedList.Add(entrust);
                    listno.Add(entrust.EntrustSerialNo);
                    int serialNo = entrust.EntrustSerialNo;
                    // Repo orders pass through here too, so their diclist entries follow this same
                    // layout.
                    string value = string.Concat(new object[]
                    {
                        entrust.BatchSerialNo,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.ReportCode,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        result.StockName,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.EntrustDirection,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.EntrustAmount,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.EntrustPrice,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.AssetId,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.FundId,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.CombiId,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.BusinAmount
                    });
                    this.diclist[serialNo] = value;
                    confirmList.Add(confirm);
                }
            }
            return confirmList;
        }

        /// <summary>
        /// Matches the spot builder exactly, including the Status(ISpotEntrustCache) test. Only the
        /// name of the local list differs.
        /// </summary>
        public List<MergeCancelEntrustEntity> getHkCancelEntrustConfirm(List<ISpotEntrustCache> cancelList, ref List<int> listno)
        {
            List<ISpotEntrustCache> HkList = new List<ISpotEntrustCache>();
            List<MergeCancelEntrustEntity> confirmList = new List<MergeCancelEntrustEntity>();
            // The caller's list is replaced with only the serials accepted below.
            listno = new List<int>();
            // HK rows are keyed in diclist by entrust serial like every other kind, so an HK order
            // and another kind's order with the same serial would share one entry.
            foreach (ISpotEntrustCache entrust in cancelList)
            {
                IStockCache result = GContext.Get<CacheReader>().Stock.GetPK(entrust.ReportCode, entrust.MarketNo);
                MergeCancelEntrustEntity confirm = new MergeCancelEntrustEntity
                {
                    EntrustBatchNo = entrust.BatchSerialNo,
                    EntrustNo = entrust.EntrustSerialNo,
                    StockName = result.StockName,
                    MarketNo = entrust.MarketNo,
                    EntrustDirect = entrust.EntrustDirection,
                    EntrustPrice = entrust.EntrustPrice,
                    EntrustNum = entrust.EntrustAmount - entrust.TotalDealAmount,
                    DealNum = entrust.TotalDealAmount,
                    DealProcess = (entrust.EntrustAmount == 0 ? 0.0 : entrust.TotalDealAmount / entrust.EntrustAmount),
                    EntrustStatus = entrust.EntrustStatus,
                    PriceType = entrust.EntrustPriceType,
                    DealAmount = entrust.TotalDealBalance,
                    DealAvgPrice = ((entrust.TotalDealAmount == 0) ? 0.0 : entrust.TotalDealBalance / entrust.TotalDealAmount),
                    EntrustTime = entrust.EntrustTime,
                    FundId = entrust.FundId,
                    AssetId = entrust.AssetId,
                    ComboId = entrust.CombiId,
                    RevokeCause = entrust.RevokeCause,
                    InsNo = entrust.InsId
                };
                confirm.StockCode = entrust.ReportCode;
                if (!this.Status(entrust))
                {
                    confirm.ConfirmResult = ConfirmType.不可执行;
                    confirm.TipStr = Resources.NotSupportCancelEntrust;
                }
                else
                {
                    HkList.Add(entrust);
                    listno.Add(entrust.EntrustSerialNo);
                    int serialNo = entrust.EntrustSerialNo;
                    string value = string.Concat(new object[]
                    {
                        entrust.BatchSerialNo,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.ReportCode,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        result.StockName,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.EntrustDirection,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.EntrustAmount,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.EntrustPrice,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.AssetId,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.FundId,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.CombiId,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.TotalDealAmount
                    });
                    this.diclist[serialNo] = value;
                    confirmList.Add(confirm);
                }
            }
            return confirmList;
        }

        public List<MergeCancelEntrustEntity> getRzRqCancelEntrustConfirm(List<IRzrqEntrustCache> cancelList, ref List<int> listno)
        {
            List<IRzrqEntrustCache> RzRqList = new List<IRzrqEntrustCache>();
            List<MergeCancelEntrustEntity> confirmList = new List<MergeCancelEntrustEntity>();
            // The caller's list is replaced with only the serials accepted below.
            listno = new List<int>();
            foreach (IRzrqEntrustCache entrust in cancelList)
            {
                IStockCache result = GContext.Get<CacheReader>().Stock.GetPK(entrust.ReportCode, entrust.MarketNo);
                // Margin rows use TotalDealAmount and TotalDealBalance, the same fields as spot
                // rows.
                MergeCancelEntrustEntity confirm = new MergeCancelEntrustEntity
                {
                    EntrustBatchNo = entrust.BatchSerialNo,
                    EntrustNo = entrust.EntrustSerialNo,
                    StockName = result.StockName,
                    MarketNo = entrust.MarketNo,
                    EntrustDirect = entrust.EntrustDirection,
                    EntrustPrice = entrust.EntrustPrice,
                    EntrustNum = entrust.EntrustAmount - entrust.TotalDealAmount,
                    DealNum = entrust.TotalDealAmount,
                    DealProcess = (entrust.EntrustAmount == 0 ? 0.0 : entrust.TotalDealAmount / entrust.EntrustAmount),
                    EntrustStatus = entrust.EntrustStatus,
                    PriceType = entrust.EntrustPriceType,
                    DealAmount = entrust.TotalDealBalance,
                    DealAvgPrice = ((entrust.TotalDealAmount == 0) ? 0.0 : entrust.TotalDealBalance / entrust.TotalDealAmount),
                    EntrustTime = entrust.EntrustTime,
                    FundId = entrust.FundId,
                    AssetId = entrust.AssetId,
                    ComboId = entrust.CombiId,
                    RevokeCause = entrust.RevokeCause,
                    InsNo = entrust.InsId
                };
                confirm.StockCode = entrust.ReportCode;
                // Status(IRzrqEntrustCache) consults the margin rule table from RzrqComm instead
                // of the spot one.
                if (!this.Status(entrust))
                {
                    confirm.ConfirmResult = ConfirmType.不可执行;
                    confirm.TipStr = Resources.NotSupportCancelEntrust;
                }
                else
                {
                    RzRqList.Add(entrust);
                    listno.Add(entrust.EntrustSerialNo);
                    int serialNo = entrust.EntrustSerialNo;
                    string value = string.Concat(new object[]
                    {
                        entrust.BatchSerialNo,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.ReportCode,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        result.StockName,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.EntrustDirection,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.EntrustAmount,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.EntrustPrice,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.AssetId,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.FundId,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.CombiId,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.TotalDealAmount
                    });
                    this.diclist[serialNo] = value;
                    confirmList.Add(confirm);
                }
            }
            return confirmList;
        }

        public List<MergeCancelEntrustEntity> getNEEQCancelEntrustConfirm(List<INeeqEntrustCache> cancelList, ref List<int> listno)
        {
            List<INeeqEntrustCache> NEEQList = new List<INeeqEntrustCache>();
            List<MergeCancelEntrustEntity> confirmList = new List<MergeCancelEntrustEntity>();
            // The caller's list is replaced with only the serials accepted below.
            listno = new List<int>();
            foreach (INeeqEntrustCache entrust in cancelList)
            {
                IStockCache result = GContext.Get<CacheReader>().Stock.GetPK(entrust.ReportCode, entrust.MarketNo);
                // NEEQ rows use BusinAmount and BusinBalance, like bulk and fixed rows.
                MergeCancelEntrustEntity confirm = new MergeCancelEntrustEntity
                {
                    EntrustBatchNo = entrust.BatchSerialNo,
                    EntrustNo = entrust.EntrustSerialNo,
                    StockName = result.StockName,
                    MarketNo = entrust.MarketNo,
                    EntrustDirect = entrust.EntrustDirection,
                    EntrustPrice = entrust.EntrustPrice,
                    EntrustNum = entrust.EntrustAmount - entrust.BusinAmount,
                    DealNum = entrust.BusinAmount,
                    DealProcess = (entrust.EntrustAmount == 0 ? 0.0 : entrust.BusinAmount / entrust.EntrustAmount),
                    EntrustStatus = entrust.EntrustStatus,
                    PriceType = entrust.EntrustPriceType,
                    DealAmount = entrust.BusinBalance,
                    DealAvgPrice = ((entrust.BusinAmount == 0) ? 0.0 : entrust.BusinBalance / entrust.BusinAmount),
                    EntrustTime = entrust.EntrustTime,
                    FundId = entrust.FundId,
                    AssetId = entrust.AssetId,
                    ComboId = entrust.CombiId,
                    RevokeCause = entrust.RevokeCause,
                    InsNo = entrust.InsId
                };
                confirm.StockCode = entrust.ReportCode;
                // For NEEQ orders Status checks only the entrust status, with no business rule
                // lookup.
                if (!this.Status(entrust))
                {
                    confirm.ConfirmResult = ConfirmType.不可执行;
                    confirm.TipStr = Resources.NotSupportCancelEntrust;
                }
                else
                {
                    NEEQList.Add(entrust);
                    listno.Add(entrust.EntrustSerialNo);
                    int serialNo = entrust.EntrustSerialNo;
                    // Same ten-field layout as the other builders, ending in BusinAmount.
                    string value = string.Concat(new object[]
                    {
                        entrust.BatchSerialNo,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.ReportCode,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        result.StockName,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.EntrustDirection,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.EntrustAmount,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.EntrustPrice,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.AssetId,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.FundId,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.CombiId,
                        btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23054),
                        entrust.BusinAmount
                    });
                    this.diclist[serialNo] = value;
                    confirmList.Add(confirm);
                }
            }
            return confirmList;
        }

        #region ShowDialog

        /// <summary>
        /// Returns true when the cancel should go ahead. msg is set only when a single order
        /// carries a ConfirmStr and is refused.
        /// </summary>
        private bool ShowConfirm(List<MergeCancelEntrustEntity> showConfirm, ref string msg)
        {
            // A single order gets a text confirmation box; several orders get a grid dialog.
            if (showConfirm.Count == 1)
            {
                // With exactly one row, that row's fields build a text confirmation instead of the
                // grid.
                MergeCancelEntrustEntity result = showConfirm[0];
                // A non-empty ConfirmStr marks an order that must not be cancelled.
                if (string.IsNullOrEmpty(result.ConfirmStr))
                {
                    // These hold the quantity unit and the price unit, which are appended after
                    // the open amount and after the price in the confirmation text.
                    string priunit = string.Empty;
                    string priceunit = string.Empty;
                    string weighs = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30516));
                    // Units are looked up only for the two business types routed in
                    // DoCancelSpotMergeOrder; for others priceunit and priunit stay empty.
                    if (result.BussinessType == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(24846) || result.BussinessType == btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(22910))
                    {
                        // Runs before the two CommFunc rule lookups below, which take market,
                        // stock type, direction and block type as strings.
                        CommFunc.InitSpotParam();
                        int intStockType = GContext.Get<CacheReader>().Stock.GetPK(result.StockCode, result.MarketNo).StockType;
                        //按类型获取证券类型价格单位
                        SpotStockTypeEntity spTypeGbm = CommFunc.GetSpotTradeStockTypeRule(result.MarketNo.ToString(), intStockType.ToString());

                        string strblockType = CommFunc.getBlockType(result.StockCode, result.MarketNo);

                        SpotEntrustEntity spEn = CommFunc.GetEntrustInfo(result.MarketNo.ToString(), intStockType.ToString(), result.EntrustDirect.ToString(), strblockType);
                        // Without a stock type rule the price is printed with no unit.
                        if (spTypeGbm != null)
                        {
                            priceunit = spTypeGbm.PriceUnit;
                        }
                        // Market 2 with directions 66 or 38 drops the price unit and uses another
                        // price label.
                        if (result.MarketNo == 2)
                        {
                            // For example, market 2 with direction 66 prints the price with no
                            // unit and with the other label, while market 2 with direction 1 keeps
                            // both.
                            if (result.EntrustDirect == 66 || result.EntrustDirect == 38)
                            {
                                priceunit = string.Empty;
                                weighs = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30528));
                            }
                        }
                        // Without an entrust rule the open amount is printed with no unit.
                        if (spEn != null)
                        {
                            priunit = spEn.NumUnit;
                        }
                    }
                    // With the second confirmation turned off, the cancel goes ahead without
                    // asking.
                    if (_isShowConfirm)
                    {
                        // msgStr is the main line of the box. tipstr is the detail block: serial,
                        // code, name, direction name from EntrustDirectionDefine, labelled price
                        // with its unit, and the formatted open amount with its unit, one per
                        // line.
                        string msgStr = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30540);
                        string tipstr = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30556)) + result.EntrustNo + Environment.NewLine +
                                        Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23072)) + result.StockCode + Environment.NewLine +
                                        Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30570)) + result.StockName + Environment.NewLine +
                                        Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30584)) + GContext.Get<CacheReader>().EntrustDirectionDefine.GetPK(result.EntrustDirect).EntrustDirectionName + Environment.NewLine +
                                        weighs + Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30598)) + result.EntrustPrice + priceunit + Environment.NewLine +
                                        Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30604)) + string.Format(Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23196)), result.EntrustNum) + priunit;

                        // The focused button is No, so pressing Enter by accident does not cancel.
                        if (OMsgBoxUtility.ShowConfirmYesNo(localForm, msgStr, FocusedMessageBoxButton.No, true, tipstr, false))
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else//不显示二次确认
                    {
                        return true;
                    }
                }
                else
                {
                    msg = Resources.NotSupportCancelEntrust;
                    return false;
                }
            }
            else
            {
                // Several rows go to the grid dialog. Its two status handlers colour and relabel
                // only the status column.
                if (_isShowConfirm)
                {
                    //多笔撤单显示二次确认
                    MergeConfirmDialog<MergeCancelEntrustEntity> dialog = new MergeConfirmDialog<MergeCancelEntrustEntity>(showConfirm, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30618))
                    {
                        Active = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30634)),
                        Noun = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1284)),
                        Unit = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(20380))
                    };
                    // Both handlers are attached before ShowDialog, so the first paint of the grid
                    // already uses them.
                    dialog.DialogRowCellStyle += confirmDialog_RowCellStyle;
                    dialog.DialogCustomColumnDisplayText += confirmDialog_CustomColumnDisplayText;
                    // Modal on localForm. Only DialogResult.OK counts as agreement, so closing the
                    // window or pressing Cancel sends nothing.
                    DialogResult result = dialog.ShowDialog(localForm);
                    // Read before Dispose, because the value lives on the dialog.
                    bool confirm = dialog.NeedConfrim;
                    dialog.Dispose();
                    // Raised only when the user ticks "don't show again"; the event argument is
                    // then false.
                    if (confirm == false && _noMoreTipChanged != null)
                    {
                        _noMoreTipChanged(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30642), confirm);
                    }
                    if (result == DialogResult.OK)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    // With confirmation off, several orders are sent without any dialog, and the
                    // no-more-tips event is not raised.
                    return true;
                }
            }
        }

        #endregion ShowDialog

        #region Invoke

        /// <summary>
        /// 执行撤单调用方法
        /// </summary>
        /// <param name="futurelistno"></param>
        /// <param name="blocklistno"></param>
        /// <param name="fixedlistno"></param>
        /// <param name="repolistno"></param>
        /// <param name="hklistno"></param>
        /// <param name="rzrqlistno"></param>
        private void CancelAllEntrustInfo(List<int> spotlistno, List<int> blocklistno, List<int> fixedlistno, List<int> repolistno, List<int> hklistno, List<int> rzrqlistno, List<int> futurelistno, List<int> neeqlistno,List<int> optionlistno)
        {
            //异步线程，撤单
            if (this._asynManager == null)
            {
                // Needed for instances built with the advice constructor, which leaves the manager
                // null.
                this._asynManager = new AsyncManager(new Action<Exception>(p => Exception(p)));
            }
            // A cancel batch still running is stopped before the new one starts, so only one batch
            // runs at a time.
            if (_asynManager.IsRunning<List<int>, List<int>, List<int>, List<int>, List<int>, List<int>, List<int>, List<int>, List<int>>(DoCancelAllEntrustInfo))
            {
                _asynManager.StopInvoke<List<int>, List<int>, List<int>, List<int>, List<int>, List<int>, List<int>, List<int>, List<int>>(DoCancelAllEntrustInfo);
            }
            // Returns as soon as the work is queued. The worker receives an AsyncContext first and
            // then the nine lists in the same positional order, and results arrive later through
            // ResultDialogShow.
            _asynManager.BeginInvoke<List<int>, List<int>, List<int>, List<int>, List<int>, List<int>, List<int>, List<int>, List<int>>(DoCancelAllEntrustInfo, spotlistno, blocklistno, fixedlistno, repolistno, hklistno, rzrqlistno, futurelistno, neeqlistno, optionlistno);
        }
        
        /// <summary>
        /// 执行撤单子方法
        /// </summary>
        /// <param name="context"></param>
        /// <param name="futurelistno"></param>
        /// <param name="blocklistno"></param>
        /// <param name="fixedlistno"></param>
        /// <param name="repolistno"></param>
        /// <param name="hklistno"></param>
        /// <param name="rzrqlistno"></param>
        public void DoCancelAllEntrustInfo(AsyncContext context, List<int> spotentrustserialno, List<int> blockentrustserialno, List<int> fixedentrustserialno, List<int> repoentrustserialno, List<int> hkentrustserialno, List<int> rzrqentrustserialno, List<int> futurelistno, List<int> neeqentrustserialno,List<int> optionentrustserialno)
        {
            // Services are called one after another in the order below, on the worker thread. Each
            // handler turns its own exceptions into RetCancel rows, so a failure in one kind does
            // not stop the kinds after it.
            List<RetCancel> rc = new List<RetCancel>();
            rc.AddRange(SpotCancelEntrustInfo(spotentrustserialno));
            rc.AddRange(BlockCancelEntrustInfo(blockentrustserialno));
            rc.AddRange(FixedCancelEntrustInfo(fixedentrustserialno));
            rc.AddRange(RepoCancelEntrustInfo(repoentrustserialno));
            rc.AddRange(HkCancelEntrustInfo(hkentrustserialno));
            rc.AddRange(RzRqCancelEntrustInfo(rzrqentrustserialno));
            // Futures and options go straight to their handlers, which test only for null, while
            // the other kinds pass through wrappers that also skip empty lists.
            rc.AddRange(HandFutureCancelOrder(futurelistno));
            rc.AddRange(NEEQCancelEntrustInfo(neeqentrustserialno));
            // Rows accumulate in this order, and ResultDialogShow keeps that order in the result
            // form.
            rc.AddRange(HandOptionCancelOrder(optionentrustserialno));

            // With tips turned off, the result dialog still appears if any order failed.
            if (_isShowTip || rc.Exists(p => p.ErrorNo != 0))
            {
                // The dialog is marshalled to the UI thread through CallView.
                _asynManager.CallView<List<RetCancel>>(ResultDialogShow, rc);
            }

            // Raised on the worker thread, so handlers must marshal to the UI themselves.
            CancelEntrustAfter();
        }

        /// <summary>
        /// Runs after the result dialog has been handed to the UI thread. The dialog may still be
        /// open when subscribers run.
        /// </summary>
        private void CancelEntrustAfter()
        {
            if (this._cancelEntrustDate != null)
            {
                // Passes this instance and _mark to every subscriber.
                this._cancelEntrustDate(this, this._mark);
            }
        }

        /// <summary>
        /// 深沪柜台多市场股票类产品委托撤销
        /// </summary>
        /// <param name="listno"></param>
        private List<RetCancel> SpotCancelEntrustInfo(List<int> listno)
        {
            // Null or empty lists send nothing and return an empty result.
            if (listno != null && listno.Count != 0)
            {
                // The spot, block, fixed and repo wrappers all end in HandShszCancelOrder, so each
                // kind that has serials makes its own separate service call with its own list.
                return HandShszCancelOrder(listno);
            }
            return new List<RetCancel>();
        }

        /// <summary>
        /// 深沪柜台多市场经纪类及金融产品委托
        /// </summary>
        /// <param name="listno"></param>
        private List<RetCancel> BlockCancelEntrustInfo(List<int> listno)
        {
            if (listno != null && listno.Count != 0)
            {
                // A separate call from the spot one, even though the same service is used.
                return HandShszCancelOrder(listno);
            }
            return new List<RetCancel>();
        }

        /// <summary>
        /// TF_INT_FIXED
        /// </summary>
        private List<RetCancel> FixedCancelEntrustInfo(List<int> listno)
        {
            if (listno != null && listno.Count != 0)
            {
                // Fixed income serials also go through the shared service.
                return HandShszCancelOrder(listno);
            }
            return new List<RetCancel>();
        }

        /// <summary>
        /// TF_INT_POLDINREPO
        /// </summary>
        private List<RetCancel> RepoCancelEntrustInfo(List<int> listno)
        {
            if (listno != null && listno.Count != 0)
            {
                // Repo serials use the same service as fixed income, but in a call of their own.
                return HandShszCancelOrder(listno);
            }
            return new List<RetCancel>();
        }


        /// <summary>
        /// TF_BL_HGT
        /// </summary>
        /// <param name="listno"></param>
        private List<RetCancel> HkCancelEntrustInfo(List<int> listno)
        {
            if (listno != null && listno.Count != 0)
            {
                // HK serials go to the HK connect service instead of the shared one.
                return HandHkCancelOrder(listno);
            }
            return new List<RetCancel>();
        }

        /// <summary>
        /// TF_BL_RZRQ
        /// </summary>
        /// <param name="listno"></param>
        private List<RetCancel> RzRqCancelEntrustInfo(List<int> listno)
        {
            if (listno != null && listno.Count != 0)
            {
                // Margin serials go to the margin trading service.
                return HandRzRqCancelOrder(listno);
            }
            return new List<RetCancel>();
        }

        private List<RetCancel> NEEQCancelEntrustInfo(List<int> listno)
        {
            if (listno != null && listno.Count != 0)
            {
                // NEEQ serials go to the NEEQ trading service.
                return HandNEEQCancelOrder(listno);
            }
            return new List<RetCancel>();
        }

        #endregion Invoke

        #region HandEntrust

        /// <summary>
        /// Spot, bulk, fixed income and repo cancels all go through this one batch call by serial
        /// number.
        /// </summary>
        public List<RetCancel> HandShszCancelOrder(List<int> entrustserialno)
        {
            List<RetCancel> list = new List<RetCancel>();
            RetCancel rc = new RetCancel();
            try
            {
                // A null list returns an empty result without calling the service.
                if (entrustserialno != null)
                {
                    // One request carries every serial, so the whole list is cancelled in a single
                    // service call.
                    LSINPUT_沪深公共_按委托序号撤单 input = new LSINPUT_沪深公共_按委托序号撤单();

                    // Serials are added in list order. The service output decides the order of the
                    // result rows.
                    foreach (int i in entrustserialno)
                    {
                        qypub_osecupubserialno osecupubserialno = new qypub_osecupubserialno();
                        osecupubserialno.EntrustSerialNo = i;
                        input.QypubOsecupubserialno.Add(osecupubserialno);
                    }
                    // This call runs on the worker thread, so it blocks only the background
                    // cancel, not the UI.
                    LSOUTPUT_沪深公共_按委托序号撤单 output = GContext.Get<LSControllerEQ>().LS_沪深公共_按委托序号撤单.Call(input);
                    // A null output yields no result rows, so those orders do not appear in the
                    // dialog.
                    if (output != null)
                    {
                        // Result rows are built from the returned entries, not from the request,
                        // so a serial the service does not return gets no RetCancel and no line in
                        // the result form.
                        LSOUTPUT_沪深公共_按委托序号撤单 result = output;
                        // A failure of the whole batch is copied onto every returned row, using
                        // the batch error info.
                        if (result.ErrorNo != 0)
                        {
                            // For example, a batch error with three returned entries gives three
                            // rows that share the batch ErrorNo and carry the batch ErrorInfo
                            // after the fail prefix.
                            for (int i = 0; i < result.QypubOsecupubcanentreturn.Count; i++)
                            {
                                rc = new RetCancel();
                                rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30660)) + result.ErrorInfo;
                                rc.ErrorNo = result.ErrorNo;
                                rc.EntrustSerialNo = result.QypubOsecupubcanentreturn[i].EntrustSerialNo;
                                list.Add(rc);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < result.QypubOsecupubcanentreturn.Count; i++)
                            {
                                // Only a positive per-row error number counts as failure; zero or
                                // negative is shown with the success text.
                                if (result.QypubOsecupubcanentreturn[i].ErrorNo > 0)
                                {
                                    rc = new RetCancel();
                                    rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30678)) + result.QypubOsecupubcanentreturn[i].ErrorInfo;
                                    rc.ErrorNo = result.QypubOsecupubcanentreturn[i].ErrorNo;
                                    rc.EntrustSerialNo = result.QypubOsecupubcanentreturn[i].EntrustSerialNo;
                                    list.Add(rc);
                                }
                                else
                                {
                                    rc = new RetCancel();
                                    rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30696));
                                    // The row keeps the returned ErrorNo. A negative value is
                                    // shown with the success text, yet it is still non-zero, so
                                    // DoCancelAllEntrustInfo shows the result form even with tips
                                    // turned off.
                                    rc.ErrorNo = result.QypubOsecupubcanentreturn[i].ErrorNo;
                                    rc.EntrustSerialNo = result.QypubOsecupubcanentreturn[i].EntrustSerialNo;
                                    list.Add(rc);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Any exception marks every requested serial as failed with -1, because the
                // service gives no per-row results.
                for (int pos = 0; pos < entrustserialno.Count; pos++)
                {
                    rc = new RetCancel();
                    rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30660)) + err.Message;
                    rc.ErrorNo = -1;
                    // These rows echo the requested serials, so they match diclist entries and do
                    // appear in the result form.
                    rc.EntrustSerialNo = entrustserialno[pos];
                    list.Add(rc);
                }
            }
            return list;
        }

        /// <summary>
        /// Same result mapping as HandShszCancelOrder, using the derivatives controller.
        /// </summary>
        public List<RetCancel> HandFutureCancelOrder(List<int> entrustserialno)
        {
            List<RetCancel> list = new List<RetCancel>();
            RetCancel rc = new RetCancel();
            try
            {
                if (entrustserialno != null)
                {
                    LSINPUT_期货交易_按委托序号撤单 input = new LSINPUT_期货交易_按委托序号撤单();

                    foreach (int i in entrustserialno)
                    {
                        futpub_entrustno osecupubserialno = new futpub_entrustno();
                        osecupubserialno.EntrustSerialNo = i;
                        input.FutpubEntrustno.Add(osecupubserialno);
                    }
                    // A null list skips the call, but an empty list is still sent as an empty
                    // request.
                    LSOUTPUT_期货交易_按委托序号撤单 output = GContext.Get<LSControllerDE>().LS_期货交易_按委托序号撤单.Call(input);
                    if (output != null)
                    {
                        LSOUTPUT_期货交易_按委托序号撤单 result = output;
                        if (result.ErrorNo != 0)
                        {
                            for (int i = 0; i < result.FutpubCancelwithentrustnoOut.Count; i++)
                            {
                                rc = new RetCancel();
                                rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30660)) + result.ErrorInfo;
                                rc.ErrorNo = result.ErrorNo;
                                rc.EntrustSerialNo = result.FutpubCancelwithentrustnoOut[i].EntrustSerialNo;
                                list.Add(rc);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < result.FutpubCancelwithentrustnoOut.Count; i++)
                            {
                                if (result.FutpubCancelwithentrustnoOut[i].ErrorNo > 0)
                                {
                                    rc = new RetCancel();
                                    rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30678)) + result.FutpubCancelwithentrustnoOut[i].ErrorInfo;
                                    rc.ErrorNo = result.FutpubCancelwithentrustnoOut[i].ErrorNo;
                                    rc.EntrustSerialNo = result.FutpubCancelwithentrustnoOut[i].EntrustSerialNo;
                                    list.Add(rc);
                                }
                                else
                                {
                                    rc = new RetCancel();
                                    rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30696));
                                    rc.ErrorNo = result.FutpubCancelwithentrustnoOut[i].ErrorNo;
                                    rc.EntrustSerialNo = result.FutpubCancelwithentrustnoOut[i].EntrustSerialNo;
                                    list.Add(rc);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                for (int pos = 0; pos < entrustserialno.Count; pos++)
                {
                    rc = new RetCancel();
                    rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30660)) + err.Message;
                    rc.ErrorNo = -1;
                    rc.EntrustSerialNo = entrustserialno[pos];
                    list.Add(rc);
                }
            }
            return list;
        }

        /// <summary>
        /// 期权委托撤销
        /// </summary>
        /// <param name="entrustserialno"></param>
        /// <returns></returns>
        public List<RetCancel> HandOptionCancelOrder(List<int> entrustserialno)
        {
            List<RetCancel> list = new List<RetCancel>();
            RetCancel rc = new RetCancel();
            try
            {
                if (entrustserialno != null)
                {
                    // The whole option batch, across all markets, is delegated to
                    // OptionEntrustCancel. Its rows replace the empty list.
                    list = OptionEntrustCancel(entrustserialno);
                }
            }
            catch (Exception err)
            {
                // Every requested serial is marked -1, including any results already gathered
                // before the exception.
                for (int i = 0; i < entrustserialno.Count; i++)
                {
                    rc = new RetCancel();
                    rc.ErrorMsg = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30660) + err.Message;
                    rc.ErrorNo = -1;
                    rc.EntrustSerialNo = entrustserialno[i];
                    list.Add(rc);
                }
            }
            return list;
        }

        /// <summary>
        /// 期权批量委托撤销
        /// </summary>
        public List<RetCancel> OptionEntrustCancel(List<int> entrustNoList)
        {
            List<RetCancel> list = new List<RetCancel>();
            RetCancel rc = new RetCancel();
            //委托序号按市场分类
            LSINPUT_期权交易_股票期权按委托序号撤单 inputSZ = new LSINPUT_期权交易_股票期权按委托序号撤单();
            // inputSH is sent through the commodity option call, used for every market other than
            // 1, 2 and 7.
            LSINPUT_期权交易_商品期权按委托序号撤单 inputSH = new LSINPUT_期权交易_商品期权按委托序号撤单();
            // Each order joins exactly one of the three requests based on MarketNo: 1 or 2 go to
            // inputSZ, 7 goes to inputZZ, and any other value goes to inputSH.
            LSINPUT_期权交易_股指期权按委托序号撤单 inputZZ = new LSINPUT_期权交易_股指期权按委托序号撤单();
            // Risk warning interaction is set to '0' for the commodity and index option calls
            // only.
            inputSH.RiskWarningInteractive = '0';
            inputZZ.RiskWarningInteractive = '0';
            foreach (int entrustNo in entrustNoList)
            {
                // The order must be present in the option cache; the result is used without a null
                // check.
                IOptionEntrustCache entrust = GContext.Get<DerCacheReader>().OptionEntrust.GetPK(entrustNo);
                // A direction of 63 or 64 stops the whole batch before any call is made. The
                // single result carries no serial number, so ResultDialogShow does not list it.
                if (entrust.EntrustDirection == 63 || entrust.EntrustDirection == 64)
                {
                    rc = new RetCancel();
                    rc.ErrorNo = -1;
                    rc.ErrorMsg = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30726);
                    list.Add(rc);
                    return list;
                }
                // For example, an order with MarketNo 2 lands in inputSZ, one with MarketNo 7 in
                // inputZZ, and one with MarketNo 5 in inputSH.
                if (entrust.MarketNo == 1 || entrust.MarketNo == 2)
                {
                    op_cancelorder_entrustserialno op_Cancelorder_Entrustserialno = new op_cancelorder_entrustserialno();
                    op_Cancelorder_Entrustserialno.EntrustSerialNo = entrust.EntrustSerialNo;
                    inputSZ.OpCancelorderEntrustserialno.Add(op_Cancelorder_Entrustserialno);
                }
                else if (entrust.MarketNo == 7)
                {
                    // inputZZ and inputSH share the op_opiontentrustserialno entry type. Only the
                    // stock option request uses op_cancelorder_entrustserialno.
                    op_opiontentrustserialno op_Opiontentrustserialno = new op_opiontentrustserialno();
                    op_Opiontentrustserialno.EntrustSerialNo = entrust.EntrustSerialNo;
                    inputZZ.OpOpiontentrustserialno.Add(op_Opiontentrustserialno);
                }
                else
                {
                    // Every market value not handled above ends here, so a new market number goes
                    // to this request unless a branch is added for it.
                    op_opiontentrustserialno op_Opiontentrustserialno = new op_opiontentrustserialno();
                    op_Opiontentrustserialno.EntrustSerialNo = entrust.EntrustSerialNo;
                    inputSH.OpOpiontentrustserialno.Add(op_Opiontentrustserialno);
                }
            }
            // The outputs start as non-null objects, so the null branches below run only if a Call
            // returns null.
            LSOUTPUT_期权交易_股票期权按委托序号撤单 outputSZ = new LSOUTPUT_期权交易_股票期权按委托序号撤单();
            LSOUTPUT_期权交易_商品期权按委托序号撤单 outputSH = new LSOUTPUT_期权交易_商品期权按委托序号撤单();
            LSOUTPUT_期权交易_股指期权按委托序号撤单 outputZZ = new LSOUTPUT_期权交易_股指期权按委托序号撤单();
            List<op_optionriskbackdetail> opOptionriskbackdetails = new List<op_optionriskbackdetail>();
            List<op_oppub_sparamcancelout> opOppubSparamcanceloutsList = new List<op_oppub_sparamcancelout>();
            // Each market's service is called only when it has at least one serial.
            if (inputSZ.OpCancelorderEntrustserialno.Count > 0)
            {
                // No try block surrounds these calls. An exception from any market's service
                // leaves this method and is handled by the catch in HandOptionCancelOrder.
                outputSZ = GContext.Get<LSControllerDE>().LS_期权交易_股票期权按委托序号撤单.Call(inputSZ);
                foreach (op_oppub_sparamcancelout cancelOut in outputSZ.OpOppubSparamcancelout)
                {
                    opOppubSparamcanceloutsList.Add(cancelOut);
                }
            }
            if (inputSH.OpOpiontentrustserialno.Count > 0)
            {
                outputSH = GContext.Get<LSControllerDE>().LS_期权交易_商品期权按委托序号撤单.Call(inputSH);
                foreach (op_optionriskbackdetail riskDetail in outputSH.OpOptionriskbackdetail)
                {
                    opOptionriskbackdetails.Add(riskDetail);
                }
                foreach (op_oppub_sparamcancelout cancelOut in outputSH.OpOppubSparamcancelout)
                {
                    opOppubSparamcanceloutsList.Add(cancelOut);
                }
            }
            if (inputZZ.OpOpiontentrustserialno.Count > 0)
            {
                outputZZ = GContext.Get<LSControllerDE>().LS_期权交易_股指期权按委托序号撤单.Call(inputZZ);
                foreach (op_optionriskbackdetail riskDetail in outputZZ.OpOptionriskbackdetail)
                {
                    opOptionriskbackdetails.Add(riskDetail);
                }
                foreach (op_oppub_sparamcancelout cancelOut in outputZZ.OpOppubSparamcancelout)
                {
                    opOppubSparamcanceloutsList.Add(cancelOut);
                }
            }
            // outputSZ stays non-null when no stock option serials were sent, so this path then
            // adds no rows.
            if (outputSZ == null)
            {
                rc = new RetCancel();
                rc.ErrorNo = outputSZ == null ? -1 : outputSZ.ErrorNo;
                rc.ErrorMsg = outputSZ == null ? btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30776) : outputSZ.ErrorInfo;
                list.Add(rc);
            }
            else
            {
                // A batch error copies ErrorInfo to every returned stock option row, using the
                // same prefix text as the other handlers.
                if (outputSZ.ErrorNo != 0)
                {
                    for (int i = 0; i < outputSZ.OpOppubSparamcancelout.Count; i++)
                    {
                        rc = new RetCancel();
                        rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30660)) + outputSZ.ErrorInfo;
                        rc.ErrorNo = outputSZ.ErrorNo;
                        rc.EntrustSerialNo = outputSZ.OpOppubSparamcancelout[i].EntrustSerialNo;
                        list.Add(rc);
                    }
                }
                else
                {
                    for (int i = 0; i < outputSZ.OpOppubSparamcancelout.Count; i++)
                    {
                        // A row with ErrorNo 0 or less whose EntrustSerialNo equals its
                        // RiskSerialNo adds no RetCancel, so that order is missing from the result
                        // form. For example, serial 501 with risk serial 501 adds nothing, while
                        // serial 501 with risk serial 0 adds a success row.
                        if (outputSZ.OpOppubSparamcancelout[i].ErrorNo > 0)
                        {
                            rc = new RetCancel();
                            rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30678)) + outputSZ.OpOppubSparamcancelout[i].ErrorInfo;
                            rc.ErrorNo = outputSZ.OpOppubSparamcancelout[i].ErrorNo;
                            rc.EntrustSerialNo = outputSZ.OpOppubSparamcancelout[i].EntrustSerialNo;
                            list.Add(rc);
                        }
                        else if (outputSZ.OpOppubSparamcancelout[i].EntrustSerialNo != outputSZ.OpOppubSparamcancelout[i].RiskSerialNo)//风控风险委托序号
                        {
                            rc = new RetCancel();
                            rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30696));
                            rc.ErrorNo = outputSZ.OpOppubSparamcancelout[i].ErrorNo;
                            rc.EntrustSerialNo = outputSZ.OpOppubSparamcancelout[i].EntrustSerialNo;
                            list.Add(rc);
                        }
                    }
                }
            }
            if (outputSH == null)
            {
                rc = new RetCancel();
                // The null branch reports outputSZ's state, not outputSH's.
                rc.ErrorNo = outputSZ == null ? -1 : outputSZ.ErrorNo;
                rc.ErrorMsg = outputSZ == null ? btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30776) : outputSZ.ErrorInfo;
                list.Add(rc);
            }
            else
            {
                // The commodity option output is mapped the same way as the stock option output.
                if (outputSH.ErrorNo != 0)
                {
                    for (int i = 0; i < outputSH.OpOppubSparamcancelout.Count; i++)
                    {
                        rc = new RetCancel();
                        rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30660)) + outputSH.ErrorInfo;
                        rc.ErrorNo = outputSH.ErrorNo;
                        rc.EntrustSerialNo = outputSH.OpOppubSparamcancelout[i].EntrustSerialNo;
                        list.Add(rc);
                    }
                }
                else
                {
                    for (int i = 0; i < outputSH.OpOppubSparamcancelout.Count; i++)
                    {
                        // The same RiskSerialNo rule applies: a successful row whose serial equals
                        // its risk serial is not reported.
                        if (outputSH.OpOppubSparamcancelout[i].ErrorNo > 0)
                        {
                            rc = new RetCancel();
                            rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30678)) + outputSH.OpOppubSparamcancelout[i].ErrorInfo;
                            rc.ErrorNo = outputSH.OpOppubSparamcancelout[i].ErrorNo;
                            rc.EntrustSerialNo = outputSH.OpOppubSparamcancelout[i].EntrustSerialNo;
                            list.Add(rc);
                        }
                        else if (outputSH.OpOppubSparamcancelout[i].EntrustSerialNo != outputSH.OpOppubSparamcancelout[i].RiskSerialNo)
                        {
                            rc = new RetCancel();
                            rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30696));
                            rc.ErrorNo = outputSH.OpOppubSparamcancelout[i].ErrorNo;
                            rc.EntrustSerialNo = outputSH.OpOppubSparamcancelout[i].EntrustSerialNo;
                            list.Add(rc);
                        }
                    }
                }
            }
            if (outputZZ == null)
            {
                rc = new RetCancel();
                // The null branch reports outputSZ's state, not outputZZ's.
                rc.ErrorNo = outputSZ == null ? -1 : outputSZ.ErrorNo;
                rc.ErrorMsg = outputSZ == null ? btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30776) : outputSZ.ErrorInfo;
                list.Add(rc);
            }
            else
            {
                if (outputZZ.ErrorNo != 0)
                {
                    for (int i = 0; i < outputZZ.OpOppubSparamcancelout.Count; i++)
                    {
                        rc = new RetCancel();
                        rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30660)) + outputZZ.ErrorInfo;
                        rc.ErrorNo = outputZZ.ErrorNo;
                        rc.EntrustSerialNo = outputZZ.OpOppubSparamcancelout[i].EntrustSerialNo;
                        list.Add(rc);
                    }
                }
                else
                {
                    for (int i = 0; i < outputZZ.OpOppubSparamcancelout.Count; i++)
                    {
                        if (outputZZ.OpOppubSparamcancelout[i].ErrorNo > 0)
                        {
                            rc = new RetCancel();
                            rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30678)) + outputZZ.OpOppubSparamcancelout[i].ErrorInfo;
                            rc.ErrorNo = outputZZ.OpOppubSparamcancelout[i].ErrorNo;
                            rc.EntrustSerialNo = outputZZ.OpOppubSparamcancelout[i].EntrustSerialNo;
                            list.Add(rc);
                        }
                        else if (outputZZ.OpOppubSparamcancelout[i].EntrustSerialNo != outputZZ.OpOppubSparamcancelout[i].RiskSerialNo)
                        {
                            rc = new RetCancel();
                            rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30696));
                            rc.ErrorNo = outputZZ.OpOppubSparamcancelout[i].ErrorNo;
                            rc.EntrustSerialNo = outputZZ.OpOppubSparamcancelout[i].EntrustSerialNo;
                            list.Add(rc);
                        }
                    }
                }
            }
            // Rows are grouped by request: stock option results first, then inputSH results, then
            // inputZZ results.
            return list;
        }

        /// <summary>
        /// Same result mapping as HandShszCancelOrder, using the HK connect cancel service.
        /// </summary>
        public List<RetCancel> HandHkCancelOrder(List<int> entrustserialno)
        {
            List<RetCancel> list = new List<RetCancel>();
            RetCancel rc = new RetCancel();
            try
            {
                if (entrustserialno != null)
                {
                    LSINPUT_港股通交易_港股通按委托序号撤单 input = new LSINPUT_港股通交易_港股通按委托序号撤单();

                    foreach (int i in entrustserialno)
                    {
                        hktrd_entrustserialno ecEntrustserialno = new hktrd_entrustserialno();
                        ecEntrustserialno.EntrustSerialNo = i;
                        input.HktrdEntrustserialno.Add(ecEntrustserialno);
                    }
                    // Results come from HktrdSparamcancelout, mapped exactly as in
                    // HandShszCancelOrder.
                    LSOUTPUT_港股通交易_港股通按委托序号撤单 output = GContext.Get<LSControllerEQ>().LS_港股通交易_港股通按委托序号撤单.Call(input);
                    if (output != null)
                    {
                        LSOUTPUT_港股通交易_港股通按委托序号撤单 result = output;
                        if (result.ErrorNo != 0)
                        {
                            for (int i = 0; i < result.HktrdSparamcancelout.Count; i++)
                            {
                                rc = new RetCancel();
                                rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30660)) + result.ErrorInfo;
                                rc.ErrorNo = result.ErrorNo;
                                rc.EntrustSerialNo = result.HktrdSparamcancelout[i].EntrustSerialNo;
                                list.Add(rc);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < result.HktrdSparamcancelout.Count; i++)
                            {
                                if (result.HktrdSparamcancelout[i].ErrorNo > 0)
                                {
                                    rc = new RetCancel();
                                    rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30678)) + result.HktrdSparamcancelout[i].ErrorInfo;
                                    rc.ErrorNo = result.HktrdSparamcancelout[i].ErrorNo;
                                    rc.EntrustSerialNo = result.HktrdSparamcancelout[i].EntrustSerialNo;
                                    list.Add(rc);
                                }
                                else
                                {
                                    rc = new RetCancel();
                                    rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30696));
                                    rc.ErrorNo = result.HktrdSparamcancelout[i].ErrorNo;
                                    rc.EntrustSerialNo = result.HktrdSparamcancelout[i].EntrustSerialNo;
                                    list.Add(rc);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                for (int pos = 0; pos < entrustserialno.Count; pos++)
                {
                    rc = new RetCancel();
                    rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30660)) + err.Message;
                    rc.ErrorNo = -1;
                    rc.EntrustSerialNo = entrustserialno[pos];
                    list.Add(rc);
                }
            }
            return list;
        }

        /// <summary>
        /// Same result mapping as HandShszCancelOrder, using the margin trading cancel service.
        /// </summary>
        public List<RetCancel> HandRzRqCancelOrder(List<int> entrustserialno)
        {
            List<RetCancel> list = new List<RetCancel>();
            RetCancel rc = new RetCancel();
            try
            {
                if (entrustserialno != null)
                {
                    // Uses the same qypub_osecupubserialno entry type as the shared request, but
                    // calls the margin controller method.
                    LSINPUT_融资融券公共_融资融券按委托序号撤单 input = new LSINPUT_融资融券公共_融资融券按委托序号撤单();

                    foreach (int i in entrustserialno)
                    {
                        qypub_osecupubserialno osecupubserialno = new qypub_osecupubserialno();
                        osecupubserialno.EntrustSerialNo = i;
                        input.QypubOsecupubserialno.Add(osecupubserialno);
                    }
                    LSOUTPUT_融资融券公共_融资融券按委托序号撤单 output = GContext.Get<LSControllerEQ>().LS_融资融券公共_融资融券按委托序号撤单.Call(input);
                    if (output != null)
                    {
                        LSOUTPUT_融资融券公共_融资融券按委托序号撤单 result = output;
                        if (result.ErrorNo != 0)
                        {
                            for (int pos = 0; pos < result.QypubOsecupubcanentreturn.Count; pos++)
                            {
                                rc = new RetCancel();
                                rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30660)) + result.ErrorInfo;
                                rc.ErrorNo = result.ErrorNo;
                                rc.EntrustSerialNo = result.QypubOsecupubcanentreturn[pos].EntrustSerialNo;
                                list.Add(rc);
                            }
                        }
                        else
                        {
                            for (int pos = 0; pos < result.QypubOsecupubcanentreturn.Count; pos++)
                            {
                                if (result.QypubOsecupubcanentreturn[pos].ErrorNo > 0)
                                {
                                    rc = new RetCancel();
                                    rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30678)) + result.QypubOsecupubcanentreturn[pos].ErrorInfo;
                                    rc.ErrorNo = result.QypubOsecupubcanentreturn[pos].ErrorNo;
                                    rc.EntrustSerialNo = result.QypubOsecupubcanentreturn[pos].EntrustSerialNo;
                                    list.Add(rc);
                                }
                                else
                                {
                                    rc = new RetCancel();
                                    rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30696));
                                    rc.ErrorNo = result.QypubOsecupubcanentreturn[pos].ErrorNo;
                                    rc.EntrustSerialNo = result.QypubOsecupubcanentreturn[pos].EntrustSerialNo;
                                    list.Add(rc);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                for (int pos = 0; pos < entrustserialno.Count; pos++)
                {
                    rc = new RetCancel();
                    rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30660)) + err.Message;
                    rc.ErrorNo = -1;
                    rc.EntrustSerialNo = entrustserialno[pos];
                    list.Add(rc);
                }
            }
            return list;
        }

        /// <summary>
        /// Same result mapping as HandShszCancelOrder, using the NEEQ cancel service.
        /// </summary>
        public List<RetCancel> HandNEEQCancelOrder(List<int> entrustserialno)
        {
            List<RetCancel> list = new List<RetCancel>();
            RetCancel rc = new RetCancel();
            try
            {
                if (entrustserialno != null)
                {
                    LSINPUT_股转交易_按委托序号撤单 input = new LSINPUT_股转交易_按委托序号撤单();

                    foreach (int i in entrustserialno)
                    {
                        neeqtrd_entrustserialno osecupubserialno = new neeqtrd_entrustserialno();
                        osecupubserialno.EntrustSerialNo = i;
                        input.NeeqtrdEntrustserialno.Add(osecupubserialno);
                    }
                    // Results come from NeeqtrdSparamcancelout, mapped exactly as in
                    // HandShszCancelOrder.
                    LSOUTPUT_股转交易_按委托序号撤单 output = GContext.Get<LSControllerEQ>().LS_股转交易_按委托序号撤单.Call(input);
                    if (output != null)
                    {
                        LSOUTPUT_股转交易_按委托序号撤单 result = output;
                        if (result.ErrorNo != 0)
                        {
                            for (int i = 0; i < result.NeeqtrdSparamcancelout.Count; i++)
                            {
                                rc = new RetCancel();
                                rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30660)) + result.ErrorInfo;
                                rc.ErrorNo = result.ErrorNo;
                                rc.EntrustSerialNo = result.NeeqtrdSparamcancelout[i].EntrustSerialNo;
                                list.Add(rc);
                            }
                        }
                        else
                        {
                            for (int i = 0; i < result.NeeqtrdSparamcancelout.Count; i++)
                            {
                                if (result.NeeqtrdSparamcancelout[i].ErrorNo > 0)
                                {
                                    rc = new RetCancel();
                                    rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30678)) + result.NeeqtrdSparamcancelout[i].ErrorInfo;
                                    rc.ErrorNo = result.NeeqtrdSparamcancelout[i].ErrorNo;
                                    rc.EntrustSerialNo = result.NeeqtrdSparamcancelout[i].EntrustSerialNo;
                                    list.Add(rc);
                                }
                                else
                                {
                                    rc = new RetCancel();
                                    rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30696));
                                    rc.ErrorNo = result.NeeqtrdSparamcancelout[i].ErrorNo;
                                    rc.EntrustSerialNo = result.NeeqtrdSparamcancelout[i].EntrustSerialNo;
                                    list.Add(rc);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                for (int pos = 0; pos < entrustserialno.Count; pos++)
                {
                    rc = new RetCancel();
                    rc.ErrorMsg = Convert.ToString(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30660)) + err.Message;
                    rc.ErrorNo = -1;
                    rc.EntrustSerialNo = entrustserialno[pos];
                    list.Add(rc);
                }
            }
            return list;
        }

        #endregion HandEntrust

        #region MessageBox

        /// <summary>
        /// Runs on the UI thread through CallView. Each result is joined with the order fields
        /// saved in diclist.
        /// </summary>
        public void ResultDialogShow(List<RetCancel> rc)
        {
            // Rows keep the order of rc: spot, block, fixed, repo, HK, margin, futures, NEEQ,
            // options.
            List<EntrustDialog> dialogList = new List<EntrustDialog>();
            for (int i = 0; i < rc.Count; i++)
            {
                // Only results whose serial number was recorded in diclist at confirm time reach
                // the dialog. Any other result is dropped without notice, such as the single
                // result OptionEntrustCancel returns without a serial number.
                if (diclist.ContainsKey(rc[i].EntrustSerialNo))
                {
                    EntrustDialog dialog = new EntrustDialog();
                    dialog.ErrorInfo = rc[i].ErrorMsg;
                    // ErrorNo is carried through unchanged, so the result form receives the
                    // service's code, or -1 for a caught exception.
                    dialog.ErrorNo = rc[i].ErrorNo;
                    dialog.Id = rc[i].EntrustSerialNo;
                    string entrustInfo = diclist[rc[i].EntrustSerialNo];
                    // Each diclist value is read back here by position after splitting on '|'. The
                    // indexes 0 to 9 must keep step with the field order in the string.Concat
                    // calls of the get*CancelEntrustConfirm methods: batch, code, name, direction,
                    // amount, price, asset, fund, combi, dealt amount.
                    dialog.EntrustBatchNo = Convert.ToInt32(entrustInfo.Split('|')[0]);
                    // Split runs again for each field. Every call gives the same array because the
                    // stored string does not change.
                    string reportCode = entrustInfo.Split('|')[1];
                    dialog.ReportCode = reportCode;
                    dialog.StockName = Convert.ToString(entrustInfo.Split('|')[2]);
                    dialog.EntrustDirection = Convert.ToInt32(entrustInfo.Split('|')[3]);
                    // Shows the amount still open, entrust amount minus dealt amount (fields 4 and
                    // 9). For example, 1000 entrusted with 300 dealt shows 700.
                    dialog.Value = Convert.ToDouble(entrustInfo.Split('|')[4]) - Convert.ToDouble(entrustInfo.Split('|')[9]);
                    dialog.Price = Convert.ToDouble(entrustInfo.Split('|')[5]);
                    // The asset, fund and combi ids are parsed with Convert.ToInt32, so each
                    // stored field must be an integer text, otherwise the conversion throws here
                    // on the UI thread.
                    dialog.AssetId = Convert.ToInt32(entrustInfo.Split('|')[6]);
                    dialog.FundId = Convert.ToInt32(entrustInfo.Split('|')[7]);
                    dialog.ComboId = Convert.ToInt32(entrustInfo.Split('|')[8]);
                    dialogList.Add(dialog);
                }
            }
            // Called unconditionally with every collected row, successes and failures alike. If
            // none of the serials were in diclist the list is empty, but the form is still shown.
            ResultForm.ShowCustomInfo(localForm, dialogList, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30800), false, btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(20372), btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30800), btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(20380), true);
            // A ticked "no tips again" raises the event with false, which callers can use to turn
            // _isShowTip off.
            bool confirm = !ResultForm.IsNoTipsAgain;
            if (!confirm && _noMoreTipChanged != null)
            {
                _noMoreTipChanged(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30812), confirm);
            }
        }

        #endregion MessageBox

        #region Event

        /// <summary>
        /// Colours only the status column of the confirm grid. Statuses not listed keep the default
        /// colour.
        /// </summary>
        private void confirmDialog_RowCellStyle(object sender, DialogRowCellStyleArgs e)
        {
            // Called by the grid for each cell. A null argument is ignored.
            if (e == null)
            {
                return;
            }
            // Every other column keeps the default appearance.
            if (e.EventArgs.Column.FieldName != btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(20134))
            {
                return;
            }
            // Rows that are not MergeCancelEntrustEntity keep the default style.
            MergeCancelEntrustEntity entity = e.RowData as MergeCancelEntrustEntity;
            if (entity == null)
            {
                return;
            }
            // The font is set for every row of this column, while the colour below changes only
            // for the listed codes.
            e.EventArgs.Appearance.Font = OSkinManager.FontPools.MicrosoftYaHei10;
            switch (entity.EntrustStatus)
            {
                // Codes '1', '3', '6', '8' and 'a' share one colour, '4' and '7' another, and '5'
                // and '9' a third. For example, '2' keeps the default colour.
                case '1':
                case '3':
                case '6':
                case '8':
                case 'a':
                    e.EventArgs.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_正在进行中;
                    break;
                case '4':
                case '7':
                    e.EventArgs.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_完成;
                    break;
                case '5':
                case '9':
                    e.EventArgs.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_停用拒绝;
                    break;
            }
        }

        /// <summary>
        /// Replaces the raw status code with display text in the same status column. Codes not
        /// listed show as they are.
        /// </summary>
        private void confirmDialog_CustomColumnDisplayText(object sender, DialogCustomColumnDisplayTextArgs e)
        {
            if (e == null)
            {
                return;
            }
            // Same column test as the style handler, so both handlers act on the same cells.
            if (e.EventArgs.Column.FieldName != btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(20134))
            {
                return;
            }
            MergeCancelEntrustEntity entity = e.RowData as MergeCancelEntrustEntity;
            if (entity == null)
            {
                return;
            }
            // Covers the same nine codes as the colour handler. For example, '2' keeps its raw
            // text.
            switch (entity.EntrustStatus)
            {
                case '1':
                    e.EventArgs.DisplayText = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30822);
                    break;
                case '3':
                    e.EventArgs.DisplayText = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30830);
                    break;
                case '4':
                    e.EventArgs.DisplayText = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30838);
                    break;
                case '5':
                    e.EventArgs.DisplayText = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(23942);
                    break;
                case '6':
                    e.EventArgs.DisplayText = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30846);
                    break;
                case '7':
                    e.EventArgs.DisplayText = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30854);
                    break;
                case '8':
                    e.EventArgs.DisplayText = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30862);
                    break;
                case '9':
                    e.EventArgs.DisplayText = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30870);
                    break;
                case 'a':
                    e.EventArgs.DisplayText = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(30878);
                    break;
            }
        }

        #endregion Event

        #endregion Public Function
    }
}

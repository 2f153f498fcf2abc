/*
 * Holds small trade models and presenters that run view work in the background for bond trading
 * panels. TradeFundInfo supplies the usable amount from the T1 cash figure of its ShszTradeAvail
 * data, and the plain classes carry constants and key/value pairs. AllDealPresenter and
 * AllEntrustPresenter refresh three client caches from the server through a BRITEREX.TaskWF
 * AsyncManager and bracket the view update with BeginUpdate and EndUpdate. The two order
 * presenters use the same manager to run a panel's initControl or SetValue through CallView. Every
 * public entry point stops a still-running job of the same delegate before starting a new one.
 */
using System;
using System.Runtime.CompilerServices;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.GlobalContext;
using System.Windows.Forms;
using BRITEREX.QuotationService;
using BRITEREX.EquityCommon;
using BRITEREX.Cache.DerCache;
using BRITEREX.TaskWF;
using BRITEREX.Cache.EquityCache;
using DevExpress.XtraGrid.Columns;
using BRITEREX.Service;
using IClientCacheReader = BRITEREX.Cache.EquityCache.IClientCacheReader;
namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// Fund info for trading whose usable amount comes from ShszTradeAvail rather than from its own
    /// fields.
    /// </summary>
    public class TradeFundInfo : FundInfoBase
    {
        /// <summary>
        /// 能使用的金额，等于可取资金
        /// </summary>
        protected override double GetUseWorth()
        {
            // Both a null reference and an object whose IsNull() is true make the method return 0,
            // so callers always get a number instead of an exception.
            if (ShszTradeAvail != null
                && (!ShszTradeAvail.IsNull()))
            {
                return ShszTradeAvail.T1CashAvailableValue;
            }

            return 0;
        }
    }

    /// <summary>
    /// Rival company for a trade, held as a code and a name, plus a market number.
    /// </summary>
    public class TradeRivalCompany
    {
        /// <summary>
        /// Public field, not a property; every new instance starts at 2 until a caller overwrites
        /// it.
        /// </summary>
        public int MarketNo = 2;
        public string FixedCompanyCode { get; set; }

        public string FixedCompanyName { get; set; }
    }

    /// <summary>
    /// Weight types kept as the char codes '1', '2' and '3'; because they are const, the values are
    /// compiled into any code that uses them.
    /// </summary>
    public class WeightTypeModel
    {
        public const char CNS_1_绝对数量 = '1';
        public const char CNS_2_市值权重 = '2';
        public const char CNS_3_数量权重 = '3';
    }
    #region KV
    /// <summary>
    /// Key/value pair with a single-char key, for example one of the WeightTypeModel codes paired
    /// with its text.
    /// </summary>
    public class LocalDictionary
    {
        public char Key { get; set; }
        public string Value { get; set; }
    }
    /// <summary>
    /// Same pairing as LocalDictionary, but with a string key.
    /// </summary>
    public class StringKeyLocalDictionary
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
    #endregion

    /// <summary>
    /// Reloads the deal caches off the calling thread and tells the deal panel to redraw.
    /// </summary>
    class AllDealPresenter : IAllDealPresenter
    {
        private IAllDealPanelView _dealPanelView = null;
        private AsyncManager _asyncManager;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AllDealPresenter(IAllDealPanelView dealView)
        {
            _dealPanelView = dealView;
            // View errors and manager failures both go to the view's OnError handler.
            this._asyncManager = new AsyncManager(dealView.OnError);
        }

        /// <summary>
        /// 异步从服务器取数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IAllDealPresenter.AsyncReloadFromServer()
        {
            // A reload still marked running is stopped first, so repeated requests leave only the
            // latest DoReload job active.
            if (_asyncManager.IsRunning(DoReload))
            {
                _asyncManager.StopInvoke(DoReload);
            }
            _asyncManager.BeginInvoke(DoReload);
        }

        /// <summary>
        /// 从服务器刷新缓存并更新界面
        /// </summary>
        /// <param name="context"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoReload(AsyncContext context)
        {
            try
            {
                // The first stop check comes before BeginUpdate, so an early exit here has nothing
                // to undo.
                if (context.NeedStop)
                {
                    return;
                }
                _asyncManager.CallView(_dealPanelView.BeginUpdate);

                // From here on, every exit path calls EndUpdate, so each BeginUpdate on the view
                // is paired with one EndUpdate.
                if (context.NeedStop)
                {
                    _asyncManager.CallView(_dealPanelView.EndUpdate);
                    return;
                }

                // Spot, fixed and NEEQ deal caches refresh in this order. If one throws, the ones
                // after it are skipped and the catch block handles the error.
                GContext.Get<IClientCacheReader>().SpotRealdeal.RefreshFromServer();
                GContext.Get<IClientCacheReader>().FixedRealDeal.RefreshFromServer();
                GContext.Get<IClientCacheReader>().NeeqRealDeal.RefreshFromServer();

                if (context.NeedStop)
                {
                    _asyncManager.CallView(_dealPanelView.EndUpdate);
                    return;
                }

                // RefreshViewNow runs before EndUpdate, so the panel redraws while it is still
                // inside the update bracket.
                _asyncManager.CallView(_dealPanelView.RefreshViewNow);
                _asyncManager.CallView(_dealPanelView.EndUpdate);
            }
            catch (Exception ex)
            {
                // The failure is wrapped in an OException with the AsyncReloadCacheFail resource
                // text and passed to OnError; EndUpdate then closes the bracket.
                _asyncManager.CallView<Exception>(_dealPanelView.OnError,
                    new OException(BRITEREX.BizControl.Bond.Properties.Resources.AsyncReloadCacheFail, ex, false));
                _asyncManager.CallView(_dealPanelView.EndUpdate);
            }
        }
    }

    /// <summary>
    /// Mirror of AllDealPresenter for the entrust panel. Only the view type and the three caches it
    /// refreshes differ.
    /// </summary>
    class AllEntrustPresenter : IAllEntrustPresenter
    {
        private IAllEntrustPanelView _entrustPanelView = null;
        private AsyncManager _asyncManager;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AllEntrustPresenter(IAllEntrustPanelView entrustView)
        {
            _entrustPanelView = entrustView;
            this._asyncManager = new AsyncManager(entrustView.OnError);
        }

        /// <summary>
        /// 异步从服务器取数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IAllEntrustPresenter.AsyncReloadFromServer()
        {
            // Stops a DoReload that is still running before queuing a new one, the same restart
            // rule the deal presenter uses.
            if (_asyncManager.IsRunning(DoReload))
            {
                _asyncManager.StopInvoke(DoReload);
            }
            _asyncManager.BeginInvoke(DoReload);
        }

        /// <summary>
        /// 从服务器刷新缓存并更新界面
        /// </summary>
        /// <param name="context"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DoReload(AsyncContext context)
        {
            try
            {
                if (context.NeedStop)
                {
                    return;
                }
                _asyncManager.CallView(_entrustPanelView.BeginUpdate);

                if (context.NeedStop)
                {
                    _asyncManager.CallView(_entrustPanelView.EndUpdate);
                    return;
                }

                // Spot, fixed and NEEQ entrust caches refresh in sequence, so an exception in one
                // leaves the later caches unrefreshed.
                GContext.Get<IClientCacheReader>().SpotEntrust.RefreshFromServer();
                GContext.Get<IClientCacheReader>().FixedEntrust.RefreshFromServer();
                GContext.Get<IClientCacheReader>().NeeqEntrust.RefreshFromServer();

                if (context.NeedStop)
                {
                    _asyncManager.CallView(_entrustPanelView.EndUpdate);
                    return;
                }

                // Redraws before EndUpdate, the same order as the deal presenter.
                _asyncManager.CallView(_entrustPanelView.RefreshViewNow);
                _asyncManager.CallView(_entrustPanelView.EndUpdate);
            }
            catch (Exception ex)
            {
                _asyncManager.CallView<Exception>(_entrustPanelView.OnError,
                    new OException(BRITEREX.BizControl.Bond.Properties.Resources.AsyncReloadCacheFail, ex, false));
                _asyncManager.CallView(_entrustPanelView.EndUpdate);
            }
        }
    }
    /// <summary>
    /// Runs CommonOrderPanel setup steps through an AsyncManager whose failure handler is the
    /// panel's FailHandle.
    /// </summary>
    public class CommonOrderPresenter2
    {
        CommonOrderPanel _view = null;
        BRITEREX.TaskWF.AsyncManager _async;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CommonOrderPresenter2(CommonOrderPanel view)
        {
            _view = view;
            _async = new AsyncManager(view.FailHandle);
        }
        /// <summary>
        /// 异步初始化界面
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AsyncInitView()
        {
            // Restarting rather than skipping means that if AsyncInitView is called twice quickly,
            // the earlier run is told to stop.
            if (_async.IsRunning(initView))
            {
                _async.StopInvoke(initView);
            }
            _async.BeginInvoke(initView);
        }
        /// <summary>
        /// 初始化界面控件
        /// </summary>
        /// <param name="context"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void initView(AsyncContext context)
        {
            // Ignores the context and never checks NeedStop; the only work is running the panel's
            // initControl through CallView.
            _async.CallView(_view.initControl);
        }
        /// <summary>
        /// 异步设置默认值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AsyncSetDefaultValue()
        {
            // Same stop-then-start rule as AsyncInitView, applied to the setDefaultValue delegate.
            if (_async.IsRunning(setDefaultValue))
            {
                _async.StopInvoke(setDefaultValue);
            }
            _async.BeginInvoke(setDefaultValue);
        }
        /// <summary>
        /// 设置默认值
        /// </summary>
        /// <param name="context"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setDefaultValue(AsyncContext context)
        {
            // Only forwards to the panel's SetValue through CallView; the defaults themselves come
            // from the panel.
            _async.CallView(_view.SetValue);
        }

    }

    /// <summary>
    /// Same presenter pattern as CommonOrderPresenter2, applied to OrderTradePanel.
    /// </summary>
    public class CommonOrderPresenter
    {
        OrderTradePanel _view = null;
        BRITEREX.TaskWF.AsyncManager _async;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CommonOrderPresenter(OrderTradePanel view)
        {
            _view = view;
            _async = new AsyncManager(view.FailHandle);
        }
        /// <summary>
        /// 异步初始化界面
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AsyncInitView()
        {
            // A running initView is stopped before a new one begins.
            if (_async.IsRunning(initView))
            {
                _async.StopInvoke(initView);
            }
            _async.BeginInvoke(initView);
        }
        /// <summary>
        /// 初始化界面控件
        /// </summary>
        /// <param name="context"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void initView(AsyncContext context)
        {
            // Runs OrderTradePanel.initControl through CallView without a stop check.
            _async.CallView(_view.initControl);
        }
        /// <summary>
        /// 异步设置默认值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AsyncSetDefaultValue()
        {
            // Restart rule for setDefaultValue, matching AsyncInitView.
            if (_async.IsRunning(setDefaultValue))
            {
                _async.StopInvoke(setDefaultValue);
            }
            _async.BeginInvoke(setDefaultValue);
        }
        /// <summary>
        /// 设置默认值
        /// </summary>
        /// <param name="context"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setDefaultValue(AsyncContext context)
        {
            // Forwards to OrderTradePanel.SetValue through CallView; the context is not used.
            _async.CallView(_view.SetValue);
        }

    }
}

/*
 * Reloads the spot real-deal cache in the background and tells the deal panel to redraw. Each
 * reload request stops a running reload and starts afresh. DoReload checks context.NeedStop
 * between steps, so an abandoned run exits early while BeginUpdate and EndUpdate stay paired.
 */
using System;
using BRITEREX.GlobalContext;
using BRITEREX.TaskWF;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.Cache.EquityCache;
using BRITEREX.BizControl.Bond;
using IClientCacheReader = BRITEREX.Cache.EquityCache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    internal class SpotDealPresenter : ISpotDealPresenter
    {
        ISpotDealPanelView _dealPanelView;
        private AsyncManager _asyncManager;

        public SpotDealPresenter(ISpotDealPanelView dealView)
        {
            _dealPanelView = dealView;
            _asyncManager = new AsyncManager(dealView.OnError);
        }
        #region ISpotDealPresenter 成员

        void ISpotDealPresenter.AsyncReloadFromServer()
        {
            if (_asyncManager.IsRunning(DoReload))
            {
                _asyncManager.StopInvoke(DoReload);
            }
            _asyncManager.BeginInvoke(DoReload);
        }

        #endregion

        #region 手动刷新

        private void DoReload(AsyncContext context)
        {
            // Set just after BeginUpdate so the catch knows whether an EndUpdate is still owed.
            bool updating = false;
            try
            {
                // A stop seen before BeginUpdate returns with no view call at all.
                if (context.NeedStop)
                {
                    return;
                }
                _asyncManager.CallView(_dealPanelView.BeginUpdate);
                updating = true;
                if (context.NeedStop)
                {
                    _asyncManager.CallView(_dealPanelView.EndUpdate);
                    return;
                }
                ICacheInfo cache = GContext.Get<IClientCacheReader>().SpotRealdeal;
                cache.RefreshFromServer();
                // Checked after the slow server refresh: a stopped run closes the update without
                // calling RefreshViewNow.
                if (context.NeedStop)
                {
                    _asyncManager.CallView(_dealPanelView.EndUpdate);
                    return;
                }
                // The redraw happens only when the refresh finished and was not stopped, and it
                // comes before EndUpdate closes the update.
                _asyncManager.CallView(_dealPanelView.RefreshViewNow);
                
                _asyncManager.CallView(_dealPanelView.EndUpdate);
            }
            catch (Exception ex)
            {
                // An exception after BeginUpdate still sends EndUpdate before the view gets OnError.
                if (updating)
                {
                    _asyncManager.CallView(_dealPanelView.EndUpdate);
                }
                _asyncManager.CallView(_dealPanelView.OnError, (Exception)new OException(Properties.Resources.AsyncReloadCacheFail, ex));
            }
        }

        #endregion
    }
}

/*
 * Reloads the spot entrust cache in the background and asks the entrust panel to redraw, using the
 * same restart-on-request and stop-check pattern as the deal presenter. A new request stops any
 * running DoReload before queuing another. DoReload polls context.NeedStop at three points and
 * pairs BeginUpdate with EndUpdate once the first is sent.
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
    internal class SpotEntrustPresenter : ISpotEntrustPresenter
    {
        ISpotEntrustPanelView _entrustPanelView;
        private AsyncManager _asyncManager;

        public SpotEntrustPresenter(ISpotEntrustPanelView entrustView)
        {
            _entrustPanelView = entrustView;
            _asyncManager = new AsyncManager(entrustView.OnError);
        }
        #region ISpotEntrustPresenter 成员

        void ISpotEntrustPresenter.AsyncReloadFromServer()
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
            // True once BeginUpdate is sent; the catch uses it to send EndUpdate only when one is
            // owed.
            bool updateBegun = false;
            try
            {
                if (context.NeedStop)
                {
                    return;
                }
                _asyncManager.CallView(_entrustPanelView.BeginUpdate);
                updateBegun = true;
                // A stop between BeginUpdate and the server call ends the update without touching
                // the cache.
                if (context.NeedStop)
                {
                    _asyncManager.CallView(_entrustPanelView.EndUpdate);
                    return;
                }
                //加载最新的Cache,必须重新获取，否则有问题
                ICacheInfo cache = GContext.Get<IClientCacheReader>().SpotEntrust;
                cache.RefreshFromServer();
                // After the slow refresh, a stopped run skips RefreshViewNow but still closes the
                // update.
                if (context.NeedStop)
                {
                    _asyncManager.CallView(_entrustPanelView.EndUpdate);
                    return;
                }
                // Only a completed, unstopped refresh reaches the redraw, which is sent before
                // EndUpdate.
                _asyncManager.CallView(_entrustPanelView.RefreshViewNow);
                
                _asyncManager.CallView(_entrustPanelView.EndUpdate);
            }
            catch (Exception ex)
            {
                // After BeginUpdate an exception still sends EndUpdate before OnError.
                if (updateBegun)
                {
                    _asyncManager.CallView(_entrustPanelView.EndUpdate);
                }
                _asyncManager.CallView(_entrustPanelView.OnError, (Exception)new OException(Properties.Resources.AsyncReloadCacheFail, ex));
            }
        }

        #endregion
    }
}

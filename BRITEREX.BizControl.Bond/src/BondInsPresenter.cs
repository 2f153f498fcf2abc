/*
 * Drives the bond instrument list panel: it filters equity instrument cache entries for the
 * current operator, refreshes two instrument caches, updates new-instrument flags and imports data
 * through the database service. Slow work is queued on an AsyncManager and view callbacks go
 * through CallView. Failures are wrapped in an OException and sent to the view's OnError rather
 * than rethrown. All instances share the operator number through a static field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRITEREX.TaskWF;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;
using BRITEREX.Common;
using BRITEREX.Service;
using BRITEREX.QuotationService;
using IClientCacheReader = BRITEREX.Cache.EquityCache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    class BondInsPresenter
    {
        /// <summary>
        /// The operator number is read once, when the type is first used; later instances reuse it
        /// even if the session's operator changes.
        /// </summary>
        private static readonly int person;
        IBondInsListPanelView _view;
        private AsyncManager _asyncManager;

        Service _dbService;

        static BondInsPresenter()
        {
            person = GContext.Get<IAppSession>().OperatorInfo.OperatorNo;
        }

        public BondInsPresenter(IBondInsListPanelView insView)
        {
            _view = insView;
            _asyncManager = new AsyncManager(insView.OnError);

            _dbService = new Service();
        }

        /// <summary>
        /// The catch only sees failures while the work is being queued; errors inside the queued
        /// work are handled in DoUpdateInsNewFlags.
        /// </summary>
        public void UpdateInsNewFlags(List<int> insNoList, bool setOld)
        {
            try
            {
                _asyncManager.BeginInvoke(DoUpdateInsNewFlags, insNoList, setOld);
            }
            catch (Exception ex)
            {
                _asyncManager.CallView(_view.OnError, (Exception)new OException(Bond.Properties.Resources.ErrorUpdateInsNewFlag, ex));
            }
        }

        public void DoUpdateInsNewFlags(AsyncContext context, List<int> insNoList, bool setOld)
        { 
            try
            {
                // A null or empty list skips the service call entirely.
                if (insNoList == null || insNoList.Count <= 0)
                    return;
                _dbService.UpdateInsNewFlags(insNoList, setOld);
            }
            catch (Exception ex)
            {
                 _asyncManager.CallView(_view.OnError, (Exception)new OException(Bond.Properties.Resources.ErrorUpdateInsNewFlag, ex));
            }
        }

        /// <summary>
        /// An entry matches only if it belongs to this operator, is a BondShcBorrow instrument,
        /// lists the interbank or SZ market, and has Public, Interest or Redemption status; the
        /// first failing test returns false.
        /// </summary>
        public bool IsValueMatch(IEquityInsCache cache)
        {
            //操作员  
            if (cache.TradeOperator != person)
            {
                return false;
            }
            if (cache.InsType != (char)InsType.BondShcBorrow)
            {
                return false;
            }
            if (string.IsNullOrEmpty(cache.MarketNoList))
            {
                return false;
            }
            // Wrapping the list in commas makes the search match whole items: a list "12,3" gives
            // ",12,3,", which contains ",3," but not ",2,".
            string s = "," + cache.MarketNoList + ",";
            if (!s.Contains("," + (int)Market.InterBank + ",") && !s.Contains("," + (int)Market.SZ + ","))
            {
                 return false;
            }
            switch (cache.InsStatus)
             { 
                case (char)SecurityState.Public:
                case (char)SecurityState.Interest:
                case (char)SecurityState.Redemption:
                    return true;
                 default :
                        return false;
             }
        }
       
        #region 查询Cache并更新
        /// <summary>
        /// If a refresh is already running, the new request is dropped rather than restarted.
        /// </summary>
        public void AsyncRefreshFromServer()
        {
            try
            {
                if (_asyncManager.IsRunning(DoRefreshFromServer))
                {
                    return;
                }
                _asyncManager.BeginInvoke(DoRefreshFromServer);
            }
            catch (Exception ex)
            {
                _asyncManager.CallView(_view.OnError, (Exception)new OException(Bond.Properties.Resources.ErrorRefreshCache, ex));
            }
        }
        /// <summary>
        /// Runs on the calling thread with a null context, which DoRefreshFromServer never reads.
        /// </summary>
        public void SyncRefreshFromServer()
        {
            DoRefreshFromServer(null);
        }
        //进行证券的查询
        private void DoRefreshFromServer(AsyncContext context)
        {
            try
            {
                _asyncManager.CallView(_view.BeginUpdate);

                // EquityInsStock is refreshed before EquityIns, so a failure in the first skips
                // the second.
                ICacheInfo cache = GContext.Get<IClientCacheReader>().EquityInsStock;
                cache.RefreshFromServer();
                ICacheInfo cache2 = GContext.Get<IClientCacheReader>().EquityIns;
                cache2.RefreshFromServer();

            }
            catch (Exception ex)
            {
                _asyncManager.CallView(_view.OnError, (Exception)new OException("查询缓存出错", ex));
            }
            finally
            {
                // Because this is in finally, EndUpdate follows BeginUpdate even after an error,
                // and in that case it comes after OnError.
                _asyncManager.CallView(_view.EndUpdate);
            }
        }
        #endregion
        public void DataImport(List<DataImportEntity> entity)
        { 
            _asyncManager.BeginInvoke(DataImportPresenter,entity);
        }
        public void DataImportPresenter(AsyncContext context, List<DataImportEntity> entity)
        {
            List<DataImportOutEntity> list = new List<DataImportOutEntity>();
            try
            {
                // On failure the view gets only OnError, and CallBackDataImport is not called.
                list = _dbService.DataImportAndBack(entity);
                _asyncManager.CallView(_view.CallBackDataImport,list);
            }
            catch (Exception ex)
            {
                _asyncManager.CallView(_view.OnError, (Exception)new OException("文件导入出错!", ex));
            }
        }

    }
}

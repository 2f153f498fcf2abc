/*
 * Starts background work for an admin screen of trade instructions and returns the results to the
 * view. Each IAdminPresenter entry point stops any running copy of its handler and then starts a
 * new one through a shared AsyncManager, so each operation has at most one live run started by
 * this presenter. The handlers check context.NeedStop between steps and return early when asked to
 * stop. Results and failures reach the view only through localAsync.CallView, with failures
 * wrapped in OException and passed to FailHandle.
 */
using System;
using System.Collections.Generic;
using BRITEREX.TaskWF;
using BRITEREX.Service.EQ;
using BRITEREX.BaseControlWF;
using BRITEREX.EquityCommon;
using BRITEREX.Cache;
using BRITEREX.Authority;
using BRITEREX.Common;
using BRITEREX.DataService;
using BRITEREX.Cache.EquityCache;
using BRITEREX.GlobalContext;
using BRITEREX.Menu.Ins.Common;
using IClientCacheReader = BRITEREX.Cache.EquityCache.IClientCacheReader;

namespace BRITEREX.Menu.Ins.Bond
{
    public class AdminPresenter : IAdminPresenter
    {
        /// <summary>
        /// View that receives every callback; it is set once in the constructor and never replaced.
        /// </summary>
        private IAdminView localView;
        private BRITEREX.TaskWF.AsyncManager localAsync;
        private AdminService localService;

        public AdminPresenter(IAdminView view)
        {
            this.localView = view;
            // The view's FailHandle is passed to the manager as well as being called directly by
            // the handlers.
            this.localAsync = new BRITEREX.TaskWF.AsyncManager(view.FailHandle);
            this.localService = new AdminService();
        }

        void IAdminPresenter.CacheRefresh()
        {
            // Stop-then-start: calling CacheRefresh again while a refresh runs cancels the old
            // run, so the caches are refilled only by the latest call.
            if (this.localAsync.IsRunning(refreshCache))
            {
                this.localAsync.StopInvoke(refreshCache);
            }
            this.localAsync.BeginInvoke(refreshCache);
        }

        void IAdminPresenter.InsexchCancel(List<InsViewModel> args, string cancelReason)
        {
            // The generic arguments must match the handler's extra parameters so that IsRunning
            // and StopInvoke find the same delegate that BeginInvoke registered.
            if (this.localAsync.IsRunning<List<InsViewModel>, string>(insexchCancel))
            {
                this.localAsync.StopInvoke<List<InsViewModel>, string>(insexchCancel);
            }
            this.localAsync.BeginInvoke(insexchCancel, args, cancelReason);
        }

        void IAdminPresenter.GetWfInstanceId(int insId, int ModifyId)
        {
            if (this.localAsync.IsRunning<int, int>(getWfInsTanceId))
            {
                this.localAsync.StopInvoke<int, int>(getWfInsTanceId);
            }
            this.localAsync.BeginInvoke(getWfInsTanceId, insId, ModifyId);
        }

        void IAdminPresenter.InsOptionSave(InsParam args)
        {
            if (this.localAsync.IsRunning<InsParam>(saveInsOption))
            {
                this.localAsync.StopInvoke<InsParam>(saveInsOption);
            }
            this.localAsync.BeginInvoke(saveInsOption, args);
        }

        #region 异步处理函数
        /// <summary>
        /// Saves the parameters with no NeedStop check and no success callback, so the view hears
        /// back only on failure.
        /// </summary>
        private void saveInsOption(AsyncContext context, InsParam args)
        {
            try
            {
                args.Save();
            }
            catch (Exception ex)
            {
                this.localAsync.CallView<Exception>(this.localView.FailHandle, new OException("交易指令参数设置失败！", ex, false));
            }
        }

        private void refreshCache(AsyncContext context)
        {
            // BeginUpdate is paired with EndUpdate in the finally block, so EndUpdate still
            // reaches the view after an early return on NeedStop or an exception from a refresh.
            this.localAsync.CallView(this.localView.BeginUpdate);
            try
            {
                // Stop requests are checked before each cache refresh, so a stopped run leaves the
                // earlier caches refreshed and the later ones untouched.
                if (context.NeedStop)
                {
                    return;
                }
                GContext.Get<IClientCacheReader>().EquityIns.RefreshFromServer();
                if (context.NeedStop)
                {
                    return;
                }
                GContext.Get<IClientCacheReader>().EquityInsStock.RefreshFromServer();
                if (context.NeedStop)
                {
                    return;
                }
                GContext.Get<IClientCacheReader>().SpotEntrust.RefreshFromServer();
                if (context.NeedStop)
                {
                    return;
                }
                GContext.Get<IClientCacheReader>().SpotRealdeal.RefreshFromServer();//交易回报 
                if (context.NeedStop)
                {
                    return;
                }
                GContext.Get<IClientCacheReader>().EquityInsRisk.RefreshFromServer();
                if (context.NeedStop)
                {
                    return;
                }
                // InsApproveResult is read through BRITEREX.Cache.IClientCacheReader, not the
                // EquityCache reader that the alias points to.
                GContext.Get<BRITEREX.Cache.IClientCacheReader>().InsApproveResult.RefreshFromServer();
                if (context.NeedStop)
                {
                    return;
                }
                GContext.Get<IClientCacheReader>().EquityInsOperation.RefreshFromServer();
            }
            finally
            {
                this.localAsync.CallView(this.localView.EndUpdate);
            }
        }

        /// <summary>
        /// 证券现货交易指令第三方提前撤销
        /// </summary>
        private void insexchCancel(AsyncContext context, List<InsViewModel> args, string cancelReason)
        {
            try
            {
                // Calls the batch cancel service for all selected instructions at once; each
                // returned row is then matched back to the selection by InsId.
                LSOUTPUT_沪深公共_沪深竞价指令批量撤销 lsout = localService.InsexchCancel(args, cancelReason);
                if (context.NeedStop)
                {
                    return;
                }
                List<InsCancelOut> currentItems = new List<InsCancelOut>();
                foreach (hspub_opubinscancelreturn item in lsout.HspubOpubinscancelreturn)
                {
                    // Rows whose InsId matches no selected model are skipped, so the callback list
                    // can be shorter than the service result.
                    InsViewModel model = args.Find(x => x.CacheItem.InsId == item.InsId);
                    if (model != null)
                    {
                        char insStatus = model.CacheItem.InsStatus;
                        // A row with ErrorNo 0 gets status '6'. Any other ErrorNo keeps the cached
                        // status and passes on its ErrorNo and ErrorInfo. For example, two rows
                        // with ErrorNo 0 and 5 give statuses '6' and the old value.
                        if (item.ErrorNo == 0)
                        {
                            insStatus = '6';
                        }
                        currentItems.Add(new InsCancelOut()
                        {
                            InsId = item.InsId,
                            FundName = model.FundName,
                            AssetName = model.AssetName,
                            CombiName = model.CombiName,
                            ReportCode = model.ReportCode,
                            StockName = model.StockName,
                            EntrustDirection = model.EntrustDirection,
                            Direction = model.Direction,
                            InsLimitPrice = model.InsPrice.ToString(),
                            InsAmount = model.InsAmount,
                            InsBalance = model.InsBalance,
                            InsStatus = insStatus,
                            ErrorNo = item.ErrorNo,
                            ErrorInfo = item.ErrorInfo,
                        });
                    }
                }
                // A second check means a stop requested while the rows are being mapped prevents
                // the callback, even though the cancel has already been sent.
                if (context.NeedStop)
                {
                    return;
                }
                this.localAsync.CallView(this.localView.CancelCallback, currentItems);
            }
            catch (Exception ex)
            {
                this.localAsync.CallView<Exception>(this.localView.FailHandle, new OException("证券现货交易指令第三方提前撤销失败！", ex, true));
            }
        }

        /// <summary>
        /// Looks up the workflow instance id for the instruction and modify id pair and hands it to
        /// WfInstanceIdCallBack.
        /// </summary>
        private void getWfInsTanceId(AsyncContext context, int insId, int modifyId)
        {
            try
            {
                var id = DataHelper.getWfInstanceIdService(insId, modifyId);
                if (context.NeedStop)
                {
                    return;
                }
                this.localAsync.CallView(this.localView.WfInstanceIdCallBack, id);
            }
            catch (Exception)
            {
                // Unlike the other handlers, a failure here is not sent to FailHandle but rethrown
                // as it is.
                throw;
            }
        }
        #endregion
    }
}

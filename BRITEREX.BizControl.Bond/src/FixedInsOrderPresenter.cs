/*
 * Runs the fixed-income instruction order screen: it takes requests from an IFixedInsOrderView,
 * sends them to FixedDataService either at once on the caller's thread or as AsyncManager
 * background tasks, and reports back through view callbacks. Each async entry point stops a task
 * of the same handler that is still running before it starts a new one. An order is sent to the
 * bond buy/sell service or the repo service based on its entrust direction. The reply is converted
 * to FixedInsOut, added to the instruction caches when its ErrorNo is 0, and passed to
 * OrderResult, and RecoverBtnOrder then runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.Common;
using BRITEREX.TaskWF;
using BRITEREX.EquityCommon;
using BRITEREX.Service.EQ;
using BRITEREX.BaseControlWF;
using BRITEREX.Cache.EquityCache;

namespace BRITEREX.BizControl.Bond
{
    public class FixedInsOrderPresenter : IFixedInsOrderPresenter
    {
        private IFixedInsOrderView localView;
        private AsyncManager localAsync;
        private FixedDataService localService;

        public FixedInsOrderPresenter(IFixedInsOrderView view)
        {
            this.localView = view;
            // The view's FailHandle becomes the manager's failure handler, so errors in background
            // tasks also end up in the view.
            localAsync = new AsyncManager(localView.FailHandle);
            this.localService = new FixedDataService();
        }

        /// <summary>
        /// Runs at once on the caller's thread. On any exception it reports to the view and returns
        /// zero amounts that keep the request's MarketNo, so the caller never receives null.
        /// </summary>
        EnAmountOut IFixedInsOrderPresenter.GetAvailbleAmount(EnAmountIn args)
        {
            try
            {
                return localService.CanBuyGet(args);
            }
            catch (Exception ex)
            {
                // Called directly rather than through localAsync.CallView, because this method
                // does not run as an AsyncManager task.
                localView.FailHandle(new OException(Properties.Resources.GetCanUseInfoFail, ex, false));
                EnAmountOut result = new EnAmountOut();
                result.AvailableAmount = 0;
                result.CurrentAmount = 0;
                result.MarketNo = args.MarketNo;
                result.StockCodeEx = string.Empty;
                return result;
            }
        }

        void IFixedInsOrderPresenter.InsOptionSave(InsParam args)
        {
            // Restarts the save: a running save is stopped and a new one begins with the latest
            // args.
            if (localAsync.IsRunning<InsParam>(saveInsOption))
            {
                localAsync.StopInvoke<InsParam>(saveInsOption);
            }
            localAsync.BeginInvoke(saveInsOption, args);
        }

        /// <summary>
        /// The direction picks the handler. Bond buy/sell goes to FixedNewInsOrder and repo goes to
        /// FixedNewInsOrder2. Any other direction starts no task, so neither OrderResult nor
        /// RecoverBtnOrder is called.
        /// </summary>
        void IFixedInsOrderPresenter.Order(SingleInsOrderEntity args)
        {
            int entrustDirection = args.EntrustDirection;
            // The direction helpers take a string, so the int direction is converted first.
            if (SpotEntrustDirectComm.EntrustDirectIsBondBuySell(entrustDirection.ToString()))
            {
                if (localAsync.IsRunning<SingleInsOrderEntity>(FixedNewInsOrder))
                {
                    localAsync.StopInvoke<SingleInsOrderEntity>(FixedNewInsOrder);
                }
                localAsync.BeginInvoke(FixedNewInsOrder, args);
            }
            else if (SpotEntrustDirectComm.EntrustDirectIsRepo(args.EntrustDirection.ToString()))
            {
                if (localAsync.IsRunning<SingleInsOrderEntity>(FixedNewInsOrder2))
                {
                    localAsync.StopInvoke<SingleInsOrderEntity>(FixedNewInsOrder2);
                }
                localAsync.BeginInvoke(FixedNewInsOrder2, args);
            }
        }

        /// <summary>
        /// Runs a risk pre-check at once, without an AsyncManager task. The order is converted with
        /// insStockId 0 and each entry is mapped to a pre-check parameter, which
        /// FixedInsRiskService shows against the given form.
        /// </summary>
        void IFixedInsOrderPresenter.RuleJudgePreview(Form form, SingleInsOrderEntity args)
        {
            try
            {
                List<FixedInsIn> orders = ConvertOrderIn(args, 0);
                FixedInsRiskServiceInParam risk_InParam = new FixedInsRiskServiceInParam();
                // When InsTargetType is '1', InstrTargetValue takes the converted InsAmount; any
                // other target type sends InsNetBalance instead.
                risk_InParam.InsRiskCheckInList.AddRange(orders.Select(p => new BRITEREX.Service.EQ.hsfix_insriskprecheck_inparam()
                {
                    AssetId = p.AssetId,
                    CombiId = p.CombiId,
                    EntrustDirection = p.EntrustDirection,
                    FundId = p.FundId,
                    ClearSpeed = p.ClearSpeed,
                    EngagedNo = p.EngagedNo,
                    InstrTargetValue = p.InsTargetType == '1' ? p.InsAmount : p.InsNetBalance,
                    Linkman = p.Linkman,
                    MarketNo = p.MarketNo,
                    MatureYield = p.Yield,
                    PhoneNo = p.PhoneNo,
                    Remark = p.Remark,
                    ReportCode = p.ReportCode,
                    RivalSeat = p.RivalSeat,
                    RivalTradercode = p.RivalTradercode,
                    TradeOperator = p.TradeOperator,
                    InsBeginDate = p.InsBeginDate,
                    InsEndDate = p.InsEndDate,
                    InsPrice = p.InsPrice,
                    InsTargetType = p.InsTargetType,
                    TradeRivalNo = p.TradeRivalNo
                }));
                // Stock type 11 labels amounts with the AmountUnit_JE word and every other type
                // with AmountUnit_BB. The price unit is always the Yuan word.
                risk_InParam.EntrustAmountUnit = args.StockTypeId == 11 ? CommonTranslate.GetWord(Properties.Resources.AmountUnit_JE) : CommonTranslate.GetWord(Properties.Resources.AmountUnit_BB);
                risk_InParam.EntrustPriceUnit = CommonTranslate.GetWord(Properties.Resources.PriceUnit_Yuan);
                FixedInsRiskService.CallService(form, risk_InParam);
            }
            catch (Exception ex)
            {
                localAsync.CallView(localView.FailHandle, new OException(Properties.Resources.CalcOrderBussError, ex,true));
            }
        }

        void IFixedInsOrderPresenter.AsnycOnload()
        {
            // Restarts the load in the same way as the other async entry points.
            if (localAsync.IsRunning(AsnycLoad))
            {
                localAsync.StopInvoke(AsnycLoad);
            }
            localAsync.BeginInvoke(AsnycLoad);
        }

        #region method
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="context"></param>
        /// <param name="args"></param>
        private void saveInsOption(AsyncContext context, InsParam args)
        {
            try
            {
                args.Save();
                // The stop check comes after Save, so a save that has been replaced still writes
                // its data but does not reload the view through InsOptionLoad.
                if (context.NeedStop)
                {
                    return;
                }
                localAsync.CallView(localView.InsOptionLoad);
            }
            catch (Exception ex)
            {
                localAsync.CallView(localView.FailHandle, new OException(Properties.Resources.SaveFail, ex, false));
            }
        }


        /// <summary>
        /// With FixedElectricityEnabled off, directions 10 and 11 go to BondToStockInsOrder without
        /// an available-amount warning callback, and the other directions go to FixedInsOrder. With
        /// it on, every direction goes to FixedElecInsOrder. Only the first entry of LstOrderOut is
        /// used.
        /// </summary>
        private void FixedInsOrder(AsyncContext context, SingleInsOrderEntity args)
        {
            EquityInsCache ins2Cache = GetInsCache(args);
            EquityInsStockCache insStock2Cache = GetInsStockCache(args);
            // This return sits outside the try/finally, so a stopped task does not call
            // RecoverBtnOrder.
            if (context.NeedStop)
            {
                return;
            }
            try
            {
                FixedInsOutput insOut = new FixedInsOutput();
                if (!PubSysParamHelper.FixedElectricityEnabled)
                {
                    if (args.EntrustDirection == 10)
                    {
                        // The lambdas pass the service's risk prompts on to the view's
                        // OrderRiskConfirm handler.
                        insOut = FixedDataService.BondToStockInsOrder(ConvertOrderIn(args, 1), (p) => localView.OrderRiskConfirm(p));
                    }
                    else if (args.EntrustDirection == 11)
                    {
                        insOut = FixedDataService.BondToStockInsOrder(ConvertOrderIn(args, 1), (p) => localView.OrderRiskConfirm(p));
                    }
                    else
                    {
                        insOut = FixedDataService.FixedInsOrder(ConvertOrderIn(args, 1), (p) => localView.OrderRiskConfirm(p), (p) => localView.AvailableWarning(p));
                    }
                }
                else
                {
                    insOut = FixedDataService.FixedElecInsOrder(ConvertOrderIn(args, 1), (p) => localView.OrderRiskConfirm(p), (p) => localView.AvailableWarning(p));
                }
                // A null or empty reply produces no OrderResult, but the finally block still calls
                // RecoverBtnOrder.
                if (insOut == null || insOut.LstOrderOut == null || insOut.LstOrderOut.Count == 0)
                {
                    return;
                }
                FixedInsOut insResult = ConvertInsOut(insOut.LstOrderOut[0]);
                insResult.InsPriority = args.InsPriority;
                AddInsCache(ins2Cache, insStock2Cache, insResult, args);
                localAsync.CallView(localView.OrderResult, insResult);
            }
            catch (Exception ex)
            {
                localAsync.CallView(localView.FailHandle, ex);
            }
            finally
            {
                localAsync.CallView(localView.RecoverBtnOrder);
            }

        }

        /// <summary>
        /// Handles bond buy/sell orders by passing the entity straight to the service. Only the
        /// first HsbondInsdealdetail row is turned into the result. An empty row list throws, and
        /// the catch reports that through FailHandle.
        /// </summary>
        private void FixedNewInsOrder(AsyncContext context, SingleInsOrderEntity args)
        {
            // The cache entries are built from the request before the service call. AddInsCache
            // fills in the InsId assigned by the server afterwards.
            EquityInsCache ins2Cache = GetInsCache(args);
            EquityInsStockCache insStock2Cache = GetInsStockCache(args);
            if (context.NeedStop)
            {
                return;
            }
            try
            {
                LSOUTPUT_新债交易_指令批量下达 orderResult = new LSOUTPUT_新债交易_指令批量下达();
                orderResult = FixedDataService.FixedNewInsOrder(args, (p) => localView.OrderRiskConfirm(p), (p) => localView.AvailableWarning(p));
                if (orderResult == null)
                {
                    return;
                }
                hsbond_insdealdetail insResultDetal = orderResult.HsbondInsdealdetail[0];
                FixedInsOut insResult = ConvertNewInsOut(insResultDetal);
                insResult.InsPriority = args.InsPriority;
                AddInsCache(ins2Cache, insStock2Cache, insResult, args);
                localAsync.CallView(localView.OrderResult, insResult);
            }
            catch (Exception ex)
            {
                localAsync.CallView(localView.FailHandle, ex);
            }
            finally
            {
                localAsync.CallView(localView.RecoverBtnOrder);
            }

        }

        /// <summary>
        /// Handles repo orders in the same way as FixedNewInsOrder, but reads the first
        /// HsrepoInsdirectdeatilOut row of the repo batch reply.
        /// </summary>
        private void FixedNewInsOrder2(AsyncContext context, SingleInsOrderEntity args)
        {
            EquityInsCache ins2Cache = GetInsCache(args);
            EquityInsStockCache insStock2Cache = GetInsStockCache(args);
            if (context.NeedStop)
            {
                return;
            }
            try
            {
                LSOUTPUT_回购_指令批量下达 orderResult = new LSOUTPUT_回购_指令批量下达();
                orderResult = FixedDataService.FixedNewInsOrder2(args, (p) => localView.OrderRiskConfirm(p), (p) => localView.AvailableWarning(p));
                if (orderResult == null)
                {
                    return;
                }
                hsrepo_insdirectdeatil_out insResultDetal = orderResult.HsrepoInsdirectdeatilOut[0];
                FixedInsOut insResult = ConvertNewInsOut(insResultDetal);
                insResult.InsPriority = args.InsPriority;
                AddInsCache(ins2Cache, insStock2Cache, insResult, args);
                localAsync.CallView(localView.OrderResult, insResult);
            }
            catch (Exception ex)
            {
                localAsync.CallView(localView.FailHandle, ex);
            }
            finally
            {
                localAsync.CallView(localView.RecoverBtnOrder);
            }

        }

        /// <summary>
        /// Builds the instruction cache entry with InsType '1'. MarketNoList holds only the single
        /// market number as text, so market 2 becomes "2".
        /// </summary>
        private EquityInsCache GetInsCache(SingleInsOrderEntity args)
        {
            EquityInsCache ins2 = new EquityInsCache();
            ins2.InsType = '1';
            ins2.FundId = args.FundId;
            ins2.AssetId = args.AssetId;
            ins2.CombiId = args.CombiId;
            ins2.MarketNoList = args.MarketNo.ToString();
            ins2.InsBeginDate = args.BeginDate;
            ins2.InsEndDate = args.DueDate;
            ins2.Remark = args.Remark;
            ins2.DirectOperator = args.DirectOperator;
            ins2.TradeOperator = args.TradeOperator;
            return ins2;
        }

        /// <summary>
        /// Builds the instruction stock cache entry. InsStockId is fixed at 1, the price is the net
        /// price when IsSupportNetPrice is set and the total price otherwise, and InsBalance is
        /// always the net balance.
        /// </summary>
        private EquityInsStockCache GetInsStockCache(SingleInsOrderEntity args)
        {
            EquityInsStockCache insStock = new EquityInsStockCache();
            insStock.InsStockId = 1;
            insStock.FundId = args.FundId;
            insStock.AssetId = args.AssetId;
            insStock.CombiId = args.CombiId;
            insStock.ReportCode = args.StockCode;
            insStock.EntrustDirection = args.EntrustDirection;
            insStock.InsAmount = args.InsAmount;
            insStock.MarketNo = args.MarketNo;
            insStock.StockType = args.StockTypeId;
            insStock.InsPrice = args.IsSupportNetPrice ? args.InsNetPrice : args.InsTotalPrice;
            insStock.InsBalance = args.InsNetBalance;
            return insStock;
        }



        /// <summary>
        /// Adds the two entries to the cache only when a reply exists and its ErrorNo is 0. It
        /// first copies the InsId assigned by the server into both entries, so they stay linked to
        /// each other.
        /// </summary>
        private void AddInsCache(EquityInsCache ins2Cache, EquityInsStockCache insStock2Cache, FixedInsOut insResult, SingleInsOrderEntity args)
        {
            if (insResult == null)
            {
                return;
            }
            if (insResult.ErrorNo != 0)
            {
                return;//委托失败直接返回。
            }
            ins2Cache.InsId = insResult.InsId;
            ins2Cache.InsStatus = insResult.InsStatus;
            ins2Cache.InsBatchSerialNo = insResult.InsBatchSerialNo;
            ins2Cache.InsPriority = args.InsPriority;
            insStock2Cache.InsId = insResult.InsId;
            //插入缓存
            InsCacheOperation.Ins2CacheAdd(ins2Cache);
            InsCacheOperation.InsStock2CacheAdd(insStock2Cache);
        }

        /// <summary>
        /// Always returns a single-element list. For stock type 11, InsAmount passes through
        /// unchanged. Otherwise it is multiplied by 100 when the amount unit is the Wan word and by
        /// 10 in any other case, so 5 becomes 500 or 50. Yield is 0 for directions 1, 2, 10 and 11.
        /// InsPrice is the total price for stock type 11 or directions 10 and 11, and otherwise the
        /// net or total price depending on IsSupportNetPrice. InsTargetType is the first character
        /// of GoalType, so an empty GoalType throws.
        /// </summary>
        private List<FixedInsIn> ConvertOrderIn(SingleInsOrderEntity paramIn, int insStockId)
        {
            List<FixedInsIn> result = new List<FixedInsIn>();
            result.Add(new FixedInsIn()
            {
                AssetId = paramIn.AssetId,
                CombiId = paramIn.CombiId,
                DirectOperator = paramIn.DirectOperator,
                EntrustDirection = paramIn.EntrustDirection,
                FundId = paramIn.FundId,
                InsAmount = paramIn.StockTypeId == 11 ? paramIn.InsAmount : (paramIn.AmountUnit == CommonTranslate.GetWord(Properties.Resources.AmountUnit_Wan) ? paramIn.InsAmount * 100 : paramIn.InsAmount * 10),
                InsNetBalance = paramIn.InsNetBalance,
                Yield = paramIn.EntrustDirection == 1 || paramIn.EntrustDirection == 2 || paramIn.EntrustDirection == 10 || paramIn.EntrustDirection == 11 ? 0 : paramIn.Yield,
                InsBeginDate = paramIn.BeginDate,
                InsEndDate = paramIn.DueDate,
                InsPrice = paramIn.StockTypeId == 11 ? paramIn.InsTotalPrice : (paramIn.EntrustDirection == 10 || paramIn.EntrustDirection == 11) ? paramIn.InsTotalPrice : paramIn.IsSupportNetPrice ? paramIn.InsNetPrice : paramIn.InsTotalPrice,
                ClearSpeed = paramIn.ClearSpeed,
                InsStockId = insStockId,
                InsTargetType = paramIn.GoalType[0],
                ContactId = paramIn.ContactId,
                TradeRivalNo = paramIn.TradeRivalNo,
                InvestType = '1',
                MarketNo = paramIn.MarketNo,
                Remark = paramIn.Remark,
                ReportCode = paramIn.StockCode,
                RiskWarningInteractive = '1',
                EngagedNo = paramIn.AgreenmentNO,
                InsType = '1',
                Linkman = paramIn.OpponentContact,
                PhoneNo = paramIn.Contact,
                RivalSeat = paramIn.OpponentSeat,
                TradeOperator = paramIn.TradeOperator,
                RivalTradercode = paramIn.OpponentNo,
                InsPriority = paramIn.InsPriority
            });
            return result;
        }

        /// <summary>
        /// ErrorNo comes from InnerErrorNo here, unlike the two ConvertNewInsOut overloads.
        /// AddInsCache tests this value to decide whether to cache the order.
        /// </summary>
        private FixedInsOut ConvertInsOut(FixedInsOutDetail param)
        {
            FixedInsOut result = new FixedInsOut();
            result.ErrorInfo = param.ErrorInfo;
            result.ErrorNo = param.InnerErrorNo;
            result.InsBatchSerialNo = param.InsBatchSerialNo;
            result.InsId = param.InsId;
            result.InsStatus = param.InsStatus;
            return result;
        }

        /// <summary>
        /// Copies the same five fields from a bond deal detail row.
        /// </summary>
        private FixedInsOut ConvertNewInsOut(hsbond_insdealdetail param)
        {
            FixedInsOut result = new FixedInsOut();
            result.ErrorInfo = param.ErrorInfo;
            result.ErrorNo = param.ErrorNo;
            result.InsBatchSerialNo = param.InsBatchSerialNo;
            result.InsId = param.InsId;
            result.InsStatus = param.InsStatus;
            return result;
        }


        /// <summary>
        /// Copies the same five fields from a repo detail row.
        /// </summary>
        private FixedInsOut ConvertNewInsOut(hsrepo_insdirectdeatil_out param)
        {
            FixedInsOut result = new FixedInsOut();
            result.ErrorInfo = param.ErrorInfo;
            result.ErrorNo = param.ErrorNo;
            result.InsBatchSerialNo = param.InsBatchSerialNo;
            result.InsId = param.InsId;
            result.InsStatus = param.InsStatus;
            return result;
        }

        /// <summary>
        /// Loads nothing itself; it only runs the view's AsnycLoad through CallView.
        /// </summary>
        private void AsnycLoad(AsyncContext context)
        {
            localAsync.CallView(localView.AsnycLoad);
        }

        /// <summary>
        /// Synchronous pass-through to the service. Exceptions are not caught here and reach the
        /// caller.
        /// </summary>
        public double CalcTotalPrice(string reportCode, int marketNo, int settleDate, double yield, char yieldType)
        {
            return this.localService.CalcTotalPrice(reportCode, marketNo, settleDate, yield, yieldType);
        }

        /// <summary>
        /// Synchronous pass-through to the service, the reverse of CalcTotalPrice: it takes a full
        /// price and returns a yield.
        /// </summary>
        public double CalcYield(string reportCode, int marketNo, int settleDate, double fullPrice, char yieldType)
        {
            return this.localService.CalcYield(reportCode, marketNo, settleDate, fullPrice, yieldType);
        }

        /// <summary>
        /// Passes currentDate and n straight to the service and returns its trade date.
        /// </summary>
        public int GetNextTradeDate(int currentDate, int n)
        {
            return this.localService.GetNextTradeDate(currentDate, n);
        }

        /// <summary>
        /// Restarts the opponent record save with the latest args, like InsOptionSave.
        /// </summary>
        public void OpponentRecordSave(FixedOpponentRecordEntity args)
        {
            if (localAsync.IsRunning<FixedOpponentRecordEntity>(saveOpponentRecord))
            {
                localAsync.StopInvoke<FixedOpponentRecordEntity>(saveOpponentRecord);
            }
            localAsync.BeginInvoke(saveOpponentRecord, args);
        }

        /// <summary>
        /// A successful save triggers no view callback; only failures reach the view, through
        /// FailHandle.
        /// </summary>
        private void saveOpponentRecord(AsyncContext context, FixedOpponentRecordEntity args)
        {
            try
            {
                args.Save();
                if (context.NeedStop)
                {
                    return;
                }
            }
            catch (Exception ex)
            {
                localAsync.CallView(localView.FailHandle, new OException(Properties.Resources.SaveFail, ex, false));
            }
        }

        /// <summary>
        /// Runs at once on the caller's thread. A failure is shown in a message box over baseForm
        /// and 0 is returned, so the caller gets the same value as a true zero interest.
        /// </summary>
        public double GetAssureInterest(Form baseForm,string reportCode,int marketNo,int settleDate)
        {
            try
            {
                return localService.GetAssureInterest(reportCode, marketNo, settleDate);
            }
            catch (Exception ex)
            {
                OMsgBoxUtility.ShowException(baseForm, ex, false);
                return 0;
            }
        }
        #endregion
    }
}

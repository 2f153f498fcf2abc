/*
 * Runs the instruction-edit screen's service work in the background and pushes results back to its
 * view: fetching available amounts, submitting modifications with an optional risk-confirmation
 * round, and running a standalone risk check. Each interface method starts a private worker
 * through the shared AsyncManager, and the worker calls AdminService synchronously and then hands
 * results to the view through CallView. A new amount request stops any fetch still running and
 * starts again, while a modify or risk request made during a running one of the same kind is
 * dropped. The modify and risk workers re-enable the view on every exit path, and the amount
 * worker resets the cursor unless it was stopped.
 */
namespace BRITEREX.Menu.Ins.Bond
{
    using BRITEREX.Common;
    using BRITEREX.EquityCommon;
    using BRITEREX.Menu.Ins.Common;
    using BRITEREX.TaskWF;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// One instance serves one view and keeps a single AsyncManager, so the running and stopping
    /// checks only see work started by this presenter.
    /// </summary>
    public class InsEditPresenter : IInsEditPresenter
    {
        private IInsEditView localView;
        /// <summary>
        /// Tracks and launches the background workers and routes calls back to the view through
        /// CallView.
        /// </summary>
        private AsyncManager localAsync;
        private AdminService localService;

        public InsEditPresenter(IInsEditView view)
        {
            this.localView = view;
            // The async manager is given the view's FailHandle as its exception callback.
            this.localAsync = new AsyncManager(new Action<Exception>(this.localView.FailHandle));
            this.localService = new AdminService();
        }

        /// <summary>
        /// The newest request wins: a fetch still in flight is stopped before the new one starts
        /// with the new arguments, rather than running alongside it.
        /// </summary>
        void IInsEditPresenter.GetAvailableAmount(IEnumerable<InsModifyEntity> args)
        {
            if (this.localAsync.IsRunning<IEnumerable<InsModifyEntity>>(new Action<AsyncContext, IEnumerable<InsModifyEntity>>(this.getAvailableAmount)))
            {
                this.localAsync.StopInvoke<IEnumerable<InsModifyEntity>>(new Action<AsyncContext, IEnumerable<InsModifyEntity>>(this.getAvailableAmount));
            }
            this.localAsync.BeginInvoke<IEnumerable<InsModifyEntity>>(new Action<AsyncContext, IEnumerable<InsModifyEntity>>(this.getAvailableAmount), args);
        }

        /// <summary>
        /// If a modify is already running, this request is ignored, not queued, so the caller gets
        /// no feedback for it.
        /// </summary>
        void IInsEditPresenter.InsModify(List<InsModifyEntity> args, bool riskWarning, string remark, string entrustAmountUnit, string entrustPriceUnit, int insEndDate)
        {
            if (this.localAsync.IsRunning<List<InsModifyEntity>, bool, string, string, string, int>(new Action<AsyncContext, List<InsModifyEntity>, bool, string, string, string, int>(this.insModify)))
            {
                return;
            }
            this.localAsync.BeginInvoke<List<InsModifyEntity>, bool, string, string, string, int>(new Action<AsyncContext, List<InsModifyEntity>, bool, string, string, string, int>(this.insModify), args, riskWarning, remark, entrustAmountUnit, entrustPriceUnit, insEndDate);
        }

        /// <summary>
        /// Same drop-if-running rule as InsModify, keyed on the risk-check worker.
        /// </summary>
        void IInsEditPresenter.InsModifyRisk(List<InsModifyEntity> args, string entrustAmountUnit, string entrustPriceUnit)
        {
            if (this.localAsync.IsRunning<List<InsModifyEntity>, string, string>(new Action<AsyncContext, List<InsModifyEntity>, string, string>(this.insModifyRisk)))
            {
                return;
            }
            this.localAsync.BeginInvoke<List<InsModifyEntity>, string, string>(new Action<AsyncContext, List<InsModifyEntity>, string, string>(this.insModifyRisk), args, entrustAmountUnit, entrustPriceUnit);
        }

        private void getAvailableAmount(AsyncContext context, IEnumerable<InsModifyEntity> args)
        {
            try
            {
                List<CanBuyOut> availableAmount = this.localService.GetAvailableAmount(args);
                // The service call itself is not interrupted by a stop, so the flag is checked
                // after it returns and a superseded fetch never overwrites the view with stale
                // amounts.
                if (context.NeedStop)
                {
                    return;
                }
                this.localAsync.CallView<List<CanBuyOut>>(new Action<List<CanBuyOut>>(this.localView.LoadAvailableAmount), availableAmount);
            }
            catch (Exception exception)
            {
                // Unlike the other two workers, this one rethrows a wrapped OException instead of
                // reporting through FailHandle itself.
                throw new OException(ConstCaption.GetCanBuyOutFailure, exception, false);
            }
            finally
            {
                // The cursor is reset after success or failure, but a stopped fetch leaves it
                // alone, because the replacement fetch is still running.
                if (!context.NeedStop)
                {
                    this.localAsync.CallView<Cursor>(new Action<Cursor>(this.localView.SetCursor), Cursors.Default);
                }
            }
        }

        /// <summary>
        /// With riskWarning set, the service may return risk details instead of applying the
        /// change. The user is then asked to confirm, and if they agree the same request is sent
        /// again with riskWarning false. Either call's output rows are mapped back to the submitted
        /// entities to build the result list.
        /// </summary>
        private void insModify(AsyncContext context, List<InsModifyEntity> args, bool riskWarning, string remark, string entrustAmountUnit, string entrustPriceUnit, int insDate)
        {
            List<InsModifyResult> resultList = new List<InsModifyResult>();
            try
            {
                ParamOutModify paramOutModify = this.localService.InsModify(args, riskWarning, remark, insDate);
                // Risk details are ignored when riskWarning is false, and the first call's output
                // is used directly.
                if (paramOutModify.InsModifyRiskDetail.Count != 0 && riskWarning)
                {
                    List<RuleInfo> riskItemList = new List<RuleInfo>();
                    foreach (InsRisk riskTemp in paramOutModify.InsModifyRiskDetail)
                    {
                        // Each risk row is matched to a submitted entity by InsId. A single
                        // unmatched row aborts the whole modify with an error, although the
                        // finally block still re-enables the view.
                        InsModifyEntity entity = args.Find(temp => temp.InsId == riskTemp.InsId);
                        if (entity == null)
                        {
                            this.localAsync.CallView<OException>(new Action<OException>(this.localView.FailHandle), new OException(ConstCaption.ConvertErrorTitle, ConstCaption.ConvertError, false));
                            return;
                        }
                        // Order fields come from the submitted entity and rule fields from the
                        // risk row, with the caller's unit strings and a fixed currency number
                        // added.
                        RuleInfo info = new RuleInfo
                        {
                            AssetID = entity.AssetId,
                            CalcValue = riskTemp.CalcValue,
                            CombiID = entity.CombiId,
                            CompareDirection = riskTemp.CompareDirection.ToString(),
                            EntrustAmount = entity.InsAmount,
                            EntrustDirection = entity.EntrustDirectionId,
                            EntrustPrice = entity.InsPrice,
                            FundID = entity.FundId,
                            MarketNo = entity.MarketNo,
                            Remark = riskTemp.RemarkShort,
                            ReportCode = entity.ReportCode,
                            RiskSerialNo = riskTemp.RiskSerialNo,
                            RuleID = riskTemp.RuleId,
                            RuleSummary = riskTemp.RuleSummary,
                            RuleType = riskTemp.RuleType,
                            SetValue = riskTemp.SetValue,
                            WarnOperation = riskTemp.WarnOperation,
                            EntrustAmountUnit = entrustAmountUnit,
                            EntrustPriceUnit = entrustPriceUnit,
                            DisplayUnit = riskTemp.DisplayUnit,
                            EntrustPriceCurrencyNo = "1",
                            Numerator = riskTemp.Numerator,
                            Denominator = riskTemp.Denominator,
                            CompanyRuleId = riskTemp.CompanyRuleId,
                            RiskBatchNo = riskTemp.RiskBatchNo,
                            EnableExtendParam = CommFunc.IsBuySellDirection(entity.EntrustDirectionId)
                        };
                        riskItemList.Add(info);
                    }
                    // RiskConfirm is called directly on the worker rather than through CallView,
                    // because its boolean answer decides whether to resubmit.
                    if (this.localView.RiskConfirm(riskItemList))
                    {
                        // The resubmission replaces paramOutModify, so the results below come from
                        // the second call. If the user declines, nothing is shown and the method
                        // returns.
                        paramOutModify = this.localService.InsModify(args, false, remark, insDate);
                    }
                    else
                    {
                        return;
                    }
                }
                // A matching submitted entity is needed for every output row. One missing match
                // discards every result built so far and reports an error instead.
                foreach (InsMod paramOutTemp in paramOutModify.InsOutParam)
                {
                    InsModifyEntity entity2 = args.Find(temp => temp.InsId == paramOutTemp.InsId);
                    if (entity2 == null)
                    {
                        this.localAsync.CallView<OException>(new Action<OException>(this.localView.FailHandle), new OException(ConstCaption.ConvertErrorTitle, ConstCaption.ConvertError2, false));
                        return;
                    }
                    // Rows carry the service's error fields beside the entity's own values.
                    // InsEndDate uses insDate unless it is 0: with insDate 0 the entity's existing
                    // end date is kept, and any nonzero insDate replaces it.
                    InsModifyResult item = new InsModifyResult
                    {
                        ErrorInfo = paramOutTemp.ErrorInfo,
                        ErrorNo = paramOutTemp.ErrorNo,
                        Balance = entity2.InsBalance,
                        InsAmount = entity2.InsAmount,
                        AssetID = entity2.AssetId,
                        CombiID = entity2.CombiId,
                        EntrustDirection = entity2.EntrustDirectionId,
                        FundID = entity2.FundId,
                        Id = entity2.InsId,
                        MarkerNo = entity2.MarketNo,
                        ReportCode = entity2.ReportCode,
                        Price = entity2.InsPrice,
                        StockType = entity2.StockCache.StockType,
                        StockName = entity2.StockName,
                        InsBeginDate = entity2.InsBeginDate,
                        InsEndDate = insDate == 0 ? entity2.InsEndDate : insDate,
                        DirectOperator = entity2.DirectOperator,
                        InsBatchSerialNo = entity2.InsBatchSerialNo
                    };
                    resultList.Add(item);
                }
                this.localAsync.CallView<List<InsModifyResult>>(new Action<List<InsModifyResult>>(this.localView.InsModifyResultShow), resultList);
            }
            catch (Exception ex)
            {
                // Any failure, including one from the service or a missing StockCache, ends up
                // here, and the partial results are not shown.
                this.localAsync.CallView<OException>(new Action<OException>(this.localView.FailHandle), new OException(ConstCaption.InsModifyTitle, ex, true));
            }
            finally
            {
                // This runs after the early returns as well, so the view is always re-enabled once
                // the worker finishes.
                this.localAsync.CallView<bool>(new Action<bool>(this.localView.SetViewStatus), true);
            }
        }

        /// <summary>
        /// Produces one of three outcomes for the view: hard errors, rule warnings to show, or a
        /// success notice. It never submits the modification itself.
        /// </summary>
        private void insModifyRisk(AsyncContext context, List<InsModifyEntity> args, string entrustAmountUnit, string entrustPriceUnit)
        {
            List<RuleInfo> ruleItemList = new List<RuleInfo>();
            try
            {
                ParamOutModifyRiskCheck paramOutModifyRiskCheck = this.localService.Risk(args);
                // A row counts as a hard error only when ErrorNo is nonzero and its
                // RiskWarningFlag is not '1'. For example, ErrorNo 5 with flag '1' is not a hard
                // error, while ErrorNo 5 with flag '0' is. Hard errors take priority over any
                // warnings.
                if (paramOutModifyRiskCheck.RiskdeatilListOut.Exists(temp => (temp.ErrorNo != 0) && (temp.RiskWarningFlag != '1')))
                {
                    // Every detail row is passed to convertError, including rows with ErrorNo 0,
                    // so the error view receives the whole detail list.
                    List<RiskCheckError> list2 = this.convertError(paramOutModifyRiskCheck.RiskdeatilListOut, args);
                    this.localAsync.CallView<List<RiskCheckError>>(new Action<List<RiskCheckError>>(this.localView.ShowRiskError), list2);
                }
                else
                {
                    // With no hard errors, an empty warning list means the check passed.
                    if (paramOutModifyRiskCheck.InsriskOutList.Count != 0)
                    {
                        foreach (InsRisk riskTemp in paramOutModifyRiskCheck.InsriskOutList)
                        {
                            // As in insModify, one risk row without a matching entity aborts the
                            // whole check, and no rule list is shown.
                            InsModifyEntity entity = args.Find(temp => temp.InsId == riskTemp.InsId);
                            if (entity == null)
                            {
                                this.localAsync.CallView<OException>(new Action<OException>(this.localView.FailHandle), new OException(ConstCaption.InsRiskCheckTitle, ConstCaption.ConvertError, false));
                                return;
                            }
                            RuleInfo info = new RuleInfo
                            {
                                AssetID = entity.AssetId,
                                CalcValue = riskTemp.CalcValue,
                                CombiID = entity.CombiId,
                                CompareDirection = riskTemp.CompareDirection.ToString(),
                                EntrustAmount = entity.InsAmount,
                                EntrustDirection = entity.EntrustDirectionId,
                                EntrustPrice = entity.InsPrice,
                                FundID = entity.FundId,
                                MarketNo = entity.MarketNo,
                                Remark = riskTemp.RemarkShort,
                                ReportCode = entity.ReportCode,
                                RiskSerialNo = riskTemp.RiskSerialNo,
                                RuleID = riskTemp.RuleId,
                                RuleSummary = riskTemp.RuleSummary,
                                RuleType = riskTemp.RuleType,
                                SetValue = riskTemp.SetValue,
                                WarnOperation = riskTemp.WarnOperation,
                                EntrustAmountUnit = entrustAmountUnit,
                                EntrustPriceUnit = entrustPriceUnit,
                                DisplayUnit = riskTemp.DisplayUnit,
                                EntrustPriceCurrencyNo = "1",
                                Numerator = riskTemp.Numerator,
                                Denominator = riskTemp.Denominator,
                                CompanyRuleId = riskTemp.CompanyRuleId,
                                RiskBatchNo = riskTemp.RiskBatchNo,
                                EnableExtendParam = CommFunc.IsBuySellDirection(entity.EntrustDirectionId)
                            };
                            ruleItemList.Add(info);
                        }
                        this.localAsync.CallView<List<RuleInfo>>(new Action<List<RuleInfo>>(this.localView.ShowRuleList), ruleItemList);
                    }
                    else
                    {
                        this.localAsync.CallView(new Action(this.localView.OrderRiskSuss));
                    }
                }
            }
            catch (Exception exception)
            {
                // Exceptions are reported here with the batch risk-check title, and SetViewStatus
                // still runs afterwards.
                this.localAsync.CallView<OException>(new Action<OException>(this.localView.FailHandle), new OException(ConstCaption.BatchRiskCheckTitle, exception, true));
            }
            finally
            {
                this.localAsync.CallView<bool>(new Action<bool>(this.localView.SetViewStatus), true);
            }
        }

        /// <summary>
        /// Maps each risk-check detail row to a display row using the submitted entity with the
        /// same InsId. Unlike the lookups in the workers, an unmatched row reports a failure and is
        /// skipped while the loop continues. The returned list can therefore be shorter than the
        /// input, and FailHandle can be called once per missing row.
        /// </summary>
        private List<RiskCheckError> convertError(List<InsRiskCheckDetail> resultdeatilListOut, List<InsModifyEntity> orderIn)
        {
            List<RiskCheckError> list = new List<RiskCheckError>();
            foreach (InsRiskCheckDetail riskResultTemp in resultdeatilListOut)
            {
                InsModifyEntity entity = orderIn.Find(temp => temp.InsId == riskResultTemp.InsId);
                if (entity == null)
                {
                    this.localAsync.CallView<OException>(new Action<OException>(this.localView.FailHandle), new OException(ConstCaption.InsRiskCheckTitle, ConstCaption.ConvertError, false));
                }
                else
                {
                    // Order fields come from the entity, and only the error number and text come
                    // from the detail row.
                    RiskCheckError item = new RiskCheckError
                    {
                        AssetId = entity.AssetId,
                        FundId = entity.FundId,
                        CombiId = entity.CombiId,
                        StockCode = entity.ReportCode,
                        StockName = entity.StockName,
                        EntrustDirect = entity.EntrustDirectionId,
                        LimitPrice = entity.InsPrice,
                        TargetValue = entity.InsBalance,
                        ErrorNo = riskResultTemp.ErrorNo,
                        ErrorInfo = riskResultTemp.ErrorInfo,
                        ErrorPathInfo = ""
                    };
                    list.Add(item);
                }
            }
            return list;
        }
    }
}

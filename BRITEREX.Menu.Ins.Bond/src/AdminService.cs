/*
 * Builds batch requests for instruction operations: available-quantity lookup, cancellation,
 * modification and modification risk trial. Each operation goes to the service controller fetched
 * from GContext as one call, and the reply is mapped into ParamOutModify or
 * ParamOutModifyRiskCheck through Helper. InsModify and Risk read the entrust direction of the
 * first list entry and hand the whole list to one type-specific method. GetAvailableAmount first
 * merges entries into unique position keys and adjusts bond prices before querying. The class
 * keeps no fields, so each call stands alone.
 */
using System;
using System.Collections.Generic;

using BRITEREX.GlobalContext;
using BRITEREX.DataService;
using BRITEREX.Service.EQ;
using BRITEREX.EquityCommon;
using BRITEREX.Cache;
using BRITEREX.BizControl.Bond;

namespace BRITEREX.Menu.Ins.Bond
{
    /// <summary>
    /// 债券指令修改操作
    /// </summary>
    public class AdminService
    {
        /// <summary>
        /// 得到可用数量
        /// </summary>
        /// <param name="args">参数</param>
        /// <returns>返回可用数量list</returns>
        public List<CanBuyOut> GetAvailableAmount(IEnumerable<InsModifyEntity> args)
        {
            // The result stays empty when the service returns nothing, so callers get an empty
            // list rather than null.
            List<CanBuyOut> outParams = new List<CanBuyOut>();
            // A single request object collects every unique position, so the lookup costs one
            // service call however many entries are passed.
            LSINPUT_沪深公共_指令可用数量查询 param = new LSINPUT_沪深公共_指令可用数量查询();
            foreach (var entity in args)
            {
                // Entries with the same fund, asset, combi, report code and market are merged into
                // one request row; only the first such entry's direction and price are sent.
                if (!param.HspubInsavailableIn.Exists(x => compare(entity, x.FundId, x.AssetId, x.CombiId, x.ReportCode, x.MarketNo)))
                {
                    hspub_insavailable_in inparam = getOinsavailable_in(entity);
                    // A null row means the entry had no stock cache, so it is left out of the
                    // request and gets no result row.
                    if (inparam != null)
                    {
                        param.HspubInsavailableIn.Add(inparam);
                    }
                }
            }

            // The whole batch is sent in one call.
            LSOUTPUT_沪深公共_指令可用数量查询 outparam = GContext.Get<LSControllerEQ>().LS_沪深公共_指令可用数量查询.Call(param, -1);

            // A null reply or an empty result set both produce an empty list.
            if (outparam != null && outparam.HspubInsenableamountreturnOut.Count != 0)
            {
                foreach (hspub_insenableamountreturn_out outObj in outparam.HspubInsenableamountreturnOut)
                {
                    // Rows are matched back only by CombiId, and every row carries the batch-level
                    // error number, info and path, not a per-row error.
                    outParams.Add(new CanBuyOut
                    {
                        AvailableAmount = Convert.ToInt64(outObj.AvailableAmount),
                        CombiId = outObj.CombiId,
                        ErrorInfo = outparam.ErrorInfo,
                        ErrorNo = outparam.ErrorNo,
                        ErrorPathinfo = outparam.ErrorPathinfo
                    });
                }
            }
            return outParams;
        }


        /// <summary>
        /// Equality test on the five fields that make up a position key; ReportCode uses string
        /// equality, so codes differing only in case count as different.
        /// </summary>
        private bool compare(InsModifyEntity entity, int fundId, int assetId, int combiId, string reportCode, int marketNo)
        {
            return entity.FundId == fundId
                && entity.AssetId == assetId
                && entity.CombiId == combiId
                && entity.ReportCode == reportCode
                && entity.MarketNo == marketNo;

        }

        /// <summary>
        /// Converts one entry into a lookup row, copying its key fields and direction and working
        /// out the price the lookup should use.
        /// </summary>
        private hspub_insavailable_in getOinsavailable_in(InsModifyEntity entity)
        {
            // Without the stock cache the market and stock type needed for the business rule
            // lookup are unknown, so no row is built.
            if (entity.StockCache == null)
            {
                return null;
            }
            hspub_insavailable_in inParam = new hspub_insavailable_in();
            inParam.FundId = entity.FundId;
            inParam.AssetId = entity.AssetId;
            inParam.CombiId = entity.CombiId;
            inParam.ReportCode = entity.ReportCode;
            inParam.MarketNo = entity.MarketNo;
            inParam.InvestType = '1';
            inParam.EntrustDirection = entity.EntrustDirectionId;

            // The block type comes from the report code and market, and it selects the business
            // rule together with the cached market, stock type and direction.
            string blockType = BRITEREX.EquityCommon.CommFunc.getBlockType(entity.ReportCode, entity.MarketNo);
            var business =BRITEREX.EquityCommon.SingleInsComm.GetBusiness(entity.StockCache.MarketNo, entity.StockCache.StockType, entity.EntrustDirectionId, blockType);
            double view_insprice = entity.InsPrice;
            if (business != null)
            {
                string balanceCalcMode = business.BalanceCalcMode;
                // Only balance mode "3" changes the price; any other mode, or no matching business
                // rule, sends InsPrice unchanged.
                switch (balanceCalcMode)
                {
                    case "3"://浮动（债券）
                        // A zero price falls back to 100 before interest is added, e.g. InsPrice 0
                        // with cached BondInterest 1.25 gives 101.25, while InsPrice 99.5 gives
                        // 100.75.
                        view_insprice = InsComm.DoubleEqualZero(entity.InsPrice) ? 100 : entity.InsPrice;
                        view_insprice += GContext.Get<IClientCacheReader>().BondQuery.GetPK(entity.MarketNo, entity.ReportCode, true).BondInterest;
                        break;
                }
            }
            inParam.InsPrice = view_insprice;
            return inParam;
        }


        #region 指令撤销
        /// <summary>
        /// 指令撤销
        /// </summary>
        public LSOUTPUT_沪深公共_沪深竞价指令批量撤销 InsexchCancel(List<InsViewModel> args, string cancelReason)
        {
            // Each selected instruction becomes one cancel row, all sharing the same cancelReason,
            // and the batch is sent in one call whose reply is returned unconverted.
            LSINPUT_沪深公共_沪深竞价指令批量撤销 sarags = new LSINPUT_沪深公共_沪深竞价指令批量撤销();
            foreach (InsViewModel entity in args)
            {
                zlpub_oinscancelbatch oin = new zlpub_oinscancelbatch();
                oin.InsId = entity.InsId;
                oin.CancelReason = cancelReason;
                sarags.ZlpubOinscancelbatch.Add(oin);
            }
            return GContext.Get<BRITEREX.Service.EQ.LSControllerEQ>().LS_沪深公共_沪深竞价指令批量撤销.Call(sarags, -1);
        }
        #endregion


        #region 指令修改
        /// <summary>
        /// 指令修改(回购/现货)
        /// </summary>
        /// <param name="riskWarning">风险提示</param>
        public ParamOutModify InsModify(List<InsModifyEntity> argsList, bool riskWarning, string remark,int insDate)
        {
            // Starts with both lists null; it is returned as-is for an empty list or for a
            // direction that is neither repo nor bond buy/sell.
            ParamOutModify modify = new ParamOutModify();
            if (argsList.Count > 0)
            {
                #region 回购
                // Only the first entry's direction is checked, and the whole list goes to the
                // chosen method.
                string a = argsList[0].EntrustDirectionId.ToString();
                string b = argsList[0].StockCache.StockType.ToString();
                if (SpotEntrustDirectComm.EntrustDirectIsRepo(a))
                {
                    modify = this.InsModifyRepo(argsList, riskWarning,remark,insDate);
                }
                #endregion

                #region 现货：债券买卖
                else if (SpotEntrustDirectComm.EntrustDirectIsBondBuySell(a))
                {
                    // Bond buy/sell modifications are routed to the new-bond service here, not to
                    // InsModifyBondBuySell.
                    modify = this.InsModifyBondBuySellNew(argsList, riskWarning,remark,insDate);
                }
                #endregion
            }
            return modify;
        }

        /// <summary>
        /// 新债买卖指令修改
        /// </summary>
        public ParamOutModify InsModifyBondBuySellNew(List<InsModifyEntity> argsList, bool riskWarning,string remark,int insDate)
        {
            // Builds one batch modify request carrying price, amount, target and end date for each
            // instruction.
            LSINPUT_新债交易_指令批量修改 args = new LSINPUT_新债交易_指令批量修改();
            // The boolean risk-warning choice is sent as the character '1' or '0'.
            args.RiskWarningInteractive = riskWarning ? '1' : '0';
            foreach (InsModifyEntity entity in argsList)
            {
                // The shared remark goes on every row, and a nonzero insDate replaces every row's
                // end date, while zero keeps each entity's own InsEndDate.
                args.HsbondInsmodifyin.Add(new hsbond_insmodifyin()
                {
                    InsId = entity.InsId,
                    InsPrice = entity.InsPrice,
                    Remark = remark,
                    InsAmount = entity.InsAmount,
                    InsTargetType = entity.InsTargetType,
                    InstrTargetValue = entity.InsTargetValue,
                    InsEndDate = insDate == 0 ? entity.InsEndDate : insDate
                });
            }

            // The reply is turned into the shared result type by Helper.convertBondBuySellNew.
            LSOUTPUT_新债交易_指令批量修改 outParam = GContext.Get<LSControllerEQ>().LS_新债交易_指令批量修改.Call(args, -1);
            return Helper.convertBondBuySellNew(outParam);
        }

        /// <summary>
        /// 回购指令修改
        /// </summary>
        public ParamOutModify InsModifyRepo(List<InsModifyEntity> argsList, bool riskWarning,string remark,int insDate)
        {
            // Repo rows carry price but no amount; remark and end date follow the same rules as
            // the bond batch.
            LSINPUT_回购_指令批量修改 args = new LSINPUT_回购_指令批量修改();
            args.RiskWarningInteractive = riskWarning ? '1' : '0';
            foreach (InsModifyEntity entity in argsList)
            {
                args.HsrepoInsmodifyInparam.Add(new hsrepo_insmodify_inparam()
                {
                    InsId = entity.InsId,
                    InsPrice = entity.InsPrice,
                    Remark = remark,
                    InsTargetType = entity.InsTargetType,
                    InstrTargetValue = entity.InsTargetValue,
                    InsEndDate = insDate == 0 ? entity.InsEndDate : insDate
                });
            }
            // The repo reply is mapped through Helper.convertRepo.
            LSOUTPUT_回购_指令批量修改 outParam = GContext.Get<LSControllerEQ>().LS_回购_指令批量修改.Call(args, -1);
            return Helper.convertRepo(outParam);
        }

        /// <summary>
        /// 开基申赎指令修改
        /// </summary>
        public ParamOutModify InsModifyFundPurchaseRedemption(List<InsModifyEntity> argsList, bool riskWarning, string remark,int insDate)
        {
            // Fund subscription/redemption rows carry no price or amount, only target, remark and
            // end date.
            LSINPUT_开基申赎_指令批量修改 args = new LSINPUT_开基申赎_指令批量修改();
            args.RiskWarningInteractive = riskWarning ? '1' : '0';
            foreach (InsModifyEntity entity in argsList)
            {
                args.HskjssInsModifyIn.Add(new hskjss_ins_modify_in() 
                {
                    InsId = entity.InsId,
                    Remark = remark,
                    InsTargetType = entity.InsTargetType,
                    InstrTargetValue = entity.InsTargetValue,
                    InsEndDate = insDate == 0 ? entity.InsEndDate : insDate
                    
                });
            }
            // This method is not reached from InsModify, which only routes repo and bond buy/sell;
            // callers invoke it directly.
            LSOUTPUT_开基申赎_指令批量修改 outParam = GContext.Get<LSControllerEQ>().LS_开基申赎_指令批量修改.Call(args, -1);
            return Helper.convertFundPurchaseRedemption(outParam);
        }

        /// <summary>
        /// 权益买卖指令修改
        /// </summary>
        public ParamOutModify InsModifyEquityBuySell(List<InsModifyEntity> argsList, bool riskWarning, string remark, int insDate)
        {
            // Equity rows carry price and amount like the bond rows, and the reply is mapped
            // through Helper.convertEquityBuySell.
            LSINPUT_权益买卖_指令批量修改 args = new LSINPUT_权益买卖_指令批量修改();
            args.RiskWarningInteractive = riskWarning ? '1' : '0';
            foreach (InsModifyEntity entity in argsList)
            {
                args.HsmmInsModifyIn.Add(new hsmm_ins_modify_in() 
                {
                    InsId = entity.InsId,
                    InsPrice = entity.InsPrice,
                    Remark = remark,
                    InsAmount = entity.InsAmount,
                    InsTargetType = entity.InsTargetType,
                    InstrTargetValue = entity.InsTargetValue,
                    InsEndDate = insDate == 0 ? entity.InsEndDate : insDate
                });
            }
            LSOUTPUT_权益买卖_指令批量修改 outParam = GContext.Get<LSControllerEQ>().LS_权益买卖_指令批量修改.Call(args, -1);
            return Helper.convertEquityBuySell(outParam);
        }

        /// <summary>
        /// 债券买卖指令修改
        /// </summary>
        public ParamOutModify InsModifyBondBuySell(List<InsModifyEntity> argsList, bool riskWarning, string remark,int insDate)
        {
            // Builds the same row type as InsModifyBondBuySellNew but sends it to the bond
            // buy/sell service and maps the reply with Helper.convertBondBuySell.
            LSINPUT_债券买卖_指令批量修改 args = new LSINPUT_债券买卖_指令批量修改();
            args.RiskWarningInteractive = riskWarning ? '1' : '0';
            foreach (InsModifyEntity entity in argsList)
            {
                args.HsbondInsmodifyin.Add(new hsbond_insmodifyin()
                {
                    InsId = entity.InsId,
                    InsPrice = entity.InsPrice,
                    Remark = remark,
                    InsAmount = entity.InsAmount,
                    InsTargetType = entity.InsTargetType,
                    InstrTargetValue = entity.InsTargetValue,
                    InsEndDate = insDate == 0 ? entity.InsEndDate : insDate
                });
            }

            LSOUTPUT_债券买卖_指令批量修改 outParam = GContext.Get<LSControllerEQ>().LS_债券买卖_指令批量修改.Call(args, -1);
            return Helper.convertBondBuySell(outParam);
        }
        #endregion


        #region 风险
        /// <summary>
        /// 指令修改风控试算
        /// </summary>
        public ParamOutModifyRiskCheck Risk(List<InsModifyEntity> argsList)
        {
            // Starts with both lists null; it is returned unchanged for an empty list or an
            // unmatched direction.
            ParamOutModifyRiskCheck riskCheck = new ParamOutModifyRiskCheck();
            if (argsList.Count > 0)
            {
                #region 回购
                // The type is decided once from the first entry; the stock type is consulted only
                // by the fund subscription/redemption check.
                string a = argsList[0].EntrustDirectionId.ToString();
                string b = argsList[0].StockCache.StockType.ToString();
                // Checks run in order repo, fund, equity, bond, so the first match wins if a
                // direction satisfies more than one.
                if (SpotEntrustDirectComm.EntrustDirectIsRepo(a))
                {
                    riskCheck = this.RiskRepo(argsList);
                }
                #endregion

                #region 开基
                else if (SpotEntrustDirectComm.EntrustDirectIsFundPurchaseRedemption(a,b))
                {
                    riskCheck = this.RiskFundPurchaseRedemption(argsList);
                }
                #endregion

                #region 现货：权益买卖
                else if (SpotEntrustDirectComm.EntrustDirectIsEquityBuySell(a))
                {
                    riskCheck = this.RiskEquityBuySell(argsList);
                }
                #endregion

                #region 现货：债券买卖
                else if (SpotEntrustDirectComm.EntrustDirectIsBondBuySell(a))
                {
                    riskCheck = this.RiskBondBuySell(argsList);
                }
                #endregion
            }
            return riskCheck;
        }

        /// <summary>
        /// 回购指令修改风控试算
        /// </summary>
        public ParamOutModifyRiskCheck RiskRepo(List<InsModifyEntity> argsList)
        {
            // Risk-trial rows take each entity's own Remark instead of a shared one, and carry no
            // end date, unlike the modify batches.
            LSINPUT_回购_指令修改风控试算 args = new LSINPUT_回购_指令修改风控试算();
            foreach (InsModifyEntity entity in argsList)
            {
                args.HsrepoInsmodifyInparam.Add(new hsrepo_insmodify_inparam()
                {
                    InsId = entity.InsId,
                    InsPrice = entity.InsPrice,
                    InsTargetType = entity.InsTargetType,
                    InstrTargetValue = entity.InsTargetValue,
                    Remark = entity.Remark
                });
            }
            // The trial is a single call for all rows, and its reply is mapped by
            // Helper.convertRepoRiskCheck.
            LSOUTPUT_回购_指令修改风控试算 outValue = GContext.Get<LSControllerEQ>().LS_回购_指令修改风控试算.Call(args, -1);
            return Helper.convertRepoRiskCheck(outValue);
        }

        /// <summary>
        /// 开基申赎指令修改风控试算
        /// </summary>
        public ParamOutModifyRiskCheck RiskFundPurchaseRedemption(List<InsModifyEntity> argsList)
        {
            // Fund rows send only identifiers, target and remark to the trial.
            LSINPUT_开基申赎_指令修改风控试算 args = new LSINPUT_开基申赎_指令修改风控试算();
            foreach (InsModifyEntity entity in argsList)
            {
                args.HskjssInsModifyIn.Add(new hskjss_ins_modify_in()
                {
                    InsId = entity.InsId,
                    InsTargetType = entity.InsTargetType,
                    InstrTargetValue = entity.InsTargetValue,
                    Remark = entity.Remark
                });
            }
            LSOUTPUT_开基申赎_指令修改风控试算 outValue = GContext.Get<LSControllerEQ>().LS_开基申赎_指令修改风控试算.Call(args, -1);
            return Helper.convertFundPurchaseRedemptionRiskCheck(outValue);
        }

        /// <summary>
        /// 权益买卖指令修改风控试算
        /// </summary>
        public ParamOutModifyRiskCheck RiskEquityBuySell(List<InsModifyEntity> argsList)
        {
            // Equity trial rows include amount and price, so the trial sees the proposed new
            // quantity and price.
            LSINPUT_权益买卖_指令修改风控试算 args = new LSINPUT_权益买卖_指令修改风控试算();
            foreach (InsModifyEntity entity in argsList)
            {
                args.HsmmInsModifyriskcheckIn.Add(new hsmm_ins_modifyriskcheck_in()
                {
                    InsAmount = entity.InsAmount,
                    InsId = entity.InsId,
                    InsPrice = entity.InsPrice,
                    InsTargetType = entity.InsTargetType,
                    InstrTargetValue = entity.InsTargetValue,
                    Remark = entity.Remark
                });
            }
            LSOUTPUT_权益买卖_指令修改风控试算 outValue = GContext.Get<LSControllerEQ>().LS_权益买卖_指令修改风控试算.Call(args, -1);
            return Helper.convertEquityBuySellRiskCheck(outValue);
        }

        /// <summary>
        /// 债券买卖指令修改风控试算
        /// </summary>
        public ParamOutModifyRiskCheck RiskBondBuySell(List<InsModifyEntity> argsList)
        {
            // Bond trial rows carry the same fields as the equity ones but use the bond service
            // and converter.
            LSINPUT_债券买卖_指令修改风控试算 args = new LSINPUT_债券买卖_指令修改风控试算();
            foreach (InsModifyEntity entity in argsList)
            {
                args.HsbondInsmodriskchin.Add(new hsbond_insmodriskchin()
                {
                    InsAmount = entity.InsAmount,
                    InsId = entity.InsId,
                    InsPrice = entity.InsPrice,
                    InsTargetType = entity.InsTargetType,
                    InstrTargetValue = entity.InsTargetValue,
                    Remark = entity.Remark
                });
            }
            LSOUTPUT_债券买卖_指令修改风控试算 outValue = GContext.Get<LSControllerEQ>().LS_债券买卖_指令修改风控试算.Call(args, -1);
            return Helper.convertBondBuySellRiskCheck(outValue);
        }
        #endregion
    }

    /// <summary>
    /// 指令修改参数类
    /// </summary>
    public class ParamOutModify
    {
        /// <summary>
        /// Both backing lists stay null until a Helper converter assigns them.
        /// </summary>
        private List<InsMod> insOutParam;
        /// <summary>
        /// 指令修改结果
        /// </summary>
        public System.Collections.Generic.List<InsMod> InsOutParam
        {
            get { return this.insOutParam; }
            set { this.insOutParam = value; }
        }
        /// <summary>
        /// Filled from the risk-detail part of a modify reply.
        /// </summary>
        private List<InsRisk> insModifyRiskDetail;
        /// <summary>
        /// 指令修改详情结果
        /// </summary>
        public System.Collections.Generic.List<InsRisk> InsModifyRiskDetail
        {
            get { return this.insModifyRiskDetail; }
            set { this.insModifyRiskDetail = value; }
        }
    }

    /// <summary>
    /// 指令修改风险试算参数类
    /// </summary>
    public class ParamOutModifyRiskCheck
    {
        /// <summary>
        /// Filled from the per-instruction risk part of a risk-trial reply.
        /// </summary>
        private System.Collections.Generic.List<InsRisk> insriskOutList;
        /// <summary>
        /// 指令修改风控结果
        /// </summary>
        public System.Collections.Generic.List<InsRisk> InsriskOutList
        {
            get { return this.insriskOutList; }
            set { this.insriskOutList = value; }
        }
        /// <summary>
        /// Filled from the detail part of a risk-trial reply.
        /// </summary>
        private System.Collections.Generic.List<InsRiskCheckDetail> riskdeatilListOut;
        /// <summary>
        /// 指令修改风控详情结果
        /// </summary>
        public System.Collections.Generic.List<InsRiskCheckDetail> RiskdeatilListOut
        {
            get { return this.riskdeatilListOut; }
            set { this.riskdeatilListOut = value; }
        }
    }
}

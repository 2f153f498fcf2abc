/*
 * Exposes a single shared adapter that turns an order or strategy request object into the matching
 * LS service input, calls that service through the controller taken from GContext, and returns or
 * hands back the service output. Order picks one of four service calls from the entrust direction
 * and price type. The two lightweight-strategy methods map the same request fields into a scheme
 * record and work out its entrust price first. The remaining methods wrap lists of instruction IDs
 * or scheme serial numbers into batch requests. The adapter holds no state besides its singleton
 * instance, so calls can come in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRITEREX.Service.EQ;
using BRITEREX.GlobalContext;
using BRITEREX.EquityCommon;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// Process-wide singleton, reached only through GetInstance because the constructor is private.
    /// </summary>
    public class DataBaseAdapter
    {
        /// <summary>
        /// Marked volatile so that a thread reading it outside the lock sees a fully built
        /// instance, not a reference published before construction ends.
        /// </summary>
        static private volatile DataBaseAdapter instance = null;
        /// <summary>
        /// Lock object that serialises first-time creation of the instance.
        /// </summary>
        static private object syncRoot = new object();

        private DataBaseAdapter() { }

        /// <summary>
        /// Double-checked lazy creation: the unlocked test skips the lock once the instance exists,
        /// and the second test inside the lock stops two threads that both saw null from each
        /// building an instance.
        /// </summary>
        public static DataBaseAdapter GetInstance
        {
            get
            {
                if (DataBaseAdapter.instance == null)
                {
                    lock (syncRoot)
                    {
                        if (DataBaseAdapter.instance == null)
                            DataBaseAdapter.instance = new DataBaseAdapter();
                    }
                }
                return DataBaseAdapter.instance;
            }
        }
        /// <summary>
        /// Sends one plain order to the service that fits it, copies ErrorInfo, ErrorNo and
        /// ErrorPathinfo from the service output, and lets TradeConvert fill in the details. When
        /// no branch applies, the caller gets a fresh EntrustOutPut with nothing filled in, and no
        /// service is called.
        /// </summary>
        public EntrustOutPut Order(OrderIn orderInput, char riskwarning)
        {
            // A PriceType of 'P' or 'I' sets is57. That rules out the first three branches, so
            // such an order can only go to the bulk branch or to none.
            bool is57 = orderInput.PriceType == 'P' || orderInput.PriceType == 'I';
            EntrustOutPut result = new EntrustOutPut();
            // Requests flagged as advice or decision are not placed here. They return the empty
            // result without any service call.
            if (!orderInput.IsAdvise && !orderInput.IsDecide)
            {
                // The branches are checked in order and only the first match runs. A direction
                // that passes both the repo test and a later test is sent as repo.
                if (!is57 && SpotEntrustDirectComm.EntrustDirectIsRepo(orderInput.EntrusDirect))//回购交易
                {
                    LSINPUT_回购_委托下达 input = new LSINPUT_回购_委托下达();
                    input.RiskWarningInteractive = riskwarning;
                    hsrepo_entrustdirect_inparam single = SingleEntrustInput.GetRepoInput(orderInput, WupingHelper.杨浦());
                    input.HsrepoEntrustdirectInparam.Add(single);
                    LSOUTPUT_回购_委托下达 resultout = GContext.Get<LSControllerEQ>().LS_回购_委托下达.Call(input, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
                    result.ErrorInfo = resultout.ErrorInfo;
                    result.ErrorNo = resultout.ErrorNo;
                    result.ErrorPathinfo = resultout.ErrorPathinfo;
                    // Shared detail conversion. The new-bond branch below uses
                    // ResultDetailConvertXZ instead.
                    TradeConvert.ResultDetailConvert(result, resultout);
                }
                else if (!is57 && SpotEntrustDirectComm.EntrustDirectIsDebtToEquity(orderInput.EntrusDirect))
                {
                    // Reached only when the direction is not repo and is57 is false. The input
                    // object is built in the same way as in the repo branch.
                    LSINPUT_债转股_委托下达 input = new LSINPUT_债转股_委托下达();
                    input.RiskWarningInteractive = riskwarning;
                    hsbond2stk_spotentrust debt = SingleEntrustInput.GetDebtToEquityInput(orderInput, WupingHelper.杨浦());
                    input.Hsbond2stkSpotentrust.Add(debt);
                    LSOUTPUT_债转股_委托下达 resultout = GContext.Get<LSControllerEQ>().LS_债转股_委托下达.Call(input, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
                    result.ErrorInfo = resultout.ErrorInfo;
                    result.ErrorNo = resultout.ErrorNo;
                    result.ErrorPathinfo = resultout.ErrorPathinfo;
                    TradeConvert.ResultDetailConvert(result, resultout);
                }
                else if (!is57 && (SpotEntrustDirectComm.EntrustDirectIsBondBuySell(orderInput.EntrusDirect) || SpotEntrustDirectComm.EntrustDirectIsEquityBuySell(orderInput.EntrusDirect)))//新债交易
                {
                    LSINPUT_新债交易_委托下达 input = new LSINPUT_新债交易_委托下达();
                    input.RiskWarningInteractive = riskwarning;
                    newsecubond_entrustorder newBond = SingleEntrustInput.GetBondBuySellInput(orderInput, WupingHelper.杨浦());
                    input.NewsecubondEntrustorder.Add(newBond);
                    LSOUTPUT_新债交易_委托下达 resultout = GContext.Get<LSControllerEQ>().LS_新债交易_委托下达.Call(input, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
                    result.ErrorInfo = resultout.ErrorInfo;
                    result.ErrorNo = resultout.ErrorNo;
                    result.ErrorPathinfo = resultout.ErrorPathinfo;
                    // Takes a different detail converter from the other three branches, because
                    // this branch receives a different output type.
                    TradeConvert.ResultDetailConvertXZ(result, resultout);
                }
                else if (SpotEntrustDirectComm.EntrustPriceTypeIsAfterSH(orderInput.StockCode, Convert.ToInt32(orderInput.MarketNo), orderInput.PriceType)
                    || SpotEntrustDirectComm.EntrustPriceTypeIsAfterSZ(orderInput.StockCode, Convert.ToInt32(orderInput.MarketNo), orderInput.PriceType))//大宗交易
                {
                    LSINPUT_大宗交易_委托下达 input = new LSINPUT_大宗交易_委托下达();
                    input.RiskWarningInteractive = riskwarning;
                    hsbulk_entrust_inparam single = SingleEntrustInput.GetAfterSHBulkEntrustInput(orderInput, WupingHelper.杨浦());
                    input.HsbulkEntrustInparam.Add(single);
                    LSOUTPUT_大宗交易_委托下达 resultout = GContext.Get<LSControllerEQ>().LS_大宗交易_委托下达.Call(input, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
                    result.ErrorInfo = resultout.ErrorInfo;
                    result.ErrorNo = resultout.ErrorNo;
                    result.ErrorPathinfo = resultout.ErrorPathinfo;
                    TradeConvert.ResultDetailConvert(result, resultout);
                }
            }
            // Still holds only a default object if none of the four conditions matched.
            return result;
        }

        /// <summary>
        /// Sets the instruction-view flag on each listed instruction in one batch call. setOld true
        /// writes '1' and false writes '0'. A null or empty list returns 0 before any call is made.
        /// </summary>
        public int UpdateInsNewFlags(List<int> insIdList, bool setOld)
        {
            LSINPUT_权益公共_指令查看状态更新 input = new LSINPUT_权益公共_指令查看状态更新();
            if (insIdList == null || insIdList.Count <= 0)
                return 0;
            foreach (int id in insIdList)
            {
                // Duplicate IDs in the list are passed through as separate rows.
                input.QypubInsnewflagIn.Add(new qypub_insnewflag_in() { InsId = id, NewinsFlag = setOld ? '1' : '0' });
            }
            // The second argument is -1 here, while every other call in this class passes the
            // operator's CompanyId.
            LSOUTPUT_权益公共_指令查看状态更新 resultout = GContext.Get<LSControllerEQ>().LS_权益公共_指令查看状态更新.Call(input, -1);

            // Only the first output row's ErrorNo is returned, so outcomes for later rows are not
            // reported to the caller.
            return resultout.QypubInsnewflagmodifyOut[0].ErrorNo;
        }

        /// <summary>
        /// 轻量策略方案
        /// </summary>
        public LSOUTPUT_轻量策略方案_现货轻量级策略方案新建 LightstrategySchemeOrder(OrderIn orderInput, char riskwarning)
        {
            // Builds one lightweight strategy scheme from the order and its Strategyinput and
            // sends it as a single-row batch. The whole service output is returned without
            // inspection. Each Convert.To* call throws if its source text is not numeric.
            LSINPUT_轻量策略方案_现货轻量级策略方案新建 input = new LSINPUT_轻量策略方案_现货轻量级策略方案新建();
            qyqlcl_lightstrategy_scheme_new newinput = new qyqlcl_lightstrategy_scheme_new();

            newinput.FundId = Convert.ToInt32(orderInput.FundNo);
            newinput.AssetId = Convert.ToInt32(orderInput.AssetNo);
            newinput.CombiId = Convert.ToInt32(orderInput.CombiId);
            newinput.MarketNo = Convert.ToInt32(orderInput.MarketNo);
            newinput.ReportCode = orderInput.StockCode;
            newinput.EntrustDirection = Convert.ToInt32(orderInput.EntrusDirect);
            newinput.InvestType = '1';
            // A provisional value: the block after the kcb check replaces it, and in the non-kcb
            // path it is used as the base price passed to GetStrategyPrice.
            newinput.EntrustPrice = Convert.ToDouble(orderInput.Strategyinput.EachPrice);
            newinput.EntrustAmount = Convert.ToDouble(orderInput.EntrustNum);
            newinput.MarketNo = Convert.ToInt32(orderInput.MarketNo);
            newinput.InsId = 0;
            newinput.RiskWarningInteractive = riskwarning;
            newinput.StockTargetType = Convert.ToChar(orderInput.GoalType);
            newinput.EntrustBalance = Convert.ToDouble(orderInput.EntrustAmount);

            // With NumMode '1' the per-order amount is the absolute EachNum. Any other mode stores
            // NumPercent in the same field, and EntrustAmountMode tells the service how to read
            // it.
            newinput.EntrustAmountMode = orderInput.Strategyinput.NumMode;
            if (orderInput.Strategyinput.NumMode == '1')
            {
                newinput.EachEntrustAmount = Convert.ToDouble(orderInput.Strategyinput.EachNum);
            }
            else
            {
                newinput.EachEntrustAmount = orderInput.Strategyinput.NumPercent;
            }
            newinput.EntrustAmountOffset = orderInput.Strategyinput.OffsetNum;
            newinput.EntrustAmountOffsetMode = orderInput.Strategyinput.OffsetMode;
            newinput.EntrustPriceMode = orderInput.Strategyinput.PriceMode;
            newinput.EntrustPriceOffset = orderInput.Strategyinput.PriceRatio;
            newinput.EntrustPriceOffsetMode = '2';
            newinput.LimitPrice = orderInput.Strategyinput.LimitPrice;
            newinput.LimitPriceType = orderInput.Strategyinput.LimitPriceDefine;
            newinput.OverPriceMode = '1';
            newinput.QuotePriceType = orderInput.Strategyinput.H5Type;
            newinput.EntrustPriceType = orderInput.Strategyinput.EntrustPriceType;//委托类型
            // Times are sent as six-digit text padded with leading zeros, so a value whose text is
            // 93000 becomes 093000.
            newinput.SchemeEndTime = orderInput.Strategyinput.EndTime.ToString().PadLeft(6, '0');
            newinput.SchemeStartTime = orderInput.Strategyinput.StartTime.ToString().PadLeft(6, '0');
            newinput.WithdrawTime = orderInput.Strategyinput.WithDrawTime;
            newinput.PercycleIntervalTime = orderInput.Strategyinput.ScanTick;

            // This is the fixed interface type for this path. The advice variant picks 77 or 15
            // instead.
            newinput.TradeInterfaceType = 1;
            newinput.MinEntrustBalance = orderInput.Strategyinput.MinEntrustBalance;
            //策略撤单优化 20160704
            newinput.EnableWithdrawOptimization = orderInput.Strategyinput.StrategyIsCancelSet; //启用撤单优化与否
           
            newinput.SecondEntrustPriceMode = orderInput.Strategyinput.SecondEntrustPriceMode;
            newinput.SecondQuotePriceType = orderInput.Strategyinput.SecondQuotePriceType;
            newinput.SecondMarketPriceTypeSh = orderInput.Strategyinput.SecondMarketPriceTypeSh;
            newinput.SecondMarketPriceTypeSz = orderInput.Strategyinput.SecondMarketPriceTypeSz;

            // The price mode is compared as text against "4". That holds whether EntrustPriceMode
            // is the char '4' or the number 4.
            bool isKcbStock = CommFunc.isKcbStock(newinput.ReportCode, newinput.MarketNo);
            bool isKcbMktPriceMode = ((newinput.EntrustPriceMode.ToString() == 4.ToString()));
            if (isKcbStock && isKcbMktPriceMode)
            {
                // For the kcb case in mode 4, the caller's ProtectEntrustPrice is used directly
                // and the quotation is not consulted.
                newinput.EntrustPrice = Convert.ToDouble(orderInput.ProtectEntrustPrice);
            }
            else
            {
                // Otherwise the price comes from the direction, mode, base price, quotation and
                // quote price type. The offset is multiplied by 100 before it is passed in, so a
                // PriceRatio of 0.01 arrives as 1.
                newinput.EntrustPrice = CommFunc.GetStrategyPrice(newinput.EntrustDirection,
                    newinput.EntrustPriceMode,
                    newinput.EntrustPrice,
                        0,
                     orderInput.Quotation,
                    newinput.QuotePriceType,
                    newinput.EntrustPriceOffset * 100);
            }
            input.QyqlclLightstrategySchemeNew.Add(newinput);
            // The call uses the operator's CompanyId from the current app session.
            LSOUTPUT_轻量策略方案_现货轻量级策略方案新建 result = GContext.Get<LSControllerEQ>().LS_轻量策略方案_现货轻量级策略方案新建.Call(input, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
            return result;
        }

        /// <summary>
        /// 轻量策略方案 投资建议
        /// </summary>
        public LSOUTPUT_轻量策略方案_投资建议_现货轻量级策略方案新建 LightstrategySchemeOrderAdvise(OrderIn orderInput, char riskwarning)
        {
            // Builds the same scheme record as LightstrategySchemeOrder and sends it to the
            // investment-advice service instead. Its field mapping differs from that method in
            // three ways: StockTargetType is fixed, no EntrustBalance or GoalType is taken from
            // the order, and the interface type depends on IsDecide.
            LSINPUT_轻量策略方案_投资建议_现货轻量级策略方案新建 input = new LSINPUT_轻量策略方案_投资建议_现货轻量级策略方案新建();
            qyqlcl_lightstrategy_scheme_new newinput = new qyqlcl_lightstrategy_scheme_new();

            newinput.FundId = Convert.ToInt32(orderInput.FundNo);
            newinput.AssetId = Convert.ToInt32(orderInput.AssetNo);
            newinput.CombiId = Convert.ToInt32(orderInput.CombiId);
            newinput.MarketNo = Convert.ToInt32(orderInput.MarketNo);
            newinput.ReportCode = orderInput.StockCode;
            newinput.EntrustDirection = Convert.ToInt32(orderInput.EntrusDirect);
            newinput.InvestType = '1';
            newinput.EntrustPrice = Convert.ToDouble(orderInput.Strategyinput.EachPrice);
            newinput.EntrustAmount = Convert.ToDouble(orderInput.EntrustNum);
            newinput.MarketNo = Convert.ToInt32(orderInput.MarketNo);
            newinput.InsId = 0;
            newinput.RiskWarningInteractive = riskwarning;
            // Fixed to '2' here, whereas the plain scheme method converts orderInput.GoalType.
            newinput.StockTargetType = '2';

            newinput.EntrustAmountMode = orderInput.Strategyinput.NumMode;
            if (orderInput.Strategyinput.NumMode == '1')
            {
                newinput.EachEntrustAmount = Convert.ToDouble(orderInput.Strategyinput.EachNum);
            }
            else
            {
                newinput.EachEntrustAmount = orderInput.Strategyinput.NumPercent;
            }
            newinput.EntrustAmountOffset = orderInput.Strategyinput.OffsetNum;
            newinput.EntrustAmountOffsetMode = orderInput.Strategyinput.OffsetMode;
            newinput.EntrustPriceMode = orderInput.Strategyinput.PriceMode;
            newinput.EntrustPriceOffset = orderInput.Strategyinput.PriceRatio;
            newinput.EntrustPriceOffsetMode = '2';
            newinput.LimitPrice = orderInput.Strategyinput.LimitPrice;
            newinput.LimitPriceType = orderInput.Strategyinput.LimitPriceDefine;
            newinput.OverPriceMode = '1';
            newinput.QuotePriceType = orderInput.Strategyinput.H5Type;
            newinput.EntrustPriceType = orderInput.Strategyinput.EntrustPriceType;//委托类型
            newinput.SchemeEndTime = orderInput.Strategyinput.EndTime.ToString().PadLeft(6, '0');
            newinput.SchemeStartTime = orderInput.Strategyinput.StartTime.ToString().PadLeft(6, '0');
            newinput.WithdrawTime = orderInput.Strategyinput.WithDrawTime;
            newinput.PercycleIntervalTime = orderInput.Strategyinput.ScanTick;
            //策略撤单优化 20160704
            newinput.EnableWithdrawOptimization = orderInput.Strategyinput.StrategyIsCancelSet; //启用撤单优化与否

            // IsDecide selects 77 and anything else selects 15. A change here alters which
            // interface the service treats the scheme as coming from.
            newinput.TradeInterfaceType = orderInput.IsDecide ? 77 : 15;//77-决策 投资建议接口 15-轻量 完整 
            newinput.MinEntrustBalance = orderInput.Strategyinput.MinEntrustBalance;

            newinput.SecondEntrustPriceMode = orderInput.Strategyinput.SecondEntrustPriceMode;
            newinput.SecondQuotePriceType = orderInput.Strategyinput.SecondQuotePriceType;
            newinput.SecondMarketPriceTypeSh = orderInput.Strategyinput.SecondMarketPriceTypeSh;
            newinput.SecondMarketPriceTypeSz = orderInput.Strategyinput.SecondMarketPriceTypeSz;

            // Same price choice as in LightstrategySchemeOrder: ProtectEntrustPrice for a kcb
            // stock in mode "4", and otherwise GetStrategyPrice with the offset scaled by 100.
            bool isKcbStock = CommFunc.isKcbStock(newinput.ReportCode, newinput.MarketNo);
            bool isKcbMktPriceMode = ((newinput.EntrustPriceMode.ToString() == 4.ToString()));
            if (isKcbStock && isKcbMktPriceMode)
            {
                newinput.EntrustPrice = Convert.ToDouble(orderInput.ProtectEntrustPrice);
            }
            else
            {
                newinput.EntrustPrice = CommFunc.GetStrategyPrice(newinput.EntrustDirection,
                    newinput.EntrustPriceMode,
                    newinput.EntrustPrice,
                        0,
                     orderInput.Quotation,
                    newinput.QuotePriceType,
                    newinput.EntrustPriceOffset * 100);
            }
            // A single record is sent, even though the input holds a list.
            input.QyqlclLightstrategySchemeNew.Add(newinput);
            LSOUTPUT_轻量策略方案_投资建议_现货轻量级策略方案新建 result = GContext.Get<LSControllerEQ>().LS_轻量策略方案_投资建议_现货轻量级策略方案新建.Call(input, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
            return result;
        }
      

       
        #region 策略埋单方法

        /// <summary>
        /// 策略埋单手工触发
        /// </summary> 
        /// <param name="listNo">埋单方案ID集合</param>
        /// <param name="resultout">手工触发结果</param>
        public void HandAdvTrigger(List<int> listNo, ref LSOUTPUT_埋单策略方案_现货埋单方案手工触发 resultout)
        {
            // The input is created before the count check. With an empty list nothing is sent, and
            // resultout keeps whatever the caller passed in, which is why it is a ref parameter
            // rather than out. A null list throws at the Count test.
            LSINPUT_埋单策略方案_现货埋单方案手工触发 inPut = new LSINPUT_埋单策略方案_现货埋单方案手工触发();
            if (listNo.Count > 0)
            {
                // Each scheme ID becomes one qymdcl_serial_no row in the order given, and
                // duplicates are kept.
                foreach (int strNo in listNo)
                {
                    qymdcl_serial_no one = new qymdcl_serial_no();
                    one.AdvSerialNo = strNo;
                    inPut.QymdclSerialNo.Add(one);
                }
                // The service output replaces the caller's resultout only when at least one ID was
                // sent.
                resultout = GContext.Get<LSControllerEQ>().LS_埋单策略方案_现货埋单方案手工触发.Call(inPut, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
            }
        }

        /// <summary>
        /// 策略埋单暂停
        /// </summary> 
        /// <param name="listNo">埋单方案ID集合</param>
        /// <param name="resultout">暂停结果</param>
        public void HandAdvPause(List<int> listNo, ref LSOUTPUT_埋单策略方案_现货埋单方案暂停 resultout)
        {
            // Pause, activate and cancel below follow the same pattern as the manual trigger: an
            // empty list leaves the caller's resultout unchanged, and otherwise one batch call
            // carries one AdvSerialNo row per ID.
            if (listNo.Count > 0)
            {
                LSINPUT_埋单策略方案_现货埋单方案暂停 inPut = new LSINPUT_埋单策略方案_现货埋单方案暂停();
                foreach (int strNo in listNo)
                {
                    qymdcl_serial_no one = new qymdcl_serial_no();
                    one.AdvSerialNo = strNo;
                    inPut.QymdclSerialNo.Add(one);
                }
                resultout = GContext.Get<LSControllerEQ>().LS_埋单策略方案_现货埋单方案暂停.Call(inPut, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
            }
        }

        /// <summary>
        /// 策略埋单激活
        /// </summary>
        /// <param name="listNo">埋单方案ID集合</param>
        /// <param name="resultout">激活结果</param>
        public void HandAdvActive(List<int> listNo, ref LSOUTPUT_埋单策略方案_现货埋单方案激活 resultout)
        {
            if (listNo.Count > 0)
            {
                LSINPUT_埋单策略方案_现货埋单方案激活 inPut = new LSINPUT_埋单策略方案_现货埋单方案激活();
                foreach (int strNo in listNo)
                {
                    qymdcl_serial_no one = new qymdcl_serial_no();
                    one.AdvSerialNo = strNo;
                    inPut.QymdclSerialNo.Add(one);
                }
                resultout = GContext.Get<LSControllerEQ>().LS_埋单策略方案_现货埋单方案激活.Call(inPut, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
            }
        }

        /// <summary>
        /// 策略埋单撤销
        /// </summary>
        /// <param name="listNo">埋单方案ID集合</param>
        /// <param name="resultout">撤销结果</param>
        public void HandAdvCancelOrder(List<int> listNo, ref LSOUTPUT_埋单策略方案_现货埋单方案撤销 resultout)
        {
            if (listNo.Count > 0)
            {
                LSINPUT_埋单策略方案_现货埋单方案撤销 inPut = new LSINPUT_埋单策略方案_现货埋单方案撤销();
                foreach (int strNo in listNo)
                {
                    qymdcl_serial_no one = new qymdcl_serial_no();
                    one.AdvSerialNo = strNo;
                    inPut.QymdclSerialNo.Add(one);
                }
                resultout = GContext.Get<LSControllerEQ>().LS_埋单策略方案_现货埋单方案撤销.Call(inPut, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
            }
        }

        /// <summary>
        /// 投资建议策略埋单撤销
        /// </summary>
        /// <param name="listNo">埋单方案ID集合</param>
        /// <param name="resultout">撤销结果</param>
        public void HandAdvCancelOrderAdvise(List<int> listNo, ref LSOUTPUT_埋单策略方案_投资建议_现货埋单方案撤销 resultout)
        {
            if (listNo.Count > 0)
            {
                LSINPUT_埋单策略方案_投资建议_现货埋单方案撤销 inPut = new LSINPUT_埋单策略方案_投资建议_现货埋单方案撤销();
                foreach (int strNo in listNo)
                {
                    qymdcl_serial_no one = new qymdcl_serial_no();
                    one.AdvSerialNo = strNo;
                    inPut.QymdclSerialNo.Add(one);
                }
                // The AdviseFlag of '1' is the only difference from HandAdvCancelOrder apart from
                // the input, output and service types. It is set after the rows are added and
                // before the call.
                inPut.AdviseFlag = '1';
                resultout = GContext.Get<LSControllerEQ>().LS_埋单策略方案_投资建议_现货埋单方案撤销.Call(inPut, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
            }
        }
        #endregion
    }
}

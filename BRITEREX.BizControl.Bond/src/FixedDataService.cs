/*
 * Sends fixed-income requests to remote logic services and reads back the results. It covers
 * instruction and order placement, cancellation, bond price, yield, interest and duration lookups,
 * quantity queries, counterparty contact upkeep and dealer cache searches. The class keeps no
 * state: each method builds a typed request, gets the controller or cache reader it needs from
 * GContext, sends the request, then maps or returns the reply. The instruction methods share one
 * sequence: a first send with RiskWarningInteractive '1', an optional retry after an availability
 * warning, a RuleInfo prompt through a caller callback when the first detail row is flagged, and a
 * final send with '0'.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRITEREX.GlobalContext;
using BRITEREX.Service;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.Service.EQ;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.BizControl.Bond.Properties;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 固定收益的数据服务类
    /// </summary>
    public class FixedDataService
    {
        /// <summary>
        /// 是否可用预警提示委托
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public delegate bool IsAvailableWarningHandle(string args);

        /// <summary>
        /// 风控提示委托
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public delegate bool IsImplement(List<RuleInfo> ruleList);

        /// <summary>
        /// 现券指令下达
        /// </summary>
        /// <param name="args">指令下达的参数</param>
        /// <param name="isImplement">风控提示回调函数</param>
        /// <returns>提示输出内容</returns>
        public static FixedInsOutput FixedInsOrder(List<FixedInsIn> args, IsImplement isImplement, IsAvailableWarningHandle isAvailableWarning)
        {
            // Default result. It is returned unchanged only when the reply left after the
            // availability-warning step is null, so callers then get an empty FixedInsOutput with
            // nothing filled in.
            FixedInsOutput regevalue = new FixedInsOutput();
            LSINPUT_固定收益_固定收益指令批量下达 req = new LSINPUT_固定收益_固定收益指令批量下达();
            // The batch priority comes from the first input alone, so args must hold at least one
            // entry and every row in the batch shares that priority.
            req.InsPriority = args[0].InsPriority;
            // Starting flags for the first send. Later steps change them on this same request
            // object, so each resend carries whatever the earlier steps left behind.
            req.RiskWarningInteractive = '1';
            req.EnableControlFlag = '1';
            // One parameter row per input, in input order. OrderConvertRule later pairs returned
            // detail rows with args by index, so this order must be kept. The target value is
            // InsAmount when InsTargetType is '1' and InsNetBalance for any other type: type '1'
            // with amount 1000 sends 1000, while another type sends the net balance instead.
            req.HsfixInsdirectInparam.AddRange(args.Select(x => new hsfix_insdirect_inparam()
            {
                AssetId = x.AssetId,
                CombiId = x.CombiId,
                InstrTargetValue = x.InsTargetType == '1' ? x.InsAmount : x.InsNetBalance,
                EntrustDirection = x.EntrustDirection,
                EngagedNo = x.EngagedNo,
                FundId = x.FundId,
                MatureYield = x.Yield,
                InsBeginDate = x.InsBeginDate,
                InsEndDate = x.InsEndDate,
                InsPrice = x.InsPrice,
                InsTargetType = x.InsTargetType,
                MarketNo = x.MarketNo,
                ReportCode = x.ReportCode,
                ContactId = x.ContactId,
                TradeRivalNo = x.TradeRivalNo,
                Linkman = x.Linkman,
                PhoneNo = x.PhoneNo,
                Remark = x.Remark,
                RivalSeat = x.RivalSeat,
                TradeOperator = x.TradeOperator,
                ClearSpeed = x.ClearSpeed,
                RivalTradercode = x.RivalTradercode
            }));
            LSOUTPUT_固定收益_固定收益指令批量下达 result = new LSOUTPUT_固定收益_固定收益指令批量下达();
            // Sent under the session operator's company id. The first detail row of this reply
            // decides every branch that follows.
            result = GContext.Get<LSControllerEQ>().LS_固定收益_固定收益指令批量下达.Call(req, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
            // Only the first detail row is examined. When its inner error number is 710002 or
            // 710013 and CommFunc.OpenAvailableWarning returns true, the caller decides whether to
            // go on. Otherwise the reply is used as it is.
            if (result.HsfixInsdirectdeatilOutparam[0].InnerErrorNo == 710002 || result.HsfixInsdirectdeatilOutparam[0].InnerErrorNo == 710013)
            {
                if (CommFunc.OpenAvailableWarning() == true)
                {
                    // The callback receives the service's error text. Returning false aborts with
                    // null, which differs from the empty FixedInsOutput returned later when the
                    // risk prompt is declined.
                    var temp = isAvailableWarning(result.HsfixInsdirectdeatilOutparam[0].ErrorInfo);
                    if (!temp)
                    {
                        return null;
                    }
                    else
                    {
                        // Resends the same rows with EnableControlFlag '0'. RiskWarningInteractive
                        // is still '1', so this second reply can still carry the risk warnings
                        // handled below.
                        req.EnableControlFlag = '0';
                        result = GContext.Get<LSControllerEQ>().LS_固定收益_固定收益指令批量下达.Call(req, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
                    }
                }
            }
            if (null == result)
            {
                return regevalue;
            }
            // Converted through the batch-order overload of GetOrderCheckOut, chosen by the static
            // type of result.
            regevalue = GetOrderCheckOut(result);
            // A '0' flag on the first detail row ends the flow with the converted reply. Any other
            // value sends the whole batch through the risk prompt, even if only some rows raised
            // warnings.
            if (regevalue.LstOrderOut[0].RiskWarningFlag == '0')
            {
                return regevalue;
            }
            // Each RuleInfo joins a risk row with the input at the same index as the detail row
            // whose InsId it matches.
            List<RuleInfo> ruleList = OrderConvertRule(regevalue, args);
            // The caller's callback presents the rules. If it returns false, a new empty
            // FixedInsOutput is returned and no further service call is made.
            bool isAirborne = isImplement(ruleList);
            if (!isAirborne)
            {
                return new FixedInsOutput();
            }
            // Final send of the same batch with RiskWarningInteractive '0', and with
            // EnableControlFlag as the warning step left it. The new reply replaces the converted
            // first-round result only when it is not null.
            req.RiskWarningInteractive = '0';
            result = GContext.Get<LSControllerEQ>().LS_固定收益_固定收益指令批量下达.Call(req, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
            // Empties the parameter rows after the last send, leaving the request object without
            // rows.
            req.HsfixInsdirectInparam.Clear();
            if (null != result)
            {
                regevalue = GetOrderCheckOut(result);
            }
            return regevalue;
        }

        /// <summary>
        /// 指令输入的返回结果对象转换
        /// </summary>
        /// <param name="orderOutList"></param>
        /// <param name="RederIn"></param>
        /// <returns></returns>
        public static List<RuleInfo> OrderConvertRule(FixedInsOutput orderOutList, List<FixedInsIn> rederIn)
        {
            // Nested scan: for each detail row i, every risk row with the same InsId yields one
            // RuleInfo built from rederIn[i] and that risk row. Example: detail rows with InsId 7
            // and 8 and risk rows for 7, 7 and 8 give three rules; the first two use rederIn[0]
            // and the third uses rederIn[1]. rederIn must have at least as many entries as
            // LstOrderOut, in the same order. An empty risk list gives an empty result.
            List<RuleInfo> ruleList = new List<RuleInfo>();
            for (int i = 0; i < orderOutList.LstOrderOut.Count; i++)
            {
                foreach (RiskOut j in orderOutList.LstRiskOut)
                {
                    // EntrustAmount is the raw InsAmount even when the instruction targeted a net
                    // balance. The amount unit text is eq000014 for entrust directions 1 and 2 and
                    // eq002299 for any other direction. Price unit and currency are fixed
                    // resources, and CompareDirection is stored as its string form.
                    if (orderOutList.LstOrderOut[i].InsId == j.InsId)
                        ruleList.Add(new RuleInfo
                        {
                            AssetID = rederIn[i].AssetId,
                            CalcValue = j.CalcValue,
                            CombiID = rederIn[i].CombiId,
                            CompareDirection = j.CompareDirection.ToString(),
                            EntrustAmount = rederIn[i].InsAmount,
                            EntrustDirection = rederIn[i].EntrustDirection,
                            EntrustPrice = rederIn[i].InsPrice,
                            FundID = rederIn[i].FundId,
                            MarketNo = rederIn[i].MarketNo,
                            Remark = j.RemarkShort,
                            ReportCode = rederIn[i].ReportCode,
                            RiskSerialNo = j.RiskSerialNo,
                            RuleID = j.RuleId,
                            RuleSummary = j.RuleSummary,
                            RuleType = j.RuleType,
                            SetValue = j.SetValue,
                            WarnOperation = j.WarnOperation,
                            EntrustAmountUnit = rederIn[i].EntrustDirection == 1 || rederIn[i].EntrustDirection == 2 ? EquityCommRes.eq000014 : EquityCommRes.eq002299,
                            EntrustPriceUnit = EquityCommRes.eq000013,
                            EntrustPriceCurrencyNo = EquityCommRes.eq002124,
                            DisplayUnit = j.DisplayUnit
                        });
                }
            }
            // Rules keep the order of the outer detail loop, then the order of the risk rows
            // within each detail row.
            return ruleList;
        }

        /// <summary>
        /// 获取回购质押量
        /// </summary>
        /// <param name="reportCode"></param>
        /// <param name="marketNo"></param>
        /// <returns></returns>
        public static double BondPledgeRateGet(string reportCode, int marketNo)
        {
            //强制请求权益服务的客户端缓存服务器加载股票证券品种和权重计算器的缓存
            GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(reportCode, marketNo, false);
            // The request names the bond by report code and market, the same pair used for the
            // cache load above.
            LSINPUT_基础信息_回购参数获取 hgInput = new LSINPUT_基础信息_回购参数获取();
            hgInput.ReportCode = reportCode;
            hgInput.MarketNo = marketNo;
            hgInput.ParameterType = 4; // （0-购回价格；1-预购回价格；2-集中申报涨跌停基价；3-集中申报涨跌幅度；4-质押库质押物质押率）
            // Sent with -1 as the second argument, where the instruction methods pass the session
            // company id.
            LSOUTPUT_基础信息_回购参数获取 hgOutput = GContext.Get<LSController>().LS_基础信息_回购参数获取.Call(hgInput, -1);
            // HgParamValue is returned exactly as given, with no fallback value and no exception
            // wrapping.
            return hgOutput.HgParamValue;
        }

        /// <summary>
        /// 交收日期与回购品种实际购回日期
        /// </summary>
        /// <param name="stockCode"></param>
        /// <param name="marketNo"></param>
        /// <returns></returns>
        public static BuyBackDate BuyBackDateGet(string stockCode, int marketNo)
        {
            // Only the two dates are filled in; the rest of BuyBackDate keeps its defaults.
            BuyBackDate outValue = new BuyBackDate();
            LSINPUT_权益基础查询_回购日期获取 input = new LSINPUT_权益基础查询_回购日期获取()
            {
                ReportCode = stockCode,
                MarketNo = marketNo
            };
            // No try/catch here, so service errors reach the caller unwrapped.
            LSOUTPUT_权益基础查询_回购日期获取 output = GContext.Get<LSControllerEQ>().LS_权益基础查询_回购日期获取.Call(input, -1);
            // The service returns both dates as integers. FormHelper.IntToDate turns ActualGhDate
            // into RealBuyDate and LastSettlementDate into BackTranDate.
            outValue.RealBuyDate = FormHelper.IntToDate(output.ActualGhDate);
            outValue.BackTranDate = FormHelper.IntToDate(output.LastSettlementDate);
            return outValue;
        }

        /// <summary>
        /// 债转股指令下达
        /// </summary>
        /// <param name="args"></param>
        /// <param name="isImplement"></param>
        /// <returns></returns>
        public static FixedInsOutput BondToStockInsOrder(List<FixedInsIn> args, IsImplement isImplement)
        {
            // Same flow as FixedInsOrder, but with no availability-warning step and no
            // EnableControlFlag. Results: the empty default on a null first reply, the converted
            // reply when the first detail row's flag is '0', an empty FixedInsOutput when the risk
            // callback refuses, and otherwise the final reply.
            FixedInsOutput regevalue = new FixedInsOutput();
            LSINPUT_固定收益_债转股指令下达 req = new LSINPUT_固定收益_债转股指令下达();
            // As in FixedInsOrder, the priority is read from args[0], so an empty list cannot be
            // submitted.
            req.InsPriority = args[0].InsPriority;
            req.RiskWarningInteractive = '1';
            // InsAmount is sent directly. This request has no target-type choice between amount
            // and net balance, and no price or yield fields.
            req.HsfixZzginsdirectInparam.AddRange(args.Select(x => new hsfix_zzginsdirect_inparam()
            {
                AssetId = x.AssetId,
                CombiId = x.CombiId,
                EntrustDirection = x.EntrustDirection,
                EngagedNo = x.EngagedNo,
                FundId = x.FundId,
                InsAmount = x.InsAmount,
                InsBeginDate = x.InsBeginDate,
                InsEndDate = x.InsEndDate,
                MarketNo = x.MarketNo,
                ReportCode = x.ReportCode,
                Linkman = x.Linkman,
                PhoneNo = x.PhoneNo,
                Remark = x.Remark,
                RivalSeat = x.RivalSeat,
                TradeOperator = x.TradeOperator,
                ClearSpeed = x.ClearSpeed,
                RivalTradercode = x.RivalTradercode
            }));
            // Unlike FixedInsOrder, the null check follows the first send directly, because there
            // is no retry step in between.
            LSOUTPUT_固定收益_债转股指令下达 result = GContext.Get<LSControllerEQ>().LS_固定收益_债转股指令下达.Call(req, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
            if (null == result)
            {
                return regevalue;
            }
            // Uses the bond-to-stock overload of GetOrderCheckOut, which reads the differently
            // named reply collections.
            regevalue = GetOrderCheckOut(result);
            if (regevalue.LstOrderOut[0].RiskWarningFlag == '0')
            {
                return regevalue;
            }
            // Reuses OrderConvertRule, so the input order in args must match the returned detail
            // rows here too.
            List<RuleInfo> ruleList = OrderConvertRule(regevalue, args);
            bool isAirborne = isImplement(ruleList);
            if (!isAirborne)
            {
                return new FixedInsOutput();
            }
            // Final send with RiskWarningInteractive '0'. A null reply keeps the converted
            // first-round result.
            req.RiskWarningInteractive = '0';
            result = GContext.Get<LSControllerEQ>().LS_固定收益_债转股指令下达.Call(req, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
            req.HsfixZzginsdirectInparam.Clear();
            if (null != result)
            {
                regevalue = GetOrderCheckOut(result);
            }
            return regevalue;
        }

        /// <summary>
        /// 指令输入的返回结果对象转换
        /// </summary>
        /// <param name="outPut"></param>
        /// <returns></returns>
        public static FixedInsOutput GetOrderCheckOut(LSOUTPUT_固定收益_债转股指令下达 result)
        {
            // Maps detail rows to FixedInsOutDetail and risk rows to RiskOut one for one, keeping
            // their order. This overload copies the reply's ErrorNo into InnerErrorNo and leaves
            // CompanyId unset. ToList fills both lists right away, so they are plain lists when
            // returned.
            return new FixedInsOutput
                {
                    LstOrderOut = result.HsfixZzginsdirectdetailOut.Select(x => new FixedInsOutDetail()
                                                                    {
                                                                        ErrorInfo = x.ErrorInfo,
                                                                        InnerErrorNo = x.ErrorNo,
                                                                        InsBatchSerialNo = x.InsBatchSerialNo,
                                                                        InsId = x.InsId,
                                                                        InsStatus = x.InsStatus,
                                                                        RiskWarningFlag = x.RiskWarningFlag,
                                                                        InsStockId=x.InsStockId
                                                                    }).ToList(),
                    LstRiskOut = result.HsfixZzginsriskOutparam.Select(y => new RiskOut()
                                                                                {
                                                                                    CalcValue = y.CalcValue,
                                                                                    CompareDirection = y.CompareDirection,
                                                                                    ControlLayer = y.ControlLayer,
                                                                                    DisplayUnit = y.DisplayUnit,
                                                                                    FactLayerId = y.FactLayerId,
                                                                                    InsId = y.InsId,
                                                                                    InsStockId = y.InsStockId,
                                                                                    LayerCollect = y.LayerCollect,
                                                                                    LayerId = y.LayerId,
                                                                                    RemarkShort = y.RemarkShort,
                                                                                    RiskSerialNo = y.RiskSerialNo,
                                                                                    RuleId = y.RuleId,
                                                                                    RuleSummary = y.RuleSummary,
                                                                                    RuleType = y.RuleType,
                                                                                    RuleTypeName = y.RuleTypeName,
                                                                                    SetValue = y.SetValue,
                                                                                    StockCollect = y.StockCollect,
                                                                                    WarnLevel = y.WarnLevel,
                                                                                    WarnOperation = y.WarnOperation
                                                                                }).ToList()
                };
        }

        /// <summary>
        /// 指令输入的返回结果对象转换
        /// </summary>
        /// <param name="outPut"></param>
        /// <returns></returns>
        public static FixedInsOutput GetOrderCheckOut(LSOUTPUT_固定收益_固定收益指令批量下达 result)
        {
            // Same mapping as the bond-to-stock overload. Here CompanyId is copied, and
            // InnerErrorNo comes from the reply's own InnerErrorNo field. FixedInsOrder's checks
            // of LstOrderOut[0] rely on this mapping keeping row order.
            return new FixedInsOutput
            {
                LstOrderOut = result.HsfixInsdirectdeatilOutparam.Select(x => new FixedInsOutDetail()
                {
                    CompanyId = x.CompanyId,
                    ErrorInfo = x.ErrorInfo,
                    InnerErrorNo = x.InnerErrorNo,
                    InsBatchSerialNo = x.InsBatchSerialNo,
                    InsId = x.InsId,
                    InsStatus = x.InsStatus,
                    RiskWarningFlag = x.RiskWarningFlag,
                    InsStockId = x.InsStockId
                }).ToList(),
                LstRiskOut = result.HsfixInsriskOutparam.Select(y => new RiskOut()
                {
                    CalcValue = y.CalcValue,
                    CompareDirection = y.CompareDirection,
                    ControlLayer = y.ControlLayer,
                    DisplayUnit = y.DisplayUnit,
                    FactLayerId = y.FactLayerId,
                    InsId = y.InsId,
                    InsStockId = y.InsStockId,
                    LayerCollect = y.LayerCollect,
                    LayerId = y.LayerId,
                    RemarkShort = y.RemarkShort,
                    RiskSerialNo = y.RiskSerialNo,
                    RuleId = y.RuleId,
                    RuleSummary = y.RuleSummary,
                    RuleType = y.RuleType,
                    RuleTypeName = y.RuleTypeName,
                    SetValue = y.SetValue,
                    StockCollect = y.StockCollect,
                    WarnLevel = y.WarnLevel,
                    WarnOperation = y.WarnOperation
                }).ToList()
            };
        }

        /// <summary>
        /// 现券指令下达
        /// </summary>
        /// <param name="args"></param>
        /// <param name="isImplement"></param>
        /// <returns></returns>
        public static FixedInsOutput FixedElecInsOrder(List<FixedInsIn> args, IsImplement isImplement, IsAvailableWarningHandle isAvailableWarning)
        {
            // Same request rows and flow as FixedInsOrder, sent to the electronic batch service.
            // All three possible sends (first, availability retry, final after risk approval) go
            // to that one service. The results match FixedInsOrder: null after a refused
            // availability warning, an empty FixedInsOutput after a refused risk prompt, otherwise
            // the converted reply.
            FixedInsOutput regevalue = new FixedInsOutput();
            var req = new LSINPUT_固定收益_电子化指令批量下达();
            // Priority from the first input, so args must not be empty.
            req.InsPriority = args[0].InsPriority;
            req.RiskWarningInteractive = '1';
            req.EnableControlFlag = '1';
            // The target value follows the same rule as FixedInsOrder: InsAmount for target type
            // '1', InsNetBalance otherwise.
            req.HsfixInsdirectInparam.AddRange(args.Select(x => new hsfix_insdirect_inparam()
            {
                AssetId = x.AssetId,
                CombiId = x.CombiId,
                InstrTargetValue = x.InsTargetType == '1' ? x.InsAmount : x.InsNetBalance,
                EntrustDirection = x.EntrustDirection,
                EngagedNo = x.EngagedNo,
                FundId = x.FundId,
                MatureYield = x.Yield,
                InsBeginDate = x.InsBeginDate,
                InsEndDate = x.InsEndDate,
                InsPrice = x.InsPrice,
                InsTargetType = x.InsTargetType,
                MarketNo = x.MarketNo,
                ReportCode = x.ReportCode,
                ContactId = x.ContactId,
                TradeRivalNo = x.TradeRivalNo,
                Linkman = x.Linkman,
                PhoneNo = x.PhoneNo,
                Remark = x.Remark,
                RivalSeat = x.RivalSeat,
                TradeOperator = x.TradeOperator,
                ClearSpeed = x.ClearSpeed,
                RivalTradercode = x.RivalTradercode
            }));
            LSOUTPUT_固定收益_电子化指令批量下达 result = new LSOUTPUT_固定收益_电子化指令批量下达();
            // The first send carries RiskWarningInteractive '1' and EnableControlFlag '1'.
            result = GContext.Get<LSControllerEQ>().LS_固定收益_电子化指令批量下达.Call(req, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
            // Error numbers 710002 and 710013 on the first detail row trigger the availability
            // prompt, but only when CommFunc.OpenAvailableWarning is on.
            if (result.HsfixInsdirectdeatilOutparam[0].InnerErrorNo == 710002 || result.HsfixInsdirectdeatilOutparam[0].InnerErrorNo == 710013)
            {
                if (CommFunc.OpenAvailableWarning() == true)
                {
                    var temp = isAvailableWarning(result.HsfixInsdirectdeatilOutparam[0].ErrorInfo);
                    if (!temp)
                    {
                        return null;
                    }
                    else
                    {
                        // The retry clears only EnableControlFlag. Risk warnings may still come
                        // back and are handled below.
                        req.EnableControlFlag = '0';
                        result = GContext.Get<LSControllerEQ>().LS_固定收益_电子化指令批量下达.Call(req, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
                    }
                }
            }
            if (null == result)
            {
                return regevalue;
            }
            // Uses the electronic-batch overload of GetOrderCheckOut.
            regevalue = GetOrderCheckOut(result);
            // A '0' flag on the first detail row returns at once, with no rule prompt.
            if (regevalue.LstOrderOut[0].RiskWarningFlag == '0')
            {
                return regevalue;
            }
            List<RuleInfo> ruleList = OrderConvertRule(regevalue, args);
            // A false answer gives an empty FixedInsOutput and sends nothing more.
            bool isAirborne = isImplement(ruleList);
            if (!isAirborne)
            {
                return new FixedInsOutput();
            }
            // Last send with RiskWarningInteractive '0'. A non-null reply replaces the converted
            // result.
            req.RiskWarningInteractive = '0';
            result = GContext.Get<LSControllerEQ>().LS_固定收益_电子化指令批量下达.Call(req, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
            req.HsfixInsdirectInparam.Clear();
            if (null != result)
            {
                regevalue = GetOrderCheckOut(result);
            }
            return regevalue;
        }

        /// <summary>
        /// 指令输入的返回结果对象转换
        /// </summary>
        /// <param name="outPut"></param>
        /// <returns></returns>
        public static FixedInsOutput GetOrderCheckOut(LSOUTPUT_固定收益_电子化指令批量下达 result)
        {
            return new FixedInsOutput
            {
                LstOrderOut = result.HsfixInsdirectdeatilOutparam.Select(x => new FixedInsOutDetail()
                {
                    CompanyId = x.CompanyId,
                    ErrorInfo = x.ErrorInfo,
                    InnerErrorNo = x.InnerErrorNo,
                    InsBatchSerialNo = x.InsBatchSerialNo,
                    InsId = x.InsId,
                    InsStatus = x.InsStatus,
                    RiskWarningFlag = x.RiskWarningFlag,
                    InsStockId = x.InsStockId
                }).ToList(),
                LstRiskOut = result.HsfixInsriskOutparam.Select(y => new RiskOut()
                {
                    CalcValue = y.CalcValue,
                    CompareDirection = y.CompareDirection,
                    ControlLayer = y.ControlLayer,
                    DisplayUnit = y.DisplayUnit,
                    FactLayerId = y.FactLayerId,
                    InsId = y.InsId,
                    InsStockId = y.InsStockId,
                    LayerCollect = y.LayerCollect,
                    LayerId = y.LayerId,
                    RemarkShort = y.RemarkShort,
                    RiskSerialNo = y.RiskSerialNo,
                    RuleId = y.RuleId,
                    RuleSummary = y.RuleSummary,
                    RuleType = y.RuleType,
                    RuleTypeName = y.RuleTypeName,
                    SetValue = y.SetValue,
                    StockCollect = y.StockCollect,
                    WarnLevel = y.WarnLevel,
                    WarnOperation = y.WarnOperation
                }).ToList()
            };
        }

        /// <summary>
        /// 根据券的代码、净价、交收日期、利率类型获取全价
        /// </summary>
        /// <param name="reportCode">券的代码</param>
        /// <param name="liquidateDate">交收日期</param>
        /// <param name="yield">净价</param>
        /// <param name="yieldType">利率类型</param>
        /// <returns>全价信息</returns>
        public double CalcTotalPrice(string reportCode, int marketNo, int settleDate, double @yield, char yieldType)
        {
            // Instance form of CalcTotalPriceForTrade, with the same request and error handling.
            // The yield argument is sent as MatureYield and the settle date as LiquidateDate, and
            // the service returns the full price for them.
            LSINPUT_基础信息_债券全价获取 req = new LSINPUT_基础信息_债券全价获取()
                                                       {
                                                           LiquidateDate = settleDate,
                                                           ReportCode = reportCode,
                                                           MatureYield = @yield,
                                                           YieldRateType = yieldType,
                                                           MarketNo = marketNo
                                                       };
            try
            {
                // Sent under IAppSession.CompanyId directly, not OperatorInfo.CompanyId as the
                // instruction methods use.
                var result = GContext.Get<LSController>().LS_基础信息_债券全价获取.Call(req,
                                                                                   GContext.Get<IAppSession>().
                                                                                       CompanyId);
                if (null == result)
                {
                    // This OException is thrown inside the try, so the catch below wraps it again.
                    // On a null reply the caller gets an OException with GetTotalPriceFail whose
                    // inner exception carries the NullReturn message.
                    throw new OException(Resources.GetTotalPriceFail, Resources.NullReturn, false);
                }

                // FullPrice is returned exactly as the service gives it, with no rounding.
                return result.FullPrice;
            }
            catch (Exception ex)
            {
                // Every failure, including the null-reply one above, leaves this method as an
                // OException with GetTotalPriceFail.
                throw new OException(Resources.GetTotalPriceFail, ex, false);
            }
        }

        /// <summary>
        /// 根据券的代码、净价、交收日期、利率类型获取全价（交易用）
        /// </summary>
        /// <param name="reportCode">券的代码</param>
        /// <param name="marketNo">市场</param>
        /// <param name="settleDate">交收日期</param>
        /// <param name="yield">净价</param>
        /// <param name="yieldType">利率类型</param>
        /// <returns>全价信息</returns>
        public static double CalcTotalPriceForTrade(string reportCode, int marketNo, int settleDate, double @yield, char yieldType)
        {
            // Static copy of CalcTotalPrice, so trade code can call it without creating an
            // instance. Request fields, company id source and double wrapping on a null reply are
            // the same.
            LSINPUT_基础信息_债券全价获取 req = new LSINPUT_基础信息_债券全价获取()
            {
                LiquidateDate = settleDate,
                ReportCode = reportCode,
                MatureYield = @yield,
                YieldRateType = yieldType,
                MarketNo = marketNo
            };
            try
            {
                var result = GContext.Get<LSController>().LS_基础信息_债券全价获取.Call(req,
                                                                                   GContext.Get<IAppSession>().
                                                                                       CompanyId);
                if (null == result)
                {
                    throw new OException(Resources.GetTotalPriceFail, Resources.NullReturn, false);
                }

                return result.FullPrice;
            }
            catch (Exception ex)
            {
                throw new OException(Resources.GetTotalPriceFail, ex, false);
            }
        }

        /// <summary>
        /// 根据券的代码、全价、交收日期、利率类型获取净价
        /// </summary>
        /// <param name="reportCode">券的代码</param>
        /// <param name="liquidateDate">交收日期</param>
        /// <param name="fullPrice">全价</param>
        /// <param name="yieldType">利率类型</param>
        /// <returns>净价信息</returns>
        public double CalcYield(string reportCode, int marketNo, int settleDate, double fullPrice, char yieldType)
        {
            // The reverse lookup: full price and settle date in, MatureYield out. Null handling
            // and wrapping follow CalcTotalPrice, with GetYieldFail as the message.
            LSINPUT_基础信息_债券到期收益率获取 req = new LSINPUT_基础信息_债券到期收益率获取()
            {
                LiquidateDate = settleDate,
                ReportCode = reportCode,
                FullPrice = fullPrice,
                YieldRateType = yieldType,
                MarketNo = marketNo
            };
            try
            {
                var result = GContext.Get<LSController>().LS_基础信息_债券到期收益率获取.Call(req,
                                                                                   GContext.Get<IAppSession>().
                                                                                       CompanyId);
                if (null == result)
                {
                    // Caught by the catch below and rewrapped, so the NullReturn text ends up as
                    // the inner exception.
                    throw new OException(Resources.GetYieldFail, Resources.NullReturn, false);
                }

                // The field read is MatureYield, whatever the method's summary calls it.
                return result.MatureYield;
            }
            catch (Exception ex)
            {
                throw new OException(Resources.GetYieldFail, ex, false);
            }
        }

        /// <summary>
        /// 根据券的代码、全价、交收日期、利率类型获取净价（交易用）
        /// </summary>
        /// <param name="reportCode">券的代码</param>
        /// <param name="marketNo">市场</param>
        /// <param name="settleDate">交收日期</param>
        /// <param name="fullPrice">全价</param>
        /// <param name="yieldType">利率类型</param>
        /// <returns>净价信息</returns>
        public static double CalcYieldForTrade(string reportCode, int marketNo, int settleDate, double fullPrice, char yieldType)
        {
            // Static copy of CalcYield, with the same request fields and the same double wrapping
            // on a null reply.
            LSINPUT_基础信息_债券到期收益率获取 req = new LSINPUT_基础信息_债券到期收益率获取()
            {
                LiquidateDate = settleDate,
                ReportCode = reportCode,
                FullPrice = fullPrice,
                YieldRateType = yieldType,
                MarketNo = marketNo
            };
            try
            {
                var result = GContext.Get<LSController>().LS_基础信息_债券到期收益率获取.Call(req,
                                                                                   GContext.Get<IAppSession>().
                                                                                       CompanyId);
                if (null == result)
                {
                    throw new OException(Resources.GetYieldFail, Resources.NullReturn, false);
                }

                return result.MatureYield;
            }
            catch (Exception ex)
            {
                throw new OException(Resources.GetYieldFail, ex, false);
            }
        }

        /// <summary>
        /// 获取下个交易日
        /// </summary>
        /// <param name="currentDate">当前日</param>
        /// <param name="n">天数</param>
        /// <returns></returns>
        public int GetNextTradeDate(int currentDate, int n)
        {
            // The market is fixed at 1 whatever market the caller works in, so that market's trade
            // calendar alone decides the result. currentDate goes in as BusinessDate and n as
            // DayCount.
            LSINPUT_系统类_下N个交易日获取 req = new LSINPUT_系统类_下N个交易日获取()
            {
                BusinessDate = currentDate,
                DayCount = n,
                MarketNo = 1,
            };
            try
            {
                var result = GContext.Get<LSController>().LS_系统类_下N个交易日获取.Call(req,
                                                                                   GContext.Get<IAppSession>().
                                                                                       CompanyId);
                // A null reply throws inside the try and is rewrapped by the catch, so every
                // failure surfaces as GetTradeDayError.
                if (null == result)
                {
                    throw new OException(Resources.GetTradeDayError, Resources.NullReturn, false);
                }

                // The trade date comes back in the service's integer date form, not as a DateTime.
                return result.TradeDate;
            }
            catch (Exception ex)
            {
                throw new OException(Resources.GetTradeDayError, ex, false);
            }
        }

        /// <summary>
        /// 获取下个交易日（交易用）
        /// </summary>
        /// <param name="currentDate">当前日</param>
        /// <param name="n">天数</param>
        /// <returns></returns>
        public static int GetNextTradeDateForTrade(int currentDate, int n)
        {
            // Static copy of GetNextTradeDate, also fixed to market 1.
            LSINPUT_系统类_下N个交易日获取 req = new LSINPUT_系统类_下N个交易日获取()
            {
                BusinessDate = currentDate,
                DayCount = n,
                MarketNo = 1,
            };
            try
            {
                var result = GContext.Get<LSController>().LS_系统类_下N个交易日获取.Call(req,
                                                                                   GContext.Get<IAppSession>().
                                                                                       CompanyId);
                if (null == result)
                {
                    throw new OException(Resources.GetTradeDayError, Resources.NullReturn, false);
                }

                return result.TradeDate;
            }
            catch (Exception ex)
            {
                throw new OException(Resources.GetTradeDayError, ex, false);
            }
        }

        /// <summary>
        /// 根据可用数量替换款项数量
        /// </summary>
        /// <param name="req"></param>
        /// <param name="avaAmount"></param>
        public EnAmountOut CanBuyGet(EnAmountIn req)
        {
            // Builds a one-row availability query from req. InvestType is fixed at '1', and the
            // caller's price goes into InsPrice.
            var input = new LSINPUT_沪深公共_指令可用数量查询();
            var data1 = new hspub_insavailable_in()
            {
                AssetId = req.AssetId,
                EntrustDirection = req.EntrustDirection,
                FundId = req.FundId,
                InsPrice = req.Price,
                MarketNo = req.MarketNo,
                ReportCode = req.ReportCode,
                InvestType = '1',
                CombiId = req.CombiId
            };
            input.HspubInsavailableIn.Add(data1);
            // Sent with -1 as the second argument. No try/catch, so service errors reach the
            // caller unwrapped.
            LSOUTPUT_沪深公共_指令可用数量查询 output=
                GContext.Get<LSControllerEQ>().LS_沪深公共_指令可用数量查询.Call(input,-1);
            EnAmountOut enTempAmountOut = new EnAmountOut();
            if (null != output)
            {
                // Only the first return row is read. The available amount passes through
                // InsComm.ConvertNumber in RoundMode.Floor before it is stored.
                enTempAmountOut.MarketNo = req.MarketNo;
                enTempAmountOut.StockCodeEx = output.HspubInsenableamountreturnOut[0].ReportCode;
                enTempAmountOut.AvailableAmount=
                    InsComm.ConvertNumber(
                       output.HspubInsenableamountreturnOut[0].AvailableAmount,RoundMode.Floor);
                // The current holding comes from the client spot-position cache, not from this
                // reply. The first cached entry for the asset, code and market is used and cast to
                // long, and a null or empty list gives 0.
                var spotlist = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotPosition.Get2(req.AssetId, req.ReportCode,
                                                                                    req.MarketNo);
                if (spotlist != null &&spotlist.Count > 0)
                {
                    enTempAmountOut.CurrentAmount = (long)spotlist[0].CurrentAmount;
                }
                else
                {
                    enTempAmountOut.CurrentAmount = 0;
                }
            }
            else
            {
                // A null reply yields a zero-filled result with an empty code but the caller's
                // market, so callers always receive an object.
                enTempAmountOut.MarketNo = req.MarketNo;
                enTempAmountOut.StockCodeEx = string.Empty;
                enTempAmountOut.AvailableAmount = 0;
                enTempAmountOut.CurrentAmount = 0;
            }

            return enTempAmountOut;
        }

        /// <summary>
        /// 获取麦氏久期
        /// </summary>
        /// <param name="ReportCode"></param>
        /// <param name="tradeUnit"></param>
        /// <returns></returns>
        public double GetMsMaturity(string reportCode, int marketNo)
        {
            // A null or empty code returns 0 without contacting the service, so 0 can mean either
            // no code or a zero duration.
            if (string.IsNullOrEmpty(reportCode))
            {
                return 0;
            }
            var req = new LSINPUT_基础信息_麦氏久期获取();
            req.ReportCode = reportCode;
            req.MarketNo = marketNo;
            try
            {
                // Sent under the session company id. A null reply is thrown inside the try and
                // rewrapped as GetMaxwellError by the catch.
                var result = GContext.Get<LSController>().LS_基础信息_麦氏久期获取.Call(req,
                                                                                    GContext.Get<IAppSession>().
                                                                                        CompanyId);
                if (null == result)
                {
                    throw new OException(Resources.GetMaxwellError, Resources.NullReturn, false);
                }
                // MsMaturity is returned exactly as the service gives it.
                return result.MsMaturity;
            }
            catch (Exception ex)
            {
                throw new OException(Resources.GetMaxwellError, ex, false);
            }
        }

        /// <summary>
        /// 获取应计利息
        /// </summary>
        /// <param name="reportCode"></param>
        /// <param name="marketNo"></param>
        /// <param name="settleDate"></param>
        /// <returns></returns>
        public double GetAssureInterest(string reportCode, int marketNo, int settleDate)
        {
            // A null or empty code short-circuits to 0 before any request is built.
            if (string.IsNullOrEmpty(reportCode))
            {
                return 0;
            }
            var req = new LSINPUT_基础信息_债券应计利息获取();
            // The settle date goes in as LiquidateDate, so the interest is accrued to that date.
            req.LiquidateDate = settleDate;
            req.ReportCode = reportCode;
            req.MarketNo = marketNo;
            try
            {
                var result = GContext.Get<LSController>().LS_基础信息_债券应计利息获取.Call(req,
                                                                                    GContext.Get<IAppSession>().
                                                                                        CompanyId);
                // Thrown inside the try, so the catch wraps it again under GetInterestError.
                if (null == result)
                {
                    throw new OException(Resources.GetInterestError, Resources.NullReturn, false);
                }

                // Intr is the accrued-interest value from the reply, returned without rounding.
                return result.Intr;
            }
            catch (Exception ex)
            {
                throw new OException(Resources.GetInterestError, ex, false);
            }
        }

        /// <summary>
        /// 获取应计利息（交易用）
        /// </summary>
        /// <param name="reportCode"></param>
        /// <param name="marketNo"></param>
        /// <param name="settleDate"></param>
        /// <returns></returns>
        public static double GetAssureInterestForTrade(string reportCode, int marketNo, int settleDate)
        {
            // Static copy of GetAssureInterest with the same short-circuit and wrapping.
            if (string.IsNullOrEmpty(reportCode))
            {
                return 0;
            }
            var req = new LSINPUT_基础信息_债券应计利息获取();
            req.LiquidateDate = settleDate;
            req.ReportCode = reportCode;
            req.MarketNo = marketNo;
            try
            {
                var result = GContext.Get<LSController>().LS_基础信息_债券应计利息获取.Call(req,
                                                                                    GContext.Get<IAppSession>().
                                                                                        CompanyId);
                if (null == result)
                {
                    throw new OException(Resources.GetInterestError, Resources.NullReturn, false);
                }

                return result.Intr;
            }
            catch (Exception ex)
            {
                throw new OException(Resources.GetInterestError, ex, false);
            }
        }

        /// <summary>
        /// Returns the previous close price from the security-information service. Only the exact
        /// empty string returns 0 early; a null code is passed on to the service. Service
        /// exceptions are wrapped with FailToGetDebtValue. A null reply is checked outside the try,
        /// so it returns 0 instead of throwing.
        /// </summary>
        public double GetDebtValue(string reportCode, int marketNo)
        {
            if (reportCode == "")
            {
                return 0;
            }
            LSINPUT_基础信息_证券信息获取 LSINPUT = new LSINPUT_基础信息_证券信息获取();
            LSINPUT.ReportCode = reportCode;
            LSINPUT.MarketNo = marketNo;
            LSOUTPUT_基础信息_证券信息获取 LSOUTPUT;
            try
            {
                // Sent with -1 as the second argument, like stockInfoGet, which uses the same
                // service.
                LSOUTPUT = GContext.Get<LSController>().LS_基础信息_证券信息获取.Call(LSINPUT, -1);
            }
            catch(Exception ex)
            {
                throw new OException(Resources.FailToGetDebtValue,ex,false);
            }
            if (LSOUTPUT == null)
            {
                return 0;
            }
            // YesterdayClosePrice is returned even when it is 0. Unlike PriceGet, there is no
            // fallback to another price.
            return LSOUTPUT.YesterdayClosePrice;
        }

        /// <summary>
        /// 新增交易对手联系人
        /// </summary>
        public void AddRivalTrader(LinkInfoRecord args)
        {
            // Copies the contact fields from LinkInfoRecord and adds the session company id. Phone
            // maps to PhoneNo and LinkManName maps to Linkman.
            var req = new LSINPUT_基础信息_交易对手联系人新增();
            req.PhoneNo = args.Phone;
            req.CompanyId = GContext.Get<IAppSession>().CompanyId;
            req.Address = args.Address;
            req.Email = args.Email;
            req.FaxNo = args.FaxNo;
            req.Linkman = args.LinkManName;
            req.RivalCode = args.RivalCode;
            try
            {
                // The reply is discarded, so the only sign of success is that no exception was
                // thrown. Failures are wrapped with eq002623.
                GContext.Get<LSController>().LS_基础信息_交易对手联系人新增.Call(req,-1);
            }
            catch (Exception exception)
            {
                throw new OException(EquityCommRes.eq002623, exception, false);
            }
        }

        /// <summary>
        /// 修改交易对手联系人
        /// </summary>
        /// <param name="args"></param>
        public void ModifyRivalTrader(LinkInfoRecord args)
        {
            // Same field mapping as AddRivalTrader, plus ContactId, which picks the contact record
            // to change.
            var req = new LSINPUT_基础信息_交易对手联系人修改();
            req.PhoneNo = args.Phone;
            req.CompanyId = GContext.Get<IAppSession>().CompanyId;
            req.Address = args.Address;
            req.Email = args.Email;
            req.FaxNo = args.FaxNo;
            req.Linkman = args.LinkManName;
            req.RivalCode = args.RivalCode;
            req.ContactId = args.ContactId;
            try
            {
                // The reply is ignored, and failures are wrapped with eq002632.
                GContext.Get<LSController>().LS_基础信息_交易对手联系人修改.Call(req,-1);
            }
            catch (Exception exception)
            {
                throw new OException(EquityCommRes.eq002632, exception, false);
            }
        }

        /// <summary>
        /// 删除交易对手联系人
        /// </summary>
        /// <param name="args"></param>
        public void DeleteRivalTrader(RivalTraderEntity args)
        {
            // Deletion needs only the contact id and the session company id; the other
            // RivalTraderEntity fields are not sent.
            var req = new LSINPUT_基础信息_交易对手联系人删除();
            req.ContactId = args.ContactId;
            req.CompanyId = GContext.Get<IAppSession>().CompanyId;
            try
            {
                // The reply is ignored, and any failure becomes an OException with eq002643.
                GContext.Get<LSController>().LS_基础信息_交易对手联系人删除.Call(req,-1);
            }
            catch (Exception exception)
            {
                throw new OException(EquityCommRes.eq002643, exception, false);
            }
        }
        /// <summary>
        /// 交易可用数量获取
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public EnAmountOut GetTradeAvailbleAmount(EnAmountIn req)
        {
            // The trade-side version of CanBuyGet. No price or invest type is sent, and
            // StockEnableAmount from the first return row is floored through
            // InsComm.ConvertNumber. Current holding and null-reply handling are the same as
            // CanBuyGet.
            var input = new LSINPUT_沪深公共_交易可用数量查询();
            var data1 = new hspub_jyspotenableamountin()
            {
                AssetId = req.AssetId,
                EntrustDirection = req.EntrustDirection,
                FundId = req.FundId,
                MarketNo = req.MarketNo,
                ReportCode = req.ReportCode,
                CombiId = req.CombiId
            };
            input.HspubJyspotenableamountin.Add(data1);
            // Sent with -1 and not wrapped, so service errors reach the caller as raised.
            LSOUTPUT_沪深公共_交易可用数量查询 output =
                GContext.Get<LSControllerEQ>().LS_沪深公共_交易可用数量查询.Call(input, -1);
            EnAmountOut enTempAmountOut = new EnAmountOut();
            if (null != output)
            {
                enTempAmountOut.MarketNo = req.MarketNo;
                enTempAmountOut.StockCodeEx = output.HspubJyspotenableamountOut[0].ReportCode;
                enTempAmountOut.AvailableAmount =
                    InsComm.ConvertNumber(
                       output.HspubJyspotenableamountOut[0].StockEnableAmount, RoundMode.Floor);
                // The holding again comes from the spot-position cache: the first entry is cast to
                // long, and no entries gives 0.
                var spotlist = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotPosition.Get2(req.AssetId, req.ReportCode,
                                                                                    req.MarketNo);
                if (spotlist != null && spotlist.Count > 0)
                {
                    enTempAmountOut.CurrentAmount = (long)spotlist[0].CurrentAmount;
                }
                else
                {
                    enTempAmountOut.CurrentAmount = 0;
                }
            }
            else
            {
                enTempAmountOut.MarketNo = req.MarketNo;
                enTempAmountOut.StockCodeEx = string.Empty;
                enTempAmountOut.AvailableAmount = 0;
                enTempAmountOut.CurrentAmount = 0;
            }

            return enTempAmountOut;
        }
        /// <summary>
        /// Builds and sends one investment-advice order row. Counterparty code, linkman and phone
        /// come from the client cache and become empty strings when the cache has no entry. InsId
        /// and InsStockId are always 0, and ThirdRemark depends on isAdviceDecide. The method sends
        /// once and returns the raw reply; riskWarningInteractive is passed through unchanged, with
        /// no prompt loop here.
        /// </summary>
        public LSOUTPUT_固定收益_固定收益投资建议委托 FixedAdviceOrder(SingleTradeOrderEntity tradeOrderEntity, bool isAdviceDecide, char riskWarningInteractive)
        {
            // Cache lookups by counterparty number and contact id. Either may return null; the row
            // builder checks for that before reading fields.
            var rivalEntity = GContext.Get<BRITEREX.Cache.IClientCacheReader>().TradeRival.GetPK(tradeOrderEntity.TradeRivalNo);
            var rivalLinkManEntity = GContext.Get<BRITEREX.Cache.IClientCacheReader>().TradeRivalLinkman.GetPK(tradeOrderEntity.ContactId, false);
            var req = new LSINPUT_固定收益_固定收益投资建议委托();
            req.RiskWarningInteractive = riskWarningInteractive;
            // For StockTypeId 11 the amount is sent unchanged. Otherwise it is multiplied by 100
            // when AmountUnit equals eq001276 and by 10 for any other unit, so 5 becomes 500 or
            // 50. The price is the total price for StockTypeId 11 or for entrust directions 10 and
            // 11; otherwise it is the net price when IsSupportNetPrice is true, else the total
            // price. EntrustPriceType takes GoalType's first character, so GoalType must not be
            // empty.
            req.HsfixEntrustorder.Add(new hsfix_entrustorder
            {
                AssetId = tradeOrderEntity.AssetId,
                CombiId = tradeOrderEntity.CombiId,
                EntrustDirection = tradeOrderEntity.EntrustDirection,
                EngagedNo = tradeOrderEntity.AgreenmentNO,
                FundId = tradeOrderEntity.FundId,
                EntrustAmount =
                        (tradeOrderEntity.StockTypeId == 11)
                        ? tradeOrderEntity.EntrustAmount
                        : ((tradeOrderEntity.AmountUnit == EquityCommRes.eq001276)
                            ? tradeOrderEntity.EntrustAmount * 100
                            : tradeOrderEntity.EntrustAmount * 10),
                EntrustBalance = tradeOrderEntity.EntrustNetBalance,
                EntrustPrice = (tradeOrderEntity.StockTypeId == 11)
                        ? tradeOrderEntity.EntrustTotalPrice
                        : ((tradeOrderEntity.EntrustDirection == 10 || tradeOrderEntity.EntrustDirection == 11)
                            ? tradeOrderEntity.EntrustTotalPrice
                            : ((tradeOrderEntity.IsSupportNetPrice == true)
                                ? tradeOrderEntity.EntrustNetPrice
                                : tradeOrderEntity.EntrustTotalPrice)),
                MarketNo = tradeOrderEntity.MarketNo,
                ReportCode = tradeOrderEntity.StockCode,
                ContactId = tradeOrderEntity.ContactId,
                TradeRivalNo = tradeOrderEntity.TradeRivalNo,
                RivalCompanycode = rivalEntity == null ? "" : rivalEntity.RivalCode,
                Linkman = rivalLinkManEntity == null ? "" : rivalLinkManEntity.Linkman,
                PhoneNo = rivalLinkManEntity == null ? "" : rivalLinkManEntity.PhoneNo,
                ThirdRemark = isAdviceDecide==true?"投资建议T+0":"投资建议T+1",
                RivalSeat = tradeOrderEntity.OpponentSeat,
                ClearSpeed = tradeOrderEntity.ClearSpeed,
                RivalTradercode = tradeOrderEntity.OpponentNo,
                EntrustPriceType=tradeOrderEntity.GoalType[0],
                InsId = 0,
                InsStockId = 0,
                CustomOrderNo = tradeOrderEntity.CustomOrderNo
            });
            LSOUTPUT_固定收益_固定收益投资建议委托 result = new LSOUTPUT_固定收益_固定收益投资建议委托();
            try
            {
                // Sent under the operator's company id. Any failure is rewrapped with eq002884,
                // and the placeholder output above is returned only if the call itself returns it.
                result = GContext.Get<LSControllerEQ>().LS_固定收益_固定收益投资建议委托.Call(req, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
            }
            catch (Exception exception)
            {
                throw new OException(EquityCommRes.eq002884, exception, true);
            }
            return result;
        }
        /// <summary>
        /// Same amount, price and counterparty rules as FixedAdviceOrder, sent to the plain order
        /// service. InsId and InsStockId come from the entity, and ThirdRemark depends on whether
        /// InsId is 0, so orders linked to an instruction get a different remark from free-standing
        /// ones.
        /// </summary>
        public LSOUTPUT_固定收益_固定收益委托下达 FixedOrder(SingleTradeOrderEntity tradeOrderEntity, char riskWarningInteractive)
        {
            var rivalEntity = GContext.Get<BRITEREX.Cache.IClientCacheReader>().TradeRival.GetPK(tradeOrderEntity.TradeRivalNo);
            var rivalLinkManEntity = GContext.Get<BRITEREX.Cache.IClientCacheReader>().TradeRivalLinkman.GetPK(tradeOrderEntity.ContactId, false);
            var req = new LSINPUT_固定收益_固定收益委托下达();
            // The risk-warning flag is the caller's choice. This method sends once and returns the
            // raw reply, so any resend with another flag happens outside it.
            req.RiskWarningInteractive = riskWarningInteractive;
            req.HsfixEntrustorder.Add(new hsfix_entrustorder
            {
                AssetId = tradeOrderEntity.AssetId,
                CombiId = tradeOrderEntity.CombiId,
                EntrustDirection = tradeOrderEntity.EntrustDirection,
                EngagedNo = tradeOrderEntity.AgreenmentNO,
                FundId = tradeOrderEntity.FundId,
                EntrustAmount =
                        (tradeOrderEntity.StockTypeId == 11)
                        ? tradeOrderEntity.EntrustAmount
                        : ((tradeOrderEntity.AmountUnit == EquityCommRes.eq001276)
                            ? tradeOrderEntity.EntrustAmount * 100
                            : tradeOrderEntity.EntrustAmount * 10),
                EntrustBalance = tradeOrderEntity.EntrustNetBalance,
                EntrustPrice = (tradeOrderEntity.StockTypeId == 11)
                        ? tradeOrderEntity.EntrustTotalPrice
                        : ((tradeOrderEntity.EntrustDirection == 10 || tradeOrderEntity.EntrustDirection == 11)
                            ? tradeOrderEntity.EntrustTotalPrice
                            : ((tradeOrderEntity.IsSupportNetPrice == true)
                                ? tradeOrderEntity.EntrustNetPrice
                                : tradeOrderEntity.EntrustTotalPrice)),
                MarketNo = tradeOrderEntity.MarketNo,
                ReportCode = tradeOrderEntity.StockCode,
                ContactId = tradeOrderEntity.ContactId,
                TradeRivalNo = tradeOrderEntity.TradeRivalNo,
                RivalCompanycode = rivalEntity == null ? "" : rivalEntity.RivalCode,
                Linkman = rivalLinkManEntity == null ? "" : rivalLinkManEntity.Linkman,
                PhoneNo = rivalLinkManEntity == null ? "" : rivalLinkManEntity.PhoneNo,
                ThirdRemark = tradeOrderEntity.InsId == 0 ? "TA交易T+1" : "TA交易T+0",
                RivalSeat = tradeOrderEntity.OpponentSeat,
                ClearSpeed = tradeOrderEntity.ClearSpeed,
                RivalTradercode = tradeOrderEntity.OpponentNo,
                EntrustPriceType = tradeOrderEntity.GoalType[0],
                InsId = tradeOrderEntity.InsId,
                InsStockId = tradeOrderEntity.InsStockId,
                CustomOrderNo = tradeOrderEntity.CustomOrderNo
            });
            LSOUTPUT_固定收益_固定收益委托下达 result = new LSOUTPUT_固定收益_固定收益委托下达();
            try
            {
                // Failures are rewrapped with eq002924.
                result = GContext.Get<LSControllerEQ>().LS_固定收益_固定收益委托下达.Call(req, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
            }
            catch (Exception exception)
            {
                throw new OException(EquityCommRes.eq002924, exception, true);
            }
            return result;
        }
        /// <summary>
        /// 根据委托序列号撤单
        /// </summary>
        /// <param name="list"></param>
        public LSOUTPUT_沪深公共_按委托序号撤单 EntrustCancel(List<int> list)
        {
            // One row per entrust serial number, in list order. An empty list still sends a
            // request, with no rows.
            var req = new LSINPUT_沪深公共_按委托序号撤单();
            foreach (int it in list)
            {
                var data1 = new qypub_osecupubserialno
                {
                    EntrustSerialNo = it
                };
                req.QypubOsecupubserialno.Add(data1);
            }
            // Sent under the operator's company id. The reply is returned raw and errors are not
            // wrapped.
            LSOUTPUT_沪深公共_按委托序号撤单 output =
                               GContext.Get<LSControllerEQ>().LS_沪深公共_按委托序号撤单.Call(req,
                                                                                                      GContext.Get<
                                                                                                          IAppSession>().
                                                                                                          OperatorInfo.
                                                                                                          CompanyId);
            return output;

        }

        /// <summary>
        /// 根据委托序列号撤单-投资建议
        /// </summary>
        /// <param name="list"></param>
        public LSOUTPUT_沪深公共_投资建议按委托序号撤单 AdviceEntrustCancel(List<int> list)
        {
            // Same row building as EntrustCancel, but sent to the investment-advice cancel
            // service.
            var req = new LSINPUT_沪深公共_投资建议按委托序号撤单();
            foreach (int it in list)
            {
                var data1 = new qypub_osecupubserialno
                {
                    EntrustSerialNo = it
                };
                req.QypubOsecupubserialno.Add(data1);
            }
            // After this call the AdviseStock cache is reloaded from the server through ICacheInfo
            // before the output is returned. The reload happens on every cancel, whatever the
            // reply reports.
            LSOUTPUT_沪深公共_投资建议按委托序号撤单 output =
                               GContext.Get<LSControllerEQ>().LS_沪深公共_投资建议按委托序号撤单.Call(req,
                                                                                                                GContext.Get
                                                                                                                    <
                                                                                                                    IAppSession>
                                                                                                                    ().
                                                                                                                    OperatorInfo.
                                                                                                                    CompanyId);
            (GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().AdviseStock as ICacheInfo).RefreshFromServer();//重新刷新
            return output;

        }



        /// <summary>
        /// 批量查询发行人债券信息
        /// </summary>
        /// <param name="CompanyCode"></param>
        /// <param name="ReportCode"></param>
        public static LSOUTPUT_客户端缓存查询_同发行人债券信息查询 IssuerBondInfo(int MarketNO, string ReportCode)
        {
            // Queries the bonds that share an issuer with the given code and market, under the
            // operator's company id.
            LSINPUT_客户端缓存查询_同发行人债券信息查询 bondRelIssu = new LSINPUT_客户端缓存查询_同发行人债券信息查询();
            bondRelIssu.MarketNo = MarketNO;
            bondRelIssu.ReportCode = ReportCode;
            var companyId = GContext.Get<IAppSession>().OperatorInfo.CompanyId;
            LSOUTPUT_客户端缓存查询_同发行人债券信息查询 bondissueOutput = new LSOUTPUT_客户端缓存查询_同发行人债券信息查询();
            try
            {
                // The reply is returned unchanged. Only exceptions are handled, and they are
                // rewrapped with EQ002286.
                bondissueOutput = GContext.Get<LSControllerEQ>().LS_客户端缓存查询_同发行人债券信息查询.Call(bondRelIssu, companyId);
                return bondissueOutput;
            }
            catch (Exception ex)
            {
                throw new OException(EquityCommRes.EQ002286, ex, true);
            }
        }

        /// <summary>
        /// 获取询价商（清算速度）的信息
        /// </summary>
        /// <param name="MarketNO"></param>
        /// <param name="FixedCompanyCode"></param>
        /// <returns></returns>
        public static LSOUTPUT_权益缓存查询_债券交易商模糊缓存加载 BondFixedCode(int MarketNO, string KeyWord)
        {
            // One keyword row for a fuzzy search of bond dealers in the given market.
            // GetCompanyNameByCode builds the same request but sends -1 instead of the company id.
            var req = new LSINPUT_权益缓存查询_债券交易商模糊缓存加载();
            var data1 = new qypub_bondcamcache_in()
            {
                Keyword = KeyWord,
                MarketNo = MarketNO
            };
            req.QypubBondcamcacheIn.Add(data1);
            var companyId = GContext.Get<IAppSession>().OperatorInfo.CompanyId;
            LSOUTPUT_权益缓存查询_债券交易商模糊缓存加载 output = new LSOUTPUT_权益缓存查询_债券交易商模糊缓存加载();
            try
            {
                // Failures are rewrapped with EQ002312. A null reply is returned as null.
                output = GContext.Get<LSControllerEQ>().LS_权益缓存查询_债券交易商模糊缓存加载.Call(req,
                                                                                                      companyId);
            }
            catch (Exception exception)
            {
                throw new OException(EquityCommRes.EQ002312, exception,true);
            }
           
            return output;
        }

        /// <summary>
        /// 获取询价商（清算速度）交易员的信息
        /// </summary>
        /// <param name="MarketNO"></param>
        /// <param name="FixedCompanyCode"></param>
        /// <returns></returns>
        public static LSOUTPUT_权益缓存查询_债券交易员缓存加载 BondTraderInfo(int MarketNO,string FixedCompanyCode)
        {
            // Loads the trader rows for one dealer code and market. GetTraderNameByCompanyCode
            // filters these rows by trader code.
            var req = new LSINPUT_权益缓存查询_债券交易员缓存加载();
            var data1 = new qypub_bondtrader_in()
            {
                MarketNo=MarketNO,
                FixedCompanyCode=FixedCompanyCode
            };
            req.QypubBondtraderIn.Add(data1);
            var companyId = GContext.Get<IAppSession>().OperatorInfo.CompanyId;
            LSOUTPUT_权益缓存查询_债券交易员缓存加载 output = new LSOUTPUT_权益缓存查询_债券交易员缓存加载();
            try
            {
                // Failures become OException with EQ002344. GetTraderNameByCompanyCode catches and
                // logs them.
                output = GContext.Get<LSControllerEQ>().LS_权益缓存查询_债券交易员缓存加载.Call(req,
                                                                                                      companyId);
            }
            catch (Exception exception)
            {
                throw new OException(EquityCommRes.EQ002344, exception, true);
            }

            return output;
        }

        /// <summary>
        /// 获取询价商的结算速度的交易主体信息
        /// </summary>
        /// <param name="MarketNO"></param>
        /// <param name="FixedCompanyCode"></param>
        /// <returns></returns>
        public static LSOUTPUT_权益缓存查询_债券交易主体缓存加载 BondInvestor(int MarketNO, string FixedCompanyCode)
        {
            // Loads the trading-party rows for one dealer code and market.
            // GetTradeSubjectByCompanyCode picks one row from them.
            var req = new LSINPUT_权益缓存查询_债券交易主体缓存加载();
            var data1 = new qypub_bondinvestor_in()
            {
                MarketNo = MarketNO,
                FixedCompanyCode = FixedCompanyCode
            };
            req.QypubBondinvestorIn.Add(data1);
            var companyId = GContext.Get<IAppSession>().OperatorInfo.CompanyId;
            LSOUTPUT_权益缓存查询_债券交易主体缓存加载 output = new LSOUTPUT_权益缓存查询_债券交易主体缓存加载();
            try
            {
                // Failures become OException with EQ002370, which GetTradeSubjectByCompanyCode
                // catches and logs.
                output = GContext.Get<LSControllerEQ>().LS_权益缓存查询_债券交易主体缓存加载.Call(req,
                                                                                                      companyId);
            }
            catch (Exception exception)
            {
                throw new OException(EquityCommRes.EQ002370, exception, true);
            }

            return output;
        }

        /// <summary>
        /// NEW:新债交易（发行申购）指令下达
        /// </summary>
        /// <param name="args"></param>
        /// <param name="isImplement"></param>
        /// <returns></returns>
        public static LSOUTPUT_新债交易_指令批量下达 FixedNewInsOrder(SingleInsOrderEntity entity, IsImplement isImplement, IsAvailableWarningHandle isAvailableWarning)
        {
            //请求条件设置--start
            var req = new LSINPUT_新债交易_指令批量下达();
            // Single-row request. Here the availability retry resets RiskWarningInteractive
            // instead of an enable flag, and a refused warning, a null reply and a refused risk
            // prompt all return null.
            req.RiskWarningInteractive = '1';
            req.InsPriority=entity.InsPriority;
            newsecubond_direct nsdirect = new newsecubond_direct();
            nsdirect.AssetId = entity.AssetId;
            nsdirect.CombiId = entity.CombiId;
            nsdirect.EntrustDirection = entity.EntrustDirection;
            nsdirect.FundId = entity.FundId;
            // The amount is multiplied by 100 when AmountUnit is eq001276 and sent unchanged
            // otherwise, so 3 becomes 300. The same scaling appears in getInstrTargetValue and in
            // the RuleInfo below, so all three must change together.
            nsdirect.InsAmount = entity.AmountUnit == EquityCommRes.eq001276 ? entity.InsAmount * 100 : entity.InsAmount;
            nsdirect.InsBeginDate = entity.BeginDate;
            nsdirect.InsEndDate = entity.DueDate;
            nsdirect.InsPrice = entity.IsSupportNetPrice ? entity.InsNetPrice : entity.InsTotalPrice;  //忽略值读取净家/全价
            // InsTargetType is GoalType converted to a char. InstrTargetValue is chosen from the
            // same GoalType by getInstrTargetValue: amount, net balance or rate.
            nsdirect.InsTargetType =Convert.ToChar(entity.GoalType);
            nsdirect.InstrTargetValue = getInstrTargetValue(entity);
            nsdirect.InvestType = '1';
            nsdirect.MarketNo = entity.MarketNo;
            ((LSParamBase)nsdirect).MenuIdOp = 58;//操作菜单为“发行申购”
            // CustomOrderNo and OperFlag are set only outside deal-declare mode. OperFlag is
            // EQ002332 as a char when entity.OperFlag is true, and EQ000400 as a char otherwise.
            if (entity.IsDealDeclareMode==false)
            {
                nsdirect.CustomOrderNo = entity.OrderNum;
                nsdirect.OperFlag =entity.OperFlag==true?Convert.ToChar(EquityCommRes.EQ002332):Convert.ToChar(EquityCommRes.EQ000400);
            }
            nsdirect.Remark = entity.Remark;
            nsdirect.ReportCode = entity.StockCode;
            nsdirect.RivalCompanycode = entity.RivalCompanycode;
            nsdirect.RivalTradeParty = entity.RivalTradeParty;
            nsdirect.RivalTradercode = entity.RivalTradercode;
            // TradeType 0 becomes -1 and every other value passes through, so 2 stays 2 and 0
            // itself is never sent.
            nsdirect.SzBondTradeMethod = entity.TradeType == 0 ? -1 : entity.TradeType;//-1:无限制（默认） 0：匿名点击成交（询价）1：请求报价（竞买）2：意向报价（定价）
            nsdirect.TradeOperator = entity.TradeOperator;
            nsdirect.EngagedNo = entity.AgreenmentNO;
            // The request holds exactly this one row, so the later checks of index 0 cover the
            // whole submission.
            req.NewsecubondDirect.Add(nsdirect);
            int companyId = GContext.Get<IAppSession>().OperatorInfo.CompanyId;
            LSOUTPUT_新债交易_指令批量下达 result = new LSOUTPUT_新债交易_指令批量下达();
            try
            {
                // Inside the try, so exceptions from all service calls and from both callbacks
                // come out as OException with EQ002398.
                result = GContext.Get<LSControllerEQ>().LS_新债交易_指令批量下达.Call(req, companyId);
                // Error numbers are read from the first deal-detail row. If the caller accepts the
                // availability warning, the same request is resent with RiskWarningInteractive
                // '0'.
                if (result.HsbondInsdealdetail[0].ErrorNo == 710002 || result.HsbondInsdealdetail[0].ErrorNo == 710013)
                {
                    if (CommFunc.OpenAvailableWarning() == true)
                    {
                        var temp = isAvailableWarning(result.HsbondInsdealdetail[0].ErrorInfo);
                        if (!temp)
                        {
                            return null;
                        }
                        else
                        {
                            req.RiskWarningInteractive='0';
                            result = GContext.Get<LSControllerEQ>().LS_新债交易_指令批量下达.Call(req, companyId);
                        }
                    }
                }
                if (null == result)
                {
                    return null;
                }
                // A '0' flag returns the reply as it is, without building rules.
                if (result.HsbondInsdealdetail[0].RiskWarningFlag == '0')
                {
                    return result;
                }
                //风控处理
                List<RuleInfo> ruleList = new List<RuleInfo>();
                // Only the first risk row becomes a RuleInfo. With no risk rows the callback still
                // runs, with an empty list. The amount is scaled as in the request, and the unit
                // text is the entity's own AmountUnit.
                if(result.HsbondInsriskdetail.Count>0)
                {
                    ruleList.Add(new RuleInfo
                    {
                        AssetID = entity.AssetId,
                        CalcValue = result.HsbondInsriskdetail[0].CalcValue,
                        CombiID = entity.CombiId,
                        CompareDirection = result.HsbondInsriskdetail[0].CompareDirection.ToString(),
                        EntrustAmount = entity.AmountUnit == EquityCommRes.eq001276 ? entity.InsAmount * 100 : entity.InsAmount,
                        EntrustDirection = entity.EntrustDirection,
                        EntrustPrice = entity.IsSupportNetPrice ? entity.InsNetPrice : entity.InsTotalPrice,
                        FundID = entity.FundId,
                        MarketNo = entity.MarketNo,
                        Remark = result.HsbondInsriskdetail[0].RemarkShort,
                        ReportCode = entity.StockCode,
                        RiskSerialNo = result.HsbondInsriskdetail[0].RiskSerialNo,
                        RuleID = result.HsbondInsriskdetail[0].RuleId,
                        RuleSummary = result.HsbondInsriskdetail[0].RuleSummary,
                        RuleType = result.HsbondInsriskdetail[0].RuleType,
                        SetValue = result.HsbondInsriskdetail[0].SetValue,
                        WarnOperation = result.HsbondInsriskdetail[0].WarnOperation,
                        EntrustAmountUnit = entity.AmountUnit,
                        EntrustPriceUnit = EquityCommRes.eq000013,
                        EntrustPriceCurrencyNo = EquityCommRes.eq002124,
                        DisplayUnit = result.HsbondInsriskdetail[0].DisplayUnit
                    });
                }
                // False returns null, the same value as a refused availability warning, so callers
                // cannot tell the two apart.
                bool isAirborne = isImplement(ruleList);
                if (!isAirborne)
                {
                    return null;
                }
                // Final send after approval. Its reply is returned even when null, and the row
                // list is emptied afterwards.
                req.RiskWarningInteractive = '0';
                result = GContext.Get<LSControllerEQ>().LS_新债交易_指令批量下达.Call(req, companyId);
                req.NewsecubondDirect.Clear();
                return result;
            }
            catch (Exception e)
            {
                throw new OException(EquityCommRes.EQ002398, e, true);
            }
        }

        /// <summary>
        /// 回购交易（非新质押式）指令下达
        /// </summary>
        /// <param name="args"></param>
        /// <param name="isImplement"></param>
        /// <returns></returns>
        public static LSOUTPUT_回购_指令批量下达 FixedNewInsOrder2(SingleInsOrderEntity entity, IsImplement isImplement, IsAvailableWarningHandle isAvailableWarning)
        {
            //请求条件设置--start
            var req = new LSINPUT_回购_指令批量下达();
            // Same flow as FixedNewInsOrder for the repo service. The remark gets a fixed suffix,
            // the amount appears only inside InstrTargetValue, and every refusal or null reply
            // returns null.
            req.InsPriority = entity.InsPriority;//智能字典优先级
            req.RiskWarningInteractive = '1';
            var data1 = new hsrepo_insdirect_inparam
            {
                AssetId = entity.AssetId,
                CombiId = entity.CombiId,
                EntrustDirection = entity.EntrustDirection,
                FundId = entity.FundId,
                InsBeginDate = entity.BeginDate,
                InsEndDate = entity.DueDate,
                InsPrice = entity.IsSupportNetPrice ? entity.InsNetPrice : entity.InsTotalPrice,
                InsTargetType =Convert.ToChar(entity.GoalType),
                InvestType='1',
                MarketNo = entity.MarketNo,
                Remark = entity.Remark + " TA交易",
                ReportCode = entity.StockCode,
                TradeOperator = entity.TradeOperator,
                InstrTargetValue = getInstrTargetValue(entity),
            };
            req.HsrepoInsdirectInparam.Add(data1);
            //请求条件设置--end
            int companyId = GContext.Get<IAppSession>().OperatorInfo.CompanyId;
            LSOUTPUT_回购_指令批量下达 result = new LSOUTPUT_回购_指令批量下达();
            try
            {
                result = GContext.Get<LSControllerEQ>().LS_回购_指令批量下达.Call(req, companyId);
                // The availability check reads the first repo detail row. The retry resets
                // RiskWarningInteractive on the same request.
                if (result.HsrepoInsdirectdeatilOut[0].ErrorNo == 710002 || result.HsrepoInsdirectdeatilOut[0].ErrorNo == 710013)
                {
                    if (CommFunc.OpenAvailableWarning() == true)
                    {
                        var temp = isAvailableWarning(result.HsrepoInsdirectdeatilOut[0].ErrorInfo);
                        if (!temp)
                        {
                            return null;
                        }
                        else
                        {
                            req.RiskWarningInteractive = '0';
                            result = GContext.Get<LSControllerEQ>().LS_回购_指令批量下达.Call(req, companyId);
                        }
                    }
                }
                if (null == result)
                {
                    return null;
                }
                // A '0' flag on the first detail row returns the raw reply with no rule prompt.
                if (result.HsrepoInsdirectdeatilOut[0].RiskWarningFlag == '0')
                {
                    return result;
                }
                //风控处理
                var ruleList = new List<RuleInfo>();
                // Only the first repo risk row is converted. EntrustAmount here is the unscaled
                // InsAmount, unlike the new-bond method. The unit text depends on direction,
                // eq000014 for directions 1 and 2 as in OrderConvertRule.
                if (result.ZlpubHgInsriskList.Count > 0)
                {

                    ruleList.Add(new RuleInfo
                    {
                        AssetID = entity.AssetId,
                        CalcValue = result.ZlpubHgInsriskList[0].CalcValue,
                        CombiID = entity.CombiId,
                        CompareDirection = result.ZlpubHgInsriskList[0].CompareDirection.ToString(),
                        EntrustAmount = entity.InsAmount,
                        EntrustDirection = entity.EntrustDirection,
                        EntrustPrice = entity.IsSupportNetPrice ? entity.InsNetPrice : entity.InsTotalPrice,
                        FundID = entity.FundId,
                        MarketNo = entity.MarketNo,
                        Remark = result.ZlpubHgInsriskList[0].RemarkShort,
                        ReportCode = entity.StockCode,
                        RiskSerialNo = result.ZlpubHgInsriskList[0].RiskSerialNo,
                        RuleID = result.ZlpubHgInsriskList[0].RuleId,
                        RuleSummary = result.ZlpubHgInsriskList[0].RuleSummary,
                        RuleType = result.ZlpubHgInsriskList[0].RuleType,
                        SetValue = result.ZlpubHgInsriskList[0].SetValue,
                        WarnOperation = result.ZlpubHgInsriskList[0].WarnOperation,
                        EntrustAmountUnit = entity.EntrustDirection == 1 || entity.EntrustDirection == 2 ? EquityCommRes.eq000014 : EquityCommRes.eq002299,
                        EntrustPriceUnit = EquityCommRes.eq000013,
                        EntrustPriceCurrencyNo = EquityCommRes.eq002124,
                        DisplayUnit = result.ZlpubHgInsriskList[0].DisplayUnit
                    });
                }

                bool isAirborne = isImplement(ruleList);
                if (!isAirborne)
                {
                    return null;
                }
                // Final send after approval. The reply is returned even when null, and exceptions
                // are wrapped with EQ002398.
                req.RiskWarningInteractive = '0';
                result = GContext.Get<LSControllerEQ>().LS_回购_指令批量下达.Call(req, companyId);
                req.HsrepoInsdirectInparam.Clear();
                return result;
            }
            catch (Exception e)
            {
                throw new OException(EquityCommRes.EQ002398, e, true);
            }
        }

        //获取指令输入的指令目标值
        public static double getInstrTargetValue(SingleInsOrderEntity orderIn)
        {
            // Picks the value by GoalType. eq000400 gives the amount, multiplied by 100 when
            // AmountUnit is eq001276, so 4 becomes 400. eq001338 gives InsNetBalance. EQ000262,
            // EQ000268, EQ000274 and EQ000280 all give GoalRate. Any other GoalType leaves the
            // result at 0.
            double result = 0;
            switch (orderIn.GoalType)
            {
                case EquityCommRes.eq000400:
                    result = orderIn.AmountUnit == EquityCommRes.eq001276 ? orderIn.InsAmount * 100 : orderIn.InsAmount;
                    break;
                case EquityCommRes.eq001338:
                    result = orderIn.InsNetBalance;
                    break;
                case EquityCommRes.EQ000262:
                    result = orderIn.GoalRate;
                    break;
                case EquityCommRes.EQ000268:
                    result = orderIn.GoalRate;
                    break;
                case EquityCommRes.EQ000274:
                    result = orderIn.GoalRate;
                    break;
                case EquityCommRes.EQ000280:
                    result = orderIn.GoalRate;
                    break;
            }
            return result;
        }

        /// <summary>
        /// 债券查询S
        /// </summary>
        /// <param name="PriceRiskStatisticsInputInfo"></param>
        /// <returns></returns>
        public static decimal PriceGet(string reportCode, int marketNo)
        {
            try
            {
                // Tries prices in order: the cached last price; the cached previous close if that
                // is 0; then the security-information service's LastPrice, or its
                // YesterdayClosePrice when LastPrice is 0. Example: last 0 and pre-close 101.5
                // gives 101.5. Any exception along the way, from the cache, the service or the
                // decimal conversion, returns 0.
                double tempPrice = 0;
                //1获取现价
                var quote = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Quotation.GetPK(reportCode, marketNo, false);
                tempPrice = quote.LastPrice;
                //2获取现价、昨收盘价
                if (tempPrice == 0)
                {
                    tempPrice = quote.PreClosePrice;
                    //再次获取证券基本信息
                    if (tempPrice == 0)
                    {
                        var tempPriceout2 = stockInfoGet(reportCode, marketNo);
                        tempPrice = tempPriceout2.LastPrice == 0 ? tempPriceout2.YesterdayClosePrice : tempPriceout2.LastPrice;
                    }
                }
                return Convert.ToDecimal(tempPrice);
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// 获取证券基本信息
        /// </summary>
        /// <param name="reportCode"></param>
        /// <param name="marketNo"></param>
        /// <returns></returns>
        public static LSOUTPUT_基础信息_证券信息获取 stockInfoGet(string reportCode, int marketNo)
        {
            // Sent with -1 and returned raw. There is no null check and no wrapping, so callers
            // such as PriceGet must handle failures themselves.
            var req = new LSINPUT_基础信息_证券信息获取();
            req.MarketNo = marketNo;
            req.ReportCode = reportCode;
            var result = GContext.Get<LSController>().LS_基础信息_证券信息获取.Call(req, -1);
            return result;
        }

        /// <summary>
        /// 根据交易对手代码 查询交易对手名称
        /// </summary>
        /// <param name="CompanyCode"></param>
        /// <param name="MarketNo"></param>
        /// <returns></returns>
        public static string GetCompanyNameByCode(string CompanyCode, int MarketNo)
        {
            //根据交易对手代码 查询交易对手名称
            var req = new LSINPUT_权益缓存查询_债券交易商模糊缓存加载();
            // A fuzzy search with the code as keyword, followed by an exact match on
            // FixedCompanyCode, because the fuzzy result may include other dealers.
            var data1 = new qypub_bondcamcache_in()
            {
                Keyword = CompanyCode,
                MarketNo = MarketNo
            };
            req.QypubBondcamcacheIn.Add(data1);
            LSOUTPUT_权益缓存查询_债券交易商模糊缓存加载 output;
            try
            {
                // Sent with -1, unlike BondFixedCode, which uses the operator's company id.
                output = GContext.Get<LSControllerEQ>().LS_权益缓存查询_债券交易商模糊缓存加载.Call(req, -1);
                if (null == output)
                {
                    // A null reply throws a plain exception built from the service's function id
                    // and name. The catch below logs it and returns an empty string.
                    LogicServiceInfo logic = GContext.Get<LSControllerEQ>().LS_权益缓存查询_债券交易商模糊缓存加载.Info;
                    throw new Exception(logic.FunctionId + EquityCommRes.EQ000124 + logic.Name + EquityCommRes.EQ002344);
                }
                foreach (qyclient_bondfixedcodecache detail in output.QyclientBondfixedcodecache)
                {
                    if (detail.FixedCompanyCode == CompanyCode)
                    {
                        return detail.FixedCompanyName;
                    }
                }
            }
            catch (Exception ex)
            {
                GContext.Get<ILogManager>().LogException(EquityCommRes.EQ002358, EquityCommRes.EQ002370, ex);//获取交易对手名称
                return "";
            }
            // No exactly matching dealer row also gives an empty string, so an empty result does
            // not show whether the lookup failed.
            return "";
        }

        /// <summary>
        /// 根据交易对手代码 查询交易主体和交易主体类别
        /// </summary>
        /// <param name="CompanyCode"></param>
        /// <param name="MarketNo"></param>
        /// <returns></returns>
        public static List<string> GetTradeSubjectByCompanyCode(string CompanyCode, string tradePartyCode, int MarketNo)
        {
            // Returns two entries from the first row that matches both the dealer code and the
            // trade party: the short name at index 0 and the trade-party type at index 1. No
            // match, an empty cache or any logged exception gives an empty list, so callers must
            // check Count before indexing.
            List<string> info = new List<string>();
            try
            {
                var bondInvestorOutput = BondInvestor(MarketNo, CompanyCode);
                if (bondInvestorOutput == null || bondInvestorOutput.QyclientBondinvestorcache.Count == 0)
                {
                    return info;
                }
                foreach (qyclient_bondinvestorcache detail in bondInvestorOutput.QyclientBondinvestorcache)
                {
                    if (detail.FixedCompanyCode == CompanyCode && detail.TradeParty == tradePartyCode)
                    {
                        info.Add(detail.CustomerShortname);
                        info.Add(detail.TradePartyType);
                        return info;
                    }
                }
            }
            catch (Exception exception)
            {
                GContext.Get<ILogManager>().LogException(EquityCommRes.EQ002358, EquityCommRes.EQ002384, exception);
            }
            return info;
        }
        /// <summary>
        /// 交易员代码查询返回交易员名称
        /// </summary>
        /// <returns></returns>
        public static string GetTraderNameByCompanyCode(string CompanyCode, string traderCode, int MarketNo)
        {
            try
            {
                // Returns the owner operator name from the first row that matches both the dealer
                // code and the trader code. Otherwise it returns an empty string, and exceptions
                // from BondTraderInfo are logged through ILogManager instead of rethrown.
                var bondTradeInfoOutput = BondTraderInfo(MarketNo, CompanyCode);
                if (bondTradeInfoOutput == null || bondTradeInfoOutput.QyclientBondtradeinfocache.Count == 0)
                {
                    return "";
                }
                foreach (qyclient_bondtradeinfocache detail in bondTradeInfoOutput.QyclientBondtradeinfocache)
                {
                    if (detail.FixedCompanyCode == CompanyCode && detail.OwnerOperatorCode == traderCode)
                    {
                        return detail.OwnerOperatorName;
                    }
                }
            }
            catch (Exception exception)
            {
                GContext.Get<ILogManager>().LogException(EquityCommRes.EQ002358, EquityCommRes.EQ002408, exception);
            }
            return "";
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public FixedDataService()
        {
        }

    }
}

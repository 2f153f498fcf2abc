/*
 * Asks the equity service controller for trading quantities and repurchase dates of a code, and
 * turns each reply into a plain number or a message string. Each method builds an input object
 * from its arguments, calls a service found through GContext with the session operator's company
 * id, and reads only the first row of the reply. The two quantity methods fall back to 0 and an
 * empty target code when the reply is null, carries an error or has no rows; GetCanUseMax also
 * logs each such case.
 */
using System;
using BRITEREX.Service.EQ;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.BizControl.Bond;
using BRITEREX.Cache.EquityCache;

namespace BRITEREX.Menu.Trade.Bond
{
    /// <summary>
    /// Overrides three AvailableInfo queries and keeps no state, so each call is an independent
    /// round trip to the service.
    /// </summary>
    public class CanUseInfo : AvailableInfo
    {
        /// <summary>
        /// Returns the enable amount of the first reply row, or 0 when the reply is null or has no
        /// rows; targetReportCode is set to an empty string on every path.
        /// </summary>
        public override int GetCanUse(int fundid, int assetid, int combiid, string stockcode, int marketno, 
            int direct, out string targetReportCode, char bulkunderweightflag = ' ', char restrictedflag=' ')
        {
            LSINPUT_沪深公共_交易可用数量查询 inparm = new LSINPUT_沪深公共_交易可用数量查询();
            hspub_jyspotenableamountin input = new hspub_jyspotenableamountin();
            input.AssetId = assetid;
            input.ReportCode = stockcode;
            input.FundId = fundid;
            input.CombiId = combiid;
            input.MarketNo = marketno;
            input.EntrustDirection = direct;
            // The service takes a list of query rows; exactly one row is sent, so only reply row 0
            // is read.
            inparm.HspubJyspotenableamountin.Add(input);

            // The call carries the company id of the operator in the current session.
            LSOUTPUT_沪深公共_交易可用数量查询 outparm = GContext.Get<LSControllerEQ>().LS_沪深公共_交易可用数量查询.Call(
                inparm, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
            if (outparm!=null)
            {
                LSOUTPUT_沪深公共_交易可用数量查询 title = outparm;
                if (title.HspubJyspotenableamountOut.Count > 0)
                {
                    // The cast drops any fractional part, e.g. an amount of 1500.7 gives 1500.
                    int result = (int)title.HspubJyspotenableamountOut[0].StockEnableAmount ;
                    targetReportCode = "";
                    return result;
                }
                else
                {
                    targetReportCode = "";
                    return 0;
                }
            }
            else
            {
                targetReportCode = "";
                return 0;
            }
        }

        /// <summary>
        /// 根据交易所（沪-0，深-1）及债券代码获取实际回购日和最后结算日
        /// </summary>
        /// <returns>作为提示信息</returns>
        public override string GetActualRepurchaseDate(int marketno, string reportcode)
        {
            // Only market and code are sent; the reply supplies both dates.
            LSINPUT_权益基础查询_回购日期获取 inparamInSHSZ0352 = new LSINPUT_权益基础查询_回购日期获取();
            inparamInSHSZ0352.MarketNo = marketno;
            inparamInSHSZ0352.ReportCode = reportcode;
            LSOUTPUT_权益基础查询_回购日期获取 outparam = GContext.Get<LSControllerEQ>().LS_权益基础查询_回购日期获取.Call(inparamInSHSZ0352,
                GContext.Get<IAppSession>().OperatorInfo.CompanyId);

            // Joins the two reply fields with a fixed label so the caller can show one line of
            // text; the values are concatenated as returned, with no date formatting here.
            return outparam.ActualGhDate + "，最后结算日：" + outparam.LastSettlementDate;
        }

        /// <summary>
        /// 获取最大可买入的报价数量
        /// </summary>
        public override double GetCanUseMax(int fundid, int assetid, int combiid, string stockcode, int marketno, int direct, decimal price,out string targetReportCode)
        {
            // Directions 26 and 27 go to the ETF query, which is sent no price; every other
            // direction goes to the spot maximum-buy query below, which needs the price.
            if (direct == 27 || direct == 26)
            {
                LSINPUT_ETF申赎_交易ETF可申赎数量查询 inparm = new LSINPUT_ETF申赎_交易ETF可申赎数量查询();
                // Stays 0 unless a successful reply has a row, so every failure path returns 0.
                double canUse = 0;
                inparm.HspubJyspotenableamountin.Add(new hspub_jyspotenableamountin() { AssetId = assetid, CombiId = combiid, EntrustDirection = direct, FundId = fundid, MarketNo = marketno, ReportCode = stockcode });

                LSOUTPUT_ETF申赎_交易ETF可申赎数量查询 outputparam = GContext.Get<LSControllerEQ>().LS_ETF申赎_交易ETF可申赎数量查询.Call(
                  inparm, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
                if (outputparam != null)
                {
                    LSOUTPUT_ETF申赎_交易ETF可申赎数量查询 output = outputparam;
                    // A non-zero ErrorNo counts as failure even when rows came back.
                    if (output.ErrorNo == 0)
                    {
                        if (output.HscxSpotbuyamountmax.Count > 0)
                        {
                            canUse = output.HscxSpotbuyamountmax[0].BuyAmountMax;
                            targetReportCode = output.HscxSpotbuyamountmax[0].TargetReportCode;
                        }
                        else
                        {
                            // An empty row list with ErrorNo 0 is still logged as a failure, with
                            // ErrorInfo as the reason.
                            GContext.Get<ILogManager>().LogMenu("14-1-51", "代码:" + stockcode + " 交易方向：" + direct + " 失败原因：" + output.ErrorInfo);
                            targetReportCode = "";
                        }
                    }
                    else
                    {
                        GContext.Get<ILogManager>().LogMenu("14-1-51", "代码:" + stockcode + " 交易方向：" + direct + " 失败原因：" + output.ErrorInfo);
                        targetReportCode = "";
                    }
                }
                else
                {
                    // A null reply has no ErrorInfo to report, so a fixed message is logged
                    // instead.
                    GContext.Get<ILogManager>().LogMenu("14-1-51", "代码:" + stockcode + " 交易方向：" + direct + " 获取数据失败");
                    targetReportCode = "";
                }
                return canUse;
            }
            else
            {
                LSINPUT_沪深查询_现货最大可买入数量查询 inparm = new LSINPUT_沪深查询_现货最大可买入数量查询();
                hscx_spotbuyamountmaxin input = new hscx_spotbuyamountmaxin();
                double canUse = 0;
                input.AssetId = assetid;
                input.EntrustDirection = direct;
                // The decimal price becomes a double for the request, which can lose precision
                // beyond about 15 significant digits.
                input.EntrustPrice = Convert.ToDouble(price);
                input.FundId = fundid;
                input.CombiId = combiid;
                // InvestType is always sent as '1'; callers cannot change it.
                input.InvestType = '1';
                input.MarketNo = marketno;
                input.ReportCode = stockcode;
                inparm.HscxSpotbuyamountmaxin.Add(input);
                LSOUTPUT_沪深查询_现货最大可买入数量查询 outputparam = GContext.Get<LSControllerEQ>().LS_沪深查询_现货最大可买入数量查询.Call(
                    inparm, GContext.Get<IAppSession>().OperatorInfo.CompanyId);
                if (outputparam != null)
                {
                    LSOUTPUT_沪深查询_现货最大可买入数量查询 output = outputparam;
                    if (output.ErrorNo == 0)
                    {
                        if (output.HscxSpotbuyamountmax.Count > 0)
                        {
                            // Same handling as the ETF branch: the first row gives both the
                            // maximum quantity and the target code.
                            canUse = output.HscxSpotbuyamountmax[0].BuyAmountMax;
                            targetReportCode = output.HscxSpotbuyamountmax[0].TargetReportCode;
                        }
                        else
                        {
                            GContext.Get<ILogManager>().LogMenu("14-1-51", "代码:" + stockcode + " 交易方向：" + direct + " 失败原因："+output.ErrorInfo);
                            targetReportCode = "";
                        }
                    }
                    else
                    {
                        GContext.Get<ILogManager>().LogMenu("14-1-51", "代码:" + stockcode + " 交易方向：" + direct + " 失败原因：" + output.ErrorInfo);
                        targetReportCode = "";
                    }
                }
                else
                {
                    GContext.Get<ILogManager>().LogMenu("14-1-51", "代码:" + stockcode + " 交易方向：" + direct + " 获取数据失败");
                    targetReportCode = "";
                }
                return canUse;
            }
        }
    }
}

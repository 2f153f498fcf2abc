/*
 * Copies the detail rows of trade-service responses into a shared EntrustOutPut result, with one
 * static overload for each business kind and step. Each method appends one new EntrustResultDetail
 * to JyOexchangebizEntrustdetail for every entrust row in the response, then one new RiskDetail to
 * JyOexchangebizRiskdetail for every risk row. The investment-advice overloads add a middle pass
 * that back-fills ExternalOrdid onto entrust rows by AdviseId, and that pass must run after the
 * first loop. Nothing is cleared, so repeated calls on one EntrustOutPut accumulate rows, and the
 * middle pass sees every row already in the list. Order-placement and risk-trial overloads stamp a
 * literal interface code on both kinds of row; advice overloads stamp none.
 */
namespace BRITEREX.BizControl.Bond
{
    #region
    using BRITEREX.BizControlWF;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Runtime.CompilerServices;

    #endregion

    /// <summary>
    /// Stateless holder of conversion overloads: it has no fields, and every method takes the
    /// output object and the response and writes only into the output's two lists. The compiler
    /// picks the overload by the static type of resultOuts, so a caller must hold the concrete
    /// response type. List&lt;T&gt; does no locking, so two conversions must not run on the same
    /// EntrustOutPut at the same time. Every method carries NoInlining, which keeps the JIT from
    /// inlining it, so each overload shows as its own frame in stack traces.
    /// </summary>
    public class TradeConvert
    {
        /// <summary>
        /// 证券市场转投标-投资建议委托
        /// </summary>
        /// <param name="entrustOutPut">委托出参</param>
        /// <param name="resultOuts">结果集</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AdviseResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_回购_投资建议委托 resultOuts)
        {
            // Converts a repo investment-advice response in three passes whose order matters.
            // Entrust rows are appended first, ExternalOrdid is then back-filled onto them by
            // AdviseId, and risk rows come last. When the response holds zero entrust rows the
            // loop body never runs, and the output list is not even read.
            for (int i = 0; i < resultOuts.HsrepoAdvEntrustdetailout.Count; i++)
            {
                // The local is only another reference to the list held by entrustOutPut, so the
                // Add below changes the caller's object directly. Reading it again on each
                // iteration returns the same list. The list must already exist, or Add throws on
                // the first response row.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // A fresh row object per response row keeps list entries independent; reusing one
                // instance would leave every entry pointing at the last row's values. In this
                // overload ExternalOrdid and BatchSerialNo are not copied, so both keep their
                // defaults unless the next pass sets ExternalOrdid.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //建议编号
                entrustResultDetail.AdviseId = resultOuts.HsrepoAdvEntrustdetailout[i].AdviseId;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HsrepoAdvEntrustdetailout[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HsrepoAdvEntrustdetailout[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HsrepoAdvEntrustdetailout[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HsrepoAdvEntrustdetailout[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HsrepoAdvEntrustdetailout[i].ErrorPathinfo;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HsrepoAdvEntrustdetailout[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HsrepoAdvEntrustdetailout[i].RiskWarningFlag;

                // Rows are appended in response order after anything already in the list. Nothing
                // removes earlier entries, so calling the method twice with the same EntrustOutPut
                // doubles the entrust rows.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //外部委托唯一编码
            for (int i = 0; i < resultOuts.HsrepoAdviseDetailOut.Count; i++)
            {
                // Each advice-detail row of the response is matched by AdviseId against every
                // entry of the shared list, including entries left there by earlier calls. The
                // Exists test only skips the query when nothing matches; in that case the Where
                // below would find no rows and change nothing.
                if (entrustOutPut.JyOexchangebizEntrustdetail.Exists(p => p.AdviseId == resultOuts.HsrepoAdviseDetailOut[i].AdviseId))
                {
                    // ToList is needed because ForEach is a List<T> method, not a LINQ operator.
                    // The new list holds the same row objects, so changes made through it land in
                    // entrustOutPut. Example: entries with AdviseId 7, 8, 7 and a response row
                    // {AdviseId 7, ExternalOrdid 5} leave the first and third entries at 5 and the
                    // second untouched.
                    entrustOutPut.JyOexchangebizEntrustdetail.Where(p => p.AdviseId == resultOuts.HsrepoAdviseDetailOut[i].AdviseId).ToList()
                        .ForEach(p =>
                        {
                            // The lambda runs at once inside this iteration, so reading the loop
                            // variable i here still sees the current index. If two advice-detail
                            // rows carry the same AdviseId, the later one overwrites the value the
                            // earlier one wrote.
                            p.ExternalOrdid = resultOuts.HsrepoAdviseDetailOut[i].ExternalOrdid;
                        });
                }
            }

            //风控结果集
            for (int j = 0; j < resultOuts.QypubRiskdetail.Count; j++)
            {
                // Risk rows come from QypubRiskdetail and go to a separate list. They are not
                // linked to the entrust rows above except through values such as RiskSerialNo that
                // the response itself supplies.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // Each RiskDetail is filled field by field from its response row with no
                // computation or check, so empty or default values in the response pass through
                // unchanged.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.QypubRiskdetail[j].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.QypubRiskdetail[j].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.QypubRiskdetail[j].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.QypubRiskdetail[j].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.QypubRiskdetail[j].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.QypubRiskdetail[j].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.QypubRiskdetail[j].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.QypubRiskdetail[j].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.QypubRiskdetail[j].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.QypubRiskdetail[j].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.QypubRiskdetail[j].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.QypubRiskdetail[j].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.QypubRiskdetail[j].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.QypubRiskdetail[j].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.QypubRiskdetail[j].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.QypubRiskdetail[j].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.QypubRiskdetail[j].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.QypubRiskdetail[j].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.QypubRiskdetail[j].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.QypubRiskdetail[j].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.QypubRiskdetail[j].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.QypubRiskdetail[j].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.QypubRiskdetail[j].WarnOperation;

                //新增：不绝对金额：分子； 不绝对金额：分母；公司风控指标ID 批次风控流水 

                entrustDERRiskDetail.Numerator = resultOuts.QypubRiskdetail[j].NumeratorValue;
                // The numerator and denominator are read from NumeratorValue and DenominatorValue,
                // so source and target names differ here. Only some overloads copy this group; in
                // the others these properties keep their defaults. Denominator is copied without a
                // zero check.
                entrustDERRiskDetail.Denominator = resultOuts.QypubRiskdetail[j].DenominatorValue;
                // CompanyRuleId is copied as it stands, with no lookup against the RuleId filled
                // earlier; the two identifiers remain separate fields on the row.
                entrustDERRiskDetail.CompanyRuleId = resultOuts.QypubRiskdetail[j].CompanyRuleId;
                // RiskBatchNo sits beside RiskSerialNo, which an earlier line also fills, so each
                // risk row carries both the batch number and the serial number from the response.
                entrustDERRiskDetail.RiskBatchNo = resultOuts.QypubRiskdetail[j].RiskBatchNo;

                // This advice overload sets no InterfaceType on risk rows, unlike the placement
                // and risk-trial overloads, so the property keeps whatever default RiskDetail
                // gives it.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }

        /// <summary>
        /// 证券市场转投标-委托下达
        /// </summary>
        /// <param name="entrustOutPut">委托出参</param>
        /// <param name="resultOuts">响应报文</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_回购_委托下达 resultOuts)
        {
            // Converts a repo order-placement response in two passes: entrust rows first, then
            // risk rows. Each response row already carries ExternalOrdid, which is copied
            // directly, so the AdviseId matching pass of the advice overloads is not needed here.
            for (int i = 0; i < resultOuts.HsrepoEntrustdetailOutparam.Count; i++)
            {
                // Same shared list that every overload writes to; the caller's EntrustOutPut owns
                // the rows, and this local only names it for the Add below.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // Each placement row gets its own object with BatchSerialNo and ExternalOrdid
                // filled straight from the response, then a literal code in InterFaceType before
                // it is added.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.HsrepoEntrustdetailOutparam[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HsrepoEntrustdetailOutparam[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HsrepoEntrustdetailOutparam[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HsrepoEntrustdetailOutparam[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HsrepoEntrustdetailOutparam[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HsrepoEntrustdetailOutparam[i].ErrorPathinfo;
                //外部委托唯一编码
                entrustResultDetail.ExternalOrdid = resultOuts.HsrepoEntrustdetailOutparam[i].ExternalOrdid;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HsrepoEntrustdetailOutparam[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HsrepoEntrustdetailOutparam[i].RiskWarningFlag;

                //增加哪里进的委托
                entrustResultDetail.InterFaceType = "13174";

                // By this point InterFaceType holds the same literal that the risk pass below
                // writes into InterfaceType, so both lists filled by one call carry matching
                // codes. The spelling differs between the two types: InterFaceType on entrust
                // rows, InterfaceType on risk rows.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //风控结果集
            for (int j = 0; j < resultOuts.QypubRiskdetail.Count; j++)
            {
                // The repo placement response uses the same QypubRiskdetail collection name as the
                // repo advice response, so the field mapping below matches the advice overload,
                // with an interface code added.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // One RiskDetail per risk row; its fields are copied verbatim, and the row is only
                // added after every field, including the interface code, is set.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.QypubRiskdetail[j].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.QypubRiskdetail[j].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.QypubRiskdetail[j].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.QypubRiskdetail[j].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.QypubRiskdetail[j].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.QypubRiskdetail[j].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.QypubRiskdetail[j].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.QypubRiskdetail[j].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.QypubRiskdetail[j].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.QypubRiskdetail[j].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.QypubRiskdetail[j].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.QypubRiskdetail[j].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.QypubRiskdetail[j].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.QypubRiskdetail[j].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.QypubRiskdetail[j].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.QypubRiskdetail[j].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.QypubRiskdetail[j].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.QypubRiskdetail[j].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.QypubRiskdetail[j].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.QypubRiskdetail[j].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.QypubRiskdetail[j].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.QypubRiskdetail[j].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.QypubRiskdetail[j].WarnOperation;

                //新增：不绝对金额：分子； 不绝对金额：分母；公司风控指标ID 批次风控流水 

                entrustDERRiskDetail.Numerator = resultOuts.QypubRiskdetail[j].NumeratorValue;
                // Denominator is copied after Numerator with no division or zero check, so a zero
                // denominator in the response reaches the row as zero and stays that way.
                entrustDERRiskDetail.Denominator = resultOuts.QypubRiskdetail[j].DenominatorValue;
                // CompanyRuleId and RiskBatchNo finish the group that only some overloads copy; in
                // bond, vote, issue, conversion, fund, ETF, block and tender overloads they are
                // left unset.
                entrustDERRiskDetail.CompanyRuleId = resultOuts.QypubRiskdetail[j].CompanyRuleId;
                entrustDERRiskDetail.RiskBatchNo = resultOuts.QypubRiskdetail[j].RiskBatchNo;

                //增加哪里进的委托
                entrustDERRiskDetail.InterfaceType = "13174";

                // The risk row is added with InterfaceType equal to the code on this call's
                // entrust rows; if one literal is changed, the other must change with it to keep
                // them equal.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }

        /// <summary>
        /// 证券转投标-委托风控试算
        /// </summary>
        /// <param name="entrustOutPut">委托出参</param>
        /// <param name="resultOuts">响应报文</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RiskResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_回购_委托风控试算 resultOuts)
        {
            // Handles the repo risk-trial response with the same mapping and the same interface
            // code as the repo order-placement overload, so a trial and a real placement leave
            // rows of identical shape in entrustOutPut.
            for (int i = 0; i < resultOuts.HsrepoEntrustdetailOutparam.Count; i++)
            {
                // The trial writes into the same entrust list as a real placement; callers that
                // need to tell trial rows apart cannot do so from the interface code, since both
                // use the same literal.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // The new row is filled from HsrepoEntrustdetailOutparam, the collection the
                // placement overload also reads, including BatchSerialNo and ExternalOrdid.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.HsrepoEntrustdetailOutparam[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HsrepoEntrustdetailOutparam[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HsrepoEntrustdetailOutparam[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HsrepoEntrustdetailOutparam[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HsrepoEntrustdetailOutparam[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HsrepoEntrustdetailOutparam[i].ErrorPathinfo;
                //外部委托唯一编码
                entrustResultDetail.ExternalOrdid = resultOuts.HsrepoEntrustdetailOutparam[i].ExternalOrdid;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HsrepoEntrustdetailOutparam[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HsrepoEntrustdetailOutparam[i].RiskWarningFlag;
                //增加哪里进的委托
                entrustResultDetail.InterFaceType = "13174";
                // Appended after InterFaceType is set; rows are never merged with existing
                // entries, so the same EntrustSerialNo can appear twice if the method runs twice.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //风控结果集
            for (int j = 0; j < resultOuts.QypubRiskdetail.Count; j++)
            {
                // The risk pass runs even when the entrust pass added nothing, and the reverse is
                // also true; each loop depends only on its own collection's Count.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // Risk rows of a trial get the numerator group and the interface code exactly as
                // in the placement overload.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.QypubRiskdetail[j].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.QypubRiskdetail[j].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.QypubRiskdetail[j].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.QypubRiskdetail[j].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.QypubRiskdetail[j].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.QypubRiskdetail[j].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.QypubRiskdetail[j].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.QypubRiskdetail[j].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.QypubRiskdetail[j].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.QypubRiskdetail[j].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.QypubRiskdetail[j].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.QypubRiskdetail[j].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.QypubRiskdetail[j].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.QypubRiskdetail[j].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.QypubRiskdetail[j].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.QypubRiskdetail[j].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.QypubRiskdetail[j].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.QypubRiskdetail[j].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.QypubRiskdetail[j].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.QypubRiskdetail[j].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.QypubRiskdetail[j].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.QypubRiskdetail[j].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.QypubRiskdetail[j].WarnOperation;

                //新增：不绝对金额：分子； 不绝对金额：分母；公司风控指标ID 批次风控流水 

                entrustDERRiskDetail.Numerator = resultOuts.QypubRiskdetail[j].NumeratorValue;
                // Denominator is taken from DenominatorValue as it stands; no ratio is formed
                // here, so the row holds the numerator and denominator separately.
                entrustDERRiskDetail.Denominator = resultOuts.QypubRiskdetail[j].DenominatorValue;
                // CompanyRuleId is copied unchanged; no check ties it to RuleId.
                entrustDERRiskDetail.CompanyRuleId = resultOuts.QypubRiskdetail[j].CompanyRuleId;
                // RiskBatchNo is the last value read from the response row before the interface
                // literal is written.
                entrustDERRiskDetail.RiskBatchNo = resultOuts.QypubRiskdetail[j].RiskBatchNo;
                //增加哪里进的委托
                entrustDERRiskDetail.InterfaceType = "13174";
                // The risk row joins JyOexchangebizRiskdetail in response order, after any rows
                // already present.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }

        #region 基金拆分合并

        /// <summary>
        /// 基金拆分合并投资建议委托
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AdviseResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_基金拆分合并_投资建议委托 resultOuts)
        {
            // Converts a fund split/merge investment-advice response in the usual three passes:
            // entrust rows, ExternalOrdid back-fill by AdviseId, then risk rows. Unlike the repo
            // advice overload, BatchSerialNo is copied here.
            for (int i = 0; i < resultOuts.HsjjcfhbAdvEntrustdetailout.Count; i++)
            {
                // The alias points at the caller's list; it is read again each iteration but is
                // always the same object, and a null list makes the first Add throw.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // AdviseId is copied first because the next pass matches on it; leaving it unset
                // would stop ExternalOrdid from ever being filled on this row.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();
                //建议编号
                entrustResultDetail.AdviseId = resultOuts.HsjjcfhbAdvEntrustdetailout[i].AdviseId;
                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.HsjjcfhbAdvEntrustdetailout[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HsjjcfhbAdvEntrustdetailout[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HsjjcfhbAdvEntrustdetailout[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HsjjcfhbAdvEntrustdetailout[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HsjjcfhbAdvEntrustdetailout[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HsjjcfhbAdvEntrustdetailout[i].ErrorPathinfo;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HsjjcfhbAdvEntrustdetailout[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HsjjcfhbAdvEntrustdetailout[i].RiskWarningFlag;
                // The row is added without ExternalOrdid and without an interface code;
                // ExternalOrdid may be set by the next loop, and the interface code is never set
                // in advice overloads.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //外部委托唯一编码
            for (int i = 0; i < resultOuts.HsjjcfhbAdviseDetailOut.Count; i++)
            {
                // Matches HsjjcfhbAdviseDetailOut rows by AdviseId against the whole shared list.
                // When no entry matches, nothing happens and no error is raised.
                if (entrustOutPut.JyOexchangebizEntrustdetail.Exists(p => p.AdviseId == resultOuts.HsjjcfhbAdviseDetailOut[i].AdviseId))
                {
                    // Every entry with the matching AdviseId is updated, not just the first;
                    // ToList gives ForEach a list of the same objects to work on.
                    entrustOutPut.JyOexchangebizEntrustdetail.Where(p => p.AdviseId == resultOuts.HsjjcfhbAdviseDetailOut[i].AdviseId).ToList()
                        .ForEach(p =>
                        {
                            // Takes ExternalOrdid straight from the advice-detail row. Example:
                            // advice rows {AdviseId 2, ExternalOrdid 10} then {AdviseId 2,
                            // ExternalOrdid 11} leave every entry with AdviseId 2 at 11.
                            p.ExternalOrdid = resultOuts.HsjjcfhbAdviseDetailOut[i].ExternalOrdid;
                        });
                }
            }

            //风控结果集
            for (int j = 0; j < resultOuts.QypubRiskdetail.Count; j++)
            {
                // Risk rows come from QypubRiskdetail, the same collection name as in the repo
                // overloads, and go into the shared risk list.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // One new RiskDetail per response row, so the number of risk rows added equals
                // QypubRiskdetail.Count.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.QypubRiskdetail[j].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.QypubRiskdetail[j].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.QypubRiskdetail[j].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.QypubRiskdetail[j].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.QypubRiskdetail[j].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.QypubRiskdetail[j].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.QypubRiskdetail[j].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.QypubRiskdetail[j].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.QypubRiskdetail[j].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.QypubRiskdetail[j].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.QypubRiskdetail[j].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.QypubRiskdetail[j].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.QypubRiskdetail[j].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.QypubRiskdetail[j].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.QypubRiskdetail[j].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.QypubRiskdetail[j].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.QypubRiskdetail[j].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.QypubRiskdetail[j].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.QypubRiskdetail[j].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.QypubRiskdetail[j].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.QypubRiskdetail[j].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.QypubRiskdetail[j].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.QypubRiskdetail[j].WarnOperation;

                //新增：不绝对金额：分子； 不绝对金额：分母；公司风控指标ID 批次风控流水 

                entrustDERRiskDetail.Numerator = resultOuts.QypubRiskdetail[j].NumeratorValue;
                // Denominator is read from DenominatorValue, matching the repo mapping, and is not
                // checked for zero.
                entrustDERRiskDetail.Denominator = resultOuts.QypubRiskdetail[j].DenominatorValue;
                // CompanyRuleId is copied with no transformation.
                entrustDERRiskDetail.CompanyRuleId = resultOuts.QypubRiskdetail[j].CompanyRuleId;
                // RiskBatchNo completes the extra group that the fund split/merge overloads share
                // with the repo and equity ones.
                entrustDERRiskDetail.RiskBatchNo = resultOuts.QypubRiskdetail[j].RiskBatchNo;

                // No interface code is set before this Add, consistent with the other advice
                // overloads.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }

        /// <summary>
        /// 基金拆分合并委托下达
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_基金拆分合并_委托下达 resultOuts)
        {
            // Converts a fund split/merge order-placement response: entrust rows from
            // HsjjcfhbEntrustdetailOutparam, then risk rows from QypubRiskdetail, each stamped
            // with the same literal code.
            for (int i = 0; i < resultOuts.HsjjcfhbEntrustdetailOutparam.Count; i++)
            {
                // Writes into the caller's entrust list; with an empty response collection the
                // list is never touched.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // The placement response supplies ExternalOrdid on each row, so it is copied here
                // instead of being matched by AdviseId later; AdviseId itself is not set.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.HsjjcfhbEntrustdetailOutparam[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HsjjcfhbEntrustdetailOutparam[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HsjjcfhbEntrustdetailOutparam[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HsjjcfhbEntrustdetailOutparam[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HsjjcfhbEntrustdetailOutparam[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HsjjcfhbEntrustdetailOutparam[i].ErrorPathinfo;
                //外部委托唯一编码
                entrustResultDetail.ExternalOrdid = resultOuts.HsjjcfhbEntrustdetailOutparam[i].ExternalOrdid;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HsjjcfhbEntrustdetailOutparam[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HsjjcfhbEntrustdetailOutparam[i].RiskWarningFlag;

                //增加哪里进的委托
                entrustResultDetail.InterFaceType = "13182";

                // The row is added after InterFaceType is set to this overload's literal, which is
                // also used by the fund split/merge risk-trial overload.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //风控结果集
            for (int j = 0; j < resultOuts.QypubRiskdetail.Count; j++)
            {
                // The risk pass is independent of the entrust pass; a response with risk rows and
                // no entrust rows still fills the risk list.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // Each RiskDetail takes its fields verbatim, plus the numerator group and the
                // interface code.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.QypubRiskdetail[j].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.QypubRiskdetail[j].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.QypubRiskdetail[j].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.QypubRiskdetail[j].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.QypubRiskdetail[j].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.QypubRiskdetail[j].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.QypubRiskdetail[j].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.QypubRiskdetail[j].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.QypubRiskdetail[j].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.QypubRiskdetail[j].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.QypubRiskdetail[j].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.QypubRiskdetail[j].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.QypubRiskdetail[j].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.QypubRiskdetail[j].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.QypubRiskdetail[j].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.QypubRiskdetail[j].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.QypubRiskdetail[j].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.QypubRiskdetail[j].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.QypubRiskdetail[j].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.QypubRiskdetail[j].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.QypubRiskdetail[j].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.QypubRiskdetail[j].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.QypubRiskdetail[j].WarnOperation;

                //新增：不绝对金额：分子； 不绝对金额：分母；公司风控指标ID 批次风控流水 

                entrustDERRiskDetail.Numerator = resultOuts.QypubRiskdetail[j].NumeratorValue;
                // Denominator is copied with no zero check, next to Numerator.
                entrustDERRiskDetail.Denominator = resultOuts.QypubRiskdetail[j].DenominatorValue;
                // CompanyRuleId comes straight from the response row.
                entrustDERRiskDetail.CompanyRuleId = resultOuts.QypubRiskdetail[j].CompanyRuleId;
                // RiskBatchNo is copied just before the interface literal is written.
                entrustDERRiskDetail.RiskBatchNo = resultOuts.QypubRiskdetail[j].RiskBatchNo;

                //增加哪里进的委托
                entrustDERRiskDetail.InterfaceType = "13182";

                // The risk row enters the list with InterfaceType equal to the InterFaceType on
                // this call's entrust rows.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }

        /// <summary>
        /// 基金拆分合并委托风控试算
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RiskResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_基金拆分合并_委托风控试算 resultOuts)
        {
            // Fund split/merge risk trial, mapped exactly like the fund split/merge placement and
            // stamped with the same literal, so its rows cannot be told apart from placement rows
            // by that code.
            for (int i = 0; i < resultOuts.HsjjcfhbEntrustdetailOutparam.Count; i++)
            {
                // Same shared entrust list as the placement overload; trial rows are appended, not
                // kept apart.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // BatchSerialNo, ExternalOrdid and the error fields are copied from
                // HsjjcfhbEntrustdetailOutparam, as in the placement overload.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.HsjjcfhbEntrustdetailOutparam[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HsjjcfhbEntrustdetailOutparam[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HsjjcfhbEntrustdetailOutparam[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HsjjcfhbEntrustdetailOutparam[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HsjjcfhbEntrustdetailOutparam[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HsjjcfhbEntrustdetailOutparam[i].ErrorPathinfo;
                //外部委托唯一编码
                entrustResultDetail.ExternalOrdid = resultOuts.HsjjcfhbEntrustdetailOutparam[i].ExternalOrdid;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HsjjcfhbEntrustdetailOutparam[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HsjjcfhbEntrustdetailOutparam[i].RiskWarningFlag;

                //增加哪里进的委托
                entrustResultDetail.InterFaceType = "13182";

                // Appended in response order; earlier rows with the same EntrustSerialNo are not
                // replaced.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //风控结果集
            for (int j = 0; j < resultOuts.QypubRiskdetail.Count; j++)
            {
                // Risk rows for the trial also come from QypubRiskdetail.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // The trial's RiskDetail receives the same fields and numerator group as the
                // placement version.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.QypubRiskdetail[j].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.QypubRiskdetail[j].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.QypubRiskdetail[j].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.QypubRiskdetail[j].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.QypubRiskdetail[j].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.QypubRiskdetail[j].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.QypubRiskdetail[j].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.QypubRiskdetail[j].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.QypubRiskdetail[j].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.QypubRiskdetail[j].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.QypubRiskdetail[j].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.QypubRiskdetail[j].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.QypubRiskdetail[j].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.QypubRiskdetail[j].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.QypubRiskdetail[j].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.QypubRiskdetail[j].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.QypubRiskdetail[j].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.QypubRiskdetail[j].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.QypubRiskdetail[j].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.QypubRiskdetail[j].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.QypubRiskdetail[j].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.QypubRiskdetail[j].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.QypubRiskdetail[j].WarnOperation;

                //新增：不绝对金额：分子； 不绝对金额：分母；公司风控指标ID 批次风控流水 

                entrustDERRiskDetail.Numerator = resultOuts.QypubRiskdetail[j].NumeratorValue;
                // Denominator is copied unchanged; zero stays zero.
                entrustDERRiskDetail.Denominator = resultOuts.QypubRiskdetail[j].DenominatorValue;
                // CompanyRuleId is copied without lookup.
                entrustDERRiskDetail.CompanyRuleId = resultOuts.QypubRiskdetail[j].CompanyRuleId;
                // RiskBatchNo is taken from the trial response row as it stands.
                entrustDERRiskDetail.RiskBatchNo = resultOuts.QypubRiskdetail[j].RiskBatchNo;

                //增加哪里进的委托
                entrustDERRiskDetail.InterfaceType = "13182";

                // InterfaceType is set before the Add, matching the entrust rows above.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }

        #endregion

        #region 权益投标
        /// <summary>
        /// 权益投标投资建议委托
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AdviseResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_权益买卖_投资建议委托 resultOuts)
        {
            // Converts an equity buy/sell investment-advice response. Besides the usual three
            // passes, each risk row also gets EnableExtendParam, computed from the row's entrust
            // direction.
            for (int i = 0; i < resultOuts.HsmmAdviseEntrustdetailOut.Count; i++)
            {
                // The entrust list is owned by entrustOutPut; this local is just a reference to it
                // for the Add.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // AdviseId and BatchSerialNo are filled from HsmmAdviseEntrustdetailOut; AdviseId
                // is the key the back-fill pass uses.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //建议编号
                entrustResultDetail.AdviseId = resultOuts.HsmmAdviseEntrustdetailOut[i].AdviseId;
                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.HsmmAdviseEntrustdetailOut[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HsmmAdviseEntrustdetailOut[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HsmmAdviseEntrustdetailOut[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HsmmAdviseEntrustdetailOut[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HsmmAdviseEntrustdetailOut[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HsmmAdviseEntrustdetailOut[i].ErrorPathinfo;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HsmmAdviseEntrustdetailOut[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HsmmAdviseEntrustdetailOut[i].RiskWarningFlag;
                // Added without ExternalOrdid or an interface code; the next loop may fill
                // ExternalOrdid.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //外部委托唯一编码
            for (int i = 0; i < resultOuts.HsmmAdviseDetailOut.Count; i++)
            {
                // HsmmAdviseDetailOut rows are matched by AdviseId against all entries in the
                // shared list, old ones included.
                if (entrustOutPut.JyOexchangebizEntrustdetail.Exists(p => p.AdviseId == resultOuts.HsmmAdviseDetailOut[i].AdviseId))
                {
                    // All matching entries are updated through a ToList copy that holds the same
                    // objects, so the changes show in entrustOutPut.
                    entrustOutPut.JyOexchangebizEntrustdetail.Where(p => p.AdviseId == resultOuts.HsmmAdviseDetailOut[i].AdviseId).ToList()
                        .ForEach(p =>
                        {
                            // The last advice-detail row for a given AdviseId decides the final
                            // ExternalOrdid on the matching entries.
                            p.ExternalOrdid = resultOuts.HsmmAdviseDetailOut[i].ExternalOrdid;
                        });
                }
            }

            //风控结果集
            for (int j = 0; j < resultOuts.HsmmAdviseRiskdetailOut.Count; j++)
            {
                // Equity advice risk rows come from HsmmAdviseRiskdetailOut rather than
                // QypubRiskdetail.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // The RiskDetail gets the full field set plus the numerator group and
                // EnableExtendParam.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.HsmmAdviseRiskdetailOut[j].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.HsmmAdviseRiskdetailOut[j].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.HsmmAdviseRiskdetailOut[j].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.HsmmAdviseRiskdetailOut[j].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.HsmmAdviseRiskdetailOut[j].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.HsmmAdviseRiskdetailOut[j].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.HsmmAdviseRiskdetailOut[j].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.HsmmAdviseRiskdetailOut[j].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.HsmmAdviseRiskdetailOut[j].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.HsmmAdviseRiskdetailOut[j].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.HsmmAdviseRiskdetailOut[j].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.HsmmAdviseRiskdetailOut[j].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.HsmmAdviseRiskdetailOut[j].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.HsmmAdviseRiskdetailOut[j].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.HsmmAdviseRiskdetailOut[j].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.HsmmAdviseRiskdetailOut[j].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.HsmmAdviseRiskdetailOut[j].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.HsmmAdviseRiskdetailOut[j].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.HsmmAdviseRiskdetailOut[j].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.HsmmAdviseRiskdetailOut[j].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.HsmmAdviseRiskdetailOut[j].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.HsmmAdviseRiskdetailOut[j].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.HsmmAdviseRiskdetailOut[j].WarnOperation;

                //新增：不绝对金额：分子； 不绝对金额：分母；公司风控指标ID 批次风控流水 

                entrustDERRiskDetail.Numerator = resultOuts.HsmmAdviseRiskdetailOut[j].NumeratorValue;
                // Denominator is copied from DenominatorValue with no zero check.
                entrustDERRiskDetail.Denominator = resultOuts.HsmmAdviseRiskdetailOut[j].DenominatorValue;
                // CompanyRuleId is copied unchanged.
                entrustDERRiskDetail.CompanyRuleId = resultOuts.HsmmAdviseRiskdetailOut[j].CompanyRuleId;
                // RiskBatchNo is copied as the response gives it.
                entrustDERRiskDetail.RiskBatchNo = resultOuts.HsmmAdviseRiskdetailOut[j].RiskBatchNo;
                // Only the equity overloads fill EnableExtendParam. The response row's
                // EntrustDirection is passed to CommFunc.IsBuySellDirection and the result is
                // stored; the same direction value was already copied onto the row.
                entrustDERRiskDetail.EnableExtendParam = BRITEREX.EquityCommon.CommFunc.IsBuySellDirection(resultOuts.HsmmAdviseRiskdetailOut[j].EntrustDirection);
                // Advice overloads write no InterfaceType, so this equity advice risk row has
                // EnableExtendParam but no interface code.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }

        /// <summary>
        /// 权益投标委托下达
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_权益买卖_委托下达 resultOuts)
        {
            // Converts an equity buy/sell order-placement response: entrust rows from
            // HsmmEntrustdetail, then risk rows from HsmmEntrustRiskdetailOut, each marked with
            // the same literal and, for risk rows, EnableExtendParam.
            for (int i = 0; i < resultOuts.HsmmEntrustdetail.Count; i++)
            {
                // Shared entrust list; appending here is visible to the caller at once.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // ExternalOrdid comes from the response row, so no AdviseId matching is done in
                // this overload.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.HsmmEntrustdetail[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HsmmEntrustdetail[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HsmmEntrustdetail[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HsmmEntrustdetail[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HsmmEntrustdetail[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HsmmEntrustdetail[i].ErrorPathinfo;
                //外部委托唯一编码
                entrustResultDetail.ExternalOrdid = resultOuts.HsmmEntrustdetail[i].ExternalOrdid;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HsmmEntrustdetail[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HsmmEntrustdetail[i].RiskWarningFlag;

                //增加哪里进的委托
                entrustResultDetail.InterFaceType = "13198";

                // The row goes in with InterFaceType set; the equity risk-trial overload uses the
                // same literal.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //风控结果集
            for (int j = 0; j < resultOuts.HsmmEntrustRiskdetailOut.Count; j++)
            {
                // Risk rows come from HsmmEntrustRiskdetailOut, a different collection from the
                // one the equity advice overload reads.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // Each risk row gets the full field set, the numerator group, an interface code
                // and EnableExtendParam.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.HsmmEntrustRiskdetailOut[j].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.HsmmEntrustRiskdetailOut[j].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.HsmmEntrustRiskdetailOut[j].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.HsmmEntrustRiskdetailOut[j].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.HsmmEntrustRiskdetailOut[j].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.HsmmEntrustRiskdetailOut[j].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.HsmmEntrustRiskdetailOut[j].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.HsmmEntrustRiskdetailOut[j].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.HsmmEntrustRiskdetailOut[j].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.HsmmEntrustRiskdetailOut[j].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.HsmmEntrustRiskdetailOut[j].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.HsmmEntrustRiskdetailOut[j].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.HsmmEntrustRiskdetailOut[j].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.HsmmEntrustRiskdetailOut[j].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.HsmmEntrustRiskdetailOut[j].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.HsmmEntrustRiskdetailOut[j].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.HsmmEntrustRiskdetailOut[j].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.HsmmEntrustRiskdetailOut[j].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.HsmmEntrustRiskdetailOut[j].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.HsmmEntrustRiskdetailOut[j].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.HsmmEntrustRiskdetailOut[j].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.HsmmEntrustRiskdetailOut[j].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.HsmmEntrustRiskdetailOut[j].WarnOperation;

                //新增：不绝对金额：分子； 不绝对金额：分母；公司风控指标ID 批次风控流水 

                entrustDERRiskDetail.Numerator = resultOuts.HsmmEntrustRiskdetailOut[j].NumeratorValue;
                // Denominator is copied without a zero check.
                entrustDERRiskDetail.Denominator = resultOuts.HsmmEntrustRiskdetailOut[j].DenominatorValue;
                // CompanyRuleId is copied unchanged.
                entrustDERRiskDetail.CompanyRuleId = resultOuts.HsmmEntrustRiskdetailOut[j].CompanyRuleId;
                // RiskBatchNo is the last value of the numerator group.
                entrustDERRiskDetail.RiskBatchNo = resultOuts.HsmmEntrustRiskdetailOut[j].RiskBatchNo;
                //增加哪里进的委托
                entrustDERRiskDetail.InterfaceType = "13198";
                // EnableExtendParam is written after InterfaceType; the order has no effect, since
                // neither value depends on the other.
                entrustDERRiskDetail.EnableExtendParam = BRITEREX.EquityCommon.CommFunc.IsBuySellDirection(resultOuts.HsmmEntrustRiskdetailOut[j].EntrustDirection);
                // The risk row enters the list carrying both the interface code and
                // EnableExtendParam.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }

        /// <summary>
        /// 权益投标委托风控试算
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RiskResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_权益买卖_委托风控试算 resultOuts)
        {
            // Equity risk trial, mapped exactly like the equity placement overload, with the same
            // collections, the same literal and the same EnableExtendParam step.
            for (int i = 0; i < resultOuts.HsmmEntrustdetail.Count; i++)
            {
                // Trial rows go into the same shared entrust list as placement rows.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // BatchSerialNo and ExternalOrdid are filled from HsmmEntrustdetail, as in
                // placement.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.HsmmEntrustdetail[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HsmmEntrustdetail[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HsmmEntrustdetail[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HsmmEntrustdetail[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HsmmEntrustdetail[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HsmmEntrustdetail[i].ErrorPathinfo;
                //外部委托唯一编码
                entrustResultDetail.ExternalOrdid = resultOuts.HsmmEntrustdetail[i].ExternalOrdid;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HsmmEntrustdetail[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HsmmEntrustdetail[i].RiskWarningFlag;

                //增加哪里进的委托
                entrustResultDetail.InterFaceType = "13198";

                // Appended after InterFaceType is set; no existing row is replaced.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //风控结果集
            for (int j = 0; j < resultOuts.HsmmEntrustRiskdetailOut.Count; j++)
            {
                // Risk rows come from HsmmEntrustRiskdetailOut, the same collection the placement
                // overload uses.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // The trial RiskDetail follows the placement mapping field for field.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.HsmmEntrustRiskdetailOut[j].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.HsmmEntrustRiskdetailOut[j].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.HsmmEntrustRiskdetailOut[j].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.HsmmEntrustRiskdetailOut[j].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.HsmmEntrustRiskdetailOut[j].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.HsmmEntrustRiskdetailOut[j].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.HsmmEntrustRiskdetailOut[j].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.HsmmEntrustRiskdetailOut[j].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.HsmmEntrustRiskdetailOut[j].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.HsmmEntrustRiskdetailOut[j].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.HsmmEntrustRiskdetailOut[j].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.HsmmEntrustRiskdetailOut[j].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.HsmmEntrustRiskdetailOut[j].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.HsmmEntrustRiskdetailOut[j].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.HsmmEntrustRiskdetailOut[j].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.HsmmEntrustRiskdetailOut[j].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.HsmmEntrustRiskdetailOut[j].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.HsmmEntrustRiskdetailOut[j].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.HsmmEntrustRiskdetailOut[j].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.HsmmEntrustRiskdetailOut[j].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.HsmmEntrustRiskdetailOut[j].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.HsmmEntrustRiskdetailOut[j].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.HsmmEntrustRiskdetailOut[j].WarnOperation;

                //新增：不绝对金额：分子； 不绝对金额：分母；公司风控指标ID 批次风控流水 

                entrustDERRiskDetail.Numerator = resultOuts.HsmmEntrustRiskdetailOut[j].NumeratorValue;
                // Denominator is copied as it stands.
                entrustDERRiskDetail.Denominator = resultOuts.HsmmEntrustRiskdetailOut[j].DenominatorValue;
                // CompanyRuleId is copied without lookup.
                entrustDERRiskDetail.CompanyRuleId = resultOuts.HsmmEntrustRiskdetailOut[j].CompanyRuleId;
                // RiskBatchNo is copied before the interface literal.
                entrustDERRiskDetail.RiskBatchNo = resultOuts.HsmmEntrustRiskdetailOut[j].RiskBatchNo;

                //增加哪里进的委托
                entrustDERRiskDetail.InterfaceType = "13198";
                // The direction passed to IsBuySellDirection comes from the response row, so the
                // result matches what the placement overload would compute for the same row.
                entrustDERRiskDetail.EnableExtendParam = BRITEREX.EquityCommon.CommFunc.IsBuySellDirection(resultOuts.HsmmEntrustRiskdetailOut[j].EntrustDirection);
                // The row is added with both InterfaceType and EnableExtendParam set.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }
        #endregion

        #region 债券

        /// <summary>
        /// 债券投资建议委托
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AdviseResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_债券买卖_投资建议委托 resultOuts)
        {
            // Converts a bond buy/sell investment-advice response in three passes. Its risk rows
            // omit the numerator group, so Numerator, Denominator, CompanyRuleId and RiskBatchNo
            // keep their defaults.
            for (int i = 0; i < resultOuts.HsbondAdviseEntrustdetailOut.Count; i++)
            {
                // The local refers to the caller's entrust list; a null list throws only if the
                // response has at least one entrust row.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // AdviseId and BatchSerialNo are filled from HsbondAdviseEntrustdetailOut;
                // ExternalOrdid waits for the next pass.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //建议编号
                entrustResultDetail.AdviseId = resultOuts.HsbondAdviseEntrustdetailOut[i].AdviseId;
                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.HsbondAdviseEntrustdetailOut[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HsbondAdviseEntrustdetailOut[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HsbondAdviseEntrustdetailOut[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HsbondAdviseEntrustdetailOut[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HsbondAdviseEntrustdetailOut[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HsbondAdviseEntrustdetailOut[i].ErrorPathinfo;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HsbondAdviseEntrustdetailOut[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HsbondAdviseEntrustdetailOut[i].RiskWarningFlag;
                // Added in response order with no interface code.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //外部委托唯一编码
            for (int i = 0; i < resultOuts.HsbondAdviseDetailOut.Count; i++)
            {
                // HsbondAdviseDetailOut rows are matched by AdviseId against every entry in the
                // list, including rows from earlier calls.
                if (entrustOutPut.JyOexchangebizEntrustdetail.Exists(p => p.AdviseId == resultOuts.HsbondAdviseDetailOut[i].AdviseId))
                {
                    // All entries with the matching AdviseId are updated through a ToList copy of
                    // the same objects.
                    entrustOutPut.JyOexchangebizEntrustdetail.Where(p => p.AdviseId == resultOuts.HsbondAdviseDetailOut[i].AdviseId).ToList()
                        .ForEach(p =>
                        {
                            // ExternalOrdid is copied from the advice-detail row; a later row with
                            // the same AdviseId overwrites it.
                            p.ExternalOrdid = resultOuts.HsbondAdviseDetailOut[i].ExternalOrdid;
                        });
                }
            }

            //风控结果集
            for (int j = 0; j < resultOuts.HsbondAdviseRiskdetailOut.Count; j++)
            {
                // Bond advice risk rows come from HsbondAdviseRiskdetailOut.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // Only the common field set is copied here; the numerator group and the interface
                // code are not set.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.HsbondAdviseRiskdetailOut[j].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.HsbondAdviseRiskdetailOut[j].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.HsbondAdviseRiskdetailOut[j].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.HsbondAdviseRiskdetailOut[j].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.HsbondAdviseRiskdetailOut[j].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.HsbondAdviseRiskdetailOut[j].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.HsbondAdviseRiskdetailOut[j].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.HsbondAdviseRiskdetailOut[j].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.HsbondAdviseRiskdetailOut[j].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.HsbondAdviseRiskdetailOut[j].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.HsbondAdviseRiskdetailOut[j].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.HsbondAdviseRiskdetailOut[j].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.HsbondAdviseRiskdetailOut[j].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.HsbondAdviseRiskdetailOut[j].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.HsbondAdviseRiskdetailOut[j].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.HsbondAdviseRiskdetailOut[j].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.HsbondAdviseRiskdetailOut[j].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.HsbondAdviseRiskdetailOut[j].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.HsbondAdviseRiskdetailOut[j].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.HsbondAdviseRiskdetailOut[j].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.HsbondAdviseRiskdetailOut[j].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.HsbondAdviseRiskdetailOut[j].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.HsbondAdviseRiskdetailOut[j].WarnOperation;

                // Added with no InterfaceType and no numerator group values set.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }

        /// <summary>
        /// 债券委托下达
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_债券买卖_委托下达 resultOuts)
        {
            // Converts a bond buy/sell order-placement response from HsbondEntrustresultdetail and
            // HsbondRiskdetail, stamping both kinds of row with the same literal.
            for (int i = 0; i < resultOuts.HsbondEntrustresultdetail.Count; i++)
            {
                // Same caller-owned list; nothing is removed before the new rows are appended.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // ExternalOrdid is copied directly from each response row.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.HsbondEntrustresultdetail[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HsbondEntrustresultdetail[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HsbondEntrustresultdetail[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HsbondEntrustresultdetail[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HsbondEntrustresultdetail[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HsbondEntrustresultdetail[i].ErrorPathinfo;
                //外部委托唯一编码
                entrustResultDetail.ExternalOrdid = resultOuts.HsbondEntrustresultdetail[i].ExternalOrdid;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HsbondEntrustresultdetail[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HsbondEntrustresultdetail[i].RiskWarningFlag;

                //增加哪里进的委托
                entrustResultDetail.InterFaceType = "13210";

                // The row is added with the literal that the bond risk-trial overload also uses;
                // ResultDetailConvertXZ, which reads the same collection names, uses a different
                // literal.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //风控结果集
            for (int j = 0; j < resultOuts.HsbondRiskdetail.Count; j++)
            {
                // Risk rows come from HsbondRiskdetail; the numerator group is not copied in this
                // overload.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // Each RiskDetail gets the common field set and the interface code only.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.HsbondRiskdetail[j].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.HsbondRiskdetail[j].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.HsbondRiskdetail[j].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.HsbondRiskdetail[j].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.HsbondRiskdetail[j].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.HsbondRiskdetail[j].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.HsbondRiskdetail[j].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.HsbondRiskdetail[j].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.HsbondRiskdetail[j].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.HsbondRiskdetail[j].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.HsbondRiskdetail[j].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.HsbondRiskdetail[j].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.HsbondRiskdetail[j].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.HsbondRiskdetail[j].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.HsbondRiskdetail[j].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.HsbondRiskdetail[j].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.HsbondRiskdetail[j].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.HsbondRiskdetail[j].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.HsbondRiskdetail[j].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.HsbondRiskdetail[j].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.HsbondRiskdetail[j].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.HsbondRiskdetail[j].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.HsbondRiskdetail[j].WarnOperation;

                //增加哪里进的委托
                entrustDERRiskDetail.InterfaceType = "13210";

                // InterfaceType matches the entrust rows of this call before the Add.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }

        /// <summary>
        /// 新债交易委托下达
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResultDetailConvertXZ(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_新债交易_委托下达 resultOuts)
        {
            // Handles a new-bond trading placement response. The collection names and mapping
            // match the bond placement overload; only the interface literal differs. It has its
            // own name, ResultDetailConvertXZ, rather than being a ResultDetailConvert overload.
            for (int i = 0; i < resultOuts.HsbondEntrustresultdetail.Count; i++)
            {
                // Writes into the caller's entrust list; an empty response collection leaves it
                // untouched.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // BatchSerialNo, ExternalOrdid and the error fields come from
                // HsbondEntrustresultdetail, as in the bond placement overload.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.HsbondEntrustresultdetail[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HsbondEntrustresultdetail[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HsbondEntrustresultdetail[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HsbondEntrustresultdetail[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HsbondEntrustresultdetail[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HsbondEntrustresultdetail[i].ErrorPathinfo;
                //外部委托唯一编码
                entrustResultDetail.ExternalOrdid = resultOuts.HsbondEntrustresultdetail[i].ExternalOrdid;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HsbondEntrustresultdetail[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HsbondEntrustresultdetail[i].RiskWarningFlag;

                //增加哪里进的委托
                entrustResultDetail.InterFaceType = "13222";
                // The row is added with this method's own literal, which lets it be told apart
                // from bond placement rows by InterFaceType.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //风控结果集
            for (int j = 0; j < resultOuts.HsbondRiskdetail.Count; j++)
            {
                // Risk rows come from HsbondRiskdetail without the numerator group.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // Each risk row is filled verbatim from the response.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.HsbondRiskdetail[j].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.HsbondRiskdetail[j].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.HsbondRiskdetail[j].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.HsbondRiskdetail[j].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.HsbondRiskdetail[j].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.HsbondRiskdetail[j].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.HsbondRiskdetail[j].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.HsbondRiskdetail[j].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.HsbondRiskdetail[j].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.HsbondRiskdetail[j].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.HsbondRiskdetail[j].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.HsbondRiskdetail[j].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.HsbondRiskdetail[j].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.HsbondRiskdetail[j].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.HsbondRiskdetail[j].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.HsbondRiskdetail[j].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.HsbondRiskdetail[j].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.HsbondRiskdetail[j].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.HsbondRiskdetail[j].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.HsbondRiskdetail[j].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.HsbondRiskdetail[j].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.HsbondRiskdetail[j].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.HsbondRiskdetail[j].WarnOperation;

                //增加哪里进的委托
                entrustDERRiskDetail.InterfaceType = "13222";

                // InterfaceType carries the same literal as this call's entrust rows.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }

        /// <summary>
        /// 债券委托风控试算
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RiskResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_债券买卖_委托风控试算 resultOuts)
        {
            // Bond risk trial, mapped like bond placement and stamped with the same literal as the
            // bond placement overload, not the one ResultDetailConvertXZ uses.
            for (int i = 0; i < resultOuts.HsbondEntrustresultdetail.Count; i++)
            {
                // Trial rows join the same entrust list as placement rows.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // BatchSerialNo and ExternalOrdid are filled from HsbondEntrustresultdetail.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.HsbondEntrustresultdetail[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HsbondEntrustresultdetail[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HsbondEntrustresultdetail[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HsbondEntrustresultdetail[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HsbondEntrustresultdetail[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HsbondEntrustresultdetail[i].ErrorPathinfo;
                //外部委托唯一编码
                entrustResultDetail.ExternalOrdid = resultOuts.HsbondEntrustresultdetail[i].ExternalOrdid;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HsbondEntrustresultdetail[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HsbondEntrustresultdetail[i].RiskWarningFlag;
                //增加哪里进的委托
                entrustResultDetail.InterFaceType = "13210";
                // Appended after InterFaceType is set; duplicates from repeated calls are not
                // removed.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //风控结果集
            for (int j = 0; j < resultOuts.HsbondRiskdetail.Count; j++)
            {
                // Risk rows come from HsbondRiskdetail, with no numerator group.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // The RiskDetail is built field by field from the trial response row.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.HsbondRiskdetail[j].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.HsbondRiskdetail[j].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.HsbondRiskdetail[j].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.HsbondRiskdetail[j].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.HsbondRiskdetail[j].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.HsbondRiskdetail[j].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.HsbondRiskdetail[j].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.HsbondRiskdetail[j].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.HsbondRiskdetail[j].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.HsbondRiskdetail[j].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.HsbondRiskdetail[j].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.HsbondRiskdetail[j].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.HsbondRiskdetail[j].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.HsbondRiskdetail[j].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.HsbondRiskdetail[j].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.HsbondRiskdetail[j].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.HsbondRiskdetail[j].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.HsbondRiskdetail[j].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.HsbondRiskdetail[j].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.HsbondRiskdetail[j].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.HsbondRiskdetail[j].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.HsbondRiskdetail[j].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.HsbondRiskdetail[j].WarnOperation;

                //增加哪里进的委托
                entrustDERRiskDetail.InterfaceType = "13210";

                // InterfaceType matches the entrust rows before the Add.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }

        #endregion

        #region 投票
        /// <summary>
        /// 投票投资建议委托
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AdviseResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_投票_投资建议委托 resultOuts)
        {
            // Converts a voting investment-advice response in three passes: entrust rows,
            // ExternalOrdid back-fill by AdviseId, risk rows. Risk rows omit the numerator group.
            for (int i = 0; i < resultOuts.HsvoteAdvisebizEntrustdetail.Count; i++)
            {
                // Caller-owned entrust list; the Add below mutates entrustOutPut.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // AdviseId and BatchSerialNo come from HsvoteAdvisebizEntrustdetail; ExternalOrdid
                // is left for the next pass.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //建议编号
                entrustResultDetail.AdviseId = resultOuts.HsvoteAdvisebizEntrustdetail[i].AdviseId;
                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.HsvoteAdvisebizEntrustdetail[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HsvoteAdvisebizEntrustdetail[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HsvoteAdvisebizEntrustdetail[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HsvoteAdvisebizEntrustdetail[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HsvoteAdvisebizEntrustdetail[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HsvoteAdvisebizEntrustdetail[i].ErrorPathinfo;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HsvoteAdvisebizEntrustdetail[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HsvoteAdvisebizEntrustdetail[i].RiskWarningFlag;
                // Added with no interface code, as in the other advice overloads.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //外部委托唯一编码
            for (int i = 0; i < resultOuts.HsvoteAdvisegbizAdvisedetail.Count; i++)
            {
                // The advice-detail collection here is named HsvoteAdvisegbizAdvisedetail; its
                // rows are matched by AdviseId against the whole list.
                if (entrustOutPut.JyOexchangebizEntrustdetail.Exists(p => p.AdviseId == resultOuts.HsvoteAdvisegbizAdvisedetail[i].AdviseId))
                {
                    // Every matching entry is updated, through a ToList copy holding the same
                    // objects.
                    entrustOutPut.JyOexchangebizEntrustdetail.Where(p => p.AdviseId == resultOuts.HsvoteAdvisegbizAdvisedetail[i].AdviseId).ToList()
                        .ForEach(p =>
                        {
                            // The last advice-detail row for a given AdviseId wins.
                            p.ExternalOrdid = resultOuts.HsvoteAdvisegbizAdvisedetail[i].ExternalOrdid;
                        });
                }
            }

            //风控结果集
            for (int j = 0; j < resultOuts.HsvoteRiskdetail.Count; j++)
            {
                // Voting risk rows come from HsvoteRiskdetail.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // Only the common field set is copied; the numerator group and interface code stay
                // unset.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.HsvoteRiskdetail[j].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.HsvoteRiskdetail[j].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.HsvoteRiskdetail[j].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.HsvoteRiskdetail[j].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.HsvoteRiskdetail[j].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.HsvoteRiskdetail[j].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.HsvoteRiskdetail[j].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.HsvoteRiskdetail[j].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.HsvoteRiskdetail[j].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.HsvoteRiskdetail[j].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.HsvoteRiskdetail[j].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.HsvoteRiskdetail[j].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.HsvoteRiskdetail[j].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.HsvoteRiskdetail[j].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.HsvoteRiskdetail[j].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.HsvoteRiskdetail[j].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.HsvoteRiskdetail[j].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.HsvoteRiskdetail[j].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.HsvoteRiskdetail[j].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.HsvoteRiskdetail[j].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.HsvoteRiskdetail[j].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.HsvoteRiskdetail[j].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.HsvoteRiskdetail[j].WarnOperation;

                // Added in response order after any existing risk rows.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }

        /// <summary>
        /// 投票委托下达
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_投票_委托下达 resultOuts)
        {
            // Converts a voting order-placement response from HsvoteEntrustresultdetail and
            // HsvoteRiskdetail, stamping both kinds of row with one literal.
            for (int i = 0; i < resultOuts.HsvoteEntrustresultdetail.Count; i++)
            {
                // Shared entrust list; a null list throws only when there are rows to add.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // ExternalOrdid is copied directly from the response row.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.HsvoteEntrustresultdetail[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HsvoteEntrustresultdetail[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HsvoteEntrustresultdetail[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HsvoteEntrustresultdetail[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HsvoteEntrustresultdetail[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HsvoteEntrustresultdetail[i].ErrorPathinfo;
                //外部委托唯一编码
                entrustResultDetail.ExternalOrdid = resultOuts.HsvoteEntrustresultdetail[i].ExternalOrdid;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HsvoteEntrustresultdetail[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HsvoteEntrustresultdetail[i].RiskWarningFlag;
                //增加哪里进的委托
                entrustResultDetail.InterFaceType = "13244";
                // Added with InterFaceType set; no voting risk-trial overload appears among these
                // methods.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //风控结果集
            for (int j = 0; j < resultOuts.HsvoteRiskdetail.Count; j++)
            {
                // Risk rows come from HsvoteRiskdetail, the same collection the voting advice
                // overload reads.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // Common fields plus the interface code; no numerator group.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.HsvoteRiskdetail[j].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.HsvoteRiskdetail[j].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.HsvoteRiskdetail[j].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.HsvoteRiskdetail[j].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.HsvoteRiskdetail[j].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.HsvoteRiskdetail[j].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.HsvoteRiskdetail[j].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.HsvoteRiskdetail[j].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.HsvoteRiskdetail[j].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.HsvoteRiskdetail[j].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.HsvoteRiskdetail[j].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.HsvoteRiskdetail[j].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.HsvoteRiskdetail[j].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.HsvoteRiskdetail[j].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.HsvoteRiskdetail[j].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.HsvoteRiskdetail[j].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.HsvoteRiskdetail[j].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.HsvoteRiskdetail[j].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.HsvoteRiskdetail[j].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.HsvoteRiskdetail[j].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.HsvoteRiskdetail[j].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.HsvoteRiskdetail[j].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.HsvoteRiskdetail[j].WarnOperation;

                //增加哪里进的委托
                entrustDERRiskDetail.InterfaceType = "13244";

                // InterfaceType matches this call's entrust rows.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }
        #endregion

        #region 发行

        /// <summary>
        /// 发行投资建议委托
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AdviseResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_发行类_投资建议委托 resultOuts)
        {
            // Converts an issue investment-advice response. Its middle pass differs from most
            // advice overloads: ExternalOrdid is set to the matching entry's 1-based position in
            // the shared list, not read from the response.
            for (int i = 0; i < resultOuts.HsissueAdviseEntrustdetail.Count; i++)
            {
                // The local refers to the caller's list, whose current length matters to the
                // position numbering below.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // AdviseId and BatchSerialNo come from HsissueAdviseEntrustdetail; AdviseId drives
                // the numbering pass.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //建议编号
                entrustResultDetail.AdviseId = resultOuts.HsissueAdviseEntrustdetail[i].AdviseId;
                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.HsissueAdviseEntrustdetail[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HsissueAdviseEntrustdetail[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HsissueAdviseEntrustdetail[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HsissueAdviseEntrustdetail[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HsissueAdviseEntrustdetail[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HsissueAdviseEntrustdetail[i].ErrorPathinfo;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HsissueAdviseEntrustdetail[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HsissueAdviseEntrustdetail[i].RiskWarningFlag;
                // Rows appended here are numbered after any rows already in the list, since the
                // next pass counts from the list's start.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //外部委托唯一编码
            for (int i = 0; i < resultOuts.HsissueAdviseAdvisedetail.Count; i++)
            {
                // The counter restarts at 1 for every advice-detail row of the response, so each
                // scan numbers the entries from the beginning again.
                int externalOrdid = 1;
                // The scan covers every entry, including rows added by earlier calls. Example: two
                // older rows, then new rows with AdviseId 3 and 4; a response row for AdviseId 3
                // sets the first new row to 3.
                foreach (var item in entrustOutPut.JyOexchangebizEntrustdetail)
                {
                    // Only AdviseId decides a match; rows whose ErrorNo reports a failure are
                    // numbered like any other.
                    if (item.AdviseId == resultOuts.HsissueAdviseAdvisedetail[i].AdviseId)
                    {
                        // Setting a property through the foreach variable works because the
                        // entries are reference objects; the list itself is not changed, so the
                        // enumeration is not disturbed.
                        item.ExternalOrdid = externalOrdid;
                    }
                    // The counter advances for every entry, matched or not, which ties the value
                    // to position. Example: entries with AdviseId 3, 4, 3 and a response row for 3
                    // give 1 to the first entry and 3 to the third; a repeated response row writes
                    // the same numbers again.
                    externalOrdid++;
                }
            }

            //风控结果集
            for (int i = 0; i < resultOuts.HsissueRiskdetail.Count; i++)
            {
                // Issue risk rows come from HsissueRiskdetail; this loop reuses the name i, which
                // is fine since the earlier loop's i is out of scope.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // Only the common field set is copied; the numerator group and interface code stay
                // unset.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.HsissueRiskdetail[i].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.HsissueRiskdetail[i].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.HsissueRiskdetail[i].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.HsissueRiskdetail[i].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.HsissueRiskdetail[i].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.HsissueRiskdetail[i].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.HsissueRiskdetail[i].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.HsissueRiskdetail[i].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.HsissueRiskdetail[i].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.HsissueRiskdetail[i].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.HsissueRiskdetail[i].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.HsissueRiskdetail[i].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.HsissueRiskdetail[i].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.HsissueRiskdetail[i].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.HsissueRiskdetail[i].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.HsissueRiskdetail[i].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.HsissueRiskdetail[i].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.HsissueRiskdetail[i].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.HsissueRiskdetail[i].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.HsissueRiskdetail[i].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.HsissueRiskdetail[i].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.HsissueRiskdetail[i].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.HsissueRiskdetail[i].WarnOperation;

                // Added in response order after existing risk rows.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }

        /// <summary>
        /// 融资融券申购-投资建议委托
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AdviseResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_融资融券申购_投资建议委托 resultOuts)
        {
            // Converts a margin subscription investment-advice response. Like the issue advice
            // overload it sits in the same region and numbers ExternalOrdid by list position
            // instead of copying it.
            for (int i = 0; i < resultOuts.CrdapplyAdviseEntrustdetail.Count; i++)
            {
                // Caller-owned entrust list; its existing length shifts the positions the next
                // pass assigns.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // AdviseId and BatchSerialNo come from CrdapplyAdviseEntrustdetail.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //建议编号
                entrustResultDetail.AdviseId = resultOuts.CrdapplyAdviseEntrustdetail[i].AdviseId;
                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.CrdapplyAdviseEntrustdetail[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.CrdapplyAdviseEntrustdetail[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.CrdapplyAdviseEntrustdetail[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.CrdapplyAdviseEntrustdetail[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.CrdapplyAdviseEntrustdetail[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.CrdapplyAdviseEntrustdetail[i].ErrorPathinfo;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.CrdapplyAdviseEntrustdetail[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.CrdapplyAdviseEntrustdetail[i].RiskWarningFlag;
                // Added without ExternalOrdid; the positional pass may set it.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //外部委托唯一编码
            for (int i = 0; i < resultOuts.CrdapplyAdviseAdvisedetail.Count; i++)
            {
                // The counter restarts at 1 for each CrdapplyAdviseAdvisedetail row.
                int externalOrdid = 1;
                // All entries in the shared list are scanned in order, old and new alike.
                foreach (var item in entrustOutPut.JyOexchangebizEntrustdetail)
                {
                    // A match needs only equal AdviseId; nothing from the advice-detail row except
                    // AdviseId is read.
                    if (item.AdviseId == resultOuts.CrdapplyAdviseAdvisedetail[i].AdviseId)
                    {
                        // The value written is the entry's 1-based index in the list. Example:
                        // with 5 entries and a match at the fifth, ExternalOrdid becomes 5.
                        item.ExternalOrdid = externalOrdid;
                    }
                    // The counter advances on every entry so that non-matching entries still use
                    // up a number.
                    externalOrdid++;
                }
            }

            //风控结果集
            for (int i = 0; i < resultOuts.CrdapplyRiskdetail.Count; i++)
            {
                // Risk rows come from CrdapplyRiskdetail, the same collection the margin
                // subscription placement overload reads.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // Common fields only; no numerator group and no interface code.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.CrdapplyRiskdetail[i].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.CrdapplyRiskdetail[i].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.CrdapplyRiskdetail[i].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.CrdapplyRiskdetail[i].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.CrdapplyRiskdetail[i].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.CrdapplyRiskdetail[i].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.CrdapplyRiskdetail[i].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.CrdapplyRiskdetail[i].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.CrdapplyRiskdetail[i].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.CrdapplyRiskdetail[i].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.CrdapplyRiskdetail[i].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.CrdapplyRiskdetail[i].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.CrdapplyRiskdetail[i].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.CrdapplyRiskdetail[i].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.CrdapplyRiskdetail[i].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.CrdapplyRiskdetail[i].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.CrdapplyRiskdetail[i].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.CrdapplyRiskdetail[i].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.CrdapplyRiskdetail[i].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.CrdapplyRiskdetail[i].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.CrdapplyRiskdetail[i].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.CrdapplyRiskdetail[i].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.CrdapplyRiskdetail[i].WarnOperation;

                // Added in response order.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }

        /// <summary>
        /// 发行委托下达
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_发行类_委托下达 resultOuts)
        {
            // Converts an issue order-placement response from HsissueEntrustresultdetail and
            // HsissueRiskdetail, stamping both with a literal shared with the margin subscription
            // placement and the issue risk-trial overloads.
            for (int i = 0; i < resultOuts.HsissueEntrustresultdetail.Count; i++)
            {
                // Shared entrust list; nothing is cleared first.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // ExternalOrdid is copied from the response here, unlike the issue advice
                // overload, which numbers it by position.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.HsissueEntrustresultdetail[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HsissueEntrustresultdetail[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HsissueEntrustresultdetail[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HsissueEntrustresultdetail[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HsissueEntrustresultdetail[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HsissueEntrustresultdetail[i].ErrorPathinfo;
                //外部委托唯一编码
                entrustResultDetail.ExternalOrdid = resultOuts.HsissueEntrustresultdetail[i].ExternalOrdid;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HsissueEntrustresultdetail[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HsissueEntrustresultdetail[i].RiskWarningFlag;

                //增加哪里进的委托
                entrustResultDetail.InterFaceType = "13252";

                // Added with InterFaceType set; the same literal is used on margin subscription
                // rows, so that code alone does not tell the two apart.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //风控结果集
            for (int j = 0; j < resultOuts.HsissueRiskdetail.Count; j++)
            {
                // Risk rows come from HsissueRiskdetail, the collection the issue advice overload
                // also reads.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // Common fields plus the interface code.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.HsissueRiskdetail[j].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.HsissueRiskdetail[j].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.HsissueRiskdetail[j].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.HsissueRiskdetail[j].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.HsissueRiskdetail[j].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.HsissueRiskdetail[j].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.HsissueRiskdetail[j].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.HsissueRiskdetail[j].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.HsissueRiskdetail[j].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.HsissueRiskdetail[j].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.HsissueRiskdetail[j].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.HsissueRiskdetail[j].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.HsissueRiskdetail[j].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.HsissueRiskdetail[j].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.HsissueRiskdetail[j].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.HsissueRiskdetail[j].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.HsissueRiskdetail[j].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.HsissueRiskdetail[j].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.HsissueRiskdetail[j].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.HsissueRiskdetail[j].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.HsissueRiskdetail[j].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.HsissueRiskdetail[j].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.HsissueRiskdetail[j].WarnOperation;

                //增加哪里进的委托
                entrustDERRiskDetail.InterfaceType = "13252";

                // InterfaceType equals this call's entrust code before the Add.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }

        /// <summary>
        /// 融资融券申购-委托
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_融资融券申购_委托 resultOuts)
        {
            // Converts a margin subscription placement response from CrdapplyEntrustresultdetail
            // and CrdapplyRiskdetail, using the same literal as the issue placement overload.
            for (int i = 0; i < resultOuts.CrdapplyEntrustresultdetail.Count; i++)
            {
                // Caller-owned entrust list; an empty response leaves it untouched.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // BatchSerialNo and ExternalOrdid are copied directly from each response row.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.CrdapplyEntrustresultdetail[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.CrdapplyEntrustresultdetail[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.CrdapplyEntrustresultdetail[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.CrdapplyEntrustresultdetail[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.CrdapplyEntrustresultdetail[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.CrdapplyEntrustresultdetail[i].ErrorPathinfo;
                //外部委托唯一编码
                entrustResultDetail.ExternalOrdid = resultOuts.CrdapplyEntrustresultdetail[i].ExternalOrdid;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.CrdapplyEntrustresultdetail[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.CrdapplyEntrustresultdetail[i].RiskWarningFlag;

                //增加哪里进的委托
                entrustResultDetail.InterFaceType = "13252";

                // Added after InterFaceType is set.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //风控结果集
            for (int j = 0; j < resultOuts.CrdapplyRiskdetail.Count; j++)
            {
                // Risk rows come from CrdapplyRiskdetail.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // Common fields plus the interface code; no numerator group.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.CrdapplyRiskdetail[j].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.CrdapplyRiskdetail[j].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.CrdapplyRiskdetail[j].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.CrdapplyRiskdetail[j].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.CrdapplyRiskdetail[j].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.CrdapplyRiskdetail[j].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.CrdapplyRiskdetail[j].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.CrdapplyRiskdetail[j].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.CrdapplyRiskdetail[j].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.CrdapplyRiskdetail[j].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.CrdapplyRiskdetail[j].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.CrdapplyRiskdetail[j].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.CrdapplyRiskdetail[j].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.CrdapplyRiskdetail[j].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.CrdapplyRiskdetail[j].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.CrdapplyRiskdetail[j].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.CrdapplyRiskdetail[j].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.CrdapplyRiskdetail[j].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.CrdapplyRiskdetail[j].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.CrdapplyRiskdetail[j].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.CrdapplyRiskdetail[j].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.CrdapplyRiskdetail[j].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.CrdapplyRiskdetail[j].WarnOperation;

                //增加哪里进的委托
                entrustDERRiskDetail.InterfaceType = "13252";

                // InterfaceType matches the entrust rows of this call.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }
        /// <summary>
        /// 发行委托风控试算
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RiskResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_发行类_委托风控试算 resultOuts)
        {
            // Issue risk trial, mapped like issue placement from the same collections and stamped
            // with the same literal.
            for (int i = 0; i < resultOuts.HsissueEntrustresultdetail.Count; i++)
            {
                // Trial rows go into the same shared entrust list.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // BatchSerialNo and ExternalOrdid are copied from HsissueEntrustresultdetail.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.HsissueEntrustresultdetail[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HsissueEntrustresultdetail[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HsissueEntrustresultdetail[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HsissueEntrustresultdetail[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HsissueEntrustresultdetail[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HsissueEntrustresultdetail[i].ErrorPathinfo;
                //外部委托唯一编码
                entrustResultDetail.ExternalOrdid = resultOuts.HsissueEntrustresultdetail[i].ExternalOrdid;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HsissueEntrustresultdetail[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HsissueEntrustresultdetail[i].RiskWarningFlag;
                //增加哪里进的委托
                entrustResultDetail.InterFaceType = "13252";
                // Appended after InterFaceType is set.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //风控结果集
            for (int j = 0; j < resultOuts.HsissueRiskdetail.Count; j++)
            {
                // Risk rows come from HsissueRiskdetail.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // Common fields plus the interface code.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.HsissueRiskdetail[j].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.HsissueRiskdetail[j].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.HsissueRiskdetail[j].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.HsissueRiskdetail[j].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.HsissueRiskdetail[j].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.HsissueRiskdetail[j].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.HsissueRiskdetail[j].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.HsissueRiskdetail[j].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.HsissueRiskdetail[j].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.HsissueRiskdetail[j].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.HsissueRiskdetail[j].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.HsissueRiskdetail[j].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.HsissueRiskdetail[j].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.HsissueRiskdetail[j].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.HsissueRiskdetail[j].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.HsissueRiskdetail[j].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.HsissueRiskdetail[j].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.HsissueRiskdetail[j].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.HsissueRiskdetail[j].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.HsissueRiskdetail[j].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.HsissueRiskdetail[j].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.HsissueRiskdetail[j].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.HsissueRiskdetail[j].WarnOperation;

                //增加哪里进的委托
                entrustDERRiskDetail.InterfaceType = "13252";

                // InterfaceType matches the entrust rows before the Add.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }
        #endregion

        #region 债转股

        /// <summary>
        /// 债转股投资建议委托
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AdviseResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_债转股_投资建议委托 resultOuts)
        {
            // Converts a bond-to-stock conversion investment-advice response in the usual three
            // passes, copying ExternalOrdid by AdviseId from the response rather than numbering by
            // position.
            for (int i = 0; i < resultOuts.Hsbond2stkAdviseEntrustdetail.Count; i++)
            {
                // Caller-owned entrust list, referenced again on each iteration.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // AdviseId and BatchSerialNo come from Hsbond2stkAdviseEntrustdetail.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //建议编号
                entrustResultDetail.AdviseId = resultOuts.Hsbond2stkAdviseEntrustdetail[i].AdviseId;
                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.Hsbond2stkAdviseEntrustdetail[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.Hsbond2stkAdviseEntrustdetail[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.Hsbond2stkAdviseEntrustdetail[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.Hsbond2stkAdviseEntrustdetail[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.Hsbond2stkAdviseEntrustdetail[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.Hsbond2stkAdviseEntrustdetail[i].ErrorPathinfo;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.Hsbond2stkAdviseEntrustdetail[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.Hsbond2stkAdviseEntrustdetail[i].RiskWarningFlag;
                // Added with no interface code.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //外部委托唯一编码
            for (int i = 0; i < resultOuts.Hsbond2stkAdviseAdvisedetail.Count; i++)
            {
                // Hsbond2stkAdviseAdvisedetail rows are matched by AdviseId against the whole
                // list.
                if (entrustOutPut.JyOexchangebizEntrustdetail.Exists(p => p.AdviseId == resultOuts.Hsbond2stkAdviseAdvisedetail[i].AdviseId))
                {
                    // Every matching entry is updated through a ToList copy of the same objects.
                    entrustOutPut.JyOexchangebizEntrustdetail.Where(p => p.AdviseId == resultOuts.Hsbond2stkAdviseAdvisedetail[i].AdviseId).ToList()
                        .ForEach(p =>
                        {
                            // The last advice-detail row for a given AdviseId decides the final
                            // value.
                            p.ExternalOrdid = resultOuts.Hsbond2stkAdviseAdvisedetail[i].ExternalOrdid;
                        });
                }
            }

            //风控结果集
            for (int i = 0; i < resultOuts.Hsbond2stkRiskdetail.Count; i++)
            {
                // Conversion risk rows come from Hsbond2stkRiskdetail, the collection the
                // conversion placement and trial overloads also read.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // Common fields only.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.Hsbond2stkRiskdetail[i].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.Hsbond2stkRiskdetail[i].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.Hsbond2stkRiskdetail[i].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.Hsbond2stkRiskdetail[i].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.Hsbond2stkRiskdetail[i].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.Hsbond2stkRiskdetail[i].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.Hsbond2stkRiskdetail[i].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.Hsbond2stkRiskdetail[i].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.Hsbond2stkRiskdetail[i].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.Hsbond2stkRiskdetail[i].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.Hsbond2stkRiskdetail[i].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.Hsbond2stkRiskdetail[i].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.Hsbond2stkRiskdetail[i].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.Hsbond2stkRiskdetail[i].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.Hsbond2stkRiskdetail[i].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.Hsbond2stkRiskdetail[i].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.Hsbond2stkRiskdetail[i].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.Hsbond2stkRiskdetail[i].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.Hsbond2stkRiskdetail[i].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.Hsbond2stkRiskdetail[i].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.Hsbond2stkRiskdetail[i].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.Hsbond2stkRiskdetail[i].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.Hsbond2stkRiskdetail[i].WarnOperation;

                // Added in response order with no interface code.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }

        /// <summary>
        /// 债转股委托下达
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_债转股_委托下达 resultOuts)
        {
            // Converts a bond-to-stock conversion placement response from
            // Hsbond2stkEntrustresultdetail and Hsbond2stkRiskdetail, stamped with a literal
            // shared with the conversion risk trial.
            for (int i = 0; i < resultOuts.Hsbond2stkEntrustresultdetail.Count; i++)
            {
                // Shared entrust list; nothing is removed.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // ExternalOrdid is copied directly from the response row.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.Hsbond2stkEntrustresultdetail[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.Hsbond2stkEntrustresultdetail[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.Hsbond2stkEntrustresultdetail[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.Hsbond2stkEntrustresultdetail[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.Hsbond2stkEntrustresultdetail[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.Hsbond2stkEntrustresultdetail[i].ErrorPathinfo;
                //外部委托唯一编码
                entrustResultDetail.ExternalOrdid = resultOuts.Hsbond2stkEntrustresultdetail[i].ExternalOrdid;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.Hsbond2stkEntrustresultdetail[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.Hsbond2stkEntrustresultdetail[i].RiskWarningFlag;

                //增加哪里进的委托
                entrustResultDetail.InterFaceType = "13262";

                // Added after InterFaceType is set.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //风控结果集
            for (int j = 0; j < resultOuts.Hsbond2stkRiskdetail.Count; j++)
            {
                // Risk rows come from Hsbond2stkRiskdetail.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // Common fields plus the interface code; no numerator group.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.Hsbond2stkRiskdetail[j].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.Hsbond2stkRiskdetail[j].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.Hsbond2stkRiskdetail[j].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.Hsbond2stkRiskdetail[j].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.Hsbond2stkRiskdetail[j].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.Hsbond2stkRiskdetail[j].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.Hsbond2stkRiskdetail[j].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.Hsbond2stkRiskdetail[j].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.Hsbond2stkRiskdetail[j].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.Hsbond2stkRiskdetail[j].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.Hsbond2stkRiskdetail[j].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.Hsbond2stkRiskdetail[j].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.Hsbond2stkRiskdetail[j].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.Hsbond2stkRiskdetail[j].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.Hsbond2stkRiskdetail[j].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.Hsbond2stkRiskdetail[j].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.Hsbond2stkRiskdetail[j].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.Hsbond2stkRiskdetail[j].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.Hsbond2stkRiskdetail[j].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.Hsbond2stkRiskdetail[j].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.Hsbond2stkRiskdetail[j].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.Hsbond2stkRiskdetail[j].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.Hsbond2stkRiskdetail[j].WarnOperation;

                //增加哪里进的委托
                entrustDERRiskDetail.InterfaceType = "13262";

                // InterfaceType matches this call's entrust code.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }

        /// <summary>
        /// 债转股委托风控试算
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RiskResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_债转股_委托风控试算 resultOuts)
        {
            // Conversion risk trial, identical in mapping and literal to the conversion placement
            // overload.
            for (int i = 0; i < resultOuts.Hsbond2stkEntrustresultdetail.Count; i++)
            {
                // Trial rows are appended to the same entrust list.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // BatchSerialNo and ExternalOrdid are copied from Hsbond2stkEntrustresultdetail.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.Hsbond2stkEntrustresultdetail[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.Hsbond2stkEntrustresultdetail[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.Hsbond2stkEntrustresultdetail[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.Hsbond2stkEntrustresultdetail[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.Hsbond2stkEntrustresultdetail[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.Hsbond2stkEntrustresultdetail[i].ErrorPathinfo;
                //外部委托唯一编码
                entrustResultDetail.ExternalOrdid = resultOuts.Hsbond2stkEntrustresultdetail[i].ExternalOrdid;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.Hsbond2stkEntrustresultdetail[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.Hsbond2stkEntrustresultdetail[i].RiskWarningFlag;
                //增加哪里进的委托
                entrustResultDetail.InterFaceType = "13262";
                // Appended after InterFaceType is set.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //风控结果集
            for (int j = 0; j < resultOuts.Hsbond2stkRiskdetail.Count; j++)
            {
                // Risk rows come from Hsbond2stkRiskdetail.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // Common fields plus the interface code.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.Hsbond2stkRiskdetail[j].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.Hsbond2stkRiskdetail[j].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.Hsbond2stkRiskdetail[j].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.Hsbond2stkRiskdetail[j].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.Hsbond2stkRiskdetail[j].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.Hsbond2stkRiskdetail[j].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.Hsbond2stkRiskdetail[j].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.Hsbond2stkRiskdetail[j].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.Hsbond2stkRiskdetail[j].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.Hsbond2stkRiskdetail[j].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.Hsbond2stkRiskdetail[j].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.Hsbond2stkRiskdetail[j].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.Hsbond2stkRiskdetail[j].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.Hsbond2stkRiskdetail[j].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.Hsbond2stkRiskdetail[j].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.Hsbond2stkRiskdetail[j].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.Hsbond2stkRiskdetail[j].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.Hsbond2stkRiskdetail[j].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.Hsbond2stkRiskdetail[j].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.Hsbond2stkRiskdetail[j].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.Hsbond2stkRiskdetail[j].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.Hsbond2stkRiskdetail[j].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.Hsbond2stkRiskdetail[j].WarnOperation;

                //增加哪里进的委托
                entrustDERRiskDetail.InterfaceType = "13262";

                // InterfaceType matches the entrust rows.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }
        #endregion

        #region 开基申赎

        /// <summary>
        /// 开基申赎投资建议委托
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AdviseResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_开基申赎_投资建议委托 resultOuts)
        {
            // Converts an open-end fund subscription/redemption investment-advice response in
            // three passes, with ExternalOrdid copied by AdviseId from HskjssAdviseDetailOut.
            for (int i = 0; i < resultOuts.HskjssAdviseEntrustdetailOut.Count; i++)
            {
                // Caller-owned entrust list.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // AdviseId and BatchSerialNo come from HskjssAdviseEntrustdetailOut.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //建议编号
                entrustResultDetail.AdviseId = resultOuts.HskjssAdviseEntrustdetailOut[i].AdviseId;
                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.HskjssAdviseEntrustdetailOut[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HskjssAdviseEntrustdetailOut[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HskjssAdviseEntrustdetailOut[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HskjssAdviseEntrustdetailOut[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HskjssAdviseEntrustdetailOut[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HskjssAdviseEntrustdetailOut[i].ErrorPathinfo;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HskjssAdviseEntrustdetailOut[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HskjssAdviseEntrustdetailOut[i].RiskWarningFlag;
                // Added with no interface code.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //外部委托唯一编码
            for (int i = 0; i < resultOuts.HskjssAdviseDetailOut.Count; i++)
            {
                // Rows are matched by AdviseId across the whole list, rows from earlier calls
                // included.
                if (entrustOutPut.JyOexchangebizEntrustdetail.Exists(p => p.AdviseId == resultOuts.HskjssAdviseDetailOut[i].AdviseId))
                {
                    // All matching entries are updated, not just the first.
                    entrustOutPut.JyOexchangebizEntrustdetail.Where(p => p.AdviseId == resultOuts.HskjssAdviseDetailOut[i].AdviseId).ToList()
                        .ForEach(p =>
                        {
                            // A later advice-detail row with the same AdviseId overwrites the
                            // value.
                            p.ExternalOrdid = resultOuts.HskjssAdviseDetailOut[i].ExternalOrdid;
                        });
                }
            }

            //风控结果集
            for (int i = 0; i < resultOuts.HskjssAdviseRiskdetailOut.Count; i++)
            {
                // Advice risk rows come from HskjssAdviseRiskdetailOut, which differs from the
                // collection the fund placement overloads read.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // Common fields only.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.HskjssAdviseRiskdetailOut[i].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.HskjssAdviseRiskdetailOut[i].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.HskjssAdviseRiskdetailOut[i].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.HskjssAdviseRiskdetailOut[i].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.HskjssAdviseRiskdetailOut[i].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.HskjssAdviseRiskdetailOut[i].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.HskjssAdviseRiskdetailOut[i].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.HskjssAdviseRiskdetailOut[i].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.HskjssAdviseRiskdetailOut[i].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.HskjssAdviseRiskdetailOut[i].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.HskjssAdviseRiskdetailOut[i].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.HskjssAdviseRiskdetailOut[i].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.HskjssAdviseRiskdetailOut[i].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.HskjssAdviseRiskdetailOut[i].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.HskjssAdviseRiskdetailOut[i].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.HskjssAdviseRiskdetailOut[i].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.HskjssAdviseRiskdetailOut[i].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.HskjssAdviseRiskdetailOut[i].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.HskjssAdviseRiskdetailOut[i].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.HskjssAdviseRiskdetailOut[i].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.HskjssAdviseRiskdetailOut[i].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.HskjssAdviseRiskdetailOut[i].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.HskjssAdviseRiskdetailOut[i].WarnOperation;

                // Added in response order.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }

        /// <summary>
        /// 开基申赎委托下达
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_开基申赎_委托下达 resultOuts)
        {
            // Converts an open-end fund placement response from HskjssEntrustdetail and
            // HskjssEntrustRiskdetailOut, with one literal for both kinds of row.
            for (int i = 0; i < resultOuts.HskjssEntrustdetail.Count; i++)
            {
                // Shared entrust list.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // ExternalOrdid is copied directly from the response row.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.HskjssEntrustdetail[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HskjssEntrustdetail[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HskjssEntrustdetail[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HskjssEntrustdetail[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HskjssEntrustdetail[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HskjssEntrustdetail[i].ErrorPathinfo;
                //外部委托唯一编码
                entrustResultDetail.ExternalOrdid = resultOuts.HskjssEntrustdetail[i].ExternalOrdid;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HskjssEntrustdetail[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HskjssEntrustdetail[i].RiskWarningFlag;

                //增加哪里进的委托
                entrustResultDetail.InterFaceType = "13272";

                // Added after InterFaceType is set; the fund risk trial uses the same literal.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //风控结果集
            for (int j = 0; j < resultOuts.HskjssEntrustRiskdetailOut.Count; j++)
            {
                // Risk rows come from HskjssEntrustRiskdetailOut.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // Common fields plus the interface code.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.HskjssEntrustRiskdetailOut[j].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.HskjssEntrustRiskdetailOut[j].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.HskjssEntrustRiskdetailOut[j].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.HskjssEntrustRiskdetailOut[j].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.HskjssEntrustRiskdetailOut[j].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.HskjssEntrustRiskdetailOut[j].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.HskjssEntrustRiskdetailOut[j].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.HskjssEntrustRiskdetailOut[j].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.HskjssEntrustRiskdetailOut[j].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.HskjssEntrustRiskdetailOut[j].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.HskjssEntrustRiskdetailOut[j].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.HskjssEntrustRiskdetailOut[j].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.HskjssEntrustRiskdetailOut[j].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.HskjssEntrustRiskdetailOut[j].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.HskjssEntrustRiskdetailOut[j].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.HskjssEntrustRiskdetailOut[j].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.HskjssEntrustRiskdetailOut[j].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.HskjssEntrustRiskdetailOut[j].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.HskjssEntrustRiskdetailOut[j].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.HskjssEntrustRiskdetailOut[j].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.HskjssEntrustRiskdetailOut[j].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.HskjssEntrustRiskdetailOut[j].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.HskjssEntrustRiskdetailOut[j].WarnOperation;

                //增加哪里进的委托
                entrustDERRiskDetail.InterfaceType = "13272";

                // InterfaceType matches this call's entrust code.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }

        /// <summary>
        /// 开基申赎委托风控试算
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RiskResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_开基申赎_委托风控试算 resultOuts)
        {
            // Open-end fund risk trial, mapped like fund placement from the same collections and
            // stamped with the same literal.
            for (int i = 0; i < resultOuts.HskjssEntrustdetail.Count; i++)
            {
                // Trial rows join the same entrust list.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // BatchSerialNo and ExternalOrdid are copied from HskjssEntrustdetail.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.HskjssEntrustdetail[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HskjssEntrustdetail[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HskjssEntrustdetail[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HskjssEntrustdetail[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HskjssEntrustdetail[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HskjssEntrustdetail[i].ErrorPathinfo;
                //外部委托唯一编码
                entrustResultDetail.ExternalOrdid = resultOuts.HskjssEntrustdetail[i].ExternalOrdid;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HskjssEntrustdetail[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HskjssEntrustdetail[i].RiskWarningFlag;
                //增加哪里进的委托
                entrustResultDetail.InterFaceType = "13272";
                // Appended after InterFaceType is set.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //风控结果集
            for (int j = 0; j < resultOuts.HskjssEntrustRiskdetailOut.Count; j++)
            {
                // Risk rows come from HskjssEntrustRiskdetailOut.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // Common fields plus the interface code.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.HskjssEntrustRiskdetailOut[j].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.HskjssEntrustRiskdetailOut[j].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.HskjssEntrustRiskdetailOut[j].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.HskjssEntrustRiskdetailOut[j].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.HskjssEntrustRiskdetailOut[j].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.HskjssEntrustRiskdetailOut[j].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.HskjssEntrustRiskdetailOut[j].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.HskjssEntrustRiskdetailOut[j].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.HskjssEntrustRiskdetailOut[j].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.HskjssEntrustRiskdetailOut[j].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.HskjssEntrustRiskdetailOut[j].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.HskjssEntrustRiskdetailOut[j].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.HskjssEntrustRiskdetailOut[j].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.HskjssEntrustRiskdetailOut[j].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.HskjssEntrustRiskdetailOut[j].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.HskjssEntrustRiskdetailOut[j].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.HskjssEntrustRiskdetailOut[j].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.HskjssEntrustRiskdetailOut[j].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.HskjssEntrustRiskdetailOut[j].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.HskjssEntrustRiskdetailOut[j].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.HskjssEntrustRiskdetailOut[j].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.HskjssEntrustRiskdetailOut[j].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.HskjssEntrustRiskdetailOut[j].WarnOperation;

                //增加哪里进的委托
                entrustDERRiskDetail.InterfaceType = "13272";

                // InterfaceType matches the entrust rows.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }
        #endregion

        #region ETF申赎

        /// <summary>
        /// ETF申赎投资建议委托
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AdviseResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_ETF申赎_投资建议委托 resultOuts)
        {
            // Converts an ETF subscription/redemption investment-advice response in three passes.
            // Risk rows come from QypubRiskdetail, as in the repo overloads, but the numerator
            // group is not copied here.
            for (int i = 0; i < resultOuts.HsetfssAdvEntrustdetailout.Count; i++)
            {
                // Caller-owned entrust list.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // AdviseId and BatchSerialNo come from HsetfssAdvEntrustdetailout.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //建议编号
                entrustResultDetail.AdviseId = resultOuts.HsetfssAdvEntrustdetailout[i].AdviseId;
                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.HsetfssAdvEntrustdetailout[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HsetfssAdvEntrustdetailout[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HsetfssAdvEntrustdetailout[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HsetfssAdvEntrustdetailout[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HsetfssAdvEntrustdetailout[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HsetfssAdvEntrustdetailout[i].ErrorPathinfo;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HsetfssAdvEntrustdetailout[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HsetfssAdvEntrustdetailout[i].RiskWarningFlag;
                // Added with no interface code.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //外部委托唯一编码
            for (int i = 0; i < resultOuts.HsetfssAdviseDetailOut.Count; i++)
            {
                // HsetfssAdviseDetailOut rows are matched by AdviseId across the whole list.
                if (entrustOutPut.JyOexchangebizEntrustdetail.Exists(p => p.AdviseId == resultOuts.HsetfssAdviseDetailOut[i].AdviseId))
                {
                    // Every matching entry is updated through a ToList copy of the same objects.
                    entrustOutPut.JyOexchangebizEntrustdetail.Where(p => p.AdviseId == resultOuts.HsetfssAdviseDetailOut[i].AdviseId).ToList()
                        .ForEach(p =>
                        {
                            // The last advice-detail row for a given AdviseId wins.
                            p.ExternalOrdid = resultOuts.HsetfssAdviseDetailOut[i].ExternalOrdid;
                        });
                }
            }

            //风控结果集
            for (int j = 0; j < resultOuts.QypubRiskdetail.Count; j++)
            {
                // ETF advice risk rows come from QypubRiskdetail.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // Common fields only; unlike the repo overloads, Numerator, Denominator,
                // CompanyRuleId and RiskBatchNo are left unset.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.QypubRiskdetail[j].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.QypubRiskdetail[j].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.QypubRiskdetail[j].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.QypubRiskdetail[j].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.QypubRiskdetail[j].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.QypubRiskdetail[j].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.QypubRiskdetail[j].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.QypubRiskdetail[j].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.QypubRiskdetail[j].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.QypubRiskdetail[j].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.QypubRiskdetail[j].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.QypubRiskdetail[j].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.QypubRiskdetail[j].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.QypubRiskdetail[j].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.QypubRiskdetail[j].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.QypubRiskdetail[j].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.QypubRiskdetail[j].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.QypubRiskdetail[j].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.QypubRiskdetail[j].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.QypubRiskdetail[j].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.QypubRiskdetail[j].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.QypubRiskdetail[j].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.QypubRiskdetail[j].WarnOperation;

                // Added in response order.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }

        /// <summary>
        /// ETF申赎委托下达
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_ETF申赎_委托下达 resultOuts)
        {
            // Converts an ETF placement response from HsetfssEntrustdetailOutparam and
            // QypubRiskdetail, stamping both kinds of row with a literal shared with the ETF risk
            // trial.
            for (int i = 0; i < resultOuts.HsetfssEntrustdetailOutparam.Count; i++)
            {
                // Shared entrust list.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // ExternalOrdid is copied directly from the response row.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.HsetfssEntrustdetailOutparam[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HsetfssEntrustdetailOutparam[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HsetfssEntrustdetailOutparam[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HsetfssEntrustdetailOutparam[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HsetfssEntrustdetailOutparam[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HsetfssEntrustdetailOutparam[i].ErrorPathinfo;
                //外部委托唯一编码
                entrustResultDetail.ExternalOrdid = resultOuts.HsetfssEntrustdetailOutparam[i].ExternalOrdid;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HsetfssEntrustdetailOutparam[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HsetfssEntrustdetailOutparam[i].RiskWarningFlag;

                //增加哪里进的委托
                entrustResultDetail.InterFaceType = "13284";

                // Added after InterFaceType is set.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //风控结果集
            for (int j = 0; j < resultOuts.QypubRiskdetail.Count; j++)
            {
                // Risk rows come from QypubRiskdetail without the numerator group.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // Common fields plus the interface code.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.QypubRiskdetail[j].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.QypubRiskdetail[j].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.QypubRiskdetail[j].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.QypubRiskdetail[j].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.QypubRiskdetail[j].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.QypubRiskdetail[j].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.QypubRiskdetail[j].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.QypubRiskdetail[j].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.QypubRiskdetail[j].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.QypubRiskdetail[j].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.QypubRiskdetail[j].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.QypubRiskdetail[j].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.QypubRiskdetail[j].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.QypubRiskdetail[j].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.QypubRiskdetail[j].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.QypubRiskdetail[j].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.QypubRiskdetail[j].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.QypubRiskdetail[j].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.QypubRiskdetail[j].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.QypubRiskdetail[j].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.QypubRiskdetail[j].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.QypubRiskdetail[j].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.QypubRiskdetail[j].WarnOperation;

                //增加哪里进的委托
                entrustDERRiskDetail.InterfaceType = "13284";

                // InterfaceType matches this call's entrust code.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }

        /// <summary>
        /// ETF申赎委托风控试算
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RiskResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_ETF申赎_委托风控试算 resultOuts)
        {
            // ETF risk trial, identical in mapping and literal to ETF placement.
            for (int i = 0; i < resultOuts.HsetfssEntrustdetailOutparam.Count; i++)
            {
                // Trial rows are appended to the same entrust list.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // BatchSerialNo and ExternalOrdid are copied from HsetfssEntrustdetailOutparam.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.HsetfssEntrustdetailOutparam[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HsetfssEntrustdetailOutparam[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HsetfssEntrustdetailOutparam[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HsetfssEntrustdetailOutparam[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HsetfssEntrustdetailOutparam[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HsetfssEntrustdetailOutparam[i].ErrorPathinfo;
                //外部委托唯一编码
                entrustResultDetail.ExternalOrdid = resultOuts.HsetfssEntrustdetailOutparam[i].ExternalOrdid;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HsetfssEntrustdetailOutparam[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HsetfssEntrustdetailOutparam[i].RiskWarningFlag;
                //增加哪里进的委托
                entrustResultDetail.InterFaceType = "13284";
                // Appended after InterFaceType is set.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //风控结果集
            for (int j = 0; j < resultOuts.QypubRiskdetail.Count; j++)
            {
                // Risk rows come from QypubRiskdetail.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // Common fields plus the interface code.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.QypubRiskdetail[j].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.QypubRiskdetail[j].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.QypubRiskdetail[j].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.QypubRiskdetail[j].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.QypubRiskdetail[j].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.QypubRiskdetail[j].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.QypubRiskdetail[j].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.QypubRiskdetail[j].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.QypubRiskdetail[j].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.QypubRiskdetail[j].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.QypubRiskdetail[j].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.QypubRiskdetail[j].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.QypubRiskdetail[j].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.QypubRiskdetail[j].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.QypubRiskdetail[j].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.QypubRiskdetail[j].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.QypubRiskdetail[j].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.QypubRiskdetail[j].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.QypubRiskdetail[j].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.QypubRiskdetail[j].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.QypubRiskdetail[j].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.QypubRiskdetail[j].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.QypubRiskdetail[j].WarnOperation;

                //增加哪里进的委托
                entrustDERRiskDetail.InterfaceType = "13284";

                // InterfaceType matches the entrust rows.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }
        #endregion

        #region 大宗交易

        /// <summary>
        /// 大宗交易投资建议委托下达
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AdviseResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_大宗交易_投资建议委托下达 resultOuts)
        {
            // Converts a block-trade investment-advice response in three passes; its risk rows
            // come from HsbulkEntrustRiskdetailOut, the collection name the block-trade placement
            // overload also reads.
            for (int i = 0; i < resultOuts.HsbulkAdviseEntrustdetail.Count; i++)
            {
                // Caller-owned entrust list.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // AdviseId and BatchSerialNo come from HsbulkAdviseEntrustdetail.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //建议编号
                entrustResultDetail.AdviseId = resultOuts.HsbulkAdviseEntrustdetail[i].AdviseId;
                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.HsbulkAdviseEntrustdetail[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HsbulkAdviseEntrustdetail[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HsbulkAdviseEntrustdetail[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HsbulkAdviseEntrustdetail[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HsbulkAdviseEntrustdetail[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HsbulkAdviseEntrustdetail[i].ErrorPathinfo;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HsbulkAdviseEntrustdetail[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HsbulkAdviseEntrustdetail[i].RiskWarningFlag;
                // Added with no interface code.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //外部委托唯一编码
            for (int i = 0; i < resultOuts.HsbulkAdviseDetailOut.Count; i++)
            {
                // HsbulkAdviseDetailOut rows are matched by AdviseId against every entry in the
                // list.
                if (entrustOutPut.JyOexchangebizEntrustdetail.Exists(p => p.AdviseId == resultOuts.HsbulkAdviseDetailOut[i].AdviseId))
                {
                    // Every matching entry is updated, not just the first.
                    entrustOutPut.JyOexchangebizEntrustdetail.Where(p => p.AdviseId == resultOuts.HsbulkAdviseDetailOut[i].AdviseId).ToList()
                        .ForEach(p =>
                        {
                            // A later advice-detail row with the same AdviseId overwrites the
                            // earlier value.
                            p.ExternalOrdid = resultOuts.HsbulkAdviseDetailOut[i].ExternalOrdid;
                        });
                }
            }

            //风控结果集
            for (int i = 0; i < resultOuts.HsbulkEntrustRiskdetailOut.Count; i++)
            {
                // Risk rows come from HsbulkEntrustRiskdetailOut.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // Common fields only.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.HsbulkEntrustRiskdetailOut[i].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.HsbulkEntrustRiskdetailOut[i].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.HsbulkEntrustRiskdetailOut[i].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.HsbulkEntrustRiskdetailOut[i].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.HsbulkEntrustRiskdetailOut[i].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.HsbulkEntrustRiskdetailOut[i].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.HsbulkEntrustRiskdetailOut[i].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.HsbulkEntrustRiskdetailOut[i].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.HsbulkEntrustRiskdetailOut[i].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.HsbulkEntrustRiskdetailOut[i].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.HsbulkEntrustRiskdetailOut[i].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.HsbulkEntrustRiskdetailOut[i].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.HsbulkEntrustRiskdetailOut[i].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.HsbulkEntrustRiskdetailOut[i].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.HsbulkEntrustRiskdetailOut[i].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.HsbulkEntrustRiskdetailOut[i].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.HsbulkEntrustRiskdetailOut[i].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.HsbulkEntrustRiskdetailOut[i].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.HsbulkEntrustRiskdetailOut[i].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.HsbulkEntrustRiskdetailOut[i].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.HsbulkEntrustRiskdetailOut[i].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.HsbulkEntrustRiskdetailOut[i].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.HsbulkEntrustRiskdetailOut[i].WarnOperation;

                // Added in response order.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }

        /// <summary>
        /// 大宗交易委托下达
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_大宗交易_委托下达 resultOuts)
        {
            // Converts a block-trade placement response from HsbulkEntrustdetail and
            // HsbulkEntrustRiskdetailOut, with one literal for both kinds of row; no block-trade
            // risk-trial overload appears among these methods.
            for (int i = 0; i < resultOuts.HsbulkEntrustdetail.Count; i++)
            {
                // Shared entrust list.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // ExternalOrdid is copied directly from the response row.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.HsbulkEntrustdetail[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HsbulkEntrustdetail[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HsbulkEntrustdetail[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HsbulkEntrustdetail[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HsbulkEntrustdetail[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HsbulkEntrustdetail[i].ErrorPathinfo;
                //外部委托唯一编码
                entrustResultDetail.ExternalOrdid = resultOuts.HsbulkEntrustdetail[i].ExternalOrdid;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HsbulkEntrustdetail[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HsbulkEntrustdetail[i].RiskWarningFlag;

                //增加哪里进的委托
                entrustResultDetail.InterFaceType = "13298";

                // Added after InterFaceType is set.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //风控结果集
            for (int j = 0; j < resultOuts.HsbulkEntrustRiskdetailOut.Count; j++)
            {
                // Risk rows come from HsbulkEntrustRiskdetailOut.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // Common fields plus the interface code.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.HsbulkEntrustRiskdetailOut[j].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.HsbulkEntrustRiskdetailOut[j].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.HsbulkEntrustRiskdetailOut[j].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.HsbulkEntrustRiskdetailOut[j].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.HsbulkEntrustRiskdetailOut[j].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.HsbulkEntrustRiskdetailOut[j].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.HsbulkEntrustRiskdetailOut[j].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.HsbulkEntrustRiskdetailOut[j].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.HsbulkEntrustRiskdetailOut[j].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.HsbulkEntrustRiskdetailOut[j].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.HsbulkEntrustRiskdetailOut[j].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.HsbulkEntrustRiskdetailOut[j].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.HsbulkEntrustRiskdetailOut[j].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.HsbulkEntrustRiskdetailOut[j].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.HsbulkEntrustRiskdetailOut[j].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.HsbulkEntrustRiskdetailOut[j].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.HsbulkEntrustRiskdetailOut[j].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.HsbulkEntrustRiskdetailOut[j].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.HsbulkEntrustRiskdetailOut[j].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.HsbulkEntrustRiskdetailOut[j].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.HsbulkEntrustRiskdetailOut[j].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.HsbulkEntrustRiskdetailOut[j].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.HsbulkEntrustRiskdetailOut[j].WarnOperation;

                //增加哪里进的委托
                entrustDERRiskDetail.InterfaceType = "13298";

                // InterfaceType matches this call's entrust code.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }
        #endregion

        #region 要约收购

        /// <summary>
        /// 要约收购委托下达
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_要约收购_委托下达 resultOuts)
        {
            // Converts a tender-offer placement response from HsyysgEntrustresultdetail and
            // HsyysgRiskdetail, stamping both kinds of row with one literal.
            for (int i = 0; i < resultOuts.HsyysgEntrustresultdetail.Count; i++)
            {
                // Shared entrust list; nothing is cleared first.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // ExternalOrdid is copied directly from each response row.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.HsyysgEntrustresultdetail[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HsyysgEntrustresultdetail[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HsyysgEntrustresultdetail[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HsyysgEntrustresultdetail[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HsyysgEntrustresultdetail[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HsyysgEntrustresultdetail[i].ErrorPathinfo;
                //外部委托唯一编码
                entrustResultDetail.ExternalOrdid = resultOuts.HsyysgEntrustresultdetail[i].ExternalOrdid;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HsyysgEntrustresultdetail[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HsyysgEntrustresultdetail[i].RiskWarningFlag;

                //增加哪里进的委托
                entrustResultDetail.InterFaceType = "13314";

                // Added after InterFaceType is set.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //风控结果集
            for (int j = 0; j < resultOuts.HsyysgRiskdetail.Count; j++)
            {
                // Risk rows come from HsyysgRiskdetail, the collection the tender-offer advice
                // overload also reads.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // Common fields plus the interface code.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.HsyysgRiskdetail[j].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.HsyysgRiskdetail[j].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.HsyysgRiskdetail[j].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.HsyysgRiskdetail[j].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.HsyysgRiskdetail[j].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.HsyysgRiskdetail[j].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.HsyysgRiskdetail[j].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.HsyysgRiskdetail[j].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.HsyysgRiskdetail[j].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.HsyysgRiskdetail[j].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.HsyysgRiskdetail[j].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.HsyysgRiskdetail[j].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.HsyysgRiskdetail[j].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.HsyysgRiskdetail[j].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.HsyysgRiskdetail[j].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.HsyysgRiskdetail[j].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.HsyysgRiskdetail[j].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.HsyysgRiskdetail[j].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.HsyysgRiskdetail[j].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.HsyysgRiskdetail[j].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.HsyysgRiskdetail[j].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.HsyysgRiskdetail[j].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.HsyysgRiskdetail[j].WarnOperation;

                //增加哪里进的委托
                entrustDERRiskDetail.InterfaceType = "13314";

                // InterfaceType matches the entrust rows.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }
        /// <summary>
        /// 要约收购投资建议委托
        /// </summary>
        /// <param name="entrustOutPut"></param>
        /// <param name="resultOuts"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void AdviseResultDetailConvert(
            EntrustOutPut entrustOutPut, BRITEREX.Service.EQ.LSOUTPUT_要约收购_投资建议委托 resultOuts)
        {
            // Converts a tender-offer investment-advice response in three passes, with
            // ExternalOrdid copied by AdviseId from the response.
            for (int i = 0; i < resultOuts.HsyysgAdvisebizEntrustdetail.Count; i++)
            {
                // Caller-owned entrust list.
                List<BRITEREX.ControlSys.EntrustDER.EntrustResultDetail> entrustResultDetails = entrustOutPut.JyOexchangebizEntrustdetail;
                // AdviseId and BatchSerialNo come from HsyysgAdvisebizEntrustdetail.
                BRITEREX.ControlSys.EntrustDER.EntrustResultDetail entrustResultDetail = new BRITEREX.ControlSys.EntrustDER.EntrustResultDetail();

                //建议编号
                entrustResultDetail.AdviseId = resultOuts.HsyysgAdvisebizEntrustdetail[i].AdviseId;
                //批号
                entrustResultDetail.BatchSerialNo = resultOuts.HsyysgAdvisebizEntrustdetail[i].BatchSerialNo;
                //委托数量
                entrustResultDetail.EntrustAmount = resultOuts.HsyysgAdvisebizEntrustdetail[i].EntrustAmount;
                //委托编号
                entrustResultDetail.EntrustSerialNo = resultOuts.HsyysgAdvisebizEntrustdetail[i].EntrustSerialNo;
                //错误信息
                entrustResultDetail.ErrorInfo = resultOuts.HsyysgAdvisebizEntrustdetail[i].ErrorInfo;
                //错误号
                entrustResultDetail.ErrorNo = resultOuts.HsyysgAdvisebizEntrustdetail[i].ErrorNo;
                //错误路径信息
                entrustResultDetail.ErrorPathinfo = resultOuts.HsyysgAdvisebizEntrustdetail[i].ErrorPathinfo;
                //风控流水号
                entrustResultDetail.RiskSerialNo = resultOuts.HsyysgAdvisebizEntrustdetail[i].RiskSerialNo;
                //风控警示标识
                entrustResultDetail.RiskWarningFlag = resultOuts.HsyysgAdvisebizEntrustdetail[i].RiskWarningFlag;
                // Added with no interface code.
                entrustResultDetails.Add(entrustResultDetail);
            }

            //外部委托唯一编码
            for (int i = 0; i < resultOuts.HsyysgAdvisegbizAdvisedetail.Count; i++)
            {
                // HsyysgAdvisegbizAdvisedetail rows are matched by AdviseId across the whole list,
                // rows from earlier calls included.
                if (entrustOutPut.JyOexchangebizEntrustdetail.Exists(p => p.AdviseId == resultOuts.HsyysgAdvisegbizAdvisedetail[i].AdviseId))
                {
                    // All matching entries are updated through a ToList copy of the same objects.
                    entrustOutPut.JyOexchangebizEntrustdetail.Where(p => p.AdviseId == resultOuts.HsyysgAdvisegbizAdvisedetail[i].AdviseId).ToList()
                        .ForEach(p =>
                        {
                            // The last advice-detail row for a given AdviseId wins.
                            p.ExternalOrdid = resultOuts.HsyysgAdvisegbizAdvisedetail[i].ExternalOrdid;
                        });
                }
            }

            //风控结果集
            for (int i = 0; i < resultOuts.HsyysgRiskdetail.Count; i++)
            {
                // Risk rows come from HsyysgRiskdetail.
                List<BRITEREX.ControlSys.EntrustDER.RiskDetail> entrustDERRiskDetails = entrustOutPut.JyOexchangebizRiskdetail;
                // Common fields only; no numerator group and no interface code.
                BRITEREX.ControlSys.EntrustDER.RiskDetail entrustDERRiskDetail = new BRITEREX.ControlSys.EntrustDER.RiskDetail();

                //计算值
                entrustDERRiskDetail.CalcValue = resultOuts.HsyysgRiskdetail[i].CalcValue;
                //平仓方向
                entrustDERRiskDetail.CloseDirection = resultOuts.HsyysgRiskdetail[i].CloseDirection;
                //组合代码
                entrustDERRiskDetail.CombiId = resultOuts.HsyysgRiskdetail[i].CombiId;
                //比较方向
                entrustDERRiskDetail.CompareDirection = resultOuts.HsyysgRiskdetail[i].CompareDirection;
                //控制所属层次码
                entrustDERRiskDetail.ControlLayer = resultOuts.HsyysgRiskdetail[i].ControlLayer;
                //显示单位
                entrustDERRiskDetail.DisplayUnit = resultOuts.HsyysgRiskdetail[i].DisplayUnit;
                //委托方向
                entrustDERRiskDetail.EntrustDirection = resultOuts.HsyysgRiskdetail[i].EntrustDirection;
                //实际层编码
                entrustDERRiskDetail.FactLayerId = resultOuts.HsyysgRiskdetail[i].FactLayerId;
                //交易类型
                entrustDERRiskDetail.InvestType = resultOuts.HsyysgRiskdetail[i].InvestType;
                //层指标合并检查0-非层指标合并检查；1–层指标合并检查
                entrustDERRiskDetail.LayerCollect = resultOuts.HsyysgRiskdetail[i].LayerCollect;
                //层次编码
                entrustDERRiskDetail.LayerId = resultOuts.HsyysgRiskdetail[i].LayerId;
                //市场代码
                entrustDERRiskDetail.MarketNo = resultOuts.HsyysgRiskdetail[i].MarketNo;
                //规则简要说明
                entrustDERRiskDetail.RemarkShort = resultOuts.HsyysgRiskdetail[i].RemarkShort;
                //报表编码
                entrustDERRiskDetail.ReportCode = resultOuts.HsyysgRiskdetail[i].ReportCode;
                //批次风控流水号
                entrustDERRiskDetail.RiskSerialNo = resultOuts.HsyysgRiskdetail[i].RiskSerialNo;
                //规则编码
                entrustDERRiskDetail.RuleId = resultOuts.HsyysgRiskdetail[i].RuleId;
                //规则概要
                entrustDERRiskDetail.RuleSummary = resultOuts.HsyysgRiskdetail[i].RuleSummary;
                //规则类型：1.硬规则限制、2.软规则限制、3.底线规则、4.敏感算法
                entrustDERRiskDetail.RuleType = resultOuts.HsyysgRiskdetail[i].RuleType;
                //风控类型名称
                entrustDERRiskDetail.RuleTypeName = resultOuts.HsyysgRiskdetail[i].RuleTypeName;
                //设置值
                entrustDERRiskDetail.SetValue = resultOuts.HsyysgRiskdetail[i].SetValue;
                //股票合并检查：0-非股票合并检查；1-股票合并检查；
                entrustDERRiskDetail.StockCollect = resultOuts.HsyysgRiskdetail[i].StockCollect;
                //限制警示等级 1-3当前预警等级逐级递增:1代表无风险值;2代表风险值处于预警参考线区间;3代表风险值处突破预警极限
                entrustDERRiskDetail.WarnLevel = resultOuts.HsyysgRiskdetail[i].WarnLevel;
                //警示操作：1-冻结交易 0-放行交易
                entrustDERRiskDetail.WarnOperation = resultOuts.HsyysgRiskdetail[i].WarnOperation;

                // Added in response order after any existing risk rows.
                entrustDERRiskDetails.Add(entrustDERRiskDetail);
            }
        }
        #endregion
    }
}

/*
 * Maps each service reply type into the shared ParamOutModify or ParamOutModifyRiskCheck, so the
 * AdminService callers see one result shape for every instruction type. Every converter creates a
 * fresh result object and fills both of its lists by passing the matching reply sections to
 * Helper1.
 */
namespace BRITEREX.Menu.Ins.Bond
{
    /// <summary>
    /// Stateless set of static converters, one per reply type used by AdminService.
    /// </summary>
    public class Helper
    {
        /// <summary>
        /// The new-bond reply is converted with the same two Helper1 methods as the bond buy/sell
        /// reply in convertBondBuySell.
        /// </summary>
        public static ParamOutModify convertBondBuySellNew(BRITEREX.Service.EQ.LSOUTPUT_新债交易_指令批量修改 outParam)
        {
            ParamOutModify modify = new ParamOutModify();

            // The outParam parameter is read without a null check before its sections are passed
            // on.
            modify.InsOutParam = Helper1.convertBondBuySellParamOut(outParam.HsbondInsmodifyout);
            modify.InsModifyRiskDetail = Helper1.convertBondBuySellRiskDetail(outParam.HsbondInsmodifyriskdetail);

            return modify;
        }

        public static ParamOutModify convertRepo(BRITEREX.Service.EQ.LSOUTPUT_回购_指令批量修改 outParam)
        {
            ParamOutModify modify = new ParamOutModify();

            // The repo reply's result section feeds InsOutParam and its risk detail feeds
            // InsModifyRiskDetail.
            modify.InsOutParam = Helper1.convert1(outParam.HsrepoInsModifyOut);
            modify.InsModifyRiskDetail = Helper1.convert(outParam.ZlpubModifyriskdetail);

            return modify;
        }

        public static ParamOutModifyRiskCheck convertRepoRiskCheck(BRITEREX.Service.EQ.LSOUTPUT_回购_指令修改风控试算 outParam)
        {
            ParamOutModifyRiskCheck modify = new ParamOutModifyRiskCheck();

            // Risk-trial replies fill InsriskOutList from the per-instruction risk section and
            // RiskdeatilListOut from the detail section.
            modify.InsriskOutList = Helper1.convertRepo(outParam.HsrepoInsriskdetail);
            modify.RiskdeatilListOut = Helper1.convertRepoRiskOut(outParam.HsrepoInsRiskdetailOut);

            return modify;
        }

        public static ParamOutModify convertFundPurchaseRedemption(BRITEREX.Service.EQ.LSOUTPUT_开基申赎_指令批量修改 outParam)
        {
            ParamOutModify modify = new ParamOutModify();

            // The fund subscription/redemption reply follows the same two-section mapping as the
            // other modify converters.
            modify.InsOutParam = Helper1.convertKJSS(outParam.HskjssInsModifyOut);
            modify.InsModifyRiskDetail = Helper1.convertKJSSRiskOut(outParam.HskjssInsModifyriskdetail);

            return modify;
        }

        public static ParamOutModifyRiskCheck convertFundPurchaseRedemptionRiskCheck(BRITEREX.Service.EQ.LSOUTPUT_开基申赎_指令修改风控试算 outParam)
        {
            ParamOutModifyRiskCheck modify = new ParamOutModifyRiskCheck();

            modify.InsriskOutList = Helper1.convertkjssModify(outParam.HskjssInsriskdetail);
            modify.RiskdeatilListOut = Helper1.convertKJSSModifyRiskOut(outParam.HskjssInsRiskdetailOut);

            return modify;
        }

        public static ParamOutModify convertEquityBuySell(BRITEREX.Service.EQ.LSOUTPUT_权益买卖_指令批量修改 outParam)
        {
            ParamOutModify modify = new ParamOutModify();

            // The equity reply fills result and risk detail from its own reply sections.
            modify.InsOutParam = Helper1.convertEquityBuySellParamOut(outParam.HsmmInsModifyOut);
            modify.InsModifyRiskDetail = Helper1.convertEquityBuySellRiskDetail(outParam.HsmmInsModifyriskdetail);

            return modify;
        }

        public static ParamOutModifyRiskCheck convertEquityBuySellRiskCheck(BRITEREX.Service.EQ.LSOUTPUT_权益买卖_指令修改风控试算 outParam)
        {
            ParamOutModifyRiskCheck modify = new ParamOutModifyRiskCheck();

            // The equity trial fills the per-instruction list and the detail list from its own
            // reply sections.
            modify.InsriskOutList = Helper1.convertEquityBuySellRiskDetailCommon(outParam.HsmmInsriskdetail);
            modify.RiskdeatilListOut = Helper1.convertEquityBuySellRiskDetailParamOut(outParam.HsmmInsRiskdetailOut);

            return modify;
        }

        public static ParamOutModify convertBondBuySell(BRITEREX.Service.EQ.LSOUTPUT_债券买卖_指令批量修改 outParam)
        {
            ParamOutModify modify = new ParamOutModify();
            // The bond buy/sell reply is mapped exactly like the new-bond reply.
            modify.InsOutParam = Helper1.convertBondBuySellParamOut(outParam.HsbondInsmodifyout);
            modify.InsModifyRiskDetail = Helper1.convertBondBuySellRiskDetail(outParam.HsbondInsmodifyriskdetail);

            return modify;
        }

        public static ParamOutModifyRiskCheck convertBondBuySellRiskCheck(BRITEREX.Service.EQ.LSOUTPUT_债券买卖_指令修改风控试算 outParam)
        {
            ParamOutModifyRiskCheck modify = new ParamOutModifyRiskCheck();
            // The bond trial fills the per-instruction list and the detail list from the bond
            // reply sections.
            modify.InsriskOutList = Helper1.convertBondBuySellRiskDetailCommon(outParam.HsbondInsriskdetail);
            modify.RiskdeatilListOut = Helper1.convertBondBuySellRiskDetailParamOut(outParam.HsbondRiskdetailout);

            return modify;
        }
    }
}

using BRITEREX.EquityCommon;
using BRITEREX.Service.DE;
using System.Windows.Forms;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// Presenter for single bond order entry. The view's Form is passed to RuleJudgePreview and
    /// GetAssureInterest so that any dialog they show can be owned by the calling window.
    /// </summary>
    interface IFixedInsOrderPresenter
    {
        /// <summary>
        /// 获取证券可用数量
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        EnAmountOut GetAvailbleAmount(EnAmountIn args);

        /// <summary>
        /// 下单
        /// </summary>
        /// <param name="args"></param>
        void Order(SingleInsOrderEntity args);

        /// <summary>
        /// 合规风控规则展现
        /// </summary>
        /// <param name="insOrderEntity"></param>
        void RuleJudgePreview(Form form, SingleInsOrderEntity insOrderEntity);

        /// <summary>
        /// 传入全价计算收益率
        /// </summary>
        /// <param name="reportCode"></param>
        /// <param name="marketNo"></param>
        /// <param name="settleDate"></param>
        /// <param name="fullPrice"></param>
        /// <returns></returns>
        double CalcYield(string reportCode, int marketNo, int settleDate, double fullPrice, char yieldType);

        /// <summary>
        /// 传入收益率计算全价
        /// </summary>
        /// <param name="reportCode"></param>
        /// <param name="marketNo"></param>
        /// <param name="settleDate"></param>
        /// <param name="yield"></param>
        /// <returns></returns>
        double CalcTotalPrice(string reportCode, int marketNo, int settleDate, double yield, char yieldType);

        /// <summary>
        /// 获取利息
        /// </summary>
        /// <param name="reportCode"></param>
        /// <param name="marketNo"></param>
        /// <param name="settleDate"></param>
        /// <returns></returns>
        double GetAssureInterest(Form baseForm, string reportCode, int marketNo, int settleDate);

        /// <summary>
        /// 保存债券设置
        /// </summary>
        /// <param name="args"></param>
        void InsOptionSave(InsParam args);

        /// <summary>
        /// 获取债券的交易交割日
        /// </summary>
        /// <param name="currentDate"></param>
        /// <param name="n"></param>
        /// <returns></returns>
        int GetNextTradeDate(int currentDate, int n);

        /// <summary>
        /// 异步加载债券基础信息
        /// </summary>
        void AsnycOnload();

        /// <summary>
        /// 保存债券交易对手方信息
        /// </summary>
        void OpponentRecordSave(FixedOpponentRecordEntity args);
    }
}

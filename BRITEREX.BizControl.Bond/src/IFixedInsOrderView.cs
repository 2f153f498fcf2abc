using BRITEREX.EquityCommon;
using BRITEREX.Service.DE;
using System;
using System.Collections.Generic;


namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// View side of bond order entry, called back by the presenter. When an order fails or is
    /// rejected, RecoverBtnOrder has to be called so that the order button becomes usable again.
    /// </summary>
    public interface IFixedInsOrderView
    {
        /// <summary>
        /// 债券下达的反馈
        /// </summary>
        /// <param name="args"></param>
        void OrderResult(FixedInsOut args);

        /// <summary>
        /// 下单风控检查，触发规则：弹窗确认
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        bool OrderRiskConfirm(List<RuleInfo> args);

        /// <summary>
        /// 加载债券常用设置
        /// </summary>
        void InsOptionLoad();

        /// <summary>
        /// 下单，可用校验之后的真实提示
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        bool AvailableWarning(string args);

        /// <summary>
        /// 处理异常
        /// </summary>
        /// <param name="exception"></param>
        void FailHandle(Exception exception);

        /// <summary>
        /// 恢复下单按钮状态
        /// </summary>
        void RecoverBtnOrder();

        /// <summary>
        /// 异步加载
        /// </summary>
        void AsnycLoad();
    }
}

// Stand-in for the shared constants and small enums of the menu library BRITEREX.Menu.Ins.Common (the real
// client library is not available): the values that the instruction menu compares against or shows.
namespace BRITEREX.Menu.Ins.Common
{
    /// <summary>明细表格所属的业务（风控明细、操作日志按业务取数）</summary>
    public enum InsBusinessCacheType
    {
        /// <summary>指令</summary>
        Ins,
    }

    /// <summary>触发风控判断的来源</summary>
    public enum TriggerRuleSource
    {
        /// <summary>手工单笔</summary>
        手工,
        /// <summary>批量</summary>
        Batch,
    }

    /// <summary>指令执行状态的显示文字</summary>
    public static class AdjustDealStatus
    {
        /// <summary>部分执行</summary>
        public const string DealedAdjust = "部分执行";

        /// <summary>执行完成</summary>
        public const string DoneAdjust = "执行完成";
    }

    /// <summary>其他格式文字</summary>
    public static class OOtherCase
    {
        /// <summary>分组行的指令条数</summary>
        public const string String_1 = "共{0}条";
    }

    /// <summary>公共常量</summary>
    public static class PublicConstant
    {
        /// <summary>债券交易方式：意向点击报价</summary>
        public const string BondTradeMethodPrompt = "意向点击报价";
    }

    /// <summary>债券交易方式</summary>
    public static class BondTradeTypeHelper
    {
        /// <summary>匿名点击（按意向点击报价同等对待）</summary>
        public const string UnPrompt = "匿名点击";
    }

    /// <summary>公共显示定义</summary>
    public static class CommonStructDefine
    {
        /// <summary>空值的显示</summary>
        public const string Cst_EmptyShow = "--";
    }

    /// <summary>指令修改的提示标题与文字</summary>
    public static class ConstCaption
    {
        public const string GetCanBuyOutFailure = "获取可用数量失败！";
        public const string ConvertErrorTitle = "指令修改";
        public const string ConvertError = "风控结果与提交的指令不匹配！";
        public const string ConvertError2 = "修改结果与提交的指令不匹配！";
        public const string InsModifyTitle = "指令修改失败";
        public const string InsRiskCheckTitle = "指令风控试算";
        public const string BatchRiskCheckTitle = "批量风控试算失败";
    }

    /// <summary>现货公共方法</summary>
    public static class SpotCommon
    {
        /// <summary>现货交易的市场（上交所、深交所），逗号分隔</summary>
        public static string GetMarkets()
        {
            return "1,2";
        }
    }
}

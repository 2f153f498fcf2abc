// Stand-in for the string constants of BRITEREX.Cache.Constant (the real client library is not available): the
// values of the instruction settings that the order board reads and writes.
namespace BRITEREX.Cache.Constant
{
    /// <summary>字符串常量</summary>
    public static class StringConstant
    {
        /// <summary>下达后提示结果</summary>
        public const string InsParamNeedTip = "1";

        /// <summary>不再提示；也用作"不限定"的空选项串</summary>
        public const string InsParamNoTip = "";

        /// <summary>真</summary>
        public const string InsParamTrue = "1";

        /// <summary>下单警告框标题</summary>
        public const string MgsBoxCaptionOrderWarning = "委托警告";

        /// <summary>无价格范围时的显示</summary>
        public const string OutZero = "0";

        // 指令目标方式（清仓数量、可用资金、清算净额、净值）：CommonOrderPanel.PlaceOrder.cs 以隐藏串
        // EncryptedStrings.Get(262/268/274/280) 比较同一组目标方式，这里取同号的占位串，使两处一致。
        public const string InsGoalClearingQuantity = "S262";
        public const string InsGoalAvailableAmount = "S268";
        public const string InsGoalClearingNet = "S274";
        public const string InsGoalNetWorth = "S280";
    }
}

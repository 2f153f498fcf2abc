using BRITEREX.EquityCommon;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.Cache.EquityCache;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 委托状态常量
    /// </summary>
    public class OrderStatusM
    {
        /// <summary>
        /// 禁止状态
        /// </summary>
        public const string CNS_1_禁止 = "1";

        /// <summary>
        /// 警告状态
        /// </summary>
        public const string CNS_2_警告 = "2";
    }
}

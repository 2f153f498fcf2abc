/*
 * Key-based row filter with the same three-way shape as InsFilter: nonzero key, zero key, or
 * Ignore.
 */
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.ThemeWF;

namespace BRITEREX.BizControl.Bond
{
    public enum StrategyFilter
    {
        /// <summary>
        /// 只显示key非0的
        /// </summary>
        StrategyOnly,
        /// <summary>
        /// 只显示key=0的
        /// </summary>
        NonStrategyOnly,
        Ignore
    }
}

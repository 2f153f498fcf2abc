/*
 * Selects which rows to keep by key: nonzero keys only, zero keys only, or the third member,
 * Ignore.
 */
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.ThemeWF;

namespace BRITEREX.BizControl.Bond
{
    public enum InsFilter
    {
        /// <summary>
        /// 只显示key非0的
        /// </summary>
        InsOnly,
        /// <summary>
        /// 只显示key=0的
        /// </summary>
        NonInsOnly,
        Ignore
    }
}

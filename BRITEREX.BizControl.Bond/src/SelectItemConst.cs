/*
 * Holds display strings for selection items. REMAIN_1_ORDERSET has a {0} placeholder that
 * string.Format fills with an amount, for example 500 gives "1-按min(指令剩余金额，500元)下达".
 */
using BRITEREX.Cache;
using BRITEREX.GlobalContext;
using BRITEREX.TaskWF;
using System.Windows.Forms;

namespace BRITEREX.BizControl.Bond
{
    public class SelectItemConst
    {
        /// <summary>
        /// 全成交即撤
        /// </summary>
        public const string REMAIN_0_NOORDER = "0-不下达";
        /// <summary>
        /// 余额部份为保留在下达指令中
        /// </summary>
        public const string REMAIN_1_ORDERSET = "1-按min(指令剩余金额，{0}元)下达";

        /// <summary>
        /// 对手盘一
        /// </summary>
        public const string FAIR_1_OPPFIRST = "1-对手盘一数量";
        /// <summary>
        /// 指令剩余数量
        /// </summary>
        public const string FAIR_2_INSREMAIN = "2-指令剩余数量";
    }
}

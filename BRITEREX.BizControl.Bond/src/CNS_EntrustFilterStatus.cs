/*
 * Holds six constant status strings; each value, not the field name, is the text shown when
 * filtering entrusts by status.
 */
using System.Windows.Forms;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 委托状态分类过滤，用于当日委托查询在过滤下拉框显示
    /// </summary>
    public class CNS_EntrustFilterStatus
    {
        public const string 全部 = "全部";
        public const string 未成 = "未成";
        public const string 已成 = "已成";
        public const string 撤单 = "已撤";
        public const string 废单 = "废单";
        public const string 部撤 = "部撤";
    }
}

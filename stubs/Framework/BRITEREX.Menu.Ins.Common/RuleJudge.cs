// Stand-in for the risk-rule judge of BRITEREX.Menu.Ins.Common (the real client library is not available): shows
// the risk rules that instructions (or entrusts) triggered and asks whether to go on.
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.EquityCommon;

namespace BRITEREX.Menu.Ins.Common
{
    /// <summary>风控规则判断</summary>
    public static class RuleJudge
    {
        /// <summary>列出触发的规则：有禁止类规则时只提示并返回 false，否则询问是否继续</summary>
        /// <param name="rules">触发的规则</param>
        /// <param name="count">提交的笔数</param>
        /// <param name="isIns">true 为指令，false 为委托</param>
        /// <param name="source">触发来源</param>
        /// <param name="owner">所属窗口</param>
        /// <param name="showAll">为 true 时列出全部规则，否则只列第一条</param>
        /// <returns>用户是否继续</returns>
        public static bool Judge(List<RuleInfo> rules, int count, bool isIns, TriggerRuleSource source, IWin32Window owner, bool showAll)
        {
            if (rules == null || rules.Count == 0)
            {
                return true;
            }
            List<RuleInfo> shown = showAll ? rules : rules.Take(1).ToList();
            if (rules.Any(r => r.WarnOperation == RuleInfo.WarnForbid))
            {
                RowListForm.Show(owner, "风控提示", summary(rules.Count, count, isIns, source) + "，不能继续。", shown, false);
                return false;
            }
            string message = string.Format("{0}，是否继续？", summary(rules.Count, count, isIns, source));
            return RowListForm.Show(owner, "风控提示", message, shown, true) == DialogResult.Yes;
        }

        /// <summary>试算：列出触发的全部规则</summary>
        public static void JudgeForPreview(List<RuleInfo> rules, int count, bool isIns, TriggerRuleSource source, IWin32Window owner)
        {
            rules = rules ?? new List<RuleInfo>();
            RowListForm.Show(owner, "风控试算", summary(rules.Count, count, isIns, source) + "。", rules, false);
        }

        private static string summary(int ruleCount, int count, bool isIns, TriggerRuleSource source)
        {
            return string.Format("{0}{1}笔{2}触发{3}条风控规则", source == TriggerRuleSource.Batch ? "批量：" : "手工：", count, isIns ? "指令" : "委托", ruleCount);
        }
    }
}

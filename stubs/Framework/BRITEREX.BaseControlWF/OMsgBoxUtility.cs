// Stand-in for the message boxes of the client base controls BRITEREX.BaseControlWF (the real library is not
// available): each call shows a plain System.Windows.Forms.MessageBox and returns the user's answer. A test sets
// AutoAnswer to answer without a window; every shown text is kept in LastText.
using System;
using System.Windows.Forms;

namespace BRITEREX.BaseControlWF
{
    /// <summary>消息框</summary>
    public static class OMsgBoxUtility
    {
        /// <summary>设置后不弹窗口，直接以此作答（测试用）</summary>
        public static DialogResult? AutoAnswer;

        /// <summary>最后一次显示的文本</summary>
        public static string LastText;

        private static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons,
            MessageBoxIcon icon, MessageBoxDefaultButton defaultButton = MessageBoxDefaultButton.Button1)
        {
            LastText = text;
            if (AutoAnswer.HasValue) return AutoAnswer.Value;
            return owner == null
                ? MessageBox.Show(text, caption, buttons, icon, defaultButton)
                : MessageBox.Show(owner, text, caption, buttons, icon, defaultButton);
        }

        /// <summary>提示</summary>
        public static void ShowTips(IWin32Window owner, string text, bool topMost = false)
        {
            Show(owner, text, "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>警告</summary>
        public static void ShowWarning(IWin32Window owner, string text, bool topMost = false, bool showDetail = false)
        {
            Show(owner, text, "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>确认（只有确定按钮）</summary>
        public static DialogResult ShowConfirmOK(IWin32Window owner, string text, MessageBoxIcon icon = MessageBoxIcon.None)
        {
            return Show(owner, text, "确认", MessageBoxButtons.OK, icon);
        }

        /// <summary>是/否确认，回答“是”时为 true；focused 为 No/Second 时默认按钮为“否”；detail 附在正文之后</summary>
        public static bool ShowConfirmYesNo(IWin32Window owner, string text, FocusedMessageBoxButton focused = FocusedMessageBoxButton.Yes,
            bool topMost = false, string detail = null, bool showDetail = true)
        {
            if (!string.IsNullOrEmpty(detail)) text = text + Environment.NewLine + detail;
            var defaultButton = focused == FocusedMessageBoxButton.No || focused == FocusedMessageBoxButton.Second
                ? MessageBoxDefaultButton.Button2 : MessageBoxDefaultButton.Button1;
            var answer = Show(owner, text, "确认", MessageBoxButtons.YesNo, MessageBoxIcon.Question, defaultButton);
            return answer == DialogResult.Yes || answer == DialogResult.OK;
        }

        /// <summary>异常信息</summary>
        public static void ShowException(IWin32Window owner, Exception ex, bool topMost = false)
        {
            System.Diagnostics.Trace.WriteLine("ShowException: " + ex);
            string text = ex == null ? string.Empty : ex.Message;
            if (ex != null && ex.InnerException != null && ex.InnerException.Message != text)
                text += Environment.NewLine + ex.InnerException.Message;
            Show(owner, text, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

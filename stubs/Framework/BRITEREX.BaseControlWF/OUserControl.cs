// Stand-in for the panel, dialog and menu bases of the client base controls BRITEREX.BaseControlWF (the real
// library is not available): OUserControl (a UserControl with the panel's auto-run handlers), FlatForm (a plain
// dialog Form) and OMenuBase (a menu plug-in the shell loads, refreshes and closes).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEREX.GlobalContext;
using BRITEREX.TaskWF;
using BRITEREX.ThemeWF.Skin;

namespace BRITEREX.BaseControlWF
{
    /// <summary>业务面板基类</summary>
    public class OUserControl : UserControl
    {
        public enum UserctrlBackColorEnums { Default, BackColor2, BackColor_Bottom, ChildControl, Child_Window, ForeColor, LabelBG_P37, Lavender, ParentBackColor, Transparent }

        private readonly List<Action> autoRunHandlers = new List<Action>();
        private UserctrlBackColorEnums backColorStyle;

        public OUserControl()
        {
            BackColor = OSkinManager.BackColor;
            ForeColor = OSkinManager.TextColor;
        }

        /// <summary>背景色样式：ParentBackColor/Transparent 时取父控件的底色</summary>
        public UserctrlBackColorEnums BackColorStyle
        {
            get { return backColorStyle; }
            set
            {
                backColorStyle = value;
                bool parent = value == UserctrlBackColorEnums.ParentBackColor || value == UserctrlBackColorEnums.Transparent;
                BackColor = parent && Parent != null ? Parent.BackColor : OSkinManager.BackColor;
            }
        }

        /// <summary>
        /// 登记定时任务：按间隔（毫秒）由定时服务运行 handler（组与线程按 handler 上的 AutoRunGroup），面板释放时注销。
        /// </summary>
        protected void RegisterVisibleAutoRunHandler(Action handler, int interval, bool runInUI)
        {
            autoRunHandlers.Add(handler);
            GContext.Get<IAutoRunHandlerService>().RegisterHandler(new AutoRunHandler(handler, runInUI, interval));
        }

        /// <summary>立即运行一次定时任务（未登记时直接运行）</summary>
        protected void RunHandlerNow(Action handler)
        {
            if (autoRunHandlers.Contains(handler))
                GContext.Get<IAutoRunHandlerService>().RunHandlerNow(handler);
            else
            {
                // 与定时服务一样：处理方法的异常只记录，不抛给调用者
                try { handler(); }
                catch (Exception ex) { System.Diagnostics.Trace.WriteLine("AutoRun " + handler.Method.Name + ": " + ex); }
            }
        }

        /// <summary>注销定时任务</summary>
        protected void RemoveHandler(Action handler)
        {
            autoRunHandlers.Remove(handler);
            GContext.Get<IAutoRunHandlerService>().RemoveHandler(handler);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                var service = GContext.Get<IAutoRunHandlerService>();
                foreach (Action handler in autoRunHandlers) service.RemoveHandler(handler);
                autoRunHandlers.Clear();
            }
            base.Dispose(disposing);
        }

        /// <summary>回车/上下键按 IHSSkipSupport 的设置在控件间跳转</summary>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (SkipKeys.SkipFocus(this, keyData)) return true;
            return base.ProcessDialogKey(keyData);
        }
    }

    /// <summary>平面风格的对话框</summary>
    public class FlatForm : Form
    {
        public FlatForm()
        {
            BackColor = OSkinManager.BackColor;
            ForeColor = OSkinManager.TextColor;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            // 自绘的标题栏占窗体顶部 33 像素（设计器把停靠的内容放在 y=33 起）
            Padding = new Padding(0, 33, 0, 0);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextRenderer.DrawText(e.Graphics, Text, Font, new System.Drawing.Rectangle(8, 0, ClientSize.Width - 16, Padding.Top), ForeColor,
                TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (SkipKeys.SkipFocus(this, keyData)) return true;
            return base.ProcessDialogKey(keyData);
        }
    }

    /// <summary>
    /// 菜单插件基类：外壳加载后调用 OnLoad，需要刷新时调用 RefreshData，关闭时调用 ClosePlugin（触发 OnPluginClosed）。
    /// </summary>
    public class OMenuBase : OUserControl
    {
        private bool closed;

        /// <summary>刷新菜单数据</summary>
        public virtual void RefreshData()
        {
        }

        /// <summary>外壳关闭插件</summary>
        public void ClosePlugin()
        {
            if (closed) return;
            closed = true;
            OnPluginClosed(EventArgs.Empty);
        }

        protected virtual void OnPluginClosed(EventArgs e)
        {
        }
    }

    internal static class SkipKeys
    {
        /// <summary>回车、上、下键：活动控件允许时移到下一个/上一个控件</summary>
        internal static bool SkipFocus(ContainerControl container, Keys keyData)
        {
            var skip = container.ActiveControl as TORREBEX.Controls.IHSSkipSupport;
            if (skip == null) return false;
            bool forward;
            if (keyData == Keys.Enter && skip.IsSkipByEnter) forward = true;
            else if (keyData == Keys.Down && skip.IsSkipByDown) forward = true;
            else if (keyData == Keys.Up && skip.IsSkipByUp) forward = false;
            else return false;
            return container.SelectNextControl(container.ActiveControl, forward, true, true, true);
        }
    }
}

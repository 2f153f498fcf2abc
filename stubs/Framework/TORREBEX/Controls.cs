// Stand-in for the WinForms control library TORREBEX.Controls (the real library is not available). The code names
// this library under two names, TORREBEX.Controls and HSUCF.Controls, for the same controls and values. So the
// classes and event arguments stand here and HSUCF.Controls derives thin subclasses from them (an object of either
// name fits both), while the enums stand in HSUCF.Controls and their TORREBEX names are small value types that
// convert to and from them. Events are declared with the HSUCF argument types (the shape most callers use).
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TORREBEX.Controls
{
    /// <summary>回车/上下键跳转支持</summary>
    public interface IHSSkipSupport
    {
        bool IsSkipByDown { get; }
        bool IsSkipByEnter { get; }
        bool IsSkipByUp { get; }
    }

    /// <summary>校验事件参数：Result 置 false 即校验失败，ErrorMessage 为失败提示</summary>
    public class HSValidatingEventArgs : EventArgs
    {
        public bool Result { get; set; } = true;
        public string ErrorMessage { get; set; }
    }

    /// <summary>下拉框值改变事件参数（OldValue/NewValue 为键）</summary>
    public class ComboBoxValueChangedEventArgs : EventArgs
    {
        public ComboBoxValueChangedEventArgs(string oldValue, string newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public string OldValue { get; }
        public string NewValue { get; }
    }

    /// <summary>标签；DisableColor 为禁用时的文字颜色</summary>
    public class hsLabel : Label
    {
        public Color DisableColor { get; set; } = Color.Gray;
    }

    /// <summary>菜单项</summary>
    public class hsToolStripMenuItem : ToolStripMenuItem
    {
    }

    /// <summary>分隔容器：SpliterPanelState 为两侧的显示状态</summary>
    public class SplitContainer : System.Windows.Forms.SplitContainer
    {
        public enum CollapsePanel { None, Panel1, Panel2 }
        public enum hsSpliterPanelState { Double, Panel1, Panel2 }

        private hsSpliterPanelState state;

        /// <summary>最小尺寸（设计器保存的值）</summary>
        public int _minSize;

        /// <summary>Panel1 所占比例（设计器保存的值，0 为不按比例）</summary>
        public double percentPanel1;

        /// <summary>Double 时两侧都显示，否则只显示所指的一侧</summary>
        public hsSpliterPanelState SpliterPanelState
        {
            get { return state; }
            set
            {
                state = value;
                Panel1Collapsed = value == hsSpliterPanelState.Panel2;
                Panel2Collapsed = value == hsSpliterPanelState.Panel1;
            }
        }
    }

    /// <summary>按钮风格（HSUCF.Controls.RadioStyle 的另一名称）</summary>
    public struct RadioStyle
    {
        private readonly HSUCF.Controls.RadioStyle value;
        private RadioStyle(HSUCF.Controls.RadioStyle value) { this.value = value; }

        public static readonly RadioStyle Yellow = HSUCF.Controls.RadioStyle.Yellow;
        public static readonly RadioStyle RadioE_YellowAngle = HSUCF.Controls.RadioStyle.RadioE_YellowAngle;
        public static readonly RadioStyle RadioF_YellowAngle = HSUCF.Controls.RadioStyle.RadioF_YellowAngle;

        public static implicit operator HSUCF.Controls.RadioStyle(RadioStyle style) => style.value;
        public static implicit operator RadioStyle(HSUCF.Controls.RadioStyle style) => new RadioStyle(style);
        public static explicit operator RadioStyle(int style) => new RadioStyle((HSUCF.Controls.RadioStyle)style);
    }

    /// <summary>圆角/取整风格（HSUCF.Controls.RoundStyle 的另一名称）</summary>
    public struct RoundStyle
    {
        private readonly HSUCF.Controls.RoundStyle value;
        private RoundStyle(HSUCF.Controls.RoundStyle value) { this.value = value; }

        public static readonly RoundStyle None = HSUCF.Controls.RoundStyle.None;
        public static readonly RoundStyle Right = HSUCF.Controls.RoundStyle.Right;

        public static implicit operator HSUCF.Controls.RoundStyle(RoundStyle style) => style.value;
        public static implicit operator RoundStyle(HSUCF.Controls.RoundStyle style) => new RoundStyle(style);
        public static bool operator ==(RoundStyle a, RoundStyle b) => a.value == b.value;
        public static bool operator !=(RoundStyle a, RoundStyle b) => a.value != b.value;
        public override bool Equals(object obj) => obj is RoundStyle && ((RoundStyle)obj).value == value;
        public override int GetHashCode() => (int)value;
        public override string ToString() => value.ToString();
    }
}

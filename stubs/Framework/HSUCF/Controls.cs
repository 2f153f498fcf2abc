// Stand-in for the WinForms control library HSUCF.Controls (the real library is not available; it is the same
// library that the code also names TORREBEX.Controls, whose classes stand in TORREBEX/Controls.cs). Here: the
// enums, the validation contract, and the thin HSUCF subclasses. hsButton carries the validation groups: a click
// runs the validators of the controls in its group first and reports the first failure instead of clicking.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace HSUCF.Controls
{
    public enum RadioStyle { None, Left2, Left4, RadioE_YellowAngle, RadioF_YellowAngle, RightRound, Style2, Style3, Yellow }

    public enum RoundStyle { None, All, Left, Right, Down, Truncate, ROUND_DOWN_STYLE, ROUND_DOWN_INT_STYLE }

    public enum NumericRangeType { None, NotNegative_NoDecimal, POSDecimal, POSDouble, POSRoundDecimal, Yield }

    public enum RegularValidationMode { None }

    /// <summary>校验中事件参数</summary>
    public class HSValidatingEventArgs : TORREBEX.Controls.HSValidatingEventArgs
    {
    }

    /// <summary>校验完成事件参数</summary>
    public class HSValidatedEventArgs : EventArgs
    {
    }

    /// <summary>可校验的控件</summary>
    public interface IHSControlValidate
    {
        /// <summary>校验；失败时返回 false 并给出提示</summary>
        bool DoValidate(out string errorMsg);
        /// <summary>校验通过后调用，触发 HSValidated</summary>
        void DoValidated();
        bool EnableInstantValidation { get; }
        void SetValid(bool isValid);
        event EventHandler<HSValidatedEventArgs> HSValidated;
        event EventHandler<HSValidatingEventArgs> HSValidating;
    }

    /// <summary>下拉框值改变事件参数</summary>
    public class ComboBoxValueChangedEventArgs : TORREBEX.Controls.ComboBoxValueChangedEventArgs
    {
        public ComboBoxValueChangedEventArgs(string oldValue, string newValue) : base(oldValue, newValue)
        {
        }
    }

    /// <summary>分割按钮子项点击的事件参数</summary>
    public class SplitItemEventArgs : EventArgs
    {
    }

    /// <summary>标签</summary>
    public class hsLabel : TORREBEX.Controls.hsLabel
    {
    }

    /// <summary>链接标签</summary>
    public class hsLinkLabel : LinkLabel
    {
    }

    /// <summary>
    /// 按钮：EnabledValidate 为 true 时，点击先校验 ValidateGroup 组内的控件（SetValidateGroup 登记），
    /// 第一个失败的控件获得焦点并提示失败信息（控件给出的提示，否则为 SetValidateFailText 登记的文字），且不触发点击。
    /// </summary>
    public class hsButton : Button
    {
        private readonly Dictionary<Control, string> groups = new Dictionary<Control, string>();
        private readonly Dictionary<Control, string> failTexts = new Dictionary<Control, string>();

        public bool IsSkipByDown { get; set; } = true;
        public bool IsSkipByUp { get; set; } = true;
        public bool EnabledValidate { get; set; }
        public string ValidateGroup { get; set; } = string.Empty;

        /// <summary>把控件登记到校验组（空组名为取消登记）</summary>
        public void SetValidateGroup(Control control, string group)
        {
            if (control == null) return; // 尚未创建的控件（如未打开的策略页）不登记
            if (string.IsNullOrEmpty(group)) groups.Remove(control);
            else groups[control] = group;
        }

        /// <summary>控件校验失败时的提示文字</summary>
        public void SetValidateFailText(Control control, string text)
        {
            if (control != null) failTexts[control] = text;
        }

        /// <summary>校验组内所有可见、可用的控件，返回第一个失败的控件（全部通过时为 null）</summary>
        public Control ValidateGroupControls(out string errorMsg)
        {
            errorMsg = null;
            foreach (var pair in groups)
            {
                Control control = pair.Key;
                var validate = control as IHSControlValidate;
                if (pair.Value != ValidateGroup || validate == null || !control.Visible || !control.Enabled) continue;
                string msg;
                if (!validate.DoValidate(out msg))
                {
                    string failText;
                    errorMsg = !string.IsNullOrEmpty(msg) ? msg : failTexts.TryGetValue(control, out failText) ? failText : control.Name;
                    return control;
                }
                validate.DoValidated();
            }
            return null;
        }

        protected override void OnClick(EventArgs e)
        {
            if (EnabledValidate)
            {
                string msg;
                Control failed = ValidateGroupControls(out msg);
                if (failed != null)
                {
                    BRITEREX.BaseControlWF.OMsgBoxUtility.ShowTips(FindForm(), msg);
                    failed.Focus();
                    return;
                }
            }
            base.OnClick(e);
        }
    }
}

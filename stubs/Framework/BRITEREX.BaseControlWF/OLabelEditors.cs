// Stand-in for the labelled editors of the client base controls BRITEREX.BaseControlWF (the real library is not
// available): a title label, the editor (NumericUpDown, TextBox, DateTimePicker or the hs lookup combo) and an
// optional unit label. Each holds and returns its value, raises ValueChanged, and validates through the
// IHSControlValidate contract of TORREBEX.Controls.hsLabelEditBase (empty check, range/regex check, HSValidating).
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using BRITEREX.ThemeWF.Skin;
using HSUCF.Controls;

namespace BRITEREX.BaseControlWF
{
    /// <summary>下拉框外观（颜色与尺寸设置）</summary>
    public class ComboBoxEditAppearance
    {
        public Color BackColor { get; set; } = OSkinManager.BackColor;
        public Color ForeColor { get; set; } = OSkinManager.TextColor;
        public Color DisabledBackColor { get; set; }
        public Color FocusedBackColor { get; set; }
        public Color ReadOnlyBackColor { get; set; }
        public Color DisabledForeColor { get; set; }
        public Color ReadOnlyForeColor { get; set; }
        public Color FocusedForeColor { get; set; }
        public Color BorderColor { get; set; } = OSkinManager.Of("border");
        public Color FocusedBorderColor { get; set; }
        public Color DisabledBorderColor { get; set; }
        public Color ReadOnlyBorderColor { get; set; }
        public Color DefaultColor { get; set; }
        public Color ButtonArrow { get; set; }
        public Color ButtonArrowClick { get; set; }
        public Color ButtonArrowHover { get; set; }
        public Color ButtonArrowDisabled { get; set; }
        public Color LockColorNormal { get; set; }
        public Color LockColorDisable { get; set; }
        public Color DropDownBackColor { get; set; }
        public Color DropDownBorderColor { get; set; }
        public Color DropDownBorderColorIn { get; set; }
        public Color DropDownBorderColorTop { get; set; }
        public Color DropDownForeColor { get; set; }
        public Color DropDownSelectedBorderColor { get; set; }
        public Color DropDownSelectedBorderColorBottom { get; set; }
        public Color DropDownSelectedColor { get; set; }
        public Image DropDownSelectedImage { get; set; }
        public bool IsDefault { get; set; }
        public bool CustomVScroll { get; set; }
        public int Radius { get; set; }
        public int DropDownItemHeight { get; set; }
        public Padding DropDownPadding { get; set; }
        public Padding Padding { get; set; }
    }

    /// <summary>带标题的下拉框（ValueChanged 为普通事件）</summary>
    public class OLabelComboBox : HSUCF.Controls.hsLabelComboBox
    {
        private FontSizeType fontSizeType;

        public FontSizeType FontSizeType
        {
            get { return fontSizeType; }
            set { fontSizeType = value; Font = Style.Font(Font, value); }
        }

        /// <summary>清空选项与选中值</summary>
        public void Clear()
        {
            DataSource = null;
        }
    }

    /// <summary>带标题和单位的数值框</summary>
    public class OLabelNumericUpDown : TORREBEX.Controls.hsLabelEditBase
    {
        private readonly NumericUpDown box = new NumericUpDown { Maximum = decimal.MaxValue, Minimum = decimal.MinValue, TextAlign = HorizontalAlignment.Right };
        private FontSizeType fontSizeType;
        private NumericRangeType dataRangeType;
        private SaleStyle saleStyle;

        public OLabelNumericUpDown()
        {
            box.BackColor = OSkinManager.BackColor;
            box.ForeColor = OSkinManager.TextColor;
            SetEditor(box);
            // Mono docks the box's text before its spin buttons, which then cover the text's right end: the text is
            // docked last, beside the buttons.
            foreach (Control part in box.Controls) if (part is TextBox) part.BringToFront();
            box.ValueChanged += (s, e) => ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler ValueChanged;

        /// <summary>值（超出范围时取边界值）</summary>
        public decimal Value
        {
            get { return box.Value; }
            set { box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, value)); }
        }

        public double ToDouble() => (double)Value;

        public long ToInt64() => (long)Value;

        /// <summary>显示的文字</summary>
        public string IsText => box.Text;

        public decimal Maximum
        {
            get { return box.Maximum; }
            set { box.Maximum = value; }
        }

        public decimal Minimum
        {
            get { return box.Minimum; }
            set { box.Minimum = value; }
        }

        public bool MaxAllow { get; set; }
        public bool MinAllow { get; set; } = true;

        public decimal Increment
        {
            get { return box.Increment; }
            set { box.Increment = value; }
        }

        public int DecimalPlaces
        {
            get { return box.DecimalPlaces; }
            set { box.DecimalPlaces = value; }
        }

        public bool ThousandsSeparator
        {
            get { return box.ThousandsSeparator; }
            set { box.ThousandsSeparator = value; }
        }

        public bool ReadOnly
        {
            get { return box.ReadOnly; }
            set { box.ReadOnly = value; }
        }

        /// <summary>单位文字（显示在右侧）</summary>
        public string NumericUpDownUnit
        {
            get { return RightLabel.Text; }
            set { RightLabel.Text = value; }
        }

        public int LabelUnitWidth
        {
            get { return RightLabel.Width; }
            set { RightLabel.Width = value; }
        }

        /// <summary>取值范围类型：非负类型的最小值为 0，无小数类型的小数位为 0</summary>
        public NumericRangeType DataRangeType
        {
            get { return dataRangeType; }
            set
            {
                dataRangeType = value;
                if (value != NumericRangeType.None && value != NumericRangeType.Yield) Minimum = 0;
                if (value == NumericRangeType.NotNegative_NoDecimal) DecimalPlaces = 0;
            }
        }

        /// <summary>取整方式（只保存）</summary>
        public RoundStyle RoundStyle { get; set; }

        /// <summary>买卖配色：数值显示为红色/绿色/常规色</summary>
        public SaleStyle SaleStype
        {
            get { return saleStyle; }
            set { saleStyle = value; box.ForeColor = value == SaleStyle.Normal ? OSkinManager.TextColor : OSkinManager.Of(value.ToString()); }
        }

        public Size ChineseNumberLabelSize { get; set; }
        public int WatermarkWidth { get; set; }

        public FontSizeType FontSizeType
        {
            get { return fontSizeType; }
            set { fontSizeType = value; Font = Style.Font(Font, value); }
        }

        /// <summary>数值的文字颜色</summary>
        public void SetForeColor(Color color)
        {
            box.ForeColor = color;
        }

        /// <summary>清零</summary>
        public void Clear()
        {
            Value = 0;
        }

        protected override bool IsEmpty => Value == 0;
    }

    /// <summary>数值框常用的单位文字</summary>
    public static class NumericUpDownUnit
    {
        public const string JinE = "元";
        public const string Percent = "%";
    }

    /// <summary>数值框的买卖配色</summary>
    public enum SaleStyle { Normal, Red, Green }

    /// <summary>带标题的文本框</summary>
    public class OLabelTextBox : TORREBEX.Controls.hsLabelEditBase
    {
        private readonly TextBox box = new TextBox();
        private FontSizeType fontSizeType;

        public OLabelTextBox()
        {
            box.BackColor = OSkinManager.BackColor;
            box.ForeColor = OSkinManager.TextColor;
            SetEditor(box);
            box.TextChanged += (s, e) => ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler ValueChanged;

        public string Value
        {
            get { return box.Text; }
            set { box.Text = value; }
        }

        public int MaxLength
        {
            get { return box.MaxLength; }
            set { box.MaxLength = value; }
        }

        /// <summary>最少字数（不足时校验失败）</summary>
        public int MinLength { get; set; }

        public bool Multiline
        {
            get { return box.Multiline; }
            set { box.Multiline = value; }
        }

        public bool ReadOnly
        {
            get { return box.ReadOnly; }
            set { box.ReadOnly = value; }
        }

        /// <summary>自定义正则（不匹配时校验失败，提示 CustomErrorMessage）</summary>
        public string CustomRegExp { get; set; }
        public string CustomErrorMessage { get; set; }
        public RegularValidationMode RegularMode { get; set; }
        public Color RequiredForeColor { get; set; }
        public Color AutoCompleteItemsBackColor { get; set; }
        public Color AutoCompleteSelectedItemBackColor { get; set; }

        public FontSizeType FontSizeType
        {
            get { return fontSizeType; }
            set { fontSizeType = value; Font = Style.Font(Font, value); }
        }

        public void Clear()
        {
            box.Clear();
        }

        protected override bool IsEmpty => string.IsNullOrEmpty(Value);

        public override bool DoValidate(out string errorMsg)
        {
            if (!IsEmpty && (Value.Length < MinLength || !string.IsNullOrEmpty(CustomRegExp) && !Regex.IsMatch(Value, CustomRegExp)))
            {
                errorMsg = CustomErrorMessage ?? ErrorMessage;
                return false;
            }
            return base.DoValidate(out errorMsg);
        }
    }

    /// <summary>带标题的日期框</summary>
    public class OLabelDateTimePicker : TORREBEX.Controls.hsLabelEditBase
    {
        private readonly DateTimePicker box = new DateTimePicker { Format = DateTimePickerFormat.Short };

        public OLabelDateTimePicker()
        {
            SetEditor(box);
            box.ValueChanged += (s, e) => ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler ValueChanged;

        public DateTime Value
        {
            get { return box.Value; }
            set { box.Value = value < box.MinDate ? box.MinDate : value > box.MaxDate ? box.MaxDate : value; }
        }

        /// <summary>日期的整数形式 yyyyMMdd</summary>
        public int DateIntegerValue => Value.Year * 10000 + Value.Month * 100 + Value.Day;

        public DateTime MinDate
        {
            get { return box.MinDate; }
            set
            {
                if (value > box.MaxDate) box.MaxDate = DateTimePicker.MaximumDateTime;
                box.MinDate = value;
            }
        }

        public DateTime MaxDate
        {
            get { return box.MaxDate; }
            // 日期框只到 DateTimePicker.MaximumDateTime（设计器给 9999-12-31 表示不限）
            set { box.MaxDate = value > DateTimePicker.MaximumDateTime ? DateTimePicker.MaximumDateTime : value; }
        }

        public DateTimePickerFormat Format
        {
            get { return box.Format; }
            set { box.Format = value; }
        }

        public string CustomFormat
        {
            get { return box.CustomFormat; }
            set { box.CustomFormat = value; }
        }

        /// <summary>表示“无日期”的值</summary>
        public DateTime NullValue { get; set; }

        /// <summary>“今天”（日期框的参照日）</summary>
        public DateTime Today { get; set; } = DateTime.Today;

        public int Radius { get; set; }
        public bool EnableLockMode { get; set; }

        protected override bool IsEmpty => Value.Date == NullValue.Date;
    }
}

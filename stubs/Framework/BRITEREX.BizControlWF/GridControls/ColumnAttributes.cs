// Stand-in for the column attributes of BRITEREX.BizControlWF.GridControls (the real client library is not available):
// the view models carry them on their properties; OGridView/OTreeList read them (ColumnSetting) to set a column's
// width, font, colour, number format and dictionary/cache translation. Caption and visibility come from
// System.ComponentModel.DisplayName/Browsable.
using System;
using BRITEREX.Common;
using ColorSetEnum = BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum;

namespace BRITEREX.BizControlWF.GridControls
{
    /// <summary>列宽(最小宽/最大宽为-1时不限制; 第四个参数: 固定宽度)</summary>
    public class ColumnWidthAttribute : Attribute
    {
        public int Width { get; private set; }
        public int MinWidth { get; private set; }
        public ColumnWidthAttribute(int width = -1, int minWidth = -1, int maxWidth = -1, bool fixedWidth = false)
        {
            Width = width; MinWidth = minWidth;
        }
    }

    /// <summary>树列宽</summary>
    public class TreeColumnWidthAttribute : ColumnWidthAttribute
    {
        public TreeColumnWidthAttribute(int width, int minWidth = -1) : base(width, minWidth) { }
    }

    /// <summary>列使用粗体(数字)字体</summary>
    public class ColumnFontAttribute : Attribute
    {
        public bool Bold { get; private set; }
        public ColumnFontAttribute(bool bold = true) { Bold = bold; }
    }

    public class TreeColumnFontAttribute : ColumnFontAttribute
    {
        public TreeColumnFontAttribute(bool bold = true) : base(bold) { }
    }

    /// <summary>列前景/背景色(皮肤颜色)</summary>
    public class ColumnColorAttribute : Attribute
    {
        public ColorSetEnum ForeColor { get; private set; }
        public ColorSetEnum BackColor { get; private set; }
        public ColumnColorAttribute(ColorSetEnum foreColor) : this(foreColor, default(ColorSetEnum)) { }
        public ColumnColorAttribute(ColorSetEnum foreColor, ColorSetEnum backColor)
            : this(foreColor, backColor, default(ColorSetEnum), default(ColorSetEnum)) { }
        public ColumnColorAttribute(ColorSetEnum foreColor, ColorSetEnum backColor, ColorSetEnum focusedForeColor, ColorSetEnum focusedBackColor)
        {
            ForeColor = foreColor; BackColor = backColor;
        }
        public ColumnColorAttribute(int foreColor, int backColor, int focusedForeColor, int focusedBackColor)
            : this((ColorSetEnum)foreColor, (ColorSetEnum)backColor, (ColorSetEnum)focusedForeColor, (ColorSetEnum)focusedBackColor) { }
    }

    public class TreeColumnColorAttribute : ColumnColorAttribute
    {
        public TreeColumnColorAttribute(ColorSetEnum foreColor) : base(foreColor) { }
    }

    /// <summary>数字显示格式: Format 为 "{0:N2}" 式的格式串或 "N2" 式的数字格式</summary>
    public class CellNumberDisplayFormatAttribute : Attribute
    {
        public NumberDisplayFormat DisplayFormat { get; set; }
        public string Format { get; private set; }
        public CellNumberDisplayFormatAttribute() { }
        public CellNumberDisplayFormatAttribute(NumberDisplayFormat displayFormat, string format = null, RoundMode roundMode = default(RoundMode))
        {
            DisplayFormat = displayFormat; Format = format;
        }

        /// <summary>按格式串显示数值; 非数值原样显示</summary>
        public string FormatValue(object value)
        {
            if (value == null || string.IsNullOrEmpty(Format) || !(value is IFormattable))
                return value == null ? string.Empty : value.ToString();
            return Format.Contains("{") ? string.Format(Format, value) : ((IFormattable)value).ToString(Format, null);
        }
    }

    public class TreeCellNumberDisplayFormatAttribute : CellNumberDisplayFormatAttribute
    {
        public TreeCellNumberDisplayFormatAttribute() { }
        public TreeCellNumberDisplayFormatAttribute(NumberDisplayFormat displayFormat, string format = null, RoundMode roundMode = default(RoundMode))
            : base(displayFormat, format, roundMode) { }
    }

    /// <summary>编辑时的数字格式与范围</summary>
    public class CellNumberEditFormatAttribute : Attribute
    {
        public CellNumberEditFormatAttribute(string format, double maxValue, double minValue) { }
    }

    /// <summary>金额显示风格</summary>
    public class CellMoneyDisplayStyleAttribute : Attribute
    {
        public CellMoneyDisplayStyleAttribute(MoneyShowStyle style, int decimals = 2) { }
    }

    /// <summary>金额显示风格(树), 小数位数取自行对象的属性 ScaleProperty</summary>
    public class TreeCellMoneyDisplayStyleAttribute : Attribute
    {
        public string ScaleProperty { get; private set; }
        public TreeCellMoneyDisplayStyleAttribute(MoneyShowStyle style, string scaleProperty) { ScaleProperty = scaleProperty; }
    }

    /// <summary>空值显示: 值等于 NullValue 时显示 DisplayText</summary>
    public class CellNullValueAttribute : Attribute
    {
        public string NullValue { get; private set; }
        public string DisplayText { get; private set; }
        public CellNullValueAttribute(string nullValue, string displayText) { NullValue = nullValue; DisplayText = displayText; }
    }

    /// <summary>用缓存表翻译单元格: 以列值(或 KeyFields 属性的值)找表行, 显示其 NameField</summary>
    public class CellTranslateAttribute : Attribute
    {
        public Type TableType { get; private set; }
        public string NameField { get; private set; }
        public string[] KeyFields { get; private set; }
        public CellTranslateAttribute(Type tableType, string nameField) : this(null, tableType, nameField, new string[0], null) { }
        public CellTranslateAttribute(Type tableType, string nameField, string keyField) : this(null, tableType, nameField, new[] { keyField }, null) { }
        public CellTranslateAttribute(Type tableType, string nameField, string[] keyFields, Type[] keyTypes) : this(null, tableType, nameField, keyFields, keyTypes) { }
        public CellTranslateAttribute(Type ownerType, Type tableType, string nameField, string[] keyFields, Type[] keyTypes)
        {
            TableType = tableType; NameField = nameField; KeyFields = keyFields ?? new string[0];
        }
    }

    /// <summary>用数据字典(字典号)翻译单元格</summary>
    public class CellDictionaryAttribute : Attribute
    {
        public int DictionaryNo { get; private set; }
        public CellDictionaryAttribute(int dictionaryNo) { DictionaryNo = dictionaryNo; }
        public CellDictionaryAttribute(int dictionaryNo, string[] includeItems, string[] excludeItems) : this(dictionaryNo) { }
    }

    /// <summary>按委托方向(取自属性 DirectionProperty, 缺省为本列值)着买卖色</summary>
    public class EntrustDirectionCellColorAttribute : Attribute
    {
        public string DirectionProperty { get; private set; }
        public EntrustDirectionCellColorAttribute(string directionProperty = null) { DirectionProperty = directionProperty; }
    }

    public class TreeEntrustDirectionCellColorAttribute : EntrustDirectionCellColorAttribute
    {
        public TreeEntrustDirectionCellColorAttribute(string directionProperty = null) : base(directionProperty) { }
    }

    /// <summary>按与基准(数值或属性 CompareProperty)比较的涨/跌/平着色</summary>
    public class CellDisplayColorAttribute : Attribute
    {
        public string CompareProperty { get; private set; }
        public double CompareValue { get; private set; }
        public ColorSetEnum UpColor { get; private set; }
        public ColorSetEnum DownColor { get; private set; }
        public ColorSetEnum FlatColor { get; private set; }
        public CellDisplayColorAttribute(ColorSetEnum upColor, ColorSetEnum downColor, ColorSetEnum flatColor) : this(0, upColor, downColor, flatColor) { }
        public CellDisplayColorAttribute(int compareValue, ColorSetEnum upColor, ColorSetEnum downColor, ColorSetEnum flatColor)
        {
            CompareValue = compareValue; UpColor = upColor; DownColor = downColor; FlatColor = flatColor;
        }
        public CellDisplayColorAttribute(string compareProperty, ColorSetEnum upColor, ColorSetEnum downColor, ColorSetEnum flatColor)
            : this(0, upColor, downColor, flatColor) { CompareProperty = compareProperty; }
        /// <summary>与昨收价比较(generalColor 为无基准时的颜色)</summary>
        public CellDisplayColorAttribute(ColorSetEnum generalColor, ColorSetEnum upColor, ColorSetEnum flatColor, ColorSetEnum downColor)
            : this(0, upColor, downColor, flatColor) { }

        /// <summary>值与基准比较得出的颜色</summary>
        internal ColorSetEnum ColorOf(object row, object value)
        {
            double compare = CompareValue, current;
            if (CompareProperty != null)
            {
                var property = row == null ? null : System.ComponentModel.TypeDescriptor.GetProperties(row)[CompareProperty];
                if (property == null || !double.TryParse(Convert.ToString(property.GetValue(row)), out compare)) return FlatColor;
            }
            if (!double.TryParse(Convert.ToString(value), out current)) return FlatColor;
            return current > compare ? UpColor : current < compare ? DownColor : FlatColor;
        }
    }

    public class TreeCellDisplayColorAttribute : CellDisplayColorAttribute
    {
        public TreeCellDisplayColorAttribute(string compareProperty, ColorSetEnum upColor, ColorSetEnum downColor, ColorSetEnum flatColor)
            : base(compareProperty, upColor, downColor, flatColor) { }
    }

    /// <summary>列在"组合层"显示方式下是否显示</summary>
    public class ColumnShowSupportComboFloorAttribute : Attribute
    {
        public ColumnShowSupportComboFloorAttribute(bool show) { }
    }

    public class TreeColumnShowSupportComboFloorAttribute : ColumnShowSupportComboFloorAttribute
    {
        public TreeColumnShowSupportComboFloorAttribute(bool show) : base(show) { }
    }

    /// <summary>树列按层显示</summary>
    public class TreeColumnShowFloorAttribute : Attribute
    {
        public TreeColumnShowFloorAttribute(bool show, int floor) { }
    }

    /// <summary>树列顺序</summary>
    public class TreeColumnOrderAttribute : Attribute
    {
        public TreeColumnOrderAttribute(bool isFixed, int visibleIndex, int floor, int leftIndex, int rightIndex) { }
    }

    /// <summary>列以进度条显示(值在 RangeMin..RangeMax)</summary>
    public class ColumnProgressBarAttribute : Attribute
    {
        private readonly int min, max;
        public ColumnProgressBarAttribute(bool IsShowText, int RangeMin = 0, int RangeMax = 100) { min = RangeMin; max = RangeMax; }
        /// <summary>进度条上的文字: 值在范围中所占的百分比</summary>
        public string Percent(object value)
        {
            double v;
            if (max == min || value == null || !double.TryParse(Convert.ToString(value), out v)) return null;
            return Math.Round((v - min) * 100 / (max - min)) + "%";
        }
    }

    public class TreeColumnProgressBarAttribute : ColumnProgressBarAttribute
    {
        public TreeColumnProgressBarAttribute(bool IsShowText, int RangeMin = 0, int RangeMax = 100) : base(IsShowText, RangeMin, RangeMax) { }
    }

    /// <summary>列可编辑(及其编辑器类型)</summary>
    public class ColumnEditorAttribute : Attribute
    {
        public bool Editable { get; private set; }
        public Type EditorType { get; private set; }
        public ColumnEditorAttribute(bool editable, Type editorType = null) { Editable = editable; EditorType = editorType; }
    }

    /// <summary>列固定在左侧</summary>
    public class FixedStyleAttribute : Attribute
    {
        public FixedStyleAttribute(DevExpress.XtraGrid.Columns.FixedStyle style) { }
    }

    /// <summary>列是否允许排序</summary>
    public class ColumnSortedAttribute : Attribute
    {
        public ColumnSortedAttribute(bool allowSort) { }
    }

    /// <summary>启用指令优先级时才显示的列</summary>
    public class ColumnShowPriorityColumnAttribute : Attribute { }

    public class TreeColumnShowPriorityColumnAttribute : ColumnShowPriorityColumnAttribute { }

    /// <summary>列显示自绘图片(见 ImageCellCustomImage 事件)</summary>
    public class CellCustomImageAttribute : Attribute { }

    public class TreeCellCustomImageAttribute : CellCustomImageAttribute { }

    /// <summary>树中是否生成该列</summary>
    public class TreeBrowsableAttribute : Attribute
    {
        public bool Browsable { get; private set; }
        public TreeBrowsableAttribute(bool browsable) { Browsable = browsable; }
    }

    public class TreeColumnBrowsableAttribute : TreeBrowsableAttribute
    {
        public TreeColumnBrowsableAttribute(bool browsable) : base(browsable) { }
    }

    /// <summary>属性的(导出)名称</summary>
    public class PropertyNameAttribute : Attribute
    {
        public PropertyNameAttribute(string name) { }
    }

    public class CodeRemarkAttribute : Attribute
    {
        public CodeRemarkAttribute(string remark) { }
    }

    public class ClassPropertyNameAttribute : Attribute
    {
        public ClassPropertyNameAttribute(string name) { }
    }

    public class ClassPropertyDescriptionAttribute : Attribute
    {
        public ClassPropertyDescriptionAttribute(string description) { }
    }

    public class TableNameAttribute : Attribute
    {
        public TableNameAttribute(string[] names) { }
    }

    public class TableKeysAttribute : Attribute
    {
        public TableKeysAttribute(string[] keys) { }
    }

    /// <summary>视图实体(非表实体)标记</summary>
    public class ViewAttribute : Attribute { }

    /// <summary>条形图(资金条)中是否显示</summary>
    public class BarBrowsableAttribute : Attribute
    {
        public bool Browsable { get; private set; }
        public BarBrowsableAttribute(bool browsable) { Browsable = browsable; }
    }

    public class BarItemAttribute : Attribute
    {
        public BarItemAttribute(bool isItem) { }
    }

    public class BarColorAttribute : Attribute
    {
        public ColorSetEnum Color { get; private set; }
        public BarColorAttribute(ColorSetEnum color) { Color = color; }
    }

    /// <summary>条形图中按与基准比较的涨/跌/平着色</summary>
    public class BarCompareColorAttribute : Attribute
    {
        internal readonly CellDisplayColorAttribute Compare;
        public BarCompareColorAttribute(double compareValue, ColorSetEnum upColor, ColorSetEnum downColor, ColorSetEnum flatColor, bool up, bool down, bool flat)
        {
            Compare = new CellDisplayColorAttribute((int)compareValue, upColor, downColor, flatColor);
        }
    }
}

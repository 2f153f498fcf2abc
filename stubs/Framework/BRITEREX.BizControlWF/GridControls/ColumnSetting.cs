// Stand-in for the column set-up of BRITEREX.BizControlWF.GridControls (the real client library is not available):
// reads a view model's properties and their column attributes and turns them into a column's caption, width, font,
// colour, number format, editor and display-text translation (data dictionary / cache table look-up).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;
using DevExpress.Utils;
using BRITEREX.ThemeWF.Skin;
using ColorSetEnum = BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum;

namespace BRITEREX.BizControlWF.GridControls
{
    /// <summary>列的显示设置(由属性的特性得出)</summary>
    internal class ColumnSetting
    {
        public string Caption;
        public int Width;
        public int MinWidth;
        public Font Font;
        public Color ForeColor = Color.Empty;
        public Color BackColor = Color.Empty;
        public string FormatString;
        public bool Editable;
        public Type EditorType;
        public bool CustomImage;
        /// <summary>(行, 值, 格式化后的文字) -> 显示文字</summary>
        public Func<object, object, string, string> DisplayText;
        /// <summary>(行, 值) -> 单元格前景色(Empty 为不设)</summary>
        public Func<object, object, Color> CellColor;

        /// <summary>绑定数据的行类型: 泛型列表的元素类型, 否则首行的类型</summary>
        public static Type RowType(object dataSource)
        {
            if (dataSource == null)
                return null;
            foreach (var type in dataSource.GetType().GetInterfaces())
            {
                if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IList<>))
                    return type.GetGenericArguments()[0];
            }
            var list = dataSource as IList;
            return list != null && list.Count > 0 && list[0] != null ? list[0].GetType() : null;
        }

        /// <summary>行类型的属性(接口类型时含其基接口的属性)</summary>
        public static List<PropertyDescriptor> Properties(Type rowType)
        {
            var types = new List<Type> { rowType };
            if (rowType.IsInterface)
                types.AddRange(rowType.GetInterfaces());
            var result = new List<PropertyDescriptor>();
            foreach (var type in types)
            {
                foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(type))
                {
                    if (!result.Exists(p => p.Name == property.Name))
                        result.Add(property);
                }
            }
            return result;
        }

        /// <summary>树中是否显示: TreeBrowsable 优先, 否则 Browsable</summary>
        public static bool TreeBrowsable(PropertyDescriptor property)
        {
            var tree = property.Attributes[typeof(TreeBrowsableAttribute)] as TreeBrowsableAttribute;
            return tree != null ? tree.Browsable : property.IsBrowsable;
        }

        /// <summary>由属性的特性得出列设置</summary>
        public static ColumnSetting From(PropertyDescriptor property)
        {
            var attributes = property.Attributes;
            var setting = new ColumnSetting();
            setting.Caption = string.IsNullOrEmpty(property.DisplayName) ? property.Name : property.DisplayName;

            var width = attributes[typeof(ColumnWidthAttribute)] as ColumnWidthAttribute;
            if (width != null)
            {
                setting.Width = width.Width;
                setting.MinWidth = width.MinWidth;
            }

            var font = attributes[typeof(ColumnFontAttribute)] as ColumnFontAttribute;
            if (font != null)
                setting.Font = new Font(Control.DefaultFont, font.Bold ? FontStyle.Bold : FontStyle.Regular);

            var color = attributes[typeof(ColumnColorAttribute)] as ColumnColorAttribute;
            if (color != null)
            {
                setting.ForeColor = SkinColor(color.ForeColor);
                setting.BackColor = SkinColor(color.BackColor);
            }

            var format = attributes[typeof(CellNumberDisplayFormatAttribute)] as CellNumberDisplayFormatAttribute;
            if (format != null)
            {
                setting.FormatString = format.Format;
                // 无格式串时, 形如 F2 的格式名本身就是数字格式
                string name = format.DisplayFormat.ToString();
                if (string.IsNullOrEmpty(setting.FormatString) && name.Length == 2 && name[0] == 'F' && char.IsDigit(name[1]))
                    setting.FormatString = name;
                // 整数时间 HHmmss 显示为 时:分:秒 (TimeDigit/TIME_DOT 为时间格式, 不用其数字格式串)
                if (string.IsNullOrEmpty(setting.FormatString) && format.DisplayFormat == BRITEREX.Common.NumberDisplayFormat.time
                    || format.DisplayFormat == BRITEREX.Common.NumberDisplayFormat.TimeDigit || format.DisplayFormat == BRITEREX.Common.NumberDisplayFormat.TIME_DOT)
                    setting.FormatString = "00:00:00";
            }

            var progress = attributes[typeof(ColumnProgressBarAttribute)] as ColumnProgressBarAttribute;
            if (progress != null)
            {
                // 进度条列显示进度文字, 不用数字格式
                setting.FormatString = null;
                setting.AddDisplayText((row, value, text) => progress.Percent(value) ?? text);
            }

            var editor = attributes[typeof(ColumnEditorAttribute)] as ColumnEditorAttribute;
            if (editor != null)
            {
                setting.Editable = editor.Editable;
                setting.EditorType = editor.EditorType;
            }
            setting.CustomImage = attributes[typeof(CellCustomImageAttribute)] != null;

            var dictionary = attributes[typeof(CellDictionaryAttribute)] as CellDictionaryAttribute;
            if (dictionary != null)
                setting.AddDisplayText((row, value, text) => DictionaryText(dictionary.DictionaryNo, value) ?? text);

            var translate = attributes[typeof(CellTranslateAttribute)] as CellTranslateAttribute;
            if (translate != null)
                setting.AddDisplayText((row, value, text) => TranslateText(translate, row, value) ?? text);

            var money = attributes[typeof(TreeCellMoneyDisplayStyleAttribute)] as TreeCellMoneyDisplayStyleAttribute;
            if (money != null)
                setting.AddDisplayText((row, value, text) => ScaleText(money.ScaleProperty, row, value) ?? text);

            var direction = attributes[typeof(EntrustDirectionCellColorAttribute)] as EntrustDirectionCellColorAttribute;
            if (direction != null)
                setting.CellColor = (row, value) => textColorToEmpty(ComboItems.DirectionColor(Convert.ToString(
                    direction.DirectionProperty == null || row == null ? value : readProperty(row, direction.DirectionProperty))));
            var compare = attributes[typeof(CellDisplayColorAttribute)] as CellDisplayColorAttribute;
            if (compare != null)
                setting.CellColor = (row, value) => SkinColor(compare.ColorOf(row, value));

            var nullValue = attributes[typeof(CellNullValueAttribute)] as CellNullValueAttribute;
            if (nullValue != null)
                setting.AddDisplayText((row, value, text) => text == nullValue.NullValue ? nullValue.DisplayText : text);
            return setting;
        }

        private void AddDisplayText(Func<object, object, string, string> next)
        {
            var previous = DisplayText;
            DisplayText = previous == null ? next : (row, value, text) => next(row, value, previous(row, value, text));
        }

        /// <summary>皮肤颜色; 通用的文字色/背景色不设(沿用表格的颜色), 只设有含义的颜色(涨跌、买卖、提示等)</summary>
        public static Color SkinColor(ColorSetEnum colorSet)
        {
            var color = OSkinManager.GetColor(colorSet);
            return color == OSkinManager.TextColor || color == OSkinManager.BackColor ? Color.Empty : color;
        }

        private static Color textColorToEmpty(Color color)
        {
            return color == OSkinManager.TextColor ? Color.Empty : color;
        }

        private static object readProperty(object row, string name)
        {
            var property = TypeDescriptor.GetProperties(row)[name];
            return property == null ? null : property.GetValue(row);
        }

        /// <summary>数据字典的子项名称</summary>
        private static string DictionaryText(int dictionaryNo, object value)
        {
            var reader = GContext.Get<IClientCacheReader>();
            if (value == null)
                return null;
            var item = reader.Dictionary.GetPK(dictionaryNo, Convert.ToString(value));
            return item.IsNull() ? null : item.SubDicName;
        }

        /// <summary>在缓存表中按主键(列值或 KeyFields 属性的值)找行, 取其 NameField</summary>
        private static string TranslateText(CellTranslateAttribute translate, object row, object value)
        {
            object key = value;
            if (translate.KeyFields.Length > 0 && row != null)
            {
                var keyProperty = TypeDescriptor.GetProperties(row)[translate.KeyFields[0]];
                if (keyProperty != null)
                    key = keyProperty.GetValue(row);
            }
            var table = FindTable(translate.TableType);
            if (table == null || key == null)
                return null;
            var rows = table.GetType().GetMethod("GetAll", Type.EmptyTypes).Invoke(table, null) as IEnumerable;
            string keyText = Convert.ToString(key);
            foreach (var cache in rows.Cast<object>().OfType<ICachePersistent>())
            {
                if (cache.GetIndexKey(0) == keyText)
                {
                    var name = TypeDescriptor.GetProperties(cache)[translate.NameField];
                    return name == null ? null : Convert.ToString(name.GetValue(cache));
                }
            }
            return null;
        }

        /// <summary>客户端缓存中类型为 tableType 的表</summary>
        private static object FindTable(Type tableType)
        {
            object[] readers = { GContext.Get<IClientCacheReader>(), GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>() };
            foreach (var reader in readers.Where(r => r != null))
            {
                foreach (var property in reader.GetType().GetProperties())
                {
                    if (tableType.IsAssignableFrom(property.PropertyType) && property.GetIndexParameters().Length == 0)
                        return property.GetValue(reader, null);
                }
            }
            return null;
        }

        /// <summary>按行的小数位属性显示数值</summary>
        private static string ScaleText(string scaleProperty, object row, object value)
        {
            if (row == null || !(value is IFormattable))
                return null;
            var property = TypeDescriptor.GetProperties(row)[scaleProperty];
            if (property == null)
                return null;
            int scale = Convert.ToInt32(property.GetValue(row));
            return ((IFormattable)value).ToString("N" + Math.Max(0, scale), null);
        }

        /// <summary>设到外观</summary>
        public void ApplyAppearance(AppearanceObject appearance)
        {
            if (Font != null) appearance.Font = Font;
            if (!ForeColor.IsEmpty) appearance.ForeColor = ForeColor;
            if (!BackColor.IsEmpty) appearance.BackColor = BackColor;
        }
    }
}

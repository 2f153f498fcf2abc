// Stand-in for the number, conversion and text helpers of the client's common library BRITEREX.Common (the
// real client library is not available): plain arithmetic and formatting that the callers use.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace BRITEREX.Common
{
    /// <summary>数值工具</summary>
    public static class NumberHelper
    {
        /// <summary>数量上限</summary>
        public const long MAX_VALUE = 999999999999L;

        private const double Epsilon = 1e-9;

        public static bool DoubleEqualZero(double value) { return Math.Abs(value) < Epsilon; }

        /// <summary>相除并按位数取整；除数为零时得 0</summary>
        public static double DoubleDivision(double dividend, double divisor, int digits = 4, RoundMode mode = RoundMode.Round)
        {
            if (DoubleEqualZero(divisor)) return 0;
            return RoundValue(dividend / divisor, digits, mode);
        }

        /// <summary>按取整方式取 digits 位小数</summary>
        public static double RoundValue(double value, int digits, RoundMode mode)
        {
            return (double)RoundValue((decimal)value, digits, mode);
        }

        public static decimal RoundValue(decimal value, int digits, RoundMode mode)
        {
            decimal scale = 1;
            for (int i = 0; i < digits; i++) scale *= 10;
            switch (mode)
            {
                case RoundMode.None: case RoundMode.none: return value;
                case RoundMode.Truncate: case RoundMode.ToZero: case RoundMode.CutOff: case RoundMode.ROUND_DOWN: case RoundMode.ROUND_OFF:
                    return decimal.Truncate(value * scale) / scale;
                case RoundMode.Floor: case RoundMode.Downwards: return decimal.Floor(value * scale) / scale;
                case RoundMode.Ceiling: case RoundMode.ToBigThanBoth: return decimal.Ceiling(value * scale) / scale;
                case RoundMode.CeilingToEven: return Math.Round(value, digits, MidpointRounding.ToEven);
                default: return Math.Round(value, digits, MidpointRounding.AwayFromZero);
            }
        }

        public static double ToDouble(string text, double defaultValue = 0)
        {
            double value;
            return double.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out value) ? value : defaultValue;
        }

        public static decimal ToDecimal(string text, decimal defaultValue)
        {
            decimal value;
            return decimal.TryParse(text, NumberStyles.Any, CultureInfo.CurrentCulture, out value) ? value : defaultValue;
        }

        public static string DisplayFormat(double value, NumberDisplayFormat format, string pattern)
        {
            return DisplayFormat((decimal)value, format, pattern);
        }

        /// <summary>按显示格式格式化；格式串不含数字占位符时用该显示格式的缺省格式</summary>
        public static string DisplayFormat(decimal value, NumberDisplayFormat format, string pattern, RoundMode mode = RoundMode.Round)
        {
            if (string.IsNullOrEmpty(pattern) || pattern.IndexOfAny(new[] { '0', '#' }) < 0)
                pattern = DefaultPattern(format);
            int digits = DigitsOf(pattern);
            value = RoundValue(value, digits, mode);
            if (pattern.IndexOf('{') >= 0) return string.Format(pattern, value);
            return value.ToString(pattern);
        }

        private static string DefaultPattern(NumberDisplayFormat format)
        {
            switch (format)
            {
                case NumberDisplayFormat.Int: case NumberDisplayFormat.Integer: case NumberDisplayFormat.Thousands_No:
                case NumberDisplayFormat.PanelInt: case NumberDisplayFormat.InLocalVariableName: return "#,##0";
                case NumberDisplayFormat.Percent: case NumberDisplayFormat.Bond_BalanceRatio: return "0.00%";
                case NumberDisplayFormat.Price8: return "0.########";
                case NumberDisplayFormat.F3: case NumberDisplayFormat.ThousandWithThreeDecimal: case NumberDisplayFormat.DECIMAL_OTHER: return "#,##0.000";
                default: return "#,##0.00";
            }
        }

        private static int DigitsOf(string pattern)
        {
            int dot = pattern.IndexOf('.');
            if (dot < 0)
            {
                int n = pattern.IndexOf(":N", StringComparison.Ordinal);
                if (n < 0) n = pattern.IndexOf(":P", StringComparison.Ordinal);
                int d;
                if (n >= 0 && int.TryParse(pattern.Substring(n + 2).TrimEnd('}'), out d)) return pattern.Contains(":P") ? d + 2 : d;
                return 0;
            }
            int count = 0;
            for (int i = dot + 1; i < pattern.Length && (pattern[i] == '0' || pattern[i] == '#'); i++) count++;
            return pattern.EndsWith("%") ? count + 2 : count;
        }

        /// <summary>金额显示</summary>
        public static string DisplayMoney(decimal value, MoneyShowStyle style, int digits = 2, RoundMode mode = RoundMode.Round)
        {
            value = RoundValue(value, digits, mode);
            string fraction = digits > 0 ? "." + new string('0', digits) : "";
            switch (style)
            {
                case MoneyShowStyle.OnlyNumber: case MoneyShowStyle.Normal: return value.ToString("0" + fraction);
                case MoneyShowStyle.TenThousand: return RoundValue(value / 10000m, digits, mode).ToString("#,##0" + fraction) + "万";
                case MoneyShowStyle.MillionWithDot: return RoundValue(value / 1000000m, digits, mode).ToString("#,##0" + fraction) + "百万";
                case MoneyShowStyle.NumberWithUnit: case MoneyShowStyle.TradingNumber:
                    if (Math.Abs(value) >= 100000000m) return RoundValue(value / 100000000m, digits, mode).ToString("#,##0" + fraction) + "亿";
                    if (Math.Abs(value) >= 10000m) return RoundValue(value / 10000m, digits, mode).ToString("#,##0" + fraction) + "万";
                    return value.ToString("#,##0" + fraction);
                default: return value.ToString("#,##0" + fraction);
            }
        }

        /// <summary>千分位金额</summary>
        public static string DisplayMoney(double value, int digits)
        {
            return DisplayMoney((decimal)value, MoneyShowStyle.Comma, digits);
        }

        /// <summary>数量按最小单位取整</summary>
        public static long StockNumberFormat(long number, StockNumberMode mode, long minVolume)
        {
            if (minVolume <= 1 || mode == StockNumberMode.Actually || mode == StockNumberMode.none) return number;
            long rest = number % minVolume;
            switch (mode)
            {
                case StockNumberMode.Upward: case StockNumberMode.onlyCeil: case StockNumberMode.Complement:
                    return rest == 0 ? number : number - rest + minVolume;
                default:
                    return number - rest;
            }
        }

        public static decimal StockNumberFormat(decimal number, StockNumberMode mode, long minVolume)
        {
            return StockNumberFormat((long)decimal.Truncate(number), mode, minVolume);
        }

        /// <summary>价差不小于一个最小价位：按最小价位向下取整，至少一个价位</summary>
        public static double MinPriceCut(double value, double interval)
        {
            if (DoubleEqualZero(interval)) return value;
            double ticks = Math.Floor(Math.Round(value / interval, 6));
            return Math.Max(ticks, 1) * interval;
        }
    }

    /// <summary>类型转换</summary>
    public static class ConvertType
    {
        /// <summary>转整数，不能转换时为 0</summary>
        public static int ToInt(object value)
        {
            int result;
            return value != null && int.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), out result) ? result : 0;
        }
    }

    /// <summary>转换工具</summary>
    public static class CvtHelp
    {
        public static int ToInt(object value) { return ConvertType.ToInt(value); }

        public static decimal ToDecimal(object value)
        {
            decimal result;
            return value != null && decimal.TryParse(Convert.ToString(value), NumberStyles.Any, CultureInfo.CurrentCulture, out result) ? result : 0m;
        }

        public static string ToNotNull(object value) { return value == null || value == DBNull.Value ? string.Empty : value.ToString(); }
    }

    /// <summary>扩展方法</summary>
    public static class Extensions
    {
        public static bool IsNullOrWhiteSpace(this string value) { return string.IsNullOrWhiteSpace(value); }

        /// <summary>空串安全的前缀判断</summary>
        public static bool SafeStartsWith(this string value, string prefix)
        {
            return value != null && prefix != null && value.StartsWith(prefix, StringComparison.Ordinal);
        }

        /// <summary>按分隔符拆成列表（去掉空项）</summary>
        public static System.Collections.Generic.List<string> ToListOfString(this string value, char separator)
        {
            return new System.Collections.Generic.List<string>((value ?? string.Empty).Split(new[] { separator }, StringSplitOptions.RemoveEmptyEntries));
        }

        public static bool DoubleEqualZero(this double value) { return NumberHelper.DoubleEqualZero(value); }

        public static double DoubleDivision(this double dividend, double divisor, int digits) { return NumberHelper.DoubleDivision(dividend, divisor, digits); }

        /// <summary>数量显示</summary>
        public static string DisplayNumber(this long value, MoneyShowStyle style) { return NumberHelper.DisplayMoney(value, style, 0); }

        /// <summary>字符串转整数，不能转换时为 0</summary>
        public static int ToInt(this string value) { return ConvertType.ToInt(value); }

        /// <summary>枚举值的 Description 特性（无特性时为名称）</summary>
        public static string GetDescription(this Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attrs = field == null ? null : (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attrs != null && attrs.Length > 0 ? attrs[0].Description : value.ToString();
        }
    }

    /// <summary>中文数字显示方式</summary>
    public enum DisplayType
    {
        Money,
        DisplayChinese,
        StockRMB,
    }

    /// <summary>中文数字显示</summary>
    public static class ChineseNumberHelper
    {
        private static readonly string[] Digits = { "零", "壹", "贰", "叁", "肆", "伍", "陆", "柒", "捌", "玖" };
        private static readonly string[] Units = { "", "拾", "佰", "仟" };
        private static readonly string[] Sections = { "", "万", "亿", "万亿" };

        /// <summary>数值的显示：Money 为千分位金额，其余为中文大写（单位为"元"时带角分）</summary>
        public static string DisplayValue(decimal value, DisplayType type, string unit)
        {
            if (type == DisplayType.Money) return value.ToString("#,##0.00") + unit;
            decimal abs = Math.Abs(value);
            long integer = (long)decimal.Truncate(abs);
            string text = string.Empty;
            bool needZero = false;
            for (int section = 0; integer > 0; section++, integer /= 10000)
            {
                int part = (int)(integer % 10000);
                if (part == 0) { needZero = text.Length > 0; continue; }
                string s = string.Empty;
                bool zero = false;
                for (int i = 0; i < 4; i++, part /= 10)
                {
                    int d = part % 10;
                    if (d == 0) { zero = s.Length > 0; continue; }
                    s = Digits[d] + Units[i] + (zero ? Digits[0] : string.Empty) + s;
                    zero = false;
                }
                bool lowPart = integer % 10000 < 1000;
                text = s + Sections[section] + (needZero && !text.StartsWith(Digits[0]) ? Digits[0] : string.Empty) + text;
                needZero = lowPart;
            }
            if (text.Length == 0) text = Digits[0];
            string result = (value < 0 ? "负" : string.Empty) + text + unit;
            int cents = (int)decimal.Round((abs - decimal.Truncate(abs)) * 100);
            if (unit == "元" && cents > 0)
                result += (cents / 10 > 0 ? Digits[cents / 10] + "角" : Digits[0]) + (cents % 10 > 0 ? Digits[cents % 10] + "分" : string.Empty);
            return result;
        }
    }

    /// <summary>绘图工具</summary>
    public static class ControlPaintEx
    {
        /// <summary>系统字体（按像素高）</summary>
        public static Font CreateSystemFont(float pixel)
        {
            return new Font(SystemFonts.DefaultFont.FontFamily, pixel, GraphicsUnit.Pixel);
        }
    }
}

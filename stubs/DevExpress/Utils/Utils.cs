// Stand-in for DevExpress.Utils and DevExpress.Data (appearance, display format, the few enums the code names),
// drawn with plain WinForms: an appearance is a set of colours and a font that a cell or page takes over.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
    /// <summary>Three-state switch of the option objects.</summary>
    public enum DefaultBoolean { Default, True }

    /// <summary>Kind of value a display format formats.</summary>
    public enum FormatType { None, Numeric }

    /// <summary>Which appearance values are taken over.</summary>
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseFont { get; set; }
    }

    /// <summary>Colours and font of a cell, a row or a page; setting a value also turns on its Use flag.</summary>
    public class AppearanceObject
    {
        private Color _backColor = Color.Empty, _foreColor = Color.Empty;
        private Font _font;
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public Color BackColor { get { return _backColor; } set { _backColor = value; Options.UseBackColor = !value.IsEmpty; } }
        public Color ForeColor { get { return _foreColor; } set { _foreColor = value; Options.UseForeColor = !value.IsEmpty; } }
        public Font Font { get { return _font; } set { _font = value; Options.UseFont = value != null; } }

        /// <summary>The appearance a cell is drawn with: the cell style, overridden by the set values of cell (the column's).</summary>
        internal static AppearanceObject ForCell(System.Windows.Forms.DataGridViewCellStyle style, AppearanceObject cell)
        {
            var a = new AppearanceObject { _backColor = style.BackColor, _foreColor = style.ForeColor, _font = style.Font };
            if (cell.Options.UseBackColor) a.BackColor = cell.BackColor;
            if (cell.Options.UseForeColor) a.ForeColor = cell.ForeColor;
            if (cell.Options.UseFont) a.Font = cell.Font;
            return a;
        }

        /// <summary>Puts the set values into the cell style.</summary>
        internal void ApplyTo(System.Windows.Forms.DataGridViewCellStyle style)
        {
            if (Options.UseBackColor) style.BackColor = BackColor;
            if (Options.UseForeColor) style.ForeColor = ForeColor;
            if (Options.UseFont) style.Font = Font;
        }
    }

    /// <summary>Display format of a column or editor: a .NET format string, "{0:N2}" or "N2".</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = string.Empty;

        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return string.Empty;
            if (string.IsNullOrEmpty(FormatString)) return Convert.ToString(value);
            if (FormatString.Contains("{0")) return string.Format(FormatString, value);
            var f = value as IFormattable;
            return f != null ? f.ToString(FormatString, null) : Convert.ToString(value);
        }
    }
}

namespace DevExpress.Data
{
    /// <summary>Kind of a summary item; Custom summaries are computed by the owner.</summary>
    public enum SummaryItemType { Custom }
}

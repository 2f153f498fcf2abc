// Stand-in for the skin manager of the client theme library BRITEREX.ThemeWF.Skin (the real library is not
// available). There is one plain dark skin: every colour set, colour name and image name is answered from a small
// fixed palette chosen by the words in its name (red/up, green/down, blue, yellow, gray, background, line, text).
// Images are small glyphs drawn on demand; fonts are plain system fonts.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

namespace BRITEREX.ThemeWF.Skin
{
    /// <summary>皮肤名称（只有一种皮肤）</summary>
    public enum SkinNameEnum { Default }

    /// <summary>会随皮肤刷新的控件</summary>
    public interface ISkinControl
    {
        void RefreshSkin();
    }

    /// <summary>皮肤管理：固定调色板</summary>
    public static class OSkinManager
    {
        public enum ColorSetEnum
        {
            None, Empty, Default, BackColor, BackColor_GridColText, Backcolor16, Backcolor17, Backcolor19,
            Backcolor20, BackgroundColor_GridColDigital, Blue, BuleRemarkColor, BusinessFontGrid031,
            BusinessFontGrid032, BusinessFontGrid036, BusinessFontGrid037, BusinessFontGrid038,
            COLOR_MIDDLEGROUND3, COLOR_MIDDLEGROUND4, COLOR_MIDDLEGROUND5, COLOR_SHARP1, COLOR_SHARP2,
            COLOR_SHARPNESS1, CellColorStyleInput, CellDataColor, CellDataColorOdd, CellFirstLevelDataColor,
            CellFirstLevelDataColorOdd, CollGrayColor, Color14, Common_Color_24, Common_Color_25,
            Common_Color_26, Common_Color_27, Common_Color_28, Control, ControlText, CurrentTradeMoneyColor,
            DealAmount, DealBalance, DealPrice, DisplayNameCell, DisplayPriceCell, DisplayTip,
            DisplayValueCell, Dividing_line, DownColor, EditValueChanged, EntrustAmountLColor,
            EntrustPriceLColor, EntustDealTextColor, EquityBuyTextColor, EquityEditBackColor,
            EquitySellTextColor, FFE0E0E0_78797A, FlatColor, Focused, ForeBlueColor, ForeColor_GridColText,
            ForeDodgerBlueColor, ForeWhiteColor, ForegroundColor_GridColDigital, GeneralColor, Gray, Green,
            GridAVGPriceLabel, GridCell001, GridCell099, GridDigitColor, GridFSToMarketLink,
            GridFSToMarketLinkLabel, GridOffEntrustLabel, GridOffGoalDataLabel, GridTextGreen,
            GridTextPerspBlue, GridViewColumnDeepColor, HighLightColor, ITModel_GridColumn_Content_Edit,
            ITModel_GridColumn_Content_Key, ITModel_GridColumn_Content_Readonly, LabelControl, LabelOrange,
            LightPink, LightPurple, LineStyle02Down, LineStyle02Equ, LineStyle02Up, LinkTextColor,
            MainBorderBottomV3, MasterColor, NavigatorFocusAndFocusedHorizontalGradientBegin, OrderColor,
            PalBackColor12, PalBackColor13, PalBackColor14, PalBackColor5, PalBackColor6, PalEditorBackColor1,
            Purple, Red, RedRemarkColor, RiseColor, RteColorCode, SecondryPage__Color, SecondryPage__DarkColor,
            SecondryPage__GrayColor, SecondryPage__Red, SecondryPage__RedDarkColor, SkinOrAlternativeA,
            SlaveColor, SpecialTint, StableColor, StockCode, StockName, SysDeep, SysLight, TableContent,
            TableParamColumn, TableParamColumnRed, TextAmountColor, TextColor, TextMoneyColor, TextNameColor,
            TextPriceColor, ToolTip, UpColor, WindowClient, YelloRemarkColor, YellowGreen, headertext,
            iTradeGridDarkRed, iTradeGridGreenFont, iTradeGridIndigoFont, iTradeGridRedFont,
            iTradeGridYellowFont, windowdinfo, windowinfo, 基础背景色, 委托量, 成交均价, 线条_平, 证券代码, 证券名称, 金额, 面板_直线常规
        }

        public enum ImageSetEnum
        {
            None, Empty, BO_INS_INSPRIORITY_High, BO_INS_INSPRIORITY_Low, B_CPTP_20, Buy1, Buy2, Buy3, Buy4, Buy5,
            Common, EquityOrderBoard_ddb, EquityOrderMoney_cxbj_yd, RiskDelisting, RiskST, Sell1, Sell2, Sell3,
            Sell4, Sell5, SummaryArrow, iNew, skyblue, 下单板_翻角, 委托可改单, 委托待看, 委托正常, 盘口_买_1图片, 盘口_买_2图片, 盘口_买_3图片, 盘口_买_4图片,
            盘口_买_5图片, 盘口_仅提示far, 盘口_卖_1图片, 盘口_卖_2图片, 盘口_卖_3图片, 盘口_卖_4图片, 盘口_卖_5图片, 盘口_暂停交易far, 选择, 队列_指令优先级简单,
            队列_指令优先级紧急, 队列_新指令
        }

        public delegate void ChangeFormSkin(SkinNameEnum skinName);

        /// <summary>皮肤切换事件（只有一种皮肤，从不触发）</summary>
        public static event ChangeFormSkin SkinChanged;

        /// <summary>当前皮肤</summary>
        public static SkinNameEnum SkinName => SkinNameEnum.Default;

        public static readonly Color BackColor = Color.FromArgb(34, 34, 34);
        public static readonly Color TextColor = Color.FromArgb(210, 210, 210);

        /// <summary>颜色集对应的颜色</summary>
        public static Color GetColor(ColorSetEnum colorSet)
        {
            return Of(colorSet.ToString());
        }

        /// <summary>颜色集对应的图片（没有图片的为 null）</summary>
        public static Image GetImage(ImageSetEnum imageSet)
        {
            return imageSet == ImageSetEnum.None || imageSet == ImageSetEnum.Empty ? null : Glyph(imageSet.ToString());
        }

        /// <summary>皮肤目录（程序目录下的 Skin）里的图片，没有时为 null</summary>
        public static Image GetImageByFileName(string fileName)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Skin", fileName ?? string.Empty);
            return File.Exists(path) ? Image.FromFile(path) : null;
        }

        /// <summary>按名称中的词取固定调色板中的颜色</summary>
        internal static Color Of(string name)
        {
            string n = (name ?? string.Empty).ToLowerInvariant();
            if (n == "none" || n == "empty" || n == "default") return Color.Empty;
            if (Has(n, "transparent", "透明")) return Color.Transparent;
            if (Has(n, "red", "rise", "up", "buy", "买", "涨", "limitedbuy")) return Color.FromArgb(230, 60, 60);
            if (Has(n, "green", "down", "sell", "卖", "跌")) return Color.FromArgb(40, 180, 80);
            if (Has(n, "blue", "link", "indigo", "sky", "highlight", "focused")) return Color.FromArgb(70, 150, 230);
            if (Has(n, "yellow", "yello", "orange", "橙", "warn")) return Color.FromArgb(230, 180, 40);
            if (Has(n, "gray", "grey", "flat", "stable", "equ", "disable", "禁用", "dimgray", "lowlight", "平", "pink", "purple")) return Color.FromArgb(130, 130, 130);
            if (Has(n, "line", "border", "dividing", "separat", "split", "shadow", "线", "边框", "边线")) return Color.FromArgb(70, 70, 70);
            if (Has(n, "white")) return Color.White;
            if (Has(n, "black")) return Color.Black;
            if (Has(n, "back", "window", "pal", "panel", "form", "dialog", "content", "toolbar", "summary", "title", "control", "背景", "面板", "bg", "dark", "cell")) return BackColor;
            return TextColor;
        }

        private static bool Has(string n, params string[] words)
        {
            foreach (string w in words)
            {
                if (n.Contains(w)) return true;
            }
            return false;
        }

        private static readonly Dictionary<string, Image> glyphs = new Dictionary<string, Image>();

        /// <summary>按名称画一个 12x12 的小图：涨/买为上三角，跌/卖为下三角，锁为方框，其余为圆点</summary>
        internal static Image Glyph(string name)
        {
            lock (glyphs)
            {
                Image image;
                if (glyphs.TryGetValue(name, out image)) return image;
                var bmp = new Bitmap(12, 12);
                using (Graphics g = Graphics.FromImage(bmp))
                using (var brush = new SolidBrush(Of(name) == Color.Empty ? TextColor : Of(name)))
                {
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                    if (Has(name, "涨", "买", "Buy", "Up"))
                        g.FillPolygon(brush, new[] { new Point(6, 1), new Point(11, 10), new Point(1, 10) });
                    else if (Has(name, "跌", "卖", "Sell", "Down"))
                        g.FillPolygon(brush, new[] { new Point(1, 2), new Point(11, 2), new Point(6, 11) });
                    else if (Has(name, "锁"))
                        g.DrawRectangle(new Pen(brush.Color), 2, 4, 7, 6);
                    else if (Has(name, "不涨不跌"))
                        g.FillRectangle(brush, 1, 5, 10, 2);
                    else
                        g.FillEllipse(brush, 3, 3, 6, 6);
                }
                glyphs[name] = bmp;
                return bmp;
            }
        }

        /// <summary>按名称取的颜色（皮肤适配色）</summary>
        public static class ColorAdapter
        {
            public static Color 交易状态文字_停用拒绝 => Of("交易状态文字_停用拒绝");
            public static Color 交易状态文字_完成 => Of("交易状态文字_完成");
            public static Color 交易状态文字_正在进行中 => Of("交易状态文字_正在进行中");
            public static Color 可用金额 => Of("可用金额");
            public static Color 字体_常规 => Of("字体_常规");
            public static Color 字体_禁用一 => Of("字体_禁用一");
            public static Color 操作图标_背景_悬浮 => Of("操作图标_背景_悬浮");
            public static Color 操作图标_背景_正常 => Of("操作图标_背景_正常");
            public static Color 操作图标_背景_点击 => Of("操作图标_背景_点击");
            public static Color 操作图标_背景_禁用 => Of("操作图标_背景_禁用");
            public static Color 数量 => Of("数量");
            public static Color 盘口_垂直虚线 => Of("盘口_垂直虚线");
            public static Color 输入框_下拉面板_内边框 => Of("输入框_下拉面板_内边框");
            public static Color 输入框_下拉面板_外边框 => Of("输入框_下拉面板_外边框");
            public static Color 输入框_下拉面板_背景 => Of("输入框_下拉面板_背景");
            public static Color 输入框_下拉面板_边框_上边线 => Of("输入框_下拉面板_边框_上边线");
            public static Color 输入框_下拉面板_选中_下边线2 => Of("输入框_下拉面板_选中_下边线2");
            public static Color 输入框_下拉面板_选中_背景 => Of("输入框_下拉面板_选中_背景");
            public static Color 输入框_背景 => Of("输入框_背景");
            public static Color 输入框_背景_禁用 => Of("输入框_背景_禁用");
            public static Color 输入框_边框_只读 => Of("输入框_边框_只读");
            public static Color 输入框_边框_正常 => Of("输入框_边框_正常");
            public static Color 输入框_边框_点击 => Of("输入框_边框_点击");
            public static Color 输入框_边框_禁用 => Of("输入框_边框_禁用");
            public static Color 输入框_边框_虚线框_默认 => Of("输入框_边框_虚线框_默认");
            public static Color 输入框单位图标_字体_只读禁用 => Of("输入框单位图标_字体_只读禁用");
            public static Color 输入框单位图标_背景_只读 => Of("输入框单位图标_背景_只读");
            public static Color 输入框单位图标_背景_正常 => Of("输入框单位图标_背景_正常");
            public static Color 输入框单位图标_背景_禁用 => Of("输入框单位图标_背景_禁用");
            public static Color 输入框单位图标_锁_背景 => Of("输入框单位图标_锁_背景");
            public static Color 透明 => Of("透明");
            public static Color 面板_边框_正常 => Of("面板_边框_正常");
        }

        /// <summary>按名称取的图片</summary>
        public static class ImagePools
        {
            public static readonly Image Empty = new Bitmap(1, 1);
            public static Image 下单板_翻角 => Glyph("下单板_翻角");
            public static Image 盘口_不涨不跌 => Glyph("盘口_不涨不跌");
            public static Image 盘口_涨_箭头 => Glyph("盘口_涨_箭头");
            public static Image 盘口_跌_箭头 => Glyph("盘口_跌_箭头");
            public static Image 锁_上锁_正常 => Glyph("锁_上锁_正常");
            public static Image 锁_上锁_点击 => Glyph("锁_上锁_点击");
            public static Image 锁_上锁_禁用 => Glyph("锁_上锁_禁用");
            public static Image 锁_上锁_经过 => Glyph("锁_上锁_经过");
            public static Image 锁_解锁_正常 => Glyph("锁_解锁_正常");
            public static Image 锁_解锁_点击 => Glyph("锁_解锁_点击");
            public static Image 锁_解锁_禁用 => Glyph("锁_解锁_禁用");
            public static Image 锁_解锁_经过 => Glyph("锁_解锁_经过");
        }

        /// <summary>常用字体</summary>
        public static class FontPools
        {
            public static readonly Font Arail9 = new Font("Arial", 9F);
            public static readonly Font Arail10 = new Font("Arial", 10F);
            public static readonly Font MicrosoftYaHei10 = new Font("微软雅黑", 10F);
        }
    }

    /// <summary>皮肤登记：登记的控件在换肤时刷新</summary>
    public class SkinRegisterControl
    {
        public static readonly SkinRegisterControl Instance = new SkinRegisterControl();

        private readonly List<WeakReference> controls = new List<WeakReference>();

        public void Register(Control control)
        {
            lock (controls)
            {
                controls.RemoveAll(w => !w.IsAlive);
                controls.Add(new WeakReference(control));
            }
        }

        /// <summary>刷新控件及其子控件中所有 ISkinControl 的皮肤</summary>
        public static void ChangeSkin(Control control)
        {
            (control as ISkinControl)?.RefreshSkin();
            foreach (Control child in control.Controls)
            {
                ChangeSkin(child);
            }
        }
    }
}

// Stand-in for the plain controls of the client base controls BRITEREX.BaseControlWF (the real library is not
// available): each is a thin subclass of the WinForms control it plainly is. Style properties only pick plain
// colours (BackColor/ForeColor) from the fixed palette of OSkinManager, a font size, or a line to draw.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BRITEREX.ThemeWF.Skin;

namespace BRITEREX.BaseControlWF
{
    internal static class Style
    {
        /// <summary>样式枚举对应的颜色（Empty 表示不改）</summary>
        public static Color Of(Enum style) => OSkinManager.Of(style.ToString());

        public static void Apply(Color color, Action<Color> set)
        {
            if (color != Color.Empty) set(color);
        }

        /// <summary>字号</summary>
        public static float Size(FontSizeType type)
        {
            switch (type)
            {
                case FontSizeType.Small: return 8F;
                case FontSizeType.F10:
                case FontSizeType.F10鑫: return 10F;
                case FontSizeType.Big:
                case FontSizeType.MonoSpacedBigToo: return 12F;
                case FontSizeType.F14: return 14F;
                default: return 9F;
            }
        }

        public static Font Font(Font font, FontSizeType type) => new Font(font.FontFamily, Size(type), font.Style);
    }

    /// <summary>标签</summary>
    public class OLabel : HSUCF.Controls.hsLabel
    {
        private LblBackColorEnum backColorStyle;
        private LblForeColorEnum foreColorStyle;
        private OSkinManager.ImageSetEnum imageStyle;

        public OLabel()
        {
            ForeColor = OSkinManager.TextColor;
            BackColor = Color.Transparent;
        }

        public LblBackColorEnum BackColorStyle
        {
            get { return backColorStyle; }
            set { backColorStyle = value; Style.Apply(Style.Of(value), c => BackColor = c); }
        }

        public LblForeColorEnum ForeColorStyle
        {
            get { return foreColorStyle; }
            set { foreColorStyle = value; Style.Apply(Style.Of(value), c => ForeColor = c); }
        }

        public LblBorderColorEnum BorderColorStyle { get; set; }

        /// <summary>边框宽度（各边），边框以 BorderColorStyle 的颜色画出</summary>
        public Padding BorderWidth { get; set; }

        public OSkinManager.ImageSetEnum ImageStyle
        {
            get { return imageStyle; }
            set { imageStyle = value; Image = OSkinManager.GetImage(value); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Border.Draw(e.Graphics, ClientRectangle, BorderWidth, Style.Of(BorderColorStyle));
        }
    }

    internal static class Border
    {
        public static void Draw(Graphics g, Rectangle r, Padding width, Color color)
        {
            if (color == Color.Empty || width == Padding.Empty) return;
            using (var brush = new SolidBrush(color))
            {
                g.FillRectangle(brush, r.Left, r.Top, width.Left, r.Height);
                g.FillRectangle(brush, r.Left, r.Top, r.Width, width.Top);
                g.FillRectangle(brush, r.Right - width.Right, r.Top, width.Right, r.Height);
                g.FillRectangle(brush, r.Left, r.Bottom - width.Bottom, r.Width, width.Bottom);
            }
        }
    }

    /// <summary>按钮（盘口价格、数量等）</summary>
    public class OButton : HSUCF.Controls.hsButton
    {
        private OButtonStyle buttonStyle;
        private BtnForeColorEnum foreColorStyle;

        public OButton()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            ForeColor = OSkinManager.TextColor;
            BackColor = OSkinManager.BackColor;
        }

        public OButtonStyle ButtonStyle
        {
            get { return buttonStyle; }
            set
            {
                buttonStyle = value;
                FlatAppearance.BorderSize = value == OButtonStyle.Borderless || value == OButtonStyle.TextLabel ? 0 : 1;
            }
        }

        public BtnForeColorEnum ForeColorStyle
        {
            get { return foreColorStyle; }
            set { foreColorStyle = value; Style.Apply(Style.Of(value), c => ForeColor = c); }
        }

        public ContentAlignment OTextAlign
        {
            get { return TextAlign; }
            set { TextAlign = value; }
        }

        /// <summary>盘口行只有十几像素高：文字画满整个按钮（普通按钮的内边距会把文字裁掉）</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            using (var back = new SolidBrush(BackColor)) e.Graphics.FillRectangle(back, r);
            if (FlatAppearance.BorderSize > 0)
            {
                using (var pen = new Pen(FlatAppearance.BorderColor.IsEmpty ? Color.FromArgb(70, 70, 70) : FlatAppearance.BorderColor))
                    e.Graphics.DrawRectangle(pen, r.X, r.Y, r.Width - 1, r.Height - 1);
            }
            r.Inflate(-2, 0);
            TextRenderer.DrawText(e.Graphics, Text, Font, r, Enabled ? ForeColor : SystemColors.GrayText, TextFlags(TextAlign) | TextFormatFlags.NoPadding | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix);
        }

        private static TextFormatFlags TextFlags(ContentAlignment align)
        {
            string name = align.ToString();
            var flags = name.StartsWith("Top") ? TextFormatFlags.Top : name.StartsWith("Bottom") ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter;
            return flags | (name.EndsWith("Left") ? TextFormatFlags.Left : name.EndsWith("Right") ? TextFormatFlags.Right : TextFormatFlags.HorizontalCenter);
        }
    }

    /// <summary>平面按钮基类：菜单/对话框名用于权限登记，EButtonType 决定配色</summary>
    public class OFlatButton : HSUCF.Controls.hsButton
    {
        public OFlatButton()
        {
            FlatStyle = FlatStyle.Flat;
            ForeColor = OSkinManager.TextColor;
            BackColor = Color.FromArgb(60, 60, 60);
            FlatAppearance.BorderColor = Color.FromArgb(90, 90, 90);
        }

        public string DialogName { get; set; }
        public string MenuName2 { get; set; }
        public string MenuName3 { get; set; }

        /// <summary>按钮风格：红/黄等风格取相应的底色</summary>
        public HSUCF.Controls.RadioStyle RadioStyle { get; set; }

        protected void SetType(Enum type)
        {
            Color color = Style.Of(type);
            BackColor = color == Color.Empty || color == OSkinManager.TextColor ? Color.FromArgb(60, 60, 60) : color;
        }
    }

    /// <summary>28 像素高的平面按钮</summary>
    public class OFlatButtonH28 : OFlatButton
    {
        private EButtonTypeH28 type;

        public EButtonTypeH28 EButtonType
        {
            get { return type; }
            set { type = value; SetType(value); }
        }
    }

    /// <summary>30 像素高的平面按钮</summary>
    public class OFlatButtonH30 : OFlatButton
    {
        private EButtonTypeH30 type;

        public EButtonTypeH30 EButtonType
        {
            get { return type; }
            set { type = value; SetType(value); }
        }
    }

    /// <summary>面板：BorderStyleFlat 为要画的边（1 左、2 上、4 右、8 下），以 BorderColorBottom 的颜色画</summary>
    public class OPanel : Panel
    {
        private PnlBackColorEnum backColorStyle;

        public OPanel()
        {
            BackColor = OSkinManager.BackColor;
        }

        public PnlBackColorEnum BackColorStyle
        {
            get { return backColorStyle; }
            set { backColorStyle = value; Style.Apply(Style.Of(value), c => BackColor = c); }
        }

        public PnlBorderColorEnum BorderColorStyle { get; set; }

        public ButtonBorderStyle BorderLineStyle { get; set; }

        public OSkinManager.ColorSetEnum BorderColorBottom { get; set; }

        public int BorderStyleFlat { get; set; }

        public new bool DoubleBuffered
        {
            get { return base.DoubleBuffered; }
            set { base.DoubleBuffered = value; }
        }

        public int LayoutBottom { get; set; }
        public int LayoutLeft { get; set; }
        public int LayoutRight { get; set; }
        public int LayoutTop { get; set; }
        public Padding LayoutMargin { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int flat = BorderStyleFlat;
            var width = new Padding((flat & 1) != 0 ? 1 : 0, (flat & 2) != 0 ? 1 : 0, (flat & 4) != 0 ? 1 : 0, (flat & 8) != 0 ? 1 : 0);
            Border.Draw(e.Graphics, ClientRectangle, width, OSkinManager.GetColor(BorderColorBottom));
            if (BorderLineStyle != ButtonBorderStyle.None)
                ControlPaint.DrawBorder(e.Graphics, ClientRectangle, Style.Of(BorderColorStyle), BorderLineStyle);
        }
    }

    /// <summary>表格布局面板</summary>
    public class OTableLayoutPanel : TableLayoutPanel
    {
    }

    /// <summary>流式布局面板</summary>
    public class OFlowLayoutPanel : FlowLayoutPanel
    {
    }

    /// <summary>页签</summary>
    public class OTabControl : TabControl, System.ComponentModel.ISupportInitialize
    {
        public string MenuName2 { get; set; }
        public string MenuName3 { get; set; }
        public TabControlStyle TabControlStyle { get; set; }

        // The designer brackets its settings with BeginInit/EndInit; a plain tab control has nothing to defer.
        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }
    }

    /// <summary>页签（DevExpress 风格）</summary>
    public class ODevTabControl : DevExpress.XtraTab.XtraTabControl
    {
        public string TabControlName { get; set; }
    }

    /// <summary>分隔容器：CollapsePanel 为可折叠的一侧</summary>
    public class OSplitContainer : TORREBEX.Controls.SplitContainer
    {
        public TORREBEX.Controls.SplitContainer.CollapsePanel CollapsePanel { get; set; }

        public new bool DoubleBuffered
        {
            get { return base.DoubleBuffered; }
            set { base.DoubleBuffered = value; }
        }
    }

    /// <summary>分隔条，以 SplitColorStyle 的颜色画</summary>
    public class OSplitter : Splitter
    {
        private OSkinManager.ColorSetEnum splitColorStyle;

        public OSkinManager.ColorSetEnum SplitColorStyle
        {
            get { return splitColorStyle; }
            set { splitColorStyle = value; Style.Apply(OSkinManager.GetColor(value), c => BackColor = c); }
        }
    }

    /// <summary>复选框</summary>
    public class OCheckBox : CheckBox
    {
        private FontSizeType fontSizeType;

        public OCheckBox()
        {
            ForeColor = OSkinManager.TextColor;
        }

        public OCheckBoxColorStyle CheckBoxColorStyle { get; set; }

        public FontSizeType FontSizeType
        {
            get { return fontSizeType; }
            set { fontSizeType = value; Font = Style.Font(Font, value); }
        }
    }

    /// <summary>单选按钮</summary>
    public class ORadioButton : RadioButton
    {
        private RadioBtnStyleEnum backColorStyle;
        private ORadioButtonStyle radioStyle;

        public ORadioButton()
        {
            ForeColor = OSkinManager.TextColor;
        }

        public RadioBtnStyleEnum BackColorStyle
        {
            get { return backColorStyle; }
            set { backColorStyle = value; Style.Apply(Style.Of(value), c => BackColor = c); }
        }

        public IntervalStyle IntervalStyle { get; set; }

        /// <summary>页签式的风格画成按钮外观</summary>
        public ORadioButtonStyle RadioStyle
        {
            get { return radioStyle; }
            set { radioStyle = value; Appearance = value == ORadioButtonStyle.Tab ? Appearance.Button : Appearance.Normal; }
        }
    }

    /// <summary>二选一单选组：标签加两个单选按钮，ItemValue 为 0（第一个）或 1（第二个）</summary>
    public class ODoubleRadioButton : UserControl
    {
        private readonly Label label = new Label { AutoSize = true, TextAlign = ContentAlignment.MiddleLeft };
        private readonly RadioButton radio1 = new RadioButton { AutoSize = true, Checked = true };
        private readonly RadioButton radio2 = new RadioButton { AutoSize = true };

        public ODoubleRadioButton()
        {
            ForeColor = OSkinManager.TextColor;
            var flow = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false };
            flow.Controls.AddRange(new Control[] { label, radio1, radio2 });
            Controls.Add(flow);
            radio1.CheckedChanged += (s, e) => SelectValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler<EventArgs> SelectValueChanged;

        public string LabelName { get { return label.Text; } set { label.Text = value; } }
        public string RadioButtonName1 { get { return radio1.Text; } set { radio1.Text = value; } }
        public string RadioButtonName2 { get { return radio2.Text; } set { radio2.Text = value; } }

        public int ItemValue
        {
            get { return radio1.Checked ? 0 : 1; }
            set { if (value == 0) radio1.Checked = true; else radio2.Checked = true; }
        }
    }

    /// <summary>单选列表</summary>
    public class ORadioButtonList : ListBox
    {
        public bool Fillet { get; set; }
        public Padding FlatPadding { get; set; }
    }

    /// <summary>图片框</summary>
    public class OPictureBox : PictureBox
    {
        private PictureBoxBackColorStyle backColorStyle;
        private OSkinManager.ImageSetEnum imageStyle;

        public PictureBoxBackColorStyle BackColorStyle
        {
            get { return backColorStyle; }
            set { backColorStyle = value; Style.Apply(Style.Of(value), c => BackColor = c); }
        }

        public OSkinManager.ImageSetEnum ImageStyle
        {
            get { return imageStyle; }
            set { imageStyle = value; Image = OSkinManager.GetImage(value); }
        }
    }

    /// <summary>分隔线：按 SeparateDirection 在控件中部画一条横线或竖线</summary>
    public class OSeparateLabel : Label
    {
        public OSeparateLabel()
        {
            AutoSize = false;
        }

        public SeparateDirection SeparateDirection { get; set; }
        public OBorderColorStyle SeparateLine { get; set; }
        public OBorderColorStyle SeparateLine2 { get; set; }
        public OBorderColorStyle SeparateLine3 { get; set; }
        public DashStyle SeparateLineDashStyle { get; set; }
        public DashStyle SeparateLineDashStyle1 { get; set; }
        public float SeparateLineWidth { get; set; } = 1F;
        public Color LineColor1 { get; set; }
        public bool UseBorderColorStyle { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            Color color = UseBorderColorStyle ? Style.Of(SeparateLine) : LineColor1;
            if (color == Color.Empty || color == Color.Transparent) color = OSkinManager.Of("line");
            using (var pen = new Pen(color, SeparateLineWidth) { DashStyle = SeparateLineDashStyle })
            {
                bool vertical = SeparateDirection == SeparateDirection.Vertical || SeparateDirection == SeparateDirection.SeparateVertical;
                if (vertical)
                    e.Graphics.DrawLine(pen, Width / 2, 0, Width / 2, Height);
                else
                    e.Graphics.DrawLine(pen, 0, Height / 2, Width, Height / 2);
            }
        }
    }

    /// <summary>带文字的分隔线：先画文字，再在其后画一条线</summary>
    public class OLabelSeparatorLine : Control
    {
        private FontSizeType fontSizeType;
        private OUserControl.UserctrlBackColorEnums backColorStyle;

        public OLabelSeparatorLine()
        {
            ForeColor = OSkinManager.TextColor;
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw, true);
        }

        public string LabelText { get { return Text; } set { Text = value; Invalidate(); } }
        /// <summary>ParentBackColor/Transparent 时透明，否则为面板底色</summary>
        public OUserControl.UserctrlBackColorEnums BackColorStyle
        {
            get { return backColorStyle; }
            set
            {
                backColorStyle = value;
                BackColor = value == OUserControl.UserctrlBackColorEnums.ParentBackColor || value == OUserControl.UserctrlBackColorEnums.Transparent
                    ? Color.Transparent : OSkinManager.BackColor;
            }
        }
        public bool IsLineVisible { get; set; } = true;
        public int LabelInterval { get; set; }
        public int LineInterval { get; set; }
        public int LineLabelInterval { get; set; }
        public Size LineSize { get; set; } = new Size(1, 5);
        public LineType LineStyle { get; set; }
        public SkinType SkinType { get; set; }

        public FontSizeType FontSizeType
        {
            get { return fontSizeType; }
            set { fontSizeType = value; Font = Style.Font(Font, value); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Size text = TextRenderer.MeasureText(Text ?? string.Empty, Font);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Point(LabelInterval, (Height - text.Height) / 2), ForeColor);
            if (!IsLineVisible || LineStyle == LineType.NoLine) return;
            int x = LabelInterval + text.Width + LineLabelInterval;
            using (var pen = new Pen(OSkinManager.Of("line"), Math.Max(1, LineSize.Width)))
            {
                pen.DashStyle = LineStyle == LineType.Dash || LineStyle == LineType.DashLine ? DashStyle.Dash
                    : LineStyle == LineType.Dot ? DashStyle.Dot : DashStyle.Solid;
                e.Graphics.DrawLine(pen, x, Height / 2, Width - LineInterval, Height / 2);
            }
        }
    }

    /// <summary>链接标签</summary>
    public class OLinkLabel : LinkLabel
    {
    }

    /// <summary>右键菜单</summary>
    public class OContextMenuStrip : ContextMenuStrip
    {
        public OContextMenuStrip()
        {
        }

        public OContextMenuStrip(IContainer container) : base(container)
        {
        }
    }

    /// <summary>提示</summary>
    public class OToolTip : ToolTip
    {
        public OToolTip()
        {
        }

        public OToolTip(IContainer container) : base(container)
        {
        }

        /// <summary>附带的数据</summary>
        public object TagEx { get; set; }
    }

    /// <summary>贴在目标控件下方、显示 TimeSpan 秒后自动隐藏的提示</summary>
    public class OToolTipEx : ToolTip
    {
        public Control TargetControl { get; set; }
        public string TipText { get; set; }

        /// <summary>显示秒数</summary>
        public int TimeSpan { get; set; } = 3;

        public void Show()
        {
            if (TargetControl == null || !TargetControl.IsHandleCreated) return;
            Show(TipText ?? string.Empty, TargetControl, 0, TargetControl.Height, Math.Max(1, TimeSpan) * 1000);
        }

        public void Hide()
        {
            if (TargetControl != null) Hide(TargetControl);
        }
    }
}

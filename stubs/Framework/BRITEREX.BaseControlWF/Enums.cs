// Stand-in for the style enums of the client base controls BRITEREX.BaseControlWF (the real library is not
// available): only the values that the first-commit code names. Each maps to a plain colour, size or line style.
namespace BRITEREX.BaseControlWF
{
    public enum OButtonStyle { BJ, Borderless, ButtonHollowStar, ButtonTextTriangle, PanKou_QH_Market_Collect, PanKou_QH_Market_IsCollect, Red, Setting, Shine, TextLabel, ValueAndHighLight, 取消, 放入自选股, 未选, 自选, 自选股, 自选股_未选定 }
    public enum LineType { Dash, DashLine, Dot, Left, NoLine, solid }
    public enum SkinType { Default, DarkBlue, NoSkin, White }
    public enum LblBackColorEnum { BackColor1, BackColor3, Label_BackColorID_Normal, Transparent, White, 窗体背景 }
    public enum LblForeColorEnum { Default, AutoTransactTime, Black, ForeColor2, ForeColor5, ForeGray66, GrayD1, Green, HighlightForeColor, Label_BlackThemes, Label_SpecialForeColor_Input, LightBlue, RedForeColor, White, Yellow, 盘口_突出文字, 蓝色 }
    public enum BtnForeColorEnum { Normal, AskPriceForeColor, Balance, BlueLow, Buy, BuyPrice, DarkBlue, DarkRed, Equi, FloatLabelColor, Gray, Green, GreenLow, LimitedBuy, LimitedDown, LimitedUp, LowLight, PriceForeColor, Red, VolumeForeColor, 九个字卖价, 卖, 卖色深 }
    public enum SeparateDirection { Left, RightBottom, SeparateVertical, Vertical }
    public enum FontSizeType { Normal, Big, F10, F10鑫, F14, MonoSpacedBigToo, Size09, Small }
    public enum PnlBackColorEnum { Default, None, Normal, BackColor3, BackColor4, BackColorGeneralNoColorDefault05, BackColorGeneralNoColorDefault06, BackColorStyle_BorderLabel, BackColorStyle_LabelDefault, BackControlBackColor, BackImage, Background, BackgroundColor, Black, Blue_DB, BorderColor1, ButtonPanel, ConfirmBG, Content, CustomControlBackColor, DarkColor, DarkForm, DialogBackColor, Gray4, GrayBackColor, Main_Bottom, OBackDarkColor, OBackSystemColor, PnlBackColorStyle10_219, PnlBackColorStyle2_301, PnlBackColorStyle3_302, SelectedBackColor, Summary, TabPageBackColor, Title, ToolBar, TopTotalIndicate, TransparentBackColor, VioletBlue, White, WindowColor, 常规, 纯白色 }
    public enum OBorderColorStyle { Default, Blue, Border2, BorderColor1Style, ControlBorder3Color, ControlBorderLight, Dark, DarkForm, DarkGreenLine, Dark_LT_RB_Line, Dimgray, Highlight, Light, LightGray, Line3, LineColor, LowLight, Orange, Separate, SeparateLine, Separator, Shadow, SplitLine, SpliterLine, Two, VioletBlue, White_Line, YellowGreen9, 常规线, 总体数据_面板背景色, 文本框_橙1 }
    public enum RadioBtnStyleEnum { CustomBackColor, Dark, DarkDialog, Main_Form }
    public enum ORadioButtonStyle { BigFont, Money, Style3, Tab, WhiteCornerNoBoard }
    public enum OCheckBoxColorStyle { Default }
    public enum EButtonTypeH28 { Normal, Button2, Cancel, Query, Small, Width50, Width76 }
    public enum EButtonTypeH30 { Default, Normal, Blank, Blue, Blue_BuJiao, Cancel, Confirm, H30_Tran, H30_Yes, HuangCai_BuJiao, MainOrder, OrangeNormal1, Order, Primary, Red, Reset, Risk, SellBtn, Sure, 主按钮, 次级按钮 }
    public enum TabControlStyle { Default, UIStyle }
    public enum IntervalStyle { Interval_Big, Medium }
    public enum PictureBoxBackColorStyle { None, BackColorStyle_Left, BackColorStyle_Right, Blue_ZhengChangBanBen, ControlBackground, EntrustWinTKLbColor, Image, RedStyle, Summary, SystemColor, Transparent, White }
    public enum PnlBorderColorEnum { RB_Blue, Tab, Transparent }
    public enum LblBorderColorEnum { Normal, BorderColor2, Dark_WL }
    public enum FocusedMessageBoxButton { None, No, Second, Yes, Yes_No }
}
namespace BRITEREX.BaseControlWF.Tools
{
    public enum BorderStyleFlatEnum { None, BottomLine }
}

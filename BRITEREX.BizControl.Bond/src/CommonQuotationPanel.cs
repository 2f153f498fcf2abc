/*
 * Implements a WinForms quotation panel control built from designer-created labels, buttons and
 * table panels. The panel shows a security's book, price statistics and available-funds
 * information. Most public properties pair a private flag with one or more child panels: a setter
 * changes the flag only when the value differs, then shows, hides or resizes the matching
 * controls. The net value table depends on two flags and is visible only when both hold. The click
 * events store their subscribers in private delegate fields through custom accessors. On load,
 * outside design mode, the panel creates a pixel-unit Graphics, runs its init routines and
 * registers RefreshView for repeated calls.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.Cache.DerCache;
using BRITEREX.Service;
using BRITEREX.Authority;
using System.Drawing.Imaging;
using System.ComponentModel;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;

namespace BRITEREX.BizControl.Bond
{
    [DesignTimeVisible(true)]
    [ToolboxItem(true)]
    public partial class CommonQuotationPanel : OUserControl
    {
        #region 数据成员

        #region 全局

        /// <summary>
        /// 现货行情数据接口
        /// </summary>
        private IQuotationCache _quoteSpot;

        /// <summary>
        /// 资产信息
        /// </summary>
        private IAvailableMoney _assetInfo;

        /// <summary>
        /// TopLine是否显示
        /// </summary>
        private bool _showTopLine = true;

        /// <summary>
        /// TopLine颜色
        /// </summary>
        private Color _topLineColor = ThemeWF.Skin.OSkinManager.ColorAdapter.面板_边框_正常;

        /// <summary>
        /// 资产面板是否显示
        /// </summary>
        private bool _isAssetMoneyPanelShow = true;

        /// <summary>
        /// 公共事件分类
        /// </summary>
        private const string CNS_COMMON_CATEGORY = "业务控件扩展事件";

        /// <summary>
        /// 整数的缺省值
        /// </summary>
        private const string CNS_INTEGER_DEFAULT_VALUE = "-";

        /// <summary>
        /// 小数的缺省值
        /// </summary>
        private const string CNS_DECIMAL_DEFAULT_VALUE = "-";

        /// <summary>
        /// 非数字的缺省值
        /// </summary>
        private const string CNS_NON_DIGITAL_DEFAULT_VALUE = "";

        /// <summary>
        /// 无效的时间字符串
        /// </summary>
        private const string CNS_NONE_TIME_STR = "-- : -- : --";

        /// <summary>
        /// 可用金额面板名称
        /// </summary>
        private string _moneyPanelName = "可用金额";

        #endregion

        #region 证券名称

        /// <summary>
        /// 大字体
        /// </summary>
        private Font _bigStockNameFont = new Font("Microsoft YaHei", 10, FontStyle.Regular);

        /// <summary>
        /// 小字体
        /// </summary>
        private Font _smallStockNameFont = new Font("Microsoft YaHei", 9, FontStyle.Regular);

        /// <summary>
        /// Graphics
        /// </summary>
        private Graphics _graphics = null;

        /// <summary>
        /// 工具提示的证券名称
        /// </summary>
        private string _toolTipStockName = string.Empty;
        #endregion

        #region 行情

        /// <summary>
        /// 服务器推送时间
        /// </summary>
        private DateTime _lastServiceUpdateTime = DateTime.MinValue;

        /// <summary>
        /// 是否展示可用信息(该属性已弃用，请不再参考,应该由ShowAvailableInfoPanel替代)
        /// </summary>
        private bool isAvailableInfoShow = true;

        /// <summary>
        /// 是否展示可用信息
        /// </summary>
        private bool isAvailableInfoPanelShow = true;

        /// <summary>
        /// 是否展示基金净值面板
        /// </summary>
        private bool isNetValuePanelShow = true;

        /// <summary>
        /// 是否展示基金净值面板,内部判断方法，当ShowNetValuePanle是true的时候才有效
        /// </summary>
        private bool isInnerNetValuePanelShow = false;

        /// <summary>
        /// 是否展示简单盘口
        /// </summary>
        private bool isSimpleShow = true;

        /// <summary>
        /// 是否显示收盘价和日均价行
        /// </summary>
        private bool isBigDealsInfoShow = false;

        /// <summary>
        /// 是否显示价格控件鼠标悬浮时ToolTip
        /// </summary>
        private bool isPriceToolTipShow = false;

        /// <summary>
        /// 是否显示收藏按钮
        /// </summary>
        private bool isBtnCollectShow = false;

        /// <summary>
        /// 涨存储价的resource IMAGE对象
        /// </summary>
        private Image upImage = ThemeWF.Skin.OSkinManager.ImagePools.盘口_涨_箭头;

        /// <summary>
        /// 跌存储价的resource IMAGE对象
        /// </summary>
        private Image downImage = ThemeWF.Skin.OSkinManager.ImagePools.盘口_跌_箭头;

        /// <summary>
        /// 不涨不跌resource IMAGE对象
        /// </summary>
        private Image flatImage = ThemeWF.Skin.OSkinManager.ImagePools.盘口_不涨不跌;
        /// <summary>
        /// 格式化字符串，股票是3位，债券是4位
        /// </summary>
        private string formatstring = "D3";
        #endregion

        #region 事件

        /// <summary>
        /// 买入时间挂牌箭头向上或向下委托事件
        /// </summary>
        private QuotationPanelClickEventHandler _quotationDirect;

        /// <summary>
        /// 点击自选股
        /// </summary>
        private ActionisSelfStock _actionisSelfStock;

        /// <summary>
        ///  点击数量
        /// </summary>        
        private EventHandler<NumClickEventArgs> _quotationNumClick;

        /// <summary>
        /// 点击价格
        /// </summary>        
        private EventHandler<PriceClickEventArgs> _quotationPriceClick;
        #endregion

        #region 控件

        /// <summary>
        /// Together with every control field below, this is assigned by InitializeComponent, which
        /// the constructor calls, so each of them is null until construction finishes.
        /// </summary>
        private IContainer components;
        private OLabel lblBuy3;
        private OLabel lblBuy4;
        private OLabel lblBuy5;
        /// <summary>
        /// In the five-level book the price and quantity cells are OButton while the level captions
        /// are OLabel, so the numeric cells are the ones that can take clicks.
        /// </summary>
        private OButton lblBuyPrice1;
        private OLabel lblSell5;
        private OLabel lblSell4;
        private OLabel lblSell3;
        private OLabel lblSell2;
        private OLabel lblSell1;
        private OButton lblSellPrice5;
        private OButton lblSellNum1;
        private OLabel lblPreClose;
        private OLabel lblHigh;
        private OLabel lblUp;
        private OButton lblBuyNum5;
        /// <summary>
        /// Visibility of this table is set by two setters, ShowCanUserInfoPanel and the obsolete
        /// ShowAvailableInfo, each with its own flag; whichever runs last decides what is shown.
        /// </summary>
        private OTableLayoutPanel tlpnlCanuse;
        private OLabel lblavailablesamount;
        private OLabel lblavailablebamount;
        private OLabel lblavailableBNum;
        private OLabel lblavailableSNum;
        private OSeparateLabel oSeparateLabel4;
        /// <summary>
        /// Shown when IsSimple is false and hidden when it is true; ShowAssetMoneyPanel also sets
        /// its height to 93 when the money panel is hidden.
        /// </summary>
        private OTableLayoutPanel tlpnlUnSimple;
        private OLabel lblAmount;
        private OLabel lblWavg;
        private OButton lblUplimitedPrice;
        private OLabel lblLastVolNum;
        private OLabel lblVolNum;
        private OButton lblDownlimitedPrice;
        private OLabel lblOpen;
        private OLabel lblLow;
        private OLabel lblVol;
        private OLabel lblLastVol;
        private OLabel lblTurnover;
        private OLabel lblWavgPrice;
        private OButton lblPreClosePrice;
        private OLabel lblDown;
        private OButton lblBuyNum1;
        private OButton lblBuyPrice5;
        private OButton lblBuyPrice4;
        private OButton lblBuyPrice3;
        private OButton lblBuyPrice2;
        private OSeparateLabel oSeparateLabel7;
        private OTableLayoutPanel tlpnlBuy;
        private OLabel lblBuy1;
        private OLabel lblBuy2;
        private OButton lblBuyNum4;
        private OButton lblBuyNum3;
        private OButton lblBuyNum2;
        private OTableLayoutPanel tlpnlSell;
        private OButton lblSellNum2;
        private OButton lblSellNum3;
        private OButton lblSellNum4;
        private OButton lblSellNum5;
        private OButton lblSellPrice1;
        private OButton lblSellPrice2;
        private OButton lblSellPrice3;
        private OButton lblSellPrice4;
        private OSeparateLabel oSeparateLabel1;
        private OPictureBox picBox;
        private OSeparateLabel oSeparateLabel5;
        private OPanel pnlStock;
        private OLabel lblStockCode;
        private OLabel lblStockName;
        private OLabel lblChgPct;
        private OButton lblStockPrice;
        /// <summary>
        /// Shown and hidden together with tlpnlCanuse by ShowCanUserInfoPanel, and set to a height
        /// of 6 by ShowAssetMoneyPanel when the money panel is hidden.
        /// </summary>
        private OSeparateLabel slblCanuse;
        private OLabel lblBottom;
        private OButton lblBottomPrice;
        private OButton lblTopPrice;
        private OLabel lblTop;
        private OLabel lblAvValue3;
        private OLabel lblAvKey3;
        /// <summary>
        /// Visibility follows ShowAssetMoneyPanel, and the caption label lblavailablemoney below
        /// takes its text from MoneyPanelName.
        /// </summary>
        private OTableLayoutPanel tlpnlMoney;
        private OLabel lblavailablemoneyNum;
        private OLabel lblavailablemoney;
        private OButton lblLowPrice;
        private OButton lblHighPrice;
        private OButton lblOpenPrice;
        private OToolTip toolTip;
        private OPanel oPanel2;
        private OPanel oPanel1;
        private OPanel pnlTimePic;
        private OLabel lblTime;
        private OLabel lblAvValue4;
        private OLabel lblAvKey4;
        /// <summary>
        /// Visible only while both ShowNetValuePanel and InnerShowNetValuePanel are true; turning
        /// off either flag through its setter also clears lblNetValueValue.
        /// </summary>
        private OTableLayoutPanel tlpnlNetValue;
        private OLabel lblNetValueValue;
        private OLabel lblNetValueKey;
        /// <summary>
        /// Shown when IsSimple is true. ShowBigDealsInfo sets its height to 42 when the close and
        /// day-average row is shown, and to 24 when it is hidden.
        /// </summary>
        private OPanel tlpnlSimple;
        /// <summary>
        /// The day-average pair and the close pair below are visible only while ShowBigDealsInfo is
        /// true.
        /// </summary>
        private OButton lblDayAveragePrice;
        private OLabel lblDayAverage;
        private OButton lblClosePrice;
        private OLabel lblClose;
        private OSeparateLabel slSimple;
        /// <summary>
        /// Visibility follows ShowBtnCollect each time that property's value actually changes.
        /// </summary>
        private OButton btnCollect;
        private OTableLayoutPanel tlpnlNetValue2;
        private OLabel lbl2;
        private OLabel lbl1;
        private OPanel pnl_Scrollbar;
        /// <summary>
        /// The IsSimple setter always leaves this table hidden after a change.
        /// </summary>
        private OTableLayoutPanel oTableLayoutPanel1;
        private OLabel lbl_Value2;
        private OLabel lbl_Str2;
        private OLabel lbl_Value1;
        private OLabel lbl_Str1;
        private OLabel lbl_VieStatus;
        private OLabel lbl_VotingrightsStatus;
        private OLabel lbl_ProfitStatus;
        private OLabel lbl_RegistrationStatus;
        private OPanel pnl_BottomBlank;
        private OLabel lblPriceRatio;
        private OLabel lblRisk;
        /// <summary>
        /// level2Panel holds the ten-level sell and buy tables declared below, while the five-level
        /// tables are declared separately above.
        /// </summary>
        private OPanel level1Panel;
        private OPanel level2Panel;
        /// <summary>
        /// The ten-level sell book follows the same pattern as the five-level one: OButton cells
        /// for quantity and price, and OLabel captions numbered 1 to 10.
        /// </summary>
        private OTableLayoutPanel tlpnlL2Sell;
        private OButton lblL2SellNum1;
        private OButton lblL2SellNum2;
        private OButton lblL2SellNum3;
        private OButton lblL2SellNum4;
        private OButton lblL2SellNum5;
        private OButton lblL2SellNum6;
        private OButton lblL2SellNum7;
        private OButton lblL2SellNum8;
        private OButton lblL2SellNum9;
        private OButton lblL2SellNum10;
        private OButton lblL2SellPrice1;
        private OButton lblL2SellPrice2;
        private OButton lblL2SellPrice3;
        private OButton lblL2SellPrice4;
        private OButton lblL2SellPrice5;
        private OButton lblL2SellPrice6;
        private OButton lblL2SellPrice7;
        private OButton lblL2SellPrice8;
        private OButton lblL2SellPrice9;
        private OButton lblL2SellPrice10;
        private OLabel lblL2Sell10;
        private OLabel lblL2Sell9;
        private OLabel lblL2Sell8;
        private OLabel lblL2Sell7;
        private OLabel lblL2Sell6;
        private OLabel lblL2Sell5;
        private OLabel lblL2Sell4;
        private OLabel lblL2Sell3;
        private OLabel lblL2Sell2;
        private OLabel lblL2Sell1;
        private OSplitter oSplitter1;
        /// <summary>
        /// The ten-level buy book uses the same cell layout as the ten-level sell book above.
        /// </summary>
        private OTableLayoutPanel tlpnlL2Buy;
        private OButton lblL2BuyNum1;
        private OButton lblL2BuyNum2;
        private OButton lblL2BuyNum3;
        private OButton lblL2BuyNum4;
        private OButton lblL2BuyNum5;
        private OButton lblL2BuyNum6;
        private OButton lblL2BuyNum7;
        private OButton lblL2BuyNum8;
        private OButton lblL2BuyNum9;
        private OButton lblL2BuyNum10;
        private OButton lblL2BuyPrice1;
        private OButton lblL2BuyPrice2;
        private OButton lblL2BuyPrice3;
        private OButton lblL2BuyPrice4;
        private OButton lblL2BuyPrice5;
        private OButton lblL2BuyPrice6;
        private OButton lblL2BuyPrice7;
        private OButton lblL2BuyPrice8;
        private OButton lblL2BuyPrice9;
        private OButton lblL2BuyPrice10;
        private OLabel lblL2Buy10;
        private OLabel lblL2Buy9;
        private OLabel lblL2Buy8;
        private OLabel lblL2Buy7;
        private OLabel lblL2Buy6;
        private OLabel lblL2Buy5;
        private OLabel lblL2Buy4;
        private OLabel lblL2Buy3;
        private OLabel lblL2Buy2;
        private OLabel lblL2Buy1;

        #endregion

        #endregion

        #region 匿名字段
        #region 全局

        /// <summary>
        /// 现货行情数据接口
        /// </summary>
        [Browsable(false)]
        public IQuotationCache QuoteSpot
        {
            // There is no setter, so callers can read the cache reference but cannot replace it
            // through this property.
            get { return _quoteSpot; }
        }

        /// <summary>
        /// 资产信息
        /// </summary>
        [Browsable(false)]
        public IAvailableMoney AssetInfo
        {
            get { return _assetInfo; }
            // This is a plain store: assigning a new asset source does not update any label by
            // itself.
            set { _assetInfo = value; }
        }

        /// <summary>
        /// TopLine是否显示
        /// </summary>
        [Description("是否显示顶部边界线")]
        [Browsable(true)]
        [DefaultValue(true)]
        public bool ShowTopLine
        {
            get { return _showTopLine; }
            set
            {
                // The setter only stores the flag. Unlike TopLineColor, it issues no Invalidate
                // call here.
                if (_showTopLine == value) { return; }
                _showTopLine = value;
            }
        }

        /// <summary>
        /// TopLine颜色
        /// </summary>
        [DefaultValue(typeof(Color), "68, 68, 68")]
        [Description("顶部边界线颜色")]
        [Browsable(true)]
        public Color TopLineColor
        {
            get { return _topLineColor; }
            set
            {
                // The equality guard skips a needless repaint when the same color is assigned
                // again.
                if (_topLineColor == value) { return; }
                _topLineColor = value;
                // Invalidate queues a repaint, so the control is redrawn with the new color.
                this.Invalidate();
            }
        }

        /// <summary>
        /// 资产面板是否显示
        /// </summary>
        [Description("是否显示可用金额面板")]
        [Browsable(true)]
        [DefaultValue(true)]
        public bool ShowAssetMoneyPanel
        {
            get { return _isAssetMoneyPanelShow; }
            set
            {
                // Controls are touched only on a real change, so assigning the current value costs
                // nothing.
                if (_isAssetMoneyPanelShow != value)
                {
                    _isAssetMoneyPanelShow = value;
                    this.tlpnlMoney.Visible = _isAssetMoneyPanelShow;
                    // Only the hide path changes sizes: tlpnlUnSimple becomes 93 high and
                    // slblCanuse becomes 6 high. Showing the panel again restores its visibility
                    // but leaves both heights as they were last set.
                    if (!_isAssetMoneyPanelShow)
                    {
                        this.tlpnlUnSimple.Height = 93;
                        this.slblCanuse.Height = 6;
                    }
                }
            }
        }

        /// <summary>
        /// 可用金额面板名称
        /// </summary>
        [Description("可用金额")]
        [Browsable(true)]
        [DefaultValue("可用金额")]
        public string MoneyPanelName
        {
            get { return _moneyPanelName; }
            set
            {
                // On a real change the caption label is updated at once. A null value is stored
                // and passed to the label's Text as it is.
                if (_moneyPanelName != value)
                {
                    _moneyPanelName = value;
                    this.lblavailablemoney.Text = _moneyPanelName;
                }
            }
        }

        [Description("是否显示可用信息面板")]
        [Browsable(true)]
        [DefaultValue(true)]
        public bool ShowCanUserInfoPanel
        {
            get
            {
                return this.isAvailableInfoPanelShow;
            }
            set
            {
                // The table and its separator follow the same flag, so they always appear and
                // disappear together through this setter.
                if (this.isAvailableInfoPanelShow != value)
                {
                    this.isAvailableInfoPanelShow = value;
                    this.tlpnlCanuse.Visible = this.isAvailableInfoPanelShow;
                    this.slblCanuse.Visible = this.isAvailableInfoPanelShow;
                }
            }
        }

        [Description("是否基金净值面板")]
        [Browsable(true)]
        [DefaultValue(true)]
        public bool ShowNetValuePanel
        {
            get
            {
                return this.isNetValuePanelShow;
            }
            set
            {
                // Visibility combines the new value with the inner flag. For example, value true
                // with the inner flag false keeps the table hidden, and value false hides it and
                // clears the value text. The flag is assigned after Visible is set, but the
                // calculation uses value, so the order does not change the result.
                if (value != this.isNetValuePanelShow)
                {
                    this.tlpnlNetValue.Visible = value && this.isInnerNetValuePanelShow;
                    this.isNetValuePanelShow = value;
                    if (!this.isNetValuePanelShow)
                    {
                        this.lblNetValueValue.Text = String.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// This property is private and not browsable, and it acts only as the second gate for
        /// tlpnlNetValue.
        /// </summary>
        [Description("是否基金净值面板,内部判断方法，当ShowNetValuePanel是true的时候才有效")]
        [Browsable(false)]
        [DefaultValue(false)]
        private bool InnerShowNetValuePanel
        {
            get
            {
                return this.isInnerNetValuePanelShow;
            }
            set
            {
                // While ShowNetValuePanel is false, assignments are ignored completely and the
                // inner flag keeps its old value. For example, set the outer flag to false, then
                // set this to true, then set the outer flag back to true: the table stays hidden
                // because the inner flag is still false.
                if (this.isNetValuePanelShow)
                {
                    if (value != this.isInnerNetValuePanelShow)
                    {
                        this.tlpnlNetValue.Visible = value;
                        this.isInnerNetValuePanelShow = value;
                        if (!this.isInnerNetValuePanelShow)
                        {
                            this.lblNetValueValue.Text = String.Empty;
                        }
                    }
                }
            }
        }

        [Description("是否显示详细盘口信息，True：仅显示涨停和跌停；False：显示全部")]
        [Browsable(true)]
        [DefaultValue(true)]
        public bool IsSimple
        {
            get { return isSimpleShow; }
            set
            {
                // Switching swaps the two tables, tlpnlSimple for true and tlpnlUnSimple for
                // false. oTableLayoutPanel1 is briefly made visible and then hidden, so it ends
                // hidden in both directions.
                if (isSimpleShow != value)
                {
                    isSimpleShow = value;
                    this.oTableLayoutPanel1.Visible = true;
                    this.tlpnlSimple.Visible = isSimpleShow;
                    this.tlpnlUnSimple.Visible = !isSimpleShow;
                    this.oTableLayoutPanel1.Visible = false;
                }
            }
        }

        [Description("是否显示大宗交易信息，True：显示收盘价和日均价；False：不显示收盘价和日均价")]
        [Browsable(true)]
        [DefaultValue(false)]
        public bool ShowBigDealsInfo
        {
            get { return isBigDealsInfoShow; }
            set
            {
                if (isBigDealsInfoShow != value)
                {
                    isBigDealsInfoShow = value;
                    // The two layouts differ by 18 pixels in each control: tlpnlSimple is 42 or 24
                    // high and slSimple is 38 or 20 high. That difference is the height of the
                    // close and day-average row that this setter shows or hides.
                    if (isBigDealsInfoShow)
                    {
                        this.tlpnlSimple.Height = 42;
                        this.slSimple.Height = 38;
                        this.lblClose.Visible = true;
                        this.lblClosePrice.Visible = true;
                        this.lblDayAverage.Visible = true;
                        this.lblDayAveragePrice.Visible = true;
                    }
                    else
                    {
                        this.tlpnlSimple.Height = 24;
                        this.slSimple.Height = 20;

                        this.lblClose.Visible = false;
                        this.lblClosePrice.Visible = false;
                        this.lblDayAverage.Visible = false;
                        this.lblDayAveragePrice.Visible = false;
                    }
                }
            }
        }

        [Description("是否显示价格控件鼠标悬浮时ToolTip")]
        [Browsable(true)]
        [DefaultValue(false)]
        public bool ShowPriceToolTip
        {
            get { return isPriceToolTipShow; }
            set
            {
                // The flag is only stored; no tooltip or control is refreshed when it changes.
                if (isPriceToolTipShow != value)
                {
                    isPriceToolTipShow = value;
                }
            }
        }

        /// <summary>
        /// 买入时间挂牌箭头向上或向下委托事件
        /// </summary>
        [Browsable(true)]
        [Category(CNS_COMMON_CATEGORY)]
        [Description("点击行情面板价格事件")]
        public event QuotationPanelClickEventHandler QuotationDirect
        {
            // The custom accessors combine handlers into the private _quotationDirect field. The
            // field is null while nobody is subscribed, so any code that invokes it has to check
            // for null first.
            add { _quotationDirect += value; }
            remove { _quotationDirect -= value; }
        }

        /// <summary>
        /// 买入时间挂牌箭头向上或向下委托事件
        /// </summary>
        [Browsable(true)]
        [Category(CNS_COMMON_CATEGORY)]
        [Description("点击行情面板价格事件")]
        public event EventHandler<PriceClickEventArgs> QuotationPriceClick
        {
            // Subscribers are kept in _quotationPriceClick and follow the same null-when-empty
            // rule as QuotationDirect.
            add { _quotationPriceClick += value; }
            remove { _quotationPriceClick -= value; }
        }

        /// <summary>
        /// 点击行情面板挂牌箭头获得汇总价和汇总量委托事件
        /// </summary>
        [Browsable(true)]
        [Category(CNS_COMMON_CATEGORY)]
        [Description("点击行情面板数量事件")]
        public event EventHandler<NumClickEventArgs> QuotationNumClick
        {
            // Subscribers are kept in _quotationNumClick. The field is null until the first
            // handler is added.
            add { _quotationNumClick += value; }
            remove { _quotationNumClick -= value; }
        }

        /// <summary>
        /// 自选股按钮委托事件
        /// </summary>
        [Browsable(true)]
        [Category(CNS_COMMON_CATEGORY)]
        [Description("点击自选股事件")]
        public event ActionisSelfStock ActionisSelfStockClick
        {
            // Subscribers are kept in _actionisSelfStock. Removing a handler that was never added
            // leaves the field unchanged.
            add { _actionisSelfStock += value; }
            remove { _actionisSelfStock -= value; }
        }


        /// <summary>
        /// 当前证券的市场代码
        /// </summary>
        [Browsable(false)]
        [Description("当前证券的市场代码")]
        public int MarketNo
        {
            // This is a plain store with no validation. Changing it triggers no refresh, and it
            // starts at 0.
            get { return _marketNo; }
            set { _marketNo = value; }
        }

        /// <summary>
        /// 当前显示的证券代码
        /// </summary>
        [Browsable(false)]
        [Description("当前显示的证券代码")]
        public string StockCode
        {
            // This is a plain store with no validation. Changing it triggers no refresh, and the
            // value starts as an empty string.
            get { return _stockCode; }
            set { _stockCode = value; }
        }

        /// <summary>
        /// 该属性已弃用，请不再参考,应该由ShowAvailableInfoPanel替代
        /// </summary>
        [DefaultValue(true)]
        [Description("该属性已被属性ShowAvailableInfoPanel代替了,原有用户请保持值为true或删除")]
        [Obsolete("该属性已被属性ShowAvailableInfoPanel代替了,原有用户请保持值为true或删除。", false)]
        public bool ShowAvailableInfo
        {
            get { return isAvailableInfoShow; }
            set
            {
                // Because the guard passes only on a real change, the 100-pixel adjustments stay
                // balanced: hiding and then showing again returns the control to its starting
                // height.
                if (value != isAvailableInfoShow)
                {
                    isAvailableInfoShow = value;
                    // This writes the same table as ShowCanUserInfoPanel but not its separator or
                    // its flag, so the two properties can disagree about what is visible.
                    tlpnlCanuse.Visible = isAvailableInfoShow;
                    if (isAvailableInfoShow)
                    {
                        this.Height += 100;
                    }
                    else
                    {
                        this.Height -= 100;
                    }
                }
            }
        }

        [Browsable(true)]
        [Description("是否显示收藏按钮")]
        [DefaultValue(false)]
        public bool ShowBtnCollect
        {
            get { return isBtnCollectShow; }
            set
            {
                if (isBtnCollectShow != value)
                {
                    isBtnCollectShow = value;
                    this.btnCollect.Visible = isBtnCollectShow;
                }
            }
        }

        [Browsable(true)]
        [DefaultValue(false)]
        [Description("是否是L2行情")]
        public bool IsLevel2
        {
            // The value is read from the global session on every access and is not cached. It is
            // true only when Level2Flag equals the character '1'. With no setter, the property
            // cannot be changed from outside.
            get { return GContext.Get<IAppSession>().OperatorInfo.Level2Flag == '1'; }
        }


        /// <summary>
        /// 当前证券的市场代码
        /// </summary>
        private int _marketNo = 0;
        /// <summary>
        /// 当前显示的证券代码
        /// </summary>
        private string _stockCode = string.Empty;

        #endregion
        #endregion
        #region 构造函数与析构函数

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public CommonQuotationPanel()
        {
            // InitializeComponent creates every child control, so it must run before any property
            // setter that touches those controls.
            this.InitializeComponent();
        }
        #endregion

        #region 基方法

        #region OnLoad()

        /// <summary>
        /// OnLoad()
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnLoad(EventArgs e)
        {
            // The base call comes first so the Load event reaches subscribers even in design mode,
            // where the early return below skips all runtime setup.
            base.OnLoad(e);
            if (FormHelper.IsDesignMode())
            {
                return;
            }
            // _graphics is created and switched to pixel units before the init calls below, so it
            // is available to anything they run. The Graphics comes from this control, so it uses
            // the control's own drawing surface.
            _graphics = this.CreateGraphics();
            _graphics.PageUnit = GraphicsUnit.Pixel;
            initQuotationPanel();
            this.InitShowPriceToolTip();
            // RefreshView is registered here with an interval argument of 1000 and a true flag,
            // after the panel and tooltip setup has run.
            RegisterVisibleAutoRunHandler(RefreshView, 1000, true);

            // Font and separator color setup runs last, after the refresh handler is registered.
            this.InitFont();

            this.InitDigitalFont();

            this.InitSeparateLabeColor();
        }

        #endregion
        #endregion

        #region 代理及事件

        /// <summary>
        /// 点击行情面板挂牌箭头获得汇总价和汇总量委托代理
        /// </summary>
        /// <param name="stockCode">股票代码</param>
        /// <param name="stockName">股票名称</param>
        /// <param name="marketNo">市场代码</param>
        /// <param name="vol">数量</param>
        /// <param name="type">操作类型</param>
        public delegate void QuotationPanelClickEventNumHandler(string stockCode
            , string stockName, int marketNo, string vol, EntrustOperate type);

        #endregion
    }
}

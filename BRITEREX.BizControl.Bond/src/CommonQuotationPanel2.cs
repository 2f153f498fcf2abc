/*
 * Holds the configuration and display state of a quotation panel user control. That state covers
 * the quote cache, the available-money source, the new-bond winning-price bounds, the current
 * security, and the flags that choose which sub-panels show. It also declares the child labels,
 * buttons and layout panels for the level-1 and level-2 bid/ask books. Five public events are
 * exposed through explicit add/remove accessors that merge handlers into private delegate fields,
 * so code that raises them must read those fields. Most boolean properties first compare the new
 * value with the stored flag, so assigning the same value again changes nothing. Only on a real
 * change do they update Visible, Height or Text on the related child controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.Service;
using BRITEREX.Service.EQ;
using BRITEREX.Service.DE;

using System.Runtime.CompilerServices;
namespace BRITEREX.BizControl.Bond
{
	[ToolboxItem(true)]
	[DesignTimeVisible(true)]
	public partial class CommonQuotationPanel2 : OUserControl
    {
        /// <summary>
        /// Category name shared by every event's [Category] attribute, so the designer's property
        /// grid groups the five events together.
        /// </summary>
        private const string CNS_COMMON_CATEGORY = "业务控件扩展事件";
        /// <summary>
        /// Placeholder shown instead of an integer value when none is available. The net-value
        /// setters below use FieldCaption's constant of the same name, not this one.
        /// </summary>
        private const string CNS_INTEGER_DEFAULT_VALUE = "-";
        private const string CNS_DECIMAL_DEFAULT_VALUE = "-";
        /// <summary>
        /// Non-numeric fields fall back to an empty string rather than the dash used for numbers.
        /// </summary>
        private const string CNS_NON_DIGITAL_DEFAULT_VALUE = "";
        /// <summary>
        /// Placeholder in hours-minutes-seconds layout, for when no quote time is known.
        /// </summary>
        private const string CNS_NONE_TIME_STR = "-- : -- : --";

        /// <summary>
        /// Exposed read-only through QuoteSpot; no setter in this code assigns it.
        /// </summary>
        private IQuotationCache _quoteSpot;

        /// <summary>
        /// Backing store for AssetInfo; holds whatever reference the caller assigns, including
        /// null.
        /// </summary>
        private IAvailableMoney _assetInfo;

        //是否显示顶部边界线
        private bool _showTopLine;

        //边线颜色
        private Color _topLineColor;

        //金额可用面板是否显示
        private bool _isAssetMoneyPanelShow;
        //可用金额标题
        private string _moneyPanelName;

        //新债中签价格
        private double _bondCheckPriceDown;

        //新债中签价格
        private double _bondCheckPriceUp;

        /// <summary>
        /// Backing fields for StockCode and MarketNo; both setters store the value without
        /// validation or refresh.
        /// </summary>
        private string _stockCode;
        private int _marketNo;
        private int _tradetype;
        private string formatstring;
        private Font _bigStockNameFont;
        private Font _smallStockNameFont;
        private Graphics _graphics;
        private string _toolTipStockName;
        private DateTime _lastServiceUpdateTime;
        /// <summary>
        /// Backs the obsolete ShowAvailableInfo. Both this flag and isAvailableInfoPanelShow drive
        /// tlpnlCanuse.Visible, so whichever setter runs last decides the panel's visibility.
        /// </summary>
        private bool isAvailableInfoShow;
        private bool isAvailableInfoPanelShow;
        /// <summary>
        /// The outer and inner net-value flags together gate tlpnlNetValue: the panel is meant to
        /// be visible only while both are true.
        /// </summary>
        private bool isNetValuePanelShow;
        private bool isInnerNetValuePanelShow;
        private bool isSimpleShow;
        private bool isBigDealsInfoShow;
        private bool isPriceToolTipShow;
        private bool isBtnCollectShow;

        #region 涨跌图片数据

        /// <summary>
        /// Arrow images chosen by price direction: rising, falling, or unchanged.
        /// </summary>
        Image upImage;
        Image downImage;
        Image flatImage;

        #endregion

        #region 界面控件

        /// <summary>
        /// Designer container that owns the disposable components created for this control.
        /// </summary>
        private IContainer components;
        private OLabel lblBuy3;
        private OLabel lblBuy4;
        private OLabel lblBuy5;
        /// <summary>
        /// In the order books, price and volume cells are OButton so they can be clicked, while the
        /// level captions are plain OLabel.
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
        /// Holds the available buy/sell amount and quantity labels; ShowCanUserInfoPanel and
        /// ShowAvailableInfo both toggle its visibility.
        /// </summary>
        private OTableLayoutPanel tlpnlCanuse;
        private OLabel lblavailablesamount;
        private OLabel lblavailablebamount;
        private OLabel lblavailableBNum;
        private OLabel lblavailableSNum;
        private OSeparateLabel oSeparateLabel4;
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
        private OSeparateLabel slblCanuse;
        private OLabel lblBottom;
        private OButton lblBottomPrice;
        private OButton lblTopPrice;
        private OLabel lblTop;
        private OLabel lblAvValue3;
        private OLabel lblAvKey3;
        /// <summary>
        /// Available-money row; its title label text comes from MoneyPanelName and its visibility
        /// from ShowAssetMoneyPanel.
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
        private OTableLayoutPanel tlpnlNetValue;
        private OLabel lblNetValueValue;
        private OLabel lblNetValueKey;
        /// <summary>
        /// Compact block shown when IsSimple is true; ShowBigDealsInfo resizes it to fit or drop
        /// the close and day-average rows.
        /// </summary>
        private OPanel tlpnlSimple;
        private OButton lblDayAveragePrice;
        private OLabel lblDayAverage;
        private OButton lblClosePrice;
        private OLabel lblClose;
        private OSeparateLabel slSimple;
        private OButton btnCollect;
        private OTableLayoutPanel tlpnlNetValue2;
        private OLabel lbl2;
        private OLabel lbl1;
        private OPanel pnl_Scrollbar;
        /// <summary>
        /// IsSimple briefly shows this panel during its swap and leaves it hidden afterwards.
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
        /// Level-1 book with five price levels per side; the level-2 panel below carries ten levels
        /// per side, split by oSplitter1.
        /// </summary>
        private OPanel level1Panel;
        private OPanel level2Panel;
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
        /// <summary>
        /// Panel for the new-bond price range, paired with the BondChangePriceEvent and the two
        /// bond price bounds.
        /// </summary>
        private OTableLayoutPanel pnlBondChangePrice;
        private OLabel txtBondChangeLabel;
        private OLabel txtBondPriceB;

        #endregion


        #region 定义事件

        //点击行情盘口价格
        private QuotationPanelClickEventHandler _quotationDirect;


        //点击自选股
        private ActionisSelfStock _actionisSelfStock;

        //购新债价格区间变动
        private BondChangePriceEventHandler _bondChangePriceEvent;
        //点击行情面板数量事件
        private EventHandler<NumClickEventArgs> _quotationNumClick;
        //点击行情面板价格事件
        private EventHandler<PriceClickEventArgs> _quotationPriceClick;

        /// <summary>
        /// The NoInlining attribute on each accessor makes the runtime keep it as a real call
        /// instead of inlining it; the accessor logic is the same either way.
        /// </summary>
        [Description("点击行情面板价格事件")]
        [Category(CNS_COMMON_CATEGORY)]
        [Browsable(true)]
        public event QuotationPanelClickEventHandler QuotationDirect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // += combines the new handler into a multicast delegate; adding the same handler
                // twice makes it run twice per raise.
                _quotationDirect += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                // -= removes the last matching occurrence; removing a handler that was never added
                // leaves the field unchanged.
                _quotationDirect -= value;
            }
        }

        [Description("点击行情面板价格事件")]
        [Browsable(true)]
        [Category(CNS_COMMON_CATEGORY)]
        public event EventHandler<PriceClickEventArgs> QuotationPriceClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Same combine pattern as QuotationDirect, but typed with PriceClickEventArgs so
                // subscribers receive the clicked price.
                _quotationPriceClick += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                _quotationPriceClick -= value;
            }
        }

        [Description("点击行情面板数量事件")]
        [Category(CNS_COMMON_CATEGORY)]
        [Browsable(true)]
        public event EventHandler<NumClickEventArgs> QuotationNumClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Carries NumClickEventArgs, so subscribers receive the clicked volume rather than
                // a price.
                _quotationNumClick += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                _quotationNumClick -= value;
            }
        }

        [Description("点击自选股事件")]
        [Browsable(true)]
        [Category(CNS_COMMON_CATEGORY)]
        public event ActionisSelfStock ActionisSelfStockClick
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Handlers for the collect/self-stock action accumulate here; btnCollect is shown
                // only when ShowBtnCollect is true.
                _actionisSelfStock += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                _actionisSelfStock -= value;
            }
        }

        [Description("新债价格区间变动事件")]
        [Browsable(true)]
        [Category(CNS_COMMON_CATEGORY)]
        public event BondChangePriceEventHandler BondChangePriceEvent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add
            {
                // Subscribers are notified when the new-bond price range changes; assigning
                // BondCheckPriceDown or BondCheckPriceUp does not raise it.
                _bondChangePriceEvent += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove
            {
                _bondChangePriceEvent -= value;
            }
        }
        #endregion

        #region 代码属性

        /// <summary>
        /// 当前行情缓存
        /// </summary>
        [Browsable(false)] 
        public IQuotationCache QuoteSpot 
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Read-only view of the quote cache; callers cannot replace the cache through this
                // property.
                return this._quoteSpot;
            }
        }

        /// <summary>
        /// 获取或设置控件绑定的AssetInfo数据源
        /// </summary>
        [Browsable(false)]
		public IAvailableMoney AssetInfo
		{
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this._assetInfo; }
            // Assigning a new source only swaps the reference; no labels are refreshed here.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this._assetInfo = value; }
		}
        #endregion

        #region  基本属性
        /// <summary>
        /// 是否显示顶部边界线 
        /// </summary>
        [Browsable(true)]
        [DefaultValue(true)]
        [Description("是否显示顶部边界线")]
        public bool ShowTopLine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _showTopLine;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The guard skips redundant assignments. Unlike TopLineColor, this setter does not
                // call Invalidate, so the new value shows on the control's next repaint.
                if (_showTopLine == value)
                {
                    return;
                }

                _showTopLine = value;
            }
        }

        /// <summary>
        /// 顶部边界线颜色 
        /// </summary>
        [Description("顶部边界线颜色")]
        [Browsable(true)]
        [DefaultValue(typeof(Color), "68, 68, 68")]
        public Color TopLineColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _topLineColor;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_topLineColor == value)
                {
                    return;
                }
                _topLineColor = value;
                // Queues a repaint so the top line is redrawn in the new color without waiting for
                // another paint trigger.
                Invalidate();
            }
        }

        /// <summary>
        /// 是否显示金额面板
        /// </summary>
        [Browsable(true)]
        [Description("是否显示可用金额面板")]
        [DefaultValue(true)]
        public bool ShowAssetMoneyPanel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _isAssetMoneyPanelShow;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_isAssetMoneyPanelShow != value)
                {
                    _isAssetMoneyPanelShow = value;

                    // The money panel's visibility follows the flag directly.
                    tlpnlMoney.Visible = _isAssetMoneyPanelShow;

                    // Hiding the panel shrinks tlpnlUnSimple to 93 and the separator to 6 to close
                    // the gap. Turning it back on only shows tlpnlMoney and leaves those heights
                    // as set here.
                    if (!_isAssetMoneyPanelShow)
                    {
                        this.tlpnlUnSimple.Height = 93;
                        this.slblCanuse.Height = 6;
                    }
                }
            }
        }

        /// <summary>
        /// 金额面板标题名称
        /// </summary>
        [Description("可用金额")]
        [Browsable(true)]
        [DefaultValue("可用金额")]
        public string MoneyPanelName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _moneyPanelName;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (_moneyPanelName != value)
                {
                    _moneyPanelName = value;
                    // The new title goes straight to the label; in Windows Forms a null Text reads
                    // back as an empty string.
                    lblavailablemoney.Text = _moneyPanelName;
                }
            }
        }

        /// <summary>
        /// 是否显示可用信息面板
        /// </summary>
        [Browsable(true)]
        [Description("是否显示可用信息面板")]
        [DefaultValue(true)]
        public bool ShowCanUserInfoPanel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isAvailableInfoPanelShow;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (isAvailableInfoPanelShow != value)
                {
                    isAvailableInfoPanelShow = value;
                    // The panel and its separator move together, so no stray separator line
                    // remains when the panel is hidden.
                    tlpnlCanuse.Visible = isAvailableInfoPanelShow;
                    slblCanuse.Visible = isAvailableInfoPanelShow;
                }
            }
        }

        /// <summary>
        /// 是否显示基金净值面板
        /// </summary>
        [Description("是否基金净值面板")]
        [Browsable(true)]
        [DefaultValue(true)]
        public bool ShowNetValuePanel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.isNetValuePanelShow;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Visibility needs both flags. For example, setting this true while the inner flag
                // is false keeps tlpnlNetValue hidden until InnerShowNetValuePanel becomes true.
                if (value != this.isNetValuePanelShow)
                {
                    tlpnlNetValue.Visible = value && this.isInnerNetValuePanelShow;
                    this.isNetValuePanelShow = value;
                    if (!isNetValuePanelShow)
                    {
                        // When hidden, the value label is reset to the placeholder so stale data
                        // is not shown when the panel reappears.
                        this.lblNetValueValue.Text = FieldCaption.CNS_INTEGER_DEFAULT_VALUE;
                    }
                }
            }
        }

        /// <summary>
        /// 是否显示基金净值面板内部判断用属性
        /// </summary>
        [Description("是否基金净值面板,内部判断方法，当ShowNetValuePanel是true的时候才有效")]
        [Browsable(false)]
        [DefaultValue(false)]
        private bool InnerShowNetValuePanel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.isInnerNetValuePanelShow;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // While ShowNetValuePanel is false, assignments here are dropped entirely and the
                // inner flag keeps its old value. For example, setting it true with the outer flag
                // off leaves it false, so it must be set again after the outer flag is turned on.
                if (this.isNetValuePanelShow && value != this.isInnerNetValuePanelShow)
                {
                    tlpnlNetValue.Visible = value;
                    this.isInnerNetValuePanelShow = value;
                    if (!this.isInnerNetValuePanelShow)
                    {
                        // Clears the displayed net value when the inner condition turns the panel
                        // off, like the outer setter does.
                        this.lblNetValueValue.Text = FieldCaption.CNS_INTEGER_DEFAULT_VALUE;
                    }
                }
            }
        }

        /// <summary>
        /// 是否显示粗略信息
        /// </summary>
        [Description("是否显示详细盘口信息，True：仅显示涨停和跌停；False：显示全部")]
        [Browsable(true)]
        [DefaultValue(true)]
        public bool IsSimple
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isSimpleShow;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (this.isSimpleShow != value)
                {
                    this.isSimpleShow = value;

                    // oTableLayoutPanel1 is shown before the swap and hidden after it, so once
                    // this setter changes the mode the panel always ends up hidden.
                    this.oTableLayoutPanel1.Visible = true;

                    // The simple and detailed panels always take opposite visibility, so exactly
                    // one of them shows after a change.
                    this.tlpnlSimple.Visible = this.isSimpleShow;

                    tlpnlUnSimple.Visible = !this.isSimpleShow;

                    this.oTableLayoutPanel1.Visible = false;
                }
            }
        }

        /// <summary>
        /// 是否显示大宗交易信息
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        [Description("是否显示大宗交易信息，True：显示收盘价和日均价；False：不显示收盘价和日均价")]
        public bool ShowBigDealsInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isBigDealsInfoShow;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The early return keeps the hard-coded heights from being reapplied when the
                // value has not changed.
                if (this.isBigDealsInfoShow == value)
                {
                    return;
                }

                this.isBigDealsInfoShow = value;

                if (this.isBigDealsInfoShow)
                {
                    // With big-deal info, the simple panel grows from 24 to 42 and its separator
                    // from 20 to 38, making room for the close-price and day-average rows shown
                    // here.
                    tlpnlSimple.Height = 42;
                    slSimple.Height = 38;
                    lblClose.Visible = true;
                    lblClosePrice.Visible = true;
                    lblDayAverage.Visible = true;
                    lblDayAveragePrice.Visible = true;
                }
                else
                {
                    // Reverts to the single-row sizes and hides the four close and day-average
                    // controls.
                    tlpnlSimple.Height = 24;
                    slSimple.Height = 20;
                    lblClose.Visible = false;
                    lblClosePrice.Visible = false;
                    lblDayAverage.Visible = false;
                    lblDayAveragePrice.Visible = false;
                }
            }
        }

        /// <summary>
        /// 是否显示价格控件鼠标悬浮时ToolTip
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        [Description("是否显示价格控件鼠标悬浮时ToolTip")]
        public bool ShowPriceToolTip
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isPriceToolTipShow;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Only records the flag; no control or ToolTip is changed in this setter.
                if (isPriceToolTipShow != value)
                {
                    isPriceToolTipShow = value;
                }
            }
        }

        /// <summary>
        /// 是否显示可用信息面板
        /// </summary>
        [Obsolete(@"该属性已被属性ShowAvailableInfoPanel代替了,原有用户请保持值为true或删除。")]
        [DefaultValue(true)]
        [Description("该属性已被属性ShowAvailableInfoPanel代替了,原有用户请保持值为true或删除")]
        public bool ShowAvailableInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isAvailableInfoShow;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The guard keeps the height adjustment from drifting. Setting true twice adds 100
                // only once, and true then false returns the control to its starting height.
                if (value != isAvailableInfoShow)
                {
                    isAvailableInfoShow = value;

                    // Writes the same panel that ShowCanUserInfoPanel controls, but leaves the
                    // separator slblCanuse untouched.
                    tlpnlCanuse.Visible = isAvailableInfoShow;

                    if (isAvailableInfoShow)
                    {
                        // Grows the whole control by 100 pixels to fit the shown panel; hiding it
                        // subtracts the same amount.
                        this.Height += 100;
                    }
                    else
                    {
                        this.Height -= 100;
                    }
                }
            }
        }

        /// <summary>
        /// 是否显示收藏按钮
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        [Description("是否显示收藏按钮")]
        public bool ShowBtnCollect
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return isBtnCollectShow;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                if (isBtnCollectShow != value)
                {
                    isBtnCollectShow = value;
                    // The button's visibility follows the flag on every real change.
                    btnCollect.Visible = isBtnCollectShow;
                }
            }
        }

        /// <summary>
        /// 是否是Level2行情
        /// </summary>
        [Browsable(true)]
        [DefaultValue(false)]
        [Description("是否是L2行情")]
        public bool IsLevel2
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Evaluated on each read from the global session's operator info, so it is
                // read-only and tracks the current session. Only the character '1' counts as
                // level-2; any other flag value returns false.
                return GContext.Get<IAppSession>().OperatorInfo.Level2Flag == '1';
            } 
        }

        /// <summary>
        /// 新债中签价格Down
        /// </summary>
        public double BondCheckPriceDown
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _bondCheckPriceDown;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Stored as given, with no check against BondCheckPriceUp and no update of
                // pnlBondChangePrice or txtBondPriceB.
                _bondCheckPriceDown = value;
            }
        }

        /// <summary>
        /// 新债中签价格Up
        /// </summary>
        public double BondCheckPriceUp
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _bondCheckPriceUp;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Upper bound of the winning-price range. Nothing here enforces that it is not
                // below BondCheckPriceDown.
                _bondCheckPriceUp = value;
            }
        }

        /// <summary>
        /// 当前证券的市场代码
        /// </summary>
        [Browsable(false)]
        [Description("当前证券的市场代码")]
        public int MarketNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._marketNo;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Plain store: changing the market code does not reload quotes or update labels
                // here.
                this._marketNo = value;
            }
        }

        /// <summary>
        /// 当前显示的证券代码
        /// </summary>
        [Browsable(false)]
        [Description("当前显示的证券代码")]
        public string StockCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._stockCode;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Stored as given, with no trimming, validation or refresh; null is accepted.
                this._stockCode = value;
            }
        }
        #endregion
    }
}

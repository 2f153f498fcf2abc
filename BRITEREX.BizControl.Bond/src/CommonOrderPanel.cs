/*
 * Declares the state and designer surface of a Windows Forms order-entry control for spot and
 * fixed-income orders: constants, event backing fields, flag properties, child-control fields and
 * a Win32 import. Outside subscribers attach through public events with explicit add/remove
 * accessors, so each handler list lives only in a private delegate field that other members must
 * invoke directly. Most display and edit flags follow one pattern: the setter does nothing when
 * the value is unchanged, otherwise it stores the value and pushes it into one or two child
 * controls. Remaining-quantity, balance and availability fields are shared state that properties
 * such as InsRemainAmount, AvailableBalance and OrderCanUse read or write.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Cache.DerCache;
using BRITEREX.EquityCommon;
using BRITEREX.TaskWF;
using BRITEREX.Common;
using BRITEREX.GlobalContext;
using BRITEREX.Authority;
using BRITEREX.BizControlWF;
using HSUCF.Controls;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.QuotationService;
using BRITEREX.ThemeWF.Skin;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 沪深现货下单板
    /// </summary>
    [ToolboxItem(true), DesignTimeVisible(true)]
    public partial class CommonOrderPanel : BRITEREX.BaseControlWF.OUserControl, IFixedInsOrderView
    {
        /// <summary>
        /// Used as Category attribute text, so the property grid groups the extension events under
        /// one heading and the display settings under another; renaming a constant regroups every
        /// member that uses it.
        /// </summary>
        const string CNS_COMMON_CATEGORY = "业务控件扩展事件";
        const string CNS_SHOW_CATEGORY = "业务控件显示项设置";
        const string CNS_MODULE_NAME = "沪深现货公共下单板";

        private const int CNS_NORMAL_WIDTH = 289;
        private const int CNS_EXPAND_WIDTH = 845;
        private DataBaseService cs;
        /// <summary>
        /// Holds the handlers added through DeclareQuoteFilter; it stays null until the first
        /// handler is added, so any invocation must check for null.
        /// </summary>
        private DealDeclareQuoteFilterEventHandler dealDeclareQuoteFilter;
        /// <summary>
        /// Because the accessors are explicit, the event name cannot be invoked; raising it means
        /// calling dealDeclareQuoteFilter.
        /// </summary>
        public event DealDeclareQuoteFilterEventHandler DeclareQuoteFilter
        {
            add { dealDeclareQuoteFilter += value; }
            remove { dealDeclareQuoteFilter -= value; }
        }
        private bool isPositionDoubleClick;//是否品种双击触发
        private OToolTipEx toolTipSP = new OToolTipEx();

        private bool _isShow;
        private string _fundParamValue;

        private string Stock_Code;

        private string FIXED_MARKET_LIMITE;

        private double interest;//应计利息

        private string StrategyFileName;

        private bool _isFirstLoadFund;//第一次初始化传入的基金

        private List<string> allDirects;

        private List<string> allOtherDirects;

        private const string FIXED_STOCK_TYPE_LIMITE = "3,4,5,6,24,25,56,62,63,74,95";

        /// <summary>
        /// Comma-separated code list kept as a single string; any value added must follow the same
        /// comma format.
        /// </summary>
        private const string FIXED_ENTRUSTDIRECT_LIMITE = "3,4,5,6,30,31";

        /// <summary>
        /// Holds a subset of the codes in FIXED_ENTRUSTDIRECT_LIMITE: both of its entries also
        /// appear in the longer list.
        /// </summary>
        private const string FIXED_ENTRUSTDIRECT_LIMITE_OTHER = "3,4";

        int LastTradeType;

        private BondTradeParamEntity bondEntity;
        
        private IFixedInsOrderPresenter localPres;

        #region ICommonOrder成员
        private bool isQueryUseInfoSuccess;
        //数据刷新事件
        private DataChangeClickEventHandler _assetChangeClick;
        private DataChangeClickEventHandler _stockChangeClick;
        private UseDataChangeEventHandler _useDataChange;
        private DataChangeClickEventHandler _refrashView;
        private OrderClickEventHandler _orderClick;
        private OrderClickEventHandler _advClick;
        private OrderClickEventHandler _algoClick;
        private RiskClickEventHandler _riskClick;
        private ParamClickEventHandler _setparam;
        /// <summary>
        /// Backing store for AvailableInterestRefresh; like the other backing delegates here, it
        /// stays null until a handler is attached.
        /// </summary>
        private InterestChangedEventHandler localInterestChanged;
        /// <summary>
        /// 债券属性应计利息尽快刷新事件
        /// </summary>
        [Browsable(true), Category(CNS_COMMON_CATEGORY), Description("债券属性应计利息尽快刷新事件")]
        public event InterestChangedEventHandler AvailableInterestRefresh
        {
            add { localInterestChanged += value; }
            remove { localInterestChanged -= value; }
        }


        bool isOncePriceGet = false;
        /// <summary>
        /// Backing delegate for AssetChanged; handlers attached to the event are combined into this
        /// field with +=.
        /// </summary>
        AssetChangedEventHandler localAssetChanged;
        /// <summary>
        /// 单元改变事件
        /// </summary>
        [Browsable(true), Description("单元改变事件")]
        public event AssetChangedEventHandler AssetChanged
        {
            add { this.localAssetChanged += value; }
            remove { this.localAssetChanged -= value; }
        }

        /// <summary>
        /// Backing delegate for Subscribe; the event has no designer attributes, so it does not
        /// appear in the property grid's event list.
        /// </summary>
        SubscribeEventHandler localSubscribe;
        /// <summary>
        /// 订阅行情
        /// </summary>
        public event SubscribeEventHandler Subscribe
        {
            add { localSubscribe += value; }
            remove { localSubscribe -= value; }
        }
        AvailableChangedEventHandler localAvailableChanged;
        /// <summary>
        /// 可用改变事件
        /// </summary>
        [Browsable(true), Category(CNS_COMMON_CATEGORY), Description("可用改变事件")]
        public event AvailableChangedEventHandler AvailableChanged
        {
            add { this.localAvailableChanged += value; }
            remove { this.localAvailableChanged -= value; }
        }
        AvailableNumRefreshEventHandler localAvailableNumRefresh;

        PriceChangedEventHandler localPriceChanged;
        LeaveEventHandler localStockLeave;

        StockWithCombiChangedEventHandler localStockCombi;
        StockCodeResetEventHandler stockCodeReset;

        private DataChangeClickEventHandler _initOrder;

        /// <summary>
        /// 交易端资金数据源
        /// </summary>
        [Browsable(false), Description("交易端资金数据源")]
        public BondInsFundInfoModel TradeMoneyInfo
        {
            get { return this.localInsFundInfo; }
            set
            {
                // Assigning the value already held is a no-op; the getter returns
                // localInsFundInfo, which stays null until something is assigned.
                if (this.localInsFundInfo != value)
                    this.localInsFundInfo = value;
            }
        }

        /// <summary>
        /// Read-only; the result depends on which order mode is selected rather than on a stored
        /// total, so the same call can return different counts after the user switches radio
        /// buttons.
        /// </summary>
        public long InsRemainAmount
        {
            get
            {
                //如果当前是普通下单，锁定可委托数
                if (!rbStrategy.Checked)
                {
                    return _insRemainNum;
                }
                else
                {
                    //如果是策略下单，锁定策略剩余可委托
                    return _strategyRemainNum;
                }
            }
        }

        /// <summary>
        /// Exposes the same AvailableInfo object that the AvailableBalance setter writes
        /// CanUseAmount into, so replacing it here redirects later balance updates to the new
        /// object.
        /// </summary>
        public AvailableInfo OrderCanUse
        {
            get { return spotAvailableInfo; }
            set { spotAvailableInfo = value; }
        }

        public ComSpotParamConfig ComSpotParam
        {
            get
            {
                return this.SpotParamInfo;
            }
            set
            {
                this.SpotParamInfo = value;
            }
        }

        public InsParam ComInsParam
        {
            get
            {
                return this.BondInsParam;
            }
        }
        [Category(CNS_SHOW_CATEGORY)]
        public double AvailableBalance
        {
            set
            {
                this._availableBalance = value;
                // spotAvailableInfo must be non-null before this setter runs, or the assignment
                // throws NullReferenceException.
                spotAvailableInfo.CanUseAmount = this._availableBalance;
                // Runs after CanUseAmount is updated, so GetAvailableInfo sees the new balance.
                RunHandlerNow(new Action(this.GetAvailableInfo));
            }
        }

        private bool isNeedCalculationPrice;

        private OrderMode orderPlateMode;

        private bool _isInvestmentAdviser = false;
        [Category(CNS_SHOW_CATEGORY)]
        [Description("是否用于投资建议菜单")]
        [DefaultValue(false)]
        public bool IsInvestmentAdviser
        {
            get { return _isInvestmentAdviser; }
            set
            {
                if (value != _isInvestmentAdviser)
                {
                    // OrderInput may still be null; in that case only the two combo boxes and the
                    // field receive the flag.
                    if (OrderInput != null)
                        OrderInput.IsAdvise = value;
                    _isInvestmentAdviser = value;
                    // Fund and asset combos receive the same flag, so both stay in step with the
                    // panel.
                    cmbFund.IsInvestmentAdviser = value;
                    cmbAssat.IsInvestmentAdviser = value;
                }
            }
        }

        private bool _isInvestmentDecide = false;
        [Category(CNS_SHOW_CATEGORY)]
        [Description("是否用于投资决策菜单")]
        [DefaultValue(false)]
        public bool IsInvestmentDecide
        {
            get { return _isInvestmentDecide; }
            set
            {
                if (value != _isInvestmentDecide)
                {
                    // Same propagation as IsInvestmentAdviser: OrderInput only when it exists,
                    // then both combos.
                    if (OrderInput != null)
                        OrderInput.IsDecide = value;
                    _isInvestmentDecide = value;
                    cmbFund.IsInvestmentDecider = value;
                    cmbAssat.IsInvestmentDecider = value;
                }
            }
        }

        /// <summary>
        /// Initial value matches DefaultValue(true), so the designer writes the property to
        /// generated code only when it is set to false.
        /// </summary>
        private bool _isSupportIPO = true;
        [Category(CNS_SHOW_CATEGORY)]
        [Description("是否支持申购")]
        [DefaultValue(true)]
        public bool IsSupportIPO
        {
            get
            {
                return _isSupportIPO;
            }
            // The stock-type limit list is replaced only when the value actually changes, with the
            // list that GetStockTypeLimit builds for the new value.
            set
            {
                if (value != _isSupportIPO)
                {
                    _isSupportIPO = value;

                    this.cmbStock.StockTypeLimit = GetStockTypeLimit();
                }
            }
        }
        private bool isOrderTypeShow;
        [Category(CNS_SHOW_CATEGORY)]
        public bool ShowOrderWay
        {
            get { return isOrderTypeShow; }
            set
            {
                if (value != isOrderTypeShow)
                {
                    isOrderTypeShow = value;
                    SetOrderTypeVisible(isOrderTypeShow);
                }
            }
        }

        /// <summary>
        /// Shows or hides the whole oPanel3 container together with whatever child controls it
        /// holds.
        /// </summary>
        private void SetOrderTypeVisible(bool visible)
        {
            oPanel3.Visible = visible;
        }
        private bool _showTopLine = true;
        [Browsable(true), DefaultValue(true), Category(CNS_SHOW_CATEGORY), Description("是否显示顶部边界线")]
        public bool ShowTopLine
        {
            get { return _showTopLine; }
            set
            {
                if (_showTopLine == value) return;
                else
                {
                    _showTopLine = value;
                    // The top line is hidden by collapsing its height to 0 rather than changing
                    // Visible; true gives a 1-pixel line, false gives 0.
                    this.separateLabelTop.Height = _showTopLine ? 1 : 0;
                }
            }
        }

        /// <summary>
        /// Matches the DefaultValue string "68, 68, 68", which the designer's colour converter
        /// parses into the same colour, so only changed colours are written to generated code.
        /// </summary>
        private Color _topLineColor = Color.FromArgb(68, 68, 68);

        [Browsable(true), Category(CNS_SHOW_CATEGORY), Description("顶部边界线颜色"), DefaultValue(typeof(Color), "68, 68, 68")]
        public Color TopLineColor
        {
            get { return this._topLineColor; }
            set
            {
                if (this._topLineColor == value) return;

                this._topLineColor = value;
                // The colour is not pushed into a child control; Invalidate only queues a repaint
                // of this control.
                this.Invalidate();
            }
        }

        [Category(CNS_SHOW_CATEGORY)]
        [Browsable(true)]
        [Description("按钮距离下边线的距离")]
        [DefaultValue(5)]
        public int BottomDistance
        {
            get
            {
                // Reads straight from the tlpSet padding, so the value reflects any padding set
                // elsewhere on that panel.
                return this.tlpSet.Padding.Bottom;
            }
            set
            {
                if (this.tlpSet.Padding.Bottom != value)
                {
                    // Replaces the whole Padding, so left, top and right become 0. Example:
                    // padding (4, 4, 4, 5) set to 8 becomes (0, 0, 0, 8).
                    this.tlpSet.Padding = new Padding(0, 0, 0, value);
                }
            }
        }

        [Browsable(false)]
        [Category(CNS_SHOW_CATEGORY)]
        [Description("是否不显示可用信息")]
        public bool NotShowAvailInfo
        {
            get
            {
                // Compares with the empty string only: a null StockCode gives false, so
                // availability is treated as shown.
                return cmbStock.StockCode == "";
            }
        }
        private bool isOrderTypeModify;
        [Category(CNS_SHOW_CATEGORY)]
        public bool ModifyOrderWay
        {
            get { return isOrderTypeModify; }
            set
            {
                if (value != isOrderTypeModify)
                {
                    isOrderTypeModify = value;
                    // Both order-mode radio buttons are enabled or disabled together, so the user
                    // can either switch modes or not.
                    this.rbEntrust.Enabled = value;
                    this.rbStrategy.Enabled = value;
                }
            }
        }
        private bool isEntrustNoShow;
        [Category(CNS_SHOW_CATEGORY)]
        public bool ShowEntrustNo
        {
            get { return isEntrustNoShow; }
            set
            {
                if (value != isEntrustNoShow)
                {
                    // Only stores the flag; no control is changed here.
                    isEntrustNoShow = value;
                }
            }
        }
        private bool isFundShow;
        [Category(CNS_SHOW_CATEGORY)]
        public bool ShowFund
        {
            get { return isFundShow; }
            set
            {
                if (value != isFundShow)
                {
                    isFundShow = value;
                    this.cmbFund.Visible = value;
                }
            }
        }

        /// <summary>
        /// 合计可用余额为0时 不允许修改下单金额标志
        /// </summary>
        [DefaultValue(true)]
        [Browsable(false)]
        private bool BalanceControlEnabled
        {
            get
            {
                // Private yet carries designer attributes; the property grid lists only public
                // members, so those attributes have no effect there.
                return _balanceControlEnabled;
            }
            set
            {
                // _balanceControlEnabled starts false, so a first assignment of false returns here
                // and leaves neAmount and the label in their initial state; only true applies
                // changes.
                if (_balanceControlEnabled == value)
                    return;

                this.neAmount.Enabled = value;
                // The label colour follows the enabled state: LightBlue when editable, GrayD1 when
                // locked.
                lblInsBalance.ForeColorStyle = value ? LblForeColorEnum.LightBlue : LblForeColorEnum.GrayD1;
                _balanceControlEnabled = value;
            }
        }

        [DefaultValue(true)]
        [Browsable(false)]
        private bool AmountControlEnabled
        {
            get
            {
                return _amountControlEnabled;
            }
            set
            {
                // Same guard as BalanceControlEnabled: the field starts false, so only a first
                // assignment of true reaches nudNum.
                if (_amountControlEnabled == value)
                    return;

                this.nudNum.Enabled = value;
                _amountControlEnabled = value;
            }
        }

        private bool isFundModify;
        [Category(CNS_SHOW_CATEGORY)]
        public bool ModifyFund
        {
            get { return isFundModify; }
            set
            {
                if (value != isFundModify)
                {
                    isFundModify = value;
                    // Enabling the fund combo is separate from showing it; ShowFund controls
                    // visibility.
                    this.cmbFund.Enabled = value;
                }
            }
        }
        private bool isAssetShow;
        [Category(CNS_SHOW_CATEGORY)]
        public bool ShowAsset
        {
            get { return isAssetShow; }
            set
            {
                if (value != isAssetShow)
                {
                    isAssetShow = value;
                    this.cmbAssat.Visible = value;
                }
            }
        }
        private bool isAssetModify;
        [Category(CNS_SHOW_CATEGORY)]
        public bool ModifyAsset
        {
            get { return isAssetModify; }
            set
            {
                if (value != isAssetModify)
                {
                    isAssetModify = value;
                    // Only Enabled changes here; ShowAsset controls Visible on the same combo.
                    this.cmbAssat.Enabled = value;
                }
            }
        }
        private bool isStockModify;
        [Category(CNS_SHOW_CATEGORY)]
        public bool ModifyStock
        {
            get { return isStockModify; }
            set
            {
                if (value != isStockModify)
                {
                    isStockModify = value;
                    this.cmbStock.Enabled = value;
                }
            }
        }

        private bool isDirectModify;
        [Category(CNS_SHOW_CATEGORY)]
        public bool ModifyDirect
        {
            get { return isDirectModify; }
            set
            {
                if (value != isDirectModify)
                {
                    isDirectModify = value;
                    this.cmbDirect.Enabled = value;
                }
            }
        }

        /// <summary>
        /// Shared backing field: ModifyPirceType and ShowPriceType both read and write
        /// isPriceTypeModify, so setting either one changes what the other returns.
        /// </summary>
        private bool isPriceTypeModify;
        [Category(CNS_SHOW_CATEGORY)]
        public bool ModifyPirceType
        {
            get { return isPriceTypeModify; }
            set
            {
                if (value != isPriceTypeModify)
                {
                    // Only the flag is stored; no price-type control is enabled or disabled by
                    // this setter.
                    isPriceTypeModify = value;
                }
            }
        }

        [Category(CNS_SHOW_CATEGORY)]
        public bool ShowPriceType
        {
            // Returns the same field as ModifyPirceType rather than a separate visibility flag.
            get { return isPriceTypeModify; }
            set
            {
                if (value != isPriceTypeModify)
                {
                    isPriceTypeModify = value;
                }
            }
        }

 private bool isAdvanceShow;

        /// <summary>
        /// 是否显示高级下单入口
        /// </summary>
        public bool ShowAdvOrder
        {
            get
            {
                // Getter and setter only touch isAdvanceShow; no control is shown or hidden here.
                return isAdvanceShow;
            }
            set
            {
                if (value != isAdvanceShow)
                {
                    isAdvanceShow = value;
                }
            }
        }

        private bool isStrategyShow = false;

        AsyncManager _asynManager;

        private double _autoSetPrice = 0;

        private int _autoDirection = -1;
 
        /// <summary>
        /// Read by InsRemainAmount when normal order mode is selected.
        /// </summary>
        private long _insRemainNum = 0;
        /// <summary>
        /// Read by InsRemainAmount when strategy mode is selected.
        /// </summary>
        private long _strategyRemainNum = 0;
        private double _insRemainBalance = 0;

        private double _availableBalance = 0;

        /// <summary>
        /// 默认价格类型
        /// </summary>
        private char _defaultPriceType = char.MinValue;
        List<AvailableShow> showAvails;
        List<AvailableShow> showAvailsEmpty;
        List<string> TradeSubjectString;
        List<string> TradePartys;
        List<string> TradePartyTypes;
        List<string> TraderString;
        List<string> TraderCodes;
        System.Drawing.Image _reverseImage;

        public bool isStockTarget;
        public bool IsFix;
        private BRITEREX.QuotationService.IQuotationService _h5Service;
        public OrderIn OrderInput;
        private SpotStockTypeEntity spotStockTypeEntity;
        private SpotEntrustEntity spotEntrustEntity;
        private AvailableInfo spotAvailableInfo;
        public ComSpotParamConfig SpotParamInfo;
        public InsParam BondInsParam;
        private StrategyLastRecord StrategyParamInfo;
        private CalculationPrice calculationPrice;
        private BRITEREX.Cache.IQuotationCache _quotation;

        /// <summary>
        /// 债券交易端
        /// </summary>
        private int tradePlatform = 0;

        private bool isQuickKeyLabelShow;

        /// <summary>
        /// Backing fields for the two private enabled properties; both start false, which the
        /// setters' change guards compare against.
        /// </summary>
        private bool _balanceControlEnabled;
        private bool _amountControlEnabled;

        #endregion


        CommonOrderPresenter2 _pres;
        
        #region 单笔下单
        SingleInsOrderEntity insOrderEntity;
        /// <summary>
        /// 单笔下单实体
        /// </summary>
        public SingleInsOrderEntity InsOrderEntity
        {
            get
            {
                // Returns the insOrderEntity field as is; it stays null until something assigns
                // it.
                return insOrderEntity;
            }
        }
        BRITEREX.Cache.IBondQueryCache bondPropertyCache;
        private BondInsFundInfoModel localInsFundInfo;
        /// <summary>
        /// 单笔下单策略
        /// </summary>
        private InsAssetInfo insMoneyInfo;
        bool _isInit = false;

        /// <summary>
        /// 行情服务缓存
        /// </summary>
        public BRITEREX.Cache.EquityCache.IPeracceptoffersCache _peracceptofferscache;
        /// <summary>
        /// 重置完成
        /// </summary>
        private bool isReset = false;
        /// <summary>
        /// 是否已重绑定数据
        /// </summary>
        private bool _firstBindTraderData = false;
        /// <summary>
        /// 债券论量
        /// 当前交易属性数据
        /// </summary>
        private IBondTradeParamQueryCache bondTradeParamQueryCache;
        /// <summary>
        /// 债券可用
        /// </summary>
        private EnAmountOut enAmountOut;
        /// <summary>
        /// 论量委托最大余额
        /// </summary>
        private double maxAmount = 0;

        #endregion

       

        #region 刷新判断价
        /// <summary>
        /// Starts true and, unlike the other flags here, is not false by default.
        /// </summary>
        private bool isFirstInit = true;//保证所有的controller已经绑定了数据
        private bool DeclareDoubleClickFlag;
        #endregion

        private DealQuoteViewEntiy dealQuoteViewEntiy;

        #region 控件
        private System.ComponentModel.IContainer components;
        private ComboFund cmbFund;
        private OComboAsset cmbAssat;
        private ComboEntrustDirection cmbDirect;
        private OLabelNumericUpDown nudDirectPrice;
        private OLabelNumericUpDown nudNum;
        private OPanel tlpSet;
        private ORadioButton rbStrategy;
        private OFlowLayoutPanel flpOrder;
        private OFlatButtonH30 btnOrder;
        private OFlatButtonH30 btnReset;
        private OPictureBox picBox;
        private ComboStockHorizontal cmbStock;
        private ORadioButton rbEntrust;
        private OPanel oPanel1;
        private OPanel oPanel2;
        private OLabelNumericUpDown neAmount;
        private OLabel lblInsBalance;
        private OSeparateLabel separateMiddle;
        private OSeparateLabel separateLabelTop;
        private OPanel oPanel3;
        private OPanel picStrategy;
        private OPanel picNormal;
        private OPanel picOther;
        private OPanel pnlStrategy;
        private OLabel lblAutoCancel;
        private OLabelSeparatorLine oLabelSeparatorLine3;
        private OCheckBox chkAutoCancel;
        private OLabelNumericUpDown nudCancelTime;
        private OFlowLayoutPanel flpPrice;
        private OLabelSeparatorLine oLabelSeparatorLine4;
        private ComboDictionary cmbPriceMode;
        private OLabelNumericUpDown neEachPrice;
        private ComboDictionary cmbH5Price;
        private ComboDictionary cmbPriceTypeParam;
        private OLabelNumericUpDown nePriceRatio;
        private ComboDictionary cmbLimitPriceDefine;
        private OLabelNumericUpDown neLimitPrice;
        private OLabelNumericUpDown neScanTick;
        private OLabelTextBox dtpStartTime;
        private OLabelTextBox dtpEndTime;
        private OLabelSeparatorLine oLabelSeparatorLine2;
        private OFlowLayoutPanel flpNum;
        private OLabelSeparatorLine oLabelSeparatorLine1;
        private ComboDictionary cmbNumMode;
        private OLabelNumericUpDown neEachNum;
        private ComboDictionary cmbH5Mode;
        private OLabelNumericUpDown neNumPercent;
        private ComboDictionary cmbOffsetMode;
        private OLabelNumericUpDown neOffsetNum;
        private OSeparateLabel slOther;
        private OPanel oPanel4;
        private OPanel oPanel5;
        private OPanel oPanel6;
        private OLabel oLabel1;
        private OButton btnSet;
        private OSeparateLabel sepMiddle;
        private OSeparateLabel oSeparateLabel1;
        private System.Windows.Forms.Timer timerCustom;
        private OLabelNumericUpDown protectPrice;
        private OPanel oPanelPrice;
        private hsLinkLabel olabel;
        private OLabelNumericUpDown txtMinEntrustBalance;
        private OPanel pnlCancelSet;
        private OCheckBox chkCancelSet;
        private BRITEREX.BaseControlWF.OToolTip toolTip1;
        private OPictureBox pic_Help;
        private OLabelComboBox cboCancelPriceMode;
        private ComboDictionary cboCancelH5Price;
        private ComboDictionary cboCancelPriceType;
        private OLabelComboBox cmbTradeType;
        private ComboDictionary insGoal;
        private OLabelNumericUpDown LabYield;
        private OLabelNumericUpDown insRate;
        private ComboTrader insTrader;
        private OSeparateLabel separate2;
        private OFlowLayoutPanel oFlowLayoutPanel1;
        private OPanel OpponentPanel;
        private OLabelTextBox LabPromiseNum;
        private OLabelComboBox cmbOpponentTrader;
        private OLabelComboBox cmbTradeSubject;
        private RivalCompanySelect cmbOpponent;
        private OLabelTextBox LabOrderNum;
        private ODoubleRadioButton drbSuggestion;
        private OLabelDateTimePicker insDate;
        private InsPriRadioBtnList insPriRadioBtnList1;
        private ComboRemark txtRemark;
        #endregion

        #region 隐藏问价窗口

        /// <summary>
        /// Win32 call from user32: a window handle suspends drawing in that window, IntPtr.Zero
        /// releases the lock, and only one window can be locked at a time; it returns false when
        /// the lock fails.
        /// </summary>
        [DllImport("User32.dll")]
        static extern bool LockWindowUpdate(IntPtr hWndLock);

        #endregion
    }
}

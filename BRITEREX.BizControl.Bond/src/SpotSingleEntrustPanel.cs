/*
 * Order panel that lists spot and block orders in one grid and offers query, change, quote-price
 * change, one-click change, cancel, cancel-all and conditional cancel from toolbar buttons and a
 * matching context menu. In detail mode a cache view subscribes to the spot and block order
 * caches. Rows pass a per-order filter (rights, menu ids, market, instruction, strategy, advice)
 * plus a status predicate chosen by the selected tab caption, and then the query-dialog conditions
 * in gvEntrust_CustomRowFilter. Summary mode disposes of the cache view and disables the actions.
 * Load runs Init once, which registers a periodic grid refresh while the panel is visible, and all
 * cancels go through one shared MergeCancelOrder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Cache.DerCache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.Common;
using BRITEREX.TaskWF;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BRITEREX.QuotationService;
using BRITEREX.ThemeWF.Skin;
using TORREBEX.Controls;
using BRITEREX.BizControl.Bond.Properties;
using IClientCacheReader = BRITEREX.Cache.EquityCache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// The control can be placed from the designer toolbox. Because of this, the constructor, Load
    /// and several setters skip runtime-only work while in design mode.
    /// </summary>
    [DesignTimeVisible(true)]
    [ToolboxItem(true)]
    public class SpotSingleEntrustPanel : OUserControl, IAllEntrustPanelView
    {
        #region 属性

        /// <summary>
        /// Category name under which the extension properties appear in the property grid.
        /// </summary>
        private const string CNS_COMMON_CATEGORY_PROPERTY = "业务控件扩展属性";

        /// <summary>
        /// This equals int.MinValue.
        /// </summary>
        public const int CNS_MINLINE = Int32.MinValue;

        #region 内部变量

        /// <summary>
        /// Assigned only outside design mode, in the constructor. RefreshData calls it, and it is
        /// the presenter that reports back through the IAllEntrustPanelView members near the end of
        /// the class.
        /// </summary>
        private IAllEntrustPresenter _entrustPresenter;
        /// <summary>
        /// Created on the first cancel by CancelOrder, CancelAllEntrust or btnCondition_Click and
        /// reused after that. Each creation site subscribes the forwarding handler only while the
        /// field is still null.
        /// </summary>
        private MergeCancelOrder _cancelEntrust;

        /// <summary>
        /// 更多不再提示信息变更委托
        /// </summary>
        /// <param name="type">操作类型(改单，撤单)</param>
        /// <param name="args">操作类型状态</param>
        public delegate void NoMoreTipChangedHandler(string type, bool args);

        /// <summary>
        /// 买入卖出事件(一键改单)
        /// </summary>
        public delegate void OneChangeClick();
        /// <summary>
        /// Backing delegate for OneChangedClick. btnChangeOne_Click invokes it once a selection
        /// exists.
        /// </summary>
        private OneChangeClick _oneChangeClick;

        /// <summary>
        /// 一键/条件改单
        /// </summary>
        private int _arbitrageId = 0;

        /// <summary>
        /// 当前选中的状态
        /// </summary>
        private readonly List<char> cancelStatus = new List<char>();
        /// <summary>
        /// Fetched from GContext in Init, so it is null until the panel has loaded.
        /// </summary>
        private IQuotationService _h5Service;

        /// <summary>
        /// 未报、正申、已报、已报待撤、正报
        /// </summary>
        private readonly char[] _entruststatus = {'1', '2', '3', '4', '6'};

        /// <summary>
        /// 状态为A, B, C, E, F 显示“已撤”
        /// </summary>
        private readonly char[] _statusCancle = { 'A', 'B', 'C', 'E', 'F' };
        /// <summary>
        /// The cache view that feeds gcEntrust in detail mode. It is built by GetEntrustEntity and
        /// is null in summary mode and after disposal, which is why every user checks it for null
        /// first.
        /// </summary>
        private MultiCacheViewController<ISpotMergeEntrustEntity> _entrustCacheView;

        /// <summary>
        /// 挂单时显示的委托状态
        /// </summary>
        private readonly List<char> showStatus = new List<char>();

        /// <summary>
        /// btnCancel_Click sets it to false and btnCancelAll_Click sets it to true immediately
        /// before the cancel call that reads it.
        /// </summary>
        private bool _isAllCancelOrder = true;

        /// <summary>
        /// 换肤时记录上次的皮肤
        /// </summary>
        private SkinNameEnum SkinName;

        /// <summary>
        /// 委托面板上显示的委托状态，主要用于和各种报表上的状态做关联
        /// </summary>
        private char[] entrustPanelShownStatus = new char[] { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a' };

        /// <summary>
        /// 不显示的委托状态
        /// </summary>
        private readonly char[] CNS_UnShowEntrustStatus = new char[] { 'A', 'B', 'C', 'D', 'E', 'F', '0', 'b', 'c', 'd' };
        /// <summary>
        /// 未成交委托
        /// </summary>
        private char[] UnDealStatus = new char[] {'1','2','3','4','6','a'};
        /// <summary>
        /// 已成交委托
        /// </summary>
        private char[] DealStatus = new char[] {'7'};

        /// <summary>
        /// 部分成交委托
        /// </summary>
        private char[] PartStatus = new char[] { '8' };

        /// <summary>
        /// 废单
        /// </summary>
        private char[] AbandonStatus = new char[] {'5'};

        /// <summary>
        /// 已撤委托
        /// </summary>
        private char[] Canceled = new char[] { '9' };

        /// <summary>
        /// 是否按双击撤单,默认双击撤单
        /// </summary>
        private bool _isDoubleCancelOrder = true;

        /// <summary>
        /// 按百分比改单的方式更改价格(=false)还是直接更改价格(=true)
        /// </summary>
        private bool _isPercentChangePrice = true;

        /// <summary>
        /// 撤单前是否需要确认
        /// </summary>
        private bool _isBeforeCanceOrder = true;

        /// <summary>
        /// 撤单成功后是否需要提示
        /// </summary>
        private bool _successCanceOrderNeedTips = true;

        /// <summary>
        /// 改单成功后是否需要提示
        /// </summary>
        private bool _successChangeOrderNeedTips = true;

        /// <summary>
        /// 委托面板的市场编号
        /// </summary>
        private string _marketNoList = string.Empty;

        /// <summary>
        /// 加载数据过滤条件
        /// </summary>
        private string _menuIdList = string.Empty;
        private string _spotmenuIdList = string.Empty;
        private string _blockmenuIdList = string.Empty;

        /// <summary>
        /// 菜单编号
        /// </summary>
        private string _menuId = string.Empty;

        /// <summary>
        /// 证券类别
        /// </summary>
        private string _sockTypeList = string.Empty;

        /// <summary>
        /// Applied to the InstructionNo column by its setter, by GetColumsName and by GetCacheView.
        /// It is also passed to the quote-price change dialog.
        /// </summary>
        [Description("是否显示指令序号字段")]
        private bool isShowInsNo = true;
        /// <summary>
        /// Applied to the EntrustBalance column by its setter and again after every rebuild in
        /// GetCacheView.
        /// </summary>
        [Description("是否显示委托金额字段")]
        private bool isShowEntrustBalance = false;
        /// <summary>
        /// Advice mode. It turns on the advice lookup in both cache filters and lifts the
        /// own-operator restriction when common rights are off. It is also passed to the change and
        /// condition-cancel dialogs.
        /// </summary>
        [Description("是否是投资建议")]
        private bool isAdvice = false;
        /// <summary>
        /// Read only when MenuIdList or SpotMenuIdList is assigned. While it is true, those setters
        /// leave the list without the extra "0".
        /// </summary>
        [Description("是否是订单交易")]
        private bool isFixOrder = false;
        /// <summary>
        /// Takes effect only together with isAdvice, where it removes the orders of advice funds in
        /// both filters.
        /// </summary>
        [Description("是否是投资决策")]
        private bool isAdviceDecide = false;
        /// <summary>
        /// Pending mode. It hides the status and summary radio buttons, restricts spot rows to
        /// showStatus, and shows strEntrustStatus instead of PlanVis after the next GetCacheView.
        /// </summary>
        [Description("是否显示挂单相关字段")]
        private bool isPendingFieldShow = false;
        /// <summary>
        /// 是否显示查询按钮
        /// </summary>
        private bool isCommonShowBtnQuery = false;
        /// <summary>
        /// 是否显示改单按钮
        /// </summary>
        private bool isCommonShowBtnChange = true;
        /// <summary>
        /// 是否显示一键改单按钮
        /// </summary>
        private bool isCommonShowBtnChangeOne = false;
        /// <summary>
        /// 是否显示撤单按钮
        /// </summary>
        private bool isCommonShowBtnCancel = true;
        /// <summary>
        /// 是否显示撤销全部按钮
        /// </summary>
        private bool isCommonShowBtnCancelAll = true;
        /// <summary>
        /// 是否显示条件撤单按钮
        /// </summary>
        private bool isCommonShowBtnCondition = true;
        /// <summary>
        /// 是否显示筛选面板
        /// </summary>
        private bool isCommonShowPnlFilter = true;
        /// <summary>
        /// 是否显示汇总面板
        /// </summary>
        private bool isCommonShowPnlSum = true;
        /// <summary>
        /// Compared with each spot order's InsId in EntrustCacheFilter. The default Ignore keeps
        /// orders with and without an instruction.
        /// </summary>
        private InsFilter _insFilter = InsFilter.Ignore;
        /// <summary>
        /// Compared with the order's SchemeCode in EntrustCacheFilter. Whether it equals
        /// StrategyOnly is also passed to the query and condition-cancel dialogs.
        /// </summary>
        private StrategyFilter _strategyFilter = StrategyFilter.Ignore;
        /// <summary>
        /// The default -1 means no asset filter. Both cache filters act only on values above 0.
        /// </summary>
        private int filterByAsset = -1;
        private int filterByCombi = -1;
        /// <summary>
        /// Backing delegate for NoMoreTipChangedEvent. It is raised when the canceller reports a
        /// change and by the two change dialogs, with the type "清单改单".
        /// </summary>
        private NoMoreTipChangedHandler _noMoreTipChanged;
        /// <summary>
        /// A nonzero value limits the spot list to orders of that one instruction id.
        /// </summary>
        private int _insId;
        /// <summary>
        /// Empty means no scheme filter. It is set through ShcemeCode or AsynInitStrategyEntrust
        /// and is also handed to the conditional cancel.
        /// </summary>
        private string _shcemeCode = string.Empty;
        /// <summary>
        /// Query-dialog conditions. They are set by btnRightQuery_Click and cleared by
        /// ResetSelectCondiction, and an empty string means no condition.
        /// </summary>
        private string _reportCode = string.Empty;
        /// <summary>
        /// 0 means no market condition. Unlike the other query fields, it is checked in
        /// EntrustCacheFilter, not in gvEntrust_CustomRowFilter.
        /// </summary>
        private int _marketNo;
        /// <summary>
        /// Comma-separated codes. They are matched as whole items by wrapping both sides in commas.
        /// </summary>
        private string _entrustDirect = string.Empty;
        private string _status = string.Empty;
        /// <summary>
        /// A single space means no price-type condition.
        /// </summary>
        private char _pricetype = ' ';
        private EntrustSumMode _sumMode = EntrustSumMode.None;
        /// <summary>
        /// Mirrors the selected tab. Each tab handler updates it.
        /// </summary>
        private EntustStatusFilter _statusFilter;
        #endregion

        #region 过滤条件

        /// <summary>
        /// 指令过滤方式：不过滤，仅显示有指令的委托，仅显示无指令的委托
        /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        [Description("指令过滤方式：不过滤，仅显示有指令的委托，仅显示无指令的委托")]
        public InsFilter InsFilter
        {
            get { return _insFilter; }
            // Stored only. EntrustCacheFilter reads the field each time it evaluates an order.
            set { _insFilter = value; }
        }

        /// <summary>
        /// 策略过滤方式：不过滤，仅显示策略下达的委托，仅显示非策略下达的委托
        /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        [Description("策略过滤方式：不过滤，仅显示策略下达的委托，仅显示非策略下达的委托")]
        public StrategyFilter StrategyFilter
        {
            get { return _strategyFilter; }
            set { _strategyFilter = value; }
        }

        /// <summary>
        /// 提示更多更改提示点击事件
        /// </summary>
        public event NoMoreTipChangedHandler NoMoreTipChangedEvent
        {
            add
            {
                // Plain multicast delegate. Handlers added twice are called twice.
                _noMoreTipChanged += value;
            }
            remove
            {
                _noMoreTipChanged -= value;
            }
        }

        /// <summary>
        /// 一键改单
        /// </summary>
        [Description("一键改单事件")]
        [Browsable(true)]
        public event OneChangeClick OneChangedClick
        {
            add
            {
                // Handlers run in btnChangeOne_Click before the selected rows are examined.
                _oneChangeClick += value;
            }
            remove
            {
                _oneChangeClick -= value;
            }
        }
        /// <summary>
        /// 按照下单板所选的单元进行过滤
        /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        [Description("按照下单板所选的单元进行过滤")]
        public int FilterByAsset
        {
            get { return filterByAsset; }
            // Stored only. Both cache filters compare it with each order's AssetId.
            set { filterByAsset = value; }
        }
        /// <summary>
        /// 按照下单板所选的组合进行过滤
        /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        [Description("按照下单板所选的组合进行过滤")]
        public int FilterByCombi
        {
            get { return filterByCombi; }
            // Stored only. Both cache filters compare it with each order's CombiId.
            set { filterByCombi = value; }
        } 
        #endregion

        /// <summary>
        /// 是否按双击撤单
        /// </summary>
        public bool DoubleCancelOrder
        {
            get { return _isDoubleCancelOrder; }
            // Read by gcEntrust_DoubleClick before it tests where the click landed.
            set { _isDoubleCancelOrder = value; }
        }

        /// <summary>
        /// 是否按百分比改单
        /// </summary>
        public bool IsPercentChangePrice
        {
            get { return _isPercentChangePrice; }
            // Passed unchanged to ChangedOrderDialog by btnChangeOne_Click.
            set { _isPercentChangePrice = value; }
        }

        /// <summary>
        /// 撤单前是否需要确认
        /// </summary>
        public bool BeforeCancelOrder
        {
            get { return _isBeforeCanceOrder; }
            // Copied into the canceller's isShowConfirm on every cancel, cancel-all and
            // conditional cancel.
            set { _isBeforeCanceOrder = value; }
        }

        /// <summary>
        /// 撤单成功后是否需要提示
        /// </summary>
        public bool SuccessCanceOrderNeedTips
        {
            get { return _successCanceOrderNeedTips; }
            // Copied into the canceller's isShowTip on every cancel call.
            set { _successCanceOrderNeedTips = value; }
        }

        /// <summary>
        /// 改单成功后是否需要提示
        /// </summary>
        public bool SuccessChangeOrderNeedTips
        {
            get { return _successChangeOrderNeedTips; }
            // Handed to both change dialogs as their initial tip option. It is overwritten when a
            // dialog returns a different choice and a NoMoreTipChangedEvent listener exists.
            set { _successChangeOrderNeedTips = value; }
        }

        #region 委托面板的市场编号

        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        [Description("获取或设置委托面板的市场编号，多个市场编号以逗号隔开，如1,2表示上交所和深交所")]
        public string MarketNoList
        {
            get { return _marketNoList; }
            // EntrustCacheFilter trims each entry, and an empty or blank list disables the
            // market-list check. The value is also passed to the condition-cancel dialog.
            set { _marketNoList = value; }
        }

        #endregion

        #region 属性

        /// <summary>
        /// 获取或设置加载数据过滤 菜单编号
        /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        [Description("获取或设置加载数据过滤 菜单编号")]
        public string MenuIdList
        {
            get { return _menuIdList; }
            set
            {
                // Items are compared with TradeInterfaceType.ToString() in both filters. The
                // filters themselves do not trim, so "3, 5" yields " 5", which matches no
                // interface type.
                _menuIdList = value;

                if (!IsFixOrder)
                {
                    // Menu id "0" is always appended unless IsFixOrder is set. For example, "3,5"
                    // becomes "3,5,0". The check runs when the value is assigned, so IsFixOrder
                    // must be set before MenuIdList for it to take effect.
                    if (_menuIdList.Split(',').Contains("0") == false)
                    {
                        _menuIdList += ",0";
                    }
                }

            }
        }

        /// <summary>
        /// 沪深 获取或设置加载数据过滤 菜单编号
        /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        [Description("沪深 获取或设置加载数据过滤 菜单编号")]
        public string SpotMenuIdList
        {
            get { return _spotmenuIdList; }
            set
            {
                // Stored together with the same "0" rule. The cache filters and dialogs in this
                // class read _menuIdList.
                _spotmenuIdList = value;

                if (!IsFixOrder)
                {
                    // Same rule as MenuIdList: "0" is appended unless IsFixOrder was already true
                    // at assignment time.
                    if (_spotmenuIdList.Split(',').Contains("0") == false)
                    {
                        _spotmenuIdList += ",0";
                    }
                }
            }
        }

        /// <summary>
        /// 大宗 获取或设置加载数据过滤 菜单编号
        /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        [Description("大宗 获取或设置加载数据过滤 菜单编号")]
        public string BlockMenuIdList
        {
            get { return _blockmenuIdList; }
            set
            {
                // Stored as given. The "0" rule of the other two lists does not apply here.
                _blockmenuIdList = value;
            }
        }

        /// <summary>
        /// 获取或设置加载数据过滤 菜单编号
        /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        [Description("获取或设置加载数据过滤 菜单编号")]
        public string MenuId
        {
            get { return _menuId; }
            set { _menuId = value; }
        }

        /// <summary>
        /// 获取或设置委托面板的证券类别，多个类别以逗号隔开
        /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        [Description("获取或设置委托面板的证券类别，多个类别以逗号隔开")]
        public string SockTypeList
        {
            get { return _sockTypeList; }
            // Passed to the condition-cancel dialog as its security-type list.
            set { _sockTypeList = value; }
        }

        /// <summary>
        /// 动态绑定GridView名称
        /// </summary>
        [Description(" GridView名称，必须全局唯一。命名规则：模块名_表格名，不能出现文件名不支持的字符。如期货自由交易下的合约行情，命名为：FutureTrade_ContractQuote")]
        public string GridViewName
        {
            get { return gvEntrust.GridViewName; }
            set
            {
                // The name is assigned only on change, to avoid re-applying the grid layout
                // needlessly.
                if (gvEntrust.GridViewName != value)
                {
                    // GridViewName is handled entirely by gvEntrust. This property only avoids
                    // setting an unchanged value.
                    gvEntrust.GridViewName = value;
                }
            }
        }

        /// <summary>
        /// 表格头部横线颜色
        /// </summary>
        [Browsable(true)]
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        [Description("表格头部横线颜色")]
        [DefaultValue(typeof(Color), "255, 122, 1")]
        public Color GridHeaderLineColor
        {
            get
            {
                // The header colours and line flags pass straight through to gcEntrust, so they
                // also work in the designer.
                return gcEntrust.HeaderLineColor;
            }
            set
            {
                gcEntrust.HeaderLineColor = value;
            }
        }

        /// <summary>
        /// 表格头部两边渐变线条渐变颜色
        /// </summary>
        [Browsable(true)]
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        [Description("表格头部两边渐变线条渐变颜色")]
        [DefaultValue(typeof(Color), "228, 228, 228")]
        public Color GridHeaderLineColor2
        {
            get
            {
                return gcEntrust.HeaderLineColor2;
            }
            set
            {
                gcEntrust.HeaderLineColor2 = value;
            }
        }

        /// <summary>
        /// 是否显示指令序号字段
        /// </summary>
        public bool IsShowInsNo
        {
            get
            {
                return isShowInsNo;
            }
            set
            {
                isShowInsNo = value;
                // The column may not exist until the data is bound. GetCacheView applies this flag
                // again after binding.
                if (!FormHelper.IsDesignMode() && gvEntrust.Columns["InstructionNo"] != null)
                {
                    gvEntrust.Columns["InstructionNo"].Visible = isShowInsNo;
                }
            }
        }
        /// <summary>
        /// 是否显示委托金额字段
        /// </summary>
        public bool IsShowEntrustBalance
        {
            get
            {
                return isShowEntrustBalance;
            }
            set
            {
                // Follows the same pattern as IsShowInsNo: it is applied now if the column exists,
                // and again by GetCacheView after binding.
                isShowEntrustBalance = value;
                if (!FormHelper.IsDesignMode() && gvEntrust.Columns["EntrustBalance"] != null)
                {
                    gvEntrust.Columns["EntrustBalance"].Visible = isShowEntrustBalance;
                }
            }
        }

        [DefaultValue(false)]
        public bool IsAdvice
        {
            get { return isAdvice; }
            // Plain field. The cache filters read it on every evaluation.
            set { isAdvice = value; }
        }

        [DefaultValue(false)]
        public bool IsFixOrder
        {
            get { return isFixOrder; }
            set { isFixOrder = value; }
        }

        [DefaultValue(false)]
        public bool IsAdviceDecide
        {
            get { return isAdviceDecide; }
            set { isAdviceDecide = value; }
        }

        [DefaultValue(false)]
        public bool ShowPendingField
        {
            get { return isPendingFieldShow; }
            set
            {
                // Outside design mode, the radio buttons are shown or hidden at once by
                // isPengding. The strEntrustStatus/PlanVis column swap waits for the next
                // GetCacheView.
                isPendingFieldShow = value;
                if (!FormHelper.IsDesignMode())
                {
                    isPengding();
                }
            }
        }

        [Description("是否绘制表格头部横线")]
        public bool IsDrawHeaderLine
        {
            get
            {
                return gcEntrust.IsDrawHeaderLine;
            }
            set
            {
                gcEntrust.IsDrawHeaderLine = value;
            }
        }

        [Description("是否绘制表格头部两边渐变线条")]
        public bool IsDrawHeaderLine2
        {
            get
            {
                return gcEntrust.IsDrawHeaderLine2;
            }
            set
            {
                gcEntrust.IsDrawHeaderLine2 = value;
            }
        }

        [DefaultValue(false)]
        [Description("是否显示查询按钮"),Browsable(true)]
        public bool CommonShowBtnQuery
        {
            get { return isCommonShowBtnQuery; }
            set
            {
                // The query button, its panel, both query menu items and their separator all
                // follow this one flag.
                isCommonShowBtnQuery = value;
                btnQuery.Visible = isCommonShowBtnQuery;
                查询ToolStripMenuItem.Visible = isCommonShowBtnQuery;
                重置查询ToolStripMenuItem.Visible = isCommonShowBtnQuery;
                toolStripSeparator2.Visible = isCommonShowBtnQuery;
                oPnlQuery.Visible = isCommonShowBtnQuery;
            }
        }

        [DefaultValue(true)]
        [Description("是否显示改单按钮"), Browsable(true)]
        public bool CommonShowBtnChange
        {
            get { return isCommonShowBtnChange; }
            set
            {   
                // Both change buttons, their menu items and their shared panel follow this flag.
                // The one-click change has its own flag.
                isCommonShowBtnChange = value;
                btnChange.Visible = isCommonShowBtnChange;
                改单ToolStripMenuItem.Visible = isCommonShowBtnChange;
                btnQuoteChange.Visible = isCommonShowBtnChange;
                盘口价改单ToolStripMenuItem.Visible = isCommonShowBtnChange;
                opnlChange.Visible = isCommonShowBtnChange;
            }
        }

        [DefaultValue(false)]
        [Description("是否显示一键改单按钮"), Browsable(true)]
        public bool CommonShowBtnChangeOne
        {
            get { return isCommonShowBtnChangeOne; }
            // Stored only. Init applies it to the button, its panel and its menu item during Load,
            // so it must be set before the panel loads.
            set { isCommonShowBtnChangeOne = value; }
        }

        [DefaultValue(true)]
        [Description("是否显示撤单按钮"), Browsable(true)]
        public bool CommonShowBtnCancel
        {
            get { return isCommonShowBtnCancel; }
            set
            {
                isCommonShowBtnCancel = value;
                // The single-cancel button sits in opnlCancelAll. Hiding it hides that panel.
                btnCancel.Visible = isCommonShowBtnCancel;
                撤单ToolStripMenuItem.Visible = isCommonShowBtnCancel;
                opnlCancelAll.Visible = isCommonShowBtnCancel;
            }
        }


        [DefaultValue(true)]
        [Description("是否显示撤销全部按钮"), Browsable(true)]
        public bool CommonShowBtnCancelAll
        {
            get { return isCommonShowBtnCancelAll; }
            set
            {
                isCommonShowBtnCancelAll = value;
                // The cancel-all button sits in opnlCancel. Hiding it hides that panel.
                btnCancelAll.Visible = isCommonShowBtnCancelAll;
                全部撤单ToolStripMenuItem.Visible = isCommonShowBtnCancelAll;
                opnlCancel.Visible = isCommonShowBtnCancelAll;
            }
        }

        [DefaultValue(true)]
        [Description("是否显示条件撤单按钮"), Browsable(true)]
        public bool CommonShowBtnCondition
        {
            get { return isCommonShowBtnCondition; }
            set
            {
                // The button, its menu item and its panel are shown or hidden together.
                isCommonShowBtnCondition = value;
                btnCondition.Visible = isCommonShowBtnCondition;
                条件撤单ToolStripMenuItem.Visible = isCommonShowBtnCondition;
                opnlCondition.Visible = isCommonShowBtnCondition;
                // The cancel-all button's corner style depends on whether the condition button is
                // shown after it.
                if (btnCondition.Visible)
                {
                    btnCancelAll.RadioStyle = RadioStyle.RadioE_YellowAngle;
                }
                else
                {
                    btnCancelAll.RadioStyle = RadioStyle.RadioF_YellowAngle;
                }
            }
        }

        [DefaultValue(true)]
        [Description("是否显示过滤筛选面板"), Browsable(true)]
        public bool CommonShowPnlFilter
        {
            get { return isCommonShowPnlFilter; }
            set
            {
                // pnlStatus holds the five status tabs and their separator.
                isCommonShowPnlFilter = value;
                pnlStatus.Visible = isCommonShowPnlFilter;
            }
        }

        [DefaultValue(true)]
        [Description("是否显示汇总面板"), Browsable(true)]
        public bool CommonShowPnlSum
        {
            get { return isCommonShowPnlSum; }
            set
            {
                // pnlSum holds the summary and detail radio buttons.
                isCommonShowPnlSum = value;
                pnlSum.Visible = isCommonShowPnlSum;
            }
        }
        #endregion

        #region 委托板过滤条件

        /// <summary>
        /// 获取或设置证券代码
        /// </summary>
        [DefaultValue(0)]
        public int InsId
        {
            get
            {
                return _insId;
            }
            set
            {
                // 0 disables the instruction filter in EntrustCacheFilter.
                _insId = value;
            }
        }

        /// <summary>
        /// 获取或设置策略单编码
        /// </summary>
        /// <value>The schme code.</value>
        public string ShcemeCode
        {
            get
            {
                return _shcemeCode;
            }
            set
            {
                // Changing it here does not rebuild the view. AsynInitStrategyEntrust is the path
                // that also reloads.
                _shcemeCode = value;
            }
        }

        /// <summary>
        /// 获取或设置成交编号
        /// </summary>
        /// <value>The report code.</value>
        public string ReportCode
        {
            get
            {
                return _reportCode;
            }
            set
            {
                _reportCode = value;
            }
        }

        /// <summary>
        /// 获取或设置交易市场
        /// </summary>
        /// <value>The market no.</value>
        public int MarketNo
        {
            get
            {
                return _marketNo;
            }
            set
            {
                // The query dialog writes the backing field directly, and ResetSelectCondiction
                // sets it back to 0.
                _marketNo = value;
            }
        }

        /// <summary>
        /// 获取或设置买卖方向
        /// </summary>
        /// <value>The entrust direct.</value>
        public string EntrustDirect
        {
            get
            {
                return _entrustDirect;
            }
            set
            {
                _entrustDirect = value;
            }
        }

        /// <summary>
        /// 获取或设置委托状态
        /// </summary>
        /// <value>The status.</value>
        public string Status
        {
            get
            {
                return _status;
            }
            set
            {
                _status = value;
            }
        }

        /// <summary>
        /// 价格方式
        /// </summary>
        [DefaultValue(' ')]
        public char PriceType
        {
            get
            {
                return _pricetype;
            }
            set
            {
            }
        }

        /// <summary>
        /// 委托汇总方式
        /// </summary>
        public EntrustSumMode SumMode
        {
            get
            {
                return _sumMode;
            }
            set
            {
                // Written by rbtSum_CheckedChanged: None in detail mode, StockAndEntrustDirection
                // in summary mode.
                _sumMode = value;
            }
        }

        /// <summary>
        /// 委托状态
        /// </summary>
        public EntustStatusFilter StatusFilter
        {
            get
            {
                return _statusFilter;
            }
            set
            {
                // The tab handlers write the backing field directly, so reading this property
                // gives the current tab.
                _statusFilter = value;
            }
        }

        #endregion
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public SpotSingleEntrustPanel()
        {
            // The presenter and skin name exist only at runtime. Members that use them must not
            // run in design mode.
            if (!FormHelper.IsDesignMode())
            {
                // The presenter receives this panel as its view. Its progress and error callbacks
                // come back through the explicit interface members at the end of the class.
                this._entrustPresenter = new AllEntrustPresenter(this);
                // Remembered so that OnVisibleChanged can detect a skin switch made while the
                // panel was hidden.
                SkinName = OSkinManager.SkinName;
            }
            // These are the statuses allowed when ShowPendingField is on. They are filled before
            // InitializeComponent, so designer-set properties already see them.
            showStatus.Add('1');
            showStatus.Add('2');
            showStatus.Add('3');
            showStatus.Add('4');
            showStatus.Add('6');
            showStatus.Add('a');
            // InitializeComponent checks rbtAll and rbtNoSum before their handlers are attached,
            // so no tab or summary handler runs for the initial state.
            InitializeComponent();

            if (!FormHelper.IsDesignMode())
            {
                // Registration lets skin changes reach the panel while it is visible. A change
                // made while it is hidden is applied in OnVisibleChanged.
                SkinRegisterControl.Instance.Register(this);
            }
        }

        /// <summary>
        /// 换肤
        /// </summary>
        public void ChangeSkin()
        {
            SkinRegisterControl.ChangeSkin(this);
        }
        #endregion 构造函数
        #region 方法

        protected override void OnVisibleChanged(EventArgs e)
        {
            // The base call comes first, so the visibility-based auto-run registration sees the
            // new state before the extra work below.
            base.OnVisibleChanged(e);

            if (FormHelper.IsDesignMode())
            {
                return;
            }

            if (this.Visible)
            {
                // The grid is refreshed at once on becoming visible. A skin changed while the
                // panel was hidden is applied now.
                this.RunHandlerNow(RefreshView);

                if (SkinName != OSkinManager.SkinName)
                {
                    ChangeSkin();
                    // The new name is stored only after applying it, so the same skin is not
                    // applied again on the next show.
                    SkinName = OSkinManager.SkinName;
                }
            }
        }

        private void SpotEntrustPanel_Load(object sender, EventArgs e)
        {
            // Init needs GContext and the caches, which are not available in the designer.
            if (FormHelper.IsDesignMode())
            {
                return;
            }

            // Load fires once per control. Init relies on this because it appends to cancelStatus.
            Init();
        }

        private void Init()
        {
            _h5Service = GContext.Get<IQuotationService>();
            // The grid's own filter panel is never shown. Rows are filtered by the cache
            // predicates and by gvEntrust_CustomRowFilter.
            gvEntrust.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;

            // Init adds to cancelStatus without clearing it first, so it is expected to run once,
            // from Load.
            cancelStatus.Add('5');            
            cancelStatus.Add('7');
            cancelStatus.Add('8');
            cancelStatus.Add('9');
            // The one-click change flag is applied here rather than in its setter, so its value at
            // Load decides the visibility.
            btnChangeOne.Visible = isCommonShowBtnChangeOne;
            一键改单ToolStripMenuItem.Visible = isCommonShowBtnChangeOne;
            opnlChangeOne.Visible = isCommonShowBtnChangeOne;

            // The periodic refresh is registered to run while the panel is visible, with an
            // interval of 1000.
            this.RegisterVisibleAutoRunHandler(RefreshView, 1000, true);
        }

        /// <summary>
        /// 动态绑定数据源列名
        /// </summary>
        public void GetColumsName()
        {
            // The view is rebuilt first, so the columns exist before their visibility is set
            // below.
            GetCacheView();
            if (_entrustCacheView != null)
            {
                // An empty list is bound while a cache view exists, so the view can fill it.
                gcEntrust.DataSource = new List<ISpotMergeEntrustEntity>();
            }

            if (gvEntrust.Columns["InstructionNo"] != null)
            {
                gvEntrust.Columns["InstructionNo"].Visible = isShowInsNo;
            }
        }

        private void GetCacheView()
        {
            // Detail mode builds a fresh cache view. Summary mode only releases the existing one.
            if (rbtNoSum.Checked)
            {
                GetEntrustEntity();
            }
            else
            {
                DisposeEntrustCacheView();
            }
            // The column flags are reapplied after each rebuild, since a rebuild clears or
            // recreates the columns.
            if (gvEntrust.Columns["InstructionNo"] != null)
            {
                gvEntrust.Columns["InstructionNo"].Visible = isShowInsNo;
            }
            if (gvEntrust.Columns["EntrustBalance"] != null)
            {
                gvEntrust.Columns["EntrustBalance"].Visible = isShowEntrustBalance;
            }
            if (gvEntrust.Columns["strEntrustStatus"] != null)
            {
                gvEntrust.Columns["strEntrustStatus"].Visible = isPendingFieldShow;
            }
            if (gvEntrust.Columns["PlanVis"] != null)
            {
                gvEntrust.Columns["PlanVis"].Visible = !isPendingFieldShow;
            }
            // The status separator stays hidden in every mode, as isPengding also ensures.
            oSeparateLabel.Visible = false;
            // The grid is refreshed immediately rather than on the next periodic tick.
            this.RunHandlerNow(RefreshView);
        }

        /// <summary>
        /// 获得大宗过滤条件委托
        /// </summary>
        /// <returns></returns>
        private Dictionary<string, Predicate<BlockMergeEntrustEntity>> GetCacheViewFilterDic()
        {
            // Each block predicate pairs the shared block filter with a status word. The words
            // equal the tab captions set in InitializeComponent, and the keys match those of the
            // spot dictionary in GetEntrustEntity.
            var dic = new Dictionary<string, Predicate<BlockMergeEntrustEntity>>
                {
                    {rbtAll.Text, param => BlockEntrustCacheFilter(param.BaseCacheItem) && BlockStatusFilter("全部", param.BaseCacheItem)},
                    {rbtUnfinish.Text, param => BlockEntrustCacheFilter(param.BaseCacheItem) && BlockStatusFilter("未成",  param.BaseCacheItem)},
                    {rbtFinish.Text, param => BlockEntrustCacheFilter(param.BaseCacheItem) && BlockStatusFilter("已成",  param.BaseCacheItem)},
                    {rbtCancel.Text, param => BlockEntrustCacheFilter(param.BaseCacheItem) && BlockStatusFilter("已撤",  param.BaseCacheItem)},
                    {rbtAbolish.Text, param => BlockEntrustCacheFilter(param.BaseCacheItem) && BlockStatusFilter("废单",  param.BaseCacheItem)},
                };
            return dic;
        }

        /// <summary>
        /// 大宗过滤条件
        /// </summary>
        /// <param name="cache"></param>
        /// <returns></returns>
        private bool BlockEntrustCacheFilter(IBulkEntrustCache cache)
        {
            // A missing cache item is rejected instead of being dereferenced.
            if (null == cache)
            {
                return false ;
            }

            // With common trade rights on (and not in advice mode), visibility follows the
            // asset/combination rights. Otherwise only the current operator's own orders are
            // shown, unless in advice mode.
            if (CommFunc.OpenTradeCommonRights() && !isAdvice)
            {
                // Common rights make visibility depend on the asset and combination pair, whoever
                // placed the order.
                if (CommFunc.IsAssetCombiRightAvailable(cache.AssetId, cache.CombiId) == false)
                    return false;
            }
            else
            {
                // Without common rights and outside advice mode, only orders placed by the
                // logged-in operator pass.
                if (!isAdvice && cache.OperatorNo != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
                    return false;
            }

            // Block orders outside entrustPanelShownStatus are dropped before any other check.
            if (!entrustPanelShownStatus.Contains(cache.EntrustStatus))
            {
                return false;
            }
            if (isAdvice)
            {
                #region 增加预算监控相关的数据处理
                // Same advice-fund exclusion as in the spot filter.
                if (isAdviceDecide && CommFunc.IsAdviceFund(cache.FundId))
                {
                    return false;
                }
                #endregion
                // Block advice is always matched by batch serial number. When the menu list is
                // empty, any interface type is accepted.
                IAdviseCache advise = GContext.Get<IClientCacheReader>().Advise.Find(p =>
                {
                    // The advice is matched by batch serial number first. The menu check below
                    // only narrows which advice items qualify.
                    if (p.BatchSerialNo == cache.BatchSerialNo)
                    {
                        if (!string.IsNullOrEmpty(_menuIdList))
                        {
                            return _menuIdList.Split(',').Contains(p.TradeInterfaceType.ToString());
                        }
                        return true;
                    }
                    return false;
                });
                //增加判断投资建议的菜单编号
                if (advise == null || advise.IsNull() || (advise.DirectOperator != GContext.Get<IAppSession>().OperatorInfo.OperatorNo))
                {
                    return false;
                }
            }
            // Asset and combination filters apply only for values above 0. The default -1, or 0,
            // means no filter.
            if (filterByAsset > 0 && filterByAsset != cache.AssetId)
            {
                return false;
            }
            if (filterByCombi > 0 && filterByCombi != cache.CombiId)
            {
                return false;
            }
            //增加判断菜单编号
            List<string> menuTypelist = _menuIdList.Split(',').ToList();
            // There is no empty-list branch here. An empty _menuIdList splits to a single "" item,
            // which matches no interface type. Example: "3,5,0" keeps block orders whose
            // TradeInterfaceType is 3, 5 or 0.
            if (!menuTypelist.Contains(cache.TradeInterfaceType.ToString()))
            {
                return false;
            }

            return true;
        }

        /// <summary>
         /// 大宗未成交过滤条件
         /// </summary>
         /// <param name="FilterStatus"></param>
         /// <param name="cache"></param>
         /// <returns></returns>
        private bool BlockStatusFilter(string FilterStatus, IBulkEntrustCache cache)
        {
            if (null == cache)
            {
                return false;
            }
            // Statuses in CNS_UnShowEntrustStatus are rejected before the tab switch, even for
            // "全部". A FilterStatus value not listed in the switch returns false.
            if (CNS_UnShowEntrustStatus.Contains(cache.EntrustStatus))
            {
                return false;
            }
            // Example: status '8' fails on the "未成" tab because UnDealStatus has no '8'. On "全部"
            // it passes, since '8' is not in CNS_UnShowEntrustStatus.
            switch (FilterStatus)
            {
                case "全部":
                    return true;
                case "未成":
                    return UnDealStatus.Contains(cache.EntrustStatus);
                case "已成":
                    return DealStatus.Contains(cache.EntrustStatus);
                case "废单":
                    return AbandonStatus.Contains(cache.EntrustStatus);
                case "已部":
                    // BlockStatusFilter also handles "已部", but none of the tab captions is that
                    // word.
                    return PartStatus.Contains(cache.EntrustStatus);
                case "已撤":
                    return Canceled.Contains(cache.EntrustStatus);
            }
            return false;
        }
        /// <summary>
        /// 委托过滤条件
        /// </summary>
        /// <param name="cache"></param>
        /// <returns></returns>
        private bool EntrustCacheFilter(ISpotEntrustCache cache)
        {
            // The spot filter applies the asset/combination right check whenever common rights are
            // on, including in advice mode. The block filter above skips it in advice mode.
            if (CommFunc.OpenTradeCommonRights())
            {
                if (CommFunc.IsAssetCombiRightAvailable(cache.AssetId, cache.CombiId) == false)
                    return false;
            }
            else
            {
                // Without common rights, outside advice mode, only the logged-in operator's own
                // orders pass.
                if (!isAdvice && cache.OperatorNo != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
                    return false;
            }
            // Status '0' is never shown in the spot list.
            if (cache.EntrustStatus == '0')
                return false;

            //增加判断菜单编号
            List<string> menuTypelist = _menuIdList.Split(',').ToList();
            // Uses the same menu rule as the block filter: an empty _menuIdList matches nothing,
            // and items are compared untrimmed.
            if (!menuTypelist.Contains(cache.TradeInterfaceType.ToString()))
            {
                return false;
            }


            // InsFilter: NonInsOnly keeps orders with InsId 0, InsOnly keeps orders with a nonzero
            // InsId, and Ignore skips both checks.
            if (_insFilter == InsFilter.NonInsOnly && cache.InsId != 0)
            {
                return false;
            }
            if (_insFilter == InsFilter.InsOnly && cache.InsId == 0)
            {
                return false;
            }
            //过滤指令
            if (_insId != 0 && _insId != cache.InsId)
            {
                // 0 disables the instruction filter, so _insId only narrows the list when it is
                // set.
                return false;
            }
            //一键改单(条件改单)
            if (_arbitrageId != 0 && _arbitrageId != cache.ArbitrageSerialNo)
            {
                // A nonzero arbitrage id narrows the list to one one-click or conditional change
                // group.
                return false;
            }
            if (_strategyFilter == StrategyFilter.NonStrategyOnly && string.IsNullOrWhiteSpace(cache.SchemeCode) == false)
            {
                return false;
            }
            if (_strategyFilter == StrategyFilter.StrategyOnly && string.IsNullOrWhiteSpace(cache.SchemeCode))
            {
                return false;
            }
            // In StrategyOnly mode, nothing is shown until a scheme code has been set on the
            // panel.
            if (_strategyFilter == StrategyFilter.StrategyOnly && string.IsNullOrWhiteSpace(_shcemeCode))
            {
                return false;
            }
            // When pending fields are shown, only the statuses in showStatus pass
            // ('1','2','3','4','6','a').
            if (isPendingFieldShow && !showStatus.Contains(cache.EntrustStatus))
            {
                return false;
            }
            // A non-empty scheme code must match the order's SchemeCode exactly. Whitespace is not
            // trimmed.
            if (_shcemeCode != "" && _shcemeCode != cache.SchemeCode)
            {
                return false;
            }
            // The query dialog's market is applied here, inside the cache predicate, rather than
            // in gvEntrust_CustomRowFilter.
            if (_marketNo != 0 && _marketNo != cache.MarketNo)
            {
                return false;
            }
            if (!string.IsNullOrWhiteSpace(_marketNoList))
            {
                // Entries are trimmed before comparing, so "1, 2" matches markets 1 and 2.
                if (!_marketNoList.Split(',').Select(m => m.Trim()).Contains(cache.MarketNo.ToString()))
                {
                    return false;
                }
            }
            if (isAdvice)
            {
                #region 增加预算监控相关的数据处理
                // In advice-decide mode, orders of advice funds are excluded before the advice
                // lookup.
                if (isAdviceDecide && CommFunc.IsAdviceFund(cache.FundId))
                {
                    return false;
                }
                #endregion
                IAdviseCache advise;
                // A positive numeric SchemeCode selects the advice by scheme serial number.
                // Otherwise the advice is found by batch serial number, limited to the menu ids.
                // SchemeCode must parse as an int whenever it is not blank.
                if (!string.IsNullOrEmpty(cache.SchemeCode.Trim())&&Convert.ToInt32(cache.SchemeCode) > 0)
                {
                    // The order's SchemeCode is converted again for every advice item the search
                    // visits.
                    advise = GContext.Get<IClientCacheReader>().Advise.Find(p => { return p.SchemeSerialNo == Convert.ToInt32(cache.SchemeCode); });
                }
                else
                {
                    advise = GContext.Get<IClientCacheReader>().Advise.Find(p =>
                    {
                        if (p.BatchSerialNo == cache.BatchSerialNo)
                        {
                            if (!string.IsNullOrEmpty(_menuIdList))
                            {
                                // Inside the batch match, an empty _menuIdList accepts any
                                // interface type, unlike the menu check earlier in this method.
                                return _menuIdList.Split(',').Contains(p.TradeInterfaceType.ToString());
                            }
                            return true;
                        }
                        return false;
                    });
                }
                //增加判断投资建议的菜单编号
                if (advise == null || advise.IsNull() || (advise.DirectOperator != GContext.Get<IAppSession>().OperatorInfo.OperatorNo))
                {
                    return false;
                }
            }
            // Values of 0 or below disable these filters, as in the block filter.
            if (filterByAsset > 0 && filterByAsset != cache.AssetId)
            {
                return false;
            }
            if (filterByCombi > 0 && filterByCombi != cache.CombiId)
            {
                return false;
            }
            // In summary mode the status must also fall in the panel's shown set. In detail mode
            // the tab predicate does the status filtering, so this step accepts the row.
            if (rbtSum.Checked)
            {
                // A status outside filterStatus's list falls through to the final false.
                if (filterStatus(cache))
                {
                    return true;
                }
            }
            else
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 状态过滤
        /// </summary>
        /// <param name="cache"></param>
        /// <returns></returns>
        private bool filterStatus(ISpotEntrustCache cache)
        {
            // This is the same set as entrustPanelShownStatus. Keep the two lists in step.
            char[] condition = new char[] { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a' };
            // Linear scan over ten codes. Any other code, including '0', returns false.
            foreach (var item in condition)
            {
                if (cache.EntrustStatus == item)
                {
                    return true;
                }
            }
            return false;
        }

        private bool matchFunc(string type, ISpotEntrustCache cache)
        {
            char[] condition = null;
            // Each tab caption maps to a fixed list of spot status codes. The caption passed in
            // must be one of the five tab texts.
            if (type == rbtAll.Text)
            {
                // Example: status '8' passes the "全部" tab and fails the other four, so partly
                // filled spot orders appear only under "全部".
                condition = new char[] { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a' };
            }
            else if (type == rbtUnfinish.Text)
            {
                // This spot list has no 'a', while the block list UnDealStatus includes 'a'. The
                // same tab therefore shows different codes for the two kinds of order.
                condition = new char[] { '1', '2', '3', '4', '6' };
            }
            else if (type == rbtCancel.Text)
            {
                condition = new char[] { '9' };
            }
            else if (type == rbtFinish.Text)
            {
                condition = new char[] { '7' };
            }
            else if (type == rbtAbolish.Text)
            {
                condition = new char[] { '5' };
            }

            foreach (var item in condition)
            {
                if (cache.EntrustStatus == item)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// This is the handler registered in Init for the periodic refresh and passed to
        /// RunHandlerNow for immediate refreshes.
        /// </summary>
        [AutoRunGroup(BRITEREX.TaskWF.AutoRunGroup.High)]
        public void RefreshView()
        {
            // RefreshData re-reads the bound list and runs gvEntrust_CustomRowFilter again for
            // each row.
            gvEntrust.RefreshData();
        }

        public void RefreshNow()
        {
            RunHandlerNow(RefreshView);
        }

        /// <summary>
        /// 证券信息变化触发委托表重新加载缓存数据，重新排序
        /// </summary>
        public void ReLoadEntrustCache()
        {
            // In summary mode the view is null and nothing is reloaded.
            if (_entrustCacheView != null)
            {
                _entrustCacheView.RefreshFromCache();
            }
        }

        /// <summary>
        /// 重新加载所有委托信息
        /// </summary>
        public void AsynInitAllEntrust()
        {
            // This reload rebuilds the view from the local caches. RefreshData is the method that
            // asks the presenter to reload from the server.
            GetCacheView();
            RunHandlerNow(() => this.RefreshView());
        }

        /// <summary>
        /// 异步加载某一委托信息
        /// </summary>
        public void AsynInitArbitrageIdEntrust(int arbitrageId)
        {
            // The view is rebuilt only when the id actually changes. Passing 0 clears the
            // arbitrage filter.
            if (_arbitrageId != arbitrageId)
            {
                // The id is stored before the rebuild so the first load of the new view already
                // filters by it.
                _arbitrageId = arbitrageId;
                GetCacheView();
                RunHandlerNow(() => this.RefreshView());
            }
        }

        /// <summary>
        /// 异步加载某一委托信息
        /// </summary>
        public void AsynInitStrategyEntrust(string schemeCode)
        {
            // The view is rebuilt only on change. The filter uses the new code on the next
            // refresh.
            if (ShcemeCode != schemeCode)
            {
                // The setter only stores the code. The rebuild below is what applies it at once.
                ShcemeCode = schemeCode;
                GetCacheView();
                RunHandlerNow(() => this.RefreshView());
            }
        }

        private void DealCursor(bool loading)
        {
            if (loading)
            {
                this.Cursor = Cursors.WaitCursor;
                return;
            }
            this.Cursor = Cursors.Default;
        }

        public void RefreshData()
        {
            // Delegates to the presenter, which is created only at runtime.
            _entrustPresenter.AsyncReloadFromServer();
        }

        /// <summary>
        /// Only rbtSum has this handler. The two radio buttons share pnlSum, so it also fires when
        /// rbtSum is unchecked by choosing rbtNoSum, and the branch reads rbtNoSum to tell the
        /// direction.
        /// </summary>
        private void rbtSum_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtNoSum.Checked)
            {
                SumMode = EntrustSumMode.None;
                SetEnable(true);

                // Columns are cleared so the detail and summary layouts never share column
                // definitions.
                gvEntrust.Columns.Clear();
                // GetEntrustEntity rebinds the grid, and the columns are recreated from the new
                // source after the clear above.
                GetEntrustEntity();
            }
            else
            {
                SumMode = EntrustSumMode.StockAndEntrustDirection;
                // In summary mode the buttons, tabs and context menu are disabled, because there
                // are no per-order rows to act on.
                SetEnable(false);

                gvEntrust.Columns.Clear();
                DisposeEntrustCacheView();
            }
            // A single refresh follows either branch.
            RunHandlerNow(RefreshView);
        }

        /// <summary>
        /// Summary mode disposes of the cache view and leaves it null. The tab handlers and
        /// ReLoadEntrustCache then do nothing until detail mode is chosen again.
        /// </summary>
        private void DisposeEntrustCacheView()
        {
            if(_entrustCacheView != null)
            {
                // The view is disposed before the reference is dropped, so each rebuild releases
                // the previous view.
                _entrustCacheView.Dispose();
                _entrustCacheView = null;
            }
        }

        private void GetEntrustEntity()
        {
            // Any previous view is released first, so only one view ever feeds gcEntrust.
            DisposeEntrustCacheView();
            // Newest batch first: a larger EntrustBatchNo sorts ahead (Less). Equal batch numbers
            // return Large, so the comparer never reports two rows as equal.
            _entrustCacheView = new MultiCacheViewController<ISpotMergeEntrustEntity>(gcEntrust, (param1, param2) =>
            {
                // Example: batch 12 against batch 10 returns Less, so the row of batch 12 is
                // placed first.
                if (param1.EntrustBatchNo > param2.EntrustBatchNo)
                {
                    return SortResult.Less;
                }

                return SortResult.Large;
            }, 1000, true);
            // New rows are inserted in reverse, so fresh orders appear at the top, matching the
            // descending batch order above.
            _entrustCacheView.InsertDataReverse = true;

            // The dictionary keys are the status radio buttons' Text values. The
            // rbt*_CheckedChanged handlers set DataMatchType to the same Text, so a key and its
            // button stay paired even if the caption changes.
            var dic = new Dictionary<string, Predicate<SpotMergeEntrustEntity>>
            {
                {rbtAll.Text, param => EntrustCacheFilter(param.BaseCacheItem) && matchFunc(rbtAll.Text, param.BaseCacheItem)},
                {rbtUnfinish.Text, param => EntrustCacheFilter(param.BaseCacheItem) && matchFunc(rbtUnfinish.Text, param.BaseCacheItem)},
                {rbtFinish.Text, param => EntrustCacheFilter(param.BaseCacheItem) && matchFunc(rbtFinish.Text, param.BaseCacheItem)},
                {rbtCancel.Text, param => EntrustCacheFilter(param.BaseCacheItem) && matchFunc(rbtCancel.Text, param.BaseCacheItem)},
                {rbtAbolish.Text, param => EntrustCacheFilter(param.BaseCacheItem) && matchFunc(rbtAbolish.Text, param.BaseCacheItem)},
            };
            // Spot and block orders feed the same grid. Both subscriptions must use the same set
            // of keys, or switching the status tab would show only one of the two sources.
            _entrustCacheView.CacheSubscribe(GContext.Get<IClientCacheReader>().SpotEntrust, dic);


            // Block predicates come from GetCacheViewFilterDic and use the same tab-caption keys
            // as the spot dictionary above.
            var blockdic=GetCacheViewFilterDic();
            // Block orders use their own status sets (UnDealStatus, DealStatus and so on) through
            // BlockStatusFilter, not matchFunc. One tab can therefore cover different codes for
            // spot and block rows.
            _entrustCacheView.CacheSubscribe(GContext.Get<IClientCacheReader>().BulkEntrust,blockdic);
         
           
            // Load only after both caches are subscribed, so the first fill already holds both
            // kinds of order.
            _entrustCacheView.CacheViewLoad();
        }

        public string MatchEvent(ISpotEntrustCache cache)
        {
            // Resources.Format2 receives the report code and the entrust direction, in that order.
            return String.Format(Resources.Format2, cache.ReportCode, cache.EntrustDirection);
        }

        /// <summary>
        /// Enables or disables the main action buttons, the five status tabs and the grid's context
        /// menu together.
        /// </summary>
        private void SetEnable(bool enabled)
        {
            btnCancel.Enabled = enabled;
            btnQuery.Enabled = enabled;
            btnChange.Enabled = enabled;
            btnCancelAll.Enabled = enabled;
            btnCondition.Enabled = enabled;
            rbtAll.Enabled = enabled;
            rbtUnfinish.Enabled = enabled;
            rbtFinish.Enabled = enabled;
            rbtCancel.Enabled = enabled;
            rbtAbolish.Enabled = enabled;
            context.Enabled = enabled;
            if (enabled)
            {
                // White tab text in detail mode. The designer starts pnlStatus with (221, 221,
                // 221), so the first return to detail mode changes the colour.
                this.pnlStatus.ForeColor = Color.FromArgb(255,255,255);
            }
            else
            {
                // Grey text marks the disabled tabs in summary mode.
                this.pnlStatus.ForeColor = Color.FromArgb(102, 102, 102);
            }
        }

        /// <summary>
        /// 撤销所有委托
        /// </summary>
        public void CancelAll()
        {
            // Passing null sender and arguments works because the handler reads neither of them.
            btnCancelAll_Click(null, null);
        }
        #endregion
        #region 方法

        #region 状态改变

        private void rbtAll_CheckedChanged(object sender, EventArgs e)
        {
            // The cache view is null in summary mode, so this tab switch is ignored there.
            if (rbtAll.Checked && _entrustCacheView != null)
            {
                // The tab caption selects the entry in both subscribed predicate dictionaries, the
                // spot one and the block one.
                _entrustCacheView.DataMatchType = rbtAll.Text;
                _statusFilter = EntustStatusFilter.全部;

                _entrustCacheView.RefreshGroupViewNow();        

                // Focus returns to the first row after refiltering, so a stale row handle is not
                // kept.
                gvEntrust.FocusedRowHandle = 0;
            }
        }

        private void rbtUnfinish_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtUnfinish.Checked && _entrustCacheView != null)
            {
                // Same steps as rbtAll_CheckedChanged with the "未成" caption. Only the handler of
                // the button that became checked does any work.
                _entrustCacheView.DataMatchType = rbtUnfinish.Text;
                _statusFilter = EntustStatusFilter.未成;

                _entrustCacheView.RefreshGroupViewNow();

                gvEntrust.FocusedRowHandle = 0;
            }
        }

        private void rbtFinish_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtFinish.Checked && _entrustCacheView != null)
            {
                // Selects the "已成" predicates: status '7' for spot orders and DealStatus for block
                // orders.
                _entrustCacheView.DataMatchType = rbtFinish.Text;
                _statusFilter = EntustStatusFilter.已成;

                _entrustCacheView.RefreshGroupViewNow();

                gvEntrust.FocusedRowHandle = 0;
            }
        }

        private void rbtCancel_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtCancel.Checked && _entrustCacheView != null)
            {
                // Selects the "已撤" predicates: status '9' for spot orders and Canceled for block
                // orders.
                _entrustCacheView.DataMatchType = rbtCancel.Text;
                _statusFilter = EntustStatusFilter.已撤;

                _entrustCacheView.RefreshGroupViewNow();

                gvEntrust.FocusedRowHandle = 0;
            }
        }

        private void rbtAbolish_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtAbolish.Checked && _entrustCacheView != null)
            {
                // Selects the "废单" predicates: status '5' for spot orders and AbandonStatus for
                // block orders.
                _entrustCacheView.DataMatchType = rbtAbolish.Text;
                _statusFilter = EntustStatusFilter.废单;

                _entrustCacheView.RefreshGroupViewNow();
                gvEntrust.FocusedRowHandle = 0;
            }
        }
        #endregion

        #region 条件查询，重置查询

        private void btnRightQuery_Click(object sender, EventArgs e)
        {
            // The dialog receives the panel's pending flag and whether StrategyOnly is active. The
            // menu list follows on the next line.
            QueryPending dialog = new QueryPending(isPendingFieldShow, false, _strategyFilter == StrategyFilter.StrategyOnly);
            dialog.MenuIdList = _menuIdList;
            if (dialog.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                // The conditions are kept in fields and read by gvEntrust_CustomRowFilter; a null
                // report code is stored as empty, meaning no code filter.
                _reportCode = dialog.ReportCode == null ? "" : dialog.ReportCode;
                _marketNo = dialog.MarketNo;
                _entrustDirect = dialog.EntrustDirection;
                _status = dialog.EntrustStatus;
                _pricetype = dialog.PriceType;
                // Only the row filter is reapplied. Nothing is fetched from the server.
                gvEntrust.RefreshData();
            }
            // The dialog is disposed whether it was confirmed or cancelled.
            dialog.Dispose();
        }

        private void ResetSelectCondiction()
        {
            // Clearing all five fields makes gvEntrust_CustomRowFilter pass every row again.
            _reportCode = String.Empty;
            _entrustDirect = String.Empty;
            _status = String.Empty;
            _marketNo = 0;
            _pricetype = ' ';
            gvEntrust.RefreshData();
        }
        #endregion

        #region 撤单

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Delete reaches this handler even when focus is inside the grid, because command keys
            // go up the chain of parent controls.
            switch (keyData)
            {
                // Delete cancels the selected rows, and the key is still passed on to the base
                // handler afterwards.
                case Keys.Delete:
                    btnCancel_Click(this, EventArgs.Empty);
                    break;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 撤单
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // This flag is passed to CancelSpotMergeOrder and tells a selected-row cancel apart
            // from a cancel-all.
            _isAllCancelOrder = false;
            // The row handles of the current selection. Only these rows are cancelled.
            List<int> cancelList = gvEntrust.GetSelectedRows().ToList();
            if (cancelList.Count == 0)
            {
                // With nothing selected, a tip is shown and no request is sent.
                OMsgBoxUtility.ShowTips(this.FindForm(), Resources.NotChoiceEntrust);
                return;
            }
            CancelOrder(cancelList);
        }


        /// <summary>
        /// 撤单，支持批量撤单
        /// </summary>
        /// <param name="cancelList"></param>
        private void CancelOrder(List<int> cancelList)
        {
            if (cancelList.Count > 0)
            {
                List<ISpotMergeEntrustEntity> list = new List<ISpotMergeEntrustEntity>();
                foreach (var item in cancelList)
                {
                    // Handles that yield no merged entity are skipped.
                    ISpotMergeEntrustEntity model = gvEntrust.GetRow(item) as ISpotMergeEntrustEntity;
                    if (null != model)
                    {
                        list.Add(model);
                    }

                }
                // The canceller is created once and its event is subscribed once. Creating it
                // again would stack duplicate NoMoreTip handlers.
                if (_cancelEntrust == null)
                {
                    _cancelEntrust = new MergeCancelOrder(this.FindForm());
                    _cancelEntrust.NoMoreTipChangedEvent += _cancelEntrust_NoMoreTipChangedEvent;
                }

                // The confirm and tip options are copied on every call, so changes to
                // BeforeCancelOrder or SuccessCanceOrderNeedTips take effect on the next cancel.
                _cancelEntrust.isShowConfirm = BeforeCancelOrder;
                _cancelEntrust.isShowTip = SuccessCanceOrderNeedTips;
                // The list can mix spot and block rows. Both go through the same call.
                _cancelEntrust.CancelSpotMergeOrder(list, _isAllCancelOrder);
            }
        }

        private void _cancelEntrust_NoMoreTipChangedEvent(string type, bool args)
        {
            // The event is forwarded only when the panel itself has subscribers.
            if (_noMoreTipChanged != null)
            {
                _noMoreTipChanged(type, args);
            }
        }

        private void btnCancelAll_Click(object sender, EventArgs e)

        {
            _isAllCancelOrder = true;
            List<int> cancelList = gvEntrust.GetSelectedRows().ToList();
            CancelAllEntrust();
        }

        private void CancelAllEntrust()
        {
            List<ISpotMergeEntrustEntity> list = new List<ISpotMergeEntrustEntity>();
            // Every data row currently in the grid is collected, which means all rows that pass
            // the active tab and filters. The selection is ignored.
            for (int i = 0; i < gvEntrust.DataRowCount; i++)
            {
                // Row handles 0 to DataRowCount-1 cover the data rows left after filtering, in
                // display order.
                ISpotMergeEntrustEntity model = gvEntrust.GetRow(i) as ISpotMergeEntrustEntity;
                if (null != model)
                {
                    list.Add(model);
                }
            }
            if (_cancelEntrust == null)
            {
                _cancelEntrust = new MergeCancelOrder(this.FindForm());
                _cancelEntrust.NoMoreTipChangedEvent += _cancelEntrust_NoMoreTipChangedEvent;
            }
            // As in CancelOrder, the options are copied on every call.
            _cancelEntrust.isShowConfirm = BeforeCancelOrder;
            _cancelEntrust.isShowTip = SuccessCanceOrderNeedTips;
            _cancelEntrust.CancelSpotMergeOrder(list, _isAllCancelOrder);
        }
        #endregion

        #region 查询
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // The toolbar query button opens the same dialog as the 查询 menu item.
            btnRightQuery_Click(sender, e);
        }
        #endregion

        #region 改单
        private void btnChange_Click(object sender, EventArgs e)
        {
            var gvEntru = gvEntrust;
            var rows = gvEntru.GetSelectedRows();
            // The check is on the row count, not on the selection. With no selection, every data
            // row is scanned instead.
            if (gvEntru.DataRowCount == 0)
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), Resources.NotChoiceEntrust);
                return;
            }

            int count = 0;
            // Example: two rows selected out of fifty gives count 2. No selection gives count 50.
            if (rows.Length > 0)
            {
                count = rows.Length;
            }
            else
            {
                count = gvEntru.DataRowCount;
            }

            List<EntrustChangeEntity> list = new List<EntrustChangeEntity>();
            for (int i = 0; i < count; i++)
            {
                ISpotMergeEntrustEntity model;
                if (rows.Length > 0)
                {
                    model = gvEntru.GetRow( rows[i]) as ISpotMergeEntrustEntity;
                }
                else
                {
                    model = gvEntru.GetRow( i) as ISpotMergeEntrustEntity;
                }

                if (null!=model)
                {
                    // Strategy (scheme) orders and block orders are skipped. Only statuses '3',
                    // '4' and '6' are looked up further.
                    if (model.SchemeNo.Trim().Length > 0 || model is BlockMergeEntrustEntity)
                    {
                        continue;
                    }
                    if (model.EntrustStatus == '3' || model.EntrustStatus == '4' || model.EntrustStatus == '6')
                    {
                        int type =GContext.Get<Cache.IClientCacheReader>().Stock.GetPK(model.StockCode, model.MarketNo, false).StockType;
                        string strType = type.ToString();
                        string BlockType = CommFunc.getBlockType(model.StockCode, model.MarketNo);
                        // A null result drops the row without a message. It is counted only in the
                        // final empty-list tip.
                        SpotEntrustEntity entrust = CommFunc.GetEntrustInfo(model.MarketNo.ToString(), strType, model.EntrustDirect.ToString(), BlockType);
                        if (null != entrust)
                        {
                            // Only block type "200" is kept in the business lookup key. Any other
                            // type is looked up with an empty string.
                            if ( BlockType != "200")
                            {
                                BlockType = "";
                            }
                            // The business record for market, platform, stock type, direction and
                            // block type decides through SupportModifyEntrust whether the order
                            // may be changed.
                            var cache = GContext.Get<IClientCacheReader>().SpotCommBusiness.GetPK(entrust.MarketNo,
                                entrust.TradePlatform, entrust.StockType, entrust.EntrustDirection, BlockType, false);
                            if (!cache.IsNull())
                            {
                                if (cache.SupportModifyEntrust)//以前开关数据开关，控制委托里的改单
                                {
                                    // Rows sharing an EntrustNo produce a single change entry.
                                    if (!list.Exists(p => p.EntrustId == model.EntrustNo))
                                    {
                                        list.Add(ChangeEntity(model));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The same combined tip is shown whether nothing was selected or every selected row
            // was skipped.
            if (list.Count <= 0)
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), Resources.NotChoiceEntrust + Resources.SelectedThanTip + Resources.NotSupportChangeOrder);
                return;
            }
            // The dialog gets the collected rows and the advice flag. Its tip option starts from
            // the panel's current setting.
            EntrustChangeDialog dialog = new EntrustChangeDialog(list, isAdvice, false, false);
            dialog.isGdShowTip = this._successChangeOrderNeedTips;
            dialog.ShowDialog(this.FindForm());
            // The "no more tips" choice is copied back and reported only when someone listens.
            if (dialog.isGdShowTip != this._successChangeOrderNeedTips && _noMoreTipChanged != null)
            {
                this._successChangeOrderNeedTips = dialog.isGdShowTip;
                _noMoreTipChanged("清单改单", _successChangeOrderNeedTips);
            }
            // Disposed after the tip choice has been read back.
            dialog.Dispose();
        }

        /// <summary>
        /// 改单行：合并行（现货委托）的改单数据
        /// </summary>
        private EntrustChangeEntity ChangeEntity(ISpotMergeEntrustEntity model)
        {
            // Old and new price, amount and price type start equal, and the protect price starts
            // at the entrust price. Price type '0' selects one price-mode text, any other value
            // the other. OldPriceType is the name looked up in the cache dictionary for the price
            // type.
            return new EntrustChangeEntity()
            {
                Selected = true,
                BatchSerialNo = model.EntrustBatchNo,
                EntrustId = model.EntrustNo,
                InsId = model.InsId,
                InsStockId = model.InsStockId,
                FundId = model.FundId,
                AssetId = model.AssetId,
                ComboId = model.ComboId,
                ReportCode = model.StockCode,
                StockName = model.StockName,
                EntrustDirect = model.EntrustDirect,
                MarketNo = model.MarketNo,
                PriceMode = model.PriceType == '0' ? Resources.AccordingBenchmarkPrice : Resources.AccordingToLimit,//当前价格类型
                EntrustPrice = model.EntrustPrice,
                OldEntrustAmount = model.EntrustNum,
                OldEntrustPrice = model.EntrustPrice,
                ProtectEntrustPrice = model.EntrustPrice,
                OldProtectEntrustPrice = model.EntrustPrice,
                DealAmount = model.DealNum,
                EntrustStatus = model.EntrustStatusName,
                StatusImage = model.EntrustStatus,
                EntrustTime = model.EntrustTime.ToString(),
                OldPriceTypeID = model.PriceType,
                PriceTypeID = model.PriceType,
                PriceType = model.PriceType.ToString(),//当前交易类型
                OldPriceType = GContext.Get<Cache.IClientCacheReader>().Dictionary.GetPK(610088, model.PriceType.ToString()).SubDicName,
                Note = string.Empty // 投资建议填写
            };
        }

        private void btnQuoteChange_Click(object sender, EventArgs e)
        {
            var gvEntru = gvEntrust;
            var rows = gvEntru.GetSelectedRows();
            // The quote-price change needs an explicit selection and does not fall back to all
            // rows.
            if (rows.Length == 0)
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), Resources.NotChoiceEntrust);
                return;
            }

            List<EntrustChangeEntity> list = new List<EntrustChangeEntity>();
            for (int i = 0; i < rows.Length; i++)
            {
                // The selected handles are read in order, without the all-rows fallback that
                // btnChange_Click uses.
                ISpotMergeEntrustEntity model = gvEntru.GetRow(rows[i]) as ISpotMergeEntrustEntity;

                if (null != model)
                {
                    // The same skip rules as btnChange_Click apply.
                    if (model.SchemeNo.Trim().Length > 0 || model is BlockMergeEntrustEntity)
                    {
                        continue;
                    }
                    if (model.EntrustStatus == '3' || model.EntrustStatus == '4' || model.EntrustStatus == '6')
                    {
                        int type = GContext.Get<Cache.IClientCacheReader>().Stock.GetPK(model.StockCode, model.MarketNo, false).StockType;
                        string strType = type.ToString();
                        string BlockType = CommFunc.getBlockType(model.StockCode, model.MarketNo);
                        SpotEntrustEntity entrust = CommFunc.GetEntrustInfo(model.MarketNo.ToString(), strType, model.EntrustDirect.ToString(), BlockType);
                        if (null != entrust)
                        {
                            if (BlockType != "200")
                            {
                                BlockType = "";
                            }
                            var cache = GContext.Get<IClientCacheReader>().SpotCommBusiness.GetPK(entrust.MarketNo,
                                entrust.TradePlatform, entrust.StockType, entrust.EntrustDirection, BlockType, false);
                            if (!cache.IsNull())
                            {
                                if (cache.SupportModifyEntrust)//以前开关数据开关，控制委托里的改单
                                {
                                    if (!list.Exists(p => p.EntrustId == model.EntrustNo))
                                    {
                                        list.Add(ChangeEntity(model));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (list.Count <= 0)
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), Resources.NotChoiceEntrust + Resources.SelectedThanTip + Resources.NotSupportChangeOrder);
                return;
            }
            // The quote dialog receives only the order numbers.
            QuoteChange dialog = new QuoteChange(QuoteChangeType.QuoteChange2, isAdvice, isShowInsNo, true, this._successChangeOrderNeedTips, list.Select(x => x.EntrustId).ToList());
            dialog.ShowDialog(this.FindForm());
            // NeedShowResult plays the same part as isGdShowTip in btnChange_Click, and the same
            // type string is reported.
            if (dialog.NeedShowResult != this._successChangeOrderNeedTips && _noMoreTipChanged != null)
            {
                this._successChangeOrderNeedTips = dialog.NeedShowResult;
                _noMoreTipChanged("清单改单", _successChangeOrderNeedTips);
            }
            // Disposed after its result has been read.
            dialog.Dispose();
        }
        #endregion

        #region 条件撤单

        private void btnCondition_Click(object sender, EventArgs e)
        {
            ConditionCancelOrder dialog = new ConditionCancelOrder(false, _strategyFilter == StrategyFilter.StrategyOnly);
            // The dialog receives the panel's market list, security-type list and menu list.
            dialog.MarketNoList = _marketNoList;
            dialog.SockTypeList = _sockTypeList;
            dialog.MenuIdList = _menuIdList;
            if (DialogResult.OK == dialog.ShowDialog(this.FindForm()))
            {
                // Every MenuIdList item must parse as an integer. The merged rows are the spot and
                // block orders of these interfaces, so both kinds are cancelled through them.
                List<int> menuId = _menuIdList.Split(',').Select(m => Convert.ToInt32(m)).ToList();
                if (_cancelEntrust == null)
                {
                    _cancelEntrust = new MergeCancelOrder(this.FindForm());
                    _cancelEntrust.NoMoreTipChangedEvent += _cancelEntrust_NoMoreTipChangedEvent;
                }
                _cancelEntrust.isShowConfirm = BeforeCancelOrder;
                _cancelEntrust.isShowTip = SuccessCanceOrderNeedTips;
                // The same menu-id list fills three argument positions. The operator is the
                // logged-in one, the stock code and direction come from the dialog, and the
                // panel's scheme code and advice flag are passed unchanged.
                _cancelEntrust.ConditionCancelEntrust(menuId, menuId, null, menuId, null, GContext.Get<IAppSession>().OperatorInfo.OperatorNo, dialog.StockCode, dialog.EntrustDirect, _shcemeCode, isAdvice);
            }
            // Disposed on both OK and cancel.
            dialog.Dispose();
        }
        #endregion

        #region 快捷菜单事件

        private void 查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnRightQuery_Click(null, EventArgs.Empty);
        }

        private void 重置查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResetSelectCondiction();
        }

        #endregion


        #endregion
        private void gcEntrust_DoubleClick(object sender, EventArgs e)
        {
            if (_isDoubleCancelOrder)
            {
                // DoubleClick carries no location, so the mouse position is converted into grid
                // coordinates to find the row under the pointer.
                Point p = gvEntrust.GridControl.PointToClient(Control.MousePosition);
                GridHitInfo hi = gvEntrust.CalcHitInfo(p);
                // Double-click cancels only when the click lands on a row and the panel is in
                // detail mode. A header or empty space does nothing.
                if (hi.InRow && this.rbtNoSum.Checked)
                {
                    btnCancel_Click(sender, e);
                }
            }
        }

        private void 改单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The change handlers ignore their sender, so the menu items pass the matching button
            // only for form.
            btnChange_Click(btnChange, EventArgs.Empty);
        }

        private void 盘口价改单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnQuoteChange_Click(btnQuoteChange, EventArgs.Empty);
        }

        private void 撤单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnCancel_Click(btnCancel, EventArgs.Empty);
        }

        private void 全部撤单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The cancel-all menu item uses the same handler as the button, including setting
            // _isAllCancelOrder.
            btnCancelAll_Click(btnCancelAll, EventArgs.Empty);
        }

        private void 条件撤单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnCondition_Click(btnCondition, EventArgs.Empty);
        }

        #region 实现接口方法

        /// <summary>
        /// A disposed panel ignores the callback. Otherwise the wait cursor is cleared first, so a
        /// failed load does not leave it showing.
        /// </summary>
        void IAllEntrustPanelView.OnError(Exception exception)
        {
            // Callbacks can arrive after the panel is closed, so a disposed or disposing panel
            // ignores them.
            if (this.Disposing || this.IsDisposed)
            {
                return;
            }
            DealCursor(false);
            OMsgBoxUtility.ShowException(this.FindForm(), exception);
        }

        void IAllEntrustPanelView.RefreshViewNow()
        {
            if (this.Disposing || this.IsDisposed)
            {
                return;
            }
            // RunHandlerNow runs the refresh at once instead of waiting for the periodic tick.
            RunHandlerNow(RefreshView);
        }

        void IAllEntrustPanelView.BeginUpdate()
        {
            if (this.Disposing || this.IsDisposed)
            {
                return;
            }
            // The wait cursor stays until EndUpdate or OnError resets it.
            DealCursor(true);
        }

        void IAllEntrustPanelView.EndUpdate()
        {
            if (this.Disposing || this.IsDisposed)
            {
                return;
            }
            // Presenter callbacks may arrive off the UI thread. EndUpdate re-posts itself through
            // BeginInvoke before touching the cursor.
            if (this.InvokeRequired)
            {
                // BeginInvoke only queues the call, so this EndUpdate returns before the cursor
                // actually changes.
                this.BeginInvoke(new Action(((IAllEntrustPanelView)this).EndUpdate));
                return;
            }
            DealCursor(false);
        }
        #endregion

        private void isPengding()
        {
            // Padding is reset to zero when pending fields are hidden. It is not restored when
            // they are shown again.
            if (!isPendingFieldShow)
            {
                opnlTile.Padding = new Padding(0);
            }
            // In pending mode all seven radio buttons are hidden, so neither the status tab nor
            // the summary mode can be switched.
            this.rbtAll.Visible = !isPendingFieldShow;
            this.rbtUnfinish.Visible = !isPendingFieldShow;
            this.rbtFinish.Visible = !isPendingFieldShow;
            this.rbtCancel.Visible = !isPendingFieldShow;
            this.rbtAbolish.Visible = !isPendingFieldShow;
            this.rbtSum.Visible = !isPendingFieldShow;
            this.rbtNoSum.Visible = !isPendingFieldShow;
            oSeparateLabel.Visible = false;
            // The summary separator is hidden together with the radio buttons.
            this.oSeparateLabelSum.Visible = !isPendingFieldShow;
        }

        private void gvEntrust_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            // Summed rows are not order rows, so the query checks are skipped for them.
            if (rbtSum.Checked)
            {
                // Setting Handled makes the grid keep this decision instead of applying its own
                // filter.
                e.Visible = true;
                e.Handled = true;
                return;
            }
            // ListSourceRow indexes the bound list rather than a visible row handle, so the row is
            // read through the data controller.
            var item = gvEntrust.DataController.GetListSourceRow(e.ListSourceRow) as ISpotMergeEntrustEntity;
            // The status buttons are applied by the cache view, to spot and block rows each by their
            // own statuses; here the query-dialog conditions (empty, or ' ' for the price type,
            // means no condition).
            e.Visible = item != null
                && (_reportCode == "" || _reportCode == item.StockCode)
                && (_entrustDirect == "" || ("," + _entrustDirect + ",").Contains("," + item.EntrustDirect.ToString() + ","))
                && (_status == "" || ("," + _status + ",").Contains("," + item.EntrustStatus.ToString() + ","))
                && (_pricetype == ' ' || _pricetype == item.PriceType);
            e.Handled = true;
        }

        private void btnChangeOne_Click(object sender, EventArgs e)
        {
            // Only an explicit selection is used. There is no fallback to all rows.
            var rows = gvEntrust.GetSelectedRows().ToList();
            if (rows.Count == 0)
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), Resources.NotChoiceEntrust);
                return;
            }
            // Subscribers are notified before the selection is validated, as in the sibling panel.
            if (_oneChangeClick != null)
            {
                _oneChangeClick();
            }
            var list = new List<EntrustEntity>();
            foreach (var t in rows)
            {
                // Only spot rows can be changed here; block rows are left out.
                var model = gvEntrust.GetRow(t) as SpotMergeEntrustEntity;
                if (model != null)
                {
                    // A single scheme order in the selection aborts the whole one-click change.
                    if (model.SchemeNo.Trim().Length > 0)
                    {
                        // The method returns silently: no dialog and no message.
                        return;
                    }
                    if (model.EntrustStatus == '3' || model.EntrustStatus == '4' || model.EntrustStatus == '6')
                    {
                        string strStockType = GContext.Get<Cache.IClientCacheReader>().Stock.GetPK(model.StockCode, model.MarketNo, false).StockType.ToString();
                        string strBlockType = CommFunc.getBlockType(model.StockCode, model.MarketNo);
                        SpotEntrustEntity entrustBase = CommFunc.GetEntrustInfo(model.MarketNo.ToString(), strStockType, model.EntrustDirect.ToString(), strBlockType);
                        if (entrustBase != null)
                        {
                            // Here the block type kept in the lookup key is Resources.Agreement.
                            // Any other block type is looked up with an empty string.
                            if (strBlockType != Resources.Agreement)
                            {
                                strBlockType = "";
                            }
                            var cachecombus = GContext.Get<IClientCacheReader>().SpotCommBusiness.GetPK(entrustBase.MarketNo, entrustBase.TradePlatform, entrustBase.StockType, entrustBase.EntrustDirection, strBlockType);
                            if (!cachecombus.IsNull() && cachecombus.SupportModifyEntrust)
                            {
                                // The dialog receives the underlying cache item, not the merged
                                // row.
                                list.Add(new EntrustEntity { CacheItem = model.BaseCacheItem });
                            }
                        }
                    }
                }
            }
            if (list.Count == 0)
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), Resources.NotSupportChangeOrder);
                return;
            }
            // The change style (percentage or direct price) comes from IsPercentChangePrice.
            ChangedOrderDialog dialog = new ChangedOrderDialog(list, this.IsPercentChangePrice);
            if (DialogResult.OK == dialog.ShowDialog(this.FindForm()))
            {
                // The grid is refreshed only after the dialog is confirmed with OK.
                gvEntrust.RefreshData();
            }
            dialog.Dispose();
        }

        private void 一键改单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Shares btnChangeOne_Click, so the OneChangedClick subscribers are notified from the
            // menu too.
            btnChangeOne_Click(btnChange, EventArgs.Empty);
        }

        private void gvEntrust_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if(null== e)
            {
                return;
            }
            // Every column except strEntrustStatus returns early with its default appearance.
            if (e.Column.FieldName != "strEntrustStatus")
            {
                return;
            }
            var data = gvEntrust.GetRow(e.RowHandle) as ISpotMergeEntrustEntity;
            if( data == null)
            {
                return;
            }
            // Only the strEntrustStatus column is restyled. Statuses not listed keep the default
            // colour.
            e.Appearance.Font = OSkinManager.FontPools.MicrosoftYaHei10;
            // Example: '8' and 'a' get the in-progress colour and '9' the stopped colour. '2'
            // matches no case and keeps only the font change.
            switch (data.EntrustStatus)
            {
                case '1':
                case '3':
                case '6':
                case '8':
                case 'a':
                    e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_正在进行中;
                    break;
                case '5':
                case '9':
                    e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_停用拒绝;
                    break;
                case '4':
                case '7':
                    e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_完成;
                    break;
            }
        }

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The cache view is released only on explicit disposal, before the designer
                // components.
                DisposeEntrustCacheView();
            }
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Inside opnlTile the Left-docked panels are laid out from the last
        /// added, so oPnlQuery sits leftmost at x 12 and pnlSum rightmost at x 803, matching the
        /// designer locations.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.opnlTile = new BRITEREX.BaseControlWF.OPanel();
            this.pnlSum = new BRITEREX.BaseControlWF.OPanel();
            this.oSeparateLabelSum = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.rbtNoSum = new BRITEREX.BaseControlWF.ORadioButton();
            this.rbtSum = new BRITEREX.BaseControlWF.ORadioButton();
            this.pnlStatus = new BRITEREX.BaseControlWF.OPanel();
            this.oSeparateLabel = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.rbtAbolish = new BRITEREX.BaseControlWF.ORadioButton();
            this.rbtCancel = new BRITEREX.BaseControlWF.ORadioButton();
            this.rbtFinish = new BRITEREX.BaseControlWF.ORadioButton();
            this.rbtUnfinish = new BRITEREX.BaseControlWF.ORadioButton();
            this.rbtAll = new BRITEREX.BaseControlWF.ORadioButton();
            this.opnlCondition = new BRITEREX.BaseControlWF.OPanel();
            this.btnCondition = new BRITEREX.BaseControlWF.OFlatButtonH28();
            this.opnlCancel = new BRITEREX.BaseControlWF.OPanel();
            this.btnCancelAll = new BRITEREX.BaseControlWF.OFlatButtonH28();
            this.opnlCancelAll = new BRITEREX.BaseControlWF.OPanel();
            this.btnCancel = new BRITEREX.BaseControlWF.OFlatButtonH28();
            this.opnlChangeOne = new BRITEREX.BaseControlWF.OPanel();
            this.btnChangeOne = new BRITEREX.BaseControlWF.OFlatButtonH28();
            this.opnlChange = new BRITEREX.BaseControlWF.OPanel();
            this.btnQuoteChange = new BRITEREX.BaseControlWF.OFlatButtonH28();
            this.btnChange = new BRITEREX.BaseControlWF.OFlatButtonH28();
            this.oPnlQuery = new BRITEREX.BaseControlWF.OPanel();
            this.btnQuery = new BRITEREX.BaseControlWF.OFlatButtonH28();
            this.gcEntrust = new BRITEREX.BizControlWF.GridControls.OGridControl();
            this.context = new BRITEREX.BaseControlWF.OContextMenuStrip(this.components);
            this.一键改单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.改单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.盘口价改单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.撤单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全部撤单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.条件撤单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.重置查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gvEntrust = new BRITEREX.BizControlWF.GridControls.OGridView();
            this.oSeparateLabel1 = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.opnlTile.SuspendLayout();
            this.pnlSum.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.opnlCondition.SuspendLayout();
            this.opnlCancel.SuspendLayout();
            this.opnlCancelAll.SuspendLayout();
            this.opnlChangeOne.SuspendLayout();
            this.opnlChange.SuspendLayout();
            this.oPnlQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcEntrust)).BeginInit();
            this.context.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvEntrust)).BeginInit();
            this.SuspendLayout();
            // 
            // opnlTile
            // 
            this.opnlTile.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.ToolBar;
            this.opnlTile.Controls.Add(this.pnlSum);
            this.opnlTile.Controls.Add(this.pnlStatus);
            this.opnlTile.Controls.Add(this.opnlCondition);
            this.opnlTile.Controls.Add(this.opnlCancel);
            this.opnlTile.Controls.Add(this.opnlCancelAll);
            this.opnlTile.Controls.Add(this.opnlChangeOne);
            this.opnlTile.Controls.Add(this.opnlChange);
            this.opnlTile.Controls.Add(this.oPnlQuery);
            this.opnlTile.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.opnlTile.Location = new System.Drawing.Point(0, 403);
            this.opnlTile.Name = "opnlTile";
            this.opnlTile.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.opnlTile.Size = new System.Drawing.Size(1159, 32);
            this.opnlTile.TabIndex = 6;
            // 
            // pnlSum
            // 
            this.pnlSum.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.ToolBar;
            this.pnlSum.Controls.Add(this.oSeparateLabelSum);
            this.pnlSum.Controls.Add(this.rbtNoSum);
            this.pnlSum.Controls.Add(this.rbtSum);
            this.pnlSum.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSum.Location = new System.Drawing.Point(803, 0);
            this.pnlSum.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSum.Name = "pnlSum";
            this.pnlSum.Size = new System.Drawing.Size(210, 32);
            this.pnlSum.TabIndex = 8;
            // 
            // oSeparateLabelSum
            // 
            this.oSeparateLabelSum.Location = new System.Drawing.Point(0, 2);
            this.oSeparateLabelSum.Name = "oSeparateLabelSum";
            this.oSeparateLabelSum.SeparateDirection = BRITEREX.BaseControlWF.SeparateDirection.Vertical;
            this.oSeparateLabelSum.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.SeparateLine;
            this.oSeparateLabelSum.Size = new System.Drawing.Size(1, 32);
            this.oSeparateLabelSum.TabIndex = 15;
            this.oSeparateLabelSum.UseBorderColorStyle = true;
            // 
            // rbtNoSum
            // 
            this.rbtNoSum.AutoSize = false;
            this.rbtNoSum.BackColor = System.Drawing.Color.Transparent;
            this.rbtNoSum.Checked = true;
            this.rbtNoSum.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbtNoSum.Location = new System.Drawing.Point(135, 1);
            this.rbtNoSum.Margin = new System.Windows.Forms.Padding(0);
            this.rbtNoSum.Name = "rbtNoSum";
            this.rbtNoSum.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtNoSum.Size = new System.Drawing.Size(74, 30);
            this.rbtNoSum.TabIndex = 4;
            this.rbtNoSum.TabStop = true;
            this.rbtNoSum.Text = "不汇总";
            this.rbtNoSum.UseVisualStyleBackColor = true;
            // 
            // rbtSum
            // 
            this.rbtSum.AutoSize = false;
            this.rbtSum.BackColor = System.Drawing.Color.Transparent;
            this.rbtSum.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbtSum.Location = new System.Drawing.Point(0, 2);
            this.rbtSum.Margin = new System.Windows.Forms.Padding(0);
            this.rbtSum.Name = "rbtSum";
            this.rbtSum.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtSum.Size = new System.Drawing.Size(139, 30);
            this.rbtSum.TabIndex = 3;
            this.rbtSum.Text = "按证券和方向汇总";
            this.rbtSum.UseVisualStyleBackColor = true;
            this.rbtSum.CheckedChanged += new System.EventHandler(this.rbtSum_CheckedChanged);
            // 
            // pnlStatus
            // 
            this.pnlStatus.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.ToolBar;
            this.pnlStatus.Controls.Add(this.oSeparateLabel);
            this.pnlStatus.Controls.Add(this.rbtAbolish);
            this.pnlStatus.Controls.Add(this.rbtCancel);
            this.pnlStatus.Controls.Add(this.rbtFinish);
            this.pnlStatus.Controls.Add(this.rbtUnfinish);
            this.pnlStatus.Controls.Add(this.rbtAll);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlStatus.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.pnlStatus.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.pnlStatus.Location = new System.Drawing.Point(498, 0);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.pnlStatus.Size = new System.Drawing.Size(305, 32);
            this.pnlStatus.TabIndex = 7;
            // 
            // oSeparateLabel
            // 
            this.oSeparateLabel.Location = new System.Drawing.Point(8, 0);
            this.oSeparateLabel.Name = "oSeparateLabel";
            this.oSeparateLabel.SeparateDirection = BRITEREX.BaseControlWF.SeparateDirection.Vertical;
            this.oSeparateLabel.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.SeparateLine;
            this.oSeparateLabel.Size = new System.Drawing.Size(1, 32);
            this.oSeparateLabel.TabIndex = 13;
            this.oSeparateLabel.UseBorderColorStyle = true;
            // 
            // rbtAbolish
            // 
            this.rbtAbolish.AutoSize = false;
            this.rbtAbolish.BackColor = System.Drawing.Color.Transparent;
            this.rbtAbolish.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbtAbolish.Location = new System.Drawing.Point(234, 0);
            this.rbtAbolish.Margin = new System.Windows.Forms.Padding(0);
            this.rbtAbolish.Name = "rbtAbolish";
            this.rbtAbolish.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtAbolish.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.Tab;
            this.rbtAbolish.Size = new System.Drawing.Size(61, 32);
            this.rbtAbolish.TabIndex = 9;
            this.rbtAbolish.Text = "废单";
            this.rbtAbolish.UseVisualStyleBackColor = true;
            this.rbtAbolish.CheckedChanged += new System.EventHandler(this.rbtAbolish_CheckedChanged);
            // 
            // rbtCancel
            // 
            this.rbtCancel.AutoSize = false;
            this.rbtCancel.BackColor = System.Drawing.Color.Transparent;
            this.rbtCancel.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbtCancel.Location = new System.Drawing.Point(179, 0);
            this.rbtCancel.Margin = new System.Windows.Forms.Padding(0);
            this.rbtCancel.Name = "rbtCancel";
            this.rbtCancel.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtCancel.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.Tab;
            this.rbtCancel.Size = new System.Drawing.Size(61, 32);
            this.rbtCancel.TabIndex = 8;
            this.rbtCancel.Text = "已撤";
            this.rbtCancel.UseVisualStyleBackColor = true;
            this.rbtCancel.CheckedChanged += new System.EventHandler(this.rbtCancel_CheckedChanged);
            // 
            // rbtFinish
            // 
            this.rbtFinish.AutoSize = false;
            this.rbtFinish.BackColor = System.Drawing.Color.Transparent;
            this.rbtFinish.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbtFinish.Location = new System.Drawing.Point(122, 0);
            this.rbtFinish.Margin = new System.Windows.Forms.Padding(0);
            this.rbtFinish.Name = "rbtFinish";
            this.rbtFinish.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtFinish.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.Tab;
            this.rbtFinish.Size = new System.Drawing.Size(61, 32);
            this.rbtFinish.TabIndex = 7;
            this.rbtFinish.Text = "已成";
            this.rbtFinish.UseVisualStyleBackColor = true;
            this.rbtFinish.CheckedChanged += new System.EventHandler(this.rbtFinish_CheckedChanged);
            // 
            // rbtUnfinish
            // 
            this.rbtUnfinish.AutoSize = false;
            this.rbtUnfinish.BackColor = System.Drawing.Color.Transparent;
            this.rbtUnfinish.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbtUnfinish.Location = new System.Drawing.Point(65, 0);
            this.rbtUnfinish.Margin = new System.Windows.Forms.Padding(0);
            this.rbtUnfinish.Name = "rbtUnfinish";
            this.rbtUnfinish.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.rbtUnfinish.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.Tab;
            this.rbtUnfinish.Size = new System.Drawing.Size(61, 32);
            this.rbtUnfinish.TabIndex = 5;
            this.rbtUnfinish.Text = "未成";
            this.rbtUnfinish.UseVisualStyleBackColor = true;
            this.rbtUnfinish.CheckedChanged += new System.EventHandler(this.rbtUnfinish_CheckedChanged);
            // 
            // rbtAll
            // 
            this.rbtAll.AutoSize = false;
            this.rbtAll.BackColor = System.Drawing.Color.Transparent;
            this.rbtAll.Checked = true;
            this.rbtAll.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbtAll.Location = new System.Drawing.Point(8, 0);
            this.rbtAll.Margin = new System.Windows.Forms.Padding(0);
            this.rbtAll.Name = "rbtAll";
            this.rbtAll.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtAll.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.Tab;
            this.rbtAll.Size = new System.Drawing.Size(61, 32);
            this.rbtAll.TabIndex = 4;
            this.rbtAll.TabStop = true;
            this.rbtAll.Text = "全部";
            this.rbtAll.UseVisualStyleBackColor = true;
            this.rbtAll.CheckedChanged += new System.EventHandler(this.rbtAll_CheckedChanged);
            // 
            // opnlCondition
            // 
            this.opnlCondition.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.ToolBar;
            this.opnlCondition.Controls.Add(this.btnCondition);
            this.opnlCondition.Dock = System.Windows.Forms.DockStyle.Left;
            this.opnlCondition.Location = new System.Drawing.Point(418, 0);
            this.opnlCondition.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.opnlCondition.Name = "opnlCondition";
            this.opnlCondition.Size = new System.Drawing.Size(80, 32);
            this.opnlCondition.TabIndex = 5;
            // 
            // btnCondition
            // 
            this.btnCondition.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.Normal;
            this.btnCondition.Location = new System.Drawing.Point(-1, 2);
            this.btnCondition.Name = "btnCondition";
            this.btnCondition.RadioStyle = TORREBEX.Controls.RadioStyle.RadioF_YellowAngle;
            this.btnCondition.Size = new System.Drawing.Size(76, 28);
            this.btnCondition.TabIndex = 0;
            this.btnCondition.Text = "条件撤单";
            this.btnCondition.Click += new System.EventHandler(this.btnCondition_Click);
            // 
            // opnlCancel
            // 
            this.opnlCancel.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.ToolBar;
            this.opnlCancel.Controls.Add(this.btnCancelAll);
            this.opnlCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.opnlCancel.Location = new System.Drawing.Point(342, 0);
            this.opnlCancel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.opnlCancel.Name = "opnlCancel";
            this.opnlCancel.Size = new System.Drawing.Size(76, 32);
            this.opnlCancel.TabIndex = 4;
            // 
            // btnCancelAll
            // 
            this.btnCancelAll.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.Normal;
            this.btnCancelAll.Location = new System.Drawing.Point(0, 2);
            this.btnCancelAll.Name = "btnCancelAll";
            this.btnCancelAll.RadioStyle = TORREBEX.Controls.RadioStyle.RadioF_YellowAngle;
            this.btnCancelAll.Size = new System.Drawing.Size(76, 28);
            this.btnCancelAll.TabIndex = 0;
            this.btnCancelAll.Text = "全部撤单";
            this.btnCancelAll.Click += new System.EventHandler(this.btnCancelAll_Click);
            // 
            // opnlCancelAll
            // 
            this.opnlCancelAll.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.ToolBar;
            this.opnlCancelAll.Controls.Add(this.btnCancel);
            this.opnlCancelAll.Dock = System.Windows.Forms.DockStyle.Left;
            this.opnlCancelAll.Location = new System.Drawing.Point(292, 0);
            this.opnlCancelAll.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.opnlCancelAll.Name = "opnlCancelAll";
            this.opnlCancelAll.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.opnlCancelAll.Size = new System.Drawing.Size(50, 32);
            this.opnlCancelAll.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.Small;
            this.btnCancel.Location = new System.Drawing.Point(2, 2);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RadioStyle = default(TORREBEX.Controls.RadioStyle);
            this.btnCancel.Size = new System.Drawing.Size(50, 28);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "撤单";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // opnlChangeOne
            // 
            this.opnlChangeOne.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.ToolBar;
            this.opnlChangeOne.Controls.Add(this.btnChangeOne);
            this.opnlChangeOne.Dock = System.Windows.Forms.DockStyle.Left;
            this.opnlChangeOne.Location = new System.Drawing.Point(217, 0);
            this.opnlChangeOne.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.opnlChangeOne.Name = "opnlChangeOne";
            this.opnlChangeOne.Padding = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.opnlChangeOne.Size = new System.Drawing.Size(75, 32);
            this.opnlChangeOne.TabIndex = 2;
            this.opnlChangeOne.Visible = false;
            // 
            // btnChangeOne
            // 
            this.btnChangeOne.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.Normal;
            this.btnChangeOne.Location = new System.Drawing.Point(-1, 2);
            this.btnChangeOne.Name = "btnChangeOne";
            this.btnChangeOne.Size = new System.Drawing.Size(76, 28);
            this.btnChangeOne.TabIndex = 0;
            this.btnChangeOne.Text = "一键改单";
            this.btnChangeOne.Click += new System.EventHandler(this.btnChangeOne_Click);
            // 
            // opnlChange
            // 
            this.opnlChange.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.ToolBar;
            this.opnlChange.Controls.Add(this.btnQuoteChange);
            this.opnlChange.Controls.Add(this.btnChange);
            this.opnlChange.Dock = System.Windows.Forms.DockStyle.Left;
            this.opnlChange.Location = new System.Drawing.Point(62, 0);
            this.opnlChange.Name = "opnlChange";
            this.opnlChange.Padding = new System.Windows.Forms.Padding(3, 2, 1, 2);
            this.opnlChange.Size = new System.Drawing.Size(155, 32);
            this.opnlChange.TabIndex = 1;
            // 
            // btnQuoteChange
            // 
            this.btnQuoteChange.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnQuoteChange.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.Normal;
            this.btnQuoteChange.Location = new System.Drawing.Point(78, 2);
            this.btnQuoteChange.Name = "btnQuoteChange";
            this.btnQuoteChange.Size = new System.Drawing.Size(76, 28);
            this.btnQuoteChange.TabIndex = 18;
            this.btnQuoteChange.Text = "盘口价改单";
            this.btnQuoteChange.Click += new System.EventHandler(this.btnQuoteChange_Click);
            // 
            // btnChange
            // 
            this.btnChange.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.Normal;
            this.btnChange.Location = new System.Drawing.Point(3, 2);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(76, 28);
            this.btnChange.TabIndex = 0;
            this.btnChange.Text = "改单";
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // oPnlQuery
            // 
            this.oPnlQuery.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.ToolBar;
            this.oPnlQuery.Controls.Add(this.btnQuery);
            this.oPnlQuery.Dock = System.Windows.Forms.DockStyle.Left;
            this.oPnlQuery.Location = new System.Drawing.Point(12, 0);
            this.oPnlQuery.Margin = new System.Windows.Forms.Padding(0);
            this.oPnlQuery.Name = "oPnlQuery";
            this.oPnlQuery.Padding = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.oPnlQuery.Size = new System.Drawing.Size(50, 32);
            this.oPnlQuery.TabIndex = 0;
            this.oPnlQuery.Visible = false;
            // 
            // btnQuery
            // 
            this.btnQuery.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.Small;
            this.btnQuery.Location = new System.Drawing.Point(0, 2);
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(50, 28);
            this.btnQuery.TabIndex = 0;
            this.btnQuery.Text = "查询";
            this.btnQuery.Visible = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // gcEntrust
            // 
            this.gcEntrust.BottomLineColor = System.Drawing.Color.Black;
            this.gcEntrust.ContextMenuStrip = this.context;
            this.gcEntrust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcEntrust.IsDrawBottomLine = false;
            this.gcEntrust.Location = new System.Drawing.Point(0, 0);
            this.gcEntrust.MainView = this.gvEntrust;
            this.gcEntrust.Margin = new System.Windows.Forms.Padding(0);
            this.gcEntrust.Name = "gcEntrust";
            this.gcEntrust.Size = new System.Drawing.Size(1159, 402);
            this.gcEntrust.TabIndex = 0;
            this.gcEntrust.UseDisabledStatePainter = false;
            this.gcEntrust.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvEntrust});
            this.gcEntrust.DoubleClick += new System.EventHandler(this.gcEntrust_DoubleClick);
            // 
            // context
            // 
            this.context.DropShadowEnabled = false;
            this.context.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.context.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.一键改单ToolStripMenuItem,
            this.改单ToolStripMenuItem,
            this.盘口价改单ToolStripMenuItem,
            this.撤单ToolStripMenuItem,
            this.全部撤单ToolStripMenuItem,
            this.条件撤单ToolStripMenuItem,
            this.toolStripSeparator2,
            this.查询ToolStripMenuItem,
            this.重置查询ToolStripMenuItem});
            this.context.Name = "context";
            this.context.Size = new System.Drawing.Size(137, 186);
            // 
            // 一键改单ToolStripMenuItem
            // 
            this.一键改单ToolStripMenuItem.Name = "一键改单ToolStripMenuItem";
            this.一键改单ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.一键改单ToolStripMenuItem.Text = "一键改单";
            this.一键改单ToolStripMenuItem.Click += new System.EventHandler(this.一键改单ToolStripMenuItem_Click);
            // 
            // 改单ToolStripMenuItem
            // 
            this.改单ToolStripMenuItem.Name = "改单ToolStripMenuItem";
            this.改单ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.改单ToolStripMenuItem.Text = "改单";
            this.改单ToolStripMenuItem.Click += new System.EventHandler(this.改单ToolStripMenuItem_Click);
            // 
            // 盘口价改单ToolStripMenuItem
            // 
            this.盘口价改单ToolStripMenuItem.Name = "盘口价改单ToolStripMenuItem";
            this.盘口价改单ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.盘口价改单ToolStripMenuItem.Text = "盘口价改单";
            this.盘口价改单ToolStripMenuItem.Click += new System.EventHandler(this.盘口价改单ToolStripMenuItem_Click);
            // 
            // 撤单ToolStripMenuItem
            // 
            this.撤单ToolStripMenuItem.Name = "撤单ToolStripMenuItem";
            this.撤单ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.撤单ToolStripMenuItem.Text = "撤单";
            this.撤单ToolStripMenuItem.Click += new System.EventHandler(this.撤单ToolStripMenuItem_Click);
            // 
            // 全部撤单ToolStripMenuItem
            // 
            this.全部撤单ToolStripMenuItem.Name = "全部撤单ToolStripMenuItem";
            this.全部撤单ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.全部撤单ToolStripMenuItem.Text = "全部撤单";
            this.全部撤单ToolStripMenuItem.Click += new System.EventHandler(this.全部撤单ToolStripMenuItem_Click);
            // 
            // 条件撤单ToolStripMenuItem
            // 
            this.条件撤单ToolStripMenuItem.Name = "条件撤单ToolStripMenuItem";
            this.条件撤单ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.条件撤单ToolStripMenuItem.Text = "条件撤单";
            this.条件撤单ToolStripMenuItem.Click += new System.EventHandler(this.条件撤单ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(133, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // 查询ToolStripMenuItem
            // 
            this.查询ToolStripMenuItem.Name = "查询ToolStripMenuItem";
            this.查询ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.查询ToolStripMenuItem.Text = "查询";
            this.查询ToolStripMenuItem.Visible = false;
            this.查询ToolStripMenuItem.Click += new System.EventHandler(this.查询ToolStripMenuItem_Click);
            // 
            // 重置查询ToolStripMenuItem
            // 
            this.重置查询ToolStripMenuItem.Name = "重置查询ToolStripMenuItem";
            this.重置查询ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.重置查询ToolStripMenuItem.Text = "重置查询";
            this.重置查询ToolStripMenuItem.Visible = false;
            this.重置查询ToolStripMenuItem.Click += new System.EventHandler(this.重置查询ToolStripMenuItem_Click);
            // 
            // gvEntrust
            // 
            this.gvEntrust.GridControl = this.gcEntrust;
            this.gvEntrust.IsCustomSort = false;
            this.gvEntrust.Name = "gvEntrust";
            this.gvEntrust.OFindControlView = null;
            this.gvEntrust.RefreshDataAction = null;
            this.gvEntrust.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvEntrust_RowCellStyle);
            this.gvEntrust.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.gvEntrust_CustomRowFilter);
            // 
            // oSeparateLabel1
            // 
            this.oSeparateLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.oSeparateLabel1.Location = new System.Drawing.Point(0, 402);
            this.oSeparateLabel1.Name = "oSeparateLabel1";
            this.oSeparateLabel1.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.SeparateLine;
            this.oSeparateLabel1.Size = new System.Drawing.Size(1159, 1);
            this.oSeparateLabel1.TabIndex = 7;
            this.oSeparateLabel1.UseBorderColorStyle = true;
            // 
            // SpotSingleEntrustPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcEntrust);
            this.Controls.Add(this.oSeparateLabel1);
            this.Controls.Add(this.opnlTile);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SpotSingleEntrustPanel";
            this.Size = new System.Drawing.Size(1159, 435);
            this.Load += new System.EventHandler(this.SpotEntrustPanel_Load);
            this.opnlTile.ResumeLayout(false);
            this.pnlSum.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.opnlCondition.ResumeLayout(false);
            this.opnlCancel.ResumeLayout(false);
            this.opnlCancelAll.ResumeLayout(false);
            this.opnlChangeOne.ResumeLayout(false);
            this.opnlChange.ResumeLayout(false);
            this.oPnlQuery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcEntrust)).EndInit();
            this.context.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvEntrust)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Hosts gvEntrust as its main view. The cache view built in GetEntrustEntity binds its
        /// data.
        /// </summary>
        private BRITEREX.BizControlWF.GridControls.OGridControl gcEntrust;
        private BRITEREX.BaseControlWF.OContextMenuStrip context;
        private System.Windows.Forms.ToolStripMenuItem 改单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 撤单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全部撤单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 条件撤单ToolStripMenuItem;
        /// <summary>
        /// Carries the CustomRowFilter and RowCellStyle handlers wired in InitializeComponent.
        /// </summary>
        private BRITEREX.BizControlWF.GridControls.OGridView gvEntrust;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 查询ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 重置查询ToolStripMenuItem;
        private BRITEREX.BaseControlWF.OPanel opnlTile;
        private BRITEREX.BaseControlWF.OPanel pnlSum;
        /// <summary>
        /// Starts checked, so the panel opens in detail mode and GetCacheView builds a cache view.
        /// </summary>
        private BRITEREX.BaseControlWF.ORadioButton rbtNoSum;
        private BRITEREX.BaseControlWF.ORadioButton rbtSum;
        private BRITEREX.BaseControlWF.OPanel pnlStatus;
        private BRITEREX.BaseControlWF.ORadioButton rbtAbolish;
        private BRITEREX.BaseControlWF.ORadioButton rbtCancel;
        private BRITEREX.BaseControlWF.ORadioButton rbtFinish;
        private BRITEREX.BaseControlWF.ORadioButton rbtUnfinish;
        /// <summary>
        /// Starts checked. Its Text, like that of the other four tabs, is used as a dictionary key,
        /// so the five captions must stay distinct.
        /// </summary>
        private BRITEREX.BaseControlWF.ORadioButton rbtAll;
        private BRITEREX.BaseControlWF.OFlatButtonH28 btnCondition;
        private BRITEREX.BaseControlWF.OFlatButtonH28 btnChange;
        private BRITEREX.BaseControlWF.OFlatButtonH28 btnQuery;
        private BRITEREX.BaseControlWF.OPanel opnlCondition;
        private BRITEREX.BaseControlWF.OPanel opnlCancel;
        private BRITEREX.BaseControlWF.OPanel opnlCancelAll;
        private BRITEREX.BaseControlWF.OPanel opnlChange;
        private BRITEREX.BaseControlWF.OPanel oPnlQuery;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabel;
        /// <summary>
        /// Its RadioStyle is set by CommonShowBtnCondition depending on whether the condition
        /// button is visible.
        /// </summary>
        private BRITEREX.BaseControlWF.OFlatButtonH28 btnCancelAll;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabelSum;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabel1;
        private BRITEREX.BaseControlWF.OPanel opnlChangeOne;
        private BRITEREX.BaseControlWF.OFlatButtonH28 btnChangeOne;
        private BRITEREX.BaseControlWF.OFlatButtonH28 btnCancel;
        /// <summary>
        /// Its visibility is set by Init from CommonShowBtnChangeOne.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem 一键改单ToolStripMenuItem;
        private BRITEREX.BaseControlWF.OFlatButtonH28 btnQuoteChange;
        private System.Windows.Forms.ToolStripMenuItem 盘口价改单ToolStripMenuItem;

        #endregion
    }
}

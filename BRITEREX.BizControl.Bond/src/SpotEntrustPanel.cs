/*
 * Shows spot entrust records in a DevExpress grid and lets the user cancel, change,
 * condition-cancel and query them, either one row per entrust or grouped by report code and
 * direction. Rows come from the SpotEntrust client cache through one of two cache view
 * controllers, built by GetEntrustEntity or GetEntrustSumEntity. Both pass each cache item through
 * EntrustCacheFilter, and the detail view also through matchFunc, keyed by the checked status
 * radio button. On top of that, gvEntrust_CustomRowFilter hides rows using the status radios and
 * the criteria stored by the query dialog, so a row is shown only if every layer accepts it.
 * Cancel and change actions read the grid's selected or shown rows, turn them into entrust numbers
 * or EntrustEntity lists, and hand them to CancelEntrustCom or the change dialogs. Init runs on
 * Load, and the presenter reports back through the ISpotEntrustPanelView callbacks at the end.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.GlobalContext;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.EquityCommon;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BRITEREX.BizControl.Bond.Properties;
using HSUCF.Controls;
using BRITEREX.TaskWF;
using BRITEREX.Service.EQ;
using BRITEREX.Service.DE;
using BRITEREX.Service;
using BRITEREX.QuotationService;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 现货委托明细控件
    /// </summary>
    [DesignTimeVisible(true)]
    [ToolboxItem(true)]
    public partial class SpotEntrustPanel : OUserControl, ISpotEntrustPanelView
    {
        #region 属性

        #region 通用属性
        private DataBaseService _dbService = DataBaseService.GetInstance;
        /// <summary>
        /// Category name shared by the designer-visible business properties below.
        /// </summary>
        private const String CNS_COMMON_CATEGORY_PROPERTY = "业务控件扩展属性";
        /// <summary>
        /// Set to Int32.MinValue and marked as the floor value for an invalid row.
        /// </summary>
        public const int CNS_MINLINE = Int32.MinValue;//无效行的最小值
        /// <summary>是否确认后撤单,不提示</summary>
        private bool _isAllCancelOrder = true;
        /// <summary>是否双击表格撤单</summary>
        private bool _isDoubleCancelOrder = true;
        /// <summary>是否选定改单确认后撤单</summary>
        private bool _isPercentChangePrice = true;
        /// <summary> 是否撤单操作前需要进行确认 </summary>
        private bool _isBeforeCanceOrder = true;
        /// <summary> 清单撤单操作成功,默认提示 </summary>
        private bool _successCanceOrderNeedTips = true;
        /// <summary>
        /// Arbitrage serial number filter. 0 disables it; any other value makes EntrustCacheFilter
        /// keep only entries whose ArbitrageSerialNo equals it. AsynInitArbitrageIdEntrust sets it.
        /// </summary>
        private int _arbitrageId = 0;
        /// <summary> 清单改单操作成功,默认提示</summary>
        private bool _successChangeOrderNeedTips = true;
        /// <param name="type">modelType</param>
        public delegate void NoMoreTipChangedHandler(String type, bool args);

        /// <summary>
        /// Created in the constructor only outside design mode. RefreshData calls
        /// AsyncReloadFromServer on it, so that method needs a runtime instance.
        /// </summary>
        private ISpotEntrustPresenter _entrustPresenter = null;

        /// <summary>
        /// Created lazily by the first cancel, cancel-all or condition-cancel action and then
        /// reused by all three. Its NoMoreTipChangedEvent is subscribed once, at creation, and
        /// forwarded to this control's own event.
        /// </summary>
        private CancelEntrustCom _cancelEntrust = null;
        #endregion

        /// <summary>
        /// Skin name seen at construction or at the last show. OnVisibleChanged compares it with
        /// OSkinManager.SkinName to decide whether the skin must be reapplied.
        /// </summary>
        private SkinNameEnum SkinName;

        #region 全局属性
        private String _marketNoList = String.Empty;

        /// <summary>
        /// When not blank, EntrustCacheFilter tests whether the entry's market number text occurs
        /// in this raw string. The value is also handed to the condition-cancel dialog.
        /// </summary>
        [Description("获取或设置委托面板的市场编号，多个市场编号以逗号隔开，如1,2表示上交所和深交所"),
        Category(CNS_COMMON_CATEGORY_PROPERTY)]
        public string MarketNoList
        {
            get { return _marketNoList; }
            set
            {
                _marketNoList = value;
            }
        }
        /// <summary>
        /// Comma-separated trade interface numbers. Both cache filters keep an entry only if its
        /// TradeInterfaceType is a whole entry here; EntrustCacheFilter treats 73 specially.
        /// </summary>
        private String _menuIdList = String.Empty;

        /// <summary>
        /// 加载数据过滤 菜单编号
        /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        [Description("获取或设置加载数据过滤 菜单编号")]
        public string MenuIdList
        {
            get
            {
                return _menuIdList;
            }
            set
            {
                // Unless IsFixOrder is already true, 68 is appended when it is missing. For
                // example, "1,2" becomes "1,2,68" and "" becomes ",68". IsFixOrder must therefore
                // be set before MenuIdList to skip the append. A null value makes Split throw.
                _menuIdList = value;
                if (!IsFixOrder)
                {

                    if (!_menuIdList.Split(',').Contains("68"))
                        _menuIdList += ",68";

                }
            }
        }
        private string _menuId = String.Empty;
        /// <summary>
        /// 菜单编号
        /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        [Description("获取或设置加载数据过滤 菜单编号")]
        public string MenuId
        {
            get { return _menuId; }
            set { _menuId = value; }
        }
        /// <summary>
        /// Within this class it is read only when opening the condition-cancel dialog.
        /// </summary>
        private String _sockTypeList = String.Empty;
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        [Description("获取或设置委托面板的证券类别，多个类别以逗号隔开")]
        public string SockTypeList
        {
            get { return _sockTypeList; }
            set
            {
                _sockTypeList = value;
            }
        }

        /// <summary>
        /// GridView名称
        /// </summary>
        [Description(" GridView名称，必须全局唯一。命名规则：模块名_表格名，不能出现文件名不支持的字符。如期货自由交易下的合约行情，命名为：FutureTrade_ContractQuote")]
        public string GridViewName
        {
            get
            {
                return gvEntrust.GridViewName;
            }
            set
            {
                // Assigns only on a real change, so setting the same name again never reaches the
                // grid view's setter.
                if (gvEntrust.GridViewName != value)
                    gvEntrust.GridViewName = value;
            }
        }

        /// <summary>绘制表格头部线的显示颜色</summary>
        [DefaultValue(typeof(System.Drawing.Color), "255, 122, 1")]
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        [Description("表格头部横线颜色")]
        [Browsable(true)]
        public System.Drawing.Color GridHeaderLineColor
        {
            get
            {
                // Forwards straight to the grid control; no copy is kept here.
                return gcEntrust.HeaderLineColor;
            }
            set
            {
                gcEntrust.HeaderLineColor = value;
            }
        }

        /// <summary>绘制表格头部两边渐变线的显示颜色</summary>
        [Description("表格头部两边渐变线条渐变颜色")]
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        [DefaultValue(typeof(System.Drawing.Color), "228, 228, 228")]
        [Browsable(true)]
        public System.Drawing.Color GridHeaderLineColor2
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
        /// Defaults to true. The setter shows or hides the InsNo column at once when the column
        /// exists. GetCacheView and GetColumsName reapply it after rebuilding, so a value set
        /// before the columns exist still takes effect. FixedEntrustCacheFilter also uses
        /// IsShowInsNo as a row filter.
        /// </summary>
        [Description("是否显示指令序号字段")]
        private bool isShowInsNo = true;
        public bool IsShowInsNo
        {
            get
            {
                return isShowInsNo;
            }
            set
            {
                isShowInsNo = value;
                // Skipped in design mode and while the column does not exist yet; the stored flag
                // is applied later by GetCacheView.
                if (!FormHelper.IsDesignMode() && gvEntrust.Columns["InsNo"] != null)
                    gvEntrust.Columns["InsNo"].Visible = isShowInsNo;
            }
        }

        /// <summary>
        /// Defaults to false. It is applied like isShowInsNo, both by its setter and again by
        /// GetCacheView after each rebuild.
        /// </summary>
        [Description("是否显示委托金额字段")]
        private bool isShowEntrustBalance = false;
        public bool IsShowEntrustBalance
        {
            get
            {
                return isShowEntrustBalance;
            }
            set
            {
                isShowEntrustBalance = value;
                if (!FormHelper.IsDesignMode() && gvEntrust.Columns["EntrustBalance"] != null)
                    gvEntrust.Columns["EntrustBalance"].Visible = isShowEntrustBalance;
            }
        }

        /// <summary>
        /// Advice mode. When common rights are off, EntrustCacheFilter skips the operator-number
        /// check and checks fund, asset and advice records instead. The flag is also passed to the
        /// cancel, change and condition-cancel calls.
        /// </summary>
        [Description("是否是投资建议")]
        private bool isAdvice = false;
        [DefaultValue(false)]
        public bool IsAdvice
        {
            get { return isAdvice; }
            set
            {
                isAdvice = value;
            }
        }
        /// <summary>
        /// Read only by the MenuIdList setter, where true stops 68 from being appended. Because of
        /// that, it must be set before MenuIdList.
        /// </summary>
        [Description("是否是订单交易")]
        private bool isFixOrder = false;
        [DefaultValue(false)]
        public bool IsFixOrder
        {
            get { return isFixOrder; }
            set
            {
                isFixOrder = value;
            }
        }

        /// <summary>
        /// Matters only together with isAdvice. It drops entries of advice funds and inverts the
        /// fund and asset manage-type checks in EntrustCacheFilter.
        /// </summary>
        [Description("是否是投资决策")]
        private bool isAdviceDecide = false;
        [DefaultValue(false)]
        public bool IsAdviceDecide
        {
            get { return isAdviceDecide; }
            set
            {
                isAdviceDecide = value;
            }
        }

        /// <summary>
        /// Pending mode. EntrustCacheFilter keeps only statuses in showStatus, GetCacheView shows
        /// BuyOperatorName instead of OperatorName, and the query dialog receives the flag. The
        /// setter calls isPengding to hide the status and sum radios.
        /// </summary>
        [Description("是否显示挂单相关字段")]
        private bool isPendingFieldShow = false;
        [DefaultValue(false)]
        public bool ShowPendingField
        {
            get
            {
                return isPendingFieldShow;
            }
            set
            {
                isPendingFieldShow = value;
                if (!FormHelper.IsDesignMode())
                {
                    // Runs only at runtime; at design time the radios keep their designer
                    // visibility.
                    isPengding();
                }
            }
        }

        /// <summary>
        /// 是否绘制表格头部横线
        /// </summary>
        [Description("是否绘制表格头部横线")]
        public bool IsDrawHeaderLine
        {
            get { return gcEntrust.IsDrawHeaderLine; }
            set { gcEntrust.IsDrawHeaderLine = value; }
        }

        /// <summary>
        /// 是否绘制表格头部两边渐变线条
        /// </summary>
        [Description("是否绘制表格头部两边渐变线条")]
        public bool IsDrawHeaderLine2
        {
            get { return gcEntrust.IsDrawHeaderLine2; }
            set { gcEntrust.IsDrawHeaderLine2 = value; }
        }

        private bool isCommonShowBtnQuery = false;
        [DefaultValue(false)]
        [Description("是否显示查询按钮")]
        [Browsable(true)]
        public bool CommonShowBtnQuery
        {
            get { return isCommonShowBtnQuery; }
            set
            {
                isCommonShowBtnQuery = value;
                // The query button, both query menu items, the separator above them and the
                // button's host panel are toggled together, so the toolbar and the context menu
                // stay in step.
                btnQuery.Visible = isCommonShowBtnQuery;
                查询ToolStripMenuItem.Visible = isCommonShowBtnQuery;
                重置查询ToolStripMenuItem.Visible = isCommonShowBtnQuery;
                toolStripSeparator2.Visible = isCommonShowBtnQuery;
                oPnlQuery.Visible = isCommonShowBtnQuery;
            }
        }
        private bool isCommonShowBtnChange = true;
        [Description("是否显示改单按钮")]
        [Browsable(true)]
        [DefaultValue(true)]
        public bool CommonShowBtnChange
        {
            get { return isCommonShowBtnChange; }
            set
            {
                isCommonShowBtnChange = value;
                // Toggles plain change and quote-price change together, in both the toolbar and
                // the context menu, plus their shared host panel.
                btnChange.Visible = isCommonShowBtnChange;
                改单ToolStripMenuItem.Visible = isCommonShowBtnChange;
                btnQuoteChange.Visible = isCommonShowBtnChange;
                盘口价改单ToolStripMenuItem.Visible = isCommonShowBtnChange;
                opnlChange.Visible = isCommonShowBtnChange;
            }
        }
        private bool isCommonShowBtnChangeOne = false;
        /// <summary>是否显示一键改单按钮</summary>
        [Browsable(true)]
        [DefaultValue(false)]
        [Description("是否显示一键改单按钮")]
        public bool CommonShowBtnChangeOne
        {
            // Unlike the other Common flags, the setter only stores the value. Init applies it on
            // Load to btnChangeOne, its menu item and its panel, so changing it after Load has no
            // visible effect.
            get { return isCommonShowBtnChangeOne; }
            set
            {
                isCommonShowBtnChangeOne = value;
            }
        }
        private bool isCommonShowBtnCancel = true;
        [Description("是否显示撤单按钮")]
        [DefaultValue(true)]
        [Browsable(true)]
        public bool CommonShowBtnCancel
        {
            get { return isCommonShowBtnCancel; }
            set
            {
                isCommonShowBtnCancel = value;
                // In the designer layout, opnlCancelAll is the panel that hosts btnCancel, so it
                // is hidden together with the single-cancel button.
                btnCancel.Visible = isCommonShowBtnCancel;
                撤单ToolStripMenuItem.Visible = isCommonShowBtnCancel;
                opnlCancelAll.Visible = isCommonShowBtnCancel;
            }
        }
        private bool isCommonShowBtnCancelAll = true;
        [Browsable(true)]
        [Description("是否显示撤销全部按钮")]
        [DefaultValue(true)]
        public bool CommonShowBtnCancelAll
        {
            get { return isCommonShowBtnCancelAll; }
            set
            {
                isCommonShowBtnCancelAll = value;
                // In the designer layout, opnlCancel hosts btnCancelAll, so it is toggled together
                // with it.
                btnCancelAll.Visible = isCommonShowBtnCancelAll;
                全部撤单ToolStripMenuItem.Visible = isCommonShowBtnCancelAll;
                opnlCancel.Visible = isCommonShowBtnCancelAll;
            }
        }
        private bool isCommonShowBtnCondition = true;

        [Browsable(true)]
        [DefaultValue(true)]
        [Description("是否显示条件撤单按钮")]
        public bool CommonShowBtnCondition
        {
            get { return isCommonShowBtnCondition; }
            set
            {
                isCommonShowBtnCondition = value;
                btnCondition.Visible = isCommonShowBtnCondition;
                条件撤单ToolStripMenuItem.Visible = isCommonShowBtnCondition;
                opnlCondition.Visible = isCommonShowBtnCondition;
                // btnCancelAll's RadioStyle follows the condition button: Style3 when it is shown,
                // Style2 when hidden. The designer starts btnCancelAll at Style2.
                if (btnCondition.Visible)
                    btnCancelAll.RadioStyle = RadioStyle.Style3;
                else
                    btnCancelAll.RadioStyle = RadioStyle.Style2;
            }
        }
        private bool isCommonShowPnlFilter = true;
        [Browsable(true)]
        [DefaultValue(true)]
        [Description("是否显示过滤筛选面板")]
        public bool CommonShowPnlFilter
        {
            get { return isCommonShowPnlFilter; }
            set
            {
                isCommonShowPnlFilter = value;
                // Hides or shows the whole status radio panel. The radios' checked state still
                // drives the filters while the panel is hidden.
                pnlStatus.Visible = isCommonShowPnlFilter;
            }
        }
        private bool isCommonShowPnlSum = true;
        [Browsable(true)]
        [DefaultValue(true)]
        [Description("是否显示汇总面板")]
        public bool CommonShowPnlSum
        {
            get { return isCommonShowPnlSum; }
            set
            {
                isCommonShowPnlSum = value;
                // Hides or shows the sum/detail radio panel only. The current mode stays as it is.
                pnlSum.Visible = isCommonShowPnlSum;
            }
        }

        /// <summary>
        /// Checked in EntrustCacheFilter. NonInsOnly keeps entries with InsId 0, InsOnly keeps
        /// entries with a non-zero InsId, and Ignore keeps both.
        /// </summary>
        private InsFilter _insFilter = InsFilter.Ignore;
        /// <summary>
        /// 指令过滤方式
        /// </summary>
        [Description("指令过滤方式：不过滤，仅显示有指令的委托，仅显示无指令的委托")]
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        public InsFilter InsFilter
        {
            get
            {
                return _insFilter;
            }
            set
            {
                _insFilter = value;
            }
        }

        /// <summary>
        /// StrategyOnly keeps only entries that have a scheme code, and it also needs ShcemeCode to
        /// be set, or every entry is rejected. NonStrategyOnly rejects an entry that has a scheme
        /// code only when no SpotPre record exists for it. StrategyOnly also makes the query and
        /// condition dialogs filter by strategy.
        /// </summary>
        private StrategyFilter _strategyFilter = StrategyFilter.Ignore;
        [Description("策略过滤方式：不过滤，仅显示策略下达的委托，仅显示非策略下达的委托")]
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        public StrategyFilter StrategyFilter
        {
            get
            {
                return _strategyFilter;
            }
            set
            {
                _strategyFilter = value;
            }
        }

        /// <summary>
        /// Defaults to -1. EntrustCacheFilter applies it only when it is greater than 0, and then
        /// keeps only entries whose AssetId matches.
        /// </summary>
        private int filterByAsset = -1;
        /// <summary>下单板选择<单元>按钮</summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        [Description("按照下单板所选的单元进行过滤")]
        public int FilterByAsset
        {
            get { return filterByAsset; }
            set { filterByAsset = value; }
        }

        /// <summary>
        /// Same rule as filterByAsset, applied to CombiId.
        /// </summary>
        private int filterByCombi = -1;
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        [Description("按照下单板所选的组合进行过滤")]
        public int FilterByCombi
        {
            get { return filterByCombi; }
            set { filterByCombi = value; }
        }
        /// <summary>
        /// Raised with a type key and the new flag when a cancel or change dialog changes its tip
        /// choice. The change handlers store the new change-tip flag only when a handler is
        /// attached.
        /// </summary>
        private NoMoreTipChangedHandler _noMoreTipChanged;

        public event NoMoreTipChangedHandler NoMoreTipChangedEvent
        {
            add { _noMoreTipChanged += value; }
            remove { _noMoreTipChanged -= value; }
        }

        /// <summary>
        /// 一键改单事件
        /// </summary>
        [Browsable(true)]
        [Description("一键改单事件")]
        public event OneChangeClick OneChangedClick
        {
            add
            {
                _oneChangeClick += value;
            }
            remove
            {
                _oneChangeClick -= value;
            }
        }
        /// <summary>
        /// ChangeOrder raises this before it checks which selected rows can be changed, so
        /// subscribers run even when no dialog opens afterwards.
        /// </summary>
        public delegate void OneChangeClick();
        private OneChangeClick _oneChangeClick;

        /// <summary>
        /// 0 disables the filter. Any other value makes both cache filters keep only entries with
        /// this InsId.
        /// </summary>
        private int _insId = 0;
        [DefaultValue(0)]
        public int InsId
        {
            get
            {
                return _insId;
            }
            set
            {
                _insId = value;
            }
        }
        /// <summary>
        /// Empty means no scheme restriction. Otherwise EntrustCacheFilter keeps only entries whose
        /// SchemeCode equals it exactly, and ConditionCancelEntrust receives it.
        /// </summary>
        private string _shcemeCode = string.Empty;
        public string ShcemeCode
        {
            get { return _shcemeCode; }
            set { _shcemeCode = value; }
        }
        /// <summary>
        /// Query criterion set by the query dialog and cleared by the reset. When it is not empty,
        /// gvEntrust_CustomRowFilter hides rows whose StockCode differs.
        /// </summary>
        private string _reportCode = string.Empty;
        public string ReportCode
        {
            get { return _reportCode; }
            set { _reportCode = value; }
        }
        /// <summary>
        /// Query criterion; 0 means no restriction. EntrustCacheFilter reads it, while
        /// gvEntrust_CustomRowFilter does not.
        /// </summary>
        private int _marketNo = 0;
        public int MarketNo
        {
            get { return _marketNo; }
            set { _marketNo = value; }
        }
        /// <summary>
        /// Comma-separated directions from the query dialog. Empty means any direction, and entries
        /// are matched whole by gvEntrust_CustomRowFilter.
        /// </summary>
        private string _entrustDirect = string.Empty;
        public string EntrustDirect
        {
            get { return _entrustDirect; }
            set { _entrustDirect = value; }
        }
        /// <summary>
        /// Comma-separated statuses from the query dialog, matched as whole entries; empty means
        /// any status.
        /// </summary>
        private string _status = string.Empty;
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }
        /// <summary>
        /// ' ' means no price-type criterion. The public setter discards its value, so this field
        /// changes only through the query dialog and the reset.
        /// </summary>
        private char _pricetype = ' ';
        [DefaultValue(' ')]
        public char PriceType
        {
            get { return _pricetype; }
            set
            {
            }
        }
        /// <summary>
        /// Set by rbtSum_CheckedChanged to None or StockAndEntrustDirection. The grid's actual mode
        /// is decided by rbtNoSum.Checked, not by this property.
        /// </summary>
        private EntrustSumMode _sumMode = EntrustSumMode.None;
        public EntrustSumMode SumMode
        {
            get
            {
                return _sumMode;
            }
            set
            {
                _sumMode = value;
            }
        }
        /// <summary>
        /// Tracks the checked status radio; each radio handler sets it. The filters themselves
        /// match on the radio text instead.
        /// </summary>
        private EntustStatusFilter _statusFilter = 0;
        public EntustStatusFilter StatusFilter
        {
            get
            {
                return _statusFilter;
            }
            set
            {
                _statusFilter = value;
            }
        }
        #endregion

        #endregion

        #region 窗体Load事件
        public SpotEntrustPanel()
        {
            // At design time no presenter is created and SkinName stays unset.
            if (!FormHelper.IsDesignMode())
            {
                _entrustPresenter = new SpotEntrustPresenter(this);
                SkinName = OSkinManager.SkinName;
            }
            // showStatus holds the statuses kept in pending mode by both cache filters.
            showStatus.Add('1');
            showStatus.Add('2');
            showStatus.Add('3');
            showStatus.Add('4');
            showStatus.Add('6');
            showStatus.Add('a');

            // Creates every designer control. Anything that touches gvEntrust, the buttons or the
            // radios can only run after this.
            InitializeComponent();
            // Registers the control for skin changes; ChangeSkin reapplies the skin through the
            // same registry.
            SkinRegisterControl.Instance.Register(this);
        }

        public void ChangeSkin()
        {
            SkinRegisterControl.ChangeSkin(this);
        }


        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (FormHelper.IsDesignMode())
            {
                return;
            }
            if (this.Visible)
            {
                // Refreshes the grid each time the control becomes visible. It then reapplies the
                // skin only if the global skin changed while the control was hidden, and records
                // the new name so the next show skips it.
                RunHandlerNow(RefreshView);

                if (SkinName != OSkinManager.SkinName)
                {
                    ChangeSkin();

                    SkinName = OSkinManager.SkinName;

                }
            }
        }

        private void SpotEntrustPanel_Load(object sender, EventArgs e)
        {
            if (FormHelper.IsDesignMode())
            {
                return;
            }

            // Init runs only at runtime, so the designer never registers the auto-run handler or
            // looks up services.
            Init();
        }

        #endregion

        /// <summary> 非现场交易需求的加载初始化 </summary>
        private void Init()
        {
            // The quotation service is looked up here, at Load, not in the constructor.
            _h5Service = GContext.Get<IQuotationService>();
            // The grid's own filter panel is never shown. Row filtering comes from
            // gvEntrust_CustomRowFilter and the cache filters instead.
            gvEntrust.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;

            // Each call appends again, so calling Init a second time duplicates these entries.
            cancelStatus.Add('5');
            cancelStatus.Add('7');
            cancelStatus.Add('8');
            cancelStatus.Add('9');
            // This is where CommonShowBtnChangeOne takes effect; its setter does not touch the
            // controls.
            btnChangeOne.Visible = isCommonShowBtnChangeOne;
            一键改单ToolStripMenuItem.Visible = isCommonShowBtnChangeOne;
            opnlChangeOne.Visible = isCommonShowBtnChangeOne;
            // Registers RefreshView with the base control's auto-run handling, passing 1000 and
            // true. RefreshView itself only calls gvEntrust.RefreshData.
            RegisterVisibleAutoRunHandler(RefreshView, 1000, true);
        }

        public void GetColumsName()
        {
            // Rebuilds the cache view for the current mode. Then, when the detail view exists, it
            // replaces the grid's DataSource with an empty EntrustEntity list and reapplies InsNo
            // visibility.
            GetCacheView();
            if (_entrustCacheView != null)
                gcEntrust.DataSource = new List<EntrustEntity>();
            if (gvEntrust.Columns["InsNo"] != null)
            {
                gvEntrust.Columns["InsNo"].Visible = isShowInsNo;
            }
        }


        /// <summary>
        /// Detail view: one grid row per entrust, with one predicate per status radio. The sum view
        /// below groups rows by MatchEvent's key. DisposeCacheViews keeps at most one of the two
        /// alive.
        /// </summary>
        private OCacheViewController<EntrustEntity, ISpotEntrustCache> _entrustCacheView = null;
        private OCacheGroupViewController<EntrustSumEntity, ISpotEntrustCache> _entrustSumCacheView = null;
        private void GetCacheView()
        {
            // rbtNoSum decides the mode, so a caller switching modes must change the radio first.
            if (rbtNoSum.Checked)
            {
                GetEntrustEntity();
            }
            else
            {
                GetEntrustSumEntity();
            }

            // Column visibility is applied after the view is built. Each check is null-guarded
            // because a column may be absent.
            if (gvEntrust.Columns["InsNo"] != null)
            {
                gvEntrust.Columns["InsNo"].Visible = isShowInsNo;
            }
            if (gvEntrust.Columns["EntrustBalance"] != null)
            {
                gvEntrust.Columns["EntrustBalance"].Visible = isShowEntrustBalance;
            }
            // BuyOperatorName and OperatorName swap: pending mode shows the first and hides the
            // second, and normal mode does the opposite.
            if (gvEntrust.Columns["BuyOperatorName"] != null)
            {
                gvEntrust.Columns["BuyOperatorName"].Visible = isPendingFieldShow;
            }
            if (gvEntrust.Columns["OperatorName"] != null)
            {
                gvEntrust.Columns["OperatorName"].Visible = !isPendingFieldShow;
            }
            oSeparateLabel.Visible = false;

            // Runs a refresh at once, so the rebuilt view is drawn without waiting for the next
            // auto-run.
            RunHandlerNow(RefreshView);
        }

        /// <summary>
        /// Decides whether a spot entrust cache item belongs in this panel. It returns true only
        /// when every check below passes, and it rejects every item whose EntrustStatus is '0'.
        /// </summary>
        private bool EntrustCacheFilter(ISpotEntrustCache cache)
        {
            // With common trade rights on, visibility follows asset and combination rights.
            // Otherwise, outside advice mode, only the logged-in operator's entries pass.
            if (CommFunc.OpenTradeCommonRights())
            {
                if (!CommFunc.IsAssetCombiRightAvailable(cache.AssetId, cache.CombiId))
                {
                    return false;
                }
            }
            else
            {
                if (!isAdvice && cache.OperatorNo != BRITEREX.GlobalContext.GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
                {
                    return false;
                }
            }
            if (cache.EntrustStatus != '0')
            {
                // Interface 73 is handled apart. When the menu list lacks the entry "73", such
                // entries are dropped. When it has it, they skip the menu-list check in the else
                // branch below but still face the fund and direction checks.
                List<string> menuIdList = this._menuIdList.Split(',').ToList();
                if (!menuIdList.Contains(73.ToString()))
                {
                    if (cache.TradeInterfaceType == 73)
                    {
                        return false;
                    }
                }


                if (cache.TradeInterfaceType == 73)
                {
                    if (isAdvice)
                    {
                        IFundCache fundcache = BRITEREX.GlobalContext.GContext.Get<IClientCacheReader>().Fund.GetPK(cache.FundId);
                        // In advice mode, an interface-73 entry passes only if its fund's
                        // FundManageType is '0'.
                        if (fundcache.FundManageType != '0')
                        {
                            return false;
                        }
                    }
                    // Interface-73 entries with EntrustDirection 12 are always dropped.
                    if (cache.EntrustDirection == 12)
                    {
                        return false;
                    }
                }
                else
                {
                    // Every other interface must be a whole entry of the menu list. With an empty
                    // list, Split yields one empty entry, which no interface number equals, so
                    // every such entry is dropped.
                    List<string> menuIdList2 = this._menuIdList.Split(',').ToList();
                    if (!menuIdList2.Contains(cache.TradeInterfaceType.ToString()))
                    {
                        return false;
                    }
                }

                // The two InsFilter checks exclude each other; Ignore passes both kinds.
                if (_insFilter == InsFilter.NonInsOnly &&
                    cache.InsId != 0)
                {
                    return false;
                }
                if (_insFilter == InsFilter.InsOnly &&
                    cache.InsId == 0)
                {
                    return false;
                }

                if (_insId != 0 &&
                    _insId != cache.InsId)
                {
                    return false;
                }
                if (_arbitrageId != 0 && _arbitrageId != cache.ArbitrageSerialNo)
                {
                    return false;
                }
                // NonStrategyOnly does not drop every entry that has a scheme code. It parses
                // SchemeCode with Convert.ToInt32, which throws on non-numeric text, and drops the
                // entry only when no SpotPre record has that key.
                if (_strategyFilter == StrategyFilter.NonStrategyOnly &&
                    !string.IsNullOrWhiteSpace(cache.SchemeCode))
                {
                    ISpotPreCache spotPreCache = BRITEREX.GlobalContext.GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotPre.GetPK(Convert.ToInt32(cache.SchemeCode));
                    if (spotPreCache == null || spotPreCache.IsNull())
                    {
                        return false;
                    }
                }
                if (_strategyFilter == StrategyFilter.StrategyOnly &&
                    string.IsNullOrWhiteSpace(cache.SchemeCode))
                {
                    return false;
                }
                // StrategyOnly needs a scheme code on both the entry and the panel. The exact
                // match below then narrows the result to the panel's scheme.
                if (_strategyFilter == StrategyFilter.StrategyOnly &&
                    string.IsNullOrWhiteSpace(_shcemeCode))
                {
                    return false;
                }
                //如果是挂单面显示 挂单状态的委托
                if (isPendingFieldShow)
                {
                    // Pending mode keeps only statuses listed in showStatus.
                    if (!showStatus.Contains(cache.EntrustStatus))
                    {
                        return false;
                    }
                }
                // Exact comparison without trimming, so a code that differs only by whitespace is
                // rejected.
                if (_shcemeCode != "" && _shcemeCode != cache.SchemeCode)
                {
                    return false;
                }

                if (_marketNo != 0 && _marketNo != cache.MarketNo)
                {
                    return false;
                }
                if (!string.IsNullOrWhiteSpace(_marketNoList))
                {
                    // Containment is tested on the raw text, not on split entries. With "1,2",
                    // market 1 passes because "1" occurs in the string.
                    if (!_marketNoList.Contains(cache.MarketNo.ToString()))
                    {
                        return false;
                    }
                }

                //投资建议
                if (isAdvice)
                {
                    if (isAdviceDecide)
                    {
                        // In decision mode, entries whose fund CommFunc.IsAdviceFund reports as an
                        // advice fund are dropped.
                        if (CommFunc.IsAdviceFund(cache.FundId))  //顾问建议不显示顾问组合的指令
                        {
                            return false;
                        }
                    }

                    // Both the fund and the asset must exist in the client cache before the
                    // manage-type rules are applied.
                    IFundCache fundCache = BRITEREX.GlobalContext.GContext.Get<IClientCacheReader>().Fund.GetPK(cache.FundId);
                    if (fundCache == null || fundCache.IsNull())
                    {
                        return false;
                    }
                    IAssetCache assetcache = BRITEREX.GlobalContext.GContext.Get<IClientCacheReader>().Asset.GetPK(cache.AssetId);
                    if (assetcache == null || assetcache.IsNull())
                    {
                        return false;
                    }
                    // The two branches invert each other. Decision mode drops non-MOM funds with
                    // FundManageType '0' and MOM funds whose asset has AssetManageType '0'. Plain
                    // advice mode drops exactly the opposite cases.
                    if (isAdviceDecide)
                    {
                        if ((fundCache.FundManageType == '0') && (fundCache.IsMomFund == '0'))
                        {
                            return false;
                        }
                        if (fundCache.IsMomFund == '1' && assetcache.AssetManageType == '0')
                        {
                            return false;
                        }

                    }
                    else
                    {
                        //只显示指定顾问投资建议，过滤其他顾问
                        if ((fundCache.FundManageType != '0') && (fundCache.IsMomFund == '0'))
                        {
                            return false;
                        }

                        if (fundCache.IsMomFund == '1' && assetcache.AssetManageType != '0')
                        {
                            return false;
                        }
                    }


                    // A positive numeric SchemeCode links the entry to an advice record by
                    // SchemeSerialNo. Otherwise the link is by BatchSerialNo, limited to advice
                    // records whose interface is in the menu list when that list is not empty.
                    // Either way, the advice must be directed to the logged-in operator.
                    if (cache.SchemeCode.Trim() != "" && Convert.ToInt32(cache.SchemeCode) > 0)
                    {
                        var advisecache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().Advise.Find(p => p.SchemeSerialNo == Convert.ToInt32(cache.SchemeCode));
                        if (advisecache == null || advisecache.IsNull() || advisecache.DirectOperator != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        var advisecache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().Advise.Find(p => p.BatchSerialNo == cache.BatchSerialNo && ((!string.IsNullOrEmpty(_menuIdList)) ? _menuIdList.Split(',').Contains(p.TradeInterfaceType.ToString()) : true));
                        if (advisecache == null || advisecache.IsNull() || advisecache.DirectOperator != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
                        {
                            return false;
                        }
                    }
                }

                // Asset and combination filters apply only when greater than 0, so the default -1
                // lets everything through.
                if (filterByAsset > 0 && filterByAsset != cache.AssetId)
                {
                    return false;
                }
                if (filterByCombi > 0 && filterByCombi != cache.CombiId)
                {
                    return false;
                }
                // In sum mode the result is filterStatus's answer. In detail mode the item passes
                // here, and matchFunc then applies the radio's status set.
                if (rbtSum.Checked)
                {
                    if (filterStatus(cache))
                        return true;
                }
                else
                {
                    return true;
                }
            }
            // Reached for status '0' and for sum-mode items whose status is outside filterStatus's
            // set.
            return false;
        }

        /// <summary>
        /// Accepts the same ten statuses as the 全部 radio in matchFunc. Grouped rows therefore cover
        /// the same statuses as the detail view with 全部 selected.
        /// </summary>
        private bool filterStatus(ISpotEntrustCache cache)
        {
            char[] chars = { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a' };
            foreach (var c in chars)
            {
                if (cache.EntrustStatus == c)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Maps a status radio's text to the statuses it shows: 全部 takes all ten, 未成 takes
        /// '1','2','3','4','6', 已撤 '9', 已成 '7' and 废单 '5'. The keys are read from the radios' Text
        /// at call time, so they stay consistent with GetEntrustEntity's dictionary.
        /// </summary>
        private bool matchFunc(string type, ISpotEntrustCache cache)
        {
            char[] chars = null;

            if (type == rbtAll.Text)
            {
                chars = new[] { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a' };
            }
            else if (type == rbtUnfinish.Text)
            {
                chars = new[] { '1', '2', '3', '4', '6' };
            }
            else if (type == rbtCancel.Text)
            {
                chars = new[] { '9' };
            }
            else if (type == rbtFinish.Text)
            {
                chars = new[] { '7' };
            }
            else if (type == rbtAbolish.Text)
            {
                chars = new[] { '5' };
            }

            if (chars == null)
            {
                // Text that matches no radio returns false, so an unknown key hides every row.
                return false;
            }

            foreach (var c in chars)
            {
                if (cache.EntrustStatus == c)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 刷新视图
        /// </summary>
        [AutoRunGroup(AutoRunGroup.MAIN_THREAD)]
        public void RefreshView()
        {
            // Re-reads the bound data and re-runs the grid's row filters, including
            // gvEntrust_CustomRowFilter. It does not reload the cache views; ReLoadEntrustCache
            // and RefreshData do that.
            gvEntrust.RefreshData();
        }

        public void RefreshNow()
        {
            RunHandlerNow(RefreshView);
        }

        public void ReLoadEntrustCache()
        {
            // Refreshes whichever cache view exists from the client cache; after
            // DisposeCacheViews, only one of them is alive at a time.
            if (_entrustCacheView != null)
            {
                _entrustCacheView.RefreshFromCache();
            }
            if (_entrustSumCacheView != null)
            {
                _entrustSumCacheView.RefreshFromCache();
            }
        }

        /// <summary>
        /// 外部触发显示当前所有委托记录
        /// </summary>
        public void AsynInitAllEntrust()
        {
            // Rebuilds the view for the current mode without changing any filter value.
            GetCacheView();
            RunHandlerNow(RefreshView);
        }

        /// <summary>
        /// 外部触发显示指定套利的记录
        /// </summary>
        public void AsynInitArbitrageIdEntrust(int arbitrageId)
        {
            // Rebuilds only when the id changes. Passing 0 lifts the arbitrage filter.
            if (_arbitrageId != arbitrageId)
            {
                _arbitrageId = arbitrageId;
                GetCacheView();
                RunHandlerNow(RefreshView);
            }

        }

        /// <summary>
        /// 外部触发显示指定策略的记录
        /// </summary>
        public void AsynInitStrategyEntrust(string schemeCode)
        {
            // Rebuilds only on a change. The new code feeds both the exact-match and the
            // StrategyOnly checks in EntrustCacheFilter.
            if (ShcemeCode != schemeCode)
            {
                ShcemeCode = schemeCode;
                GetCacheView();
                RunHandlerNow(RefreshView);
            }
        }

        private void DealCursor(bool loading)
        {
            if (loading)
            {
                // Shows a wait cursor while loading and the default cursor otherwise; the
                // presenter callbacks switch it.
                this.Cursor = Cursors.WaitCursor;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        public void RefreshData()
        {
            // Starts a server reload through the presenter. Right after that call returns, it
            // refreshes the detail view from the client cache; the sum view is not touched here.
            _entrustPresenter.AsyncReloadFromServer();
            if (_entrustCacheView != null)
            {
                _entrustCacheView.RefreshFromCache();
            }
        }

        #region 按钮事件

       
        private void rbtSum_CheckedChanged(object sender, EventArgs e)
        {
            // Switches between detail and sum modes. The columns are cleared before the new view
            // is built, so that view supplies its own columns. The actions and status radios,
            // which work on EntrustEntity rows, are disabled in sum mode.
            if (rbtNoSum.Checked)
            {
                SumMode = EntrustSumMode.None;
                SetEnable(true);
                gvEntrust.Columns.Clear();
                GetEntrustEntity();
            }
            else
            {
                SumMode = EntrustSumMode.StockAndEntrustDirection;
                SetEnable(false);
                gvEntrust.Columns.Clear();
                GetEntrustSumEntity();
            }
            RunHandlerNow(RefreshView);


        }

        /// <summary>
        /// Disposes the detail and the sum cache view, so that only the view built next pushes
        /// rows into gcEntrust.
        /// </summary>
        private void DisposeCacheViews()
        {
            if (_entrustCacheView != null)
            {
                _entrustCacheView.Dispose();
                _entrustCacheView = null;
            }
            if (_entrustSumCacheView != null)
            {
                _entrustSumCacheView.Dispose();
                _entrustSumCacheView = null;
            }
        }

        private void GetEntrustSumEntity()
        {
            // Only one of the two cache views exists at a time: both are disposed before the sum
            // view is built.
            DisposeCacheViews();
            // Null items are rejected before EntrustCacheFilter runs. MatchEvent supplies the
            // grouping key.
            _entrustSumCacheView = new OCacheGroupViewController<EntrustSumEntity, ISpotEntrustCache>(
                gcEntrust, GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotEntrust,
                paramIn =>
                {
                    if (paramIn != null &&
                        EntrustCacheFilter(paramIn))
                    {
                        return true;
                    }
                    return false;
                }
                , MatchEvent, null, 1000, false);
            _entrustSumCacheView.FixSelectedRow = true;
            // Loading starts only after FixSelectedRow is set.
            _entrustSumCacheView.CacheViewLoad();
        }

        private void GetEntrustEntity()
        {
            // This mirrors GetEntrustSumEntity: both views are disposed before the detail view
            // takes over the grid.
            DisposeCacheViews();

            // One predicate per status radio, keyed by the radio's Text. The view's DataMatchType
            // picks which predicate filters rows, and the radio handlers set it.
            var dic = new Dictionary<string, Predicate<EntrustEntity>>();

            dic.Add(rbtAll.Text, param =>
            {
                return EntrustCacheFilter(param.CacheItem) && matchFunc(rbtAll.Text, param.CacheItem);
            });

            dic.Add(rbtUnfinish.Text, param =>
            {
                return EntrustCacheFilter(param.CacheItem) && matchFunc(rbtUnfinish.Text, param.CacheItem);
            });

            dic.Add(rbtFinish.Text, param =>
            {
                return EntrustCacheFilter(param.CacheItem) && matchFunc(rbtFinish.Text, param.CacheItem);
            });

            dic.Add(rbtCancel.Text, param =>
            {
                return EntrustCacheFilter(param.CacheItem) && matchFunc(rbtCancel.Text, param.CacheItem);
            });

            dic.Add(rbtAbolish.Text, param =>
            {
                return EntrustCacheFilter(param.CacheItem) && matchFunc(rbtAbolish.Text, param.CacheItem);
            });

            // The comparer returns Less when the first entry has the larger EntrustBatchNo and
            // Greater otherwise, never an equal result. For example, batch 20 against batch 15
            // gives Less.
            _entrustCacheView = new OCacheViewController<EntrustEntity, ISpotEntrustCache>(gcEntrust, GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotEntrust, dic, (param1, param2) => (param1.EntrustBatchNo > param2.EntrustBatchNo) ? SortResult.Less : SortResult.Greater, 1000, true, true);
            // Both flags are set before CacheViewLoad, so the first load already uses them.
            _entrustCacheView.InsertDataReverse = true;
            _entrustCacheView.FixSelectedRow = true;
            _entrustCacheView.CacheViewLoad();
        }

        /// <summary>
        /// 现货自由交易委托匹配事件
        /// </summary>
        public string SpotMatchEvent(string grouptype, ISpotEntrustCache cache)
        {
            // Keys an entrust by its batch serial number; grouptype is not used. FixMatchEvent
            // below does the same for fixed-order entrusts.
            return cache.BatchSerialNo.ToString();
        }
        /// <summary>
        /// 订单交易委托匹配事件
        /// </summary>
        public string FixMatchEvent(string grouptype, IFixedEntrustCache cache)
        {
            return cache.BatchSerialNo.ToString();
        }
        /// <summary>
        /// Filter for fixed-order entrust cache items, with rules that differ from
        /// EntrustCacheFilter. Every interface must be in the menu list, IsShowInsNo splits entries
        /// with and without an InsId, only markets 1 and 2 pass, and any status '0' is rejected.
        /// </summary>
        private bool FixedEntrustCacheFilter(IFixedEntrustCache cache)
        {
            if (CommFunc.OpenTradeCommonRights())
            {
                if (!CommFunc.IsAssetCombiRightAvailable(cache.AssetId, cache.CombiId))
                {
                    return false;
                }
            }
            else
            {
                if (!isAdvice && cache.OperatorNo != BRITEREX.GlobalContext.GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
                {
                    return false;
                }
            }
            if (cache.EntrustStatus != '0')
            {
                List<string> menuIdList = this._menuIdList.Split(',').ToList();
                if (!menuIdList.Contains(cache.TradeInterfaceType.ToString()))
                {
                    return false;
                }
                
                // IsShowInsNo acts as a filter here: true keeps only entries with a non-zero
                // InsId, and false keeps only those with InsId 0.
                if (!IsShowInsNo &&
                    cache.InsId != 0)
                {
                    return false;
                }
                if (IsShowInsNo &&
                    cache.InsId == 0)
                {
                    return false;
                }


                if (_insId != 0 &&
                    _insId != cache.InsId)
                {
                    return false;
                }
                //如果是挂单面显示 挂单状态的委托
                if (isPendingFieldShow)
                {
                    if (!showStatus.Contains(cache.EntrustStatus))
                    {
                        return false;
                    }
                }
                //过滤指定市场的仅保留深沪市
                if (cache.MarketNo != 1 && cache.MarketNo != 2)
                {
                    // Only market numbers 1 and 2 pass; MarketNo and MarketNoList are not
                    // consulted here.
                    return false;
                }
                //投资建议
                if (isAdvice)
                {
                    if (isAdviceDecide)
                    {
                        if (CommFunc.IsAdviceFund(cache.FundId))  //顾问建议不显示顾问组合的指令
                        {
                            return false;
                        }
                    }

                    // The advice link here is always by BatchSerialNo, with the same menu-list and
                    // operator checks as in EntrustCacheFilter.
                    var advisecache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().Advise.Find(p => p.BatchSerialNo == cache.BatchSerialNo && ((!string.IsNullOrEmpty(_menuIdList)) ? _menuIdList.Split(',').Contains(p.TradeInterfaceType.ToString()) : true));
                    if (advisecache == null || advisecache.IsNull() || advisecache.DirectOperator != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
                    {
                        return false;
                    }
                }

                return true;
            }
            return false;
        }
        /// <summary>
        /// Same status sets as matchFunc, except that an unknown radio text returns true, letting
        /// every status pass.
        /// </summary>
        private bool FixedfilterStatus(string type, IFixedEntrustCache cache)
        {
            char[] chars = null;

            if (type == rbtAll.Text)
            {
                chars = new[] { '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a' };
            }
            else if (type == rbtUnfinish.Text)
            {
                chars = new[] { '1', '2', '3', '4', '6' };
            }
            else if (type == rbtCancel.Text)
            {
                chars = new[] { '9' };
            }
            else if (type == rbtFinish.Text)
            {
                chars = new[] { '7' };
            }
            else if (type == rbtAbolish.Text)
            {
                chars = new[] { '5' };
            }

            if (chars == null)
            {
                return true;
            }

            foreach (var c in chars)
            {
                if (cache.EntrustStatus == c)
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// 现货自由交易委托匹配事件 GetEntrustSumEntity
        /// </summary>
        public string MatchEvent(ISpotEntrustCache cache)
        {
            // Group key for the sum view: Format2 is applied to ReportCode and EntrustDirection,
            // so entries with equal code and direction share one key and one grouped row.
            return string.Format(Resources.Format2, cache.ReportCode, cache.EntrustDirection.ToString());
        }

        private void SetEnable(bool enabled)
        {
            // btnQuoteChange and btnChangeOne are not in this list, so their enabled state does
            // not follow the mode.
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

            // The status panel text turns white when enabled and grey when disabled, which differs
            // from the designer's initial 221,221,221.
            if (enabled)
            {
                pnlStatus.ForeColor = Color.FromArgb(255, 255, 255);
            }
            else
            {
                pnlStatus.ForeColor = Color.FromArgb(102, 102, 102);
            }
        }
        public void CancelAll()
        {
            // Public entry for cancel-all. The null sender and args are fine because the handler
            // reads neither.
            btnCancelAll_Click(null, null);
        }

        private List<FundAssetEntity> _fundAssetid = new List<FundAssetEntity>();

        /// <summary>
        /// Filled with '5', '7', '8' and '9' by Init.
        /// </summary>
        private List<char> cancelStatus = new List<char>();

        /// <summary>
        /// Filled in the constructor; pending mode keeps only these statuses.
        /// </summary>
        private List<char> showStatus = new List<char>();

        /// <summary>
        /// Set in Init at Load.
        /// </summary>
        private IQuotationService _h5Service = null;

        private void rbtAll_CheckedChanged(object sender, EventArgs e)
        {
            // Each radio raises CheckedChanged both when it is checked and when it is unchecked,
            // so only the newly checked one acts. In sum mode no detail view exists, so nothing
            // happens.
            if (rbtAll.Checked)
            {
                if (_entrustCacheView != null)
                {
                    // Switching the predicate key, refreshing the view and then the grid, in that
                    // order, makes the new status set visible at once.
                    _entrustCacheView.DataMatchType = rbtAll.Text;
                    _statusFilter = EntustStatusFilter.全部;
                    _entrustCacheView.RefreshViewNow();
                    gvEntrust.RefreshData();
                    gvEntrust.FocusedRowHandle = 0;//刷新之后，光标默认指向第一行表格數據
                }
            }
        }

        private void rbtUnfinish_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtUnfinish.Checked)
            {
                // Same steps as the 全部 handler, with the 未成 predicate. gvEntrust_CustomRowFilter
                // applies the same set again through _entruststatus.
                if (_entrustCacheView != null)
                {
                    _entrustCacheView.DataMatchType = rbtUnfinish.Text;
                    _statusFilter = EntustStatusFilter.未成;
                    _entrustCacheView.RefreshViewNow();
                    gvEntrust.RefreshData();
                    gvEntrust.FocusedRowHandle = 0;
                }
            }
        }

        private void rbtFinish_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtFinish.Checked)
            {
                // Same steps with the 已成 predicate; the row filter also requires status '7'.
                if (_entrustCacheView != null)
                {
                    _entrustCacheView.DataMatchType = rbtFinish.Text;
                    _statusFilter = EntustStatusFilter.已成;
                    _entrustCacheView.RefreshViewNow();
                    gvEntrust.RefreshData();
                    gvEntrust.FocusedRowHandle = 0;
                }
            }
        }

        private void rbtCancel_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtCancel.Checked)
            {
                // Same steps with the 已撤 predicate; the row filter also requires status '9'.
                if (_entrustCacheView != null)
                {
                    _entrustCacheView.DataMatchType = rbtCancel.Text;
                    _statusFilter = EntustStatusFilter.已撤;
                    _entrustCacheView.RefreshViewNow();
                    gvEntrust.RefreshData();
                    gvEntrust.FocusedRowHandle = 0;
                }
            }
        }

        private void rbtAbolish_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtAbolish.Checked)
            {
                // Same steps with the 废单 predicate; the row filter also requires status '5'.
                if (_entrustCacheView != null)
                {
                    _entrustCacheView.DataMatchType = rbtAbolish.Text;
                    _statusFilter = EntustStatusFilter.废单;
                    _entrustCacheView.RefreshViewNow();
                    gvEntrust.RefreshData();
                    gvEntrust.FocusedRowHandle = 0;
                }
            }
        }

        /// <summary>
        /// 全部撤单
        /// </summary>
        private void btnCancelAll_Click(object sender, EventArgs e)
        {
            // Sets the all-cancel flag that CancelAllEntrust passes on. btnCancel_Click clears it,
            // so the flag reflects the last button used.
            _isAllCancelOrder = true;
            var selectrows = gvEntrust.GetSelectedRows().ToList();

            CancelAllEntrust();
        }

        /// <summary>
        /// 全部撤单
        /// </summary>
        private void CancelAllEntrust()
        {
            // Collects every row the grid currently shows after all filters, not just the selected
            // ones: row handles 0 to DataRowCount-1 are the shown data rows. Rows that are not
            // EntrustEntity, such as sum rows, are skipped, so in sum mode the list is empty.
            List<int> list = new List<int>();
            for (int i = 0; i < gvEntrust.DataRowCount; i++)
            {
                EntrustEntity entrust = gvEntrust.GetRow(i) as EntrustEntity;
                if (entrust != null)
                {
                    list.Add(entrust.EntrustNo);
                }
            }
            if (_cancelEntrust == null)
            {
                _cancelEntrust = new CancelEntrustCom(this.FindForm());
                _cancelEntrust.NoMoreTipChangedEvent += new CancelEntrustCom.NoMoreTipChangedHandler(_cancelEntrust_NoMoreTipChangedEvent);
            }
            // Copied on every call, so later changes to BeforeCancelOrder and
            // SuccessCanceOrderNeedTips reach the shared instance.
            _cancelEntrust.isShowConfirm = this.BeforeCancelOrder;
            _cancelEntrust.isShowTip = this.SuccessCanceOrderNeedTips;
            // The shown entrust numbers go out together with the all-cancel flag and the advice
            // flag.
            _cancelEntrust.EntrustNoCancelEntrust(_isAllCancelOrder, list, isAdvice,false,"",true);
        }
        /// <summary>
        /// 查询
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Same dialog and criteria as the 查询 menu item.
            btnRightQuery_Click(sender, e);
        }

        /// <summary>
        /// 改单
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
            OGridView gridView = gvEntrust;
            int[] rows = gridView.GetSelectedRows();
            // Returns early only when the grid shows no rows at all. With rows but no selection,
            // every shown row is a candidate: 5 rows and none selected gives 5 candidates, while 2
            // selected gives just those 2.
            if (gridView.DataRowCount == 0)
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), Resources.NotChoiceEntrust);
                return;
            }

            List<EntrustChangeEntity> list = new List<EntrustChangeEntity>();
            int length = 0;
            if (rows.Length > 0)
            {
                length = rows.Length;
            }
            else
            {
                length = gridView.DataRowCount;
            }
            for (int i = 0; i < length; i++)
            {
                EntrustEntity pendingentity = null;
                if (rows.Length > 0)
                {
                    pendingentity = gridView.GetRow(rows[i]) as EntrustEntity;
                }
                else
                {
                    pendingentity = gridView.GetRow(i) as EntrustEntity;
                }

                // A row qualifies when it has no SchemeNo and its status is '3', '4' or '6'.
                // Entrust info must also exist for its market, stock type, direction and block
                // type, and the matching SpotCommBusiness record must allow SupportModifyEntrust.
                if (pendingentity != null && pendingentity.SchemeNo.Trim().Length <= 0)
                {
                    if (pendingentity.EntrustStatus == '3' || pendingentity.EntrustStatus == '4' || pendingentity.EntrustStatus == '6')
                    {
                        int StockType = GContext.Get<IClientCacheReader>().Stock.GetPK(pendingentity.StockCode, pendingentity.MarketNo).StockType;
                        string strStockType = StockType.ToString();
                        string strBlockType = CommFunc.getBlockType(pendingentity.StockCode, pendingentity.MarketNo);
                        SpotEntrustEntity entrustBase = CommFunc.GetEntrustInfo(pendingentity.MarketNo.ToString(), strStockType, pendingentity.EntrustDirect.ToString(), strBlockType);

                        if (entrustBase != null)
                        {
                            // Only the Agreement block type is kept in the lookup key; any other
                            // block type is looked up as an empty string.
                            if (strBlockType != Resources.Agreement)
                            {
                                strBlockType = "";
                            }

                            ISpotCommBusinessCache cachecombus = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotCommBusiness.GetPK(entrustBase.MarketNo, entrustBase.TradePlatform, entrustBase.StockType, entrustBase.EntrustDirection, strBlockType);
                            if (!cachecombus.IsNull() && cachecombus.SupportModifyEntrust)
                            {
                                // Skips an entrust number that is already in the list.
                                if (!list.Exists(p => p.EntrustId == pendingentity.EntrustNo))
                                {
                                    // Old and new price both start at the current entrust price,
                                    // so the dialog shows no change until the user edits it.
                                    // OldPriceType text comes from dictionary 610088, keyed by the
                                    // price type.
                                    EntrustChangeEntity entity = new EntrustChangeEntity()
                                    {
                                        Selected = true,
                                        BatchSerialNo = pendingentity.EntrustBatchNo,
                                        EntrustId = pendingentity.EntrustNo,
                                        InsId = pendingentity.InsId,
                                        InsStockId = pendingentity.InsStockId,
                                        FundId = pendingentity.FundId,
                                        AssetId = pendingentity.AssetId,
                                        ComboId = pendingentity.ComboId,
                                        ReportCode = pendingentity.StockCode,
                                        StockName = pendingentity.StockName,
                                        EntrustDirect = pendingentity.EntrustDirect,
                                        MarketNo = pendingentity.MarketNo,
                                        PriceMode = pendingentity.PriceType == '0' ? Resources.AccordingBenchmarkPrice : Resources.AccordingToLimit,//当前价格类型
                                        EntrustPrice = pendingentity.EntrustPrice,
                                        OldEntrustAmount = pendingentity.EntrustNum,
                                        OldEntrustPrice = pendingentity.EntrustPrice,
                                        ProtectEntrustPrice = pendingentity.EntrustPrice,
                                        OldProtectEntrustPrice = pendingentity.EntrustPrice,

                                        DealAmount = pendingentity.DealNum,
                                        EntrustStatus = pendingentity.EntrustStatusName,
                                        StatusImage = pendingentity.EntrustStatus,
                                        EntrustTime = pendingentity.EntrustTime.ToString("yyyy-MM-dd HH:mm:ss"),
                                        OldPriceTypeID = pendingentity.PriceType,
                                        PriceTypeID = pendingentity.PriceType,

                                        PriceType = pendingentity.PriceType.ToString(),//当前交易类型
                                        OldPriceType = GContext.Get<IClientCacheReader>().Dictionary.GetPK(610088, pendingentity.PriceType.ToString()).SubDicName,//当前交易类型,
                                        Note = string.Empty // 投资建议填写
                                    };
                                    list.Add(entity);
                                }
                            }
                        }


                    }
                    else
                    {
                        continue;
                    }
                }
                else
                {
                    continue;
                }
            }
            if (list.Count <= 0)
            {
                // Shown when no candidate passed the checks, whether nothing was shown or nothing
                // was eligible.
                OMsgBoxUtility.ShowTips(this.FindForm(), Resources.NotChoiceEntrust + Resources.SelectedThanTip + Resources.NotSupportChangeOrder);
                return;
            }
            EntrustChangeDialog dialog = new EntrustChangeDialog(list, isAdvice, false, false);
            dialog.isGdShowTip = this._successChangeOrderNeedTips;
            dialog.ShowDialog(this.FindForm());
            // The dialog may switch its tip flag. The new value is stored and reported under the
            // "清单改单" key only when a NoMoreTipChangedEvent handler is attached.
            if (dialog.isGdShowTip != this._successChangeOrderNeedTips)
            {
                if (_noMoreTipChanged != null)
                {
                    this._successChangeOrderNeedTips = dialog.isGdShowTip;
                    _noMoreTipChanged("清单改单", _successChangeOrderNeedTips);
                }
            }
            // Disposed only after its flag has been read back.
            dialog.Dispose();
        }

        /// <summary>
        /// 盘口价改单
        /// </summary>
        private void btnQuoteChange_Click(object sender, EventArgs e)
        {

            OGridView gridView = gvEntrust;
            int[] rows = gridView.GetSelectedRows();
            // Unlike btnChange_Click, this needs an explicit selection and does not fall back to
            // all shown rows. Eligibility is the same, and the built entities are reduced to
            // entrust numbers for QuoteChange.
            if (rows.Length == 0)
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), Resources.NotChoiceEntrust);
                return;
            }

            List<EntrustChangeEntity> list = new List<EntrustChangeEntity>();
            for (int i = 0; i < rows.Length; i++)
            {
                EntrustEntity pendingentity = gridView.GetRow(rows[i]) as EntrustEntity;
                if (pendingentity != null && pendingentity.SchemeNo.Trim().Length <= 0)
                {
                    if (pendingentity.EntrustStatus == '3' || pendingentity.EntrustStatus == '4' || pendingentity.EntrustStatus == '6')
                    {
                        int StockType = GContext.Get<IClientCacheReader>().Stock.GetPK(pendingentity.StockCode, pendingentity.MarketNo).StockType;
                        string strStockType = StockType.ToString();
                        string strBlockType = CommFunc.getBlockType(pendingentity.StockCode, pendingentity.MarketNo);
                        SpotEntrustEntity entrustBase = CommFunc.GetEntrustInfo(pendingentity.MarketNo.ToString(), strStockType, pendingentity.EntrustDirect.ToString(), strBlockType);

                        if (entrustBase != null)
                        {
                            if (strBlockType != Resources.Agreement)
                            {
                                strBlockType = "";
                            }

                            ISpotCommBusinessCache cachecombus = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotCommBusiness.GetPK(entrustBase.MarketNo, entrustBase.TradePlatform, entrustBase.StockType, entrustBase.EntrustDirection, strBlockType);
                            if (!cachecombus.IsNull() && cachecombus.SupportModifyEntrust)
                            {
                                if (!list.Exists(p => p.EntrustId == pendingentity.EntrustNo))
                                {
                                    EntrustChangeEntity entity = new EntrustChangeEntity()
                                    {
                                        Selected = true,
                                        BatchSerialNo = pendingentity.EntrustBatchNo,
                                        EntrustId = pendingentity.EntrustNo,
                                        InsId = pendingentity.InsId,
                                        InsStockId = pendingentity.InsStockId,
                                        FundId = pendingentity.FundId,
                                        AssetId = pendingentity.AssetId,
                                        ComboId = pendingentity.ComboId,
                                        ReportCode = pendingentity.StockCode,
                                        StockName = pendingentity.StockName,
                                        EntrustDirect = pendingentity.EntrustDirect,
                                        MarketNo = pendingentity.MarketNo,
                                        PriceMode = pendingentity.PriceType == '0' ? Resources.AccordingBenchmarkPrice : Resources.AccordingToLimit,//当前价格类型
                                        EntrustPrice = pendingentity.EntrustPrice,
                                        OldEntrustAmount = pendingentity.EntrustNum,
                                        OldEntrustPrice = pendingentity.EntrustPrice,
                                        ProtectEntrustPrice = pendingentity.EntrustPrice,
                                        OldProtectEntrustPrice = pendingentity.EntrustPrice,

                                        DealAmount = pendingentity.DealNum,
                                        EntrustStatus = pendingentity.EntrustStatusName,
                                        StatusImage = pendingentity.EntrustStatus,
                                        EntrustTime = pendingentity.EntrustTime.ToString("yyyy-MM-dd HH:mm:ss"),
                                        OldPriceTypeID = pendingentity.PriceType,
                                        PriceTypeID = pendingentity.PriceType,

                                        PriceType = pendingentity.PriceType.ToString(),//当前交易类型
                                        OldPriceType = GContext.Get<IClientCacheReader>().Dictionary.GetPK(610088, pendingentity.PriceType.ToString()).SubDicName,//当前交易类型,
                                        Note = string.Empty // 投资建议填写
                                    };
                                    list.Add(entity);
                                }
                            }
                        }


                    }
                    else
                    {
                        continue;
                    }
                }
                else
                {
                    continue;
                }
            }
            if (list.Count <= 0)
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), Resources.NotChoiceEntrust + Resources.SelectedThanTip + Resources.NotSupportChangeOrder);
                return;
            }
            List<int> listno = new List<int>();
            list.ForEach(delegate(EntrustChangeEntity x)
            {
                listno.Add(x.EntrustId);
            });
            // QuoteChange gets the eligible entrust numbers, the advice and InsNo flags and the
            // current change-tip flag. Its NeedShowResult is read back below.
            QuoteChange dialog = new QuoteChange(QuoteChangeType.QuoteChange2, isAdvice, isShowInsNo,true,this._successChangeOrderNeedTips, listno);
            dialog.ShowDialog(this.FindForm());
            if (dialog.NeedShowResult != this._successChangeOrderNeedTips)
            {
                if (_noMoreTipChanged != null)
                {
                    this._successChangeOrderNeedTips = dialog.NeedShowResult;
                    _noMoreTipChanged("清单改单", _successChangeOrderNeedTips);
                }
            }
            dialog.Dispose();
        }

        private void btnCondition_Click(object sender, EventArgs e)
        {
            // StrategyOnly makes the condition dialog filter by strategy.
            bool filterByStrategy = false;
            if (_strategyFilter == StrategyFilter.StrategyOnly)
            {
                filterByStrategy = true;
            }
            ConditionCancelOrder dialog = new ConditionCancelOrder(false, filterByStrategy);
            dialog.MarketNoList = _marketNoList;
            dialog.SockTypeList = _sockTypeList;
            dialog.MenuIdList = _menuIdList;
            // On OK, each menu-list entry goes through Convert.ToInt32, which throws on an empty
            // or non-numeric entry, so this path needs a list of integers only.
            if (DialogResult.OK == dialog.ShowDialog(this.FindForm()))
            {
                string stockCode = dialog.StockCode;
                int entrustDirect = dialog.EntrustDirect;
                List<int> menuId = new List<int>();
                string[] arryInt = _menuIdList.Split(',');
                for (int i = 0; i < arryInt.Length; i++)
                {
                    menuId.Add(Convert.ToInt32(arryInt[i]));
                }

                if (_cancelEntrust == null)
                {
                    _cancelEntrust = new CancelEntrustCom(this.FindForm());
                    _cancelEntrust.NoMoreTipChangedEvent += new CancelEntrustCom.NoMoreTipChangedHandler(_cancelEntrust_NoMoreTipChangedEvent);
                }
                _cancelEntrust.isShowConfirm = this.BeforeCancelOrder;
                _cancelEntrust.isShowTip = this.SuccessCanceOrderNeedTips;
                // Passes the logged-in operator number, the chosen stock code and direction, and
                // the panel's scheme code.
                _cancelEntrust.ConditionCancelEntrust(menuId,GContext.Get<IAppSession>().OperatorInfo.OperatorNo, stockCode, entrustDirect,_shcemeCode, isAdvice,true);
            }
            dialog.Dispose();
        }

        private void 查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnRightQuery_Click(null, EventArgs.Empty);
        }

        private void 重置查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResetSelectCondiction();
        }

        private void gcEntrust_DoubleClick(object sender, EventArgs e)
        {
            if (_isDoubleCancelOrder)
            {
                // The mouse position is converted to grid coordinates and hit-tested, so
                // double-clicks on headers or empty space do nothing. It works only in detail
                // mode, and it cancels all selected rows, not just the clicked one.
                Point p = gvEntrust.GridControl.PointToClient(Control.MousePosition);
                DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = gvEntrust.CalcHitInfo(p);
                if (info.InRow && rbtNoSum.Checked)
                {
                    btnCancel_Click(sender, e);
                }
            }
        }

        private void 改单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each context menu item calls the matching button handler, passing the button as
            // sender.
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
            btnCancelAll_Click(btnCancelAll, EventArgs.Empty);
        }

        private void 条件撤单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btnCondition_Click(btnCondition, EventArgs.Empty);
        }
        #endregion

        #region 查询

        /// <summary>
        /// 查询选择窗体
        /// </summary>
        private void btnRightQuery_Click(object sender, System.EventArgs e)
        {
            bool filterByStrategy = false;
            if (_strategyFilter == StrategyFilter.StrategyOnly)
            {
                filterByStrategy = true;
            }
            QueryPending dialog = new QueryPending(isPendingFieldShow, false, filterByStrategy);
            dialog.MenuIdList = _menuIdList;
            DialogResult form = dialog.ShowDialog(this.FindForm());
            if (form == DialogResult.OK)
            {
                // On OK, the dialog's values become the criteria read by
                // gvEntrust_CustomRowFilter, and _marketNo is also read by EntrustCacheFilter. A
                // null report code becomes "" because the row filter treats "" as no criterion.
                // Cancel leaves all criteria unchanged.
                _reportCode = dialog.ReportCode == null ? "" : dialog.ReportCode;
                _marketNo = dialog.MarketNo;
                _entrustDirect = dialog.EntrustDirection;
                _status = dialog.EntrustStatus;
                _pricetype = dialog.PriceType;
                gvEntrust.RefreshData();
            }
            dialog.Dispose();
        }

        private void ResetSelectCondiction()
        {
            // Restores each criterion to the value the filters treat as none: "" for text, 0 for
            // the market and ' ' for the price type.
            _reportCode = String.Empty;
            _entrustDirect = String.Empty;
            _status = String.Empty;
            _marketNo = 0;
            _pricetype = ' ';
            gvEntrust.RefreshData();
        }
        #endregion

        #region 撤单
        /// <summary>
        /// 键盘撤单
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Keys k = keyData;
            // Matches Delete with no modifiers only, since keyData includes the modifier keys. It
            // fires while focus is anywhere within this control, and the key still goes on to
            // base.ProcessCmdKey, so it is not consumed here.
            if (k == Keys.Delete)
            {
                btnCancel_Click(this, EventArgs.Empty);
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// 撤单
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Clears the all-cancel flag before the selected rows are handed to CancelOrder.
            _isAllCancelOrder = false;
            var selectrows = gvEntrust.GetSelectedRows().ToList();
            if (selectrows.Count == 0)
            {

                OMsgBoxUtility.ShowTips(this.FindForm(), Resources.NotChoiceEntrust);
                return;
            }
            CancelOrder(selectrows);
        }

        /// <summary>
        /// 撤单
        /// </summary>
        private void CancelOrder(List<Int32> cancelList)
        {
            // Maps row handles to entrust numbers and skips rows that are not EntrustEntity. The
            // list and the current confirm and tip flags then go to the shared CancelEntrustCom.
            if (cancelList.Count > 0)
            {
                var list = new List<int>();
                foreach (var t in cancelList)
                {
                    var entrust = gvEntrust.GetRow(t) as EntrustEntity;
                    if (entrust != null)
                    {
                        list.Add(entrust.EntrustNo);
                    }
                }

                if (_cancelEntrust == null)
                {
                    _cancelEntrust = new CancelEntrustCom(this.FindForm());
                    _cancelEntrust.NoMoreTipChangedEvent += new CancelEntrustCom.NoMoreTipChangedHandler(_cancelEntrust_NoMoreTipChangedEvent);
                }
                
                //否要显示确认窗体
                _cancelEntrust.isShowConfirm = this.BeforeCancelOrder;
                //否要显示撤单成功的信息窗体
                _cancelEntrust.isShowTip = this.SuccessCanceOrderNeedTips;

                _cancelEntrust.EntrustNoCancelEntrust(_isAllCancelOrder, list, isAdvice,false,"",true);
            }
        }

        private void _cancelEntrust_NoMoreTipChangedEvent(string type, bool args)
        {
            if (_noMoreTipChanged != null)
            {
                // Forwards the cancel helper's tip change unchanged; without a subscriber it is
                // dropped.
                _noMoreTipChanged(type, args);
            }
        }
        #endregion

        #region 显示 挂单面或非挂单面
       
        private void isPengding()
        {
            // The toolbar padding is set to 0 only when not in pending mode. oSeparateLabel is
            // hidden in both cases.
            if (!isPendingFieldShow)
            {
                opnlTile.Padding = new Padding(0);
            }
            // Pending mode hides every status and sum radio, but their checked state still feeds
            // gvEntrust_CustomRowFilter.
            rbtAll.Visible = !isPendingFieldShow;
            rbtUnfinish.Visible = !isPendingFieldShow;
            rbtFinish.Visible = !isPendingFieldShow;
            rbtCancel.Visible = !isPendingFieldShow;
            rbtAbolish.Visible = !isPendingFieldShow;
            rbtSum.Visible = !isPendingFieldShow;
            rbtNoSum.Visible = !isPendingFieldShow;
            oSeparateLabel.Visible = false;
            oSeparateLabelSum.Visible = !isPendingFieldShow;
        }
        #endregion

        #region 表格过滤事件
        /// <summary>
        /// 自定义过滤事件
        /// </summary>
        private void gvEntrust_CustomRowFilter(object sender, DevExpress.XtraGrid.Views.Base.RowFilterEventArgs e)
        {
            // Sum rows are always shown; in that mode the cache group view's filter is the only
            // one.
            if (rbtSum.Checked)
            {
                e.Visible = true;
                e.Handled = true;
                return;
            }
            // Maps the list row back to its EntrustEntity; a row of any other type is hidden.
            var item = gvEntrust.DataController.GetListSourceRow(e.ListSourceRow) as EntrustEntity;
            if (item == null)
            {
                e.Visible = false;
                e.Handled = true;
                return;
            }
            // Statuses in _statusCancle are hidden whatever radio or query criterion is active.
            if (_statusCancle.Contains(item.EntrustStatus))
            {
                e.Visible = false;
                e.Handled = true;
                return;
            }
            // These radio checks repeat matchFunc's sets: '7', _entruststatus, '9' and '5'. 全部
            // adds no status rule here.
            if (rbtFinish.Checked)
            {
                if (item.EntrustStatus != '7')
                {
                    e.Visible = false;
                    e.Handled = true;
                    return;
                }
            }
            if (rbtUnfinish.Checked)
            {
                if (!_entruststatus.Contains(item.EntrustStatus))
                {
                    e.Visible = false;
                    e.Handled = true;
                    return;
                }
            }
            if (rbtCancel.Checked)
            {
                if (item.EntrustStatus != '9')
                {
                    e.Visible = false;
                    e.Handled = true;
                    return;
                }
            }
            if (rbtAbolish.Checked)
            {
                if (item.EntrustStatus != '5')
                {
                    e.Visible = false;
                    e.Handled = true;
                    return;
                }
            }
            if (_reportCode != "")
            {
                // Exact comparison with the stock code text.
                if (_reportCode != item.StockCode.ToString())
                {
                    e.Visible = false;
                    e.Handled = true;
                    return;
                }
            }
            if (_entrustDirect != "")
            {
                // Both sides are wrapped in commas so only whole entries match. With "1,2",
                // direction 2 finds ",2," in ",1,2,", but direction 12 does not find ",12,".
                if (!("," + _entrustDirect + ",").Contains("," + item.EntrustDirect.ToString() + ","))
                {
                    e.Visible = false;
                    e.Handled = true;
                    return;
                }
            }
            if (_status != "")
            {
                // Same whole-entry test for status: "3,4" lets '4' through and hides '6'.
                if (!("," + _status + ",").Contains("," + item.EntrustStatus.ToString() + ","))
                {
                    e.Visible = false;
                    e.Handled = true;
                    return;
                }
            }
            if (_pricetype != ' ')
            {
                // Must match the chosen price type exactly when one is set.
                if (_pricetype != item.PriceType)
                {
                    e.Visible = false;
                    e.Handled = true;
                    return;
                }
            }
            // A row that passed every check is shown.
            e.Visible = true;
            e.Handled = true;
        }
        private char[] _entruststatus = { '1', '2', '3', '4', '6' };
        private char[] _statusCancle = { 'A', 'B', 'C', 'E', 'F' };
        #endregion

        /// <summary>
        /// 是否双击表格撤单
        /// </summary>
        public bool DoubleCancelOrder
        {       
            // Read by gcEntrust_DoubleClick; false turns the double-click cancel off.
            get { return _isDoubleCancelOrder; }
            set { _isDoubleCancelOrder = value; }
        }
        /// <summary>
        /// 是否选定改单确认后撤单,不提示
        /// </summary>
        public bool IsPercentChangePrice
        {
            // Passed to ChangedOrderDialog by ChangeOrder.
            get { return _isPercentChangePrice; }
            set { _isPercentChangePrice = value; }
        }
        /// <summary>
        /// 是否撤单操作前需要进行确认
        /// </summary>
        public bool BeforeCancelOrder
        {
            // Copied into the cancel helper's isShowConfirm before each cancel.
            get { return _isBeforeCanceOrder; }
            set { _isBeforeCanceOrder = value; }
        }
        /// <summary>
        /// 清单撤单操作成功,默认提示
        /// </summary>
        public bool SuccessCanceOrderNeedTips
        {
            // Copied into the cancel helper's isShowTip before each cancel.
            get { return _successCanceOrderNeedTips; }
            set { _successCanceOrderNeedTips = value; }
        }
        /// <summary>
        ///  清单改单操作成功,默认提示
        /// </summary>
        public bool SuccessChangeOrderNeedTips
        {
            // Passed to the change dialogs, and updated from them only when a
            // NoMoreTipChangedEvent handler is attached.
            get { return _successChangeOrderNeedTips; }
            set { _successChangeOrderNeedTips = value; }
        }

        #region 一户刷新

        /// <summary>
        /// 刷新出错
        /// </summary>
        /// <param name="exception"></param>
        void ISpotEntrustPanelView.OnError(Exception exception)
        {
            // Each view callback returns at once while the control is disposing or disposed.
            // OnError resets the cursor before showing the exception.
            if (this.Disposing || this.IsDisposed)
                return;
            DealCursor(false);
            OMsgBoxUtility.ShowException(this.FindForm(), exception);
        }

        void ISpotEntrustPanelView.RefreshViewNow()
        {
            if (this.Disposing || this.IsDisposed)
                return;
            // Lets the presenter ask for an immediate grid refresh.
            RunHandlerNow(RefreshView);
        }

        /// <summary>
        /// 开始刷新
        /// </summary>
        void ISpotEntrustPanelView.BeginUpdate()
        {
            if (this.Disposing || this.IsDisposed)
                return;
            // Switches to the wait cursor when a reload starts.
            DealCursor(true);
        }

        /// <summary>
        /// 刷新结束
        /// </summary>
        void ISpotEntrustPanelView.EndUpdate()
        {
            if (this.Disposing || this.IsDisposed)
                return;

            // When called off the UI thread, it re-posts itself with BeginInvoke and returns. The
            // re-posted call passes the disposed check again before resetting the cursor.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(((ISpotEntrustPanelView)this).EndUpdate));
                return;
            }

            DealCursor(false);
        }
        #endregion


        private void btnChangeOne_Click(object sender, EventArgs e)
        {
            // Needs an explicit selection, like btnQuoteChange_Click.
            var selectrows = gvEntrust.GetSelectedRows().ToList();
            if (selectrows.Count == 0)
            {

                OMsgBoxUtility.ShowTips(this.FindForm(), Resources.NotChoiceEntrust);
                return;
            }
            ChangeOrder(selectrows);
        }

        /// <summary>
        /// 改单
        /// </summary>
        private void ChangeOrder(List<Int32> changeList)
        {
            if (changeList != null && changeList.Count > 0)
            {
                if (_oneChangeClick != null)
                {
                    // OneChangedClick fires first, before any row is checked.
                    _oneChangeClick();
                }


                var list = new List<EntrustEntity>();
                foreach (var t in changeList)
                {
                    var entrust = gvEntrust.GetRow(t) as EntrustEntity;
                    if (entrust != null)
                    {
                        // A selected row with a SchemeNo ends the whole method at once, with no
                        // message and no dialog, even if other rows qualify.
                        if (entrust.SchemeNo.Trim().Length > 0)
                        {
                            return;
                        }
                        // Same eligibility as btnChange_Click, without the duplicate check. The
                        // rows stay EntrustEntity for ChangedOrderDialog.
                        if (entrust.EntrustStatus == '3' || entrust.EntrustStatus == '4' || entrust.EntrustStatus == '6')
                        {
                            int StockType = GContext.Get<IClientCacheReader>().Stock.GetPK(entrust.StockCode, entrust.MarketNo).StockType;
                            string strStockType = StockType.ToString();
                            string strBlockType = CommFunc.getBlockType(entrust.StockCode, entrust.MarketNo);
                            SpotEntrustEntity entrustBase = CommFunc.GetEntrustInfo(entrust.MarketNo.ToString(), strStockType, entrust.EntrustDirect.ToString(), strBlockType);

                            if (entrustBase != null)
                            {
                                if (strBlockType != Resources.Agreement)
                                {
                                    strBlockType = "";
                                }

                                ISpotCommBusinessCache cachecombus = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotCommBusiness.GetPK(entrustBase.MarketNo, entrustBase.TradePlatform, entrustBase.StockType, entrustBase.EntrustDirection, strBlockType);
                                if (!cachecombus.IsNull() && cachecombus.SupportModifyEntrust)
                                {
                                    {
                                        list.Add(entrust);
                                    }
                                }
                            }
                        }
                    }
                }

                if (list.Count == 0)
                {
                    // Shown when none of the selected rows can be changed.
                    OMsgBoxUtility.ShowTips(this.FindForm(), Resources.NotSupportChangeOrder);
                    return;
                }

                ChangedOrderDialog dialog = new ChangedOrderDialog(list, this.IsPercentChangePrice);
                if (DialogResult.OK == dialog.ShowDialog(this.FindForm()))
                {
                    // Only an OK result refreshes the grid.
                    gvEntrust.RefreshData();
                }
                dialog.Dispose();
            }
        }
        private void 一键改单ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Passes btnChange as sender; btnChangeOne_Click does not read it.
            btnChangeOne_Click(btnChange, EventArgs.Empty);
        }



        /// <summary>
        /// 委托状态列的文字颜色
        /// </summary>
        private void gvEntrust_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e == null)
            {
                return;
            }
            // Styles only the StatusName column and leaves every other cell untouched.
            if (e.Column.FieldName != "StatusName")
            {
                return;
            }

            EntrustEntity entity = gvEntrust.GetRow(e.RowHandle) as EntrustEntity;
            if (entity == null)
            {
                return;
            }

            // Every status cell gets the YaHei 10 font. The colour then follows status groups:
            // '1','3','6','8','a' get the in-progress colour, '4','7' the done colour, and '5','9'
            // the stopped or rejected colour. Any other status keeps the default colour.
            e.Appearance.Font = OSkinManager.FontPools.MicrosoftYaHei10;
            switch (entity.EntrustStatus)
            {
                case '1':
                case '3':
                case '6':
                case '8':
                case 'a':
                    e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_正在进行中;
                    break;
                case '4':
                case '7':
                    e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_完成;
                    break;
                case '5':
                case '9':
                    e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_停用拒绝;
                    break;
            }
        }

    }
}

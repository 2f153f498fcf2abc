/*
 * Shows live deal rows from several client caches in a DevExpress tree list. The rows are grouped
 * by a summary mode picked with radio buttons and paged through a pager bar. The first AsynInit
 * call builds one MultiCacheTreeController subscribed to the spot and fixed-income caches; later
 * calls and filter changes re-filter the cached rows instead of subscribing again. Each cache type
 * has a predicate that reads the panel's filter fields at call time, and a group function that
 * turns a mode name into a key. Load restores the saved mode before hooking the radio handlers,
 * and Close saves it under TreeListName plus "Param".
 */
using BRITEREX.Cache.EquityCache;
using  BRITEREX.Cache;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.Service.EQ;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using BRITEREX.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.Service;
using DevExpress.Data;
using System.Runtime.CompilerServices;
using BRITEREX.TaskWF;
using BRITEREX.Cache.DerCache;
using BRITEREX.Service.DE;
using BRITEREX.Authority;
using IClientCacheReader = BRITEREX.Cache.EquityCache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 历史委托控件
    /// </summary>
    [ToolboxItem(true)]
    [DesignTimeVisible(true)]
    public class AllDealTreePanel : OUserControl, IAllDealPanelView
    {
        #region 变量
        /// <summary>
        /// 公共属性类型名称
        /// </summary>
        private const string CNS_COMMON_CATEGORY_PROPERTY = "业务控件扩展属性";

        /// <summary>
        /// 行情专用
        /// </summary>
        private IAllDealPresenter _dealPresenter;

        /// <summary>
        /// 实时成交缓存显示控制
        /// </summary>
        private MultiCacheTreeController<IAllDealViewEntity> _entrustCacheView;

        /// <summary>
        /// 委托数选择设置
        /// </summary>
        private DealTreeParamConfig _param;
        /// <summary>
        /// 当前面板的皮肤
        /// </summary>
        private SkinNameEnum SkinName;

        /// <summary>
        /// Holds the timer service taken from GContext in the constructor, where RefreshPageView is
        /// registered with it on a 500 ms period. The same handler keeps the pager bar in step with
        /// the controller.
        /// </summary>
        private BRITEREX.TaskWF.IAutoRunHandlerService localAutoRun;

        #endregion

        #region 选择条件

        //选择条件
        /// <summary>
        /// 市场编号列表
        /// </summary>
        private string _marketNoList;

        /// <summary>
        /// 有效菜单编号列表
        /// </summary>
        private string _menuIdList;

        /// <summary>
        /// 证券分类
        /// </summary>
        private string _sockTypeList;

        /// <summary>
        /// 是否显示委托批号
        /// </summary>
        private bool showrbtEntrustBatchNo;

        /// <summary>
        /// 是否显示面板上部的汇总面板 
        /// </summary>
        private bool commonShowPanelSum;

        /// <summary>
        /// 包含指令类型
        /// </summary>
        private ShowIns showIns;

        /// <summary>
        /// 指令方案类型
        /// </summary>
        private ShowScheme showScheme;

        #endregion

        #region  标识
        /// <summary>
        /// 是否投资建议标识
        /// </summary>
        [Description("是否是投资建议")]
        private bool isAdvice;

        /// <summary>
        /// 是否订单交易标识
        /// </summary>
        [Description("是否是订单交易")]        
        private bool isFixOrder;

        /// <summary>
        /// 是否投资决策标识
        /// </summary>
        [Description("是否是投资决策")]
        private bool isAdviceDecide;
        /// <summary>
        /// 是否显示指令序号字段
        /// </summary>
        [Description("是否显示指令序号字段")]
        private bool isShowInsNo;

        /// <summary>
        /// 是否显示委托批号字段
        /// </summary>
        [Description("是否显示委托批号字段")]
        private bool isShowEntrustBatchNo;

        #endregion

        #region 属性

        /// <summary>
        /// 市场编号列表
        /// </summary>
        [Description("获取或设置委托面板的市场编号，多个市场编号以逗号隔开，如1,2表示上交所和深交所")]
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        public string MarketNoList
        {
            // Read on every evaluation by the spot, futures, option, block, margin and NEEQ
            // filters, and handed to the query dialog. The fixed-income filter never consults it,
            // so fixed-income rows pass whatever markets are listed here.
            get { return _marketNoList; }
            set { _marketNoList = value; }
        }

        /// <summary>
        /// 有效菜单编号列表
        /// </summary>
        [DefaultValue("")]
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
                _menuIdList = value;
                if (!isFixOrder)
                {
                    // The list is split on commas, so "40" is matched as a whole entry. With "1,2"
                    // the stored value becomes "1,2,40", and with "" it becomes ",40". The value
                    // must not be null. IsFixOrder has to be set before this property, because the
                    // flag is read only here, at assignment time.
                    if (!_menuIdList.Split(',').Contains("40"))
                    {
                        _menuIdList += ",40";
                    }
                }
            }
        }

        /// <summary>
        /// 证券分类列表
        /// </summary>
        [Description("获取或设置委托面板的类型编号，多个市场编号以逗号隔开，如1,2表示上交所和深交所")]
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        public string SockTypeList
        {
            // Within this panel the value is only handed on to the query dialog in
            // btnRightQuery_Click; none of the cache predicates read it when deciding which rows
            // to show.
            get { return _sockTypeList; }
            set { _sockTypeList = value; }
        }

        /// <summary>
        /// 用于读取配置的名称
        /// </summary>
        [Description(" TreeListName名称，必须全局唯一。命名规则：模块名_表格名，不能出现文件名不支持的字符。如期货自由交易下的合约行情，命名为：FutureTrade_ContractQuote")]
        public string TreeListName
        {
            // The name also forms the settings key TreeListName + "Param", which Load reads and
            // Close writes. If it changes after the panel has loaded, Close writes under a
            // different key than the one the saved mode was read from.
            get { return this.tlsEntrust.TreeListName; }
            set
            {
                if (this.tlsEntrust.TreeListName != value)
                {
                    this.tlsEntrust.TreeListName = value;
                }
            }
        }

        /// <summary>
        /// 是否显示按委托批号汇总
        /// </summary>
        [Browsable(true), Category(CNS_COMMON_CATEGORY_PROPERTY)]
        [Description("是否显示汇总面板-按委托批号汇总")]
        public bool ShowrbtEntrustBatchNo
        {
            get { return showrbtEntrustBatchNo; }
            set
            {
                showrbtEntrustBatchNo = value;
                // The batch-summary radio appears or disappears as soon as the property is set.
                this.rbtEntrustBatchNo.Visible = showrbtEntrustBatchNo;
            }
        }

        /// <summary>
        /// 是否显示面板上部的汇总面板 
        /// </summary>
        [Description("是否显示汇总面板")]
        [Browsable(true), Category(CNS_COMMON_CATEGORY_PROPERTY)]
        public bool CommonShowPnlSum
        {
            get { return commonShowPanelSum; }
            set
            {
                commonShowPanelSum = value;
                // The summary panel and its separator line are hidden and shown together.
                this.oPanel1.Visible = commonShowPanelSum;
                this.oSeparateLabel1.Visible = commonShowPanelSum;
            }
        }

        /// <summary>
        /// 是否绘制表格头部横线
        /// </summary>
        [Description("是否绘制表格头部横线")]
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        public bool IsDrawHeaderLine { get; set; }

        /// <summary>
        /// 是否绘制表格头部两边渐变线条
        /// </summary>
        [Description("是否绘制表格头部两边渐变线条")]
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        public bool IsDrawHeaderLine2 { get; set; }

        /// <summary>
        /// 投资建议标识
        /// </summary>
        [DefaultValue(false)]
        public bool IsAdvice
        {
            // In advice mode the operator ownership check is skipped when shared trade rights are
            // off. Spot, futures, block, margin, NEEQ and fixed-income rows then need an advise
            // record directed to the current operator. Option rows get no advise lookup at all.
            get { return isAdvice; }
            set { isAdvice = value; }
        }

        /// <summary>
        /// 订单交易标识
        /// </summary>
        [DefaultValue(false)]
        public bool IsFixOrder
        {
            get { return isFixOrder; }
            // No filter reads this flag; only the MenuIdList setter consults it at assignment
            // time. Changing it after MenuIdList has been set leaves the stored list exactly as it
            // is.
            set { isFixOrder = value; }
        }

        /// <summary>
        /// 投资决策标识
        /// </summary>
        [DefaultValue(false)]
        public bool IsAdviceDecide
        {
            get { return isAdviceDecide; }
            // Consulted only inside the advice branches of the spot, futures and block filters, so
            // it has no effect unless IsAdvice is also true. Margin, NEEQ, fixed-income and option
            // rows ignore it entirely.
            set { isAdviceDecide = value; }
        }

        /// <summary>
        /// 是否显示指令序号字段
        /// </summary>
        public bool IsShowInsNo
        {
            get { return isShowInsNo; }
            set
            {
                // The stored value is applied again by GetColumsName and by EntrustDataSource
                // after each load or re-filter. The InsID column therefore follows this setting
                // even if the setter ran before the column existed.
                isShowInsNo = value;
                // The column may not exist yet while the designer or early property setting runs,
                // so visibility is applied only when the column is present at runtime.
                if (!FormHelper.IsDesignMode()
                    && this.tlsEntrust.Columns["InsID"]!=null)
                {
                    this.tlsEntrust.Columns["InsID"].Visible = isShowInsNo;
                }
            }
        }

        /// <summary>
        /// 是否显示委托批号字段
        /// </summary>
        public bool IsShowEntrustBatchNo
        {
            get { return isShowEntrustBatchNo; }
            set {
                // Unlike the instruction column, nothing else in the panel applies this value
                // later. A value set while the column is missing or in design mode stays unapplied
                // until the property is set again.
                isShowEntrustBatchNo = value;
                if (!FormHelper.IsDesignMode()
                    && this.tlsEntrust.Columns["EntrustBatchNo"]!=null)
                {
                    this.tlsEntrust.Columns["EntrustBatchNo"].Visible = isShowEntrustBatchNo;
                }            
            }
        }

        /// <summary>
        /// 是否显示包含带指令序号的数据
        /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        [Description("是否显示包含带指令序号的数据")]
        [DefaultValue(ShowIns.HideInsData)]
        public ShowIns ShowInsType
        {
            get { return showIns; }
            set { showIns = value; }
        }

        /// <summary>
        /// 是否显示包含带策略序号的数据
        /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        [DefaultValue(ShowScheme.HideSchemeData), Description("是否显示包含带策略序号的数据")]
        public ShowScheme ShowSchemeType
        {
            get { return showScheme; }
            set { showScheme = value; }
        }


        /// <summary>
        /// 过滤方式
        /// </summary>
        private InsFilter _insFilter = InsFilter.Ignore;

        /// <summary>
        /// 过滤方式--指令过滤
        /// </summary>
        [Description("指令过滤方式：不过滤，仅显示有指令的委托，仅显示无指令的委托")]
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        public InsFilter InsFilter
        {
            // Ignore lets every row through. NonInsOnly keeps rows whose InsId is 0, and InsOnly
            // keeps rows whose InsId is nonzero. All seven cache predicates apply this check in
            // the same way.
            get { return _insFilter; }
            set { _insFilter = value; }
        }


        /// <summary>
        /// 策略是否过滤
        /// </summary>
        private StrategyFilter _strategyFilter = StrategyFilter.Ignore;

        /// <summary>
        /// 过滤方式--策略过滤
        /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        [Description("策略过滤方式：不过滤，仅显示策略下达的委托，仅显示非策略下达的委托")]
        public StrategyFilter StrategyFilter
        {
            // Spot and margin rows honour both the NonStrategyOnly and StrategyOnly checks. Block
            // rows honour only the StrategyOnly check against an empty scheme code. Futures,
            // option, NEEQ and fixed-income rows ignore this setting.
            get { return _strategyFilter; }
            set { _strategyFilter = value; }
        }

        /// <summary>
        /// A value of 0 or below means no filter, so the default of -1 lets every asset through. A
        /// positive value keeps only rows with that AssetId in the spot, futures, option, block and
        /// fixed-income filters; margin and NEEQ rows are not checked.
        /// </summary>
        private int filterByAsset = -1;
        /// <summary>
        /// 下单板按单元过滤
        /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        [Description("按照下单板所选的单元进行过滤")]
        public int FilterByAsset
        {
            get { return filterByAsset; }
            set { filterByAsset = value; }
        }

        /// <summary>
        /// Works like FilterByAsset but on CombiId: -1 or 0 means any combi, and a positive value
        /// is checked by the same five filters. Margin and NEEQ rows are not narrowed by it.
        /// </summary>
        private int filterByCombi = -1;
        /// <summary>
        /// 下单板按组合过滤
        /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        [Description("按照下单板所选的组合进行过滤")]
        public int FilterByCombi
        {
            get { return filterByCombi; }
            set { filterByCombi = value; }
        }


        /// <summary>
        /// 0 means no single-instruction filter. A nonzero value keeps only rows whose InsId equals
        /// it, and every cache predicate applies this check.
        /// </summary>
        private int _insId = 0;
        /// <summary>
        /// InsId数值
        /// </summary>
        public int InsId
        {
            get { return _insId; }
            set { _insId = value;}
        }

        /// <summary>
        /// Set by AsynInitInsDeal, which stores the caller's list. A non-empty list keeps only rows
        /// whose InsId it contains. Null or empty restricts nothing, except that spot, futures and
        /// block rows are all hidden while the menu list names 40 or 274.
        /// </summary>
        private List<int> _insIdList;

        /// <summary>
        /// 指令数据List
        /// </summary>
        [DefaultValue(null)]
        public List<int> InsIdList
        {
            get { return _insIdList; }
            set { _insIdList = value; }
        }

        /// <summary>
        /// Set by AsynInitStrategyDeal. When non-empty, spot and margin rows must have exactly this
        /// SchemeCode; "A1" would not match "a1". Block rows use it only for the StrategyOnly test,
        /// and other cache types ignore it.
        /// </summary>
        private string _shcemeCode = string.Empty;
        /// <summary>
        /// 策略编号
        /// </summary>     
        public string ShcemeCode
        {
            get { return _shcemeCode; }
            set { _shcemeCode = value; }
        }

        /// <summary>
        /// Null or empty means any security. The query dialog fills it and reset empties it, and
        /// all seven predicates compare it with the row's ReportCode by exact string equality.
        /// </summary>
        private string _reportCode = string.Empty;
        /// <summary>
        /// 证券
        /// </summary>
        public string ReportCode
        {
            get { return _reportCode; }
            set { _reportCode = value; }
        }

        /// <summary>
        /// 0 means any market. A nonzero value from the query dialog keeps only rows of that exact
        /// market in all seven predicates; this applies on top of any MarketNoList check.
        /// </summary>
        private int _marketNo;
        /// <summary>
        /// 市场
        /// </summary>
        public int MarketNo
        {
            get { return _marketNo; }
            set { _marketNo = value; }
        }

        /// <summary>
        /// Empty means any direction. Otherwise it holds a comma list from the query dialog, and
        /// reset clears it; all seven predicates match the row's EntrustDirection against whole
        /// entries of that list.
        /// </summary>
        private string _entrustDirect = string.Empty;
        /// <summary>
        /// 委托方向
        /// </summary>
        public string EntrustDirect
        {
            get { return _entrustDirect; }
            set { _entrustDirect = value; }
        }

        private string _status = string.Empty;
        /// <summary> 
        /// 委托状态
        /// </summary>
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// The mode's name string is the key under which match functions are registered and the
        /// value given to DataMatchType. rbt_CheckedChanged and Setrbt change it, and Load replaces
        /// the None default with the saved mode.
        /// </summary>
        private EntrustSumMode _sumMode = EntrustSumMode.None;
        /// <summary>
        /// 汇总模式
        /// </summary>
        public EntrustSumMode SumMode
        {
            get { return _sumMode; }
            set { _sumMode = value; }
        }


        private EntustStatusFilter _statusFilter = EntustStatusFilter.全部;
        /// <summary>
        /// 委托过滤方式
        /// </summary>
        public EntustStatusFilter StatusFilter
        {
            get { return _statusFilter; }
            set { _statusFilter = value; }
        }
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public AllDealTreePanel()
        {
            // A default config exists from construction. Load swaps in the saved one, but in
            // design mode Load returns early, so rbt_CheckedChanged and Close keep working against
            // this default instance.
            _param = new DealTreeParamConfig();
            //推送数据
            _marketNoList = string.Empty;
            // Until MenuIdList is assigned, the spot, block, margin, NEEQ and fixed-income filters
            // split "" into a single empty entry. No numeric TradeInterfaceType string equals that
            // entry, so all rows of those types stay hidden.
            _menuIdList = string.Empty;
            _sockTypeList = string.Empty;

            //常量
            showrbtEntrustBatchNo = true;
            // Only the backing fields are set here, before the controls exist. The starting
            // visibility of the summary panel and the batch radio comes from InitializeComponent,
            // where neither is hidden.
            commonShowPanelSum = true;
            showIns = ShowIns.HideInsData;
            showScheme = ShowScheme.HideSchemeData;
            isShowInsNo = true;
            isShowEntrustBatchNo = true;


            // Design mode skips the presenter and the skin snapshot, so RefreshData cannot be used
            // in the designer.
            if (!FormHelper.IsDesignMode())
            {
                //Presenter
                SkinName = OSkinManager.SkinName;
                // The presenter is handed this panel as its view. Its BeginUpdate, EndUpdate,
                // OnError and RefreshViewNow callbacks arrive through the explicit interface
                // members further down, and RefreshData forwards manual reloads to it.
                this._dealPresenter = new AllDealPresenter(this);
            }
           
            //初始化
            InitializeComponent();

            //皮肤注册
            BRITEREX.ThemeWF.Skin.SkinRegisterControl.Instance.Register(this);

            //隐藏业务类型这一列
            if (this.tlsEntrust.Columns["BoardBlockType"] != null)
            {
                // The business-type column stays hidden whatever the designer sets.
                this.tlsEntrust.Columns["BoardBlockType"].Visible = false;
            }
            // Load is subscribed only after InitializeComponent, so the designer's radio state is
            // in place before the saved mode is applied. The summary radios have no CheckedChanged
            // handler until Load attaches one.
            this.Load += DealTreePanel_Load;

            //注册动态刷新事件
            localAutoRun = GContext.Get<BRITEREX.TaskWF.IAutoRunHandlerService>();
            // A handler called every 500 ms redraws the pager from the controller state, rather
            // than on each push, so bursts of pushed rows are batched.
            localAutoRun.RegisterHandler(new AutoRunHandler(RefreshPageView, true, 500/*推送可能较快，故仍采用定时刷新，以便可以过滤*/));
        }
        #endregion

        #region 方法
        /// <summary>
        /// 重新加载皮肤
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // A skin change made while the panel was hidden is applied the next time it becomes
            // visible, and the snapshot is updated so it is not applied twice.
            if (this.Visible && SkinName != OSkinManager.SkinName)
            {
                this.ChangeSkin();
                SkinName = OSkinManager.SkinName;
            }
        }

        /// <summary>
        /// Applies the current skin but does not update the SkinName snapshot. After an outside
        /// call, OnVisibleChanged may still apply the same skin again on the next show if the
        /// snapshot differs.
        /// </summary>
        public void ChangeSkin()
        {
            SkinRegisterControl.ChangeSkin(this);
        }

        /// <summary>
        /// 获取列
        /// </summary>
        public void GetColumsName()
        {
            // Before the controller exists, an empty list is bound so the grid has a source with
            // no rows. Once EntrustDataSource has created the controller, the controller owns the
            // data source and this step is skipped.
            if (_entrustCacheView == null)
            {
                this.tlsEntrust.DataSource = new List<IAllDealViewEntity>();
            }
            
             //隐藏指令Id 按钮
             if (this.tlsEntrust.Columns["InsID"]!=null)
             {
                 this.tlsEntrust.Columns["InsID"].Visible = isShowInsNo;
             }
        }

        /// <summary>
        /// 过滤和现货算法单有关的委托,算法单功能全是借用现货的表，所以有两个过滤方法,在radio选中全部时会用到
        /// </summary>
        /// <param name="type"></param>
        /// <param name="cache"></param>
        /// <returns></returns>
        private bool SpotfilterStatus(string type, ISpotRealdealCache cache)
        {
            // Compares the given caption with rbtAllAlgo's text. Passing "全部(含算法单)" hides rows
            // whose SchemeCode is not empty, and any other caption keeps every row.
            if ((type == rbtAllAlgo.Text)
                && cache.SchemeCode != string.Empty)
                return false;
            else
                return true;
        }

        /// <summary>
        /// 委派单缓存过滤函数
        /// </summary>
        /// <param name="cache"></param>
        /// <returns></returns>
        private bool SpotDealCacheFilter(ISpotRealdealCache cache)
        {
            // rbtAllAlgo starts checked, so by default any spot row carrying a scheme code is
            // hidden.
            if (rbtAllAlgo.Checked
                && cache.SchemeCode != string.Empty)
                return false;

            // Rights come first. With shared trade rights on, the row's asset and combi must be
            // permitted. Otherwise the row must belong to the logged-in operator, and in advice
            // mode that check is skipped because the advice lookup further down ties the row to
            // the operator instead.
            if (CommFunc.OpenTradeCommonRights())//组合权限
            {
                if (!CommFunc.IsAssetCombiRightAvailable(cache.AssetId, cache.CombiId))
                {
                    return false;
                }
            }
            else if (!isAdvice && cache.OperatorNo != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
            {
                return false;
            }

            //查询菜单判断
            List<string> menuIdList = _menuIdList.Split(',').ToList();
            // Entries are compared whole after the split. With the menu list "1,2,40", a row of
            // interface type 2 passes, while one of type 12 fails because "12" is not an entry.
            if (!menuIdList.Contains(cache.TradeInterfaceType.ToString()))
                return false;

            // When the menu list names 40 or 274, a row shows only while InsIdList holds at least
            // one id. With a null or empty list nothing is shown, whatever the other filters
            // allow.
            if (this._menuIdList.Split(',').ToList().Contains("40") || this._menuIdList.Split(',').ToList().Contains("274"))
            {
                if (!(this._insIdList != null && this._insIdList.Count != 0))
                {
                    return false;
                }
            }

            //指令过滤
            if (this._insFilter == InsFilter.NonInsOnly && cache.InsId != 0)
                return false;

            // InsId 0 stands for a row without an instruction throughout these predicates. Under
            // Ignore neither of these two checks fires, so rows with and without instructions both
            // pass.
            if (this._insFilter == InsFilter.InsOnly && cache.InsId == 0)
                return false;

            //订单编号不是0 ，是 指令
            if (_insId != 0 && _insId != cache.InsId)
                return false;

            // A null list and an empty list are treated alike here: neither narrows by instruction
            // id. Only a list with at least one entry requires the row's InsId to be among them.
            if (_insIdList != null)
                if (_insIdList.Count != 0 && !_insIdList.Contains(cache.InsId))
                    return false;

            //策略过滤
            if (this._strategyFilter == StrategyFilter.NonStrategyOnly && !string.IsNullOrWhiteSpace(cache.SchemeCode))
                return false;

            // StrategySpecified with no scheme code set hides every row, not none.
            if (this._strategyFilter == StrategyFilter.StrategyOnly && string.IsNullOrWhiteSpace(_shcemeCode))
                return false;

            // Under StrategyOnly a row needs a non-blank SchemeCode. The exact-match check that
            // follows then also requires it to equal _shcemeCode, because that field is non-empty
            // by this point.
            if (this._strategyFilter == StrategyFilter.StrategyOnly && string.IsNullOrWhiteSpace(cache.SchemeCode))
                return false;

            //策略编号不等于空值 和不是当前策略
            if (_shcemeCode != ""
                && _shcemeCode != cache.SchemeCode)
                return false;

            //证券代码不等于null值 并且不是当前证券
            if (_reportCode != null
                && _reportCode != ""
                && _reportCode != cache.ReportCode)
                return false;

            //市场编号不等于0 并且不是当前市场
            if (_marketNo != 0 && _marketNo != cache.MarketNo)
                return false;

            //市场编号列表有值且不包含当前市场
            if (!string.IsNullOrWhiteSpace(_marketNoList))
            {
                // This matches text inside the comma list, not whole entries; it is not split the
                // way the menu list is.
                if (!_marketNoList.Contains(cache.MarketNo.ToString()))
                    return false;
            }

            //买卖方向过滤
            if (_entrustDirect != "")
            {
                // Both sides are wrapped in commas so whole entries match: "1,2" becomes ",1,2,",
                // which contains ",2," but not ",12,".
                if (!("," + _entrustDirect + ",").Contains("," + cache.EntrustDirection.ToString() + ","))
                    return false;
            }


            // In advice mode a row is shown only if an advise record is found and its
            // DirectOperator is the current operator. Rows whose fund IsAdviceFund reports true
            // are dropped first when IsAdviceDecide is set.
            if (isAdvice)
            {
                if (isAdviceDecide)
                {
                    if (CommFunc.IsAdviceFund(cache.FundId)) return false;
                }

                //投资经理建议指令 匹配指令编号
                IAdviseCache adviseCache;
                // The advise record is found by instruction id when the menu list names 40.
                // Otherwise it is found by scheme serial when SchemeCode is a positive number, and
                // failing that by batch serial within the allowed menu types.
                if (_menuIdList.Split(',').ToList().Contains("40"))
                {
                    //投资建议过滤查询。
                    adviseCache = GContext.Get<IClientCacheReader>().Advise.Find(p => p.InsId == cache.InsId);
                }
                else
                {
                    // Convert.ToInt32 throws on a scheme code that is not numeric, so this branch
                    // needs numeric scheme codes.
                    if (cache.SchemeCode.Trim() != "" && Convert.ToInt32(cache.SchemeCode) > 0)//带方案
                    {
                        // The scheme code is parsed again inside the lookup predicate. For
                        // SchemeCode "15", the advise record whose SchemeSerialNo is 15 is looked
                        // up, and a code of " " trims to blank and falls to the batch-serial
                        // branch.
                        adviseCache = GContext.Get<IClientCacheReader>().Advise.Find(p => p.SchemeSerialNo == Convert.ToInt32(cache.SchemeCode));
                    }
                    else
                    {
                        // With an empty menu list the interface-type part of the match always
                        // passes, so only the batch serial decides.
                        adviseCache = GContext.Get<IClientCacheReader>().Advise.Find(p => p.BatchSerialNo == cache.BatchSerialNo && (!string.IsNullOrEmpty(_menuIdList) ? _menuIdList.Split(',').Contains(p.TradeInterfaceType.ToString()) : true));
                    }
                }
                // Any one of three conditions rejects the row: no record was found, the record
                // reports IsNull, or its DirectOperator is someone other than the logged-in
                // operator.
                if (adviseCache == null || adviseCache.IsNull() || adviseCache.DirectOperator != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)//确认人不是当前登录人   
                {
                    return false;
                }
            }

            //单元
            if (filterByAsset > 0 && filterByAsset != cache.AssetId)
            {
                // The asset and combi checks come last, so they narrow only rows that passed
                // everything else. For example, FilterByAsset 5 drops a row of asset 7 but keeps
                // rows of asset 5.
                return false;
            }
            //组合
            if (filterByCombi > 0 && filterByCombi != cache.CombiId)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 期货缓存过滤函数
        /// </summary>
        /// <param name="cache"></param>
        /// <returns></returns>
        private bool FutureDealCacheFilter(IFutureRealdealCache cache)
        {
            // Futures rows get neither the algorithm-radio test nor the menu-list membership test
            // that spot rows get. Instead, the rights check, a fixed set of interface types and
            // the 40/274 rule gate them.
            if (CommFunc.OpenTradeCommonRights())//组合权限
            {
                if (!CommFunc.IsAssetCombiRightAvailable(cache.AssetId, cache.CombiId))
                {
                    return false;
                }
            }
            else if (!isAdvice && cache.OperatorNo != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
            {
                return false;
            }

            // Futures rows are limited to a fixed set of interface types, and the menu list does
            // not widen it.
            if (cache.TradeInterfaceType != 30
              && cache.TradeInterfaceType != 61
              && cache.TradeInterfaceType != 62)
                return false;

            // Although the menu list does not decide which futures interface types pass, it still
            // matters through this rule. If it names 40 or 274, an empty InsIdList hides every
            // futures row.
            if (this._menuIdList.Split(',').ToList().Contains("40") || this._menuIdList.Split(',').ToList().Contains("274"))
            {
                if (!(this._insIdList != null && this._insIdList.Count != 0))
                {
                    return false;
                }
            }
            
            //指令过滤
            if (this._insFilter == InsFilter.NonInsOnly && cache.InsId != 0)
                return false;

            if (this._insFilter == InsFilter.InsOnly && cache.InsId == 0)
                return false;

            //订单编号不是0 ，是 指令
            if (_insId != 0 && _insId != cache.InsId)
                return false;

            if (_insIdList != null)
                if (_insIdList.Count != 0 && !_insIdList.Contains(cache.InsId))
                    return false;
            //证券代码不等于null值 并且不是当前证券
            if (_reportCode != null
                && _reportCode != ""
                && _reportCode != cache.ReportCode)
                return false;

            //市场编号不等于0 并且不是当前市场
            if (_marketNo != 0 && _marketNo != cache.MarketNo)
                return false;

            //市场编号列表有值且不包含当前市场
            if (!string.IsNullOrWhiteSpace(_marketNoList))
            {
                if (!_marketNoList.Contains(cache.MarketNo.ToString()))
                    return false;
            }

            //买卖方向过滤
            if (_entrustDirect != "")
            {
                if (!("," + _entrustDirect + ",").Contains("," + cache.EntrustDirection.ToString() + ","))
                    return false;
            }
            
            // In advice mode, futures rows have no scheme-serial branch. With no 40 in the menu
            // list they are matched to an advise record by batch serial and, when the menu list is
            // set, by its interface types.
            if (isAdvice)
            {
                if (isAdviceDecide)
                {
                    if (CommFunc.IsAdviceFund(cache.FundId)) return false;
                }

                //投资经理建议指令 匹配指令编号
                IAdviseCache adviseCache;
                if (this._menuIdList.Split(',').ToList().Contains("40"))
                {//投资建议过滤查询。
                    adviseCache = GContext.Get<IClientCacheReader>().Advise.Find(p => p.InsId == cache.InsId);
                }
                else
                {
                    adviseCache = GContext.Get<IClientCacheReader>().Advise.Find(p => p.BatchSerialNo == cache.BatchSerialNo 
                        && (!string.IsNullOrEmpty(_menuIdList) ? _menuIdList.Split(',').Contains(p.TradeInterfaceType.ToString()) : true));
                }
                if (adviseCache == null || adviseCache.IsNull() || adviseCache.DirectOperator != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)//确认人不是当前登录人   
                {
                    return false;
                }

            }
            //单元
            if (filterByAsset > 0 && filterByAsset != cache.AssetId)
            {
                return false;
            }
            //组合
            if (filterByCombi > 0 && filterByCombi != cache.CombiId)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 期权缓存过滤
        /// </summary>
        /// <param name="cache"></param>
        /// <returns></returns>
        private bool OptionDealCacheFilter(IOptionRealdealCache cache)
        {
            if (CommFunc.OpenTradeCommonRights())//组合权限
            {
                if (!CommFunc.IsAssetCombiRightAvailable(cache.AssetId, cache.CombiId))
                {
                    return false;
                }
            }
            else if (!isAdvice && cache.OperatorNo != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
            {
                return false;
            }

            // Option rows are limited to a fixed set of interface types, and two entrust
            // directions are always dropped.
            if (cache.TradeInterfaceType != 148
                && cache.TradeInterfaceType != 149
                && cache.TradeInterfaceType != 150
                && cache.TradeInterfaceType != 151)
                return false;

            //方向过滤
            if (cache.EntrustDirection == 28
                || cache.EntrustDirection == 29)
                return false;

            if (cache.TradeInterfaceType == 0)
            {
                var stockItem = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(cache.ReportCode, cache.MarketNo);
                if (stockItem != null && stockItem.StockType != 60 && stockItem.StockType != 61)
                    return false;
            }

            // After the fixed interface-type and direction gates, option rows face only the shared
            // field filters. There are no menu-list, 40/274, strategy or advice checks for them.
            if (this._insFilter == InsFilter.NonInsOnly && cache.InsId != 0)
                return false;

            if (this._insFilter == InsFilter.InsOnly && cache.InsId == 0)
                return false;

            //订单编号不是0 ，是 指令
            if (_insId != 0 && _insId != cache.InsId)
                return false;

            if (_insIdList != null)
                if (_insIdList.Count != 0 && !_insIdList.Contains(cache.InsId))
                    return false;

            //证券代码不等于null值 并且不是当前证券
            if (_reportCode != null
                && _reportCode != ""
                && _reportCode != cache.ReportCode)
                return false;

            //市场编号不等于0 并且不是当前市场
            if (_marketNo != 0 && _marketNo != cache.MarketNo)
                return false;

            //市场编号列表有值且不包含当前市场
            if (!string.IsNullOrWhiteSpace(_marketNoList))
            {
                if (!_marketNoList.Contains(cache.MarketNo.ToString()))
                    return false;
            }

            //买卖方向过滤
            if (_entrustDirect != "")
            {
                if (!("," + _entrustDirect + ",").Contains("," + cache.EntrustDirection.ToString() + ","))
                    return false;
            }

            //单元
            if (filterByAsset > 0 && filterByAsset != cache.AssetId)
            {
                return false;
            }
            //组合
            if (filterByCombi > 0 && filterByCombi != cache.CombiId)
            {
                return false;
            }
          
            return true;
        }

        /// <summary>
        /// 大宗交易缓存过滤
        /// </summary>
        /// <param name="cache"></param>
        /// <returns></returns>
        private bool BlockDealCacheFilter(IBulkRealDealCache cache)
        {
            if (CommFunc.OpenTradeCommonRights())//组合权限
            {
                if (!CommFunc.IsAssetCombiRightAvailable(cache.AssetId, cache.CombiId))
                {
                    return false;
                }
            }
            else if (!isAdvice && cache.OperatorNo != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
            {
                return false;
            }

            //查询菜单判断
            List<string> menuIdList = _menuIdList.Split(',').ToList();
            if (!menuIdList.Contains(cache.TradeInterfaceType.ToString()))
                return false;

            if (this._menuIdList.Split(',').ToList().Contains("40") || this._menuIdList.Split(',').ToList().Contains("274"))
            {
                if (!(this._insIdList != null && this._insIdList.Count != 0))
                {
                    return false;
                }
            }

            //指令过滤
            if (this._insFilter == InsFilter.NonInsOnly && cache.InsId != 0)
                return false;

            if (this._insFilter == InsFilter.InsOnly && cache.InsId == 0)
                return false;
            //订单编号不是0 ，是 指令
            if (_insId != 0 && _insId != cache.InsId)
                return false;

            if (_insIdList != null)
                if (_insIdList.Count != 0 && !_insIdList.Contains(cache.InsId))
                    return false;

            //策略过滤
            if (this._strategyFilter == StrategyFilter.StrategyOnly && string.IsNullOrWhiteSpace(_shcemeCode))
                return false;

            //证券代码不等于null值 并且不是当前证券
            if (_reportCode != null
                && _reportCode != ""
                && _reportCode != cache.ReportCode)
                return false;

            //市场编号不等于0 并且不是当前市场
            if (_marketNo != 0 && _marketNo != cache.MarketNo)
                return false;

            //市场编号列表有值且不包含当前市场
            if (!string.IsNullOrWhiteSpace(_marketNoList))
            {
                if (!_marketNoList.Contains(cache.MarketNo.ToString()))
                    return false;
            }

            //买卖方向过滤
            if (_entrustDirect != "")
            {
                if (!("," + _entrustDirect + ",").Contains("," + cache.EntrustDirection.ToString() + ","))
                    return false;
            }


            // Block rows in advice mode are matched by batch serial only. There is no
            // instruction-id branch for a menu list naming 40, and no scheme-serial branch.
            if (isAdvice)
            {
                if (isAdviceDecide)
                {
                    if (CommFunc.IsAdviceFund(cache.FundId)) return false;
                }
                //投资经理建议指令 匹配指令编号
                IAdviseCache adviseCache = GContext.Get<IClientCacheReader>().Advise.Find(p => p.BatchSerialNo == cache.BatchSerialNo && (!string.IsNullOrEmpty(_menuIdList) ? _menuIdList.Split(',').Contains(p.TradeInterfaceType.ToString()) : true));
                if (adviseCache == null || adviseCache.IsNull() || adviseCache.DirectOperator != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)//确认人不是当前登录人   
                {
                    return false;
                }
            }

            //单元
            if (filterByAsset > 0 && filterByAsset != cache.AssetId)
            {
                return false;
            }
            //组合
            if (filterByCombi > 0 && filterByCombi != cache.CombiId)
            {
                return false;
            }
            return true;
        }
               
        /// <summary>
        /// 融资融券缓存过滤
        /// </summary>
        /// <param name="cache"></param>
        /// <returns></returns>
        private bool RzRqDealCacheFilter(IRzrqRealdealCache cache)
        {
            // Here the rights check runs after the field filters, unlike the other filters. The
            // result for each row is the same, only the cost differs.
            if ((rbtAllAlgo.Checked) && cache.SchemeCode != string.Empty)
                return false;

            //查询菜单判断
            List<string> menuIdList = _menuIdList.Split(',').ToList();
            // Unlike spot, futures and block rows, margin rows are not subject to the 40/274 rule.
            // An empty InsIdList therefore does not hide them when the menu list names 40.
            if (!menuIdList.Contains(cache.TradeInterfaceType.ToString()))
                return false;

            //指令过滤
            if (this._insFilter == InsFilter.NonInsOnly && cache.InsId != 0)
                return false;

            if (this._insFilter == InsFilter.InsOnly && cache.InsId == 0)
                return false;

            //订单编号不是0 ，是 指令
            if (_insId != 0 && _insId != cache.InsId)
                return false;

            if (_insIdList != null)
                if (_insIdList.Count != 0 && !_insIdList.Contains(cache.InsId))
                    return false;
            //策略过滤
            if (this._strategyFilter == StrategyFilter.NonStrategyOnly && !string.IsNullOrWhiteSpace(cache.SchemeCode))
                return false;

            if (this._strategyFilter == StrategyFilter.StrategyOnly && string.IsNullOrWhiteSpace(_shcemeCode))
                return false;

            if (this._strategyFilter == StrategyFilter.StrategyOnly && string.IsNullOrWhiteSpace(cache.SchemeCode))
                return false;

            //策略编号不等于空值 和不是当前策略
            if (_shcemeCode != ""
                && _shcemeCode != cache.SchemeCode)
                return false;

            //证券代码不等于null值 并且不是当前证券
            if (_reportCode != null
                && _reportCode != ""
                && _reportCode != cache.ReportCode)
                return false;

            //市场编号不等于0 并且不是当前市场
            if (_marketNo != 0 && _marketNo != cache.MarketNo)
                return false;

            //市场编号列表有值且不包含当前市场
            if (!string.IsNullOrWhiteSpace(_marketNoList))
            {
                if (!_marketNoList.Contains(cache.MarketNo.ToString()))
                    return false;
            }

            //买卖方向过滤
            if (_entrustDirect != "")
            {
                if (!("," + _entrustDirect + ",").Contains("," + cache.EntrustDirection.ToString() + ","))
                    return false;
            }


            if (CommFunc.OpenTradeCommonRights())//组合权限
            {
                if (!CommFunc.IsAssetCombiRightAvailable(cache.AssetId, cache.CombiId))
                {
                    return false;
                }
            }
            else if (!isAdvice && cache.OperatorNo != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
            {
                return false;
            }

            // Margin rows in advice mode are not screened by IsAdviceDecide. Only the batch-serial
            // lookup and the DirectOperator comparison decide whether they stay.
            if (isAdvice)
            {
                //投资经理建议指令 匹配指令编号
                IAdviseCache adviseCache = GContext.Get<IClientCacheReader>().Advise.Find(p => p.BatchSerialNo == cache.BatchSerialNo && (!string.IsNullOrEmpty(_menuIdList) ? _menuIdList.Split(',').Contains(p.TradeInterfaceType.ToString()) : true));
                // This check does not call IsNull on the advise record, unlike the spot, futures,
                // block and fixed filters.
                if (adviseCache == null || adviseCache.DirectOperator != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)//确认人不是当前登录人   
                {
                    return false;
                }
            }
            
            return true;
        }

        /// <summary>
        /// 三板缓存过滤器
        /// </summary>
        /// <param name="cache"></param>
        /// <returns></returns>
        private bool NEEQDealCacheFilter(INeeqRealDealCache cache)
        {
            //查询菜单判断
            List<string> menuIdList = _menuIdList.Split(',').ToList();
            // NEEQ rows get no algorithm-radio, 40/274, strategy, asset or combi checks. The menu
            // list and the shared field filters run first, and the rights check only after them.
            if (!menuIdList.Contains(cache.TradeInterfaceType.ToString()))
                return false;

            //指令过滤
            if (this._insFilter == InsFilter.NonInsOnly && cache.InsId != 0)
                return false;

            if (this._insFilter == InsFilter.InsOnly && cache.InsId == 0)
                return false;

            //订单编号不是0 ，是 指令
            if (_insId != 0 && _insId != cache.InsId)
                return false;

            if (_insIdList != null)
                if (_insIdList.Count != 0 && !_insIdList.Contains(cache.InsId))
                    return false;

            //证券代码不等于null值 并且不是当前证券
            if (_reportCode != null
                && _reportCode != ""
                && _reportCode != cache.ReportCode)
                return false;

            //市场编号不等于0 并且不是当前市场
            if (_marketNo != 0 && _marketNo != cache.MarketNo)
                return false;

            //市场编号列表有值且不包含当前市场
            if (!string.IsNullOrWhiteSpace(_marketNoList))
            {
                if (!_marketNoList.Contains(cache.MarketNo.ToString()))
                    return false;
            }

            //买卖方向过滤
            if (_entrustDirect != "")
            {
                if (!("," + _entrustDirect + ",").Contains("," + cache.EntrustDirection.ToString() + ","))
                    return false;
            }

            if (CommFunc.OpenTradeCommonRights())//组合权限
            {
                if (!CommFunc.IsAssetCombiRightAvailable(cache.AssetId, cache.CombiId))
                {
                    return false;
                }
            }
            else if (!isAdvice && cache.OperatorNo != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
            {
                return false;
            }

            // As in the margin predicate, IsAdviceDecide is not consulted here. In advice mode the
            // row depends only on the batch-serial advise lookup and its DirectOperator.
            if (isAdvice)
            {
                //投资经理建议指令 匹配指令编号
                IAdviseCache adviseCache = GContext.Get<IClientCacheReader>().Advise.Find(p => p.BatchSerialNo == cache.BatchSerialNo && (!string.IsNullOrEmpty(_menuIdList) ? _menuIdList.Split(',').Contains(p.TradeInterfaceType.ToString()) : true));
                if (adviseCache == null || adviseCache.DirectOperator != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)//确认人不是当前登录人   
                {
                    return false;
                }
            }
            
            return true;
        }
        
        /// <summary>
        /// 刷新控件显示
        /// </summary>
        [AutoRunGroup(AutoRunGroup.CommonTimer60)]
        public void RefreshView()
        {
            // Redraws the grid from its current source without re-running the filters.
            this.tlsEntrust.RefreshDataSource();
        }

        /// <summary>
        /// 设置数据源
        /// </summary>
        public void ReLoadDealCache()
        {
            if (_entrustCacheView != null)
            {
                // Re-runs every registered filter over the cached rows. Before the first load this
                // does nothing.
                _entrustCacheView.RefreshFromCache();
            }
        }

        /// <summary>
        /// 异步加载数据。首次加载调用此方法后，后面的数据会通过推送自动加载了。
        /// </summary>
        public void AsynInitAllDeal()
        {
            // Public entry point for the first load. A second call only re-filters the cached
            // rows, because EntrustDataSource creates and subscribes the controller just once per
            // panel.
            GetCacheView();
        }

        /// <summary>
        /// Shared by AsynInitAllDeal, AsynInitInsDeal and AsynInitStrategyDeal. Each call
        /// re-applies the filter-panel option and then either builds the controller or re-filters
        /// it from cache.
        /// </summary>
        private void GetCacheView()
        {
            // The grid's own filter panel is hidden, because filtering is done by the cache
            // predicates.
            this.tlsEntrust.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            EntrustDataSource();
        }

        /// <summary>
        /// 引用指令生成委托查询。
        /// </summary>
        /// <param name="insNoList"></param>
        public void AsynInitInsDeal(List<int> insNoList)
        {
            // A null list is replaced with an empty one, so the comparison below never sees null.
            if (this.InsIdList == null)
                this.InsIdList = new List<int>();

            //补少
            if (!this.InsIdList.All(insNoList.Contains) || this.InsIdList.Count != insNoList.Count)                                
            {             
                // The caller's list is stored as is, not copied, so later changes the caller makes
                // to it reach the filters directly.
                this.InsIdList = insNoList;
                // Reached only when the lists differ as sets or in size. A stored [1,2] with an
                // incoming [2,1] passes both checks and does not reload, while an incoming [1,2,3]
                // fails the count check and triggers the re-filter here.
                this.GetCacheView();
            }

        }

        /// <summary>
        /// 引用方案获取委托
        /// </summary>
        /// <param name="schemeCode"></param>
        public void AsynInitStrategyDeal(string schemeCode)
        {
            // A reload happens only when the scheme code actually changes.
            if ( this.ShcemeCode != schemeCode)
            {
                this.ShcemeCode = schemeCode;
                // The predicates read _shcemeCode each time they run. This re-filter is what makes
                // the new scheme code apply to rows that were already loaded.
                this.GetCacheView();
            }
        }

        /// <summary>
        /// 焦点处理光标
        /// </summary>
        /// <param name="loading"></param>
        private void DealCursor(Boolean loading)
        {
            // Gives cursor feedback while the presenter loads. BeginUpdate sets the wait cursor,
            // and EndUpdate or OnError restores the default one.
            if (loading)
            {
                this.Cursor = Cursors.WaitCursor;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// 主动手动刷新操作。--如关闭自动刷新，可调用此方法实现手动刷新
        /// </summary>
        public void RefreshData()
        {
            // Reloads from the server through the presenter, for use when automatic refresh is
            // off.
            this._dealPresenter.AsyncReloadFromServer();
        }


        /// <summary>
        /// 数据源
        /// </summary>
        private void EntrustDataSource()
        {
            // Once the controller exists, later calls only re-filter from cache and never
            // subscribe again. Filter changes take effect because the predicates read the current
            // fields.
            if (_entrustCacheView != null)
            {
                _entrustCacheView.RefreshFromCache();
            }
            else
            {
                // Rows are ordered by DealNoInt. SortResult.Left is returned when p has the larger
                // number, and together with InsertDataReverse this puts newer deals nearer the
                // top.
                _entrustCacheView = new MultiCacheTreeController<IAllDealViewEntity>(this.tlsEntrust, (p, q) =>
                {
                    return p.DealNoInt == q.DealNoInt ? SortResult.Equal : (p.DealNoInt > q.DealNoInt ? SortResult.Left : SortResult.Right);
                });



                #region 算法单
                //算法单
                Dictionary<string, Predicate<ISpotRealdealCache>> spotgroupDatafilter = new Dictionary<string, Predicate<ISpotRealdealCache>>();
                // Filters are keyed by the current summary mode's name. rbt_CheckedChanged adds a
                // filter under each new mode name, and DataMatchType chooses which key is active.
                spotgroupDatafilter.Add(_sumMode.ToString(), paramIn =>
                {
                    // Null entries are rejected here before the shared predicate runs, because
                    // that predicate reads fields of the row without checking for null.
                    if (paramIn == null)
                        return false;

                    return this.SpotDealCacheFilter(paramIn);
                });

                // At first load only the spot and fixed-income caches are subscribed. The other
                // cache types get match functions only when the summary mode changes.
                _entrustCacheView.CacheSubscribe<SpotAllDealViewEntity, SpotAllDealGroupViewEntity, ISpotRealdealCache>(
                    (GContext.Get<IClientCacheReader>().SpotRealdeal), spotgroupDatafilter, SpotGroupEvent);
                #endregion

                #region 固定收益
                //固定收益
                Dictionary<string, Predicate<IFixedRealDealCache>> fixedAllDealFilter = new Dictionary<string, Predicate<IFixedRealDealCache>>();
                // The fixed-income dictionary is keyed the same way as the spot one. Both
                // subscriptions start with a single filter registered under the mode name that is
                // current at first load.
                fixedAllDealFilter.Add(_sumMode.ToString(), paramIn =>
                {
                    if (paramIn == null)
                        return false;

                    return this.FixedDealCacheFilter(paramIn);
                });

                _entrustCacheView.CacheSubscribe<FixedAllDealViewEntity, FixedAllDealGroupViewEntity, IFixedRealDealCache>(
                    (GContext.Get<IClientCacheReader>().FixedRealDeal), fixedAllDealFilter, FixedGroupEvent);
                #endregion

                _entrustCacheView.InsertDataReverse = true;
                _entrustCacheView.FixSelectedRow = true;
                // CacheViewLoad is called only after both subscriptions and both options have been
                // set, so the initial load runs with all of them in place.
                _entrustCacheView.CacheViewLoad();
            }

            //隐藏指令Id
            if (this.tlsEntrust.Columns["InsID"]!=null)
            {
                this.tlsEntrust.Columns["InsID"].Visible = isShowInsNo;
            }                                            
        }

        /// <summary>
        /// 固定收益过滤
        /// </summary>
        /// <param name="cache"></param>
        /// <returns></returns>
        private bool FixedDealCacheFilter(IFixedRealDealCache cache)
        {
            // Fixed-income rows skip the asset/combi rights check and always require the current
            // operator unless in advice mode. No market-list check is applied here.
            if (!isAdvice && cache.OperatorNo != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
            {
                return false;
            }

            //查询菜单判断
            List<string> menuIdList = _menuIdList.Split(',').ToList();
            if (!menuIdList.Contains(cache.TradeInterfaceType.ToString()))
                return false;

            //指令过滤
            if (this._insFilter == InsFilter.NonInsOnly && cache.InsId != 0)
                return false;

            if (this._insFilter == InsFilter.InsOnly && cache.InsId == 0)
                return false;

            //订单编号不是0 ，是 指令
            if (_insId != 0 && _insId != cache.InsId)
                return false;

            if (_insIdList != null)
                if (_insIdList.Count != 0 && !_insIdList.Contains(cache.InsId))
                    return false;
            //证券代码不等于null值 并且不是当前证券
            if (_reportCode != null
                && _reportCode != ""
                && _reportCode != cache.ReportCode)
                return false;

            //市场编号不等于0 并且不是当前市场
            if (_marketNo != 0 && _marketNo != cache.MarketNo)
                return false;

            //买卖方向过滤
            if (_entrustDirect != "")
            {
                if (!("," + _entrustDirect + ",").Contains("," + cache.EntrustDirection.ToString() + ","))
                    return false;
            }
            
            // Fixed-income rows in advice mode ignore IsAdviceDecide. They depend only on the
            // batch-serial lookup and the DirectOperator comparison.
            if (isAdvice)
            {
                //投资经理建议指令 匹配指令编号
                IAdviseCache adviseCache = GContext.Get<IClientCacheReader>().Advise.Find(p => p.BatchSerialNo == cache.BatchSerialNo 
                && (!string.IsNullOrEmpty(_menuIdList) ? _menuIdList.Split(',').Contains(p.TradeInterfaceType.ToString()) : true));
                if (adviseCache == null || adviseCache.IsNull() || adviseCache.DirectOperator != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)//确认人不是当前登录人   
                {
                    return false;
                }
            }

            //单元
            if (filterByAsset > 0 && filterByAsset != cache.AssetId)
            {
                return false;
            }
            //组合
            if (filterByCombi > 0 && filterByCombi != cache.CombiId)
            {
                return false;
            }
           
            return true;
        }

        #region 缓存分组信息函数

        /// <summary>
        /// 固定收益分组信息 
        /// </summary>
        /// <param name="groupType"></param>
        /// <param name="cache"></param>
        /// <returns></returns>
        public string FixedGroupEvent(string groupType, IFixedRealDealCache cache)
        {
            // The group key decides which rows merge under one parent. For example, a fixed-income
            // row with ReportCode 600000 and direction 1 gives "600000|1" in
            // StockAndEntrustDirection mode.
            if (groupType == EntrustSumMode.EntrustSerialNo.ToString())
            {
                return string.Format("{0}", cache.EntrustSerialNo);
            }
            else if (groupType == EntrustSumMode.EntrustBatchNo.ToString())
            {
                return string.Format("{0}", cache.BatchSerialNo);
            }
            else if (groupType == EntrustSumMode.StockAndEntrustDirection.ToString())
            {
                return string.Format("{0}|{1}", cache.ReportCode, cache.EntrustDirection);
            }
            else if (groupType==EntrustSumMode.FundIdAndReportCodeAndEntrustDirect.ToString())
            {
                return string.Format("{0}|{1}|{2}", cache.FundId, cache.ReportCode, cache.EntrustDirection);
            }
            else
            {//不汇总的情况，分组信息为成交序号
                // In None mode, and for any unknown mode name, the key is the deal's own serial,
                // so every deal forms its own group and nothing merges.
                return string.Format("{0}", cache.RealdealSerialNo);
            }
        }

        /// <summary>
        /// 算法单的分组信息
        /// </summary>
        /// <param name="groupType"></param>
        /// <param name="cache"></param>
        /// <returns></returns>
        public string SpotGroupEvent(string groupType, ISpotRealdealCache cache)
        {
            // Uses the same mode-to-key rules as FixedGroupEvent, so spot and fixed-income rows
            // with equal fields give identical key strings. In EntrustBatchNo mode, batch serial
            // 88 becomes "88".
            if (groupType == EntrustSumMode.EntrustSerialNo.ToString())
            {
                return string.Format("{0}", cache.EntrustSerialNo);
            }
            else if (groupType == EntrustSumMode.EntrustBatchNo.ToString())
            {
                return string.Format("{0}", cache.BatchSerialNo);
            }
            else if (groupType == EntrustSumMode.StockAndEntrustDirection.ToString())
            {
                return string.Format("{0}|{1}", cache.ReportCode, cache.EntrustDirection);
            }
            else if (groupType == EntrustSumMode.FundIdAndReportCodeAndEntrustDirect.ToString())
            {
                return string.Format("{0}|{1}|{2}", cache.FundId, cache.ReportCode, cache.EntrustDirection);
            }
            else
            {//不汇总的情况，分组信息为成交序号
                return string.Format("{0}", cache.RealdealSerialNo);
            }
        }


        /// <summary>
        /// 期货的分组信息
        /// </summary>
        /// <param name="groupType"></param>
        /// <param name="cache"></param>
        /// <returns></returns>
        public string FutureGroupEvent(string groupType, IFutureRealdealCache cache)
        {
            // Follows the same mode-to-key rules as the other group functions. In
            // FundIdAndReportCodeAndEntrustDirect mode, fund 3, code 600000 and direction 2 give
            // "3|600000|2".
            if (groupType == EntrustSumMode.EntrustSerialNo.ToString())
            {
                return string.Format("{0}", cache.EntrustSerialNo);
            }
            else if (groupType == EntrustSumMode.EntrustBatchNo.ToString())
            {
                return string.Format("{0}", cache.BatchSerialNo);
            }
            else if (groupType == EntrustSumMode.StockAndEntrustDirection.ToString())
            {
                return string.Format("{0}|{1}", cache.ReportCode, cache.EntrustDirection);
            }
            else if (groupType == EntrustSumMode.FundIdAndReportCodeAndEntrustDirect.ToString())
            {
                return string.Format("{0}|{1}|{2}", cache.FundId, cache.ReportCode, cache.EntrustDirection);
            }
            else
            {//不汇总的情况，分组信息为成交序号
                return string.Format("{0}", cache.RealdealSerialNo);
            }
        }

        /// <summary>
        /// 期权的分组信息
        /// </summary>
        /// <param name="groupType"></param>
        /// <param name="cache"></param>
        /// <returns></returns>
        public string OptionGroupEvent(string groupType, IOptionRealdealCache cache)
        {
            // For option rows, StockAndEntrustDirection puts every deal with the same code and
            // direction under one key. Two fills of code 10000001 with direction 1 both give
            // "10000001|1".
            if (groupType == EntrustSumMode.EntrustSerialNo.ToString())
            {
                return string.Format("{0}", cache.EntrustSerialNo);
            }
            else if (groupType == EntrustSumMode.EntrustBatchNo.ToString())
            {
                return string.Format("{0}", cache.BatchSerialNo);
            }
            else if (groupType == EntrustSumMode.StockAndEntrustDirection.ToString())
            {
                return string.Format("{0}|{1}", cache.ReportCode, cache.EntrustDirection);
            }
            else if (groupType == EntrustSumMode.FundIdAndReportCodeAndEntrustDirect.ToString())
            {
                return string.Format("{0}|{1}|{2}", cache.FundId, cache.ReportCode, cache.EntrustDirection);
            }
            else
            {//不汇总的情况，分组信息为成交序号
                return string.Format("{0}", cache.RealdealSerialNo);
            }
        }

        /// <summary>
        /// 大宗交易的分组信息
        /// </summary>
        /// <param name="groupType"></param>
        /// <param name="cache"></param>
        /// <returns></returns>
        public string BlockGroupEvent(string groupType, IBulkRealDealCache cache)
        {
            // In EntrustSerialNo mode, every deal of one entrust shares a key. Several fills of
            // entrust 501 all give "501" and so fall into the same group.
            if (groupType == EntrustSumMode.EntrustSerialNo.ToString())
            {
                return string.Format("{0}", cache.EntrustSerialNo);
            }
            else if (groupType == EntrustSumMode.EntrustBatchNo.ToString())
            {
                return string.Format("{0}", cache.BatchSerialNo);
            }
            else if (groupType == EntrustSumMode.StockAndEntrustDirection.ToString())
            {
                return string.Format("{0}|{1}", cache.ReportCode, cache.EntrustDirection);
            }
            else if (groupType == EntrustSumMode.FundIdAndReportCodeAndEntrustDirect.ToString())
            {
                return string.Format("{0}|{1}|{2}", cache.FundId, cache.ReportCode, cache.EntrustDirection);
            }
            else
            {//不汇总的情况，分组信息为成交序号
                return string.Format("{0}", cache.RealdealSerialNo);
            }
        }

        /// <summary>
        /// 融资融券的分组信息
        /// </summary>
        /// <param name="groupType"></param>
        /// <param name="cache"></param>
        /// <returns></returns>
        public string RzRqGroupEvent(string groupType, IRzrqRealdealCache cache)
        {

            // Mode names are compared as the strings produced by EntrustSumMode.ToString(), so
            // groupType must be such a name. EntrustBatchNo yields the batch serial alone, for
            // example "42".
            if (groupType == EntrustSumMode.EntrustSerialNo.ToString())
            {
                return string.Format("{0}", cache.EntrustSerialNo);
            }
            else if (groupType == EntrustSumMode.EntrustBatchNo.ToString())
            {
                return string.Format("{0}", cache.BatchSerialNo);
            }
            else if (groupType == EntrustSumMode.StockAndEntrustDirection.ToString())
            {
                return string.Format("{0}|{1}", cache.ReportCode, cache.EntrustDirection);
            }
            else if (groupType == EntrustSumMode.FundIdAndReportCodeAndEntrustDirect.ToString())
            {
                return string.Format("{0}|{1}|{2}", cache.FundId, cache.ReportCode, cache.EntrustDirection);
            }
            else
            {//不汇总的情况，分组信息为成交序号
                return string.Format("{0}", cache.RealdealSerialNo);
            }
        }

        /// <summary>
        /// 三板的分组信息
        /// </summary>
        /// <param name="groupType"></param>
        /// <param name="cache"></param>
        /// <returns></returns>
        public string NEEQGroupEvent(string groupType,INeeqRealDealCache cache)
        {

            // The pipe separator keeps composite keys apart. Code "83" with direction 12 gives
            // "83|12", which differs from code "831" with direction 2, which gives "831|2".
            if (groupType == EntrustSumMode.EntrustSerialNo.ToString())
            {
                return string.Format("{0}", cache.EntrustSerialNo);
            }
            else if (groupType == EntrustSumMode.EntrustBatchNo.ToString())
            {
                return string.Format("{0}", cache.BatchSerialNo);
            }
            else if (groupType == EntrustSumMode.StockAndEntrustDirection.ToString())
            {
                return string.Format("{0}|{1}", cache.ReportCode, cache.EntrustDirection);
            }
            else if (groupType == EntrustSumMode.FundIdAndReportCodeAndEntrustDirect.ToString())
            {
                return string.Format("{0}|{1}|{2}", cache.FundId, cache.ReportCode, cache.EntrustDirection);
            }
            else
            {//不汇总的情况，分组信息为成交序号
                return string.Format("{0}", cache.RealdealSerialNo);
            }
        }

        #endregion 缓存分组信息函数

        /// <summary>
        /// 快捷菜单右键查询
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRightQuery_Click(object sender, EventArgs e)
        {
            // The dialog receives the panel's menu, market and type lists. The panel's own filters
            // stay as they are unless the dialog closes with OK.
            var dialog = new QueryDeal();
            dialog.MenuIdList = this.MenuIdList;
            dialog.MarketNoList = this.MarketNoList;
            dialog.SockTypeList = this.SockTypeList;
            // The dialog is modal and owned by the panel's form, so the field updates below run
            // only after it closes.
            DialogResult dialogRet = dialog.ShowDialog(this.FindForm());
            if (dialogRet == DialogResult.OK)
            {
                // Only code, market and direction come back from the dialog. Instruction, scheme
                // and list filters stay as they were.
                _reportCode = dialog.ReportCode;
                _marketNo = dialog.MarketNo;
                _entrustDirect = dialog.EntrustDirection;
                this.tlsEntrust.RefreshDataSource();
                // The grid is refreshed and then re-filtered from cache, so the new criteria reach
                // rows already loaded.
                EntrustDataSource();
            }
            // The dialog is disposed whether it returned OK or not. On OK its values have already
            // been copied into the filter fields by this point.
            dialog.Dispose();           
        }
        
        /// <summary>
        /// 快捷菜单-重新载入
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Clearing the three query fields returns them to "no filter": empty code, empty
            // direction and market 0.
            _reportCode = string.Empty;
            _entrustDirect = string.Empty;
            _marketNo = 0;
            this.tlsEntrust.RefreshDataSource();
            // The re-filter applies the cleared fields to rows already loaded. Instruction,
            // scheme, list and summary settings are left unchanged by the reset.
            EntrustDataSource();
        }

        /// <summary>
        /// 现实异常信息界面
        /// </summary>
        /// <param name="exception"></param>
        void IAllDealPanelView.OnError(System.Exception exception)
        {
             // Presenter callbacks can arrive after the panel is closed, so each one returns early
             // once the control is disposing or disposed.
             if (this.IsDisposed || this.Disposing)
                return;
            // The wait cursor set by BeginUpdate is cleared before the message box appears, so a
            // failed load does not leave it showing.
            DealCursor(false);
            OMsgBoxUtility.ShowException(this.FindForm(), exception);
            
        }

        /// <summary>
        /// 刷新控件
        /// </summary>
        void IAllDealPanelView.RefreshViewNow()
        {
            if (this.IsDisposed || this.Disposing)
                return;

            RefreshView();
        }

        /// <summary>
        /// 导入控件资源集合
        /// </summary>
        void IAllDealPanelView.BeginUpdate()
        {
            if (this.IsDisposed || this.Disposing)
                return;

            // The wait cursor stays until EndUpdate or OnError arrives from the presenter and
            // restores the default cursor.
            DealCursor(true);
        }

        /// <summary>
        /// 添加资源结束
        /// </summary>
        void IAllDealPanelView.EndUpdate()
        {
            if (this.Disposing || this.IsDisposed)
                return;

            // EndUpdate may be called from a worker thread, so it re-posts itself to the UI thread
            // before it touches the cursor.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(((IAllDealPanelView)this).EndUpdate));
                return;
            }
            DealCursor(false);
        }

        /// <summary>
        /// 自定义绘制单元格
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tlsEntrust_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            if (e == null)
                return;

            // Group rows and detail rows both bind IAllDealViewEntity records. A node whose record
            // is of another type is left to default drawing.
            IAllDealViewEntity entity = this.tlsEntrust.GetDataRecordByNode(e.Node) as IAllDealViewEntity;
            if (entity == null)
                return;

            // Only option group rows with a negative price show "--" instead of the number. Detail
            // rows and other asset types keep their value.
            if (e.Column.FieldName == "DealPrice" && entity is OptionAllDealGroupViewEntity && entity.DealPrice < 0)
            {
                // The replacement text is drawn with the Arail9 font from OSkinManager's font
                // pools, and only for this cell.
                e.CellText = "--".ToString();
                e.Appearance.Font = OSkinManager.FontPools.Arail9;
            }
        }

        #region 委托查询选择按钮及查询

        /// <summary>
        /// 单选框激活事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbtAll_CheckedChanged(object sender, EventArgs e)
        {
            // The all/algo radios change only the spot filter's rbtAllAlgo test, so a re-filter
            // from cache is enough once the controller exists.
            if (_entrustCacheView != null)
            {
                _entrustCacheView.RefreshFromCache();
                return;
            }
            // Before the first load, a change of the algorithm radio builds the controller.
            // Toggling it can therefore be what first subscribes the caches.
            EntrustDataSource();
        }

        /// <summary>
        /// 汇总方式切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rbt_CheckedChanged(object sender, EventArgs e)
        {
            if (rbtEntrustSerialNo.Checked)
            {//明细
                _sumMode = EntrustSumMode.EntrustSerialNo;
            }
            else if (rbtEntrustBatchNo.Checked)
            {//按委托批号汇总
                _sumMode = EntrustSumMode.EntrustBatchNo;
            }
            else if (rbtReportCodeAndEntrustDirect.Checked)
            {//按证券代码和委托方向
                _sumMode = EntrustSumMode.StockAndEntrustDirection;
            }
            else if (rbtFundIdAndReportCodeAndEntrustDirect.Checked)
            {
                _sumMode = EntrustSumMode.FundIdAndReportCodeAndEntrustDirect;
            }
            else if (rbtNone.Checked)
            {//不汇总
                _sumMode = EntrustSumMode.None;
            }
            else
            {
                // If no summary radio is checked, which happens during the handoff between two
                // buttons, nothing changes and nothing is saved.
                return;
            }
            // The mode is written into _param at once, but it reaches storage only when Close
            // saves it under TreeListName plus "Param".
            _param.SumMode = _sumMode;

            if (_entrustCacheView != null)
            {
                // Switching radios raises CheckedChanged on both the button losing its check and
                // the one gaining it. This equality test turns the repeated call for the same mode
                // into a no-op.
                if (_entrustCacheView.DataMatchType == _sumMode.ToString())
                    return;

                //算法单 分组模式
                _entrustCacheView.AddMatchFunc<ISpotRealdealCache>(_sumMode.ToString(), paramIn =>
                {
                    if (paramIn == null)
                        return false;

                    return this.SpotDealCacheFilter(paramIn);

                });

                //大宗 分组模式
                _entrustCacheView.AddMatchFunc<IBulkRealDealCache>(_sumMode.ToString(), paramIn =>
                {
                    if (paramIn == null)
                        return false;

                    return this.BlockDealCacheFilter(paramIn);

                });

                //固定收益 分组模式
                _entrustCacheView.AddMatchFunc<IFixedRealDealCache>(_sumMode.ToString(), paramIn =>
                {
                    if (paramIn == null)
                        return false;

                    return this.FixedDealCacheFilter(paramIn);
                });

                //期货 分组模式
                _entrustCacheView.AddMatchFunc<IFutureRealdealCache>(_sumMode.ToString(), paramIn =>
                {
                    if (paramIn == null)
                        return false;

                    return this.FutureDealCacheFilter(paramIn);
                });

                //融资融券 分组模式
                _entrustCacheView.AddMatchFunc<IRzrqRealdealCache>(_sumMode.ToString(), paramIn =>
                {
                    if (paramIn == null)
                        return false;

                    return this.RzRqDealCacheFilter(paramIn);

                });

                //新三板 分组模式
                _entrustCacheView.AddMatchFunc<INeeqRealDealCache>(_sumMode.ToString(), paramIn =>
                {
                    if (paramIn == null)
                        return false;

                    return this.NEEQDealCacheFilter(paramIn);

                });

                //期权 分组模式
                _entrustCacheView.AddMatchFunc<IOptionRealdealCache>(_sumMode.ToString(), paramIn =>
                {
                    if (paramIn == null)
                        return false;

                    return this.OptionDealCacheFilter(paramIn);

                });

                // DataMatchType is switched only after all seven cache types have a filter
                // registered under the new mode name.
                _entrustCacheView.DataMatchType = _sumMode.ToString();
                // The regroup is requested immediately. The early return that follows skips
                // EntrustDataSource, which would only re-filter.
                _entrustCacheView.RefreshGroupViewNow();
                return;
            }
            // Before the controller exists, a mode change starts the first load. Choosing batch
            // mode at that point creates the initial filters under the key "EntrustBatchNo".
            EntrustDataSource();
        }

        /// <summary>
        /// 关闭
        /// </summary>
        public void Close()
        {
            // Saving only the summary mode settings. Filters such as code, market and direction
            // are not persisted.
            _param.Save(_param, this.TreeListName + "Param");
        }

        /// <summary>
        /// 执行委托界面加载时执行的方法
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DealTreePanel_Load(object sender, EventArgs e)
        {
            // In the designer nothing is read and no handlers are attached. The radios and pager
            // then keep their designer state.
            if (FormHelper.IsDesignMode()) return;

            // Settings are read under TreeListName plus "Param", the same key Close writes, so
            // TreeListName must be set before the panel loads.
            _param = _param.Read(this.TreeListName + "Param");
            // The saved mode is applied while the radio handlers are not yet attached, so
            // restoring it triggers no regroup. The handlers are hooked only after this line.
            Setrbt(_param.SumMode);

            this.rbtNone.CheckedChanged += new EventHandler(rbt_CheckedChanged);
            this.rbtFundIdAndReportCodeAndEntrustDirect.CheckedChanged += new EventHandler(rbt_CheckedChanged);
            this.rbtReportCodeAndEntrustDirect.CheckedChanged += new EventHandler(rbt_CheckedChanged);
            this.rbtEntrustBatchNo.CheckedChanged += new EventHandler(rbt_CheckedChanged);
            this.rbtEntrustSerialNo.CheckedChanged += new EventHandler(rbt_CheckedChanged);

            // The two algorithm radios get their own handler, which only re-filters from cache and
            // never changes the grouping.
            this.rbtAllAlgo.CheckedChanged += new EventHandler(rbtAll_CheckedChanged);
            this.rbtAll.CheckedChanged += new EventHandler(rbtAll_CheckedChanged);
            // Each pager button adjusts PageIndex on the controller and redraws the page. Every
            // handler first checks that the controller exists.
            this.pageControl1.PageHeadLinkClicked += new LinkLabelLinkClickedEventHandler(lk_pageHead_LinkClicked);
            this.pageControl1.PageLeftClicked += new EventHandler(btn_PageLeft_Click);
            this.pageControl1.PageRightClicked += new EventHandler(btn_pageRight_Click);
            this.pageControl1.PageTailLinkClicked += new LinkLabelLinkClickedEventHandler(lk_pageTail_LinkClicked);
        }

        /// <summary>
        /// 设置汇总模式
        /// </summary>
        /// <param name="summode"></param>
        private void Setrbt(EntrustSumMode summode)
        {
            // Applies a stored mode to the radios. A mode outside the five listed leaves every
            // radio as it is.
            if (summode == EntrustSumMode.EntrustSerialNo)
            {
                this.rbtEntrustSerialNo.Checked = true;
            }
            else if (summode == EntrustSumMode.EntrustBatchNo)
            {
                this.rbtEntrustBatchNo.Checked = true;
            }
            else if (summode == EntrustSumMode.StockAndEntrustDirection)
            {
                this.rbtReportCodeAndEntrustDirect.Checked = true;
            }
            else if (summode == EntrustSumMode.FundIdAndReportCodeAndEntrustDirect)
            {
                //按资产账户、证券代码和委托方向
                this.rbtFundIdAndReportCodeAndEntrustDirect.Checked = true;
            }
            else if (summode == EntrustSumMode.None)
            {
                this.rbtNone.Checked = true;
            }

            // _sumMode is assigned even when no radio matches summode, so the field can differ
            // from the radios on screen.
            _sumMode = summode;
        }
        #endregion


        #region 分页控件

        /// <summary>
        /// 更新
        /// </summary>
        private void RefreshPageView()
        {
            // Runs on the 500 ms timer registered in the constructor. Before the first load there
            // is no controller and nothing to show.
            if (_entrustCacheView == null)
                return;

            // The pager is shown only when the controller slices into pages. Otherwise it stays
            // hidden.
            if (_entrustCacheView.IsPageSliced)
            {
                this.pageControl1.Visible = true;
                // PageCurrent and PageCount are text properties of the pager. PageIndex is shown
                // as the controller holds it.
                this.pageControl1.PageCurrent = string.Format("{0}", this._entrustCacheView.PageIndex);
                // This is a ceiling division: 45 groups at 20 per page gives 3 pages. With 0
                // groups it gives 0, which is shown as is here, while the next and last handlers
                // raise it to 1.
                int pagecount = (int)decimal.Ceiling((decimal)this._entrustCacheView.GroupDataCount / (decimal)this._entrustCacheView.PageSize);
                this.pageControl1.PageCount = string.Format("{0}", pagecount);
                return;
            }

            this.pageControl1.Visible = false;
        }

        /// <summary>
        /// 首页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lk_pageHead_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (_entrustCacheView != null)
            {
                // The first page is index 1. RefreshPageViewNow redraws that slice at once rather
                // than waiting for the timer.
                _entrustCacheView.PageIndex = 1;
                _entrustCacheView.RefreshPageViewNow();
            }
        }

        /// <summary>
        /// 前一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PageLeft_Click(object sender, EventArgs e)
        {
            if (_entrustCacheView != null)
            {
                // Going back from page 1 holds at 1. Pages are counted from 1.
                if (_entrustCacheView.PageIndex <= 1)
                {
                    _entrustCacheView.PageIndex = 1;
                }
                else
                {
                    _entrustCacheView.PageIndex -= 1;
                }
                _entrustCacheView.RefreshPageViewNow();
            }
        }

        /// <summary>
        /// 后一页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_pageRight_Click(object sender, EventArgs e)
        {
            if (_entrustCacheView != null)
            {
                // With 41 groups at 20 per page the count is 3. A further click on page 3 keeps
                // PageIndex at 3.
                int pagecount = (int)decimal.Ceiling((decimal)this._entrustCacheView.GroupDataCount / (decimal)this._entrustCacheView.PageSize);//总页数
                // The count is kept at least 1, so on an empty view PageIndex becomes 1 and never
                // 0.
                pagecount = pagecount > 0 ? pagecount : 1;
                // Going past the last page holds at the last page instead of wrapping around.
                if (_entrustCacheView.PageIndex >= pagecount)
                {
                    _entrustCacheView.PageIndex = pagecount;
                }
                else
                {
                    _entrustCacheView.PageIndex += 1;
                }

                _entrustCacheView.RefreshPageViewNow();
            }

        }

        /// <summary>
        /// 末页
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lk_pageTail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (_entrustCacheView != null)
            {
                int pagecount = (int)decimal.Ceiling((decimal)this._entrustCacheView.GroupDataCount / (decimal)this._entrustCacheView.PageSize);//总页数
                pagecount = pagecount > 0 ? pagecount : 1;
                // Jumping to the end uses the same ceiling count as the next-page button. For
                // example, 60 groups at 20 per page lands on page 3.
                this._entrustCacheView.PageIndex = pagecount;
                _entrustCacheView.RefreshPageViewNow();

            }

        }

        #endregion

        #region Component___UserCode
        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on explicit disposal, while base.Dispose runs
            // in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlsEntrust = new BRITEREX.BizControlWF.GridControls.OTreeList();
            this.colDealNo = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colDealTime = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colStockCode = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colStockName = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colEntrustDirection = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colDealPrice = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colDealNum = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colDealBalance = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colEntrustNo = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colEntrustBatchNo = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colInsID = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colFundName = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colAssetName = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colCombiName = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colMarketName = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colTotalFee = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colBoardBlockType = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.context = new BRITEREX.BaseControlWF.OContextMenuStrip(this.components);
            this.btnRightQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.btnReset = new System.Windows.Forms.ToolStripMenuItem();
            this.oPanel1 = new BRITEREX.BaseControlWF.OPanel();
            this.pageControl1 = new BRITEREX.EquityCommon.PageControl();
            this.oPanel2 = new BRITEREX.BaseControlWF.OPanel();
            this.rbtAll = new BRITEREX.BaseControlWF.ORadioButton();
            this.rbtAllAlgo = new BRITEREX.BaseControlWF.ORadioButton();
            this.oSeparateLabel2 = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.rbtNone = new BRITEREX.BaseControlWF.ORadioButton();
            this.rbtFundIdAndReportCodeAndEntrustDirect = new BRITEREX.BaseControlWF.ORadioButton();
            this.rbtReportCodeAndEntrustDirect = new BRITEREX.BaseControlWF.ORadioButton();
            this.rbtEntrustBatchNo = new BRITEREX.BaseControlWF.ORadioButton();
            this.rbtEntrustSerialNo = new BRITEREX.BaseControlWF.ORadioButton();
            this.oSeparateLabel1 = new BRITEREX.BaseControlWF.OSeparateLabel();
            ((System.ComponentModel.ISupportInitialize)(this.tlsEntrust)).BeginInit();
            this.context.SuspendLayout();
            this.oPanel1.SuspendLayout();
            this.oPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlsEntrust
            // 
            this.tlsEntrust.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDealNo,
            this.colDealTime,
            this.colStockCode,
            this.colStockName,
            this.colEntrustDirection,
            this.colDealPrice,
            this.colDealNum,
            this.colDealBalance,
            this.colEntrustNo,
            this.colEntrustBatchNo,
            this.colInsID,
            this.colFundName,
            this.colAssetName,
            this.colCombiName,
            this.colMarketName,
            this.colTotalFee,
            this.colBoardBlockType});
            this.tlsEntrust.ContextMenuStrip = this.context;
            this.tlsEntrust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlsEntrust.FixedLineWidth = 1;
            this.tlsEntrust.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.tlsEntrust.KeyFieldName = "RealDealSerialNo";
            this.tlsEntrust.Location = new System.Drawing.Point(0, 0);
            this.tlsEntrust.Name = "tlsEntrust";
            this.tlsEntrust.NodeDoubleClick = false;
            this.tlsEntrust.NodeDoubleClickExpaned = true;
            this.tlsEntrust.OptionsBehavior.AutoNodeHeight = false;
            this.tlsEntrust.OptionsBehavior.Editable = false;
            this.tlsEntrust.OptionsBehavior.EnableFiltering = true;
            this.tlsEntrust.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Smart;
            this.tlsEntrust.OptionsPrint.AutoRowHeight = false;
            this.tlsEntrust.OptionsPrint.AutoWidth = false;
            this.tlsEntrust.OptionsPrint.PrintHorzLines = false;
            this.tlsEntrust.OptionsPrint.PrintVertLines = false;
            this.tlsEntrust.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlsEntrust.OptionsSelection.MultiSelect = true;
            this.tlsEntrust.OptionsView.AutoWidth = false;
            this.tlsEntrust.OptionsView.EnableAppearanceEvenRow = true;
            this.tlsEntrust.OptionsView.EnableAppearanceOddRow = true;
            this.tlsEntrust.OptionsView.ShowFocusedFrame = false;
            this.tlsEntrust.OptionsView.ShowHorzLines = false;
            this.tlsEntrust.OptionsView.ShowIndicator = false;
            this.tlsEntrust.OptionsView.ShowVertLines = false;
            this.tlsEntrust.ParentFieldName = "ParentRealDealSerialNo";
            this.tlsEntrust.RestoreNodeData = false;
            this.tlsEntrust.SetFocusedNoded = false;
            this.tlsEntrust.Size = new System.Drawing.Size(899, 387);
            this.tlsEntrust.TabIndex = 0;
            this.tlsEntrust.UseDisabledStatePainter = false;
            this.tlsEntrust.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.tlsEntrust_CustomDrawNodeCell);
            // 
            // colDealNo
            // 
            this.colDealNo.Caption = "成交编号";
            this.colDealNo.FieldName = "DealNoInt";
            this.colDealNo.IsCustomImageColumn = false;
            this.colDealNo.Name = "colDealNo";
            this.colDealNo.OptionsColumn.AllowEdit = false;
            this.colDealNo.Visible = true;
            this.colDealNo.VisibleIndex = 0;
            this.colDealNo.Width = 90;
            // 
            // colDealTime
            // 
            this.colDealTime.Caption = "成交时间";
            this.colDealTime.FieldName = "DealTime";
            this.colDealTime.IsCustomImageColumn = false;
            this.colDealTime.Name = "colDealTime";
            this.colDealTime.OptionsColumn.AllowEdit = false;
            this.colDealTime.Visible = true;
            this.colDealTime.VisibleIndex = 1;
            this.colDealTime.Width = 90;
            // 
            // colStockCode
            // 
            this.colStockCode.Caption = "证券代码";
            this.colStockCode.FieldName = "StockCode";
            this.colStockCode.IsCustomImageColumn = false;
            this.colStockCode.Name = "colStockCode";
            this.colStockCode.OptionsColumn.AllowEdit = false;
            this.colStockCode.Visible = true;
            this.colStockCode.VisibleIndex = 2;
            this.colStockCode.Width = 90;
            // 
            // colStockName
            // 
            this.colStockName.Caption = "证券简称";
            this.colStockName.FieldName = "StockName";
            this.colStockName.IsCustomImageColumn = false;
            this.colStockName.Name = "colStockName";
            this.colStockName.OptionsColumn.AllowEdit = false;
            this.colStockName.Visible = true;
            this.colStockName.VisibleIndex = 3;
            this.colStockName.Width = 90;
            // 
            // colEntrustDirection
            // 
            this.colEntrustDirection.Caption = "委托方向";
            this.colEntrustDirection.FieldName = "EntrustDirection";
            this.colEntrustDirection.IsCustomImageColumn = false;
            this.colEntrustDirection.Name = "colEntrustDirection";
            this.colEntrustDirection.OptionsColumn.AllowEdit = false;
            this.colEntrustDirection.Visible = true;
            this.colEntrustDirection.VisibleIndex = 4;
            this.colEntrustDirection.Width = 90;
            // 
            // colDealPrice
            // 
            this.colDealPrice.Caption = "成交价格";
            this.colDealPrice.FieldName = "DealPrice";
            this.colDealPrice.IsCustomImageColumn = false;
            this.colDealPrice.Name = "colDealPrice";
            this.colDealPrice.OptionsColumn.AllowEdit = false;
            this.colDealPrice.Visible = true;
            this.colDealPrice.VisibleIndex = 5;
            this.colDealPrice.Width = 90;
            // 
            // colDealNum
            // 
            this.colDealNum.Caption = "成交数量";
            this.colDealNum.FieldName = "DealNum";
            this.colDealNum.IsCustomImageColumn = false;
            this.colDealNum.Name = "colDealNum";
            this.colDealNum.OptionsColumn.AllowEdit = false;
            this.colDealNum.Visible = true;
            this.colDealNum.VisibleIndex = 6;
            this.colDealNum.Width = 90;
            // 
            // colDealBalance
            // 
            this.colDealBalance.Caption = "成交金额";
            this.colDealBalance.FieldName = "DealBalance";
            this.colDealBalance.IsCustomImageColumn = false;
            this.colDealBalance.Name = "colDealBalance";
            this.colDealBalance.OptionsColumn.AllowEdit = false;
            this.colDealBalance.Visible = true;
            this.colDealBalance.VisibleIndex = 7;
            this.colDealBalance.Width = 90;
            // 
            // colEntrustNo
            // 
            this.colEntrustNo.Caption = "委托编号";
            this.colEntrustNo.FieldName = "EntrustNo";
            this.colEntrustNo.IsCustomImageColumn = false;
            this.colEntrustNo.Name = "colEntrustNo";
            this.colEntrustNo.OptionsColumn.AllowEdit = false;
            this.colEntrustNo.Visible = true;
            this.colEntrustNo.VisibleIndex = 8;
            this.colEntrustNo.Width = 90;
            // 
            // colEntrustBatchNo
            // 
            this.colEntrustBatchNo.Caption = "批次编号";
            this.colEntrustBatchNo.FieldName = "EntrustBatchNo";
            this.colEntrustBatchNo.IsCustomImageColumn = false;
            this.colEntrustBatchNo.Name = "colEntrustBatchNo";
            this.colEntrustBatchNo.OptionsColumn.AllowEdit = false;
            this.colEntrustBatchNo.Visible = true;
            this.colEntrustBatchNo.VisibleIndex = 9;
            this.colEntrustBatchNo.Width = 90;
            // 
            // colInsID
            // 
            this.colInsID.Caption = "指令编号";
            this.colInsID.FieldName = "InsID";
            this.colInsID.IsCustomImageColumn = false;
            this.colInsID.Name = "colInsID";
            this.colInsID.OptionsColumn.AllowEdit = false;
            this.colInsID.Visible = true;
            this.colInsID.VisibleIndex = 10;
            this.colInsID.Width = 90;
            // 
            // colFundName
            // 
            this.colFundName.Caption = "账户简称";
            this.colFundName.FieldName = "FundName";
            this.colFundName.IsCustomImageColumn = false;
            this.colFundName.Name = "colFundName";
            this.colFundName.OptionsColumn.AllowEdit = false;
            this.colFundName.Visible = true;
            this.colFundName.VisibleIndex = 11;
            this.colFundName.Width = 90;
            // 
            // colAssetName
            // 
            this.colAssetName.Caption = "单元简称";
            this.colAssetName.FieldName = "AssetName";
            this.colAssetName.IsCustomImageColumn = false;
            this.colAssetName.Name = "colAssetName";
            this.colAssetName.OptionsColumn.AllowEdit = false;
            this.colAssetName.Visible = true;
            this.colAssetName.VisibleIndex = 12;
            this.colAssetName.Width = 90;
            // 
            // colCombiName
            // 
            this.colCombiName.Caption = "组合简称";
            this.colCombiName.FieldName = "CombiName";
            this.colCombiName.IsCustomImageColumn = false;
            this.colCombiName.Name = "colCombiName";
            this.colCombiName.OptionsColumn.AllowEdit = false;
            this.colCombiName.Visible = true;
            this.colCombiName.VisibleIndex = 13;
            this.colCombiName.Width = 90;
            // 
            // colMarketName
            // 
            this.colMarketName.Caption = "交易市场";
            this.colMarketName.FieldName = "MarketName";
            this.colMarketName.IsCustomImageColumn = false;
            this.colMarketName.Name = "colMarketName";
            this.colMarketName.OptionsColumn.AllowEdit = false;
            this.colMarketName.Visible = true;
            this.colMarketName.VisibleIndex = 14;
            this.colMarketName.Width = 90;
            // 
            // colTotalFee
            // 
            this.colTotalFee.Caption = "本券商佣金";
            this.colTotalFee.FieldName = "TotalFee";
            this.colTotalFee.IsCustomImageColumn = false;
            this.colTotalFee.Name = "colTotalFee";
            this.colTotalFee.OptionsColumn.AllowEdit = false;
            this.colTotalFee.Visible = true;
            this.colTotalFee.VisibleIndex = 15;
            // 
            // colBoardBlockType
            // 
            this.colBoardBlockType.Caption = "业务类型";
            this.colBoardBlockType.FieldName = "BoardBlockType";
            this.colBoardBlockType.IsCustomImageColumn = false;
            this.colBoardBlockType.Name = "colBoardBlockType";
            this.colBoardBlockType.OptionsColumn.AllowEdit = false;
            this.colBoardBlockType.Visible = true;
            this.colBoardBlockType.VisibleIndex = 16;
            // 
            // context
            // 
            this.context.DropShadowEnabled = false;
            this.context.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.context.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRightQuery,
            this.btnReset});
            this.context.Name = "context";
            this.context.Size = new System.Drawing.Size(125, 48);
            // 
            // btnRightQuery
            // 
            this.btnRightQuery.Name = "btnRightQuery";
            this.btnRightQuery.Size = new System.Drawing.Size(124, 22);
            this.btnRightQuery.Text = "查询";
            this.btnRightQuery.Click += new System.EventHandler(this.btnRightQuery_Click);
            // 
            // btnReset
            // 
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(124, 22);
            this.btnReset.Text = "重新载入";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // oPanel1
            // 
            this.oPanel1.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.Main_Bottom;
            this.oPanel1.Controls.Add(this.pageControl1);
            this.oPanel1.Controls.Add(this.oPanel2);
            this.oPanel1.Controls.Add(this.oSeparateLabel2);
            this.oPanel1.Controls.Add(this.rbtNone);
            this.oPanel1.Controls.Add(this.rbtFundIdAndReportCodeAndEntrustDirect);
            this.oPanel1.Controls.Add(this.rbtReportCodeAndEntrustDirect);
            this.oPanel1.Controls.Add(this.rbtEntrustBatchNo);
            this.oPanel1.Controls.Add(this.rbtEntrustSerialNo);
            this.oPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.oPanel1.Location = new System.Drawing.Point(0, 387);
            this.oPanel1.Name = "oPanel1";
            this.oPanel1.Size = new System.Drawing.Size(899, 35);
            this.oPanel1.TabIndex = 1;
            // 
            // pageControl1
            // 
            this.pageControl1.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.BackColor_Bottom;
            this.pageControl1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pageControl1.Location = new System.Drawing.Point(854, 0);
            this.pageControl1.Name = "pageControl1";
            this.pageControl1.PageCount = null;
            this.pageControl1.PageCurrent = null;
            this.pageControl1.Size = new System.Drawing.Size(232, 35);
            this.pageControl1.TabIndex = 10;
            this.pageControl1.Visible = false;
            // 
            // oPanel2
            // 
            this.oPanel2.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.Main_Bottom;
            this.oPanel2.Controls.Add(this.rbtAll);
            this.oPanel2.Controls.Add(this.rbtAllAlgo);
            this.oPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.oPanel2.Location = new System.Drawing.Point(661, 0);
            this.oPanel2.Name = "oPanel2";
            this.oPanel2.Size = new System.Drawing.Size(193, 35);
            this.oPanel2.TabIndex = 11;
            // 
            // rbtAll
            // 
            this.rbtAll.AutoSize = false;
            this.rbtAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.rbtAll.BackColorStyle = BRITEREX.BaseControlWF.RadioBtnStyleEnum.Main_Form;
            this.rbtAll.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbtAll.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rbtAll.Location = new System.Drawing.Point(128, 0);
            this.rbtAll.Margin = new System.Windows.Forms.Padding(10, 3, 20, 3);
            this.rbtAll.Name = "rbtAll";
            this.rbtAll.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtAll.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.Money;
            this.rbtAll.Size = new System.Drawing.Size(61, 35);
            this.rbtAll.TabIndex = 11;
            this.rbtAll.Text = "全部";
            this.rbtAll.UseVisualStyleBackColor = false;
            this.rbtAll.Visible = false;
            // 
            // rbtAllAlgo
            // 
            this.rbtAllAlgo.AutoSize = false;
            this.rbtAllAlgo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.rbtAllAlgo.BackColorStyle = BRITEREX.BaseControlWF.RadioBtnStyleEnum.Main_Form;
            this.rbtAllAlgo.Checked = true;
            this.rbtAllAlgo.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbtAllAlgo.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rbtAllAlgo.Location = new System.Drawing.Point(0, 0);
            this.rbtAllAlgo.Margin = new System.Windows.Forms.Padding(10, 3, 20, 3);
            this.rbtAllAlgo.Name = "rbtAllAlgo";
            this.rbtAllAlgo.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtAllAlgo.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.Money;
            this.rbtAllAlgo.Size = new System.Drawing.Size(128, 35);
            this.rbtAllAlgo.TabIndex = 10;
            this.rbtAllAlgo.TabStop = true;
            this.rbtAllAlgo.Text = "全部(含算法单)";
            this.rbtAllAlgo.UseVisualStyleBackColor = false;
            this.rbtAllAlgo.Visible = false;
            // 
            // oSeparateLabel2
            // 
            this.oSeparateLabel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.oSeparateLabel2.Location = new System.Drawing.Point(660, 0);
            this.oSeparateLabel2.Name = "oSeparateLabel2";
            this.oSeparateLabel2.SeparateDirection = BRITEREX.BaseControlWF.SeparateDirection.Vertical;
            this.oSeparateLabel2.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.Blue;
            this.oSeparateLabel2.Size = new System.Drawing.Size(1, 35);
            this.oSeparateLabel2.TabIndex = 30;
            this.oSeparateLabel2.UseBorderColorStyle = true;
            this.oSeparateLabel2.Visible = false;
            // 
            // rbtNone
            // 
            this.rbtNone.AutoSize = false;
            this.rbtNone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.rbtNone.BackColorStyle = BRITEREX.BaseControlWF.RadioBtnStyleEnum.Main_Form;
            this.rbtNone.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbtNone.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rbtNone.Location = new System.Drawing.Point(580, 0);
            this.rbtNone.Margin = new System.Windows.Forms.Padding(10, 3, 20, 3);
            this.rbtNone.Name = "rbtNone";
            this.rbtNone.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtNone.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.Money;
            this.rbtNone.Size = new System.Drawing.Size(80, 35);
            this.rbtNone.TabIndex = 9;
            this.rbtNone.Text = "全部";
            this.rbtNone.UseVisualStyleBackColor = false;
            // 
            // rbtFundIdAndReportCodeAndEntrustDirect
            // 
            this.rbtFundIdAndReportCodeAndEntrustDirect.AutoSize = false;
            this.rbtFundIdAndReportCodeAndEntrustDirect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.rbtFundIdAndReportCodeAndEntrustDirect.BackColorStyle = BRITEREX.BaseControlWF.RadioBtnStyleEnum.Main_Form;
            this.rbtFundIdAndReportCodeAndEntrustDirect.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbtFundIdAndReportCodeAndEntrustDirect.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rbtFundIdAndReportCodeAndEntrustDirect.Location = new System.Drawing.Point(400, 0);
            this.rbtFundIdAndReportCodeAndEntrustDirect.Margin = new System.Windows.Forms.Padding(10, 3, 20, 3);
            this.rbtFundIdAndReportCodeAndEntrustDirect.Name = "rbtFundIdAndReportCodeAndEntrustDirect";
            this.rbtFundIdAndReportCodeAndEntrustDirect.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtFundIdAndReportCodeAndEntrustDirect.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.Money;
            this.rbtFundIdAndReportCodeAndEntrustDirect.Size = new System.Drawing.Size(180, 35);
            this.rbtFundIdAndReportCodeAndEntrustDirect.TabIndex = 8;
            this.rbtFundIdAndReportCodeAndEntrustDirect.Text = "按证券代码和委托方向";
            this.rbtFundIdAndReportCodeAndEntrustDirect.UseVisualStyleBackColor = false;
            // 
            // rbtReportCodeAndEntrustDirect
            // 
            this.rbtReportCodeAndEntrustDirect.AutoSize = false;
            this.rbtReportCodeAndEntrustDirect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.rbtReportCodeAndEntrustDirect.BackColorStyle = BRITEREX.BaseControlWF.RadioBtnStyleEnum.Main_Form;
            this.rbtReportCodeAndEntrustDirect.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbtReportCodeAndEntrustDirect.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rbtReportCodeAndEntrustDirect.Location = new System.Drawing.Point(260, 0);
            this.rbtReportCodeAndEntrustDirect.Margin = new System.Windows.Forms.Padding(10, 3, 20, 3);
            this.rbtReportCodeAndEntrustDirect.Name = "rbtReportCodeAndEntrustDirect";
            this.rbtReportCodeAndEntrustDirect.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtReportCodeAndEntrustDirect.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.Money;
            this.rbtReportCodeAndEntrustDirect.Size = new System.Drawing.Size(140, 35);
            this.rbtReportCodeAndEntrustDirect.TabIndex = 7;
            this.rbtReportCodeAndEntrustDirect.Text = "按证券代码和委托方向";
            this.rbtReportCodeAndEntrustDirect.UseVisualStyleBackColor = false;
            // 
            // rbtEntrustBatchNo
            // 
            this.rbtEntrustBatchNo.AutoSize = false;
            this.rbtEntrustBatchNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.rbtEntrustBatchNo.BackColorStyle = BRITEREX.BaseControlWF.RadioBtnStyleEnum.Main_Form;
            this.rbtEntrustBatchNo.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbtEntrustBatchNo.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rbtEntrustBatchNo.Location = new System.Drawing.Point(130, 0);
            this.rbtEntrustBatchNo.Margin = new System.Windows.Forms.Padding(10, 3, 20, 3);
            this.rbtEntrustBatchNo.Name = "rbtEntrustBatchNo";
            this.rbtEntrustBatchNo.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtEntrustBatchNo.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.Money;
            this.rbtEntrustBatchNo.Size = new System.Drawing.Size(130, 35);
            this.rbtEntrustBatchNo.TabIndex = 6;
            this.rbtEntrustBatchNo.Text = "按委托批号汇总";
            this.rbtEntrustBatchNo.UseVisualStyleBackColor = false;
            // 
            // rbtEntrustSerialNo
            // 
            this.rbtEntrustSerialNo.AutoSize = false;
            this.rbtEntrustSerialNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.rbtEntrustSerialNo.BackColorStyle = BRITEREX.BaseControlWF.RadioBtnStyleEnum.Main_Form;
            this.rbtEntrustSerialNo.Checked = true;
            this.rbtEntrustSerialNo.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbtEntrustSerialNo.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rbtEntrustSerialNo.Location = new System.Drawing.Point(0, 0);
            this.rbtEntrustSerialNo.Margin = new System.Windows.Forms.Padding(10, 3, 20, 3);
            this.rbtEntrustSerialNo.Name = "rbtEntrustSerialNo";
            this.rbtEntrustSerialNo.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtEntrustSerialNo.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.Money;
            this.rbtEntrustSerialNo.Size = new System.Drawing.Size(130, 35);
            this.rbtEntrustSerialNo.TabIndex = 5;
            this.rbtEntrustSerialNo.TabStop = true;
            this.rbtEntrustSerialNo.Text = "按委托编号汇总";
            this.rbtEntrustSerialNo.UseVisualStyleBackColor = false;
            // 
            // oSeparateLabel1
            // 
            this.oSeparateLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.oSeparateLabel1.Location = new System.Drawing.Point(0, 386);
            this.oSeparateLabel1.Name = "oSeparateLabel1";
            this.oSeparateLabel1.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.Blue;
            this.oSeparateLabel1.Size = new System.Drawing.Size(899, 1);
            this.oSeparateLabel1.TabIndex = 29;
            this.oSeparateLabel1.UseBorderColorStyle = true;
            // 
            // AllDealTreePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.oSeparateLabel1);
            this.Controls.Add(this.tlsEntrust);
            this.Controls.Add(this.oPanel1);
            this.Name = "AllDealTreePanel";
            this.Size = new System.Drawing.Size(899, 422);
            ((System.ComponentModel.ISupportInitialize)(this.tlsEntrust)).EndInit();
            this.context.ResumeLayout(false);
            this.oPanel1.ResumeLayout(false);
            this.oPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The tree list is keyed by RealDealSerialNo with ParentRealDealSerialNo as its parent
        /// field. These two fields link each group row to its detail rows.
        /// </summary>
        private BRITEREX.BizControlWF.GridControls.OTreeList tlsEntrust;
        private BRITEREX.BaseControlWF.OPanel oPanel1;
        /// <summary>
        /// The right-click menu on the grid. It holds the query item, which opens the dialog, and
        /// the reload item, which clears the query fields.
        /// </summary>
        private BRITEREX.BaseControlWF.OContextMenuStrip context;
        private System.Windows.Forms.ToolStripMenuItem btnRightQuery;
        private System.Windows.Forms.ToolStripMenuItem btnReset;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colDealNo;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colDealTime;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colStockCode;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colStockName;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colEntrustDirection;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colDealPrice;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colDealNum;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colDealBalance;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colEntrustNo;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colEntrustBatchNo;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colInsID;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colFundName;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colAssetName;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colCombiName;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colMarketName;
        /// <summary>
        /// This radio starts checked in the designer. Load then applies the saved mode over it
        /// before the summary handlers are attached.
        /// </summary>
        private BRITEREX.BaseControlWF.ORadioButton rbtEntrustSerialNo;
        private BRITEREX.BaseControlWF.ORadioButton rbtNone;
        private BRITEREX.BaseControlWF.ORadioButton rbtFundIdAndReportCodeAndEntrustDirect;
        private BRITEREX.BaseControlWF.ORadioButton rbtReportCodeAndEntrustDirect;
        private BRITEREX.BaseControlWF.ORadioButton rbtEntrustBatchNo;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabel1;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colTotalFee;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colBoardBlockType;
        private BRITEREX.EquityCommon.PageControl pageControl1;
        private BRITEREX.BaseControlWF.OPanel oPanel2;
        private BRITEREX.BaseControlWF.ORadioButton rbtAllAlgo;
        /// <summary>
        /// This radio is created hidden, like rbtAllAlgo. Once Load has attached handlers, changing
        /// either one raises rbtAll_CheckedChanged.
        /// </summary>
        private BRITEREX.BaseControlWF.ORadioButton rbtAll;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabel2;

        #endregion
        #endregion
    }
}

/*
 * Shows realtime deal records from the client SpotRealdeal cache in a tree list. Each cached deal
 * goes through DealCacheFilter, which applies permissions, menu and interface type, instruction,
 * strategy, query-dialog and order-panel filters, and is then labelled by GroupEvent under the
 * summary mode picked with the bottom radio buttons. The constructor creates the presenter and
 * registers RefreshPageView with the auto-run service. Load restores the saved sum mode and algo
 * flag, then wires the radio and pager handlers. The first GetCacheView or EntrustDataSource call
 * builds the single EquityCacheTreeController; later calls only re-read the cache. Close persists
 * the settings under TreeListName + "param".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.Authority;
using BRITEREX.BaseControlWF;
using BRITEREX.QuotationService;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using System.ComponentModel;
using BRITEREX.GlobalContext;
using BRITEREX.Cache.EquityCache;
using DevExpress.XtraTreeList.Nodes;
using BRITEREX.TaskWF;
using BRITEREX.ThemeWF.Skin;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 成交信息
    /// </summary>
    [ToolboxItem(true)]
    [DesignTimeVisible(true)]
    public partial class DealTreePanel : OUserControl, ISpotDealPanelView
    {
        #region 属性

        /// <summary>
        /// Category name shared by the designer attributes below, so these extension properties
        /// appear under one group in the property grid.
        /// </summary>
        private const string CNS_COMMON_CATEGORY_PROPERTY = "业务控件扩展属性"; //通用扩展属性分类

        /// <summary>
        /// Created only at runtime in the constructor, so it stays null in design mode. RefreshData
        /// asks it to reload from the server, and it reports back through the explicit
        /// ISpotDealPanelView members.
        /// </summary>
        private ISpotDealPresenter _dealPresenter;

        /// <summary>
        /// 缓存数据管理器
        /// </summary>
        private EquityCacheTreeController<IDealViewEntity, DealViewEntity, DealGroupViewEntity, ISpotRealdealCache> _entrustCacheView;

        /// <summary>
        /// Starts with defaults but is replaced in Load by the copy read under TreeListName +
        /// "param". rbt_CheckedChanged, chkAlgo_CheckedChanged and RefreshData update SumMode and
        /// AllAlgo, and Close writes it back under the same key.
        /// </summary>
        private DealTreeParamConfig _param = new DealTreeParamConfig();

        // 当前初始化的皮肤名称（区分日夜间模式）
        private BRITEREX.ThemeWF.Skin.SkinNameEnum SkinName;

        /// <summary>
        /// Backs ShowAlgorDeal; the checkbox's visibility is driven by isShowChkAlgo in Load, not
        /// by this flag.
        /// </summary>
        private bool showAlgorDealCheckbox = false;

        public bool ShowAlgorDeal
        {
            get { return showAlgorDealCheckbox; }
            set { showAlgorDealCheckbox = value; }
        }

        #region 控件属性参数

        /// <summary>
        /// Obtained from GContext in the constructor and used once to register RefreshPageView as a
        /// recurring handler that keeps the pager in step with the controller.
        /// </summary>
        private BRITEREX.TaskWF.IAutoRunHandlerService localAutoRun;  //定时器

        /// <summary>
        /// DealCacheFilter tests this with string Contains on the raw text, not by splitting on
        /// commas; empty or whitespace means no market-list filter.
        /// </summary>
        private string _marketNoList = string.Empty;
        /// <summary>
        /// 获取或设置委托面板的市场编号，多个市场编号以逗号隔开，如1,2表示上交所和深交所
        /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY), Description("获取或设置委托面板的市场编号，多个市场编号以逗号隔开，如1,2表示上交所和深交所")]
        public string MarketNoList
        {
            get { return _marketNoList; }
            set { _marketNoList = value; }
        }

        private string _menuIdList = string.Empty;
        /// <summary>
        /// 加载数据过滤菜单编号
        /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY), Description("获取或设置加载数据过滤 菜单编号"), DefaultValue("")]
        public string MenuIdList
        {
            get { return _menuIdList; }
            set
            {
                // The raw value is stored first; for non-fix-order panels the check below may
                // extend it.
                _menuIdList = value;
                // isFixOrder is read at assignment time, so IsFixOrder must already be set before
                // MenuIdList for the exemption to apply.
                if (!isFixOrder)
                {
                    // Appends "73" unless a comma-split entry already equals it, so "1,2" becomes
                    // "1,2,73" while "73,5" is kept as is; an empty value becomes ",73".
                    if (!_menuIdList.Split(',').Contains("73"))
                    {
                        _menuIdList += ",73";
                    }
                }
            }
        }

        private string _sockTypeList = string.Empty;
        /// <summary>
        /// 获取或设置委托面板的类型编号，多个市场编号以逗号隔开，如1,2表示上交所和深交所
        /// </summary>
        [Description("获取或设置委托面板的类型编号，多个市场编号以逗号隔开，如1,2表示上交所和深交所")]
        [Category(CNS_COMMON_CATEGORY_PROPERTY)]
        public string SockTypeList
        {
            get { return _sockTypeList; }
            set { _sockTypeList = value; }
        }

        private bool showrbtEntrustBatchNo = true;

        /// <summary>
        /// TreeListName名称，必须全局唯一。命名规则：模块名_表格名，不能出现文件名不支持的字符。如期货自由交易下的合约行情，命名为：FutureTrade_ContractQuote
        /// </summary>
        [Description(" TreeListName名称，必须全局唯一。命名规则：模块名_表格名，不能出现文件名不支持的字符。如期货自由交易下的合约行情，命名为：FutureTrade_ContractQuote")]
        public string TreeListName
        {
            get
            {
                // Pass-through to the tree list; the same name also forms the key under which Load
                // reads and Close saves _param, so renaming after Load changes where settings are
                // written.
                return tlsEntrust.TreeListName;
            }
            set
            {
                // Assigns only on a real change, so re-setting the same name does not touch the
                // tree list.
                if (tlsEntrust.TreeListName != value)
                {
                    tlsEntrust.TreeListName = value;
                }
            }
        }

        /// <summary>
        /// 是否显示按照委托批号汇总
        /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY), Description("是否显示汇总面板-按委托批号汇总"), Browsable(true)]
        public bool ShowrbtEntrustBatchNo
        {
            get
            {
                return showrbtEntrustBatchNo;
            }
            set
            {
                // The flag is stored and the batch-number radio button is shown or hidden
                // immediately.
                showrbtEntrustBatchNo = value;
                rbtEntrustBatchNo.Visible = showrbtEntrustBatchNo;
            }
        }

        private bool commonShowPanelSum = true;
        /// <summary>
        /// 是否绘制合计面板
        /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY), Description("是否显示汇总面板"), Browsable(true)]
        public bool CommonShowPnlSum
        {
            get
            {
                return commonShowPanelSum;
            }
            set
            {
                // Hides or shows the whole bottom strip (summary radios, algo checkbox, pager)
                // together with its separator line.
                commonShowPanelSum = value;
                oPanel1.Visible = commonShowPanelSum;
                oSeparateLabel1.Visible = commonShowPanelSum;
            }
        }

        private bool _isDrawHeaderLine;

        /// <summary>
        /// 是否绘制表格头部横线
        /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY), Description("是否绘制表格头部横线")]
        public bool IsDrawHeaderLine
        {
            get { return _isDrawHeaderLine; }
            set { _isDrawHeaderLine = value; }
        }

        private bool _isDrawHeaderLine2;

        /// <summary>
        /// 是否绘制表格头部两边渐变线条
        /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY), Description("是否绘制表格头部两边渐变线条")]
        public bool IsDrawHeaderLine2
        {
            get { return _isDrawHeaderLine2; }
            set { _isDrawHeaderLine2 = value; }
        }

        [Description("是否是投资建议")]
        private bool isAdvice;

        /// <summary>
        /// 是否是投资建议(参考投资建议面板)
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool IsAdvice
        {
            get { return isAdvice; }
            set { isAdvice = value; }
        }

        [Description("是否是订单交易")]
        private bool isFixOrder;

        /// <summary>
        /// 是否交易已下达的订单-通过订单下达交易客户端
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool IsFixOrder
        {
            get { return isFixOrder; }
            set { isFixOrder = value; }
        }

        [Description("是否是投资决策")]
        private bool isAdviceDecide;

        /// <summary>
        /// 是否是投资决策(参考投资决策面板)
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        public bool IsAdviceDecide
        {
            get { return isAdviceDecide; }
            set { isAdviceDecide = value; }
        }

        [Description("是否显示指令序号字段")]
        private bool isShowInsNo = true;

        /// <summary>
        /// 显示列表中的指令序号列
        /// </summary>
        public bool IsShowInsNo
        {
            get { return isShowInsNo; }
            set
            {
                isShowInsNo = value;
                // Skipped in design mode; the column is looked up by field name and the lookup
                // tolerates a missing column.
                if (!FormHelper.IsDesignMode() && tlsEntrust.Columns["InsID"] != null)
                {
                    tlsEntrust.Columns["InsID"].Visible = isShowInsNo;
                }
            }
        }

        [Description("是否显示委托批号字段")]
        private bool isShowEntrustBatchNo = true;

        /// <summary>
        /// 显示列表中的委托批号列
        /// </summary>
        public bool IsShowEntrustBatchNo
        {
            get { return isShowEntrustBatchNo; }
            set
            {
                isShowEntrustBatchNo = value;
                // Same pattern as IsShowInsNo, applied to the EntrustBatchNo column.
                if (!FormHelper.IsDesignMode() && tlsEntrust.Columns["EntrustBatchNo"] != null)
                {
                    tlsEntrust.Columns["EntrustBatchNo"].Visible = isShowEntrustBatchNo;
                }
            }
        }
        /// <summary>
        /// 显示包含带指令序号的数据
        /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY), Description("是否显示包含带指令序号的数据"), DefaultValue(ShowIns.HideInsData)]
        public ShowIns ShowInsType
        {
            get
            {
                return showIns;
            }
            set
            {
                showIns = value;
            }
        }

        /// <summary>
        /// Backs ShowInsType; only the property reads and writes it here.
        /// </summary>
        private ShowIns showIns = ShowIns.HideInsData;

        /// <summary>
        /// 显示包含带策略序号的数据
        /// </summary>
        [Description("是否显示包含带策略序号的数据"), DefaultValue(ShowScheme.HideSchemeData), Category(CNS_COMMON_CATEGORY_PROPERTY)]
        public ShowScheme ShowSchemeType
        {
            get { return showScheme; }
            set { showScheme = value; }
        }
        private ShowScheme showScheme = ShowScheme.HideSchemeData;

        /// <summary>
        /// Read by DealCacheFilter: NonInsOnly keeps deals with InsId 0, InsOnly keeps deals with a
        /// non-zero InsId, Ignore keeps both.
        /// </summary>
        private InsFilter _insFilter = InsFilter.Ignore;
        /// <summary>
        /// 指令过滤方式
        /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY), Description("指令过滤方式：不过滤，仅显示有指令的委托，仅显示无指令的委托")]
        public InsFilter InsFilter
        {
            get { return _insFilter; }
            set { _insFilter = value; }
        }

        /// <summary>
        /// Only consulted when the algo checkbox is not in use (IsShowChkAlgo false or checkbox
        /// hidden); otherwise the checkbox decides.
        /// </summary>
        private StrategyFilter _strategyFilter = StrategyFilter.Ignore;
        /// <summary>
        /// 策略过滤方式
        /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY), Description("策略过滤方式：不过滤，仅显示策略下达的委托，仅显示非策略下达的委托")]
        public StrategyFilter StrategyFilter
        {
            get { return _strategyFilter; }
            set { _strategyFilter = value; }
        }

        /// <summary>
        /// Values of 0 or below mean no asset filter; only a positive id restricts deals to that
        /// asset.
        /// </summary>
        private int filterByAsset = -1;

        /// <summary>
         /// 通过单元进行过滤
         /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY), Description("按照下单板所选的单元进行过滤")]
        public int FilterByAsset
        {
            get { return filterByAsset; }
            set { filterByAsset = value; }
        }

        /// <summary>
        /// Same convention as filterByAsset, compared with the deal's CombiId.
        /// </summary>
        private int filterByCombi = -1;

        /// <summary>
        /// 通过组合进行过滤
        /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY), Description("按照下单板所选的组合进行过滤")]
        public int FilterByCombi
        {
            get { return filterByCombi; }
            set { filterByCombi = value; }
        }

        /// <summary>
        /// When non-empty, a deal must match an entry by FundId plus either CombiId or AssetId,
        /// chosen by the session's CombiEnable flag.
        /// </summary>
        private List<FundAssetEntity> _filterFundAssetIdList = new List<FundAssetEntity>();

        /// <summary>
        /// 按照投资组（基金-组合）-集中模式
        /// </summary>
        [Category(CNS_COMMON_CATEGORY_PROPERTY), Description("按照下单板所选的投资组进行过滤")]
        public List<FundAssetEntity> FilterFundAssetIdList
        {
            get { return _filterFundAssetIdList; }
            set { _filterFundAssetIdList = value; }
        }

        /// <summary>
        /// Zero disables the single-instruction filter; any other value keeps only deals with that
        /// InsId.
        /// </summary>
        private int _insId;
        public int InsId
        {
            get { return _insId; }
            set { _insId = value; }
        }

        /// <summary>
        /// 指令编号列表
        /// </summary>
        [DefaultValue(null)]
        public List<int> InsIdList
        {
            get { return _insIdList; }
            set { _insIdList = value; }
        }

        /// <summary>
        /// 策略编码
        /// </summary>
        private string _shcemeCode = string.Empty;

        /// <summary>
        /// 策略编码
        /// </summary>
        public string ShcemeCode
        {
            get { return _shcemeCode; }
            set { _shcemeCode = value; }
        }

        /// <summary>
        /// 报送代码
        /// </summary>
        private string _reportCode = string.Empty;

        /// <summary>
        /// 报送代码
        /// </summary>
        public string ReportCode
        {
            get { return _reportCode; }
            set { _reportCode = value; }
        }

        /// <summary>
        /// 市场编号
        /// </summary>
        private int _marketNo = 0;

        /// <summary>
        /// 市场编号
        /// </summary>
        public int MarketNo
        {
            get { return _marketNo; }
            set { _marketNo = value; }
        }

        /// <summary>
        /// 买卖方向列表
        /// </summary>
        private string _entrustDirect = string.Empty;

        /// <summary>
        /// 买卖方向列表
        /// </summary>
        public string EntrustDirect
        {
            get { return _entrustDirect; }
            set { _entrustDirect = value; }
        }

        /// <summary>
        /// 状态--暂时没用
        /// </summary>
        private string _status = string.Empty;

        /// <summary>
        /// 状态--暂时没用
        /// </summary>
        public string Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// Also the key of the predicate and group dictionaries passed to the controller on its
        /// first build, and compared against DataMatchType when the radio selection changes.
        /// </summary>
        private EntrustSumMode _sumMode = EntrustSumMode.None;

        /// <summary>
        /// 汇总方式
        /// </summary>
        public EntrustSumMode SumMode
        {
            get { return _sumMode; }
            set { _sumMode = value; }
        }


        /// <summary>
        /// 委托状态
        /// </summary>
        private EntustStatusFilter _statusFilter;

        /// <summary>
        /// 委托状态
        /// </summary>
        public EntustStatusFilter StatusFilter
        {
            get { return _statusFilter; }
            set { _statusFilter = value; }
        }

        /// <summary>
        /// Applied in Load to chkAlgo.Visible; when false the checkbox is also forced unchecked and
        /// DealCacheFilter falls back to StrategyFilter.
        /// </summary>
        private bool isShowChkAlgo = true;

        /// <summary>
        /// 是否显示算法过滤
        /// </summary>
        [Description("是否显示算法过滤"), Browsable(true), DefaultValue(true)]
        public bool IsShowChkAlgo
        {
            get { return isShowChkAlgo; }
            set { isShowChkAlgo = value; }
        }
        #endregion
        #region 新赋值

        /// <summary>
        /// 指令编号列表
        /// </summary>
        private List<int> _insIdList;

        #endregion

        #endregion


        /// <summary>
        /// 构造
        /// </summary>
        public DealTreePanel()
        {
            // Presenter and skin state are set up only at runtime so the designer can host the
            // control without business services.
            if (!FormHelper.IsDesignMode())
            {
                // Remembers the skin in force at creation so OnVisibleChanged can tell whether it
                // changed while the panel was hidden.
                SkinName = OSkinManager.SkinName;
                _dealPresenter = new SpotDealPresenter(this);			//只允许在运行的时候处理业务
            }
            // Controls must exist before the skin registration, column tweaks and handler wiring
            // that follow.
            InitializeComponent();
            //设计时，不组织自动加载和样式初始化
            if (FormHelper.IsDesignMode())
            {
                return;
            }
            SkinRegisterControl.Instance.Register(this);		//皮肤控制注册
            if (tlsEntrust.Columns["BoardBlockType"] != null)
            {
                // The board type column starts hidden; callers can show it later through the
                // column collection.
                tlsEntrust.Columns["BoardBlockType"].Visible = false;       //成交板块类型列，默认隐藏
            }
            // Loading of saved settings is deferred to Load so that TreeListName, which keys the
            // settings, has been set by then.
            Load += DealTreePanel_Load;
            //为缓存列表注册定时器
            localAutoRun = GContext.Get<IAutoRunHandlerService>();
            // The handler is registered with the value true and 500, and runs RefreshPageView for
            // the life of the service registration.
            localAutoRun.RegisterHandler(new AutoRunHandler(this.RefreshPageView, true, 500));
        }
    
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // Skin changes are applied lazily: only when the panel becomes visible and the global
            // skin differs from the remembered one.
            if (Visible && SkinName != OSkinManager.SkinName)       //若可见状态改变，判断皮肤是否变化
            {
                ChangeSkin();
                SkinName = OSkinManager.SkinName;
            }
        }
        /// <summary>
        /// 修改皮肤
        /// </summary>
        public void ChangeSkin()
        {
            SkinRegisterControl.ChangeSkin(this);
        }


        /// <summary>
        /// 获取数据列明方法
        /// </summary>
        public void GetColumsName()
        {
            // Binding an empty DetailEntity list before the controller exists gives the tree list
            // a data source so its columns can be read.
            if (_entrustCacheView == null)
            {
                tlsEntrust.DataSource = new List<DetailEntity>();
            }
            if (tlsEntrust.Columns["InsID"] != null)
            {
                tlsEntrust.Columns["InsID"].Visible = isShowInsNo;
            }
        }

        private int increment;

        /// <summary>过滤缓存数据</summary>
        /// <param name="cache"></param>
        /// <returns></returns>
        private bool DealCacheFilter(ISpotRealdealCache cache)
        {
            //根据数据权限--单元-组合过滤
            //MOM管理软件再加一层，查询当前账户下的单元+组合权限
            if (CommFunc.OpenTradeCommonRights())
            {
                // When common trade rights are on, the asset plus combi permission check replaces
                // the operator check below.
                if (!CommFunc.IsAssetCombiRightAvailable(cache.AssetId, cache.CombiId))
                {
                    return false;
                }
            }
            else if (!isAdvice)//如果是投资建议则不需要过滤
            {
                // Otherwise, outside advice mode, only the logged-in operator's own deals pass.
                if (cache.OperatorNo != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
                {
                    return false;
                }
            }

            // MenuIdList lists allowed trade interface types as numeric strings; ToString("d")
            // below yields the enum's numeric form for comparison.
            List<string> menuIdLit = this.MenuIdList.Split(',').ToList();
            // Fix-order deals pass only when the FixOrder number is listed in MenuIdList.
            if (!menuIdLit.Contains(TradeInterfaceType.FixOrder.ToString("d")) && cache.TradeInterfaceType == (Int16)TradeInterfaceType.FixOrder)
            {
                return false;
            }
            if (cache.TradeInterfaceType == (Int16)TradeInterfaceType.FixOrder)
            {
                // In advice mode, fix-order deals are limited to funds whose FundManageType is
                // '0'.
                if (isAdvice && GContext.Get<BRITEREX.Cache.IClientCacheReader>().Fund.GetPK(cache.FundId, false).FundManageType != '0')
                {
                    return false;
                }
                // Fix-order deals with the Hedging2 direction are never shown.
                if (cache.EntrustDirection == (short)EntrustDirectionEnumMixed.Hedging2)
                {
                    return false;
                }

            }
            else
            {
                // Every other interface type must appear in MenuIdList by its numeric value, so an
                // empty MenuIdList hides them all.
                List<string> menuIdList = this.MenuIdList.Split(',').ToList();
                if (!menuIdList.Contains(cache.TradeInterfaceType.ToString()))
                {
                    return false;
                }
            }

            //限定在一个指令的范围
            if (this.MenuIdList.Split(',').Contains(TradeInterfaceType.AlgoIns.ToString("d")) || this.MenuIdList.Split(',').Contains(TradeInterfaceType.AdviseHoldIns.ToString("d")))
            {
                // Panels listing AlgoIns or AdviseHoldIns show nothing until an instruction list
                // has been supplied, for example by AsynInitInsDeal.
                if (_insIdList == null || _insIdList.Count == 0)
                {
                    return false;
                }
            }

            if (this.InsFilter == InsFilter.NonInsOnly && cache.InsId != 0)
            {
                return false;
            }
            if (this.InsFilter == InsFilter.InsOnly && cache.InsId == 0)
            {
                return false;
            }
            // A non-zero single InsId and a non-empty InsIdList both restrict results, so a deal
            // must satisfy both when both are set.
            if (this._insId != 0 && this._insId != cache.InsId)			//根据InsId进行数据过滤
            {
                return false;
            }
            if (_insIdList != null && _insIdList.Count != 0 && !_insIdList.Contains(cache.InsId))   //根据指令编号列表进行过滤
            {
                return false;
            }
            //策略下达类型选择逻辑重置 和交易数据定位一致
            if (this.isShowChkAlgo && this.chkAlgo.Visible)
            {
                if (!this.chkAlgo.Checked && !string.IsNullOrEmpty(cache.SchemeCode))
                {
                    return false;
                }
            }
            else
            {
                if (this.StrategyFilter == StrategyFilter.NonStrategyOnly && !string.IsNullOrWhiteSpace(cache.SchemeCode))
                {
                    // A scheme-coded deal survives NonStrategyOnly only if a SpotPre record exists
                    // for its scheme code; Convert.ToInt32 throws FormatException if the code is
                    // not numeric.
                    ISpotPreCache preCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotPre.GetPK(Convert.ToInt32(cache.SchemeCode), false);
                    if (preCache == null || preCache.IsNull())
                    {
                        return false;
                    }
                }
                // With StrategyOnly and no scheme code set on the panel, every trade is hidden.
                if (this.StrategyFilter == StrategyFilter.StrategyOnly && string.IsNullOrWhiteSpace(_shcemeCode))      					//	只显示算法下达的委托
                {
                    return false;
                }
                // StrategyOnly also drops deals without a scheme code, so only strategy deals
                // matching the panel's code remain.
                if (this.StrategyFilter == StrategyFilter.StrategyOnly && string.IsNullOrWhiteSpace(cache.SchemeCode))   //只显示算法下达的数据
                {
                    return false;
                }
            }
            // An empty panel scheme code disables this check; otherwise the codes must match
            // exactly.
            if (_shcemeCode != "" && _shcemeCode != cache.SchemeCode)           //根据策略编码进行过滤
            {
                return false;
            }

            // Set by the query dialog; null or empty disables the security-code filter.
            if (_reportCode != null && _reportCode != "" && _reportCode != cache.ReportCode)			//根据证券代码进行过滤
            {
                return false;
            }

            // Zero, the reset value, disables the single-market filter.
            if (_marketNo != 0 && _marketNo != cache.MarketNo)		//根据市场编号进行过滤
            {
                return false;
            }

            if (!string.IsNullOrWhiteSpace(_marketNoList))			//根据市场编号进行过滤
            {
                // Substring test on the raw list text, so the market number only needs to appear
                // somewhere in MarketNoList.
                if (!_marketNoList.Contains(cache.MarketNo.ToString()))
                {
                    return false;
                }
            }

            if (_entrustDirect != "")			//根据买卖方向进行过滤
            {
                // Wrapping both sides in commas gives an exact item match: with "1,2" the text
                // ",1,2," contains ",1," for direction 1 but not ",12," for direction 12.
                if (!("," + _entrustDirect + ",").Contains("," + cache.EntrustDirection.ToString() + ","))
                {
                    return false;
                }
            }
            // Advice mode adds fund, asset and advice-record checks; the deal's fund and asset
            // must both exist in the client cache.
            if (isAdvice == true)
            {
                //投资决策下面不显示投资建议
                if (isAdviceDecide && CommFunc.IsAdviceFund(cache.FundId))
                {
                    return false;
                }
                BRITEREX.Cache.IFundCache fundEntity = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Fund.GetPK(cache.FundId, false);
                if (fundEntity == null || fundEntity.IsNull())
                {
                    return false;
                }
                BRITEREX.Cache.IAssetCache assetEntity = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Asset.GetPK(cache.AssetId, false);
                if (assetEntity == null || assetEntity.IsNull())
                {
                    return false;
                }
                // Decision mode keeps manager-managed or MOM fund deals and drops MOM deals from
                // assets with AssetManageType '0'; plain advice mode keeps the opposite set.
                if (isAdviceDecide)
                {
                    //非管理人管理基金的数据，不显示
                    if (fundEntity.FundManageType == '0' && fundEntity.IsMomFund == '0') { return false; }
                    //上层MOM基金下 外部资产单元委托不显示
                    if (fundEntity.IsMomFund == '1' && assetEntity.AssetManageType == '0') { return false; }//外部资产单元委托数据不显示
                }
                else
                {
                    if (fundEntity.FundManageType != '0' && fundEntity.IsMomFund == '0') { return false; }
                    if (fundEntity.IsMomFund == '1' && assetEntity.AssetManageType != '0') { return false; }
                }

                // The advice record is located in one of three ways: by InsId when AdviseHoldIns
                // is listed, by SchemeSerialNo for a positive scheme code, otherwise by batch
                // serial number; in each case it must be directed to the current operator.
                if (_menuIdList.Split(',').ToList().Contains(TradeInterfaceType.AdviseHoldIns.ToString("d")))
                {
                    //投资建议 为指令下达给的是组合
                    IAdviseCacheTable adviceTable = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().Advise;
                    IAdviseCache adviceCache = adviceTable.Find(p => p.InsId == cache.InsId);
                    if (adviceCache == null || adviceCache.IsNull() || adviceCache.DirectOperator != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
                    {
                        return false;
                    }
                }
                else if (cache.SchemeCode.Trim() != "" && Convert.ToInt32(cache.SchemeCode) > 0)   //策略下达建议
                {
                    //策略下达建议 下达的是单元；schemecode采用批次号来定位
                    IAdviseCacheTable adviceTable = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().Advise;
                    IAdviseCache adviceCache = adviceTable.Find(p => p.SchemeSerialNo == Convert.ToInt32(cache.SchemeCode));
                    if (adviceCache == null || adviceCache.IsNull() || adviceCache.DirectOperator != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
                    {
                        return false;
                    }
                }
                else//普通人工委托建议下达给单元，没有指令；事务id采用批次号来定位
                {
                    IAdviseCacheTable adviceTable = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().Advise;
                    // The batch lookup also requires the advice's interface type to be in
                    // MenuIdList, unless MenuIdList is empty.
                    IAdviseCache adviceCache = adviceTable.Find(p => p.BatchSerialNo == cache.BatchSerialNo && (string.IsNullOrEmpty(_menuIdList) || _menuIdList.Split(',').Contains(p.TradeInterfaceType.ToString())));
                    if (adviceCache == null || adviceCache.IsNull() || adviceCache.DirectOperator != GContext.Get<IAppSession>().OperatorInfo.OperatorNo)
                    {
                        return false;
                    }
                }
            }


            //下单面板指定单元
            if (filterByAsset > 0)
            {
                if (filterByAsset != cache.AssetId)
                {
                    return false;
                }
            }

            //下单面板制定组合
            if (filterByCombi > 0)
            {
                if (filterByCombi != cache.CombiId)
                {
                    return false;
                }
            }

            //根据投资组

            if (_filterFundAssetIdList != null && _filterFundAssetIdList.Count > 0)
            {
                // CombiEnable decides whether entries are matched on fund plus combi or on fund
                // plus asset.
                if (GContext.Get<IAppSession>().OperatorInfo.CombiEnable)
                {
                    FundAssetEntity fundAssetEntity = _filterFundAssetIdList.Find(p => p.FundId == cache.FundId && p.ComboId == cache.CombiId);
                    if (fundAssetEntity == null)
                    {
                        return false;
                    }
                }
                else
                {
                    FundAssetEntity fundAssetEntity = _filterFundAssetIdList.Find(p => p.FundId == cache.FundId && p.AssetId == cache.AssetId);
                    if (fundAssetEntity == null)
                    {
                        return false;
                    }
                }

            }
            // Reached only when no check above rejected the deal.
            return true;
        }

        /// <summary>
        /// 执行到每1秒一次的时候，会自动调用此方法。
        /// </summary>
        [AutoRunGroup(AutoRunGroup.RefreshGroup)]
        public void RefreshView()
        {
            // Repaints the tree from its current data source without rebuilding the controller;
            // the presenter's RefreshViewNow also calls it.
            tlsEntrust.RefreshDataSource();
        }

        /// <summary>
        /// 重新加载缓存中的数据
        /// </summary>
        public void ReLoadDealCache()
        {
            // Same path as AsynInitAllDeal: the first call builds the controller, later calls
            // re-read the cache.
            GetCacheView();
        }


        /// <summary>
        /// 初始化缓存数据
        /// </summary>
        public void AsynInitAllDeal()
        {
            GetCacheView();
        }

        private void GetCacheView()
        {
            // The tree list's own filter panel is turned off whenever the data source is prepared.
            tlsEntrust.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
            EntrustDataSource();
        }

        /// <summary>
        /// 委托--定位指令
        /// </summary>
        public void AsynInitInsDeal(List<int> insNoList)
        {
            //针对定位的数据都进行刷新
            if (InsIdList == null)
            {
                // A null list is replaced with an empty one so the comparison below can run.
                InsIdList = new List<int>();
            }
            // A reload happens only when the set of ids differs: [1,2] against [2,1] is equal (all
            // contained, same count) and skipped, while [1,2] against [1,2,3] fails the count
            // check and reloads.
            if (!InsIdList.All(insNoList.Contains) || InsIdList.Count != insNoList.Count)
            {
                // Stores the caller's list itself, so DealCacheFilter sees any later changes the
                // caller makes to that list.
                InsIdList = insNoList;
                GetCacheView();
            }
        }

        /// <summary>
        /// 委托--定位策略
        /// </summary>
        /// <param name="schemeCode">策略编码</param>
        public void AsynInitStrategyDeal(string schemeCode)
        {
            // Reloads only when the scheme code actually changes, since each reload re-runs the
            // filter over the whole cache.
            if (ShcemeCode != schemeCode)
            {
                ShcemeCode = schemeCode;
                GetCacheView();
            }
        }



        /// <summary>
        /// 流加值
        /// </summary>
        /// <param name="loading"></param>
        private void DealCursor(bool loading)
        {
            // Wait cursor while the presenter is loading; BeginUpdate turns it on and EndUpdate or
            // OnError turn it off.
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
        /// 刷新数据
        /// </summary>
        public void RefreshData()
        {
            //数据的刷新
            _dealPresenter.AsyncReloadFromServer();
            // The server reload is only requested here; the cache re-read runs straight after with
            // whatever the cache holds at that moment.
            if (_entrustCacheView != null)
            {
                _entrustCacheView.RefreshFromCache();
            }
            else
            {
                EntrustDataSource();
            }
            // Keeps the saved algo flag in step with the checkbox.
            _param.AllAlgo = this.chkAlgo.Checked;
        }

        private void EntrustDataSource()
        {
            // The controller is created once; later calls only refresh it, so the filter and
            // grouping delegates captured here are reused.
            if (_entrustCacheView == null)
            {
                Dictionary<string, Predicate<ISpotRealdealCache>> dicPredicate = new Dictionary<string, Predicate<ISpotRealdealCache>>();
                // Both dictionaries hold one entry keyed by the current sum mode name; null cache
                // entries are rejected before DealCacheFilter runs.
                dicPredicate.Add(_sumMode.ToString(), paramIn => paramIn != null && DealCacheFilter(paramIn));
                Dictionary<string, Func<string, ISpotRealdealCache, string>> dicReadGroup = new Dictionary<string, Func<string, ISpotRealdealCache, string>>();
                dicReadGroup.Add(_sumMode.ToString(), new Func<string, ISpotRealdealCache, string>(GroupEvent));
                // Binds the tree list to the SpotRealdeal cache table with the predicate and
                // grouping function; the arguments null, 1000 and true are passed as given.
                _entrustCacheView = new EquityCacheTreeController<IDealViewEntity, DealViewEntity, DealGroupViewEntity, ISpotRealdealCache>(this.tlsEntrust, GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotRealdeal, dicPredicate, dicReadGroup, null, 1000, true);
                _entrustCacheView.InsertDataReverse = true;
                _entrustCacheView.FixSelectedRow = true;
                // Performs the first load through the filter, so every filter field must be set
                // before this point.
                _entrustCacheView.CacheViewLoad();
            }
            else
            {
                _entrustCacheView.RefreshFromCache();
            }
            // Re-applied after each data load so the instruction column keeps the IsShowInsNo
            // setting.
            if (tlsEntrust.Columns["InsID"] != null)
            {
                tlsEntrust.Columns["InsID"].Visible = IsShowInsNo;
            }
        }

        /// <summary>
        /// Builds the label text for a deal under the mode whose name is passed in; e.g. in
        /// EntrustSerialNo mode, entrust serial 1005 gives "委托编号:1005".
        /// </summary>
        public string GroupEvent(string groupType, ISpotRealdealCache cache)
        {
            if (groupType == EntrustSumMode.EntrustSerialNo.ToString())
            {
                return string.Format("委托编号:{0}", cache.EntrustSerialNo);
            }
            else if (groupType == EntrustSumMode.EntrustBatchNo.ToString())
            {
                return string.Format("委托批号:{0}", cache.BatchSerialNo);
            }
            else if (groupType == EntrustSumMode.StockAndEntrustDirection.ToString())
            {
                return string.Format("证券代码:{0}买卖方向:{1}", cache.ReportCode, cache.EntrustDirection.ToString());
            }
            else if (groupType == EntrustSumMode.FundIdAndReportCodeAndEntrustDirect.ToString())
            {
                return string.Format("基金代码:{0}证券代码:{1}买卖方向:{2}", cache.FundId, cache.ReportCode, cache.EntrustDirection.ToString());
            }
            else
            {
                // None and any unknown mode name fall back to the realdeal serial number.
                return string.Format("成交编号{0}", cache.RealdealSerialNo);
            }
        }

        /// <summary>
        /// 右键查询事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRightQuery_Click(object sender, EventArgs e)
        {
            // The dialog receives the panel's menu, market and stock-type lists before it is
            // shown.
            QueryDeal dealQuery = new QueryDeal();
            dealQuery.MenuIdList = this.MenuIdList;
            dealQuery.MarketNoList = this.MarketNoList;
            dealQuery.SockTypeList = this.SockTypeList;

            DialogResult dialogResult = dealQuery.ShowDialog(this.FindForm());

            // Only OK copies the dialog's code, market and direction into the filter fields; any
            // other result leaves the filters unchanged.
            if (dialogResult == DialogResult.OK)			//查询按钮
            {
                _reportCode = dealQuery.ReportCode;
                _marketNo = dealQuery.MarketNo;
                _entrustDirect = dealQuery.EntrustDirection;
                tlsEntrust.RefreshDataSource();
                // With the controller already built this re-reads the cache, so the new filter
                // values take effect.
                EntrustDataSource();
            }
            // Disposed on every dialog result.
            dealQuery.Dispose();
        }

        /// <summary>
        /// 右键重置事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Restores the three query filters to their "no filter" values (empty, empty, 0) and
            // then re-reads the cache.
            _reportCode = string.Empty;
            _entrustDirect = string.Empty;
            _marketNo = 0;
            tlsEntrust.RefreshDataSource();
            EntrustDataSource();
        }


        #region 与Presenter交互

        void ISpotDealPanelView.OnError(Exception exception)
        {
            // Callbacks may arrive after the control is closed, so each one first checks the
            // disposed state.
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }
            DealCursor(false);
            OMsgBoxUtility.ShowException(this.FindForm(), exception, true);
        }

        void ISpotDealPanelView.RefreshViewNow()
        {
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }
            this.RefreshView();		//这里是先View刷新，正常刷新流在RefreshData方法里刷新，有时差先后顺序
        }

        void ISpotDealPanelView.BeginUpdate()
        {
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }
            DealCursor(true);
        }

        void ISpotDealPanelView.EndUpdate()
        {
            if (this.Disposing || this.IsDisposed)
            {
                return;
            }
            // Marshals to the UI thread with BeginInvoke, which calls this same method again there
            // and then clears the wait cursor.
            if (this.InvokeRequired)
            {
                // 跨线程安全调用
                this.BeginInvoke(new Action(((ISpotDealPanelView)this).EndUpdate));
                return;
            }
            DealCursor(false);
        }

        #endregion

        //选择按钮事件
        private void rbt_CheckedChanged(object sender, EventArgs e)
        {
            // Changing the selection raises CheckedChanged on the old and the new button; the
            // chain picks whichever is checked, and the DataMatchType test below turns the repeat
            // call into a no-op.
            if (rbtEntrustSerialNo.Checked)
            {
                _sumMode = EntrustSumMode.EntrustSerialNo;
            }
            else if (rbtEntrustBatchNo.Checked)
            {
                _sumMode = EntrustSumMode.EntrustBatchNo;
            }
            else if (rbtReportCodeAndEntrustDirect.Checked)
            {
                _sumMode = EntrustSumMode.StockAndEntrustDirection;
            }
            else if (rbtFundIdAndReportCodeAndEntrustDirect.Checked)
            {
                _sumMode = EntrustSumMode.FundIdAndReportCodeAndEntrustDirect;
            }
            else if (rbtNone.Checked)
            {
                _sumMode = EntrustSumMode.None;
            }
            else
            {
                // Reached when no radio button is checked, leaving the mode and the controller
                // untouched.
                return;
            }

            // Stored so Close persists the latest mode.
            _param.SumMode = _sumMode;

            if (_entrustCacheView != null)
            {
                if (this._entrustCacheView.DataMatchType == _sumMode.ToString())			//汇总方式相同则不进行处理
                {
                    return;
                }
                _entrustCacheView.DataMatchType = _sumMode.ToString();
                // Switches the controller's match type and regroups with the same filter and label
                // function used at creation.
                _entrustCacheView.RefreshGroupViewNow(paramIn => paramIn != null && DealCacheFilter(paramIn), new Func<string, ISpotRealdealCache, string>(GroupEvent));
            }
            else
            {
                // Without a controller the first build uses the newly chosen mode as its key.
                EntrustDataSource();
            }
        }

        public void Close()
        {
            // Saves the current settings under the key built from TreeListName, the same key Load
            // reads.
            _param.Save(_param, TreeListName + "param");
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DealTreePanel_Load(object sender, EventArgs e)
        {
            if (FormHelper.IsDesignMode())
            {
                return;
            }
            // TreeListName must be set by now, since it forms the read key.
            _param = _param.Read(TreeListName + "param");
            this.chkAlgo.Checked = _param.AllAlgo;
            this.chkAlgo.Visible = isShowChkAlgo;
            // A hidden checkbox is forced unchecked.
            if (!this.chkAlgo.Visible)
            {
                this.chkAlgo.Checked = false;
            }
            // The saved mode is applied before the radio handlers are attached below, so restoring
            // it triggers no regroup.
            Setrbt(_param.SumMode);
            this.rbtNone.CheckedChanged += new System.EventHandler(this.rbt_CheckedChanged);
            this.rbtFundIdAndReportCodeAndEntrustDirect.CheckedChanged += new System.EventHandler(this.rbt_CheckedChanged);
            this.rbtReportCodeAndEntrustDirect.CheckedChanged += new System.EventHandler(this.rbt_CheckedChanged);
            this.rbtEntrustBatchNo.CheckedChanged += new System.EventHandler(this.rbt_CheckedChanged);
            this.rbtEntrustSerialNo.CheckedChanged += new System.EventHandler(this.rbt_CheckedChanged);

            pageControl1.PageLeftClicked += new EventHandler(pageControl1_PageLeftClicked);
            pageControl1.PageRightClicked += new EventHandler(pageControl1_PageRightClicked);
            pageControl1.PageHeadLinkClicked += new LinkLabelLinkClickedEventHandler(pageControl1_PageHeadLinkClicked);
            pageControl1.PageTailLinkClicked += new LinkLabelLinkClickedEventHandler(pageControl1_PageTailLinkClicked);
        }

        void pageControl1_PageTailLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Page count is the group count divided by page size, rounded up: 2500 groups with
            // page size 1000 gives 3.
            int pageCount = (int)Math.Ceiling((Decimal)_entrustCacheView.GroupDataCount / (Decimal)_entrustCacheView.PageSize);
            _entrustCacheView.PageIndex = pageCount;
            _entrustCacheView.RefreshPageViewNow();
        }

        void pageControl1_PageHeadLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _entrustCacheView.PageIndex = 1;
            _entrustCacheView.RefreshPageViewNow();
        }

        void pageControl1_PageRightClicked(object sender, EventArgs e)
        {
            // Moves forward only while below the last page; the view is refreshed either way.
            int pageCount = (int)Math.Ceiling((Decimal)_entrustCacheView.GroupDataCount / (Decimal)_entrustCacheView.PageSize);
            if (_entrustCacheView.PageIndex < pageCount)
            {
                _entrustCacheView.PageIndex = _entrustCacheView.PageIndex + 1;
            }
            _entrustCacheView.RefreshPageViewNow();
        }

        void pageControl1_PageLeftClicked(object sender, EventArgs e)
        {
            int pageCount = (int)Math.Ceiling((Decimal)_entrustCacheView.GroupDataCount / (Decimal)_entrustCacheView.PageSize);
            // Moves back only from page 2 or later; the computed pageCount is not used in this
            // step.
            if (_entrustCacheView.PageIndex > 1)
            {
                _entrustCacheView.PageIndex = _entrustCacheView.PageIndex - 1;
            }
            _entrustCacheView.RefreshPageViewNow();
        }

        /// <summary>
        /// Checks the radio button matching the mode; _sumMode is set from the argument even when
        /// no button matches.
        /// </summary>
        private void Setrbt(EntrustSumMode summode)
        {
            if (summode == EntrustSumMode.EntrustSerialNo)
            {
                rbtEntrustSerialNo.Checked = true;
            }
            else if (summode == EntrustSumMode.EntrustBatchNo)
            {
                rbtEntrustBatchNo.Checked = true;
            }
            else if (summode == EntrustSumMode.StockAndEntrustDirection)
            {
                rbtReportCodeAndEntrustDirect.Checked = true;
            }
            else if (summode == EntrustSumMode.FundIdAndReportCodeAndEntrustDirect)
            {
                rbtFundIdAndReportCodeAndEntrustDirect.Checked = true;
            }
            else if (summode == EntrustSumMode.None)
            {
                rbtNone.Checked = true;
            }
            _sumMode = summode;
        }

        /// <summary>
        /// 分页刷新数据
        /// </summary>
        private void RefreshPageView()
        {
            //分页开启后的处理
            if (_entrustCacheView == null)
            {
                return;
            }
            // The pager is shown only while the controller reports a sliced view; current page and
            // page count are written as plain text.
            if (_entrustCacheView.IsPageSliced)
            {
                pageControl1.Visible = true;
                pageControl1.PageCurrent = string.Format("{0:G}", _entrustCacheView.PageIndex);
                int pageCount = (int)Math.Ceiling((Decimal)_entrustCacheView.GroupDataCount / (Decimal)_entrustCacheView.PageSize);
                pageControl1.PageCount = string.Format("{0:G}", pageCount);
            }
            else
            {
                pageControl1.Visible = false;
            }
        }
        /// <summary>
        /// Reloads the SpotRealdeal cache from the server, takes the deal with primary key 2 as a
        /// template and inserts 100 copies of it directly into the cache table.
        /// </summary>
        void RefreshDataMD()
        {
            GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotRealdeal.RefreshFromServer();
            ISpotRealdealCache p = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotRealdeal.GetPK(2, true);
            ISpotRealdealCacheTable tableCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotRealdeal;
            //重新赋值
            int j = 0;
            // Keys continue from earlier calls: the first call uses j from 50000 to 50099 and
            // leaves increment at 50100, so the next call starts at j = 100100.
            for (j = 50000 + increment; j < 50000 + increment + 100; j++)
            {
                SpotRealdealCache cache = new SpotRealdealCache();
                cache.AssetId = p.AssetId;
                cache.BatchSerialNo = p.BatchSerialNo;
                cache.BusinessDate = p.BusinessDate;
                cache.CombiId = p.CombiId;
                cache.DealAmount = p.DealAmount;
                cache.DealBalance = p.DealBalance;
                cache.DealNo = p.DealNo + j;
                cache.DealPrice = p.DealPrice;
                cache.DealTime = p.DealTime;
                cache.EntrustDirection = p.EntrustDirection;
                // d changes only when j is a multiple of 3, so consecutive copies share an entrust
                // serial offset until the next multiple of 3.
                if (j % 3 == 0)
                {
                    d = j;
                }
                cache.EntrustSerialNo = p.EntrustSerialNo + d;
                cache.ExternalOrdid = p.ExternalOrdid;
                cache.FeeCommission = p.FeeCommission;
                cache.FeeGh = p.FeeGh;
                cache.FeeJs = p.FeeJs;
                cache.FeeJsfw = p.FeeJsfw;
                cache.FeeYh = p.FeeYh;
                cache.FeeZg = p.FeeZg;
                cache.FundId = p.FundId;
                cache.IndexDailyModify = p.IndexDailyModify;
                cache.InsId = p.InsId;
                cache.MarketNo = p.MarketNo;
                cache.OperatorNo = p.OperatorNo;
                cache.RealdealSerialNo = p.RealdealSerialNo + j;
                cache.ReportCode = p.ReportCode;
                cache.SchemeCode = p.SchemeCode;
                cache.SchemeInsCode = p.SchemeInsCode;
                cache.StockholderId = p.StockholderId;
                cache.TotalFee = p.TotalFee;
                cache.SchemeCode = p.SchemeCode;
                cache.TradeInterfaceType = p.TradeInterfaceType;
                cache.TradePlatformId = p.TradePlatformId;
                (tableCache as BRITEREX.Cache.ICache<SpotRealdealCache>).Insert(cache, false, false);
            }
            // Holds the value after the loop, i.e. 50000 plus the old increment plus 100.
            increment = j;
        }
        /// <summary>
        /// Offset carried between iterations and calls of RefreshDataMD; starts at 0.
        /// </summary>
        int d;
        /// <summary>
        /// 首页 链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lk_pageHead_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Same effect as pageControl1_PageHeadLinkClicked, but does nothing when no controller
            // exists yet.
            if (_entrustCacheView != null)
            {
                _entrustCacheView.PageIndex = 1;
                _entrustCacheView.RefreshPageViewNow();
            }
        }

        /// <summary>
        /// 上翻
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_PageLeft_Click(object sender, EventArgs e)
        {
            if (_entrustCacheView != null)
            {
                // Clamps at page 1 instead of going below it.
                if (_entrustCacheView.PageIndex <= 1)
                {
                    _entrustCacheView.PageIndex = 1;
                }
                else
                {
                    _entrustCacheView.PageIndex = _entrustCacheView.PageIndex - 1;
                }
                _entrustCacheView.RefreshPageViewNow();
            }
        }

        /// <summary>
        /// 下翻
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_pageRight_Click(object sender, EventArgs e)
        {
            if (_entrustCacheView != null)
            {
                int pageCount = (int)Math.Ceiling((decimal)_entrustCacheView.GroupDataCount / (decimal)_entrustCacheView.PageSize);
                // An empty result still counts as one page, so PageIndex never drops to 0 here.
                pageCount = pageCount > 0 ? pageCount : 1;
                if (_entrustCacheView.PageIndex >= pageCount)
                {
                    _entrustCacheView.PageIndex = pageCount;
                }
                else
                {
                    _entrustCacheView.PageIndex = _entrustCacheView.PageIndex + 1;
                }
                _entrustCacheView.RefreshPageViewNow();
            }
        }

        /// <summary>
        /// 末页 链接
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lk_pageTail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (_entrustCacheView != null)
            {
                // Jumps to the last page, with the same minimum of one page as
                // btn_pageRight_Click.
                int pageCount = (int)Math.Ceiling((decimal)_entrustCacheView.GroupDataCount / (decimal)_entrustCacheView.PageSize);
                pageCount = pageCount > 0 ? pageCount : 1;
                _entrustCacheView.PageIndex = pageCount;
                _entrustCacheView.RefreshPageViewNow();
            }
        }

        /// <summary>
        /// 重新设置注释显示名称
        /// </summary>
        /// <param name="fundName"></param>
        /// <param name="assetName"></param>
        /// <param name="combiName"></param>
        public void SetDisplayName(string fundName, string assetName, string combiName)
        {
            // Captions are looked up by field name and only existing columns are renamed.
            if (tlsEntrust.Columns["FundName"] != null)
            {
                tlsEntrust.Columns["FundName"].Caption = fundName;
            }
            if (tlsEntrust.Columns["AssetName"] != null)
            {
                tlsEntrust.Columns["AssetName"].Caption = assetName;
            }
            if (tlsEntrust.Columns["CombiName"] != null)
            {
                tlsEntrust.Columns["CombiName"].Caption = combiName;
            }
        }

        /// <summary>
        /// 算法类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkAlgo_CheckedChanged(object sender, EventArgs e)
        {
            // Re-reads the cache so DealCacheFilter re-evaluates the scheme-code rule against the
            // new checkbox state. Because the designer wires this handler, setting Checked in Load
            // also runs it, and with no controller yet that builds one.
            if (_entrustCacheView != null)
            {
                _entrustCacheView.RefreshFromCache();
            }
            else
            {
                EntrustDataSource();
            }
            // Saved so the next Load restores the checkbox.
            _param.AllAlgo = this.chkAlgo.Checked;
        }
    }
}

/*
 * Provides a WinForms user control that shows entrust records in a DevExpress tree list named
 * tlsEntrust, and holds the settings that a presenter and a hosting form read and write. The
 * constructor creates an AllEntrustPresenter bound to this view only at runtime, seeds the status
 * set, builds the components and registers the control for skin changes. Each time the control
 * becomes visible it requests a refresh and reapplies the skin if the global skin changed while it
 * was hidden. Most properties only store fields. MenuIdList and SpotMenuIdList may append
 * StringID.AllMenuID, and IsShowInsNo and ShowPendingField update the grid at once. Events wrap
 * private delegate fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;

using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Common;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.Cache;
using BRITEREX.Cache.DerCache;
using BRITEREX.Service.EQ;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 委托面板。结构为树形 添加 加载前委托数据 带树形结构
    /// </summary>
    [ToolboxItem(true)]
    [DesignTimeVisible(true)]
    public partial class AllEntrustTreePanel : OUserControl, IAllEntrustPanelView
    {
        /// <summary>
        /// Category labels for the designer property grid; the attributes below repeat the same
        /// text as string literals, so editing these constants does not change those attributes.
        /// </summary>
        private const string CNS_COMMON_CATEGORY_PROPERTY = "业务控件扩展属性";
        private const string CNS_COMMON_CATEGORY = "业务控件扩展事件";

        #region 步骤一：构造函数
        /// <summary>
        /// 委托面板
        /// </summary>
        /// <remarks>记得加载数据处，要手动添加父子委托的首个父级委托</remarks>
        public AllEntrustTreePanel()
        {
            #region 必须先调用着两句话
            // In the Visual Studio designer no presenter is created and SkinName is not captured,
            // so _entrustPresenter stays null there.
            if (!FormHelper.IsDesignMode())  //设计模式   
            {
                // The presenter receives this control as its view, so it can call back into the
                // members declared here.
                _entrustPresenter = new AllEntrustPresenter(this);
                // Records the skin in force at construction; OnVisibleChanged compares against it
                // to decide whether the control must be re-skinned.
                SkinName = OSkinManager.SkinName;
            }
            #endregion

            // The status list starts with six codes, '1', '2', '3', '4', '6' and 'a', and is
            // filled before InitializeComponent runs.
            showStatus.Add('1');
            showStatus.Add('2');
            showStatus.Add('3');
            showStatus.Add('4');
            showStatus.Add('6');
            showStatus.Add('a');

            // Creates tlsEntrust and its columns; TreeListName, IsShowInsNo and ShowPendingField
            // touch the tree list, so they depend on this call having run.
            InitializeComponent();
            //设置显示字体
            localSystemFont = OSkinManager.FontPools.Arail9;

            // Registration lets ChangeSkin restyle this control through the shared skin registry.
            SkinRegisterControl.Instance.Register(this);
        }
        #endregion

        #region 修改皮肤
        /// <summary>
        /// Applies the current global skin to this control and its children; it does not update
        /// SkinName, which OnVisibleChanged does afterwards.
        /// </summary>
        public void ChangeSkin()
        {
            SkinRegisterControl.ChangeSkin(this);
        }

        /// <summary>
        /// The base call comes first so that VisibleChanged subscribers still run, including in the
        /// designer. The logic after it is skipped at design time.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (FormHelper.IsDesignMode())
                return;
            if (this.Visible)
            {
                // The refresh is requested every time the control turns visible, not only the
                // first time. For example, if the skin switches while the panel is hidden, showing
                // it again refreshes the data, then finds SkinName different, re-skins and stores
                // the new name. Showing it a second time with no skin change only refreshes.
                RunHandlerNow(new Action(RefreshView));
                //如果皮肤已经修改，则修改控件皮肤
                if (SkinName != OSkinManager.SkinName)
                {
                    ChangeSkin();
                    SkinName = OSkinManager.SkinName;
                }
            }
        }

        /// <summary>
        /// Last skin applied to this control. In design mode it keeps the enum's default value
        /// because the constructor skips the assignment.
        /// </summary>
        private SkinNameEnum SkinName;
        #endregion

        #region IAllEntrustView 成员

        /// <summary>
        /// 委托面板的委派
        /// </summary>
        private IAllEntrustPresenter _entrustPresenter;

        #region 属性
        /// <summary>
        /// 双击撤单
        /// </summary>
        private bool _isDoubleCancelOrder = true;

        /// <summary>
        /// 设置或获取 双击撤单属性
        /// </summary>
        public bool DoubleCancelOrder
        {
            get { return this._isDoubleCancelOrder; }
            set { this._isDoubleCancelOrder = value; }
        }

        /// <summary>
        /// 合并撤销委托对象
        /// </summary>
        private MergeCancelOrder _cancelEntrust = null;

        /// <summary>
        /// H5撤单业务
        /// </summary>
        private BRITEREX.QuotationService.IQuotationService _h5Service = null;

        /// <summary>
        /// 市场编号列表
        /// </summary>
        private string _marketNoList = string.Empty;

        /// <summary>
        /// 获取或设置委托面板的市场编号，多个市场编号以逗号隔开，如1,2表示上交所和深交所
        /// </summary>
        [Category("业务控件扩展属性")]
        [Description("获取或设置委托面板的市场编号，多个市场编号以逗号隔开，如1,2表示上交所和深交所")]
        public string MarketNoList
        {
            // Stored verbatim; no splitting or validation of the comma-separated market numbers
            // happens in the accessor.
            get { return this._marketNoList; }
            set { this._marketNoList = value; }
        }

        /// <summary>
        /// 控制控件显示状态，多个使用','分割
        /// </summary>
        private List<char> showStatus = new List<char>();

        /// <summary>
        /// 是否是总部改录
        /// </summary>
        private bool _isAllCancelOrder = true;

        /// <summary>
        /// 备注内容
        /// </summary>
        private string _mark = string.Empty;

        /// <summary>
        /// 显示字体
        /// </summary>
        private Font localSystemFont;

        /// <summary>
        /// Backing delegates for the CancelOrderBefore and CancelEntrustOrder events; each stays
        /// null until a handler is added.
        /// </summary>
        private CancelEntrustDate _cancelEntrustDate;
        private CancelEntrustBefore _cancelEntrustBefore;

        [Description("是否是沪深现货")]
        private bool isShsz;
        [Description("是否是投资建议")]
        private bool isAdvice;
        [Description("是否是订单交易")]
        private bool isFixOrder;
        [Description("是否是投资决策")]
        private bool isAdviceDecide;

        /// <summary>
        /// Every menu list starts as an empty string, so the first Split or Length check in a
        /// setter does not meet null unless null is assigned.
        /// </summary>
        private string _menuIdList = string.Empty;
        private string _spotmenuIdList = string.Empty;
        private string _blockmenuIdList = string.Empty;
        private string _fixedmenuIdList = string.Empty;
        private string _repomenuIdList = string.Empty;
        private string _hkmenuIdList = string.Empty;
        private string _rzrqmenuIdList = string.Empty;
        private string _futuremenuIdList = string.Empty;
        private string _optionmenuIdList = string.Empty;
        private string _neeqmenuIdList = string.Empty;
        private string _sockTypeList = string.Empty;

        /// <summary>
        /// The serial-number column starts visible; IsShowInsNo changes both this flag and the
        /// column.
        /// </summary>
        [Description("是否显示指令序号字段")]
        private bool isInsNoShow = true;

        /// <summary>
        /// 表格头部横线颜色
        /// </summary>
        private Color _gridHeaderLineColor;
        /// <summary>
        /// 表格头部两边渐变线条渐变颜色
        /// </summary>
        private Color _gridHeaderLineColor2;
        /// <summary>
        /// 是否绘制表格头部横线
        /// </summary>
        private bool _isDrawHeaderLine;
        /// <summary>
        /// 是否绘制表格头部两边渐变线条
        /// </summary>
        private bool _isDrawHeaderLine2;

        /// <summary>
        /// DefaultValue(false) matches the field's implicit default, so the designer omits these
        /// flags from serialization unless they are set to true.
        /// </summary>
        [DefaultValue(false)]
        public bool IsShsz
        {
            get { return isShsz; }
            set { isShsz = value; }
        }

        [DefaultValue(false)]
        public bool IsAdvice
        {
            get { return isAdvice; }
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
         
        /// <summary>
        /// 获取或设置加载数据过滤 菜单编号
        /// </summary>
        [Category("业务控件扩展属性")]
        [Description("获取或设置加载数据过滤 菜单编号")]
        public string MenuIdList
        {
            get { return _menuIdList; }
            set
            {
                _menuIdList = value;

                // The check reads IsFixOrder when MenuIdList is assigned. IsFixOrder must
                // therefore be set before MenuIdList, or the ID may already have been appended.
                // When IsFixOrder is true the value is stored as given.
                if (!IsFixOrder)
                {
                    // The value must not be null here, because Split is called on it. Examples:
                    // "101,102" does not contain the ID, so it becomes "101,102," plus the ID.
                    // "101," gets only the ID, since it already ends with a comma. An empty string
                    // becomes just the ID. A list that already contains the ID is left unchanged.
                    if (!_menuIdList.Split(',').Contains(StringID.AllMenuID))
                    {
                        // The ID is appended to the end of the string, after a comma separator
                        // when the list is not empty.
                        _menuIdList += (_menuIdList.Length > 0 && !_menuIdList.EndsWith(",") ? "," : "") + StringID.AllMenuID;
                    }
                }
            }
        }

        /// <summary>
        /// 沪深 获取或设置加载数据过滤 菜单编号
        /// </summary>
        [Category("业务控件扩展属性")]
        [Description("沪深 获取或设置加载数据过滤 菜单编号")]
        public string SpotMenuIdList
        {
            get { return _spotmenuIdList; }
            set
            {
                _spotmenuIdList = value;

                // Same rule as MenuIdList: the ID is appended only when IsFixOrder is false at the
                // time of the set, and a null value would throw in Split.
                if (!IsFixOrder)
                {
                    if (!_spotmenuIdList.Split(',').Contains(StringID.AllMenuID))
                    {
                        _spotmenuIdList += (_spotmenuIdList.Length > 0 && !_spotmenuIdList.EndsWith(",") ? "," : "") + StringID.AllMenuID;
                    }
                }
            }
        }

        /// <summary>
        /// 大宗 获取或设置加载数据过滤 菜单编号
        /// </summary>
        [Category("业务控件扩展属性")]
        [Description("大宗 获取或设置加载数据过滤 菜单编号")]
        public string BlockMenuIdList
        {
            // This list and the fixed-income, repo, HK, margin, futures, options and NEEQ lists
            // below are stored exactly as assigned; only MenuIdList and SpotMenuIdList add
            // StringID.AllMenuID.
            get { return _blockmenuIdList; }
            set { _blockmenuIdList = value; }
        }

        /// <summary>
        /// 固定收益 获取或设置加载数据过滤 菜单编号
        /// </summary>
        [Category("业务控件扩展属性")]
        [Description("固定收益 获取或设置加载数据过滤 菜单编号")]
        public string FixedMenuIdList
        {
            get { return _fixedmenuIdList; }
            set { _fixedmenuIdList = value; }
        }

        /// <summary>
        /// 协议回购 获取或设置加载数据过滤 菜单编号
        /// </summary>
        [Category("业务控件扩展属性")]
        [Description("协议回购 获取或设置加载数据过滤 菜单编号")]
        public string RepoMenuIdList
        {
            get { return _repomenuIdList; }
            set { _repomenuIdList = value; }
        }

        /// <summary>
        /// 港股 获取或设置加载数据过滤 菜单编号
        /// </summary>
        [Category("业务控件扩展属性")]
        [Description("港股 获取或设置加载数据过滤 菜单编号")]
        public string HkMenuIdList
        {
            get { return _hkmenuIdList; }
            set { _hkmenuIdList = value; }
        }

        /// <summary>
        /// 两融 获取或设置加载数据过滤 菜单编号
        /// </summary>
        [Category("业务控件扩展属性")]
        [Description("两融 获取或设置加载数据过滤 菜单编号")]
        public string RzRqMenuIdList
        {
            get { return _rzrqmenuIdList; }
            set { _rzrqmenuIdList = value; }
        }

        /// <summary>
        /// 期货 获取或设置加载数据过滤 菜单编号
        /// </summary>
        [Category("业务控件扩展属性")]
        [Description("期货 获取或设置加载数据过滤 菜单编号")]
        public string FuturemenuIdList
        {
            get { return _futuremenuIdList; }
            set { _futuremenuIdList = value; }
        }

        /// <summary>
        /// 期权 获取或设置加载数据过滤 菜单编号
        /// </summary>
        [Category("业务控件扩展属性")]
        [Description("期权 获取或设置加载数据过滤 菜单编号")]
        public string OptionmenuIdList
        {
            get { return _optionmenuIdList; }
            set { _optionmenuIdList = value; }
        }

        /// <summary>
        /// 股转 获取或设置加载数据过滤 菜单编号
        /// </summary>
        [Category("业务控件扩展属性")]
        [Description("股转 获取或设置加载数据过滤 菜单编号")]
        public string NEEQMenuIdList
        {
            get { return _neeqmenuIdList; }
            set { _neeqmenuIdList = value; }
        }

        /// <summary>
        /// 获取或设置委托面板的证券类别，多个类别以逗号隔开
        /// </summary>
        [Category("业务控件扩展属性")]
        [Description("获取或设置委托面板的证券类别，多个类别以逗号隔开")]
        public string SockTypeList
        {
            get { return _sockTypeList; }
            set { _sockTypeList = value; }
        }

        /// <summary>
        /// 表格名称，必须全局唯一
        /// </summary>
        [Description(" TreeListName名称，必须全局唯一。命名规则：模块名_表格名，不能出现文件名不支持的字符。如期货自由交易下的合约行情，命名为：FutureTrade_ContractQuote")]
        public string TreeListName
        {
            // Reads straight from tlsEntrust, so the name lives on the tree list rather than in a
            // field of this control.
            get { return this.tlsEntrust.TreeListName; }
            set
            {
                // The tree list's name is reassigned only when the new name differs, so setting
                // the same name again does nothing.
                if (this.tlsEntrust.TreeListName != value)
                {
                    this.tlsEntrust.TreeListName = value;
                }
            }
        }

        /// <summary>
        /// 表格头部横线颜色
        /// </summary>
        [Category("业务控件扩展属性")]
        [DefaultValue(typeof(Color), "255, 122, 1")]
        [Description("表格头部横线颜色")]
        [Browsable(true)]
        public Color GridHeaderLineColor
        {
            // The DefaultValue attribute only tells the designer which value to leave out of
            // serialization and to use for Reset. It does not initialize the field, which holds
            // Color.Empty until something assigns it.
            get { return _gridHeaderLineColor; }
            set { _gridHeaderLineColor = value; }
        }

        /// <summary>
        /// 表格头部两边渐变线条渐变颜色
        /// </summary>
        [Description("表格头部两边渐变线条渐变颜色")]
        [DefaultValue(typeof(Color), "228, 228, 228")]
        [Browsable(true)]
        [Category("业务控件扩展属性")]
        public Color GridHeaderLineColor2
        {
            get { return _gridHeaderLineColor2; }
            set { _gridHeaderLineColor2 = value; }
        }

        /// <summary>
        /// 是否绘制表格头部横线
        /// </summary>
        [Description("是否绘制表格头部横线")]
        public bool IsDrawHeaderLine
        {
            get { return _isDrawHeaderLine; }
            set { _isDrawHeaderLine = value; }
        }

        /// <summary>
        /// 是否绘制表格头部两边渐变线条
        /// </summary>
        [Description("是否绘制表格头部两边渐变线条")]
        public bool IsDrawHeaderLine2
        {
            get { return _isDrawHeaderLine2; }
            set { _isDrawHeaderLine2 = value; }
        }

        /// <summary>
        /// 是否显示指令序号字段
        /// </summary>
        public bool IsShowInsNo
        {
            get { return this.isInsNoShow; }
            set
            {
                this.isInsNoShow = value;
                // The flag is always stored, but the column is only touched at runtime and only
                // when tlsEntrust has a column under StrKeys.ColInsBatchSerialNo. Setting the
                // property before such a column exists just records the flag.
                if (!FormHelper.IsDesignMode())   //设计模式
                {
                    if(this.tlsEntrust.Columns[StrKeys.ColInsBatchSerialNo] !=null)
                    this.tlsEntrust.Columns[StrKeys.ColInsBatchSerialNo].Visible = this.isInsNoShow;
                }
            }
        }

        /// <summary>
        /// The confirmation prompt, success tip and order-change tip flags all default to true and
        /// are hidden from the property grid by Browsable(false).
        /// </summary>
        private bool _isShowConfirm = true;
        /// <summary>
        /// 是否显示二次确认框
        /// </summary>
        [Category("业务控件扩展事件")]
        [Description("撤销是否显示二次框")]
        [Browsable(false)]
        public bool isShowConfirm
        {
            get { return this._isShowConfirm; }
            set { this._isShowConfirm = value; }
        }

        private bool _isShowTip = true;
        /// <summary>
        /// 撤销成功是否提示
        /// </summary>
        [Category("业务控件扩展事件")]
        [Description("撤销成功是否提示")]
        [Browsable(false)]
        public bool isShowTip
        {
            get { return this._isShowTip; }
            set { this._isShowTip = value; }
        }

        private bool _isGdShowTip = true;
        /// <summary>
        /// 改单是否提示
        /// </summary>
        [Category("业务控件扩展事件")]
        [Description("改单是否提示")]
        [Browsable(false)]
        public bool isGdShowTip
        {
            get { return this._isGdShowTip; }
            set { this._isGdShowTip = value; }
        }

        /// <summary>
        /// 篮子交易
        /// </summary>
        [Description("是否是篮子交易")]
        [DefaultValue(false)]
        public bool IsBasket
        {
            get { return this.isBasket; }
            set { this.isBasket = value; }
        }

        /// <summary>
        /// 控制 是否显示挂撤日和挂单数量 属性
        /// </summary>
        [DefaultValue(false)]
        public bool ShowPendingField
        {
            get { return this.isPendingFieldShow; }
            set
            {
                // The flag is stored first, so isPengding sees the new value when it runs
                // immediately at runtime; in the designer only the field changes.
                this.isPendingFieldShow = value;
                if (!FormHelper.IsDesignMode())   //设计模式
                {
                    this.isPengding();
                }
            }
        }

        //NoMoreTipChanged
        /// <summary>
        /// NoMoreTipChanged事件
        /// </summary>
        public event NoMoreTipChangedHandler NoMoreTipChangedEvent
        {
            // The event accessors forward to private delegate fields, so += and -= combine and
            // remove handlers in the usual multicast way.
            add { _noMoreTipChanged += value; }
            remove { _noMoreTipChanged -= value; }
        }

        /// <summary>
        /// 撤单前事件
        /// </summary>
        [Description("委托撤销前事件")]
        [Category("业务控件扩展事件")]
        [Browsable(true)]
        public event CancelEntrustBefore CancelOrderBefore
        {
            add { _cancelEntrustBefore += value; }
            remove { _cancelEntrustBefore -= value; }
        }

        /// <summary>
        /// 撤单后事件
        /// </summary>
        [Description("委托撤销事件")]
        [Category("业务控件扩展事件")]
        [Browsable(true)]
        public event CancelEntrustDate CancelEntrustOrder
        {
            add { _cancelEntrustDate += value; }
            remove { _cancelEntrustDate -= value; }
        }

        private NoMoreTipChangedHandler _noMoreTipChanged;
        private MultiCacheTreeController<IAllEntrustViewEntity> _entrustCacheView;
        #endregion
 
        #endregion

        #region 过滤外部数据
        /// <summary>
        /// 过滤外部数据
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public event Predicate<IFutureEntrustCache> CacheFiltering
        {
            // Unlike the other events, add assigns rather than combines. It replaces any earlier
            // handler, so at most one filter predicate is held at a time, while remove still
            // subtracts.
            add { cacheFiltering = value; }
            remove { cacheFiltering -= value; }
        }
        private Predicate<IFutureEntrustCache> cacheFiltering = null;
        /// <summary>
        /// 设置过滤委托的股票
        /// </summary>
        private IStockCache _customFilterParam_Stock = null;
        /// <summary>
        /// 设置过滤委托的委托方向
        /// </summary>
        private List<int> _customFilterParam_EntrustDirection = new List<int>();


        #endregion
         
        #region 步骤二：修改需要展示的数据
        /// <summary>
        /// 指引ID
        /// </summary>
        private int _insId;
        /// <summary>
        /// 指引IDList
        /// </summary>
        private List<int> _insIdList;
        /// <summary>
        /// 指引过滤条件
        /// </summary>
        private InsFilter _insFilter = InsFilter.Ignore;
        //方案编号
        private string _shcemeCode = string.Empty;
        /// <summary>
        /// 策略过滤条件
        /// </summary>
        private StrategyFilter _strategyFilter = StrategyFilter.Ignore;
        /// <summary>
        /// 报表编号
        /// </summary>
        private string _reportCode = string.Empty;
        #endregion

        #region 步骤三 设置顶部过滤条件
        /// <summary>
        /// 市场编号
        /// </summary>
        private int _marketNo;
        /// <summary>
        /// 委托方向
        /// </summary>
        private string _entrustDirect = string.Empty;
        /// <summary>
        /// 委托状态
        /// </summary>
        private string _status = string.Empty;
        /// <summary>
        /// 价格类型
        /// </summary>
        private char _pricetype = ' ';
        /// <summary>
        /// 汇总模式
        /// </summary>
        private EntrustSumMode _sumMode = EntrustSumMode.None;

        /// <summary>
        /// 是否显示条件单、撤单、全部撤单、查询
        /// </summary>
        private bool isCommonShowBtnQuery;
        /// <summary>
        /// The change, disable-all, cancel, cancel-all and condition button flags and both panel
        /// flags start true; isCommonShowBtnQuery above starts false.
        /// </summary>
        private bool isCommonShowBtnChange = true;
        private bool isDisableBtnALL = true;
        private bool isCommonShowBtnCancel = true;
        private bool isCommonShowBtnCancelAll = true;
        private bool isCommonShowBtnCondition = true;
        private bool isCommonShowPnlFilter = true;
        private bool isCommonShowPnlSum = true;

        //是否是篮子交易
        private bool isBasket;

        /// <summary>
        /// 表格的委托状态过滤
        /// </summary>
        private EntustStatusFilter _statusFilter;

        /// <summary>
        /// 是否显示挂撤日与挂单数量
        /// </summary>
        private bool isPendingFieldShow;

        #endregion

        #region 控件
        /// <summary>
        /// Container for the designer-created components.
        /// </summary>
        private IContainer components;
        #endregion
    }
}

/*
 * Shows the logged-in trade operator's instructions in a DevExpress tree list, with group rows
 * holding their member instructions, and turns user actions into order-entry events and server
 * requests. Rows come from a cache tree controller built in OnLoad, which keeps only rows that
 * pass InsCacheFilter and the status radio filter and orders them with sort. BondInsPresenter does
 * the server work and calls back through the IBondInsListPanelView methods to switch the wait
 * cursor and report errors. Double-click or Enter toggles the focused row's check box and raises
 * NormalEntrust and FairEntrust. The buttons build id lists or import entities for the presenter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.Cache;
using BRITEREX.Cache.DerCache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.Service;
using BRITEREX.ThemeWF.Skin;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraEditors.Repository;
using BRITEREX.BizControl.Bond.Properties;
using DevExpress.Utils;
using BRITEREX.BizControlWF.GridControls;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// The panel is the view half of a presenter pair. It implements IBondInsListPanelView so that
    /// BondInsPresenter can switch the wait cursor and report errors. Hosts talk to it through the
    /// public properties, events and methods below. Tree rows are either ComboInsViewEntity (one
    /// instruction) or ComboInsGroupViewEntity (a batch with a Detail list of members), and most
    /// handlers branch on that type.
    /// </summary>
    [System.ComponentModel.ToolboxItem(true)]
    public class SpotInsComboTreePanel : OUserControl, IBondInsListPanelView
    {
        #region 三个业务事件

        /// <summary>
        /// 普通委托事件
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="args">指令事件参数</param>
        public delegate void NormalEntrustEventHandler(object sender, InsDoubleClickEventArgs args);

        /// <summary>
        /// 公平委托事件
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="args">指令事件参数</param>
        public delegate void FairEntrustEventHandler(object sender, FairInsDoubleClickEventArgs args);

        #endregion
        /// <summary>
        /// 指令选择事件
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="entity">指令实体</param>
        public delegate void TreeSingleClick(object sender, IComboInsViewEntity entity);
        /// <summary>
        /// 重置公平委托面板事件
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="message">重置消息，代码编写时可自定义重置功能</param>
        public delegate void ResetFairOrderPanelEventHandler(object sender, string message);

        #region 通用控件参赛

        /// <summary>
        /// 公共名称空间
        /// </summary>
        const string COMMON_CATEGORY_PROPERTY = "业务控件扩展属性";
        #endregion

        #region 字段

        /// <summary>
        /// 表现层处理器
        /// </summary>
        private BondInsPresenter _presenter;

        /// <summary>
        /// 是否正在处理状态
        /// </summary>
        private bool _pending;

        /// <summary>
        /// 是否用于公平委托
        /// </summary>
        private bool _isFair = false;

        /// <summary>
        /// 显示成交录入面板
        /// </summary>
        private bool _isShowDealEntry = true;

        /// <summary>
        /// 撤单操作是否需要再次提示
        /// </summary>
        private bool _cancelTwiceTip = true;

        private System.Drawing.Image _radioButtonBackImage;

        private System.Drawing.Image _radioButtonBackImage2;

        /// <summary>
        /// 操作员
        /// </summary>
        private int _operator;

        /// <summary>
        /// 委托进度文本
        /// </summary>
        private string _entrustProcessText = string.Empty;

        /// <summary>
        /// 成交进度文本
        /// </summary>
        private string _dealProcessText = string.Empty;

        /// <summary>
        /// 公司Id
        /// </summary>
        private int _companyid;
        #endregion

        #region 缓存属性

        /// <summary>
        /// 数据缓存
        /// </summary>
        private OEquityTradeInsStockCacheTreeController<IComboInsViewEntity, ComboInsViewEntity, ComboInsGroupViewEntity> _insCacheView = null;
        #endregion

        #region 事件

        /// <summary>
        /// 指令选择事件
        /// </summary>
        private TreeSingleClick _insRowSingleClick;
        /// <summary>
        /// 普通委托事件
        /// </summary>
        private NormalEntrustEventHandler _normalEntrustEventHandler;
        /// <summary>
        /// 公平委托事件
        /// </summary>
        private FairEntrustEventHandler _fairEntrustEventHandler;
        /// <summary>
        /// 重置公平委托面板事件
        /// </summary>
        private ResetFairOrderPanelEventHandler _resetFairOrderPanelEventHandler;
        /// <summary>
        /// 下次不再提示复选框的值改变事件
        /// </summary>
        private NoMoreTipChangedHandler _noMoreTipChanged;

        #endregion

        #region 公用属性相关
        /// <summary>
        /// List集合
        /// </summary>
        private List<IComboInsViewEntity> _selectedInsList;
        #endregion

        #region 通用控件属性

        /// <summary>
        /// 是否显示选择列
        /// </summary>
        private bool _commonShowSelectColumn = true;

        /// <summary>
        /// 是否显示撤单列
        /// </summary>
        private bool _commonShowBtnCancel = true;

        /// <summary>
        /// 是否显示离线成交录入按钮
        /// </summary>
        private bool _commonShowBtnDeal = true;

        /// <summary>
        /// 是否是个股委托界面
        /// </summary>
        private bool _isNormalTrade = true;

        /// <summary>
        /// 是否是FIX个股委托界面
        /// </summary>
        private bool _isFIXTrade = false;

        /// <summary>
        /// 是否显示撤单成功提示
        /// </summary>
        private bool _commonShowPanelState = true;
        /// <summary>
        /// 撤单失败是否弹出提示
        /// </summary>
        private bool _successCanceOrderNeedTips = true;
        /// <summary>
        /// 改单失败是否弹出提示
        /// </summary>
        private bool _successChangeOrderNeedTips = true;

        #endregion

        /// <summary>
        /// The presenter is created before InitializeComponent and is handed this view, so it
        /// exists before any control event can fire. At design time it stays null, so any public
        /// method that forwards to _presenter must not be called from the designer.
        /// </summary>
        public SpotInsComboTreePanel()
        {
            // In the designer there is no presenter, so the methods that use _presenter must not
            // run at design time.
            if (!FormHelper.IsDesignMode())
            {
                _presenter = new BondInsPresenter(this);
            }
            // InitializeComponent leaves rbtEntrustUnfinish checked, so the first cache load
            // filters with the "entrust unfinished" rule of FilterInsStatus.
            InitializeComponent();
        }

        /// <summary>
        /// 重写加载方法
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event first, so Load subscribers run before the cache
            // controller exists and before the tree has any rows.
            base.OnLoad(e);
            // The session and cache are not available in the designer, so loading stops here.
            if (FormHelper.IsDesignMode()) return;
            // The operator and company id are read only here, once per load. A later change of the
            // session is not seen by InsCacheFilter or tlstIns_FocusedNodeChanged.
            _operator = GContext.Get<IAppSession>().OperatorInfo.OperatorNo;
            _companyid = GContext.Get<IAppSession>().OperatorInfo.CompanyId; //获取登录时的公司Id
            // The operator and company must be read first, because the cache filter uses both as
            // soon as the data source loads.
            InitDataSource();
        }

        #region 私有属性
        /// <summary>
        /// 得到绑定的数据对象
        /// </summary>
        private IEnumerable<IComboInsViewEntity> SourceEnum
        {
            get
            {
                // The cast with as yields null when the tree has no data source yet or holds
                // another type. EntityList turns that null into an empty list.
                return tlstIns.DataSource as IEnumerable<IComboInsViewEntity>;
            }
        }
        /// <summary>
        /// 表格数据源转换为链表
        /// </summary>
        private List<IComboInsViewEntity> EntityList
        {
            get
            {
                // Each read of EntityList materialises a new List from the data source. Callers
                // therefore get a snapshot, and adding to or removing from it does not change the
                // tree.
                if (SourceEnum != null)
                    return SourceEnum.ToList();
                else
                    return new List<IComboInsViewEntity>();
            }
        }
        #endregion

        #region 公共属性

        /// <summary>
        /// 获取队列选中的指令Id
        /// </summary>
        public List<IComboInsViewEntity> SelectedInsList
        {
            // The getter rebuilds _selectedInsList on every read from the nodes the tree reports
            // as checked, and skips nodes with no record. Both single rows and group rows can
            // appear, so callers must handle both types, as btnCancel_Click does.
            get
            {
                //指令Id集合
                _selectedInsList = new List<IComboInsViewEntity>();

                //选中队列
                List<TreeListNode> listInstruction = tlstIns.GetAllCheckedNodes();
                foreach (var tn in listInstruction)
                {
                    if (tn == null) continue;

                    //队列选中数据
                    IComboInsViewEntity instructionEntity = tlstIns.GetDataRecordByNode(tn) as IComboInsViewEntity;

                    if (instructionEntity == null)
                    {
                        continue;
                    }
                    else
                    {
                        _selectedInsList.Add(instructionEntity);
                    }
                }
                // The returned list is the same object that is stored in _selectedInsList until
                // the next read replaces it.
                return _selectedInsList;
            }
        }
        #endregion

        #region 通用控件参赛

        /// <summary>
        /// TreeList名称，必须全局唯一。命名规则：模块名_表格名，不能出现文件名不支持的字符。如期货自由交易下的合约行情，命名为：FutureTrade_ContractQuote
        /// </summary>
        [System.ComponentModel.Description(" TreeList名称，必须全局唯一。命名规则：模块名_表格名，不能出现文件名不支持的字符。如期货自由交易下的合约行情，命名为：FutureTrade_ContractQuote")]
        public string TreeListName
        {
            get { return tlstIns.TreeListName; }
            set
            {
                // The name is only written when it changes. It also steers filtering, because
                // InsCacheFilter drops certain directions only when the name equals
                // "SpotTrade_ComboTreePanel".
                if (tlstIns.TreeListName != value)
                {
                    tlstIns.TreeListName = value;
                }
            }
        }

        /// <summary>
        /// 指令选择事件
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("扩展事件")]
        [System.ComponentModel.Description("指令列表单击带出")]
        public event TreeSingleClick TreeInsRowSingleClick
        {
            // Each public event in this region only adds to or removes from a private delegate
            // field. The handlers invoke those fields directly and check them for null first, so
            // an event with no subscribers is simply skipped.
            add
            {
                _insRowSingleClick += value;
            }
            remove { _insRowSingleClick -= value; }
        }

        /// <summary>
        /// 普通委托事件
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("扩展事件")]
        [System.ComponentModel.Description("个股委托带出")]
        public event NormalEntrustEventHandler NormalEntrust
        {
            add
            {
                _normalEntrustEventHandler += value;
            }
            remove { _normalEntrustEventHandler -= value; }
        }

        /// <summary>
        /// 公平委托事件
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("扩展事件")]
        [System.ComponentModel.Description("公平委托带出")]
        public event FairEntrustEventHandler FairEntrust
        {
            add
            {
                _fairEntrustEventHandler += value;
            }
            remove { _fairEntrustEventHandler -= value; }
        }

        /// <summary>
        /// 重置公平委托面板事件
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("扩展事件")]
        [System.ComponentModel.Description("重置公平委托面板事件")]
        public event ResetFairOrderPanelEventHandler FairOrderPanelReset
        {
            add
            {
                _resetFairOrderPanelEventHandler += value;
            }
            remove { _resetFairOrderPanelEventHandler -= value; }
        }

        /// <summary>
        /// 是否显示选择列
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Description("是否显示选择列")]
        public bool CommonShowSelectColumn
        {
            get { return _commonShowSelectColumn; }
            set
            {
                // This flag decides more than the layout. btnCancel_Click reads checked rows when
                // it is true and highlighted rows when it is false. SelectEntrustOrder toggles
                // checks only when it is true, the context menu shows or hides its select items,
                // and double-click on a group changes its expand behaviour.
                _commonShowSelectColumn = value;
                //设置控件可见性
                pnlSelect.Visible = _commonShowSelectColumn;
                // Without the selection panel, the cancel button panel widens from 76 to 92 and
                // the button moves to x 15 to fill the space.
                pnlBtn.Width = _commonShowSelectColumn ? 76 : 92;//撤单按钮的宽度
                btnCancel.Location = _commonShowSelectColumn ? new System.Drawing.Point(4, 5) : new System.Drawing.Point(15, 4);//设置按钮的相对位置
                // Check boxes in the tree follow the same flag. With them hidden, cancelling works
                // from the tree's selection.
                tlstIns.OptionsView.ShowCheckBoxes = _commonShowSelectColumn;
            }
        }
        /// <summary>
        /// 是否显示撤单列
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Description("是否显示撤销委托按钮")]
        public bool CommonShowBtnCancel
        {
            get { return _commonShowBtnCancel; }
            set
            {
                // InitializeComponent starts pnlBtn hidden, so the cancel button only appears
                // after this setter runs with true.
                _commonShowBtnCancel = value;
                //设置控件可见性
                pnlBtn.Visible = _commonShowBtnCancel;
            }
        }
        /// <summary>
        /// 是否显示离线导入
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Description("是否显示离线导入控件")]
        public bool CommonShowBtnDeal
        {
            get { return _commonShowBtnDeal; }
            set
            {
                // InitializeComponent starts dealPanel hidden. While this flag is true,
                // tlstIns_FocusedNodeChanged shows or hides it for each focused row. Once it is
                // false, the panel stays hidden, because that handler returns early.
                _commonShowBtnDeal = value;
                //设置控件可见性
                dealPanel.Visible = _commonShowBtnDeal;
            }
        }
        /// <summary>
        /// 是否是个股委托界面
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Description("是否是个股委托界面")]
        public bool IsNormalTrade
        {
            get { return _isNormalTrade; }
            set
            {
                // The value picks InnerRemark 4 when true and 3 when false for offline deal import
                // in btnDeal_Click and for rollback in ConvertToDataImport.
                _isNormalTrade = value;
            }
        }
        /// <summary>
        /// 是否是FIX个股委托界面
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Description("是否是FIX个股委托界面")]
        public bool IsFIXTrade
        {
            get { return _isFIXTrade; }
            set
            {
                // The FIX flag is read by InsCacheFilter, so changing it affects rows only at the
                // next cache refresh.
                _isFIXTrade = value;
            }
        }
        /// <summary>
        /// 是否显示指令状态选择面板
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Description("是否显示指令状态选择面板")]
        public bool CommonShowPanelState
        {
            get { return _commonShowPanelState; }
            set
            {
                _commonShowPanelState = value;
                // Hiding pnlState hides the radio buttons, but the last checked button still
                // filters the rows.
                pnlState.Visible = _commonShowPanelState;

            }
        }
        /// <summary>
        /// 委托表表数据源
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public List<IComboInsViewEntity> SourceList
        {
            // SourceList returns the EntityList snapshot, a fresh list on every read.
            get { return EntityList; }
        }
        /// <summary>
        /// 获取委托指令表的节点集合
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public TreeListNodes ViewNodes
        {
            get { return tlstIns.Nodes; }
        }
        /// <summary>
        /// 委托指令表，可以修改行背景色，字体色等
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public OTreeList Tree
        {
            // Tree exposes the inner tree list, so hosts can style rows or read nodes directly.
            get { return tlstIns; }
        }

        /// <summary>
        /// 撤单操作是否需要再次提示
        /// </summary>
        public bool CancelTwiceTip
        {
            // CancelTwiceTip is copied to MergeCancelOrder.isShowConfirm on each cancel.
            get { return _cancelTwiceTip; }
            set { _cancelTwiceTip = value; }
        }
        /// <summary>
        /// 撤单失败是否弹出提示
        /// </summary>
        public bool SuccessCanceOrderNeedTips
        {
            // SuccessCanceOrderNeedTips is copied to MergeCancelOrder.isShowTip on each cancel.
            get { return _successCanceOrderNeedTips; }
            set { _successCanceOrderNeedTips = value; }
        }
        /// <summary>
        /// 改单失败是否弹出提示
        /// </summary>
        public bool SuccessChangeOrderNeedTips
        {
            get { return _successChangeOrderNeedTips; }
            set { _successChangeOrderNeedTips = value; }
        }
        /// <summary>
        /// 是否用于公平委托
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Description("是否用于公平委托")]
        public bool IsFair
        {
            // IsFair is read by InsCacheFilter when rows are filtered, and by tlstIns_DoubleClick.
            // Set it before OnLoad, or refresh the cache after changing it.
            get { return _isFair; }
            set { _isFair = value; }
        }
        /// <summary>
        /// 显示成交录入面板
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(true)]
        [System.ComponentModel.Description("是否显示仅支持成交录入的产品的指令")]
        public bool IsShowDealEntry
        {
            // When false, InsCacheFilter hides instructions of funds whose fund parameter 100011
            // is "0". Like IsFair, it takes effect at the next cache refresh.
            get { return _isShowDealEntry; }
            set
            {
                _isShowDealEntry = value;
            }
        }
        #endregion

        #region 传递消息带回面板数据

        /// <summary>
        /// 重置信息类型
        /// </summary>
        /// <param name="type">类型（insLock，watch）</param>
        /// <param name="args">Boolean 值</param>
        public delegate void NoMoreTipChangedHandler(string type, bool args);

        /// <summary>
        /// 下次不再提示复选框的值改变事件
        /// </summary>
        public event NoMoreTipChangedHandler NoMoreTipChangedEvent
        {
            // The event is raised from cancelEntrust_NoMoreTipChangedEvent with the type string
            // and value that MergeCancelOrder reports.
            add { _noMoreTipChanged += value; }
            remove { _noMoreTipChanged -= value; }
        }
        #endregion

        #region 私有方法

        #region 获取指令信息

        /// <summary>
        /// 设置状态，表示正在查询
        /// </summary>
        void IBondInsListPanelView.BeginUpdate()
        {
            // The IsDisposed check lets a presenter callback that arrives after the panel is
            // closed do nothing instead of touching disposed controls.
            if (IsDisposed)
                return;
            if (InvokeRequired)
            {
                // Calls from other threads are re-posted to the UI thread, because the cursor may
                // only be changed there.
                BeginInvoke((Action)(() => ((IBondInsListPanelView)this).BeginUpdate()));
                return;
            }
            PendingCursor(true);
        }

        /// <summary>
        /// 取消状态，表示查询完
        /// </summary>
        void IBondInsListPanelView.EndUpdate()
        {
            if (IsDisposed)
                return;
            if (InvokeRequired)
            {
                // The same re-posting as BeginUpdate is used, so EndUpdate may run later than the
                // call that requested it.
                BeginInvoke((Action)(() => ((IBondInsListPanelView)this).EndUpdate()));
                return;
            }
            PendingCursor(false);
        }

        /// <summary>
        /// 查询时发生异常
        /// </summary>
        /// <param name="exception">异常信息</param>
        void IBondInsListPanelView.OnError(Exception exception)
        {
            // A late error after disposal is dropped without a message.
            if (IsDisposed)
                return;
            // The cursor is reset before the message box, so the wait cursor is not left on while
            // the dialog is open.
            PendingCursor(false);
            // OnError does not marshal to the UI thread, so it must be called on the UI thread.
            OMsgBoxUtility.ShowException(FindForm(), exception);
        }
        #endregion

        /// <summary>
        /// 回调插入 返回选择状态
        /// </summary>
        /// <param name="entity">返回成功后指令的队列标志</param>
        public void CallBackDataImport(List<DataImportOutEntity> entity)
        {
            // A callback after the panel is closed is ignored.
            if (IsDisposed) return;
            if (InvokeRequired)
            {
                // Invoke blocks the calling thread until the result dialog logic has run on the UI
                // thread.
                Invoke(new Action<List<DataImportOutEntity>>(CallBackDataImport), entity);
                return;
            }
            // Nothing is shown when every entry succeeded. When any entry failed, a DealFlag of 1
            // on the first entry shows a single tip with that entry's error text. Otherwise the
            // full result list is shown.
            if (entity.FindAll(temp => temp.ErrorNo != 0).Count > 0)
            {
                #region 提示信息
                // entity[0] is reached only when at least one entry failed, so the list is not
                // empty here. The DealFlag check looks at the first entry even when a later entry
                // is the one that failed.
                if (entity[0].DealFlag == 1)
                {
                    OMsgBoxUtility.ShowTips(FindForm(), Resources.SpotOutDataImportError + entity[0].ErrorInfo);
                    return;
                }
                // For any other failure mix, the whole result list goes to ResultForm with the
                // import title, the OK and Cancel button labels and the failure caption from the
                // resources.
                BRITEREX.EquityCommon.ResultForm.ShowCustomInfo(FindForm(), entity,
                    Resources.SpotOutDataImport, true, BRITEREX.EquityCommon.ResultForm.ButtonCollection.OK, Resources.SpotInDateImportFail, BRITEREX.EquityCommon.ResultForm.ButtonCollection.Cancel,
                    true);
                #endregion
            }
        }
        /// <summary>
        /// The private OnError uses the blocking Invoke, so a worker thread that calls it waits
        /// until the user closes the exception dialog. Unlike the interface OnError, it neither
        /// checks IsDisposed nor resets the cursor.
        /// </summary>
        void OnError(Exception exception)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<Exception>(OnError), exception);
                return;
            }
            OMsgBoxUtility.ShowException(FindForm(), exception);
        }

        #region 实现缓存View
        /// <summary>
        /// 数据初始化
        /// </summary>
        private void InitDataSource()
        {
            // The controller gets the tree, a filter and a comparer. The filter lambda rejects a
            // pair when either cache entry is null before InsCacheFilter runs, so InsCacheFilter
            // can read both entries without null checks.
            _insCacheView = new OEquityTradeInsStockCacheTreeController<IComboInsViewEntity, ComboInsViewEntity, ComboInsGroupViewEntity>(
                tlstIns,
                (ins, insStock) => insStock == null == false && ins == null == false && this.InsCacheFilter(insStock, ins),
                sort);
            // CacheViewLoad fills the tree for the first time. Later refreshes go through
            // RefreshFromCache in rbt_Click and SetDefaultFilter.
            _insCacheView.CacheViewLoad();
        }

        /// <summary>
        /// 缓存排序
        /// </summary>
        private SortResult sort(IComboInsViewEntity data1, IComboInsViewEntity data2)
        {
            // When instruction priority is enabled, a larger InsPriority sorts first. Within the
            // same priority, or when priority is disabled, rows sort by BatchSerialNo ascending
            // and then by InsId ascending. For example, priorities 2 and 1 put the 2 first, and
            // batch 5 comes before batch 8.
            if (PubSysParamHelper.InsPriorityEnabled == true)
            {
                // When priority is enabled but the two priorities are equal, neither branch
                // returns and the batch comparison below decides.
                if (data1.InsPriority > data2.InsPriority)
                    return SortResult.Less;
                else if (data1.InsPriority < data2.InsPriority)
                    return SortResult.Greater;
            }
            // Batch numbers are compared before InsId, so rows of one batch stay together. Within
            // a batch, the lower InsId comes first.
            if (data1.BatchSerialNo > data2.BatchSerialNo)
                return SortResult.Greater;
            else if (data1.BatchSerialNo < data2.BatchSerialNo)
                return SortResult.Less;

            // Two rows with the same InsId still come back as Less, because this comparer never
            // returns an equal result.
            if (data1.InsId > data2.InsId)
                return SortResult.Greater;
            else
                return SortResult.Less;
        }

        /// <summary>
        /// 缓存过滤器
        /// </summary>
        private bool InsCacheFilter(IEquityInsStockCache insStockCache, IEquityInsCache cache)
        {
            // Only instructions assigned to the logged-in trade operator appear. _operator is set
            // in OnLoad, so the cache must not be loaded before OnLoad.
            if (cache.TradeOperator != _operator)
                return false;

            // Only InsType '1' and '2' can pass. Every other type falls through to the final
            // false.
            switch (cache.InsType)
            {
                // Types '1' and '2' share one body. Type '2' also marks group rows in
                // tlstIns_TreeListImageCellCustomImage.
                case '1':
                case '2':
                    {
                        // An instruction must have the display type ':' before any other rule is
                        // checked.
                        if (cache.InsDisplayType != ':')
                            return false;

                        // By the status list in NormalEntrustOrder, only executable (3), cancelled
                        // (6) and completed (7) instructions enter the list at all. The radio
                        // filter then narrows that set.
                        if (cache.InsStatus != '3' && cache.InsStatus != '6' && cache.InsStatus != '7')
                            return false;

                        //是否支持市场判断，对应个股委托里的控件
                        if (string.IsNullOrEmpty(cache.MarketNoList))
                            return false;
                        // The market list is wrapped in semicolons so that a whole market number
                        // is matched. For example, "10;11" becomes ";10;11;", which does not
                        // contain ";1;", while "0;11" becomes ";0;11;" and does match.
                        var markets = ";" + cache.MarketNoList + ";";
                        if (markets.Contains(";0;") == false && markets.Contains(";1;") == false)
                            return false;

                        // An instruction with no stock detail rows in the client cache is hidden
                        // even if every other check passes.
                        var spotlist = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().EquityInsStock.Get1(cache.InsId);
                        // The stock detail rows are looked up by InsId in the client cache on
                        // every filter call. A missing list and an empty list are treated alike.
                        if (spotlist == null || spotlist.Count == 0)
                            return false;

                        // In fair-order mode, a row is shown only if the entrust rules for its
                        // market, stock type, direction and block type allow fair trading.
                        // FairEntrustFunc applies the same check again on double-click.
                        if (_isFair)
                        {
                            // The block type and the stringified market, stock type and direction
                            // of the stock row form the key for the entrust rule lookup.
                            // FairEntrustFunc builds the same key from the stock cache.
                            var blockType = CommFunc.getBlockType(insStockCache.ReportCode, insStockCache.MarketNo);
                            //获取代码所支持的交易方向
                            var model = CommFunc.GetEntrustInfo(insStockCache.MarketNo.ToString(), insStockCache.StockType.ToString(), insStockCache.EntrustDirection.ToString(), blockType);
                            if (model == null || model.SupportFairtrade == false)
                            {
                                return false;
                            }
                        }

                        // When deal-entry products are hidden, any fund whose parameter 100011 is
                        // "0" is left out. tlstIns_FocusedNodeChanged uses the same value "0" to
                        // show the deal panel.
                        if (_isShowDealEntry == false)
                        {
                            // The lookup uses the company id from OnLoad and the fund of the stock
                            // row. Only the exact text "0" hides the row, and any other value
                            // keeps it.
                            var paraValue = GContext.Get<BRITEREX.Cache.IClientCacheReader>().FundParamValue.GetPK(100011, _companyid, insStockCache.FundId).ParamValue;
                            if (paraValue == "0")
                            {
                                //目前只有场外会使用成交录入面板，仅支持成交录入的产品暂时都是场外产品
                                return false;
                            }
                        }

                        //对应O32交易中的证券委托，不显示FIX委托的指令
                        if (IsFIXTrade == true)
                        {
                            // The FIX screen shows only instructions that carry an OrderId greater
                            // than 0. The normal screen shows only those without one, so each
                            // instruction appears on exactly one of the two screens.
                            if (cache.OrderId <= 0)
                            {
                                return false;
                            }
                        }
                        else
                        {
                            //O33不显示FIX委托的指令
                            if (cache.OrderId > 0)
                            {
                                return false;
                            }
                        }
                        //O33指令队列中不显示权益调整类指令。
                        if (TreeListName == "SpotTrade_ComboTreePanel")
                        {
                            // The check applies only when TreeListName is exactly
                            // "SpotTrade_ComboTreePanel". On any other panel name, directions '&'
                            // and 'B' pass this step.
                            if (cache != null && insStockCache != null)
                            {
                                //权益调增类
                                if (insStockCache.EntrustDirection == '&' || insStockCache.EntrustDirection == 'B')
                                {
                                    return false;
                                }
                            }
                        }

                        // The radio-button filter is applied last, after all fixed eligibility
                        // rules.
                        return FilterInsStatus(insStockCache, cache);
                    }
            }

            // Any InsType other than '1' or '2' is rejected, whatever its status.
            return false;
        }

        /// <summary>
        /// 对指令执行状态进行过滤
        /// </summary>
        private bool FilterInsStatus(IEquityInsStockCache insStockCache, IEquityInsCache cache)
        {
            // The radio buttons are read directly here, so a change of selection only takes effect
            // after RefreshFromCache runs, as rbt_Click and SetDefaultFilter do.
            if (rbtAll.Checked == true)
                return true;
            // "Cancelled" keeps only status '6' and skips the ratio work below.
            if (rbtCancel.Checked == true)
                return cache.InsStatus == '6';
            //委托比例和成交比例
            double ExecuteNumRatio = 0;
            // Both ratios start at 0, so a zero instruction total leaves them at 0. Such a row
            // then counts as unfinished for entrust and dealing.
            double ExecuteBalanceRatio = 0;

            // Only the stock row is used for the ratios. The instruction cache supplies the status
            // and nothing else here.
            var tempIns = insStockCache;
            // The char direction widens to its int code. The same int is passed to
            // NeedEntrustByBalance and compared against NoDealDirectionList.
            int direction = tempIns.EntrustDirection;
            // Directions that are entrusted by balance measure progress in money, and all others
            // measure it in quantity. A zero instruction total gives a ratio of 0 instead of
            // dividing by zero.
            if (CommFunc.NeedEntrustByBalance(direction))
            {
                // The entrust ratio adds the current and accumulated entrusted amounts. For
                // example, an InsBalance of 1000 with an EntrustBalance of 300 and a
                // TotalEntrustBalance of 700 gives 1.0, which counts as fully entrusted.
                ExecuteNumRatio = tempIns.InsBalance == 0 ? 0 : NumberHelper.DoubleDivision(tempIns.EntrustBalance + tempIns.TotalEntrustBalance, tempIns.InsBalance);
                // The deal ratio mirrors the entrust ratio. For example, an InsBalance of 1000
                // with a DealBalance of 200 and a TotalDealBalance of 300 gives 0.5.
                ExecuteBalanceRatio = tempIns.InsBalance == 0 ? 0 : NumberHelper.DoubleDivision(tempIns.DealBalance + tempIns.TotalDealBalance, tempIns.InsBalance);

            }
            else
            {
                // Quantity-based directions use amounts. For example, an InsAmount of 500 with an
                // EntrustAmount of 100 and a TotalEntrustAmount of 150 gives 0.5, which is still
                // unfinished.
                ExecuteNumRatio = tempIns.InsAmount == 0 ? 0 : NumberHelper.DoubleDivision(tempIns.EntrustAmount + tempIns.TotalEntrustAmount, tempIns.InsAmount);
                ExecuteBalanceRatio = tempIns.InsAmount == 0 ? 0 : NumberHelper.DoubleDivision(tempIns.DealAmount + tempIns.TotalDealAmount, tempIns.InsAmount);
            }
            // Worked case: an entrust ratio of 1.0, a deal ratio of 0.4 and status '3' is false
            // here. It is true under "entrust finished" and false under "deal finished", so each
            // executable row falls under one of the three progress buttons.
            if (rbtEntrustUnfinish.Checked == true)
            {
                // "Entrust unfinished" means less than 100% entrusted and neither cancelled nor
                // completed.
                return ExecuteNumRatio < 1 && cache.InsStatus != '6' && cache.InsStatus != '7';
            }
            // A completed row whose direction is in NoDealDirectionList and whose entrust ratio is
            // at least 1 and deal ratio below 1 shows here and not under "deal finished".
            if (rbtEntrustFinish.Checked == true)
            {
                // "Entrust finished" means fully entrusted but not fully dealt and not cancelled.
                // A completed instruction counts here only when its direction is in
                // NoDealDirectionList.
                return (ExecuteNumRatio >= 1 && ExecuteBalanceRatio < 1) && (cache.InsStatus != '7' || (cache.InsStatus == '7' && (ShszInsTradeCommon.NoDealDirectionList.Contains(direction)))) && cache.InsStatus != '6';
            }
            // A completed row outside NoDealDirectionList counts as deal finished even when its
            // deal ratio is below 1.
            if (rbtDealFinish.Checked == true)
            {
                // "Deal finished" means fully dealt, or completed with a direction outside
                // NoDealDirectionList. Cancelled instructions are always excluded.
                return (ExecuteBalanceRatio >= 1 || (cache.InsStatus == '7' && !(ShszInsTradeCommon.NoDealDirectionList.Contains(direction)))) && cache.InsStatus != '6';
            }

            // This is reached only when none of the five radio buttons is checked.
            return false;
        }

        #endregion

        #region 功能相关
        /// <summary>
        /// 更改鼠标状态
        /// </summary>
        private void PendingCursor(bool pending)
        {
            // Callers reach this on the UI thread: BeginUpdate and EndUpdate marshal first, and
            // the interface OnError expects to be called there.
            lock (Cursor)
            {
                if (pending)
                    Cursor = Cursors.WaitCursor;
                else
                    Cursor = Cursors.Default;
            }
        }
        #endregion

        #region 控件事件
        /// <summary>
        /// 离线导入
        /// </summary>
        private void btnDeal_Click(object sender, EventArgs e)
        {

            // With no focused node, or a node without a record, the method stops at the tip below.
            object node = tlstIns.GetDataRecordByNode(tlstIns.FocusedNode);
            if (node == null)
            {
                OMsgBoxUtility.ShowTips(FindForm(), Resources.SpotNullDealInBatchNo);
                return;
            }
            DataImportEntity parameter = new DataImportEntity();

            // InnerRemark is set before the type checks, but it is used only if the dialog returns
            // OK.
            if (_isNormalTrade)
            {
                parameter.InnerRemark = 4;
            }
            else
            {
                parameter.InnerRemark = 3;
            }

            if (node is ComboInsViewEntity)
            {
                ComboInsViewEntity ce = node as ComboInsViewEntity;
                // A cancelled instruction cannot take offline deals. Rollback in btnDealBack_Click
                // uses the same check.
                if (ce.InsStatus == '6')
                {
                    OMsgBoxUtility.ShowTips(FindForm(), Resources.SpotEntrustCancelNotDealInput);
                    return;
                }
                //未委托量,待委托量
                if (ce.UnEntrustAmount == 0)
                {
                    // With nothing left to entrust there is nothing to record, so the dialog is
                    // not opened.
                    OMsgBoxUtility.ShowTips(FindForm(), Resources.SpotUnEntrustAmountNull);
                    return;
                }

                //对话框
                EditDealData ds = new EditDealData(ce);
                // The instruction is marked as viewed before the dialog opens, so it stays marked
                // even if the user cancels.
                SetInsNewStatus(new List<int> { ce.InsId }, true);
                // The same pair of calls, the local update and then the presenter update with
                // true, appears here. setNewInsItem_Click passes false.
                _presenter.UpdateInsNewFlags(new List<int> { ce.InsId }, true);
                // The dialog is modal and owned by the host form. Its DealPrice and DealNum are
                // read only after OK.
                var resultValue = ds.ShowDialog(FindForm());
                if (resultValue == DialogResult.OK)
                {
                    // DealFlag 1 records an offline deal, and ConvertToDataImport sends -1 to roll
                    // deals back. Both travel through the same DataImport call.
                    parameter.DealFlag = 1;
                    // The entity carries the instruction, the stock detail row and the price and
                    // quantity from the dialog. The presenter sends it as a one-element list.
                    parameter.InsId = ce.InsId;
                    parameter.InsStockID = ce.InsStockID;
                    parameter.InsPrice = ds.DealPrice;
                    parameter.DealNum = ds.DealNum;
                    List<DataImportEntity> dataImport = new List<DataImportEntity>();
                    dataImport.Add(parameter);
                    // The call returns without a result, and nothing further is shown here after
                    // the import starts.
                    _presenter.DataImport(dataImport);
                }
                // A form shown with ShowDialog is not disposed when it closes, so it is disposed
                // here on both the OK and the cancel paths.
                ds.Dispose();
            }
            else if (node is ComboInsGroupViewEntity)
            {
                OMsgBoxUtility.ShowTips(FindForm(), Resources.ApplyToInsGroup);
            }
        }
        /// <summary>
        /// 已成交回退
        /// </summary>
        private void btnDealBack_Click(object sender, EventArgs e)
        {
            // The list never holds more than the focused instruction, because only the focused
            // record is examined.
            List<ComboInsViewEntity> entityList = new List<ComboInsViewEntity>();
            object focusedRecord = tlstIns.GetDataRecordByNode(tlstIns.FocusedNode);
            if (focusedRecord == null)
            {
                OMsgBoxUtility.ShowTips(FindForm(), Resources.SpotNullDealInBatchNo);
                return;
            }
            if (focusedRecord is ComboInsViewEntity)
            {
                ComboInsViewEntity ce = focusedRecord as ComboInsViewEntity;
                //指令方向 如果是权益处理 还是询价类型的指令 提示不能已成交回退
                if (ce.EntrustDirectID == 5 || ce.EntrustDirectID == 6)
                {
                    // Directions 5 and 6 are refused for rollback with their own tip.
                    OMsgBoxUtility.ShowTips(FindForm(), Resources.SpotBeyondRetreatCommon);
                    return;
                }
                if (ce.InsStatus == '6')
                {
                    OMsgBoxUtility.ShowTips(FindForm(), Resources.SpotEntrustCancelNotDealInput);
                    return;
                }
                entityList.Add(ce);

            }
            else if (focusedRecord is ComboInsGroupViewEntity)
            {
                OMsgBoxUtility.ShowTips(FindForm(), Resources.ApplyToInsGroup);
                return;
            }
            // This is reached when the focused record is neither a single instruction nor a group.
            if (entityList.Count == 0)
            {
                OMsgBoxUtility.ShowTips(FindForm(), Resources.NotExistDealBack);
                return;
            }
            // Rollback is sent only after the user confirms with Yes.
            if (OMsgBoxUtility.ShowConfirmYesNo(this.FindForm(), Resources.DealBackConfirm) == true)
            {
                // The converted entities carry DealFlag -1 and no price or quantity, and the
                // presenter sends them through the same DataImport call as offline deals.
                List<DataImportEntity> parameter = ConvertToDataImport(entityList);
                _presenter.DataImport(parameter);
            }
        }

        //转换类型
        public List<DataImportEntity> ConvertToDataImport(List<ComboInsViewEntity> param)
        {
            // The method makes one import entity per instruction, in the order of the input. An
            // empty input gives an empty list.
            List<DataImportEntity> parameter = new List<DataImportEntity>();
            int innerRemark = 0;
            // InnerRemark depends only on IsNormalTrade, and btnDeal_Click sets it the same way.
            if (_isNormalTrade)
            {
                innerRemark = 4;
            }
            else
            {
                innerRemark = 3;
            }
            // Only InnerRemark, InsId, InsStockID and DealFlag are filled in. Price and quantity
            // keep their defaults.
            foreach (ComboInsViewEntity item in param)
            {
                DataImportEntity entransTemp = new DataImportEntity();
                entransTemp.InnerRemark = innerRemark;
                entransTemp.InsId = item.InsId;
                entransTemp.InsStockID = item.InsStockID;
                entransTemp.DealFlag = -1;
                parameter.Add(entransTemp);
            }
            return parameter;
        }
        /// <summary>
        /// 撤单触发器
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            //待撤销的指令
            List<IComboInsViewEntity> insList = new List<IComboInsViewEntity>();
            // Every collected instruction goes into insSpotList, and only those whose
            // SzBondTradeMethod is not "3" also go into insfixedList. For example, rows with
            // methods "3" and "1" give a spot list of both and a fixed list of just the second.
            List<IComboInsViewEntity> insSpotList = new List<IComboInsViewEntity>();
            List<IComboInsViewEntity> insfixedList = new List<IComboInsViewEntity>();
            // With the select column shown, the checked rows are cancelled. Without it, the
            // highlighted selection is used.
            if (_commonShowSelectColumn == true)
            {
                lock (EntityList)
                {
                    foreach (var entityItem in SelectedInsList)
                    {
                        // SelectedInsList already drops null records, so this check does not fire
                        // for those rows.
                        if (entityItem == null)
                            continue;
                        // Rows with InsId 0 are skipped for checked selections.
                        if (entityItem.InsId == 0)
                            continue;
                        // A single row adds itself. A group row adds each member in its Detail
                        // list instead of the group itself.
                        if (entityItem is ComboInsViewEntity)
                        {
                            insList.Add(entityItem);
                            if (entityItem.SzBondTradeMethod == "3")
                            {
                                insSpotList.Add(entityItem);
                            }
                            else
                            {
                                insSpotList.Add(entityItem);
                                insfixedList.Add(entityItem);
                            }
                        }
                        else if (entityItem is ComboInsGroupViewEntity)
                        {
                            ((ComboInsGroupViewEntity)entityItem).Detail.ForEach(x =>
                            {
                                insList.Add(x as ComboInsViewEntity);
                                // The trade method of the group row decides the lists for every
                                // member, not each member's own value.
                                if (entityItem.SzBondTradeMethod == "3")
                                {
                                    insSpotList.Add(x as ComboInsViewEntity);
                                }
                                else
                                {
                                    insSpotList.Add(x as ComboInsViewEntity);
                                    insfixedList.Add(x as ComboInsViewEntity);
                                }
                            });
                        }
                    }
                }
            }
            else
            {
                //队列选中数据
                System.Collections.ObjectModel.ReadOnlyCollection<TreeListNode> listInstruction = tlstIns.Selection;
                // The tree's Selection holds the highlighted rows, whose check boxes are hidden in
                // this mode.
                foreach (var tn in listInstruction)
                {
                    var row = tlstIns.GetDataRecordByNode(tn) as IComboInsViewEntity;
                    if (row == null)
                        continue;
                    if (row is ComboInsViewEntity)
                    {
                        insList.Add(row);
                        if (row.SzBondTradeMethod == "3")
                        {
                            insSpotList.Add(row);
                        }
                        else
                        {
                            insSpotList.Add(row);
                            insfixedList.Add(row);
                        }
                    }
                    else if (row is ComboInsGroupViewEntity)
                    {
                        ((ComboInsGroupViewEntity)row).Detail.ForEach(x =>
                        {
                            insList.Add(x as ComboInsViewEntity);
                            if (row.SzBondTradeMethod == "3")
                            {
                                insSpotList.Add(x as ComboInsViewEntity);
                            }
                            else
                            {
                                insSpotList.Add(x as ComboInsViewEntity);
                                insfixedList.Add(x as ComboInsViewEntity);
                            }
                        });
                    }
                }
            }
            // Nothing is cancelled unless at least one selected instruction, or a member of a
            // selected group, is executable (3).
            if (insList.Count == 0)
            {
                OMsgBoxUtility.ShowTips(FindForm(), Resources.TipInsPanelNoCheckedInsToCancel);
                return;
            }
            // The cast assumes every entry is a ComboInsViewEntity, which the collection above
            // ensures for both single rows and group members.
            var queryEnb = insList.FindAll(o => (o as ComboInsViewEntity).InsStatus == '3');
            // The executable check only decides whether to go on. The lists sent below still hold
            // every collected instruction, including rows with other statuses.
            if (queryEnb == null || queryEnb.Count == 0)
            {
                OMsgBoxUtility.ShowTips(FindForm(), Resources.TipInsPanelNoDirectInsToCancel);
                return;
            }
            // The same instruction can arrive both on its own and as a group member, so the ids
            // are de-duplicated before they are sent.
            List<int> nany = new List<int>(insList.Select(o => o.InsId).Distinct());
            if (nany.Count == 0)
            {
                // This tip is owned by the panel itself rather than by the host form.
                OMsgBoxUtility.ShowTips(this, Resources.NotExistCancelEntrust);
                return;
            }
            // The spot and fixed lists are de-duplicated in the same way as the full list.
            List<int> iny = new List<int>(insSpotList.Select(o => o.InsId).Distinct());
            List<int> fan = new List<int>(insfixedList.Select(o => o.InsId).Distinct());
            // A new MergeCancelOrder is built per click and owned by the host form. Its confirm
            // and tip flags come from the panel properties.
            MergeCancelOrder merge = new MergeCancelOrder(FindForm());
            merge.isShowConfirm = CancelTwiceTip;//是否在撤单界面显示类撤单提示
            merge.isShowTip = SuccessCanceOrderNeedTips;//是否显示提示
            // A "don't remind me again" change on the cancel dialog is forwarded through
            // NoMoreTipChangedEvent to the host.
            merge.NoMoreTipChangedEvent += cancelEntrust_NoMoreTipChangedEvent;
            // The full, spot and fixed id lists are handed over together, and MergeCancelOrder
            // carries out the cancel from there.
            merge.InsNoCancelEntrust(nany, iny, fan);

        }

        /// <summary>
        /// 传递事件
        /// </summary>
        /// <param name="type">类型</param>
        /// <param name="args">Boolean 值</param>
        private void cancelEntrust_NoMoreTipChangedEvent(string type, bool args)
        {
            // The event is forwarded only when a host has subscribed.
            if (_noMoreTipChanged != null)
                _noMoreTipChanged(type, args);
        }

        /// <summary>
        /// 设置N状态,表示已查看
        /// </summary>
        private void setNewInsItem_Click(object sender, EventArgs e)
        {
            //选中的指令
            var rows = new List<int>();
            //队列选中数据
            System.Collections.ObjectModel.ReadOnlyCollection<TreeListNode> listInstruction = tlstIns.Selection;
            // The highlighted selection is used here, not the check boxes, whatever
            // CommonShowSelectColumn says.
            foreach (var tn in listInstruction)
            {
                var row = tlstIns.GetDataRecordByNode(tn) as IComboInsViewEntity;
                if (row != null)
                {
                    if (row is ComboInsViewEntity)
                    {
                        // A single instruction is added only when IsNewIns is false. Group members
                        // follow the same rule through AddNeedSetStatusIns.
                        if (!row.IsNewIns)
                            rows.Add(row.InsId);
                    }
                    else if (row is ComboInsGroupViewEntity)
                    {
                        ((ComboInsGroupViewEntity)row).Detail.ForEach(x =>
                        {
                            AddNeedSetStatusIns(rows, (x as ComboInsViewEntity));
                        });
                    }
                }
            }
            // When nothing qualifies, neither the local flags nor the server are touched.
            if (rows == null || rows.Count == 0)
                return;
            // The local entities change first and are redrawn, and then the presenter gets the
            // same ids. Only ids collected above are sent.
            SetInsNewStatus(rows, false);
            _presenter.UpdateInsNewFlags(rows, false);
        }

        /// <summary>
        /// 添加到待设置新状态的待指令列表
        /// </summary>
        /// <param name="rows">待设置新状态的指令Id队列</param>
        /// <param name="line">当前指令</param>
        private void AddNeedSetStatusIns(List<int> rows, ComboInsViewEntity line)
        {
            //已经设置过的，不能再进行设置
            if (line.IsNewIns == true)
                return;
            // The id is added without a duplicate check, so the list may repeat ids when rows are
            // repeated.
            rows.Add(line.InsId);
        }

        /// <summary>
        /// 全选
        /// </summary>
        private void btnAll_Click(object sender, EventArgs e)
        {
            lock (EntityList)
            {
                // CheckAll checks every node in the tree, groups and members alike.
                tlstIns.CheckAll();
            }
        }

        /// <summary>
        /// 全不选
        /// </summary>
        private void btnNone_Click(object sender, EventArgs e)
        {
            // The button shares UnCheckAll with hosts.
            UnCheckAll();
        }

        /// <summary>
        /// 反选
        /// </summary>
        private void btnReverse_Click(object sender, EventArgs e)
        {
            lock (EntityList)
            {
                // Only top-level nodes are visited. For a group, its children are inverted and the
                // group's own check box is left alone.
                foreach (var tmp in tlstIns.Nodes)
                {
                    // The node is cast back to TreeListNode because the Nodes collection is
                    // enumerated as object.
                    object node = tmp;
                    TreeListNode tlt = node as TreeListNode;
                    var ins = tlstIns.GetDataRecordByNode(tlt) as IComboInsViewEntity;
                    //如果是组节点，反选组内节点，如果是单个节点，反选节点
                    if (ins is ComboInsGroupViewEntity)
                    {
                        if (tlt.Nodes != null && tlt.Nodes.Count > 0)
                        {
                            foreach (var dbNode in tlt.Nodes)
                            {
                                var _node = dbNode as TreeListNode;
                                var _ins = tlstIns.GetDataRecordByNode(_node) as ComboInsViewEntity;
                                if (_ins != null)
                                {
                                    // Only children whose record is a single instruction are
                                    // toggled. A group with no children is skipped.
                                    _node.Checked = !_node.Checked;
                                }
                            }
                        }
                    }
                    else if (ins is ComboInsViewEntity)
                    {
                        tlt.Checked = !tlt.Checked;
                    }
                }
            }
        }

        /// <summary>
        /// 菜单打开时相应状态切换
        /// </summary>
        private void context_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Visibility is recomputed each time the menu opens, so a change to
            // CommonShowSelectColumn shows at the next right-click. The mark-as-viewed item is
            // always visible.
            if (_commonShowSelectColumn)
            {
                //显示选择菜单相关
                //选中分隔符
                selectSeparator.Visible = true;
                //全选
                selectItem.Visible = true;
                //反选
                cancelSelectItem.Visible = true;
            }
            else
            {
                //不显示选择菜单相关
                //选中分隔符
                selectSeparator.Visible = false;
                //全选
                selectItem.Visible = false;
                //反选
                cancelSelectItem.Visible = false;
            }
        }

        /// <summary>
        /// 设置新状态图片绑定值
        /// </summary>
        private void tlstIns_TreeListImageCellCustomImage(object sender, TreeListImageCellCustomImageArgs e)
        {
            // A node without a record gets no image in any image column.
            IComboInsViewEntity ent = tlstIns.GetDataRecordByNode(e.Node) as IComboInsViewEntity;
            if (ent == null)
            {
                e.Image = null;
                e.ImageIsNullShowDisPlay = false;
                return;
            }
            switch (e.Column.FieldName)
            {
                case "IsNewIns":
                case "InsPriority":
                    // The two field names share one case label and are told apart here. A new
                    // instruction shows the new-instruction image, and any other row gets the
                    // empty image.
                    if (e.Column.FieldName == "IsNewIns")
                    {
                        e.ImageEnum = ent.IsNewIns ? OSkinManager.ImageSetEnum.队列_新指令 : OSkinManager.ImageSetEnum.Empty;
                        e.ImageIsNullShowDisPlay = false;
                        break;
                    }
                    // Child rows of a type '2' group show no priority image. Only the group row
                    // and single instructions do.
                    if (ent.InsType == '2')
                    {
                        //组别

                        if (e.Node.ParentNode != null)
                        {
                            e.ImageIsNullShowDisPlay = false;
                        }
                        else
                        {
                            //设置指令优先级的状态图片、Tooltip显示
                            SetInsPriortyStatusImage(e, ent.InsPriority);
                        }
                    }
                    else
                    {
                        //设置指令优先级的状态图片、Tooltip显示
                        SetInsPriortyStatusImage(e, ent.InsPriority);
                    }
                    // Columns other than IsNewIns and InsPriority are left untouched.
                    break;
            }
        }

        /// <summary>
        /// 设置指令优先级的状态图片、Tooltip显示
        /// </summary>
        private void SetInsPriortyStatusImage(TreeListImageCellCustomImageArgs e, int inspriorty)
        {
            // Images are not shown as a placeholder when empty, so any priority other than 1 or 2
            // gives a blank cell.
            e.ImageIsNullShowDisPlay = false;
            switch (inspriorty)
            {
                // Only priorities 1 and 2 get an image and text. Any other value leaves the cell
                // empty.
                case 1:
                    e.ImageEnum = OSkinManager.ImageSetEnum.队列_指令优先级紧急;
                    e.DisplayText = "紧急";
                    break;
                case 2:
                    e.ImageEnum = OSkinManager.ImageSetEnum.队列_指令优先级简单;
                    e.DisplayText = "简单";
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 具体写勾选操作
        /// </summary>
        private void DoSelectListCheck(bool orderChecked)
        {
            //选中队列
            System.Collections.ObjectModel.ReadOnlyCollection<TreeListNode> listInstruction = tlstIns.Selection;
            // Only selected rows that have a data record get their check box changed.
            foreach (var tn in listInstruction)
            {
                // Selected nodes without a record keep their current check state.
                IComboInsViewEntity row = tlstIns.GetDataRecordByNode(tn) as IComboInsViewEntity;
                if (row == null)
                    continue;
                tn.Checked = orderChecked;
            }
        }

        /// <summary>
        /// 选择菜单时的操作（全选）
        /// </summary>
        private void selectItem_Click(object sender, EventArgs e)
        {
            // The "select" menu item checks the highlighted rows, and cancelSelectItem unchecks
            // them.
            DoSelectListCheck(true);
        }

        /// <summary>
        /// 选择菜单时的操作（反选）
        /// </summary>
        private void cancelSelectItem_Click(object sender, EventArgs e)
        {
            DoSelectListCheck(false);
        }

        /// <summary>
        /// 选择筛选指令类型委托
        /// </summary>
        private void rbt_Click(object sender, EventArgs e)
        {
            //强制CheckChange事件触发
            var op = sender as RadioButton;
            // A click that leaves the button unchecked is ignored, so the filter only re-runs for
            // the newly chosen button.
            if (op == null) return;
            // Clicking the button that is already checked still passes this test, so the filter is
            // reapplied anyway.
            if (op.Checked == false)
                return;
            // RefreshFromCache reruns InsCacheFilter and FilterInsStatus on the cached
            // instructions with the radio button that is now checked.
            _insCacheView.RefreshFromCache();
            //缓存刷新数据
            tlstIns.RefreshDataSource();
            // Checks are cleared after the refresh, because rows that were checked may no longer
            // be in the filtered list.
            tlstIns.ClearNodeDataChecked();

            // After filtering, the first row gets focus if none is focused, so Enter and
            // double-click have a target.
            if (tlstIns.FocusedNode == null && tlstIns.Nodes.Count > 0)
                tlstIns.FocusedNode = tlstIns.Nodes[0];
        }

        /// <summary>
        /// 双击事件
        /// </summary>
        private void tlstIns_DoubleClick(object sender, EventArgs e)
        {
            // The try wraps only the expand flag logic. The order step below runs in every case.
            try
            {
                //先改变是否展开属性再双击展开
                object focusedRecord = tlstIns.GetDataRecordByNode(tlstIns.FocusedNode);
                if (focusedRecord != null && focusedRecord is ComboInsGroupViewEntity)
                {
                    //公平委托面板-----------(不关联组的时候，组只有一个指令且指令类型一致的组，双击可以挂起委托)
                    if (_isFair)
                    {
                        ComboInsGroupViewEntity ce = (ComboInsGroupViewEntity)focusedRecord;
                        // On the fair panel, a group with a single stock and a single market is
                        // handed to order entry instead of being expanded by the double-click.
                        // Other groups expand or collapse.
                        if (ce.StockCodeList.Count == 1 && ce.MarketNoList.Count == 1)
                        {
                            // The expand flag is set before OrderFromGridControl runs. A
                            // single-stock, single-market group then goes to fair entry instead of
                            // expanding.
                            tlstIns.NodeDoubleClickExpaned = false;
                        }
                        else
                        {
                            tlstIns.NodeDoubleClickExpaned = true;
                        }
                    }
                    else if (_commonShowSelectColumn)//正常委托面板（指令集合面板，里面存在选择按钮）-----------（双击可以挂起委托）
                    {
                        // With check boxes shown, a group double-click toggles its check and
                        // raises the entry events instead of expanding.
                        tlstIns.NodeDoubleClickExpaned = false;
                    }
                    else//正常委托面板（指令集合面板，里面不存在选择按钮）-----------（双击展开、折叠指令组）
                    {
                        tlstIns.NodeDoubleClickExpaned = true;
                    }
                }
            }
            catch
            {
            }
            // This runs even when setting the expand flag throws, because the exception is
            // swallowed above.
            OrderFromGridControl();
        }

        /// <summary>
        /// 进行组选操作
        /// 普通指令选择到订单中  组指令将组内指令选中到订单中
        /// </summary>
        void SelectEntrustOrder()
        {
            // Without the select column, double-click and Enter leave check boxes alone.
            if (!_commonShowSelectColumn) return;
            TreeListNode node = tlstIns.FocusedNode;
            if (node == null)
                return;
            // A group node's own check box is toggled here, unlike btnReverse_Click, which toggles
            // only its children.
            node.Checked = !node.Checked;
        }

        /// <summary>
        /// 公平委托
        /// </summary>
        private void FairEntrustOrder()
        {
            // With no FairEntrust subscriber, nothing below runs, even the reset event.
            if (_fairEntrustEventHandler == null) return;
            // A missing focused node or record ends the method without raising any event.
            IComboInsViewEntity ent = tlstIns.GetDataRecordByNode(tlstIns.FocusedNode) as IComboInsViewEntity;
            if (ent == null) return;
            ComboInsGroupViewEntity groupIns = ent as ComboInsGroupViewEntity;
            // A group can go to fair entry only when its stocks, markets and directions each have
            // exactly one value. In that case the batch number is passed with InsId 0 and FundId
            // 0.
            if (groupIns != null && groupIns.StockCodeList.Count == 1 && groupIns.MarketNoList.Count == 1 && groupIns.DirectionList.Count == 1)
            {
                // Worked case: a group of batch 12 with one stock, one market and one direction
                // calls FairEntrustFunc with those three values, batch 12, InsId 0 and FundId 0.
                FairEntrustFunc(groupIns.StockCodeList[0], groupIns.MarketNoList[0], groupIns.DirectionList[0], groupIns.BatchSerialNo, 0, 0);
            }
            else if (groupIns != null)
            {
                // A group that mixes stocks, markets or directions resets the fair panel. A group
                // with an empty list does nothing.
                if (groupIns.StockCodeList.Count > 1 || groupIns.MarketNoList.Count > 1 || groupIns.DirectionList.Count > 1)
                {
                    if (_resetFairOrderPanelEventHandler != null)
                    {
                        _resetFairOrderPanelEventHandler(this, string.Empty);
                    }
                    return;
                }
            }
            else
            {
                ComboInsViewEntity normalIns = ent as ComboInsViewEntity;
                if (normalIns != null)
                {
                    // A single instruction passes batch 0 with its own InsId and FundId, the
                    // reverse of the group case.
                    FairEntrustFunc(normalIns.StockCode, normalIns.MarketNo, normalIns.EntrustDirectID, 0, normalIns.InsId, normalIns.FundId);
                }
            }
        }

        /// <summary>
        /// 公平委托共用方法
        /// </summary>
        /// <param name="stockCode">证券代码</param>
        /// <param name="marketNo">交易市场</param>
        /// <param name="direction">委托方向</param>
        /// <param name="batchSerialNo">批量号</param>
        /// <param name="insId">指令Id</param>
        /// <param name="fundId">产品Id</param>
        private void FairEntrustFunc(string stockCode, int marketNo, int direction, int batchSerialNo, int insId, int fundId)
        {
            // The same subscriber check as FairEntrustOrder guards direct calls.
            if (_fairEntrustEventHandler == null) return;
            //证券不存在时不处理
            var stock = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(stockCode, marketNo, false);
            // When the stock is missing from the cache, nothing is raised, so the fair panel keeps
            // whatever it showed before.
            if (stock == null || ((BRITEREX.Cache.ICachePersistent)stock).IsNull())
                return;
            // The block type is taken from the cached stock rather than from the instruction.
            string blockType = CommFunc.getBlockType(stock.ReportCode, stock.MarketNo);
            //获取代码所支持的交易方向
            var model = CommFunc.GetEntrustInfo(stock.MarketNo.ToString(), stock.StockType.ToString(), direction.ToString(), blockType);
            // An unsupported direction still raises FairEntrust, with an empty stock code and
            // MarketNo and direction set to -1, so the listener can clear its panel before the tip
            // is shown.
            if (model == null || model.SupportFairtrade == false)
            {
                // The direction name is looked up only to word the tip. Its absence does not stop
                // the event from being raised first.
                var directionEnt = GContext.Get<BRITEREX.Cache.IClientCacheReader>().EntrustDirection.GetAll().Find(item => item.EntrustDirection == direction);

                // BatchSerialNo, InsId and FundId are still passed, so the listener knows which
                // row was refused.
                var args = new FairInsDoubleClickEventArgs { StockCode = string.Empty, MarketNo = -1, EntrustDirectID = -1, BatchSerialNo = batchSerialNo, InsId = insId, FundId = fundId };
                _fairEntrustEventHandler(this, args);

                #region 提示信息

                // If the direction is not found in the cache, a generic tip is shown in place of
                // one that names the direction.
                if (directionEnt == null)
                {
                    OMsgBoxUtility.ShowTips(FindForm(), Resources.ErrorNotSupportFairEntrust);
                    return;
                }
                OMsgBoxUtility.ShowTips(FindForm(),
                    string.Format(Resources.ErrorBizNotSupportFairEntrust, directionEnt.EntrustDirectionName));
                #endregion
                return;
            }

            // The arguments carry the values passed in, not the cached stock's fields, apart from
            // the checks above.
            FairInsDoubleClickEventArgs fairArgs = new FairInsDoubleClickEventArgs
            {
                InsId = insId,
                StockCode = stockCode,
                MarketNo = marketNo,
                EntrustDirectID = direction,
                BatchSerialNo = batchSerialNo,
                FundId = fundId
            };
            // The event is raised synchronously, so the listener runs before this method returns.
            _fairEntrustEventHandler(this, fairArgs);
        }

        /// <summary>
        /// 个股委托
        /// </summary>
        private void NormalEntrustOrder()
        {
            // With no NormalEntrust subscriber, no event is raised and no tip is shown.
            if (_normalEntrustEventHandler == null) return;
            // Group rows cast to null here, so a group never reaches normal entry.
            ComboInsViewEntity ent = tlstIns.GetDataRecordByNode(tlstIns.FocusedNode) as ComboInsViewEntity;
            if (ent == null) return;
            //指令单状态 0-未执行 1-部分执行 2-全部执行 3-可执行 4-委托处理中 5-委托已接受 6-已撤单 7-已完成
            var insStatus = ent.InsStatus;
            // Only an executable instruction (3) carries full order data. Cancelled, completed and
            // every other status send only the InsId with InsStatus -1 and then show a tip, so the
            // listener can clear its entry panel.
            switch (insStatus)
            {
                case '3':
                    {
                        // ReportCode is filled from StockCode. The rival company, trade party and
                        // trader fields fill the Self fields, and SzBondTradeMethod is read from
                        // the instruction's InsStock and converted to int.
                        var args = new InsDoubleClickEventArgs
                        {
                            InsId = ent.InsId,
                            InsStockID = ent.InsStockID,
                            AssetId = ent.AssetId,
                            FundId = ent.FundId,
                            CombiId = ent.CombiId,
                            StockCode = ent.StockCode,
                            ReportCode = ent.StockCode,
                            MarketNo = ent.MarketNo,
                            EntrustDirectID = ent.EntrustDirectID,
                            InsPrice = ent.InsPrice,
                            InsRemainNum = Convert.ToInt64(ent.InsRemainNum),
                            InsRemainBalance = ent.UnEntrustBalance,
                            StrategyRemainNum = Convert.ToInt64(ent.InsStrategyRemainNum),
                            IsNewIns = ent.IsNewIns,
                            FixRemark = ent.Remark,
                            OrderId = ent.OrderId,
                            CustomOrderNo = ent.CustomOrderNo,
                            SzBondTradeMethod = Convert.ToInt32(ent.InsStock.SzBondTradeMethod),
                            SelfCompanycode = ent.RivalCompanycode,
                            SelfTradeParty = ent.RivalTradeParty,
                            SelfTradercode = ent.RivalTraderode,
                            EngagedNo = ent.EngagedNo,
                            OperFlag = ent.OperFlag
                        };
                        // Only the executable branch returns at once. The other branches break
                        // after showing their tip.
                        _normalEntrustEventHandler(this, args);
                        return;
                    }
                // The cancelled, completed and default branches build the same short argument set
                // and differ only in the tip text.
                case '6':
                    {
                        InsDoubleClickEventArgs args = new InsDoubleClickEventArgs();
                        args.InsId = ent.InsId;
                        args.InsStatus = -1;
                        args.IsNewIns = ent.IsNewIns;
                        _normalEntrustEventHandler(this, args);
                        OMsgBoxUtility.ShowTips(FindForm(), Resources.TipInsPanelHasCancel);
                        break;
                    }
                case '7':
                    {
                        InsDoubleClickEventArgs args = new InsDoubleClickEventArgs();
                        args.InsId = ent.InsId;
                        args.InsStatus = -1;
                        args.IsNewIns = ent.IsNewIns;
                        _normalEntrustEventHandler(this, args);
                        OMsgBoxUtility.ShowTips(FindForm(), Resources.TipInsPanelHasDone);
                        break;
                    }
                default:
                    {
                        InsDoubleClickEventArgs args = new InsDoubleClickEventArgs();
                        args.InsId = ent.InsId;
                        args.InsStatus = -1;
                        args.IsNewIns = ent.IsNewIns;
                        _normalEntrustEventHandler(this, args);
                        OMsgBoxUtility.ShowTips(FindForm(), Resources.TipInsPanelInvalidIns);
                        break;
                    }
            }
        }


        /// <summary>
        /// 从表单控件中取指令编号
        /// </summary>
        private void OrderFromGridControl()
        {
            //进行组选操作
            SelectEntrustOrder();
            // Enter and double-click run all three steps in this order: toggle the check, normal
            // entry, then fair entry. Each entry step returns early when nobody has subscribed to
            // its event.
            NormalEntrustOrder();
            // Fair entry runs after normal entry, so a host subscribed to both gets both events
            // for one double-click.
            FairEntrustOrder();
        }
        /// <summary>
        /// 单击
        /// </summary>
        private void tlstIns_Click(object sender, EventArgs e)
        {
            // Group rows are passed to the single-click event too, since the record is cast to the
            // shared interface.
            IComboInsViewEntity ent = tlstIns.GetDataRecordByNode(tlstIns.FocusedNode) as IComboInsViewEntity;
            if (ent == null)
            {
                return;
            }
            if (_insRowSingleClick != null)
            {
                _insRowSingleClick(this, ent);
            }
        }

        /// <summary>
        /// 焦点节点变化时切换离线导入面板
        /// </summary>
        private void tlstIns_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            //如果显示离线导入按钮则显示相应的离线导入面板，否则就都不显示
            if (_commonShowBtnDeal == false)
            {
                return;
            }
            // A group row hides the panel. A node without a record leaves its visibility as it
            // was.
            object focusedRecord = tlstIns.GetDataRecordByNode(tlstIns.FocusedNode);
            if (focusedRecord is ComboInsViewEntity)
            {
                ComboInsViewEntity ce = focusedRecord as ComboInsViewEntity;
                string paraValue = "0";
                // The deal panel is shown only for funds whose parameter 100011 is "0", and it is
                // always hidden for group rows.
                paraValue = GContext.Get<BRITEREX.Cache.IClientCacheReader>().FundParamValue.GetPK(100011, _companyid, ce.FundId).ParamValue;
                // The same fund parameter 100011 and the value "0" decide deal-entry hiding in
                // InsCacheFilter.
                if (paraValue == "0")
                {
                    //显示
                    dealPanel.Visible = true;
                }
                else
                {
                    //不显示
                    dealPanel.Visible = false;
                }
            }
            else if (focusedRecord is ComboInsGroupViewEntity)
            {
                //不显示
                dealPanel.Visible = false;
            }
        }
        /// <summary>
        /// 回车事件
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            // keyData includes modifier keys, so only a plain Enter matches. Shift+Enter or
            // Ctrl+Enter pass through unchanged.
            switch (keyData)
            {
                case Keys.Enter:
                    OrderFromGridControl();
                    break;
            }
            // Enter starts order entry and is still passed to the base class, so other Enter
            // handling also runs.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
        #endregion
        #region 公共方法
        /// <summary>
        /// 刷新数据异步
        /// </summary>
        public void RefreshData()
        {
            // The asynchronous refresh returns at once. The presenter is null at design time, so
            // neither refresh can run there.
            _presenter.AsyncRefreshFromServer();
        }

        /// <summary>
        /// 刷新数据同步
        /// </summary>
        public void RefreshFromServer()
        {
            // The synchronous refresh blocks the caller until the presenter finishes.
            _presenter.SyncRefreshFromServer();
        }
        /// <summary>
        /// 定位指令
        /// </summary>
        public void GetFocusByInsId(int insId)
        {
            lock (EntityList)
            {
                tlstIns.Selection.Clear();
                // Only top-level nodes are searched. An instruction that sits inside a group is
                // not found, and the selection is left empty.
                foreach (TreeListNode item in tlstIns.Nodes)
                {
                    // Group rows cast to null and are skipped, so only top-level single
                    // instructions can match.
                    IComboInsViewEntity ent3 = tlstIns.GetDataRecordByNode(item) as ComboInsViewEntity;
                    if (ent3 == null) continue;
                    if (ent3.InsId == insId)
                    {
                        // The first match is selected and focused and the loop stops. Without a
                        // match, the cleared selection stays empty and the focus is unchanged.
                        tlstIns.Selection.Add(item);
                        tlstIns.FocusedNode = item;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// 控件需要聚焦时，让控件聚焦
        /// </summary>
        public void GetDefaultFocus()
        {
            // This only moves keyboard focus to the tree, so Enter goes to ProcessCmdKey.
            tlstIns.Focus();
        }
        /// <summary>
        /// 关闭指令队列前，取消对缓存的注册
        /// </summary>
        public void CancelCacheRegister()
        {
            try
            {
                // A call before OnLoad finds no controller and does nothing.
                if (_insCacheView != null)
                {
                    // After disposal the panel no longer receives cache updates, and
                    // RefreshFromCache must not be called again.
                    _insCacheView.Dispose();
                }
            }
            catch (Exception err)
            {
                // A failure during disposal is wrapped with its own resource message and shown,
                // not rethrown.
                OMsgBoxUtility.ShowException(FindForm(), new OException(Resources.ErrorInsPanelCancelRegister, err));
            }
        }

        /// <summary>
        /// 设置N状态
        /// </summary>
        /// <param name="insNoList">需要设置的iIns列表</param>
        /// <param name="setOld">设置为oldIns</param>
        public void SetInsNewStatus(List<int> insNoList, bool setOld)
        {
            // The call is re-posted with the same list object, so a caller that changes the list
            // afterwards affects what is applied.
            if (InvokeRequired)
            {
                // Calls from other threads are queued with BeginInvoke and the method returns at
                // once. Callers must not expect the flags to be updated by the time it returns.
                BeginInvoke((Action<List<int>, bool>)SetInsNewStatus, insNoList, setOld);
                return;
            }
            // An empty insNoList is not an error. The loop simply does nothing and the tree is
            // still refreshed.
            if (EntityList == null || insNoList == null)
                return;
            // Ids not found in the tree are skipped, and no error is raised.
            foreach (var item in insNoList)
            {
                // EntityList rebuilds a new List from the tree's data source on every read, so
                // each lookup here walks a fresh copy. The entities inside are the same objects
                // the tree shows, which is why updating a found entity and then calling
                // RefreshDataSource changes the grid.
                var b = EntityList.Find((o) => { return o.InsId == item; });
                // UpdateInsNewFlags is called on the tree's own entity object, so the change shows
                // after RefreshDataSource.
                if (b != null)
                    b.UpdateInsNewFlags(setOld);
            }
            // The redraw runs even when no id matched.
            tlstIns.RefreshDataSource();
        }

        /// <summary>
        /// 异步加载指令
        /// </summary>
        public void AsynInitAllIns()
        {
            // Only the current data source is redrawn. Nothing is fetched from the server or the
            // cache.
            tlstIns.RefreshDataSource();
        }

        /// <summary>
        /// 接收公平委托面板传递的信息
        /// </summary>
        /// <param name="args">传递的信息</param>
        public void FairOrderFromMessage(FairInsDoubleClickEventArgs args)
        {
            // The arguments are passed on unchanged, without the stock and fair-trade checks of
            // FairEntrustFunc.
            if (_fairEntrustEventHandler != null)
                _fairEntrustEventHandler(this, args);
        }

        /// <summary>
        /// 普通委托信息
        /// </summary>
        /// <param name="args">InsDoubleClickEventArgs</param>
        public void NormalOrderFromMessage(InsDoubleClickEventArgs args)
        {
            // Like FairOrderFromMessage, this relays host arguments to NormalEntrust subscribers
            // with no status checks.
            if (_normalEntrustEventHandler != null)
                _normalEntrustEventHandler(this, args);
        }

        /// <summary>
        /// 设置默认委托可执行
        /// </summary>
        public void SetDefaultFilter()
        {
            // If "entrust unfinished" is already checked, nothing is refreshed.
            if (rbtEntrustUnfinish.Checked == false)
            {
                // Unlike rbt_Click, this path neither redraws nor clears checks. It relies on
                // RefreshFromCache to update the tree.
                rbtEntrustUnfinish.Checked = true;
                // Setting Checked in code does not raise Click, so the cache is refreshed here by
                // hand.
                _insCacheView.RefreshFromCache();
            }
        }

        /// <summary>
        /// 取消全选指令
        /// </summary>
        public void UnCheckAll()
        {
            lock (EntityList)
            {
                // UncheckAll clears the checks of every node, groups included.
                tlstIns.UncheckAll();
            }
        }

        /// <summary>
        /// 定位焦点行
        /// </summary>
        public void FocusFromOuter()
        {
            try
            {
                // Focus is set before the node work, so the tree has focus even if the rest
                // throws.
                tlstIns.Focus();
                // Any exception, including one from a null FocusedNode, is swallowed. In that case
                // the tree only receives focus.
                if (tlstIns.FocusedNode.Id != 0)
                {
                    // A focused node with a non-zero Id is focused again through SetFocusedNode. A
                    // node with Id 0 is replaced by the first top-level node, when one exists.
                    tlstIns.SetFocusedNode(tlstIns.FocusedNode);
                }
                else if (tlstIns.FocusedNode.Id == 0 && tlstIns.Nodes != null && tlstIns.Nodes.FirstNode != null)
                {
                    tlstIns.SetFocusedNode(tlstIns.Nodes.FirstNode);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// 指令列表中批量勾选指定批量号
        /// </summary>
        public void CheckBatchIns(List<int> batchNoList)
        {
            lock (EntityList)
            {
                // Only top-level group rows are checked or unchecked. Single instructions keep
                // their current check state.
                if (batchNoList == null || batchNoList.Count == 0) return;
                // The selection is cleared before the empty-list check only when the list has
                // entries. An empty or null list leaves the tree untouched.
                tlstIns.Selection.Clear();
                //是否包含有传进来的批量号
                foreach (TreeListNode item in tlstIns.Nodes)
                {
                    var entity = tlstIns.GetDataRecordByNode(item) as IComboInsViewEntity;
                    if (entity is ComboInsGroupViewEntity)
                    {
                        // Worked case: batchNoList [5, 8] with top-level groups 5, 7 and 8 checks
                        // 5 and 8, unchecks 7, and leaves the focus on group 8, the last match in
                        // node order.
                        if (batchNoList.Exists(x => x == entity.BatchSerialNo))
                        {
                            item.Checked = true;
                            if (!tlstIns.Selection.Contains(item))
                            {
                                tlstIns.Selection.Add(item);
                                // Focus moves with each newly selected match, so it ends on the
                                // last matching group.
                                tlstIns.FocusedNode = item;
                            }
                        }
                        else
                        {
                            item.Checked = false;
                        }
                    }
                }

            }
        }
        #endregion

        #region 格式化显示

        /// <summary>
        /// 设置状态时
        /// </summary>
        private void tlstIns_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            // Cells are drawn while the tree paints, so any null node or record just keeps the
            // default drawing.
            if (e == null || e.Node == null)
                return;
            var ent = tlstIns.GetDataRecordByNode(e.Node) as IComboInsViewEntity;
            if (ent == null)
                return;
            switch (e.Column.FieldName)
            {
                case "InsStatusName":
                    // The status and trade status columns change only their text colour. Their
                    // text is handled below or left as is.
                    SetInsStatusImage(e, ent.InsStatusName);//设置指令状态
                    break;
                case "TradeStatusText":
                    SetH5TradeStatusImage(e, ent.TradeStatusText);//设置H5交易状态
                    break;
                case "InsIdStr":
                    e.CellText = ent.InsIdStr;
                    break;
                case "InsPriceText":
                    e.CellText = ent.InsPriceText;
                    break;
                case "InsAmountText":
                    e.CellText = ent.InsAmountText;//指令数量
                    break;
                case "LastPriceText":
                    e.CellText = ent.LastPriceText;
                    break;
                case "EntrustProcessText":
                    // The progress text is stored in a field, but it is used only within this
                    // call.
                    _entrustProcessText = ent.EntrustProcessText;//委托进度
                    // Text ending in "%" keeps the default drawing of the cell. Only other
                    // progress texts replace the cell text.
                    if (_entrustProcessText.EndsWith("%") == false)
                        e.CellText = _entrustProcessText;
                    break;
                case "DealProcessText":
                    _dealProcessText = ent.DealProcessText;//成交进度
                    if (_dealProcessText.EndsWith("%") == false)
                        e.CellText = _dealProcessText;
                    break;
                case "UnEntrustAmount":
                    e.CellText = ent.UnEntrustAmountText;//待委托数量
                    break;
                case "EntrustAmount":
                    e.CellText = ent.EntrustAmountText;//已委托数量
                    break;
                case "DealAmount":
                    e.CellText = ent.DealAmountText;//已成交数量
                    break;
                case "UnEntrustBalance":
                    e.CellText = ent.UnEntrustBalanceText;
                    break;
                case "EntrustBalance":
                    e.CellText = ent.EntrustBalanceText;
                    break;
                case "DealAvgPrice":
                    e.CellText = ent.DealAvgPriceText;//成交均价
                    break;
            }
            // Worked case: a LastPrice of 0 or -1 shows "--", and 1.25 keeps its formatted text.
            // For the trade status column, this overrides the text after its colour was set above.
            if (e.Column.FieldName == "LastPriceText" || e.Column.FieldName == "TradeStatusText")
            {
                // A last price below 0.000001, including zero or a negative value, shows "--" in
                // both the price column and the trade status column.
                if ((ent.LastPrice - 0) < 0.000001)
                {
                    e.CellText = "--";
                }
            }
        }

        /// <summary>
        /// 设置h5交易状态
        /// </summary>
        private void SetH5TradeStatusImage(CustomDrawNodeCellEventArgs e, string h5Status)
        {
            //H5交易状态
            switch (h5Status)
            {
                // Only these three status texts change colour. Any other text keeps the default
                // colour.
                case "正在进行":
                    e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_停用拒绝;
                    break;
                case "提前收市":
                case "暂停交易":
                    e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_正在进行中;
                    break;
            }
        }

        /// <summary>
        /// 设置指令状态
        /// 0-未执行 1-部分执行 2-全部执行 3-可执行 4-委托处理中 5-委托已接受 6-已撤单 7-已完成
        /// </summary>
        private void SetInsStatusImage(CustomDrawNodeCellEventArgs e, string status)
        {
            //指令状态
            switch (status)
            {
                // Status names other than these four keep the default colour.
                case "可执行":
                    e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_正在进行中;
                    break;
                case "全部执行":
                case "已完成":
                    e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_完成;
                    break;
                case "已撤单":
                    e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_停用拒绝;
                    break;
            }
        }
        #endregion

        #region 组件设计器生成的代码

        /// <summary>
        /// The components container is disposed in Dispose. The cache controller is released only
        /// through CancelCacheRegister.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private OFlatButtonH28 btnCancel;
        private ORadioButton rbtCancel;
        private ORadioButton rbtDealFinish;
        private ORadioButton rbtEntrustFinish;
        private ORadioButton rbtEntrustUnfinish;
        private ORadioButton rbtAll;
        private OPanel pnlSum;
        private OPanel pnlSelect;
        private OPanel pnlState;
        private OPanel pnlBtn;
        private OContextMenuStrip context;
        private ToolStripMenuItem setNewInsItem;
        private OPanel batchPanel1;
        private ToolStripSeparator selectSeparator;
        private TORREBEX.Controls.hsToolStripMenuItem selectItem;
        private TORREBEX.Controls.hsToolStripMenuItem cancelSelectItem;
        private OTreeList tlstIns;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private OLabel label1;
        private OFlatButtonH28 btnReverse;
        private OFlatButtonH28 btnNone;
        private OFlatButtonH28 btnAll;
        private OSeparateLabel oSeparateLabel1;
        private OSeparateLabel oSeparateLabel;
        private OPanel dealPanel;
        private OFlatButtonH28 btnDeal;
        private OFlatButtonH28 btnDealBack;
        private OTreeListColumn colPrimaryKey;
        private OTreeListColumn colParentKey;
        private OTreeListColumn colInsBatchSerialNo;
        private OTreeListColumn colInsId;
        private OTreeListColumn colFundName;
        private OTreeListColumn colAssetName;
        private OTreeListColumn colReportCode;
        private OTreeListColumn colStockName;
        private OTreeListColumn colEntrustDirection;
        private OTreeListColumn colInsAmount;
        private OTreeListColumn colInsPrice;
        private OTreeListColumn colInsBalance;
        private OTreeListColumn colUnEntrustAmount;
        private OTreeListColumn colEntrustAmount;
        private OTreeListColumn colEntrustBalance;
        private OTreeListColumn colTodayDealAmount;
        private OTreeListColumn colDealBalance;
        private OTreeListColumn colDealAvgPrice;
        private OTreeListColumn colDealRatio;
        private OTreeListColumn colEntrustRatio;
        private OTreeListColumn colInsStatus;
        private OTreeListColumn colInsBeginDate;
        private OTreeListColumn colInsEndDate;
        private OTreeListColumn colDirectOperator;
        private OTreeListColumn colNew;
        private OTreeListColumn colInsPriority;
        private OTreeListColumn colLastPrice;
        private OTreeListColumn colTradeStatus;
        private OTreeListColumn colUnEntrustBalance;
        private OTreeListColumn colCombi;
        private OTreeListColumn colRemark;
        private OTreeListColumn colBoardBlockType;
        private OTreeListColumn colMarket;
        private OTreeListColumn colRivalCompany;
        private OTreeListColumn colRivalTrader;
        private OTreeListColumn colEngagedNo;
        private OTreeListColumn colOperFlag;
        private OTreeListColumn colSzBondTradeMethod;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the components container is released here, so hosts must call
            // CancelCacheRegister to stop cache callbacks.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// By their locations, the left-docked panels in the bottom bar line up as pnlSelect,
        /// pnlBtn, dealPanel and pnlState, with pnlSum docked right. All five radio buttons share
        /// rbt_Click, and rbtEntrustUnfinish starts checked. pnlBtn and dealPanel start hidden
        /// until their property setters run. The tree wires click, double-click, focus change, cell
        /// drawing and image events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlState = new OPanel();
            this.oSeparateLabel = new OSeparateLabel();
            this.rbtDealFinish = new ORadioButton();
            this.rbtAll = new ORadioButton();
            this.rbtEntrustUnfinish = new ORadioButton();
            this.rbtCancel = new ORadioButton();
            this.rbtEntrustFinish = new ORadioButton();
            this.pnlBtn = new OPanel();
            this.btnCancel = new OFlatButtonH28();
            this.pnlSelect = new OPanel();
            this.btnReverse = new OFlatButtonH28();
            this.btnNone = new OFlatButtonH28();
            this.btnAll = new OFlatButtonH28();
            this.pnlSum = new OPanel();
            this.context = new OContextMenuStrip();
            this.setNewInsItem = new ToolStripMenuItem();
            this.selectSeparator = new ToolStripSeparator();
            this.selectItem = new TORREBEX.Controls.hsToolStripMenuItem();
            this.cancelSelectItem = new TORREBEX.Controls.hsToolStripMenuItem();
            this.batchPanel1 = new OPanel();
            this.label1 = new OLabel();
            this.dealPanel = new OPanel();
            this.btnDealBack = new OFlatButtonH28();
            this.btnDeal = new OFlatButtonH28();
            this.tlstIns = new OTreeList();
            this.colPrimaryKey = new OTreeListColumn();
            this.colParentKey = new OTreeListColumn();
            this.colInsBatchSerialNo = new OTreeListColumn();
            this.colInsId = new OTreeListColumn();
            this.colFundName = new OTreeListColumn();
            this.colAssetName = new OTreeListColumn();
            this.colReportCode = new OTreeListColumn();
            this.colStockName = new OTreeListColumn();
            this.colEntrustDirection = new OTreeListColumn();
            this.colInsAmount = new OTreeListColumn();
            this.colInsPrice = new OTreeListColumn();
            this.colInsBalance = new OTreeListColumn();
            this.colUnEntrustAmount = new OTreeListColumn();
            this.colEntrustAmount = new OTreeListColumn();
            this.colEntrustBalance = new OTreeListColumn();
            this.colTodayDealAmount = new OTreeListColumn();
            this.colDealBalance = new OTreeListColumn();
            this.colDealAvgPrice = new OTreeListColumn();
            this.colDealRatio = new OTreeListColumn();
            this.colEntrustRatio = new OTreeListColumn();
            this.colInsStatus = new OTreeListColumn();
            this.colInsBeginDate = new OTreeListColumn();
            this.colInsEndDate = new OTreeListColumn();
            this.colDirectOperator = new OTreeListColumn();
            this.colNew = new OTreeListColumn();
            this.colInsPriority = new OTreeListColumn();
            this.colLastPrice = new OTreeListColumn();
            this.colTradeStatus = new OTreeListColumn();
            this.colUnEntrustBalance = new OTreeListColumn();
            this.colCombi = new OTreeListColumn();
            this.colRemark = new OTreeListColumn();
            this.colBoardBlockType = new OTreeListColumn();
            this.colMarket = new OTreeListColumn();
            this.colRivalCompany = new OTreeListColumn();
            this.colRivalTrader = new OTreeListColumn();
            this.colEngagedNo = new OTreeListColumn();
            this.colOperFlag = new OTreeListColumn();
            this.colSzBondTradeMethod = new OTreeListColumn();
            this.repositoryItemCheckEdit1 = new RepositoryItemCheckEdit();
            this.oSeparateLabel1 = new OSeparateLabel();
            this.pnlState.SuspendLayout();
            this.pnlBtn.SuspendLayout();
            this.pnlSelect.SuspendLayout();
            this.context.SuspendLayout();
            this.batchPanel1.SuspendLayout();
            this.dealPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlstIns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlState
            // 
            this.pnlState.BackColorStyle = (PnlBackColorEnum)3;
            this.pnlState.Controls.Add(this.oSeparateLabel);
            this.pnlState.Controls.Add(this.rbtDealFinish);
            this.pnlState.Controls.Add(this.rbtAll);
            this.pnlState.Controls.Add(this.rbtEntrustUnfinish);
            this.pnlState.Controls.Add(this.rbtCancel);
            this.pnlState.Controls.Add(this.rbtEntrustFinish);
            this.pnlState.Dock = DockStyle.Left;
            this.pnlState.Location = new System.Drawing.Point(417, 0);
            this.pnlState.Margin = new Padding(0);
            this.pnlState.Name = "pnlState";
            this.pnlState.Size = new System.Drawing.Size(444, 36);
            this.pnlState.TabIndex = 2;
            // 
            // oSeparateLabel
            // 
            this.oSeparateLabel.Location = new System.Drawing.Point(10, 0);
            this.oSeparateLabel.Name = "oSeparateLabel";
            this.oSeparateLabel.SeparateDirection = (SeparateDirection)0;
            this.oSeparateLabel.SeparateLine3 = (OBorderColorStyle)2;
            this.oSeparateLabel.Size = new System.Drawing.Size(1, 36);
            this.oSeparateLabel.TabIndex = 15;
            this.oSeparateLabel.UseBorderColorStyle = true;
            this.oSeparateLabel.Visible = false;
            // 
            // rbtDealFinish
            // 
            this.rbtDealFinish.AutoSize = false;
            this.rbtDealFinish.BackColor = System.Drawing.Color.Transparent;
            this.rbtDealFinish.Font = new System.Drawing.Font("", 9F);
            this.rbtDealFinish.Location = new System.Drawing.Point(260, 0);
            this.rbtDealFinish.Margin = new Padding(0);
            this.rbtDealFinish.Name = "rbtDealFinish";
            this.rbtDealFinish.Padding = new Padding(9, 0, 0, 0);
            this.rbtDealFinish.RadioStyle = (ORadioButtonStyle)3;
            this.rbtDealFinish.Size = new System.Drawing.Size(87, 36);
            this.rbtDealFinish.TabIndex = 3;
            this.rbtDealFinish.Text = "";
            this.rbtDealFinish.UseVisualStyleBackColor = true;
            this.rbtDealFinish.Click += new EventHandler(this.rbt_Click);
            // 
            // rbtAll
            // 
            this.rbtAll.AutoSize = false;
            this.rbtAll.BackColor = System.Drawing.Color.Transparent;
            this.rbtAll.Font = new System.Drawing.Font("", 9F);
            this.rbtAll.Location = new System.Drawing.Point(12, 0);
            this.rbtAll.Margin = new Padding(0);
            this.rbtAll.Name = "rbtAll";
            this.rbtAll.Padding = new Padding(9, 0, 0, 0);
            this.rbtAll.RadioStyle = (ORadioButtonStyle)3;
            this.rbtAll.Size = new System.Drawing.Size(61, 36);
            this.rbtAll.TabIndex = 0;
            this.rbtAll.Text = "";
            this.rbtAll.UseVisualStyleBackColor = true;
            this.rbtAll.Click += new EventHandler(this.rbt_Click);
            // 
            // rbtEntrustUnfinish
            // 
            this.rbtEntrustUnfinish.AutoSize = false;
            this.rbtEntrustUnfinish.BackColor = System.Drawing.Color.Transparent;
            this.rbtEntrustUnfinish.Checked = true;
            this.rbtEntrustUnfinish.Font = new System.Drawing.Font("", 9F);
            this.rbtEntrustUnfinish.Location = new System.Drawing.Point(73, 0);
            this.rbtEntrustUnfinish.Margin = new Padding(0);
            this.rbtEntrustUnfinish.Name = "rbtEntrustUnfinish";
            this.rbtEntrustUnfinish.Padding = new Padding(9, 0, 0, 0);
            this.rbtEntrustUnfinish.RadioStyle = (ORadioButtonStyle)3;
            this.rbtEntrustUnfinish.Size = new System.Drawing.Size(100, 36);
            this.rbtEntrustUnfinish.TabIndex = 1;
            this.rbtEntrustUnfinish.TabStop = true;
            this.rbtEntrustUnfinish.Text = "";
            this.rbtEntrustUnfinish.UseVisualStyleBackColor = true;
            this.rbtEntrustUnfinish.Click += new EventHandler(this.rbt_Click);
            // 
            // rbtCancel
            // 
            this.rbtCancel.AutoSize = false;
            this.rbtCancel.BackColor = System.Drawing.Color.Transparent;
            this.rbtCancel.Font = new System.Drawing.Font("", 9F);
            this.rbtCancel.Location = new System.Drawing.Point(347, 0);
            this.rbtCancel.Margin = new Padding(0);
            this.rbtCancel.Name = "rbtCancel";
            this.rbtCancel.Padding = new Padding(9, 0, 0, 0);
            this.rbtCancel.RadioStyle = (ORadioButtonStyle)3;
            this.rbtCancel.Size = new System.Drawing.Size(74, 36);
            this.rbtCancel.TabIndex = 4;
            this.rbtCancel.Text = "已撤单";
            this.rbtCancel.UseVisualStyleBackColor = true;
            this.rbtCancel.Click += new EventHandler(this.rbt_Click);
            // 
            // rbtEntrustFinish
            // 
            this.rbtEntrustFinish.AutoSize = false;
            this.rbtEntrustFinish.BackColor = System.Drawing.Color.Transparent;
            this.rbtEntrustFinish.Font = new System.Drawing.Font("", 9F);
            this.rbtEntrustFinish.Location = new System.Drawing.Point(173, 0);
            this.rbtEntrustFinish.Margin = new Padding(0);
            this.rbtEntrustFinish.Name = "rbtEntrustFinish";
            this.rbtEntrustFinish.Padding = new Padding(9, 0, 0, 0);
            this.rbtEntrustFinish.RadioStyle = (ORadioButtonStyle)3;
            this.rbtEntrustFinish.Size = new System.Drawing.Size(87, 36);
            this.rbtEntrustFinish.TabIndex = 2;
            this.rbtEntrustFinish.Text = "";
            this.rbtEntrustFinish.UseVisualStyleBackColor = true;
            this.rbtEntrustFinish.Click += new EventHandler(this.rbt_Click);
            // 
            // pnlBtn
            // 
            this.pnlBtn.BackColorStyle = (PnlBackColorEnum)3;
            this.pnlBtn.Controls.Add(this.btnCancel);
            this.pnlBtn.Dock = DockStyle.Left;
            this.pnlBtn.Location = new System.Drawing.Point(168, 0);
            this.pnlBtn.Margin = new Padding(0);
            this.pnlBtn.Name = "pnlBtn";
            this.pnlBtn.Size = new System.Drawing.Size(89, 36);
            this.pnlBtn.TabIndex = 1;
            this.pnlBtn.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogName = null;
            this.btnCancel.EButtonType = (EButtonTypeH28)1;
            this.btnCancel.Location = new System.Drawing.Point(9, 4);
            this.btnCancel.MenuName2 = null;
            this.btnCancel.MenuName3 = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 28);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "";
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // pnlSelect
            // 
            this.pnlSelect.BackColorStyle = (PnlBackColorEnum)3;
            this.pnlSelect.Controls.Add(this.btnReverse);
            this.pnlSelect.Controls.Add(this.btnNone);
            this.pnlSelect.Controls.Add(this.btnAll);
            this.pnlSelect.Dock = DockStyle.Left;
            this.pnlSelect.Location = new System.Drawing.Point(0, 0);
            this.pnlSelect.Margin = new Padding(0);
            this.pnlSelect.Name = "pnlSelect";
            this.pnlSelect.Size = new System.Drawing.Size(168, 36);
            this.pnlSelect.TabIndex = 0;
            // 
            // btnReverse
            // 
            this.btnReverse.DialogName = null;
            this.btnReverse.EButtonType = (EButtonTypeH28)3;
            this.btnReverse.Location = new System.Drawing.Point(112, 4);
            this.btnReverse.MenuName2 = null;
            this.btnReverse.MenuName3 = null;
            this.btnReverse.Name = "btnReverse";
            this.btnReverse.RadioStyle = (TORREBEX.Controls.RadioStyle)2;
            this.btnReverse.Size = new System.Drawing.Size(50, 28);
            this.btnReverse.TabIndex = 1;
            this.btnReverse.Text = "";
            this.btnReverse.Click += new EventHandler(this.btnReverse_Click);
            // 
            // btnNone
            // 
            this.btnNone.DialogName = null;
            this.btnNone.EButtonType = (EButtonTypeH28)3;
            this.btnNone.Location = new System.Drawing.Point(62, 4);
            this.btnNone.MenuName2 = null;
            this.btnNone.MenuName3 = null;
            this.btnNone.Name = "btnNone";
            this.btnNone.RadioStyle = (TORREBEX.Controls.RadioStyle)3;
            this.btnNone.Size = new System.Drawing.Size(50, 28);
            this.btnNone.TabIndex = 2;
            this.btnNone.Text = "";
            this.btnNone.Click += new EventHandler(this.btnNone_Click);
            // 
            // btnAll
            // 
            this.btnAll.DialogName = null;
            this.btnAll.EButtonType = (EButtonTypeH28)3;
            this.btnAll.Location = new System.Drawing.Point(12, 4);
            this.btnAll.MenuName2 = null;
            this.btnAll.MenuName3 = null;
            this.btnAll.Name = "btnAll";
            this.btnAll.RadioStyle = (TORREBEX.Controls.RadioStyle)0;
            this.btnAll.Size = new System.Drawing.Size(50, 28);
            this.btnAll.TabIndex = 3;
            this.btnAll.Text = "";
            this.btnAll.Click += new EventHandler(this.btnAll_Click);
            // 
            // pnlSum
            // 
            this.pnlSum.AutoSize = true;
            this.pnlSum.Dock = DockStyle.Right;
            this.pnlSum.Location = new System.Drawing.Point(914, 0);
            this.pnlSum.Margin = new Padding(0);
            this.pnlSum.Name = "pnlSum";
            this.pnlSum.Size = new System.Drawing.Size(0, 36);
            this.pnlSum.TabIndex = 3;
            // 
            // context
            // 
            this.context.DropShadowEnabled = false;
            this.context.Font = new System.Drawing.Font("", 9F);
            this.context.Items.AddRange(new ToolStripItem[] {
            this.setNewInsItem,
            this.selectSeparator,
            this.selectItem,
            this.cancelSelectItem});
            this.context.Name = "context";
            this.context.Size = new System.Drawing.Size(137, 76);
            this.context.Opening += new System.ComponentModel.CancelEventHandler(this.context_Opening);
            // 
            // setNewInsItem
            // 
            this.setNewInsItem.Name = "setNewInsItem";
            this.setNewInsItem.Size = new System.Drawing.Size(136, 22);
            this.setNewInsItem.Text = "";
            this.setNewInsItem.Click += new EventHandler(this.setNewInsItem_Click);
            // 
            // selectSeparator
            // 
            this.selectSeparator.Name = "selectSeparator";
            this.selectSeparator.Size = new System.Drawing.Size(133, 6);
            // 
            // selectItem
            // 
            this.selectItem.Name = "selectItem";
            this.selectItem.Size = new System.Drawing.Size(136, 22);
            this.selectItem.Text = "";
            this.selectItem.Click += new EventHandler(this.selectItem_Click);
            // 
            // cancelSelectItem
            // 
            this.cancelSelectItem.Name = "cancelSelectItem";
            this.cancelSelectItem.Size = new System.Drawing.Size(136, 22);
            this.cancelSelectItem.Text = "";
            this.cancelSelectItem.Click += new EventHandler(this.cancelSelectItem_Click);
            // 
            // batchPanel1
            // 
            this.batchPanel1.BackColorStyle = (PnlBackColorEnum)3;
            this.batchPanel1.Controls.Add(this.pnlState);
            this.batchPanel1.Controls.Add(this.label1);
            this.batchPanel1.Controls.Add(this.dealPanel);
            this.batchPanel1.Controls.Add(this.pnlSum);
            this.batchPanel1.Controls.Add(this.pnlBtn);
            this.batchPanel1.Controls.Add(this.pnlSelect);
            this.batchPanel1.Dock = DockStyle.Bottom;
            this.batchPanel1.Location = new System.Drawing.Point(0, 163);
            this.batchPanel1.Name = "batchPanel1";
            this.batchPanel1.Size = new System.Drawing.Size(914, 36);
            this.batchPanel1.TabIndex = 4;
            // 
            // label1
            // 
            this.label1.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.label1.Font = new System.Drawing.Font("", 9F);
            this.label1.Location = new System.Drawing.Point(757, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(154, 18);
            this.label1.TabIndex = 5;
            this.label1.Text = "";
            // 
            // dealPanel
            // 
            this.dealPanel.BackColorStyle = (PnlBackColorEnum)3;
            this.dealPanel.Controls.Add(this.btnDealBack);
            this.dealPanel.Controls.Add(this.btnDeal);
            this.dealPanel.Dock = DockStyle.Left;
            this.dealPanel.Location = new System.Drawing.Point(257, 0);
            this.dealPanel.Margin = new Padding(0);
            this.dealPanel.Name = "dealPanel";
            this.dealPanel.Size = new System.Drawing.Size(160, 36);
            this.dealPanel.TabIndex = 2;
            this.dealPanel.Visible = false;
            // 
            // btnDealBack
            // 
            this.btnDealBack.DialogName = null;
            this.btnDealBack.EButtonType = (EButtonTypeH28)1;
            this.btnDealBack.Location = new System.Drawing.Point(77, 4);
            this.btnDealBack.MenuName2 = null;
            this.btnDealBack.MenuName3 = null;
            this.btnDealBack.Name = "btnDealBack";
            this.btnDealBack.Size = new System.Drawing.Size(76, 28);
            this.btnDealBack.TabIndex = 1;
            this.btnDealBack.Text = "";
            this.btnDealBack.Click += new EventHandler(this.btnDealBack_Click);
            // 
            // btnDeal
            // 
            this.btnDeal.DialogName = null;
            this.btnDeal.EButtonType = (EButtonTypeH28)1;
            this.btnDeal.Location = new System.Drawing.Point(2, 4);
            this.btnDeal.MenuName2 = null;
            this.btnDeal.MenuName3 = null;
            this.btnDeal.Name = "btnDeal";
            this.btnDeal.Size = new System.Drawing.Size(76, 28);
            this.btnDeal.TabIndex = 0;
            this.btnDeal.Text = "";
            this.btnDeal.Click += new EventHandler(this.btnDeal_Click);
            // 
            // tlstIns
            // 
            this.tlstIns.Columns.AddRange(new TreeListColumn[] {
            this.colPrimaryKey,
            this.colParentKey,
            this.colInsBatchSerialNo,
            this.colInsId,
            this.colFundName,
            this.colAssetName,
            this.colReportCode,
            this.colStockName,
            this.colEntrustDirection,
            this.colInsAmount,
            this.colInsPrice,
            this.colInsBalance,
            this.colUnEntrustAmount,
            this.colEntrustAmount,
            this.colEntrustBalance,
            this.colTodayDealAmount,
            this.colDealBalance,
            this.colDealAvgPrice,
            this.colDealRatio,
            this.colEntrustRatio,
            this.colInsStatus,
            this.colInsBeginDate,
            this.colInsEndDate,
            this.colDirectOperator,
            this.colNew,
            this.colInsPriority,
            this.colLastPrice,
            this.colTradeStatus,
            this.colUnEntrustBalance,
            this.colCombi,
            this.colRemark,
            this.colBoardBlockType,
            this.colMarket,
            this.colRivalCompany,
            this.colRivalTrader,
            this.colEngagedNo,
            this.colOperFlag,
            this.colSzBondTradeMethod});
            this.tlstIns.ContextMenuStrip = this.context;
            this.tlstIns.Dock = DockStyle.Fill;
            this.tlstIns.FixedLineWidth = 1;
            this.tlstIns.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tlstIns.KeyFieldName = "";
            this.tlstIns.Location = new System.Drawing.Point(0, 0);
            this.tlstIns.Name = "tlstIns";
            this.tlstIns.NodeDoubleClick = false;
            this.tlstIns.NodeDoubleClickExpaned = true;
            this.tlstIns.OptionsBehavior.Editable = false;
            this.tlstIns.OptionsView.AutoWidth = false;
            this.tlstIns.OptionsView.ShowCheckBoxes = true;
            this.tlstIns.ParentFieldName = "";
            this.tlstIns.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.tlstIns.RestoreNodeData = false;
            this.tlstIns.SetFocusedNoded = false;
            this.tlstIns.Size = new System.Drawing.Size(914, 162);
            this.tlstIns.TabIndex = 27;
            this.tlstIns.UseDisabledStatePainter = false;
            this.tlstIns.TreeListImageCellCustomImage += new EventHandler<TreeListImageCellCustomImageArgs>(this.tlstIns_TreeListImageCellCustomImage);
            this.tlstIns.FocusedNodeChanged += new FocusedNodeChangedEventHandler(this.tlstIns_FocusedNodeChanged);
            this.tlstIns.CustomDrawNodeCell += new CustomDrawNodeCellEventHandler(this.tlstIns_CustomDrawNodeCell);
            this.tlstIns.Click += new EventHandler(this.tlstIns_Click);
            this.tlstIns.DoubleClick += new EventHandler(this.tlstIns_DoubleClick);
            // 
            // colPrimaryKey
            // 
            this.colPrimaryKey.Caption = "";
            this.colPrimaryKey.FieldName = "";
            this.colPrimaryKey.IsCustomImageColumn = false;
            this.colPrimaryKey.Name = "colPrimaryKey";
            this.colPrimaryKey.OptionsColumn.AllowEdit = false;
            // 
            // colParentKey
            // 
            this.colParentKey.Caption = "";
            this.colParentKey.FieldName = "";
            this.colParentKey.IsCustomImageColumn = false;
            this.colParentKey.Name = "colParentKey";
            this.colParentKey.OptionsColumn.AllowEdit = false;
            // 
            // colInsBatchSerialNo
            // 
            this.colInsBatchSerialNo.Caption = "";
            this.colInsBatchSerialNo.FieldName = "";
            this.colInsBatchSerialNo.IsCustomImageColumn = false;
            this.colInsBatchSerialNo.MinWidth = 32;
            this.colInsBatchSerialNo.Name = "colInsBatchSerialNo";
            this.colInsBatchSerialNo.OptionsColumn.AllowEdit = false;
            this.colInsBatchSerialNo.Visible = true;
            this.colInsBatchSerialNo.VisibleIndex = 0;
            this.colInsBatchSerialNo.Width = 91;
            // 
            // colInsId
            // 
            this.colInsId.Caption = "";
            this.colInsId.FieldName = "InsIdStr";
            this.colInsId.IsCustomImageColumn = false;
            this.colInsId.Name = "colInsId";
            this.colInsId.OptionsColumn.AllowEdit = false;
            this.colInsId.Visible = true;
            this.colInsId.VisibleIndex = 1;
            this.colInsId.Width = 59;
            // 
            // colFundName
            // 
            this.colFundName.Caption = "";
            this.colFundName.FieldName = "";
            this.colFundName.IsCustomImageColumn = false;
            this.colFundName.Name = "colFundName";
            this.colFundName.OptionsColumn.AllowEdit = false;
            this.colFundName.Visible = true;
            this.colFundName.VisibleIndex = 24;
            this.colFundName.Width = 92;
            // 
            // colAssetName
            // 
            this.colAssetName.Caption = "";
            this.colAssetName.FieldName = "";
            this.colAssetName.IsCustomImageColumn = false;
            this.colAssetName.Name = "colAssetName";
            this.colAssetName.OptionsColumn.AllowEdit = false;
            this.colAssetName.Visible = true;
            this.colAssetName.VisibleIndex = 25;
            this.colAssetName.Width = 95;
            // 
            // colReportCode
            // 
            this.colReportCode.Caption = "";
            this.colReportCode.FieldName = "";
            this.colReportCode.IsCustomImageColumn = false;
            this.colReportCode.Name = "colReportCode";
            this.colReportCode.OptionsColumn.AllowEdit = false;
            this.colReportCode.Visible = true;
            this.colReportCode.VisibleIndex = 5;
            // 
            // colStockName
            // 
            this.colStockName.Caption = "";
            this.colStockName.FieldName = "";
            this.colStockName.IsCustomImageColumn = false;
            this.colStockName.Name = "colStockName";
            this.colStockName.OptionsColumn.AllowEdit = false;
            this.colStockName.Visible = true;
            this.colStockName.VisibleIndex = 6;
            // 
            // colEntrustDirection
            // 
            this.colEntrustDirection.Caption = "";
            this.colEntrustDirection.FieldName = "";
            this.colEntrustDirection.IsCustomImageColumn = false;
            this.colEntrustDirection.Name = "colEntrustDirection";
            this.colEntrustDirection.OptionsColumn.AllowEdit = false;
            this.colEntrustDirection.Visible = true;
            this.colEntrustDirection.VisibleIndex = 7;
            // 
            // colInsAmount
            // 
            this.colInsAmount.Caption = "";
            this.colInsAmount.FieldName = "InsAmountText";
            this.colInsAmount.IsCustomImageColumn = false;
            this.colInsAmount.Name = "colInsAmount";
            this.colInsAmount.OptionsColumn.AllowEdit = false;
            this.colInsAmount.Visible = true;
            this.colInsAmount.VisibleIndex = 9;
            this.colInsAmount.Width = 62;
            // 
            // colInsPrice
            // 
            this.colInsPrice.Caption = "";
            this.colInsPrice.FieldName = "InsPriceText";
            this.colInsPrice.IsCustomImageColumn = false;
            this.colInsPrice.Name = "colInsPrice";
            this.colInsPrice.OptionsColumn.AllowEdit = false;
            this.colInsPrice.Visible = true;
            this.colInsPrice.VisibleIndex = 8;
            // 
            // colInsBalance
            // 
            this.colInsBalance.Caption = "";
            this.colInsBalance.FieldName = "";
            this.colInsBalance.IsCustomImageColumn = false;
            this.colInsBalance.Name = "colInsBalance";
            this.colInsBalance.OptionsColumn.AllowEdit = false;
            this.colInsBalance.Visible = true;
            this.colInsBalance.VisibleIndex = 10;
            // 
            // colUnEntrustAmount
            // 
            this.colUnEntrustAmount.Caption = "";
            this.colUnEntrustAmount.FieldName = "UnEntrustAmount";
            this.colUnEntrustAmount.IsCustomImageColumn = false;
            this.colUnEntrustAmount.Name = "colUnEntrustAmount";
            this.colUnEntrustAmount.OptionsColumn.AllowEdit = false;
            this.colUnEntrustAmount.Visible = true;
            this.colUnEntrustAmount.VisibleIndex = 15;
            // 
            // colEntrustAmount
            // 
            this.colEntrustAmount.Caption = "";
            this.colEntrustAmount.FieldName = "EntrustAmount";
            this.colEntrustAmount.IsCustomImageColumn = false;
            this.colEntrustAmount.Name = "colEntrustAmount";
            this.colEntrustAmount.OptionsColumn.AllowEdit = false;
            this.colEntrustAmount.Visible = true;
            this.colEntrustAmount.VisibleIndex = 16;
            // 
            // colEntrustBalance
            // 
            this.colEntrustBalance.Caption = "";
            this.colEntrustBalance.FieldName = "EntrustBalance";
            this.colEntrustBalance.IsCustomImageColumn = false;
            this.colEntrustBalance.Name = "colEntrustBalance";
            this.colEntrustBalance.OptionsColumn.AllowEdit = false;
            this.colEntrustBalance.Visible = true;
            this.colEntrustBalance.VisibleIndex = 19;
            // 
            // colTodayDealAmount
            // 
            this.colTodayDealAmount.Caption = "";
            this.colTodayDealAmount.FieldName = "DealAmount";
            this.colTodayDealAmount.IsCustomImageColumn = false;
            this.colTodayDealAmount.Name = "colTodayDealAmount";
            this.colTodayDealAmount.OptionsColumn.AllowEdit = false;
            this.colTodayDealAmount.Visible = true;
            this.colTodayDealAmount.VisibleIndex = 17;
            // 
            // colDealBalance
            // 
            this.colDealBalance.Caption = "";
            this.colDealBalance.FieldName = "";
            this.colDealBalance.IsCustomImageColumn = false;
            this.colDealBalance.Name = "colDealBalance";
            this.colDealBalance.OptionsColumn.AllowEdit = false;
            this.colDealBalance.Visible = true;
            this.colDealBalance.VisibleIndex = 20;
            // 
            // colDealAvgPrice
            // 
            this.colDealAvgPrice.Caption = "";
            this.colDealAvgPrice.FieldName = "DealAvgPrice";
            this.colDealAvgPrice.IsCustomImageColumn = false;
            this.colDealAvgPrice.Name = "colDealAvgPrice";
            this.colDealAvgPrice.OptionsColumn.AllowEdit = false;
            this.colDealAvgPrice.Visible = true;
            this.colDealAvgPrice.VisibleIndex = 21;
            // 
            // colDealRatio
            // 
            this.colDealRatio.Caption = "";
            this.colDealRatio.FieldName = "DealProcessText";
            this.colDealRatio.IsCustomImageColumn = false;
            this.colDealRatio.Name = "colDealRatio";
            this.colDealRatio.OptionsColumn.AllowEdit = false;
            this.colDealRatio.Visible = true;
            this.colDealRatio.VisibleIndex = 14;
            // 
            // colEntrustRatio
            // 
            this.colEntrustRatio.Caption = "";
            this.colEntrustRatio.FieldName = "EntrustProcessText";
            this.colEntrustRatio.IsCustomImageColumn = false;
            this.colEntrustRatio.Name = "colEntrustRatio";
            this.colEntrustRatio.OptionsColumn.AllowEdit = false;
            this.colEntrustRatio.Visible = true;
            this.colEntrustRatio.VisibleIndex = 13;
            // 
            // colInsStatus
            // 
            this.colInsStatus.Caption = "";
            this.colInsStatus.FieldName = "InsStatusName";
            this.colInsStatus.IsCustomImageColumn = false;
            this.colInsStatus.Name = "colInsStatus";
            this.colInsStatus.OptionsColumn.AllowEdit = false;
            this.colInsStatus.Visible = true;
            this.colInsStatus.VisibleIndex = 4;
            // 
            // colInsBeginDate
            // 
            this.colInsBeginDate.Caption = "";
            this.colInsBeginDate.FieldName = "";
            this.colInsBeginDate.IsCustomImageColumn = false;
            this.colInsBeginDate.Name = "colInsBeginDate";
            this.colInsBeginDate.OptionsColumn.AllowEdit = false;
            this.colInsBeginDate.Visible = true;
            this.colInsBeginDate.VisibleIndex = 23;
            // 
            // colInsEndDate
            // 
            this.colInsEndDate.Caption = "";
            this.colInsEndDate.FieldName = "";
            this.colInsEndDate.IsCustomImageColumn = false;
            this.colInsEndDate.Name = "colInsEndDate";
            this.colInsEndDate.OptionsColumn.AllowEdit = false;
            this.colInsEndDate.Visible = true;
            this.colInsEndDate.VisibleIndex = 22;
            // 
            // colDirectOperator
            // 
            this.colDirectOperator.Caption = "";
            this.colDirectOperator.FieldName = "";
            this.colDirectOperator.IsCustomImageColumn = false;
            this.colDirectOperator.Name = "colDirectOperator";
            this.colDirectOperator.OptionsColumn.AllowEdit = false;
            this.colDirectOperator.Visible = true;
            this.colDirectOperator.VisibleIndex = 27;
            // 
            // colNew
            // 
            this.colNew.Caption = "";
            this.colNew.FieldName = "IsNewIns";
            this.colNew.IsCustomImageColumn = false;
            this.colNew.Name = "colNew";
            this.colNew.OptionsColumn.AllowEdit = false;
            this.colNew.Visible = true;
            this.colNew.VisibleIndex = 3;
            this.colNew.Width = 32;
            // 
            // colInsPriority
            // 
            this.colInsPriority.Caption = "";
            this.colInsPriority.FieldName = "InsPriority";
            this.colInsPriority.IsCustomImageColumn = false;
            this.colInsPriority.Name = "colInsPriority";
            this.colInsPriority.OptionsColumn.AllowEdit = false;
            this.colInsPriority.Visible = true;
            this.colInsPriority.VisibleIndex = 2;
            // 
            // colLastPrice
            // 
            this.colLastPrice.Caption = "";
            this.colLastPrice.FieldName = "LastPriceText";
            this.colLastPrice.IsCustomImageColumn = false;
            this.colLastPrice.Name = "colLastPrice";
            this.colLastPrice.OptionsColumn.AllowEdit = false;
            this.colLastPrice.Visible = true;
            this.colLastPrice.VisibleIndex = 11;
            // 
            // colTradeStatus
            // 
            this.colTradeStatus.Caption = "";
            this.colTradeStatus.FieldName = "TradeStatusText";
            this.colTradeStatus.IsCustomImageColumn = false;
            this.colTradeStatus.Name = "colTradeStatus";
            this.colTradeStatus.OptionsColumn.AllowEdit = false;
            this.colTradeStatus.Visible = true;
            this.colTradeStatus.VisibleIndex = 12;
            // 
            // colUnEntrustBalance
            // 
            this.colUnEntrustBalance.Caption = "";
            this.colUnEntrustBalance.FieldName = "UnEntrustBalance";
            this.colUnEntrustBalance.IsCustomImageColumn = false;
            this.colUnEntrustBalance.Name = "colUnEntrustBalance";
            this.colUnEntrustBalance.OptionsColumn.AllowEdit = false;
            this.colUnEntrustBalance.Visible = true;
            this.colUnEntrustBalance.VisibleIndex = 18;
            // 
            // colCombi
            // 
            this.colCombi.Caption = "";
            this.colCombi.FieldName = "";
            this.colCombi.IsCustomImageColumn = false;
            this.colCombi.Name = "colCombi";
            this.colCombi.OptionsColumn.AllowEdit = false;
            this.colCombi.Visible = true;
            this.colCombi.VisibleIndex = 26;
            this.colCombi.Width = 101;
            // 
            // colRemark
            // 
            this.colRemark.Caption = "";
            this.colRemark.FieldName = "";
            this.colRemark.IsCustomImageColumn = false;
            this.colRemark.Name = "colRemark";
            this.colRemark.OptionsColumn.AllowEdit = false;
            this.colRemark.Visible = true;
            this.colRemark.VisibleIndex = 35;
            // 
            // colBoardBlockType
            // 
            this.colBoardBlockType.Caption = "";
            this.colBoardBlockType.FieldName = "";
            this.colBoardBlockType.IsCustomImageColumn = false;
            this.colBoardBlockType.Name = "colBoardBlockType";
            this.colBoardBlockType.OptionsColumn.AllowEdit = false;
            this.colBoardBlockType.Visible = true;
            this.colBoardBlockType.VisibleIndex = 34;
            // 
            // colMarket
            // 
            this.colMarket.Caption = "";
            this.colMarket.FieldName = "";
            this.colMarket.IsCustomImageColumn = false;
            this.colMarket.Name = "colMarket";
            this.colMarket.OptionsColumn.AllowEdit = false;
            this.colMarket.Visible = true;
            this.colMarket.VisibleIndex = 28;
            // 
            // colRivalCompany
            // 
            this.colRivalCompany.Caption = "";
            this.colRivalCompany.FieldName = "";
            this.colRivalCompany.IsCustomImageColumn = false;
            this.colRivalCompany.Name = "colRivalCompany";
            this.colRivalCompany.OptionsColumn.AllowEdit = false;
            this.colRivalCompany.Visible = true;
            this.colRivalCompany.VisibleIndex = 29;
            // 
            // colRivalTrader
            // 
            this.colRivalTrader.Caption = "";
            this.colRivalTrader.FieldName = "";
            this.colRivalTrader.IsCustomImageColumn = false;
            this.colRivalTrader.Name = "colRivalTrader";
            this.colRivalTrader.OptionsColumn.AllowEdit = false;
            this.colRivalTrader.Visible = true;
            this.colRivalTrader.VisibleIndex = 30;
            // 
            // colEngagedNo
            // 
            this.colEngagedNo.Caption = "";
            this.colEngagedNo.FieldName = "";
            this.colEngagedNo.IsCustomImageColumn = false;
            this.colEngagedNo.Name = "colEngagedNo";
            this.colEngagedNo.OptionsColumn.AllowEdit = false;
            this.colEngagedNo.Visible = true;
            this.colEngagedNo.VisibleIndex = 31;
            // 
            // colOperFlag
            // 
            this.colOperFlag.Caption = "";
            this.colOperFlag.FieldName = "";
            this.colOperFlag.IsCustomImageColumn = false;
            this.colOperFlag.Name = "colOperFlag";
            this.colOperFlag.OptionsColumn.AllowEdit = false;
            this.colOperFlag.Visible = true;
            this.colOperFlag.VisibleIndex = 32;
            // 
            // colSzBondTradeMethod
            // 
            this.colSzBondTradeMethod.Caption = "";
            this.colSzBondTradeMethod.FieldName = "";
            this.colSzBondTradeMethod.IsCustomImageColumn = false;
            this.colSzBondTradeMethod.Name = "colSzBondTradeMethod";
            this.colSzBondTradeMethod.OptionsColumn.AllowEdit = false;
            this.colSzBondTradeMethod.Visible = true;
            this.colSzBondTradeMethod.VisibleIndex = 33;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.Caption = "";
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // oSeparateLabel1
            // 
            this.oSeparateLabel1.Dock = DockStyle.Bottom;
            this.oSeparateLabel1.Location = new System.Drawing.Point(0, 162);
            this.oSeparateLabel1.Name = "oSeparateLabel1";
            this.oSeparateLabel1.SeparateLine3 = (OBorderColorStyle)2;
            this.oSeparateLabel1.Size = new System.Drawing.Size(914, 1);
            this.oSeparateLabel1.TabIndex = 28;
            this.oSeparateLabel1.UseBorderColorStyle = true;
            // 
            // SpotInsComboTreePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.tlstIns);
            this.Controls.Add(this.oSeparateLabel1);
            this.Controls.Add(this.batchPanel1);
            this.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new Padding(0);
            this.Name = "SpotInsComboTreePanel";
            this.Size = new System.Drawing.Size(914, 199);
            this.pnlState.ResumeLayout(false);
            this.pnlBtn.ResumeLayout(false);
            this.pnlSelect.ResumeLayout(false);
            this.context.ResumeLayout(false);
            this.batchPanel1.ResumeLayout(false);
            this.batchPanel1.PerformLayout();
            this.dealPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlstIns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}

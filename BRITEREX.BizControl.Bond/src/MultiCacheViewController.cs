/*
 * Keeps an OGridControl in step with one or more subscribed caches. Each cache item becomes a view
 * model, and each match-type group holds its own filtered, ordered list of them. CacheSubscribe
 * queues cache change events and records a snapshot replay. The auto-run handlers registered by
 * CacheViewLoad drain that queue on a background thread through dataMachining, which adds,
 * modifies or removes view models per group under a CAS lock. A shared counter,
 * localChangedResult, tells refreshViewDataValue to recompute values and the page slice, then
 * refreshViewData is posted to the UI thread to refill the bound list and raise the refresh
 * events. CacheSubscribe calls must come before CacheViewLoad for their snapshots to be replayed
 * in the initializing step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Common;
using BRITEREX.Cache;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.TaskWF;
using System.Threading;
using BRITEREX.BizControl.Bond;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 多对象缓存接收列表
    /// <typeparam name="IVIEW">视图类型</typeparam>
    /// </summary>
    public class MultiCacheViewController<IVIEW>:IDisposable where IVIEW:BRITEREX.EquityCommon.IModelForEquity
    {
        /// <summary>
        /// Upper bound for the refresh interval given to the constructor, and the asyncInitData
        /// period outside Special mode; a requested 800 is cut to 500, while 200 is kept.
        /// </summary>
        private const int localCnsAutoRunInerval = 500;

        /// <summary>
        /// One entry per CacheSubscribe call, holding the reader so judgeCacheTableStatus can ask
        /// each cache whether its table has finished loading.
        /// </summary>
        private List<BRITEREX.EquityCommon.MultiCacheData> localCacheTable = new List<BRITEREX.EquityCommon.MultiCacheData>();
        /// <summary>
        /// Snapshot replays, one per subscription; mergeListEnqueue runs them all to enqueue every
        /// existing item as an Add.
        /// </summary>
        private List<Action> cacheTableAction = new List<Action>();
        /// <summary>
        /// Undo actions that detach each subscription's change handler; Dispose runs them.
        /// </summary>
        private List<Action> cacheUnsubscribeAction = new List<Action>();
        private OGridControl localGridControl;
        private OGridView localGridView;
       
        /// <summary>
        /// Schedules asyncInitData and refreshViewDataValue once CacheViewLoad registers them.
        /// </summary>
        private BRITEREX.TaskWF.IAutoRunHandlerService localAutoRun;
        private bool localIsDisposed;
        private int localRefreshInerval = localCnsAutoRunInerval;
       
        private AsyncManager localAsyncManager;
        
        /// <summary>
        /// When true, refreshViewData returns without touching the grid unless
        /// localDataSourceChange has been set.
        /// </summary>
        private bool localRefreshViewOnlyChange;
        /// <summary>
        /// Set by queue processing and the refresh methods when group data changed; refreshViewData
        /// clears it after the grid has been refreshed.
        /// </summary>
        private bool localDataSourceChange;

        /// <summary>
        /// Key of the group shown in the grid; only this group is sliced and bound, and only its
        /// changes go into localChangeList.
        /// </summary>
        private string localDataMatchType = string.Empty;
        private bool localInsertDataReverse;
        private bool localFixSelectedRow;
        
        /// <summary>
        /// 内部数据处理是否开启
        /// </summary>
        private volatile bool beginAsyncChanged = false;

        /// <summary>
        /// Drives the load sequence: asyncInitData acts only in the Initializing and New states,
        /// and Old makes the change handlers and data processing drop their work.
        /// </summary>
        private CacheViewStatusController localCacheViewStatus = new CacheViewStatusController();
        private CacheViewStatus localOldCacheViewStatus;
        /// <summary>
        /// Per group key, one predicate list spanning the subscribed cache types; dataMachining
        /// uses the first predicate whose DataType equals the item's cache type.
        /// </summary>
        private Dictionary<string, List<BRITEREX.EquityCommon.MultiCachePredicate>> localMatchFuncDic = new Dictionary<string, List<BRITEREX.EquityCommon.MultiCachePredicate>>();
        /// <summary>
        /// Whether a group's list has been built from a full replay; RefreshGroupViewNow uses it to
        /// choose between a quick rebind and a rebuild.
        /// </summary>
        private Dictionary<string, Boolean> localMatchFuncLoadedDic = new Dictionary<string, bool>();
        private SortFunc<IVIEW> localSortFunc;

        /// <summary>
        /// Pending cache changes from the handlers and snapshot replays, drained on the background
        /// thread; the refresh methods swap in a new queue rather than clearing it, which drops
        /// pending entries.
        /// </summary>
        private ConcurrentQueue<BRITEREX.EquityCommon.MultiCacheChangedQueueEntityForEquity> localQueue = new ConcurrentQueue<BRITEREX.EquityCommon.MultiCacheChangedQueueEntityForEquity>();

        /// <summary>
        /// Pending-update counter: processing increments it and refreshViewDataValue swaps it back
        /// to zero, so several changes between two ticks cause one refresh.
        /// </summary>
        private int localChangedResult = 0;

        /// <summary>
        /// 视图对象的递增编号
        /// </summary>
        private long keyid;

        /// <summary>
        /// 数据绑定之前的内部字典
        /// </summary>
        private ConcurrentDictionary<string, ConcurrentDictionary<string, object>> localInternalDic = new ConcurrentDictionary<string, ConcurrentDictionary<string, object>>();

        /// <summary>
        /// 数据绑定之前的内部数据字典
        /// </summary>
        private ConcurrentDictionary<string, List<IVIEW>> localInternalDataDic = new ConcurrentDictionary<string,List<IVIEW>>();
       
        //数据绑定的视图数据列表
        private List<IVIEW> localViewData = new List<IVIEW>();

        /// <summary>
        /// Change entries for the shown group since the last grid refresh; refreshViewData hands
        /// them to CacheViewRefreshing and empties the list.
        /// </summary>
        private List<ViewDataOperate<IVIEW>> localChangeList = new List<ViewDataOperate<IVIEW>>();

        /// <summary>
        /// 属性设置，匹配类型（注意，该属性必须通过AddMatchFunc来设置）
        /// </summary>
        public string DataMatchType
        {
            set
            {
                // Switching groups drops pending change entries, because they describe rows of the
                // previous group; the new group's data is not loaded here.
                if (localDataMatchType != value)
                {
                  
                    localChangeList.Clear();
                    localDataMatchType = value;
                }
            }
            get
            {
                return localDataMatchType;
            }
        }

        /// <summary>
        /// 队列异步操作排队数量
        /// </summary>
        public int QueueDataCount
        {
            get
            {
                return localQueue.Count;
            }
        }
        /// <summary>
        /// 视图的数据集合
        /// </summary>
        public List<IVIEW> DataSource
        {
            get
            {
                // The same list object the constructor binds to the grid; refreshViewData refills
                // it in place.
                return localViewData;
            }
        }

        /// <summary>
        /// 视图的所有数据集合
        /// </summary>
        public ConcurrentDictionary<string, List<IVIEW>> AllDataSource
        {
            get
            {
                // Exposes the live per-group lists, which background processing changes under the
                // CAS lock.
                return localInternalDataDic;
            }
        }

        /// <summary>
        /// 匹配关系定义
        /// </summary>
        public Dictionary<string, List<BRITEREX.EquityCommon.MultiCachePredicate>> MatchFuncDic
        {
            get
            {
                return localMatchFuncDic;
            }
        }

        /// <summary>
        /// 排序函数
        /// </summary>
        public SortFunc<IVIEW> SortFunc
        {
            get
            {
                return localSortFunc;
            }
            set
            {
                localSortFunc = value;
            }
        }

        /// <summary>
        /// 排序插入时是否倒序(修改排序方法在这里生效)
        /// </summary>
        public bool InsertDataReverse
        {
            get
            {
                return localInsertDataReverse;
            }
            set
            {
                localInsertDataReverse = value;
            }
        }
        /// <summary>
        /// 刷新后是否固定选择行
        /// </summary>
        public bool FixSelectedRow
        {
            get
            {
                return localFixSelectedRow;
            }
            set
            {
                localFixSelectedRow = value;
            }

        }

        /// <summary>
        /// 该数据表格是否可见
        /// </summary>
        public bool GridVisible
        {
            get
            {
                return localGridControl !=null && localGridControl.Visible;
            }
            
        }

        /// <summary>
        /// 是否采用分页
        /// </summary>
        private bool _enablePageSlice = true;
        /// <summary>
        /// Paging is used only when this flag and openPage are both set and FilterByGrid and
        /// SortByGrid are both off.
        /// </summary>
        public bool EnablePageSlice
        {
            get { return _enablePageSlice; }
            set { _enablePageSlice = value; }
        }

        /// <summary>
        /// 控制是否需要开启分页的阀值，当表格中的数据行数大于该值时，使用分页策略
        /// </summary>
        private int CNS_MIN_CHANGE = 9000;
        /// <summary>
        /// Hysteresis band used by OpenPaged: paging switches on above CNS_MAX_CHANGE rows and off
        /// below CNS_MIN_CHANGE.
        /// </summary>
        private int CNS_MAX_CHANGE = 10000;
        private int _pageSliceThreshold = 10000;
        /// <summary>
        /// 页数
        /// </summary>
        public int PageIndex
        {
            get { return _pageController.PageIndex; }
            set { _pageController.PageIndex = value; }
        }
       
        /// <summary>
        /// 页面大小
        /// </summary>
        public int PageSize
        {
            get { return _pageController.PageSize; }
            set { _pageController.PageSize = value; }
        }

        /// <summary>
        /// 开启分页策略阀值
        /// </summary>
        public int PageSliceThreshold
        {
            get { return _pageSliceThreshold; }
            set { _pageSliceThreshold = value; }
        }

        /// <summary>
        /// 是否开启分页
        /// </summary>
        private bool openPage = false;

        /// <summary>
        /// 组内数据量
        /// </summary>
        public int GroupDataCount
        {
            // Indexes the shown group directly, so its key must already exist, as created by
            // CacheSubscribe, AddMatchFunc or initInternalDic.
            get { return localInternalDataDic[localDataMatchType].Count; }
        }

        /// <summary>
        /// 根据表格的过滤器进行过滤
        /// </summary>
        private bool _filterByGrid = false;

        /// <summary>
        /// Turning this on makes refreshViewData bind the whole group instead of a page slice.
        /// </summary>
        public bool FilterByGrid
        {
            get { return _filterByGrid; }
            set { _filterByGrid = value; }
        }

        /// <summary>
        /// 根据表格的排序依据进行排序
        /// </summary>
        private bool _sortByGrid = false;

        /// <summary>
        /// Like FilterByGrid, turning this on disables page slicing.
        /// </summary>
        public bool SortByGrid
        {
            get { return _sortByGrid; }
            set { _sortByGrid = value; }
        }

        /// <summary>
        /// 页缓存
        /// </summary>
        private PageControllerForGrid<IVIEW> _pageController = new PageControllerForGrid<IVIEW>();

        /// <summary>
        /// 分页结果
        /// </summary>
        private PageSliceResults<IVIEW> pageRslts = new PageSliceResults<IVIEW>();
        /// <summary>
        /// 页面数据处理锁
        /// </summary>
        private CASLocker _uiDataProcessingLocker = new CASLocker();

        /// <summary>
        /// 不分页的结果
        /// </summary>
        private List<IVIEW> NoPageRslts = new List<IVIEW>();

        /// <summary>
        /// 判断当前是否分页了
        /// </summary>
        private bool _isPageSliced = false;
        /// <summary>
        /// Whether the last refreshViewData bound a page slice rather than the whole group.
        /// </summary>
        public bool IsPageSliced
        {
            get { return _isPageSliced; }
        }

        /// <summary>
        /// 缓存刷新后，数据重构的事件
        /// </summary>
        public event EventHandler<CacheViewRefreshingArgs<IVIEW>> CacheViewRefreshing;

        /// <summary>
        /// 缓存刷新后触发的事件
        /// </summary>
        public event EventHandler<CacheViewRefreshedArgs> CacheViewRefreshed;

        /// <summary>
        /// 数据变化后可以设置一些复合变量，由于是异步，可以监听该事件实现
        /// </summary>
        public event EventHandler<EventArgs> CacheViewSetValued;

        /// <summary>
        /// 刷新速度模式
        /// </summary>
        private SpeedMode _spMode;
        /// <summary>
        /// Consulted only by CacheViewLoad, where Special mode gives asyncInitData a period of 100.
        /// </summary>
        public SpeedMode SpeedMode
        {
            get { return _spMode; }
            set { _spMode = value; }
        }

        /// <summary>
        /// 修改数据时是否更新排序
        /// </summary>
        [DefaultValue(false)]
        public bool EnableUpdateSort { get; set; }

        public MultiCacheViewController(OGridControl gridControl,
            SortFunc<IVIEW> sortFunc, int refreshInerval,bool refreshViewOnlyChange)
        {
            localRefreshViewOnlyChange = refreshViewOnlyChange;
            localGridControl = gridControl;
            localGridView = gridControl.OMainView;

            localSortFunc = sortFunc;
            // The interval is capped at localCnsAutoRunInerval: 800 becomes 500, and 200 stays
            // 200.
            localRefreshInerval = refreshInerval > localCnsAutoRunInerval ? localCnsAutoRunInerval : refreshInerval;
            localAsyncManager = GContext.Get<AsyncManager>();
            // The grid is bound to localViewData once here; later refreshes clear and refill this
            // same list rather than assign a new one.
            localGridControl.DataSource = localViewData;

            // Ties the controller's lifetime to the grid, so disposing the grid disposes the
            // controller.
            localGridControl.Disposed += new EventHandler(localGridControl_Disposed);
            localAutoRun = GContext.Get<IAutoRunHandlerService>();

            _pageController.PageIndex = 1;
        }

        /// <summary>
        /// Records the reader, adds predicates under their group keys, resets group storage, hooks
        /// the change event into the queue and stores a snapshot replay for the initializing step.
        /// Several calls can add predicates to the same group key.
        /// </summary>
        public void CacheSubscribe<TCACHE, TVIEW>(ICacheReader<TCACHE> cacheReader, Dictionary<string, Predicate<TVIEW>> matchFuncDic)
            where TCACHE : class,ICachePersistent
            where TVIEW : BRITEREX.EquityCommon.CacheViewModelForEquity, IVIEW, new()
        {

            var multiCacheData = new BRITEREX.EquityCommon.MultiCacheData();
            multiCacheData.DataType = typeof(TCACHE);
            multiCacheData.CacheData = cacheReader;
            localCacheTable.Add(multiCacheData);

            // With no match functions, everything from this cache goes into the group keyed by the
            // empty string through an always-true predicate.
            if (matchFuncDic == null || matchFuncDic.Count == 0)
            {
                var p = new BRITEREX.EquityCommon.MultiCachePredicate();
                p.DataType = typeof(TCACHE);
                p.PredicateFunc = new Predicate<TVIEW>(defaultFunc<TCACHE, TVIEW>);
                if (localMatchFuncDic.ContainsKey(""))
                {
                    localMatchFuncDic[""].Add(p);
                }
                else
                {
                    localMatchFuncDic.Add("",new List<BRITEREX.EquityCommon.MultiCachePredicate>(){p });
                }
                // A new predicate makes the group's earlier load incomplete, so the group is
                // marked unloaded.
                localMatchFuncLoadedDic[""] = false;

                // Assigns the field directly, bypassing the DataMatchType setter, so pending
                // change entries are kept.
                localDataMatchType = "";
            }
            else
            {
                foreach (var kp in matchFuncDic)
                {
                    var p = new BRITEREX.EquityCommon.MultiCachePredicate();
                    p.DataType = typeof(TCACHE);
                    p.PredicateFunc = kp.Value;
                    if (localMatchFuncDic.ContainsKey(kp.Key))
                    {
                        localMatchFuncDic[kp.Key].Add(p);
                    }
                    else
                    {
                        localMatchFuncDic.Add(kp.Key, new List<BRITEREX.EquityCommon.MultiCachePredicate>() { p });
                    }
                    localMatchFuncLoadedDic[kp.Key] = false;
                }

                // The shown group becomes the first key the passed dictionary enumerates,
                // replacing any group an earlier call chose.
                localDataMatchType = matchFuncDic.Keys.First();
            }

            // Rebuilds empty storage for every known group, discarding data already collected for
            // them.
            initInternalDic();

            // Events are dropped until mergeListEnqueue opens the gate, and also while the status
            // is Old. Dispose detaches the handler again.
            CacheChangeHandler<TCACHE> asyncChanged = delegate(TCACHE cache, CacheOperateType opType)
            {
                if (!beginAsyncChanged)
                    return;

                //作废状态时，后续不响应新数据
                if (localCacheViewStatus.Status == CacheViewStatus.Old)
                    return;

                // A null or empty item is ignored unless the operation is Clean, whose handling in
                // dataMachining never reads the item.
                if ((cache == null || cache.IsNull()) && opType != CacheOperateType.Clean)
                    return;
              
                var newOne = new BRITEREX.EquityCommon.MultiCacheChangedQueueEntityForEquity();
                newOne.DataType = typeof(TCACHE);
                // The view type is recorded so that tryGetViewModel can build the matching view
                // model later through Activator.
                newOne.DataTypeForView = typeof(TVIEW);
                newOne.CacheData = cache;
                newOne.OperateType = opType;

                localQueue.Enqueue(newOne);
            };
            cacheReader.AsyncChanged += asyncChanged;
            // Detaching needs this same delegate instance, so it is captured in the undo action
            // that Dispose runs.
            cacheUnsubscribeAction.Add(delegate() { cacheReader.AsyncChanged -= asyncChanged; });

            //将已有视图列表加入数据队列
            cacheTableAction.Add(delegate()
            {
                // GetAll runs only when mergeListEnqueue replays, after the event gate is open, so
                // a change arriving during the snapshot is queued too; the overlap is absorbed
                // because addNewViewModel skips keys already stored.
                var data = cacheReader.GetAll();
                foreach (var t in data)
                {
                    var newOne = new BRITEREX.EquityCommon.MultiCacheChangedQueueEntityForEquity();
                    newOne.DataType = typeof(TCACHE);
                    newOne.DataTypeForView = typeof(TVIEW);
                    newOne.CacheData = t;
                    newOne.OperateType = CacheOperateType.Add;

                    localQueue.Enqueue(newOne);
                }
            });

        }

        /// <summary>
        /// 用于绑定的DataSource类型当中的CacheViewModel
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        public IEnumerable<T> GetGridViewFilteredAndSortedData<T>(GridView view) where T : class
        {
            List<T> dataL = new List<T>();
            // Walks rows in the grid's current display order, so the result follows the grid's own
            // filter and sort; group rows and rows of another type are skipped.
            for (int i = 0; i < view.RowCount; i++)
            {

                if (view.IsGroupRow(i))
                {
                    continue;
                }
                var temp = view.GetRow(i) as T;
                if (temp != null)
                {
                    dataL.Add(temp);
                }
            }
            return dataL;
        }

        /// <summary>
        /// 接口展示
        /// </summary>
        public void CacheViewLoad()
        {
            // Loading starts only from Old, so a second call while loading or loaded does nothing.
            if (localCacheViewStatus.Status != CacheViewStatus.Old)
                return;

            localCacheViewStatus.StatusNext();
            if (SpeedMode == SpeedMode.Special)
            {
                // The third argument is 100 for asyncInitData in Special mode and
                // localCnsAutoRunInerval otherwise; refreshViewDataValue gets 100 either way.
                localAutoRun.RegisterHandler(new AutoRunHandler(asyncInitData, false, 100));
                localAutoRun.RegisterHandler(new AutoRunHandler(refreshViewDataValue, false, 100));
            }
            else
            {
                localAutoRun.RegisterHandler(new AutoRunHandler(asyncInitData, false, localCnsAutoRunInerval));
                localAutoRun.RegisterHandler(new AutoRunHandler(refreshViewDataValue, false, 100));
            }
            // The panel stays up until refreshViewData runs in the New state.
            localGridView.ShowLoadingPanel();
        }

        /// <summary>
        /// 从缓存刷新
        /// </summary>
        public void RefreshFromCache()
        {
            // Closing the gate drops incoming events until mergeListEnqueue reopens it during the
            // replay.
            beginAsyncChanged = false;
            localCacheViewStatus.Reset();
            // A fresh queue discards pending events; the replay that follows refills it from each
            // cache's GetAll.
            localQueue = new ConcurrentQueue<MultiCacheChangedQueueEntityForEquity>();
            localViewData.Clear();
            localInternalDic.Clear();
            localInternalDataDic.Clear();
            localChangeList.Clear();

            initInternalDic();

            localOldCacheViewStatus = CacheViewStatus.Old;
            // Moves past Old, as CacheViewLoad does, so the forced asyncInitData run takes the
            // initializing path.
            localCacheViewStatus.StatusNext();
            RefreshViewNow();
            // Runs the initializing step at once instead of waiting for the next auto-run tick.
            localAutoRun.RunHandlerNow(asyncInitData);
        }


        public void Dispose()
        {
            if (FormHelper.IsDesignMode())
                return;

            // The lock keeps a second call from running the teardown twice. Both auto-run
            // handlers, the caches' change handlers and the grid's Disposed handler are removed
            // here, so nothing keeps a disposed controller alive.
            lock (this)
            {
                if (localIsDisposed)
                    return;

                beginAsyncChanged = false;
                localAutoRun.RemoveHandler(refreshViewDataValue);
                localAutoRun.RemoveHandler(asyncInitData);
                localGridControl.Disposed -= localGridControl_Disposed;
                foreach (var tempAction in cacheUnsubscribeAction)
                {
                    tempAction();
                }

                localIsDisposed = true;
            }
        }

        /// <summary>
        /// Rebinds from the last computed slice on the calling thread without recomputing it;
        /// RefreshPageViewNow recomputes first. It touches the grid, so it belongs on the UI
        /// thread.
        /// </summary>
        public void RefreshViewNow()
        {
            localGridView.ShowLoadingPanel();
            localDataSourceChange = true;
            refreshViewData();
        }

        /// <summary>
        ///  增加新的数据过滤匹配类型
        /// </summary>
        /// <param name="dataMatchType"></param>
        /// <param name="matchFunc"></param>
        public void AddMatchFunc<TCACHE, TVIEW>(string dataMatchType, Predicate<TVIEW> matchFunc)
             where TCACHE : class,ICachePersistent
            where TVIEW : BRITEREX.EquityCommon.CacheViewModelForEquity, IVIEW, new()
        {
            var p = new BRITEREX.EquityCommon.MultiCachePredicate();
            p.DataType = typeof(TCACHE);
            p.PredicateFunc = matchFunc;
            // Spins until the CAS lock is free, so the dictionaries do not change while background
            // processing or slicing walks them.
            while (!_uiDataProcessingLocker.TryEnterLock())
            {
            }
            try
            {
                // An existing group only gains the predicate; its collected data stays as it is.
                if (localMatchFuncDic.ContainsKey(dataMatchType))
                {
                    localMatchFuncDic[dataMatchType].Add(p);
                }
                else
                {
                    // A new group gets empty storage and is marked unloaded, so
                    // RefreshGroupViewNow builds it the first time it is selected.
                    localMatchFuncDic.Add(dataMatchType, new List<BRITEREX.EquityCommon.MultiCachePredicate>() { p });
                    localInternalDataDic[dataMatchType] = new List<IVIEW>();
                    localInternalDic[dataMatchType] = new ConcurrentDictionary<string, object>();
                    localMatchFuncLoadedDic[dataMatchType] = false;
                }
            }
            finally
            {
                _uiDataProcessingLocker.TryExitLock();
            }
        }

        /// <summary>
        /// 刷新唯一分组的数据
        /// </summary>
        public void RefreshGroupViewNow()
        {
            localGridView.ShowLoadingPanel();
            localDataSourceChange = true;
            bool hasInit = false;
            localMatchFuncLoadedDic.TryGetValue(localDataMatchType, out hasInit);
            if (hasInit) //如果已经有初始化过这个分组数据，那么直接进行刷新数据源即可
            {
                localDataSourceChange = true;
                // A loaded group only needs rebinding: the counter makes the next
                // refreshViewDataValue tick slice this group and post refreshViewData.
                Interlocked.Increment(ref localChangedResult);
                return;
            }

            //没有初始化过，就全部要过一遍
            beginAsyncChanged = false;
            // Every group is marked unloaded because the rebuild below feeds only the shown group,
            // and the queue swap drops events the other groups would have received.
            foreach (var key in localMatchFuncLoadedDic.Keys.ToList())
            {
                localMatchFuncLoadedDic[key] = false;
            }
            localCacheViewStatus.Reset();
            localQueue = new ConcurrentQueue<MultiCacheChangedQueueEntityForEquity>();

            // Only the shown group's storage is reset; other groups keep stale data until they are
            // selected and rebuilt.
            initGroupDic();
      
            localOldCacheViewStatus = CacheViewStatus.Old;
            localCacheViewStatus.StatusNext();
            localAutoRun.RunHandlerNow(asyncInitData);
        }


        /// <summary>
        /// 只刷新分页的数据
        /// </summary>
        public void RefreshPageViewNow()
        {
            localGridView.ShowLoadingPanel();
            localDataSourceChange = true;
            // Recomputes the slice for the current PageIndex and posts the grid refresh to the UI
            // thread.
            refreshPageViewData();
        }



        private void refreshViewData()
        {
            // Hides the loading panel on every call once the status is New, including calls that
            // return early below.
            if (this.localCacheViewStatus.Status == CacheViewStatus.New)
            {
                this.localGridView.HideLoadingPanel();
            }

            if (!localDataSourceChange && localRefreshViewOnlyChange)
            {
                return;
            }
            var gridView = (OGridView)localGridControl.MainView;
            int[] selectedRows = gridView.GetSelectedRows();
            long[] selectedKeyIds = new long[selectedRows.Length];
            // Selected rows are remembered by KeyId, because row handles point to different items
            // once the list is refilled.
            if (localFixSelectedRow && selectedRows != null && selectedRows.Length > 0)
            {
                for (int i = 0; i < selectedRows.Length; i++)
                {
                    var temp = (BRITEREX.EquityCommon.CacheViewModelForEquity)gridView.GetRow(selectedRows[i]);
                    if (temp != null)
                    {
                        selectedKeyIds[i] = temp.KeyId;
                    }
                }
            }
            
            
            if (openPage && EnablePageSlice && !_filterByGrid && !_sortByGrid)
            {
               //在采用分页结果时，不会存在分组号切换的问题
                var index = _pageController.PageIndex;

                //代理数据源替换不能用本身，不然事件处理的时候数据源会错乱的
                localViewData.Clear();
                localViewData.AddRange(pageRslts.PageDatas);
                // A positive TopIndex scrolls the grid so the slice's top row is first in view.
                if (pageRslts.TopIndex > 0)
                {
                    localGridView.TopRowIndex = pageRslts.TopIndex;
                }
                _isPageSliced = true;
            }
            else
            {
                localViewData.Clear();
                localViewData.AddRange(NoPageRslts);
                _isPageSliced = false;
            }
          
            // Handlers receive the pending change entries and may cancel. A cancel returns before
            // localDataSourceChange is cleared and before the grid refreshes, so the flag stays
            // set for the next call, but the entries already moved into args are not sent again.
            if (CacheViewRefreshing != null)
            {
                var args = new CacheViewRefreshingArgs<IVIEW>();
                args.ChangeData.AddRange(localChangeList);
                localChangeList.Clear();
                CacheViewRefreshing(this, args);

                if (args.CancelRefresh)
                {
                    return;
                }
            }
            localDataSourceChange = false;
            localGridControl.RefreshDataSource();

            // Each saved KeyId is matched against every row, which costs the selected count times
            // the row count; a KeyId whose row is gone selects nothing.
            if (localFixSelectedRow && gridView.RowCount>0 && selectedKeyIds.Length > 0)
            {
                gridView.ClearSelection();
                foreach (var t in selectedKeyIds)
                {
                    for (int i = 0; i < gridView.RowCount; i++)
                    {
                        var row = (BRITEREX.EquityCommon.CacheViewModelForEquity)gridView.GetRow(i);
                        if (row != null && t == row.KeyId)
                        {
                            gridView.SelectRow(i, false);
                            break;
                        }
                    }
                }
            }
            if (CacheViewRefreshed != null)
            {
                var args = new CacheViewRefreshedArgs();
                CacheViewRefreshed(this, args);
            }
        }


        private void refreshPageViewData()
        {
            // Tries the lock once, then spins for up to 1 ms; if the lock is still held, the slice
            // is skipped and no grid refresh is posted for this call.
            if (!_uiDataProcessingLocker.TryEnterLock() && !SpinWait.SpinUntil(delegate { return _uiDataProcessingLocker.TryEnterLock(); }, 1))
            {
                return;
            }
            try
            {
                if (openPage && EnablePageSlice && !_filterByGrid && !_sortByGrid)
                {
                    // Paging slices the shown group at the current PageIndex; otherwise the whole
                    // group is copied into NoPageRslts rather than bound directly.
                    pageRslts = _pageController.PageSliceBySeperator(localInternalDataDic[localDataMatchType], _pageController.PageIndex);
                }
                else
                {
                    NoPageRslts.Clear();
                    NoPageRslts.AddRange(localInternalDataDic[localDataMatchType]);
                }
            }
            finally
            {
                _uiDataProcessingLocker.TryExitLock();
            }
            // The grid refresh runs on the UI thread through BeginInvoke, after the lock is
            // released.
            localGridControl.BeginInvoke(new Action(refreshViewData));
        }

        private void OpenPaged()
        {
            if (openPage)
            {
                // Example: a paged group at 9500 rows stays paged, switches off only below 9000,
                // and once off switches back on only above 10000.
                if (localInternalDataDic[localDataMatchType].Count < CNS_MIN_CHANGE)
                {
                    openPage = false;
                }
            }
            else
            {
                if (localInternalDataDic[localDataMatchType].Count > CNS_MAX_CHANGE)
                {
                    openPage = true;
                }
            }
        }


        private void refreshViewDataValue()
        {
            int temp = 0;
            // Exchange reads and zeroes the counter in one step, so increments made during the
            // work below trigger another pass on the next tick.
            temp = Interlocked.Exchange(ref localChangedResult,0);
            if (temp != 0)
            {
                setViewDataValue();
                OpenPaged();
                refreshPageViewData();
            }
            // Raised on every tick, whether or not anything changed.
            if (CacheViewSetValued != null)
            {
                var args = new EventArgs();
                CacheViewSetValued(this, args);
            }
        }

        //修改为只能后台线程操作数据
        [AutoRunGroup(AutoRunGroup.Async)]
        private void setViewDataValue()
        {
            if (localCacheViewStatus.Status == CacheViewStatus.Old)
                return;
            foreach (var kp in localInternalDataDic)
            {
                // Each group's list is copied under the lock and SetValue is called outside it,
                // which keeps the lock short while values are recomputed.
                var dataSource = new List<IVIEW>();
                while (!_uiDataProcessingLocker.TryEnterLock())
                {
                }
                try
                {
                    dataSource.AddRange(kp.Value);
                }
                finally
                {
                    _uiDataProcessingLocker.TryExitLock();
                }
                foreach (var temp in dataSource)
                {
                    temp.SetValue();
                }
            }
        }

  
        [AutoRunGroup(AutoRunGroup.Async)]
        private void asyncInitData()
        {
            switch (localCacheViewStatus.Status)
            {
                case CacheViewStatus.Initializing:
                    {
                        //let cache detail cease
                        if (!judgeCacheTableStatus())
                            return;

                        //add queue action
                        mergeListEnqueue();

                        // The status moves on before draining, so the drain below ends past
                        // Initializing and, in the New state, raises the change counter.
                        localCacheViewStatus.StatusNext();
                        // The replay feeds only the shown group; later ticks take the New path and
                        // feed every group.
                        initQueueDataDequeue();
                        return;
                    }
                case CacheViewStatus.New:
                    {
                        // 负责取队列缓存数据，数据处理在后台
                        queueDataDequeue();

                        return;
                    }
            }
        }

        /// <summary>
        /// Gives every group that has predicates a fresh list and index dictionary and marks it
        /// unloaded; existing view models are dropped.
        /// </summary>
        private void initInternalDic()
        {
            foreach (var kp in localMatchFuncDic)
            {
                localInternalDataDic[kp.Key] = new List<IVIEW>();
                localInternalDic[kp.Key] = new ConcurrentDictionary<string, object>();
                localMatchFuncLoadedDic[kp.Key] = false;
            }
        }

        /// <summary>
        /// The same reset for the shown group alone, leaving the other groups' data in place.
        /// </summary>
        private void initGroupDic()
        {
            
            localInternalDataDic[localDataMatchType] = new List<IVIEW>();
            localInternalDic[localDataMatchType] = new ConcurrentDictionary<string, object>();
        }

        private void initQueueDataDequeue()
        {
            bool locked = false;
            try
            {
                // The lock is taken per item, so slicing and AddMatchFunc can interleave between
                // items during a long replay.
                while (localQueue.Count != 0)
                {
                    while (!_uiDataProcessingLocker.TryEnterLock())
                    {
                        ;
                    }
                    locked = true;

                    MultiCacheChangedQueueEntityForEquity queueTemp = null;
                    if (localQueue.TryDequeue(out queueTemp) && queueTemp != null)
                    {
                        foreach (var kp in localMatchFuncDic)
                        {
                            // Only the shown group is fed; entries are dequeued for the other
                            // groups too and are then gone, which leaves those groups unloaded.
                            if (kp.Key == localDataMatchType)
                            {
                                dataMachining(queueTemp, kp);
                            }
                        }

                        localDataSourceChange = true;
                    }
                    _uiDataProcessingLocker.TryExitLock();
                    locked = false;
                }
                // Reached only when the queue drained without an exception; a failure leaves the
                // group unloaded.
                localMatchFuncLoadedDic[localDataMatchType] = true;
                if (localCacheViewStatus.Status == CacheViewStatus.New)
                {
                    Interlocked.Increment(ref localChangedResult);
                }

            }
            catch (Exception ex)
            {
                // An exception is logged and ends this drain; the finally block releases the lock
                // if an item was being processed.
                GContext.Get<ILogManager>().LogPublic("Error", ex.ToString());
            }
            finally
            {
                if (locked)
                    _uiDataProcessingLocker.TryExitLock();
            }
        }

        private void queueDataDequeue()
        {
            bool locked = false;
            try
            {
                while (localQueue.Count != 0)
                {
                    while (!_uiDataProcessingLocker.TryEnterLock())
                    {
                    }
                    locked = true;

                    // A reset to Old in the middle of a drain stops processing; the finally block
                    // releases the lock taken for this item.
                    if (localCacheViewStatus.Status == CacheViewStatus.Old)
                        return;

                   
                    MultiCacheChangedQueueEntityForEquity queueTemp = null;
                    if (localQueue.TryDequeue(out queueTemp) && queueTemp != null)
                    {
                        foreach (var kp in localMatchFuncDic)
                        {
                            // Each item is tested against every group, so all group lists stay
                            // current whichever group is shown.
                            dataMachining(queueTemp, kp);
                        }
                        localDataSourceChange = true;
                    }
                    _uiDataProcessingLocker.TryExitLock();
                    locked = false;
                }
                // localDataSourceChange can still be set from earlier, in which case the counter
                // rises even with no new item.
                if (localDataSourceChange && localCacheViewStatus.Status == CacheViewStatus.New)
                {
                    Interlocked.Increment(ref localChangedResult);
                }
            }
            catch (Exception ex)
            {
                GContext.Get<ILogManager>().LogPublic("Error", ex.ToString());
            }
            finally
            {
                if (locked)
                    _uiDataProcessingLocker.TryExitLock();
            }
        }

        /// <summary>
        /// 对数据处理
        /// </summary>
        /// <param name="queueTemp"></param>
        /// <param name="matchFunc"></param>
        private void dataMachining(BRITEREX.EquityCommon.MultiCacheChangedQueueEntityForEquity queueTemp,
            KeyValuePair<string, List<BRITEREX.EquityCommon.MultiCachePredicate>> matchFunc)
        {
            if (localCacheViewStatus.Status == CacheViewStatus.Old)
                return;

            // Clean empties every group's storage, not only matchFunc's, and runs once per group;
            // only the shown group records a Clean entry.
            if (queueTemp.OperateType == CacheOperateType.Clean)
            {
                clearViewModel();
                if (localDataMatchType != matchFunc.Key)
                    return;
                var v1 = new ViewDataOperate<IVIEW>();
                v1.OperateType = ViewOperateType.Clean;
                v1.Data = default(IVIEW);
                localChangeList.Add(v1);
                return;
            }

            object alreadViewModel = null;
            var cacheType = queueTemp.DataType.ToString();
            // The model comes from the group's index when stored, otherwise it is a fresh unstored
            // model built from the item, so the predicate always tests a populated model.
            var isInInternalDic = tryGetViewModel(queueTemp, matchFunc.Key, cacheType, out alreadViewModel);
            List<BRITEREX.EquityCommon.MultiCachePredicate> predicates = matchFunc.Value;
            // Only the first predicate registered for this cache type counts; with none, the item
            // matches.
            var select = predicates.Find(p => p.DataType == queueTemp.DataType);
            var isMatchQueue = select == null || (bool)select.PredicateFunc.DynamicInvoke(alreadViewModel);
            // Add stores a matching unknown item. Modify stores a now-matching unknown item,
            // removes a stored item that stopped matching, and otherwise records a Modify entry
            // for the shown group. Delete removes a stored item. A Modify that never matched and
            // is not stored is ignored.
            switch (queueTemp.OperateType)
            {
                case CacheOperateType.Add:
                    if (isMatchQueue && !isInInternalDic)
                    {
                        addNewViewModel(alreadViewModel, matchFunc.Key, cacheType);
                        return;
                    }
                    break;
                case CacheOperateType.Modify:
                    if (isMatchQueue && !isInInternalDic)
                    {
                        addNewViewModel(alreadViewModel, matchFunc.Key, cacheType);
                        return;
                    }
                    if (!isMatchQueue)
                    {
                        if (isInInternalDic)
                        {
                            removeViewModel(alreadViewModel, matchFunc.Key, cacheType);
                            return;
                        }
                        
                    }
                    if (isInInternalDic && localDataMatchType == matchFunc.Key)
                    {
                        if (EnableUpdateSort && localSortFunc != null)
                        {
                            updateViewModel(alreadViewModel, matchFunc.Key, cacheType);
                        }
                          
                        var operate = new ViewDataOperate<IVIEW>();
                        operate.Data = (IVIEW)alreadViewModel;
                        operate.OperateType = ViewOperateType.Modify;
                        localChangeList.Add(operate);
                    }
                    break;
                case CacheOperateType.Delete:
                    if (isInInternalDic)
                    {
                        removeViewModel(alreadViewModel, matchFunc.Key, cacheType);
                        return;
                    }
                    break;
            }
        }
        
        /// <summary>
        /// 排序更新
        /// </summary>
        /// <param name="alreadViewModel"></param>
        /// <param name="dicKey"></param>
        /// <param name="cacheType"></param>
        private void updateViewModel(object alreadViewModel, string dicKey, string cacheType)
        {
        }

        /// <summary>
        /// 从内部字典中提取对象，如果没有，则根据缓存队列中的实体创建一个新视图对象
        /// </summary>
        /// <param name="queueTemp"></param>
        /// <param name="viewModel"></param>
        /// <returns></returns>
        private bool tryGetViewModel(BRITEREX.EquityCommon.MultiCacheChangedQueueEntityForEquity queueTemp, string dicKey, string cacheType, out object viewModel)
        {
            var dataTemp = (ICachePersistent)queueTemp.CacheData;
            // The key is the item's first index key joined to the full cache type name by a caret;
            // index key A1 from type X.Order gives A1^X.Order, so equal index keys from different
            // caches stay apart.
            var indexKey = dataTemp.GetIndexKey(0) + "^" + cacheType;
         
            if (!localInternalDic[dicKey].TryGetValue(indexKey, out viewModel))
            {
                // A new model is built but not stored; addNewViewModel stores it only when the
                // item matches.
                viewModel = Activator.CreateInstance(queueTemp.DataTypeForView);
                ((BRITEREX.EquityCommon.CacheViewModelForEquity)viewModel).CacheItem = dataTemp;
                ((IVIEW)viewModel).SetValue();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="viewModel"></param>
        /// <param name="dicKey"></param>
        /// <param name="cacheType"></param>
        private void addNewViewModel(object viewModel, string dicKey, string cacheType)
        {
            //作废状态时，后续不响应新数据
            if (localCacheViewStatus.Status == CacheViewStatus.Old)
                return;
            
            var indexKey = ((ICachePersistent)((BRITEREX.EquityCommon.CacheViewModelForEquity)viewModel).CacheItem).GetIndexKey(0) + "^" + cacheType;
         
            // A second Add for the same key, such as a snapshot item that also arrived as an
            // event, is ignored.
            if (localInternalDic[dicKey].ContainsKey(indexKey))
            {
                return;
            }
            ((BRITEREX.EquityCommon.CacheViewModelForEquity)viewModel).KeyId = Interlocked.Increment(ref keyid);
            localInternalDic[dicKey][indexKey] = viewModel; //为了一一对应原始对象到视图对象，必须先加入本地字典
            // With a sort function, SortHelper places the model in order; without one, it goes to
            // the head when InsertDataReverse is set and to the tail otherwise.
            if (localSortFunc != null)
            {
                SortHelper.InsertData((IVIEW)viewModel, localInternalDataDic[dicKey], localSortFunc,localInsertDataReverse);
            }
            else
            {
                if (localInsertDataReverse)
                {
                    localInternalDataDic[dicKey].Insert(0, (IVIEW)viewModel);
                }
                else
                {
                    localInternalDataDic[dicKey].Add((IVIEW)viewModel);
                }
            }

            // Change entries are kept only for the shown group, since only its rows are bound.
            if (localDataMatchType == dicKey)
            {
                var ope = new ViewDataOperate<IVIEW>();
                ope.Data = (IVIEW)viewModel;
                ope.OperateType = ViewOperateType.Add;
                localChangeList.Add(ope);
            }
        }
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="viewModel"></param>
        /// <param name="dicKey"></param>
        /// <param name="cacheType"></param>
        private void removeViewModel(object viewModel, string dicKey, string cacheType)
        {
            if (viewModel == null)
                return;
            var model = (IVIEW)viewModel;
            var indexKey = ((ICachePersistent)((BRITEREX.EquityCommon.CacheViewModelForEquity)viewModel).CacheItem).GetIndexKey(0) + "^" + cacheType;
            // List.Remove scans the group list, so removal is linear in the group's size.
            localInternalDataDic[dicKey].Remove(model);
            // TryRemove overwrites viewModel through its out parameter, which is why the model was
            // captured in model beforehand.
            localInternalDic[dicKey].TryRemove(indexKey, out viewModel);
           
            if (localDataMatchType == dicKey)
            {
                // The change entry is recorded with ViewOperateType.Delete.
                var ope = new ViewDataOperate<IVIEW>();
                ope.Data = model;
                ope.OperateType = ViewOperateType.Delete;
                localChangeList.Add(ope);
            }
        }

        //清空数据
        private void clearViewModel()
        {
            foreach (var kp in localInternalDataDic)
            {
                kp.Value.Clear();
                localInternalDic[kp.Key].Clear();
            }
        }

        private string GetKey(ICachePersistent data, string cacheType)
        {
            // Builds the same key format that tryGetViewModel, addNewViewModel and removeViewModel
            // build inline.
            return data.GetIndexKey(0) + "^" + cacheType;
        }

        /// <summary>
        /// 当实体差异失效时，务必设置与DataType相同的默认过滤
        /// </summary>
        /// <param name="temp"></param>
        /// <returns></returns>
        private static bool defaultFunc<TCACHE,TVIEW>(TVIEW temp) where TCACHE : class,ICachePersistent where TVIEW : BRITEREX.EquityCommon.CacheViewModelForEquity, IVIEW, new()
        {
            // Used as the predicate when CacheSubscribe receives no match functions, so every item
            // from that cache matches.
            return true;
        }

        private void localGridControl_Disposed(object sender, EventArgs e)
        {
            // Disposing the grid disposes the controller, removing its handlers.
            Dispose();
        }

        private bool judgeCacheTableStatus()
        {
            // True when every registered cache reports its table finished, or when none is
            // registered; one unfinished cache delays initialization until a later tick.
            if (localCacheTable != null)
            {
                foreach (var temp in localCacheTable)
                {
                    if (!((ICacheInfo)temp.CacheData).CacheTableStatusIsEnd())
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        private void mergeListEnqueue()
        {
            // The gate opens before the snapshots are read, so no change is lost between reading a
            // cache and listening to its events; the overlap shows up as duplicates, which
            // addNewViewModel ignores.
            beginAsyncChanged = true;
            foreach (var tempAction in cacheTableAction)
            {
                tempAction();
            }
        }

    }
}

/*
 * Binds rows from one or more caches into a tree list control, grouping cache items under group
 * rows per match key and paging the display when it grows large. CacheSubscribe records each cache
 * with its predicates and group function and hooks the cache's change event to a concurrent queue.
 * CacheViewLoad then registers three auto-run handlers. asyncInitData waits until every cache
 * table reports it is finished, enqueues a snapshot of each cache, and drains the queue through
 * dataMachining, whose addViewModel and removeViewModel keep the per-key dictionaries and lists in
 * step. Drains bump localChangedResult, which refreshViewDataValue turns into a value refresh, a
 * paging decision and a rebuilt display list that refreshViewData copies into the bound data
 * source on the tree's thread; expanding a group loads its children lazily and bumps
 * localChangedNode, which refreshNodeViewData turns into a redraw.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.TaskWF;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// IVIEW is the row model shown in the tree. Both row kinds a subscription creates, item rows
    /// of TVIEW and group rows of TGROUPVIEW, must implement it, so one list can hold both. The
    /// state below is shared between the caches' change threads, the auto-run handlers and the
    /// tree's thread.
    /// </summary>
    public class MultiCacheTreeController<IVIEW> : IDisposable, IEquityCacheView, IPageSlice where IVIEW : class, ITreeModelForEquity
    {
        #region 数据变量
        /// <summary>
        /// Both the default and the upper bound for the refresh interval, and the period every
        /// auto-run handler is registered with in CacheViewLoad.
        /// </summary>
        private const Int32 localCnsAutoRunInerval = 500;

        /// <summary>
        /// One entry per CacheSubscribe call, holding its cache reader; judgeCacheTableStatus polls
        /// these until every table reports it is finished.
        /// </summary>
        private List<MultiCacheData> localCacheTable = new List<MultiCacheData>();
        /// <summary>
        /// Snapshot loaders, one per subscription, each enqueueing every current item of its cache
        /// as an ADD entry; mergeListEnqueue runs them once the tables are ready.
        /// </summary>
        private List<Action> cacheTableAction = new List<Action>();
        /// <summary>
        /// Actions that detach each subscription's change handler from its cache; Dispose runs them
        /// all.
        /// </summary>
        private List<Action> cacheUnsubscribeAction = new List<Action>();

        /// <summary>
        /// 标志着异步cache委托是否添加过，防止重复添加
        /// </summary>
        private volatile Boolean beginAsyncChanged = false;

        private OTreeList localTreeList;
        private IAutoRunHandlerService localAutoRun;
        private Boolean localIsDisposed;
        private Int32 localRefreshInerval = localCnsAutoRunInerval;
        private AsyncManager localAsyncManager;
        private Boolean localRefreshViewOnlyChange;
        private Boolean localDataSourceChange;
        private String localDataMatchType = String.Empty;
        private Boolean localInsertDataReverse = false;
        private Boolean localFixSelectedRow = false;
        /// <summary>
        /// Load phase. asyncInitData acts only in SYNCHING and END; in BEGIN the change handler
        /// drops events and addViewModel adds nothing. Reset and StatusNext are the only ways the
        /// shown code moves it.
        /// </summary>
        private CacheViewStatusController localCacheViewStatus = new CacheViewStatusController();
        private CacheViewStatus localOldCacheViewStatus;
        /// <summary>
        /// Maps a match key to its predicates. AddMatchFunc keeps at most one per cache type under
        /// a key; dataMachining picks the one whose DataType equals the queued item's cache type.
        /// </summary>
        private Dictionary<String, List<MultiCachePredicate>> localMatchFuncDic = new Dictionary<String, List<MultiCachePredicate>>();
        /// <summary>
        /// Whether a key's rows are built. initQueueDataDequeue sets the current key to true, and
        /// RefreshGroupViewNow rebinds a true key from its stores without going back to the caches.
        /// </summary>
        private Dictionary<String, Boolean> localMatchFuncLoadedDic = new Dictionary<String, Boolean>();
        /// <summary>
        /// Primary keys of group nodes the user has expanded, maintained by the expand and collapse
        /// handlers. Paging and the unpaged rebuild read the keys to decide which groups show all
        /// their children.
        /// </summary>
        private Dictionary<String, Boolean> parentNode = new Dictionary<String, Boolean>();
        private SortFunc<IVIEW> localSortFunc;
        /// <summary>
        /// Filled by the caches' change threads and the snapshot loaders, drained by
        /// initQueueDataDequeue and queueDataDequeue. RefreshFromCache and RefreshGroupViewNow
        /// replace it with a new instance, dropping every pending entry at once.
        /// </summary>
        private ConcurrentQueue<MultiCacheChangedQueueEntityForEquity> localQueue = new ConcurrentQueue<MultiCacheChangedQueueEntityForEquity>();
        /// <summary>
        /// Change counters written with Interlocked. refreshViewDataValue and refreshNodeViewData
        /// read and zero them with Exchange, so any number of changes between two ticks leads to a
        /// single refresh.
        /// </summary>
        private Int32 localChangedResult;
        private Int32 localChangedNode;
        /// <summary>
        /// Every per-key store is keyed first by match key. Parent maps a group key to its group
        /// model; Child and Cache map an item's index key (first index key, connector, cache type
        /// name) to its row model and to the cache item itself.
        /// </summary>
        private ConcurrentDictionary<String, ConcurrentDictionary<String, MultiCacheData>> localInternalParentDic = new ConcurrentDictionary<String, ConcurrentDictionary<String, MultiCacheData>>();
        private ConcurrentDictionary<String, ConcurrentDictionary<String, MultiCacheData>> localInternalChildDic = new ConcurrentDictionary<String, ConcurrentDictionary<String, MultiCacheData>>();
        private ConcurrentDictionary<String, ConcurrentDictionary<String, MultiCacheData>> localInternalCacheDic = new ConcurrentDictionary<String, ConcurrentDictionary<String, MultiCacheData>>();
        /// <summary>
        /// Per key: every item row, plus each group row once the group has two or more members.
        /// setViewDataValue calls SetValue on all of these.
        /// </summary>
        private ConcurrentDictionary<String, List<IVIEW>> localInternalDataDic = new ConcurrentDictionary<String, List<IVIEW>>();

        /// <summary>
        /// Per key: the top-level rows, which are group rows and items standing alone as the only
        /// member of their group.
        /// </summary>
        private ConcurrentDictionary<String, List<IVIEW>> localInternalParentDataDic = new ConcurrentDictionary<String, List<IVIEW>>();
        /// <summary>
        /// Per key: every item row, whatever its group. Child rows for display are taken from here
        /// by ParentKey.
        /// </summary>
        private ConcurrentDictionary<String, List<IVIEW>> localInternalSonDataDic = new ConcurrentDictionary<String, List<IVIEW>>();
        /// <summary>
        /// The list bound as the tree's DataSource. It is cleared and refilled in place, never
        /// replaced, so the binding keeps pointing at it.
        /// </summary>
        private List<IVIEW> localViewData = new List<IVIEW>();
        /// <summary>
        /// Group functions, one per subscription, looked up by cache type in getGroupViewModel.
        /// </summary>
        private List<MultiCachePredicate> localGroupFunc = new List<MultiCachePredicate>();

        /// <summary>
        /// Thresholds for OpenPaged: the first pair is compared with the top-level row count, the
        /// second with the total row count. CNS_LOAD_SON is the child total at which the unpaged
        /// rebuild stops adding every child of collapsed groups.
        /// </summary>
        private Int32 CNS_MIN_CHANGE = 800;
        private Int32 CNS_MAX_CHANGE = 1000;
        private Int32 CNS_MIN_TOTAL = 8000;
        private Int32 CNS_MAX_TOTAL = 10000;
        private Int32 CNS_LOAD_SON = 10000;
        /// <summary>
        /// Whether paging is active; only OpenPaged changes it, and the paging condition in three
        /// methods reads it.
        /// </summary>
        private Boolean openPage = false;

        private List<ViewDataOperate<IVIEW>> localChangeList = new List<ViewDataOperate<IVIEW>>();

        #endregion

        #region  分页
        /// <summary>
        /// Slices the top-level and child rows into pages; the constructor starts it at page 1.
        /// </summary>
        private PageControllerForTree<IVIEW> _pageController = new PageControllerForTree<IVIEW>();

        /// <summary>
        /// The two display lists: pageRslts while paging is on, NoPageRslts otherwise.
        /// refreshPageViewData builds them, localTreeList_AfterExpand adds children to them, and
        /// refreshViewData copies one into localViewData.
        /// </summary>
        private PageSliceResults<IVIEW> pageRslts = new PageSliceResults<IVIEW>();
        private List<IVIEW> NoPageRslts = new List<IVIEW>();



        /// <summary>
        /// UI线程中数据处理锁,添加、操作节点都应该处理
        /// </summary>
        private CASLocker _uiDataProcessingLocker = new CASLocker();

        /// <summary>
        /// 是否启用分页
        /// </summary>
        private Boolean _enablePageSlice = true;

        /// <summary>
        /// 分页大小阈值 必须要当前页数据在阈值之上才进行分页
        /// </summary>
        private Int32 _pageSliceThreshold = 10000;
        /// <summary>
        /// 是否过滤发生
        /// </summary>
        private Boolean _filterByGrid = false;

        /// <summary>
        /// 是否排序发生
        /// </summary>
        private Boolean _sortByGrid = false;

        /// <summary>
        /// 是否已分页
        /// true    ：已分
        /// false   ：未分
        /// </summary>
        private Boolean _isPageSliced = false;
        #endregion

        #region 外部参数
        /// <summary>
        /// 数据匹配类型
        /// </summary>
        public String DataMatchType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.localDataMatchType;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The new key is used by the next rebuild; RefreshGroupViewNow loads its rows if
                // they were never built, or rebinds them if they were.
                if (this.localDataMatchType != value)
                {
                    this.localChangeList.Clear();
                    this.localDataMatchType = value;
                }
            }
        }
        /// <summary>
        /// 获取队列内数据个数
        /// </summary>
        public Int32 QueueDataCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Entries waiting for the next drain, counted on the current queue instance, which
                // the refresh methods replace.
                return this.localQueue.Count;
            }
        }
        /// <summary>
        /// 数据源
        /// </summary>
        public List<IVIEW> DataSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The same list bound to the tree; refreshViewData refills it on the tree's
                // thread.
                return this.localViewData;
            }
        }
        public Dictionary<String, List<MultiCachePredicate>> MatchFunc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Returns the live dictionary, not a copy. AddMatchFunc is the path that also
                // creates a new key's stores and takes the lock.
                return this.localMatchFuncDic;
            }
        }
        /// <summary>
        /// 实例化时第三个参数
        /// </summary>
        public SortFunc<IVIEW> SortFunc
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.localSortFunc;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.localSortFunc = value;
            }
        }

        /// <summary>
        /// 是否排序插入新的数据到现有数据之后，例如一定要最新的数据在上面显示
        /// true 在前面插入
        /// false 在后面插入
        /// </summary>
        public Boolean InsertDataReverse
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.localInsertDataReverse;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.localInsertDataReverse = value;
            }
        }

        /// <summary>
        /// 在数据刷新后，会还原被选择的行
        /// </summary>
        public Boolean FixSelectedRow
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.localFixSelectedRow;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.localFixSelectedRow = value;
            }
        }

        /// <summary>
        /// 绑定控件是否可见
        /// </summary>
        public Boolean GridVisible
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (this.localTreeList == null)
                {
                    return false;
                }
                else
                {
                    return this.localTreeList.Visible;
                }
            }
        }

        /// <summary>
        /// 设置或获取是否启用分页
        /// <para>建议手动启用，忽略boxing拆箱操作</para>
        /// </summary>
        public Boolean EnablePageSlice
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._enablePageSlice;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._enablePageSlice = value;
            }
        }
        /// <summary>
        /// 获取或设置页索引
        /// </summary>
        public Int32 PageIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._pageController.PageIndex;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Read when refreshPageViewData slices the rows; RefreshPageViewNow applies a new
                // value at once.
                this._pageController.PageIndex = value;
            }
        }
        /// <summary>
        /// 设置 或 获取一页展示的数据条数
        /// </summary>
        public Int32 PageSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._pageController.PageSize;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._pageController.PageSize = value;
            }
        }

        /// <summary>
        /// 数据分页阈值
        /// <para>页码被滑动到数量不足时将会自动的加载部分</para>
        /// </summary>
        public Int32 PageSliceThreshold
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._pageSliceThreshold;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._pageSliceThreshold = value;
            }
        }
        public int GroupDataCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get 
            {
                // Counts the current key's top-level rows, so a one-member group counts as its
                // lone item. The ConcurrentDictionary indexer throws KeyNotFoundException if no
                // subscription has created the key.
                return this.localInternalParentDataDic[localDataMatchType].Count;
            }

        }
        /// <summary>
        /// 是否过滤主动发生,<br/>
        /// 用于用户对数据进行过滤、排序时需要将此值设置为true<br/>
        /// 因过滤、排序时我继承PageControllerForGriding类进行了PageSliceBySeperator函数重写<br/>
        /// 并且在该函数中将会忽略pageIndex页码的参数影响，将会导致当前页码“未更新”按钮将变为false，所以需要此函数通过Controller向View报告是否需要更新按钮状态
        /// </summary>
        public Boolean FilterByGrid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._filterByGrid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._filterByGrid = value;
            }
        }

        /// <summary>
        /// Like FilterByGrid, a true value turns paging off in refreshPageViewData, refreshViewData
        /// and localTreeList_AfterExpand, so the full unpaged list is built and shown.
        /// </summary>
        public Boolean SortByGrid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._sortByGrid;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this._sortByGrid = value;
            }
        }

        /// <summary>
        /// 是否已分页
        /// </summary>
        public Boolean IsPageSliced
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this._isPageSliced;
            }
        }
        #endregion

        #region 外部事件
        public event EventHandler<CacheViewRefreshingArgs<IVIEW>> CacheViewRefreshing;

        public event EventHandler<CacheViewRefreshedArgs> CacheViewRefreshed;
        #endregion

        /// <summary>
        /// 初始化创建类
        /// </summary>
        /// <param name="treeList">绑定的treelist控件</param>
        /// <param name="sortFunc">初始化时的默认的数据排序方法</param>
        /// <param name="refreshInerval">数据刷新频率</param>
        /// <param name="refreshViewOnlyChange">视图是否刷新时只刷新数据变化的单元格，而不重新绑定数据源(除非数据源变化)</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public MultiCacheTreeController(OTreeList treeList, SortFunc<IVIEW> sortFunc, Int32 refreshInerval = localCnsAutoRunInerval, Boolean refreshViewOnlyChange = false)
        {
            this.localRefreshViewOnlyChange = refreshViewOnlyChange;
            this.localTreeList = treeList;
            this.localSortFunc = sortFunc;
            // The interval is capped at 500: 2000 becomes 500, while 200 stays 200.
            this.localRefreshInerval = refreshInerval > localCnsAutoRunInerval ? localCnsAutoRunInerval : refreshInerval;

            this.localAsyncManager = GlobalContext.GContext.Get<AsyncManager>();
            // Bound once here; refreshViewData refills this same list rather than assigning a new
            // one.
            this.localTreeList.DataSource = this.localViewData;
            this.localTreeList.Disposed += new EventHandler(localTreeList_Disposed);             
            this.localAutoRun = GlobalContext.GContext.Get<IAutoRunHandlerService>();

            // Removing before adding keeps one subscription per event; refreshViewData detaches
            // and reattaches these handlers the same way around RefreshDataSource.
            this.localTreeList.AfterExpand -= localTreeList_AfterExpand;
            this.localTreeList.AfterCollapse -= localTreeList_AfterCollapse;

            this._pageController.PageIndex = 1;//先抛一个pageIndex, 以免出错
            this.localTreeList.AfterExpand += localTreeList_AfterExpand;
            this.localTreeList.AfterCollapse += localTreeList_AfterCollapse;
        }

        /// <summary>
        /// 单个cache增加订阅处理
        /// </summary>
        /// <typeparam name="TVIEW">VIEW数据类型</typeparam>
        /// <typeparam name="TGROUPVIEW">GROUPVIEW数据类型</typeparam>
        /// <typeparam name="TCACHE">cache数据类型</typeparam>
        /// <param name="cacheReader">cache控制接口</param>
        /// <param name="matchFuncDic">匹配方法字典key（查询匹配类型）</param>
        /// <param name="groupFunc">分组方法</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CacheSubscribe<TVIEW, TGROUPVIEW, TCACHE>(
            ICacheReader<TCACHE> cacheReader,
            Dictionary<String, Predicate<TCACHE>> matchFuncDic,
            Func<String, TCACHE, string> groupFunc)
            where TVIEW : CacheTreeModelForEquity, IVIEW, new()
            where TGROUPVIEW : CacheTreeGroupModelForEquity, IVIEW, new()
            where TCACHE : class, ICachePersistent
        {
            // Each call adds one cache. initInternalDic below recreates the stores of every key,
            // so a call after data has been built drops the rows already there.
            MultiCacheData tempCacheReader = new MultiCacheData();
            tempCacheReader.DataType = typeof(TCACHE);
            tempCacheReader.CacheData = cacheReader;
            this.localCacheTable.Add(tempCacheReader);//将数据进行保存

            // Without predicates, the cache joins the shared default key with an accept-all
            // predicate, and that key becomes current.
            if (matchFuncDic == null || matchFuncDic.Count == 0) 
            {
                MultiCachePredicate viewModelMatchFunc = new MultiCachePredicate();
                viewModelMatchFunc.DataType = typeof(TCACHE);
                viewModelMatchFunc.PredicateFunc = new Predicate<TCACHE>(delegate(TCACHE temp) { return true; });

                if (this.localMatchFuncDic.ContainsKey("CacheViewDefaultMatchKey"))
                {
                    this.localMatchFuncDic["CacheViewDefaultMatchKey"].Add(viewModelMatchFunc);
                }
                else
                {
                    this.localMatchFuncDic.Add("CacheViewDefaultMatchKey", new List<MultiCachePredicate>() { viewModelMatchFunc });//增加匹配函数
                }
                this.localMatchFuncLoadedDic["CacheViewDefaultMatchKey"] = false;

                this.localDataMatchType = "CacheViewDefaultMatchKey";
            }
            else
            {
                foreach (KeyValuePair<String, Predicate<TCACHE>> item in matchFuncDic)
                {
                    MultiCachePredicate viewModelMatchFunc = new MultiCachePredicate();
                    viewModelMatchFunc.DataType = typeof(TCACHE);
                    viewModelMatchFunc.PredicateFunc = item.Value;
                    if (this.localMatchFuncDic.ContainsKey(item.Key))
                    {
                        this.localMatchFuncDic[item.Key].Add(viewModelMatchFunc);
                    }
                    else
                    {
                        this.localMatchFuncDic.Add(item.Key, new List<MultiCachePredicate>() { viewModelMatchFunc });
                    }
                    this.localMatchFuncLoadedDic[item.Key] = false;
                }
                // The current key becomes the first key the dictionary enumerates; each
                // subscription overwrites it, so the last call decides which key is shown.
                this.localDataMatchType = matchFuncDic.Keys.First<String>();
            }

            this.initInternalDic();//初始化字典

            // Without a group function, an item's group key is its own first index key, so items
            // share a group only when those keys coincide.
            if (groupFunc == null)
            {
                MultiCachePredicate groupViewModelMatchFunc = new MultiCachePredicate();
                groupViewModelMatchFunc.DataType = typeof(TCACHE);
                groupViewModelMatchFunc.PredicateFunc = new Func<String, TCACHE, String>(delegate(String str, TCACHE param) { return param.GetIndexKey(0); });
                this.localGroupFunc.Add(groupViewModelMatchFunc);
            }
            else
            {
                MultiCachePredicate groupViewModelMatchFunc = new MultiCachePredicate();
                groupViewModelMatchFunc.DataType = typeof(TCACHE);
                groupViewModelMatchFunc.PredicateFunc = groupFunc;
                this.localGroupFunc.Add(groupViewModelMatchFunc);
            }

            // The handler captures the generic types, so each queue entry knows which view and
            // group model types to create when the background thread processes it. Dispose
            // detaches it again.
            CacheChangeHandler<TCACHE> asyncChanged = new CacheChangeHandler<TCACHE>(delegate(TCACHE cache, CacheOperateType opType)
            {
                // Until mergeListEnqueue sets this flag, events are dropped; the snapshot taken
                // right after it covers the state they would have described.
                if (!this.beginAsyncChanged)
                {
                    return;
                }
                if (this.localCacheViewStatus.Status == CacheViewStatus.BEGIN)
                {
                    return;
                }
                // Only RESET gets through with a null or empty item; dataMachining handles RESET
                // before it reads the item's keys.
                if (cache == null || (cache as ICachePersistent).IsNull())
                {
                    if (opType != CacheOperateType.RESET)
                    {
                        return;
                    }
                }
                MultiCacheChangedQueueEntityForEquity tempQueueEntity = new MultiCacheChangedQueueEntityForEquity();
                tempQueueEntity.DataType = typeof(TCACHE);
                tempQueueEntity.DataTypeForView = typeof(TVIEW);
                tempQueueEntity.DataTypeForGroup = typeof(TGROUPVIEW);
                tempQueueEntity.CacheData = cache;
                tempQueueEntity.OperateType = opType;
                this.localQueue.Enqueue(tempQueueEntity);
            });
            cacheReader.AsyncChanged += asyncChanged;
            this.cacheUnsubscribeAction.Add(new Action(delegate() { cacheReader.AsyncChanged -= asyncChanged; }));

            // Runs later in mergeListEnqueue. The ADD path skips items already stored, so overlap
            // with change events queued in the meantime adds no duplicate rows.
            this.cacheTableAction.Add(new Action(delegate()
            {
                List<TCACHE> cacheTemps = cacheReader.GetAll();

                foreach (TCACHE cacheTemp in cacheTemps)
                {
                    MultiCacheChangedQueueEntityForEquity tempQueueEntity = new MultiCacheChangedQueueEntityForEquity();
                    tempQueueEntity.DataType = typeof(TCACHE);
                    tempQueueEntity.DataTypeForView = typeof(TVIEW);
                    tempQueueEntity.DataTypeForGroup = typeof(TGROUPVIEW);
                    tempQueueEntity.CacheData = cacheTemp;
                    tempQueueEntity.OperateType = CacheOperateType.ADD;
                    this.localQueue.Enqueue(tempQueueEntity);
                }
            }));
        }

        /// <summary>
        /// 缓存查看加载，并启动绑定事件，进行数据查询
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CacheViewLoad()
        {
            // Only a call made while the status is BEGIN does anything; later calls return at
            // once.
            if (this.localCacheViewStatus.Status != CacheViewStatus.BEGIN)
            {
                return;
            }
            this.localCacheViewStatus.StatusNext();//置为数据请求中

            // asyncInitData loads and drains the queue, refreshViewDataValue rebuilds the display
            // after data changes, and refreshNodeViewData redraws after expand-driven changes.
            // Dispose removes these same three delegates.
            this.localAutoRun.RegisterHandler(new AutoRunHandler(this.asyncInitData, false, localCnsAutoRunInerval));
            this.localAutoRun.RegisterHandler(new AutoRunHandler(this.refreshViewDataValue, false, localCnsAutoRunInerval));
            this.localAutoRun.RegisterHandler(new AutoRunHandler(this.refreshNodeViewData, false, localCnsAutoRunInerval));
            this.localTreeList.ShowLoadingPanel();
        }

        /// <summary>
        /// 重新加载数据并刷新UI
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshFromCache()
        {
            {
                // The cleared flag stops the change handler queueing events and Reset puts the
                // status back, so nothing is written into the stores while they are emptied and
                // recreated.
                this.beginAsyncChanged = false;

                this.localCacheViewStatus.Reset();//置为未初始化完成

                //清空处理工作
                this.localQueue = new ConcurrentQueue<MultiCacheChangedQueueEntityForEquity>();
                this.localInternalParentDic.Clear();
                this.localInternalChildDic.Clear();
                this.localInternalCacheDic.Clear();
                this.localViewData.Clear();
                this.localInternalDataDic.Clear();

                this.localInternalParentDataDic.Clear();
                this.localInternalSonDataDic.Clear();

                // Recreates every key's stores and marks all keys unloaded; StatusNext then lets
                // asyncInitData take its load path again.
                this.initInternalDic();//初始化字典
                this.localOldCacheViewStatus = CacheViewStatus.BEGIN;

                this.localCacheViewStatus.StatusNext();//置为数据请求中

                this.RefreshViewNow();
                // asyncInitData runs now rather than on its next tick; it reloads only once
                // judgeCacheTableStatus reports every cache table finished.
                this.localAutoRun.RunHandlerNow(this.asyncInitData);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispose()
        {
            // In design mode nothing is detached or removed.
            if (FormHelper.IsDesignMode())
            {
                return;
            }

            if (this.localTreeList != null)
            {
                this.localTreeList.AfterExpand -= localTreeList_AfterExpand;
                this.localTreeList.AfterCollapse -= localTreeList_AfterCollapse;
                this.localTreeList.Disposed -= localTreeList_Disposed;
            }
            // The lock with the flag keeps the handler removal to one run, even when both the
            // tree's Disposed event and an explicit call reach it. The caches' change handlers
            // are detached too, so no cache keeps a disposed controller alive.
            lock (this)
            {
                if (this.localIsDisposed)
                {
                    return;
                }
                this.beginAsyncChanged = false;

                // Removal uses the same method delegates CacheViewLoad registered, which stops the
                // ticks for this instance.
                this.localAutoRun.RemoveHandler(this.asyncInitData);
                this.localAutoRun.RemoveHandler(this.refreshViewDataValue);
                this.localAutoRun.RemoveHandler(this.refreshNodeViewData);
                foreach (Action item in this.cacheUnsubscribeAction)
                {
                    item.Invoke();
                }
                this.localIsDisposed = true;
            }
        }

        /// <summary>
        /// 立即刷新显示数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshViewNow()
        {
            // Calls refreshViewData directly, and that method works on the tree control, so call
            // this on the tree's thread. It redraws from the last built display list; nothing is
            // rebuilt here.
            this.localTreeList.ShowLoadingPanel();
            this.localDataSourceChange = true;
            this.refreshViewData();
        }

        /// <summary>
        /// 添加匹配方法（参考初始化字典处理）
        /// </summary>
        /// <typeparam name="TCACHE"></typeparam>
        /// <param name="dataMatchType"></param>
        /// <param name="matchFunc"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddMatchFunc<TCACHE>(String dataMatchType, Predicate<TCACHE> matchFunc) where TCACHE : class, ICachePersistent
        {
            if (this.localMatchFuncDic.ContainsKey(dataMatchType))
            {
                // One predicate per cache type per match key: a second one for the same type is
                // ignored. A new key gets its dictionaries here, marked as unloaded, so the drain
                // can apply changes to it at once; its rows are loaded by a group refresh.
                if (this.localMatchFuncDic[dataMatchType].Exists(p => p.DataType == typeof(TCACHE)))
                {
                    return;
                }
            }
            MultiCachePredicate viewModelMatchFunc = new MultiCachePredicate();
            viewModelMatchFunc.DataType = typeof(TCACHE);
            viewModelMatchFunc.PredicateFunc = matchFunc;
            // Busy-waits for the lock shared with the drains and the rebuild, so a new key's
            // stores are created while neither of them is running.
            while (!this._uiDataProcessingLocker.TryEnterLock())
            {
            }
            try
            {
                if (this.localMatchFuncDic.ContainsKey(dataMatchType))
                {
                    this.localMatchFuncDic[dataMatchType].Add(viewModelMatchFunc);
                }
                else
                {
                    this.localMatchFuncDic.Add(dataMatchType, new List<MultiCachePredicate>() { viewModelMatchFunc });
                    this.localMatchFuncLoadedDic[dataMatchType] = false;
                    this.localInternalDataDic[dataMatchType] = new List<IVIEW>();
                    this.localInternalCacheDic[dataMatchType] = new ConcurrentDictionary<String, MultiCacheData>();
                    this.localInternalParentDic[dataMatchType] = new ConcurrentDictionary<String, MultiCacheData>();
                    this.localInternalChildDic[dataMatchType] = new ConcurrentDictionary<String, MultiCacheData>();
                    this.localInternalParentDataDic[dataMatchType] = new List<IVIEW>();
                    this.localInternalSonDataDic[dataMatchType] = new List<IVIEW>();
                }
            }
            finally
            {
                this._uiDataProcessingLocker.TryExitLock();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshGroupViewNow()
        {
            // A loaded key's stores are still filled, so the view is only flagged and the next
            // refreshViewDataValue tick rebuilds the display from them.
            this.localTreeList.ShowLoadingPanel();
            this.localDataSourceChange = true;
            Boolean isLoadedCache = false;
            this.localMatchFuncLoadedDic.TryGetValue(this.localDataMatchType, out isLoadedCache);
            if (isLoadedCache)//如果之前有缓存数据，不重新查询，绑定
            {
                this.localDataSourceChange = true;
                Interlocked.Increment(ref this.localChangedResult);
                return;
            }
            this.beginAsyncChanged = false;
            // The queue swap below drops pending changes, and changes are dropped until the
            // reload, for every key: the other keys are marked unloaded, so each is reloaded
            // when it is chosen again.
            foreach (var key in this.localMatchFuncLoadedDic.Keys.ToList())
            {
                this.localMatchFuncLoadedDic[key] = false;
            }

            this.localCacheViewStatus.Reset();//置为未初始化完成

            //清空处理工作
            this.localQueue = new ConcurrentQueue<MultiCacheChangedQueueEntityForEquity>();
            // Only the current key's structures are reset here.
            this.initGroupDic();
            this.localOldCacheViewStatus = CacheViewStatus.BEGIN;

            this.localCacheViewStatus.StatusNext();//置为数据请求中

            // Reload runs now; the load path still waits until every cache table reports finished.
            this.localAutoRun.RunHandlerNow(this.asyncInitData);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RefreshPageViewNow()
        {
            // Rebuilds the display lists from the stored rows, picking up a new PageIndex or
            // paging flag, and posts the redraw; the caches are not read.
            this.localTreeList.ShowLoadingPanel();
            this.localDataSourceChange = true;
            this.refreshPageViewData();
        }


        /// <summary>
        /// 树形折叠后，判断是否包含节点，包含则删除
        /// </summary>
        /// <param name="e"></param>
        /// <param name="sender"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void localTreeList_AfterCollapse(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            // Only expansion state is tracked; a collapsed group keeps the children already added
            // to the display lists.
            string primaryKey = e.Node.GetValue(nameof(ITreeModelForEquity.PrimaryKey)).ToString();
            if (this.parentNode.ContainsKey(primaryKey))
            {
                this.parentNode.Remove(primaryKey);
            }
        }

        /// <summary>
        /// 树形展开后，判断是否添加过子节点，未添加则添加
        /// </summary>
        /// <param name="e"></param>
        /// <param name="sender"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void localTreeList_AfterExpand(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            // Records the node as expanded, then loads its children once: the node's HasAddPageSon
            // value stops a later expand from adding them again.
            string primaryKey = e.Node.GetValue(nameof(ITreeModelForEquity.PrimaryKey)).ToString();
            this.parentNode[primaryKey] = e.Node.Expanded;
            Boolean hasLoaded = (Boolean)e.Node.GetValue(nameof(CacheTreeModelForEquity.HasAddPageSon));
            if (hasLoaded)
            { 
                return;
            }
            else
            {
                if (openPage && this._enablePageSlice && !this._filterByGrid && !this._sortByGrid)
                {
                    // The node's children already in the list are removed before all of them are
                    // added from the child list, so the single child placed by the unpaged rebuild
                    // is not duplicated.
                    this.pageRslts.PageDatas.RemoveAll(p => p.ParentKey == primaryKey);
                    this.pageRslts.PageDatas.AddRange(this.localInternalSonDataDic[this.localDataMatchType].FindAll(p => p.ParentKey == primaryKey));
                }
                else
                {
                    this.NoPageRslts.RemoveAll(p => p.ParentKey == primaryKey);
                    this.NoPageRslts.AddRange(this.localInternalSonDataDic[this.localDataMatchType].FindAll(p => p.ParentKey == primaryKey));
                }
                // The flag and the localChangedNode bump make refreshNodeViewData post a redraw
                // from these lists without a full rebuild.
                e.Node.SetValue(nameof(CacheTreeModelForEquity.HasAddPageSon), true);
                this.localDataSourceChange = true;
                Interlocked.Increment(ref this.localChangedNode);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void refreshViewData()
        {
            // Runs on the tree's thread. The loading panel is hidden only once the status is END,
            // so redraws during loading leave it showing.
            if (this.localCacheViewStatus.Status == CacheViewStatus.END)
            {
                this.localTreeList.HideLoadingPanel();
            }

            // Selected primary keys are saved before the data source is refilled, so they can be
            // matched to nodes again after RefreshDataSource.
            String[] key = new String[this.localTreeList.Selection.Count];
            if (localFixSelectedRow)
            {
                for (int i = 0; i < key.Length; i++)
                {
                    DevExpress.XtraTreeList.Nodes.TreeListNode node = this.localTreeList.Selection[i];
                    IVIEW view = (IVIEW)this.localTreeList.GetDataRecordByNode(node);
                    if (view != null)
                    {
                        key[i] = view.PrimaryKey;
                    }
                }
            }
            // 如果需要渲染的话
            if (openPage && this._enablePageSlice && !this._filterByGrid && !this._sortByGrid)
            {
                this.localViewData.Clear();
                this.localViewData.AddRange(this.pageRslts.PageDatas);
                if (this.pageRslts.TopIndex > 0)
                {
                    this.localTreeList.TopVisibleNodeIndex = this.pageRslts.TopIndex;
                }
                this._isPageSliced = true;
            }
            else
            {
                this.localViewData.Clear();
                this.localViewData.AddRange(this.NoPageRslts);
                this._isPageSliced = false;
            }


            // Handlers are detached around RefreshDataSource so expand or collapse events raised
            // by the refresh neither change parentNode nor load children.
            this.localTreeList.AfterExpand -= localTreeList_AfterExpand;
            this.localTreeList.AfterCollapse -= localTreeList_AfterCollapse;
            this.localTreeList.RefreshDataSource();
            this.localTreeList.AfterExpand += localTreeList_AfterExpand;
            this.localTreeList.AfterCollapse += localTreeList_AfterCollapse;

            // Each saved key is matched by scanning nodes by visible index and taking the first
            // node with that primary key; keys with no node stay unselected.
            if (localFixSelectedRow && this.localTreeList.AllNodesCount > 0 && key.Length > 0)
            {
                List<DevExpress.XtraTreeList.Nodes.TreeListNode> nodeList = new List<DevExpress.XtraTreeList.Nodes.TreeListNode>();
                foreach (string item in key)
                {
                    for (int i = 0; i < this.localTreeList.AllNodesCount; i++)
                    {
                        DevExpress.XtraTreeList.Nodes.TreeListNode node = this.localTreeList.GetNodeByVisibleIndex(i);
                        IVIEW view = (IVIEW)this.localTreeList.GetDataRecordByNode(node);
                        if (view != null && item == view.PrimaryKey)
                        {
                            nodeList.Add(node);
                            break;
                        }
                    }
                }
                this.localTreeList.Selection.Set(nodeList);
            }

            // Raised after every redraw, including those posted after an expand and those from
            // RefreshViewNow.
            if (CacheViewRefreshed != null)
            {
                CacheViewRefreshedArgs args = new CacheViewRefreshedArgs();
                CacheViewRefreshed(this, args);
            }
        }

        /// <summary>
        /// 判断是否用分页，在该函数过多，应该封装的
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OpenPaged()
        {
            if (openPage == true)
            {
                // Hysteresis keeps paging from flapping. It turns on above 1000 groups and
                // CNS_MAX_TOTAL (10000) rows, and turns off below 800 groups or CNS_MIN_TOTAL
                // (8000) rows. A count between the two keeps whichever state it has, so paging
                // does not flip on one tick and off the next.
                if (this.localInternalParentDataDic[this.localDataMatchType].Count < CNS_MIN_CHANGE
                    || this.localInternalDataDic[this.localDataMatchType].Count < CNS_MIN_TOTAL)
                {
                    openPage = false;
                }
            }
            else
            {
                if (this.localInternalParentDataDic[this.localDataMatchType].Count > CNS_MAX_CHANGE
                    && this.localInternalDataDic[this.localDataMatchType].Count > CNS_MAX_TOTAL)
                {
                    openPage = true;
                }
            }
        }
        /// <summary>
        /// 带分页显示的数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void refreshPageViewData()
        {
            // The refresh never blocks the timer thread for long. If the lock is still busy
            // after a 1 ms spin, this tick is skipped and the data is rebuilt on a later
            // change.
            // 自旋 6% cpu 1cpu
            if (!this._uiDataProcessingLocker.TryEnterLock() && !SpinWait.SpinUntil(() => { return _uiDataProcessingLocker.TryEnterLock(); }, 1))
            {
                return;
            }
            try
            {
                if (openPage && this._enablePageSlice && !this._filterByGrid && !this._sortByGrid)
                {
                    // The slice uses the current key's top-level and child lists, the expanded
                    // keys in parentNode and the current PageIndex.
                    this.pageRslts = this._pageController.PageSliceBySeperator(
                        this.localInternalParentDataDic[this.localDataMatchType],
                        this.localInternalSonDataDic[this.localDataMatchType], this.parentNode,
                        this._pageController.PageIndex
                        );
                }
                else
                {
                    // Unpaged: each group's child rows are added first, then every top-level row
                    // is appended.
                    this.NoPageRslts.Clear();
                    Int32 tempCount = 0;
                    foreach (var item in this.localInternalParentDataDic[this.localDataMatchType])
                    {
                        // Only group rows count here (a lone row stands here as itself, a son too,
                        // and gets none). The total of their children decides eager loading.
                        if (item is CacheTreeGroupModelForEquity)
                            tempCount += this.localInternalSonDataDic[this.localDataMatchType].Count(p => p.ParentKey == item.PrimaryKey);
                    }
                    foreach (var item in this.localInternalParentDataDic[this.localDataMatchType])
                    {
                        if (item is CacheTreeGroupModelForEquity)
                        {
                            // Example: 12000 children in all is at or above CNS_LOAD_SON, so a
                            // collapsed group adds only its first child found and an expanded
                            // group adds all; with 3000 children every group adds all of them.
                            if (tempCount >= CNS_LOAD_SON)
                            {
                                if (!this.parentNode.ContainsKey(item.PrimaryKey))
                                {
                                    // The rest of this group's children come in through
                                    // localTreeList_AfterExpand when it is expanded.
                                    this.NoPageRslts.Add(this.localInternalSonDataDic[this.localDataMatchType].Find(p => p.ParentKey == item.PrimaryKey));
                                }
                                else
                                {
                                    item.hasLoadChildren = true;
                                    this.NoPageRslts.AddRange(this.localInternalSonDataDic[this.localDataMatchType].FindAll(p => p.ParentKey == item.PrimaryKey));
                                }
                            }
                            else
                            {
                                item.hasLoadChildren = true;
                                this.NoPageRslts.AddRange(this.localInternalSonDataDic[this.localDataMatchType].FindAll(p => p.ParentKey == item.PrimaryKey));
                            }
                        }
                    }
                    this.NoPageRslts.AddRange(this.localInternalParentDataDic[this.localDataMatchType]);
                }

            }
            finally
            {
                this._uiDataProcessingLocker.TryExitLock();
            }
            // The tree may only be touched on its own thread, so the rebuilt lists are handed over
            // with BeginInvoke.
            this.localTreeList.BeginInvoke(new Action(this.refreshViewData));
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void refreshNodeViewData()
        {
            // Called each tick; a zero count means no expand changed the lists since the last
            // tick, so no redraw is posted.
            Int32 change = 0;
            change = Interlocked.Exchange(ref this.localChangedNode, 0);//获取刷新次数
            if (change != 0)
            {
                this.localTreeList.BeginInvoke(new Action(this.refreshViewData));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void refreshViewDataValue()
        {
            Int32 change = 0;
            // Order matters: row values are refreshed, then paging is decided from the current
            // counts, then the display lists are rebuilt for that decision.
            change = Interlocked.Exchange(ref this.localChangedResult, 0);//获取刷新次数
            if (change != 0)
            {
                this.setViewDataValue();
                this.OpenPaged();
                this.refreshPageViewData();
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setViewDataValue()
        {
            // Skipped while the status is BEGIN. It covers every match key, not only the current
            // one, and iterates a copy of each list.
            if (this.localCacheViewStatus.Status == CacheViewStatus.BEGIN)
            {
                return;
            }
            foreach (var dic in this.localInternalDataDic)
            {
                List<IVIEW> temps = new List<IVIEW>();
                temps.AddRange(dic.Value);
                foreach (var item in temps)
                {
                    item.SetValue();
                }
            }
        }
        /// <summary>
        /// 准备视图数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void asyncInitData()
        {
            // Each tick: in SYNCHING it waits for the caches and then runs the one-time load; in
            // END it applies queued changes.
            switch (this.localCacheViewStatus.Status)
            {
                case CacheViewStatus.BEGIN:
                    {
                        return;
                    }
                case CacheViewStatus.SYNCHING:
                    {
                        // The snapshot is queued and the status advanced before the drain, because
                        // initQueueDataDequeue flags a refresh only when the status is END.
                        if (this.judgeCacheTableStatus())
                        {
                            this.mergeListEnqueue();

                            this.localCacheViewStatus.StatusNext();//置为数据请求中

                            this.initQueueDataDequeue();
                        }
                        break;
                    }
                case CacheViewStatus.END:
                    {
                        this.queueDataDequeue();
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void initInternalDic()
        {
            // Recreates the stores of all keys and marks them unloaded; initGroupDic does the same
            // for the current key only and leaves loaded flags alone.
            foreach (var item in this.localMatchFuncDic)//数据货物类型模型查询方式必须初始化
            {
                this.localMatchFuncLoadedDic[item.Key] = false;
                this.localInternalDataDic[item.Key] = new List<IVIEW>();
                this.localInternalCacheDic[item.Key] = new ConcurrentDictionary<String, MultiCacheData>();
                this.localInternalParentDic[item.Key] = new ConcurrentDictionary<String, MultiCacheData>();
                this.localInternalChildDic[item.Key] = new ConcurrentDictionary<String, MultiCacheData>();

                this.localInternalParentDataDic[item.Key] = new List<IVIEW>();
                this.localInternalSonDataDic[item.Key] = new List<IVIEW>();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void initGroupDic()
        {
            this.localInternalDataDic[this.localDataMatchType] = new List<IVIEW>();
            this.localInternalCacheDic[this.localDataMatchType] = new ConcurrentDictionary<String, MultiCacheData>();
            this.localInternalParentDic[this.localDataMatchType] = new ConcurrentDictionary<String, MultiCacheData>();
            this.localInternalChildDic[this.localDataMatchType] = new ConcurrentDictionary<String, MultiCacheData>();

            this.localInternalParentDataDic[this.localDataMatchType] = new List<IVIEW>();
            this.localInternalSonDataDic[this.localDataMatchType] = new List<IVIEW>();
        }

        /// <summary>
        /// 代表最初运行数据结构初始化代码
        /// if... end里面的代码与非初始化代码只有最后一行判断是否与数据源发生变化的代码不同
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void initQueueDataDequeue()
        {
            // Initial load: queued items are applied only to the current key, so every other key
            // stays empty and unloaded until RefreshGroupViewNow loads it.
            Boolean locked = false;
            try
            {
                while (this.localQueue.Count != 0)
                {
                    // Spins until the lock is free and holds it for one item at a time, so
                    // refreshPageViewData can take it between items.
                    while (!this._uiDataProcessingLocker.TryEnterLock())
                    {
                    }
                    locked = true;
                    MultiCacheChangedQueueEntityForEquity queueTemp = null;
                    if (this.localQueue.TryDequeue(out queueTemp))
                    {
                        if (queueTemp != null)
                        {
                            ///按照之前设定的匹配方法进行验证
                            foreach (var matchFunc in this.localMatchFuncDic)
                            {
                                if (matchFunc.Key == this.localDataMatchType)
                                    this.dataMachining(queueTemp, matchFunc);
                            }
                            this.localDataSourceChange = true;
                        }
                    }
                    // The lock is released after each item. The finally block releases it only
                    // when an exception left it held, so it never frees a lock another thread took.
                    this._uiDataProcessingLocker.TryExitLock();
                    locked = false;
                }

                // Set even when the queue was empty; later changes to this key arrive through
                // queueDataDequeue.
                this.localMatchFuncLoadedDic[this.localDataMatchType] = true;//表示已缓存加载
                if (this.localCacheViewStatus.Status == CacheViewStatus.END)
                {
                    Interlocked.Increment(ref this.localChangedResult);
                    this.localDataSourceChange = false;
                }
            }
            catch (Exception ex)
            {
                GlobalContext.GContext.Get<GlobalContext.ILogManager>().LogPublic("缓存配置界面故障", ex.ToString());
            }
            finally
            {
                if (locked)
                    this._uiDataProcessingLocker.TryExitLock();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void queueDataDequeue()
        {
            // Live changes: each item is run against every key, current or not, so hidden keys
            // receive the same adds and removals.
            Boolean locked = false;
            try
            {
                while (this.localQueue.Count != 0)
                {
                    while (!this._uiDataProcessingLocker.TryEnterLock())
                    {
                    }
                    locked = true;
                    MultiCacheChangedQueueEntityForEquity queueTemp = null;

                    if (this.localQueue.TryDequeue(out queueTemp))//   将队列中的数据删除并且返回该数据
                    {
                        if (queueTemp != null)
                        {
                            foreach (var matchFunc in this.localMatchFuncDic)
                            {
                                this.dataMachining(queueTemp, matchFunc);
                            }
                            this.localDataSourceChange = true;
                        }
                    }
                    this._uiDataProcessingLocker.TryExitLock();
                    locked = false;
                }
                // localDataSourceChange is also set by RefreshViewNow, RefreshGroupViewNow and the
                // expand handler, so a drain that dequeued nothing can still flag a refresh.
                if (this.localDataSourceChange)
                {
                    if (this.localCacheViewStatus.Status == CacheViewStatus.END)
                    {
                        Interlocked.Increment(ref this.localChangedResult);//表示查询结果发生变化
                        this.localDataSourceChange = false;
                    }
                }
            }
            catch (Exception ex)
            {
                GlobalContext.GContext.Get<GlobalContext.ILogManager>().LogPublic("缓存配置界面故障", ex.ToString());
            }
            finally
            {
                if (locked)
                    this._uiDataProcessingLocker.TryExitLock();
            }
        }
        /// <summary>
        /// 数据筛选计算
        /// </summary>
        /// <param name="queueTemp">队列数据实体</param>
        /// <param name="matchFunc">匹配方法</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void dataMachining(MultiCacheChangedQueueEntityForEquity queueTemp, KeyValuePair<String, List<MultiCachePredicate>> matchFunc)
        {
            // RESET removes the rows of the reset cache type under this match key, and it is the
            // only operation that gets through with a null cache.
            if (queueTemp.OperateType == CacheOperateType.RESET)
            {
                foreach (MultiCacheData held in this.localInternalCacheDic[matchFunc.Key].Values.Where(p => p.DataType == queueTemp.DataType).ToList())
                    this.removeViewModel(new MultiCacheChangedQueueEntityForEquity { DataType = held.DataType, CacheData = held.CacheData }, matchFunc.Key);
                return;
            }
            // With no predicate for this cache type under the key, the item is accepted.
            List<MultiCachePredicate> itemMatchFunc = matchFunc.Value;
            MultiCachePredicate cachePredicate = itemMatchFunc.Find(p => p.DataType == queueTemp.DataType);

            Boolean result = true;
            if (cachePredicate != null)
            {
                result = (Boolean)cachePredicate.PredicateFunc.DynamicInvoke(queueTemp.CacheData);
            }
            Boolean cacheExist = this.cacheExists(queueTemp, matchFunc.Key);
            switch (queueTemp.OperateType)   //一下几种情况才stream需要改变
            {
                case CacheOperateType.ADD:
                    {
                        if (result && !cacheExist)
                        {
                            this.addViewModel(queueTemp, matchFunc.Key);
                        }
                        break;
                    }
                // Example: with a predicate price > 0, an UPDATE to price 0 for a stored item
                // gives result false and cacheExist true, so its row is removed; a later UPDATE
                // back above 0 adds it again. An item that still matches and is stored keeps its
                // row.
                case CacheOperateType.UPDATE:
                    {
                        if (result && !cacheExist)
                        {
                            this.addViewModel(queueTemp, matchFunc.Key);
                        }
                        else if (!result)
                        {
                            if (cacheExist)
                            {
                                this.removeViewModel(queueTemp, matchFunc.Key);
                            }
                        }
                        break;
                    }
                // DELETE ignores the predicate and removes whatever row is stored.
                case CacheOperateType.DELETE:
                    {
                        if (cacheExist)
                        {
                            this.removeViewModel(queueTemp, matchFunc.Key);
                        }
                        break;
                    }
                default:
                    break;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        void localTreeList_Disposed(object sender, EventArgs e)
        {
            this.Dispose();
        }
        ///<summary>
        ///判断各个子table是否都初始化完毕
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Boolean judgeCacheTableStatus()
        {
            // With no caches subscribed this returns true. Each CacheData is cast to ICacheInfo to
            // ask for its table status.
            if (this.localCacheTable != null)
            {
                foreach (var item in this.localCacheTable)
                {
                    if (!(item.CacheData as ICacheInfo).CacheTableStatusIsEnd())
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        ///<summary>
        ///异步销表表获取
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void mergeListEnqueue()
        {
            // Set before the snapshots are taken, so events raised while GetAll runs are queued
            // too; the ADD path skips any that repeat snapshot items.
            this.beginAsyncChanged = true;
            foreach (var item in this.cacheTableAction)
            {
                item.Invoke();
            }
        }

        /// <summary>
        /// 判断匹配类型字典中的该类型中，对应的cache已缓存
        /// </summary>
        /// <param name="cachQeueue"></param>
        /// <param name="dicKey"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private Boolean cacheExists(MultiCacheChangedQueueEntityForEquity cachQeueue, String dicKey)
        {
            // The key joins the item's first index key with its full type name from
            // Type.ToString(), so equal index keys from two cache types stay apart. addViewModel
            // and removeViewModel build the same key.
            ICachePersistent cach = ((ICachePersistent)cachQeueue.CacheData);
            String key = cach.GetIndexKey(0) + CacheViewExtFunc.cnsGroupKeyCoonector + cachQeueue.DataType.ToString();
            return this.localInternalCacheDic[dicKey].ContainsKey(key);
        }

        /// <summary>
        /// 根据cache数据得到displayview的group数据
        /// </summary>
        /// <param name="cache"></param>
        /// <param name="dataType"></param>
        /// <param name="dicKey"></param>
        /// <param name="key"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private object getGroupViewModel(object cache, Type dataType, String dicKey, out String key)
        {
            object viewModle = null;
            MultiCacheData cacheData = null;
            //自定义分类方法
            List<MultiCachePredicate> itemGroupFunc = this.localGroupFunc;
            Delegate itemGroup = null;
            // Find matches by cache type. The group key comes from that function, called with the
            // match key and the item, or from GetIndexKey(0) when the stored delegate is null.
            if (itemGroupFunc != null && itemGroupFunc.Count > 0)
            {
                itemGroup = itemGroupFunc.Find(p => p.DataType == dataType).PredicateFunc;
            }

            if (itemGroup == null)
            {
                key = (cache as ICachePersistent).GetIndexKey(0);
            }
            else
            {
                key = itemGroup.DynamicInvoke(dicKey, cache).ToString();
            }
            // Returns the existing group model or null; key is set either way, so callers can
            // create the group or remove it under that key.
            this.localInternalParentDic[dicKey].TryGetValue(key, out cacheData);
            if (cacheData != null)
            {
                viewModle = cacheData.CacheData;
            }
            return viewModle;
        }

        /// <summary>
        /// 将ViewModel插入到list中
        /// </summary>
        /// <param name="list"></param>
        /// <param name="viewModel"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void insertViewModel(List<IVIEW> list, IVIEW viewModel)
        {
            // Without a sort function the reverse flag puts new rows first; with one, SortHelper
            // places the row and is also given the reverse flag.
            if (this.localSortFunc == null)
            {
                if (this.localInsertDataReverse)
                {
                    list.Insert(0, viewModel);
                }
                else
                {
                    list.Add(viewModel);
                }
            }
            else
            {
                SortHelper.InsertData<IVIEW>(viewModel, list, this.localSortFunc, this.localInsertDataReverse);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addViewModel(MultiCacheChangedQueueEntityForEquity cacheQueue, String dicKey)
        {
            // Nothing is added while the status is BEGIN.
            if (this.localCacheViewStatus.Status == CacheViewStatus.BEGIN)
            {
                return;
            }
            object cache = cacheQueue.CacheData;

            String indexKey = (cache as ICachePersistent).GetIndexKey(0) + CacheViewExtFunc.cnsGroupKeyCoonector + cacheQueue.DataType.ToString();
            if (this.localInternalCacheDic[dicKey].ContainsKey(indexKey))
            {
                return;//缓存表，FIFO队列设计着没有考虑更新方式是最后更新！！
            }

            // The row and group model types come from the queue entry, set by CacheSubscribe's
            // change handler or snapshot loader.
            IVIEW childModel = (IVIEW)Activator.CreateInstance(cacheQueue.DataTypeForView);//实例化生成视图模型

            ((CacheTreeModelForEquity)(object)childModel).CacheItem = cache;//设置第一个obj生成的数据
            String key;
            object groupModel = this.getGroupViewModel(cache, cacheQueue.DataType, dicKey, out key);//根据表去找父show对象数据
            ((CacheTreeModelForEquity)(object)childModel).Groupkey = key;

            // Every item row goes into the all-rows and child lists; whether it also stands at top
            // level depends on its group below.
            this.insertViewModel(this.localInternalDataDic[dicKey], childModel);
            this.insertViewModel(this.localInternalSonDataDic[dicKey], childModel);
            MultiCacheData cacheData = new MultiCacheData();
            cacheData.DataType = cacheQueue.DataType;
            cacheData.CacheData = cacheQueue.CacheData;
            MultiCacheData childData = new MultiCacheData();
            childData.DataType = cacheQueue.DataTypeForView;
            childData.CacheData = childModel;
            this.localInternalCacheDic[dicKey][indexKey] = cacheData;
            this.localInternalChildDic[dicKey][indexKey] = childData;
            // Example: the first item X of group G creates G but puts X itself at top level. A
            // second item Y brings Detail to 2, so G joins the all-rows and top-level lists and
            // rows whose ParentKey equals G's PrimaryKey leave the top level. A third item changes
            // only G's Detail.
            if (groupModel == null)//判断分割字表类是否存在，[不存在]则新建一个视图类，并加上缓存                                                                             
            {
                groupModel = Activator.CreateInstance(cacheQueue.DataTypeForGroup);
                (groupModel as CacheTreeGroupModelForEquity).AddCacheItem(cache);
                (groupModel as CacheTreeGroupModelForEquity).setDefaultValue();
                (groupModel as CacheTreeGroupModelForEquity).Groupkey = key;
                MultiCacheData parentData = new MultiCacheData();
                parentData.DataType = cacheQueue.DataTypeForGroup;
                parentData.CacheData = groupModel;
                this.localInternalParentDic[dicKey][key] = parentData;//按照指定的分组方式插入分组视图
                this.insertViewModel(this.localInternalParentDataDic[dicKey], childModel);
            }
            else//[存在]加上已有的视图的缓存
            {
                (groupModel as CacheTreeGroupModelForEquity).AddCacheItem(cache);
                (groupModel as CacheTreeGroupModelForEquity).setDefaultValue(); ;
                (groupModel as CacheTreeGroupModelForEquity).Groupkey = key;
                if ((groupModel as CacheTreeGroupModelForEquity).Detail.Count == 2)
                {
                    insertViewModel(localInternalDataDic[dicKey], (groupModel as IVIEW));
                    insertViewModel(localInternalParentDataDic[dicKey], (groupModel as IVIEW));
                    removeSonViewModel(localInternalParentDataDic[dicKey], (groupModel as IVIEW));//树形结构父节点
                }
            }
        }
        /// <summary>
        /// 删除树形结构的父节点
        /// </summary>
        /// <param name="list"></param>
        /// <param name="viewModel"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void removeSonViewModel(List<IVIEW> list, IVIEW viewModel)
        {
            // Removes every match, so all rows under that parent key leave the list.
            list.RemoveAll(p => p.ParentKey == viewModel.PrimaryKey);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void removeViewModel(MultiCacheChangedQueueEntityForEquity cacheQueue, String dicKey)
        {
            object cache = cacheQueue.CacheData;

            String indexKey = (cache as ICachePersistent).GetIndexKey(0) + CacheViewExtFunc.cnsGroupKeyCoonector + cacheQueue.DataType.ToString();
            // Items never stored are ignored, so a DELETE or failed UPDATE for them changes
            // nothing.
            if (!this.localInternalCacheDic[dicKey].ContainsKey(indexKey))
            {
                return;
            }
            MultiCacheData ret1 = new MultiCacheData();
            MultiCacheData ret2 = new MultiCacheData();
            // The row model is read through the child map before its entry is removed; ret2 keeps
            // it for the zero-member case below.
            this.localInternalDataDic[dicKey].Remove((IVIEW)this.localInternalChildDic[dicKey][indexKey].CacheData);
            this.localInternalSonDataDic[dicKey].Remove((IVIEW)this.localInternalChildDic[dicKey][indexKey].CacheData);
            this.localInternalCacheDic[dicKey].TryRemove(indexKey, out ret1);
            this.localInternalChildDic[dicKey].TryRemove(indexKey, out ret2);
            MultiCacheData ret3 = new MultiCacheData();
            String key = "";
            object groupModel = this.getGroupViewModel(cache, cacheQueue.DataType, dicKey, out key);
            if (groupModel == null)
            {
                return;
            }
            (groupModel as CacheTreeGroupModelForEquity).Detail.Remove(cache);
            // Example: G holds X and Y; removing Y leaves one member, so G leaves the all-rows and
            // top-level lists and X, found by ParentKey, returns to top level. Removing X then
            // leaves zero: G's map entry goes and X's row, held in ret2, leaves the top level.
            if ((groupModel as CacheTreeGroupModelForEquity).Detail.Count == 1)
            {
                this.localInternalDataDic[dicKey].Remove((groupModel as IVIEW));
                this.localInternalParentDataDic[dicKey].Remove((groupModel as IVIEW));
                IVIEW viewModel = this.localInternalSonDataDic[dicKey].Find(p => p.ParentKey == (groupModel as IVIEW).PrimaryKey);
                this.insertViewModel(localInternalParentDataDic[dicKey], viewModel);
            }
            else if ((groupModel as CacheTreeGroupModelForEquity).Detail.Count == 0)//判断分割字符类是否存在 不存在则不往右移
            {
                this.localInternalParentDic[dicKey].TryRemove(key, out ret3);
                this.localInternalParentDataDic[dicKey].Remove((groupModel as IVIEW));
                this.localInternalParentDataDic[dicKey].Remove((IVIEW)ret2.CacheData);
            }
        }
        /// <summary>
        /// 清楚showmodel对象
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void clearViewModel(String dicKey)
        {
            // Empties one key's stores in place while keeping their instances, where initGroupDic
            // assigns new ones under the key.
            this.localInternalDataDic[dicKey].Clear();
            this.localInternalCacheDic[dicKey].Clear();
            this.localInternalChildDic[dicKey].Clear();
            this.localInternalParentDic[dicKey].Clear();
            this.localInternalParentDataDic[dicKey].Clear();
            this.localInternalSonDataDic[dicKey].Clear();
        }

    }
}

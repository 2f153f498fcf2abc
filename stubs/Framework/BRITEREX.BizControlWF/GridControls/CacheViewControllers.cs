// Stand-in for the cache view controllers of BRITEREX.BizControlWF.GridControls (the real client library is not
// available). A controller joins a cache table to a grid or tree: it reads the table's rows, keeps those its
// predicate accepts, wraps each in the view model, sorts with the given comparison, groups where it has group
// readers, binds the result to the control and rebuilds when the table raises a change - at most once per the
// interval it was given, through the auto-run service (BRITEREX.TaskWF.IAutoRunHandlerService) - raising
// CacheViewRefreshed after each rebuild.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.TaskWF;
using IClientCacheReader = BRITEREX.Cache.EquityCache.IClientCacheReader;

namespace BRITEREX.BizControlWF.GridControls
{
    /// <summary>控制器公共部分: 订阅缓存变化, 定时重建, 在界面线程上绑定</summary>
    public abstract class CacheViewControllerBase<TITEM> : IDisposable where TITEM : IModelForEquity
    {
        private const int cnsMinInterval = 100;
        private readonly Control localControl;
        private readonly int localInterval;
        private readonly bool localRefreshViewOnlyChange;
        private readonly List<Action> localUnsubscribe = new List<Action>();
        private readonly object localBuildLock = new object();
        private IAutoRunHandlerService localAutoRun;
        private int localChanged;
        private bool localLoaded;
        private volatile bool localIsDisposed;
        private long localKeyId;

        /// <summary>绑定到控件的数据(始终是同一个列表)</summary>
        protected readonly List<TITEM> ViewData = new List<TITEM>();

        /// <summary>新数据排在前面(倒序)</summary>
        public bool InsertDataReverse { get; set; }

        /// <summary>刷新后保持选中(焦点)行</summary>
        public bool FixSelectedRow { get; set; }

        public event EventHandler<CacheViewRefreshedArgs> CacheViewRefreshed;

        protected CacheViewControllerBase(Control control, int refreshInerval, bool refreshViewOnlyChange)
        {
            localControl = control;
            localInterval = Math.Max(cnsMinInterval, refreshInerval);
            localRefreshViewOnlyChange = refreshViewOnlyChange;
            localControl.Disposed += delegate { Dispose(); };
        }

        /// <summary>订阅缓存表的变化: 每次变化只记数, 由定时器合并重建</summary>
        protected void Subscribe<T>(ICacheReader<T> cacheReader)
        {
            CacheChangeHandler<T> handler = delegate { Interlocked.Increment(ref localChanged); };
            cacheReader.AsyncChanged += handler;
            localUnsubscribe.Add(delegate { cacheReader.AsyncChanged -= handler; });
        }

        /// <summary>加载数据并开始监听缓存变化</summary>
        public void CacheViewLoad()
        {
            if (localLoaded || localIsDisposed)
                return;
            localLoaded = true;
            localAutoRun = GContext.Get<IAutoRunHandlerService>();
            localAutoRun.RegisterHandler(new AutoRunHandler(autoRefresh, false, localInterval));
            RefreshFromCache();
        }

        /// <summary>立即从缓存重建并显示</summary>
        public void RefreshFromCache()
        {
            if (localIsDisposed)
                return;
            Interlocked.Exchange(ref localChanged, 0);
            applyData(buildData());
        }

        /// <summary>立即刷新显示</summary>
        public void RefreshViewNow()
        {
            RefreshFromCache();
        }

        /// <summary>定时器: 有变化(或不限于变化时)重建, 结果交给界面线程</summary>
        private void autoRefresh()
        {
            // 控件未显示时不刷新, 变化留到显示后
            if (localIsDisposed || !localControl.IsHandleCreated)
                return;
            if (Interlocked.Exchange(ref localChanged, 0) == 0 && localRefreshViewOnlyChange)
                return;
            var data = buildData();
            try
            {
                localControl.BeginInvoke(new Action(delegate { applyData(data); }));
            }
            catch (InvalidOperationException)
            {
                // 控件的句柄已销毁
            }
        }

        private List<TITEM> buildData()
        {
            lock (localBuildLock)
            {
                var data = BuildData();
                foreach (var item in data)
                {
                    if (item != null)
                        item.SetValue();
                }
                return data;
            }
        }

        private void applyData(List<TITEM> data)
        {
            if (localIsDisposed || localControl.IsDisposed)
                return;
            object focused = FixSelectedRow ? GetFocusedKey() : null;
            ViewData.Clear();
            ViewData.AddRange(data);
            RefreshControl();
            if (focused != null)
                SetFocusedKey(focused);
            var handler = CacheViewRefreshed;
            if (handler != null)
                handler(this, new CacheViewRefreshedArgs());
        }

        /// <summary>视图对象的递增编号</summary>
        protected long NextKeyId()
        {
            return Interlocked.Increment(ref localKeyId);
        }

        /// <summary>过滤: 无过滤函数时接受</summary>
        protected static bool Matches<T>(Predicate<T> match, T item)
        {
            return match == null || match(item);
        }

        /// <summary>按排序函数(与倒序设置)排序</summary>
        protected List<T> Sort<T>(IEnumerable<T> items, SortFunc<T> sortFunc)
        {
            return SortHelper.Sort(items, sortFunc, InsertDataReverse);
        }

        /// <summary>由缓存构造视图数据(后台线程)</summary>
        protected abstract List<TITEM> BuildData();

        /// <summary>控件重读 ViewData</summary>
        protected abstract void RefreshControl();

        protected abstract object GetFocusedKey();

        protected abstract void SetFocusedKey(object key);

        public void Dispose()
        {
            if (localIsDisposed)
                return;
            localIsDisposed = true;
            foreach (var unsubscribe in localUnsubscribe)
                unsubscribe();
            localAutoRun.RemoveHandler(autoRefresh);
        }
    }

    /// <summary>表格控制器的公共部分</summary>
    public abstract class GridCacheViewControllerBase<TVIEW> : CacheViewControllerBase<TVIEW> where TVIEW : IModelForEquity
    {
        private readonly OGridControl localGridControl;

        protected GridCacheViewControllerBase(OGridControl gridControl, int refreshInerval, bool refreshViewOnlyChange)
            : base(gridControl, refreshInerval, refreshViewOnlyChange)
        {
            localGridControl = gridControl;
            localGridControl.DataSource = ViewData;
        }

        protected abstract object KeyOf(TVIEW item);

        protected override void RefreshControl()
        {
            localGridControl.RefreshDataSource();
        }

        protected override object GetFocusedKey()
        {
            var view = localGridControl.OMainView;
            var row = view == null ? null : view.GetFocusedRow();
            return row is TVIEW ? KeyOf((TVIEW)row) : null;
        }

        protected override void SetFocusedKey(object key)
        {
            int index = ViewData.FindIndex(p => Equals(KeyOf(p), key));
            var view = localGridControl.OMainView;
            if (index >= 0 && view != null)
                view.FocusedRowHandle = view.GetRowHandle(index);
        }
    }

    /// <summary>表格控制器: 每条缓存行一行</summary>
    public class OCacheViewController<TVIEW, TCACHE> : GridCacheViewControllerBase<TVIEW>
        where TVIEW : CacheViewModel<TCACHE>, new()
        where TCACHE : class, ICachePersistent
    {
        private readonly ICacheReader<TCACHE> localCacheReader;
        private readonly Dictionary<string, Predicate<TVIEW>> localMatchFuncDic;
        private readonly SortFunc<TVIEW> localSortFunc;

        /// <summary>当前使用的过滤函数的键</summary>
        public string DataMatchType { get; set; }

        public OCacheViewController(OGridControl gridControl, ICacheReader<TCACHE> cacheReader, Predicate<TVIEW> matchFunc,
            SortFunc<TVIEW> sortFunc, int refreshInerval, bool refreshViewOnlyChange, bool asyncLoad)
            : this(gridControl, cacheReader, new Dictionary<string, Predicate<TVIEW>> { { string.Empty, matchFunc } },
                  sortFunc, refreshInerval, refreshViewOnlyChange, asyncLoad)
        {
        }

        /// <param name="matchFuncDic">按 DataMatchType 选用的过滤函数(初始为第一个)</param>
        public OCacheViewController(OGridControl gridControl, ICacheReader<TCACHE> cacheReader, Dictionary<string, Predicate<TVIEW>> matchFuncDic,
            SortFunc<TVIEW> sortFunc, int refreshInerval, bool refreshViewOnlyChange, bool asyncLoad)
            : base(gridControl, refreshInerval, refreshViewOnlyChange)
        {
            localCacheReader = cacheReader;
            localMatchFuncDic = matchFuncDic ?? new Dictionary<string, Predicate<TVIEW>>();
            localSortFunc = sortFunc;
            DataMatchType = localMatchFuncDic.Keys.FirstOrDefault() ?? string.Empty;
            Subscribe(cacheReader);
        }

        protected override List<TVIEW> BuildData()
        {
            Predicate<TVIEW> match;
            localMatchFuncDic.TryGetValue(DataMatchType ?? string.Empty, out match);
            var views = new List<TVIEW>();
            foreach (var cache in localCacheReader.GetAll())
            {
                if (cache == null || cache.IsNull())
                    continue;
                var view = new TVIEW();
                view.CacheItem = cache;
                view.KeyId = NextKeyId();
                view.SetValue();
                if (Matches(match, view))
                    views.Add(view);
            }
            return Sort(views, localSortFunc);
        }

        protected override object KeyOf(TVIEW item)
        {
            return item.CacheItem.GetIndexKey(0);
        }
    }

    /// <summary>表格汇总控制器: 同一分组键的缓存行合成一行</summary>
    public class OCacheGroupViewController<TVIEW, TCACHE> : GridCacheViewControllerBase<TVIEW>
        where TVIEW : CacheGroupViewModel<TCACHE>, new()
        where TCACHE : class, ICachePersistent
    {
        private readonly ICacheReader<TCACHE> localCacheReader;
        private readonly Predicate<TCACHE> localMatchFunc;
        private readonly Func<TCACHE, string> localGroupFunc;
        private readonly SortFunc<TVIEW> localSortFunc;

        public OCacheGroupViewController(OGridControl gridControl, ICacheReader<TCACHE> cacheReader, Predicate<TCACHE> matchFunc,
            Func<TCACHE, string> groupFunc, SortFunc<TVIEW> sortFunc, int refreshInerval, bool refreshViewOnlyChange)
            : base(gridControl, refreshInerval, refreshViewOnlyChange)
        {
            localCacheReader = cacheReader;
            localMatchFunc = matchFunc;
            localGroupFunc = groupFunc ?? (p => p.GetIndexKey(0));
            localSortFunc = sortFunc;
            Subscribe(cacheReader);
        }

        protected override List<TVIEW> BuildData()
        {
            var groups = new List<TVIEW>();
            var byKey = new Dictionary<string, TVIEW>();
            foreach (var cache in localCacheReader.GetAll())
            {
                if (cache == null || cache.IsNull() || !Matches(localMatchFunc, cache))
                    continue;
                string key = localGroupFunc(cache) ?? string.Empty;
                TVIEW group;
                if (!byKey.TryGetValue(key, out group))
                {
                    group = new TVIEW();
                    group.GroupKey = key;
                    byKey.Add(key, group);
                    groups.Add(group);
                }
                group.Detail.Add(cache);
            }
            return Sort(groups, localSortFunc);
        }

        protected override object KeyOf(TVIEW item)
        {
            return item.GroupKey;
        }
    }

    /// <summary>
    /// 树控制器的公共部分: 同一父键(ParentKey)的行多于一条时以分组行为父节点, 只有一条时该行直接作为根节点;
    /// 按父节点分页.
    /// </summary>
    public abstract class TreeCacheViewControllerBase<IVIEW> : CacheViewControllerBase<IVIEW>, IEquityCacheView, IPageSlice
        where IVIEW : ITreeModelForEquity
    {
        private readonly OTreeList localTreeList;
        private readonly PageControllerForTree<IVIEW> localPageController = new PageControllerForTree<IVIEW>();
        private int localGroupDataCount;

        /// <summary>根节点数</summary>
        public int GroupDataCount { get { return localGroupDataCount; } }

        /// <summary>当前页(从1起)</summary>
        public int PageIndex
        {
            get { return localPageController.PageIndex; }
            set { localPageController.PageIndex = value; }
        }

        /// <summary>每页的根节点数</summary>
        public int PageSize
        {
            get { return localPageController.PageSize; }
        }

        /// <summary>根节点多于一页时分页</summary>
        public bool IsPageSliced { get; private set; }

        protected TreeCacheViewControllerBase(OTreeList treeList, int refreshInerval, bool refreshViewOnlyChange)
            : base(treeList, refreshInerval, refreshViewOnlyChange)
        {
            localTreeList = treeList;
            localPageController.PageIndex = 1;
            localTreeList.DataSource = ViewData;
        }

        /// <summary>按当前页刷新</summary>
        public void RefreshPageViewNow()
        {
            RefreshFromCache();
        }

        /// <summary>把子行按父键归组, 排序, 分页</summary>
        protected List<IVIEW> Arrange(List<IVIEW> children, Func<List<IVIEW>, IVIEW> makeGroup, SortFunc<IVIEW> sortFunc)
        {
            var roots = new List<IVIEW>();
            var sons = new List<IVIEW>();
            foreach (var members in children.GroupBy(p => p.ParentKey ?? string.Empty).Select(g => g.ToList()))
            {
                if (members.Count > 1)
                {
                    roots.Add(makeGroup(members));
                    sons.AddRange(members);
                }
                else
                    roots.Add(members[0]);
            }
            roots = Sort(roots, sortFunc);
            sons = Sort(sons, sortFunc);
            localGroupDataCount = roots.Count;
            IsPageSliced = roots.Count > PageSize;
            if (IsPageSliced)
                return localPageController.PageSliceBySeperator(roots, sons, null, PageIndex).PageDatas;
            foreach (var root in roots)
                root.hasLoadChildren = true;
            roots.AddRange(sons);
            return roots;
        }

        protected override void RefreshControl()
        {
            localTreeList.RefreshDataSource();
        }

        protected override object GetFocusedKey()
        {
            var node = localTreeList.FocusedNode;
            var row = node == null ? null : localTreeList.GetDataRecordByNode(node);
            return row is IVIEW ? ((IVIEW)row).PrimaryKey : null;
        }

        protected override void SetFocusedKey(object key)
        {
            for (int i = 0; i < localTreeList.AllNodesCount; i++)
            {
                var node = localTreeList.GetNodeByVisibleIndex(i);
                var row = node == null ? null : localTreeList.GetDataRecordByNode(node);
                if (row is IVIEW && Equals(((IVIEW)row).PrimaryKey, key))
                {
                    localTreeList.FocusedNode = node;
                    return;
                }
            }
        }
    }

    /// <summary>树控制器: 一个缓存表, 按 DataMatchType 选用的过滤函数与分组函数</summary>
    public class EquityCacheTreeController<IVIEW, TVIEW, TGROUPVIEW, TCACHE> : TreeCacheViewControllerBase<IVIEW>
        where IVIEW : ITreeModelForEquity
        where TVIEW : CacheTreeModelForEquity, IVIEW, new()
        where TGROUPVIEW : CacheTreeGroupModelForEquity, IVIEW, new()
        where TCACHE : class, ICachePersistent
    {
        private readonly ICacheReader<TCACHE> localCacheReader;
        private readonly Dictionary<string, Predicate<TCACHE>> localMatchFuncDic;
        private readonly Dictionary<string, Func<string, TCACHE, string>> localGroupFuncDic;
        private readonly SortFunc<IVIEW> localSortFunc;

        /// <summary>当前使用的过滤/分组函数的键</summary>
        public string DataMatchType { get; set; }

        public EquityCacheTreeController(OTreeList treeList, ICacheReader<TCACHE> cacheReader,
            Dictionary<string, Predicate<TCACHE>> matchFuncDic, Dictionary<string, Func<string, TCACHE, string>> groupFuncDic,
            SortFunc<IVIEW> sortFunc, int refreshInerval, bool refreshViewOnlyChange)
            : base(treeList, refreshInerval, refreshViewOnlyChange)
        {
            localCacheReader = cacheReader;
            localMatchFuncDic = matchFuncDic ?? new Dictionary<string, Predicate<TCACHE>>();
            localGroupFuncDic = groupFuncDic ?? new Dictionary<string, Func<string, TCACHE, string>>();
            localSortFunc = sortFunc;
            DataMatchType = localMatchFuncDic.Keys.FirstOrDefault() ?? string.Empty;
            Subscribe(cacheReader);
        }

        /// <summary>为当前 DataMatchType 设定过滤与分组函数并重建</summary>
        public void RefreshGroupViewNow(Predicate<TCACHE> matchFunc, Func<string, TCACHE, string> groupFunc)
        {
            localMatchFuncDic[DataMatchType] = matchFunc;
            localGroupFuncDic[DataMatchType] = groupFunc;
            PageIndex = 1;
            RefreshFromCache();
        }

        protected override List<IVIEW> BuildData()
        {
            string matchType = DataMatchType ?? string.Empty;
            Predicate<TCACHE> match;
            Func<string, TCACHE, string> group;
            localMatchFuncDic.TryGetValue(matchType, out match);
            localGroupFuncDic.TryGetValue(matchType, out group);
            var children = new List<IVIEW>();
            foreach (var cache in localCacheReader.GetAll())
            {
                if (cache == null || cache.IsNull() || !Matches(match, cache))
                    continue;
                var view = new TVIEW();
                view.CacheItem = cache;
                view.KeyId = NextKeyId();
                view.Groupkey = group == null ? cache.GetIndexKey(0) : group(matchType, cache);
                children.Add(view);
            }
            return Arrange(children, members =>
            {
                var groupView = new TGROUPVIEW();
                foreach (TVIEW member in members)
                    groupView.AddCacheItem(member.CacheItem);
                groupView.Groupkey = ((TVIEW)members[0]).Groupkey;
                groupView.setDefaultValue();
                return groupView;
            }, localSortFunc);
        }
    }

    /// <summary>指令树控制器: 每条指令一行(带其证券列表), 同批号的指令归为一组</summary>
    public class OEquityInsCacheTreeController<IVIEW, TVIEW, TGROUPVIEW> : TreeCacheViewControllerBase<IVIEW>
        where IVIEW : ITreeModelForEquity
        where TVIEW : ChildCacheTreeModelForEquity<IEquityInsCache, IEquityInsStockCache>, IVIEW, new()
        where TGROUPVIEW : ChildCacheTreeGroupModelForEquity<IEquityInsCache, IEquityInsStockCache>, IVIEW, new()
    {
        private readonly IClientCacheReader localCacheReader;
        private readonly Dictionary<string, PredicateForEquity<IEquityInsCache, List<IEquityInsStockCache>>> localMatchFuncDic;
        private readonly SortFunc<IVIEW> localSortFunc;

        /// <summary>当前使用的过滤函数的键</summary>
        public string DataMatchType { get; set; }

        public OEquityInsCacheTreeController(OTreeList treeList,
            Dictionary<string, PredicateForEquity<IEquityInsCache, List<IEquityInsStockCache>>> matchFuncDic,
            SortFunc<IVIEW> sortFunc, int refreshInerval, bool refreshViewOnlyChange)
            : base(treeList, refreshInerval, refreshViewOnlyChange)
        {
            localCacheReader = GContext.Get<IClientCacheReader>();
            localMatchFuncDic = matchFuncDic ?? new Dictionary<string, PredicateForEquity<IEquityInsCache, List<IEquityInsStockCache>>>();
            localSortFunc = sortFunc;
            DataMatchType = localMatchFuncDic.Keys.FirstOrDefault() ?? string.Empty;
            Subscribe(localCacheReader.EquityIns);
            Subscribe(localCacheReader.EquityInsStock);
        }

        protected override List<IVIEW> BuildData()
        {
            PredicateForEquity<IEquityInsCache, List<IEquityInsStockCache>> match;
            localMatchFuncDic.TryGetValue(DataMatchType ?? string.Empty, out match);
            var stocks = localCacheReader.EquityInsStock.GetAll().Where(p => p != null && !p.IsNull()).ToList();
            var children = new List<IVIEW>();
            foreach (var ins in localCacheReader.EquityIns.GetAll())
            {
                if (ins == null || ins.IsNull())
                    continue;
                var insStocks = stocks.FindAll(p => p.InsId == ins.InsId && p.IndexDailyModify == ins.IndexDailyModify);
                if (match != null && !Matches(p => match(ins, insStocks), ins))
                    continue;
                var view = new TVIEW();
                view.CacheItem = ins;
                view.ChildCacheList = insStocks;
                view.KeyId = NextKeyId();
                view.Groupkey = view.ParentKey;
                children.Add(view);
            }
            return Arrange(children, members =>
            {
                var groupView = new TGROUPVIEW();
                foreach (var member in members)
                    groupView.AddCacheItem(member);
                groupView.Groupkey = members[0].ParentKey;
                groupView.setDefaultValue();
                return groupView;
            }, localSortFunc);
        }
    }

    /// <summary>指令证券树控制器: 每条指令证券一行(带其指令), 同批号的归为一组</summary>
    public class OEquityTradeInsStockCacheTreeController<IVIEW, TVIEW, TGROUPVIEW> : TreeCacheViewControllerBase<IVIEW>
        where IVIEW : ITreeModelForEquity
        where TVIEW : DetailCacheTreeModelForEquity<IEquityInsStockCache, IEquityInsCache>, IVIEW, new()
        where TGROUPVIEW : DetailCacheTreeGroupModelForEquity<IEquityInsStockCache, IEquityInsCache>, IVIEW, new()
    {
        private const int cnsRefreshInerval = 1000;
        private readonly IClientCacheReader localCacheReader;
        private readonly PredicateForEquity<IEquityInsCache, IEquityInsStockCache> localMatchFunc;
        private readonly SortFunc<IVIEW> localSortFunc;
        /// <summary>上次重建的视图对象(按指令证券的主键): 同一行沿用, 树据此保持其勾选等状态</summary>
        private Dictionary<string, TVIEW> localViews = new Dictionary<string, TVIEW>();

        public OEquityTradeInsStockCacheTreeController(OTreeList treeList,
            PredicateForEquity<IEquityInsCache, IEquityInsStockCache> matchFunc, SortFunc<IVIEW> sortFunc)
            : base(treeList, cnsRefreshInerval, true)
        {
            localCacheReader = GContext.Get<IClientCacheReader>();
            localMatchFunc = matchFunc;
            localSortFunc = sortFunc;
            Subscribe(localCacheReader.EquityIns);
            Subscribe(localCacheReader.EquityInsStock);
        }

        protected override List<IVIEW> BuildData()
        {
            var insList = localCacheReader.EquityIns.GetAll().Where(p => p != null && !p.IsNull()).ToList();
            var children = new List<IVIEW>();
            var views = new Dictionary<string, TVIEW>();
            foreach (var insStock in localCacheReader.EquityInsStock.GetAll())
            {
                if (insStock == null || insStock.IsNull())
                    continue;
                var ins = insList.Find(p => p.InsId == insStock.InsId && p.IndexDailyModify == insStock.IndexDailyModify);
                if (localMatchFunc != null && !Matches(p => localMatchFunc(ins, insStock), insStock))
                    continue;
                TVIEW view;
                string key = insStock.GetIndexKey(0);
                if (!localViews.TryGetValue(key, out view))
                {
                    view = new TVIEW();
                    view.KeyId = NextKeyId();
                }
                view.CacheItem = ins;
                view.ChildCacheItem = insStock;
                view.Groupkey = view.ParentKey;
                views[key] = view;
                children.Add(view);
            }
            localViews = views;
            return Arrange(children, members =>
            {
                var groupView = new TGROUPVIEW();
                foreach (var member in members)
                    groupView.AddCacheItem(member);
                groupView.Groupkey = members[0].ParentKey;
                groupView.setDefaultValue();
                return groupView;
            }, localSortFunc);
        }
    }
}

// Stand-in for the cache-view support types of BRITEREX.BizControlWF.GridControls (the real client library is not
// available): sort delegates and insertion, controller status, refresh event args, change records, page slicing
// and a spin lock, as the controllers (own MultiCache*Controller and the O*Controller stand-ins) use them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using BRITEREX.Common;
using BRITEREX.EquityCommon;

namespace BRITEREX.BizControlWF.GridControls
{
    /// <summary>比较两行: Less 表示 p 排在 q 之前</summary>
    public delegate SortResult SortFunc<T>(T p, T q);

    /// <summary>双参数过滤(主行, 子行/子行列表)</summary>
    public delegate bool PredicateForEquity<T1, T2>(T1 item, T2 child);

    public static class SortHelper
    {
        /// <summary>按 sortFunc 把 item 插入有序表; reverse 时按相反顺序</summary>
        public static void InsertData<T>(T item, List<T> list, SortFunc<T> sortFunc, bool reverse)
        {
            var before = reverse ? SortResult.Greater : SortResult.Less;
            int i = 0;
            while (i < list.Count && sortFunc(item, list[i]) != before)
                i++;
            list.Insert(i, item);
        }

        /// <summary>稳定排序整个表</summary>
        public static List<T> Sort<T>(IEnumerable<T> items, SortFunc<T> sortFunc, bool reverse)
        {
            var list = new List<T>();
            foreach (var item in items)
            {
                if (sortFunc == null)
                {
                    if (reverse) list.Insert(0, item); else list.Add(item);
                }
                else
                    InsertData(item, list, sortFunc, reverse);
            }
            return list;
        }
    }

    public static class CacheViewExtFunc
    {
        /// <summary>缓存键与缓存类型名的连接符</summary>
        public const string cnsGroupKeyCoonector = "^";
    }

    /// <summary>控制器状态: 未开始 -> 同步中 -> 已完成 (两套名称同值)</summary>
    public enum CacheViewStatus
    {
        Old = 0, BEGIN = 0,
        Initializing = 1, SYNCHING = 1,
        New = 2, END = 2,
    }

    public class CacheViewStatusController
    {
        private int status;
        public CacheViewStatus Status { get { return (CacheViewStatus)status; } }
        public void StatusNext()
        {
            if (status < (int)CacheViewStatus.New) Interlocked.Increment(ref status);
        }
        public void Reset() { Interlocked.Exchange(ref status, 0); }
    }

    public class CacheViewRefreshedArgs : EventArgs { }

    /// <summary>刷新前: 本次变化的行; CancelRefresh 为 true 时不重绘</summary>
    public class CacheViewRefreshingArgs<T> : EventArgs
    {
        private readonly List<ViewDataOperate<T>> changeData = new List<ViewDataOperate<T>>();
        public List<ViewDataOperate<T>> ChangeData { get { return changeData; } }
        public bool CancelRefresh { get; set; }
    }

    public enum ViewOperateType { Add, Modify, Clean, Delete }

    public class ViewDataOperate<T>
    {
        public ViewOperateType OperateType { get; set; }
        public T Data { get; set; }
    }

    /// <summary>分页结果: 本页数据与首行位置</summary>
    public class PageSliceResults<T>
    {
        private List<T> pageDatas = new List<T>();
        public List<T> PageDatas { get { return pageDatas; } set { pageDatas = value ?? new List<T>(); } }
        public int TopIndex { get; set; }
    }

    /// <summary>表格分页</summary>
    public class PageControllerForGrid<T>
    {
        private int pageSize = 1000;
        public int PageIndex { get; set; }
        public int PageSize { get { return pageSize; } set { pageSize = Math.Max(1, value); } }

        /// <summary>取第 pageIndex 页(从1起, 超出时取末页)</summary>
        public virtual PageSliceResults<T> PageSliceBySeperator(List<T> datas, int pageIndex)
        {
            int pages = Math.Max(1, (datas.Count + PageSize - 1) / PageSize);
            PageIndex = Math.Min(Math.Max(1, pageIndex), pages);
            return new PageSliceResults<T> { PageDatas = datas.Skip((PageIndex - 1) * PageSize).Take(PageSize).ToList() };
        }
    }

    /// <summary>树分页: 按父节点分页, 带上本页分组行的子节点(单独一行的组以该行本身作父节点, 它也在子节点中, 其下不再挂它自己)</summary>
    public class PageControllerForTree<T> : PageControllerForGrid<T> where T : ITreeModelForEquity
    {
        public virtual PageSliceResults<T> PageSliceBySeperator(List<T> parents, List<T> sons, Dictionary<string, bool> expandedParents, int pageIndex)
        {
            var result = PageSliceBySeperator(parents, pageIndex);
            var keys = new HashSet<string>(result.PageDatas.Except(sons).Select(p => p.PrimaryKey));
            foreach (var parent in result.PageDatas)
                parent.hasLoadChildren = true;
            result.PageDatas.AddRange(sons.Where(p => keys.Contains(p.ParentKey)));
            return result;
        }
    }

    /// <summary>非阻塞锁(CAS); 未持有时 TryExitLock 无害</summary>
    public class CASLocker
    {
        private int locked;
        public bool TryEnterLock() { return Interlocked.CompareExchange(ref locked, 1, 0) == 0; }
        public void TryExitLock() { Interlocked.Exchange(ref locked, 0); }
    }

    /// <summary>缓存视图控制器</summary>
    public interface IEquityCacheView { }

    /// <summary>可分页的视图控制器</summary>
    public interface IPageSlice { }
}

namespace BRITEREX.BizControlWF.GridControls
{
    /// <summary>刷新速度模式: Special 时更快地取缓存变化</summary>
    public enum SpeedMode { Normal, Special }
}

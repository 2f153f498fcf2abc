// Stand-in for the grid/tree view-model bases of BRITEREX.EquityCommon (the real client library is not available):
// a view model wraps one cache row (CacheItem) and computes its columns from it; group models collect the rows or
// child models of one group. The controllers (BRITEREX.BizControlWF.GridControls and the own MultiCache*Controller)
// create them, fill CacheItem/Groupkey and call SetValue/setDefaultValue on every refresh.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace BRITEREX.EquityCommon
{
    /// <summary>可刷新的视图对象</summary>
    public interface IModelForEquity
    {
        void SetValue();
    }

    /// <summary>树形视图对象: 以 PrimaryKey/ParentKey 挂接父子节点</summary>
    public interface ITreeModelForEquity : IModelForEquity
    {
        [Browsable(false)]
        string PrimaryKey { get; }
        [Browsable(false)]
        string ParentKey { get; }
        /// <summary>子节点已装入</summary>
        [Browsable(false)]
        bool hasLoadChildren { get; set; }
    }

    /// <summary>单行视图对象</summary>
    public abstract class CacheViewModelForEquity : IModelForEquity
    {
        [Browsable(false)]
        public object CacheItem { get; set; }
        /// <summary>视图对象的递增编号(刷新后按它恢复选择行)</summary>
        [Browsable(false)]
        public long KeyId { get; set; }
        public virtual void SetValue() { }
    }

    public abstract class CacheViewModelForEquity<T> : CacheViewModelForEquity where T : class
    {
        [Browsable(false)]
        public new T CacheItem { get { return (T)base.CacheItem; } set { base.CacheItem = value; } }
    }

    /// <summary>树的叶子节点视图对象</summary>
    public abstract class CacheTreeModelForEquity : CacheViewModelForEquity, ITreeModelForEquity
    {
        /// <summary>分组键(父节点的 PrimaryKey)</summary>
        [Browsable(false)]
        public string Groupkey { get; set; }
        [Browsable(false)]
        public virtual string PrimaryKey { get { return Convert.ToString(KeyId); } }
        [Browsable(false)]
        public virtual string ParentKey { get { return Groupkey; } }
        [Browsable(false)]
        public bool hasLoadChildren { get; set; }
        [Browsable(false)]
        public bool HasAddPageSon { get; set; }
    }

    public abstract class CacheTreeModelForEquity<T> : CacheTreeModelForEquity where T : class
    {
        [Browsable(false)]
        public new T CacheItem { get { return (T)base.CacheItem; } set { base.CacheItem = value; } }
    }

    /// <summary>树的分组节点视图对象: Detail 为组内的缓存行</summary>
    public abstract class CacheTreeGroupModelForEquity : ITreeModelForEquity
    {
        private readonly List<object> detail = new List<object>();
        [Browsable(false)]
        public List<object> Detail { get { return detail; } }
        [Browsable(false)]
        public string Groupkey { get; set; }
        [Browsable(false)]
        public virtual string PrimaryKey { get { return Groupkey; } }
        [Browsable(false)]
        public virtual string ParentKey { get { return "0"; } }
        [Browsable(false)]
        public bool hasLoadChildren { get; set; }
        /// <summary>展开后已装入全部子节点(树控制器按名读写)</summary>
        [Browsable(false)]
        public bool HasAddPageSon { get; set; }
        public virtual void AddCacheItem(object item) { detail.Add(item); }
        /// <summary>组成员变化后重算默认(首个)成员</summary>
        public virtual void setDefaultValue() { }
        public virtual void SetValue() { }
    }

    public abstract class CacheTreeGroupModelForEquity<T> : CacheTreeGroupModelForEquity where T : class
    {
        private readonly List<T> typedDetail = new List<T>();
        [Browsable(false)]
        public new List<T> Detail { get { return typedDetail; } }
        public override void AddCacheItem(object item) { base.AddCacheItem(item); typedDetail.Add((T)item); }
    }

    /// <summary>带子缓存列表的树节点: CacheItem 为主行, ChildCacheList 为其子行</summary>
    public abstract class ChildCacheTreeModelForEquity<T, TChild> : CacheTreeModelForEquity<T> where T : class where TChild : class
    {
        private List<TChild> childCacheList = new List<TChild>();
        [Browsable(false)]
        public List<TChild> ChildCacheList { get { return childCacheList; } set { childCacheList = value ?? new List<TChild>(); } }
    }

    /// <summary>带子缓存列表的分组节点: Detail 为组内的子视图对象, CacheItemList 为它们的主行</summary>
    public abstract class ChildCacheTreeGroupModelForEquity<T, TChild> : CacheTreeGroupModelForEquity where T : class where TChild : class
    {
        private readonly List<ChildCacheTreeModelForEquity<T, TChild>> typedDetail = new List<ChildCacheTreeModelForEquity<T, TChild>>();
        [Browsable(false)]
        public new List<ChildCacheTreeModelForEquity<T, TChild>> Detail { get { return typedDetail; } }
        [Browsable(false)]
        public List<T> CacheItemList { get { return typedDetail.Select(p => p.CacheItem).ToList(); } }
        /// <summary>组内各子视图对象的子缓存列表合在一起</summary>
        [Browsable(false)]
        public List<TChild> ChildCacheList { get { return typedDetail.SelectMany(p => p.ChildCacheList).ToList(); } }
        /// <summary>item 为组内的子视图对象(ChildCacheTreeModelForEquity)</summary>
        public override void AddCacheItem(object item) { base.AddCacheItem(item); typedDetail.Add((ChildCacheTreeModelForEquity<T, TChild>)item); }
    }

    /// <summary>明细树节点: CacheItem 为所属主行(TParent), ChildCacheItem 为本行(T)</summary>
    public abstract class DetailCacheTreeModelForEquity<T, TParent> : CacheTreeModelForEquity<TParent> where T : class where TParent : class
    {
        [Browsable(false)]
        public T ChildCacheItem { get; set; }
    }

    /// <summary>明细分组节点: Detail 为组内的明细视图对象, ChildCacheItemList 为它们的本行</summary>
    public abstract class DetailCacheTreeGroupModelForEquity<T, TParent> : CacheTreeGroupModelForEquity where T : class where TParent : class
    {
        private readonly List<DetailCacheTreeModelForEquity<T, TParent>> typedDetail = new List<DetailCacheTreeModelForEquity<T, TParent>>();
        [Browsable(false)]
        public new List<DetailCacheTreeModelForEquity<T, TParent>> Detail { get { return typedDetail; } }
        [Browsable(false)]
        public List<T> ChildCacheItemList { get { return typedDetail.Select(p => p.ChildCacheItem).ToList(); } }
        public override void AddCacheItem(object item) { base.AddCacheItem(item); typedDetail.Add((DetailCacheTreeModelForEquity<T, TParent>)item); }
    }

    /// <summary>多缓存订阅: 缓存类型与其读取器(或视图对象)</summary>
    public class MultiCacheData
    {
        public Type DataType { get; set; }
        public object CacheData { get; set; }
    }

    /// <summary>多缓存订阅: 缓存类型与其过滤/分组函数</summary>
    public class MultiCachePredicate
    {
        public Type DataType { get; set; }
        public Delegate PredicateFunc { get; set; }
    }

    /// <summary>多缓存变化队列项</summary>
    public class MultiCacheChangedQueueEntityForEquity
    {
        public Type DataType { get; set; }
        public Type DataTypeForView { get; set; }
        public Type DataTypeForGroup { get; set; }
        public object CacheData { get; set; }
        public BRITEREX.Cache.CacheOperateType OperateType { get; set; }
    }
}

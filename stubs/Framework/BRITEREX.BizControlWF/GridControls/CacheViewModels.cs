// Stand-in for the grid view-model bases of BRITEREX.BizControlWF.GridControls (the real client library is not
// available): a row model over one cache row, a group row over the cache rows of one group.
using System.Collections.Generic;
using System.ComponentModel;
using BRITEREX.EquityCommon;

namespace BRITEREX.BizControlWF.GridControls
{
    /// <summary>表格行: 一条缓存行(CacheItem)的视图</summary>
    public abstract class CacheViewModel<T> : CacheViewModelForEquity<T> where T : class
    {
    }

    /// <summary>表格汇总行: 同一分组键(GroupKey)的缓存行(Detail)</summary>
    public abstract class CacheGroupViewModel<T> : IModelForEquity where T : class
    {
        private readonly List<T> detail = new List<T>();
        [Browsable(false)]
        public List<T> Detail { get { return detail; } }
        [Browsable(false)]
        public string GroupKey { get; set; }
        public virtual void SetValue() { }
    }

    /// <summary>不依赖登录信息的树行视图</summary>
    public abstract class AbstractEquityWithoutLoginViewEntity : CacheTreeModelForEquity
    {
    }
}

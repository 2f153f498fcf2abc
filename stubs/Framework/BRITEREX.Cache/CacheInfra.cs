// Stand-in for the cache infrastructure of the client library BRITEREX.Cache (the real client library is not
// available): in-memory tables of rows that raise their change events when a row is added, changed or removed.
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRITEREX.Cache
{
    /// <summary>缓存变动类型（大写名是同一值的别名）</summary>
    public enum CacheOperateType
    {
        Add,
        Modify,
        Delete,
        /// <summary>清空：之后按当前行重新推送</summary>
        Clean,
        ADD = Add,
        UPDATE = Modify,
        DELETE = Delete,
        RESET = Clean,
    }

    /// <summary>缓存表加载状态（已加载的几个名字是同一值）</summary>
    public enum CacheInitStatus
    {
        Initing,
        Inited,
        Init_Success = Inited,
        Complete = Inited,
    }

    /// <summary>缓存变动通知</summary>
    public delegate void CacheChangeHandler<T>(T cache, CacheOperateType opType);

    /// <summary>缓存行</summary>
    public interface ICachePersistent
    {
        /// <summary>是否空行</summary>
        bool IsNull();

        bool IsNotNull();

        /// <summary>索引键（0 为主键）</summary>
        string GetIndexKey(int index);

        /// <summary>记下最近一次读取（按需加载的表据此保留行）</summary>
        void RefreshAccessTime();
    }

    /// <summary>缓存表信息</summary>
    public interface ICacheInfo
    {
        CacheInitStatus Status { get; }

        /// <summary>表是否已加载完</summary>
        bool CacheTableStatusIsEnd();

        /// <summary>从服务端刷新：先推送清空，再按当前行逐条推送新增</summary>
        void RefreshFromServer();
    }

    /// <summary>缓存表读取</summary>
    public interface ICacheReader<T> : ICacheInfo
    {
        event CacheChangeHandler<T> Changed;

        event CacheChangeHandler<T> AsyncChanged;

        List<T> GetAll();

        T Find(Predicate<T> match);
    }

    /// <summary>缓存表写入</summary>
    public interface ICache<T>
    {
        /// <summary>插入或替换同主键的行；silent 为真时不通知，keepOld 为真时不替换已有行</summary>
        void Insert(T cache, bool silent, bool keepOld);
    }

    /// <summary>缓存行的基类：主键由所在表给出</summary>
    public abstract class CacheRow : ICachePersistent
    {
        internal string Key;

        /// <summary>查找不到时表给出的空行</summary>
        internal bool Empty;

        /// <summary>服务端的记录里没有空引用的字符串：没给出的字符串字段为空串</summary>
        protected CacheRow()
        {
            foreach (System.Reflection.PropertyInfo property in GetType().GetProperties())
            {
                if (property.PropertyType == typeof(string) && property.CanWrite)
                {
                    property.SetValue(this, string.Empty, null);
                }
            }
        }

        public bool IsNull()
        {
            return Empty;
        }

        public bool IsNotNull()
        {
            return !IsNull();
        }

        /// <summary>桩的表都在内存中、不淘汰行，无需记录</summary>
        public void RefreshAccessTime()
        {
        }

        /// <summary>索引键：桩只保留主键，各序号都给主键</summary>
        public string GetIndexKey(int index)
        {
            return Key;
        }
    }

    /// <summary>
    /// 内存缓存表：按主键存放行，按调用方使用的键查找；增、改、删时触发 Changed 与 AsyncChanged。
    /// 桩侧接口 Add / Update / Remove 供宿主、测试与交易服务桩写入。
    /// 子类查找方法的 bool refresh 参数（要求从服务端重取）在桩中无需动作：表本身就是服务端的数据。
    /// </summary>
    public class CacheTable<TI, TC> : ICacheReader<TI>, ICache<TC>
        where TI : class, ICachePersistent
        where TC : CacheRow, TI, new()
    {
        private readonly object sync = new object();
        private readonly List<TC> rows = new List<TC>();
        private readonly Func<TC, string> primaryKey;

        public CacheTable(Func<TC, string> primaryKey)
        {
            this.primaryKey = primaryKey;
        }

        public event CacheChangeHandler<TI> Changed;

        public event CacheChangeHandler<TI> AsyncChanged;

        /// <summary>行都在内存中，表总是已加载</summary>
        public CacheInitStatus Status
        {
            get { return CacheInitStatus.Inited; }
        }

        public void AsyncInit()
        {
        }

        public void WaitForInit()
        {
        }

        public bool CacheTableStatusIsEnd()
        {
            return true;
        }

        public void RefreshFromServer()
        {
            Raise(null, CacheOperateType.Clean);
            foreach (TC row in Rows())
            {
                Raise(row, CacheOperateType.Add);
            }
        }

        public List<TI> GetAll()
        {
            return Where(r => true);
        }

        public TI Find(Predicate<TI> match)
        {
            return One(r => match(r));
        }

        public List<TI> FindAll(Predicate<TI> match)
        {
            return Where(r => match(r));
        }

        /// <summary>新增一行；已有同主键的行时替换它并按修改通知</summary>
        public void Add(TC row)
        {
            Insert(row, false, false);
        }

        /// <summary>已存放的行改动后调用（或以同主键的新行替换旧行），按修改通知；表中还没有时按新增</summary>
        public void Update(TC row)
        {
            Insert(row, false, false);
        }

        /// <summary>删除同主键的行并通知</summary>
        public void Remove(TC row)
        {
            row.Key = primaryKey(row);
            int removed;
            lock (sync)
            {
                removed = rows.RemoveAll(r => r.Key == row.Key);
            }
            if (removed > 0)
            {
                Raise(row, CacheOperateType.Delete);
            }
        }

        public void Insert(TC cache, bool silent, bool keepOld)
        {
            bool existed = Store(cache, keepOld);
            if (!silent && !(existed && keepOld))
            {
                Raise(cache, existed ? CacheOperateType.Modify : CacheOperateType.Add);
            }
        }

        /// <summary>存放一行（keepOld 时不替换旧行），返回是否已有同主键的行</summary>
        private bool Store(TC row, bool keepOld)
        {
            row.Key = primaryKey(row);
            lock (sync)
            {
                int index = rows.FindIndex(r => r.Key == row.Key);
                if (index < 0)
                {
                    rows.Add(row);
                    return false;
                }
                if (!keepOld)
                {
                    rows[index] = row;
                }
                return true;
            }
        }

        /// <summary>第一条符合条件的行；没有时为本表行类的一个新空行（IsNull 为真，字符串为空串、数值为零）</summary>
        protected TI One(Func<TC, bool> match)
        {
            return Rows().FirstOrDefault(match) ?? new TC { Empty = true };
        }

        /// <summary>全部符合条件的行</summary>
        protected List<TI> Where(Func<TC, bool> match)
        {
            return Rows().Where(match).Cast<TI>().ToList();
        }

        private List<TC> Rows()
        {
            lock (sync)
            {
                return new List<TC>(rows);
            }
        }

        private void Raise(TC row, CacheOperateType opType)
        {
            CacheChangeHandler<TI> changed = Changed;
            if (changed != null)
            {
                changed(row, opType);
            }
            CacheChangeHandler<TI> asyncChanged = AsyncChanged;
            if (asyncChanged != null)
            {
                asyncChanged(row, opType);
            }
        }
    }
}

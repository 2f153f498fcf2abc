// Stand-in for the instruction cache writer of BRITEREX.Cache.EquityCache (the real client library is not
// available): puts an instruction that the client just sent into the in-memory instruction tables, so that the
// instruction views show it before the server pushes it.
using BRITEREX.GlobalContext;

namespace BRITEREX.Cache.EquityCache
{
    /// <summary>指令缓存写入</summary>
    public static class InsCacheOperation
    {
        /// <summary>新增一条指令（服务器已写入同主键的行时保留服务器的行）</summary>
        public static void Ins2CacheAdd(EquityInsCache ins)
        {
            GContext.Get<IClientCacheReader>().EquityIns.Insert(ins, false, true);
        }

        /// <summary>新增一条指令证券明细（服务器已写入同主键的行时保留服务器的行）</summary>
        public static void InsStock2CacheAdd(EquityInsStockCache insStock)
        {
            GContext.Get<IClientCacheReader>().EquityInsStock.Insert(insStock, false, true);
        }
    }
}

// Stand-in for the bond information contract of BRITEREX.CacheWF (the real client library is not available):
// the part of a cached bond row that the order input reads; the bond rows of the cache stand-in
// (BRITEREX.Cache.IBondQueryCache) implement it.
namespace BRITEREX.CacheWF
{
    /// <summary>债券信息</summary>
    public interface IClientBondInformation
    {
        /// <summary>是否净价交易</summary>
        bool IsNetPrice { get; }
    }
}

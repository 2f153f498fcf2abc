// Stand-in for the client's quote service (BRITEREX.QuotationService; the real client library is not
// available): snapshots are read from the quotation table of the cache stand-in, so a quote that the host or a
// test writes there is what the panels see.
using BRITEREX.Cache;
using BRITEREX.GlobalContext;

namespace BRITEREX.QuotationService
{
    /// <summary>行情取数方式</summary>
    public enum ProxyQuotationType
    {
        Normal, RealTime, Snapshot, Bond, FiveSpeed, HQFive, IOS, PosView, 宏汇推送,
    }

    /// <summary>行情服务</summary>
    public interface IQuotationService
    {
        /// <summary>证券的行情快照（无行情时为无效的快照：Valid 为假；代码为空时为 null）</summary>
        IQuotationCache GetSnapShot(string stockCode, int marketNo, bool refresh = false, ProxyQuotationType type = ProxyQuotationType.Normal, bool wait = false);
    }

    /// <summary>行情服务的普通实现：读缓存替身的行情表</summary>
    public class CacheQuotationService : IQuotationService
    {
        public IQuotationCache GetSnapShot(string stockCode, int marketNo, bool refresh = false, ProxyQuotationType type = ProxyQuotationType.Normal, bool wait = false)
        {
            if (string.IsNullOrEmpty(stockCode))
            {
                return null;
            }
            IQuotationCache quote = GContext.Get<IClientCacheReader>().Quotation.GetPK(stockCode, marketNo, refresh);
            return quote;
        }
    }

    /// <summary>行情服务提供者</summary>
    public static class QuotationServiceProvider
    {
        /// <summary>登记在上下文中的行情服务</summary>
        public static IQuotationService CreateInstance()
        {
            return GContext.Get<IQuotationService>();
        }
    }

    /// <summary>五档行情信息</summary>
    public class Quotation4FiveInfo
    {
    }

    /// <summary>价格入参</summary>
    public class PriceIn
    {
    }
}

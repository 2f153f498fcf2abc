/*
 * Returns the Stock cache entry for a report code and market number through the GContext cache
 * reader. Code comes before market in this GetPK. The result is passed through as is, so callers
 * should check for null and IsNull().
 */
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.GlobalContext;
using BRITEREX.Service.EQ;

namespace BRITEREX.BizControl.Bond
{
    public partial class Service
    {
        /// <summary>
        /// Get stock info by stock
        /// </summary>
        /// <param name="reportCode"></param>
        /// <param name="marketNo"></param>
        /// <returns></returns>
        public static IStockCache GetStockInfo(string reportCode, int marketNo)
        {
            var cacheReader = GContext.Get<IClientCacheReader>();
            var cacheTable = cacheReader.Stock;
            var res = cacheTable.GetPK(reportCode, marketNo);
            return res;
        }
    }
}

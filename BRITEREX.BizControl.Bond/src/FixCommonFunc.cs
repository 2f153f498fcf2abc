/*
 * Static helpers that read the client cache through GContext. One picks a bond appraisal record
 * for a stock code and market. Two translate between trade-rival codes and ids. One collapses the
 * bond, repo and session-specific entrust directions to plain buy or sell. The methods share no
 * state and need no call order; each one queries the cache anew.
 */
using BRITEREX.GlobalContext;
using BRITEREX.Cache;

namespace BRITEREX.BizControl.Bond
{
    public class FixCommonFunc
    {
        public static IBondAppraiseOutCache GetLowestOutAppraise(string stockCode, int marketNo)
        {
            // Records are keyed by market and stock code; a null or empty result skips the loop
            // and the method returns null.
            var appends = GContext.Get<IClientCacheReader>().BondAppraiseOut.Get1(marketNo, stockCode);

            IBondAppraiseOutCache tempAppend = null;

            try
            {
                if (appends != null && appends.Count > 0)
                {
                    foreach (var app in appends)
                    {
                        // The first record seeds the choice, so a single-record list returns that
                        // record unchanged.
                        if (tempAppend == null)
                        {
                            tempAppend = app;
                        }
                        else
                        {
                            //由于现在取中债评级/信用评级/外部评级的缓存默认就是按清算日期排序（asc，从小到大）的，所以这里只需判断OverallAppraise
                            if (string.Compare(tempAppend.OverallAppraise, app.OverallAppraise) < 0)
                            {
                                tempAppend = app;
                            }
                        }
                    }

                }
            }
            catch
            {
                // An exception while walking the list returns whatever was chosen so far, which
                // may be null.
                return tempAppend;
            }

            return tempAppend;
        }

        public static int GetRivalId(string RivalCode)
        {
            // The cast exposes the predicate-based Find; the rival code must match exactly,
            // including case.
            ITradeRivalCache tc = ((ICacheReader<ITradeRivalCache>)GContext.Get<IClientCacheReader>().TradeRival).Find(p => p.RivalCode == RivalCode);
            return tc.RivalId;
        }

        public static string GetRivalCode(int RivalId)
        {
            // Looks the rival up by its primary key id and returns its code.
            return GContext.Get<IClientCacheReader>().TradeRival.GetPK(RivalId)
            .RivalCode;
        }

        public static int GetEntrustDirection(int oldEntrustDirection)
        {
            int newEntrustDirection = oldEntrustDirection;
            // Eight bond, session-bond and repo directions map to plain Buy or Sell, e.g. BondSell
            // becomes Sell; any other value, including Buy and Sell themselves, comes back
            // unchanged.
            switch (oldEntrustDirection)
            {
                case (int)EntrustDirectionEnum.BondBuy:
                    newEntrustDirection = (int)EntrustDirectionEnum.Buy;
                    break;
                case (int)EntrustDirectionEnum.BondSell:
                    newEntrustDirection = (int)EntrustDirectionEnum.Sell;
                    break;
                case (int)EntrustDirectionEnum.PMBondBuy:
                    newEntrustDirection = (int)EntrustDirectionEnum.Buy;
                    break;
                case (int)EntrustDirectionEnum.PMBondSell:
                    newEntrustDirection = (int)EntrustDirectionEnum.Sell;
                    break;
                case (int)EntrustDirectionEnum.SMBondBuy:
                    newEntrustDirection = (int)EntrustDirectionEnum.Buy;
                    break;
                case (int)EntrustDirectionEnum.SMBondSell:
                    newEntrustDirection = (int)EntrustDirectionEnum.Sell;
                    break;
                case (int)EntrustDirectionEnum.RPBuy:
                    newEntrustDirection = (int)EntrustDirectionEnum.Buy;
                    break;
                case (int)EntrustDirectionEnum.RPSell:
                    newEntrustDirection = (int)EntrustDirectionEnum.Sell;
                    break;
            }
            return newEntrustDirection;
        }
    }
}

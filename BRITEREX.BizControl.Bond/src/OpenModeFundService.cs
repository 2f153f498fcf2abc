/*
 * Chooses which entrust directions a ComboEntrustDirection control offers for a fund, and looks up
 * the minimum order amount for some fund types. ConfigOpenFundDirections and JudgeETF dispatch on
 * stock type and market number to private Config methods. Each of those assigns a direction list
 * from OpenModeFundHelper to control.Includes. Every cache read here first calls AsyncInit, then
 * WaitForInit, and treats a status of Inited or Initing as usable. For some fund kinds the chosen
 * list is then pruned by per-fund status fields through the two Delete...ByBusinessStatus helpers.
 */
using System;
using System.Collections.Generic;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.GlobalContext;
using BRITEREX.Service.DE;
using BRITEREX.Service.EQ;
using BRITEREX.EquityCommon;
using TORREBEX.Controls;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// All members are static and hold no state; every result is written into the passed control or
    /// into an out parameter.
    /// </summary>
    public class OpenModeFundService
    {
        /// <summary>
        /// Judge StockType waiting for configure.
        /// </summary>
        /// <param name="stockType"></param>
        /// <param name="marketNo"></param>
        /// <param name="stockCode"></param>
        /// <param name="control"></param>
        /// <returns></returns>
        public static bool ConfigOpenFundDirections(int stockType, int marketNo, string stockCode, ComboEntrustDirection control)
        {
            // Returns false for any unlisted stock type and leaves the control unchanged. Types
            // 55, 57, 58, 82, 83 and 84 share one handler. Type 11 is handled here but not in
            // JudgeETF.
            switch (stockType)
            {
                case 11:
                    return ConfigType11Fund(marketNo, stockCode, control);
                case 55:
                    return ConfigType55or58Fund(marketNo, stockCode, control);
                case 57:
                    return ConfigType55or58Fund(marketNo, stockCode, control);
                case 58:
                    return ConfigType55or58Fund(marketNo, stockCode, control);
                case 77:
                    return ConfigType77Fund(marketNo, stockCode, control);
                case 82:
                    return ConfigType55or58Fund(marketNo, stockCode, control);
                case 83:
                    return ConfigType55or58Fund(marketNo, stockCode, control);
                case 84:
                    return ConfigType55or58Fund(marketNo, stockCode, control);
                default:
                    break;
            }
            return false;
        }


        /// <summary>
        /// Same dispatch as ConfigOpenFundDirections without stock type 11, so type 11 returns
        /// false here and leaves the control untouched.
        /// </summary>
        public static bool JudgeETF(int stockType, int marketNo, string stockCode, ComboEntrustDirection control)
        {
            switch (stockType)
            {
                case 77:
                    return ConfigType77Fund(marketNo, stockCode, control);
                case 55:
                case 57:
                case 58:
                case 82:
                case 83:
                case 84:
                    return ConfigType55or58Fund(marketNo, stockCode, control);
                default:
                    break;
            }
            return false;
        }


        /// <summary>
        /// Config type 55or58 fund.
        /// </summary>
        /// <param name="marketNo"></param>
        /// <param name="stockCode"></param>
        /// <param name="control"></param>
        /// <returns></returns>
        private static bool ConfigType55or58Fund(int marketNo, string stockCode, ComboEntrustDirection control)
        {
            // Markets 1 and 2 receive the same list. Any other market returns false and leaves
            // Includes as it was. stockCode is not read.
            if (marketNo == 2)
            {
                control.Includes = OpenModeFundHelper.All55or58TypeEtfDirections;
                return true;
            }
            if (marketNo == 1)
            {
                control.Includes = OpenModeFundHelper.All55or58TypeEtfDirections;
                return true;
            }
            return false;
        }

        private static bool ConfigType77Fund(int marketNo, string stockCode, ComboEntrustDirection control)
        {
            // Each of markets 1 and 2 gets its own fixed list; other markets return false with the
            // control unchanged.
            switch (marketNo)
            {
                case 1:
                    return ConfigShType77Fund(marketNo, stockCode, control);
                case 2:
                    return ConfigSzType77Fund(control);
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// Config sz type 77 fund.
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        private static bool ConfigSzType77Fund(ComboEntrustDirection control)
        {
            control.Includes = OpenModeFundHelper.AllSz77TypeEtfDirections;
            return true;
        }

        /// <summary>
        /// Config type 77 sh fund.
        /// </summary>
        /// <param name="marketNo"></param>
        /// <param name="stockCode"></param>
        /// <param name="control"></param>
        /// <returns></returns>
        private static bool ConfigShType77Fund(int marketNo, string stockCode, ComboEntrustDirection control)
        {
            // marketNo and stockCode are not read; the list is fixed for every market 1 code of
            // this type.
            control.Includes = OpenModeFundHelper.AllSh77TypeEtfDirections;
            return true;
        }

        /// <summary>
        /// Config type 11 fund.
        /// </summary>
        /// <param name="marketNo"></param>
        /// <param name="stockCode"></param>
        /// <param name="control"></param>
        /// <returns></returns>
        private static bool ConfigType11Fund(int marketNo, string stockCode, ComboEntrustDirection control)
        {
            // For market 1 the code prefix picks the list. NormalOpenModeFundSH519 is tested
            // before NormalOpenModeFundSH521, and any other code goes through the LOF cache
            // lookup. Market 2 takes the cache-based Sz path. Other markets return false without
            // touching the control.
            if (marketNo == 1)
            {
                if (stockCode.SafeStartsWith(OpenModeFundHelper.NormalOpenModeFundSH519))
                    return ConfigSh519Fund(control);
                else if (stockCode.SafeStartsWith(OpenModeFundHelper.NormalOpenModeFundSH521))
                    return ConfigSh521Fund(control);
                else
                    return ConfigLofFundDirections(marketNo, stockCode, control);
            }
            else if (marketNo == 2)
            {
                return ConfigSzFundDirections(marketNo, stockCode, control);
            }
            return false;
        }

        /// <summary>
        /// Config sz fund directions.
        /// </summary>
        /// <param name="marketNo"></param>
        /// <param name="stockCode"></param>
        /// <param name="control"></param>
        /// <returns></returns>
        private static bool ConfigSzFundDirections(int marketNo, string stockCode, ComboEntrustDirection control)
        {
            // A stock missing from the Stock cache still gets AllSzFundDirections but returns
            // false, unlike the later fallbacks in this method, which return true.
            IStockCache stock = GContext.Get<IClientCacheReader>().Stock.GetPK(stockCode, marketNo);
            if (stock == null || stock.IsNull())
            {
                control.Includes = OpenModeFundHelper.AllSzFundDirections;
                return false;
            }
            // AsyncInit starts the FjInvestFundInfo cache and WaitForInit waits on it. The status
            // check afterwards also accepts Initing, not just Inited.
            GContext.Get<IClientCacheReader>().FjInvestFundInfo.AsyncInit();
            GContext.Get<IClientCacheReader>().FjInvestFundInfo.WaitForInit();
            bool isInitOk = GContext.Get<IClientCacheReader>().FjInvestFundInfo.Status == CacheInitStatus.Inited || GContext.Get<IClientCacheReader>().FjInvestFundInfo.Status == CacheInitStatus.Initing;
            if (!isInitOk)
            {
                // If the cache is not usable, the full Sz list is offered because the fund's role
                // cannot be determined.
                control.Includes = OpenModeFundHelper.AllSzFundDirections;
                return true;
            }
            // This cache's GetPK takes the market before the code, the reverse of Stock.GetPK
            // above.
            IFjInvestFundInfoCache cacheEntity = GContext.Get<IClientCacheReader>().FjInvestFundInfo.GetPK(marketNo, stockCode);
            // With no FjInvestFundInfo row the code is treated as an ordinary fund and gets the
            // normal list.
            if (cacheEntity == null || cacheEntity.IsNull())
            {
                control.Includes = OpenModeFundHelper.NormalSzFundDirections;
                return true;
            }
            // A row whose MotherReportCode and MarketNo equal the requested code and market marks
            // the mother fund, whose list is pruned by SplitStatus. Any other row found for the
            // code is treated as a child.
            if (cacheEntity.MotherReportCode == stockCode && cacheEntity.MarketNo == marketNo)
            {
                control.Includes = DeleteSzMotherFundDirectionsByBusinessStatus(OpenModeFundHelper.MotherSzFjFundDirections, marketNo, stockCode);
                return true;
            }
            control.Includes = OpenModeFundHelper.ChildSzFjFundDirections;
            return true;
        }

        /// <summary>
        /// Config sh 519 fund.
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        private static bool ConfigSh519Fund(ComboEntrustDirection control)
        {
            // The dictionary is indexed with the same prefix constant used in the prefix test, so
            // the lookup depends on that key being present in NormalOpenModeFundDic.
            control.Includes = OpenModeFundHelper.NormalOpenModeFundDic[OpenModeFundHelper.NormalOpenModeFundSH519];
            return true;
        }

        /// <summary>
        /// Config sh 521 fund.
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        private static bool ConfigSh521Fund(ComboEntrustDirection control)
        {
            control.Includes = OpenModeFundHelper.NormalOpenModeFundDic[OpenModeFundHelper.NormalOpenModeFundSH521];
            return true;
        }

        private static bool ConfigLofFundDirections(int marketNo, string stockCode, ComboEntrustDirection control)
        {
            IStockCache stock = GContext.Get<IClientCacheReader>().Stock.GetPK(stockCode, marketNo);
            // Unlike the Sz path, a missing stock returns false without assigning any directions.
            if (stock == null || stock.IsNull()) return false;
            GContext.Get<IClientCacheReader>().LofFundParam.AsyncInit();
            GContext.Get<IClientCacheReader>().LofFundParam.WaitForInit();
            bool isLofCacheInitOk = GContext.Get<IClientCacheReader>().LofFundParam.Status == CacheInitStatus.Inited ||
                                    GContext.Get<IClientCacheReader>().LofFundParam.Status == CacheInitStatus.Initing;
            // If the LofFundParam cache is not usable, the full LOF list is offered.
            if (!isLofCacheInitOk)
            {
                control.Includes = OpenModeFundHelper.AllShLofFundDirections;
                return true;
            }

            // A code that appears as SubFundCode1 or SubFundCode2 of any LOF parameter row, with
            // the matching market, gets the child list. This test runs before the fund's own row
            // is read, so child status wins even if the code also has its own row.
            ILofFundParamCache lof1 = GContext.Get<IClientCacheReader>().LofFundParam
                .Find(o => o.SubFundCode1 == stockCode && o.SubFundMarketNo1 == marketNo);
            ILofFundParamCache lof2 = GContext.Get<IClientCacheReader>().LofFundParam
                .Find(o => o.SubFundCode2 == stockCode && o.SubFundMarketNo2 == marketNo);
            if ((lof1 != null && !lof1.IsNull()) || (lof2 != null && !lof2.IsNull()))
            {
                control.Includes = OpenModeFundHelper.ChildShLofFundDirections;
                return true;
            }
            var cacheEntity = GContext.Get<IClientCacheReader>().LofFundParam.GetPK(marketNo, stockCode);
            // With no row of its own the method returns false and leaves Includes unchanged.
            if (cacheEntity == null || cacheEntity.IsNull()) return false;
            // An ordinary fund gets the normal list, while mother and split types share the Fj
            // list; both lists are pruned by BusinessStatus. Any other LofFundType gets the full
            // list, unpruned.
            if (cacheEntity.LofFundType == (int)LofFundType.普通基金)
            {
                control.Includes = DeleteLofFundDirectionsByBusinessStatus(OpenModeFundHelper.NormalShLofFundDirections, marketNo, stockCode);
                return true;
            }
            if (cacheEntity.LofFundType == (int)LofFundType.分级基金主基金 ||
                cacheEntity.LofFundType == (int)LofFundType.分拆基金)
            {
                control.Includes = DeleteLofFundDirectionsByBusinessStatus(OpenModeFundHelper.FjShLofFundDirections, marketNo, stockCode);
                return true;
            }
            control.Includes = OpenModeFundHelper.AllShLofFundDirections;
            return true;
        }

        private static string DeleteLofFundDirectionsByBusinessStatus(string directions, int marketNo, string reportCode)
        {
            // When the helper flag is off, the list is returned unchanged, and a blank list
            // becomes string.Empty. A cache that is not ready, a missing row, or a BusinessStatus
            // that is blank or shorter than six characters also returns the input unchanged.
            // Pruning therefore happens only when all of this data is present.
            if (!OpenModeFundHelper.NeedJudgeBusinessStatus) return directions;
            if (string.IsNullOrWhiteSpace(directions)) return string.Empty;
            GContext.Get<IClientCacheReader>().LofFundParam.AsyncInit();
            GContext.Get<IClientCacheReader>().LofFundParam.WaitForInit();
            bool isLofCacheInitOk = GContext.Get<IClientCacheReader>().LofFundParam.Status == CacheInitStatus.Inited ||
                                    GContext.Get<IClientCacheReader>().LofFundParam.Status == CacheInitStatus.Initing;
            if (!isLofCacheInitOk) return directions;
            var cacheProduct = GContext.Get<IClientCacheReader>().LofFundParam.GetPK(marketNo, reportCode);
            if (cacheProduct == null || cacheProduct.IsNull()) return directions;
            if (string.IsNullOrWhiteSpace(cacheProduct.BusinessStatus)) return directions;
            if (cacheProduct.BusinessStatus.Length < 6) return directions;
            List<string> directionCodeArray = directions.ToListOfString(',');
            // BusinessStatus is read as positional flags. The characters at indexes 1 to 5 are
            // checked, each '0' removes one direction code, and index 0 is never read. Example:
            // status "110111" with directions "13,53,54" has '0' at index 2, so 53 is removed and
            // the result is "13,54". List.Remove drops only the first match and ignores codes that
            // are not present.
            if (cacheProduct.BusinessStatus.Substring(1, 1) == "0") //过户
                directionCodeArray.Remove(13.ToString());
            if (cacheProduct.BusinessStatus.Substring(2, 1) == "0") //合并
                directionCodeArray.Remove(53.ToString());
            if (cacheProduct.BusinessStatus.Substring(3, 1) == "0") //分拆
                directionCodeArray.Remove(54.ToString());
            if (cacheProduct.BusinessStatus.Substring(4, 1) == "0") //分拆合并
                directionCodeArray.Remove(50.ToString());
            if (cacheProduct.BusinessStatus.Substring(5, 1) == "0") //分拆异动
                directionCodeArray.Remove(51.ToString());
            // The remaining codes are rejoined with commas in their original order, the same
            // output string.Join(",", list) would give.
            if (directionCodeArray.Count == 0) return string.Empty;
            string result = string.Empty;
            for (int i = 0; i < directionCodeArray.Count; i++)
            {
                result += directionCodeArray[i];
                if (i != directionCodeArray.Count - 1)
                {
                    result += ",";
                }
            }
            return result;
        }

        private static string DeleteSzMotherFundDirectionsByBusinessStatus(string directions, int marketNo, string reportCode)
        {
            // Same guard sequence as the LOF helper, but driven by NeedJudgeSzMotherFundStatus and
            // the FjInvestFundInfo cache. The isLofCacheInitOk variable here reflects that cache's
            // status.
            if (!OpenModeFundHelper.NeedJudgeSzMotherFundStatus) return directions;
            if (string.IsNullOrWhiteSpace(directions)) return string.Empty;
            GContext.Get<IClientCacheReader>().FjInvestFundInfo.AsyncInit();
            GContext.Get<IClientCacheReader>().FjInvestFundInfo.WaitForInit();
            bool isLofCacheInitOk = GContext.Get<IClientCacheReader>().FjInvestFundInfo.Status == CacheInitStatus.Inited ||
                                    GContext.Get<IClientCacheReader>().FjInvestFundInfo.Status == CacheInitStatus.Initing;
            if (!isLofCacheInitOk) return directions;
            var cacheProduct = GContext.Get<IClientCacheReader>().FjInvestFundInfo.GetPK(marketNo, reportCode);
            if (cacheProduct == null || cacheProduct.IsNull()) return directions;
            // A SplitStatus equal to numeric zero returns early, whereas the switch below tests
            // character values. '1' removes 51, '2' removes 50, and '3' removes both. '0' or any
            // other value removes nothing. Example: '3' with "50,51,52" gives "52".
            if (cacheProduct.SplitStatus == 0) return directions;
            List<string> directionCodeArray = directions.ToListOfString(',');
            switch (cacheProduct.SplitStatus)
            {
                case '1':
                    directionCodeArray.Remove(51.ToString());
                    break;
                case '2':
                    directionCodeArray.Remove(50.ToString());
                    break;
                case '3':
                    directionCodeArray.Remove(50.ToString());
                    directionCodeArray.Remove(51.ToString());
                    break;
                case '0':
                    break;
            }
            // An empty remainder becomes string.Empty; otherwise the codes are rejoined with
            // commas in order.
            if (directionCodeArray.Count == 0) return string.Empty;
            string result = string.Empty;
            for (int i = 0; i < directionCodeArray.Count; i++)
            {
                result += directionCodeArray[i];
                if (i != directionCodeArray.Count - 1)
                {
                    result += ",";
                }
            }
            return result;
        }

        /// <summary>
        /// Gets the open fund min amount.
        /// </summary>
        /// <param name="stockType">Type of the stock.</param>
        /// <param name="direction">The direction.</param>
        /// <param name="marketNo">The market no.</param>
        /// <param name="stockCode1stMarket">The stock code1st market.</param>
        /// <param name="minAmount">The min amount.</param>
        /// <returns></returns>
        public static bool GetOpenFundMinAmount(int stockType, int direction, int marketNo, string stockCode1stMarket,
            out int minAmount)
        {
            // minAmount is preset to 1, so every false return still yields a defined value. Only
            // the listed types reach the ETF lookup, and type 11 is not among them.
            minAmount = 1;
            switch (stockType)
            {
                case 55:
                case 57:
                case 58:
                case 77:
                case 82:
                case 83:
                case 84:
                    return GetDirect26or27EtfMinAmountFromEtfCache(direction, marketNo, stockCode1stMarket, out minAmount);
                default:
                    return false;
            }
        }

        private static bool GetDirect26or27EtfMinAmountFromEtfCache(int direction, int marketNo, string stockCode1stMarket,
            out int minAmount)
        {
            minAmount = 1;
            // Only directions 26 and 27 are looked up; any other direction returns false with
            // minAmount left at 1.
            switch (direction)
            {
                case 26:
                case 27:
                    GContext.Get<IClientCacheReader>().EtfBaseInfo.AsyncInit();
                    GContext.Get<IClientCacheReader>().EtfBaseInfo.WaitForInit();
                    bool isInitOk = GContext.Get<IClientCacheReader>().EtfBaseInfo.Status == CacheInitStatus.Inited ||
                                    GContext.Get<IClientCacheReader>().EtfBaseInfo.Status == CacheInitStatus.Initing;
                    if (!isInitOk) return false;

                    // Get1 finds the EtfBaseInfo entry for the given code and market. That entry's
                    // ReportCode, not the input code, keys the EtfBaseInfoQuery lookup.
                    var cacheEntity = GContext.Get<IClientCacheReader>().EtfBaseInfo.Get1(stockCode1stMarket, marketNo);
                    if (cacheEntity == null || cacheEntity.IsNull())
                    {
                        return false;
                    }

                    var etfInfo =
                        GContext.Get<IClientCacheReader>().EtfBaseInfoQuery.GetPK(marketNo, cacheEntity.ReportCode);
                    // A missing query row returns false like the other lookups.
                    if (etfInfo == null || etfInfo.IsNull())
                    {
                        return false;
                    }
                    // EtfReportUnit becomes the minimum amount, and it is assigned only after both
                    // lookups succeed.
                    minAmount = etfInfo.EtfReportUnit;
                    return true;
                default:
                    return false;
            }
        }
    }
}

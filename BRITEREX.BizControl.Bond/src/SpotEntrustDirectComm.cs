/*
 * Sorts an entrust direction code, passed as a decimal string, into order families. It does this
 * by comparing the code with the integer value of ECommon.EntrustDirection members rendered
 * through ToString. Two further checks pair a board test from CommFunc with
 * ECommon.PriceType.Afterprice, and getIsBid maps a numeric direction to 0, 1 or -1. Every method
 * is static, stateless and independent, so callers may test them in any order. A direction that
 * matches none of a predicate's members makes it return false.
 */
using BRITEREX.BaseControlWF;
using BRITEREX.ConstDefine;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.EquityCommon;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;

namespace BRITEREX.BizControl.Bond
{
    public class SpotEntrustDirectComm
    {
        public static bool EntrustDirectIsEquityBuySell(string entrustDirection)
        {
            // Matching is exact ordinal string equality, so "01" or " 1" would not match a member
            // whose value is 1. A null direction simply returns false.
            if (entrustDirection == ((int)(ECommon.EntrustDirection.Buy)).ToString()
               || entrustDirection == ((int)(ECommon.EntrustDirection.Sell)).ToString())
                return true;
            else
                return false;
        }

        public static bool EntrustDirectIsBondBuySell(string entrustDirection)
        {
            if (entrustDirection == ((int)(ECommon.EntrustDirection.BondBuy)).ToString()
               || entrustDirection == ((int)(ECommon.EntrustDirection.BondSell)).ToString())
                return true;
            else
                return false;
        }

        //沪市质押式回购现金管理功能（电子合同类）
        public static bool EntrustDirectIsVote(string entrustDirection)
        {
            if (entrustDirection == ((int)(ECommon.EntrustDirection.vote)).ToString())
                return true;
            else
                return false;
        }
      

        public static bool EntrustDirectIsRepo(string entrustDirection)
        {
            // Four members are accepted as repo directions here, so adding a member to that family
            // means adding another comparison.
            if (entrustDirection == ((int)(ECommon.EntrustDirection.DaiSh)).ToString()
               || entrustDirection == ((int)(ECommon.EntrustDirection.BingTuiSH)).ToString()
               || entrustDirection == ((int)(ECommon.EntrustDirection.ReTui)).ToString()
               || entrustDirection == ((int)(ECommon.EntrustDirection.ReShou)).ToString())
                return true;
            else
                return false;
        }

        public static bool EntrustDirectIsIssue(string entrustDirection)
        {
            // Four members count as issue directions here, including Righte_SG and JhgWT, which a
            // caller testing only ZqSG and ZqSs would miss.
            if (entrustDirection == ((int)(ECommon.EntrustDirection.ZqSG)).ToString()
               || entrustDirection == ((int)(ECommon.EntrustDirection.ZqSs)).ToString()
               || entrustDirection == ((int)(ECommon.EntrustDirection.Righte_SG)).ToString()
               || entrustDirection == ((int)(ECommon.EntrustDirection.JhgWT)).ToString())
                return true;
            else
                return false;
        }

        public static bool EntrustDirectIsDebtToEquity(string entrustDirection)
        {
            if (entrustDirection == ((int)(ECommon.EntrustDirection.Postbond2Stock)).ToString())
                return true;
            else
                return false;
        }

        public static bool EntrustDirectIsFundPurchaseRedemption(string entrustDirection, string stockType)
        {
            if (entrustDirection == ((int)(ECommon.EntrustDirection.FundPurchase)).ToString()
                || entrustDirection == ((int)(ECommon.EntrustDirection.FundRedemption)).ToString())
                return true;
            else
                return false;
        } 
        
        // 基金分拆
        public static bool EntrustDirectIsFundSplitMerge(string entrustDirection)
        {
            if (entrustDirection == ((int)(ECommon.EntrustDirection.FundSplit)).ToString()
                || entrustDirection == ((int)(ECommon.EntrustDirection.FundMerge)).ToString())
                return true;
            else
                return false;
        }

        public static bool EntrustDirectIsETFPurchaseRedemption(string entrustDirection, string stockType)
        {
            if (entrustDirection == ((int)(ECommon.EntrustDirection.EtfApplyShares)).ToString()
              || entrustDirection == ((int)(ECommon.EntrustDirection.EtfApplyToRansoms)).ToString())
                return true;
            else
                return false;   
        }

        public static bool EntrustPriceTypeIsAfterSH(string stockCode, int marketNo, char priceType)
        {
            // Returns false for any price type when isKcbStock rejects the code. Both conditions
            // must hold, so an Afterprice order on a code that isKcbStock rejects does not count.
            bool isKcbStock = CommFunc.isKcbStock(stockCode, marketNo);       
            return isKcbStock && priceType == ECommon.PriceType.Afterprice;
            
        }

        public static bool EntrustPriceTypeIsAfterSZ(string stockCode, int marketNo, char priceType)
        {
            // Follows the same rule as the check above, but uses isCYBStock as the board test.
            bool isCYBStock = CommFunc.isCYBStock(stockCode, marketNo);
            return isCYBStock && priceType == ECommon.PriceType.Afterprice;
        }

        
        public static bool EntrustDirectIsPeracceptoffers(string entrustDirection)
        {
            // True only for PeraccepBuy or Offers. Every other direction, including null, falls
            // through to false.
            if(entrustDirection == ((int)(ECommon.EntrustDirection.PeraccepBuy)).ToString()
                || entrustDirection == ((int)(ECommon.EntrustDirection.Offers)).ToString())
            {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Takes the direction as an int, unlike the string predicates above, so a string code must
        /// be parsed before calling. Buy, BondBuy, ReTui and the bare values 32 and 35 give 0.
        /// Sell, BondSell, ReShou, 33 and 34 give 1.
        /// </summary>
        public static int getIsBid(int direct)
        {
            switch(direct)
            {
                case (int)ECommon.EntrustDirection.Buy:
                case (int)ECommon.EntrustDirection.BondBuy:
                case (int)ECommon.EntrustDirection.ReTui:
                case 32:
                case 35:
                    return 0;
                case (int)ECommon.EntrustDirection.Sell:
                case (int)ECommon.EntrustDirection.BondSell:
                case (int)ECommon.EntrustDirection.ReShou:
                case 33:
                case 34:
                    return 1;
                default:
                    // Any direction not listed above yields -1, so callers need a path for a
                    // direction that belongs to neither group.
                    return -1;
            }
        }

    }
}

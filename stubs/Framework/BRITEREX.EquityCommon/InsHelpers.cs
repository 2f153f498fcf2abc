// Stand-in for the instruction and position helpers of the client's equity library BRITEREX.EquityCommon (the
// real client library is not available): business lookups, price and amount conversions, position arithmetic,
// computed from the security, quote and system-parameter rows of the cache stand-in.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.GlobalContext;

namespace BRITEREX.EquityCommon
{
    /// <summary>指令公共函数</summary>
    public static class InsComm
    {
        public static bool DoubleEqualZero(double value) { return NumberHelper.DoubleEqualZero(value); }

        /// <summary>业务日期 yyyyMMdd（会话的上交所业务日期）</summary>
        public static int GetBusinessDate()
        {
            var session = GContext.Get<IAppSession>();
            return session.BizDate.ShBizDate;
        }

        /// <summary>空值显示为给定文字</summary>
        public static string GetDisplayText(string value, string nullText)
        {
            return string.IsNullOrEmpty(value) ? nullText : value;
        }

        /// <summary>数量取整为长整数</summary>
        public static long ConvertNumber(double value, RoundMode mode)
        {
            return (long)NumberHelper.RoundValue(value, 0, mode);
        }

        /// <summary>指令价格数值：回购按利率（不变），其余按证券类别的小数位取整</summary>
        public static double ConvertInsPrices(int marketNo, int stockType, int direction, double price, bool keep = false)
        {
            int digits = CommFunc.BondTypes.Contains(stockType) ? 3 : 2;
            return keep ? price : Math.Round(price, digits, MidpointRounding.AwayFromZero);
        }

        /// <summary>指令价格文字：0 为市价，其余按小数位显示（回购加 %）</summary>
        public static string ConvertInsPrice(int marketNo, int stockType, int direction, double price, bool keep = false, int digits = 0)
        {
            if (DoubleEqualZero(price)) return "市价";
            if (digits <= 0) digits = CommFunc.BondTypes.Contains(stockType) ? 3 : 2;
            string text = ConvertInsPrices(marketNo, stockType, direction, price, keep).ToString("F" + digits);
            return CommFunc.RepoTypes.Contains(stockType) ? text + "%" : text;
        }

        /// <summary>实际价格：不限价业务价格为 0 时，买取涨停价、卖取跌停价（行情服务）</summary>
        public static double GetRealPrice(double price, InsBusinessEntity business, string stockCode, int marketNo, int direction, bool useQuote = false, BondCacheType cacheType = BondCacheType.Query)
        {
            if (!DoubleEqualZero(price) || business == null || !business.SupportUnlimitedPrice) return price;
            var service = GContext.Get<BRITEREX.QuotationService.IQuotationService>();
            var quote = service.GetSnapShot(stockCode, marketNo);
            if (quote == null || quote.IsNull()) return price;
            return CommFunc.IsBuyDirection(direction) ? quote.UplimitedPrice : quote.DownlimitedPrice;
        }

        /// <summary>风控提示：有禁止类规则时提示并返回 false；有警告时请用户确认</summary>
        public static bool GoOnOrder(IWin32Window owner, List<RuleInfo> rules)
        {
            if (rules == null || rules.Count == 0) return true;
            string text = string.Join(Environment.NewLine, rules.Select(r => r.ToString()));
            if (rules.Any(r => r.WarnOperation == RuleInfo.WarnForbid))
            {
                OMsgBoxUtility.ShowWarning(owner, "风控检查未通过：" + Environment.NewLine + text);
                return false;
            }
            return OMsgBoxUtility.ShowConfirmYesNo(owner, "风控警告：" + Environment.NewLine + text + Environment.NewLine + "是否继续？", FocusedMessageBoxButton.No);
        }
    }

    /// <summary>风控规则触发信息</summary>
    public class RuleInfo
    {
        /// <summary>禁止（WarnOperation：1 警告、需确认，2 禁止；与交易服务桩、数据 [RiskRule] 相同）</summary>
        public const int WarnForbid = 2;

        public int RuleID { get; set; }
        public int RuleType { get; set; }
        public string RuleSummary { get; set; }
        public string Remark { get; set; }
        public int RiskSerialNo { get; set; }
        /// <summary>触发后的操作：2 禁止（WarnForbid），其余为警告</summary>
        public int WarnOperation { get; set; }
        public string CompareDirection { get; set; }
        public double SetValue { get; set; }
        public double CalcValue { get; set; }
        public int DisplayUnit { get; set; }
        public int FundID { get; set; }
        public int AssetID { get; set; }
        public int CombiID { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public int EntrustDirection { get; set; }
        public double EntrustPrice { get; set; }
        public double EntrustAmount { get; set; }
        public string EntrustAmountUnit { get; set; }
        public string EntrustPriceUnit { get; set; }
        public string EntrustPriceCurrencyNo { get; set; }
        public double Numerator { get; set; }
        public double Denominator { get; set; }
        public int CompanyRuleId { get; set; }
        public int RiskBatchNo { get; set; }
        /// <summary>启用扩展参数（普通买卖方向）</summary>
        public bool EnableExtendParam { get; set; }

        public override string ToString()
        {
            return string.Format("[{0}] {1} 设定值 {2} 计算值 {3} {4}", RuleID, RuleSummary, SetValue, CalcValue, Remark);
        }
    }

    /// <summary>指令业务（单产品指令）</summary>
    public static class SingleInsComm
    {
        public static InsBusinessEntity GetBusiness(int marketNo, int stockType, int direction, string blockType = "")
        {
            return BusinessComm.GetInsBusiness(marketNo, stockType, direction, blockType);
        }
    }

    /// <summary>业务参数</summary>
    public static class BusinessComm
    {
        /// <summary>指令业务：由委托业务规则得出</summary>
        public static InsBusinessEntity GetInsBusiness(int marketNo, int stockType, int direction, string blockType)
        {
            var spot = CommFunc.GetEntrustInfo(marketNo.ToString(), stockType.ToString(), direction.ToString(), blockType);
            bool repo = CommFunc.RepoTypes.Contains(stockType);
            return new InsBusinessEntity
            {
                MinVolume = spot.MinVolume,
                PriceInterval = spot.PriceInterval,
                NumUnit = spot.NumUnit,
                PriceInputCaption = spot.PriceInputCaption,
                ShowPriceInput = spot.ShowPriceInput,
                EnabledInfoMode = Common.ConvertType.ToInt(spot.EnabledInfoMode),
                EnabledInfoModeName = CommFunc.NeedEntrustByBalance(direction) || repo ? "可用金额" : "可用数量",
                SupportUnlimitedPrice = !repo,
                // 债券的金额按全价（净价加应计利息）浮动计算
                BalanceCalcMode = CommFunc.BondTypes.Contains(stockType) && !repo ? BalanceCalcModeEnum.PercentHundred : BalanceCalcModeEnum.Rad,
            };
        }

        /// <summary>委托业务</summary>
        public static SpotEntrustEntity GetTradeBusiness(int marketNo, int stockType, int direction, string blockType)
        {
            return CommFunc.GetEntrustInfo(marketNo.ToString(), stockType.ToString(), direction.ToString(), blockType);
        }
    }

    /// <summary>组合委托业务</summary>
    public static class ComboComm
    {
        public static SpotEntrustEntity GetBusiness(int marketNo, int stockType, int direction, string blockType)
        {
            return BusinessComm.GetTradeBusiness(marketNo, stockType, direction, blockType);
        }
    }

    /// <summary>融资融券委托业务</summary>
    public class RzrqEntrustEntity : SpotEntrustEntity
    {
    }

    /// <summary>融资融券业务</summary>
    public static class RzrqComm
    {
        public static RzrqEntrustEntity GetBusiness(int marketNo, int stockType, int direction, string blockType)
        {
            var spot = CommFunc.GetEntrustInfo(marketNo.ToString(), stockType.ToString(), direction.ToString(), blockType);
            return new RzrqEntrustEntity
            {
                MarketNo = spot.MarketNo, StockType = spot.StockType, EntrustDirection = spot.EntrustDirection,
                MinVolume = spot.MinVolume, PriceInterval = spot.PriceInterval, NumUnit = spot.NumUnit,
            };
        }
    }

    /// <summary>证券类别交易参数（缓存的现货证券类别表）</summary>
    public static class StockTypeComm
    {
        /// <summary>证券类别的交易规则（小数位、价格单位），由证券类别得出</summary>
        public static BRITEREX.Cache.EquityCache.ISpotTradeStockTypeCache GetBusiness(int marketNo, int stockType)
        {
            var rule = CommFunc.GetSpotTradeStockTypeRule(marketNo.ToString(), stockType.ToString());
            return new StockTypeRule { QuotationFormat = rule.QuotationFormat, PriceUnit = rule.PriceUnit };
        }

        private class StockTypeRule : CacheRow, BRITEREX.Cache.EquityCache.ISpotTradeStockTypeCache
        {
            /// <summary>价格单位（元 / %）</summary>
            public string PriceUnit { get; set; }
            /// <summary>点击行情时的方向（买入）</summary>
            public int ClickEntrustDirection { get { return EntrustDirection.Buy; } }
            public string QuotationFormat { get; set; }
        }
    }

    /// <summary>持仓计算</summary>
    public static class PositionCalculate
    {
        private static double Div(double a, double b) { return NumberHelper.DoubleEqualZero(b) ? 0 : a / b; }

        /// <summary>最新价：无成交价时取昨收，无行情时为 defaultPrice</summary>
        public static double GetnewPrice(IQuotationCache quotation, double defaultPrice)
        {
            if (quotation == null || quotation.IsNull()) return defaultPrice;
            double price = NumberHelper.DoubleEqualZero(quotation.LastPrice) ? quotation.PreClosePrice : quotation.LastPrice;
            return NumberHelper.DoubleEqualZero(price) ? defaultPrice : price;
        }

        /// <summary>市值：债券按百元面值报价（每张 = 价格），其余为价格乘数量</summary>
        public static double GetPositionValue(string stockCode, int marketNo, double price, double amount, BondCacheType cacheType = BondCacheType.Position)
        {
            return price * amount;
        }

        public static double GetBondPositionValue(int fundId, int marketNo, string stockCode, double cost, double amount, double lastPrice, double preClosePrice, BondCacheType cacheType = BondCacheType.Position)
        {
            double price = NumberHelper.DoubleEqualZero(lastPrice) ? preClosePrice : lastPrice;
            return CommFunc.GetCalculatePrice(CommFunc.GetEntrustInfo(marketNo.ToString(), StockTypeOf(stockCode, marketNo), "1", ""), '0', marketNo, stockCode, price, cacheType) * amount;
        }

        public static double GetStockPositionValue(int fundId, int marketNo, string stockCode, double cost, double amount, double lastPrice, double preClosePrice, BondCacheType cacheType = BondCacheType.Position)
        {
            return (NumberHelper.DoubleEqualZero(lastPrice) ? preClosePrice : lastPrice) * amount;
        }

        private static string StockTypeOf(string stockCode, int marketNo)
        {
            var stock = CommFunc.getStockCache(marketNo, stockCode);
            return stock == null ? "-1" : stock.StockType.ToString();
        }

        public static double GetFloatingProfit(double positionValue, double cost) { return positionValue - cost; }

        public static double GetFloatingProfitRatio(double floatingProfit, double positionValue) { return Div(floatingProfit, positionValue - floatingProfit); }

        public static double GetTotalProfit(double positionValue, double dilutedCost) { return positionValue - dilutedCost; }

        public static double GetTotalProfitRatio(double totalProfit, double cost) { return Div(totalProfit, cost); }

        public static double GetcostPrice(double amount, double cost) { return Div(cost, amount); }

        /// <summary>摊薄成本：成本减已实现收益与利息收益</summary>
        public static double GettBCost(double cost, double realProfit, double interestProfit) { return cost - realProfit - interestProfit; }

        public static double GettBCostPrice(double dilutedCost, double amount) { return Div(dilutedCost, amount); }

        public static double GetAssetPositionRatio(double assetNetValue, double positionValue) { return Div(positionValue, assetNetValue); }

        public static double GetfundnetPositionRatio(double fundNetValue, double positionValue) { return Div(positionValue, fundNetValue); }
    }

    /// <summary>证券风险警示</summary>
    public class RiskWarnMsg
    {
        /// <summary>有风险警示（须用户确认，提示文字为 Message）</summary>
        public bool Success { get; set; }
        public string Message { get; set; } = string.Empty;
        /// <summary>证券状态（'6' '7' 风险警示，'8' '9' 退市整理/停牌）</summary>
        public char RiskWarnStatus { get; set; }
    }

    /// <summary>证券风险警示判断（按证券状态）</summary>
    public static class CommonRiskWarnMsg
    {
        private static RiskWarnMsg Make(char stockStatus, int direction, bool buyOnly)
        {
            var msg = new RiskWarnMsg { RiskWarnStatus = stockStatus };
            bool warn = stockStatus == '6' || stockStatus == '7' || stockStatus == '8' || stockStatus == '9';
            if (warn && (!buyOnly || CommFunc.IsBuyDirection(direction)))
            {
                msg.Success = true;
                msg.Message = stockStatus == '8' || stockStatus == '9' ? "该证券处于退市整理或停牌状态，是否继续？" : "该证券为风险警示证券，是否继续？";
            }
            return msg;
        }

        public static RiskWarnMsg GetQuotationStatus(char stockStatus, int marketNo, int stockType, char boardType) { return Make(stockStatus, 0, false); }

        public static RiskWarnMsg GetRiskWarnMsg(char stockStatus, int marketNo, int stockType, char boardType, int direction) { return Make(stockStatus, direction, true); }

        public static RiskWarnMsg GetTradeRiskWarnPriceType(char stockStatus, int marketNo, int stockType, char boardType, int direction) { return Make(stockStatus, direction, true); }

        public static RiskWarnMsg GetInsRiskWarnPriceType(char stockStatus, int marketNo, int stockType, char boardType, int direction) { return Make(stockStatus, direction, true); }
    }

    /// <summary>词语转换（资源文字原样返回）</summary>
    public static class CommonTranslate
    {
        public static string GetWord(string word) { return word ?? string.Empty; }
    }

    /// <summary>港股价位表</summary>
    public static class HKTIntervalsHelper
    {
        private static readonly double[][] Table =
        {
            new[] { 0.25, 0.001 }, new[] { 0.5, 0.005 }, new[] { 10, 0.01 }, new[] { 20, 0.02 }, new[] { 100, 0.05 },
            new[] { 200, 0.1 }, new[] { 500, 0.2 }, new[] { 1000, 0.5 }, new[] { 2000, 1.0 }, new[] { 5000, 2.0 }, new[] { double.MaxValue, 5.0 },
        };

        /// <summary>价格所在区间的最小价位</summary>
        public static decimal GetHongKongPriceInterval(double price, string stockCode, int marketNo)
        {
            foreach (var row in Table) if (price < row[0] || row[0] == double.MaxValue) return (decimal)row[1];
            return 0.01m;
        }

        /// <summary>上一个或下一个价位</summary>
        public static double GetHongKongNextPrice(double price, bool up, int stockType, int marketNo)
        {
            double tick = (double)GetHongKongPriceInterval(up ? price : Math.Max(price - 1e-9, 0), null, marketNo);
            return Math.Round(up ? price + tick : price - tick, 3);
        }
    }

    /// <summary>行情涨跌颜色</summary>
    public static class BizControlColorHelper
    {
        public static BtnForeColorEnum GetQuoteForeColorStyle(double price, double preClosePrice, bool isWhite)
        {
            if (NumberHelper.DoubleEqualZero(price) || NumberHelper.DoubleEqualZero(price - preClosePrice)) return BtnForeColorEnum.Equi;
            return price > preClosePrice ? BtnForeColorEnum.Buy : BtnForeColorEnum.Green;
        }

        public static LblForeColorEnum GetQuoteColor(double price, double preClosePrice, bool isWhite)
        {
            if (NumberHelper.DoubleEqualZero(price) || NumberHelper.DoubleEqualZero(price - preClosePrice)) return LblForeColorEnum.Default;
            return price > preClosePrice ? LblForeColorEnum.RedForeColor : LblForeColorEnum.Green;
        }

        public static LblForeColorEnum GetQuoteColorZero(double price, bool isWhite)
        {
            return GetQuoteColor(price, 0, isWhite);
        }
    }

    /// <summary>五档价格扩展</summary>
    public static class H5Extend
    {
        /// <summary>按价位（'1'~'5' 本方档，'6'~'A' 对手档，'0' 最新价）取价并加减 increase 个最小价位</summary>
        public static double GetH5PriceNew(IQuotationCache quotation, int direction, char pricePlace, bool fallback, double increase, bool hk)
        {
            double price;
            if (pricePlace >= '1' && pricePlace <= '5') price = CommFunc.GetH5Price(quotation, direction, pricePlace - '0', fallback);
            else if (pricePlace >= '6' && pricePlace <= '9') price = CommFunc.GetH5OppPlate(quotation, direction, pricePlace - '5', fallback);
            else if (pricePlace == 'A') price = CommFunc.GetH5OppPlate(quotation, direction, 5, fallback);
            else price = CommFunc.GetH5Price(quotation, direction, 0, fallback);
            if (NumberHelper.DoubleEqualZero(price)) return 0;
            double tick = hk ? (double)HKTIntervalsHelper.GetHongKongPriceInterval(price, null, 0) : 0.01;
            return CommFunc.IsBuyDirection(direction) ? price + increase * tick : price - increase * tick;
        }
    }

    /// <summary>五档委托预计算（缓存的行情取数随读随算，无需预计算）</summary>
    public static class EquityCacheHelper
    {
        public static void PreCalcFiveEntrust() { }
    }

    /// <summary>数据工具</summary>
    public static class DataHelper
    {
        /// <summary>证券名称（证券表）</summary>
        public static string GetStockName(int marketNo, string reportCode)
        {
            var stock = CommFunc.getStockCache(marketNo, reportCode);
            return stock == null ? string.Empty : stock.StockName;
        }

        /// <summary>盘口数量显示：万、亿为单位</summary>
        public static string DisplayPankouNumber(decimal value)
        {
            if (Math.Abs(value) >= 100000000m) return (value / 100000000m).ToString("0.##") + "亿";
            if (Math.Abs(value) >= 100000m) return (value / 10000m).ToString("0.##") + "万";
            return value.ToString("0");
        }

        /// <summary>指令的审批流程号：指令审批记录（InsApproveResult，不分修改次数）中最后一步所属的流程，无审批记录时为 0</summary>
        public static int getWfInstanceIdService(int insId, int modifyId)
        {
            var steps = GContext.Get<BRITEREX.Cache.IClientCacheReader>().InsApproveResult.FindAll(r => r.InsId == insId);
            return steps.Count == 0 ? 0 : steps.OrderBy(r => r.SerialNo).Last().WfInstanceId;
        }
    }

    /// <summary>公共系统参数</summary>
    public static class PubSysParamHelper
    {
        public static bool FixedElectricityEnabled { get { return CommFunc.SysParamOn(310201); } }
        public static bool InsModifyOtherEnable { get { return CommFunc.SysParamOn(310202); } }
        public static bool InsPriorityEnabled { get { return CommFunc.SysParamOn(310203); } }
        public static bool InsUseTopDownPrice { get { return CommFunc.SysParamOn(310204); } }
        public static bool entrustUseTopDownPrice { get { return CommFunc.SysParamOn(310205); } }
        public static bool IsEnableDaysOfInst { get { return CommFunc.SysParamOn(310206); } }
        /// <summary>指令不可成交给自己（缺省 0 可以）</summary>
        public static bool IsNoTradeBySelf { get { return CommFunc.SysParamOn(310207); } }
        public static bool IsSetTrader { get { return CommFunc.SysParamOn(310208); } }
    }

    /// <summary>客户端备注</summary>
    public static class WupingHelper
    {
        /// <summary>第三方备注：本机名</summary>
        public static string 杨浦() { return Environment.MachineName; }
    }
}

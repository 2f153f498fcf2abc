// Stand-in for the text tables and column-name constants of the client's equity library BRITEREX.EquityCommon
// (the real client library is not available): each member is a short plain text written from its name and its
// callers, not an original text.
namespace BRITEREX.EquityCommon
{
    /// <summary>权益公共资源文字</summary>
    public static class EquityCommRes
    {
        public const string eq000013 = "元";
        public const string eq000014 = "股";
        public const string eq000400 = "1";      // 指令目标方式（字典 300000）：数量
        public const string eq001276 = "万元";   // 指令板的数量单位万元（另一单位为"张/手"），1 万元 = 100 张
        public const string eq001338 = "2";      // 指令目标方式：金额
        public const string eq002124 = "人民币";
        public const string eq002299 = "张";
        public const string eq002623 = "新增联系人失败";
        public const string eq002632 = "修改联系人失败";
        public const string eq002643 = "删除联系人失败";
        public const string eq002884 = "查询失败";
        public const string eq002924 = "下达失败";
        public const string EQ000124 = "交易商";
        public const string EQ000262 = "3";      // 指令目标方式：持仓比例
        public const string EQ000268 = "4";      // 指令目标方式：可用资金比例
        public const string EQ000274 = "5";      // 指令目标方式：单元净值比例
        public const string EQ000280 = "6";      // 指令目标方式：产品净值比例
        public const string EQ000400 = "0";      // 一位字符的标志（否），调用方 Convert.ToChar
        public const string EQ002286 = "获取交易主体失败";
        public const string EQ002312 = "获取交易员失败";
        public const string EQ002332 = "1";      // 一位字符的标志（是），调用方 Convert.ToChar
        public const string EQ002344 = "获取交易商失败";
        public const string EQ002358 = "固定收益";
        public const string EQ002370 = "获取交易对手名称失败";
        public const string EQ002384 = "获取交易主体名称失败";
        public const string EQ002398 = "获取债券信息失败";
        public const string EQ002408 = "获取交易员名称失败";
    }

    /// <summary>界面文字</summary>
    public static class Lang
    {
        public const string Bond_Fixedins = "固定偏移";
        public const string Bond_Price = "价格偏移";
        public const string EntrustWin_BiSaleis_Lb_Fall = "跌幅";
        public const string EntrustWin_BiSaleis_Lb_Prce = "限价";
        public const string EntrustWin_Rate_CanelConditionTip = "满足条件时撤单";
    }

    /// <summary>多语言文字</summary>
    public static class I18N
    {
        public static class Common
        {
            public const string Nothing = "--";
            public const string LotsName = "多个";
            public const string Yes = "是";
            public const string No = "否";
        }
    }

    /// <summary>本地化文字</summary>
    public static class StringLocalizationManager
    {
        /// <summary>空值显示</summary>
        public const string Default = "--";
    }

    /// <summary>状态栏消息</summary>
    public static class InsBarMsgService
    {
        public static class Msg
        {
            public const string Msg_Bond_YieldToMaturity2 = "到期收益率";
        }
    }

    /// <summary>字典项</summary>
    public static class Dict
    {
        /// <summary>委托数量单位（指令面板数量框的单位文字）</summary>
        public static class EntrustAmountUnit
        {
            public const string ShareNum = "张/手";
            public const string CashBalance = "万元";
        }
    }

    /// <summary>成交汇总显示</summary>
    public static class csCommonConst
    {
        public const string UNKNOWN = "--";
        public const string MULTI = "多个";
        public const string HAVE_NUM = "有{0}笔";
    }

    /// <summary>委托树列名</summary>
    public static class ColumnName
    {
        public const string ENTRUST_PRICE = "EntrustPrice";
        public const string DEALAVERAGE_PRICE = "DealAvgPrice";
        public const string COL_STATUSIMAGE = "StatusImage";
        public const string TOTAL_REPSTOCK = "TotalRepStock";
        public const string ALIA = "Alia";
        public const string POSI_DIRECT = "PosiDirect";
    }

    /// <summary>菜单号（交易参数）</summary>
    public static class MarketParamWF
    {
        public static class MenuIDValue
        {
            public const int Multipoint = 31, ConvertibleBondIssue = 32, ConvertibleBondPurchaseFundTransfer = 33, GreenShoeOptionIssue = 34, OverAllotmentIssue = 35;
        }
    }

    /// <summary>证券类别（交易参数）</summary>
    public static class CommonParamWF
    {
        public static class StockTypeID
        {
            public const int BondConvertible = 14, BondEP = 15;
        }
    }

    /// <summary>枚举集合</summary>
    public static class Enums
    {
        public static class EntrustDirection
        {
            public const int ED_ReferencePurchase = BRITEREX.EquityCommon.EntrustDirection.ED_ReferencePurchase;
        }
    }

    /// <summary>申购/卖出委托</summary>
    public static class ORDER_TYPE
    {
        public const int PurchaseOrder = EntrustDirection.ZqSG;
        public const int SaleOrder = EntrustDirection.Sell;
    }

    /// <summary>交易场所</summary>
    public static class ePlaceType
    {
        public const int SH = MarketNo.SH, SZ = MarketNo.SZ, HGT = MarketNo.HKSock, HKT = MarketNo.SZHK, New3Board = 9;
    }

    /// <summary>全局参数</summary>
    public static class GlobalParam
    {
        /// <summary>缺省方向（买入）</summary>
        public const int EntrustDirectionInitRow = EntrustDirection.Buy;
    }

    /// <summary>ETF 成分所属类型</summary>
    public static class EtfBaseInfoBelongType
    {
        public const int COMBO_ENTRUST = 2;
    }

    /// <summary>开放式基金方向（逗号分隔的方向代码）</summary>
    public static class OpenModeFundHelper
    {
        // 方向：1 买入、2 卖出、15 申购、16 赎回、13 过户、53 合并、54 分拆、50 分拆合并、51 分拆异动、26/27 ETF 申赎
        private const string Purchase = "15,16";
        public static string All55or58TypeEtfDirections { get { return "26,27"; } }
        public static string AllSh77TypeEtfDirections { get { return "26,27"; } }
        public static string AllSz77TypeEtfDirections { get { return "26,27"; } }
        public static string AllShLofFundDirections { get { return "1,2," + Purchase + ",13,53,54,50,51"; } }
        public static string AllSzFundDirections { get { return "1,2," + Purchase + ",13,53,54,50,51"; } }
        public static string ChildShLofFundDirections { get { return "1,2,53"; } }
        public static string ChildSzFjFundDirections { get { return "1,2,53"; } }
        public static string FjShLofFundDirections { get { return "1,2," + Purchase + ",13,54,50,51"; } }
        public static string MotherSzFjFundDirections { get { return Purchase + ",13,54,50,51"; } }
        public static string NormalShLofFundDirections { get { return "1,2," + Purchase + ",13"; } }
        public static string NormalSzFundDirections { get { return "1,2," + Purchase + ",13"; } }
        /// <summary>上海普通开放式基金代码前缀 519</summary>
        public static string NormalOpenModeFundSH519 { get { return "519"; } }
        /// <summary>上海普通开放式基金代码前缀 521</summary>
        public static string NormalOpenModeFundSH521 { get { return "521"; } }
        /// <summary>按代码前缀的普通开放式基金方向</summary>
        public static System.Collections.Generic.Dictionary<string, string> NormalOpenModeFundDic
        {
            get { return new System.Collections.Generic.Dictionary<string, string> { { "519", Purchase }, { "521", Purchase + ",13" } }; }
        }
        /// <summary>需按基金业务状态过滤方向</summary>
        public static bool NeedJudgeBusinessStatus { get { return true; } }
        public static bool NeedJudgeSzMotherFundStatus { get { return true; } }
    }
}

namespace BRITEREX.ExBusiness.Common
{
    /// <summary>持仓表列名（持仓表格行的字段名：证券代码列为 StockCode，单元列为 AssetNo）</summary>
    public static class SpotPositionCacheColumn
    {
        public const string ReportCode = "StockCode", MarketNo = "MarketNo", AssetId = "AssetNo", CombiId = "CombiId";
        public const string CurrentAmount = "CurrentAmount", AvailableAmount = "AvailableAmount", HistoryPosition = "HistoryPosition";
        public const string BuyEntrustAmount = "BuyEntrustAmount", SellEntrustAmount = "SellEntrustAmount", BuyEntrustPrice = "BuyEntrustPrice";
        public const string AveragePrice = "AveragePrice", MarketPrice = "MarketPrice", LastPrice = "LastPrice", FloatProfit = "FloatProfit";
    }
}

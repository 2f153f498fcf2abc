// Stand-in for the enums and constants of the client's equity library BRITEREX.EquityCommon (the real client
// library is not available): the members the callers name, with the stand-in's own values (codes compared with
// the stand-in data are int/char constants; names shown or passed as types are enums).
namespace BRITEREX.EquityCommon
{
    public static class ApplicationStrings
    {
        public const string COMMA = ",";
    }

    /// <summary>自动价格方式</summary>
    public static class AutoPriceType
    {
        public const int None = 0;
        public const int PriceManagement = 9;
    }

    /// <summary>自动显示价格方式（0 不自动出价、用原价：各调用方都以 0 为无自动价格，AutoPriceType.None 同值）</summary>
    public static class AutoShowPriceMode
    {
        public const int OriginalPrice = 0, FirstNone = OriginalPrice, ZXjj = 2, CenterPriceCDB = 3, SBCWLsjj = 4, NZYSD = 6;
    }

    /// <summary>金额计算方式</summary>
    public static class BalanceCalcModeEnum
    {
        public const string Rad = "1", TenThousand = "2", PercentHundred = "3";
    }

    public static class BizCommon
    {
        public const string DIVIDE_SYMBOL = "-";
    }

    /// <summary>业务项（菜单号）</summary>
    public static class BizItems
    {
        public const string IndexComposition = "7";
    }

    /// <summary>板块</summary>
    public enum BoardBlock
    {
        普通板块 = 0,
        Equity = 普通板块,
        其他 = 1,
        Other = 其他,
        Null = 2,
        NULL = Null,
    }

    /// <summary>债券取数来源</summary>
    public enum BondCacheType
    {
        Position, Query, Merge, KHB, BondQuotation, 债券登记,
    }

    /// <summary>委托价格类型（按 char 代码比较；'A' 与改单框的"最优五档即时成交剩余转限价"一致）</summary>
    public enum PriceTypeEnum
    {
        市价 = '1',
        市价剩余转限价 = 'B',
        市价剩余转限价_五档 = 'A',
    }

    /// <summary>债券价格类型</summary>
    public static class BondPriceType
    {
        public const int TypeNone = 0, TypeYield = 1;
    }

    public static class BondStockStatus
    {
        /// <summary>不可交易</summary>
        public const int DShareStockStatusNotTransaction = 9;
    }

    /// <summary>深圳债券交易方式中的报价方式</summary>
    public static class BondTradeMethod
    {
        public const int Price = 1, BondYield = 2;
    }

    public static class BondType
    {
        /// <summary>普通债券面值</summary>
        public const int BondOrdinary = 100;
    }

    /// <summary>资金变动方向</summary>
    public static class CashChangeDirection
    {
        public const int AddOrDec = 0, Decrease = 2;
    }

    /// <summary>国内限价方式</summary>
    public static class ComDomesticLatePrice
    {
        public const int LimitNone = 0, curset = 1;
    }

    /// <summary>现货价格方</summary>
    public static class ComSpotParamPriceMode
    {
        public const int OwnParty = 1, CounterParty = 2, SpecifyParty = 3;
    }

    public static class CommMemLang
    {
        public const string ShowMemberNull = "--";
    }

    /// <summary>日志标题与公共取值</summary>
    public static class CommNum
    {
        public const string LogPublic_QuotationPanel = "行情面板";
        public const string LogPublic_INT32_Null = "";
        public const string LogMenu_DirectSelectCon_CanduToSell = "方向选择：可卖";
        public const string LogMenu_DirectSelectCon_BestQuota = "方向选择：最优报价";
        public const string Order_OrderType_Null = "";
        /// <summary>全部市场</summary>
        public const string PublicMarket = "";
        public const string PublicNumMarket = "";
    }

    public static class CommonQuote
    {
        public const string client_strategyOffsetNum = "偏移量";
    }

    public static class Const
    {
        public const string Splitter = " ";   // 代码与名称之间（对手方框 RivalCompanySelect、OTradeRivalCompany 按空格拆分）
    }

    public static class Constants
    {
        public const string ALL_DEFAULTVALUE = "-1";
        public const string MIXED = "混合";
        public const string MIXED_SYMBOL = "*";
        public const string NONE_STR = "";
        public const string STR_MINUS = "-";
        public const string TIME_STRIP = ":";
        public const string ZERO = "0";
    }

    public static class CtrlConstants
    {
        public const string PRICE_FORMAT_BY_MARKET_DOT2 = "0.00";
    }

    /// <summary>是否</summary>
    public enum DfdStatusEnum
    {
        No = 0,
        Yes = 1,
    }

    /// <summary>委托属性</summary>
    public enum EntrusPropChar
    {
        [System.ComponentModel.Description("0")] Base = 0,
    }

    public static class EntrustPriceTypeStatus
    {
        public const int None = 0;
    }

    /// <summary>委托类型</summary>
    public enum EntrustType
    {
        M_STRA_OCO,
    }

    public static class EnumBlockType
    {
        public const string 只读 = "R";
    }

    /// <summary>市场号</summary>
    public static class EnumMarketNo
    {
        public const int 债券交易市场 = MarketNo.SH;     // AllEntrustTreePanel.Buttons.cs 以市场 1 比较（.QuoteChangeAndTreeEvents.cs 以名字比较同一条件）
        public const int 港沪交易市场 = MarketNo.HKSock;
        public const int 港港交易市场 = MarketNo.SZHK;
    }

    public static class EquityConstant
    {
        public const string NUMSTRINGFORMAT = "#,##0.00";
    }

    /// <summary>证券类别</summary>
    public static class EquityType
    {
        public const int Bond = StockType.Bond;
        public const int ETF = 20, OpenFund = 21, HKETF = 22, HKSTBANDETF = 23, HKHongKongBondETF = 24;
        public const int Option = 30, OptionPriceRate = 31;
    }

    /// <summary>交易所</summary>
    public static class ExchangeID
    {
        public const int ExchangeIDSH = MarketNo.SH, ExchangeIDSZ = MarketNo.SZ;
    }

    public static class FieldCaption
    {
        public const string CNS_INTEGER_DEFAULT_VALUE = "--";
    }

    /// <summary>金额公式</summary>
    public static class FixedFormula
    {
        public const string Amount_00 = "0", Amount_01 = "1", Amount_02 = "2", Amount_03 = "3", Amount_04 = "4", Amount_05 = "5";
    }

    /// <summary>指令数量单位</summary>
    public static class FixedInsAmountUnitType
    {
        /// <summary>股数</summary>
        public const string GuShu = "股";
    }

    public static class FixedInsGoalType
    {
        public const string GoalType400103 = "400103";
    }

    /// <summary>指令目标方式</summary>
    public static class FunctionGoalType
    {
        public const string InsByNum = "1", InsByAmount = "2", InsByValue = "3";
    }

    /// <summary>基金参数号</summary>
    public static class FundParamEnum
    {
        public const int 基金展业 = 60001;
    }

    public static class GlobalConst
    {
        /// <summary>申报价格类型</summary>
        public const string CnsReportType = "0,1";
    }

    public static class GlobalConstants
    {
        public const string Comma = ",";
        public const string VariousValues = "多个";
    }

    /// <summary>菜单名</summary>
    public static class GolbalSetting
    {
        public const string MENU_BOND_ORDERPAD = "BondOrderPad";
        public const string MENU_EQUITY_ORDERPAD = "EquityOrderPad";
        public const string MENU_HKEQUITY_ORDERPAD = "HKEquityOrderPad";
        public const string MENU_STASH_HKEQUITY_ORDERPAD = "StashHKEquityOrderPad";
        public const string MENU_STOCKSETTLE_ORDERPAD = "StockSettleOrderPad";
        public const string MENU_STOCKARBITRAGE_ORDERPAD = "StockArbitrageOrderPad";
    }

    /// <summary>指令交易目标</summary>
    public static class InsTradeGoalEnum
    {
        /// <summary>按委托数量（与 FunctionGoalType.InsByNum 相同）</summary>
        public const int Entrustamount = 1;
    }

    /// <summary>指令目标类型（字典 300000：1 数量、2 金额；下单板按数量只填数量、按金额只填金额，收益率类目标另有代码）</summary>
    public static class InsGoalType
    {
        public const string ASPIRATIONALITEMS = "1", BURFAST = "2", RATE = "7", YIELD = "8", YIELDONEYEAR = "9", YIELDTWOYEAR = "10";
    }

    /// <summary>LOF 基金类型</summary>
    public static class LofFundType
    {
        public const int 普通基金 = 0, 分级基金主基金 = 1, 分拆基金 = 2;
    }

    public static class MarketConstant
    {
        public const string Scheme_没有方案 = "没有方案";
    }

    /// <summary>市场号</summary>
    public static class MarketNo
    {
        public const int SH = 1, Shanghai = SH;
        public const int SZ = 2, Shenzhen = SZ;
        public const int InterBank = 5;
        public const int HKSock = 6;
        public const int SZHK = 7;
    }

    public static class MarketNOType
    {
        public const int 上海市场 = MarketNo.SH, 深圳市场 = MarketNo.SZ;
    }

    public static class MarketTypeEnum
    {
        public const int 上交所 = MarketNo.SH, 银行间 = MarketNo.InterBank;
    }

    public static class StockMarketType
    {
        public const int 上海 = MarketNo.SH, 深圳 = MarketNo.SZ;
    }

    /// <summary>菜单号</summary>
    public static class MenuIds
    {
        public const string MENU_COMBIENTRUST = "9";
    }

    public static class NodeKeyConstant
    {
        public const string REF_FLOOR = "F_";
    }

    public static class OffsetMode
    {
        public const int GoalPosition = 1;
    }

    /// <summary>场外证券类别</summary>
    public static class OgsStockType
    {
        public const int OgsStockTypePublicCirculationInFunds = 40;
        public const int OgsStockTypeBondTreventaryBonds = 41;
        public const int OgsStockTypeCommonCompanyBondNationalDebtsPapers = 42;
    }

    /// <summary>期权备兑标志对应的文字</summary>
    public static class OptConstants
    {
        public static readonly string[] coverdIndex = { "非备兑", "备兑" };
        public static readonly string[] coverdIndex2 = { "普通", "备兑" };
    }

    /// <summary>私有枚举</summary>
    public static class PrivateEnum
    {
        public enum DIC_OPT_OPTIONCOVEDFLAG
        {
            Covered = 1,
        }
    }

    /// <summary>下单面板文字</summary>
    public static class OrderConsts
    {
        public const string CONSTHeng = "-";
        public const string CONSTLine = "_";
        public const string CONSTPrice = "价格";
        public const string CONSTCharPrice = "P";
        public const string CONSTPriceCaption = "价格:";
        public const string CONSTPriceUnit = "元";
        public const string CONSTZhangUnit = "张";
    }

    /// <summary>委托价格方式</summary>
    public static class OrderType
    {
        public const int OrderWaste = 5, OrderExigency = 6;
    }

    /// <summary>改单界面类型</summary>
    public enum QuoteChangeType
    {
        QuoteChange2,
        债券,
        港股,
    }

    /// <summary>深圳债券交易方式</summary>
    public static class ShenzhenBondTradeMethod
    {
        public const int OrderByTransFer = 1, OrderByBulkMethod = 2;
    }

    /// <summary>现货组合数量单位</summary>
    public static class SpotComboAmountUnit
    {
        public const string Amount = "股";
        public const string 手 = "手";
    }

    public static class StockBoardType
    {
        /// <summary>科创板</summary>
        public const char KC = 'K';
    }

    public static class StockChangeDirection
    {
        public const int Assets = 1, Amount = 2;
    }

    /// <summary>证券类别（与证券表 stock_type 相同）</summary>
    public static class StockType
    {
        public const int Bond = 2;
        public const int BondFund = 3;
        /// <summary>新股名称后缀</summary>
        public const string NewStock = "N";
    }

    public static class StockTypeConst
    {
        public const string GBond = "4", QBond = "5", NHGStock = "6";
        public const string GozOption1 = "1,2";
    }

    /// <summary>证券类别</summary>
    public static class eNumStockType
    {
        public const int 开放基金_9 = 9, 债券逆回购_26 = 26, 开放基金证券_33 = 33;
    }

    public static class StockTypeEnum
    {
        public const int 实物国债 = 4;
    }

    /// <summary>交易显示类型</summary>
    public static class TradeDisplayType
    {
        public const int QuickTrans = 1, IVTransParam = 77;
    }

    /// <summary>交易接口类型（菜单号）</summary>
    public enum TradeInterfaceType : short
    {
        FixOrder = 73,
        AlgoIns = 278,
        AdviseHoldIns = 31006,
    }

    /// <summary>交易主体类型</summary>
    public enum TradePartyType
    {
        MSSFQS,
        JCRQQS,
    }

    public static class TradeTypeEnum
    {
        public const int 实时双边 = 1;
    }

    /// <summary>持仓类型</summary>
    public enum TradeTypes
    {
        None,
        AShares,
    }
}

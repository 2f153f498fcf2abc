// Stand-in for the enums and constants of the client's common library BRITEREX.Common (the real client
// library is not available): the members the callers name, with the stand-in's own values.
namespace BRITEREX.Common
{
    /// <summary>数字显示格式</summary>
    public enum NumberDisplayFormat
    {
        Standard, PositiveOnlyOrZero, Integer, Time, Percent, Original, Custom, MoneyNumber, Double, Price8, Time2,
        Int, Thousands_No, MarketValue, BalanceFormat, SimpleNumber, DateTime, CustomFormat, DateTimeCustomFormat,
        custom, F2, F3, DateTime_Time, Currency_2_Comma, time, ThousandWithThreeDecimal, 价格格式显示, 时间格式显示,
        InLocalVariableName, Thousand, Bond_FundNum, Bond_BalanceRatio, TimePoint, DECIMAL_OTHER, TIME_DOT, General,
        TimeDigit, Normal, PanelInt, PanelDecByMoney2, PanelPriceFiveToTwonine, PanelNo, FormatD, Number, Numberic,
        NumberDefault, FormatC, ValidPercentage3, TwoDecimal,
    }

    /// <summary>取整方式</summary>
    public enum RoundMode
    {
        /// <summary>四舍五入</summary>
        Round, SixFive, Standard, Normal, AutoRound, ROUND_HALF_UP, MidpointRounding_2, AwayFromZero, CeilingToEven,
        /// <summary>不处理</summary>
        None, none,
        /// <summary>截断（向零）</summary>
        Truncate, ToZero, CutOff, ROUND_DOWN, ROUND_OFF,
        /// <summary>向下</summary>
        Floor, Downwards,
        /// <summary>向上</summary>
        Ceiling, ToBigThanBoth,
    }

    /// <summary>金额显示方式</summary>
    public enum MoneyShowStyle
    {
        Normal, Comma, KiloBitStyle, Balance, FormatShow, MillionWithDot, TradingNumber, MoviceInfo, Thousand_Unit,
        NumberWithUnit, OnlyNumber, TenThousand,
    }

    /// <summary>数量取整方式</summary>
    public enum StockNumberMode
    {
        Default, Normal, VOLUME, COUNT, BIGORDER, SELLALLSTOCK, SELL100STOCK, DEFINED, Complement, Section, ByVolume,
        ByQuotaBalance, ByValue, none, onlyFloor, onlyCeil, LastStep, Whole, Actually, Lot, Billion, GyBondNumber,
        Max, Min, Upward, Downward,
    }

    /// <summary>资产类型</summary>
    public static class ASSET_TYPE
    {
        public const string Money = "1";
        public const string Fnd365 = "2";
        public const string RedPacket = "3";
    }

    /// <summary>证券类别（与证券表 stock_type 相同）</summary>
    public static class EnumStockType
    {
        public const int _1_A = 1;
        public const int _27_CDR = 27;
    }

    /// <summary>交易市场代码</summary>
    public static class ConstRepository
    {
        public const string MarketXshg = "1";
        public const string MarketXshe = "2";
        public const string MarketXshfe = "3";
    }

    /// <summary>行情面板控件名</summary>
    public static class ControlNames
    {
        public const string L2 = "L2";
        public const string ControlPricePrefix = "Price";
        public const string ControlNumPrefix = "Num";
        public const string SellL1 = "lblSell1", SellL2 = "lblSell2", SellL3 = "lblSell3", SellL4 = "lblSell4", SellL5 = "lblSell5";
        public const string BuyL1 = "lblBuy1", BuyL2 = "lblBuy2", BuyL3 = "lblBuy3", BuyL4 = "lblBuy4", BuyL5 = "lblBuy5";
        public const string L2BuyL1 = "lblL2Buy1", L2BuyL2 = "lblL2Buy2", L2BuyL3 = "lblL2Buy3", L2BuyL4 = "lblL2Buy4", L2BuyL5 = "lblL2Buy5",
            L2BuyL6 = "lblL2Buy6", L2BuyL7 = "lblL2Buy7", L2BuyL8 = "lblL2Buy8", L2BuyL9 = "lblL2Buy9", L2BuyL10 = "lblL2Buy10";
        public const string L2SellL1 = "lblL2Sell1", L2SellL2 = "lblL2Sell2", L2SellL3 = "lblL2Sell3", L2SellL4 = "lblL2Sell4", L2SellL5 = "lblL2Sell5",
            L2SellL6 = "lblL2Sell6", L2SellL7 = "lblL2Sell7", L2SellL8 = "lblL2Sell8", L2SellL9 = "lblL2Sell9", L2SellL10 = "lblL2Sell10";
    }

    /// <summary>币种</summary>
    public static class CurrencyNo
    {
        public const string CNYuan = "CNY";
    }

    /// <summary>成交申报行情的方向：债券买入、债券卖出（与下单板的债券方向同码，下单板以其方向筛行情）</summary>
    public static class DealDirectType
    {
        public const int BUY = 3;
        public const int SELL = 4;
    }

    /// <summary>异常标题</summary>
    public static class ExceptionCode
    {
        public const string NET_ERROR = "网络错误";
    }

    /// <summary>证券委托方向（转托管）</summary>
    public enum GConstSecurityEntrustDirection
    {
        DirectionC = 81,
        DirectionD = 82,
    }

    /// <summary>指令类型</summary>
    public enum InsType
    {
        BondShcBorrow = 'J',
    }

    /// <summary>市场</summary>
    public enum Market
    {
        SZ = 2,
        InterBank = 5,
    }

    /// <summary>清算速度/市场类别</summary>
    public enum MarketType
    {
        SH = 1, MarketSH = 1, SZ = 2, ITB = 5, DAY = 10, T0 = 11, T1 = 12, T2 = 13, T3 = 14,
    }

    /// <summary>证券状态</summary>
    public enum SecurityState
    {
        Public = '1',
        Interest = '2',
        Redemption = '3',
    }

    /// <summary>代码与名称的分隔符</summary>
    public static class Consts
    {
        public const string TRADER_SEP = "-";
    }

    /// <summary>列名</summary>
    public static class StrKeys
    {
        public const string ColInsBatchSerialNo = "colInsBatchSerialNo";
    }

    /// <summary>菜单号</summary>
    public static class StringID
    {
        /// <summary>全部菜单</summary>
        public const string AllMenuID = "0";
    }

    /// <summary>状态文字</summary>
    public static class WordConst
    {
        public const string dash = "-";
        public const string ApprovalPending = "待审批";
        public const string EntrustConfirmed = "已确认";
        public const string EntrustCheckPending = "待复核";
    }
}

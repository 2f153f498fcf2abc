// Stand-in for the trading-business descriptions of the client's equity library BRITEREX.EquityCommon (the real
// client library is not available): what a market / security type / direction allows (unit, tick, price input,
// shown fields), computed by CommFunc and BusinessComm from the security in the cache stand-in.
namespace BRITEREX.EquityCommon
{
    /// <summary>现货委托业务（按市场、证券类别、方向）</summary>
    public class SpotEntrustEntity
    {
        public int MarketNo { get; set; }
        public int StockType { get; set; }
        public int EntrustDirection { get; set; }
        public int TradePlatform { get; set; }
        /// <summary>最小委托单位</summary>
        public int MinVolume { get; set; } = 100;
        /// <summary>最小价位</summary>
        public double PriceInterval { get; set; } = 0.01;
        /// <summary>数量单位（股/张）</summary>
        public string NumUnit { get; set; } = "股";
        public string PriceInputCaption { get; set; } = "价格";
        /// <summary>可选价格类型（逗号分隔）</summary>
        public string PriceTypeValue { get; set; } = "0";
        /// <summary>市价时取数方式（Uplimit 涨停价/Downlimit 跌停价）</summary>
        public string MarketPriceAmount { get; set; } = string.Empty;
        /// <summary>显示的可用信息（逗号分隔）</summary>
        public string EnabledInfoMode { get; set; } = "1";
        public int AutoShowPriceMode { get; set; }
        /// <summary>金额计算方式（EntrustBalance 申报金额、HandNumber 手数、IncludeInterestBalance 全价…）</summary>
        public string EntrustAmount { get; set; } = string.Empty;
        public bool ShowPriceInput { get; set; } = true;
        public bool ShowAmount { get; set; } = true;
        public bool TradePrice { get; set; } = true;
        public bool SupperStrategy { get; set; }
        public bool SupportCancel { get; set; } = true;
        public bool SupportInsMultiEntrust { get; set; } = true;
        public bool SupportModifyInstradePrice { get; set; } = true;
        /// <summary>支持公平交易检查</summary>
        public bool SupportFairtrade { get; set; }
    }

    /// <summary>现货证券类别规则（行情小数位、价格单位、点击方向）</summary>
    public class SpotStockTypeEntity
    {
        /// <summary>价格小数位格式</summary>
        public string QuotationFormat { get; set; } = "0.00";
        /// <summary>价格单位</summary>
        public string PriceUnit { get; set; } = "元";
        /// <summary>点击行情时的方向（买/卖）</summary>
        public string ClickEntrustDirect { get; set; } = string.Empty;
    }

    /// <summary>指令业务（按市场、证券类别、方向）</summary>
    public class InsBusinessEntity
    {
        public int MinVolume { get; set; } = 100;
        public double PriceInterval { get; set; } = 0.01;
        public string NumUnit { get; set; } = "股";
        public string PriceInputCaption { get; set; } = "价格";
        public bool ShowPriceInput { get; set; } = true;
        /// <summary>可用信息方式（0 实时可买可卖，1 可买数量，2 可卖数量，3 可回购金额，4 可融出金额）</summary>
        public int EnabledInfoMode { get; set; } = 1;
        public string EnabledInfoModeName { get; set; } = "可用数量";
        /// <summary>金额计算方式（BalanceCalcModeEnum）</summary>
        public string BalanceCalcMode { get; set; } = BalanceCalcModeEnum.Rad;
        /// <summary>指令目标类型（逗号分隔）与缺省</summary>
        public string TargetTypeList { get; set; } = "1,2";
        public string DefaultTargetType { get; set; } = "1";
        public bool SupportUnlimitedPrice { get; set; }
        /// <summary>不限价时的取价方式（空：不取价，用缺省值）</summary>
        public string UnlimitedPricePrice { get; set; } = string.Empty;
        public bool SupportModifyEntrust { get; set; } = true;
    }
}

// Stand-in for the entrust-direction codes of the client's equity library BRITEREX.EquityCommon (the real client
// library is not available). One code table for every direction name the callers use; the stand-in data
// (stubs/data: [EntrustDirectionDefine] and dictionary 610403) and the trading-server stand-in use the same codes.
// Several enums of the callers name the same direction under other names: they all take their value from
// EntrustDirection. Codes the first-commit code compares as literals: 1/2 buy/sell, 3/4 bond buy/sell, 5/6 pledge
// in/out, 9 subscription, 10 conversion, 11 put-back, 13 reference subscription, 25 vote, 26/27 ETF subscribe/redeem
// (two versions of GetTargetReportCodeErrorString, one with literals and one with names, fix 5/6/9/10/11/25).
// Repo is 17/18 (the data's instructions and the repo stock types' directions): the repo test of the code
// (SpotEntrustDirectComm.EntrustDirectIsRepo) names them ReTui/ReShou.
using System.ComponentModel;

namespace BRITEREX.EquityCommon
{
    /// <summary>委托方向代码（按值比较，ToString 得代码）</summary>
    public static class EntrustDirection
    {
        public const int Buy = 1;                   // 买入
        public const int Sell = 2;                  // 卖出
        public const int BondBuy = 3;               // 债券买入
        public const int BondSell = 4;              // 债券卖出
        public const int Pledge = 5;                // 提交质押
        public const int Pledge_Release = 6;        // 转回质押
        public const int PurchaseShares = 7;       // 配售/申购
        public const int Subscription = 8;         // 认购
        public const int ZqSG = 9;                  // 债券申购
        public const int Conversion = 10;           // 债转股（转股）
        public const int Repurchase = 11;           // 债券回售
        public const int ED_ReferencePurchase = 13; // 参考申购
        public const int ZqSs = 14;                 // 债券赎回
        public const int FundPurchase = 15;         // 基金申购
        public const int FundRedemption = 16;       // 基金赎回
        public const int FinancingRepo = 17;        // 融资回购（正回购，买入方向）
        public const int ReverseRepo = 18;          // 融券回购（逆回购，卖出方向）
        public const int Righte_SG = 19;            // 配股/配债
        public const int ReShou = ReverseRepo;      // 回购的卖出方（SpotEntrustDirectComm 以 ReTui/ReShou 认回购，getIsBid 记其为卖方）：融券回购
        public const int ETFBuyReverse = 21;        // ETF 现金替代申赎
        public const int CashPurchase = 22;         // 现金申购
        public const int Offers = 23;               // 要约收购（预受）
        public const int vote = 25;                 // 投票
        public const int EtfApplyShares = 26;       // ETF 申购
        public const int EtfApplyToRansoms = 27;    // ETF 赎回
        public const int ETFPurchase = EtfApplyShares;
        public const int ETFReverseBuy = EtfApplyToRansoms;
        public const int ReTui = FinancingRepo;     // 回购的买入方（getIsBid 记为买方）：融资回购
        public const int WindowSell = 31;           // 窗口卖出
        public const int AgreeSell = 33;            // 协议卖出
        public const int MarketSell = 34;           // 市价卖出
        public const int AppointBuy = 35;           // 指定买入
        public const int StandardBondRepo = 37;     // 标准券融资回购
        public const int Postbond2Stock = 38;       // 债转股（可转债代码段）
        public const int InsBuy = 40;               // 指令买入
        public const int InsSubmit = Pledge;        // 指令提交（质押）
        public const int InsBack = Pledge_Release;  // 指令返还（解押）
        public const int 现券买入 = BondBuy;
        public const int 现券卖出 = BondSell;
        public const int 现券买余券返售 = 10;         // AllEntrustTreePanel.Buttons.cs 撤单分组以 3/4/10 比较（.QuoteChangeAndTreeEvents.cs 以名字比较同一组）
        public const int FundMerge = 53;            // 基金合并
        public const int FundSplit = 54;            // 基金拆分
        public const int WithdrawBonds = 66;        // 债券回售（可转债代码段）
        public const int BingTuiSH = 90;            // 并退回售
        public const int DaiSh = 91;                // 代售
        public const int MidPriceDeal = 92;         // 中间价成交
        public const int PeraccepBuy = 98;          // 预受要约
        public const int JhgWT = 100;               // 买断式回购
        public const int StandardReverseRepo = 101; // 标准券融券回购
        // 固收组合指令的方向（ComboEntrustDirection），代码不与上面的重号
        public const int BondSellBackMoney = 111;       // 卖出返售（按金额）
        public const int BondBuyBackMoney = 112;        // 买入返售（按金额）
        public const int BondSellClearingFinance = 113; // 卖出清偿融资
        public const int BondBuyClearingFinance = 114;  // 买入清偿融资
        public const int BondOptionSell = 115;          // 债券期权卖出
        public const int BondOptionBuy = 116;           // 债券期权买入
    }

    /// <summary>买卖标志</summary>
    public static class BSFlag
    {
        public const int Buy = EntrustDirection.Buy;
        public const int Sell = EntrustDirection.Sell;
    }

    /// <summary>业务方向</summary>
    public static class BizDirection
    {
        public const int CashPledge = EntrustDirection.Pledge;
        public const int SubmitPledge = EntrustDirection.Pledge;
        public const int ReversalPledge = EntrustDirection.Pledge_Release;
        public const int Repurchase = EntrustDirection.Repurchase;
        public const int NewPurchase = EntrustDirection.ZqSG;
        public const int Conversion = EntrustDirection.Conversion;
        public const int MotionVote = EntrustDirection.vote;
        public const int SharesTransfer_PingPan = 46;   // 股份转让（盘后）
    }

    /// <summary>债券方向</summary>
    public static class BondDirection
    {
        public const int PledgeRepurchase = EntrustDirection.FinancingRepo;
    }

    /// <summary>权益债券交易方向</summary>
    public static class DictEquBondTran
    {
        public const int Buy = EntrustDirection.Buy;
        public const int Sell = EntrustDirection.Sell;
        public const int BondBuy = EntrustDirection.BondBuy;
        public const int EntrustSell = EntrustDirection.BondSell;
        public const int RecordBuy = 47;            // 备案买入
        public const int Recordsell = 48;           // 备案卖出
        public const int StockBuybackClose = 49;    // 股票回购平仓
    }

    /// <summary>场外方向</summary>
    public static class OgsEntrustDirection
    {
        public const int Buy = EntrustDirection.Buy;
        public const int Sell = EntrustDirection.Sell;
        public const int NewPurchase = EntrustDirection.ZqSG;
        public const int NewPurchasePositions = 95;     // 申购持仓
        public const int InternalBondTransferFees = 96; // 内部债券转让
    }

    /// <summary>银行间方向</summary>
    public static class DB2017EntrustDirection
    {
        public const int BondBuyIn = EntrustDirection.BondBuy;
        public const int ReverseRepo = EntrustDirection.ReverseRepo;
        public const int DomesticIpo = EntrustDirection.ZqSG;
        public const int RightsSubscribe = EntrustDirection.Righte_SG;
        public const int PurchaseIn = 121;      // 申购转入
        public const int PurchaseOut = 122;     // 申购转出
        public const int InstitutionIn = 123;   // 机构转入
        public const int InstitutionOut = 124;  // 机构转出
    }

    /// <summary>期货/期权方向</summary>
    public static class JYDirectionType
    {
        public const int MairujinruB = 61, MairujinruM = 62, MaichuchuS = 63, MaichuchuP = 64;
        public const int BuyCall = 65, SellPut = 66, BuyRaito = 67, SellRaito = 68;
    }

    /// <summary>初始委托方向</summary>
    public static class EntrustDirectEnum
    {
        public const int GuoZhai_Init = EntrustDirection.ZqSG;
        public const int ZhuanQu_Init = 56;     // 转债初始
        public const int ZiJinHuiGou_Init = 57; // 资金回购初始
    }

    /// <summary>买卖类型</summary>
    public static class EntrusBsTypeEnum
    {
        public const int PB = EntrustDirection.Pledge;
        public const int CB = EntrustDirection.Pledge_Release;
    }

    /// <summary>委托方向（Description 为代码）</summary>
    public enum EntrusDirect
    {
        [Description("1")] EntrustBuy = EntrustDirection.Buy,
        [Description("2")] EntrustSale = EntrustDirection.Sell,
        [Description("3")] EntrustBondBuy = EntrustDirection.BondBuy,
        [Description("9")] EntrustPurchase = EntrustDirection.ZqSG,
        [Description("98")] EntrustPerAcceptOffers = EntrustDirection.PeraccepBuy,
        [Description("58")] EntrustPerOfferCancel = 58,
        [Description("59")] EntrustBasketBuy = 59,
        [Description("60")] EntrustGYB = 60,
    }

    /// <summary>混合方向</summary>
    public static class EntrustDirectionEnumMixed
    {
        public const int Hedging2 = 69;
    }

    /// <summary>委托业务类别</summary>
    public static class EQ
    {
        /// <summary>申赎方向</summary>
        public static class EntrustBS
        {
            public const int 申购 = EntrustDirection.FundPurchase;
            public const int 赎回 = EntrustDirection.FundRedemption;
        }

        /// <summary>委托状态</summary>
        public static class EntrustStatus
        {
            public const char 废单 = BRITEREX.EquityCommon.EntrustStatus.废单;
        }
    }

    /// <summary>
    /// 委托状态代码（字典 40102：1 未报、2 待报、3 正报、4 已报、5 废单、6 部成、7 已成、8 部撤、9 已撤、a 待撤）。
    /// 代码中：“未成”为 1/2/3/4/6，可撤可改为 3/4/6，“已成”7，“已撤”9，“废单”5（无挂单），8 只计已成交部分。
    /// </summary>
    public static class EntrustStatus
    {
        public const char 待报 = '2';
        public const char 正报 = '3';
        public const char 已申报 = '4';
        public const char 部成 = '6';
        public const char 待撤 = 'a';
        /// <summary>撤单已报（撤单委托的状态，列表中不显示，不在字典里）</summary>
        public const char 已报撤 = 'b';
        public const char 部撤 = '8';
        public const char 已撤 = '9';
        public const char 成交 = '7';
        public const char 废单 = '5';
    }
}

namespace BRITEREX.ConstDefine
{
    /// <summary>常量定义</summary>
    public static class ECommon
    {
        /// <summary>委托方向</summary>
        public enum EntrustDirection
        {
            Buy = BRITEREX.EquityCommon.EntrustDirection.Buy,
            Sell = BRITEREX.EquityCommon.EntrustDirection.Sell,
            BondBuy = BRITEREX.EquityCommon.EntrustDirection.BondBuy,
            BondSell = BRITEREX.EquityCommon.EntrustDirection.BondSell,
            ZqSG = BRITEREX.EquityCommon.EntrustDirection.ZqSG,
            ZqSs = BRITEREX.EquityCommon.EntrustDirection.ZqSs,
            Postbond2Stock = BRITEREX.EquityCommon.EntrustDirection.Postbond2Stock,
            FundPurchase = BRITEREX.EquityCommon.EntrustDirection.FundPurchase,
            FundRedemption = BRITEREX.EquityCommon.EntrustDirection.FundRedemption,
            FundSplit = BRITEREX.EquityCommon.EntrustDirection.FundSplit,
            FundMerge = BRITEREX.EquityCommon.EntrustDirection.FundMerge,
            EtfApplyShares = BRITEREX.EquityCommon.EntrustDirection.EtfApplyShares,
            EtfApplyToRansoms = BRITEREX.EquityCommon.EntrustDirection.EtfApplyToRansoms,
            Offers = BRITEREX.EquityCommon.EntrustDirection.Offers,
            PeraccepBuy = BRITEREX.EquityCommon.EntrustDirection.PeraccepBuy,
            vote = BRITEREX.EquityCommon.EntrustDirection.vote,
            Righte_SG = BRITEREX.EquityCommon.EntrustDirection.Righte_SG,
            ReShou = BRITEREX.EquityCommon.EntrustDirection.ReShou,
            ReTui = BRITEREX.EquityCommon.EntrustDirection.ReTui,
            JhgWT = BRITEREX.EquityCommon.EntrustDirection.JhgWT,
            BingTuiSH = BRITEREX.EquityCommon.EntrustDirection.BingTuiSH,
            DaiSh = BRITEREX.EquityCommon.EntrustDirection.DaiSh,
        }

        /// <summary>价格类型</summary>
        public static class PriceType
        {
            /// <summary>盘后定价</summary>
            public const char Afterprice = 'A';
        }
    }
}

namespace BRITEREX.GlobalContext
{
    /// <summary>委托方向（交易界面）</summary>
    public static class EntrustDirectionEnum
    {
        public const int Buy = BRITEREX.EquityCommon.EntrustDirection.Buy;
        public const int Sell = BRITEREX.EquityCommon.EntrustDirection.Sell;
        public const int BondBuy = BRITEREX.EquityCommon.EntrustDirection.BondBuy;
        public const int BondSell = BRITEREX.EquityCommon.EntrustDirection.BondSell;
        public const int RPBuy = BRITEREX.EquityCommon.EntrustDirection.FinancingRepo;
        public const int RPSell = BRITEREX.EquityCommon.EntrustDirection.ReverseRepo;
        public const int 买入回购 = RPBuy;
        public const int 卖出回购 = RPSell;
        public const int 卖出 = Sell;
        public const int PMBondBuy = 70, PMBondSell = 71, SMBondBuy = 72, SMBondSell = 73;
        public const int MultipointTransaction = 74, SelectStockName = 75, 匿名点击成交 = 76, 买入平仓 = 77;
        public const int corgent_issue_allot = 78, corgent_issue_buy = 79, corgent_issue_sell = 80;
    }
}

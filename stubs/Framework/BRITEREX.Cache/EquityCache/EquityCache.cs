// Stand-in for the equity/bond cache tables of BRITEREX.Cache.EquityCache (the real client library is not available):
// the reader IClientCacheReader and its in-memory tables (instructions, entrusts, deals, positions, cash, ...) of rows
// that implement the row interfaces the code reads; rows start from stubs/data/cache.txt (StubCacheData).
using System;
using System.Collections.Generic;
using BRITEREX.GlobalContext;

namespace BRITEREX.Cache.EquityCache
{
    /// <summary>客户端缓存读取</summary>
    public interface IClientCacheReader
    {
        AdviseCacheTable Advise { get; }
        AdviseStockCacheTable AdviseStock { get; }
        BondFixedCodeCacheTable BondFixedCode { get; }
        BondTradeInfoCacheTable BondTradeInfo { get; }
        BondTradeParamQueryCacheTable BondTradeParamQuery { get; }
        BulkEntrustCacheTable BulkEntrust { get; }
        DealDeclareQuotationCacheTable DealDeclareQuotation { get; }
        FixedDealQuoteCacheTable FixedDealQuote { get; }
        EquityInsCacheTable EquityIns { get; }
        EquityInsOperationCacheTable EquityInsOperation { get; }
        EquityInsRiskCacheTable EquityInsRisk { get; }
        EquityInsStockCacheTable EquityInsStock { get; }
        FixedEntrustCacheTable FixedEntrust { get; }
        FixedRealDealCacheTable FixedRealDeal { get; }
        FixorderCacheTable Fixorder { get; }
        NeeqEntrustCacheTable NeeqEntrust { get; }
        NeeqRealDealCacheTable NeeqRealDeal { get; }
        PeracceptoffersCacheTable Peracceptoffers { get; }
        RzrqEntrustCacheTable RzrqEntrust { get; }
        RzrqFinanceEnableCacheTable RzrqFinanceEnable { get; }
        ShszCashCacheTable ShszCash { get; }
        ShszFixedStockCacheTable ShszFixedStock { get; }
        ShszInsAvailCacheTable ShszInsAvail { get; }
        ShszTradeAvailCacheTable ShszTradeAvail { get; }
        SpotCommBusinessCacheTable SpotCommBusiness { get; }
        SpotEntrustCacheTable SpotEntrust { get; }
        SpotPositionCacheTable SpotPosition { get; }
        SpotPreCacheTable SpotPre { get; }
        SpotRealdealCacheTable SpotRealdeal { get; }
        SpotStockInsSellEnableCacheTable SpotStockInsSellEnable { get; }
        SpotStrategyCacheTable SpotStrategy { get; }
        SpotTradeBusinessCacheTable SpotTradeBusiness { get; }
        StormCompanyAlgoCacheTable StormCompanyAlgo { get; }
    }

    /// <summary>客户端缓存：各表的内存实现</summary>
    public class ClientCacheReader : IClientCacheReader
    {
        public AdviseCacheTable Advise { get; } = new AdviseCacheTable();
        public AdviseStockCacheTable AdviseStock { get; } = new AdviseStockCacheTable();
        public BondFixedCodeCacheTable BondFixedCode { get; } = new BondFixedCodeCacheTable();
        public BondTradeInfoCacheTable BondTradeInfo { get; } = new BondTradeInfoCacheTable();
        public BondTradeParamQueryCacheTable BondTradeParamQuery { get; } = new BondTradeParamQueryCacheTable();
        public BulkEntrustCacheTable BulkEntrust { get; } = new BulkEntrustCacheTable();
        public DealDeclareQuotationCacheTable DealDeclareQuotation { get; } = new DealDeclareQuotationCacheTable();
        public FixedDealQuoteCacheTable FixedDealQuote { get; } = new FixedDealQuoteCacheTable();
        public EquityInsCacheTable EquityIns { get; } = new EquityInsCacheTable();
        public EquityInsOperationCacheTable EquityInsOperation { get; } = new EquityInsOperationCacheTable();
        public EquityInsRiskCacheTable EquityInsRisk { get; } = new EquityInsRiskCacheTable();
        public EquityInsStockCacheTable EquityInsStock { get; } = new EquityInsStockCacheTable();
        public FixedEntrustCacheTable FixedEntrust { get; } = new FixedEntrustCacheTable();
        public FixedRealDealCacheTable FixedRealDeal { get; } = new FixedRealDealCacheTable();
        public FixorderCacheTable Fixorder { get; } = new FixorderCacheTable();
        public NeeqEntrustCacheTable NeeqEntrust { get; } = new NeeqEntrustCacheTable();
        public NeeqRealDealCacheTable NeeqRealDeal { get; } = new NeeqRealDealCacheTable();
        public PeracceptoffersCacheTable Peracceptoffers { get; } = new PeracceptoffersCacheTable();
        public RzrqEntrustCacheTable RzrqEntrust { get; } = new RzrqEntrustCacheTable();
        public RzrqFinanceEnableCacheTable RzrqFinanceEnable { get; } = new RzrqFinanceEnableCacheTable();
        public ShszCashCacheTable ShszCash { get; } = new ShszCashCacheTable();
        public ShszFixedStockCacheTable ShszFixedStock { get; } = new ShszFixedStockCacheTable();
        public ShszInsAvailCacheTable ShszInsAvail { get; } = new ShszInsAvailCacheTable();
        public ShszTradeAvailCacheTable ShszTradeAvail { get; } = new ShszTradeAvailCacheTable();
        public SpotCommBusinessCacheTable SpotCommBusiness { get; } = new SpotCommBusinessCacheTable();
        public SpotEntrustCacheTable SpotEntrust { get; } = new SpotEntrustCacheTable();
        public SpotPositionCacheTable SpotPosition { get; } = new SpotPositionCacheTable();
        public SpotPreCacheTable SpotPre { get; } = new SpotPreCacheTable();
        public SpotRealdealCacheTable SpotRealdeal { get; } = new SpotRealdealCacheTable();
        public SpotStockInsSellEnableCacheTable SpotStockInsSellEnable { get; } = new SpotStockInsSellEnableCacheTable();
        public SpotStrategyCacheTable SpotStrategy { get; } = new SpotStrategyCacheTable();
        public SpotTradeBusinessCacheTable SpotTradeBusiness { get; } = new SpotTradeBusinessCacheTable();
        public StormCompanyAlgoCacheTable StormCompanyAlgo { get; } = new StormCompanyAlgoCacheTable();
    }

    /// <summary>投资建议</summary>
    public interface IAdviseCache : ICachePersistent
    {
        int AssetId { get; }
        int BatchSerialNo { get; }
        int CombiId { get; }
        int ContractNo { get; }
        int DirectOperator { get; }
        int InsId { get; }
        string RealContractNo { get; }
        string SchemeCode { get; }
        int SchemeSerialNo { get; }
        int SerialNo { get; }
        int TradeInterfaceType { get; }
    }

    public class AdviseCache : CacheRow, IAdviseCache
    {
        public int AssetId { get; set; }
        public int BatchSerialNo { get; set; }
        public int CombiId { get; set; }
        public int ContractNo { get; set; }
        public int DirectOperator { get; set; }
        public int InsId { get; set; }
        public string RealContractNo { get; set; }
        public string SchemeCode { get; set; }
        public int SchemeSerialNo { get; set; }
        public int SerialNo { get; set; }
        public int TradeInterfaceType { get; set; }
    }

    public interface IAdviseCacheTable : ICacheReader<IAdviseCache>
    {
    }

    public class AdviseCacheTable : CacheTable<IAdviseCache, AdviseCache>, IAdviseCacheTable
    {
        public AdviseCacheTable() : base(r => Convert.ToString(r.SerialNo)) { }
    }

    /// <summary>投资建议证券</summary>
    public interface IAdviseStockCache : ICachePersistent
    {
    }

    public class AdviseStockCache : CacheRow, IAdviseStockCache
    {
        public int SerialNo { get; set; }
    }

    public class AdviseStockCacheTable : CacheTable<IAdviseStockCache, AdviseStockCache>
    {
        public AdviseStockCacheTable() : base(r => Convert.ToString(r.SerialNo)) { }
    }

    /// <summary>固收平台交易主体</summary>
    public interface IBondFixedCodeCache : ICachePersistent
    {
        string FixedCompanyName { get; }
    }

    public class BondFixedCodeCache : CacheRow, IBondFixedCodeCache
    {
        public string FixedCompanyName { get; set; }
        public int MarketNo { get; set; }
        public string CompanyCode { get; set; }
    }

    public class BondFixedCodeCacheTable : CacheTable<IBondFixedCodeCache, BondFixedCodeCache>
    {
        public BondFixedCodeCacheTable() : base(r => r.MarketNo + "^" + r.CompanyCode) { }

        public IBondFixedCodeCache GetPK(int marketNo, string companyCode, bool refresh)
        {
            return One(r => r.MarketNo == marketNo && r.CompanyCode == companyCode);
        }
    }

    /// <summary>固收平台交易员</summary>
    public interface IBondTradeInfoCache : ICachePersistent
    {
        string OwnerOperatorName { get; }
    }

    public class BondTradeInfoCache : CacheRow, IBondTradeInfoCache
    {
        public string OwnerOperatorName { get; set; }
        public int MarketNo { get; set; }
        public string CompanyCode { get; set; }
        public string TraderCode { get; set; }
    }

    public class BondTradeInfoCacheTable : CacheTable<IBondTradeInfoCache, BondTradeInfoCache>
    {
        public BondTradeInfoCacheTable() : base(r => r.MarketNo + "^" + r.CompanyCode + "^" + r.TraderCode) { }

        public IBondTradeInfoCache GetPK(int marketNo, string companyCode, string traderCode, bool refresh)
        {
            return One(r => r.MarketNo == marketNo && r.CompanyCode == companyCode && r.TraderCode == traderCode);
        }
    }

    /// <summary>债券交易参数</summary>
    public interface IBondTradeParamQueryCache : ICachePersistent
    {
        double BuyUnit { get; }
        double DownlimitedAmount { get; }
        double DownlimitedPrice { get; }
        double LpOrderMaxSale { get; }
        double LpOrderMinSale { get; }
        int MarketNo { get; }
        double PriceInterval { get; }
        string ReportCode { get; }
        double SaleUnit { get; }
        int SzBondTradeMethod { get; }
        double UplimitedAmount { get; }
        double UplimitedPrice { get; }
    }

    public class BondTradeParamQueryCache : CacheRow, IBondTradeParamQueryCache
    {
        public double BuyUnit { get; set; }
        public double DownlimitedAmount { get; set; }
        public double DownlimitedPrice { get; set; }
        public double LpOrderMaxSale { get; set; }
        public double LpOrderMinSale { get; set; }
        public int MarketNo { get; set; }
        public double PriceInterval { get; set; }
        public string ReportCode { get; set; }
        public double SaleUnit { get; set; }
        public int SzBondTradeMethod { get; set; }
        public double UplimitedAmount { get; set; }
        public double UplimitedPrice { get; set; }
        public int TradeMethod { get; set; }
    }

    public class BondTradeParamQueryCacheTable : CacheTable<IBondTradeParamQueryCache, BondTradeParamQueryCache>
    {
        public BondTradeParamQueryCacheTable() : base(r => r.MarketNo + "^" + r.ReportCode + "^" + r.TradeMethod) { }

        public IBondTradeParamQueryCache GetPK(int marketNo, string reportCode, int tradeMethod)
        {
            return One(r => r.MarketNo == marketNo && r.ReportCode == reportCode && r.TradeMethod == tradeMethod);
        }

        public IBondTradeParamQueryCache GetPK(int marketNo, string reportCode, int tradeMethod, bool refresh)
        {
            return One(r => r.MarketNo == marketNo && r.ReportCode == reportCode && r.TradeMethod == tradeMethod);
        }
    }

    /// <summary>大宗委托</summary>
    public interface IBulkEntrustCache : ICachePersistent
    {
        int AssetId { get; }
        int BatchSerialNo { get; }
        char BulkunderweightFlag { get; }
        double BusinAmount { get; }
        double BusinBalance { get; }
        int BusinTimes { get; }
        int CombiId { get; }
        string EngagedNo { get; }
        double EntrustAmount { get; }
        double EntrustBalance { get; }
        int EntrustDirection { get; }
        double EntrustPrice { get; }
        char EntrustPriceType { get; }
        int EntrustSerialNo { get; }
        char EntrustStatus { get; }
        int EntrustTime { get; }
        int FundId { get; }
        int InsId { get; }
        int MarketNo { get; }
        int OperatorNo { get; }
        int RelContractNo { get; }
        string ReportCode { get; }
        string RevokeCause { get; }
        string RivalSeat { get; }
        int TradeInterfaceType { get; }
        char ValidFlag { get; }
    }

    public class BulkEntrustCache : CacheRow, IBulkEntrustCache
    {
        public int AssetId { get; set; }
        public int BatchSerialNo { get; set; }
        public char BulkunderweightFlag { get; set; }
        public double BusinAmount { get; set; }
        public double BusinBalance { get; set; }
        public int BusinTimes { get; set; }
        public int CombiId { get; set; }
        public string EngagedNo { get; set; }
        public double EntrustAmount { get; set; }
        public double EntrustBalance { get; set; }
        public int EntrustDirection { get; set; }
        public double EntrustPrice { get; set; }
        public char EntrustPriceType { get; set; }
        public int EntrustSerialNo { get; set; }
        public char EntrustStatus { get; set; }
        public int EntrustTime { get; set; }
        public int FundId { get; set; }
        public int InsId { get; set; }
        public int MarketNo { get; set; }
        public int OperatorNo { get; set; }
        public int RelContractNo { get; set; }
        public string ReportCode { get; set; }
        public string RevokeCause { get; set; }
        public string RivalSeat { get; set; }
        public int TradeInterfaceType { get; set; }
        public char ValidFlag { get; set; }
    }

    public class BulkEntrustCacheTable : CacheTable<IBulkEntrustCache, BulkEntrustCache>
    {
        public BulkEntrustCacheTable() : base(r => Convert.ToString(r.EntrustSerialNo)) { }

        public IBulkEntrustCache GetPK(int entrustSerialNo)
        {
            return One(r => r.EntrustSerialNo == entrustSerialNo);
        }

        public IBulkEntrustCache GetPK(int entrustSerialNo, bool refresh)
        {
            return One(r => r.EntrustSerialNo == entrustSerialNo);
        }
    }

    /// <summary>成交申报行情</summary>
    public interface IDealDeclareQuotationCache : ICachePersistent
    {
        string ConsumerName { get; }
        string CustomOrderNo { get; }
        string EngagedNo { get; }
        double EntrustAmount { get; }
        int EntrustDirection { get; }
        double EntrustPrice { get; }
        int MarketNo { get; }
        string Remark { get; }
        string ReportCode { get; }
        DateTime ReportTime { get; }
        string RivalCompanycode { get; }
        string RivalConsumerName { get; }
        string RivalTradeParty { get; }
        string RivalTradePartyType { get; }
        string RivalTradercode { get; }
        string SelfCompanycode { get; }
        string SelfTradercode { get; }
        char Status { get; }
        string TradeParty { get; }
        string TradePartyType { get; }
    }

    public class DealDeclareQuotationCache : CacheRow, IDealDeclareQuotationCache
    {
        public string ConsumerName { get; set; }
        public string CustomOrderNo { get; set; }
        public string EngagedNo { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustDirection { get; set; }
        public double EntrustPrice { get; set; }
        public int MarketNo { get; set; }
        public string Remark { get; set; }
        public string ReportCode { get; set; }
        public DateTime ReportTime { get; set; }
        public string RivalCompanycode { get; set; }
        public string RivalConsumerName { get; set; }
        public string RivalTradeParty { get; set; }
        public string RivalTradePartyType { get; set; }
        public string RivalTradercode { get; set; }
        public string SelfCompanycode { get; set; }
        public string SelfTradercode { get; set; }
        public char Status { get; set; }
        public string TradeParty { get; set; }
        public string TradePartyType { get; set; }
        public int QuoteSerialNo { get; set; }
    }

    public class DealDeclareQuotationCacheTable : CacheTable<IDealDeclareQuotationCache, DealDeclareQuotationCache>
    {
        public DealDeclareQuotationCacheTable() : base(r => Convert.ToString(r.QuoteSerialNo)) { }
    }

    /// <summary>固收成交行情</summary>
    public interface IFixedDealQuoteCache : ICachePersistent
    {
    }

    public class FixedDealQuoteCache : CacheRow, IFixedDealQuoteCache
    {
        public int QuoteSerialNo { get; set; }
    }

    public class FixedDealQuoteCacheTable : CacheTable<IFixedDealQuoteCache, FixedDealQuoteCache>
    {
        public FixedDealQuoteCacheTable() : base(r => Convert.ToString(r.QuoteSerialNo)) { }
    }

    /// <summary>权益指令</summary>
    public interface IEquityInsCache : ICachePersistent
    {
        int AssetId { get; }
        int CombiId { get; }
        string DfdStatus { get; }
        int DirectOperator { get; }
        int FundId { get; }
        int IndexDailyModify { get; }
        int InsBatchSerialNo { get; }
        int InsBeginDate { get; }
        char InsDisplayType { get; }
        int InsEndDate { get; }
        int InsId { get; }
        int InsPriority { get; }
        char InsStatus { get; }
        char InsTargetType { get; }
        char InsType { get; }
        double InstrTargetValue { get; }
        string MarketNoList { get; }
        char NewinsFlag { get; }
        int OrderId { get; }
        string Remark { get; }
        int TradeOperator { get; }
    }

    public class EquityInsCache : CacheRow, IEquityInsCache
    {
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public string DfdStatus { get; set; }
        public int DirectOperator { get; set; }
        public int FundId { get; set; }
        public int IndexDailyModify { get; set; }
        public int InsBatchSerialNo { get; set; }
        public int InsBeginDate { get; set; }
        public char InsDisplayType { get; set; }
        public int InsEndDate { get; set; }
        public int InsId { get; set; }
        public int InsPriority { get; set; }
        public char InsStatus { get; set; }
        public char InsTargetType { get; set; }
        public char InsType { get; set; }
        public double InstrTargetValue { get; set; }
        public string MarketNoList { get; set; }
        public char NewinsFlag { get; set; }
        public int OrderId { get; set; }
        public string Remark { get; set; }
        public int TradeOperator { get; set; }
    }

    public class EquityInsCacheTable : CacheTable<IEquityInsCache, EquityInsCache>
    {
        public EquityInsCacheTable() : base(r => Convert.ToString(r.InsId)) { }

        public List<IEquityInsCache> Get2(int insId)
        {
            return Where(r => r.InsId == insId);
        }
    }

    /// <summary>指令操作记录</summary>
    public interface IEquityInsOperationCache : ICachePersistent
    {
        char InsOpType { get; }
        DateTime OperateDate { get; }
        DateTime OperateTime { get; }
        int OperatorNo { get; }
        string Remark { get; }
        int SerialNo { get; }
    }

    public class EquityInsOperationCache : CacheRow, IEquityInsOperationCache
    {
        public char InsOpType { get; set; }
        public DateTime OperateDate { get; set; }
        public DateTime OperateTime { get; set; }
        public int OperatorNo { get; set; }
        public string Remark { get; set; }
        public int SerialNo { get; set; }
        public int InsId { get; set; }
    }

    public class EquityInsOperationCacheTable : CacheTable<IEquityInsOperationCache, EquityInsOperationCache>
    {
        public EquityInsOperationCacheTable() : base(r => Convert.ToString(r.SerialNo)) { }

        public List<IEquityInsOperationCache> Get1(int insId)
        {
            return Where(r => r.InsId == insId);
        }
    }

    /// <summary>指令风控结果</summary>
    public interface IEquityInsRiskCache : ICachePersistent
    {
        double CalcValue { get; }
        int CompareDirection { get; }
        int IndexDailyModify { get; }
        int InsId { get; }
        string RemarkShort { get; }
        int RuleId { get; }
        string RuleSummary { get; }
        double SetValue { get; }
        string WarnOperation { get; }
    }

    public class EquityInsRiskCache : CacheRow, IEquityInsRiskCache
    {
        public double CalcValue { get; set; }
        public int CompareDirection { get; set; }
        public int IndexDailyModify { get; set; }
        public int InsId { get; set; }
        public string RemarkShort { get; set; }
        public int RuleId { get; set; }
        public string RuleSummary { get; set; }
        public double SetValue { get; set; }
        public string WarnOperation { get; set; }
    }

    public class EquityInsRiskCacheTable : CacheTable<IEquityInsRiskCache, EquityInsRiskCache>
    {
        public EquityInsRiskCacheTable() : base(r => r.InsId + "^" + r.IndexDailyModify + "^" + r.RuleId) { }
    }

    /// <summary>指令证券明细</summary>
    public interface IEquityInsStockCache : ICachePersistent
    {
        double AlgoUnentrustAmount { get; }
        int AssetId { get; }
        int CombiId { get; }
        string CustomOrderNo { get; }
        double DealAmount { get; }
        double DealBalance { get; }
        string EngagedNo { get; }
        double EntrustAmount { get; }
        double EntrustBalance { get; }
        int EntrustDirection { get; }
        int FundId { get; }
        int IndexDailyModify { get; }
        double InsAmount { get; }
        double InsBalance { get; }
        int InsId { get; }
        double InsPrice { get; }
        int InsStockId { get; }
        int MarketNo { get; }
        char Nicked { get; }
        char OperFlag { get; }
        string ReportCode { get; }
        string RivalCompanycode { get; }
        string RivalTradeParty { get; }
        string RivalTradercode { get; }
        int StockType { get; }
        int SzBondTradeMethod { get; }
        double TotalDealAmount { get; }
        double TotalDealBalance { get; }
        double TotalEntrustAmount { get; }
        double TotalEntrustBalance { get; }
    }

    public class EquityInsStockCache : CacheRow, IEquityInsStockCache
    {
        public double AlgoUnentrustAmount { get; set; }
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public string CustomOrderNo { get; set; }
        public double DealAmount { get; set; }
        public double DealBalance { get; set; }
        public string EngagedNo { get; set; }
        public double EntrustAmount { get; set; }
        public double EntrustBalance { get; set; }
        public int EntrustDirection { get; set; }
        public int FundId { get; set; }
        public int IndexDailyModify { get; set; }
        public double InsAmount { get; set; }
        public double InsBalance { get; set; }
        public int InsId { get; set; }
        public double InsPrice { get; set; }
        public int InsStockId { get; set; }
        public int MarketNo { get; set; }
        public char Nicked { get; set; }
        public char OperFlag { get; set; }
        public string ReportCode { get; set; }
        public string RivalCompanycode { get; set; }
        public string RivalTradeParty { get; set; }
        public string RivalTradercode { get; set; }
        public int StockType { get; set; }
        public int SzBondTradeMethod { get; set; }
        public double TotalDealAmount { get; set; }
        public double TotalDealBalance { get; set; }
        public double TotalEntrustAmount { get; set; }
        public double TotalEntrustBalance { get; set; }
    }

    public class EquityInsStockCacheTable : CacheTable<IEquityInsStockCache, EquityInsStockCache>
    {
        public EquityInsStockCacheTable() : base(r => r.InsId + "^" + r.InsStockId) { }

        public List<IEquityInsStockCache> Get1(int insId)
        {
            return Where(r => r.InsId == insId);
        }
    }

    /// <summary>固收委托</summary>
    public interface IFixedEntrustCache : ICachePersistent
    {
        int AdviceId { get; }
        int AssetId { get; }
        int BatchSerialNo { get; }
        double BusinAmount { get; }
        double BusinBalance { get; }
        double CancelAmount { get; }
        int CombiId { get; }
        string CustomOrderNo { get; }
        string EngagedNo { get; }
        double EntrustAmount { get; }
        double EntrustBalance { get; }
        int EntrustDirect { get; }
        int EntrustDirection { get; }
        int EntrustId { get; }
        double EntrustPrice { get; }
        char EntrustPriceType { get; }
        int EntrustSerialNo { get; }
        char EntrustStatus { get; }
        int EntrustTime { get; }
        int FundId { get; }
        int IndexDailyModify { get; }
        int InsId { get; }
        string Linkman { get; }
        int MarketNo { get; }
        int OperatorNo { get; }
        string PhoneNo { get; }
        string ReportCode { get; }
        string RevokeCause { get; }
        string RivalCompanycode { get; }
        string RivalSeat { get; }
        string RivalTradercode { get; }
        double SzBondTradeMethod { get; }
        int TradeInterfaceType { get; }
    }

    public class FixedEntrustCache : CacheRow, IFixedEntrustCache
    {
        public int AdviceId { get; set; }
        public int AssetId { get; set; }
        public int BatchSerialNo { get; set; }
        public double BusinAmount { get; set; }
        public double BusinBalance { get; set; }
        public double CancelAmount { get; set; }
        public int CombiId { get; set; }
        public string CustomOrderNo { get; set; }
        public string EngagedNo { get; set; }
        public double EntrustAmount { get; set; }
        public double EntrustBalance { get; set; }
        public int EntrustDirect { get { return EntrustDirection; } }
        public int EntrustDirection { get; set; }
        public int EntrustId { get; set; }
        public double EntrustPrice { get; set; }
        public char EntrustPriceType { get; set; }
        public int EntrustSerialNo { get; set; }
        public char EntrustStatus { get; set; }
        public int EntrustTime { get; set; }
        public int FundId { get; set; }
        public int IndexDailyModify { get; set; }
        public int InsId { get; set; }
        public string Linkman { get; set; }
        public int MarketNo { get; set; }
        public int OperatorNo { get; set; }
        public string PhoneNo { get; set; }
        public string ReportCode { get; set; }
        public string RevokeCause { get; set; }
        public string RivalCompanycode { get; set; }
        public string RivalSeat { get; set; }
        public string RivalTradercode { get; set; }
        public double SzBondTradeMethod { get; set; }
        public int TradeInterfaceType { get; set; }
    }

    public class FixedEntrustCacheTable : CacheTable<IFixedEntrustCache, FixedEntrustCache>
    {
        public FixedEntrustCacheTable() : base(r => Convert.ToString(r.EntrustSerialNo)) { }

        public IFixedEntrustCache GetPK(int entrustSerialNo)
        {
            return One(r => r.EntrustSerialNo == entrustSerialNo);
        }

        public IFixedEntrustCache GetPK(int entrustSerialNo, bool refresh)
        {
            return One(r => r.EntrustSerialNo == entrustSerialNo);
        }
    }

    /// <summary>固收成交</summary>
    public interface IFixedRealDealCache : ICachePersistent
    {
        int AssetId { get; }
        int BatchSerialNo { get; }
        int CombiId { get; }
        double DealAmount { get; }
        double DealBalance { get; }
        double DealPrice { get; }
        int DealTime { get; }
        int EntrustDirection { get; }
        int EntrustSerialNo { get; }
        int FundId { get; }
        int InsId { get; }
        int MarketNo { get; }
        int OperatorNo { get; }
        int RealdealSerialNo { get; }
        string ReportCode { get; }
        double TotalFee { get; }
        int TradeInterfaceType { get; }
    }

    public class FixedRealDealCache : CacheRow, IFixedRealDealCache
    {
        public int AssetId { get; set; }
        public int BatchSerialNo { get; set; }
        public int CombiId { get; set; }
        public double DealAmount { get; set; }
        public double DealBalance { get; set; }
        public double DealPrice { get; set; }
        public int DealTime { get; set; }
        public int EntrustDirection { get; set; }
        public int EntrustSerialNo { get; set; }
        public int FundId { get; set; }
        public int InsId { get; set; }
        public int MarketNo { get; set; }
        public int OperatorNo { get; set; }
        public int RealdealSerialNo { get; set; }
        public string ReportCode { get; set; }
        public double TotalFee { get; set; }
        public int TradeInterfaceType { get; set; }
    }

    public class FixedRealDealCacheTable : CacheTable<IFixedRealDealCache, FixedRealDealCache>
    {
        public FixedRealDealCacheTable() : base(r => Convert.ToString(r.RealdealSerialNo)) { }

        public List<IFixedRealDealCache> Get1(int entrustSerialNo)
        {
            return Where(r => r.EntrustSerialNo == entrustSerialNo);
        }
    }

    /// <summary>固收订单</summary>
    public interface IFixorderCache : ICachePersistent
    {
        string FixClordid { get; }
        string FixOrderid { get; }
        string FixSendercompid { get; }
    }

    public class FixorderCache : CacheRow, IFixorderCache
    {
        public string FixClordid { get; set; }
        public string FixOrderid { get; set; }
        public string FixSendercompid { get; set; }
        public int OrderId { get; set; }
    }

    public class FixorderCacheTable : CacheTable<IFixorderCache, FixorderCache>
    {
        public FixorderCacheTable() : base(r => Convert.ToString(r.OrderId)) { }

        public IFixorderCache GetPK(int orderId, bool refresh)
        {
            return One(r => r.OrderId == orderId);
        }
    }

    /// <summary>股转委托</summary>
    public interface INeeqEntrustCache : ICachePersistent
    {
        int AssetId { get; }
        int BatchSerialNo { get; }
        double BusinAmount { get; }
        double BusinBalance { get; }
        int CombiId { get; }
        double EntrustAmount { get; }
        int EntrustDirection { get; }
        double EntrustPrice { get; }
        char EntrustPriceType { get; }
        int EntrustSerialNo { get; }
        char EntrustStatus { get; }
        int EntrustTime { get; }
        int FundId { get; }
        int InsId { get; }
        int MarketNo { get; }
        int OperatorNo { get; }
        int RelContractNo { get; }
        string ReportCode { get; }
        string RevokeCause { get; }
        int TradeInterfaceType { get; }
    }

    public class NeeqEntrustCache : CacheRow, INeeqEntrustCache
    {
        public int AssetId { get; set; }
        public int BatchSerialNo { get; set; }
        public double BusinAmount { get; set; }
        public double BusinBalance { get; set; }
        public int CombiId { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustDirection { get; set; }
        public double EntrustPrice { get; set; }
        public char EntrustPriceType { get; set; }
        public int EntrustSerialNo { get; set; }
        public char EntrustStatus { get; set; }
        public int EntrustTime { get; set; }
        public int FundId { get; set; }
        public int InsId { get; set; }
        public int MarketNo { get; set; }
        public int OperatorNo { get; set; }
        public int RelContractNo { get; set; }
        public string ReportCode { get; set; }
        public string RevokeCause { get; set; }
        public int TradeInterfaceType { get; set; }
    }

    public class NeeqEntrustCacheTable : CacheTable<INeeqEntrustCache, NeeqEntrustCache>
    {
        public NeeqEntrustCacheTable() : base(r => Convert.ToString(r.EntrustSerialNo)) { }

        public INeeqEntrustCache GetPK(int entrustSerialNo)
        {
            return One(r => r.EntrustSerialNo == entrustSerialNo);
        }
    }

    /// <summary>股转成交</summary>
    public interface INeeqRealDealCache : ICachePersistent
    {
        int AssetId { get; }
        int BatchSerialNo { get; }
        int CombiId { get; }
        int EntrustDirection { get; }
        int EntrustSerialNo { get; }
        int FundId { get; }
        int InsId { get; }
        int MarketNo { get; }
        int OperatorNo { get; }
        int RealdealSerialNo { get; }
        string ReportCode { get; }
        int TradeInterfaceType { get; }
    }

    public class NeeqRealDealCache : CacheRow, INeeqRealDealCache
    {
        public int AssetId { get; set; }
        public int BatchSerialNo { get; set; }
        public int CombiId { get; set; }
        public int EntrustDirection { get; set; }
        public int EntrustSerialNo { get; set; }
        public int FundId { get; set; }
        public int InsId { get; set; }
        public int MarketNo { get; set; }
        public int OperatorNo { get; set; }
        public int RealdealSerialNo { get; set; }
        public string ReportCode { get; set; }
        public int TradeInterfaceType { get; set; }
    }

    public class NeeqRealDealCacheTable : CacheTable<INeeqRealDealCache, NeeqRealDealCache>
    {
        public NeeqRealDealCacheTable() : base(r => Convert.ToString(r.RealdealSerialNo)) { }
    }

    /// <summary>要约收购</summary>
    public interface IPeracceptoffersCache : ICachePersistent
    {
        int BeginDate { get; }
        int BusinessDate { get; }
        int EndDate { get; }
        int ExchangeType { get; }
        string Market { get; }
        int MarketNo { get; }
        char OfferingFlag { get; }
        string PurchaserName { get; }
        string PurchasingCode { get; }
        double PurchasingPrice { get; }
        string PurchasingProductCode { get; }
        string ReportCode { get; }
        string StockCode { get; }
        int TransferDirection { get; }
    }

    public class PeracceptoffersCache : CacheRow, IPeracceptoffersCache
    {
        public int BeginDate { get; set; }
        public int BusinessDate { get; set; }
        public int EndDate { get; set; }
        public int ExchangeType { get; set; }
        public string Market { get; set; }
        public int MarketNo { get; set; }
        public char OfferingFlag { get; set; }
        public string PurchaserName { get; set; }
        public string PurchasingCode { get; set; }
        public double PurchasingPrice { get; set; }
        public string PurchasingProductCode { get; set; }
        public string ReportCode { get; set; }
        public string StockCode { get; set; }
        public int TransferDirection { get; set; }
    }

    public class PeracceptoffersCacheTable : CacheTable<IPeracceptoffersCache, PeracceptoffersCache>
    {
        public PeracceptoffersCacheTable() : base(r => r.MarketNo + "^" + r.ReportCode) { }
    }

    /// <summary>融资融券委托</summary>
    public interface IRzrqEntrustCache : ICachePersistent
    {
        int AssetId { get; }
        int BatchSerialNo { get; }
        int CombiId { get; }
        double EntrustAmount { get; }
        int EntrustDirection { get; }
        double EntrustPrice { get; }
        char EntrustPriceType { get; }
        int EntrustSerialNo { get; }
        char EntrustStatus { get; }
        int EntrustTime { get; }
        int FundId { get; }
        int InsId { get; }
        int MarketNo { get; }
        int OperatorNo { get; }
        int RelContractNo { get; }
        string ReportCode { get; }
        string RevokeCause { get; }
        string SchemeCode { get; }
        double TotalDealAmount { get; }
        double TotalDealBalance { get; }
        int TradeInterfaceType { get; }
    }

    public class RzrqEntrustCache : CacheRow, IRzrqEntrustCache
    {
        public int AssetId { get; set; }
        public int BatchSerialNo { get; set; }
        public int CombiId { get; set; }
        public double EntrustAmount { get; set; }
        public int EntrustDirection { get; set; }
        public double EntrustPrice { get; set; }
        public char EntrustPriceType { get; set; }
        public int EntrustSerialNo { get; set; }
        public char EntrustStatus { get; set; }
        public int EntrustTime { get; set; }
        public int FundId { get; set; }
        public int InsId { get; set; }
        public int MarketNo { get; set; }
        public int OperatorNo { get; set; }
        public int RelContractNo { get; set; }
        public string ReportCode { get; set; }
        public string RevokeCause { get; set; }
        public string SchemeCode { get; set; }
        public double TotalDealAmount { get; set; }
        public double TotalDealBalance { get; set; }
        public int TradeInterfaceType { get; set; }
    }

    public class RzrqEntrustCacheTable : CacheTable<IRzrqEntrustCache, RzrqEntrustCache>
    {
        public RzrqEntrustCacheTable() : base(r => Convert.ToString(r.EntrustSerialNo)) { }

        public IRzrqEntrustCache GetPK(int entrustSerialNo)
        {
            return One(r => r.EntrustSerialNo == entrustSerialNo);
        }

        public List<IRzrqEntrustCache> Get1(int insId)
        {
            return Where(r => r.InsId == insId);
        }
    }

    /// <summary>融资可用</summary>
    public interface IRzrqFinanceEnableCache : ICachePersistent
    {
        double AvailableBalance { get; }
    }

    public class RzrqFinanceEnableCache : CacheRow, IRzrqFinanceEnableCache
    {
        public double AvailableBalance { get; set; }
        public int AssetId { get; set; }
        public int FundId { get; set; }
        public char FinanceType { get; set; }
    }

    public class RzrqFinanceEnableCacheTable : CacheTable<IRzrqFinanceEnableCache, RzrqFinanceEnableCache>
    {
        public RzrqFinanceEnableCacheTable() : base(r => r.AssetId + "^" + r.FundId + "^" + r.FinanceType) { }

        public IRzrqFinanceEnableCache GetPK(int assetId, int fundId, char financeType, bool refresh)
        {
            return One(r => r.AssetId == assetId && r.FundId == fundId && r.FinanceType == financeType);
        }
    }

    /// <summary>沪深资金</summary>
    public interface IShszCashCache : ICachePersistent
    {
        double AssetNetValue { get; }
        double BeginCash { get; }
        double BondAsset { get; }
        double BondCost { get; }
        double BondFloatingProfit { get; }
        double CurrentCash { get; }
        double FundAsset { get; }
        double FundCost { get; }
        double FundFloatingProfit { get; }
        double HgAsset { get; }
        double Nav { get; }
        double NetValue { get; }
        double StockAssetValue { get; }
        double StockCost { get; }
        double StockFloatingProfit { get; }
        double TotalProfit { get; }
    }

    public class ShszCashCache : CacheRow, IShszCashCache
    {
        public double AssetNetValue { get; set; }
        public double BeginCash { get; set; }
        public double BondAsset { get; set; }
        public double BondCost { get; set; }
        public double BondFloatingProfit { get; set; }
        public double CurrentCash { get; set; }
        public double FundAsset { get; set; }
        public double FundCost { get; set; }
        public double FundFloatingProfit { get; set; }
        public double HgAsset { get; set; }
        public double Nav { get; set; }
        public double NetValue { get; set; }
        public double StockAssetValue { get; set; }
        public double StockCost { get; set; }
        public double StockFloatingProfit { get; set; }
        public double TotalProfit { get; set; }
        public int AssetId { get; set; }
        public int FundId { get; set; }
    }

    public class ShszCashCacheTable : CacheTable<IShszCashCache, ShszCashCache>
    {
        public ShszCashCacheTable() : base(r => r.AssetId + "^" + r.FundId) { }

        public IShszCashCache GetPK(int assetId, int fundId)
        {
            return One(r => r.AssetId == assetId && r.FundId == fundId);
        }

        public IShszCashCache GetPK(int assetId, int fundId, bool refresh)
        {
            return One(r => r.AssetId == assetId && r.FundId == fundId);
        }
    }

    /// <summary>沪深固收证券信息</summary>
    public interface IShszFixedStockCache : ICachePersistent
    {
        int IssuerId { get; }
        string TradePlatformList { get; }
    }

    public class ShszFixedStockCache : CacheRow, IShszFixedStockCache
    {
        public int IssuerId { get; set; }
        public string TradePlatformList { get; set; }
        public string ReportCode { get; set; }
        public int MarketNo { get; set; }
    }

    public class ShszFixedStockCacheTable : CacheTable<IShszFixedStockCache, ShszFixedStockCache>
    {
        public ShszFixedStockCacheTable() : base(r => r.ReportCode + "^" + r.MarketNo) { }

        public IShszFixedStockCache GetPK(string reportCode, int marketNo, bool refresh)
        {
            return One(r => r.ReportCode == reportCode && r.MarketNo == marketNo);
        }
    }

    /// <summary>沪深指令可用资金</summary>
    public interface IShszInsAvailCache : ICachePersistent
    {
        double T1CashAvailableValue { get; }
    }

    public class ShszInsAvailCache : CacheRow, IShszInsAvailCache
    {
        public double T1CashAvailableValue { get; set; }
        public int FundId { get; set; }
        public int AssetId { get; set; }
    }

    public class ShszInsAvailCacheTable : CacheTable<IShszInsAvailCache, ShszInsAvailCache>
    {
        public ShszInsAvailCacheTable() : base(r => r.FundId + "^" + r.AssetId) { }

        public IShszInsAvailCache GetPK(int fundId, int assetId)
        {
            return One(r => r.FundId == fundId && r.AssetId == assetId);
        }

        public IShszInsAvailCache GetPK(int fundId, int assetId, bool refresh)
        {
            return One(r => r.FundId == fundId && r.AssetId == assetId);
        }
    }

    /// <summary>沪深交易可用资金</summary>
    public interface IShszTradeAvailCache : ICachePersistent
    {
        double T1CashAvailableValue { get; }
    }

    public class ShszTradeAvailCache : CacheRow, IShszTradeAvailCache
    {
        public double T1CashAvailableValue { get; set; }
        public int FundId { get; set; }
        public int AssetId { get; set; }
    }

    public class ShszTradeAvailCacheTable : CacheTable<IShszTradeAvailCache, ShszTradeAvailCache>
    {
        public ShszTradeAvailCacheTable() : base(r => r.FundId + "^" + r.AssetId) { }

        public IShszTradeAvailCache GetPK(int fundId, int assetId, bool refresh)
        {
            return One(r => r.FundId == fundId && r.AssetId == assetId);
        }
    }

    /// <summary>现货通用业务</summary>
    public interface ISpotCommBusinessCache : ICachePersistent
    {
        bool SupportModifyEntrust { get; }
    }

    public class SpotCommBusinessCache : CacheRow, ISpotCommBusinessCache
    {
        public bool SupportModifyEntrust { get; set; }
        public int MarketNo { get; set; }
        public int TradePlatform { get; set; }
        public int StockType { get; set; }
        public int EntrustDirection { get; set; }
        public string BlockType { get; set; }
    }

    public class SpotCommBusinessCacheTable : CacheTable<ISpotCommBusinessCache, SpotCommBusinessCache>
    {
        public SpotCommBusinessCacheTable() : base(r => r.MarketNo + "^" + r.TradePlatform + "^" + r.StockType + "^" + r.EntrustDirection + "^" + r.BlockType) { }

        public ISpotCommBusinessCache GetPK(int marketNo, int tradePlatform, int stockType, int entrustDirection, string blockType)
        {
            return One(r => r.MarketNo == marketNo && r.TradePlatform == tradePlatform && r.StockType == stockType && r.EntrustDirection == entrustDirection && r.BlockType == blockType);
        }

        public ISpotCommBusinessCache GetPK(int marketNo, int tradePlatform, int stockType, int entrustDirection, string blockType, bool refresh)
        {
            return One(r => r.MarketNo == marketNo && r.TradePlatform == tradePlatform && r.StockType == stockType && r.EntrustDirection == entrustDirection && r.BlockType == blockType);
        }
    }

    /// <summary>现货委托</summary>
    public interface ISpotEntrustCache : ICachePersistent
    {
        int ArbitrageSerialNo { get; }
        int AssetId { get; }
        int BatchSerialNo { get; }
        double CancelAmount { get; }
        int CombiId { get; }
        double EntrustAmount { get; }
        double EntrustBalance { get; }
        int EntrustDirection { get; }
        int EntrustId { get; }
        double EntrustPrice { get; }
        char EntrustPriceType { get; }
        int EntrustSerialNo { get; }
        char EntrustStatus { get; }
        int EntrustTime { get; }
        int FundId { get; }
        int IndexDailyModify { get; }
        int InsId { get; }
        int InsStockId { get; }
        int MarketNo { get; }
        int OperatorNo { get; }
        int RelContractNo { get; }
        string ReportCode { get; }
        string RevokeCause { get; }
        string SchemeCode { get; }
        string SchemeInsCode { get; }
        double TotalDealAmount { get; }
        double TotalDealBalance { get; }
        int TradeInterfaceType { get; }
    }

    public class SpotEntrustCache : CacheRow, ISpotEntrustCache
    {
        public int ArbitrageSerialNo { get; set; }
        public int AssetId { get; set; }
        public int BatchSerialNo { get; set; }
        public double CancelAmount { get; set; }
        public int CombiId { get; set; }
        public double EntrustAmount { get; set; }
        public double EntrustBalance { get; set; }
        public int EntrustDirection { get; set; }
        public int EntrustId { get; set; }
        public double EntrustPrice { get; set; }
        public char EntrustPriceType { get; set; }
        public int EntrustSerialNo { get; set; }
        public char EntrustStatus { get; set; }
        public int EntrustTime { get; set; }
        public int FundId { get; set; }
        public int IndexDailyModify { get; set; }
        public int InsId { get; set; }
        public int InsStockId { get; set; }
        public int MarketNo { get; set; }
        public int OperatorNo { get; set; }
        public int RelContractNo { get; set; }
        public string ReportCode { get; set; }
        public string RevokeCause { get; set; }
        public string SchemeCode { get; set; } = ""; // 无方案时服务端给空串
        public string SchemeInsCode { get; set; }
        public double TotalDealAmount { get; set; }
        public double TotalDealBalance { get; set; }
        public int TradeInterfaceType { get; set; }
    }

    public class SpotEntrustCacheTable : CacheTable<ISpotEntrustCache, SpotEntrustCache>
    {
        public SpotEntrustCacheTable() : base(r => Convert.ToString(r.EntrustSerialNo)) { }

        public ISpotEntrustCache GetPK(int entrustSerialNo)
        {
            return One(r => r.EntrustSerialNo == entrustSerialNo);
        }

        public ISpotEntrustCache GetPK(int entrustSerialNo, bool refresh)
        {
            return One(r => r.EntrustSerialNo == entrustSerialNo);
        }

        public List<ISpotEntrustCache> Get4(int insId)
        {
            return Where(r => r.InsId == insId);
        }
    }

    /// <summary>现货持仓</summary>
    public interface ISpotPositionCache : ICachePersistent
    {
        int AccountNo { get; }
        int AssetId { get; }
        string AssetType { get; }
        double BeginAmount { get; }
        double BuyAmount { get; }
        int CombiId { get; }
        double CurrentAmount { get; }
        double EnableAmount { get; }
        int FundId { get; }
        char InvestType { get; }
        int MarketNo { get; }
        double OriginalInterestCost { get; }
        double OriginalInterestProfit { get; }
        double OriginalRealCost { get; }
        double OriginalRealProfit { get; }
        int Position { get; }
        string ReportCode { get; }
        double SaleAmount { get; }
        string StockCode { get; }
        string StockholderId { get; }
        string combiNo { get; }
        string fundNo { get; }
        int marketNo { get; }
        string registerShareholderNo { get; }
        string stockCode { get; }
    }

    public class SpotPositionCache : CacheRow, ISpotPositionCache
    {
        public int AccountNo { get { return AssetId; } }   // 持仓所在账户即资产单元
        public int AssetId { get; set; }
        public string AssetType { get; set; }
        public double BeginAmount { get; set; }
        public double BuyAmount { get; set; }
        public int CombiId { get; set; }
        public double CurrentAmount { get; set; }
        public double EnableAmount { get; set; }
        public int FundId { get; set; }
        public char InvestType { get; set; }
        public int MarketNo { get; set; }
        public double OriginalInterestCost { get; set; }
        public double OriginalInterestProfit { get; set; }
        public double OriginalRealCost { get; set; }
        public double OriginalRealProfit { get; set; }
        public int Position { get; set; }
        public string ReportCode { get; set; }
        public double SaleAmount { get; set; }
        public string StockCode { get { return ReportCode; } }
        public string StockholderId { get; set; }
        public string combiNo { get { return CombiId.ToString(); } }
        public string fundNo { get { return FundId.ToString(); } }
        public int marketNo { get { return MarketNo; } }
        public string registerShareholderNo { get { return StockholderId; } }
        public string stockCode { get { return ReportCode; } }
    }

    public class SpotPositionCacheTable : CacheTable<ISpotPositionCache, SpotPositionCache>
    {
        public SpotPositionCacheTable() : base(r => r.CombiId + "^" + r.MarketNo + "^" + r.ReportCode + "^" + r.StockholderId + "^" + r.InvestType) { }

        public List<ISpotPositionCache> Get1(int assetId)
        {
            return Where(r => r.AssetId == assetId);
        }

        public List<ISpotPositionCache> Get2(int assetId, string reportCode, int marketNo)
        {
            return Where(r => r.AssetId == assetId && r.ReportCode == reportCode && r.MarketNo == marketNo);
        }

        public List<ISpotPositionCache> Get4(int combiId, string reportCode, int marketNo)
        {
            return Where(r => r.CombiId == combiId && r.ReportCode == reportCode && r.MarketNo == marketNo);
        }
    }

    /// <summary>现货预埋单</summary>
    public interface ISpotPreCache : ICachePersistent
    {
    }

    public class SpotPreCache : CacheRow, ISpotPreCache
    {
        public int SchemeCode { get; set; }
    }

    public class SpotPreCacheTable : CacheTable<ISpotPreCache, SpotPreCache>
    {
        public SpotPreCacheTable() : base(r => Convert.ToString(r.SchemeCode)) { }

        public ISpotPreCache GetPK(int schemeCode)
        {
            return One(r => r.SchemeCode == schemeCode);
        }

        public ISpotPreCache GetPK(int schemeCode, bool refresh)
        {
            return One(r => r.SchemeCode == schemeCode);
        }
    }

    /// <summary>现货成交</summary>
    public interface ISpotRealdealCache : ICachePersistent
    {
        int AssetId { get; }
        int BatchSerialNo { get; }
        int BusinessDate { get; }
        int CombiId { get; }
        double DealAmount { get; }
        double DealBalance { get; }
        int DealNo { get; }
        double DealPrice { get; }
        int DealTime { get; }
        int EntrustDirection { get; }
        int EntrustSerialNo { get; }
        string ExternalOrdid { get; }
        double FeeCommission { get; }
        double FeeGh { get; }
        double FeeJs { get; }
        double FeeJsfw { get; }
        double FeeYh { get; }
        double FeeZg { get; }
        int FundId { get; }
        int IndexDailyModify { get; }
        int InsId { get; }
        int MarketNo { get; }
        int OperatorNo { get; }
        int RealdealSerialNo { get; }
        string ReportCode { get; }
        string SchemeCode { get; }
        string SchemeInsCode { get; }
        string StockholderId { get; }
        double TotalFee { get; }
        int TradeInterfaceType { get; }
        int TradePlatformId { get; }
    }

    public class SpotRealdealCache : CacheRow, ISpotRealdealCache
    {
        public int AssetId { get; set; }
        public int BatchSerialNo { get; set; }
        public int BusinessDate { get; set; }
        public int CombiId { get; set; }
        public double DealAmount { get; set; }
        public double DealBalance { get; set; }
        public int DealNo { get; set; }
        public double DealPrice { get; set; }
        public int DealTime { get; set; }
        public int EntrustDirection { get; set; }
        public int EntrustSerialNo { get; set; }
        public string ExternalOrdid { get; set; }
        public double FeeCommission { get; set; }
        public double FeeGh { get; set; }
        public double FeeJs { get; set; }
        public double FeeJsfw { get; set; }
        public double FeeYh { get; set; }
        public double FeeZg { get; set; }
        public int FundId { get; set; }
        public int IndexDailyModify { get; set; }
        public int InsId { get; set; }
        public int MarketNo { get; set; }
        public int OperatorNo { get; set; }
        public int RealdealSerialNo { get; set; }
        public string ReportCode { get; set; }
        public string SchemeCode { get; set; }
        public string SchemeInsCode { get; set; }
        public string StockholderId { get; set; }
        public double TotalFee { get; set; }
        public int TradeInterfaceType { get; set; }
        public int TradePlatformId { get; set; }
    }

    public interface ISpotRealdealCacheTable : ICacheReader<ISpotRealdealCache>
    {
    }

    public class SpotRealdealCacheTable : CacheTable<ISpotRealdealCache, SpotRealdealCache>, ISpotRealdealCacheTable
    {
        public SpotRealdealCacheTable() : base(r => Convert.ToString(r.RealdealSerialNo)) { }

        public ISpotRealdealCache GetPK(int realdealSerialNo, bool refresh)
        {
            return One(r => r.RealdealSerialNo == realdealSerialNo);
        }

        public List<ISpotRealdealCache> Get4(int entrustSerialNo)
        {
            return Where(r => r.EntrustSerialNo == entrustSerialNo);
        }

        public List<ISpotRealdealCache> Get5(int insId)
        {
            return Where(r => r.InsId == insId);
        }
    }

    /// <summary>现货指令可卖</summary>
    public interface ISpotStockInsSellEnableCache : ICachePersistent
    {
        double AvailableAmount { get; }
        double PositionEnableAmount { get; }
    }

    public class SpotStockInsSellEnableCache : CacheRow, ISpotStockInsSellEnableCache
    {
        public double AvailableAmount { get; set; }
        public double PositionEnableAmount { get; set; }
        public int CombiId { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public char InvestType { get; set; }
        public int EntrustDirection { get; set; }
        public int FundId { get; set; }
        public int AssetId { get; set; }
    }

    public class SpotStockInsSellEnableCacheTable : CacheTable<ISpotStockInsSellEnableCache, SpotStockInsSellEnableCache>
    {
        public SpotStockInsSellEnableCacheTable() : base(r => r.CombiId + "^" + r.MarketNo + "^" + r.ReportCode + "^" + r.InvestType + "^" + r.EntrustDirection + "^" + r.FundId + "^" + r.AssetId) { }

        /// <summary>存放的行；没有时由持仓得出（持仓可用为该持仓的可用数量），也无持仓时为空行</summary>
        public ISpotStockInsSellEnableCache GetPK(int combiId, int marketNo, string reportCode, char investType, int entrustDirection, int fundId, int assetId, bool refresh)
        {
            ISpotStockInsSellEnableCache row = One(r => r.CombiId == combiId && r.MarketNo == marketNo && r.ReportCode == reportCode && r.InvestType == investType && r.EntrustDirection == entrustDirection && r.FundId == fundId && r.AssetId == assetId);
            var positions = GContext.Get<IClientCacheReader>().SpotPosition.Get4(combiId, reportCode, marketNo).FindAll(p => p.InvestType == investType && p.FundId == fundId && p.AssetId == assetId);
            if (!row.IsNull() || positions.Count == 0) return row;
            double enable = 0;
            positions.ForEach(p => enable += p.EnableAmount);
            return new SpotStockInsSellEnableCache { CombiId = combiId, MarketNo = marketNo, ReportCode = reportCode, InvestType = investType, EntrustDirection = entrustDirection, FundId = fundId, AssetId = assetId, PositionEnableAmount = enable };
        }
    }

    /// <summary>现货策略</summary>
    public interface ISpotStrategyCache : ICachePersistent
    {
    }

    public class SpotStrategyCache : CacheRow, ISpotStrategyCache
    {
        public int StrategyId { get; set; }
        public int InsId { get; set; }
    }

    public class SpotStrategyCacheTable : CacheTable<ISpotStrategyCache, SpotStrategyCache>
    {
        public SpotStrategyCacheTable() : base(r => Convert.ToString(r.StrategyId)) { }

        public ISpotStrategyCache GetPK(int strategyId, bool refresh)
        {
            return One(r => r.StrategyId == strategyId);
        }

        public List<ISpotStrategyCache> Get1(int insId)
        {
            return Where(r => r.InsId == insId);
        }
    }

    /// <summary>现货交易业务</summary>
    public interface ISpotTradeBusinessCache : ICachePersistent
    {
        string PriceTypeList { get; }
    }

    public class SpotTradeBusinessCache : CacheRow, ISpotTradeBusinessCache
    {
        public string PriceTypeList { get; set; }
        public int MarketNo { get; set; }
        public int TradePlatform { get; set; }
        public int StockType { get; set; }
        public int EntrustDirection { get; set; }
        public string BlockType { get; set; }
    }

    public class SpotTradeBusinessCacheTable : CacheTable<ISpotTradeBusinessCache, SpotTradeBusinessCache>
    {
        public SpotTradeBusinessCacheTable() : base(r => r.MarketNo + "^" + r.TradePlatform + "^" + r.StockType + "^" + r.EntrustDirection + "^" + r.BlockType) { }

        public ISpotTradeBusinessCache GetPK(int marketNo, int tradePlatform, int stockType, int entrustDirection, string blockType, bool refresh)
        {
            return One(r => r.MarketNo == marketNo && r.TradePlatform == tradePlatform && r.StockType == stockType && r.EntrustDirection == entrustDirection && r.BlockType == blockType);
        }
    }

    /// <summary>算法厂商</summary>
    public interface IStormCompanyAlgoCache : ICachePersistent
    {
        string AlgoBusinClass { get; }
        int AlgocompId { get; }
        string BSMark { get; }
        string Belong { get; }
        string CompanyCode { get; }
        string EntrustDirections { get; }
        string SecuityType { get; }
        string SecurityType { get; }
        string StockTypeOptions { get; }
        string StormCompanyAlgoCode { get; }
        string StrategyName { get; }
        string TradeDirect { get; }
    }

    public class StormCompanyAlgoCache : CacheRow, IStormCompanyAlgoCache
    {
        public string AlgoBusinClass { get; set; }
        public int AlgocompId { get; set; }
        public string BSMark { get; set; }
        public string Belong { get; set; }
        public string CompanyCode { get; set; }
        public string EntrustDirections { get; set; }
        public string SecuityType { get; set; }
        public string SecurityType { get; set; }
        public string StockTypeOptions { get; set; }
        public string StormCompanyAlgoCode { get; set; }
        public string StrategyName { get; set; }
        public string TradeDirect { get; set; }
    }

    public class StormCompanyAlgoCacheTable : CacheTable<IStormCompanyAlgoCache, StormCompanyAlgoCache>
    {
        public StormCompanyAlgoCacheTable() : base(r => Convert.ToString(r.CompanyCode)) { }
    }

    /// <summary>固收成交明细（成交查询的行）</summary>
    public class BondRealDealCache : CacheRow
    {
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public double DealAmount { get; set; }
        public double DealBalance { get; set; }
        public double DealPrice { get; set; }
        public int DealSerialNo { get; set; }
        public char DealStatus { get; set; }
        public string EngagedNo { get; set; }
        public double EntrustAmount { get; set; }
        public double EntrustBalance { get; set; }
        public int EntrustDirection { get; set; }
        public double EntrustPrice { get; set; }
        public int EntrustSerialNo { get; set; }
        public DateTime EntrustTime { get; set; }
        public int FundId { get; set; }
        public int MarketNo { get; set; }
        public string Note { get; set; }
        public string OppositeConpanyCode { get; set; }
        public string OppositeLinkman { get; set; }
        public string OppositePhoneNo { get; set; }
        public string OppositeSeat { get; set; }
        public string Orderid { get; set; }
        public char PriceType { get; set; }
        public string ReportCode { get; set; }
        public string RivalTradercode { get; set; }
        public string SzBondTradeMethod { get; set; }
    }

    /// <summary>大宗成交</summary>
    public interface IBulkRealDealCache : ICachePersistent
    {
        int AssetId { get; }
        int BatchSerialNo { get; }
        int CombiId { get; }
        int EntrustDirection { get; }
        int EntrustSerialNo { get; }
        int FundId { get; }
        int InsId { get; }
        int MarketNo { get; }
        int OperatorNo { get; }
        int RealdealSerialNo { get; }
        string ReportCode { get; }
        int TradeInterfaceType { get; }
    }

    /// <summary>融资融券成交</summary>
    public interface IRzrqRealdealCache : ICachePersistent
    {
        int AssetId { get; }
        int BatchSerialNo { get; }
        int CombiId { get; }
        int EntrustDirection { get; }
        int EntrustSerialNo { get; }
        int FundId { get; }
        int InsId { get; }
        int MarketNo { get; }
        int OperatorNo { get; }
        int RealdealSerialNo { get; }
        string ReportCode { get; }
        string SchemeCode { get; }
        int TradeInterfaceType { get; }
    }

    /// <summary>现货交易证券类别</summary>
    public interface ISpotTradeStockTypeCache : ICachePersistent
    {
        int ClickEntrustDirection { get; }
        string PriceUnit { get; }
        string QuotationFormat { get; }
    }
}

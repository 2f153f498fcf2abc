// Stand-in for the client cache tables of BRITEREX.Cache (the real client library is not available): the reader
// IClientCacheReader and its in-memory tables (securities, products, units, combis, markets, dictionaries, ...) of
// rows that implement the row interfaces the code reads; rows start from stubs/data/cache.txt (StubCacheData).
using System;
using System.Collections.Generic;

namespace BRITEREX.Cache
{
    /// <summary>客户端缓存读取</summary>
    public interface IClientCacheReader
    {
        AssetCacheTable Asset { get; }
        BondAppraiseInnerCacheTable BondAppraiseInner { get; }
        BondAppraiseOutCacheTable BondAppraiseOut { get; }
        BondQueryCacheTable BondQuery { get; }
        CombiCacheTable Combi { get; }
        DictionaryCacheTable Dictionary { get; }
        EntrustDirectionCacheTable EntrustDirection { get; }
        EntrustDirectionDefineCacheTable EntrustDirectionDefine { get; }
        EtfBaseInfoCacheTable EtfBaseInfo { get; }
        EtfBaseInfoQueryCacheTable EtfBaseInfoQuery { get; }
        FjInvestFundInfoCacheTable FjInvestFundInfo { get; }
        FundCacheTable Fund { get; }
        FundParamValueCacheTable FundParamValue { get; }
        InsApproveResultCacheTable InsApproveResult { get; }
        InvestFundInfoCacheTable InvestFundInfo { get; }
        LofFundParamCacheTable LofFundParam { get; }
        MarketCacheTable Market { get; }
        OperatorCacheTable Operator { get; }
        OptionPropertyCacheTable OptionProperty { get; }
        OrganizationCacheTable Organization { get; }
        PriceIntervalCacheTable PriceInterval { get; }
        QuotationCacheTable Quotation { get; }
        StockCacheTable Stock { get; }
        StockQueryCacheTable StockQuery { get; }
        StockTypeDefineCacheTable StockTypeDefine { get; }
        StockholderCacheTable Stockholder { get; }
        SysParamValueCacheTable SysParamValue { get; }
        TcdrpropertyCacheTable Tcdrproperty { get; }
        TradeRivalCacheTable TradeRival { get; }
        TradeRivalLinkmanCacheTable TradeRivalLinkman { get; }
    }

    /// <summary>客户端缓存：各表的内存实现</summary>
    public class ClientCacheReader : IClientCacheReader
    {
        public AssetCacheTable Asset { get; } = new AssetCacheTable();
        public BondAppraiseInnerCacheTable BondAppraiseInner { get; } = new BondAppraiseInnerCacheTable();
        public BondAppraiseOutCacheTable BondAppraiseOut { get; } = new BondAppraiseOutCacheTable();
        public BondQueryCacheTable BondQuery { get; } = new BondQueryCacheTable();
        public CombiCacheTable Combi { get; } = new CombiCacheTable();
        public DictionaryCacheTable Dictionary { get; } = new DictionaryCacheTable();
        public EntrustDirectionCacheTable EntrustDirection { get; } = new EntrustDirectionCacheTable();
        public EntrustDirectionDefineCacheTable EntrustDirectionDefine { get; } = new EntrustDirectionDefineCacheTable();
        public EtfBaseInfoCacheTable EtfBaseInfo { get; } = new EtfBaseInfoCacheTable();
        public EtfBaseInfoQueryCacheTable EtfBaseInfoQuery { get; } = new EtfBaseInfoQueryCacheTable();
        public FjInvestFundInfoCacheTable FjInvestFundInfo { get; } = new FjInvestFundInfoCacheTable();
        public FundCacheTable Fund { get; } = new FundCacheTable();
        public FundParamValueCacheTable FundParamValue { get; } = new FundParamValueCacheTable();
        public InsApproveResultCacheTable InsApproveResult { get; } = new InsApproveResultCacheTable();
        public InvestFundInfoCacheTable InvestFundInfo { get; } = new InvestFundInfoCacheTable();
        public LofFundParamCacheTable LofFundParam { get; } = new LofFundParamCacheTable();
        public MarketCacheTable Market { get; } = new MarketCacheTable();
        public OperatorCacheTable Operator { get; } = new OperatorCacheTable();
        public OptionPropertyCacheTable OptionProperty { get; } = new OptionPropertyCacheTable();
        public OrganizationCacheTable Organization { get; } = new OrganizationCacheTable();
        public PriceIntervalCacheTable PriceInterval { get; } = new PriceIntervalCacheTable();
        public QuotationCacheTable Quotation { get; } = new QuotationCacheTable();
        public StockCacheTable Stock { get; } = new StockCacheTable();
        public StockQueryCacheTable StockQuery { get; } = new StockQueryCacheTable();
        public StockTypeDefineCacheTable StockTypeDefine { get; } = new StockTypeDefineCacheTable();
        public StockholderCacheTable Stockholder { get; } = new StockholderCacheTable();
        public SysParamValueCacheTable SysParamValue { get; } = new SysParamValueCacheTable();
        public TcdrpropertyCacheTable Tcdrproperty { get; } = new TcdrpropertyCacheTable();
        public TradeRivalCacheTable TradeRival { get; } = new TradeRivalCacheTable();
        public TradeRivalLinkmanCacheTable TradeRivalLinkman { get; } = new TradeRivalLinkmanCacheTable();
    }

    /// <summary>资产单元</summary>
    public interface IAssetCache : ICachePersistent
    {
        int AssetId { get; }
        char AssetManageType { get; }
        string AssetName { get; }
        string BusinessPropertyList { get; }
        int FundId { get; }
    }

    public class AssetCache : CacheRow, IAssetCache
    {
        public int AssetId { get; set; }
        public char AssetManageType { get; set; }
        public string AssetName { get; set; }
        public string BusinessPropertyList { get; set; }
        public int FundId { get; set; }
    }

    public interface IAssetCacheTable : ICacheReader<IAssetCache>
    {
    }

    public class AssetCacheTable : CacheTable<IAssetCache, AssetCache>, IAssetCacheTable
    {
        public AssetCacheTable() : base(r => Convert.ToString(r.AssetId)) { }

        public IAssetCache GetPK(int assetId)
        {
            return One(r => r.AssetId == assetId);
        }

        public IAssetCache GetPK(int assetId, bool refresh)
        {
            return One(r => r.AssetId == assetId);
        }
    }

    /// <summary>债券内部评级</summary>
    public interface IBondAppraiseInnerCache : ICachePersistent
    {
        string OverallAppraise { get; }
    }

    public class BondAppraiseInnerCache : CacheRow, IBondAppraiseInnerCache
    {
        public string OverallAppraise { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
    }

    public class BondAppraiseInnerCacheTable : CacheTable<IBondAppraiseInnerCache, BondAppraiseInnerCache>
    {
        public BondAppraiseInnerCacheTable() : base(r => r.MarketNo + "^" + r.ReportCode) { }

        public IBondAppraiseInnerCache GetPK(int marketNo, string reportCode, bool refresh)
        {
            return One(r => r.MarketNo == marketNo && r.ReportCode == reportCode);
        }
    }

    /// <summary>债券外部评级</summary>
    public interface IBondAppraiseOutCache : ICachePersistent
    {
        string OverallAppraise { get; }
    }

    public class BondAppraiseOutCache : CacheRow, IBondAppraiseOutCache
    {
        public string OverallAppraise { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public string AppraiseOrgan { get; set; }
    }

    public class BondAppraiseOutCacheTable : CacheTable<IBondAppraiseOutCache, BondAppraiseOutCache>
    {
        public BondAppraiseOutCacheTable() : base(r => r.MarketNo + "^" + r.ReportCode + "^" + r.AppraiseOrgan) { }

        public List<IBondAppraiseOutCache> Get1(int marketNo, string reportCode)
        {
            return Where(r => r.MarketNo == marketNo && r.ReportCode == reportCode);
        }
    }

    /// <summary>债券信息</summary>
    public interface IBondQueryCache : ICachePersistent, BRITEREX.CacheWF.IClientBondInformation
    {
        double BondInterest { get; }
        double CurrFacePrice { get; }
        int InterestPayFreq { get; }
        char InterestRateType { get; }
        string LeftTerm { get; }
        char PayInterestType { get; }
        double ValuateConvexity { get; }
        double ValuateDuration { get; }
        double ValuatePointValue { get; }
        double ValuateWaitingPeriod { get; }
        double YearRate { get; }
    }

    public class BondQueryCache : CacheRow, IBondQueryCache
    {
        public double BondInterest { get; set; }
        public double CurrFacePrice { get; set; }
        public int InterestPayFreq { get; set; }
        public char InterestRateType { get; set; }
        public bool IsNetPrice { get; set; }
        public string LeftTerm { get; set; }
        public char PayInterestType { get; set; }
        public double ValuateConvexity { get; set; }
        public double ValuateDuration { get; set; }
        public double ValuatePointValue { get; set; }
        public double ValuateWaitingPeriod { get; set; }
        public double YearRate { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }

        // 以下为债券自身的要素，交易服务桩的债券计算与同发行人查询用（日期为 yyyyMMdd）
        public int ValueDate { get; set; }
        public int MaturityDate { get; set; }
        public int PublishDate { get; set; }
        public int ListingDate { get; set; }
        public double IssueAmount { get; set; }
    }

    public class BondQueryCacheTable : CacheTable<IBondQueryCache, BondQueryCache>
    {
        public BondQueryCacheTable() : base(r => r.MarketNo + "^" + r.ReportCode) { }

        public IBondQueryCache GetPK(int marketNo, string reportCode)
        {
            return One(r => r.MarketNo == marketNo && r.ReportCode == reportCode);
        }

        public IBondQueryCache GetPK(int marketNo, string reportCode, bool refresh)
        {
            return GetPK(marketNo, reportCode);
        }
    }

    /// <summary>投资组合</summary>
    public interface ICombiCache : ICachePersistent
    {
        int CombiId { get; }
        string CombiName { get; }
    }

    public class CombiCache : CacheRow, ICombiCache
    {
        public int CombiId { get; set; }
        public string CombiName { get; set; }
        /// <summary>组合所属的资产单元（单元下拉框按组合列出时用）</summary>
        public int AssetId { get; set; }
    }

    public interface ICombiCacheTable : ICacheReader<ICombiCache>
    {
    }

    public class CombiCacheTable : CacheTable<ICombiCache, CombiCache>, ICombiCacheTable
    {
        public CombiCacheTable() : base(r => Convert.ToString(r.CombiId)) { }

        public ICombiCache GetPK(int combiId)
        {
            return One(r => r.CombiId == combiId);
        }

        public ICombiCache GetPK(int combiId, bool refresh)
        {
            return One(r => r.CombiId == combiId);
        }
    }

    /// <summary>数据字典</summary>
    public interface IDictionaryCache : ICachePersistent
    {
        string SubDicName { get; }
    }

    public class DictionaryCache : CacheRow, IDictionaryCache
    {
        public string SubDicName { get; set; }
        public int DictionaryId { get; set; }
        public string SubDicCode { get; set; }
    }

    public class DictionaryCacheTable : CacheTable<IDictionaryCache, DictionaryCache>
    {
        public DictionaryCacheTable() : base(r => r.DictionaryId + "^" + r.SubDicCode) { }

        public IDictionaryCache GetPK(int dictionaryId, string subDicCode)
        {
            return One(r => r.DictionaryId == dictionaryId && r.SubDicCode == subDicCode);
        }

        public IDictionaryCache GetPK(int dictionaryId, string subDicCode, bool refresh)
        {
            return One(r => r.DictionaryId == dictionaryId && r.SubDicCode == subDicCode);
        }
    }

    /// <summary>委托方向</summary>
    public interface IEntrustDirectionCache : ICachePersistent
    {
        int EntrustDirection { get; }
        int EntrustDirectionID { get; }
        string EntrustDirectionName { get; }
    }

    public class EntrustDirectionCache : CacheRow, IEntrustDirectionCache
    {
        public int EntrustDirection { get; set; }
        public int EntrustDirectionID { get; set; }
        public string EntrustDirectionName { get; set; }
    }

    public class EntrustDirectionCacheTable : CacheTable<IEntrustDirectionCache, EntrustDirectionCache>
    {
        public EntrustDirectionCacheTable() : base(r => Convert.ToString(r.EntrustDirection)) { }
    }

    /// <summary>委托方向定义</summary>
    public interface IEntrustDirectionDefineCache : ICachePersistent
    {
        int CashChangeDirection { get; }
        int EntrustDirection { get; }
        string EntrustDirectionName { get; }
        int StockChangeDirection { get; }
    }

    public class EntrustDirectionDefineCache : CacheRow, IEntrustDirectionDefineCache
    {
        public int CashChangeDirection { get; set; }
        public int EntrustDirection { get; set; }
        public string EntrustDirectionName { get; set; }
        public int StockChangeDirection { get; set; }
    }

    public class EntrustDirectionDefineCacheTable : CacheTable<IEntrustDirectionDefineCache, EntrustDirectionDefineCache>
    {
        public EntrustDirectionDefineCacheTable() : base(r => Convert.ToString(r.EntrustDirection)) { }

        public IEntrustDirectionDefineCache GetPK(int entrustDirection)
        {
            return One(r => r.EntrustDirection == entrustDirection);
        }

        public IEntrustDirectionDefineCache GetPK(int entrustDirection, bool refresh)
        {
            return One(r => r.EntrustDirection == entrustDirection);
        }
    }

    /// <summary>ETF基本信息</summary>
    public interface IEtfBaseInfoCache : ICachePersistent
    {
        int BelongType { get; }
        string ETFreportCode { get; }
        string EtfCode1 { get; }
        string FaStockCode { get; }
        int MarketNo { get; }
        string ReportCode { get; }
        string StockCode { get; }
    }

    public class EtfBaseInfoCache : CacheRow, IEtfBaseInfoCache
    {
        public int BelongType { get; set; }
        public string ETFreportCode { get; set; }
        public string EtfCode1 { get; set; }
        public string FaStockCode { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public string StockCode { get; set; }
        public string FirstMarketCode { get; set; }
    }

    public class EtfBaseInfoCacheTable : CacheTable<IEtfBaseInfoCache, EtfBaseInfoCache>
    {
        public EtfBaseInfoCacheTable() : base(r => r.MarketNo + "^" + r.ReportCode) { }

        public IEtfBaseInfoCache GetPK(int marketNo, string reportCode)
        {
            return One(r => r.MarketNo == marketNo && r.ReportCode == reportCode);
        }

        public IEtfBaseInfoCache GetPK(int marketNo, string reportCode, bool refresh)
        {
            return One(r => r.MarketNo == marketNo && r.ReportCode == reportCode);
        }

        public IEtfBaseInfoCache Get1(string firstMarketCode, int marketNo)
        {
            return One(r => r.FirstMarketCode == firstMarketCode && r.MarketNo == marketNo);
        }
    }

    /// <summary>ETF基本信息查询</summary>
    public interface IEtfBaseInfoQueryCache : ICachePersistent
    {
        int EtfReportUnit { get; }
    }

    public class EtfBaseInfoQueryCache : CacheRow, IEtfBaseInfoQueryCache
    {
        public int EtfReportUnit { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
    }

    public class EtfBaseInfoQueryCacheTable : CacheTable<IEtfBaseInfoQueryCache, EtfBaseInfoQueryCache>
    {
        public EtfBaseInfoQueryCacheTable() : base(r => r.MarketNo + "^" + r.ReportCode) { }

        public IEtfBaseInfoQueryCache GetPK(int marketNo, string reportCode)
        {
            return One(r => r.MarketNo == marketNo && r.ReportCode == reportCode);
        }

        public IEtfBaseInfoQueryCache GetPK(int marketNo, string reportCode, bool refresh)
        {
            return One(r => r.MarketNo == marketNo && r.ReportCode == reportCode);
        }
    }

    /// <summary>分级基金信息</summary>
    public interface IFjInvestFundInfoCache : ICachePersistent
    {
        int MarketNo { get; }
        string MotherReportCode { get; }
        int SplitStatus { get; }
    }

    public class FjInvestFundInfoCache : CacheRow, IFjInvestFundInfoCache
    {
        public int MarketNo { get; set; }
        public string MotherReportCode { get; set; }
        public int SplitStatus { get; set; }
        public string ReportCode { get; set; }
    }

    public class FjInvestFundInfoCacheTable : CacheTable<IFjInvestFundInfoCache, FjInvestFundInfoCache>
    {
        public FjInvestFundInfoCacheTable() : base(r => r.MarketNo + "^" + r.ReportCode) { }

        public IFjInvestFundInfoCache GetPK(int marketNo, string reportCode)
        {
            return One(r => r.MarketNo == marketNo && r.ReportCode == reportCode);
        }
    }

    /// <summary>产品</summary>
    public interface IFundCache : ICachePersistent
    {
        int FundId { get; }
        char FundManageType { get; }
        string FundName { get; }
        char IsMomFund { get; }
    }

    public class FundCache : CacheRow, IFundCache
    {
        public int FundId { get; set; }
        public char FundManageType { get; set; }
        public string FundName { get; set; }
        public char IsMomFund { get; set; }
    }

    public interface IFundCacheTable : ICacheReader<IFundCache>
    {
    }

    public class FundCacheTable : CacheTable<IFundCache, FundCache>, IFundCacheTable
    {
        public FundCacheTable() : base(r => Convert.ToString(r.FundId)) { }

        public IFundCache GetPK(int fundId)
        {
            return One(r => r.FundId == fundId);
        }

        public IFundCache GetPK(int fundId, bool refresh)
        {
            return One(r => r.FundId == fundId);
        }
    }

    /// <summary>产品参数值</summary>
    public interface IFundParamValueCache : ICachePersistent
    {
        string ParamValue { get; }
    }

    public class FundParamValueCache : CacheRow, IFundParamValueCache
    {
        public string ParamValue { get; set; }
        public int ParamId { get; set; }
        public int CompanyId { get; set; }
        public int FundId { get; set; }
    }

    public class FundParamValueCacheTable : CacheTable<IFundParamValueCache, FundParamValueCache>
    {
        public FundParamValueCacheTable() : base(r => r.ParamId + "^" + r.CompanyId + "^" + r.FundId) { }

        public IFundParamValueCache GetPK(int paramId, int companyId, int fundId)
        {
            return One(r => r.ParamId == paramId && r.CompanyId == companyId && r.FundId == fundId);
        }

        public IFundParamValueCache GetPK(int paramId, int companyId, int fundId, bool refresh)
        {
            return One(r => r.ParamId == paramId && r.CompanyId == companyId && r.FundId == fundId);
        }
    }

    /// <summary>指令审批结果</summary>
    public interface IInsApproveResultCache : ICachePersistent
    {
        int ApproveDate { get; }
        int ApproveOperator { get; }
        string ApproveRemark { get; }
        char ApproveResult { get; }
        int ApproveTime { get; }
        int InsId { get; }
        int SerialNo { get; }
        /// <summary>审批流程实例号</summary>
        int WfInstanceId { get; }
    }

    public class InsApproveResultCache : CacheRow, IInsApproveResultCache
    {
        public int ApproveDate { get; set; }
        public int ApproveOperator { get; set; }
        public string ApproveRemark { get; set; }
        public char ApproveResult { get; set; }
        public int ApproveTime { get; set; }
        public int InsId { get; set; }
        public int SerialNo { get; set; }
        public int WfInstanceId { get; set; }
    }

    public class InsApproveResultCacheTable : CacheTable<IInsApproveResultCache, InsApproveResultCache>
    {
        public InsApproveResultCacheTable() : base(r => r.InsId + "^" + r.SerialNo) { }
    }

    /// <summary>投资基金信息</summary>
    public interface IInvestFundInfoCache : ICachePersistent
    {
        char FundIssueType { get; }
    }

    public class InvestFundInfoCache : CacheRow, IInvestFundInfoCache
    {
        public char FundIssueType { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
    }

    public class InvestFundInfoCacheTable : CacheTable<IInvestFundInfoCache, InvestFundInfoCache>
    {
        public InvestFundInfoCacheTable() : base(r => r.MarketNo + "^" + r.ReportCode) { }

        public IInvestFundInfoCache GetPK(int marketNo, string reportCode, bool refresh)
        {
            return One(r => r.MarketNo == marketNo && r.ReportCode == reportCode);
        }
    }

    /// <summary>LOF基金参数</summary>
    public interface ILofFundParamCache : ICachePersistent
    {
        string BusinessStatus { get; }
        int LofFundType { get; }
        string SubFundCode1 { get; }
        string SubFundCode2 { get; }
        int SubFundMarketNo1 { get; }
        int SubFundMarketNo2 { get; }
    }

    public class LofFundParamCache : CacheRow, ILofFundParamCache
    {
        public string BusinessStatus { get; set; }
        public int LofFundType { get; set; }
        public string SubFundCode1 { get; set; }
        public string SubFundCode2 { get; set; }
        public int SubFundMarketNo1 { get; set; }
        public int SubFundMarketNo2 { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
    }

    public class LofFundParamCacheTable : CacheTable<ILofFundParamCache, LofFundParamCache>
    {
        public LofFundParamCacheTable() : base(r => r.MarketNo + "^" + r.ReportCode) { }

        public ILofFundParamCache GetPK(int marketNo, string reportCode)
        {
            return One(r => r.MarketNo == marketNo && r.ReportCode == reportCode);
        }
    }

    /// <summary>交易市场</summary>
    public interface IMarketCache : ICachePersistent
    {
        string MarketName { get; }
        int MarketNo { get; }
    }

    public class MarketCache : CacheRow, IMarketCache
    {
        public string MarketName { get; set; }
        public int MarketNo { get; set; }
    }

    public class MarketCacheTable : CacheTable<IMarketCache, MarketCache>
    {
        public MarketCacheTable() : base(r => Convert.ToString(r.MarketNo)) { }

        public IMarketCache GetPK(int marketNo)
        {
            return One(r => r.MarketNo == marketNo);
        }

        public IMarketCache GetPK(int marketNo, bool refresh)
        {
            return One(r => r.MarketNo == marketNo);
        }
    }

    /// <summary>操作员</summary>
    public interface IOperatorCache : ICachePersistent
    {
        string OperatorCode { get; }
        string OperatorName { get; }
        int OperatorNo { get; }
    }

    public class OperatorCache : CacheRow, IOperatorCache
    {
        public string OperatorCode { get; set; }
        public string OperatorName { get; set; }
        public int OperatorNo { get; set; }
    }

    public class OperatorCacheTable : CacheTable<IOperatorCache, OperatorCache>
    {
        public OperatorCacheTable() : base(r => Convert.ToString(r.OperatorNo)) { }

        public IOperatorCache GetPK(int operatorNo, bool refresh)
        {
            return One(r => r.OperatorNo == operatorNo);
        }
    }

    /// <summary>期权属性</summary>
    public interface IOptionPropertyCache : ICachePersistent
    {
        double ContractUnit { get; }
        int MarketNo { get; }
        int OptionType { get; }
        int StockType { get; }
    }

    public class OptionPropertyCache : CacheRow, IOptionPropertyCache
    {
        public double ContractUnit { get; set; }
        public int MarketNo { get; set; }
        public int OptionType { get; set; }
        public int StockType { get; set; }
        public string ReportCode { get; set; }
    }

    public class OptionPropertyCacheTable : CacheTable<IOptionPropertyCache, OptionPropertyCache>
    {
        public OptionPropertyCacheTable() : base(r => r.MarketNo + "^" + r.ReportCode) { }

        public IOptionPropertyCache GetPK(int marketNo, string reportCode)
        {
            return One(r => r.MarketNo == marketNo && r.ReportCode == reportCode);
        }

        public IOptionPropertyCache GetPK(int marketNo, string reportCode, bool refresh)
        {
            return One(r => r.MarketNo == marketNo && r.ReportCode == reportCode);
        }
    }

    /// <summary>机构</summary>
    public interface IOrganizationCache : ICachePersistent
    {
        string OrgName { get; }
    }

    public class OrganizationCache : CacheRow, IOrganizationCache
    {
        public string OrgName { get; set; }
        public int OrgId { get; set; }
    }

    public class OrganizationCacheTable : CacheTable<IOrganizationCache, OrganizationCache>
    {
        public OrganizationCacheTable() : base(r => Convert.ToString(r.OrgId)) { }

        public IOrganizationCache GetPK(int orgId, bool refresh)
        {
            return One(r => r.OrgId == orgId);
        }
    }

    /// <summary>价格档位</summary>
    public interface IPriceIntervalCache : ICachePersistent
    {
        int MarketNo { get; }
        int OptionType { get; }
        double PriceInterval { get; }
        int StockType { get; }
    }

    public class PriceIntervalCache : CacheRow, IPriceIntervalCache
    {
        public int MarketNo { get; set; }
        public int OptionType { get; set; }
        public double PriceInterval { get; set; }
        public int StockType { get; set; }
        public string CurrencyNo { get; set; }
        public int FutureKindId { get; set; }
    }

    public class PriceIntervalCacheTable : CacheTable<IPriceIntervalCache, PriceIntervalCache>
    {
        public PriceIntervalCacheTable() : base(r => r.MarketNo + "^" + r.StockType + "^" + r.CurrencyNo + "^" + r.FutureKindId + "^" + r.OptionType) { }

        public List<IPriceIntervalCache> Get1(int marketNo, int stockType, string currencyNo, int futureKindId, int optionType)
        {
            return Where(r => r.MarketNo == marketNo && r.StockType == stockType && r.CurrencyNo == currencyNo && r.FutureKindId == futureKindId && r.OptionType == optionType);
        }
    }

    /// <summary>行情快照</summary>
    public interface IQuotationCache : ICachePersistent
    {
        int AmountPerHand { get; }
        long BidAmount1 { get; }
        long BidAmount10 { get; }
        long BidAmount2 { get; }
        long BidAmount3 { get; }
        long BidAmount4 { get; }
        long BidAmount5 { get; }
        long BidAmount6 { get; }
        long BidAmount7 { get; }
        long BidAmount8 { get; }
        long BidAmount9 { get; }
        double BidPrice1 { get; }
        double BidPrice10 { get; }
        double BidPrice2 { get; }
        double BidPrice3 { get; }
        double BidPrice4 { get; }
        double BidPrice5 { get; }
        double BidPrice6 { get; }
        double BidPrice7 { get; }
        double BidPrice8 { get; }
        double BidPrice9 { get; }
        long BidRealAmount1 { get; }
        long BidRealAmount10 { get; }
        long BidRealAmount2 { get; }
        long BidRealAmount3 { get; }
        long BidRealAmount4 { get; }
        long BidRealAmount5 { get; }
        long BidRealAmount6 { get; }
        long BidRealAmount7 { get; }
        long BidRealAmount8 { get; }
        long BidRealAmount9 { get; }
        double ClosePriceEx { get; }
        double DealAmount { get; }
        double DealAvgPrice { get; }
        double DealBalance { get; }
        double DebtFundNetValue { get; }
        double DownlimitedPrice { get; }
        bool IsFund { get; }
        double LastPrice { get; }
        double LastVolume { get; }
        int MarketNo { get; }
        double MaxPrice { get; }
        double MinPrice { get; }
        double OpenPrice { get; }
        double PreClosePrice { get; }
        double PriceChange { get; }
        double PriceChangeRatio { get; }
        string ReportCode { get; }
        long SaleAmount1 { get; }
        long SaleAmount10 { get; }
        long SaleAmount2 { get; }
        long SaleAmount3 { get; }
        long SaleAmount4 { get; }
        long SaleAmount5 { get; }
        long SaleAmount6 { get; }
        long SaleAmount7 { get; }
        long SaleAmount8 { get; }
        long SaleAmount9 { get; }
        double SalePrice1 { get; }
        double SalePrice10 { get; }
        double SalePrice2 { get; }
        double SalePrice3 { get; }
        double SalePrice4 { get; }
        double SalePrice5 { get; }
        double SalePrice6 { get; }
        double SalePrice7 { get; }
        double SalePrice8 { get; }
        double SalePrice9 { get; }
        long SaleRealAmount1 { get; }
        long SaleRealAmount10 { get; }
        long SaleRealAmount2 { get; }
        long SaleRealAmount3 { get; }
        long SaleRealAmount4 { get; }
        long SaleRealAmount5 { get; }
        long SaleRealAmount6 { get; }
        long SaleRealAmount7 { get; }
        long SaleRealAmount8 { get; }
        long SaleRealAmount9 { get; }
        DateTime ServiceTime { get; }
        string TradeStatusH5 { get; }
        string TradeStatusText { get; }
        DateTime UpdateTime { get; }
        double UplimitedPrice { get; }
        bool Valid { get; }
    }

    public class QuotationCache : CacheRow, IQuotationCache
    {
        public int AmountPerHand { get; set; }
        public long BidAmount1 { get; set; }
        public long BidAmount10 { get; set; }
        public long BidAmount2 { get; set; }
        public long BidAmount3 { get; set; }
        public long BidAmount4 { get; set; }
        public long BidAmount5 { get; set; }
        public long BidAmount6 { get; set; }
        public long BidAmount7 { get; set; }
        public long BidAmount8 { get; set; }
        public long BidAmount9 { get; set; }
        public double BidPrice1 { get; set; }
        public double BidPrice10 { get; set; }
        public double BidPrice2 { get; set; }
        public double BidPrice3 { get; set; }
        public double BidPrice4 { get; set; }
        public double BidPrice5 { get; set; }
        public double BidPrice6 { get; set; }
        public double BidPrice7 { get; set; }
        public double BidPrice8 { get; set; }
        public double BidPrice9 { get; set; }
        public long BidRealAmount1 { get; set; }
        public long BidRealAmount10 { get; set; }
        public long BidRealAmount2 { get; set; }
        public long BidRealAmount3 { get; set; }
        public long BidRealAmount4 { get; set; }
        public long BidRealAmount5 { get; set; }
        public long BidRealAmount6 { get; set; }
        public long BidRealAmount7 { get; set; }
        public long BidRealAmount8 { get; set; }
        public long BidRealAmount9 { get; set; }
        public double ClosePriceEx { get; set; }
        public double DealAmount { get; set; }
        public double DealAvgPrice { get; set; }
        public double DealBalance { get; set; }
        public double DebtFundNetValue { get; set; }
        public double DownlimitedPrice { get; set; }
        public bool IsFund { get; set; }
        public double LastPrice { get; set; }
        public double LastVolume { get; set; }
        public int MarketNo { get; set; }
        public double MaxPrice { get; set; }
        public double MinPrice { get; set; }
        public double OpenPrice { get; set; }
        public double PreClosePrice { get; set; }
        /// <summary>涨跌：最新价减昨收（无最新价或昨收时为 0）</summary>
        public double PriceChange { get { return LastPrice == 0 || PreClosePrice == 0 ? 0 : LastPrice - PreClosePrice; } }
        /// <summary>涨跌幅：涨跌占昨收的百分数（0.04 即 0.04%）</summary>
        public double PriceChangeRatio { get { return PreClosePrice == 0 ? 0 : PriceChange / PreClosePrice * 100; } }
        public string ReportCode { get; set; }
        public long SaleAmount1 { get; set; }
        public long SaleAmount10 { get; set; }
        public long SaleAmount2 { get; set; }
        public long SaleAmount3 { get; set; }
        public long SaleAmount4 { get; set; }
        public long SaleAmount5 { get; set; }
        public long SaleAmount6 { get; set; }
        public long SaleAmount7 { get; set; }
        public long SaleAmount8 { get; set; }
        public long SaleAmount9 { get; set; }
        public double SalePrice1 { get; set; }
        public double SalePrice10 { get; set; }
        public double SalePrice2 { get; set; }
        public double SalePrice3 { get; set; }
        public double SalePrice4 { get; set; }
        public double SalePrice5 { get; set; }
        public double SalePrice6 { get; set; }
        public double SalePrice7 { get; set; }
        public double SalePrice8 { get; set; }
        public double SalePrice9 { get; set; }
        public long SaleRealAmount1 { get; set; }
        public long SaleRealAmount10 { get; set; }
        public long SaleRealAmount2 { get; set; }
        public long SaleRealAmount3 { get; set; }
        public long SaleRealAmount4 { get; set; }
        public long SaleRealAmount5 { get; set; }
        public long SaleRealAmount6 { get; set; }
        public long SaleRealAmount7 { get; set; }
        public long SaleRealAmount8 { get; set; }
        public long SaleRealAmount9 { get; set; }
        public DateTime ServiceTime { get; set; }
        public string TradeStatusH5 { get; set; }
        public string TradeStatusText { get; set; }
        /// <summary>行情更新时间：未给出时为行情行生成之时（改行情时应一并改它，面板只重画更新的行情）</summary>
        public DateTime UpdateTime { get; set; } = DateTime.Now;
        public double UplimitedPrice { get; set; }
        public bool Valid { get; set; }
    }

    public class QuotationCacheTable : CacheTable<IQuotationCache, QuotationCache>
    {
        public QuotationCacheTable() : base(r => r.ReportCode + "^" + r.MarketNo) { }

        public IQuotationCache GetPK(string reportCode, int marketNo, bool refresh)
        {
            return One(r => r.ReportCode == reportCode && r.MarketNo == marketNo);
        }
    }

    /// <summary>证券</summary>
    public interface IStockCache : ICachePersistent
    {
        char BoardType { get; }
        int MarketNo { get; }
        char NoProfitFlag { get; }
        char PrivateFlag { get; }
        char RegistSystemFlag { get; }
        string ReportCode { get; }
        string StockName { get; }
        char StockStatus { get; }
        int StockType { get; }
        char ValidBasePriceType { get; }
        double ValidRangePlmt { get; }
        char ValidRangeRestrictedType { get; }
        double ValidRangeUpdownPrice { get; }
        char VieFlag { get; }
        char VotingRightDiffFlag { get; }
    }

    public class StockCache : CacheRow, IStockCache
    {
        public char BoardType { get; set; }
        public int MarketNo { get; set; }
        public char NoProfitFlag { get; set; }
        public char PrivateFlag { get; set; }
        public char RegistSystemFlag { get; set; }
        public string ReportCode { get; set; }
        public string StockName { get; set; }
        public char StockStatus { get; set; }
        public int StockType { get; set; }
        public char ValidBasePriceType { get; set; }
        public double ValidRangePlmt { get; set; }
        public char ValidRangeRestrictedType { get; set; }
        public double ValidRangeUpdownPrice { get; set; }
        public char VieFlag { get; set; }
        public char VotingRightDiffFlag { get; set; }
    }

    public interface IStockCacheTable : ICacheReader<IStockCache>
    {
        IStockCache GetPK(string reportCode, int marketNo, bool refresh);
    }

    public class StockCacheTable : CacheTable<IStockCache, StockCache>, IStockCacheTable
    {
        public StockCacheTable() : base(r => r.ReportCode + "^" + r.MarketNo) { }

        public IStockCache GetPK(string reportCode, int marketNo)
        {
            return One(r => r.ReportCode == reportCode && r.MarketNo == marketNo);
        }

        public IStockCache GetPK(string reportCode, int marketNo, bool refresh)
        {
            return One(r => r.ReportCode == reportCode && r.MarketNo == marketNo);
        }
    }

    /// <summary>证券查询信息</summary>
    public interface IStockQueryCache : ICachePersistent
    {
        double ChinasecuritiesFairPrice { get; }
        double DownlimitedAmount { get; }
        double LastPrice { get; }
        char NoProfitFlag { get; }
        double UplimitedAmount { get; }
        char VotingRightDiffFlag { get; }
        double YesterdayClosePrice { get; }
    }

    public class StockQueryCache : CacheRow, IStockQueryCache
    {
        public double ChinasecuritiesFairPrice { get; set; }
        public double DownlimitedAmount { get; set; }
        public double LastPrice { get; set; }
        public char NoProfitFlag { get; set; }
        public double UplimitedAmount { get; set; }
        public char VotingRightDiffFlag { get; set; }
        public double YesterdayClosePrice { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
    }

    public class StockQueryCacheTable : CacheTable<IStockQueryCache, StockQueryCache>
    {
        public StockQueryCacheTable() : base(r => r.MarketNo + "^" + r.ReportCode) { }

        public IStockQueryCache GetPK(int marketNo, string reportCode, bool refresh)
        {
            return One(r => r.MarketNo == marketNo && r.ReportCode == reportCode);
        }
    }

    /// <summary>证券类别定义</summary>
    public interface IStockTypeDefineCache : ICachePersistent
    {
        char AssetType { get; }
        string StocktypeName { get; }
    }

    public class StockTypeDefineCache : CacheRow, IStockTypeDefineCache
    {
        public char AssetType { get; set; }
        public string StocktypeName { get; set; }
        public int StockType { get; set; }
    }

    public class StockTypeDefineCacheTable : CacheTable<IStockTypeDefineCache, StockTypeDefineCache>
    {
        public StockTypeDefineCacheTable() : base(r => Convert.ToString(r.StockType)) { }

        public IStockTypeDefineCache GetPK(int stockType)
        {
            return One(r => r.StockType == stockType);
        }

        public IStockTypeDefineCache GetPK(int stockType, bool refresh)
        {
            return One(r => r.StockType == stockType);
        }
    }

    /// <summary>股东</summary>
    public interface IStockholderCache : ICachePersistent
    {
        char CreditFlag { get; }
    }

    public class StockholderCache : CacheRow, IStockholderCache
    {
        public char CreditFlag { get; set; }
        public int MarketNo { get; set; }
        public string StockholderId { get; set; }
    }

    public class StockholderCacheTable : CacheTable<IStockholderCache, StockholderCache>
    {
        public StockholderCacheTable() : base(r => r.MarketNo + "^" + r.StockholderId) { }

        public IStockholderCache GetPK(int marketNo, string stockholderId, bool refresh)
        {
            return One(r => r.MarketNo == marketNo && r.StockholderId == stockholderId);
        }
    }

    /// <summary>系统参数值</summary>
    public interface ISysParamValueCache : ICachePersistent
    {
        string ParamValue { get; }
    }

    public class SysParamValueCache : CacheRow, ISysParamValueCache
    {
        public string ParamValue { get; set; }
        public int ParamId { get; set; }
    }

    public class SysParamValueCacheTable : CacheTable<ISysParamValueCache, SysParamValueCache>
    {
        public SysParamValueCacheTable() : base(r => Convert.ToString(r.ParamId)) { }

        public ISysParamValueCache GetPK(int paramId, bool refresh)
        {
            return One(r => r.ParamId == paramId);
        }
    }

    /// <summary>CDR属性</summary>
    public interface ITcdrpropertyCache : ICachePersistent
    {
        int CdrMarketNo { get; }
    }

    public class TcdrpropertyCache : CacheRow, ITcdrpropertyCache
    {
        public int CdrMarketNo { get; set; }
        public string ReportCode { get; set; }
        public int MarketNo { get; set; }
    }

    public interface ITcdrpropertyCacheTable : ICacheReader<ITcdrpropertyCache>
    {
        ITcdrpropertyCache GetPK(string reportCode, int marketNo);
    }

    public class TcdrpropertyCacheTable : CacheTable<ITcdrpropertyCache, TcdrpropertyCache>, ITcdrpropertyCacheTable
    {
        public TcdrpropertyCacheTable() : base(r => r.ReportCode + "^" + r.MarketNo) { }

        public ITcdrpropertyCache GetPK(string reportCode, int marketNo)
        {
            return One(r => r.ReportCode == reportCode && r.MarketNo == marketNo);
        }

        public ITcdrpropertyCache GetPK(string reportCode, int marketNo, bool refresh)
        {
            return One(r => r.ReportCode == reportCode && r.MarketNo == marketNo);
        }
    }

    /// <summary>交易对手</summary>
    public interface ITradeRivalCache : ICachePersistent
    {
        string RivalCode { get; }
        int RivalId { get; }
    }

    public class TradeRivalCache : CacheRow, ITradeRivalCache
    {
        public string RivalCode { get; set; }
        public int RivalId { get; set; }
    }

    public class TradeRivalCacheTable : CacheTable<ITradeRivalCache, TradeRivalCache>
    {
        public TradeRivalCacheTable() : base(r => Convert.ToString(r.RivalId)) { }

        public ITradeRivalCache GetPK(int rivalId)
        {
            return One(r => r.RivalId == rivalId);
        }
    }

    /// <summary>交易对手联系人</summary>
    public interface ITradeRivalLinkmanCache : ICachePersistent
    {
        string Linkman { get; }
        string PhoneNo { get; }
    }

    public class TradeRivalLinkmanCache : CacheRow, ITradeRivalLinkmanCache
    {
        public string Linkman { get; set; }
        public string PhoneNo { get; set; }
        public int LinkmanId { get; set; }
    }

    public class TradeRivalLinkmanCacheTable : CacheTable<ITradeRivalLinkmanCache, TradeRivalLinkmanCache>
    {
        public TradeRivalLinkmanCacheTable() : base(r => Convert.ToString(r.LinkmanId)) { }

        public ITradeRivalLinkmanCache GetPK(int linkmanId, bool refresh)
        {
            return One(r => r.LinkmanId == linkmanId);
        }
    }
}

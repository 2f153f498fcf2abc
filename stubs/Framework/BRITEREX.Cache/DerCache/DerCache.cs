// Stand-in for the derivative cache tables of BRITEREX.Cache.DerCache (the real client library is not available):
// the reader IClientCacheReader and its in-memory tables (futures and option entrusts) of rows that implement the
// row interfaces the code reads.
using System;
using System.Collections.Generic;

namespace BRITEREX.Cache.DerCache
{
    /// <summary>客户端缓存读取</summary>
    public interface IClientCacheReader
    {
        FutureEntrustCacheTable FutureEntrust { get; }
        OptionEntrustCacheTable OptionEntrust { get; }
    }

    /// <summary>客户端缓存：各表的内存实现</summary>
    public class ClientCacheReader : IClientCacheReader
    {
        public FutureEntrustCacheTable FutureEntrust { get; } = new FutureEntrustCacheTable();
        public OptionEntrustCacheTable OptionEntrust { get; } = new OptionEntrustCacheTable();
    }

    /// <summary>期货委托</summary>
    public interface IFutureEntrustCache : ICachePersistent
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

    public class FutureEntrustCache : CacheRow, IFutureEntrustCache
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

    public class FutureEntrustCacheTable : CacheTable<IFutureEntrustCache, FutureEntrustCache>
    {
        public FutureEntrustCacheTable() : base(r => Convert.ToString(r.EntrustSerialNo)) { }

        public IFutureEntrustCache GetPK(int entrustSerialNo)
        {
            return One(r => r.EntrustSerialNo == entrustSerialNo);
        }

        public List<IFutureEntrustCache> Get1(int insId)
        {
            return Where(r => r.InsId == insId);
        }
    }

    /// <summary>期权委托</summary>
    public interface IOptionEntrustCache : ICachePersistent
    {
        int AssetId { get; }
        int BatchSerialNo { get; }
        double CancelAmount { get; }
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
        char OptionCoveredFlag { get; }
        string ReportCode { get; }
        string RevokeCause { get; }
        double TotalDealAmount { get; }
        double TotalDealBalance { get; }
        int TradeInterfaceType { get; }
    }

    public class OptionEntrustCache : CacheRow, IOptionEntrustCache
    {
        public int AssetId { get; set; }
        public int BatchSerialNo { get; set; }
        public double CancelAmount { get; set; }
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
        public char OptionCoveredFlag { get; set; }
        public string ReportCode { get; set; }
        public string RevokeCause { get; set; }
        public double TotalDealAmount { get; set; }
        public double TotalDealBalance { get; set; }
        public int TradeInterfaceType { get; set; }
    }

    public class OptionEntrustCacheTable : CacheTable<IOptionEntrustCache, OptionEntrustCache>
    {
        public OptionEntrustCacheTable() : base(r => Convert.ToString(r.EntrustSerialNo)) { }

        public IOptionEntrustCache GetPK(int entrustSerialNo)
        {
            return One(r => r.EntrustSerialNo == entrustSerialNo);
        }
    }

    /// <summary>期货成交</summary>
    public interface IFutureRealdealCache : ICachePersistent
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

    /// <summary>期权成交</summary>
    public interface IOptionRealdealCache : ICachePersistent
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
        char OptionCoveredFlag { get; }
        int RealdealSerialNo { get; }
        string ReportCode { get; }
        double TotalFee { get; }
        int TradeInterfaceType { get; }
    }
}

/*
 * Presents one fixed-income entrust, the base CacheItem seen through IFixedEntrustCache, as
 * read-only columns of a grid or tree view. Most getters read a field of that entrust directly and
 * do not test it for null. DealBalance and DealAvgPrice instead query the FixedRealDeal cache by
 * entrust serial on every read and aggregate the fills. PendingNum derives the open quantity from
 * entrust, cancelled and dealt amounts. Fund, asset, combi, stock and counterparty records are
 * looked up through GContext's cache readers and held in private fields until they come back null
 * or IsNull.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using Extensions = BRITEREX.Common.Extensions;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// Implements IAllEntrustViewEntity and ITreeModelForEquity on top of
    /// AbstractAllEntrustViewEntity; the getters below only read state.
    /// </summary>
    public class FixedAllEntrustViewEntity : AbstractAllEntrustViewEntity, IAllEntrustViewEntity, BRITEREX.EquityCommon.ITreeModelForEquity
    {

        /// <summary>
        /// Lookup results filled lazily by the getters below; each is fetched again whenever it is
        /// null or reports IsNull, and stockName keeps only non-empty names.
        /// </summary>
        private IFundCache _fundCache;
        private IAssetCache _assetCache;
        private ICombiCache _combiCache;
        private IStockCache _stock;
        private IStockCache localStockCache;
        private BRITEREX.Cache.EquityCache.IBondFixedCodeCache loaclBondFixedCodeCache;
        private BRITEREX.Cache.EquityCache.IBondTradeInfoCache loaclBondTradeInfoCache;
        private string stockName;

        /// <summary>
        /// Typed view of the base item: the explicit cast raises InvalidCastException when the
        /// stored item is not an IFixedEntrustCache. Most getters read from it without a null test,
        /// so an entrust must be set.
        /// </summary>
        public new BRITEREX.Cache.EquityCache.IFixedEntrustCache CacheItem { get { return (BRITEREX.Cache.EquityCache.IFixedEntrustCache)base.CacheItem; } }

        public override string PrimaryKey
        {
            get
            {
                // Joins batch serial, entrust serial and IndexDailyModify with hyphens: 5, 12 and
                // 0 give 5-12-0, so rows that differ only in IndexDailyModify keep separate keys.
                return string.Format("{0}-{1}-{2}", CacheItem.BatchSerialNo, CacheItem.EntrustSerialNo, CacheItem.IndexDailyModify);
            }
        }

        public override string ParentKey
        {
            get
            {
                // ParentKey is Groupkey, as in the deal view, so the tree nests this row under the
                // node with that key.
                return this.Groupkey;
            }
        }

        [DisplayName("委托批号")]
        [TreeColumnFont(true)]
        [Browsable(true)]
        public int BatchSerialNo
        {
            get
            {
                return CacheItem.BatchSerialNo;
            }
        }

        [TreeColumnFont(true)]
        [Browsable(true)]
        [DisplayName("委托序号")]
        public int EntrustId
        {
            get
            {
                return CacheItem.EntrustSerialNo;
            }
        }

        [TreeColumnFont(true)]
        [DisplayName("指令序号")]
        [Browsable(true)]
        public int InsId
        {
            get
            {
                return CacheItem.InsId;
            }
        }


        [DisplayName("指令序号")]
        [Browsable(false)]
        public int InsStockId
        {
            get
            {
                return 0;
            }
        }

        [DisplayName("产品编号")]
        [Browsable(false)]
        public int FundId
        {
            get
            {
                return CacheItem.FundId;
            }
        }

        [DisplayName("单元编号")]
        [Browsable(false)]
        public int AssetId
        {
            get
            {
                return CacheItem.AssetId;
            }
        }

        [DisplayName("组合")]
        [Browsable(false)]
        public int CombiId
        {
            get
            {
                return CacheItem.CombiId;
            }
        }

        [DisplayName("证券资料缓存类")]
        [Browsable(false)]
        public IStockCache Stock
        {
            get
            {
                if (_stock == null || _stock.IsNull())
                {
                    // Keyed by ReportCode and MarketNo of the entrust and kept in _stock;
                    // StockCache is a separate record fetched through CommFunc.
                    _stock = GContext.Get<IClientCacheReader>().Stock.GetPK(ReportCode, MarketNo, false);
                }
                return _stock;
            }
        }

        [DisplayName("产品")]
        [Browsable(true)]
        public string FundName
        {
            get
            {
                // The literal 错误 replaces a failed fund lookup or a blank or whitespace-only name;
                // AssetName below follows the same rule.
                if (FundCache == null || string.IsNullOrWhiteSpace(FundCache.FundName))
                    return "错误";
                return FundCache.FundName;
            }
        }

        [DisplayName("单元")]
        [Browsable(true)]
        [TreeColumnShowSupportComboFloor(false)]
        public string AssetName
        {
            get
            {
                if (AssetCache == null || string.IsNullOrWhiteSpace(AssetCache.AssetName))
                    return "错误";
                return AssetCache.AssetName;
            }
        }

        [DisplayName("组合")]
        [Browsable(true)]
        [TreeColumnShowSupportComboFloor(true)]
        public string CombiName
        {
            get
            {
                // IsNullOrEmpty here, so a name of spaces only is shown as is rather than as 错误.
                if (CombiCache == null || String.IsNullOrEmpty(CombiCache.CombiName))
                    return "错误";
                return CombiCache.CombiName;
            }
        }

        [DisplayName("证券代码")]
        [Browsable(true)]
        [TreeColumnFont(true)]
        public string ReportCode
        {
            get
            {
                // Stock code of the entrust; keys Stock and StockCache together with MarketNo.
                return CacheItem.ReportCode;
            }
        }

        [DisplayName("委托方向")]
        [Browsable(true)]
        public string EntrustDirection
        {
            get
            {
                // The direction code's decimal string is looked up in dictionary 610403 and its
                // SubDicName shown.
                return GContext.Get<IClientCacheReader>().Dictionary.GetPK(610403, CacheItem.EntrustDirection.ToString(), false).SubDicName;
            }
        }

        [DisplayName("证券名称")]
        [Browsable(true)]
        public string StockName
        {
            get
            {
                if (string.IsNullOrEmpty(stockName))
                {
                    // An empty result is not kept, so a stock without a name is looked up again on
                    // each read.
                    stockName = EquityCommon.DataHelper.GetStockName(CacheItem.MarketNo, CacheItem.ReportCode);
                    if (string.IsNullOrEmpty(stockName))
                    {
                        return string.Empty;
                    }
                    else
                    {
                        return stockName;
                    }
                }
                else
                {
                    return stockName;
                }
            }
        }

        [DisplayName("委托方向")]
        [Browsable(false)]
        [EntrustDirectionCellColor]
        public int EntrustDirect
        {
            get
            {
                // The raw direction code also selects the branches inside DealBalance and
                // DealAvgPrice.
                return CacheItem.EntrustDirection;
            }
        }

        [DisplayName("市场代码")]
        [Browsable(false)]
        public int MarketNo
        {
            get
            {
                // Keys the stock lookups and, with the counterparty codes, the bond company and
                // trader lookups.
                return CacheItem.MarketNo;
            }
        }

        [DisplayName("挂单数量")]
        [Browsable(true)]
        [TreeColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N0}", RoundMode.None)]
        public double PendingNum
        {
            get
            {
                double vol = 0;
                // Compares the dictionary label from Status with the literal 已成交, so the zero case
                // depends on the exact text held under dictionary 40102 and costs a lookup per
                // read. Otherwise open quantity is entrust minus cancelled minus dealt: 1000, 200
                // and 300 give 500.
                if (Status == "已成交")
                {
                    vol = 0;
                }
                else
                {
                    vol = CacheItem.EntrustAmount - CacheItem.CancelAmount - CacheItem.BusinAmount;
                }
                return vol;
            }
        }

        [DisplayName("委托数量")]
        [Browsable(true)]
        [TreeColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N0}", RoundMode.None)]
        public double EntrustAmount
        {
            get
            {
                return amount("委托");
            }
        }

        private double amount(string type)
        {
            // Chooses by label: 委托 gives EntrustAmount, 成交 gives BusinAmount, any other text gives
            // 0; EntrustAmount and DealAmount both go through here.
            if (type == "委托")
                return CacheItem.EntrustAmount;
            else if (type == "成交")
                return CacheItem.BusinAmount;
            else
                return 0;
        }

        [DisplayName("委托价格")]
        [Browsable(true)]
        [TreeColumnFont(true)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N3}", RoundMode.None)]
        public double EntrustPrice
        {
            get
            {
                return CacheItem.EntrustPrice;
            }
        }


        [DisplayName("成交数量")]
        [Browsable(true)]
        [TreeColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N0}", RoundMode.None)]
        public double DealAmount
        {
            get
            {
                return amount("成交");
            }
        }


        [DisplayName("委托金额")]
        [Browsable(true)]
        [TreeColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N2}", RoundMode.None)]
        public double EntrustBalance
        {
            get
            {
                // Entrust balance comes from the entrust itself, while DealBalance below is summed
                // from fill rows.
                return CacheItem.EntrustBalance;
            }
        }

        [DisplayName("成交金额")]
        [Browsable(true)]
        [TreeColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N2}", RoundMode.None)]
        public double DealBalance
        {
            get
            {

                // Reads the FixedRealDeal rows for this entrust serial on every access and sums
                // their DealBalance; nothing is cached between reads.
                var re = GContext.Get<Cache.EquityCache.IClientCacheReader>().FixedRealDeal.Get1(CacheItem.EntrustSerialNo);
                double balence = 0;
                for (int i = 0; i < re.Count; i++)
                {
                    // For an entrust direction of 109 or 110, only fills whose own direction is
                    // 103 or 104 are added, while any other entrust direction adds every fill.
                    // Direction 109 with fills of 103 at 1000 and 105 at 500 sums to 1000.
                    if (this.EntrustDirect == 109 || this.EntrustDirect == 110)
                    {
                        if (re[i].EntrustDirection == 103 || re[i].EntrustDirection == 104)
                        {
                            balence += re[i].DealBalance;
                        }
                    }
                    else
                    {
                        balence += re[i].DealBalance;
                    }

                }

                return balence;
            }
        }

        [DisplayName("成交均价")]
        [Browsable(true)]
        [TreeColumnFont(true)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N3}", RoundMode.None)]
        public double DealAvgPrice
        {
            get
            {

                // Only entrust directions 3 and 4 get a computed price; every other direction
                // returns -2.
                if (this.EntrustDirect == 3 || this.EntrustDirect == 4)
                {
                    var re = GContext.Get<Cache.EquityCache.IClientCacheReader>().FixedRealDeal.Get1(CacheItem.EntrustSerialNo);

                    double dealmount = 0;//成交数量
                    double dealbalance = 0;//成交金额


                    // Volume-weighted average over the fills: 100 at 99.5 and 300 at 100.1 give
                    // (9950 + 30030) / 400 = 99.95.
                    for (int i = 0; i < re.Count; i++)
                    {
                        dealbalance += re[i].DealAmount * re[i].DealPrice;
                        dealmount += re[i].DealAmount;
                    }
                    // When DoubleEqualZero reports the total as zero, 0 is returned instead of
                    // dividing; an entrust without fills takes this path, since both sums stay 0.
                    if (BRITEREX.EquityCommon.InsComm.DoubleEqualZero(dealmount))
                    {
                        return 0;
                    }


                    return dealbalance / dealmount;

                }
                else
                {
                    return -2;
                }
            }
        }

        [DisplayName("成交进度")]
        [Browsable(false)]
        [TreeColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:P2}", RoundMode.None)]
        public double DealProcess
        {
            get
            {
                // A zero entrust amount returns 0 before any division; otherwise dealt over
                // entrusted goes to DoubleDivision with 2 and RoundMode.Round, e.g. 150 of 200
                // gives 0.75.
                if (CacheItem.EntrustAmount != 0)
                {
                    return NumberHelper.DoubleDivision(CacheItem.BusinAmount, CacheItem.EntrustAmount, 2, RoundMode.Round);
                }

                return 0;
            }
        }

        [DisplayName("成交进度")]
        [Browsable(true)]
        [TreeColumnProgressBar(true, 0, 100)]
        public int DealRatio
        {
            get
            {
                // Truncates the ratio to an int percentage for the progress bar column, so 0.75
                // becomes 75; when a positive BusinAmount truncates to 0, r becomes 1.
                int r = (int)(DealProcess * 100);
                if (r == 0 && CacheItem.BusinAmount > 0)//注：否则导致“委托数量”列出现进度条
                    r = 1;
                return r;
            }
        }

        [DisplayName("委托状态")]
        [Browsable(true)]
        public string Status
        {
            get
            {
                // Looks up the entrust status in dictionary 40102 without the padding the deal
                // view adds; PendingNum compares against this text.
                return GContext.Get<IClientCacheReader>().Dictionary.GetPK(40102, CacheItem.EntrustStatus.ToString(), false).SubDicName;
            }
        }
        [DisplayName("委托状态")]
        [Browsable(true)]
        public char StatusImage
        {
            get
            {
                // Raw status char, unlike Status, which is the dictionary label.
                return CacheItem.EntrustStatus;
            }
        }

        [DisplayName("价格类型ID")]
        [Browsable(false)]
        public char PriceTypeID
        {
            get
            {
                return CacheItem.EntrustPriceType;
            }
        }

        [DisplayName("价格类型")]
        [Browsable(true)]
        [CellDictionary(610088, new string[] { }, new string[] { })]
        public string Pricetype
        {
            get
            {
                // The price type char becomes a one-character key into dictionary 610088, the same
                // dictionary the CellDictionary attribute names.
                return GContext.Get<IClientCacheReader>().Dictionary.GetPK(610088, CacheItem.EntrustPriceType.ToString(), false).SubDicName;
            }
        }

        [DisplayName("委托时间")]
        [Browsable(true)]
        [TreeColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.DateTime_Time, "{0:N2}", RoundMode.None)]
        public string EntrustTime
        {
            get
            {
                // Eight-digit year, month and day, a space, then 24-hour time with seconds.
                return CacheItem.EntrustTime.ToString("yyyyMMdd HH:mm:ss");
            }
        }

        [DisplayName("策略方案号")]
        [Browsable(false)]
        public string SchemeNo
        {
            get
            {
                return "错误";
            }
        }

        [DisplayName("备注")]
        [Browsable(false)]
        public string Note
        {
            get
            {
                // The note column shows the entrust's RevokeCause.
                return CacheItem.RevokeCause;
            }
        }

        /// <summary>
        /// 板块类型
        /// </summary>
        [DisplayName("板块类型")]
        [Browsable(true)]
        public string BoardBlockType
        {
            get
            {

                return BRITEREX.EquityCommon.CommFunc.GetBoardBlockTypeStr(this.StockCache);
            }
        }

        [DisplayName("对手联系人")]
        [Browsable(true)]
        [ColumnWidth(80)]
        public string LinkMan
        {
            get
            {
                return CacheItem.Linkman;
            }
        }

        [DisplayName("联系方式")]
        [Browsable(true)]
        [ColumnWidth(80)]
        [ColumnFont(true)]
        public string PhoneNo
        {
            get
            {
                return CacheItem.PhoneNo;
            }
        }

        [DisplayName("对手席位")]
        [Browsable(true)]
        [ColumnWidth(80)]
        [ColumnFont(true)]
        public string RivalSeat
        {
            get { return CacheItem.RivalSeat; }
        }

        [DisplayName("约定号")]
        [Browsable(true)]
        [ColumnWidth(80)]
        [ColumnFont(true)]
        public string EngagedNo
        {
            get { return CacheItem.EngagedNo; }
        }

        [DisplayName("对手方交易员代码")]
        [Browsable(true)]
        [ColumnWidth(80)]
        public string RivalTradercode
        {
            get { return CacheItem.RivalTradercode; }
        }

        [TreeColumnWidth(133)]
        public string SzBondTradeMethod
        {
            get
            {
                // Converts the stored code with Convert.ToInt32 and matches the integers 1 to 5;
                // any other result, 0 included, returns 未知.
                switch (Convert.ToInt32(CacheItem.SzBondTradeMethod))
                {
                    case 1:
                        return "匿名点击";
                    case 2:
                        return "请求点击";
                    case 3:
                        return "请求会话";
                    case 4:
                        return "请求报出";
                    case 5:
                        return "指定报价";

                } return "未知";
            }
        }

        [TreeColumnWidth(133)]
        public string Orderid
        {
            get
            {
                // Orderid shows the entrust's CustomOrderNo.
                return CacheItem.CustomOrderNo; ;
            }
        }

        [TreeColumnWidth(133)]
        public string RivalCompany
        {
            get
            {
                // Tests stop at the first failure, so BondFixedCodeCache, which reads
                // RivalCompanycode, is reached only after the entrust exists and its company code
                // passes IsNullOrWhiteSpace; any failed test gives 错误.
                if (CacheItem == null || CacheItem.RivalCompanycode.IsNullOrWhiteSpace() || BondFixedCodeCache == null || string.IsNullOrWhiteSpace(BondFixedCodeCache.FixedCompanyName))
                    return "错误";
                return BondFixedCodeCache.FixedCompanyName;
            }
        }

        [TreeColumnWidth(133)]
        public string RivalTrader
        {
            get
            {
                // The trader code must pass as well, because BondTradeInfoCache keys on MarketNo,
                // company code and trader code together.
                if (CacheItem == null || CacheItem.RivalCompanycode.IsNullOrWhiteSpace() || CacheItem.RivalTradercode.IsNullOrWhiteSpace() || BondTradeInfoCache == null || string.IsNullOrWhiteSpace(BondTradeInfoCache.OwnerOperatorName))
                    return "错误";
                return BondTradeInfoCache.OwnerOperatorName;
            }
        }

        [DisplayName("产品缓存")]
        [Browsable(false)]
        public IFundCache FundCache
        {
            get
            {
                // Fund, asset and combi records are each keyed by the id in effect when they are
                // first fetched, and reused until null or IsNull.
                if (_fundCache == null || _fundCache.IsNull())
                    _fundCache = GContext.Get<IClientCacheReader>().Fund.GetPK(FundId, false);
                return _fundCache;
            }
        }

        [DisplayName("单元缓存")]
        [Browsable(false)]
        public IAssetCache AssetCache
        {
            get
            {
                if (_assetCache == null || _assetCache.IsNull())
                    _assetCache = GContext.Get<IClientCacheReader>().Asset.GetPK(AssetId, false);
                return _assetCache;
            }
        }

        [DisplayName("组合缓存")]
        [Browsable(false)]
        public ICombiCache CombiCache
        {
            get
            {
                if (_combiCache == null || _combiCache.IsNull())
                    _combiCache = GContext.Get<IClientCacheReader>().Combi.GetPK(CombiId, false);
                return _combiCache;
            }
        }

        [DisplayName("证券缓存")]
        [Browsable(false)]
        public IStockCache StockCache
        {
            get
            {
                // Fetched through CommFunc.getStockCache by MarketNo and ReportCode;
                // BoardBlockType uses this record rather than Stock.
                if (this.localStockCache == null || this.localStockCache.IsNull())
                    this.localStockCache = EquityCommon.CommFunc.getStockCache(this.MarketNo, this.ReportCode);
                return this.localStockCache;
            }
        }

        public BRITEREX.Cache.EquityCache.IBondFixedCodeCache BondFixedCodeCache
        {
            get
            {
                if (this.loaclBondFixedCodeCache == null || this.loaclBondFixedCodeCache.IsNull())
                {
                    // Keyed by MarketNo and the entrust's RivalCompanycode, and reused until null
                    // or IsNull.
                    loaclBondFixedCodeCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().BondFixedCode.GetPK(
                        this.MarketNo, CacheItem.RivalCompanycode, true);
                }
                return this.loaclBondFixedCodeCache;
            }
        }

        public BRITEREX.Cache.EquityCache.IBondTradeInfoCache BondTradeInfoCache
        {
            get
            {
                if (this.loaclBondTradeInfoCache == null || this.loaclBondTradeInfoCache.IsNull())
                {
                    // Keyed additionally by RivalTradercode, with the same reuse rule.
                    loaclBondTradeInfoCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().BondTradeInfo.GetPK(
                        this.MarketNo, this.CacheItem.RivalCompanycode, this.CacheItem.RivalTradercode, true);
                }
                return this.loaclBondTradeInfoCache;
            }
        }

        /// <summary>
        /// 只用来做委托价格的小数位数的显示位数
        /// </summary>
        [TreeBrowsable(false)]
        public int EntrustPriceScale
        {
            get { return 3; }
        }



        [TreeBrowsable(false)]
        public int AvgScacle
        {
            // Always 3, like EntrustPriceScale, matching the {0:N3} formats on EntrustPrice and
            // DealAvgPrice.
            get { return 3; }
        }

        public override void SetValue()
        {

        }
    }
}

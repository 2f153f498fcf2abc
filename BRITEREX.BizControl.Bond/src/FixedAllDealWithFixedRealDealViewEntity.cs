/*
 * Presents one fixed-income deal row, held in the inherited CacheItem, as read-only columns of a
 * grid or tree view. FundId, AssetId and CombiId accept either a BondRealDealCache or a
 * FixedEntrustCache. The _WEITUO and _ZHILING columns read a FixedEntrustCache, and the remaining
 * deal columns cast CacheItem to BondRealDealCache. Names, dictionary labels and counterparty data
 * are looked up through the IClientCacheReader registered in GContext, and several lookups are
 * kept in private fields until they come back null or IsNull. Getters that test for a missing
 * CacheItem return a sentinel such as -1, 错误, null or (char)-1 instead of a value.
 */
using System.Collections.Generic;
using BRITEREX.GlobalContext;
using System.ComponentModel;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.EquityCommon;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    ///  固收成交查询视图实体
    /// </summary>
    [TableName(new string[] { })]
    [TableKeys(new string[] { })]
    [View]
    [CodeRemark("固收成交查询")]
    [ClassPropertyName("FixedRealDealViewEntity")]
    [ClassPropertyDescription("FixedRealDealViewEntity")]
    public class FixedAllDealWithFixedRealDealViewEntity : AbstractEquityWithoutLoginViewEntity
    {

        // ParentKey is just Groupkey, so the tree attaches this row under whichever node carries
        // that group key; nothing from the deal row is involved.
        public override string ParentKey
        {
            get
            {
                return this.Groupkey;
            }
        }


        // Batch serial of the entrust behind the row, read through a FixedEntrustCache view of
        // CacheItem; -1 means no item, and Browsable(false) keeps the column out of the property
        // browser.
        [CodeRemark("委托批号")]
        [PropertyName("委托批号")]
        [TreeColumnShowFloorAttribute(false, 0)]
        [Browsable(false)]
        [TreeColumnOrderAttribute(false, -1, 0, -1, -1)]
        public int BatchSerialNo_WEITUO
        {
            get
            {

                if (CacheItem == null)
                {
                    return -1;
                }
                // Explicit cast: a non-null item of another type raises InvalidCastException,
                // whereas FundId, AssetId and CombiId test for BondRealDealCache before casting.
                FixedEntrustCache FixedEntrust = (FixedEntrustCache)CacheItem;
                 
                return FixedEntrust.BatchSerialNo;

            }
        }

        // Entrust serial from the same FixedEntrustCache view, with the same -1 sentinel for a
        // missing item and the same cast requirement.
        [CodeRemark("委托序号")]
        [PropertyName("委托序号")]
        [TreeColumnShowFloorAttribute(false, 0)]
        [TreeColumnOrderAttribute(false, -1, 0, -1, -1)]
        [Browsable(false)]
        public int EntrustId_WEITUO
        {
            get
            {
                if (CacheItem == null)
                {
                    return -1;
                }
                FixedEntrustCache FixedEntrust = (FixedEntrustCache)CacheItem;

                return FixedEntrust.EntrustSerialNo;
            }
        }

        // Instruction id from the FixedEntrustCache view; unlike the other ids here, a missing
        // item yields 0 instead of -1.
        [CodeRemark("指令序号")]
        [PropertyName("指令序号")]
        [TreeColumnShowFloorAttribute(false, 0)]
        [TreeColumnOrderAttribute(false, -1, 0, -1, -1)]
        [Browsable(false)]
        public int InsId_ZHILING
        {
            get
            {
                if (CacheItem == null)
                {
                    return 0;
                }

                FixedEntrustCache FixedEntrust = (FixedEntrustCache)CacheItem;

                if (FixedEntrust.InsId == 0)
                {
                    return FixedEntrust.InsId;
                }
                else
                {
                    return FixedEntrust.InsId;
                }
            }
        }

        //该代码作为组合的键值，所以放在下面，实际控件BindingViewEntity放在上面
        [CodeRemark("产品编号")]
        [PropertyName("产品编号")]
        public int FundId
        {
            get
            {
                if (CacheItem == null)
                {
                    return -1;
                }

                // Checks the runtime type first, so a deal row supplies its own FundId and
                // anything else is taken as a FixedEntrustCache; only those two types get past the
                // cast on the following line.
                if (CacheItem is BondRealDealCache)
                {
                    return ((BondRealDealCache)CacheItem).FundId;
                }
                FixedEntrustCache FixedEntrust = (FixedEntrustCache)CacheItem;

                return FixedEntrust.FundId;
            }
        }




        [CodeRemark("单元编号")]
        [PropertyName("单元编号")]
        public int AssetId
        {
            get
            {
                if (CacheItem == null)
                {
                    return -1;
                }

                // Same two-type resolution as FundId; the result is the key of the AssetCache
                // lookup.
                if (CacheItem is BondRealDealCache)
                {
                    return ((BondRealDealCache)CacheItem).AssetId;
                }
                FixedEntrustCache FixedEntrust = (FixedEntrustCache)CacheItem;

                return FixedEntrust.AssetId;
            }
        }

        [CodeRemark("组合")]
        [PropertyName("组合")]
        [Browsable(false)]
        public int CombiId
        {
            get
            {
                if (CacheItem == null)
                {
                    return -1;
                }

                // Same two-type resolution again; CombiId stays hidden while CombiName shows the
                // resolved name.
                if (CacheItem is BondRealDealCache)
                {
                    return ((BondRealDealCache)CacheItem).CombiId;
                }
                FixedEntrustCache FixedEntrust = (FixedEntrustCache)CacheItem;

                return FixedEntrust.CombiId;
            }
        }

        // Lazily filled by the Stock getter and refetched whenever it is null or IsNull reports
        // true; StockCache keeps its own, separately fetched record.
        private BRITEREX.Cache.IStockCache _stock;
        /// <summary>
        /// 证券资料,注意：因为CacheItem可能不是FixedEntrustCache实体，故报告代码获取证券资料信息。
        /// </summary>
        [CodeRemark("证券资料缓存类")]
        [PropertyName("证券资料缓存类")]
        [Browsable(false)]
        public BRITEREX.Cache.IStockCache Stock
        {
            get
            {
                if (_stock == null || _stock.IsNull())
                {
                    // The key comes from ReportCode and MarketNo, both read from CacheItem as a
                    // BondRealDealCache, so a null item turns the key into 错误 and -1.
                    _stock = GContext.Get<IClientCacheReader>().Stock.GetPK(ReportCode, MarketNo, false);
                }
                return _stock;
            }
        }

        /// <summary>
        /// 对应产品缓存成交记录成交量
        /// </summary>
        [CodeRemark("对应产品缓存成交记录成交量")]
        [PropertyName("对应产品缓存成交记录成交量")]
        [Browsable(false)]
        public double DealAmountBusinRecordProd
        {
            get
            {
                double ret = 0;
                // An is test instead of a cast: a null item or a FixedEntrustCache yields 0 here,
                // while DealAmount requires a deal row.
                if (this.CacheItem is BRITEREX.Cache.EquityCache.BondRealDealCache)
                {
                    ret = ((BRITEREX.Cache.EquityCache.BondRealDealCache)CacheItem).DealAmount;
                }
                return ret;
            }
        }

        // Fund record fetched on first read, keyed by the FundId of that moment, and reused until
        // it is null or reports IsNull.
        private BRITEREX.Cache.IFundCache _fundCache;
        [CodeRemark("产品缓存")]
        [PropertyName("产品缓存")]
        [Browsable(false)]
        public BRITEREX.Cache.IFundCache FundCache
        {
            get
            {
                if (_fundCache == null || _fundCache.IsNull())
                {
                    _fundCache = GContext.Get<IClientCacheReader>().Fund.GetPK(FundId, false);
                }
                return _fundCache;
            }
        }

        // Asset record cached the same way, keyed by AssetId.
        private BRITEREX.Cache.IAssetCache _assetCache;
        [CodeRemark("单元缓存")]
        [PropertyName("单元缓存")]
        [Browsable(false)]
        public BRITEREX.Cache.IAssetCache AssetCache
        {
            get
            {
                if (_assetCache == null || _assetCache.IsNull())
                {
                    _assetCache = GContext.Get<IClientCacheReader>().Asset.GetPK(AssetId, false);
                }
                return _assetCache;
            }
        }

        // Combi record cached the same way, keyed by CombiId.
        private BRITEREX.Cache.ICombiCache _combiCache;
        [CodeRemark("组合缓存")]
        [PropertyName("组合缓存")]
        [Browsable(false)]
        public BRITEREX.Cache.ICombiCache CombiCache
        {
            get
            {
                if (_combiCache == null || _combiCache.IsNull())
                {
                    _combiCache = GContext.Get<IClientCacheReader>().Combi.GetPK(CombiId, false);
                }
                return _combiCache;
            }
        }

        [CodeRemark("产品名称")]
        [PropertyName("产品名称")]
        [Browsable(true)]
        public string FundName
        {
            get
            {
                // The literal 错误 stands for a failed fund lookup or a blank or whitespace-only
                // name.
                if (FundCache == null || string.IsNullOrWhiteSpace(FundCache.FundName))
                    return "错误";
                return FundCache.FundName;
            }
        }


        [CodeRemark("单元名称")]
        [PropertyName("单元名称")]
        [TreeColumnShowSupportComboFloor(false)]
        [Browsable(true)]
        public string AssetName
        {
            get
            {
                // Same 错误 fallback as FundName, also treating a whitespace-only name as missing.
                if (AssetCache == null || string.IsNullOrWhiteSpace(AssetCache.AssetName))
                {
                    return "错误";
                }
                return AssetCache.AssetName;
            }
        }

        [CodeRemark("组合")]
        [PropertyName("组合")]
        [TreeColumnShowSupportComboFloor(true)]
        [Browsable(true)]
        public string CombiName
        {
            get
            {
                // Uses IsNullOrEmpty, so a combi name made only of spaces is shown as it is, where
                // FundName and AssetName would show 错误.
                if (CombiCache == null || string.IsNullOrEmpty(CombiCache.CombiName))
                    return "错误";
                return CombiCache.CombiName;
            }
        }

        [CodeRemark("证券代码")]
        [PropertyName("证券代码")]
        [Browsable(true)]
        [TreeColumnFont(true)]
        public string ReportCode
        {
            get
            {
                if (CacheItem == null)
                {
                    return "错误";
                }

                // A missing item gives 错误; otherwise CacheItem must be a BondRealDealCache. The
                // code returned here keys the Stock and StockCache lookups.
                return ((BondRealDealCache)CacheItem).ReportCode;
            }
        }

        [CodeRemark("委托方向")]
        [PropertyName("委托方向")]
        [Browsable(true)]
        public string EntrustDirection
        {
            get
            {
                if (CacheItem == null)
                {
                    return "错误";
                }

                // Converts the numeric direction to display text: its decimal string is the entry
                // key within dictionary 610403, and the SubDicName of the returned entry is shown.
                return GContext.Get<IClientCacheReader>().Dictionary.GetPK(610403, ((BondRealDealCache)CacheItem).EntrustDirection.ToString(), false).SubDicName;
            }
        }

        // Keeps only a non-empty name; an empty result is not stored, so a stock without a name is
        // looked up again on every read.
        private string stockName;
        [CodeRemark("证券名称")]
        [PropertyName("证券名称")]
        [Browsable(true)]
        public string StockName
        {
            get
            {
                if (string.IsNullOrEmpty(stockName))
                {
                    // Requires a deal row, since there is no null test before the cast; MarketNo
                    // and ReportCode are taken straight from it for DataHelper.GetStockName.
                    stockName = EquityCommon.DataHelper.GetStockName(((BondRealDealCache)CacheItem).MarketNo, ((BondRealDealCache)CacheItem).ReportCode);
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

        [CodeRemark("委托方向")]
        [PropertyName("委托方向")]
        [EntrustDirectionCellColor]
        [Browsable(false)]
        public int EntrustDirect
        {
            get
            {
                if (CacheItem == null)
                {
                    return -1;
                }

                // Raw direction code, the property carrying EntrustDirectionCellColor; -1 marks a
                // missing item.
                return ((BondRealDealCache)CacheItem).EntrustDirection;
            }
        }

        [CodeRemark("市场代码")]
        [PropertyName("市场代码")]
        [Browsable(false)]
        public int MarketNo
        {
            get
            {
                if (CacheItem == null)
                {
                    return -1;
                }

                // Market number from the deal row; with ReportCode it keys the stock lookups and,
                // with the counterparty codes, the bond company and trader lookups.
                return ((BondRealDealCache)CacheItem).MarketNo;
            }
        }


        [CodeRemark("委托数量")]
        [PropertyName("委托数量")]
        [Browsable(true)]
        [TreeColumnFont(true)]
        [CellNumberDisplayFormat(DisplayFormat = NumberDisplayFormat.F2)]
        public double EntrustAmount
        {
            get
            {
                return amount("委托");
            }
        }

        // Picks the field by label: 委托 gives EntrustAmount, 成交 gives DealAmount, and any other
        // text gives 0. CacheItem is not checked, so EntrustAmount and DealAmount need a deal row,
        // unlike EntrustPrice, which returns -1 without one.
        private double amount(string type)
        {
            if (type == "委托")
                return ((BondRealDealCache)CacheItem).EntrustAmount;
            else if (type == "成交")
                return ((BondRealDealCache)CacheItem).DealAmount;
            else
                return 0;
        }

        [CodeRemark("委托价格")]
        [PropertyName("委托价格")]
        [Browsable(true)]
        [TreeColumnFont(true)]
        [TreeCellNumberDisplayFormat(DisplayFormat = NumberDisplayFormat.F3)]
        public double EntrustPrice
        {
            get
            {
                if (CacheItem == null)
                {
                    return -1;
                }

                return ((BondRealDealCache)CacheItem).EntrustPrice;
            }
        }


        [CodeRemark("成交数量")]
        [PropertyName("成交数量")]
        [Browsable(true)]
        [TreeColumnFont(true)]
        [CellNumberDisplayFormat(DisplayFormat = NumberDisplayFormat.F2)]
        public double DealAmount
        {
            get
            {
                return amount("成交");
            }
        }


        [CodeRemark("委托金额")]
        [PropertyName("委托金额")]
        [Browsable(true)]
        [TreeColumnFont(true)]
        [CellNumberDisplayFormat(DisplayFormat = NumberDisplayFormat.F2)]
        public double EntrustBalance
        {
            get
            {
                if (CacheItem == null)
                {
                    return -1;
                }

                // Entrust and deal balances come straight from the deal row, each with -1 for a
                // missing item.
                return ((BondRealDealCache)CacheItem).EntrustBalance;
            }
        }

        [CodeRemark("成交金额")]
        [PropertyName("成交金额")]
        [Browsable(true)]
        [TreeColumnFont(true)]
        [CellNumberDisplayFormat(DisplayFormat = NumberDisplayFormat.F2)]
        public double DealBalance
        {
            get
            {
                if (CacheItem == null)
                {
                    return -1;
                }

                return ((BondRealDealCache)CacheItem).DealBalance;
            }
        }

        [CodeRemark("成交均价")]
        [PropertyName("成交均价")]
        [Browsable(true)]
        [TreeColumnFont(true)]
        [TreeCellNumberDisplayFormat(DisplayFormat = NumberDisplayFormat.F3)]
        public double DealAvgPrice
        {
            get
            {
                if (CacheItem == null)
                {
                    return -1;
                }

                // Shown directly from the deal row's DealPrice rather than computed from several
                // fills.
                return ((BondRealDealCache)CacheItem).DealPrice;
            }
        }

        [CodeRemark("成交进度")]
        [PropertyName("成交进度")]
        [Browsable(false)]
        [TreeColumnFont(true)]
        [CellNumberDisplayFormat(DisplayFormat = NumberDisplayFormat.F2)]
        public double DealProcess
        {
            get
            {
                // A missing item or a zero entrust amount returns 0 before any division. Otherwise
                // dealt over entrusted goes to DoubleDivision with 2 and RoundMode.Round; 150
                // dealt of 200 gives a ratio of 0.75.
                if (CacheItem == null || ((BondRealDealCache)CacheItem).EntrustAmount == 0)
                {
                    return 0;
                }

                return Common.NumberHelper.DoubleDivision(
                    ((BondRealDealCache)CacheItem).DealAmount,
                    ((BondRealDealCache)CacheItem).EntrustAmount, 2, Common.RoundMode.Round);
            }
        }


        [CodeRemark("成交进度")]
        [PropertyName("成交进度")]
        [Browsable(true)]
        [TreeColumnProgressBar(true)]
        public int DealRatio
        {
            get
            {
                // Turns the ratio into an int percentage by truncation, so 0.75 becomes 75; the
                // next line reads DealAmount without a null test, so a deal row must be present.
                int r = (int)(DealProcess * 100);
                // Whenever DealProcess is below 0.01 while something has dealt, r truncates to 0
                // and is raised to 1.
                if (r == 0 && ((BondRealDealCache)CacheItem).DealAmount > 0)//注：否则导致“委托数量”列出现进度条
                    r = 1;
                return r;
            }
        }

        [CodeRemark("委托状态")]
        [PropertyName("委托状态")]
        [Browsable(true)]
        public string Status
        {
            get
            {
                if (CacheItem == null)
                {
                    return "错误";
                }

                // Looks up the status label in dictionary 601101 and pads it on the right with
                // spaces to at least three characters: a two-character label gains one trailing
                // space, longer ones are unchanged.
                return GContext.Get<IClientCacheReader>().Dictionary.GetPK(601101, ((BondRealDealCache)CacheItem).DealStatus.ToString(), false).SubDicName.PadRight(3);
            }
        }
        [CodeRemark("委托状态")]
        [PropertyName("委托状态")]
        [Browsable(true)]
        public char StatusImage
        {
            get
            {
                if (CacheItem == null)
                {
                    // unchecked turns -1 into char 0xFFFF, the value reported when there is no
                    // item; otherwise the raw status char is exposed.
                    return unchecked((char)-1);
                }

                return ((BondRealDealCache)CacheItem).DealStatus;
            }
        }

        [CodeRemark("价格类型ID")]
        [PropertyName("价格类型ID")]
        [Browsable(false)]
        public char PriceTypeID
        {
            get
            {
                if (CacheItem == null)
                {
                    // Same 0xFFFF sentinel; the raw price type char also keys the Pricetype
                    // lookup.
                    return unchecked((char)-1);
                }

                return ((BondRealDealCache)CacheItem).PriceType;
            }
        }

        [CodeRemark("价格类型")]
        [PropertyName("价格类型")]
        [Browsable(true)]
        [CellDictionary(610088, new string[] { }, new string[] { })]
        public string Pricetype
        {
            get
            {
                if (CacheItem == null)
                {
                    // A missing item gives null here, not 错误. The price type char becomes a
                    // one-character key into dictionary 610088.
                    return null;
                }

                return GContext.Get<IClientCacheReader>().Dictionary.GetPK(610088, ((BondRealDealCache)CacheItem).PriceType.ToString(), false).SubDicName;
            }
        }

        [CodeRemark("委托时间")]
        [PropertyName("委托时间")]
        [Browsable(true)]
        [TreeColumnFont(true)]
        [CellNumberDisplayFormat(DisplayFormat = NumberDisplayFormat.DateTime_Time)]
        public string EntrustTime
        {
            get
            {
                if (CacheItem == null)
                {
                    return "错误";
                }

                // Formats as an eight-digit year, month and day, a space, then 24-hour hours,
                // minutes and seconds.
                return ((BondRealDealCache)CacheItem).EntrustTime.ToString("yyyyMMdd HH:mm:ss");
            }
        }

        [CodeRemark("策略方案号")]
        [PropertyName("策略方案号")]
        [Browsable(false)]
        public string SchemeNo
        {
            get
            {
                return "";
            }
        }

        [CodeRemark("备注")]
        [PropertyName("备注")]
        [Browsable(false)]
        public string Note
        {
            get
            {
                if (CacheItem == null)
                {
                    return "错误";
                }

                // Note field of the deal row; 错误 stands for a missing item.
                return ((BondRealDealCache)CacheItem).Note;
            }
        }

        /// <summary>
        /// 板块类型
        /// </summary>
        [PropertyName("板块类型")]
        [Browsable(true)]
        public string BoardBlockType
        {
            get
            {
                // Built from StockCache, not Stock, so it follows the CommFunc.getStockCache
                // lookup keyed by MarketNo and ReportCode.
                return BRITEREX.EquityCommon.CommFunc.GetBoardBlockTypeStr(this.StockCache);
            }
        }

        [CodeRemark("对手联系人")]
        [PropertyName("对手联系人")]
        [Browsable(true)]
        [ColumnWidth(80)]
        public string LinkMan
        {
            get
            {
                // Counterparty columns return null, not 错误, when there is no item; otherwise they
                // read the Opposite fields of the deal row.
                if (CacheItem == null)
                {
                    return null;
                }
                var re = (BondRealDealCache)CacheItem;
                return re.OppositeLinkman;
            }
        }

        [CodeRemark("联系方式")]
        [PropertyName("联系方式")]
        [Browsable(true)]
        [ColumnWidth(80)]
        [ColumnFont(true)]
        public string PhoneNo
        {
            get
            {
                if (CacheItem == null)
                {
                    return null;
                }
                var re = (BondRealDealCache)CacheItem;
                return re.OppositePhoneNo;
            }
        }

        [CodeRemark("对手席位")]
        [PropertyName("对手席位")]
        [Browsable(true)]
        [ColumnWidth(80)]
        [ColumnFont(true)]
        public string RivalSeat
        {
            get
            {
                if (CacheItem == null)
                {
                    return null;
                }

                // as does not throw, but the result is read directly on the next line, so the item
                // must be a deal row.
                var cach = CacheItem as BondRealDealCache;

                return cach.OppositeSeat;
            }
        }

        [CodeRemark("约定号")]
        [PropertyName("约定号")]
        [Browsable(true)]
        [ColumnWidth(80)]
        [ColumnFont(true)]
        public string EngagedNo
        {
            get
            {
                if (CacheItem == null)
                {
                    return null;
                }

                var cach = CacheItem as BondRealDealCache;

                return cach.EngagedNo;
            }
        }

        [CodeRemark("对手方交易员代码")]
        [PropertyName("对手方交易员代码")]
        [Browsable(true)]
        [ColumnWidth(80)]
        public string RivalTradercode
        {
            get
            {
                if (CacheItem == null)
                {
                    return null;
                }

                var cach = CacheItem as BondRealDealCache;

                return cach.RivalTradercode;
            }
        }

        /// <summary>
        /// 券商集中申报--债券成交回报返回的字段
        //0:未知
        //1:匿名点击成交
        //2:指定交易报价回购
        //3:对话报价成交
        //4:请求报价成交
        //5:请求对话选择成交
        /// </summary>
        [CodeRemark("交易方式")]
        [PropertyName("交易方式")]
        [Browsable(true)]
        [TreeColumnWidth(133)]
        public string SzBondTradeMethod
        {
            get
            {
                var cach = CacheItem as BondRealDealCache;
                // Matches exact strings, so a code stored as 03 or with surrounding spaces falls
                // to the default and shows as an empty string.
                switch (cach.SzBondTradeMethod)
                {
                    case "0":
                        return "未知";
                    case "1":
                        return "匿名点击成交";
                    case "2":
                        return "指定交易报价回购";
                    case "3":
                        return "对话报价成交";
                    case "4":
                        return "请求报价成交";
                    case "5":
                        return "请求对话选择成交";
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// 券商集中申报--申报序号,当基金委托转固收委托时填该字段
        /// </summary>
        [CodeRemark("申报序号")]
        [PropertyName("申报序号")]
        [Browsable(true)]
        [TreeColumnWidth(133)]
        public string Orderid
        {
            get
            {
                var cach = CacheItem as BondRealDealCache;
                // Read through as without a null test, so like the other counterparty columns it
                // needs a deal row.
                return cach.Orderid;
            }
        }

        [CodeRemark("对手方公司")]
        [PropertyName("对手方公司")]
        [Browsable(true)]
        [TreeColumnWidth(133)]
        public string RivalCompany
        {
            get
            {
                var cach = CacheItem as BondRealDealCache;
                // Tests run left to right and stop at the first failure, so BondFixedCodeCache,
                // whose getter reads the company code from the deal row, is evaluated only after
                // the row exists and its code passes IsNullOrWhiteSpace; any failed test gives 错误.
                if (cach == null || cach.OppositeConpanyCode.IsNullOrWhiteSpace() || BondFixedCodeCache == null || string.IsNullOrWhiteSpace(BondFixedCodeCache.FixedCompanyName))
                    return "错误";
                return BondFixedCodeCache.FixedCompanyName;
            }
        }

        [CodeRemark("对手方交易员")]
        [PropertyName("对手方交易员")]
        [Browsable(true)]
        [TreeColumnWidth(133)]
        public string RivalTrader
        {
            get
            {
                var cach = CacheItem as BondRealDealCache;
                // The trader code must pass too, because BondTradeInfoCache keys its lookup on
                // MarketNo, company code and trader code together.
                if (cach == null || cach.OppositeConpanyCode.IsNullOrWhiteSpace() || cach.RivalTradercode.IsNullOrWhiteSpace() || BondTradeInfoCache == null || string.IsNullOrWhiteSpace(BondTradeInfoCache.OwnerOperatorName))
                    return "错误";
                return BondTradeInfoCache.OwnerOperatorName;
            }
        }

        [PropertyName("证券缓存")]
        [Browsable(false)]
        public BRITEREX.Cache.IStockCache StockCache
        {
            get
            {
                // A second stock record, separate from Stock: fetched through
                // CommFunc.getStockCache and held in localStockCache until it is null or IsNull.
                if (this.localStockCache == null || this.localStockCache.IsNull())
                {
                    this.localStockCache = BRITEREX.EquityCommon.CommFunc.getStockCache(this.MarketNo, this.ReportCode);
                }
                return this.localStockCache;
            }
        }
        private BRITEREX.Cache.IStockCache localStockCache;//证券资料

        [PropertyName("缓存的债券公司缓存类")]
        [Browsable(false)]
        public IBondFixedCodeCache BondFixedCodeCache
        {
            get
            {
                if (this.loaclBondFixedCodeCache == null || this.loaclBondFixedCodeCache.IsNull())
                {
                    var cach = CacheItem as BondRealDealCache;

                    // Keyed by MarketNo and the deal row's OppositeConpanyCode; the as cast gives
                    // null for a non-deal item, so this needs a deal row. The record is reused
                    // until it is null or IsNull.
                    loaclBondFixedCodeCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().BondFixedCode.GetPK(this.MarketNo, cach.OppositeConpanyCode, true);
                }
                return this.loaclBondFixedCodeCache;
            }
        }
        private BRITEREX.Cache.EquityCache.IBondFixedCodeCache loaclBondFixedCodeCache;

        [PropertyName("缓存的债券交易员缓存类")]
        [Browsable(false)]
        public IBondTradeInfoCache BondTradeInfoCache
        {
            get
            {
                if (this.loaclBondTradeInfoCache == null || this.loaclBondTradeInfoCache.IsNull())
                {
                    var cach = CacheItem as BondRealDealCache;

                    // Same caching, keyed additionally by the deal row's RivalTradercode.
                    this.loaclBondTradeInfoCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().BondTradeInfo.GetPK(this.MarketNo, cach.OppositeConpanyCode, cach.RivalTradercode, true);
                }
                return this.loaclBondTradeInfoCache;
            }
        }
        private BRITEREX.Cache.EquityCache.IBondTradeInfoCache loaclBondTradeInfoCache;

        public override string PrimaryKey
        {
            get
            {
                // For EntrustSerialNo 12 and DealSerialNo 3 the key is 12_3, so several fills of
                // one entrust get distinct keys; the item must be a deal row.
                var cach = this.CacheItem as BondRealDealCache;
                // The key is the entrust serial followed by the deal serial, joined by an
                // underscore.
                return string.Format("{0}_{1}", cach.EntrustSerialNo, cach.DealSerialNo);
            }
        }

        public override void SetValue()
        {

        }

        /// <summary>
        /// 只用来做委托价格的小数位数的显示位数
        /// </summary>
        [ColumnWidthAttribute(80)]
        [DisplayName("委托价格小数")]
        [PropertyName("委托价格小数")]
        [TreeColumnBrowsable(false)]
        public int EntrustPriceScale
        {
            get { return 3; }
        }

        // Always 3, the same number of places as the F3 format on EntrustPrice and DealAvgPrice.
        [ColumnWidthAttribute(80)]
        [DisplayName("委托价格小数")]
        [PropertyName("委托价格小数")]
        [TreeColumnBrowsable(false)]
        public int AvgScacle
        {
            get { return 3; }
        }
    }
}

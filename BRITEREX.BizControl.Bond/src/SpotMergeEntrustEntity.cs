/*
 * Wraps one spot entrust cache record as a grid row for display. Most columns read straight from
 * the record through BaseCacheItem, and column attributes set each column's caption, width, format
 * and visibility. Related ETF and stock records are fetched from the client cache reader held by
 * GContext and kept in fields. They are fetched again while the field is null or its object
 * reports IsNull. For a fixed set of stock types and two entrust directions, the quantity columns
 * are divided by the ETF report unit. lastDealNum and lastDealRatio hold a value taken on first
 * read rather than tracking the live one.
 */
namespace BRITEREX.BizControl.Bond
{
    using BRITEREX.BizControlWF.GridControls;
    using BRITEREX.Cache;
    using BRITEREX.Cache.EquityCache;
    using BRITEREX.EquityCommon;
    using BRITEREX.GlobalContext;
    using System;
    using System.ComponentModel;
    using System.Drawing;

    /// <summary>
    /// Row model whose computed properties become grid columns; every read recomputes from the
    /// underlying cache record except the few values cached in fields below.
    /// </summary>
    public class SpotMergeEntrustEntity : CacheViewModelForEquity, ISpotMergeEntrustEntity, IModelForEquity
    {
        /// <summary>
        /// Cached ETF base record from EtfBase; it is fetched again whenever it is null or reports
        /// IsNull.
        /// </summary>
        private IEtfBaseInfoCache _etfBaseInfo;
        /// <summary>
        /// Cached ETF query record from EtfBase2; once valid it only has its access time refreshed.
        /// </summary>
        private IEtfBaseInfoQueryCache _etfBaseInfo2;
        /// <summary>
        /// Cached stock record; EntrustNum, PendingNum, DealNum and BoardBlockType read its
        /// StockType or board data through the Stock property.
        /// </summary>
        private IStockCache _stock;
        /// <summary>
        /// Cached name; an empty lookup result is not kept, so the lookup repeats on the next read.
        /// </summary>
        private string stockName;
        /// <summary>
        /// Zero means lastDealNum has not yet taken its snapshot of DealNum.
        /// </summary>
        public int timeDealNum;
        public Color lastColor;
        public Color backColor;
        public long LastDrawtime;
        /// <summary>
        /// Value returned by lastDealNum after the first read, or whatever its setter last stored.
        /// </summary>
        private double _lastDealNum;
        /// <summary>
        /// Zero means lastDealRatio has not yet taken its snapshot of DealRatio.
        /// </summary>
        private int time;
        private int localDealRatio;

        [Browsable(false), DisplayName("业务类型")]
        public string BussinessType
        {
            get
            {
                return "1";
            }
        }

        /// <summary>
        /// Cast of the base cache item to the spot entrust interface; the cast throws if the base
        /// item is of another type.
        /// </summary>
        public ISpotEntrustCache BaseCacheItem
        {
            get
            {
                return (ISpotEntrustCache) base.CacheItem;
            }
        }

        [Browsable(true), ColumnWidth(80), ColumnFont(true), DisplayName("委托批号")]
        public int EntrustBatchNo
        {
            get
            {
                return this.BaseCacheItem.BatchSerialNo;
            }
        }

        [ColumnFont(true), ColumnWidth(80), DisplayName("委托序号"), Browsable(true)]
        public int EntrustNo
        {
            get
            {
                return this.BaseCacheItem.EntrustSerialNo;
            }
        }

        [DisplayName("ETF基本信息缓存类"), Browsable(false)]
        public IEtfBaseInfoCache EtfBase
        {
            get
            {
                // A placeholder returned by an earlier lookup is retried here, with the key given
                // as market number then report code.
                if ((this._etfBaseInfo == null) || this._etfBaseInfo.IsNull())
                {
                    this._etfBaseInfo = GContext.Get<BRITEREX.Cache.IClientCacheReader>().EtfBaseInfo.GetPK(this.BaseCacheItem.MarketNo, this.BaseCacheItem.ReportCode, false);
                }
                return this._etfBaseInfo;
            }
        }

        [Browsable(false), DisplayName("ETF基本信息缓存类")]
        public IEtfBaseInfoQueryCache EtfBase2
        {
            get
            {
                string reportCode = "";
                // Searches for an ETF record in the same market whose EtfCode1 equals this
                // entrust's report code. If one matches, its own ReportCode becomes the query key.
                // For example, entrust code A matching a record with EtfCode1 A and ReportCode B
                // leads to a lookup by B.
                IEtfBaseInfoCache etfBase = ((ICacheReader<IEtfBaseInfoCache>) GContext.Get<BRITEREX.Cache.IClientCacheReader>().EtfBaseInfo).Find(p => (p.MarketNo == this.BaseCacheItem.MarketNo) && (p.EtfCode1 == this.BaseCacheItem.ReportCode));
                if ((etfBase == null) || etfBase.IsNull())
                {
                    reportCode = this.BaseCacheItem.ReportCode;
                }
                else
                {
                    reportCode = etfBase.ReportCode;
                }
                // The key worked out above is used only when nothing valid is cached; otherwise
                // the cached record is kept and only its access time is refreshed.
                if ((this._etfBaseInfo2 == null) || this._etfBaseInfo2.IsNull())
                {
                    this._etfBaseInfo2 = GContext.Get<BRITEREX.Cache.IClientCacheReader>().EtfBaseInfoQuery.GetPK(this.BaseCacheItem.MarketNo, reportCode, false);
                }
                else
                {
                    this._etfBaseInfo2.RefreshAccessTime();
                }
                return this._etfBaseInfo2;
            }
        }

        [Browsable(false), DisplayName("上一次成交数量")]
        public double lastDealNum
        {
            get
            {
                // The first read copies the current DealNum and advances the counter. Later reads
                // return that copy or a value set through the setter, not the live DealNum.
                if (this.timeDealNum == 0)
                {
                    this._lastDealNum = this.DealNum;
                    this.timeDealNum++;
                }
                return this._lastDealNum;
            }
            set
            {
                this._lastDealNum = value;
            }
        }

        [DisplayName("证券资料缓存类"), Browsable(false)]
        public IStockCache Stock
        {
            get
            {
                if ((this._stock == null) || this._stock.IsNull())
                {
                    // The key order here is report code then market number, the reverse of the ETF
                    // lookups.
                    this._stock = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(this.BaseCacheItem.ReportCode, this.BaseCacheItem.MarketNo, false);
                }
                return this._stock;
            }
        }

        [ColumnWidth(80), ColumnColor(0x1f, 0, 0, 0), DisplayName("证券名称"), Browsable(true)]
        public string StockName
        {
            get
            {
                // A null or empty lookup result is stored but reported as string.Empty, and the
                // next read repeats the lookup.
                if (string.IsNullOrEmpty(this.stockName))
                {
                    this.stockName = DataHelper.GetStockName(this.BaseCacheItem.MarketNo, this.BaseCacheItem.ReportCode);
                    if (string.IsNullOrEmpty(this.stockName))
                    {
                        return string.Empty;
                    }
                }
                return this.stockName;
            }
        }

        [ColumnWidth(80), ColumnFont(true), DisplayName("证券代码"), ColumnColor(0x20, 0, 0, 0), Browsable(true)]
        public string StockCode
        {
            get
            {
                return this.BaseCacheItem.ReportCode;
            }
        }

        [DisplayName("委托方向"), CellDictionary(0x95063, new string[0], new string[0]), ColumnWidth(80), Browsable(true), EntrustDirectionCellColor]
        public int EntrustDirect
        {
            get
            {
                return this.BaseCacheItem.EntrustDirection;
            }
        }

        [Browsable(true), ColumnFont(true), ColumnColor(0x25, 0, 0, 0), CellNumberDisplayFormat(BRITEREX.Common.NumberDisplayFormat.Custom, "{0:N3}"), ColumnWidth(80), DisplayName("委托价格")]
        public double EntrustPrice
        {
            get
            {
                return this.BaseCacheItem.EntrustPrice;
            }
        }

        [ColumnColor(0x26, 0, 0, 0), CellNumberDisplayFormat(BRITEREX.Common.NumberDisplayFormat.Custom, "{0:N0}"), ColumnWidth(100), Browsable(true), ColumnFont(true), DisplayName("委托数量")]
        public double EntrustNum
        {
            get
            {
                // For the listed stock types with either listed direction, the entrust amount is
                // expressed in ETF report units. For example, amount 1,000,000 with unit 500,000
                // gives 2. A zero unit returns 0 instead of dividing. PendingNum and DealNum use
                // the same condition, so change all three together.
                if ((((this.Stock.StockType == 0x37) || (this.Stock.StockType == 0x3a)) || ((this.Stock.StockType == 0x39) || (this.Stock.StockType == 0x52)) || ((this.Stock.StockType == 0x53) || (this.Stock.StockType == 0x54))) && ((this.EntrustDirect == 0x1a) || (this.EntrustDirect == 0x1b)))
                {
                    if (this.EtfBase2.EtfReportUnit == 0.0)
                    {
                        return 0.0;
                    }
                    return (this.BaseCacheItem.EntrustAmount / this.EtfBase2.EtfReportUnit);
                }
                return this.BaseCacheItem.EntrustAmount;
            }
        }

        [DisplayName("委托金额"), Browsable(true), ColumnWidth(100), ColumnFont(true), ColumnColor(40, 0, 0, 0), CellNumberDisplayFormat]
        public double EntrustBalance
        {
            get
            {
                return this.BaseCacheItem.EntrustBalance;
            }
        }

        [CellNumberDisplayFormat(BRITEREX.Common.NumberDisplayFormat.Custom, "{0:N0}"), ColumnFont(true), ColumnWidth(80), DisplayName("挂单数量"), Browsable(true), ColumnColor(0x26, 0, 0, 0)]
        public double PendingNum
        {
            get
            {
                // The open quantity is the entrust amount minus the cancelled and dealt amounts.
                // For example, 1000 - 200 - 300 = 500.
                double pending = (this.BaseCacheItem.EntrustAmount - this.BaseCacheItem.CancelAmount) - this.BaseCacheItem.TotalDealAmount;
                // Status '5' forces zero pending whatever the amounts give.
                if (this.EntrustStatus == '5')
                {
                    return 0.0;
                }
                // Same unit conversion as EntrustNum, applied to the pending amount. For example,
                // pending 500,000 with unit 500,000 gives 1.
                if ((((this.Stock.StockType == 0x37) || (this.Stock.StockType == 0x3a)) || ((this.Stock.StockType == 0x39) || (this.Stock.StockType == 0x52)) || ((this.Stock.StockType == 0x53) || (this.Stock.StockType == 0x54))) && ((this.EntrustDirect == 0x1a) || (this.EntrustDirect == 0x1b)))
                {
                    if (this.EtfBase2.EtfReportUnit == 0.0)
                    {
                        return 0.0;
                    }
                    return (pending / this.EtfBase2.EtfReportUnit);
                }
                return pending;
            }
        }

        [ColumnFont(true), ColumnWidth(100), Browsable(true), ColumnColor(0x26, 0, 0, 0), DisplayName("成交数量"), CellNumberDisplayFormat(BRITEREX.Common.NumberDisplayFormat.Custom, "{0:N0}")]
        public double DealNum
        {
            get
            {
                // Same unit conversion as EntrustNum, applied to the total dealt amount.
                if ((((this.Stock.StockType == 0x37) || (this.Stock.StockType == 0x3a)) || ((this.Stock.StockType == 0x39) || (this.Stock.StockType == 0x52)) || ((this.Stock.StockType == 0x53) || (this.Stock.StockType == 0x54))) && ((this.EntrustDirect == 0x1a) || (this.EntrustDirect == 0x1b)))
                {
                    if (this.EtfBase2.EtfReportUnit == 0.0)
                    {
                        return 0.0;
                    }
                    return (this.BaseCacheItem.TotalDealAmount / this.EtfBase2.EtfReportUnit);
                }
                return this.BaseCacheItem.TotalDealAmount;
            }
        }

        [DisplayName("成交进度"), Browsable(false), ColumnFont(true), CellNumberDisplayFormat(BRITEREX.Common.NumberDisplayFormat.Custom, "{0:P2}"), ColumnWidth(80)]
        public double DealProcess
        {
            get
            {
                // Returns 0 when the entrust amount is zero. Otherwise the dealt fraction is
                // floored to two decimals. For example, 333 of 1000 gives 0.333, floored to 0.33
                // and shown as 33.00%.
                if (this.BaseCacheItem.EntrustAmount != 0.0)
                {
                    return BRITEREX.Common.NumberHelper.DoubleDivision(this.BaseCacheItem.TotalDealAmount, this.BaseCacheItem.EntrustAmount, 2, BRITEREX.Common.RoundMode.Floor);
                }
                return 0.0;
            }
        }

        [Browsable(false), DisplayName("成交进度")]
        public int lastDealRatio
        {
            get
            {
                // Same one-time snapshot pattern as lastDealNum, taken from DealRatio and guarded
                // by the time counter.
                if (this.time == 0)
                {
                    this.localDealRatio = this.DealRatio;
                    this.time++;
                }
                return this.localDealRatio;
            }
            set
            {
                this.localDealRatio = value;
            }
        }

        [DisplayName("成交进度"), ColumnProgressBar(true, 0, 100), Browsable(true), ColumnWidth(85, 100, 85, true)]
        public int DealRatio
        {
            get
            {
                // The floored fraction is scaled and truncated to an integer for the 0–100
                // progress bar, so 0.33 gives 33.
                int percent = (int) (this.DealProcess * 100.0);
                // Small fills round down to zero here. For example, 5 of 1000 floors to 0.00, so
                // the bar is raised to 1 to tell a started fill from none.
                if ((percent == 0) && (this.BaseCacheItem.TotalDealAmount > 0.0))
                {
                    percent = 1;
                }
                return percent;
            }
        }

        [Browsable(false), DisplayName("委托状态"), CellCustomImage, CellDictionary(0x9ca6, new string[0], new string[0])]
        public char EntrustStatus
        {
            get
            {
                return this.BaseCacheItem.EntrustStatus;
            }
        }

        [DisplayName("委托状态"), ColumnWidth(80), Browsable(true)]
        public string EntrustStatusName
        {
            get
            {
                // Looks up the status character, as a string, in dictionary 0x9ca6, the same
                // dictionary the EntrustStatus column uses. The SubDicName of that entry is
                // returned.
                return GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(0x9ca6, this.BaseCacheItem.EntrustStatus.ToString(), false).SubDicName;
            }
        }

        [ColumnWidth(80), CellDictionary(0x94f28, new string[0], new string[0]), DisplayName("价格类型"), Browsable(true)]
        public char PriceType
        {
            get
            {
                return this.BaseCacheItem.EntrustPriceType;
            }
        }

        [Browsable(true), ColumnColor(40, 0, 0, 0), ColumnFont(true), ColumnWidth(100), CellNumberDisplayFormat, DisplayName("成交金额")]
        public double DealBalance
        {
            get
            {
                return this.BaseCacheItem.TotalDealBalance;
            }
        }

        [ColumnColor(0x25, 0, 0, 0), CellNumberDisplayFormat(BRITEREX.Common.NumberDisplayFormat.Custom, "{0:N3}"), ColumnFont(true), ColumnWidth(80), DisplayName("成交均价"), Browsable(true)]
        public double DealAvgPrice
        {
            get
            {
                double totalAmount = 0.0;
                double totalNum = 0.0;
                // Computes a volume-weighted average price over the real-deal records that Get4
                // returns for this entrust serial number. For example, 100 at 10 and 300 at 12
                // give (1000 + 3600) / 400 = 11.5.
                foreach (ISpotRealdealCache realdeal in GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotRealdeal.Get4(this.BaseCacheItem.EntrustSerialNo))
                {
                    totalAmount += realdeal.DealAmount * realdeal.DealPrice;
                    totalNum += realdeal.DealAmount;
                }
                // Returns 0 when there are no deals or their total amount is zero, instead of
                // dividing by it.
                if (InsComm.DoubleEqualZero(totalNum))
                {
                    return 0.0;
                }
                return (totalAmount / totalNum);
            }
        }

        [CellNumberDisplayFormat(BRITEREX.Common.NumberDisplayFormat.Int), ColumnWidth(80), Browsable(true), DisplayName("委托时间")]
        public int EntrustTime
        {
            get
            {
                return this.BaseCacheItem.EntrustTime;
            }
        }

        [ColumnWidth(150), DisplayName("产品"), CellTranslate(typeof(IFundCacheTable), "FundName", new string[] { "FundId" }, new Type[0]), Browsable(true)]
        public int FundId
        {
            get
            {
                return this.BaseCacheItem.FundId;
            }
        }

        [CellTranslate(typeof(IAssetCacheTable), "AssetName", new string[] { "AssetId" }, new Type[0]), Browsable(true), DisplayName("单元"), ColumnWidth(150), ColumnShowSupportComboFloor(false)]
        public int AssetId
        {
            get
            {
                return this.BaseCacheItem.AssetId;
            }
        }

        [Browsable(true), ColumnWidth(150), DisplayName("组合"), CellTranslate(typeof(ICombiCacheTable), "CombiName", new string[] { "ComboId" }, new Type[0]), ColumnShowSupportComboFloor(true)]
        public int ComboId
        {
            get
            {
                return this.BaseCacheItem.CombiId;
            }
        }

        [Browsable(true), ColumnWidth(80), DisplayName("备注")]
        public string RevokeCause
        {
            get
            {
                return this.BaseCacheItem.RevokeCause;
            }
        }

        [DisplayName("撤单量"), Browsable(false)]
        public double CancelAmount
        {
            get
            {
                return this.BaseCacheItem.CancelAmount;
            }
        }

        [DisplayName("总成交量"), Browsable(false)]
        public double TotalDealAmount
        {
            get
            {
                return this.BaseCacheItem.TotalDealAmount;
            }
        }

        [Browsable(false), DisplayName("市场代码")]
        public int MarketNo
        {
            get
            {
                return this.BaseCacheItem.MarketNo;
            }
        }

        [DisplayName("指令序号"), Browsable(true), ColumnFont(true)]
        public int InsNo
        {
            get
            {
                // Fetches the entrust record from the cache again by serial number rather than
                // using BaseCacheItem. It returns 0 when no record is found.
                ISpotEntrustCache pk = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotEntrust.GetPK(this.BaseCacheItem.EntrustSerialNo, false);
                if (pk != null)
                {
                    return pk.InsId;
                }
                return 0;
            }
        }

        [ColumnWidth(80), DisplayName("指令序号"), Browsable(false)]
        public int InsId
        {
            get
            {
                return this.BaseCacheItem.InsId;
            }
        }

        [DisplayName("指令证券序号"), Browsable(false)]
        public int InsStockId
        {
            get
            {
                // Same cache fetch as InsNo; returns 0 when the entrust is not found.
                ISpotEntrustCache pk = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotEntrust.GetPK(this.BaseCacheItem.EntrustSerialNo, false);
                if (pk != null)
                {
                    return pk.InsStockId;
                }
                return 0;
            }
        }

        [Browsable(false), DisplayName("策略方案号")]
        public string SchemeNo
        {
            get
            {
                // Same cache fetch as InsNo; returns an empty string when the entrust is not
                // found.
                ISpotEntrustCache pk = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotEntrust.GetPK(this.BaseCacheItem.EntrustSerialNo, false);
                if (pk != null)
                {
                    return pk.SchemeCode;
                }
                return "";
            }
        }

        [Browsable(true), DisplayName("板块类型")]
        public string BoardBlockType
        {
            get
            {
                // Falls back to the enum member's name as the board type text when no stock record
                // is available.
                if ((this.Stock == null) || this.Stock.IsNull())
                {
                    return BoardBlock.普通板块.ToString();
                }
                return CommFunc.GetBoardBlockTypeStr(this.Stock);
            }
        }

        /// <summary>
        /// Does nothing, since every column value is computed when it is read.
        /// </summary>
        public override void SetValue()
        {
        }
    }
}

/*
 * Presents one spot entrust cache record as a grid row. Attributes on each property set the column
 * caption, width, font, colour, number format, dictionary translation and visibility. Most values
 * come straight from CacheItem. Others pull related records from the client cache readers through
 * GContext: the same entrust by serial number, the stock record, ETF base info and real-deal
 * records. Several of these lookups are kept in fields. For stock types 55, 57, 58, 82, 83 and 84
 * with direction 26 or 27, the quantity columns divide raw amounts by the ETF report unit from
 * EtfBase2.
 */
using System;
using System.Collections.Generic;
using BRITEREX.BizControlWF.GridControls;
using System.ComponentModel;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.EquityCommon;
using BRITEREX.Common;
using BRITEREX.GlobalContext;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.Service.EQ;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 预定委托缓存类视图模型
    /// </summary>
    public class EntrustEntity : CacheViewModel<ISpotEntrustCache>
    {
        [DisplayName("委托序号")]
        [ColumnWidthAttribute(80)]
        [ColumnFontAttribute(true)]
        [Browsable(true)]
        public int EntrustNo
        {
            get
            {
                return CacheItem.EntrustSerialNo;
            }
        }

        [DisplayName("委托批号")]
        [Browsable(true)]
        [ColumnWidthAttribute(80)]
        [ColumnFontAttribute(true)]
        public int EntrustBatchNo
        {
            get
            {
                return CacheItem.BatchSerialNo;
            }
        }

        /// <summary>
        /// Shares its caption with the hidden InsId column further down. Each read looks the
        /// entrust up again by serial number in the equity cache reader, with nothing cached. A
        /// missing record yields 0.
        /// </summary>
        [DisplayName("指令序号")]
        [Browsable(true)]
        [ColumnFontAttribute(true)]
        public int InsNo
        {
            get
            {
                ISpotEntrustCache tmplt = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotEntrust.GetPK(CacheItem.EntrustSerialNo);
                if (tmplt != null)
                {
                    return tmplt.InsId;
                }
                return 0;
            }
        }

        [DisplayName("指令证券序号")]
        [Browsable(false)]
        public int InsStockId
        {
            get
            {
                // Uses the same per-read lookup as InsNo and also falls back to 0 when no entrust
                // record is found.
                ISpotEntrustCache tmplt = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotEntrust.GetPK(CacheItem.EntrustSerialNo);
                if (tmplt != null)
                {
                    return tmplt.InsStockId;
                }
                return 0;
            }
        }

        [DisplayName("证券代码")]
        [ColumnColor(OSkinManager.ColorSetEnum.证券代码)]
        [ColumnWidthAttribute(80)]
        [ColumnFontAttribute(true)]
        [Browsable(true)]
        public string StockCode
        {
            get
            {
                return CacheItem.ReportCode;
            }
        }

        private string stockName;
        [DisplayName("证券名称")]
        [ColumnColor(OSkinManager.ColorSetEnum.证券名称)]
        [ColumnWidthAttribute(80)]
        [Browsable(true)]
        public string StockName
        {
            get
            {
                // The name is fetched lazily on first read. A null or empty result from DataHelper
                // leaves the field empty, so the lookup repeats on every read until a name comes
                // back. Until then the column shows string.Empty.
                if (string.IsNullOrEmpty(stockName))
                {
                    stockName = DataHelper.GetStockName(CacheItem.MarketNo, CacheItem.ReportCode);
                    if (string.IsNullOrEmpty(stockName))
                    {
                        return string.Empty;
                    }
                    return stockName;
                }
                return stockName;
            }
        }

        IEtfBaseInfoCache _etfBaseInfo = null;
        [DisplayName("ETF基本信息缓存类")]
        [Browsable(false)]
        public IEtfBaseInfoCache EtfBase
        {
            get
            {
                // The cached record is refetched whenever it is absent or IsNull() reports an
                // empty record. It is keyed by market number then report code.
                if ((this._etfBaseInfo == null) || this._etfBaseInfo.IsNull())
                {
                    this._etfBaseInfo = GContext.Get<BRITEREX.Cache.IClientCacheReader>().EtfBaseInfo.GetPK(CacheItem.MarketNo, CacheItem.ReportCode);
                }
                return this._etfBaseInfo;
            }
        }

        IEtfBaseInfoQueryCache _etfBaseInfo2 = null;
        [DisplayName("ETF基本信息缓存类")]
        [Browsable(false)]
        public IEtfBaseInfoQueryCache EtfBase2
        {
            get
            {
                string etfReportCode = "";

                // Searches ETF base info in the same market for a record whose EtfCode1 equals
                // this row's report code. If one exists, its ReportCode becomes the query key. For
                // example, a row code X matching a record with ReportCode Y gives the key (market,
                // Y); with no match the row's own code is used. This search runs on every read,
                // even when the cached value is returned.
                IEtfBaseInfoCache etfBaseInfoCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().EtfBaseInfo.Find(uo => uo.MarketNo == CacheItem.MarketNo 
                    && uo.EtfCode1 == CacheItem.ReportCode);

                if (etfBaseInfoCache == null || etfBaseInfoCache.IsNull())
                {
                    etfReportCode = CacheItem.ReportCode;
                }
                else
                {
                    etfReportCode = etfBaseInfoCache.ReportCode;
                }

                // The computed key is used only when the cached query record is absent or empty.
                // Otherwise the existing record just has its access time refreshed, so later key
                // changes are not picked up while a record is held.
                if ((this._etfBaseInfo2 == null) || this._etfBaseInfo2.IsNull())
                {
                    this._etfBaseInfo2 = GContext.Get<BRITEREX.Cache.IClientCacheReader>().EtfBaseInfoQuery.GetPK(CacheItem.MarketNo, etfReportCode);
                }
                else
                {
                    this._etfBaseInfo2.RefreshAccessTime();
                }
                return this._etfBaseInfo2;
            }
        }

        IStockCache _stock = null;
        [DisplayName("证券资料缓存类")]
        [Browsable(false)]
        public IStockCache Stock
        {
            get
            {
                // Cached the same way as EtfBase, but GetPK takes report code first and market
                // number second, the reverse of the ETF lookups.
                if ((this._stock == null) || this._stock.IsNull())
                {
                    this._stock = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(CacheItem.ReportCode, CacheItem.MarketNo);
                }
                return this._stock;
            }
        }

        /// <summary>
        /// Dictionary 610403 translates the raw code for display. The raw codes 26 and 27 are what
        /// the quantity columns test before dividing by the ETF report unit.
        /// </summary>
        [Browsable(true)]
        [ColumnWidthAttribute(80)]
        [CellDictionaryAttribute(610403, new string[] { }, new string[] { })]
        [EntrustDirectionCellColor]
        [DisplayName("委托方向")]
        public int EntrustDirect
        {
            get
            {
                return CacheItem.EntrustDirection;
            }
        }

        [DisplayName("委托价格")]
        [ColumnFontAttribute(true)]
        [Browsable(true)]
        [ColumnWidthAttribute(80)]
        [CellNumberDisplayFormatAttribute(NumberDisplayFormat.价格格式显示, "{0:N3}", RoundMode.AwayFromZero)]
        [ColumnColor(OSkinManager.ColorSetEnum.成交均价)]
        public double EntrustPrice
        {
            get
            {
                return CacheItem.EntrustPrice;
            }
        }

        [DisplayName("委托数量")]
        [CellNumberDisplayFormatAttribute(NumberDisplayFormat.价格格式显示, "{0:N0}", RoundMode.AwayFromZero)]
        [ColumnWidthAttribute(100)]
        [ColumnFontAttribute(true)]
        [Browsable(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.委托量)]
        public double EntrustNum
        {
            get
            {
                // StockType is read straight from Stock, so this column expects the stock record
                // to resolve. For listed types with direction 26 or 27 the amount is shown in
                // report units: an entrust amount of 300000 with unit 100000 shows 3.
                if (Stock.StockType == 55 || Stock.StockType == 58 || Stock.StockType == 57 || Stock.StockType == 82 || Stock.StockType == 83 || Stock.StockType == 84)
                {
                    if (EntrustDirect == 26
                        || EntrustDirect == 27)
                    {
                        // A zero report unit returns 0 instead of dividing. The same guard appears
                        // in PendingNum and DealNum.
                        if (EtfBase2.EtfReportUnit != 0)
                        {
                            return CacheItem.EntrustAmount / EtfBase2.EtfReportUnit;
                        }
                        return 0;
                    }
                }
                return CacheItem.EntrustAmount;
            }
        }

        [DisplayName("委托金额")]
        [CellNumberDisplayFormatAttribute(NumberDisplayFormat.价格格式显示, "{0:N2}", RoundMode.AwayFromZero)]
        [ColumnWidthAttribute(100)]
        [ColumnFontAttribute(true)]
        [Browsable(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.金额)]
        public double EntrustBalance
        {
            get
            {
                return CacheItem.EntrustBalance;
            }
        }

        [DisplayName("挂单数量")]
        [Browsable(true)]
        [CellNumberDisplayFormatAttribute(NumberDisplayFormat.价格格式显示, "{0:N0}", RoundMode.AwayFromZero)]
        [ColumnFontAttribute(true)]
        [ColumnWidthAttribute(80)]
        [ColumnColor(OSkinManager.ColorSetEnum.委托量)]
        public double PendingNum
        {
            get
            {
                // The remaining quantity is entrusted minus cancelled minus dealt. For example
                // 1000 - 200 - 300 = 500.
                double result = CacheItem.EntrustAmount - CacheItem.CancelAmount - CacheItem.TotalDealAmount;

                // Status '5' forces the pending quantity to 0 whatever the arithmetic gives. This
                // check comes before the unit conversion, so that case never touches EtfBase2.
                if (EntrustStatus == '5')
                {
                    return 0;
                }

                // Applies the same unit conversion as EntrustNum to the remaining quantity. For
                // example 500000 remaining with a unit of 100000 shows 5.
                if (Stock.StockType == 55 || Stock.StockType == 58 || Stock.StockType == 57 || Stock.StockType == 82 || Stock.StockType == 83 || Stock.StockType == 84)
                {
                    if (EntrustDirect == 26
                        || EntrustDirect == 27)
                    {
                        if (EtfBase2.EtfReportUnit != 0)
                        {
                            return result / EtfBase2.EtfReportUnit;
                        }
                        return 0;
                    }
                }
                return result;
            }
        }

        [DisplayName("成交数量")]
        [ColumnWidthAttribute(100)]
        [Browsable(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.委托量)]
        [CellNumberDisplayFormatAttribute(NumberDisplayFormat.价格格式显示, "{0:N0}", RoundMode.AwayFromZero)]
        [ColumnFontAttribute(true)]
        public double DealNum
        {
            get
            {
                // Applies the same conversion to the total dealt amount, keeping the dealt,
                // pending and entrusted columns in the same unit for each row.
                if (Stock.StockType == 55 || Stock.StockType == 58 || Stock.StockType == 57 || Stock.StockType == 82 || Stock.StockType == 83 || Stock.StockType == 84)
                {
                    if (EntrustDirect == 26
                        || EntrustDirect == 27)
                    {
                        if (EtfBase2.EtfReportUnit != 0)
                        {
                            return CacheItem.TotalDealAmount / EtfBase2.EtfReportUnit;
                        }
                        return 0;
                    }
                }
                return CacheItem.TotalDealAmount;
            }
        }

        [DisplayName("成交进度")]
        [ColumnWidthAttribute(80)]
        [ColumnFontAttribute(true)]
        [CellNumberDisplayFormatAttribute(NumberDisplayFormat.价格格式显示, "{0:P2}", RoundMode.AwayFromZero)]
        [Browsable(false)]
        public double DealProcess
        {
            get
            {
                // Gives the dealt fraction of the entrusted amount, rounded to two decimals by
                // NumberHelper.DoubleDivision. It uses raw amounts, so the ETF unit conversion
                // does not change it. A zero entrust amount returns 0 rather than dividing. The P2
                // format shows the fraction as a percentage.
                if (CacheItem.EntrustAmount != 0)
                {
                    return NumberHelper.DoubleDivision(CacheItem.TotalDealAmount, CacheItem.EntrustAmount, 2, RoundMode.MidpointRounding_2);
                }
                return 0;
            }
        }

        [DisplayName("成交进度")]
        [ColumnProgressBar(true)]
        [ColumnWidthAttribute(85, 100, 85)]
        [Browsable(true)]
        public int DealRatio
        {
            get
            {
                // Scales the two-decimal fraction to a whole percent for the progress bar, so 0.5
                // gives 50. A tiny fill such as 1 of 1000 rounds to 0.00 in DealProcess. It is
                // bumped to 1 so that any dealt amount shows visible progress.
                int result = (int)(DealProcess*100);
                if (result == 0 && CacheItem.TotalDealAmount>0)
                {
                    result = 1;
                }
                return result;
            }
        }
        
        /// <summary>
        /// Hidden raw status character. PendingNum reads it, and dictionary 40102 translates it for
        /// display.
        /// </summary>
        [DisplayName("委托状态")]
        [CellCustomImageAttribute]
        [CellDictionaryAttribute(40102, new string[] { }, new string[] { })]
        [Browsable(false)]
        public char EntrustStatus
        {
            get
            {
                return CacheItem.EntrustStatus;
            }
        }

        [DisplayName("委托状态")]
        [ColumnWidthAttribute(80)]
        [Browsable(true)]
        public string EntrustStatusName
        {
            get
            {
                // Looks up dictionary 40102 with the status character converted to a string and
                // reads SubDicName from the result directly.
                return GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(40102, CacheItem.EntrustStatus.ToString()).SubDicName;
            }
        }

        /// <summary>
        /// The numeric price type is cast to a char, and dictionary 610088 translates it for
        /// display.
        /// </summary>
        [DisplayName("价格类型")]
        [CellDictionaryAttribute(610088, new string[] { }, new string[] { })]
        [ColumnWidthAttribute(80)]
        [Browsable(true)]
        public char PriceType { get { return (char)CacheItem.EntrustPriceType; } }

        /// <summary>
        /// Reads the cached total deal balance, while DealAvgPrice is built from individual deal
        /// records, so the two columns draw on different sources.
        /// </summary>
        [DisplayName("成交金额")]
        [ColumnColor(OSkinManager.ColorSetEnum.金额)]
        [CellNumberDisplayFormatAttribute(NumberDisplayFormat.价格格式显示, "{0:N2}", RoundMode.AwayFromZero)]
        [ColumnWidthAttribute(100)]
        [Browsable(true)]
        [ColumnFontAttribute(true)]
        public double DealAmount
        {
            get
            {
                return CacheItem.TotalDealBalance;
            }
        }

        [DisplayName("成交均价")]
        [ColumnWidthAttribute(80)]
        [CellNumberDisplayFormatAttribute(NumberDisplayFormat.价格格式显示, "{0:N3}", RoundMode.AwayFromZero)]
        [Browsable(true)]
        [ColumnFontAttribute(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.成交均价)]
        public double DealAvgPrice
        {
            get
            {
                // Computes a volume-weighted average over the deal records for this entrust serial
                // number: sum of amount times price divided by sum of amount. For example, 100 at
                // 10.0 and 300 at 10.4 give (1000 + 3120) / 400 = 10.3.
                List<ISpotRealdealCache> realDeail = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotRealdeal.Get4(CacheItem.EntrustSerialNo);
                double balance = 0;
                double dealAmount = 0;
                for (int i = 0; i < realDeail.Count; i++)
                {
                    balance += realDeail[i].DealAmount * realDeail[i].DealPrice;
                    dealAmount += realDeail[i].DealAmount;
                }
                // An empty deal list, or a total dealt amount equal to zero, returns 0 instead of
                // dividing.
                if (InsComm.DoubleEqualZero(dealAmount))
                {
                    return 0;
                }
                return balance / dealAmount;
            }
        }

        [DisplayName("委托时间")]
        [ColumnWidthAttribute(80)]
        [CellNumberDisplayFormatAttribute(NumberDisplayFormat.时间格式显示, "{0:N2}", RoundMode.AwayFromZero)]
        [Browsable(true)]
        public int EntrustTime
        {
            get
            {
                return CacheItem.EntrustTime;
            }
        }

        /// <summary>
        /// CellTranslate shows FundName from the fund cache table in place of the raw id.
        /// </summary>
        [DisplayName("产品")]
        [CellTranslate(typeof(IFundCacheTable), "FundName", new string[] { "FundId" }, new Type[] { })]
        [ColumnWidthAttribute(150)]
        [Browsable(true)]
        public int FundId
        {
            get
            {
                return CacheItem.FundId;
            }
        }

        /// <summary>
        /// CellTranslate shows AssetName from the asset cache table, and this column passes false
        /// to ColumnShowSupportComboFloor.
        /// </summary>
        [DisplayName("单元")]
        [CellTranslate(typeof(IAssetCacheTable), "AssetName", new string[] { "AssetId" }, new Type[] { })]
        [ColumnWidthAttribute(150)]
        [Browsable(true)]
        [ColumnShowSupportComboFloor(false)]
        public int AssetId
        {
            get
            {
                return CacheItem.AssetId;
            }
        }

        /// <summary>
        /// CellTranslate looks up CombiName with the key "ComboId", while the value itself comes
        /// from CacheItem.CombiId.
        /// </summary>
        [DisplayName("组合")]
        [CellTranslate(typeof(ICombiCacheTable), "CombiName", new string[] { "ComboId" }, new Type[] { })]
        [ColumnWidthAttribute(150)]
        [Browsable(true)]
        [ColumnShowSupportComboFloor(true)]
        public int ComboId
        {
            get
            {
                return CacheItem.CombiId;
            }
        }

        [DisplayName("备注")]
        [ColumnWidthAttribute(80)]
        [Browsable(true)]
        public string RevokeCause
        {
            get
            {
                return CacheItem.RevokeCause;
            }
        }

        [DisplayName("撤单量")]
        [Browsable(false)]
        public double CancelAmount
        {
            get
            {
                return CacheItem.CancelAmount;
            }
        }

        [DisplayName("总成交量")]
        [Browsable(false)]
        public double TotalDealAmount
        {
            get
            {
                return CacheItem.TotalDealAmount;
            }
        }

        [DisplayName("市场代码")]
        [Browsable(false)]
        public int MarketNo
        {
            get
            {
                return CacheItem.MarketNo;
            }
        }

        /// <summary>
        /// A hidden column with the same caption as InsNo, read directly from CacheItem rather than
        /// through a fresh entrust lookup.
        /// </summary>
        [DisplayName("指令序号")]
        [ColumnWidthAttribute(80)]
        [Browsable(false)]
        public int InsId
        {
            get
            {
                return CacheItem.InsId;
            }
        }

        /// <summary>
        /// Returns the scheme code of the entrust found by serial number. When no record is found
        /// it falls back to MarketConstant.Scheme_没有方案.
        /// </summary>
        [DisplayName("策略方案号")]
        [Browsable(false)]
        public string SchemeNo
        {
            get
            {
                ISpotEntrustCache tmplt = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotEntrust.GetPK(CacheItem.EntrustSerialNo);
                if (tmplt != null)
                {
                    return tmplt.SchemeCode;
                }
                return MarketConstant.Scheme_没有方案;
            }
        }

        [DisplayName("板块类型")]
        [Browsable(true)]
        public string BoardBlockType
        {
            get
            {
                // A missing or empty stock record falls back to the name of BoardBlock.其他.
                // Otherwise CommFunc derives the board text from the stock record.
                if (Stock == null || Stock.IsNull())
                {
                    return BoardBlock.其他.ToString();
                }
                return CommFunc.GetBoardBlockTypeStr(Stock);
            }
        }
        
        /// <summary>
        /// Every column here is a getter that computes its value on read, and the lookup fields
        /// fill themselves lazily, so this override has no work to do.
        /// </summary>
        public override void SetValue()
        {
        }
    }
}

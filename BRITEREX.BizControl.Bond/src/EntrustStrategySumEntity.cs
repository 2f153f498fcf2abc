/*
 * Builds one grid summary row from a group of spot entrust cache records held in the base class's
 * Detail list. Identifying columns such as code, market and direction come from the first record,
 * which DefaultValue captures once. The quantity and amount columns recompute sums across the
 * records each time they are read. DealProcess and DealRatio are derived from DealNum and
 * EntrustNum, while DealAvgPrice and StockCache pull extra data from the client cache reader in
 * GContext. Most getters reach Detail.First(), which throws on an empty sequence, so the group
 * must hold at least one record before those columns are read.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache.EquityCache;
using BRITEREX.GlobalContext;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.Cache;
using BRITEREX.TaskWF;
using BRITEREX.ThemeWF.Skin;
using IClientCacheReader = BRITEREX.Cache.EquityCache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    public class EntrustStrategySumEntity : BRITEREX.BizControlWF.GridControls.CacheGroupViewModel<BRITEREX.Cache.EquityCache.ISpotEntrustCache>
    {
        [Browsable(true)]
        [ColumnFont(true)]
        [DisplayName("证券代码")]
        [ColumnColor(OSkinManager.ColorSetEnum.PalBackColor6, OSkinManager.ColorSetEnum.PalEditorBackColor1, OSkinManager.ColorSetEnum.PalEditorBackColor1, OSkinManager.ColorSetEnum.PalEditorBackColor1)]
        public string ReportCode
        {
            get
            {
                // DefaultValue is null here only when Detail's first entry is itself null; an
                // empty Detail throws inside First() before this check runs.
                if(DefaultValue == null)
                { return string.Empty;}
                return DefaultValue.ReportCode;
            }
        }
        [DisplayName("证券名称")]
        [ColumnColor(OSkinManager.ColorSetEnum.PalBackColor5, OSkinManager.ColorSetEnum.PalEditorBackColor1, OSkinManager.ColorSetEnum.PalEditorBackColor1, OSkinManager.ColorSetEnum.PalEditorBackColor1)]
        [Browsable(true)]
        public string StockName
        {
            get
            {
                // The looked-up name is kept in stockName only once it is non-empty, so a null or
                // empty lookup result returns string.Empty and the lookup is repeated on the next
                // read.
                if (string.IsNullOrEmpty(stockName))
                {
                    stockName = DataHelper.GetStockName(DefaultValue.MarketNo, DefaultValue.ReportCode);
                    if (String.IsNullOrEmpty(stockName))
                    {
                        return string.Empty;
                    }
                    return stockName;
                }
                else
                { return stockName; }
            }
        }
        [DisplayName("市场")]
        [Browsable(false)]
        public int MarketCode
        {
            get
            {
                if(DefaultValue == null)
                { return 0;}
                return DefaultValue.MarketNo;
            }
        }
        [Browsable(true)]
        [CellDictionary(610403, new string[] { }, new string[] { })]
        [DisplayName("委托方向")]
        [EntrustDirectionCellColor]
        public int EntrustDirect
        {
            get
            {
                if (DefaultValue == null)
                { return 0; }
                return DefaultValue.EntrustDirection;
            }
        }
        [Browsable(true)]
        [ColumnFont(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.PalBackColor12, OSkinManager.ColorSetEnum.PalEditorBackColor1, OSkinManager.ColorSetEnum.PalEditorBackColor1, OSkinManager.ColorSetEnum.PalEditorBackColor1)]
        [DisplayName("委托数量")]
        [CellNumberDisplayFormat(NumberDisplayFormat.Thousand, "{0:N0}", RoundMode.CeilingToEven)]
        public double EntrustNum
        {
            get
            {
                // Only the first record's SchemeInsCode chooses between the plain sum and the
                // strategy rule, and that choice applies to the whole group.
                if (string.IsNullOrEmpty(Detail.First().SchemeInsCode))//不是策略汇总
                {
                    return Detail.Sum(x => x.EntrustAmount);
                }
                else
                {
                    // Convert.ToInt32 throws on a non-numeric SchemeInsCode. When no strategy
                    // matches the key, the plain sum over all records is used instead.
                    var strategy =
                        GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotStrategy.GetPK(Convert.ToInt32(Detail.First().SchemeInsCode), false);
                    if (strategy == null || strategy.IsNull())
                    {
                        return Detail.Sum(x => x.EntrustAmount);
                    }
                    // With a strategy, records in status '3', '4', 'a', '6' or '7' add their full
                    // EntrustAmount, status '8' adds only its TotalDealAmount, and any other
                    // status adds nothing. Example: '3' with 1000, '8' with 500 entrusted and 200
                    // dealt, and '1' with 300 give 1000 + 200 = 1200.
                    return
                        Detail.FindAll(x => x.EntrustStatus == '3' || x.EntrustStatus == '4' || x.EntrustStatus == 'a' || x.EntrustStatus == '6' || x.EntrustStatus == '7').Sum(x => x.EntrustAmount) +
                        Detail.FindAll(x => x.EntrustStatus == '8').Sum(y => y.TotalDealAmount);
                }
            }
        }
        [DisplayName("委托金额")]
        [ColumnFont(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.PalBackColor14, OSkinManager.ColorSetEnum.PalEditorBackColor1, OSkinManager.ColorSetEnum.PalEditorBackColor1, OSkinManager.ColorSetEnum.PalEditorBackColor1)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Thousand, "{0:N2}", RoundMode.CeilingToEven)]
        [Browsable(true)]
        public double EntrustBalance
        {
            get
            {
                // Mirrors EntrustNum for balances: same first-record check, same strategy lookup
                // and same status sets, with status '8' adding TotalDealBalance instead of
                // EntrustBalance.
                if (string.IsNullOrEmpty(Detail.First().SchemeInsCode))//不是策略汇总
                {
                    return Detail.Sum(x => x.EntrustBalance);
                }
                else
                {
                    var strategy =
                        GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotStrategy.GetPK(Convert.ToInt32(Detail.First().SchemeInsCode), false);
                    if (strategy == null || strategy.IsNull())
                    {
                        return Detail.Sum(x => x.EntrustBalance);
                    }
                    return
                        Detail.FindAll(x => x.EntrustStatus == '3' || x.EntrustStatus == '4' || x.EntrustStatus == 'a' || x.EntrustStatus == '6' || x.EntrustStatus == '7').Sum(x => x.EntrustBalance) +
                        Detail.FindAll(x => x.EntrustStatus == '8').Sum(y => y.TotalDealBalance);
                }
            }
        }
        [Browsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Thousand, "{0:N0}", RoundMode.CeilingToEven)]
        [ColumnFont(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.PalBackColor12, OSkinManager.ColorSetEnum.PalEditorBackColor1, OSkinManager.ColorSetEnum.PalEditorBackColor1, OSkinManager.ColorSetEnum.PalEditorBackColor1)]
        [DisplayName("成交数量")]
        public double DealNum
        {
            get
            {
                // Sums TotalDealAmount over every record regardless of status or strategy, unlike
                // EntrustNum, which filters by status when a strategy is found.
                return Detail.Sum(p => p.TotalDealAmount);
            }
        }
        [Browsable(false)]
        [DisplayName("成交进度")]
        [CellNumberDisplayFormat(NumberDisplayFormat.Thousand, "{0:P2}", RoundMode.CeilingToEven)]
        [ColumnFont(true)]
        public double DealProcess
        {
            get
            {
                // DealNum is tested first, so EntrustNum, with its First() call and strategy
                // lookup, runs only when something has been dealt. Either zero returns 0 instead
                // of dividing.
                if (DealNum == 0 || EntrustNum == 0)
                { return 0; }
                // Passes 2 and RoundMode.Floor to DoubleDivision. The result is a fraction, for
                // example 300 dealt of 1000 entrusted gives 0.3, which the P2 format attribute
                // shows as a percentage.
                return BRITEREX.Common.NumberHelper.DoubleDivision(DealNum, EntrustNum,2, RoundMode.Floor);
            }
        }
        [DisplayName("成交进度")]
        [Browsable(true)]
        [ColumnProgressBar(true, 0, 100)]
        [ColumnWidth(85, 100, 85, true)]
        public int DealRatio
        {
            get
            {
                // Scales the fraction to the progress bar's 0 to 100 range. The int cast
                // truncates, so 0.3 becomes 30 and anything below 0.01 becomes 0.
                int ratio = (int)(DealProcess * 100);
                //成交数量大于0时成交占比最小展示为1
                if (ratio == 0 && DealNum > 0)
                {
                    ratio = 1;
                }
                return ratio;
            }
        }
        [Browsable(true)]
        [DisplayName("成交金额")]
        [ColumnColor(OSkinManager.ColorSetEnum.PalBackColor14, OSkinManager.ColorSetEnum.PalEditorBackColor1, OSkinManager.ColorSetEnum.PalEditorBackColor1, OSkinManager.ColorSetEnum.PalEditorBackColor1)]
        [ColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Thousand, "{0:N2}", RoundMode.CeilingToEven)]
        public double DealAmount
        {
            get
            {
                // Sums TotalDealBalance over every record with no status filter, matching how
                // DealNum sums quantities.
                return Detail.Sum(p => p.TotalDealBalance);
            }
        }
        [DisplayName("成交均价")]
        [Browsable(true)]
        [ColumnFont(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.PalBackColor13, OSkinManager.ColorSetEnum.PalEditorBackColor1, OSkinManager.ColorSetEnum.PalEditorBackColor1, OSkinManager.ColorSetEnum.PalEditorBackColor1)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Thousand, "{0:N3}", RoundMode.CeilingToEven)]
        public double DealAvgPrice
        {
            get
            {
                // Computes a volume-weighted price from the individual fill records that
                // SpotRealdeal.Get4 returns for each EntrustSerialNo, not from the per-record
                // totals used by DealNum and DealAmount. Example: fills of 100 at 10 and 300 at 12
                // give 4600 / 400 = 11.5.
                double sumBalance = 0;
                double sumAmount = 0;
                for (int i = 0; i < Detail.Count; i++)
                {
                    List<ISpotRealdealCache> itemsRealDeal = BRITEREX.GlobalContext.GContext.Get<IClientCacheReader>().SpotRealdeal.Get4(Detail[i].EntrustSerialNo);
                    for (int j = 0; j < itemsRealDeal.Count; j++)
                    {
                        sumBalance += itemsRealDeal[j].DealAmount * itemsRealDeal[j].DealPrice;
                        sumAmount += itemsRealDeal[j].DealAmount;
                    }
                }
                // Returns 0 when there are no fills or their quantities sum to zero, so the
                // division below never runs on a zero total.
                if (BRITEREX.EquityCommon.InsComm.DoubleEqualZero(sumAmount))
                {
                    return 0.0;
                }
                return sumBalance / sumAmount;
            }
        }
        private IStockCache localStockCache;
        [DisplayName("证券缓存")]
        [Browsable(false)]
        public IStockCache StockCache
        {
            get
            {
                // Re-queried on each read until getStockCache yields an entry that is neither null
                // nor IsNull(). The lookup is keyed by MarketCode and ReportCode, which fall back
                // to 0 and an empty string when DefaultValue is null.
                if (localStockCache == null || localStockCache.IsNull())
                {
                    localStockCache = BRITEREX.EquityCommon.CommFunc.getStockCache(this.MarketCode, this.ReportCode);
                }
                return localStockCache;
            }
        }
        [DisplayName("板块类型")]
        [Browsable(true)]
        public string BoardBlockType
        {
            get
            {
                // Without usable stock data, the column shows the name of BoardBlock.Other rather
                // than staying blank.
                if (StockCache == null || StockCache.IsNull())
                    return BoardBlock.Other.ToString();
                return CommFunc.GetBoardBlockTypeStr(StockCache);
            }
        }
        /// <summary>
        /// Backing field for StockName; it stays null or empty until a lookup returns a non-empty
        /// name.
        /// </summary>
        private string stockName;
        public override void SetValue()
        {

        }

        private ISpotEntrustCache _defaultValue;
        /// <summary>
        /// Captures Detail.First() on the first read and keeps it afterwards. Records added to or
        /// reordered in Detail later therefore do not change the identity columns. If the first
        /// entry is null, it is fetched again on every read.
        /// </summary>
        private ISpotEntrustCache DefaultValue
        {
            get
            {
                if (_defaultValue == null)
                {
                    _defaultValue = Detail.First();
                }
                return _defaultValue;
            }
        }
    }
}

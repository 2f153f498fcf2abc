/*
 * A grid row that groups spot entrust cache records (the Detail list) and shows them as one summed
 * line. Code, market and direction come from the group's first record, which is kept after the
 * first read. Quantity and amount columns are re-summed over all records on every read. The
 * average deal price is rebuilt from the real-deal records fetched through the global context for
 * each entrust serial number. The stock cache is looked up lazily from market and report code, and
 * the board type is derived from it.
 */
using System.ComponentModel;
using System.Linq;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;
using IClientCacheReader = BRITEREX.Cache.EquityCache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    public class EntrustSumEntity : CacheGroupViewModel<ISpotEntrustCache>
    {
        private IStockCache localStockCache;
        private string stockName;

        [DisplayName("证券代码")]
        [ColumnColor(OSkinManager.ColorSetEnum.Blue)]
        [Browsable(true)]
        [ColumnFont(true)]
        public string ReportCode
        {
            get
            {
                // Gives an empty code when there is no first record to read from.
                if (DefaultValue == null)
                    return string.Empty;
                return this.DefaultValue.ReportCode;
            }
        }

        [DisplayName("证券名称")]
        [Browsable(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.LightPurple)]
        public string StockName
        {
            get
            {
                // Looks up the name from market and report code on every read and overwrites the
                // stored field each time.
                this.stockName = DataHelper.GetStockName(this.DefaultValue.MarketNo, this.DefaultValue.ReportCode);
                if (string.IsNullOrEmpty(this.stockName)) return string.Empty;
                return this.stockName;
            }
        }

        [Browsable(false)]
        [DisplayName("市场")]
        public int MarketCode
        {
            get
            {
                if (DefaultValue == null) return 0;
                return this.DefaultValue.MarketNo;
            }
        }

        [EntrustDirectionCellColor]
        [CellDictionary(610403)]
        [Browsable(true)]
        [DisplayName("委托方向")]
        public int EntrustDirect
        {
            get
            {
                if (DefaultValue == null) return 0;
                return this.DefaultValue.EntrustDirection;
            }
        }

        [CellNumberDisplayFormat(NumberDisplayFormat.SimpleNumber, "{0:N0}", RoundMode.Round)]
        [Browsable(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.LightPink)]
        [DisplayName("委托数量")]
        [ColumnFont(true)]
        public double EntrustNum
        {
            get
            {
                // Sums over every record in the group, so an empty group gives 0.
                return Detail.Sum(x => x.EntrustAmount);
            }
        }

        [CellNumberDisplayFormat(NumberDisplayFormat.SimpleNumber, "{0:N2}", RoundMode.Round)]
        [Browsable(true)]
        [ColumnFont(true)]
        [DisplayName("委托金额")]
        [ColumnColor(OSkinManager.ColorSetEnum.YellowGreen)]
        public double EntrustBalance
        {
            get
            {
                return Detail.Sum(p => p.EntrustBalance);
            }
        }

        [ColumnColor(OSkinManager.ColorSetEnum.LightPink)]
        [Browsable(true)]
        [ColumnFont(true)]
        [DisplayName("成交数量")]
        [CellNumberDisplayFormat(NumberDisplayFormat.SimpleNumber, "{0:N0}", RoundMode.Round)]
        public double DealNum
        {
            get
            {
                return Detail.Sum(p => p.TotalDealAmount);
            }
        }

        [ColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.SimpleNumber, "{0:P2}", RoundMode.Round)]
        [DisplayName("成交进度")]
        [Browsable(false)]
        public double DealProcess
        {
            get
            {
                // Returns 0 when either total is zero, which also keeps the division below from
                // dividing by zero.
                if (this.EntrustNum == 0 || this.DealNum == 0)
                    return 0;

                // The ratio is rounded to two decimals away from zero; for example 500 dealt of
                // 1000 entrusted gives 0.5.
                return NumberHelper.DoubleDivision(DealNum, EntrustNum, 2, RoundMode.AwayFromZero);
            }
        }

        [ColumnProgressBar(true, 0, 100)]
        [DisplayName("成交进度")]
        [ColumnWidth(85, 100, 85, true)]
        [Browsable(true)]
        public int DealRatio
        {
            get
            {
                // Turns the ratio into a whole percentage for the progress bar, so 0.5 gives 50.
                int val = (int)(this.DealProcess * 100);
                // A tiny fill can round to 0, for example 2 dealt of 1000 gives 0.002, which
                // rounds to 0.00; this line shows 1 so any dealt quantity still appears on the
                // bar.
                if (val == 0 && DealNum > 0)
                    val = 1;
                return val;
            }            
        }

        [ColumnColor(OSkinManager.ColorSetEnum.YellowGreen)]
        [CellNumberDisplayFormat(NumberDisplayFormat.SimpleNumber, "{0:N2}", RoundMode.Round)]
        [DisplayName("成交金额")]
        [Browsable(true)]
        [ColumnFont(true)]
        public double DealAmount
        {
            get
            {
                return Detail.Sum(p => p.TotalDealBalance);
            }
        }

        [DisplayName("成交均价")]
        [Browsable(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.Purple)]
        [CellNumberDisplayFormat(NumberDisplayFormat.SimpleNumber, "{0:N3}", RoundMode.Round)]
        [ColumnFont(true)]
        public double DealAvgPrice
        {
            get
            {
                double balance = 0;
                double dealAmount = 0;


                // Each entrust record's real-deal records are fetched by its serial number, so
                // this reads from the client cache on every call.
                for (int i = 0; i < Detail.Count; i++)
                {
                    var real = GContext.Get<IClientCacheReader>().SpotRealdeal.Get4(Detail[i].EntrustSerialNo);
                    for (int j = 0; j < real.Count; j++)
                    {
                        // Builds a volume-weighted average; for example 100 at 10 and 300 at 11
                        // give (1000 + 3300) / 400 = 10.75.
                        balance += real[j].DealAmount * real[j].DealPrice;
                        dealAmount += real[j].DealAmount;
                    }
                }

                // With no deal volume the price is reported as 0 rather than dividing by zero.
                if (InsComm.DoubleEqualZero(dealAmount))
                {
                    return 0;
                }
                else
                {
                    return balance / dealAmount;
                }
            }
        }

        [DisplayName("证券缓存")]
        [Browsable(false)]
        public IStockCache StockCache
        {
            get
            {
                // Fetches the cache again when none is held yet or the held one reports itself as
                // null, so a later read can pick up a stock that was missing before.
                if ((localStockCache == null) || (localStockCache.IsNull()) == true)
                {
                    localStockCache = CommFunc.getStockCache(this.MarketCode, this.ReportCode);
                }
                return localStockCache;
            }
        }

        [Browsable(true)]
        [DisplayName("板块类型")]
        public string BoardBlockType
        {
            get
            {
                // Without stock data the board type falls back to the text of BoardBlock.NULL.
                if ((this.StockCache == null) || (this.StockCache.IsNull()) == true)
                    return BoardBlock.NULL.ToString();
                else
                    return CommFunc.GetBoardBlockTypeStr(this.StockCache);
            }
        }

        private ISpotEntrustCache _defaultValue;

        /// <summary>
        /// The first record stands for the whole group; once read it is kept, so later changes to
        /// Detail do not change the code, market or direction.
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

        /// <summary>
        /// Has an empty body, because every column is computed in its getter when it is read.
        /// </summary>
        public override void SetValue()
        {

        }
    }
}

/*
 * Presents one spot position from the position cache as a grid row, where each property is a
 * column and its attributes set the caption, width, color, number format and whether the column is
 * shown. Security details, a quotation snapshot and the fund's cash record are fetched lazily from
 * global caches. Each is kept until the held object is null or reports IsNull. The price-driven
 * fields (latest price, preclose, change ratio, trade status) keep their last value between reads.
 * Other derived values are not stored, so every read recomputes them from the current position
 * record and quote: CurrentCost feeds CostPrice and TBCost, and PositionValue feeds the profit and
 * ratio columns.
 */
using System;
using System.ComponentModel;
using BRITEREX.EquityCommon;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Common;
using BRITEREX.GlobalContext;
using BRITEREX.TaskWF;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Cache;
using BRITEREX.ThemeWF.Skin;
namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// CacheItem comes from the base class and is the position record that almost every column
    /// reads.
    /// </summary>
    public class PositionEntity : CacheViewModelForEquity<ISpotPositionCache>
    {
        AsyncManager _asynManager;
        /// <summary>
        /// Quote snapshot, loaded on first use by H5Quote and replaced once it reports IsNull.
        /// </summary>
        IQuotationCache _h5Quote;
        IStockCache _stock;
        /// <summary>
        /// Fund cash record. Only the AssetFund getter fills it, but StrockAllValue reads it
        /// directly.
        /// </summary>
        IShszCashCache _assetfund;
        private double _newprice;
        private double _chgpct;
        private double _preclose;
        private string _suspend;
        private int traddingMarketId;
        private bool isCredit;
        private int fundId;
        public override void SetValue()
        {
        }
        #region 业务数据
        [Browsable(false)]
        [DisplayName("证券资料缓存类")]
        public IStockCache Stock
        {
            get
            {
                // Re-fetches when nothing is held or the held entry reports IsNull. Unlike H5Quote
                // and AssetFund, reusing the held entry does not refresh its access time.
                if (this._stock == null || this._stock.IsNull())
                {
                    // Looks the security up by code and market, both taken from the position
                    // record.
                    _stock = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(this.StockCode, this.MarketNo, false);
                }
                return _stock;
            }
        }

        [ColumnWidth(80)]
        [ColumnColor(OSkinManager.ColorSetEnum.TableParamColumn)]
        [ColumnFont()]
        [Browsable(true)]
        [DisplayName("证券代码")]
        public string StockCode
        {
            get
            {
                return this.CacheItem.ReportCode;
            }
        }

        [Browsable(false)]
        [ColumnWidth(80)]
        [DisplayName("证券市场")]
        public int MarketNo
        {
            get
            {
                return this.CacheItem.MarketNo;
            }
        }
        [ColumnWidth(80)]
        [ColumnColor(OSkinManager.ColorSetEnum.TableParamColumnRed)]
        [Browsable(true)]
        [DisplayName("证券名称")]
        public string StockName
        {
            get
            {
                // Returns an empty string rather than null when the security is unknown or has no
                // name, so the cell is never null.
                if (this.Stock != null && !string.IsNullOrEmpty(this.Stock.StockName))
                {
                    return this.Stock.StockName;
                }
                return string.Empty;
            }
        }

        [ColumnWidth(150)]
        [ColumnColor(OSkinManager.ColorSetEnum.TableContent)]
        [Browsable(true)]
        [ColumnFont()]
        [CellNumberDisplayFormat(NumberDisplayFormat.Percent, "{0:N2}")]
        [DisplayName("个券市值/股票总市值")]
        public string StrockAllValue
        {
            get
            {
                // Reads the backing field rather than AssetFund, so this shows "--" until
                // AssetFund has been read at least once. It also shows "--" when the stock asset
                // total is zero, which avoids a division by zero.
                if (this._assetfund == null || this._assetfund.IsNull() ||this._assetfund.StockAssetValue==0)
                {
                    return "--";
                }
                else
                {
                    // Example: a position value of 25,000 over a stock asset value of 200,000
                    // gives 0.125, which the P2 format turns into roughly 12.50%, depending on
                    // culture.
                    return (PositionValue / _assetfund.StockAssetValue).ToString("P2");
                }
                
            }
        }

        [Browsable(false)]
        [DisplayName("H5行情实体类")]
        public IQuotationCache H5Quote
        {
            get
            {
                if (this._h5Quote == null || this._h5Quote.IsNull())
                {
                    // Requests a snapshot for this position's code and market. The result is held
                    // until it reports IsNull, and every quote-driven column goes through this
                    // getter.
                    _h5Quote = GContext.Get<BRITEREX.QuotationService.IQuotationService>().GetSnapShot(this.StockCode, Convert.ToInt32(this.MarketNo),false, QuotationService.ProxyQuotationType.PosView, true);
                }
                else
                {
                    this._h5Quote.RefreshAccessTime();
                }
                return this._h5Quote;
            }
        }
        [Browsable(false)]
        [DisplayName("资金实体类")]
        public IShszCashCache AssetFund
        {
            get
            {
                if (this._assetfund == null || this._assetfund.IsNull())
                {
                     // Keyed by the position's asset and fund ids. This reader comes from the
                     // equity cache namespace, not the one used by Stock and IsCredit.
                     this._assetfund =GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().ShszCash.GetPK(AssetId, FundId,false);
                }
                else
                {
                    this._assetfund.RefreshAccessTime();
                }
                return this._assetfund;
            }
        }

        [ColumnWidth(85)]
        [ColumnColor(OSkinManager.ColorSetEnum.TableContent)]
        [ColumnFont()]
        [Browsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Original, "{0:N0}")]
        [DisplayName("持仓数量")]
        public double PositionNum
        {
            get
            {
                return CacheItem.CurrentAmount;
              
            }
        }

        [ColumnWidth(85)]
        [ColumnColor(OSkinManager.ColorSetEnum.TableContent)]
        [ColumnFont()]
        [Browsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Original, "{0:N0}")]
        [DisplayName("可用数量")]
        public double CanSellNum
        {
            get
            {
                return CacheItem.EnableAmount;
            }
        }

        /// <summary>
        /// The color attribute names PreClose as a string, so renaming the PreClose property would
        /// detach the up, down and flat coloring of this column.
        /// </summary>
        [ColumnFont()]
        [Browsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Original, "{0:N3}")]
        [CellDisplayColor("PreClose", OSkinManager.ColorSetEnum.UpColor, OSkinManager.ColorSetEnum.DownColor, OSkinManager.ColorSetEnum.FlatColor)]
        [DisplayName("最新价")]
        public double NewPrice
        {
            get
            {
                // Passes the previously stored price into the helper and stores what it returns,
                // so each read starts from the last displayed price.
                _newprice =PositionCalculate.GetnewPrice(this.H5Quote, this._newprice);
                return _newprice;
            }
        }

        [ColumnWidth(75)]
        [ColumnColor(OSkinManager.ColorSetEnum.TableContent)]
        [ColumnFont()]
        [Browsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Original, "{0:N3}")]
         [DisplayName("成本价")]
        public double CostPrice
        {
            get
            {
                // Per-unit cost is derived from quantity and combined cost. How a zero quantity is
                // handled is left to the helper.
                return PositionCalculate.GetcostPrice(this.PositionNum, this.CurrentCost);
            }
        }

        [ColumnWidth(85)]
        [ColumnColor(OSkinManager.ColorSetEnum.TableContent)]

        [ColumnFont()]
        [Browsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Original, "{0:N2}")]
        [DisplayName("成本")]
        public double CurrentCost
        {
 
                 get
                 {
                     // Combined cost is real cost plus interest cost. CostPrice, TBCost,
                     // FloatingProfit, TotalProfitRatio and the net-value ratio all build on this
                     // sum.
                     return this.CacheItem.OriginalRealCost + this.CacheItem.OriginalInterestCost;
                 }
        }

        [DisplayName("昨收价")]
        [ColumnColor(OSkinManager.ColorSetEnum.TableContent)]
        [Browsable(false)]
        public double PreClose
        {
            get
            {
                // When the quote is not valid, the last good preclose is kept, or 0 if none has
                // been seen yet.
                if (this.H5Quote.Valid)
                {
                    _preclose = this.H5Quote.PreClosePrice;
                }
                return _preclose;
            }
        }

        [ColumnWidth(60)]
        [Browsable(true)]
        [DisplayName("交易状态")]
        public string Suspend
        {
            get
            {
                // When the quote is not valid, the last status text is kept, which is null until a
                // valid quote has been seen.
                if (this.H5Quote.Valid)
                {
                    _suspend = this.H5Quote.TradeStatusText;
                }
                return _suspend;
            }
        }

        [ColumnWidth(80)]
        [ColumnFont()]
        [Browsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Percent, "{0:P2}")]
        [CellDisplayColor(OSkinManager.ColorSetEnum.UpColor, OSkinManager.ColorSetEnum.DownColor, OSkinManager.ColorSetEnum.FlatColor)]
        [DisplayName("涨跌幅")]
        public double ChgPct
        {
            get
            {
                if (this.H5Quote.Valid)
                {
                    // The quote gives the ratio in percent. Dividing by 100 matches the P2 format:
                    // for example, 1.5 becomes 0.015 and shows as 1.50%.
                    _chgpct = this.H5Quote.PriceChangeRatio / 100;
                }
                return _chgpct;
            }
        }

        [ColumnColor(OSkinManager.ColorSetEnum.TableContent)]
        [ColumnFont()]
        [Browsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Original, "{0:N3}")]
        [DisplayName("摊薄成本价")]
        public double TBCostPrice
        {
            get
            {
                // Diluted cost price is derived from the diluted cost total and the position
                // quantity.
                return PositionCalculate.GettBCostPrice(this.TBCost, this.PositionNum);
            }
        }

        [ColumnWidth(95)]
        [ColumnColor(OSkinManager.ColorSetEnum.TableContent)]
        [ColumnFont()]
        [Browsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Original, "{0:N2}")]
        [DisplayName("摊薄成本")]
        public double TBCost
        {
            get
            {
                // Diluted cost combines the total cost with both realized-profit parts. The exact
                // arithmetic is in the helper.
                return PositionCalculate.GettBCost(this.CurrentCost, this.CacheItem.OriginalRealProfit, this.CacheItem.OriginalInterestProfit);
            }
        }
        [DisplayName("产品净值")]
        [Browsable(false)]
        public double NetValue
        {
            get
            {
                // Goes through AssetFund, so reading this column can trigger the fund cash fetch.
                return AssetFund.NetValue;
            }

        }

        [ColumnWidth(90)]
        [ColumnColor(OSkinManager.ColorSetEnum.TableContent)]
        [ColumnFont()]
        [Browsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Percent, "{0:P2}")]
        [DisplayName("成本/产品净值")]
        public double OriginalRealCostDividedNetValue
        {
            get
            {
                // Plain double division. A zero net value gives Infinity, or NaN when the cost is
                // also zero, rather than an exception.
                return this.CurrentCost / this.NetValue;
            }
        }

        [ColumnFont()]
        [ColumnWidth(60)]
        [Browsable(true)]
        [DisplayName("盈亏率")]
        [CellDisplayColor(OSkinManager.ColorSetEnum.UpColor, OSkinManager.ColorSetEnum.DownColor, OSkinManager.ColorSetEnum.FlatColor)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Percent, "{0:P2}")]
        public double TotalProfitRatio
        {
            get
            {
                // Total profit relative to combined cost. Its input chain runs through
                // TotalProfit, PositionValue and TBCost, so one read touches the quote, the
                // position record and the helpers several times.
                return PositionCalculate.GetTotalProfitRatio(this.TotalProfit, this.CurrentCost);
            }
        }

        [DisplayName("浮动盈亏")]
        [ColumnFont()]
        [ColumnWidth(95)]
        [Browsable(true)]
        [CellDisplayColor(OSkinManager.ColorSetEnum.UpColor, OSkinManager.ColorSetEnum.DownColor, OSkinManager.ColorSetEnum.FlatColor)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Original, "{0:N2}")]
        public double FloatingProfit
        {
            get
            {
                // Compares market value with the undiluted combined cost, so realized profit does
                // not enter this figure.
                return PositionCalculate.GetFloatingProfit(this.PositionValue, this.CurrentCost);
            }
        }

        [ColumnWidth(95)]
        [Browsable(true)]
        [ColumnFont()]
        [CellNumberDisplayFormat(NumberDisplayFormat.Percent, "{0:P2}")]
        [DisplayName("浮盈率")]
        [CellDisplayColor(OSkinManager.ColorSetEnum.UpColor, OSkinManager.ColorSetEnum.DownColor, OSkinManager.ColorSetEnum.FlatColor)]
        public double FloatingProfitRatio
        {
            get
            {
                // This ratio is taken against position value, not against cost as TotalProfitRatio
                // is.
                return PositionCalculate.GetFloatingProfitRatio(this.FloatingProfit, this.PositionValue);
            }
        }

        [CellNumberDisplayFormat(NumberDisplayFormat.Original, "{0:N2}")]
        [ColumnWidth(95)]
        [Browsable(true)]
        [ColumnFont()]
        [DisplayName("累计盈亏")]
        [CellDisplayColor(OSkinManager.ColorSetEnum.UpColor, OSkinManager.ColorSetEnum.DownColor, OSkinManager.ColorSetEnum.FlatColor)]
        public double TotalProfit
        {
            get
            {
                // Uses the diluted cost, so realized profit affects this total, unlike
                // FloatingProfit.
                return PositionCalculate.GetTotalProfit(this.PositionValue, this.TBCost);
            }
        }

        [DisplayName("持仓市值")]
        [ColumnWidth(95)]
        [ColumnFont()]
        [CellNumberDisplayFormat(NumberDisplayFormat.Original, "{0:N2}")]
        [Browsable(true)]
        [ColumnColor(OSkinManager.ColorSetEnum.TableContent)]
        public double PositionValue
        {
            get
            {
                // The asset type string picks the valuation. Type A goes to the bond helper, types
                // B and C go to the stock helper, and any other value, including null, goes to the
                // generic helper.
                if (this.AssetType == "ASSET_TYPE_A")
                {
                    // The bond and stock branches take LastPrice and PreClosePrice straight from
                    // the snapshot, without the Valid check the other quote columns use. They pass
                    // the real cost without the interest part.
                    return PositionCalculate.GetBondPositionValue(this.FundId, this.MarketNo, this.StockCode, this.CacheItem.OriginalRealCost, this.PositionNum, this.H5Quote.LastPrice, this.H5Quote.PreClosePrice, default(BondCacheType));
                }
                if (this.AssetType == "ASSET_TYPE_B" || this.AssetType == "ASSET_TYPE_C")
                {
                    return PositionCalculate.GetStockPositionValue(this.FundId, this.MarketNo, this.StockCode, this.CacheItem.OriginalRealCost, this.PositionNum, this.H5Quote.LastPrice, this.H5Quote.PreClosePrice, default(BondCacheType));
                }
                // Only this fallback uses NewPrice, so it follows the price kept by the NewPrice
                // getter.
                return PositionCalculate.GetPositionValue(this.StockCode, this.MarketNo, this.NewPrice, this.PositionNum, default(BondCacheType));
            }
        }

        [ColumnFont()]
        [ColumnColor(OSkinManager.ColorSetEnum.TableContent)]
        [ColumnWidth(90)]
        [Browsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Percent, "{0:P2}")]
        [DisplayName("单元持仓比例")]
        public double AssetPositionRatio
        {
            get
            {
                // Position weight within the unit, based on the unit's asset net value.
                return PositionCalculate.GetAssetPositionRatio(this.AssetFund.AssetNetValue, this.PositionValue);
            }
        }
        [Browsable(false)]
        [DisplayName("产品持仓比例")]
       
        [CellNumberDisplayFormat(NumberDisplayFormat.Percent, "{0:P2}")]
       
        [ColumnColor(OSkinManager.ColorSetEnum.TableContent)]
        public double FundPositionRatio
        {
            get
            {
                // Position weight within the product, based on the fund-level net value rather
                // than the unit's.
                return PositionCalculate.GetfundnetPositionRatio(this.AssetFund.NetValue, this.PositionValue);
            }
        }

        [ColumnWidth(95)]
        [Browsable(false)]
        [DisplayName("原始收益")]
        public double OriginalProfit
        {
            get
            {
                // Mirrors CurrentCost: real profit plus interest profit.
                return this.CacheItem.OriginalRealProfit + this.CacheItem.OriginalInterestProfit;

            }
        }
        #endregion

        #region 持仓字段
        [Browsable(false)]
        [DisplayName("当日买入")]
        public double TodayBuy
        {
            get
            {
                return this.CacheItem.BuyAmount;
            }
        }

        [Browsable(false)]
        [DisplayName("当日卖出")]
        public double TodaySell
        {
            get
            {
                return this.CacheItem.SaleAmount;
            }

        }
        #endregion

        #region 隐藏列

       /// <summary>
       /// Returns the same value as MarketNo, but carries the dictionary attribute that MarketNo
       /// lacks.
       /// </summary>
       [DisplayName("交易市场ID")]
       [CellDictionary(610400, new string[] { }, new string[] { })]
        [Browsable(false)]
        public int TraddingMarketId
        {
            get
            {
                return this.CacheItem.MarketNo;
            }
        }

        [Browsable(false)]
        [DisplayName("是否是信用资金账户")]
        public bool IsCredit
        {
            get
            {
                // The stockholder record is found by market and stockholder id from the position.
                IStockholderCache sIS = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stockholder.GetPK(this.CacheItem.MarketNo, this.CacheItem.StockholderId, false);
                // A missing or null record counts as a non-credit account.
                if (sIS == null || sIS.IsNull())
                { return false; }
                // Only the character '1' marks a credit account. Any other flag value returns
                // false.
                if (sIS.CreditFlag == '1')
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        #endregion

        #region SHOW字段
        /// <summary>
        /// The translate attribute names "FundId" as a string and maps the id to FundName from the
        /// fund cache table, so renaming this property would break the name lookup.
        /// </summary>
        [Browsable(true)]
        [ColumnWidth(110)]
        [CellTranslate(typeof(PositionEntity), typeof(IFundCacheTable), "FundName", new string[] { "FundId" }, new Type[] { })]
        [DisplayName("产品")]
        public int FundId
        {
            get
            {
                return this.CacheItem.FundId;
            }
        }

        /// <summary>
        /// The attribute maps this id to AssetName through the asset cache table, again referring
        /// to the property by its name.
        /// </summary>
        [ColumnShowSupportComboFloor(false)]
        [Browsable(true)]
        [ColumnWidth(150)]
        [CellTranslate(typeof(PositionEntity), typeof(IAssetCacheTable), "AssetName", new string[] { "AssetId" }, new Type[] { })]
        [DisplayName("单元")]
        public int AssetId
        {
            get
            {
                return this.CacheItem.AssetId;
            }
        }
         /// <summary>
         /// Translation to CombiName uses the string "ComboId", which matches this property's name,
         /// not the record field it reads.
         /// </summary>
         [ColumnShowSupportComboFloor(true)]
        [Browsable(true)]
        [ColumnWidth(150)]
        [CellTranslate(typeof(PositionEntity), typeof(ICombiCacheTable), "CombiName", new string[] { "ComboId" }, new Type[] { })]
        [DisplayName("组合")]
        public int ComboId
        {
            get
            {
                return this.CacheItem.CombiId;
            }
        }



        /// <summary>
        /// This value drives the branch choice in PositionValue, and with it every profit and ratio
        /// column.
        /// </summary>
        [Browsable(false)]
        [DisplayName("资产类别")]
        public string AssetType
        {
            get
            {
                return this.CacheItem.AssetType;
            }

        }
        #endregion

        /// <summary>
        /// Backing flag for IsVisiable. It starts as false until a caller sets it.
        /// </summary>
        private bool amv;
        /// <summary>
        /// 控制页面该行是否显示
        /// </summary>
        [Browsable(false)]
        [DisplayName("界面是否显示该行数据")]
        public bool IsVisiable
        {
            get
            {
                return this.amv;
            }
            // The setter only stores the value and raises no change notification here.
            set
            {
                this.amv = value;
            }
        }
    }
}

/*
 * Holds one row of a grid for changing an existing entrust: the original price, price type and
 * amount sit beside their editable replacements, and grid attributes set how each column is shown.
 * Some values are computed on each read from shared caches and services through GContext. These
 * are the instruction price, the market name, a quotation snapshot kept in a field, the minimum
 * price spread and the minimum volume. SetCheckResult clears OrderStatus and Note, then compares
 * the row against that snapshot and the instruction price. For each rule that fails, it appends a
 * message to Note and sets OrderStatus to "废".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRITEREX.Common;
using System.ComponentModel;
using BRITEREX.EquityCommon;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Cache.DerCache;
using BRITEREX.GlobalContext;
using BRITEREX.Service.DE;
using BRITEREX.Service;
using BRITEREX.ThemeWF.Skin;
using DevExpress.XtraGrid.Columns;
using BRITEREX.Service.EQ;
using SystemColorSetEnum = BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// Plain data holder bound to a grid. Most properties only wrap a private field, while the
    /// computed ones query caches on every access, so reading them in a loop or while the grid
    /// paints repeats those lookups.
    /// </summary>
    public class EntrustChangeEntity
    {
        /// <summary>
        /// 行情信息
        /// </summary>
        private IQuotationCache localH5Cache = null;

        //委托状态
        private string localOrderStatus;

        /// <summary>
        /// 选择标志
        /// </summary>
        private bool localSelected;

        #region

        //限价保护价格   2017/5/19
        private double localProtectEntrustPrice;
        //原限价保护价格  2017/5/19
        private double localOldProtectEntrustPrice;
        #endregion


        /// <summary>
        /// 委托批号
        /// </summary>
        private int localBatchSerialNo;

        /// <summary>
        /// 委托序号
        /// </summary>
        private int localEntrustId;

        /// <summary>
        /// 指令序号
        /// </summary>
        private int localInsId;

        /// <summary>
        /// 指令证券序号
        /// </summary>
        private int localInsStockId;

        /// <summary>
        /// 报盘代码
        /// </summary>
        private string localReportCode;

        /// <summary>
        /// 证券名称
        /// </summary>
        private string localStockName;

        /// <summary>
        /// 市场代码
        /// </summary>
        private int localMarketNo;

        /// <summary>
        /// 委托方向
        /// </summary>
        private int localEntrustDirect;

        /// <summary>
        /// 最小委托量
        /// </summary>
        private int localMinVolume;

        /// <summary>
        /// 价格类型ID
        /// </summary>
        private char localPriceTypeID;

        /// <summary>
        /// 价格类型
        /// </summary>
        private string localPriceType;

        /// <summary>
        /// 价格模式
        /// </summary>
        private string localPriceMode;

        /// <summary>
        /// 委托价格
        /// </summary>
        private double localEntrustPrice;

        /// <summary>
        /// 原委托数量
        /// </summary>
        private double localOldEntrustAmount;

        /// <summary>
        /// 原价格类型ID
        /// </summary>
        private char localOldPriceTypeID;

        /// <summary>
        /// 原价格类型
        /// </summary>
        private string localOldPriceType;

        /// <summary>
        /// 原委托价格
        /// </summary>
        private double localOldEntrustPrice;

        /// <summary>
        /// 委托状态
        /// </summary>
        private string localEntrustStatus;

        /// <summary>
        /// 委托状态
        /// </summary>
        private char localStatusImage;

        /// <summary>
        /// 成交数量
        /// </summary>
        private double localDealAmount;

        /// <summary>
        /// 委托时间
        /// </summary>
        private string localEntrustTime;

        /// <summary>
        /// 备注
        /// </summary>
        private string localNote;

        //产品ID权限   2017/5/19
        private int localFundId;
        //单元ID权限    
        private int localAssetId;
        //组ID权限  
        private int localComboId;
        /// <summary>
        /// Backing field for isKcb. When it is false, both protective-price getters return 0 and
        /// SetCheckResult skips the protective-price checks.
        /// </summary>
        private bool _isKcb;

        /// <summary>
        /// Initializes a new instance of the <see cref="EntrustChangeEntity"/> class.
        /// </summary>
        public EntrustChangeEntity() { }
        /// <summary>
        /// 选择标识
        /// </summary>
        [DisplayName(" ")]
        [FixedStyle(FixedStyle.Left)]
        [ColumnSorted(false)]
        [ColumnEditor(true)]
        [ColumnWidth(40, 40, 40)]
        [Browsable(true)]
        public bool Selected { get { return localSelected; } set { localSelected = value; } }

        /// <summary>
        /// 报盘状态
        /// </summary>
        [DisplayName("状态")]
        [FixedStyle(FixedStyle.Left)]
        [CellCustomImage]
        [ColumnWidth(40)]
        [Browsable(true)]
        public string OrderStatus { get { return localOrderStatus; } set { localOrderStatus = value; } }

        /// <summary>
        /// 委托批号
        /// </summary>
        [DisplayName("委托批号")]
        [ColumnFont(true)]
        [Browsable(true)]
        public int BatchSerialNo { get { return localBatchSerialNo; } set { localBatchSerialNo = value; } }

        /// <summary>
        /// 委托序号
        /// </summary>
        [DisplayName("委托序号")]
        [Browsable(true)]
        [ColumnFont(true)]
        public int EntrustId { get { return localEntrustId; } set { localEntrustId = value; } }

        /// <summary>
        /// 指令序号
        /// </summary>
        [DisplayName("指令序号")]
        [Browsable(false)]
        public int InsId { get { return localInsId; } set { localInsId = value; } }

        /// <summary>
        /// 指令证券序号
        /// </summary>
        [Browsable(false)]
        [DisplayName("指令证券序号")]
        public int InsStockId { get { return localInsStockId; } set { localInsStockId = value; } }

        /// <summary>
        /// 指令价格
        /// </summary>
        [Browsable(false)]
        [DisplayName("指令价格")]
        public double insPrice
        {
            // Computed on every read and never stored, so it follows whatever the instruction
            // stock cache holds at the time. The grid does not show it.
            get
            {
                // Set only when at least one cache entry matches the row's instruction, stock and
                // market keys.
                IEquityInsStockCache insStock;
                // All four keys (InsId, ReportCode, MarketNo, InsStockId) must match, so the same
                // instruction can have several entries that differ by IndexDailyModify.
                List<IEquityInsStockCache> insStockList =
                GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().EquityInsStock.FindAll(
                  p => p.InsId == this.InsId &&
                       p.ReportCode == this.ReportCode &&
                       p.MarketNo == this.MarketNo &&
                       p.InsStockId == this.InsStockId);

                // A null or empty result means this row has no instruction stock, and the price
                // reads as 0. SetCheckResult treats 0 as "no instruction price" and skips the
                // price-versus-instruction check.
                if (insStockList != null && insStockList.Count > 0)
                {
                    // Takes the entry with the highest IndexDailyModify. For example, entries with
                    // values 1, 3 and 2 give the entry with 3. Max is recomputed for each element
                    // inside Find, which does not change the result. On a tie, Find returns the
                    // first matching entry.
                    insStock = insStockList.Find(p => p.IndexDailyModify == insStockList.Max(c => c.IndexDailyModify));
                    // Guards the Find result before its price is read.
                    if (insStock.IsNotNull())
                    {
                        return insStock.InsPrice;
                    }
                    // Reached only if Find returned nothing. It returns the same 0 as having no
                    // entries.
                    return 0;
                }

                // No matching instruction stock, so the price reads as 0.
                return 0;
            }
        }

        /// <summary>
        /// 证券代码
        /// </summary>
        [DisplayName("证券代码")]
        [ColumnColor(SystemColorSetEnum.ForeWhiteColor, SystemColorSetEnum.None, SystemColorSetEnum.None, SystemColorSetEnum.None)]
        [Browsable(true)]
        [ColumnFont(true)]
        public string ReportCode { get { return localReportCode; } set { localReportCode = value; } }

        /// <summary>
        /// 证券名称
        /// </summary>
        [DisplayName("证券名称")]
        [ColumnColor(SystemColorSetEnum.ForeDodgerBlueColor, SystemColorSetEnum.None, SystemColorSetEnum.None, SystemColorSetEnum.None)]
        [Browsable(true)]
        public string StockName { get { return localStockName; } set { localStockName = value; } }

        /// <summary>
        /// 市场代码
        /// </summary>
        [Browsable(false)]
        [DisplayName("市场代码")]
        public int MarketNo { get { return localMarketNo; } set { localMarketNo = value; } }

        /// <summary>
        /// 市场中文
        /// </summary>
        [Browsable(true)]
        [DisplayName("市场代码")]
        public string MarketNoStr
        {
            // Display column for the market. It shares the "市场代码" caption with the hidden MarketNo
            // column.
            get
            {
                // Looks the market up by its primary key in the client cache on every read.
                var market = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Market.GetPK(MarketNo);
                if (market.IsNotNull())
                {
                    return market.MarketName;
                }
                // Falls back to the numeric code as text, such as "1", when the market is not in
                // the cache.
                return MarketNo.ToString();
            }
        }

        /// <summary>
        /// 委托方向
        /// </summary>
        [EntrustDirectionCellColor]
        [ColumnWidth(80)]
        [Browsable(true)]
        [CellDictionary(610403, new string[] { }, new string[] { })]
        [DisplayName("委托方向")]
        public int EntrustDirect { get { return localEntrustDirect; } set { localEntrustDirect = value; } }

        /// <summary>
        /// 行情缓存
        /// </summary>
        [DisplayName("行情缓存")]
        [TreeBrowsable(false)]
        [Browsable(false)]
        public IQuotationCache H5Cache
        {
            // Creates the snapshot lazily and keeps it in localH5Cache for the life of this row.
            // The ReportCode and MarketNo in force at the first successful read decide which
            // snapshot is kept.
            get
            {
                // No snapshot is requested for an empty code, the placeholder code "指令" or market
                // 0. Callers that dereference H5Cache, such as SetCheckResult, check for a null
                // result first.
                if (ReportCode == "" || ReportCode == "指令" || MarketNo == 0)
                {
                    return null;
                }
                // The first read with a usable code asks the quotation service for a snapshot.
                // Later reads reuse it and only mark it as accessed again.
                if (localH5Cache == null)
                {
                    // Changing ReportCode or MarketNo later does not replace a snapshot that has
                    // already been stored.
                    localH5Cache =
                      GContext.Get<QuotationService.IQuotationService>().GetSnapShot(ReportCode, MarketNo);
                }
                else
                {
                    // Each access refreshes the access time, so the many H5Cache reads in
                    // SetCheckResult and PreClosePrice keep the snapshot marked as in use.
                    localH5Cache.RefreshAccessTime();
                }
                // Can still be null if GetSnapShot returned null. In that case the next read calls
                // the service again.
                return localH5Cache;
            }
        }

        /// <summary>
        /// 昨天收盘价
        /// </summary>
        [Browsable(false)]
        public double PreClosePrice
        {
            // Reads H5Cache twice, once for the null test and once for the value. Each read goes
            // through the getter and refreshes the access time.
            get
            {
                // With no snapshot (empty or "指令" code, market 0) the previous close reads as 0.
                if (H5Cache == null)
                    return 0;
                else
                    return H5Cache.PreClosePrice;
            }

        }

        /// <summary>
        /// 最小价差
        /// </summary>
        [DisplayName("最小价差")]
        [Browsable(false)]
        public double MinPriceSpread
        {
            // The stock type comes from the stock cache keyed by ReportCode and MarketNo. This
            // lookup sits outside the try, so only failures inside GetPriceInterval fall back to
            // 0.01.
            get
            {
                int stockType =
                GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(ReportCode, MarketNo).StockType;

                try
                {
                    // Uses the current EntrustPrice. Hong Kong markets use a price-dependent tick
                    // size, and all other markets use the configured interval for the market and
                    // stock type.
                    return GetPriceInterval(EntrustPrice, stockType);
                }
                catch
                {
                    // Any exception while finding the interval yields a spread of 0.01.
                    return 0.01;
                }
            }

        }

        /// <summary>
        /// 最小委托量
        /// </summary>
        [DisplayName("最小委托量")]
        [Browsable(false)]
        public int MinVolume { get { return localMinVolume; } set { localMinVolume = value; } }

        /// <summary>
        /// 价格类型ID
        /// </summary>
        [DisplayName("价格类型ID")]
        [Browsable(false)]
        public char PriceTypeID { get { return localPriceTypeID; } set { localPriceTypeID = value; } }

        /// <summary>
        /// 价格类型
        /// </summary>
        [ColumnWidth(120)]
        [ColumnEditor(true, typeof(ORepositoryItemComboBox))]
        [Browsable(true)]
        [DisplayName("价格类型")]
        public string PriceType { get { return localPriceType; } set { localPriceType = value; } }

        /// <summary>
        /// 价格模式
        /// </summary>
        [ColumnWidth(120)]
        [ColumnEditor(true, typeof(ORepositoryItemComboBox))]
        [Browsable(true)]
        [DisplayName("价格模式")]
        public string PriceMode { get { return localPriceMode; } set { localPriceMode = value; } }

        /// <summary>
        /// 委托价格
        /// </summary>
        [ColumnWidth(115)]
        [DisplayName("委托价格")]
        [Browsable(true)]
        [ColumnEditor(true)]
        [ColumnFont(true)]
        [CellNumberEditFormat("N3", 99999999, 0)]
        [CellNumberDisplayFormat(NumberDisplayFormat.PositiveOnlyOrZero, "{0:N3}", RoundMode.SixFive)]
        [ColumnColor(SystemColorSetEnum.ForeBlueColor, SystemColorSetEnum.None, SystemColorSetEnum.None, SystemColorSetEnum.None)]
        public double EntrustPrice { get { return localEntrustPrice; } set { localEntrustPrice = value; } }

        #region 限价保护 2017/5/19

        // 限价保护
        [DisplayName("限价保护")]
        [Browsable(true)]
        [ColumnEditor(true)]
        [ColumnWidth(115)]
        [CellNumberDisplayFormat(NumberDisplayFormat.PositiveOnlyOrZero, "{0:N3}", RoundMode.SixFive)]
        [CellNumberEditFormat("N3", 99999999, 0)]
        [ColumnFont(true)]
        [ColumnColor(SystemColorSetEnum.ForeBlueColor, SystemColorSetEnum.None, SystemColorSetEnum.None, SystemColorSetEnum.None)]

        public double ProtectEntrustPrice
        {
            get
            {
                // The protective price is exposed only for KCB rows whose price type ID is not
                // '0'. Otherwise it reads as 0 and the grid shows zero.
                if (!isKcb || PriceTypeID == '0')
                {
                    return 0;
                }
                // The setter below always stores the value. A value set while the row was not KCB,
                // or had type '0', reappears once both conditions hold.
                return localProtectEntrustPrice;
            }
            set { localProtectEntrustPrice = value; }
        }


        #endregion

        /// <summary>
        /// 委托数量
        /// </summary>
        [CellNumberDisplayFormat(NumberDisplayFormat.PositiveOnlyOrZero, "{0:N0}", RoundMode.SixFive)]
        [DisplayName("委托数量")]
        [ColumnColor(SystemColorSetEnum.SpecialTint, SystemColorSetEnum.None, SystemColorSetEnum.None, SystemColorSetEnum.None)]
        [ColumnFont(true)]
        [Browsable(true)]
        public double OldEntrustAmount { get { return localOldEntrustAmount; } set { localOldEntrustAmount = value; } }

        /// <summary>
        /// 原价格类型ID
        /// </summary>
        [Browsable(false)]
        [DisplayName("原价格类型ID")]
        public char OldPriceTypeID { get { return localOldPriceTypeID; } set { localOldPriceTypeID = value; } }

        /// <summary>
        /// 原价格类型
        /// </summary>
        [DisplayName("原价格类型")]
        [ColumnWidth(120)]
        [Browsable(true)]
        public string OldPriceType { get { return localOldPriceType; } set { localOldPriceType = value; } }

        /// <summary>
        /// 原委托价格
        /// </summary>
        [Browsable(true)]
        [ColumnFont(true)]
        [ColumnColor(SystemColorSetEnum.ForeBlueColor, SystemColorSetEnum.None, SystemColorSetEnum.None, SystemColorSetEnum.None)]
        [CellNumberDisplayFormat(NumberDisplayFormat.PositiveOnlyOrZero, "{0:N3}", RoundMode.SixFive)]
        [DisplayName("原委托价格")]
        public double OldEntrustPrice { get { return localOldEntrustPrice; } set { localOldEntrustPrice = value; } }

        #region 原 限价保护 2017/5/19
        // 原限价保护
        [CellNumberDisplayFormat(NumberDisplayFormat.PositiveOnlyOrZero, "{0:N3}", RoundMode.SixFive)]
        [ColumnColor(SystemColorSetEnum.ForeBlueColor, SystemColorSetEnum.None, SystemColorSetEnum.None, SystemColorSetEnum.None)]
        [Browsable(true)]
        [ColumnFont(true)]
        [DisplayName("原限价保护")]
        public double OldProtectEntrustPrice
        {
            // Follows the same gating as ProtectEntrustPrice, so it also depends on the current
            // PriceTypeID and not on OldPriceTypeID.
            get
            {
                // Returns 0 for non-KCB rows or price type ID '0', whatever was stored.
                if (!isKcb || PriceTypeID == '0')
                {
                    return 0;
                }
                return localOldProtectEntrustPrice;
            }
            set { localOldProtectEntrustPrice = value; }
        }
        #endregion

        /// <summary>
        /// 委托状态
        /// </summary>
        [CellCustomImage]
        [Browsable(true)]
        [DisplayName("委托状态")]
        public string EntrustStatus { get { return localEntrustStatus; } set { localEntrustStatus = value; } }

        /// <summary>
        /// 委托状态
        /// </summary>
        [Browsable(false)]
        [DisplayName("委托状态")]
        public char StatusImage { get { return localStatusImage; } set { localStatusImage = value; } }

        /// <summary>
        /// 成交数量
        /// </summary>
        [DisplayName("成交数量")]
        [CellNumberDisplayFormat(NumberDisplayFormat.PositiveOnlyOrZero, "{0:N0}", RoundMode.SixFive)]
        [ColumnColor(SystemColorSetEnum.SpecialTint, SystemColorSetEnum.None, SystemColorSetEnum.None, SystemColorSetEnum.None)]
        [Browsable(true)]
        [ColumnFont(true)]
        public double DealAmount { get { return localDealAmount; } set { localDealAmount = value; } }

        /// <summary>
        /// 委托时间
        /// </summary>
        [ColumnWidth(80)]
        [Browsable(true)]
        [DisplayName("原委托时间")]
        [ColumnFont(true)]
        public string EntrustTime { get { return localEntrustTime; } set { localEntrustTime = value; } }

        /// <summary>
        /// 备注
        /// </summary>
        [Browsable(true)]
        [DisplayName("备注")]
        public string Note { get { return localNote; } set { localNote = value; } }

        #region 权限 2017/5/19

        // 产品ID 2017/5/19
        [CellTranslate(typeof(IFundCacheTable), "FundName", new string[] { "FundId" }, new Type[] { })]
        [ColumnWidth(150)]
        [Browsable(true)]
        [DisplayName("产品")]

        public int FundId { get { return localFundId; } set { localFundId = value; } }

        //单元ID   2017/5/19
        [CellTranslate(typeof(IAssetCacheTable), "AssetName", new string[] { "AssetId" }, new Type[] { })]
        [ColumnShowSupportComboFloor(false)]
        [DisplayName("单元")]
        [Browsable(true)]
        [ColumnWidth(150)]
        public int AssetId { get { return localAssetId; } set { localAssetId = value; } }

        //组ID   2017/5/19
        [ColumnWidth(150)]
        [CellTranslate(typeof(ICombiCacheTable), "CombiName", new string[] { "ComboId" }, new Type[] { })]
        [DisplayName("组合")]
        [Browsable(true)]
        [ColumnShowSupportComboFloor(true)]
        public int ComboId
        {
            get
            {
                return localComboId;
            }
            set
            {
                localComboId = value;
            }
        }
        #endregion

        //是否是科创板
        [DisplayName("是否是科创板")]
        [Browsable(false)]
        public bool isKcb { get { return _isKcb; } set { _isKcb = value; } }
        /// <summary>
        /// 设置校验信息
        /// </summary>
        public void SetCheckResult(bool isInsTrade)
        {
            //本地校验
            OrderStatus = string.Empty;
            // Both are cleared first because every check below appends to Note with +=. Without
            // clearing, repeated calls would pile up messages and keep a stale "废" status.
            Note = string.Empty;

            // Hong Kong markets (HKSock, SZHK) skip all the daily-limit checks. Every other market
            // reads H5Cache, and the checks are skipped when no snapshot can be built for the
            // row's ReportCode and MarketNo.
            if (MarketNo != (int)BRITEREX.EquityCommon.MarketNo.HKSock &&
                MarketNo != (int)BRITEREX.EquityCommon.MarketNo.SZHK && H5Cache != null)
            {
                // 非港股
                if (EntrustDirect == (int)JYDirectionType.MaichuchuS &&
                    !InsComm.DoubleEqualZero(H5Cache.DownlimitedPrice) &&
                    InsComm.DoubleEqualZero(H5Cache.LastPrice - H5Cache.DownlimitedPrice))
                {
                    // OrderStatus was cleared just above, so here it is never "废" and the form
                    // without a line break is used. A sell is refused when the last price equals a
                    // nonzero lower limit.
                    Note += OrderStatus != "废"
                      ? "[非法委托] 跌停状态下不能挂卖股票。"
                      : "[非法委托] " + Environment.NewLine + "跌停状态下不能挂卖股票。";
                    // Marks the row as invalid. Later checks see "废" and put their messages on a
                    // new line.
                    OrderStatus = "废";
                }
                else if (EntrustDirect == (int)JYDirectionType.MairujinruB &&
                    !InsComm.DoubleEqualZero(H5Cache.UplimitedPrice) &&
                    InsComm.DoubleEqualZero(H5Cache.LastPrice - H5Cache.UplimitedPrice))
                {
                    // For a buy when the last price sits at a nonzero upper limit. It is an
                    // else-if, so at most one of these two messages is added.
                    Note += OrderStatus != "废"
                     ? "[非法委托] 涨停状态下不能挂买股票。"
                     : "[非法委托] " + Environment.NewLine + "涨停状态下不能挂买股票。";
                    // Same invalid marking as the sell case above.
                    OrderStatus = "废";
                }
            }

            // 如是指令更改则报警
            if (isInsTrade)
            {
                // Read once into a local because each insPrice read searches the instruction cache
                // again.
                double stockInsPriceTemp = insPrice;
                // Runs only when both prices are nonzero. A row without an instruction (insPrice
                // 0) or with a zero entrust price is never flagged here.
                if (!InsComm.DoubleEqualZero(stockInsPriceTemp) &&
                  !InsComm.DoubleEqualZero(EntrustPrice))
                {
                    // Buy-type directions are flagged when above the instruction price, and
                    // sell-type directions when below it. For example, a buy at 10.50 against an
                    // instruction price of 10.20 is flagged, and a sell at 10.50 against 10.20 is
                    // not. Equal prices pass both ways.
                    if (((EntrustDirect == (int)JYDirectionType.MairujinruB ||
                      EntrustDirect == (int)JYDirectionType.MairujinruM ||
                      EntrustDirect == (int)JYDirectionType.BuyCall ||
                      EntrustDirect == (int)JYDirectionType.BuyRaito) &&
                      EntrustPrice > stockInsPriceTemp) ||
                      ((EntrustDirect == (int)JYDirectionType.MaichuchuS ||
                      EntrustDirect == (int)JYDirectionType.MaichuchuP ||
                      EntrustDirect == (int)JYDirectionType.SellPut ||
                      EntrustDirect == (int)JYDirectionType.SellRaito) && EntrustPrice < stockInsPriceTemp))
                    {
                        // When an earlier check already marked the row, the detail is put after a
                        // line break so each reason appears on its own line in Note.
                        Note += OrderStatus != "废"
                          ? string.Format("[价格超过指令委托价格] 指令委托价格：{0}！", stockInsPriceTemp)
                          : string.Format("[价格超过指令委托价格] {0}指令委托价格：{1}！", Environment.NewLine, stockInsPriceTemp);
                        // The row stays invalid whatever order the failing checks ran in.
                        OrderStatus = "废";
                    }
                }
            }

            // Same market and snapshot condition as the first block, checked again here because
            // the instruction-price check in between applies to every market.
            if (MarketNo != (int)BRITEREX.EquityCommon.MarketNo.HKSock &&
              MarketNo != (int)BRITEREX.EquityCommon.MarketNo.SZHK && H5Cache != null)
            {
                // 非港股
                if (!InsComm.DoubleEqualZero(EntrustPrice))
                {
                    // An upper limit of 0 is read as "no limit known" and skipped. For example,
                    // with an upper limit of 11.00, a price of 11.01 is flagged and 11.00 passes.
                    if (EntrustPrice > H5Cache.UplimitedPrice &&
                        !InsComm.DoubleEqualZero(H5Cache.UplimitedPrice))
                    {
                        Note += OrderStatus != "废"
                          ? string.Format("[价格超过涨停价] 超过涨停价{0}！", H5Cache.UplimitedPrice)
                          : string.Format("[价格超过涨停价] {0}超过涨停价：{1}！", Environment.NewLine, H5Cache.UplimitedPrice);
                        OrderStatus = "废";
                    }
                    else if (EntrustPrice < H5Cache.DownlimitedPrice &&
                      !InsComm.DoubleEqualZero(EntrustPrice))
                    {
                        // Appended in the same style as the other checks, with a line break if the
                        // row is already invalid.
                        Note += OrderStatus != "废"
                          ? string.Format("[价格低于跌停价] 低于跌停价{0}！", H5Cache.DownlimitedPrice)
                          : string.Format("[价格低于跌停价] {0}低于跌停价：{1}！", Environment.NewLine, H5Cache.DownlimitedPrice);
                        OrderStatus = "废";
                    }
                }

                #region 限价保护 2017/5/19
                // The protective price is checked only for KCB rows. It is checked against the
                // upper limit for buys (MairujinruB) and against the lower limit for sells
                // (MaichuchuS). This condition reads PriceTypeID, as the ProtectEntrustPrice
                // getter does.
                if (this.PriceTypeID != '0' && isKcb)
                {
                    // Only a MairujinruB buy can trip this. ProtectEntrustPrice has already passed
                    // the same KCB and type gate, so the stored protective price is what gets
                    // compared.
                    if ((!InsComm.DoubleEqualZero(H5Cache.UplimitedPrice) &&
                      ProtectEntrustPrice > H5Cache.UplimitedPrice && EntrustDirect == (int)JYDirectionType.MairujinruB))
                    {
                        Note += OrderStatus != "废"
                          ? string.Format("[限价保护超过涨停价] 超过涨停价{0}！", H5Cache.UplimitedPrice)
                          : string.Format("[限价保护超过涨停价] {0}超过涨停价：{1}！", Environment.NewLine, H5Cache.UplimitedPrice);
                        OrderStatus = "废";
                    }
                    // This is a separate if, not an else. A row has one EntrustDirect, though, so
                    // at most one of the two protective-price checks can fire.
                    if (!InsComm.DoubleEqualZero(H5Cache.DownlimitedPrice) &&
                      ProtectEntrustPrice < H5Cache.DownlimitedPrice && EntrustDirect == (int)JYDirectionType.MaichuchuS)
                    {
                        // The two branches of this format use different bracketed labels.
                        Note += OrderStatus != "废"
                          ? string.Format("[限价保护涨价低于跌停价] 低于跌停价{0}！", H5Cache.DownlimitedPrice)
                          : string.Format("[限价保护低于跌停价] {0}低于跌停价：{1}！", Environment.NewLine, H5Cache.DownlimitedPrice);
                        OrderStatus = "废";
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// 在生成委托结构时CalcPriceAndVolume方法执行了2遍，后面的会覆盖掉前面校验的情况，把划价部分单独拎出来
        /// </summary>
        private void CalcMinPriceAndVolume()
        {
            // Looks up the stock type the same way MinPriceSpread does, then stores the result in
            // MinVolume.
            int stockType = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(ReportCode, MarketNo).StockType;
            // Passes this row's own code, market and direction, so the result applies to the
            // current EntrustDirect.
            MinVolume = GetMinVolume(ReportCode, MarketNo, stockType, EntrustDirect);
        }

        /// <summary>
        /// 获取指定对象的价差
        /// </summary>
        /// <param name="marketNo">市场代码</param>
        /// <param name="stockType">证券类型</param>
        /// <param name="futureKindId">期货品种ID</param>
        /// <param name="optionType">期权类型</param>
        /// <param name="currencyNo">币种代码</param>
        /// <returns></returns>
        private double GetPriceInterval(int marketNo, int stockType, int futureKindId = -1,
          int optionType = -1, string currencyNo = Common.CurrencyNo.CNYuan)
        {
            // Queries the price-interval cache by market, stock type, currency, future kind and
            // option type. The -1 defaults are passed through as given.
            List<IPriceIntervalCache> priceIntervalList =
              GContext.Get<BRITEREX.Cache.IClientCacheReader>().PriceInterval.Get1(marketNo, stockType, currencyNo, futureKindId, optionType);

            // The first cached entry wins when several match.
            if (priceIntervalList.Count > 0)
            {
                return priceIntervalList[0].PriceInterval;
            }

            // If no interval is configured, 0.01 is used, the same value MinPriceSpread falls back
            // to on errors.
            return 0.01;
        }

        /// <summary>
        /// 获取指定价格及对象的价差
        /// </summary>
        /// <param name="price">价格</param>
        /// <param name="stockType">证券类型</param>
        /// <returns>价差</returns>
        public double GetPriceInterval(double price, int stockType)
        {
            // The branch is chosen by this row's MarketNo, and price matters only for Hong Kong
            // markets, where the tick size depends on the price level.
            if (MarketNo == (int)BRITEREX.EquityCommon.MarketNo.HKSock || MarketNo == (int)BRITEREX.EquityCommon.MarketNo.SZHK)
            {
                double priceTmp = price;
                // The helper's result is converted to double before it is returned.
                priceTmp = Convert.ToDouble(HKTIntervalsHelper.GetHongKongPriceInterval(price, ReportCode, MarketNo));
                return priceTmp;
            }
            else
            {
                // For non-Hong Kong markets the price is ignored. The lookup always uses CNYuan
                // and the -1 future kind and option type, so the result depends only on market and
                // stock type.
                return GetPriceInterval(MarketNo, stockType, -1, -1, CurrencyNo.CNYuan);
            }
        }

        /// <summary>
        /// 获取最小交易量
        /// </summary>
        /// <param name="reportCode">报盘代码</param>
        /// <param name="marketNo">市场代码</param>
        /// <param name="stockType">证券类型</param>
        /// <param name="direct">委托方向</param>
        /// <returns>最小交易量</returns>
        public int GetMinVolume(string reportCode, int marketNo, int stockType, int direct)
        {
            // The Hong Kong test reads this row's MarketNo property, not the marketNo parameter.
            // The parameters are used only in the non-Hong Kong branch.
            if (MarketNo == (int)BRITEREX.EquityCommon.MarketNo.HKSock || MarketNo == (int)BRITEREX.EquityCommon.MarketNo.SZHK)
            {
                // For Hong Kong markets the lot size comes from the quotation snapshot, not from
                // the business configuration.
                return GetMinVolumeHk(H5Cache);
            }
            else
            {
                try
                {
                    // The block type comes from the code and market, and together with market,
                    // stock type and direction it selects the business rule whose MinVolume is
                    // returned.
                    string blcokType = CommFunc.getBlockType(reportCode, marketNo);
                    return
                      ComboComm.GetBusiness(
                      marketNo, stockType, direct, blcokType).MinVolume;
                }
                catch
                {
                    // Any failure in the block-type or business lookup, such as an exception
                    // thrown there, gives a minimum volume of 100.
                    return 100;
                }
            }
        }

        /// <summary>
        /// 获取港股最小交易量
        /// </summary>
        /// <param name="h5Cache">H5行情</param>
        /// <returns>港股最小交易量</returns>
        public int GetMinVolumeHk(IQuotationCache h5Cache)
        {
            // Defaults to 1 when there is no snapshot, for example with an empty ReportCode or
            // market 0. Otherwise it returns the snapshot's AmountPerHand as-is, including a 0
            // value.
            int minVolume = 1;
            if (h5Cache.IsNotNull())
            {
                minVolume = h5Cache.AmountPerHand;
            }
            return minVolume;
        }
    }
}

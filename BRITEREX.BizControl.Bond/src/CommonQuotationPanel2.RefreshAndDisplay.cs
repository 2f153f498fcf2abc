/*
 * Keeps a quotation panel in step with a quote snapshot for one security, and shows the account's
 * available money and up to four availability entries. RefreshView runs each second and is moved
 * onto the UI thread when needed. It reuses or fetches the snapshot for the current _stockCode and
 * _marketNo and redraws only when the snapshot's UpdateTime has moved past _lastServiceUpdateTime.
 * SetL1Info and SetL2Info fill the order-book levels through setColor, and the getDisplayText
 * helpers blank zero or out-of-range prices using the shared formatstring that setQuotationFormat
 * sets. ShowCanUse and Reset manage the availability labels, and Close unhooks RefreshView and
 * disposes _graphics.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using BRITEREX.BaseControlWF;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;
using BRITEREX.QuotationService;
using BRITEREX.EquityCommon;
using System.Drawing;
using System.Runtime.CompilerServices;
using BRITEREX.TaskWF;
using BRITEREX.Common;
using BRITEREX.Authority;


namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 报价组件Logic类
    /// 管理报价组件的数据、事件绑定
    /// </summary>
    public partial class CommonQuotationPanel2 : OUserControl
    {
        /// <summary>
        /// Builds the whole display from _quoteSpot in a fixed order: money first, then the
        /// security checks, then a freshness check, then the price labels, and last the
        /// board-specific table. Every early return skips all later steps, including the board
        /// table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [AutoRunGroup(AutoRunGroup.EachSecond)]
        public void RefreshView()
        {
            // From a worker thread the call is queued with BeginInvoke and returns at once, so the
            // caller never waits and every label change happens on the control's own thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(RefreshView));
            }
            else
            {

                // Available money is written on every tick, before the security checks, so it
                // shows even when no security is selected. Any exception from the conversion or
                // formatting is swallowed and leaves the previous text in place.
                if (_assetInfo != null)
                {
                    try
                    {
                        lblavailablemoney.Text = _moneyPanelName;
                        lblavailablemoneyNum.Text = NumberHelper.DisplayMoney(Convert.ToDecimal(_assetInfo.AvailableMoney), MoneyShowStyle.Balance);
                    }
                    catch { }
                }

                // With no code, or with market 0, there is nothing to quote, so initView clears
                // the panel and nothing else runs.
                if (string.IsNullOrWhiteSpace(_stockCode) || _marketNo == 0)
                {
                    initView();
                    return;
                }

                // A snapshot is requested only when none is held or the held one belongs to a
                // different code or market. Otherwise RefreshAccessTime is called on the snapshot
                // already held.
                if(_quoteSpot == null || _quoteSpot.ReportCode != _stockCode || _quoteSpot.MarketNo != _marketNo)
                {
                    // The security's type comes from the client cache and is passed to
                    // getReportCode2, which gives the code used to ask the quotation service for
                    // the snapshot.
                    int tStockType = GContext.Get<IClientCacheReader>().Stock.GetPK(_stockCode, _marketNo).StockType;
                    string tReportCode = getReportCode2(tStockType, _marketNo, _stockCode);
                    _quoteSpot = GContext.Get<IQuotationService>().GetSnapShot(tReportCode, _marketNo, false, ProxyQuotationType.Snapshot, true);
                }else
                {
                    _quoteSpot.RefreshAccessTime();
                }

                // An invalid snapshot goes to the else branch, which clears the panel through
                // initView.
                if (_quoteSpot.Valid)
                {
                    DateTime tQuoteTime = _quoteSpot.UpdateTime;
                    // If the quote time is not later than the last rendered one there is nothing
                    // new, and the method returns. Because of this early return, the board table
                    // further down is also refreshed only when a newer quote arrives.
                    if (tQuoteTime.CompareTo(_lastServiceUpdateTime) <= 0)
                    {
                        return;
                    }
                    try
                    {
                        // Layout is suspended while many labels change and is resumed in finally,
                        // so an exception part-way through still leaves the panel laying out.
                        pnlStock.SuspendLayout();

                        lblStockCode.Text = _quoteSpot.ReportCode;
                        //根据证券类型控制是否显示价格波动
                        int tStockType = GContext.Get<IClientCacheReader>().Stock.GetPK(_stockCode, _marketNo).StockType;
                        char tAssetType = GContext.Get<IClientCacheReader>().StockTypeDefine.GetPK(tStockType).AssetType;
                        // The fluctuation tag is computed only for asset type '4'. All other types
                        // hide it.
                        if (tAssetType == '4')
                        {
                            // A zero previous close would make the ratios below divide by zero,
                            // which gives infinity or NaN with doubles, so the tag is simply
                            // hidden.
                            if (_quoteSpot.PreClosePrice == 0)
                            {
                                lblPriceRatio.Visible = false;
                            }
                            else
                            {
                                //涨幅超过15%
                                double tUpRatio = _quoteSpot.UplimitedPrice / _quoteSpot.PreClosePrice - 1;
                                //跌幅超过15%
                                double tDownRatio = 1 - (_quoteSpot.DownlimitedPrice / _quoteSpot.PreClosePrice);
                                // Example: previous close 10.00 and up limit 11.50 give tUpRatio
                                // 0.15, so the tag shows. Limits of 11.00 and 9.00 give 0.10 on
                                // both sides, so it stays hidden.
                                if (tUpRatio >= 0.15 || tDownRatio >= 0.15)
                                {
                                    lblPriceRatio.Visible = true;
                                    lblPriceRatio.Text = "价格波动";
                                }
                                else
                                {
                                    lblPriceRatio.Visible = false;
                                }
                            }
                        }
                        else
                        {
                            lblPriceRatio.Visible = false;
                        }
                        
                        // Colours for the last price and for open, high and low are chosen by
                        // comparing each price with the previous close, with isWhite set to false.
                        lblStockPrice.Text = getDisplayText(_quoteSpot.LastPrice, 0);
                        lblStockPrice.ForeColorStyle = GetForeColorStyle(_quoteSpot.LastPrice,false);

                        // The shown time comes from ServiceTime, while the freshness check above
                        // uses UpdateTime.
                        lblTime.Text = _quoteSpot.ServiceTime.ToString("HH:mm:ss");

                        //注意是：＋涨跌值＋包涨跌幅！！！
                        string tMyFormat = _quoteSpot.PriceChange.ToString(formatstring);
                        string tRatio = "";
                        // Double.MinValue means there is no ratio to show, and then the text
                        // carries only the change. Otherwise, for example, a ratio of 1.234 is
                        // written as " 包1.23%".
                        if (_quoteSpot.PriceChangeRatio > Double.MinValue)
                            tRatio = " 包" + _quoteSpot.PriceChangeRatio.ToString("0.00") + "%";

                        lblChgPct.Text = tMyFormat + tRatio;
                        lblChgPct.ForeColorStyle = GetColorZero(_quoteSpot.PriceChange, false);
                        // This second assignment replaces the first, so the label colour follows
                        // the sign of PriceChangeRatio.
                        lblChgPct.ForeColorStyle = GetColorZero(_quoteSpot.PriceChangeRatio, false);
                        setImage(_quoteSpot);

                        // IsLevel2 decides which label set is filled: the ten-level order book or
                        // the five-level one.
                        if (IsLevel2)
                        {
                            SetL2Info();
                        }
                        else
                        {
                            SetL1Info();
                        }

                        lblPreClosePrice.Text = getDisplayText(_quoteSpot.PreClosePrice, 0);

                        lblOpenPrice.Text = getDisplayText(_quoteSpot.OpenPrice, 0);
                        lblOpenPrice.ForeColorStyle = GetForeColorStyle(_quoteSpot.OpenPrice,false);
                        lblHighPrice.Text = getDisplayText(_quoteSpot.MaxPrice, 0);
                        lblHighPrice.ForeColorStyle = GetForeColorStyle(_quoteSpot.MaxPrice, false);
                        lblLowPrice.Text = getDisplayText(_quoteSpot.MinPrice, 0);
                        lblLowPrice.ForeColorStyle = GetForeColorStyle(_quoteSpot.MinPrice,false);

                        // Whether the security counts as new is read from the name label's text
                        // suffix, not from the snapshot. It decides whether the limit buttons show
                        // the previous close or the limit prices.
                        bool tIsNewStock = lblStockName.Text.EndsWith(StockType.NewStock);
                        // IsSimple picks which pair of buttons receives the up and down limit
                        // text.
                        if (IsSimple)
                        {
                            setBtnForeColorAndText(tIsNewStock, lblTopPrice, lblBottomPrice);
                        }
                        else
                        {
                            setBtnForeColorAndText(tIsNewStock, lblUplimitedPrice, lblDownlimitedPrice);
                        }

                        // The average and close labels are filled only when ShowBigDealsInfo is
                        // set; otherwise they keep their earlier text.
                        if (ShowBigDealsInfo)
                        {
                            lblDayAveragePrice.Text = getDisplayText(_quoteSpot.DealAvgPrice, 0);
                            lblClosePrice.Text = getDisplayText(_quoteSpot.ClosePriceEx, 0);
                            lblDayAveragePrice.ForeColorStyle = GetForeColorStyle(_quoteSpot.DealAvgPrice,false);
                            lblClosePrice.ForeColorStyle = GetForeColorStyle(_quoteSpot.ClosePriceEx,false);
                        }
                        // Turnover and volume are passed through decimal casts into
                        // DataHelper.DisplayPankouNumber. A double outside decimal's range throws
                        // OverflowException during the cast.
                        lblTurnover.Text = GetMoneyText(_quoteSpot.DealBalance);
                        lblVolNum.Text = GetNumText(_quoteSpot.DealAmount);
                        lblWavgPrice.Text = getDisplayText(_quoteSpot.DealAvgPrice, 0);
                        lblWavgPrice.ForeColorStyle = GetColor(_quoteSpot.DealAvgPrice, false);
                        lblLastVolNum.Text = GetNumText(_quoteSpot.LastVolume);
                        // The net-value panel is shown for funds only. A zero net value is shown
                        // as blank rather than as "0".
                        if (_quoteSpot.IsFund)
                        {
                            InnerShowNetValuePanel = true;
                            lblNetValueValue.Text = _quoteSpot.DebtFundNetValue == 0 ? string.Empty : _quoteSpot.DebtFundNetValue.ToString();
                        }
                        else
                        {
                            InnerShowNetValuePanel = false;
                        }
                        // The timestamp is recorded only after every label above has been filled.
                        // If an exception occurs earlier, the old timestamp stays, and the next
                        // tick tries the same quote again.
                        _lastServiceUpdateTime = _quoteSpot.UpdateTime;
                    }
                    finally
                    {
                        pnlStock.ResumeLayout();
                    }

                }
                else
                {
                    initView();
                    return;
                }

                // The board table is handled only when this licence is not CLOSED. When it is
                // CLOSED, the table's visibility is not touched here.
                if (GContext.Get<IAuthorityManage>().GetLICState(LicNo.LIC_6319_深交所创业板改造).State != LICState.CLOSED)
                {
                    IStockCache tStockCache = GContext.Get<IClientCacheReader>().Stock.GetPK(_stockCode, _marketNo);
                    try
                    {
                        this.oTableLayoutPanel1.SuspendLayout();
                        // Board type '3' shows the table, and any other board type hides it. On
                        // board '3', only stock types _1_A and _27_CDR update the labels; other
                        // types leave the table as it was but still set it visible below.
                        if (tStockCache.BoardType == '3')
                        {
                            int stockType = tStockCache.StockType;
                            if (stockType == (int)BRITEREX.Common.EnumStockType._1_A || stockType == (int)BRITEREX.Common.EnumStockType._27_CDR)
                            {
                                // Each of the four flags compares against '1'. Any other
                                // character, including an unset one, selects the second text.
                                this.lbl_VotingrightsStatus.Text = tStockCache.VotingRightDiffFlag == '1' ? "同股不同权" : "同股同权";//同股同权,同股不同权
                                this.lbl_VieStatus.Text = tStockCache.VieFlag == '1' ? "有价格笼子" : "无价格笼子";//有价格笼子,无价格笼子
                                this.lbl_ProfitStatus.Text = tStockCache.NoProfitFlag == '1' ? "有亏损" : "无亏损";//有亏损,无亏损
                                this.lbl_RegistrationStatus.Text = tStockCache.RegistSystemFlag == '1' ? "注册制" : "核准制";//注册制,核准制
                                // The base-price rows depend on ValidBasePriceType. '1' shows one
                                // row at height 58, '2' shows a buy row and a sell row at height
                                // 76, and any other value hides both rows at height 40.
                                if (tStockCache.ValidBasePriceType == '1')
                                {
                                    this.lbl_Str1.Text = "基准价：";
                                    this.lbl_Value1.Text = this.SetPriceStr(tStockCache, PriceCollocation.最近价);
                                    this.lbl_Str1.Visible = true;
                                    this.lbl_Value1.Visible = true;
                                    this.lbl_Str2.Visible = false;
                                    this.lbl_Value2.Visible = false;
                                    this.oTableLayoutPanel1.Height = 58;
                                }
                                else if (tStockCache.ValidBasePriceType == '2')
                                {
                                    this.lbl_Str1.Text = "买方向基准价：";
                                    this.lbl_Value1.Text = this.SetPriceStr(tStockCache, PriceCollocation.买方向);
                                    this.lbl_Str2.Text = "卖方向基准价：";
                                    this.lbl_Value2.Text = this.SetPriceStr(tStockCache, PriceCollocation.卖方向);
                                    this.lbl_Str1.Visible = true;
                                    this.lbl_Value1.Visible = true;
                                    this.lbl_Str2.Visible = true;
                                    this.lbl_Value2.Visible = true;
                                    this.oTableLayoutPanel1.Height = 76;
                                }
                                else
                                {
                                    this.lbl_Str1.Visible = false;
                                    this.lbl_Value1.Visible = false;
                                    this.lbl_Str2.Visible = false;
                                    this.lbl_Value2.Visible = false;
                                    this.oTableLayoutPanel1.Height = 40;
                                }
                                this.oTableLayoutPanel1.Visible = true;
                            }
                        }
                        else
                        {
                            this.oTableLayoutPanel1.Visible = false;
                        }
                    }
                    finally
                    {
                        this.oTableLayoutPanel1.ResumeLayout();
                    }
                }
            }
        }



        /// <summary>
        /// Fills five sell levels and five buy levels. For securities that CommFunc.isKcbStock
        /// flags, the *RealAmount fields are used; for all others, the plain amount fields are
        /// used. Prices are coloured against the previous close.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetL1Info()
        {
            bool tIsKcbStock = CommFunc.isKcbStock(_stockCode, _marketNo);

            setColor(lblSellPrice1, lblSellNum1, _quoteSpot.SalePrice1,
            tIsKcbStock ? _quoteSpot.SaleRealAmount1 : _quoteSpot.SaleAmount1);
            setColor(lblSellPrice2, lblSellNum2, _quoteSpot.SalePrice2,
                tIsKcbStock ? _quoteSpot.SaleRealAmount2 : _quoteSpot.SaleAmount2);
            setColor(lblSellPrice3, lblSellNum3, _quoteSpot.SalePrice3,
                tIsKcbStock ? _quoteSpot.SaleRealAmount3 : _quoteSpot.SaleAmount3);
            setColor(lblSellPrice4, lblSellNum4, _quoteSpot.SalePrice4,
                tIsKcbStock ? _quoteSpot.SaleRealAmount4 : _quoteSpot.SaleAmount4);
            setColor(lblSellPrice5, lblSellNum5, _quoteSpot.SalePrice5,
                tIsKcbStock ? _quoteSpot.SaleRealAmount5 : _quoteSpot.SaleAmount5);

            setColor(lblBuyPrice1, lblBuyNum1, _quoteSpot.BidPrice1,
                tIsKcbStock ? _quoteSpot.BidRealAmount1 : _quoteSpot.BidAmount1);
            setColor(lblBuyPrice2, lblBuyNum2, _quoteSpot.BidPrice2,
                tIsKcbStock ? _quoteSpot.BidRealAmount2 : _quoteSpot.BidAmount2);
            setColor(lblBuyPrice3, lblBuyNum3, _quoteSpot.BidPrice3,
                tIsKcbStock ? _quoteSpot.BidRealAmount3 : _quoteSpot.BidAmount3);
            setColor(lblBuyPrice4, lblBuyNum4, _quoteSpot.BidPrice4,
                tIsKcbStock ? _quoteSpot.BidRealAmount4 : _quoteSpot.BidAmount4);
            setColor(lblBuyPrice5, lblBuyNum5, _quoteSpot.BidPrice5,
                tIsKcbStock ? _quoteSpot.BidRealAmount5 : _quoteSpot.BidAmount5);
        }

        /// <summary>
        /// Does the same job as SetL1Info but for ten levels on each side, writing into the Level-2
        /// label set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetL2Info()
        {
            bool tIsKcbStock = CommFunc.isKcbStock(_stockCode, _marketNo);

            setColor(lblL2SellPrice1, lblL2SellNum1, _quoteSpot.SalePrice1,
            tIsKcbStock ? _quoteSpot.SaleRealAmount1 : _quoteSpot.SaleAmount1);
            setColor(lblL2SellPrice2, lblL2SellNum2, _quoteSpot.SalePrice2,
            tIsKcbStock ? _quoteSpot.SaleRealAmount2 : _quoteSpot.SaleAmount2);
            setColor(lblL2SellPrice3, lblL2SellNum3, _quoteSpot.SalePrice3,
            tIsKcbStock ? _quoteSpot.SaleRealAmount3 : _quoteSpot.SaleAmount3);
            setColor(lblL2SellPrice4, lblL2SellNum4, _quoteSpot.SalePrice4,
            tIsKcbStock ? _quoteSpot.SaleRealAmount4 : _quoteSpot.SaleAmount4);
            setColor(lblL2SellPrice5, lblL2SellNum5, _quoteSpot.SalePrice5,
            tIsKcbStock ? _quoteSpot.SaleRealAmount5 : _quoteSpot.SaleAmount5);
            setColor(lblL2SellPrice6, lblL2SellNum6, _quoteSpot.SalePrice6,
            tIsKcbStock ? _quoteSpot.SaleRealAmount6 : _quoteSpot.SaleAmount6);
            setColor(lblL2SellPrice7, lblL2SellNum7, _quoteSpot.SalePrice7,
            tIsKcbStock ? _quoteSpot.SaleRealAmount7 : _quoteSpot.SaleAmount7);
            setColor(lblL2SellPrice8, lblL2SellNum8, _quoteSpot.SalePrice8,
            tIsKcbStock ? _quoteSpot.SaleRealAmount8 : _quoteSpot.SaleAmount8);
            setColor(lblL2SellPrice9, lblL2SellNum9, _quoteSpot.SalePrice9,
            tIsKcbStock ? _quoteSpot.SaleRealAmount9 : _quoteSpot.SaleAmount9);
            setColor(lblL2SellPrice10, lblL2SellNum10, _quoteSpot.SalePrice10,
            tIsKcbStock ? _quoteSpot.SaleRealAmount10 : _quoteSpot.SaleAmount10);

            setColor(lblL2BuyPrice1, lblL2BuyNum1, _quoteSpot.BidPrice1,
             tIsKcbStock ? _quoteSpot.BidRealAmount1 : _quoteSpot.BidAmount1);
            setColor(lblL2BuyPrice2, lblL2BuyNum2, _quoteSpot.BidPrice2,
           tIsKcbStock ? _quoteSpot.BidRealAmount2 : _quoteSpot.BidAmount2);
            setColor(lblL2BuyPrice3, lblL2BuyNum3, _quoteSpot.BidPrice3,
           tIsKcbStock ? _quoteSpot.BidRealAmount3 : _quoteSpot.BidAmount3);
            setColor(lblL2BuyPrice4, lblL2BuyNum4, _quoteSpot.BidPrice4,
             tIsKcbStock ? _quoteSpot.BidRealAmount4 : _quoteSpot.BidAmount4);
            setColor(lblL2BuyPrice5, lblL2BuyNum5, _quoteSpot.BidPrice5,
             tIsKcbStock ? _quoteSpot.BidRealAmount5 : _quoteSpot.BidAmount5);
            setColor(lblL2BuyPrice6, lblL2BuyNum6, _quoteSpot.BidPrice6,
            tIsKcbStock ? _quoteSpot.BidRealAmount6 : _quoteSpot.BidAmount6);
            setColor(lblL2BuyPrice7, lblL2BuyNum7, _quoteSpot.BidPrice7,
            tIsKcbStock ? _quoteSpot.BidRealAmount7 : _quoteSpot.BidAmount7);
            setColor(lblL2BuyPrice8, lblL2BuyNum8, _quoteSpot.BidPrice8,
            tIsKcbStock ? _quoteSpot.BidRealAmount8 : _quoteSpot.BidAmount8);
            setColor(lblL2BuyPrice9, lblL2BuyNum9, _quoteSpot.BidPrice9,
            tIsKcbStock ? _quoteSpot.BidRealAmount9 : _quoteSpot.BidAmount9);
            setColor(lblL2BuyPrice10, lblL2BuyNum10, _quoteSpot.BidPrice10,
            tIsKcbStock ? _quoteSpot.BidRealAmount10 : _quoteSpot.BidAmount10);
        }

        /// <summary>
        /// For a new stock, both buttons show the previous close and are reset to Normal colour.
        /// Both are written only when btn1 is not already Normal, so the pair is expected to stay
        /// in step. Otherwise the buttons show the up and down limits and their colours are left
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setBtnForeColorAndText(bool isNewStock, OButton btn1, OButton btn2)
        {
            if (isNewStock)
            {
                if (btn1.ForeColorStyle != BtnForeColorEnum.Normal)
                {
                    btn1.ForeColorStyle = BtnForeColorEnum.Normal;
                    btn2.ForeColorStyle = BtnForeColorEnum.Normal;
                }

                btn1.Text = getDisplayText(_quoteSpot.PreClosePrice, 0);
                btn2.Text = getDisplayText(_quoteSpot.PreClosePrice, 0);
            }
            else
            {
                // These are sentinel bounds. An up limit of zero, or of 999999.99 or more, shows
                // as blank. A down limit of 0.01 or less, including zero, shows as blank.
                btn1.Text = getDisplayTextUp(_quoteSpot.UplimitedPrice, 999999.99);
                btn2.Text = getDisplayTextDown(_quoteSpot.DownlimitedPrice, 0.01);
            }
        }

        /// <summary>
        /// Turnover is formatted by DataHelper.DisplayPankouNumber after a decimal cast.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetMoneyText(double balance)
        {
            return DataHelper.DisplayPankouNumber((decimal)balance);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetNumText(double num)
        {
            return DataHelper.DisplayPankouNumber((decimal)num);
        }

        /// <summary>
        /// Compares price with _quoteSpot.PreClosePrice, so _quoteSpot must be set before this is
        /// called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private BtnForeColorEnum GetForeColorStyle(double price,bool isWhite)
        {
            return BizControlColorHelper.GetQuoteForeColorStyle(price, 
                _quoteSpot.PreClosePrice, isWhite);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private LblForeColorEnum GetColor(double price,bool isWhite)
        {
            return BizControlColorHelper.GetQuoteColor(price ,_quoteSpot.PreClosePrice, isWhite);
        }

        /// <summary>
        /// Unlike GetForeColorStyle and GetColor, no previous close is passed, so the colour comes
        /// from price alone, which is meant for change values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LblForeColorEnum GetColorZero(double price, bool isWhite)
        {
            return BizControlColorHelper.GetQuoteColorZero(price, isWhite);
        }
        
        /// <summary>
        /// Hands RefreshView to RemoveHandler and disposes _graphics if one exists. The field is
        /// not cleared afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Close()
        {
            this.RemoveHandler(RefreshView);
            if (_graphics != null)
            {
                _graphics.Dispose();
            }
        }


        /// <summary>
        /// Clears the availability slots first, then fills them in list order, up to four entries.
        /// Entries beyond the fourth are not shown but still count toward the height set below. The
        /// money labels are not touched here. showAvails must not be null, because Count is read
        /// directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ShowCanUse(List<AvailableShow> showAvails)
        {
            if (this.InvokeRequired)
            {
                // Returns right after queuing, so the list is read only on the UI thread.
                this.BeginInvoke(new Action<List<AvailableShow>>(ShowCanUse), showAvails);
                return;
            }

            //可用视图
            ResetAvailableInfoExceptMoney();

            // Slot 1 takes entry 0, slot 2 takes entry 1, and so on. A slot with no matching entry
            // keeps the blank text just set by ResetAvailableInfoExceptMoney.
            if (showAvails.Count >= 1)
            {
                this.lblavailablebamount.Text = showAvails[0].CrileText;
                lblavailablebamount.ForeColorStyle = LblForeColorEnum.Black;
                this.lblavailableBNum.Text = showAvails[0].Value;
                lblavailableBNum.ForeColorStyle = LblForeColorEnum.Black;
            }
            if (showAvails.Count >= 2)
            {
                this.lblavailablesamount.Text = showAvails[1].CrileText;
                lblavailablesamount.ForeColorStyle = LblForeColorEnum.Black;
                this.lblavailableSNum.Text = showAvails[1].Value;
                lblavailableSNum.ForeColorStyle = LblForeColorEnum.Black;
            }
            if (showAvails.Count >= 3)
            {
                this.lblAvKey3.Text = showAvails[2].CrileText;
                lblAvKey3.ForeColorStyle = LblForeColorEnum.Black;
                this.lblAvValue3.Text = showAvails[2].Value;
                lblAvValue3.ForeColorStyle = LblForeColorEnum.Black;
            }
            if (showAvails.Count >= 4)
            {
                this.lblAvKey4.Text = showAvails[3].CrileText;
                lblAvKey4.ForeColorStyle = LblForeColorEnum.Black;
                this.lblAvValue4.Text = showAvails[3].Value;
                lblAvValue4.ForeColorStyle = LblForeColorEnum.Black;
            }

            // Height is 18 per entry minus 1. For example, three entries give 53.
            if (ShowCanUserInfoPanel)
            {
                //size bug 重要提醒：tlpnlCanuse始终都是作为容器存在的。Size一旦改变将影响其中的控件。
                //不然就要修改WinFormDesigner.
                tlpnlCanuse.Height = 18 * showAvails.Count - 1;
            }

        }

        /// <summary>
        /// Reinitialises the quotation area through initQuotationPanel, then blanks the money
        /// labels and all four availability slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Reset()
        {
            initQuotationPanel();
            lblavailablemoney.Text = "";
            lblavailablemoneyNum.Text = "";
            ResetAvailableInfoExceptMoney();
        }

        /// <summary>
        /// Clears the four key/value pairs of the availability view. The available-money labels are
        /// left as they are, so RefreshView and ShowCanUse can update them independently.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetAvailableInfoExceptMoney()
        {
            //可用视图
            lblavailablebamount.Text = "";
            lblavailableBNum.Text = "";
            lblavailablesamount.Text = "";
            lblavailableSNum.Text = "";
            lblAvKey3.Text = "";
            lblAvValue3.Text = "";
            lblAvKey4.Text = "";
            lblAvValue4.Text = "";
        }

        /// <summary>
        /// A null format leaves formatstring unchanged. The exact pattern "#############0.00" is
        /// turned into an empty format, and double.ToString with an empty format behaves like "G".
        /// For example, 12.5 then shows as "12.5" instead of "12.50".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setQuotationFormat(string quotationFormat)
        {
            if (quotationFormat == null)
                return;

            if(quotationFormat == "#############0.00")
            {
                formatstring = string.Empty;
            }else
            {
                formatstring = quotationFormat;
            }
        }



        /// <summary>
        /// The arrow follows the sign of PriceChange: a null snapshot or zero change shows
        /// flatImage, a negative change shows downImage, and a positive change shows upImage.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setImage(IQuotationCache data)
        {
            if (data == null || data.PriceChange == 0)
            {
                picBox.Image = flatImage;
            }
            else if (data.PriceChange < 0)
            {
                picBox.Image = downImage;
            }
            else
            {
                picBox.Image = upImage;
            }
        }

        /// <summary>
        /// Returns blank when price equals defaultValue or is zero. Every caller here passes 0, so
        /// in practice only zero prices are blanked.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getDisplayText(Double price, Double defaultValue)
        {
            if (price == defaultValue || price == 0)
                return string.Empty;

            return price.ToString(formatstring);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getDisplayTextUp(Double price, Double defaultValue)
        {
            if (price >= defaultValue || price == 0)
                return string.Empty;

            return price.ToString(formatstring);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getDisplayTextDown(Double price, Double defaultValue)
        {
            if (price <= defaultValue)
                return string.Empty;

            return price.ToString(formatstring);
        }

        /// <summary>
        /// A zero price gives blank text, but its colour is still set, using isWhite true, unlike
        /// the main price labels, which pass false. A zero amount is blank, and any other amount is
        /// written as a plain integer with no grouping or scaling.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setColor(OButton priceControl, Control numControl, double price, long amount)
        {
            if (price == 0)
            {
                priceControl.Text = string.Empty;
            }
            else
            {
                priceControl.Text = price.ToString(formatstring);
            }
            priceControl.ForeColorStyle = GetForeColorStyle(price, true);

            if (amount == 0)
            {
                numControl.Text = string.Empty;
            }
            else
            {
                numControl.Text = amount.ToString();
            }
        }
    }

}

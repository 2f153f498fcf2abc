/*
 * Fills the quote panel's labels and buttons from the current real-time snapshot for the selected
 * stock. RefreshView runs on the UI thread and fetches or reuses the snapshot in _quoteSpot. It
 * skips the redraw unless the snapshot's UpdateTime is newer than the last one drawn, then fills
 * price, order-book, volume, limit and fund-value fields. Under a licence condition it also fills
 * a board-specific table, including valid price ranges that SetPriceStr derives from that same
 * _quoteSpot. So _quoteSpot must be current before SetPriceStr, SetL1Info, SetL2Info or
 * setBtnForeColorAndText run.
 */
namespace BRITEREX.BizControl.Bond
{
    #region 命名空间

    using System;
    using System.Drawing;
    using System.Windows.Forms;

    using BRITEREX.Authority;
    using BRITEREX.BaseControlWF;
    using BRITEREX.Cache;
    using BRITEREX.Common;
    using BRITEREX.EquityCommon;
    using BRITEREX.GlobalContext;
    using BRITEREX.QuotationService;
    using BRITEREX.TaskWF;

    #endregion

    /// <summary>
    /// 通用行情面板/// </summary>
    public partial class CommonQuotationPanel
    {
        /// <summary>
        /// 设置代码相关的信息：涨跌停、有效价格范围、项目状态等
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string SetPriceStr(IStockCache _stockCache, PriceCollocation _priceCollocation)
        {
            // The range bounds are built from the snapshot field _quoteSpot rather than from a
            // parameter, so this must only be called after RefreshView has loaded a valid snapshot
            // for the same stock.
            string priceStr = string.Empty;
            // The reference price is the last price, or the previous close when the last price is
            // 0. The sell and buy reference prices use level-1 ask and bid and fall back through
            // the same chain when a level is 0.
            double strPrelcosePrice = _quoteSpot.LastPrice == 0 ? _quoteSpot.PreClosePrice : _quoteSpot.LastPrice;
            double strSellPrice = _quoteSpot.SalePrice1 == 0 ? (_quoteSpot.LastPrice == 0 ? _quoteSpot.PreClosePrice : _quoteSpot.LastPrice) : _quoteSpot.SalePrice1;
            double strBuyPrice = _quoteSpot.BidPrice1 == 0 ? (_quoteSpot.LastPrice == 0 ? _quoteSpot.PreClosePrice : _quoteSpot.LastPrice) : _quoteSpot.BidPrice1;
            double strDownlimitedPrice = _quoteSpot.DownlimitedPrice;
            double strUplimitedPrice = _quoteSpot.UplimitedPrice;
            // Any direction or restriction type not matched below leaves priceStr empty, so the
            // label shows nothing rather than a stale range.
            switch (_priceCollocation)
            {
                case PriceCollocation.最近价:
                    // Restriction type '1' treats ValidRangePlmt as a ratio. For example, a
                    // reference price of 10.00 with ratio 0.02 gives "9.80~10.20".
                    if (_stockCache.ValidRangeRestrictedType == '1')
                    {
                        priceStr = string.Format("{0}~{1}", (strPrelcosePrice * (1D - _stockCache.ValidRangePlmt)).ToString("F2"), (strPrelcosePrice * (1D + _stockCache.ValidRangePlmt)).ToString("F2"));
                    } else if (_stockCache.ValidRangeRestrictedType == '2')
                    {
                        // Restriction type '2' treats ValidRangeUpdownPrice as an absolute offset.
                        // For example, 10.00 with offset 0.5 gives "9.50~10.50".
                        priceStr = string.Format("{0}~{1}", (strPrelcosePrice - _stockCache.ValidRangeUpdownPrice).ToString("F2"), (strPrelcosePrice + _stockCache.ValidRangeUpdownPrice).ToString("F2"));
                    }
                    break;
                // For the buy side only the upper bound is derived, from the ask-based price. The
                // lower bound is the down-limit price as given.
                case PriceCollocation.买方向:
                    if (_stockCache.ValidRangeRestrictedType == '1')
                    {
                        // Example: down limit 9.00, ask 10.00 and ratio 0.02 give "9.00~10.20".
                        priceStr = string.Format("{0}~{1}", strDownlimitedPrice.ToString("F2"), (strSellPrice * (1D + _stockCache.ValidRangePlmt)).ToString("F2"));
                    } else if (_stockCache.ValidRangeRestrictedType == '2')
                    {
                        priceStr = string.Format("{0}~{1}", strDownlimitedPrice.ToString("F2"), (strSellPrice + _stockCache.ValidRangeUpdownPrice).ToString("F2"));
                    }
                    break;
                // For the sell side the lower bound is derived from the bid-based price and the
                // upper bound is the up-limit price.
                case PriceCollocation.卖方向:
                    if (_stockCache.ValidRangeRestrictedType == '1')
                    {
                        // Example: bid 10.00, ratio 0.02 and up limit 11.00 give "9.80~11.00".
                        priceStr = string.Format("{0}~{1}", (strBuyPrice * (1D - _stockCache.ValidRangePlmt)).ToString("F2"), strUplimitedPrice.ToString("F2"));
                    } else if (_stockCache.ValidRangeRestrictedType == '2')
                    {
                        priceStr = string.Format("{0}~{1}", (strBuyPrice - _stockCache.ValidRangeUpdownPrice).ToString("F2"), strUplimitedPrice.ToString("F2"));
                    }
                    break;
            }
            // Both bounds are formatted with "F2", so the text always shows two decimals whatever
            // the instrument's own precision.
            return priceStr;
        }
        /// <summary>
        /// 设置滚动条显示
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetAutoScroll()
        {
            // Scrolling is enabled exactly while the board-information table is visible, so this
            // has to run after that table's Visible flag has been set.
            pnl_Scrollbar.AutoScroll = oTableLayoutPanel1.Visible; 
        }
        /// <summary>
        /// 设置投票权与累计分配标识
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetProfitAndExistDiffInVote(string stockCode, int marketNo)
        {
            // The same stock entry is looked up twice, once for each flag. The final argument true
            // is passed the same way both times.
            char NoProfitFlag = GContext.Get<IClientCacheReader>().StockQuery.GetPK(marketNo, stockCode, true).NoProfitFlag;
            char votingRightDiffFlag = GContext.Get<IClientCacheReader>().StockQuery.GetPK(marketNo, stockCode, true).VotingRightDiffFlag;
	
            // Here '1' is shown as "no accumulated undistributed profit", matching the mapping
            // used in RefreshView.
            if (NoProfitFlag == '1')
            {
                this.lbl1.Text = "无累计未分配利润";
            } else
            {
                this.lbl1.Text = "有累计未分配利润";
            }

            // Only the flag value '1' gives the "no voting-right difference" text. Any other
            // character, including an unset one, shows that a difference exists.
            if (votingRightDiffFlag == '1')
            {
                this.lbl2.Text = "不存在投票权差异";
            } else
            {
                this.lbl2.Text = "存在投票权差异";
            }
        }

        /// <summary>
        /// 根据市场代码设置市场信息
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetMarketInfoByCDR(int CdrMarketNo)
        {
            // The first label becomes a caption and the second shows the SubDicName of the
            // dictionary entry found under key 610400 with the market number as its text key.
            this.lbl1.Text = "市场：";
            this.lbl2.Text = GContext.Get<IClientCacheReader>().Dictionary.GetPK(610400, CdrMarketNo.ToString(), false).SubDicName;
        }

        /// <summary>
        /// 是否自选股
        /// </summary>
        /// <param name="ReportCode"></param>
        /// <param name="MarketNo"></param>
        /// <param name="isSelfStock"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void isSelfStock(string ReportCode, int MarketNo, bool isSelfStock)
        {
            // This overload only changes the button when the notification is for the stock and
            // market currently shown, so updates for other codes are ignored.
            if (ReportCode == this._stockCode && MarketNo == this._marketNo)
            {
                if (isSelfStock)
                {
                    btnCollect.ButtonStyle = OButtonStyle.自选股;
                }
                else
                {
                    btnCollect.ButtonStyle = OButtonStyle.自选股_未选定;
                }
            }
        }


        /// <summary>
        /// 是否自选股
        /// </summary>
        /// <param name="isSelfStock"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void isSelfStock(bool isSelfStock)
        {
            // Unlike the overload above, this one does not compare codes. It acts whenever any
            // stock code has been set, including an empty string, and does nothing while
            // _stockCode is null.
            if (_stockCode != null)
            {
                if (isSelfStock)
                {
                    btnCollect.ButtonStyle = OButtonStyle.自选股;
                }
                else
                {
                    btnCollect.ButtonStyle = OButtonStyle.自选股_未选定;
                }
            }
        }

        /// <summary>
        /// 设置股票名称，如果名称过长采用正常字体显示，否则采用大字号
        /// </summary>
        /// <param name="stockName">股票名称</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetStockNameControl(string stockName)
        {
            // Without a Graphics object the measured size stays empty with width 0, so the name
            // always takes the big-font branch below.
            SizeF s = Size.Empty;
            if (_graphics != null)
            {
                s = _graphics.MeasureString(stockName, _bigStockNameFont);
            }

            // Width is measured in the big font. Up to 120 the name is shown in the big font, with
            // no tooltip.
            if (s.Width <= 120F)
            {
                this.lblStockName.Font = this._bigStockNameFont;
                this.lblStockName.Text = stockName;
                this._toolTipStockName = string.Empty;
                return;
            }

            // Between 120 and 125 the name is shown in full in the small font. For example, a
            // measured width of 122 keeps the whole name with no tooltip.
            if (s.Width < 125F)
            {
                this.lblStockName.Font = this._smallStockNameFont;
                this.lblStockName.Text = stockName;
                this._toolTipStockName = string.Empty;
                return;
            }

            // From 125 upward the small font is used. Names of 11 or more characters are cut to
            // their first 10 characters plus "...", and the full name is kept for the tooltip. For
            // example, a 12-character name shows 10 characters and "...".
            this.lblStockName.Font = this._smallStockNameFont;
            this.lblStockName.Text = stockName.Length < 11 ? stockName : stockName.Substring(0, 10) + "...";
            this._toolTipStockName = stockName.Length < 11 ? string.Empty : stockName;
        }


        /// <summary>
        /// 获取指定股票答应显示的代码
        /// </summary>
        /// <param name="stockTypeId"></param>
        /// <param name="marketNo"></param>
        /// <param name="stockCode"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string getReportCode2(int stockTypeId, int marketNo, string stockCode)
        {
            // Only the listed stock type ids are resolved through the ETF base-information cache.
            // Every other type displays the stock code unchanged.
            switch (stockTypeId)
            {

                case 55:
                case 57:
                case 58:
                case 82:
                case 83:
                case 84:
                    {
                        // The lookup matches on both market and stock code. Whichever entry Find
                        // returns supplies the report code.
                        IEtfBaseInfoCache etfStockCache = GContext.Get<IClientCacheReader>().EtfBaseInfo.Find(s => s.MarketNo == marketNo && s.StockCode == stockCode);
                        // A missing entry or one that reports IsNull falls back to the plain stock
                        // code, so the caller always gets a non-null string when stockCode is
                        // non-null.
                        if (etfStockCache == null || etfStockCache.IsNull())
                        {
                            return stockCode;
                        }
                        return etfStockCache.ReportCode;
                    }
                default:
                    {
                        return stockCode;
                    }
            }
        }

        /// <summary>
        /// 刷新界面显示
        /// </summary>                    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [AutoRunGroup(AutoRunGroup.追踪1)]
        public void RefreshView()
        {
            // Calls from worker threads are re-posted to the control's UI thread and return at
            // once, so the rest of the method always runs on the UI thread. The posted call is
            // asynchronous, so callers do not wait for the redraw.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(RefreshView));
                return;
            }

            // The available-money text is refreshed first and independently of the stock, so it
            // still updates when no stock is selected. Any exception while converting or
            // formatting it is swallowed here.
            if (this._assetInfo != null)
            {
                try
                {
                    this.lblavailablemoney.Text = _moneyPanelName;
                    this.lblavailablemoneyNum.Text = NumberHelper.DisplayMoney(Convert.ToDecimal(this._assetInfo.AvailableMoney), MoneyShowStyle.MillionWithDot, 2, RoundMode.Round);
                }
                catch
                {
                }
            }

            // With no stock code or a market number of 0 the panel is reset through initView and
            // nothing else is refreshed.
            if (String.IsNullOrWhiteSpace(_stockCode) || _marketNo == 0)
            {
                this.initView();
                return;
            }

            // The cached snapshot is reused only when its report code and market match the
            // selection. Otherwise a new one is requested, using the report code that
            // getReportCode2 resolves from the stock type.
            if (_quoteSpot == null || (_quoteSpot.ReportCode != _stockCode || _quoteSpot.MarketNo != _marketNo))
            {
                int stockTypeId = GContext.Get<IClientCacheReader>().Stock.GetPK(this._stockCode, _marketNo,false).StockType;
                string reportcode = getReportCode2(stockTypeId, _marketNo, _stockCode);
                // The snapshot is requested through the quotation service with the fixed push
                // source shown here. The result is assumed non-null, because its Valid flag is
                // read right after.
                _quoteSpot = GContext.Get<IQuotationService>().GetSnapShot(reportcode, _marketNo, false, ProxyQuotationType.宏汇推送, true);
            }
            else
            {
                // A reused snapshot only has its access time refreshed. Its price fields are read
                // as they currently stand.
                _quoteSpot.RefreshAccessTime();
            }

            // An invalid snapshot clears the panel the same way as having no stock selected.
            if (!_quoteSpot.Valid)
            {
                this.initView();
                return;
            }

            // If the snapshot is not newer than the last one drawn, the method returns here, which
            // also skips the board-information section below. Equal times count as not newer.
            if (_quoteSpot.UpdateTime.CompareTo(_lastServiceUpdateTime) <= 0)
            {
                return;
            }
            try
            {
                // Layout is suspended while many labels change and is resumed in the finally
                // block, so an exception part way through still leaves layout enabled. It then
                // propagates to the caller.
                this.pnlStock.SuspendLayout();
                this.lblStockCode.Text = _quoteSpot.ReportCode;
                int stocktype = GContext.Get<IClientCacheReader>().Stock.GetPK(this._stockCode, _marketNo,false).StockType;
                char assettype = GContext.Get<IClientCacheReader>().StockTypeDefine.GetPK(stocktype, false).AssetType;
                // The leverage label is considered only for asset type '4'. Every other asset type
                // hides it.
                if (assettype == '4')
                {
                    // A previous close of 0 hides the label, which also avoids dividing by zero in
                    // the ratios below.
                    if (_quoteSpot.PreClosePrice == 0)
                    {
                        this.lblPriceRatio.Visible = false;
                    }
                    else
                    {
                        // The ratios measure how far the limits sit from the previous close. For
                        // example, previous close 10 with up limit 12 gives 0.2, and with up limit
                        // 11 gives 0.1.
                        double upRangRatio = _quoteSpot.UplimitedPrice / _quoteSpot.PreClosePrice - 1;
                        double downRangRatio = 1 - _quoteSpot.DownlimitedPrice / _quoteSpot.PreClosePrice;
                        // The label is shown when either side reaches 0.15. With previous close
                        // 10, an up limit of 12 shows it and limits of 11 and 9 hide it.
                        if (upRangRatio >= 0.15 || downRangRatio >= 0.15)
                        {
                            this.lblPriceRatio.Visible = true;
                            this.lblPriceRatio.Text = "杠杆比率：";
                        }
                        else
                        {
                            this.lblPriceRatio.Visible = false;
                        }
                    }
                }
                else
                {
                    this.lblPriceRatio.Visible = false;
                }
                this.lblStockPrice.Text = this.getDisplayText(_quoteSpot.LastPrice);
                this.lblStockPrice.ForeColorStyle = GetForeColorStyle(_quoteSpot.LastPrice);
                this.lblTime.Text = _quoteSpot.ServiceTime.ToString("HH:mm:ss");
                // The absolute change uses formatstring, while the percentage always uses two
                // decimals.
                string chgAbsFlag = _quoteSpot.PriceChange.ToString(formatstring);
                string chgRatFlag = string.Empty;
                // When PriceChangeRatio equals double.MinValue the percentage part is left out and
                // only the absolute change is shown.
                if (_quoteSpot.PriceChangeRatio > double.MinValue)
                {
                    chgRatFlag = " " + _quoteSpot.PriceChangeRatio.ToString("0.00") + "%";
                }
                this.lblChgPct.Text = chgAbsFlag + chgRatFlag;
                this.lblChgPct.ForeColorStyle = GetColorZero(_quoteSpot.PriceChange);
                this.lblChgPct.ForeColorStyle = GetColorZero(_quoteSpot.PriceChangeRatio);

                // setImage receives the whole snapshot.
                setImage(_quoteSpot);

                // IsLevel2 picks which order-book label set is filled: ten levels per side or
                // five.
                if (this.IsLevel2)
                {
                    this.SetL2Info();
                }
                else
                {
                    this.SetL1Info();
                }

                this.lblPreClosePrice.Text = this.getDisplayText(_quoteSpot.PreClosePrice);
                this.lblOpenPrice.Text = this.getDisplayText(_quoteSpot.OpenPrice);
                this.lblOpenPrice.ForeColorStyle = GetForeColorStyle(_quoteSpot.OpenPrice);
                this.lblHighPrice.Text = this.getDisplayText(_quoteSpot.MaxPrice);
                this.lblHighPrice.ForeColorStyle = GetForeColorStyle(_quoteSpot.MaxPrice);
                this.lblLowPrice.Text = this.getDisplayText(_quoteSpot.MinPrice);
                this.lblLowPrice.ForeColorStyle = GetForeColorStyle(_quoteSpot.MinPrice);

                // The "-L" test reads the name label's current text, so the label must already
                // hold the name for the limit buttons to switch to the previous-close display.
                var isNewStockAndNidx = this.lblStockName.Text.EndsWith("-L");
                // IsSimple picks which pair of limit buttons receives the up-limit and down-limit
                // prices.
                if (this.IsSimple)
                {
                    setBtnForeColorAndText(isNewStockAndNidx, this.lblTopPrice, this.lblBottomPrice);
                }
                else
                {
                    setBtnForeColorAndText(isNewStockAndNidx, this.lblUplimitedPrice, this.lblDownlimitedPrice);
                }

                // Day-average and close prices are only written when ShowBigDealsInfo is set.
                // Otherwise those labels keep their previous text.
                if (this.ShowBigDealsInfo)
                {
                    this.lblDayAveragePrice.Text = this.getDisplayText(_quoteSpot.DealAvgPrice);
                    this.lblClosePrice.Text = this.getDisplayText(_quoteSpot.ClosePriceEx);

                    this.lblDayAveragePrice.ForeColorStyle = GetForeColorStyle(_quoteSpot.DealAvgPrice);
                    this.lblClosePrice.ForeColorStyle = GetForeColorStyle(_quoteSpot.ClosePriceEx);
                }

                // Turnover and volume go through GetMoneyText and GetNumText, whose
                // double-to-decimal cast throws for NaN, infinite or out-of-range values.
                this.lblTurnover.Text = GetMoneyText(_quoteSpot.DealBalance);


                this.lblVolNum.Text = GetNumText(_quoteSpot.DealAmount);

                this.lblWavgPrice.Text = this.getDisplayText(_quoteSpot.DealAvgPrice);
                this.lblWavgPrice.ForeColorStyle = GetColor(_quoteSpot.DealAvgPrice);

                this.lblLastVolNum.Text = GetNumText(_quoteSpot.LastVolume);

                // For funds the net-value panel is shown, and a net value of 0 is displayed as an
                // empty string rather than "0".
                if (_quoteSpot.IsFund)
                {
                    this.InnerShowNetValuePanel = true;
                    this.lblNetValueValue.Text = _quoteSpot.DebtFundNetValue == 0 ? "" : _quoteSpot.DebtFundNetValue.ToString();
                }
                else
                {
                    this.InnerShowNetValuePanel = false;
                }

                // The drawn time is recorded only after every label has been set, so a refresh
                // that throws earlier is retried on the next call even with the same snapshot.
                _lastServiceUpdateTime = _quoteSpot.UpdateTime;
            }
            finally
            {
                this.pnlStock.ResumeLayout();
            }

            #region 科创板板块相关信息查询

            // The board-specific table is handled only when the named licence is not in the
            // available state. Otherwise the table is left exactly as it was.
            if (GContext.Get<IAuthorityManage>().GetLICState(LicNo.LIC_6319_深交所创业板改造).State != LICState.可用)
            {
                // The stock entry is read again here and used without a null check for its board
                // and price-range fields.
                IStockCache _stockInfo = GContext.Get<IClientCacheReader>().Stock.GetPK(_stockCode, _marketNo, false);
                try
                {
                    this.oTableLayoutPanel1.SuspendLayout();
                    // For board type '3' the table is filled only for stock types 1 and 27. Other
                    // stock types on that board leave the table's visibility and contents
                    // unchanged, while every other board hides it.
                    if (_stockInfo.BoardType == '3')
                    {
                        int stocktype = _stockInfo.StockType;
                        if (stocktype == 1 || stocktype == 27)
                        {
                            this.lbl_VotingrightsStatus.Text = _stockInfo.VotingRightDiffFlag == '1' ? "不存在投票权差异" : "存在投票权差异";
                            this.lbl_VieStatus.Text = _stockInfo.VieFlag == '1' ? "回报特别规定" : "不适用回报特别规定";
                            // NoProfitFlag '1' is shown here as "no accumulated undistributed
                            // profit", the same as SetProfitAndExistDiffInVote.
                            this.lbl_ProfitStatus.Text = _stockInfo.NoProfitFlag == '1' ? "无累计未分配利润" : "有累计未分配利润";
                            this.lbl_RegistrationStatus.Text = _stockInfo.RegistSystemFlag == '1' ? "已纳入注册制改革试点范围" : "未纳入注册制改革试点范围";
                            // ValidBasePriceType chooses the layout. '1' shows one range around
                            // the reference price in a 58-pixel table, '2' shows separate buy and
                            // sell ranges in a 76-pixel table, and any other value hides both
                            // range rows in a 40-pixel table.
                            if (_stockInfo.ValidBasePriceType == '1')
                            {
                                this.lbl_Str1.Text = "有效价格范围：";
                                this.lbl_Value1.Text = SetPriceStr(_stockInfo, PriceCollocation.最近价);
                                this.lbl_Str1.Visible = true;
                                this.lbl_Value1.Visible = true;
                                this.lbl_Str2.Visible = false;
                                this.lbl_Value2.Visible = false;
                                this.oTableLayoutPanel1.Height = 58;
                            }
                            else if (_stockInfo.ValidBasePriceType == '2')
                            {
                                // The buy range uses the ask side and the sell range uses the bid
                                // side, as described in SetPriceStr.
                                this.lbl_Str1.Text = "买入有效价格范围：";
                                this.lbl_Value1.Text = SetPriceStr(_stockInfo, PriceCollocation.买方向);
                                this.lbl_Str2.Text = "卖出有效价格范围：";
                                this.lbl_Value2.Text = SetPriceStr(_stockInfo, PriceCollocation.卖方向);
                                this.lbl_Str1.Visible = true;
                                this.lbl_Value1.Visible = true;
                                this.lbl_Str2.Visible = true;
                                this.lbl_Value2.Visible = true;
                                this.oTableLayoutPanel1.Height = 76;
                            }
                            else
                            {
                                // The status labels above stay visible in this case; only the
                                // range rows are hidden.
                                this.lbl_Str1.Visible = false;
                                this.lbl_Value1.Visible = false;
                                this.lbl_Str2.Visible = false;
                                this.lbl_Value2.Visible = false;
                                this.oTableLayoutPanel1.Height = 40;
                            }
                            // The table is made visible for all three range layouts once the
                            // status texts are set.
                            this.oTableLayoutPanel1.Visible = true;
                        }
                    }
                    else
                    {
                        // Any other board type hides the whole table. SetAutoScroll, when called,
                        // then turns scrolling off to match.
                        this.oTableLayoutPanel1.Visible = false;
                    }
                }
                finally
                {
                    // Resuming in finally keeps the table's layout active even if a cache lookup
                    // above throws.
                    this.oTableLayoutPanel1.ResumeLayout();
                }
            }

            #endregion
        }

        #region 刷新界面显示 2

        /// <summary>
        /// 刷新L1界面信息
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetL1Info()
        {
            // isKcbStock selects which quantity fields are displayed: the Real amount fields when
            // it returns true, the plain amount fields otherwise. Prices are the same either way.
            bool _isKcb = EquityCommon.CommFunc.isKcbStock(_stockCode, _marketNo);
            // Five ask levels fill the sell rows. Level 1 is the best ask and sits in the first
            // label pair.
            setColor(this.lblSellPrice1, this.lblSellNum1, _quoteSpot.SalePrice1, _isKcb ? _quoteSpot.SaleRealAmount1 : _quoteSpot.SaleAmount1);
            setColor(this.lblSellPrice2, this.lblSellNum2, _quoteSpot.SalePrice2, _isKcb ? _quoteSpot.SaleRealAmount2 : _quoteSpot.SaleAmount2);
            setColor(this.lblSellPrice3, this.lblSellNum3, _quoteSpot.SalePrice3, _isKcb ? _quoteSpot.SaleRealAmount3 : _quoteSpot.SaleAmount3);
            setColor(this.lblSellPrice4, this.lblSellNum4, _quoteSpot.SalePrice4, _isKcb ? _quoteSpot.SaleRealAmount4 : _quoteSpot.SaleAmount4);
            setColor(this.lblSellPrice5, this.lblSellNum5, _quoteSpot.SalePrice5, _isKcb ? _quoteSpot.SaleRealAmount5 : _quoteSpot.SaleAmount5);

            // Five bid levels fill the buy rows in the same order, level 1 first.
            setColor(this.lblBuyPrice1, this.lblBuyNum1, _quoteSpot.BidPrice1, _isKcb ? _quoteSpot.BidRealAmount1 : _quoteSpot.BidAmount1);
            setColor(this.lblBuyPrice2, this.lblBuyNum2, _quoteSpot.BidPrice2, _isKcb ? _quoteSpot.BidRealAmount2 : _quoteSpot.BidAmount2);
            setColor(this.lblBuyPrice3, this.lblBuyNum3, _quoteSpot.BidPrice3, _isKcb ? _quoteSpot.BidRealAmount3 : _quoteSpot.BidAmount3);
            setColor(this.lblBuyPrice4, this.lblBuyNum4, _quoteSpot.BidPrice4, _isKcb ? _quoteSpot.BidRealAmount4 : _quoteSpot.BidAmount4);
            setColor(this.lblBuyPrice5, this.lblBuyNum5, _quoteSpot.BidPrice5, _isKcb ? _quoteSpot.BidRealAmount5 : _quoteSpot.BidAmount5);
        }

        /// <summary>
        /// 刷新L2界面信息
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetL2Info()
        {
            // This uses the same quantity-field choice as SetL1Info but fills the level-2 label
            // set.
            bool _isKcb = EquityCommon.CommFunc.isKcbStock(_stockCode, _marketNo);
            // Ten ask levels are written, from level 1 to level 10.
            setColor(this.lblL2SellPrice1, this.lblL2SellNum1, _quoteSpot.SalePrice1, _isKcb ? _quoteSpot.SaleRealAmount1 : _quoteSpot.SaleAmount1);
            setColor(this.lblL2SellPrice2, this.lblL2SellNum2, _quoteSpot.SalePrice2, _isKcb ? _quoteSpot.SaleRealAmount2 : _quoteSpot.SaleAmount2);
            setColor(this.lblL2SellPrice3, this.lblL2SellNum3, _quoteSpot.SalePrice3, _isKcb ? _quoteSpot.SaleRealAmount3 : _quoteSpot.SaleAmount3);
            setColor(this.lblL2SellPrice4, this.lblL2SellNum4, _quoteSpot.SalePrice4, _isKcb ? _quoteSpot.SaleRealAmount4 : _quoteSpot.SaleAmount4);
            setColor(this.lblL2SellPrice5, this.lblL2SellNum5, _quoteSpot.SalePrice5, _isKcb ? _quoteSpot.SaleRealAmount5 : _quoteSpot.SaleAmount5);
            setColor(this.lblL2SellPrice6, this.lblL2SellNum6, _quoteSpot.SalePrice6, _isKcb ? _quoteSpot.SaleRealAmount6 : _quoteSpot.SaleAmount6);
            setColor(this.lblL2SellPrice7, this.lblL2SellNum7, _quoteSpot.SalePrice7, _isKcb ? _quoteSpot.SaleRealAmount7 : _quoteSpot.SaleAmount7);
            setColor(this.lblL2SellPrice8, this.lblL2SellNum8, _quoteSpot.SalePrice8, _isKcb ? _quoteSpot.SaleRealAmount8 : _quoteSpot.SaleAmount8);
            setColor(this.lblL2SellPrice9, this.lblL2SellNum9, _quoteSpot.SalePrice9, _isKcb ? _quoteSpot.SaleRealAmount9 : _quoteSpot.SaleAmount9);
            setColor(this.lblL2SellPrice10, this.lblL2SellNum10, _quoteSpot.SalePrice10, _isKcb ? _quoteSpot.SaleRealAmount10 : _quoteSpot.SaleAmount10);

            // Ten bid levels are written, from level 1 to level 10.
            setColor(this.lblL2BuyPrice1, this.lblL2BuyNum1, _quoteSpot.BidPrice1, _isKcb ? _quoteSpot.BidRealAmount1 : _quoteSpot.BidAmount1);
            setColor(this.lblL2BuyPrice2, this.lblL2BuyNum2, _quoteSpot.BidPrice2, _isKcb ? _quoteSpot.BidRealAmount2 : _quoteSpot.BidAmount2);
            setColor(this.lblL2BuyPrice3, this.lblL2BuyNum3, _quoteSpot.BidPrice3, _isKcb ? _quoteSpot.BidRealAmount3 : _quoteSpot.BidAmount3);
            setColor(this.lblL2BuyPrice4, this.lblL2BuyNum4, _quoteSpot.BidPrice4, _isKcb ? _quoteSpot.BidRealAmount4 : _quoteSpot.BidAmount4);
            setColor(this.lblL2BuyPrice5, this.lblL2BuyNum5, _quoteSpot.BidPrice5, _isKcb ? _quoteSpot.BidRealAmount5 : _quoteSpot.BidAmount5);
            setColor(this.lblL2BuyPrice6, this.lblL2BuyNum6, _quoteSpot.BidPrice6, _isKcb ? _quoteSpot.BidRealAmount6 : _quoteSpot.BidAmount6);
            setColor(this.lblL2BuyPrice7, this.lblL2BuyNum7, _quoteSpot.BidPrice7, _isKcb ? _quoteSpot.BidRealAmount7 : _quoteSpot.BidAmount7);
            setColor(this.lblL2BuyPrice8, this.lblL2BuyNum8, _quoteSpot.BidPrice8, _isKcb ? _quoteSpot.BidRealAmount8 : _quoteSpot.BidAmount8);
            setColor(this.lblL2BuyPrice9, this.lblL2BuyNum9, _quoteSpot.BidPrice9, _isKcb ? _quoteSpot.BidRealAmount9 : _quoteSpot.BidAmount9);
            setColor(this.lblL2BuyPrice10, this.lblL2BuyNum10, _quoteSpot.BidPrice10, _isKcb ? _quoteSpot.BidRealAmount10 : _quoteSpot.BidAmount10);
        }

        /// <summary>
        /// 获取金额的显示文本
        /// </summary>
        /// <param name="balance"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetMoneyText(double balance)
        {
            // The explicit double-to-decimal cast throws OverflowException for NaN, infinity or
            // magnitudes beyond decimal's range, before DisplayPankouNumber is reached.
            return DataHelper.DisplayPankouNumber((decimal)balance);
        }

        /// <summary>
        /// 获取数值的显示文本
        /// </summary>
        /// <param name="num"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetNumText(double num)
        {
            // Same conversion and formatting as GetMoneyText. The two differ only in which fields
            // RefreshView passes to them.
            return DataHelper.DisplayPankouNumber((decimal)num);
        }
        /// <summary>
        /// 设置定制面板按钮的前景色和文本值
        /// </summary>
        /// <param name="isNewStock"></param>
        /// <param name="btn1"></param>
        /// <param name="btn2"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setBtnForeColorAndText(bool isNewStock, OButton btn1, OButton btn2)
        {
            // For names ending in "-L", both buttons show the previous close instead of the
            // limits, in the Balance colour.
            if (isNewStock)
            {
                // The colour is only reassigned when the first button is not already Balance, and
                // the second button is changed together with it. The check reads only the first
                // button.
                if (btn1.ForeColorStyle != BtnForeColorEnum.Balance)
                {
                    btn1.ForeColorStyle = BtnForeColorEnum.Balance;
                    btn2.ForeColorStyle = BtnForeColorEnum.Balance;
                }
                btn1.Text = this.getDisplayText(_quoteSpot.PreClosePrice);
                btn2.Text = this.getDisplayText(_quoteSpot.PreClosePrice);
            }
            else
            {
                // Otherwise the buttons show the up and down limits through their
                // direction-specific formatters. The foreground colour is left as it was,
                // including a Balance colour set by an earlier "-L" stock.
                btn1.Text = this.getDisplayTextUp(_quoteSpot.UplimitedPrice);
                btn2.Text = this.getDisplayTextDown(_quoteSpot.DownlimitedPrice);
            }
        }

        #endregion
    }
}

/*
 * Loads and initialises the bond instruction order panel, and fills it in when a holding row is
 * double-clicked. AutoSetOrderPanelForInsTrade records the row's remaining quantity and balance,
 * then selects stock, fund and asset, and calls AutoSetDirectParamForInsTrade to set direction and
 * price. It then fills either the quantity or the amount and moves focus. Last, it locks the price
 * and amount controls according to spotEntrustEntity. The reset methods clear the same fields in
 * pairs: each visible control together with its matching OrderInput field. _autoSetPrice,
 * _quotation and isPositionDoubleClick are shared state across these steps.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.Cache.EquityCache;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.Service;
using BRITEREX.Service.DE;
using BRITEREX.TaskWF;
using HSUCF.Controls;
using TradeType = BRITEREX.Service.EQ.TradeType;

namespace BRITEREX.BizControl.Bond
{
    using System.Runtime.CompilerServices;
    using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;

    public partial class CommonOrderPanel : BRITEREX.BaseControlWF.OUserControl, IFixedInsOrderView
    {
        #region "#0 界面加载"
        /// <summary>
        /// Fixes the panel width and reloads the fund list. It then selects the first fund while
        /// _isFirstLoadFund still holds its earlier value, and clears the flag only after that.
        /// Finally it switches to manual entrust and restores the last input record.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetValue()
        {
            this.Width = CNS_NORMAL_WIDTH;
            this.cmbFund.RefreshData();
            cmbFund.ItemIndex = 0;
            // 第一次加载，避免访问未初始化UI元素
            _isFirstLoadFund = false;
            // 设置委托方式为手工输入
            this.rbEntrust.Checked = true;
            //初始化上次输入记录
            this.InitLastRecord();
            
        }

        #region API

        #region
        /// <summary>
        /// 双击持仓界面刷新界面
        /// </summary>
        /// <param name="ClearStrategy">
        /// 是否需要清除拆单界面内容
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetOrderViewForInsTrade(bool ClearStrategy = true)
        {
            // Clears everything taken from a previous double-click. Strategy parameters are reset
            // only when strategy mode is checked and ClearStrategy is true. Calling with false
            // keeps the user's split-order settings and clears only price, quantity, amount and
            // stock.
            this.rbStrategy.Enabled = true;
            // The pending up/down price query is stopped before _quotation is set to null below,
            // so no query for the old stock keeps running.
            if (_asynManager.IsRunning(GetUpDownPrice))
            {
                _asynManager.StopInvoke(GetUpDownPrice);
            }
            // Zero in these two fields means no auto-filled price or direction.
            // AutoSetDirectParamForInsTrade later treats a zero _autoSetPrice as having no
            // fallback price.
            this._autoSetPrice = 0;
            this._autoDirection = 0;
            _quotation = null;
            // Each control and its OrderInput field are cleared as a pair; clearing only one would
            // leave the screen and the order data out of step.
            cmbDirect.Clear();
            this.OrderInput.EntrusDirect = "";
            // PriceType returns to _defaultPriceType rather than to an empty value.
            this.OrderInput.PriceType = this._defaultPriceType;
            cmbStock.ClearStockCode();
            this.OrderInput.StockCode = "";
            this.nudDirectPrice.Value = 0;
            this.OrderInput.EntrustPrice = 0;
            this.OrderInput.ProtectEntrustPrice = 0;
            this.nudNum.Value = 0;
            this.OrderInput.EntrustNum = 0;
            this.neAmount.Value = 0;
            this.OrderInput.EntrustAmount = 0;
            // The remaining quantity and balance from the last holding row are dropped, so a later
            // fill cannot reuse stale limits.
            this._insRemainNum = 0;
            this._insRemainBalance = 0;
            this._strategyRemainNum = 0;

            // Clears the available-quantity display as well, so it matches the empty stock field.
            ClearAvailableInfo();
            if (this.rbStrategy.Checked)
            {
                if (ClearStrategy)
                {
                    this.cmbNumMode.ItemIndex = 0;
                    this.neEachNum.Value = 0;
                    this.cmbH5Mode.ItemIndex = 0;
                    this.neNumPercent.Value = 0;
                    this.cmbOffsetMode.ItemIndex = 0;
                    this.neOffsetNum.Value = 0;
                    this.cmbPriceMode.ItemIndex = 0;
                    this.neEachPrice.Value = 0;
                    this.cmbH5Price.ItemIndex = 0;
                    this.cmbPriceTypeParam.ItemIndex = 0;
                    this.nePriceRatio.Value = 0;
                    this.cmbLimitPriceDefine.ItemIndex = 0;
                    this.neLimitPrice.Value = 0;
                    this.chkAutoCancel.Checked = true;
                    // Default strategy cancel settings: auto cancel on, with a cancel time of 30.
                    this.nudCancelTime.Value = 30;
                    this.chkCancelSet.Checked = true;
                    #region 初始化时间

                    // SysTime is padded to six digits, for example 93005 becomes 093005, and then
                    // passed through getHMS. The result must be text that DateTime.Parse accepts.
                    // ToLongTimeString follows the current culture; with an H:mm:ss pattern,
                    // 9:30:05 becomes 93005 once the colons are removed, and 093005 after padding.
                    // The start time is therefore now, and the end time is fixed.
                    string endTime = getHMS(BRITEREX.GlobalContext.GContext.Get<IAppSession>().BizDate.SysTime.ToString().PadLeft(6, '0'), 6);
                    string time = DateTime.Parse(endTime).ToLongTimeString();
                    time = time.Replace(":", "").PadLeft(6, '0');

                    this.dtpStartTime.Value = time;
                    this.dtpEndTime.Value = "140000";
                    #endregion
                    // Default scan tick of 5 and minimum entrust balance of 20000 for strategy
                    // orders.
                    this.neScanTick.Value = 5;
                    this.txtMinEntrustBalance.Value = 20000;
                }
            }
        }

        /// <summary>
        /// 清理信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ClearAvailableInfo()
        {
            // The shared showAvailsEmpty instance is emptied before each use and handed to
            // ChangeAvailableInfo, so the available figures show as blank.
            showAvailsEmpty.Clear();
            ChangeAvailableInfo(showAvailsEmpty);
        }

        #endregion

        /// <summary>
        /// 根据债券持仓双击自动输入订单信息
        /// </summary>
        /// <param name="fundid"></param>
        /// <param name="assetid"></param>
        /// <param name="reportCode"></param>
        /// <param name="marketNo"></param>
        /// <param name="insPrice">行情价格</param>
        /// <param name="direct"></param>
        /// <param name="insNo"></param>
        /// <param name="insStockId"></param>
        /// <param name="insRemainNum">可回购剩余数量</param>
        /// <param name="strategyRemainNum">可回购标准券数量</param>
        /// <param name="insRemainBalance">可回购金额</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AutoSetOrderPanelForInsTrade(string fundid,
                string assetid,
                string combiid,
                string reportCode,
                int marketNo,
                double insPrice,
                string direct,
                int insNo,
                int insStockId,
                long insRemainNum,
                long strategyRemainNum,
                double insRemainBalance, PriceValue priceValue)
        {
            #region 持仓双击数据日志
            // Every incoming value is logged before any state changes, so each double-click can be
            // traced even if a later step throws.
            BRITEREX.GlobalContext.GContext.Get<ILogManager>().LogPublic("DoubleClick",
                 string.Format(BRITEREX.BizControl.Bond.Properties.Resources.LogInsPanelDoubleClickInfo, insNo, insStockId, reportCode, marketNo, fundid, assetid,
                direct, insPrice, insRemainNum, insRemainBalance, strategyRemainNum, priceValue));
            #endregion 持仓双击数据日志
            //清空
            spotStockTypeEntity = null;
            // Both entities are nulled so the checks further down see only entities assigned again
            // during this fill.
            spotEntrustEntity = null;
            // Stays true until it is reset near the end of this method, which marks every call in
            // between as part of a double-click fill.
            isPositionDoubleClick = true;

            // _autoSetPrice is kept as the fallback price for the calculated-price path. direct
            // must be numeric text: Convert.ToInt32 throws on anything else and turns null into 0.
            this._autoSetPrice = insPrice;
            this._autoDirection = Convert.ToInt32(direct);
            // In strategy mode, price entry is locked as soon as a row is applied.
            if (rbStrategy.Checked)
            {
                this.nudDirectPrice.Enabled = false;
            }
            this.OrderInput.InsNo = insNo;
            this.OrderInput.InsStockID = insStockId;
            this._insRemainNum = insRemainNum;
            this._insRemainBalance = insRemainBalance;
            this._strategyRemainNum = strategyRemainNum;
            // The stock comes from the client cache by report code and market. The same lookup is
            // repeated below for the quantity rules.
            this.cmbStock.SelectedStockCache = BRITEREX.GlobalContext.GContext.Get<IClientCacheReader>().Stock.GetPK(reportCode, marketNo, false);
            this.cmbFund.Value = fundid;
            this.OrderInput.FundNo = fundid;
            // The asset combo shows the combi id when the operator has combi enabled, otherwise
            // the asset id. OrderInput receives both, with null stored as an empty string.
            this.cmbAssat.Value = GContext.Get<IAppSession>().OperatorInfo.CombiEnable ? combiid : assetid;
            this.OrderInput.AssetNo = (assetid == null) ? "" : assetid;
            this.OrderInput.CombiId = (combiid == null) ? "" : combiid;
            this.OrderInput.EntrusDirect = direct;

            //由输入股票改变事件转移到这里

            InsStockValueChange(false);

            // Direction and price are set before the quantity, because the quantity rules below
            // depend on the same direction.
            AutoSetDirectParamForInsTrade(direct, reportCode, marketNo, priceValue, insPrice);

            // Records whether GetAvailableInfo already ran synchronously here. If it did not, it
            // is queued at the end instead.
            bool isInsRemaintoEntrustNum = false;
            IStockCache iscStockCode = BRITEREX.GlobalContext.GContext.Get<IClientCacheReader>().Stock.GetPK(reportCode, marketNo, false);
            var blockType = (iscStockCode == null) ? string.Empty : CommFunc.getBlockType(iscStockCode.ReportCode, iscStockCode.MarketNo);
            // Directions entrusted by balance get the amount from insRemainBalance. All other
            // directions get a quantity, and only when the stock was found in the cache.
            if (!CommFunc.NeedEntrustByBalance(Convert.ToInt32(direct)))
            {
                if ((iscStockCode != null) && (!iscStockCode.IsNull()))
                {
                    // The quantity defaults to InsRemainAmount and is replaced only when the
                    // business rule and DealWithZeroS call for it.
                    long buyEntrustNum = InsRemainAmount;
                    var entrustParam = BusinessComm.GetInsBusiness(iscStockCode.MarketNo,iscStockCode.StockType, Convert.ToInt32(direct), blockType);
                    // A null rule or a MinVolume of zero keeps the default. The zero check also
                    // prevents the modulo in DealWithZeroS from dividing by zero.
                    if (entrustParam != null && entrustParam.MinVolume != 0)
                    {
                        //格式化余额，使用最大可用。
                        if (DealWithZeroS(InsRemainAmount, InsRemainAmount, entrustParam.MinVolume, BondInsParam.OddDefaultCal))
                        {
                            // Available info is fetched first, so spotAvailableInfo.CanUseNum is
                            // read after the refresh for the GetEntrustNumNew call that follows.
                            GetAvailableInfo();
                            isInsRemaintoEntrustNum = true;
                            buyEntrustNum = CommFunc.GetEntrustNumNew(iscStockCode.MarketNo,
                                iscStockCode.StockType, 
                                Convert.ToInt32(direct), 
                                Convert.ToInt64(spotAvailableInfo.CanUseNum),
                                InsRemainAmount, 
                                InsRemainAmount, 
                                blockType, 
                                BondInsParam.OddDefaultCal, 
                                false);
                        }
                    }

                    // The quantity goes to both the control and OrderInput before
                    // CalculateEntrustAmount, which runs after both are set.
                    nudNum.Value = buyEntrustNum;
                    OrderInput.EntrustNum = buyEntrustNum;
                    CalculateEntrustAmount();
                }
            }
            else
            {
                // The double balance is converted to decimal for the amount control, for example
                // 1000000.5 becomes 1000000.5m.
                decimal entrustAmount = Convert.ToDecimal(insRemainBalance);
                neAmount.Value = entrustAmount;
                OrderInput.EntrustAmount = entrustAmount;
            }


            // Focus is chosen from the enabled state as it stands now, before the locking blocks
            // below change it.
            AutoSetFoucusForInsTrade(insPrice);


            #region  #开关控制是否允许输入价格  HS-8188（债回 行情价格锁定问题）

            // When price edits are not allowed, the price stays editable for reference purchase on
            // codes matched by JudgeNeedFliter53and54. Otherwise it is editable only when
            // NeedBizPrice holds and the price is still 0; for example, a price filled as 100.5
            // stays locked.
            if (spotEntrustEntity != null && !spotEntrustEntity.SupportModifyInstradePrice)
            {
                if (CommFunc.JudgeNeedFliter53and54(reportCode, marketNo) && direct == ((int)Enums.EntrustDirection.ED_ReferencePurchase).ToString())
                {
                    this.nudDirectPrice.Enabled = true;
                }
                else
                {
                    this.nudDirectPrice.Enabled = CommFunc.NeedBizPrice(spotEntrustEntity) && (nudDirectPrice.Value == 0);
                }
            }


            #endregion
            // An entity that does not support multiple entrusts locks both quantity and amount to
            // the values filled above.
            if (spotEntrustEntity != null && !spotEntrustEntity.SupportInsMultiEntrust)
            {
                this.AmountControlEnabled = false;
                this.BalanceControlEnabled = false;
            }

            isPositionDoubleClick = false;
            if (!isInsRemaintoEntrustNum)
            {
                // Runs only when the quantity branch did not already call GetAvailableInfo
                // directly.
                this.RunHandlerNow(GetAvailableInfo);
            }
        }

        /// <summary>
        /// Returns true when insRemainNum is not a whole multiple of MinVolume and the formatted
        /// EntrustNum lies less than one MinVolume below it. For example, with 1050 and a MinVolume
        /// of 100, the remainder is 50; if the format rounds to 1000, the gap is 50, which is less
        /// than 100, so the result is true. A remainder of 0 always gives false. MinVolume must not
        /// be zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool DealWithZeroS(long insRemainNum, long EntrustNum, int MinVolume, StockNumberMode format)
        {
            bool isZero = false;
            var roundedNum = NumberHelper.StockNumberFormat(EntrustNum, format, MinVolume);


            // 处理最小委托量整数倍多一区的情况
            if (Convert.ToInt64(insRemainNum % MinVolume) != 0 && (insRemainNum - roundedNum) < MinVolume)
            {
                isZero = true;
            }
            return isZero;
        }

        /// <summary>
        /// Moves focus to the first enabled control in the order price, quantity, amount, then the
        /// order button. With a zero price in strategy mode the price control is skipped. With a
        /// zero price outside strategy mode, focus moves only when spotEntrustEntity is set;
        /// otherwise it stays where it is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoSetFoucusForInsTrade(double insPrice)
        {
            //设置Focus  
            if (insPrice != 0)
            {
                SetPriceTypeLocal();
                if (this.nudDirectPrice.Enabled)
                {
                    this.nudDirectPrice.Focus();
                }
                else if (this.AmountControlEnabled)
                {
                    this.nudNum.Focus();
                }
                else if (this.BalanceControlEnabled)
                {
                    this.neAmount.Focus();
                }
                else
                {
                    this.btnOrder.Focus();
                }
            }
            else
            {
                if (this.rbStrategy.Checked)
                {
                    if (this.AmountControlEnabled)
                    {
                        this.nudNum.Focus();
                    }
                    else if (this.BalanceControlEnabled)
                    {
                        this.neAmount.Focus();
                    }
                    else
                    {
                        this.btnOrder.Focus();
                    }
                }
                else
                {
                    if (spotEntrustEntity != null)
                    {
                        SetPriceTypeLocal();
                        if (this.nudDirectPrice.Enabled)
                        {
                            this.nudDirectPrice.Focus();
                        }
                        else if (this.AmountControlEnabled)
                        {
                            this.nudNum.Focus();
                        }
                        else if (this.BalanceControlEnabled)
                        {
                            this.neAmount.Focus();
                        }
                        else
                        {
                            this.btnOrder.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets the direction and then chooses the price. Buy and sell directions take a quote
        /// price from GetBestPrice using _quotation, with insPrice passed along. Other directions
        /// use insPrice, except for entities with a calculated-price mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoSetDirectParamForInsTrade(string direct, string reportCode, int marketNo, PriceValue priceValue, double insPrice)
        {
            //假设一定为非停牌股票
            this.cmbDirect.Value = direct;
            this.OrderInput.EntrusDirect = direct;
            // The PriceValue choice is mapped to two codes for GetBestPrice: Buy1Price gives 1,1;
            // Sell1Price gives 1,2; NewPrice gives 0,1; any other value leaves 0,0.
            int marketPriceValue = 0;
            int marketSourceValue = 0;
            switch (priceValue)
            {
                case PriceValue.Buy1Price:
                    marketPriceValue = 1;
                    marketSourceValue = 1;
                    break;
                case PriceValue.Sell1Price:
                    marketPriceValue = 1;
                    marketSourceValue = 2;
                    break;
                case PriceValue.NewPrice:
                    marketPriceValue = 0;
                    marketSourceValue = 1;//最新价
                    break;
            }

            if (CommFunc.IsBuySellDirection(Convert.ToInt32(direct)))
            {
                double marketPrice = CommFunc.GetBestPrice(_quotation
                                                            , marketPriceValue
                                                            , marketSourceValue
                                                            , Convert.ToInt32(direct), insPrice);
                SetEntrustPrice(marketPrice);
            }
            else
            {
                // Reference purchase on codes matched by JudgeNeedFliter53and54 always takes the
                // holding's price, ahead of the calculated-price mode.
                if (CommFunc.JudgeNeedFliter53and54(reportCode, marketNo) &&
                        direct == ((int)Enums.EntrustDirection.ED_ReferencePurchase).ToString())
                {
                    SetEntrustPrice(insPrice);
                }
                else if (spotEntrustEntity != null && spotEntrustEntity.AutoShowPriceMode != 0 && spotEntrustEntity.AutoShowPriceMode != 3)
                {
                    if (isNeedCalculationPrice)
                    {
                        #region ETF模式

                        double price = 0;
                        try
                        {
                            // The price already in OrderInput is passed in. Any exception is
                            // swallowed and leaves price at 0, which triggers the fallback below.
                            price = calculationPrice.GetCalculationPrice(spotEntrustEntity.AutoShowPriceMode, OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo), Convert.ToDouble(OrderInput.EntrustPrice));
                        }
                        catch
                        {
                        }
                        //如果大宗测算价格为空，加载行情最新价
                        if (price == 0 && _autoSetPrice != 0)
                        {
                            price = _autoSetPrice;
                        }

                        SetEntrustPrice(price);

                        #endregion

                        SetBizPriceControl();

                        //重置为不需要测算委托价格
                        isNeedCalculationPrice = false;
                    }
                }
                else
                {
                    SetEntrustPrice(insPrice);
                }
            }
        }

        /// <summary>
        /// 组合类刷新界面
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetOrderViewForComboTrade()
        {
            // A lighter reset that stops the price query and clears only the quote, price,
            // quantity and amount. Direction, stock and the remaining figures are kept.
            if (_asynManager.IsRunning(GetUpDownPrice))
            {
                _asynManager.StopInvoke(GetUpDownPrice);
            }

            _quotation = null;
            nudDirectPrice.Value = 0;
            OrderInput.EntrustPrice = 0;
            OrderInput.ProtectEntrustPrice = 0;
            nudNum.Value = 0;
            OrderInput.EntrustNum = 0;
            neAmount.Value = 0;
            OrderInput.EntrustAmount = 0;

        }

        #endregion"#0 API"
        #endregion
        #region "初始化界面"

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitView()
        {
            // Runs once to configure the panel. Combo validation is turned off first, the fund
            // list is reloaded, and the stock and direction combos are limited to
            // FIXED_MARKET_LIMITE. The stock type is fixed to T1 and the strategy option is
            // hidden. Trader, date and the last input record are set up last.
            SetExtraComboBoxValidate(false);

            this.cmbFund.RefreshData();

            this.btnSet.TabStop = false;

            SetBtnRisk();
            #region 初始化交易备注

            // The order type is logged before and after it is forced to 2002, so the log shows the
            // value that was replaced.
            GContext.Get<ILogManager>().LogMenu("OrderType", this.OrderInput.OrderType);
            this.OrderInput.OrderType = "2002";
            GContext.Get<ILogManager>().LogMenu("cmbOrderType", this.OrderInput.OrderType);


            #endregion

            this.cmbStock.MarketLimit = FIXED_MARKET_LIMITE;
            this.cmbStock.StockTypeLimit = "T1";
            this.cmbDirect.MarketNo = FIXED_MARKET_LIMITE;
            this.rbStrategy.Visible = false;
            InsOptionLoad();

            // 初始化交易员和日期
            InitTraderAndDate();
            //初始化上次输入记录
            this.InitLastRecord();
        }


        /// <summary>
        /// 初始交易员和日期
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitTraderAndDate()
        {
            //设置交易员
            if (!PubSysParamHelper.IsSetTrader)
            {
                // When no trader is required, the trader field is hidden, its validating handler
                // is removed and it is taken out of btnOrder's validation group by setting an
                // empty group. Removing a handler that was never attached has no effect. Otherwise
                // the field is shown, and the current operator may be excluded from the list.
                this.insTrader.Visible = false;
                this.insTrader.TabStop = false;
                this.insTrader.HSValidating -= new EventHandler<HSValidatingEventArgs>(insTrader_HSValidating);
                this.btnOrder.SetValidateGroup(this.insTrader, string.Empty);
            }
            else
            {
                this.insTrader.Visible = true;
                this.insTrader.TabStop = true;
                if (PubSysParamHelper.IsNoTradeBySelf)// 指令可以成交给自己  0 可以 1 不可以   默认为0
                {
                    int operatorNo = BRITEREX.GlobalContext.GContext.Get<IAppSession>().OperatorInfo.OperatorNo;
                    this.insTrader.ExcludeOperator = operatorNo.ToString();
                }
            }
            //设置开始落库日期
            if (!PubSysParamHelper.IsEnableDaysOfInst)
            {
                // Without multi-day instructions the date is hidden and set to MinDate. With them
                // it defaults to the next trade date. BeginDate is the Shanghai business date in
                // both cases.
                this.insDate.Visible = false;
                this.insDate.Value = this.insDate.MinDate;
                this.insDate.Visible = false;
                this.insDate.TabStop = false;
                int busiDate = BRITEREX.GlobalContext.GContext.Get<IAppSession>().BizDate.ShBizDate;
                this.insOrderEntity.BeginDate = busiDate;
            }
            else
            {
                this.insDate.Visible = true;
                this.insDate.Visible = true;
                this.insDate.TabStop = true;
                int busiDate = BRITEREX.GlobalContext.GContext.Get<IAppSession>().BizDate.ShBizDate;
                this.insDate.Value = FormHelper.IntToDate(this.localPres.GetNextTradeDate(busiDate, 0), 0); //默认值为明日
                this.insOrderEntity.BeginDate = busiDate;
            }

            //指令优先落库
            if (!SysParam.InsPriorityEnabled)
            {
                // The priority option is shown and tabbable only when instruction priority is
                // enabled.
                this.insPriRadioBtnList1.Visible = false;
                this.insPriRadioBtnList1.TabStop = false;
            }
            else
            {
                this.insPriRadioBtnList1.Visible = true;
                this.insPriRadioBtnList1.TabStop = true;
            }
        }
        #endregion

        #region "自定义函数"

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnError(Exception exception)
        {
            // Wraps the error in an OException with the quotation-query message and shows it over
            // the form that owns the panel.
            OMsgBoxUtility.ShowException(this.FindForm(), new OException(BRITEREX.BizControl.Bond.Properties.Resources.QuotationQueryError, exception), true);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetPriceTypeLocal()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBtnRisk()
        {
        }


        #region 重置
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetAll(bool ClearStrategy = true)
        {
            // A full reset that differs from ResetOrderViewForInsTrade. It keeps a locked
            // direction, makes the opponent field read-only and leaves the remaining figures,
            // price type and available info untouched. The strategy reset also clears
            // cboCancelPriceMode. It does not stop the up/down price query.
            _quotation = null;
            // A locked direction stays in both the combo and OrderInput, so the next order keeps
            // it.
            if (!cmbDirect.IsLocked)
            {
                cmbDirect.Clear();
                this.OrderInput.EntrusDirect = "";
            }
            cmbStock.ClearStockCode();
            cmbOpponent.ReadOnly = true;
            this.OrderInput.StockCode = "";
            this.nudDirectPrice.Value = 0;
            this.OrderInput.EntrustPrice = 0;
            this.OrderInput.ProtectEntrustPrice = 0;
            this.nudNum.Value = 0;
            this.OrderInput.EntrustNum = 0;
            this.neAmount.Value = 0;
            this.OrderInput.EntrustAmount = 0;
            if (this.rbStrategy.Checked)
            {
                if (ClearStrategy)
                {
                    this.cmbNumMode.ItemIndex = 0;
                    this.neEachNum.Value = 0;
                    this.cmbH5Mode.ItemIndex = 0;
                    this.neNumPercent.Value = 0;
                    this.cmbOffsetMode.ItemIndex = 0;
                    this.neOffsetNum.Value = 0;
                    this.cmbPriceMode.ItemIndex = 0;
                    this.neEachPrice.Value = 0;
                    this.cmbH5Price.ItemIndex = 0;
                    this.cmbPriceTypeParam.ItemIndex = 0;
                    this.nePriceRatio.Value = 0;
                    this.cmbLimitPriceDefine.ItemIndex = 0;
                    this.neLimitPrice.Value = 0;
                    this.chkAutoCancel.Checked = true;
                    this.nudCancelTime.Value = 30;
                    this.chkCancelSet.Checked = true;
                    #region 初始化时间

                    string endTime = getHMS(BRITEREX.GlobalContext.GContext.Get<IAppSession>().BizDate.SysTime.ToString().PadLeft(6, '0'), 6);
                    string time = DateTime.Parse(endTime).ToLongTimeString();
                    time = time.Replace(":", "").PadLeft(6, '0');

                    this.dtpStartTime.Value = time;
                    this.dtpEndTime.Value = "140000";
                    #endregion
                    this.neScanTick.Value = 5;
                    this.txtMinEntrustBalance.Value = 20000;
                    this.cboCancelPriceMode.ItemIndex = 0;
                }
            }

            // Focus returns to the stock field so the next entry starts from the stock code.
            this.cmbStock.Focus();
        }
        #endregion
        #endregion
    }
}

/*
 * Implements the bond trading panel's button and mode handlers, most of all the order button,
 * which runs a long chain of checks before handing the order to a subscriber. Each check reads the
 * form controls, the cached stock data or the latest quotation, and can stop the order by
 * returning after a message box or a declined confirmation. When every check passes, the method
 * copies quotation, business entity, units and labels into the shared OrderInput and invokes the
 * _orderClick delegate with it. The other handlers reset the panel, pass the selected parameters
 * to _setparam, and show exceptions on the UI thread. The rest switch the panel to ordinary
 * entrust mode, or fill a bulk deal-declaration order from a double-clicked quote row and lock the
 * fields that came from that row.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using BRITEREX.BaseControlWF;
using BRITEREX.Cache;
using BRITEREX.EquityCommon;
using BRITEREX.Common;
using BRITEREX.GlobalContext;
using BRITEREX.TaskWF;
using TORREBEX.Controls;
using BRITEREX.Authority;
using BRITEREX.Service;
using BRITEREX.Service.EQ;
using BRITEREX.BizControl.Bond.Properties;
using System.Drawing;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 债券交易业务面板
    /// </summary>
    public partial class OrderTradePanel : OUserControl
    {
        /// <summary>
        /// 点击交易按钮下单，下单事务
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_order_Click(object sender, EventArgs e)
        {
            // Every validation below can end the click with an early return, which also skips the
            // Stock_Code update after the catch; that update only runs when the try block finishes
            // or an exception is caught and shown.
            try
            {
                // The strategy radio button selects the bulk-trade path, otherwise the transfer
                // path; each path stores its method in OrderInput.SzBondTradeMethod, which the
                // agreement-number check below and DealDeclareQuoteDoubleClick both read.
                if (rbStrategy.Checked)
                {
                    //担保券批量交易
                    if (!CommFunc.judgeBulkBondTradeSZSysParam())
                    {
                        // When the bulk-trade system parameter check fails, the user sees the
                        // Prompt resource and nothing is submitted.
                        OMsgBoxUtility.ShowConfirmOK(FindForm(), Resources.Prompt, 0);
                        return;
                    }
                    //检测许可证到期信息
                    IAuthorityManage AuthorityService = GContext.Get<IAuthorityManage>();
                    // An expired licence for the bond trade module only produces a message; there
                    // is no return here, so the order continues after the user closes it.
                    IStateResult<LICState> stateResult = AuthorityService.GetLICState(ModuleCode.ModuleCodeConstants.BondTrade);
                    if (stateResult.State == LICState.LICExpired)
                    {
                        StringBuilder strBuilder = new StringBuilder(Resources.Execute_Vol + Environment.NewLine);
                        OMsgBoxUtility.ShowConfirmOK(FindForm(), strBuilder.ToString(), 0);
                    }
                    // Marks the order as a bulk-method order so the counterparty agreement-number
                    // rule further down applies to it.
                    OrderInput.SzBondTradeMethod = (int)ShenzhenBondTradeMethod.OrderByBulkMethod;
                }
                else
                {
                    // Market support is checked on the integer market number; the message picks
                    // _ZS when cmbStock.MarketNo is 1 and _YZ for any other market.
                    if (!CommFunc.SupportBondChange(Convert.ToInt32(OrderInput.MarketNo)))
                    {
                        OMsgBoxUtility.ShowConfirmOK(FindForm(), Resources.Sz_SH_StockBond + (cmbStock.MarketNo == 1 ? Resources._ZS : Resources._YZ)
                                                                          + Resources.NotSupportBondChangeIssus, 0);
                        return;
                    }

                    // An overdue bond change only warns, choosing BondMaturityDate for market 1
                    // and BondMaturityDate1 otherwise, and then carries on.
                    if (CommFunc.BondChangeOverdue(Convert.ToInt32(OrderInput.MarketNo)))
                    {
                        string overDueTime = Convert.ToInt32(OrderInput.MarketNo) == 1 ? Resources.BondMaturityDate + Environment.NewLine : Resources.BondMaturityDate1 + Environment.NewLine;
                        OMsgBoxUtility.ShowConfirmOK(FindForm(), overDueTime, 0);
                    }
                    // The cached stock record supplies status, market, type and board, which
                    // select the risk warning message for the current direction.
                    IStockCache stockCache = GContext.Get<IClientCacheReader>().Stock.GetPK(OrderInput.StockCode,
                                                                                                    Convert.ToInt32(OrderInput.
                                                                                                                        MarketNo),
                                                                                                    false);
                    RiskWarnMsg riskWarnMsg = CommonRiskWarnMsg.GetRiskWarnMsg(stockCache.StockStatus, stockCache.MarketNo, stockCache.StockType
                                                                            , stockCache.BoardType, Convert.ToInt32(OrderInput.EntrusDirect));
                    // The risk confirmation is asked only for a buy, when a warning was found and
                    // risk warning is enabled in SpotParamInfo; because of short-circuit
                    // evaluation the dialog is not shown otherwise, and answering No ends the
                    // click.
                    if (OrderInput.EntrusDirect == ((int)EntrusDirect.EntrustBuy).ToString() && (riskWarnMsg.Success && SpotParamInfo.EnabledRiskWarning)
                         && !OMsgBoxUtility.ShowConfirmYesNo(FindForm(), riskWarnMsg.Message))
                    {
                        return;
                    }
                    // Marks the order as a transfer-method order, so the bulk-only agreement check
                    // below is skipped.
                    OrderInput.SzBondTradeMethod = (int)ShenzhenBondTradeMethod.OrderByTransFer;
                }

                // Runs on both paths: a code flagged as double-transfer-single for this market and
                // direction is refused with a tip naming its code and name.
                if (CommFunc.IsDoubleTransferSingle(Convert.ToInt32(OrderInput.MarketNo), OrderInput.StockCode, Convert.ToInt32(OrderInput.EntrusDirect)))
                {
                    OMsgBoxUtility.ShowTips(FindForm(), string.Format(Resources.DobouleTransferSingleTipByCodeInPool, OrderInput.StockCode, cmbStock.StockName));
                    return;
                }


                //交易合约，成交申报得买卖类型为到期申报
                if (OrderInput.SzBondTradeMethod == (int)ShenzhenBondTradeMethod.OrderByBulkMethod)
                {
                    //买卖类型为 7-1 卖出回购(融券) 7-2 买入返售(转融券)
                    if (OrderInput.RivalTradePartyType == TradePartyType.MSSFQS.ToString()
                        || OrderInput.RivalTradePartyType == TradePartyType.JCRQQS.ToString())
                    {
                        // For the two counterparty party types both OrderInput.EngagedNo and the
                        // agreement box must be non-empty; otherwise focus moves to the agreement
                        // box so the user can type it.
                        if (OrderInput.EngagedNo == "" || oAgreementNum.Value == "")
                        {
                            OMsgBoxUtility.ShowConfirmOK(FindForm(), Resources.NoRivalEngagedNo, 0);
                            oAgreementNum.Focus();
                            return;
                        }
                    }
                }
                // The price-range check is skipped for the accept-offer and offer-cancel
                // directions, compared here by the description text shown in cmbDirect.
                if (cmbDirect.Value != EntrusDirect.EntrustPerAcceptOffers.GetDescription() && cmbDirect.Value != EntrusDirect.EntrustPerOfferCancel.GetDescription())
                {
                    IStockCache stockCache = GContext.Get<IClientCacheReader>().Stock.GetPK(OrderInput.StockCode,
                                                                                                    Convert.ToInt32(OrderInput.MarketNo),
                                                                                                    false);
                    // -1 works as a "no bound" sentinel; SetBondFieldPriceStr overwrites both
                    // values through ref when it can derive them from the stock cache.
                    double upperPrice = -1;
                    double lowerPrice = -1;
                    SetBondFieldPriceStr(stockCache, ref upperPrice, ref lowerPrice);
                    // The range check runs only when a stock code is set and both bounds were
                    // filled, so a missing bound silently disables it.
                    if ((OrderInput.StockCode != "") && (upperPrice != -1) && (lowerPrice != -1))
                    {

                        // The entrust price is compared as decimal against the two bounds; the
                        // warning shows the price box value and the bounds joined as "a-b",
                        // defaults to No, and on No puts focus back on the price box and stops.
                        if (OrderInput.EntrustPrice < (decimal)upperPrice
                            || OrderInput.EntrustPrice > (decimal)lowerPrice)
                        {

                            if (OMsgBoxUtility.ShowConfirmYesNo(FindForm(),
                                                                 string.Format(Resources.EntrustRangeOut, nudDirectPrice.ToDouble(),
                                                                               upperPrice + "-" + lowerPrice)
                                                                 , BRITEREX.BaseControlWF.FocusedMessageBoxButton.No) == false)
                            {
                                nudDirectPrice.Focus();
                                return;
                            }
                        }
                    }
                }
                // Subscription orders go through IsContinueExec, which asks the user and can stop
                // the order.
                if (OrderInput.EntrusDirect == ((int)EntrusDirect.EntrustPurchase).ToString()) //申购
                {
                    if (!IsContinueExec()) //弹框提示
                    {
                        return;
                    }
                }
                if (OrderInput.EntrusDirect == ((int)EntrusDirect.EntrustPerAcceptOffers).ToString()
                        || OrderInput.EntrusDirect == ((int)EntrusDirect.EntrustPerOfferCancel).ToString())      //要约回购
                {
                    // Offer-repurchase directions (accept offer or cancel offer) must pass
                    // peracceptoffersCheck before anything else runs.
                    if (peracceptoffersCheck() == false)
                    {
                        return;
                    }
                }
                // Directions entrusted by balance take the amount from the balance box instead of
                // leaving the previous value.
                if (CommFunc.NeedEntrustByBalance(OrderInput.EntrusDirect.ToInt()))
                {
                    OrderInput.EntrustAmount = neAmount.Value;
                }
                // Without a subscribed order handler the remaining checks and the hand-off are
                // skipped and the click ends quietly.
                if (_orderClick != null)
                {
                    if (IsNotSupperEtfBusinessFree()) return;

                    // The trading status warning needs a quotation, a business entity and a
                    // buy/sell direction; any other direction skips it.
                    if (_quotation != null && spotEntrustEntity != null && CommFunc.IsBuySellDirection(spotEntrustEntity.EntrustDirection))  //股票行情且买卖方向
                    {
                        // ToUpper lets lower-case status codes match; S, H and C share one
                        // confirmation that names the status text, and every other status falls
                        // through without a prompt.
                        switch (_quotation.TradeStatusH5.ToUpper())
                        {
                            case "S":
                            case "H":
                            case "C":
                                if (!BRITEREX.BaseControlWF.OMsgBoxUtility.ShowConfirmYesNo(FindForm()
                                                    , string.Format(Properties.Resources.EntrustTipsHeadLine, _quotation.TradeStatusText)
                                                    , BRITEREX.BaseControlWF.FocusedMessageBoxButton.No
                                                    , true
                                                    , string.Format(Properties.Resources.EntrustTips, cmbStock.StockCode, cmbStock.StockName, _quotation.TradeStatusText)))
                                    return;
                                break;
                            default:
                                break;
                        }
                    }

                    // Stocks flagged by isKcbStock get the price limit check with extra
                    // conditions; all others use the plainer branch below.
                    if (CommFunc.isKcbStock(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo)))
                    {
                        // For those stocks the limit check is skipped during the first five days
                        // and in strategy mode, and it needs a valid quotation and an editable
                        // price box.
                        if (!CommFunc.KcbFirst5Days(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo)) //科创板首5日
                                    && _quotation != null && _quotation.Valid && nudDirectPrice.Enabled
                                   && _quotation != null
                                   && !rbStrategy.Checked) //价格输入框可用
                        {
                            // A limit of 0 or less counts as unknown and is not checked; a price
                            // below the down limit asks LowOrderTips, default No, and No cancels.
                            if (IsBuySellDirection(OrderInput.EntrusDirect)
                                            && _quotation.DownlimitedPrice > 0
                                            && Convert.ToDouble(nudDirectPrice.Value) < _quotation.DownlimitedPrice)//买入价<跌停价
                            {
                                if (!BRITEREX.BaseControlWF.OMsgBoxUtility.ShowConfirmYesNo(FindForm()
                                                    , BRITEREX.BizControl.Bond.Properties.Resources.LowOrderTips
                                                    , BRITEREX.BaseControlWF.FocusedMessageBoxButton.No
                                                    , true))
                                    return;
                            }
                            else if (IsBuySellDirection(OrderInput.EntrusDirect)
                                                && _quotation.UplimitedPrice > 0
                                                && Convert.ToDouble(nudDirectPrice.Value) > _quotation.UplimitedPrice
                                                && !BRITEREX.BaseControlWF.OMsgBoxUtility.ShowConfirmYesNo(FindForm()
                                                    , BRITEREX.BizControl.Bond.Properties.Resources.HighOrderTips
                                                    , BRITEREX.BaseControlWF.FocusedMessageBoxButton.No
                                                    , true))// 委托价格大于涨停价
                            {
                                return;
                            }
                        }
                    }
                    else if (nudDirectPrice.Enabled && _quotation != null) //价格输入框可用
                    {
                        // Same down- and up-limit checks as above, but only requiring an editable
                        // price box and a quotation, with no validity, first-five-days or strategy
                        // conditions.
                        if (IsBuySellDirection(OrderInput.EntrusDirect)
                                            && _quotation.DownlimitedPrice > 0
                                            && Convert.ToDouble(nudDirectPrice.Value) < _quotation.DownlimitedPrice)//买入价<跌停价
                        {
                            if (!BRITEREX.BaseControlWF.OMsgBoxUtility.ShowConfirmYesNo(FindForm()
                                                , BRITEREX.BizControl.Bond.Properties.Resources.LowOrderTips
                                                , BRITEREX.BaseControlWF.FocusedMessageBoxButton.No
                                                , true))
                                return;
                        }
                        else if (IsBuySellDirection(OrderInput.EntrusDirect)
                                           && _quotation.UplimitedPrice > 0
                                           && Convert.ToDouble(nudDirectPrice.Value) > _quotation.UplimitedPrice
                                           && !BRITEREX.BaseControlWF.OMsgBoxUtility.ShowConfirmYesNo(FindForm()
                                                , BRITEREX.BizControl.Bond.Properties.Resources.HighOrderTips
                                                , BRITEREX.BaseControlWF.FocusedMessageBoxButton.No
                                                , true))// 委托价格大于涨停价
                        {
                            return;
                        }
                    }

                    // When the business needs a price and ordinary entrust is selected, a zero
                    // price is questioned: No cancels; Yes on a visible but disabled price box
                    // enables it, focuses it and cancels so the user can type a price; Yes in any
                    // other case submits with price zero.
                    if (CommFunc.NeedBizPrice(spotEntrustEntity) && rbEntrust.Checked)
                        if (OrderInput.EntrustPrice == 0)
                        {
                            // The direction name in the question comes from the cached entrust
                            // direction row whose ID equals GlobalParam.EntrustDirectionInitRow.
                            string name = GContext.Get<IClientCacheReader>().EntrustDirection
                                                                            .Find(r => r.EntrustDirectionID == GlobalParam.EntrustDirectionInitRow).EntrustDirectionName;
                            if (OMsgBoxUtility.ShowConfirmYesNo(FindForm()
                                                   , name + BRITEREX.BizControl.Bond.Properties.Resources.NotZeroEntrustPrice))
                            {
                                if (this.nudDirectPrice.Visible && !this.nudDirectPrice.Enabled)//放开委托价格            
                                {
                                    nudDirectPrice.Enabled = true;
                                    nudDirectPrice.Focus();
                                    return;
                                }
                            }
                            else
                            {
                                return;
                            }
                        }
                    // A false result from ConfigEntrustNum stops the order with the
                    // ErrorEtfUnitGet tip for this code.
                    bool isTrue = ConfigEntrustNum();
                    if (!isTrue)
                    {
                        OMsgBoxUtility.ShowTips(FindForm(), string.Format(Resources.ErrorEtfUnitGet, OrderInput.StockCode));
                        return;
                    }

                    if (OrderInput.EntrusDirect == ((int)EntrusDirect.EntrustBasketBuy).ToString())
                    {
                        // For basket buys the available quantity is compared with the stock query
                        // cache's up and down amount limits; each breach has its own default-No
                        // confirmation, so both can be asked in turn.
                        IStockQueryCache stockInfo = GContext.Get<IClientCacheReader>().StockQuery.GetPK(Convert.ToInt32(OrderInput.MarketNo), OrderInput.StockCode, false);
                        double canUseNum = spotAvailableInfo.CanUseNum;         //可买数量
                        if (canUseNum > stockInfo.UplimitedAmount)
                            if (!OMsgBoxUtility.ShowConfirmYesNo(FindForm(),
                                                   Resources.OntoAssetUpLimited,
                                                   BRITEREX.BaseControlWF.FocusedMessageBoxButton.No))
                                return;

                        if (canUseNum < stockInfo.DownlimitedAmount)
                            if (!OMsgBoxUtility.ShowConfirmYesNo(FindForm(),
                                                   Resources.OntoAssetDownLimited,
                                                   BRITEREX.BaseControlWF.FocusedMessageBoxButton.No))
                                return;
                    }
                    // Copies the current UI state into OrderInput right before the hand-off, so
                    // the handler sees the quotation, entity, units, labels and increments as they
                    // are at click time.
                    OrderInput.Quotation = _quotation;
                    OrderInput.BizEntity = spotEntrustEntity;
                    OrderInput.EntrustNumUnit = spotEntrustEntity.NumUnit;
                    OrderInput.PriceUnit = spotStockTypeEntity.PriceUnit;
                    OrderInput.PriceLabelText = nudDirectPrice.LabelText;
                    OrderInput.AmountLabelText = nudNum.LabelText;
                    OrderInput.PriceIncrement = Convert.ToDouble(nudDirectPrice.Increment);
                    OrderInput.IsAdvise = IsInvestmentAdviser;
                    OrderInput.IsDecide = IsInvestmentDecide;
                    // The smallest tradable volume is taken from the quantity box step.
                    OrderInput.MinVolume = nudNum.Increment;
                    if (rbStrategy.Checked)
                    {
                        CommFunc.isKcbStock(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo));
                    }
                    // The handler receives the original sender and the OrderInput object that this
                    // panel keeps using after the call.
                    _orderClick(sender, OrderInput);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from any check or from the handler are wrapped in an OException with
                // the OderTradeException text and shown to the user instead of escaping the click.
                BRITEREX.BaseControlWF.OMsgBoxUtility.ShowException(FindForm(), new OException(Resources.OderTradeException, ex, true), false);
            }
            // Records the code of the selected stock; reached only when no early return happened.
            Stock_Code = cmbStock.StockCode;
        }

        #region 设置订单参数和重置订单界面
        [MethodImpl(MethodImplOptions.NoInlining)]
        //重置事件
 private void btn_reset_Click(object sender, EventArgs e)
        {
            // Passes true to ResetPanel to reset the panel.
            ResetPanel(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        //设置面板参数事件
 private void btn_set_Click(object sender, EventArgs e)
        {
            // SetSelectedParam has to run first so SpotParamInfo holds the current selection
            // before it goes to _setparam; setBondValue runs even when no handler is subscribed.
            if (_setparam != null)
            {
                SetSelectedParam();
                _setparam(sender, SpotParamInfo);
            }
            setBondValue();
        }
        #endregion


        #region 错误信息


        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FailHandle(Exception ex)
        {
            // A disposed panel ignores the error, since it can no longer marshal to its UI thread
            // or show a dialog.
            if (IsDisposed)
                return;
            // Calls from worker threads re-enter this method on the UI thread through BeginInvoke
            // and return at once without waiting for the dialog.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<Exception>(FailHandle), ex);
                return;
            }
            OMsgBoxUtility.ShowException(FindForm(), ex);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SpotException(Exception exception)
        {
            // Same UI-thread marshalling as FailHandle, so callers on any thread can report an
            // exception.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<Exception>(SpotException), exception);
                return;
            }
            OMsgBoxUtility.ShowException(FindForm(), exception);
        }

        #endregion


        #region 普通委托
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rb_entrust_CheckedChanged(object sender, EventArgs e)
        {
            // Only the change to checked does work; unchecking this button leaves the panel as it
            // is.
            if (rbEntrust.Checked)
            {
                // Hides the strategy panel and clears the yield before ChangeSize, which shrinks
                // the panel to 200 by 322 because rbEntrust is now checked.
                oPanel7.Visible = false; rbStrategy.Checked = false;
                LabYield.Visible = false; OrderInput.Yield = 0;
                ChangeSize();
                //添加选中效果
                picNormal.BackColorStyle = PnlBackColorEnum.SelectedBackColor;
                picNormal.BorderLineStyle = ButtonBorderStyle.None;
                picBox.BackColorStyle = PictureBoxBackColorStyle.RedStyle;
                picStrategy.BorderLineStyle = ButtonBorderStyle.Solid;
                picStrategy.BorderStyleFlat = 8;
                picStrategy.BorderColorBottom = BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum.OrderColor;
                picStrategy.BackColorStyle = PnlBackColorEnum.TransparentBackColor;
                picNormal.Refresh();
                picBox.Refresh();
                picStrategy.Refresh();

                // The price box starts enabled, and the branch below may disable it again.
                nudDirectPrice.Enabled = true;

                // In trade mode with a positive auto price the box stays editable; otherwise, when
                // the entity shows an amount, it is editable only for the GYB direction on codes
                // flagged by JudgeNeedFliter53and54, and with no entity or ShowAmount false it
                // keeps the earlier enabled state.
                if (orderPlateMode == OrderMode.OraderTrade && _autoSetPrice > 0)
                {
                    nudDirectPrice.Enabled = true;
                }
                else
                {
                    if (spotEntrustEntity != null
                        && spotEntrustEntity.ShowAmount) //价格框控制
                    {
                        if (CommFunc.JudgeNeedFliter53and54(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo)))
                        {
                            if (OrderInput.EntrusDirect == ((int)EntrusDirect.EntrustGYB).ToString())
                            {
                                nudDirectPrice.Enabled = true;
                            }
                            else
                            {
                                nudDirectPrice.Enabled = false;
                            }
                        }
                        else
                        {
                            nudDirectPrice.Enabled = false;
                        }
                    }
                }
                nudDirectPrice.Show();
                OrderInput.GoalType = string.Empty;
                nudNum.Enabled = true; txtTotalValue.Enabled = true;
                // Resets the price from the panel parameters and recalculates the balance so
                // amount and total match the new price.
                SetEntrustPrice(GetPriceByParam());
                CalculateBalance();

                // The order type is logged both before and after it is set to the base entrust
                // property.
                GContext.Get<ILogManager>().LogMenu(Resources.OrderType, OrderInput.OrderType);
                OrderInput.OrderType = EntrusPropChar.Base.GetDescription();
                GContext.Get<ILogManager>().LogMenu(Resources.VipOrderType, OrderInput.OrderType);
                if (_isInvestmentAdviser)
                {
                    //设置股票搜索范围
                    cmbStock.StockTypeLimit = GetStockTypeLimit();
                }
                // Clears the counterparty, trade subject, trader, agreement and order number
                // fields that only bulk mode uses, and hides the bulk-only controls.
                cmbOpponent.Reset();
                cmbTradeSubject.Clear();
                cmbOpponentTrader.Clear();
                oPanel7.Visible = false;
                oAgreementNum.Clear();
                insOrderNum.Clear();
                drbSuggestion.ItemValue = 0;
                insOrderNum.Visible = false;
                drbSuggestion.Visible = false;
                // Investment adviser panels and trade mode stop here, so the stock-target settings
                // below apply only to other panels.
                if (IsInvestmentAdviser || orderPlateMode == OrderMode.OraderTrade)
                {
                    return;
                }
                // For stock targets the quantity and amount boxes become writable again and their
                // enabled state follows _amountControlEnabled and _balanceControlEnabled.
                if (isStockTarget)
                {                 
                    readOnlySet(nudNum, false);
                    readOnlySet(neAmount, false);
                    nudNum.Enabled = _amountControlEnabled;
                    txtTotalValue.Enabled = _amountControlEnabled;
                    neAmount.Enabled = _balanceControlEnabled;
                }
            }
        }
        #endregion

        #region 面板尺寸
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeSize()
        {
            // Ordinary entrust uses the narrow 200-pixel width; any other mode widens the panel to
            // 658 to make room for the strategy fields.
            if (rbEntrust.Checked)
            {
                Size = new Size(200, 322);
            }
            else
            {
                Size = new Size(658, 322);
            }
        }
        #endregion

        /// <summary>
        /// 成交申报行情双击事件
        /// </summary>
        /// <param name="entity"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DealDeclareQuoteDoubleClick(DealQuoteViewEntiy entity)
        {

            // Without a stock code on the panel a double-clicked quote is ignored.
            if (BRITEREX.Common.Extensions.IsNullOrWhiteSpace(OrderInput.StockCode))
            {
                return;
            }
            // Only an unset method (-1) or the bulk method accepts a quote; a transfer-method
            // order and ordinary entrust mode both get the BondBulkTradeIsManual message.
            if (OrderInput.SzBondTradeMethod != -1 && OrderInput.SzBondTradeMethod != (int)ShenzhenBondTradeMethod.OrderByBulkMethod)//成交申报是交易合约
            {
                OMsgBoxUtility.ShowConfirmOK(FindForm(), Resources.BondBulkTradeIsManual, 0);
                return;
            }

            if (rbEntrust.Checked)
            {
                OMsgBoxUtility.ShowConfirmOK(FindForm(), Resources.BondBulkTradeIsManual, 0);
                return;
            }

            // The quote's report code must equal the panel's stock code.
            if (entity.ReportCode != OrderInput.StockCode)
            {
                OMsgBoxUtility.ShowConfirmOK(FindForm(), Resources.BondBulkTradeNotSameBond, 0);
                return;
            }
            // A purchase-order quote needs the panel in sale direction, and a sale-order quote
            // needs bond buy; both mismatches share one message.
            if (entity.EntrustDirect == (int)ORDER_TYPE.PurchaseOrder
                        && Convert.ToInt32(OrderInput.EntrusDirect) != (int)EntrusDirect.EntrustSale)//卖出方可以认购
            {
                OMsgBoxUtility.ShowConfirmOK(FindForm(), Resources.BondBulkTradeNotSaleOrder, 0);
                return;
            }
            if (entity.EntrustDirect == (int)ORDER_TYPE.SaleOrder
                        && Convert.ToInt32(OrderInput.EntrusDirect) != (int)EntrusDirect.EntrustBondBuy)//买入方可以认购
            {
                OMsgBoxUtility.ShowConfirmOK(FindForm(), Resources.BondBulkTradeNotSaleOrder, 0);
                return;
            }

            // The quoted amount cannot exceed the remaining instruction quantity held in
            // _insRemainNum.
            if ((decimal)entity.EntrustAmount > (decimal)_insRemainNum)
            {
                OMsgBoxUtility.ShowConfirmOK(FindForm(), Resources.BondBulkTraderRemainAmountNotEnough, 0);
                return;
            }

            // With a non-zero instruction price, a buyer rejects quotes priced above _autoSetPrice
            // and a seller rejects quotes below it.
            if (Convert.ToInt32(OrderInput.EntrusDirect) == (int)EntrusDirect.EntrustBondBuy && OrderInput.InsPrice != 0.0
                   && entity.EntrustPrice > _autoSetPrice)
            {
                OMsgBoxUtility.ShowConfirmOK(FindForm(), Resources.BondBulkTraderPirceNotEtc, 0);
                return;
            }

            if (Convert.ToInt32(OrderInput.EntrusDirect) == (int)EntrusDirect.EntrustSale && OrderInput.InsPrice != 0.0
                      && entity.EntrustPrice < _autoSetPrice)
            {
                OMsgBoxUtility.ShowConfirmOK(FindForm(), Resources.BondBulkTraderPirceNotEtc, 0);
                return;
            }
            // The flag is set before the controls are filled from the quote and cleared as the
            // last step of this method.
            DeclareDoubleClickFlag = true;
            dealQuoteViewEntiy = entity;
            // The cache lookup uses market number 2, the same market passed to each
            // FixedDataService lookup below.
            IStockCache stockCache = GContext.Get<IClientCacheReader>().Stock.GetPK(entity.ReportCode, 2, false);
            if (stockCache == null)
            {
                return;
            }
            nudDirectPrice.Value = (decimal)entity.EntrustPrice;
            OrderInput.EntrustPrice = (decimal)entity.EntrustPrice;
            // When the total-value box is visible the quoted amount is divided by 100, so a quote
            // of 5000 fills 50; the same value goes to the box and to OrderInput.
            nudNum.Value = (decimal)(txtTotalValue.Visible ? entity.EntrustAmount / 100.0 : entity.EntrustAmount);
            OrderInput.EntrustNum = (decimal)(txtTotalValue.Visible ? entity.EntrustAmount / 100.0 : entity.EntrustAmount);
            insOrderNum.Value = entity.CustomOrderNo;
            string rivalCompanyCode = FixedDataService.GetCompanyNameByCode(entity.SelfCompanycode, 2);
            // The counterparty combo receives "code-name", built from the quote's company code and
            // the name looked up for it.
            cmbOpponent.SetTradeCompanyRivalCode(entity.SelfCompanycode + "-" + rivalCompanyCode);
            OrderInput.RivalCompanycode = entity.SelfCompanycode;
            // Recomputes dependent values after the price and quantity were written directly.
            DirectPriceChange();
            List<string> rivalTradePartyList = FixedDataService.GetTradeSubjectByCompanyCode(entity.SelfCompanycode, entity.SelfTradeParty, 2);
            string rivalTradePartyName = "";
            // The trade party name is taken only when the lookup returns exactly two entries;
            // otherwise the entry reads "code-" with an empty name.
            if (rivalTradePartyList.Count == 2)
            {
                rivalTradePartyName = rivalTradePartyList[0];
            }

            cmbTradeSubject.Clear();
            cmbTradeSubject.DataSource = new List<string>() { entity.SelfTradeParty + "-" + rivalTradePartyName };
            cmbTradeSubject.SelectedIndex = 0;
            OrderInput.RivalTradePartyCode = entity.SelfTradeParty;
            OrderInput.RivalTradePartyType = entity.SelfTradePartyType;

            string tradecompany = FixedDataService.GetTraderNameByCompanyCode(entity.SelfCompanycode, entity.SelfTradercode,
                                                                                                        2);

            cmbOpponentTrader.Clear();
            cmbOpponentTrader.DataSource = new List<string> { entity.SelfTradercode + "-" + tradecompany };
            cmbOpponentTrader.SelectedIndex = 0;
            OrderInput.RivalTradercode = entity.SelfTradercode;
            oAgreementNum.Value = entity.EngagedNo;
            OrderInput.EngagedNo = entity.EngagedNo;

            // Locks every field that came from the quote and disables the ordinary entrust button,
            // leaving only the suggestion drop-down editable, which is reset to its first item.
            nudDirectPrice.Enabled = false;
            LabYield.Enabled = false;
            nudNum.Enabled = false;
            txtTotalValue.Enabled = false;
            cmbOpponent.Enabled = false;
            cmbTradeSubject.Enabled = false;
            cmbOpponentTrader.Enabled = false;
            oAgreementNum.Enabled = false;
            insOrderNum.Enabled = false;
            insOrderNum.Visible = true;
            drbSuggestion.Visible = true;
            drbSuggestion.Enabled = true;
            // Sets the operation flag to '0' and turns deal-declare mode off in OrderInput.
            OrderInput.OperFlag = '0';
            drbSuggestion.ItemValue = 0;
            OrderInput.IsDealDeclareMode = false;
            rbEntrust.Enabled = false;
            DeclareDoubleClickFlag = false;
        }
    }
}

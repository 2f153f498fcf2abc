/*
 * Handles the calls the order service makes back into the bond order panel after a submission: the
 * order result, risk confirmation, the availability warning and re-enabling the order button. It
 * also turns a goal type and a rate into an order quantity and amount. OrderResult moves to the UI
 * thread and derives a display price and amount from insOrderEntity. It then builds a
 * FixedResultForm, refreshes or resets the panel on success, and shows the result dialog depending
 * on the saved tip setting. The rate handlers read localInsFundInfo through
 * insBalanceByGoalTypeGet, divide by realPriceGet and pass counts through insNumberGet, which caps
 * the count and rounds it to the entrust unit. SetBondFieldPriceStr builds a price band from
 * _quotation and the bond trade parameters, returning both display text and the numeric bounds
 * through its ref arguments.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.Cache;
using BRITEREX.Cache.Constant;
using BRITEREX.BizControlWF;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.Common;
using HSUCF.Controls;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 标准委托界面
    /// </summary>
    public partial class CommonOrderPanel : OUserControl, IFixedInsOrderView
    {
        #region FixedInsOrderView 接口



        /// <summary>
        /// 下单结果返回
        /// </summary>
        /// <param name="args"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]

        public void OrderResult(FixedInsOut args)
        {
            // Callbacks can arrive after the panel has closed; returning here keeps the method
            // from touching disposed controls or calling Invoke on a destroyed handle.
            if (IsDisposed || Disposing) return;
            if (this.InvokeRequired)
            {
                // Invoke is synchronous, so the re-entered call runs the whole method on the UI
                // thread while the service thread waits; the return stops a second run on the
                // calling thread.
                this.Invoke(new Action<FixedInsOut>(this.OrderResult), args);
                return;
            }

            // amount stays 0 for any direction not matched below; option sell and pledge repo also
            // set it to 0 explicitly.
            double amount = 0, price = 0.00;
            if (insOrderEntity.EntrustDirection == ComboEntrustDirection.BondOptionSell)
                amount = 0;
            else if (insOrderEntity.EntrustDirection == ComboEntrustDirection.BondOptionBuy)
            {
                // Example: InsTotalPrice 101.5 and InsAmount 20 give 2030 in the Amount unit; in
                // the 手 unit the same entry gives 203000, because each 手 counts as 100.
                if (insOrderEntity.AmountUnit == SpotComboAmountUnit.Amount)
                {
                    amount = insOrderEntity.InsTotalPrice * insOrderEntity.InsAmount;
                }
                else if (insOrderEntity.AmountUnit == SpotComboAmountUnit.手)
                {
                    amount = insOrderEntity.InsTotalPrice * insOrderEntity.InsAmount * 100;
                }
            }
            else if (insOrderEntity.EntrustDirection == ComboEntrustDirection.BondSellBackMoney || insOrderEntity.EntrustDirection == ComboEntrustDirection.BondSellClearingFinance)
                amount = insOrderEntity.InsNetBalance;
            else if (insOrderEntity.EntrustDirection == ComboEntrustDirection.BondBuyBackMoney || insOrderEntity.EntrustDirection == ComboEntrustDirection.BondBuyClearingFinance)
            {
                // The cache lookup result is dereferenced right away, so this branch relies on the
                // bond being present in the client cache.
                var bond = BRITEREX.GlobalContext.GContext.Get<IClientCacheReader>().BondQuery.GetPK(insOrderEntity.MarketNo, insOrderEntity.StockCode, true);
                double interest = bond.BondInterest;
                if (insOrderEntity.AmountUnit == SpotComboAmountUnit.Amount)
                {
                    // With net-price quoting, accrued interest from the bond cache is added to the
                    // net price to get a full price. For example, net 99.2 plus interest 1.3 times
                    // 10 gives 1005. Without net-price quoting the total price is used as is.
                    amount = insOrderEntity.IsSupportNetPrice ? (insOrderEntity.InsNetPrice + interest) * insOrderEntity.InsAmount : insOrderEntity.InsTotalPrice * insOrderEntity.InsAmount;
                }
                else if (insOrderEntity.AmountUnit == SpotComboAmountUnit.手)
                {
                    amount = insOrderEntity.IsSupportNetPrice ? (insOrderEntity.InsNetPrice + interest) * insOrderEntity.InsAmount * 100 : insOrderEntity.InsTotalPrice * insOrderEntity.InsAmount * 100;
                }
            }
            else if (insOrderEntity.EntrustDirection == ComboEntrustDirection.BondPledgePurchaseRepo || insOrderEntity.EntrustDirection == ComboEntrustDirection.BondPledgeSellingRepo)
                amount = 0;
            else if (insOrderEntity.EntrustDirection == ComboEntrustDirection.BondPutFinance || insOrderEntity.EntrustDirection == ComboEntrustDirection.BondReverseFinance)
            {
                // The 手 unit is first converted by 100 and then multiplied by 100 again, so 5 手
                // gives 500 and an amount of 50000, while 5 in the Amount unit gives 500.
                double amountNum = insOrderEntity.AmountUnit == SpotComboAmountUnit.手 ? insOrderEntity.InsAmount * 100 : insOrderEntity.InsAmount;

                amount = amountNum * 100;
            }

            // Option and sell-back directions always show the total price. Every other direction
            // shows the net price when it is supported, including directions whose amount is 0.
            if (insOrderEntity.EntrustDirection == ComboEntrustDirection.BondOptionSell || insOrderEntity.EntrustDirection == ComboEntrustDirection.BondOptionBuy)
                price = insOrderEntity.InsTotalPrice;
            else if (insOrderEntity.EntrustDirection == ComboEntrustDirection.BondSellBackMoney || insOrderEntity.EntrustDirection == ComboEntrustDirection.BondSellClearingFinance)
                price = insOrderEntity.InsTotalPrice;
            else
                price = insOrderEntity.IsSupportNetPrice ? insOrderEntity.InsNetPrice : insOrderEntity.InsTotalPrice;

            // The order fields come from the panel's entity, not from args; only the id, priority
            // and error data come from the service result.
            FixedResultForm formResult = new FixedResultForm()
            {
                Id = args.InsId,
                FundID =insOrderEntity.FundId,
                AssetID = insOrderEntity.AssetId,
                CombiID = insOrderEntity.CombiId,
                InsPriority = args.InsPriority,
                ReportCode = insOrderEntity.StockCode,
                StockName = insOrderEntity.StockName,
                MarkerNo = insOrderEntity.MarketNo,
                StockType = insOrderEntity.StockTypeId,
                EntrustDirection = insOrderEntity.EntrustDirection,
                Price = price,
                Amount = amount,
                Value = NumberHelper.DisplayMoney(Convert.ToDecimal(insOrderEntity.InsAmount), MoneyShowStyle.Comma, 2) + insOrderEntity.AmountUnit,
                ErrorNo = args.ErrorNo,
                ErrorInfo = args.ErrorInfo
            };

            // ErrorNo 0 is success: the fund, money and available-count views are refreshed before
            // the panel resets, so the next order starts from updated figures.
            if (args.ErrorNo == 0)
            {
                if (localInsFundInfo != null) localInsFundInfo.Refresh();
                if (insMoneyInfo != null) insMoneyInfo.Refresh();
                if (localAvailableNumRefresh != null) localAvailableNumRefresh.Invoke();
                // The panel is reset only on success; after a failure the entered values stay so
                // the user can correct them.
                ResetPanel(true);
            }
            else
            {
                // After a failure, focus moves to an editable quantity or amount field so the user
                // can correct the entry.
                SetFailFocus();
            }
            var formResults = new List<FixedResultForm> { formResult };
            // Failures always show the dialog; successes show it only while the saved NeedTips
            // setting equals InsParamNeedTip.
            if (InsParam.Intance.NeedTips == BRITEREX.Cache.Constant.StringConstant.InsParamNeedTip || args.ErrorNo != 0)
            {
                // IsNoTipsAgainChecked is read straight after the static Show call, so it reflects
                // the checkbox as the dialog left it.
                FixedResultForm.Show(FindForm(), formResults);
                if (FixedResultForm.IsNoTipsAgainChecked)
                {
                    // Saving InsParamNoTip stops future success dialogs; failure dialogs still
                    // appear because of the ErrorNo test above.
                    InsParam.Intance.NeedTips = BRITEREX.Cache.Constant.StringConstant.InsParamNoTip;
                    InsParam.Intance.Save();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        private void SetFailFocus()
        {
            // Focus goes to the quantity box when it is editable, otherwise to the amount box only
            // if it is enabled; if neither applies, focus stays where it was.
            if (!nudNum.ReadOnly)
            {
                nudNum.Focus();
            }
            else
            {
                if (neAmount.Enabled) { neAmount.Focus(); }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        private void ResetInsInfo()
        {
            // isReset stays raised for the whole reset, so handlers fired by the clears below can
            // tell the changes are programmatic; it is lowered only at the end.
            this.isReset = true;
            cmbStock.ClearStockCode();
            this.insOrderEntity.StockClear();
            // Locked direction and goal combos keep their values across a reset; only unlocked
            // ones are reset and have their entity fields cleared.
            if (!cmbDirect.IsLocked)
            {
                cmbDirect.Reset();
                cmbDirect.Includes = BRITEREX.Cache.Constant.StringConstant.InsParamNoTip;
                insOrderEntity.EntrustDirection = 0;
            }
            if (!insGoal.IsLocked)
            {
                insGoal.Reset();
                insGoal.Includes = BRITEREX.Cache.Constant.StringConstant.InsParamNoTip;
                insOrderEntity.GoalType = BRITEREX.Cache.Constant.StringConstant.InsParamTrue;
            }
            // Price, yield, quantity, amount and counterparty fields are cleared on both the
            // controls and insOrderEntity, because the entity is what OrderResult and the rate
            // calculations read.
            nudDirectPrice.Clear();
            nudDirectPrice.Enabled = true;
            this.SetLocalNetPrice(0);
            insOrderEntity.InsTotalPrice = 0;
            LabYield.Clear();
            insOrderEntity.Yield = 0;
            nudNum.Clear();
            neAmount.Clear();
            insOrderEntity.InsAmount = 0;
            insOrderEntity.InsNetBalance = 0;
            LabOrderNum.Clear();
            cmbOpponent.Reset();
            cmbTradeSubject.Clear();
            cmbOpponentTrader.Clear();
            this.insOrderEntity.ContactId = 0;
            this.insOrderEntity.TradeRivalNo = 0;
            this.insOrderEntity.Contact = "";
            this.insOrderEntity.InsMemo = "";
            this.insOrderEntity.OpponentContact = "";
            this.insOrderEntity.OpponentSeat = "";
            LabPromiseNum.Clear();
            this.insOrderEntity.AgreenmentNO = "";
            this.insOrderEntity.InsPriority = 0;
            neAmount.Enabled = true;
            // GetAvailableInfo is run at once so the available figures match the now empty
            // selection.
            base.RunHandlerNow(GetAvailableInfo);
            if (localStockLeave != null)
            {
                // Listeners get arguments built from the cleared state, with InsPrice 0 and
                // isInsTrade false, so they can drop anything tied to the previous stock.
                localStockLeave.Invoke(this,
                    new LeaveEventArgs
                    {
                        StockCache = cmbStock.SelectedStockCache,
                        EntrustDirect = insOrderEntity.EntrustDirection,
                        isInsTrade = false,
                        InsPrice = 0
                    });
            }
            // Focus returns to the stock box so the next order starts from choosing a security.
            cmbStock.Focus();
            this.isReset = false;
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]

        public bool OrderRiskConfirm(List<RuleInfo> args)
        {
            // The user's answer is brought back from the UI thread as the return value, so the
            // calling thread gets true or false directly.
            if (InvokeRequired)//证券下单触发风控
            {
                return (bool)Invoke(new Func<List<RuleInfo>, bool>(OrderRiskConfirm), args);
            }

            // With no triggered rules there is nothing to confirm, so the order goes ahead.
            if (args == null || args.Count == 0)
            {
                return true;
            }

            // When the user declines in InsComm.GoOnOrder, focus returns to the order button and
            // false stops the order.
            if (!InsComm.GoOnOrder(FindForm(), args)) { btnOrder.Focus(); return false; }

            return true;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        public bool AvailableWarning(string args)
        {
            if (InvokeRequired)
            {
                // Like OrderRiskConfirm, the prompt runs on the UI thread and its answer is
                // returned to the calling thread.
                return (bool)Invoke(new Func<string, bool>(AvailableWarning), args);
            }

            string caption = StringConstant.MgsBoxCaptionOrderWarning;
            string message = args;
            // Yes returns true and anything else returns false; FocusedMessageBoxButton.Second
            // chooses which button starts focused.
            if (OMsgBoxUtility.ShowConfirmYesNo(this.FindForm(), caption, FocusedMessageBoxButton.Second, true, message, false))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        public void RecoverBtnOrder()
        {
            // The order and reset buttons are re-enabled together, and only when the order button
            // is currently disabled.
            if (this.IsDisposed || this.Disposing) return;
            if (!btnOrder.Enabled)
            {
                btnOrder.Enabled = true;
                btnReset.Enabled = true;
            }
        }



        #region 逆回购交易价格计算

        [MethodImpl(MethodImplOptions.NoInlining)]

        private bool getLicFlag()
        {
            // The result is PubSysParamHelper.FixedElectricityEnabled returned unchanged.
            if (PubSysParamHelper.FixedElectricityEnabled)
                return true;
            else
                return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        private void insGoal_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            // Comparing first means that selecting the same goal again does not rerun
            // insGoalChange.
            if (insOrderEntity.GoalType != this.insGoal.Value)
            {
                insOrderEntity.GoalType = this.insGoal.Value;
                insGoalChange();
            }
        }



        [MethodImpl(MethodImplOptions.NoInlining)]

        private void insRate_Leave(object sender, EventArgs e)
        {
            // On leave, the rate is stored on the entity and amountCalculate works from it; the
            // value-changed path below only updates the controls while the user types.
            insOrderEntity.GoalRate = insRate.ToDouble();
            this.amountCalculate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        private void insRate_ValueChanged(object sender, EventArgs e)
        {
            insRateChange();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        private void insRateChange()
        {
            // A hidden rate box means the goal mode is not in use; a zero rate clears both
            // quantity and amount.
            if (!insRate.Visible) return;
            if (InsComm.DoubleEqualZero(insRate.ToDouble()))
            {
                nudNum.Value = 0;
                neAmount.Value = 0;
                return;
            }

            switch (this.insOrderEntity.GoalType)
            {
                case StringConstant.InsGoalClearingQuantity:
                    {
                        // Example: CalcHoldAmount 5000 at rate 20 gives 1000 units, which
                        // insNumberGet rounds to the entrust unit; the amount is that raw quantity
                        // times realPriceGet.
                        long quantity = Convert.ToInt64(NumberHelper.DoubleDivision(insOrderEntity.CalcHoldAmount * insRate.ToDouble(), 100, 2, RoundMode.none));

                        nudNum.Value = (decimal)insNumberGet(quantity);
                        neAmount.Value = Convert.ToDecimal(quantity * this.realPriceGet());
                        break;
                    }
                // The three balance-based goals share one path: the balance comes from
                // insBalanceByGoalTypeGet and is divided by the price to get a count.
                case StringConstant.InsGoalAvailableAmount:
                case StringConstant.InsGoalClearingNet:
                case StringConstant.InsGoalNetWorth:
                    {
                        // A zero balance or a zero price yields no usable count and would make the
                        // division meaningless, so both fields are cleared and the switch exits.
                        double balance = insBalanceByGoalTypeGet();
                        if (InsComm.DoubleEqualZero(balance))
                        {
                            nudNum.Value = 0;
                            neAmount.Value = 0;
                            break;
                        }
                        double price = this.realPriceGet();
                        if (InsComm.DoubleEqualZero(price))
                        {
                            nudNum.Value = 0;
                            neAmount.Value = 0;
                            break;
                        }

                        neAmount.Value = Convert.ToDecimal(balance);
                        // For BondSellBackMoney and BondBuyBackMoney, the amount is capped at
                        // localInsFundInfo.AvailableMoney before the count is derived from it.
                        if (cmbDirect.Value == ((int)ComboEntrustDirection.BondSellBackMoney).ToString() || cmbDirect.Value == ((int)ComboEntrustDirection.BondBuyBackMoney).ToString())
                        {
                            if (neAmount.ToDouble() > localInsFundInfo.AvailableMoney)
                                neAmount.Value = Convert.ToDecimal(localInsFundInfo.AvailableMoney);

                        }

                        // Example: amount 10050 at price 100.5 gives 100 units before rounding by
                        // insNumberGet; in the 手 unit the box then shows 1.
                        double rawCount = NumberHelper.DoubleDivision(neAmount.ToDouble(), price, 2, RoundMode.none);
                        long count = insNumberGet(Convert.ToInt64(rawCount));
                        double shownCount = insOrderEntity.AmountUnit == SpotComboAmountUnit.手 ? Convert.ToDouble(count) / 100 : Convert.ToDouble(count);
                        nudNum.Value = Convert.ToDecimal(shownCount);
                        break;
                    }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        private double insBalanceByGoalTypeGet()
        {
            // Each goal type takes insRate percent of a different fund figure; for example,
            // AvailableMoney 200000 at rate 25 gives 50000. A missing fund info or any other goal
            // value gives 0.
            if (localInsFundInfo == null) return 0;
            switch (insGoal.Value)
            {
                case StringConstant.InsGoalAvailableAmount:
                    return localInsFundInfo.AvailableMoney * insRate.ToDouble() / 100;
                case StringConstant.InsGoalClearingNet:
                    return localInsFundInfo.NetWorth * insRate.ToDouble() / 100;
                case StringConstant.InsGoalNetWorth:
                    return localInsFundInfo.NetValue * insRate.ToDouble() / 100;
            }
            return 0;
        }



        [MethodImpl(MethodImplOptions.NoInlining)]

        private double insBalanceByGoalType()
        {
            // Uses the same selection as insBalanceByGoalTypeGet but returns the whole fund figure
            // without applying the rate.
            if (localInsFundInfo == null) return 0;
            switch (insGoal.Value)
            {
                case StringConstant.InsGoalAvailableAmount:
                    return Convert.ToDouble(localInsFundInfo.AvailableMoney);
                case StringConstant.InsGoalClearingNet:
                    return Convert.ToDouble(localInsFundInfo.NetWorth);
                case StringConstant.InsGoalNetWorth:
                    return Convert.ToDouble(localInsFundInfo.NetValue);
            }
            return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        private long insNumberGet(long num)
        {
            if (num > 99999999) num = 99999999;//最大数是99999999
            // The rounding mode follows the OddDefaultCal parameter; any value other than
            // onlyFloor or onlyCeil leaves it as none.
            StockNumberMode mode = StockNumberMode.none;
            if (InsParam.Intance.OddDefaultCal == StockNumberMode.onlyFloor)
                mode = StockNumberMode.onlyFloor;
            else if (InsParam.Intance.OddDefaultCal == StockNumberMode.onlyCeil)
                mode = StockNumberMode.onlyCeil;

            // maxAmount is the default ceiling passed to GetEntrustNum. For the two
            // clearing-finance directions it is replaced by AvailableAmount from the sell-enable
            // cache, or by 0 when there is no entry.
            double avaiAmt = this.maxAmount;

            if (insOrderEntity.EntrustDirection == ComboEntrustDirection.BondSellClearingFinance || insOrderEntity.EntrustDirection == ComboEntrustDirection.BondBuyClearingFinance)
            {
                /**
                 * 多取，避免可偿券的最大可用数量计算不尽。
                 * 客户端限制的时候不扣本身佣金.
                 */
                var cache = BRITEREX.GlobalContext.GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotStockInsSellEnable.GetPK(insOrderEntity.CombiId
                    , insOrderEntity.MarketNo, insOrderEntity.StockCode, '1', insOrderEntity.EntrustDirection, insOrderEntity.FundId, insOrderEntity.AssetId, true);

                avaiAmt = cache == null ? 0 : Convert.ToInt64(cache.AvailableAmount);

            }

            string blockType = CommFunc.getBlockType(insOrderEntity.StockCode, insOrderEntity.MarketNo);

            // A TradeType of 0 is looked up as trade type 1.
            var bondParam = BRITEREX.GlobalContext.GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().BondTradeParamQuery.GetPK(insOrderEntity.MarketNo, insOrderEntity.StockCode, insOrderEntity.TradeType == 0 ? 1 : insOrderEntity.TradeType, false);
            int minVol = 0;
            long numb = 0L;
            // When the bond supports the unit adjustment, the rounding unit is BuyUnit from the
            // trade parameters, or MinVolume of spotEntrustEntity when BuyUnit is zero; other
            // securities always use MinVolume.
            if (CommFunc.JudgeSpotSupportBondChangeAll(insOrderEntity.MarketNo, insOrderEntity.StockCode, insOrderEntity.EntrustDirection))//增加债券买卖委托单位调整
            {
                if (NumberHelper.DoubleEqualZero(bondParam.BuyUnit))
                {
                    minVol = (int)this.spotEntrustEntity.MinVolume;
                    numb = CommFunc.GetEntrustNum(minVol, (int)insOrderEntity.EntrustDirection, Convert.ToInt64(avaiAmt), Convert.ToInt64(num), mode);
                }
                else
                {
                    minVol = (int)bondParam.BuyUnit;
                    numb = CommFunc.GetEntrustNum(minVol, (int)insOrderEntity.EntrustDirection, Convert.ToInt64(avaiAmt), num, mode);
                }
            }
            else //正常都取最小成交数量向下取整
            {
                minVol = (int)this.spotEntrustEntity.MinVolume;
                numb = CommFunc.GetEntrustNum(minVol, (int)insOrderEntity.EntrustDirection, Convert.ToInt64(avaiAmt), Convert.ToInt64(num), mode);
            }

            // businessEntity supplies the unit subtracted at the end for securities that do not
            // take the bond unit adjustment.
            InsBusinessEntity businessEntity = SingleInsComm.GetBusiness(insOrderEntity.MarketNo, insOrderEntity.StockTypeId, insOrderEntity.EntrustDirection, blockType);

            //特殊处理回购交易
            if (CommFunc.JudgeNeedFliter53and54(insOrderEntity.StockCode, insOrderEntity.MarketNo))
            {
                // For codes matched by JudgeNeedFliter53and54 with direction value 13, counts
                // above the cap lose 1000. Shanghai returns that result as is; other markets round
                // it again to a unit of 1000, with the count itself passed as the ceiling.
                if (cmbDirect.Value == 13.ToString())
                {
                    var fixnumb = numb > 99999999 ? numb - 1000 : numb;
                    if (insOrderEntity.MarketNo == (int)StockMarketType.上海) return fixnumb;
                    fixnumb = CommFunc.GetEntrustNum(1000, (int)insOrderEntity.EntrustDirection, fixnumb, fixnumb, mode, true);
                    return fixnumb;
                }
            }

            // A rounded result above 99999999 is reduced by one rounding unit: minVol on this
            // path, businessEntity.MinVolume on the one below.
            if (CommFunc.JudgeSpotSupportBondChangeAll(Convert.ToInt32(insOrderEntity.MarketNo), insOrderEntity.StockCode, insOrderEntity.EntrustDirection))//增加债券买卖委托单位调整
            {
                if (numb <= 99999999)
                    return numb;
                else
                    return numb - minVol;
            }

            if (numb <= 99999999)
                return numb;
            else
                return numb - businessEntity.MinVolume;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        private string SetBondFieldPriceStr(IStockCache stockCache, ref double lowPrice, ref double highPrice)
        {
            // W holds the InsParamNoTip constant and stands in the display text for a lower bound
            // of 0.
            string W = StringConstant.InsParamNoTip;
            int tradeType = insOrderEntity.TradeType == -1 ? 1 : insOrderEntity.TradeType;
            var bondParam = BRITEREX.GlobalContext.GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().BondTradeParamQuery.GetPK(stockCache.MarketNo, stockCache.ReportCode, tradeType, false);
            string decNum;
            // decNum is a number format made from PriceInterval's text with each 1 and 5 replaced
            // by 0. For example, 0.005 becomes "0.000", so bounds are rounded and shown to three
            // decimals.
            decNum = bondParam.PriceInterval.ToString().Replace('1', '0').Replace('5', '0');
            // Shenzhen bases the band on getSZBondBasicPrice, or on getBondPreClosePrice for
            // status N; lowPrice and highPrice receive the same rounded values as the returned
            // text.
            if (stockCache.MarketNo == (int)StockMarketType.深圳)
            {
                if (_quotation.Valid)
                {
                    if (_quotation.TradeStatusText.ToUpper() == "N")//如果是未上市A股
                    {
                        if (CommFunc.IsBond(stockCache.ReportCode, stockCache.MarketNo))
                        {
                            // Example: a pre-close of 100 with decNum "0.000" gives lowPrice 70,
                            // highPrice 130 and the text "70.000-130.000".
                            lowPrice = Convert.ToDouble((getBondPreClosePrice() * 0.7).ToString(decNum));
                            highPrice = Convert.ToDouble((getBondPreClosePrice() * 1.3).ToString(decNum));
                            return string.Format("{0}-{1}", (getBondPreClosePrice() * 0.7).ToString(decNum), (getBondPreClosePrice() * 1.3).ToString(decNum));
                        }
                        else
                        {
                            // Non-bonds in status N get a lower bound of 0, shown as W, and an
                            // upper bound of twice the pre-close.
                            lowPrice = 0;
                            highPrice = Convert.ToDouble((getBondPreClosePrice() * 2).ToString(decNum));
                            return string.Format("{0}-{1}", W, (getBondPreClosePrice() * 2).ToString(decNum));
                        }
                    }
                    else if (CommFunc.IsBond(stockCache.ReportCode, stockCache.MarketNo))
                    {
                        // The multipliers are fixed per branch: 0.9 to 1.1 for these stock types,
                        // 0.8 to 1.2 for other bonds, and 0.9 to 1.1 for non-bonds in Shenzhen.
                        if (stockCache.StockType == 3 || stockCache.StockType == 25 || stockCache.StockType == 6)		// 质押式回购
                        {
                            lowPrice = Convert.ToDouble((getSZBondBasicPrice() * 0.9).ToString(decNum));
                            highPrice = Convert.ToDouble((getSZBondBasicPrice() * 1.1).ToString(decNum));
                            return string.Format("{0}-{1}", (getSZBondBasicPrice() * 0.9).ToString(decNum), (getSZBondBasicPrice() * 1.1).ToString(decNum));
                        }
                        else
                        {
                            lowPrice = Convert.ToDouble((getSZBondBasicPrice() * 0.8).ToString(decNum));
                            highPrice = Convert.ToDouble((getSZBondBasicPrice() * 1.2).ToString(decNum));
                            return string.Format("{0}-{1}", (getSZBondBasicPrice() * 0.8).ToString(decNum), (getSZBondBasicPrice() * 1.2).ToString(decNum));
                        }
                    }
                    else
                    {
                        lowPrice = Convert.ToDouble((getSZBondBasicPrice() * 0.9).ToString(decNum));
                        highPrice = Convert.ToDouble((getSZBondBasicPrice() * 1.1).ToString(decNum));

                        return string.Format("{0}-{1}", (getSZBondBasicPrice() * 0.9).ToString(decNum), (getSZBondBasicPrice() * 1.1).ToString(decNum));
                    }
                }
            }
            else if (stockCache.MarketNo == (int)StockMarketType.上海 && _quotation.Valid)
            {
                if (_quotation.TradeStatusText.ToUpper() == "N")//如果是未上市A股
                {
                    if (CommFunc.IsBond(stockCache.ReportCode, stockCache.MarketNo))
                    {
                        lowPrice = Convert.ToDouble((getBondPreClosePrice() * 0.7).ToString(decNum));
                        highPrice = Convert.ToDouble((getBondPreClosePrice() * 1.3).ToString(decNum));
                        return string.Format("{0}-{1}", (getBondPreClosePrice() * 0.7).ToString(decNum), (getBondPreClosePrice() * 1.3).ToString(decNum));
                    }
                    else
                    {
                        lowPrice = 0;
                        highPrice = Convert.ToDouble((getBondPreClosePrice() * 2).ToString(decNum));
                        return string.Format("{0}-{1}", W, (getBondPreClosePrice() * 2).ToString(decNum));
                    }
                }
                else if (CommFunc.IsBond(stockCache.ReportCode, stockCache.MarketNo))
                {
                    if (stockCache.StockType == 3 || stockCache.StockType == 25 || stockCache.StockType == 6)		// 质*式回购
                    {
                        lowPrice = Convert.ToDouble((getSHBondBasicPrice() * 0.9).ToString(decNum));
                        highPrice = Convert.ToDouble((getSHBondBasicPrice() * 1.1).ToString(decNum));
                        return string.Format("{0}-{1}", (getSHBondBasicPrice() * 0.9).ToString(decNum), (getSHBondBasicPrice() * 1.1).ToString(decNum));
                    }
                    else
                    {
                        lowPrice = Convert.ToDouble((getSHBondBasicPrice() * 0.8).ToString(decNum));
                        highPrice = Convert.ToDouble((getSHBondBasicPrice() * 1.2).ToString(decNum));
                        return string.Format("{0}-{1}", (getSHBondBasicPrice() * 0.8).ToString(decNum), (getSHBondBasicPrice() * 1.2).ToString(decNum));
                    }
                }
                else
                {
                    lowPrice = Convert.ToDouble((getSHBondBasicPrice() * 0.99).ToString(decNum));
                    highPrice = Convert.ToDouble((getSHBondBasicPrice() * 1.01).ToString(decNum));

                    return string.Format("{0}-{1}", (getSHBondBasicPrice() * 0.99).ToString(decNum), (getSHBondBasicPrice() * 1.01).ToString(decNum));
                }
            }
            // Reached for other markets, or when the quotation is invalid; lowPrice and highPrice
            // keep the values passed in.
            return StringConstant.OutZero;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]

        private double getBondPreClosePrice()
        {
            if (!_quotation.Valid)
            {
                return 0.00;//如果闭市的时候盘前类为0
            }

            // A zero pre-close falls back to the opening price, so a band can still be built.
            if (NumberHelper.DoubleEqualZero(_quotation.PreClosePrice))
            {
                return _quotation.OpenPrice;
            }

            return _quotation.PreClosePrice;
        }

        #endregion
    }
}

/*
 * Keeps the order panel's quantity, amount and price controls consistent with each other, with
 * OrderInput and with the instrument order entity. insAmountLeave stores the typed amount on the
 * entity and then runs the quantity handler, which rounds the quantity through insNumberGet and
 * writes it back to both the entity and the control. CalculateEntrustAmount decides which of the
 * amount and balance controls are enabled and may fill in a price once. It then copies price and
 * quantity into OrderInput and ends in CalculateBalance, which derives the amount from the formula
 * code held by spotEntrustEntity. Most methods return early while spotEntrustEntity is null, so
 * nothing is derived until entrust info for the chosen instrument exists.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using BRITEREX.BaseControlWF;
using BRITEREX.EquityCommon;
using HSUCF.Controls;
using BRITEREX.Service;
using BRITEREX.Service.DE;
using BRITEREX.Cache.DerCache;
using BRITEREX.Cache;
using BRITEREX.Service.EQ;
using BRITEREX.Cache.EquityCache;
using BRITEREX.GlobalContext;
using BRITEREX.Authority;
using BRITEREX.QuotationService;
using BRITEREX.Common;
using BRITEREX.TaskWF;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    public partial class CommonOrderPanel : OUserControl, IFixedInsOrderView
    {
        #region 成员
        /// <summary>
        /// Copies the amount control into the entity's net balance and runs amountCalculate. It
        /// then calls the quantity handler directly with null arguments, which that handler never
        /// reads; rounding there happens only if the entity's quantity and the control already
        /// differ.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void insAmountLeave()
        {
            this.insOrderEntity.InsNetBalance = this.neAmount.ToDouble();
            this.amountCalculate();
            this.nud_num_Leave(null, null);
        }

        /// <summary>
        /// 计算金额
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateAmount()
        {
            // Conversion from amount to quantity needs the balance control enabled and, unless the
            // stock type is "76", the amount control too; any other combination leaves the
            // quantity as typed.
            if (!BalanceControlEnabled
                || (this.OrderInput.StockTypeId != "76"
                && !AmountControlEnabled))
            {
                return;
            }
            if (spotEntrustEntity == null)
            {
                return;
            }
            // The price is resolved from the price type and the typed direct price using the Merge
            // bond cache; a zero result stops here and leaves the quantity unchanged.
            double price = CommFunc.GetCalculatePrice(spotEntrustEntity, OrderInput.PriceType, Convert.ToInt32(OrderInput.MarketNo), OrderInput.StockCode,
               Convert.ToDouble(nudDirectPrice.Value), BondCacheType.Merge);
            if (price == 0)
            {
                return;
            }
            decimal orderNum = Convert.ToDecimal(CommFunc.GetCalculateAmount(spotEntrustEntity, OrderInput.PriceType, Convert.ToDouble(neAmount.Value), price));
            // The control and OrderInput.EntrustNum are written together, and only when the
            // derived quantity differs from what is shown.
            if (orderNum != nudNum.Value)
            {
                nudNum.Value = orderNum;
                OrderInput.EntrustNum = orderNum;
            }
        }
        /// <summary>
        /// 手工录入数量或者修改份额控件的数量计算触发源
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void nud_num_Leave(object sender, EventArgs e)
        {
            // Only acts when the displayed quantity differs from the entity's stored quantity, so
            // writing the rounded value back into nudNum below does not start a second pass.
            // Before a bond and direction give entrust info there is no unit to round to: left as typed.
            if (spotEntrustEntity != null && this.insOrderEntity.InsAmount != this.nudNum.ToDouble())
            {
                long orderNumTmp = 0;
                // For GuShu the value is scaled by 100 before rounding and divided by 100
                // afterwards, so insNumberGet always works in the finer unit; e.g. 3.7 becomes
                // 370, and if 370 comes back unchanged the control shows 3.7 again.
                if (insOrderEntity.AmountUnit == FixedInsAmountUnitType.GuShu)
                {
                    orderNumTmp = Convert.ToInt64(nudNum.ToDouble() * 100);
                }
                else
                {
                    orderNumTmp = nudNum.ToInt64();
                }
                // insNumberGet returns the rounded quantity in the same scaled unit it was given,
                // which the next line scales back.
                long rulerAmount = insNumberGet(orderNumTmp);
                double insAmount = insOrderEntity.AmountUnit == FixedInsAmountUnitType.GuShu ? System.Convert.ToDouble(rulerAmount) / 100 : System.Convert.ToDouble(rulerAmount);
                this.insOrderEntity.InsAmount = insAmount;
                this.nudNum.Value = (decimal)this.insOrderEntity.InsAmount;
                // The amount is recomputed from the rounded quantity before subscribers are told,
                // so a localPriceChanged handler receives an entity whose quantity and amount
                // already agree.
                amountCalculate();
                if (this.localPriceChanged != null)
                {
                    this.localPriceChanged(insOrderEntity);
                }

            }
        }


        /// <summary>
        /// 数量或份额控件显示数量变更事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void nud_num_ValueChanged(object sender, EventArgs e)
        {
            // Any change of the displayed quantity, typed or set by code, recomputes the amount
            // through insAmountChange.
            insAmountChange();
        }
        /// <summary>
        /// 数量或份额控件显示数量变更事件
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void insAmountChange()
        {

            // Only goal type GoalType400103 derives the amount here; for other goal types the
            // amount control is left alone.
            if (insOrderEntity.GoalType == FixedInsGoalType.GoalType400103)
            {
                // Directions 30 and 31 always show a zero amount, whatever the quantity.
                if (insOrderEntity.EntrustDirection == 30 || insOrderEntity.EntrustDirection == 31)
                {
                    neAmount.Value = 0;
                    return;
                }
                else
                {
                    // Quantity is scaled by 100 for GuShu before pricing; e.g. 5 at a realPriceGet
                    // of 101.2 gives 500 × 101.2 = 50600.
                    double insAmount = insOrderEntity.AmountUnit == FixedInsAmountUnitType.GuShu ? nudNum.ToDouble() * 100 : nudNum.ToDouble();
                    neAmount.Value = Convert.ToDecimal(insAmount * realPriceGet());
                }
            }
        }



        /// <summary>
        /// 重新计算委托数量
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private long ReCalcOrderNum(long oraderNum, long InsRemainAmount, int direct)
        {
            // A requested quantity at or below the remaining amount is returned unchanged; only
            // larger requests are cut down to the remainder.
            if (oraderNum > InsRemainAmount)
            {
                if (direct == 2 || direct == 4)
                {
                    // For directions 2 and 4 the remainder is used as-is only when it has the same
                    // remainder modulo MinVolume as the available quantity; e.g. MinVolume 10,
                    // remaining 125, CanUseNum 95 both leave 5, so 125 is kept. Otherwise it is
                    // formatted in Section mode. MinVolume has to be nonzero here because it is
                    // used as a modulus.
                    if (Convert.ToInt64(InsRemainAmount) % spotEntrustEntity.MinVolume == Convert.ToInt64(spotAvailableInfo.CanUseNum) % spotEntrustEntity.MinVolume)
                    {
                        oraderNum = InsRemainAmount;
                    }
                    else
                    {
                        oraderNum = NumberHelper.StockNumberFormat(Convert.ToInt64(InsRemainAmount), StockNumberMode.Section, spotEntrustEntity.MinVolume);
                    }
                }
                else
                {
                    oraderNum = Convert.ToInt64(InsRemainAmount);
                }
            }
            return oraderNum;
        }
        /// <summary>
        /// 计算委托金额
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateEntrustAmount()
        {
            if (spotEntrustEntity == null)
            {
                return;
            }
            // For codes matched by JudgeNeedFliter53and54 with direction "13", market 2 enables
            // the amount control and disables the balance control, and other markets do the
            // reverse. All other orders take balance enablement from ShowAmount and keep
            // AmountControlEnabled as it was.
            if (CommFunc.JudgeNeedFliter53and54(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo))
                && OrderInput.EntrusDirect == "13")
            {
                if (2 == Convert.ToInt32(OrderInput.MarketNo))
                {
                    this.AmountControlEnabled = true;
                    this.BalanceControlEnabled = false;
                }
                else
                {
                    this.AmountControlEnabled = false;
                    this.BalanceControlEnabled = true;
                }
            }
            else
            {
                this.BalanceControlEnabled = spotEntrustEntity.ShowAmount;
            }
            decimal nowPrice = this.nudDirectPrice.Value;
            // A pending price calculation is only honoured when the direction is not "25" and
            // AutoShowPriceMode is neither 0 nor 3.
            if (this.cmbDirect.Value == "" || this.cmbDirect.Value != "25")
            {
                if (isNeedCalculationPrice)
                {
                    if (spotEntrustEntity.AutoShowPriceMode != 0 && spotEntrustEntity.AutoShowPriceMode != 3)
                    {
                        double priceVal = 0;
                        // An exception from the calculation leaves the price at 0, which then
                        // falls back to _autoSetPrice when that is nonzero.
                        try
                        {
                            priceVal = this.calculationPrice.GetCalculationPrice(spotEntrustEntity.AutoShowPriceMode, OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo), Convert.ToDouble(OrderInput.EntrustPrice));
                        }
                        catch
                        {
                        }
                        if (priceVal == 0)
                        {
                            if (_autoSetPrice != 0)
                            {
                                priceVal = _autoSetPrice;
                            }
                        }
                        // This path returns without calling CalculateBalance, and clearing
                        // isNeedCalculationPrice sends the next call down the normal path below.
                        SetEntrustPrice(priceVal);
                        SetBizPriceControl();
                        setMinAndMaxAmount();
                        OrderInput.EntrustNum = this.nudNum.Value;
                        this.isNeedCalculationPrice = false;
                        return;
                    }
                }
            }

            // Both branches treat AutoShowPriceMode the same way, except that matched codes with
            // direction "13" only unlock the price box.
            if (CommFunc.JudgeNeedFliter53and54(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo)))
            {
                if (OrderInput.EntrusDirect == "13")
                {
                    this.nudDirectPrice.Enabled = true;
                }
                else
                {
                    if (spotEntrustEntity.AutoShowPriceMode != 0 && spotEntrustEntity.AutoShowPriceMode != 3)
                    {
                        OrderInput.EntrustPrice = nowPrice;
                        OrderInput.EntrustNum = this.nudNum.Value;
                        // The price box stays editable only when the entrust settings need a
                        // business price and no price has been entered yet.
                        this.nudDirectPrice.Enabled = (CommFunc.NeedBizPrice(spotEntrustEntity) && this.nudDirectPrice.Value == 0);
                    }
                    else if (OrderInput.EntrusDirect != "66")
                    {
                        if (OrderInput.EntrusDirect != "38")
                        {
                            // isOncePriceGet lets GetPriceByParam fill the price a single time;
                            // clearing it keeps later recalculations from overwriting a price the
                            // user has since typed. Directions "66" and "38" never get this
                            // automatic price.
                            if (this.isOncePriceGet)
                            {
                                double priceVal = GetPriceByParam();
                                nowPrice = Convert.ToDecimal(priceVal);
                                this.isOncePriceGet = false;
                                SetEntrustPrice(priceVal);
                            }
                        }
                    }
                }
            }
            else
            {
                if (spotEntrustEntity.AutoShowPriceMode != 0 && spotEntrustEntity.AutoShowPriceMode != 3)
                {
                    OrderInput.EntrustPrice = nowPrice;
                    OrderInput.EntrustNum = this.nudNum.Value;
                    this.nudDirectPrice.Enabled = (CommFunc.NeedBizPrice(spotEntrustEntity) && this.nudDirectPrice.Value == 0);
                }
                else if (OrderInput.EntrusDirect != "66")
                {
                    if (OrderInput.EntrusDirect != "38")
                    {
                        if (this.isOncePriceGet)
                        {
                            double priceVal = GetPriceByParam();
                            nowPrice = Convert.ToDecimal(priceVal);
                            this.isOncePriceGet = false;
                            SetEntrustPrice(priceVal);
                        }
                    }
                }
            }
            // Price and quantity are copied after any automatic fill-in, so setMinAndMaxAmount and
            // CalculateBalance read the final values through OrderInput.
            OrderInput.EntrustPrice = nowPrice;
            OrderInput.EntrustNum = this.nudNum.Value;
            setMinAndMaxAmount();
            CalculateBalance();
        }
        /// <summary>
        /// 价格框业务可否改变价格的控制设置
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetBizPriceControl()
        {
            if (spotEntrustEntity == null)
                return;
            // Enablement changes only when a business price is needed; otherwise the price box
            // keeps its current state.
            if (CommFunc.NeedBizPrice(spotEntrustEntity))
            {
                if (CommFunc.judgeBoodnonTradeLicSysParam(Convert.ToInt32(OrderInput.MarketNo)))
                {
                    this.nudDirectPrice.Enabled = false;
                }
                else
                {
                    // Direction "11" in market "2" forces the price to zero and locks the box; in
                    // other cases the box is editable only while the price is zero.
                    if (OrderInput.EntrusDirect == "11" && "2" == OrderInput.MarketNo)
                    {
                        this.nudDirectPrice.Value = 0;
                        this.nudDirectPrice.Enabled = false;
                    }
                    else
                    {
                        this.nudDirectPrice.Enabled = (this.nudDirectPrice.Value == 0);
                    }
                }
            }
        }


        /// <summary>
        /// 计算委托金额
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateBalance()
        {
            if (spotEntrustEntity == null)
            {
                return;
            }
            // Repeats the enablement rules of CalculateEntrustAmount so that CalculateBalance
            // gives the same control state when called on its own.
            if (CommFunc.JudgeNeedFliter53and54(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo)))
            {
                if (OrderInput.EntrusDirect == "13")
                {
                    if (Convert.ToInt32(OrderInput.MarketNo) == 2)
                    {
                        this.AmountControlEnabled = true;
                        this.BalanceControlEnabled = false;
                    }
                    else
                    {
                        this.AmountControlEnabled = false;
                        this.BalanceControlEnabled = true;
                    }
                }
            }
            else
            {
                this.BalanceControlEnabled = spotEntrustEntity.ShowAmount;
            }

            // In strategy mode the amount is always zero, both on screen and in OrderInput.
            if (this.rbStrategy.Checked)
            {
                this.neAmount.Value = 0;
                OrderInput.EntrustAmount = 0;
            }
            else
            {
                if (CommFunc.JudgeNeedFliter53and54(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo)))
                {
                    if (OrderInput.EntrusDirect == "13")
                    {
                        // Matched codes with direction "13" in market "1" show the stored
                        // EntrustAmount and return early, skipping the formula, the quotation
                        // override and the zeroing for directions 30 and 31.
                        if ("1" == OrderInput.MarketNo)
                        {
                            neAmount.Value = OrderInput.EntrustAmount;
                            return;
                        }
                    }
                }
                string strMarketPriceAmount = string.Empty;
                strMarketPriceAmount = spotEntrustEntity.MarketPriceAmount;
                // The trimmed MarketPriceAmount code picks the formula; unknown codes fall to
                // quantity × typed price.
                string strAmount = strMarketPriceAmount.Trim();
                switch (strAmount)
                {
                    case FixedFormula.Amount_00:
                        neAmount.Value = 0;
                        break;
                    case FixedFormula.Amount_01:
                        neAmount.Value = OrderInput.EntrustNum * 100;
                        break;
                    case FixedFormula.Amount_02:
                        // Without a quotation the limit price counts as 0, giving a zero amount.
                        decimal zdPrice = _quotation == null ? 0 : Convert.ToDecimal(_quotation.UplimitedPrice);
                        neAmount.Value = OrderInput.EntrustNum * zdPrice;
                        break;
                    case FixedFormula.Amount_03:
                        decimal dtPrice = _quotation == null ? 0 : Convert.ToDecimal(_quotation.DownlimitedPrice);
                        neAmount.Value = OrderInput.EntrustNum * dtPrice;
                        break;
                    case FixedFormula.Amount_04:
                        BRITEREX.Cache.IBondQueryCache bondQ = GlobalContext.GContext.Get<IClientCacheReader>().BondQuery.GetPK(Convert.ToInt32(OrderInput.MarketNo), OrderInput.StockCode);
                        decimal bdsx = 0;
                        // For net-price bonds the cached BondInterest is added to the typed price;
                        // e.g. 10 × (99.5 + 1.2) = 1007.
                        if (bondQ.IsNetPrice)
                        {
                            bdsx = Convert.ToDecimal(bondQ.BondInterest);
                        }
                        neAmount.Value = OrderInput.EntrustNum * (nudDirectPrice.Value + bdsx);
                        break;
                    case FixedFormula.Amount_05:
                        if (2 == Convert.ToInt16(OrderInput.MarketNo))
                        {
                            neAmount.Value = Convert.ToDecimal(CommFunc.GetCalculatePrice(spotEntrustEntity, OrderInput.PriceType, Convert.ToInt32(OrderInput.MarketNo), OrderInput.StockCode, Convert.ToDouble(nudDirectPrice.Value), BondCacheType.Merge)) * OrderInput.EntrustNum;
                        }
                        else
                        {
                            neAmount.Value = OrderInput.EntrustNum * nudDirectPrice.Value;
                        }
                        break;
                    default:
                        neAmount.Value = OrderInput.EntrustNum * nudDirectPrice.Value;
                        break;
                }

                // For non-Kcb codes in markets 1 and 2, an available snapshot replaces the formula
                // result. The amount control first receives a price: the upper limit for direction
                // "1" and the lower limit for direction "2" when entrustUseTopDownPrice is set,
                // otherwise the latest price.
                if (!CommFunc.isKcbStock(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo)))
                {
                    if (Convert.ToInt32(OrderInput.MarketNo) == 1 || Convert.ToInt32(OrderInput.MarketNo) == 2)
                    {

                        BRITEREX.Cache.IQuotationCache q = GlobalContext.GContext.Get<QuotationService.IQuotationService>().GetSnapShot(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo), true, QuotationService.ProxyQuotationType.HQFive, true);
                        if (q != null)
                        {
                            if (PubSysParamHelper.entrustUseTopDownPrice)
                            {
                                if (OrderInput.EntrusDirect == "1")
                                {
                                    neAmount.Value = Convert.ToDecimal(q.UplimitedPrice);
                                }
                                else if (OrderInput.EntrusDirect == "2")
                                {
                                    neAmount.Value = Convert.ToDecimal(q.DownlimitedPrice);
                                }
                                else
                                {
                                    neAmount.Value = Convert.ToDecimal(PositionCalculate.GetnewPrice(q, 0));
                                }
                            }
                            else
                            {
                                neAmount.Value = Convert.ToDecimal(PositionCalculate.GetnewPrice(q, 0));
                            }

                            // The control briefly holds a price, so this multiplication must stay
                            // last; e.g. a limit of 10.5 and quantity 200 give 2100.
                            neAmount.Value = OrderInput.EntrustNum * neAmount.Value;
                        }

                    }
                }

                // OrderInput.EntrustAmount mirrors the control before directions 30 and 31 zero
                // both.
                OrderInput.EntrustAmount = neAmount.Value;
                if (OrderInput.EntrusDirect == "30" || OrderInput.EntrusDirect == "31")
                {
                    neAmount.Value = 0;
                    OrderInput.EntrustAmount = 0;
                }
            }
        }
        /// <summary>
        /// 可用信息此变化
        /// </summary>
        /// <param name="availList"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ChangeAvailableInfo(List<AvailableShow> availList)
        {
            // Calls from other threads are re-posted to the UI thread with BeginInvoke, which does
            // not wait, and this call returns at once.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<List<AvailableShow>>(ChangeAvailableInfo), availList);
                return;
            }
            if (_useDataChange != null)
            {
                // When available info is hidden, subscribers receive showAvailsEmpty instead of
                // the real list; with no subscriber the update is dropped.
                if (this.NotShowAvailInfo)
                {
                    _useDataChange(this, showAvailsEmpty);
                }
                else
                {
                    _useDataChange(this, availList);
                }
            }
        }


        /// <summary>
        /// Only strategy orders with direction "3" and goal type GoalType400103 are resized. The
        /// quantity is the amount divided by EachPrice, formatted with OddDefaultCal and the
        /// business MinVolume. The amount is then recomputed from that quantity, so the two agree;
        /// e.g. if 10000 / 99 formats to 100, the amount becomes 9900. A zero EachPrice skips the
        /// division entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void reSetEntrustNum()
        {
            if (this.rbStrategy.Checked)
            {
                string blockType = CommFunc.getBlockType(OrderInput.StockCode,ConvertType.ToInt(this.OrderInput.MarketNo));
                StockNumberMode sNMode = BondInsParam.OddDefaultCal;
                InsBusinessEntity insBusinessEntity = BusinessComm.GetInsBusiness(ConvertType.ToInt(OrderInput.MarketNo), 
                    ConvertType.ToInt(OrderInput.StockTypeId) , ConvertType.ToInt(OrderInput.EntrusDirect), blockType);
                if (OrderInput.EntrusDirect == "3" 
                    && OrderInput.GoalType == FixedInsGoalType.GoalType400103)
                {
                    
                    double eachPrice = OrderInput.Strategyinput.EachPrice;
                    if (eachPrice != 0)
                    {
                        decimal canUserNum = OrderInput.EntrustAmount / Convert.ToDecimal(eachPrice);
                        OrderInput.EntrustNum = NumberHelper.StockNumberFormat(canUserNum, sNMode, insBusinessEntity.MinVolume);
                        OrderInput.EntrustAmount = OrderInput.EntrustNum * Convert.ToDecimal(OrderInput.Strategyinput.EachPrice);
                    }
                }
            }
        }
        #endregion
    }
}

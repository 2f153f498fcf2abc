/*
 * Validation, keyboard and lock-state handling for the bond order panel. Each HSValidating handler
 * reports failure by setting Result to false and giving an ErrorMessage, and never sets Result to
 * true, so a passing check leaves the arguments as it found them. SetExtraComboBoxValidate adds
 * the strategy-parameter controls to btnOrder's "ValidateGroup", or takes them out, so those
 * inputs are only checked when they are in use. GetTimeSpan, with TimeFormat, turns a start and
 * end time in Hmmss form into a step per second that leaves out the 11:30–13:00 break.
 * ProcessCmdKey changes where Tab goes from the reset button, and the two LockedChanged handlers
 * keep the asset and fund locks consistent and save them in SingleTradeLastRecord.Intance.
 */
using System;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.Service;
using BRITEREX.Service.DE;
using BRITEREX.Service.EQ;
using BRITEREX.TaskWF;
using HSUCF.Controls;
using System.Globalization;
using BRITEREX.QuotationService;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 固收下单面板公共 Control
    /// 主要包含：下单界面公共部分
    /// 所属项目：BizControl.Bond
    /// </summary>
    public partial class CommonOrderPanel : OUserControl, IFixedInsOrderView
    {

        /// <summary>
        /// Turns validation on or off for the seventeen strategy-parameter controls, which go from
        /// the number mode through the minimum entrust balance. When doValidate is true, each
        /// control joins btnOrder's "ValidateGroup" and gets its own failure message. The else
        /// branch makes the same two calls on the same seventeen controls, so a control added to
        /// one branch has to be added to the other as well.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetExtraComboBoxValidate(bool doValidate)
        {
            if (doValidate)
            {
                //普通组件的校验

                //数量方式校验


                this.btnOrder.SetValidateGroup(this.cmbNumMode, "ValidateGroup");
                // Each control's group and its fail text are set as a pair. This keeps the message
                // tied to the control that fails.
                this.btnOrder.SetValidateFailText(this.cmbNumMode, Properties.Resources.NumModeNotEmpty);

                this.btnOrder.SetValidateGroup(this.neEachNum, "ValidateGroup");
                this.btnOrder.SetValidateFailText(this.neEachNum, Properties.Resources.EachNumNotEmpty);


                this.btnOrder.SetValidateGroup(this.cmbH5Mode, "ValidateGroup");
                this.btnOrder.SetValidateFailText(this.cmbH5Mode, Properties.Resources.QuotationTypeNotEmpty);

                this.btnOrder.SetValidateGroup(this.neNumPercent, "ValidateGroup");
                this.btnOrder.SetValidateFailText(this.neNumPercent, Properties.Resources.NumProportionIsEmpty);

                this.btnOrder.SetValidateGroup(this.cmbOffsetMode, "ValidateGroup");
                this.btnOrder.SetValidateFailText(this.cmbOffsetMode, Properties.Resources.DeviationModeNotEmpty);

                this.btnOrder.SetValidateGroup(this.neOffsetNum, "ValidateGroup");
                this.btnOrder.SetValidateFailText(this.neOffsetNum, Properties.Resources.DeviationNumNotEmpty);

                this.btnOrder.SetValidateGroup(this.dtpStartTime, "ValidateGroup");
                this.btnOrder.SetValidateFailText(this.dtpStartTime, Properties.Resources.BeginTimeNotEmpty);

                this.btnOrder.SetValidateGroup(this.dtpEndTime, "ValidateGroup");
                this.btnOrder.SetValidateFailText(this.dtpEndTime, Properties.Resources.EndTimeNotEmpty);

                this.btnOrder.SetValidateGroup(this.neScanTick, "ValidateGroup");
                this.btnOrder.SetValidateFailText(this.neScanTick, Properties.Resources.ScanningIntervalNotEmpty);

                this.btnOrder.SetValidateGroup(this.cmbPriceMode, "ValidateGroup");
                this.btnOrder.SetValidateFailText(this.cmbPriceMode, Properties.Resources.PriceModeNotEmpty);

                this.btnOrder.SetValidateGroup(this.neEachPrice, "ValidateGroup");
                this.btnOrder.SetValidateFailText(this.neEachPrice, Properties.Resources.EnchPriceNotEmpty);

                this.btnOrder.SetValidateGroup(this.cmbH5Price, "ValidateGroup");
                this.btnOrder.SetValidateFailText(this.cmbH5Price, Properties.Resources.QuotationPriceNotEmpty);

                this.btnOrder.SetValidateGroup(this.cmbPriceTypeParam, "ValidateGroup");
                this.btnOrder.SetValidateFailText(this.cmbPriceTypeParam, Properties.Resources.PriceTypeNotEmpty);

                this.btnOrder.SetValidateGroup(this.nePriceRatio, "ValidateGroup");
                this.btnOrder.SetValidateFailText(this.nePriceRatio, Properties.Resources.PriceIncreaseNotEmpty);

                this.btnOrder.SetValidateGroup(this.cmbLimitPriceDefine, "ValidateGroup");
                this.btnOrder.SetValidateFailText(this.cmbLimitPriceDefine, Properties.Resources.ExtremePriceDefinitionNotEmpty);

                this.btnOrder.SetValidateGroup(this.neLimitPrice, "ValidateGroup");
                this.btnOrder.SetValidateFailText(this.neLimitPrice, Properties.Resources.ExtremePriceNotEmpty);
                //最小委托余额
                this.btnOrder.SetValidateGroup(this.txtMinEntrustBalance, "ValidateGroup");
                this.btnOrder.SetValidateFailText(this.txtMinEntrustBalance,
                    "");

            }
            else
            {
                // Every control registered above is passed here with empty strings in place of
                // both the group name and the message.
                this.btnOrder.SetValidateGroup(this.cmbNumMode, "");
                this.btnOrder.SetValidateFailText(this.cmbNumMode, "");

                this.btnOrder.SetValidateGroup(this.neEachNum, "");
                this.btnOrder.SetValidateFailText(this.neEachNum, "");


                this.btnOrder.SetValidateGroup(this.cmbH5Mode, "");
                this.btnOrder.SetValidateFailText(this.cmbH5Mode, "");

                this.btnOrder.SetValidateGroup(this.neNumPercent, "");
                this.btnOrder.SetValidateFailText(this.neNumPercent, "");

                this.btnOrder.SetValidateGroup(this.cmbOffsetMode, "");
                this.btnOrder.SetValidateFailText(this.cmbOffsetMode, "");

                this.btnOrder.SetValidateGroup(this.neOffsetNum, "");
                this.btnOrder.SetValidateFailText(this.neOffsetNum, "");

                this.btnOrder.SetValidateGroup(this.dtpStartTime, "");
                this.btnOrder.SetValidateFailText(this.dtpStartTime, "");

                this.btnOrder.SetValidateGroup(this.dtpEndTime, "");
                this.btnOrder.SetValidateFailText(this.dtpEndTime, "");

                this.btnOrder.SetValidateGroup(this.neScanTick, "");
                this.btnOrder.SetValidateFailText(this.neScanTick, "");

                this.btnOrder.SetValidateGroup(this.cmbPriceMode, "");
                this.btnOrder.SetValidateFailText(this.cmbPriceMode, "");

                this.btnOrder.SetValidateGroup(this.neEachPrice, "");
                this.btnOrder.SetValidateFailText(this.neEachPrice, "");

                this.btnOrder.SetValidateGroup(this.cmbH5Price, "");
                this.btnOrder.SetValidateFailText(this.cmbH5Price, "");

                this.btnOrder.SetValidateGroup(this.cmbPriceTypeParam, "");
                this.btnOrder.SetValidateFailText(this.cmbPriceTypeParam, "");

                this.btnOrder.SetValidateGroup(this.nePriceRatio, "");
                this.btnOrder.SetValidateFailText(this.nePriceRatio, "");


                this.btnOrder.SetValidateGroup(this.cmbLimitPriceDefine, "");
                this.btnOrder.SetValidateFailText(this.cmbLimitPriceDefine, "");

                this.btnOrder.SetValidateGroup(this.neLimitPrice, "");
                this.btnOrder.SetValidateFailText(this.neLimitPrice, "");
                this.btnOrder.SetValidateGroup(this.txtMinEntrustBalance, "");
                this.btnOrder.SetValidateFailText(this.txtMinEntrustBalance, "");

            }
        }


        /// <summary>
        /// Rejects a zero direct price. For the StockBuybackClose and EntrustSell directions a zero
        /// price always fails. For any other direction it fails only when spotEntrustEntity is set
        /// and CommFunc.NeedBizPrice says that entity needs a price.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void nud_directPrice_HSValidating(object sender, HSValidatingEventArgs e)
        {
            // cmbDirect.Value is a string, so each enum member is cast to int and then turned into
            // a string before the two are compared.
            if (this.cmbDirect.Value == ((int)DictEquBondTran.StockBuybackClose).ToString()
                || this.cmbDirect.Value == ((int)DictEquBondTran.EntrustSell).ToString())
            {
                if (nudDirectPrice.Value == 0)
                {
                    e.ErrorMessage = nudDirectPrice.LabelText + Properties.Resources.PriceIsNotZero;
                    e.Result = false;
                }
            }
            else
            {
                // The null test comes first, so NeedBizPrice is never called without an entity.
                if (spotEntrustEntity != null
                    && CommFunc.NeedBizPrice(spotEntrustEntity) && nudDirectPrice.Value == 0)
                {
                    e.ErrorMessage = nudDirectPrice.LabelText + Properties.Resources.PriceIsNotZero;
                    e.Result = false;
                }

            }
        }

        /// <summary>
        /// Checks the order quantity. A zero quantity always fails. The message comes from the
        /// first case that matches, in this order: no spot entity, nothing left to trade in
        /// OraderTrade mode, a RecordBuy on a code that JudgeNeedFliter53and54 flags, a positive
        /// buy unit on a non-sell direction, and otherwise the minimum increment. A non-zero
        /// quantity is only checked further for a BondBuy whose cached PriceInterval is non-zero.
        /// There it is compared with DownlimitedAmount.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void nud_num_HSValidating(object sender, HSValidatingEventArgs e)
        {
            if (nudNum.Value == 0)
            {
                // Result is set before the message is chosen, so every zero-quantity branch below
                // fails, even though each one only sets the text.
                e.Result = false;
                if (spotEntrustEntity == null)
                {
                    e.ErrorMessage = Properties.Resources.InputAmountNotZero;
                }
                else if (_insRemainNum == 0
                    && orderPlateMode == OrderMode.OraderTrade)
                {
                    e.ErrorMessage = Properties.Resources.InputSellAmount;
                }
                else if (CommFunc.JudgeNeedFliter53and54(insOrderEntity.StockCode, insOrderEntity.MarketNo)
                    && insOrderEntity.EntrustDirection == (int)DictEquBondTran.RecordBuy)
                {
                    e.ErrorMessage = Properties.Resources.InputAmountNotZeroStkTrdMarket;
                }
                else if (this.bondTradeParamQueryCache != null && this.bondTradeParamQueryCache.BuyUnit > 0 &&
                    insOrderEntity.EntrustDirection != (int)DictEquBondTran.Recordsell
                    && insOrderEntity.EntrustDirection != (int)DictEquBondTran.Sell)
                {
                    // In 张/手 the minimum buy unit is shown as is. In 万元 it is
                    // divided by 100, e.g. a buy unit of 1000 is shown as 10.
                    double minBuyUnitTemp = insOrderEntity.AmountUnit == Dict.EntrustAmountUnit.ShareNum
                        ? this.bondTradeParamQueryCache.BuyUnit
                        : this.bondTradeParamQueryCache.BuyUnit / 100;
                    // The prefix and the figure both depend on AmountUnit, so the label always
                    // matches the unit that minBuyUnitTemp was scaled to.
                    e.ErrorMessage = (insOrderEntity.AmountUnit == Dict.EntrustAmountUnit.ShareNum ? Properties.Resources.AmountShare : Properties.Resources.BondHandInput)
                        + "，"
                        + Properties.Resources.MinBuyUnit + "：" + minBuyUnitTemp + "。";
                }
                else
                {
                    // The minimum volume is shown per unit in the same way: a MinVolume of 100
                    // reads 1 when the unit is not 张/手.
                    double _temp = insOrderEntity.AmountUnit == Dict.EntrustAmountUnit.ShareNum
                        ? this.spotEntrustEntity.MinVolume
                        : System.Convert.ToDouble(this.spotEntrustEntity.MinVolume) / 100;
                    // Recordsell and Sell directions reach this branch even when a buy unit is
                    // cached, so sells are told about the minimum increment rather than the buy
                    // unit.
                    e.ErrorMessage = (insOrderEntity.AmountUnit == Dict.EntrustAmountUnit.ShareNum ? Properties.Resources.AmountShare : Properties.Resources.BondHandInput)
                        + "，"
                        + Properties.Resources.MinIncrement + "：" + _temp + "。";
                }
            }
            else if (insOrderEntity.EntrustDirection == (int)DictEquBondTran.BondBuy
                && this.bondTradeParamQueryCache != null
                && !NumberHelper.DoubleEqualZero(this.bondTradeParamQueryCache.PriceInterval)
                )
            {
                //小额报单限制的限制数量
                if (insOrderEntity.AmountUnit == Dict.EntrustAmountUnit.CashBalance)
                {
                    // For 万元 the lower limit is divided by 100 before comparing. A
                    // limit of zero or below switches the check off.
                    if (this.bondTradeParamQueryCache.DownlimitedAmount > 0 &&
                        Convert.ToDouble(nudNum.Value) < this.bondTradeParamQueryCache.DownlimitedAmount / 100)
                    {
                        // Example: DownlimitedAmount 1000, unit CashBalance, entered value 5. The
                        // threshold is 10 and 5 < 10, so this fails with the message ending in 10.
                        e.Result = false;
                        e.ErrorMessage = Properties.Resources.LinitedAmount + (this.bondTradeParamQueryCache.DownlimitedAmount / 100).ToString();
                    }
                }
                else
                {
                    // For the other units the raw DownlimitedAmount is the threshold. With a limit
                    // of 1000, an entry of 999 fails and an entry of 1000 passes, because the
                    // comparison is strict.
                    if (this.bondTradeParamQueryCache.DownlimitedAmount > 0 &&
                        Convert.ToDouble(nudNum.Value) < this.bondTradeParamQueryCache.DownlimitedAmount)
                    {
                        e.Result = false;
                        e.ErrorMessage = Properties.Resources.LinitedAmount + this.bondTradeParamQueryCache.DownlimitedAmount;
                    }
                }
            }
        }


        /// <summary>
        /// Rejects a zero quotation balance in neAmount. Any non-zero value passes, including a
        /// negative one if the control allows it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private void ne_amount_HSValidating(object sender, HSValidatingEventArgs e)
        {
            if (this.neAmount.Value == 0)
            {
                e.Result = false;
                e.ErrorMessage = Properties.Resources.QuotationBalanceNotZero;
            }
        }


        /// <summary>
        /// Both pickers' values are converted to integers and compared as numbers. For times kept
        /// as Hmmss digits, 93000 &lt; 150000 gives the right order. Equal start and end times
        /// pass, since only begin &gt; end fails.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private void dtp_endTime_HSValidating(object sender, HSValidatingEventArgs e)
        {
            //结束时间应大于开始时间
            int beginTime = System.Convert.ToInt32(this.dtpStartTime.Value);
            int endTime = System.Convert.ToInt32(this.dtpEndTime.Value);
            if (beginTime > endTime)
            {
                e.Result = false;
                e.ErrorMessage = Properties.Resources.EndTime_BeyondBeginingTime;
            }
        }


        /// <summary>
        /// Checks the per-order quantity only while rbStrategy is checked. The three tests run in
        /// order and only the first failure is reported.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private void ne_eachNum_HSValidating(object sender, HSValidatingEventArgs e)
        {
            //每次数量
            if ((this.rbStrategy.Checked) && (this.neEachNum.Value == 0))
            {
                e.ErrorMessage = Properties.Resources.InputAmountNotZero;
                e.Result = false;
            }
            else if ((this.rbStrategy.Checked) && (this.neEachNum.Value % this.neEachNum.Increment != 0))
            {
                e.ErrorMessage = this.neEachNum.LabelText + Properties.Resources.MustIsIncrement;
                e.Result = false;
            }
            else if ((this.rbStrategy.Checked) && (this.neEachNum.Value < 200)
                && cmbStock.SelectedStockCache != null)
            {
                bool bIsKChange = cmbStock.SelectedStockCache.BoardType == (char)StockBoardType.KC;
                if ((bIsKChange) && (cmbDirect != null) &&
                    cmbDirect.Value == Convert.ToInt32(DictEquBondTran.Buy).ToString())
                {
                    e.ErrorMessage = Properties.Resources.StockKCmin_OrderNumMoreThan200;
                    e.Result = false;
                }
            }
        }


        /// <summary>
        /// The increment rule applies only while rbStrategy is checked and the label is
        /// CommonQuote.client_strategyOffsetNum. The control is reused under other labels, and
        /// those are left unchecked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private void ne_offsetNum_HSValidating(object sender, HSValidatingEventArgs e)
        {
            //波动幅度
            if ((this.rbStrategy.Checked) && (this.neOffsetNum.LabelText == CommonQuote.client_strategyOffsetNum) &&
                (this.neOffsetNum.Value % this.neOffsetNum.Increment != 0))
            {
                e.ErrorMessage = this.neOffsetNum.LabelText + Properties.Resources.MustIsIncrement;
                e.Result = false;
            }
        }


        /// <summary>
        /// In strategy mode a zero per-order price fails. Outside strategy mode any value passes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private void ne_eachPrice_HSValidating(object sender, HSValidatingEventArgs e)
        {
            //每次委托价格
            if ((this.rbStrategy.Checked) && (this.neEachPrice.Value == 0))
            {
                e.ErrorMessage = Properties.Resources.InputEachPriceNotZero;
                e.Result = false;
            }
        }


        /// <summary>
        /// In strategy mode the per-order percentage must be non-zero. Outside it this check is
        /// skipped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]

        private void ne_numPercent_HSValidating(object sender, HSValidatingEventArgs e)
        {
            //每次划出百分比
            if ((this.rbStrategy.Checked) && (this.neNumPercent.Value == 0))
            {
                e.ErrorMessage = Properties.Resources.InputRIValueNoneZero;
                e.Result = false;
            }
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void txtMinEntrustBalance_HSValidating(object sender, HSValidatingEventArgs e)
        {
        }


        /// <summary>
        /// Fails until an instrument has been chosen in cmbStock, judged by SelectedStockCache
        /// being null rather than by the typed text.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmbStock_HSValidating(object sender, HSValidatingEventArgs e)
        {
            if (this.cmbStock.SelectedStockCache == null)
            {
                e.ErrorMessage = Properties.Resources.PleaseChooseInstrument;
                e.Result = false;
            }
        }


        /// <summary>
        /// Returns neScanTick × 100 divided by the trading seconds between the two Hmmss strings,
        /// with 11:30:00–13:00:00 left out. It returns 0 when the end is before the start, when the
        /// adjusted span is not positive, or when parsing fails. Int32.Parse at the top is outside
        /// any try block, so a non-numeric argument throws to the caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private decimal GetTimeSpan(string sBeginTime, string sEndTime)
        {
            int beginTime = Int32.Parse(sBeginTime);
            int endTime = Int32.Parse(sEndTime);
            DateTime time;
            // This test uses the unadjusted values, so a pair that only becomes reversed after the
            // break adjustment gets past it.
            if (endTime < beginTime) return 0;
            // A start inside the break moves to 13:00:00. Example: 120000 to 125000 passes the
            // check above, the start becomes 130000, the span is negative and the result is 0.
            if (beginTime >= 113000 && beginTime <= 130000)
            {
                beginTime = 130000;
            }
            else
            {
                // A range that spans the whole break has its end pulled back 1.5 hours instead.
                // Example: 93000 to 140000 gives an end of 123000, so the span is 9:30–12:30, or
                // 10800 seconds.
                if (beginTime <= 113000 && endTime >= 130000)
                {
                    try
                    {
                        time = DateTime.ParseExact(sEndTime, "Hmmss", CultureInfo.InvariantCulture);
                        time = time.AddHours(-1.5);
                        // After the shift the end may fall inside the break, where it is kept as
                        // it is.
                        endTime = System.Convert.ToInt32(time.ToString("Hmmss"));
                    }
                    catch (Exception e)
                    {
                        // If the shift fails, only a log entry is written and endTime keeps its
                        // unshifted value, so the break is counted in the span.
                        GContext.Get<ILogManager>().LogException("Common", "GetTimeSpan方法截取开始结束时间出错:", e);
                    }
                }
                else if (endTime > 113000 && endTime <= 130000)
                {
                    endTime = 113000;
                }
            }
            /*
            * DateTime是年月日时分秒组成的，转换现在的时间为标准的DateTime结构
            * */
            decimal numIncrement = 0;
            try
            {
                // beginTime and endTime are ints here, so leading zeros are gone. TimeFormat pads
                // them back to six digits, for example 93000 becomes "093000", before parsing.
                DateTime beginTimeObj = DateTime.ParseExact(TimeFormat(beginTime.ToString(), 6), "Hmmss",
                    CultureInfo.InvariantCulture);
                DateTime endTimeObj = DateTime.ParseExact(TimeFormat(endTime.ToString(), 6), "Hmmss",
                    CultureInfo.InvariantCulture);

                /*
                 * 根据两个时间点判断是否超过设定时间（比较秒和转化为秒）
                * */
                TimeSpan ts = endTimeObj - beginTimeObj;
                int span = (int)ts.TotalSeconds;

                /*
                * 方案：用时间间隔除以一段等分的份数。
                * */
                if (span > 0)
                {
                    // Example: neScanTick 3 over 10800 seconds gives 300 / 10800, about 0.0278.
                    // The division is in decimal, so the fraction is kept.
                    numIncrement = (this.neScanTick.Value) * 100 / span;
                }
                else
                {
                    numIncrement = 0;
                }
            }
            catch (Exception e)
            {
                // On a parse failure numIncrement is still 0, so the caller gets 0 and the error
                // only appears in the log.
                GContext.Get<ILogManager>().LogException("Common", "GetTimeSpan方法出错:", e);
            }
            return numIncrement;
        }

        /// <summary>
        /// Left-pads sTime with '0' until it is iFillLength characters long. A string already that
        /// long or longer comes back unchanged, so "123000" stays "123000".
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string TimeFormat(string sTime, int iFillLength)
        {
            string sReturn = sTime;
            for (; sReturn.Length < iFillLength; sReturn = "0" + sReturn) ;
            return sReturn;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void dtp_endTime_Leave(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmb_numtype_SplitItemClick(object sender, SplitItemEventArgs e)
        {
        }


        /// <summary>
        /// Handles Tab pressed while btnReset has focus and returns true, so the key never reaches
        /// the base handler. In SportTrade mode focus goes to cmbStock. In OraderTrade mode it goes
        /// to the first enabled control of price, quantity and balance, and to btnOrder when none
        /// of them is enabled. In ComboTrade mode, or any other mode, nothing moves but the Tab is
        /// still consumed. Every other key goes to the base implementation.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (btnReset.Focused && keyData == System.Windows.Forms.Keys.Tab)
            {
                switch (orderPlateMode)
                {
                    case OrderMode.SportTrade:
                        cmbStock.Focus();
                        break;
                    case OrderMode.OraderTrade:
                        if (nudDirectPrice.Enabled)
                        {
                            nudDirectPrice.Focus();
                        }
                        else if (AmountControlEnabled)
                        {
                            nudNum.Focus();
                        }
                        else if (BalanceControlEnabled)
                        {
                            neAmount.Focus();
                        }
                        else
                        {
                            btnOrder.Focus();
                        }
                        break;
                    case OrderMode.ComboTrade:
                        break;
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }


        /// <summary>
        /// Saves the asset combination's lock state and value in the shared SingleTradeLastRecord
        /// instance. An empty value returns early, so nothing is saved for it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmb_assat_LockedChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbAssat.Value)) return;
            SingleTradeLastRecord.Intance.AssetIsLocked = cmbAssat.IsLocked;
            SingleTradeLastRecord.Intance.LastAssetCombi = cmbAssat.Value;
            //如果资产组合锁定了，产品代码必须锁定
            if (cmbAssat.IsLocked && cmbFund.EnableLockMode)
            {
                cmbFund.IsLocked = true;
            }
        }


        /// <summary>
        /// Mirrors the asset handler for the fund, with the rule reversed. An unlocked fund forces
        /// the asset combination to unlock, while locking the fund leaves the asset lock alone.
        /// Together the two handlers never leave the asset locked while the fund is unlocked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmb_fund_LockedChanged(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(cmbFund.Value)) return;
            SingleTradeLastRecord.Intance.FundIsLocked = cmbFund.IsLocked;
            SingleTradeLastRecord.Intance.LastFund = cmbFund.Value;
            //如果产品组合解锁了，资产组合也必须解锁
            if (!cmbFund.IsLocked)
            {
                cmbAssat.IsLocked = false;
            }
        }
    }
}

/*
 * Reconfigures the strategy order inputs whenever the offset-mode, price-mode or limit-price combo
 * changes. Each handler stores the combo's first character into OrderInput.Strategyinput, then
 * sets the unit, step, range and visibility of the related numeric inputs. A price-mode change
 * ends in setKcbProtectPrice, which shows the protectPrice field only in mode 4 for a stock that
 * CommFunc.isKcbStock accepts. That field's value comes from the quotation snapshot that
 * AsynGetUpDownPrice fetches in the background into the shared _quotation field.
 * protectPriceSetProperty and checkCancelSetSetProperty build controls by hand, so protectPrice
 * must exist before mode 4 is applied.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BRITEREX.BizControl.Bond
{
    using BRITEREX.BaseControlWF;
    using BRITEREX.BizControlWF;
    using BRITEREX.Cache;
    using BRITEREX.Common;
    using BRITEREX.EquityCommon;
    using BRITEREX.GlobalContext;
    using BRITEREX.QuotationService;
    using HSUCF.Controls;
    using BRITEREX.TaskWF;
    using System.Runtime.CompilerServices;
    using BRITEREX.ThemeWF.Skin;
       
    
    public partial class CommonOrderPanel : OUserControl , IFixedInsOrderView
    {
        /// <summary>
        /// 设置控件组验证
        /// </summary>
        /// <param name="groups"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetControlGroups(string groups)
        {            
            // Registers each of the eleven strategy inputs with btnOrder under the one group name
            // passed in. An input left out of this list is not put in that group.
            this.btnOrder.SetValidateGroup(this.neEachNum, groups);
            this.btnOrder.SetValidateGroup(this.cmbH5Mode, groups);
            this.btnOrder.SetValidateGroup(this.neNumPercent, groups);
            this.btnOrder.SetValidateGroup(this.neOffsetNum, groups);
            this.btnOrder.SetValidateGroup(this.neEachPrice, groups);
            this.btnOrder.SetValidateGroup(this.cmbH5Price, groups);
            this.btnOrder.SetValidateGroup(this.cmbPriceTypeParam, groups);
            this.btnOrder.SetValidateGroup(this.nePriceRatio, groups);
            this.btnOrder.SetValidateGroup(this.cmbLimitPriceDefine, groups);
            this.btnOrder.SetValidateGroup(this.neLimitPrice, groups);
            this.btnOrder.SetValidateGroup(this.txtMinEntrustBalance, groups);
        }


        /// <summary>
        /// 偏移方式事件响应
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmb_offsetMode_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            // An empty or whitespace value returns early and leaves neOffsetNum and OffsetMode as
            // they were. It also guarantees that Value[0] exists at the end of the method.
            if (string.IsNullOrWhiteSpace(cmbOffsetMode.Value)) return;
            // "2" switches the offset to a percentage with two decimals, a 0.01 step and a maximum
            // of 100. Every other non-empty value gets the quantity setup below.
            if (cmbOffsetMode.Value == "2")
            {
                neOffsetNum.LabelText = Lang.Bond_Fixedins;
                neOffsetNum.DecimalPlaces = 2;
                neOffsetNum.NumericUpDownUnit = NumericUpDownUnit.Percent;
                neOffsetNum.Increment = (decimal)0.01;
                neOffsetNum.Maximum = 100;
                // Clearing drops a value that was typed under the previous unit and range.
                neOffsetNum.Clear();
            }
            else
            {
                neOffsetNum.LabelText = Lang.Bond_Price;
                neOffsetNum.DecimalPlaces = 0;
                // The quantity offset reuses the unit of the per-order quantity input neEachNum.
                neOffsetNum.NumericUpDownUnit = neEachNum.NumericUpDownUnit;
                // The step follows the entity's MinVolume when one is loaded, so MinVolume 10
                // gives steps of 10. Without an entity the step is 1.
                if (spotEntrustEntity != null)
                {
                    neOffsetNum.Increment = (decimal)spotEntrustEntity.MinVolume;
                }
                else
                {
                    neOffsetNum.Increment = 1;
                }
                neOffsetNum.Maximum = 100000000;
                neOffsetNum.Clear();
            }
            // Only the first character is stored, so "2" becomes '2' and any longer code would be
            // cut to its first character.
            OrderInput.Strategyinput.OffsetMode = Convert.ToChar(cmbOffsetMode.Value[0]);
        }

        /// <summary>
        /// 设置价格类型事件处理(设置控件可见性执行)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmb_priceMode_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            // The early return on empty input also guarantees Value[0] on the next lines.
            if (string.IsNullOrWhiteSpace(cmbPriceMode.Value)) return;
            string strValue = cmbPriceMode.Value;
            // PriceMode is stored before the switch, so a value the switch does not handle is
            // still recorded.
            OrderInput.Strategyinput.PriceMode = Convert.ToChar(cmbPriceMode.Value[0]);
            if (strValue.Length > 0)
            {
                // Convert.ToInt32 throws on a non-numeric value. Numbers outside 1–4 keep the
                // current visibility but still reset cmbLimitPriceDefine's lists and call
                // setKcbProtectPrice.
                switch (Convert.ToInt32(strValue))
                {
                    // 指定计划
                    case 1:
                        // Mode 1 hides every price input, including the limit-price pair.
                        neEachPrice.Visible = false;
                        cmbPriceTypeParam.Visible = false;
                        cmbH5Price.Visible = false;
                        nePriceRatio.Visible = false;
                        cmbLimitPriceDefine.Visible = false;
                        neLimitPrice.Visible = false;
                        break;
                    // 指定价时
                    case 2:
                        neEachPrice.Visible = true;
                        cmbPriceTypeParam.Visible = false;
                        cmbH5Price.Visible = false;
                        nePriceRatio.Visible = true;
                        cmbLimitPriceDefine.Visible = true;
                        // neLimitPrice is shown only when cmbLimitPriceDefine holds a value other
                        // than LimitNone or curset. Cases 3 and 4 repeat the same test.
                        neLimitPrice.Visible = (string.IsNullOrWhiteSpace(cmbLimitPriceDefine.Value) || (cmbLimitPriceDefine.Value == ((int)ComDomesticLatePrice.LimitNone).ToString()) || (cmbLimitPriceDefine.Value == ((int)ComDomesticLatePrice.curset).ToString())) ? false : true;
                        break;
                    // H5指定价
                    case 3:
                        neEachPrice.Visible = false;
                        cmbPriceTypeParam.Visible = false;
                        cmbH5Price.Visible = true;
                        nePriceRatio.Visible = true;
                        cmbLimitPriceDefine.Visible = true;
                        neLimitPrice.Visible = (string.IsNullOrWhiteSpace(cmbLimitPriceDefine.Value) || (cmbLimitPriceDefine.Value == ((int)ComDomesticLatePrice.LimitNone).ToString()) || (cmbLimitPriceDefine.Value == ((int)ComDomesticLatePrice.curset).ToString())) ? false : true;
                        break;
                    // 指定限时价
                    case 4:
                        neEachPrice.Visible = false;
                        cmbPriceTypeParam.Visible = true;
                        // Mode 4 removes the string codes of CounterParty, OwnParty and
                        // SpecifyParty from the combo's Includes list. No branch in this method
                        // adds them back after a later mode change.
                        if (cmbPriceTypeParam.Includes.Contains(((int)ComSpotParamPriceMode.CounterParty).ToString()))
                        {
                            cmbPriceTypeParam.Includes = cmbPriceTypeParam.Includes.Replace(((int)ComSpotParamPriceMode.CounterParty).ToString(), "");
                        }
                        if (cmbPriceTypeParam.Includes.Contains(((int)ComSpotParamPriceMode.OwnParty).ToString()))
                        {
                            cmbPriceTypeParam.Includes = cmbPriceTypeParam.Includes.Replace(((int)ComSpotParamPriceMode.OwnParty).ToString(), "");
                        }
                        if (cmbPriceTypeParam.Includes.Contains(((int)ComSpotParamPriceMode.SpecifyParty).ToString()))
                        {
                            cmbPriceTypeParam.Includes = cmbPriceTypeParam.Includes.Replace(((int)ComSpotParamPriceMode.SpecifyParty).ToString(), "");
                        }
                        cmbH5Price.Visible = false;
                        nePriceRatio.Visible = false;
                        cmbLimitPriceDefine.Visible = true;
                        neLimitPrice.Visible = (string.IsNullOrWhiteSpace(cmbLimitPriceDefine.Value) || (cmbLimitPriceDefine.Value == ((int)ComDomesticLatePrice.LimitNone).ToString()) || (cmbLimitPriceDefine.Value == ((int)ComDomesticLatePrice.curset).ToString())) ? false : true;
                        break;
                }
                // Mode 4 narrows the limit-price choices to curset alone. Every other mode clears
                // both Includes and Excludes.
                if (Convert.ToInt32(strValue) == 4)
                {
                    cmbLimitPriceDefine.Includes = ((int)ComDomesticLatePrice.curset).ToString();
                }
                else
                {
                    cmbLimitPriceDefine.Includes = "";
                    cmbLimitPriceDefine.Excludes = "";
                }

                // This runs last, so the protect-price layout is applied after the limit-price
                // combo has been set up.
                setKcbProtectPrice(Convert.ToInt32(strValue));
            }
        }

        /// <summary>
        /// 创设控保护限价设置属性
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void protectPriceSetProperty()
        {
            // Each call creates a new control and replaces the field, and the new control starts
            // with its default visibility.
            this.protectPrice = new OLabelNumericUpDown();
            this.protectPrice.DecimalPlaces = 2;            
            this.protectPrice.Font = new System.Drawing.Font("微软雅黑", 10F);
            // The decimal(int[]) form takes lo, mid, hi and flags, so {1,0,0,0} is 1 and
            // {99999,0,0,0} below is 99999.
            this.protectPrice.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.protectPrice.LabelText = "保护限价";
            this.protectPrice.LabelUnitWidth = 24;
            this.protectPrice.LabelWidth = 67;
            this.protectPrice.Location = new System.Drawing.Point(2, 227);
            this.protectPrice.Margin = new System.Windows.Forms.Padding(2, 5, 0, 0);
            this.protectPrice.MaxAllow = true;
            this.protectPrice.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});            
            this.protectPrice.Name = "KcbProtectPrice";
            this.protectPrice.NumericUpDownUnit = NumericUpDownUnit.JinE;
            this.protectPrice.Size = new System.Drawing.Size(264, 28);
            this.protectPrice.TabIndex = 6;
            this.protectPrice.ThousandsSeparator = true;
        }

        /// <summary>
        /// 创设控保护限价价格定位控件、设置价格
        /// </summary>
        /// <param name="priceMode">委托类型</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setKcbProtectPrice(int priceMode)
        {
            // Without an OrderInput the method returns before touching layout or visibility.
            if (OrderInput == null) return;
            // MarketNo is converted to int here, and a non-numeric market number throws.
            bool isKcbStock = CommFunc.isKcbStock(OrderInput.StockCode,Convert.ToInt32(OrderInput.MarketNo));
            // The protect price appears only when both conditions hold. Any other mode or stock
            // takes the else branch.
            if (priceMode == 4 && isKcbStock)
            {
                this.protectPrice.Visible = true;
                // The mode is passed as "4", which is none of the "0", "P" or "I" codes that
                // GetKcbProtectPrice turns into 0. The value therefore comes from the
                // quotation-based calculation.
                this.protectPrice.Value = Convert.ToDecimal(GetKcbProtectPrice(priceMode.ToString()));
                // protectPrice takes the limit-price combo's current position, and the combo moves
                // 32 pixels lower.
                this.protectPrice.Location = this.cmbLimitPriceDefine.Location;
                this.cmbLimitPriceDefine.Location = new System.Drawing.Point(this.protectPrice.Location.X,this.protectPrice.Location.Y + 32);
                // The protect price is copied into both ProtectEntrustPrice and EntrustPrice, so
                // it also becomes the entrust price.
                OrderInput.ProtectEntrustPrice = this.protectPrice.Value;
                OrderInput.EntrustPrice = OrderInput.ProtectEntrustPrice;
                // Without an entity the step stays 1 and the decimals stay 2, as set when the
                // control was built.
                if (spotEntrustEntity == null)
                    return;
                protectPrice.Increment = Convert.ToDecimal(spotEntrustEntity.PriceInterval);
                // Decimals come from the text length minus two for the "0." prefix. For example,
                // 0.005 prints as "0.005", length 5, giving 3 decimals, and a whole interval gives
                // 0.
                if (spotEntrustEntity.PriceInterval % 1 != 0)
                {
                    protectPrice.DecimalPlaces = (spotEntrustEntity.PriceInterval.ToString().Length - 2);
                }
                else
                {
                    protectPrice.DecimalPlaces = 0;
                }
                
            }
            else
            {
                // Outside the protect-price case, the limit-price combo returns to the fixed point
                // (2,194).
                this.cmbLimitPriceDefine.Location = new System.Drawing.Point(2,194);
                // protectPrice can still be null here if it was never built, so only hiding needs
                // the check.
                if (this.protectPrice == null)
                    return;
                this.protectPrice.Visible = false;
            }
        }

        /// <summary>
        /// 设置价格类型数字时间处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmb_limitPriceType_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            // The same early return keeps Value[0] valid.
            if (string.IsNullOrWhiteSpace(cmbLimitPriceDefine.Value)) return;
            string strValue = cmbLimitPriceDefine.Value;
            OrderInput.Strategyinput.LimitPriceDefine = Convert.ToChar(cmbLimitPriceDefine.Value[0]);
            if (strValue.Length > 0)
            {
                switch (Convert.ToInt32(strValue))
                {
                    // 不限
                    case 1:
                        neLimitPrice.Visible = false;
                        break;
                    // 价格
                    case 2:
                        neLimitPrice.Visible = true;
                        neLimitPrice.NumericUpDownUnit = NumericUpDownUnit.JinE;
                        // A price limit uses the same decimals and step as neEachPrice, so both
                        // price inputs move in identical ticks.
                        neLimitPrice.DecimalPlaces = neEachPrice.DecimalPlaces;
                        neLimitPrice.Increment = neEachPrice.Increment;
                        neLimitPrice.LabelText = Lang.EntrustWin_BiSaleis_Lb_Prce;
                        neLimitPrice.Maximum = 99999;
                        neLimitPrice.Clear();
                        break;
                    // 涨跌幅
                    case 3:
                    // Codes 3 to 6 share a percentage setup with two decimals, a step of 1 and a
                    // maximum of 100. Values outside 1–7 leave neLimitPrice unchanged.
                    case 4:
                    case 5:
                    case 6:
                        neLimitPrice.Visible = true;
                        neLimitPrice.NumericUpDownUnit = NumericUpDownUnit.Percent;
                        neLimitPrice.DecimalPlaces = 2;
                        neLimitPrice.Increment = 1;
                        neLimitPrice.LabelText = Lang.EntrustWin_BiSaleis_Lb_Fall;
                        neLimitPrice.Maximum = 100;
                        neLimitPrice.Clear();
                        break;
                    // 相对于最新价
                    case 7:
                        neLimitPrice.Visible = false;
                        break;
                }
            }
        }

        /// <summary>
        /// 异步获取行情快照
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AsynGetUpDownPrice(string marketNo,string stockCode)
        {
            // A fetch still running is stopped before a new one starts, so only the request for
            // the latest security continues.
            if (_asynManager.IsRunning<int,string>(GetUpDownPrice))
            {
                _asynManager.StopInvoke<int, string>(GetUpDownPrice);
            }
            // The market number is converted before the background call, so a non-numeric value
            // throws here on the caller's thread.
            _asynManager.BeginInvoke<int,string>(GetUpDownPrice, Convert.ToInt32((marketNo)), stockCode);
        }

        /// <summary>
        /// 获取行情快照
        /// </summary>
        /// <param name="context"></param>
        /// <param name="marketNo"></param>
        /// <param name="stockCode"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetUpDownPrice(BRITEREX.TaskWF.AsyncContext context, int marketNo, string stockCode)
        {
            // The snapshot lands in the shared _quotation field. GetPriceByParam and
            // GetKcbProtectPrice read whatever was last stored there when they run.
            _quotation = _h5Service.GetSnapShot(stockCode,marketNo,true,ProxyQuotationType.Bond, true);
        }

        /// <summary>
        /// 获取当前最新价
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetPriceByParam()
        {
            // The method returns 0 when no direction or no stock is selected.
            if (string.IsNullOrWhiteSpace(cmbDirect.Value) || cmbStock.Stock.IsNull()) return 0;
            int tradeType = Convert.ToInt32(cmbDirect.Value);
            // 其他
            if (tradeType == 25)
            {
                // Direction 25 short-circuits to a fixed price of 1, before the buy/sell check.
                return 1;
            }
            if (!CommFunc.IsBuySellDirection(tradeType))
            {
                return 0;
            }

            double tempPrice = 0;
            // Both price bases stay 0 in this method and are passed through as they are.
            int priceBaseBuy = 0;
            int priceBaseSell = 0;
            // OraderTrade mode takes the best price using the _autoSetPrice flag. Every other mode
            // takes the H5 price. The arguments there are in sell-then-buy order, but both are 0.
            if (orderPlateMode == OrderMode.OraderTrade)
            {
                tempPrice = CommFunc.GetBestPrice(_quotation, priceBaseBuy, priceBaseSell, tradeType, _autoSetPrice);
            }
            else
            {
                tempPrice = CommFunc.GetH5Price(_quotation, priceBaseSell, priceBaseBuy, true, 0);
            }

            return tempPrice;
        }

        /// <summary>
        /// 获取保护限价
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetKcbProtectPrice(string priceType)
        {
            if (string.IsNullOrWhiteSpace(cmbDirect.Value) || cmbStock.Stock.IsNull()) return 0;
            int tradeType = Convert.ToInt32(cmbDirect.Value);
            // Only directions 1 and 2 get a protect price, and every other direction returns 0.
            if (tradeType != 1 && tradeType != 2) return 0;
            if (priceType == '0'.ToString() || priceType == 'P'.ToString() || priceType == 'I'.ToString())
            {
                return 0;
            }

            double protectPrice = 0;            
            // The calculation uses cmbStock's code and market, whereas setKcbProtectPrice decides
            // visibility from OrderInput's.
            protectPrice = CommFunc.GetKcbProtectPrice(cmbStock.StockCode, cmbStock.MarketNo, _quotation, tradeType);
            return protectPrice;
        }

        /// <summary>
        /// 买卖方向参数
        /// </summary>
        /// <param name="param"></param>
        /// <param name="direct"></param>
        /// <param name="paramPricePlace">价格基础</param>
        /// <param name="paramDirection">价格方向</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetBuySellParam(ComSpotParamConfig param, int direct, ref int paramPricePlace, ref int paramDirection)
        {
            // For a direction that is neither buy nor sell, both ref arguments keep the values the
            // caller passed in.
            if (!CommFunc.IsBuySellDirection(direct))
            {
                return;
            }

            // The buy or sell default is chosen by direction. BuyPrice1 maps to (1,1), SellPrice1
            // to (1,2) and NewPrice to (0,1), and any other value leaves both ref arguments
            // unchanged.
            ComPriceTypeParam value = CommFunc.IsBuyDirection(direct) ? param.EntrustBuyDefaultPrice : param.EntrustSellDefaultPrice;
            switch (value)
            {
                case ComPriceTypeParam.BuyPrice1:
                    paramPricePlace = 1;
                    paramDirection = 1;
                    break;
                case ComPriceTypeParam.SellPrice1:
                    paramPricePlace = 1;
                    paramDirection = 2;
                    break;
                case ComPriceTypeParam.NewPrice:
                    paramPricePlace = 0;
                    paramDirection = 1;
                    break;
            }
        }

        /// <summary>
        /// 创设撤销设置属性
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void checkCancelSetSetProperty()
        {
            // The checkbox and help icon are placed inside pnlCancelSet, so their positions below
            // are relative to that panel.
            this.pnlCancelSet.Controls.Add(this.chkCancelSet);
            this.pnlCancelSet.Controls.Add(this.pic_Help);
            this.pnlCancelSet.Location = new System.Drawing.Point(5, 368);
            this.pnlCancelSet.Margin = new System.Windows.Forms.Padding(5, 5, 3, 3);
            this.pnlCancelSet.Name = "pnlCancelSet";
            this.pnlCancelSet.Size = new System.Drawing.Size(272, 28);
            this.pnlCancelSet.TabIndex = 10;
            
            this.pic_Help.BackColorStyle = PictureBoxBackColorStyle.EntrustWinTKLbColor;
            this.pic_Help.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pic_Help.ImageStyle = OSkinManager.ImageSetEnum.skyblue;
            // The checkbox starts at x 1 and is 83 wide, ending at 84, so the icon at x 87 sits
            // just to its right.
            this.pic_Help.Location = new System.Drawing.Point(87, 0);
            this.pic_Help.Name = "pic_Help";
            this.pic_Help.Size = new System.Drawing.Size(28, 28);
            this.pic_Help.TabIndex = 121;
            this.pic_Help.TabStop = false;
            this.pic_Help.BackgroundImage = OSkinManager.GetImageByFileName("help.png");
            
            // Cancel settings start checked.
            this.chkCancelSet.Checked = true;
            this.chkCancelSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkCancelSet.FontSizeType = FontSizeType.Big;
            this.chkCancelSet.Location = new System.Drawing.Point(1, 5);
            this.chkCancelSet.Margin = new System.Windows.Forms.Padding(15, 1, 0, 0);
            this.chkCancelSet.Name = "chkCancelSet";
            this.chkCancelSet.Size = new System.Drawing.Size(83, 20);
            this.chkCancelSet.TabIndex = 0;
            this.chkCancelSet.Text = "撤单设置";
            this.chkCancelSet.UseVisualStyleBackColor = false;
            
            this.toolTip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.toolTip1.TagEx = null;
            // The tooltip is attached to the help icon rather than the checkbox.
            this.toolTip1.SetToolTip(pic_Help, Lang.EntrustWin_Rate_CanelConditionTip);
        }
    }
}

/*
 * Drives the price and quantity inputs of the bond order panel. It sets spin-box step sizes from
 * entrust rules and bond trade parameters, and turns a price edit into best-price adjustment,
 * balance recalculation and, for yield-quoted bonds, a computed yield. It also normalizes the
 * entered quantity per order mode (SportTrade, OraderTrade, ComboTrade). Price and quantity edits
 * are written into the shared OrderInput, which feeds CalculateBalance, CalculateEntrustAmount and
 * the localPriceChanged callback, so each handler updates OrderInput before raising that callback.
 * Quantity is kept in step with the money amount and with the total-value box, which shows the
 * quantity divided by 100.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.Common;
using BRITEREX.Cache;
using BRITEREX.EquityCommon;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.GlobalContext;
using BRITEREX.Cache.EquityCache;

namespace BRITEREX.BizControl.Bond
{
    public partial class OrderTradePanel : OUserControl
    {
        #region 设置配股格式

        /// <summary>
        /// 设置配股格式
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConfigIncrement()
        {
            int pk = 0;
            // pk receives the open-fund minimum amount; it is only read when hasOpenFundMinAmount
            // is true, in the withdraw/repurchase fallback below.
            bool hasOpenFundMinAmount = OpenModeFundService.GetOpenFundMinAmount(this.spotEntrustEntity.StockType, this.spotEntrustEntity.EntrustDirection, this.spotEntrustEntity.MarketNo, OrderInput.StockCode, out pk);
            // WithdrawBonds and Repurchase take their step from the entrust rule; every other
            // direction uses the bond trade parameter BuyUnit in the else branch.
            if (this.cmbDirect.Value == EntrustDirection.WithdrawBonds.ToString() || this.cmbDirect.Value == EntrustDirection.Repurchase.ToString())
            {
                // A NumUnit equal to this fixed value makes the rule's MinVolume the step
                // outright.
                if (this.spotEntrustEntity.NumUnit == MyBase64.Ib2ZSshbzEBAvbP3yg("W8Z24VLKcR"))
                {
                    this.nudNum.Increment = this.spotEntrustEntity.MinVolume;
                }
                else if (CommFunc.JudgeNeedFliter53and54(OrderInput.StockCode, spotEntrustEntity.MarketNo) && spotEntrustEntity.EntrustDirection == 13)
                {
                    // For direction 13 on codes passing JudgeNeedFliter53and54, market 2 steps by
                    // 1000 and any other market by 1.
                    if (2 == spotEntrustEntity.MarketNo)
                    {
                        this.nudNum.Increment = 1000;
                    }
                    else
                    {
                        this.nudNum.Increment = 1;
                    }
                }
                else
                {
                    // Otherwise an open-fund minimum, when one exists, overrides MinVolume as the
                    // step.
                    this.nudNum.Increment = (hasOpenFundMinAmount ? pk : this.spotEntrustEntity.MinVolume);
                }
            }
            else
            {
                // A SzBondTradeMethod of -1 means none is chosen, and the parameters are then
                // looked up under BondTradeMethod.Price.
                var entity = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().BondTradeParamQuery.GetPK(this.spotEntrustEntity.MarketNo, OrderInput.StockCode, OrderInput.SzBondTradeMethod == -1 ? (int)BondTradeMethod.Price : OrderInput.SzBondTradeMethod, true);

                // A missing entry or a zero buy unit means no rule is configured, so the step falls
                // back to the minimum volume instead of becoming zero.
                if (entity == null || NumberHelper.DoubleEqualZero(entity.BuyUnit))
                {
                    this.nudNum.Increment = Convert.ToDecimal(this.spotEntrustEntity.MinVolume);
                }
                else
                {
                    this.nudNum.Increment = Convert.ToDecimal(entity.BuyUnit);
                }
            }
            // The total-value box shows quantity / 100, so its step uses the same scale: a
            // quantity step of 10 gives a total-value step of 0.1.
            this.txtTotalValue.Increment = this.nudNum.Increment * 100 / 10000;
            // The amount box step comes from the entrust rule, separately from the quantity step
            // worked out above.
            this.neAmount.Increment = CommFunc.GetBalanceIncrement(this.spotEntrustEntity);
        }

        #endregion

        #region 获取价格输入框文本描述

        /// <summary>
        /// 获取价格输入框文本描述
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetPriceLabelText(string text)
        {
            // Two-character text gets a fixed prefix, three-character text with a fixed ending
            // gets a fixed suffix, and any other text comes back unchanged.
            if (text.Length == 2)
            {
                return MyBase64.Ib2ZSshbzEBAvbP3yg("xEWSsOEnviM1E9N") + text;
            }
            else if (text.Length == 3 && text.EndsWith(MyBase64.Ib2ZSshbzEBAvbP3yg("xOW/qg==")))
            {
                return text + MyBase64.Ib2ZSshbzEBAvbP3yg("G8XweyiW");
            }
            else
            {
                return text;
            }
        }

        #endregion

        #region 参数刷新

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void nud_directPrice_Leave(object sender, EventArgs e)
        {
            // Best price is applied first because DirectPriceChange reads nudDirectPrice.Value,
            // which GetBestPrice may have replaced.
            GetBestPrice();
            DirectPriceChange();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetBestPrice()
        {
            // SportTrade mode keeps the typed price as entered.
            if (orderPlateMode == OrderMode.SportTrade)
            {
                return;
            }
            int iPriceType = 0;
            // A non-numeric EntrusDirect skips the adjustment and leaves the box and OrderInput
            // untouched.
            if (Int32.TryParse(OrderInput.EntrusDirect, out iPriceType))
            {
                // CommFunc.GetBestPrice gets the direction, the _autoSetPrice setting and the
                // current price; its result goes to the box and to both the entrust and protect
                // prices, so all three stay equal.
                double bestprice = CommFunc.GetBestPrice(iPriceType, _autoSetPrice, Convert.ToDouble(this.nudDirectPrice.Value));
                this.nudDirectPrice.Value = Convert.ToDecimal(bestprice);
                OrderInput.EntrustPrice = Convert.ToDecimal(bestprice);
                OrderInput.ProtectEntrustPrice = Convert.ToDecimal(bestprice);
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DirectPriceChange()
        {
            // Both prices follow the box so the calculations below and the localPriceChanged
            // callback see the edited value.
            OrderInput.EntrustPrice = this.nudDirectPrice.Value;
            OrderInput.ProtectEntrustPrice = this.nudDirectPrice.Value;

            CalculateEntrustAmount();
            CalculateBalance();

            // Available-info recalculation is skipped while isPositionDoubleClick is set;
            // otherwise it runs at once and is also handed to RunHandlerNow.
            if (!isPositionDoubleClick)
            {
                CalculateAvailableInfo();
                RunHandlerNow(new Action(this.CalculateAvailableInfo));
            }

            IBondQueryCache bondQuery = GContext.Get<BRITEREX.Cache.IClientCacheReader>().BondQuery.GetPK(Convert.ToInt32(OrderInput.MarketNo), OrderInput.StockCode, false);
            // Yield is computed only for a bond found in the query cache and quoted by BondYield.
            if (bondQuery != null && !bondQuery.IsNull())
            {
                if (OrderInput.SzBondTradeMethod == (int)BondTradeMethod.BondYield)
                {
                    double price = 0;
                    // When net-price input is supported the box holds a clean price, so the
                    // interest field is added first to get the full price, e.g. 99.5 + 1.2 =
                    // 100.7.
                    if (OrderInput.IsSupportNetPrice)
                    {
                        price = this.nudDirectPrice.ToDouble() + interest;
                    }
                    else
                    {
                        price = this.nudDirectPrice.ToDouble();
                    }
                    double getRoundValue = GetRoundValue(price);
                    double getRoundValue4 = GetRoundValue4(price);
                    double CalcYield = 0;

                    // The yield is evaluated for the trade date one step after the business date,
                    // using the price rounded to four decimals.
                    int nextTradeDate = FixedDataService.GetNextTradeDateForTrade(InsComm.GetBusinessDate(), 1);
                    // The service result is scaled by 100 for display and OrderInput.Yield divides
                    // it back, so a result of 0.0325 shows as 3.25 and is stored as 0.0325.
                    CalcYield = FixedDataService.CalcYieldForTrade(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo), nextTradeDate, getRoundValue4, '1') * 100;

                    this.LabYield.Value = (decimal)CalcYield;
                    OrderInput.Yield = CalcYield / 100;
                }
            }
            // Raised last so listeners get the updated prices and yield.
            if (localPriceChanged != null)
            {
                localPriceChanged(OrderInput);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetRoundValue4(double value)
        {
            // Rounds to 4 decimals, and a value exactly midway moves away from zero rather than to
            // the even digit.
            return Math.Round(value, 4, MidpointRounding.AwayFromZero);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetRoundValue(double value)
        {
            // Same rounding as GetRoundValue4 but to 3 decimals.
            return Math.Round(value, 3, MidpointRounding.AwayFromZero);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefrashPriceTypeData()
        {
            // strPtypeTip starts from a fixed text and is replaced by the first branch below that
            // matches; each branch ends the method once it has set the text.
            string strPtypeTip = MyBase64.Ib2ZSshbzEBAvbP3yg("U8rRiOwx");
            if (spotEntrustEntity != null)
            {
                // KCB stocks with _autoSetPrice above 0 get one text for directions 38 and 66 and
                // another text for all other directions.
                if (CommFunc.isKcbStock(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo)) && _autoSetPrice > 0)
                {
                    if (OrderInput.EntrusDirect != "38" && OrderInput.EntrusDirect != "66")
                    {
                        strPtypeTip = MyBase64.Ib2ZSshbzEBAvbP3yg("m+3Kl/C7ivA=");
                    }
                    else
                    {
                        strPtypeTip = MyBase64.Ib2ZSshbzEBAvbP3yg("xuDkl/W8DcvnjNCv");
                    }
                    return;
                }

                // For CYB stocks, automatic pricing or a failed CYB_StockInfoCheck gives a fixed
                // text, while a passing check places the rule's PriceTypeValue between fixed
                // texts.
                if (CommFunc.isCYBStock(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo)))
                {
                    if (_autoSetPrice > 0)
                    {
                        strPtypeTip = MyBase64.Ib2ZSshbzEBAvbP3yg("xuDkl/W8DcvnjNCv");
                    }
                    else
                    {
                        if (CommFunc.CYB_StockInfoCheck(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo), false))
                        {
                            strPtypeTip = MyBase64.Ib2ZSshbzEBAvbP3yg("U8rRiOwx") + spotEntrustEntity.PriceTypeValue + MyBase64.Ib2ZSshbzEBAvbP3yg("U8rRiOwx");
                        }
                        else
                        {
                            strPtypeTip = MyBase64.Ib2ZSshbzEBAvbP3yg("xuDkl/W8DcvnjNCv");
                        }
                    }
                    // With the CYB_Lic_PriceType_P switch on, registered CYB stocks outside
                    // directions 38 and 66 get an extra fixed suffix.
                    if (CommFunc.CYB_Lic_PriceType_P())
                    {
                        if ((CommFunc.isRegistCYBStock(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo)) && OrderInput.EntrusDirect != "38"
                            && OrderInput.EntrusDirect != "66"))
                        {
                            strPtypeTip += MyBase64.Ib2ZSshbzEBAvbP3yg("xING5K6diPY=");
                        }
                    }
                    return;
                }
                // A stock failing StockInfoCheck_SH gets a fixed text and goes no further.
                if (!CommFunc.StockInfoCheck_SH(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo)))
                {
                    strPtypeTip = MyBase64.Ib2ZSshbzEBAvbP3yg("xuDkl/W8DcvnjNCv");
                    return;
                }

                var stock = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo), false);
                // The risk-warning lookup uses the cached stock's status, market, type and board
                // together with the direction. A success swaps in a fixed text; otherwise
                // PriceTypeValue is appended.
                RiskWarnMsg rwm = CommonRiskWarnMsg.GetTradeRiskWarnPriceType(stock.StockStatus, stock.MarketNo, stock.StockType, stock.BoardType, Convert.ToInt32(OrderInput.EntrusDirect));
                if (rwm.Success)
                {
                    strPtypeTip = MyBase64.Ib2ZSshbzEBAvbP3yg("xIa63PyG");
                }
                else
                {
                    strPtypeTip = strPtypeTip + spotEntrustEntity.PriceTypeValue + MyBase64.Ib2ZSshbzEBAvbP3yg("U8rRiOwx");
                }
            }
        }
        #endregion

        #region 初始化证券品种参数

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetStockTypeParam()
        {
            // The rule for the market and stock type sets the price box unit. With no rule, the
            // business is reported as unsupported and the unit is left as it was.
            this.spotStockTypeEntity = CommFunc.GetSpotTradeStockTypeRule(OrderInput.MarketNo, OrderInput.StockTypeId);
            if (this.spotStockTypeEntity == null)
            {
                NotSupperBusiness();
                return;
            }
            this.nudDirectPrice.NumericUpDownUnit = this.spotStockTypeEntity.PriceUnit;
        }

        #endregion

        #region 重置为初始化状态

        /// <summary>
        /// 重置为初始化状态
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetPanel(bool ClearStrategy = true)
        {
            // The numeric boxes go back to the normal skin font colour before the mode-specific
            // reset.
            SetNumericControlColor(OSkinManager.ColorAdapter.字体_常规);
            // ClearStrategy reaches only the SportTrade and OraderTrade resets. ComboTrade resets
            // the same way every time, and any other mode resets nothing here.
            switch (this.orderPlateMode)
            {
                case OrderMode.SportTrade:
                    ResetOrderView(false, ClearStrategy);
                    break;
                case OrderMode.OraderTrade:
                    ResetOrderViewForInsTrade(ClearStrategy);
                    break;
                case OrderMode.ComboTrade:
                    ResetOrderViewForComboTrade();
                    break;
                default:
                    break;
            }
            // The stock code is cleared after the view reset, and then listeners are told through
            // stockCodeReset.
            Stock_Code = "";
            if (stockCodeReset != null)
            {
                stockCodeReset();
            }
        }

        #endregion

        #region 修改委托资金

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ne_amount_ValueChanged(object sender, EventArgs e)
        {
            // The amount goes into OrderInput first so CalculateAmount sees it; the label then
            // shows the amount in the StockRMB display form.
            OrderInput.EntrustAmount = this.neAmount.Value;
            CalculateAmount();
            this.lblInsBalance.Text = ChineseNumberHelper.DisplayValue(this.neAmount.Value, DisplayType.StockRMB, MyBase64.Ib2ZSshbzEBAvbP3yg("w+ep9Q=="));
        }

        //修改委托资金统一处理过程
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ne_amount_Leave(object sender, EventArgs e)
        {
            // The two checks are independent: a matching GoalType with amount control on, or a
            // MarketSell direction, re-runs the quantity handling, and both can fire on one leave.
            if (AmountControlEnabled && this.OrderInput.GoalType == MyBase64.Ib2ZSshbzEBAvbP3yg("0LjMhtOskMKijNDW"))
            {
                nud_num_Leave(sender, e);
            }
            //京市卖计算数量
            if (OrderInput.EntrusDirect == EntrustDirection.MarketSell.ToString()) nud_num_Leave(sender, e);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateAmount()
        {
            // Runs only when balance control is on and either the stock type is 76 or amount
            // control is on.
            if (!this.BalanceControlEnabled || (this.OrderInput.StockTypeId != "76"
                && !AmountControlEnabled)) return;
            if (this.spotEntrustEntity == null) { return; }
            double temprice = CommFunc.GetCalculatePrice(this.spotEntrustEntity, OrderInput.PriceType, Convert.ToInt32(OrderInput.MarketNo), this.OrderInput.StockCode, Convert.ToDouble(this.nudDirectPrice.Value), BondCacheType.Query);
            // With a zero calculation price the quantity is not recomputed from the amount.
            if (temprice == 0) return;
            // The quantity is derived from the money amount and the calculation price by
            // CommFunc.GetCalculateAmount, using the rule's PriceType.
            decimal quantity = Convert.ToDecimal(CommFunc.GetCalculateAmount(this.spotEntrustEntity, OrderInput.PriceType, Convert.ToDouble(this.neAmount.Value), temprice));

            // The box and OrderInput are written only when the derived quantity differs from the
            // current one.
            if (quantity != this.nudNum.Value)
            {
                this.nudNum.Value = quantity;
                OrderInput.EntrustNum = quantity;
            }
        }

        #endregion

        #region 修改委托数量

        /// <summary>
        /// 委托数量改变
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void nud_num_Leave(object sender, EventArgs e)
        {
            EntrustNumChange();
        }

        /// <summary>
        /// 委托数量失交点处理过程
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void EntrustNumChange(bool isFromAll = false)
        {
            // Without an entrust rule, market, stock type or direction the quantity is not
            // normalized, and nothing changes, not even the callback.
            if (spotEntrustEntity == null || string.IsNullOrWhiteSpace(OrderInput.MarketNo) || string.IsNullOrWhiteSpace(OrderInput.StockTypeId) || string.IsNullOrWhiteSpace(OrderInput.EntrusDirect))
            {
                return;
            }
            // isFromAll selects the GyBondNumber mode; otherwise the configured OddDefaultCal mode
            // decides how quantities are rounded to lots.
            StockNumberMode format = isFromAll ? StockNumberMode.GyBondNumber : SpotParamInfo.OddDefaultCal;
            string blockType = CommFunc.getBlockType(OrderInput.StockCode, ConvertType.ToInt(OrderInput.MarketNo));//股票类型

            // OraderTrade rounds against the institution business rule, SportTrade hands off to
            // SetNumControl, and ComboTrade rounds against the remaining institution quantity.
            if (orderPlateMode == OrderMode.OraderTrade)
            {
                long temEntrustNum = Convert.ToInt64(this.nudNum.Value);
                InsBusinessEntity entity = BusinessComm.GetInsBusiness(ConvertType.ToInt(OrderInput.MarketNo), ConvertType.ToInt(OrderInput.StockTypeId), ConvertType.ToInt(OrderInput.EntrusDirect), blockType);
                if (entity != null)
                {

                    // Non-zero bond parameters override the rule's lot size and price interval,
                    // except for WithdrawBonds and Repurchase, which keep the rule's values.
                    bondTradeParamQueryCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().BondTradeParamQuery.GetPK(Convert.ToInt32(OrderInput.MarketNo), OrderInput.StockCode, OrderInput.SzBondTradeMethod == -1 ? (int)BondTradeMethod.Price : OrderInput.SzBondTradeMethod, false);
                    if (bondTradeParamQueryCache != null && cmbDirect.Value != EntrustDirection.WithdrawBonds.ToString() && cmbDirect.Value != EntrustDirection.Repurchase.ToString())
                    {
                        if (bondTradeParamQueryCache.BuyUnit != 0)
                        {
                            entity.MinVolume = (int)bondTradeParamQueryCache.BuyUnit;
                        }
                        if (bondTradeParamQueryCache.PriceInterval != 0)
                        {
                            entity.PriceInterval = bondTradeParamQueryCache.PriceInterval;
                        }
                    }
                }
                // MinVolumn falls back to 1 when there is no rule or its MinVolume is 0; without a
                // rule the box value is kept as typed.
                int MinVolumn = 1;
                if (entity != null && entity.MinVolume != 0)
                {
                    MinVolumn = entity.MinVolume;
                    // Direction 13 on codes passing JudgeNeedFliter53and54 uses a lot of 1000.
                    if (CommFunc.JudgeNeedFliter53and54(OrderInput.StockCode, ConvertType.ToInt(OrderInput.MarketNo)))
                    {
                        if (OrderInput.EntrusDirect == "13")
                        {
                            MinVolumn = 1000;
                        }
                    }
                    //卖的规则不需要
                    if (System.Convert.ToInt32(OrderInput.EntrusDirect) == (int)EntrustDirection.AgreeSell || System.Convert.ToInt32(OrderInput.EntrusDirect) == (int)EntrustDirection.Sell)
                    {
                        // AgreeSell and Sell round through CommFunc.GetEntrustNum against
                        // _insRemainNum rather than against the lot size alone.
                        temEntrustNum = CommFunc.GetEntrustNum(Convert.ToInt32(OrderInput.MarketNo), Convert.ToInt32(OrderInput.StockTypeId), ConvertType.ToInt(OrderInput.EntrusDirect), this._insRemainNum, Convert.ToInt64(this.nudNum.Value), blockType, format);
                    }
                    else
                    {
                        // Other directions round to MinVolumn. When DealWithZeroS flags the case,
                        // GetEntrustNumNew recomputes the quantity from the usable CanUseNum and
                        // _insRemainNum.
                        temEntrustNum = NumberHelper.StockNumberFormat(Convert.ToInt64(this.nudNum.Value), format, MinVolumn);
                        if (DealWithZeroS(_insRemainNum, Convert.ToInt64(this.nudNum.Value), MinVolumn, format))
                        {
                            temEntrustNum = CommFunc.GetEntrustNumNew(MinVolumn, ConvertType.ToInt(OrderInput.EntrusDirect), Convert.ToInt64(this.spotAvailableInfo.CanUseNum), Convert.ToInt64(_insRemainNum), Convert.ToInt64(this.nudNum.Value), format);
                        }
                    }
                }
                //由总价调整来的委托数量不是最小倍数时候，要减一个最小委托数量
                this.nudNum.Value = temEntrustNum > NumberHelper.MAX_VALUE ? temEntrustNum - MinVolumn : temEntrustNum;
                OrderInput.EntrustNum = this.nudNum.Value;
            }
            else if (orderPlateMode == OrderMode.SportTrade)
            {
                SetNumControl(format);
            }
            else if (orderPlateMode == OrderMode.ComboTrade)
            {
                // Rounded against _insRemainNum, and a result above NumberHelper.MAX_VALUE is
                // pulled back by one MinVolume.
                var tempNum = CommFunc.GetEntrustNum(Convert.ToInt32(OrderInput.MarketNo), Convert.ToInt32(OrderInput.StockTypeId),
                                     ConvertType.ToInt(OrderInput.EntrusDirect), this._insRemainNum, Convert.ToInt64(this.nudNum.Value), blockType, format);

                this.nudNum.Value = tempNum > NumberHelper.MAX_VALUE ? tempNum - this.spotEntrustEntity.MinVolume : tempNum;
                OrderInput.EntrustNum = this.nudNum.Value;
            }
            //总金额设置
            this.txtTotalValue.Value = OrderInput.EntrustNum * 100 / 10000;
            //委托资金设置
            CalculateBalance();
            // Raised after the quantity, total value and balance have all been updated.
            if (localPriceChanged != null)
            {
                localPriceChanged(OrderInput);
            }

        }

        /// <summary>
        /// 过滤委托数量
        /// </summary>
        /// <param name="oraderNum"></param>
        /// <param name="InsRemainAmount"></param>
        /// <param name="direct"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private long ReCalcOrderNum(long oraderNum, long InsRemainAmount, int direct)
        {
            // Only a quantity above the remaining institution amount is changed; a smaller or
            // equal value comes back as passed.
            if (oraderNum > InsRemainAmount)
            {
                if (direct == (int)EntrustDirection.AgreeSell || direct == (int)EntrustDirection.Sell)
                {
                    // For sells, the remaining amount is used exactly when its odd lot matches the
                    // odd lot of CanUseNum. With lot 10, remaining 125 and usable 305 both leave
                    // 5, so 125 is used; with usable 300, 125 is rounded in GyBondNumber mode
                    // instead.
                    if (Convert.ToInt64(InsRemainAmount) % spotEntrustEntity.MinVolume == Convert.ToInt64(spotAvailableInfo.CanUseNum) % spotEntrustEntity.MinVolume)
                    {
                        oraderNum = InsRemainAmount;
                    }
                    else
                    {
                        oraderNum = NumberHelper.StockNumberFormat(Convert.ToInt64(InsRemainAmount), StockNumberMode.GyBondNumber, spotEntrustEntity.MinVolume);
                    }
                }
                else
                {
                    // Other directions are simply capped at the remaining amount.
                    oraderNum = Convert.ToInt64(InsRemainAmount);
                }
            }

            return oraderNum;
        }

        #endregion

        #region setBondValue

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setBondValue()
        {
            // Without spot parameters the visibility of the two quantity boxes is left alone.
            if (ComSpotParam == null) return;

            // In this input mode, with no stock chosen or a code passing IsBondChange, the
            // total-value box replaces the quantity box.
            if (ComSpotParam.BondInputMode == MyBase64.Ib2ZSshbzEBAvbP3yg("w+DSic+3rA==")
               && (string.IsNullOrEmpty(OrderInput.StockCode) || CommFunc.IsBondChange(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo))))
            {
                this.nudNum.Visible = false;
                this.txtTotalValue.Visible = true;
                // The value is carried across at quantity / 100, so 1500 becomes 15; a zero is not
                // copied.
                if (this.nudNum.Value != 0)
                {
                    this.txtTotalValue.Value = this.nudNum.Value / 100;
                }
            }
            else
            {
                this.nudNum.Visible = true;
                this.txtTotalValue.Visible = false;
                if (this.txtTotalValue.Value != 0)
                {
                    // The reverse direction multiplies by 100, so 15 goes back to 1500.
                    this.nudNum.Value = this.txtTotalValue.Value * 100;
                }
            }
        }

        #endregion

        #region 委托数量联动

        /// <summary>
        /// 委托数量联动
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetNumControl(StockNumberMode format, bool isControlFromPositionAvail = false, long positionAvailNum = 0)
        {
            if (spotEntrustEntity == null) { return; }
            long tempNum = 0;
            string blockType = CommFunc.getBlockType(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo));
            // The quantity has three sources. The first is a successful usable-info query with the
            // entrust button checked or AgreeSell. The second is a SportTrade call asking for the
            // position's available amount. The third is plain lot rounding of the box value.
            if (isQueryUseInfoSuccess && (rbEntrust.Checked || OrderInput.EntrusDirect == EntrustDirection.AgreeSell.ToString()))
            {
                // When the rule needs a business price and none has been entered, only lot
                // rounding is done.
                if (CommFunc.NeedBizPrice(spotEntrustEntity) && OrderInput.EntrustPrice == 0)
                {
                    tempNum = CommFunc.GetEntrustNum(Convert.ToInt32(OrderInput.MarketNo), Convert.ToInt32(OrderInput.StockTypeId), ConvertType.ToInt(OrderInput.EntrusDirect), Convert.ToInt64(this.nudNum.Value), format, blockType);
                }
                else
                {
                    string blockType1 = CommFunc.getBlockType(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo));
                    // Otherwise the quantity is fitted to the usable CanUseNum from the last
                    // query.
                    tempNum = SpotStrockNumCalculate.GetStockNumForEntrust(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo), ConvertType.ToInt(OrderInput.EntrusDirect), Convert.ToInt32(OrderInput.StockTypeId), blockType1, Convert.ToInt64(spotAvailableInfo.CanUseNum), Convert.ToInt64(this.nudNum.Value), format, false);
                }
            }
            else if (OrderPlateMode == OrderMode.SportTrade && isControlFromPositionAvail == true)
            {
                // 卖出类型的为0时，取持仓可用股数
                if (OrderInput.EntrusDirect == EntrustDirection.AgreeSell.ToString() && tempNum <= 0 && positionAvailNum > 0)
                {
                    // tempNum is still 0 at this point, so an AgreeSell call with a positive
                    // positionAvailNum refreshes usable info and replaces positionAvailNum with
                    // the new CanUseNum.
                    string errmsg = "";
                    this.spotAvailableInfo.GetCanUse(Convert.ToInt32(OrderInput.FundNo), Convert.ToInt32(OrderInput.AssetNo), Convert.ToInt32(OrderInput.CombiId),
                                                                             OrderInput.StockCode,
                                                                             Convert.ToInt32(OrderInput.MarketNo),
                                                                             Convert.ToInt32(OrderInput.EntrusDirect), out errmsg, ' ', ' ');
                    positionAvailNum = (Convert.ToInt64(this.spotAvailableInfo.CanUseNum));
                }
                tempNum = positionAvailNum;
            }
            else
            {
                tempNum = CommFunc.GetEntrustNum(Convert.ToInt32(OrderInput.MarketNo), Convert.ToInt32(OrderInput.StockTypeId), ConvertType.ToInt(OrderInput.EntrusDirect), Convert.ToInt64(this.nudNum.Value), format, blockType);
            }
            // For direction 13 on codes passing JudgeNeedFliter53and54, a value above
            // NumberHelper.MAX_VALUE is pulled back by one 1000 lot and re-rounded to 1000. All
            // other cases are pulled back by one MinVolume.
            if (CommFunc.JudgeNeedFliter53and54(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo)))
            {
                if (OrderInput.EntrusDirect == "13")
                {
                    long t = tempNum > NumberHelper.MAX_VALUE ? tempNum - 1000 : tempNum;
                    t = CommFunc.GetEntrustNum(1000, ConvertType.ToInt(OrderInput.EntrusDirect), t, t, format, true);
                    this.nudNum.Value = t;
                }
                else
                {
                    this.nudNum.Value = tempNum > NumberHelper.MAX_VALUE ? tempNum - this.spotEntrustEntity.MinVolume : tempNum;
                }
            }
            else
            {
                this.nudNum.Value = tempNum > NumberHelper.MAX_VALUE ? tempNum - this.spotEntrustEntity.MinVolume : tempNum;
            }
            OrderInput.EntrustNum = this.nudNum.Value;
            // Sells are then checked against the sellable amount: the position matching
            // shareholder, combination, fund, market and code (text compared case-insensitively),
            // or 0 when none matches. AgreeSell uses the queried CanUseNum instead.
            if (OrderInput.EntrusDirect == EntrustDirection.AgreeSell.ToString() || OrderInput.EntrusDirect == EntrustDirection.Sell.ToString())
            {
                ISpotPositionCache spotPosition = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotPosition.Find(p =>
                    string.Equals(p.registerShareholderNo, OrderInput.SHareholderNo, StringComparison.OrdinalIgnoreCase) &&
                    string.Equals(p.combiNo, OrderInput.CombiId, StringComparison.OrdinalIgnoreCase) &&
                    string.Equals(p.fundNo, OrderInput.FundNo, StringComparison.OrdinalIgnoreCase) &&
                    p.marketNo == Convert.ToInt32(OrderInput.MarketNo) &&
                    string.Equals(p.stockCode, OrderInput.StockCode, StringComparison.OrdinalIgnoreCase));
                double EnableAmount = spotPosition != null ? spotPosition.EnableAmount : 0;
                if (OrderInput.EntrusDirect == EntrustDirection.AgreeSell.ToString())
                {
                    EnableAmount = this.spotAvailableInfo.CanUseNum;
                }
                // A quantity above the sellable amount is clamped to it. With SurpassCanUse the
                // user is asked first, with No as the default, and declining keeps the larger
                // quantity.
                if (Convert.ToDecimal(EnableAmount) < OrderInput.EntrustNum)
                {
                    if (ComSpotParam.SurpassCanUse)
                    {
                        if (OMsgBoxUtility.ShowConfirmYesNo(FindForm(), MyBase64.Ib2ZSshbzEBAvbP3yg("0LfshOG8t97hidaW1Y7sidCp0IjO08m6xruHuOC0t9HigcezxuW7tQ=="), FocusedMessageBoxButton.No))
                        {
                            this.nudNum.Value = Convert.ToDecimal(EnableAmount);
                            OrderInput.EntrustNum = this.nudNum.Value;
                        }
                    }
                    else
                    {
                        this.nudNum.Value = Convert.ToDecimal(EnableAmount);
                        OrderInput.EntrustNum = this.nudNum.Value;
                    }
                }
            }
        }

        #endregion
    }
}

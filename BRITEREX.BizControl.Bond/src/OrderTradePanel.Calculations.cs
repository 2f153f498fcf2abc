/*
 * Computes the derived fields of the bond order panel: the entrust price, the trade amount in
 * neAmount, the list of available quantities and the allowed price range text.
 * CalculateEntrustAmount sets which input boxes are enabled and decides whether to auto-fill the
 * price. It then writes the price and quantity into OrderInput and, on its normal path, calls
 * setMinAndMaxAmount and CalculateBalance, which turns OrderInput.EntrustNum and the price into an
 * amount chosen by spotEntrustEntity.EntrustAmount. CalculateAvailableInfo queries
 * spotAvailableInfo with a price picked from the price type and quotation, then passes the result
 * to ChangeAvailableInfo, which switches to the UI thread before raising _useDataChange.
 * SetBondFieldPriceStr derives the low and high price bounds from _quotation through the get*Price
 * helpers at the end of the file. The methods share OrderInput, spotEntrustEntity and _quotation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.BaseControlWF;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.TaskWF;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.BizControl.Bond.Properties;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 债券交易面板
    /// </summary>
    public partial class OrderTradePanel : OUserControl
    {
        /// <summary>
        /// 计算价格处理
        /// </summary>
        private void CalculateEntrustAmount()
        {
            // Without the business configuration entity nothing is computed, and the box states,
            // price and amount are left as they are.
            if (spotEntrustEntity == null) return;

            // Box enablement is settled before any price work. Where JudgeNeedFliter53and54 does
            // not hold, the balance box simply follows ShowAmount. Where it holds, only
            // cash-pledge orders get a fixed split by market, and every other direction again
            // follows ShowAmount.
            if (!CommFunc.JudgeNeedFliter53and54(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo))) 
                BalanceControlEnabled = spotEntrustEntity.ShowAmount;
            else
            {
                if (OrderInput.EntrusDirect == ((int)BizDirection.CashPledge).ToString())
                {
                    // For cash pledge, SZ turns AmountControlEnabled on and BalanceControlEnabled
                    // off, and every other market gets the reverse.
                    if (Convert.ToInt32(OrderInput.MarketNo) == (int)MarketType.SZ)
                    {
                        AmountControlEnabled = true;
                        BalanceControlEnabled = false;
                    }
                    else
                    {
                        AmountControlEnabled = false;
                        BalanceControlEnabled = true;
                    }
                }
                else
                {
                    BalanceControlEnabled = spotEntrustEntity.ShowAmount;
                }
            }
            // The price in the box is captured before any auto-fill. The non-auto paths write it
            // back into OrderInput.EntrustPrice at the end, unless the one-time quote lookup below
            // replaces it.
            decimal tempDirectPrice = nudDirectPrice.Value;

            //业务允许自动生成价格
            if ((cmbDirect.Value == "" || cmbDirect.Value != ((int)BizDirection.MotionVote).ToString()) &&
                isNeedCalculationPrice && spotEntrustEntity.AutoShowPriceMode != (int)AutoPriceType.None && spotEntrustEntity.AutoShowPriceMode != (int)AutoPriceType.PriceManagement)
            {
                // This auto-price branch runs only while isNeedCalculationPrice is set, the
                // direction is empty or not MotionVote, and AutoShowPriceMode is neither None nor
                // PriceManagement.
                double price = 0.0;

                // Any exception from the price calculation is swallowed, and price stays 0, so the
                // _autoSetPrice fallback below takes over.
                try
                {
                    price = calculationPrice.GetCalculationPrice(spotEntrustEntity.AutoShowPriceMode, OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo), Convert.ToDouble(OrderInput.EntrustPrice));
                }
                catch
                { }

                // The fallback order is calculated price, then _autoSetPrice, then 0. For example,
                // a calculation returning 0 with _autoSetPrice at 101.5 sets 101.5, and if both
                // are 0 the box gets 0.0.
                if (price == 0 && _autoSetPrice != 0)
                {
                    price = _autoSetPrice;
                }

                if (price != 0.0)
                {
                    SetEntrustPrice(price);
                }
                else
                {
                    SetEntrustPrice(0.0);
                }
                // After the price is placed, the price box's enabled state, the quantity bounds
                // and OrderInput.EntrustNum are refreshed in that order.
                SetBizPriceControl();

                setMinAndMaxAmount();

                OrderInput.EntrustNum = nudNum.Value;

                // Clearing the flag means the auto price is filled once per request. The early
                // return skips the shared tail below, so this path does not call CalculateBalance.
                isNeedCalculationPrice = false;
                return;
            }

            // Non-auto paths start here. In the JudgeNeedFliter53and54 cash-pledge case the price
            // box is just enabled, and the typed price is kept.
            if (CommFunc.JudgeNeedFliter53and54(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo)) &&
                OrderInput.EntrusDirect == ((int)BizDirection.CashPledge).ToString())
            {
                nudDirectPrice.Enabled = true;
            }
            else if (spotEntrustEntity.AutoShowPriceMode != (int)AutoPriceType.None && spotEntrustEntity.AutoShowPriceMode != (int)AutoPriceType.PriceManagement)
            {
                // An auto mode is configured but the branch above did not run, either because the
                // flag was already cleared or because of MotionVote. The typed price is kept, and
                // the box stays editable only while a business price is needed and the price is
                // still zero.
                OrderInput.EntrustPrice = tempDirectPrice;
                OrderInput.EntrustNum = nudNum.Value;
                nudDirectPrice.Enabled = CommFunc.NeedBizPrice(spotEntrustEntity) && nudDirectPrice.Value == 0;
            }
            else
            {
                //获取行情价格
                if (OrderInput.EntrusDirect != ((int)(BizDirection.SharesTransfer_PingPan)).ToString())
                {
                    // With no auto mode, and unless the direction is SharesTransfer_PingPan or
                    // InternalBondTransferFees, a price from GetPriceByParam is fetched while
                    // isOncePriceGet is set. That price replaces the captured value and is put in
                    // the box.
                    if(OrderInput.EntrusDirect != ((int)OgsEntrustDirection.InternalBondTransferFees).ToString())
                    {
                        //代转托管申报价格处理方式发生变化,上海存在06-代办转托管申报约定购回两种转托管不存在
                        if (isOncePriceGet == true)
                        {
                            double price = GetPriceByParam();
                            tempDirectPrice = Convert.ToDecimal(price);
                            // Clearing isOncePriceGet makes later recalculations keep whatever the
                            // user typed instead of reading the quote again.
                            isOncePriceGet = false;

                            SetEntrustPrice(price);
                        }
                    }
                }
            }

            // All non-auto paths end here. CalculateBalance reads OrderInput.EntrustNum and the
            // box price, so it has to run after these assignments and after setMinAndMaxAmount.
            OrderInput.EntrustPrice = tempDirectPrice;
            OrderInput.EntrustNum = nudNum.Value;
            setMinAndMaxAmount();
            CalculateBalance();
        }

        /// <summary>
        /// 业务价格控件处理，如委托价格文本框
        /// </summary>
        private void SetBizPriceControl()
        {
            if (spotEntrustEntity == null) return;
            // The price box is touched only when the entity needs a business price. Otherwise its
            // enabled state is left as it was.
            if (CommFunc.NeedBizPrice(spotEntrustEntity))
            {
                // When judgeBoodnonTradeLicSysParam holds for the market, the box is locked
                // whatever its value.
                if (CommFunc.judgeBoodnonTradeLicSysParam(Convert.ToInt32(OrderInput.MarketNo)))
                {
                    this.nudDirectPrice.Enabled = false;
                    return;
                }
                if (OrderInput.EntrusDirect == ((int)BondDirection.PledgeRepurchase).ToString())
                {
                    // SZ pledge repurchase takes no typed price, so the box is zeroed and locked.
                    if (((int)MarketType.SZ).ToString() == OrderInput.MarketNo)
                    {
                        this.nudDirectPrice.Value = 0;
                        this.nudDirectPrice.Enabled = false;
                        return;
                    }
                }
                // In every other case the box is editable only while its value is zero, so once a
                // non-zero price is set it becomes disabled.
                nudDirectPrice.Enabled = nudDirectPrice.Value == 0;
            }
        }

        /// <summary>
        /// 计算交易金额
        /// </summary>
        private void CalculateBalance()
        {
            if (spotEntrustEntity == null) return;

            // These are the same enablement rules as in CalculateEntrustAmount, so calling this
            // method on its own leaves the boxes in the same state.
            if (!CommFunc.JudgeNeedFliter53and54(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo))) 
                BalanceControlEnabled = spotEntrustEntity.ShowAmount;
            else
            {
                if (OrderInput.EntrusDirect == ((int)BizDirection.CashPledge).ToString())
                {
                    if ((Convert.ToInt32(OrderInput.MarketNo)) == (int)MarketType.SZ)
                    {

                        AmountControlEnabled = true;
                        BalanceControlEnabled = false;
                    }
                    else
                    {
                        AmountControlEnabled = false;
                        BalanceControlEnabled = true;
                    }
                }
                else
                {
                    BalanceControlEnabled = spotEntrustEntity.ShowAmount;
                }
            }
            // For SH cash pledge in the JudgeNeedFliter53and54 case, no amount is derived. The box
            // shows OrderInput.EntrustAmount as entered, and the method returns before the pledge
            // reset at the end.
            if (CommFunc.JudgeNeedFliter53and54(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo)))
            {
                if (OrderInput.EntrusDirect == ((int)BizDirection.CashPledge).ToString())
                {
                    if (Convert.ToInt32(OrderInput.MarketNo) == (int)MarketType.SH)
                    {
                        neAmount.Value = OrderInput.EntrustAmount;
                        return;
                    }
                }
            }
            // The entity's EntrustAmount setting, with spaces trimmed, picks the formula, and it
            // must not be null. Any unmatched text falls to the default branch.
            switch (spotEntrustEntity.EntrustAmount.Trim())
            {
                // The amount is reset to 0 rather than derived from quantity or price.
                case "EntrustBalance":
                    //申报金额
                    neAmount.Value = 0;
                    break;
                // The amount is a fixed multiple of the quantity, for example EntrustNum 5 gives
                // 500.
                case "HandNumber":
                    //手数
                    neAmount.Value = OrderInput.EntrustNum * 100;
                    break;
                // The amount uses the limit price from the quotation, for example 10 × 105.2 =
                // 1052. With no quotation the price and the amount are both 0.
                case "UplimitPriceBalance":
                    neAmount.Value = OrderInput.EntrustNum * Convert.ToDecimal(_quotation == null ? 0 : _quotation.UplimitedPrice);
                    break;
                case "DownlimitPriceBalance":
                    neAmount.Value = OrderInput.EntrustNum * Convert.ToDecimal(_quotation == null ? 0 : _quotation.DownlimitedPrice);
                    break;
                // The bond record is read from the client cache by market and code. Accrued
                // interest is added to the box price only when IsNetPrice is true, for example 10
                // × (99.5 + 1.2) = 1007; otherwise the amount is 10 × 99.5 = 995.
                case "IncludeInterestBalance":
                    //全价
                    IBondQueryCache bondQueryCache = (GContext.Get<BRITEREX.Cache.IClientCacheReader>()).BondQuery.GetPK(Convert.ToInt32(OrderInput.MarketNo), OrderInput.StockCode, false);
                    decimal accruedInterest = 0;
                    if (bondQueryCache.IsNetPrice)
                    {
                        accruedInterest = Convert.ToDecimal(bondQueryCache.BondInterest);
                    }

                    neAmount.Value = OrderInput.EntrustNum * (nudDirectPrice.Value + accruedInterest);
                    break;
                default:
                    // SZ multiplies the quantity by CommFunc.GetCalculatePrice, which gets the
                    // price type, market, code and box price. Other markets use quantity × box
                    // price, for example 20 × 100.3 = 2006.
                    if (Convert.ToInt16(OrderInput.MarketNo) == (int)MarketType.SZ)
                    {
                        neAmount.Value = (decimal)CommFunc.GetCalculatePrice(spotEntrustEntity, OrderInput.PriceType, Convert.ToInt32(OrderInput.MarketNo), OrderInput.StockCode, Convert.ToDouble(nudDirectPrice.Value)) * OrderInput.EntrustNum;
                    }
                    else
                    {
                        neAmount.Value = OrderInput.EntrustNum * nudDirectPrice.Value;
                    }
                    break;
            }
            // The amount is copied into OrderInput first. Submit and reversal pledge then force
            // both the box and OrderInput.EntrustAmount to 0.
            OrderInput.EntrustAmount = neAmount.Value;
            if (OrderInput.EntrusDirect == ((int)BizDirection.SubmitPledge).ToString() || OrderInput.EntrusDirect == ((int)BizDirection.ReversalPledge).ToString())
            {
                neAmount.Value = 0;
                OrderInput.EntrustAmount = 0;
            }
        }

        /// <summary>
        /// 计算可用信息
        /// </summary>
        [AutoRunGroup(AutoRunGroup.Input)]
        public void CalculateAvailableInfo()
        {
            // This is the price sent to the availability query, and it stays 0 unless one of the
            // branches below sets it.
            decimal tempEntrusPrice = 0;

            // Price types other than None, _defaultPriceType, '0', 'P' and 'I' take a substitute
            // price from the quotation. Stocks for which isKcbStock holds use ProtectEntrustPrice.
            // Others use the up-limit when MarketPriceAmount contains "Uplimit" and the down-limit
            // otherwise. If TradePrice is off or there is no quotation, the price stays 0. The
            // listed types use OrderInput.EntrustPrice directly.
            if (OrderInput.PriceType != ((int)EntrustPriceTypeStatus.None) && OrderInput.PriceType != _defaultPriceType && OrderInput.PriceType != '0' && OrderInput.PriceType != 'P' && OrderInput.PriceType != 'I')
            {
                if (spotEntrustEntity != null && spotEntrustEntity.TradePrice && _quotation != null)
                {
                    if (CommFunc.isKcbStock(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo)))
                    {
                        tempEntrusPrice = OrderInput.ProtectEntrustPrice;
                    }
                    else
                    {
                        if (spotEntrustEntity.MarketPriceAmount.Contains("Uplimit"))
                        {
                            tempEntrusPrice = Convert.ToDecimal(_quotation.UplimitedPrice);
                        }
                        else
                        {
                            tempEntrusPrice = Convert.ToDecimal(_quotation.DownlimitedPrice);
                        }
                    }

                }
            }
            else
            {
                tempEntrusPrice = OrderInput.EntrustPrice;
            }
            //先取可用和可取
            if (!string.IsNullOrWhiteSpace(OrderInput.EntrusDirect))
            {
                // The query runs only when a direction is set. On failure, isQueryUseInfoSuccess
                // is set false and an error box is shown, but execution continues with whatever
                // spotAvailableInfo holds.
                try
                {
                    spotAvailableInfo.CalculationData(OrderInput.FundNo, OrderInput.AssetNo, OrderInput.CombiId, OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo), OrderInput.EntrusDirect, tempEntrusPrice, ' ', ' ');
                    isQueryUseInfoSuccess = true;
                }
                catch (Exception libEx)
                {
                    isQueryUseInfoSuccess = false;
                    OMsgBoxUtility.ShowException(this.FindForm(), new Common.OException(Resources.AvailableInfoQueryError, libEx), true);
                }
            }
            // Without the entity or the availability object, no list is built and no event is
            // raised.
            if (spotEntrustEntity == null || spotAvailableInfo == null)
            {
                return;
            }

            //可用和可取取后台数据
            showAvails.Clear();

            //先取持仓数
            try
            {
                // PositionType stays None unless the direction and mode checks below select
                // AShares, and it is passed to GetShowAvails.
                TradeTypes PositionType = TradeTypes.None;

                // For buy, sell and the two new-purchase directions in OraderTrade mode, without
                // IsInvestmentAdviser or IsInvestmentDecide, the position is read by combi, code
                // and market. PositionNum becomes the first record's CurrentAmount, or 0 when none
                // is found.
                if (OrderInput.EntrusDirect == ((int)OgsEntrustDirection.Sell).ToString() ||
                    OrderInput.EntrusDirect == ((int)OgsEntrustDirection.Buy).ToString() ||
                    OrderInput.EntrusDirect == ((int)OgsEntrustDirection.NewPurchase).ToString() ||
                    OrderInput.EntrusDirect == ((int)OgsEntrustDirection.NewPurchasePositions).ToString())
                {
                    //如果是桌面交易、非投顾和社保基金版，指令选股
                    if (orderPlateMode == OrderMode.OraderTrade && !IsInvestmentAdviser && !IsInvestmentDecide)
                    {
                        PositionType = TradeTypes.AShares;

                        List<ISpotPositionCache> positions =
                            GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotPosition.Get4(Convert.ToInt32(OrderInput.CombiId),
                                    OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo));

                        if (positions == null || positions.Count <= 0)
                        {
                            spotAvailableInfo.PositionNum = 0;
                        }
                        else
                        {
                            spotAvailableInfo.PositionNum = positions[0].CurrentAmount;
                        }
                    }
                }

                // If anything in this block throws, the error is shown and showAvails stays the
                // list cleared above.
                showAvails = spotAvailableInfo.GetShowAvails(spotEntrustEntity.EnabledInfoMode, PositionType);
            }
            catch (Exception eAv)
            {
                OMsgBoxUtility.ShowException(this.FindForm(), new Common.OException(Resources.AvailableInfoQueryError, eAv), true);
            }

            // The event is raised even after a failure, so listeners then receive the cleared
            // list.
            ChangeAvailableInfo(showAvails);
        }


        /// <summary>
        /// 改变可用数等
        /// </summary>
        private void ChangeAvailableInfo(List<AvailableShow> availList)
        {
            // When called off the control's thread, the method posts itself with BeginInvoke and
            // returns at once, so the event is raised later on the UI thread.
            if (InvokeRequired)
            {
                Action<List<AvailableShow>> act = ChangeAvailableInfo;
                this.BeginInvoke(act, availList);
                return;
            }

            // Nothing happens without a subscriber. With NotShowAvailInfo set, showAvailsEmpty is
            // sent in place of the real list.
            if (_useDataChange != null)
            {
                if (NotShowAvailInfo)
                {
                    _useDataChange(this, showAvailsEmpty);
                    return;
                }
                _useDataChange(this, availList);
            }
        }

        /// <summary>
        /// 买入还是卖出方向
        /// </summary>
        private bool IsBuySellDirection(string direction)
        {
            //buy
            if (direction == ((int)OgsEntrustDirection.Buy).ToString())
            {
                return true;
            }//sell
            else if (direction == ((int)OgsEntrustDirection.Sell).ToString())
            {
                return true;
            }

            // Any direction other than the Buy or Sell code, including null, returns false.
            return false;
        }

        /// <summary>
        /// 配置委托数量
        /// </summary>
        /// <returns></returns>
        private bool ConfigEntrustNum()
        {
            // Outside OrderMode.OraderTrade the quantity is not converted and the check passes.
            if (orderPlateMode != OrderMode.OraderTrade)
            {
                return true;
            }
            // When NeedEntrustByCombo holds, the box quantity counts report units. The ETF record
            // whose ETFreportCode equals the stock code supplies the report code, or the stock
            // code itself is used when there is no record, and EtfBaseInfoQuery then supplies the
            // unit.
            if (CommFunc.NeedEntrustByCombo(Convert.ToInt32(OrderInput.StockTypeId), Convert.ToInt32(OrderInput.EntrusDirect)))
            {
                int marketNoInt = Convert.ToInt32(OrderInput.MarketNo);
                IEtfBaseInfoCache etfBaseInfo = GContext.Get<BRITEREX.Cache.IClientCacheReader>().EtfBaseInfo.Find(p => p.ETFreportCode == OrderInput.StockCode);
                string reportCode = "";
                if (etfBaseInfo == null || etfBaseInfo.IsNull())
                {
                    reportCode = OrderInput.StockCode;
                }
                else
                {
                    reportCode = etfBaseInfo.ReportCode;
                }
                IEtfBaseInfoQueryCache etfBaseInfoQuery = GContext.Get<BRITEREX.Cache.IClientCacheReader>().EtfBaseInfoQuery.GetPK(marketNoInt, reportCode, true);
                // Returns false, leaving OrderInput unchanged, when no ETF record exists or the
                // unit is 0.
                if (etfBaseInfo == null || etfBaseInfo.IsNull() || etfBaseInfoQuery.EtfReportUnit == 0)
                {
                    return false;
                }
                // For example, 3 in the box with a unit of 100 gives EntrustNum 300 and
                // EntrustNumPackage 3.
                OrderInput.EntrustNum = nudNum.Value * Convert.ToDecimal(etfBaseInfoQuery.EtfReportUnit);
                OrderInput.EntrustNumPackage = nudNum.Value;

            }
            return true;
        }

        /// <summary>
        /// 获取业务错误提示信息
        /// </summary>
        /// <param name="stockCode"></param>
        /// <param name="direction"></param>
        /// <returns></returns>
        private string GetTargetReportCodeErrorString(string stockCode, int direction)
        {
            // The direction selects a resource template, which is filled in with the stock code.
            // Unlisted directions get the generic ThisBusiness text.
            string errorMsg = "";
            switch (direction)
            {
                case (int)BizDirection.SubmitPledge:
                    errorMsg = string.Format(Resources.SubmitPledgeBusiness, stockCode);
                    break;
                case (int)BizDirection.ReversalPledge:
                    errorMsg = string.Format(Resources.ReversalOfPledgeBusiness, stockCode);
                    break;
                case (int)BizDirection.Repurchase:
                    errorMsg = string.Format(Resources.ReturnPeriod, stockCode);
                    break;
                case (int)BizDirection.NewPurchase:
                    errorMsg = string.Format(Resources.SubscriptionPeriod, stockCode);
                    break;
                case (int)BizDirection.Conversion:
                    errorMsg = string.Format(Resources.ConversionPeriod, stockCode);
                    break;
                case (int)BizDirection.MotionVote:
                    errorMsg = string.Format(Resources.MotionVoteBusiness, stockCode);
                    break;
                default:
                    errorMsg = string.Format(Resources.ThisBusiness, stockCode);
                    break;
            }
            return errorMsg;

        }

        /// <summary>
        /// 获取策略下单行情价格
        /// </summary>
        private void GetStrategyInputQuotationPrice()
        {
            // Only PriceMode '3' fills EachPrice. Other modes, and H5Type values outside '1'–'9',
            // 'a' and 'b', leave it unchanged.
            if (OrderInput.Strategyinput.PriceMode == '3')
            {
                // '1' and '7'–'b' call GetH5Price with 0 and then 1–5 as the third argument, and
                // '2'–'6' call GetH5OppPlate with 1–5. The direction is parsed from EntrusDirect,
                // which must be numeric.
                switch (OrderInput.Strategyinput.H5Type)
                {
                    case '1':
                        OrderInput.Strategyinput.EachPrice = CommFunc.GetH5Price(OrderInput.Quotation, Convert.ToInt32(OrderInput.EntrusDirect), 0, true);
                        break;
                    case '2':
                        OrderInput.Strategyinput.EachPrice = CommFunc.GetH5OppPlate(OrderInput.Quotation, Convert.ToInt32(OrderInput.EntrusDirect), 1, true);
                        break;
                    case '3':
                        OrderInput.Strategyinput.EachPrice = CommFunc.GetH5OppPlate(OrderInput.Quotation, Convert.ToInt32(OrderInput.EntrusDirect), 2, true);
                        break;
                    case '4':
                        OrderInput.Strategyinput.EachPrice = CommFunc.GetH5OppPlate(OrderInput.Quotation, Convert.ToInt32(OrderInput.EntrusDirect), 3, true);
                        break;
                    case '5':
                        OrderInput.Strategyinput.EachPrice = CommFunc.GetH5OppPlate(OrderInput.Quotation, Convert.ToInt32(OrderInput.EntrusDirect), 4, true);
                        break;
                    case '6':
                        OrderInput.Strategyinput.EachPrice = CommFunc.GetH5OppPlate(OrderInput.Quotation, Convert.ToInt32(OrderInput.EntrusDirect), 5, true);
                        break;
                    case '7':
                        OrderInput.Strategyinput.EachPrice = CommFunc.GetH5Price(OrderInput.Quotation, Convert.ToInt32(OrderInput.EntrusDirect), 1, true);
                        break;
                    case '8':
                        OrderInput.Strategyinput.EachPrice = CommFunc.GetH5Price(OrderInput.Quotation, Convert.ToInt32(OrderInput.EntrusDirect), 2, true);
                        break;
                    case '9':
                        OrderInput.Strategyinput.EachPrice = CommFunc.GetH5Price(OrderInput.Quotation, Convert.ToInt32(OrderInput.EntrusDirect), 3, true);
                        break;
                    case 'a':
                        OrderInput.Strategyinput.EachPrice = CommFunc.GetH5Price(OrderInput.Quotation, Convert.ToInt32(OrderInput.EntrusDirect), 4, true);
                        break;
                    case 'b':
                        OrderInput.Strategyinput.EachPrice = CommFunc.GetH5Price(OrderInput.Quotation, Convert.ToInt32(OrderInput.EntrusDirect), 5, true);
                        break;
                }
            }
        }

        /// <summary>
        /// 根据交易市场设置价格的控制范围
        /// </summary>
        /// <param name="stockCache"></param>
        /// <param name="lowPrice"></param>
        /// <param name="highPrice"></param>
        /// <returns></returns>
        private string SetBondFieldPriceStr(IStockCache stockCache, ref double lowPrice, ref double highPrice)
        {
            // This is the BondOrdinary enum value as a double. It is used only as the printed
            // lower bound in the not-transacting non-bond branches, where lowPrice itself is 0.
            double price = (int)BondType.BondOrdinary;

            // A SzBondTradeMethod of -1 is looked up as trade method 1.
            int tradeMethod = OrderInput.SzBondTradeMethod == -1 ? 1 : OrderInput.SzBondTradeMethod;
            IBondTradeParamQueryCache bondTradeParamQuery = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().BondTradeParamQuery.GetPK(stockCache.MarketNo, stockCache.ReportCode, tradeMethod, false);

            // The number format is the PriceInterval text with each '1' and '5' turned into '0'.
            // For example, an interval of 0.01 or 0.05 gives "0.00", so bounds round to two
            // decimals.
            string priceFormat = bondTradeParamQuery.PriceInterval.ToString().Replace('1', '0').Replace('5', '0');

            // SH and SZ share one shape. When TradeStatusText matches the not-transacting status,
            // bounds come from the previous close: bonds ×0.7–1.3, others 0–×2. Otherwise they
            // come from the market's basic price: bonds of the three listed stock types ×0.9–1.1,
            // other bonds ×0.8–1.2.
            if (stockCache.MarketNo == (int)MarketType.SH)
            {
                if (_quotation.Valid)
                {
                    if (_quotation.TradeStatusText.ToUpper() == ((int)BondStockStatus.DShareStockStatusNotTransaction).ToString())
                    {

                        if (CommFunc.IsBond(stockCache.ReportCode, stockCache.MarketNo, true))
                        {
                            // For example, a previous close of 100 with "0.00" gives 70.00~130.00.
                            // The out values are parsed back from the same rounded text, so they
                            // match the displayed range.
                            lowPrice = Convert.ToDouble((getBondPreClosePrice() * 0.7).ToString(priceFormat));
                            highPrice = Convert.ToDouble((getBondPreClosePrice() * 1.3).ToString(priceFormat));

                            return "(" + (getBondPreClosePrice() * 0.7).ToString(priceFormat) + "~" + (getBondPreClosePrice() * 1.3).ToString(priceFormat) + ")";
                        }
                        else
                        {
                            lowPrice = 0;
                            highPrice = Convert.ToDouble((getBondPreClosePrice() * 2.0).ToString(priceFormat));

                            return "(" + price.ToString(priceFormat) + "~" + (getBondPreClosePrice() * 2.0).ToString(priceFormat)
                                + ")";
                        }
                    }
                    else
                    {
                        if (CommFunc.IsBond(stockCache.ReportCode, stockCache.MarketNo, true))
                        {
                            if (stockCache.StockType == (int)OgsStockType.OgsStockTypePublicCirculationInFunds
                                || stockCache.StockType == (int)OgsStockType.OgsStockTypeCommonCompanyBondNationalDebtsPapers
                                || stockCache.StockType == (int)OgsStockType.OgsStockTypeBondTreventaryBonds)
                            {
                                // For example, a basic price of 102 with "0.00" gives
                                // 91.80~112.20.
                                lowPrice = Convert.ToDouble((getSHBondBasicPrice() * 0.9).ToString(priceFormat));
                                highPrice = Convert.ToDouble((getSHBondBasicPrice() * 1.1).ToString(priceFormat));

                                return "(" + (getSHBondBasicPrice() * 0.9).ToString(priceFormat) + "~" + (getSHBondBasicPrice() * 1.1).ToString(priceFormat) + ")";
                            }
                            else
                            {
                                lowPrice = Convert.ToDouble((getSHBondBasicPrice() * 0.8).ToString(priceFormat));
                                highPrice = Convert.ToDouble((getSHBondBasicPrice() * 1.2).ToString(priceFormat));

                                return "(" + (getSHBondBasicPrice() * 0.8).ToString(priceFormat) + "~" + (getSHBondBasicPrice() * 1.2).ToString(priceFormat) + ")";
                            }
                        }
                        else
                        {
                            // A non-bond SH code gets a ±1% band, for example a basic price of 100
                            // gives 99.00~101.00.
                            lowPrice = Convert.ToDouble((getSHBondBasicPrice() * 0.99).ToString(priceFormat));
                            highPrice = Convert.ToDouble((getSHBondBasicPrice() * 1.01).ToString(priceFormat));

                            return "(" + (getSHBondBasicPrice() * 0.99).ToString(priceFormat) + "~" + (getSHBondBasicPrice() * 1.01).ToString(priceFormat) + ")";
                        }
                    }
                }
            }

            else if (stockCache.MarketNo == (int)MarketType.SZ)
            {
                if (_quotation.Valid)
                {
                    if (_quotation.TradeStatusText.ToUpper() == ((int)BondStockStatus.DShareStockStatusNotTransaction).ToString())
                    {
                        if (CommFunc.IsBond(stockCache.ReportCode, stockCache.MarketNo, true))
                        {
                            lowPrice = Convert.ToDouble((getBondPreClosePrice() * 0.7).ToString(priceFormat));
                            highPrice = Convert.ToDouble((getBondPreClosePrice() * 1.3).ToString(priceFormat));

                            return "(" + (getBondPreClosePrice() * 0.7).ToString(priceFormat) + "~" + (getBondPreClosePrice() * 1.3).ToString(priceFormat) + ")";
                        }
                        else
                        {
                            lowPrice = 0;
                            highPrice = Convert.ToDouble((getBondPreClosePrice() * 2.0).ToString(priceFormat));

                            return "(" + price.ToString(priceFormat) + "~" + (getBondPreClosePrice() * 2.0).ToString(priceFormat)
                                + ")";
                        }
                    }
                    else
                    {
                        if (CommFunc.IsBond(stockCache.ReportCode, stockCache.MarketNo, true))
                        {
                            if (stockCache.StockType == (int)OgsStockType.OgsStockTypePublicCirculationInFunds
                                || stockCache.StockType == (int)OgsStockType.OgsStockTypeCommonCompanyBondNationalDebtsPapers
                                || stockCache.StockType == (int)OgsStockType.OgsStockTypeBondTreventaryBonds)
                            {
                                lowPrice = Convert.ToDouble((getSZBondBasicPrice() * 0.9).ToString(priceFormat));
                                highPrice = Convert.ToDouble((getSZBondBasicPrice() * 1.1).ToString(priceFormat));

                                return "(" + (getSZBondBasicPrice() * 0.9).ToString(priceFormat) + "~" + (getSZBondBasicPrice() * 1.1).ToString(priceFormat) + ")";
                            }
                            else
                            {
                                lowPrice = Convert.ToDouble((getSZBondBasicPrice() * 0.8).ToString(priceFormat));
                                highPrice = Convert.ToDouble((getSZBondBasicPrice() * 1.2).ToString(priceFormat));

                                return "(" + (getSZBondBasicPrice() * 0.8).ToString(priceFormat) + "~" + (getSZBondBasicPrice() * 1.2).ToString(priceFormat) + ")";
                            }
                        }
                        else
                        {
                            // A non-bond SZ code gets ±10% here, not the ±1% used for SH.
                            lowPrice = Convert.ToDouble((getSZBondBasicPrice() * 0.9).ToString(priceFormat));
                            highPrice = Convert.ToDouble((getSZBondBasicPrice() * 1.1).ToString(priceFormat));

                            return "(" + (getSZBondBasicPrice() * 0.9).ToString(priceFormat) + "~" + (getSZBondBasicPrice() * 1.1).ToString(priceFormat) + ")";
                        }
                    }
                }
            }
            // This is reached for markets other than SH and SZ, or for an invalid quotation.
            // lowPrice and highPrice keep their incoming values, and the OutZero constant is
            // returned.
            return BRITEREX.Cache.Constant.StringConstant.OutZero;
        }
        /// <summary>
        /// Returns the previous close, or the open price when the previous close equals zero, and 0
        /// for an invalid quotation.
        /// </summary>
        private double getBondPreClosePrice()
        {
            if (!_quotation.Valid)
            {
                return 0.0d;
            }
            if (NumberHelper.DoubleEqualZero(_quotation.PreClosePrice))
            {
                return _quotation.OpenPrice;
            }
            return _quotation.PreClosePrice;
        }
        /// <summary>
        /// The fallback chain is last price, then bid 1 if it is above the previous close, then ask
        /// 1 if it is below it, then getBondPreClosePrice. For example, with no trade yet, bid 101
        /// and previous close 100 give 101.
        /// </summary>
        private double getSZBondBasicPrice()
        {
            if (!_quotation.Valid)
            {
                return 0.0d;
            }
            if (!NumberHelper.DoubleEqualZero(_quotation.LastPrice))
            {
                return _quotation.LastPrice;
            }
            if (!NumberHelper.DoubleEqualZero(_quotation.BidPrice1) && _quotation.BidPrice1 > _quotation.PreClosePrice)
            {
                return _quotation.BidPrice1;
            }
            if (!NumberHelper.DoubleEqualZero(_quotation.SalePrice1) && _quotation.SalePrice1 < _quotation.PreClosePrice)
            {
                return _quotation.SalePrice1;
            }
            return getBondPreClosePrice();
        }
        /// <summary>
        /// Uses the same fallback chain as getSZBondBasicPrice, checked line by line, and serves
        /// the SH branches.
        /// </summary>
        private double getSHBondBasicPrice()
        {
            if (!_quotation.Valid)
            {
                return 0.0d;
            }
            if (!NumberHelper.DoubleEqualZero(_quotation.LastPrice))
            {
                return _quotation.LastPrice;
            }
            if (!NumberHelper.DoubleEqualZero(_quotation.BidPrice1) && _quotation.BidPrice1 > _quotation.PreClosePrice)
            {
                return _quotation.BidPrice1;
            }
            if (!NumberHelper.DoubleEqualZero(_quotation.SalePrice1) && _quotation.SalePrice1 < _quotation.PreClosePrice)
            {
                return _quotation.SalePrice1;
            }
            return getBondPreClosePrice();
        }
    }
}

/*
 * Works out the bond price and accrued interest for an order, switches the panel between plain
 * entrust and strategy layouts, and sets which quantity, amount and rate inputs the user may edit
 * for the chosen goal type. realPriceGet takes the typed price, or else falls back to snapshot
 * limit or latest prices and then the static stock cache. GetInterest writes the shared interest
 * field and passes it to any localInterestChanged listener. The two radio-button handlers mirror
 * each other: each clears the other button, restyles the tab pictures, changes the panel width and
 * resets price state. Failure callbacks from worker threads are re-posted to the UI thread before
 * a message box is shown.
 */
using System;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.QuotationService;
using BRITEREX.ThemeWF.Skin;
using TORREBEX.Controls;
using System.Runtime.CompilerServices;
using BRITEREX.BizControl.Bond.Properties;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 下单通用界面
    /// </summary>
    public partial class CommonOrderPanel : OUserControl, IFixedInsOrderView
    {
        #region 属性

        #region GetRealPrice
        /// <summary>
        /// Returns 0 as soon as no business entry matches market, stock type, direction and block
        /// type, so callers get 0 before any price is read. Example: box empty, direction 1,
        /// InsUseTopDownPrice on, snapshot up-limit 105.2 gives 105.2; an up-limit of 90000 becomes
        /// 0, and the static cache then supplies LastPrice, or YesterdayClosePrice when LastPrice
        /// is zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double realPriceGet()
        {
            // NetPrice keeps 0 unless a branch assigns it, so 0 is the "no price found" result
            // seen by callers.
            double NetPrice = 0, price = nudDirectPrice.ToDouble();//设置的债券价格
            string blockType = CommFunc.getBlockType(insOrderEntity.StockCode, insOrderEntity.MarketNo);
            InsBusinessEntity aBusiness = SingleInsComm.GetBusiness(insOrderEntity.MarketNo, insOrderEntity.StockTypeId, insOrderEntity.EntrustDirection, blockType);
            if (aBusiness == null)
            {
                return NetPrice;
            }
            // A zero in the price box means the user gave no price, so the price comes from market
            // data rather than from the box.
            if (NumberHelper.DoubleEqualZero(price))//获取委托价格
            {
                if (insOrderEntity.EntrustDirection == 5
                    || insOrderEntity.EntrustDirection == 6)//质押式国库相关业务无需委托价格，使用固定值100
                {
                    return 100;
                }
                // A null snapshot skips the quotation step and goes straight to the static-cache
                // fallback below.
                IQuotationCache snapShotCache = GContext.Get<IQuotationService>().GetSnapShot(insOrderEntity.StockCode, insOrderEntity.MarketNo, true, ProxyQuotationType.Bond);
                if (snapShotCache != null)
                {
                    if (PubSysParamHelper.InsUseTopDownPrice)
                    {
                        // Directions 1 and 3 take the up-limit and 2 and 4 the down-limit; any
                        // other direction leaves price at 0 here and reaches the static-cache
                        // fallback.
                        if (insOrderEntity.EntrustDirection == 1 || insOrderEntity.EntrustDirection == 3)
                        {
                            price = snapShotCache.UplimitedPrice;
                            // A cap of 90000 or more is discarded, so this case falls through to
                            // the static-cache lookup.
                            if (price >= 90000)
                            {//债券上限
                                price = 0;
                            }
                        }
                        else if (insOrderEntity.EntrustDirection == 2 || insOrderEntity.EntrustDirection == 4)
                        {
                            price = snapShotCache.DownlimitedPrice;
                        }
                    }
                    else
                    {
                        price = PositionCalculate.GetnewPrice(snapShotCache, 0);
                    }
                }
                // Reached both when there was no snapshot and when the snapshot gave a zero price.
                if (InsComm.DoubleEqualZero(price))
                {//委托价格调接口获取不到值的时候，调用静态表的委托价格获取
                    IStockQueryCache stockCache = GContext.Get<IClientCacheReader>().StockQuery.GetPK(insOrderEntity.MarketNo, insOrderEntity.StockCode, true);
                    if (stockCache != null && !stockCache.IsNull())
                    {
                        // If LastPrice and YesterdayClosePrice are both zero, the method returns
                        // 0.
                        price = InsComm.DoubleEqualZero(stockCache.LastPrice) ? stockCache.YesterdayClosePrice : stockCache.LastPrice;
                    }
                }
                // A fallback price is returned as it is; only a typed price goes through
                // InsComm.GetRealPrice.
                NetPrice = price;
            }
            else
            {
                // For stocks flagged by JudgeNeedFliter53and54, direction 13 in market 2 returns
                // the typed price without conversion.
                if (CommFunc.JudgeNeedFliter53and54(insOrderEntity.StockCode, insOrderEntity.MarketNo))
                {
                    if (cmbDirect.Value == 13.ToString() && insOrderEntity.MarketNo == 2)
                    {
                        NetPrice = price;
                        return NetPrice;
                    }
                }
                if (cmbDirect.Value == 9999.ToString())//卖转买处理,点显的时候已经选中了债券列表，目前下单界面获取不到债券列表的选中债券对应的类型，暂用切入时债券类型
                {
                    // The snapshot is only checked for null; without one, NetPrice stays 0 for
                    // this direction.
                    var key1 = GContext.Get<IQuotationService>().GetSnapShot(insOrderEntity.StockCode, insOrderEntity.MarketNo, true, ProxyQuotationType.Bond);
                    if (key1 != null)
                    {
                        NetPrice = InsComm.GetRealPrice(price, aBusiness, insOrderEntity.StockCode, insOrderEntity.MarketNo, insOrderEntity.EntrustDirection, false);
                    }
                }
                else
                {
                    // Every other typed price is converted with the business entry found above;
                    // the final false argument is passed through unchanged.
                    NetPrice = InsComm.GetRealPrice(price, aBusiness, insOrderEntity.StockCode, insOrderEntity.MarketNo, insOrderEntity.EntrustDirection, false);
                }

            }
            return NetPrice;
        }
        #endregion

        /// <summary>
        /// Only forwards to numCalculate, so any change to the amount logic belongs there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CalculateInsAmount()
        {
            numCalculate();
        }

        #region GetInterest
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetInterest()
        {
            // Interest is 0 when no bond property is cached or the stock is a bond fund, whatever
            // the date.
            if (bondPropertyCache == null || bondPropertyCache.IsNull() || cmbStock.StockTypeID == ((int)StockType.BondFund).ToString())
            {//铂赢基金不计算利息（基金净值）
                interest = 0;
            }
            else if (insDate != null && insDate.Visible && insDate.DateIntegerValue != GContext.Get<IAppSession>().BizDate.ShBizDate)
            {
                // When the date picker is shown and its date differs from the Shanghai business
                // date, interest is fetched for insOrderEntity.BeginDate through localPres, with
                // the form as owner.
                interest = localPres.GetAssureInterest(this.FindForm(), insOrderEntity.StockCode, insOrderEntity.MarketNo, insOrderEntity.BeginDate);
            }
            else
            {
                // Otherwise the interest cached for the current business day is used.
                interest = bondPropertyCache.BondInterest;
            }


            // The listener is told on every call, including when interest was just reset to 0.
            if (this.localInterestChanged != null)
            {
                this.localInterestChanged(insOrderEntity, interest);
            }
        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsBuySellDirection(string direction)
        {
            // Direction arrives as text, so it is compared with the decimal string of each BSFlag
            // value instead of being parsed.
            return (direction == ((int)BSFlag.Buy).ToString() || direction == ((int)BSFlag.Sell).ToString());
        }

        #endregion

        #region 成员函数
        #region 成员函数-数量计算

        #region 私有函数
        /// <summary>
        /// 配置委托数量
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ConfigEntrustNum()
        {
            // Outside the centralized-trade mode no quantity change is needed, and the method
            // reports success.
            if (orderPlateMode != OrderMode.OraderTrade)
            {
                return true;
            }
            // Only stock-type and direction pairs that NeedEntrustByCombo accepts have their
            // quantity scaled by a report unit.
            if (CommFunc.NeedEntrustByCombo(Convert.ToInt32(OrderInput.StockTypeId),
                        Convert.ToInt32(OrderInput.EntrusDirect)))
            {//合并申赎下单时，计算报价单位并赋值委托金额(集中委托价格)。
                //如果是合并申赎则需要委托合并成份股
                int marketNo = Convert.ToInt32(OrderInput.MarketNo);
                // A combo-entrust record whose parent code equals the order's stock code supplies
                // the code whose report unit applies.
                var ExchangeRateEntity = GContext.Get<IClientCacheReader>().EtfBaseInfo.Find(
                    big => big.BelongType == (int)EtfBaseInfoBelongType.COMBO_ENTRUST &&
                    big.MarketNo == marketNo &&
                    big.FaStockCode == OrderInput.StockCode);
                string fenCode = "";
                if (ExchangeRateEntity == null || ExchangeRateEntity.IsNull())
                {
                    fenCode = OrderInput.StockCode;//这种情况是ETF品种合并申赎，合并份额直接委托ETF品种
                }
                else
                {
                    fenCode = ExchangeRateEntity.ReportCode;
                }
                var etfBaseInfo = GContext.Get<IClientCacheReader>().EtfBaseInfoQuery.GetPK(marketNo, fenCode);
                // Returning false tells the caller the quantity could not be set; EntrustNum is
                // left as it was.
                if (etfBaseInfo == null || etfBaseInfo.EtfReportUnit == 0)
                {
                    //没有查到对应交换比例之后直接返回（不管是ETF还是申赎的LOF）
                    return false;
                }
                // Example: 3 packages with an EtfReportUnit of 100000 give EntrustNum 300000 and
                // EntrustNumPackage 3.
                OrderInput.EntrustNum = nudNum.Value * Convert.ToDecimal(etfBaseInfo.EtfReportUnit);
                OrderInput.EntrustNumPackage = nudNum.Value;
            }
            return true;
        }

        /// <summary>
        /// 根据目标业务编码显示提示信息
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetTargetReportCodeErrorString(string stockCode, int direction)
        {
            string result = "";
            // Each direction picks a message template filled with the stock code; any direction
            // not listed gets the generic template.
            switch (direction)
            {
                case (int)EntrustDirection.InsSubmit:
                    result = string.Format(Resources.SubmitPledgeBusiness, stockCode);
                    break;
                case (int)EntrustDirection.InsBack:
                    result = string.Format(Resources.ReversalOfPledgeBusiness, stockCode);
                    break;
                case 11:
                    result = string.Format(Resources.ReturnPeriod, stockCode);
                    break;
                case 9:
                    result = string.Format(Resources.SubscriptionPeriod, stockCode);
                    break;
                case 10:
                    result = string.Format(Resources.ConversionPeriod, stockCode);
                    break;
                case 25:
                    result = string.Format(Resources.MotionVoteBusiness, stockCode);
                    break;
                default:
                    result = string.Format(Resources.ThisBusiness, stockCode);
                    break;
            }
            return result;
        }
        #endregion
        #endregion

        #region 成员函数-策略
        #region 私有函数
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetStrategyInputQuotationPrice()
        {
            // Only price mode '3' fills EachPrice from the quote; other modes and unlisted H5Type
            // values leave EachPrice unchanged. Types '1' and '7' to 'b' call GetH5Price with
            // levels 0 to 5, and '2' to '6' call GetH5OppPlate with levels 1 to 5. EntrusDirect
            // must parse as an integer, or Convert.ToInt32 throws.
            if (OrderInput.Strategyinput.PriceMode == '3')
            {
                switch (OrderInput.Strategyinput.H5Type)
                {
                    case '1':
                        OrderInput.Strategyinput.EachPrice = CommFunc.GetH5Price(OrderInput.Quotation, Convert.ToInt32(OrderInput.EntrusDirect), 0);
                        break;
                    case '2':
                        OrderInput.Strategyinput.EachPrice = CommFunc.GetH5OppPlate(OrderInput.Quotation, Convert.ToInt32(OrderInput.EntrusDirect), 1);
                        break;
                    case '3':
                        OrderInput.Strategyinput.EachPrice = CommFunc.GetH5OppPlate(OrderInput.Quotation, Convert.ToInt32(OrderInput.EntrusDirect), 2);
                        break;
                    case '4':
                        OrderInput.Strategyinput.EachPrice = CommFunc.GetH5OppPlate(OrderInput.Quotation, Convert.ToInt32(OrderInput.EntrusDirect), 3);
                        break;
                    case '5':
                        OrderInput.Strategyinput.EachPrice = CommFunc.GetH5OppPlate(OrderInput.Quotation, Convert.ToInt32(OrderInput.EntrusDirect), 4);
                        break;
                    case '6':
                        OrderInput.Strategyinput.EachPrice = CommFunc.GetH5OppPlate(OrderInput.Quotation, Convert.ToInt32(OrderInput.EntrusDirect), 5);
                        break;
                    case '7':
                        OrderInput.Strategyinput.EachPrice = CommFunc.GetH5Price(OrderInput.Quotation, Convert.ToInt32(OrderInput.EntrusDirect), 1);
                        break;
                    case '8':
                        OrderInput.Strategyinput.EachPrice = CommFunc.GetH5Price(OrderInput.Quotation, Convert.ToInt32(OrderInput.EntrusDirect), 2);
                        break;
                    case '9':
                        OrderInput.Strategyinput.EachPrice = CommFunc.GetH5Price(OrderInput.Quotation, Convert.ToInt32(OrderInput.EntrusDirect), 3);
                        break;
                    case 'a':
                        OrderInput.Strategyinput.EachPrice = CommFunc.GetH5Price(OrderInput.Quotation, Convert.ToInt32(OrderInput.EntrusDirect), 4);
                        break;
                    case 'b':
                        OrderInput.Strategyinput.EachPrice = CommFunc.GetH5Price(OrderInput.Quotation, Convert.ToInt32(OrderInput.EntrusDirect), 5);
                        break;
                }
            }
        }
        #endregion


        #endregion

        #region 成员函数-事件处理
        /// <summary>
        /// 重置
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_reset_Click(object sender, EventArgs e)
        {
            // Passes false to ResetInsOrderView for a reset started by this button.
            ResetInsOrderView(false);
        }

        /// <summary>
        /// 参数设置
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btn_set_Click(object sender, EventArgs e)
        {
            // Settings are saved through localPres only when the dialog closes with OK; the dialog
            // is disposed either way.
            var f = new InsParamForm();
            if (f.ShowDialog(this.FindForm()) == System.Windows.Forms.DialogResult.OK)
            {
                //保存设置
                localPres.InsOptionSave(InsParam.Intance);
            }

            f.Dispose();
        }
        #endregion


        #endregion




        #region IFixedInsOrderView 成员

        #region 查询结果方法
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FailHandle(Exception ex)
        {
            // A callback that arrives after the panel was closed is dropped before any Invoke,
            // since invoking on a disposed control would throw.
            if (this.IsDisposed)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                // BeginInvoke queues the same method on the UI thread and returns at once; on that
                // second pass InvokeRequired is false and the message is shown.
                this.BeginInvoke(new Action<Exception>(FailHandle), ex);
                return;
            }

            OMsgBoxUtility.ShowException(this.FindForm(), ex, true);
        }
        #endregion

        #region 定投异常处理
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SpotException(System.Exception exception)
        {
            // Marshals to the UI thread the same way as FailHandle, then shows the error with the
            // overload that has no extra flag.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<System.Exception>(SpotException), exception);
                return;
            }
            OMsgBoxUtility.ShowException(this.FindForm(), exception);
        }

        #endregion
        #endregion

        #region 事件处理
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pic_strategy_Click(object sender, EventArgs e)
        {
            // Focus followed by PerformClick makes the radio button run its CheckedChanged handler
            // as a user click would.
            rbStrategy.Focus();
            rbStrategy.PerformClick();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void pic_normal_Click(object sender, EventArgs e)
        {
            rbEntrust.Focus();
            rbEntrust.PerformClick();
        }

        #region RadioButton_CheckedChanged
        /// <summary>
        /// 选择普通委托界面切换
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rb_entrust_CheckedChanged(object sender, EventArgs e)
        {

            // The handler fires on uncheck as well, so the work runs only when this button has
            // become checked.
            if (rbEntrust.Checked)
            {
                // Unchecking the strategy button raises its handler, which does nothing because it
                // acts only when checked.
                rbStrategy.Checked = false;
                SetBtnRisk();
                picNormal.BackColorStyle = PnlBackColorEnum.BackColorStyle_BorderLabel;
                picNormal.BorderLineStyle = ButtonBorderStyle.None;
                picBox.BackColorStyle = PictureBoxBackColorStyle.BackColorStyle_Right;

                picStrategy.BorderLineStyle = ButtonBorderStyle.Solid;
                picStrategy.BorderStyleFlat = 8;
                picStrategy.BorderColorBottom = OSkinManager.ColorSetEnum.MainBorderBottomV3;
                picStrategy.BackColorStyle = PnlBackColorEnum.BackColorStyle_LabelDefault;
                picNormal.Refresh();
                picBox.Refresh();
                picStrategy.Refresh();
                this.separateMiddle.Visible = false;
                // Plain mode uses the narrow width; the strategy handler widens the panel with
                // CNS_EXPAND_WIDTH.
                this.Width = CNS_NORMAL_WIDTH;
                nudDirectPrice.Enabled = true;
                // In centralized trade with an auto-set price, the price box keeps the Enabled =
                // true set just above.
                if (orderPlateMode == OrderMode.OraderTrade && _autoSetPrice > 0)
                {
                    /*当为集中交易界面集中交易界面 且该股票为科创板并且设置价格时需要特殊处理把价格控件置为TRUE（股票自动设置价格在账户登录的时候是置成false的）,这里判断是否是科创板需要考虑权限
                    已修改。set由判断是否是科创板改为判断（是科创板并且权限是限价委托）
                    */

                    if ((!(CommFunc.isKcbStock(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo))) || !(_autoSetPrice > 0)) &&
                         (!(CommFunc.isCYBStock(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo))) || !(_autoSetPrice > 0) || !CommFunc.CYB_Lic_PriceType_P()))
                    {
                        nudDirectPrice.Enabled = true;
                    }
                }
                else if (spotEntrustEntity != null && spotEntrustEntity.ShowAmount)
                {
                    // In the regular-investment view, flagged stocks with direction 13 get an
                    // editable price. Otherwise the box is disabled unless the stock passes
                    // isKcbStock with _autoSetPrice above 0, or passes isCYBStock and
                    // CYB_Lic_PriceType_P with _autoSetPrice above 0.
                    if (CommFunc.JudgeNeedFliter53and54(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo))
                        && OrderInput.EntrusDirect == 13.ToString())
                    {
                        nudDirectPrice.Enabled = true;
                    }
                    /*当为定投单界面 且该股票为科创板并且设置价格时需要特殊处理把价格控件置为TRUE（股票自动设置价格在账户登录的时候是置成false的）,这里判断是否是科创板需要考虑权限
                     已修改。set由判断是否是科创板改为判断（是科创板并且权限是限价委托）
                    */
                    else if ((!(CommFunc.isKcbStock(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo))) || !(_autoSetPrice > 0)) &&
                        (!(CommFunc.isCYBStock(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo))) || !(_autoSetPrice > 0) || !CommFunc.CYB_Lic_PriceType_P()))
                    {
                        nudDirectPrice.Enabled = false;
                    }
                }

                oPanelPrice.Show();
                nudDirectPrice.Show();
                OrderInput.GoalType = string.Empty;
                nudNum.Enabled = true;
                // Price and balance are filled again because the strategy handler zeroed the price
                // box, the amount box and the matching OrderInput fields.
                SetEntrustPrice(GetPriceByParam());
                CalculateBalance();
                this.pnlStrategy.Visible = false;

                SetControlGroups("");

                // The log entry before and the one after the type change record the old and the
                // new order type.
                GContext.Get<ILogManager>().LogMenu("切换到普通委托界面", OrderInput.OrderType);
                OrderInput.OrderType = "普通委托";
                GContext.Get<ILogManager>().LogMenu("切换到普通委托界面成功", OrderInput.OrderType);
                //启动委托价格校验
                SetExtraComboBoxValidate(false);

                if (_isInvestmentAdviser)
                {
                    // Investment-adviser panels limit stock selection to the type list "(170)".
                    cmbStock.StockTypeLimit = "(170)";
                }

                // These early returns skip the re-enabling below, so quantity and amount controls
                // change only in the other modes.
                if (IsInvestmentAdviser)
                {
                    return;
                }
                if (orderPlateMode == OrderMode.OraderTrade)
                {
                    return;
                }
                if (isStockTarget)
                {
                    // Stock-target orders make quantity and amount writable again, with their
                    // enabled state taken from the saved _amountControlEnabled and
                    // _balanceControlEnabled flags.
                    readOnlySet(nudNum, false);
                    readOnlySet(neAmount, false);
                    nudNum.Enabled = _amountControlEnabled;
                    neAmount.Enabled = _balanceControlEnabled;

                }
            }
        }

        /// <summary>
        /// 选择策略界面切换
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rb_strategy_CheckedChanged(object sender, EventArgs e)
        {
            // Runs only on becoming checked, the same as the plain entrust handler.
            if (rbStrategy.Checked)
            {
                initStrategyControl();
                rbEntrust.Checked = false;
                SetBtnRisk();
                picStrategy.BorderLineStyle = ButtonBorderStyle.None;
                picStrategy.BackColorStyle = PnlBackColorEnum.BackColorStyle_BorderLabel;
                picNormal.BorderLineStyle = ButtonBorderStyle.Solid;
                picNormal.BorderStyleFlat = 13;
                picNormal.BorderColorBottom = OSkinManager.ColorSetEnum.MainBorderBottomV3;
                picNormal.BackColorStyle = PnlBackColorEnum.BackColorStyle_LabelDefault;
                picBox.BackColorStyle = PictureBoxBackColorStyle.BackColorStyle_Left;
                picNormal.Refresh();
                picBox.Refresh();
                picStrategy.Refresh();
                this.separateMiddle.Visible = true;
                this.Width = CNS_EXPAND_WIDTH;
                // Painting of the parent is locked and its layout suspended while controls are
                // shown or hidden; both are released after the visibility changes.
                LockWindowUpdate(Parent.Handle);
                Parent.SuspendLayout();
                tlpSet.Visible = true;
                this.pnlStrategy.Visible = true;
                nudDirectPrice.Enabled = false;
                // Stock-target orders hide the price box completely, since strategy prices come
                // from the strategy settings.
                if (isStockTarget)
                {
                    nudDirectPrice.Hide();
                    oPanelPrice.Hide();
                }
                else
                {
                    oPanelPrice.Show();
                    nudDirectPrice.Show();
                }
                Parent.ResumeLayout();
                LockWindowUpdate(IntPtr.Zero);

                SetPriceTypeLocal();
                // Price and amount are zeroed in both the UI and OrderInput, so no plain-entrust
                // price carries into a strategy order.
                nudDirectPrice.Value = 0;
                OrderInput.EntrustPrice = 0;
                OrderInput.ProtectEntrustPrice = 0;
                neAmount.Value = 0;
                OrderInput.EntrustAmount = 0;

                // Strategy mode uses the M_STRA_OCO control group; plain mode passes an empty key.
                SetControlGroups(EntrustType.M_STRA_OCO.ToString());


                OrderInput.OrderType = EntrustType.M_STRA_OCO.ToString();

                setSecondPriceModeDataSource();

                // isStrategyShow makes this happen only once: on the first switch each combo is
                // refreshed and set to its first item, then setStrategyLast restores the saved
                // parameters; later switches keep the user's current choices.
                if (isStrategyShow)
                {
                    isStrategyShow = false;

                    cmbNumMode.RefreshData();

                    cmbNumMode.ItemIndex = 0;
                    cmbH5Mode.RefreshData();
                    cmbH5Mode.ItemIndex = 0;
                    cmbOffsetMode.RefreshData();
                    cmbOffsetMode.ItemIndex = 0;
                    cmbPriceMode.RefreshData();
                    cmbPriceMode.ItemIndex = 0;
                    cmbH5Price.RefreshData();
                    cmbH5Price.ItemIndex = 0;
                    cmbLimitPriceDefine.RefreshData();
                    cmbLimitPriceDefine.ItemIndex = 0;
                    setStrategyLast(StrategyParamInfo);
                }

                // Extra combo validation is turned on for strategy mode; the plain entrust handler
                // turns it off.
                this.SetExtraComboBoxValidate(true);
            }
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void insGoalChange()
        {
            // An empty goal value leaves the controls and entity fields as they are.
            if (string.IsNullOrEmpty(insGoal.Value))
            {
                return;
            }
            // Empty goal: quantity editable, amount disabled, rate hidden. ASPIRATIONALITEMS:
            // quantity editable, amount read-only. BURFAST: quantity read-only and disabled,
            // amount editable. Any other goal: both read-only but enabled, with the rate input
            // shown.
            switch (insOrderEntity.GoalType)
            {
                case (""):
                    readOnlySet(nudNum, false);
                    neAmount.Enabled = false;
                    nudNum.Enabled = true;
                    readOnlySet(neAmount, false);
                    insRateVisibleSet(false);
                    break;
                case (InsGoalType.ASPIRATIONALITEMS):
                    readOnlySet(nudNum, false);
                    nudNum.Enabled = true;
                    readOnlySet(neAmount, true);
                    insRateVisibleSet(false);
                    break;
                case (InsGoalType.BURFAST):
                    readOnlySet(nudNum, true);
                    nudNum.Enabled = false;
                    readOnlySet(neAmount, false);
                    insRateVisibleSet(false);
                    break;
                default:
                    readOnlySet(nudNum, true);
                    neAmount.Enabled = true;
                    nudNum.Enabled = true;
                    readOnlySet(neAmount, true);
                    insRateVisibleSet(true);
                    break;
            }
            // Inputs and the matching entity fields are cleared so no value from the previous goal
            // type survives the switch.
            nudNum.Clear();
            neAmount.Clear();
            if (insRate != null)
            {
                insRate.Clear();
            }
            insOrderEntity.InsNetBalance = 0;
            insOrderEntity.InsAmount = 0;
            insOrderEntity.GoalRate = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void insRateVisibleSet(bool visible)
        {
            // Some layouts have no rate control, so the label and limit updates are skipped when
            // it is null.
            if (insRate == null)
            {
                return;
            }
            insRateLabelTextSet();
            // Example: a buy with goal RATE allows rates up to 99999999; every other case is
            // capped at 100.
            if (insOrderEntity.EntrustDirection == (int)EntrustDirection.InsBuy && insOrderEntity.GoalType == InsGoalType.RATE)
            {
                insRate.Maximum = 99999999;
            }
            else
            {
                insRate.Maximum = 100;
            }
            //数据源重绑定会导致visible变化有不可预知问题

            if (insRate.Visible != visible)
            {
                // Enabled and TabStop follow visibility so a hidden rate box cannot take focus or
                // input.
                insRate.Visible = visible;
                insRate.Enabled = visible;
                insRate.TabStop = visible;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void insRateLabelTextSet()
        {
            // YIELDONEYEAR and YIELDTWOYEAR share the one-year label, and unknown types fall back
            // to the RATE label.
            switch (insOrderEntity.GoalType)
            {
                case InsGoalType.RATE:
                    insRate.LabelText = "收益7日年化率(%)";
                    break;
                case InsGoalType.YIELD:
                    insRate.LabelText = "到期收益率(%)";
                    break;
                case InsGoalType.YIELDONEYEAR:
                case InsGoalType.YIELDTWOYEAR:
                    insRate.LabelText = "到期1年实际收益率(%)";
                    break;
                default:
                    insRate.LabelText = "收益7日年化率(%)";
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void readOnlySet(OLabelNumericUpDown control, bool readOnly)
        {
            // A read-only box is also removed from tab order so keyboard navigation skips it.
            control.ReadOnly = readOnly;
            control.TabStop = !readOnly;

            // Reference equality on neAmount restyles the balance label only for the amount
            // control, so its colours show whether the amount can be typed.
            if (control == neAmount)
            {
                lblInsBalance.ForeColorStyle = readOnly ? LblForeColorEnum.Label_SpecialForeColor_Input : LblForeColorEnum.Label_BlackThemes;
                lblInsBalance.BackColorStyle = readOnly ? LblBackColorEnum.Label_BackColorID_Normal : LblBackColorEnum.White;
            }
        }
        #endregion

    }
}

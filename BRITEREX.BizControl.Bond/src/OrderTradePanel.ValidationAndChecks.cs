/*
 * Manages the bond order entry fields: it clears them, validates price, quantity, lot count and
 * amount through HSValidating handlers, remembers lock states, runs pre-submit checks, and
 * converts between lots and quantity. Each input control is paired with a property on OrderInput,
 * and the checks read those properties rather than the controls, so every handler that changes a
 * control also writes the matching property. Validation depends on shared state set elsewhere:
 * spotEntrustEntity, spotStockTypeEntity, _insRemainNum, InsRemainAmount and orderPlateMode. One
 * lot is 100 units of quantity: txtTotalValue holds lots and nudNum holds quantity, and the
 * ValueChanged and Leave handlers convert between them.
 */
namespace BRITEREX.BizControl.Bond
{
    #region using

    using BRITEREX.Authority;
    using BRITEREX.BaseControlWF;
    using BRITEREX.BizControlWF;
    using BRITEREX.Cache.EquityCache;
    using BRITEREX.Common;
    using BRITEREX.EquityCommon;
    using BRITEREX.Service.DE;
    using BRITEREX.Service.EQ;
    using BRITEREX.ThemeWF.Skin;
    using ConvertType = BRITEREX.Common.ConvertType;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Views.Grid;
    using HSUCF.Controls;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    #endregion

    /// <summary>
    /// 单笔交易界面
    /// </summary>
    public partial class OrderTradePanel : OUserControl
    {
        #region Methods
        /// <summary>
        /// 清空交易录入界面上的数据,不清除模式
        /// </summary>
        /// <param name="ClearStrategy">True清空策略框，False不清空策略框</param>
        private void ResetAll(bool ClearStrategy = true)
        {
            //将买入盘口中当前的快照清空
            this._quotation = null;

            // A locked direction survives the reset. OrderInput.EntrusDirect is cleared only
            // together with the combo, so the two stay in step.
            if (!cmbDirect.IsLocked)
            {
                this.cmbDirect.Clear();
                OrderInput.EntrusDirect = "";
            }

            // Each control is cleared together with its OrderInput property, because the
            // validating handlers and the license checks read OrderInput and not the controls.
            this.cmbStock.ClearStockCode();
            OrderInput.StockCode = "";

            this.nudDirectPrice.Value = 0;
            OrderInput.EntrustPrice = 0;
            // ProtectEntrustPrice has no control of its own here, but it is zeroed with the price
            // so that no protective price from the previous order is kept.
            OrderInput.ProtectEntrustPrice = 0;
            this.nudNum.Value = 0;
            OrderInput.EntrustNum = 0;
            this.neAmount.Value = 0;
            OrderInput.EntrustAmount = 0;

            this.cmbOpponent.Reset();
            this.cmbTradeSubject.Clear();
            this.cmbOpponentTrader.Clear();
            this.drbSuggestion.ItemValue = 0;
            // The order-number and suggestion inputs are emptied first and then hidden, so they
            // carry no old value if they are shown again.
            this.insOrderNum.Value = "";
            this.insOrderNum.Visible = false;
            this.drbSuggestion.Visible = false;

            this.LabYield.Clear();

            this.oAgreementNum.Value = "";

            // Focus goes back to the security code box, so the next order starts from the
            // security.
            this.cmbStock.Focus();
        }

        /// <summary>
        /// 设置各个数字输入控件的格式设置
        /// </summary>
        private void SetSelectedParam()
        {
            // A new ComSpotParamConfig is created only when the field is null, so that Read has an
            // instance to run on. The object Read returns then replaces the field, and
            // txtTotalValue_Leave reads its OddDefaultCal rounding mode.
            var address = "policy/spot_param";
            if (SpotParamInfo == null)
            {
                SpotParamInfo = new ComSpotParamConfig();
            }
            SpotParamInfo = SpotParamInfo.Read(address);
        }
        #region 事件
        /// <summary>
        /// 正式业务委托价格validating事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void nud_directPrice_HSValidating(object sender, HSValidatingEventArgs e)
        {
            // The cases are tested in order and only the first match applies. Directions "66" and
            // "38" always need a non-zero price. Other directions need one when NeedBizPrice holds
            // for the entity, or failing that when OrderInput.PriceType is '0'. For example,
            // direction "66" with price 0 fails and shows the control's LabelText followed by the
            // message.
            if (this.cmbDirect.Value == "66" 
                || this.cmbDirect.Value == "38")
            {
                if (this.nudDirectPrice.Value == 0)
                {
                    e.ErrorMessage = this.nudDirectPrice.LabelText + "不能为0";
                    e.Result = false;
                    return;
                }
            }
            else if (spotEntrustEntity != null && EquityCommon.CommFunc.NeedBizPrice(spotEntrustEntity)
                && (this.nudDirectPrice.Value == 0))
            {
                e.ErrorMessage = this.nudDirectPrice.LabelText + "不能为0";
                e.Result = false;
            }
            else if (OrderInput.PriceType == '0' && (this.nudDirectPrice.Value == 0))
            {
                e.ErrorMessage = "委托价格不能为0";
                e.Result = false;
            }
        }

        /// <summary>
        /// 正式业务委托数量validating事件 
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void nud_num_HSValidating(object sender, HSValidatingEventArgs e)
        {
            // A zero quantity always fails, but the message depends on the first case that
            // matches: no security is selected, then no quota left in OraderTrade mode, then the
            // bond filter with direction "13", and otherwise the entity's MinVolume.
            if (this.nudNum.Value == 0)
            {
                e.Result = false;
                if (spotEntrustEntity == null)//未选择证券状态下或别的
                {
                    e.ErrorMessage = "委托数量不可以为 0";
                    return;
                }

                if (_insRemainNum == 0 && orderPlateMode == OrderMode.OraderTrade)//申购时额度为0
                {
                    e.ErrorMessage = "该证券无可用额度";
                    return;
                }

                // Int32.Parse throws if OrderInput.MarketNo is empty or not numeric. This line is
                // reached only when spotEntrustEntity is set.
                if (EquityCommon.CommFunc.JudgeNeedFliter53and54(OrderInput.StockCode, Int32.Parse(OrderInput.MarketNo)))
                {
                    if (OrderInput.EntrusDirect == "13")
                    {
                        e.ErrorMessage = "该可转债交易量须为最小买入委托数量的整数倍。";
                        return;
                    }
                }

                e.ErrorMessage = "最小买量/最小卖量 " + spotEntrustEntity.MinVolume + "股";
                return;
            }

            // A negative InsRemainAmount skips the quota check. Example: with a quota of 500, a
            // quantity of 600 fails and a quantity of 500 passes.
            if (orderPlateMode == OrderMode.OraderTrade && InsRemainAmount >= 0
                && (decimal)InsRemainAmount < this.nudNum.Value && spotStockTypeEntity != null)
            {
                e.Result = false;
                e.ErrorMessage = "可申购额度为" + InsRemainAmount + (spotEntrustEntity != null ? spotEntrustEntity.NumUnit : string.Empty) + "，申购数量不能超额。";
                return;
            }

            // A buy of a stock that isCsbStock-style check isKcbStock accepts must be at least
            // 200. Example: 150 fails and 200 passes.
            if (OrderInput.EntrusDirect == ((int)EntrustDirection.Buy).ToString() && this.nudNum.Value < 200 && CommFunc.isKcbStock(OrderInput.StockCode, int.Parse(OrderInput.MarketNo)))
            {
                e.Result = false;
                e.ErrorMessage = "科创板买入股票，数量不能小于200股！";
                return;
            }

            // The bond parameter check below reads spotEntrustEntity.MarketNo, so it runs only
            // when a security is selected.
            if (spotEntrustEntity == null)
            {
                return;
            }

            // GetPK is called with true as its last argument; a missing entry skips the check, as
            // for the call with false below. Trade method -1 is mapped to 1.
            var bondTradeParamInfo = GlobalContext.GContext.Get<IClientCacheReader>().BondTradeParamQuery.GetPK(spotEntrustEntity.MarketNo, OrderInput.StockCode, OrderInput.SzBondTradeMethod == -1 ? 1 : OrderInput.SzBondTradeMethod, true);
            // The minimum applies only when a parameter row exists with a non-zero PriceInterval,
            // and only to entity direction 3. Example: with DownlimitedAmount 10, a quantity of 5
            // fails.
            if (bondTradeParamInfo != null && !NumberHelper.DoubleEqualZero(bondTradeParamInfo.PriceInterval))
            { 
                if (spotEntrustEntity.EntrustDirection == 3 && this.nudNum.ToDouble() < bondTradeParamInfo.DownlimitedAmount)
                {
                    e.Result = false;
                    e.ErrorMessage = "卖出数量不能小于最小交易单位" + bondTradeParamInfo.DownlimitedAmount + "张";
                }
            }
        }

        /// <summary>
        /// 正式业务委托金额
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ne_amount_HSValidating(object sender, HSValidatingEventArgs e)
        {
            // Only zero is rejected here. Whether the amount is positive or within range is not
            // checked in this handler.
            if (this.neAmount.Value == 0)
            {
                e.Result = false;
                e.ErrorMessage = "委托金额不能为 0";
            }
        }

        /// <summary>
        /// 正式业务委托证券validating事件
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void cmbStock_HSValidating(object sender, HSValidatingEventArgs e)
        {
        }

        /// <summary>
        /// When Tab is pressed on the reset button, focus wraps to the first input of the current
        /// mode. Returning true consumes the key, so the default tab order never moves focus. In
        /// ComboTrade and other modes the key is still consumed, but focus stays where it is.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (this.btnReset.Focused && (keyData == Keys.Tab))
            {
                switch (orderPlateMode)
                {
                    case OrderMode.SportTrade:
                        this.cmbStock.Focus();
                        break;
                    case OrderMode.OraderTrade:
                        // In OraderTrade mode, focus goes to the first usable control in this
                        // order: price, then quantity, then amount, and finally the order button.
                        if (this.nudDirectPrice.Enabled)
                        {
                            this.nudDirectPrice.Focus();
                        }
                        else if (AmountControlEnabled)
                        {
                            this.nudNum.Focus();
                        }
                        else if (BalanceControlEnabled)
                        {
                            this.neAmount.Focus();
                        }
                        else
                        {
                            this.btnOrder.Focus();
                        }
                        break;
                    case OrderMode.ComboTrade:
                        break;
                    default:
                        break;
                }
                return true;
            }
           
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 资产组合锁定状态改变
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void cmb_assat_LockedChanged(object sender, EventArgs e)
        {
            // An empty asset value is not recorded, and it does not cascade the lock to the fund.
            if (string.IsNullOrEmpty(cmbAssat.Value))
            {
                return;
            }

            // Only SportTrade mode records the lock state and the last value. Investment advisers
            // write to their own record singleton, and all other users write to
            // SingleTradeLastRecord.
            switch (OrderPlateMode)
            {
                case OrderMode.SportTrade:
                    if (IsInvestmentAdviser) //投顾只有现货
                    {
                        AdviseSingleTradeLastRecord.Intance.AssetIsLocked = cmbAssat.IsLocked;
                        AdviseSingleTradeLastRecord.Intance.LastAssetCombi = cmbAssat.Value;
                    }
                    else
                    {
                        SingleTradeLastRecord.Intance.AssetIsLocked = cmbAssat.IsLocked;
                        SingleTradeLastRecord.Intance.LastAssetCombi = cmbAssat.Value;
                    }
                    break;
                case OrderMode.OraderTrade:
                    break;
                case OrderMode.ComboTrade:
                    break;
            }

            // Locking the asset also locks the fund when the fund supports lock mode. Together
            // with cmb_fund_LockedChanged, which unlocks the asset when the fund is unlocked, this
            // keeps a locked asset from sitting under an unlocked fund.
            if (cmbAssat.IsLocked && cmbFund.EnableLockMode)
            {
                cmbFund.IsLocked = true;
            }
        }

        /// <summary>
        /// 账户锁定状态改变
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void cmb_fund_LockedChanged(object sender, EventArgs e)
        {
            // An empty fund value is not recorded, and it does not unlock the asset.
            if (string.IsNullOrEmpty(cmbFund.Value))
            {
                return;
            }

            switch (OrderPlateMode)
            {
                case OrderMode.SportTrade:
                    if (IsInvestmentAdviser) //投顾只有现货
                    {
                        AdviseSingleTradeLastRecord.Intance.FundIsLocked = cmbFund.IsLocked;
                        AdviseSingleTradeLastRecord.Intance.LastFund = cmbFund.Value;
                    }
                    else
                    {
                        SingleTradeLastRecord.Intance.FundIsLocked = cmbFund.IsLocked;
                        SingleTradeLastRecord.Intance.LastFund = cmbFund.Value;
                    }
                    break;
                case OrderMode.OraderTrade:
                    break;
                case OrderMode.ComboTrade:
                    break;
            }
            // Unlocking the fund always unlocks the asset, whatever the mode.
            if (!cmbFund.IsLocked)
            {
                cmbAssat.IsLocked = false;
            }
        }

        /// <summary>
        /// 是否继续执行（检查可用余额提示）
        /// </summary>
        /// <returns>True或False：是否继续</returns>
        private bool IsContinueExec()
        {
            // Only sells are checked. Any other direction, including an empty one, continues at
            // once.
            if (OrderInput.EntrusDirect != ((int)EntrustDirection.Sell).ToString())
            {
                return true;
            }

            //查询标的证券余额
            var remainAmount = GlobalContext.GContext.Get<IClientCacheReader>().SpotPosition.Find(bcm =>
            {
                return bcm.StockCode == OrderInput.StockCode && bcm.MarketNo == Convert.ToInt32(OrderInput.MarketNo)
                    && bcm.AccountNo == TradeMoneyInfo.AssetNo && bcm.Position == Convert.ToInt32(EntrustDirection.Sell);
            });

            // Non-KCB stocks and quantities of 200 or more always continue.
            var isKcbStock = CommFunc.isKcbStock(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo));
            if (isKcbStock)
            {
                if (this.nudNum.Value < 200)
                {
                    // remainAmount is null when Find matches no position, which counts as none
                    // available.
                    if (remainAmount != null && remainAmount.EnableAmount > 200)
                    {
                        // When more than 200 are available and the quantity is under 200, the user
                        // must confirm, with No focused by default, and the answer decides whether
                        // to continue. Example: quantity 150 with 300 available shows the prompt.
                        if (!OMsgBoxUtility.ShowConfirmYesNo(this.FindForm(), "因科创板股票单笔申报不足200股的部分须一次性申报卖出，确认继续？", BRITEREX.BaseControlWF.FocusedMessageBoxButton.No, true))
                        {
                            return false;
                        }
                        else
                        {
                            return true;
                        }
                    }
                    else if (remainAmount != null && remainAmount.EnableAmount > 0)
                    {
                        // When 1 to 200 are available, the quantity is raised to the whole
                        // available balance and the order continues. Example: quantity 50 with 180
                        // available becomes 180. OrderInput is updated as well, because the submit
                        // path reads it.
                        this.nudNum.Value = Convert.ToDecimal(remainAmount.EnableAmount);
                        OrderInput.EntrustNum = this.nudNum.Value;
                        return true;
                    }
                    else
                    {
                        // With no position, or nothing available, the quantity is set to 0 (or to
                        // a non-positive EnableAmount) and the order stops.
                        this.nudNum.Value = remainAmount == null ? 0 : Convert.ToDecimal(remainAmount.EnableAmount);
                        OrderInput.EntrustNum = this.nudNum.Value;
                        return false;
                    }
                }
                else
                {
                    return true;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 回售确认总结：预受要约数量大于剩余数量的情况下，提示(判断当天是否存在预受要约，未发|发送失败|返回通知的预受要约)
        /// </summary>
        /// <returns>是否可以回售确认总结</returns>
        private bool peracceptoffersCheck()
        {
            // When pre-acceptance data is cached, the business date must lie between BeginDate and
            // EndDate, both ends included. A date outside that range shows a tip and blocks the
            // order.
            if (_peracceptofferscache != null && !_peracceptofferscache.IsNull())
            {
                var businessDate = InsComm.GetBusinessDate();
                if (_peracceptofferscache.BeginDate > businessDate || _peracceptofferscache.EndDate < businessDate)
                {
                    OMsgBoxUtility.ShowTips(this.FindForm(), "不在预受要约时间内，不可回售确认总结！", true);
                    return false;
                }
            }
            else
            {
                // With no cached data, only market "2" with a zero entrust price is blocked. Every
                // other case returns true.
                if (OrderInput.MarketNo == "2")
                {
                    if (NumberHelper.DoubleEqualZero(NumberHelper.ToDouble(OrderInput.EntrustPrice.ToString(), 0)))
                    {
                        OMsgBoxUtility.ShowTips(this.FindForm(), "上海市场没有预受要约信息", true);
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 许可证控制
        /// </summary>
        /// <returns></returns>
        private bool judgeLic()
        {
            // Returns the result of LICForbidden for the EquityHSLicRoute route, with the owning
            // form and a message naming the stock, market and direction. Convert.ToInt32 on
            // EntrusDirect runs before the call and throws if the direction is empty or not
            // numeric.
            if (GlobalContext.GContext.Get<IAuthorityManage>().LICForbidden<EquityHSLicRoute>(this.FindForm(), getLicControlParamIn(), string.Format("当前操作类型不允许操作:证券:{0},市场:{1},买卖方向:{2}", OrderInput.StockCode, OrderInput.MarketNo, Convert.ToInt32(OrderInput.EntrusDirect))))
                return true;
            return false;
        }

        /// <summary>
        /// 许可证控制
        /// </summary>
        /// <returns></returns>
        private bool judgeLicStrategy()
        {
            // Same check as judgeLic, but for the StrategyLicRoute route.
            if (GlobalContext.GContext.Get<IAuthorityManage>().LICForbidden<StrategyLicRoute>(this.FindForm(), getLicControlParamIn(), string.Format("当前操作类型不允许操作:证券:{0},市场:{1},买卖方向:{2}", OrderInput.StockCode, OrderInput.MarketNo, Convert.ToInt32(OrderInput.EntrusDirect))))
                return true;
            return false;
        }

        /// <summary>
        /// 许可证控制
        /// </summary>
        /// <returns></returns>
        private bool judgeLicAlgo()
        {
            // Same check as judgeLic, but for the AlgoLicRoute route.
            if (GlobalContext.GContext.Get<IAuthorityManage>().LICForbidden<AlgoLicRoute>(this.FindForm(), getLicControlParamIn(), string.Format("当前操作类型不允许操作:证券:{0},市场:{1},买卖方向:{2}", OrderInput.StockCode, OrderInput.MarketNo, Convert.ToInt32(OrderInput.EntrusDirect))))
                return true;
            return false;
        }

        /// <summary>
        /// 获取许可证控制信息
        /// </summary>
        /// <returns></returns>
        private List<LicEntity> getLicControlParamIn()
        {
            // Builds a one-element list that describes the current order, for the license checks.
            var result = new List<LicEntity>();
            var entity = new LicEntity();

            var market = 0;
            // If the market number does not parse, market stays 0 and the lookups below use market
            // 0.
            Int32.TryParse(OrderInput.MarketNo, out market);

            string blockType = CommFunc.getBlockType(OrderInput.StockCode, market);
            // Convert.ToChar of a string needs exactly one character. An empty or null block type
            // maps to '\0'.
            entity.BoardType = string.IsNullOrEmpty(blockType) ? '\0' : Convert.ToChar(blockType);

            var tcdrProperty = GlobalContext.GContext.Get<Cache.IClientCacheReader>().Tcdrproperty.GetPK(OrderInput.StockCode, market, false);
            // -1 stands for a stock that has no CDR property row.
            entity.CDRMarketNo = tcdrProperty == null ? -1 : tcdrProperty.CdrMarketNo;
            entity.EntrustDirection = Convert.ToInt32(OrderInput.EntrusDirect);
            entity.MarketNo = market;
            entity.PriceType = OrderInput.PriceType;
            //默认使用1：常规交易
            entity.TradeDisplayType = IsInvestmentDecide ? 77 : 1;

            // Convert.ToInt32 returns 0 for a null StockTypeId and throws for an empty or
            // non-numeric one.
            entity.StockType = Convert.ToInt32(OrderInput.StockTypeId);
            result.Add(entity);
            return result;
        }

        /// <summary>
        /// 获取支持的股票类型限制
        /// </summary>
        /// <returns></returns>
        private string GetStockTypeLimit()
        {
            string supportType = CommFunc.GetSpotSupperStockType();
            // A leading ";" is added so that the first entry has a separator too, and Replace can
            // then drop ";2001" wherever it appears. Remove(0, 1) takes the added separator off
            // again. Example: "2001;1;2" becomes ";2001;1;2", then ";1;2", then "1;2". When
            // _isSupportIPO is set, the full list is read again and returned unchanged.
            supportType = supportType.Insert(0, ";").Replace(";2001", "");
            string spotSupportType = _isSupportIPO ? CommFunc.GetSpotSupperStockType() : supportType.Remove(0, 1);//剔除2001(个股新股)
            return spotSupportType;
        }
        /// <summary>
        /// 策略交易
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void rbStrategy_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbStrategy.Checked)
            {
                // Strategy entry is offered only for markets 0 and 2. For any other market the
                // handler shows a tip and switches back to normal entry.
                switch (cmbStock.MarketNo)
                {
                    case 0:
                    case 2:
                        this.oPanel7.Visible = true;
                        this.rbEntrust.Checked = false;
                        this.LabYield.Visible = true;
                        // The panel is made visible before ChangeSize runs, and the styles below
                        // make the strategy tab look selected and the normal tab look unselected.
                        ChangeSize();
                        picStrategy.BorderLineStyle = ButtonBorderStyle.None;
                        picNormal.BorderLineStyle = ButtonBorderStyle.Solid;
                        picNormal.BorderStyleFlat = 13;
                        picNormal.BorderColorBottom = OSkinManager.ColorSetEnum.Dividing_line;
                        picStrategy.BackColorStyle = PnlBackColorEnum.WindowColor;
                        picNormal.BackColorStyle = PnlBackColorEnum.BackgroundColor;
                        picBox.BackColorStyle = PictureBoxBackColorStyle.ControlBackground;
                        picNormal.Refresh();
                        picBox.Refresh();
                        picStrategy.Refresh();
                        break;
                    default:
                        OMsgBoxUtility.ShowTips(this.FindForm(), "当前证券市场仅支持普通交易，请重新录入！", true);
                        // Unchecking rbStrategy raises this handler again, but with Checked false
                        // it does nothing.
                        this.rbEntrust.Checked = true;
                        this.rbStrategy.Checked = false;
                        break;
                }
            }
        }

        /// <summary>
        /// 委托数量改变，重新计算金额
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void nud_num_ValueChanged(object sender, EventArgs e)
        {
            // OrderInput is updated before CalculateBalance runs. CalculateBalance is skipped
            // while neAmount has focus, so editing the amount is not disturbed.
            OrderInput.EntrustNum = this.nudNum.Value;

            if (!neAmount.Focused)
            {
                this.CalculateBalance();
            }
        }
        #endregion

        public void RefreshCanUseMoney()
        {
            // Refreshes only TradeMoneyInfo. The available quantities are left unchanged;
            // RefreshCanUse refreshes those.
            TradeMoneyInfo.Refresh();
        }

        /// <summary>
        /// 刷新可用信息
        /// </summary>
        public void RefreshCanUse()
        {
            // Runs CalculateAvailableInfo through RunHandlerNow.
            this.RunHandlerNow(CalculateAvailableInfo);
        }
          
        /// <summary>
        /// 手数控件验证
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void txtTotalValue_HSValidating(object sender, HSValidatingEventArgs e)
        {    
            // The lot-count form of nud_num_HSValidating. Its zero messages follow the same order,
            // but it has no bond-filter case.
            if (txtTotalValue.Value == 0)
            {
                e.Result = false;
                if (spotEntrustEntity == null)//未选择证券状态下或别的
                {
                    e.ErrorMessage = "手数不可以为 0";
                    return;
                }

                if (_insRemainNum == 0 && orderPlateMode == OrderMode.OraderTrade)//申购时额度为0
                {
                    e.ErrorMessage = "该证券无可用额度";
                    return;
                }

                e.ErrorMessage = "手数不可以为 0";
                return;
            }

            // Lots are turned into quantity (lots × 100) before the quota check. Example: 6 lots
            // is 600, which fails against a quota of 500.
            if (orderPlateMode == OrderMode.OraderTrade && InsRemainAmount >= 0 && txtTotalValue.Value * 100 > (decimal)InsRemainAmount && spotStockTypeEntity != null)
            {
                e.Result = false;
                e.ErrorMessage = "可申购额度为" + InsRemainAmount + (spotEntrustEntity != null ? spotEntrustEntity.NumUnit : string.Empty) + "，申购数量不能超额。";
                return;
            }

            if (OrderInput.EntrusDirect == ((int)EntrustDirection.Buy).ToString() && nudNum.Value * 100 < 200 && CommFunc.isKcbStock(OrderInput.StockCode, int.Parse(OrderInput.MarketNo)))
            {
                e.Result = false;
                e.ErrorMessage = "科创板买入股票，数量不能小于200股！";
                return;
            }

            if (spotEntrustEntity == null)
            {
                return;
            }

            // Looks up the same bond parameters as the quantity validation, with trade method -1
            // mapped to 1 and true as the last argument.
            var bondTradeParamInfo = GlobalContext.GContext.Get<IClientCacheReader>().BondTradeParamQuery.GetPK(spotEntrustEntity.MarketNo, OrderInput.StockCode, OrderInput.SzBondTradeMethod == -1 ? 1 : OrderInput.SzBondTradeMethod, true);
            if (bondTradeParamInfo != null && !NumberHelper.DoubleEqualZero(bondTradeParamInfo.PriceInterval))
            {
                if (spotEntrustEntity.EntrustDirection == 3 && this.nudNum.ToDouble() * 100 < bondTradeParamInfo.DownlimitedAmount)
                {
                    e.Result = false;
                    // The minimum is shown in lots: DownlimitedAmount × 100 / 10000, which is
                    // DownlimitedAmount / 100. Example: 1000 shows as 10.
                    e.ErrorMessage = "卖出数量不能小于最小交易单位" + bondTradeParamInfo.DownlimitedAmount * 100 / 10000 + "手";
                }
            }
        }

        /// <summary>
        /// 计算股数
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void txtTotalValue_Leave(object sender, EventArgs e)
        {
            // Quantity cannot be worked out without a selected security and the market, stock type
            // and direction.
            if (spotEntrustEntity == null || string.IsNullOrWhiteSpace(OrderInput.MarketNo) ||
                string.IsNullOrWhiteSpace(OrderInput.StockTypeId) || string.IsNullOrWhiteSpace(OrderInput.EntrusDirect))
            {
                return;
            }
            // SpotParamInfo must be non-null here, and SetSelectedParam is where this file fills
            // it.
            StockNumberMode stockNumberMode = SpotParamInfo.OddDefaultCal;
            string blockType = EquityCommon.CommFunc.getBlockType(OrderInput.StockCode, ConvertType.ToInt(OrderInput.MarketNo));
            if (orderPlateMode == OrderMode.OraderTrade)
            {
                // Lots × 10000 / 100, that is lots × 100. Example: 3 lots gives 300. This value is
                // kept only when no business rule or MinVolume is found.
                long newEntrustNum = Convert.ToInt64((this.txtTotalValue.Value * 10000) / 100);

                // The business rule for this market, stock type, direction and block gives the lot
                // size. Bond parameters replace its MinVolume and PriceInterval, but only with
                // non-zero values and only for directions other than "30" and "31".
                InsBusinessEntity bus = BusinessComm.GetInsBusiness(ConvertType.ToInt(OrderInput.MarketNo), ConvertType.ToInt(OrderInput.StockTypeId), ConvertType.ToInt(OrderInput.EntrusDirect), blockType);

                if (bus != null)
                {
                    // Unlike the validating handlers, this lookup passes false as the last
                    // argument, and it stores the row in the bondTradeParamQueryCache field.
                    bondTradeParamQueryCache = GlobalContext.GContext.Get<IClientCacheReader>().BondTradeParamQuery.GetPK(Convert.ToInt32(OrderInput.MarketNo), OrderInput.StockCode, OrderInput.SzBondTradeMethod == -1 ? 1 : OrderInput.SzBondTradeMethod, false);
                    if (bondTradeParamQueryCache != null)
                    {
                        if (this.cmbDirect.Value != "30"
                                && this.cmbDirect.Value != "31")
                        {
                            if (bondTradeParamQueryCache.BuyUnit != 0)
                            {
                                bus.MinVolume = (int)bondTradeParamQueryCache.BuyUnit;
                            }
                            if (bondTradeParamQueryCache.PriceInterval != 0)
                            {
                                bus.PriceInterval = bondTradeParamQueryCache.PriceInterval;        
                            }
                        }
                    }
                }
                // With no rule or a MinVolume of 0, lot stays 1. The 99999999 cap below then
                // subtracts 1.
                int lot = 1;
                if (bus != null && bus.MinVolume != 0)
                {
                    lot = bus.MinVolume;
                    // For bonds that pass JudgeNeedFliter53and54 with direction "13", the lot is
                    // forced to 1000, whatever MinVolume says.
                    if (EquityCommon.CommFunc.JudgeNeedFliter53and54(OrderInput.StockCode, ConvertType.ToInt(OrderInput.MarketNo)))
                    {
                        if (OrderInput.EntrusDirect == "13")
                        {
                            lot = 1000;
                        }
                    }
                    // Sell and direction 4 take their quantity from GetEntrustNum, based on the
                    // remaining amount and the current nudNum, which txtTotalValue_ValueChanged
                    // has already set from the lot count.
                    if (Convert.ToInt32(OrderInput.EntrusDirect) == ((int)EntrustDirection.Sell) || Convert.ToInt32(OrderInput.EntrusDirect) == 4)
                    {
                        newEntrustNum = CommFunc.GetEntrustNum(Convert.ToInt32(OrderInput.MarketNo), Convert.ToInt32(OrderInput.StockTypeId), ConvertType.ToInt(OrderInput.EntrusDirect), _insRemainNum, Convert.ToInt64(this.nudNum.Value), blockType, stockNumberMode, true, false);
                    }
                    else
                    {
                        // Other directions round the quantity to the lot with the configured mode.
                        // If DealWithZeroS returns true, GetEntrustNumNew recomputes it from
                        // spotAvailableInfo.CanUseNum and the remaining amount, so
                        // spotAvailableInfo must then be set.
                        newEntrustNum = NumberHelper.StockNumberFormat(Convert.ToInt64(this.nudNum.Value), stockNumberMode, lot);
                        if (DealWithZeroS(_insRemainNum, Convert.ToInt64(this.nudNum.Value), lot, stockNumberMode))
                        {
                            newEntrustNum = CommFunc.GetEntrustNumNew(lot, ConvertType.ToInt(OrderInput.EntrusDirect), Convert.ToInt64(spotAvailableInfo.CanUseNum), Convert.ToInt64(_insRemainNum), Convert.ToInt64(this.nudNum.Value), stockNumberMode, true);
                        }
                    }
                }

                // A result above 99999999 is reduced by exactly one lot. Example: 100000000 with a
                // lot of 10 becomes 99999990.
                this.nudNum.Value = newEntrustNum > 99999999 ? newEntrustNum - lot : newEntrustNum;
                OrderInput.EntrustNum = this.nudNum.Value;
            }
            else if (orderPlateMode == OrderMode.SportTrade)
            {
                // SportTrade mode leaves quantity handling to SetNumControl. ComboTrade changes
                // nothing here.
                SetNumControl(stockNumberMode, false);
            }

            // The lot count is written back from the final quantity with decimal division, so a
            // value that is not a whole lot shows as a fraction. Example: 350 becomes 3.5.
            this.txtTotalValue.Value = OrderInput.EntrustNum * 100 / 10000;

            CalculateBalance();

            //支持自动填充相应的交易参数
            if (this.localPriceChanged != null)
            {
                // localPriceChanged is raised last, after the quantity and the balance have been
                // updated, and it receives OrderInput.
                localPriceChanged(OrderInput);
            }
        }

        /// <summary>
        /// 计算股数
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void txtTotalValue_ValueChanged(object sender, EventArgs e)
        {
            // Lots × 100, rounded by Convert.ToInt64, which rounds halves to the nearest even
            // number. Example: 2.5 lots gives 250, and 0.005 lots gives 0.5, which rounds to 0.
            this.nudNum.Value = Convert.ToInt64((this.txtTotalValue.ToDouble() * 10000) / 100);
            OrderInput.EntrustNum = this.nudNum.Value;

            // As in nud_num_ValueChanged, CalculateBalance is skipped while neAmount has focus.
            if (!neAmount.Focused)
            {
                this.CalculateBalance();
            }
        }
        #endregion
    }
}

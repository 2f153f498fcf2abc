/*
 * Public operations of the bond order panel: saving the last-used selections on close, resetting
 * the view, setting focus, and filling the form from position, deal-quote and quotation
 * double-clicks. On close, fund, trader, combination and asset choices are stored in the shared
 * ShszTradeOrderPanelLastRecord singleton and saved. The reset methods clear each control together
 * with the matching field of insOrderEntity, so the entity and the view stay in step. They then
 * rerun the GetAvailableInfo handler and raise the panel's stock and filter callbacks.
 * DealDeclareQuoteDoubleClick sets DeclareDoubleClickFlag before calling ResetInsOrderView, which
 * stops that reset from re-enabling or hiding the counterparty and suggestion controls it fills
 * and locks afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.Authority;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.QuotationService;
using BRITEREX.TaskWF;
using TORREBEX.Controls;

namespace BRITEREX.BizControl.Bond
{
    public partial class CommonOrderPanel : OUserControl, IFixedInsOrderView
    {
        /// <summary>
        /// 第二次取消辅助改变面板属性
        /// </summary>
        private void secondCancelSetProperty()
        {
            // Lays out the cancel pricing combos in code. The three controls stack at y 361, 389
            // and 417, so each starts 28 pixels below the one before, which matches their 28-pixel
            // height.
            cboCancelPriceMode.AllowEmpty = false;
            cboCancelPriceMode.Font = new System.Drawing.Font(Dictionary.Get(1228), 10.0F);
            cboCancelPriceMode.LabelText = "定价方式：";
            cboCancelPriceMode.LabelWidth = 95;
            cboCancelPriceMode.Location = new System.Drawing.Point(2, 361);
            cboCancelPriceMode.Margin = new System.Windows.Forms.Padding(2, 0, 0, 3);
            cboCancelPriceMode.Name = "cboCancelPriceMode";
            cboCancelPriceMode.Size = new System.Drawing.Size(264, 28);
            cboCancelPriceMode.TabIndex = 17;
            // From here on, a change of pricing mode runs cboCancelPriceMode_ValueChanged.
            cboCancelPriceMode.ValueChanged += new System.EventHandler(this.cboCancelPriceMode_ValueChanged);
            // 
            // cboCancelH5Price
            // 
            cboCancelH5Price.AllowEmpty = false;
            // DictionaryNo picks the dictionary the combo lists entries from, and Excludes removes
            // entries from that list.
            cboCancelH5Price.DictionaryNo = 400006;
            cboCancelH5Price.Excludes = Dictionary.Get(3696);
            cboCancelH5Price.Font = new System.Drawing.Font(Dictionary.Get(1228), 10.0F);
            cboCancelH5Price.LabelText = "价格选择：";
            cboCancelH5Price.LabelWidth = 95;
            cboCancelH5Price.Location = new System.Drawing.Point(2, 389);
            cboCancelH5Price.Margin = new System.Windows.Forms.Padding(2, 0, 0, 3);
            cboCancelH5Price.Name = "cboCancelH5Price";
            cboCancelH5Price.Size = new System.Drawing.Size(264, 28);
            cboCancelH5Price.TabIndex = 16;
            // 
            // cboCancelPriceType
            // 
            cboCancelPriceType.AllowEmpty = false;
            cboCancelPriceType.DictionaryNo = 610088;
            cboCancelPriceType.ErrorMessage = "请选择收益率类型";
            cboCancelPriceType.Excludes = "1";
            cboCancelPriceType.Font = new System.Drawing.Font(Dictionary.Get(1228), 10.0F);
            cboCancelPriceType.LabelText = "收益率类型：";
            cboCancelPriceType.LabelWidth = 95;
            cboCancelPriceType.Location = new System.Drawing.Point(2, 417);
            cboCancelPriceType.Margin = new System.Windows.Forms.Padding(2, 0, 0, 3);
            cboCancelPriceType.Name = "cboCancelPriceType";
            cboCancelPriceType.Size = new System.Drawing.Size(264, 28);
            cboCancelPriceType.TabIndex = 18;

        }


        /// <summary>
        /// 关闭订单界面
        /// </summary>
        public void Close()
        {
            // 保持记录
            this.RemoveHandler(GetAvailableInfo);
            // LastFund is only overwritten when a fund is chosen, so closing with an empty fund
            // box keeps the fund saved earlier.
            if (!string.IsNullOrWhiteSpace(cmbFund.Value))
            {
                ShszTradeOrderPanelLastRecord.Intance.LastFund = cmbFund.Value;

            }

            // Trader and its lock state are only recorded while the trader control is shown.
            // Otherwise the values saved earlier remain.
            if (insTrader.Visible)
            {
                ShszTradeOrderPanelLastRecord.Intance.LastTrader = insTrader.Value;
                ShszTradeOrderPanelLastRecord.Intance.TraderIsLocked = insTrader.IsLocked;
            }

            // Combination and asset ids are stored as strings on every close, even when they are
            // unset.
            ShszTradeOrderPanelLastRecord.Intance.LastCombi = cmbAssat.ComboId.ToString();
            ShszTradeOrderPanelLastRecord.Intance.LastAsset = cmbAssat.AssetId.ToString();
            ShszTradeOrderPanelLastRecord.Intance.FundIsLocked = cmbFund.IsLocked;
            ShszTradeOrderPanelLastRecord.Intance.AssetIsLocked = cmbAssat.IsLocked;
            // Save persists the shared record, so every field above must be assigned before this
            // call.
            ShszTradeOrderPanelLastRecord.Intance.Save();
        }

        /// <summary>
        /// 重置界面
        /// <param name="order">是否下单</param>
        /// <param name="ClearStrategy">策略界面对象</param>
        /// </summary>
        public void ResetOrderView(bool order, bool ClearStrategy = true)
        {
            // Stops a pending GetUpDownPrice call before the panel is cleared, so the reset does
            // not race with that asynchronous lookup.
            if (_asynManager.IsRunning<int, string>(GetUpDownPrice))
            {
                _asynManager.StopInvoke<int, string>(GetUpDownPrice);
            }
            // The reset view starts without a successful available-info query.
            isQueryUseInfoSuccess = false;


            // 根据配置，手工清空界面功能按钮被点击
            if (order)
            {
                // After an order, the configured clear mode decides what is cleared. AllClear
                // resets everything and also clears available info. PriceNumClear clears quantity
                // and price. NotClear only focuses the price box.
                switch (ComSpotParam.ClearEntrustDefaultCal)
                {
                    case ClearEntrustPanlParam.AllClear:
                        this.ResetAll(ClearStrategy);
                        this.ClearAvailableInfo();
                        break;
                    case ClearEntrustPanlParam.PriceNumClear:
                        // Quantity is zeroed both in the box and in OrderInput.EntrustNum.
                        this.nudNum.Value = 0;
                        OrderInput.EntrustNum = 0;

                        //国债逆回购，手工清空时，价格改为1
                        if (CommFunc.JudgeNeedFliter53and54(OrderInput.StockCode, int.Parse(OrderInput.MarketNo)) &&
                            OrderInput.EntrusDirect == ((int)EntrustDirectionEnum.卖出回购).ToString() &&
                            int.Parse(OrderInput.MarketNo) == (int)MarketTypeEnum.上交所)
                        {
                            // For a Shanghai sell repo whose code JudgeNeedFliter53and54 accepts,
                            // the price box becomes 1. In this branch OrderInput.EntrustPrice is
                            // left as it was.
                            this.nudDirectPrice.Value = 1;
                        }
                        else if (OrderInput.EntrusDirect != ((int)EntrustDirectionEnum.买入平仓).ToString()
                        && OrderInput.EntrusDirect != ((int)EntrustDirectionEnum.买入回购).ToString()
                        && nudDirectPrice.Enabled)
                        {
                            // The price is zeroed in the box and in OrderInput, protect price
                            // included. This only happens when the direction is neither 买入平仓 nor
                            // 买入回购 and the price box is enabled. In every other case the price is
                            // kept.
                            this.nudDirectPrice.Value = 0;
                            OrderInput.EntrustPrice = 0;
                            OrderInput.ProtectEntrustPrice = 0;
                        }
                        nudDirectPrice.Focus();
                        break;
                    case ClearEntrustPanlParam.NotClear:
                        nudDirectPrice.Focus();
                        break;
                    default:
                        break;
                }



            }
            else
            {
                // Without an order, strategy mode is re-enabled and everything is reset. Unlike
                // AllClear, this path does not call ClearAvailableInfo.
                this.rbStrategy.Enabled = true;
                this.ResetAll(ClearStrategy);
            }

            // 默认光标在录入委托时，在录入委托界面，根据所选中的默认通道
            if (orderPlateMode == OrderMode.OraderNormal
                && this.rbEntrust.Checked)
            {
                // This runs after the switch above. In normal entrust mode it therefore replaces
                // the price focus set by PriceNumClear or NotClear. Price or Fund follow the
                // setting, and any other value falls back to the stock box.
                switch (ComSpotParam.FocuseLocationDefault)
                {
                    case FocuseLocation.Price:
                        this.nudDirectPrice.Focus();
                        break;
                    case FocuseLocation.Fund:
                        this.cmbFund.Focus();
                        break;
                    default:
                        this.cmbStock.Focus();
                        break;
                }
            }
        }


        /// <summary>
        /// 重置固定收益界面
        /// </summary>
        /// <param name="isTradeTypeChanged">交易类型是否变换</param>
        public void ResetInsOrderView(bool isTradeTypeChanged = false)
        {
            // Clears the stock selection first, then every input paired with its insOrderEntity
            // field.
            this.cmbStock.ClearStockCode();
            cmbOpponent.ReadOnly = true;
            this.insOrderEntity.StockClear();

            this.cmbStock.Enabled = true;

            // The condition reduces to "not locked, or trade type changed". A trade-type change
            // therefore clears even a locked direction and unlocks it. The list is then limited to
            // the three Includes entries.
            if (!cmbDirect.IsLocked || (cmbDirect.IsLocked && (isTradeTypeChanged == true)))
            {
                cmbDirect.Reset();
                cmbDirect.Includes = "买入,首发申购,清算速算";
                insOrderEntity.EntrustDirection = 0;
                cmbDirect.IsLocked = false;
                cmbDirect.Enabled = true;
            }

            // The goal combo follows the same lock rule as the direction combo above.
            if (!insGoal.IsLocked || (insGoal.IsLocked && (isTradeTypeChanged == true)))
            {
                insGoal.Reset();
                this.insGoal.Includes = "买入,首发申购,清算速算";
                insOrderEntity.GoalType = "";
                insGoal.IsLocked = false;
                insGoal.Enabled = true;
            }

            this.insRate.Clear();
            insOrderEntity.GoalRate = 0;

            this.nudDirectPrice.Clear();
            // Net price is cleared through SetLocalNetPrice, and total price is zeroed separately
            // in the entity.
            SetLocalNetPrice(0);
            insOrderEntity.InsTotalPrice = 0;

            this.nudDirectPrice.Enabled = true;

            LabYield.Clear();
            insOrderEntity.Yield = 0;

            this.LabYield.Enabled = true;
            this.nudNum.Clear();
            this.nudNum.Enabled = true;
            neAmount.Clear();
            insOrderEntity.InsAmount = 0;
            insOrderEntity.InsNetBalance = 0;

            cmbOpponent.Reset();
            cmbTradeSubject.Clear();
            cmbOpponentTrader.Clear();
            LabPromiseNum.Clear();

            // The priority control is only reset when visible, but the entity priority is zeroed
            // below in every case.
            if (insPriRadioBtnList1.Visible)
            {
                insPriRadioBtnList1.ItemValue = 0;
            }

            // A locked remark is kept in both the control and the entity.
            if (!txtRemark.IsLocked)
            {
                txtRemark.ResetText();

                this.txtRemark.Text = "";
                insOrderEntity.Remark = "";
            }
            insOrderEntity.InsPriority = 0;

            //如果是报价双击模式，则不做界面控件重置
            if (!DeclareDoubleClickFlag)
            {
                // While DeclareDoubleClickFlag is set, the counterparty controls keep their state.
                // DealDeclareQuoteDoubleClick fills and disables them right after this reset.
                this.cmbOpponent.Enabled = true;
                this.cmbTradeSubject.Enabled = true;
                this.cmbOpponentTrader.Enabled = true;
                this.LabPromiseNum.Enabled = true;
            }
            insOrderEntity.RivalCompanycode = "";
            insOrderEntity.RivalTradeParty = "";
            insOrderEntity.RivalTradercode = "";
            insOrderEntity.AgreenmentNO = "";
            insOrderEntity.RivalTradePartyType = "";

            this.LabOrderNum.Clear();
            insOrderEntity.OrderNum = "";
            this.LabOrderNum.Enabled = true;
            this.drbSuggestion.ItemValue = 0;
            // OperFlag true pairs with suggestion value 0. DealDeclareQuoteDoubleClick uses the
            // same relation (OperFlag = ItemValue == 0).
            insOrderEntity.OperFlag = true;

            //如果是报价双击模式，则不做界面控件重置
            if (!DeclareDoubleClickFlag)
            {
                this.drbSuggestion.Visible = false;
                this.LabOrderNum.Visible = false;
            }

            // Marks the form as ready for a new quote. DealDeclareQuoteDoubleClick sets this back
            // to false once a quote is filled.
            insOrderEntity.IsDealDeclareMode = true;

            // Available info is requeried at once, for the cleared stock.
            this.RunHandlerNow(GetAvailableInfo);

            if (localStockLeave != null)
            {
                // Listeners get the stock cache left after the reset, the current direction and a
                // zero price. The direction is 0 unless a locked direction was kept.
                localStockLeave(this, new LeaveEventArgs()
                {
                    StockCache = cmbStock.SelectedStockCache,
                    EntrustDirect = Convert.ToInt32(this.insOrderEntity.EntrustDirection),
                    isInsTrade = false,
                    InsPrice = 0
                });
            }
            this.cmbStock.Focus();
            // The callbacks below are each skipped when nothing is attached.
            // dealDeclareQuoteFilter is raised with null arguments.
            isReset = false;
            if (stockCodeReset != null)
            {
                stockCodeReset();
            }

            if (dealDeclareQuoteFilter != null)
            {
                dealDeclareQuoteFilter(this, null);
            }
        }

        private static bool NeedUseInfoPriceChanged(int direct)
        {
            // True only for direction codes 1, 3 and 6; every other code gives false.
            switch (direct)
            {
                case 1:
                case 3:
                case 6:
                    return true;

                default:
                    return false;
            }
        }

        /// <summary>
        /// 刷新可用资金，底层提供
        /// </summary>
        public void RefreshCanUseMoney()
        {
            // Refreshes only the money info, whereas RefreshCanUse reruns the full
            // GetAvailableInfo handler.
            TradeMoneyInfo.Refresh();
        }

        /// <summary>
        /// 刷新可用信息，上层调用
        /// </summary>
        public void RefreshCanUse()
        {
            this.RunHandlerNow(GetAvailableInfo);
        }

        /// <summary>
        /// 根据先后顺序获取焦点
        /// </summary>
        public void GetFocus()
        {
            // Focus goes to the first usable control in this order: stock, direction, price,
            // quantity, amount, order button. Quantity and amount are tested with
            // AmountControlEnabled and BalanceControlEnabled rather than their Enabled property.
            // If none qualifies, focus does not change.
            if (judgeControlVisibleAndEnabled(this.cmbStock))
            {
                this.cmbStock.Focus();
                return;
            }

            if (judgeControlVisibleAndEnabled(this.cmbDirect))
            {
                this.cmbDirect.Focus();
                return;
            }

            if (judgeControlVisibleAndEnabled(this.nudDirectPrice))
            {
                this.nudDirectPrice.Focus();
                return;
            }

            if (this.nudNum.Visible && AmountControlEnabled)
            {
                this.nudNum.Focus();
                return;
            }

            if (this.neAmount.Visible && BalanceControlEnabled)
            {
                this.neAmount.Focus();
                return;
            }

            if (judgeControlVisibleAndEnabled(this.btnOrder))
            {
                this.btnOrder.Focus();
                return;
            }

        }

        private bool judgeControlVisibleAndEnabled(Control control)
        {
            // True only when the control is both visible and enabled.
            if (control.Visible && control.Enabled)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 设置默认按键为普通下单或者策略下单
        /// </summary>
        /// <param name="normalCheck"></param>
        public void SetRadioChecked(bool normalCheck)
        {
            // True checks the normal entrust radio; false checks the strategy radio.
            if (normalCheck)
            {
                this.rbEntrust.Checked = true;
            }
            else
            {
                this.rbStrategy.Checked = true;
            }
        }

        /// <summary>
        /// 外部持仓界面和锁定解锁界面双击填充订单面板证券代码信息
        /// </summary>
        /// <param name="args">双击事件参数</param>
        public void PositionDoubleClick(DoubleClickEventArgs args)
        {
            // In 实时双边 mode only interbank positions are taken, and others are ignored silently.
            if (insOrderEntity.TradeType == (int)TradeTypeEnum.实时双边 && args.MarketNo != (int)MarketTypeEnum.银行间)
            {
                return;
            }
            // Finds the stock by report code and market; an unknown pair ends the method with no
            // change.
            var selectStock = GContext.Get<IClientCacheReader>().Stock.GetPK(args.ReportCode, args.MarketNo);

            if (selectStock == null)
            {
                return;
            }

            this.cmbStock.SelectedStockCache = selectStock;

            // Applies the new stock through InsStockValueChange before focus moves to the
            // direction.
            InsStockValueChange(true);
            this.cmbDirect.Focus();
        }

        /// <summary>
        /// 电话报价双击
        /// </summary>
        /// <param name="entity"></param>
        public void DealDeclareQuoteDoubleClick(DealQuoteViewEntiy entity)
        {
            // The check compares the trade type's display text, not a value.
            if (this.cmbTradeType.Text == "实时推荐")
            {
                OMsgBoxUtility.ShowConfirmOK(this.FindForm(), "当前界面交易类型为【实时推荐】，不支持报价成交单双击。", 0);
                return;
            }

            //非第一次录入报价单时，判断是不是本次报价单
            if (!insOrderEntity.StockCode.IsNullOrWhiteSpace() && entity.ReportCode != insOrderEntity.StockCode)
            {
                // Once a stock is loaded, a quote for a different code is refused.
                OMsgBoxUtility.ShowConfirmOK(this.FindForm(), "请先撤销本次报价。", 0);
                return;
            }

            //非首次在页面报价单时，双击报价单时先进行报价单方向判断（只拦截买卖不匹配的报价）
            if (insOrderEntity.EntrustDirection > 0)
            {
                // Only opposing pairs are blocked. A 卖出 quote needs the current direction 匿名点击成交,
                // and a 匿名点击成交 quote needs 卖出. Quotes in any other direction pass this check.
                if (entity.EntrustDirect == (int)EntrustDirectionEnum.卖出 &&
                    insOrderEntity.EntrustDirection != (int)EntrustDirectionEnum.匿名点击成交)
                {
                    OMsgBoxUtility.ShowConfirmOK(this.FindForm(), "本次报价为反向报价，请先撤销。", 0);
                    return;
                }
                else if (entity.EntrustDirect == (int)EntrustDirectionEnum.匿名点击成交 &&
                    insOrderEntity.EntrustDirection != (int)EntrustDirectionEnum.卖出)
                {
                    OMsgBoxUtility.ShowConfirmOK(this.FindForm(), "本次报价为反向报价，请先撤销。", 0);
                    return;
                }
            }

            // Set before any reset so that ResetInsOrderView leaves the counterparty controls
            // alone; it is cleared at the end of this method.
            DeclareDoubleClickFlag = true;
            dealQuoteViewEntiy = entity;

            //非首次录入报价单时，才需要重置其余的控件状态项
            if (insOrderEntity.TradeType != (int)TradeTypeEnum.实时双边 && cmbTradeType.Items.Count() > 2)
            {
                // Outside 实时双边, and with more than two trade types, index 1 is selected. Otherwise
                // the form is reset with isTradeTypeChanged true, which also clears a locked
                // direction and goal.
                cmbTradeType.SelectedIndex = 1;
            }
            else
            {
                ResetInsOrderView(true);
            }

            //固定收益类有关“报价双击”界面字段填充

            var stockCache = GContext.Get<IClientCacheReader>().Stock.GetPK(entity.ReportCode, entity.MarketNo);
            // A quote whose stock is not in the cache stops the fill here.
            if (stockCache.IsNull())
            {
                return;
            }

            cmbStock.SelectedStockCache = stockCache;
            InsStockValueChange(true);

            // The quote price goes into the price box, and into the entity as net price or total
            // price depending on IsSupportNetPrice.
            nudDirectPrice.Value = (decimal)entity.EntrustPrice;

            if (insOrderEntity.IsSupportNetPrice)
            {
                insOrderEntity.InsNetPrice = entity.EntrustPrice;
            }
            else
            {
                insOrderEntity.InsTotalPrice = entity.EntrustPrice;
            }

            // With unit 张 the quote amount is taken as is; otherwise it is divided by 100, e.g.
            // 5000 becomes 50. The box and the entity get the same value.
            this.nudNum.Value = (decimal)(insOrderEntity.AmountUnit == "张" ? entity.EntrustAmount : entity.EntrustAmount / 100.0);
            this.insOrderEntity.InsAmount = insOrderEntity.AmountUnit == "张" ? entity.EntrustAmount : entity.EntrustAmount / 100.0;

            // Runs the price-leave logic only after both price and amount are set.
            insPriceLeave();

            this.LabOrderNum.Value = entity.CustomOrderNo;
            //报价成交单双击处理成交信息
            string companyName = FixedDataService.GetCompanyNameByCode(entity.SelfCompanycode, entity.MarketNo);

            // The counterparty comes from the quote's Self fields. The box shows code and name
            // joined by Const.Splitter.
            cmbOpponent.SetTradeCompanyRivalCode(entity.SelfCompanycode + Const.Splitter + companyName);
            insOrderEntity.RivalCompanycode = entity.SelfCompanycode;

            List<String> tradeSubject = FixedDataService.GetTradeSubjectByCompanyCode(entity.SelfCompanycode, entity.SelfTradeParty, entity.MarketNo);
            String tradeSubjectName = "";
            // Uses the first trade subject found, or an empty name when the lookup returns none.
            if (tradeSubject.Count > 0)
            {
                tradeSubjectName = tradeSubject[0];
            }
            cmbTradeSubject.Clear();
            // One-item data sources hold only the quote's party, and index 0 selects it.
            cmbTradeSubject.DataSource = new[] { entity.SelfTradeParty + Const.Splitter + tradeSubjectName }.ToList();
            cmbTradeSubject.SelectedIndex = 0;
            insOrderEntity.RivalTradeParty = entity.SelfTradeParty;
            insOrderEntity.RivalTradePartyType = entity.SelfTradePartyType;

            var traderName = FixedDataService.GetTraderNameByCompanyCode(entity.SelfCompanycode, entity.SelfTradercode, entity.MarketNo);
            cmbOpponentTrader.Clear();
            cmbOpponentTrader.DataSource = new[] { entity.SelfTradercode + Const.Splitter + traderName }.ToList();
            cmbOpponentTrader.SelectedIndex = 0;
            insOrderEntity.RivalTradercode = entity.SelfTradercode;

            this.LabPromiseNum.Value = entity.EngagedNo;
            insOrderEntity.AgreenmentNO = entity.EngagedNo;

            // Every quote-filled field is locked. Only the suggestion radio stays editable, and
            // OperFlag follows its value.
            this.cmbStock.Enabled = false;
            this.cmbDirect.Enabled = false;
            this.nudDirectPrice.Enabled = false;
            this.LabYield.Enabled = false;
            this.nudNum.Enabled = false;
            this.LabOrderNum.Enabled = false;
            this.LabOrderNum.Visible = true;
            this.cmbOpponent.Enabled = false;
            this.cmbTradeSubject.Enabled = false;
            this.cmbOpponentTrader.Enabled = false;
            this.LabPromiseNum.Enabled = false;
            this.drbSuggestion.Visible = true;
            this.drbSuggestion.Enabled = true;
            insOrderEntity.OperFlag = this.drbSuggestion.ItemValue == 0;

            insOrderEntity.IsDealDeclareMode = false;

            // Clearing the flag lets later resets re-enable and hide the counterparty controls
            // again.
            DeclareDoubleClickFlag = false;
        }


        /// <summary>
        /// 行情窗口价格双击价格入库单框，针对银行间双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void ClickQuotationSetOrderPanel(object sender, QuotationChangeEventArgs args)
        {
            // Does nothing until market, stock type and direction are all positive.
            if (insOrderEntity.MarketNo <= 0 || insOrderEntity.StockTypeId <= 0 || insOrderEntity.EntrustDirection <= 0)
            {
                return;
            }
            var business =
                SingleInsComm.GetBusiness(insOrderEntity.MarketNo, insOrderEntity.StockTypeId, insOrderEntity.EntrustDirection);
            // A business whose ShowPriceInput is false ignores the click. A null business lets it
            // through.
            if (business != null)
            {
                if (!business.ShowPriceInput)
                {
                    return;
                }
            }

            //判断当前交易方向 解决已锁定但单击较其改变的问题
            var buyDirect = string.Format("{0}", this.cmbDirect.Includes);
            // When the direction list offers 首发申购 or 增发申购, clicking a buy tier sets 现券买入 and a
            // sell tier sets 现券卖出. Latest and other prices leave the direction as it is, and so
            // does a locked combo.
            var _flag = buyDirect.Contains("首发申购") || buyDirect.Contains("增发申购");
            if (_flag)
            {
                if (!this.cmbDirect.IsLocked)
                {
                    switch (args.PriceType)
                    {
                        case PriceTypeEnum.最新价:
                        case PriceTypeEnum.其他:
                            break;
                        case PriceTypeEnum.买档:
                            this.cmbDirect.Value = "现券买入";
                            break;
                        case PriceTypeEnum.卖档:
                            this.cmbDirect.Value = "现券卖出";
                            break;
                        default:
                            break;
                    }
                }
            }

            // 点击卖档 切换方向至正回购  
            var _flag1 = buyDirect.Contains("卖出平仓") || buyDirect.Contains("卖出回购");

            // For repo lists holding 卖出平仓 or 卖出回购, a buy tier sets 买入平仓 and a sell tier sets 卖出回购.
            // A locked combo is not changed.
            if (_flag1)
            {
                if (!this.cmbDirect.IsLocked)
                {
                    switch (args.PriceType)
                    {
                        case PriceTypeEnum.最新价:
                        case PriceTypeEnum.其他:
                            break;
                        case PriceTypeEnum.买档:
                            this.cmbDirect.Value = "买入平仓";
                            break;
                        case PriceTypeEnum.卖档:
                            this.cmbDirect.Value = "卖出回购";
                            break;
                    }
                }
            }

            // The price box is made editable, tab-stoppable and enabled even after an earlier
            // lock. The clicked price is then written in, and nud_directPrice_Leave is run
            // directly with null sender and arguments.
            this.nudDirectPrice.ReadOnly = false;
            this.nudDirectPrice.TabStop = true;

            this.nudDirectPrice.Enabled = true;
            this.nudDirectPrice.Value = args.Price;
            this.nudDirectPrice.Focus();
            nud_directPrice_Leave(null, null);
            // Focus moves to the first of quantity, amount and rate that is not read-only, and
            // falls back to quantity.
            if (!nudNum.ReadOnly)
            {
                nudNum.Focus();
            }
            else if (!neAmount.ReadOnly)
            {
                neAmount.Focus();
            }
            else if (insRate != null && !insRate.ReadOnly)
            {
                insRate.Focus();
            }
            else
            {
                nudNum.Focus();
            }
        }

        /// <summary>
        /// 行情窗口委托数量双击填充数量，针对银行间双击
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public void ClickQuotationSetNum(object sender, NumClickEventArgs args)
        {
            // The click is ignored while the quantity control is disabled.
            if (AmountControlEnabled)
            {
                if (insOrderEntity.StockTypeId == (int)StockTypeEnum.实物国债)
                {
                    // For 实物国债 the clicked quote volume is multiplied by 100 in 张/手 and taken as is
                    // in 万元 (100 张 = 1 万元), e.g. 2000 becomes 200000 张/手 or 2000 万元.
                    this.nudNum.Value = this.nudNum.NumericUpDownUnit == "张/手" ? args.Number * 100 : args.Number;
                }

                else
                {
                    // For other types the clicked volume is scaled to the control's unit: ×10 for
                    // 张/手 and ÷10 for 万元, e.g. 30 becomes 300 张/手 or 3 万元. Any other unit leaves the
                    // value unchanged.
                    switch (this.nudNum.NumericUpDownUnit)
                    {
                        case "张/手":
                            this.nudNum.Value = args.Number * 10;
                            break;

                        case "万元":
                            this.nudNum.Value = args.Number / 10;
                            break;

                        default:
                            break;
                    }
                }
                // The entity amount is taken from the box after scaling. insAmountChange and
                // nud_num_Leave then run directly, before focus moves to the order button.
                this.insOrderEntity.InsAmount = (double)(this.nudNum.Value);
                insAmountChange();
                nud_num_Leave(null, null);
                this.btnOrder.Focus();
                this.nudNum.Leave += new EventHandler(nud_num_Leave);
            }

        }

        /// <summary>
        /// 设置默认值
        /// </summary>
        public void SetDefaultValue()
        {
            // Default values are filled by the presenter asynchronously, so they may arrive after
            // this call returns.
            _pres.AsyncSetDefaultValue();
        }
    }
}

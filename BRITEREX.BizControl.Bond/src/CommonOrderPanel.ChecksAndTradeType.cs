/*
 * Holds the fixed-income order panel's pre-submit checks and the control changes that follow the
 * trade type, auto-cancel and amount-unit settings. The checks read the shared OrderInput.
 * IsContinueExec limits small Kechuang buys by the spot position, peracceptoffersCheck tests the
 * counterparty offer cache against the business date, and the three judgeLic methods send one
 * LicEntity from getLicControlParamIn to the authority manager. The trade-type handler switches
 * the layout, records the result in LastTradeType and insOrderEntity.TradeType, and resets the
 * order view. InsOptionLoad and setAmountIncrement set the unit, decimals and step of nudNum from
 * InsParam.Intance.AmountUnit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using HSUCF.Controls;
using BRITEREX.BizControlWF;
using BRITEREX.Common;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;
using BRITEREX.Service.EQ;
using BRITEREX.Authority;
using BRITEREX.EquityCommon;
using BRITEREX.Cache.EquityCache;
namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 固收下单通用界面
    /// </summary>
    public partial class CommonOrderPanel : OUserControl, IFixedInsOrderView
    {	
        #region 控件事件
        /// <summary>
        /// 是否需要自动撤单复选框选择变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void chk_autoCancel_CheckedChanged(object sender, EventArgs e)
        {
            // The cancel-time box and its label share one visibility, so a later Visible change to
            // only one of them would leave a stray label or an unlabeled box.
            if (chkAutoCancel.Checked)
            {
                nudCancelTime.Visible = true;
                lblAutoCancel.Visible = true;
            }
            else
            {
                nudCancelTime.Visible = false;
                lblAutoCancel.Visible = false;
            }
        }

        /// <summary>
        /// 是否继续执行操作
        /// OrderInput.EntrusDirect != "2"//不是买入操作
        /// !EquityCommFunc.isKcbStock(OrderInput.StockCode, System.Convert.ToInt32(OrderInput.MarketNo)) //不是科创板
        /// accountEntity.EnableAmount <= 200 //可用股票数量不大于200
        /// 弹窗提示用户
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsContinueExec()
        {
            // Any direction other than "2" passes at once, without looking up the position cache.
            if (OrderInput.EntrusDirect != "2")
            {
                return true;
            }

            // Only reached for buy orders. On the Kechuang board a buy under 200 with no matching
            // spot position is stopped, as when nothing is available.
            ISpotPositionCache accountEntity = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotPosition.Find(gg => gg.StockCode == OrderInput.StockCode && gg.MarketNo == Convert.ToInt32(OrderInput.MarketNo));
            
            // The position lookup above runs for every buy, but its result is only read inside
            // this Kechuang branch. A non-Kechuang buy falls through to true.
            bool isKcbStock = CommFunc.isKcbStock(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo));
            if (isKcbStock)
            {
                // A quantity of 200 or more passes without checking the position. For example, 250
                // returns true even when no position exists.
                if (nudNum.Value >= 200)
                {
                    return true;
                }

                // With a quantity under 200 and no position record, the order is blocked and no
                // message is shown.
                if (accountEntity == null)
                {
                    return false;
                }

                // For example, EnableAmount 350 with a quantity of 120 asks the user to confirm,
                // and the order proceeds only on Yes.
                if (accountEntity.EnableAmount > 200)//accountEntity 可用股票数量
                {
                    //弹框确定是否继续交易
                    if (OMsgBoxUtility.ShowConfirmYesNo(FindForm(), "当前股票可卖出数量大于200，如需继续交易，请修改委托数量；如确定交易，点击确定继续交易", FocusedMessageBoxButton.Yes_No, true))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else if (accountEntity.EnableAmount > 0)
                {
                    // For example, EnableAmount 150 with a quantity of 120 raises both the control
                    // and OrderInput.EntrustNum to 150 and lets the order continue. Both must be
                    // set, because the order reads EntrustNum and not the control.
                    nudNum.Value = Convert.ToDecimal(accountEntity.EnableAmount);
                    this.OrderInput.EntrustNum = nudNum.Value;
                    return true;
                }
                else
                {
                    // This branch is reached when EnableAmount is zero or below. The quantity is
                    // overwritten with that amount and the order is stopped without a prompt.
                    nudNum.Value = Convert.ToDecimal(accountEntity.EnableAmount);
                    this.OrderInput.EntrustNum = nudNum.Value;
                    return false;
                }
            }

            return true;
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool peracceptoffersCheck() {
            // A loaded, non-empty offer cache takes priority. The market/price rule below is only
            // tested when there is no such cache.
            if (_peracceptofferscache != null && !_peracceptofferscache.IsNull())
            {
                // The window is inclusive. With BeginDate 100 and EndDate 200, a business date of
                // 100 or 200 passes, while 99 or 201 shows the tip and fails.
                int currentDate = InsComm.GetBusinessDate();
                if (_peracceptofferscache.BeginDate > currentDate || _peracceptofferscache.EndDate < currentDate)
                {
                    OMsgBoxUtility.ShowTips(FindForm(), "大宗交易，只接受友好关键方之间的交易；大宗交易成交资金将由DVF代收代付。DVF监控风险有限，客户间交易风险自负。证券按专业投资者或合格投资者管理。", true);
                    return false;
                }
            }
            else if (OrderInput.MarketNo == ("2"))
            {
                // On market "2" with no offer cache, a zero entrust price means the counterparty
                // has no usable quote, so the order is refused.
                if (BRITEREX.Common.NumberHelper.DoubleEqualZero(NumberHelper.ToDouble(OrderInput.EntrustPrice.ToString())))
                {
                    OMsgBoxUtility.ShowTips(FindForm(), "该交易对手没有大宗资金和问价信息，请切换交易对手", true);
                    return false;
                }
            }
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool judgeLic()
        {
            // The result is whatever LICForbidden reports for the equity route. The formatted text
            // names the stock, market and direction so the authority dialog can describe the
            // order.
            if (GContext.Get<IAuthorityManage>().LICForbidden<EquityHSLicRoute>(FindForm(), getLicControlParamIn(), 
                string.Format("(tradeUnitList.StockNum:{0},tradeUnitList.market:{1},tradeUnitList.entrustDirection:{2})", OrderInput.StockCode, OrderInput.MarketNo, Convert.ToInt32(OrderInput.EntrusDirect))))
            {
                return true;
            }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool judgeLicStrategy()
        {
            // This is the same check made against the strategy route, with field names taken from
            // the condition-order input.
            if (GContext.Get<IAuthorityManage>().LICForbidden<StrategyLicRoute>(FindForm(), getLicControlParamIn(),
                string.Format("(ConditionInputUnitList.StockCode:{0},ConditionInputUnitList.market:{1},ConditionInputUnitList.entrustDirection:{2})", OrderInput.StockCode, OrderInput.MarketNo, Convert.ToInt32(OrderInput.EntrusDirect))))
            {
                return true;
            }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool judgeLicAlgo()
        {
            // This is the same check made against the algo route, with field names taken from the
            // algo order item.
            if (GContext.Get<IAuthorityManage>().LICForbidden<AlgoLicRoute>(FindForm(), getLicControlParamIn(),
                string.Format("(algoOrderInItem.StockNum:{0},algoOrderInItem.market:{1},algoOrderInItem.entrustDirection:{2})", OrderInput.StockCode, OrderInput.MarketNo, Convert.ToInt32(OrderInput.EntrusDirect))))
            {
                return true;
            }
            return false;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<LicEntity> getLicControlParamIn()
        {
            List<LicEntity> list = new List<LicEntity>();
            LicEntity entity = new LicEntity();
            int MarketNo = 0;
            // If the market number does not parse, MarketNo stays 0 and the board and CDR lookups
            // below use market 0.
            int.TryParse(OrderInput.MarketNo, out MarketNo);
            string cdrMark = CommFunc.getBlockType(OrderInput.StockCode, MarketNo);
            // An empty board code becomes '\0'. Otherwise Convert.ToChar needs a one-character
            // string and throws on anything longer.
            entity.BoardType = string.IsNullOrEmpty(cdrMark) ? '\0' : Convert.ToChar(cdrMark);
            var cdrCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Tcdrproperty.GetPK(OrderInput.StockCode, MarketNo);
            // -1 marks a stock with no CDR property record for this market.
            entity.CDRMarketNo = cdrCache == null ? -1 : cdrCache.CdrMarketNo;
            // Unlike MarketNo, the direction is not parsed with TryParse, so a non-numeric
            // EntrusDirect throws here.
            entity.EntrustDirection = Convert.ToInt32(OrderInput.EntrusDirect);
            entity.MarketNo = MarketNo;
            entity.PriceType = OrderInput.PriceType;
            // The display type depends on whether the panel is in investment-decision mode or
            // quick trading.
            entity.TradeDisplayType = IsInvestmentDecide ? (int)TradeDisplayType.IVTransParam : (int)TradeDisplayType.QuickTrans;
            entity.StockType = Convert.ToInt32(OrderInput.StockTypeId);
            list.Add(entity);
            return list;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string GetStockTypeLimit()
        {
            string stockTypes = CommFunc.GetSpotSupperStockType();
            // A leading ";" is added so that every entry, including the first, matches ";2001".
            // For example, "2001;1001" becomes ";2001;1001", then ";1001", and Remove(0,1) below
            // gives "1001".
            var stockTypeTemp = stockTypes.Insert(0, ";").Replace(";2001", "");
            // With IPO support the raw list is returned. Otherwise type 2001 (new shares) is
            // left out.
            string tempStockTypeID = _isSupportIPO ? CommFunc.GetSpotSupperStockType() : stockTypeTemp.Remove(0, 1);
            return tempStockTypeID;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setSecondPriceModeDataSource()
        {
            // The data source is cleared before KeyName and VisibleColumnNames change, so the
            // combo does not bind the old list under the new column settings.
            cboCancelH5Price.RefreshData();
            cboCancelPriceMode.DataSource = null;
            cboCancelPriceMode.KeyName = "key";
            cboCancelPriceMode.VisibleColumnNames = "value ";

            cboCancelPriceMode.DataSource = GetCancelPriceMode();

            // Both combos start on their first item. For the mode combo this is the "0" (none)
            // entry from GetCancelPriceMode.
            cboCancelPriceMode.ItemIndex = 0;

            cboCancelH5Price.ItemIndex = 0;
        }

        /// <summary>
        /// 取消撤单价格方式
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<LocalDictionary> GetCancelPriceMode()
        {
            // The keys are chars '0', '3' and '4'. cboCancelPriceMode_ValueChanged parses the
            // selected value back to an int and switches on 0, 3 and 4, so a new entry needs a
            // matching case there.
            var followPriceModeItemList = new List<LocalDictionary>();

            followPriceModeItemList.Add(new LocalDictionary() { Key = '0', Value = "无" });

            followPriceModeItemList.Add(new LocalDictionary() { Key = '3', Value = "最新3档价撤单" });

            followPriceModeItemList.Add(new LocalDictionary() { Key = '4', Value = "最新价格即时撤单" });

            return followPriceModeItemList;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cboCancelPriceMode_ValueChanged(object sender, EventArgs e)
        {

            // An empty or blank value, as happens while the data source is cleared, leaves
            // visibility unchanged.
            if (string.IsNullOrWhiteSpace(cboCancelPriceMode.Value))
            {
                return;
            }

            var PriceMode = cboCancelPriceMode.Value;

            if (PriceMode.Length > 0)
            {
                // Convert.ToInt32 throws if the value is not numeric. Only numeric keys are loaded
                // by GetCancelPriceMode.
                int priceModeKey = Convert.ToInt32(PriceMode);

                switch (priceModeKey)
                {
                    case 0:
                        {
                            cboCancelH5Price.Visible = false;
                            cboCancelPriceType.Visible = false;
                            break;
                        }

                    // Mode 3 cancels at the latest three price levels, so only the level picker
                    // (cboCancelH5Price) is shown.
                    case 3:
                        {
                            cboCancelH5Price.Visible = true;
                            cboCancelPriceType.Visible = false;
                            break;
                        }
                    // Mode 4 cancels at the latest price at once, so the price-type picker is
                    // shown instead of the level picker.
                    case 4:
                        {
                            cboCancelH5Price.Visible = false;
                            cboCancelPriceType.Visible = true;
                            break;
                        }
                    // An unknown key keeps whatever visibility the previous mode set.
                    default:
                        break;
                }
            }

        }

        #region 控件事件

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmbTradeType_ValueChanged(object sender, EventArgs e)
        {
            cmbTradeTypeValueChange();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmbTradeTypeValueChange()
        {
            // Moving between quote and protocol trading only flips LastTradeType between 0 and 1
            // and updates the entity's trade type. These two share one layout, so the layout code
            // and ResetInsOrderView are skipped and the order view is not reset.
            if (LastTradeType == 0 && cmbTradeType.Text == "协议交易")
            {
                LastTradeType = 1;
                insOrderEntity.TradeType = (int)SingleInsOrderEntity.BondOrderType.Proto;
                return;
            }
            else if (LastTradeType == 1 && cmbTradeType.Text == "报价")
            {
                LastTradeType = 0;
                insOrderEntity.TradeType = (int)SingleInsOrderEntity.BondOrderType.Quote;
                return;
            }
            // The shared quote and protocol layout limits stocks to FIXED_MARKET_LIMITE, hides
            // yield, counterparty, rate, suggestion and order-number controls, and shows the goal
            // picker limited to types 3 to 6 with the first selected.
            if (cmbTradeType.Text == "报价" || cmbTradeType.Text == "协议交易")
            {
                cmbStock.MarketLimit = FIXED_MARKET_LIMITE;
                LabYield.Enabled = false;
                LabYield.Visible = false;
                OpponentPanel.Enabled = false;
                OpponentPanel.Visible = false;
                insGoal.Enabled = true;
                insGoal.Visible = true;
                insGoal.Clear();
                insGoal.Includes = "3,4,5,6,";
                insGoal.SelectedIndex = 0;
                insRate.Enabled = false;
                insRate.Visible = false;
                drbSuggestion.Enabled = false;
                drbSuggestion.Visible = false;
                LabOrderNum.Enabled = false;
                LabOrderNum.Visible = false;
            }
            else if (cmbTradeType.Text == "点击成交")
            {
                cmbStock.MarketLimit = StockTypeConst.GozOption1;
                nudNum.Enabled = true;
                neAmount.Enabled = true;
                LabYield.Enabled = true;
                LabYield.Visible = true;
                OpponentPanel.Enabled = true;
                OpponentPanel.Visible = true;
                insGoal.Enabled = false;
                insGoal.Visible = false;
                insGoal.Clear();
                insGoal.Includes = "6,7,8,9,10,11,12,";

                insRate.Enabled = false;
                insRate.Visible = false;
                drbSuggestion.Enabled = true;
                drbSuggestion.Visible = false;
                LabOrderNum.Enabled = true;
                LabOrderNum.Visible = false;
            }
            // Any text other than the three known types yields -1, which is stored in both fields
            // before the view is reset.
            LastTradeType = (int)GetRealTradeType(cmbTradeType.Text);
            insOrderEntity.TradeType = (int)GetRealTradeType(cmbTradeType.Text);
            ResetInsOrderView(true);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private int GetRealTradeType(string tradeText)
        {
            switch (tradeText)
            {
                case "协议交易":
                    {
                        return (int)SingleInsOrderEntity.BondOrderType.Proto;
                    }
                case "报价":
                    {
                        return (int)SingleInsOrderEntity.BondOrderType.Quote;
                    }
                case "点击成交":
                    {
                        return (int)SingleInsOrderEntity.BondOrderType.Option;
                    }
                default:
                    {
                        return -1;
                    }
            }
        }

        #region 是否协议/报价交易/点击成交 变化时调用的函数

        /// <summary>
        /// The interface's load call runs InsOptionLoad, which moves itself onto the UI thread when
        /// needed.
        /// </summary>
        void IFixedInsOrderView.AsnycLoad() { InsOptionLoad(); }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void InsOptionLoad()
        {
            // A disposed or disposing panel is left alone, so a late async load does not touch
            // released controls.
            if (this.IsDisposed || this.Disposing)
                return;
            // Called from another thread, the method runs itself again through Invoke on the UI
            // thread and returns. The control updates below only run on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action(InsOptionLoad));
                return;
            }
            // The unit and value are read before the switch so the old value can be converted into
            // the new unit afterwards.
            string curValue = this.nudNum.NumericUpDownUnit;
            double tempVal = this.nudNum.ToDouble();
            if (InsParam.Intance.AmountUnit == "张")
            {
                this.nudNum.LabelText = "购买张数";
                this.nudNum.NumericUpDownUnit = "张/手";
                this.insOrderEntity.AmountUnit = "张/手";
                this.nudNum.DecimalPlaces =2;
                this.nudNum.LabelUnitWidth = 34;
                this.nudNum.Invalidate();
            }
            else
            {
                this.nudNum.LabelText = "购买金额";
                this.nudNum.NumericUpDownUnit = "万元";
                this.insOrderEntity.AmountUnit = "万元";
                this.nudNum.LabelUnitWidth = 24;
                this.insOrderEntity.AmountUnit = "万元";
                this.nudNum.DecimalPlaces = 0;
                this.nudNum.Invalidate();
            }
            string newVal = this.nudNum.NumericUpDownUnit;
            // Only a positive value is converted, and only when the unit actually changed. For
            // example, 500 in 万元 becomes 5 in 张/手, and 5 in 张/手 becomes 500 in 万元, with InsAmount
            // following the control.
            if (tempVal > 0 && curValue != newVal)
            {
                this.nudNum.Value = newVal == "张/手" ? Convert.ToDecimal(tempVal / 100) : Convert.ToDecimal(tempVal * 100);
                this.insOrderEntity.InsAmount = this.nudNum.ToDouble();
                
            }
            if (curValue != newVal)
            {
                // The step is scaled by the same factor as the value, so a step of 10 in 万元
                // becomes 0.1 in 张/手 and back.
                this.nudNum.Increment = newVal == "张/手" ? (this.nudNum.Increment / 100) : (this.nudNum.Increment * 100);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setAmountIncrement()
        {
            // No step is set until a stock is selected, because the stock type decides the step.
            if (cmbStock.SelectedStockCache == null)
            {
                return;
            }
            if (InsParam.Intance.AmountUnit == "张")
            {
                this.nudNum.NumericUpDownUnit = "张/手";
                this.insOrderEntity.AmountUnit = "张/手";
            }
            else
            {
                this.nudNum.NumericUpDownUnit = "万元";
                this.insOrderEntity.AmountUnit = "万元";
            }

            // When getLicFlag is true, the step depends on the stock type and direction. Otherwise
            // a flat step is used: 10 for 万元 and 0.1 for 张/手.
            if (this.getLicFlag())
            {
                // GBond, QBond and NHGStock get the larger steps of 50000 for 万元 and 500 for 张/手.
                // Other types get 10000 and 100.
                if ((cmbStock.StockTypeID == StockTypeConst.GBond) ||
                    (cmbStock.StockTypeID == StockTypeConst.QBond) ||
                    (cmbStock.StockTypeID == StockTypeConst.NHGStock))
                {
                    switch (this.nudNum.NumericUpDownUnit)
                    {
                        case "万元":
                            // Directions 10 and 11 always get the small step of 10 for 万元 or 0.1
                            // for 张/手, whatever the stock type.
                            if (this.insOrderEntity.EntrustDirection == 11
                                || this.insOrderEntity.EntrustDirection == 10)
                            {
                                this.nudNum.Increment = 10;
                            }
                            else
                            {
                                this.nudNum.Increment = 50000;
                            }
                            this.nudNum.DecimalPlaces = 0;
                            break;
                        // Any unit other than 万元, including 张/手, uses two decimal places and the
                        // 张/手 steps.
                        case "张/手":
                        default:
                            if (this.insOrderEntity.EntrustDirection == 11
                                || this.insOrderEntity.EntrustDirection == 10)
                            {
                                this.nudNum.Increment = 0.1m;
                            }
                            else
                            {
                                this.nudNum.Increment = 500;
                            }
                            this.nudNum.DecimalPlaces = 2;
                            break;
                    }
                }
                else
                {
                    switch (this.nudNum.NumericUpDownUnit)
                    {
                        case "万元":
                            if (this.insOrderEntity.EntrustDirection == 11
                                || this.insOrderEntity.EntrustDirection == 10)
                            {
                                this.nudNum.Increment = 10;
                            }
                            else
                            {
                                this.nudNum.Increment = 10000;
                            }
                            this.nudNum.DecimalPlaces = 0;
                            break;
                        case "张/手":
                        default:
                            if (this.insOrderEntity.EntrustDirection == 11
                                || this.insOrderEntity.EntrustDirection == 10)
                            {
                                this.nudNum.Increment = 0.1m;
                            }
                            else
                            {
                                this.nudNum.Increment = 100;
                            }
                            this.nudNum.DecimalPlaces = 2;
                            break;
                    }
                }
            }
            else
            {
                switch (this.nudNum.NumericUpDownUnit)
                {
                    case "万元":
                        this.nudNum.Increment = 10;
                        this.nudNum.DecimalPlaces = 0;
                        break;
                    case "张/手":
                    default:
                        this.nudNum.Increment = 0.1m;
                        this.nudNum.DecimalPlaces = 2;
                        break;
                }
            }

            // The amount box follows its own unit. "元" steps by 1000, and any other unit steps by
            // 0.1, both with two decimals.
            switch (this.neAmount.NumericUpDownUnit)
            {
                case "元":
                    this.neAmount.Increment = 1000;
                    this.neAmount.DecimalPlaces = 2;
                    break;
                case "张/手":
                default:
                    this.neAmount.Increment = 0.1m;
                    this.neAmount.DecimalPlaces = 2;
                    break;
            }
        }

        #endregion
        #endregion
    }
}

/*
 * Event handlers and layout logic for a settings dialog covering order-pad behaviour. setOrderSet
 * arranges the panel controls for the given menu. The checkbox handlers enable or disable the
 * inputs that depend on them while the user edits. btnOk_Click then copies every control's state
 * into the shared _param object, branching on MenuName for the menu-specific fields. It saves
 * _param to filename, refreshes the shortcut keys and closes with OK; Cancel only sets the result,
 * so _param stays unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using HSUCF.Controls;

using BRITEREX.BaseControlWF;
using BRITEREX.GlobalContext;
using BRITEREX.Common;
using BRITEREX.EquityCommon;

using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;

using BRITEREX.Service.EQ;

namespace BRITEREX.BizControl.Bond
{
    public partial class CommonParamSet : FlatForm
    {
        /// <summary>
        /// 设置报单界面
        /// </summary>
        /// <param name="menuName"></param>
        /// <param name="isShowNumConfig"></param>
        private void setOrderSet(string menuName, bool isShowNumConfig)
        {
            // For the bond pad the column runs: clear-entrust 10/40, focus 72/99, direction
            // 132/159, ratio panel 190, then time panel 270.
            if (menuName == GolbalSetting.MENU_BOND_ORDERPAD)
            {
                lblsFocused.Visible = true;
                rbtFocused.Visible = true;
                lblsEntrustDirection.Visible = true;
                rbtEntrustDirection.Visible = true;
                lblsCleanPnl.Location = new Point(28, 10);
                rbtClearEntrust.Location = new Point(28, 40);

                lblsFocused.Location = new Point(28, 72);
                rbtFocused.Location = new Point(28, 99);

                lblsEntrustDirection.Location = new Point(28, 132);
                rbtEntrustDirection.Location = new Point(28, 159);

                ratioPanel.Location = new Point(28, 190);
                pnlTime.Location = new Point(0, 270);
            }
            else
            {
                lblsFocused.Visible = false;
                rbtFocused.Visible = false;
                lblsEntrustDirection.Visible = false;
                rbtEntrustDirection.Visible = false;
                lblsCleanPnl.Location = new Point(28, 30);
                rbtClearEntrust.Location = new Point(28, 60);

                if (isShowNumConfig)
                {
                    // With the number config shown, the ratio panel takes the upper slot at 109
                    // and the time panel moves below it to 185.
                    ratioPanel.Location = new Point(28, 109);
                    pnlTime.Location = new Point(0, 185);
                }
                else
                {
                    // Without it, the time panel moves up to 109 and the ratio panel drops to 185,
                    // so the slots are swapped.
                    pnlTime.Location = new Point(0, 109);
                    ratioPanel.Location = new Point(28, 185);
                }
            }
        }
        

        /// <summary>
        /// Reads the control states into _param in place, with no validation step. It then persists
        /// the object, updates the shortcut keys and sets DialogResult to OK. Fields not written on
        /// this pass keep whatever values _param already held.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            _param.SurpassCanUse = ckbSurpassCanUse.Checked;
            _param.EnabledRiskWarning = chkRiskWarning.Checked;
            _param.BeforeEntrustOrder = ckbEntrust.Checked;
            _param.EntrustNeedTps = cbEntrustNeedTips.Checked;
            _param.BeforeCancelOrder = cbBeforeCancelEntrust.Checked;
            _param.CancelEntrustNeedTps = cbCancelEntrustNeedTips.Checked;
            _param.StrategyOperateNeedTps = cbStrageOperateNeedTips.Checked;
            _param.ChangeOrderNeedTips = cbModifyEntrust.Checked;
            _param.DoubleCancelOrder = ckbDouble.Checked;
            _param.AdjustmentEntrust = ckbPirceEntrust.Checked;
            _param.PriceAdvOrder = ckbAdvTime.Checked;

            _param.ProfitsOrder = ckbProfitsPreOrder.Checked;
            _param.EntrustAmountControl = ckbEntrustAmount.Checked;
            _param.RemainBalanceControl = ckbRemainBalance.Checked;
            _param.RemainBalance = nudRemainBalance.Value;
            _param.RemainBalanceSelect = cmbRemainBalanceSelect.SelectedIndex;

            // The available-ratio control builds its own result; this handler only stores it.
            _param.NumConfig = availableRatioOption1.GetResult();

            // The list is cleared first so that repeated saves do not pile up entries; afterwards
            // it always holds exactly four items, one per strategy ratio box, each ending in "%".
            _param.StrategyRatioConfig.Clear();
            _param.StrategyRatioConfig.Add(nudStrategyRatio1.IsText + "%");
            _param.StrategyRatioConfig.Add(nudStrategyRatio2.IsText + "%");
            _param.StrategyRatioConfig.Add(nudStrategyRatio3.IsText + "%");
            _param.StrategyRatioConfig.Add(nudStrategyRatio4.IsText + "%");

            _param.FairEntrustControl = chkFairEntrust.Checked;
            _param.FairEntrustRatio = txtFairEntrustRatio.ToDouble();
            // Maps the combo index onto 1 or 2: index 0 gives 1, and any other index gives 2,
            // including -1 when nothing is selected.
            _param.FairEntrustSelect = cboFairEntrustSelect.SelectedIndex == 0 ? 1 : 2;

            _param.IsFilterByAssetCombiSelect = ckbFilterEnable.Checked;
            _param.IsFilterByAssetCombiPostion = ckbPostionFilterEnable.Checked;
            _param.IsFilterByAssetCombiSelectMulti = ckbFilterEnableMulti.Checked;
            _param.IsFilterByAssetCombiPostionMulti = ckbPostionFilterEnableMulti.Checked;

            _param.IsShowPendingAlgo = ckbShowPendAlgor.Checked;
            _param.IsShowEntrustAlgo = ckbShowAlgorEntrust.Checked;
            _param.IsShowDealAlgo = ckbShowAlgorDeal.Checked;

            _param.CombiModeAllow = chkCombiModeAllow.Checked;
            _param.ShowSelfStockPanel = ckbShowSelfStock.Checked;

            // The same five display flags go into one of three arrays, chosen by menu, always in
            // the order advice, pending, adv, entrust, deal. The two arrays not chosen keep their
            // earlier contents, so each menu family keeps its own settings.
            if (MenuName == GolbalSetting.MENU_EQUITY_ORDERPAD)
            {
                _param.CheckBoxChecked2 = new bool[] { ckbShowAdvice.Checked, ckbShowPending.Checked, ckbShowAdv.Checked, ckbShowEntrust.Checked, ckbShowDeal.Checked };
            }
            else if (MenuName == GolbalSetting.MENU_HKEQUITY_ORDERPAD || MenuName== GolbalSetting.MENU_STASH_HKEQUITY_ORDERPAD || MenuName == GolbalSetting.MENU_STOCKSETTLE_ORDERPAD || MenuName == GolbalSetting.MENU_STOCKARBITRAGE_ORDERPAD)
            {
                _param.CheckBoxChecked3 = new bool[] { ckbShowAdvice.Checked, ckbShowPending.Checked, ckbShowAdv.Checked, ckbShowEntrust.Checked, ckbShowDeal.Checked };
                _param.ShowStock = ckbShowStock.Checked;
            }
            else
            {
                _param.CheckBoxChecked1 = new bool[] { ckbShowAdvice.Checked, ckbShowPending.Checked, ckbShowAdv.Checked, ckbShowEntrust.Checked, ckbShowDeal.Checked };
            }

            // The interval is stored only while its checkbox is ticked; an unticked box stores 0.
            // The CheckedChanged handler also resets the control itself to 0.
            if (ckbAdvTime.Checked)
            {
                _param.PricePreOrderTime = pricePreOrderInterval.Value;
            }
            else
            {
                _param.PricePreOrderTime = 0;
            }

            if (ckbProfitsPreOrder.Checked)
            {
                _param.ProfitsOrderTime = profitsPreOrderInterval.Value;
            }
            else
            {
                _param.ProfitsOrderTime = 0;
            }

            _param.EntrustAmount = oLabelNumericUpDown.Value;

            // In each of these switches, an index outside the listed cases matches nothing, so the
            // matching _param field keeps its previous value. For example, SelectedIndex -1 on the
            // buy group leaves EntrustBuyDefaultPrice unchanged.
            int selected = rbtEntrustBuy.SelectedIndex;
            switch (selected)
            {
                case 0:
                    _param.EntrustBuyDefaultPrice = ComPriceTypeParam.BuyPrice1;
                    break;
                case 1:
                    _param.EntrustBuyDefaultPrice = ComPriceTypeParam.SellPrice1;
                    break;
                case 2:
                    _param.EntrustBuyDefaultPrice = ComPriceTypeParam.NewPrice;
                    break;

            }

            int selected1 = rbtEntrustSell.SelectedIndex;
            switch (selected1)
            {
                case 0:
                    _param.EntrustSellDefaultPrice = ComPriceTypeParam.BuyPrice1;
                    break;
                case 1:
                    _param.EntrustSellDefaultPrice = ComPriceTypeParam.SellPrice1;
                    break;
                case 2:
                    _param.EntrustSellDefaultPrice = ComPriceTypeParam.NewPrice;
                    break;

            }

            // The odd-lot options map in display order: 0 gives VOLUME, 1 gives COUNT and 2 gives
            // BIGORDER.
            int selected2 = rbtLinGu.SelectedIndex;
            switch (selected2)
            {
                case 0:
                    _param.OddDefaultCal = StockNumberMode.VOLUME;
                    break;
                case 1:
                    _param.OddDefaultCal = StockNumberMode.COUNT;
                    break;
                case 2:
                    _param.OddDefaultCal = StockNumberMode.BIGORDER;
                    break;
            }

            int selected3 = rbtRiskPostion.SelectedIndex;
            switch (selected3)
            {
                case 0:
                    _param.RiskDefaultPosition = RiskCursorParam.Continue;
                    break;
                case 1:
                    _param.RiskDefaultPosition = RiskCursorParam.Cancel;
                    break;
            }

            int selected4 = rbtRiskControl.SelectedIndex;
            switch (selected4)
            {
                case 0:
                    _param.RiskControlDefaultCal = RiskControlOrderParam.AllFail;
                    break;
                case 1:
                    _param.RiskControlDefaultCal = RiskControlOrderParam.RiskControlFail;
                    break;

            }

            int selected5 = rbtClearEntrust.SelectedIndex;
            switch (selected5)
            {
                case 0:
                    _param.ClearEntrustDefaultCal = ClearEntrustPanlParam.AllClear;
                    break;
                case 1:
                    _param.ClearEntrustDefaultCal = ClearEntrustPanlParam.PriceNumClear;
                    break;
                case 2:
                    _param.ClearEntrustDefaultCal = ClearEntrustPanlParam.NotClear;
                    break;
            }
            // Only the bond order pad shows the focus and direction groups, as set up in
            // setOrderSet. Every other menu resets both defaults to Stock and Buy instead of
            // reading the hidden controls.
            if (MenuName == GolbalSetting.MENU_BOND_ORDERPAD)
            {
                int selectfocuse = rbtFocused.SelectedIndex;
                switch (selectfocuse)
                {
                    case 0:
                        _param.FocuseLocationDefault = FocuseLocation.Stock;
                        break;
                    case 1:
                        _param.FocuseLocationDefault = FocuseLocation.Price;
                        break;
                    case 2:
                        _param.FocuseLocationDefault = FocuseLocation.Fund;
                        break;
                }
                // The four direction options map in display order: 0 Buy, 1 Sell, 2 BondBuy, 3
                // BondSell.
                int selectentrustdirction = rbtEntrustDirection.SelectedIndex;
                switch (selectentrustdirction)
                {
                    case 0:
                        _param.EntrustDirctionSelectDefault = EntrustDirctionSelect.Buy;
                        break;
                    case 1:
                        _param.EntrustDirctionSelectDefault = EntrustDirctionSelect.Sell;
                        break;
                    case 2:
                        _param.EntrustDirctionSelectDefault = EntrustDirctionSelect.BondBuy;
                        break;
                    case 3:
                        _param.EntrustDirctionSelectDefault = EntrustDirctionSelect.BondSell;
                        break;
                }
            }
            else
            {
                _param.FocuseLocationDefault = FocuseLocation.Stock;
                _param.EntrustDirctionSelectDefault = EntrustDirctionSelect.Buy;
            }
            // QuantityDefaultParam is read only for the arbitrage pad. On any other menu it is
            // left untouched rather than reset.
            if (this.MenuName == GolbalSetting.MENU_STOCKARBITRAGE_ORDERPAD)
            {
                switch (rblstQuanlityPostion.SelectedIndex)
                {
                    case 0:
                        _param.QuantityDefaultParam = QuantityParam.Yes;
                        break;
                    case 1:
                        _param.QuantityDefaultParam = QuantityParam.No;
                        break;
                }
            }

            _param.EnableRisk = ckbEnableRisk.Checked;

            // 参数保存
            _param.Save(_param, filename);

            // 更新快捷键设置
            oShortCutKeySet.UpDateShortCutKey();

            // The caller reads the OK result, with _param already saved and shortcut keys already
            // refreshed by this point.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Leaves _param and the saved file untouched; only the dialog result is set.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Ticking the box enables the interval and resets it to 30; unticking disables it and sets
        /// it to 0. Toggling the box therefore discards any value the user entered.
        /// </summary>
        private void ckbAdvTime_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ckbAdvTime.Checked)
            {
                pricePreOrderInterval.Enabled = true;
                pricePreOrderInterval.Value = 30;
            }
            else
            {
                pricePreOrderInterval.Enabled = false;
                pricePreOrderInterval.Value = 0;
            }
        }

        /// <summary>
        /// Same pattern as the price pre-order interval: ticking gives an enabled value of 30,
        /// unticking a disabled value of 0.
        /// </summary>
        private void ckbProfitsPreOrder_CheckedChanged(object sender, EventArgs e)
        {

            if (this.ckbProfitsPreOrder.Checked)
            {
                profitsPreOrderInterval.Enabled = true;
                profitsPreOrderInterval.Value = 30;
            }
            else
            {
                profitsPreOrderInterval.Enabled = false;
                profitsPreOrderInterval.Value = 0;
            }
        }

        /// <summary>
        /// Only the enabled state changes here. oLabelNumericUpDown.Value is saved on OK whether or
        /// not this box is ticked.
        /// </summary>
        private void ckbEntrustAmount_CheckedChanged(object sender, EventArgs e)
        {
            if (this.ckbEntrustAmount.Checked)
            {
                oLabelNumericUpDown.Enabled = true;
            }
            else
            {
                oLabelNumericUpDown.Enabled = false;
            }
        }
        /// <summary>
        /// The amount and its mode selector are enabled together, mirroring the checkbox.
        /// </summary>
        private void ckbRemainBalance_CheckedChanged(object sender, EventArgs e)
        {
            nudRemainBalance.Enabled = ckbRemainBalance.Checked;
            cmbRemainBalanceSelect.Enabled = ckbRemainBalance.Checked;
        }

        /// <summary>
        /// Shared handler for the five panel checkboxes, active only when Showleastone is set. A
        /// box counts only if it is both visible and checked. If none of the five qualifies, the
        /// box that just changed is ticked again, so the user cannot clear the last one. Hidden
        /// boxes are ignored even when checked.
        /// </summary>
        private void ckb_CheckedChanged(object sender, EventArgs e)
        {
            if (!this.Showleastone) return;
            if (!this.ckbShowAdvice.Visible || !this.ckbShowAdvice.Checked)
            {
                if (!this.ckbShowPending.Visible || !this.ckbShowPending.Checked)
                {
                    if (!this.ckbShowAdv.Visible || !this.ckbShowAdv.Checked)
                    {
                        if (!this.ckbShowEntrust.Visible || !this.ckbShowEntrust.Checked)
                        {
                            if (!this.ckbShowDeal.Visible || !this.ckbShowDeal.Checked)
                            {
                                ((CheckBox)sender).Checked = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the two combo items so the second one shows the current amount. The old
        /// selected index is read before Items is replaced and then restored.
        /// </summary>
        private void nudRemainBalance_ValueChanged(object sender, EventArgs e)
        {
            int selectIdx = cmbRemainBalanceSelect.SelectedIndex;
            string text = string.Format("可用余额-上次可用余额{0}=本次可用",nudRemainBalance.Value);

            // Replacing Items with a new array is why the index had to be captured first.
            cmbRemainBalanceSelect.Items = new string[] { "固定值", text };
            // Index 0 restores the fixed-value item; any other index, including -1, selects the
            // formatted text item. For example, a value of 500 with index 1 re-selects the item
            // containing 500.
            cmbRemainBalanceSelect.Value = (selectIdx == 0 ? "固定值" : text);

        }

        /// <summary>
        /// Both fair-entrust inputs follow the checkbox. Their values are still saved on OK even
        /// while disabled.
        /// </summary>
        private void chkFairEntrust_CheckedChanged(object sender, EventArgs e)
        {
            cboFairEntrustSelect.Enabled = chkFairEntrust.Checked;
            txtFairEntrustRatio.Enabled = chkFairEntrust.Checked;
        }

        /// <summary>
        /// Disposes the designer-created components container when disposing managed resources,
        /// then lets the base form release its own.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

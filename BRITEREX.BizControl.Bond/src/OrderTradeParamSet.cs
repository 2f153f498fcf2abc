/*
 * Edits a trading-panel settings object in a modal dialog and saves it to a file. The caller may
 * first set Showcheckbox, Showleastone or IsFilterByCombi, then calls SetData with a file name,
 * the settings object and a menu name. SetData copies the object into the controls and adjusts
 * layout, tabs and captions for that mode. btnOk_Click writes the controls back into the same
 * object, saves it with the stored file name, updates the shortcut keys and closes with OK.
 * SetData must run before OK is pressed, because btnOk_Click relies on the filename, MenuName and
 * _param it stored.
 */
using BRITEREX.Common;
using BRITEREX.GlobalContext;
using BRITEREX.TaskWF;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// The designer region at the end builds every control; the code above only loads values, saves
    /// them and toggles visibility on those controls.
    /// </summary>
    public class OrderTradeParamSet : BRITEREX.BaseControlWF.FlatForm
    {
        #region 全局变量

        /// <summary>
        /// Stays null until SetData sets it. SetData compares it with exact names to pick layout
        /// and caption variants, and btnOk_Click passes it to Save.
        /// </summary>
        private string filename;

        /// <summary>
        /// SetData replaces this starting instance with the caller's object by reference, so the
        /// instance created here is used only if OK is pressed without a SetData call.
        /// </summary>
        public ComSpotParamConfig _param = new ComSpotParamConfig();


        /// <summary>
        /// Set by SetData so that btnOk_Click saves the display flags to the same array they were
        /// loaded from. Any name that is not listed, including the empty default, uses
        /// CheckBoxChecked1.
        /// </summary>
        private string MenuName = string.Empty;

        private bool showPanelConfiguration = false;//2016-05-28 新增通用属性“是否显示参数设置面板”
        public bool ShowPanelConfiguration { get => showPanelConfiguration; set => showPanelConfiguration = value; }

        /// <summary>
        /// Index order matches the display boxes: 0 advice, 1 pending, 2 adv, 3 entrust, 4 deal.
        /// With the default of all true, every box counts toward the at-least-one rule.
        /// </summary>
        private bool[] showcheckbox = { true, true, true, true, true };
        /// <summary>
        /// The setter applies visibility only when a different array instance is assigned. Changing
        /// elements of the current array in place does nothing visible, and the array needs at
        /// least five elements.
        /// </summary>
        public bool[] Showcheckbox
        {
            get => showcheckbox;
            set
            {
                // This is a reference comparison, so assigning a new array with the same contents
                // still reapplies visibility.
                if (showcheckbox != value)
                {
                    showcheckbox = value;
                    // Only Visible changes. A hidden box keeps its Checked value, and btnOk_Click
                    // still saves that value.
                    SetCheckBox(showcheckbox[0], showcheckbox[1], showcheckbox[2], showcheckbox[3], showcheckbox[4]);
                }
            }
        }

        /// <summary>
        /// When false, ckb_CheckedChanged lets the user untick every display checkbox.
        /// </summary>
        private bool showleastone = true;//当checkbox可见时是否至少需要勾选一个
        public bool Showleastone { get => showleastone; set => showleastone = value; }
        /// <summary>
        /// The designer checkbox captions already match the false branch, but the oLspFilter
        /// caption is written only when the setter runs.
        /// </summary>
        private bool isFilterByCombi = false;

        /// <summary>
        /// Switches the filter section captions between product and asset wording. The setter
        /// always rewrites the texts, even if the value has not changed.
        /// </summary>
        public bool IsFilterByCombi
        {
            get { return isFilterByCombi; }
            set {
                isFilterByCombi = value;
                if (isFilterByCombi)
                {
                    oLspFilter.LabelText = "产品资讯面板开关";
                    ckbFilterEnable.Text = "产品界面三框是否过滤显示";
                    ckbPostionFilterEnable.Text = "产品界面持仓面板是否过滤显示";
                }
                else
                {
                    oLspFilter.LabelText = "资产共享面板开关";
                    ckbFilterEnable.Text = "资产界面三框是否过滤显示";
                    ckbPostionFilterEnable.Text = "资产界面持仓/资金面板是否过滤显示";
                }
            }
        }

        /// <summary>
        /// checkbox控制显示
        /// </summary>
        private void SetCheckBox(bool showAdvice = true, bool showPending = true, bool showAdv = true, bool showEntrust = true, bool showDeal = true)
        {
            // Called only from the Showcheckbox setter. Checked states are left as they are.
            this.ckbShowAdvice.Visible = showAdvice;
            this.ckbShowPending.Visible = showPending;
            this.ckbShowAdv.Visible = showAdv;
            this.ckbShowEntrust.Visible = showEntrust;
            this.ckbShowDeal.Visible = showDeal;
        }
        #endregion

        #region 初始化窗体
        /// <summary>
        /// Only builds the controls; every value shown comes from the later SetData call.
        /// </summary>
        public OrderTradeParamSet()
        {
            InitializeComponent();
        }

        #region private void SetData() 操盘面板初始化

        /// <summary>
        /// Sets up the dialog for one trading mode. menuName decides which panels and tabs are
        /// visible, where the confirmation checkboxes sit, and which display-flag array is used.
        /// param is kept by reference, so btnOk_Click writes straight into the caller's object. The
        /// default "" falls through to the CheckBoxChecked1 branch.
        /// </summary>
        public void SetData(string fileName, ComSpotParamConfig param, String menuName = "")
        {
            // Must be set before the layout checks below, which compare filename against fixed
            // names.
            filename = fileName;

            MenuName = menuName;

            // Here oPanel2 is hidden for these four modes; the BondOneKeyTrade branch below hides
            // it as well.
            if (menuName == "BondQuantityTrade" || menuName == "BondSurePrice" || menuName == "BondCashTrade" || menuName == "BondAmountTrade")
            {
                this.oPanel2.Visible = false;
            }
            else
            {
                this.oPanel2.Visible = true;
            }
            // The cash-trade, confirmed-price and one-key layouts move the four confirmation
            // checkboxes 3 pixels up from their designer positions (271/296 to 268/293). The
            // shared coordinates must stay in step across all three branches.
            if(menuName== "BondCashTrade")
            {
                cbBeforeCancelEntrust.Location = new System.Drawing.Point(28, 293);
                cbEntrustNeedTips.Location = new System.Drawing.Point(237, 268);
                ckbEntrust.Location = new System.Drawing.Point(28, 268);
                cbCancelEntrustNeedTips.Location = new System.Drawing.Point(237, 293);
            }
            // The move applies only when this exact file name comes with BondSurePrice, so the
            // same menu with another file keeps the designer layout.
            if(menuName== "BondSurePrice" && filename=="BondSurePricePerformaceFileName")
            {
                cbBeforeCancelEntrust.Location = new System.Drawing.Point(28, 293);
                cbEntrustNeedTips.Location = new System.Drawing.Point(237, 268);
                ckbEntrust.Location = new System.Drawing.Point(28, 268);
                cbCancelEntrustNeedTips.Location = new System.Drawing.Point(237, 293);
            }
            if (menuName== "BondOneKeyTrade")
            {
                // Like the other two moves, this is not undone when SetData runs again for another
                // mode, so checkbox positions can carry over between calls on one instance.
                this.oPanel2.Visible = false;
                cbBeforeCancelEntrust.Location = new System.Drawing.Point(28, 293);
                cbEntrustNeedTips.Location = new System.Drawing.Point(237, 268);
                ckbEntrust.Location = new System.Drawing.Point(28, 268);
                cbCancelEntrustNeedTips.Location = new System.Drawing.Point(237, 293);
            }
            // oPanel3 holds the three algorithm display checkboxes. For example, BondSurePrice
            // shows it only in its Mock form, and BondOneKeyTrade never shows it.
            if (menuName == "BondQuantityTrade" || menuName == "BondAmountTrade" || menuName == "BondCashTrade"
                || menuName == "BondSurePriceMock" || menuName == "BondAmountTradeMock" || menuName == "BondQuantityTradeMock")
            {
                this.oPanel3.Visible = true;
            }
            else
            {
                this.oPanel3.Visible = false;
            }
            // These captions are changed only for the listed modes and are never restored. A later
            // SetData call for another mode on the same instance keeps whatever captions were set
            // last.
            if(menuName== "BondCashTrade" || menuName == "BondAmountTrade")
            {
                ckbShowPending.Text = "显示在途";
                ckbShowEntrust.Text = "显示委托";
                ckbShowDeal.Text = "显示成交";
            }
            else if(menuName== "BondOneKeyTrade" && filename == "BondOneKeyTradeFileName")
            {
                ckbShowPending.Text = "显示在途";
                ckbShowEntrust.Text = "显示委托";
                ckbShowDeal.Text = "显示成交";
            }
            // Must run before the dialog is shown so the shortcut page loads keys for this mode;
            // btnOk_Click later calls UpDateShortCutKey on the same control.
            oShortCutKeySet.MenuPanelName = menuName;

            // From here on, every write in btnOk_Click lands directly on the caller's object.
            _param = param;

            // These plain checkboxes have no CheckedChanged handler, so loading them has no side
            // effects.
            ckbEntrust.Checked = _param.BeforeEntrustOrder;
            cbEntrustNeedTips.Checked = _param.EntrustNeedTps;
            cbBeforeCancelEntrust.Checked = _param.BeforeCancelOrder;
            cbCancelEntrustNeedTips.Checked = _param.CancelEntrustNeedTps;
            ckbFilterEnable.Checked = _param.IsFilterByAssetCombiSelect;
            ckbPostionFilterEnable.Checked = _param.IsFilterByAssetCombiPostion;
            ckbFilterEnableMulti.Checked = _param.IsFilterByAssetCombiSelectMulti;
            ckbPostionFilterEnableMulti.Checked = _param.IsFilterByAssetCombiPostionMulti;
            ckbShowSelfStock.Checked = _param.ShowSelfStockPanel;
            ckbShowPendAlgor.Checked = _param.IsShowPendingAlgo;
            ckbShowAlgorEntrust.Checked = _param.IsShowEntrustAlgo;
            ckbShowAlgorDeal.Checked = _param.IsShowDealAlgo;
            // The five display flags are kept in one of three arrays chosen by menu name;
            // btnOk_Click must use exactly the same grouping or a mode would load from one array
            // and save to another. Each array is indexed 0 to 4, so it must hold at least five
            // entries.
            if (menuName == "BondOneKeyTrade")
            {
                // Each assignment to one of the five display boxes raises ckb_CheckedChanged.
                // Starting from the designer's all-ticked state, an array of five false values
                // clears advice, pending, adv and entrust. When deal is cleared, no box is left
                // ticked, so the handler re-checks it and the dialog shows only deal ticked.
                this.ckbShowAdvice.Checked = _param.CheckBoxChecked2[0];
                this.ckbShowPending.Checked = _param.CheckBoxChecked2[1];
                this.ckbShowAdv.Checked = _param.CheckBoxChecked2[2];
                this.ckbShowEntrust.Checked = _param.CheckBoxChecked2[3];
                this.ckbShowDeal.Checked = _param.CheckBoxChecked2[4];

            }
            else if (menuName == "BondSurePrice" || menuName =="BondSurePriceMock" || menuName == "BondAmountTradeMock" || menuName == "BondQuantityTradeMock"
                || menuName == "BondCashTradeMock")
            {
                this.ckbShowAdvice.Checked = _param.CheckBoxChecked3[0];
                this.ckbShowPending.Checked = _param.CheckBoxChecked3[1];
                this.ckbShowAdv.Checked = _param.CheckBoxChecked3[2];
                this.ckbShowEntrust.Checked = _param.CheckBoxChecked3[3];
                this.ckbShowDeal.Checked = _param.CheckBoxChecked3[4];

            }
            else
            {
                ckbShowAdvice.Checked = _param.CheckBoxChecked1[0];
                ckbShowPending.Checked = _param.CheckBoxChecked1[1];
                ckbShowAdv.Checked = _param.CheckBoxChecked1[2];
                ckbShowEntrust.Checked = _param.CheckBoxChecked1[3];
                ckbShowDeal.Checked = _param.CheckBoxChecked1[4];
            }            
            // Loaded after the display flags, outside any mode branch, so every mode uses the same
            // DoubleCancelOrder value.
            ckbDouble.Checked = _param.DoubleCancelOrder;

            // Each switch maps an enum value to a radio index, and btnOk_Click maps the index
            // back. Both tables must keep the same order. A value that is not listed leaves the
            // designer's default selection in place.
            switch (_param.EntrustSellDefaultPrice)
            {
                case ComPriceTypeParam.BuyPrice1: rbtEntrustSell.SelectedIndex = 0; break;
                case ComPriceTypeParam.SellPrice1: rbtEntrustSell.SelectedIndex = 1; break;
                case ComPriceTypeParam.NewPrice: rbtEntrustSell.SelectedIndex = 2; break;
            }

            switch (_param.EntrustBuyDefaultPrice)
            {
                case ComPriceTypeParam.BuyPrice1: rbtEntrustBuy.SelectedIndex = 0; break;
                case ComPriceTypeParam.SellPrice1: rbtEntrustBuy.SelectedIndex = 1; break;
                case ComPriceTypeParam.NewPrice: rbtEntrustBuy.SelectedIndex = 2; break;
            }

            switch (_param.OddDefaultCal)
            {
                case BRITEREX.Common.StockNumberMode.SELLALLSTOCK: rbtLinGu.SelectedIndex = 0; break;
                case BRITEREX.Common.StockNumberMode.SELL100STOCK: rbtLinGu.SelectedIndex = 1; break;
                case BRITEREX.Common.StockNumberMode.DEFINED: rbtLinGu.SelectedIndex = 2; break;
            }
            switch (_param.RiskDefaultPosition)
            {
                // rbtRiskPostion has only two items, matching the two cases here and in
                // btnOk_Click.
                case RiskCursorParam.Continue: rbtRiskPostion.SelectedIndex = 0; break;
                case RiskCursorParam.Cancel: rbtRiskPostion.SelectedIndex = 1; break;
            }

            switch (_param.ClearEntrustDefaultCal)
            {
                case ClearEntrustPanlParam.AllClear: rbtClearEntrust.SelectedIndex = 0; break;
                case ClearEntrustPanlParam.PriceNumClear: rbtClearEntrust.SelectedIndex = 1; break;
                case ClearEntrustPanlParam.NotClear: rbtClearEntrust.SelectedIndex = 2; break;
            }
            // Any BondInputMode other than "Number", including null, shows as the second option,
            // and saving that option writes "Cash". Opening and confirming the dialog therefore
            // turns an unknown value into "Cash".
            switch (_param.BondInputMode)
            {
                case "Number":
                    rblstQuanlityPostion.SelectedIndex = 0;
                    break;
                case "Cash":
                default:
                    rblstQuanlityPostion.SelectedIndex = 1;
                    break;
            }

            #region 按交易模式隐藏或显示清空面板设置页
            // The clear-panel tab is removed for BondCashTrade and BondAmountTrade and re-added
            // for every other mode. The Contains checks make repeated SetData calls idempotent, so
            // the tab is never added twice or removed when absent. A re-added tab goes to the end
            // of the tab order, not back to its designer position.
            if ((menuName == "BondCashTrade" || menuName == "BondAmountTrade") && hsTabControlEx1.Controls.Contains(tabPage3))
            {
                hsTabControlEx1.Controls.Remove(tabPage3);
            }
            else if (!hsTabControlEx1.Controls.Contains(tabPage3))
            {
                hsTabControlEx1.Controls.Add(tabPage3);
            }
            #endregion

        }
        #endregion       
        #endregion

        #region 事件

        #region private void btnOk_Click(object sender, EventArgs e) 确定按钮

        /// <summary>
        /// Copies every control back into _param in place, saves it to the file given to SetData,
        /// then closes with OK. Cancel leaves _param untouched because nothing is written until
        /// here.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e)
        {
            // These fields are written in place before the mode-specific array, so an exception
            // later in this method leaves them already changed.
            _param.BeforeEntrustOrder = ckbEntrust.Checked;
            _param.EntrustNeedTps = cbEntrustNeedTips.Checked;
            _param.BeforeCancelOrder = cbBeforeCancelEntrust.Checked;
            _param.CancelEntrustNeedTps = cbCancelEntrustNeedTips.Checked;
            _param.DoubleCancelOrder = ckbDouble.Checked;
            // StrategyRatioConfig is emptied on every confirm, and nothing in this dialog fills it
            // again.
            _param.StrategyRatioConfig.Clear ();
            // Both the single and the Multi filter flags are always saved, even though
            // IsFilterByCombi only relabels the single group.
            _param.IsFilterByAssetCombiSelect = ckbFilterEnable.Checked;
            _param.IsFilterByAssetCombiPostion = ckbPostionFilterEnable.Checked;
            _param.IsFilterByAssetCombiSelectMulti = ckbFilterEnableMulti.Checked;
            _param.IsFilterByAssetCombiPostionMulti = ckbPostionFilterEnableMulti.Checked;
            _param.IsShowPendingAlgo = ckbShowPendAlgor.Checked;
            _param.IsShowEntrustAlgo = ckbShowAlgorEntrust.Checked;
            _param.IsShowDealAlgo = ckbShowAlgorDeal.Checked;
            _param.ShowSelfStockPanel = ckbShowSelfStock.Checked;

            // Mirrors the mode grouping in SetData. A new array is assigned rather than filling
            // the old one, so any caller still holding the previous array keeps its old values.
            if (MenuName == "BondOneKeyTrade")
            {
                _param.CheckBoxChecked2 = new bool[] { this.ckbShowAdvice.Checked, this.ckbShowPending.Checked, this.ckbShowAdv.Checked, this.ckbShowEntrust.Checked, this.ckbShowDeal.Checked };
            }
            else if (MenuName == "BondSurePrice" || MenuName == "BondSurePriceMock" || MenuName == "BondAmountTradeMock" || MenuName == "BondQuantityTradeMock"
                || MenuName == "BondCashTradeMock")
            {
                _param.CheckBoxChecked3 = new bool[] { this.ckbShowAdvice.Checked, this.ckbShowPending.Checked, this.ckbShowAdv.Checked, this.ckbShowEntrust.Checked, this.ckbShowDeal.Checked };
            }
            else
            {
                _param.CheckBoxChecked1 = new bool[] { ckbShowAdvice.Checked, ckbShowPending.Checked, ckbShowAdv.Checked, ckbShowEntrust.Checked, ckbShowDeal.Checked };
            }

            // These two timings are reset to 0 on every confirm, whatever was loaded.
            _param.PricePreOrderTime = 0;
            _param.ProfitsOrderTime = 0;
            // No default case: if nothing is selected (index -1), the EntrustBuyDefaultPrice value
            // loaded earlier is kept unchanged. The same holds for the other enum switches below.
            switch (rbtEntrustBuy.SelectedIndex)
            {
                case 0: _param.EntrustBuyDefaultPrice = ComPriceTypeParam.BuyPrice1; break;
                case 1: _param.EntrustBuyDefaultPrice = ComPriceTypeParam.SellPrice1; break;
                case 2: _param.EntrustBuyDefaultPrice = ComPriceTypeParam.NewPrice; break;
            }
            switch (rbtEntrustSell.SelectedIndex)
            {
                case 0: _param.EntrustSellDefaultPrice = ComPriceTypeParam.BuyPrice1; break;
                case 1: _param.EntrustSellDefaultPrice = ComPriceTypeParam.SellPrice1; break;
                case 2: _param.EntrustSellDefaultPrice = ComPriceTypeParam.NewPrice; break;
            }

            switch (rbtLinGu.SelectedIndex)
            {
                case 0: _param.OddDefaultCal = BRITEREX.Common.StockNumberMode.SELLALLSTOCK; break;
                case 1: _param.OddDefaultCal = BRITEREX.Common.StockNumberMode.SELL100STOCK; break;
                case 2: _param.OddDefaultCal = BRITEREX.Common.StockNumberMode.DEFINED; break;
            }
            // Index 0 or 1 only. Any other index leaves RiskDefaultPosition as loaded.
            switch (rbtRiskPostion.SelectedIndex)
            {
                case 0: _param.RiskDefaultPosition = RiskCursorParam.Continue; break;
                case 1: _param.RiskDefaultPosition = RiskCursorParam.Cancel; break;
            }

            switch (rbtClearEntrust.SelectedIndex)
            {
                case 0: _param.ClearEntrustDefaultCal = ClearEntrustPanlParam.AllClear; break;
                case 1: _param.ClearEntrustDefaultCal = ClearEntrustPanlParam.PriceNumClear; break;
                case 2: _param.ClearEntrustDefaultCal = ClearEntrustPanlParam.NotClear; break;
                    
            }

            // Index 0 is the only way to store "Number"; 1, -1 and any other index store "Cash".
            switch (rblstQuanlityPostion.SelectedIndex)
            {
                case 0:
                    _param.BondInputMode = "Number";
                    break;
                case 1:
                default:

                    _param.BondInputMode = "Cash";
                    break;

            }
            // Focus and direction defaults are fixed on every save; the dialog has no controls for
            // them.
            _param.FocuseLocationDefault = FocuseLocation.Stock;
            _param.EntrustDirctionSelectDefault = EntrustDirctionSelect.Buy;

            // Saving happens before the shortcut keys update and before DialogResult is set. If
            // Save throws, the dialog stays open, but _param has already been changed in memory.
            _param.Save (_param, filename);

            // Runs only if Save returned normally. The page reads the MenuPanelName that SetData
            // gave it.
            this.oShortCutKeySet.UpDateShortCutKey ();
            // Assigning DialogResult on a form shown with ShowDialog closes it and returns this
            // value to the caller.
            this.DialogResult = DialogResult.OK;
        }
        #endregion

        #region private void btnCancel_Click(object sender, EventArgs e) 取消按钮

        /// <summary>
        /// Nothing is written to _param or saved. Changes made in the shortcut key page are also
        /// not committed, because UpDateShortCutKey is called only on OK.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Layout, caption and tab changes made by SetData stay on this instance if it is shown
            // again.
            this.DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region 是否至少勾选一个展示选项
        /// <summary>
        /// Keeps at least one shown display checkbox ticked. If Showleastone is on and the change
        /// just cleared the last shown checked box, the sender is re-checked. Boxes that Showcheckbox
        /// hides do not count, so a hidden checked box cannot satisfy the rule. Setting Checked back
        /// to true raises CheckedChanged again, but that pass returns early because the sender is
        /// now shown and checked.
        /// </summary>
        private void ckb_CheckedChanged(object sender, EventArgs e)
        {
            // With Showleastone off, every display box can be cleared and btnOk_Click saves all
            // five as false.
            if (!Showleastone)
            {
                return;
            }
            // Example: with showcheckbox set to false, true, true, true, true and only advice and
            // deal ticked, unticking deal skips advice because slot 0 is hidden. No other shown
            // box is ticked, so deal is re-checked.
            if (showcheckbox[0] && ckbShowAdvice.Checked)
            {
                return;
            }
            if (showcheckbox[1] && ckbShowPending.Checked)
            {
                return;
            }
            if (showcheckbox[2] && ckbShowAdv.Checked)
            {
                return;
            }
            if (showcheckbox[3] && ckbShowEntrust.Checked)
            {
                return;
            }
            if (showcheckbox[4] && ckbShowDeal.Checked)
            {
                return;
            }
            ((CheckBox)sender).Checked = true;
        }
        #endregion
        #endregion

        #region 窗体设计器生成的代码

        /// <summary>
        /// InitializeComponent never assigns this container, so the null check in Dispose skips it.
        /// Child controls are released by base.Dispose through the form's control tree.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer dispose pattern. Only the disposing path touches managed resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four tabs in the order tabPage1 (price, odd-lot, risk and confirmation defaults),
        /// tabPage3 (clear-panel choice), tabPage2 (shortcut keys) and tabPage4 (display switches),
        /// plus a bottom button bar. In oPanel1 the children dock Top in reverse add order, so
        /// hiding oPanel2 moves oPanel3 up. Radio item counts (3, 3, 3, 2, 3, 2) must match the
        /// index switches in SetData and btnOk_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.hsTabControlEx1 = new BRITEREX.BaseControlWF.OTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pnlFill1 = new BRITEREX.BaseControlWF.OPanel();
            this.rblstQuanlityPostion = new BRITEREX.BaseControlWF.ORadioButtonList();
            this.slblDefault = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
            this.lbsConfirmAgain = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
            this.cbCancelEntrustNeedTips = new BRITEREX.BaseControlWF.OCheckBox();
            this.cbEntrustNeedTips = new BRITEREX.BaseControlWF.OCheckBox();
            this.cbBeforeCancelEntrust = new BRITEREX.BaseControlWF.OCheckBox();
            this.slblDefaultPos = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
            this.slblDealPro = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
            this.slblSellPrice = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
            this.slblBuyPrice = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
            this.rbtLinGu = new BRITEREX.BaseControlWF.ORadioButtonList();
            this.rbtRiskPostion = new BRITEREX.BaseControlWF.ORadioButtonList();
            this.rbtEntrustSell = new BRITEREX.BaseControlWF.ORadioButtonList();
            this.rbtEntrustBuy = new BRITEREX.BaseControlWF.ORadioButtonList();
            this.ckbDouble = new BRITEREX.BaseControlWF.OCheckBox();
            this.ckbEntrust = new BRITEREX.BaseControlWF.OCheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.pnlFill2 = new BRITEREX.BaseControlWF.OPanel();
            this.lblsCleanPnl = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
            this.rbtClearEntrust = new BRITEREX.BaseControlWF.ORadioButtonList();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.oShortCutKeySet = new BRITEREX.BizControlWF.OShortCutKeySet();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.oPanel1 = new BRITEREX.BaseControlWF.OPanel();
            this.oPanel3 = new BRITEREX.BaseControlWF.OPanel();
            this.ckbShowAlgorDeal = new BRITEREX.BaseControlWF.OCheckBox();
            this.ckbShowAlgorEntrust = new BRITEREX.BaseControlWF.OCheckBox();
            this.ckbShowPendAlgor = new BRITEREX.BaseControlWF.OCheckBox();
            this.oLabelSeparatorLine3 = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
            this.oPanel2 = new BRITEREX.BaseControlWF.OPanel();
            this.ckbShowSelfStock = new BRITEREX.BaseControlWF.OCheckBox();
            this.oLabelSeparatorLine1 = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
            this.oPanelMultiFilter = new BRITEREX.BaseControlWF.OPanel();
            this.ckbPostionFilterEnableMulti = new BRITEREX.BaseControlWF.OCheckBox();
            this.ckbFilterEnableMulti = new BRITEREX.BaseControlWF.OCheckBox();
            this.oLspFilterMulti = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
            this.oPanelFilter = new BRITEREX.BaseControlWF.OPanel();
            this.ckbPostionFilterEnable = new BRITEREX.BaseControlWF.OCheckBox();
            this.ckbFilterEnable = new BRITEREX.BaseControlWF.OCheckBox();
            this.oLspFilter = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
            this.ckbShowDeal = new BRITEREX.BaseControlWF.OCheckBox();
            this.ckbShowEntrust = new BRITEREX.BaseControlWF.OCheckBox();
            this.ckbShowAdv = new BRITEREX.BaseControlWF.OCheckBox();
            this.ckbShowPending = new BRITEREX.BaseControlWF.OCheckBox();
            this.ckbShowAdvice = new BRITEREX.BaseControlWF.OCheckBox();
            this.oLabelSeparatorLine4 = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
            this.oPanelBtn = new BRITEREX.BaseControlWF.OPanel();
            this.btnOk = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.btnCancel = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.oSeparateLabel2 = new BRITEREX.BaseControlWF.OSeparateLabel();
            ((System.ComponentModel.ISupportInitialize)(this.hsTabControlEx1)).BeginInit();
            this.hsTabControlEx1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.pnlFill1.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.pnlFill2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.oPanel1.SuspendLayout();
            this.oPanel3.SuspendLayout();
            this.oPanel2.SuspendLayout();
            this.oPanelMultiFilter.SuspendLayout();
            this.oPanelFilter.SuspendLayout();
            this.oPanelBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // hsTabControlEx1
            // 
            this.hsTabControlEx1.Controls.Add(this.tabPage1);
            this.hsTabControlEx1.Controls.Add(this.tabPage3);
            this.hsTabControlEx1.Controls.Add(this.tabPage2);
            this.hsTabControlEx1.Controls.Add(this.tabPage4);
            this.hsTabControlEx1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hsTabControlEx1.Location = new System.Drawing.Point(0, 33);
            this.hsTabControlEx1.Margin = new System.Windows.Forms.Padding(0);
            this.hsTabControlEx1.MenuName2 = null;
            this.hsTabControlEx1.MenuName3 = null;
            this.hsTabControlEx1.Name = "hsTabControlEx1";
            this.hsTabControlEx1.SelectedIndex = 0;
            this.hsTabControlEx1.Size = new System.Drawing.Size(400, 465);
            this.hsTabControlEx1.TabControlStyle = BRITEREX.BaseControlWF.TabControlStyle.Default;
            this.hsTabControlEx1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(15, 15, 15);
            this.tabPage1.Controls.Add(this.pnlFill1);
            this.tabPage1.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage1.Location = new System.Drawing.Point(0, 27);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(400, 438);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "";
            // 
            // pnlFill1
            // 
            this.pnlFill1.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.TabPageBackColor;
            this.pnlFill1.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.pnlFill1.Controls.Add(this.rblstQuanlityPostion);
            this.pnlFill1.Controls.Add(this.slblDefault);
            this.pnlFill1.Controls.Add(this.lbsConfirmAgain);
            this.pnlFill1.Controls.Add(this.cbCancelEntrustNeedTips);
            this.pnlFill1.Controls.Add(this.cbEntrustNeedTips);
            this.pnlFill1.Controls.Add(this.cbBeforeCancelEntrust);
            this.pnlFill1.Controls.Add(this.slblDefaultPos);
            this.pnlFill1.Controls.Add(this.slblDealPro);
            this.pnlFill1.Controls.Add(this.slblSellPrice);
            this.pnlFill1.Controls.Add(this.slblBuyPrice);
            this.pnlFill1.Controls.Add(this.rbtLinGu);
            this.pnlFill1.Controls.Add(this.rbtRiskPostion);
            this.pnlFill1.Controls.Add(this.rbtEntrustSell);
            this.pnlFill1.Controls.Add(this.rbtEntrustBuy);
            this.pnlFill1.Controls.Add(this.ckbDouble);
            this.pnlFill1.Controls.Add(this.ckbEntrust);
            this.pnlFill1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill1.Location = new System.Drawing.Point(0, 0);
            this.pnlFill1.Name = "pnlFill1";
            this.pnlFill1.Size = new System.Drawing.Size(400, 438);
            this.pnlFill1.TabIndex = 0;
            // 
            // rblstQuanlityPostion
            // 
            this.rblstQuanlityPostion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rblstQuanlityPostion.ColumnWidth = 105;
            this.rblstQuanlityPostion.Fillet = false;
            this.rblstQuanlityPostion.FlatPadding = new System.Windows.Forms.Padding(0);
            this.rblstQuanlityPostion.Font = new System.Drawing.Font("", 9F);
            this.rblstQuanlityPostion.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.rblstQuanlityPostion.FormattingEnabled = true;
            this.rblstQuanlityPostion.ItemHeight = 25;
            this.rblstQuanlityPostion.Items.AddRange(new object[] { "", "" });
            this.rblstQuanlityPostion.Location = new System.Drawing.Point(28, 383);
            this.rblstQuanlityPostion.Margin = new System.Windows.Forms.Padding(0);
            this.rblstQuanlityPostion.Name = "rblstQuanlityPostion";
            this.rblstQuanlityPostion.Size = new System.Drawing.Size(344, 25);
            this.rblstQuanlityPostion.TabIndex = 50;
            // 
            // slblDefault
            // 
            this.slblDefault.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.ParentBackColor;
            this.slblDefault.Font = new System.Drawing.Font("", 9F);
            this.slblDefault.IsLineVisible = true;
            this.slblDefault.LabelInterval = 0;
            this.slblDefault.LabelText = "";
            this.slblDefault.LineInterval = 0;
            this.slblDefault.LineLabelInterval = 0;
            this.slblDefault.LineSize = new System.Drawing.Size(1, 5);
            this.slblDefault.LineStyle = BRITEREX.BaseControlWF.LineType.Dash;
            this.slblDefault.Location = new System.Drawing.Point(28, 356);
            this.slblDefault.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.slblDefault.MaximumSize = new System.Drawing.Size(1300, 23);
            this.slblDefault.MinimumSize = new System.Drawing.Size(100, 23);
            this.slblDefault.Name = "slblDefault";
            this.slblDefault.Size = new System.Drawing.Size(344, 23);
            this.slblDefault.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.slblDefault.TabIndex = 49;
            this.slblDefault.TabStop = false;
            // 
            // lbsConfirmAgain
            // 
            this.lbsConfirmAgain.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.ParentBackColor;
            this.lbsConfirmAgain.Font = new System.Drawing.Font("", 9F);
            this.lbsConfirmAgain.IsLineVisible = true;
            this.lbsConfirmAgain.LabelInterval = 0;
            this.lbsConfirmAgain.LabelText = "";
            this.lbsConfirmAgain.LineInterval = 0;
            this.lbsConfirmAgain.LineLabelInterval = 0;
            this.lbsConfirmAgain.LineSize = new System.Drawing.Size(1, 5);
            this.lbsConfirmAgain.LineStyle = BRITEREX.BaseControlWF.LineType.Dash;
            this.lbsConfirmAgain.Location = new System.Drawing.Point(28, 241);
            this.lbsConfirmAgain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lbsConfirmAgain.MaximumSize = new System.Drawing.Size(1300, 23);
            this.lbsConfirmAgain.MinimumSize = new System.Drawing.Size(100, 23);
            this.lbsConfirmAgain.Name = "lbsConfirmAgain";
            this.lbsConfirmAgain.Size = new System.Drawing.Size(344, 23);
            this.lbsConfirmAgain.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.lbsConfirmAgain.TabIndex = 23;
            this.lbsConfirmAgain.TabStop = false;
            // 
            // cbCancelEntrustNeedTips
            // 
            this.cbCancelEntrustNeedTips.AutoSize = false;
            this.cbCancelEntrustNeedTips.Checked = true;
            this.cbCancelEntrustNeedTips.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbCancelEntrustNeedTips.Location = new System.Drawing.Point(237, 296);
            this.cbCancelEntrustNeedTips.MinimumSize = new System.Drawing.Size(14, 11);
            this.cbCancelEntrustNeedTips.Name = "cbCancelEntrustNeedTips";
            this.cbCancelEntrustNeedTips.Size = new System.Drawing.Size(104, 19);
            this.cbCancelEntrustNeedTips.TabIndex = 10;
            this.cbCancelEntrustNeedTips.Text = "";
            this.cbCancelEntrustNeedTips.UseVisualStyleBackColor = true;
            // 
            // cbEntrustNeedTips
            // 
            this.cbEntrustNeedTips.AutoSize = false;
            this.cbEntrustNeedTips.Checked = true;
            this.cbEntrustNeedTips.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbEntrustNeedTips.Location = new System.Drawing.Point(237, 271);
            this.cbEntrustNeedTips.MinimumSize = new System.Drawing.Size(14, 11);
            this.cbEntrustNeedTips.Name = "cbEntrustNeedTips";
            this.cbEntrustNeedTips.Size = new System.Drawing.Size(104, 19);
            this.cbEntrustNeedTips.TabIndex = 9;
            this.cbEntrustNeedTips.Text = "";
            this.cbEntrustNeedTips.UseVisualStyleBackColor = true;
            // 
            // cbBeforeCancelEntrust
            // 
            this.cbBeforeCancelEntrust.AutoSize = false;
            this.cbBeforeCancelEntrust.Checked = true;
            this.cbBeforeCancelEntrust.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbBeforeCancelEntrust.Location = new System.Drawing.Point(28, 296);
            this.cbBeforeCancelEntrust.MinimumSize = new System.Drawing.Size(14, 11);
            this.cbBeforeCancelEntrust.Name = "cbBeforeCancelEntrust";
            this.cbBeforeCancelEntrust.Size = new System.Drawing.Size(144, 19);
            this.cbBeforeCancelEntrust.TabIndex = 6;
            this.cbBeforeCancelEntrust.Text = "";
            this.cbBeforeCancelEntrust.UseVisualStyleBackColor = true;
            // 
            // slblDefaultPos
            // 
            this.slblDefaultPos.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.ParentBackColor;
            this.slblDefaultPos.Font = new System.Drawing.Font("", 9F);
            this.slblDefaultPos.IsLineVisible = true;
            this.slblDefaultPos.LabelInterval = 0;
            this.slblDefaultPos.LabelText = "";
            this.slblDefaultPos.LineInterval = 0;
            this.slblDefaultPos.LineLabelInterval = 0;
            this.slblDefaultPos.LineSize = new System.Drawing.Size(1, 5);
            this.slblDefaultPos.LineStyle = BRITEREX.BaseControlWF.LineType.Dash;
            this.slblDefaultPos.Location = new System.Drawing.Point(28, 185);
            this.slblDefaultPos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.slblDefaultPos.MaximumSize = new System.Drawing.Size(1300, 23);
            this.slblDefaultPos.MinimumSize = new System.Drawing.Size(100, 23);
            this.slblDefaultPos.Name = "slblDefaultPos";
            this.slblDefaultPos.Size = new System.Drawing.Size(344, 23);
            this.slblDefaultPos.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.slblDefaultPos.TabIndex = 16;
            this.slblDefaultPos.TabStop = false;
            // 
            // slblDealPro
            // 
            this.slblDealPro.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.ParentBackColor;
            this.slblDealPro.Font = new System.Drawing.Font("", 9F);
            this.slblDealPro.IsLineVisible = true;
            this.slblDealPro.LabelInterval = 0;
            this.slblDealPro.LabelText = "";
            this.slblDealPro.LineInterval = 0;
            this.slblDealPro.LineLabelInterval = 0;
            this.slblDealPro.LineSize = new System.Drawing.Size(1, 5);
            this.slblDealPro.LineStyle = BRITEREX.BaseControlWF.LineType.Dash;
            this.slblDealPro.Location = new System.Drawing.Point(28, 128);
            this.slblDealPro.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.slblDealPro.MaximumSize = new System.Drawing.Size(1300, 23);
            this.slblDealPro.MinimumSize = new System.Drawing.Size(100, 23);
            this.slblDealPro.Name = "slblDealPro";
            this.slblDealPro.Size = new System.Drawing.Size(344, 23);
            this.slblDealPro.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.slblDealPro.TabIndex = 15;
            this.slblDealPro.TabStop = false;
            // 
            // slblSellPrice
            // 
            this.slblSellPrice.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.ParentBackColor;
            this.slblSellPrice.Font = new System.Drawing.Font("", 9F);
            this.slblSellPrice.IsLineVisible = true;
            this.slblSellPrice.LabelInterval = 0;
            this.slblSellPrice.LabelText = "";
            this.slblSellPrice.LineInterval = 0;
            this.slblSellPrice.LineLabelInterval = 0;
            this.slblSellPrice.LineSize = new System.Drawing.Size(1, 5);
            this.slblSellPrice.LineStyle = BRITEREX.BaseControlWF.LineType.Dash;
            this.slblSellPrice.Location = new System.Drawing.Point(28, 72);
            this.slblSellPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.slblSellPrice.MaximumSize = new System.Drawing.Size(1300, 23);
            this.slblSellPrice.MinimumSize = new System.Drawing.Size(100, 23);
            this.slblSellPrice.Name = "slblSellPrice";
            this.slblSellPrice.Size = new System.Drawing.Size(344, 23);
            this.slblSellPrice.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.slblSellPrice.TabIndex = 14;
            this.slblSellPrice.TabStop = false;
            // 
            // slblBuyPrice
            // 
            this.slblBuyPrice.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.ParentBackColor;
            this.slblBuyPrice.Font = new System.Drawing.Font("", 9F);
            this.slblBuyPrice.IsLineVisible = true;
            this.slblBuyPrice.LabelInterval = 0;
            this.slblBuyPrice.LabelText = "";
            this.slblBuyPrice.LineInterval = 0;
            this.slblBuyPrice.LineLabelInterval = 0;
            this.slblBuyPrice.LineSize = new System.Drawing.Size(1, 5);
            this.slblBuyPrice.LineStyle = BRITEREX.BaseControlWF.LineType.Dash;
            this.slblBuyPrice.Location = new System.Drawing.Point(28, 10);
            this.slblBuyPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.slblBuyPrice.MaximumSize = new System.Drawing.Size(1300, 23);
            this.slblBuyPrice.MinimumSize = new System.Drawing.Size(100, 23);
            this.slblBuyPrice.Name = "slblBuyPrice";
            this.slblBuyPrice.Size = new System.Drawing.Size(344, 23);
            this.slblBuyPrice.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.slblBuyPrice.TabIndex = 13;
            this.slblBuyPrice.TabStop = false;
            // 
            // rbtLinGu
            // 
            this.rbtLinGu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rbtLinGu.ColumnWidth = 105;
            this.rbtLinGu.Fillet = false;
            this.rbtLinGu.FlatPadding = new System.Windows.Forms.Padding(0);
            this.rbtLinGu.Font = new System.Drawing.Font("", 9F);
            this.rbtLinGu.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.rbtLinGu.FormattingEnabled = true;
            this.rbtLinGu.ItemHeight = 25;
            this.rbtLinGu.Items.AddRange(new object[] { "", "", "" });
            this.rbtLinGu.Location = new System.Drawing.Point(28, 155);
            this.rbtLinGu.Margin = new System.Windows.Forms.Padding(0);
            this.rbtLinGu.Name = "rbtLinGu";
            this.rbtLinGu.Size = new System.Drawing.Size(326, 25);
            this.rbtLinGu.TabIndex = 3;
            // 
            // rbtRiskPostion
            // 
            this.rbtRiskPostion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rbtRiskPostion.ColumnWidth = 105;
            this.rbtRiskPostion.Fillet = false;
            this.rbtRiskPostion.FlatPadding = new System.Windows.Forms.Padding(0);
            this.rbtRiskPostion.Font = new System.Drawing.Font("", 9F);
            this.rbtRiskPostion.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.rbtRiskPostion.FormattingEnabled = true;
            this.rbtRiskPostion.ItemHeight = 25;
            this.rbtRiskPostion.Items.AddRange(new object[] { "", "" });
            this.rbtRiskPostion.Location = new System.Drawing.Point(28, 212);
            this.rbtRiskPostion.Margin = new System.Windows.Forms.Padding(0);
            this.rbtRiskPostion.Name = "rbtRiskPostion";
            this.rbtRiskPostion.Size = new System.Drawing.Size(211, 25);
            this.rbtRiskPostion.TabIndex = 4;
            // 
            // rbtEntrustSell
            // 
            this.rbtEntrustSell.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rbtEntrustSell.ColumnWidth = 105;
            this.rbtEntrustSell.Fillet = false;
            this.rbtEntrustSell.FlatPadding = new System.Windows.Forms.Padding(0);
            this.rbtEntrustSell.Font = new System.Drawing.Font("", 9F);
            this.rbtEntrustSell.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.rbtEntrustSell.FormattingEnabled = true;
            this.rbtEntrustSell.ItemHeight = 25;
            this.rbtEntrustSell.Items.AddRange(new object[] { "", "", "" });
            this.rbtEntrustSell.Location = new System.Drawing.Point(28, 99);
            this.rbtEntrustSell.Margin = new System.Windows.Forms.Padding(0);
            this.rbtEntrustSell.Name = "rbtEntrustSell";
            this.rbtEntrustSell.Size = new System.Drawing.Size(326, 25);
            this.rbtEntrustSell.TabIndex = 2;
            // 
            // rbtEntrustBuy
            // 
            this.rbtEntrustBuy.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rbtEntrustBuy.ColumnWidth = 105;
            this.rbtEntrustBuy.Fillet = false;
            this.rbtEntrustBuy.FlatPadding = new System.Windows.Forms.Padding(0);
            this.rbtEntrustBuy.Font = new System.Drawing.Font("", 9F);
            this.rbtEntrustBuy.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.rbtEntrustBuy.FormattingEnabled = true;
            this.rbtEntrustBuy.ItemHeight = 25;
            this.rbtEntrustBuy.Items.AddRange(new object[] { "", "", "" });
            this.rbtEntrustBuy.Location = new System.Drawing.Point(28, 40);
            this.rbtEntrustBuy.Name = "rbtEntrustBuy";
            this.rbtEntrustBuy.Size = new System.Drawing.Size(326, 25);
            this.rbtEntrustBuy.TabIndex = 1;
            // 
            // ckbDouble
            // 
            this.ckbDouble.AutoSize = false;
            this.ckbDouble.Checked = true;
            this.ckbDouble.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbDouble.Location = new System.Drawing.Point(28, 321);
            this.ckbDouble.MinimumSize = new System.Drawing.Size(14, 11);
            this.ckbDouble.Name = "ckbDouble";
            this.ckbDouble.Size = new System.Drawing.Size(104, 19);
            this.ckbDouble.TabIndex = 12;
            this.ckbDouble.Text = "";
            this.ckbDouble.UseVisualStyleBackColor = true;
            // 
            // ckbEntrust
            // 
            this.ckbEntrust.AutoSize = false;
            this.ckbEntrust.Checked = true;
            this.ckbEntrust.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbEntrust.Location = new System.Drawing.Point(28, 271);
            this.ckbEntrust.MinimumSize = new System.Drawing.Size(14, 11);
            this.ckbEntrust.Name = "ckbEntrust";
            this.ckbEntrust.Size = new System.Drawing.Size(144, 19);
            this.ckbEntrust.TabIndex = 5;
            this.ckbEntrust.Text = "";
            this.ckbEntrust.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(15, 15, 15);
            this.tabPage3.Controls.Add(this.pnlFill2);
            this.tabPage3.Location = new System.Drawing.Point(0, 27);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(400, 438);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "";
            // 
            // pnlFill2
            // 
            this.pnlFill2.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.TabPageBackColor;
            this.pnlFill2.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.pnlFill2.Controls.Add(this.lblsCleanPnl);
            this.pnlFill2.Controls.Add(this.rbtClearEntrust);
            this.pnlFill2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill2.Location = new System.Drawing.Point(0, 0);
            this.pnlFill2.Name = "pnlFill2";
            this.pnlFill2.Size = new System.Drawing.Size(400, 438);
            this.pnlFill2.TabIndex = 0;
            // 
            // lblsCleanPnl
            // 
            this.lblsCleanPnl.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.ParentBackColor;
            this.lblsCleanPnl.Font = new System.Drawing.Font("", 9F);
            this.lblsCleanPnl.IsLineVisible = true;
            this.lblsCleanPnl.LabelInterval = 0;
            this.lblsCleanPnl.LabelText = "";
            this.lblsCleanPnl.LineInterval = 0;
            this.lblsCleanPnl.LineLabelInterval = 0;
            this.lblsCleanPnl.LineSize = new System.Drawing.Size(1, 5);
            this.lblsCleanPnl.LineStyle = BRITEREX.BaseControlWF.LineType.Dash;
            this.lblsCleanPnl.Location = new System.Drawing.Point(29, 30);
            this.lblsCleanPnl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblsCleanPnl.MaximumSize = new System.Drawing.Size(1300, 23);
            this.lblsCleanPnl.MinimumSize = new System.Drawing.Size(100, 23);
            this.lblsCleanPnl.Name = "lblsCleanPnl";
            this.lblsCleanPnl.Size = new System.Drawing.Size(339, 23);
            this.lblsCleanPnl.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.lblsCleanPnl.TabIndex = 15;
            this.lblsCleanPnl.TabStop = false;
            // 
            // rbtClearEntrust
            // 
            this.rbtClearEntrust.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rbtClearEntrust.ColumnWidth = 112;
            this.rbtClearEntrust.Fillet = false;
            this.rbtClearEntrust.FlatPadding = new System.Windows.Forms.Padding(0);
            this.rbtClearEntrust.Font = new System.Drawing.Font("", 9F);
            this.rbtClearEntrust.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.rbtClearEntrust.FormattingEnabled = true;
            this.rbtClearEntrust.ItemHeight = 25;
            this.rbtClearEntrust.Items.AddRange(new object[] { "", "", "" });
            this.rbtClearEntrust.Location = new System.Drawing.Point(28, 60);
            this.rbtClearEntrust.Name = "rbtClearEntrust";
            this.rbtClearEntrust.Size = new System.Drawing.Size(340, 25);
            this.rbtClearEntrust.TabIndex = 13;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(15, 15, 15);
            this.tabPage2.Controls.Add(this.oShortCutKeySet);
            this.tabPage2.Location = new System.Drawing.Point(0, 27);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(400, 438);
            this.tabPage2.TabIndex = 3;
            this.tabPage2.Text = "";
            // 
            // oShortCutKeySet
            // 
            this.oShortCutKeySet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oShortCutKeySet.Font = new System.Drawing.Font("", 9F);
            this.oShortCutKeySet.Location = new System.Drawing.Point(0, 0);
            this.oShortCutKeySet.Margin = new System.Windows.Forms.Padding(0);
            this.oShortCutKeySet.MenuPanelName = "";
            this.oShortCutKeySet.Name = "oShortCutKeySet";
            this.oShortCutKeySet.Size = new System.Drawing.Size(400, 438);
            this.oShortCutKeySet.TabIndex = 0;
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.FromArgb(15, 15, 15);
            this.tabPage4.Controls.Add(this.oPanel1);
            this.tabPage4.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabPage4.Location = new System.Drawing.Point(0, 27);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(400, 502);
            this.tabPage4.TabIndex = 0;
            this.tabPage4.Text = "";
            // 
            // oPanel1
            // 
            this.oPanel1.AutoScroll = true;
            this.oPanel1.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.TabPageBackColor;
            this.oPanel1.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.oPanel1.Controls.Add(this.oPanel3);
            this.oPanel1.Controls.Add(this.oPanel2);
            this.oPanel1.Controls.Add(this.oPanelMultiFilter);
            this.oPanel1.Controls.Add(this.oPanelFilter);
            this.oPanel1.Controls.Add(this.ckbShowDeal);
            this.oPanel1.Controls.Add(this.ckbShowEntrust);
            this.oPanel1.Controls.Add(this.ckbShowAdv);
            this.oPanel1.Controls.Add(this.ckbShowPending);
            this.oPanel1.Controls.Add(this.ckbShowAdvice);
            this.oPanel1.Controls.Add(this.oLabelSeparatorLine4);
            this.oPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oPanel1.Location = new System.Drawing.Point(0, 0);
            this.oPanel1.Name = "oPanel1";
            this.oPanel1.Padding = new System.Windows.Forms.Padding(35, 20, 35, 5);
            this.oPanel1.Size = new System.Drawing.Size(400, 502);
            this.oPanel1.TabIndex = 1;
            // 
            // oPanel3
            // 
            this.oPanel3.Controls.Add(this.ckbShowAlgorDeal);
            this.oPanel3.Controls.Add(this.ckbShowAlgorEntrust);
            this.oPanel3.Controls.Add(this.ckbShowPendAlgor);
            this.oPanel3.Controls.Add(this.oLabelSeparatorLine3);
            this.oPanel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.oPanel3.Location = new System.Drawing.Point(35, 463);
            this.oPanel3.Name = "oPanel3";
            this.oPanel3.Padding = new System.Windows.Forms.Padding(0, 15, 0, 5);
            this.oPanel3.Size = new System.Drawing.Size(313, 137);
            this.oPanel3.TabIndex = 18;
            // 
            // ckbShowAlgorDeal
            // 
            this.ckbShowAlgorDeal.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckbShowAlgorDeal.Location = new System.Drawing.Point(0, 96);
            this.ckbShowAlgorDeal.MinimumSize = new System.Drawing.Size(14, 11);
            this.ckbShowAlgorDeal.Name = "ckbShowAlgorDeal";
            this.ckbShowAlgorDeal.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.ckbShowAlgorDeal.Size = new System.Drawing.Size(49, 29);
            this.ckbShowAlgorDeal.TabIndex = 18;
            this.ckbShowAlgorDeal.Text = "";
            this.ckbShowAlgorDeal.UseVisualStyleBackColor = true;
            // 
            // ckbShowAlgorEntrust
            // 
            this.ckbShowAlgorEntrust.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckbShowAlgorEntrust.Location = new System.Drawing.Point(0, 67);
            this.ckbShowAlgorEntrust.MinimumSize = new System.Drawing.Size(14, 11);
            this.ckbShowAlgorEntrust.Name = "ckbShowAlgorEntrust";
            this.ckbShowAlgorEntrust.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.ckbShowAlgorEntrust.Size = new System.Drawing.Size(49, 29);
            this.ckbShowAlgorEntrust.TabIndex = 17;
            this.ckbShowAlgorEntrust.Text = "";
            this.ckbShowAlgorEntrust.UseVisualStyleBackColor = true;
            // 
            // ckbShowPendAlgor
            // 
            this.ckbShowPendAlgor.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckbShowPendAlgor.Location = new System.Drawing.Point(0, 38);
            this.ckbShowPendAlgor.MinimumSize = new System.Drawing.Size(14, 11);
            this.ckbShowPendAlgor.Name = "ckbShowPendAlgor";
            this.ckbShowPendAlgor.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.ckbShowPendAlgor.Size = new System.Drawing.Size(49, 29);
            this.ckbShowPendAlgor.TabIndex = 16;
            this.ckbShowPendAlgor.Text = "";
            this.ckbShowPendAlgor.UseVisualStyleBackColor = true;
            // 
            // oLabelSeparatorLine3
            // 
            this.oLabelSeparatorLine3.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.ParentBackColor;
            this.oLabelSeparatorLine3.Dock = System.Windows.Forms.DockStyle.Top;
            this.oLabelSeparatorLine3.Font = new System.Drawing.Font("", 9F);
            this.oLabelSeparatorLine3.IsLineVisible = true;
            this.oLabelSeparatorLine3.LabelInterval = 0;
            this.oLabelSeparatorLine3.LabelText = "";
            this.oLabelSeparatorLine3.LineInterval = 0;
            this.oLabelSeparatorLine3.LineLabelInterval = 0;
            this.oLabelSeparatorLine3.LineSize = new System.Drawing.Size(1, 5);
            this.oLabelSeparatorLine3.LineStyle = BRITEREX.BaseControlWF.LineType.Dash;
            this.oLabelSeparatorLine3.Location = new System.Drawing.Point(0, 15);
            this.oLabelSeparatorLine3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.oLabelSeparatorLine3.MaximumSize = new System.Drawing.Size(1300, 23);
            this.oLabelSeparatorLine3.MinimumSize = new System.Drawing.Size(100, 23);
            this.oLabelSeparatorLine3.Name = "oLabelSeparatorLine3";
            this.oLabelSeparatorLine3.Size = new System.Drawing.Size(313, 23);
            this.oLabelSeparatorLine3.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.oLabelSeparatorLine3.TabIndex = 15;
            this.oLabelSeparatorLine3.TabStop = false;
            // 
            // oPanel2
            // 
            this.oPanel2.Controls.Add(this.ckbShowSelfStock);
            this.oPanel2.Controls.Add(this.oLabelSeparatorLine1);
            this.oPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.oPanel2.Location = new System.Drawing.Point(35, 388);
            this.oPanel2.Name = "oPanel2";
            this.oPanel2.Padding = new System.Windows.Forms.Padding(0, 15, 0, 5);
            this.oPanel2.Size = new System.Drawing.Size(313, 75);
            this.oPanel2.TabIndex = 16;
            // 
            // ckbShowSelfStock
            // 
            this.ckbShowSelfStock.Checked = true;
            this.ckbShowSelfStock.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbShowSelfStock.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckbShowSelfStock.Location = new System.Drawing.Point(0, 38);
            this.ckbShowSelfStock.MinimumSize = new System.Drawing.Size(14, 11);
            this.ckbShowSelfStock.Name = "ckbShowSelfStock";
            this.ckbShowSelfStock.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.ckbShowSelfStock.Size = new System.Drawing.Size(117, 29);
            this.ckbShowSelfStock.TabIndex = 15;
            this.ckbShowSelfStock.Text = "";
            this.ckbShowSelfStock.UseVisualStyleBackColor = true;
            // 
            // oLabelSeparatorLine1
            // 
            this.oLabelSeparatorLine1.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.ParentBackColor;
            this.oLabelSeparatorLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.oLabelSeparatorLine1.Font = new System.Drawing.Font("", 9F);
            this.oLabelSeparatorLine1.IsLineVisible = true;
            this.oLabelSeparatorLine1.LabelInterval = 0;
            this.oLabelSeparatorLine1.LabelText = "";
            this.oLabelSeparatorLine1.LineInterval = 0;
            this.oLabelSeparatorLine1.LineLabelInterval = 0;
            this.oLabelSeparatorLine1.LineSize = new System.Drawing.Size(1, 5);
            this.oLabelSeparatorLine1.LineStyle = BRITEREX.BaseControlWF.LineType.Dash;
            this.oLabelSeparatorLine1.Location = new System.Drawing.Point(0, 15);
            this.oLabelSeparatorLine1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.oLabelSeparatorLine1.MaximumSize = new System.Drawing.Size(1300, 23);
            this.oLabelSeparatorLine1.MinimumSize = new System.Drawing.Size(100, 23);
            this.oLabelSeparatorLine1.Name = "oLabelSeparatorLine1";
            this.oLabelSeparatorLine1.Size = new System.Drawing.Size(313, 23);
            this.oLabelSeparatorLine1.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.oLabelSeparatorLine1.TabIndex = 15;
            this.oLabelSeparatorLine1.TabStop = false;
            // 
            // oPanelMultiFilter
            // 
            this.oPanelMultiFilter.Controls.Add(this.ckbPostionFilterEnableMulti);
            this.oPanelMultiFilter.Controls.Add(this.ckbFilterEnableMulti);
            this.oPanelMultiFilter.Controls.Add(this.oLspFilterMulti);
            this.oPanelMultiFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.oPanelMultiFilter.Location = new System.Drawing.Point(35, 288);
            this.oPanelMultiFilter.Name = "oPanelMultiFilter";
            this.oPanelMultiFilter.Padding = new System.Windows.Forms.Padding(0, 15, 0, 5);
            this.oPanelMultiFilter.Size = new System.Drawing.Size(313, 100);
            this.oPanelMultiFilter.TabIndex = 17;
            // 
            // ckbPostionFilterEnableMulti
            // 
            this.ckbPostionFilterEnableMulti.Checked = true;
            this.ckbPostionFilterEnableMulti.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbPostionFilterEnableMulti.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckbPostionFilterEnableMulti.Location = new System.Drawing.Point(0, 67);
            this.ckbPostionFilterEnableMulti.MinimumSize = new System.Drawing.Size(14, 11);
            this.ckbPostionFilterEnableMulti.Name = "ckbPostionFilterEnableMulti";
            this.ckbPostionFilterEnableMulti.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.ckbPostionFilterEnableMulti.Size = new System.Drawing.Size(199, 29);
            this.ckbPostionFilterEnableMulti.TabIndex = 16;
            this.ckbPostionFilterEnableMulti.Text = "";
            this.ckbPostionFilterEnableMulti.UseVisualStyleBackColor = true;
            // 
            // ckbFilterEnableMulti
            // 
            this.ckbFilterEnableMulti.Checked = true;
            this.ckbFilterEnableMulti.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbFilterEnableMulti.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckbFilterEnableMulti.Location = new System.Drawing.Point(0, 38);
            this.ckbFilterEnableMulti.MinimumSize = new System.Drawing.Size(14, 11);
            this.ckbFilterEnableMulti.Name = "ckbFilterEnableMulti";
            this.ckbFilterEnableMulti.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.ckbFilterEnableMulti.Size = new System.Drawing.Size(260, 29);
            this.ckbFilterEnableMulti.TabIndex = 15;
            this.ckbFilterEnableMulti.Text = "";
            this.ckbFilterEnableMulti.UseVisualStyleBackColor = true;
            // 
            // oLspFilterMulti
            // 
            this.oLspFilterMulti.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.ParentBackColor;
            this.oLspFilterMulti.Dock = System.Windows.Forms.DockStyle.Top;
            this.oLspFilterMulti.Font = new System.Drawing.Font("", 9F);
            this.oLspFilterMulti.IsLineVisible = true;
            this.oLspFilterMulti.LabelInterval = 0;
            this.oLspFilterMulti.LabelText = "";
            this.oLspFilterMulti.LineInterval = 0;
            this.oLspFilterMulti.LineLabelInterval = 0;
            this.oLspFilterMulti.LineSize = new System.Drawing.Size(1, 5);
            this.oLspFilterMulti.LineStyle = BRITEREX.BaseControlWF.LineType.Dash;
            this.oLspFilterMulti.Location = new System.Drawing.Point(0, 15);
            this.oLspFilterMulti.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.oLspFilterMulti.MaximumSize = new System.Drawing.Size(1300, 23);
            this.oLspFilterMulti.MinimumSize = new System.Drawing.Size(100, 23);
            this.oLspFilterMulti.Name = "oLspFilterMulti";
            this.oLspFilterMulti.Size = new System.Drawing.Size(313, 23);
            this.oLspFilterMulti.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.oLspFilterMulti.TabIndex = 15;
            this.oLspFilterMulti.TabStop = false;
            // 
            // oPanelFilter
            // 
            this.oPanelFilter.Controls.Add(this.ckbPostionFilterEnable);
            this.oPanelFilter.Controls.Add(this.ckbFilterEnable);
            this.oPanelFilter.Controls.Add(this.oLspFilter);
            this.oPanelFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.oPanelFilter.Location = new System.Drawing.Point(35, 188);
            this.oPanelFilter.Name = "oPanelFilter";
            this.oPanelFilter.Padding = new System.Windows.Forms.Padding(0, 15, 0, 5);
            this.oPanelFilter.Size = new System.Drawing.Size(313, 100);
            this.oPanelFilter.TabIndex = 15;
            // 
            // ckbPostionFilterEnable
            // 
            this.ckbPostionFilterEnable.Checked = true;
            this.ckbPostionFilterEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbPostionFilterEnable.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckbPostionFilterEnable.Location = new System.Drawing.Point(0, 67);
            this.ckbPostionFilterEnable.MinimumSize = new System.Drawing.Size(14, 11);
            this.ckbPostionFilterEnable.Name = "ckbPostionFilterEnable";
            this.ckbPostionFilterEnable.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.ckbPostionFilterEnable.Size = new System.Drawing.Size(185, 29);
            this.ckbPostionFilterEnable.TabIndex = 16;
            this.ckbPostionFilterEnable.Text = "资产界面持仓/资金面板是否过滤显示";
            this.ckbPostionFilterEnable.UseVisualStyleBackColor = true;
            // 
            // ckbFilterEnable
            // 
            this.ckbFilterEnable.Checked = true;
            this.ckbFilterEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbFilterEnable.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckbFilterEnable.Location = new System.Drawing.Point(0, 38);
            this.ckbFilterEnable.MinimumSize = new System.Drawing.Size(14, 11);
            this.ckbFilterEnable.Name = "ckbFilterEnable";
            this.ckbFilterEnable.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.ckbFilterEnable.Size = new System.Drawing.Size(277, 29);
            this.ckbFilterEnable.TabIndex = 15;
            this.ckbFilterEnable.Text = "资产界面三框是否过滤显示";
            this.ckbFilterEnable.UseVisualStyleBackColor = true;
            // 
            // oLspFilter
            // 
            this.oLspFilter.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.ParentBackColor;
            this.oLspFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.oLspFilter.Font = new System.Drawing.Font("", 9F);
            this.oLspFilter.IsLineVisible = true;
            this.oLspFilter.LabelInterval = 0;
            this.oLspFilter.LabelText = "";
            this.oLspFilter.LineInterval = 0;
            this.oLspFilter.LineLabelInterval = 0;
            this.oLspFilter.LineSize = new System.Drawing.Size(1, 5);
            this.oLspFilter.LineStyle = BRITEREX.BaseControlWF.LineType.Dash;
            this.oLspFilter.Location = new System.Drawing.Point(0, 15);
            this.oLspFilter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.oLspFilter.MaximumSize = new System.Drawing.Size(1300, 23);
            this.oLspFilter.MinimumSize = new System.Drawing.Size(100, 23);
            this.oLspFilter.Name = "oLspFilter";
            this.oLspFilter.Size = new System.Drawing.Size(313, 23);
            this.oLspFilter.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.oLspFilter.TabIndex = 15;
            this.oLspFilter.TabStop = false;
            // 
            // ckbShowDeal
            // 
            this.ckbShowDeal.Checked = true;
            this.ckbShowDeal.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbShowDeal.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckbShowDeal.Location = new System.Drawing.Point(35, 159);
            this.ckbShowDeal.MinimumSize = new System.Drawing.Size(14, 11);
            this.ckbShowDeal.Name = "ckbShowDeal";
            this.ckbShowDeal.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.ckbShowDeal.Size = new System.Drawing.Size(76, 29);
            this.ckbShowDeal.TabIndex = 14;
            this.ckbShowDeal.Text = "";
            this.ckbShowDeal.UseVisualStyleBackColor = true;
            this.ckbShowDeal.CheckedChanged += new System.EventHandler(this.ckb_CheckedChanged);
            // 
            // ckbShowEntrust
            // 
            this.ckbShowEntrust.Checked = true;
            this.ckbShowEntrust.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbShowEntrust.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckbShowEntrust.Location = new System.Drawing.Point(35, 130);
            this.ckbShowEntrust.MinimumSize = new System.Drawing.Size(14, 11);
            this.ckbShowEntrust.Name = "ckbShowEntrust";
            this.ckbShowEntrust.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.ckbShowEntrust.Size = new System.Drawing.Size(76, 29);
            this.ckbShowEntrust.TabIndex = 4;
            this.ckbShowEntrust.Text = "";
            this.ckbShowEntrust.UseVisualStyleBackColor = true;
            this.ckbShowEntrust.CheckedChanged += new System.EventHandler(this.ckb_CheckedChanged);
            // 
            // ckbShowAdv
            // 
            this.ckbShowAdv.Checked = true;
            this.ckbShowAdv.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbShowAdv.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckbShowAdv.Location = new System.Drawing.Point(35, 101);
            this.ckbShowAdv.MinimumSize = new System.Drawing.Size(14, 11);
            this.ckbShowAdv.Name = "ckbShowAdv";
            this.ckbShowAdv.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.ckbShowAdv.Size = new System.Drawing.Size(76, 29);
            this.ckbShowAdv.TabIndex = 3;
            this.ckbShowAdv.Text = "";
            this.ckbShowAdv.UseVisualStyleBackColor = true;
            this.ckbShowAdv.CheckedChanged += new System.EventHandler(this.ckb_CheckedChanged);
            // 
            // ckbShowPending
            // 
            this.ckbShowPending.Checked = true;
            this.ckbShowPending.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbShowPending.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckbShowPending.Location = new System.Drawing.Point(35, 72);
            this.ckbShowPending.MinimumSize = new System.Drawing.Size(14, 11);
            this.ckbShowPending.Name = "ckbShowPending";
            this.ckbShowPending.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.ckbShowPending.Size = new System.Drawing.Size(76, 29);
            this.ckbShowPending.TabIndex = 2;
            this.ckbShowPending.Text = "";
            this.ckbShowPending.UseVisualStyleBackColor = true;
            this.ckbShowPending.CheckedChanged += new System.EventHandler(this.ckb_CheckedChanged);
            // 
            // ckbShowAdvice
            // 
            this.ckbShowAdvice.Checked = true;
            this.ckbShowAdvice.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckbShowAdvice.Dock = System.Windows.Forms.DockStyle.Top;
            this.ckbShowAdvice.Location = new System.Drawing.Point(35, 43);
            this.ckbShowAdvice.MinimumSize = new System.Drawing.Size(14, 11);
            this.ckbShowAdvice.Name = "ckbShowAdvice";
            this.ckbShowAdvice.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.ckbShowAdvice.Size = new System.Drawing.Size(104, 29);
            this.ckbShowAdvice.TabIndex = 1;
            this.ckbShowAdvice.Text = "";
            this.ckbShowAdvice.UseVisualStyleBackColor = true;
            this.ckbShowAdvice.CheckedChanged += new System.EventHandler(this.ckb_CheckedChanged);
            // 
            // oLabelSeparatorLine4
            // 
            this.oLabelSeparatorLine4.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.ParentBackColor;
            this.oLabelSeparatorLine4.Dock = System.Windows.Forms.DockStyle.Top;
            this.oLabelSeparatorLine4.Font = new System.Drawing.Font("", 9F);
            this.oLabelSeparatorLine4.IsLineVisible = true;
            this.oLabelSeparatorLine4.LabelInterval = 0;
            this.oLabelSeparatorLine4.LabelText = "";
            this.oLabelSeparatorLine4.LineInterval = 0;
            this.oLabelSeparatorLine4.LineLabelInterval = 0;
            this.oLabelSeparatorLine4.LineSize = new System.Drawing.Size(1, 5);
            this.oLabelSeparatorLine4.LineStyle = BRITEREX.BaseControlWF.LineType.Dash;
            this.oLabelSeparatorLine4.Location = new System.Drawing.Point(35, 20);
            this.oLabelSeparatorLine4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.oLabelSeparatorLine4.MaximumSize = new System.Drawing.Size(1300, 23);
            this.oLabelSeparatorLine4.MinimumSize = new System.Drawing.Size(100, 23);
            this.oLabelSeparatorLine4.Name = "oLabelSeparatorLine4";
            this.oLabelSeparatorLine4.Size = new System.Drawing.Size(313, 23);
            this.oLabelSeparatorLine4.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.oLabelSeparatorLine4.TabIndex = 13;
            this.oLabelSeparatorLine4.TabStop = false;
            // 
            // oPanelBtn
            // 
            this.oPanelBtn.Controls.Add(this.btnOk);
            this.oPanelBtn.Controls.Add(this.btnCancel);
            this.oPanelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.oPanelBtn.Location = new System.Drawing.Point(0, 498);
            this.oPanelBtn.Name = "oPanelBtn";
            this.oPanelBtn.Size = new System.Drawing.Size(400, 42);
            this.oPanelBtn.TabIndex = 15;
            // 
            // btnOk
            // 
            this.btnOk.DialogName = null;
            this.btnOk.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.Confirm;
            this.btnOk.Font = new System.Drawing.Font("", 10F);
            this.btnOk.Location = new System.Drawing.Point(205, 7);
            this.btnOk.MenuName2 = null;
            this.btnOk.MenuName3 = null;
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(76, 30);
            this.btnOk.TabIndex = 12;
            this.btnOk.Text = "";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogName = null;
            this.btnCancel.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("", 10F);
            this.btnCancel.Location = new System.Drawing.Point(296, 7);
            this.btnCancel.MenuName2 = null;
            this.btnCancel.MenuName3 = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 30);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // oSeparateLabel2
            // 
            this.oSeparateLabel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.oSeparateLabel2.Location = new System.Drawing.Point(0, 497);
            this.oSeparateLabel2.Name = "oSeparateLabel2";
            this.oSeparateLabel2.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.SeparateLine;
            this.oSeparateLabel2.Size = new System.Drawing.Size(400, 1);
            this.oSeparateLabel2.TabIndex = 14;
            this.oSeparateLabel2.UseBorderColorStyle = true;
            // 
            // OrderTradeParamSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 540);
            this.Controls.Add(this.oSeparateLabel2);
            this.Controls.Add(this.hsTabControlEx1);
            this.Controls.Add(this.oPanelBtn);
            this.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "OrderTradeParamSet";
            this.Text = "";
            ((System.ComponentModel.ISupportInitialize)(this.hsTabControlEx1)).EndInit();
            this.hsTabControlEx1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.pnlFill1.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.pnlFill2.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.oPanel1.ResumeLayout(false);
            this.oPanel1.PerformLayout();
            this.oPanel3.ResumeLayout(false);
            this.oPanel3.PerformLayout();
            this.oPanel2.ResumeLayout(false);
            this.oPanel2.PerformLayout();
            this.oPanelMultiFilter.ResumeLayout(false);
            this.oPanelMultiFilter.PerformLayout();
            this.oPanelFilter.ResumeLayout(false);
            this.oPanelFilter.PerformLayout();
            this.oPanelBtn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private BRITEREX.BaseControlWF.OTabControl hsTabControlEx1;
        /// <summary>
        /// SetData removes and re-adds this tab according to the mode, so its position among the
        /// tabs is not fixed after the first call.
        /// </summary>
        private System.Windows.Forms.TabPage tabPage3;
        private BRITEREX.BaseControlWF.ORadioButtonList rbtClearEntrust;
        private System.Windows.Forms.TabPage tabPage1;
        private BRITEREX.BaseControlWF.OLabelSeparatorLine slblDefaultPos;
        private BRITEREX.BaseControlWF.OLabelSeparatorLine slblDealPro;
        private BRITEREX.BaseControlWF.OLabelSeparatorLine slblSellPrice;
        private BRITEREX.BaseControlWF.OLabelSeparatorLine slblBuyPrice;
        private BRITEREX.BaseControlWF.ORadioButtonList rbtLinGu;
        private BRITEREX.BaseControlWF.ORadioButtonList rbtRiskPostion;
        private BRITEREX.BaseControlWF.ORadioButtonList rbtEntrustSell;
        /// <summary>
        /// Items 0 to 2 map to BuyPrice1, SellPrice1 and NewPrice in both directions.
        /// rbtEntrustSell uses the same order.
        /// </summary>
        private BRITEREX.BaseControlWF.ORadioButtonList rbtEntrustBuy;
        private BRITEREX.BaseControlWF.OCheckBox ckbDouble;
        private BRITEREX.BaseControlWF.OCheckBox ckbEntrust;
        private BRITEREX.BaseControlWF.OLabelSeparatorLine lblsCleanPnl;
        private BRITEREX.BaseControlWF.OFlatButtonH30 btnCancel;
        private BRITEREX.BaseControlWF.OFlatButtonH30 btnOk;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabel2;
        private BRITEREX.BaseControlWF.OPanel pnlFill1;
        private BRITEREX.BaseControlWF.OPanel pnlFill2;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// Receives the menu name in SetData and commits its keys in btnOk_Click.
        /// </summary>
        private BRITEREX.BizControlWF.OShortCutKeySet oShortCutKeySet;
        private BRITEREX.BaseControlWF.OCheckBox cbEntrustNeedTips;
        private BRITEREX.BaseControlWF.OCheckBox cbBeforeCancelEntrust;
        private BRITEREX.BaseControlWF.OCheckBox cbCancelEntrustNeedTips;
        private BRITEREX.BaseControlWF.OLabelSeparatorLine lbsConfirmAgain;
        private BRITEREX.BaseControlWF.OPanel oPanelBtn;
        private System.Windows.Forms.TabPage tabPage4;
        private BRITEREX.BaseControlWF.OPanel oPanel1;
        /// <summary>
        /// One of the five display boxes wired to ckb_CheckedChanged, with index 0 in showcheckbox
        /// and in the CheckBoxChecked arrays.
        /// </summary>
        private BRITEREX.BaseControlWF.OCheckBox ckbShowAdvice;
        private BRITEREX.BaseControlWF.OLabelSeparatorLine oLabelSeparatorLine4;
        private BRITEREX.BaseControlWF.OCheckBox ckbShowEntrust;
        private BRITEREX.BaseControlWF.OCheckBox ckbShowAdv;
        private BRITEREX.BaseControlWF.OCheckBox ckbShowDeal;
        private BRITEREX.BaseControlWF.OCheckBox ckbShowPending;
        /// <summary>
        /// The captions of this group are switched by IsFilterByCombi. oPanelMultiFilter has no
        /// such switch.
        /// </summary>
        private BRITEREX.BaseControlWF.OPanel oPanelFilter;
        private BRITEREX.BaseControlWF.OCheckBox ckbFilterEnable;
        private BRITEREX.BaseControlWF.OLabelSeparatorLine oLspFilter;
        /// <summary>
        /// Holds only the self-stock checkbox and is hidden by SetData for the cash, amount,
        /// quantity, confirmed-price and one-key modes.
        /// </summary>
        private BRITEREX.BaseControlWF.OPanel oPanel2;
        private BRITEREX.BaseControlWF.OCheckBox ckbShowSelfStock;
        private BRITEREX.BaseControlWF.OLabelSeparatorLine oLabelSeparatorLine1;
        private BRITEREX.BaseControlWF.OCheckBox ckbPostionFilterEnable;
        private BRITEREX.BaseControlWF.OPanel oPanelMultiFilter;
        private BRITEREX.BaseControlWF.OCheckBox ckbPostionFilterEnableMulti;
        private BRITEREX.BaseControlWF.OCheckBox ckbFilterEnableMulti;
        private BRITEREX.BaseControlWF.OLabelSeparatorLine oLspFilterMulti;
        /// <summary>
        /// Shown only for the modes listed in SetData. Its three algorithm checkboxes are still
        /// loaded and saved when hidden.
        /// </summary>
        private BRITEREX.BaseControlWF.OPanel oPanel3;
        private BRITEREX.BaseControlWF.OLabelSeparatorLine oLabelSeparatorLine3;
        private BRITEREX.BaseControlWF.OCheckBox ckbShowAlgorDeal;
        private BRITEREX.BaseControlWF.OCheckBox ckbShowAlgorEntrust;
        private BRITEREX.BaseControlWF.OCheckBox ckbShowPendAlgor;
        /// <summary>
        /// Two items: index 0 saves "Number", and every other index saves "Cash".
        /// </summary>
        private BRITEREX.BaseControlWF.ORadioButtonList rblstQuanlityPostion;
        private BRITEREX.BaseControlWF.OLabelSeparatorLine slblDefault;

        #endregion
    }
}

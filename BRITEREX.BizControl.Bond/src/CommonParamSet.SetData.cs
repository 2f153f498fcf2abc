/*
 * SetData prepares the shared parameter dialog for one screen, identified by a menu name and a
 * configuration file name, and then shows the saved settings from a ComSpotParamConfig. It stores
 * both names, then runs a series of checks that show, hide and move panels and check boxes and set
 * the form size. Two local flags set in the menu checks feed the file-name switch, which calls
 * setOrderSet to place the order-set panels. After layout it assigns param to _param and copies
 * its values into the controls, turning enum values into radio-group indexes and stored numbers
 * into spinner values with fallbacks. btnOk_Click in the event-handler partial reads the same
 * controls back into _param and saves it under the stored file name, keyed on the stored menu
 * name, so SetData has to run before the dialog is confirmed. Layout is not reset at the start, so
 * any control that a later call's checks do not touch keeps the state left by an earlier call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.GlobalContext;
using HSUCF.Controls;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 参数设置控件.
    /// </summary>
    public partial class CommonParamSet : FlatForm
    {
        #region IComSetParam Members


        /// <summary>
        /// Builds the dialog for one screen: first layout (visibility, positions, size) keyed on
        /// menuName and fileName, then the saved values from param copied into the controls. Later
        /// blocks overwrite earlier ones, so the order of the checks decides the final layout.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetData(string fileName, ComSpotParamConfig param, string menuName = "")
        {

            // btnOk_Click later passes filename to _param.Save. From here on filename and fileName
            // hold the same value, so the checks below that use either spelling agree.
            filename = fileName;

            // btnOk_Click reads MenuName to choose which panel-visibility array and which radio
            // groups it writes back, so it must be set before the user can press OK.
            MenuName = menuName;
            // Both flags start false, so any menu the menu checks do not name gets the shorter
            // form height and the order where pnlTime sits above ratioPanel in setOrderSet.
            bool isShowAvai = false;
            bool isShowFilter = false;

            // The four cancel screens hide oPanel2; every other menu shows it again, so a reused
            // dialog does not keep a panel hidden by an earlier call.
            if (menuName == "PanelCenterFABatchCancel" || menuName == "PanelCenterFACancelWithKRT" || menuName == "PanelCenterFACancelWithK" || menuName == "PanelCenterFACancel")
            {
                oPanel2.Visible = false;
            }
            else
            {
                oPanel2.Visible = true;
            }

            //债券快速撤单
            if (menuName == "PanelCenterFACancelWithK")
            {
                // On the bond quick-cancel screen the prompt check boxes form two columns at x 28
                // and 237, on rows 268, 293 and 318, with the warning box below at 340. The
                // Checked value set here does not last, because it is replaced by
                // _param.EnabledRiskWarning when the saved values are loaded.
                chkRiskWarning.Visible = true;

                cbBeforeCancelEntrust.Location = new System.Drawing.Point(28, 293);
                cbEntrustNeedTips.Location = new System.Drawing.Point(237, 268);
                ckbEntrust.Location = new System.Drawing.Point(28, 268);
                cbCancelEntrustNeedTips.Location = new System.Drawing.Point(237, 293);
                cbStrageOperateNeedTips.Location = new System.Drawing.Point(28, 318);
                cbModifyEntrust.Location = new System.Drawing.Point(237, 318);
                chkRiskWarning.Location = new System.Drawing.Point(28, 340);
                chkRiskWarning.Checked = true;
            }

            //自营撤单（盘中）
            if (menuName == "PanelCenterFACancelWithKRT" && filename == "P_Zhiying_RealTimeCancel_Net_Con.xml")
            {
                // Same points as the quick-cancel block, but only for the real-time net-con file.
                // With any other file this menu keeps the earlier positions of these boxes.
                chkRiskWarning.Visible = true;

                cbBeforeCancelEntrust.Location = new System.Drawing.Point(28, 293);
                cbEntrustNeedTips.Location = new System.Drawing.Point(237, 268);
                ckbEntrust.Location = new System.Drawing.Point(28, 268);
                cbCancelEntrustNeedTips.Location = new System.Drawing.Point(237, 293);
                cbStrageOperateNeedTips.Location = new System.Drawing.Point(28, 318);
                cbModifyEntrust.Location = new System.Drawing.Point(237, 318);
                chkRiskWarning.Location = new System.Drawing.Point(28, 340);
                chkRiskWarning.Checked = true;
            }

            //债券当日委托
            if (menuName == "CxlRawFairContract")
            {
                // CxlRawFairContract is not in the cancel list above, so oPanel2 has to be hidden
                // here as well.
                oPanel2.Visible = false;
                chkRiskWarning.Visible = true;

                cbBeforeCancelEntrust.Location = new System.Drawing.Point(28, 293);
                cbEntrustNeedTips.Location = new System.Drawing.Point(237, 268);
                ckbEntrust.Location = new System.Drawing.Point(28, 268);
                cbCancelEntrustNeedTips.Location = new System.Drawing.Point(237, 293);
                cbStrageOperateNeedTips.Location = new System.Drawing.Point(28, 318);
                cbModifyEntrust.Location = new System.Drawing.Point(237, 318);
                chkRiskWarning.Location = new System.Drawing.Point(28, 340);
                chkRiskWarning.Checked = true;
            }
            //债券策略合约展示区域

            if (menuName == "TandemPartitionPrimary" || menuName == "TandemPartitionIntermediate" || menuName == "TandemCancelOrderIntermediateConSec"
                || menuName == "PublicPricingPrimary"
                || menuName == "PublicPricingIntermediate" || menuName == "SearchBondPublicPricingIntermediate")
            {
                // oPanel3 is shown for the six strategy screens and hidden for every other menu,
                // so this if/else sets it on each call. The warning point (237, 346) can still be
                // moved by the file-name switch further down.
                oPanel3.Visible = true;
                chkRiskWarning.Visible = true;
                chkRiskWarning.Location = new System.Drawing.Point(237, 346);
            }
            else
            {
                oPanel3.Visible = false;
            }

            //九转配置部分界面

            if (fileName == "1-7.随机前7报价期限配置.xml" || fileName == "2-6.随机前6报价期限配置.xml")
            {
                // This runs after the cancel-menu check, so for these two files oPanel2 is hidden
                // whatever the menu is.
                oPanel2.Visible = false;
            }

            // isShowAvai and isShowFilter are set only here. They later choose the dialog height
            // and the filter layout in setOrderSet, so any new menu must set both.
            if (menuName == "TandemPartitionPrimary" || menuName == "TandemPartitionIntermediate" || menuName == "TandemCancelOrderIntermediateConSec")
            {
                // The tandem screens show the available-ratio option and the single filter panel.
                // Because isShowAvai is true, the file-name switch gives them the taller 610 or
                // 684 form and leaves ckbDouble and ckbPirceEntrust where they are.
                ckbSurpassCanUse.Visible = true;
                isShowAvai = true;
                availableRatioOption1.Visible = true;
                strategyPanel.Visible = false;
                isShowFilter = true;
                oPanelFilter.Visible = true;
                oPanelMultiFilter.Visible = false;
                chkRiskWarning.Visible = true;
            }
            else if (menuName == "MarginTrading")
            {
                // MarginTrading reuses ckbSurpassCanUse under a different caption. Its Checked
                // state is still loaded from _param.SurpassCanUse further down.
                ckbSurpassCanUse.Text = "入库恒生流程";
                // isShowAvai is true here, so the taller form size is used, but the ratio option
                // itself stays hidden and the multi filter panel is shown in place of the single
                // one.
                ckbSurpassCanUse.Visible = true;
                chkRiskWarning.Visible = true;
                isShowAvai = true;
                availableRatioOption1.Visible = false;
                strategyPanel.Visible = false;
                isShowFilter = false;
                oPanelFilter.Visible = false;
                oPanelMultiFilter.Visible = true;
            }
            else if (menuName == "PublicPricingPrimary" || menuName == "PublicPricingIntermediate" || menuName == "SearchBondPublicPricingIntermediate")
            {
                // Only the strategy panel and the multi filter panel are shown. With isShowAvai
                // false, the 1-x and 2-6 files move ckbDouble and ckbPirceEntrust up and use the
                // shorter form size.
                ckbSurpassCanUse.Visible = false;
                isShowAvai = false;
                availableRatioOption1.Visible = false;
                strategyPanel.Visible = true;
                isShowFilter = false;
                oPanelFilter.Visible = false;
                oPanelMultiFilter.Visible = true;
            }
            else
            {
                // Every other menu hides all of these controls, so a dialog reused for another
                // menu does not keep them visible.
                ckbSurpassCanUse.Visible = false;
                isShowAvai = false;
                availableRatioOption1.Visible = false;
                strategyPanel.Visible = false;
                isShowFilter = false;
                oPanelFilter.Visible = false;
                oPanelMultiFilter.Visible = false;
            }

            // The combination-mode option appears only when the operator has CombiEnable and the
            // menu is one of the public pricing screens; in every other case it is hidden.
            if (GContext.Get<IAppSession>().OperatorInfo.CombiEnable)
            {
                if (menuName == "PublicPricingPrimary" || menuName == "PublicPricingIntermediate"
                         || menuName == "SearchBondPublicPricingIntermediate")
                {
                    chkCombiModeAllow.Visible = true;
                }
                else
                {
                    chkCombiModeAllow.Visible = false;
                }
            }
            else
            {
                chkCombiModeAllow.Visible = false;
            }

            // Only the captions change here. Which saved array fills these boxes is chosen later,
            // in the block that loads the check states.
            if (menuName == "PanelCenterFACancelWithK" || menuName == "PanelCenterFACancel")
            {
                // No branch sets the default captions back, so these texts stay for any later
                // SetData call on the same instance.
                ckbShowPending.Text = "显示意向中委托";
                ckbShowEntrust.Text = "显示已收盘委托";
                ckbShowDeal.Text = "显示已成交委托";
            }
            else if (menuName == "CxlRawFairContract" && filename == "P_Zhiying_RealTimeCancel_Net_Simple.xml")
            {
                // This branch needs both the menu and the simple file. CxlRawFairContract with any
                // other file keeps the default captions and the warning point (28, 340) from its
                // earlier block.
                ckbShowPending.Text = "显示意向中委托";
                ckbShowEntrust.Text = "显示已收盘委托";
                ckbShowDeal.Text = "显示已成交委托";
                chkRiskWarning.Visible = true;
                chkRiskWarning.Location = new System.Drawing.Point(237, 321);
            }
            else if (menuName == "PanelCenterFACancelWithKRT" && fileName == "1-7.随机前7报价期限配置.xml")
            {
                // The real-time cancel menu with the 1-7 file gets the warning box at (237, 321).
                // With the net-con file it stays at (28, 340) from the earlier block.
                chkRiskWarning.Visible = true;
                chkRiskWarning.Location = new System.Drawing.Point(237, 321);
            }


            // The default quantity-position options are kept only for the 2-6 layout file. Their
            // value is loaded below only for MarginTrading.
            if (fileName != "2-6.随机前6报价期限配置.xml")
            {
                // These two controls are only hidden, never shown, in this method, so for the 2-6
                // file their visibility is whatever it was before the call.
                slblDefault.Visible = false;
                rblstQuanlityPostion.Visible = false;
            }


            // The fixed sizes and points below depend on which rows were hidden above. The
            // order-set tab page (TabPages[1]) is given back to hsTabControlEx1 in every
            // non-default case.
            switch (fileName)
            {
                case "1-1.技术性回购率配置.xml":
                case "1-2.结算天数配置.xml":
                case "1-3.快速回购委托界面配置.xml":
                    // ckbDouble is shown for the 1-x and 2-6 files and hidden for the cancel
                    // files; in the default case it is left as it was.
                    ckbDouble.Visible = true;

                    // When the available-ratio row is hidden, ckbDouble and ckbPirceEntrust move
                    // up and the form is 20 pixels shorter (590 instead of 610).
                    if (!isShowAvai)
                    {
                        ckbDouble.Location = new System.Drawing.Point(28, 367);
                        this.ckbPirceEntrust.Location = new System.Drawing.Point(28, 392);
                        this.Size = new System.Drawing.Size(416, 590);
                    }
                    else
                    {
                        this.Size = new System.Drawing.Size(416, 610);
                    }
                    // This runs after the general placement, so it overrides the (237, 346) point
                    // set for PublicPricingPrimary.
                    if (menuName == "PublicPricingPrimary")
                    {
                        this.chkRiskWarning.Location = new System.Drawing.Point(237, 367);
                    }
                    // The order-control radio group is hidden for every named file, so it can only
                    // show in the default case. Its saved value is still loaded below in every
                    // case.
                    lblsOrderControl.Visible = false;
                    rbtRiskControl.Visible = false;
                    if (menuName == "MarginTrading")
                    {
                        // On MarginTrading the time and risk panels are replaced by the stock
                        // panel.
                        pnlTime.Visible = false;
                        pnlRisk.Visible = false;
                        pnlStock.Visible = true;
                    }
                    else
                    {
                        pnlTime.Visible = true;
                        if (menuName == "TandemPartitionPrimary" || menuName == "TandemPartitionIntermediate"
                            || menuName == "TandemCancelOrderIntermediateConSec" || menuName == "PanelCenterFABatchCancel")
                        {
                            // The risk panel appears only for the three tandem menus and the
                            // batch-cancel menu; every other menu that is not MarginTrading hides
                            // it here.
                            pnlRisk.Visible = true;
                        }
                        else
                        {
                            pnlRisk.Visible = false;
                        }
                    }
                    pnlEntrust.Visible = false;

                    // This call depends on the panel visibility set just above and on isShowFilter
                    // from the menu block.
                    setOrderSet(menuName, isShowFilter);
                    pnlFairEntrust.Visible = false;
                    // TabPages[1] is read before the page is re-attached, so the tab control must
                    // already hold at least two pages at this point.
                    this.hsTabControlEx1.TabPages[1].Parent = this.hsTabControlEx1;


                    break;
                // Apart from the form heights and the missing move of the warning box for
                // PublicPricingPrimary, this case runs the same steps as the 1-x case.
                case "2-6.随机前6报价期限配置.xml":
                    ckbDouble.Visible = true;

                    if (!isShowAvai)
                    {
                        ckbDouble.Location = new System.Drawing.Point(28, 367);
                        this.ckbPirceEntrust.Location = new System.Drawing.Point(28, 392);
                        // Same layout as the 1-x files, but 74 pixels taller (664/684 against
                        // 590/610).
                        this.Size = new System.Drawing.Size(416, 664);
                    }
                    else
                    {
                        this.Size = new System.Drawing.Size(416, 684);
                    }
                    lblsOrderControl.Visible = false;
                    rbtRiskControl.Visible = false;
                    if (menuName == "MarginTrading")
                    {
                        pnlTime.Visible = false;
                        pnlRisk.Visible = false;
                        pnlStock.Visible = true;
                    }
                    else
                    {
                        pnlTime.Visible = true;
                        if (menuName == "TandemPartitionPrimary" || menuName == "TandemPartitionIntermediate"
                            || menuName == "TandemCancelOrderIntermediateConSec" || menuName == "PanelCenterFABatchCancel")
                        {
                            pnlRisk.Visible = true;
                        }
                        else
                        {
                            pnlRisk.Visible = false;
                        }
                    }
                    pnlEntrust.Visible = false;
                    // Unless menuName is the bond order pad, the tandem menus pass true and get
                    // ratioPanel at y 109 above pnlTime at 185; every other menu passes false and
                    // gets the reverse order.
                    setOrderSet(menuName, isShowFilter);
                    pnlFairEntrust.Visible = false;
                    this.hsTabControlEx1.TabPages[1].Parent = this.hsTabControlEx1;
                    break;
                case "P_Zhiying_RealTimeCancel_Net_Con.xml":
                case "P_Cancel_Net_Con_NL.xml":
                case "P_Zhiying_RealTimeCancel_Net_Simple.xml":
                case "1-7.随机前7报价期限配置.xml":
                    // The cancel layouts drop the price, double-cancel, clear, order-control, time
                    // and risk rows and use a fixed height of 480 whatever isShowAvai is.
                    ckbPirceEntrust.Visible = false;
                    ckbDouble.Visible = false;
                    this.lblsCleanPnl.Visible = false;
                    this.rbtClearEntrust.Visible = false;
                    lblsOrderControl.Visible = false;
                    rbtRiskControl.Visible = false;
                    this.pnlTime.Visible = false;
                    // With the time and clean panels hidden, pnlEntrust moves to the top (y = 22).
                    pnlEntrust.Location = new System.Drawing.Point(0, 22);
                    this.pnlFairEntrust.Visible = false;
                    // Only CxlRawFairContract shows the fair-entrust panel, placed at y 135 below
                    // the moved entrust panel.
                    if (menuName == "CxlRawFairContract")
                    {
                        this.pnlFairEntrust.Visible = true;
                        this.pnlFairEntrust.Location = new System.Drawing.Point(0, 135);
                    }
                    this.hsTabControlEx1.TabPages[1].Parent = this.hsTabControlEx1;
                    
                    this.pnlRisk.Visible = false;
                    this.Size = new System.Drawing.Size(416, 480);
                    break;
                default:
                    break;
            }


            // The strategy tip box is hidden for these two files, and cbModifyEntrust takes its
            // place at y = 321.
            if (fileName == "P_Zhiying_RealTimeCancel_Net_Simple.xml" || fileName == "1-7.随机前7报价期限配置.xml")
            {
                this.cbStrageOperateNeedTips.Visible = false;
                this.cbModifyEntrust.Location = new System.Drawing.Point(28, 321);
            }
            // The shortcut-key control is told which screen it serves; btnOk_Click later asks it
            // to update the keys.
            oShortCutKeySet.MenuPanelName = menuName;

            // From here on the controls are filled from _param; btnOk_Click reads them back into
            // _param and saves it under filename.
            _param = param;
            // This box is loaded even when it is hidden, so its saved value is written back
            // unchanged when a screen that hides it is saved.
            ckbSurpassCanUse.Checked = _param.SurpassCanUse;
            chkRiskWarning.Checked = _param.EnabledRiskWarning;
            ckbEntrust.Checked = _param.BeforeEntrustOrder;
            cbEntrustNeedTips.Checked = _param.EntrustNeedTps;
            cbBeforeCancelEntrust.Checked = _param.BeforeCancelOrder;
            cbCancelEntrustNeedTips.Checked = _param.CancelEntrustNeedTps;
            cbStrageOperateNeedTips.Checked = _param.StrategyOperateNeedTps;
            cbModifyEntrust.Checked = _param.ChangeOrderNeedTips;
            ckbFilterEnable.Checked = _param.IsFilterByAssetCombiSelect;
            ckbPostionFilterEnable.Checked = _param.IsFilterByAssetCombiPostion;
            ckbFilterEnableMulti.Checked = _param.IsFilterByAssetCombiSelectMulti;
            ckbPostionFilterEnableMulti.Checked = _param.IsFilterByAssetCombiPostionMulti;
            this.ckbShowSelfStock.Checked = _param.ShowSelfStockPanel;
            ckbShowPendAlgor.Checked = _param.IsShowPendingAlgo;
            ckbShowAlgorEntrust.Checked = _param.IsShowEntrustAlgo;
            ckbShowAlgorDeal.Checked = _param.IsShowDealAlgo;
            this.chkCombiModeAllow.Checked = _param.CombiModeAllow;

            // Each screen family keeps its own five show-flags: CheckBoxChecked2, 3 or 1. Each
            // array needs at least five items, or the lookup throws.
            if (menuName == "CxlRawFairContract")
            {
                ckbShowAdvice.Checked = _param.CheckBoxChecked2[0];
                ckbShowPending.Checked = _param.CheckBoxChecked2[1];
                ckbShowAdv.Checked = _param.CheckBoxChecked2[2];
                ckbShowEntrust.Checked = _param.CheckBoxChecked2[3];
                ckbShowDeal.Checked = _param.CheckBoxChecked2[4];
            }
            else if (menuName == "PanelCenterFACancelWithKRT" || menuName == "PublicPricingPrimary"
                || menuName == "PublicPricingIntermediate" || menuName == "SearchBondPublicPricingIntermediate" || MenuName == "MarginTrading")
            {
                // This branch also loads ShowStock; the other branches leave ckbShowStock as it
                // was. MenuName was set from menuName above, so the mixed spelling in the
                // condition compares the same value.
                ckbShowAdvice.Checked = _param.CheckBoxChecked3[0];
                ckbShowPending.Checked = _param.CheckBoxChecked3[1];
                ckbShowAdv.Checked = _param.CheckBoxChecked3[2];
                ckbShowEntrust.Checked = _param.CheckBoxChecked3[3];
                ckbShowDeal.Checked = _param.CheckBoxChecked3[4];
                this.ckbShowStock.Checked = _param.ShowStock;
            }
            else
            {
                ckbShowAdvice.Checked = _param.CheckBoxChecked1[0];
                ckbShowPending.Checked = _param.CheckBoxChecked1[1];
                ckbShowAdv.Checked = _param.CheckBoxChecked1[2];
                ckbShowEntrust.Checked = _param.CheckBoxChecked1[3];
                ckbShowDeal.Checked = _param.CheckBoxChecked1[4];
            }

            ckbDouble.Checked = _param.DoubleCancelOrder;
            ckbPirceEntrust.Checked = _param.AdjustmentEntrust;
            if (_param.PriceAdvOrder)
            {
                // Checked is set before the interval, so the spinner ends on the stored time, or
                // on 30, even if a checked-changed handler resets it when the box changes.
                ckbAdvTime.Checked = true;
                // A stored time of 0 or less falls back to 30.
                pricePreOrderInterval.Value = _param.PricePreOrderTime > 0 ? _param.PricePreOrderTime : 30;
            }
            else
            {
                ckbAdvTime.Checked = false;
                // When the option is off, the interval shows 0 and is disabled. The saved time is
                // not shown.
                pricePreOrderInterval.Value = 0;
                pricePreOrderInterval.Enabled = false;
            }

            if (_param.ProfitsOrder)
            {
                this.ckbProfitsPreOrder.Checked = true;
                // Same order as for the price interval: the box is checked first, then the stored
                // time, or 30 when it is 0 or less, is written to the spinner.
                this.profitsPreOrderInterval.Value = _param.ProfitsOrderTime > 0 ? _param.ProfitsOrderTime : 30;
            }
            else
            {
                this.ckbProfitsPreOrder.Checked = false;
                this.profitsPreOrderInterval.Value = 0;
                this.profitsPreOrderInterval.Enabled = false;
            }

            if (_param.EntrustAmountControl)
            {
                this.ckbEntrustAmount.Checked = true;
                // The limit falls back to 50000 when the stored amount is 0 or less. The fallback
                // applies whether the control is on or off, so the box always shows a usable
                // amount.
                this.oLabelNumericUpDown.Value = _param.EntrustAmount > 0 ? _param.EntrustAmount : 50000;
            }
            else
            {
                this.ckbEntrustAmount.Checked = false;
                this.oLabelNumericUpDown.Value = _param.EntrustAmount > 0 ? _param.EntrustAmount : 50000;
                // Enabled is set directly here, with the same result as
                // ckbEntrustAmount_CheckedChanged gives for an unchecked box.
                this.oLabelNumericUpDown.Enabled = false;
            }

            if (_param.RemainBalanceControl)
            {
                // The balance controls are enabled or disabled directly, matching what
                // ckbRemainBalance_CheckedChanged does for the same check state. The balance value
                // is loaded in both branches.
                this.ckbRemainBalance.Checked = true;
                this.nudRemainBalance.Enabled = true;
                this.cmbRemainBalanceSelect.Enabled = true;
                this.nudRemainBalance.Value = _param.RemainBalance;
            }
            else
            {
                this.ckbRemainBalance.Checked = false;
                this.nudRemainBalance.Enabled = false;
                this.cmbRemainBalanceSelect.Enabled = false;
                this.nudRemainBalance.Value = _param.RemainBalance;
            }
            // The caption is built from nudRemainBalance.Value, so that value must be loaded
            // first. For example, 5 gives "剩余部分转结5分钟".
            string str = string.Format("剩余部分转结{0}分钟", nudRemainBalance.Value);
            // The items are replaced after the balance is loaded, so if
            // nudRemainBalance_ValueChanged ran during that load, its list is overwritten by these
            // two entries.
            this.cmbRemainBalanceSelect.Items = new string[] { "立即转结", str };
            // RemainBalanceSelect 0 picks immediate transfer; any other value picks the timed
            // entry.
            this.cmbRemainBalanceSelect.Value = _param.RemainBalanceSelect == 0 ? "立即转结" : str;

            // The direction list is rebuilt on every call, before the option is checked, so the
            // combo holds both entries even when the option is off. Index 0 is "大于", which fits
            // btnOk_Click storing index 0 as 1.
            this.cboFairEntrustSelect.Items = new string[] { "大于", "小于" };
            if (_param.FairEntrustControl)
            {
                // The enabled states are set directly, matching chkFairEntrust_CheckedChanged for
                // a checked box.
                this.chkFairEntrust.Checked = true;
                this.txtFairEntrustRatio.Enabled = true;
                this.cboFairEntrustSelect.Enabled = true;
                // The ratio and direction are loaded only when the option is on; otherwise the
                // controls keep whatever they showed before. FairEntrustSelect 1 means "大于", and
                // every other value means "小于".
                this.txtFairEntrustRatio.Value = Convert.ToDecimal(_param.FairEntrustRatio);
                this.cboFairEntrustSelect.Value = _param.FairEntrustSelect == 1 ? "大于" : "小于";
            }
            else
            {
                this.chkFairEntrust.Checked = false;
                this.txtFairEntrustRatio.Enabled = false;
                this.cboFairEntrustSelect.Enabled = false;
            }
            // For this switch and the next four, a value not listed leaves the radio group's
            // current selection unchanged.
            switch (_param.EntrustSellDefaultPrice)
            {
                case ComPriceTypeParam.BuyPrice1:
                    rbtEntrustSell.SelectedIndex = 0;
                    break;
                case ComPriceTypeParam.SellPrice1:
                    rbtEntrustSell.SelectedIndex = 1;
                    break;
                case ComPriceTypeParam.NewPrice:
                    rbtEntrustSell.SelectedIndex = 2;
                    break;
                default:
                    break;
            }
            switch (_param.EntrustBuyDefaultPrice)
            {
                case ComPriceTypeParam.BuyPrice1:
                    rbtEntrustBuy.SelectedIndex = 0;
                    break;
                case ComPriceTypeParam.SellPrice1:
                    rbtEntrustBuy.SelectedIndex = 1;
                    break;
                case ComPriceTypeParam.NewPrice:
                    rbtEntrustBuy.SelectedIndex = 2;
                    break;
                default:
                    break;
            }
            switch (_param.OddDefaultCal)
            {
                case BRITEREX.Common.StockNumberMode.Actually:
                    rbtLinGu.SelectedIndex = 0;//实际
                    break;
                case BRITEREX.Common.StockNumberMode.Lot:
                    rbtLinGu.SelectedIndex = 1;//手
                    break;
                case BRITEREX.Common.StockNumberMode.Billion:
                    rbtLinGu.SelectedIndex = 2;//亿
                    break;
                default:
                    break;
            }
            switch (_param.RiskDefaultPosition)
            {
                case RiskCursorParam.Continue:
                    rbtRiskPostion.SelectedIndex = 0;//继续下单
                    break;
                case RiskCursorParam.Cancel:
                    rbtRiskPostion.SelectedIndex = 1;//风险选项回到初始化
                    break;
                default:
                    break;
            }
            //风控单合格计算方式
            switch (_param.RiskControlDefaultCal)
            {
                case RiskControlOrderParam.AllFail://按风控单提交状态
                    rbtRiskControl.SelectedIndex = 0;
                    break;
                case RiskControlOrderParam.RiskControlFail://按风控终结状态
                    rbtRiskControl.SelectedIndex = 1;
                    break;
                default:
                    break;

            }

            switch (_param.ClearEntrustDefaultCal)
            {
                case ClearEntrustPanlParam.AllClear:
                    rbtClearEntrust.SelectedIndex = 0;
                    break;
                case ClearEntrustPanlParam.PriceNumClear:
                    rbtClearEntrust.SelectedIndex = 1;
                    break;
                case ClearEntrustPanlParam.NotClear:
                    rbtClearEntrust.SelectedIndex = 2;
                    break;
                default:
                    break;

            }
            // Focus and direction defaults are loaded only for TandemPartitionPrimary. An unknown
            // stored value falls back to index 0.
            if (menuName == "TandemPartitionPrimary")
            {
                switch (_param.FocuseLocationDefault)
                {
                    case FocuseLocation.Stock:
                        rbtFocused.SelectedIndex = 0;
                        break;
                    case FocuseLocation.Price:
                        rbtFocused.SelectedIndex = 1;
                        break;
                    case FocuseLocation.Fund:
                        rbtFocused.SelectedIndex = 2;
                        break;
                    default:
                        rbtFocused.SelectedIndex = 0;
                        break;
                }
                switch (_param.EntrustDirctionSelectDefault)
                {
                    case EntrustDirctionSelect.Buy:
                        rbtEntrustDirection.SelectedIndex = 0;
                        break;
                    case EntrustDirctionSelect.Sell:
                        rbtEntrustDirection.SelectedIndex = 1;
                        break;
                    case EntrustDirctionSelect.BondBuy:
                        rbtEntrustDirection.SelectedIndex = 2;
                        break;
                    case EntrustDirctionSelect.BondSell:
                        rbtEntrustDirection.SelectedIndex = 3;
                        break;
                    default:
                        rbtEntrustDirection.SelectedIndex = 0;
                        break;
                }
            }

            //去除层级控制，才会添加
            if ((menuName == "PanelCenterFACancelWithK" || menuName == "PanelCenterFACancel")
                && this.hsTabControlEx1.Controls.Contains(tabPage3))
            {
                // tabPage3 is removed for the two FA cancel menus and added back for any other
                // menu. The Contains checks stop it from being removed or added twice across
                // repeated calls, and a page added back goes to the end of the tab list.
                this.hsTabControlEx1.Controls.Remove(tabPage3);
            }
            else if (menuName != "PanelCenterFACancelWithK" && menuName != "PanelCenterFACancel"
                && !this.hsTabControlEx1.Controls.Contains(tabPage3))
            {
                this.hsTabControlEx1.Controls.Add(tabPage3);
            }

            if (menuName == "MarginTrading")
            {
                // An unlisted stored value leaves the current selection of the radio list
                // unchanged; every other menu skips this load.
                switch (_param.QuantityDefaultParam)
                {
                    case QuantityParam.Yes:
                        rblstQuanlityPostion.SelectedIndex = 0;
                        break;
                    case QuantityParam.No:
                        rblstQuanlityPostion.SelectedIndex = 1;
                        break;
                    default:
                        break;
                }
            }
            // This runs whether or not the ratio option is visible, and it sets up what
            // btnOk_Click's GetResult reads back.
            availableRatioOption1.SetOption(_param.NumConfig);
            ckbEnableRisk.Checked = _param.EnableRisk;
            // The ratios are loaded only when at least four entries exist. Each entry has "%"
            // removed first, so "12.5%" becomes 12.5. An entry that is not a number makes
            // Convert.ToDecimal throw.
            if (_param.StrategyRatioConfig.Count > 3)
            {
                // Entries past the fourth are ignored, and with fewer than four entries the four
                // boxes keep their previous values.
                this.nudStrategyRatio1.Value = Convert.ToDecimal(_param.StrategyRatioConfig[0].Replace("%", ""));
                this.nudStrategyRatio2.Value = Convert.ToDecimal(_param.StrategyRatioConfig[1].Replace("%", ""));
                this.nudStrategyRatio3.Value = Convert.ToDecimal(_param.StrategyRatioConfig[2].Replace("%", ""));
                this.nudStrategyRatio4.Value = Convert.ToDecimal(_param.StrategyRatioConfig[3].Replace("%", ""));
            }
        }
        #endregion
    }
}

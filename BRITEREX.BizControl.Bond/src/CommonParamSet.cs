/*
 * Holds display options for a settings form and applies each one to its child controls as soon as
 * it is set. Every setter stores its flag and then changes a control's visibility, text or tab
 * order right away, so the controls must already exist. The constructor builds them before any
 * outside code can reach a setter. The panel option inserts the extra tab once, the checkbox array
 * shows or hides five checkboxes by position, and the filter option switches the filter captions
 * between combination and account wording.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.Cache;
using BRITEREX.Authority;
using BRITEREX.Service.DE;
using BRITEREX.GlobalContext;
using BRITEREX.Service.EQ;

namespace BRITEREX.BizControl.Bond
{
    public partial class CommonParamSet : FlatForm
    {
        #region 参数定义

        // 文件名
        private string filename;
        /// <summary>
        /// Created with the form, so callers reading _param get an object even before any settings
        /// are loaded into it.
        /// </summary>
        public ComSpotParamConfig _param = new ComSpotParamConfig();
        private string MenuName = "";
        // 是否显示对外面板配置
        private bool showPanelConfiguration = false;
        /// <summary>
        /// 显示checkbox
        /// 0-showAdvice
        /// 1-showPending
        /// 2-showAdv
        /// 3-showEntrust
        /// 4-showDeal
        /// </summary>
        private bool[] showcheckbox = new bool[] { true, true, true, true, true };
        // 是否显示跟踪策略股票选项
        private bool showStock = false;
        private bool showleastone = true;

        public bool ShowPanelConfiguration
        {
            get
            {
                return showPanelConfiguration;
            }
            set
            {
                showPanelConfiguration = value;
                // The Contains check means the tab is inserted only the first time the flag
                // becomes true. Setting it back to false clears the flag but leaves the tab in
                // place.
                if (showPanelConfiguration && !hsTabControlEx1.Controls.Contains(tabPage4))
                {
                    // Removing tabPage3 and adding it again after tabPage4 moves tabPage3 to the
                    // end, wherever it stood before. This places the new tab immediately ahead of
                    // it.
                    hsTabControlEx1.Controls.Remove(tabPage3);
                    hsTabControlEx1.Controls.Add(tabPage4);
                    hsTabControlEx1.Controls.Add(tabPage3);
                }
            }
        }

        /// <summary>
        /// The value must hold at least five elements in the order listed on the field above. Fewer
        /// elements, or null, makes the call to SetCheckBox throw.
        /// </summary>
        public bool[] Showcheckbox
        {
            get
            {
                return showcheckbox;
            }
            set
            {
                // This compares array references, not contents. If a caller changes the current
                // array in place and assigns it back, nothing updates, so a new array has to be
                // passed.
                if (showcheckbox != value)
                {
                    showcheckbox = value;
                    // Index 0 maps to the first parameter and index 4 to the last. For example, {
                    // true, false, true, true, true } hides only ckbShowPending.
                    SetCheckBox(showcheckbox[0], showcheckbox[1], showcheckbox[2], showcheckbox[3], showcheckbox[4]);
                }
            }
        }

        public bool ShowStock
        {
            get
            {
                return showStock;
            }
            set
            {
                showStock = value;
                // Only the visibility of ckbShowStock follows the flag. Its checked state is left
                // as it is.
                ckbShowStock.Visible = value;
            }
        }

        public bool Showleastone
        {
            get
            {
                return showleastone;
            }
            set
            {
                showleastone = value;
            }
        }

        /// <summary>
        /// 是否组合模式设置
        /// </summary>
        public bool IsFilterByCombi
        {
            get
            {
                return isFilterByCombi;
            }
            set
            {
                // Only the single-filter caption and its two checkboxes are relabelled. The Multi
                // variants are not touched here.
                isFilterByCombi = value;
                if (isFilterByCombi)
                {
                    oLspFilter.LabelText = "标的池";
                    ckbFilterEnable.Text = "锁定组合标的";
                    ckbPostionFilterEnable.Text = "锁定组合持仓";
                }
                else
                {
                    oLspFilter.LabelText = "账户池";
                    ckbFilterEnable.Text = "锁定账户";
                    ckbPostionFilterEnable.Text = "锁定账户持仓";
                }
            }
        }

        /// <summary>
        /// Defaults to false, but the labels keep their designer text until the setter runs for the
        /// first time.
        /// </summary>
        private bool isFilterByCombi;


        /// <summary>
        /// Changes visibility only. The checked state of each box is kept, so a hidden box can
        /// still hold a ticked value.
        /// </summary>
        private void SetCheckBox(bool showAdvice = true, bool showPending = true, bool showAdv = true, bool showEntrust = true, bool showDeal = true)
        {
            ckbShowAdvice.Visible = showAdvice;
            ckbShowPending.Visible = showPending;
            ckbShowAdv.Visible = showAdv;
            ckbShowEntrust.Visible = showEntrust;
            ckbShowDeal.Visible = showDeal;
        }
        
        #endregion

        #region 构造函数
        
        public CommonParamSet()
        {
            // Creates every control field below. The property setters above depend on these
            // controls, so nothing may call them before this line runs.
            InitializeComponent();
        }

        #endregion        

        #region 控件定义

        /// <summary>
        /// Designer container for non-visual components created during InitializeComponent.
        /// </summary>
        private IContainer components;
        private OTabControl hsTabControlEx1;
        /// <summary>
        /// Moved behind tabPage4 when ShowPanelConfiguration is first set to true.
        /// </summary>
        private TabPage tabPage3;
        private ORadioButtonList rbtClearEntrust;
        private ORadioButtonList rbtRiskControl;
        private TabPage tabPage1;
        private OLabelSeparatorLine slblDefaultPos;
        private OLabelSeparatorLine slblDealPro;
        private OLabelSeparatorLine slblSellPrice;
        private OLabelSeparatorLine slblBuyPrice;
        private ORadioButtonList rbtLinGu;
        private ORadioButtonList rbtRiskPostion;
        private ORadioButtonList rbtEntrustSell;
        private ORadioButtonList rbtEntrustBuy;
        private OCheckBox ckbDouble;
        private OCheckBox ckbEntrust;
        private OLabelSeparatorLine lblsCleanPnl;
        private OCheckBox ckbProfitsPreOrder;
        private OLabelNumericUpDown profitsPreOrderInterval;
        private OCheckBox ckbAdvTime;
        private OLabelNumericUpDown pricePreOrderInterval;
        private OPanel pnlTime;
        private OLabelSeparatorLine lblsOrderControl;
        private OFlatButtonH30 btnCancel;
        private OFlatButtonH30 btnOk;
        private OSeparateLabel oSeparateLabel2;
        private OPanel pnlFill1;
        private OPanel pnlFill2;
        private OPanel pnlEntrust;
        private OLabel oLabel1;
        private OCheckBox ckbEntrustAmount;
        private OLabelNumericUpDown oLabelNumericUpDown;
        private OCheckBox ckbPirceEntrust;
        private TabPage tabPage2;
        private OShortCutKeySet oShortCutKeySet;
        private OCheckBox ckbSurpassCanUse;
        private OCheckBox cbEntrustNeedTips;
        private OCheckBox cbBeforeCancelEntrust;
        private OCheckBox cbCancelEntrustNeedTips;
        private OCheckBox cbStrageOperateNeedTips;
        private OLabelSeparatorLine lbsConfirmAgain;
        private OPanel oPanelBtn;
        private OCheckBox cbModifyEntrust;
        private AvailableRatioOption availableRatioOption1;
        /// <summary>
        /// Added to hsTabControlEx1 only through ShowPanelConfiguration.
        /// </summary>
        private TabPage tabPage4;
        private OPanel oPanel1;
        /// <summary>
        /// ckbShowAdvice, ckbShowPending, ckbShowAdv, ckbShowEntrust and ckbShowDeal are the five
        /// boxes whose visibility SetCheckBox sets from the Showcheckbox array.
        /// </summary>
        private OCheckBox ckbShowAdvice;
        private OLabelSeparatorLine oLabelSeparatorLine4;
        private OCheckBox ckbShowEntrust;
        private OCheckBox ckbShowAdv;
        private OCheckBox ckbShowDeal;
        private OCheckBox ckbShowPending;
        private OPanel oPanelFilter;
        /// <summary>
        /// Its Text, along with ckbPostionFilterEnable and the oLspFilter caption, is rewritten by
        /// the IsFilterByCombi setter.
        /// </summary>
        private OCheckBox ckbFilterEnable;
        private OLabelSeparatorLine oLspFilter;
        private OPanel oPanel2;
        private OCheckBox ckbShowSelfStock;
        private OLabelSeparatorLine oLabelSeparatorLine1;
        private OLabel oLabel2;
        private OCheckBox ckbRemainBalance;
        private OLabelNumericUpDown nudRemainBalance;
        private OLabelComboBox cmbRemainBalanceSelect;
        private OPanel pnlFairEntrust;
        private OLabelComboBox cboFairEntrustSelect;
        private OCheckBox chkFairEntrust;
        private OLabelNumericUpDown txtFairEntrustRatio;
        private ORadioButtonList rbtFocused;
        private ORadioButtonList rbtEntrustDirection;
        private OLabelSeparatorLine lblsFocused;
        private OLabelSeparatorLine lblsEntrustDirection;
        private OCheckBox ckbPostionFilterEnable;
        private OPanel oPanelMultiFilter;
        /// <summary>
        /// The Multi filter controls keep their designer captions whatever IsFilterByCombi is set
        /// to.
        /// </summary>
        private OCheckBox ckbPostionFilterEnableMulti;
        private OCheckBox ckbFilterEnableMulti;
        private OLabelSeparatorLine oLspFilterMulti;
        private OPanel pnlRisk;
        private OCheckBox ckbEnableRisk;
        private OLabelSeparatorLine oLabelSeparatorLine2;
        private OPanel oPanel3;
        private OLabelSeparatorLine oLabelSeparatorLine3;
        private OCheckBox ckbShowAlgorDeal;
        private OCheckBox ckbShowAlgorEntrust;
        private OCheckBox ckbShowPendAlgor;
        private OCheckBox chkCombiModeAllow;
        private ORadioButtonList rblstQuanlityPostion;
        private OLabelSeparatorLine slblDefault;
        private OPanel ratioPanel;
        private OPanel strategyPanel;
        private OLabelSeparatorLine slblTitle;
        private OLabelNumericUpDown nudStrategyRatio4;
        private OLabelNumericUpDown nudStrategyRatio3;
        private OLabelNumericUpDown nudStrategyRatio2;
        private OLabelNumericUpDown nudStrategyRatio1;
        private OCheckBox chkRiskWarning;
        private OPanel pnlStock;
        /// <summary>
        /// Its visibility is driven by ShowStock.
        /// </summary>
        private OCheckBox ckbShowStock;
        private OLabelSeparatorLine oLabelSeparatorLine5;

        #endregion
    }
}

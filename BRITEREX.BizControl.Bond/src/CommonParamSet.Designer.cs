using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
namespace BRITEREX.BizControl.Bond
{
	public partial class CommonParamSet : FlatForm
	{

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommonParamSet));
			this.hsTabControlEx1 = new BRITEREX.BaseControlWF.OTabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.pnlFill1 = new BRITEREX.BaseControlWF.OPanel();
			this.pnlStock = new BRITEREX.BaseControlWF.OPanel();
			this.ckbShowStock = new BRITEREX.BaseControlWF.OCheckBox();
			this.oLabelSeparatorLine5 = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
			this.chkRiskWarning = new BRITEREX.BaseControlWF.OCheckBox();
			this.rblstQuanlityPostion = new BRITEREX.BaseControlWF.ORadioButtonList();
			this.slblDefault = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
			this.chkCombiModeAllow = new BRITEREX.BaseControlWF.OCheckBox();
			this.pnlRisk = new BRITEREX.BaseControlWF.OPanel();
			this.ckbEnableRisk = new BRITEREX.BaseControlWF.OCheckBox();
			this.oLabelSeparatorLine2 = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
			this.cbModifyEntrust = new BRITEREX.BaseControlWF.OCheckBox();
			this.lbsConfirmAgain = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
			this.cbStrageOperateNeedTips = new BRITEREX.BaseControlWF.OCheckBox();
			this.cbCancelEntrustNeedTips = new BRITEREX.BaseControlWF.OCheckBox();
			this.cbEntrustNeedTips = new BRITEREX.BaseControlWF.OCheckBox();
			this.cbBeforeCancelEntrust = new BRITEREX.BaseControlWF.OCheckBox();
			this.ckbSurpassCanUse = new BRITEREX.BaseControlWF.OCheckBox();
			this.ckbPirceEntrust = new BRITEREX.BaseControlWF.OCheckBox();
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
			this.ratioPanel = new BRITEREX.BaseControlWF.OPanel();
			this.strategyPanel = new BRITEREX.BaseControlWF.OPanel();
			this.nudStrategyRatio4 = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
			this.nudStrategyRatio3 = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
			this.nudStrategyRatio2 = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
			this.nudStrategyRatio1 = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
			this.slblTitle = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
			this.availableRatioOption1 = new BRITEREX.EquityCommon.AvailableRatioOption();
			this.pnlFairEntrust = new BRITEREX.BaseControlWF.OPanel();
			this.cboFairEntrustSelect = new BRITEREX.BaseControlWF.OLabelComboBox();
			this.chkFairEntrust = new BRITEREX.BaseControlWF.OCheckBox();
			this.txtFairEntrustRatio = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
			this.pnlEntrust = new BRITEREX.BaseControlWF.OPanel();
			this.cmbRemainBalanceSelect = new BRITEREX.BaseControlWF.OLabelComboBox();
			this.oLabel2 = new BRITEREX.BaseControlWF.OLabel();
			this.ckbRemainBalance = new BRITEREX.BaseControlWF.OCheckBox();
			this.nudRemainBalance = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
			this.oLabel1 = new BRITEREX.BaseControlWF.OLabel();
			this.ckbEntrustAmount = new BRITEREX.BaseControlWF.OCheckBox();
			this.oLabelNumericUpDown = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
			this.lblsOrderControl = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
			this.lblsCleanPnl = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
			this.lblsFocused = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
			this.lblsEntrustDirection = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
			this.rbtClearEntrust = new BRITEREX.BaseControlWF.ORadioButtonList();
			this.rbtFocused = new BRITEREX.BaseControlWF.ORadioButtonList();
			this.rbtEntrustDirection = new BRITEREX.BaseControlWF.ORadioButtonList();
			this.rbtRiskControl = new BRITEREX.BaseControlWF.ORadioButtonList();
			this.pnlTime = new BRITEREX.BaseControlWF.OPanel();
			this.profitsPreOrderInterval = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
			this.ckbProfitsPreOrder = new BRITEREX.BaseControlWF.OCheckBox();
			this.ckbAdvTime = new BRITEREX.BaseControlWF.OCheckBox();
			this.pricePreOrderInterval = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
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
			this.pnlStock.SuspendLayout();
			this.pnlRisk.SuspendLayout();
			this.tabPage3.SuspendLayout();
			this.pnlFill2.SuspendLayout();
			this.ratioPanel.SuspendLayout();
			this.strategyPanel.SuspendLayout();
			this.pnlFairEntrust.SuspendLayout();
			this.pnlEntrust.SuspendLayout();
			this.pnlTime.SuspendLayout();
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
			this.hsTabControlEx1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.hsTabControlEx1.Location = new System.Drawing.Point(0, 33);
			this.hsTabControlEx1.Margin = new System.Windows.Forms.Padding(0);
			this.hsTabControlEx1.MenuName2 = null;
			this.hsTabControlEx1.MenuName3 = null;
			this.hsTabControlEx1.Name = "hsTabControlEx1";
			this.hsTabControlEx1.SelectedIndex = 0;
			this.hsTabControlEx1.Size = new System.Drawing.Size(400, 663);
			this.hsTabControlEx1.TabControlStyle = BRITEREX.BaseControlWF.TabControlStyle.UIStyle;
			this.hsTabControlEx1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
			this.tabPage1.Controls.Add(this.pnlFill1);
			this.tabPage1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tabPage1.Location = new System.Drawing.Point(0, 27);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(400, 636);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "交易";
			// 
			// pnlFill1
			// 
			this.pnlFill1.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.ConfirmBG;
			this.pnlFill1.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.pnlFill1.Controls.Add(this.pnlStock);
			this.pnlFill1.Controls.Add(this.chkRiskWarning);
			this.pnlFill1.Controls.Add(this.rblstQuanlityPostion);
			this.pnlFill1.Controls.Add(this.slblDefault);
			this.pnlFill1.Controls.Add(this.chkCombiModeAllow);
			this.pnlFill1.Controls.Add(this.pnlRisk);
			this.pnlFill1.Controls.Add(this.cbModifyEntrust);
			this.pnlFill1.Controls.Add(this.lbsConfirmAgain);
			this.pnlFill1.Controls.Add(this.cbStrageOperateNeedTips);
			this.pnlFill1.Controls.Add(this.cbCancelEntrustNeedTips);
			this.pnlFill1.Controls.Add(this.cbEntrustNeedTips);
			this.pnlFill1.Controls.Add(this.cbBeforeCancelEntrust);
			this.pnlFill1.Controls.Add(this.ckbSurpassCanUse);
			this.pnlFill1.Controls.Add(this.ckbPirceEntrust);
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
			this.pnlFill1.Size = new System.Drawing.Size(400, 636);
			this.pnlFill1.TabIndex = 0;
			// 
			// pnlStock
			// 
			this.pnlStock.Controls.Add(this.ckbShowStock);
			this.pnlStock.Controls.Add(this.oLabelSeparatorLine5);
			this.pnlStock.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlStock.Location = new System.Drawing.Point(0, 516);
			this.pnlStock.Name = "pnlStock";
			this.pnlStock.Size = new System.Drawing.Size(400, 60);
			this.pnlStock.TabIndex = 52;
			this.pnlStock.Visible = false;
			// 
			// ckbShowStock
			// 
			this.ckbShowStock.Checked = true;
			this.ckbShowStock.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckbShowStock.Location = new System.Drawing.Point(28, 34);
			this.ckbShowStock.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.ckbShowStock.MinimumSize = new System.Drawing.Size(16, 12);
			this.ckbShowStock.Name = "ckbShowStock";
			this.ckbShowStock.Size = new System.Drawing.Size(144, 19);
			this.ckbShowStock.TabIndex = 52;
			this.ckbShowStock.Text = "仓位管理显示股票";
			this.ckbShowStock.UseVisualStyleBackColor = true;
			// 
			// oLabelSeparatorLine5
			// 
			this.oLabelSeparatorLine5.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.LabelBG_P37;
			this.oLabelSeparatorLine5.Font = new System.Drawing.Font("宋体", 9F);
			this.oLabelSeparatorLine5.IsLineVisible = true;
			this.oLabelSeparatorLine5.LabelInterval = 0;
			this.oLabelSeparatorLine5.LabelText = "仓位：";
			this.oLabelSeparatorLine5.LineInterval = 0;
			this.oLabelSeparatorLine5.LineLabelInterval = 0;
			this.oLabelSeparatorLine5.LineSize = new System.Drawing.Size(1, 5);
			this.oLabelSeparatorLine5.LineStyle = BRITEREX.BaseControlWF.LineType.Left;
			this.oLabelSeparatorLine5.Location = new System.Drawing.Point(28, 3);
			this.oLabelSeparatorLine5.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.oLabelSeparatorLine5.MaximumSize = new System.Drawing.Size(1300, 23);
			this.oLabelSeparatorLine5.MinimumSize = new System.Drawing.Size(100, 23);
			this.oLabelSeparatorLine5.Name = "oLabelSeparatorLine5";
			this.oLabelSeparatorLine5.Size = new System.Drawing.Size(344, 23);
			this.oLabelSeparatorLine5.SkinType = BRITEREX.BaseControlWF.SkinType.DarkBlue;
			this.oLabelSeparatorLine5.TabIndex = 53;
			this.oLabelSeparatorLine5.TabStop = false;
			// 
			// chkRiskWarning
			// 
			this.chkRiskWarning.AutoSize = false;
			this.chkRiskWarning.Checked = true;
			this.chkRiskWarning.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkRiskWarning.Location = new System.Drawing.Point(237, 387);
			this.chkRiskWarning.MinimumSize = new System.Drawing.Size(14, 11);
			this.chkRiskWarning.Name = "chkRiskWarning";
			this.chkRiskWarning.Size = new System.Drawing.Size(144, 19);
			this.chkRiskWarning.TabIndex = 51;
			this.chkRiskWarning.Text = "风险管理通知有权限用户";
			this.chkRiskWarning.UseVisualStyleBackColor = true;
			this.chkRiskWarning.Visible = false;
			// 
			// rblstQuanlityPostion
			// 
			this.rblstQuanlityPostion.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rblstQuanlityPostion.ColumnWidth = 105;
			this.rblstQuanlityPostion.Fillet = false;
			this.rblstQuanlityPostion.FlatPadding = new System.Windows.Forms.Padding(0);
			this.rblstQuanlityPostion.Font = new System.Drawing.Font("宋体", 9F);
			this.rblstQuanlityPostion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
			this.rblstQuanlityPostion.FormattingEnabled = true;
			this.rblstQuanlityPostion.ItemHeight = 25;
			this.rblstQuanlityPostion.Items.AddRange(new object[] {
            "1倍股票标准",
            "1倍日征方向"});
			this.rblstQuanlityPostion.Location = new System.Drawing.Point(28, 479);
			this.rblstQuanlityPostion.Margin = new System.Windows.Forms.Padding(0);
			this.rblstQuanlityPostion.Name = "rblstQuanlityPostion";
			this.rblstQuanlityPostion.Size = new System.Drawing.Size(344, 25);
			this.rblstQuanlityPostion.TabIndex = 50;
			// 
			// slblDefault
			// 
			this.slblDefault.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.LabelBG_P37;
			this.slblDefault.Font = new System.Drawing.Font("宋体", 9F);
			this.slblDefault.IsLineVisible = true;
			this.slblDefault.LabelInterval = 0;
			this.slblDefault.LabelText = "标准仓位(百分比)取值方式：";
			this.slblDefault.LineInterval = 0;
			this.slblDefault.LineLabelInterval = 0;
			this.slblDefault.LineSize = new System.Drawing.Size(1, 5);
			this.slblDefault.LineStyle = BRITEREX.BaseControlWF.LineType.Left;
			this.slblDefault.Location = new System.Drawing.Point(28, 444);
			this.slblDefault.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.slblDefault.MaximumSize = new System.Drawing.Size(1300, 23);
			this.slblDefault.MinimumSize = new System.Drawing.Size(100, 23);
			this.slblDefault.Name = "slblDefault";
			this.slblDefault.Size = new System.Drawing.Size(344, 23);
			this.slblDefault.SkinType = BRITEREX.BaseControlWF.SkinType.DarkBlue;
			this.slblDefault.TabIndex = 49;
			this.slblDefault.TabStop = false;
			// 
			// chkCombiModeAllow
			// 
			this.chkCombiModeAllow.AutoSize = false;
			this.chkCombiModeAllow.Checked = true;
			this.chkCombiModeAllow.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkCombiModeAllow.Location = new System.Drawing.Point(237, 367);
			this.chkCombiModeAllow.MinimumSize = new System.Drawing.Size(14, 11);
			this.chkCombiModeAllow.Name = "chkCombiModeAllow";
			this.chkCombiModeAllow.Size = new System.Drawing.Size(143, 19);
			this.chkCombiModeAllow.TabIndex = 24;
			this.chkCombiModeAllow.Text = "启用自动下单-组合方式";
			this.chkCombiModeAllow.UseVisualStyleBackColor = true;
			// 
			// pnlRisk
			// 
			this.pnlRisk.Controls.Add(this.ckbEnableRisk);
			this.pnlRisk.Controls.Add(this.oLabelSeparatorLine2);
			this.pnlRisk.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.pnlRisk.Location = new System.Drawing.Point(0, 576);
			this.pnlRisk.Name = "pnlRisk";
			this.pnlRisk.Size = new System.Drawing.Size(400, 60);
			this.pnlRisk.TabIndex = 14;
			this.pnlRisk.Visible = false;
			// 
			// ckbEnableRisk
			// 
			this.ckbEnableRisk.AutoSize = false;
			this.ckbEnableRisk.Location = new System.Drawing.Point(28, 34);
			this.ckbEnableRisk.MinimumSize = new System.Drawing.Size(14, 11);
			this.ckbEnableRisk.Name = "ckbEnableRisk";
			this.ckbEnableRisk.Size = new System.Drawing.Size(158, 19);
			this.ckbEnableRisk.TabIndex = 14;
			this.ckbEnableRisk.Text = "启用风险管理";
			this.ckbEnableRisk.UseVisualStyleBackColor = true;
			// 
			// oLabelSeparatorLine2
			// 
			this.oLabelSeparatorLine2.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.LabelBG_P37;
			this.oLabelSeparatorLine2.Font = new System.Drawing.Font("宋体", 9F);
			this.oLabelSeparatorLine2.IsLineVisible = true;
			this.oLabelSeparatorLine2.LabelInterval = 0;
			this.oLabelSeparatorLine2.LabelText = "风控：";
			this.oLabelSeparatorLine2.LineInterval = 0;
			this.oLabelSeparatorLine2.LineLabelInterval = 0;
			this.oLabelSeparatorLine2.LineSize = new System.Drawing.Size(1, 5);
			this.oLabelSeparatorLine2.LineStyle = BRITEREX.BaseControlWF.LineType.Left;
			this.oLabelSeparatorLine2.Location = new System.Drawing.Point(28, 4);
			this.oLabelSeparatorLine2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.oLabelSeparatorLine2.MaximumSize = new System.Drawing.Size(1300, 23);
			this.oLabelSeparatorLine2.MinimumSize = new System.Drawing.Size(100, 23);
			this.oLabelSeparatorLine2.Name = "oLabelSeparatorLine2";
			this.oLabelSeparatorLine2.Size = new System.Drawing.Size(344, 23);
			this.oLabelSeparatorLine2.SkinType = BRITEREX.BaseControlWF.SkinType.DarkBlue;
			this.oLabelSeparatorLine2.TabIndex = 24;
			this.oLabelSeparatorLine2.TabStop = false;
			// 
			// cbModifyEntrust
			// 
			this.cbModifyEntrust.AutoSize = false;
			this.cbModifyEntrust.Checked = true;
			this.cbModifyEntrust.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbModifyEntrust.Location = new System.Drawing.Point(237, 321);
			this.cbModifyEntrust.MinimumSize = new System.Drawing.Size(14, 11);
			this.cbModifyEntrust.Name = "cbModifyEntrust";
			this.cbModifyEntrust.Size = new System.Drawing.Size(104, 19);
			this.cbModifyEntrust.TabIndex = 11;
			this.cbModifyEntrust.Text = "修改委托确认";
			this.cbModifyEntrust.UseVisualStyleBackColor = true;
			// 
			// lbsConfirmAgain
			// 
			this.lbsConfirmAgain.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.LabelBG_P37;
			this.lbsConfirmAgain.Font = new System.Drawing.Font("宋体", 9F);
			this.lbsConfirmAgain.IsLineVisible = true;
			this.lbsConfirmAgain.LabelInterval = 0;
			this.lbsConfirmAgain.LabelText = "操作确认 ：";
			this.lbsConfirmAgain.LineInterval = 0;
			this.lbsConfirmAgain.LineLabelInterval = 0;
			this.lbsConfirmAgain.LineSize = new System.Drawing.Size(1, 5);
			this.lbsConfirmAgain.LineStyle = BRITEREX.BaseControlWF.LineType.Left;
			this.lbsConfirmAgain.Location = new System.Drawing.Point(28, 241);
			this.lbsConfirmAgain.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lbsConfirmAgain.MaximumSize = new System.Drawing.Size(1300, 23);
			this.lbsConfirmAgain.MinimumSize = new System.Drawing.Size(100, 23);
			this.lbsConfirmAgain.Name = "lbsConfirmAgain";
			this.lbsConfirmAgain.Size = new System.Drawing.Size(344, 23);
			this.lbsConfirmAgain.SkinType = BRITEREX.BaseControlWF.SkinType.DarkBlue;
			this.lbsConfirmAgain.TabIndex = 23;
			this.lbsConfirmAgain.TabStop = false;
			// 
			// cbStrageOperateNeedTips
			// 
			this.cbStrageOperateNeedTips.AutoSize = false;
			this.cbStrageOperateNeedTips.Checked = true;
			this.cbStrageOperateNeedTips.CheckState = System.Windows.Forms.CheckState.Checked;
			this.cbStrageOperateNeedTips.Location = new System.Drawing.Point(28, 321);
			this.cbStrageOperateNeedTips.MinimumSize = new System.Drawing.Size(14, 11);
			this.cbStrageOperateNeedTips.Name = "cbStrageOperateNeedTips";
			this.cbStrageOperateNeedTips.Size = new System.Drawing.Size(158, 19);
			this.cbStrageOperateNeedTips.TabIndex = 7;
			this.cbStrageOperateNeedTips.Text = "策略委托操作需确认";
			this.cbStrageOperateNeedTips.UseVisualStyleBackColor = true;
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
			this.cbCancelEntrustNeedTips.Text = "撤单数量不限制";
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
			this.cbEntrustNeedTips.Text = "委托数量上限";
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
			this.cbBeforeCancelEntrust.Size = new System.Drawing.Size(131, 19);
			this.cbBeforeCancelEntrust.TabIndex = 6;
			this.cbBeforeCancelEntrust.Text = "撤止损和快捷撤单确认";
			this.cbBeforeCancelEntrust.UseVisualStyleBackColor = true;
			// 
			// ckbSurpassCanUse
			// 
			this.ckbSurpassCanUse.AutoSize = false;
			this.ckbSurpassCanUse.Checked = true;
			this.ckbSurpassCanUse.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckbSurpassCanUse.Location = new System.Drawing.Point(28, 346);
			this.ckbSurpassCanUse.MinimumSize = new System.Drawing.Size(14, 11);
			this.ckbSurpassCanUse.Name = "ckbSurpassCanUse";
			this.ckbSurpassCanUse.Size = new System.Drawing.Size(144, 19);
			this.ckbSurpassCanUse.TabIndex = 8;
			this.ckbSurpassCanUse.Text = "委托超可用需确认";
			this.ckbSurpassCanUse.UseVisualStyleBackColor = false;
			// 
			// ckbPirceEntrust
			// 
			this.ckbPirceEntrust.AutoSize = false;
			this.ckbPirceEntrust.Checked = true;
			this.ckbPirceEntrust.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ckbPirceEntrust.Location = new System.Drawing.Point(28, 412);
			this.ckbPirceEntrust.MinimumSize = new System.Drawing.Size(14, 11);
			this.ckbPirceEntrust.Name = "ckbPirceEntrust";
			this.ckbPirceEntrust.Size = new System.Drawing.Size(253, 19);
			this.ckbPirceEntrust.TabIndex = 13;
			this.ckbPirceEntrust.Text = "委托成交偏离或撤单前成交偏离需确认";
			this.ckbPirceEntrust.UseVisualStyleBackColor = true;
			// 
			// slblDefaultPos
			// 
			this.slblDefaultPos.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.LabelBG_P37;
			this.slblDefaultPos.Font = new System.Drawing.Font("宋体", 9F);
			this.slblDefaultPos.IsLineVisible = true;
			this.slblDefaultPos.LabelInterval = 0;
			this.slblDefaultPos.LabelText = "默认仓位时间：";
			this.slblDefaultPos.LineInterval = 0;
			this.slblDefaultPos.LineLabelInterval = 0;
			this.slblDefaultPos.LineSize = new System.Drawing.Size(1, 5);
			this.slblDefaultPos.LineStyle = BRITEREX.BaseControlWF.LineType.Left;
			this.slblDefaultPos.Location = new System.Drawing.Point(28, 185);
			this.slblDefaultPos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.slblDefaultPos.MaximumSize = new System.Drawing.Size(1300, 23);
			this.slblDefaultPos.MinimumSize = new System.Drawing.Size(100, 23);
			this.slblDefaultPos.Name = "slblDefaultPos";
			this.slblDefaultPos.Size = new System.Drawing.Size(344, 23);
			this.slblDefaultPos.SkinType = BRITEREX.BaseControlWF.SkinType.DarkBlue;
			this.slblDefaultPos.TabIndex = 16;
			this.slblDefaultPos.TabStop = false;
			// 
			// slblDealPro
			// 
			this.slblDealPro.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.LabelBG_P37;
			this.slblDealPro.Font = new System.Drawing.Font("宋体", 9F);
			this.slblDealPro.IsLineVisible = true;
			this.slblDealPro.LabelInterval = 0;
			this.slblDealPro.LabelText = "成交偏离度设置";
			this.slblDealPro.LineInterval = 0;
			this.slblDealPro.LineLabelInterval = 0;
			this.slblDealPro.LineSize = new System.Drawing.Size(1, 5);
			this.slblDealPro.LineStyle = BRITEREX.BaseControlWF.LineType.Left;
			this.slblDealPro.Location = new System.Drawing.Point(28, 128);
			this.slblDealPro.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.slblDealPro.MaximumSize = new System.Drawing.Size(1300, 23);
			this.slblDealPro.MinimumSize = new System.Drawing.Size(100, 23);
			this.slblDealPro.Name = "slblDealPro";
			this.slblDealPro.Size = new System.Drawing.Size(344, 23);
			this.slblDealPro.SkinType = BRITEREX.BaseControlWF.SkinType.DarkBlue;
			this.slblDealPro.TabIndex = 15;
			this.slblDealPro.TabStop = false;
			// 
			// slblSellPrice
			// 
			this.slblSellPrice.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.LabelBG_P37;
			this.slblSellPrice.Font = new System.Drawing.Font("宋体", 9F);
			this.slblSellPrice.IsLineVisible = true;
			this.slblSellPrice.LabelInterval = 0;
			this.slblSellPrice.LabelText = "卖出价格";
			this.slblSellPrice.LineInterval = 0;
			this.slblSellPrice.LineLabelInterval = 0;
			this.slblSellPrice.LineSize = new System.Drawing.Size(1, 5);
			this.slblSellPrice.LineStyle = BRITEREX.BaseControlWF.LineType.Left;
			this.slblSellPrice.Location = new System.Drawing.Point(28, 72);
			this.slblSellPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.slblSellPrice.MaximumSize = new System.Drawing.Size(1300, 23);
			this.slblSellPrice.MinimumSize = new System.Drawing.Size(100, 23);
			this.slblSellPrice.Name = "slblSellPrice";
			this.slblSellPrice.Size = new System.Drawing.Size(344, 23);
			this.slblSellPrice.SkinType = BRITEREX.BaseControlWF.SkinType.DarkBlue;
			this.slblSellPrice.TabIndex = 14;
			this.slblSellPrice.TabStop = false;
			// 
			// slblBuyPrice
			// 
			this.slblBuyPrice.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.LabelBG_P37;
			this.slblBuyPrice.Font = new System.Drawing.Font("宋体", 9F);
			this.slblBuyPrice.IsLineVisible = true;
			this.slblBuyPrice.LabelInterval = 0;
			this.slblBuyPrice.LabelText = "买入价格";
			this.slblBuyPrice.LineInterval = 0;
			this.slblBuyPrice.LineLabelInterval = 0;
			this.slblBuyPrice.LineSize = new System.Drawing.Size(1, 5);
			this.slblBuyPrice.LineStyle = BRITEREX.BaseControlWF.LineType.Left;
			this.slblBuyPrice.Location = new System.Drawing.Point(28, 10);
			this.slblBuyPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.slblBuyPrice.MaximumSize = new System.Drawing.Size(1300, 23);
			this.slblBuyPrice.MinimumSize = new System.Drawing.Size(100, 23);
			this.slblBuyPrice.Name = "slblBuyPrice";
			this.slblBuyPrice.Size = new System.Drawing.Size(344, 23);
			this.slblBuyPrice.SkinType = BRITEREX.BaseControlWF.SkinType.DarkBlue;
			this.slblBuyPrice.TabIndex = 13;
			this.slblBuyPrice.TabStop = false;
			// 
			// rbtLinGu
			// 
			this.rbtLinGu.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rbtLinGu.ColumnWidth = 105;
			this.rbtLinGu.Fillet = false;
			this.rbtLinGu.FlatPadding = new System.Windows.Forms.Padding(0);
			this.rbtLinGu.Font = new System.Drawing.Font("宋体", 9F);
			this.rbtLinGu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
			this.rbtLinGu.FormattingEnabled = true;
			this.rbtLinGu.ItemHeight = 25;
			this.rbtLinGu.Items.AddRange(new object[] {
            "介入价",
            "平仓价",
            "现价"});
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
			this.rbtRiskPostion.Font = new System.Drawing.Font("宋体", 9F);
			this.rbtRiskPostion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
			this.rbtRiskPostion.FormattingEnabled = true;
			this.rbtRiskPostion.ItemHeight = 25;
			this.rbtRiskPostion.Items.AddRange(new object[] {
            "介入基准现货成交价",
            "风控时平仓线/强平线"});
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
			this.rbtEntrustSell.Font = new System.Drawing.Font("宋体", 9F);
			this.rbtEntrustSell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
			this.rbtEntrustSell.FormattingEnabled = true;
			this.rbtEntrustSell.ItemHeight = 25;
			this.rbtEntrustSell.Items.AddRange(new object[] {
            "对手方价",
            "匹配价",
            "多0空5"});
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
			this.rbtEntrustBuy.Font = new System.Drawing.Font("宋体", 9F);
			this.rbtEntrustBuy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
			this.rbtEntrustBuy.FormattingEnabled = true;
			this.rbtEntrustBuy.ItemHeight = 25;
			this.rbtEntrustBuy.Items.AddRange(new object[] {
            "对手方价",
            "匹配价",
            "多0空5"});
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
			this.ckbDouble.Location = new System.Drawing.Point(28, 387);
			this.ckbDouble.MinimumSize = new System.Drawing.Size(14, 11);
			this.ckbDouble.Name = "ckbDouble";
			this.ckbDouble.Size = new System.Drawing.Size(104, 19);
			this.ckbDouble.TabIndex = 12;
			this.ckbDouble.Text = "多空设置确认";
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
			this.ckbEntrust.Size = new System.Drawing.Size(131, 19);
			this.ckbEntrust.TabIndex = 5;
			this.ckbEntrust.Text = "委托增加快捷操作";
			this.ckbEntrust.UseVisualStyleBackColor = true;
			// 
			// tabPage3
			// 
			this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
			this.tabPage3.Controls.Add(this.pnlFill2);
			this.tabPage3.Location = new System.Drawing.Point(0, 27);
			this.tabPage3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(400, 636);
			this.tabPage3.TabIndex = 2;
			this.tabPage3.Text = "股票";
			// 
			// pnlFill2
			// 
			this.pnlFill2.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.ConfirmBG;
			this.pnlFill2.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.pnlFill2.Controls.Add(this.ratioPanel);
			this.pnlFill2.Controls.Add(this.pnlFairEntrust);
			this.pnlFill2.Controls.Add(this.pnlEntrust);
			this.pnlFill2.Controls.Add(this.lblsOrderControl);
			this.pnlFill2.Controls.Add(this.lblsCleanPnl);
			this.pnlFill2.Controls.Add(this.lblsFocused);
			this.pnlFill2.Controls.Add(this.lblsEntrustDirection);
			this.pnlFill2.Controls.Add(this.rbtClearEntrust);
			this.pnlFill2.Controls.Add(this.rbtFocused);
			this.pnlFill2.Controls.Add(this.rbtEntrustDirection);
			this.pnlFill2.Controls.Add(this.rbtRiskControl);
			this.pnlFill2.Controls.Add(this.pnlTime);
			this.pnlFill2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlFill2.Location = new System.Drawing.Point(0, 0);
			this.pnlFill2.Name = "pnlFill2";
			this.pnlFill2.Size = new System.Drawing.Size(400, 636);
			this.pnlFill2.TabIndex = 0;
			// 
			// ratioPanel
			// 
			this.ratioPanel.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.ConfirmBG;
			this.ratioPanel.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.ratioPanel.Controls.Add(this.strategyPanel);
			this.ratioPanel.Controls.Add(this.availableRatioOption1);
			this.ratioPanel.Location = new System.Drawing.Point(28, 171);
			this.ratioPanel.Name = "ratioPanel";
			this.ratioPanel.Size = new System.Drawing.Size(369, 65);
			this.ratioPanel.TabIndex = 19;
			// 
			// strategyPanel
			// 
			this.strategyPanel.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.ConfirmBG;
			this.strategyPanel.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.strategyPanel.Controls.Add(this.nudStrategyRatio4);
			this.strategyPanel.Controls.Add(this.nudStrategyRatio3);
			this.strategyPanel.Controls.Add(this.nudStrategyRatio2);
			this.strategyPanel.Controls.Add(this.nudStrategyRatio1);
			this.strategyPanel.Controls.Add(this.slblTitle);
			this.strategyPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.strategyPanel.Location = new System.Drawing.Point(0, 62);
			this.strategyPanel.Name = "strategyPanel";
			this.strategyPanel.Size = new System.Drawing.Size(369, 63);
			this.strategyPanel.TabIndex = 21;
			// 
			// nudStrategyRatio4
			// 
			this.nudStrategyRatio4.ChineseNumberLabelSize = new System.Drawing.Size(100, 20);
			this.nudStrategyRatio4.DecimalPlaces = 2;
			this.nudStrategyRatio4.Font = new System.Drawing.Font("宋体", 9F);
			this.nudStrategyRatio4.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.F10;
			this.nudStrategyRatio4.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudStrategyRatio4.LabelText = "%";
			this.nudStrategyRatio4.LabelUnitWidth = 24;
			this.nudStrategyRatio4.LabelWidth = 0;
			this.nudStrategyRatio4.Location = new System.Drawing.Point(269, 33);
			this.nudStrategyRatio4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.nudStrategyRatio4.MaxAllow = true;
			this.nudStrategyRatio4.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.nudStrategyRatio4.MinAllow = false;
			this.nudStrategyRatio4.Name = "nudStrategyRatio4";
			this.nudStrategyRatio4.NumericUpDownUnit = "%";
			this.nudStrategyRatio4.Size = new System.Drawing.Size(83, 28);
			this.nudStrategyRatio4.TabIndex = 22;
			this.nudStrategyRatio4.Value = new decimal(new int[] {
            25,
            0,
            0,
            0});
			this.nudStrategyRatio4.WatermarkWidth = 0;
			// 
			// nudStrategyRatio3
			// 
			this.nudStrategyRatio3.ChineseNumberLabelSize = new System.Drawing.Size(100, 20);
			this.nudStrategyRatio3.DecimalPlaces = 2;
			this.nudStrategyRatio3.Font = new System.Drawing.Font("宋体", 9F);
			this.nudStrategyRatio3.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.F10;
			this.nudStrategyRatio3.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudStrategyRatio3.LabelText = "%";
			this.nudStrategyRatio3.LabelUnitWidth = 24;
			this.nudStrategyRatio3.LabelWidth = 0;
			this.nudStrategyRatio3.Location = new System.Drawing.Point(183, 33);
			this.nudStrategyRatio3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.nudStrategyRatio3.MaxAllow = true;
			this.nudStrategyRatio3.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.nudStrategyRatio3.MinAllow = false;
			this.nudStrategyRatio3.Name = "nudStrategyRatio3";
			this.nudStrategyRatio3.NumericUpDownUnit = "%";
			this.nudStrategyRatio3.Size = new System.Drawing.Size(83, 28);
			this.nudStrategyRatio3.TabIndex = 21;
			this.nudStrategyRatio3.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.nudStrategyRatio3.WatermarkWidth = 0;
			// 
			// nudStrategyRatio2
			// 
			this.nudStrategyRatio2.ChineseNumberLabelSize = new System.Drawing.Size(100, 20);
			this.nudStrategyRatio2.DecimalPlaces = 2;
			this.nudStrategyRatio2.Font = new System.Drawing.Font("宋体", 9F);
			this.nudStrategyRatio2.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.F10;
			this.nudStrategyRatio2.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudStrategyRatio2.LabelText = "%";
			this.nudStrategyRatio2.LabelUnitWidth = 24;
			this.nudStrategyRatio2.LabelWidth = 0;
			this.nudStrategyRatio2.Location = new System.Drawing.Point(97, 33);
			this.nudStrategyRatio2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.nudStrategyRatio2.MaxAllow = true;
			this.nudStrategyRatio2.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.nudStrategyRatio2.MinAllow = false;
			this.nudStrategyRatio2.Name = "nudStrategyRatio2";
			this.nudStrategyRatio2.NumericUpDownUnit = "%";
			this.nudStrategyRatio2.Size = new System.Drawing.Size(83, 28);
			this.nudStrategyRatio2.TabIndex = 20;
			this.nudStrategyRatio2.Value = new decimal(new int[] {
            75,
            0,
            0,
            0});
			this.nudStrategyRatio2.WatermarkWidth = 0;
			// 
			// nudStrategyRatio1
			// 
			this.nudStrategyRatio1.ChineseNumberLabelSize = new System.Drawing.Size(100, 20);
			this.nudStrategyRatio1.DecimalPlaces = 2;
			this.nudStrategyRatio1.Font = new System.Drawing.Font("宋体", 9F);
			this.nudStrategyRatio1.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.F10;
			this.nudStrategyRatio1.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudStrategyRatio1.LabelText = "%";
			this.nudStrategyRatio1.LabelUnitWidth = 24;
			this.nudStrategyRatio1.LabelWidth = 0;
			this.nudStrategyRatio1.Location = new System.Drawing.Point(4, 33);
			this.nudStrategyRatio1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.nudStrategyRatio1.MaxAllow = true;
			this.nudStrategyRatio1.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.nudStrategyRatio1.MinAllow = false;
			this.nudStrategyRatio1.Name = "nudStrategyRatio1";
			this.nudStrategyRatio1.NumericUpDownUnit = "%";
			this.nudStrategyRatio1.Size = new System.Drawing.Size(90, 28);
			this.nudStrategyRatio1.TabIndex = 19;
			this.nudStrategyRatio1.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.nudStrategyRatio1.WatermarkWidth = 0;
			// 
			// slblTitle
			// 
			this.slblTitle.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.LabelBG_P37;
			this.slblTitle.Font = new System.Drawing.Font("宋体", 9F);
			this.slblTitle.IsLineVisible = true;
			this.slblTitle.LabelInterval = 0;
			this.slblTitle.LabelText = "进行中交易分仓设置";
			this.slblTitle.LineInterval = 0;
			this.slblTitle.LineLabelInterval = 0;
			this.slblTitle.LineSize = new System.Drawing.Size(1, 5);
			this.slblTitle.LineStyle = BRITEREX.BaseControlWF.LineType.Left;
			this.slblTitle.Location = new System.Drawing.Point(3, 4);
			this.slblTitle.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.slblTitle.MaximumSize = new System.Drawing.Size(1300, 23);
			this.slblTitle.MinimumSize = new System.Drawing.Size(100, 23);
			this.slblTitle.Name = "slblTitle";
			this.slblTitle.Size = new System.Drawing.Size(344, 23);
			this.slblTitle.SkinType = BRITEREX.BaseControlWF.SkinType.DarkBlue;
			this.slblTitle.TabIndex = 18;
			this.slblTitle.TabStop = false;
			// 
			// availableRatioOption1
			// 
			this.availableRatioOption1.Dock = System.Windows.Forms.DockStyle.Top;
			this.availableRatioOption1.Font = new System.Drawing.Font("宋体", 9F);
			this.availableRatioOption1.Location = new System.Drawing.Point(0, 0);
			this.availableRatioOption1.MinimumSize = new System.Drawing.Size(340, 62);
			this.availableRatioOption1.Name = "availableRatioOption1";
			this.availableRatioOption1.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
			this.availableRatioOption1.Size = new System.Drawing.Size(369, 62);
			this.availableRatioOption1.TabIndex = 20;
			// 
			// pnlFairEntrust
			// 
			this.pnlFairEntrust.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.ConfirmBG;
			this.pnlFairEntrust.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.pnlFairEntrust.Controls.Add(this.cboFairEntrustSelect);
			this.pnlFairEntrust.Controls.Add(this.chkFairEntrust);
			this.pnlFairEntrust.Controls.Add(this.txtFairEntrustRatio);
			this.pnlFairEntrust.Location = new System.Drawing.Point(6, 342);
			this.pnlFairEntrust.Name = "pnlFairEntrust";
			this.pnlFairEntrust.Size = new System.Drawing.Size(352, 73);
			this.pnlFairEntrust.TabIndex = 24;
			// 
			// cboFairEntrustSelect
			// 
			this.cboFairEntrustSelect.Font = new System.Drawing.Font("宋体", 9F);
			this.cboFairEntrustSelect.ItemIndex = 1;
			this.cboFairEntrustSelect.Items = new string[] {
        "按百分比",
        "按倍数"};
			this.cboFairEntrustSelect.LabelText = "";
			this.cboFairEntrustSelect.LabelWidth = 0;
			this.cboFairEntrustSelect.Location = new System.Drawing.Point(49, 41);
			this.cboFairEntrustSelect.Name = "cboFairEntrustSelect";
			this.cboFairEntrustSelect.SelectedIndex = 0;
			this.cboFairEntrustSelect.Size = new System.Drawing.Size(168, 26);
			this.cboFairEntrustSelect.TabIndex = 2;
			this.cboFairEntrustSelect.Value = "按百分比";
			// 
			// chkFairEntrust
			// 
			this.chkFairEntrust.AutoSize = false;
			this.chkFairEntrust.Location = new System.Drawing.Point(29, 13);
			this.chkFairEntrust.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.chkFairEntrust.MinimumSize = new System.Drawing.Size(14, 11);
			this.chkFairEntrust.Name = "chkFairEntrust";
			this.chkFairEntrust.Size = new System.Drawing.Size(147, 19);
			this.chkFairEntrust.TabIndex = 1;
			this.chkFairEntrust.Text = "公允价格申报最大委托量";
			this.chkFairEntrust.UseVisualStyleBackColor = true;
			this.chkFairEntrust.CheckedChanged += new System.EventHandler(this.chkFairEntrust_CheckedChanged);
			// 
			// txtFairEntrustRatio
			// 
			this.txtFairEntrustRatio.ChineseNumberLabelSize = new System.Drawing.Size(100, 20);
			this.txtFairEntrustRatio.DecimalPlaces = 2;
			this.txtFairEntrustRatio.Font = new System.Drawing.Font("宋体", 9F);
			this.txtFairEntrustRatio.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.F10;
			this.txtFairEntrustRatio.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.txtFairEntrustRatio.LabelText = "%";
			this.txtFairEntrustRatio.LabelUnitWidth = 24;
			this.txtFairEntrustRatio.LabelWidth = 0;
			this.txtFairEntrustRatio.Location = new System.Drawing.Point(223, 40);
			this.txtFairEntrustRatio.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.txtFairEntrustRatio.MaxAllow = true;
			this.txtFairEntrustRatio.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
			this.txtFairEntrustRatio.MinAllow = false;
			this.txtFairEntrustRatio.Name = "txtFairEntrustRatio";
			this.txtFairEntrustRatio.NumericUpDownUnit = "%";
			this.txtFairEntrustRatio.Size = new System.Drawing.Size(96, 28);
			this.txtFairEntrustRatio.TabIndex = 3;
			this.txtFairEntrustRatio.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
			this.txtFairEntrustRatio.WatermarkWidth = 0;
			// 
			// pnlEntrust
			// 
			this.pnlEntrust.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.ConfirmBG;
			this.pnlEntrust.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.pnlEntrust.Controls.Add(this.cmbRemainBalanceSelect);
			this.pnlEntrust.Controls.Add(this.oLabel2);
			this.pnlEntrust.Controls.Add(this.ckbRemainBalance);
			this.pnlEntrust.Controls.Add(this.nudRemainBalance);
			this.pnlEntrust.Controls.Add(this.oLabel1);
			this.pnlEntrust.Controls.Add(this.ckbEntrustAmount);
			this.pnlEntrust.Controls.Add(this.oLabelNumericUpDown);
			this.pnlEntrust.Location = new System.Drawing.Point(184, 367);
			this.pnlEntrust.Name = "pnlEntrust";
			this.pnlEntrust.Size = new System.Drawing.Size(391, 117);
			this.pnlEntrust.TabIndex = 19;
			// 
			// cmbRemainBalanceSelect
			// 
			this.cmbRemainBalanceSelect.Font = new System.Drawing.Font("宋体", 9F);
			this.cmbRemainBalanceSelect.ItemIndex = 1;
			this.cmbRemainBalanceSelect.Items = new string[] {
        "按金额",
        "按比例"};
			this.cmbRemainBalanceSelect.LabelText = "";
			this.cmbRemainBalanceSelect.LabelWidth = 0;
			this.cmbRemainBalanceSelect.Location = new System.Drawing.Point(49, 41);
			this.cmbRemainBalanceSelect.Name = "cmbRemainBalanceSelect";
			this.cmbRemainBalanceSelect.SelectedIndex = 1;
			this.cmbRemainBalanceSelect.Size = new System.Drawing.Size(270, 26);
			this.cmbRemainBalanceSelect.TabIndex = 9;
			this.cmbRemainBalanceSelect.Value = "按比例";
			// 
			// oLabel2
			// 
			this.oLabel2.Location = new System.Drawing.Point(256, 16);
			this.oLabel2.Name = "oLabel2";
			this.oLabel2.Size = new System.Drawing.Size(41, 23);
			this.oLabel2.TabIndex = 15;
			this.oLabel2.Text = "(%)";
			// 
			// ckbRemainBalance
			// 
			this.ckbRemainBalance.AutoSize = false;
			this.ckbRemainBalance.Location = new System.Drawing.Point(29, 13);
			this.ckbRemainBalance.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.ckbRemainBalance.MinimumSize = new System.Drawing.Size(14, 11);
			this.ckbRemainBalance.Name = "ckbRemainBalance";
			this.ckbRemainBalance.Size = new System.Drawing.Size(119, 19);
			this.ckbRemainBalance.TabIndex = 7;
			this.ckbRemainBalance.Text = "预留转账余额";
			this.ckbRemainBalance.UseVisualStyleBackColor = true;
			this.ckbRemainBalance.CheckedChanged += new System.EventHandler(this.ckbRemainBalance_CheckedChanged);
			// 
			// nudRemainBalance
			// 
			this.nudRemainBalance.ChineseNumberLabelSize = new System.Drawing.Size(100, 20);
			this.nudRemainBalance.Font = new System.Drawing.Font("宋体", 9F);
			this.nudRemainBalance.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.F10;
			this.nudRemainBalance.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudRemainBalance.LabelText = "%";
			this.nudRemainBalance.LabelUnitWidth = 24;
			this.nudRemainBalance.LabelWidth = 0;
			this.nudRemainBalance.Location = new System.Drawing.Point(154, 8);
			this.nudRemainBalance.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.nudRemainBalance.Maximum = new decimal(new int[] {
            1000001,
            0,
            0,
            0});
			this.nudRemainBalance.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.nudRemainBalance.Name = "nudRemainBalance";
			this.nudRemainBalance.Size = new System.Drawing.Size(96, 28);
			this.nudRemainBalance.TabIndex = 8;
			this.nudRemainBalance.ThousandsSeparator = true;
			this.nudRemainBalance.Value = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.nudRemainBalance.WatermarkWidth = 0;
			this.nudRemainBalance.ValueChanged += new System.EventHandler(this.nudRemainBalance_ValueChanged);
			// 
			// oLabel1
			// 
			this.oLabel1.Location = new System.Drawing.Point(256, 80);
			this.oLabel1.Name = "oLabel1";
			this.oLabel1.Size = new System.Drawing.Size(114, 23);
			this.oLabel1.TabIndex = 12;
			this.oLabel1.Text = "(范围1万-100万)";
			// 
			// ckbEntrustAmount
			// 
			this.ckbEntrustAmount.AutoSize = false;
			this.ckbEntrustAmount.Location = new System.Drawing.Point(29, 78);
			this.ckbEntrustAmount.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.ckbEntrustAmount.MinimumSize = new System.Drawing.Size(14, 11);
			this.ckbEntrustAmount.Name = "ckbEntrustAmount";
			this.ckbEntrustAmount.Size = new System.Drawing.Size(131, 19);
			this.ckbEntrustAmount.TabIndex = 10;
			this.ckbEntrustAmount.Text = "委托金额数量限制";
			this.ckbEntrustAmount.UseVisualStyleBackColor = true;
			this.ckbEntrustAmount.CheckedChanged += new System.EventHandler(this.ckbEntrustAmount_CheckedChanged);
			// 
			// oLabelNumericUpDown
			// 
			this.oLabelNumericUpDown.ChineseNumberLabelSize = new System.Drawing.Size(100, 20);
			this.oLabelNumericUpDown.Font = new System.Drawing.Font("宋体", 9F);
			this.oLabelNumericUpDown.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.F10;
			this.oLabelNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.oLabelNumericUpDown.LabelText = "%";
			this.oLabelNumericUpDown.LabelUnitWidth = 24;
			this.oLabelNumericUpDown.LabelWidth = 0;
			this.oLabelNumericUpDown.Location = new System.Drawing.Point(166, 73);
			this.oLabelNumericUpDown.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.oLabelNumericUpDown.Maximum = new decimal(new int[] {
            1000001,
            0,
            0,
            0});
			this.oLabelNumericUpDown.Minimum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
			this.oLabelNumericUpDown.Name = "oLabelNumericUpDown";
			this.oLabelNumericUpDown.Size = new System.Drawing.Size(84, 28);
			this.oLabelNumericUpDown.TabIndex = 11;
			this.oLabelNumericUpDown.ThousandsSeparator = true;
			this.oLabelNumericUpDown.Value = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			this.oLabelNumericUpDown.WatermarkWidth = 0;
			// 
			// lblsOrderControl
			// 
			this.lblsOrderControl.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.LabelBG_P37;
			this.lblsOrderControl.Font = new System.Drawing.Font("宋体", 9F);
			this.lblsOrderControl.IsLineVisible = true;
			this.lblsOrderControl.LabelInterval = 0;
			this.lblsOrderControl.LabelText = "股票下单方向";
			this.lblsOrderControl.LineInterval = 0;
			this.lblsOrderControl.LineLabelInterval = 0;
			this.lblsOrderControl.LineSize = new System.Drawing.Size(1, 5);
			this.lblsOrderControl.LineStyle = BRITEREX.BaseControlWF.LineType.Left;
			this.lblsOrderControl.Location = new System.Drawing.Point(29, 110);
			this.lblsOrderControl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lblsOrderControl.MaximumSize = new System.Drawing.Size(1300, 23);
			this.lblsOrderControl.MinimumSize = new System.Drawing.Size(100, 23);
			this.lblsOrderControl.Name = "lblsOrderControl";
			this.lblsOrderControl.Size = new System.Drawing.Size(339, 23);
			this.lblsOrderControl.SkinType = BRITEREX.BaseControlWF.SkinType.DarkBlue;
			this.lblsOrderControl.TabIndex = 16;
			this.lblsOrderControl.TabStop = false;
			// 
			// lblsCleanPnl
			// 
			this.lblsCleanPnl.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.LabelBG_P37;
			this.lblsCleanPnl.Font = new System.Drawing.Font("宋体", 9F);
			this.lblsCleanPnl.IsLineVisible = true;
			this.lblsCleanPnl.LabelInterval = 0;
			this.lblsCleanPnl.LabelText = "平仓线：";
			this.lblsCleanPnl.LineInterval = 0;
			this.lblsCleanPnl.LineLabelInterval = 0;
			this.lblsCleanPnl.LineSize = new System.Drawing.Size(1, 5);
			this.lblsCleanPnl.LineStyle = BRITEREX.BaseControlWF.LineType.Left;
			this.lblsCleanPnl.Location = new System.Drawing.Point(29, 30);
			this.lblsCleanPnl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lblsCleanPnl.MaximumSize = new System.Drawing.Size(1300, 23);
			this.lblsCleanPnl.MinimumSize = new System.Drawing.Size(100, 23);
			this.lblsCleanPnl.Name = "lblsCleanPnl";
			this.lblsCleanPnl.Size = new System.Drawing.Size(339, 23);
			this.lblsCleanPnl.SkinType = BRITEREX.BaseControlWF.SkinType.DarkBlue;
			this.lblsCleanPnl.TabIndex = 15;
			this.lblsCleanPnl.TabStop = false;
			// 
			// lblsFocused
			// 
			this.lblsFocused.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.LabelBG_P37;
			this.lblsFocused.Font = new System.Drawing.Font("宋体", 9F);
			this.lblsFocused.IsLineVisible = true;
			this.lblsFocused.LabelInterval = 0;
			this.lblsFocused.LabelText = "持仓偏离聚焦属性：";
			this.lblsFocused.LineInterval = 0;
			this.lblsFocused.LineLabelInterval = 0;
			this.lblsFocused.LineSize = new System.Drawing.Size(1, 5);
			this.lblsFocused.LineStyle = BRITEREX.BaseControlWF.LineType.Left;
			this.lblsFocused.Location = new System.Drawing.Point(29, 80);
			this.lblsFocused.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lblsFocused.MaximumSize = new System.Drawing.Size(1300, 23);
			this.lblsFocused.MinimumSize = new System.Drawing.Size(100, 23);
			this.lblsFocused.Name = "lblsFocused";
			this.lblsFocused.Size = new System.Drawing.Size(339, 23);
			this.lblsFocused.SkinType = BRITEREX.BaseControlWF.SkinType.DarkBlue;
			this.lblsFocused.TabIndex = 15;
			this.lblsFocused.TabStop = false;
			// 
			// lblsEntrustDirection
			// 
			this.lblsEntrustDirection.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.LabelBG_P37;
			this.lblsEntrustDirection.Font = new System.Drawing.Font("宋体", 9F);
			this.lblsEntrustDirection.IsLineVisible = true;
			this.lblsEntrustDirection.LabelInterval = 0;
			this.lblsEntrustDirection.LabelText = "委托买卖方向滑选：";
			this.lblsEntrustDirection.LineInterval = 0;
			this.lblsEntrustDirection.LineLabelInterval = 0;
			this.lblsEntrustDirection.LineSize = new System.Drawing.Size(1, 5);
			this.lblsEntrustDirection.LineStyle = BRITEREX.BaseControlWF.LineType.Left;
			this.lblsEntrustDirection.Location = new System.Drawing.Point(29, 80);
			this.lblsEntrustDirection.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.lblsEntrustDirection.MaximumSize = new System.Drawing.Size(1300, 23);
			this.lblsEntrustDirection.MinimumSize = new System.Drawing.Size(100, 23);
			this.lblsEntrustDirection.Name = "lblsEntrustDirection";
			this.lblsEntrustDirection.Size = new System.Drawing.Size(339, 23);
			this.lblsEntrustDirection.SkinType = BRITEREX.BaseControlWF.SkinType.DarkBlue;
			this.lblsEntrustDirection.TabIndex = 15;
			this.lblsEntrustDirection.TabStop = false;
			// 
			// rbtClearEntrust
			// 
			this.rbtClearEntrust.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rbtClearEntrust.ColumnWidth = 112;
			this.rbtClearEntrust.Fillet = false;
			this.rbtClearEntrust.FlatPadding = new System.Windows.Forms.Padding(0);
			this.rbtClearEntrust.Font = new System.Drawing.Font("宋体", 9F);
			this.rbtClearEntrust.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
			this.rbtClearEntrust.FormattingEnabled = true;
			this.rbtClearEntrust.ItemHeight = 25;
			this.rbtClearEntrust.Items.AddRange(new object[] {
            "清仓止盈",
            "清仓止损",
            "清仓止盈+止损"});
			this.rbtClearEntrust.Location = new System.Drawing.Point(28, 60);
			this.rbtClearEntrust.Name = "rbtClearEntrust";
			this.rbtClearEntrust.Size = new System.Drawing.Size(340, 25);
			this.rbtClearEntrust.TabIndex = 13;
			// 
			// rbtFocused
			// 
			this.rbtFocused.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rbtFocused.ColumnWidth = 112;
			this.rbtFocused.Fillet = false;
			this.rbtFocused.FlatPadding = new System.Windows.Forms.Padding(0);
			this.rbtFocused.Font = new System.Drawing.Font("宋体", 9F);
			this.rbtFocused.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
			this.rbtFocused.FormattingEnabled = true;
			this.rbtFocused.ItemHeight = 25;
			this.rbtFocused.Items.AddRange(new object[] {
            "关注当前行情",
            "关注最近委托",
            "忽略当前行情"});
			this.rbtFocused.Location = new System.Drawing.Point(28, 95);
			this.rbtFocused.Name = "rbtFocused";
			this.rbtFocused.Size = new System.Drawing.Size(340, 25);
			this.rbtFocused.TabIndex = 14;
			// 
			// rbtEntrustDirection
			// 
			this.rbtEntrustDirection.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rbtEntrustDirection.ColumnWidth = 112;
			this.rbtEntrustDirection.Fillet = false;
			this.rbtEntrustDirection.FlatPadding = new System.Windows.Forms.Padding(0);
			this.rbtEntrustDirection.Font = new System.Drawing.Font("宋体", 9F);
			this.rbtEntrustDirection.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
			this.rbtEntrustDirection.FormattingEnabled = true;
			this.rbtEntrustDirection.ItemHeight = 25;
			this.rbtEntrustDirection.Items.AddRange(new object[] {
            "最高价",
            "最新价"});
			this.rbtEntrustDirection.Location = new System.Drawing.Point(28, 95);
			this.rbtEntrustDirection.Name = "rbtEntrustDirection";
			this.rbtEntrustDirection.Size = new System.Drawing.Size(340, 25);
			this.rbtEntrustDirection.TabIndex = 15;
			// 
			// rbtRiskControl
			// 
			this.rbtRiskControl.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.rbtRiskControl.ColumnWidth = 155;
			this.rbtRiskControl.Fillet = false;
			this.rbtRiskControl.FlatPadding = new System.Windows.Forms.Padding(0);
			this.rbtRiskControl.Font = new System.Drawing.Font("宋体", 9F);
			this.rbtRiskControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
			this.rbtRiskControl.FormattingEnabled = true;
			this.rbtRiskControl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.rbtRiskControl.ItemHeight = 25;
			this.rbtRiskControl.Items.AddRange(new object[] {
            "成交均价风控",
            "现价或最低价风控"});
			this.rbtRiskControl.Location = new System.Drawing.Point(28, 140);
			this.rbtRiskControl.Name = "rbtRiskControl";
			this.rbtRiskControl.Size = new System.Drawing.Size(324, 25);
			this.rbtRiskControl.TabIndex = 11;
			// 
			// pnlTime
			// 
			this.pnlTime.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.ConfirmBG;
			this.pnlTime.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.pnlTime.Controls.Add(this.profitsPreOrderInterval);
			this.pnlTime.Controls.Add(this.ckbProfitsPreOrder);
			this.pnlTime.Controls.Add(this.ckbAdvTime);
			this.pnlTime.Controls.Add(this.pricePreOrderInterval);
			this.pnlTime.Location = new System.Drawing.Point(6, 262);
			this.pnlTime.Name = "pnlTime";
			this.pnlTime.Size = new System.Drawing.Size(362, 74);
			this.pnlTime.TabIndex = 18;
			// 
			// profitsPreOrderInterval
			// 
			this.profitsPreOrderInterval.Font = new System.Drawing.Font("宋体", 9F);
			this.profitsPreOrderInterval.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.F10;
			this.profitsPreOrderInterval.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.profitsPreOrderInterval.LabelText = "秒";
			this.profitsPreOrderInterval.LabelUnitWidth = 24;
			this.profitsPreOrderInterval.LabelWidth = 100;
			this.profitsPreOrderInterval.Location = new System.Drawing.Point(178, 37);
			this.profitsPreOrderInterval.Margin = new System.Windows.Forms.Padding(0);
			this.profitsPreOrderInterval.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
			this.profitsPreOrderInterval.Name = "profitsPreOrderInterval";
			this.profitsPreOrderInterval.Size = new System.Drawing.Size(150, 28);
			this.profitsPreOrderInterval.TabIndex = 13;
			this.profitsPreOrderInterval.WatermarkWidth = 0;
			// 
			// ckbProfitsPreOrder
			// 
			this.ckbProfitsPreOrder.AutoSize = false;
			this.ckbProfitsPreOrder.Location = new System.Drawing.Point(29, 42);
			this.ckbProfitsPreOrder.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.ckbProfitsPreOrder.MinimumSize = new System.Drawing.Size(14, 11);
			this.ckbProfitsPreOrder.Name = "ckbProfitsPreOrder";
			this.ckbProfitsPreOrder.Size = new System.Drawing.Size(152, 19);
			this.ckbProfitsPreOrder.TabIndex = 12;
			this.ckbProfitsPreOrder.Text = "止盈预下单时间间隔";
			this.ckbProfitsPreOrder.UseVisualStyleBackColor = true;
			this.ckbProfitsPreOrder.CheckedChanged += new System.EventHandler(this.ckbProfitsPreOrder_CheckedChanged);
			// 
			// ckbAdvTime
			// 
			this.ckbAdvTime.AutoSize = false;
			this.ckbAdvTime.Location = new System.Drawing.Point(29, 6);
			this.ckbAdvTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.ckbAdvTime.MinimumSize = new System.Drawing.Size(14, 11);
			this.ckbAdvTime.Name = "ckbAdvTime";
			this.ckbAdvTime.Size = new System.Drawing.Size(131, 19);
			this.ckbAdvTime.TabIndex = 10;
			this.ckbAdvTime.Text = "预下单时间间隔";
			this.ckbAdvTime.UseVisualStyleBackColor = true;
			this.ckbAdvTime.CheckedChanged += new System.EventHandler(this.ckbAdvTime_CheckedChanged);
			// 
			// pricePreOrderInterval
			// 
			this.pricePreOrderInterval.ChineseNumberLabelSize = new System.Drawing.Size(100, 20);
			this.pricePreOrderInterval.Font = new System.Drawing.Font("宋体", 9F);
			this.pricePreOrderInterval.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.F10;
			this.pricePreOrderInterval.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
			this.pricePreOrderInterval.LabelText = "秒";
			this.pricePreOrderInterval.LabelUnitWidth = 24;
			this.pricePreOrderInterval.LabelWidth = 100;
			this.pricePreOrderInterval.Location = new System.Drawing.Point(155, 1);
			this.pricePreOrderInterval.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.pricePreOrderInterval.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
			this.pricePreOrderInterval.Name = "pricePreOrderInterval";
			this.pricePreOrderInterval.Size = new System.Drawing.Size(150, 28);
			this.pricePreOrderInterval.TabIndex = 11;
			this.pricePreOrderInterval.WatermarkWidth = 0;
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
			this.tabPage2.Controls.Add(this.oShortCutKeySet);
			this.tabPage2.Location = new System.Drawing.Point(0, 27);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(400, 636);
			this.tabPage2.TabIndex = 3;
			this.tabPage2.Text = "快捷键 ";
			// 
			// oShortCutKeySet
			// 
			this.oShortCutKeySet.Dock = System.Windows.Forms.DockStyle.Fill;
			this.oShortCutKeySet.Font = new System.Drawing.Font("宋体", 9F);
			this.oShortCutKeySet.Location = new System.Drawing.Point(0, 0);
			this.oShortCutKeySet.Margin = new System.Windows.Forms.Padding(0);
			this.oShortCutKeySet.MenuPanelName = "MainMenuPanel";
			this.oShortCutKeySet.Name = "oShortCutKeySet";
			this.oShortCutKeySet.Size = new System.Drawing.Size(400, 636);
			this.oShortCutKeySet.TabIndex = 0;
			// 
			// tabPage4
			// 
			this.tabPage4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
			this.tabPage4.Controls.Add(this.oPanel1);
			this.tabPage4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tabPage4.Location = new System.Drawing.Point(0, 27);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(400, 502);
			this.tabPage4.TabIndex = 0;
			this.tabPage4.Text = "通用";
			// 
			// oPanel1
			// 
			this.oPanel1.AutoScroll = true;
			this.oPanel1.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.ConfirmBG;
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
			this.ckbShowAlgorDeal.Text = "算法成交";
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
			this.ckbShowAlgorEntrust.Text = "算法委1";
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
			this.ckbShowPendAlgor.Text = "算法挂";
			this.ckbShowPendAlgor.UseVisualStyleBackColor = true;
			// 
			// oLabelSeparatorLine3
			// 
			this.oLabelSeparatorLine3.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.LabelBG_P37;
			this.oLabelSeparatorLine3.Dock = System.Windows.Forms.DockStyle.Top;
			this.oLabelSeparatorLine3.Font = new System.Drawing.Font("宋体", 9F);
			this.oLabelSeparatorLine3.IsLineVisible = true;
			this.oLabelSeparatorLine3.LabelInterval = 0;
			this.oLabelSeparatorLine3.LabelText = "内容过滤 ：";
			this.oLabelSeparatorLine3.LineInterval = 0;
			this.oLabelSeparatorLine3.LineLabelInterval = 0;
			this.oLabelSeparatorLine3.LineSize = new System.Drawing.Size(1, 5);
			this.oLabelSeparatorLine3.LineStyle = BRITEREX.BaseControlWF.LineType.Left;
			this.oLabelSeparatorLine3.Location = new System.Drawing.Point(0, 15);
			this.oLabelSeparatorLine3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.oLabelSeparatorLine3.MaximumSize = new System.Drawing.Size(1300, 23);
			this.oLabelSeparatorLine3.MinimumSize = new System.Drawing.Size(100, 23);
			this.oLabelSeparatorLine3.Name = "oLabelSeparatorLine3";
			this.oLabelSeparatorLine3.Size = new System.Drawing.Size(313, 23);
			this.oLabelSeparatorLine3.SkinType = BRITEREX.BaseControlWF.SkinType.DarkBlue;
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
			this.ckbShowSelfStock.Text = "自动补打印自选股";
			this.ckbShowSelfStock.UseVisualStyleBackColor = true;
			// 
			// oLabelSeparatorLine1
			// 
			this.oLabelSeparatorLine1.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.LabelBG_P37;
			this.oLabelSeparatorLine1.Dock = System.Windows.Forms.DockStyle.Top;
			this.oLabelSeparatorLine1.Font = new System.Drawing.Font("宋体", 9F);
			this.oLabelSeparatorLine1.IsLineVisible = true;
			this.oLabelSeparatorLine1.LabelInterval = 0;
			this.oLabelSeparatorLine1.LabelText = "看盘设置 ：";
			this.oLabelSeparatorLine1.LineInterval = 0;
			this.oLabelSeparatorLine1.LineLabelInterval = 0;
			this.oLabelSeparatorLine1.LineSize = new System.Drawing.Size(1, 5);
			this.oLabelSeparatorLine1.LineStyle = BRITEREX.BaseControlWF.LineType.Left;
			this.oLabelSeparatorLine1.Location = new System.Drawing.Point(0, 15);
			this.oLabelSeparatorLine1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.oLabelSeparatorLine1.MaximumSize = new System.Drawing.Size(1300, 23);
			this.oLabelSeparatorLine1.MinimumSize = new System.Drawing.Size(100, 23);
			this.oLabelSeparatorLine1.Name = "oLabelSeparatorLine1";
			this.oLabelSeparatorLine1.Size = new System.Drawing.Size(313, 23);
			this.oLabelSeparatorLine1.SkinType = BRITEREX.BaseControlWF.SkinType.DarkBlue;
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
			this.ckbPostionFilterEnableMulti.Text = "组合功能隐藏仓位管理数据";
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
			this.ckbFilterEnableMulti.Text = "组合功能隐藏币买单卖单及补方向";
			this.ckbFilterEnableMulti.UseVisualStyleBackColor = true;
			// 
			// oLspFilterMulti
			// 
			this.oLspFilterMulti.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.LabelBG_P37;
			this.oLspFilterMulti.Dock = System.Windows.Forms.DockStyle.Top;
			this.oLspFilterMulti.Font = new System.Drawing.Font("宋体", 9F);
			this.oLspFilterMulti.IsLineVisible = true;
			this.oLspFilterMulti.LabelInterval = 0;
			this.oLspFilterMulti.LabelText = "自动展示 ：";
			this.oLspFilterMulti.LineInterval = 0;
			this.oLspFilterMulti.LineLabelInterval = 0;
			this.oLspFilterMulti.LineSize = new System.Drawing.Size(1, 5);
			this.oLspFilterMulti.LineStyle = BRITEREX.BaseControlWF.LineType.Left;
			this.oLspFilterMulti.Location = new System.Drawing.Point(0, 15);
			this.oLspFilterMulti.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.oLspFilterMulti.MaximumSize = new System.Drawing.Size(1300, 23);
			this.oLspFilterMulti.MinimumSize = new System.Drawing.Size(100, 23);
			this.oLspFilterMulti.Name = "oLspFilterMulti";
			this.oLspFilterMulti.Size = new System.Drawing.Size(313, 23);
			this.oLspFilterMulti.SkinType = BRITEREX.BaseControlWF.SkinType.DarkBlue;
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
			this.ckbPostionFilterEnable.Text = "隐藏币仓位管理数据";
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
			this.ckbFilterEnable.Text = "隐藏币买单卖单及股票补方向";
			this.ckbFilterEnable.UseVisualStyleBackColor = true;
			// 
			// oLspFilter
			// 
			this.oLspFilter.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.LabelBG_P37;
			this.oLspFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.oLspFilter.Font = new System.Drawing.Font("宋体", 9F);
			this.oLspFilter.IsLineVisible = true;
			this.oLspFilter.LabelInterval = 0;
			this.oLspFilter.LabelText = "单一功能 ：";
			this.oLspFilter.LineInterval = 0;
			this.oLspFilter.LineLabelInterval = 0;
			this.oLspFilter.LineSize = new System.Drawing.Size(1, 5);
			this.oLspFilter.LineStyle = BRITEREX.BaseControlWF.LineType.Left;
			this.oLspFilter.Location = new System.Drawing.Point(0, 15);
			this.oLspFilter.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.oLspFilter.MaximumSize = new System.Drawing.Size(1300, 23);
			this.oLspFilter.MinimumSize = new System.Drawing.Size(100, 23);
			this.oLspFilter.Name = "oLspFilter";
			this.oLspFilter.Size = new System.Drawing.Size(313, 23);
			this.oLspFilter.SkinType = BRITEREX.BaseControlWF.SkinType.DarkBlue;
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
			this.ckbShowDeal.Text = "成交查询";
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
			this.ckbShowEntrust.Text = "委托窗";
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
			this.ckbShowAdv.Text = "播单台";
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
			this.ckbShowPending.Text = "条件单";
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
			this.ckbShowAdvice.Text = "操盘建议栏";
			this.ckbShowAdvice.UseVisualStyleBackColor = true;
			this.ckbShowAdvice.CheckedChanged += new System.EventHandler(this.ckb_CheckedChanged);
			// 
			// oLabelSeparatorLine4
			// 
			this.oLabelSeparatorLine4.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.LabelBG_P37;
			this.oLabelSeparatorLine4.Dock = System.Windows.Forms.DockStyle.Top;
			this.oLabelSeparatorLine4.Font = new System.Drawing.Font("宋体", 9F);
			this.oLabelSeparatorLine4.IsLineVisible = true;
			this.oLabelSeparatorLine4.LabelInterval = 0;
			this.oLabelSeparatorLine4.LabelText = "窗口打开模式 ：";
			this.oLabelSeparatorLine4.LineInterval = 0;
			this.oLabelSeparatorLine4.LineLabelInterval = 0;
			this.oLabelSeparatorLine4.LineSize = new System.Drawing.Size(1, 5);
			this.oLabelSeparatorLine4.LineStyle = BRITEREX.BaseControlWF.LineType.Left;
			this.oLabelSeparatorLine4.Location = new System.Drawing.Point(35, 20);
			this.oLabelSeparatorLine4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.oLabelSeparatorLine4.MaximumSize = new System.Drawing.Size(1300, 23);
			this.oLabelSeparatorLine4.MinimumSize = new System.Drawing.Size(100, 23);
			this.oLabelSeparatorLine4.Name = "oLabelSeparatorLine4";
			this.oLabelSeparatorLine4.Size = new System.Drawing.Size(313, 23);
			this.oLabelSeparatorLine4.SkinType = BRITEREX.BaseControlWF.SkinType.DarkBlue;
			this.oLabelSeparatorLine4.TabIndex = 13;
			this.oLabelSeparatorLine4.TabStop = false;
			// 
			// oPanelBtn
			// 
			this.oPanelBtn.Controls.Add(this.btnOk);
			this.oPanelBtn.Controls.Add(this.btnCancel);
			this.oPanelBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.oPanelBtn.Location = new System.Drawing.Point(0, 696);
			this.oPanelBtn.Name = "oPanelBtn";
			this.oPanelBtn.Size = new System.Drawing.Size(400, 42);
			this.oPanelBtn.TabIndex = 15;
			// 
			// btnOk
			// 
			this.btnOk.DialogName = null;
			this.btnOk.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.MainOrder;
			this.btnOk.Font = new System.Drawing.Font("宋体", 10F);
			this.btnOk.Location = new System.Drawing.Point(205, 7);
			this.btnOk.MenuName2 = null;
			this.btnOk.MenuName3 = null;
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(76, 30);
			this.btnOk.TabIndex = 12;
			this.btnOk.Text = "保存设置";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogName = null;
			this.btnCancel.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.SellBtn;
			this.btnCancel.Font = new System.Drawing.Font("宋体", 10F);
			this.btnCancel.Location = new System.Drawing.Point(296, 7);
			this.btnCancel.MenuName2 = null;
			this.btnCancel.MenuName3 = null;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(76, 30);
			this.btnCancel.TabIndex = 13;
			this.btnCancel.Text = "取消并关闭";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// oSeparateLabel2
			// 
			this.oSeparateLabel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.oSeparateLabel2.Location = new System.Drawing.Point(0, 695);
			this.oSeparateLabel2.Name = "oSeparateLabel2";
			this.oSeparateLabel2.SeparateLine3 = OBorderColorStyle.Two;
			this.oSeparateLabel2.Size = new System.Drawing.Size(400, 1);
			this.oSeparateLabel2.TabIndex = 14;
			this.oSeparateLabel2.UseBorderColorStyle = true;
			// 
			// CommonParamSet
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(400, 738);
			this.Controls.Add(this.oSeparateLabel2);
			this.Controls.Add(this.hsTabControlEx1);
			this.Controls.Add(this.oPanelBtn);
			this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.Name = "CommonParamSet";
			this.Text = "通用参数设置";
			((System.ComponentModel.ISupportInitialize)(this.hsTabControlEx1)).EndInit();
			this.hsTabControlEx1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.pnlFill1.ResumeLayout(false);
			this.pnlStock.ResumeLayout(false);
			this.pnlStock.PerformLayout();
			this.pnlRisk.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			this.pnlFill2.ResumeLayout(false);
			this.ratioPanel.ResumeLayout(false);
			this.strategyPanel.ResumeLayout(false);
			this.pnlFairEntrust.ResumeLayout(false);
			this.pnlEntrust.ResumeLayout(false);
			this.pnlTime.ResumeLayout(false);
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

			}
}

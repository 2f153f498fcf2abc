/*
 * Builds the order panel's control tree: it takes names and label texts from StringTable, wires
 * event handlers, and registers input controls in btnOrder's validation groups.
 */
using BRITEREX.Authority;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Cache.DerCache;
using BRITEREX.GlobalContext;
using BRITEREX.Service.DE;
using BRITEREX.Service.EQ;
using BRITEREX.ThemeWF.Skin;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList.Nodes;
using HSUCF.Controls;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BRITEREX.EquityCommon;
using BRITEREX.QuotationService;
using BRITEREX.Service;

namespace BRITEREX.BizControl.Bond
{
    public partial class CommonOrderPanel : OUserControl, IFixedInsOrderView
    {
        /// <summary>
        /// Layout stays suspended until every property is set, so docking and flow placement run
        /// once on the finished tree.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CommonOrderPanel));
            tlpSet = new OPanel();
            oFlowLayoutPanel1 = new OFlowLayoutPanel();
            OpponentPanel = new OPanel();
            LabPromiseNum = new OLabelTextBox();
            cmbOpponentTrader = new OLabelComboBox();
            cmbTradeSubject = new OLabelComboBox();
            cmbOpponent = new RivalCompanySelect();
            LabOrderNum = new OLabelTextBox();
            drbSuggestion = new ODoubleRadioButton();
            insTrader = new ComboTrader();
            insDate = new OLabelDateTimePicker();
            insPriRadioBtnList1 = new InsPriRadioBtnList();
            txtRemark = new ComboRemark();
            separate2 = new OSeparateLabel();
            picStrategy = new OPanel();
            rbStrategy = new ORadioButton();
            flpOrder = new OFlowLayoutPanel();
            cmbTradeType = new OLabelComboBox();
            cmbFund = new ComboFund();
            cmbAssat = new OComboAsset();
            cmbStock = new ComboStockHorizontal();
            cmbDirect = new ComboEntrustDirection();
            oPanelPrice = new OPanel();
            nudDirectPrice = new OLabelNumericUpDown();
            LabYield = new OLabelNumericUpDown();
            insGoal = new ComboDictionary();
            insRate = new OLabelNumericUpDown();
            oPanel2 = new OPanel();
            nudNum = new OLabelNumericUpDown();
            oPanel5 = new OPanel();
            lblInsBalance = new OLabel();
            neAmount = new OLabelNumericUpDown();
            picNormal = new OPanel();
            rbEntrust = new ORadioButton();
            oPanel3 = new OPanel();
            oSeparateLabel1 = new OSeparateLabel();
            picOther = new OPanel();
            separateLabelTop = new OSeparateLabel();
            slOther = new OSeparateLabel();
            sepMiddle = new OSeparateLabel();
            separateMiddle = new OSeparateLabel();
            oPanel1 = new OPanel();
            btnOrder = new OFlatButtonH30();
            btnReset = new OFlatButtonH30();
            btnSet = new OButton();
            pnlStrategy = new OPanel();
            picBox = new OPictureBox();
            timerCustom = new Timer(components);
            tlpSet.SuspendLayout();
            oFlowLayoutPanel1.SuspendLayout();
            OpponentPanel.SuspendLayout();
            picStrategy.SuspendLayout();
            flpOrder.SuspendLayout();
            oPanelPrice.SuspendLayout();
            oPanel2.SuspendLayout();
            oPanel5.SuspendLayout();
            picNormal.SuspendLayout();
            oPanel3.SuspendLayout();
            picOther.SuspendLayout();
            oPanel1.SuspendLayout();
            ((ISupportInitialize)picBox).BeginInit();
            SuspendLayout();
            // 
            // tlpSet
            // 
            tlpSet.Controls.Add(oFlowLayoutPanel1);
            tlpSet.Controls.Add(separate2);
            tlpSet.Controls.Add(picStrategy);
            tlpSet.Controls.Add(flpOrder);
            tlpSet.Controls.Add(picNormal);
            tlpSet.Controls.Add(oPanel3);
            tlpSet.Controls.Add(separateMiddle);
            tlpSet.Controls.Add(oPanel1);
            tlpSet.Controls.Add(pnlStrategy);
            tlpSet.Dock = DockStyle.Fill;
            tlpSet.Location = new Point(0, 0);
            tlpSet.Margin = new Padding(3, 4, 3, 4);
            tlpSet.Name = StringTable.Get(5820);
            tlpSet.Padding = new Padding(0, 0, 0, 3);
            tlpSet.Size = new Size(642, 453);
            tlpSet.TabIndex = 11;
            // 
            // oFlowLayoutPanel1
            // 
            oFlowLayoutPanel1.Controls.Add(OpponentPanel);
            oFlowLayoutPanel1.Controls.Add(LabOrderNum);
            oFlowLayoutPanel1.Controls.Add(drbSuggestion);
            oFlowLayoutPanel1.Controls.Add(insTrader);
            oFlowLayoutPanel1.Controls.Add(insDate);
            oFlowLayoutPanel1.Controls.Add(insPriRadioBtnList1);
            oFlowLayoutPanel1.Controls.Add(txtRemark);
            oFlowLayoutPanel1.Dock = DockStyle.Left;
            oFlowLayoutPanel1.Font = new Font(StringTable.Get(1228), 10.5f);
            oFlowLayoutPanel1.Location = new Point(319, 0);
            oFlowLayoutPanel1.Margin = new Padding(0);
            oFlowLayoutPanel1.Name = StringTable.Get(5836);
            oFlowLayoutPanel1.Size = new Size(314, 415);
            oFlowLayoutPanel1.TabIndex = 2;
            // 
            // OpponentPanel
            // 
            OpponentPanel.Controls.Add(LabPromiseNum);
            OpponentPanel.Controls.Add(cmbOpponentTrader);
            OpponentPanel.Controls.Add(cmbTradeSubject);
            OpponentPanel.Controls.Add(cmbOpponent);
            OpponentPanel.Location = new Point(0, 0);
            OpponentPanel.Margin = new Padding(0);
            OpponentPanel.Name = StringTable.Get(5874);
            OpponentPanel.Size = new Size(324, 154);
            OpponentPanel.TabIndex = 1;
            // 
            // LabPromiseNum
            // 
            LabPromiseNum.Font = new Font(StringTable.Get(1228), 10f);
            LabPromiseNum.LabelText = StringTable.Get(5904);
            LabPromiseNum.Location = new Point(15, 118);
            LabPromiseNum.Margin = new Padding(15, 8, 0, 0);
            LabPromiseNum.Name = StringTable.Get(5914);
            LabPromiseNum.Size = new Size(283, 30);
            LabPromiseNum.TabIndex = 3;
            LabPromiseNum.ValueChanged += new EventHandler(LabPromiseNum_ValueChanged);
            // 
            // cmbOpponentTrader
            // 
            cmbOpponentTrader.Font = new Font(StringTable.Get(1228), 10f);
            cmbOpponentTrader.Items = new string[0];
            cmbOpponentTrader.LabelText = StringTable.Get(5944);
            cmbOpponentTrader.LabelWidth = 80;
            cmbOpponentTrader.Location = new Point(6, 82);
            cmbOpponentTrader.Margin = new Padding(10, 8, 0, 0);
            cmbOpponentTrader.Name = StringTable.Get(5958);
            cmbOpponentTrader.Size = new Size(292, 28);
            cmbOpponentTrader.TabIndex = 2;
            cmbOpponentTrader.ValueChanged += new EventHandler(cmbOpponentTrader_ValueChanged);
            // 
            // cmbTradeSubject
            // 
            cmbTradeSubject.Font = new Font(StringTable.Get(1228), 10f);
            cmbTradeSubject.Items = new string[0];
            cmbTradeSubject.LabelText = StringTable.Get(5996);
            cmbTradeSubject.Location = new Point(17, 46);
            cmbTradeSubject.Margin = new Padding(10, 8, 0, 0);
            cmbTradeSubject.Name = StringTable.Get(6008);
            cmbTradeSubject.Size = new Size(281, 28);
            cmbTradeSubject.TabIndex = 1;
            cmbTradeSubject.ValueChanged += new EventHandler(cmbTradeSubject_ValueChanged);
            // 
            // cmbOpponent
            // 
            cmbOpponent.Font = new Font(StringTable.Get(1228), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            cmbOpponent.LabelContext = StringTable.Get(6042);
            cmbOpponent.Location = new Point(-2, 7);
            cmbOpponent.Name = StringTable.Get(6056);
            cmbOpponent.ReadOnly = false;
            cmbOpponent.Size = new Size(300, 28);
            cmbOpponent.TabIndex = 0;
            // 
            // LabOrderNum
            // 
            LabOrderNum.Font = new Font(StringTable.Get(1228), 10f);
            LabOrderNum.LabelText = StringTable.Get(6082);
            LabOrderNum.Location = new Point(18, 162);
            LabOrderNum.Margin = new Padding(18, 8, 0, 0);
            LabOrderNum.Name = StringTable.Get(6094);
            LabOrderNum.Size = new Size(283, 30);
            LabOrderNum.TabIndex = 4;
            LabOrderNum.Visible = false;
            LabOrderNum.ValueChanged += new EventHandler(LabOrderNum_ValueChanged);
            // 
            // drbSuggestion
            // 
            drbSuggestion.Font = new Font(StringTable.Get(1228), 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            drbSuggestion.LabelName = StringTable.Get(6120);
            drbSuggestion.Location = new Point(21, 200);
            drbSuggestion.Margin = new Padding(21, 8, 0, 0);
            drbSuggestion.MaximumSize = new Size(500, 28);
            drbSuggestion.MinimumSize = new Size(200, 28);
            drbSuggestion.Name = StringTable.Get(6132);
            drbSuggestion.RadioButtonName1 = StringTable.Get(6162);
            drbSuggestion.RadioButtonName2 = StringTable.Get(6170);
            drbSuggestion.Size = new Size(279, 28);
            drbSuggestion.TabIndex = 20;
            drbSuggestion.Visible = false;
            drbSuggestion.SelectValueChanged += new EventHandler<EventArgs>(drbSuggestion_SelectValueChanged);
            // 
            // insTrader
            // 
            insTrader.EnableLockMode = true;
            insTrader.Font = new Font(StringTable.Get(1228), 10f);
            insTrader.LabelText = StringTable.Get(6178);
            insTrader.Location = new Point(17, 236);
            insTrader.Margin = new Padding(17, 8, 0, 0);
            insTrader.Name = StringTable.Get(6188);
            insTrader.Size = new Size(282, 28);
            insTrader.TabIndex = 21;
            insTrader.Tag = "";
            btnOrder.SetValidateGroup(insTrader, StringTable.Get(6210));
            insTrader.AfterDataBinding += new EventHandler(insTrader_AfterDataBinding);
            insTrader.ValueChanged += new EventHandler<ComboBoxValueChangedEventArgs>(insTrader_ValueChanged);
            insTrader.HSValidating += new EventHandler<HSValidatingEventArgs>(insTrader_HSValidating);
            // 
            // insDate
            // 
            insDate.AllowEmpty = false;
            insDate.BackColor = Color.Transparent;
            insDate.CustomFormat = StringTable.Get(6228);
            insDate.EnableLockMode = true;
            insDate.Font = new Font(StringTable.Get(1228), 10f);
            insDate.Format = DateTimePickerFormat.Custom;
            insDate.LabelText = StringTable.Get(6252);
            insDate.Location = new Point(17, 272);
            insDate.Margin = new Padding(17, 8, 0, 0);
            insDate.MaxDate = new DateTime(9999, 12, 31, 23, 59, 59, 999);
            insDate.MinDate = new DateTime(2015, 3, 9, 0, 0, 0, 0);
            insDate.Name = StringTable.Get(6264);
            insDate.NullValue = new DateTime(2021, 9, 26, 0, 0, 0, 0);
            insDate.Radius = 2;
            insDate.Size = new Size(282, 28);
            insDate.TabIndex = 22;
            insDate.Today = new DateTime(2021, 5, 31, 15, 45, 8, 441);
            insDate.Value = new DateTime(2021, 9, 26, 0, 0, 0, 0);
            // 
            // insPriRadioBtnList1
            // 
            insPriRadioBtnList1.Font = new Font(StringTable.Get(1228), 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            insPriRadioBtnList1.Location = new Point(16, 308);
            insPriRadioBtnList1.Margin = new Padding(16, 8, 0, 0);
            insPriRadioBtnList1.MaximumSize = new Size(400, 28);
            insPriRadioBtnList1.MinimumSize = new Size(180, 28);
            insPriRadioBtnList1.Name = StringTable.Get(6282);
            insPriRadioBtnList1.Padding = new Padding(1);
            insPriRadioBtnList1.Size = new Size(284, 28);
            insPriRadioBtnList1.TabIndex = 23;
            // 
            // txtRemark
            // 
            txtRemark.EnableLockMode = true;
            txtRemark.Font = new Font(StringTable.Get(1228), 10f);
            txtRemark.LabelText = StringTable.Get(6324);
            txtRemark.Location = new Point(17, 344);
            txtRemark.Margin = new Padding(17, 8, 0, 0);
            txtRemark.Name = StringTable.Get(6336);
            txtRemark.Size = new Size(284, 28);
            txtRemark.TabIndex = 24;
            txtRemark.Title = StringTable.Get(6324);
            // 
            // separate2
            // 
            separate2.Dock = DockStyle.Left;
            separate2.Location = new Point(318, 0);
            separate2.Name = StringTable.Get(6358);
            separate2.SeparateDirection = SeparateDirection.Vertical;
            separate2.SeparateLine3 = OBorderColorStyle.Light;
            separate2.SeparateLineWidth = 2f;
            separate2.Size = new Size(1, 415);
            separate2.TabIndex = 123;
            separate2.UseBorderColorStyle = true;
            // 
            // picStrategy
            // 
            picStrategy.BackColorStyle = PnlBackColorEnum.None;
            picStrategy.BackgroundImageLayout = ImageLayout.Stretch;
            picStrategy.BorderColorStyle = PnlBorderColorEnum.Tab;
            picStrategy.Controls.Add(rbStrategy);
            picStrategy.Location = new Point(704, 671);
            picStrategy.Margin = new Padding(0);
            picStrategy.Name = StringTable.Get(6380);
            picStrategy.Size = new Size(144, 27);
            picStrategy.TabIndex = 121;
            picStrategy.Visible = false;
            picStrategy.Click += new EventHandler(pic_strategy_Click);
            // 
            // rbStrategy
            // 
            rbStrategy.AutoSize = false;
            rbStrategy.BackColor = Color.Transparent;
            rbStrategy.Font = new Font(StringTable.Get(1228), 9f);
            rbStrategy.IntervalStyle = IntervalStyle.Medium;
            rbStrategy.Location = new Point(25, 2);
            rbStrategy.Margin = new Padding(40, 3, 3, 4);
            rbStrategy.Name = StringTable.Get(6406);
            rbStrategy.Size = new Size(78, 19);
            rbStrategy.TabIndex = 1;
            rbStrategy.Text = StringTable.Get(2578);
            rbStrategy.UseVisualStyleBackColor = false;
            rbStrategy.CheckedChanged += new EventHandler(rb_strategy_CheckedChanged);
            // 
            // flpOrder
            // 
            flpOrder.Controls.Add(cmbTradeType);
            flpOrder.Controls.Add(cmbFund);
            flpOrder.Controls.Add(cmbAssat);
            flpOrder.Controls.Add(cmbStock);
            flpOrder.Controls.Add(cmbDirect);
            flpOrder.Controls.Add(oPanelPrice);
            flpOrder.Controls.Add(LabYield);
            flpOrder.Controls.Add(insGoal);
            flpOrder.Controls.Add(insRate);
            flpOrder.Controls.Add(oPanel2);
            flpOrder.Controls.Add(oPanel5);
            flpOrder.Dock = DockStyle.Left;
            flpOrder.Font = new Font(StringTable.Get(1228), 10.5f);
            flpOrder.Location = new Point(0, 0);
            flpOrder.Margin = new Padding(0);
            flpOrder.Name = StringTable.Get(6430);
            flpOrder.Size = new Size(318, 415);
            flpOrder.TabIndex = 0;
            // 
            // cmbTradeType
            // 
            cmbTradeType.Font = new Font(StringTable.Get(1228), 10f);
            cmbTradeType.Items = new string[] { StringTable.Get(302), StringTable.Get(972), StringTable.Get(314) };
            cmbTradeType.LabelText = StringTable.Get(6450);
            cmbTradeType.Location = new Point(20, 8);
            cmbTradeType.Margin = new Padding(20, 8, 0, 0);
            cmbTradeType.Name = StringTable.Get(6462);
            cmbTradeType.SelectedIndex = 0;
            cmbTradeType.Size = new Size(280, 28);
            cmbTradeType.TabIndex = 1;
            cmbTradeType.Value = StringTable.Get(314);
            cmbTradeType.ValueChanged += new EventHandler(cmbTradeType_ValueChanged);
            // 
            // cmbFund
            // 
            cmbFund.AllowEmpty = false;
            cmbFund.CompanyID = null;
            cmbFund.DropDowStyle = ComboBoxStyle.DropDown;
            cmbFund.EnableLockMode = true;
            cmbFund.ErrorMessage = StringTable.Get(6490);
            cmbFund.Font = new Font(StringTable.Get(1228), 10f);
            cmbFund.LabelText = StringTable.Get(6510);
            cmbFund.LabelWidth = 67;
            cmbFund.Location = new Point(20, 44);
            cmbFund.Margin = new Padding(20, 8, 0, 0);
            cmbFund.MarketLimit = StringTable.Get(962);
            cmbFund.Name = StringTable.Get(6522);
            cmbFund.OperateRight = OperateRight.Trade;
            cmbFund.Size = new Size(280, 28);
            cmbFund.TabIndex = 3;
            btnOrder.SetValidateFailText(cmbFund, StringTable.Get(6490));
            btnOrder.SetValidateGroup(cmbFund, StringTable.Get(2556));
            cmbFund.ValueChanged += new EventHandler<ComboBoxValueChangedEventArgs>(cmb_fund_ValueChanged);
            cmbFund.LockedChanged += new EventHandler(cmb_fund_LockedChanged);
            cmbFund.MouseEnter += new EventHandler(cmb_fund_MouseEnter);
            cmbFund.MouseLeave += new EventHandler(cmb_fund_MouseLeave);
            // 
            // cmbAssat
            // 
            cmbAssat.AllowEmpty = false;
            cmbAssat.AssetLabelText = StringTable.Get(6540);
            cmbAssat.ComboFund = null;
            cmbAssat.ComboLabelText = StringTable.Get(6552);
            cmbAssat.DropDowStyle = ComboBoxStyle.DropDown;
            cmbAssat.EnableLockMode = true;
            cmbAssat.ErrorMessage = StringTable.Get(6564);
            cmbAssat.Font = new Font(StringTable.Get(1228), 10f);
            cmbAssat.FundID = null;
            cmbAssat.LabelWidth = 67;
            cmbAssat.Location = new Point(20, 77);
            cmbAssat.Margin = new Padding(20, 5, 0, 0);
            cmbAssat.MarketLimit = StringTable.Get(962);
            cmbAssat.Name = StringTable.Get(6584);
            cmbAssat.OperateRight = OperateRight.Trade;
            cmbAssat.Size = new Size(280, 28);
            cmbAssat.TabIndex = 4;
            btnOrder.SetValidateFailText(cmbAssat, StringTable.Get(6564));
            btnOrder.SetValidateGroup(cmbAssat, StringTable.Get(2556));
            cmbAssat.ValueChanged += new EventHandler<ComboBoxValueChangedEventArgs>(cmb_assat_ValueChanged);
            cmbAssat.LockedChanged += new EventHandler(cmb_assat_LockedChanged);
            // 
            // cmbStock
            // 
            cmbStock.AllowEmpty = false;
            cmbStock.AssetTypeLimit = "";
            cmbStock.BoardTypeLimit = "";
            cmbStock.EmptyTextTip = null;
            cmbStock.EmptyTextTipColor = Color.FromArgb(221, 221, 221);
            cmbStock.EnablePrivate = true;
            cmbStock.Font = new Font(StringTable.Get(1228), 10f);
            cmbStock.LabelWidth = 67;
            cmbStock.Location = new Point(20, 110);
            cmbStock.Margin = new Padding(20, 5, 0, 0);
            cmbStock.MarketLimit = "";
            cmbStock.MarketNo = 0;
            cmbStock.Name = StringTable.Get(6604);
            cmbStock.Size = new Size(280, 28);
            cmbStock.StockTypeLimit = "";
            cmbStock.TabIndex = 5;
            cmbStock.TransferModeLimit = "";
            cmbStock.TransferStatusLimit = "";
            cmbStock.UsableRange = OUsableRange.Fund;
            btnOrder.SetValidateFailText(cmbStock, StringTable.Get(5308));
            btnOrder.SetValidateGroup(cmbStock, StringTable.Get(2556));
            cmbStock.Leave += new EventHandler(cmb_stock_HSValueChanged);
            cmbStock.HSValidating += new EventHandler<HSValidatingEventArgs>(cmbStock_HSValidating);
            // 
            // cmbDirect
            // 
            cmbDirect.AllowEmpty = false;
            cmbDirect.EnableLockMode = true;
            cmbDirect.ErrorMessage = StringTable.Get(6624);
            cmbDirect.Font = new Font(StringTable.Get(1228), 10f);
            cmbDirect.LabelText = StringTable.Get(6644);
            cmbDirect.LabelWidth = 67;
            cmbDirect.Location = new Point(20, 143);
            cmbDirect.Margin = new Padding(20, 5, 0, 0);
            cmbDirect.MarketNo = "";
            cmbDirect.Name = StringTable.Get(6656);
            cmbDirect.Size = new Size(280, 28);
            cmbDirect.StockTypeID = "";
            cmbDirect.TabIndex = 6;
            btnOrder.SetValidateFailText(cmbDirect, StringTable.Get(6624));
            btnOrder.SetValidateGroup(cmbDirect, StringTable.Get(2556));
            cmbDirect.ValueChanged += new EventHandler<ComboBoxValueChangedEventArgs>(cmb_direct_ValueChanged);
            // 
            // oPanelPrice
            // 
            oPanelPrice.Controls.Add(nudDirectPrice);
            oPanelPrice.Location = new Point(10, 176);
            oPanelPrice.Margin = new Padding(10, 5, 0, 0);
            oPanelPrice.Name = StringTable.Get(6678);
            oPanelPrice.Size = new Size(290, 28);
            oPanelPrice.TabIndex = 8;
            // 
            // nudDirectPrice
            // 
            nudDirectPrice.DecimalPlaces = 2;
            nudDirectPrice.ErrorMessage = StringTable.Get(6704);
            nudDirectPrice.Font = new Font(StringTable.Get(1228), 10f);
            nudDirectPrice.Increment = 0.01m;
            nudDirectPrice.LabelText = StringTable.Get(6724);
            nudDirectPrice.LabelUnitWidth = 24;
            nudDirectPrice.LabelWidth = 67;
            nudDirectPrice.Location = new Point(11, 0);
            nudDirectPrice.Margin = new Padding(10, 5, 0, 0);
            nudDirectPrice.MaxAllow = true;
            nudDirectPrice.Maximum = 99999m;
            nudDirectPrice.Name = StringTable.Get(6736);
            nudDirectPrice.NumericUpDownUnit = StringTable.Get(922);
            nudDirectPrice.Size = new Size(280, 28);
            nudDirectPrice.TabIndex = 8;
            nudDirectPrice.ThousandsSeparator = true;
            btnOrder.SetValidateFailText(nudDirectPrice, StringTable.Get(6704));
            btnOrder.SetValidateGroup(nudDirectPrice, StringTable.Get(2556));
            nudDirectPrice.WatermarkWidth = 0;
            nudDirectPrice.HSValidating += new EventHandler<HSValidatingEventArgs>(nud_directPrice_HSValidating);
            nudDirectPrice.ValueChanged += new EventHandler(nudDirectPrice_ValueChanged);
            nudDirectPrice.Leave += new EventHandler(nud_directPrice_Leave);
            // 
            // LabYield
            // 
            LabYield.DataRangeType = NumericRangeType.Yield;
            LabYield.DecimalPlaces = 4;
            LabYield.Font = new Font(StringTable.Get(1228), 10f);
            LabYield.Increment = 0.0001m;
            LabYield.LabelText = StringTable.Get(6768);
            LabYield.LabelUnitWidth = 24;
            LabYield.LabelWidth = 80;
            LabYield.Location = new Point(8, 212);
            LabYield.Margin = new Padding(8, 8, 0, 0);
            LabYield.MaxAllow = true;
            LabYield.Maximum = 99999m;
            LabYield.Minimum = -99999m;
            LabYield.Name = StringTable.Get(6782);
            LabYield.NumericUpDownUnit = StringTable.Get(478);
            LabYield.Size = new Size(292, 28);
            LabYield.TabIndex = 9;
            LabYield.WatermarkWidth = 0;
            LabYield.Leave += new EventHandler(LabYield_Leave);
            // 
            // insGoal
            // 
            insGoal.AllowEmpty = false;
            insGoal.DictionaryNo = 300000;
            insGoal.EnableLockMode = true;
            insGoal.Excludes = null;
            insGoal.Font = new Font(StringTable.Get(1228), 10f);
            insGoal.LabelText = StringTable.Get(6802);
            insGoal.LabelWidth = 67;
            insGoal.Location = new Point(20, 245);
            insGoal.Margin = new Padding(20, 5, 0, 0);
            insGoal.Name = StringTable.Get(6814);
            insGoal.Size = new Size(280, 28);
            insGoal.TabIndex = 10;
            insGoal.ValueChanged += new EventHandler<ComboBoxValueChangedEventArgs>(insGoal_ValueChanged);
            // 
            // insRate
            // 
            insRate.DecimalPlaces = 2;
            insRate.ErrorMessage = StringTable.Get(6832);
            insRate.Font = new Font(StringTable.Get(1228), 10f);
            insRate.Increment = 0.01m;
            insRate.LabelText = StringTable.Get(2626);
            insRate.LabelUnitWidth = 24;
            insRate.Location = new Point(18, 278);
            insRate.Margin = new Padding(18, 5, 0, 0);
            insRate.MaxAllow = true;
            insRate.Maximum = 100m;
            insRate.Name = StringTable.Get(6852);
            insRate.NumericUpDownUnit = StringTable.Get(478);
            insRate.Size = new Size(280, 28);
            insRate.TabIndex = 11;
            btnOrder.SetValidateFailText(insRate, StringTable.Get(6832));
            btnOrder.SetValidateGroup(insRate, StringTable.Get(6832));
            insRate.Visible = false;
            insRate.WatermarkWidth = 0;
            insRate.ValueChanged += new EventHandler(insRate_ValueChanged);
            insRate.Leave += new EventHandler(insRate_Leave);
            // 
            // oPanel2
            // 
            oPanel2.Controls.Add(nudNum);
            oPanel2.Location = new Point(20, 311);
            oPanel2.Margin = new Padding(20, 5, 0, 0);
            oPanel2.Name = StringTable.Get(6870);
            oPanel2.Size = new Size(280, 33);
            oPanel2.TabIndex = 12;
            // 
            // nudNum
            // 
            nudNum.ErrorMessage = StringTable.Get(6888);
            nudNum.Font = new Font(StringTable.Get(1228), 10f);
            nudNum.Increment = 100m;
            nudNum.LabelText = StringTable.Get(2242);
            nudNum.LabelUnitWidth = 38;
            nudNum.LabelWidth = 67;
            nudNum.Location = new Point(-1, 0);
            nudNum.Margin = new Padding(0);
            nudNum.MaxAllow = true;
            nudNum.Maximum = 999999999m;
            nudNum.Name = StringTable.Get(6908);
            nudNum.NumericUpDownUnit = StringTable.Get(1276);
            nudNum.RoundStyle = RoundStyle.Down;
            nudNum.Size = new Size(280, 28);
            nudNum.TabIndex = 12;
            nudNum.ThousandsSeparator = true;
            btnOrder.SetValidateFailText(nudNum, StringTable.Get(6888));
            btnOrder.SetValidateGroup(nudNum, StringTable.Get(2556));
            nudNum.WatermarkWidth = 0;
            nudNum.HSValidating += new EventHandler<HSValidatingEventArgs>(nud_num_HSValidating);
            nudNum.ValueChanged += new EventHandler(nud_num_ValueChanged);
            nudNum.Leave += new EventHandler(nud_num_Leave);
            // 
            // oPanel5
            // 
            oPanel5.Controls.Add(lblInsBalance);
            oPanel5.Controls.Add(neAmount);
            oPanel5.Location = new Point(15, 349);
            oPanel5.Margin = new Padding(15, 5, 0, 0);
            oPanel5.Name = StringTable.Get(6924);
            oPanel5.Size = new Size(284, 58);
            oPanel5.TabIndex = 13;
            // 
            // lblInsBalance
            // 
            lblInsBalance.BorderColorStyle = LblBorderColorEnum.Normal;
            lblInsBalance.BorderWidth = new Padding(1);
            lblInsBalance.Font = new Font(StringTable.Get(1228), 10f);
            lblInsBalance.Location = new Point(71, 28);
            lblInsBalance.Margin = new Padding(77, 0, 0, 0);
            lblInsBalance.Name = StringTable.Get(6942);
            lblInsBalance.Padding = new Padding(4, 0, 0, 0);
            lblInsBalance.Size = new Size(212, 28);
            lblInsBalance.TabIndex = 1;
            lblInsBalance.Text = StringTable.Get(6972);
            lblInsBalance.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // neAmount
            // 
            neAmount.DecimalPlaces = 2;
            neAmount.ErrorMessage = StringTable.Get(6982);
            neAmount.Font = new Font(StringTable.Get(1228), 10f);
            neAmount.Increment = 0.01m;
            neAmount.LabelText = StringTable.Get(7002);
            neAmount.LabelUnitWidth = 24;
            neAmount.LabelWidth = 67;
            neAmount.Location = new Point(4, 0);
            neAmount.Margin = new Padding(0);
            neAmount.Maximum = 999999999m;
            neAmount.Name = StringTable.Get(7014);
            neAmount.NumericUpDownUnit = StringTable.Get(922);
            neAmount.Size = new Size(280, 28);
            neAmount.TabIndex = 13;
            neAmount.ThousandsSeparator = true;
            btnOrder.SetValidateFailText(neAmount, StringTable.Get(6982));
            btnOrder.SetValidateGroup(neAmount, StringTable.Get(6210));
            neAmount.WatermarkWidth = 0;
            neAmount.HSValidating += new EventHandler<HSValidatingEventArgs>(ne_amount_HSValidating);
            neAmount.ValueChanged += new EventHandler(ne_amount_ValueChanged);
            neAmount.Leave += new EventHandler(ne_amount_Leave);
            // 
            // picNormal
            // 
            picNormal.BackColorStyle = PnlBackColorEnum.None;
            picNormal.BackgroundImageLayout = ImageLayout.Stretch;
            picNormal.BorderColorStyle = PnlBorderColorEnum.Tab;
            picNormal.Controls.Add(rbEntrust);
            picNormal.Location = new Point(687, 601);
            picNormal.Margin = new Padding(0);
            picNormal.Name = StringTable.Get(7034);
            picNormal.Size = new Size(144, 27);
            picNormal.TabIndex = 120;
            picNormal.Visible = false;
            picNormal.Click += new EventHandler(pic_normal_Click);
            // 
            // rbEntrust
            // 
            rbEntrust.AutoSize = false;
            rbEntrust.BackColor = Color.Transparent;
            rbEntrust.Checked = true;
            rbEntrust.Font = new Font(StringTable.Get(1228), 9f);
            rbEntrust.IntervalStyle = IntervalStyle.Medium;
            rbEntrust.Location = new Point(25, 2);
            rbEntrust.Margin = new Padding(0);
            rbEntrust.Name = StringTable.Get(7056);
            rbEntrust.Size = new Size(78, 19);
            rbEntrust.TabIndex = 0;
            rbEntrust.TabStop = true;
            rbEntrust.Text = StringTable.Get(230);
            rbEntrust.UseVisualStyleBackColor = false;
            rbEntrust.CheckedChanged += new EventHandler(rb_entrust_CheckedChanged);
            // 
            // oPanel3
            // 
            oPanel3.Controls.Add(oSeparateLabel1);
            oPanel3.Controls.Add(picOther);
            oPanel3.Controls.Add(sepMiddle);
            oPanel3.Location = new Point(0, 0);
            oPanel3.Margin = new Padding(0);
            oPanel3.Name = StringTable.Get(7078);
            oPanel3.Size = new Size(299, 27);
            oPanel3.TabIndex = 120;
            // 
            // oSeparateLabel1
            // 
            oSeparateLabel1.Dock = DockStyle.Left;
            oSeparateLabel1.Enabled = false;
            oSeparateLabel1.Location = new Point(1, 0);
            oSeparateLabel1.Margin = new Padding(0);
            oSeparateLabel1.Name = StringTable.Get(7096);
            oSeparateLabel1.SeparateDirection = SeparateDirection.Vertical;
            oSeparateLabel1.SeparateLine = OBorderColorStyle.Shadow;
            oSeparateLabel1.SeparateLine2 = OBorderColorStyle.Dark;
            oSeparateLabel1.Size = new Size(1, 27);
            oSeparateLabel1.TabIndex = 123;
            oSeparateLabel1.UseBorderColorStyle = true;
            // 
            // picOther
            // 
            picOther.BackColorStyle = PnlBackColorEnum.None;
            picOther.BackgroundImageLayout = ImageLayout.Stretch;
            picOther.BorderColorStyle = PnlBorderColorEnum.Tab;
            picOther.Controls.Add(separateLabelTop);
            picOther.Controls.Add(slOther);
            picOther.Location = new Point(302, 0);
            picOther.Margin = new Padding(0);
            picOther.Name = StringTable.Get(7130);
            picOther.Size = new Size(549, 27);
            picOther.TabIndex = 122;
            picOther.Visible = false;
            // 
            // separateLabelTop
            // 
            separateLabelTop.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            separateLabelTop.Location = new Point(-13, 0);
            separateLabelTop.Name = StringTable.Get(7150);
            separateLabelTop.SeparateLine2 = OBorderColorStyle.Highlight;
            separateLabelTop.Size = new Size(561, 1);
            separateLabelTop.TabIndex = 13;
            separateLabelTop.UseBorderColorStyle = true;
            separateLabelTop.Visible = false;
            // 
            // slOther
            // 
            slOther.Dock = DockStyle.Bottom;
            slOther.Location = new Point(0, 26);
            slOther.Name = StringTable.Get(7186);
            slOther.SeparateLine3 = OBorderColorStyle.Light;
            slOther.Size = new Size(549, 1);
            slOther.TabIndex = 3;
            slOther.UseBorderColorStyle = true;
            slOther.Visible = false;
            // 
            // sepMiddle
            // 
            sepMiddle.Dock = DockStyle.Left;
            sepMiddle.Enabled = false;
            sepMiddle.Location = new Point(0, 0);
            sepMiddle.Margin = new Padding(0);
            sepMiddle.Name = StringTable.Get(7204);
            sepMiddle.SeparateDirection = SeparateDirection.Vertical;
            sepMiddle.SeparateLine = OBorderColorStyle.Shadow;
            sepMiddle.SeparateLine2 = OBorderColorStyle.Dark;
            sepMiddle.Size = new Size(1, 27);
            sepMiddle.TabIndex = 14;
            sepMiddle.UseBorderColorStyle = true;
            // 
            // separateMiddle
            // 
            separateMiddle.Location = new Point(284, 37);
            separateMiddle.Name = StringTable.Get(7226);
            separateMiddle.SeparateDirection = SeparateDirection.Vertical;
            separateMiddle.SeparateLine3 = OBorderColorStyle.Light;
            separateMiddle.SeparateLineDashStyle = DashStyle.Dash;
            separateMiddle.SeparateLineDashStyle1 = DashStyle.Dash;
            separateMiddle.Size = new Size(1, 313);
            separateMiddle.TabIndex = 7;
            separateMiddle.UseBorderColorStyle = true;
            // 
            // oPanel1
            // 
            oPanel1.Controls.Add(btnOrder);
            oPanel1.Controls.Add(btnReset);
            oPanel1.Controls.Add(btnSet);
            oPanel1.Dock = DockStyle.Bottom;
            oPanel1.Font = new Font(StringTable.Get(1228), 10.5f);
            oPanel1.Location = new Point(0, 415);
            oPanel1.Margin = new Padding(0);
            oPanel1.Name = StringTable.Get(7258);
            oPanel1.Size = new Size(642, 35);
            oPanel1.TabIndex = 5;
            // 
            // btnOrder
            // 
            btnOrder.DialogName = null;
            btnOrder.EButtonType = EButtonTypeH30.Order;
            btnOrder.EnabledValidate = true;
            btnOrder.Font = new Font(StringTable.Get(1228), 10f);
            btnOrder.Location = new Point(187, 3);
            btnOrder.MenuName2 = null;
            btnOrder.MenuName3 = null;
            btnOrder.Name = StringTable.Get(7276);
            btnOrder.Size = new Size(76, 30);
            btnOrder.TabIndex = 22;
            btnOrder.Text = StringTable.Get(7296);
            btnOrder.ValidateGroup = StringTable.Get(2556);
            btnOrder.Click += new EventHandler(btn_fixedorder_Click);
            // 
            // btnReset
            // 
            btnReset.DialogName = null;
            btnReset.EButtonType = EButtonTypeH30.Reset;
            btnReset.Font = new Font(StringTable.Get(1228), 10f);
            btnReset.Location = new Point(131, 3);
            btnReset.MenuName2 = null;
            btnReset.MenuName3 = null;
            btnReset.Name = StringTable.Get(7304);
            btnReset.Size = new Size(50, 30);
            btnReset.TabIndex = 23;
            btnReset.TabStop = false;
            btnReset.Text = StringTable.Get(7324);
            btnReset.Click += new EventHandler(btn_reset_Click);
            // 
            // btnSet
            // 
            btnSet.ButtonStyle = OButtonStyle.Setting;
            btnSet.Location = new Point(104, 6);
            btnSet.Name = StringTable.Get(7332);
            btnSet.Size = new Size(24, 24);
            btnSet.TabIndex = 24;
            btnSet.TabStop = false;
            btnSet.Click += new EventHandler(btn_set_Click);
            // 
            // pnlStrategy
            // 
            pnlStrategy.Font = new Font(StringTable.Get(1228), 10f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            pnlStrategy.Location = new Point(345, 458);
            pnlStrategy.Name = StringTable.Get(3330);
            pnlStrategy.Size = new Size(376, 143);
            pnlStrategy.TabIndex = 121;
            pnlStrategy.Visible = false;
            // 
            // picBox
            // 
            picBox.BackColorStyle = PictureBoxBackColorStyle.Transparent;
            picBox.ImageStyle = OSkinManager.ImageSetEnum.None;
            picBox.Location = new Point(0, 0);
            picBox.Margin = new Padding(0);
            picBox.Name = StringTable.Get(7348);
            picBox.Size = new Size(24, 25);
            picBox.TabIndex = 11;
            picBox.TabStop = false;
            // 
            // timerCustom
            // 
            timerCustom.Interval = 1000;
            // 
            // CommonOrderPanel
            // 
            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(tlpSet);
            Controls.Add(picBox);
            Font = new Font(StringTable.Get(1228), 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)134);
            Margin = new Padding(3, 4, 3, 4);
            Name = StringTable.Get(7364);
            Size = new Size(642, 453);
            Load += new EventHandler(OrderPanel_Load);
            tlpSet.ResumeLayout(false);
            oFlowLayoutPanel1.ResumeLayout(false);
            OpponentPanel.ResumeLayout(false);
            picStrategy.ResumeLayout(false);
            flpOrder.ResumeLayout(false);
            oPanelPrice.ResumeLayout(false);
            oPanel2.ResumeLayout(false);
            oPanel5.ResumeLayout(false);
            picNormal.ResumeLayout(false);
            oPanel3.ResumeLayout(false);
            picOther.ResumeLayout(false);
            oPanel1.ResumeLayout(false);
            ((ISupportInitialize)picBox).EndInit();
            ResumeLayout(false);
        }
    }
}

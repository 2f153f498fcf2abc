using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

using TORREBEX.Controls;
using BRITEREX.Common;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Authority;
using BRITEREX.Cache.EquityCache;
using BRITEREX.GlobalContext;
using BRITEREX.ThemeWF.Skin;

namespace BRITEREX.BizControl.Bond
{
	/// <summary>
	/// 行情面板
	/// </summary>
	public partial class CommonQuotationPanel2 : OUserControl
	{
		/// <summary>
		/// 初始化控件
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.toolTip = new OToolTip( this.components );
			this.pnl_Scrollbar = new OPanel();
			this.pnlBondChangePrice = new OTableLayoutPanel();
			this.txtBondChangeLabel = new OLabel();
			this.txtBondPriceB = new OLabel();
			this.pnl_BottomBlank = new OPanel();
			this.tlpnlNetValue2 = new OTableLayoutPanel();
			this.lbl2 = new OLabel();
			this.lbl1 = new OLabel();
			this.tlpnlNetValue = new OTableLayoutPanel();
			this.lblNetValueValue = new OLabel();
			this.lblNetValueKey = new OLabel();
			this.tlpnlCanuse = new OTableLayoutPanel();
			this.lblAvValue4 = new OLabel();
			this.lblAvKey4 = new OLabel();
			this.lblAvValue3 = new OLabel();
			this.lblAvKey3 = new OLabel();
			this.lblavailablesamount = new OLabel();
			this.lblavailablebamount = new OLabel();
			this.lblavailableBNum = new OLabel();
			this.lblavailableSNum = new OLabel();
			this.tlpnlMoney = new OTableLayoutPanel();
			this.lblavailablemoneyNum = new OLabel();
			this.lblavailablemoney = new OLabel();
			this.oTableLayoutPanel1 = new OTableLayoutPanel();
			this.lbl_VotingrightsStatus = new OLabel();
			this.lbl_VieStatus = new OLabel();
			this.lbl_Str1 = new OLabel();
			this.lbl_Str2 = new OLabel();
			this.lbl_ProfitStatus = new OLabel();
			this.lbl_RegistrationStatus = new OLabel();
			this.lbl_Value1 = new OLabel();
			this.lbl_Value2 = new OLabel();
			this.slblCanuse = new OSeparateLabel();
			this.tlpnlUnSimple = new OTableLayoutPanel();
			this.lblWavgPrice = new OLabel();
			this.lblTurnover = new OLabel();
			this.lblUplimitedPrice = new OButton();
			this.lblPreClosePrice = new OButton();
			this.lblLowPrice = new OButton();
			this.lblHighPrice = new OButton();
			this.lblOpenPrice = new OButton();
			this.oSeparateLabel4 = new OSeparateLabel();
			this.lblPreClose = new OLabel();
			this.lblHigh = new OLabel();
			this.lblUp = new OLabel();
			this.lblAmount = new OLabel();
			this.lblWavg = new OLabel();
			this.lblLastVolNum = new OLabel();
			this.lblVolNum = new OLabel();
			this.lblDownlimitedPrice = new OButton();
			this.lblOpen = new OLabel();
			this.lblLow = new OLabel();
			this.lblVol = new OLabel();
			this.lblLastVol = new OLabel();
			this.lblDown = new OLabel();
			this.tlpnlSimple = new OPanel();
			this.lblDayAveragePrice = new OButton();
			this.lblDayAverage = new OLabel();
			this.lblClosePrice = new OButton();
			this.lblClose = new OLabel();
			this.slSimple = new OSeparateLabel();
			this.lblTop = new OLabel();
			this.lblBottomPrice = new OButton();
			this.lblTopPrice = new OButton();
			this.lblBottom = new OLabel();
			this.oSeparateLabel7 = new OSeparateLabel();
			this.level2Panel = new OPanel();
			this.tlpnlL2Buy = new OTableLayoutPanel();
			this.lblL2BuyNum1 = new OButton();
			this.lblL2BuyNum2 = new OButton();
			this.lblL2BuyNum3 = new OButton();
			this.lblL2BuyNum4 = new OButton();
			this.lblL2BuyNum5 = new OButton();
			this.lblL2BuyNum6 = new OButton();
			this.lblL2BuyNum7 = new OButton();
			this.lblL2BuyNum8 = new OButton();
			this.lblL2BuyNum9 = new OButton();
			this.lblL2BuyNum10 = new OButton();
			this.lblL2BuyPrice1 = new OButton();
			this.lblL2BuyPrice2 = new OButton();
			this.lblL2BuyPrice3 = new OButton();
			this.lblL2BuyPrice4 = new OButton();
			this.lblL2BuyPrice5 = new OButton();
			this.lblL2BuyPrice6 = new OButton();
			this.lblL2BuyPrice7 = new OButton();
			this.lblL2BuyPrice8 = new OButton();
			this.lblL2BuyPrice9 = new OButton();
			this.lblL2BuyPrice10 = new OButton();
			this.lblL2Buy10 = new OLabel();
			this.lblL2Buy9 = new OLabel();
			this.lblL2Buy8 = new OLabel();
			this.lblL2Buy7 = new OLabel();
			this.lblL2Buy6 = new OLabel();
			this.lblL2Buy5 = new OLabel();
			this.lblL2Buy4 = new OLabel();
			this.lblL2Buy3 = new OLabel();
			this.lblL2Buy2 = new OLabel();
			this.lblL2Buy1 = new OLabel();
			this.oSplitter1 = new OSplitter();
			this.tlpnlL2Sell = new OTableLayoutPanel();
			this.lblL2SellNum1 = new OButton();
			this.lblL2SellNum2 = new OButton();
			this.lblL2SellNum3 = new OButton();
			this.lblL2SellNum4 = new OButton();
			this.lblL2SellNum5 = new OButton();
			this.lblL2SellNum6 = new OButton();
			this.lblL2SellNum7 = new OButton();
			this.lblL2SellNum8 = new OButton();
			this.lblL2SellNum9 = new OButton();
			this.lblL2SellNum10 = new OButton();
			this.lblL2SellPrice1 = new OButton();
			this.lblL2SellPrice2 = new OButton();
			this.lblL2SellPrice3 = new OButton();
			this.lblL2SellPrice4 = new OButton();
			this.lblL2SellPrice5 = new OButton();
			this.lblL2SellPrice6 = new OButton();
			this.lblL2SellPrice7 = new OButton();
			this.lblL2SellPrice8 = new OButton();
			this.lblL2SellPrice9 = new OButton();
			this.lblL2SellPrice10 = new OButton();
			this.lblL2Sell10 = new OLabel();
			this.lblL2Sell9 = new OLabel();
			this.lblL2Sell8 = new OLabel();
			this.lblL2Sell7 = new OLabel();
			this.lblL2Sell6 = new OLabel();
			this.lblL2Sell5 = new OLabel();
			this.lblL2Sell4 = new OLabel();
			this.lblL2Sell3 = new OLabel();
			this.lblL2Sell2 = new OLabel();
			this.lblL2Sell1 = new OLabel();
			this.level1Panel = new OPanel();
			this.tlpnlBuy = new OTableLayoutPanel();
			this.lblBuy1 = new OLabel();
			this.lblBuy2 = new OLabel();
			this.lblBuy3 = new OLabel();
			this.lblBuy4 = new OLabel();
			this.lblBuy5 = new OLabel();
			this.lblBuyPrice1 = new OButton();
			this.lblBuyNum5 = new OButton();
			this.lblBuyNum4 = new OButton();
			this.lblBuyNum3 = new OButton();
			this.lblBuyNum2 = new OButton();
			this.lblBuyNum1 = new OButton();
			this.lblBuyPrice5 = new OButton();
			this.lblBuyPrice4 = new OButton();
			this.lblBuyPrice3 = new OButton();
			this.lblBuyPrice2 = new OButton();
			this.oSeparateLabel5 = new OSeparateLabel();
			this.tlpnlSell = new OTableLayoutPanel();
			this.lblSell5 = new OLabel();
			this.lblSell4 = new OLabel();
			this.lblSell3 = new OLabel();
			this.lblSell2 = new OLabel();
			this.lblSell1 = new OLabel();
			this.lblSellPrice5 = new OButton();
			this.lblSellNum1 = new OButton();
			this.lblSellNum2 = new OButton();
			this.lblSellNum3 = new OButton();
			this.lblSellNum4 = new OButton();
			this.lblSellNum5 = new OButton();
			this.lblSellPrice1 = new OButton();
			this.lblSellPrice2 = new OButton();
			this.lblSellPrice3 = new OButton();
			this.lblSellPrice4 = new OButton();
			this.oSeparateLabel1 = new OSeparateLabel();
			this.pnlStock = new OPanel();
			this.lblRisk = new OLabel();
			this.btnCollect = new OButton();
			this.pnlTimePic = new OPanel();
			this.lblTime = new OLabel();
			this.oPanel2 = new OPanel();
			this.lblPriceRatio = new OLabel();
			this.lblStockCode = new OLabel();
			this.lblStockName = new OLabel();
			this.oPanel1 = new OPanel();
			this.picBox = new OPictureBox();
			this.lblChgPct = new OLabel();
			this.lblStockPrice = new OButton();
			this.pnl_Scrollbar.SuspendLayout();
			this.pnlBondChangePrice.SuspendLayout();
			this.tlpnlNetValue2.SuspendLayout();
			this.tlpnlNetValue.SuspendLayout();
			this.tlpnlCanuse.SuspendLayout();
			this.tlpnlMoney.SuspendLayout();
			this.oTableLayoutPanel1.SuspendLayout();
			this.tlpnlUnSimple.SuspendLayout();
			this.tlpnlSimple.SuspendLayout();
			this.level2Panel.SuspendLayout();
			this.tlpnlL2Buy.SuspendLayout();
			this.tlpnlL2Sell.SuspendLayout();
			this.level1Panel.SuspendLayout();
			this.tlpnlBuy.SuspendLayout();
			this.tlpnlSell.SuspendLayout();
			this.pnlStock.SuspendLayout();
			this.pnlTimePic.SuspendLayout();
			this.oPanel2.SuspendLayout();
			this.oPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picBox)).BeginInit();
			this.SuspendLayout();
			// 
			// toolTip
			// 
			this.toolTip.BackColor = System.Drawing.Color.FromArgb( ((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15))))) ;
			this.toolTip.TagEx = null;
			// 
			// pnl_Scrollbar
			// 
			this.pnl_Scrollbar.BackColorStyle = PnlBackColorEnum.常规;
			this.pnl_Scrollbar.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.pnl_Scrollbar.Controls.Add( this.pnlBondChangePrice );
			this.pnl_Scrollbar.Controls.Add( this.pnl_BottomBlank );
			this.pnl_Scrollbar.Controls.Add( this.tlpnlNetValue2 );
			this.pnl_Scrollbar.Controls.Add( this.tlpnlNetValue );
			this.pnl_Scrollbar.Controls.Add( this.tlpnlCanuse );
			this.pnl_Scrollbar.Controls.Add( this.tlpnlMoney );
			this.pnl_Scrollbar.Controls.Add( this.oTableLayoutPanel1 );
			this.pnl_Scrollbar.Controls.Add( this.slblCanuse );
			this.pnl_Scrollbar.Controls.Add( this.tlpnlUnSimple );
			this.pnl_Scrollbar.Controls.Add( this.tlpnlSimple );
			this.pnl_Scrollbar.Controls.Add( this.oSeparateLabel7 );
			this.pnl_Scrollbar.Controls.Add( this.level2Panel );
			this.pnl_Scrollbar.Controls.Add( this.level1Panel );
			this.pnl_Scrollbar.Controls.Add( this.oSeparateLabel1 );
			this.pnl_Scrollbar.Controls.Add( this.pnlStock );
			this.pnl_Scrollbar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnl_Scrollbar.Location = new System.Drawing.Point( 0, 0 );
			this.pnl_Scrollbar.Margin = new System.Windows.Forms.Padding( 0 );
			this.pnl_Scrollbar.Name = "pnl_Scrollbar";
			this.pnl_Scrollbar.Size = new System.Drawing.Size( 260, 620 );
			this.pnl_Scrollbar.TabIndex = 79;
			// 
			// pnlBondChangePrice
			// 
			this.pnlBondChangePrice.ColumnCount = 2;
			this.pnlBondChangePrice.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 103F ) );
			this.pnlBondChangePrice.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
			this.pnlBondChangePrice.Controls.Add( this.txtBondChangeLabel, 0, 0 );
			this.pnlBondChangePrice.Controls.Add( this.txtBondPriceB, 1, 0 );
			this.pnlBondChangePrice.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnlBondChangePrice.Location = new System.Drawing.Point( 0, 834 );
			this.pnlBondChangePrice.Name = "pnlBondChangePrice";
			this.pnlBondChangePrice.Padding = new System.Windows.Forms.Padding( 9, 0, 8, 0 );
			this.pnlBondChangePrice.RowCount = 1;
			this.pnlBondChangePrice.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 25F ) );
			this.pnlBondChangePrice.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 25F ) );
			this.pnlBondChangePrice.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 25F ) );
			this.pnlBondChangePrice.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 25F ) );
			this.pnlBondChangePrice.Size = new System.Drawing.Size( 260, 25 );
			this.pnlBondChangePrice.TabIndex = 84;
			this.pnlBondChangePrice.Visible = false;
			// 
			// txtBondChangeLabel
			// 
			this.txtBondChangeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtBondChangeLabel.Font = new System.Drawing.Font( "宋体", 9F );
			this.txtBondChangeLabel.Location = new System.Drawing.Point( 9, 0 );
			this.txtBondChangeLabel.Margin = new System.Windows.Forms.Padding( 0 );
			this.txtBondChangeLabel.Name = "txtBondChangeLabel";
			this.txtBondChangeLabel.Size = new System.Drawing.Size( 103, 25 );
			this.txtBondChangeLabel.TabIndex = 110;
			this.txtBondChangeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtBondPriceB
			// 
			this.txtBondPriceB.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtBondPriceB.Font = new System.Drawing.Font( "宋体", 9F );
			this.txtBondPriceB.Location = new System.Drawing.Point( 112, 0 );
			this.txtBondPriceB.Margin = new System.Windows.Forms.Padding( 0 );
			this.txtBondPriceB.Name = "txtBondPriceB";
			this.txtBondPriceB.Size = new System.Drawing.Size( 140, 25 );
			this.txtBondPriceB.TabIndex = 117;
			this.txtBondPriceB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pnl_BottomBlank
			// 
			this.pnl_BottomBlank.BackColorStyle = PnlBackColorEnum.常规;
			this.pnl_BottomBlank.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
			this.pnl_BottomBlank.Dock = System.Windows.Forms.DockStyle.Top;
			this.pnl_BottomBlank.Location = new System.Drawing.Point( 0, 824 );
			this.pnl_BottomBlank.Margin = new System.Windows.Forms.Padding( 0 );
			this.pnl_BottomBlank.Name = "pnl_BottomBlank";
			this.pnl_BottomBlank.Size = new System.Drawing.Size( 260, 10 );
			this.pnl_BottomBlank.TabIndex = 80;
			// 
			// tlpnlNetValue2
			// 
			this.tlpnlNetValue2.ColumnCount = 2;
			this.tlpnlNetValue2.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 92F ) );
			this.tlpnlNetValue2.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
			this.tlpnlNetValue2.Controls.Add( this.lbl2, 1, 0 );
			this.tlpnlNetValue2.Controls.Add( this.lbl1, 0, 0 );
			this.tlpnlNetValue2.Dock = System.Windows.Forms.DockStyle.Top;
			this.tlpnlNetValue2.Location = new System.Drawing.Point( 0, 805 );
			this.tlpnlNetValue2.Name = "tlpnlNetValue2";
			this.tlpnlNetValue2.Padding = new System.Windows.Forms.Padding( 9, 0, 8, 0 );
			this.tlpnlNetValue2.RowCount = 1;
			this.tlpnlNetValue2.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
			this.tlpnlNetValue2.Size = new System.Drawing.Size( 260, 19 );
			this.tlpnlNetValue2.TabIndex = 78;
			this.tlpnlNetValue2.Visible = false;
			// 
			// lbl2
			// 
			this.lbl2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl2.Location = new System.Drawing.Point( 101, 0 );
			this.lbl2.Margin = new System.Windows.Forms.Padding( 0 );
			this.lbl2.Name = "lbl2";
			this.lbl2.Padding = new System.Windows.Forms.Padding( 0, 0, 2, 0 );
			this.lbl2.Size = new System.Drawing.Size( 151, 20 );
			this.lbl2.TabIndex = 110;
			this.lbl2.Text = "--";
			this.lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbl1
			// 
			this.lbl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl1.Location = new System.Drawing.Point( 9, 0 );
			this.lbl1.Margin = new System.Windows.Forms.Padding( 0 );
			this.lbl1.Name = "lbl1";
			this.lbl1.Size = new System.Drawing.Size( 92, 20 );
			this.lbl1.TabIndex = 109;
			this.lbl1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tlpnlNetValue
			// 
			this.tlpnlNetValue.ColumnCount = 2;
			this.tlpnlNetValue.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 92F ) );
			this.tlpnlNetValue.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
			this.tlpnlNetValue.Controls.Add( this.lblNetValueValue, 1, 0 );
			this.tlpnlNetValue.Controls.Add( this.lblNetValueKey, 0, 0 );
			this.tlpnlNetValue.Dock = System.Windows.Forms.DockStyle.Top;
			this.tlpnlNetValue.Location = new System.Drawing.Point( 0, 786 );
			this.tlpnlNetValue.Name = "tlpnlNetValue";
			this.tlpnlNetValue.Padding = new System.Windows.Forms.Padding( 9, 0, 8, 0 );
			this.tlpnlNetValue.RowCount = 1;
			this.tlpnlNetValue.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
			this.tlpnlNetValue.Size = new System.Drawing.Size( 260, 19 );
			this.tlpnlNetValue.TabIndex = 77;
			// 
			// lblNetValueValue
			// 
			this.lblNetValueValue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblNetValueValue.Location = new System.Drawing.Point( 101, 0 );
			this.lblNetValueValue.Margin = new System.Windows.Forms.Padding( 0 );
			this.lblNetValueValue.Name = "lblNetValueValue";
			this.lblNetValueValue.Padding = new System.Windows.Forms.Padding( 0, 0, 2, 0 );
			this.lblNetValueValue.Size = new System.Drawing.Size( 151, 20 );
			this.lblNetValueValue.TabIndex = 110;
			this.lblNetValueValue.Text = "--";
			this.lblNetValueValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblNetValueKey
			// 
			this.lblNetValueKey.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblNetValueKey.Location = new System.Drawing.Point( 9, 0 );
			this.lblNetValueKey.Margin = new System.Windows.Forms.Padding( 0 );
			this.lblNetValueKey.Name = "lblNetValueKey";
			this.lblNetValueKey.Size = new System.Drawing.Size( 92, 20 );
			this.lblNetValueKey.TabIndex = 109;
			this.lblNetValueKey.Text = "国债最近净值";
			this.lblNetValueKey.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tlpnlCanuse
			// 
			this.tlpnlCanuse.ColumnCount = 2;
			this.tlpnlCanuse.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 92F ) );
			this.tlpnlCanuse.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
			this.tlpnlCanuse.Controls.Add( this.lblAvValue4, 1, 3 );
			this.tlpnlCanuse.Controls.Add( this.lblAvKey4, 0, 3 );
			this.tlpnlCanuse.Controls.Add( this.lblAvValue3, 1, 2 );
			this.tlpnlCanuse.Controls.Add( this.lblAvKey3, 0, 2 );
			this.tlpnlCanuse.Controls.Add( this.lblavailablesamount, 0, 1 );
			this.tlpnlCanuse.Controls.Add( this.lblavailablebamount, 0, 0 );
			this.tlpnlCanuse.Controls.Add( this.lblavailableBNum, 1, 0 );
			this.tlpnlCanuse.Controls.Add( this.lblavailableSNum, 1, 1 );
			this.tlpnlCanuse.Dock = System.Windows.Forms.DockStyle.Top;
			this.tlpnlCanuse.Location = new System.Drawing.Point( 0, 702 );
			this.tlpnlCanuse.Name = "tlpnlCanuse";
			this.tlpnlCanuse.Padding = new System.Windows.Forms.Padding( 9, 0, 8, 0 );
			this.tlpnlCanuse.RowCount = 5;
			this.tlpnlCanuse.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 18F ) );
			this.tlpnlCanuse.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 18F ) );
			this.tlpnlCanuse.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 18F ) );
			this.tlpnlCanuse.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 18F ) );
			this.tlpnlCanuse.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 18F ) );
			this.tlpnlCanuse.Size = new System.Drawing.Size( 260, 84 );
			this.tlpnlCanuse.TabIndex = 74;
			// 
			// lblAvValue4
			// 
			this.lblAvValue4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblAvValue4.Location = new System.Drawing.Point( 101, 54 );
			this.lblAvValue4.Margin = new System.Windows.Forms.Padding( 0 );
			this.lblAvValue4.Name = "lblAvValue4";
			this.lblAvValue4.Padding = new System.Windows.Forms.Padding( 0, 0, 2, 0 );
			this.lblAvValue4.Size = new System.Drawing.Size( 151, 18 );
			this.lblAvValue4.TabIndex = 117;
			this.lblAvValue4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblAvKey4
			// 
			this.lblAvKey4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblAvKey4.Location = new System.Drawing.Point( 9, 54 );
			this.lblAvKey4.Margin = new System.Windows.Forms.Padding( 0 );
			this.lblAvKey4.Name = "lblAvKey4";
			this.lblAvKey4.Size = new System.Drawing.Size( 92, 18 );
			this.lblAvKey4.TabIndex = 116;
			this.lblAvKey4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblAvValue3
			// 
			this.lblAvValue3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblAvValue3.Font = new System.Drawing.Font( "宋体", 9F );
			this.lblAvValue3.Location = new System.Drawing.Point( 101, 36 );
			this.lblAvValue3.Margin = new System.Windows.Forms.Padding( 0 );
			this.lblAvValue3.Name = "lblAvValue3";
			this.lblAvValue3.Padding = new System.Windows.Forms.Padding( 0, 0, 2, 0 );
			this.lblAvValue3.Size = new System.Drawing.Size( 151, 18 );
			this.lblAvValue3.TabIndex = 115;
			this.lblAvValue3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblAvKey3
			// 
			this.lblAvKey3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblAvKey3.Font = new System.Drawing.Font( "宋体", 9F );
			this.lblAvKey3.Location = new System.Drawing.Point( 9, 36 );
			this.lblAvKey3.Margin = new System.Windows.Forms.Padding( 0 );
			this.lblAvKey3.Name = "lblAvKey3";
			this.lblAvKey3.Size = new System.Drawing.Size( 92, 18 );
			this.lblAvKey3.TabIndex = 114;
			this.lblAvKey3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblavailablesamount
			// 
			this.lblavailablesamount.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblavailablesamount.Font = new System.Drawing.Font( "宋体", 9F );
			this.lblavailablesamount.Location = new System.Drawing.Point( 9, 18 );
			this.lblavailablesamount.Margin = new System.Windows.Forms.Padding( 0 );
			this.lblavailablesamount.Name = "lblavailablesamount";
			this.lblavailablesamount.Size = new System.Drawing.Size( 92, 18 );
			this.lblavailablesamount.TabIndex = 112;
			this.lblavailablesamount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblavailablebamount
			// 
			this.lblavailablebamount.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblavailablebamount.Font = new System.Drawing.Font( "宋体", 9F );
			this.lblavailablebamount.Location = new System.Drawing.Point( 9, 0 );
			this.lblavailablebamount.Margin = new System.Windows.Forms.Padding( 0 );
			this.lblavailablebamount.Name = "lblavailablebamount";
			this.lblavailablebamount.Size = new System.Drawing.Size( 92, 18 );
			this.lblavailablebamount.TabIndex = 110;
			this.lblavailablebamount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblavailableBNum
			// 
			this.lblavailableBNum.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblavailableBNum.Font = new System.Drawing.Font( "宋体", 9F );
			this.lblavailableBNum.Location = new System.Drawing.Point( 101, 0 );
			this.lblavailableBNum.Margin = new System.Windows.Forms.Padding( 0 );
			this.lblavailableBNum.Name = "lblavailableBNum";
			this.lblavailableBNum.Padding = new System.Windows.Forms.Padding( 0, 0, 2, 0 );
			this.lblavailableBNum.Size = new System.Drawing.Size( 151, 18 );
			this.lblavailableBNum.TabIndex = 111;
			this.lblavailableBNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblavailableSNum
			// 
			this.lblavailableSNum.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblavailableSNum.Font = new System.Drawing.Font( "宋体", 9F );
			this.lblavailableSNum.Location = new System.Drawing.Point( 101, 18 );
			this.lblavailableSNum.Margin = new System.Windows.Forms.Padding( 0 );
			this.lblavailableSNum.Name = "lblavailableSNum";
			this.lblavailableSNum.Padding = new System.Windows.Forms.Padding( 0, 0, 2, 0 );
			this.lblavailableSNum.Size = new System.Drawing.Size( 151, 18 );
			this.lblavailableSNum.TabIndex = 113;
			this.lblavailableSNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tlpnlMoney
			// 
			this.tlpnlMoney.ColumnCount = 2;
			this.tlpnlMoney.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 92F ) );
			this.tlpnlMoney.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
			this.tlpnlMoney.Controls.Add( this.lblavailablemoneyNum, 1, 1 );
			this.tlpnlMoney.Controls.Add( this.lblavailablemoney, 0, 1 );
			this.tlpnlMoney.Dock = System.Windows.Forms.DockStyle.Top;
			this.tlpnlMoney.Location = new System.Drawing.Point( 0, 682 );
			this.tlpnlMoney.Name = "tlpnlMoney";
			this.tlpnlMoney.Padding = new System.Windows.Forms.Padding( 9, 0, 8, 0 );
			this.tlpnlMoney.RowCount = 3;
			this.tlpnlMoney.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 1F ) );
			this.tlpnlMoney.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 20F ) );
			this.tlpnlMoney.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 1F ) );
			this.tlpnlMoney.Size = new System.Drawing.Size( 260, 20 );
			this.tlpnlMoney.TabIndex = 76;
			// 
			// lblavailablemoneyNum
			// 
			this.lblavailablemoneyNum.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblavailablemoneyNum.Font = new System.Drawing.Font( "宋体", 9F );
			this.lblavailablemoneyNum.Location = new System.Drawing.Point( 101, 1 );
			this.lblavailablemoneyNum.Margin = new System.Windows.Forms.Padding( 0 );
			this.lblavailablemoneyNum.Name = "lblavailablemoneyNum";
			this.lblavailablemoneyNum.Padding = new System.Windows.Forms.Padding( 0, 0, 2, 0 );
			this.lblavailablemoneyNum.Size = new System.Drawing.Size( 151, 20 );
			this.lblavailablemoneyNum.TabIndex = 110;
			this.lblavailablemoneyNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblavailablemoney
			// 
			this.lblavailablemoney.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblavailablemoney.Font = new System.Drawing.Font( "宋体", 9F );
			this.lblavailablemoney.Location = new System.Drawing.Point( 9, 1 );
			this.lblavailablemoney.Margin = new System.Windows.Forms.Padding( 0 );
			this.lblavailablemoney.Name = "lblavailablemoney";
			this.lblavailablemoney.Size = new System.Drawing.Size( 92, 20 );
			this.lblavailablemoney.TabIndex = 109;
			this.lblavailablemoney.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// oTableLayoutPanel1
			// 
			this.oTableLayoutPanel1.ColumnCount = 2;
			this.oTableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 103F ) );
			this.oTableLayoutPanel1.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 100F ) );
			this.oTableLayoutPanel1.Controls.Add( this.lbl_VotingrightsStatus, 0, 0 );
			this.oTableLayoutPanel1.Controls.Add( this.lbl_VieStatus, 0, 1 );
			this.oTableLayoutPanel1.Controls.Add( this.lbl_Str1, 0, 2 );
			this.oTableLayoutPanel1.Controls.Add( this.lbl_Str2, 0, 3 );
			this.oTableLayoutPanel1.Controls.Add( this.lbl_ProfitStatus, 1, 0 );
			this.oTableLayoutPanel1.Controls.Add( this.lbl_RegistrationStatus, 1, 1 );
			this.oTableLayoutPanel1.Controls.Add( this.lbl_Value1, 1, 2 );
			this.oTableLayoutPanel1.Controls.Add( this.lbl_Value2, 1, 3 );
			this.oTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.oTableLayoutPanel1.Location = new System.Drawing.Point( 0, 606 );
			this.oTableLayoutPanel1.Name = "oTableLayoutPanel1";
			this.oTableLayoutPanel1.Padding = new System.Windows.Forms.Padding( 9, 0, 8, 0 );
			this.oTableLayoutPanel1.RowCount = 4;
			this.oTableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 18F ) );
			this.oTableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 18F ) );
			this.oTableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 18F ) );
			this.oTableLayoutPanel1.RowStyles.Add( new System.Windows.Forms.RowStyle( System.Windows.Forms.SizeType.Absolute, 18F ) );
			this.oTableLayoutPanel1.Size = new System.Drawing.Size( 260, 76 );
			this.oTableLayoutPanel1.TabIndex = 79;
			this.oTableLayoutPanel1.Visible = false;
			// 
			// lbl_VotingrightsStatus
			// 
			this.lbl_VotingrightsStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_VotingrightsStatus.Font = new System.Drawing.Font( "宋体", 9F );
			this.lbl_VotingrightsStatus.Location = new System.Drawing.Point( 9, 0 );
			this.lbl_VotingrightsStatus.Margin = new System.Windows.Forms.Padding( 0 );
			this.lbl_VotingrightsStatus.Name = "lbl_VotingrightsStatus";
			this.lbl_VotingrightsStatus.Size = new System.Drawing.Size( 103, 18 );
			this.lbl_VotingrightsStatus.TabIndex = 110;
			this.lbl_VotingrightsStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_VieStatus
			// 
			this.lbl_VieStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_VieStatus.Font = new System.Drawing.Font( "宋体", 9F );
			this.lbl_VieStatus.Location = new System.Drawing.Point( 9, 18 );
			this.lbl_VieStatus.Margin = new System.Windows.Forms.Padding( 0 );
			this.lbl_VieStatus.Name = "lbl_VieStatus";
			this.lbl_VieStatus.Size = new System.Drawing.Size( 103, 18 );
			this.lbl_VieStatus.TabIndex = 112;
			this.lbl_VieStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_Str1
			// 
			this.lbl_Str1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_Str1.Font = new System.Drawing.Font( "宋体", 9F );
			this.lbl_Str1.Location = new System.Drawing.Point( 9, 36 );
			this.lbl_Str1.Margin = new System.Windows.Forms.Padding( 0 );
			this.lbl_Str1.Name = "lbl_Str1";
			this.lbl_Str1.Size = new System.Drawing.Size( 103, 18 );
			this.lbl_Str1.TabIndex = 114;
			this.lbl_Str1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_Str2
			// 
			this.lbl_Str2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_Str2.Location = new System.Drawing.Point( 9, 54 );
			this.lbl_Str2.Margin = new System.Windows.Forms.Padding( 0 );
			this.lbl_Str2.Name = "lbl_Str2";
			this.lbl_Str2.Size = new System.Drawing.Size( 103, 22 );
			this.lbl_Str2.TabIndex = 116;
			this.lbl_Str2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lbl_ProfitStatus
			// 
			this.lbl_ProfitStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_ProfitStatus.Font = new System.Drawing.Font( "宋体", 9F );
			this.lbl_ProfitStatus.Location = new System.Drawing.Point( 112, 0 );
			this.lbl_ProfitStatus.Margin = new System.Windows.Forms.Padding( 0 );
			this.lbl_ProfitStatus.Name = "lbl_ProfitStatus";
			this.lbl_ProfitStatus.Size = new System.Drawing.Size( 140, 18 );
			this.lbl_ProfitStatus.TabIndex = 111;
			this.lbl_ProfitStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbl_RegistrationStatus
			// 
			this.lbl_RegistrationStatus.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_RegistrationStatus.Font = new System.Drawing.Font( "宋体", 9F );
			this.lbl_RegistrationStatus.Location = new System.Drawing.Point( 112, 18 );
			this.lbl_RegistrationStatus.Margin = new System.Windows.Forms.Padding( 0 );
			this.lbl_RegistrationStatus.Name = "lbl_RegistrationStatus";
			this.lbl_RegistrationStatus.Size = new System.Drawing.Size( 140, 18 );
			this.lbl_RegistrationStatus.TabIndex = 113;
			this.lbl_RegistrationStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbl_Value1
			// 
			this.lbl_Value1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_Value1.Font = new System.Drawing.Font( "宋体", 9F );
			this.lbl_Value1.Location = new System.Drawing.Point( 112, 36 );
			this.lbl_Value1.Margin = new System.Windows.Forms.Padding( 0 );
			this.lbl_Value1.Name = "lbl_Value1";
			this.lbl_Value1.Size = new System.Drawing.Size( 140, 18 );
			this.lbl_Value1.TabIndex = 115;
			this.lbl_Value1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbl_Value2
			// 
			this.lbl_Value2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lbl_Value2.Font = new System.Drawing.Font( "宋体", 9F );
			this.lbl_Value2.Location = new System.Drawing.Point( 112, 54 );
			this.lbl_Value2.Margin = new System.Windows.Forms.Padding( 0 );
			this.lbl_Value2.Name = "lbl_Value2";
			this.lbl_Value2.Size = new System.Drawing.Size( 140, 22 );
			this.lbl_Value2.TabIndex = 117;
			this.lbl_Value2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// slblCanuse
			// 
			this.slblCanuse.Dock = System.Windows.Forms.DockStyle.Top;
			this.slblCanuse.Location = new System.Drawing.Point( 0, 605 );
			this.slblCanuse.Name = "slblCanuse";
			this.slblCanuse.Padding = new System.Windows.Forms.Padding( 12, 0, 12, 0 );
			this.slblCanuse.SeparateLine2 = OBorderColorStyle.LightGray;
			this.slblCanuse.SeparateLineDashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
			this.slblCanuse.Size = new System.Drawing.Size( 260, 1 );
			this.slblCanuse.TabIndex = 73;
			this.slblCanuse.UseBorderColorStyle = true;
			this.slblCanuse.Visible = false;
			// 
			// tlpnlUnSimple
			// 
			this.tlpnlUnSimple.ColumnCount = 5;
			this.tlpnlUnSimple.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 31F ) );
			this.tlpnlUnSimple.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
			this.tlpnlUnSimple.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 3F ) );
			this.tlpnlUnSimple.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Absolute, 31F ) );
			this.tlpnlUnSimple.ColumnStyles.Add( new System.Windows.Forms.ColumnStyle( System.Windows.Forms.SizeType.Percent, 50F ) );
			this.tlpnlUnSimple.Controls.Add( this.lblWavgPrice, 1, 5 );
			this.tlpnlUnSimple.Controls.Add( this.lblTurnover, 1, 4 );
			this.tlpnlUnSimple.Controls.Add( this.lblUplimitedPrice, 1, 3 );
			this.tlpnlUnSimple.Controls.Add( this.lblPreClosePrice, 1, 1 );
			this.tlpnlUnSimple.Controls.Add( this.lblLowPrice, 4, 2 );
			this.tlpnlUnSimple.Controls.Add( this.lblHighPrice, 1, 2 );
			this.tlpnlUnSimple.Controls.Add( this.lblOpenPrice, 4, 1 );
			this.tlpnlUnSimple.Controls.Add( this.oSeparateLabel4, 2, 1 );
			this.tlpnlUnSimple.Controls.Add( this.lblPreClose, 0, 1 );
			this.tlpnlUnSimple.Controls.Add( this.lblHigh, 0, 2 );
			this.tlpnlUnSimple.Controls.Add( this.lblUp, 0, 3 );
			this.tlpnlUnSimple.Controls.Add( this.lblAmount, 0, 4 );
			this.tlpnlUnSimple.Controls.Add( this.lblWavg, 0, 5 );
			this.tlpnlUnSimple.Controls.Add( this.lblLastVolNum, 4, 5 );
			this.tlpnlUnSimple.Controls.Add( this.lblVolNum, 4, 4 );
			this.tlpnlUnSimple.Controls.Add( this.lblDownlimitedPrice, 4, 3 );
			this.tlpnlUnSimple.Controls.Add( this.lblOpen, 3, 1 );
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
		}
	}
}

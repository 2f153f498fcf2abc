/*
 * Configures quote-panel price, volume and level-2 buy labels, routing price and quantity clicks
 * to shared handlers.
 */
#region
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using HSUCF.Controls;

#endregion

namespace BRITEREX.BizControl.Bond
{
	public partial class CommonQuotationPanel : OUserControl
	{
		/// <summary>
		/// Level-2 buy rows fill bottom-up: index 1 sits in row 9, index 10 in row 0.
		/// </summary>
		private void InitializeComponentPart2()
		{
			lblTurnover.TabIndex = 100;
			lblTurnover.Text = StringTool.String_.
			GetString(9432);

			lblTurnover.TextAlign = ContentAlignment.MiddleRight;

			lblUplimitedPrice.ButtonStyle =
			OButtonStyle.ValueAndHighLight;

			lblUplimitedPrice.Dock = DockStyle.Fill;
			lblUplimitedPrice.Font = new Font(
			StringTool.String_.GetString(
					1228), 9f,
			FontStyle.Regular, GraphicsUnit.Point,
			(byte)
			134);
			// 
			// lblUplimitedPrice
			// 
			lblUplimitedPrice.ForeColorStyle =
			BtnForeColorEnum.LimitedUp;
			lblUplimitedPrice.IsSkipByDown = false;
			lblUplimitedPrice.IsSkipByUp = false;
			lblUplimitedPrice.Location = new Point(39, 38);
			lblUplimitedPrice.Name = StringTool.
			String_.GetString(9450);

			lblUplimitedPrice.OTextAlign =
			ContentAlignment.MiddleRight;

			lblUplimitedPrice.Size = new Size(80, 18);
			lblUplimitedPrice.TabIndex = 90;
			lblUplimitedPrice.TabStop = false;
			lblUplimitedPrice.Text = StringTool.String_.
			GetString(9488);

			lblUplimitedPrice.Click +=
			lbl_price_click;
			lblPreClosePrice.ButtonStyle =
			OButtonStyle.ValueAndHighLight;

			lblPreClosePrice.Dock = DockStyle.Fill;
			lblPreClosePrice.Font = new Font(
			StringTool.String_.GetString(
					1228), 9f,
			FontStyle.Regular, GraphicsUnit.Point,
			(byte)
			134);
			// 
			// lblPreClosePrice
			// 
			lblPreClosePrice.ForeColorStyle =
			BtnForeColorEnum.Normal;
			lblPreClosePrice.IsSkipByDown = false;
			lblPreClosePrice.IsSkipByUp = false;
			lblPreClosePrice.Location = new Point(39, 2);
			lblPreClosePrice.Name = StringTool.
			String_.GetString(9500);

			lblPreClosePrice.OTextAlign =
			ContentAlignment.MiddleRight;

			lblPreClosePrice.Size = new Size(80, 18);
			lblPreClosePrice.TabIndex = 64;
			lblPreClosePrice.TabStop = false;
			lblPreClosePrice.Text = StringTool.String_.
			GetString(9536);

			lblPreClosePrice.Click +=
			lbl_price_click;
			lblLowPrice.ButtonStyle =
			OButtonStyle.ValueAndHighLight;

			lblLowPrice.Dock = DockStyle.Fill;
			lblLowPrice.ForeColorStyle =
			BtnForeColorEnum.Normal;
			lblLowPrice.IsSkipByDown = false;
			lblLowPrice.IsSkipByUp = false;
			lblLowPrice.Location = new Point(153, 20);
			lblLowPrice.Name = StringTool.
			String_.GetString(9548);

			lblLowPrice.OTextAlign =
			ContentAlignment.MiddleRight;

			lblLowPrice.Size = new Size(80, 18);
			lblLowPrice.TabIndex = 109;
			lblLowPrice.TabStop = false;
			lblLowPrice.Text = StringTool.String_.
			GetString(9536);

			lblLowPrice.Click +=
			lbl_price_click;
			lblHighPrice.ButtonStyle =
			OButtonStyle.ValueAndHighLight;

			lblHighPrice.Dock = DockStyle.Fill;
			lblHighPrice.Font = new Font(
			StringTool.String_.GetString(
					1228), 9f,
			FontStyle.Regular, GraphicsUnit.Point,
			(byte)
			134);
			// 
			// lblHighPrice
			// 
			lblHighPrice.ForeColorStyle =
			BtnForeColorEnum.Normal;
			lblHighPrice.IsSkipByDown = false;
			lblHighPrice.IsSkipByUp = false;
			lblHighPrice.Location = new Point(39, 20);
			lblHighPrice.Name = StringTool.
			String_.GetString(9574);

			lblHighPrice.OTextAlign =
			ContentAlignment.MiddleRight;

			lblHighPrice.Size = new Size(80, 18);
			lblHighPrice.TabIndex = 108;
			lblHighPrice.TabStop = false;
			lblHighPrice.Text = StringTool.String_.
			GetString(9536);

			lblHighPrice.Click +=
			lbl_price_click;
			lblOpenPrice.ButtonStyle =
			OButtonStyle.ValueAndHighLight;

			lblOpenPrice.Dock = DockStyle.Fill;
			lblOpenPrice.Font = new Font(
			StringTool.String_.GetString(
					1228), 9f,
			FontStyle.Regular, GraphicsUnit.Point,
			(byte)
			134);
			// 
			// lblOpenPrice
			// 
			lblOpenPrice.ForeColorStyle =
			BtnForeColorEnum.Normal;
			lblOpenPrice.IsSkipByDown = false;
			lblOpenPrice.IsSkipByUp = false;
			lblOpenPrice.Location = new Point(153, 2);
			lblOpenPrice.Name = StringTool.
			String_.GetString(9602);

			lblOpenPrice.OTextAlign =
			ContentAlignment.MiddleRight;

			lblOpenPrice.Size = new Size(80, 18);
			lblOpenPrice.TabIndex = 107;
			lblOpenPrice.TabStop = false;
			lblOpenPrice.Text = StringTool.String_.
			GetString(9536);

			lblOpenPrice.Click +=
			lbl_price_click;
			oSeparateLabel4.Dock = DockStyle.Left;
			oSeparateLabel4.Location = new Point(119, 2);
			oSeparateLabel4.Margin = new Padding(0, 0, 3, 0);
			oSeparateLabel4.Name = StringTool.
			String_.GetString(9630);

			oSeparateLabel4.Padding =
			new Padding(0, 4, 0, 3);
			tlpnlUnSimple.SetRowSpan(oSeparateLabel4, 5);
			oSeparateLabel4.SeparateDirection =
			SeparateDirection.RightBottom;

			oSeparateLabel4.SeparateLine2 = OBorderColorStyle.Dimgray;
			oSeparateLabel4.SeparateLineDashStyle = DashStyle.Dash;
			oSeparateLabel4.Size = new Size(1, 90);
			oSeparateLabel4.TabIndex = 92;
			oSeparateLabel4.UseBorderColorStyle = true;
			lblPreClose.Dock = DockStyle.Fill;
			lblPreClose.Font = new Font(
			StringTool.String_.GetString(
					1228), 9f);
			lblPreClose.Location = new Point(8, 2);
			lblPreClose.Margin = new Padding(0);
			lblPreClose.Name = StringTool.
			String_.GetString(9664);

			lblPreClose.Padding =
			new Padding(0, 0, 0, 1);
			lblPreClose.Size = new Size(31, 18);
			lblPreClose.TabIndex = 85;
			lblPreClose.Text = StringTool.String_.
			GetString(9690);

			lblPreClose.TextAlign =
			ContentAlignment.MiddleLeft;
			lblHigh.Dock = DockStyle.Fill;
			lblHigh.Font = new Font(
			StringTool.String_.GetString(
					1228), 9f);
			lblHigh.Location = new Point(8, 20);
			lblHigh.Margin = new Padding(0);
			lblHigh.Name = StringTool.
			String_.GetString(9698);

			lblHigh.Padding = new Padding(0, 0, 0, 1);
			lblHigh.Size = new Size(31, 18);
			lblHigh.TabIndex = 87;
			lblHigh.Text = StringTool.String_.
			GetString(9716);

			lblHigh.TextAlign = ContentAlignment.MiddleLeft;
			lblUp.Dock = DockStyle.Fill;
			lblUp.Font = new Font(
			StringTool.String_.GetString(
					1228), 9f);
			lblUp.Location = new Point(8, 38);
			lblUp.Margin = new Padding(0);
			lblUp.Name = StringTool.
			String_.GetString(9724);

			lblUp.Padding = new Padding(0, 0, 0, 2);
			lblUp.Size = new Size(31, 18);
			lblUp.TabIndex = 89;
			lblUp.Text = StringTool.String_.
			GetString(9738);

			lblUp.TextAlign = ContentAlignment.MiddleLeft;
			lblAmount.Dock = DockStyle.Fill;
			lblAmount.Font = new Font(
			StringTool.String_.GetString(
					1228), 9f);
			lblAmount.Location = new Point(8, 56);
			lblAmount.Margin = new Padding(0);
			lblAmount.Name = StringTool.
			String_.GetString(9746);

			lblAmount.Padding = new Padding(0, 0, 0, 2);
			lblAmount.Size = new Size(31, 18);
			lblAmount.TabIndex = 99;
			lblAmount.Text = StringTool.String_.
			GetString(9768);

			lblAmount.TextAlign =
			ContentAlignment.MiddleLeft;
			lblWavg.Dock = DockStyle.Fill;
			lblWavg.Font = new Font(
			StringTool.String_.GetString(
					1228), 9f);
			lblWavg.Location = new Point(8, 74);
			lblWavg.Margin = new Padding(0);
			lblWavg.Name = StringTool.
			String_.GetString(9776);

			lblWavg.Padding = new Padding(0, 0, 0, 2);
			lblWavg.Size = new Size(31, 18);
			lblWavg.TabIndex = 101;
			lblWavg.Text = StringTool.String_.
			GetString(9794);

			lblWavg.TextAlign =
			ContentAlignment.MiddleLeft;
			lblLastVolNum.Dock = DockStyle.Fill;
			lblLastVolNum.Font = new Font(
			StringTool.String_.GetString(
					1228), 9f,
			FontStyle.Regular, GraphicsUnit.Point,
			(byte)
			134);
			lblLastVolNum.Location = new Point(153, 74);
			lblLastVolNum.Margin = new Padding(0);
			lblLastVolNum.Name = StringTool.
			String_.GetString(9802);

			lblLastVolNum.Size = new Size(80, 18);
			lblLastVolNum.TabIndex = 106;
			lblLastVolNum.Text = StringTool.String_.
			GetString(9832);

			lblLastVolNum.TextAlign =
			ContentAlignment.MiddleRight;
			lblVolNum.Dock = DockStyle.Fill;
			lblVolNum.Font = new Font(
			StringTool.String_.GetString(
					1228), 9f,
			FontStyle.Regular, GraphicsUnit.Point,
			(byte)
			134);
			lblVolNum.Location = new Point(153, 56);
			lblVolNum.Margin = new Padding(0);
			lblVolNum.Name = StringTool.
			String_.GetString(9842);

			lblVolNum.Size = new Size(80, 18);
			lblVolNum.TabIndex = 104;
			lblVolNum.Text = StringTool.String_.
			GetString(9864);

			lblVolNum.TextAlign = ContentAlignment.MiddleRight;
			// 
			// lblDownlimitedPrice
			// 
			lblDownlimitedPrice.ButtonStyle =
			OButtonStyle.ValueAndHighLight;

			lblDownlimitedPrice.Dock = DockStyle.Fill;
			lblDownlimitedPrice.Font = new Font(
			StringTool.String_.GetString(
					1228), 9f,
			FontStyle.Regular, GraphicsUnit.Point,
			(byte)
			134);
			lblDownlimitedPrice.ForeColorStyle =
			BtnForeColorEnum.LimitedDown;
			lblDownlimitedPrice.IsSkipByDown = false;
			lblDownlimitedPrice.IsSkipByUp = false;
			lblDownlimitedPrice.Location = new Point(153, 38);
			lblDownlimitedPrice.Name = StringTool.
			String_.GetString(9878);

			lblDownlimitedPrice.OTextAlign =
			ContentAlignment.MiddleRight;

			lblDownlimitedPrice.Size = new Size(80, 18);
			lblDownlimitedPrice.TabIndex = 97;
			lblDownlimitedPrice.TabStop = false;
			lblDownlimitedPrice.Text = StringTool.String_.
			GetString(9920);

			lblDownlimitedPrice.Click +=
			lbl_price_click;
			lblOpen.Dock = DockStyle.Fill;
			lblOpen.Font = new Font(StringTool.String_.GetString(
					1228), 9f);
			lblOpen.Location = new Point(122, 2);
			lblOpen.Margin = new Padding(0);
			lblOpen.Name = StringTool.
			String_.GetString(9932);

			lblOpen.Padding = new Padding(0, 0, 0, 2);
			lblOpen.Size = new Size(31, 18);
			lblOpen.TabIndex = 92;
			lblOpen.Text = StringTool.String_.
			GetString(9950);

			lblOpen.TextAlign = ContentAlignment.MiddleLeft;
			lblLow.Dock = DockStyle.Fill;
			lblLow.Font = new Font(StringTool.String_.GetString(
					1228), 9f);
			lblLow.Location = new Point(122, 20);
			lblLow.Margin = new Padding(0);
			lblLow.Name = StringTool.
			String_.GetString(9958);

			lblLow.Padding = new Padding(0, 0, 0, 2);
			lblLow.Size = new Size(31, 18);
			lblLow.TabIndex = 94;
			lblLow.Text = StringTool.String_.
			GetString(9974);

			lblLow.TextAlign = ContentAlignment.MiddleLeft;
			lblVol.Dock = DockStyle.Fill;
			lblVol.Font = new Font(StringTool.String_.GetString(
					1228), 9f);
			lblVol.Location = new Point(122, 56);
			lblVol.Margin = new Padding(0);
			lblVol.Name = StringTool.
			String_.GetString(9982);

			lblVol.Padding = new Padding(0, 0, 0, 2);
			lblVol.Size = new Size(31, 18);
			lblVol.TabIndex = 103;
			lblVol.Text = StringTool.String_.
			GetString(9998);

			lblVol.TextAlign = ContentAlignment.MiddleLeft;
			lblLastVol.Dock = DockStyle.Fill;
			lblLastVol.Font = new Font(
			StringTool.String_.GetString(
					1228), 9f);
			lblLastVol.Location = new Point(122, 74);
			lblLastVol.Margin = new Padding(0);
			lblLastVol.Name = StringTool.
			String_.GetString(10006);

			lblLastVol.Padding = new Padding(0, 0, 0, 2);
			lblLastVol.Size = new Size(31, 18);
			lblLastVol.TabIndex = 105;
			lblLastVol.Text = StringTool.String_.
			GetString(10030);

			lblLastVol.TextAlign =
			ContentAlignment.MiddleLeft;
			lblDown.Dock = DockStyle.Fill;
			lblDown.Font = new Font(
			StringTool.String_.GetString(
					1228), 9f);
			lblDown.Location = new Point(122, 38);
			lblDown.Margin = new Padding(0);
			lblDown.Name = StringTool.
			String_.GetString(10038);

			lblDown.Padding = new Padding(0, 0, 0, 2);
			lblDown.Size = new Size(31, 18);
			lblDown.TabIndex = 96;
			lblDown.Text = StringTool.String_.
			GetString(10056);

			lblDown.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// tlpnlSimple
			// 
			tlpnlSimple.BackColorStyle =
			PnlBackColorEnum.Black;

			tlpnlSimple.Controls.Add(this.lblDayAveragePrice);
			tlpnlSimple.Controls.Add(this.
			lblDayAverage);

			tlpnlSimple.Controls.Add(this.lblClosePrice);
			tlpnlSimple.Controls.Add(this.lblClose);
			tlpnlSimple.Controls.Add(this.slSimple);
			tlpnlSimple.Controls.Add(this.lblTop);
			tlpnlSimple.Controls.Add(this.
			lblBottomPrice);

			tlpnlSimple.Controls.Add(this.lblTopPrice);
			tlpnlSimple.Controls.Add(this.lblBottom);
			tlpnlSimple.Dock = DockStyle.Top;
			tlpnlSimple.Location = new Point(0, 485);
			tlpnlSimple.Name = StringTool.
			String_.GetString(10064);

			tlpnlSimple.Size = new Size(240, 24);
			tlpnlSimple.TabIndex = 12;
			lblDayAveragePrice.ButtonStyle =
			OButtonStyle.ValueAndHighLight;

			lblDayAveragePrice.Font = new Font(
			StringTool.String_.GetString(
					1228), 9f,
			FontStyle.Regular, GraphicsUnit.Point,
			(byte)
			134);
			lblDayAveragePrice.ForeColorStyle =
			BtnForeColorEnum.Equi;

			lblDayAveragePrice.IsSkipByDown = false;
			lblDayAveragePrice.IsSkipByUp = false;
			lblDayAveragePrice.Location = new Point(160, 20);
			lblDayAveragePrice.Name = StringTool.
			String_.GetString(10090);

			lblDayAveragePrice.OTextAlign =
			ContentAlignment.MiddleRight;

			lblDayAveragePrice.Size = new Size(60, 20);
			lblDayAveragePrice.TabIndex = 102;
			lblDayAveragePrice.TabStop = false;
			lblDayAveragePrice.Text = StringTool.String_.
			GetString(9488);

			lblDayAveragePrice.Visible = false;
			lblDayAverage.Font = new Font(
			StringTool.String_.GetString(
					1228), 9f);
			lblDayAverage.ImageAlign = ContentAlignment.MiddleLeft;
			lblDayAverage.Location = new Point(116, 22);
			lblDayAverage.Margin = new Padding(0);
			lblDayAverage.Name = StringTool.
			String_.GetString(10130);

			lblDayAverage.Padding =
			new Padding(0, 0, 0, 2);
			lblDayAverage.Size = new Size(43, 17);
			lblDayAverage.TabIndex = 101;
			lblDayAverage.Text = StringTool.String_.
			GetString(10160);

			lblDayAverage.TextAlign =
			ContentAlignment.MiddleLeft;
			lblDayAverage.Visible = false;
			lblClosePrice.ButtonStyle =
			OButtonStyle.ValueAndHighLight;

			lblClosePrice.Font = new Font(
			StringTool.String_.GetString(
					1228), 9f,
			FontStyle.Regular, GraphicsUnit.Point,
			(byte)
			134);
			lblClosePrice.ForeColorStyle =
			BtnForeColorEnum.Equi;

			lblClosePrice.IsSkipByDown = false;
			lblClosePrice.IsSkipByUp = false;
			lblClosePrice.Location = new Point(54, 20);
			lblClosePrice.Name = StringTool.
			String_.GetString(10170);

			lblClosePrice.OTextAlign =
			ContentAlignment.MiddleRight;

			lblClosePrice.Size = new Size(60, 20);
			lblClosePrice.TabIndex = 100;
			lblClosePrice.TabStop = false;
			lblClosePrice.Text = StringTool.String_.
			GetString(9488);

			lblClosePrice.Visible = false;
			lblClose.Font = new Font(
			StringTool.String_.GetString(
					1228), 9f);
			lblClose.ImageAlign = ContentAlignment.MiddleLeft;
			lblClose.Location = new Point(11, 22);
			lblClose.Margin = new Padding(0);
			lblClose.Name = StringTool.
			String_.GetString(10200);

			lblClose.Padding = new Padding(0, 0, 0, 2);
			lblClose.Size = new Size(43, 17);
			lblClose.TabIndex = 99;
			lblClose.Text = StringTool.String_.
			GetString(10220);

			lblClose.TextAlign = ContentAlignment.MiddleLeft;
			lblClose.Visible = false;
			// 
			// slSimple
			// 
			slSimple.Location = new Point(114, 2);
			slSimple.Margin = new Padding(0, 0, 3, 0);
			slSimple.Name = StringTool.
			String_.GetString(10230);

			slSimple.Padding =
			new Padding(0, 5, 0, 3);
			slSimple.SeparateDirection =
			SeparateDirection.RightBottom;

			slSimple.SeparateLineDashStyle = DashStyle.Dash;
			slSimple.Size = new Size(1, 20);
			slSimple.TabIndex = 98;
			lblTop.Font = new Font(StringTool.String_.GetString(
					1228), 9f);
			lblTop.ImageAlign = ContentAlignment.MiddleLeft;
			lblTop.Location = new Point(8, 4);
			lblTop.Margin = new Padding(0);
			lblTop.Name = StringTool.
			String_.GetString(10250);

			lblTop.Padding = new Padding(0, 0, 0, 2);
			lblTop.Size = new Size(31, 17);
			lblTop.TabIndex = 89;
			lblTop.Text = StringTool.String_.
			GetString(9738);

			lblTop.TextAlign = ContentAlignment.MiddleLeft;
			lblBottomPrice.ButtonStyle =
			OButtonStyle.ValueAndHighLight;

			lblBottomPrice.Font = new Font(
			StringTool.String_.GetString(
					1228), 9f,
			FontStyle.Regular, GraphicsUnit.Point,
			(byte)
			134);
			lblBottomPrice.ForeColorStyle =
			BtnForeColorEnum.LimitedDown;

			lblBottomPrice.IsSkipByDown = false;
			lblBottomPrice.IsSkipByUp = false;
			lblBottomPrice.Location = new Point(158, 2);
			lblBottomPrice.Name = StringTool.
			String_.GetString(10266);

			lblBottomPrice.OTextAlign =
			ContentAlignment.MiddleRight;

			lblBottomPrice.Size = new Size(63, 20);
			lblBottomPrice.TabIndex = 97;
			lblBottomPrice.TabStop = false;
			lblBottomPrice.Text = StringTool.String_.
			GetString(9920);

			lblBottomPrice.Click +=
			lbl_price_click;
			lblTopPrice.ButtonStyle =
			OButtonStyle.ValueAndHighLight;

			lblTopPrice.Font = new Font(
			StringTool.String_.GetString(
					1228), 9f,
			FontStyle.Regular, GraphicsUnit.Point,
			(byte)
			134);
			lblTopPrice.ForeColorStyle =
			BtnForeColorEnum.LimitedUp;

			lblTopPrice.IsSkipByDown = false;
			lblTopPrice.IsSkipByUp = false;
			lblTopPrice.Location = new Point(51, 2);
			lblTopPrice.Name = StringTool.
			String_.GetString(10298);

			lblTopPrice.OTextAlign =
			ContentAlignment.MiddleRight;

			lblTopPrice.Size = new Size(62, 20);
			lblTopPrice.TabIndex = 90;
			lblTopPrice.TabStop = false;
			lblTopPrice.Text = StringTool.String_.
			GetString(9488);

			lblTopPrice.Click +=
			lbl_price_click;
			lblBottom.Font = new Font(StringTool.String_.GetString(
					1228), 9f);
			lblBottom.Location = new Point(116, 4);
			lblBottom.Margin = new Padding(0);
			lblBottom.Name = StringTool.
			String_.GetString(10324);

			lblBottom.Padding = new Padding(0, 0, 0, 2);
			lblBottom.Size = new Size(31, 17);
			lblBottom.TabIndex = 96;
			lblBottom.Text = StringTool.String_.
			GetString(10056);

			lblBottom.TextAlign =
			ContentAlignment.MiddleLeft;
			oSeparateLabel7.Dock = DockStyle.Top;
			oSeparateLabel7.Location = new Point(0, 484);
			oSeparateLabel7.Name = StringTool.
			String_.GetString(10346);

			oSeparateLabel7.Padding =
			new Padding(12, 0, 12, 0);
			oSeparateLabel7.SeparateLine2 = OBorderColorStyle.Dimgray;
			oSeparateLabel7.SeparateLineDashStyle = DashStyle.Dash;
			oSeparateLabel7.Size = new Size(240, 1);
			oSeparateLabel7.TabIndex = 71;
			oSeparateLabel7.UseBorderColorStyle = true;
			// 
			// level2Panel
			// 
			level2Panel.Controls.Add(tlpnlL2Buy);
			level2Panel.Controls.Add(oSplitter1);
			level2Panel.Controls.Add(tlpnlL2Sell);
			level2Panel.Dock = DockStyle.Top;
			level2Panel.Location = new Point(0, 272);
			level2Panel.Name = StringTool.
			String_.GetString(10380);

			level2Panel.Size = new Size(240, 212);
			level2Panel.TabIndex = 83;
			level2Panel.Visible = false;
			tlpnlL2Buy.ColumnCount = 3;

			tlpnlL2Buy.ColumnStyles.Add(new ColumnStyle(
					SizeType.Absolute, 34F));

			tlpnlL2Buy.ColumnStyles.Add(new ColumnStyle(
					SizeType.Percent, 55F));

			tlpnlL2Buy.ColumnStyles.Add(new ColumnStyle(
					SizeType.Percent, 45F));

			tlpnlL2Buy.Controls.Add(this.lblL2BuyNum1, 2, 9);
			tlpnlL2Buy.Controls.Add(this.
			lblL2BuyNum2, 2, 8);

			tlpnlL2Buy.Controls.Add(this.lblL2BuyNum3, 2, 7);
			tlpnlL2Buy.Controls.Add(this.
			lblL2BuyNum4, 2, 6);

			tlpnlL2Buy.Controls.Add(this.lblL2BuyNum5, 2, 5);
			tlpnlL2Buy.Controls.Add(this.
			lblL2BuyNum6, 2, 4);

			tlpnlL2Buy.Controls.Add(this.lblL2BuyNum7, 2, 3);
			tlpnlL2Buy.Controls.Add(this.
			lblL2BuyNum8, 2, 2);

			tlpnlL2Buy.Controls.Add(this.lblL2BuyNum9, 2, 1);
			tlpnlL2Buy.Controls.Add(this.
			lblL2BuyNum10, 2, 0);

			tlpnlL2Buy.Controls.Add(this.lblL2BuyPrice1, 1, 9);
			tlpnlL2Buy.Controls.Add(this.
			lblL2BuyPrice2, 1, 8);

			tlpnlL2Buy.Controls.Add(this.lblL2BuyPrice3, 1, 7);
			tlpnlL2Buy.Controls.Add(this.
			lblL2BuyPrice4, 1, 6);

			tlpnlL2Buy.Controls.Add(this.lblL2BuyPrice5, 1, 5);
			tlpnlL2Buy.Controls.Add(this.
			lblL2BuyPrice6, 1, 4);

			tlpnlL2Buy.Controls.Add(this.lblL2BuyPrice7, 1, 3);
			tlpnlL2Buy.Controls.Add(this.
			lblL2BuyPrice8, 1, 2);

			tlpnlL2Buy.Controls.Add(this.lblL2BuyPrice9, 1, 1);
			tlpnlL2Buy.Controls.Add(this.
			lblL2BuyPrice10, 1, 0);

			tlpnlL2Buy.Controls.Add(this.lblL2Buy10, 0, 0);
			tlpnlL2Buy.Controls.Add(this.
			lblL2Buy9, 0, 1);

			tlpnlL2Buy.Controls.Add(this.lblL2Buy8, 0, 2);
			tlpnlL2Buy.Controls.Add(this.
			lblL2Buy7, 0, 3);

			tlpnlL2Buy.Controls.Add(this.lblL2Buy6, 0, 4);
			tlpnlL2Buy.Controls.Add(this.
			lblL2Buy5, 0, 5);

			tlpnlL2Buy.Controls.Add(this.lblL2Buy4, 0, 6);
			tlpnlL2Buy.Controls.Add(this.
			lblL2Buy3, 0, 7);

			tlpnlL2Buy.Controls.Add(this.lblL2Buy2, 0, 8);
			tlpnlL2Buy.Controls.Add(this.
			lblL2Buy1, 0, 9);

			tlpnlL2Buy.Dock = DockStyle.Fill;
			tlpnlL2Buy.Location = new Point(120, 0);
			tlpnlL2Buy.Name = StringTool.
			String_.GetString(10406);

			tlpnlL2Buy.Padding = new Padding(8, 0, 7, 0);
			tlpnlL2Buy.RowCount = 16;

			tlpnlL2Buy.RowStyles.Add(new RowStyle(
					SizeType.Absolute, 20F));

			tlpnlL2Buy.RowStyles.Add(new RowStyle(
					SizeType.Absolute, 20F));

			tlpnlL2Buy.RowStyles.Add(new RowStyle(
					SizeType.Absolute, 20F));

			tlpnlL2Buy.RowStyles.Add(new RowStyle(
					SizeType.Absolute, 20F));

			tlpnlL2Buy.RowStyles.Add(new RowStyle(
					SizeType.Absolute, 20F));

			tlpnlL2Buy.RowStyles.Add(new RowStyle(
					SizeType.Absolute, 20F));

			tlpnlL2Buy.RowStyles.Add(new RowStyle(
					SizeType.Absolute, 20F));

			tlpnlL2Buy.RowStyles.Add(new RowStyle(
					SizeType.Absolute, 20F));

			tlpnlL2Buy.RowStyles.Add(new RowStyle(
					SizeType.Absolute, 20F));

			tlpnlL2Buy.RowStyles.Add(new RowStyle(
					SizeType.Absolute, 20F));

			tlpnlL2Buy.RowStyles.Add(new RowStyle(
					SizeType.Absolute, 20F));

			tlpnlL2Buy.RowStyles.Add(new RowStyle(
					SizeType.Absolute, 20F));

			tlpnlL2Buy.RowStyles.Add(new RowStyle(
					SizeType.Absolute, 20F));

			tlpnlL2Buy.RowStyles.Add(new RowStyle(
					SizeType.Absolute, 20F));

			tlpnlL2Buy.RowStyles.Add(new RowStyle(
					SizeType.Absolute, 20F));

			tlpnlL2Buy.RowStyles.Add(new RowStyle(
					SizeType.Absolute, 20F));

			tlpnlL2Buy.Size = new Size(120, 212);
			tlpnlL2Buy.TabIndex = 81;
			lblL2BuyNum1.ButtonStyle =
			OButtonStyle.ValueAndHighLight;

			lblL2BuyNum1.Dock = DockStyle.Fill;
			lblL2BuyNum1.ForeColorStyle =
			BtnForeColorEnum.Buy;

			lblL2BuyNum1.IsSkipByDown = false;
			lblL2BuyNum1.IsSkipByUp = false;
			lblL2BuyNum1.Location = new Point(81, 180);
			lblL2BuyNum1.Name = StringTool.
			String_.GetString(10430);

			lblL2BuyNum1.OTextAlign =
			ContentAlignment.MiddleRight;

			lblL2BuyNum1.Size = new Size(32, 20);
			lblL2BuyNum1.TabIndex = 136;
			lblL2BuyNum1.TabStop = false;
			lblL2BuyNum1.Text = StringTool.String_.
			GetString(400);

			lblL2BuyNum1.Click +=
			lbl_num_click;
			lblL2BuyNum2.ButtonStyle =
			OButtonStyle.ValueAndHighLight;

			lblL2BuyNum2.Dock = DockStyle.Fill;
			lblL2BuyNum2.ForeColorStyle =
			BtnForeColorEnum.Buy;

			lblL2BuyNum2.IsSkipByDown = false;
			lblL2BuyNum2.IsSkipByUp = false;
			lblL2BuyNum2.Location = new Point(81, 160);
			lblL2BuyNum2.Name = StringTool.
			String_.GetString(10458);

			lblL2BuyNum2.OTextAlign =
			ContentAlignment.MiddleRight;

			lblL2BuyNum2.Size = new Size(32, 20);
			lblL2BuyNum2.TabIndex = 137;
			lblL2BuyNum2.TabStop = false;
			lblL2BuyNum2.Text = StringTool.String_.
			GetString(400);

			lblL2BuyNum2.Click +=
			lbl_num_click;
			lblL2BuyNum3.ButtonStyle =
			OButtonStyle.ValueAndHighLight;

			lblL2BuyNum3.Dock = DockStyle.Fill;
			lblL2BuyNum3.ForeColorStyle =
			BtnForeColorEnum.Buy;

			lblL2BuyNum3.IsSkipByDown = false;
			lblL2BuyNum3.IsSkipByUp = false;
			lblL2BuyNum3.Location = new Point(81, 140);
			lblL2BuyNum3.Name = StringTool.
			String_.GetString(10486);

			lblL2BuyNum3.OTextAlign =
			ContentAlignment.MiddleRight;

			lblL2BuyNum3.Size = new Size(32, 20);
			lblL2BuyNum3.TabIndex = 138;
			lblL2BuyNum3.TabStop = false;
			lblL2BuyNum3.Text = StringTool.String_.
			GetString(400);

			lblL2BuyNum3.Click +=
			lbl_num_click;
			lblL2BuyNum4.ButtonStyle =
			OButtonStyle.ValueAndHighLight;

			lblL2BuyNum4.Dock = DockStyle.Fill;
			lblL2BuyNum4.ForeColorStyle =
			BtnForeColorEnum.Buy;

			lblL2BuyNum4.IsSkipByDown = false;
			lblL2BuyNum4.IsSkipByUp = false;
			lblL2BuyNum4.Location = new Point(81, 120);
			lblL2BuyNum4.Name = StringTool.
			String_.GetString(10514);

			lblL2BuyNum4.OTextAlign =
			ContentAlignment.MiddleRight;

			lblL2BuyNum4.Size = new Size(32, 20);
			lblL2BuyNum4.TabIndex = 139;
			lblL2BuyNum4.TabStop = false;
			lblL2BuyNum4.Text = StringTool.String_.
			GetString(400);

			lblL2BuyNum4.Click +=
			lbl_num_click;
			lblL2BuyNum5.ButtonStyle =
			OButtonStyle.ValueAndHighLight;

			lblL2BuyNum5.Dock = DockStyle.Fill;
			lblL2BuyNum5.ForeColorStyle =
			BtnForeColorEnum.Buy;

			lblL2BuyNum5.IsSkipByDown = false;
			lblL2BuyNum5.IsSkipByUp = false;
			lblL2BuyNum5.Location = new Point(81, 100);
			lblL2BuyNum5.Name = StringTool.
			String_.GetString(10542);

			lblL2BuyNum5.OTextAlign =
			ContentAlignment.MiddleRight;

			lblL2BuyNum5.Size = new Size(32, 20);
			lblL2BuyNum5.TabIndex = 140;
			lblL2BuyNum5.TabStop = false;
			lblL2BuyNum5.Text = StringTool.String_.
			GetString(400);

			lblL2BuyNum5.Click +=
			lbl_num_click;
			lblL2BuyNum6.ButtonStyle =
			OButtonStyle.ValueAndHighLight;

			lblL2BuyNum6.Dock = DockStyle.Fill;
			lblL2BuyNum6.ForeColorStyle =
			BtnForeColorEnum.Buy;

			lblL2BuyNum6.IsSkipByDown = false;
			lblL2BuyNum6.IsSkipByUp = false;
			lblL2BuyNum6.Location = new Point(81, 80);
			lblL2BuyNum6.Name = StringTool.
			String_.GetString(10570);

			lblL2BuyNum6.OTextAlign =
			ContentAlignment.MiddleRight;

			lblL2BuyNum6.Size = new Size(32, 20);
			lblL2BuyNum6.TabIndex = 141;
			lblL2BuyNum6.TabStop = false;
			lblL2BuyNum6.Text = StringTool.String_.
			GetString(400);

			lblL2BuyNum6.Click +=
			lbl_num_click;
			lblL2BuyNum7.ButtonStyle =
			OButtonStyle.ValueAndHighLight;

			lblL2BuyNum7.Dock = DockStyle.Fill;
			lblL2BuyNum7.ForeColorStyle =
			BtnForeColorEnum.Buy;

			lblL2BuyNum7.IsSkipByDown = false;
			lblL2BuyNum7.IsSkipByUp = false;
			lblL2BuyNum7.Location = new Point(81, 60);
			lblL2BuyNum7.Name = StringTool.
			String_.GetString(10598);

			lblL2BuyNum7.OTextAlign =
			ContentAlignment.MiddleRight;

			lblL2BuyNum7.Size = new Size(32, 20);
			lblL2BuyNum7.TabIndex = 142;
			lblL2BuyNum7.TabStop = false;
			lblL2BuyNum7.Text = StringTool.String_.
			GetString(400);

			lblL2BuyNum7.Click +=
			lbl_num_click;
			lblL2BuyNum8.ButtonStyle =
			OButtonStyle.ValueAndHighLight;

			lblL2BuyNum8.Dock = DockStyle.Fill;
			lblL2BuyNum8.ForeColorStyle =
			BtnForeColorEnum.Buy;

			lblL2BuyNum8.IsSkipByDown = false;
			lblL2BuyNum8.IsSkipByUp = false;
			lblL2BuyNum8.Location = new Point(81, 40);
			lblL2BuyNum8.Name = StringTool.
			String_.GetString(10626);

			lblL2BuyNum8.OTextAlign =
			ContentAlignment.MiddleRight;

			lblL2BuyNum8.Size = new Size(32, 20);
			lblL2BuyNum8.TabIndex = 143;
			lblL2BuyNum8.TabStop = false;
			lblL2BuyNum8.Text = StringTool.String_.
			GetString(400);

			lblL2BuyNum8.Click +=
			lbl_num_click;
			lblL2BuyNum9.ButtonStyle =
			OButtonStyle.ValueAndHighLight;

			lblL2BuyNum9.Dock = DockStyle.Fill;
			lblL2BuyNum9.ForeColorStyle =
			BtnForeColorEnum.Buy;

			lblL2BuyNum9.IsSkipByDown = false;
			lblL2BuyNum9.IsSkipByUp = false;
			lblL2BuyNum9.Location = new Point(81, 20);
			lblL2BuyNum9.Name = StringTool.
			String_.GetString(10654);
		}
	}
}

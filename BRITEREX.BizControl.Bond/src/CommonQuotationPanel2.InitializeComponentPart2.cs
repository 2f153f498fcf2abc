using BRITEREX.BaseControlWF;

namespace BRITEREX.BizControl.Bond
{
    partial class CommonQuotationPanel2
    {
        private void InitializeComponentPart2()
        {
            this.tlpnlUnSimple.Controls.Add(this.lblLow, 3, 2);
            this.tlpnlUnSimple.Controls.Add(this.lblVol, 3, 4);
            this.tlpnlUnSimple.Controls.Add(this.lblLastVol, 3, 5);
            this.tlpnlUnSimple.Controls.Add(this.lblDown, 3, 3);

            this.tlpnlUnSimple.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpnlUnSimple.Location = new System.Drawing.Point(0, 509);
            this.tlpnlUnSimple.Name = "tlpnlUnSimple";
            this.tlpnlUnSimple.Padding = new System.Windows.Forms.Padding(8, 0, 7, 0);
            this.tlpnlUnSimple.RowCount = 7;
            this.tlpnlUnSimple.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 2F));
            this.tlpnlUnSimple.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tlpnlUnSimple.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tlpnlUnSimple.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tlpnlUnSimple.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tlpnlUnSimple.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 18F));
            this.tlpnlUnSimple.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 1F));
            this.tlpnlUnSimple.Size = new System.Drawing.Size(260, 96);
            this.tlpnlUnSimple.TabIndex = 72;
            this.tlpnlUnSimple.Visible = false;
            // 
            // lblWavgPrice
            // 
            this.lblWavgPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWavgPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblWavgPrice.Location = new System.Drawing.Point(39, 74);
            this.lblWavgPrice.Margin = new System.Windows.Forms.Padding(0);
            this.lblWavgPrice.Name = "lblWavgPrice";
            this.lblWavgPrice.Size = new System.Drawing.Size(90, 18);
            this.lblWavgPrice.TabIndex = 102;
            this.lblWavgPrice.Text = "-";
            this.lblWavgPrice.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblTurnover
            // 
            this.lblTurnover.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblTurnover.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTurnover.Location = new System.Drawing.Point(39, 56);
            this.lblTurnover.Margin = new System.Windows.Forms.Padding(0);
            this.lblTurnover.Name = "lblTurnover";
            this.lblTurnover.Size = new System.Drawing.Size(90, 18);
            this.lblTurnover.TabIndex = 100;
            this.lblTurnover.Text = "-";
            this.lblTurnover.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUplimitedPrice
            // 
            this.lblUplimitedPrice.ButtonStyle = OButtonStyle.Borderless;
            this.lblUplimitedPrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblUplimitedPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUplimitedPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUplimitedPrice.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.GreenLow;
            this.lblUplimitedPrice.IsSkipByDown = false;
            this.lblUplimitedPrice.IsSkipByUp = false;
            this.lblUplimitedPrice.Location = new System.Drawing.Point(39, 38);
            this.lblUplimitedPrice.Name = "lblUplimitedPrice";
            this.lblUplimitedPrice.OTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblUplimitedPrice.Size = new System.Drawing.Size(90, 18);
            this.lblUplimitedPrice.TabIndex = 90;
            this.lblUplimitedPrice.TabStop = false;
            this.lblUplimitedPrice.Text = "-";
            this.lblUplimitedPrice.Click += new System.EventHandler(this.lbl_price_click);
            // 
            // lblPreClosePrice
            // 
            this.lblPreClosePrice.ButtonStyle = OButtonStyle.Borderless;
            this.lblPreClosePrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblPreClosePrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPreClosePrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPreClosePrice.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.Gray;
            this.lblPreClosePrice.IsSkipByDown = false;
            this.lblPreClosePrice.IsSkipByUp = false;
            this.lblPreClosePrice.Location = new System.Drawing.Point(39, 2);
            this.lblPreClosePrice.Name = "lblPreClosePrice";
            this.lblPreClosePrice.OTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPreClosePrice.Size = new System.Drawing.Size(90, 18);
            this.lblPreClosePrice.TabIndex = 64;
            this.lblPreClosePrice.TabStop = false;
            this.lblPreClosePrice.Text = "-";
            this.lblPreClosePrice.Click += new System.EventHandler(this.lbl_price_click);
            // 
            // lblLowPrice
            // 
            this.lblLowPrice.ButtonStyle = OButtonStyle.Borderless;
            this.lblLowPrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLowPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLowPrice.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.Gray;
            this.lblLowPrice.IsSkipByDown = false;
            this.lblLowPrice.IsSkipByUp = false;
            this.lblLowPrice.Location = new System.Drawing.Point(163, 20);
            this.lblLowPrice.Name = "lblLowPrice";
            this.lblLowPrice.OTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblLowPrice.Size = new System.Drawing.Size(90, 18);
            this.lblLowPrice.TabIndex = 109;
            this.lblLowPrice.TabStop = false;
            this.lblLowPrice.Text = "-";
            this.lblLowPrice.Click += new System.EventHandler(this.lbl_price_click);
            // 
            // lblHighPrice
            // 
            this.lblHighPrice.ButtonStyle = OButtonStyle.Borderless;
            this.lblHighPrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblHighPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHighPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblHighPrice.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.Gray;
            this.lblHighPrice.IsSkipByDown = false;
            this.lblHighPrice.IsSkipByUp = false;
            this.lblHighPrice.Location = new System.Drawing.Point(39, 20);
            this.lblHighPrice.Name = "lblHighPrice";
            this.lblHighPrice.OTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblHighPrice.Size = new System.Drawing.Size(90, 18);
            this.lblHighPrice.TabIndex = 108;
            this.lblHighPrice.TabStop = false;
            this.lblHighPrice.Text = "-";
            this.lblHighPrice.Click += new System.EventHandler(this.lbl_price_click);
            // 
            // lblOpenPrice
            // 
            this.lblOpenPrice.ButtonStyle = OButtonStyle.Borderless;
            this.lblOpenPrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblOpenPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOpenPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblOpenPrice.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.Gray;
            this.lblOpenPrice.IsSkipByDown = false;
            this.lblOpenPrice.IsSkipByUp = false;
            this.lblOpenPrice.Location = new System.Drawing.Point(163, 2);
            this.lblOpenPrice.Name = "lblOpenPrice";
            this.lblOpenPrice.OTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblOpenPrice.Size = new System.Drawing.Size(90, 18);
            this.lblOpenPrice.TabIndex = 107;
            this.lblOpenPrice.TabStop = false;
            this.lblOpenPrice.Text = "-";
            this.lblOpenPrice.Click += new System.EventHandler(this.lbl_price_click);
            // 
            // oSeparateLabel4
            // 
            this.oSeparateLabel4.Dock = System.Windows.Forms.DockStyle.Left;
            this.oSeparateLabel4.Location = new System.Drawing.Point(129, 2);
            this.oSeparateLabel4.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.oSeparateLabel4.Name = "oSeparateLabel4";
            this.oSeparateLabel4.Padding = new System.Windows.Forms.Padding(0, 4, 0, 3);
            this.tlpnlUnSimple.SetRowSpan(this.oSeparateLabel4, 5);
            this.oSeparateLabel4.SeparateDirection = SeparateDirection.Vertical;
            this.oSeparateLabel4.SeparateLine2 = OBorderColorStyle.LowLight;
            this.oSeparateLabel4.SeparateLineDashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.oSeparateLabel4.Size = new System.Drawing.Size(1, 90);
            this.oSeparateLabel4.TabIndex = 92;
            this.oSeparateLabel4.UseBorderColorStyle = true;
            // 
            // lblPreClose
            // 
            this.lblPreClose.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPreClose.Font = new System.Drawing.Font("宋体", 9F);
            this.lblPreClose.Location = new System.Drawing.Point(8, 2);
            this.lblPreClose.Margin = new System.Windows.Forms.Padding(0);
            this.lblPreClose.Name = "lblPreClose";
            this.lblPreClose.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.lblPreClose.Size = new System.Drawing.Size(31, 18);
            this.lblPreClose.TabIndex = 85;
            this.lblPreClose.Text = "昨收:";
            this.lblPreClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHigh
            // 
            this.lblHigh.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblHigh.Font = new System.Drawing.Font("宋体", 9F);
            this.lblHigh.Location = new System.Drawing.Point(8, 20);
            this.lblHigh.Margin = new System.Windows.Forms.Padding(0);
            this.lblHigh.Name = "lblHigh";
            this.lblHigh.Padding = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.lblHigh.Size = new System.Drawing.Size(31, 18);
            this.lblHigh.TabIndex = 87;
            this.lblHigh.Text = "最高:";
            this.lblHigh.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblUp
            // 
            this.lblUp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblUp.Font = new System.Drawing.Font("宋体", 9F);
            this.lblUp.Location = new System.Drawing.Point(8, 38);
            this.lblUp.Margin = new System.Windows.Forms.Padding(0);
            this.lblUp.Name = "lblUp";
            this.lblUp.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblUp.Size = new System.Drawing.Size(31, 18);
            this.lblUp.TabIndex = 89;
            this.lblUp.Text = "涨停:";
            this.lblUp.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAmount
            // 
            this.lblAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblAmount.Font = new System.Drawing.Font("宋体", 9F);
            this.lblAmount.Location = new System.Drawing.Point(8, 56);
            this.lblAmount.Margin = new System.Windows.Forms.Padding(0);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblAmount.Size = new System.Drawing.Size(31, 18);
            this.lblAmount.TabIndex = 99;
            this.lblAmount.Text = "成交:";
            this.lblAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWavg
            // 
            this.lblWavg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblWavg.Font = new System.Drawing.Font("宋体", 9F);
            this.lblWavg.Location = new System.Drawing.Point(8, 74);
            this.lblWavg.Margin = new System.Windows.Forms.Padding(0);
            this.lblWavg.Name = "lblWavg";
            this.lblWavg.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblWavg.Size = new System.Drawing.Size(31, 18);
            this.lblWavg.TabIndex = 101;
            this.lblWavg.Text = "均价:";
            this.lblWavg.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLastVolNum
            // 
            this.lblLastVolNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLastVolNum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblLastVolNum.Location = new System.Drawing.Point(163, 74);
            this.lblLastVolNum.Margin = new System.Windows.Forms.Padding(0);
            this.lblLastVolNum.Name = "lblLastVolNum";
            this.lblLastVolNum.Size = new System.Drawing.Size(90, 18);
            this.lblLastVolNum.TabIndex = 106;
            this.lblLastVolNum.Text = "-";
            this.lblLastVolNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblVolNum
            // 
            this.lblVolNum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVolNum.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblVolNum.Location = new System.Drawing.Point(163, 56);
            this.lblVolNum.Margin = new System.Windows.Forms.Padding(0);
            this.lblVolNum.Name = "lblVolNum";
            this.lblVolNum.Size = new System.Drawing.Size(90, 18);
            this.lblVolNum.TabIndex = 104;
            this.lblVolNum.Text = "-";
            this.lblVolNum.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDownlimitedPrice
            // 
            this.lblDownlimitedPrice.ButtonStyle = OButtonStyle.Borderless;
            this.lblDownlimitedPrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDownlimitedPrice.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDownlimitedPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDownlimitedPrice.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.BlueLow;
            this.lblDownlimitedPrice.IsSkipByDown = false;
            this.lblDownlimitedPrice.IsSkipByUp = false;
            this.lblDownlimitedPrice.Location = new System.Drawing.Point(163, 38);
            this.lblDownlimitedPrice.Name = "lblDownlimitedPrice";
            this.lblDownlimitedPrice.OTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDownlimitedPrice.Size = new System.Drawing.Size(90, 18);
            this.lblDownlimitedPrice.TabIndex = 97;
            this.lblDownlimitedPrice.TabStop = false;
            this.lblDownlimitedPrice.Text = "-";
            this.lblDownlimitedPrice.Click += new System.EventHandler(this.lbl_price_click);
            // 
            // lblOpen
            // 
            this.lblOpen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblOpen.Font = new System.Drawing.Font("宋体", 9F);
            this.lblOpen.Location = new System.Drawing.Point(132, 2);
            this.lblOpen.Margin = new System.Windows.Forms.Padding(0);
            this.lblOpen.Name = "lblOpen";
            this.lblOpen.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblOpen.Size = new System.Drawing.Size(31, 18);
            this.lblOpen.TabIndex = 92;
            this.lblOpen.Text = "今开:";
            this.lblOpen.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLow
            // 
            this.lblLow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLow.Font = new System.Drawing.Font("宋体", 9F);
            this.lblLow.Location = new System.Drawing.Point(132, 20);
            this.lblLow.Margin = new System.Windows.Forms.Padding(0);
            this.lblLow.Name = "lblLow";
            this.lblLow.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblLow.Size = new System.Drawing.Size(31, 18);
            this.lblLow.TabIndex = 94;
            this.lblLow.Text = "最低:";
            this.lblLow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVol
            // 
            this.lblVol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblVol.Font = new System.Drawing.Font("宋体", 9F);
            this.lblVol.Location = new System.Drawing.Point(132, 56);
            this.lblVol.Margin = new System.Windows.Forms.Padding(0);
            this.lblVol.Name = "lblVol";
            this.lblVol.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblVol.Size = new System.Drawing.Size(31, 18);
            this.lblVol.TabIndex = 103;
            this.lblVol.Text = "总量:";
            this.lblVol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLastVol
            // 
            this.lblLastVol.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblLastVol.Font = new System.Drawing.Font("宋体", 9F);
            this.lblLastVol.Location = new System.Drawing.Point(132, 74);
            this.lblLastVol.Margin = new System.Windows.Forms.Padding(0);
            this.lblLastVol.Name = "lblLastVol";
            this.lblLastVol.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblLastVol.Size = new System.Drawing.Size(31, 18);
            this.lblLastVol.TabIndex = 105;
            this.lblLastVol.Text = "现量:";
            this.lblLastVol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDown
            // 
            this.lblDown.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblDown.Font = new System.Drawing.Font("宋体", 9F);
            this.lblDown.Location = new System.Drawing.Point(132, 38);
            this.lblDown.Margin = new System.Windows.Forms.Padding(0);
            this.lblDown.Name = "lblDown";
            this.lblDown.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblDown.Size = new System.Drawing.Size(31, 18);
            this.lblDown.TabIndex = 96;
            this.lblDown.Text = "跌停:";
            this.lblDown.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tlpnlSimple
            // 
            this.tlpnlSimple.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.Normal;
            this.tlpnlSimple.Controls.Add(this.lblDayAveragePrice);
            this.tlpnlSimple.Controls.Add(this.lblDayAverage);
            this.tlpnlSimple.Controls.Add(this.lblClosePrice);
            this.tlpnlSimple.Controls.Add(this.lblClose);
            this.tlpnlSimple.Controls.Add(this.slSimple);
            this.tlpnlSimple.Controls.Add(this.lblTop);
            this.tlpnlSimple.Controls.Add(this.lblBottomPrice);
            this.tlpnlSimple.Controls.Add(this.lblTopPrice);
            this.tlpnlSimple.Controls.Add(this.lblBottom);
            this.tlpnlSimple.Dock = System.Windows.Forms.DockStyle.Top;
            this.tlpnlSimple.Location = new System.Drawing.Point(0, 485);
            this.tlpnlSimple.Name = "tlpnlSimple";
            this.tlpnlSimple.Size = new System.Drawing.Size(260, 24);
            this.tlpnlSimple.TabIndex = 12;
            // 
            // lblDayAveragePrice
            // 
            this.lblDayAveragePrice.ButtonStyle = OButtonStyle.Borderless;
            this.lblDayAveragePrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblDayAveragePrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblDayAveragePrice.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.Normal;
            this.lblDayAveragePrice.IsSkipByDown = false;
            this.lblDayAveragePrice.IsSkipByUp = false;
            this.lblDayAveragePrice.Location = new System.Drawing.Point(160, 20);
            this.lblDayAveragePrice.Name = "lblDayAveragePrice";
            this.lblDayAveragePrice.OTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblDayAveragePrice.Size = new System.Drawing.Size(60, 20);
            this.lblDayAveragePrice.TabIndex = 102;
            this.lblDayAveragePrice.TabStop = false;
            this.lblDayAveragePrice.Text = "-";
            this.lblDayAveragePrice.Visible = false;
            // 
            // lblDayAverage
            // 
            this.lblDayAverage.Font = new System.Drawing.Font("宋体", 9F);
            this.lblDayAverage.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDayAverage.Location = new System.Drawing.Point(116, 22);
            this.lblDayAverage.Margin = new System.Windows.Forms.Padding(0);
            this.lblDayAverage.Name = "lblDayAverage";
            this.lblDayAverage.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblDayAverage.Size = new System.Drawing.Size(43, 17);
            this.lblDayAverage.TabIndex = 101;
            this.lblDayAverage.Text = "全均:";
            this.lblDayAverage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDayAverage.Visible = false;
            // 
            // lblClosePrice
            // 
            this.lblClosePrice.ButtonStyle = OButtonStyle.Borderless;
            this.lblClosePrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblClosePrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblClosePrice.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.Normal;
            this.lblClosePrice.IsSkipByDown = false;
            this.lblClosePrice.IsSkipByUp = false;
            this.lblClosePrice.Location = new System.Drawing.Point(54, 20);
            this.lblClosePrice.Name = "lblClosePrice";
            this.lblClosePrice.OTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblClosePrice.Size = new System.Drawing.Size(60, 20);
            this.lblClosePrice.TabIndex = 100;
            this.lblClosePrice.TabStop = false;
            this.lblClosePrice.Text = "-";
            this.lblClosePrice.Visible = false;
            // 
            // lblClose
            // 
            this.lblClose.Font = new System.Drawing.Font("宋体", 9F);
            this.lblClose.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblClose.Location = new System.Drawing.Point(11, 22);
            this.lblClose.Margin = new System.Windows.Forms.Padding(0);
            this.lblClose.Name = "lblClose";
            this.lblClose.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblClose.Size = new System.Drawing.Size(43, 17);
            this.lblClose.TabIndex = 99;
            this.lblClose.Text = "收盘:";
            this.lblClose.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblClose.Visible = false;
            // 
            // slSimple
            // 
            this.slSimple.Location = new System.Drawing.Point(114, 2);
            this.slSimple.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.slSimple.Name = "slSimple";
            this.slSimple.Padding = new System.Windows.Forms.Padding(0, 5, 0, 3);
            this.slSimple.SeparateDirection = BRITEREX.BaseControlWF.SeparateDirection.Vertical;
            this.slSimple.SeparateLineDashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.slSimple.Size = new System.Drawing.Size(1, 20);
            this.slSimple.TabIndex = 98;
            // 
            // lblTop
            // 
            this.lblTop.Font = new System.Drawing.Font("宋体", 9F);
            this.lblTop.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTop.Location = new System.Drawing.Point(8, 4);
            this.lblTop.Margin = new System.Windows.Forms.Padding(0);
            this.lblTop.Name = "lblTop";
            this.lblTop.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblTop.Size = new System.Drawing.Size(31, 17);
            this.lblTop.TabIndex = 89;
            this.lblTop.Text = "涨停:";
            this.lblTop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblBottomPrice
            // 
            this.lblBottomPrice.ButtonStyle = OButtonStyle.Borderless;
            this.lblBottomPrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblBottomPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBottomPrice.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.BlueLow;
            this.lblBottomPrice.IsSkipByDown = false;
            this.lblBottomPrice.IsSkipByUp = false;
            this.lblBottomPrice.Location = new System.Drawing.Point(158, 2);
            this.lblBottomPrice.Name = "lblBottomPrice";
            this.lblBottomPrice.OTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblBottomPrice.Size = new System.Drawing.Size(63, 20);
            this.lblBottomPrice.TabIndex = 97;
            this.lblBottomPrice.TabStop = false;
            this.lblBottomPrice.Text = "-";
            this.lblBottomPrice.Click += new System.EventHandler(this.lbl_price_click);
            // 
            // lblTopPrice
            // 
            this.lblTopPrice.ButtonStyle = OButtonStyle.Borderless;
            this.lblTopPrice.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblTopPrice.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblTopPrice.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.GreenLow;
            this.lblTopPrice.IsSkipByDown = false;
            this.lblTopPrice.IsSkipByUp = false;
            this.lblTopPrice.Location = new System.Drawing.Point(51, 2);
            this.lblTopPrice.Name = "lblTopPrice";
            this.lblTopPrice.OTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTopPrice.Size = new System.Drawing.Size(62, 20);
            this.lblTopPrice.TabIndex = 90;
            this.lblTopPrice.TabStop = false;
            this.lblTopPrice.Text = "-";
            this.lblTopPrice.Click += new System.EventHandler(this.lbl_price_click);
            // 
            // lblBottom
            // 
            this.lblBottom.Font = new System.Drawing.Font("宋体", 9F);
            this.lblBottom.Location = new System.Drawing.Point(116, 4);
            this.lblBottom.Margin = new System.Windows.Forms.Padding(0);
            this.lblBottom.Name = "lblBottom";
            this.lblBottom.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblBottom.Size = new System.Drawing.Size(31, 17);
            this.lblBottom.TabIndex = 96;
            this.lblBottom.Text = "跌停:";
            this.lblBottom.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oSeparateLabel7
            // 
            this.oSeparateLabel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.oSeparateLabel7.Location = new System.Drawing.Point(0, 484);
            this.oSeparateLabel7.Name = "oSeparateLabel7";
            this.oSeparateLabel7.Padding = new System.Windows.Forms.Padding(12, 0, 12, 0);
            this.oSeparateLabel7.SeparateLine2 = OBorderColorStyle.LowLight;
            this.oSeparateLabel7.SeparateLineDashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            this.oSeparateLabel7.Size = new System.Drawing.Size(260, 1);
            this.oSeparateLabel7.TabIndex = 71;
            this.oSeparateLabel7.UseBorderColorStyle = true;
            // 
            // level2Panel
            // 
            this.level2Panel.Controls.Add(this.tlpnlL2Buy);
            this.level2Panel.Controls.Add(this.oSplitter1);
            this.level2Panel.Controls.Add(this.tlpnlL2Sell);
            this.level2Panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.level2Panel.Location = new System.Drawing.Point(0, 272);
            this.level2Panel.Name = "level2Panel";
            this.level2Panel.Size = new System.Drawing.Size(260, 212);
            this.level2Panel.TabIndex = 83;
            this.level2Panel.Visible = false;
            // 
            // tlpnlL2Buy
            // 
            this.tlpnlL2Buy.ColumnCount = 3;
            this.tlpnlL2Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpnlL2Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tlpnlL2Buy.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tlpnlL2Buy.Controls.Add(this.lblL2BuyNum1, 2, 9);
            this.tlpnlL2Buy.Controls.Add(this.lblL2BuyNum2, 2, 8);
            this.tlpnlL2Buy.Controls.Add(this.lblL2BuyNum3, 2, 7);
            this.tlpnlL2Buy.Controls.Add(this.lblL2BuyNum4, 2, 6);
            this.tlpnlL2Buy.Controls.Add(this.lblL2BuyNum5, 2, 5);
            this.tlpnlL2Buy.Controls.Add(this.lblL2BuyNum6, 2, 4);
            this.tlpnlL2Buy.Controls.Add(this.lblL2BuyNum7, 2, 3);
            this.tlpnlL2Buy.Controls.Add(this.lblL2BuyNum8, 2, 2);
            this.tlpnlL2Buy.Controls.Add(this.lblL2BuyNum9, 2, 1);
            this.tlpnlL2Buy.Controls.Add(this.lblL2BuyNum10, 2, 0);
            this.tlpnlL2Buy.Controls.Add(this.lblL2BuyPrice1, 1, 9);
            this.tlpnlL2Buy.Controls.Add(this.lblL2BuyPrice2, 1, 8);
            this.tlpnlL2Buy.Controls.Add(this.lblL2BuyPrice3, 1, 7);
            this.tlpnlL2Buy.Controls.Add(this.lblL2BuyPrice4, 1, 6);
            this.tlpnlL2Buy.Controls.Add(this.lblL2BuyPrice5, 1, 5);
            this.tlpnlL2Buy.Controls.Add(this.lblL2BuyPrice6, 1, 4);
            this.tlpnlL2Buy.Controls.Add(this.lblL2BuyPrice7, 1, 3);
            this.tlpnlL2Buy.Controls.Add(this.lblL2BuyPrice8, 1, 2);
            this.tlpnlL2Buy.Controls.Add(this.lblL2BuyPrice9, 1, 1);
            this.tlpnlL2Buy.Controls.Add(this.lblL2BuyPrice10, 1, 0);
            this.tlpnlL2Buy.Controls.Add(this.lblL2Buy10, 0, 0);
            this.tlpnlL2Buy.Controls.Add(this.lblL2Buy9, 0, 1);
            this.tlpnlL2Buy.Controls.Add(this.lblL2Buy8, 0, 2);
            this.tlpnlL2Buy.Controls.Add(this.lblL2Buy7, 0, 3);
            this.tlpnlL2Buy.Controls.Add(this.lblL2Buy6, 0, 4);
            this.tlpnlL2Buy.Controls.Add(this.lblL2Buy5, 0, 5);
            this.tlpnlL2Buy.Controls.Add(this.lblL2Buy4, 0, 6);
            this.tlpnlL2Buy.Controls.Add(this.lblL2Buy3, 0, 7);
            this.tlpnlL2Buy.Controls.Add(this.lblL2Buy2, 0, 8);
            this.tlpnlL2Buy.Controls.Add(this.lblL2Buy1, 0, 9);
            this.tlpnlL2Buy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpnlL2Buy.Location = new System.Drawing.Point(120, 0);
            this.tlpnlL2Buy.Name = "tlpnlL2Buy";
            this.tlpnlL2Buy.Padding = new System.Windows.Forms.Padding(8, 0, 7, 0);
            this.tlpnlL2Buy.RowCount = 16;
            this.tlpnlL2Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Buy.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Buy.Size = new System.Drawing.Size(140, 212);
            this.tlpnlL2Buy.TabIndex = 81;
            // 
            // lblL2BuyNum1
            // 
            this.lblL2BuyNum1.ButtonStyle = OButtonStyle.Borderless;
            this.lblL2BuyNum1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblL2BuyNum1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblL2BuyNum1.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.LowLight;
            this.lblL2BuyNum1.IsSkipByDown = false;
            this.lblL2BuyNum1.IsSkipByUp = false;
            this.lblL2BuyNum1.Location = new System.Drawing.Point(92, 180);
            this.lblL2BuyNum1.Name = "lblL2BuyNum1";
            this.lblL2BuyNum1.OTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblL2BuyNum1.Size = new System.Drawing.Size(41, 20);
            this.lblL2BuyNum1.TabIndex = 136;
            this.lblL2BuyNum1.TabStop = false;
            this.lblL2BuyNum1.Text = "-";
            this.lblL2BuyNum1.Click += new System.EventHandler(this.lbl_num_click);
            // 
            // lblL2BuyNum2
            // 
            this.lblL2BuyNum2.ButtonStyle = OButtonStyle.Borderless;
            this.lblL2BuyNum2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblL2BuyNum2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblL2BuyNum2.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.LowLight;
            this.lblL2BuyNum2.IsSkipByDown = false;
            this.lblL2BuyNum2.IsSkipByUp = false;
            this.lblL2BuyNum2.Location = new System.Drawing.Point(92, 160);
            this.lblL2BuyNum2.Name = "lblL2BuyNum2";
            this.lblL2BuyNum2.OTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblL2BuyNum2.Size = new System.Drawing.Size(41, 20);
            this.lblL2BuyNum2.TabIndex = 137;
            this.lblL2BuyNum2.TabStop = false;
            this.lblL2BuyNum2.Text = "-";
            this.lblL2BuyNum2.Click += new System.EventHandler(this.lbl_num_click);
            // 
            // lblL2BuyNum3
            // 
            this.lblL2BuyNum3.ButtonStyle = OButtonStyle.Borderless;
            this.lblL2BuyNum3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblL2BuyNum3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblL2BuyNum3.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.LowLight;
            this.lblL2BuyNum3.IsSkipByDown = false;
            this.lblL2BuyNum3.IsSkipByUp = false;
            this.lblL2BuyNum3.Location = new System.Drawing.Point(92, 140);
            this.lblL2BuyNum3.Name = "lblL2BuyNum3";
            this.lblL2BuyNum3.OTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblL2BuyNum3.Size = new System.Drawing.Size(41, 20);
            this.lblL2BuyNum3.TabIndex = 138;
            this.lblL2BuyNum3.TabStop = false;
            this.lblL2BuyNum3.Text = "-";
            this.lblL2BuyNum3.Click += new System.EventHandler(this.lbl_num_click);
            // 
            // lblL2BuyNum4
            // 
            this.lblL2BuyNum4.ButtonStyle = OButtonStyle.Borderless;
            this.lblL2BuyNum4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblL2BuyNum4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblL2BuyNum4.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.LowLight;
            this.lblL2BuyNum4.IsSkipByDown = false;
            this.lblL2BuyNum4.IsSkipByUp = false;
            this.lblL2BuyNum4.Location = new System.Drawing.Point(92, 120);
            this.lblL2BuyNum4.Name = "lblL2BuyNum4";
            this.lblL2BuyNum4.OTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblL2BuyNum4.Size = new System.Drawing.Size(41, 20);
            this.lblL2BuyNum4.TabIndex = 139;
            this.lblL2BuyNum4.TabStop = false;
        }
    }
}

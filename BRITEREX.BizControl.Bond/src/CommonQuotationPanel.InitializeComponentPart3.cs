/*
 * Sets up the buy and sell quote labels, their sell-grid cells and click handlers.
 */
#region Using directives

using System;
using System.Windows.Forms;
using System.Drawing;
using HSUCF.Controls;

#endregion

namespace BRITEREX.BizControl.Bond
{
    public partial class CommonQuotationPanel : BRITEREX.BaseControlWF.OUserControl
    {
        /// <summary>
        /// Every label and tlpnlL2Sell must already exist, and sell level 1 lands in grid row 9.
        /// </summary>
        private void InitializeComponentPart3()
        {
            //
            // lblL2BuyNum9
            //
            lblL2BuyNum9.OTextAlign = ContentAlignment.MiddleRight;
            lblL2BuyNum9.Size = new System.Drawing.Size(32, 20);
            lblL2BuyNum9.TabIndex = 144;
            lblL2BuyNum9.TabStop = false;
            lblL2BuyNum9.Text = "<数量>";
            lblL2BuyNum9.Click += new System.EventHandler(lbl_num_click);
            // 
            // lblL2BuyNum10
            //
            lblL2BuyNum10.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Shine;
            lblL2BuyNum10.Dock = System.Windows.Forms.DockStyle.Fill;
            lblL2BuyNum10.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.LimitedBuy;
            lblL2BuyNum10.IsSkipByDown = false;
            lblL2BuyNum10.IsSkipByUp = false;
            lblL2BuyNum10.Location = new System.Drawing.Point(81, 0);
            lblL2BuyNum10.Name = "lblL2BuyNum10";
            lblL2BuyNum10.OTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblL2BuyNum10.Size = new System.Drawing.Size(32, 20);
            lblL2BuyNum10.TabIndex = 145;
            lblL2BuyNum10.TabStop = false;
            lblL2BuyNum10.Text = "<数量>";
            lblL2BuyNum10.Click += new System.EventHandler(lbl_num_click);
            // 
            // lblL2BuyPrice1
            // 
            lblL2BuyPrice1.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Shine;
            lblL2BuyPrice1.Dock = System.Windows.Forms.DockStyle.Fill;
            lblL2BuyPrice1.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.BuyPrice;
            lblL2BuyPrice1.IsSkipByDown = false;
            lblL2BuyPrice1.IsSkipByUp = false;
            lblL2BuyPrice1.Location = new System.Drawing.Point(42, 180);
            lblL2BuyPrice1.Name = "lblL2BuyPrice1";
            lblL2BuyPrice1.OTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblL2BuyPrice1.Size = new System.Drawing.Size(39, 20);
            lblL2BuyPrice1.TabIndex = 126;
            lblL2BuyPrice1.TabStop = false;
            lblL2BuyPrice1.Text = "<买1价>";
            lblL2BuyPrice1.Click += new System.EventHandler(this.lbl_price_click);
            // 
            // lblL2BuyPrice2
            // 
            lblL2BuyPrice2.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Shine;
            lblL2BuyPrice2.Dock = System.Windows.Forms.DockStyle.Fill;
            lblL2BuyPrice2.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.BuyPrice;
            lblL2BuyPrice2.IsSkipByDown = false;
            lblL2BuyPrice2.IsSkipByUp = false;
            lblL2BuyPrice2.Location = new System.Drawing.Point(42, 160);
            lblL2BuyPrice2.Name = "lblL2BuyPrice2";
            lblL2BuyPrice2.OTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblL2BuyPrice2.Size = new System.Drawing.Size(39, 20);
            lblL2BuyPrice2.TabIndex = 127;
            lblL2BuyPrice2.TabStop = false;
            lblL2BuyPrice2.Text = "<买1价>";
            lblL2BuyPrice2.Click += new System.EventHandler(this.lbl_price_click);
            // 
            // lblL2BuyPrice3
            // 
            lblL2BuyPrice3.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Shine;
            lblL2BuyPrice3.Dock = System.Windows.Forms.DockStyle.Fill;
            lblL2BuyPrice3.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.BuyPrice;
            lblL2BuyPrice3.IsSkipByDown = false;
            lblL2BuyPrice3.IsSkipByUp = false;
            lblL2BuyPrice3.Location = new System.Drawing.Point(42, 140);
            lblL2BuyPrice3.Name = "lblL2BuyPrice3";
            lblL2BuyPrice3.OTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblL2BuyPrice3.Size = new System.Drawing.Size(39, 20);
            lblL2BuyPrice3.TabIndex = 128;
            lblL2BuyPrice3.TabStop = false;
            lblL2BuyPrice3.Text = "<买1价>";
            lblL2BuyPrice3.Click += new System.EventHandler(this.lbl_price_click);
            // 
            // lblL2BuyPrice4
            // 
            lblL2BuyPrice4.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Shine;
            lblL2BuyPrice4.Dock = System.Windows.Forms.DockStyle.Fill;
            lblL2BuyPrice4.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.BuyPrice;
            lblL2BuyPrice4.IsSkipByDown = false;
            lblL2BuyPrice4.IsSkipByUp = false;
            lblL2BuyPrice4.Location = new System.Drawing.Point(42, 120);
            lblL2BuyPrice4.Name = "lblL2BuyPrice4";
            lblL2BuyPrice4.OTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblL2BuyPrice4.Size = new System.Drawing.Size(39, 20);
            lblL2BuyPrice4.TabIndex = 129;
            lblL2BuyPrice4.TabStop = false;
            lblL2BuyPrice4.Text = "<买1价>";
            lblL2BuyPrice4.Click += new System.EventHandler(this.lbl_price_click);
            // 
            // lblL2BuyPrice5
            // 
            lblL2BuyPrice5.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Shine;
            lblL2BuyPrice5.Dock = System.Windows.Forms.DockStyle.Fill;
            lblL2BuyPrice5.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.BuyPrice;
            lblL2BuyPrice5.IsSkipByDown = false;
            lblL2BuyPrice5.IsSkipByUp = false;
            lblL2BuyPrice5.Location = new System.Drawing.Point(42, 100);
            lblL2BuyPrice5.Name = "lblL2BuyPrice5";
            lblL2BuyPrice5.OTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblL2BuyPrice5.Size = new System.Drawing.Size(39, 20);
            lblL2BuyPrice5.TabIndex = 130;
            lblL2BuyPrice5.TabStop = false;
            lblL2BuyPrice5.Text = "<买1价>";
            lblL2BuyPrice5.Click += new System.EventHandler(this.lbl_price_click);
            // 
            // lblL2BuyPrice6
            // 
            lblL2BuyPrice6.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Shine;
            lblL2BuyPrice6.Dock = System.Windows.Forms.DockStyle.Fill;
            lblL2BuyPrice6.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.BuyPrice;
            lblL2BuyPrice6.IsSkipByDown = false;
            lblL2BuyPrice6.IsSkipByUp = false;
            lblL2BuyPrice6.Location = new System.Drawing.Point(42, 80);
            lblL2BuyPrice6.Name = "lblL2BuyPrice6";
            lblL2BuyPrice6.OTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblL2BuyPrice6.Size = new System.Drawing.Size(39, 20);
            lblL2BuyPrice6.TabIndex = 131;
            lblL2BuyPrice6.TabStop = false;
            lblL2BuyPrice6.Text = "<买1价>";
            lblL2BuyPrice6.Click += new System.EventHandler(this.lbl_price_click);
            // 
            // lblL2BuyPrice7
            // 
            lblL2BuyPrice7.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Shine;
            lblL2BuyPrice7.Dock = System.Windows.Forms.DockStyle.Fill;
            lblL2BuyPrice7.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.BuyPrice;
            lblL2BuyPrice7.IsSkipByDown = false;
            lblL2BuyPrice7.IsSkipByUp = false;
            lblL2BuyPrice7.Location = new System.Drawing.Point(42, 60);
            lblL2BuyPrice7.Name = "lblL2BuyPrice7";
            lblL2BuyPrice7.OTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblL2BuyPrice7.Size = new System.Drawing.Size(39, 20);
            lblL2BuyPrice7.TabIndex = 132;
            lblL2BuyPrice7.TabStop = false;
            lblL2BuyPrice7.Text = "<买1价>";
            lblL2BuyPrice7.Click += new System.EventHandler(this.lbl_price_click);
            // 
            // lblL2BuyPrice8
            // 
            lblL2BuyPrice8.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Shine;
            lblL2BuyPrice8.Dock = System.Windows.Forms.DockStyle.Fill;
            lblL2BuyPrice8.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.BuyPrice;
            lblL2BuyPrice8.IsSkipByDown = false;
            lblL2BuyPrice8.IsSkipByUp = false;
            lblL2BuyPrice8.Location = new System.Drawing.Point(42, 40);
            lblL2BuyPrice8.Name = "lblL2BuyPrice8";
            lblL2BuyPrice8.OTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblL2BuyPrice8.Size = new System.Drawing.Size(39, 20);
            lblL2BuyPrice8.TabIndex = 133;
            lblL2BuyPrice8.TabStop = false;
            lblL2BuyPrice8.Text = "<买1价>";
            lblL2BuyPrice8.Click += new System.EventHandler(this.lbl_price_click);
            // 
            // lblL2BuyPrice9
            // 
            lblL2BuyPrice9.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Shine;
            lblL2BuyPrice9.Dock = System.Windows.Forms.DockStyle.Fill;
            lblL2BuyPrice9.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.BuyPrice;
            lblL2BuyPrice9.IsSkipByDown = false;
            lblL2BuyPrice9.IsSkipByUp = false;
            lblL2BuyPrice9.Location = new System.Drawing.Point(42, 20);
            lblL2BuyPrice9.Name = "lblL2BuyPrice9";
            lblL2BuyPrice9.OTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblL2BuyPrice9.Size = new System.Drawing.Size(39, 20);
            lblL2BuyPrice9.TabIndex = 134;
            lblL2BuyPrice9.TabStop = false;
            lblL2BuyPrice9.Text = "<买1价>";
            lblL2BuyPrice9.Click += new System.EventHandler(this.lbl_price_click);
            // 
            // lblL2BuyPrice10
            // 
            lblL2BuyPrice10.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Shine;
            lblL2BuyPrice10.Dock = System.Windows.Forms.DockStyle.Fill;
            lblL2BuyPrice10.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.BuyPrice;
            lblL2BuyPrice10.IsSkipByDown = false;
            lblL2BuyPrice10.IsSkipByUp = false;
            lblL2BuyPrice10.Location = new System.Drawing.Point(42, 0);
            lblL2BuyPrice10.Name = "lblL2BuyPrice10";
            lblL2BuyPrice10.OTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblL2BuyPrice10.Size = new System.Drawing.Size(39, 20);
            lblL2BuyPrice10.TabIndex = 135;
            lblL2BuyPrice10.TabStop = false;
            lblL2BuyPrice10.Text = "<买1价>";
            lblL2BuyPrice10.Click += new System.EventHandler(this.lbl_price_click);
            // 
            // lblL2Buy10
            //
            this.lblL2Buy10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblL2Buy10.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblL2Buy10.Location = new System.Drawing.Point(9, 2);
            this.lblL2Buy10.Margin = new System.Windows.Forms.Padding(1, 2, 3, 0);
            this.lblL2Buy10.Name = "lblL2Buy10";
            this.lblL2Buy10.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblL2Buy10.Size = new System.Drawing.Size(29, 18);
            this.lblL2Buy10.TabIndex = 125;
            this.lblL2Buy10.Text = "买10";
            this.lblL2Buy10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblL2Buy10.Click += new System.EventHandler(this.lbl_L2_click);
            // 
            // lblL2Buy9
            // 
            this.lblL2Buy9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblL2Buy9.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblL2Buy9.Location = new System.Drawing.Point(9, 22);
            this.lblL2Buy9.Margin = new System.Windows.Forms.Padding(1, 2, 3, 0);
            this.lblL2Buy9.Name = "lblL2Buy9";
            this.lblL2Buy9.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblL2Buy9.Size = new System.Drawing.Size(29, 18);
            this.lblL2Buy9.TabIndex = 124;
            this.lblL2Buy9.Text = "买9";
            this.lblL2Buy9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblL2Buy9.Click += new System.EventHandler(this.lbl_L2_click);
            // 
            // lblL2Buy8
            // 
            this.lblL2Buy8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblL2Buy8.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblL2Buy8.Location = new System.Drawing.Point(9, 42);
            this.lblL2Buy8.Margin = new System.Windows.Forms.Padding(1, 2, 3, 0);
            this.lblL2Buy8.Name = "lblL2Buy8";
            this.lblL2Buy8.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblL2Buy8.Size = new System.Drawing.Size(29, 18);
            this.lblL2Buy8.TabIndex = 123;
            this.lblL2Buy8.Text = "买8";
            this.lblL2Buy8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblL2Buy8.Click += new System.EventHandler(this.lbl_L2_click);
            // 
            // lblL2Buy7
            // 
            this.lblL2Buy7.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblL2Buy7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblL2Buy7.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblL2Buy7.Location = new System.Drawing.Point(9, 62);
            this.lblL2Buy7.Margin = new System.Windows.Forms.Padding(1, 2, 3, 0);
            this.lblL2Buy7.Name = "lblL2Buy7";
            this.lblL2Buy7.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblL2Buy7.Size = new System.Drawing.Size(29, 18);
            this.lblL2Buy7.TabIndex = 122;
            this.lblL2Buy7.Text = "买7";
            this.lblL2Buy7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblL2Buy7.Click += new System.EventHandler(this.lbl_L2_click);
            // 
            // lblL2Buy6
            // 
            this.lblL2Buy6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblL2Buy6.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblL2Buy6.Location = new System.Drawing.Point(9, 82);
            this.lblL2Buy6.Margin = new System.Windows.Forms.Padding(1, 2, 3, 0);
            this.lblL2Buy6.Name = "lblL2Buy6";
            this.lblL2Buy6.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblL2Buy6.Size = new System.Drawing.Size(29, 18);
            this.lblL2Buy6.TabIndex = 121;
            this.lblL2Buy6.Text = "买6";
            this.lblL2Buy6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblL2Buy6.Click += new System.EventHandler(this.lbl_L2_click);
            // 
            // lblL2Buy5
            // 
            this.lblL2Buy5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblL2Buy5.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblL2Buy5.Location = new System.Drawing.Point(9, 102);
            this.lblL2Buy5.Margin = new System.Windows.Forms.Padding(1, 2, 3, 0);
            this.lblL2Buy5.Name = "lblL2Buy5";
            this.lblL2Buy5.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblL2Buy5.Size = new System.Drawing.Size(29, 18);
            this.lblL2Buy5.TabIndex = 85;
            this.lblL2Buy5.Text = "买5";
            this.lblL2Buy5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblL2Buy5.Click += new System.EventHandler(this.lbl_L2_click);
            // 
            // lblL2Buy4
            // 
            this.lblL2Buy4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblL2Buy4.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblL2Buy4.Location = new System.Drawing.Point(9, 122);
            this.lblL2Buy4.Margin = new System.Windows.Forms.Padding(1, 2, 3, 0);
            this.lblL2Buy4.Name = "lblL2Buy4";
            this.lblL2Buy4.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblL2Buy4.Size = new System.Drawing.Size(29, 18);
            this.lblL2Buy4.TabIndex = 119;
            this.lblL2Buy4.Text = "买4";
            this.lblL2Buy4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblL2Buy4.Click += new System.EventHandler(this.lbl_L2_click);
            // 
            // lblL2Buy3
            // 
            this.lblL2Buy3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblL2Buy3.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblL2Buy3.Location = new System.Drawing.Point(9, 142);
            this.lblL2Buy3.Margin = new System.Windows.Forms.Padding(1, 2, 3, 0);
            this.lblL2Buy3.Name = "lblL2Buy3";
            this.lblL2Buy3.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblL2Buy3.Size = new System.Drawing.Size(29, 18);
            this.lblL2Buy3.TabIndex = 118;
            this.lblL2Buy3.Text = "买3";
            this.lblL2Buy3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblL2Buy3.Click += new System.EventHandler(this.lbl_L2_click);
            // 
            // lblL2Buy2
            // 
            this.lblL2Buy2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblL2Buy2.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblL2Buy2.Location = new System.Drawing.Point(9, 162);
            this.lblL2Buy2.Margin = new System.Windows.Forms.Padding(1, 2, 3, 0);
            this.lblL2Buy2.Name = "lblL2Buy2";
            this.lblL2Buy2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblL2Buy2.Size = new System.Drawing.Size(29, 18);
            this.lblL2Buy2.TabIndex = 117;
            this.lblL2Buy2.Text = "买2";
            this.lblL2Buy2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblL2Buy2.Click += new System.EventHandler(this.lbl_L2_click);
            // 
            // lblL2Buy1
            // 
            this.lblL2Buy1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblL2Buy1.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblL2Buy1.Location = new System.Drawing.Point(9, 182);
            this.lblL2Buy1.Margin = new System.Windows.Forms.Padding(1, 2, 3, 0);
            this.lblL2Buy1.Name = "lblL2Buy1";
            this.lblL2Buy1.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.lblL2Buy1.Size = new System.Drawing.Size(29, 18);
            this.lblL2Buy1.TabIndex = 120;
            this.lblL2Buy1.Text = "买1";
            this.lblL2Buy1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblL2Buy1.Click += new System.EventHandler(this.lbl_L2_click);
            // 
            // oSplitter1
            //
            this.oSplitter1.Location = new System.Drawing.Point(119, 0);
            this.oSplitter1.Name = "oSplitter1";
            this.oSplitter1.Size = new System.Drawing.Size(1, 212);
            this.oSplitter1.SplitColorStyle = BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum.基础背景色;
            this.oSplitter1.TabIndex = 83;
            this.oSplitter1.TabStop = false;
            // 
            // tlpnlL2Sell
            //
            this.tlpnlL2Sell.ColumnCount = 3;
            this.tlpnlL2Sell.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tlpnlL2Sell.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tlpnlL2Sell.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tlpnlL2Sell.Controls.Add(this.lblL2SellNum1, 2, 9);
            this.tlpnlL2Sell.Controls.Add(this.lblL2SellNum2, 2, 8);
            this.tlpnlL2Sell.Controls.Add(this.lblL2SellNum3, 2, 7);
            this.tlpnlL2Sell.Controls.Add(this.lblL2SellNum4, 2, 6);
            this.tlpnlL2Sell.Controls.Add(this.lblL2SellNum5, 2, 5);
            this.tlpnlL2Sell.Controls.Add(this.lblL2SellNum6, 2, 4);
            this.tlpnlL2Sell.Controls.Add(this.lblL2SellNum7, 2, 3);
            this.tlpnlL2Sell.Controls.Add(this.lblL2SellNum8, 2, 2);
            this.tlpnlL2Sell.Controls.Add(this.lblL2SellNum9, 2, 1);
            this.tlpnlL2Sell.Controls.Add(this.lblL2SellNum10, 2, 0);
            this.tlpnlL2Sell.Controls.Add(this.lblL2SellPrice1, 1, 9);
            this.tlpnlL2Sell.Controls.Add(this.lblL2SellPrice2, 1, 8);
            this.tlpnlL2Sell.Controls.Add(this.lblL2SellPrice3, 1, 7);
            this.tlpnlL2Sell.Controls.Add(this.lblL2SellPrice4, 1, 6);
            this.tlpnlL2Sell.Controls.Add(this.lblL2SellPrice5, 1, 5);
            this.tlpnlL2Sell.Controls.Add(this.lblL2SellPrice6, 1, 4);
            this.tlpnlL2Sell.Controls.Add(this.lblL2SellPrice7, 1, 3);
            this.tlpnlL2Sell.Controls.Add(this.lblL2SellPrice8, 1, 2);
            this.tlpnlL2Sell.Controls.Add(this.lblL2SellPrice9, 1, 1);
            this.tlpnlL2Sell.Controls.Add(this.lblL2SellPrice10, 1, 0);
            this.tlpnlL2Sell.Controls.Add(this.lblL2Sell10, 0, 0);
            this.tlpnlL2Sell.Controls.Add(this.lblL2Sell9, 0, 1);
            this.tlpnlL2Sell.Controls.Add(this.lblL2Sell8, 0, 2);
            this.tlpnlL2Sell.Controls.Add(this.lblL2Sell7, 0, 3);
            this.tlpnlL2Sell.Controls.Add(this.lblL2Sell6, 0, 4);
            this.tlpnlL2Sell.Controls.Add(this.lblL2Sell5, 0, 5);
            this.tlpnlL2Sell.Controls.Add(this.lblL2Sell4, 0, 6);
            this.tlpnlL2Sell.Controls.Add(this.lblL2Sell3, 0, 7);
            this.tlpnlL2Sell.Controls.Add(this.lblL2Sell2, 0, 8);
            this.tlpnlL2Sell.Controls.Add(this.lblL2Sell1, 0, 9);
            this.tlpnlL2Sell.Dock = System.Windows.Forms.DockStyle.Left;
            this.tlpnlL2Sell.Location = new System.Drawing.Point(0, 0);
            this.tlpnlL2Sell.Name = "tlpnlL2Sell";
            this.tlpnlL2Sell.Padding = new System.Windows.Forms.Padding(8, 0, 7, 0);
            this.tlpnlL2Sell.RowCount = 16;
            this.tlpnlL2Sell.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Sell.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Sell.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Sell.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Sell.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Sell.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Sell.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Sell.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Sell.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Sell.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Sell.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Sell.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Sell.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Sell.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Sell.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Sell.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tlpnlL2Sell.Size = new System.Drawing.Size(119, 212);
            this.tlpnlL2Sell.TabIndex = 68;
            // 
            // lblL2SellNum1
            // 
            lblL2SellNum1.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Shine;
            lblL2SellNum1.Dock = System.Windows.Forms.DockStyle.Fill;
            lblL2SellNum1.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.LimitedBuy;
            lblL2SellNum1.IsSkipByDown = false;
            lblL2SellNum1.IsSkipByUp = false;
            lblL2SellNum1.Location = new System.Drawing.Point(80, 180);
            lblL2SellNum1.Name = "lblL2SellNum1";
            lblL2SellNum1.OTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblL2SellNum1.Size = new System.Drawing.Size(32, 20);
            lblL2SellNum1.TabIndex = 136;
            lblL2SellNum1.TabStop = false;
            lblL2SellNum1.Text = "<数量>";
            lblL2SellNum1.Click += new System.EventHandler(lbl_num_click);
            lblL2SellNum2.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Shine;
            lblL2SellNum2.Dock = System.Windows.Forms.DockStyle.Fill;
            lblL2SellNum2.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.LimitedBuy;
            lblL2SellNum2.IsSkipByDown = false;
            lblL2SellNum2.IsSkipByUp = false;
            lblL2SellNum2.Location = new System.Drawing.Point(80, 160);
            lblL2SellNum2.Name = "lblL2SellNum2";
            lblL2SellNum2.OTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblL2SellNum2.Size = new System.Drawing.Size(32, 20);
            lblL2SellNum2.TabIndex = 137;
            lblL2SellNum2.TabStop = false;
            lblL2SellNum2.Text = "<数量>";
            lblL2SellNum2.Click += new System.EventHandler(lbl_num_click);
            lblL2SellNum3.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Shine;
            lblL2SellNum3.Dock = System.Windows.Forms.DockStyle.Fill;
            lblL2SellNum3.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.LimitedBuy;
            lblL2SellNum3.IsSkipByDown = false;
            lblL2SellNum3.IsSkipByUp = false;
            lblL2SellNum3.Location = new System.Drawing.Point(80, 140);
            lblL2SellNum3.Name = "lblL2SellNum3";
            lblL2SellNum3.OTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblL2SellNum3.Size = new System.Drawing.Size(32, 20);
            lblL2SellNum3.TabIndex = 138;
            lblL2SellNum3.TabStop = false;
            lblL2SellNum3.Text = "<数量>";
            lblL2SellNum3.Click += new System.EventHandler(lbl_num_click);
            lblL2SellNum4.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Shine;
            lblL2SellNum4.Dock = System.Windows.Forms.DockStyle.Fill;
            lblL2SellNum4.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.LimitedBuy;
            lblL2SellNum4.IsSkipByDown = false;
            lblL2SellNum4.IsSkipByUp = false;
            lblL2SellNum4.Location = new System.Drawing.Point(80, 120);
            lblL2SellNum4.Name = "lblL2SellNum4";
            lblL2SellNum4.OTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblL2SellNum4.Size = new System.Drawing.Size(32, 20);
            lblL2SellNum4.TabIndex = 139;
            lblL2SellNum4.TabStop = false;
            lblL2SellNum4.Text = "<数量>";
            lblL2SellNum4.Click += new System.EventHandler(lbl_num_click);
            lblL2SellNum5.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Shine;
            lblL2SellNum5.Dock = System.Windows.Forms.DockStyle.Fill;
            lblL2SellNum5.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.LimitedBuy;
            lblL2SellNum5.IsSkipByDown = false;
            lblL2SellNum5.IsSkipByUp = false;
            lblL2SellNum5.Location = new System.Drawing.Point(80, 100);
            lblL2SellNum5.Name = "lblL2SellNum5";
            lblL2SellNum5.OTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblL2SellNum5.Size = new System.Drawing.Size(32, 20);
            lblL2SellNum5.TabIndex = 140;
            lblL2SellNum5.TabStop = false;
            lblL2SellNum5.Text = "<数量>";
            lblL2SellNum5.Click += new System.EventHandler(lbl_num_click);
            lblL2SellNum6.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Shine;
            lblL2SellNum6.Dock = System.Windows.Forms.DockStyle.Fill;
            lblL2SellNum6.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.LimitedBuy;
            lblL2SellNum6.IsSkipByDown = false;
            lblL2SellNum6.IsSkipByUp = false;
            lblL2SellNum6.Location = new System.Drawing.Point(80, 80);
            lblL2SellNum6.Name = "lblL2SellNum6";
            lblL2SellNum6.OTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblL2SellNum6.Size = new System.Drawing.Size(32, 20);
            lblL2SellNum6.TabIndex = 141;
            lblL2SellNum6.TabStop = false;
            lblL2SellNum6.Text = "<数量>";
            lblL2SellNum6.Click += new System.EventHandler(lbl_num_click);
            lblL2SellNum7.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Shine;
            lblL2SellNum7.Dock = System.Windows.Forms.DockStyle.Fill;
            lblL2SellNum7.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.LimitedBuy;
            lblL2SellNum7.IsSkipByDown = false;
            lblL2SellNum7.IsSkipByUp = false;
            lblL2SellNum7.Location = new System.Drawing.Point(80, 60);
            lblL2SellNum7.Name = "lblL2SellNum7";
            lblL2SellNum7.OTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblL2SellNum7.Size = new System.Drawing.Size(32, 20);
            lblL2SellNum7.TabIndex = 142;
            lblL2SellNum7.TabStop = false;
            lblL2SellNum7.Text = "<数量>";
            lblL2SellNum7.Click += new System.EventHandler(lbl_num_click);
            lblL2SellNum8.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Shine;
            lblL2SellNum8.Dock = System.Windows.Forms.DockStyle.Fill;
            lblL2SellNum8.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.LimitedBuy;
            lblL2SellNum8.IsSkipByDown = false;
            lblL2SellNum8.IsSkipByUp = false;
            lblL2SellNum8.Location = new System.Drawing.Point(80, 40);
            lblL2SellNum8.Name = "lblL2SellNum8";
            lblL2SellNum8.OTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblL2SellNum8.Size = new System.Drawing.Size(32, 20);
            lblL2SellNum8.TabIndex = 143;
            lblL2SellNum8.TabStop = false;
            lblL2SellNum8.Text = "<数量>";
            lblL2SellNum8.Click += new System.EventHandler(lbl_num_click);
            lblL2SellNum9.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Shine;
            lblL2SellNum9.Dock = System.Windows.Forms.DockStyle.Fill;
            lblL2SellNum9.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.LimitedBuy;
            lblL2SellNum9.IsSkipByDown = false;
            lblL2SellNum9.IsSkipByUp = false;
            lblL2SellNum9.Location = new System.Drawing.Point(80, 20);
            lblL2SellNum9.Name = "lblL2SellNum9";
            lblL2SellNum9.OTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblL2SellNum9.Size = new System.Drawing.Size(32, 20);
            lblL2SellNum9.TabIndex = 144;
            lblL2SellNum9.TabStop = false;
            lblL2SellNum9.Text = "<数量>";
            lblL2SellNum9.Click += new System.EventHandler(lbl_num_click);
            lblL2SellNum10.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Shine;
            lblL2SellNum10.Dock = System.Windows.Forms.DockStyle.Fill;
            lblL2SellNum10.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.LimitedBuy;
            lblL2SellNum10.IsSkipByDown = false;
            lblL2SellNum10.IsSkipByUp = false;
            lblL2SellNum10.Location = new System.Drawing.Point(80, 0);
            lblL2SellNum10.Name = "lblL2SellNum10";
            lblL2SellNum10.OTextAlign = System.Drawing.ContentAlignment.MiddleRight;
            lblL2SellNum10.Size = new System.Drawing.Size(32, 20);
            lblL2SellNum10.TabIndex = 145;
            lblL2SellNum10.TabStop = false;
            lblL2SellNum10.Text = "<数量>";
            lblL2SellNum10.Click += new System.EventHandler(lbl_num_click);
            lblL2SellPrice1.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Shine;
            lblL2SellPrice1.Dock = System.Windows.Forms.DockStyle.Fill;
            lblL2SellPrice1.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.BuyPrice;
            lblL2SellPrice1.IsSkipByDown = false;
            lblL2SellPrice1.IsSkipByUp = false;
            lblL2SellPrice1.Location = new System.Drawing.Point(42, 180);
            lblL2SellPrice1.Name = "lblL2SellPrice1";
            lblL2SellPrice1.OTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblL2SellPrice1.Size = new System.Drawing.Size(38, 20);
            lblL2SellPrice1.TabIndex = 126;
            lblL2SellPrice1.TabStop = false;
            lblL2SellPrice1.Text = "<买1价>";
            lblL2SellPrice1.Click += new System.EventHandler(this.lbl_price_click);
            lblL2SellPrice2.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Shine;
            lblL2SellPrice2.Dock = System.Windows.Forms.DockStyle.Fill;
            lblL2SellPrice2.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.BuyPrice;
            lblL2SellPrice2.IsSkipByDown = false;
            lblL2SellPrice2.IsSkipByUp = false;
            lblL2SellPrice2.Location = new System.Drawing.Point(42, 160);
            lblL2SellPrice2.Name = "lblL2SellPrice2";
            lblL2SellPrice2.OTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblL2SellPrice2.Size = new System.Drawing.Size(38, 20);
            lblL2SellPrice2.TabIndex = 127;
            lblL2SellPrice2.TabStop = false;
            lblL2SellPrice2.Text = "<买1价>";
            lblL2SellPrice2.Click += new System.EventHandler(this.lbl_price_click);
            lblL2SellPrice3.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Shine;
            lblL2SellPrice3.Dock = System.Windows.Forms.DockStyle.Fill;
            lblL2SellPrice3.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.BuyPrice;
            lblL2SellPrice3.IsSkipByDown = false;
            lblL2SellPrice3.IsSkipByUp = false;
            lblL2SellPrice3.Location = new System.Drawing.Point(42, 140);
            lblL2SellPrice3.Name = "lblL2SellPrice3";
            lblL2SellPrice3.OTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblL2SellPrice3.Size = new System.Drawing.Size(38, 20);
            lblL2SellPrice3.TabIndex = 128;
            lblL2SellPrice3.TabStop = false;
            lblL2SellPrice3.Text = "<买1价>";
            lblL2SellPrice3.Click += new System.EventHandler(this.lbl_price_click);
            lblL2SellPrice4.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Shine;
            lblL2SellPrice4.Dock = System.Windows.Forms.DockStyle.Fill;
            lblL2SellPrice4.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.BuyPrice;
            lblL2SellPrice4.IsSkipByDown = false;
            lblL2SellPrice4.IsSkipByUp = false;
            lblL2SellPrice4.Location = new System.Drawing.Point(42, 120);
            lblL2SellPrice4.Name = "lblL2SellPrice4";
            lblL2SellPrice4.OTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblL2SellPrice4.Size = new System.Drawing.Size(38, 20);
            lblL2SellPrice4.TabIndex = 129;
            lblL2SellPrice4.TabStop = false;
            lblL2SellPrice4.Text = "<买1价>";
            lblL2SellPrice4.Click += new System.EventHandler(this.lbl_price_click);
            lblL2SellPrice5.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Shine;
            lblL2SellPrice5.Dock = System.Windows.Forms.DockStyle.Fill;
            lblL2SellPrice5.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.BuyPrice;
            lblL2SellPrice5.IsSkipByDown = false;
            lblL2SellPrice5.IsSkipByUp = false;
            lblL2SellPrice5.Location = new System.Drawing.Point(42, 100);
            lblL2SellPrice5.Name = "lblL2SellPrice5";
            lblL2SellPrice5.OTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblL2SellPrice5.Size = new System.Drawing.Size(38, 20);
            lblL2SellPrice5.TabIndex = 130;
            lblL2SellPrice5.TabStop = false;
            lblL2SellPrice5.Text = "<买1价>";
            lblL2SellPrice5.Click += new System.EventHandler(this.lbl_price_click);
            lblL2SellPrice6.ButtonStyle = BRITEREX.BaseControlWF.OButtonStyle.Shine;
            lblL2SellPrice6.Dock = System.Windows.Forms.DockStyle.Fill;
            lblL2SellPrice6.ForeColorStyle = BRITEREX.BaseControlWF.BtnForeColorEnum.BuyPrice;
            lblL2SellPrice6.IsSkipByDown = false;
            lblL2SellPrice6.IsSkipByUp = false;
            lblL2SellPrice6.Location = new System.Drawing.Point(42, 80);
            lblL2SellPrice6.Name = "lblL2SellPrice6";
            lblL2SellPrice6.OTextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblL2SellPrice6.Size = new System.Drawing.Size(38, 20);
            lblL2SellPrice6.TabIndex = 131;
            lblL2SellPrice6.TabStop = false;
        }

    }
}

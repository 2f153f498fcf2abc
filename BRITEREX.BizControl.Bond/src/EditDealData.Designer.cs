namespace BRITEREX.BizControl.Bond
{
    partial class EditDealData
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pnlFill = new BRITEREX.BaseControlWF.OPanel();
            this.lblInsBalance = new BRITEREX.BaseControlWF.OLabel();
            this.nudDealAmount = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.nudDealPrice = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.nudDealNum = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.nudUnDealNum = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.lbtextboxInsNo = new BRITEREX.BaseControlWF.OLabelTextBox();
            this.insStock = new BRITEREX.BizControlWF.ComboStockHorizontal();
            this.oPanel1 = new BRITEREX.BaseControlWF.OPanel();
            this.oSeparateLabel1 = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.btnCancel = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.btnOK = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.pnlFill.SuspendLayout();
            this.oPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlFill
            // 
            this.pnlFill.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.BorderColor1;
            this.pnlFill.Controls.Add(this.lblInsBalance);
            this.pnlFill.Controls.Add(this.nudDealAmount);
            this.pnlFill.Controls.Add(this.nudDealPrice);
            this.pnlFill.Controls.Add(this.nudDealNum);
            this.pnlFill.Controls.Add(this.nudUnDealNum);
            this.pnlFill.Controls.Add(this.lbtextboxInsNo);
            this.pnlFill.Controls.Add(this.insStock);
            this.pnlFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlFill.Location = new System.Drawing.Point(0, 33);
            this.pnlFill.Name = "pnlFill";
            this.pnlFill.Size = new System.Drawing.Size(389, 354);
            this.pnlFill.TabIndex = 100;
            // 
            // lblInsBalance
            // 
            this.lblInsBalance.BorderColorStyle = BRITEREX.BaseControlWF.LblBorderColorEnum.BorderColor2;
            this.lblInsBalance.BorderWidth = new System.Windows.Forms.Padding(1);
            this.lblInsBalance.Enabled = false;
            this.lblInsBalance.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.lblInsBalance.Location = new System.Drawing.Point(94, 247);
            this.lblInsBalance.Name = "lblInsBalance";
            this.lblInsBalance.Padding = new System.Windows.Forms.Padding(4, 0, 0, 0);
            this.lblInsBalance.Size = new System.Drawing.Size(268, 28);
            this.lblInsBalance.TabIndex = 119;
            this.lblInsBalance.Text = "0.00元";
            this.lblInsBalance.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nudDealAmount
            // 
            this.nudDealAmount.DecimalPlaces = 2;
            this.nudDealAmount.Enabled = false;
            this.nudDealAmount.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.nudDealAmount.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.F14;
            this.nudDealAmount.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDealAmount.LabelText = "合　　计";
            this.nudDealAmount.LabelUnitWidth = 24;
            this.nudDealAmount.Location = new System.Drawing.Point(24, 220);
            this.nudDealAmount.Name = "nudDealAmount";
            this.nudDealAmount.NumericUpDownUnit = "元";
            this.nudDealAmount.Size = new System.Drawing.Size(338, 28);
            this.nudDealAmount.TabIndex = 6;
            // 
            // nudDealPrice
            // 
            this.nudDealPrice.DecimalPlaces = 2;
            this.nudDealPrice.ErrorMessage = "请输入成交价格";
            this.nudDealPrice.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.nudDealPrice.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.F14;
            this.nudDealPrice.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudDealPrice.LabelText = "成交价格";
            this.nudDealPrice.LabelUnitWidth = 24;
            this.nudDealPrice.Location = new System.Drawing.Point(24, 182);
            this.nudDealPrice.Name = "nudDealPrice";
            this.nudDealPrice.NumericUpDownUnit = "元";
            this.nudDealPrice.Size = new System.Drawing.Size(338, 28);
            this.nudDealPrice.TabIndex = 5;
            this.btnOK.SetValidateFailText(this.nudDealPrice, "请输入成交价格");
            this.btnOK.SetValidateGroup(this.nudDealPrice, "EditDealData");
            this.nudDealPrice.HSValidating += new System.EventHandler<HSUCF.Controls.HSValidatingEventArgs>(this.nud_DealPrice_HSValidating);
            this.nudDealPrice.ValueChanged += new System.EventHandler(this.nud_DealPrice_ValueChanged);
            // 
            // nudDealNum
            // 
            this.nudDealNum.ErrorMessage = "请输入成交数量";
            this.nudDealNum.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.nudDealNum.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.F14;
            this.nudDealNum.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nudDealNum.LabelText = "成交数量";
            this.nudDealNum.LabelUnitWidth = 24;
            this.nudDealNum.Location = new System.Drawing.Point(24, 144);
            this.nudDealNum.Name = "nudDealNum";
            this.nudDealNum.NumericUpDownUnit = "股";
            this.nudDealNum.Size = new System.Drawing.Size(338, 28);
            this.nudDealNum.TabIndex = 4;
            this.btnOK.SetValidateFailText(this.nudDealNum, "请输入成交数量");
            this.btnOK.SetValidateGroup(this.nudDealNum, "EditDealData");
            this.nudDealNum.HSValidating += new System.EventHandler<HSUCF.Controls.HSValidatingEventArgs>(this.nud_DealNum_HSValidating);
            this.nudDealNum.ValueChanged += new System.EventHandler(this.nud_DealNum_ValueChanged);
            // 
            // nudUnDealNum
            // 
            this.nudUnDealNum.Enabled = false;
            this.nudUnDealNum.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.nudUnDealNum.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.F14;
            this.nudUnDealNum.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudUnDealNum.LabelText = "委托数量";
            this.nudUnDealNum.LabelUnitWidth = 24;
            this.nudUnDealNum.Location = new System.Drawing.Point(24, 106);
            this.nudUnDealNum.Name = "nudUnDealNum";
            this.nudUnDealNum.NumericUpDownUnit = "股";
            this.nudUnDealNum.Size = new System.Drawing.Size(338, 28);
            this.nudUnDealNum.TabIndex = 3;
            // 
            // lbtextboxInsNo
            // 
            this.lbtextboxInsNo.Enabled = false;
            this.lbtextboxInsNo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.lbtextboxInsNo.LabelText = "委托编号";
            this.lbtextboxInsNo.Location = new System.Drawing.Point(24, 30);
            this.lbtextboxInsNo.Name = "lbtextboxInsNo";
            this.lbtextboxInsNo.Size = new System.Drawing.Size(338, 28);
            this.lbtextboxInsNo.TabIndex = 1;
            // 
            // insStock
            // 
            this.insStock.AllowEmpty = false;
            this.insStock.AssetTypeLimit = "";
            this.insStock.EmptyTextTip = null;
            this.insStock.EmptyTextTipColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.insStock.Enabled = false;
            this.insStock.EnableWhiteList = false;
            this.insStock.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.insStock.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.F14;
            this.insStock.Location = new System.Drawing.Point(24, 68);
            this.insStock.MarketLimit = "1";
            this.insStock.Name = "insStock";
            this.insStock.Size = new System.Drawing.Size(338, 28);
            this.insStock.StockTypeLimit = "";
            this.insStock.TabIndex = 2;
            // 
            // oPanel1
            // 
            this.oPanel1.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.BorderColor1;
            this.oPanel1.Controls.Add(this.oSeparateLabel1);
            this.oPanel1.Controls.Add(this.btnCancel);
            this.oPanel1.Controls.Add(this.btnOK);
            this.oPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.oPanel1.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.oPanel1.Location = new System.Drawing.Point(0, 337);
            this.oPanel1.Name = "oPanel1";
            this.oPanel1.Size = new System.Drawing.Size(389, 50);
            this.oPanel1.TabIndex = 100;
            // 
            // oSeparateLabel1
            // 
            this.oSeparateLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.oSeparateLabel1.Location = new System.Drawing.Point(0, 0);
            this.oSeparateLabel1.Name = "oSeparateLabel1";
            this.oSeparateLabel1.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.BorderColor1Style;
            this.oSeparateLabel1.Size = new System.Drawing.Size(389, 1);
            this.oSeparateLabel1.TabIndex = 11;
            this.oSeparateLabel1.UseBorderColorStyle = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.Normal;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(298, 10);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 30);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "取消";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.Red;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.EnabledValidate = true;
            this.btnOK.Location = new System.Drawing.Point(212, 10);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(76, 30);
            this.btnOK.TabIndex = 7;
            this.btnOK.Text = "确定";
            this.btnOK.ValidateGroup = "EditDealData";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // EditDealData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(389, 387);
            this.Controls.Add(this.oPanel1);
            this.Controls.Add(this.pnlFill);
            this.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "EditDealData";
            this.Text = "委托明细";
            this.pnlFill.ResumeLayout(false);
            this.oPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        private BRITEREX.BaseControlWF.OPanel pnlFill;
        private BRITEREX.BizControlWF.ComboStockHorizontal insStock;
        private BRITEREX.BaseControlWF.OLabelTextBox lbtextboxInsNo;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudUnDealNum;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudDealNum;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudDealPrice;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudDealAmount;
        private BRITEREX.BaseControlWF.OPanel oPanel1;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabel1;
        private BRITEREX.BaseControlWF.OFlatButtonH30 btnCancel;
        private BRITEREX.BaseControlWF.OFlatButtonH30 btnOK;
        private BRITEREX.BaseControlWF.OLabel lblInsBalance;
    }
}

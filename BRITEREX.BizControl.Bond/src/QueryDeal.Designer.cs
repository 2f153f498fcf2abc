namespace BRITEREX.BizControl.Bond
{
    partial class QueryDeal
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
            this.btnOk = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.btnCancel = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.oSeparateLabel1 = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.cmbDirection = new BRITEREX.BizControlWF.OMultiComboEntrustDirection();
            this.cmbStock = new BRITEREX.BizControlWF.ComboStockHorizontal();
            this.SuspendLayout();
            // 
            // btnOk
            // 
            this.btnOk.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.Primary;
            this.btnOk.Location = new System.Drawing.Point(202, 170);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(76, 30);
            this.btnOk.TabIndex = 12;
            this.btnOk.Text = "";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.Normal;
            this.btnCancel.Location = new System.Drawing.Point(289, 170);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 30);
            this.btnCancel.TabIndex = 13;
            this.btnCancel.Text = "";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // oSeparateLabel1
            // 
            this.oSeparateLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oSeparateLabel1.Location = new System.Drawing.Point(0, 159);
            this.oSeparateLabel1.Name = "oSeparateLabel1";
            this.oSeparateLabel1.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.Separator;
            this.oSeparateLabel1.Size = new System.Drawing.Size(381, 1);
            this.oSeparateLabel1.TabIndex = 4;
            this.oSeparateLabel1.UseBorderColorStyle = true;
            // 
            // cmbDirection
            // 
            this.cmbDirection.BackColor = System.Drawing.Color.Transparent;
            this.cmbDirection.ErrorMessage = null;
            this.cmbDirection.Font = new System.Drawing.Font("", 9F);
            this.cmbDirection.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Normal;
            this.cmbDirection.LabelText = "";
            this.cmbDirection.Location = new System.Drawing.Point(14, 101);
            this.cmbDirection.MarketNo = "";
            this.cmbDirection.Name = "cmbDirection";
            this.cmbDirection.Size = new System.Drawing.Size(338, 28);
            this.cmbDirection.StockTypeID = "";
            this.cmbDirection.TabIndex = 11;
            // 
            // cmbStock
            // 
            this.cmbStock.AssetTypeLimit = "";
            this.cmbStock.EmptyTextTip = null;
            this.cmbStock.EmptyTextTipColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.cmbStock.Font = new System.Drawing.Font("", 9F);
            this.cmbStock.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Normal;
            this.cmbStock.Location = new System.Drawing.Point(14, 63);
            this.cmbStock.MarketLimit = "";
            this.cmbStock.Name = "cmbStock";
            this.cmbStock.Size = new System.Drawing.Size(338, 28);
            this.cmbStock.StockTypeLimit = "";
            this.cmbStock.TabIndex = 10;
            this.cmbStock.HSValueChanged += new System.EventHandler(this.cmbStock_HSValueChanged);
            // 
            // QueryDeal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(381, 210);
            this.Controls.Add(this.cmbStock);
            this.Controls.Add(this.cmbDirection);
            this.Controls.Add(this.oSeparateLabel1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "QueryDeal";
            this.Padding = new System.Windows.Forms.Padding(35, 25, 50, 50);
            this.Text = "";
            this.Load += new System.EventHandler(this.SelectDeal_Load);
            this.ResumeLayout(false);
        }

        private BRITEREX.BaseControlWF.OFlatButtonH30 btnOk;
        private BRITEREX.BaseControlWF.OFlatButtonH30 btnCancel;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabel1;
        private BRITEREX.BizControlWF.OMultiComboEntrustDirection cmbDirection;
        private BRITEREX.BizControlWF.ComboStockHorizontal cmbStock;
    }
}

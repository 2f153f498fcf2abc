using System.ComponentModel;

namespace BRITEREX.BizControl.Bond
{
    partial class RivalCompanySelect
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

      

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.oTradeRivalCompany = new BRITEREX.BizControl.Bond.OTradeRivalCompany();
            this.SuspendLayout();
            // 
            // tradeRivalCompany
            // 
            this.oTradeRivalCompany.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oTradeRivalCompany.DropDowStyle = System.Windows.Forms.ComboBoxStyle.DropDown;
            this.oTradeRivalCompany.Font = new System.Drawing.Font("宋体", 10F);
            this.oTradeRivalCompany.InsertNullItem = true;
            this.oTradeRivalCompany.IsResetValue = false;
            this.oTradeRivalCompany.IsSkipByDown = false;
            this.oTradeRivalCompany.IsSkipByUp = false;
            this.oTradeRivalCompany.ItemHeight = 10;
            this.oTradeRivalCompany.KeyName = "FixedCompanyCode";
            this.oTradeRivalCompany.KeyPressInterval = 100;
            this.oTradeRivalCompany.LabelText = "对手方：";
            this.oTradeRivalCompany.LabelWidth = 90;
            this.oTradeRivalCompany.Location = new System.Drawing.Point(0, 0);
            this.oTradeRivalCompany.Name = "tradeRivalCompany";
            this.oTradeRivalCompany.Size = new System.Drawing.Size(239, 28);
            this.oTradeRivalCompany.TabIndex = 4;
            this.oTradeRivalCompany.VisibleColumnNames = "FixedCompanyCode,FixedCompanyName";
            this.oTradeRivalCompany.ValueChanged += new System.EventHandler(this.oTradeRivalCompany_ValueChanged);
            this.oTradeRivalCompany.Leave += new System.EventHandler(this.oTradeRivalCompany_Leave);
            // 
            // TradeRivalCompany
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.oTradeRivalCompany);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "TradeRivalCompany";
            this.Size = new System.Drawing.Size(302, 28);
            this.ResumeLayout(false);
        }

     

        #endregion
        private OTradeRivalCompany oTradeRivalCompany;
    }
}

namespace BRITEREX.BizControl.Bond
{
    partial class IssuerFixedInfo
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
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
            this.oFlowLayoutPanel1 = new BRITEREX.BaseControlWF.OFlowLayoutPanel();
            this.oPanel1 = new BRITEREX.BaseControlWF.OPanel();
            this.ltxtStockCode = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel2 = new BRITEREX.BaseControlWF.OPanel();
            this.ltxtStockName = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel3 = new BRITEREX.BaseControlWF.OPanel();
            this.ltxtStockType = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel4 = new BRITEREX.BaseControlWF.OPanel();
            this.ltxtIssueAmount = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel5 = new BRITEREX.BaseControlWF.OPanel();
            this.ltxtPublishDate = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel6 = new BRITEREX.BaseControlWF.OPanel();
            this.ltxtListingDate = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel7 = new BRITEREX.BaseControlWF.OPanel();
            this.ltxtMaturityDate = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel8 = new BRITEREX.BaseControlWF.OPanel();
            this.ltxtMarketNo = new BRITEREX.BaseControlWF.OLabel();
            this.oFlowLayoutPanel1.SuspendLayout();
            this.oPanel1.SuspendLayout();
            this.oPanel2.SuspendLayout();
            this.oPanel3.SuspendLayout();
            this.oPanel4.SuspendLayout();
            this.oPanel5.SuspendLayout();
            this.oPanel6.SuspendLayout();
            this.oPanel7.SuspendLayout();
            this.oPanel8.SuspendLayout();
            this.SuspendLayout();
            // 
            // oFlowLayoutPanel1
            // 
            this.oFlowLayoutPanel1.Controls.Add(this.oPanel1);
            this.oFlowLayoutPanel1.Controls.Add(this.oPanel2);
            this.oFlowLayoutPanel1.Controls.Add(this.oPanel3);
            this.oFlowLayoutPanel1.Controls.Add(this.oPanel4);
            this.oFlowLayoutPanel1.Controls.Add(this.oPanel5);
            this.oFlowLayoutPanel1.Controls.Add(this.oPanel6);
            this.oFlowLayoutPanel1.Controls.Add(this.oPanel7);
            this.oFlowLayoutPanel1.Controls.Add(this.oPanel8);
            this.oFlowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oFlowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.oFlowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.oFlowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.oFlowLayoutPanel1.Name = "oFlowLayoutPanel1";
            this.oFlowLayoutPanel1.Size = new System.Drawing.Size(785, 366);
            this.oFlowLayoutPanel1.TabIndex = 0;
            // 
            // oPanel1
            // 
            this.oPanel1.Controls.Add(this.ltxtStockCode);
            this.oPanel1.Location = new System.Drawing.Point(3, 3);
            this.oPanel1.Name = "oPanel1";
            this.oPanel1.Size = new System.Drawing.Size(249, 30);
            this.oPanel1.TabIndex = 49;
            // 
            // ltxtStockCode
            // 
            this.ltxtStockCode.BackColorStyle = BRITEREX.BaseControlWF.LblBackColorEnum.窗体背景;
            this.ltxtStockCode.Location = new System.Drawing.Point(38, 1);
            this.ltxtStockCode.Name = "ltxtStockCode";
            this.ltxtStockCode.Size = new System.Drawing.Size(208, 28);
            this.ltxtStockCode.TabIndex = 27;
            this.ltxtStockCode.Text = "证券代码:";
            this.ltxtStockCode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oPanel2
            // 
            this.oPanel2.Controls.Add(this.ltxtStockName);
            this.oPanel2.Location = new System.Drawing.Point(3, 39);
            this.oPanel2.Name = "oPanel2";
            this.oPanel2.Size = new System.Drawing.Size(249, 30);
            this.oPanel2.TabIndex = 50;
            // 
            // ltxtStockName
            // 
            this.ltxtStockName.BackColorStyle = BRITEREX.BaseControlWF.LblBackColorEnum.窗体背景;
            this.ltxtStockName.Location = new System.Drawing.Point(40, 1);
            this.ltxtStockName.Name = "ltxtStockName";
            this.ltxtStockName.Size = new System.Drawing.Size(206, 28);
            this.ltxtStockName.TabIndex = 27;
            this.ltxtStockName.Text = "证券名称:";
            this.ltxtStockName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oPanel3
            // 
            this.oPanel3.Controls.Add(this.ltxtStockType);
            this.oPanel3.Location = new System.Drawing.Point(3, 75);
            this.oPanel3.Name = "oPanel3";
            this.oPanel3.Size = new System.Drawing.Size(249, 30);
            this.oPanel3.TabIndex = 51;
            // 
            // ltxtStockType
            // 
            this.ltxtStockType.BackColorStyle = BRITEREX.BaseControlWF.LblBackColorEnum.窗体背景;
            this.ltxtStockType.Location = new System.Drawing.Point(40, 1);
            this.ltxtStockType.Name = "ltxtStockType";
            this.ltxtStockType.Size = new System.Drawing.Size(206, 28);
            this.ltxtStockType.TabIndex = 27;
            this.ltxtStockType.Text = "证券类别:";
            this.ltxtStockType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oPanel4
            // 
            this.oPanel4.Controls.Add(this.ltxtIssueAmount);
            this.oPanel4.Location = new System.Drawing.Point(3, 111);
            this.oPanel4.Name = "oPanel4";
            this.oPanel4.Size = new System.Drawing.Size(249, 30);
            this.oPanel4.TabIndex = 52;
            // 
            // ltxtIssueAmount
            // 
            this.ltxtIssueAmount.BackColorStyle = BRITEREX.BaseControlWF.LblBackColorEnum.窗体背景;
            this.ltxtIssueAmount.Location = new System.Drawing.Point(3, 0);
            this.ltxtIssueAmount.Name = "ltxtIssueAmount";
            this.ltxtIssueAmount.Size = new System.Drawing.Size(230, 28);
            this.ltxtIssueAmount.TabIndex = 27;
            this.ltxtIssueAmount.Text = "发行总量:";
            this.ltxtIssueAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oPanel5
            // 
            this.oPanel5.Controls.Add(this.ltxtPublishDate);
            this.oPanel5.Location = new System.Drawing.Point(3, 147);
            this.oPanel5.Name = "oPanel5";
            this.oPanel5.Size = new System.Drawing.Size(249, 30);
            this.oPanel5.TabIndex = 53;
            // 
            // ltxtPublishDate
            // 
            this.ltxtPublishDate.BackColorStyle = BRITEREX.BaseControlWF.LblBackColorEnum.窗体背景;
            this.ltxtPublishDate.Location = new System.Drawing.Point(40, 1);
            this.ltxtPublishDate.Name = "ltxtPublishDate";
            this.ltxtPublishDate.Size = new System.Drawing.Size(206, 28);
            this.ltxtPublishDate.TabIndex = 27;
            this.ltxtPublishDate.Text = "发行日期:";
            this.ltxtPublishDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oPanel6
            // 
            this.oPanel6.Controls.Add(this.ltxtListingDate);
            this.oPanel6.Location = new System.Drawing.Point(3, 183);
            this.oPanel6.Name = "oPanel6";
            this.oPanel6.Size = new System.Drawing.Size(249, 30);
            this.oPanel6.TabIndex = 54;
            // 
            // ltxtListingDate
            // 
            this.ltxtListingDate.BackColorStyle = BRITEREX.BaseControlWF.LblBackColorEnum.窗体背景;
            this.ltxtListingDate.Location = new System.Drawing.Point(40, 1);
            this.ltxtListingDate.Name = "ltxtListingDate";
            this.ltxtListingDate.Size = new System.Drawing.Size(206, 28);
            this.ltxtListingDate.TabIndex = 27;
            this.ltxtListingDate.Text = "上市日期:";
            this.ltxtListingDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oPanel7
            // 
            this.oPanel7.Controls.Add(this.ltxtMaturityDate);
            this.oPanel7.Location = new System.Drawing.Point(3, 219);
            this.oPanel7.Name = "oPanel7";
            this.oPanel7.Size = new System.Drawing.Size(249, 30);
            this.oPanel7.TabIndex = 55;
            // 
            // ltxtMaturityDate
            // 
            this.ltxtMaturityDate.BackColorStyle = BRITEREX.BaseControlWF.LblBackColorEnum.窗体背景;
            this.ltxtMaturityDate.Location = new System.Drawing.Point(40, 1);
            this.ltxtMaturityDate.Name = "ltxtMaturityDate";
            this.ltxtMaturityDate.Size = new System.Drawing.Size(206, 28);
            this.ltxtMaturityDate.TabIndex = 27;
            this.ltxtMaturityDate.Text = "到期日期:";
            this.ltxtMaturityDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oPanel8
            // 
            this.oPanel8.Controls.Add(this.ltxtMarketNo);
            this.oPanel8.Location = new System.Drawing.Point(3, 255);
            this.oPanel8.Name = "oPanel8";
            this.oPanel8.Size = new System.Drawing.Size(249, 30);
            this.oPanel8.TabIndex = 56;
            // 
            // ltxtMarketNo
            // 
            this.ltxtMarketNo.BackColorStyle = BRITEREX.BaseControlWF.LblBackColorEnum.窗体背景;
            this.ltxtMarketNo.Location = new System.Drawing.Point(40, 1);
            this.ltxtMarketNo.Name = "ltxtMarketNo";
            this.ltxtMarketNo.Size = new System.Drawing.Size(206, 28);
            this.ltxtMarketNo.TabIndex = 27;
            this.ltxtMarketNo.Text = "交易市场:";
            this.ltxtMarketNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // IssuerFixedInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.oFlowLayoutPanel1);
            this.Name = "IssuerFixedInfo";
            this.Size = new System.Drawing.Size(785, 366);
            this.oFlowLayoutPanel1.ResumeLayout(false);
            this.oPanel1.ResumeLayout(false);
            this.oPanel2.ResumeLayout(false);
            this.oPanel3.ResumeLayout(false);
            this.oPanel4.ResumeLayout(false);
            this.oPanel5.ResumeLayout(false);
            this.oPanel6.ResumeLayout(false);
            this.oPanel7.ResumeLayout(false);
            this.oPanel8.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BRITEREX.BaseControlWF.OFlowLayoutPanel oFlowLayoutPanel1;
        private BRITEREX.BaseControlWF.OPanel oPanel1;
        private BRITEREX.BaseControlWF.OLabel ltxtStockCode;
        private BRITEREX.BaseControlWF.OPanel oPanel2;
        private BRITEREX.BaseControlWF.OLabel ltxtStockName;
        private BRITEREX.BaseControlWF.OPanel oPanel3;
        private BRITEREX.BaseControlWF.OLabel ltxtStockType;
        private BRITEREX.BaseControlWF.OPanel oPanel4;
        private BRITEREX.BaseControlWF.OLabel ltxtIssueAmount;
        private BRITEREX.BaseControlWF.OPanel oPanel5;
        private BRITEREX.BaseControlWF.OLabel ltxtPublishDate;
        private BRITEREX.BaseControlWF.OPanel oPanel6;
        private BRITEREX.BaseControlWF.OLabel ltxtListingDate;
        private BRITEREX.BaseControlWF.OPanel oPanel7;
        private BRITEREX.BaseControlWF.OLabel ltxtMaturityDate;
        private BRITEREX.BaseControlWF.OPanel oPanel8;
        private BRITEREX.BaseControlWF.OLabel ltxtMarketNo;


    }
}

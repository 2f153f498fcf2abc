namespace BRITEREX.BizControl.Bond
{
    partial class FixedInfo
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

        private void InitializeComponent()
        {
            this.oFlowLayoutPanel1 = new BRITEREX.BaseControlWF.OFlowLayoutPanel();
            this.oPanel1 = new BRITEREX.BaseControlWF.OPanel();
            this.ltxtPayInterestType = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel2 = new BRITEREX.BaseControlWF.OPanel();
            this.ltxtIntrestType = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel3 = new BRITEREX.BaseControlWF.OPanel();
            this.ltxtDeadline = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel4 = new BRITEREX.BaseControlWF.OPanel();
            this.ltxtRemainDays = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel5 = new BRITEREX.BaseControlWF.OPanel();
            this.ltxtYearIntrest = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel6 = new BRITEREX.BaseControlWF.OPanel();
            this.ltxtInterestFreq = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel9 = new BRITEREX.BaseControlWF.OPanel();
            this.ltxtAI = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel12 = new BRITEREX.BaseControlWF.OPanel();
            this.ltxtConvexity = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel13 = new BRITEREX.BaseControlWF.OPanel();
            this.ltxtMaxwellDuration = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel14 = new BRITEREX.BaseControlWF.OPanel();
            this.ltxtModifyDuration = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel15 = new BRITEREX.BaseControlWF.OPanel();
            this.ltxtBasisValue = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel16 = new BRITEREX.BaseControlWF.OPanel();
            this.ltxtNetValuePl = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel17 = new BRITEREX.BaseControlWF.OPanel();
            this.ltxtYieldValuation = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel18 = new BRITEREX.BaseControlWF.OPanel();
            this.ltxtInnerPj = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel19 = new BRITEREX.BaseControlWF.OPanel();
            this.ltxtOuterPj = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel20 = new BRITEREX.BaseControlWF.OPanel();
            this.ltxtIssueOrgan = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel7 = new BRITEREX.BaseControlWF.OPanel();
            this.ltxtAppraisement = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel8 = new BRITEREX.BaseControlWF.OPanel();
            this.ltxtCurrentAmount = new BRITEREX.BaseControlWF.OLabel();
            this.oFlowLayoutPanel1.SuspendLayout();
            this.oPanel1.SuspendLayout();
            this.oPanel2.SuspendLayout();
            this.oPanel3.SuspendLayout();
            this.oPanel4.SuspendLayout();
            this.oPanel5.SuspendLayout();
            this.oPanel6.SuspendLayout();
            this.oPanel9.SuspendLayout();
            this.oPanel12.SuspendLayout();
            this.oPanel13.SuspendLayout();
            this.oPanel14.SuspendLayout();
            this.oPanel15.SuspendLayout();
            this.oPanel16.SuspendLayout();
            this.oPanel17.SuspendLayout();
            this.oPanel18.SuspendLayout();
            this.oPanel19.SuspendLayout();
            this.oPanel20.SuspendLayout();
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
            this.oFlowLayoutPanel1.Controls.Add(this.oPanel9);
            this.oFlowLayoutPanel1.Controls.Add(this.oPanel12);
            this.oFlowLayoutPanel1.Controls.Add(this.oPanel13);
            this.oFlowLayoutPanel1.Controls.Add(this.oPanel14);
            this.oFlowLayoutPanel1.Controls.Add(this.oPanel15);
            this.oFlowLayoutPanel1.Controls.Add(this.oPanel16);
            this.oFlowLayoutPanel1.Controls.Add(this.oPanel17);
            this.oFlowLayoutPanel1.Controls.Add(this.oPanel18);
            this.oFlowLayoutPanel1.Controls.Add(this.oPanel19);
            this.oFlowLayoutPanel1.Controls.Add(this.oPanel20);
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
            this.oPanel1.Controls.Add(this.ltxtPayInterestType);
            this.oPanel1.Location = new System.Drawing.Point(3, 3);
            this.oPanel1.Name = "oPanel1";
            this.oPanel1.Size = new System.Drawing.Size(249, 30);
            this.oPanel1.TabIndex = 48;
            // 
            // ltxtPayInterestType
            // 
            this.ltxtPayInterestType.BackColorStyle = BRITEREX.BaseControlWF.LblBackColorEnum.Transparent;
            this.ltxtPayInterestType.Location = new System.Drawing.Point(16, 1);
            this.ltxtPayInterestType.Name = "ltxtPayInterestType";
            this.ltxtPayInterestType.Size = new System.Drawing.Size(230, 28);
            this.ltxtPayInterestType.TabIndex = 27;
            this.ltxtPayInterestType.Text = ValueBill14020Resources.ApprisialWay + "--";
            this.ltxtPayInterestType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oPanel2
            // 
            this.oPanel2.Controls.Add(this.ltxtIntrestType);
            this.oPanel2.Location = new System.Drawing.Point(3, 39);
            this.oPanel2.Name = "oPanel2";
            this.oPanel2.Size = new System.Drawing.Size(249, 30);
            this.oPanel2.TabIndex = 49;
            // 
            // ltxtIntrestType
            // 
            this.ltxtIntrestType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ltxtIntrestType.BackColorStyle = BRITEREX.BaseControlWF.LblBackColorEnum.Transparent;
            this.ltxtIntrestType.Location = new System.Drawing.Point(16, 1);
            this.ltxtIntrestType.Name = "ltxtIntrestType";
            this.ltxtIntrestType.Size = new System.Drawing.Size(230, 28);
            this.ltxtIntrestType.TabIndex = 28;
            this.ltxtIntrestType.Text = ValueBill14020Resources.RateType + "--";
            this.ltxtIntrestType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oPanel3
            // 
            this.oPanel3.Controls.Add(this.ltxtDeadline);
            this.oPanel3.Location = new System.Drawing.Point(3, 75);
            this.oPanel3.Name = "oPanel3";
            this.oPanel3.Size = new System.Drawing.Size(249, 30);
            this.oPanel3.TabIndex = 50;
            // 
            // ltxtDeadline
            // 
            this.ltxtDeadline.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ltxtDeadline.BackColorStyle = BRITEREX.BaseControlWF.LblBackColorEnum.Transparent;
            this.ltxtDeadline.Location = new System.Drawing.Point(40, 1);
            this.ltxtDeadline.Name = "ltxtDeadline";
            this.ltxtDeadline.Size = new System.Drawing.Size(206, 28);
            this.ltxtDeadline.TabIndex = 29;
            this.ltxtDeadline.Text = ValueBill14020Resources.Deadline + "--";
            this.ltxtDeadline.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oPanel4
            // 
            this.oPanel4.Controls.Add(this.ltxtRemainDays);
            this.oPanel4.Location = new System.Drawing.Point(3, 111);
            this.oPanel4.Name = "oPanel4";
            this.oPanel4.Size = new System.Drawing.Size(249, 30);
            this.oPanel4.TabIndex = 51;
            // 
            // ltxtRemainDays
            // 
            this.ltxtRemainDays.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ltxtRemainDays.BackColorStyle = BRITEREX.BaseControlWF.LblBackColorEnum.Transparent;
            this.ltxtRemainDays.Location = new System.Drawing.Point(16, 1);
            this.ltxtRemainDays.Name = "ltxtRemainDays";
            this.ltxtRemainDays.Size = new System.Drawing.Size(230, 28);
            this.ltxtRemainDays.TabIndex = 30;
            this.ltxtRemainDays.Text = ValueBill14020Resources.WaitingPeriod + "--";
            this.ltxtRemainDays.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oPanel5
            // 
            this.oPanel5.Controls.Add(this.ltxtYearIntrest);
            this.oPanel5.Location = new System.Drawing.Point(3, 147);
            this.oPanel5.Name = "oPanel5";
            this.oPanel5.Size = new System.Drawing.Size(249, 30);
            this.oPanel5.TabIndex = 52;
            // 
            // ltxtYearIntrest
            // 
            this.ltxtYearIntrest.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ltxtYearIntrest.BackColorStyle = BRITEREX.BaseControlWF.LblBackColorEnum.Transparent;
            this.ltxtYearIntrest.Location = new System.Drawing.Point(28, 1);
            this.ltxtYearIntrest.Name = "ltxtYearIntrest";
            this.ltxtYearIntrest.Size = new System.Drawing.Size(218, 28);
            this.ltxtYearIntrest.TabIndex = 31;
            this.ltxtYearIntrest.Text = ValueBill14020Resources.YearRate + "--";
            this.ltxtYearIntrest.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oPanel6
            // 
            this.oPanel6.Controls.Add(this.ltxtInterestFreq);
            this.oPanel6.Location = new System.Drawing.Point(3, 183);
            this.oPanel6.Name = "oPanel6";
            this.oPanel6.Size = new System.Drawing.Size(249, 30);
            this.oPanel6.TabIndex = 53;
            // 
            // ltxtInterestFreq
            // 
            this.ltxtInterestFreq.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ltxtInterestFreq.BackColorStyle = BRITEREX.BaseControlWF.LblBackColorEnum.Transparent;
            this.ltxtInterestFreq.Location = new System.Drawing.Point(16, 1);
            this.ltxtInterestFreq.Name = "ltxtInterestFreq";
            this.ltxtInterestFreq.Size = new System.Drawing.Size(230, 28);
            this.ltxtInterestFreq.TabIndex = 32;
            this.ltxtInterestFreq.Text = ValueBill14020Resources.InterestFreq + "--";
            this.ltxtInterestFreq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oPanel9
            // 
            this.oPanel9.Controls.Add(this.ltxtAI);
            this.oPanel9.Location = new System.Drawing.Point(3, 219);
            this.oPanel9.Name = "oPanel9";
            this.oPanel9.Size = new System.Drawing.Size(249, 30);
            this.oPanel9.TabIndex = 70;
            // 
            // ltxtAI
            // 
            this.ltxtAI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.ltxtAI.BackColorStyle = BRITEREX.BaseControlWF.LblBackColorEnum.Transparent;
            this.ltxtAI.Location = new System.Drawing.Point(16, 1);
            this.ltxtAI.Name = "ltxtAI";
            this.ltxtAI.Size = new System.Drawing.Size(230, 28);
            this.ltxtAI.TabIndex = 33;
            this.ltxtAI.Text = ValueBill14020Resources.AI + "--";
            this.ltxtAI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oPanel12
            // 
            this.oPanel12.Controls.Add(this.ltxtConvexity);
            this.oPanel12.Location = new System.Drawing.Point(3, 255);
            this.oPanel12.Name = "oPanel12";
            this.oPanel12.Size = new System.Drawing.Size(249, 30);
            this.oPanel12.TabIndex = 59;
            // 
            // ltxtConvexity
            // 
            this.ltxtConvexity.BackColorStyle = BRITEREX.BaseControlWF.LblBackColorEnum.Transparent;
            this.ltxtConvexity.Location = new System.Drawing.Point(40, 1);
            this.ltxtConvexity.Name = "ltxtConvexity";
            this.ltxtConvexity.Size = new System.Drawing.Size(206, 28);
            this.ltxtConvexity.TabIndex = 38;
            this.ltxtConvexity.Text = ValueBill14020Resources.Convexity + "--";
            this.ltxtConvexity.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oPanel13
            // 
            this.oPanel13.Controls.Add(this.ltxtMaxwellDuration);
            this.oPanel13.Location = new System.Drawing.Point(3, 291);
            this.oPanel13.Name = "oPanel13";
            this.oPanel13.Size = new System.Drawing.Size(249, 30);
            this.oPanel13.TabIndex = 60;
            // 
            // ltxtMaxwellDuration
            // 
            this.ltxtMaxwellDuration.BackColorStyle = BRITEREX.BaseControlWF.LblBackColorEnum.Transparent;
            this.ltxtMaxwellDuration.Location = new System.Drawing.Point(16, 1);
            this.ltxtMaxwellDuration.Name = "ltxtMaxwellDuration";
            this.ltxtMaxwellDuration.Size = new System.Drawing.Size(230, 28);
            this.ltxtMaxwellDuration.TabIndex = 39;
            this.ltxtMaxwellDuration.Text = ValueBill14020Resources.Maxwell + "--";
            this.ltxtMaxwellDuration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oPanel14
            // 
            this.oPanel14.Controls.Add(this.ltxtModifyDuration);
            this.oPanel14.Location = new System.Drawing.Point(3, 327);
            this.oPanel14.Name = "oPanel14";
            this.oPanel14.Size = new System.Drawing.Size(249, 30);
            this.oPanel14.TabIndex = 61;
            // 
            // ltxtModifyDuration
            // 
            this.ltxtModifyDuration.BackColorStyle = BRITEREX.BaseControlWF.LblBackColorEnum.Transparent;
            this.ltxtModifyDuration.Location = new System.Drawing.Point(16, 1);
            this.ltxtModifyDuration.Name = "ltxtModifyDuration";
            this.ltxtModifyDuration.Size = new System.Drawing.Size(230, 28);
            this.ltxtModifyDuration.TabIndex = 40;
            this.ltxtModifyDuration.Text = ValueBill14020Resources.ModifyDuration + "--";
            this.ltxtModifyDuration.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oPanel15
            // 
            this.oPanel15.Controls.Add(this.ltxtBasisValue);
            this.oPanel15.Location = new System.Drawing.Point(258, 3);
            this.oPanel15.Name = "oPanel15";
            this.oPanel15.Size = new System.Drawing.Size(323, 30);
            this.oPanel15.TabIndex = 62;
            // 
            // ltxtBasisValue
            // 
            this.ltxtBasisValue.BackColorStyle = BRITEREX.BaseControlWF.LblBackColorEnum.Transparent;
            this.ltxtBasisValue.Location = new System.Drawing.Point(29, 2);
            this.ltxtBasisValue.Margin = new System.Windows.Forms.Padding(3, 1, 3, 0);
            this.ltxtBasisValue.Name = "ltxtBasisValue";
            this.ltxtBasisValue.Size = new System.Drawing.Size(291, 28);
            this.ltxtBasisValue.TabIndex = 41;
            this.ltxtBasisValue.Text = ValueBill14020Resources.BonusPointsValue + "--";
            this.ltxtBasisValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oPanel16
            // 
            this.oPanel16.Controls.Add(this.ltxtNetValuePl);
            this.oPanel16.Location = new System.Drawing.Point(258, 39);
            this.oPanel16.Name = "oPanel16";
            this.oPanel16.Size = new System.Drawing.Size(323, 30);
            this.oPanel16.TabIndex = 63;
            // 
            // ltxtNetValuePl
            // 
            this.ltxtNetValuePl.BackColorStyle = BRITEREX.BaseControlWF.LblBackColorEnum.Transparent;
            this.ltxtNetValuePl.Location = new System.Drawing.Point(16, 0);
            this.ltxtNetValuePl.Name = "ltxtNetValuePl";
            this.ltxtNetValuePl.Size = new System.Drawing.Size(219, 28);
            this.ltxtNetValuePl.TabIndex = 42;
            this.ltxtNetValuePl.Text = ValueBill14020Resources.NetPrice;
            this.ltxtNetValuePl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oPanel17
            // 
            this.oPanel17.Controls.Add(this.ltxtYieldValuation);
            this.oPanel17.Location = new System.Drawing.Point(258, 75);
            this.oPanel17.Name = "oPanel17";
            this.oPanel17.Size = new System.Drawing.Size(323, 30);
            this.oPanel17.TabIndex = 64;
            // 
            // ltxtYieldValuation
            // 
            this.ltxtYieldValuation.BackColorStyle = BRITEREX.BaseControlWF.LblBackColorEnum.Transparent;
            this.ltxtYieldValuation.Location = new System.Drawing.Point(16, 1);
            this.ltxtYieldValuation.Name = "ltxtYieldValuation";
            this.ltxtYieldValuation.Size = new System.Drawing.Size(304, 28);
            this.ltxtYieldValuation.TabIndex = 43;
            this.ltxtYieldValuation.Text = ValueBill14020Resources.YieldValuation + "--";
            this.ltxtYieldValuation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oPanel18
            // 
            this.oPanel18.Controls.Add(this.ltxtInnerPj);
            this.oPanel18.Location = new System.Drawing.Point(258, 111);
            this.oPanel18.Name = "oPanel18";
            this.oPanel18.Size = new System.Drawing.Size(323, 30);
            this.oPanel18.TabIndex = 65;
            // 
            // ltxtInnerPj
            // 
            this.ltxtInnerPj.BackColorStyle = BRITEREX.BaseControlWF.LblBackColorEnum.Transparent;
            this.ltxtInnerPj.Location = new System.Drawing.Point(30, 0);
            this.ltxtInnerPj.Name = "ltxtInnerPj";
            this.ltxtInnerPj.Size = new System.Drawing.Size(287, 28);
            this.ltxtInnerPj.TabIndex = 44;
            this.ltxtInnerPj.Text = ValueBill14020Resources.InnerAppraise + "--";
            this.ltxtInnerPj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oPanel19
            // 
            this.oPanel19.Controls.Add(this.ltxtOuterPj);
            this.oPanel19.Location = new System.Drawing.Point(258, 147);
            this.oPanel19.Name = "oPanel19";
            this.oPanel19.Size = new System.Drawing.Size(323, 30);
            this.oPanel19.TabIndex = 66;
            // 
            // ltxtOuterPj
            // 
            this.ltxtOuterPj.BackColorStyle = BRITEREX.BaseControlWF.LblBackColorEnum.Transparent;
            this.ltxtOuterPj.Location = new System.Drawing.Point(29, 2);
            this.ltxtOuterPj.Name = "ltxtOuterPj";
            this.ltxtOuterPj.Size = new System.Drawing.Size(288, 28);
            this.ltxtOuterPj.TabIndex = 45;
            this.ltxtOuterPj.Text = ValueBill14020Resources.OuterAppraise + "--";
            this.ltxtOuterPj.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oPanel20
            // 
            this.oPanel20.Controls.Add(this.ltxtIssueOrgan);
            this.oPanel20.Location = new System.Drawing.Point(258, 183);
            this.oPanel20.Name = "oPanel20";
            this.oPanel20.Size = new System.Drawing.Size(323, 30);
            this.oPanel20.TabIndex = 67;
            // 
            // ltxtIssueOrgan
            // 
            this.ltxtIssueOrgan.BackColorStyle = BRITEREX.BaseControlWF.LblBackColorEnum.Transparent;
            this.ltxtIssueOrgan.Location = new System.Drawing.Point(30, 1);
            this.ltxtIssueOrgan.Name = "ltxtIssueOrgan";
            this.ltxtIssueOrgan.Size = new System.Drawing.Size(287, 28);
            this.ltxtIssueOrgan.TabIndex = 46;
            this.ltxtIssueOrgan.Text = ValueBill14020Resources.Issuer + "--";
            this.ltxtIssueOrgan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oPanel7
            // 
            this.oPanel7.Controls.Add(this.ltxtAppraisement);
            this.oPanel7.Location = new System.Drawing.Point(258, 219);
            this.oPanel7.Name = "oPanel7";
            this.oPanel7.Size = new System.Drawing.Size(323, 30);
            this.oPanel7.TabIndex = 68;
            // 
            // ltxtAppraisement
            // 
            this.ltxtAppraisement.BackColorStyle = BRITEREX.BaseControlWF.LblBackColorEnum.Transparent;
            this.ltxtAppraisement.Location = new System.Drawing.Point(29, 1);
            this.ltxtAppraisement.Name = "ltxtAppraisement";
            this.ltxtAppraisement.Size = new System.Drawing.Size(288, 28);
            this.ltxtAppraisement.TabIndex = 46;
            this.ltxtAppraisement.Text = ValueBill14020Resources.Assessment + "--";
            this.ltxtAppraisement.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // oPanel8
            // 
            this.oPanel8.Controls.Add(this.ltxtCurrentAmount);
            this.oPanel8.Location = new System.Drawing.Point(258, 255);
            this.oPanel8.Name = "oPanel8";
            this.oPanel8.Size = new System.Drawing.Size(323, 30);
            this.oPanel8.TabIndex = 69;
            // 
            // ltxtCurrentAmount
            // 
            this.ltxtCurrentAmount.BackColorStyle = BRITEREX.BaseControlWF.LblBackColorEnum.Transparent;
            this.ltxtCurrentAmount.Location = new System.Drawing.Point(29, 1);
            this.ltxtCurrentAmount.Name = "ltxtCurrentAmount";
            this.ltxtCurrentAmount.Size = new System.Drawing.Size(291, 28);
            this.ltxtCurrentAmount.TabIndex = 46;
            this.ltxtCurrentAmount.Text = ValueBill14020Resources.FacePrice + "--";
            this.ltxtCurrentAmount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // FixedInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.oFlowLayoutPanel1);
            this.Name = "FixedInfo";
            this.Size = new System.Drawing.Size(785, 366);
            this.oFlowLayoutPanel1.ResumeLayout(false);
            this.oPanel1.ResumeLayout(false);
            this.oPanel2.ResumeLayout(false);
            this.oPanel3.ResumeLayout(false);
            this.oPanel4.ResumeLayout(false);
            this.oPanel5.ResumeLayout(false);
            this.oPanel6.ResumeLayout(false);
            this.oPanel9.ResumeLayout(false);
            this.oPanel12.ResumeLayout(false);
            this.oPanel13.ResumeLayout(false);
            this.oPanel14.ResumeLayout(false);
            this.oPanel15.ResumeLayout(false);
            this.oPanel16.ResumeLayout(false);
            this.oPanel17.ResumeLayout(false);
            this.oPanel18.ResumeLayout(false);
            this.oPanel19.ResumeLayout(false);
            this.oPanel20.ResumeLayout(false);
            this.oPanel7.ResumeLayout(false);
            this.oPanel8.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BRITEREX.BaseControlWF.OFlowLayoutPanel oFlowLayoutPanel1;
        private BRITEREX.BaseControlWF.OPanel oPanel1;
        private BRITEREX.BaseControlWF.OLabel ltxtPayInterestType;
        private BRITEREX.BaseControlWF.OPanel oPanel2;
        private BRITEREX.BaseControlWF.OLabel ltxtIntrestType;
        private BRITEREX.BaseControlWF.OPanel oPanel3;
        private BRITEREX.BaseControlWF.OLabel ltxtDeadline;
        private BRITEREX.BaseControlWF.OPanel oPanel4;
        private BRITEREX.BaseControlWF.OLabel ltxtRemainDays;
        private BRITEREX.BaseControlWF.OPanel oPanel5;
        private BRITEREX.BaseControlWF.OLabel ltxtYearIntrest;
        private BRITEREX.BaseControlWF.OPanel oPanel6;
        private BRITEREX.BaseControlWF.OLabel ltxtInterestFreq;
        private BRITEREX.BaseControlWF.OPanel oPanel12;
        private BRITEREX.BaseControlWF.OLabel ltxtConvexity;
        private BRITEREX.BaseControlWF.OPanel oPanel13;
        private BRITEREX.BaseControlWF.OLabel ltxtMaxwellDuration;
        private BRITEREX.BaseControlWF.OPanel oPanel14;
        private BRITEREX.BaseControlWF.OLabel ltxtModifyDuration;
        private BRITEREX.BaseControlWF.OPanel oPanel15;
        private BRITEREX.BaseControlWF.OLabel ltxtBasisValue;
        private BRITEREX.BaseControlWF.OPanel oPanel16;
        private BRITEREX.BaseControlWF.OLabel ltxtNetValuePl;
        private BRITEREX.BaseControlWF.OPanel oPanel17;
        private BRITEREX.BaseControlWF.OLabel ltxtYieldValuation;
        private BRITEREX.BaseControlWF.OPanel oPanel18;
        private BRITEREX.BaseControlWF.OLabel ltxtInnerPj;
        private BRITEREX.BaseControlWF.OPanel oPanel19;
        private BRITEREX.BaseControlWF.OLabel ltxtOuterPj;
        private BRITEREX.BaseControlWF.OPanel oPanel20;
        private BRITEREX.BaseControlWF.OLabel ltxtIssueOrgan;
        private BRITEREX.BaseControlWF.OPanel oPanel7;
        private BRITEREX.BaseControlWF.OLabel ltxtAppraisement;
        private BRITEREX.BaseControlWF.OPanel oPanel8;
        private BRITEREX.BaseControlWF.OLabel ltxtCurrentAmount;
        private BRITEREX.BaseControlWF.OPanel oPanel9;
        private BRITEREX.BaseControlWF.OLabel ltxtAI;
    }
}

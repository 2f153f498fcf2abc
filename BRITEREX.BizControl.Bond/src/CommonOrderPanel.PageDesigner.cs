/*
 * Lays out the order panel's strategy area. Each method here is marked NoInlining, so the JIT
 * keeps it as a separate call, and each sets the properties of one control. Container methods also
 * add children: pnlStrategy takes flpPrice and flpNum, flpPrice takes oPanel4, and oPanel4 groups
 * the auto-cancel check box, its seconds box and a unit label. Every input that is validated here
 * is registered with btnOrder under the group "申报", with failure text equal to its own
 * ErrorMessage. Three controls also get event handlers.
 */
using HSUCF.Controls;
using System;
using BRITEREX.Cache;
using DevExpress.XtraEditors;
namespace BRITEREX.BizControl.Bond
{
     partial class CommonOrderPanel
    {
        #region PageDesigner

        #region 数量信息属性设置

         /// <summary>
         /// Fills the quantity column with a separator, then mode combos and numeric inputs, then a
         /// second separator, oPanel6 and neScanTick.
         /// </summary>
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         private void flpNumSetProperty()
         {
             // Children are added in this sequence, which fixes their order in the Controls
             // collection. Moving a line changes that order.
             this.flpNum.Controls.Add(this.oLabelSeparatorLine1);
             this.flpNum.Controls.Add(this.cmbNumMode);
             this.flpNum.Controls.Add(this.neEachNum);
             this.flpNum.Controls.Add(this.cmbH5Mode);
             this.flpNum.Controls.Add(this.neNumPercent);
             this.flpNum.Controls.Add(this.cmbOffsetMode);
             this.flpNum.Controls.Add(this.neOffsetNum);
             this.flpNum.Controls.Add(this.txtMinEntrustBalance);
             this.flpNum.Controls.Add(this.oLabelSeparatorLine2);
             this.flpNum.Controls.Add(this.oPanel6);
             this.flpNum.Controls.Add(this.neScanTick);
             // The quantity column sits at x = 0. The price column is placed at x = 274 by
             // flpPriceSetProperty.
             this.flpNum.Location = new System.Drawing.Point(0, 3);
             this.flpNum.Margin = new System.Windows.Forms.Padding(0);
             this.flpNum.Name = "flpNum";
             this.flpNum.Size = new System.Drawing.Size(276, 378);
             this.flpNum.TabIndex = 0;
         }

         #endregion

         #region 申报价格属性设置

         #region 撤单设置区属性设置

         /// <summary>
         /// The check box that switches automatic cancellation on or off.
         /// </summary>
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         private void chkAutoCancelSetProperty()
         {
             this.chkAutoCancel.AutoSize = false;
             // Checked and CheckState are both set to the same checked state, so the two
             // properties agree from the start.
             this.chkAutoCancel.Checked = true;
             this.chkAutoCancel.CheckState = System.Windows.Forms.CheckState.Checked;
             this.chkAutoCancel.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Size09;
             this.chkAutoCancel.Location = new System.Drawing.Point(1, 5);
             this.chkAutoCancel.Margin = new System.Windows.Forms.Padding(15, 1, 0, 0);
             this.chkAutoCancel.Name = "chkAutoCancel";
             this.chkAutoCancel.Size = new System.Drawing.Size(83, 20);
             this.chkAutoCancel.TabIndex = 0;
             this.chkAutoCancel.Text = "自动撤单:";
             this.chkAutoCancel.UseVisualStyleBackColor = false;
             // The handler is attached after Checked is set. Because of this, assigning the
             // initial checked state above does not call chk_autoCancel_CheckedChanged.
             this.chkAutoCancel.CheckedChanged += new System.EventHandler(this.chk_autoCancel_CheckedChanged);
         }
         /// <summary>
         /// The unit label placed after the seconds box. Its x position of 245 equals
         /// nudCancelTime's x of 77 plus its width of 168.
         /// </summary>
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         private void lblAutoCancelSetProperty()
         {
             this.lblAutoCancel.Font = new System.Drawing.Font("微软雅黑", 10F);
             this.lblAutoCancel.Location = new System.Drawing.Point(245, 3);
             this.lblAutoCancel.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
             this.lblAutoCancel.Name = "lblAutoCancel";
             this.lblAutoCancel.Size = new System.Drawing.Size(17, 23);
             this.lblAutoCancel.TabIndex = 2;
             this.lblAutoCancel.Text = "秒";
             this.lblAutoCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
         }
         /// <summary>
         /// A fixed-position row. Each child keeps its own Location inside the panel: the check box
         /// at x 1, the seconds box at x 77 and the label at x 245.
         /// </summary>
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         private void oPanel4SetProperty()
         {
             this.oPanel4.Controls.Add(this.lblAutoCancel);
             this.oPanel4.Controls.Add(this.nudCancelTime);
             this.oPanel4.Controls.Add(this.chkAutoCancel);
             // The y value of 294 follows the stack above it. The separator sits at y 269 with
             // height 16 and bottom margin 4, and this panel has a top margin of 5, so 269 + 16 +
             // 4 + 5 = 294.
             this.oPanel4.Location = new System.Drawing.Point(5, 294);
             this.oPanel4.Margin = new System.Windows.Forms.Padding(5, 5, 3, 3);
             this.oPanel4.Name = "oPanel4";
             this.oPanel4.Size = new System.Drawing.Size(272, 28);
             this.oPanel4.TabIndex = 9;
         }
         /// <summary>
         /// Separator that heads the cancel-settings part of the price column. It is added after
         /// neLimitPrice and before oPanel4.
         /// </summary>
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         private void oLabelSeparatorLine3SetProperty()
         {
             this.oLabelSeparatorLine3.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.Lavender;
             this.oLabelSeparatorLine3.Font = new System.Drawing.Font("微软雅黑", 9F);
             this.oLabelSeparatorLine3.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Size09;
             this.oLabelSeparatorLine3.IsLineVisible = true;
             this.oLabelSeparatorLine3.LabelInterval = 0;
             this.oLabelSeparatorLine3.LabelText = "申报区域 / Price";
             this.oLabelSeparatorLine3.LineInterval = 0;
             this.oLabelSeparatorLine3.LineLabelInterval = 0;
             this.oLabelSeparatorLine3.LineSize = new System.Drawing.Size(1, 5);
             this.oLabelSeparatorLine3.LineStyle = BRITEREX.BaseControlWF.LineType.Left;
             this.oLabelSeparatorLine3.Location = new System.Drawing.Point(3, 269);
             this.oLabelSeparatorLine3.Margin = new System.Windows.Forms.Padding(3, 14, 3, 4);
             // The minimum and maximum heights are both 16, which pins the height at 16. Only the
             // width can vary, between 100 and 1300.
             this.oLabelSeparatorLine3.MaximumSize = new System.Drawing.Size(1300, 16);
             this.oLabelSeparatorLine3.MinimumSize = new System.Drawing.Size(100, 16);
             this.oLabelSeparatorLine3.Name = "oLabelSeparatorLine3";
             this.oLabelSeparatorLine3.Size = new System.Drawing.Size(262, 16);
             this.oLabelSeparatorLine3.SkinType = BRITEREX.BaseControlWF.SkinType.NoSkin;
             this.oLabelSeparatorLine3.TabIndex = 8;
             this.oLabelSeparatorLine3.TabStop = false;
         }
         /// <summary>
         /// Input for the net-price order amount, in 元, with two decimals and thousands separators.
         /// </summary>
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         private void txtMinEntrustBalanceSetSetProperty()
         {
             this.txtMinEntrustBalance.DecimalPlaces = 2;
             this.txtMinEntrustBalance.ErrorMessage = "净价输入不正确，请重新输入";
             this.txtMinEntrustBalance.Font = new System.Drawing.Font("微软雅黑", 10F);
             // These int arrays use the decimal bit layout: low, middle and high 32-bit words,
             // then a flags word. Flags 0 means scale 0, so this increment is exactly 1.
             this.txtMinEntrustBalance.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
             this.txtMinEntrustBalance.LabelText = "净价申报金额";
             this.txtMinEntrustBalance.LabelUnitWidth = 24;
             this.txtMinEntrustBalance.LabelWidth = 95;
             this.txtMinEntrustBalance.Location = new System.Drawing.Point(2, 62);
             this.txtMinEntrustBalance.Margin = new System.Windows.Forms.Padding(2, 5, 0, 0);
             this.txtMinEntrustBalance.MaxAllow = true;
             // The range 0 to 999999999 is assigned before Value, so the default set below falls
             // inside it.
             this.txtMinEntrustBalance.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
             this.txtMinEntrustBalance.MinAllow = true;
             this.txtMinEntrustBalance.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
             // Name differs from the field name. Any lookup by control name must use
             // "Input_NetPriceSum".
             this.txtMinEntrustBalance.Name = "Input_NetPriceSum";
             this.txtMinEntrustBalance.NumericUpDownUnit = "元";
             this.txtMinEntrustBalance.Size = new System.Drawing.Size(264, 28);
             this.txtMinEntrustBalance.TabIndex = 10;
             // The flags word 131072 is 0x20000, which puts a scale of 2 in bits 16 to 23. So
             // 2000000 with scale 2 is 20000.00 元.
             this.txtMinEntrustBalance.Value = new decimal(new int[] {
            2000000,
            0,
            0,
            131072});
             this.txtMinEntrustBalance.ThousandsSeparator = true;
             // Same text as ErrorMessage above. The control joins the "申报" group like the other
             // inputs in this file.
             this.btnOrder.SetValidateFailText(this.txtMinEntrustBalance, "净价输入不正确，请重新输入");
             this.btnOrder.SetValidateGroup(this.txtMinEntrustBalance, "申报");
             // The custom validation handler is attached last, after the range and default value
             // are already in place.
             this.txtMinEntrustBalance.HSValidating += new System.EventHandler<HSUCF.Controls.HSValidatingEventArgs>(this.txtMinEntrustBalance_HSValidating);
         }
         /// <summary>
         /// The heading separator for the price column. It gets TabIndex 0 and TabStop false, so
         /// keyboard focus skips it.
         /// </summary>
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         private void oLabelSeparatorLine4SetProperty()
         {
             this.oLabelSeparatorLine4.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.Lavender;
             this.oLabelSeparatorLine4.Font = new System.Drawing.Font("微软雅黑", 9F);
             this.oLabelSeparatorLine4.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Size09;
             this.oLabelSeparatorLine4.IsLineVisible = true;
             this.oLabelSeparatorLine4.LabelInterval = 0;
             this.oLabelSeparatorLine4.LabelText = "价格设置 / Quotation";
             this.oLabelSeparatorLine4.LineInterval = 0;
             this.oLabelSeparatorLine4.LineLabelInterval = 0;
             this.oLabelSeparatorLine4.LineSize = new System.Drawing.Size(1, 5);
             this.oLabelSeparatorLine4.LineStyle = BRITEREX.BaseControlWF.LineType.Left;
             this.oLabelSeparatorLine4.Location = new System.Drawing.Point(3, 4);
             this.oLabelSeparatorLine4.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
             this.oLabelSeparatorLine4.MaximumSize = new System.Drawing.Size(1300, 16);
             this.oLabelSeparatorLine4.MinimumSize = new System.Drawing.Size(100, 16);
             this.oLabelSeparatorLine4.Name = "oLabelSeparatorLine4";
             this.oLabelSeparatorLine4.Size = new System.Drawing.Size(262, 16);
             this.oLabelSeparatorLine4.SkinType = BRITEREX.BaseControlWF.SkinType.NoSkin;
             this.oLabelSeparatorLine4.TabIndex = 0;
             this.oLabelSeparatorLine4.TabStop = false;
         }
         
        /// <summary>
        /// Fills the price column in order: price inputs, then the cancel-area separator, oPanel4,
        /// pnlCancelSet and three cancel-price combos.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void flpPriceSetProperty()
         {
             // The stored Locations match a vertical stack with a 33-pixel pitch (height 28 plus
             // top margin 5). For example, nePriceRatio at y 161 leads to 161 + 33 = 194 for
             // cmbLimitPriceDefine, then 227 for neLimitPrice.
             this.flpPrice.Controls.Add(this.oLabelSeparatorLine4);
             this.flpPrice.Controls.Add(this.cmbPriceMode);
             this.flpPrice.Controls.Add(this.neEachPrice);
             this.flpPrice.Controls.Add(this.cmbH5Price);
             this.flpPrice.Controls.Add(this.cmbPriceTypeParam);
             this.flpPrice.Controls.Add(this.nePriceRatio);
             this.flpPrice.Controls.Add(this.protectPrice);
             this.flpPrice.Controls.Add(this.cmbLimitPriceDefine);
             this.flpPrice.Controls.Add(this.neLimitPrice);
             this.flpPrice.Controls.Add(this.oLabelSeparatorLine3);
             this.flpPrice.Controls.Add(this.oPanel4);
             this.flpPrice.Controls.Add(this.pnlCancelSet);
             this.flpPrice.Controls.Add(this.cboCancelPriceMode);
             this.flpPrice.Controls.Add(this.cboCancelH5Price);
             this.flpPrice.Controls.Add(this.cboCancelPriceType);
             this.flpPrice.Location = new System.Drawing.Point(274, 3);
             this.flpPrice.Margin = new System.Windows.Forms.Padding(0);
             this.flpPrice.Name = "flpPrice";
             this.flpPrice.Size = new System.Drawing.Size(284, 450);
             this.flpPrice.TabIndex = 1;
         }
         #endregion
        #endregion

        /// <summary>
        /// The outer strategy panel that holds the two columns side by side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void pnlStrategySetProperty()
         {
             // flpPrice is added before flpNum. Both keep explicit Locations of x 274 and x 0 on
             // the same row, y 3.
             this.pnlStrategy.Controls.Add(this.flpPrice);
             this.pnlStrategy.Controls.Add(this.flpNum);
             // Sets a 10.5-point font on the panel. Children such as the inputs assign their own
             // 10-point or 9-point fonts in their methods.
             this.pnlStrategy.Font = new System.Drawing.Font("微软雅黑", 10.5F);
             this.pnlStrategy.Location = new System.Drawing.Point(291, 29);
             this.pnlStrategy.Margin = new System.Windows.Forms.Padding(0);
             this.pnlStrategy.Name = "pnlStrategy";
             this.pnlStrategy.Size = new System.Drawing.Size(570, 400);
             this.pnlStrategy.TabIndex = 1;
         }

        /// <summary>
        /// The seconds box for automatic cancellation. It defaults to 30 seconds and must be at
        /// least 1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void nudCancelTimeSetProperty()
        {
            this.nudCancelTime.ErrorMessage = "请输入 有效的撤单秒数";
            this.nudCancelTime.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.nudCancelTime.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCancelTime.LabelText = "自动撤单";
            this.nudCancelTime.LabelUnitWidth = 24;
            this.nudCancelTime.LabelWidth = 68;
            this.nudCancelTime.Location = new System.Drawing.Point(77, 0);
            this.nudCancelTime.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.nudCancelTime.MaxAllow = true;
            // Low word 1410065407 and middle word 2 make 2 × 4294967296 + 1410065407 = 9999999999
            // seconds as the upper limit, at scale 0.
            this.nudCancelTime.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.nudCancelTime.MinAllow = true;
            this.nudCancelTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudCancelTime.Name = "nudCancelTime";
            this.nudCancelTime.NumericUpDownUnit = "秒";
            this.nudCancelTime.Size = new System.Drawing.Size(168, 28);
            this.nudCancelTime.TabIndex = 1;
            // The default of 30 lies inside the range of 1 to 9999999999 set just above.
            this.nudCancelTime.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // Only the failure text and group are set here. No event handler is attached to this
            // control in this method.
            this.btnOrder.SetValidateFailText(this.nudCancelTime, "请输入 有效的撤单秒数");
            this.btnOrder.SetValidateGroup(this.nudCancelTime, "申报");
        }

        /// <summary>
        /// Limit-price input in 元, with two decimals and thousands separators.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void neLimitPriceSetProperty()
        {
            this.neLimitPrice.DecimalPlaces = 2;
            this.neLimitPrice.ErrorMessage = "限价输入不正确，请重新输入";
            this.neLimitPrice.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.neLimitPrice.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.neLimitPrice.LabelText = "限价";
            this.neLimitPrice.LabelUnitWidth = 24;
            this.neLimitPrice.LabelWidth = 67;
            this.neLimitPrice.Location = new System.Drawing.Point(2, 227);
            this.neLimitPrice.Margin = new System.Windows.Forms.Padding(2, 5, 0, 0);
            this.neLimitPrice.MaxAllow = true;
            // Only an upper bound of 99999 is set. The lower bound and the value are left to the
            // control's own defaults.
            this.neLimitPrice.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            // Lookups by control name must use "Input_LimitPrice".
            this.neLimitPrice.Name = "Input_LimitPrice";
            this.neLimitPrice.NumericUpDownUnit = "元";
            this.neLimitPrice.Size = new System.Drawing.Size(264, 28);
            this.neLimitPrice.TabIndex = 7;
            this.neLimitPrice.ThousandsSeparator = true;
            this.btnOrder.SetValidateFailText(this.neLimitPrice, "限价输入不正确，请重新输入");
            this.btnOrder.SetValidateGroup(this.neLimitPrice, "申报");
        }

        /// <summary>
        /// Combo that selects the limit-price type, shown directly above neLimitPrice in the price
        /// column.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmbLimitPriceDefineSetProperty()
        {
            this.cmbLimitPriceDefine.AllowEmpty = false;
            // Dictionary number as assigned for this combo.
            this.cmbLimitPriceDefine.DictionaryNo = 400021;
            this.cmbLimitPriceDefine.ErrorMessage = "限价输入不正确，请重新输入";
            this.cmbLimitPriceDefine.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.cmbLimitPriceDefine.LabelText = "限价类型";
            this.cmbLimitPriceDefine.LabelWidth = 67;
            this.cmbLimitPriceDefine.Location = new System.Drawing.Point(2, 194);
            this.cmbLimitPriceDefine.Margin = new System.Windows.Forms.Padding(2, 5, 0, 0);
            // The control name "cmb_limitPriceType" matches the handler name
            // cmb_limitPriceType_ValueChanged, not the field name cmbLimitPriceDefine.
            this.cmbLimitPriceDefine.Name = "cmb_limitPriceType";
            this.cmbLimitPriceDefine.Size = new System.Drawing.Size(264, 28);
            this.cmbLimitPriceDefine.TabIndex = 6;
            this.btnOrder.SetValidateFailText(this.cmbLimitPriceDefine, "限价输入不正确，请重新输入");
            this.btnOrder.SetValidateGroup(this.cmbLimitPriceDefine, "申报");
            // ValueChanged is wired with the control's own ComboBoxValueChangedEventArgs type, not
            // with plain EventArgs.
            this.cmbLimitPriceDefine.ValueChanged += new System.EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmb_limitPriceType_ValueChanged);
        }

        /// <summary>
        /// Premium or discount rate input, shown in ％.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void nePriceRatioSetProperty()
        {
            this.nePriceRatio.DecimalPlaces = 2;
            this.nePriceRatio.ErrorMessage = "折溢价率超过市价委托有效范围，请重新输入";
            this.nePriceRatio.Font = new System.Drawing.Font("微软雅黑", 10F);
            // Low word 1 with flags 131072 (scale 2) gives a step of 0.01. This matches
            // DecimalPlaces = 2.
            this.nePriceRatio.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.nePriceRatio.LabelText = "折溢价率";
            this.nePriceRatio.LabelUnitWidth = 24;
            this.nePriceRatio.LabelWidth = 67;
            this.nePriceRatio.Location = new System.Drawing.Point(2, 161);
            this.nePriceRatio.Margin = new System.Windows.Forms.Padding(2, 5, 0, 0);
            this.nePriceRatio.MaxAllow = true;
            // The upper bound is 100 at scale 0. No minimum is assigned, so the control's default
            // lower bound applies.
            this.nePriceRatio.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // Lookups by control name must use "Input_MarketRatio".
            this.nePriceRatio.Name = "Input_MarketRatio";
            this.nePriceRatio.NumericUpDownUnit = "％";
            this.nePriceRatio.Size = new System.Drawing.Size(264, 28);
            this.nePriceRatio.TabIndex = 5;
            this.nePriceRatio.ThousandsSeparator = true;
            this.btnOrder.SetValidateFailText(this.nePriceRatio, "折溢价率超过市价委托有效范围，请重新输入");
            this.btnOrder.SetValidateGroup(this.nePriceRatio, "申报");
        }
        #endregion
    }
}

/*
 * Sets up the strategy input controls of the order panel in code: each SetProperty method gives
 * one combo box or numeric box its label, font, position, size, tab order and value limits. Each
 * method also registers its control with btnOrder under the validation group "下单验证", using the
 * same text as the control's own ErrorMessage. Some methods also subscribe a ValueChanged,
 * HSValidating or Leave handler. The controls sit in two stacks: the price controls at x=2 and the
 * quantity, offset and scan controls at x=1. Each row sits 33 pixels below the one above, which is
 * the 28-pixel height plus the 5-pixel top margin.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.Service;
using BRITEREX.Service.EQ;
using BRITEREX.TaskWF;
using DevExpress.XtraTreeList;
using HSUCF.Controls;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    ///用户输入控件
    /// </summary>
    public partial class CommonOrderPanel : OUserControl, IFixedInsOrderView
    {
        #region 设置属性

        /// <summary>
        /// Configures cmbPriceTypeParam as the fourth row of the x=2 stack (y=128, TabIndex 4). It
        /// is a required dictionary combo, with Excludes cleared to null.
        /// </summary>
        private void cmbPriceTypeParamSetProperty()
        {
            // Together with ErrorMessage, this makes an empty selection an error; the same text is
            // passed to btnOrder below, so change both together.
            cmbPriceTypeParam.AllowEmpty = false;
            this.cmbPriceTypeParam.DictionaryNo = 610088;
            this.cmbPriceTypeParam.ErrorMessage = "价格类型参考不能为空";
            this.cmbPriceTypeParam.Excludes = null;
            this.cmbPriceTypeParam.Font = new System.Drawing.Font("宋体", 10F);
            this.cmbPriceTypeParam.LabelText = "价格类型参考";
            this.cmbPriceTypeParam.LabelWidth = 67;
            this.cmbPriceTypeParam.Location = new System.Drawing.Point(2, 128);
            this.cmbPriceTypeParam.Margin = new System.Windows.Forms.Padding(2, 5, 0, 0);
            this.cmbPriceTypeParam.Name = "cmbPriceTypeParam";
            this.cmbPriceTypeParam.Size = new System.Drawing.Size(264, 28);
            this.cmbPriceTypeParam.TabIndex = 4;
            this.btnOrder.SetValidateFailText(this.cmbPriceTypeParam, "价格类型参考不能为空");
            this.btnOrder.SetValidateGroup(this.cmbPriceTypeParam, "下单验证");
        }

        /// <summary>
        /// Configures cmbH5Price as the third row of the x=2 stack (y=95, TabIndex 3). It is the
        /// only combo here that passes a non-null Excludes value, the string "2".
        /// </summary>
        private void cmbH5PriceSetProperty()
        {
            cmbH5Price.AllowEmpty = false;
            this.cmbH5Price.DictionaryNo = 400006;
            this.cmbH5Price.ErrorMessage = "方向价格不能为空";
            this.cmbH5Price.Excludes = "2";
            this.cmbH5Price.Font = new System.Drawing.Font("宋体", 10F);
            this.cmbH5Price.LabelText = "方向价格";
            this.cmbH5Price.LabelWidth = 67;
            this.cmbH5Price.Location = new System.Drawing.Point(2, 95);
            this.cmbH5Price.Margin = new System.Windows.Forms.Padding(2, 5, 0, 0);
            this.cmbH5Price.Name = "cmbH5Price";
            this.cmbH5Price.Size = new System.Drawing.Size(264, 28);
            this.cmbH5Price.TabIndex = 3;
            this.btnOrder.SetValidateFailText(this.cmbH5Price, "方向价格不能为空");
            this.btnOrder.SetValidateGroup(this.cmbH5Price, "下单验证");
        }

        /// <summary>
        /// Configures neEachPrice, the second row of the x=2 stack, as a price box in 元. It has two
        /// decimal places, a step of 1 and an upper bound of 99999, and its value is checked
        /// through ne_eachPrice_HSValidating.
        /// </summary>
        private void neEachPriceSetProperty()
        {
            this.neEachPrice.DecimalPlaces = 2;
            this.neEachPrice.ErrorMessage = "每笔最大价格不能为空";
            this.neEachPrice.Font = new System.Drawing.Font("宋体", 10F);
            // The decimal(int[]) form is {low, mid, high, flags}; all-zero upper words and flags
            // give the whole number 1.
            this.neEachPrice.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.neEachPrice.LabelText = "每笔最大价";
            this.neEachPrice.LabelUnitWidth = 24;
            this.neEachPrice.LabelWidth = 67;
            this.neEachPrice.Location = new System.Drawing.Point(2, 62);
            this.neEachPrice.Margin = new System.Windows.Forms.Padding(2, 5, 0, 0);
            this.neEachPrice.MaxAllow = true;
            this.neEachPrice.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.neEachPrice.Name = "neEachPrice";
            this.neEachPrice.NumericUpDownUnit = "元";
            this.neEachPrice.Size = new System.Drawing.Size(264, 28);
            this.neEachPrice.TabIndex = 2;
            this.neEachPrice.ThousandsSeparator = true;
            this.btnOrder.SetValidateFailText(this.neEachPrice, "每笔最大价格不能为空");
            this.btnOrder.SetValidateGroup(this.neEachPrice, "下单验证");
            // The handler is added with +=, so this method must run only once per control, or the
            // handler will run once for each subscription.
            this.neEachPrice.HSValidating +=new EventHandler<HSUCF.Controls.HSValidatingEventArgs>(ne_eachPrice_HSValidating);
        }

        /// <summary>
        /// Configures cmbPriceMode, the top row of the x=2 stack (y=29, TabIndex 1). Changes are
        /// routed to cmb_priceMode_ValueChanged.
        /// </summary>
        private void cmbPriceModeSetProperty()
        {
            cmbPriceMode.AllowEmpty = false;
            this.cmbPriceMode.DictionaryNo = 400026;
            this.cmbPriceMode.ErrorMessage = "价格方式不能为空";
            this.cmbPriceMode.Font = new System.Drawing.Font("宋体", 10F);
            this.cmbPriceMode.LabelText = "价格方式";
            this.cmbPriceMode.LabelWidth = 67;
            this.cmbPriceMode.Location = new System.Drawing.Point(2, 29);
            this.cmbPriceMode.Margin = new System.Windows.Forms.Padding(2, 5, 0, 0);
            this.cmbPriceMode.Name = "cmbPriceMode";
            this.cmbPriceMode.Size = new System.Drawing.Size(264, 28);
            this.cmbPriceMode.TabIndex = 1;
            this.btnOrder.SetValidateFailText(this.cmbPriceMode, "价格方式不能为空");
            this.btnOrder.SetValidateGroup(this.cmbPriceMode, "下单验证");
            this.cmbPriceMode.ValueChanged += new System.EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmb_priceMode_ValueChanged);
        }

        /// <summary>
        /// Configures neOffsetNum, the sixth row of the x=1 stack (y=194, TabIndex 6), as a
        /// whole-number box. It has a step of 1, a maximum of 99999999 and no unit label, and its
        /// value is checked through ne_offsetNum_HSValidating.
        /// </summary>
        private void neOffsetNumSetProperty()
        {
            // This text is also passed to SetValidateFailText below, so the two strings must stay
            // identical.
            this.neOffsetNum.ErrorMessage = "到期偏移数量";
            this.neOffsetNum.Font = new System.Drawing.Font("宋体", 10F);
            this.neOffsetNum.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.neOffsetNum.LabelText = "到期偏移数";
            this.neOffsetNum.LabelUnitWidth = 25;
            this.neOffsetNum.LabelWidth = 67;
            this.neOffsetNum.Location = new System.Drawing.Point(1, 194);
            this.neOffsetNum.Margin = new System.Windows.Forms.Padding(1, 5, 0, 0);
            this.neOffsetNum.MaxAllow = true;
            this.neOffsetNum.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.neOffsetNum.Name = "neOffsetNum";
            this.neOffsetNum.Size = new System.Drawing.Size(264, 28);
            this.neOffsetNum.TabIndex = 6;
            this.neOffsetNum.ThousandsSeparator = true;
            this.btnOrder.SetValidateFailText(this.neOffsetNum, "到期偏移数量");
            this.btnOrder.SetValidateGroup(this.neOffsetNum, "下单验证");
            this.neOffsetNum.HSValidating +=  new EventHandler<HSUCF.Controls.HSValidatingEventArgs>(ne_offsetNum_HSValidating);
        }

        /// <summary>
        /// Configures cmbOffsetMode, the fifth row of the x=1 stack (y=161, TabIndex 5), as a
        /// required combo. Changes are routed to cmb_offsetMode_ValueChanged.
        /// </summary>
        private void cmbOffsetModeSetProperty()
        {
            cmbOffsetMode.AllowEmpty = false;
            this.cmbOffsetMode.DictionaryNo = 460003;
            this.cmbOffsetMode.ErrorMessage = "到期偏移方式不能为空";
            this.cmbOffsetMode.Font = new System.Drawing.Font("宋体", 10F);
            this.cmbOffsetMode.LabelText = "到期偏移方式";
            this.cmbOffsetMode.LabelWidth = 67;
            this.cmbOffsetMode.Location = new System.Drawing.Point(1, 161);
            this.cmbOffsetMode.Margin = new System.Windows.Forms.Padding(1, 5, 0, 0);
            this.cmbOffsetMode.Name = "cmbOffsetMode";
            this.cmbOffsetMode.Size = new System.Drawing.Size(264, 28);
            this.cmbOffsetMode.TabIndex = 5;
            this.btnOrder.SetValidateFailText(this.cmbOffsetMode, "到期偏移方式不能为空");
            this.btnOrder.SetValidateGroup(this.cmbOffsetMode, "下单验证");
            this.cmbOffsetMode.ValueChanged += new System.EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmb_offsetMode_ValueChanged);
        }

        /// <summary>
        /// Configures neNumPercent, the fourth row of the x=1 stack (y=128), as a percentage. It
        /// has two decimal places, steps of 0.01 and an upper bound of 100, and its value is
        /// checked through ne_numPercent_HSValidating.
        /// </summary>
        private void neNumPercentSetProperty()
        {
            this.neNumPercent.DecimalPlaces = 2;
            this.neNumPercent.ErrorMessage = "每笔最大数量百分比";
            this.neNumPercent.Font = new System.Drawing.Font("宋体", 10F);
            // The flags word 131072 is 0x20000, which puts 2 in the decimal's scale bits (16 to
            // 23). So {1,0,0,131072} means 1 / 10^2 = 0.01, matching DecimalPlaces = 2.
            this.neNumPercent.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.neNumPercent.LabelText = "最大数量百分比";
            this.neNumPercent.LabelUnitWidth = 24;
            this.neNumPercent.LabelWidth = 67;
            this.neNumPercent.Location = new System.Drawing.Point(1, 128);
            this.neNumPercent.Margin = new System.Windows.Forms.Padding(1, 5, 0, 0);
            this.neNumPercent.MaxAllow = true;
            // A flags word of 0 means scale 0, so the cap is exactly 100; together with the "%"
            // unit, the allowed values run up to 100.00%.
            this.neNumPercent.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.neNumPercent.Name = "neNumPercent";
            this.neNumPercent.NumericUpDownUnit = "%";
            this.neNumPercent.Size = new System.Drawing.Size(264, 28);
            this.neNumPercent.TabIndex = 4;
            this.neNumPercent.ThousandsSeparator = true;
            this.btnOrder.SetValidateFailText(this.neNumPercent, "每笔最大数量百分比");
            this.btnOrder.SetValidateGroup(this.neNumPercent, "下单验证");
            this.neNumPercent.HSValidating +=  new EventHandler<HSUCF.Controls.HSValidatingEventArgs>(ne_numPercent_HSValidating);
        }

        /// <summary>
        /// Configures cmbH5Mode, the third row of the x=1 stack (y=95, TabIndex 3), as a required
        /// combo with Excludes cleared. No change handler is attached.
        /// </summary>
        private void cmbH5ModeSetProperty()
        {
            cmbH5Mode.AllowEmpty = false;
            this.cmbH5Mode.DictionaryNo = 400025;
            this.cmbH5Mode.ErrorMessage = "方向方式不能为空";
            this.cmbH5Mode.Excludes = null;
            this.cmbH5Mode.Font = new System.Drawing.Font("宋体", 10F);
            this.cmbH5Mode.LabelText = "方向方式";
            this.cmbH5Mode.LabelWidth = 67;
            this.cmbH5Mode.Location = new System.Drawing.Point(1, 95);
            this.cmbH5Mode.Margin = new System.Windows.Forms.Padding(1, 5, 0, 0);
            this.cmbH5Mode.Name = "cmbH5Mode";
            this.cmbH5Mode.Size = new System.Drawing.Size(264, 28);
            this.cmbH5Mode.TabIndex = 3;
            this.btnOrder.SetValidateFailText(this.cmbH5Mode, "方向方式不能为空");
            this.btnOrder.SetValidateGroup(this.cmbH5Mode, "下单验证");
        }

        /// <summary>
        /// Configures neEachNum, the second row of the x=1 stack (y=62), as a quantity in 手 with a
        /// maximum of 99999999. Its value is checked through ne_eachNum_HSValidating.
        /// </summary>
        private void neEachNumSetProperty()
        {
            this.neEachNum.ErrorMessage = "单笔最大下单数量";
            this.neEachNum.Font = new System.Drawing.Font("宋体", 10F);
            // The step is 100, so one spin changes the value by 100. For example, 300 goes to 400
            // up or 200 down.
            this.neEachNum.Increment = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.neEachNum.LabelText = "每笔最大量";
            this.neEachNum.LabelUnitWidth = 24;
            this.neEachNum.LabelWidth = 67;
            this.neEachNum.Location = new System.Drawing.Point(1, 62);
            this.neEachNum.Margin = new System.Windows.Forms.Padding(1, 5, 0, 0);
            this.neEachNum.MaxAllow = true;
            this.neEachNum.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            0});
            this.neEachNum.Name = "neEachNum";
            this.neEachNum.NumericUpDownUnit = "手";
            this.neEachNum.Size = new System.Drawing.Size(264, 28);
            this.neEachNum.TabIndex = 2;
            this.neEachNum.ThousandsSeparator = true;
            this.btnOrder.SetValidateFailText(this.neEachNum, "单笔最大下单数量");
            this.btnOrder.SetValidateGroup(this.neEachNum, "下单验证");
            this.neEachNum.HSValidating +=  new EventHandler<HSUCF.Controls.HSValidatingEventArgs>(ne_eachNum_HSValidating);
        }

        /// <summary>
        /// Configures cmbNumMode, the top row of the x=1 stack (y=29, TabIndex 1), as a required
        /// combo. Changes are routed to cmb_numMode_ValueChanged, which is defined at the end of
        /// this part.
        /// </summary>
        private void cmbNumModeSetProperty()
        {
            cmbNumMode.AllowEmpty = false;
            this.cmbNumMode.DictionaryNo = 470004;
            this.cmbNumMode.ErrorMessage = "数量方式不能为空";
            this.cmbNumMode.Font = new System.Drawing.Font("宋体", 10F);
            this.cmbNumMode.LabelText = "数量方式";
            this.cmbNumMode.LabelWidth = 67;
            this.cmbNumMode.Location = new System.Drawing.Point(1, 29);
            this.cmbNumMode.Margin = new System.Windows.Forms.Padding(1, 5, 0, 0);
            this.cmbNumMode.Name = "cmbNumMode";
            this.cmbNumMode.Size = new System.Drawing.Size(264, 28);
            this.cmbNumMode.TabIndex = 1;
            this.btnOrder.SetValidateFailText(this.cmbNumMode, "数量方式不能为空");
            this.btnOrder.SetValidateGroup(this.cmbNumMode, "下单验证");
            this.cmbNumMode.ValueChanged += new System.EventHandler<HSUCF.Controls.ComboBoxValueChangedEventArgs>(this.cmb_numMode_ValueChanged);
        }

        /// <summary>
        /// Configures neScanTick, the bottom control of the x=1 stack (y=294, TabIndex 9), as an
        /// interval in 秒. It is limited to 5 through 3600 and starts at 5, and its Leave event is
        /// handled by dtp_endTime_Leave.
        /// </summary>
        private void neScanTickSetProperty()
        {
            this.neScanTick.ErrorMessage = "扫描间隔";
            this.neScanTick.Font = new System.Drawing.Font("宋体", 10F);
            this.neScanTick.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.neScanTick.LabelText = "扫描间隔";
            this.neScanTick.LabelUnitWidth = 24;
            this.neScanTick.LabelWidth = 67;
            this.neScanTick.Location = new System.Drawing.Point(1, 294);
            this.neScanTick.Margin = new System.Windows.Forms.Padding(1, 5, 0, 0);
            this.neScanTick.MaxAllow = true;
            // Maximum and Minimum are set before Value, so the starting value of 5 already lies
            // inside the 5 to 3600 range when it is assigned.
            this.neScanTick.Maximum = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            // A Minimum of 5 means the interval can never be set below five seconds, even though
            // the step is 1.
            this.neScanTick.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.neScanTick.Name = "neScanTick";
            this.neScanTick.NumericUpDownUnit = "秒";
            this.neScanTick.Size = new System.Drawing.Size(264, 28);
            this.neScanTick.TabIndex = 9;
            this.neScanTick.ThousandsSeparator = true;
            this.btnOrder.SetValidateFailText(this.neScanTick, "扫描间隔");
            this.btnOrder.SetValidateGroup(this.neScanTick, "下单验证");
            // This is the only numeric box in this part that is given an explicit starting value;
            // it equals the minimum.
            this.neScanTick.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // The Leave handler is shared by name with dtp_endTime_Leave, so any change to that
            // handler also affects what happens when focus leaves neScanTick.
            this.neScanTick.Leave += new System.EventHandler(this.dtp_endTime_Leave);
        }
        #endregion

        #region 事件
        /// <summary>
        /// This handler receives cmbNumMode.ValueChanged once cmbNumModeSetProperty has run. Its
        /// body holds no statements, so a change of quantity mode does nothing here beyond updating
        /// the combo's own value.
        /// </summary>
        private void cmb_numMode_ValueChanged(object sender, HSUCF.Controls.ComboBoxValueChangedEventArgs e)
        {
        }
        #endregion
    }
}

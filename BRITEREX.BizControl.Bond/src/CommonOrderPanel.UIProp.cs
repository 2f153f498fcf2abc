/*
 * Builds the strategy-parameter section of the order panel, fills it from saved settings and
 * writes it back. initStrategyControl creates the controls once and configures them through
 * setStrategyControlProperty while layout is suspended. setStrategyLast copies StrategyParamInfo
 * into the controls, and StrategyParamSave copies the controls back and persists them to
 * StrategyFileName. getHMS formats a digit string of the session time as "HH:MM:SS", which seeds
 * the start-time field from the current time rather than from saved settings. Both setStrategyLast
 * and StrategyParamSave dereference the controls directly, so initStrategyControl must run before
 * either of them.
 */
using System;
using HSUCF.Controls;
using System.Windows.Forms;
using System.Drawing;
using BRITEREX.BizControlWF;
using BRITEREX.BaseControlWF;
using BRITEREX.GlobalContext;
using BRITEREX.EquityCommon;

namespace BRITEREX.BizControl.Bond
{
    partial class CommonOrderPanel
    {
        #region 策略业务控件

        #region InitControl
        private void initStrategyControl()
        {
            // cmbNumMode is the first control created, so a non-null value means the whole set
            // exists. A repeated call returns here and does not recreate controls or attach the
            // Leave and HSValidating handlers a second time.
            if (this.cmbNumMode != null)
                return;//已经初始化过了。

            this.cmbNumMode = new ComboDictionary();
            this.neEachNum = new OLabelNumericUpDown();
            this.cmbH5Mode = new ComboDictionary();
            this.neNumPercent = new OLabelNumericUpDown();
            this.cmbOffsetMode = new ComboDictionary();
            this.neOffsetNum = new OLabelNumericUpDown();
            this.cmbPriceMode = new ComboDictionary();
            this.neEachPrice = new OLabelNumericUpDown();
            this.cmbH5Price = new ComboDictionary();

            this.cmbPriceTypeParam = new ComboDictionary();
            this.nePriceRatio = new OLabelNumericUpDown();
            this.cmbLimitPriceDefine = new ComboDictionary();
            this.neLimitPrice = new OLabelNumericUpDown();
            this.nudCancelTime = new OLabelNumericUpDown();
            this.flpPrice = new OFlowLayoutPanel();
            this.oLabelSeparatorLine4 = new OLabelSeparatorLine();
            this.oLabelSeparatorLine3 = new OLabelSeparatorLine();
            this.oPanel4 = new OPanel();
            this.lblAutoCancel = new OLabel();
            this.chkAutoCancel = new OCheckBox();
            this.flpNum = new OFlowLayoutPanel();
            this.oLabelSeparatorLine1 = new OLabelSeparatorLine();
            this.oLabelSeparatorLine2 = new OLabelSeparatorLine();
            this.oPanel6 = new OPanel();
            this.oLabel1 = new OLabel();
            this.dtpStartTime = new OLabelTextBox();
            this.dtpEndTime = new OLabelTextBox();
            this.neScanTick = new OLabelNumericUpDown();
            this.txtMinEntrustBalance = new OLabelNumericUpDown();
            this.pnlCancelSet = new OPanel();
            this.pic_Help = new OPictureBox();
            this.chkCancelSet = new OCheckBox();
            this.toolTip1 = new BRITEREX.BaseControlWF.OToolTip();
            this.cboCancelPriceMode = new OLabelComboBox();
            this.cboCancelH5Price = new ComboDictionary();
            this.cboCancelPriceType = new ComboDictionary();
            // Layout of the four containers is suspended so the many Location and Size assignments
            // in the setters do not each trigger a layout pass. ResumeLayout(false) then resumes
            // without forcing an immediate layout.
            this.flpPrice.SuspendLayout();
            this.oPanel4.SuspendLayout();
            this.flpNum.SuspendLayout();
            this.oPanel6.SuspendLayout();
            this.setStrategyControlProperty();
            this.flpPrice.ResumeLayout(false);
            this.oPanel4.ResumeLayout(false);
            this.flpNum.ResumeLayout(false);
            this.oPanel6.ResumeLayout(false);
        }
        #endregion
        #region 策略页面初始化
        /// <summary>
        /// For each combo, a blank saved value selects the first list item (ItemIndex 0) and any
        /// other value is assigned directly. So what a blank setting shows depends on the order of
        /// the combo's items.
        /// </summary>
        private void setStrategyLast(StrategyLastRecord param)
        {
            if (StrategyParamInfo == null)
                return;
            if (String.IsNullOrEmpty(StrategyParamInfo.StrategyAmountType))
                cmbNumMode.ItemIndex = 0;
            else
                cmbNumMode.Value = StrategyParamInfo.StrategyAmountType;
            neEachNum.Value = StrategyParamInfo.StrategyPerAmount;

            if (String.IsNullOrEmpty(StrategyParamInfo.StrategyAmountQuotationType))
                cmbH5Mode.ItemIndex = 0;
            else
                cmbH5Mode.Value = StrategyParamInfo.StrategyAmountQuotationType;
            neNumPercent.Value = StrategyParamInfo.AmountRatio;

            if (String.IsNullOrEmpty(StrategyParamInfo.AmountShiftType))
                cmbOffsetMode.ItemIndex = 0;
            else
                cmbOffsetMode.Value = StrategyParamInfo.AmountShiftType;
            // One numeric control holds either the shift quantity or the shift ratio. Mode "1"
            // reads ShiftAmount and every other mode reads ShiftRatio. This matches
            // StrategyParamSave, which writes the same number to both fields.
            if (cmbOffsetMode.Value == "1")
                neOffsetNum.Value = StrategyParamInfo.ShiftAmount;
            else
                neOffsetNum.Value = StrategyParamInfo.ShiftRatio;

            if (String.IsNullOrEmpty(StrategyParamInfo.StrategyPriceType))
                cmbPriceMode.ItemIndex = 0;
            else
                cmbPriceMode.Value = StrategyParamInfo.StrategyPriceType;

            if (String.IsNullOrEmpty(StrategyParamInfo.StrategyQuotationPrice))
                cmbH5Price.ItemIndex = 0;
            else
                cmbH5Price.Value = StrategyParamInfo.StrategyQuotationPrice;
            nePriceRatio.Value = StrategyParamInfo.StrategyPriceAmplitude;

            if (String.IsNullOrEmpty(StrategyParamInfo.limitType))
                cmbLimitPriceDefine.ItemIndex = 0;
            else
                cmbLimitPriceDefine.Value = StrategyParamInfo.limitType;

            // Only an empty limit-type value reads the absolute LimitPrice; any non-empty value
            // reads LimitPriceRatio. When limitType was blank, the outcome depends on the value of
            // the combo's first item selected above.
            if (cmbLimitPriceDefine.Value == "")
                neLimitPrice.Value = StrategyParamInfo.LimitPrice;
            else
                neLimitPrice.Value = StrategyParamInfo.LimitPriceRatio;

            // SysTime is padded to six digits, formatted by getHMS, then parsed and reformatted
            // with the culture's long time pattern before the colons are stripped. For example,
            // 93015 becomes "093015", then "09:30:15"; under a pattern such as H:mm:ss this gives
            // "9:30:15", then "93015", and the final PadLeft restores "093015".
            var curTime = getHMS(GContext.Get<IAppSession>().BizDate.SysTime.ToString().PadLeft(6, '0'));
            var keyTime = DateTime.Parse(curTime).ToLongTimeString().Replace(":", "").PadLeft(6, '0');
            dtpStartTime.Value = keyTime;
            // A blank saved end time falls back to "150000", the same value dtpEndTimeSetProperty
            // sets initially.
            if (String.IsNullOrEmpty(StrategyParamInfo.StrategyEndTime))
                dtpEndTime.Value = "150000";
            else
                dtpEndTime.Value = StrategyParamInfo.StrategyEndTime;
            neScanTick.Value = StrategyParamInfo.StrategyInterval;
            chkAutoCancel.Checked = StrategyParamInfo.StrategyIsAutoCancel;
            nudCancelTime.Value = StrategyParamInfo.StrategyAutoCancelTime;
            // StrategyMinEntrustBalance is saved as a double by StrategyParamSave and converted
            // back to decimal here.
            txtMinEntrustBalance.Value = Convert.ToDecimal(StrategyParamInfo.StrategyMinEntrustBalance);//带小数，不能转int，否则页面取值SKIN_SetProperty会有问题
            chkCancelSet.Checked = StrategyParamInfo.StrategyIsCancelSet;
            this.cboCancelPriceMode.Value = this.StrategyParamInfo.StrategySecondPriceMode;
            // Only mode "2" restores the saved quote price type. Mode "5" resets the price-type
            // combo to its first item instead of reading a saved SH or SZ type. Any other mode
            // leaves both secondary combos unchanged.
            if (this.StrategyParamInfo.StrategySecondPriceMode == "2")
            {
                this.cboCancelH5Price.Value = this.StrategyParamInfo.StrategySecondQuotePriceType;
            }
            else if (this.StrategyParamInfo.StrategySecondPriceMode == "5")
            {
                this.cboCancelPriceType.ItemIndex = 0;
            }
        }

        /// <summary>
        /// Pads a time digit string to six characters and inserts colons to produce "HH:MM:SS".
        /// precision is used only when text is the literal "0".
        /// </summary>
        string getHMS(string text, int precision = 6)
        {
            // A literal "0" is replaced by the current system time, padded to six digits and cut
            // to precision characters. With the default precision of 6, the full HHMMSS string is
            // used.
            if (text == "0")
                text = GContext.Get<IAppSession>().BizDate.SysTime.ToString().PadLeft(6, '0').Substring(0, precision);
            if (text.Length != 6)
            {
                // Even-length input is right-padded with zeros, e.g. "1430" becomes "143000".
                // Odd-length input first gains a leading zero so the hour has two digits, e.g.
                // "93000" becomes "093000" and "9" becomes "090000".
                if (text.Length % 2 == 0)
                    for (int i = text.Length; i < 6; i++)
                        text += "0";
                else
                {
                    text = "0" + text;
                    for (int i = text.Length; i < 6; i++)
                        text += "0";
                }
            }
            // After the first insert the string is seven characters long, so index 5 falls between
            // minutes and seconds: "093015" becomes "09:3015" and then "09:30:15".
            text = text.Insert(2, ":");
            text = text.Insert(5, ":");
            return text;
        }

        #endregion

        #region 参数存储
        /// <summary>
        /// Copies every strategy control back into StrategyParamInfo and persists it. The start
        /// time is not stored, because setStrategyLast always reseeds it from the session clock.
        /// </summary>
        private void StrategyParamSave()
        {
            StrategyParamInfo.StrategyAmountType = cmbNumMode.Value;//数量方式
            StrategyParamInfo.StrategyPerAmount = neEachNum.Value; //单篮金额
            StrategyParamInfo.StrategyAmountQuotationType = cmbH5Mode.Value;//数量：基于盘口价格
            StrategyParamInfo.AmountRatio = neNumPercent.Value;  //数量比例 
            StrategyParamInfo.AmountShiftType = cmbOffsetMode.Value;  //偏移方式
            // The offset control's single value goes into both the amount and the ratio fields.
            // setStrategyLast later reads only the one that matches AmountShiftType.
            StrategyParamInfo.ShiftAmount = neOffsetNum.Value;  //偏移量
            StrategyParamInfo.ShiftRatio = neOffsetNum.Value;  //偏移比例
            StrategyParamInfo.StrategyPriceType = cmbPriceMode.Value;  //价格方式
            StrategyParamInfo.StrategyQuotationPrice = cmbH5Price.Value;  //限价：基于盘口价格
            StrategyParamInfo.StrategyPriceAmplitude = nePriceRatio.Value; //价格幅度
            StrategyParamInfo.limitType = cmbLimitPriceDefine.Value;  //限价类型
            // As with the offset, the one limit-price number is written to both fields, and on
            // load limitType decides which of them is read.
            StrategyParamInfo.LimitPrice = neLimitPrice.Value;//绝对值
            StrategyParamInfo.LimitPriceRatio = neLimitPrice.Value;//比例
            StrategyParamInfo.StrategyEndTime = dtpEndTime.Value;//结束时间
            StrategyParamInfo.StrategyInterval = neScanTick.Value;//扫描间隔
            StrategyParamInfo.StrategyIsAutoCancel = chkAutoCancel.Checked;//自动撤
            StrategyParamInfo.StrategyAutoCancelTime = nudCancelTime.Value;//时间
            StrategyParamInfo.StrategyMinEntrustBalance = txtMinEntrustBalance.ToDouble();//最小委托金额
            StrategyParamInfo.StrategyIsCancelSet = this.chkCancelSet.Checked;//撤嵌套
            StrategyParamInfo.StrategySecondPriceMode = this.cboCancelPriceMode.Value;
            StrategyParamInfo.StrategySecondQuotePriceType = this.cboCancelH5Price.Value;
            // One combo supplies both the SH and the SZ secondary price types, so both fields
            // always receive the same value.
            StrategyParamInfo.StrategySecondSHPriceType = this.cboCancelPriceType.Value;
            StrategyParamInfo.StrategySecondSZPriceType = this.cboCancelPriceType.Value;
            // Writes the populated object to StrategyFileName, the file this panel's saved
            // strategy settings are kept in.
            StrategyParamInfo.Save(StrategyParamInfo, StrategyFileName);
        }
        #endregion
        #region SKIN_SetProperty
        /// <summary>
        /// Runs only from initStrategyControl, after every control has been created and while the
        /// containers' layout is suspended. Each helper sets the properties of one control or
        /// container.
        /// </summary>
        private void setStrategyControlProperty()
        {
            this.neScanTickSetProperty();
            this.cmbNumModeSetProperty();
            this.neEachNumSetProperty();
            this.cmbH5ModeSetProperty();
            this.neNumPercentSetProperty();
            this.cmbOffsetModeSetProperty();
            this.neOffsetNumSetProperty();
            this.protectPriceSetProperty();
            this.cmbPriceModeSetProperty();
            this.neEachPriceSetProperty();
            this.cmbH5PriceSetProperty();

            this.cmbPriceTypeParamSetProperty();
            this.nePriceRatioSetProperty();
            this.cmbLimitPriceDefineSetProperty();
            this.neLimitPriceSetProperty();
            this.nudCancelTimeSetProperty();
            this.pnlStrategySetProperty();
            this.flpPriceSetProperty();
            this.oLabelSeparatorLine4SetProperty();
            this.oLabelSeparatorLine3SetProperty();
            this.oPanel4SetProperty();
            this.lblAutoCancelSetProperty();
            this.chkAutoCancelSetProperty();
            this.txtMinEntrustBalanceSetSetProperty();
            this.flpNumSetProperty();
            this.oLabelSeparatorLine1SetProperty();
            this.oLabelSeparatorLine2SetProperty();
            this.oPanel6SetProperty();
            this.oLabel1SetProperty();
            this.dtpStartTimeSetProperty();
            this.dtpEndTimeSetProperty();
            this.checkCancelSetSetProperty();
            this.secondCancelSetProperty();
        }
        private void dtpEndTimeSetProperty()
        {
            this.dtpEndTime.AllowEmpty = false;
            this.dtpEndTime.AutoCompleteItemsBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.dtpEndTime.AutoCompleteSelectedItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.dtpEndTime.CustomErrorMessage = "必须包含6个数字";
            // The pattern anchors only at the start, so it needs six leading digits. Together with
            // MaxLength 6 this accepts exactly six digits such as "150000", while "1500" fails
            // with CustomErrorMessage.
            this.dtpEndTime.CustomRegExp = "^\\d{6}";
            this.dtpEndTime.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dtpEndTime.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Normal;
            this.dtpEndTime.LabelText = "";
            this.dtpEndTime.LabelWidth = 0;
            // The field spans x 177 to 265, which matches the 265-pixel width of oPanel6 that
            // holds it.
            this.dtpEndTime.Location = new System.Drawing.Point(177, 0);
            this.dtpEndTime.Margin = new System.Windows.Forms.Padding(0);
            this.dtpEndTime.MaxLength = 6;
            this.dtpEndTime.MinLength = 1;
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.RegularMode = HSUCF.Controls.RegularValidationMode.None;
            this.dtpEndTime.RequiredForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.dtpEndTime.Size = new System.Drawing.Size(88, 28);
            this.dtpEndTime.TabIndex = 1;
            // This initial value is the same default setStrategyLast uses when no end time was
            // saved.
            this.dtpEndTime.Value = "150000";
            // Validation and leave handling for the end time are attached here. The start field
            // reuses the same Leave handler but gets no HSValidating handler.
            this.dtpEndTime.HSValidating += new System.EventHandler<HSUCF.Controls.HSValidatingEventArgs>(this.dtp_endTime_HSValidating);
            this.dtpEndTime.Leave += new System.EventHandler(this.dtp_endTime_Leave);

        }
        private void dtpStartTimeSetProperty()
        {
            this.dtpStartTime.AllowEmpty = false;
            this.dtpStartTime.AutoCompleteItemsBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.dtpStartTime.AutoCompleteSelectedItemBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.dtpStartTime.CustomErrorMessage = "必须包含6个数字";
            this.dtpStartTime.CustomRegExp = "^\\d{6}";
            this.dtpStartTime.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.dtpStartTime.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Normal;
            // With LabelWidth 67 the caption takes part of the 155-pixel width, leaving the rest
            // for the input. The end field has no caption and uses its whole 88 pixels for input.
            this.dtpStartTime.LabelText = "开始时间";
            this.dtpStartTime.LabelWidth = 67;
            this.dtpStartTime.Location = new System.Drawing.Point(1, 0);
            this.dtpStartTime.Margin = new System.Windows.Forms.Padding(0);
            this.dtpStartTime.MaxLength = 6;
            this.dtpStartTime.MinLength = 1;
            this.dtpStartTime.Name = "dtpStartTime";
            this.dtpStartTime.RegularMode = HSUCF.Controls.RegularValidationMode.None;
            this.dtpStartTime.RequiredForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.dtpStartTime.Size = new System.Drawing.Size(155, 28);
            this.dtpStartTime.TabIndex = 0;

            // Uses the same derivation as setStrategyLast, so the field shows the session time
            // when the controls are built. setStrategyLast overwrites it again with the time at
            // the moment it runs.
            var curTime = getHMS(GContext.Get<IAppSession>().BizDate.SysTime.ToString().PadLeft(6, '0'));
            var keyTime = DateTime.Parse(curTime).ToLongTimeString().Replace(":", "").PadLeft(6, '0');
            this.dtpStartTime.Value = keyTime;
            // The start field shares the end field's Leave handler, so that handler runs on
            // leaving either box.
            this.dtpStartTime.Leave += new System.EventHandler(this.dtp_endTime_Leave);

        }
        private void oLabel1SetProperty()
        {
            this.oLabel1.Font = new System.Drawing.Font("微软雅黑", 9F);
            // The start field covers x 1 to 156 and the end field starts at 177, so this 10-pixel
            // dash at x 160 sits in the gap between them.
            this.oLabel1.Location = new System.Drawing.Point(160, 6);
            this.oLabel1.Name = "oLabel1";
            this.oLabel1.Size = new System.Drawing.Size(10, 13);
            this.oLabel1.TabIndex = 10;
            this.oLabel1.Text = "-";

        }
        private void oPanel6SetProperty()
        {
            // The dash label and both time fields are parented here and positioned by their own
            // Location values inside this panel.
            this.oPanel6.Controls.Add(this.oLabel1);
            this.oPanel6.Controls.Add(this.dtpStartTime);
            this.oPanel6.Controls.Add(this.dtpEndTime);
            this.oPanel6.Location = new System.Drawing.Point(0, 261);
            this.oPanel6.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.oPanel6.Name = "oPanel6";
            // The 28-pixel height equals the height of both time fields, and the width ends
            // exactly at the end field's right edge.
            this.oPanel6.Size = new System.Drawing.Size(265, 28);
            this.oPanel6.TabIndex = 8;

        }
        private void oLabelSeparatorLine2SetProperty()
        {
            this.oLabelSeparatorLine2.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.ChildControl;
            this.oLabelSeparatorLine2.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.oLabelSeparatorLine2.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Normal;
            this.oLabelSeparatorLine2.IsLineVisible = true;
            this.oLabelSeparatorLine2.LabelInterval = 0;
            this.oLabelSeparatorLine2.LabelText = "交易时段与周期";
            this.oLabelSeparatorLine2.LineInterval = 0;
            this.oLabelSeparatorLine2.LineLabelInterval = 0;
            this.oLabelSeparatorLine2.LineSize = new System.Drawing.Size(1, 5);
            this.oLabelSeparatorLine2.LineStyle = BRITEREX.BaseControlWF.LineType.solid;
            this.oLabelSeparatorLine2.Location = new System.Drawing.Point(2, 236);
            // The 14-pixel top margin, compared with 4 on the first separator, leaves extra space
            // above the trading-period heading.
            this.oLabelSeparatorLine2.Margin = new System.Windows.Forms.Padding(2, 14, 3, 4);
            this.oLabelSeparatorLine2.MaximumSize = new System.Drawing.Size(1300, 16);
            this.oLabelSeparatorLine2.MinimumSize = new System.Drawing.Size(100, 16);
            this.oLabelSeparatorLine2.Name = "oLabelSeparatorLine2";
            this.oLabelSeparatorLine2.Size = new System.Drawing.Size(262, 16);
            this.oLabelSeparatorLine2.SkinType = BRITEREX.BaseControlWF.SkinType.White;
            this.oLabelSeparatorLine2.TabIndex = 7;
            this.oLabelSeparatorLine2.TabStop = false;
        }
        private void oLabelSeparatorLine1SetProperty()
        {
            this.oLabelSeparatorLine1.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.ChildControl;
            this.oLabelSeparatorLine1.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.oLabelSeparatorLine1.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Normal;
            this.oLabelSeparatorLine1.IsLineVisible = true;
            this.oLabelSeparatorLine1.LabelInterval = 0;
            this.oLabelSeparatorLine1.LabelText = "交易数量";
            this.oLabelSeparatorLine1.LineInterval = 0;
            this.oLabelSeparatorLine1.LineLabelInterval = 0;
            this.oLabelSeparatorLine1.LineSize = new System.Drawing.Size(1, 5);
            this.oLabelSeparatorLine1.LineStyle = BRITEREX.BaseControlWF.LineType.solid;
            this.oLabelSeparatorLine1.Location = new System.Drawing.Point(2, 4);
            // This heading uses a 4-pixel top margin and sits at y 4, at the top of the quantity
            // section.
            this.oLabelSeparatorLine1.Margin = new System.Windows.Forms.Padding(2, 4, 3, 4);
            this.oLabelSeparatorLine1.MaximumSize = new System.Drawing.Size(1300, 16);
            this.oLabelSeparatorLine1.MinimumSize = new System.Drawing.Size(100, 16);
            this.oLabelSeparatorLine1.Name = "oLabelSeparatorLine1";
            this.oLabelSeparatorLine1.Size = new System.Drawing.Size(262, 16);
            this.oLabelSeparatorLine1.SkinType = BRITEREX.BaseControlWF.SkinType.White;
            this.oLabelSeparatorLine1.TabIndex = 0;
            this.oLabelSeparatorLine1.TabStop = false;
        }
        #endregion
        #endregion
    }
}

/*
 * A settings dialog that copies the shared InsParam.Intance values into its radio buttons, radio
 * lists and check boxes on load, and writes them back and calls Save when OK is clicked. OnLoad
 * and btnOK_Click use the same mappings in opposite directions. Each radio list index 0, 1, 2
 * pairs with one enum member in a fixed order, and each check box pairs with a "1"/"0" string.
 * btnOK carries DialogResult.OK and btnCancel DialogResult.Cancel, so a modal showing closes on
 * either button, and only OK writes anything.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BRITEREX.Common;
using BRITEREX.BaseControlWF;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.TaskWF;
using DevExpress.XtraEditors;
using BRITEREX.BizControlWF;

namespace BRITEREX.BizControl.Bond
{
    public class InsParamForm : FlatForm
    {
        /// <summary>
        /// Backing field for Instance; null until Instance is first read.
        /// </summary>
        private static InsParamForm instance;
        /// <summary>
        /// Creates the form on first read and returns that same object on every later read.
        /// </summary>
        public static InsParamForm Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new InsParamForm();
                }

                return instance;
            }
        }
        /// <summary>
        /// Public, so callers can also build separate forms alongside the one held by Instance.
        /// </summary>
        public InsParamForm()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Returns before reading InsParam when the form is open in the designer.
            if (BRITEREX.Common.FormHelper.IsDesignMode())
                return;

            // Any unit other than "张", including null or empty, falls through to 万元, which is also
            // the designer's default check.
            switch (InsParam.Intance.AmountUnit)
            {
                case "张":
                    rbtZhang.Checked = true;
                    rbtWanyuan.Checked = false;
                    break;
                case "万元":
                default:
                    rbtWanyuan.Checked = true;
                    rbtZhang.Checked = false;
                    break;
            }

            // A value outside these three cases leaves rbtLinGu at its current index. The index
            // order here must match the switch in btnOK_Click, for example ByValue to 2 and back.
            switch (InsParam.Intance.OddDefaultCal)
            {
                case  StockNumberMode.ByVolume:
                    this.rbtLinGu.SelectedIndex = 0;
                    break;
                case StockNumberMode.ByQuotaBalance:
                    this.rbtLinGu.SelectedIndex = 1;
                    break;
                case StockNumberMode.ByValue:
                    this.rbtLinGu.SelectedIndex = 2;
                    break;
            }

            // An unmatched value leaves rbtRiskPostion unchanged, so no option may appear
            // selected.
            switch (InsParam.Intance.RiskDefaultPosition)
            {
                case RiskCursorParam.Continue:
                    this.rbtRiskPostion.SelectedIndex = 0;
                    break;
                case RiskCursorParam.Cancel:
                    this.rbtRiskPostion.SelectedIndex = 1;
                    break;
                default:
                    break;
            }
           
            // Indices 0 to 2 follow the item order of rbtClearEntrust: 全清, 保留价量, 清报价个数.
            switch (InsParam.Intance.ClearEntrustDefaultCal)
            {
                case ClearEntrustPanlParam.AllClear:
                    this.rbtClearEntrust.SelectedIndex = 0;
                    break;
                case ClearEntrustPanlParam.PriceNumClear:
                    this.rbtClearEntrust.SelectedIndex = 1;
                    break;
                case ClearEntrustPanlParam.NotClear:
                    this.rbtClearEntrust.SelectedIndex = 2;
                    break;
                default:
                    break;
            }


            // Flags are kept as strings. Only an exact "1" checks a box, so "0", null or any other
            // text leaves it unchecked.
            this.oCheckBox1.Checked = InsParam.Intance.NeedConfirm == "1";
            this.oCheckBox2.Checked = InsParam.Intance.NeedTips == "1";
            oCheckBox3.Checked = InsParam.Intance.UndoNeedTips == "1";
            this.oCheckBox4.Checked = InsParam.Intance.AlterNeedTips == "1";
            this.oCheckBox5.Checked = InsParam.Intance.IsAvailableNeedConfirm == "1";
        }
        /// <summary>
        /// Applies the shortcut key tab through oShortCutKeySet, then the parameter fields, then
        /// persists them with a single Save.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            this.oShortCutKeySet.UpDateShortCutKey();

            // pnlUnit holds only these two radio buttons, so if 万元 is not checked the unit is
            // taken as 张.
            if (rbtWanyuan.Checked)
            {
                InsParam.Intance.AmountUnit = "万元";
            }
            else
            {
                InsParam.Intance.AmountUnit = "张";
            }

            // With nothing selected (index -1), no case matches and OddDefaultCal keeps its
            // previous value.
            switch (this.rbtLinGu.SelectedIndex)
            {
                case 0:
                    InsParam.Intance.OddDefaultCal = StockNumberMode.ByVolume;
                    break;
                case 1:
                    InsParam.Intance.OddDefaultCal = StockNumberMode.ByQuotaBalance;
                    break;
                case 2:
                    InsParam.Intance.OddDefaultCal = StockNumberMode.ByValue;
                    break;
            }

            // Index -1 or any index beyond 1 leaves RiskDefaultPosition unchanged.
            switch (this.rbtRiskPostion.SelectedIndex)
            {
                case 0:
                    InsParam.Intance.RiskDefaultPosition = RiskCursorParam.Continue;
                    break;
                case 1:
                    InsParam.Intance.RiskDefaultPosition = RiskCursorParam.Cancel;
                    break;
                default:
                    break;
            }


            switch (this.rbtClearEntrust.SelectedIndex)
            {
                case 0:
                    InsParam.Intance.ClearEntrustDefaultCal = ClearEntrustPanlParam.AllClear;
                    break;
                case 1:
                    InsParam.Intance.ClearEntrustDefaultCal = ClearEntrustPanlParam.PriceNumClear;
                    break;
                case 2:
                    InsParam.Intance.ClearEntrustDefaultCal = ClearEntrustPanlParam.NotClear;
                    break;
            }

            // Writes the same "1"/"0" strings that OnLoad compares against, so saving and
            // reopening restores each box as it was.
            InsParam.Intance.NeedConfirm = this.oCheckBox1.Checked ? "1" : "0";
            InsParam.Intance.NeedTips = this.oCheckBox2.Checked ? "1" : "0";
            InsParam.Intance.UndoNeedTips = this.oCheckBox3.Checked ? "1" : "0";
            InsParam.Intance.AlterNeedTips = this.oCheckBox4.Checked ? "1" : "0";
            InsParam.Intance.IsAvailableNeedConfirm = this.oCheckBox5.Checked ? "1" : "0";

            // Called only after every field has been assigned, so the saved copy holds all changes
            // from this click.
            InsParam.Intance.Save();
        }

        /// <summary>
        /// Disposes the components container only when disposing and when it exists; base.Dispose
        /// then releases the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.oPanel1 = new BRITEREX.BaseControlWF.OPanel();
            this.btnOK = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.btnCancel = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.oSeparateLabel2 = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.oLabelSeparatorLine1 = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
            this.rbtZhang = new BRITEREX.BaseControlWF.ORadioButton();
            this.pnlUnit = new BRITEREX.BaseControlWF.OPanel();
            this.rbtWanyuan = new BRITEREX.BaseControlWF.ORadioButton();
            this.oPanel2 = new BRITEREX.BaseControlWF.OPanel();
            this.oCheckBox4 = new BRITEREX.BaseControlWF.OCheckBox();
            this.rbtRiskPostion = new BRITEREX.BaseControlWF.ORadioButtonList();
            this.slblDefaultPos = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
            this.rbtLinGu = new BRITEREX.BaseControlWF.ORadioButtonList();
            this.slblDealPro = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
            this.oCheckBox3 = new BRITEREX.BaseControlWF.OCheckBox();
            this.oLabelSeparatorLine3 = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
            this.oCheckBox1 = new BRITEREX.BaseControlWF.OCheckBox();
            this.oCheckBox2 = new BRITEREX.BaseControlWF.OCheckBox();
            this.oTabControl1 = new BRITEREX.BaseControlWF.OTabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.oShortCutKeySet = new BRITEREX.BizControlWF.OShortCutKeySet();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.oPanel3 = new BRITEREX.BaseControlWF.OPanel();
            this.lblsCleanPnl = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
            this.rbtClearEntrust = new BRITEREX.BaseControlWF.ORadioButtonList();
            this.oCheckBox5 = new BRITEREX.BaseControlWF.OCheckBox();
            this.oPanel1.SuspendLayout();
            this.pnlUnit.SuspendLayout();
            this.oPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oTabControl1)).BeginInit();
            this.oTabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.oPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // oPanel1
            // 
            this.oPanel1.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.CustomControlBackColor;
            this.oPanel1.Controls.Add(this.btnOK);
            this.oPanel1.Controls.Add(this.btnCancel);
            this.oPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.oPanel1.Location = new System.Drawing.Point(0, 359);
            this.oPanel1.Name = "oPanel1";
            this.oPanel1.Size = new System.Drawing.Size(362, 50);
            this.oPanel1.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnOK.DialogName = null;
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.Sure;
            this.btnOK.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.btnOK.Location = new System.Drawing.Point(185, 10);
            this.btnOK.MenuName2 = null;
            this.btnOK.MenuName3 = null;
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(76, 30);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.btnCancel.DialogName = null;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.Normal;
            this.btnCancel.Font = new System.Drawing.Font("Microsoft YaHei", 10F);
            this.btnCancel.Location = new System.Drawing.Point(271, 10);
            this.btnCancel.MenuName2 = null;
            this.btnCancel.MenuName3 = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 30);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "关闭";
            // 
            // oSeparateLabel2
            // 
            this.oSeparateLabel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.oSeparateLabel2.Location = new System.Drawing.Point(0, 358);
            this.oSeparateLabel2.Name = "oSeparateLabel2";
            this.oSeparateLabel2.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.ControlBorder3Color;
            this.oSeparateLabel2.Size = new System.Drawing.Size(362, 1);
            this.oSeparateLabel2.TabIndex = 9;
            this.oSeparateLabel2.UseBorderColorStyle = true;
            // 
            // oLabelSeparatorLine1
            // 
            this.oLabelSeparatorLine1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oLabelSeparatorLine1.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.Child_Window;
            this.oLabelSeparatorLine1.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.oLabelSeparatorLine1.IsLineVisible = true;
            this.oLabelSeparatorLine1.LabelInterval = 0;
            this.oLabelSeparatorLine1.LabelText = "流通股计算金额：";
            this.oLabelSeparatorLine1.LineInterval = 0;
            this.oLabelSeparatorLine1.LineLabelInterval = 0;
            this.oLabelSeparatorLine1.LineSize = new System.Drawing.Size(1, 5);
            this.oLabelSeparatorLine1.LineStyle = BRITEREX.BaseControlWF.LineType.Dot;
            this.oLabelSeparatorLine1.Location = new System.Drawing.Point(15, 116);
            this.oLabelSeparatorLine1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.oLabelSeparatorLine1.MaximumSize = new System.Drawing.Size(1300, 23);
            this.oLabelSeparatorLine1.MinimumSize = new System.Drawing.Size(100, 23);
            this.oLabelSeparatorLine1.Name = "oLabelSeparatorLine1";
            this.oLabelSeparatorLine1.Size = new System.Drawing.Size(304, 23);
            this.oLabelSeparatorLine1.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.oLabelSeparatorLine1.TabIndex = 2;
            this.oLabelSeparatorLine1.TabStop = false;
            // 
            // rbtZhang
            // 
            this.rbtZhang.BackColor = System.Drawing.Color.Transparent;
            this.rbtZhang.BackColorStyle = BRITEREX.BaseControlWF.RadioBtnStyleEnum.CustomBackColor;
            this.rbtZhang.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rbtZhang.Location = new System.Drawing.Point(11, 5);
            this.rbtZhang.Name = "rbtZhang";
            this.rbtZhang.Size = new System.Drawing.Size(35, 19);
            this.rbtZhang.TabIndex = 13;
            this.rbtZhang.Text = "张";
            this.rbtZhang.UseVisualStyleBackColor = false;
            // 
            // pnlUnit
            // 
            this.pnlUnit.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.BackControlBackColor;
            this.pnlUnit.Controls.Add(this.rbtWanyuan);
            this.pnlUnit.Controls.Add(this.rbtZhang);
            this.pnlUnit.Location = new System.Drawing.Point(3, 146);
            this.pnlUnit.Name = "pnlUnit";
            this.pnlUnit.Size = new System.Drawing.Size(340, 27);
            this.pnlUnit.TabIndex = 14;
            // 
            // rbtWanyuan
            // 
            this.rbtWanyuan.BackColor = System.Drawing.Color.Transparent;
            this.rbtWanyuan.BackColorStyle = BRITEREX.BaseControlWF.RadioBtnStyleEnum.CustomBackColor;
            this.rbtWanyuan.Checked = true;
            this.rbtWanyuan.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rbtWanyuan.Location = new System.Drawing.Point(121, 5);
            this.rbtWanyuan.Name = "rbtWanyuan";
            this.rbtWanyuan.Size = new System.Drawing.Size(48, 19);
            this.rbtWanyuan.TabIndex = 14;
            this.rbtWanyuan.TabStop = true;
            this.rbtWanyuan.Text = "万元";
            this.rbtWanyuan.UseVisualStyleBackColor = false;
            // 
            // oPanel2
            // 
            this.oPanel2.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.CustomControlBackColor;
            this.oPanel2.Controls.Add(this.oCheckBox5);
            this.oPanel2.Controls.Add(this.oCheckBox4);
            this.oPanel2.Controls.Add(this.rbtRiskPostion);
            this.oPanel2.Controls.Add(this.slblDefaultPos);
            this.oPanel2.Controls.Add(this.rbtLinGu);
            this.oPanel2.Controls.Add(this.slblDealPro);
            this.oPanel2.Controls.Add(this.oCheckBox3);
            this.oPanel2.Controls.Add(this.oLabelSeparatorLine3);
            this.oPanel2.Controls.Add(this.oCheckBox1);
            this.oPanel2.Controls.Add(this.oCheckBox2);
            this.oPanel2.Controls.Add(this.oLabelSeparatorLine1);
            this.oPanel2.Controls.Add(this.pnlUnit);
            this.oPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oPanel2.Location = new System.Drawing.Point(0, 0);
            this.oPanel2.Margin = new System.Windows.Forms.Padding(0);
            this.oPanel2.Name = "oPanel2";
            this.oPanel2.Size = new System.Drawing.Size(362, 298);
            this.oPanel2.TabIndex = 17;
            // 
            // oCheckBox4
            // 
            this.oCheckBox4.Location = new System.Drawing.Point(169, 238);
            this.oCheckBox4.Name = "oCheckBox4";
            this.oCheckBox4.Size = new System.Drawing.Size(131, 19);
            this.oCheckBox4.TabIndex = 25;
            this.oCheckBox4.Text = "改单时给出提示";
            this.oCheckBox4.UseVisualStyleBackColor = false;
            // 
            // rbtRiskPostion
            // 
            this.rbtRiskPostion.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rbtRiskPostion.ColumnWidth = 105;
            this.rbtRiskPostion.Fillet = false;
            this.rbtRiskPostion.FlatPadding = new System.Windows.Forms.Padding(0);
            this.rbtRiskPostion.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rbtRiskPostion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.rbtRiskPostion.FormattingEnabled = true;
            this.rbtRiskPostion.ItemHeight = 25;
            this.rbtRiskPostion.Items.AddRange(new object[] {
            "继续上限填单",
            "撤销查询条件"});
            this.rbtRiskPostion.Location = new System.Drawing.Point(15, 87);
            this.rbtRiskPostion.Margin = new System.Windows.Forms.Padding(0);
            this.rbtRiskPostion.Name = "rbtRiskPostion";
            this.rbtRiskPostion.Size = new System.Drawing.Size(211, 25);
            this.rbtRiskPostion.TabIndex = 24;
            // 
            // slblDefaultPos
            // 
            this.slblDefaultPos.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.Child_Window;
            this.slblDefaultPos.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.slblDefaultPos.IsLineVisible = true;
            this.slblDefaultPos.LabelInterval = 0;
            this.slblDefaultPos.LabelText = "超风控限额时，默认位置：";
            this.slblDefaultPos.LineInterval = 0;
            this.slblDefaultPos.LineLabelInterval = 0;
            this.slblDefaultPos.LineSize = new System.Drawing.Size(1, 5);
            this.slblDefaultPos.LineStyle = BRITEREX.BaseControlWF.LineType.Dot;
            this.slblDefaultPos.Location = new System.Drawing.Point(15, 60);
            this.slblDefaultPos.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.slblDefaultPos.MaximumSize = new System.Drawing.Size(1300, 23);
            this.slblDefaultPos.MinimumSize = new System.Drawing.Size(100, 23);
            this.slblDefaultPos.Name = "slblDefaultPos";
            this.slblDefaultPos.Size = new System.Drawing.Size(344, 23);
            this.slblDefaultPos.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.slblDefaultPos.TabIndex = 23;
            this.slblDefaultPos.TabStop = false;
            // 
            // rbtLinGu
            // 
            this.rbtLinGu.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rbtLinGu.ColumnWidth = 105;
            this.rbtLinGu.Fillet = false;
            this.rbtLinGu.FlatPadding = new System.Windows.Forms.Padding(0);
            this.rbtLinGu.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rbtLinGu.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.rbtLinGu.FormattingEnabled = true;
            this.rbtLinGu.ItemHeight = 25;
            this.rbtLinGu.Items.AddRange(new object[] {
            "按持仓计算",
            "按额度计算   ",
            "按 金额计算   "});
            this.rbtLinGu.Location = new System.Drawing.Point(17, 31);
            this.rbtLinGu.Margin = new System.Windows.Forms.Padding(0);
            this.rbtLinGu.Name = "rbtLinGu";
            this.rbtLinGu.Size = new System.Drawing.Size(326, 25);
            this.rbtLinGu.TabIndex = 22;
            // 
            // slblDealPro
            // 
            this.slblDealPro.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.Child_Window;
            this.slblDealPro.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.slblDealPro.IsLineVisible = true;
            this.slblDealPro.LabelInterval = 0;
            this.slblDealPro.LabelText = "计划成交剩余数量：";
            this.slblDealPro.LineInterval = 0;
            this.slblDealPro.LineLabelInterval = 0;
            this.slblDealPro.LineSize = new System.Drawing.Size(1, 5);
            this.slblDealPro.LineStyle = BRITEREX.BaseControlWF.LineType.Dot;
            this.slblDealPro.Location = new System.Drawing.Point(20, 4);
            this.slblDealPro.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.slblDealPro.MaximumSize = new System.Drawing.Size(1300, 23);
            this.slblDealPro.MinimumSize = new System.Drawing.Size(100, 23);
            this.slblDealPro.Name = "slblDealPro";
            this.slblDealPro.Size = new System.Drawing.Size(329, 23);
            this.slblDealPro.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.slblDealPro.TabIndex = 21;
            this.slblDealPro.TabStop = false;
            // 
            // oCheckBox3
            // 
            this.oCheckBox3.Location = new System.Drawing.Point(12, 238);
            this.oCheckBox3.Name = "oCheckBox3";
            this.oCheckBox3.Size = new System.Drawing.Size(131, 19);
            this.oCheckBox3.TabIndex = 20;
            this.oCheckBox3.Text = "撤单时给出提示";
            this.oCheckBox3.UseVisualStyleBackColor = false;
            // 
            // oLabelSeparatorLine3
            // 
            this.oLabelSeparatorLine3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oLabelSeparatorLine3.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.Child_Window;
            this.oLabelSeparatorLine3.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.oLabelSeparatorLine3.IsLineVisible = true;
            this.oLabelSeparatorLine3.LabelInterval = 0;
            this.oLabelSeparatorLine3.LabelText = "提示：";
            this.oLabelSeparatorLine3.LineInterval = 0;
            this.oLabelSeparatorLine3.LineLabelInterval = 0;
            this.oLabelSeparatorLine3.LineSize = new System.Drawing.Size(1, 5);
            this.oLabelSeparatorLine3.LineStyle = BRITEREX.BaseControlWF.LineType.Dot;
            this.oLabelSeparatorLine3.Location = new System.Drawing.Point(12, 183);
            this.oLabelSeparatorLine3.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.oLabelSeparatorLine3.MaximumSize = new System.Drawing.Size(1300, 23);
            this.oLabelSeparatorLine3.MinimumSize = new System.Drawing.Size(100, 23);
            this.oLabelSeparatorLine3.Name = "oLabelSeparatorLine3";
            this.oLabelSeparatorLine3.Size = new System.Drawing.Size(307, 23);
            this.oLabelSeparatorLine3.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.oLabelSeparatorLine3.TabIndex = 19;
            this.oLabelSeparatorLine3.TabStop = false;
            // 
            // oCheckBox1
            // 
            this.oCheckBox1.Location = new System.Drawing.Point(12, 213);
            this.oCheckBox1.Name = "oCheckBox1";
            this.oCheckBox1.Size = new System.Drawing.Size(131, 19);
            this.oCheckBox1.TabIndex = 17;
            this.oCheckBox1.Text = "输入完成前提示";
            this.oCheckBox1.UseVisualStyleBackColor = false;
            // 
            // oCheckBox2
            // 
            this.oCheckBox2.Location = new System.Drawing.Point(169, 213);
            this.oCheckBox2.Name = "oCheckBox2";
            this.oCheckBox2.Size = new System.Drawing.Size(131, 19);
            this.oCheckBox2.TabIndex = 18;
            this.oCheckBox2.Text = "报价带超时给出提示";
            this.oCheckBox2.UseVisualStyleBackColor = false;
            // 
            // oTabControl1
            // 
            this.oTabControl1.Controls.Add(this.tabPage1);
            this.oTabControl1.Controls.Add(this.tabPage2);
            this.oTabControl1.Controls.Add(this.tabPage3);
            this.oTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oTabControl1.Location = new System.Drawing.Point(0, 33);
            this.oTabControl1.MenuName2 = null;
            this.oTabControl1.MenuName3 = null;
            this.oTabControl1.Name = "oTabControl1";
            this.oTabControl1.SelectedIndex = 0;
            this.oTabControl1.Size = new System.Drawing.Size(362, 325);
            this.oTabControl1.TabControlStyle = BRITEREX.BaseControlWF.TabControlStyle.Default;
            this.oTabControl1.TabIndex = 17;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.tabPage1.Controls.Add(this.oPanel2);
            this.tabPage1.Location = new System.Drawing.Point(0, 27);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(362, 298);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本参数设置";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.tabPage2.Controls.Add(this.oShortCutKeySet);
            this.tabPage2.Location = new System.Drawing.Point(0, 27);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(362, 309);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "快捷键设置";
            // 
            // oShortCutKeySet
            // 
            this.oShortCutKeySet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oShortCutKeySet.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.oShortCutKeySet.Location = new System.Drawing.Point(0, 0);
            this.oShortCutKeySet.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.oShortCutKeySet.MenuPanelName = "快捷键";
            this.oShortCutKeySet.Name = "oShortCutKeySet";
            this.oShortCutKeySet.Size = new System.Drawing.Size(362, 309);
            this.oShortCutKeySet.TabIndex = 0;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.tabPage3.Controls.Add(this.oPanel3);
            this.tabPage3.Location = new System.Drawing.Point(0, 27);
            this.tabPage3.Margin = new System.Windows.Forms.Padding(0);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(362, 309);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "清空规则";
            // 
            // oPanel3
            // 
            this.oPanel3.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.CustomControlBackColor;
            this.oPanel3.Controls.Add(this.lblsCleanPnl);
            this.oPanel3.Controls.Add(this.rbtClearEntrust);
            this.oPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oPanel3.Location = new System.Drawing.Point(0, 0);
            this.oPanel3.Name = "oPanel3";
            this.oPanel3.Size = new System.Drawing.Size(362, 309);
            this.oPanel3.TabIndex = 18;
            // 
            // lblsCleanPnl
            // 
            this.lblsCleanPnl.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.Child_Window;
            this.lblsCleanPnl.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.lblsCleanPnl.IsLineVisible = true;
            this.lblsCleanPnl.LabelInterval = 0;
            this.lblsCleanPnl.LabelText = "价量面板清空方式：";
            this.lblsCleanPnl.LineInterval = 0;
            this.lblsCleanPnl.LineLabelInterval = 0;
            this.lblsCleanPnl.LineSize = new System.Drawing.Size(1, 5);
            this.lblsCleanPnl.LineStyle = BRITEREX.BaseControlWF.LineType.Dot;
            this.lblsCleanPnl.Location = new System.Drawing.Point(23, 4);
            this.lblsCleanPnl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblsCleanPnl.MaximumSize = new System.Drawing.Size(1300, 23);
            this.lblsCleanPnl.MinimumSize = new System.Drawing.Size(100, 23);
            this.lblsCleanPnl.Name = "lblsCleanPnl";
            this.lblsCleanPnl.Size = new System.Drawing.Size(339, 23);
            this.lblsCleanPnl.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.lblsCleanPnl.TabIndex = 16;
            this.lblsCleanPnl.TabStop = false;
            // 
            // rbtClearEntrust
            // 
            this.rbtClearEntrust.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rbtClearEntrust.ColumnWidth = 112;
            this.rbtClearEntrust.Fillet = false;
            this.rbtClearEntrust.FlatPadding = new System.Windows.Forms.Padding(0);
            this.rbtClearEntrust.Font = new System.Drawing.Font("Microsoft YaHei", 9F);
            this.rbtClearEntrust.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(221)))), ((int)(((byte)(221)))), ((int)(((byte)(221)))));
            this.rbtClearEntrust.FormattingEnabled = true;
            this.rbtClearEntrust.ItemHeight = 25;
            this.rbtClearEntrust.Items.AddRange(new object[] {
            "全清",
            "保留价量",
            "清报价个数    "});
            this.rbtClearEntrust.Location = new System.Drawing.Point(22, 34);
            this.rbtClearEntrust.Name = "rbtClearEntrust";
            this.rbtClearEntrust.Size = new System.Drawing.Size(340, 25);
            this.rbtClearEntrust.TabIndex = 17;
            // 
            // oCheckBox5
            // 
            this.oCheckBox5.Location = new System.Drawing.Point(12, 262);
            this.oCheckBox5.Name = "oCheckBox5";
            this.oCheckBox5.Size = new System.Drawing.Size(144, 19);
            this.oCheckBox5.TabIndex = 26;
            this.oCheckBox5.Text = "交易可用数量确认";
            this.oCheckBox5.UseVisualStyleBackColor = false;
            // 
            // InsParamForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(362, 409);
            this.Controls.Add(this.oTabControl1);
            this.Controls.Add(this.oSeparateLabel2);
            this.Controls.Add(this.oPanel1);
            this.Font = new System.Drawing.Font("Microsoft YaHei", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "InsParamForm";
            this.Text = "参数设置";
            this.oPanel1.ResumeLayout(false);
            this.pnlUnit.ResumeLayout(false);
            this.pnlUnit.PerformLayout();
            this.oPanel2.ResumeLayout(false);
            this.oPanel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oTabControl1)).EndInit();
            this.oTabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.oPanel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// Stays null unless something assigns it, which is why Dispose tests it before use.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private BRITEREX.BaseControlWF.OPanel oPanel1;
        private BRITEREX.BaseControlWF.OLabelSeparatorLine oLabelSeparatorLine1;
        private BRITEREX.BaseControlWF.OFlatButtonH30 btnOK;
        private BRITEREX.BaseControlWF.OFlatButtonH30 btnCancel;
        private BRITEREX.BaseControlWF.OPanel oPanel2;
        private BRITEREX.BaseControlWF.OTabControl oTabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabel2;
        /// <summary>
        /// oCheckBox1 through oCheckBox5 map in order to NeedConfirm, NeedTips, UndoNeedTips,
        /// AlterNeedTips and IsAvailableNeedConfirm.
        /// </summary>
        private BRITEREX.BaseControlWF.OCheckBox oCheckBox1;
        private BRITEREX.BaseControlWF.OCheckBox oCheckBox2;
        private BRITEREX.BizControlWF.OShortCutKeySet oShortCutKeySet;
        private BRITEREX.BaseControlWF.OLabelSeparatorLine oLabelSeparatorLine3;
        private BRITEREX.BaseControlWF.OCheckBox oCheckBox3;
        private BRITEREX.BaseControlWF.ORadioButton rbtZhang;
        private BRITEREX.BaseControlWF.ORadioButton rbtWanyuan;
        private BRITEREX.BaseControlWF.OLabelSeparatorLine slblDealPro;
        /// <summary>
        /// Its three items must stay in the order ByVolume, ByQuotaBalance, ByValue to match both
        /// index switches.
        /// </summary>
        private BRITEREX.BaseControlWF.ORadioButtonList rbtLinGu;
        private BRITEREX.BaseControlWF.OLabelSeparatorLine slblDefaultPos;
        /// <summary>
        /// Its two items map to Continue at index 0 and Cancel at index 1.
        /// </summary>
        private BRITEREX.BaseControlWF.ORadioButtonList rbtRiskPostion;
        private BRITEREX.BaseControlWF.OCheckBox oCheckBox4;
        private System.Windows.Forms.TabPage tabPage3;
        private BRITEREX.BaseControlWF.OLabelSeparatorLine lblsCleanPnl;
        private BRITEREX.BaseControlWF.ORadioButtonList rbtClearEntrust;
        private BRITEREX.BaseControlWF.OPanel oPanel3;
        private BRITEREX.BaseControlWF.OPanel pnlUnit;
        private BRITEREX.BaseControlWF.OCheckBox oCheckBox5;
    }
}

namespace BRITEREX.BizControl.Bond
{
    partial class ChangedOrderDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangedOrderDialog));
            this.GvFund = new BRITEREX.BizControlWF.GridControls.OGridView();
            this.gcChangeOrder = new BRITEREX.BizControlWF.GridControls.OGridControl();
            this.GvChangeOrder = new BRITEREX.BizControlWF.GridControls.OGridView();
            this.spinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.lblPrice = new BRITEREX.BaseControlWF.OLabelSeparatorLine();
            this.pnlEntrust = new BRITEREX.BaseControlWF.OPanel();
            this.cmbSzMarketPrice = new BRITEREX.BizControlWF.ComboDictionary();
            this.cmbShMarketPrice = new BRITEREX.BizControlWF.ComboDictionary();
            this.neStopLossPriceRatio = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.cmbBuyPrice = new BRITEREX.BaseControlWF.OLabelComboBox();
            this.lblAdd = new BRITEREX.BaseControlWF.OLabel();
            this.oPanel1 = new BRITEREX.BaseControlWF.OPanel();
            this.btnCancels = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.btnOks = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.oSeparateLabel1 = new BRITEREX.BaseControlWF.OSeparateLabel();
            ((System.ComponentModel.ISupportInitialize)(this.GvFund)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcChangeOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GvChangeOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit)).BeginInit();
            this.pnlEntrust.SuspendLayout();
            this.oPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GvFund
            // 
            this.GvFund.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Custom, "EntrustNum", null, "", "")});
            this.GvFund.Name = "GvFund";
            this.GvFund.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.True;
            this.GvFund.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.GvFund.OptionsView.ShowFooter = true;
            this.GvFund.RefreshDataAction = null;
            this.GvFund.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            // 
            // gcChangeOrder
            // 
            this.gcChangeOrder.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcChangeOrder.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gcChangeOrder.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.gcChangeOrder.IsDrawBottomLine = false;
            this.gcChangeOrder.Location = new System.Drawing.Point(0, 94);
            this.gcChangeOrder.MainView = this.GvChangeOrder;
            this.gcChangeOrder.Margin = new System.Windows.Forms.Padding(0);
            this.gcChangeOrder.Name = "gcChangeOrder";
            this.gcChangeOrder.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.spinEdit});
            this.gcChangeOrder.Size = new System.Drawing.Size(609, 230);
            this.gcChangeOrder.TabIndex = 13;
            this.gcChangeOrder.UseDisabledStatePainter = false;
            this.gcChangeOrder.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.GvChangeOrder});
            // 
            // GvChangeOrder
            // 
            this.GvChangeOrder.GridControl = this.gcChangeOrder;
            this.GvChangeOrder.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Custom, "EntrustNum", null, "", "")});
            this.GvChangeOrder.Name = "GvChangeOrder";
            this.GvChangeOrder.OptionsView.GroupFooterShowMode = DevExpress.XtraGrid.Views.Grid.GroupFooterShowMode.VisibleAlways;
            this.GvChangeOrder.RefreshDataAction = null;
            this.GvChangeOrder.ShowButtonMode = DevExpress.XtraGrid.Views.Base.ShowButtonModeEnum.ShowOnlyInEditor;
            // 
            // spinEdit
            // 
            this.spinEdit.AutoHeight = false;
            this.spinEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinEdit.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.spinEdit.Name = "spinEdit";
            // 
            // lblPrice
            // 
            this.lblPrice.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.Transparent;
            this.lblPrice.Font = new System.Drawing.Font("", 9F);
            this.lblPrice.IsLineVisible = true;
            this.lblPrice.LabelInterval = 0;
            this.lblPrice.LabelText = "";
            this.lblPrice.LineInterval = 0;
            this.lblPrice.LineLabelInterval = 0;
            this.lblPrice.LineSize = new System.Drawing.Size(1, 5);
            this.lblPrice.LineStyle = BRITEREX.BaseControlWF.LineType.DashLine;
            this.lblPrice.Location = new System.Drawing.Point(8, 4);
            this.lblPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lblPrice.MaximumSize = new System.Drawing.Size(1300, 23);
            this.lblPrice.MinimumSize = new System.Drawing.Size(100, 23);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(299, 23);
            this.lblPrice.SkinType = BRITEREX.BaseControlWF.SkinType.Default;
            this.lblPrice.TabIndex = 14;
            this.lblPrice.TabStop = false;
            // 
            // pnlEntrust
            // 
            this.pnlEntrust.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.Content;
            this.pnlEntrust.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.pnlEntrust.Controls.Add(this.cmbSzMarketPrice);
            this.pnlEntrust.Controls.Add(this.cmbShMarketPrice);
            this.pnlEntrust.Controls.Add(this.neStopLossPriceRatio);
            this.pnlEntrust.Controls.Add(this.cmbBuyPrice);
            this.pnlEntrust.Controls.Add(this.lblPrice);
            this.pnlEntrust.Controls.Add(this.lblAdd);
            this.pnlEntrust.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlEntrust.Location = new System.Drawing.Point(0, 33);
            this.pnlEntrust.Name = "pnlEntrust";
            this.pnlEntrust.Size = new System.Drawing.Size(609, 61);
            this.pnlEntrust.TabIndex = 23;
            // 
            // cmbSzMarketPrice
            // 
            this.cmbSzMarketPrice.DictionaryNo = 470016;
            this.cmbSzMarketPrice.Font = new System.Drawing.Font("", 9F);
            this.cmbSzMarketPrice.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Normal;
            this.cmbSzMarketPrice.Includes = "";
            this.cmbSzMarketPrice.LabelText = "";
            this.cmbSzMarketPrice.Location = new System.Drawing.Point(392, 30);
            this.cmbSzMarketPrice.Name = "cmbSzMarketPrice";
            this.cmbSzMarketPrice.Size = new System.Drawing.Size(202, 28);
            this.cmbSzMarketPrice.TabIndex = 32;
            // 
            // cmbShMarketPrice
            // 
            this.cmbShMarketPrice.DictionaryNo = 470015;
            this.cmbShMarketPrice.Font = new System.Drawing.Font("", 9F);
            this.cmbShMarketPrice.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Normal;
            this.cmbShMarketPrice.Includes = "";
            this.cmbShMarketPrice.LabelText = "";
            this.cmbShMarketPrice.Location = new System.Drawing.Point(184, 30);
            this.cmbShMarketPrice.Name = "cmbShMarketPrice";
            this.cmbShMarketPrice.Size = new System.Drawing.Size(202, 28);
            this.cmbShMarketPrice.TabIndex = 31;
            // 
            // neStopLossPriceRatio
            // 
            this.neStopLossPriceRatio.Font = new System.Drawing.Font("", 9F);
            this.neStopLossPriceRatio.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Normal;
            this.neStopLossPriceRatio.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.neStopLossPriceRatio.LabelText = "";
            this.neStopLossPriceRatio.LabelUnitWidth = 43;
            this.neStopLossPriceRatio.LabelWidth = 0;
            this.neStopLossPriceRatio.Location = new System.Drawing.Point(213, 30);
            this.neStopLossPriceRatio.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.neStopLossPriceRatio.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.neStopLossPriceRatio.Name = "neStopLossPriceRatio";
            this.neStopLossPriceRatio.NumericUpDownUnit = "个最小变价档位";
            this.neStopLossPriceRatio.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.neStopLossPriceRatio.RoundStyle = TORREBEX.Controls.RoundStyle.Right;
            this.neStopLossPriceRatio.Size = new System.Drawing.Size(94, 28);
            this.neStopLossPriceRatio.TabIndex = 30;
            this.btnOks.SetValidateGroup(this.neStopLossPriceRatio, "");
            // 
            // cmbBuyPrice
            // 
            this.cmbBuyPrice.Font = new System.Drawing.Font("", 9F);
            this.cmbBuyPrice.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.Normal;
            this.cmbBuyPrice.Items = new string[] {
        "",
        "",
        "",
        ""};
            this.cmbBuyPrice.LabelText = "买价优势";
            this.cmbBuyPrice.LabelWidth = 40;
            this.cmbBuyPrice.Location = new System.Drawing.Point(2, 30);
            this.cmbBuyPrice.Name = "cmbBuyPrice";
            this.cmbBuyPrice.Size = new System.Drawing.Size(176, 28);
            this.cmbBuyPrice.TabIndex = 29;
            this.cmbBuyPrice.ValueChanged += new System.EventHandler(this.cmb_buyprice_ValueChanged);
            // 
            // lblAdd
            // 
            this.lblAdd.Location = new System.Drawing.Point(184, 30);
            this.lblAdd.Name = "lblAdd";
            this.lblAdd.Size = new System.Drawing.Size(23, 28);
            this.lblAdd.TabIndex = 25;
            this.lblAdd.Text = "买";
            this.lblAdd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // oPanel1
            // 
            this.oPanel1.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.Content;
            this.oPanel1.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.oPanel1.Controls.Add(this.btnCancels);
            this.oPanel1.Controls.Add(this.btnOks);
            this.oPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.oPanel1.Location = new System.Drawing.Point(0, 324);
            this.oPanel1.Name = "oPanel1";
            this.oPanel1.Size = new System.Drawing.Size(609, 37);
            this.oPanel1.TabIndex = 24;
            // 
            // btnCancels
            // 
            this.btnCancels.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.Cancel;
            this.btnCancels.Location = new System.Drawing.Point(488, 4);
            this.btnCancels.Name = "btnCancels";
            this.btnCancels.Size = new System.Drawing.Size(76, 30);
            this.btnCancels.TabIndex = 15;
            this.btnCancels.Text = "";
            this.btnCancels.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // btnOks
            // 
            this.btnOks.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.Confirm;
            this.btnOks.EnabledValidate = true;
            this.btnOks.Location = new System.Drawing.Point(401, 4);
            this.btnOks.Name = "btnOks";
            this.btnOks.Size = new System.Drawing.Size(76, 30);
            this.btnOks.TabIndex = 14;
            this.btnOks.Text = "";
            this.btnOks.ValidateGroup = "";
            this.btnOks.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // oSeparateLabel1
            // 
            this.oSeparateLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.oSeparateLabel1.Location = new System.Drawing.Point(0, 94);
            this.oSeparateLabel1.Name = "oSeparateLabel1";
            this.oSeparateLabel1.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.Light;
            this.oSeparateLabel1.Size = new System.Drawing.Size(609, 1);
            this.oSeparateLabel1.TabIndex = 129;
            this.oSeparateLabel1.UseBorderColorStyle = true;
            // 
            // ChangedOrderDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(609, 361);
            this.Controls.Add(this.oSeparateLabel1);
            this.Controls.Add(this.gcChangeOrder);
            this.Controls.Add(this.oPanel1);
            this.Controls.Add(this.pnlEntrust);
            this.Font = new System.Drawing.Font("", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ChangedOrderDialog";
            this.Text = "";
            this.Load += new System.EventHandler(this.ChangedOrderDialog_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GvFund)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcChangeOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GvChangeOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinEdit)).EndInit();
            this.pnlEntrust.ResumeLayout(false);
            this.oPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BRITEREX.BaseControlWF.OFlatButtonH30 btnOk;
        private BRITEREX.BaseControlWF.OFlatButtonH30 btnCancel;
        public BRITEREX.BizControlWF.GridControls.OGridView GvFund;
        private BRITEREX.BizControlWF.GridControls.OGridControl gcChangeOrder;
        public BRITEREX.BizControlWF.GridControls.OGridView GvChangeOrder;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit spinEdit;
        private BRITEREX.BaseControlWF.OLabelSeparatorLine lblPrice;
        private BRITEREX.BaseControlWF.OPanel pnlEntrust;
        private BRITEREX.BaseControlWF.OLabel lblAdd;
        private BRITEREX.BaseControlWF.OPanel oPanel1;
        private BRITEREX.BaseControlWF.OFlatButtonH30 btnCancels;
        private BRITEREX.BaseControlWF.OFlatButtonH30 btnOks;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabel1;
        private BRITEREX.BaseControlWF.OLabelComboBox cmbBuyPrice;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown neStopLossPriceRatio;
        private BRITEREX.BizControlWF.ComboDictionary cmbSzMarketPrice;
        private BRITEREX.BizControlWF.ComboDictionary cmbShMarketPrice;
    }
}

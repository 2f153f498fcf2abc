using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF.GridControls;
namespace BRITEREX.Menu.Ins.Bond
{
    partial class InsModifyDialogEx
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
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            this.grdIns = new BRITEREX.BizControlWF.GridControls.OGridControl();
            this.grdvIns = new BRITEREX.BizControlWF.GridControls.OGridView();
            this.colInsId = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colEntrustDirection = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colInsTargetAmount = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colInsTargetBalance = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colEntrustAmount = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colEntrustBalance = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colOldInsAmount = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colOldInsBalance = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colAvailableAmount = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colMarket = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colFund = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colAsset = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colCombi = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colNote = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.col_Remark = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.h3SeparateLabel1 = new OSeparateLabel();
            this.h3Panel1 = new BRITEREX.BaseControlWF.OPanel();
            this.insModifyDate = new BRITEREX.BaseControlWF.OLabelDateTimePicker();
            this.btnRisk = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.txtRemarkSHSZIns = new BRITEREX.BizControlWF.ComboRemark();
            this.btnOK = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.nudPrice = new BRITEREX.BaseControlWF.OLabelNumericUpDown();
            this.btnCancel = new BRITEREX.BaseControlWF.OFlatButtonH30();
            this.pnlSummary = new OPanel();
            this.pnlNumber = new OPanel();
            this.lblBalance = new OLabel();
            this.h3SeparateLabel2 = new OSeparateLabel();
            this.lblAmount = new OLabel();
            this.pbcount = new OPictureBox();
            this.lblCountText = new OLabel();
            this.slblCountTop = new OSeparateLabel();
            this.slblCountOrange = new OSeparateLabel();
            this.txtStockCode = new OLabelTextBox();
            this.h3Panel2 = new OPanel();
            this.oSeparateLabel1 = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.cqpQuotaion = new BRITEREX.BizControl.Bond.CommonQuotationPanel();
            this.colInsTargetType = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            this.colInsTargetValue = new BRITEREX.BizControlWF.GridControls.OGridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.grdIns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvIns)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.h3Panel1.SuspendLayout();
            this.pnlSummary.SuspendLayout();
            this.pnlNumber.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbcount)).BeginInit();
            this.h3Panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdIns
            // 
            this.grdIns.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdIns.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.grdIns.HeaderLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(68)))), ((int)(((byte)(68)))));
            this.grdIns.IsDrawBottomLine = false;
            this.grdIns.IsDrawHeaderLine = true;
            gridLevelNode1.RelationName = "";
            this.grdIns.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.grdIns.Location = new System.Drawing.Point(0, 48);
            this.grdIns.MainView = this.grdvIns;
            this.grdIns.Margin = new System.Windows.Forms.Padding(0);
            this.grdIns.Name = "grdIns";
            this.grdIns.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.grdIns.Size = new System.Drawing.Size(555, 315);
            this.grdIns.TabIndex = 1;
            this.grdIns.UseDisabledStatePainter = false;
            this.grdIns.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdvIns});
            // 
            // grdvIns
            // 
            this.grdvIns.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colInsId,
            this.colEntrustDirection,
            this.colInsTargetAmount,
            this.colInsTargetBalance,
            this.colEntrustAmount,
            this.colEntrustBalance,
            this.colOldInsAmount,
            this.colOldInsBalance,
            this.colAvailableAmount,
            this.colMarket,
            this.colFund,
            this.colAsset,
            this.colCombi,
            this.colNote,
            this.colInsTargetType,
            this.colInsTargetValue,
            this.col_Remark});
            this.grdvIns.GridControl = this.grdIns;
            this.grdvIns.GridViewName = "grdvIns";
            this.grdvIns.Name = "grdvIns";
            this.grdvIns.OptionsBehavior.Editable = true;
            this.grdvIns.OptionsSelection.MultiSelect = false;
            this.grdvIns.RefreshDataAction = null;
            this.grdvIns.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.grdvIns_CustomDrawCell);
            this.grdvIns.ShownEditor += new System.EventHandler(this.grdvIns_ShownEditor);
            this.grdvIns.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.grdvIns_CellValueChanged);
            // 
            // colInsId
            // 
            this.colInsId.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colInsId.AppearanceCell.Options.UseBackColor = true;
            this.colInsId.Caption = "委托编号";
            this.colInsId.ColumnEditBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(231)))));
            this.colInsId.FieldName = "InsId";
            this.colInsId.IsCustomImageColumn = false;
            this.colInsId.Name = "colInsId";
            this.colInsId.OptionsColumn.AllowShowHide = false;
            this.colInsId.Visible = true;
            this.colInsId.VisibleIndex = 0;
            // 
            // colEntrustDirection
            // 
            this.colEntrustDirection.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colEntrustDirection.AppearanceCell.Options.UseBackColor = true;
            this.colEntrustDirection.Caption = "委托方向";
            this.colEntrustDirection.ColumnEditBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(231)))));
            this.colEntrustDirection.FieldName = "EntrustDirection";
            this.colEntrustDirection.IsCustomImageColumn = false;
            this.colEntrustDirection.Name = "colEntrustDirection";
            this.colEntrustDirection.OptionsColumn.AllowShowHide = false;
            this.colEntrustDirection.Visible = true;
            this.colEntrustDirection.VisibleIndex = 1;
            // 
            // colInsTargetAmount
            // 
            this.colInsTargetAmount.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colInsTargetAmount.AppearanceCell.Options.UseBackColor = true;
            this.colInsTargetAmount.Caption = "拟委托数量";
            this.colInsTargetAmount.ColumnEditBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(231)))));
            this.colInsTargetAmount.FieldName = "InsAmount";
            this.colInsTargetAmount.IsCustomImageColumn = false;
            this.colInsTargetAmount.Name = "colInsTargetAmount";
            this.colInsTargetAmount.OptionsColumn.AllowShowHide = false;
            this.colInsTargetAmount.Visible = true;
            this.colInsTargetAmount.VisibleIndex = 2;
            // 
            // colInsTargetBalance
            // 
            this.colInsTargetBalance.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colInsTargetBalance.AppearanceCell.Options.UseBackColor = true;
            this.colInsTargetBalance.Caption = "拟委托金额";
            this.colInsTargetBalance.ColumnEditBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(231)))));
            this.colInsTargetBalance.FieldName = "InsBalance";
            this.colInsTargetBalance.IsCustomImageColumn = false;
            this.colInsTargetBalance.Name = "colInsTargetBalance";
            this.colInsTargetBalance.OptionsColumn.AllowShowHide = false;
            this.colInsTargetBalance.Visible = true;
            this.colInsTargetBalance.VisibleIndex = 3;
            // 
            // colEntrustAmount
            // 
            this.colEntrustAmount.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colEntrustAmount.AppearanceCell.Options.UseBackColor = true;
            this.colEntrustAmount.Caption = "已成交数量";
            this.colEntrustAmount.ColumnEditBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(231)))));
            this.colEntrustAmount.FieldName = "EntrustAmount";
            this.colEntrustAmount.IsCustomImageColumn = false;
            this.colEntrustAmount.Name = "colEntrustAmount";
            this.colEntrustAmount.OptionsColumn.AllowShowHide = false;
            this.colEntrustAmount.Visible = true;
            this.colEntrustAmount.VisibleIndex = 6;
            // 
            // colEntrustBalance
            // 
            this.colEntrustBalance.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colEntrustBalance.AppearanceCell.Options.UseBackColor = true;
            this.colEntrustBalance.Caption = "已成交金额";
            this.colEntrustBalance.ColumnEditBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(47)))), ((int)(((byte)(84)))));
            this.colEntrustBalance.FieldName = "EntrustBalance";
            this.colEntrustBalance.IsCustomImageColumn = false;
            this.colEntrustBalance.Name = "colEntrustBalance";
            this.colEntrustBalance.OptionsColumn.AllowShowHide = false;
            this.colEntrustBalance.Visible = true;
            this.colEntrustBalance.VisibleIndex = 7;
            // 
            // colOldInsAmount
            // 
            this.colOldInsAmount.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colOldInsAmount.AppearanceCell.Options.UseBackColor = true;
            this.colOldInsAmount.Caption = "数量委托";
            this.colOldInsAmount.ColumnEditBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(231)))));
            this.colOldInsAmount.FieldName = "OldInsAmount";
            this.colOldInsAmount.IsCustomImageColumn = false;
            this.colOldInsAmount.Name = "colOldInsAmount";
            this.colOldInsAmount.OptionsColumn.AllowShowHide = false;
            this.colOldInsAmount.Visible = true;
            this.colOldInsAmount.VisibleIndex = 8;
            // 
            // colOldInsBalance
            // 
            this.colOldInsBalance.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colOldInsBalance.AppearanceCell.Options.UseBackColor = true;
            this.colOldInsBalance.Caption = "金额委托";
            this.colOldInsBalance.ColumnEditBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(47)))), ((int)(((byte)(84)))));
            this.colOldInsBalance.FieldName = "OldInsBalance";
            this.colOldInsBalance.IsCustomImageColumn = false;
            this.colOldInsBalance.Name = "colOldInsBalance";
            this.colOldInsBalance.OptionsColumn.AllowShowHide = false;
            this.colOldInsBalance.Visible = true;
            this.colOldInsBalance.VisibleIndex = 9;
            // 
            // colAvailableAmount
            // 
            this.colAvailableAmount.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colAvailableAmount.AppearanceCell.Options.UseBackColor = true;
            this.colAvailableAmount.Caption = "可用数量";
            this.colAvailableAmount.ColumnEditBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(231)))));
            this.colAvailableAmount.FieldName = "Available";
            this.colAvailableAmount.IsCustomImageColumn = false;
            this.colAvailableAmount.Name = "colAvailableAmount";
            this.colAvailableAmount.OptionsColumn.AllowShowHide = false;
            this.colAvailableAmount.Visible = true;
            this.colAvailableAmount.VisibleIndex = 10;
            // 
            // colMarket
            // 
            this.colMarket.AppearanceCell.BackColor = System.Drawing.Color.Transparent;
            this.colMarket.AppearanceCell.Options.UseBackColor = true;
            this.colMarket.Caption = "市场";
            this.colMarket.ColumnEditBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(231)))));
            this.colMarket.FieldName = "Market";
            this.colMarket.IsCustomImageColumn = false;
            this.colMarket.Name = "colMarket";
            this.colMarket.OptionsColumn.AllowShowHide = false;
            this.colMarket.Visible = true;
            this.colMarket.VisibleIndex = 11;
            // 
            // colFund
            // 
            this.colFund.Caption = "组合";
            this.colFund.ColumnEditBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(231)))));
            this.colFund.FieldName = "FundName";
            this.colFund.IsCustomImageColumn = false;
            this.colFund.Name = "colFund";
            this.colFund.OptionsColumn.AllowShowHide = false;
            this.colFund.Visible = true;
            this.colFund.VisibleIndex = 12;
            // 
            // colAsset
            // 
            this.colAsset.Caption = "资产单元";
            this.colAsset.ColumnEditBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(231)))));
            this.colAsset.FieldName = "AssetName";
            this.colAsset.IsCustomImageColumn = false;
            this.colAsset.Name = "colAsset";
            this.colAsset.OptionsColumn.AllowShowHide = false;
            this.colAsset.Visible = true;
            this.colAsset.VisibleIndex = 13;
            // 
            // colCombi
            // 
            this.colCombi.Caption = "投资组合";
            this.colCombi.ColumnEditBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(231)))));
            this.colCombi.FieldName = "CombiName";
            this.colCombi.IsCustomImageColumn = false;
            this.colCombi.Name = "colCombi";
            this.colCombi.OptionsColumn.AllowShowHide = false;
            this.colCombi.Visible = true;
            this.colCombi.VisibleIndex = 14;
            // 
            // colNote
            // 
            this.colNote.Caption = "状态";
            this.colNote.ColumnEditBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(231)))));
            this.colNote.FieldName = "ErrorInfo";
            this.colNote.IsCustomImageColumn = false;
            this.colNote.Name = "colNote";
            this.colNote.OptionsColumn.AllowShowHide = false;
            this.colNote.Visible = true;
            this.colNote.VisibleIndex = 15;
            // 
            // col_Remark
            // 
            this.col_Remark.Caption = "备注";
            this.col_Remark.ColumnEditBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(230)))), ((int)(((byte)(230)))), ((int)(((byte)(231)))));
            this.col_Remark.FieldName = "Remark";
            this.col_Remark.IsCustomImageColumn = false;
            this.col_Remark.Name = "col_Remark";
            this.col_Remark.OptionsColumn.AllowShowHide = false;
            this.col_Remark.Visible = true;
            this.col_Remark.VisibleIndex = 16;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Caption = "Check";
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            this.repositoryItemCheckEdit1.ValueChecked = "1";
            this.repositoryItemCheckEdit1.ValueUnchecked = "0";
            // 
            // h3SeparateLabel1
            // 
            this.h3SeparateLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.h3SeparateLabel1.Location = new System.Drawing.Point(0, 430);
            this.h3SeparateLabel1.Name = "h3SeparateLabel1";
            this.h3SeparateLabel1.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.常规线;
            this.h3SeparateLabel1.Size = new System.Drawing.Size(784, 1);
            this.h3SeparateLabel1.TabIndex = 12;
            this.h3SeparateLabel1.UseBorderColorStyle = true;
            // 
            // h3Panel1
            // 
            this.h3Panel1.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.PnlBackColorStyle2_301;
            this.h3Panel1.Controls.Add(this.insModifyDate);
            this.h3Panel1.Controls.Add(this.btnRisk);
            this.h3Panel1.Controls.Add(this.txtRemarkSHSZIns);
            this.h3Panel1.Controls.Add(this.btnOK);
            this.h3Panel1.Controls.Add(this.btnCancel);
            this.h3Panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.h3Panel1.Location = new System.Drawing.Point(0, 431);
            this.h3Panel1.Name = "h3Panel1";
            this.h3Panel1.Size = new System.Drawing.Size(784, 52);
            this.h3Panel1.TabIndex = 11;
            // 
            // insModifyDate
            // 
            this.insModifyDate.AllowEmpty = false;
            this.insModifyDate.BackColor = System.Drawing.Color.Transparent;
            this.insModifyDate.CustomFormat = "yyyy-MM-dd";
            this.insModifyDate.EnableLockMode = false;
            this.insModifyDate.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.insModifyDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.insModifyDate.LabelText = "截止日期";
            this.insModifyDate.Location = new System.Drawing.Point(13, 12);
            this.insModifyDate.Margin = new System.Windows.Forms.Padding(1, 5, 3, 3);
            this.insModifyDate.MaxDate = new System.DateTime(9999, 12, 31, 23, 59, 59, 999);
            this.insModifyDate.MinDate = new System.DateTime(2015, 3, 9, 0, 0, 0, 0);
            this.insModifyDate.Name = "insModifyDate";
            this.insModifyDate.NullValue = new System.DateTime(2018, 7, 18, 0, 0, 0, 0);
            this.insModifyDate.Radius = 2;
            this.insModifyDate.Size = new System.Drawing.Size(216, 28);
            this.insModifyDate.TabIndex = 5;
            this.insModifyDate.Value = new System.DateTime(2018, 7, 18, 0, 0, 0, 0);
            this.insModifyDate.Leave += new System.EventHandler(this.insModifyDate_Leave);
            // 
            // btnRisk
            // 
            this.btnRisk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRisk.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.OrangeNormal1;
            this.btnRisk.EnabledValidate = true;
            this.btnRisk.Location = new System.Drawing.Point(513, 11);
            this.btnRisk.Name = "btnRisk";
            this.btnRisk.Size = new System.Drawing.Size(76, 30);
            this.btnRisk.TabIndex = 2;
            this.btnRisk.TabStop = false;
            this.btnRisk.Text = "交易怎";
            this.btnRisk.ValidateGroup = "InsModifyIsRule";
            this.btnRisk.Visible = false;
            this.btnRisk.Click += new System.EventHandler(this.btnRisk_Click);
            // 
            // txtRemarkSHSZIns
            // 
            this.txtRemarkSHSZIns.AutoSize = false;
            this.txtRemarkSHSZIns.EnableLockMode = true;
            this.txtRemarkSHSZIns.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txtRemarkSHSZIns.LabelText = "备    注";
            this.txtRemarkSHSZIns.LabelWidth = 50;
            this.txtRemarkSHSZIns.Location = new System.Drawing.Point(223, 12);
            this.txtRemarkSHSZIns.Name = "txtRemarkSHSZIns";
            this.txtRemarkSHSZIns.Size = new System.Drawing.Size(276, 28);
            this.txtRemarkSHSZIns.TabIndex = 4;
            this.txtRemarkSHSZIns.Title = "改单原因！";
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.Blue;
            this.btnOK.EnabledValidate = true;
            this.btnOK.Location = new System.Drawing.Point(601, 11);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(76, 30);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "确  定";
            this.btnOK.ValidateGroup = "InsModifyIsRule";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // nudPrice
            // 
            this.nudPrice.DecimalPlaces = 2;
            this.nudPrice.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.nudPrice.Increment = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudPrice.LabelText = "委托价格";
            this.nudPrice.LabelUnitWidth = 24;
            this.nudPrice.LabelWidth = 50;
            this.nudPrice.Location = new System.Drawing.Point(249, 10);
            this.nudPrice.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.nudPrice.MaxAllow = true;
            this.nudPrice.Maximum = new decimal(new int[] {
            99999,
            0,
            0,
            0});
            this.nudPrice.Name = "nudPrice";
            this.nudPrice.NumericUpDownUnit = "元";
            this.nudPrice.Size = new System.Drawing.Size(264, 28);
            this.nudPrice.TabIndex = 0;
            this.btnOK.SetValidateGroup(this.nudPrice, "InsModifyIsRule");
            this.nudPrice.HSValidating += new System.EventHandler<HSUCF.Controls.HSValidatingEventArgs>(this.nudPrice_HSValidating);
            this.nudPrice.ValueChanged += new System.EventHandler(this.nudPrice_ValueChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH30.Blank;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.btnCancel.Location = new System.Drawing.Point(689, 11);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(76, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "取  消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlSummary
            // 
            this.pnlSummary.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.PnlBackColorStyle10_219;
            this.pnlSummary.Controls.Add(this.pnlNumber);
            this.pnlSummary.Controls.Add(this.pbcount);
            this.pnlSummary.Controls.Add(this.lblCountText);
            this.pnlSummary.Controls.Add(this.slblCountTop);
            this.pnlSummary.Controls.Add(this.slblCountOrange);
            this.pnlSummary.Location = new System.Drawing.Point(2, 362);
            this.pnlSummary.Name = "pnlSummary";
            this.pnlSummary.Size = new System.Drawing.Size(555, 36);
            this.pnlSummary.TabIndex = 115;
            // 
            // pnlNumber
            // 
            this.pnlNumber.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlNumber.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.PnlBackColorStyle10_219;
            this.pnlNumber.Controls.Add(this.lblBalance);
            this.pnlNumber.Controls.Add(this.h3SeparateLabel2);
            this.pnlNumber.Controls.Add(this.lblAmount);
            this.pnlNumber.Location = new System.Drawing.Point(67, 2);
            this.pnlNumber.Name = "pnlNumber";
            this.pnlNumber.Size = new System.Drawing.Size(485, 32);
            this.pnlNumber.TabIndex = 3;
            // 
            // lblBalance
            // 
            this.lblBalance.AutoSize = false;
            this.lblBalance.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblBalance.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblBalance.Location = new System.Drawing.Point(156, 0);
            this.lblBalance.Name = "lblBalance";
            this.lblBalance.Padding = new System.Windows.Forms.Padding(2, 10, 0, 10);
            this.lblBalance.Size = new System.Drawing.Size(139, 32);
            this.lblBalance.TabIndex = 5;
            this.lblBalance.Text = "金额：{0}";
            // 
            // h3SeparateLabel2
            // 
            this.h3SeparateLabel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.h3SeparateLabel2.Location = new System.Drawing.Point(139, 0);
            this.h3SeparateLabel2.Name = "h3SeparateLabel2";
            this.h3SeparateLabel2.Padding = new System.Windows.Forms.Padding(0, 10, 0, 10);
            this.h3SeparateLabel2.SeparateDirection = BRITEREX.BaseControlWF.SeparateDirection.Vertical;
            this.h3SeparateLabel2.SeparateLine2 = BRITEREX.BaseControlWF.OBorderColorStyle.总体数据_面板背景色;
            this.h3SeparateLabel2.Size = new System.Drawing.Size(17, 32);
            this.h3SeparateLabel2.TabIndex = 4;
            this.h3SeparateLabel2.UseBorderColorStyle = true;
            // 
            // lblAmount
            // 
            this.lblAmount.AutoSize = false;
            this.lblAmount.Dock = System.Windows.Forms.DockStyle.Left;
            this.lblAmount.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblAmount.Location = new System.Drawing.Point(0, 0);
            this.lblAmount.Name = "lblAmount";
            this.lblAmount.Padding = new System.Windows.Forms.Padding(2, 10, 0, 10);
            this.lblAmount.Size = new System.Drawing.Size(139, 32);
            this.lblAmount.TabIndex = 3;
            this.lblAmount.Text = "数量：{0}";
            // 
            // pbcount
            // 
            this.pbcount.BackColorStyle = BRITEREX.BaseControlWF.PictureBoxBackColorStyle.None;
            this.pbcount.ImageStyle = BRITEREX.ThemeWF.Skin.OSkinManager.ImageSetEnum.选择;
            this.pbcount.Location = new System.Drawing.Point(56, 2);
            this.pbcount.Name = "pbcount";
            this.pbcount.Size = new System.Drawing.Size(10, 33);
            this.pbcount.TabIndex = 2;
            this.pbcount.TabStop = false;
            // 
            // lblCountText
            // 
            this.lblCountText.AutoSize = false;
            this.lblCountText.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblCountText.Location = new System.Drawing.Point(23, 12);
            this.lblCountText.Name = "lblCountText";
            this.lblCountText.Size = new System.Drawing.Size(29, 12);
            this.lblCountText.TabIndex = 0;
            this.lblCountText.Text = "总计：";
            // 
            // slblCountTop
            // 
            this.slblCountTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.slblCountTop.Location = new System.Drawing.Point(0, 0);
            this.slblCountTop.Name = "slblCountTop";
            this.slblCountTop.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.常规线;
            this.slblCountTop.Size = new System.Drawing.Size(555, 2);
            this.slblCountTop.TabIndex = 0;
            this.slblCountTop.UseBorderColorStyle = true;
            // 
            // slblCountOrange
            // 
            this.slblCountOrange.Location = new System.Drawing.Point(15, 12);
            this.slblCountOrange.Name = "slblCountOrange";
            this.slblCountOrange.SeparateDirection = BRITEREX.BaseControlWF.SeparateDirection.Vertical;
            this.slblCountOrange.SeparateLine = BRITEREX.BaseControlWF.OBorderColorStyle.文本框_橙1;
            this.slblCountOrange.SeparateLine2 = BRITEREX.BaseControlWF.OBorderColorStyle.文本框_橙1;
            this.slblCountOrange.SeparateLineWidth = 2F;
            this.slblCountOrange.Size = new System.Drawing.Size(2, 12);
            this.slblCountOrange.TabIndex = 1;
            this.slblCountOrange.UseBorderColorStyle = true;
            // 
            // txtStockCode
            // 
            this.txtStockCode.Font = new System.Drawing.Font("微软雅黑", 10F);
            this.txtStockCode.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.F10鑫;
            this.txtStockCode.LabelText = "证券代码";
            this.txtStockCode.LabelWidth = 45;
            this.txtStockCode.Location = new System.Drawing.Point(7, 10);
            this.txtStockCode.Name = "txtStockCode";
            this.txtStockCode.ReadOnly = true;
            this.txtStockCode.Size = new System.Drawing.Size(243, 28);
            this.txtStockCode.TabIndex = 0;
            this.txtStockCode.TabStop = false;
            // 
            // h3Panel2
            // 
            this.h3Panel2.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.PnlBackColorStyle3_302;
            this.h3Panel2.Controls.Add(this.txtStockCode);
            this.h3Panel2.Controls.Add(this.oSeparateLabel1);
            this.h3Panel2.Controls.Add(this.grdIns);
            this.h3Panel2.Controls.Add(this.pnlSummary);
            this.h3Panel2.Controls.Add(this.nudPrice);
            this.h3Panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.h3Panel2.Location = new System.Drawing.Point(229, 33);
            this.h3Panel2.Name = "h3Panel2";
            this.h3Panel2.Size = new System.Drawing.Size(555, 397);
            this.h3Panel2.TabIndex = 116;
            // 
            // oSeparateLabel1
            // 
            this.oSeparateLabel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.oSeparateLabel1.Location = new System.Drawing.Point(0, 0);
            this.oSeparateLabel1.Name = "oSeparateLabel1";
            this.oSeparateLabel1.SeparateDirection = BRITEREX.BaseControlWF.SeparateDirection.Vertical;
            this.oSeparateLabel1.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.常规线;
            this.oSeparateLabel1.Size = new System.Drawing.Size(1, 397);
            this.oSeparateLabel1.TabIndex = 117;
            this.oSeparateLabel1.UseBorderColorStyle = true;
            // 
            // cqpQuotaion
            // 
            this.cqpQuotaion.AssetInfo = null;
            this.cqpQuotaion.Dock = System.Windows.Forms.DockStyle.Left;
            this.cqpQuotaion.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cqpQuotaion.Location = new System.Drawing.Point(0, 33);
            this.cqpQuotaion.Margin = new System.Windows.Forms.Padding(0);
            this.cqpQuotaion.MarketNo = 0;
            this.cqpQuotaion.Name = "cqpQuotaion";
            this.cqpQuotaion.ShowCanUserInfoPanel = true;
            this.cqpQuotaion.ShowNetValuePanel = false;
            this.cqpQuotaion.Size = new System.Drawing.Size(229, 397);
            this.cqpQuotaion.StockCode = "";
            this.cqpQuotaion.TabIndex = 0;
            this.cqpQuotaion.QuotationPriceClick += new System.EventHandler<BRITEREX.BizControl.Bond.PriceClickEventArgs>(this.cqpQuotaion_QuotationPriceClick);
            this.cqpQuotaion.QuotationNumClick += new System.EventHandler<BRITEREX.BizControl.Bond.NumClickEventArgs>(this.cqpQuotaion_QuotationNumClick);
            // 
            // colInsTargetType
            // 
            this.colInsTargetType.Caption = "目标类别";
            this.colInsTargetType.ColumnEditBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(47)))), ((int)(((byte)(84)))));
            this.colInsTargetType.FieldName = "InsTargetType";
            this.colInsTargetType.IsCustomImageColumn = false;
            this.colInsTargetType.Name = "colInsTargetType";
            this.colInsTargetType.OptionsColumn.AllowShowHide = false;
            this.colInsTargetType.Visible = true;
            this.colInsTargetType.VisibleIndex = 4;
            this.colInsTargetType.Width = 100;
            // 
            // colInsTargetValue
            // 
            this.colInsTargetValue.Caption = "目标值";
            this.colInsTargetValue.ColumnEditBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(27)))), ((int)(((byte)(47)))), ((int)(((byte)(84)))));
            this.colInsTargetValue.FieldName = "InsTargetValue";
            this.colInsTargetValue.IsCustomImageColumn = false;
            this.colInsTargetValue.Name = "colInsTargetValue";
            this.colInsTargetValue.OptionsColumn.AllowShowHide = false;
            this.colInsTargetValue.Visible = true;
            this.colInsTargetValue.VisibleIndex = 5;
            this.colInsTargetValue.Width = 90;
            // 
            // InsModifyDialogEx
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 483);
            this.Controls.Add(this.h3Panel2);
            this.Controls.Add(this.cqpQuotaion);
            this.Controls.Add(this.h3SeparateLabel1);
            this.Controls.Add(this.h3Panel1);
            this.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "InsModifyDialogEx";
            this.Text = "改单";
            this.Load += new System.EventHandler(this.InsModifyDialogEx_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdIns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdvIns)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.h3Panel1.ResumeLayout(false);
            this.h3Panel1.PerformLayout();
            this.pnlSummary.ResumeLayout(false);
            this.pnlSummary.PerformLayout();
            this.pnlNumber.ResumeLayout(false);
            this.pnlNumber.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbcount)).EndInit();
            this.h3Panel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private OGridControl grdIns;
        private OGridView grdvIns;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colInsId;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colMarket;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colInsTargetAmount;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colInsTargetBalance;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colAvailableAmount;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colFund;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colAsset;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colCombi;
        private BRITEREX.BaseControlWF.OSeparateLabel h3SeparateLabel1;
        private BRITEREX.BaseControlWF.OPanel h3Panel1;
        private BRITEREX.BaseControlWF.OFlatButtonH30 btnOK;
        private BRITEREX.BaseControlWF.OFlatButtonH30 btnCancel;
        private OPanel pnlSummary;
        private OPanel pnlNumber;
        private OLabel lblAmount;
        private OPictureBox pbcount;
        private OLabel lblCountText;
        private BRITEREX.BaseControlWF.OSeparateLabel slblCountTop;
        private BRITEREX.BaseControlWF.OSeparateLabel slblCountOrange;
        private OLabelTextBox txtStockCode;
        private BRITEREX.BaseControlWF.OLabelNumericUpDown nudPrice;
        private OLabel lblBalance;
        private OSeparateLabel h3SeparateLabel2;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colEntrustAmount;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colOldInsAmount;
        private OPanel h3Panel2;
        private BizControl.Bond.CommonQuotationPanel cqpQuotaion;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colEntrustDirection;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabel1;
        private BRITEREX.BizControlWF.ComboRemark txtRemarkSHSZIns;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colNote;
        private BRITEREX.BizControlWF.GridControls.OGridColumn col_Remark;
        private BRITEREX.BaseControlWF.OFlatButtonH30 btnRisk;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colEntrustBalance;
        private BRITEREX.BizControlWF.GridControls.OGridColumn colOldInsBalance;
        private OGridColumn colInsTargetType;
        private OGridColumn colInsTargetValue;
        private BRITEREX.BaseControlWF.OLabelDateTimePicker insModifyDate;

    }
}

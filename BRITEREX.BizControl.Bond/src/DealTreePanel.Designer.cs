namespace BRITEREX.BizControl.Bond
{
    partial class DealTreePanel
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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tlsEntrust = new BRITEREX.BizControlWF.GridControls.OTreeList();
            this.colDealNo = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colDealTime = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colStockCode = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colStockName = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colEntrustDirection = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colDealPrice = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colDealNum = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colDealBalance = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colEntrustNo = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colEntrustBatchNo = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colInsID = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colFundName = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colAssetName = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colCombiName = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colMarketName = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colTotalFee = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colBoardBlockType = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.context = new BRITEREX.BaseControlWF.OContextMenuStrip(this.components);
            this.btnRightQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.btnReset = new System.Windows.Forms.ToolStripMenuItem();
            this.oPanel1 = new BRITEREX.BaseControlWF.OPanel();
            this.pageControl1 = new BRITEREX.EquityCommon.PageControl();
            this.oPanel2 = new BRITEREX.BaseControlWF.OPanel();
            this.chkAlgo = new BRITEREX.BaseControlWF.OCheckBox();
            this.rbtNone = new BRITEREX.BaseControlWF.ORadioButton();
            this.rbtFundIdAndReportCodeAndEntrustDirect = new BRITEREX.BaseControlWF.ORadioButton();
            this.rbtReportCodeAndEntrustDirect = new BRITEREX.BaseControlWF.ORadioButton();
            this.rbtEntrustBatchNo = new BRITEREX.BaseControlWF.ORadioButton();
            this.rbtEntrustSerialNo = new BRITEREX.BaseControlWF.ORadioButton();
            this.oSeparateLabel1 = new BRITEREX.BaseControlWF.OSeparateLabel();
            ((System.ComponentModel.ISupportInitialize)(this.tlsEntrust)).BeginInit();
            this.context.SuspendLayout();
            this.oPanel1.SuspendLayout();
            this.oPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tlsEntrust
            // 
            this.tlsEntrust.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colDealNo,
            this.colDealTime,
            this.colStockCode,
            this.colStockName,
            this.colEntrustDirection,
            this.colDealPrice,
            this.colDealNum,
            this.colDealBalance,
            this.colEntrustNo,
            this.colEntrustBatchNo,
            this.colInsID,
            this.colFundName,
            this.colAssetName,
            this.colCombiName,
            this.colMarketName,
            this.colTotalFee,
            this.colBoardBlockType});
            this.tlsEntrust.ContextMenuStrip = this.context;
            this.tlsEntrust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlsEntrust.FixedLineWidth = 1;
            this.tlsEntrust.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.tlsEntrust.KeyFieldName = "seqno";
            this.tlsEntrust.Location = new System.Drawing.Point(0, 0);
            this.tlsEntrust.Name = "tlsEntrust";
            this.tlsEntrust.NodeDoubleClick = false;
            this.tlsEntrust.NodeDoubleClickExpaned = true;
            this.tlsEntrust.OptionsBehavior.AutoNodeHeight = false;
            this.tlsEntrust.OptionsBehavior.Editable = false;
            this.tlsEntrust.OptionsBehavior.EnableFiltering = true;
            this.tlsEntrust.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Extended;
            this.tlsEntrust.OptionsPrint.AutoRowHeight = false;
            this.tlsEntrust.OptionsPrint.AutoWidth = false;
            this.tlsEntrust.OptionsPrint.PrintHorzLines = false;
            this.tlsEntrust.OptionsPrint.PrintVertLines = false;
            this.tlsEntrust.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlsEntrust.OptionsSelection.MultiSelect = true;
            this.tlsEntrust.OptionsView.AutoWidth = false;
            this.tlsEntrust.OptionsView.EnableAppearanceEvenRow = true;
            this.tlsEntrust.OptionsView.EnableAppearanceOddRow = true;
            this.tlsEntrust.OptionsView.ShowFocusedFrame = false;
            this.tlsEntrust.OptionsView.ShowHorzLines = false;
            this.tlsEntrust.OptionsView.ShowIndicator = false;
            this.tlsEntrust.OptionsView.ShowVertLines = false;
            this.tlsEntrust.ParentFieldName = "parentnode";
            this.tlsEntrust.RestoreNodeData = false;
            this.tlsEntrust.SetFocusedNoded = false;
            this.tlsEntrust.Size = new System.Drawing.Size(1024, 387);
            this.tlsEntrust.TabIndex = 0;
            this.tlsEntrust.UseDisabledStatePainter = false;
            // 
            // colDealNo
            // 
            this.colDealNo.Caption = "指令编号";
            this.colDealNo.FieldName = "DealNo";
            this.colDealNo.IsCustomImageColumn = false;
            this.colDealNo.Name = "colDealNo";
            this.colDealNo.OptionsColumn.AllowEdit = false;
            this.colDealNo.Visible = true;
            this.colDealNo.VisibleIndex = 0;
            this.colDealNo.Width = 90;
            // 
            // colDealTime
            // 
            this.colDealTime.Caption = "成交时间";
            this.colDealTime.FieldName = "DealTime";
            this.colDealTime.IsCustomImageColumn = false;
            this.colDealTime.Name = "colDealTime";
            this.colDealTime.OptionsColumn.AllowEdit = false;
            this.colDealTime.Visible = true;
            this.colDealTime.VisibleIndex = 1;
            this.colDealTime.Width = 90;
            // 
            // colStockCode
            // 
            this.colStockCode.Caption = "证券代码";
            this.colStockCode.FieldName = "StockCode";
            this.colStockCode.IsCustomImageColumn = false;
            this.colStockCode.Name = "colStockCode";
            this.colStockCode.OptionsColumn.AllowEdit = false;
            this.colStockCode.Visible = true;
            this.colStockCode.VisibleIndex = 2;
            this.colStockCode.Width = 90;
            // 
            // colStockName
            // 
            this.colStockName.Caption = "证券名称";
            this.colStockName.FieldName = "StockName";
            this.colStockName.IsCustomImageColumn = false;
            this.colStockName.Name = "colStockName";
            this.colStockName.OptionsColumn.AllowEdit = false;
            this.colStockName.Visible = true;
            this.colStockName.VisibleIndex = 3;
            this.colStockName.Width = 90;
            // 
            // colEntrustDirection
            // 
            this.colEntrustDirection.Caption = "买卖";
            this.colEntrustDirection.FieldName = "EntrustDirection";
            this.colEntrustDirection.IsCustomImageColumn = false;
            this.colEntrustDirection.Name = "colEntrustDirection";
            this.colEntrustDirection.OptionsColumn.AllowEdit = false;
            this.colEntrustDirection.Visible = true;
            this.colEntrustDirection.VisibleIndex = 4;
            this.colEntrustDirection.Width = 90;
            // 
            // colDealPrice
            // 
            this.colDealPrice.Caption = "成交价格";
            this.colDealPrice.FieldName = "DealPrice";
            this.colDealPrice.IsCustomImageColumn = false;
            this.colDealPrice.Name = "colDealPrice";
            this.colDealPrice.OptionsColumn.AllowEdit = false;
            this.colDealPrice.Visible = true;
            this.colDealPrice.VisibleIndex = 5;
            this.colDealPrice.Width = 90;
            // 
            // colDealNum
            // 
            this.colDealNum.Caption = "成交数量";
            this.colDealNum.FieldName = "DealNum";
            this.colDealNum.IsCustomImageColumn = false;
            this.colDealNum.Name = "colDealNum";
            this.colDealNum.OptionsColumn.AllowEdit = false;
            this.colDealNum.Visible = true;
            this.colDealNum.VisibleIndex = 6;
            this.colDealNum.Width = 90;
            // 
            // colDealBalance
            // 
            this.colDealBalance.Caption = "成交金额";
            this.colDealBalance.FieldName = "DealBalance";
            this.colDealBalance.IsCustomImageColumn = false;
            this.colDealBalance.Name = "colDealBalance";
            this.colDealBalance.OptionsColumn.AllowEdit = false;
            this.colDealBalance.Visible = true;
            this.colDealBalance.VisibleIndex = 7;
            this.colDealBalance.Width = 90;
            // 
            // colEntrustNo
            // 
            this.colEntrustNo.Caption = "委托编号";
            this.colEntrustNo.FieldName = "EntrustNo";
            this.colEntrustNo.IsCustomImageColumn = false;
            this.colEntrustNo.Name = "colEntrustNo";
            this.colEntrustNo.OptionsColumn.AllowEdit = false;
            this.colEntrustNo.Visible = true;
            this.colEntrustNo.VisibleIndex = 8;
            this.colEntrustNo.Width = 90;
            // 
            // colEntrustBatchNo
            // 
            this.colEntrustBatchNo.Caption = "委托批号";
            this.colEntrustBatchNo.FieldName = "EntrustBatchNo";
            this.colEntrustBatchNo.IsCustomImageColumn = false;
            this.colEntrustBatchNo.Name = "colEntrustBatchNo";
            this.colEntrustBatchNo.OptionsColumn.AllowEdit = false;
            this.colEntrustBatchNo.Visible = true;
            this.colEntrustBatchNo.VisibleIndex = 9;
            this.colEntrustBatchNo.Width = 90;
            // 
            // colInsID
            // 
            this.colInsID.Caption = "指令编号";
            this.colInsID.FieldName = "InsID";
            this.colInsID.IsCustomImageColumn = false;
            this.colInsID.Name = "colInsID";
            this.colInsID.OptionsColumn.AllowEdit = false;
            this.colInsID.Visible = true;
            this.colInsID.VisibleIndex = 10;
            this.colInsID.Width = 90;
            // 
            // colFundName
            // 
            this.colFundName.Caption = "基金名称";
            this.colFundName.FieldName = "FundName";
            this.colFundName.IsCustomImageColumn = false;
            this.colFundName.Name = "colFundName";
            this.colFundName.OptionsColumn.AllowEdit = false;
            this.colFundName.Visible = true;
            this.colFundName.VisibleIndex = 11;
            this.colFundName.Width = 90;
            // 
            // colAssetName
            // 
            this.colAssetName.Caption = "单元名称";
            this.colAssetName.FieldName = "AssetName";
            this.colAssetName.IsCustomImageColumn = false;
            this.colAssetName.Name = "colAssetName";
            this.colAssetName.OptionsColumn.AllowEdit = false;
            this.colAssetName.Visible = true;
            this.colAssetName.VisibleIndex = 12;
            this.colAssetName.Width = 90;
            // 
            // colCombiName
            // 
            this.colCombiName.Caption = "组合名称";
            this.colCombiName.FieldName = "CombiName";
            this.colCombiName.IsCustomImageColumn = false;
            this.colCombiName.Name = "colCombiName";
            this.colCombiName.OptionsColumn.AllowEdit = false;
            this.colCombiName.Visible = true;
            this.colCombiName.VisibleIndex = 13;
            this.colCombiName.Width = 90;
            // 
            // colMarketName
            // 
            this.colMarketName.Caption = "交易市场";
            this.colMarketName.FieldName = "MarketName";
            this.colMarketName.IsCustomImageColumn = false;
            this.colMarketName.Name = "colMarketName";
            this.colMarketName.OptionsColumn.AllowEdit = false;
            this.colMarketName.Visible = true;
            this.colMarketName.VisibleIndex = 14;
            this.colMarketName.Width = 90;
            // 
            // colTotalFee
            // 
            this.colTotalFee.Caption = "总费用";
            this.colTotalFee.FieldName = "TotalFee";
            this.colTotalFee.IsCustomImageColumn = false;
            this.colTotalFee.Name = "colTotalFee";
            this.colTotalFee.OptionsColumn.AllowEdit = false;
            this.colTotalFee.Visible = true;
            this.colTotalFee.VisibleIndex = 15;
            // 
            // colBoardBlockType
            // 
            this.colBoardBlockType.Caption = "成交板块类型";
            this.colBoardBlockType.FieldName = "BoardBlockType";
            this.colBoardBlockType.IsCustomImageColumn = false;
            this.colBoardBlockType.Name = "colBoardBlockType";
            this.colBoardBlockType.OptionsColumn.AllowEdit = false;
            this.colBoardBlockType.Visible = true;
            this.colBoardBlockType.VisibleIndex = 16;
            // 
            // context
            // 
            this.context.DropShadowEnabled = false;
            this.context.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.context.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnRightQuery,
            this.btnReset});
            this.context.Name = "context";
            this.context.Size = new System.Drawing.Size(125, 48);
            // 
            // btnRightQuery
            // 
            this.btnRightQuery.Name = "btnRightQuery";
            this.btnRightQuery.Size = new System.Drawing.Size(124, 22);
            this.btnRightQuery.Text = "查询";
            this.btnRightQuery.Click += new System.EventHandler(this.btnRightQuery_Click);
            // 
            // btnReset
            // 
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(124, 22);
            this.btnReset.Text = "重置查询条件";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // oPanel1
            // 
            this.oPanel1.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.DarkForm;
            this.oPanel1.Controls.Add(this.pageControl1);
            this.oPanel1.Controls.Add(this.oPanel2);
            this.oPanel1.Controls.Add(this.rbtNone);
            this.oPanel1.Controls.Add(this.rbtFundIdAndReportCodeAndEntrustDirect);
            this.oPanel1.Controls.Add(this.rbtReportCodeAndEntrustDirect);
            this.oPanel1.Controls.Add(this.rbtEntrustBatchNo);
            this.oPanel1.Controls.Add(this.rbtEntrustSerialNo);
            this.oPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.oPanel1.Location = new System.Drawing.Point(0, 387);
            this.oPanel1.Name = "oPanel1";
            this.oPanel1.Size = new System.Drawing.Size(1024, 35);
            this.oPanel1.TabIndex = 1;
            // 
            // pageControl1
            // 
            this.pageControl1.BackColorStyle = BRITEREX.BaseControlWF.OUserControl.UserctrlBackColorEnums.ForeColor;
            this.pageControl1.Dock = System.Windows.Forms.DockStyle.Right;
            this.pageControl1.Location = new System.Drawing.Point(792, 0);
            this.pageControl1.Name = "pageControl1";
            this.pageControl1.PageCount = null;
            this.pageControl1.PageCurrent = null;
            this.pageControl1.Size = new System.Drawing.Size(232, 35);
            this.pageControl1.TabIndex = 10;
            this.pageControl1.Visible = false;
            // 
            // oPanel2
            // 
            this.oPanel2.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.DarkForm;
            this.oPanel2.Controls.Add(this.chkAlgo);
            this.oPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.oPanel2.Location = new System.Drawing.Point(660, 0);
            this.oPanel2.Name = "oPanel2";
            this.oPanel2.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.oPanel2.Size = new System.Drawing.Size(126, 35);
            this.oPanel2.TabIndex = 11;
            // 
            // chkAlgo
            // 
            this.chkAlgo.AutoSize = false;
            this.chkAlgo.CheckBoxColorStyle = BRITEREX.BaseControlWF.OCheckBoxColorStyle.Default;
            this.chkAlgo.Location = new System.Drawing.Point(3, 8);
            this.chkAlgo.Name = "chkAlgo";
            this.chkAlgo.Size = new System.Drawing.Size(120, 19);
            this.chkAlgo.TabIndex = 13;
            this.chkAlgo.Text = "算法下达数据";
            this.chkAlgo.UseVisualStyleBackColor = false;
            this.chkAlgo.CheckedChanged += new System.EventHandler(this.chkAlgo_CheckedChanged);
            // 
            // rbtNone
            // 
            this.rbtNone.AutoSize = false;
            this.rbtNone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.rbtNone.BackColorStyle = BRITEREX.BaseControlWF.RadioBtnStyleEnum.DarkDialog;
            this.rbtNone.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbtNone.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbtNone.Location = new System.Drawing.Point(580, 0);
            this.rbtNone.Margin = new System.Windows.Forms.Padding(10, 3, 20, 3);
            this.rbtNone.Name = "rbtNone";
            this.rbtNone.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtNone.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.BigFont;
            this.rbtNone.Size = new System.Drawing.Size(80, 35);
            this.rbtNone.TabIndex = 9;
            this.rbtNone.Text = "不进行汇总";
            this.rbtNone.UseVisualStyleBackColor = false;
            // 
            // rbtFundIdAndReportCodeAndEntrustDirect
            // 
            this.rbtFundIdAndReportCodeAndEntrustDirect.AutoSize = false;
            this.rbtFundIdAndReportCodeAndEntrustDirect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.rbtFundIdAndReportCodeAndEntrustDirect.BackColorStyle = BRITEREX.BaseControlWF.RadioBtnStyleEnum.DarkDialog;
            this.rbtFundIdAndReportCodeAndEntrustDirect.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbtFundIdAndReportCodeAndEntrustDirect.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbtFundIdAndReportCodeAndEntrustDirect.Location = new System.Drawing.Point(400, 0);
            this.rbtFundIdAndReportCodeAndEntrustDirect.Margin = new System.Windows.Forms.Padding(10, 3, 20, 3);
            this.rbtFundIdAndReportCodeAndEntrustDirect.Name = "rbtFundIdAndReportCodeAndEntrustDirect";
            this.rbtFundIdAndReportCodeAndEntrustDirect.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtFundIdAndReportCodeAndEntrustDirect.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.BigFont;
            this.rbtFundIdAndReportCodeAndEntrustDirect.Size = new System.Drawing.Size(180, 35);
            this.rbtFundIdAndReportCodeAndEntrustDirect.TabIndex = 8;
            this.rbtFundIdAndReportCodeAndEntrustDirect.Text = "基金代码/证券/买卖方向";
            this.rbtFundIdAndReportCodeAndEntrustDirect.UseVisualStyleBackColor = false;
            // 
            // rbtReportCodeAndEntrustDirect
            // 
            this.rbtReportCodeAndEntrustDirect.AutoSize = false;
            this.rbtReportCodeAndEntrustDirect.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.rbtReportCodeAndEntrustDirect.BackColorStyle = BRITEREX.BaseControlWF.RadioBtnStyleEnum.DarkDialog;
            this.rbtReportCodeAndEntrustDirect.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbtReportCodeAndEntrustDirect.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbtReportCodeAndEntrustDirect.Location = new System.Drawing.Point(260, 0);
            this.rbtReportCodeAndEntrustDirect.Margin = new System.Windows.Forms.Padding(10, 3, 20, 3);
            this.rbtReportCodeAndEntrustDirect.Name = "rbtReportCodeAndEntrustDirect";
            this.rbtReportCodeAndEntrustDirect.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtReportCodeAndEntrustDirect.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.BigFont;
            this.rbtReportCodeAndEntrustDirect.Size = new System.Drawing.Size(140, 35);
            this.rbtReportCodeAndEntrustDirect.TabIndex = 7;
            this.rbtReportCodeAndEntrustDirect.Text = "证券/买卖方向";
            this.rbtReportCodeAndEntrustDirect.UseVisualStyleBackColor = false;
            // 
            // rbtEntrustBatchNo
            // 
            this.rbtEntrustBatchNo.AutoSize = false;
            this.rbtEntrustBatchNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.rbtEntrustBatchNo.BackColorStyle = BRITEREX.BaseControlWF.RadioBtnStyleEnum.DarkDialog;
            this.rbtEntrustBatchNo.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbtEntrustBatchNo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbtEntrustBatchNo.Location = new System.Drawing.Point(130, 0);
            this.rbtEntrustBatchNo.Margin = new System.Windows.Forms.Padding(10, 3, 20, 3);
            this.rbtEntrustBatchNo.Name = "rbtEntrustBatchNo";
            this.rbtEntrustBatchNo.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtEntrustBatchNo.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.BigFont;
            this.rbtEntrustBatchNo.Size = new System.Drawing.Size(130, 35);
            this.rbtEntrustBatchNo.TabIndex = 6;
            this.rbtEntrustBatchNo.Text = "按委托批号汇总";
            this.rbtEntrustBatchNo.UseVisualStyleBackColor = false;
            // 
            // rbtEntrustSerialNo
            // 
            this.rbtEntrustSerialNo.AutoSize = false;
            this.rbtEntrustSerialNo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.rbtEntrustSerialNo.BackColorStyle = BRITEREX.BaseControlWF.RadioBtnStyleEnum.DarkDialog;
            this.rbtEntrustSerialNo.Checked = true;
            this.rbtEntrustSerialNo.Dock = System.Windows.Forms.DockStyle.Left;
            this.rbtEntrustSerialNo.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.rbtEntrustSerialNo.Location = new System.Drawing.Point(0, 0);
            this.rbtEntrustSerialNo.Margin = new System.Windows.Forms.Padding(10, 3, 20, 3);
            this.rbtEntrustSerialNo.Name = "rbtEntrustSerialNo";
            this.rbtEntrustSerialNo.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtEntrustSerialNo.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.BigFont;
            this.rbtEntrustSerialNo.Size = new System.Drawing.Size(130, 35);
            this.rbtEntrustSerialNo.TabIndex = 5;
            this.rbtEntrustSerialNo.TabStop = true;
            this.rbtEntrustSerialNo.Text = "按委托编号汇总";
            this.rbtEntrustSerialNo.UseVisualStyleBackColor = false;
            // 
            // oSeparateLabel1
            // 
            this.oSeparateLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.oSeparateLabel1.Location = new System.Drawing.Point(0, 386);
            this.oSeparateLabel1.Name = "oSeparateLabel1";
            this.oSeparateLabel1.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.DarkForm;
            this.oSeparateLabel1.Size = new System.Drawing.Size(1024, 1);
            this.oSeparateLabel1.TabIndex = 29;
            this.oSeparateLabel1.UseBorderColorStyle = true;
            // 
            // DealTreePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.oSeparateLabel1);
            this.Controls.Add(this.tlsEntrust);
            this.Controls.Add(this.oPanel1);
            this.Name = "DealTreePanel";
            this.Size = new System.Drawing.Size(1024, 422);
            ((System.ComponentModel.ISupportInitialize)(this.tlsEntrust)).EndInit();
            this.context.ResumeLayout(false);
            this.oPanel1.ResumeLayout(false);
            this.oPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private BRITEREX.BizControlWF.GridControls.OTreeList tlsEntrust;
        private BRITEREX.BaseControlWF.OPanel oPanel1;
        private BRITEREX.BaseControlWF.OContextMenuStrip context;
        private System.Windows.Forms.ToolStripMenuItem btnRightQuery;
        private System.Windows.Forms.ToolStripMenuItem btnReset;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colDealNo;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colDealTime;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colStockCode;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colStockName;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colEntrustDirection;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colDealPrice;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colDealNum;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colDealBalance;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colEntrustNo;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colEntrustBatchNo;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colInsID;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colFundName;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colAssetName;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colCombiName;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colMarketName;
        private BRITEREX.BaseControlWF.ORadioButton rbtEntrustSerialNo;
        private BRITEREX.BaseControlWF.ORadioButton rbtNone;
        private BRITEREX.BaseControlWF.ORadioButton rbtFundIdAndReportCodeAndEntrustDirect;
        private BRITEREX.BaseControlWF.ORadioButton rbtReportCodeAndEntrustDirect;
        private BRITEREX.BaseControlWF.ORadioButton rbtEntrustBatchNo;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabel1;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colTotalFee;
        /// <summary>
        /// 成交板块类型列
        /// </summary>
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colBoardBlockType;
        private BRITEREX.EquityCommon.PageControl pageControl1;
        private BRITEREX.BaseControlWF.OPanel oPanel2;
        private BRITEREX.BaseControlWF.OCheckBox chkAlgo;
    }
}

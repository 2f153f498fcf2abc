using DevExpress.XtraEditors.Repository;
namespace BRITEREX.BizControl.Bond
{
    partial class AllEntrustTreePanel
    {
        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.opnlTile = new BRITEREX.BaseControlWF.OPanel();
            this.pnlStatus = new BRITEREX.BaseControlWF.OPanel();
            this.oSeparateLabel = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.rbtCancel = new BRITEREX.BaseControlWF.ORadioButton();
            this.rbtFinish = new BRITEREX.BaseControlWF.ORadioButton();
            this.rbtUnfinish = new BRITEREX.BaseControlWF.ORadioButton();
            this.rbtAll = new BRITEREX.BaseControlWF.ORadioButton();
            this.rbtAbolish = new BRITEREX.BaseControlWF.ORadioButton();
            this.oPanel1 = new BRITEREX.BaseControlWF.OPanel();
            this.rbtAllAlgo = new BRITEREX.BaseControlWF.ORadioButton();
            this.opnlCondition = new BRITEREX.BaseControlWF.OPanel();
            this.btnCondition = new BRITEREX.BaseControlWF.OFlatButtonH28();
            this.opnlCancel = new BRITEREX.BaseControlWF.OPanel();
            this.btnCancelAll = new BRITEREX.BaseControlWF.OFlatButtonH28();
            this.opnlCancelAll = new BRITEREX.BaseControlWF.OPanel();
            this.btnCancel = new BRITEREX.BaseControlWF.OFlatButtonH28();
            this.opnlQuery = new BRITEREX.BaseControlWF.OPanel();
            this.btnQuery = new BRITEREX.BaseControlWF.OFlatButtonH28();
            this.context = new BRITEREX.BaseControlWF.OContextMenuStrip(this.components);
            this.撤单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全部撤单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.条件撤单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.重置查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.改单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.盘口价改单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tlsEntrust = new BRITEREX.BizControlWF.GridControls.OTreeList();
            this.colPrimaryKey = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colParentKey = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colInsBatchSerialNo = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colInsId = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colFundName = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colAssetName = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colCombiName = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colReportCode = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colStockName = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colEntrustDirection = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colInsPrice = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colInsBalance = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colEntrustAmount = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colEntrustBalance = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colDealAvgPrice = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colDealAmount = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colDealRatio = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colEntrustRatio = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colInsStatus = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colCancelOperator = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colDirectOperator = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.treeListColumn1 = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.treeListColumn2 = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colBoardBlockType = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colTargetAssetName = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colTargetCombiName = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colCashType = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colLinkMan = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colPhoneNo = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colRivalSeat = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colEngagedNo = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colRivalTradercode = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colCompactNo = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.oSeparateLabel1 = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.colSzBondTradeMethod = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.oTreeListColumn1 = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.oTreeListColumn2 = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.oTreeListColumn3 = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.oTreeListColumn4 = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.opnlTile.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.oPanel1.SuspendLayout();
            this.opnlCondition.SuspendLayout();
            this.opnlCancel.SuspendLayout();
            this.opnlCancelAll.SuspendLayout();
            this.opnlQuery.SuspendLayout();
            this.context.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlsEntrust)).BeginInit();
            this.SuspendLayout();
            // 
            // opnlTile
            // 
            this.opnlTile.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.VioletBlue;
            this.opnlTile.Controls.Add(this.pnlStatus);
            this.opnlTile.Controls.Add(this.oPanel1);
            this.opnlTile.Controls.Add(this.opnlCondition);
            this.opnlTile.Controls.Add(this.opnlCancel);
            this.opnlTile.Controls.Add(this.opnlCancelAll);
            this.opnlTile.Controls.Add(this.opnlQuery);
            this.opnlTile.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.opnlTile.Location = new System.Drawing.Point(0, 400);
            this.opnlTile.Name = "opnlTile";
            this.opnlTile.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.opnlTile.Size = new System.Drawing.Size(1159, 35);
            this.opnlTile.TabIndex = 6;
            // 
            // pnlStatus
            // 
            this.pnlStatus.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.VioletBlue;
            this.pnlStatus.Controls.Add(this.oSeparateLabel);
            this.pnlStatus.Controls.Add(this.rbtCancel);
            this.pnlStatus.Controls.Add(this.rbtFinish);
            this.pnlStatus.Controls.Add(this.rbtUnfinish);
            this.pnlStatus.Controls.Add(this.rbtAll);
            this.pnlStatus.Controls.Add(this.rbtAbolish);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlStatus.Location = new System.Drawing.Point(390, 0);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.pnlStatus.Size = new System.Drawing.Size(307, 35);
            this.pnlStatus.TabIndex = 7;
            // 
            // oSeparateLabel
            // 
            this.oSeparateLabel.Location = new System.Drawing.Point(10, 0);
            this.oSeparateLabel.Name = "oSeparateLabel";
            this.oSeparateLabel.SeparateDirection = BRITEREX.BaseControlWF.SeparateDirection.Left;
            this.oSeparateLabel.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.VioletBlue;
            this.oSeparateLabel.Size = new System.Drawing.Size(1, 36);
            this.oSeparateLabel.TabIndex = 13;
            this.oSeparateLabel.UseBorderColorStyle = true;
            // 
            // rbtCancel
            // 
            this.rbtCancel.AutoSize = false;
            this.rbtCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.rbtCancel.BackColorStyle = BRITEREX.BaseControlWF.RadioBtnStyleEnum.Dark;
            this.rbtCancel.Font = new System.Drawing.Font("宋体", 9F);
            this.rbtCancel.Location = new System.Drawing.Point(187, -1);
            this.rbtCancel.Name = "rbtCancel";
            this.rbtCancel.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtCancel.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.WhiteCornerNoBoard;
            this.rbtCancel.Size = new System.Drawing.Size(61, 36);
            this.rbtCancel.TabIndex = 8;
            this.rbtCancel.Text = "上一日";
            this.rbtCancel.UseVisualStyleBackColor = false;
            this.rbtCancel.CheckedChanged += new System.EventHandler(this.rbtCancel_CheckedChanged);
            this.rbtCancel.Click += new System.EventHandler(this.rbtnFilter_Click);
            // 
            // rbtFinish
            // 
            this.rbtFinish.AutoSize = false;
            this.rbtFinish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.rbtFinish.BackColorStyle = BRITEREX.BaseControlWF.RadioBtnStyleEnum.Dark;
            this.rbtFinish.Font = new System.Drawing.Font("宋体", 9F);
            this.rbtFinish.Location = new System.Drawing.Point(127, -1);
            this.rbtFinish.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.rbtFinish.Name = "rbtFinish";
            this.rbtFinish.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtFinish.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.WhiteCornerNoBoard;
            this.rbtFinish.Size = new System.Drawing.Size(61, 36);
            this.rbtFinish.TabIndex = 7;
            this.rbtFinish.Text = "成交";
            this.rbtFinish.UseVisualStyleBackColor = false;
            this.rbtFinish.CheckedChanged += new System.EventHandler(this.rbtFinish_CheckedChanged);
            this.rbtFinish.Click += new System.EventHandler(this.rbtnFilter_Click);
            // 
            // rbtUnfinish
            // 
            this.rbtUnfinish.AutoSize = false;
            this.rbtUnfinish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.rbtUnfinish.BackColorStyle = BRITEREX.BaseControlWF.RadioBtnStyleEnum.Dark;
            this.rbtUnfinish.Font = new System.Drawing.Font("宋体", 9F);
            this.rbtUnfinish.Location = new System.Drawing.Point(68, 0);
            this.rbtUnfinish.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.rbtUnfinish.Name = "rbtUnfinish";
            this.rbtUnfinish.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtUnfinish.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.WhiteCornerNoBoard;
            this.rbtUnfinish.Size = new System.Drawing.Size(61, 36);
            this.rbtUnfinish.TabIndex = 5;
            this.rbtUnfinish.Text = "交易中";
            this.rbtUnfinish.UseVisualStyleBackColor = false;
            this.rbtUnfinish.CheckedChanged += new System.EventHandler(this.rbtUnfinish_CheckedChanged);
            this.rbtUnfinish.Click += new System.EventHandler(this.rbtnFilter_Click);
            // 
            // rbtAll
            // 
            this.rbtAll.AutoSize = false;
            this.rbtAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.rbtAll.BackColorStyle = BRITEREX.BaseControlWF.RadioBtnStyleEnum.Dark;
            this.rbtAll.Checked = true;
            this.rbtAll.Font = new System.Drawing.Font("宋体", 9F);
            this.rbtAll.Location = new System.Drawing.Point(11, 1);
            this.rbtAll.Margin = new System.Windows.Forms.Padding(10, 3, 20, 3);
            this.rbtAll.Name = "rbtAll";
            this.rbtAll.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtAll.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.WhiteCornerNoBoard;
            this.rbtAll.Size = new System.Drawing.Size(61, 36);
            this.rbtAll.TabIndex = 4;
            this.rbtAll.TabStop = true;
            this.rbtAll.Text = "全部";
            this.rbtAll.UseVisualStyleBackColor = false;
            this.rbtAll.Visible = false;
            this.rbtAll.CheckedChanged += new System.EventHandler(this.rbtAll_CheckedChanged);
            this.rbtAll.Click += new System.EventHandler(this.rbtnFilter_Click);
            // 
            // rbtAbolish
            // 
            this.rbtAbolish.AutoSize = false;
            this.rbtAbolish.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.rbtAbolish.BackColorStyle = BRITEREX.BaseControlWF.RadioBtnStyleEnum.Dark;
            this.rbtAbolish.Font = new System.Drawing.Font("宋体", 9F);
            this.rbtAbolish.Location = new System.Drawing.Point(247, -1);
            this.rbtAbolish.Name = "rbtAbolish";
            this.rbtAbolish.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtAbolish.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.WhiteCornerNoBoard;
            this.rbtAbolish.Size = new System.Drawing.Size(61, 36);
            this.rbtAbolish.TabIndex = 9;
            this.rbtAbolish.Text = "废单";
            this.rbtAbolish.UseVisualStyleBackColor = false;
            this.rbtAbolish.CheckedChanged += new System.EventHandler(this.rbtAbolish_CheckedChanged);
            this.rbtAbolish.Click += new System.EventHandler(this.rbtnFilter_Click);
            // 
            // oPanel1
            // 
            this.oPanel1.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.VioletBlue;
            this.oPanel1.Controls.Add(this.rbtAllAlgo);
            this.oPanel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.oPanel1.Location = new System.Drawing.Point(274, 0);
            this.oPanel1.Name = "oPanel1";
            this.oPanel1.Padding = new System.Windows.Forms.Padding(3, 4, 1, 3);
            this.oPanel1.Size = new System.Drawing.Size(116, 35);
            this.oPanel1.TabIndex = 13;
            this.oPanel1.Visible = false;
            // 
            // rbtAllAlgo
            // 
            this.rbtAllAlgo.AutoSize = false;
            this.rbtAllAlgo.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(31)))), ((int)(((byte)(31)))), ((int)(((byte)(31)))));
            this.rbtAllAlgo.BackColorStyle = BRITEREX.BaseControlWF.RadioBtnStyleEnum.Dark;
            this.rbtAllAlgo.Checked = true;
            this.rbtAllAlgo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rbtAllAlgo.Font = new System.Drawing.Font("宋体", 9F);
            this.rbtAllAlgo.Location = new System.Drawing.Point(3, 4);
            this.rbtAllAlgo.Margin = new System.Windows.Forms.Padding(10, 3, 20, 3);
            this.rbtAllAlgo.Name = "rbtAllAlgo";
            this.rbtAllAlgo.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtAllAlgo.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.WhiteCornerNoBoard;
            this.rbtAllAlgo.Size = new System.Drawing.Size(112, 28);
            this.rbtAllAlgo.TabIndex = 3;
            this.rbtAllAlgo.TabStop = true;
            this.rbtAllAlgo.Text = "全部量化策略";
            this.rbtAllAlgo.UseVisualStyleBackColor = false;
            this.rbtAllAlgo.Visible = false;
            this.rbtAllAlgo.CheckedChanged += new System.EventHandler(this.rbtAllAlgo_CheckedChanged);
            // 
            // opnlCondition
            // 
            this.opnlCondition.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.VioletBlue;
            this.opnlCondition.Controls.Add(this.btnCondition);
            this.opnlCondition.Dock = System.Windows.Forms.DockStyle.Left;
            this.opnlCondition.Location = new System.Drawing.Point(196, 0);
            this.opnlCondition.Name = "opnlCondition";
            this.opnlCondition.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.opnlCondition.Size = new System.Drawing.Size(78, 35);
            this.opnlCondition.TabIndex = 6;
            // 
            // btnCondition
            // 
            this.btnCondition.DialogName = null;
            this.btnCondition.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.Query;
            this.btnCondition.Location = new System.Drawing.Point(0, 4);
            this.btnCondition.MenuName2 = null;
            this.btnCondition.MenuName3 = null;
            this.btnCondition.Name = "btnCondition";
            this.btnCondition.RadioStyle = TORREBEX.Controls.RadioStyle.Yellow;
            this.btnCondition.Size = new System.Drawing.Size(76, 28);
            this.btnCondition.TabIndex = 6;
            this.btnCondition.Text = "条件撤单";
            this.btnCondition.Click += new System.EventHandler(this.btnCondition_Click);
            // 
            // opnlCancel
            // 
            this.opnlCancel.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.VioletBlue;
            this.opnlCancel.Controls.Add(this.btnCancelAll);
            this.opnlCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.opnlCancel.Location = new System.Drawing.Point(120, 0);
            this.opnlCancel.Name = "opnlCancel";
            this.opnlCancel.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
            this.opnlCancel.Size = new System.Drawing.Size(76, 35);
            this.opnlCancel.TabIndex = 12;
            // 
            // btnCancelAll
            // 
            this.btnCancelAll.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancelAll.DialogName = null;
            this.btnCancelAll.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.Query;
            this.btnCancelAll.Location = new System.Drawing.Point(0, 4);
            this.btnCancelAll.MenuName2 = null;
            this.btnCancelAll.MenuName3 = null;
            this.btnCancelAll.Name = "btnCancelAll";
            this.btnCancelAll.RadioStyle = TORREBEX.Controls.RadioStyle.Yellow;
            this.btnCancelAll.Size = new System.Drawing.Size(76, 28);
            this.btnCancelAll.TabIndex = 13;
            this.btnCancelAll.Text = "全部撤单";
            this.btnCancelAll.Click += new System.EventHandler(this.btnCancelAll_Click);
            // 
            // opnlCancelAll
            // 
            this.opnlCancelAll.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.VioletBlue;
            this.opnlCancelAll.Controls.Add(this.btnCancel);
            this.opnlCancelAll.Dock = System.Windows.Forms.DockStyle.Left;
            this.opnlCancelAll.Location = new System.Drawing.Point(68, 0);
            this.opnlCancelAll.Name = "opnlCancelAll";
            this.opnlCancelAll.Padding = new System.Windows.Forms.Padding(3, 4, 0, 3);
            this.opnlCancelAll.Size = new System.Drawing.Size(52, 35);
            this.opnlCancelAll.TabIndex = 11;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogName = null;
            this.btnCancel.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(2, 4);
            this.btnCancel.MenuName2 = null;
            this.btnCancel.MenuName3 = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(50, 28);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "撤单";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // opnlQuery
            // 
            this.opnlQuery.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.VioletBlue;
            this.opnlQuery.Controls.Add(this.btnQuery);
            this.opnlQuery.Dock = System.Windows.Forms.DockStyle.Left;
            this.opnlQuery.Location = new System.Drawing.Point(12, 0);
            this.opnlQuery.Name = "opnlQuery";
            this.opnlQuery.Padding = new System.Windows.Forms.Padding(3, 4, 1, 3);
            this.opnlQuery.Size = new System.Drawing.Size(56, 35);
            this.opnlQuery.TabIndex = 9;
            this.opnlQuery.Visible = false;
            // 
            // btnQuery
            // 
            this.btnQuery.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnQuery.DialogName = null;
            this.btnQuery.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.Cancel;
            this.btnQuery.Location = new System.Drawing.Point(3, 4);
            this.btnQuery.MenuName2 = null;
            this.btnQuery.MenuName3 = null;
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(50, 28);
            this.btnQuery.TabIndex = 1;
            this.btnQuery.Text = "查询";
            this.btnQuery.Visible = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // context
            // 
            this.context.DropShadowEnabled = false;
            this.context.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.context.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.改单ToolStripMenuItem,
            this.盘口价改单ToolStripMenuItem,
            this.撤单ToolStripMenuItem,
            this.全部撤单ToolStripMenuItem,
            this.条件撤单ToolStripMenuItem,
            this.toolStripSeparator2,
            this.查询ToolStripMenuItem,
            this.重置查询ToolStripMenuItem});
            this.context.Name = "context";
            this.context.Size = new System.Drawing.Size(125, 120);
            // 
            // 撤单ToolStripMenuItem
            // 
            this.撤单ToolStripMenuItem.Name = "撤单ToolStripMenuItem";
            this.撤单ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.撤单ToolStripMenuItem.Text = "撤单";
            this.撤单ToolStripMenuItem.Click += new System.EventHandler(this.撤单ToolStripMenuItem_Click);
            // 
            // 全部撤单ToolStripMenuItem
            // 
            this.全部撤单ToolStripMenuItem.Name = "全部撤单ToolStripMenuItem";
            this.全部撤单ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.全部撤单ToolStripMenuItem.Text = "全部撤单";
            this.全部撤单ToolStripMenuItem.Click += new System.EventHandler(this.全部撤单ToolStripMenuItem_Click);
            // 
            // 条件撤单ToolStripMenuItem
            // 
            this.条件撤单ToolStripMenuItem.Name = "条件撤单ToolStripMenuItem";
            this.条件撤单ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.条件撤单ToolStripMenuItem.Text = "条件撤单";
            this.条件撤单ToolStripMenuItem.Click += new System.EventHandler(this.条件撤单ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(121, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // 查询ToolStripMenuItem
            // 
            this.查询ToolStripMenuItem.Name = "查询ToolStripMenuItem";
            this.查询ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.查询ToolStripMenuItem.Text = "查询";
            this.查询ToolStripMenuItem.Visible = false;
            this.查询ToolStripMenuItem.Click += new System.EventHandler(this.查询ToolStripMenuItem_Click);
            // 
            // 重置查询ToolStripMenuItem
            // 
            this.重置查询ToolStripMenuItem.Name = "重置查询ToolStripMenuItem";
            this.重置查询ToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.重置查询ToolStripMenuItem.Text = "重置查询";
            this.重置查询ToolStripMenuItem.Visible = false;
            this.重置查询ToolStripMenuItem.Click += new System.EventHandler(this.重置查询ToolStripMenuItem_Click);
            // 
            // 改单ToolStripMenuItem
            // 
            this.改单ToolStripMenuItem.Name = "改单ToolStripMenuItem";
            this.改单ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.改单ToolStripMenuItem.Text = "改单(订正委托)";
            this.改单ToolStripMenuItem.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // 盘口价改单ToolStripMenuItem
            // 
            this.盘口价改单ToolStripMenuItem.Name = "盘口价改单ToolStripMenuItem";
            this.盘口价改单ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.盘口价改单ToolStripMenuItem.Text = "盘口价改单";
            this.盘口价改单ToolStripMenuItem.Click += new System.EventHandler(this.btnQuoteChange_Click);
            // 
            // tlsEntrust
            // 
            this.tlsEntrust.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colPrimaryKey,
            this.colParentKey,
            this.colInsBatchSerialNo,
            this.colInsId,
            this.colFundName,
            this.colAssetName,
            this.colCombiName,
            this.colReportCode,
            this.colStockName,
            this.colEntrustDirection,
            this.colInsPrice,
            this.colInsBalance,
            this.colEntrustAmount,
            this.colEntrustBalance,
            this.colDealAvgPrice,
            this.colDealAmount,
            this.colDealRatio,
            this.colEntrustRatio,
            this.colInsStatus,
            this.colCancelOperator,
            this.colDirectOperator,
            this.treeListColumn1,
            this.treeListColumn2,
            this.colBoardBlockType,
            this.colTargetAssetName,
            this.colTargetCombiName,
            this.colCashType,
            this.colLinkMan,
            this.colPhoneNo,
            this.colRivalSeat,
            this.colEngagedNo,
            this.colRivalTradercode,
            this.colCompactNo,
            this.colSzBondTradeMethod,
            this.oTreeListColumn1,
            this.oTreeListColumn2,
            this.oTreeListColumn3,
            this.oTreeListColumn4});
            this.tlsEntrust.ContextMenuStrip = this.context;
            this.tlsEntrust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlsEntrust.FixedLineWidth = 1;
            this.tlsEntrust.Font = new System.Drawing.Font("宋体", 9F);
            this.tlsEntrust.KeyFieldName = "PrimaryKey";
            this.tlsEntrust.Location = new System.Drawing.Point(0, 0);
            this.tlsEntrust.Name = "tlsEntrust";
            this.tlsEntrust.NodeDoubleClick = false;
            this.tlsEntrust.NodeDoubleClickExpaned = true;
            this.tlsEntrust.OptionsBehavior.Editable = false;
            this.tlsEntrust.OptionsSelection.MultiSelect = true;
            this.tlsEntrust.OptionsView.AutoWidth = false;
            this.tlsEntrust.OptionsView.EnableAppearanceEvenRow = true;
            this.tlsEntrust.OptionsView.EnableAppearanceOddRow = true;
            this.tlsEntrust.ParentFieldName = "ParentKey";
            this.tlsEntrust.RestoreNodeData = false;
            this.tlsEntrust.SetFocusedNoded = false;
            this.tlsEntrust.Size = new System.Drawing.Size(1159, 399);
            this.tlsEntrust.TabIndex = 27;
            this.tlsEntrust.UseDisabledStatePainter = false;
            this.tlsEntrust.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.tlsEntrust_CustomDrawNodeCell);
            this.tlsEntrust.DoubleClick += new System.EventHandler(this.Entrust_DoubleClick);
            // 
            // colPrimaryKey
            // 
            this.colPrimaryKey.Caption = "主键";
            this.colPrimaryKey.FieldName = "PrimaryKey";
            this.colPrimaryKey.IsCustomImageColumn = false;
            this.colPrimaryKey.Name = "colPrimaryKey";
            this.colPrimaryKey.OptionsColumn.AllowEdit = false;
            // 
            // colParentKey
            // 
            this.colParentKey.Caption = "父键";
            this.colParentKey.FieldName = "ParentKey";
            this.colParentKey.IsCustomImageColumn = false;
            this.colParentKey.Name = "colParentKey";
            this.colParentKey.OptionsColumn.AllowEdit = false;
            // 
            // colInsBatchSerialNo
            // 
            this.colInsBatchSerialNo.Caption = "批量指令号";
            this.colInsBatchSerialNo.FieldName = "InsSerialNo";
            this.colInsBatchSerialNo.IsCustomImageColumn = false;
            this.colInsBatchSerialNo.Name = "colInsBatchSerialNo";
            this.colInsBatchSerialNo.OptionsColumn.AllowEdit = false;
            this.colInsBatchSerialNo.Visible = true;
            this.colInsBatchSerialNo.VisibleIndex = 0;
            this.colInsBatchSerialNo.Width = 90;
            // 
            // colInsId
            // 
            this.colInsId.Caption = "指令编号";
            this.colInsId.FieldName = "InstructionNo";
            this.colInsId.IsCustomImageColumn = false;
            this.colInsId.Name = "colInsId";
            this.colInsId.OptionsColumn.AllowEdit = false;
            this.colInsId.Visible = true;
            this.colInsId.VisibleIndex = 1;
            // 
            // colFundName
            // 
            this.colFundName.Caption = "基金";
            this.colFundName.FieldName = "FundName";
            this.colFundName.IsCustomImageColumn = false;
            this.colFundName.Name = "colFundName";
            this.colFundName.OptionsColumn.AllowEdit = false;
            this.colFundName.Visible = true;
            this.colFundName.VisibleIndex = 21;
            // 
            // colAssetName
            // 
            this.colAssetName.Caption = "产品";
            this.colAssetName.FieldName = "AssetName";
            this.colAssetName.IsCustomImageColumn = false;
            this.colAssetName.Name = "colAssetName";
            this.colAssetName.OptionsColumn.AllowEdit = false;
            this.colAssetName.Visible = true;
            this.colAssetName.VisibleIndex = 22;
            // 
            // colCombiName
            // 
            this.colCombiName.Caption = "组合";
            this.colCombiName.FieldName = "CombiName";
            this.colCombiName.IsCustomImageColumn = false;
            this.colCombiName.Name = "colCombiName";
            this.colCombiName.OptionsColumn.AllowEdit = false;
            this.colCombiName.Visible = true;
            this.colCombiName.VisibleIndex = 23;
            // 
            // colReportCode
            // 
            this.colReportCode.Caption = "报单号";
            this.colReportCode.FieldName = "ReportCode";
            this.colReportCode.IsCustomImageColumn = false;
            this.colReportCode.Name = "colReportCode";
            this.colReportCode.OptionsColumn.AllowEdit = false;
            this.colReportCode.Visible = true;
            this.colReportCode.VisibleIndex = 3;
            // 
            // colStockName
            // 
            this.colStockName.Caption = "证券名称";
            this.colStockName.FieldName = "InsName";
            this.colStockName.IsCustomImageColumn = false;
            this.colStockName.Name = "colStockName";
            this.colStockName.OptionsColumn.AllowEdit = false;
            this.colStockName.Visible = true;
            this.colStockName.VisibleIndex = 4;
            // 
            // colEntrustDirection
            // 
            this.colEntrustDirection.Caption = "买卖方向";
            this.colEntrustDirection.FieldName = "EntrustDirection";
            this.colEntrustDirection.IsCustomImageColumn = false;
            this.colEntrustDirection.Name = "colEntrustDirection";
            this.colEntrustDirection.OptionsColumn.AllowEdit = false;
            this.colEntrustDirection.Visible = true;
            this.colEntrustDirection.VisibleIndex = 5;
            // 
            // colInsPrice
            // 
            this.colInsPrice.Caption = "指令价格";
            this.colInsPrice.FieldName = "InstructionPrice";
            this.colInsPrice.IsCustomImageColumn = false;
            this.colInsPrice.Name = "colInsPrice";
            this.colInsPrice.OptionsColumn.AllowEdit = false;
            this.colInsPrice.Visible = true;
            this.colInsPrice.VisibleIndex = 7;
            // 
            // colInsBalance
            // 
            this.colInsBalance.Caption = "指令金额";
            this.colInsBalance.FieldName = "InsBalance";
            this.colInsBalance.IsCustomImageColumn = false;
            this.colInsBalance.Name = "colInsBalance";
            this.colInsBalance.OptionsColumn.AllowEdit = false;
            this.colInsBalance.Visible = true;
            this.colInsBalance.VisibleIndex = 19;
            // 
            // colEntrustAmount
            // 
            this.colEntrustAmount.Caption = "委托数量";
            this.colEntrustAmount.FieldName = "EntrustAmount";
            this.colEntrustAmount.IsCustomImageColumn = false;
            this.colEntrustAmount.Name = "colEntrustAmount";
            this.colEntrustAmount.OptionsColumn.AllowEdit = false;
            this.colEntrustAmount.Visible = true;
            this.colEntrustAmount.VisibleIndex = 8;
            // 
            // colEntrustBalance
            // 
            this.colEntrustBalance.Caption = "委托金额";
            this.colEntrustBalance.FieldName = "EntrustBalance";
            this.colEntrustBalance.IsCustomImageColumn = false;
            this.colEntrustBalance.Name = "colEntrustBalance";
            this.colEntrustBalance.OptionsColumn.AllowEdit = false;
            this.colEntrustBalance.Visible = true;
            this.colEntrustBalance.VisibleIndex = 9;
            // 
            // colDealAvgPrice
            // 
            this.colDealAvgPrice.Caption = "成交均价";
            this.colDealAvgPrice.FieldName = "DealAvgPrice";
            this.colDealAvgPrice.IsCustomImageColumn = false;
            this.colDealAvgPrice.Name = "colDealAvgPrice";
            this.colDealAvgPrice.OptionsColumn.AllowEdit = false;
            this.colDealAvgPrice.Visible = true;
            this.colDealAvgPrice.VisibleIndex = 11;
            // 
            // colDealAmount
            // 
            this.colDealAmount.Caption = "成交数量";
            this.colDealAmount.FieldName = "DealAmount";
            this.colDealAmount.IsCustomImageColumn = false;
            this.colDealAmount.Name = "colDealAmount";
            this.colDealAmount.OptionsColumn.AllowEdit = false;
            this.colDealAmount.Visible = true;
            this.colDealAmount.VisibleIndex = 12;
            // 
            // colDealRatio
            // 
            this.colDealRatio.Caption = "成交比例";
            this.colDealRatio.FieldName = "DealRatio";
            this.colDealRatio.IsCustomImageColumn = false;
            this.colDealRatio.Name = "colDealRatio";
            this.colDealRatio.OptionsColumn.AllowEdit = false;
            this.colDealRatio.Visible = true;
            this.colDealRatio.VisibleIndex = 13;
            // 
            // colEntrustRatio
            // 
            this.colEntrustRatio.Caption = "委托比例";
            this.colEntrustRatio.FieldName = "EntrustRatio";
            this.colEntrustRatio.IsCustomImageColumn = false;
            this.colEntrustRatio.Name = "colEntrustRatio";
            this.colEntrustRatio.OptionsColumn.AllowEdit = false;
            this.colEntrustRatio.Visible = true;
            this.colEntrustRatio.VisibleIndex = 18;
            // 
            // colInsStatus
            // 
            this.colInsStatus.Caption = "指令状态";
            this.colInsStatus.FieldName = "InsStatus";
            this.colInsStatus.IsCustomImageColumn = false;
            this.colInsStatus.Name = "colInsStatus";
            this.colInsStatus.OptionsColumn.AllowEdit = false;
            this.colInsStatus.Visible = true;
            this.colInsStatus.VisibleIndex = 20;
            // 
            // colCancelOperator
            // 
            this.colCancelOperator.Caption = "处理人";
            this.colCancelOperator.FieldName = "CancelOperator";
            this.colCancelOperator.IsCustomImageColumn = false;
            this.colCancelOperator.Name = "colCancelOperator";
            this.colCancelOperator.OptionsColumn.AllowEdit = false;
            // 
            // colDirectOperator
            // 
            this.colDirectOperator.Caption = "下单人";
            this.colDirectOperator.FieldName = "DirectOperator";
            this.colDirectOperator.IsCustomImageColumn = false;
            this.colDirectOperator.Name = "colDirectOperator";
            this.colDirectOperator.OptionsColumn.AllowEdit = false;
            this.colDirectOperator.Visible = true;
            this.colDirectOperator.VisibleIndex = 24;
            // 
            // treeListColumn1
            // 
            this.treeListColumn1.Caption = "成交价格";
            this.treeListColumn1.FieldName = "DealPrice";
            this.treeListColumn1.IsCustomImageColumn = false;
            this.treeListColumn1.Name = "treeListColumn1";
            this.treeListColumn1.OptionsColumn.AllowEdit = false;
            this.treeListColumn1.Visible = true;
            this.treeListColumn1.VisibleIndex = 10;
            // 
            // treeListColumn2
            // 
            this.treeListColumn2.Caption = "账户";
            this.treeListColumn2.FieldName = "FundAccount";
            this.treeListColumn2.IsCustomImageColumn = false;
            this.treeListColumn2.Name = "treeListColumn2";
            this.treeListColumn2.OptionsColumn.AllowEdit = false;
            this.treeListColumn2.Visible = true;
            this.treeListColumn2.VisibleIndex = 2;
            // 
            // colBoardBlockType
            // 
            this.colBoardBlockType.Caption = "交易板块";
            this.colBoardBlockType.FieldName = "SectorName";
            this.colBoardBlockType.IsCustomImageColumn = false;
            this.colBoardBlockType.Name = "colBoardBlockType";
            this.colBoardBlockType.OptionsColumn.AllowEdit = false;
            this.colBoardBlockType.Visible = true;
            this.colBoardBlockType.VisibleIndex = 25;
            // 
            // colTargetAssetName
            // 
            this.colTargetAssetName.Caption = "交易对手产品";
            this.colTargetAssetName.FieldName = "TargetAssetName";
            this.colTargetAssetName.IsCustomImageColumn = false;
            this.colTargetAssetName.Name = "colTargetAssetName";
            this.colTargetAssetName.OptionsColumn.AllowEdit = false;
            // 
            // colTargetCombiName
            // 
            this.colTargetCombiName.Caption = "交易对手组合";
            this.colTargetCombiName.FieldName = "TargetUnitName";
            this.colTargetCombiName.IsCustomImageColumn = false;
            this.colTargetCombiName.Name = "colTargetCombiName";
            this.colTargetCombiName.OptionsColumn.AllowEdit = false;
            // 
            // colCashType
            // 
            this.colCashType.Caption = "头寸性质";
            this.colCashType.FieldName = "CashType";
            this.colCashType.IsCustomImageColumn = false;
            this.colCashType.Name = "colCashType";
            this.colCashType.OptionsColumn.AllowEdit = false;
            // 
            // colLinkMan
            // 
            this.colLinkMan.Caption = "交易对手联系人";
            this.colLinkMan.FieldName = "LinkMan";
            this.colLinkMan.IsCustomImageColumn = false;
            this.colLinkMan.Name = "colLinkMan";
            this.colLinkMan.OptionsColumn.AllowEdit = false;
            // 
            // colPhoneNo
            // 
            this.colPhoneNo.Caption = "交易对手联系电话";
            this.colPhoneNo.FieldName = "PhoneNo";
            this.colPhoneNo.IsCustomImageColumn = false;
            this.colPhoneNo.Name = "colPhoneNo";
            this.colPhoneNo.OptionsColumn.AllowEdit = false;
            // 
            // colRivalSeat
            // 
            this.colRivalSeat.Caption = "交易对手交易单元";
            this.colRivalSeat.FieldName = "SeatNo";
            this.colRivalSeat.IsCustomImageColumn = false;
            this.colRivalSeat.Name = "colRivalSeat";
            this.colRivalSeat.OptionsColumn.AllowEdit = false;
            // 
            // colEngagedNo
            // 
            this.colEngagedNo.Caption = "约定号";
            this.colEngagedNo.FieldName = "EngagedNo";
            this.colEngagedNo.IsCustomImageColumn = false;
            this.colEngagedNo.Name = "colEngagedNo";
            this.colEngagedNo.OptionsColumn.AllowEdit = false;
            // 
            // colRivalTradercode
            // 
            this.colRivalTradercode.Caption = "交易对手席位号";
            this.colRivalTradercode.FieldName = "RivalTradercode";
            this.colRivalTradercode.IsCustomImageColumn = false;
            this.colRivalTradercode.Name = "colRivalTradercode";
            this.colRivalTradercode.OptionsColumn.AllowEdit = false;
            // 
            // colCompactNo
            // 
            this.colCompactNo.Caption = "合同编号";
            this.colCompactNo.FieldName = "CompactNo";
            this.colCompactNo.IsCustomImageColumn = false;
            this.colCompactNo.Name = "colCompactNo";
            this.colCompactNo.OptionsColumn.AllowEdit = false;
            // 
            // oSeparateLabel1
            // 
            this.oSeparateLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.oSeparateLabel1.Location = new System.Drawing.Point(0, 399);
            this.oSeparateLabel1.Name = "oSeparateLabel1";
            this.oSeparateLabel1.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.VioletBlue;
            this.oSeparateLabel1.Size = new System.Drawing.Size(1159, 1);
            this.oSeparateLabel1.TabIndex = 28;
            this.oSeparateLabel1.UseBorderColorStyle = true;
            // 
            // colSzBondTradeMethod
            // 
            this.colSzBondTradeMethod.Caption = "成交方式";
            this.colSzBondTradeMethod.FieldName = "TradeTypeName";
            this.colSzBondTradeMethod.IsCustomImageColumn = false;
            this.colSzBondTradeMethod.Name = "colSzBondTradeMethod";
            this.colSzBondTradeMethod.OptionsColumn.AllowEdit = false;
            this.colSzBondTradeMethod.Visible = true;
            this.colSzBondTradeMethod.VisibleIndex = 6;
            // 
            // oTreeListColumn1
            // 
            this.oTreeListColumn1.Caption = "成交金额";
            this.oTreeListColumn1.FieldName = "DealBalance";
            this.oTreeListColumn1.IsCustomImageColumn = false;
            this.oTreeListColumn1.Name = "oTreeListColumn1";
            this.oTreeListColumn1.OptionsColumn.AllowEdit = false;
            this.oTreeListColumn1.Visible = true;
            this.oTreeListColumn1.VisibleIndex = 14;
            // 
            // oTreeListColumn2
            // 
            this.oTreeListColumn2.Caption = "约定号";
            this.oTreeListColumn2.FieldName = "EngagedNo";
            this.oTreeListColumn2.IsCustomImageColumn = false;
            this.oTreeListColumn2.Name = "oTreeListColumn2";
            this.oTreeListColumn2.OptionsColumn.AllowEdit = false;
            this.oTreeListColumn2.Visible = true;
            this.oTreeListColumn2.VisibleIndex = 15;
            // 
            // oTreeListColumn3
            // 
            this.oTreeListColumn3.Caption = "成交编号";
            this.oTreeListColumn3.FieldName = "dealCode";
            this.oTreeListColumn3.IsCustomImageColumn = false;
            this.oTreeListColumn3.Name = "oTreeListColumn3";
            this.oTreeListColumn3.OptionsColumn.AllowEdit = false;
            this.oTreeListColumn3.Visible = true;
            this.oTreeListColumn3.VisibleIndex = 16;
            // 
            // oTreeListColumn4
            // 
            this.oTreeListColumn4.Caption = "成交时间";
            this.oTreeListColumn4.FieldName = "dealTime";
            this.oTreeListColumn4.IsCustomImageColumn = false;
            this.oTreeListColumn4.Name = "oTreeListColumn4";
            this.oTreeListColumn4.OptionsColumn.AllowEdit = false;
            this.oTreeListColumn4.Visible = true;
            this.oTreeListColumn4.VisibleIndex = 17;
            // 
            // AllEntrustTreePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tlsEntrust);
            this.Controls.Add(this.oSeparateLabel1);
            this.Controls.Add(this.opnlTile);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "AllEntrustTreePanel";
            this.Size = new System.Drawing.Size(1159, 435);
            this.Load += new System.EventHandler(this.SpotEntrustPanel_Load);
            this.opnlTile.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.oPanel1.ResumeLayout(false);
            this.opnlCondition.ResumeLayout(false);
            this.opnlCancel.ResumeLayout(false);
            this.opnlCancelAll.ResumeLayout(false);
            this.opnlQuery.ResumeLayout(false);
            this.context.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tlsEntrust)).EndInit();
            this.ResumeLayout(false);

        }
        private BRITEREX.BaseControlWF.OContextMenuStrip context;
        private System.Windows.Forms.ToolStripMenuItem 查询ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 重置查询ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 改单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 盘口价改单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 撤单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全部撤单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 条件撤单ToolStripMenuItem;

        #endregion

        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colPrimaryKey;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colParentKey;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colInsBatchSerialNo;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colInsId;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colFundName;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colAssetName;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colCombiName;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colReportCode;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colStockName;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colEntrustDirection;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colInsPrice;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colInsBalance;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colEntrustAmount;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colEntrustBalance;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colDealAvgPrice;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colDealAmount;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colDealRatio;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colEntrustRatio;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colInsStatus;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colCancelOperator;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colDirectOperator;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn treeListColumn1;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn treeListColumn2;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colBoardBlockType;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colTargetAssetName;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colTargetCombiName;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colCashType;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colLinkMan;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colPhoneNo;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colRivalSeat;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colEngagedNo;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colRivalTradercode;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colCompactNo;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabel1;
        private BRITEREX.BaseControlWF.OPanel opnlTile;
        private BRITEREX.BizControlWF.GridControls.OTreeList tlsEntrust;
        private BaseControlWF.OFlatButtonH28 btnQuery;
        private BRITEREX.BaseControlWF.OFlatButtonH28 btnCondition;
        private BRITEREX.BaseControlWF.OPanel opnlCondition;
        private BRITEREX.BaseControlWF.OPanel opnlCancel;
        private BRITEREX.BaseControlWF.OFlatButtonH28 btnCancelAll;
        private BRITEREX.BaseControlWF.OPanel opnlCancelAll;
        private BRITEREX.BaseControlWF.OFlatButtonH28 btnCancel;
        private BRITEREX.BaseControlWF.OPanel pnlStatus;
        private BRITEREX.BaseControlWF.ORadioButton rbtAbolish;
        private BRITEREX.BaseControlWF.ORadioButton rbtUnfinish;
        private BRITEREX.BaseControlWF.ORadioButton rbtAll;
        private BRITEREX.BaseControlWF.ORadioButton rbtFinish;
        private BRITEREX.BaseControlWF.ORadioButton rbtCancel;
        private BRITEREX.BaseControlWF.OPanel oPanel1;
        private BRITEREX.BaseControlWF.ORadioButton rbtAllAlgo;
        private BaseControlWF.OPanel opnlQuery;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabel;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colSzBondTradeMethod;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn oTreeListColumn1;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn oTreeListColumn2;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn oTreeListColumn3;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn oTreeListColumn4;
    }
}

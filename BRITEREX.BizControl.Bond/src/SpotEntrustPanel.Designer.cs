using System.Drawing;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF.GridControls;
using HSUCF.Controls;

namespace BRITEREX.BizControl.Bond
{
    partial class SpotEntrustPanel
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.opnlTile = new BRITEREX.BaseControlWF.OPanel();
            this.pnlSum = new BRITEREX.BaseControlWF.OPanel();
            this.oSeparateLabelSum = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.rbtNoSum = new BRITEREX.BaseControlWF.ORadioButton();
            this.rbtSum = new BRITEREX.BaseControlWF.ORadioButton();
            this.pnlStatus = new BRITEREX.BaseControlWF.OPanel();
            this.oSeparateLabel = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.rbtAbolish = new BRITEREX.BaseControlWF.ORadioButton();
            this.rbtCancel = new BRITEREX.BaseControlWF.ORadioButton();
            this.rbtFinish = new BRITEREX.BaseControlWF.ORadioButton();
            this.rbtUnfinish = new BRITEREX.BaseControlWF.ORadioButton();
            this.rbtAll = new BRITEREX.BaseControlWF.ORadioButton();
            this.opnlCondition = new BRITEREX.BaseControlWF.OPanel();
            this.btnCondition = new BRITEREX.BaseControlWF.OFlatButtonH28();
            this.opnlCancel = new BRITEREX.BaseControlWF.OPanel();
            this.btnCancelAll = new BRITEREX.BaseControlWF.OFlatButtonH28();
            this.opnlCancelAll = new BRITEREX.BaseControlWF.OPanel();
            this.btnCancel = new BRITEREX.BaseControlWF.OFlatButtonH28();
            this.opnlChangeOne = new BRITEREX.BaseControlWF.OPanel();
            this.btnChangeOne = new BRITEREX.BaseControlWF.OFlatButtonH28();
            this.opnlChange = new BRITEREX.BaseControlWF.OPanel();
            this.btnQuoteChange = new BRITEREX.BaseControlWF.OFlatButtonH28();
            this.btnChange = new BRITEREX.BaseControlWF.OFlatButtonH28();
            this.oPnlQuery = new BRITEREX.BaseControlWF.OPanel();
            this.btnQuery = new BRITEREX.BaseControlWF.OFlatButtonH28();
            this.gcEntrust = new BRITEREX.BizControlWF.GridControls.OGridControl();
            this.context = new BRITEREX.BaseControlWF.OContextMenuStrip(this.components);
            this.一键改单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.改单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.盘口价改单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.撤单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.全部撤单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.条件撤单ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.重置查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gvEntrust = new BRITEREX.BizControlWF.GridControls.OGridView();
            this.oSeparateLabel1 = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.opnlTile.SuspendLayout();
            this.pnlSum.SuspendLayout();
            this.pnlStatus.SuspendLayout();
            this.opnlCondition.SuspendLayout();
            this.opnlCancel.SuspendLayout();
            this.opnlCancelAll.SuspendLayout();
            this.opnlChangeOne.SuspendLayout();
            this.opnlChange.SuspendLayout();
            this.oPnlQuery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcEntrust)).BeginInit();
            this.context.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gvEntrust)).BeginInit();
            this.SuspendLayout();
            // 
            // opnlTile
            // 
            this.opnlTile.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.BackColor3;
            this.opnlTile.Controls.Add(this.pnlSum);
            this.opnlTile.Controls.Add(this.pnlStatus);
            this.opnlTile.Controls.Add(this.opnlCondition);
            this.opnlTile.Controls.Add(this.opnlCancel);
            this.opnlTile.Controls.Add(this.opnlCancelAll);
            this.opnlTile.Controls.Add(this.opnlChangeOne);
            this.opnlTile.Controls.Add(this.opnlChange);
            this.opnlTile.Controls.Add(this.oPnlQuery);
            this.opnlTile.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.opnlTile.Location = new System.Drawing.Point(0, 403);
            this.opnlTile.Name = "opnlTile";
            this.opnlTile.Padding = new System.Windows.Forms.Padding(12, 0, 0, 0);
            this.opnlTile.Size = new System.Drawing.Size(1159, 32);
            this.opnlTile.TabIndex = 6;
            // 
            // pnlSum
            // 
            this.pnlSum.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.BackColor3;
            this.pnlSum.Controls.Add(this.oSeparateLabelSum);
            this.pnlSum.Controls.Add(this.rbtNoSum);
            this.pnlSum.Controls.Add(this.rbtSum);
            this.pnlSum.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSum.Location = new System.Drawing.Point(803, 0);
            this.pnlSum.Margin = new System.Windows.Forms.Padding(0);
            this.pnlSum.Name = "pnlSum";
            this.pnlSum.Size = new System.Drawing.Size(210, 32);
            this.pnlSum.TabIndex = 8;
            // 
            // oSeparateLabelSum
            // 
            this.oSeparateLabelSum.Location = new System.Drawing.Point(0, 2);
            this.oSeparateLabelSum.Name = "oSeparateLabelSum";
            this.oSeparateLabelSum.SeparateDirection = BRITEREX.BaseControlWF.SeparateDirection.Vertical;
            this.oSeparateLabelSum.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.Line3;
            this.oSeparateLabelSum.Size = new System.Drawing.Size(1, 32);
            this.oSeparateLabelSum.TabIndex = 15;
            this.oSeparateLabelSum.UseBorderColorStyle = true;
            // 
            // rbtNoSum
            // 
            this.rbtNoSum.AutoSize = false;
            this.rbtNoSum.BackColor = System.Drawing.Color.Transparent;
            this.rbtNoSum.Checked = true;
            this.rbtNoSum.Font = new System.Drawing.Font("宋体", 9F);
            this.rbtNoSum.Location = new System.Drawing.Point(135, 1);
            this.rbtNoSum.Margin = new System.Windows.Forms.Padding(0);
            this.rbtNoSum.Name = "rbtNoSum";
            this.rbtNoSum.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtNoSum.Size = new System.Drawing.Size(74, 30);
            this.rbtNoSum.TabIndex = 4;
            this.rbtNoSum.TabStop = true;
            this.rbtNoSum.Text = "不汇总";
            this.rbtNoSum.UseVisualStyleBackColor = true;
            // 
            // rbtSum
            // 
            this.rbtSum.AutoSize = false;
            this.rbtSum.BackColor = System.Drawing.Color.Transparent;
            this.rbtSum.Font = new System.Drawing.Font("宋体", 9F);
            this.rbtSum.Location = new System.Drawing.Point(0, 2);
            this.rbtSum.Margin = new System.Windows.Forms.Padding(0);
            this.rbtSum.Name = "rbtSum";
            this.rbtSum.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtSum.Size = new System.Drawing.Size(139, 30);
            this.rbtSum.TabIndex = 3;
            this.rbtSum.Text = "按证券方向汇总";
            this.rbtSum.UseVisualStyleBackColor = true;
            this.rbtSum.CheckedChanged += new System.EventHandler(this.rbtSum_CheckedChanged);
            // 
            // pnlStatus
            // 
            this.pnlStatus.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.BackColor3;
            this.pnlStatus.Controls.Add(this.oSeparateLabel);
            this.pnlStatus.Controls.Add(this.rbtAbolish);
            this.pnlStatus.Controls.Add(this.rbtCancel);
            this.pnlStatus.Controls.Add(this.rbtFinish);
            this.pnlStatus.Controls.Add(this.rbtUnfinish);
            this.pnlStatus.Controls.Add(this.rbtAll);
            this.pnlStatus.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlStatus.Font = new System.Drawing.Font("宋体", 9F);
            this.pnlStatus.ForeColor = System.Drawing.Color.FromArgb(221, 221, 221);
            this.pnlStatus.Location = new System.Drawing.Point(498, 0);
            this.pnlStatus.Name = "pnlStatus";
            this.pnlStatus.Padding = new System.Windows.Forms.Padding(20, 0, 0, 0);
            this.pnlStatus.Size = new System.Drawing.Size(305, 32);
            this.pnlStatus.TabIndex = 7;
            // 
            // oSeparateLabel
            // 
            this.oSeparateLabel.Location = new System.Drawing.Point(8, 0);
            this.oSeparateLabel.Name = "oSeparateLabel";
            this.oSeparateLabel.SeparateDirection = BRITEREX.BaseControlWF.SeparateDirection.Vertical;
            this.oSeparateLabel.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.Line3;
            this.oSeparateLabel.Size = new System.Drawing.Size(1, 32);
            this.oSeparateLabel.TabIndex = 13;
            this.oSeparateLabel.UseBorderColorStyle = true;
            // 
            // rbtAbolish
            // 
            this.rbtAbolish.AutoSize = false;
            this.rbtAbolish.BackColor = System.Drawing.Color.Transparent;
            this.rbtAbolish.Font = new System.Drawing.Font("宋体", 9F);
            this.rbtAbolish.Location = new System.Drawing.Point(234, 0);
            this.rbtAbolish.Margin = new System.Windows.Forms.Padding(0);
            this.rbtAbolish.Name = "rbtAbolish";
            this.rbtAbolish.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtAbolish.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.Style3;
            this.rbtAbolish.Size = new System.Drawing.Size(61, 32);
            this.rbtAbolish.TabIndex = 9;
            this.rbtAbolish.Text = "废单";
            this.rbtAbolish.UseVisualStyleBackColor = true;
            this.rbtAbolish.CheckedChanged += new System.EventHandler(this.rbtAbolish_CheckedChanged);
            // 
            // rbtCancel
            // 
            this.rbtCancel.AutoSize = false;
            this.rbtCancel.BackColor = System.Drawing.Color.Transparent;
            this.rbtCancel.Font = new System.Drawing.Font("宋体", 9F);
            this.rbtCancel.Location = new System.Drawing.Point(179, 0);
            this.rbtCancel.Margin = new System.Windows.Forms.Padding(0);
            this.rbtCancel.Name = "rbtCancel";
            this.rbtCancel.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtCancel.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.Style3;
            this.rbtCancel.Size = new System.Drawing.Size(61, 32);
            this.rbtCancel.TabIndex = 8;
            this.rbtCancel.Text = "已撤";
            this.rbtCancel.UseVisualStyleBackColor = true;
            this.rbtCancel.CheckedChanged += new System.EventHandler(this.rbtCancel_CheckedChanged);
            // 
            // rbtFinish
            // 
            this.rbtFinish.AutoSize = false;
            this.rbtFinish.BackColor = System.Drawing.Color.Transparent;
            this.rbtFinish.Font = new System.Drawing.Font("宋体", 9F);
            this.rbtFinish.Location = new System.Drawing.Point(122, 0);
            this.rbtFinish.Margin = new System.Windows.Forms.Padding(0);
            this.rbtFinish.Name = "rbtFinish";
            this.rbtFinish.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtFinish.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.Style3;
            this.rbtFinish.Size = new System.Drawing.Size(61, 32);
            this.rbtFinish.TabIndex = 7;
            this.rbtFinish.Text = "已成";
            this.rbtFinish.UseVisualStyleBackColor = true;
            this.rbtFinish.CheckedChanged += new System.EventHandler(this.rbtFinish_CheckedChanged);
            // 
            // rbtUnfinish
            // 
            this.rbtUnfinish.AutoSize = false;
            this.rbtUnfinish.BackColor = System.Drawing.Color.Transparent;
            this.rbtUnfinish.Font = new System.Drawing.Font("宋体", 9F);
            this.rbtUnfinish.Location = new System.Drawing.Point(65, 0);
            this.rbtUnfinish.Margin = new System.Windows.Forms.Padding(0);
            this.rbtUnfinish.Name = "rbtUnfinish";
            this.rbtUnfinish.Padding = new System.Windows.Forms.Padding(9, 0, 9, 0);
            this.rbtUnfinish.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.Style3;
            this.rbtUnfinish.Size = new System.Drawing.Size(61, 32);
            this.rbtUnfinish.TabIndex = 5;
            this.rbtUnfinish.Text = "未成";
            this.rbtUnfinish.UseVisualStyleBackColor = true;
            this.rbtUnfinish.CheckedChanged += new System.EventHandler(this.rbtUnfinish_CheckedChanged);
            // 
            // rbtAll
            // 
            this.rbtAll.AutoSize = false;
            this.rbtAll.BackColor = System.Drawing.Color.Transparent;
            this.rbtAll.Checked = true;
            this.rbtAll.Font = new System.Drawing.Font("宋体", 9F);
            this.rbtAll.Location = new System.Drawing.Point(8, 0);
            this.rbtAll.Margin = new System.Windows.Forms.Padding(0);
            this.rbtAll.Name = "rbtAll";
            this.rbtAll.Padding = new System.Windows.Forms.Padding(9, 0, 0, 0);
            this.rbtAll.RadioStyle = BRITEREX.BaseControlWF.ORadioButtonStyle.Style3;
            this.rbtAll.Size = new System.Drawing.Size(61, 32);
            this.rbtAll.TabIndex = 4;
            this.rbtAll.TabStop = true;
            this.rbtAll.Text = "全部";
            this.rbtAll.UseVisualStyleBackColor = true;
            this.rbtAll.CheckedChanged += new System.EventHandler(this.rbtAll_CheckedChanged);
            // 
            // opnlCondition
            // 
            this.opnlCondition.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.BackColor3;
            this.opnlCondition.Controls.Add(this.btnCondition);
            this.opnlCondition.Dock = System.Windows.Forms.DockStyle.Left;
            this.opnlCondition.Location = new System.Drawing.Point(418, 0);
            this.opnlCondition.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.opnlCondition.Name = "opnlCondition";
            this.opnlCondition.Size = new System.Drawing.Size(80, 32);
            this.opnlCondition.TabIndex = 5;
            // 
            // btnCondition
            // 
            this.btnCondition.DialogName = null;
            this.btnCondition.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.Width76;
            this.btnCondition.Location = new System.Drawing.Point(-1, 2);
            this.btnCondition.MenuName2 = null;
            this.btnCondition.MenuName3 = null;
            this.btnCondition.Name = "btnCondition";
            this.btnCondition.RadioStyle = HSUCF.Controls.RadioStyle.Style2;
            this.btnCondition.Size = new System.Drawing.Size(76, 28);
            this.btnCondition.TabIndex = 0;
            this.btnCondition.Text = "条件撤单";
            this.btnCondition.Click += new System.EventHandler(this.btnCondition_Click);
            // 
            // opnlCancel
            // 
            this.opnlCancel.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.BackColor3;
            this.opnlCancel.Controls.Add(this.btnCancelAll);
            this.opnlCancel.Dock = System.Windows.Forms.DockStyle.Left;
            this.opnlCancel.Location = new System.Drawing.Point(342, 0);
            this.opnlCancel.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.opnlCancel.Name = "opnlCancel";
            this.opnlCancel.Size = new System.Drawing.Size(76, 32);
            this.opnlCancel.TabIndex = 4;
            // 
            // btnCancelAll
            // 
            this.btnCancelAll.DialogName = null;
            this.btnCancelAll.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.Width76;
            this.btnCancelAll.Location = new System.Drawing.Point(0, 2);
            this.btnCancelAll.MenuName2 = null;
            this.btnCancelAll.MenuName3 = null;
            this.btnCancelAll.Name = "btnCancelAll";
            this.btnCancelAll.RadioStyle = HSUCF.Controls.RadioStyle.Style2;
            this.btnCancelAll.Size = new System.Drawing.Size(76, 28);
            this.btnCancelAll.TabIndex = 0;
            this.btnCancelAll.Text = "全部撤单";
            this.btnCancelAll.Click += new System.EventHandler(this.btnCancelAll_Click);
            // 
            // opnlCancelAll
            // 
            this.opnlCancelAll.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.BackColor3;
            this.opnlCancelAll.Controls.Add(this.btnCancel);
            this.opnlCancelAll.Dock = System.Windows.Forms.DockStyle.Left;
            this.opnlCancelAll.Location = new System.Drawing.Point(292, 0);
            this.opnlCancelAll.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.opnlCancelAll.Name = "opnlCancelAll";
            this.opnlCancelAll.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.opnlCancelAll.Size = new System.Drawing.Size(50, 32);
            this.opnlCancelAll.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogName = null;
            this.btnCancel.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.Width50;
            this.btnCancel.Location = new System.Drawing.Point(2, 2);
            this.btnCancel.MenuName2 = null;
            this.btnCancel.MenuName3 = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RadioStyle = HSUCF.Controls.RadioStyle.None;
            this.btnCancel.Size = new System.Drawing.Size(50, 28);
            this.btnCancel.TabIndex = 0;
            this.btnCancel.Text = "撤单";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // opnlChangeOne
            // 
            this.opnlChangeOne.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.BackColor3;
            this.opnlChangeOne.Controls.Add(this.btnChangeOne);
            this.opnlChangeOne.Dock = System.Windows.Forms.DockStyle.Left;
            this.opnlChangeOne.Location = new System.Drawing.Point(217, 0);
            this.opnlChangeOne.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.opnlChangeOne.Name = "opnlChangeOne";
            this.opnlChangeOne.Padding = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.opnlChangeOne.Size = new System.Drawing.Size(75, 32);
            this.opnlChangeOne.TabIndex = 2;
            this.opnlChangeOne.Visible = false;
            // 
            // btnChangeOne
            // 
            this.btnChangeOne.DialogName = null;
            this.btnChangeOne.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.Width76;
            this.btnChangeOne.Location = new System.Drawing.Point(-1, 2);
            this.btnChangeOne.MenuName2 = null;
            this.btnChangeOne.MenuName3 = null;
            this.btnChangeOne.Name = "btnChangeOne";
            this.btnChangeOne.Size = new System.Drawing.Size(76, 28);
            this.btnChangeOne.TabIndex = 0;
            this.btnChangeOne.Text = "一键改单";
            this.btnChangeOne.Click += new System.EventHandler(this.btnChangeOne_Click);
            // 
            // opnlChange
            // 
            this.opnlChange.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.BackColor3;
            this.opnlChange.Controls.Add(this.btnQuoteChange);
            this.opnlChange.Controls.Add(this.btnChange);
            this.opnlChange.Dock = System.Windows.Forms.DockStyle.Left;
            this.opnlChange.Location = new System.Drawing.Point(62, 0);
            this.opnlChange.Name = "opnlChange";
            this.opnlChange.Padding = new System.Windows.Forms.Padding(3, 2, 1, 2);
            this.opnlChange.Size = new System.Drawing.Size(155, 32);
            this.opnlChange.TabIndex = 1;
            this.opnlChange.Visible = false;
            // 
            // btnQuoteChange
            // 
            this.btnQuoteChange.DialogName = null;
            this.btnQuoteChange.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnQuoteChange.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.Width76;
            this.btnQuoteChange.Location = new System.Drawing.Point(78, 2);
            this.btnQuoteChange.MenuName2 = null;
            this.btnQuoteChange.MenuName3 = null;
            this.btnQuoteChange.Name = "btnQuoteChange";
            this.btnQuoteChange.Size = new System.Drawing.Size(76, 28);
            this.btnQuoteChange.TabIndex = 18;
            this.btnQuoteChange.Text = "盘口价改单";
            this.btnQuoteChange.Visible = false;
            this.btnQuoteChange.Click += new System.EventHandler(this.btnQuoteChange_Click);
            // 
            // btnChange
            // 
            this.btnChange.DialogName = null;
            this.btnChange.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.Width76;
            this.btnChange.Location = new System.Drawing.Point(3, 2);
            this.btnChange.MenuName2 = null;
            this.btnChange.MenuName3 = null;
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(76, 28);
            this.btnChange.TabIndex = 0;
            this.btnChange.Text = "改单";
            this.btnChange.Visible = false;
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // oPnlQuery
            // 
            this.oPnlQuery.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.BackColor3;
            this.oPnlQuery.Controls.Add(this.btnQuery);
            this.oPnlQuery.Dock = System.Windows.Forms.DockStyle.Left;
            this.oPnlQuery.Location = new System.Drawing.Point(12, 0);
            this.oPnlQuery.Margin = new System.Windows.Forms.Padding(0);
            this.oPnlQuery.Name = "oPnlQuery";
            this.oPnlQuery.Padding = new System.Windows.Forms.Padding(3, 0, 1, 0);
            this.oPnlQuery.Size = new System.Drawing.Size(50, 32);
            this.oPnlQuery.TabIndex = 0;
            this.oPnlQuery.Visible = false;
            // 
            // btnQuery
            // 
            this.btnQuery.DialogName = null;
            this.btnQuery.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.Width50;
            this.btnQuery.Location = new System.Drawing.Point(0, 2);
            this.btnQuery.MenuName2 = null;
            this.btnQuery.MenuName3 = null;
            this.btnQuery.Name = "btnQuery";
            this.btnQuery.Size = new System.Drawing.Size(50, 28);
            this.btnQuery.TabIndex = 0;
            this.btnQuery.Text = "查询";
            this.btnQuery.Visible = false;
            this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
            // 
            // gcEntrust
            // 
            this.gcEntrust.BottomLineColor = System.Drawing.Color.Black;
            this.gcEntrust.ContextMenuStrip = this.context;
            this.gcEntrust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcEntrust.IsDrawBottomLine = false;
            this.gcEntrust.Location = new System.Drawing.Point(0, 0);
            this.gcEntrust.MainView = this.gvEntrust;
            this.gcEntrust.Margin = new System.Windows.Forms.Padding(0);
            this.gcEntrust.Name = "gcEntrust";
            this.gcEntrust.Size = new System.Drawing.Size(1159, 402);
            this.gcEntrust.TabIndex = 0;
            this.gcEntrust.UseDisabledStatePainter = false;
            this.gcEntrust.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvEntrust});
            this.gcEntrust.DoubleClick += new System.EventHandler(this.gcEntrust_DoubleClick);
            // 
            // context
            // 
            this.context.DropShadowEnabled = false;
            this.context.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.context.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.一键改单ToolStripMenuItem,
            this.改单ToolStripMenuItem,
            this.盘口价改单ToolStripMenuItem,
            this.撤单ToolStripMenuItem,
            this.全部撤单ToolStripMenuItem,
            this.条件撤单ToolStripMenuItem,
            this.toolStripSeparator2,
            this.查询ToolStripMenuItem,
            this.重置查询ToolStripMenuItem});
            this.context.Name = "context";
            this.context.Size = new System.Drawing.Size(137, 186);
            // 
            // 一键改单ToolStripMenuItem
            // 
            this.一键改单ToolStripMenuItem.Name = "一键改单ToolStripMenuItem";
            this.一键改单ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.一键改单ToolStripMenuItem.Text = "一键改单";
            this.一键改单ToolStripMenuItem.Click += new System.EventHandler(this.一键改单ToolStripMenuItem_Click);
            // 
            // 改单ToolStripMenuItem
            // 
            this.改单ToolStripMenuItem.Name = "改单ToolStripMenuItem";
            this.改单ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.改单ToolStripMenuItem.Text = "改单";
            this.改单ToolStripMenuItem.Click += new System.EventHandler(this.改单ToolStripMenuItem_Click);
            // 
            // 盘口价改单ToolStripMenuItem
            // 
            this.盘口价改单ToolStripMenuItem.Name = "盘口价改单ToolStripMenuItem";
            this.盘口价改单ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.盘口价改单ToolStripMenuItem.Text = "盘口价改单";
            this.盘口价改单ToolStripMenuItem.Click += new System.EventHandler(this.盘口价改单ToolStripMenuItem_Click);
            // 
            // 撤单ToolStripMenuItem
            // 
            this.撤单ToolStripMenuItem.Name = "撤单ToolStripMenuItem";
            this.撤单ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.撤单ToolStripMenuItem.Text = "撤单";
            this.撤单ToolStripMenuItem.Click += new System.EventHandler(this.撤单ToolStripMenuItem_Click);
            // 
            // 全部撤单ToolStripMenuItem
            // 
            this.全部撤单ToolStripMenuItem.Name = "全部撤单ToolStripMenuItem";
            this.全部撤单ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.全部撤单ToolStripMenuItem.Text = "全部撤单";
            this.全部撤单ToolStripMenuItem.Click += new System.EventHandler(this.全部撤单ToolStripMenuItem_Click);
            // 
            // 条件撤单ToolStripMenuItem
            // 
            this.条件撤单ToolStripMenuItem.Name = "条件撤单ToolStripMenuItem";
            this.条件撤单ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.条件撤单ToolStripMenuItem.Text = "条件撤单";
            this.条件撤单ToolStripMenuItem.Click += new System.EventHandler(this.条件撤单ToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(133, 6);
            this.toolStripSeparator2.Visible = false;
            // 
            // 查询ToolStripMenuItem
            // 
            this.查询ToolStripMenuItem.Name = "查询ToolStripMenuItem";
            this.查询ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.查询ToolStripMenuItem.Text = "查询";
            this.查询ToolStripMenuItem.Visible = false;
            this.查询ToolStripMenuItem.Click += new System.EventHandler(this.查询ToolStripMenuItem_Click);
            // 
            // 重置查询ToolStripMenuItem
            // 
            this.重置查询ToolStripMenuItem.Name = "重置查询ToolStripMenuItem";
            this.重置查询ToolStripMenuItem.Size = new System.Drawing.Size(136, 22);
            this.重置查询ToolStripMenuItem.Text = "重置查询";
            this.重置查询ToolStripMenuItem.Visible = false;
            this.重置查询ToolStripMenuItem.Click += new System.EventHandler(this.重置查询ToolStripMenuItem_Click);
            // 
            // gvEntrust
            // 
            this.gvEntrust.GridControl = this.gcEntrust;
            this.gvEntrust.IsCustomSort = false;
            this.gvEntrust.Name = "gvEntrust";
            this.gvEntrust.OFindControlView = null;
            this.gvEntrust.RefreshDataAction = null;
            this.gvEntrust.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvEntrust_RowCellStyle);
            this.gvEntrust.CustomRowFilter += new DevExpress.XtraGrid.Views.Base.RowFilterEventHandler(this.gvEntrust_CustomRowFilter);
            // 
            // oSeparateLabel1
            // 
            this.oSeparateLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.oSeparateLabel1.Location = new System.Drawing.Point(0, 402);
            this.oSeparateLabel1.Name = "oSeparateLabel1";
            this.oSeparateLabel1.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.Line3;
            this.oSeparateLabel1.Size = new System.Drawing.Size(1159, 1);
            this.oSeparateLabel1.TabIndex = 7;
            this.oSeparateLabel1.UseBorderColorStyle = true;
            // 
            // SpotEntrustPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcEntrust);
            this.Controls.Add(this.oSeparateLabel1);
            this.Controls.Add(this.opnlTile);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "SpotEntrustPanel";
            this.Size = new System.Drawing.Size(1159, 435);
            this.Load += new System.EventHandler(this.SpotEntrustPanel_Load);
            this.opnlTile.ResumeLayout(false);
            this.pnlSum.ResumeLayout(false);
            this.pnlStatus.ResumeLayout(false);
            this.opnlCondition.ResumeLayout(false);
            this.opnlCancel.ResumeLayout(false);
            this.opnlCancelAll.ResumeLayout(false);
            this.opnlChangeOne.ResumeLayout(false);
            this.opnlChange.ResumeLayout(false);
            this.oPnlQuery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcEntrust)).EndInit();
            this.context.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gvEntrust)).EndInit();
            this.ResumeLayout(false);

        }

        private BRITEREX.BizControlWF.GridControls.OGridControl gcEntrust;
        private BRITEREX.BaseControlWF.OContextMenuStrip context;
        private System.Windows.Forms.ToolStripMenuItem 改单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 撤单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 全部撤单ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 条件撤单ToolStripMenuItem;
        private BRITEREX.BizControlWF.GridControls.OGridView gvEntrust;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem 查询ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 重置查询ToolStripMenuItem;
        private BRITEREX.BaseControlWF.OPanel opnlTile;
        private BRITEREX.BaseControlWF.OPanel pnlSum;
        private BRITEREX.BaseControlWF.ORadioButton rbtNoSum;
        private BRITEREX.BaseControlWF.ORadioButton rbtSum;
        private BRITEREX.BaseControlWF.OPanel pnlStatus;
        private BRITEREX.BaseControlWF.ORadioButton rbtAbolish;
        private BRITEREX.BaseControlWF.ORadioButton rbtCancel;
        private BRITEREX.BaseControlWF.ORadioButton rbtFinish;
        private BRITEREX.BaseControlWF.ORadioButton rbtUnfinish;
        private BRITEREX.BaseControlWF.ORadioButton rbtAll;
        private BRITEREX.BaseControlWF.OFlatButtonH28 btnCondition;
        private BRITEREX.BaseControlWF.OFlatButtonH28 btnChange;
        private BRITEREX.BaseControlWF.OFlatButtonH28 btnQuery;
        private BRITEREX.BaseControlWF.OPanel opnlCondition;
        private BRITEREX.BaseControlWF.OPanel opnlCancel;
        private BRITEREX.BaseControlWF.OPanel opnlCancelAll;
        private BRITEREX.BaseControlWF.OPanel opnlChange;
        private BRITEREX.BaseControlWF.OPanel oPnlQuery;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabel;
        private BRITEREX.BaseControlWF.OFlatButtonH28 btnCancelAll;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabelSum;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabel1;
        private BRITEREX.BaseControlWF.OPanel opnlChangeOne;
        private BRITEREX.BaseControlWF.OFlatButtonH28 btnChangeOne;
        private BRITEREX.BaseControlWF.OFlatButtonH28 btnCancel;
        private System.Windows.Forms.ToolStripMenuItem 一键改单ToolStripMenuItem;
        private BRITEREX.BaseControlWF.OFlatButtonH28 btnQuoteChange;
        private System.Windows.Forms.ToolStripMenuItem 盘口价改单ToolStripMenuItem;
    }
}

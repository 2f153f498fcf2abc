namespace BRITEREX.BizControl.Bond
{
    partial class InsPositionPanel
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
        /// 设计器支持所需的方法
        /// </summary>
        private void InitializeComponent()
        {
            this.gcPosition = new BRITEREX.BizControlWF.GridControls.OGridControl();
            this.gvPosition = new BRITEREX.BizControlWF.GridControls.OGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPosition)).BeginInit();
            this.SuspendLayout();
            // 
            // gcPosition
            // 
            this.gcPosition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcPosition.IsDrawBottomLine = false;
            this.gcPosition.Location = new System.Drawing.Point(0, 0);
            this.gcPosition.MainView = this.gvPosition;
            this.gcPosition.Name = "gcPosition";
            this.gcPosition.Size = new System.Drawing.Size(1136, 321);
            this.gcPosition.TabIndex = 2;
            this.gcPosition.UseDisabledStatePainter = false;
            this.gcPosition.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvPosition});
            this.gcPosition.DoubleClick += new System.EventHandler(this.gcPosition_DoubleClick);
            // 
            // gvPosition
            // 
            this.gvPosition.GridControl = this.gcPosition;
            this.gvPosition.GridViewName = "Bond_Position";
            this.gvPosition.IsCustomSort = false;
            this.gvPosition.Name = "gvPosition";
            this.gvPosition.OFindControlView = null;
            this.gvPosition.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvPosition.RefreshDataAction = null;
            this.gvPosition.RowCellStyle += new DevExpress.XtraGrid.Views.Grid.RowCellStyleEventHandler(this.gvPosition_RowCellStyle);
            this.gvPosition.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gvPosition_CustomColumnDisplayText);
            // 
            // InsPositionPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcPosition);
            this.Name = "InsPositionPanel";
            this.Size = new System.Drawing.Size(1136, 321);
            ((System.ComponentModel.ISupportInitialize)(this.gcPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvPosition)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BRITEREX.BizControlWF.GridControls.OGridControl gcPosition;
        private BRITEREX.BizControlWF.GridControls.OGridView gvPosition;
    }
}

namespace BRITEREX.Menu.Ins.Bond
{
    partial class BondInsView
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tabBondIns = new BRITEREX.BaseControlWF.ODevTabControl();
            this.tabSingle = new DevExpress.XtraTab.XtraTabPage();
            this.tabInsAdmin = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.tabBondIns)).BeginInit();
            this.tabBondIns.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabBondIns
            // 
            this.tabBondIns.Cursor = System.Windows.Forms.Cursors.Default;
            this.tabBondIns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabBondIns.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tabBondIns.Location = new System.Drawing.Point(0, 0);
            this.tabBondIns.Name = "tabBondIns";
            this.tabBondIns.SelectedTabPage = this.tabSingle;
            this.tabBondIns.Size = new System.Drawing.Size(805, 618);
            this.tabBondIns.TabControlName = "tabBondIns";
            this.tabBondIns.TabIndex = 1;
            this.tabBondIns.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabSingle,
            this.tabInsAdmin});
            this.tabBondIns.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabBondIns_SelectedPageChanged);
            // 
            // tabSingle
            // 
            this.tabSingle.Appearance.PageClient.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.tabSingle.Appearance.PageClient.Options.UseBackColor = true;
            this.tabSingle.Name = "tabSingle";
            this.tabSingle.Size = new System.Drawing.Size(805, 581);
            this.tabSingle.Text = "产品指令";
            // 
            // tabInsAdmin
            // 
            this.tabInsAdmin.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabInsAdmin.Name = "tabInsAdmin";
            this.tabInsAdmin.Size = new System.Drawing.Size(805, 581);
            this.tabInsAdmin.Text = "指令管理";
            // 
            // BondInsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabBondIns);
            this.Name = "BondInsView";
            this.Size = new System.Drawing.Size(805, 618);
            ((System.ComponentModel.ISupportInitialize)(this.tabBondIns)).EndInit();
            this.tabBondIns.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private BRITEREX.BaseControlWF.ODevTabControl tabBondIns;
        private DevExpress.XtraTab.XtraTabPage tabSingle;
        private DevExpress.XtraTab.XtraTabPage tabInsAdmin;

    }
}

/*
 * Shows, in one grid, entrust rows from the SpotEntrust and FixedEntrust caches. Rows are filtered
 * to one instruction id, optionally one market and report code, and to rows whose EntrustStatus is
 * not an uppercase letter. The constructor builds a MultiCacheViewController, registers one
 * predicate per cache that reads the instance filter fields when it runs, and loads the view. The
 * InsId and InsStockCache setters change those fields and call RefreshFromCache, as do becoming
 * visible and Close. A RowCellStyle handler colours the InsName cell according to the entrust
 * status.
 */
using System;
using System.ComponentModel;
using BRITEREX.BaseControlWF;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using BRITEREX.GlobalContext;
using BRITEREX.BizControlWF;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.BizControlWF.GridControls;
using System.Drawing;
using BRITEREX.Common;
using BRITEREX.ThemeWF;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.BizControl.Bond;
using IClientCacheReader = BRITEREX.Cache.EquityCache.IClientCacheReader;

namespace BRITEREX.Menu.Ins.Bond
{
    [Description("指令委托信息显示控件")]
    public class InsEntrustGrid : OUserControl
    {
        private MultiCacheViewController<ISpotMergeEntrustEntity> _entrustCacheView = null;
        /// <summary>
        /// Filter state read by both predicates: -1 and an empty code mean no stock-level filter,
        /// and either one set turns it on.
        /// </summary>
        int insId = -1;
        string localReportCode = "";
        int localMarketNo = -1;
        /// <summary>
        /// Orders by EntrustNo only, and equal numbers yield More.
        /// </summary>
        private static SortFunc<ISpotMergeEntrustEntity> s_CostomSortFunc = new SortFunc<ISpotMergeEntrustEntity>((p, q) =>
        {
            return p.EntrustNo < q.EntrustNo ? SortResult.Less : SortResult.More;
        });

        public int InsId
        {
            set
            {
                if (FormHelper.IsDesignMode())
                    return;
                // Refreshes on a new id or while a stock filter is still set, and clears that
                // filter so only InsID is matched.
                if (insId != value || localReportCode != "" || localMarketNo != -1)
                {
                    insId = value;
                    localMarketNo = -1;
                    localReportCode = "";
                    _entrustCacheView.RefreshFromCache();
                }
            }
        }

        public IEquityInsStockCache InsStockCache
        {
            set
            {
                if (FormHelper.IsDesignMode())
                    return;
                // All three values are compared, so switching stock under the same instruction
                // still refreshes.
                if (insId != value.InsId || localReportCode != value.ReportCode || localMarketNo != value.MarketNo)
                {
                    insId = value.InsId;
                    localReportCode = value.ReportCode;
                    localMarketNo = value.MarketNo;
                    _entrustCacheView.RefreshFromCache();
                }
            }
            
        }

        [Category("杂项"), Description("F5刷新事件")]
        public event Action<object, EventArgs> RefreshData;

        public InsEntrustGrid()
        {
            
            InitializeComponent();
            // Assigned before the design-mode check, so the view is named in the designer too.
            gvInsEntrust.GridViewName = "InsEntrustGrid_" + this.Name;
            if (FormHelper.IsDesignMode())
                return;
            if (_entrustCacheView == null)
            {
                _entrustCacheView = new MultiCacheViewController<ISpotMergeEntrustEntity>(gcInsEntrust, s_CostomSortFunc, 1000, true);
                Dictionary<string, Predicate<InsEntrustViewModel>> queryIndex = new Dictionary<string, Predicate<InsEntrustViewModel>>();
                // Both branches drop rows whose EntrustStatus is an uppercase letter: status '4'
                // or 'a' passes, 'A' does not. The key is "-1", since insId is -1 at construction.
                queryIndex.Add(insId.ToString(), param => (localMarketNo != -1 || localReportCode != "") ? param.InsID == insId && param.MarketNo == localMarketNo && param.StockCode == localReportCode && !Char.IsUpper(param.EntrustStatus) : param.InsID == insId && !Char.IsUpper(param.EntrustStatus));
                _entrustCacheView.CacheSubscribe<ISpotEntrustCache, InsEntrustViewModel>(GContext.Get<IClientCacheReader>().SpotEntrust, queryIndex);
                Dictionary<string, Predicate<InsEntrustViewModel2>> queryIndex2 = new Dictionary<string, Predicate<InsEntrustViewModel2>>();
                // Same rule for fixed-income rows typed as InsEntrustViewModel2.
                queryIndex2.Add(insId.ToString(), param => (localMarketNo != -1 || localReportCode != "") ? (param.InsID == insId && param.MarketNo == localMarketNo && param.StockCode == localReportCode && !Char.IsUpper(param.EntrustStatus)) : param.InsID == insId && !Char.IsUpper(param.EntrustStatus));
                _entrustCacheView.CacheSubscribe<IFixedEntrustCache, InsEntrustViewModel2>(GContext.Get<IClientCacheReader>().FixedEntrust, queryIndex2);

                // Set after both subscriptions and before CacheViewLoad, which runs last.
                _entrustCacheView.InsertDataReverse = true;
                _entrustCacheView.CacheViewLoad();
            }
            else
                _entrustCacheView.RefreshFromCache();
        }


        private void gvInsEntrust_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e == null) return;
            // Only InsName cells are styled; every other column keeps its default appearance.
            if (e.Column.FieldName != "InsName") return;
            // The row is cast to each view-model type because the grid holds rows from both
            // caches.
            InsEntrustViewModel vm1 = gvInsEntrust.GetRow(e.RowHandle) as InsEntrustViewModel;
            InsEntrustViewModel2 vm2 = gvInsEntrust.GetRow(e.RowHandle) as InsEntrustViewModel2;
            if (vm1 == null && vm2 == null) return;
            // The font is set before the status is read, so rows whose status matches no case
            // still get it.
            e.Appearance.Font = OSkinManager.FontPools.MicrosoftYaHei10;

            // Takes the status from whichever cast succeeded. If both succeed, '-' is used, which
            // matches no case and leaves the colour unchanged.
            char s = vm1 == null && vm2 != null ? vm2.EntrustStatus : vm1 != null && vm2 == null ? vm1.EntrustStatus : '-'; //有一个NULL
            // Statuses not listed, such as 'b', keep the default colour.
            switch (s)
            {
                // '0', '1', '2', '3', '6', '8' and 'a' all fall through to 交易状态文字_正在进行中.
                case '0':

                case '1':

                case '2':

                case '3':

                case '6':

                case '8':

                case 'a':
                    e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_正在进行中;
                    break;
                // '4' and '7' use 交易状态文字_完成.
                case '4':

                case '7':
                    e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_完成;
                    break;
                // '5', '9' and 'c' use 交易状态文字_停用拒绝. Uppercase statuses never reach here because
                // the predicates drop them.
                case '5':

                case '9':

                case 'c':
                    e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_停用拒绝;
                    break;

            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // The design-mode check comes after the base call, so the base behaviour still runs in
            // the designer.
            if (FormHelper.IsDesignMode())
                return;
            // Re-filters each time the control is shown, so changes made while it was hidden
            // appear.
            if (this.Visible)
                _entrustCacheView.RefreshFromCache();
        }

        private void gcInsEntrust_RefreshData(object sender, EventArgs e)
        {
            // Forwards the grid's refresh with the grid as sender; nothing happens when no handler
            // is attached.
            if (null != RefreshData) RefreshData(sender, e);
        }

        public void Close()
        {
            // Re-runs the filters against the caches; unlike a dispose, the controller stays live.
            _entrustCacheView.RefreshFromCache();
        }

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
            this.gcInsEntrust = new BRITEREX.BizControlWF.GridControls.OGridControl();
            this.gvInsEntrust = new BRITEREX.BizControlWF.GridControls.OGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gcInsEntrust)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInsEntrust)).BeginInit();
            this.SuspendLayout();
            // 
            // InsEntrustGrid
            // 
            this.gcInsEntrust.Dock = DockStyle.Fill;
            this.gcInsEntrust.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gcInsEntrust.IsDrawBottomLine = false;
            this.gcInsEntrust.Location = new System.Drawing.Point(0, 0);
            this.gcInsEntrust.MainView = this.gvInsEntrust;
            this.gcInsEntrust.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gcInsEntrust.Name = "InsEntrustGrid";
            this.gcInsEntrust.Size = new System.Drawing.Size(793, 246);
            this.gcInsEntrust.TabIndex = 0;
            this.gcInsEntrust.UseDisabledStatePainter = false;
            this.gcInsEntrust.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvInsEntrust });
            this.gcInsEntrust.RefreshData += new EventHandler<EventArgs>(gcInsEntrust_RefreshData);
            // 
            // InsEntrustView
            // 
            this.gvInsEntrust.GridControl = this.gcInsEntrust;
            this.gvInsEntrust.IsCustomSort = false;
            this.gvInsEntrust.Name = "gvInsEntrust";
            this.gvInsEntrust.OFindControlView = null;
            this.gvInsEntrust.OptionsView.ShowFilterPanelMode =  DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvInsEntrust.RefreshDataAction = null;
            this.gvInsEntrust.RowCellStyle += gvInsEntrust_RowCellStyle;
            // 
            // InsEntrustControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcInsEntrust);
            this.Font = new Font("微软雅黑", 9.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "InsEntrustControl";
            this.Size = new System.Drawing.Size(793, 246);
            ((System.ComponentModel.ISupportInitialize)(this.gcInsEntrust)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInsEntrust)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private OGridControl gcInsEntrust;
        private OGridView gvInsEntrust;
    }
}

/*
 * Shows, in one grid, the deal rows of the SpotRealdeal and FixedRealDeal caches, filtered to one
 * instruction id and, when set, one market and report code. The constructor builds a
 * MultiCacheViewController over the grid, registers one predicate per cache and loads the view.
 * The predicates read the instance filter fields each time they run, so the InsId and
 * InsStockCache setters only change those fields and call RefreshFromCache to re-filter. The
 * grid's F5 refresh is passed on through RefreshData, and Close disposes the controller.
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
    [Description("指令成交委托显示控件")]
    public class InsDealGrid : OUserControl
    {
        /// <summary>
        /// Created only outside design mode, so it stays null in the designer; that is why both
        /// setters return early in design mode.
        /// </summary>
        private MultiCacheViewController<ISpotMergeDealEntity> _entrustCacheView = null;
        /// <summary>
        /// Filter state read by both predicates: insId is -1 until an id is set, and a market
        /// number other than -1 or a non-empty report code turns on the stock-level match.
        /// </summary>
        int insId = -1;
        string localReportCode = "";
        int localMarketNo = -1;

        public int InsId
        {
            set
            {
                if (FormHelper.IsDesignMode())
                    return;
                // Refreshes when the id changes or a stock filter is still set. For example, after
                // InsStockCache chose id 5 with market 1, setting InsId = 5 clears market and code
                // so all rows of instruction 5 show again.
                if (insId != value || localReportCode !="" || localMarketNo != -1)
                {
                    insId = value;
                    localReportCode = "";
                    localMarketNo = -1;
                    _entrustCacheView.RefreshFromCache();
                }
            }
        }

        public IEquityInsStockCache InsStockCache
        {
            set
            {
                if(FormHelper.IsDesignMode())
                    return;
                // All three values are compared, so picking another stock under the same
                // instruction still refreshes.
                if (insId != value.InsId || localReportCode != value.ReportCode || localMarketNo != value.MarketNo)
                {
                    insId = value.InsId;
                    localReportCode = value.ReportCode;
                    localMarketNo = value.MarketNo;
                    _entrustCacheView.RefreshFromCache();
                }
            }
        }

        /// <summary>
        /// Orders by InsID only, and equal ids yield More, so comparing 5 with 5 returns More in
        /// either order.
        /// </summary>
        private static SortFunc<ISpotMergeDealEntity> s_CostomSortFunc = new SortFunc<ISpotMergeDealEntity>((p, q) =>
        {
            return p.InsID < q.InsID ? SortResult.Less : SortResult.More;
        });

        [Category("杂项"), Description("F5刷新事件")]
        public event Action<object, EventArgs> RefreshData;

        public InsDealGrid()
        {
            InitializeComponent();
            // Set before the design-mode check, so the view name is also assigned in the designer.
            gvInsCon.GridViewName = "InsDealGrid_" + this.Name;
            if (FormHelper.IsDesignMode())
                return;
            if (_entrustCacheView == null)
            {
                _entrustCacheView = new MultiCacheViewController<ISpotMergeDealEntity>(gcInsCon, s_CostomSortFunc, 1000, true);
                Dictionary<string, Predicate<InsDealViewModel>> queryIndex = new Dictionary<string, Predicate<InsDealViewModel>>();
                // The key is insId.ToString() at construction time, that is "-1". The lambda reads
                // the fields at each evaluation: with market 1 or a code set, a row must match id,
                // market and code; with market -1 and an empty code only InsID is compared.
                queryIndex.Add(insId.ToString(), paramIn => (localMarketNo != -1 || localReportCode != "") ? (paramIn.InsID == insId && paramIn.MarketNo == localMarketNo && paramIn.StockCode == localReportCode) : paramIn.InsID == insId);
                _entrustCacheView.CacheSubscribe<ISpotRealdealCache, InsDealViewModel>(GContext.Get<IClientCacheReader>().SpotRealdeal,
                    queryIndex);
                Dictionary<string, Predicate<InsDealViewModel2>> queryIndex2 = new Dictionary<string, Predicate<InsDealViewModel2>>();
                // Same filter for the fixed-income deal rows, typed as InsDealViewModel2.
                queryIndex2.Add(insId.ToString(), param => (localMarketNo != -1 || localReportCode != "") ? (param.InsID == insId && param.MarketNo == localMarketNo && param.StockCode == localReportCode) : param.InsID == insId);
                _entrustCacheView.CacheSubscribe<IFixedRealDealCache, InsDealViewModel2>(GContext.Get<IClientCacheReader>().FixedRealDeal,
                    queryIndex2);
                
                // Set after both subscriptions and before CacheViewLoad, which runs last.
                _entrustCacheView.InsertDataReverse = true;
                _entrustCacheView.CacheViewLoad();
            }
            else
                _entrustCacheView.RefreshFromCache();
        }

        private void gvInsCon_ImageCellCustomImage(object sender, ImageCellCustomImageArgs e)
        {
        }

        private void gcInsCon_RefreshData(object sender, EventArgs e)
        {
            // Forwards the grid's refresh with the grid as sender; nothing happens when no handler
            // is attached.
            if (null != RefreshData) RefreshData(sender, e);
        }

        public void Close()
        {
            // Disposes the controller; the setters and the grid use it afterwards only through
            // RefreshFromCache.
            _entrustCacheView.Dispose();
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
            this.gcInsCon = new BRITEREX.BizControlWF.GridControls.OGridControl();
            this.gvInsCon = new BRITEREX.BizControlWF.GridControls.OGridView();

            ((System.ComponentModel.ISupportInitialize)(this.gcInsCon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInsCon)).BeginInit();
            this.SuspendLayout();
            // 
            // gcInsCon
            // 
            this.gcInsCon.Dock = DockStyle.Fill;
            this.gcInsCon.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gcInsCon.IsDrawBottomLine = false;
            this.gcInsCon.Location = new System.Drawing.Point(0, 0);
            this.gcInsCon.MainView = this.gvInsCon;
            this.gcInsCon.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gcInsCon.Name = "InsEntrustGrid";
            this.gcInsCon.Size = new System.Drawing.Size(728, 212);
            this.gcInsCon.TabIndex = 0;
            this.gcInsCon.UseDisabledStatePainter = false;
            this.gcInsCon.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gvInsCon });
            this.gcInsCon.RefreshData += new EventHandler<EventArgs>(gcInsCon_RefreshData);
            // 
            // gvInsCon
            // 
            this.gvInsCon.GridControl = this.gcInsCon;
            this.gvInsCon.Name = "InsConView";
            this.gvInsCon.OptionsView.ShowFilterPanelMode =  DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvInsCon.RefreshDataAction = null;
            this.gvInsCon.ImageCellCustomImage += new EventHandler<ImageCellCustomImageArgs>(gvInsCon_ImageCellCustomImage);

            // 
            // InsEntrustControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColorStyle = OUserControl.UserctrlBackColorEnums.Default;
            this.Controls.Add(this.gcInsCon);
            this.Font = new Font("微软雅黑", 9.0F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "InsEntrustControl";
            this.Size = new System.Drawing.Size(728, 212);
            ((System.ComponentModel.ISupportInitialize)(this.gcInsCon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvInsCon)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;
        private OGridControl gcInsCon;
        private OGridView gvInsCon;
    }
}

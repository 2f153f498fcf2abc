/*
 * Shows bond deal-declare quotes from the client cache in a grid, filtered and sorted on the
 * client. OnLoad binds an OCacheViewController to the DealDeclareQuotation cache, passing
 * IDealDeclareQuotationCacheFilter and sort, then registers AsyncReload as a recurring handler.
 * AsyncReload restarts RefreshView through the AsyncManager, which pulls fresh data from the
 * server and hands the redraw back through CallView. The shared _param holds the current query. It
 * is set either by CacheViewRefresh(param) or by the stock search box, and the filter reads it on
 * every RefreshFromCache. Double-clicking a row raises QuoteDoubleClick with that row's entity.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;
using BRITEREX.BizControlWF.GridControls;
using System.ComponentModel;
using BRITEREX.GlobalContext;
using BRITEREX.TaskWF;
using BRITEREX.BizControl.Bond.Properties;
using IClientCacheReader = BRITEREX.Cache.EquityCache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 债券成交申报行情Panel
    /// </summary>
    [ToolboxItem(true)]
    public class DealDeclareQuotePanel : OUserControl
    {
        /// <summary>
        /// 成交申报行情
        /// </summary>
        public delegate void DoubleClickEventHandler(object sender, DealQuoteViewEntiy args);

        /// <summary>
        /// 成交申报行情面板双击事件
        /// </summary>
        [Description("成交申报行情面板双击事件")]
        [Browsable(true)]
        [Category(COMMON_CATEGORY)]
        public event DoubleClickEventHandler QuoteDoubleClick
        {
            add
            {
                // Subscribers are stored in localQuoteDoubleClick, which gvDealQuote_DoubleClick
                // invokes only when a row entity is focused.
                localQuoteDoubleClick += value;
            }
            remove
            {
                localQuoteDoubleClick -= value;
            }
        }

        /// <summary>
        /// 定义作扩展属性时统计分类的公共名称，加上这个属性的事件就会被成交申报行情的属性列表捕获
        /// </summary>
        private const string COMMON_CATEGORY = "业务控件扩展事件";
        /// <summary>
        /// Comma-separated list assigned to cmbStock.StockTypeLimit in OnLoad.
        /// </summary>
        private const string FIXED_STOCK_TYPE_LIMITE = "3,4,6,24,25,56,62,63,74,95";
        /// <summary>
        /// Created in the constructor with OnError as its error callback, so it exists before
        /// OnLoad registers AsyncReload.
        /// </summary>
        private AsyncManager _asyncManager;

        /// <summary>
        /// 初始化一个新的DealDeclareQuotePanel类的实例
        /// </summary>
        public DealDeclareQuotePanel()
        {
            _asyncManager = new AsyncManager(OnError);
            InitializeComponent();
        }
        /// <summary>
        /// 当控件显示的时候调用
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer, no cache view or auto-run handler is created, so GContext is never
            // queried and localCacheView stays null.
            if (FormHelper.IsDesignMode())
            {
                return;
            }

            // The three market constants are joined with commas to form the limit string the
            // search box expects.
            this.cmbStock.MarketLimit = ConstRepository.MarketXshg + "," + ConstRepository.MarketXshe + "," + ConstRepository.MarketXshfe;
            this.cmbStock.StockTypeLimit = DealDeclareQuotePanel.FIXED_STOCK_TYPE_LIMITE;

            // The lambda drops null entries before IDealDeclareQuotationCacheFilter dereferences
            // them; every later refresh re-runs this filter and sort.
            this.localCacheView = new OCacheViewController<DealQuoteViewEntiy, IDealDeclareQuotationCache>(gcDealQuote, GContext.Get<IClientCacheReader>().DealDeclareQuotation, cache => cache != null && this.IDealDeclareQuotationCacheFilter(cache), sort, 1000, false, true);
            this.localCacheView.CacheViewLoad();
            // RefreshNow later runs this same handler on demand through RunHandlerNow.
            this.RegisterVisibleAutoRunHandler(AsyncReload, 5000, true);
        }

        /// <summary>
        /// 排序
        /// </summary>
        /// <param name="data1"></param>
        /// <param name="data2"></param>
        /// <returns></returns>
        private SortResult sort(DealQuoteViewEntiy data1, DealQuoteViewEntiy data2)
        {
            //排序优先级
            //1. 按证券代码升序
            if (String.Compare(data1.ReportCode, data2.ReportCode) > 0) return SortResult.GreaterThen;
            // Rows are grouped by ReportCode first, so direction and price only order rows within
            // one code.
            if (String.Compare(data1.ReportCode, data2.ReportCode) < 0) return SortResult.LittleThen;

            //2.按报价方向升序
            if (data1.EntrustDirect > data2.EntrustDirect) return SortResult.GreaterThen;
            // Direction is compared by its numeric value, so the side with the lower value is
            // listed first.
            if (data1.EntrustDirect < data2.EntrustDirect) return SortResult.LittleThen;

            //3.按价格排序
            //3.1 价格买入降序
            if (data1.EntrustDirect == DealDirectType.BUY)
            {
                // Buy side sorts price descending: with buys at 100.5 and 100.2, the 100.5 row
                // returns LittleThen and comes first; on equal price the larger amount comes
                // first.
                if (data1.EntrustPrice > data2.EntrustPrice) return SortResult.LittleThen;
                if (data1.EntrustPrice < data2.EntrustPrice) return SortResult.GreaterThen;
                if (data1.EntrustAmount > data2.EntrustAmount) return SortResult.LittleThen;
                return SortResult.GreaterThen;
            }
            else
            {
                //3.2 价格卖出升序
                if (data1.EntrustPrice > data2.EntrustPrice) return SortResult.GreaterThen;
                // Sell side sorts price ascending, but on equal price the larger amount still
                // comes first, as on the buy side.
                if (data1.EntrustPrice < data2.EntrustPrice) return SortResult.LittleThen;
                if (data1.EntrustAmount > data2.EntrustAmount) return SortResult.LittleThen;
                return SortResult.GreaterThen;
            }
        }

        /// <summary>
        /// Returns true only for rows with Status '1' and a BUY or SELL direction that match every
        /// non-empty field of _param; with _param null, all such rows pass.
        /// </summary>
        private bool IDealDeclareQuotationCacheFilter(DealQuoteViewEntiy cache)
        {

            if (cache.Status != '1') return false;
            if (cache.EntrustDirect != DealDirectType.BUY && cache.EntrustDirect != DealDirectType.SELL) return false;
            if (_param == null)
            {
                return true;
            }

            // An empty Reportcode or a Market of 0 means no constraint on that field.
            if (_param.Reportcode != "" && _param.Reportcode != cache.ReportCode)
            {
                return false;
            }

            if (_param.Market != 0 && _param.Market != cache.MarketNo)
            {
                return false;
            }

            if (_param.Direction != 0)
            {
                // Direction is matched against the opposite side: a BUY query keeps only SELL
                // quotes and a SELL query keeps only BUY quotes.
                if (_param.Direction == DealDirectType.BUY && cache.EntrustDirect != DealDirectType.SELL)
                {
                    return false;
                }
                if (_param.Direction == DealDirectType.SELL && cache.EntrustDirect != DealDirectType.BUY)
                {
                    return false;
                }
                // Any non-zero direction other than BUY or SELL excludes every row.
                if (_param.Direction != DealDirectType.BUY && _param.Direction != DealDirectType.SELL)
                {
                    return false;
                }
            }

            // Blank self fields impose no constraint; each non-blank one must match the row
            // exactly.
            if (!_param.SelfCompanycode.IsNullOrWhiteSpace() && _param.SelfCompanycode != cache.SelfCompanycode)
            {
                return false;
            }

            if (!_param.SelfTradeParty.IsNullOrWhiteSpace() && _param.SelfTradeParty != cache.SelfTradeParty)
            {
                return false;
            }

            if (!_param.SelfTradercode.IsNullOrWhiteSpace() && _param.SelfTradercode != cache.SelfTradercode)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 处理异步刷新异常
        /// </summary>
        public void OnError(Exception exception)
        {
            // Every asynchronous failure is wrapped as a NET_ERROR OException and shown over the
            // parent form.
            OMsgBoxUtility.ShowException(this.FindForm(), new OException(ExceptionCode.NET_ERROR, exception, false), true);
        }

        /// <summary>
        /// 刷新
        /// </summary>
        public void RefreshData()
        {
            // This reloads DealDeclareQuotation, which the view reads; the view is
            // then redrawn at once on the calling thread.
            GContext.Get<IClientCacheReader>().DealDeclareQuotation.RefreshFromServer();

            // localCacheView is null before OnLoad and in design mode.
            if (localCacheView != null)
            {
                localCacheView.RefreshViewNow();
            }
        }

        [AutoRunGroup(AutoRunGroup.CACHED)]
        private void AsyncReload()
        {
            // Stops an in-flight RefreshView first so at most one run is active, then starts a
            // fresh one.
            if (_asyncManager.IsRunning(RefreshView))
            {
                _asyncManager.StopInvoke(RefreshView);
            }
            _asyncManager.BeginInvoke(RefreshView);
        }

        /// <summary>
        /// 异步刷新视图
        /// </summary>
        /// <param name="context"></param>
        public void RefreshView(AsyncContext context)
        {
            // Set when AsyncReload stops this run, so a superseded run does no work.
            if (context.NeedStop)
            {
                return;
            }

            try
            {
                if (localCacheView != null)
                {
                    // The server pull runs in the AsyncManager context, while CallView performs
                    // the redraw through CacheViewRefresh.
                    GContext.Get<IClientCacheReader>().DealDeclareQuotation.RefreshFromServer();
                    _asyncManager.CallView(CacheViewRefresh);
                }
            }
            catch (Exception ex)
            {
                // The failure is passed through CallView to OnError, with the AsyncReloadCacheFail
                // resource as the message.
                _asyncManager.CallView(OnError, new OException(Properties.Resources.AsyncReloadCacheFail, ex, false));
            }
        }

        private void CacheViewRefresh()
        {
            if (localCacheView != null)
            {
                localCacheView.RefreshViewNow();
            }
        }

        /// <summary>
        /// 查询Cache
        /// </summary>
        public void RefreshNow()
        {
            RunHandlerNow(AsyncReload);
        }
        QuoteQueryParam _param;
        /// <summary>
        /// 根据查询条件重新刷新
        /// </summary>
        /// <param name="param"></param>
        public void CacheViewRefresh(QuoteQueryParam param)
        {
            _param = param;
            // Detaching around ClearStockCode keeps any HSValueChanged raised by the clear from
            // replacing the param just assigned.
            cmbStock.HSValueChanged -= cmbStock_HSValueChanged;
            cmbStock.ClearStockCode();
            cmbStock.HSValueChanged += cmbStock_HSValueChanged;
            if (localCacheView != null)
            {
                // Re-applies the filter and sort using the new _param.
                localCacheView.RefreshFromCache();
            }
        }

        private void gvDealQuote_DoubleClick(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, so no event is raised.
            if (gvDealQuote.FocusedRowHandle < 0)
            {
                return;
            }

            Object obj = gvDealQuote.GetFocusedRow();
            if (obj != null && obj is DealQuoteViewEntiy && localQuoteDoubleClick != null)
            {
                localQuoteDoubleClick(this, (DealQuoteViewEntiy)obj);
            }
        }

        private void cmbStock_HSValueChanged(object sender, EventArgs e)
        {
            // Clearing the search box removes all filtering, including any direction or self
            // fields set through CacheViewRefresh(param).
            if (this.cmbStock.InputText == "")
            {
                this._param = null;
            }
            else
            {
                // The new query carries only code and market, so the direction and self-field
                // conditions from an earlier param are dropped.
                this._param = new QuoteQueryParam() { Reportcode = cmbStock.StockCode, Market = cmbStock.MarketNo };
            }
            if (localCacheView != null)
            {
                localCacheView.RefreshFromCache();
            }
        }

        /// <summary>
        /// 视图界面控制器
        /// </summary>
        private OCacheViewController<DealQuoteViewEntiy, IDealDeclareQuotationCache> localCacheView;
        /// <summary>
        /// Backing delegate for the QuoteDoubleClick event accessors.
        /// </summary>
        private DoubleClickEventHandler localQuoteDoubleClick;

        /// <summary>
        /// 获取或设置 GridView名称，必须全局唯一。命名规则：模块名_表格名，不能出现文件名不支持的字符。如期货自由交易下的合约行情，命名为：FutureTrade_ContractQuote
        /// </summary>
        [Description(" GridView名称，必须全局唯一。命名规则：模块名_表格名，不能出现文件名不支持的字符。如期货自由交易下的合约行情，命名为：FutureTrade_ContractQuote")]
        public String GridViewName
        {
            get
            {
                return gvDealQuote.GridViewName;
            }
            set
            {
                // The grid's name is assigned only when it differs from the current one.
                if (gvDealQuote.GridViewName != value)
                {
                    gvDealQuote.GridViewName = value;
                }
            }
        }

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，则为 true；否则为 false</param>
        protected override void Dispose(bool disposing)
        {
            // Only designer components are disposed here; the base class handles the rest.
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
            this.gcDealQuote = new BRITEREX.BizControlWF.GridControls.OGridControl();
            this.gvDealQuote = new BRITEREX.BizControlWF.GridControls.OGridView();
            this.panTop = new BRITEREX.BaseControlWF.OPanel();
            this.oSeparateLabel2 = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.panMgr = new BRITEREX.BaseControlWF.OPanel();
            this.oPanel1 = new BRITEREX.BaseControlWF.OPanel();
            this.cmbStock = new BRITEREX.BizControlWF.ComboStockHorizontal();
            ((System.ComponentModel.ISupportInitialize)(this.gcDealQuote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDealQuote)).BeginInit();
            this.panTop.SuspendLayout();
            this.panMgr.SuspendLayout();
            this.oPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gcDealQuote
            // 
            this.gcDealQuote.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDealQuote.Location = new System.Drawing.Point(0, 32);
            this.gcDealQuote.MainView = this.gvDealQuote;
            this.gcDealQuote.Name = "gcDealQuote";
            this.gcDealQuote.Size = new System.Drawing.Size(1200, 268);
            this.gcDealQuote.TabIndex = 4;
            this.gcDealQuote.UseDisabledStatePainter = false;
            this.gcDealQuote.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvDealQuote});
            // 
            // gvDealQuote
            // 
            this.gvDealQuote.GridControl = this.gcDealQuote;
            this.gvDealQuote.IsCustomSort = false;
            this.gvDealQuote.Name = "gvDealQuote";
            this.gvDealQuote.OFindControlView = null;
            this.gvDealQuote.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gvDealQuote.RefreshDataAction = null;
            this.gvDealQuote.DoubleClick += new System.EventHandler(this.gvDealQuote_DoubleClick);
            // 
            // panTop
            // 
            this.panTop.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.DarkColor;
            this.panTop.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.panTop.Controls.Add(this.oSeparateLabel2);
            this.panTop.Controls.Add(this.panMgr);
            this.panTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panTop.Location = new System.Drawing.Point(0, 0);
            this.panTop.Margin = new System.Windows.Forms.Padding(0);
            this.panTop.Name = "panTop";
            this.panTop.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
            this.panTop.Size = new System.Drawing.Size(1200, 32);
            this.panTop.TabIndex = 5;
            // 
            // oSeparateLabel2
            // 
            this.oSeparateLabel2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.oSeparateLabel2.Location = new System.Drawing.Point(-12, 31);
            this.oSeparateLabel2.Name = "oSeparateLabel2";
            this.oSeparateLabel2.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.DarkGreenLine;
            this.oSeparateLabel2.Size = new System.Drawing.Size(1212, 1);
            this.oSeparateLabel2.TabIndex = 3;
            this.oSeparateLabel2.UseBorderColorStyle = true;
            // 
            // panMgr
            // 
            this.panMgr.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.DarkColor;
            this.panMgr.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.panMgr.Controls.Add(this.oPanel1);
            this.panMgr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panMgr.Location = new System.Drawing.Point(0, 0);
            this.panMgr.Margin = new System.Windows.Forms.Padding(0);
            this.panMgr.MinimumSize = new System.Drawing.Size(245, 30);
            this.panMgr.Name = "panMgr";
            this.panMgr.Size = new System.Drawing.Size(1200, 30);
            this.panMgr.TabIndex = 0;
            // 
            // oPanel1
            // 
            this.oPanel1.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.DarkColor;
            this.oPanel1.BorderLineStyle = System.Windows.Forms.ButtonBorderStyle.None;
            this.oPanel1.Controls.Add(this.cmbStock);
            this.oPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.oPanel1.Location = new System.Drawing.Point(947, 0);
            this.oPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.oPanel1.MinimumSize = new System.Drawing.Size(245, 26);
            this.oPanel1.Name = "oPanel1";
            this.oPanel1.Size = new System.Drawing.Size(253, 30);
            this.oPanel1.TabIndex = 11;
            // 
            // cmbStock
            // 
            this.cmbStock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbStock.AssetTypeLimit = "";
            this.cmbStock.BoardTypeLimit = "";
            this.cmbStock.EmptyTextTip = "输入简称|代码搜索...";
            this.cmbStock.EmptyTextTipColor = System.Drawing.Color.FromArgb(((int)(((byte)(119)))), ((int)(((byte)(119)))), ((int)(((byte)(119)))));
            this.cmbStock.EnablePrivate = true;
            this.cmbStock.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.cmbStock.FontSizeType = BRITEREX.BaseControlWF.FontSizeType.MonoSpacedBigToo;
            this.cmbStock.LabelWidth = 0;
            this.cmbStock.Location = new System.Drawing.Point(4, 2);
            this.cmbStock.Margin = new System.Windows.Forms.Padding(0);
            this.cmbStock.MarketLimit = "";
            this.cmbStock.MarketNo = 0;
            this.cmbStock.Name = "cmbStock";
            this.cmbStock.Size = new System.Drawing.Size(200, 28);
            this.cmbStock.StockTypeLimit = "";
            this.cmbStock.TabIndex = 10;
            this.cmbStock.TransferModeLimit = "";
            this.cmbStock.TransferStatusLimit = "";
            this.cmbStock.HSValueChanged += new System.EventHandler(this.cmbStock_HSValueChanged);
            // 
            // DealDeclareQuotePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gcDealQuote);
            this.Controls.Add(this.panTop);
            this.Name = "DealDeclareQuotePanel";
            this.Size = new System.Drawing.Size(1200, 300);
            ((System.ComponentModel.ISupportInitialize)(this.gcDealQuote)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDealQuote)).EndInit();
            this.panTop.ResumeLayout(false);
            this.panMgr.ResumeLayout(false);
            this.oPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer-created controls: a grid with its view, and a top panel holding the stock
        /// search box.
        /// </summary>
        private OGridControl gcDealQuote;
        private OGridView gvDealQuote;
        private OPanel panTop;
        private OSeparateLabel oSeparateLabel2;
        private OPanel panMgr;
        private ComboStockHorizontal cmbStock;
        private OPanel oPanel1;
    }
}

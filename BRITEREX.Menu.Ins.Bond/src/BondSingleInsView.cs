/*
 * A Windows Forms control that lays out a bond instruction screen: a money bar on top, a position
 * tab and a quote tab above a splitter, and a quotation panel, order panel and bond and issuer
 * info tabs below it. The constructor creates one BondInsFundInfoModel and gives the same instance
 * to the money bar, quotation panel and order panel. The order panel drives the rest through its
 * events: Subscribe sets the current code and market, starts the quotation subscription and fills
 * the info panels; AssetChanged updates positions and the shared model. OnLoad registers a
 * periodic money-bar refresh, and Close removes it.
 */
using System;
using System.Windows.Forms;
using BRITEREX.GlobalContext;
using BRITEREX.BaseControlWF;
using BRITEREX.EquityCommon;
using BRITEREX.TaskWF;
using BRITEREX.BizControl.Bond;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.Common;

namespace BRITEREX.Menu.Ins.Bond
{
    public class BondSingleInsView : OUserControl
    {
        #region 变量
        /// <summary>
        /// Shared fund model for the selected asset; AssetChanged writes its AssetNo and refreshes
        /// it, so every control holding this instance sees the new asset.
        /// </summary>
        private BondInsFundInfoModel localInsFundInfo = null;
        protected AsyncManager _asynManager;
        /// <summary>
        /// Code and market of the last Subscribe call; SetselfStockPanelTriggerSource reads these,
        /// so they must be set first.
        /// </summary>
        string _stockcode = string.Empty;
        int _marketno = 0;
        #endregion

        #region 构造函数 & Event
        public BondSingleInsView()
        {
            InitializeComponent();

            // In the designer only the layout is built; the shared model, async manager and event
            // wiring are created at runtime only.
            if (FormHelper.IsDesignMode())
            {
                return;
            }


            localInsFundInfo = new BondInsFundInfoModel();
            moneyBar.DataSource = localInsFundInfo;
            // Errors from async tasks run by this manager are routed to OnAsyncError.
            _asynManager = new AsyncManager(new Action<Exception>(OnAsyncError));

            pnlQuotation.AssetInfo = localInsFundInfo;
            bondInsOrderPanel.TradeMoneyInfo = localInsFundInfo;
            insPositionPanel.PositionDoubleClick += insPositionPanel_PositionDoubleClick;
            bondInsOrderPanel.StockCodeReset += bondInsOrderPanel_StockCodeReset;
            bondInsOrderPanel.AvailableInterestRefresh += bondInsOrderPanel_AvailableInterestRefresh;
            bondInsOrderPanel.DeclareQuoteFilter += dealDeclareQuotePanel_CacheViewRefresh;
            bondInsOrderPanel.LocalPriceChanged += bondInsOrderPanel_LocalPriceChanged;
            // Quotation panel clicks go directly to order panel methods instead of through a
            // handler in this class.
            pnlQuotation.QuotationDirect += bondInsOrderPanel.ClickQuotationSetOrderPanel;
            pnlQuotation.QuotationNumClick += bondInsOrderPanel.ClickQuotationSetNum;
            dealDeclareQuotePanel.QuoteDoubleClick += dealDeclareQuotePanel_QuoteDoubleClick;
        }

        void bondInsOrderPanel_LocalPriceChanged(SingleInsOrderEntity insOrder)
        {
            fixedInfo1.setPrice(insOrder);
        }

        void bondInsOrderPanel_AvailableInterestRefresh(SingleInsOrderEntity insOrder, double interest)
        {
            fixedInfo1.SetInterest(insOrder, interest);
        }

        void bondInsOrderPanel_StockCodeReset()
        {
            fixedInfo1.Reset();
            issuerFixedInfo1.Reset();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            return base.ProcessCmdKey(ref msg, keyData);
        }

        void insPositionPanel_PositionDoubleClick(object sender, DoubleClickEventArgs args)
        {
            bondInsOrderPanel.PositionDoubleClick(args);
        }

        void dealDeclareQuotePanel_QuoteDoubleClick(object sender, DealQuoteViewEntiy args)
        {
            bondInsOrderPanel.DealDeclareQuoteDoubleClick(args);
        }
        /// <summary>
        /// 行情刷新
        /// </summary>
        void dealDeclareQuotePanel_CacheViewRefresh(object sender, QuoteQueryParam _param)
        {
            dealDeclareQuotePanel.CacheViewRefresh(_param);
        }

        #endregion

        #region 初始化页面
        /// <summary>
        /// Load事件时调用
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (FormHelper.IsDesignMode())
            {
                return;
            }
            // pnlHQ and pnlQuotation are both docked left, so the host panel is sized to match the
            // quotation panel it contains.
            this.pnlHQ.Size = this.pnlQuotation.Size;
            // viewRefresh is registered here with the arguments 1000 and true; Close is the only
            // place in this class that removes it.
            this.RegisterVisibleAutoRunHandler(viewRefresh, 1000, true);
        }
        #endregion

        #region 事件处理函数

        private void insPositionPanel_DoubleClick(object sender, EventArgs e)
        {
            
        }


        private void bondInsOrderPanel_ResetChanged(object sender)
        {
        }

        /// <summary>
        /// 下单窗口异步订阅
        /// </summary>
        private void Subscribe(object sender, SubscribeEventArgs args)
        {
            // Ignores a null argument or an absent quotation panel.
            if (args == null || pnlQuotation == null)
            {
                return;
            }
            _stockcode = args.StockCode;
            _marketno = args.MarketNo;
            // Highlights the code in every self-stock panel before subscribing, using the fields
            // set just above.
            SetselfStockPanelTriggerSource();
            // The last argument says whether the currently selected tab's self-stock list already
            // holds this code.
            this.pnlQuotation.BeginSubscribe(args.StockCode, args.MarketNo, args.Formatting, SelectedTabContainSelfStock(args.StockCode, args.MarketNo));

            // Looks the code up in the client cache; a missing entry (null) falls through to the
            // normal subscription below.
            var stock = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(_stockcode, _marketno, false);
            // For a cached entry whose StockType is 63, both info panels are cleared and neither
            // is subscribed.
            if (stock != null && stock.StockType == 63)
            {
                this.issuerFixedInfo1.Reset();
                this.fixedInfo1.Reset();
                return;
            }

            // Issuer info is updated with market first and then code, while fixedInfo1.BeginSub
            // takes code first and then market.
            issuerFixedInfo1.UpdateEntity(args.MarketNo, args.StockCode);
            this.fixedInfo1.BeginSub(args.StockCode, args.MarketNo);


        }
        /// <summary>
        /// 设置自选股面板触发的股票代码市场代码，以设置点击高亮
        /// </summary>
        private void SetselfStockPanelTriggerSource()
        {
            ISelfStockPanelView s;
            // Visits every page of oTabControl1; a page is notified only if it has a child and its
            // first child is a SelfStockPanel.
            foreach (TabPage t in oTabControl1.TabPages)
            {
                if (t.Controls.Count >= 1 && t.Controls[0] is SelfStockPanel)
                {
                    s = t.Controls[0] as ISelfStockPanelView;
                    s.ActionTriggerSource(_stockcode, _marketno);
                }
            }
        }

        /// <summary>
        /// 判断选中的Tab页是否包含自选股列表
        /// </summary>
        private bool SelectedTabContainSelfStock(string ReportCode, int MarketNo)
        {
            // Returns false when no tab is selected or when the selected tab's first child is not
            // a SelfStockPanel.
            if (oTabControl1.SelectedTab != null
                && oTabControl1.SelectedTab.Controls[0] is SelfStockPanel)
            {
                var si = oTabControl1.SelectedTab.Controls[0] as ISelfStockPanelView;
                return si.Contain(ReportCode, MarketNo);
            }
            return false;
        }

        /// <summary>
        /// 通知界面刷新可用数目
        /// </summary>
        /// <param name="sender">发送事件对象</param>
        /// <param name="args">可用事件参数</param>
        private void AvailableChanged(object sender, AvailableEventArgs args)
        {
            if (args == null || pnlQuotation == null)
            {
                return;
            }

            // Passes the order panel's available quantities to the quotation panel for display.
            this.pnlQuotation.ShowCanUse(args.AvailableInfos);
        }

        /// <summary>
        /// 通知界面刷新资产单元
        /// </summary>
        /// <param name="sender">发送事件对象</param>
        /// <param name="args">通知资产单元改变事件参数</param>
        public void AssetChanged(object sender, AssetEventArgs args)
        {
            // The position panel is updated first; then the shared model switches to the new asset
            // and refreshes before the money bar refresh is scheduled.
            if (args == null || insPositionPanel == null)
            {
                return;
            }
            insPositionPanel.AssetChanged(sender, args);
            localInsFundInfo.AssetNo = args.AssetId;
            localInsFundInfo.Refresh();
            // refreshMoneyBar runs later, so it reads the model after Refresh above has run.
            this.RegisterVisibleAutoRunHandler(refreshMoneyBar, 1000, true);
        }

        /// <summary>
        /// 切换资产单元之后刷新币种
        /// </summary>
        public void refreshMoneyBar()
        {
            // Copies the fund number, net value and total net worth from the shared model before
            // UpdateDataSource, so the bar reflects the newly selected asset.
            moneyBar.FundNo = localInsFundInfo.FundNo;
            moneyBar.NetValue = localInsFundInfo.NetValue;
            moneyBar.SumNetWorth = localInsFundInfo.SumNetWorth;
            moneyBar.UpdateDataSource();
        }

        /// <summary>
        /// 定时刷新
        /// </summary>
        private void viewRefresh()
        {
            // Periodic callback registered in OnLoad; it calls RefreshBar with false.
            moneyBar.RefreshBar(false);
        }
        #endregion

        #region 额外处理

        /// <summary>
        /// 关闭窗体界面
        /// </summary>
        public void Close()
        {
            // Closes the position, quotation and order panels, then stops the periodic viewRefresh
            // callback.
            insPositionPanel.Close();
            pnlQuotation.Close();
            bondInsOrderPanel.Close();
            RemoveHandler(viewRefresh);
        }

        /// <summary>
        /// 刷新全部数据
        /// </summary>
        public void RefreshData()
        {
            // Reloads positions, both info panels and the deal/declare quote list; the quotation
            // panel and money bar are not refreshed here.
            insPositionPanel.RefreshData();
            issuerFixedInfo1.RefreshData();
            fixedInfo1.RefreshData();
            dealDeclareQuotePanel.RefreshData();
        }

        /// <summary>
        /// 异步任务异常提示
        /// </summary>
        private void OnAsyncError(Exception ex)
        {
            // Shows the exception against the form that hosts this control, with false as the last
            // argument.
            OMsgBoxUtility.ShowException(this.FindForm(), ex, false);
        }
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on an explicit dispose, then lets the base class
            // dispose itself.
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
            this.pnlToolBar = new BRITEREX.BaseControlWF.OPanel();
            this.moneyBar = new BRITEREX.BizControlWF.MoneyBarAdaptive();
            this.oSplitContainer1 = new BRITEREX.BaseControlWF.OSplitContainer();
            this.tcSingle = new BRITEREX.BaseControlWF.OTabControl();
            this.tabPosition = new System.Windows.Forms.TabPage();
            this.insPositionPanel = new BRITEREX.BizControl.Bond.InsPositionPanel();
            this.tabHQ = new System.Windows.Forms.TabPage();
            this.dealDeclareQuotePanel = new BRITEREX.BizControl.Bond.DealDeclareQuotePanel();
            this.separate2 = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.oPanel1 = new BRITEREX.BaseControlWF.OPanel();
            this.oTabControl1 = new BRITEREX.BaseControlWF.OTabControl();
            this.tabZq = new System.Windows.Forms.TabPage();
            this.pnlZQ = new BRITEREX.BaseControlWF.OPanel();
            this.fixedInfo1 = new BRITEREX.BizControl.Bond.FixedInfo();
            this.tabTfxr = new System.Windows.Forms.TabPage();
            this.pnlTFXR = new BRITEREX.BaseControlWF.OPanel();
            this.issuerFixedInfo1 = new BRITEREX.BizControl.Bond.IssuerFixedInfo();
            this.bondInsOrderPanel = new BRITEREX.BizControl.Bond.CommonOrderPanel();
            this.pnlHQ = new BRITEREX.BaseControlWF.OPanel();
            this.oSeparateLabel1 = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.pnlQuotation = new BRITEREX.BizControl.Bond.CommonQuotationPanel();
            this.pnlToolBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oSplitContainer1)).BeginInit();
            this.oSplitContainer1.Panel1.SuspendLayout();
            this.oSplitContainer1.Panel2.SuspendLayout();
            this.oSplitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcSingle)).BeginInit();
            this.tcSingle.SuspendLayout();
            this.tabPosition.SuspendLayout();
            this.tabHQ.SuspendLayout();
            this.oPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.oTabControl1)).BeginInit();
            this.oTabControl1.SuspendLayout();
            this.tabZq.SuspendLayout();
            this.pnlZQ.SuspendLayout();
            this.tabTfxr.SuspendLayout();
            this.pnlTFXR.SuspendLayout();
            this.pnlHQ.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlToolBar
            // 
            this.pnlToolBar.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.TopTotalIndicate;
            this.pnlToolBar.Controls.Add(this.moneyBar);
            this.pnlToolBar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToolBar.Location = new System.Drawing.Point(0, 0);
            this.pnlToolBar.Name = "pnlToolBar";
            this.pnlToolBar.Size = new System.Drawing.Size(1132, 39);
            this.pnlToolBar.TabIndex = 5;
            // 
            // moneyBar
            // 
            this.moneyBar.Dock = System.Windows.Forms.DockStyle.None;
            this.moneyBar.FundNo = 0;
            this.moneyBar.Location = new System.Drawing.Point(0, 0);
            this.moneyBar.MenuId = ((long)(310022));
            this.moneyBar.Name = "moneyBar";
            this.moneyBar.NetValue = 0;
            this.moneyBar.Size = new System.Drawing.Size(1132, 39);
            this.moneyBar.SumNetWorth = 0;
            this.moneyBar.TabIndex = 103;
            // 
            // oSplitContainer1
            // 
            this.oSplitContainer1._minSize = 0;
            this.oSplitContainer1.CollapsePanel = TORREBEX.Controls.SplitContainer.CollapsePanel.Panel2;
            this.oSplitContainer1.Cursor = System.Windows.Forms.Cursors.Default;
            this.oSplitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oSplitContainer1.DoubleBuffered = true;
            this.oSplitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.oSplitContainer1.Location = new System.Drawing.Point(0, 39);
            this.oSplitContainer1.Name = "oSplitContainer1";
            this.oSplitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // oSplitContainer1.Panel1
            // 
            this.oSplitContainer1.Panel1.Controls.Add(this.tcSingle);
            // 
            // oSplitContainer1.Panel2
            // 
            this.oSplitContainer1.Panel2.Controls.Add(this.separate2);
            this.oSplitContainer1.Panel2.Controls.Add(this.oPanel1);
            this.oSplitContainer1.Panel2.Controls.Add(this.bondInsOrderPanel);
            this.oSplitContainer1.Panel2.Controls.Add(this.pnlHQ);
            this.oSplitContainer1.Panel2MinSize = 400;
            this.oSplitContainer1.percentPanel1 = 0D;
            this.oSplitContainer1.Size = new System.Drawing.Size(1132, 592);
            this.oSplitContainer1.SpliterPanelState = TORREBEX.Controls.SplitContainer.hsSpliterPanelState.Double;
            this.oSplitContainer1.SplitterDistance = 171;
            this.oSplitContainer1.SplitterWidth = 1;
            this.oSplitContainer1.TabIndex = 7;
            // 
            // tcSingle
            // 
            this.tcSingle.Controls.Add(this.tabPosition);
            this.tcSingle.Controls.Add(this.tabHQ);
            this.tcSingle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcSingle.Location = new System.Drawing.Point(0, 0);
            this.tcSingle.Margin = new System.Windows.Forms.Padding(0);
            this.tcSingle.MenuName2 = null;
            this.tcSingle.MenuName3 = null;
            this.tcSingle.Name = "tcSingle";
            this.tcSingle.Padding = new System.Drawing.Point(0, 0);
            this.tcSingle.SelectedIndex = 0;
            this.tcSingle.Size = new System.Drawing.Size(1132, 171);
            this.tcSingle.TabIndex = 8;
            // 
            // tabPosition
            // 
            this.tabPosition.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.tabPosition.Controls.Add(this.insPositionPanel);
            this.tabPosition.Location = new System.Drawing.Point(0, 27);
            this.tabPosition.Margin = new System.Windows.Forms.Padding(0);
            this.tabPosition.Name = "tabPosition";
            this.tabPosition.Size = new System.Drawing.Size(1132, 144);
            this.tabPosition.TabIndex = 0;
            this.tabPosition.Text = "持仓";
            // 
            // insPositionPanel
            // 
            this.insPositionPanel.AssertType = "";
            this.insPositionPanel.AssetId = 0;
            this.insPositionPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.insPositionPanel.GridViewName = "BondInsPositionLayout";
            this.insPositionPanel.Location = new System.Drawing.Point(0, 0);
            this.insPositionPanel.MarketNoIncludes = "";
            this.insPositionPanel.Name = "insPositionPanel";
            this.insPositionPanel.Size = new System.Drawing.Size(1132, 144);
            this.insPositionPanel.StockTypeIncludes = "";
            this.insPositionPanel.TabIndex = 0;
            this.insPositionPanel.DoubleClick += new System.EventHandler(this.insPositionPanel_DoubleClick);
            // 
            // tabHQ
            // 
            this.tabHQ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.tabHQ.Controls.Add(this.dealDeclareQuotePanel);
            this.tabHQ.Location = new System.Drawing.Point(0, 27);
            this.tabHQ.Margin = new System.Windows.Forms.Padding(0);
            this.tabHQ.Name = "tabHQ";
            this.tabHQ.Size = new System.Drawing.Size(1132, 164);
            this.tabHQ.TabIndex = 1;
            this.tabHQ.Text = "行情";
            // 
            // dealDeclareQuotePanel
            // 
            this.dealDeclareQuotePanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dealDeclareQuotePanel.GridViewName = "";
            this.dealDeclareQuotePanel.Location = new System.Drawing.Point(0, 0);
            this.dealDeclareQuotePanel.Name = "dealDeclareQuotePanel";
            this.dealDeclareQuotePanel.Size = new System.Drawing.Size(1132, 164);
            this.dealDeclareQuotePanel.TabIndex = 0;
            // 
            // separate2
            // 
            this.separate2.Dock = System.Windows.Forms.DockStyle.Left;
            this.separate2.Location = new System.Drawing.Point(881, 0);
            this.separate2.Name = "separate2";
            this.separate2.SeparateDirection = BRITEREX.BaseControlWF.SeparateDirection.Vertical;
            this.separate2.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.ControlBorderLight;
            this.separate2.SeparateLineWidth = 2F;
            this.separate2.Size = new System.Drawing.Size(1, 420);
            this.separate2.TabIndex = 109;
            this.separate2.UseBorderColorStyle = true;
            // 
            // oPanel1
            // 
            this.oPanel1.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.BackImage;
            this.oPanel1.Controls.Add(this.oTabControl1);
            this.oPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oPanel1.Location = new System.Drawing.Point(881, 0);
            this.oPanel1.Name = "oPanel1";
            this.oPanel1.Size = new System.Drawing.Size(251, 420);
            this.oPanel1.TabIndex = 9;
            // 
            // oTabControl1
            // 
            this.oTabControl1.Controls.Add(this.tabZq);
            this.oTabControl1.Controls.Add(this.tabTfxr);
            this.oTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.oTabControl1.Location = new System.Drawing.Point(0, 0);
            this.oTabControl1.Margin = new System.Windows.Forms.Padding(0);
            this.oTabControl1.MenuName2 = null;
            this.oTabControl1.MenuName3 = null;
            this.oTabControl1.Name = "oTabControl1";
            this.oTabControl1.Padding = new System.Drawing.Point(0, 0);
            this.oTabControl1.SelectedIndex = 0;
            this.oTabControl1.Size = new System.Drawing.Size(251, 420);
            this.oTabControl1.TabIndex = 9;
            // 
            // tabZq
            // 
            this.tabZq.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.tabZq.Controls.Add(this.pnlZQ);
            this.tabZq.Location = new System.Drawing.Point(0, 27);
            this.tabZq.Margin = new System.Windows.Forms.Padding(0);
            this.tabZq.Name = "tabZq";
            this.tabZq.Size = new System.Drawing.Size(251, 393);
            this.tabZq.TabIndex = 0;
            this.tabZq.Text = "债券";
            // 
            // pnlZQ
            // 
            this.pnlZQ.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.BackImage;
            this.pnlZQ.Controls.Add(this.fixedInfo1);
            this.pnlZQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlZQ.Location = new System.Drawing.Point(0, 0);
            this.pnlZQ.Margin = new System.Windows.Forms.Padding(0);
            this.pnlZQ.Name = "pnlZQ";
            this.pnlZQ.Size = new System.Drawing.Size(251, 393);
            this.pnlZQ.TabIndex = 122;
            // 
            // fixedInfo1
            // 
            this.fixedInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fixedInfo1.Location = new System.Drawing.Point(0, 0);
            this.fixedInfo1.Name = "fixedInfo1";
            this.fixedInfo1.Size = new System.Drawing.Size(251, 393);
            this.fixedInfo1.TabIndex = 0;
            // 
            // tabTfxr
            // 
            this.tabTfxr.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.tabTfxr.Controls.Add(this.pnlTFXR);
            this.tabTfxr.Location = new System.Drawing.Point(0, 27);
            this.tabTfxr.Margin = new System.Windows.Forms.Padding(0);
            this.tabTfxr.Name = "tabTfxr";
            this.tabTfxr.Size = new System.Drawing.Size(251, 373);
            this.tabTfxr.TabIndex = 1;
            this.tabTfxr.Text = "特发信托";
            // 
            // pnlTFXR
            // 
            this.pnlTFXR.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.BackImage;
            this.pnlTFXR.Controls.Add(this.issuerFixedInfo1);
            this.pnlTFXR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTFXR.Location = new System.Drawing.Point(0, 0);
            this.pnlTFXR.Margin = new System.Windows.Forms.Padding(0);
            this.pnlTFXR.Name = "pnlTFXR";
            this.pnlTFXR.Size = new System.Drawing.Size(251, 373);
            this.pnlTFXR.TabIndex = 123;
            // 
            // issuerFixedInfo1
            // 
            this.issuerFixedInfo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.issuerFixedInfo1.Location = new System.Drawing.Point(0, 0);
            this.issuerFixedInfo1.Name = "issuerFixedInfo1";
            this.issuerFixedInfo1.Size = new System.Drawing.Size(251, 373);
            this.issuerFixedInfo1.TabIndex = 0;
            // 
            // bondInsOrderPanel
            // 
            this.bondInsOrderPanel.BottomDistance = 3;
            this.bondInsOrderPanel.ComSpotParam = null;
            this.bondInsOrderPanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.bondInsOrderPanel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.bondInsOrderPanel.Location = new System.Drawing.Point(247, 0);
            this.bondInsOrderPanel.Margin = new System.Windows.Forms.Padding(0);
            this.bondInsOrderPanel.ModifyAsset = true;
            this.bondInsOrderPanel.ModifyDirect = true;
            this.bondInsOrderPanel.ModifyFund = true;
            this.bondInsOrderPanel.ModifyOrderWay = true;
            this.bondInsOrderPanel.ModifyPirceType = true;
            this.bondInsOrderPanel.ModifyStock = true;
            this.bondInsOrderPanel.Name = "bondInsOrderPanel";
            this.bondInsOrderPanel.OrderCanUse = null;
            this.bondInsOrderPanel.ShowAdvOrder = true;
            this.bondInsOrderPanel.ShowAsset = true;
            this.bondInsOrderPanel.ShowEntrustNo = false;
            this.bondInsOrderPanel.ShowFund = true;
            this.bondInsOrderPanel.ShowOrderWay = false;
            this.bondInsOrderPanel.ShowPriceType = true;
            this.bondInsOrderPanel.Size = new System.Drawing.Size(634, 420);
            this.bondInsOrderPanel.TabIndex = 8;
            this.bondInsOrderPanel.TradeMoneyInfo = null;
            this.bondInsOrderPanel.AssetChanged += new BRITEREX.BizControl.Bond.CommonOrderPanel.AssetChangedEventHandler(this.AssetChanged);
            this.bondInsOrderPanel.Subscribe += new BRITEREX.BizControl.Bond.CommonOrderPanel.SubscribeEventHandler(this.Subscribe);
            this.bondInsOrderPanel.AvailableChanged += new BRITEREX.BizControl.Bond.CommonOrderPanel.AvailableChangedEventHandler(this.AvailableChanged);
            // 
            // pnlHQ
            // 
            this.pnlHQ.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.BackImage;
            this.pnlHQ.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pnlHQ.BorderColorStyle = BRITEREX.BaseControlWF.PnlBorderColorEnum.Transparent;
            this.pnlHQ.Controls.Add(this.oSeparateLabel1);
            this.pnlHQ.Controls.Add(this.pnlQuotation);
            this.pnlHQ.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlHQ.Location = new System.Drawing.Point(0, 0);
            this.pnlHQ.Margin = new System.Windows.Forms.Padding(0);
            this.pnlHQ.Name = "pnlHQ";
            this.pnlHQ.Size = new System.Drawing.Size(247, 420);
            this.pnlHQ.TabIndex = 122;
            // 
            // oSeparateLabel1
            // 
            this.oSeparateLabel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.oSeparateLabel1.Location = new System.Drawing.Point(246, 0);
            this.oSeparateLabel1.Name = "oSeparateLabel1";
            this.oSeparateLabel1.SeparateDirection = BRITEREX.BaseControlWF.SeparateDirection.Vertical;
            this.oSeparateLabel1.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.ControlBorderLight;
            this.oSeparateLabel1.SeparateLineWidth = 2F;
            this.oSeparateLabel1.Size = new System.Drawing.Size(1, 420);
            this.oSeparateLabel1.TabIndex = 110;
            this.oSeparateLabel1.UseBorderColorStyle = true;
            // 
            // pnlQuotation
            // 
            this.pnlQuotation.AssetInfo = null;
            this.pnlQuotation.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlQuotation.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pnlQuotation.Location = new System.Drawing.Point(0, 0);
            this.pnlQuotation.Margin = new System.Windows.Forms.Padding(0);
            this.pnlQuotation.MarketNo = 0;
            this.pnlQuotation.Name = "pnlQuotation";
            this.pnlQuotation.Size = new System.Drawing.Size(247, 420);
            this.pnlQuotation.StockCode = "";
            this.pnlQuotation.TabIndex = 7;
            // 
            // BondSingleInsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.oSplitContainer1);
            this.Controls.Add(this.pnlToolBar);
            this.Name = "BondSingleInsView";
            this.Size = new System.Drawing.Size(1132, 631);
            this.pnlToolBar.ResumeLayout(false);
            this.oSplitContainer1.Panel1.ResumeLayout(false);
            this.oSplitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oSplitContainer1)).EndInit();
            this.oSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tcSingle)).EndInit();
            this.tcSingle.ResumeLayout(false);
            this.tabPosition.ResumeLayout(false);
            this.tabHQ.ResumeLayout(false);
            this.oPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.oTabControl1)).EndInit();
            this.oTabControl1.ResumeLayout(false);
            this.tabZq.ResumeLayout(false);
            this.pnlZQ.ResumeLayout(false);
            this.tabTfxr.ResumeLayout(false);
            this.pnlTFXR.ResumeLayout(false);
            this.pnlHQ.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private BRITEREX.BaseControlWF.OPanel pnlToolBar;
        private BRITEREX.BaseControlWF.OSplitContainer oSplitContainer1;
        private BRITEREX.BaseControlWF.OTabControl tcSingle;
        private System.Windows.Forms.TabPage tabPosition;
        private System.Windows.Forms.TabPage tabHQ;
        private CommonQuotationPanel pnlQuotation;
        /// <summary>
        /// The order panel is the source of the Subscribe, AssetChanged and AvailableChanged events
        /// that drive the other panels.
        /// </summary>
        private CommonOrderPanel bondInsOrderPanel;
        private BRITEREX.BaseControlWF.OPanel oPanel1;
        private BRITEREX.BaseControlWF.OTabControl oTabControl1;
        private System.Windows.Forms.TabPage tabZq;
        private System.Windows.Forms.TabPage tabTfxr;
        private InsPositionPanel insPositionPanel;
        private DealDeclareQuotePanel dealDeclareQuotePanel;
        private BRITEREX.BizControlWF.MoneyBarAdaptive moneyBar;
        private OSeparateLabel separate2;
        private BRITEREX.BaseControlWF.OPanel pnlHQ;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabel1;
        private BRITEREX.BaseControlWF.OPanel pnlZQ;
        private BRITEREX.BaseControlWF.OPanel pnlTFXR;
        private FixedInfo fixedInfo1;
        private IssuerFixedInfo issuerFixedInfo1;
    }
}

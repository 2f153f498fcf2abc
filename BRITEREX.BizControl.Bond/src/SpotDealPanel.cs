/*
 * Shows spot real-deal records from the client cache in a DevExpress grid, either as individual
 * detail rows or as summary rows grouped by report code and direction, chosen by two radio
 * buttons. Records flow from the SpotRealdeal cache through one of two cache view controllers,
 * each filtered by DealCacheFilter, which checks rights, menu and interface types, instruction and
 * strategy settings, report code, market and direction. At most one controller exists at a time,
 * because building either disposes the other. In detail mode the grid's CustomRowFilter applies
 * the query-dialog settings again per row. A presenter created at run time reloads from the server
 * and calls back through the ISpotDealPanelView members to toggle the wait cursor, refresh the
 * grid and report errors.
 */
namespace BRITEREX.BizControl.Bond
{
    using BRITEREX.BaseControlWF;
    using BRITEREX.Cache;
    using BRITEREX.Cache.EquityCache;
    using BRITEREX.BizControl.Bond.Properties;
    using BRITEREX.BizControlWF.GridControls;
    using BRITEREX.Common;
    using BRITEREX.EquityCommon;
    using BRITEREX.GlobalContext;
    using BRITEREX.TaskWF;
    using BRITEREX.ThemeWF.Skin;
    using DevExpress.XtraGrid.Views.Base;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;

    /// <summary>
    /// Filter properties are read each time a record is tested, so changing them takes effect only
    /// after the cache view is refreshed or rebuilt.
    /// </summary>
    [ToolboxItem(true), DesignTimeVisible(true)]
    public class SpotDealPanel : OUserControl, ISpotDealPanelView
    {
        private const string CNS_COMMON_CATEGORY_PROPERTY = "业务控件扩展属性";
        private IContainer components;
        private ISpotDealPresenter _dealPresenter;
        private List<FundAssetEntity> _fundAssetid;
        /// <summary>
        /// Detail-mode controller that binds cache items to DetailEntity rows; null before the
        /// first load and while summary mode is active.
        /// </summary>
        private OCacheViewController<DetailEntity, ISpotRealdealCache> _dealCacheView;
        /// <summary>
        /// Summary-mode controller that groups cache items into DetailSumEntity rows by the key
        /// from MatchEvent; null while detail mode is active.
        /// </summary>
        private OCacheGroupViewController<DetailSumEntity, ISpotRealdealCache> _dealSumCacheView;
        /// <summary>
        /// Skin name last applied to this control; OnVisibleChanged compares it with the global
        /// skin so a skin change made while hidden is applied when the panel is shown again.
        /// </summary>
        private SkinNameEnum SkinName;
        private OContextMenuStrip context;
        private OGridControl gcDeal;
        private OGridView gvDeal;
        /// <summary>
        /// Empty or whitespace disables the market-list test in DealCacheFilter.
        /// </summary>
        private string _marketNoList = string.Empty;
        /// <summary>
        /// Comma-separated list; DealCacheFilter splits it to decide which TradeInterfaceType
        /// values pass and to trigger the special cases for "278" and "31006".
        /// </summary>
        private string _menuIdList = string.Empty;
        private string _sockTypeList = string.Empty;
        private bool commonShowPanelSum = true;
        private ShowIns showIns = ShowIns.HideInsData;
        private ShowScheme showScheme = ShowScheme.HideSchemeData;
        [Description("是否是投资建议")]
        private bool isAdvice;
        [Description("是否是订单交易")]
        private bool isFixOrder;
        [Description("是否是投资决策")]
        private bool isAdviceDecide;
        [Description("是否显示指令序号字段")]
        private bool isShowInsNo = true;
        private InsFilter _insFilter = InsFilter.Ignore;
        private StrategyFilter _strategyFilter = StrategyFilter.Ignore;
        private OPanel opnlTile;
        private ToolStripMenuItem btnRightQuery;
        private ToolStripMenuItem btnReset;
        /// <summary>
        /// Zero means no single-instruction filter; otherwise only records with this InsId pass.
        /// </summary>
        private int _insId;
        /// <summary>
        /// Null or empty means no list filter, but when the menu list contains "278" or "31006", an
        /// empty list makes DealCacheFilter reject every record.
        /// </summary>
        private List<int> _insIdList;
        /// <summary>
        /// Empty means no scheme filter; any other value must equal the record's SchemeCode
        /// exactly.
        /// </summary>
        private string _shcemeCode = string.Empty;
        private string _reportCode = string.Empty;
        private int _marketNo;
        /// <summary>
        /// Comma-separated direction codes; empty disables the direction test in both
        /// DealCacheFilter and the grid row filter.
        /// </summary>
        private string _entrustDirect = string.Empty;
        private string _status = string.Empty;
        /// <summary>
        /// Set by the radio-button handler to record the current display mode.
        /// </summary>
        private EntrustSumMode _sumMode = EntrustSumMode.None;
        private EntustStatusFilter _statusFilter;
        private OPanel pnlSum;
        private ORadioButton rbtNoSum;
        private ORadioButton rbtSum;
        private OSeparateLabel oSeparateLabel;

        [Description("获取或设置委托面板的市场编号，多个市场编号以逗号隔开，如1,2表示上交所和深交所"), Category("业务控件扩展属性")]
        public string MarketNoList
        {
            get
            {
                return this._marketNoList;
            }
            set
            {
                this._marketNoList = value;
            }
        }

        [Category("业务控件扩展属性"), Description("获取或设置加载数据过滤 菜单编号"), DefaultValue("")]
        public string MenuIdList
        {
            get
            {
                return this._menuIdList;
            }
            set
            {
                this._menuIdList = value;
                // Unless fix-order mode is set, "70" is appended when it is missing, so "1,2"
                // becomes "1,2,70" and "70,5" is left as is. IsFixOrder must be set before this
                // property for the append to be skipped, because setting it later does not remove
                // the appended entry.
                if (!this.isFixOrder && !this._menuIdList.Split(new char[] { ',' }).Contains<string>("70"))
                {
                    this._menuIdList = this._menuIdList + ",70";
                }
            }
        }

        [Category("业务控件扩展属性"), Description("获取或设置委托面板的类型编号，多个市场编号以逗号隔开，如1,2表示上交所和深交所")]
        public string SockTypeList
        {
            get
            {
                return this._sockTypeList;
            }
            set
            {
                this._sockTypeList = value;
            }
        }

        [Category("业务控件扩展属性"), Description(" GridView名称，必须全局唯一。命名规则：模块名_表格名，不能出现文件名不支持的字符。如期货自由交易下的合约行情，命名为：FutureTrade_ContractQuote")]
        public string GridViewName
        {
            get
            {
                return this.gvDeal.GridViewName;
            }
            set
            {
                if (this.gvDeal.GridViewName != value)
                {
                    this.gvDeal.GridViewName = value;
                }
            }
        }

        [Description("是否显示汇总面板"), Category("业务控件扩展属性"), Browsable(true)]
        public bool CommonShowPnlSum
        {
            get
            {
                return this.commonShowPanelSum;
            }
            set
            {
                // Hides or shows the bottom tile panel, which holds both radio buttons, together
                // with the separator line above it.
                this.commonShowPanelSum = value;
                this.opnlTile.Visible = this.commonShowPanelSum;
                this.oSeparateLabel.Visible = this.commonShowPanelSum;
            }
        }

        [Category("业务控件扩展属性"), Description("是否绘制表格头部横线")]
        public bool IsDrawHeaderLine
        {
            get
            {
                return this.gcDeal.IsDrawHeaderLine;
            }
            set
            {
                this.gcDeal.IsDrawHeaderLine = value;
            }
        }

        [Category("业务控件扩展属性"), Description("是否绘制表格头部两边渐变线条")]
        public bool IsDrawHeaderLine2
        {
            get
            {
                return this.gcDeal.IsDrawHeaderLine2;
            }
            set
            {
                this.gcDeal.IsDrawHeaderLine2 = value;
            }
        }

        [DefaultValue(false)]
        public bool IsAdvice
        {
            get
            {
                return this.isAdvice;
            }
            set
            {
                this.isAdvice = value;
            }
        }

        [DefaultValue(false)]
        public bool IsFixOrder
        {
            get
            {
                return this.isFixOrder;
            }
            set
            {
                this.isFixOrder = value;
            }
        }

        [DefaultValue(false)]
        public bool IsAdviceDecide
        {
            get
            {
                return this.isAdviceDecide;
            }
            set
            {
                this.isAdviceDecide = value;
            }
        }

        public bool IsShowInsNo
        {
            get
            {
                return this.isShowInsNo;
            }
            set
            {
                this.isShowInsNo = value;
                // In design mode, or before the grid has built its columns, only the flag is
                // stored; GetColumsName and GetCacheView apply it once the column exists.
                if (!FormHelper.IsDesignMode() && (this.gvDeal.Columns["PcAssistSerialNo"] != null))
                {
                    this.gvDeal.Columns["PcAssistSerialNo"].Visible = this.isShowInsNo;
                }
            }
        }

        [Category("业务控件扩展属性"), Description("是否显示包含带指令序号的数据"), DefaultValue(ShowIns.HideInsData)]
        public ShowIns ShowInsType
        {
            get
            {
                return this.showIns;
            }
            set
            {
                this.showIns = value;
            }
        }

        [Category("业务控件扩展属性"), Description("是否显示包含带策略序号的数据"), DefaultValue(ShowScheme.HideSchemeData)]
        public ShowScheme ShowSchemeType
        {
            get
            {
                return this.showScheme;
            }
            set
            {
                this.showScheme = value;
            }
        }

        [Category("业务控件扩展属性"), Description("指令过滤方式：不过滤，仅显示有指令的委托，仅显示无指令的委托")]
        public InsFilter InsFilter
        {
            get
            {
                return this._insFilter;
            }
            set
            {
                this._insFilter = value;
            }
        }

        [Category("业务控件扩展属性"), Description("策略过滤方式：不过滤，仅显示策略下达的委托，仅显示非策略下达的委托")]
        public StrategyFilter StrategyFilter
        {
            get
            {
                return this._strategyFilter;
            }
            set
            {
                this._strategyFilter = value;
            }
        }

        public int InsId
        {
            get
            {
                return this._insId;
            }
            set
            {
                this._insId = value;
            }
        }

        [DefaultValue((string)null)]
        public List<int> InsIdList
        {
            get
            {
                return this._insIdList;
            }
            set
            {
                this._insIdList = value;
            }
        }

        public string ShcemeCode
        {
            get
            {
                return this._shcemeCode;
            }
            set
            {
                this._shcemeCode = value;
            }
        }

        public string ReportCode
        {
            get
            {
                return this._reportCode;
            }
            set
            {
                this._reportCode = value;
            }
        }

        public int MarketNo
        {
            get
            {
                return this._marketNo;
            }
            set
            {
                this._marketNo = value;
            }
        }

        public string EntrustDirect
        {
            get
            {
                return this._entrustDirect;
            }
            set
            {
                this._entrustDirect = value;
            }
        }

        public string Status
        {
            get
            {
                return this._status;
            }
            set
            {
                this._status = value;
            }
        }

        public EntrustSumMode SumMode
        {
            get
            {
                return this._sumMode;
            }
            set
            {
                this._sumMode = value;
            }
        }

        public EntustStatusFilter StatusFilter
        {
            get
            {
                return this._statusFilter;
            }
            set
            {
                this._statusFilter = value;
            }
        }

        /// <summary>
        /// The presenter and the skin snapshot are created only at run time. The control registers
        /// with the skin registry after InitializeComponent has built its child controls.
        /// </summary>
        public SpotDealPanel()
        {
            this._fundAssetid = new List<FundAssetEntity>();
            if (!FormHelper.IsDesignMode())
            {
                this._dealPresenter = new SpotDealPresenter(this);
                this.SkinName = OSkinManager.SkinName;
            }
            this.InitializeComponent();
            SkinRegisterControl.Instance.Register(this);
        }

        /// <summary>
        /// Reskins only when the control becomes visible and the global skin differs from the one
        /// recorded, then records the new name so the next show does nothing.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (base.Visible && (this.SkinName != OSkinManager.SkinName))
            {
                this.ChangeSkin();
                this.SkinName = OSkinManager.SkinName;
            }
        }

        public void ChangeSkin()
        {
            SkinRegisterControl.ChangeSkin(this);
        }

        /// <summary>
        /// When no cache view exists yet, an empty DetailEntity list is bound so the grid generates
        /// its columns and the serial-number column's visibility can be set.
        /// </summary>
        public void GetColumsName()
        {
            if ((this._dealCacheView == null) && (this._dealSumCacheView == null))
            {
                this.gcDeal.DataSource = new List<DetailEntity>();
            }
            if (this.gvDeal.Columns["PcAssistSerialNo"] != null)
            {
                this.gvDeal.Columns["PcAssistSerialNo"].Visible = this.isShowInsNo;
            }
        }

        /// <summary>
        /// Returns false as soon as any test fails, so a record is shown only if it passes every
        /// test. When common trade rights are on, the asset and combination right decides the first
        /// test; otherwise, outside advice mode, only the current operator's records pass.
        /// </summary>
        private bool DealCacheFilter(ISpotRealdealCache cache)
        {
            if (BRITEREX.EquityCommon.CommFunc.OpenTradeCommonRights())
            {
                if (!(BRITEREX.EquityCommon.CommFunc.IsAssetCombiRightAvailable(cache.AssetId, cache.CombiId)))
                {
                    return false;
                }
            }
            else if (!(this.isAdvice || (cache.OperatorNo == GContext.Get<IAppSession>().OperatorInfo.OperatorNo)))
            {
                return false;
            }
            // 0x49.ToString() yields "73", so records of interface type 0x49 are dropped unless
            // "73" appears in the menu list.
            List<string> list = this._menuIdList.Split(new char[] { ',' }).ToList<string>();
            if (!list.Contains(0x49.ToString()) && (cache.TradeInterfaceType == 0x49))
            {
                return false;
            }
            // Type 0x49 records skip the menu-list test. In advice mode they also need fund manage
            // type 0x30, and direction 12 is always excluded. For any other type, the type must
            // appear in the menu list: with "1,70", type 70 passes and type 5 fails.
            if (cache.TradeInterfaceType == 0x49)
            {
                if (this.isAdvice && GContext.Get<BRITEREX.Cache.IClientCacheReader>().Fund.GetPK(cache.FundId, false).FundManageType != 0x30)
                {
                    return false;
                }
                if (cache.EntrustDirection == 12)
                {
                    return false;
                }
            }
            else
            {
                List<string> list2 = this._menuIdList.Split(new char[] { ',' }).ToList<string>();
                if (!list2.Contains(cache.TradeInterfaceType.ToString()))
                {
                    return false;
                }
            }
            // With menu "278" or "31006" and no instruction list yet, nothing is shown until
            // AsynInitInsDeal supplies one.
            if ((this._menuIdList.Split(new char[] { ',' }).ToList<string>().Contains("278") || this._menuIdList.Split(new char[] { ',' }).ToList<string>().Contains("31006")) && ((this._insIdList == null) || (this._insIdList.Count == 0)))
            {
                return false;
            }
            // An InsId of 0 means the record has no instruction, which is what both InsFilter
            // modes test.
            if ((this._insFilter == InsFilter.NonInsOnly) && (cache.InsId != 0))
            {
                return false;
            }
            if ((this._insFilter == InsFilter.InsOnly) && (cache.InsId == 0))
            {
                return false;
            }
            if ((this._insId != 0) && (this._insId != cache.InsId))
            {
                return false;
            }
            if (((this._insIdList != null) && (this._insIdList.Count != 0)) && !this._insIdList.Contains(cache.InsId))
            {
                return false;
            }
            // Records with a blank scheme code pass this test. Any other code is converted to an
            // int, and the record passes only if a SpotPre entry is found for it.
            if ((this._strategyFilter == StrategyFilter.NonStrategyOnly) && !string.IsNullOrWhiteSpace(cache.SchemeCode))
            {
                ISpotPreCache pK = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotPre.GetPK(Convert.ToInt32(cache.SchemeCode), false);
                if ((pK == null) || pK.IsNull())
                {
                    return false;
                }
            }
            if ((this._strategyFilter == StrategyFilter.StrategyOnly) && string.IsNullOrWhiteSpace(cache.SchemeCode))
            {
                return false;
            }
            if ((this._shcemeCode != "") && (this._shcemeCode != cache.SchemeCode))
            {
                return false;
            }
            if (((this._reportCode != null) && (this._reportCode != "")) && (this._reportCode != cache.ReportCode))
            {
                return false;
            }
            if ((this._marketNo != 0) && (this._marketNo != cache.MarketNo))
            {
                return false;
            }
            if (!string.IsNullOrWhiteSpace(this._marketNoList) && !this._marketNoList.Contains(cache.MarketNo.ToString()))
            {
                return false;
            }
            // Wrapping both values in commas makes this a whole-token match. With "1,2", direction
            // 2 gives ",2," which is found in ",1,2,", while direction 12 gives ",12," which is
            // not.
            if ((this._entrustDirect != "") && !(',' + this._entrustDirect + ',').Contains(',' + cache.EntrustDirection.ToString() + ','))
            {
                return false;
            }
            // In advice mode a matching advice record must exist and be directed to the current
            // operator. In decide mode, funds that IsAdviceFund reports are rejected first.
            if (this.isAdvice)
            {
                if (this.isAdviceDecide && BRITEREX.EquityCommon.CommFunc.IsAdviceFund(cache.FundId))
                {
                    return false;
                }
                // The advice lookup key depends on the menu and the record: InsId when the menu
                // has "31006", otherwise the scheme serial number when the scheme code is
                // positive, otherwise the batch serial number.
                bool hasMenu31006 = this._menuIdList.Split(new char[] { ',' }).ToList<string>().Contains("31006");
                IAdviseCache adviseCache = null;
                if (hasMenu31006)
                {
                    adviseCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().Advise.Find(p => p.InsId == cache.InsId);
                }
                else if ((cache.SchemeCode.Trim() != "") && (Convert.ToInt32(cache.SchemeCode) > 0))
                {
                    adviseCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().Advise.Find(p => p.SchemeSerialNo == Convert.ToInt32(cache.SchemeCode));
                }
                else
                {
                    // Matches on batch serial number; when a menu list is set, the advice's
                    // interface type must also be in it, and when the list is empty any interface
                    // type is accepted.
                    adviseCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().Advise.Find(delegate (IAdviseCache p)
                    {
                        if (p.BatchSerialNo == cache.BatchSerialNo)
                        {
                            if (!string.IsNullOrEmpty(this._menuIdList))
                            {
                                string[] source = this._menuIdList.Split(new char[] { ',' });
                                return source.Contains<string>(p.TradeInterfaceType.ToString());
                            }
                            return true;
                        }
                        return false;
                    });
                }
                if (((adviseCache == null) || adviseCache.IsNull()) || (adviseCache.DirectOperator != GContext.Get<IAppSession>().OperatorInfo.OperatorNo))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Re-runs the grid's data pass, including CustomRowFilter, on the rows already bound,
        /// without rebuilding the cache view.
        /// </summary>
        [AutoRunGroup(AutoRunGroup.Grid)]
        public void RefreshView()
        {
            this.gvDeal.RefreshData();
        }

        /// <summary>
        /// Builds or refreshes the cache view for the selected mode on the calling thread.
        /// </summary>
        public void AsynInitAllDeal()
        {
            this.GetCacheView();
        }

        /// <summary>
        /// Builds the controller for the checked mode, or refreshes it if it already exists. The
        /// serial-number column's visibility is applied again afterwards, because the column set
        /// can be regenerated.
        /// </summary>
        private void GetCacheView()
        {
            this.gvDeal.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            if (this.rbtNoSum.Checked)
            {
                this.GetDetailEntity();
            }
            else
            {
                this.GetDetailSumEntity();
            }
            if (!FormHelper.IsDesignMode() && (this.gvDeal.Columns["PcAssistSerialNo"] != null))
            {
                this.gvDeal.Columns["PcAssistSerialNo"].Visible = this.isShowInsNo;
            }
        }

        /// <summary>
        /// Rebuilds only when the two lists differ as sets of values. For example, current [1,2]
        /// and new [2,1] are treated as equal and nothing is done, while new [1,2,3] differs in
        /// count and triggers a reload. The caller's list object is stored as is.
        /// </summary>
        public void AsynInitInsDeal(List<int> insNoList)
        {
            if (this.InsIdList == null)
            {
                this.InsIdList = new List<int>();
            }
            if (!this.InsIdList.All<int>(new Func<int, bool>(insNoList.Contains)) || (this.InsIdList.Count != insNoList.Count))
            {
                this.InsIdList = insNoList;
                this.GetCacheView();
            }
        }

        /// <summary>
        /// Reloads only when the scheme code actually changes; DealCacheFilter then compares each
        /// record against the new code.
        /// </summary>
        public void AsynInitStrategyDeal(string schemeCode)
        {
            if (this.ShcemeCode != schemeCode)
            {
                this.ShcemeCode = schemeCode;
                this.GetCacheView();
            }
        }

        private void DealCursor(bool loading)
        {
            if (loading)
            {
                this.Cursor = Cursors.WaitCursor;
            }
            else
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Delegates to the presenter, which reports progress and errors back through the
        /// ISpotDealPanelView members below.
        /// </summary>
        public void RefreshData()
        {
            this._dealPresenter.AsyncReloadFromServer();
        }

        /// <summary>
        /// Wired only to rbtSum, but CheckedChanged fires both when it is checked and when it is
        /// unchecked, so this one handler covers switching in both directions. Columns are cleared
        /// because the row type changes between DetailEntity and DetailSumEntity. The query and
        /// reset items are disabled in summary mode, because the row filter and their cache refresh
        /// act only in detail mode.
        /// </summary>
        private void rbtSum_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbtNoSum.Checked)
            {
                this._sumMode = EntrustSumMode.None;
                this.btnRightQuery.Enabled = true;
                this.btnReset.Enabled = true;
                this.gvDeal.Columns.Clear();
                this.GetDetailEntity();
            }
            else
            {
                this._sumMode = EntrustSumMode.StockAndEntrustDirection;
                this.btnRightQuery.Enabled = false;
                this.btnReset.Enabled = false;
                this.gvDeal.Columns.Clear();
                this.GetDetailSumEntity();
            }
        }

        /// <summary>
        /// Disposes the detail controller first, so that only one controller is live on gcDeal. The
        /// group controller skips null items before calling DealCacheFilter and groups records by
        /// MatchEvent. If the controller already exists, it is reloaded from the cache, so that
        /// changed filter fields take effect.
        /// </summary>
        private void GetDetailSumEntity()
        {
            if (this._dealCacheView != null)
            {
                this._dealCacheView.Dispose();
                this._dealCacheView = null;
            }
            if (this._dealSumCacheView == null)
            {
                this._dealSumCacheView = new OCacheGroupViewController<DetailSumEntity, ISpotRealdealCache>(this.gcDeal, GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotRealdeal, p => (p == null) ? false : this.DealCacheFilter(p), new Func<ISpotRealdealCache, string>(this.MatchEvent), null, 1000, true);
                this._dealSumCacheView.CacheViewLoad();
                this._dealSumCacheView.FixSelectedRow = true;
            }
            else
            {
                this._dealSumCacheView.RefreshFromCache();
            }
        }

        /// <summary>
        /// Disposes the summary controller first, then builds a detail controller on the same grid
        /// and cache. Items with no CacheItem are rejected before DealCacheFilter runs.
        /// </summary>
        private void GetDetailEntity()
        {
            if (this._dealSumCacheView != null)
            {
                this._dealSumCacheView.Dispose();
                this._dealSumCacheView = null;
            }
            if (this._dealCacheView == null)
            {
                // The comparer orders rows by DetailSequnce and reports equal sequences as
                // smaller. InsertDataReverse is set before the first load, together with
                // FixSelectedRow.
                this._dealCacheView = new OCacheViewController<DetailEntity, ISpotRealdealCache>(this.gcDeal, GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotRealdeal, p => (p.CacheItem == null) ? false : this.DealCacheFilter(p.CacheItem), delegate (DetailEntity param1, DetailEntity param2) {
                    if (param1.DetailSequnce > param2.DetailSequnce)
                    {
                        return SortResult.更大;
                    }
                    return SortResult.更小;
                }, 1000, true, true);
                this._dealCacheView.InsertDataReverse = true;
                this._dealCacheView.FixSelectedRow = true;
                this._dealCacheView.CacheViewLoad();
            }
            else
            {
                this._dealCacheView.RefreshFromCache();
            }
        }

        /// <summary>
        /// Builds the summary grouping key from the report code and the direction, so records that
        /// share both values fall into one summary row.
        /// </summary>
        public string MatchEvent(ISpotRealdealCache cache)
        {
            return string.Format(BRITEREX.BizControl.Bond.Properties.Resources.Format2, cache.ReportCode, cache.EntrustDirection.ToString());
        }

        /// <summary>
        /// The dialog receives the panel's menu, market and stock-type lists. It is disposed
        /// whether or not the user confirms.
        /// </summary>
        private void btnRightQuery_Click(object sender, EventArgs e)
        {
            QueryDeal deal = new QueryDeal();
            deal.MenuIdList = this.MenuIdList;
            deal.MarketNoList = this.MarketNoList;
            deal.SockTypeList = this.SockTypeList;
            // Only an OK result replaces the query fields; cancelling leaves the current filter
            // unchanged.
            if (deal.ShowDialog(base.FindForm()) == DialogResult.OK)
            {
                this._reportCode = deal.ReportCode;
                // These fields feed both DealCacheFilter and the grid row filter. RefreshFromCache
                // and RefreshData re-run both without reloading from the server.
                this._marketNo = deal.MarketNo;
                this._entrustDirect = deal.EntrustDirection;
                if (this._dealCacheView != null)
                {
                    this._dealCacheView.RefreshFromCache();
                }
                this.gvDeal.RefreshData();
            }
            deal.Dispose();
        }

        /// <summary>
        /// Restores the values that the filters treat as "no condition" (empty strings and a market
        /// number of zero), then re-runs both the cache filter and the grid filter.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            this._reportCode = string.Empty;
            this._entrustDirect = string.Empty;
            this._marketNo = 0;
            if (this._dealCacheView != null)
            {
                this._dealCacheView.RefreshFromCache();
            }
            this.gvDeal.RefreshData();
        }

        /// <summary>
        /// This applies only in the detail view, and summary rows are always shown. When a report
        /// code is set, it is checked against StockCode. When a direction is set, it is checked
        /// too, whether or not a code is set.
        /// </summary>
        private void gvDeal_CustomRowFilter(object sender, RowFilterEventArgs e)
        {
            // Handled is set on every path, so the view uses this Visible value in place of its
            // own filter evaluation. A row that is not a DetailEntity is hidden.
            if (this.rbtNoSum.Checked)
            {
                DetailEntity row = this.gvDeal.DataController.GetListSourceRow(e.ListSourceRow) as DetailEntity;
                if (row == null)
                {
                    e.Visible = false;
                    e.Handled = true;
                    return;
                }
                if ((this._reportCode != null) && (this._reportCode != ""))
                {
                    if ((row.StockCode != this._reportCode))
                    {
                        e.Visible = false;
                        e.Handled = true;
                        return;
                    }
                }
                if ((this._entrustDirect != "") && !(',' + this._entrustDirect + ',').Contains(',' + row.EntrustDirect.ToString() + ','))
                {
                    e.Visible = false;
                    e.Handled = true;
                    return;
                }
            }
            e.Visible = true;
            e.Handled = true;
        }

        /// <summary>
        /// Resets the cursor before showing the exception, so a failed load does not leave the wait
        /// cursor in place. Nothing happens once the control is disposed or being disposed.
        /// </summary>
        void ISpotDealPanelView.OnError(Exception exception)
        {
            if (!base.IsDisposed && !base.Disposing)
            {
                this.DealCursor(false);
                OMsgBoxUtility.ShowException(base.FindForm(), exception, true);
            }
        }

        /// <summary>
        /// Ignored once the control is disposed or being disposed; otherwise it refreshes the
        /// grid's existing rows.
        /// </summary>
        void ISpotDealPanelView.RefreshViewNow()
        {
            if (!base.IsDisposed && !base.Disposing)
            {
                this.RefreshView();
            }
        }

        /// <summary>
        /// Shows the wait cursor for the duration of a presenter load; EndUpdate restores it.
        /// </summary>
        void ISpotDealPanelView.BeginUpdate()
        {
            if (!base.IsDisposed && !base.Disposing)
            {
                this.DealCursor(true);
            }
        }

        /// <summary>
        /// When called off the UI thread, it queues itself on the control's thread with BeginInvoke
        /// and returns; the cursor is reset on the UI thread.
        /// </summary>
        void ISpotDealPanelView.EndUpdate()
        {
            if (!base.Disposing && !base.IsDisposed)
            {
                if (base.InvokeRequired)
                {
                    base.BeginInvoke(new Action(((ISpotDealPanelView)this).EndUpdate));
                }
                else
                {
                    this.DealCursor(false);
                }
            }
        }

        /// <summary>
        /// Besides the designer components, releases whichever cache view controller is live, and
        /// nulls the field so it is not disposed twice.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            if (disposing && (this._dealCacheView != null))
            {
                this._dealCacheView.Dispose();
                this._dealCacheView = null;
            }
            if (disposing && (this._dealSumCacheView != null))
            {
                this._dealSumCacheView.Dispose();
                this._dealSumCacheView = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The bottom-docked tile panel and separator are added after the grid, so WinForms docks
        /// them first and the grid fills the remaining space. rbtNoSum starts checked, so the panel
        /// opens in detail mode. The context menu holds the query and reset items, and the view's
        /// CustomRowFilter is wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.opnlTile = new BRITEREX.BaseControlWF.OPanel();
            this.pnlSum = new BRITEREX.BaseControlWF.OPanel();
            this.rbtNoSum = new BRITEREX.BaseControlWF.ORadioButton();
            this.rbtSum = new BRITEREX.BaseControlWF.ORadioButton();
            this.gcDeal = new BRITEREX.BizControlWF.GridControls.OGridControl();
            this.context = new BRITEREX.BaseControlWF.OContextMenuStrip(this.components);
            this.btnRightQuery = new System.Windows.Forms.ToolStripMenuItem();
            this.btnReset = new System.Windows.Forms.ToolStripMenuItem();
            this.gvDeal = new BRITEREX.BizControlWF.GridControls.OGridView();
            this.oSeparateLabel = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.opnlTile.SuspendLayout();
            this.pnlSum.SuspendLayout();
            this.gcDeal.BeginInit();
            this.context.SuspendLayout();
            this.gvDeal.BeginInit();
            base.SuspendLayout();
            this.opnlTile.BackColorStyle = PnlBackColorEnum.Title;
            this.opnlTile.Controls.Add(this.pnlSum);
            this.opnlTile.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.opnlTile.Location = new System.Drawing.Point(0, 0x178);
            this.opnlTile.Margin = new System.Windows.Forms.Padding(0);
            this.opnlTile.Name = "opnlTile";
            this.opnlTile.Size = new System.Drawing.Size(0x2b1, 0x23);
            this.opnlTile.TabIndex = 2;
            this.pnlSum.BackColorStyle = PnlBackColorEnum.Default;
            this.pnlSum.Controls.Add(this.rbtNoSum);
            this.pnlSum.Controls.Add(this.rbtSum);
            this.pnlSum.Dock = System.Windows.Forms.DockStyle.Left;
            this.pnlSum.Location = new System.Drawing.Point(0, 0);
            this.pnlSum.Name = "pnlSum";
            this.pnlSum.Size = new System.Drawing.Size(0xf7, 0x23);
            this.pnlSum.TabIndex = 9;
            this.rbtNoSum.AutoSize = false;
            this.rbtNoSum.BackColor = System.Drawing.Color.Transparent;
            this.rbtNoSum.Checked = true;
            this.rbtNoSum.Font = new System.Drawing.Font("宋体", 9f);
            this.rbtNoSum.Location = new System.Drawing.Point(0x8f, 0);
            this.rbtNoSum.Margin = new System.Windows.Forms.Padding(0);
            this.rbtNoSum.Name = "rbtNoSum";
            this.rbtNoSum.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.rbtNoSum.Size = new System.Drawing.Size(0x47, 0x24);
            this.rbtNoSum.TabIndex = 4;
            this.rbtNoSum.TabStop = true;
            this.rbtNoSum.Text = "非汇总";
            this.rbtNoSum.UseVisualStyleBackColor = true;
            this.rbtSum.AutoSize = false;
            this.rbtSum.BackColor = System.Drawing.Color.Transparent;
            this.rbtSum.Font = new System.Drawing.Font("宋体", 9f);
            this.rbtSum.Location = new System.Drawing.Point(8, 0);
            this.rbtSum.Margin = new System.Windows.Forms.Padding(0);
            this.rbtSum.Name = "rbtSum";
            this.rbtSum.Padding = new System.Windows.Forms.Padding(7, 0, 0, 0);
            this.rbtSum.Size = new System.Drawing.Size(0x87, 0x24);
            this.rbtSum.TabIndex = 3;
            this.rbtSum.Text = "汇总";
            this.rbtSum.UseVisualStyleBackColor = true;
            this.rbtSum.CheckedChanged += new System.EventHandler(this.rbtSum_CheckedChanged);
            this.gcDeal.BottomLineColor = System.Drawing.Color.Black;
            this.gcDeal.ContextMenuStrip = this.context;
            this.gcDeal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDeal.DragSelectEnabled = false;
            this.gcDeal.Font = new System.Drawing.Font("宋体", 9f);
            this.gcDeal.IsDrawBottomLine = false;
            this.gcDeal.Location = new System.Drawing.Point(0, 0);
            this.gcDeal.MainView = this.gvDeal;
            this.gcDeal.Margin = new System.Windows.Forms.Padding(0);
            this.gcDeal.Name = "gcDeal";
            this.gcDeal.Size = new System.Drawing.Size(0x2b1, 0x177);
            this.gcDeal.TabIndex = 2;
            this.gcDeal.UseDisabledStatePainter = false;
            this.gcDeal.ViewCollection.AddRange(new BaseView[] { this.gvDeal });
            this.context.DropShadowEnabled = false;
            this.context.Items.AddRange(new ToolStripItem[] { this.btnRightQuery, this.btnReset });
            this.context.Name = "context";
            this.context.Size = new System.Drawing.Size(0x7d, 0x30);
            this.btnRightQuery.Name = "btnRightQuery";
            this.btnRightQuery.Size = new System.Drawing.Size(0x7c, 0x16);
            this.btnRightQuery.Text = "输入查询条件";
            this.btnRightQuery.Click += new System.EventHandler(this.btnRightQuery_Click);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(0x7c, 0x16);
            this.btnReset.Text = "重置";
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            this.gvDeal.GridControl = this.gcDeal;
            this.gvDeal.GridViewName = "SpotDeal_OrginalData";
            this.gvDeal.Name = "gvDeal";
            this.gvDeal.RefreshDataAction = null;
            this.gvDeal.CustomRowFilter += new RowFilterEventHandler(this.gvDeal_CustomRowFilter);
            this.oSeparateLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.oSeparateLabel.Location = new System.Drawing.Point(0, 0x177);
            this.oSeparateLabel.Name = "oSeparateLabel";
            this.oSeparateLabel.SeparateLine3 = OBorderColorStyle.Separate;
            this.oSeparateLabel.Size = new System.Drawing.Size(0x2b1, 1);
            this.oSeparateLabel.TabIndex = 8;
            this.oSeparateLabel.UseBorderColorStyle = true;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.gcDeal);
            base.Controls.Add(this.oSeparateLabel);
            base.Controls.Add(this.opnlTile);
            this.Font = new System.Drawing.Font("宋体", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0x86);
            base.Margin = new System.Windows.Forms.Padding(0);
            base.Name = "SpotDealPanel";
            base.Size = new System.Drawing.Size(0x2b1, 0x19b);
            this.opnlTile.ResumeLayout(false);
            this.pnlSum.ResumeLayout(false);
            this.gcDeal.EndInit();
            this.context.ResumeLayout(false);
            this.gvDeal.EndInit();
            base.ResumeLayout(false);
        }
    }
}

/*
 * Shows spot holdings in a grid fed by the client-side spot position cache. OnLoad hands startup
 * to InsPositionPresenter at run time, and AsyncLoad, always run on the UI thread, builds the
 * cache view controller whose filter is cacheFilter. The filter reads fields shared with the
 * public members: the unit and combination set by AssetChanged, the split StockTypeIncludes and
 * MarketNoIncludes values, AssertType and a fixed list of security types. Changing these through
 * the setters or AssetChanged re-applies the filter once the controller exists. A double-click or
 * Enter on a row raises PositionDoubleClick with that row's code, market, unit and combination.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.BaseControlWF;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using System.Windows;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Data;
using BRITEREX.GlobalContext;
using BRITEREX.Common;
using BRITEREX.ExBusiness.Common;
using BRITEREX.ThemeWF.Skin;
namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 持仓展示
    /// </summary>
    [ToolboxItem(true)]
    [DesignTimeVisible(true)]
    public partial class InsPositionPanel : BRITEREX.BaseControlWF.OUserControl, IBaseView
    {

        /// <summary>
        /// Category under which PositionDoubleClick is grouped in the designer's property grid.
        /// </summary>
        private const string COMMON_CATEGORY = "业务控件扩展事件";

        /// <summary>
        /// 交易状态列
        /// </summary>
        private const string CNS_TradeStatusColumn = "TradeStatusText";

        /// <summary>
        /// 私有证券标志
        /// </summary>
        private const char CNS_PrivateFlag = '1';

        /// <summary>
        /// 禁止双击下单的标志列
        /// </summary>
        private const string CNS_ForbidFlagColumn = "FORBID_FLAG_COLUMN";

        /// <summary>
        /// 用于显示文字的字段名
        /// </summary>
        private string[] displayTextFieldName = new string[] { "BuyEntrustPrice", "LastPrice" };

        #region 成员变量Private Members

        /// <summary>
        /// 缓存控制器（View Model）
        /// </summary>
        private OCacheViewController<InsPositionViewModel, ISpotPositionCache> _cacheView;

        /// <summary>
        /// 视图处理器
        /// </summary>
        private InsPositionPresenter _pres;

        /// <summary>
        /// 当前单元编号
        /// </summary>
        int localAssetId = -1;
        /// <summary>
        /// 当前组合编号
        /// </summary>
        int localCombiId = -1;
        /// <summary>
        /// Comma-separated list of security type numbers that AsyncLoad sets and cacheFilter
        /// checks. Both sides are wrapped in commas before the match, so that type 6 does not match
        /// inside 16 or 46.
        /// </summary>
        private string stockTypList;
        /// <summary>
        /// 证券类别
        /// </summary>
        string localStockTypeIncludes = string.Empty;
        /// <summary>
        /// Split form of StockTypeIncludes. While it is null, cacheFilter applies no filter from
        /// that property.
        /// </summary>
        private string[] localstockTypeArray;
        /// <summary>
        /// 市场编号
        /// </summary>
        string localMarketNoIncludes = string.Empty;
        /// <summary>
        /// Split form of MarketNoIncludes. While it is null, cacheFilter applies no market filter
        /// from that property.
        /// </summary>
        private string[] localMarketNoArray;
        /// <summary>
        /// Asset-type filter text. cacheFilter keeps a row only if the row's AssetType occurs in
        /// this string as a substring, so the text "a,b" accepts both "a" and "b".
        /// </summary>
        string assertType = string.Empty;

        #endregion

        #region 对外属性Public Properties

        /// <summary>
        /// 证券类别，用来进行持仓数据过滤,证券类别编号之间以英文逗号分开
        /// 若不设置，则默认为空
        /// </summary>
        [Description("证券类别值域，用来进行持仓数据过滤,证券类别编号之间以英文逗号分开")]
        [Browsable(true)]
        public string StockTypeIncludes
        {
            get { return localStockTypeIncludes; }
            set
            {
                // Assigning the same text again does nothing and starts no refresh.
                if (localStockTypeIncludes != value)
                {
                    localStockTypeIncludes = value;
                    // Only non-blank text is split. For example, "1,2,4" becomes the entries "1",
                    // "2" and "4", which are later compared exactly with the stock type written as
                    // text.
                    if (string.IsNullOrWhiteSpace(localStockTypeIncludes) == false)
                    {
                        localstockTypeArray = localStockTypeIncludes.Split(',');
                    }

                    // A refresh happens only at run time and only after AsyncLoad has created the
                    // controller. Before then, cacheFilter reads the new array on its next call.
                    if (FormHelper.IsDesignMode() == false)
                    {
                        if (_cacheView != null)
                        {
                            _cacheView.RefreshFromCache();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 资产类别,用来进行持仓数据过滤类别，类别之间以英文逗号分开
        /// </summary>
        [Description("资产类别，用来进行持仓数据过滤，类别之间以英文逗号分开")]
        [Browsable(true)]
        public string AssertType
        {
            get { return assertType; }
            // Unlike the other filter properties, setting this does not refresh the grid. The
            // value applies only at the next cache refresh.
            set { assertType = value; }
        }
       

        /// <summary>
        /// 市场编号
        /// 多个要设置为：”1,2“
        /// </summary>
        [Browsable(true)]
        [Description("市场编号值域，用来进行持仓数据过滤,市场编号之间以英文逗号分开")]
        public string MarketNoIncludes
        {
            get { return localMarketNoIncludes; }
            set
            {
                // Follows the same rules as StockTypeIncludes: no work when the value is
                // unchanged, and the text is split only when it is not blank.
                if (localMarketNoIncludes != value)
                {
                    localMarketNoIncludes = value;
                    if (string.IsNullOrWhiteSpace(localMarketNoIncludes) == false)
                    {
                        localMarketNoArray = localMarketNoIncludes.Split(',');
                    }

                    // The refresh is skipped in the designer and before the cache view controller
                    // exists.
                    if (FormHelper.IsDesignMode() == false)
                    {
                        if (_cacheView != null)
                        {
                            _cacheView.RefreshFromCache();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 表格视图名称
        /// </summary>
        [Description("GridView名称，必须全局唯一。命名规则：模块名_表格名，不能出现文件名不支持的字符。如期货自由交易下的合约行情，命名为：Ins_Position")]
        public string GridViewName
        {
            get { return this.gvPosition.GridViewName; }
            // Forwards to the grid view. The check avoids reassigning the same name.
            set { if (this.gvPosition.GridViewName != value) this.gvPosition.GridViewName = value; }
        }

        /// <summary>
        /// 单元编号
        /// </summary>
        [Description("单元编号")]
        public int AssetId
        {
            get { return localAssetId; }
            set
            {
                // This only stores the value and does not refresh the grid. AssetChanged is the
                // path that updates the unit and re-filters.
                if (localAssetId != value)
                {
                    localAssetId = value;
                }
            }
        }

        #endregion

        #region 事件Events

        /// <summary>
        /// 双击事件委托
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        public delegate void DoubleClickEventHandler(object sender, DoubleClickEventArgs args);
        /// <summary>
        /// 双击修改价格
        /// </summary>
        DoubleClickEventHandler localPositionDoubleClick;

        /// <summary>
        /// 持仓面板双击事件，一般用于双击后向下单面板设置证券代码及价格
        /// </summary>
        [Description("持仓面板双击事件"), Category(COMMON_CATEGORY), Browsable(true)]
        public event DoubleClickEventHandler PositionDoubleClick
        {
            // Handlers are kept in a private delegate field so that gcPosition_DoubleClick can
            // invoke them directly.
            add { localPositionDoubleClick += value; }
            remove { localPositionDoubleClick -= value; }
        }

        #endregion
        #region 对外方法Public Methods

        /// <summary>
        /// 构造函数
        /// </summary>
        public InsPositionPanel()
        {
            // Only the controls are built here. Presenter and cache wiring wait until OnLoad.
            InitializeComponent();
        }

        #endregion


        #region base重载

        /// <summary>
        /// 面板加载处理
        /// </summary>
        /// <param name="e">参数</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer the method returns before any presenter is created, so no global
            // context or cache is touched at design time.
            if (FormHelper.IsDesignMode())
            {
                return;
            }
            // The presenter receives the panel as its view, and its asynchronous load starts right
            // away.
            _pres = new InsPositionPresenter(this);
            _pres.AsyncOnLoad();
        }


        #endregion

        #region 视图方法

        /// <summary>
        /// 双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gcPosition_DoubleClick(object sender, EventArgs e)
        {
            // Negative handles, such as no focused row, are ignored.
            if (gvPosition.FocusedRowHandle >= 0)
            {
                // A double-click is hit-tested at the current mouse position. The Enter key (a null
                // sender) acts on the focused row wherever the mouse is.
                Point p = gvPosition.GridControl.PointToClient(System.Windows.Forms.Control.MousePosition);
                GridHitInfo hi = gvPosition.CalcHitInfo(p);
                if (sender == null || hi.InRow)
                {
                    //点击列头下面那行才有触发此函数！
                    char forbidFlag = Convert.ToChar(this.gvPosition.GetRowCellValue(this.gvPosition.FocusedRowHandle, CNS_ForbidFlagColumn));
                    // A forbid flag of '1' on the focused row stops the event from being raised
                    // for that row.
                    if (forbidFlag == '1')
                    {
                        return;
                    }
                    // Each value comes from the focused row through the cache column names.
                    // CvtHelp turns it into a non-null string or an int before it goes to
                    // subscribers.
                    string reportCode = CvtHelp.ToNotNull(this.gvPosition.GetRowCellValue(this.gvPosition.FocusedRowHandle, SpotPositionCacheColumn.ReportCode));
                    int marketNo = CvtHelp.ToInt(this.gvPosition.GetRowCellValue(this.gvPosition.FocusedRowHandle, SpotPositionCacheColumn.MarketNo));
                    int assetId = CvtHelp.ToInt(this.gvPosition.GetRowCellValue(this.gvPosition.FocusedRowHandle, SpotPositionCacheColumn.AssetId));
                    int combiId = CvtHelp.ToInt(this.gvPosition.GetRowCellValue(this.gvPosition.FocusedRowHandle, SpotPositionCacheColumn.CombiId));
                    // The event is raised only when at least one handler is attached.
                    if (localPositionDoubleClick != null)
                    {
                        localPositionDoubleClick(this, new DoubleClickEventArgs
                        {
                            ReportCode = reportCode,
                            MarketNo = marketNo,
                            AssetId = assetId,
                            CombiId = combiId
                        });
                    }
                }
            }
        }
        /// <summary>
        /// 刷新缓存
        /// </summary>
        public void RefreshData()
        {

            // Asks the shared spot position cache to reload from the server. The grid itself is
            // not touched here.
            GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotPosition.RefreshFromServer();
        }


        /// <summary>
        /// 刷新可卖可撤数量，委托成功后，重新查询委托  刷新持仓。
        /// </summary>
        /// <param name="combiId">组合编号</param>
        /// <param name="marketNo">市场编号</param>
        /// <param name="reportCode">证券代码</param>
        /// <param name="entrustDirection">买卖方向</param>
        /// <param name="fundId">资金账户</param>
        /// <param name="AssetId">资产账户</param>
        public void RefreshPosion(int combiId, int marketNo, string reportCode,
            int entrustDirection, int fundId, int AssetId)
        {
            // The returned record is discarded, so this call is made only for what GetPK does to
            // the sell-enable cache.
            GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotStockInsSellEnable.GetPK(combiId, marketNo, reportCode,
                '1', entrustDirection,
                fundId, AssetId, true);
        }

        /// <summary>
        /// 干预缓存数据显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gvPosition_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            // Negative row handles have no data row behind them, so their text is left as is.
            if (e.RowHandle < 0)
            {
                return;
            }
            // The view model is used only by the amount columns below, which check its asset type.
            InsPositionViewModel viewModel = this.gvPosition.GetRow(e.RowHandle) as InsPositionViewModel;
            switch (e.Column.FieldName)
            {
                // A price column shows a dash when the row's LastPrice is exactly 0. For example,
                // with LastPrice 0 and AveragePrice 101.5, AveragePrice shows the dash. A null
                // LastPrice keeps the normal text.
                case SpotPositionCacheColumn.BuyEntrustPrice:
                case SpotPositionCacheColumn.AveragePrice:
                case SpotPositionCacheColumn.MarketPrice:
                    if (this.gvPosition.GetRowCellValue(e.RowHandle, SpotPositionCacheColumn.LastPrice) != null
                        && (Convert.ToDouble(this.gvPosition.GetRowCellValue(e.RowHandle, SpotPositionCacheColumn.LastPrice)) == 0))
                    {
                        e.DisplayText = WordConst.dash;
                    }
                    break;
                case SpotPositionCacheColumn.BuyEntrustAmount:
                case SpotPositionCacheColumn.SellEntrustAmount:
                case SpotPositionCacheColumn.HistoryPosition:
                case SpotPositionCacheColumn.CurrentAmount:
                case SpotPositionCacheColumn.AvailableAmount:
                    // For Money, Fnd365 and RedPacket assets, the amount columns are dashed when
                    // HistoryPosition is 0. For any other asset, they are dashed when
                    // BuyEntrustPrice is 0.
                    if (viewModel.AssetType == ASSET_TYPE.Money ||
                        viewModel.AssetType == ASSET_TYPE.Fnd365 ||
                        viewModel.AssetType == ASSET_TYPE.RedPacket)
                    {
                        if (this.gvPosition.GetRowCellValue(e.RowHandle, SpotPositionCacheColumn.HistoryPosition) != null
                          && (Convert.ToDouble(this.gvPosition.GetRowCellValue(e.RowHandle, SpotPositionCacheColumn.HistoryPosition)) == 0))
                        {
                            e.DisplayText = WordConst.dash;
                        }
                    }
                    else
                    {
                        if (this.gvPosition.GetRowCellValue(e.RowHandle, SpotPositionCacheColumn.BuyEntrustPrice) != null
                        && (Convert.ToDouble(this.gvPosition.GetRowCellValue(e.RowHandle, SpotPositionCacheColumn.BuyEntrustPrice)) == 0))
                        {
                            e.DisplayText = WordConst.dash;
                        }
                    }
                    break;
                case SpotPositionCacheColumn.FloatProfit:
                    // A floating profit of exactly 0 shows as a dash instead of a zero figure.
                    if (this.gvPosition.GetRowCellValue(e.RowHandle, SpotPositionCacheColumn.FloatProfit) != null
                        && (Convert.ToDouble(this.gvPosition.GetRowCellValue(e.RowHandle, SpotPositionCacheColumn.FloatProfit)) == 0))
                    {
                        e.DisplayText = WordConst.dash;
                    }
                    break;
                default:
                    break;
            }

        }


        /// <summary>
        /// 可用交易资产发生变化
        /// </summary>
        /// <param name="sender">面板本身</param>
        /// <param name="args">事件参数</param>
        public void AssetChanged(object sender, AssetEventArgs args)
        {
            // A null argument leaves both the filter and the grid unchanged.
            if (args == null)
            {
                return;
            }

            // The ids are stored before the refresh because cacheFilter reads them. A value of 0
            // or less turns off that part of the filter.
            this.localAssetId = args.AssetId;
            this.localCombiId = args.CombiId;
            if (this._cacheView != null)
            {
                this._cacheView.RefreshFromCache();
            }
        }





        #endregion

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter reuses the double-click handler with a null sender, so it acts on the focused
            // row without a mouse hit test. The key still goes to the base class afterwards.
            switch (keyData)
            {
                case Keys.Enter:
                    gcPosition_DoubleClick(null, null);
                    break;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// 错误处理
        /// </summary>
        /// <param name="ex"></param>
        public void FailHandle(Exception ex)
        {
            // Callers may be on a worker thread. A disposed panel shows nothing, and otherwise the
            // call is re-posted to the UI thread before the message box is shown.
            if (IsDisposed)
            {
                return;
            }
            if (InvokeRequired)
            {
                BeginInvoke(new Action<Exception>(this.FailHandle), ex);
                return;
            }
            // The owning form is passed to OMsgBoxUtility.ShowException.
            OMsgBoxUtility.ShowException(this.FindForm(), ex);
        }
        /// <summary>
        /// 关闭处理缓存
        /// </summary>
        public void Close()
        {
            // The field is null until AsyncLoad has run, so calling Close before loading does
            // nothing.
            if (_cacheView != null)
            {
                _cacheView.Dispose();
            }
        }

        #region IBaseView 成员

        /// <summary>
        /// 开始加载
        /// </summary>
        public void AsyncLoad()
        {
            // Building the controller on a control that is disposed or being disposed is skipped.
            if (IsDisposed || Disposing)
            {
                return;
            }
            // The controller is bound to gcPosition, so it must be created on the UI thread. A
            // call from another thread is posted back to this method.
            if (InvokeRequired)
            {
                BeginInvoke(new Action(this.AsyncLoad));
                return;
            }
            // This fixed whitelist replaces any earlier value each time the panel loads.
            stockTypList = "1,2,3,4,16,19,30,46,47,48,49,54";
            // Each cache row reaches the grid only if cacheFilter returns true for the view
            // model's CacheItem.
            _cacheView = new OCacheViewController<InsPositionViewModel, ISpotPositionCache>(this.gcPosition,
               GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotPosition, viewModel => cacheFilter(viewModel.CacheItem), null, 1000, false, true);
            // The controller is created first, then loaded. The setters and AssetChanged can
            // refresh it from this point on.
            _cacheView.CacheViewLoad();
        }

        #endregion

        #region 业务接口方法

        /// <summary>
        /// 面板自身缓存的过滤条件
        /// </summary>
        /// <param name="cache">实际缓存</param>
        /// <returns>true：需要被视图缓存容纳</returns>
        private bool cacheFilter(ISpotPositionCache cache)
        {
            // Null items and null-object items are never shown.
            if (cache == null || cache.IsNull())
            {
                return false;
            }
            // Only the chosen unit's holdings (and the chosen combination's, when one is chosen) are listed.
            if ((localAssetId > 0 && cache.AssetId != localAssetId) || (localCombiId > 0 && cache.CombiId != localCombiId)) return false;
            // Rows whose AssetType is the string "a" are dropped, even if AssertType lists "a".
            if (cache.AssetType == 'a'.ToString())
            {
                return false;
            }
            // Only markets 1 and 2 pass this check. MarketNoIncludes can narrow this further but
            // never widen it.
            if (cache.MarketNo != 1 && cache.MarketNo != 2)
            {
                return false;
            }
            // Rows whose stockholder record has credit flag '1' are dropped. A missing stockholder
            // record does not drop the row.
            IStockholderCache scacheinfo = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stockholder.GetPK(cache.MarketNo, cache.StockholderId, false);
            if (scacheinfo != null && !scacheinfo.IsNull() && scacheinfo.CreditFlag == '1')
            {
                return false;
            }
            //stockTypList
            if (localstockTypeArray != null && localstockTypeArray.Length > 0)
            {
                // The stock type, written as text, must equal one of the split StockTypeIncludes
                // entries exactly. For example, an entry " 4" with a space does not match type 4.
                int st = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(cache.ReportCode, cache.MarketNo, false).StockType;
                string stValue = st.ToString();
                if (localstockTypeArray.Contains(stValue) == false)
                {
                    return false;
                }
            }
            // This check is skipped when AssertType is empty.
            if (!string.IsNullOrEmpty(this.assertType))
            {
                if (!this.assertType.Contains(cache.AssetType))
                {
                    return false;
                }
            }
            // The stock record is read for the fixed whitelist and for the type and privacy rules
            // that follow.
            var stcache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(cache.ReportCode, cache.MarketNo, false);
            if (string.IsNullOrWhiteSpace(stockTypList) == false)
            {
                string stValue = "," + stcache.StockType.ToString() + ",";
                if (stValue == 56.ToString() || stValue == 62.ToString())
                {
                    return false;
                }
                // For example, type 46 gives ",46,", which is found in ",1,2,3,4,16,...,46,...".
                // Type 6 gives ",6,", which is not found, so the row is dropped.
                if (("," + stockTypList + ",").Contains(stValue) == false)
                    return false;
            }
            if (stcache.StockType == 5 && cache.MarketNo != 1)//股票 目前不显示深交所沪港通的股票（不展示深交所的）
            {
                return false;
            }
            if (stcache.StockType == 123)//沪港通 不展示
            {
                return false;
            }
            // Applied after the built-in market 1 and 2 rule, so MarketNoIncludes "1" keeps only
            // market 1.
            if (localMarketNoArray != null && localMarketNoArray.Length > 0)
            {
                string smarketNo = cache.MarketNo.ToString();
                if (localMarketNoArray.Contains(smarketNo) == false)
                {
                    return false;
                }
            }
            // 以下为证券信息包装一层
            if (GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(cache.ReportCode, cache.MarketNo, false).PrivateFlag == CNS_PrivateFlag)
            {
                return false;
            }
            // Only a row that passes every check above is placed in the grid.
            return true;
        }


        /// <summary>
        /// 通过股票代码和市场编号定位选中记录
        /// </summary>
        /// <param name="stockCode"></param>
        /// <param name="marketno"></param>
        public void LocationByReportCodeAndMarketNo(string stockCode, int marketno, bool isLocation = true)
        {
            // When isLocation is false, the method does nothing.
            if (isLocation)
            {
                // The index is found in the grid's data source list, matched by StockCode and
                // market. GetRowHandle then converts it to a row handle. When there is no match,
                // FindIndex gives -1, IsValidRowHandle rejects the handle, and the focus stays
                // where it was.
                int index = (this.gvPosition.DataSource as List<InsPositionViewModel>).FindIndex(P => P.StockCode == stockCode && P.MarketNo == marketno);
                int rowHandle = this.gvPosition.GetRowHandle(index);
                if (this.gvPosition.IsValidRowHandle(rowHandle))
                {
                    this.gvPosition.FocusedRowHandle = rowHandle;
                }
            }
        }

        #endregion

        private void gvPosition_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            // Handles with no InsPositionViewModel behind them get no styling.
            var viewModel = this.gvPosition.GetRow(e.RowHandle) as InsPositionViewModel;
            if (viewModel == null)
            {
                return;
            }
            // Only the trade status column is coloured. Pending approval uses the skin's stopped
            // or rejected colour, confirmed and check-pending use the in-progress colour, and any
            // other status keeps the default colour.
            if (e.Column.FieldName == CNS_TradeStatusColumn)
            {
                switch (viewModel.TradeStatusText)
                {
                    case WordConst.ApprovalPending:
                        e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_停用拒绝;
                        break;
                    case WordConst.EntrustConfirmed:
                    case WordConst.EntrustCheckPending: 
                        e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_正在进行中;
                        break;
                }
            }
        }

    }
}

/*
 * Lists bond instructions from the shared instruction cache in a tree, filters them by status
 * checkboxes and query conditions, and lets the operator cancel or modify the selected rows.
 * dataSourceInit builds two cache controllers. One fills tlstIns through insCacheFilter and
 * sortFunc. The other fills the securities grid with the records of the focused instruction. The
 * checkbox handlers and the query dialog only change fields that the filter lambdas read (the
 * ischk flags, statuses and the _selected lists), then rebuild the controllers so the tree
 * reloads. Focus changes feed the detail panel and the tab grids, and presenter callbacks re-post
 * themselves to the UI thread before touching controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControl.Bond;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.Menu.Ins.Bond.Properties;
using BRITEREX.Menu.Ins.Common;
using BRITEREX.ThemeWF.Skin;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace BRITEREX.Menu.Ins.Bond
{
    /// <summary>
    /// 指令监控 OMS 债券
    /// </summary>
    [ToolboxItem(true)]
    public class InsAdmin : OUserControl, IAdminView, IBaseView
    {
        /// <summary>
        /// 当前选中的行对应的数据
        /// </summary>
        private IInsViewModel localFocusedRow;

        /// <summary>
        /// 操作员
        /// </summary>
        private string operatorCode = string.Empty;

        /// <summary>
        /// Presenter that sends cancel requests, cache refreshes and workflow lookups. It stays
        /// null in the designer because the constructor creates it only at run time.
        /// </summary>
        private IAdminPresenter localPres;
        /// <summary>
        /// Cache record of the focused single instruction, read by the securities grid filter built
        /// in dataSourceInit. It is null while a group row or nothing is focused, and the filter
        /// then rejects every record, so the grid stays empty.
        /// </summary>
        private IEquityInsCache localFocusedInsCache;
        /// <summary>
        /// True until the first CacheViewRefreshed event, which focuses the first node once and
        /// then clears it. dataSourceInit does not reset it, so later reloads keep the user's
        /// focus.
        /// </summary>
        private bool localIsFirstLoad = true;
        /// <summary>
        /// InsId returned as text by the modify dialogs. btnModify_Click searches the tree for it
        /// to refocus the modified instruction, and an empty value means nothing is searched.
        /// </summary>
        private string selectInsId = string.Empty;
        /// <summary>
        /// Set when the refocus search in btnModify_Click matches a child node, so the outer loop
        /// can stop. It is reset to false after each modify dialog closes.
        /// </summary>
        private bool isFlag;
        /// <summary>
        /// Controller that fills tlstIns with single and group instruction rows from the cache,
        /// filtered by insCacheFilter and ordered by sortFunc. dataSourceInit disposes it and
        /// creates a new one on each call.
        /// </summary>
        private OEquityInsCacheTreeController<IInsViewModel, InsViewModel, InsGroupViewModel> localInsCacheView;
        /// <summary>
        /// Controller for the securities grid gcStock. tlstIns_FocusedNodeChanged calls
        /// RefreshFromCache on it whenever the focused instruction record changes.
        /// </summary>
        private OCacheViewController<InsStockViewModel, IEquityInsStockCache> localInsStockCacheView;
        /// <summary>
        /// Status codes that filterStatus accepts. filterStatus adds codes from the ischk flags,
        /// and the checkbox handlers replace it with a new empty list so that the codes of
        /// unchecked boxes drop out.
        /// </summary>
        private List<char> statuses = new List<char>();
        /// <summary>
        /// The ischk flags copy the checked state of the All and status checkboxes. The click
        /// handlers set them, and filterStatus reads them to build statuses and choose the quantity
        /// rule.
        /// </summary>
        private bool ischkAll;
        private bool ischkUnDeal;
        private bool ischkRejustCancel;
        private bool ischkCon;
        private bool ischkDealing;
        private bool ischkEdit;
        /// <summary>
        /// Query conditions taken from InsQueryDialog and read by CustomerFilter. An empty list
        /// sets no condition on that field. linkCopyDetail_LinkClicked clears them all.
        /// </summary>
        private List<int> _selectedFunds = new List<int>();
        private List<int> _selectedAssets = new List<int>();
        /// <summary>
        /// Only one of _selectedCombs and _selectedAssets is used at a time, chosen by the
        /// session's CombiEnable flag in both btnQry_Click and CustomerFilter.
        /// </summary>
        private List<int> _selectedCombs = new List<int>();
        /// <summary>
        /// Security chosen in the query dialog. It filters only when its MarketNo is above 0, and
        /// null means no security condition.
        /// </summary>
        private IStockCache _selectedStock;
        /// <summary>
        /// Market, stock type and entrust direction conditions, each compared with the first
        /// security of an instruction.
        /// </summary>
        private List<int> _selectedMarkets = new List<int>();
        private List<int> _selectedStockTypes = new List<int>();
        private List<int> _selectedEntrustDirections = new List<int>();
        /// <summary>
        /// Board type codes, compared with the BoardType of the first security's stock cache
        /// record, parsed as an int.
        /// </summary>
        private List<int> _selectedBorderType = new List<int>();
        /// <summary>
        /// Entrust and deal status codes 1, 2 and 3 from the query dialog. CustomerFilter compares
        /// them with the amounts of the first security.
        /// </summary>
        private List<int> _selectEntrustStatus = new List<int>();
        private List<int> _selectDealStatus = new List<int>();

        /// <summary>
        /// Designer container for components such as the context menu. Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Tab control docked at the bottom. It holds the detail panel and the securities, entrust,
        /// deal, risk, approval and operation log tabs, all of which follow the focused tree row.
        /// </summary>
        private BRITEREX.BaseControlWF.OTabControl tpgShow;
        private System.Windows.Forms.TabPage tpgDetail;
        private System.Windows.Forms.TabPage tpgStock;
        private System.Windows.Forms.TabPage tpgEntrust;
        private System.Windows.Forms.TabPage tpgCon;
        private System.Windows.Forms.TabPage tpgAvoid;
        /// <summary>
        /// Securities grid of the focused instruction. localInsStockCacheView binds to it and fills
        /// it.
        /// </summary>
        private BRITEREX.BizControlWF.GridControls.OGridControl gcStock;
        private BRITEREX.BizControlWF.GridControls.OGridView gvStock;
        private BRITEREX.BaseControlWF.OCheckBox chkRejustCancel;
        private BRITEREX.BaseControlWF.OCheckBox chkCon;
        private BRITEREX.BaseControlWF.OCheckBox chkDealing;
        private BRITEREX.BaseControlWF.OCheckBox chkAll;
        private BRITEREX.BaseControlWF.OCheckBox chkUnDeal;
        private BRITEREX.BaseControlWF.OPanel hsPanel1;
        private BRITEREX.BaseControlWF.OFlatButtonH28 btnCancel;
        private BRITEREX.BaseControlWF.OLabel lblRowText;
        private System.Windows.Forms.TabPage tpgApprove;
        /// <summary>
        /// Each tab grid receives the focused InsId, or -1 for none, and is closed in Close.
        /// </summary>
        private BRITEREX.Menu.Ins.Common.InsApproveFlowGrid gcApprove;
        private System.Windows.Forms.TabPage tpgOperation;
        private BRITEREX.Menu.Ins.Common.InsOperationLogGrid gcOperation;
        private InsEntrustGrid gcEntrust;
        private InsDealGrid gcDeal;
        private BRITEREX.Menu.Ins.Common.InsRiskGrid gcRisk;
        private BRITEREX.Menu.Ins.Common.InsDetailPanel insInfoTable;
        private BRITEREX.BaseControlWF.OFlatButtonH28 btnModify;
        /// <summary>
        /// Main instruction tree. KeyFieldName PrimaryKey and ParentFieldName ParentKey place
        /// single instructions under their group rows, and MultiSelect lets cancel and modify act
        /// on several rows at once.
        /// </summary>
        private BRITEREX.BizControlWF.GridControls.OTreeList tlstIns;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colPrimaryKey;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colParentKey;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colInsBatchSerialNo;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colInsId;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colIndexDailyModify;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colMarket;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colReportCode;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colStockName;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colEntrustDirection;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colInsAmount;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colInsTargetValue;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colInsPrice;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colInsBalance;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colTodayEntrustAmount;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colEntrustAmount;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colUnEntrustAmount;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colTodayEntrustBalance;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colEntrustBalance;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colTodayDealAmount;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colDealAmount;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colUnDealAmount;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colTodayDealBalance;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colDealBalance;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colDealAvgPrice;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn colDealRatio;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabel2;
        /// <summary>
        /// Shows the number of top-level tree nodes. setRowCount rewrites it and repositions it
        /// against the right edge.
        /// </summary>
        private BRITEREX.BaseControlWF.OLabel lblRowCount;
        private BRITEREX.BaseControlWF.OCheckBox chkEdit;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabel1;
        private BRITEREX.BaseControlWF.OSeparateLabel oSeparateLabel3;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn col_InsPriority;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn col_InsStatus;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn col_FundName;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn col_AssetName;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn col_CombiName;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn col_EntrustStatus;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn col_EntrustRatio;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn col_CancelOperator;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn col_DirectOperator;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn col_TradeOperator;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn col_DistributeOperator;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn col_new;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn col_BoardBlockType;
        private BRITEREX.BaseControlWF.OFlatButtonH28 btnQry;
        /// <summary>
        /// Link that clears every query condition. setRowCount makes it visible only while some
        /// condition is set.
        /// </summary>
        private BRITEREX.BaseControlWF.OLinkLabel linkCopyDetail;
        /// <summary>
        /// Context menu that OnLoad attaches to tlstIns. Its 查询 item opens the same query dialog as
        /// btnQry.
        /// </summary>
        private BRITEREX.BaseControlWF.OContextMenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem 查询ToolStripMenuItem;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn col_OperFlag;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn col_EngagedNo;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn col_SzBondTradeMethod;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn col_RivalCompany;
        private BRITEREX.BizControlWF.GridControls.OTreeListColumn col_RivalTrader;

        /// <summary>
        /// 初始化指令监控对象
        /// </summary>
        public InsAdmin()
        {
            // The presenter is created before InitializeComponent and is never created in design
            // mode, so the designer does not need the live cache and session.
            if (!FormHelper.IsDesignMode())
            {
                this.localPres = new AdminPresenter(this);
            }

            // Creates the child controls and wires their event handlers. The control fields are
            // null until this returns.
            InitializeComponent();
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="e">事件参数</param>
        protected override void OnLoad(EventArgs e)
        {
            // The base call raises the Load event before the session and data set-up below.
            base.OnLoad(e);

            // The steps below use the session and the caches, which are not available in the
            // designer.
            if (FormHelper.IsDesignMode())
            {
                return;
            }

            // The operator code is read once here. btnModify_Click compares it with each
            // instruction's manager.
            this.operatorCode = GContext.Get<IAppSession>().OperatorInfo.OperatorCode;

            // Attached at run time, so the menu opens on a right-click in the tree but not in the
            // designer.
            this.tlstIns.ContextMenuStrip = this.menuStrip;

            // Tells the detail panel which type its DataSource holds. tlstIns_FocusedNodeChanged
            // later assigns it an InsViewModel or null.
            this.insInfoTable.DataSourceType = typeof(InsViewModel);

            // Builds both cache controllers. chkAll_Click below rebuilds them once more after it
            // sets the status flags.
            this.dataSourceInit();

            // chkAll is passed as the sender because chkAll_Click ignores a null sender. This call
            // sets the status flags and performs the first data load.
            this.chkAll_Click(chkAll, null);
        }

        #region refresh

        /// <summary>
        /// 刷新界面
        /// </summary>
        public void RefreshData()
        {
            // Only forwards the request to the presenter. No control is changed here.
            this.localPres.CacheRefresh();
        }

        #endregion

        #region Cancel
        /// <summary>
        /// 撤销
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">事件参数</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Stops early when nothing is selected or when the filters leave no visible rows.
            if (this.tlstIns.Selection.Count == 0 || this.tlstIns.VisibleNodesCount == 0)
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), Resources.InsCancelError, true);
                return;
            }

            // cancelList collects the instructions to send. cancelConfirm collects one dialog row
            // per distinct InsId, including rows that cannot be cancelled.
            List<InsViewModel> cancelList = new List<InsViewModel>();
            List<InsCancelConfirmViewModel> cancelConfirm = new List<InsCancelConfirmViewModel>();

            // Only visible nodes count, so rows hidden by tree filtering are never cancelled even
            // if they are still selected.
            foreach (TreeListNode node in this.tlstIns.Selection)
            {
                if (node.Visible)
                {
                    // A node whose record is not an instruction view model gives null and is
                    // skipped.
                    IInsViewModel entity = this.tlstIns.GetDataRecordByNode(node) as IInsViewModel;
                    if (entity != null)
                    {
                        // A single row goes straight to setValue. A group row passes each of its
                        // Detail instructions in ascending InsStatus order, so the dialog lists
                        // members sorted by status.
                        if (entity is InsViewModel)
                        {
                            this.setValue(cancelList, cancelConfirm, (InsViewModel)entity);
                        }
                        else if (entity is InsGroupViewModel)
                        {
                            ((InsGroupViewModel)entity).Detail.OrderBy(x => x.CacheItem.InsStatus).ToList().ForEach(x => this.setValue(cancelList, cancelConfirm, (InsViewModel)x));
                        }
                    }
                }
            }

            // This check runs only after the lists are built. With neither 未执行 nor 正在执行 checked,
            // cancelling is refused whatever the selection is.
            if (!this.chkUnDeal.Checked && !this.chkDealing.Checked)
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), Resources.InsCancelStatusError, true);
                return;
            }

            // Empty when no visible selected node held an instruction record.
            if (cancelConfirm.Count == 0)
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), Resources.InsCancelError, true);
                return;
            }

            // When every entry is CanNotOper, the tip of the first entry is shown instead of the
            // dialog.
            if (!cancelConfirm.Exists(temp => temp.ConfirmResult != BRITEREX.EquityCommon.ConfirmType.CanNotOper))
            {
                // Example: two selected instructions that both have a status in CanNotCancel
                // produce no dialog, only the InsCancelStatusError tip of the first.
                OMsgBoxUtility.ShowTips(this.FindForm(), cancelConfirm[0].TipStr, true);
                return;
            }

            // The dialog lists every entry of cancelConfirm, both sendable and blocked. Its title,
            // button and id column captions come from the resources.
            using (ConfirmDialog<InsCancelConfirmViewModel> dialog = new ConfirmDialog<InsCancelConfirmViewModel>(
                cancelConfirm, Resources.InsCancelError, Resources.btnCancel,
                Resources.OrdinaryInsGridCancelColumnNewInsID, true, true))
            {
                // The handler is attached before ShowDialog, so the first paint of the dialog
                // already uses the status colours.
                dialog.DialogRowCellStyle += this.dialog_DialogRowCellStyle;
                dialog.Active = "撤销";
                dialog.Noun = Resources.btnA;

                // ShowDialog blocks until the operator closes the dialog, and the result is read
                // afterwards.
                dialog.ShowDialog(this.FindForm());

                dialog.BringToFront();

                // Any result other than OK sends nothing and leaves the instructions unchanged.
                if (dialog.DialogResult == DialogResult.OK)
                {
                    // Only entries marked Normal by setValue are in cancelList. Rows marked
                    // CanNotOper appear in the dialog but are never sent.
                    this.localPres.InsexchCancel(cancelList, dialog.RemarkStr);
                }
            }
        }
        #endregion

        /// <summary>
        /// Colours only the status cell of each dialog row. Other columns, and rows whose data is
        /// not an InsCancelConfirmViewModel, keep the dialog's default look.
        /// </summary>
        private void dialog_DialogRowCellStyle(object sender, BRITEREX.Menu.Ins.Common.DialogRowCellStyleArgs e)
        {
            InsCancelConfirmViewModel temp = e.RowData as InsCancelConfirmViewModel;
            if (temp == null)
            {
                return;
            }

            // The status column is recognised by the field name in
            // Resources.InsCancelColumnInsStatus, the same key tlstIns_CustomDrawNodeCell reads.
            if (e.EventArgs.Column.FieldName != Resources.InsCancelColumnInsStatus)
            {
                return;
            }

            // These colours follow the same status groups as the status column of the tree.
            switch (temp.InsStatusValue)
            {
                case '1':
                case '2':
                case 'm':
                    e.EventArgs.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_正在进行中;
                    break;
                case '3':
                case '7':
                    e.EventArgs.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_完成;
                    break;
                case '4':
                case '5':
                case '6':
                    e.EventArgs.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_停用拒绝;
                    break;
                // Other codes, for example '0' and '9', keep the default colour.
                default:
                    break;
            }
        }

        /// <summary>
        /// 选择指令
        /// </summary>
        /// <returns>选择的指令</returns>
        private List<InsViewModel> selectionIns()
        {
            // Collects the instructions behind the selected nodes. A group row adds each of its
            // Detail items. Unlike btnCancel_Click, nodes are not checked for visibility here.
            List<InsViewModel> selectedIns = new List<InsViewModel>();
            foreach (TreeListNode node in this.tlstIns.Selection)
            {
                IInsViewModel entity = this.tlstIns.GetDataRecordByNode(node) as IInsViewModel;
                if (entity == null)
                {
                    continue;
                }

                if (entity is InsGroupViewModel)
                {
                    foreach (InsViewModel temp in ((InsGroupViewModel)entity).Detail)
                    {
                        selectedIns.Add(temp);
                    }

                    continue;
                }

                // A single row is added only when the list does not already contain it, using the
                // default equality of the view model.
                if (entity is InsViewModel && !selectedIns.Contains<IInsViewModel>(entity))
                {
                    selectedIns.Add((InsViewModel)entity);
                }
            }
            return selectedIns;
        }

        #region 修改
        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">事件参数</param>
        private void btnModify_Click(object sender, EventArgs e)
        {
            // Checked before selectionIns so that an empty selection gets its own message.
            if (this.tlstIns.Selection.Count == 0)
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), Resources.InsModifySelectionError, true);
                return;
            }

            List<InsViewModel> modifyIns = this.selectionIns();

            // An empty list means no selected node held an instruction record.
            if (modifyIns == null || modifyIns.Count == 0)
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), Resources.InsModifyInsError, true);
                return;
            }

            //一类指令批量修改
            if (modifyIns.Exists(x => x.CacheItem.InsType != '1'))
            {
                // One instruction of a type other than '1' stops the whole modify, not just that
                // row.
                OMsgBoxUtility.ShowTips(this.FindForm(), Resources.InsModifyTypeError, true);
                return;
            }

            //整理用于批量修改的指令
            modifyIns.RemoveAll(x => x.CacheItem.InsStatus != '0' && x.CacheItem.InsStatus != '1' && x.CacheItem.InsStatus != '2' && x.CacheItem.InsStatus != '3');

            // Instructions outside statuses '0' to '3' were dropped silently above, and a message
            // appears only when none remain. For example, selecting one '2' and one '7'
            // instruction goes on to modify only the '2' one.
            if (modifyIns.Count == 0)
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), Resources.InsModifyStatusError, true);
                return;
            }

            //委托修改权限判断
            foreach (InsViewModel modify in modifyIns)
            {
                // Unless the system parameter allows it, the current operator must be the
                // instruction manager of every instruction being modified.
                if (!PubSysParamHelper.InsModifyOtherEnable && modify.DirectOperatorCache.OperatorCode != this.operatorCode)
                {
                    // The first instruction that fails this check stops the modify for all of
                    // them.
                    OMsgBoxUtility.ShowTips(this.FindForm(), Resources.GivePeopleErrorMessage, true);
                    return;
                }

                // Only the first security of each instruction decides whether modification is
                // supported. An instruction with no securities ends the modify without any
                // message.
                IEquityInsStockCache tempStock = modify.InsStockList.FirstOrDefault();
                if (tempStock == null)
                {
                    return;
                }

                // The block type, market, stock type and direction together select the business
                // rules that say whether modification is supported.
                string blockType = CommFunc.getBlockType(tempStock.ReportCode, tempStock.MarketNo);
                InsBusinessEntity business = SingleInsComm.GetBusiness(tempStock.MarketNo, tempStock.StockType, tempStock.EntrustDirection, blockType);
                if (business == null || !business.SupportModifyEntrust)
                {
                    OMsgBoxUtility.ShowTips(this.FindForm(), Resources.InsModifyBusinessError, true);
                    return;
                }
            }

            // Assigned and compared only in the batch branch below.
            string bondMethod;

            //批量修改
            if (modifyIns.GroupBy(x => x.InsBatchSerialNo).Count() > 1)
            {
                // The first instruction sets the security, market and direction that every other
                // instruction must match. For example, two batches of the same code and market
                // pass, but a different direction stops with InsModifyBatchError.
                string tempReportCode = modifyIns[0].ReportCode;
                string tempMarket = modifyIns[0].Market;
                int tempDirection = modifyIns[0].Direction;
                // UnPrompt is compared as if it were Prompt. An UnPrompt instruction and a Prompt
                // instruction can therefore be modified together.
                bondMethod = modifyIns[0].SzBondTradeMethod == BondTradeTypeHelper.UnPrompt ? PublicConstant.BondTradeMethodPrompt : modifyIns[0].SzBondTradeMethod;
                // Starts at index 1 because index 0 supplied the reference values.
                for (int index = 1; index < modifyIns.Count; index++)
                {
                    if (tempReportCode != modifyIns[index].ReportCode || tempMarket != modifyIns[index].Market || tempDirection != modifyIns[index].Direction)
                    {
                        OMsgBoxUtility.ShowTips(this.FindForm(), Resources.InsModifyBatchError, true);

                        return;
                    }

                    string tempBond = modifyIns[index].SzBondTradeMethod == BondTradeTypeHelper.UnPrompt ? PublicConstant.BondTradeMethodPrompt : modifyIns[index].SzBondTradeMethod;
                    // Example: a Prompt and an UnPrompt instruction both compare as Prompt and
                    // pass. A third trade method stops with PdGMarketModifyBatchError.
                    if (bondMethod != tempBond)
                    {
                        OMsgBoxUtility.ShowTips(this.FindForm(), Resources.PdGMarketModifyBatchError, true);
                        return;
                    }
                }

                // The batch dialog receives every remaining instruction and returns the id to
                // refocus in SelectInsId.
                using (InsModifyDialogExBatch dialog = new InsModifyDialogExBatch(modifyIns))
                {
                    dialog.ShowDialog(this.FindForm());
                    // isFlag is reset before the search below, so a match left from an earlier
                    // modify cannot stop the loop at once.
                    this.isFlag = false;
                    this.selectInsId = dialog.SelectInsId;
                }
            }
            else
            {
                // Reached when all instructions share one InsBatchSerialNo, which covers a single
                // instruction and the members of one group. The whole list goes to
                // InsModifyDialogEx.
                using (InsModifyDialogEx dialog = new InsModifyDialogEx(modifyIns))
                {
                    dialog.ShowDialog(this.FindForm());
                    this.isFlag = false;
                    this.selectInsId = dialog.SelectInsId;
                }
            }

            // An empty SelectInsId means the dialog produced no instruction to refocus, so the
            // tree selection is left as it is.
            if (string.IsNullOrEmpty(this.selectInsId))
            {
                // For example, closing the dialog without a change returns nothing to refocus, so
                // the search is skipped.
                return;
            }

            // Top-level nodes are searched first through their children and then by themselves.
            // The id is compared as text against the InsId the dialog returned. isFlag ends the
            // outer loop once a child matches.
            foreach (TreeListNode treeListNodes in this.tlstIns.Nodes)
            {
                // Top-level nodes with no instruction record are skipped.
                IInsViewModel tempNote = this.tlstIns.GetDataRecordByNode(treeListNodes) as IInsViewModel;
                if (tempNote == null)
                {
                    continue;
                }

                if (treeListNodes.HasChildren)
                {
                    foreach (TreeListNode item in treeListNodes.Nodes)
                    {
                        tempNote = this.tlstIns.GetDataRecordByNode(item) as IInsViewModel;
                        int temp = tempNote.InsId;
                        if (temp.ToString() == this.selectInsId)
                        {
                            this.tlstIns.Selection.Add(item);
                            this.tlstIns.FocusedNode = item;
                            this.isFlag = true;
                            break;
                        }
                    }

                    if (this.isFlag)
                    {
                        break;
                    }
                }

                // For a node without children this compares the node's own InsId with the text id.
                if (tempNote.InsId.ToString() == this.selectInsId)
                {
                    this.tlstIns.Selection.Add(treeListNodes);
                    this.tlstIns.FocusedNode = treeListNodes;
                    break;
                }
            }
        }
        #endregion

        #region 事件

        /// <summary>
        /// 全部按钮事件
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">事件参数</param>
        private void chkAll_Click(object sender, EventArgs e)
        {
            // A null or non-CheckBox sender does nothing, which is why OnLoad passes chkAll.
            CheckBox chk = sender as CheckBox;

            if (chk == null)
            {
                return;
            }

            // ischkAll follows chkAll itself. The branch below reads the sender, which is chkAll
            // when the handler is wired to it.
            if (this.chkAll.Checked)
            {
                this.ischkAll = true;
            }
            else
            {
                this.ischkAll = false;
            }

            // The state of the clicked box decides the outcome. Unchecking All empties the list
            // and clears every status box; checking it sets them all, including 已修改.
            if (!chk.Checked)
            {
                this.statuses = new List<char>();

                this.chkCon.Checked = false;
                this.ischkCon = false;

                this.chkDealing.Checked = false;
                this.ischkDealing = false;

                this.chkEdit.Checked = false;
                this.ischkEdit = false;

                this.chkRejustCancel.Checked = false;
                this.ischkRejustCancel = false;

                this.chkUnDeal.Checked = false;
                this.ischkUnDeal = false;
            }
            else
            {
                // Checking All sets every flag, but filterStatus with ischkAll true ignores the
                // individual flags and rebuilds statuses with every shown code.
                this.chkCon.Checked = true;
                this.ischkCon = true;

                this.chkDealing.Checked = true;
                this.ischkDealing = true;

                this.chkEdit.Checked = true;
                this.ischkEdit = true;

                this.chkRejustCancel.Checked = true;
                this.ischkRejustCancel = true;

                this.chkUnDeal.Checked = true;
                this.ischkUnDeal = true;
            }

            // The controllers are rebuilt so the new flags reach the filter, and RefreshDataSource
            // then redraws the tree.
            this.dataSourceInit();
            this.tlstIns.RefreshDataSource();

            // Updates the node count and the visibility of the query link after the reload.
            this.setRowCount();

            // When the reload left no focus, the first node receives it. On an empty tree nothing
            // is focused, and the call below clears the detail tabs.
            if (this.tlstIns.FocusedNode == null && this.tlstIns.Nodes.Count > 0)
            {
                this.tlstIns.FocusedNode = this.tlstIns.Nodes[0];
            }

            // The handler is called directly so that the detail tabs follow whichever node is
            // focused after the reload. It returns early when that node has not changed.
            this.tlstIns_FocusedNodeChanged(null, null);
        }

        /// <summary>
        /// 复选框点击事件
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">事件参数</param>
        private void chkFilter_Click(object sender, EventArgs e)
        {
            // Shared by the 未执行, 正在执行, 已结束, 已修改 and 已撤/废/拒绝 boxes. A non-CheckBox sender is
            // ignored.
            CheckBox chk = sender as CheckBox;

            if (chk == null)
            {
                return;
            }

            // Each flag is copied from its own box regardless of which box was clicked, so one
            // click can update several flags.
            if (this.chkCon.Checked)
            {
                this.ischkCon = true;
            }
            else
            {
                this.ischkCon = false;
            }

            if (this.chkDealing.Checked)
            {
                this.ischkDealing = true;
            }
            else
            {
                this.ischkDealing = false;
            }

            if (this.chkEdit.Checked)
            {
                this.ischkEdit = true;
            }
            else
            {
                this.ischkEdit = false;
            }

            if (this.chkRejustCancel.Checked)
            {
                this.ischkRejustCancel = true;
            }
            else
            {
                this.ischkRejustCancel = false;
            }

            if (this.chkUnDeal.Checked)
            {
                this.ischkUnDeal = true;
            }
            else
            {
                this.ischkUnDeal = false;
            }

            // 已修改 is not part of this test. All becomes checked once the four status boxes are
            // checked, but any missing one clears both All and 已修改.
            if (this.chkCon.Checked && this.chkDealing.Checked && this.chkRejustCancel.Checked && this.chkUnDeal.Checked)
            {
                // With ischkAll true, filterStatus rebuilds statuses with every code on the next
                // pass. Instructions in status '9' are then shown even if chkEdit is unchecked.
                this.chkAll.Checked = true;
                this.ischkAll = true;
            }
            else
            {
                // A new empty list drops codes from boxes that are now unchecked. filterStatus
                // then adds back only the codes of the boxes still checked.
                this.statuses = new List<char>();
                this.chkAll.Checked = false;
                this.ischkAll = false;
                this.chkEdit.Checked = false;
                this.ischkEdit = false;
            }

            // Same reload, count and focus sequence as chkAll_Click, so both handlers leave the
            // tree and the tabs in step.
            this.dataSourceInit();
            this.tlstIns.RefreshDataSource();
            this.setRowCount();

            if (this.tlstIns.FocusedNode == null && this.tlstIns.Nodes.Count > 0)
            {
                this.tlstIns.FocusedNode = this.tlstIns.Nodes[0];
            }

            this.tlstIns_FocusedNodeChanged(null, null);
        }

        /// <summary>
        /// 双击单元列
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">事件参数</param>
        private void tlstIns_DoubleClick(object sender, EventArgs e)
        {
            // With no focused node there is nothing to cancel.
            if (this.tlstIns.FocusedNode == null)
            {
                return;
            }

            // The screen mouse position is converted to tree coordinates so that CalcHitInfo can
            // tell a node from empty space.
            Point p = this.tlstIns.PointToClient(Control.MousePosition);
            TreeListHitInfo hit = this.tlstIns.CalcHitInfo(p);

            // A double-click on a node starts a cancel of the current selection. A double-click on
            // empty space does nothing.
            if (hit.Node != null)
            {
                // Null arguments are passed because btnCancel_Click does not read them. The cancel
                // acts on the whole selection, not only on the node clicked.
                this.btnCancel_Click(null, null);
            }
        }

        /// <summary>
        /// 焦点行改变时触发
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">事件参数</param>
        private void tlstIns_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
        {
            // A null result from an empty tree, or a group record, takes the clearing branch
            // below.
            IInsViewModel focusedRow = this.tlstIns.GetDataRecordByNode(this.tlstIns.FocusedNode) as IInsViewModel;

            // The tree can raise this event again for the same node, and it is also called
            // directly. Skipping an unchanged row avoids reloading the detail grids.
            if (focusedRow == this.localFocusedRow)
            {
                return;
            }

            // Stored before the tabs are updated, so a call for the same row that arrives during
            // the update returns at once.
            this.localFocusedRow = focusedRow;

            // Group rows have no single instruction. The detail tabs are cleared, and InsId -1 is
            // used as the empty marker.
            if (focusedRow == null || focusedRow is InsGroupViewModel)
            {
                //清空显示
                if (this.localFocusedInsCache != null)
                {
                    // Clearing the cache before RefreshFromCache makes the securities filter
                    // reject every record, which empties the grid.
                    this.localFocusedInsCache = null;
                    this.localInsStockCacheView.RefreshFromCache();
                }

                this.insInfoTable.DataSource = null;
                this.gcEntrust.InsId = -1;
                this.gcDeal.InsId = -1;
                this.gcRisk.InsId = -1;
                this.gcApprove.InsId = -1;
                this.gcOperation.InsId = -1;
            }
            else
            {
                InsViewModel row = focusedRow as InsViewModel;
                // The detail panel takes the view model itself, matching the DataSourceType set in
                // OnLoad.
                this.insInfoTable.DataSource = focusedRow;

                //重置子节点视图
                if (this.localFocusedInsCache != row.CacheItem)
                {
                    // The check compares references, so a new cache object for the same
                    // instruction still refreshes the grid, and the same object does not.
                    this.localFocusedInsCache = row.CacheItem;
                    this.localInsStockCacheView.RefreshFromCache();
                }

                this.gcEntrust.InsId = row.CacheItem.InsId;
                this.gcDeal.InsId = row.CacheItem.InsId;
                // The risk grid receives the whole cache item, while the other tabs receive only
                // the InsId.
                this.gcRisk.InsCache = row.CacheItem;
                this.gcApprove.InsId = row.CacheItem.InsId;
                this.gcOperation.InsId = row.CacheItem.InsId;
            }
        }

        #endregion

        #region 更新提示处理
        /// <summary>
        /// 开始更新
        /// </summary>
        public void BeginUpdate()
        {
            // A call that arrives after the control is disposed is ignored.
            if (this.IsDisposed)
            {
                return;
            }

            // These may be called from cache or presenter threads, so they re-post themselves to
            // the UI thread before touching controls.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(this.BeginUpdate));
                return;
            }

            // Wait cursors go on the tree and on each tab grid. EndUpdate restores the default on
            // the same set of controls.
            this.tlstIns.Cursor = Cursors.WaitCursor;
            this.gcStock.Cursor = Cursors.WaitCursor;
            this.gcEntrust.Cursor = Cursors.WaitCursor;
            this.gcDeal.Cursor = Cursors.WaitCursor;
            this.gcRisk.Cursor = Cursors.WaitCursor;
            this.gcApprove.Cursor = Cursors.WaitCursor;
            this.gcOperation.Cursor = Cursors.WaitCursor;
        }

        /// <summary>
        /// 更新后
        /// </summary>
        public void EndUpdate()
        {
            // Uses the same disposal and thread checks as BeginUpdate, so a late call after
            // closing is ignored.
            if (this.IsDisposed)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action(this.EndUpdate));
                return;
            }

            this.tlstIns.Cursor = Cursors.Default;
            this.gcStock.Cursor = Cursors.Default;
            this.gcEntrust.Cursor = Cursors.Default;
            this.gcDeal.Cursor = Cursors.Default;
            this.gcRisk.Cursor = Cursors.Default;
            this.gcApprove.Cursor = Cursors.Default;
            this.gcOperation.Cursor = Cursors.Default;
        }
        #endregion

        #region 消息提示
        /// <summary>
        /// 撤销之后回调
        /// </summary>
        /// <param name="args">传出去的参数</param>
        public void CancelCallback(List<InsCancelOut> args)
        {
            if (this.IsDisposed)
            {
                return;
            }

            // Invoke is used here instead of BeginInvoke, so the caller waits until the result
            // window has been handled and the setting saved.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<List<InsCancelOut>>(this.CancelCallback), new object[] { args });
                return;
            }

            // Set when any result carries a non-zero ErrorNo. An empty args list leaves it false.
            bool isNeedTips = false;

            // Each entry is the result of one cancelled instruction. The loop stops at the first
            // failure.
            foreach (var item in args)
            {
                if (item.ErrorNo != 0)
                {
                    isNeedTips = true;
                    break;
                }
            }

            // Any non-zero ErrorNo forces the result window to show. Otherwise it shows only while
            // UndoNeedTips is "1".
            if (isNeedTips || BRITEREX.BizControl.Bond.InsParam.Intance.UndoNeedTips == "1")
            {
                // The window lists every result, successful or failed, with the 撤销 action text and
                // a do-not-show-again option.
                ResultForm.ShowCustomInfo<InsCancelOut>(
                    this.FindForm(),
                    args,
                    Resources.InsCancelError,
                    true,
                    "撤销",
                    Resources.btnA,
                    Resources.IsShow,
                    true);

                //下次是否要提示
                BRITEREX.BizControl.Bond.InsParam.Intance.CancelIsNoTipsAgainChecked = ResultForm.IsNoTipsAgain;
                // Ticking "do not show again" stores "0". Later successful cancels are then
                // silent, but failed ones are still shown.
                BRITEREX.BizControl.Bond.InsParam.Intance.UndoNeedTips = ResultForm.IsNoTipsAgain ? "0" : "1";
                // Save runs only when the window was shown. When it is skipped, both settings keep
                // their earlier values.
                BRITEREX.BizControl.Bond.InsParam.Intance.Save();
            }
        }

        /// <summary>
        /// 订阅失败消息
        /// </summary>
        /// <param name="ex">异常信息</param>
        public void FailHandle(Exception ex)
        {
            if (this.IsDisposed)
            {
                return;
            }

            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<Exception>(this.FailHandle), new object[] { ex });
                return;
            }

            // The exception appears in the standard exception box over the owning form.
            OMsgBoxUtility.ShowException(this.FindForm(), ex, true);
        }
        #endregion

        /// <summary>
        /// 关闭窗口时关闭相关的操作
        /// </summary>
        public void Close()
        {
            // The cache controllers are disposed before the tab grids are closed. Either
            // controller is null if data was never loaded.
            this.localInsCacheView?.Dispose();
            // The null-conditional calls allow Close to run before OnLoad has built any
            // controller.
            this.localInsStockCacheView?.Dispose();

            //子视图
            this.gcApprove.Close();
            // Each tab grid is closed in turn. This method does not dispose the control itself.
            this.gcDeal.Close();
            this.gcEntrust.Close();
            this.gcRisk.Close();
            this.gcOperation.Close();
        }

        /// <summary>
        /// 审批窗口实例Id：回调函数
        /// </summary>
        /// <param name="wfInstanceId">审批窗口实例Id</param>
        public void WfInstanceIdCallBack(int wfInstanceId)
        {
            if (this.IsDisposed)
            {
                return;
            }

            // The id comes from the presenter after GetWfInstanceId, possibly on another thread,
            // so the call is re-posted to the UI thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<int>(this.WfInstanceIdCallBack), new object[] { wfInstanceId });
                return;
            }

            //下划线点击
            this.UnderLineClick(wfInstanceId);
        }

        #region 可参数化

        /// <summary>
        /// 数据源初始化
        /// </summary>
        private void dataSourceInit()
        {
            #region 主表Ins
            // The filter lambda reads the checkbox flags and query fields each time it runs.
            // Changing those fields takes effect on the next dataSourceInit or cache refresh.
            Dictionary<string, PredicateForEquity<IEquityInsCache, List<IEquityInsStockCache>>> filters = new Dictionary<string, PredicateForEquity<IEquityInsCache, List<IEquityInsStockCache>>>();
            // The dictionary holds one filter, keyed by the All checkbox caption. The lambda
            // always passes chkAll to insCacheFilter, whichever status box was clicked.
            filters.Add(this.chkAll.Text, (ins, insStockList) => this.insCacheFilter(ins, insStockList, this.chkAll));

            // Each call disposes the old controllers and builds new ones that subscribe again. The
            // 500 and 1000 arguments are passed through unchanged to the controllers.
            this.localInsCacheView?.Dispose();
            // The old controller is disposed first so that it stops updating tlstIns before the
            // new one binds to the same tree.
            this.localInsCacheView = new OEquityInsCacheTreeController<IInsViewModel, InsViewModel, InsGroupViewModel>(this.tlstIns, filters, this.sortFunc, 500, false);
            // The refresh handler is attached before CacheViewLoad, so any refresh raised during
            // the load reaches it.
            this.localInsCacheView.CacheViewRefreshed += this.localInsCacheView_CacheViewRefreshed;
            this.localInsCacheView.CacheViewLoad();
            #endregion

            //子表Stock
            this.localInsStockCacheView?.Dispose();
            // The securities filter keeps records whose InsId and IndexDailyModify match the
            // focused instruction. For example, InsId 12 at IndexDailyModify 1 shows only that
            // version's rows. The comparer puts a lower InsStockId first.
            this.localInsStockCacheView = new OCacheViewController<InsStockViewModel, IEquityInsStockCache>(this.gcStock, GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().EquityInsStock, paramIn => paramIn != null && this.localFocusedInsCache != null && (this.localFocusedInsCache.InsId == paramIn.InsId && this.localFocusedInsCache.IndexDailyModify == paramIn.Cache.IndexDailyModify), (data1, data2) => data1.CacheItem.InsStockId > data2.CacheItem.InsStockId ? SortResult.Larger : SortResult.Smaller, 1000, false, true);
            // Loads the grid at once, and it stays empty until an instruction is focused.
            this.localInsStockCacheView.CacheViewLoad();
        }

        #region

        /// <summary>
        /// 指令排序
        /// </summary>
        /// <param name="data1">比较元素1</param>
        /// <param name="data2">比较元素2</param>
        /// <returns>比较结果</returns>
        private SortResult sortFunc(IInsViewModel data1, IInsViewModel data2)
        {
            // The sort is descending. With priority enabled, the higher InsPriority comes first,
            // then the higher batch number, then the higher InsId, then the higher
            // IndexDailyModify.
            if (PubSysParamHelper.InsPriorityEnabled)
            {
                // Example: priorities 2 and 1 put the priority 2 row first, whatever their batch
                // numbers.
                if (data1.InsPriority > data2.InsPriority)
                {
                    return SortResult.Smaller;
                }

                if (data2.InsPriority > data1.InsPriority)
                {
                    return SortResult.Larger;
                }
            }

            // With priority disabled or equal, batch 30 comes before batch 25.
            if (data1.InsBatchSerialNo > data2.InsBatchSerialNo)
            {
                return SortResult.Smaller;
            }

            if (data1.InsBatchSerialNo < data2.InsBatchSerialNo)
            {
                return SortResult.Larger;
            }

            // Within one batch the higher InsId comes first, for example 105 before 104.
            if (data1.InsId > data2.InsId)
            {
                return SortResult.Smaller;
            }

            if (data1.InsId < data2.InsId)
            {
                return SortResult.Larger;
            }

            // Only a strictly greater IndexDailyModify returns Smaller. An equal or lower value
            // falls through to Larger.
            if (data1.IndexDailyModify > data2.IndexDailyModify)
            {
                return SortResult.Smaller;
            }

            // SortResult.Equal is never returned. Two rows identical in every key are ordered as
            // Larger.
            return SortResult.Larger;
        }

        /// <summary>
        /// CacheView更新完毕
        /// </summary>
        /// <param name="sender">触发者</param>
        /// <param name="e">参数</param>
        private void localInsCacheView_CacheViewRefreshed(object sender, CacheViewRefreshedArgs e)
        {
            // Only the first refresh after loading focuses the first node. Later refreshes keep
            // whatever the user has focused.
            if (this.localIsFirstLoad)
            {
                // On an empty tree FirstNode is null, yet the flag is still cleared, so no later
                // refresh moves the focus.
                this.tlstIns.FocusedNode = this.tlstIns.Nodes.FirstNode;
                this.localIsFirstLoad = false;
            }
            // Runs on every refresh, because each cache update can change the node count and so
            // the label positions.
            this.setRowCount();
            // Re-reads the detail panel's current data source so that it shows the latest cache
            // values.
            this.insInfoTable.RefreshDataSource();
        }

        /// <summary>
        /// 过滤cache
        /// </summary>
        /// <param name="insCache">cache</param>
        /// <param name="insStockCacheList">指令对应的股票列表</param>
        /// <param name="button">过滤按钮</param>
        /// <returns>是否满足条件</returns>
        private bool insCacheFilter(IEquityInsCache insCache, List<IEquityInsStockCache> insStockCacheList, OCheckBox button)
        {
            if (insCache == null)
            {
                return false;
            }

            // Only instruction type '1' passes, the same type that btnModify_Click requires for
            // modification.
            if (insCache.InsType != '1')
            {
                return false;
            }

            // Only display type 58 and instruction type '1' belong on this screen. Every other
            // instruction in the shared cache is rejected here.
            if (insCache.InsDisplayType != 58)
            {
                return false;
            }

            // The status check also rejects instructions without securities. CustomerFilter relies
            // on this when it reads insStockCacheList[0] without a count check.
            if (!this.filterStatus(insCache, insStockCacheList, button))
            {
                return false;
            }

            // An instruction with no market list cannot pass the market match at the end, so it is
            // rejected early.
            if (string.IsNullOrEmpty(insCache.MarketNoList))
            {
                return false;
            }

            //过滤父母单
            if (insCache.OrderId > 0)
            {
                return false;
            }

            // Applies the query dialog conditions after the fixed screen filters.
            if (!this.CustomerFilter(insCache, insStockCacheList))
            {
                return false;
            }

            // The market list is wrapped in commas so that whole codes are matched. For example,
            // ",11,12," does not contain ",1,", but ",1,12," does.
            string strMarkets = @"," + insCache.MarketNoList + @",";
            // Only instructions listing market 1 or 2 are shown.
            return strMarkets.Contains("," + 1 + ",") || strMarkets.Contains("," + 2 + ",");
        }

        /// <summary>
        /// 过滤指令状态
        /// </summary>
        /// <param name="insCache">指令cache</param>
        /// <param name="insStockCacheList">指令对应的股票列表</param>
        /// <param name="button">过滤按钮</param>
        /// <returns>结果</returns>
        private bool filterStatus(IEquityInsCache insCache, List<IEquityInsStockCache> insStockCacheList, OCheckBox button)
        {
            //过略交易失败指令
            if (insCache.InsStatus == '8')
            {
                return false;
            }

            // Status '9' is hidden when any record returned by Get2 for the same InsId has status
            // '8'. The same filter already drops '8' itself, so neither form of such an
            // instruction is shown.
            if (insCache.InsStatus == '9')
            {
                // This lookup runs for each status '9' instruction every time the filter evaluates
                // it.
                var ins = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().EquityIns.Get2(insCache.InsId);
                if (ins.Exists(x => x.InsStatus == '8'))
                {
                    return false;
                }
            }

            // Hiding instructions without securities lets later code read insStockCacheList[0]
            // directly.
            if (insStockCacheList == null || insStockCacheList.Count == 0)
            {
                return false;
            }

            // The four locals record which quantity rule applies to this call. They stay false
            // when All is checked, which sends statuses '0' to '3' to the final else and keeps
            // them.
            bool chkUnDeal = false;
            bool chkDealing = false;
            bool chkUnDealSpecial = false;
            bool chkDealingSpecial = false;

            // The statuses list is a field and is shared across calls. With All checked it is
            // rebuilt each time. Otherwise codes are only ever added, so only the checkbox
            // handlers can shrink it, by replacing it with an empty list.
            if (this.ischkAll)
            {
                // Clear and refill leave the list with exactly '0' to '7' and '9'. Status '8' is
                // already rejected above.
                this.statuses.Clear();
                this.statuses.Add('0');
                this.statuses.Add('1');
                this.statuses.Add('2');
                this.statuses.Add('3');
                this.statuses.Add('4');
                this.statuses.Add('5');
                this.statuses.Add('6');
                this.statuses.Add('7');
                this.statuses.Add('9');
            }
            else
            {
                // 已修改 adds status '9'.
                if (this.ischkEdit && !this.statuses.Contains('9'))
                {
                    this.statuses.Add('9');
                }

                // 未执行 and 正在执行 both add statuses '0' to '3'. They differ only in the quantity rule
                // chosen below.
                if (this.ischkUnDeal)
                {
                    if (!this.statuses.Contains('0'))
                    {
                        this.statuses.Add('0');
                    }

                    if (!this.statuses.Contains('1'))
                    {
                        this.statuses.Add('1');
                    }

                    if (!this.statuses.Contains('2'))
                    {
                        this.statuses.Add('2');
                    }

                    if (!this.statuses.Contains('3'))
                    {
                        this.statuses.Add('3');
                    }

                    // Entrust directions 13 and 53 switch the 未执行 check from quantities to
                    // balances, using the first security of the instruction only.
                    if (insStockCacheList[0].EntrustDirection == 13 ||
                    insStockCacheList[0].EntrustDirection == 53)
                    {
                        chkUnDealSpecial = true;
                    }

                    chkUnDeal = true;
                }

                if (this.ischkDealing)
                {
                    if (!this.statuses.Contains('0'))
                    {
                        this.statuses.Add('0');
                    }

                    if (!this.statuses.Contains('1'))
                    {
                        this.statuses.Add('1');
                    }

                    if (!this.statuses.Contains('2'))
                    {
                        this.statuses.Add('2');
                    }

                    if (!this.statuses.Contains('3'))
                    {
                        this.statuses.Add('3');
                    }

                    if (insStockCacheList[0].EntrustDirection == 13 ||
                    insStockCacheList[0].EntrustDirection == 53)
                    {
                        chkDealingSpecial = true;
                    }

                    chkDealing = true;
                }

                // 已结束 adds status '7'.
                if (this.ischkCon && !this.statuses.Contains('7'))
                {
                    this.statuses.Add('7');
                }

                // 已撤/废/拒绝 adds statuses '4', '5' and '6'.
                if (this.ischkRejustCancel)
                {
                    if (!this.statuses.Contains('4'))
                    {
                        this.statuses.Add('4');
                    }

                    if (!this.statuses.Contains('5'))
                    {
                        this.statuses.Add('5');
                    }

                    if (!this.statuses.Contains('6'))
                    {
                        this.statuses.Add('6');
                    }
                }
            }

            if (statuses == null)
            {
                return true;
            }

            // These four flags are two complementary pairs. The balance pair uses EntrustBalance +
            // TotalEntrustBalance and the quantity pair uses EntrustAmount + TotalEntrustAmount.
            // For example, two securities with EntrustAmount 100 and 0 and no totals sum to 100,
            // so hasDealing_InsAmounntNoZero is true.
            bool hasUnDeal_InsAmounntZero = InsComm.DoubleEqualZero(insStockCacheList.Sum(x => x.EntrustBalance + x.TotalEntrustBalance));

            // Each NoZero flag is the negation of its Zero partner, so exactly one of each pair is
            // true.
            bool hasUnDeal_InsAmounntNoZero = !InsComm.DoubleEqualZero(insStockCacheList.Sum(x => x.EntrustBalance + x.TotalEntrustBalance));

            bool hasDealing_InsAmounntZero = InsComm.DoubleEqualZero(insStockCacheList.Sum(x => x.EntrustAmount + x.TotalEntrustAmount));

            bool hasDealing_InsAmounntNoZero = !InsComm.DoubleEqualZero(insStockCacheList.Sum(x => x.EntrustAmount + x.TotalEntrustAmount));

            // Statuses '4' to '7' and '9' pass as soon as they are in the list. Only '0' to '3' go
            // on to the quantity and balance rules below.
            foreach (var item in statuses)
            {
                if (insCache.InsStatus == item && (item == '4' || item == '5' || item == '6'))
                {
                    return true;
                }

                if (insCache.InsStatus == item && item == '7')
                {
                    return true;
                }

                if (insCache.InsStatus == item && item == '9')
                {
                    return true;
                }

                // A status from '0' to '3' that is in the list is decided by the first matching
                // entry. Which branch runs depends on the flags set above.
                if (insCache.InsStatus == item)
                {
                    // Each pair holds a value and its negation, so this test passes for every
                    // instruction and the instruction is kept.
                    if (chkUnDealSpecial &&
                        chkDealingSpecial &&
                        chkUnDeal &&
                        chkDealing)
                    {
                        if (hasUnDeal_InsAmounntZero ||
                        hasUnDeal_InsAmounntNoZero ||
                        hasDealing_InsAmounntZero ||
                        hasDealing_InsAmounntNoZero)
                        {
                            return true;
                        }

                        return hasUnDeal_InsAmounntZero &&
                        hasUnDeal_InsAmounntNoZero &&
                        hasDealing_InsAmounntZero &&
                        hasDealing_InsAmounntNoZero;
                    }
                    else if (chkUnDealSpecial && chkDealingSpecial)
                    {
                        if (hasUnDeal_InsAmounntZero ||
                        hasUnDeal_InsAmounntNoZero)
                        {
                            return true;
                        }

                        return hasUnDeal_InsAmounntZero &&
                        hasUnDeal_InsAmounntNoZero;
                    }
                    else if (chkUnDealSpecial)
                    {
                        // With only the special 未执行 case, an instruction matches when nothing has
                        // been reported by balance, e.g. balances 0 + 0.
                        return InsComm.DoubleEqualZero(insStockCacheList.Sum(x => x.EntrustBalance + x.TotalEntrustBalance));
                    }
                    else if (chkDealingSpecial)
                    {
                        // With only the special 正在执行 case, an instruction matches when some
                        // balance has been reported.
                        return !InsComm.DoubleEqualZero(insStockCacheList.Sum(x => x.EntrustBalance + x.TotalEntrustBalance));
                    }
                    else if (chkUnDeal && chkDealing)
                    {
                        // Example: summed entrust quantities of 0 and of 300 both pass, so both
                        // kinds of instruction are kept.
                        if (hasDealing_InsAmounntZero ||
                        hasDealing_InsAmounntNoZero)
                        {
                            return true;
                        }

                        return hasDealing_InsAmounntZero &&
                        hasDealing_InsAmounntNoZero;
                    }
                    else if (chkUnDeal)
                    {
                        // For ordinary directions, 未执行 keeps instructions whose summed entrust
                        // quantity is zero.
                        return hasDealing_InsAmounntZero;
                    }
                    else if (chkDealing)
                    {
                        // 正在执行 keeps instructions with a non-zero summed entrust quantity.
                        // Checking both boxes therefore covers every instruction in statuses '0'
                        // to '3'.
                        return hasDealing_InsAmounntNoZero;
                    }
                    else
                    {
                        // Reached when All is checked, since no quantity flag is set then.
                        return true;
                    }
                }
            }

            // If the status is not in the list, including when the list is empty, the instruction
            // is hidden.
            return false;
        }

        /// <summary>
        /// 单行赋值cancelConfirm的值
        /// </summary>
        /// <param name="cancelList">要撤销的订单List</param>
        /// <param name="cancelConfirm">要显示的List</param>
        /// <param name="entity">实体</param>
        private void setValue(List<InsViewModel> cancelList, List<InsCancelConfirmViewModel> cancelConfirm, InsViewModel entity)
        {
            // The same InsId is never added twice, whether it comes from a single row or from a
            // group.
            if (cancelConfirm.Exists(x => x.InsId == entity.CacheItem.InsId))
            {
                return;
            }

            // The confirm row is built from the instruction so the dialog can show its id and
            // status.
            InsCancelConfirmViewModel cancelConfrim = new InsCancelConfirmViewModel(entity);

            // Statuses in CanNotCancel are listed with a reason but are kept out of the cancel
            // request.
            if (InsCancelConfirmViewModel.CanNotCancel.Contains(entity.CacheItem.InsStatus))
            {
                // CanNotOper marks the row as blocked. btnCancel_Click uses it to decide whether
                // any row can be sent.
                cancelConfrim.ConfirmResult = BRITEREX.EquityCommon.ConfirmType.CanNotOper;
                cancelConfrim.TipStr = Resources.InsCancelStatusError;
            }
            else
            {
                cancelConfrim.ConfirmResult = BRITEREX.EquityCommon.ConfirmType.Normal;
                cancelList.Add(entity);
            }

            // Each distinct instruction gets a dialog row whether it is sent or blocked.
            cancelConfirm.Add(cancelConfrim);
        }

        /// <summary>
        /// 设置行数
        /// </summary>
        private void setRowCount()
        {
            // Nodes.Count counts top-level nodes only, so a group with its members counts as one
            // row.
            this.lblRowText.Text = Resources.InsAdminRowCount;
            this.lblRowCount.Text = Convert.ToString(this.tlstIns.Nodes.Count);
            // Set on each call, replacing the red colour style set by the designer.
            this.lblRowCount.ForeColorStyle = LblForeColorEnum.HighlightForeColor;
            // The count label is kept 11 pixels from the right edge. The caption is placed 7
            // pixels into the space to its left, and the link 5 pixels to the left of the caption.
            this.lblRowCount.Location = new Point() { X = this.Width - lblRowCount.Width - 11, Y = this.lblRowCount.Location.Y };
            this.lblRowText.Location = new Point() { X = ((this.lblRowCount.Location.X) - this.lblRowText.Width + 7), Y = lblRowText.Location.Y };
            // The link that clears the query is shown only while some query condition is active. A
            // stock with MarketNo 0 or less counts as no stock filter.
            this.linkCopyDetail.Visible = (this._selectedFunds.Count > 0 || this._selectedAssets.Count > 0 || this._selectedCombs.Count > 0 || this._selectedMarkets.Count > 0 || this._selectedStockTypes.Count > 0 || this._selectedEntrustDirections.Count > 0 || this._selectedBorderType.Count > 0 || this._selectEntrustStatus.Count > 0 || this._selectDealStatus.Count > 0 || (this._selectedStock != null && this._selectedStock.MarketNo > 0));
            // With the control 1366 wide and the designer sizes 14, 89 and 55, the count sits at X
            // 1341, the caption at 1259 and the link at 1199.
            this.linkCopyDetail.Location = new Point(this.lblRowText.Location.X - this.linkCopyDetail.Size.Width - 5, this.lblRowText.Location.Y);
        }

        #endregion

        #endregion

        #region 绘制单元格内容

        /// <summary>
        /// 绘制单元格图片
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">事件参数</param>
        private void tlstIns_TreeListImageCellCustomImage(object sender, TreeListImageCellCustomImageArgs e)
        {
            // Runs for each image cell. Rows with no instruction record keep the default display.
            IInsViewModel instance = this.tlstIns.GetDataRecordByNode(e.Node) as IInsViewModel;
            if (instance == null)
            {
                return;
            }

            // The new-instruction column turns off the empty-image display, and only rows flagged
            // IsNewIns get the iNew image.
            if (e.Column.FieldName == "IsNewIns")
            {
                e.ImageIsNullShowDisPlay = false;
                if (instance.IsNewIns)
                {
                    e.ImageEnum = OSkinManager.ImageSetEnum.iNew;
                }
            }

            // GetValue reads the bound InsPriority field. A null value skips the priority image
            // entirely.
            if (e.Column.FieldName == "InsPriority" && e.Node.GetValue("InsPriority") != null)
            {
                e.ImageIsNullShowDisPlay = false;
                string value = e.Node.GetValue("InsPriority").ToString();
                // Convert.ToInt32 throws if the priority value is not numeric. Values other than 1
                // and 2 keep the default cell display.
                int intValue = Convert.ToInt32(value);
                switch (intValue)
                {
                    case 1:
                        e.ImageEnum = OSkinManager.ImageSetEnum.BO_INS_INSPRIORITY_Low;
                        e.DisplayText = Resources.PriorityLow;
                        break;
                    case 2:
                        e.ImageEnum = OSkinManager.ImageSetEnum.BO_INS_INSPRIORITY_High;
                        e.DisplayText = Resources.PriorityHigh;
                        break;
                    default:
                        break;
                }
            }

            // These markers only change DisplayText in the image event. tlstIns_CustomDrawNodeCell
            // applies the same markers to CellText.
            if (e.Column.FieldName == "InsPrice")
            {
                // InsPrice 0 is shown as the market-price text, and the two negative values are
                // shown as empty text and as an ellipsis.
                if (instance.InsPrice == 0)
                {
                    e.DisplayText = Resources.Market;
                }
                else if (instance.InsPrice == -999999999)
                {
                    e.DisplayText = Resources.EmptyText;
                }
                else if (instance.InsPrice == -999999998)
                {
                    e.DisplayText = Resources.Dot3;
                }
            }
        }

        /// <summary>
        /// 着色
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">事件参数</param>
        private void tlstIns_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            if (this.tlstIns.GetDataRecordByNode(e.Node) == null)
            {
                return;
            }

            // o decides below whether group-row or single-row formatting applies.
            object o = this.tlstIns.GetDataRecordByNode(e.Node);

            //父节点的指令状态着色
            if (e.Column.FieldName == "InsStatus")
            {
                // Statuses '1' and '4' are also underlined, which marks the cells that can be
                // clicked.
                if (e.Node.GetValue(Resources.InsCancelColumnInsStatus) != null)
                {
                    // The status is read through the field name in
                    // Resources.InsCancelColumnInsStatus and converted to its one-character code.
                    var value = Convert.ToChar(e.Node.GetValue(Resources.InsCancelColumnInsStatus));
                    switch (value)
                    {
                        case '1':
                            e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_正在进行中;
                            // Status '1' is the only in-progress code drawn underlined. '2' and
                            // 'm' share its colour without the underline.
                            e.Appearance.Font = new Font(e.Appearance.Font.Name, e.Appearance.Font.Size, FontStyle.Underline);
                            break;
                        case '2':
                        case 'm':
                            e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_正在进行中;
                            break;
                        case '3':
                        case '7':
                            e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_完成;
                            break;
                        case '4':
                            e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_停用拒绝;
                            e.Appearance.Font = new Font(e.Appearance.Font.Name, e.Appearance.Font.Size, FontStyle.Underline);
                            break;
                        case '5':
                        case '6':
                            e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_停用拒绝;
                            break;
                        default:
                            break;
                    }
                }
            }

            // The current-state column is coloured by its display text, compared with the literal
            // 未执行 and the AdjustDealStatus constants.
            if (e.Column.FieldName == "EntrustStatus" && e.Node.GetValue("EntrustStatus") != null)
            {
                string temp = e.Node.GetValue("EntrustStatus").ToString();
                switch (temp)
                {
                    case "未执行":
                    case AdjustDealStatus.DealedAdjust:
                        e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_正在进行中;
                        break;
                    case AdjustDealStatus.DoneAdjust:
                        e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_完成;
                        break;
                    default:
                        break;
                }
            }

            // Group rows replace the text of the id, code, modify index and price cells. Single
            // rows only restyle the code font and the price text.
            if (o is InsGroupViewModel)
            {
                InsGroupViewModel temp = (InsGroupViewModel)o;

                switch (e.Column.FieldName)
                {
                    case "InsId":
                        // The id cell shows the group's ShowInsId through the format
                        // OOtherCase.String_1 instead of its numeric InsId.
                        e.CellText = string.Format(OOtherCase.String_1, temp.ShowInsId);
                        break;
                    case "ReportCode":
                        // A group showing several securities displays an ellipsis instead of a
                        // code. With no securities it displays empty text.
                        IEnumerable<string> reportcodes = temp.InsStockList.Select(x => x.ReportCode).Distinct();
                        if (reportcodes == null || reportcodes.Count() == 0)
                        {
                            e.CellText = Resources.EmptyText;
                            e.Appearance.ForeColor = OSkinManager.ColorAdapter.字体_常规;
                            break;
                        }
                        else if (reportcodes.Count() > 1)
                        {
                            e.Appearance.ForeColor = OSkinManager.ColorAdapter.字体_常规;
                            e.CellText = Resources.Dot3;
                            break;
                        }
                        else
                        {
                            // A single distinct code keeps its own text and only switches to the
                            // Arail9 font, as single rows do.
                            e.Appearance.Font = OSkinManager.FontPools.Arail9;
                            break;
                        }

                    case "IndexDailyModify":
                        // When the members of a group differ in IndexDailyModify, the group row
                        // shows an ellipsis.
                        IEnumerable<int> indexDailyModifies = temp.InsStockList.Select(x => x.IndexDailyModify).Distinct();
                        // Example: members at IndexDailyModify 0 and 1 give two distinct values,
                        // so the cell shows the ellipsis. Members all at 1 keep the normal text.
                        if (indexDailyModifies.Count() > 1)
                        {
                            e.Appearance.ForeColor = OSkinManager.ColorAdapter.字体_常规;
                            e.CellText = Resources.Dot3;
                        }

                        break;
                    case "InsPrice":
                        // Uses the same price markers as single rows: 0 shows the market text, and
                        // the two negative values show empty text or an ellipsis.
                        if (temp.InsPrice == 0)
                        {
                            e.CellText = Resources.Market;
                        }
                        else if (temp.InsPrice == -999999999)
                        {
                            e.CellText = Resources.EmptyText;
                        }
                        else if (temp.InsPrice == -999999998)
                        {
                            e.CellText = Resources.Dot3;
                        }

                        break;
                }
            }
            else if (o is InsViewModel)
            {
                InsViewModel temp = o as InsViewModel;
                switch (e.Column.FieldName)
                {
                    case "ReportCode":
                        // Single rows use the Arail9 font for the code cell.
                        e.Appearance.Font = OSkinManager.FontPools.Arail9;
                        break;
                    case "InsPrice":
                        {
                            if (temp.InsPrice == 0)
                            {
                                e.CellText = Resources.Market;
                            }
                            else if (temp.InsPrice == -999999999)
                            {
                                e.CellText = Resources.EmptyText;
                            }
                            else if (temp.InsPrice == -999999998)
                            {
                                e.CellText = Resources.Dot3;
                            }

                            break;
                        }
                }
            }
        }
        #endregion

        /// <summary>
        /// 下划线点击
        /// </summary>
        /// <param name="wfInstanceId">审批窗口实例Id</param>
        private void UnderLineClick(int wfInstanceId)
        {
            // Any exception from opening the approval window goes back unchanged to
            // WfInstanceIdCallBack.
            try
            {
                //打审批窗口
                CommFunc.OpenWebBrowser(wfInstanceId);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// 点击“风控审批单”名称 打开该指令对应的风控审批窗口或操作日志审核对话框
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">事件参数</param>
        private void tlstIns_MouseClick(object sender, MouseEventArgs e)
        {
            // The click position is already in tree coordinates, so no conversion is needed before
            // hit-testing.
            TreeListHitInfo info = tlstIns.CalcHitInfo(new Point(e.X, e.Y));
            if (info.Node == null||info.Column == null)
            {
                return;
            }

            IInsViewModel instance = this.tlstIns.GetDataRecordByNode(info.Node) as IInsViewModel;
            if (instance == null)
            {
                return;
            }

            if (info.Column.FieldName == "InsStatus")
            {
                // Only closed or stopped instructions can open the approval window. The presenter
                // looks up the workflow id and calls WfInstanceIdCallBack with it.
                if (instance.InsStatusName == Resources.InsClose || instance.InsStatusName == Resources.InsStop)
                {
                    // InsId and IndexDailyModify together identify the instruction version whose
                    // workflow id is requested.
                    int insId = instance.InsId;
                    int indexDailyModify = instance.IndexDailyModify;
                    this.localPres.GetWfInstanceId(insId, indexDailyModify);
                }
            }
        }

        /// <summary>
        /// 鼠标移到“风控审批单”名称上方
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">事件参数</param>
        private void tlstIns_MouseMove(object sender, MouseEventArgs e)
        {
            TreeListHitInfo info = tlstIns.CalcHitInfo(new Point(e.X, e.Y));
            if (info.HitInfoType == HitInfoType.Empty || info.HitInfoType == HitInfoType.EmptyRow)
            {
                // Empty space restores the default cursor.
                this.Cursor = Cursors.Default;
                return;
            }

            // Over headers and other non-cell areas the cursor is left unchanged.
            if (info.HitInfoType != HitInfoType.Cell)
            {
                return;
            }

            // A cell hit without a node or column also restores the default cursor.
            if (info.Node == null || info.Column == null)
            {
                this.Cursor = Cursors.Default;
                return;
            }

            IInsViewModel instance = this.tlstIns.GetDataRecordByNode(info.Node) as IInsViewModel;
            if (instance == null)
            {
                return;
            }

            if (info.Column.FieldName == "InsStatus")
            {
                // The hand cursor is shown on the same cells that tlstIns_MouseClick reacts to.
                if (instance.InsStatusName == Resources.InsClose || instance.InsStatusName == Resources.InsStop)
                {
                    this.Cursor = Cursors.Hand;
                    return;
                }
            }

            // Any other cell, including status cells of instructions that are not closed or
            // stopped, restores the default cursor.
            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// 查询按钮点击事件
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">事件参数</param>
        private void btnQry_Click(object sender, EventArgs e)
        {
            using (InsQueryDialog dialog = new InsQueryDialog())
            {
                // The limits are comma-separated integer lists. Any item that is not an integer
                // makes int.Parse throw before the dialog opens.
                string entrustDirection = Resources.EntrustDirectionList; 
                string[] arrayEntrustDirection = entrustDirection.Split(',');
                List<int> entrustDirectionIdList = arrayEntrustDirection.Select(dir => int.Parse(dir)).ToList();
                // All limits and current conditions are set before RefreshData is called on the
                // dialog.
                dialog.EntrustDirectionIncludeLimit.AddRange(entrustDirectionIdList);
                string stockType = Resources.ListStockType;
                string[] arrayStockType = stockType.Split(',');
                List<int> stockTypeList = arrayStockType.Select(stt => int.Parse(stt)).ToList();
                dialog.StockTypeIncludeLimit.AddRange(stockTypeList);
                // The market list from SpotCommon.GetMarkets is parsed the same way, so a
                // non-integer entry also throws here.
                string[] arrayMarketNo = SpotCommon.GetMarkets().Split(',');
                List<int> marketNoList = arrayMarketNo.Select(mkt => int.Parse(mkt)).ToList();
                dialog.MarketsIncludeLimit.AddRange(marketNoList);
                // AddRange copies the current conditions into the dialog's lists, so editing in
                // the dialog does not change these fields before OK.
                dialog.SelectFundList.AddRange(this._selectedFunds);
                // Either combination or asset unit selection is used, depending on the session.
                // The other list is neither passed in nor updated.
                if (GContext.Get<IAppSession>().OperatorInfo.CombiEnable)
                {
                    dialog.SelectCombiList.AddRange(this._selectedCombs);
                }
                else
                {
                    dialog.SelectAssetList.AddRange(this._selectedAssets);
                }

                dialog.SelectMarketList.AddRange(this._selectedMarkets);
                dialog.SelectStockTypeList.AddRange(this._selectedStockTypes);
                dialog.SelectEntrustDirectionList.AddRange(this._selectedEntrustDirections);
                dialog.SelectBorderTypeList.AddRange(this._selectedBorderType);
                dialog.SelectEntrustStatus.AddRange(this._selectEntrustStatus);
                dialog.SelectDealStatus.AddRange(this._selectDealStatus);
                dialog.SelectStock = this._selectedStock;
                dialog.RefreshData();

                if (this._selectedStock != null)
                {
                    dialog.SelectStock = this._selectedStock;
                }

                // The query takes effect only after OK. Cancelling leaves the earlier conditions
                // in place.
                if (dialog.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    // The dialog's lists replace the old ones by reference. The next query copies
                    // them into a new dialog again with AddRange.
                    this._selectedFunds = dialog.SelectFundList;
                    if (GContext.Get<IAppSession>().OperatorInfo.CombiEnable)
                    {
                        this._selectedCombs = dialog.SelectCombiList;
                    }
                    else
                    {
                        this._selectedAssets = dialog.SelectAssetList;
                    }

                    this._selectedMarkets = dialog.SelectMarketList;
                    this._selectedStockTypes = dialog.SelectStockTypeList;
                    this._selectedEntrustDirections = dialog.SelectEntrustDirectionList;
                    this._selectedBorderType = dialog.SelectBorderTypeList;
                    this._selectEntrustStatus = dialog.SelectEntrustStatus;
                    this._selectDealStatus = dialog.SelectDealStatus;
                    this._selectedStock = dialog.SelectStock;
                    // Rebuilding the tree controller makes CustomerFilter see the new conditions
                    // on the next pass.
                    this.dataSourceInit();
                }
            }
        }

        #region 查询参数
        /// <summary>
        /// 过虑条件
        /// </summary>
        /// <param name="insCache">指令缓存信息</param>
        /// <param name="insStockCacheList">指令关键字缓存信息</param>
        /// <returns>是否符合过滤条件</returns>
        private bool CustomerFilter(IEquityInsCache insCache, List<IEquityInsStockCache> insStockCacheList)
        {
            // Each condition is skipped when its list is empty, and the first failing condition
            // rejects the instruction.
            if (this._selectedFunds.Count > 0)
            {
                if (!this._selectedFunds.Contains(insCache.FundId))
                {
                    return false;
                }
            }

            // Combination or asset filtering follows the same session setting used when the dialog
            // was filled.
            if (GContext.Get<IAppSession>().OperatorInfo.CombiEnable)
            {
                if (this._selectedCombs.Count > 0)
                {
                    if (!this._selectedCombs.Contains(insCache.CombiId))
                    {
                        return false;
                    }
                }
            }
            else
            {
                if (this._selectedAssets.Count > 0)
                {
                    if (!this._selectedAssets.Contains(insCache.AssetId))
                    {
                        return false;
                    }
                }
            }

            if (this._selectedStock != null)
            {
                if (this._selectedStock.MarketNo > 0)
                {
                    // Stock, market, type and direction are checked against the first security of
                    // the instruction only.
                    if (this._selectedStock.ReportCode != insStockCacheList[0].ReportCode || this._selectedStock.MarketNo != insStockCacheList[0].MarketNo)
                    {
                        return false;
                    }
                }
            }

            // The market, type and direction conditions all test the first security only.
            if (this._selectedMarkets.Count > 0)
            {
                if (!this._selectedMarkets.Contains(insStockCacheList[0].MarketNo))
                {
                    return false;
                }
            }

            if (this._selectedStockTypes.Count > 0)
            {
                if (!this._selectedStockTypes.Contains(insStockCacheList[0].StockType))
                {
                    return false;
                }
            }

            if (this._selectedEntrustDirections.Count > 0)
            {
                if (!this._selectedEntrustDirections.Contains(insStockCacheList[0].EntrustDirection))
                {
                    return false;
                }
            }

            // The board type comes from the stock cache. If it does not parse as an int, blockType
            // stays 0.
            IStockCache stockCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(insStockCacheList[0].ReportCode, insStockCacheList[0].MarketNo, false);
            // blockType starts at 0 so that a board type that fails to parse is compared as 0.
            int blockType = 0;
            int.TryParse(stockCache.BoardType.ToString(), out blockType);

            if (this._selectedBorderType.Count > 0)
            {
                if (!this._selectedBorderType.Contains(blockType))
                {
                    return false;
                }
            }

            // Entrust status code 1 means nothing reported, 2 means partly reported and 3 means
            // fully reported. For example, InsAmount 1000 with EntrustAmount 400 is kept only when
            // code 2 is selected.
            if (this._selectEntrustStatus.Count > 0)
            {
                if (insStockCacheList[0].EntrustAmount <= 0 && !this._selectEntrustStatus.Contains(1))
                {
                    return false;
                }

                if (insStockCacheList[0].EntrustAmount > 0 && insStockCacheList[0].EntrustAmount < insStockCacheList[0].InsAmount && !this._selectEntrustStatus.Contains(2))
                {
                    return false;
                }

                // With InsAmount 0 and a positive EntrustAmount no test matches, so the
                // instruction is kept whatever codes are selected.
                if (insStockCacheList[0].InsAmount != 0 && insStockCacheList[0].EntrustAmount >= insStockCacheList[0].InsAmount && !this._selectEntrustStatus.Contains(3))
                {
                    return false;
                }
            }

            // Deal status uses the same codes. For example, DealAmount 1000 against InsAmount 1000
            // needs code 3, and DealAmount 0 needs code 1.
            if (this._selectDealStatus.Count > 0)
            {
                if (insStockCacheList[0].DealAmount == 0 && !this._selectDealStatus.Contains(1))
                {
                    return false;
                }

                if (insStockCacheList[0].DealAmount > 0 && insStockCacheList[0].DealAmount < insStockCacheList[0].InsAmount && !this._selectDealStatus.Contains(2))
                {
                    return false;
                }

                // This test needs DealAmount to equal InsAmount, unlike the entrust test, which
                // accepts greater or equal. A DealAmount above InsAmount matches none of the three
                // tests and is kept.
                if (insStockCacheList[0].InsAmount != 0 && insStockCacheList[0].DealAmount == insStockCacheList[0].InsAmount && !this._selectDealStatus.Contains(3))
                {
                    return false;
                }
            }

            // Reached when every set condition passed, or when none is set.
            return true;
        }

        /// <summary>
        /// 复制明细链接点击事件
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">事件参数</param>
        private void linkCopyDetail_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Every query condition is cleared and the data is reloaded, which also hides this
            // link on the next row count update.
            this._selectedFunds.Clear();
            this._selectedAssets.Clear();
            this._selectedCombs.Clear();
            this._selectedMarkets.Clear();
            this._selectedStockTypes.Clear();
            this._selectedEntrustDirections.Clear();
            this._selectedBorderType.Clear();
            this._selectEntrustStatus.Clear();
            this._selectDealStatus.Clear();
            // Null counts as no stock condition in both CustomerFilter and setRowCount.
            this._selectedStock = null;
            // The rebuild runs CustomerFilter with no conditions, so only the status and fixed
            // screen filters remain.
            this.dataSourceInit();
        }

        /// <summary>
        /// 菜单查询事件
        /// </summary>
        /// <param name="sender">事件发起者</param>
        /// <param name="e">事件参数</param>
        private void 查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Forwards to btnQry_Click, so the context menu and the button share one query flow.
            this.btnQry_Click(sender, e);
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">
        /// True if managed resources should be disposed; otherwise, false.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is released here. The cache controllers and tab grids
            // are released by Close.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tpgShow = new BRITEREX.BaseControlWF.OTabControl();
            this.tpgDetail = new System.Windows.Forms.TabPage();
            this.insInfoTable = new BRITEREX.Menu.Ins.Common.InsDetailPanel();
            this.tpgStock = new System.Windows.Forms.TabPage();
            this.gcStock = new BRITEREX.BizControlWF.GridControls.OGridControl();
            this.gvStock = new BRITEREX.BizControlWF.GridControls.OGridView();
            this.tpgEntrust = new System.Windows.Forms.TabPage();
            this.gcEntrust = new BRITEREX.Menu.Ins.Bond.InsEntrustGrid();
            this.tpgCon = new System.Windows.Forms.TabPage();
            this.gcDeal = new BRITEREX.Menu.Ins.Bond.InsDealGrid();
            this.tpgAvoid = new System.Windows.Forms.TabPage();
            this.gcRisk = new BRITEREX.Menu.Ins.Common.InsRiskGrid();
            this.tpgApprove = new System.Windows.Forms.TabPage();
            this.gcApprove = new BRITEREX.Menu.Ins.Common.InsApproveFlowGrid();
            this.tpgOperation = new System.Windows.Forms.TabPage();
            this.gcOperation = new BRITEREX.Menu.Ins.Common.InsOperationLogGrid();
            this.btnCancel = new BRITEREX.BaseControlWF.OFlatButtonH28();
            this.chkRejustCancel = new BRITEREX.BaseControlWF.OCheckBox();
            this.chkCon = new BRITEREX.BaseControlWF.OCheckBox();
            this.chkDealing = new BRITEREX.BaseControlWF.OCheckBox();
            this.chkAll = new BRITEREX.BaseControlWF.OCheckBox();
            this.chkUnDeal = new BRITEREX.BaseControlWF.OCheckBox();
            this.hsPanel1 = new BRITEREX.BaseControlWF.OPanel();
            this.linkCopyDetail = new BRITEREX.BaseControlWF.OLinkLabel();
            this.btnQry = new BRITEREX.BaseControlWF.OFlatButtonH28();
            this.lblRowCount = new BRITEREX.BaseControlWF.OLabel();
            this.oSeparateLabel2 = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.btnModify = new BRITEREX.BaseControlWF.OFlatButtonH28();
            this.lblRowText = new BRITEREX.BaseControlWF.OLabel();
            this.chkEdit = new BRITEREX.BaseControlWF.OCheckBox();
            this.tlstIns = new BRITEREX.BizControlWF.GridControls.OTreeList();
            this.colPrimaryKey = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colParentKey = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colInsBatchSerialNo = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colInsId = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colIndexDailyModify = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.col_InsPriority = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.col_InsStatus = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.col_FundName = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.col_AssetName = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.col_CombiName = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colMarket = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colReportCode = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colStockName = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colEntrustDirection = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colInsAmount = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colInsTargetValue = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colInsPrice = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colInsBalance = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colTodayEntrustAmount = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colEntrustAmount = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colUnEntrustAmount = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colTodayEntrustBalance = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colEntrustBalance = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colTodayDealAmount = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colDealAmount = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colUnDealAmount = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colTodayDealBalance = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colDealBalance = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colDealAvgPrice = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.colDealRatio = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.col_EntrustStatus = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.col_EntrustRatio = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.col_CancelOperator = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.col_DirectOperator = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.col_TradeOperator = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.col_DistributeOperator = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.col_new = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.col_BoardBlockType = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.col_RivalCompany = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.col_RivalTrader = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.col_OperFlag = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.col_EngagedNo = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.col_SzBondTradeMethod = new BRITEREX.BizControlWF.GridControls.OTreeListColumn();
            this.oSeparateLabel1 = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.oSeparateLabel3 = new BRITEREX.BaseControlWF.OSeparateLabel();
            this.menuStrip = new BRITEREX.BaseControlWF.OContextMenuStrip(this.components);
            this.查询ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.tpgShow)).BeginInit();
            this.tpgShow.SuspendLayout();
            this.tpgDetail.SuspendLayout();
            this.tpgStock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gcStock)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStock)).BeginInit();
            this.tpgEntrust.SuspendLayout();
            this.tpgCon.SuspendLayout();
            this.tpgAvoid.SuspendLayout();
            this.tpgApprove.SuspendLayout();
            this.tpgOperation.SuspendLayout();
            this.hsPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlstIns)).BeginInit();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // tpgShow
            // 
            this.tpgShow.Controls.Add(this.tpgDetail);
            this.tpgShow.Controls.Add(this.tpgStock);
            this.tpgShow.Controls.Add(this.tpgEntrust);
            this.tpgShow.Controls.Add(this.tpgCon);
            this.tpgShow.Controls.Add(this.tpgAvoid);
            this.tpgShow.Controls.Add(this.tpgApprove);
            this.tpgShow.Controls.Add(this.tpgOperation);
            this.tpgShow.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tpgShow.Location = new System.Drawing.Point(0, 381);
            this.tpgShow.MenuName2 = null;
            this.tpgShow.MenuName3 = null;
            this.tpgShow.Name = "tpgShow";
            this.tpgShow.SelectedIndex = 0;
            this.tpgShow.Size = new System.Drawing.Size(1366, 180);
            this.tpgShow.TabIndex = 2;
            // 
            // tpgDetail
            // 
            this.tpgDetail.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.tpgDetail.Controls.Add(this.insInfoTable);
            this.tpgDetail.Location = new System.Drawing.Point(0, 27);
            this.tpgDetail.Name = "tpgDetail";
            this.tpgDetail.Size = new System.Drawing.Size(1366, 153);
            this.tpgDetail.TabIndex = 0;
            this.tpgDetail.Text = "委托详情";
            // 
            // insInfoTable
            // 
            this.insInfoTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.insInfoTable.Font = new System.Drawing.Font("宋体", 9F);
            this.insInfoTable.ForeColor = System.Drawing.Color.Gainsboro;
            this.insInfoTable.IsParentRow = false;
            this.insInfoTable.Location = new System.Drawing.Point(0, 0);
            this.insInfoTable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.insInfoTable.Name = "insInfoTable";
            this.insInfoTable.Size = new System.Drawing.Size(1366, 153);
            this.insInfoTable.TabIndex = 0;
            // 
            // tpgStock
            // 
            this.tpgStock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.tpgStock.Controls.Add(this.gcStock);
            this.tpgStock.Location = new System.Drawing.Point(0, 27);
            this.tpgStock.Name = "tpgStock";
            this.tpgStock.Size = new System.Drawing.Size(1366, 153);
            this.tpgStock.TabIndex = 1;
            this.tpgStock.Text = "金额算法";
            // 
            // gcStock
            // 
            this.gcStock.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcStock.IsDrawBottomLine = false;
            this.gcStock.Location = new System.Drawing.Point(0, 0);
            this.gcStock.MainView = this.gvStock;
            this.gcStock.Name = "gcStock";
            this.gcStock.Size = new System.Drawing.Size(1366, 153);
            this.gcStock.TabIndex = 0;
            this.gcStock.UseDisabledStatePainter = false;
            this.gcStock.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStock});
            // 
            // gvStock
            // 
            this.gvStock.GridControl = this.gcStock;
            this.gvStock.GridViewName = "StockGridView";
            this.gvStock.IsCustomSort = false;
            this.gvStock.Name = "gvStock";
            this.gvStock.OFindControlView = null;
            this.gvStock.RefreshDataAction = null;
            // 
            // tpgEntrust
            // 
            this.tpgEntrust.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.tpgEntrust.Controls.Add(this.gcEntrust);
            this.tpgEntrust.Location = new System.Drawing.Point(0, 27);
            this.tpgEntrust.Name = "tpgEntrust";
            this.tpgEntrust.Size = new System.Drawing.Size(1366, 153);
            this.tpgEntrust.TabIndex = 2;
            this.tpgEntrust.Text = "委托信息";
            // 
            // gcEntrust
            // 
            this.gcEntrust.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcEntrust.Font = new System.Drawing.Font("宋体", 9F);
            this.gcEntrust.Location = new System.Drawing.Point(0, 0);
            this.gcEntrust.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gcEntrust.Name = "gcEntrust";
            this.gcEntrust.Size = new System.Drawing.Size(1366, 153);
            this.gcEntrust.TabIndex = 0;
            // 
            // tpgCon
            // 
            this.tpgCon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.tpgCon.Controls.Add(this.gcDeal);
            this.tpgCon.Location = new System.Drawing.Point(0, 27);
            this.tpgCon.Name = "tpgCon";
            this.tpgCon.Size = new System.Drawing.Size(1366, 153);
            this.tpgCon.TabIndex = 3;
            this.tpgCon.Text = "成交信息";
            // 
            // gcDeal
            // 
            this.gcDeal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcDeal.Font = new System.Drawing.Font("宋体", 9F);
            this.gcDeal.Location = new System.Drawing.Point(0, 0);
            this.gcDeal.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gcDeal.Name = "gcDeal";
            this.gcDeal.Size = new System.Drawing.Size(1366, 153);
            this.gcDeal.TabIndex = 0;
            // 
            // tpgAvoid
            // 
            this.tpgAvoid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.tpgAvoid.Controls.Add(this.gcRisk);
            this.tpgAvoid.Location = new System.Drawing.Point(0, 27);
            this.tpgAvoid.Name = "tpgAvoid";
            this.tpgAvoid.Size = new System.Drawing.Size(200, 73);
            this.tpgAvoid.TabIndex = 4;
            this.tpgAvoid.Text = "风控资源";
            // 
            // gcRisk
            // 
            this.gcRisk.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcRisk.Font = new System.Drawing.Font("宋体", 9F);
            this.gcRisk.InsRiskType = BRITEREX.Menu.Ins.Common.InsBusinessCacheType.Ins;
            this.gcRisk.Location = new System.Drawing.Point(0, 0);
            this.gcRisk.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gcRisk.Name = "gcRisk";
            this.gcRisk.Size = new System.Drawing.Size(200, 73);
            this.gcRisk.TabIndex = 0;
            // 
            // tpgApprove
            // 
            this.tpgApprove.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.tpgApprove.Controls.Add(this.gcApprove);
            this.tpgApprove.Location = new System.Drawing.Point(0, 27);
            this.tpgApprove.Name = "tpgApprove";
            this.tpgApprove.Size = new System.Drawing.Size(200, 73);
            this.tpgApprove.TabIndex = 5;
            this.tpgApprove.Text = "审批流程";
            // 
            // gcApprove
            // 
            this.gcApprove.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcApprove.Font = new System.Drawing.Font("宋体", 9F);
            this.gcApprove.Location = new System.Drawing.Point(0, 0);
            this.gcApprove.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gcApprove.Name = "gcApprove";
            this.gcApprove.Size = new System.Drawing.Size(200, 73);
            this.gcApprove.TabIndex = 0;
            // 
            // tpgOperation
            // 
            this.tpgOperation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(15)))), ((int)(((byte)(15)))));
            this.tpgOperation.Controls.Add(this.gcOperation);
            this.tpgOperation.Location = new System.Drawing.Point(0, 27);
            this.tpgOperation.Name = "tpgOperation";
            this.tpgOperation.Size = new System.Drawing.Size(200, 73);
            this.tpgOperation.TabIndex = 6;
            this.tpgOperation.Text = "操作日志";
            // 
            // gcOperation
            // 
            this.gcOperation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gcOperation.Font = new System.Drawing.Font("宋体", 9F);
            this.gcOperation.InsOperationType = BRITEREX.Menu.Ins.Common.InsBusinessCacheType.Ins;
            this.gcOperation.Location = new System.Drawing.Point(0, 0);
            this.gcOperation.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.gcOperation.Name = "gcOperation";
            this.gcOperation.Size = new System.Drawing.Size(200, 73);
            this.gcOperation.TabIndex = 0;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogName = null;
            this.btnCancel.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.Button2;
            this.btnCancel.Location = new System.Drawing.Point(16, 5);
            this.btnCancel.MenuName2 = null;
            this.btnCancel.MenuName3 = null;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.RadioStyle = HSUCF.Controls.RadioStyle.None;
            this.btnCancel.Size = new System.Drawing.Size(50, 28);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "撤销";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // chkRejustCancel
            // 
            this.chkRejustCancel.AutoSize = false;
            this.chkRejustCancel.CheckBoxColorStyle = BRITEREX.BaseControlWF.OCheckBoxColorStyle.Default;
            this.chkRejustCancel.Location = new System.Drawing.Point(487, 1);
            this.chkRejustCancel.Margin = new System.Windows.Forms.Padding(0);
            this.chkRejustCancel.Name = "chkRejustCancel";
            this.chkRejustCancel.Padding = new System.Windows.Forms.Padding(11, 0, 5, 0);
            this.chkRejustCancel.Size = new System.Drawing.Size(96, 35);
            this.chkRejustCancel.TabIndex = 4;
            this.chkRejustCancel.Tag = "101";
            this.chkRejustCancel.Text = "已撤/废/拒绝";
            this.chkRejustCancel.UseVisualStyleBackColor = false;
            this.chkRejustCancel.Click += new System.EventHandler(this.chkFilter_Click);
            // 
            // chkCon
            // 
            this.chkCon.AutoSize = false;
            this.chkCon.CheckBoxColorStyle = BRITEREX.BaseControlWF.OCheckBoxColorStyle.Default;
            this.chkCon.Location = new System.Drawing.Point(407, 1);
            this.chkCon.Margin = new System.Windows.Forms.Padding(0);
            this.chkCon.Name = "chkCon";
            this.chkCon.Padding = new System.Windows.Forms.Padding(11, 0, 5, 0);
            this.chkCon.Size = new System.Drawing.Size(79, 35);
            this.chkCon.TabIndex = 3;
            this.chkCon.Tag = "105";
            this.chkCon.Text = "已结束";
            this.chkCon.UseVisualStyleBackColor = false;
            this.chkCon.Click += new System.EventHandler(this.chkFilter_Click);
            // 
            // chkDealing
            // 
            this.chkDealing.AutoSize = false;
            this.chkDealing.CheckBoxColorStyle = BRITEREX.BaseControlWF.OCheckBoxColorStyle.Default;
            this.chkDealing.Location = new System.Drawing.Point(327, 1);
            this.chkDealing.Margin = new System.Windows.Forms.Padding(0);
            this.chkDealing.Name = "chkDealing";
            this.chkDealing.Padding = new System.Windows.Forms.Padding(11, 0, 5, 0);
            this.chkDealing.Size = new System.Drawing.Size(79, 35);
            this.chkDealing.TabIndex = 2;
            this.chkDealing.Tag = "100";
            this.chkDealing.Text = "正在执行";
            this.chkDealing.UseVisualStyleBackColor = false;
            this.chkDealing.Click += new System.EventHandler(this.chkFilter_Click);
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = false;
            this.chkAll.CheckBoxColorStyle = BRITEREX.BaseControlWF.OCheckBoxColorStyle.Default;
            this.chkAll.Checked = true;
            this.chkAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkAll.Location = new System.Drawing.Point(180, 1);
            this.chkAll.Margin = new System.Windows.Forms.Padding(0);
            this.chkAll.Name = "chkAll";
            this.chkAll.Padding = new System.Windows.Forms.Padding(11, 0, 5, 0);
            this.chkAll.Size = new System.Drawing.Size(66, 35);
            this.chkAll.TabIndex = 0;
            this.chkAll.Tag = "0";
            this.chkAll.Text = "全部";
            this.chkAll.UseVisualStyleBackColor = false;
            this.chkAll.Click += new System.EventHandler(this.chkAll_Click);
            // 
            // chkUnDeal
            // 
            this.chkUnDeal.AutoSize = false;
            this.chkUnDeal.CheckBoxColorStyle = BRITEREX.BaseControlWF.OCheckBoxColorStyle.Default;
            this.chkUnDeal.Location = new System.Drawing.Point(247, 1);
            this.chkUnDeal.Margin = new System.Windows.Forms.Padding(0);
            this.chkUnDeal.Name = "chkUnDeal";
            this.chkUnDeal.Padding = new System.Windows.Forms.Padding(11, 0, 5, 0);
            this.chkUnDeal.Size = new System.Drawing.Size(79, 35);
            this.chkUnDeal.TabIndex = 1;
            this.chkUnDeal.Tag = "1";
            this.chkUnDeal.Text = "未执行";
            this.chkUnDeal.UseVisualStyleBackColor = false;
            this.chkUnDeal.Click += new System.EventHandler(this.chkFilter_Click);
            // 
            // hsPanel1
            // 
            this.hsPanel1.BackColorStyle = BRITEREX.BaseControlWF.PnlBackColorEnum.GrayBackColor;
            this.hsPanel1.Controls.Add(this.linkCopyDetail);
            this.hsPanel1.Controls.Add(this.btnQry);
            this.hsPanel1.Controls.Add(this.lblRowCount);
            this.hsPanel1.Controls.Add(this.oSeparateLabel2);
            this.hsPanel1.Controls.Add(this.btnModify);
            this.hsPanel1.Controls.Add(this.chkAll);
            this.hsPanel1.Controls.Add(this.lblRowText);
            this.hsPanel1.Controls.Add(this.chkUnDeal);
            this.hsPanel1.Controls.Add(this.chkDealing);
            this.hsPanel1.Controls.Add(this.btnCancel);
            this.hsPanel1.Controls.Add(this.chkRejustCancel);
            this.hsPanel1.Controls.Add(this.chkCon);
            this.hsPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hsPanel1.ForeColor = System.Drawing.SystemColors.Control;
            this.hsPanel1.Location = new System.Drawing.Point(0, 342);
            this.hsPanel1.Name = "hsPanel1";
            this.hsPanel1.Size = new System.Drawing.Size(1366, 38);
            this.hsPanel1.TabIndex = 4;
            // 
            // linkCopyDetail
            // 
            this.linkCopyDetail.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(114)))), ((int)(((byte)(202)))));
            this.linkCopyDetail.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.linkCopyDetail.AutoSize = true;
            this.linkCopyDetail.Font = new System.Drawing.Font("宋体", 9F);
            this.linkCopyDetail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(114)))), ((int)(((byte)(202)))));
            this.linkCopyDetail.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(114)))), ((int)(((byte)(202)))));
            this.linkCopyDetail.Location = new System.Drawing.Point(1183, 11);
            this.linkCopyDetail.Margin = new System.Windows.Forms.Padding(3, 8, 12, 0);
            this.linkCopyDetail.Name = "linkCopyDetail";
            this.linkCopyDetail.Size = new System.Drawing.Size(55, 15);
            this.linkCopyDetail.TabIndex = 36;
            this.linkCopyDetail.Text = "明细复制";
            this.linkCopyDetail.Visible = false;
            this.linkCopyDetail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkCopyDetail_LinkClicked);
            // 
            // btnQry
            // 
            this.btnQry.DialogName = null;
            this.btnQry.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.Button2;
            this.btnQry.Location = new System.Drawing.Point(121, 5);
            this.btnQry.MenuName2 = null;
            this.btnQry.MenuName3 = null;
            this.btnQry.Name = "btnQry";
            this.btnQry.Size = new System.Drawing.Size(50, 28);
            this.btnQry.TabIndex = 33;
            this.btnQry.Text = "查询";
            this.btnQry.Click += new System.EventHandler(this.btnQry_Click);
            // 
            // lblRowCount
            // 
            this.lblRowCount.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRowCount.AutoSize = true;
            this.lblRowCount.ForeColorStyle = BRITEREX.BaseControlWF.LblForeColorEnum.RedForeColor;
            this.lblRowCount.Location = new System.Drawing.Point(1332, 12);
            this.lblRowCount.Name = "lblRowCount";
            this.lblRowCount.Size = new System.Drawing.Size(14, 15);
            this.lblRowCount.TabIndex = 31;
            this.lblRowCount.Text = "0";
            // 
            // oSeparateLabel2
            // 
            this.oSeparateLabel2.Location = new System.Drawing.Point(178, 0);
            this.oSeparateLabel2.Name = "oSeparateLabel2";
            this.oSeparateLabel2.SeparateDirection = BRITEREX.BaseControlWF.SeparateDirection.SeparateVertical;
            this.oSeparateLabel2.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.Default;
            this.oSeparateLabel2.Size = new System.Drawing.Size(1, 36);
            this.oSeparateLabel2.TabIndex = 9;
            this.oSeparateLabel2.UseBorderColorStyle = true;
            // 
            // btnModify
            // 
            this.btnModify.DialogName = null;
            this.btnModify.EButtonType = BRITEREX.BaseControlWF.EButtonTypeH28.Button2;
            this.btnModify.Location = new System.Drawing.Point(65, 5);
            this.btnModify.MenuName2 = null;
            this.btnModify.MenuName3 = null;
            this.btnModify.Name = "btnModify";
            this.btnModify.RadioStyle = HSUCF.Controls.RadioStyle.RightRound;
            this.btnModify.Size = new System.Drawing.Size(50, 28);
            this.btnModify.TabIndex = 8;
            this.btnModify.Text = "修改";
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // lblRowText
            // 
            this.lblRowText.AutoSize = true;
            this.lblRowText.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblRowText.Location = new System.Drawing.Point(1253, 13);
            this.lblRowText.Name = "lblRowText";
            this.lblRowText.Size = new System.Drawing.Size(89, 12);
            this.lblRowText.TabIndex = 7;
            this.lblRowText.Text = "竞价指令总数：";
            this.lblRowText.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkEdit
            // 
            this.chkEdit.AutoSize = false;
            this.chkEdit.Location = new System.Drawing.Point(429, 1);
            this.chkEdit.Margin = new System.Windows.Forms.Padding(0);
            this.chkEdit.Name = "chkEdit";
            this.chkEdit.Padding = new System.Windows.Forms.Padding(11, 0, 5, 0);
            this.chkEdit.Size = new System.Drawing.Size(79, 35);
            this.chkEdit.TabIndex = 4;
            this.chkEdit.Tag = "105";
            this.chkEdit.Text = "已修改";
            this.chkEdit.UseVisualStyleBackColor = false;
            this.chkEdit.Click += new System.EventHandler(this.chkFilter_Click);
            // 
            // tlstIns
            // 
            this.tlstIns.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colPrimaryKey,
            this.colParentKey,
            this.colInsBatchSerialNo,
            this.colInsId,
            this.colIndexDailyModify,
            this.col_InsPriority,
            this.col_InsStatus,
            this.col_FundName,
            this.col_AssetName,
            this.col_CombiName,
            this.colMarket,
            this.colReportCode,
            this.colStockName,
            this.colEntrustDirection,
            this.colInsAmount,
            this.colInsTargetValue,
            this.colInsPrice,
            this.colInsBalance,
            this.colTodayEntrustAmount,
            this.colEntrustAmount,
            this.colUnEntrustAmount,
            this.colTodayEntrustBalance,
            this.colEntrustBalance,
            this.colTodayDealAmount,
            this.colDealAmount,
            this.colUnDealAmount,
            this.colTodayDealBalance,
            this.colDealBalance,
            this.colDealAvgPrice,
            this.colDealRatio,
            this.col_EntrustStatus,
            this.col_EntrustRatio,
            this.col_CancelOperator,
            this.col_DirectOperator,
            this.col_TradeOperator,
            this.col_DistributeOperator,
            this.col_new,
            this.col_BoardBlockType,
            this.col_RivalCompany,
            this.col_RivalTrader,
            this.col_OperFlag,
            this.col_EngagedNo,
            this.col_SzBondTradeMethod});
            this.tlstIns.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlstIns.FixedLineWidth = 1;
            this.tlstIns.Font = new System.Drawing.Font("宋体", 9F);
            this.tlstIns.KeyFieldName = "PrimaryKey";
            this.tlstIns.Location = new System.Drawing.Point(0, 0);
            this.tlstIns.Name = "tlstIns";
            this.tlstIns.NodeDoubleClick = false;
            this.tlstIns.NodeDoubleClickExpaned = true;
            this.tlstIns.OptionsBehavior.AutoNodeHeight = false;
            this.tlstIns.OptionsBehavior.Editable = false;
            this.tlstIns.OptionsBehavior.EnableFiltering = true;
            this.tlstIns.OptionsBehavior.PopulateServiceColumns = true;
            this.tlstIns.OptionsPrint.AutoRowHeight = false;
            this.tlstIns.OptionsPrint.AutoWidth = false;
            this.tlstIns.OptionsPrint.PrintHorzLines = false;
            this.tlstIns.OptionsPrint.PrintVertLines = false;
            this.tlstIns.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.tlstIns.OptionsSelection.MultiSelect = true;
            this.tlstIns.OptionsView.AutoWidth = false;
            this.tlstIns.OptionsView.EnableAppearanceEvenRow = true;
            this.tlstIns.OptionsView.EnableAppearanceOddRow = true;
            this.tlstIns.OptionsView.ShowFocusedFrame = false;
            this.tlstIns.OptionsView.ShowHorzLines = false;
            this.tlstIns.OptionsView.ShowIndicator = false;
            this.tlstIns.OptionsView.ShowVertLines = false;
            this.tlstIns.ParentFieldName = "ParentKey";
            this.tlstIns.RestoreNodeData = false;
            this.tlstIns.SetFocusedNoded = false;
            this.tlstIns.Size = new System.Drawing.Size(1366, 342);
            this.tlstIns.TabIndex = 26;
            this.tlstIns.TreeListName = "BDS_InsAdmin";
            this.tlstIns.UseDisabledStatePainter = false;
            this.tlstIns.TreeListImageCellCustomImage += new System.EventHandler<BRITEREX.BizControlWF.GridControls.TreeListImageCellCustomImageArgs>(this.tlstIns_TreeListImageCellCustomImage);
            this.tlstIns.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.tlstIns_FocusedNodeChanged);
            this.tlstIns.CustomDrawNodeCell += new DevExpress.XtraTreeList.CustomDrawNodeCellEventHandler(this.tlstIns_CustomDrawNodeCell);
            this.tlstIns.DoubleClick += new System.EventHandler(this.tlstIns_DoubleClick);
            this.tlstIns.MouseClick += new System.Windows.Forms.MouseEventHandler(this.tlstIns_MouseClick);
            this.tlstIns.MouseMove += new System.Windows.Forms.MouseEventHandler(this.tlstIns_MouseMove);
            // 
            // colPrimaryKey
            // 
            this.colPrimaryKey.Caption = "联合主键";
            this.colPrimaryKey.FieldName = "PrimaryKey";
            this.colPrimaryKey.IsCustomImageColumn = false;
            this.colPrimaryKey.Name = "colPrimaryKey";
            this.colPrimaryKey.OptionsColumn.AllowEdit = false;
            // 
            // colParentKey
            // 
            this.colParentKey.Caption = "父级主键";
            this.colParentKey.FieldName = "ParentKey";
            this.colParentKey.IsCustomImageColumn = false;
            this.colParentKey.Name = "colParentKey";
            this.colParentKey.OptionsColumn.AllowEdit = false;
            // 
            // colInsBatchSerialNo
            // 
            this.colInsBatchSerialNo.Caption = "一揽子编号";
            this.colInsBatchSerialNo.FieldName = "InsBatchSerialNo";
            this.colInsBatchSerialNo.IsCustomImageColumn = false;
            this.colInsBatchSerialNo.Name = "colInsBatchSerialNo";
            this.colInsBatchSerialNo.OptionsColumn.AllowEdit = false;
            this.colInsBatchSerialNo.Visible = true;
            this.colInsBatchSerialNo.VisibleIndex = 0;
            // 
            // colInsId
            // 
            this.colInsId.Caption = "指令编号";
            this.colInsId.FieldName = "InsId";
            this.colInsId.IsCustomImageColumn = false;
            this.colInsId.Name = "colInsId";
            this.colInsId.OptionsColumn.AllowEdit = false;
            this.colInsId.Visible = true;
            this.colInsId.VisibleIndex = 1;
            // 
            // colIndexDailyModify
            // 
            this.colIndexDailyModify.Caption = "修改次数";
            this.colIndexDailyModify.FieldName = "IndexDailyModify";
            this.colIndexDailyModify.IsCustomImageColumn = false;
            this.colIndexDailyModify.Name = "colIndexDailyModify";
            this.colIndexDailyModify.OptionsColumn.AllowEdit = false;
            this.colIndexDailyModify.Visible = true;
            this.colIndexDailyModify.VisibleIndex = 2;
            // 
            // col_InsPriority
            // 
            this.col_InsPriority.Caption = "优先级";
            this.col_InsPriority.FieldName = "InsPriority";
            this.col_InsPriority.IsCustomImageColumn = false;
            this.col_InsPriority.Name = "col_InsPriority";
            this.col_InsPriority.OptionsColumn.AllowEdit = false;
            this.col_InsPriority.Visible = true;
            this.col_InsPriority.VisibleIndex = 3;
            // 
            // col_InsStatus
            // 
            this.col_InsStatus.Caption = "指令状态";
            this.col_InsStatus.FieldName = "InsStatus";
            this.col_InsStatus.IsCustomImageColumn = false;
            this.col_InsStatus.Name = "col_InsStatus";
            this.col_InsStatus.OptionsColumn.AllowEdit = false;
            this.col_InsStatus.Visible = true;
            this.col_InsStatus.VisibleIndex = 5;
            // 
            // col_FundName
            // 
            this.col_FundName.Caption = "基金名称";
            this.col_FundName.FieldName = "FundName";
            this.col_FundName.IsCustomImageColumn = false;
            this.col_FundName.Name = "col_FundName";
            this.col_FundName.OptionsColumn.AllowEdit = false;
            this.col_FundName.Visible = true;
            this.col_FundName.VisibleIndex = 6;
            // 
            // col_AssetName
            // 
            this.col_AssetName.Caption = "资产单元";
            this.col_AssetName.FieldName = "AssetName";
            this.col_AssetName.IsCustomImageColumn = false;
            this.col_AssetName.Name = "col_AssetName";
            this.col_AssetName.OptionsColumn.AllowEdit = false;
            this.col_AssetName.Visible = true;
            this.col_AssetName.VisibleIndex = 7;
            // 
            // col_CombiName
            // 
            this.col_CombiName.Caption = "组合名称";
            this.col_CombiName.FieldName = "CombiName";
            this.col_CombiName.IsCustomImageColumn = false;
            this.col_CombiName.Name = "col_CombiName";
            this.col_CombiName.OptionsColumn.AllowEdit = false;
            this.col_CombiName.Visible = true;
            this.col_CombiName.VisibleIndex = 8;
            // 
            // colMarket
            // 
            this.colMarket.Caption = "市场";
            this.colMarket.FieldName = "Market";
            this.colMarket.IsCustomImageColumn = false;
            this.colMarket.Name = "colMarket";
            this.colMarket.OptionsColumn.AllowEdit = false;
            this.colMarket.Visible = true;
            this.colMarket.VisibleIndex = 9;
            // 
            // colReportCode
            // 
            this.colReportCode.AppearanceCell.ForeColor = System.Drawing.Color.Cyan;
            this.colReportCode.AppearanceCell.Options.UseForeColor = true;
            this.colReportCode.Caption = "证券代码";
            this.colReportCode.FieldName = "ReportCode";
            this.colReportCode.IsCustomImageColumn = false;
            this.colReportCode.Name = "colReportCode";
            this.colReportCode.OptionsColumn.AllowEdit = false;
            this.colReportCode.Visible = true;
            this.colReportCode.VisibleIndex = 10;
            // 
            // colStockName
            // 
            this.colStockName.AppearanceCell.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(220)))), ((int)(((byte)(78)))));
            this.colStockName.AppearanceCell.Options.UseForeColor = true;
            this.colStockName.Caption = "证券简称";
            this.colStockName.FieldName = "StockName";
            this.colStockName.IsCustomImageColumn = false;
            this.colStockName.Name = "colStockName";
            this.colStockName.OptionsColumn.AllowEdit = false;
            this.colStockName.Visible = true;
            this.colStockName.VisibleIndex = 11;
            // 
            // colEntrustDirection
            // 
            this.colEntrustDirection.Caption = "买卖方向";
            this.colEntrustDirection.FieldName = "EntrustDirection";
            this.colEntrustDirection.IsCustomImageColumn = false;
            this.colEntrustDirection.Name = "colEntrustDirection";
            this.colEntrustDirection.OptionsColumn.AllowEdit = false;
            this.colEntrustDirection.Visible = true;
            this.colEntrustDirection.VisibleIndex = 12;
            // 
            // colInsAmount
            // 
            this.colInsAmount.Caption = "委托数量";
            this.colInsAmount.FieldName = "InsAmount";
            this.colInsAmount.IsCustomImageColumn = false;
            this.colInsAmount.Name = "colInsAmount";
            this.colInsAmount.OptionsColumn.AllowEdit = false;
            this.colInsAmount.Visible = true;
            this.colInsAmount.VisibleIndex = 14;
            // 
            // colInsTargetValue
            // 
            this.colInsTargetValue.Caption = "委托金额";
            this.colInsTargetValue.FieldName = "InsTargetValue";
            this.colInsTargetValue.IsCustomImageColumn = false;
            this.colInsTargetValue.Name = "colInsTargetValue";
            this.colInsTargetValue.OptionsColumn.AllowEdit = false;
            this.colInsTargetValue.Visible = true;
            this.colInsTargetValue.VisibleIndex = 13;
            // 
            // colInsPrice
            // 
            this.colInsPrice.Caption = "委托价格";
            this.colInsPrice.FieldName = "InsPrice";
            this.colInsPrice.IsCustomImageColumn = false;
            this.colInsPrice.Name = "colInsPrice";
            this.colInsPrice.OptionsColumn.AllowEdit = false;
            this.colInsPrice.Visible = true;
            this.colInsPrice.VisibleIndex = 15;
            // 
            // colInsBalance
            // 
            this.colInsBalance.Caption = "委托金额";
            this.colInsBalance.FieldName = "InsBalance";
            this.colInsBalance.IsCustomImageColumn = false;
            this.colInsBalance.Name = "colInsBalance";
            this.colInsBalance.OptionsColumn.AllowEdit = false;
            this.colInsBalance.Visible = true;
            this.colInsBalance.VisibleIndex = 16;
            // 
            // colTodayEntrustAmount
            // 
            this.colTodayEntrustAmount.Caption = "当日已报数量";
            this.colTodayEntrustAmount.FieldName = "TodayEntrustAmount";
            this.colTodayEntrustAmount.IsCustomImageColumn = false;
            this.colTodayEntrustAmount.Name = "colTodayEntrustAmount";
            this.colTodayEntrustAmount.OptionsColumn.AllowEdit = false;
            this.colTodayEntrustAmount.Visible = true;
            this.colTodayEntrustAmount.VisibleIndex = 17;
            // 
            // colEntrustAmount
            // 
            this.colEntrustAmount.Caption = "累计已报数量";
            this.colEntrustAmount.FieldName = "EntrustAmount";
            this.colEntrustAmount.IsCustomImageColumn = false;
            this.colEntrustAmount.Name = "colEntrustAmount";
            this.colEntrustAmount.OptionsColumn.AllowEdit = false;
            this.colEntrustAmount.Visible = true;
            this.colEntrustAmount.VisibleIndex = 18;
            // 
            // colUnEntrustAmount
            // 
            this.colUnEntrustAmount.Caption = "未报剩余数量";
            this.colUnEntrustAmount.FieldName = "UnEntrustAmount";
            this.colUnEntrustAmount.IsCustomImageColumn = false;
            this.colUnEntrustAmount.Name = "colUnEntrustAmount";
            this.colUnEntrustAmount.OptionsColumn.AllowEdit = false;
            this.colUnEntrustAmount.Visible = true;
            this.colUnEntrustAmount.VisibleIndex = 19;
            // 
            // colTodayEntrustBalance
            // 
            this.colTodayEntrustBalance.Caption = "当日已报金额";
            this.colTodayEntrustBalance.FieldName = "TodayEntrustBalance";
            this.colTodayEntrustBalance.IsCustomImageColumn = false;
            this.colTodayEntrustBalance.Name = "colTodayEntrustBalance";
            this.colTodayEntrustBalance.OptionsColumn.AllowEdit = false;
            this.colTodayEntrustBalance.Visible = true;
            this.colTodayEntrustBalance.VisibleIndex = 20;
            // 
            // colEntrustBalance
            // 
            this.colEntrustBalance.Caption = "累计已报金额";
            this.colEntrustBalance.FieldName = "EntrustBalance";
            this.colEntrustBalance.IsCustomImageColumn = false;
            this.colEntrustBalance.Name = "colEntrustBalance";
            this.colEntrustBalance.OptionsColumn.AllowEdit = false;
            this.colEntrustBalance.Visible = true;
            this.colEntrustBalance.VisibleIndex = 21;
            // 
            // colTodayDealAmount
            // 
            this.colTodayDealAmount.Caption = "当日成交数量";
            this.colTodayDealAmount.FieldName = "TodayDealAmount";
            this.colTodayDealAmount.IsCustomImageColumn = false;
            this.colTodayDealAmount.Name = "colTodayDealAmount";
            this.colTodayDealAmount.OptionsColumn.AllowEdit = false;
            this.colTodayDealAmount.Visible = true;
            this.colTodayDealAmount.VisibleIndex = 22;
            // 
            // colDealAmount
            // 
            this.colDealAmount.Caption = "累计成交数量";
            this.colDealAmount.FieldName = "DealAmount";
            this.colDealAmount.IsCustomImageColumn = false;
            this.colDealAmount.Name = "colDealAmount";
            this.colDealAmount.OptionsColumn.AllowEdit = false;
            this.colDealAmount.Visible = true;
            this.colDealAmount.VisibleIndex = 23;
            // 
            // colUnDealAmount
            // 
            this.colUnDealAmount.Caption = "未成交数量";
            this.colUnDealAmount.FieldName = "UnDealAmount";
            this.colUnDealAmount.IsCustomImageColumn = false;
            this.colUnDealAmount.Name = "colUnDealAmount";
            this.colUnDealAmount.OptionsColumn.AllowEdit = false;
            this.colUnDealAmount.Visible = true;
            this.colUnDealAmount.VisibleIndex = 24;
            // 
            // colTodayDealBalance
            // 
            this.colTodayDealBalance.Caption = "当日成交金额";
            this.colTodayDealBalance.FieldName = "TodayDealBalance";
            this.colTodayDealBalance.IsCustomImageColumn = false;
            this.colTodayDealBalance.Name = "colTodayDealBalance";
            this.colTodayDealBalance.OptionsColumn.AllowEdit = false;
            this.colTodayDealBalance.Visible = true;
            this.colTodayDealBalance.VisibleIndex = 25;
            // 
            // colDealBalance
            // 
            this.colDealBalance.Caption = "累计成交金额";
            this.colDealBalance.FieldName = "DealBalance";
            this.colDealBalance.IsCustomImageColumn = false;
            this.colDealBalance.Name = "colDealBalance";
            this.colDealBalance.OptionsColumn.AllowEdit = false;
            this.colDealBalance.Visible = true;
            this.colDealBalance.VisibleIndex = 26;
            // 
            // colDealAvgPrice
            // 
            this.colDealAvgPrice.Caption = "成交均价";
            this.colDealAvgPrice.FieldName = "DealAvgPrice";
            this.colDealAvgPrice.IsCustomImageColumn = false;
            this.colDealAvgPrice.Name = "colDealAvgPrice";
            this.colDealAvgPrice.OptionsColumn.AllowEdit = false;
            this.colDealAvgPrice.Visible = true;
            this.colDealAvgPrice.VisibleIndex = 27;
            // 
            // colDealRatio
            // 
            this.colDealRatio.Caption = "指令落实比";
            this.colDealRatio.FieldName = "DealRatio";
            this.colDealRatio.IsCustomImageColumn = false;
            this.colDealRatio.Name = "colDealRatio";
            this.colDealRatio.OptionsColumn.AllowEdit = false;
            this.colDealRatio.Visible = true;
            this.colDealRatio.VisibleIndex = 28;
            // 
            // col_EntrustStatus
            // 
            this.col_EntrustStatus.Caption = "当前状态";
            this.col_EntrustStatus.FieldName = "EntrustStatus";
            this.col_EntrustStatus.IsCustomImageColumn = false;
            this.col_EntrustStatus.Name = "col_EntrustStatus";
            this.col_EntrustStatus.OptionsColumn.AllowEdit = false;
            this.col_EntrustStatus.Visible = true;
            this.col_EntrustStatus.VisibleIndex = 29;
            // 
            // col_EntrustRatio
            // 
            this.col_EntrustRatio.Caption = "指令报出比";
            this.col_EntrustRatio.FieldName = "EntrustRatio";
            this.col_EntrustRatio.IsCustomImageColumn = false;
            this.col_EntrustRatio.Name = "col_EntrustRatio";
            this.col_EntrustRatio.OptionsColumn.AllowEdit = false;
            this.col_EntrustRatio.Visible = true;
            this.col_EntrustRatio.VisibleIndex = 30;
            // 
            // col_CancelOperator
            // 
            this.col_CancelOperator.Caption = "撤销人";
            this.col_CancelOperator.FieldName = "CancelOperator";
            this.col_CancelOperator.IsCustomImageColumn = false;
            this.col_CancelOperator.Name = "col_CancelOperator";
            this.col_CancelOperator.OptionsColumn.AllowEdit = false;
            this.col_CancelOperator.Visible = true;
            this.col_CancelOperator.VisibleIndex = 32;
            // 
            // col_DirectOperator
            // 
            this.col_DirectOperator.Caption = "指令经理";
            this.col_DirectOperator.FieldName = "DirectOperator";
            this.col_DirectOperator.IsCustomImageColumn = false;
            this.col_DirectOperator.Name = "col_DirectOperator";
            this.col_DirectOperator.OptionsColumn.AllowEdit = false;
            this.col_DirectOperator.Visible = true;
            this.col_DirectOperator.VisibleIndex = 33;
            // 
            // col_TradeOperator
            // 
            this.col_TradeOperator.Caption = "交易员";
            this.col_TradeOperator.FieldName = "TradeOperator";
            this.col_TradeOperator.IsCustomImageColumn = false;
            this.col_TradeOperator.Name = "col_TradeOperator";
            this.col_TradeOperator.OptionsColumn.AllowEdit = false;
            this.col_TradeOperator.Visible = true;
            this.col_TradeOperator.VisibleIndex = 34;
            // 
            // col_DistributeOperator
            // 
            this.col_DistributeOperator.Caption = "分派主体";
            this.col_DistributeOperator.FieldName = "DistributeOperator";
            this.col_DistributeOperator.IsCustomImageColumn = false;
            this.col_DistributeOperator.Name = "col_DistributeOperator";
            this.col_DistributeOperator.OptionsColumn.AllowEdit = false;
            this.col_DistributeOperator.Visible = true;
            this.col_DistributeOperator.VisibleIndex = 35;
            // 
            // col_new
            // 
            this.col_new.Caption = "新";
            this.col_new.FieldName = "IsNewIns";
            this.col_new.IsCustomImageColumn = true;
            this.col_new.Name = "col_new";
            this.col_new.OptionsColumn.AllowEdit = false;
            this.col_new.Visible = true;
            this.col_new.VisibleIndex = 4;
            this.col_new.Width = 32;
            // 
            // col_BoardBlockType
            // 
            this.col_BoardBlockType.Caption = "券种属性";
            this.col_BoardBlockType.FieldName = "BoardBlockType";
            this.col_BoardBlockType.IsCustomImageColumn = false;
            this.col_BoardBlockType.Name = "col_BoardBlockType";
            this.col_BoardBlockType.OptionsColumn.AllowEdit = false;
            this.col_BoardBlockType.Visible = true;
            this.col_BoardBlockType.VisibleIndex = 31;
            // 
            // col_RivalCompany
            // 
            this.col_RivalCompany.Caption = "对手券商";
            this.col_RivalCompany.FieldName = "RivalCompanycode";
            this.col_RivalCompany.IsCustomImageColumn = false;
            this.col_RivalCompany.Name = "col_RivalCompany";
            this.col_RivalCompany.OptionsColumn.AllowEdit = false;
            this.col_RivalCompany.Visible = true;
            this.col_RivalCompany.VisibleIndex = 36;
            // 
            // col_RivalTrader
            // 
            this.col_RivalTrader.Caption = "对手交易员";
            this.col_RivalTrader.FieldName = "RivalTraderode";
            this.col_RivalTrader.IsCustomImageColumn = false;
            this.col_RivalTrader.Name = "col_RivalTrader";
            this.col_RivalTrader.OptionsColumn.AllowEdit = false;
            this.col_RivalTrader.Visible = true;
            this.col_RivalTrader.VisibleIndex = 37;
            // 
            // col_OperFlag
            // 
            this.col_OperFlag.Caption = "柜台操作状态";
            this.col_OperFlag.FieldName = "OperFlag";
            this.col_OperFlag.IsCustomImageColumn = false;
            this.col_OperFlag.Name = "col_OperFlag";
            this.col_OperFlag.OptionsColumn.AllowEdit = false;
            this.col_OperFlag.Visible = true;
            this.col_OperFlag.VisibleIndex = 39;
            // 
            // col_EngagedNo
            // 
            this.col_EngagedNo.Caption = "约定号";
            this.col_EngagedNo.FieldName = "EngagedNo";
            this.col_EngagedNo.IsCustomImageColumn = false;
            this.col_EngagedNo.Name = "col_EngagedNo";
            this.col_EngagedNo.OptionsColumn.AllowEdit = false;
            this.col_EngagedNo.Visible = true;
            this.col_EngagedNo.VisibleIndex = 38;
            // 
            // col_SzBondTradeMethod
            // 
            this.col_SzBondTradeMethod.Caption = "债券交易方式";
            this.col_SzBondTradeMethod.FieldName = "SzBondTradeMethod";
            this.col_SzBondTradeMethod.IsCustomImageColumn = false;
            this.col_SzBondTradeMethod.Name = "col_SzBondTradeMethod";
            this.col_SzBondTradeMethod.OptionsColumn.AllowEdit = false;
            this.col_SzBondTradeMethod.Visible = true;
            this.col_SzBondTradeMethod.VisibleIndex = 40;
            // 
            // oSeparateLabel1
            // 
            this.oSeparateLabel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.oSeparateLabel1.Location = new System.Drawing.Point(0, 341);
            this.oSeparateLabel1.Name = "oSeparateLabel1";
            this.oSeparateLabel1.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.Default;
            this.oSeparateLabel1.Size = new System.Drawing.Size(1366, 1);
            this.oSeparateLabel1.TabIndex = 10;
            this.oSeparateLabel1.UseBorderColorStyle = true;
            // 
            // oSeparateLabel3
            // 
            this.oSeparateLabel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.oSeparateLabel3.Location = new System.Drawing.Point(0, 380);
            this.oSeparateLabel3.Name = "oSeparateLabel3";
            this.oSeparateLabel3.SeparateLine3 = BRITEREX.BaseControlWF.OBorderColorStyle.Default;
            this.oSeparateLabel3.Size = new System.Drawing.Size(1366, 1);
            this.oSeparateLabel3.TabIndex = 27;
            this.oSeparateLabel3.UseBorderColorStyle = true;
            // 
            // menuStrip
            // 
            this.menuStrip.DropShadowEnabled = false;
            this.menuStrip.Font = new System.Drawing.Font("宋体", 9F);
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.查询ToolStripMenuItem});
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(101, 26);
            // 
            // 查询ToolStripMenuItem
            // 
            this.查询ToolStripMenuItem.Name = "查询ToolStripMenuItem";
            this.查询ToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.查询ToolStripMenuItem.Text = "查询";
            this.查询ToolStripMenuItem.Click += new System.EventHandler(this.查询ToolStripMenuItem_Click);
            // 
            // InsAdmin
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.oSeparateLabel1);
            this.Controls.Add(this.tlstIns);
            this.Controls.Add(this.hsPanel1);
            this.Controls.Add(this.oSeparateLabel3);
            this.Controls.Add(this.tpgShow);
            this.Font = new System.Drawing.Font("宋体", 9F);
            this.Name = "InsAdmin";
            this.Size = new System.Drawing.Size(1366, 561);
            ((System.ComponentModel.ISupportInitialize)(this.tpgShow)).EndInit();
            this.tpgShow.ResumeLayout(false);
            this.tpgDetail.ResumeLayout(false);
            this.tpgStock.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gcStock)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStock)).EndInit();
            this.tpgEntrust.ResumeLayout(false);
            this.tpgCon.ResumeLayout(false);
            this.tpgAvoid.ResumeLayout(false);
            this.tpgApprove.ResumeLayout(false);
            this.tpgOperation.ResumeLayout(false);
            this.hsPanel1.ResumeLayout(false);
            this.hsPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tlstIns)).EndInit();
            this.menuStrip.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}

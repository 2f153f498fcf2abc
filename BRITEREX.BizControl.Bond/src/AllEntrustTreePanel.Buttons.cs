/*
 * Handles the button, key and radio actions of the order tree panel: filtering the orders shown by
 * status, querying by conditions, cancelling orders and amending selected spot orders. The radio
 * handlers and the query dialog write filter state, either DataMatchType or the _reportCode,
 * _marketNo, _entrustDirect, _status and _pricetype fields, and then reload through
 * _entrustCacheView and RefreshView. Cancelling can target the selected orders, all visible
 * orders, or orders matching a condition. The cancel paths sort order ids into per-market lists
 * and hand them to one MergeCancelOrder instance. That instance is created on first use, reused
 * afterwards, and its no-more-tip event is relayed to _noMoreTipChanged. Amendment gathers
 * eligible spot orders into EntrustChangeEntity rows and opens EntrustChangeDialog, relaying a
 * changed tip setting the same way.
 */
#pragma warning disable 3021 // To suppress CLSCompliantAttribute because this assembly doesn't specify [assembly: CLSCompliant(true)]

namespace BRITEREX.BizControl.Bond
{
    using BRITEREX.BaseControlWF;
    using BRITEREX.BizControl.Bond.Properties;
    using BRITEREX.BizControlWF.GridControls;
    using BRITEREX.Cache;
    using BRITEREX.Cache.DerCache;
    using BRITEREX.Cache.EquityCache;
    using BRITEREX.EquityCommon;
    using BRITEREX.GlobalContext;
    using BRITEREX.Service;
    using BRITEREX.Service.DE;
    using BRITEREX.Service.EQ;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Nodes;
    using System;
    using System.Collections.Generic;
    using System.Drawing.Design;
    using System.Linq;
    using System.Windows.Forms;

    public partial class AllEntrustTreePanel : OUserControl, IAllEntrustPanelView
    {
        /// <summary>
        /// CheckedChanged fires both when a radio is cleared and when it is set, so only the newly
        /// checked button acts. Its visible text becomes the match type, and nothing happens while
        /// _entrustCacheView is still null.
        /// </summary>
        private void rbtAll_CheckedChanged(object sender, EventArgs e) {
            if (rbtAll.Checked) {
                if (_entrustCacheView != null) {
                    _entrustCacheView.DataMatchType = rbtAll.Text;
                    _entrustCacheView.RefreshGroupViewNow();
                }
            }
        }

        /// <summary>
        /// Same pattern as rbtAll_CheckedChanged, with the rbtUnfinish text as the match type.
        /// </summary>
        private void rbtUnfinish_CheckedChanged(object sender, EventArgs e) {
            if (rbtUnfinish.Checked) {
                if (_entrustCacheView != null) {
                    _entrustCacheView.DataMatchType = rbtUnfinish.Text;
                    _entrustCacheView.RefreshGroupViewNow();
                }
            }
        }

        /// <summary>
        /// Same pattern as rbtAll_CheckedChanged, with the rbtFinish text as the match type.
        /// </summary>
        private void rbtFinish_CheckedChanged(object sender, EventArgs e) {
            if (rbtFinish.Checked) {
                if (_entrustCacheView != null) {
                    _entrustCacheView.DataMatchType = rbtFinish.Text;
                    _entrustCacheView.RefreshGroupViewNow();
                }
            }
        }

        /// <summary>
        /// Same pattern as rbtAll_CheckedChanged, with the rbtCancel text as the match type.
        /// </summary>
        private void rbtCancel_CheckedChanged(object sender, EventArgs e) {
            if (rbtCancel.Checked) {
                if (_entrustCacheView != null) {
                    _entrustCacheView.DataMatchType = rbtCancel.Text;
                    _entrustCacheView.RefreshGroupViewNow();
                }
            }
        }

        /// <summary>
        /// Same pattern as rbtAll_CheckedChanged, with the rbtAbolish text as the match type.
        /// </summary>
        private void rbtAbolish_CheckedChanged(object sender, EventArgs e) {
            if (rbtAbolish.Checked) {
                if (_entrustCacheView != null) {
                    _entrustCacheView.DataMatchType = rbtAbolish.Text;
                    _entrustCacheView.RefreshGroupViewNow();
                }
            }
        }

        #region "右侧菜单快捷查询"

        /// <summary>
        /// Opens QueryPending modally over the owning form. Only on OK are the five filter fields
        /// replaced and the tree reloaded; cancelling leaves the previous filter in place. The
        /// dialog is disposed on both paths.
        /// </summary>
        private void btnRightQuery_Click(object sender, EventArgs e)
        {
            QueryPending _queryPending = new QueryPending(isPendingFieldShow, true, false);
            _queryPending.MenuIdList = _menuIdList;
            DialogResult _result = _queryPending.ShowDialog(this.FindForm());
            if (_result == DialogResult.OK)
            {
                // A null report code is stored as an empty string, so later filtering never sees
                // null.
                _reportCode = _queryPending.ReportCode == null ? "" : _queryPending.ReportCode;
                _marketNo = _queryPending.MarketNo;
                _entrustDirect = _queryPending.EntrustDirection;
                _status = _queryPending.EntrustStatus;
                _pricetype = _queryPending.PriceType;
                // Reloads the cache view first, then runs RefreshView through RunHandlerNow, so
                // the tree reflects the new filter fields.
                _entrustCacheView.RefreshFromCache();
                RunHandlerNow(RefreshView);
            }
            _queryPending.Dispose();
            _queryPending = null;
        }

        /// <summary>
        /// Clears every query condition back to its default: empty strings, market 0 and price type
        /// ' ' (any). It then reloads, so the tree shows all orders again.
        /// </summary>
        private void ResetSelectCondiction()
        {
            _reportCode = String.Empty;  
            _entrustDirect = String.Empty;
            _status = String.Empty;
            _marketNo = 0;
            _pricetype = ' ';
            // Unlike the radio handlers, this reload has no null check and expects
            // _entrustCacheView to be set already.
            _entrustCacheView.RefreshFromCache();
            RunHandlerNow(RefreshView);
        }

        /// <summary>
        /// Intercepts Delete before normal key handling, so pressing it anywhere in the panel
        /// cancels the selected orders, as the cancel button does. The key is still passed on to
        /// the base class, and its result is returned.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            Keys vKey = keyData;
            if (vKey == Keys.Delete)
            {
                btnCancel_Click(this, System.EventArgs.Empty);
            }
            return (base.ProcessCmdKey(ref msg, keyData));
        }

        /// <summary>
        /// Public entry for cancelling every visible order. It reuses the button handler with a
        /// null sender and null args, neither of which that handler reads.
        /// </summary>
        public void CancelAll()
        {
            btnCancelAll_Click(null, null);
        }

        /// <summary>
        /// Cancels the orders selected in the tree by flattening each selected row to order ids.
        /// The platform, futures, option and other lists stay empty here but are still passed, so
        /// CancelAllMergeOrder receives its full set of arguments.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Marks this as a selection cancel; the flag goes to CancelAllMergeOrder at the end,
            // while btnCancelAll_Click sets it true.
            _isAllCancelOrder = false;

            // listno gathers every id, and each row's ids are also placed in one of the market
            // lists below, chosen by row type and market.
            var listno = new List<int>();

            var spotlistno = new List<int>();

            var hklistno = new List<int>();
            var fixedlistno = new List<int>();
            var repolistno = new List<int>();

            var platformlistno = new List<int>();
            var optionTrdlistno = new List<int>();
            var optionCombolistno = new List<int>();

            var futureslistno = new List<int>();
            var otherlistno = new List<int>();

            // With nothing selected, the user gets a tip and no cancel helper is built.
            if (tlsEntrust.Selection.Count == 0) {
                OMsgBoxUtility.ShowTips(FindForm(), Resources.NotChoiceEntrust, true);
                return;
            }
            foreach (TreeListNode node in tlsEntrust.Selection)
            {
                // Rows whose data record is not an IAllEntrustViewEntity are skipped.
                var entity = tlsEntrust.GetDataRecordByNode(node) as IAllEntrustViewEntity;
                if (null != entity)
                {
                    if (entity is SpotAllEntrustViewEntity)
                    {
                        this.AddList(listno, ((SpotAllEntrustViewEntity)entity).EntrustId);
                        // Markets 35 and 36 go to the HK list and all other spot orders go to the
                        // spot list. Every order, single or in a group row, also goes into listno.
                        if ((entity.MarketNo == 35) || (entity.MarketNo == 36))
                            this.AddList(hklistno, ((SpotAllEntrustViewEntity)entity).EntrustId);
                        else
                            this.AddList(spotlistno, ((SpotAllEntrustViewEntity)entity).EntrustId);
                    }
                    else if (entity is SpotAllEntrustGroupViewEntity)
                    {
                        ((SpotAllEntrustGroupViewEntity)entity).DetailValue.ForEach(
                            det =>
                            {
                                // Group rows contribute each detail's EntrustSerialNo rather than
                                // an id of their own, with the same split on markets 35 and 36 as
                                // single spot rows.
                                AddList(listno, det.EntrustSerialNo);
                                if ((det.MarketNo == 35) || (det.MarketNo == 36)) {
                                    AddList(hklistno, det.EntrustSerialNo);
                                }
                                else
                                    AddList(spotlistno, det.EntrustSerialNo);
                            });
                    }

                    // This check is separate from the spot if/else above, so each row is tested
                    // against both the spot types and the fixed types.
                    if (entity is FixedAllEntrustViewEntity)
                    {
                        this.AddList(listno, ((FixedAllEntrustViewEntity)entity).EntrustId);
                        // Example: a fixed order on market 1 with direct 3 goes to fixedlistno,
                        // while the same direct on market 2, or direct 5 on market 1, goes to
                        // repolistno.
                        if (entity.MarketNo == 1 && (entity.EntrustDirect == 10 || entity.EntrustDirect == 3 || entity.EntrustDirect == 4))
                        {
                            this.AddList(fixedlistno, ((FixedAllEntrustViewEntity)entity).EntrustId);
                        }
                        else
                        {
                            this.AddList(repolistno, ((FixedAllEntrustViewEntity)entity).EntrustId);
                        }
                    }
                    else if (entity is FixedAllEntrustGroupViewEntity)
                    {
                        ((FixedAllEntrustGroupViewEntity)entity).DetailValue.ForEach(
                            det =>
                            {
                                // Fixed group details all go to fixedlistno, without the market
                                // and direction test used for single fixed rows.
                                this.AddList(listno, det.EntrustSerialNo);
                                this.AddList(fixedlistno, det.EntrustSerialNo);
                            });
                    }
                }
            }
            // The cancel helper is built on first use and kept in _cancelEntrust, so the event
            // handler is attached only once; all three cancel paths share this instance.
            if (_cancelEntrust == null)
            {
                _cancelEntrust = new MergeCancelOrder(this.FindForm());
                _cancelEntrust.NoMoreTipChangedEvent += new MergeCancelOrder.NoMoreTipChangedHandler(_cancelEntrust_NoMoreTipChangedEvent);
            }

            // The confirm and tip flags are copied on every call, since they may have changed
            // after the helper was created.
            _cancelEntrust.isShowConfirm = this._isShowConfirm;
            _cancelEntrust.isShowTip = this._isShowTip;
            _cancelEntrust.CancelAllMergeOrder(listno, spotlistno, platformlistno, fixedlistno, repolistno, hklistno,
                                                futureslistno, optionTrdlistno,
                                                optionCombolistno, otherlistno, _isAllCancelOrder);
        }

        /// <summary>
        /// Relays the helper's no-more-tip change to this panel's _noMoreTipChanged subscriber, if
        /// there is one.
        /// </summary>
        void _cancelEntrust_NoMoreTipChangedEvent(string type, bool args)
        {
            if (_noMoreTipChanged != null)
            {
                _noMoreTipChanged(type, args);
            }
        }

        /// <summary>
        /// Adds an id only if it is not already in the list, using a linear Contains, so each list
        /// stays free of duplicates and an id added twice is sent once.
        /// </summary>
        private void AddList(List<int> listno, int entrustSerialNo)
        {
            if (!listno.Contains(entrustSerialNo))
            {
                listno.Add(entrustSerialNo);
            }
        }

        /// <summary>
        /// Cancels by condition rather than by selected rows: the dialog supplies a stock code and
        /// a direction, and the matching is left to ConditionCancelEntrust.
        /// </summary>
        private void btnCondition_Click(object sender, System.EventArgs e)
        {
            ConditionCancelOrderDialog _report = new ConditionCancelOrderDialog(true, false);
            _report.MarketNoList = _marketNoList;
            _report.SockTypeList = _sockTypeList;
            if (DialogResult.OK == _report.ShowDialog(this.FindForm()))
            {
                var stockCode = _report.StockCode;
                var entrustDirect = _report.EntrustDirect;

                List<int> listmenuidno = new List<int>();
                // Each comma-separated entry must parse as an integer. Splitting an empty string
                // yields one empty entry, and Convert.ToInt32 throws FormatException on it.
                // Example: "12,15" gives [12, 15].
                string[] menuidlist = _menuIdList.Split(',');
                for (int i = 0; i < menuidlist.Length; i++)
                {
                    listmenuidno.Add(Convert.ToInt32(menuidlist[i]));
                }

                List<int> spotlistmenuidno = new List<int>();
                // Same parsing for the spot menu id list.
                string[] spotmenuidlist = _spotmenuIdList.Split(',');
                for (int i = 0; i < spotmenuidlist.Length; i++)
                {
                    spotlistmenuidno.Add(Convert.ToInt32(spotmenuidlist[i]));
                }

                List<int> fixedlistmenuidno = new List<int>();
                // Same parsing for the fixed menu id list.
                string[] fixedmenuidlist = _fixedmenuIdList.Split(',');
                for (int i = 0; i < fixedmenuidlist.Length; i++)
                {
                    fixedlistmenuidno.Add(Convert.ToInt32(fixedmenuidlist[i]));
                }

                // Shares the lazily built helper and its single event subscription with the other
                // cancel paths.
                if (_cancelEntrust == null)
                {
                    _cancelEntrust = new MergeCancelOrder(this.FindForm());
                    _cancelEntrust.NoMoreTipChangedEvent += new MergeCancelOrder.NoMoreTipChangedHandler(_cancelEntrust_NoMoreTipChangedEvent);
                }

                _cancelEntrust.isShowConfirm = this._isShowConfirm;
                _cancelEntrust.isShowTip = this._isShowTip;
                // Only the general, spot and fixed menu lists are sent, and the other list slots
                // get null. The operator number comes from the app session in GContext, alongside
                // the scheme code and the advice flag.
                _cancelEntrust.ConditionCancelEntrust(listmenuidno, spotlistmenuidno, null, null, fixedlistmenuidno, null, null, null, null, null, GContext.Get<IAppSession>().OperatorInfo.OperatorNo, stockCode, entrustDirect, this._shcemeCode, this.isAdvice);
            }
            // Disposed whether or not the user confirmed.
            _report.Dispose();
            _report = null;
        }

        /// <summary>
        /// Cancels every visible top-level node instead of the selection, using the same sorting
        /// into lists as btnCancel_Click.
        /// </summary>
        private void btnCancelAll_Click(object sender, System.EventArgs e)
        {
            // Tells CancelAllMergeOrder that this is a cancel-all request.
            _isAllCancelOrder = true;

            var listno = new List<int>();

            var spotlistno = new List<int>();

            var hklistno = new List<int>();
            var fixedlistno = new List<int>();
            var repolistno = new List<int>();

            var platformlistno = new List<int>();
            var optionTrdlistno = new List<int>();
            var optionCombolistno = new List<int>();

            var futureslistno = new List<int>();
            var otherlistno = new List<int>();

            // VisibleNodesCount reflects what the current filter shows; at zero there is nothing
            // to cancel, so a tip is shown instead.
            if (tlsEntrust.VisibleNodesCount == 0) {
                OMsgBoxUtility.ShowTips(FindForm(), Resources.NotExistCancelEntrust, true);
                return;
            }

            // Only tlsEntrust.Nodes, the root level, is walked, and hidden nodes are skipped;
            // group rows still contribute their orders through DetailValue.
            foreach (TreeListNode node in tlsEntrust.Nodes)
            {
                if (node.Visible)
                {
                    var entity = tlsEntrust.GetDataRecordByNode(node) as IAllEntrustViewEntity;
                    if (null != entity)
                    {
                        if (entity is SpotAllEntrustViewEntity)
                        {
                            this.AddList(listno, ((SpotAllEntrustViewEntity)entity).EntrustId);
                            if (entity.MarketNo == 35 || entity.MarketNo == 36)
                            {
                                this.AddList(hklistno, ((SpotAllEntrustViewEntity)entity).EntrustId);
                            }
                            else
                                this.AddList(spotlistno, ((SpotAllEntrustViewEntity)entity).EntrustId);
                        }
                        else if (entity is SpotAllEntrustGroupViewEntity)
                        {
                            ((SpotAllEntrustGroupViewEntity)entity).DetailValue.ForEach(
                                det =>
                                {
                                    this.AddList(listno, det.EntrustSerialNo);
                                    if (det.MarketNo == 35 || det.MarketNo == 36)
                                    {
                                        this.AddList(hklistno, det.EntrustSerialNo);
                                    }
                                    else
                                        this.AddList(spotlistno, det.EntrustSerialNo);
                                });
                        }

                        if (entity is FixedAllEntrustViewEntity)
                        {
                            this.AddList(listno, ((FixedAllEntrustViewEntity)entity).EntrustId);
                            // The same test as in btnCancel_Click (market 1 with direct 10, 3 or
                            // 4) decides between fixedlistno and repolistno.
                            if (entity.MarketNo == 1 && (entity.EntrustDirect == 10 || entity.EntrustDirect == 3 || entity.EntrustDirect == 4))
                            {
                                this.AddList(fixedlistno, ((FixedAllEntrustViewEntity)entity).EntrustId);
                            }
                            else
                            {
                                this.AddList(repolistno, ((FixedAllEntrustViewEntity)entity).EntrustId);
                            }
                        }
                        else if (entity is FixedAllEntrustGroupViewEntity)
                        {
                            ((FixedAllEntrustGroupViewEntity)entity).DetailValue.ForEach(
                                det =>
                                {
                                    // As in the selection cancel, group details all go to
                                    // fixedlistno.
                                    this.AddList(listno, det.EntrustSerialNo);
                                    this.AddList(fixedlistno, det.EntrustSerialNo);
                                });
                        }
                    }
                }
            }
            if (_cancelEntrust == null)
            {
                _cancelEntrust = new MergeCancelOrder(this.FindForm());
                _cancelEntrust.NoMoreTipChangedEvent += new MergeCancelOrder.NoMoreTipChangedHandler(_cancelEntrust_NoMoreTipChangedEvent);
            }

            _cancelEntrust.isShowConfirm = this._isShowConfirm;
            _cancelEntrust.isShowTip = this._isShowTip;
            _cancelEntrust.CancelAllMergeOrder(listno, spotlistno, platformlistno, fixedlistno, repolistno, hklistno,
                                                futureslistno, optionTrdlistno,
                                                optionCombolistno, otherlistno, _isAllCancelOrder);
        }

        /// <summary>
        /// Uses the same dialog and filter update as the right-hand quick query button.
        /// </summary>
        private void btnQuery_Click(object sender, EventArgs e)
        {
            btnRightQuery_Click(sender, e);
        }

        /// <summary>
        /// Builds the amendment list from the selected rows and opens EntrustChangeDialog. Rows
        /// that fail any check are dropped silently, and a combined tip is shown only if none
        /// remain.
        /// </summary>
        private void btnChange_Click(object sender, EventArgs e)
        {
            if (tlsEntrust.Selection.Count == 0)
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), Resources.NotChoiceEntrust, true);
                return;
            }
            List<EntrustChangeEntity> changeEntityList = new List<EntrustChangeEntity>();

            // The tree's data source, searched below for the children of a group row by ParentKey.
            var Entitys = tlsEntrust.DataSource as List<IAllEntrustViewEntity>;

            // Set to true once any examined order is on market 35 or 36, and then passed to the
            // dialog.
            bool _IsFiRiskKind = false;

            var nodeCount = 0;
            // Selection is non-empty at this point, so nodeCount is the selection size and each
            // entity below is read from Selection[i].
            if (tlsEntrust.Selection.Count > 0)
            {
                nodeCount = tlsEntrust.Selection.Count;
            }
            else
            {
                nodeCount = tlsEntrust.Nodes.Count;
            }
            for (int i = 0; i < nodeCount; i++)
            {
                IAllEntrustViewEntity entity;
                if (tlsEntrust.Selection.Count > 0)
                {
                    entity = tlsEntrust.GetDataRecordByNode(tlsEntrust.Selection[i]) as IAllEntrustViewEntity;
                }
                else
                {
                    entity = tlsEntrust.GetDataRecordByNode(tlsEntrust.Nodes[i]) as IAllEntrustViewEntity;
                }
                if (entity != null)
                {
                    List<IAllEntrustViewEntity> EntityList = new List<IAllEntrustViewEntity>();
                    // A row whose EntrustId is below -1 is a group row. It expands to its direct
                    // children in the tree's data source, so amending a group offers all of its
                    // member orders.
                    if (entity.EntrustId < -1)//如果是组合类型的行单独处理
                    {
                        EntityList =Entitys.FindAll(delegate(IAllEntrustViewEntity entitys)
                            {
                                return entitys.ParentKey == entity.PrimaryKey;
                            });
                    }
                    else
                    {
                        EntityList.Add(entity);
                    }
                    foreach (var item in EntityList)
                    {

                        Predicate<EntrustChangeEntity> entrustchangeExist = null;
                        var pendingentity = item as SpotAllEntrustViewEntity;
                        // Only spot orders with a blank SchemeNo are offered for amendment. Orders
                        // belonging to a scheme, and fixed-income platform orders, are left out entirely.
                        if (pendingentity != null && pendingentity.SchemeNo.Trim().Length <= 0)
                        {
                            // Only orders whose Status text equals the SubDicName of entry 3, 4 or
                            // 6 in dictionary 40102 go on; any other status skips the order. The
                            // dictionary is read through GContext for each comparison.
                            if (pendingentity.Status != GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(40102, "3", false).SubDicName &&
                                 pendingentity.Status != GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(40102, "4", false).SubDicName &&
                                 pendingentity.Status != GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(40102, "6", false).SubDicName)
                            {
                                continue;
                            }
                            SpotEntrustEntity entrustEntity = null;
                            var assetcache = GContext.Get<BRITEREX.Cache.IClientCacheReader>();
                            {
                                // The stock type from the client cache and the board type from
                                // CommFunc select the trading rule. Markets 35 and 36 use the HK
                                // lookup, which takes no board type.
                                int stkType = assetcache.Stock.GetPK(pendingentity.ReportCode, pendingentity.MarketNo, false).StockType;
                                var stockType = stkType.ToString();
                                var boardType = BRITEREX.EquityCommon.CommFunc.getBlockType(pendingentity.ReportCode, pendingentity.MarketNo);
                                if (pendingentity.MarketNo == 35 || pendingentity.MarketNo == 36)
                                {
                                    // This is set before the rule lookup, so an HK order marks the
                                    // dialog even when it is later not added.
                                    _IsFiRiskKind = true;
                                    int marketNo = pendingentity.MarketNo;
                                    entrustEntity = BRITEREX.EquityCommon.CommFunc.GetHKTEntrustInfo(marketNo.ToString(), stockType, pendingentity.EntrustDirect.ToString());
                                }
                                else
                                {
                                    int marketNo = pendingentity.MarketNo;
                                    entrustEntity = BRITEREX.EquityCommon.CommFunc.GetEntrustInfo(marketNo.ToString(), stockType, pendingentity.EntrustDirect.ToString(), boardType);
                                }

                                if (entrustEntity != null)
                                {
                                    // Any board type other than the one fixed value is blanked
                                    // before the business lookup. Only that board gets its own
                                    // rule row; all others share the row keyed by an empty board
                                    // type.
                                    if (boardType != btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(400)) {
                                        boardType = "";
                                    }

                                    var EntityCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotCommBusiness.GetPK(entrustEntity.MarketNo, entrustEntity.TradePlatform, entrustEntity.StockType, entrustEntity.EntrustDirection, boardType, false);

                                    // An order is offered only if a rule row exists and that row
                                    // allows modifying orders.
                                    if (!EntityCache.IsNull() && EntityCache.SupportModifyEntrust)
                                    {
                                        // An order already in the list with the same EntrustId and
                                        // InsStockId is not added again, for example when two
                                        // selected rows reach it.
                                        if (!changeEntityList.Exists(entrustchangeExist = delegate(EntrustChangeEntity entrustchange)
                                            {
                                                return entrustchange.EntrustId == pendingentity.EntrustId &&
                                                       entrustchange.InsStockId == pendingentity.InsStockId;
                                            }))
                                        {
                                            // Old and new amounts and prices start equal, so the
                                            // dialog begins from the current order. PriceMode is
                                            // chosen by whether PriceTypeID is '0'.
                                            changeEntityList.Add(new EntrustChangeEntity
                                            {
                                                Selected = true,
                                                BatchSerialNo = pendingentity.BatchSerialNo,
                                                EntrustId = pendingentity.EntrustId,
                                                InsId = pendingentity.InsId,
                                                InsStockId = pendingentity.InsStockId,
                                                FundId = pendingentity.FundId,
                                                AssetId = pendingentity.AssetId,
                                                ComboId = pendingentity.CombiId,
                                                ReportCode = pendingentity.ReportCode,
                                                StockName = pendingentity.StockName,
                                                EntrustDirect = pendingentity.EntrustDirect,
                                                MarketNo = pendingentity.MarketNo,
                                                PriceMode = pendingentity.PriceTypeID == '0' ? btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(20302) : btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(5728),
                                                EntrustPrice = pendingentity.EntrustPrice,
                                                OldEntrustAmount = pendingentity.EntrustAmount,
                                                OldEntrustPrice = pendingentity.EntrustPrice,
                                                ProtectEntrustPrice = pendingentity.EntrustPrice,
                                                OldProtectEntrustPrice = pendingentity.EntrustPrice,
                                                DealAmount = pendingentity.DealAmount,
                                                EntrustStatus = pendingentity.Status,
                                                StatusImage = pendingentity.StatusImage,
                                                EntrustTime = pendingentity.EntrustTime,
                                                OldPriceTypeID = pendingentity.PriceTypeID,
                                                PriceTypeID = pendingentity.PriceTypeID,
                                                PriceType = pendingentity.PriceTypeID.ToString(),
                                                OldPriceType = pendingentity.Pricetype,
                                                Note = string.Empty
                                            });
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // The tip joins two resource texts with a constant separator, covering both an empty
            // selection and orders that cannot be amended.
            if (changeEntityList.Count <= 0)
            {
                OMsgBoxUtility.ShowTips(FindForm(), Resources.NotChoiceEntrust + btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(32754) + Resources.NotSupportChangeOrder, true);
            }
            else
            {
                bool showSendId = false;
                // The dialog shows the send id only when the menu id list contains one of two
                // fixed menu ids.
                if (_menuIdList.Split(',').ToList().Contains(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(31006)) || _menuIdList.Split(',').ToList().Contains(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(32746)))
                {
                    showSendId = true;
                }

                // The using block disposes the dialog after it closes. Its DialogResult is not
                // checked; only its tip flag is read back.
                using (EntrustChangeDialog entrustChangeForm = new EntrustChangeDialog(changeEntityList, isAdvice, showSendId, _IsFiRiskKind))
                {
                    entrustChangeForm.isGdShowTip = _isGdShowTip;
                    entrustChangeForm.ShowDialog(this.FindForm());

                    // A changed tip setting is stored and relayed only when _noMoreTipChanged has
                    // a subscriber; with none, _isGdShowTip keeps its old value.
                    if (entrustChangeForm.isGdShowTip != _isGdShowTip)
                    {
                        if (_noMoreTipChanged != null)
                        {
                            _isGdShowTip = entrustChangeForm.isGdShowTip;
                            _noMoreTipChanged(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(32762), _isGdShowTip);
                        }
                    }
                }
            }
        }

        #endregion
    }
}

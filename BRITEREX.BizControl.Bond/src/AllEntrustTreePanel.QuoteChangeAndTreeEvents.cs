/*
 * Handles the order-tree panel's quote-change button, double-click merged cancel, context-menu
 * items, view callbacks and cell drawing. The quote-change path walks the selected rows, expands
 * summary rows into their child orders, keeps spot orders with a blank SchemeNo, certain status
 * values and a business rule that allows modification, then opens a QuoteChange dialog with their
 * entrust numbers. The double-click path sorts the selected orders into per-category number lists
 * and hands them to one reused MergeCancelOrder instance. The IAllEntrustPanelView members switch
 * the wait cursor, show errors and refresh, and do nothing once the control is disposing or
 * disposed. The custom-draw handler turns negative placeholder values into divider symbols and
 * colors the status column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using BRITEREX.GlobalContext;
using BRITEREX.Cache;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.EquityCommon;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Authority;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Cache.DerCache;
using System.Runtime.CompilerServices;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 所有委托(树型列表的形式)
    /// </summary>
    public partial class AllEntrustTreePanel : OUserControl, IAllEntrustPanelView
    {
        /// <summary>
        /// 询价出价改价
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void btnQuoteChange_Click(object sender, EventArgs e)
        {
            // With nothing selected the user only gets a tip and no dialog opens.
            if (this.tlsEntrust.Selection.Count == 0)
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), Properties.Resources.NotChoiceEntrust, true);
                return;
            }
            List<EntrustChangeEntity> entityList = new List<EntrustChangeEntity>();
            List<IAllEntrustViewEntity> entitys = new List<IAllEntrustViewEntity>();
            // The full data source is kept so that the children of a selected summary row can be
            // looked up below; the empty list created just above is replaced.
            entitys = this.tlsEntrust.DataSource as List<IAllEntrustViewEntity>;
            // Rebuilt after collection, from the entrust numbers of the orders that qualified.
            List<int> listno = new List<int>();
            // Set once any collected order is in one of the two Hong Kong markets, and then
            // chooses the Hong Kong dialog type instead of the bond one.
            bool hasHKTrade = false;
            //遍历选中行，添加到实体集合中
            for (int i = 0; i < this.tlsEntrust.Selection.Count; i++)
            {
                // The selection can mix summary rows and detail rows, so each record is resolved
                // from its node before it is classified.
                IAllEntrustViewEntity entity = this.tlsEntrust.GetDataRecordByNode(this.tlsEntrust.Selection[i]) as IAllEntrustViewEntity;
                List<IAllEntrustViewEntity> entitysList = new List<IAllEntrustViewEntity>();
                // A row whose EntrustId is below -1 is a group summary row (its negated id is the
                // count of its orders), so its direct children are gathered instead of the
                // summary itself.
                if (entity.EntrustId < -1)
                {
                    entitysList = entitys.FindAll(delegate(IAllEntrustViewEntity entity1)
                    {
                        // Only direct children match, by ParentKey equal to the summary row's
                        // PrimaryKey; deeper descendants are not gathered.
                        return entity1.ParentKey == entity.PrimaryKey;
                    });
                }
                else
                {
                    // An ordinary row, with EntrustId of -1 or more, is checked as it is.
                    entitysList.Add(entity);
                }
                //遍历展开(未展开)的交易 
                foreach (IAllEntrustViewEntity item in entitysList)
                {
                    // Only spot order rows take part: any other row type gives null here and is
                    // skipped, and so is any spot order with a non-blank SchemeNo.
                    SpotAllEntrustViewEntity pendingentity = item as SpotAllEntrustViewEntity;
                    if (pendingentity != null && pendingentity.SchemeNo.Trim().Length <= 0)
                    {
                        // The status text is compared with the dictionary 40102 display names for
                        // keys '3', '4' and '6'; an order in any other status is left out.
                        if (pendingentity.Status == GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(40102, '3'.ToString(), false).SubDicName || pendingentity.Status == GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(40102, '4'.ToString(), false).SubDicName || pendingentity.Status == GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(40102, '6'.ToString(), false).SubDicName)
                        {
                            // The stock type is read from the stock cache by report code and
                            // market, then passed on as a string key for the entrust-info lookup.
                            int stockType = Convert.ToInt32(GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(pendingentity.ReportCode, pendingentity.MarketNo, false).StockType);
                            string StockType = stockType.ToString();
                            string blockType = CommFunc.getBlockType(pendingentity.ReportCode, pendingentity.MarketNo);
                            SpotEntrustEntity sentity = null;
                            // The Hong Kong markets use their own entrust-info lookup, which takes
                            // no block type.
                            if (pendingentity.MarketNo == (int)EnumMarketNo.港港交易市场 || pendingentity.MarketNo == (int)EnumMarketNo.港沪交易市场)
                            {
                                hasHKTrade = true;
                                sentity = CommFunc.GetHKTEntrustInfo(pendingentity.MarketNo.ToString(), StockType, pendingentity.EntrustDirect.ToString());
                            }
                            else
                            {
                                sentity = CommFunc.GetEntrustInfo(pendingentity.MarketNo.ToString(), StockType, pendingentity.EntrustDirect.ToString(), blockType);
                            }
                            // If no entrust info is found for the market, stock type and
                            // direction, the order is skipped without a message.
                            if (sentity != null)
                            {
                                // Only the read-only block type is kept for the business-cache
                                // key; any other block type is cleared to an empty string, so for
                                // example an ordinary board order looks up the rule with a blank
                                // block type.
                                if (blockType != EnumBlockType.只读)
                                {
                                    blockType = "";
                                }
                                // The rule is keyed by the market, platform, stock type and
                                // direction from the entrust info plus the block type, and an
                                // order is collected only when a rule exists and its
                                // SupportModifyEntrust is true.
                                ISpotCommBusinessCache cache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotCommBusiness.GetPK(sentity.MarketNo, sentity.TradePlatform, sentity.StockType, sentity.EntrustDirection, blockType, false);
                                if (!cache.IsNull() && cache.SupportModifyEntrust)
                                {
                                    // The same order can be reached twice, once through a selected
                                    // summary row and once through its selected detail row; the
                                    // EntrustId and InsId check keeps it from being added twice.
                                    if (!entityList.Exists(delegate(EntrustChangeEntity entity1)
                                    {
                                        return entity1.EntrustId == pendingentity.EntrustId
                                        && entity1.InsId == pendingentity.InsId;
                                    }))
                                    {
                                        #region 询价
                                        // Each current value and its Old counterpart start from
                                        // the same order value, and the protect price is also
                                        // seeded from the entrust price.
                                        EntrustChangeEntity hashtable = new EntrustChangeEntity();
                                        hashtable.Selected = true;
                                        hashtable.BatchSerialNo = pendingentity.BatchSerialNo;
                                        hashtable.EntrustId = pendingentity.EntrustId;
                                        hashtable.InsId = pendingentity.InsId;
                                        hashtable.InsStockId = pendingentity.InsStockId;
                                        hashtable.FundId = pendingentity.FundId;
                                        hashtable.AssetId = pendingentity.AssetId;
                                        hashtable.ComboId = pendingentity.CombiId;
                                        hashtable.ReportCode = pendingentity.ReportCode;
                                        hashtable.StockName = pendingentity.StockName;
                                        hashtable.EntrustDirect = pendingentity.EntrustDirect;
                                        hashtable.MarketNo = pendingentity.MarketNo;
                                        // A PriceTypeID of '0' is shown as the limit keyword;
                                        // every other value is shown as the opponent keyword.
                                        hashtable.PriceMode = pendingentity.PriceTypeID == '0' ? Properties.Resources.KEYWORD_LIMIT : Properties.Resources.KEYWORD_OPPONENT;
                                        hashtable.EntrustPrice = pendingentity.EntrustPrice;
                                        hashtable.OldEntrustAmount = pendingentity.EntrustAmount;
                                        hashtable.OldEntrustPrice = pendingentity.EntrustPrice;
                                        hashtable.ProtectEntrustPrice = pendingentity.EntrustPrice;
                                        hashtable.OldProtectEntrustPrice = pendingentity.EntrustPrice;
                                        hashtable.DealAmount = pendingentity.DealAmount;
                                        hashtable.EntrustStatus = pendingentity.Status;
                                        hashtable.StatusImage = pendingentity.StatusImage;
                                        hashtable.EntrustTime = pendingentity.EntrustTime;
                                        hashtable.OldPriceTypeID = pendingentity.PriceTypeID;
                                        hashtable.PriceTypeID = pendingentity.PriceTypeID;
                                        // PriceType holds the raw ID character as a string, while
                                        // OldPriceType takes the order's Pricetype text.
                                        hashtable.PriceType = pendingentity.PriceTypeID.ToString();
                                        hashtable.OldPriceType = pendingentity.Pricetype;
                                        hashtable.Note = string.Empty;

                                        entityList.Add(hashtable);
                                        #endregion
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Empty when nothing selected passed the checks, for example only fixed-income rows or
            // orders whose rule forbids modification; both reasons are put into one tip.
            if (entityList.Count <= 0)
            {
                OMsgBoxUtility.ShowTips(this.FindForm(), Properties.Resources.NotChoiceEntrust + "," + Properties.Resources.NotSupportChangeOrder, true);
                return;
            }
            listno = new List<int>();
            // The numbers follow selection order, with a summary row's children in data-source
            // order.
            entityList.ForEach(delegate(EntrustChangeEntity entity)
            {
                listno.Add(entity.EntrustId);
            });
            // The dialog receives only the entrust numbers of the rows it should show.
            QuoteChange Qchange = new QuoteChange(hasHKTrade ? QuoteChangeType.港股 : QuoteChangeType.债券, isAdvice, IsShowInsNo, true,
                                        _isGdShowTip, listno);
            Qchange.ShowDialog(this.FindForm());
            // The stored tip flag is updated and reported only when the dialog's NeedShowResult
            // differs from it and a callback is attached; without a callback the flag keeps its
            // old value.
            if (Qchange.NeedShowResult != _isGdShowTip && _noMoreTipChanged != null)
            {
                _isGdShowTip = Qchange.NeedShowResult;
                _noMoreTipChanged(Properties.Resources.NoMoreTipQuoteChange, _isGdShowTip);
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is released here
            // after the result has been read.
            Qchange.Dispose();
        }

        /// <summary>
        /// 查询
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void 查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item runs the same query as the right-side query button, passing a null
            // sender.
            this.btnRightQuery_Click(null, EventArgs.Empty);
        }
        /// <summary>
        /// 重置查询
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void 重置查询ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Clears the query conditions through the panel's shared reset method.
            this.ResetSelectCondiction();
        }


        #region 合并撤单

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Entrust_DoubleClick(object sender, EventArgs e)
        {
            // Cleared on every double-click so the merged cancel is always treated as a cancel of
            // the selected orders, not a cancel-all.
            _isAllCancelOrder = false;
            // Double-click cancelling happens only when it is turned on; otherwise the
            // double-click does nothing here.
            if (this._isDoubleCancelOrder)
            {
                if (this.tlsEntrust.Selection.Count == 0)
                {
                    return;
                }
                // listno gets every selected order, and the other lists split them by category;
                // the merge, option and derivative lists are never filled here and are passed on
                // empty.
                List<int> listno = new List<int>();
                List<int> spotlistno = new List<int>();
                List<int> spotmergelistno = new List<int>();
                List<int> fixedlistno = new List<int>();
                List<int> repolistno = new List<int>();
                List<int> hklistno = new List<int>();
                List<int> optlistno = new List<int>();
                List<int> optrepolistno = new List<int>();
                List<int> dermlistno = new List<int>();
                List<int> dermrepolistno = new List<int>();

                // A summary group row contributes each order in its DetailValue, while a detail
                // row contributes its own EntrustId.
                foreach (TreeListNode node in this.tlsEntrust.Selection) {
                IAllEntrustViewEntity entity = this.tlsEntrust.GetDataRecordByNode(node) as IAllEntrustViewEntity;
                if (entity is SpotAllEntrustViewEntity)
                {
                    AddList(listno, (entity as SpotAllEntrustViewEntity).EntrustId);
                    // Spot orders in the two Hong Kong markets go to the Hong Kong list, and all
                    // other spot orders go to the spot list.
                    if (entity.MarketNo == (int)EnumMarketNo.港港交易市场 || entity.MarketNo == (int)EnumMarketNo.港沪交易市场)
                    {
                        AddList(hklistno, (entity as SpotAllEntrustViewEntity).EntrustId);
                    }
                    else
                    {
                        AddList(spotlistno, (entity as SpotAllEntrustViewEntity).EntrustId);
                    }
                }
                else if (entity is SpotAllEntrustGroupViewEntity)
                {
                    (entity as SpotAllEntrustGroupViewEntity).DetailValue.ForEach(delegate(ISpotEntrustCache spotentity)
                    {
                        // Cache entries inside a group supply EntrustSerialNo as their entrust
                        // number.
                        AddList(listno, spotentity.EntrustSerialNo);
                        if (spotentity.MarketNo == (int)EnumMarketNo.港港交易市场 || spotentity.MarketNo == (int)EnumMarketNo.港沪交易市场)
                        {
                            AddList(hklistno, spotentity.EntrustSerialNo);
                        }
                        else
                        {
                            AddList(spotlistno, spotentity.EntrustSerialNo);
                        }
                    });
                }

                // A separate check from the spot branch; a row of neither spot nor fixed type adds
                // nothing to any list.
                if (entity is FixedAllEntrustViewEntity)
                {
                    AddList(listno, (entity as FixedAllEntrustViewEntity).EntrustId);
                    // Only bond-market orders with one of the three listed cash-bond directions go
                    // to the fixed list; every other fixed order, including those in other
                    // markets, goes to the repo list.
                    if (entity.MarketNo == (int)EnumMarketNo.债券交易市场 && (entity.EntrustDirect == (int)EntrustDirection.现券买入 || entity.EntrustDirect == (int)EntrustDirection.现券买余券返售 || entity.EntrustDirect == (int)EntrustDirection.现券卖出))
                    {
                        AddList(fixedlistno, (entity as FixedAllEntrustViewEntity).EntrustId);
                    }
                    else
                    {
                        AddList(repolistno, (entity as FixedAllEntrustViewEntity).EntrustId);
                    }

                }
                else if (entity is FixedAllEntrustGroupViewEntity)
                {
                    (entity as FixedAllEntrustGroupViewEntity).DetailValue.ForEach(delegate(IFixedEntrustCache fixedentity)
                    {
                        AddList(listno, fixedentity.EntrustSerialNo);
                        if (fixedentity.MarketNo == (int)EnumMarketNo.债券交易市场 && (fixedentity.EntrustDirect == (int)EntrustDirection.现券买入 || fixedentity.EntrustDirect == (int)EntrustDirection.现券买余券返售 || fixedentity.EntrustDirect == (int)EntrustDirection.现券卖出))
                        {
                            AddList(fixedlistno, fixedentity.EntrustSerialNo);
                        }
                        else
                        {
                            AddList(repolistno, fixedentity.EntrustSerialNo);
                        }
                    });
                }
                }


                // The cancel helper is created once and reused, so its tip-change handler is
                // attached only once.
                if (this._cancelEntrust == null)
                {
                    this._cancelEntrust = new MergeCancelOrder(this.FindForm());
                    this._cancelEntrust.NoMoreTipChangedEvent += new MergeCancelOrder.NoMoreTipChangedHandler(_cancelEntrust_NoMoreTipChangedEvent);
                }
                // Confirmation and tip settings are copied before every call so the latest panel
                // settings apply.
                this._cancelEntrust.isShowConfirm = this._isShowConfirm;
                this._cancelEntrust.isShowTip = this._isShowTip;
                this._cancelEntrust.CancelAllMergeOrder(listno, spotlistno, spotmergelistno, fixedlistno, repolistno
                    , hklistno, optlistno, optrepolistno, dermlistno, dermrepolistno, _isAllCancelOrder);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void 撤单ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The context-menu cancel items forward to the matching toolbar button handlers,
            // passing the button as sender.
            this.btnCancel_Click(this.btnCancel, EventArgs.Empty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void 全部撤单ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.btnCancelAll_Click(this.btnCancelAll, EventArgs.Empty);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void 条件撤单ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            this.btnCondition_Click(this.btnCondition, EventArgs.Empty);
        }

        #endregion   //合并撤单


        #region IAllEntrustPanelView 成员

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IAllEntrustPanelView.OnError(Exception exception)
        {
            // Once the control is disposing or disposed the error is dropped; otherwise the wait
            // cursor is cleared before the exception box so it does not stay busy behind the
            // message.
            if (this.Disposing || this.IsDisposed)
            {
                return;
            }

            this.DealCursor(false);
            OMsgBoxUtility.ShowException(this.FindForm(), exception, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IAllEntrustPanelView.RefreshViewNow()
        {
            if (this.Disposing || this.IsDisposed)
            {
                return;
            }


            // RefreshView is passed to RunHandlerNow as an Action rather than being called
            // directly.
            this.RunHandlerNow(new Action(this.RefreshView));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IAllEntrustPanelView.BeginUpdate()
        {
            if (this.Disposing || this.IsDisposed)
            {
                return;
            }


            // BeginUpdate sets the wait cursor, and EndUpdate or OnError clears it again.
            this.DealCursor(true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void IAllEntrustPanelView.EndUpdate()
        {
            if (this.Disposing || this.IsDisposed)
            {
                return;
            }

            this.DealCursor(false);
        }

        #endregion

        /*
         * 查询筛选条件
         */

        /// <summary>
        /// 调用悬挂放行界面
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void isPengding()
        {
            // The five status radio buttons are shown only when the pending fields are not, while
            // the separator label is hidden in both cases.
            this.rbtAll.Visible = !isPendingFieldShow;
            this.rbtUnfinish.Visible = !isPendingFieldShow;
            this.rbtFinish.Visible = !isPendingFieldShow;
            this.rbtCancel.Visible = !isPendingFieldShow;
            this.rbtAbolish.Visible = !isPendingFieldShow;
            this.oSeparateLabel.Visible = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void rbtnFilter_Click(object sender, EventArgs e)
        {
            RadioButton rbtnFilter = sender as RadioButton;
            if (rbtnFilter == null)
                return;
        }
        /*
         * 查询筛选条件
         * END
         * */

        /*
         * 客制化列
         */
        /// <summary>
        /// 格式化列
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void tlsEntrust_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            // Cells are only restyled when the node resolves to an order view record; any other
            // node keeps default drawing.
            if (e == null)
            {
                return;
            }
            IAllEntrustViewEntity entity = this.tlsEntrust.GetDataRecordByNode(e.Node) as IAllEntrustViewEntity;
            if (entity == null)
            {
                return;
            }
            // Option group rows with a negative entrust price or average deal price show a double
            // divider instead of the number.
            if (e.Column.FieldName == ColumnName.ENTRUST_PRICE)
            {
                if (entity is OptionAllEntrustGroupViewEntity && entity.EntrustPrice < 0)
                {
                    e.CellText = BizCommon.DIVIDE_SYMBOL + BizCommon.DIVIDE_SYMBOL;
                    e.Appearance.Font = OSkinManager.FontPools.Arail9;
                }
            }
            else if (e.Column.FieldName == ColumnName.DEALAVERAGE_PRICE)
            {
                if (entity is OptionAllEntrustGroupViewEntity && entity.DealAvgPrice < 0)
                {
                    e.CellText = BizCommon.DIVIDE_SYMBOL + BizCommon.DIVIDE_SYMBOL;
                    e.Appearance.Font = OSkinManager.FontPools.Arail9;
                }
            }
            // Status text is colored by state group; a status not listed keeps its default color.
            if (e.Column.FieldName == ColumnName.COL_STATUSIMAGE)
            {
                switch (entity.StatusImage)
                {
                    case EntrustStatus.已申报:
                    case EntrustStatus.待撤:
                    case EntrustStatus.已报撤:
                    case EntrustStatus.待报:
                    case EntrustStatus.正报:
                        e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_正在进行中;
                        break;
                    case EntrustStatus.废单:
                    case EntrustStatus.部撤:
                        e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_停用拒绝;
                        break;
                    case EntrustStatus.成交:
                    case EntrustStatus.已撤:
                        e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_完成;
                        break;

                }
            }

            // Spot group rows use negative placeholders: -1 shows a single divider, and an
            // EntrustId below -1 carries the order count, so -5 shows "总委托(5笔)" in the ALIA column
            // and "总委托(5个)" in the direction column.
            if (entity is SpotAllEntrustGroupViewEntity)
            {

                SpotAllEntrustGroupViewEntity detailentity = entity as SpotAllEntrustGroupViewEntity;

                switch (e.Column.FieldName)
                {
                    case ColumnName.TOTAL_REPSTOCK:
                        // A group row whose report code is already the double divider keeps the
                        // default font.
                        if (detailentity.ReportCode == BizCommon.DIVIDE_SYMBOL + BizCommon.DIVIDE_SYMBOL)
                        {
                            break;
                        }
                        e.Appearance.Font = OSkinManager.FontPools.Arail9;
                        break;
                    case ColumnName.ALIA:
                        if (detailentity.EntrustId == -1)
                        {
                            e.CellText = BizCommon.DIVIDE_SYMBOL;
                        }
                        else if (detailentity.EntrustId < -1)
                        {
                            e.CellText = "总委托(" + ((-1) * detailentity.EntrustId).ToString() + "笔)";
                        }
                        else
                        {
                            e.Appearance.Font = OSkinManager.FontPools.Arail9;
                        }
                        break;
                    case ColumnName.ENTRUST_PRICE:
                        // A price of exactly -1 shows one divider and anything below -1 shows two;
                        // real prices get the Arial font.
                        if (detailentity.EntrustPrice == -1)
                        {
                            e.CellText = BizCommon.DIVIDE_SYMBOL;
                        }
                        else if (detailentity.EntrustPrice < -1)
                        {
                            e.CellText = BizCommon.DIVIDE_SYMBOL + BizCommon.DIVIDE_SYMBOL;

                        }
                        else
                        {
                            e.Appearance.Font = OSkinManager.FontPools.Arail9;
                        }
                        break;
                    case ColumnName.DEALAVERAGE_PRICE:
                        if (detailentity.DealAvgPrice == -1)
                        {
                            e.CellText = BizCommon.DIVIDE_SYMBOL;
                        }
                        else if (detailentity.DealAvgPrice < -1)
                        {
                            e.CellText = BizCommon.DIVIDE_SYMBOL + BizCommon.DIVIDE_SYMBOL;
                        }
                        else
                        {
                            e.Appearance.Font = OSkinManager.FontPools.Arail9;
                        }
                        break;
                    case ColumnName.POSI_DIRECT:
                        if (detailentity.EntrustId == -1)
                        {
                            e.CellText = BizCommon.DIVIDE_SYMBOL;
                        }
                        else if (detailentity.EntrustId < -1)
                        {
                            e.CellText = "总委托(" + ((-1) * detailentity.EntrustId).ToString() + "个)";
                        }
                        else
                        {
                            e.Appearance.Font = OSkinManager.FontPools.Arail9;
                        }
                        break;
                }

            }

            // Spot detail rows show these five columns in the Arial font without changing their
            // text.
            if (entity is SpotAllEntrustViewEntity)
            {
                switch (e.Column.FieldName)
                {
                    case ColumnName.TOTAL_REPSTOCK:
                    case ColumnName.ALIA:
                    case ColumnName.ENTRUST_PRICE:
                    case ColumnName.DEALAVERAGE_PRICE:
                    case ColumnName.POSI_DIRECT:
                        e.Appearance.Font = OSkinManager.FontPools.Arail9;
                        break;
                }
            }

            if (entity is FixedAllEntrustViewEntity)
            {
                FixedAllEntrustViewEntity detailentity = entity as FixedAllEntrustViewEntity;
                switch (e.Column.FieldName)
                {
                    case ColumnName.DEALAVERAGE_PRICE:
                        // A fixed row with an average deal price of exactly -2 shows a single
                        // divider; other values draw as normal.
                        if (detailentity.DealAvgPrice == -2)
                        {
                            e.CellText = BizCommon.DIVIDE_SYMBOL;
                        }
                        break;
                }
            }


        }

        /// <summary>
        /// 释放资源
        /// </summary>
        /// <param name="disposing"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, while the base class
            // is disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

/*
 * Runs a batch order-change dialog over a list of EntrustChangeEntity rows passed in by the
 * caller. The constructor builds the price-mode and per-market price-type dictionaries and fills
 * each row's price-type text. The grid then lets the user edit price mode, price type, entrust
 * price and protect price per row. The two side combos and their increase spinners above the grid
 * rewrite every row on one side at once. Edits go through initPrice and initPriceType, which price
 * rows from their quote cache and keep PriceMode, PriceTypeID and PriceType in step. On confirm,
 * btnOks_Click filters the selected changed rows, adjusts their prices against the instruction
 * price and the daily limits, and sends BatchChangeOrderEntity objects through DataBaseService.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using HSUCF.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.EquityCommon;
using DevExpress.XtraEditors;
using BRITEREX.Common;
using BRITEREX.Service;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;
using DevExpress.XtraGrid.Views.Base;
using BRITEREX.BizControlWF;
using BRITEREX.Cache.EquityCache;
using BRITEREX.ThemeWF.Skin;


namespace BRITEREX.BizControl.Bond
{
    public class EntrustChangeDialog : FlatForm
    {
        /// <summary>
        /// Set once the note tooltip has been shown for the hovered cell, so MouseMove does not
        /// show it again on every pixel. RowMouseLeave clears it.
        /// </summary>
        private bool localTipIsShow = false;
        /// <summary>
        /// The same list object the caller passed. Every handler edits its entities in place, so
        /// the caller's list holds the changed prices even if the dialog is cancelled.
        /// </summary>
        private List<EntrustChangeEntity> _viewList;
        public List<EntrustChangeEntity> ViewList
        {
            get { return _viewList; }
            private set { _viewList = value; }
        }
        /// <summary>
        /// Used only on confirm, to submit the batch.
        /// </summary>
        private DataBaseService _dbService = DataBaseService.GetInstance;
        /// <summary>
        /// Passed unchanged to both batch change calls on confirm.
        /// </summary>
        private bool _isAdvice = false;
        /// <summary>
        /// Price-mode choices shared by both side combos and the grid's PriceMode column. Built by
        /// GetPriceMode, whose content depends on isinsTrade, _isBasket and _isHk, so those must be
        /// set first.
        /// </summary>
        private List<LocalDictionary> PriceModeDictionarys = new List<LocalDictionary>();
        private List<LocalDictionary> PriceTypeDictionarysHKT = new List<LocalDictionary>();
        private List<LocalDictionary> PriceTypeDictionarysSH = new List<LocalDictionary>();
        private List<LocalDictionary> PriceTypeDictionarysSZ = new List<LocalDictionary>();
        private List<LocalDictionary> PriceTypeDictionarysKC = new List<LocalDictionary>();
        private List<LocalDictionary> PriceTypeDictionarysCYB = new List<LocalDictionary>();
        /// <summary>
        /// Variant holding only the limit entry '0'. It is used for market-2 CYB rows whose
        /// CYB_StockInfoCheck fails and for rows matched by StockInfoCheck_SH.
        /// </summary>
        private List<LocalDictionary> PriceTypeDictionarysCYB_0 = new List<LocalDictionary>();
        /// <summary>
        /// True when the first row has a nonzero InsId. It adds the 't' price mode, shows
        /// ckbOverInsPrice, enables the instruction-price cap on confirm, and is passed to every
        /// SetCheckResult call.
        /// </summary>
        private bool isinsTrade = false;
        /// <summary>
        /// Only changes the label of the 't' price mode.
        /// </summary>
        private bool _isBasket = false;
        /// <summary>
        /// Hides the price-type panel and uses the HKT price-type list and the short price-mode
        /// list. It also skips the automatic limit-type resets that other rows get.
        /// </summary>
        private bool _isHk = false;
        /// <summary>
        /// Computed by OnLoadPriceType during construction. OnLoad reads it to hide the
        /// protect-price columns, and the KC combo's visibility follows it.
        /// </summary>
        private bool _isExistKcb = false;//是否存在科创板股票

        private IContainer components = null;
        private OGridControl gcEntrust;
        private OGridView gvEntrust;
        private OPanel OrderPanel;
        private OFlatButtonH30 btnCancels;
        private OFlatButtonH30 btnOks;
        private OPanel PricePanel;
        private OLabelComboBox cboPriceMode;
        private OLabelComboBox cboPriceModeM;
        private OLabelNumericUpDown nudIncreaseM;
        private OLabelNumericUpDown nudIncrease;
        private OSeparateLabel oSeparateLabelUp;
        private OSeparateLabel oSeparateLabelDown;
        private OCheckBox ckbOverInsPrice;
        private OCheckBox ckbUpDowmPeice;
        private OCheckBox ckbAllIns;
        private OToolTip resultToolTip;
        private OLabelComboBox cboPriceTypeSZ;
        private OLabelComboBox cboPriceTypeSH;
        private OPanel pnlPriceType;
        private OLabelSeparatorLine oLabelSeparatorLine1;
        private OLabelSeparatorLine lblPrice;
        private OLabelComboBox cboPriceTypeKC;

        /// <summary>
        /// The steps run in a fixed order: list and flags first, then isinsTrade from the first
        /// row, then the dictionaries, because GetPriceMode reads isinsTrade and OnLoadPriceType
        /// walks _viewList. An empty list leaves isinsTrade false. A null list passes the count
        /// check, but the loops in OnLoadPriceType need a real list.
        /// </summary>
        public EntrustChangeDialog(List<EntrustChangeEntity> viewList, bool isAdvice, bool isBasket, bool isHk = false)
        {
            InitializeComponent();
            // In the designer nothing below runs, so no data or dictionaries are loaded.
            if (FormHelper.IsDesignMode())
            {
                return;
            }
            this._viewList = viewList;
            _isAdvice = isAdvice;
            _isBasket = isBasket;
            _isHk = isHk;
            if (_viewList!=null && _viewList.Count>0)
                isinsTrade = !(_viewList[0].InsId == 0);  //0不做系统
            ckbOverInsPrice.Visible = isinsTrade;  
            if (!isinsTrade)
            {
                // With the instruction-price box hidden, the limit check box moves into its place
                // so no gap is left.
                ckbUpDowmPeice.Location = ckbOverInsPrice.Location;
            }
            //库表
            PriceModeDictionarys = GetPriceMode();
            PriceTypeDictionarysHKT = GetHKTPriceType();
            PriceTypeDictionarysSH = GetSHPriceType();
            PriceTypeDictionarysSZ = GetSZPriceType();
            PriceTypeDictionarysKC = GetKCPriceType();
            // Two CYB lists: the full one, and the limit-only one produced by passing true.
            PriceTypeDictionarysCYB = GetCYBPriceType(false);
            PriceTypeDictionarysCYB_0 = GetCYBPriceType(true);
            // Both loaders bind combos and attach handlers only after the dictionaries exist.
            // OnLoadPriceType also fills each row's PriceType text and _isExistKcb.
            OnLoadPriceMode();
            OnLoadPriceType();
        }
        #region 初始化数据
        // ReSharper disable once InconsistentNaming
        public bool isGdShowTip { get; set; }
        /// <summary>
        /// Binding happens here rather than in the constructor. The protect-price columns are
        /// hidden unless a KCB row was found during construction.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (FormHelper.IsDesignMode())
            {
                return;
            }
            // The grid shows these entities directly, so every later in-place edit needs
            // RefreshDataSource before it appears.
            gcEntrust.DataSource = _viewList;

            if (!_isExistKcb)
            {
                gvEntrust.Columns["OldProtectEntrustPrice"].Visible = false;
                gvEntrust.Columns["ProtectEntrustPrice"].Visible = false;
            }
            // Synced here because rows can arrive with any mix of Selected flags, while the
            // designer default for the box is Checked.
            ckbAllIns.CheckState = getAllCheckState();
        }
        /// <summary>
        /// 加载价格方式
        /// </summary>
        private void OnLoadPriceMode()
        {
            // Both combos start on item 0, which GetPriceMode always makes 'z', so both increase
            // spinners start hidden at zero. ItemIndex is set before the handler is attached, so
            // the initial selection does not rewrite any rows. The handler is removed first so a
            // repeat call never subscribes it twice.
            cboPriceMode.KeyName = "Key";
            cboPriceMode.VisibleColumnNames = "Value";
            cboPriceMode.DataSource = PriceModeDictionarys;
            cboPriceMode.ItemIndex = 0;
            // The code "r" stands for the first combo and nudIncrease, acting on rows where
            // SpotEntrustDirectComm.getIsBid returns 0.
            ReSetNudIncrease("r", Convert.ToChar(cboPriceMode.Value));
            cboPriceMode.ValueChanged -= cboPriceMode_ValueChanged;
            cboPriceMode.ValueChanged += cboPriceMode_ValueChanged;

            cboPriceModeM.KeyName = "Key";
            cboPriceModeM.VisibleColumnNames = "Value";
            cboPriceModeM.DataSource = PriceModeDictionarys;
            cboPriceModeM.ItemIndex = 0;
            // The code "3" stands for the second combo and nudIncreaseM, acting on rows where
            // getIsBid returns 1.
            ReSetNudIncrease("3", Convert.ToChar(cboPriceModeM.Value));
            cboPriceModeM.ValueChanged -= cboPriceModeM_ValueChanged;
            cboPriceModeM.ValueChanged += cboPriceModeM_ValueChanged;
        }
        /// <summary>
        /// 加载价格类型
        /// </summary>
        private void OnLoadPriceType()
        {
            // Cleared before the loop, so each call recomputes the flag from the current rows.
            _isExistKcb = false;
            if (_isHk)
            {
                // In HK mode the price-type panel is hidden and its handlers detached, so the
                // market combos can no longer rewrite rows.
                pnlPriceType.Visible = false;
                cboPriceTypeSH.ValueChanged -= cboPriceTypeSH_ValueChanged;
                cboPriceTypeSZ.ValueChanged -= cboPriceTypeSZ_ValueChanged;
                cboPriceTypeKC.ValueChanged -= cboPriceTypeKC_ValueChanged;
                foreach (EntrustChangeEntity item in _viewList)
                {

                    // A zero char means the row has no price type yet, so no text is looked up.
                    // Otherwise the key must be in the chosen list: Find returns null for a
                    // missing key, and reading Value from null throws.
                    if (item.PriceTypeID != (char)00)
                    {
                        item.PriceType = PriceTypeDictionarysHKT.Find(b => b.Key == item.PriceTypeID).Value;
                    }
                }
            }
            else
            {
                // Each market combo starts on item 0 and is wired after its list is bound, so the
                // initial selection pushes no price type into the rows.
                pnlPriceType.Visible = true;
                cboPriceTypeSH.KeyName = "Key";
                cboPriceTypeSH.VisibleColumnNames = "Value";
                cboPriceTypeSH.DataSource = PriceTypeDictionarysSH;
                cboPriceTypeSH.Excludes = "r";
                cboPriceTypeSH.ItemIndex = 0;
                cboPriceTypeSH.ValueChanged -= cboPriceTypeSH_ValueChanged;
                cboPriceTypeSH.ValueChanged += cboPriceTypeSH_ValueChanged;

                cboPriceTypeSZ.KeyName = "Key";
                cboPriceTypeSZ.VisibleColumnNames = "Value";
                cboPriceTypeSZ.DataSource = PriceTypeDictionarysSZ;
                cboPriceTypeSZ.Excludes = "r";
                cboPriceTypeSZ.ItemIndex = 0;
                cboPriceTypeSZ.ValueChanged -= cboPriceTypeSZ_ValueChanged;
                cboPriceTypeSZ.ValueChanged += cboPriceTypeSZ_ValueChanged;

                cboPriceTypeKC.KeyName = "Key";
                cboPriceTypeKC.VisibleColumnNames = "Value";
                cboPriceTypeKC.DataSource = PriceTypeDictionarysKC;
                cboPriceTypeKC.Excludes = "r";
                cboPriceTypeKC.ItemIndex = 0;
                cboPriceTypeKC.ValueChanged -= cboPriceTypeKC_ValueChanged;
                cboPriceTypeKC.ValueChanged += cboPriceTypeKC_ValueChanged;
                foreach (EntrustChangeEntity item in _viewList)
                {
                    // isKcb is computed once here and stored on the row. Later branching in
                    // CellValueChanged, the dropdown builder and btnOks_Click reads this stored
                    // flag.
                    item.isKcb = CommFunc.isKcbStock(item.ReportCode, (int)item.MarketNo);//根据代码是否科创股票
                    if (item.isKcb)
                    {
                        _isExistKcb = true;
                    }
                    if (item.PriceTypeID != (char)00)
                    {
                        // The dictionary is chosen per row. Market 1 non-KCB uses SH; market 2
                        // uses a CYB list or SZ; market 1 KCB uses KC; any other row uses the
                        // limit-only list, and only when StockInfoCheck_SH passes, otherwise
                        // PriceType stays as it was. gvEntrust_CellValueChanged branches the same
                        // way to map text back to keys, so the two must change together.
                        if (item.MarketNo == 1 && !item.isKcb)
                        {
                            item.PriceType = PriceTypeDictionarysSH.Find(b => b.Key == item.PriceTypeID).Value;
                        }
                        else if (item.MarketNo == 2)
                        {
                            //沪港通（正式数据：2、5入账 港股通4、7入账/预期数据【港股通只有A股】：出2，港股通都入7）
                            if (CommFunc.isCYBStock(item.ReportCode, item.MarketNo))//港股通代码查不到
                            {
                                // CYB_StockInfoCheck chooses between the full CYB list and the
                                // limit-only list.
                                if (CommFunc.CYB_StockInfoCheck(item.ReportCode, item.MarketNo,false))
                                {
                                    item.PriceType = PriceTypeDictionarysCYB.Find(b => b.Key == item.PriceTypeID).Value;
                                }
                                else
                                {
                                    item.PriceType = PriceTypeDictionarysCYB_0.Find(b => b.Key == item.PriceTypeID).Value;
                                }
                            }
                            else
                            {
                                item.PriceType = PriceTypeDictionarysSZ.Find(b => b.Key == item.PriceTypeID).Value;
                            }
                        }
                        else if (item.MarketNo == 1 && item.isKcb)
                        {
                            item.PriceType = PriceTypeDictionarysKC.Find(b => b.Key == item.PriceTypeID).Value;
                        }
                        else if (CommFunc.StockInfoCheck_SH(item.ReportCode, item.MarketNo))
                        {
                            item.PriceType = PriceTypeDictionarysCYB_0.Find(b => b.Key == item.PriceTypeID).Value;
                        }
                    }
                }
                // The KC combo appears only when at least one KCB row exists.
                cboPriceTypeKC.Visible = _isExistKcb;
            }
            gcEntrust.RefreshDataSource();
        }
        /// <summary>
        /// 价格方式改变
        /// </summary>
        private void cboPriceTypeSZ_ValueChanged(object sender, EventArgs e)
        {
            // Does nothing while the panel is hidden, which is the HK case, so the direct calls
            // from the price-mode handlers have no effect there. Only market-2 rows already in 市价
            // mode that pass supportMarketPriceType take the combo's key; limit rows keep their
            // type.
            if (pnlPriceType.Visible)
            {
                //价格类型只和价格方式有关，和"按价格" 、“按涨跌”、“按直接下单” 无关。
                foreach (EntrustChangeEntity item in _viewList)
                {
                    if (supportMarketPriceType(item) && item.PriceMode == "市价" && item.MarketNo == 2)
                    {
                        // Value is the selected key string, and its first char becomes
                        // PriceTypeID. For example, choosing 本方最优价格委托 gives "C", so PriceTypeID
                        // becomes 'C'.
                        item.PriceTypeID = cboPriceTypeSZ.Value[0];
                        item.PriceType = PriceTypeDictionarysSZ.Find(b => b.Key == item.PriceTypeID).Value;
                    }

                }
                // Needed because the entities are edited directly rather than through the grid.
                gcEntrust.RefreshDataSource();
            }
        }

        private void cboPriceTypeSH_ValueChanged(object sender, EventArgs e)
        {
            if (pnlPriceType.Visible)
            {
                //价格类型只和价格方式有关，和"按价格" 、“按涨跌”、“按直接下单” 无关。
                foreach (EntrustChangeEntity item in _viewList)
                {
                    // The KCB test is evaluated here rather than read from item.isKcb. It splits
                    // market-1 rows between this handler and cboPriceTypeKC_ValueChanged.
                    if (supportMarketPriceType(item) && item.PriceMode == "市价" && item.MarketNo == 1 && !CommFunc.isKcbStock(item.ReportCode, (int)item.MarketNo))
                    {
                        item.PriceTypeID = cboPriceTypeSH.Value[0];
                        item.PriceType = PriceTypeDictionarysSH.Find(b => b.Key == item.PriceTypeID).Value;
                    }
                }

                gcEntrust.RefreshDataSource();
            }
        }
        private void cboPriceTypeKC_ValueChanged(object sender, EventArgs e)
        {
            if (pnlPriceType.Visible)
            {
                //价格类型只和价格方式有关，和"按价格" 、“按涨跌”、“按直接下单” 无关。
                foreach (EntrustChangeEntity item in _viewList)
                {
                    // Mirror of the SH handler, limited to market-1 KCB rows and the KC list.
                    if (supportMarketPriceType(item) && item.PriceMode == "市价" && item.MarketNo == 1 &&
                        CommFunc.isKcbStock(item.ReportCode, (int)item.MarketNo))
                    {
                        item.PriceTypeID = cboPriceTypeKC.Value[0];
                        item.PriceType = PriceTypeDictionarysKC.Find(b => b.Key == item.PriceTypeID).Value;
                    }
                }

                gcEntrust.RefreshDataSource();
            }
        }
        /// <summary>
        /// 判断个股是否支持价格类型
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        private bool supportMarketPriceType(EntrustChangeEntity item)
        {
            // Decides through two cache lookups. Stock type and block type give a
            // SpotEntrustEntity for the market, stock type and direction, and that entity's fields
            // key the SpotTradeBusiness entry. A missing result at either step returns false. It
            // is called per row from several handlers, including each time the PriceMode dropdown
            // opens.
            var stockCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock;
            var stocktype = stockCache.GetPK(item.ReportCode,
                (int)item.MarketNo, false).StockType;
            string exchangebusiness = stocktype.ToString();
            string blockType = CommFunc.getBlockType(item.ReportCode, (int)item.MarketNo);

            int marketno = (int)item.MarketNo;
            // A null result ends the check with false; the existing note says this can mean no
            // permission.
            SpotEntrustEntity spotentrustchache = CommFunc.GetEntrustInfo(marketno.ToString(), exchangebusiness, item.EntrustDirect.ToString(), blockType);//对象为空 可能是没有权限
            if (spotentrustchache == null)
                return false;
            // Only block type "3" is kept for the second lookup; every other block type is looked
            // up as an empty string.
            if (blockType != "3")//只支持大宗，不合并
            {
                blockType = "";
            }
            var spotTradeBusinessCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().SpotTradeBusiness.GetPK(spotentrustchache.MarketNo, spotentrustchache.TradePlatform, spotentrustchache.StockType, spotentrustchache.EntrustDirection, blockType, false);
            if (spotTradeBusinessCache.IsNull())
            {
                return false;
            }
            //沪A 不支持；深证和港股 根据价格类型配置显示支持的 价格类型
            return spotTradeBusinessCache.PriceTypeList.Trim() != "r";
        }
        /// <summary>
        /// 自定义单元格颜色
        /// </summary>
        private void gvEntrust_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            // Only the StatusImage column is recoloured. '2' and unlisted codes keep the default
            // colour; the other listed codes map to the skin's stopped/rejected, completed and
            // in-progress text colours.
            if (e == null)//防止闪退
            {
                return;
            }
            var item = gvEntrust.GetRow(e.RowHandle) as EntrustChangeEntity;
            if (item == null)
            {
                return;
            }
            if (e.Column.FieldName == "StatusImage")
            {
                switch (item.StatusImage)
                {
                    case '2':
                        break;
                    case '5':
                    case '9':
                        e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_停用拒绝;
                        break;
                    case '4':
                    case '7':
                        e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_完成;
                        break;
                    case '1':
                    case '3':
                    case '6':
                    case '8':
                    case 'a':
                        e.Appearance.ForeColor = OSkinManager.ColorAdapter.交易状态文字_正在进行中;
                        break;
                    default: break;
                }
            }
        }
        /// <summary>
        /// 自定义前景色
        /// </summary>
        private void gvEntrust_ImageCellCustomImage(object sender, ImageCellCustomImageArgs e)
        {
            // For ChangeOrderDesc, OrderStatus "3" and "4" get their own icon and text. Any other
            // non-null status gets the normal icon and keeps its text, and a null status leaves
            // the cell untouched.
            var adviceItem = gvEntrust.GetRow(e.RowHandle) as EntrustChangeEntity;
            if (adviceItem == null)
            {
                return;
            }
            if (e.Column.FieldName == "ChangeOrderDesc")
            {
                if (adviceItem.OrderStatus == null)
                    return;
                switch (adviceItem.OrderStatus)
                {
                    case "3":
                        e.ImageEnum = OSkinManager.ImageSetEnum.委托待看;
                        e.DisplayText = "修改";
                        break;
                    case "4":
                        e.ImageEnum = OSkinManager.ImageSetEnum.委托可改单;
                        e.DisplayText = "修改撤销";
                        break;
                    default:
                        e.ImageEnum = OSkinManager.ImageSetEnum.委托正常;
                        break;
                }
            }
        }

        /// <summary>
        /// 鼠标移开后，隐藏交易单号
        /// </summary>
        private void gvEntrust_RowMouseLeave(object sender, OGridViewRowMouseArgs e)
        {
            // Resetting the flag lets the next MouseMove over a note cell show the tooltip again.
            resultToolTip.Hide(gcEntrust);
            localTipIsShow = false;
        }

        /// <summary>
        /// 切换显示交易单号
        /// </summary>
        private void gvEntrust_MouseMove(object sender, MouseEventArgs e)
        {
            // The tooltip appears only over ChangeOrderDesc cells whose row has a non-empty Note.
            // While localTipIsShow is set, moving within the grid does nothing, so the tip is
            // shown once per visit with a 5000 auto-pop delay.
            GridHitInfo gridHitInfo = gvEntrust.CalcHitInfo(new Point(e.X, e.Y));
            if (gridHitInfo == null || gridHitInfo.Column == null || gridHitInfo.Column.FieldName != "ChangeOrderDesc")
            {
                return;
            }
            var entrust = gvEntrust.GetRow(gridHitInfo.RowHandle) as EntrustChangeEntity;
            if (entrust == null || localTipIsShow)
            {
                return;
            }
            if (!string.IsNullOrEmpty(entrust.Note))
            {
                string context = entrust.Note;
                resultToolTip.Hide(gcEntrust);
                resultToolTip.AutoPopDelay = 5000;
                resultToolTip.Show(context, gcEntrust, gcEntrust.PointToClient(Control.MousePosition));
                localTipIsShow = true;

            }
            else
            {
                resultToolTip.Hide(gcEntrust);
            }
        }

        /// <summary>
        /// 改单价格范围
        /// </summary>
        private void gvEntrust_ShownEditor(object sender, EventArgs e)
        {
            // Runs once the editor is open. For the two price columns, the spin editor steps by
            // the row's MinPriceSpread and is bounded to 0 through 10000. For example,
            // MinPriceSpread 0.01 makes each click move the price by 0.01. Other columns and
            // non-spin editors are left alone.
            SpinEdit spinEdit = gvEntrust.ActiveEditor as SpinEdit;
            EntrustChangeEntity changeOrderDetail = gvEntrust.GetFocusedRow() as EntrustChangeEntity;
            if (changeOrderDetail == null)
            {
                return;
            }
            string stockCode = changeOrderDetail.ReportCode;
            decimal minPriceSpread = Convert.ToDecimal(changeOrderDetail.MinPriceSpread);
            switch (gvEntrust.FocusedColumn.FieldName)
            {
                case "EntrustPrice":
                case "ProtectPrice":
                    if (spinEdit != null)
                    {
                        spinEdit.Properties.Increment = minPriceSpread;
                        spinEdit.Properties.MinValue = 0;
                        spinEdit.Properties.MaxValue = 10000;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 设置限制编辑
        /// </summary>
        private void gvEntrust_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Decides whether the PriceType cell may open. HK rows whose PriceTypeID is (char)86,
            // which is 'V', stay read-only. Other rows are read-only when supportMarketPriceType
            // fails, so they keep their current type.
            EntrustChangeEntity changeOrderDetail = gvEntrust.GetFocusedRow() as EntrustChangeEntity;
            if (changeOrderDetail == null)
            {
                return;
            }
            switch (gvEntrust.FocusedColumn.FieldName)
            {
                case "PriceType":
                    if (_isHk)
                    {
                        if (changeOrderDetail.PriceTypeID == ((char)86))
                        {
                            e.Cancel = true;
                        }
                    }
                    else
                    {
                        if (!supportMarketPriceType(changeOrderDetail))
                        {
                            e.Cancel = true;
                        }
                    }
                    break;
                default:
                    break;
            }

        }

        /// <summary>
        /// 设置单元格值改变
        /// </summary>
        private void gvEntrust_CellValueChanged(object sender, CellValueChangedEventArgs arg2)
        {
            // Each branch edits the _viewList entries whose EntrustId matches the edited row, so
            // rows sharing an EntrustId change together; the PriceType branch stops at the first
            // match. After the switch the grid is refreshed and the select-all box recomputed.
            if (arg2 == null)
            {
                return;
            }
            EntrustChangeEntity row = (EntrustChangeEntity)gvEntrust.GetRow(arg2.RowHandle);
            switch (arg2.Column.FieldName)
            {
                case "PriceMode":
                    var value = arg2.Value.ToString();
                    // The grid cell holds display text, so the key is recovered by matching Value.
                    // Text not found in PriceModeDictionarys changes nothing.
                    LocalDictionary priceModeKey = PriceModeDictionarys.Find(p => p.Value.ToString() == value);
                    if (priceModeKey != null)
                    {
                        char PriceModeKey = priceModeKey.Key;
                        foreach (var stock in _viewList)
                        {
                            if (stock.EntrustId == row.EntrustId)
                            {
                                // initPrice runs before PriceMode is assigned, so the chosen text
                                // overrides any mode text initPrice set, such as the 按昨收价 fallback
                                // of 't'.
                                initPrice(PriceModeKey, stock);
                                stock.PriceMode = value;
                                if (!_isHk)
                                {
                                    // For non-HK rows the price type follows the mode. 'm' forces
                                    // (char)65, which is 'A', the 最优五档即时成交剩余转限价 entry; every other
                                    // mode forces the limit type '0'.
                                    if (PriceModeKey == 'm')//市价 沪深必须市价
                                    {
                                        stock.PriceTypeID = (char)65;
                                        stock.PriceType = "最优五档即时成交剩余转限价";
                                    }
                                    else
                                    {
                                        stock.PriceTypeID = '0';
                                        stock.PriceType = "限价委托，输入价格";
                                    } 
                                }
                            }
                        }
                    }
                    break;
                case "PriceType":
                    var priceTypeValue = arg2.Value.ToString();
                    // Maps the edited text back to a key with the same market branching as
                    // OnLoadPriceType. If no branch matches or the text is absent, priceTypeKey
                    // stays null and nothing changes.
                    LocalDictionary priceTypeKey = null;
                    if (_isHk)
                    {
                        priceTypeKey = PriceTypeDictionarysHKT.Find(p => p.Value.ToString() == priceTypeValue);
                    }
                    else
                    {
                        if (row.MarketNo == 1 && !row.isKcb)//沪市
                        {
                            priceTypeKey = PriceTypeDictionarysSH.Find(p => p.Value.ToString() == priceTypeValue);
                        }
                        else if (row.MarketNo == 2)//深市
                        {
                            //沪港通/深港通（正式数据：2、5入账 港股通4、7入账）
                            if (CommFunc.isCYBStock(row.ReportCode, row.MarketNo))
                            {
                                if (CommFunc.CYB_StockInfoCheck(row.ReportCode, row.MarketNo,false))
                                {
                                    priceTypeKey = PriceTypeDictionarysCYB.Find(p => p.Value.ToString() == priceTypeValue);
                                }
                                else
                                {
                                    priceTypeKey = PriceTypeDictionarysCYB_0.Find(p => p.Value.ToString() == priceTypeValue);
                                }
                            }
                            else
                            {
                                priceTypeKey = PriceTypeDictionarysSZ.Find(p => p.Value.ToString() == priceTypeValue);
                            }
                        }
                        else if (row.MarketNo == 1 && row.isKcb)//沪市科创板
                        {
                            priceTypeKey = PriceTypeDictionarysKC.Find(p => p.Value.ToString() == priceTypeValue);
                        }
                        else if (CommFunc.StockInfoCheck_SH(row.ReportCode, row.MarketNo)) //沪市
                        { //根据代码是否沪股通查询（存疑）
                            priceTypeKey = PriceTypeDictionarysCYB_0.Find(p => p.Value.ToString() == priceTypeValue);
                        }
                    }
                    if (priceTypeKey != null)
                    {
                        char PriceTypeKeys = priceTypeKey.Key;
                        foreach (var stock in _viewList)
                        {
                            if (stock.EntrustId == row.EntrustId)
                            {
                                stock.PriceTypeID = PriceTypeKeys;
                                stock.PriceType = priceTypeValue;
                                // initPriceType zeroes the price and switches the mode to 市价 for
                                // any key but '0', and fetches a protect price for KCB rows.
                                initPriceType(_isHk, PriceTypeKeys, row);
                                break;
                            }
                        }
                    }
                    break;
                // The typed price is rounded to the decimals of MinPriceSpread. For "0.01", the
                // length is 4 and '.' is at index 1, so p = 4 - 1 - 1 = 2 and 10.237 becomes
                // 10.24. A nonzero result marks the row 自定义 and, outside HK, forces the limit
                // type. A zero price leaves the mode and type unchanged.
                case "EntrustPrice":
                    foreach (var stock in _viewList)
                    {
                        if (stock.EntrustId == row.EntrustId)
                        {
                            decimal a = Convert.ToDecimal(arg2.Value);
                            var datas = stock.MinPriceSpread.ToString();
                            int p = datas.Length - stock.MinPriceSpread.ToString().IndexOf('.') - 1;
                            stock.EntrustPrice = NumberHelper.ToDouble(Decimal.Round(a, p).ToString(), 0d);
                            if (!InsComm.DoubleEqualZero(stock.EntrustPrice))
                            {
                                stock.PriceMode = "自定义";
                                if (!_isHk)
                                {
                                    stock.PriceTypeID = '0';
                                    stock.PriceType = "限价委托，输入价格";
                                }
                                stock.SetCheckResult(isinsTrade);
                            }
                        }
                    }
                    break;
                case "ProtectPrice":
                    foreach (var stock in _viewList)
                    {
                        if (stock.EntrustId == row.EntrustId)
                        {
                            // A protect price applies only to KCB rows on a non-limit type; any
                            // other row has it forced back to 0 whatever was typed. Rounding uses
                            // the same MinPriceSpread decimals as EntrustPrice.
                            if ((!stock.isKcb) || stock.PriceTypeID == '0')
                            {
                                stock.ProtectEntrustPrice = 0;
                            }
                            else
                            {
                                decimal a = Convert.ToDecimal(arg2.Value);
                                var datas = stock.MinPriceSpread.ToString();
                                int p = datas.Length - stock.MinPriceSpread.ToString().IndexOf('.') - 1;
                                stock.ProtectEntrustPrice = NumberHelper.ToDouble(Decimal.Round(a, p).ToString(), 0d);
                                if (!InsComm.DoubleEqualZero(stock.ProtectEntrustPrice))
                                {
                                    stock.SetCheckResult(isinsTrade);
                                }
                            }
                        }
                    }
                    break;
            }
            // Recomputed after every edit so Selected changes reach the header box.
            gcEntrust.RefreshDataSource();
            ckbAllIns.CheckState = getAllCheckState();
        }

        private void gvEntrust_CellValueChanging(object sender, CellValueChangedEventArgs e)
        {
            // Writing the value while it is still changing commits the Selected box at once,
            // instead of waiting for the editor to close.
            if (e.Column.FieldName == "Selected")
            {
                gvEntrust.SetRowCellValue(e.RowHandle, e.Column, e.Value);
            }
            gcEntrust.Refresh();
        }


        /// <summary>
        /// 加载市场字典
        /// </summary>
        private void gvEntrust_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column.FieldName == "PriceMode" || e.Column.FieldName == "PriceType")
            {
                if (e.RowHandle != gvEntrust.FocusedRowHandle)
                {
                    return;
                }
                EntrustChangeEntity entrust = gvEntrust.GetFocusedRow() as EntrustChangeEntity;
                if (entrust == null)
                {
                    return;
                }
                var item = e.RepositoryItem;
            }
        }
        /// <summary>
        /// 修改价格的 价格方式
        /// </summary>
        private void gvEntrust_CustomCellComboBoxItems(object sender, CustomCellComboBoxItemsArgs e)
        {
            // Rebuilds the PriceMode dropdown each time it opens. It starts from the full mode
            // list, drops 'm' when supportMarketPriceType fails, then drops the 市价 text when
            // CYB_StockInfoCheck fails. The list is copied first so removals never touch the
            // shared PriceModeDictionarys.
            if (e.Column.FieldName == "PriceMode")
            {
                e.Items.Clear();

                List<LocalDictionary> dic = new List<LocalDictionary>();
                PriceModeDictionarys.ForEach(x => dic.Add(x));
                var item = (EntrustChangeEntity)gvEntrust.GetRow(e.RowHandle);
                if (!supportMarketPriceType(item))//判断支持只调价格
                {
                    dic.RemoveAll(b => b.Key == 'm');
                }
                foreach (var priceModeKey in dic)
                {
                    e.Items.Add(priceModeKey.Value);
                }
                //校验是不是可转债的左右属性，如果是市价就没有
                if (!CommFunc.CYB_StockInfoCheck(item.ReportCode, item.MarketNo,false)&&e.Items.Contains("市价"))
                {
                    e.Items.Remove("市价");
                }
            }
            // Non-HK rows get a list chosen by market, KCB flag and the CYB and SH checks. A
            // non-HK row that matches no branch gets an empty dropdown.
            if (e.Column.FieldName == "PriceType")
            {
                e.Items.Clear();
                if (_isHk)
                {
                    List<LocalDictionary> dic = new List<LocalDictionary>();
                    PriceTypeDictionarysHKT.ForEach(x => dic.Add(x));
                    var item = (EntrustChangeEntity)gvEntrust.GetRow(e.RowHandle);
                    if (item == null)
                    {
                        return;
                    }
                    if (item.PriceTypeID != 'V')
                    {
                        dic.RemoveAll(b => b.Key == 'V');
                    }
                    foreach (var priceTypeKey in PriceTypeDictionarysHKT)
                    {
                        e.Items.Add(priceTypeKey.Value);
                    }
                }
                else
                {
                    var item = (EntrustChangeEntity)gvEntrust.GetRow(e.RowHandle);
                    if (item.MarketNo == 1 && !item.isKcb)
                    {
                        foreach (var priceTypeKey in PriceTypeDictionarysSH)
                        {
                            e.Items.Add(priceTypeKey.Value);
                        }
                    }
                    else if (item.MarketNo == 2)//深圳
                    {
                        if (CommFunc.isCYBStock(item.ReportCode, item.MarketNo))//根据代码查询
                        {
                            if (CommFunc.CYB_StockInfoCheck(item.ReportCode, item.MarketNo,false))
                            {
                                foreach (var priceTypeKey in PriceTypeDictionarysCYB)
                                {
                                    e.Items.Add(priceTypeKey.Value);
                                }
                            }
                            else
                            {
                                foreach (var priceTypeKey in PriceTypeDictionarysCYB_0)
                                {
                                    e.Items.Add(priceTypeKey.Value);
                                }
                            }
                        }
                        else
                        {
                            foreach (var priceTypeKey in PriceTypeDictionarysSZ)
                            {
                                e.Items.Add(priceTypeKey.Value);
                            }
                        }
                    }
                    else if (item.MarketNo == 1 && CommFunc.StockInfoCheck_SH(item.ReportCode, item.MarketNo)) //沪市
                    { //根据代码是否沪股通查询（存疑）
                        foreach (var priceTypeKey in PriceTypeDictionarysCYB_0)
                        {
                            e.Items.Add(priceTypeKey.Value);
                        }
                    }
                    else if (item.MarketNo == 1 && item.isKcb)
                    {
                        foreach (var priceTypeKey in PriceTypeDictionarysKC)
                        {
                            e.Items.Add(priceTypeKey.Value);
                        }
                    } 
                }
            }
        }

        //价格方式
        private void cboPriceMode_ValueChanged(object sender, EventArgs e)
        {
            // Applies the first combo to rows where getIsBid is 0. It resets that side's spinner
            // and recomputes prices, then either pushes the three market combos' current values
            // (mode "m") or, outside HK, resets rows with direction 1, 3, 30 or 5 to the limit
            // type. The direct handler calls pass null, which those handlers never read.
            ReSetNudIncrease("r", Convert.ToChar(cboPriceMode.Value));
            SetPriceValue("r", Convert.ToChar(cboPriceMode.Value));
            if (cboPriceMode.Value == "m")
            {
                cboPriceTypeSH_ValueChanged(null, null);//设置报价类型中沪市的市价
                cboPriceTypeSZ_ValueChanged(null, null);//设置报价类型中深市的市价
                cboPriceTypeKC_ValueChanged(null, null);//设置报价类型中科创板的市价
            }
            else//价格方式不选择市价时，将价格类型设为限价委托
            {
                if (!_isHk) //港股无价格类型
                {
                    foreach (EntrustChangeEntity item in _viewList)
                    {
                        if (item.EntrustDirect == 1 || item.EntrustDirect == 3 || item.EntrustDirect == 30 || item.EntrustDirect == 5)
                        {
                            item.PriceTypeID = '0';
                            item.PriceType = "限价委托，输入价格";
                            item.SetCheckResult(isinsTrade);
                        }
                    }
                    gcEntrust.RefreshDataSource();
                }
            }
        }

        private void cboPriceModeM_ValueChanged(object sender, EventArgs e)
        {
            // Second-combo twin of cboPriceMode_ValueChanged, keyed by "3" and nudIncreaseM. Its
            // reset loop covers directions 2, 4, 31 and 6.
            ReSetNudIncrease("3", Convert.ToChar(cboPriceModeM.Value));
            SetPriceValue("3", Convert.ToChar(cboPriceModeM.Value));
            if (cboPriceModeM.Value == "m")
            {
                cboPriceTypeSH_ValueChanged(null, null);//设置报价类型中沪市的市价
                cboPriceTypeSZ_ValueChanged(null, null);//设置报价类型中深市的市价
                cboPriceTypeKC_ValueChanged(null, null);//设置报价类型中科创板的市价
            }
            else//价格方式不选择市价时，将价格类型设为限价委托
            {
                if (!_isHk) //港股无价格类型
                {
                    foreach (EntrustChangeEntity item in _viewList)
                    {
                        if (item.EntrustDirect == 2 || item.EntrustDirect == 4 || item.EntrustDirect == 31 || item.EntrustDirect == 6)
                        {
                            item.PriceTypeID = '0';
                            item.PriceType = "限价委托，输入价格";
                            item.SetCheckResult(isinsTrade);
                        }
                    }
                    gcEntrust.RefreshDataSource();
                }
            }
        }
        /// <summary>
        /// A spinner change re-runs each matching row's current mode, so the new increase applies
        /// without changing the mode.
        /// </summary>
        private void nudIncreaseM_ValueChanged(object sender, EventArgs e)
        {
            SetPriceValueIncrease("3");
        }

        private void nudIncrease_ValueChanged(object sender, EventArgs e)
        {
            SetPriceValueIncrease("r");
        }
        /// <summary>
        /// 重置价格增幅
        /// </summary>
        private void ReSetNudIncrease(string type, char pricePlace)
        {
            // Modes 'z', 't', 'c', 'd' and 'm' hide the spinner; every other mode shows it. Either
            // way the value goes back to 0, so switching modes never carries an old increase over.
            // type "r" targets nudIncrease and "3" targets nudIncreaseM; any other string changes
            // nothing.
            if (pricePlace == 'z' || pricePlace == 't' || pricePlace == 'c' || pricePlace == 'd' || pricePlace == 'm')
            {
                if (type == "r")
                {
                    nudIncrease.Visible = false;
                    nudIncrease.Value = 0;
                }
                if (type == "3")
                {
                    nudIncreaseM.Visible = false;
                    nudIncreaseM.Value = 0;
                }
            }
            else
            {
                if (type == "r")
                {
                    nudIncrease.Visible = true;
                    nudIncrease.Value = 0;
                }
                if (type == "3")
                {
                    nudIncreaseM.Visible = true;
                    nudIncreaseM.Value = 0;
                }
            }
        }
        /// <summary>
        /// 设置报价
        /// </summary>
        private void SetPriceValue(string PriceMode, char PriceModeKey)
        {
            // Reprices each row on the chosen side: "r" takes rows where getIsBid gives 0, "3"
            // rows where it gives 1. Mode 'm' is applied only to rows passing CYB_StockInfoCheck;
            // others keep their price and mode text. The key must be in PriceModeDictionarys,
            // because priceModeKey.Value is read for every matching row.
            LocalDictionary priceModeKey = PriceModeDictionarys.Find(p => p.Key == PriceModeKey);
            foreach (var item in _viewList)
            {
                if (((PriceMode == "r") && SpotEntrustDirectComm.getIsBid(item.EntrustDirect) == 0)
                    || ((PriceMode == "3") && SpotEntrustDirectComm.getIsBid(item.EntrustDirect) == 1))
                {
                    if (PriceModeKey != 'm' || CommFunc.CYB_StockInfoCheck(item.ReportCode, item.MarketNo,false))
                    {
                        initPrice(PriceModeKey, item);
                        item.PriceMode = priceModeKey.Value;
                    }
                }
            }
            gcEntrust.RefreshDataSource();
        }
        /// <summary>
        /// 设置报价增幅
        /// </summary>
        private void SetPriceValueIncrease(string PriceMode)
        {
            // Re-applies each matching row's current mode by mapping its PriceMode text back to a
            // key. The row's text must be one of the PriceModeDictionarys values, because a miss
            // leaves priceModeKey null and reading Key throws.
            foreach (var item in _viewList)
            {
                if (((PriceMode == "r") && SpotEntrustDirectComm.getIsBid(item.EntrustDirect) == 0)
                    || ((PriceMode == "3") && SpotEntrustDirectComm.getIsBid(item.EntrustDirect) == 1))
                {
                    LocalDictionary priceModeKey = PriceModeDictionarys.Find(p => p.Value == item.PriceMode);
                    char PriceModeKey = priceModeKey.Key;
                    initPrice(PriceModeKey, item);
                    item.PriceMode = priceModeKey.Value;
                }
            }
            gcEntrust.RefreshDataSource();
        }

        /// <summary>
        /// 全选框状态
        /// </summary>
        private CheckState getAllCheckState()
        {
            // Three-way summary of Selected: an empty list or no selection gives Unchecked, a mix
            // gives Indeterminate, and all selected gives Checked. For example, three rows with
            // two selected return Indeterminate.
            if (_viewList.Count == 0)
            {
                return CheckState.Unchecked;
            }
            bool anySelected = _viewList.Exists(assetTemp => assetTemp.Selected);
            bool anyUnselected = _viewList.Exists(assetTemp => !assetTemp.Selected);
            if (anySelected && anyUnselected)
            {
                return CheckState.Indeterminate;
            }
            if (anyUnselected)
            {
                return CheckState.Unchecked;
            }
            return CheckState.Checked;
        }

        /// <summary>
        /// 全选/全不选
        /// </summary>
        private void ckbAllIns_CheckedChanged(object sender, EventArgs e)
        {
            // Indeterminate, which getAllCheckState sets for mixed rows, leaves the rows as they
            // are; otherwise Checked is copied to every row's Selected.
            if (ckbAllIns.CheckState != CheckState.Indeterminate)
            {
                _viewList.ForEach(o => o.Selected = ckbAllIns.Checked);
                gcEntrust.RefreshDataSource();
            }
        }

        /// <summary>
        /// 行情涨跌停价是否可用
        /// </summary>
        private static bool hasLimitPrice(IQuotationCache h5)
        {
            // Clamping needs a valid quote with both limits nonzero. A zero up limit, for example,
            // would pull every positive price down to 0.
            return h5 != null && !h5.IsNull() && h5.Valid
                && !NumberHelper.DoubleEqualZero(h5.UplimitedPrice)
                && !NumberHelper.DoubleEqualZero(h5.DownlimitedPrice);
        }

        /// <summary>
        /// 确认改单
        /// </summary>
        private void btnOks_Click(object sender, EventArgs e)
        {
            // Builds the batch in order. Rows must be selected and differ from their old price,
            // price type or protect price. Zero-price rows are then dropped (HK always, other rows
            // only on limit type '0'). The instruction-price check follows when isinsTrade, then
            // limit clamping when ckbUpDowmPeice is checked. Adjustments are written to the row
            // objects, so the grid shows them too.
            bool isHkOrder = false;
            List<BatchChangeOrderEntity> orders = new List<BatchChangeOrderEntity>();
            foreach (EntrustChangeEntity item in _viewList)
            {
                if (!item.Selected)
                {
                    continue;
                }
                if (item.EntrustPrice == item.OldEntrustPrice && item.PriceTypeID == item.OldPriceTypeID
                    && item.ProtectEntrustPrice == item.OldProtectEntrustPrice)
                {
                    continue;
                }
                // isHkOrder becomes true once a market 35 or 36 row is reached and stays true for
                // the rest of the loop. After the loop it chooses ChangeOrderBat over
                // BasketChangeOrder for the whole batch.
                if (item.MarketNo == 35 || item.MarketNo == 36)
                {
                    isHkOrder = true;
                }
                if (isHkOrder && InsComm.DoubleEqualZero(item.EntrustPrice))
                {
                    continue;
                }
                // A zero price on a non-limit type is kept, because market-type orders carry a
                // zero entrust price after initPrice or initPriceType.
                if (!isHkOrder && InsComm.DoubleEqualZero(item.EntrustPrice) && item.PriceTypeID == '0')
                {
                    continue;
                }
                // Runs only when both prices are nonzero. Example: a direction-1 row at 10.50
                // against insPrice 10.20, with ckbOverInsPrice unchecked, becomes 10.20. If
                // OldEntrustPrice was 10.20, the row is then dropped as unchanged.
                if (isinsTrade && !InsComm.DoubleEqualZero(item.insPrice) && !InsComm.DoubleEqualZero(item.EntrustPrice))
                {
                    bool isBuy = item.EntrustDirect == 1 || item.EntrustDirect == 3 || item.EntrustDirect == 30 || item.EntrustDirect == 5;
                    bool isSell = item.EntrustDirect == 2 || item.EntrustDirect == 4 || item.EntrustDirect == 31 || item.EntrustDirect == 6;
                    // A buy above, or a sell below, the instruction price is dropped when the box
                    // is checked. When it is not, the price is capped at the instruction price, and
                    // the row is dropped if that leaves it unchanged.
                    if ((isBuy && item.EntrustPrice > item.insPrice) || (isSell && item.EntrustPrice < item.insPrice))
                    {
                        if (ckbOverInsPrice.Checked)
                        {
                            continue;
                        }
                        item.EntrustPrice = item.insPrice;
                        if (item.EntrustPrice == item.OldEntrustPrice)
                        {
                            continue;
                        }
                    }
                }
                // With ckbUpDowmPeice checked, rows without usable limits are dropped and the rest
                // are pulled inside the band. Example: with limits 11.00 and 9.00, a price of
                // 11.30 becomes 11.00 and 8.50 becomes 9.00.
                if (ckbUpDowmPeice.Checked && !InsComm.DoubleEqualZero(item.EntrustPrice))
                {
                    if (!hasLimitPrice(item.H5Cache))
                    {
                        continue;
                    }
                    if (item.EntrustPrice > item.H5Cache.UplimitedPrice)
                    {
                        item.EntrustPrice = item.H5Cache.UplimitedPrice;
                    }
                    if (item.EntrustPrice < item.H5Cache.DownlimitedPrice)
                    {
                        item.EntrustPrice = item.H5Cache.DownlimitedPrice;
                    }
                }
                // Protect prices pass through the same band. A row with a protect price but no
                // usable limits is dropped even when its entrust price is zero.
                if (ckbUpDowmPeice.Checked && !InsComm.DoubleEqualZero(item.ProtectEntrustPrice))
                {
                    if (!hasLimitPrice(item.H5Cache))
                    {
                        continue;
                    }
                    if (item.ProtectEntrustPrice > item.H5Cache.UplimitedPrice)
                    {
                        item.ProtectEntrustPrice = item.H5Cache.UplimitedPrice;
                    }
                    if (item.ProtectEntrustPrice < item.H5Cache.DownlimitedPrice)
                    {
                        item.ProtectEntrustPrice = item.H5Cache.DownlimitedPrice;
                    }
                }
                BatchChangeOrderEntity order = new BatchChangeOrderEntity();
                order.EntrustBatchlNo = item.BatchSerialNo;
                order.EntrustSerialNo = item.EntrustId;
                // The original amount is sent; only price fields are changed by this dialog.
                order.EntrustAmount = item.OldEntrustAmount;
                order.ReportCode = item.ReportCode;
                order.StockName = item.StockName;
                order.FundId = item.FundId;
                order.CombiId = item.ComboId;
                order.AssetId = item.AssetId;
                order.EntrustDirection = item.EntrustDirect;
                order.EntrustPriceMode = item.PriceMode;
                order.EntrustPriceType = item.PriceTypeID;
                // For KCB rows on a non-limit type, the order price sent is the protect price
                // rather than the zero entrust price.
                if (item.isKcb && item.PriceTypeID != '0')
                {
                    order.EntrustPrice = item.ProtectEntrustPrice;
                    if (item.PriceTypeID == 'D')
                    {
                        item.PriceTypeID = 'C';
                    }
                    else if (item.PriceTypeID == 'E')
                    {
                        item.PriceTypeID = 'B';
                    }
                }
                else
                {
                    order.EntrustPrice = item.EntrustPrice;
                }
                order.MarketNo = item.MarketNo;
                orders.Add(order);
            }
            // When filtering leaves nothing, the user is told and the dialog stays open.
            if (orders.Count <= 0)
            {
                OMsgBoxUtility.ShowTips(FindForm(), "没有需要改单的委托", true);
                return;
            }
            List<BatchEntrustDialog> results = new List<BatchEntrustDialog>();
            bool success;
            if (isHkOrder)
            {
                // Both calls fill results for the result dialog.
                success = _dbService.ChangeOrderBat(_isAdvice, orders, ref results);
            }
            else
            {
                success = _dbService.BasketChangeOrder(_isAdvice, orders, ref results);
            }
            // On success, results are shown only while isGdShowTip is set, and choosing 'no tips
            // again' there clears it for later. On failure the results are always shown. The
            // dialog closes with OK in both cases.
            if (success)
            {
                if (isGdShowTip)
                {
                    ResultForm.ShowCustomInfo<BatchEntrustDialog>(FindForm(), results, "改单结果", false, "提示", "改单结果", "结果", true);
                    isGdShowTip = !ResultForm.IsNoTipsAgain;
                }
            }
            else
            {
                ResultForm.ShowCustomInfo<BatchEntrustDialog>(FindForm(), results, "改单结果", false, "提示", "改单结果", "结果", true);
            }
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 取消关闭
        /// </summary>
        private void btnCancels_Click(object sender, EventArgs e)
        {
            // Closes without sending anything, but edits already made to the rows stay in the
            // caller's list.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// 选择了价格方式，设置价格
        /// </summary>
        private void initPrice(char pricePlace, EntrustChangeEntity stock)
        {
            // Sets EntrustPrice for one row from a mode key. 'z' keeps the typed price; 't' takes
            // insPrice and falls back to mode '1' when that is zero; 'm' zeroes the price only
            // when supportMarketPriceType passes; 'c' and 'd' take the daily limits; every other
            // key prices from the quote with the side's increase. Every branch except 'z' and an
            // unsupported 'm' calls SetCheckResult.
            if (pricePlace == 'z') //自定义
            {
                return;
            }
            if (pricePlace == 't') //原价
            {
                stock.EntrustPrice = stock.insPrice;
                if (InsComm.DoubleEqualZero(stock.EntrustPrice))
                {
                    // The recursive call prices the row as mode '1' and runs SetCheckResult
                    // itself, so on this path SetCheckResult runs twice.
                    initPrice('1', stock);//以最新价/昨收价
                    stock.PriceMode = "按昨收价";
                }
                stock.SetCheckResult(isinsTrade);
            }
            else if (pricePlace == 'm')  //市价 港股通的才可以选择市价  A股和B股( 可转债按买价左附，卖价右附)
            {
                if (supportMarketPriceType(stock))
                {
                    // A zero price marks a market-type order; btnOks_Click keeps such rows only
                    // when their price type is not '0'.
                    stock.EntrustPrice = 0;
                    stock.PriceMode = "市价";
                    stock.SetCheckResult(isinsTrade);
                }
            }
            else
            {
                // The increase comes from the spinner of the row's side. A direction where
                // getIsBid returns neither 0 nor 1 gets an increase of 0.
                double incerase = 0;
                if (SpotEntrustDirectComm.getIsBid(stock.EntrustDirect) == 0)
                {
                    incerase = nudIncrease.ToDouble();
                }
                else if (SpotEntrustDirectComm.getIsBid(stock.EntrustDirect) == 1)
                {
                    incerase = nudIncreaseM.ToDouble();
                }

                if (pricePlace == 'c' || pricePlace == 'd') //上下限价
                {
                    stock.EntrustPrice = getUpDownLimitPrice(stock.H5Cache, stock.EntrustDirect, pricePlace, incerase);
                }
                else
                {
                    //港股价格计算 涉及到港股数据的都是point的数据
                    if (stock.MarketNo == 35 || stock.MarketNo == 36)//5港股市场code  6特殊板块的港股market_no
                    {
                        // The stock type from the client cache is passed to the HK tick helpers
                        // used for price stepping.
                        var stockType = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(stock.ReportCode, (int)stock.MarketNo, false).StockType;
                        stock.EntrustPrice = GetHkInPriceDirection((int)stock.EntrustDirect, pricePlace, stock.H5Cache, stockType, (int)stock.MarketNo, stock.ReportCode, incerase);
                    }
                    else
                    {
                        stock.EntrustPrice = H5Extend.GetH5PriceNew(stock.H5Cache, stock.EntrustDirect, pricePlace, true, incerase, false);
                    }
                }
                stock.SetCheckResult(isinsTrade);
            }
        }

        /// <summary>
        /// 选择了价格类型，设置价格
        /// </summary>
        private void initPriceType(bool isHK, char priceType, EntrustChangeEntity stock)
        {
            // Keeps mode and type consistent for non-HK rows. Type '0' turns a 市价 row into 自定义 and
            // keeps its price. Any other type zeroes the price, sets 市价, and for KCB rows fetches
            // a protect price from CommFunc.GetKcbProtectPrice. HK rows are not touched.
            if (!isHK)
            {
                if (priceType == '0')
                {
                    if (stock.PriceMode == "市价")
                    {
                        stock.PriceMode = "自定义";
                    }
                }
                else
                {
                    stock.EntrustPrice = 0;
                    stock.PriceMode = "市价";
                    if (stock.isKcb)
                    {
                        stock.ProtectEntrustPrice = CommFunc.GetKcbProtectPrice(stock.ReportCode, stock.MarketNo, stock.H5Cache,
                           stock.EntrustDirect);
                    }
                }
                stock.SetCheckResult(isinsTrade);
            }
        }




        /// <summary>
        /// 计算上下限价
        /// </summary>
        private double getUpDownLimitPrice(IQuotationCache h5, int direct, char pricePlace, double incerase)
        {
            // Returns the up limit for 'c' and the down limit for any other key, or 0 when there
            // is no quote.
            double price; ;
            if (h5 == null || h5.IsNull())
            {
                return 0;
            }
            if (pricePlace == 'c') //上限价
            {
                price = h5.UplimitedPrice;//涨停
            }
            else  //下限价
            {
                price = h5.DownlimitedPrice;//跌停
            }
            return price;
        }




        /// <summary>
        /// 根据价格类型获取港股价格,方向
        /// </summary>
        /// <param name="indexDirection"></param>
        /// <param name="PriceTypeChar"></param>
        /// <param name="QuotationCache"></param>
        /// <param name="incerase">增幅</param>
        /// <returns></returns>
        public static double GetHkInPriceDirection(int indexDirection, char PriceTypeChar, IQuotationCache QuotationCache, int stockType, int marketno, string reportcode, double incerase = 0)
        {
            // Maps a mode key to a book side and depth, prices it with GetHkInPrice, then shifts
            // it by incerase ticks. For direction 2, keys '1' to '6' read side 0 at depth 0 to 5,
            // and '7' to 'b' read side 1 at depth 1 to 5; direction 1 swaps the sides. Any other
            // direction leaves both values at -1, so GetHkInPrice returns 0.
            int buyorsell = -1;
            int buysellnum = -1;
            //buyorsell 0 = 买；1 = 卖
            //buysellnum 0最新价 1=第一档 2=第二档 3=第三档 4=第四档 5=第五档
            if (indexDirection == 2) //买
            {
                switch (PriceTypeChar)
                {
                    case '1':
                        buyorsell = 0; buysellnum = 0; break;
                    case '2':
                        buyorsell = 0; buysellnum = 1; break;
                    case '3':
                        buyorsell = 0; buysellnum = 2; break;
                    case '4':
                        buyorsell = 0; buysellnum = 3; break;
                    case '5':
                        buyorsell = 0; buysellnum = 4; break;
                    case '6':
                        buyorsell = 0; buysellnum = 5; break;
                    case '7':
                        buyorsell = 1; buysellnum = 1; break;
                    case '8':
                        buyorsell = 1; buysellnum = 2; break;
                    case '9':
                        buyorsell = 1; buysellnum = 3; break;
                    case 'a':
                        buyorsell = 1; buysellnum = 4; break;
                    case 'b':
                        buyorsell = 1; buysellnum = 5; break;
                }
            }
            else if (indexDirection == 1)//卖
            {
                switch (PriceTypeChar)
                {
                    case '1':
                        buyorsell = 1; buysellnum = 0; break;
                    case '2':
                        buyorsell = 1; buysellnum = 1; break;
                    case '3':
                        buyorsell = 1; buysellnum = 2; break;
                    case '4':
                        buyorsell = 1; buysellnum = 3; break;
                    case '5':
                        buyorsell = 1; buysellnum = 4; break;
                    case '6':
                        buyorsell = 1; buysellnum = 5; break;
                    case '7':
                        buyorsell = 0; buysellnum = 1; break;
                    case '8':
                        buyorsell = 0; buysellnum = 2; break;
                    case '9':
                        buyorsell = 0; buysellnum = 3; break;
                    case 'a':
                        buyorsell = 0; buysellnum = 4; break;
                    case 'b':
                        buyorsell = 0; buysellnum = 5; break;
                }
            }
            double price = GetHkInPrice(buyorsell, buysellnum, QuotationCache, stockType, marketno);//获取价格
            double hktIntervalsHelper = 0;
            // The tick comes from GetHongKongPriceInterval for that price. Example: a tick of 0.01
            // with incerase 3 gives a = 0.03 before MinPriceCut. The result is price - a, except
            // for direction 1, which gets price + a.
            hktIntervalsHelper = Convert.ToDouble(HKTIntervalsHelper.GetHongKongPriceInterval((double)price, reportcode, marketno));//获取最小价格
            var a = hktIntervalsHelper * incerase;
            a = NumberHelper.MinPriceCut(a, hktIntervalsHelper);
            return (indexDirection != 1) ? (price - a) : (price + a);
        }

        /// <summary>
        /// 根据价格类型获取港股确定的价格
        /// </summary>
        /// <param name="buyorsell"> 0 = 买；1 = 卖</param>
        /// <param name="buysellnum"> 0最新价 1=第一档 2=第二档 3=第三档 4=第四档 5=第五档</param>
        /// <param name="QuotationCache">h5行情缓存</param>
        /// <param name="stockType">港股通和港股的一些匹配规则不一样</param>
        /// <returns></returns>
        public static double GetHkInPrice(int buyorsell, int buysellnum, IQuotationCache QuotationCache, int stockType, int marketNo)
        {
            //缓存为空
            if (QuotationCache == null || QuotationCache.IsNull())
            {
                // Depth 0 returns the last price, or the previous close when the last price is 0.
                // Depths 1 to 5 start from BidPrice1 or SalePrice1 and take one
                // GetHongKongNextPrice step per extra level, passing false on side 0 and true on
                // side 1. Example: depth 3 on side 0 steps twice from BidPrice1. A zero first
                // price, a non-positive step, or a side or depth out of range returns 0.
                return 0;
            }
            double price;
            //委托价根据 价格类型获取价格
            if (buysellnum == 0)
            {
                if (QuotationCache.LastPrice == 0) //最新价=0 时取昨收价
                {
                    return QuotationCache.PreClosePrice;
                }
                return QuotationCache.LastPrice;
            }
            if (buyorsell == 0) //买
            {
                if (QuotationCache.BidPrice1 == 0)
                {
                    return 0;
                }
                if (buysellnum == 1)
                {
                    return QuotationCache.BidPrice1;
                }
                price = HKTIntervalsHelper.GetHongKongNextPrice((double)QuotationCache.BidPrice1, false, stockType, marketNo);
                if (price <= 0)
                {
                    return 0;
                }
                if (buysellnum == 2)
                {
                    return price;
                }
                price = HKTIntervalsHelper.GetHongKongNextPrice(price, false, stockType, marketNo);
                if (price <= 0)
                {
                    return 0;
                }
                if (buysellnum == 3)
                {
                    return price;
                }
                price = HKTIntervalsHelper.GetHongKongNextPrice(price, false, stockType, marketNo);
                if (price <= 0)
                {
                    return 0;
                }
                if (buysellnum == 4)
                {
                    return price;
                }
                price = HKTIntervalsHelper.GetHongKongNextPrice(price, false, stockType, marketNo);
                if (price <= 0)
                {
                    return 0;
                }
                if (buysellnum == 5)
                {
                    return price;
                }
            }
            else if (buyorsell == 1) //卖
            {
                if (QuotationCache.SalePrice1 == 0)
                {
                    return 0;
                }
                if (buysellnum == 1)
                {
                    return QuotationCache.SalePrice1;
                }
                price = HKTIntervalsHelper.GetHongKongNextPrice((double)QuotationCache.SalePrice1, true, stockType, marketNo);
                if (price <= 0)
                {
                    return 0;
                }
                if (buysellnum == 2)
                {
                    return price;
                }
                price = HKTIntervalsHelper.GetHongKongNextPrice(price, true, stockType, marketNo);
                if (price <= 0)
                {
                    return 0;
                }
                if (buysellnum == 3)
                {
                    return price;
                }
                price = HKTIntervalsHelper.GetHongKongNextPrice(price, true, stockType, marketNo);
                if (price <= 0)
                {
                    return 0;
                }
                if (buysellnum == 4)
                {
                    return price;
                }
                price = HKTIntervalsHelper.GetHongKongNextPrice(price, true, stockType, marketNo);
                if (price <= 0)
                {
                    return 0;
                }
                if (buysellnum == 5)
                {
                    return price;
                }
            }
            return 0;
        }


        /// <summary>
        /// 获取方向
        /// </summary>
        private static int getIsBid(int direct)
        {
            // Splits direction codes into 0 and 1, and returns -1 for any code not listed.
            if (direct == 1 || direct == 3 || direct == 5 || direct == 32 || direct == 35)
                return 0;
            else if (direct == 2 || direct == 4 || direct == 6 || direct == 33 || direct == 34)
                return 1;
            return -1;
        }
        /// <summary>
        /// 获取股票最小报价
        /// </summary>
        public double GetMinPrice(string marketid, string stocktype, string direct)
        {
            // Convert.ToInt32 throws FormatException on non-numeric text. A null InsBusinessEntity
            // yields 0.
            int intmarketid = Convert.ToInt32(marketid);
            int intmstocktype = Convert.ToInt32(stocktype);
            int intdirect = Convert.ToInt32(direct);
            InsBusinessEntity InsBusinessEntity = BusinessComm.GetInsBusiness(intmarketid, intmstocktype, intdirect, "");
            if (InsBusinessEntity != null)
                return InsBusinessEntity.PriceInterval;
            return 0d;
        }
        #endregion
        #region 价格类型、价格方式处理
        /// <summary>
        /// 价格方式列表
        /// </summary>
        public List<LocalDictionary> GetPriceMode()
        {
            // List order is combo order, and 'z' is always first, so ItemIndex 0 in
            // OnLoadPriceMode selects 自定义. 't' exists only for instruction trades. HK then gets
            // only '1', '2' and '7', which are keys GetHkInPriceDirection maps. The keys are the
            // codes initPrice and ReSetNudIncrease switch on.
            List<LocalDictionary> temDic = new List<LocalDictionary>();
            temDic.Add(new LocalDictionary() { Key = 'z', Value = "自定义" });
            if (isinsTrade)
                temDic.Add(new LocalDictionary() { Key = 't', Value = _isBasket ? "按篮子金额" : "按原金额" });
            temDic.Add(new LocalDictionary() { Key = '1', Value = "按昨收价" });
            if (!_isHk)
            {
                temDic.Add(new LocalDictionary() { Key = '2', Value = "买二" });
                temDic.Add(new LocalDictionary() { Key = '3', Value = "买三" });
                temDic.Add(new LocalDictionary() { Key = '4', Value = "买四" });
                temDic.Add(new LocalDictionary() { Key = '5', Value = "买五" });
                temDic.Add(new LocalDictionary() { Key = '6', Value = "卖负一" });
                temDic.Add(new LocalDictionary() { Key = '7', Value = "卖负二" });
                temDic.Add(new LocalDictionary() { Key = '8', Value = "卖负三" });
                temDic.Add(new LocalDictionary() { Key = '9', Value = "卖负四" });
                temDic.Add(new LocalDictionary() { Key = 'a', Value = "卖负五" });
                temDic.Add(new LocalDictionary() { Key = 'b', Value = "卖负六" });
                temDic.Add(new LocalDictionary() { Key = 'c', Value = "上限价" });
                temDic.Add(new LocalDictionary() { Key = 'd', Value = "下限价" });
                temDic.Add(new LocalDictionary() { Key = 'm', Value = "市价" });
            }
            else
            {
                temDic.Add(new LocalDictionary() { Key = '2', Value = "买二" });
                temDic.Add(new LocalDictionary() { Key = '7', Value = "卖负二" });
            }
            return temDic;
        }

        /// <summary>
        /// 沪市价格类型列表常量
        /// </summary>
        public List<LocalDictionary> GetSHPriceType()
        {
            // Each price-type list puts the limit type '0' first, so ItemIndex 0 in
            // OnLoadPriceType selects the limit entry.
            List<LocalDictionary> temDic = new List<LocalDictionary>();
            temDic.Add(new LocalDictionary() { Key = '0', Value = "限价委托，输入价格" });
            temDic.Add(new LocalDictionary() { Key = 'A', Value = "最优五档即时成交剩余转限价" });
            return temDic;
        }

        /// <summary>
        /// 深市价格类型列表常量
        /// </summary>
        public List<LocalDictionary> GetSZPriceType()
        {
            List<LocalDictionary> temDic = new List<LocalDictionary>();
            temDic.Add(new LocalDictionary() { Key = '0', Value = "限价委托，输入价格" });
            temDic.Add(new LocalDictionary() { Key = 'A', Value = "最优五档即时成交剩余转限价" });
            temDic.Add(new LocalDictionary() { Key = 'C', Value = "本方最优价格委托" });
            temDic.Add(new LocalDictionary() { Key = 'D', Value = "即时成交剩余撤销委托" });
            temDic.Add(new LocalDictionary() { Key = 'E', Value = "全额成交或撤销委托" });
            temDic.Add(new LocalDictionary() { Key = 'F', Value = "最优五档即时成交剩余撤销委托" });
            return temDic;
        }

        /// <summary>
        /// 科创板价格类型列表常量
        /// </summary>
        public List<LocalDictionary> GetKCPriceType()
        {
            // The KC list has no 'C' or 'F' entry, so those types cannot be chosen for KCB rows.
            List<LocalDictionary> temDic = new List<LocalDictionary>
            {
                new LocalDictionary(){Key = '0', Value = "限价委托，输入价格"},
                new LocalDictionary(){Key = 'A', Value = "最优五档即时成交剩余转限价"},
                new LocalDictionary(){Key = 'D', Value = "即时成交剩余撤销委托"},
                new LocalDictionary(){Key = 'E', Value = "全额成交或撤销委托"},
            };
            return temDic;
        }

        /// <summary>
        /// 沪深股通价格类型列表常量
        /// </summary>
        public List<LocalDictionary> GetCYBPriceType(bool priceType_0 = false)
        {
            // With true, only the limit entry is returned; that result is stored as
            // PriceTypeDictionarysCYB_0.
            List<LocalDictionary> temDic = new List<LocalDictionary>();
            temDic.Add(new LocalDictionary() { Key = '0', Value = "限价委托，输入价格" });
            if (!priceType_0)
            {
                temDic.Add(new LocalDictionary() { Key = 'A', Value = "最优五档即时成交剩余转限价" });
                temDic.Add(new LocalDictionary() { Key = 'C', Value = "本方最优价格委托" });
                temDic.Add(new LocalDictionary() { Key = 'D', Value = "即时成交剩余撤销委托" });
                temDic.Add(new LocalDictionary() { Key = 'E', Value = "全额成交或撤销委托" });
                temDic.Add(new LocalDictionary() { Key = 'F', Value = "最优五档即时成交剩余撤销委托" });
            }
            return temDic;
        }

        /// <summary>
        /// 港股通价格类型列表常量
        /// </summary>
        public List<LocalDictionary> GetHKTPriceType()
        {
            // For HK rows, CellValueChanged maps PriceType text back to a key only through these
            // 'S' and 'N' entries.
            List<LocalDictionary> temDic = new List<LocalDictionary>();
            temDic.Add(new LocalDictionary() { Key = 'S', Value = "竞价限价盘" });
            temDic.Add(new LocalDictionary() { Key = 'N', Value = "增强限价盘" });
            return temDic;
        }
        #endregion

        /// <summary>
        /// Disposes the designer container, which owns resultToolTip, before the base form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a bottom panel with the two check boxes and buttons, a top panel with
        /// the side combos, increase spinners and price-type panel, and the grid filling the rest.
        /// All grid and button events are wired here. The combo ValueChanged handlers are wired
        /// later, in OnLoadPriceMode and OnLoadPriceType.
        /// </summary>
        private void InitializeComponent()
        {
            OrderPanel = new OPanel();
            ckbOverInsPrice = new OCheckBox();
            ckbUpDowmPeice = new OCheckBox();
            btnCancels = new OFlatButtonH30();
            btnOks = new OFlatButtonH30();
            ckbAllIns = new OCheckBox();
            gcEntrust = new OGridControl();
            gvEntrust = new OGridView();
            oSeparateLabelDown = new OSeparateLabel();
            oSeparateLabelUp = new OSeparateLabel();
            PricePanel = new OPanel();
            oLabelSeparatorLine1 = new OLabelSeparatorLine();
            pnlPriceType = new OPanel();
            cboPriceTypeKC = new OLabelComboBox();
            lblPrice = new OLabelSeparatorLine();
            cboPriceTypeSZ = new OLabelComboBox();
            cboPriceTypeSH = new OLabelComboBox();
            nudIncreaseM = new OLabelNumericUpDown();
            nudIncrease = new OLabelNumericUpDown();
            cboPriceModeM = new OLabelComboBox();
            cboPriceMode = new OLabelComboBox();
            OrderPanel.SuspendLayout();
            components = new Container();
            resultToolTip = new OToolTip(components);
            ((ISupportInitialize)gcEntrust).BeginInit();
            ((ISupportInitialize)gvEntrust).BeginInit();
            PricePanel.SuspendLayout();
            pnlPriceType.SuspendLayout();
            SuspendLayout();
            // 
            // OrderPanel
            // 
            OrderPanel.BackColorStyle = PnlBackColorEnum.BackColor4;
            OrderPanel.BorderLineStyle = ButtonBorderStyle.None;
            OrderPanel.Controls.Add(ckbOverInsPrice);
            OrderPanel.Controls.Add(ckbUpDowmPeice);
            OrderPanel.Controls.Add(btnCancels);
            OrderPanel.Controls.Add(btnOks);
            OrderPanel.Dock = DockStyle.Bottom;
            OrderPanel.Location = new Point(0, 427);
            OrderPanel.Name = "OrderPanel";
            OrderPanel.Size = new Size(848, 37);
            OrderPanel.TabIndex = 24;
            // 
            // Check_IsOverInsPrice
            // 
            ckbOverInsPrice.AutoSize = false;
            ckbOverInsPrice.Location = new Point(20, 10);
            ckbOverInsPrice.Name = "Check_IsOverInsPrice";
            ckbOverInsPrice.Size = new Size(160, 16);
            ckbOverInsPrice.TabIndex = 12;
            ckbOverInsPrice.Text = "节省涨跌停/超原价时，不委托";
            ckbOverInsPrice.UseVisualStyleBackColor = false;
            // 
            // Check_IsUpDowmPeice
            // 
            ckbUpDowmPeice.AutoSize = false;
            ckbUpDowmPeice.Location = new Point(200, 10);
            ckbUpDowmPeice.Name = "Check_IsUpDowmPeice";
            ckbUpDowmPeice.Size = new Size(180, 16);
            ckbUpDowmPeice.TabIndex = 13;
            ckbUpDowmPeice.Text = "程序检查是否超过涨跌幅限制";
            ckbUpDowmPeice.UseVisualStyleBackColor = false;
            // 
            // btnCancels
            // 
            btnCancels.DialogName = null;
            btnCancels.EButtonType = EButtonTypeH30.次级按钮;
            btnCancels.Font = new Font("微软雅黑", 10F);
            btnCancels.Location = new Point(728, 4);
            btnCancels.MenuName2 = null;
            btnCancels.MenuName3 = null;
            btnCancels.Name = "btnCancels";
            btnCancels.Size = new Size(76, 30);
            btnCancels.TabIndex = 15;
            btnCancels.Text = "取消关闭";
            btnCancels.Click += btnCancels_Click;
            // 
            // btnOks
            // 
            btnOks.DialogName = null;
            btnOks.EButtonType = EButtonTypeH30.主按钮;
            btnOks.EnabledValidate = true;
            btnOks.Font = new Font("微软雅黑", 10F);
            btnOks.Location = new Point(641, 4);
            btnOks.MenuName2 = null;
            btnOks.MenuName3 = null;
            btnOks.Name = "btnOks";
            btnOks.Size = new Size(76, 30);
            btnOks.TabIndex = 14;
            btnOks.Text = "确认改单";
            btnOks.Click += btnOks_Click;
            // 
            // Check_IsAll
            // 
            ckbAllIns.AutoSize = false;
            ckbAllIns.Checked = true;
            ckbAllIns.CheckState = CheckState.Checked;
            ckbAllIns.Location = new Point(11, 149);
            ckbAllIns.Name = "Check_IsAll";
            ckbAllIns.Size = new Size(16, 16);
            ckbAllIns.TabIndex = 117;
            ckbAllIns.UseVisualStyleBackColor = false;
            ckbAllIns.CheckedChanged += ckbAllIns_CheckedChanged;
            // 
            // gcEntrust
            // 
            gcEntrust.Dock = DockStyle.Fill;
            gcEntrust.IsDrawBottomLine = false;
            gcEntrust.Location = new Point(0, 144);
            gcEntrust.MainView = gvEntrust;
            gcEntrust.Margin = new Padding(0);
            gcEntrust.Name = "gcEntrust";
            gcEntrust.Size = new Size(848, 282);
            gcEntrust.TabIndex = 0;
            gcEntrust.UseDisabledStatePainter = false;
            gcEntrust.ViewCollection.AddRange(new BaseView[] { gvEntrust });
            // 
            // gvEntrust  
            // 
            gvEntrust.GridControl = gcEntrust;
            gvEntrust.IsCustomSort = false;
            gvEntrust.Name = "gvEntrust";
            gvEntrust.OFindControlView = null;
            gvEntrust.RefreshDataAction = null;
            gvEntrust.RowMouseLeave += gvEntrust_RowMouseLeave;
            gvEntrust.ImageCellCustomImage += gvEntrust_ImageCellCustomImage;
            gvEntrust.CustomCellComboBoxItems += gvEntrust_CustomCellComboBoxItems;
            gvEntrust.CustomDrawCell += gvEntrust_CustomDrawCell;
            gvEntrust.CustomRowCellEdit += gvEntrust_CustomRowCellEdit;
            gvEntrust.ShownEditor += gvEntrust_ShownEditor;
            gvEntrust.ShowingEditor += gvEntrust_ShowingEditor;
            gvEntrust.CellValueChanged += gvEntrust_CellValueChanged;
            gvEntrust.CellValueChanging += gvEntrust_CellValueChanging;
            gvEntrust.MouseMove += gvEntrust_MouseMove;
            // OLable
            // 
            oSeparateLabelDown.Dock = DockStyle.Bottom;
            oSeparateLabelDown.Location = new Point(0, 426);
            oSeparateLabelDown.Name = "OLable";
            oSeparateLabelDown.SeparateLine3 = OBorderColorStyle.Border2;
            oSeparateLabelDown.Size = new Size(848, 1);
            oSeparateLabelDown.TabIndex = 7;
            oSeparateLabelDown.UseBorderColorStyle = true;
            // 
            // oSeparateLabelUp
            // 
            oSeparateLabelUp.Dock = DockStyle.Top;
            oSeparateLabelUp.Location = new Point(0, 143);
            oSeparateLabelUp.Name = "oSeparateLabelUp";
            oSeparateLabelUp.SeparateLine3 = OBorderColorStyle.Border2;
            oSeparateLabelUp.Size = new Size(848, 1);
            oSeparateLabelUp.TabIndex = 7;
            oSeparateLabelUp.UseBorderColorStyle = true;
            // 
            // PricePanel
            // 
            PricePanel.BackColorStyle = PnlBackColorEnum.BackColor4;
            PricePanel.BorderLineStyle = ButtonBorderStyle.None;
            PricePanel.Controls.Add(oLabelSeparatorLine1);
            PricePanel.Controls.Add(pnlPriceType);
            PricePanel.Controls.Add(nudIncreaseM);
            PricePanel.Controls.Add(nudIncrease);
            PricePanel.Controls.Add(cboPriceModeM);
            PricePanel.Controls.Add(cboPriceMode);
            PricePanel.Dock = DockStyle.Top;
            PricePanel.Location = new Point(0, 33);
            PricePanel.Name = "PricePanel";
            PricePanel.Size = new Size(848, 110);
            PricePanel.TabIndex = 25;
            // 
            // oLabelSeparatorLine1
            // 
            oLabelSeparatorLine1.BackColorStyle = OUserControl.UserctrlBackColorEnums.BackColor2;
            oLabelSeparatorLine1.Font = new Font("微软雅黑", 9F);
            oLabelSeparatorLine1.IsLineVisible = false;
            oLabelSeparatorLine1.LabelInterval = 0;
            oLabelSeparatorLine1.LabelText = "价格";
            oLabelSeparatorLine1.LineInterval = 0;
            oLabelSeparatorLine1.LineLabelInterval = 0;
            oLabelSeparatorLine1.LineSize = new Size(1, 5);
            oLabelSeparatorLine1.LineStyle = LineType.NoLine;
            oLabelSeparatorLine1.Location = new Point(11, 6);
            oLabelSeparatorLine1.Margin = new Padding(3, 4, 3, 4);
            oLabelSeparatorLine1.MaximumSize = new Size(1300, 23);
            oLabelSeparatorLine1.MinimumSize = new Size(100, 23);
            oLabelSeparatorLine1.Name = "label4";
            oLabelSeparatorLine1.Size = new Size(299, 23);
            oLabelSeparatorLine1.SkinType = SkinType.Default;
            oLabelSeparatorLine1.TabIndex = 25;
            oLabelSeparatorLine1.TabStop = false;
            // 
            // pnlPriceType
            // 
            pnlPriceType.BackColorStyle = PnlBackColorEnum.BackColor4;
            pnlPriceType.BorderLineStyle = ButtonBorderStyle.None;
            pnlPriceType.Controls.Add(cboPriceTypeKC);
            pnlPriceType.Controls.Add(lblPrice);
            pnlPriceType.Controls.Add(cboPriceTypeSZ);
            pnlPriceType.Controls.Add(cboPriceTypeSH);
            pnlPriceType.Location = new Point(377, 3);
            pnlPriceType.Name = "pnlPriceType";
            pnlPriceType.Padding = new Padding(0, 3, 0, 0);
            pnlPriceType.Size = new Size(468, 105);
            pnlPriceType.TabIndex = 24;
            // 
            // cboPriceTypeKC
            // 
            cboPriceTypeKC.Font = new Font("微软雅黑", 10F);
            cboPriceTypeKC.LabelText = "科创";
            cboPriceTypeKC.Location = new Point(228, 33);
            cboPriceTypeKC.Margin = new Padding(2, 10, 4, 5);
            cboPriceTypeKC.Name = "cboPriceTypeKC";
            cboPriceTypeKC.Size = new Size(220, 28);
            cboPriceTypeKC.TabIndex = 16;
            cboPriceTypeKC.Visible = false;
            // 
            // lblPrice
            // 
            lblPrice.BackColorStyle = OUserControl.UserctrlBackColorEnums.BackColor2;
            lblPrice.Dock = DockStyle.Top;
            lblPrice.Font = new Font("微软雅黑", 9F);
            lblPrice.IsLineVisible = false;
            lblPrice.LabelInterval = 0;
            lblPrice.LabelText = "价格类型";
            lblPrice.LineInterval = 0;
            lblPrice.LineLabelInterval = 0;
            lblPrice.LineSize = new Size(1, 5);
            lblPrice.LineStyle = LineType.NoLine;
            lblPrice.Location = new Point(0, 3);
            lblPrice.Margin = new Padding(3, 4, 3, 4);
            lblPrice.MaximumSize = new Size(1300, 23);
            lblPrice.MinimumSize = new Size(100, 23);
            lblPrice.Name = "label3";
            lblPrice.Size = new Size(468, 23);
            lblPrice.SkinType = SkinType.Default;
            lblPrice.TabIndex = 15;
            lblPrice.TabStop = false;
            // 
            // cboPriceTypeSZ
            // 
            cboPriceTypeSZ.Font = new Font("微软雅黑", 10F);
            cboPriceTypeSZ.LabelText = "深市";
            cboPriceTypeSZ.Location = new Point(2, 66);
            cboPriceTypeSZ.Margin = new Padding(2, 10, 4, 5);
            cboPriceTypeSZ.Name = "cboPriceTypeSZ";
            cboPriceTypeSZ.Size = new Size(220, 28);
            cboPriceTypeSZ.TabIndex = 9;
            // 
            // cboPriceTypeSH
            // 
            cboPriceTypeSH.Font = new Font("微软雅黑", 10F);
            cboPriceTypeSH.LabelText = "沪市";
            cboPriceTypeSH.Location = new Point(2, 33);
            cboPriceTypeSH.Margin = new Padding(2, 10, 4, 5);
            cboPriceTypeSH.Name = "cboPriceTypeSH";
            cboPriceTypeSH.Size = new Size(220, 28);
            cboPriceTypeSH.TabIndex = 8;
            // 
            // nudIncreaseM
            // 
            nudIncreaseM.DataRangeType = HSUCF.Controls.NumericRangeType.NotNegative_NoDecimal;
            nudIncreaseM.Font = new Font("微软雅黑", 10F);
            nudIncreaseM.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            nudIncreaseM.LabelText = "增幅(%)";
            nudIncreaseM.LabelUnitWidth = 45;
            nudIncreaseM.LabelWidth = 34;
            nudIncreaseM.Location = new Point(230, 69);
            nudIncreaseM.Margin = new Padding(0, 10, 6, 3);
            nudIncreaseM.MaxAllow = true;
            nudIncreaseM.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            nudIncreaseM.Name = "nudIncreaseM";
            nudIncreaseM.NumericUpDownUnit = "%";
            nudIncreaseM.Size = new Size(138, 28);
            nudIncreaseM.TabIndex = 7;
            nudIncreaseM.ValueChanged += nudIncreaseM_ValueChanged;
            // 
            // nudIncrease
            // 
            nudIncrease.DataRangeType = HSUCF.Controls.NumericRangeType.NotNegative_NoDecimal;
            nudIncrease.Font = new Font("微软雅黑", 10F);
            nudIncrease.Increment = new decimal(new int[] { 1, 0, 0, 0 });
            nudIncrease.LabelText = "增幅(%)";
            nudIncrease.LabelUnitWidth = 45;
            nudIncrease.LabelWidth = 34;
            nudIncrease.Location = new Point(230, 36);
            nudIncrease.Margin = new Padding(0, 10, 6, 3);
            nudIncrease.MaxAllow = true;
            nudIncrease.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            nudIncrease.Name = "nudIncrease";
            nudIncrease.NumericUpDownUnit = "%";
            nudIncrease.Size = new Size(138, 28);
            nudIncrease.TabIndex = 6;
            nudIncrease.ValueChanged += nudIncrease_ValueChanged;
            // 
            // cboPriceModeM
            // 
            cboPriceModeM.Font = new Font("微软雅黑", 10F);
            cboPriceModeM.LabelText = "卖方";
            cboPriceModeM.LabelWidth = 40;
            cboPriceModeM.Location = new Point(20, 69);
            cboPriceModeM.Margin = new Padding(2, 10, 4, 5);
            cboPriceModeM.Name = "cboPriceModeM";
            cboPriceModeM.Size = new Size(206, 28);
            cboPriceModeM.TabIndex = 5;
            // 
            // cboPriceMode
            // 
            cboPriceMode.Font = new Font("微软雅黑", 10F);
            cboPriceMode.LabelText = "买方";
            cboPriceMode.LabelWidth = 40;
            cboPriceMode.Location = new Point(20, 35);
            cboPriceMode.Margin = new Padding(2, 10, 4, 5);
            cboPriceMode.Name = "cboPriceMode";
            cboPriceMode.Size = new Size(206, 28);
            cboPriceMode.TabIndex = 4;
            // 
            // EntrustChangeDialog
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(848, 464);
            Controls.Add(ckbAllIns);
            Controls.Add(gcEntrust);
            Controls.Add(oSeparateLabelUp);
            Controls.Add(oSeparateLabelDown);
            Controls.Add(PricePanel);
            Controls.Add(OrderPanel);
            Name = "EntrustChangeDialog";
            Text = "批量改单";
            OrderPanel.ResumeLayout(false);
            ((ISupportInitialize)gcEntrust).EndInit();
            ((ISupportInitialize)gvEntrust).EndInit();
            PricePanel.ResumeLayout(false);
            pnlPriceType.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}

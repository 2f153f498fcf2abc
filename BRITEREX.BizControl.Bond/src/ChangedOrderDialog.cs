/*
 * Turns the entrusts passed in by the caller into editable modification rows, with each quantity
 * rounded down to the minimum lot, and shows them in a grid. On confirm, it builds one
 * change-order request per ticked row, sends them all through the database service's batch call,
 * and shows the results. The grid edits these same row objects because localData is bound as its
 * data source in Load. _isPercentChangePrice is set once in the constructor and decides two
 * things: how the offset spinner is formatted and how btn_ok_Click turns the spinner value into a
 * price offset. Choosing the fourth price mode swaps the offset controls for the per-exchange
 * market-price combos.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.QuotationService;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 智能改单对话框
    /// </summary>
    public partial class ChangedOrderDialog : FlatForm
    {
        /// <summary>
        /// Bound to the grid in Load, so the Option ticks and EntrustNum edits made in the grid
        /// land in these objects, and btn_ok_Click reads them from here.
        /// </summary>
        private List<EntrustModifyEntity> localData;//此界面中所使用的数据，为EntrustModifyEntity的集合
        private DataBaseService _dbService;
        /// <summary>
        /// Set only in the constructor; it decides the spinner's decimals and unit text there and
        /// the offset formula on confirm.
        /// </summary>
        private bool _isPercentChangePrice;//偏移按点数(true)还是按最小变价档位(false)
        /// <summary>
        /// 构造函数，需传入勾选的委托数据及需展示调整价格偏移的箭头类型
        /// </summary>
        /// <param name="entrustData">勾选的委托数据</param>
        public ChangedOrderDialog(List<EntrustEntity> entrustData,bool isPercentChangePrice)
        {
            localData = new List<EntrustModifyEntity>();
            _dbService = DataBaseService.GetInstance;
            _isPercentChangePrice = isPercentChangePrice;
            InitializeComponent();
            #region 智能改单功能中，需要对异常委托做重新赋值
            foreach (EntrustEntity item in entrustData)
            {
                string stockType = Convert.ToString(GContext.Get<IClientCacheReader>().Stock.GetPK(item.StockCode, item.MarketNo, false).StockType);
                string blockType = CommFunc.getBlockType(item.StockCode, item.MarketNo);
                int minNum = CommFunc.GetMinEntrustNum(item.MarketNo.ToString(), Convert.ToString(stockType), item.EntrustDirect.ToString(), blockType);
                // Traced: PendingNum 2350 with minNum 100 gives 23 whole lots, so EntrustNum is
                // 2300. A minNum of 0 yields 0 instead of dividing by zero.
                double maxNum = minNum == 0 ? 0 : Math.Floor(item.PendingNum / minNum) * minNum;
                localData.Add(new EntrustModifyEntity
                {
                    Option = true,
                    AssetId = item.AssetId,
                    CombiId = item.ComboId,
                    EntrustDirectionId = item.EntrustDirect,
                    FundId = item.FundId,
                    InsId = item.InsId,
                    EntrustBatchNo = item.EntrustBatchNo,
                    EntrustNo = item.EntrustNo,
                    EntrustPrice = item.EntrustPrice,
                    EntrustNum = maxNum,
                    ReportCode = item.StockCode,
                    StockName = item.StockName,
                    MarketNo = item.MarketNo
                });
            }
            #endregion

            #region 聚焦于“价格”显示或变化的页面展示

            // Only the first row's direction sets the labels, so the caller must pass at least one
            // entrust, or indexing the empty list throws.
            if (localData[0].EntrustDirectionId == 1)
            {
                this.cmbBuyPrice.LabelText = "买价优势";
                this.lblAdd.Text = "买";
            }
            else
            {
                this.cmbBuyPrice.LabelText = "卖价优势";
                this.lblAdd.Text = "卖";
            }
            // Point mode allows two decimals in steps of 0.01; tick mode allows whole ticks only.
            if (isPercentChangePrice)
            {
                //页面展示百分比偏移
                this.neStopLossPriceRatio.NumericUpDownUnit = "点";
                this.neStopLossPriceRatio.LabelUnitWidth = 24;
                this.neStopLossPriceRatio.DecimalPlaces = 2;
                this.neStopLossPriceRatio.Increment = Convert.ToDecimal(0.01);
            }
            else
            {
                //页面展示个数偏移
                this.neStopLossPriceRatio.NumericUpDownUnit = "个最小变价档位";
                this.neStopLossPriceRatio.LabelUnitWidth = 43;
                this.neStopLossPriceRatio.DecimalPlaces = 0;
            }
            // The dictionary items are loaded before index 0 is selected in each combo; both
            // combos stay hidden until market mode is chosen.
            this.cmbShMarketPrice.RefreshData();
            this.cmbSzMarketPrice.RefreshData();

            this.cmbShMarketPrice.ItemIndex = 0;
            this.cmbSzMarketPrice.ItemIndex = 0;
            this.cmbShMarketPrice.Visible = false;
            this.cmbSzMarketPrice.Visible = false;

            #endregion
        }
        /// <summary>
        /// 窗体加载时
        /// </summary>
        private void ChangedOrderDialog_Load(object sender, EventArgs e)
        {
            // Binding here, after the constructor has filled localData, lets the grid show the
            // prepared rows; the EntrustNum column is then opened for editing.
            this.gcChangeOrder.DataSource = localData;
            GvChangeOrder.OptionsBehavior.Editable = true;
            this.GvChangeOrder.Columns["EntrustNum"].OptionsColumn.AllowEdit = true;
            this.GvChangeOrder.Columns["EntrustNum"].OptionsColumn.ReadOnly = false;
            this.cmbBuyPrice.ItemIndex = 0;
        }
        private void btn_ok_Click(object sender, EventArgs e)
        {
            List<BatchChangeOrderEntity> orders = new List<BatchChangeOrderEntity>();
            // Only rows still ticked are sent; unticked rows are dropped.
            foreach (EntrustModifyEntity item in localData.FindAll(x => x.Option))
            {
                string stockType = Convert.ToString(GContext.Get<IClientCacheReader>().Stock.GetPK(item.ReportCode, item.MarketNo, false).StockType);
                // Supplies the PriceInterval used for both the tick offset and the final rounding.
                SpotEntrustEntity entrustInfo = CommFunc.GetEntrustInfo(item.MarketNo.ToString(), stockType, item.EntrustDirectionId.ToString(), CommFunc.getBlockType(item.ReportCode, item.MarketNo));
                BatchChangeOrderEntity order = new BatchChangeOrderEntity { EntrustBatchlNo = item.EntrustBatchNo, EntrustSerialNo = item.EntrustNo, EntrustAmount = item.EntrustNum,
                    ReportCode = item.ReportCode, StockName = item.StockName, FundId = item.FundId, CombiId = item.CombiId, AssetId = item.AssetId,
                    EntrustDirection = item.EntrustDirectionId, MarketNo = item.MarketNo, EntrustPriceMode = cmbBuyPrice.Text, EntrustPriceType = '0' };
                if (cmbBuyPrice.SelectedIndex == 3)
                {
                    // 市价：按交易所取所选的市价类型（上海/深圳），不带价格
                    order.EntrustPriceType = Convert.ToChar((item.MarketNo == 1 ? cmbShMarketPrice : cmbSzMarketPrice).Value);
                }
                else
                {
                    // 前三项为对手价、本方价、最新价（行情无价时为原委托价）；偏移按价格优势的方向加（买）减（卖），
                    // 按点数时为价格的百分点，按档位时为最小变价的个数；新价格取到最小变价
                    double basePrice = CommFunc.GetBestPrice(GContext.Get<IQuotationService>().GetSnapShot(item.ReportCode, item.MarketNo), cmbBuyPrice.SelectedIndex + 1, 1, item.EntrustDirectionId, item.EntrustPrice);
                    // Traced: in point mode, a base of 100 with a spinner value of 0.5 gives an
                    // offset of 0.5; in tick mode, a spinner value of 3 with an interval of 0.001
                    // gives 0.003.
                    double offset = _isPercentChangePrice ? basePrice * neStopLossPriceRatio.ToDouble() / 100 : neStopLossPriceRatio.ToDouble() * entrustInfo.PriceInterval;
                    // When getIsBid returns 1 the offset is subtracted from the base price; for
                    // any other value it is added.
                    double price = SpotEntrustDirectComm.getIsBid(item.EntrustDirectionId) == 1 ? basePrice - offset : basePrice + offset;
                    // Traced: a price of 100.0047 with an interval of 0.01 becomes 10000.47 ticks,
                    // rounds to 10000, and gives 100.00; the outer 3-decimal round removes
                    // floating-point residue from the multiplication.
                    order.EntrustPrice = Math.Round(Math.Round(price / entrustInfo.PriceInterval) * entrustInfo.PriceInterval, 3);
                }
                orders.Add(order);
            }
            // Nothing is sent when no row is ticked, and the dialog stays open.
            if (orders.Count <= 0)
            {
                OMsgBoxUtility.ShowTips(this, "没有需要改单的委托", true);
                return;
            }
            List<BatchEntrustDialog> results = new List<BatchEntrustDialog>();
            // The service fills results by reference with one outcome record per request, which
            // the result form then lists.
            _dbService.BasketChangeOrder(false, orders, ref results);
            ResultForm.ShowCustomInfo<BatchEntrustDialog>(this, results, "改单结果", false, "提示", "改单结果", "结果", true);
            // Closes the dialog with OK when it is shown with ShowDialog, after the result form
            // has been shown.
            DialogResult = DialogResult.OK;
        }
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            // A modal dialog closed this way returns Cancel, and no requests are sent.
            this.Close();
        }
        private void cmb_buyprice_ValueChanged(object sender, EventArgs e)
        {
            // In market mode the offset is reset to 0 as well as hidden, so a leftover value does
            // not carry over when another price mode is picked again.
            if (cmbBuyPrice.SelectedIndex == 3)
            {
                this.cmbShMarketPrice.Visible = true;
                this.cmbSzMarketPrice.Visible = true;
                this.neStopLossPriceRatio.Visible = false;
                this.neStopLossPriceRatio.Value = 0;
                this.lblAdd.Visible = false;
            }
            else
            {
                this.neStopLossPriceRatio.Visible = true;
                this.lblAdd.Visible = true;
                this.cmbShMarketPrice.Visible = false;
                this.cmbSzMarketPrice.Visible = false;
            }
        }
    }
}

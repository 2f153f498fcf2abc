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

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 智能改单对话框
    /// </summary>
    public partial class ChangedOrderDialog : FlatForm
    {
        private List<EntrustModifyEntity> localData;//此界面中所使用的数据，为EntrustModifyEntity的集合
        private DataBaseService _dbService;
        /// <summary>
        /// 构造函数，需传入勾选的委托数据及需展示调整价格偏移的箭头类型
        /// </summary>
        /// <param name="entrustData">勾选的委托数据</param>
        public ChangedOrderDialog(List<EntrustEntity> entrustData,bool isPercentChangePrice)
        {
            localData = new List<EntrustModifyEntity>();
            _dbService = DataBaseService.GetInstance;
            InitializeComponent();
            #region 智能改单功能中，需要对异常委托做重新赋值
            // Each row starts checked and takes the lot-rounded quantity rather than the raw
            // pending amount.
            foreach (EntrustEntity item in entrustData)
            {
                string stockType = Convert.ToString(GContext.Get<IClientCacheReader>().Stock.GetPK(item.StockCode, item.MarketNo, false).StockType);
                string blockType = CommFunc.getBlockType(item.StockCode, item.MarketNo);
                int minNum = CommFunc.GetMinEntrustNum(item.MarketNo.ToString(), Convert.ToString(stockType), item.EntrustDirect.ToString(), blockType);
                // Rounds the pending quantity down to a whole multiple of the minimum lot, e.g.
                // 250 pending with a lot of 100 gives 200. A minimum of 0 yields 0 instead of
                // dividing by zero.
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

            // The buy or sell labels follow only the first order's direction, so a mixed selection
            // is labelled by its first row. An empty selection throws here.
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
            // Point mode offsets in steps of 0.01 with two decimals, while tick mode counts whole
            // ticks, so the unit label width changes with the text.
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
            // The dictionary lists are filled before an index is chosen, so that item 0 exists
            // when it is selected.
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
            // The grid binds to the rounded copies, so edits to EntrustNum change localData and
            // leave the caller's orders untouched.
            this.gcChangeOrder.DataSource = localData;
            GvChangeOrder.OptionsBehavior.Editable = true;
            this.GvChangeOrder.Columns["EntrustNum"].OptionsColumn.AllowEdit = true;
            this.GvChangeOrder.Columns["EntrustNum"].OptionsColumn.ReadOnly = false;
            // Selecting the first option at load runs the ValueChanged handler, which sets the
            // starting visibility.
            this.cmbBuyPrice.ItemIndex = 0;
        }
        private void btn_ok_Click(object sender, EventArgs e)
        {
            
        }
        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void cmb_buyprice_ValueChanged(object sender, EventArgs e)
        {
            // The fourth option switches to per-exchange market-price types. The offset is hidden
            // and reset to 0 so a stale offset is not carried over.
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

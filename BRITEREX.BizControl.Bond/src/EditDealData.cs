/*
 * Shows the fill details for one order and lets the user edit the filled quantity and price. The
 * constructor looks up the business rules for the order's market, stock type and direction, then
 * sets up units, step sizes, decimal places, the quantity ceiling and a starting price. OnLoad
 * copies the stored fields into the controls. Each quantity or price change reruns ChangeEvent,
 * which recomputes the total and the balance text. The OK click copies the control values back
 * into the fields that the public properties expose.
 */
using BRITEREX.BaseControlWF;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.QuotationService;
using System;
using System.Windows.Forms;


namespace BRITEREX.BizControl.Bond
{
    public partial class EditDealData : FlatForm
    {
        private string stockCode = "";
        private int marketNo;
        private int insNo;
        private double unDealNum = 0;
        private double dealNum = 0;
        private double dealPrice = 0;
        private double dealAmount = 0;
        private int entrustNo;
        private IQuotationService _h5Service;
        /// <summary>
        /// BalanceCalcMode from the business rules; it picks the formula branch in ChangeEvent.
        /// </summary>
        private string calculateType = string.Empty;

        /// <summary>
        /// Properties read by the caller after the dialog closes; DealNum, DealPrice and DealAmount
        /// change only in btnOK_Click.
        /// </summary>
        public double UnDealNum
        {
            get { return unDealNum; }
            set { unDealNum = value; }
        }
        public double DealNum
        {
            get { return dealNum; }
            set { dealNum = value; }
        }
        public double DealPrice
        {
            get { return dealPrice; }
            set { dealPrice = value; }
        }

        public double DealAmount
        {
            get { return dealAmount; }
            set { dealAmount = value; }
        }

        public EditDealData(ComboInsViewEntity entity)
        {
            InitializeComponent();
            IClientCacheReader cacheMng = GContext.Get<IClientCacheReader>();
            //获得国内股票类型
            int stockType = cacheMng.Stock.GetPK(entity.StockCode, entity.MarketNo, false).StockType;
            string blockType = BRITEREX.EquityCommon.CommFunc.getBlockType(entity.StockCode, entity.MarketNo);
            BRITEREX.EquityCommon.InsBusinessEntity entity1 = BRITEREX.EquityCommon.SingleInsComm.GetBusiness(entity.MarketNo,stockType,entity.EntrustDirectID,blockType);
            calculateType = entity1.BalanceCalcMode;
            nudUnDealNum.NumericUpDownUnit = entity1.NumUnit;
            nudDealNum.NumericUpDownUnit = entity1.NumUnit;
            nudDealNum.Increment = (decimal)entity1.MinVolume;
            nudDealPrice.Increment = Convert.ToDecimal(entity1.PriceInterval);
            // Counts the digits after the decimal point of the price step, for example "0.001" has
            // length 5 and the point at index 1, so 5 - 1 - 1 = 3 places.
            nudDealPrice.DecimalPlaces = entity1.PriceInterval.ToString().Length - entity1.PriceInterval.ToString().IndexOf(".")-1;

            // A zero remaining quantity caps the quantity box at 0; MaxAllow is set only when a
            // real ceiling exists.
            if (entity.UnEntrustAmount != 0)
            {
                nudDealNum.Maximum = Convert.ToDecimal(entity.UnEntrustAmount);
                nudDealNum.MaxAllow = true;
            }
            else
            {
                nudDealNum.Maximum = 0;
            }
            stockCode = entity.StockCode;
            marketNo = entity.MarketNo;
            insNo = entity.InsId;
            unDealNum = entity.UnEntrustAmount;
            entrustNo = entity.EntrustDirectID;

            // Chooses the starting price by direction: the two listed directions keep the order
            // price, the ZiJinHuiGou direction uses 0, and both lock the price box. Other
            // directions stay editable.
            if (entity.EntrustDirectID == (int)EntrustDirectEnum.GuoZhai_Init || entity.EntrustDirectID == (int)EntrustDirectEnum.ZhuanQu_Init)
            {
                dealPrice = entity.InsPrice;
                nudDealPrice.Enabled = false;
            }
            else if (entity.EntrustDirectID == (int)EntrustDirectEnum.ZiJinHuiGou_Init)
            {
                dealPrice = 0;
                nudDealPrice.Enabled = false;
            }
            else
            {
                nudDealPrice.Enabled = true;
                IQuotationCache cache;
                // An order price of 0 with SupportUnlimitedPrice set takes the last price from a
                // quotation snapshot; otherwise the order price is used as is.
                if (entity.InsPrice == 0)
                {
                    if (entity1.SupportUnlimitedPrice)
                    {
                        _h5Service = GContext.Get<IQuotationService>();
                        cache = _h5Service.GetSnapShot(entity.StockCode, entity.MarketNo, true, (ProxyQuotationType)1, true);
                        dealPrice = cache.LastPrice;
                    }
                    else
                    {
                        dealPrice = entity.InsPrice;
                    }
                }
                else
                {
                    dealPrice = entity.InsPrice;
                }
            }
        }

        /// <summary>
        /// The quantity box starts at the full remaining quantity. The stock is selected before the
        /// numeric values are set because ChangeEvent, which those value changes can trigger, reads
        /// insStock's market and code.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            lbtextboxInsNo.Value = insNo.ToString();

            IStockCache entity = GContext.Get<IClientCacheReader>().Stock.GetPK(stockCode, marketNo, false);
            insStock.SelectedStockCache = entity;

            nudUnDealNum.Value = Convert.ToDecimal(unDealNum);
            nudDealNum.Value = Convert.ToDecimal(unDealNum);
            nudDealPrice.Value = Convert.ToDecimal(dealPrice);
        }

        /// <summary>
        /// A zero quantity fails the "EditDealData" validation group that btnOK checks.
        /// </summary>
        private void nud_DealNum_HSValidating(object sender, HSUCF.Controls.HSValidatingEventArgs e)
        {
            if (nudDealNum.Value == 0)
            {
                e.Result = false;
                e.ErrorMessage = "请输入成交数量";
            }
        }
        private void nud_DealPrice_HSValidating(object sender, HSUCF.Controls.HSValidatingEventArgs e)
        {
            // A zero price blocks confirmation except for the directions whose price box is
            // disabled.
            if (entrustNo != (int)EntrustDirectEnum.GuoZhai_Init && entrustNo != (int)EntrustDirectEnum.ZhuanQu_Init && entrustNo != (int)EntrustDirectEnum.ZiJinHuiGou_Init && nudDealPrice.Value == 0)
            {
                e.Result = false;
                e.ErrorMessage = "请输入成交价格";
            }
        }

        private void nud_DealNum_ValueChanged(object sender, EventArgs e)
        {
            ChangeEvent();
        }

        private void nud_DealPrice_ValueChanged(object sender, EventArgs e)
        {
            ChangeEvent();
        }

        /// <summary>
        /// Recomputes the total from quantity and price. With the default mode, 200 × 10.50 =
        /// 2100.00. With TenThousand the price is ignored and 30 becomes 30 × 100 = 3000. With
        /// PercentHundred, BondInterest is added to the price only for net-price bonds, so 10 ×
        /// (99.5 + 1.2) = 1007. With Rad the total is 0.
        /// </summary>
        private void ChangeEvent()
        {
            switch (calculateType)
            {
                case BalanceCalcModeEnum.Rad:
                    nudDealAmount.Value = 0;
                    break;
                case BalanceCalcModeEnum.TenThousand:
                    nudDealAmount.Value = nudDealNum.Value*100;
                    break;
                case BalanceCalcModeEnum.PercentHundred:
                    BRITEREX.Cache.IBondQueryCache cache =   GContext.Get<IClientCacheReader>().BondQuery.GetPK(insStock.MarketNo, insStock.StockCode, true);
                    double yield = 0;
                    if (cache.IsNetPrice)
                    {
                        yield = cache.BondInterest;
                    }
                    nudDealAmount.Value = nudDealNum.Value * (nudDealPrice.Value + Convert.ToDecimal(yield));
                    break;
                default:
                    nudDealAmount.Value = nudDealNum.Value * nudDealPrice.Value;
                    break;
            }
            // Applied after the switch, so these two directions always show a zero total whatever
            // the calculation mode.
            if (entrustNo == (int)EntrustDirectEnum.GuoZhai_Init || entrustNo == (int)EntrustDirectEnum.ZhuanQu_Init)
            {
                nudDealAmount.Value = 0;
            }
            // Totals of 10000 or more are shown with thousands separators, cut off at 2 decimals;
            // smaller totals go through ChineseNumberHelper.
            if (nudDealAmount.Value >= 10000)
            {
                lblInsBalance.Text = NumberHelper.DisplayMoney(nudDealAmount.Value, MoneyShowStyle.KiloBitStyle, 2, RoundMode.CutOff) + "元";
            }
            else
            {
                lblInsBalance.Text = ChineseNumberHelper.DisplayValue(nudDealAmount.Value, DisplayType.Money, "元");
            }
        }

        /// <summary>
        /// Stores the confirmed control values, so the properties hold them once the dialog returns
        /// OK.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            dealNum = Convert.ToDouble(nudDealNum.Value);
            dealPrice = Convert.ToDouble(nudDealPrice.Value);
            dealAmount = Convert.ToDouble(nudDealAmount.Value);
        }
    }
}

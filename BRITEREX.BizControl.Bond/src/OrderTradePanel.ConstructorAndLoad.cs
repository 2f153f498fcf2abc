/*
 * Sets up a bond order-entry panel and keeps its order input in step with the fund, asset and
 * stock boxes. The constructor calls EquityCacheHelper.PreCalcFiveEntrust and, outside the
 * designer, loads spot parameters and creates the presenter. The Load handler then adds the
 * quotation service, a one-second timer, a tooltip on the fund box, validation and a 30-second
 * CalculateAvailableInfo refresh. After that the selection handlers run in order: a fund change
 * fills OrderInput.FundNo, reloads the asset box and checks whether the fund may trade; an asset
 * change fills asset and combination ids and notifies listeners; a stock change fills the stock
 * fields and rebuilds the allowed entrust directions in cmbDirect. OrderInput, the combo boxes and
 * the last-record singletons are the state these steps share.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using BRITEREX.BaseControlWF;
using HSUCF.Controls;
using BRITEREX.Common;
using BRITEREX.TaskWF;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.EquityCommon;
using System.Drawing;
using BRITEREX.BizControlWF;
using BRITEREX.ThemeWF;
using BRITEREX.GlobalContext;
using BRITEREX.Service;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Cache.DerCache;
using BRITEREX.Service.EQ;
using BRITEREX.QuotationService;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Service.DE;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 未分类通用业务面板
    /// </summary>
    public partial class OrderTradePanel : OUserControl
    {
        #region fields
        /** 客户端通讯服务多封装出来的类 */
        private DataBaseService cs=DataBaseService.GetInstance; 
        /// <summary>
        /// While true, FundChange leaves the fund check to timerCustom instead of calling
        /// offLineExportLimit at once.
        /// </summary>
        private bool _isFirstLoadFund=true;
        /// <summary>
        /// StockValueChange sets this back to true each time a stock is actually selected.
        /// </summary>
        private bool isOncePriceGet=true;
        /// <summary>
        /// Mirrors visibility: OnVisibleChanged sets it, and timerCustom_Tick runs the fund check
        /// only while it is true.
        /// </summary>
        private bool _isShow=false;
        /// <summary>
        /// 标志单元编号。
        /// </summary>
        private int _flagUnitID = 0;


        //供价接收后续处理
        private Dictionary<string, string> _selfQuote = null;
        private Dictionary<string, string> _selfQuoteBrief = null;
        private Dictionary<string,PriceIn> _spotPrice = null;
        private string _marketCode;
        private string _stockCode;
        private string _stockName;
        private string _downPrice;
        private string _upPrice;
        private string _hqType;
        private char isHavePosition;
        //默认报价方向
        private char _defaultPriceType=' ';
        /// <summary>
        /// 错误提示。
        /// </summary>
        private string _errMsg;
        //自动单
        private string _autoCompanyCode="";
        private string _autoTradeParty = "";
        private string _autoBondTrader = "";
        private decimal _autoVol;
        private decimal _autoRepoRate;
        private int _autoCangCi;
        private int _autoBizSecNum;
        private DateTime _autoDelayTime;

        //询价
        private List<BRITEREX.EquityCommon.AvailableShow> showAvails = new List<BRITEREX.EquityCommon.AvailableShow>();
        private List<BRITEREX.EquityCommon.AvailableShow> showAvailsEmpty = new List<BRITEREX.EquityCommon.AvailableShow>();

        #endregion

        #region properties
        //委托双向按钮获得
        private bool isNeedCalculationPrice = true;
        /// <summary>
        /// 面板模式
        /// </summary>
        private OrderMode orderPlateMode = OrderMode.OraderTrade;

        bool _isShouldEnableSupportIPOControl = true;
        Quotation4FiveInfo quotation;
        private bool _isSupportIPO = true;

        /// <summary>
        /// 单笔显示操作
        /// </summary>
        public bool isOrderTypeModify = true;
        /// <summary>
        /// 显示金币金额全额成交选项
        /// </summary>
        public bool isTotalPriceAllDeal = false;
        /// <summary>
        /// 是否显示基金控件
        /// </summary>
        public bool isFundShow = true;
        /// <summary>
        /// 是否可以修改基金
        /// </summary>
        public bool isFundModify = true;
        /// <summary>
        /// 是否显示组合（资产）控件
        /// </summary>
        public bool isAssetShow = true;
        /// <summary>
        /// 是否可以修改组合（资产）
        /// </summary>
        public bool isAssetModify = true;
        /// <summary>
        /// 是否可以修改证券代码
        /// </summary>
        public bool isStockModify = true;
        /// <summary>
        /// 是否修改可委托方向
        /// </summary>
        public bool isDirectModify = true;
        /// <summary>
        /// 可修改报价方式
        /// </summary>
        public bool isPriceTypeModify = true;
        public bool isAdvanceShow = true;

        public List<string> TradeSubjectString = new List<string>();

        public List<string> TradePartys = new List<string>();
        public List<string> TradePartyTypes = new List<string>();
        public List<string> TraderString = new List<string>();
        public List<string> TraderCodes = new List<string>();

        /// <summary>
        /// 单笔买卖界面操作
        /// </summary>
        public bool isFiveTenPriceClick = false;
        /// <summary>
        /// 下单输入对象
        /// </summary>
        public OrderIn OrderInput = new OrderIn();    
        #region 判断控件是否可用
        private bool isQuickKeyLabelShow = true;

        #endregion
        #endregion

        #region public methods
        /// <summary>
        /// 构造函数
        /// </summary>
        public OrderTradePanel()
        {
            // This call runs before the design-mode test, so it also runs in the designer; the
            // calls in the block below do not.
            EquityCacheHelper.PreCalcFiveEntrust();

            // In design mode no spot parameters are loaded and _pres stays null, so code using
            // _pres, such as OrderPanel_Load, has to return early in design mode as well.
            if (!FormHelper.IsDesignMode())
            {
                CommFunc.InitSpotParam();
                 // The presenter is given this panel; OrderPanel_Load later calls AsyncInitView on
                 // it.
                 this._pres = new CommonOrderPresenter(this);
            }
            // calculationPrice is set before InitializeComponent creates the child controls.
            this.calculationPrice = new CalculationPrice();
            InitializeComponent();
        }

        /// <summary>
        /// 上下文
        /// </summary>
        private CommonOrderPresenter _pres;
        #endregion

        #region internal methods

        #region load

        /// <summary>
        /// Finishes setup after construction and returns at once in design mode, where _pres was
        /// never created.
        /// </summary>
        private void OrderPanel_Load(object sender, EventArgs e)
        {
            if (FormHelper.IsDesignMode())
                return;
            // Spot parameters are read only when none are set yet; a non-null SpotParamInfo is
            // kept as it is.
            if (SpotParamInfo == null)
            {
                SpotParamInfo = new ComSpotParamConfig();
                // The instance returned by Read replaces the empty one made on the line above.
                SpotParamInfo = SpotParamInfo.Read("QSDJ");
            }

            // Errors from asynchronous work are routed to OnError.
            _asynManager = new AsyncManager(OnError);

            // The quotation service is taken from the global context, not created here.
            this._h5Service = GContext.Get<IQuotationService>();

            // The tick handler is subscribed here, once per Load; with a 1000 ms interval the
            // deferred fund check fires about a second after Start.
            this.timerCustom.Tick += new EventHandler(timerCustom_Tick);
            this.timerCustom.Interval = 1000;
            // The timer waits until OnVisibleChanged or FundChange starts it.
            this.timerCustom.Stop();
            // The tooltip is tied to cmbFund; offLineExportLimit shows it when the fund parameter
            // forbids trading.
            this.toolTipSP = new OToolTipEx();
            this.toolTipSP.TargetControl = this.cmbFund;
            this.toolTipSP.TimeSpan = 2;//秒
            this.toolTipSP.TipText = "基金未平仓，禁止交易";
            toolTipSP.Tag = "";
            // Called only after timerCustom and toolTipSP exist, since the fund-change handling
            // uses both.
            this._pres.AsyncInitView();
            InitValidationg();

            // CalculateAvailableInfo is registered with a period of 30000 ms, that is every 30
            // seconds.
            this.RegisterVisibleAutoRunHandler(this.CalculateAvailableInfo, 30000, false);
            this.cmbOpponent.ValueChanged += new RivalCompanySelect.ValueChangedEventHandler(cmbOpponent_ValueChanged);

            // Exactly one of the two inputs is shown: when the bond input mode equals 金额, nudNum
            // shows and txtTotalValue hides; any other value gives the reverse.
            if (ComSpotParam.BondInputMode == "金额")
            {
                nudNum.Visible = true;
                txtTotalValue.Visible = false;
            }
            else
            {
                nudNum.Visible = false;
                txtTotalValue.Visible = true;
            }
        }
       
        #region Manual load
        /// <summary>
        /// 创建界面子控件
        /// </summary>
        public void initControl()
        {
            // Images and skin styles are applied before InitView builds the rest of the view.
            this.InitImage();
            this.InitView();
        }
        #endregion

        #endregion

        
        #region 时间操作

        /// <summary>
        /// Acts once per start: on the first tick while the panel is shown it checks the selected
        /// fund and stops the timer; while the panel is hidden a tick does nothing.
        /// </summary>
        private void timerCustom_Tick(object sender, EventArgs e)
        {
            if (_isShow)
            {
                offLineExportLimit(this.cmbFund.FundID);
                // Stopping here means the check runs once for each Start, not once a second.
                timerCustom.Stop();
            }
        }

        /// <summary>
        /// Keeps _isShow and the timer in step with visibility: showing starts the timer if it is
        /// idle, so the fund check runs again about a second after each show; hiding stops it and
        /// hides the fund tooltip.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // The base handler runs first, so normal visibility processing still happens in design
            // mode.
            base.OnVisibleChanged(e);

            if (FormHelper.IsDesignMode())
            {
                return;
            }

            if (this.Visible)
            {
                this._isShow = true;

                if (!this.timerCustom.Enabled)
                {
                    this.timerCustom.Start();
                }
            }
            else
            {
                this._isShow = false;

                this.timerCustom.Stop();

                this.toolTipSP.Hide();
            }
        }


        #endregion

        #region UI事件
        /// <summary>
        /// 设置控件验证的开关
        /// </summary>
        private void InitValidationg()
        {
            // The asset box gets an error message, and the order button a validation text bound to
            // it, only when combinations are enabled for the operator; otherwise neither is set
            // here.
            if (GContext.Get<BRITEREX.GlobalContext.IAppSession>().OperatorInfo.CombiEnable)
            {
                this.cmbAssat.ErrorMessage = "请选择组合";
                this.btnOrder.SetValidateFailText(this.cmbAssat, "请选择组合");
            }            
        }

        /// <summary>
        /// Restores the fund and asset boxes from the last-record singleton: a stored "-1" selects
        /// the first item, and any other value is assigned as the box value. With combinations
        /// enabled the asset box restores LastCombi, otherwise LastAsset; both lock states are
        /// copied in either case.
        /// </summary>
        private void InitLastRecord()
        {
            if (ShszTradeOrderPanelLastRecord.Intance.LastFund == "-1")
            {
                cmbFund.ItemIndex = 0;
            }
            else
            {
                this.cmbFund.Value = ShszTradeOrderPanelLastRecord.Intance.LastFund;
            }

            if (GContext.Get<IAppSession>().OperatorInfo.CombiEnable)
            {
                if (ShszTradeOrderPanelLastRecord.Intance.LastCombi == "-1")
                {
                    this.cmbAssat.ItemIndex = 0;
                }
                else
                {
                    this.cmbAssat.Value = ShszTradeOrderPanelLastRecord.Intance.LastCombi;
                }
            }
            else
            {
                if (ShszTradeOrderPanelLastRecord.Intance.LastAsset == "-1")
                {
                    this.cmbAssat.ItemIndex = 0;
                }
                else
                {
                    this.cmbAssat.Value = ShszTradeOrderPanelLastRecord.Intance.LastAsset;
                }
            }

            cmbFund.IsLocked = ShszTradeOrderPanelLastRecord.Intance.FundIsLocked;
            cmbAssat.IsLocked = ShszTradeOrderPanelLastRecord.Intance.AssetIsLocked;
        }

        /// <summary>
        /// Applies skin images and colours to picBox, picNormal and picStrategy, then repaints the
        /// two panels so the new styles show at once.
        /// </summary>
        private void InitImage()
        {
            this._reverseImage = OSkinManager.ImagePools.下单板_翻角;
            picBox.ImageStyle= BRITEREX.ThemeWF.Skin.OSkinManager.ImageSetEnum.下单板_翻角;
            this.picBox.BackgroundImageLayout = ImageLayout.Stretch;
            this.picBox.BackColorStyle = PictureBoxBackColorStyle.Image;

            picNormal.BackColorStyle= PnlBackColorEnum.BackColorGeneralNoColorDefault05;
            this.picNormal.BorderLineStyle = ButtonBorderStyle.None;
            // Only the bottom border of picStrategy is drawn, in the flat line colour.
            picStrategy.BorderStyleFlat = (int)Border3DSide.Bottom;
            picStrategy.BorderColorBottom = OSkinManager.ColorSetEnum.线条_平;
            picStrategy.BackColorStyle = PnlBackColorEnum.BackColorGeneralNoColorDefault06;

            this.picNormal.Refresh();
            this.picStrategy.Refresh();
        }

        private void cmb_fund_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            this.FundChange();
        }

        /// <summary>
        /// Handles a new fund. An empty value is ignored, so clearing the box leaves
        /// OrderInput.FundNo and the asset box as they were.
        /// </summary>
        private void FundChange()
        {
            if (string.IsNullOrEmpty(this.cmbFund.Value))
            {   
                return;
            }
            this.OrderInput.FundNo = this.cmbFund.Value;

                // The asset box is pointed at the new fund and reloaded before SetFundAsset picks
                // an item, so the item comes from the new fund's list.
                this.cmbAssat.FundID = this.cmbFund.Value;
                this.cmbAssat.RefreshData();

            this.SetFundAsset();

            // A non-numeric fund value leaves fundId at 0, and that 0 is what offLineExportLimit
            // then checks.
            int fundId = 0;
            int.TryParse(this.cmbFund.Value, out fundId);

            // On the first fund load the check waits for the timer tick, which runs it only while
            // the panel is shown; otherwise it runs at once.
            if (_isFirstLoadFund)
            {
                timerCustom.Start();
            }
            else
            {
                offLineExportLimit(fundId);  
            }
        }

        /// <summary>
        /// Picks the asset item after a fund change. In SportTrade mode with _isInit false it
        /// selects the first item and stores the fund in the adviser or normal last record, chosen
        /// by IsInvestmentAdviser; with _isInit true it restores the stored asset or combination
        /// value. OraderTrade and ComboTrade take the first item, and other modes leave the box as
        /// it is.
        /// </summary>
        private void SetFundAsset()
        {
            switch (this.OrderPlateMode)
            {
                case OrderMode.SportTrade:
                    if (IsInvestmentAdviser)
                    {
                        if (!_isInit)
                        {
                            this.cmbAssat.ItemIndex = 0;
                            // FundNo was filled from cmbFund.Value in FundChange just before this
                            // call.
                            AdviseSingleTradeLastRecord.Intance.LastFund = this.OrderInput.FundNo.ToString();
                        }
                        else
                        {
                            this.cmbAssat.Value = AdviseSingleTradeLastRecord.Intance.LastAssetCombi; ;
                        }
                    }
                    else
                    {
                        if (!_isInit)
                        {
                            this.cmbAssat.ItemIndex = 0;
                            SingleTradeLastRecord.Intance.LastFund = this.OrderInput.FundNo.ToString();
                        }
                        else
                        {
                            this.cmbAssat.Value = SingleTradeLastRecord.Intance.LastAssetCombi; 
                        }
                    }
                    break;
                case OrderMode.OraderTrade:
                case OrderMode.ComboTrade:                    
                    this.cmbAssat.ItemIndex = 0;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Enables or disables ordering for a fund. It does nothing for investment advisers, once
        /// cmbFund is disposed, or outside SportTrade mode. In SportTrade mode it reads the 基金展业
        /// fund parameter for the operator's company and this fund: "0" disables btnOrder, focuses
        /// cmbFund and shows the tooltip, and any other value enables the button and hides the
        /// tooltip.
        /// </summary>
        private void offLineExportLimit(int fundId)
        {
            if (IsInvestmentAdviser)
            {
                return;
            }

            if (cmbFund.IsDisposed)
            {
                return;
            }

            if (OrderPlateMode == OrderMode.SportTrade)
            {
                int companyId = GContext.Get<IAppSession>().OperatorInfo.CompanyId;
                // The parameter value is kept in _fundParamValue as well as being tested below.
                _fundParamValue = GContext.Get<BRITEREX.Cache.IClientCacheReader>().FundParamValue.GetPK((int)FundParamEnum.基金展业, companyId, fundId, false).ParamValue;

                if (_fundParamValue == "0")
                {
                    this.btnOrder.Enabled = false;
                    this.cmbFund.Focus();
                    // Hiding first means each check shows the tooltip from a hidden state,
                    // including repeated checks on mouse enter.
                    this.toolTipSP.Hide();
                    this.toolTipSP.Show();   
                }
                else
                {
                    this.btnOrder.Enabled = true;
                    this.toolTipSP.Hide();
                }
            }
        }

        /// <summary>
        /// Hovering over the fund box runs the check again, using FundID rather than the parsed
        /// Value that FundChange uses.
        /// </summary>
        private void cmb_fund_MouseEnter(object sender, EventArgs e)
        {
            offLineExportLimit(this.cmbFund.FundID);
        }

        /// <summary>
        /// Leaving the box hides the tooltip whatever the last check found.
        /// </summary>
        private void cmb_fund_MouseLeave(object sender, EventArgs e)
        {
            this.toolTipSP.Hide();
        }

        private void cmb_assat_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            this.AssetChanged();
        }

        /// <summary>
        /// Copies asset and combination ids into OrderInput. Only in SportTrade mode with _isInit
        /// false does it record them, in the adviser or normal record, storing the combination id
        /// when combinations are enabled and the asset id otherwise. It then raises
        /// _assetChangeClick with fund, asset and combination joined by underscores; for example
        /// fund 12, asset 3 and combination 0 give 12_3_0.
        /// </summary>
        private void AssetChanged()
        {
            // An empty asset value stops here, so no record is written and no event is raised.
            if (string.IsNullOrEmpty(this.cmbAssat.Value))
            {
                return;
            }

            this.OrderInput.AssetNo = this.cmbAssat.AssetId.ToString();
            this.OrderInput.CombiId = this.cmbAssat.ComboId.ToString();

            switch (this.OrderPlateMode)
            {
                case OrderMode.SportTrade:
                    if (IsInvestmentAdviser)
                    {
                        if (!_isInit)
                        {
                            AdviseSingleTradeLastRecord.Intance.LastAssetCombi = GContext.Get<IAppSession>().OperatorInfo.CombiEnable ? this.OrderInput.CombiId.ToString() : this.OrderInput.AssetNo.ToString();
                        }
                    }
                    else
                    {
                        if (!_isInit)
                        {
                            SingleTradeLastRecord.Intance.LastAssetCombi = GContext.Get<IAppSession>().OperatorInfo.CombiEnable ? this.OrderInput.CombiId.ToString() : this.OrderInput.AssetNo.ToString();
                        }
                    }
                    break;
                case OrderMode.OraderTrade:
                    break;
                case OrderMode.ComboTrade:
                    
                    break;
                default:
                    break;
            }
            if(_assetChangeClick!=null)
            _assetChangeClick(this,this.cmbFund.Value+"_"+this.cmbAssat.AssetId+"_"+this.cmbAssat.ComboId);

        }

        #region 阻塞异步

        private void cmb_stock_HSValueChanged(object sender, EventArgs e)
        {
            this.StockValueChange();
        }

        /// <summary>
        /// Reacts to a new stock. With no stock selected it re-enables rbStrategy, sends an empty
        /// report code through dealDeclareQuoteFilter if it has subscribers, and stops. Otherwise
        /// it requests up/down prices, resets the price flags, fills the stock fields of
        /// OrderInput, then runs stock-type settings, quotation, entrust directions and bond values
        /// in that order.
        /// </summary>
        private void StockValueChange()
        {
            if (cmbStock.SelectedStockCache==null  )
            {
                this.rbStrategy.Enabled = true; //之前设置是false了
                //非自动报价
                if(dealDeclareQuoteFilter!=null )
                {
                     QuoteQueryParam  quotePara=new QuoteQueryParam();
                    quotePara.Reportcode="";
                    dealDeclareQuoteFilter(this, quotePara);               
                }   
                return;
            }
            AsynGetUpDownPrice(cmbStock.MarketNo.ToString(), cmbStock.StockCode);
            isNeedCalculationPrice = true;
            isOncePriceGet = true;

            // StockTypeId comes from the stock information looked up here, not from cmbStock;
            // SetEntrustDirect below reads these OrderInput fields, so they are filled first.
            var selectStock = DataBaseService.GetStockInfo(cmbStock.StockCode, cmbStock.MarketNo);
            OrderInput.StockTypeId = selectStock.StockType.ToString();
            OrderInput.StockCode = cmbStock.StockCode;
            OrderInput.MarketNo = cmbStock.MarketNo.ToString();
            // The opponent box becomes editable once a stock is selected.
            cmbOpponent.ReadOnly = false;
            SetStockTypeParam();

            //行情
            SetQuotation();
            //可委托方向
            SetEntrustDirect();
            //保持数量
            if (isPositionDoubleClick && Stock_Code != cmbStock.StockCode)
            {
                // After a position double-click, moving to a different stock clears the quantity
                // in both nudNum and OrderInput; staying on the same stock keeps it.
                nudNum.Clear();
                OrderInput.EntrustNum = 0;
            }
            // Stock_Code is cleared after SetEntrustDirect has compared it, so the next stock
            // change is not matched against the old code.
            Stock_Code = "";
            this.setBondValue();

            // Interest is fetched for every stock type except 11.
            if (cmbStock.StockTypeID != "11")
            {
                GetInterest();
            }

        }

        /// <summary>
        /// Sets interest from the bond cache entry for the order's market and code; a missing or
        /// null entry, or stock type 34, gives 0. The value is then passed with OrderInput to
        /// localInterestChanged when it has subscribers.
        /// </summary>
        private void GetInterest()
        {
            // MarketNo is kept as a string on OrderInput and converted back to int for the lookup;
            // StockValueChange filled it from cmbStock.MarketNo.
            var bondQuery = GContext.Get<BRITEREX.Cache.IClientCacheReader>().BondQuery.GetPK(Convert.ToInt32(OrderInput.MarketNo), OrderInput.StockCode, true);
            if (bondQuery == null || bondQuery.IsNull() || cmbStock.StockTypeID == "34")
            {
                interest = 0;
            }
            else
            {
                interest = bondQuery.BondInterest;
            }
                if (localInterestChanged != null)
                {
                    localInterestChanged(OrderInput, interest);
                }
        }
        #region individual methods

        #region 公共方法

        /// <summary>
        /// Rebuilds the entrust directions for the selected stock. When Stock_Code matches the
        /// selected code it reloads only the entrust entity and returns without touching cmbDirect.
        /// Otherwise it sets the Includes list, through ConfigDirections in SportTrade mode, and
        /// rejects the stock when the list is empty. Unless the box is locked it then refreshes it
        /// and picks a direction, and it finishes with EntrustDirectChange.
        /// </summary>
        private void SetEntrustDirect()
        {
            if (this.Stock_Code == this.cmbStock.StockCode)
            {
                String blockType = CommFunc.getBlockType(this.OrderInput.StockCode, Int32.Parse(this.OrderInput.MarketNo));
                spotEntrustEntity = CommFunc.GetEntrustInfo(this.OrderInput.MarketNo, this.OrderInput.StockTypeId, OrderInput.EntrusDirect, blockType);
                if (spotEntrustEntity != null)
                {
                    // A SzBondTradeMethod of -1 is looked up as method 1.
                    bondTradeParamQueryCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().BondTradeParamQuery.GetPK(Convert.ToInt32(OrderInput.MarketNo), OrderInput.StockCode, OrderInput.SzBondTradeMethod == -1 ? 1 : OrderInput.SzBondTradeMethod);
                    if (bondTradeParamQueryCache != null)
                    {
                        // For directions other than 30 and 31, non-zero bond trade parameters
                        // override the entity's minimum volume and price interval; zero values are
                        // skipped, so the entity keeps its own.
                        if (cmbDirect.Value != "30" && cmbDirect.Value != "31")
                        {
                            if (bondTradeParamQueryCache.BuyUnit != 0)
                                spotEntrustEntity.MinVolume = (int)bondTradeParamQueryCache.BuyUnit;
                            if (bondTradeParamQueryCache.PriceInterval != 0)
                                spotEntrustEntity.PriceInterval = bondTradeParamQueryCache.PriceInterval;

                        }
                    }
                }
                return;
            }
            else
            {
                string blockType;
                if (orderPlateMode == OrderMode.SportTrade)
                {
                    ConfigDirections();
                }
                else
                {
                    //其他模式走正常方向
                    blockType = CommFunc.getBlockType(this.OrderInput.StockCode, Int32.Parse(this.OrderInput.MarketNo));
                    ((HSUCF.Controls.hsLabelComboBox)cmbDirect).Includes = CommFunc.GetSpotSupperEntrustDirect(this.OrderInput.MarketNo, this.OrderInput.StockTypeId, blockType);
                }

            }

            //无可委托方向
            if (((HSUCF.Controls.hsLabelComboBox)cmbDirect).Includes == null || ((HSUCF.Controls.hsLabelComboBox)cmbDirect).Includes == "-1")
            {
                // A null or "-1" list means no direction is allowed, so the panel is reset and the
                // user is sent back to the stock box.
                NotSupperBusiness();
                return;
            }

            //单笔买卖特殊处理
            if (this.orderPlateMode == OrderMode.OraderTrade && !((HSUCF.Controls.hsLabelComboBox)cmbDirect).Includes.Contains(_autoDirection.ToString()))
            {
                // In OraderTrade mode the list must also contain _autoDirection; this is a
                // substring test on its text form.
                NotSupperBusiness();
                return;
            }
            //是否需要刷新可委托方向
            if (!((HSUCF.Controls.hsLabelComboBox)cmbDirect).IsLocked)
            {
                ((HSUCF.Controls.hsLabelComboBox)cmbDirect).RefreshData();
                // Only SportTrade has a case here; in other modes the refreshed box keeps whatever
                // item it lands on.
                if (this.isPositionDoubleClick)//如果是双击持仓界面，代码相同，需要刷新下单界面而且策略和正常的可委托方向不同
                {
                    switch (this.orderPlateMode)
                    {
                        case OrderMode.SportTrade:
                            // ClickEntrustDirect is split on '-' and only its first part is used;
                            // it is applied unless the value is "-1" or that first part is "0".
                            if (spotStockTypeEntity != null && spotStockTypeEntity.ClickEntrustDirect != "-1" && spotStockTypeEntity.ClickEntrustDirect.Split(new char[] { '-' })[0] != "0")
                            {
                                ((HSUCF.Controls.hsLabelComboBox)cmbDirect).Value = spotStockTypeEntity.ClickEntrustDirect.Split(new char[] { '-' })[0];
                                OrderInput.EntrusDirect = ((HSUCF.Controls.hsLabelComboBox)cmbDirect).Value;
                            }
                            else
                            {
                                // When the box is already on item 0, OrderInput.EntrusDirect is
                                // left unchanged.
                                if (((HSUCF.Controls.hsLabelComboBox)cmbDirect).ItemIndex != 0)
                                {
                                    ((HSUCF.Controls.hsLabelComboBox)cmbDirect).ItemIndex = 0;
                                    OrderInput.EntrusDirect = ((HSUCF.Controls.hsLabelComboBox)cmbDirect).Value;
                                }
                            }
                            break;
                    }
                }
                else //策略界面刷新可委托界面
                {
                    if (this.orderPlateMode != OrderMode.SportTrade)
                    {
                        ((HSUCF.Controls.hsLabelComboBox)cmbDirect).ItemIndex = 0;
                    }
                    else//单笔面板的方向需要特别处理
                    {
                        setEntrustByParam();

                    }
                    // Both branches above end by copying the chosen direction into OrderInput.
                    OrderInput.EntrusDirect = ((HSUCF.Controls.hsLabelComboBox)cmbDirect).Value;
                }

            }
            if (IsNotSupperEtfBusinessFree())
            {   
                return;
            }
            EntrustDirectChange();
        }

        private void setEntrustByParam()
        {
            // The comma-separated list is turned into "|" separators and wrapped in "|", so that a
            // code matches only a whole entry, edge entries the same way as inner ones.
            String includeStr = "|" + ((HSUCF.Controls.hsLabelComboBox)cmbDirect).Includes.Replace(",", "|") + "|";
            string defaultValue = "";
            // The configured default is put into the same |code| form, so a code of 1 would match
            // in |0|1|2| but not in |10|.
            switch (ComSpotParam.EntrustDirctionSelectDefault)
            {

                case EntrustDirctionSelect.Buy:
                    defaultValue = "|" + ((int)EntrustDirection.Buy).ToString() + "|";
                    break;
                case EntrustDirctionSelect.Sell:
                    defaultValue = "|" + ((int)EntrustDirection.Sell).ToString() + "|";
                    break;
                case EntrustDirctionSelect.BondBuy:
                    defaultValue = "|" + ((int)EntrustDirection.BondBuy).ToString() + "|";
                    break;
                case EntrustDirctionSelect.BondSell:
                    defaultValue = "|" + ((int)EntrustDirection.BondSell).ToString() + "|";
                    break;
            }

            //方向没有可委托
            if (!includeStr.Contains(defaultValue))
            {
                ((HSUCF.Controls.hsLabelComboBox)cmbDirect).ItemIndex = 0;
            }
            else
            {
                ((HSUCF.Controls.hsLabelComboBox)cmbDirect).Value = defaultValue.Replace("|", "");
            }

        }
        /// <summary>
        /// Sets cmbDirect.Includes for SportTrade mode. When ConfigOpenFundDirectionsSelf returns
        /// true its list is used; otherwise the normal list for market, stock type and block is
        /// used. If the stock is in the cache, Excludes is rebuilt with the ETF filters and the box
        /// is refreshed.
        /// </summary>
        private void ConfigDirections()
        {
            int stockType = 0;
            int marketNo = 0;

            // If either id is not numeric, ConfigOpenFundDirectionsSelf is not called and the
            // normal list is used.
            if (int.TryParse(this.OrderInput.StockTypeId, out stockType) &&
                int.TryParse(this.OrderInput.MarketNo, out marketNo) && ConfigOpenFundDirectionsSelf(stockType, marketNo, this.OrderInput.StockCode, this.cmbDirect))
            {
                //开放式基金赋值可委托方向OK                
            }
            else
            {
                //开放式基金外，其他的按正常逻辑赋值证券类型OK
                string blockType = CommFunc.getBlockType(this.OrderInput.StockCode, Int32.Parse(this.OrderInput.MarketNo));
                ((HSUCF.Controls.hsLabelComboBox)cmbDirect).Includes = CommFunc.GetSpotSupperEntrustDirect(this.OrderInput.MarketNo, this.OrderInput.StockTypeId, blockType);
            }

            //刷新可委托方向
            //还处理一下ETF申赎特殊过滤可委托方向ok
            if (GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(this.OrderInput.StockCode, marketNo) != null)
            {
                // Excludes is cleared first so that filters from the previous stock do not carry
                // over; both filters below may then be appended.
                this.cmbDirect.Excludes = String.Empty;
                // The first filter applies when JudgeNeedFliter38and66 holds, or when
                // JudgeNeedFliter53and54 holds outside OraderTrade; the second applies whenever
                // JudgeNeedFliter53and54 holds, in any mode.
                if (CommFunc.JudgeNeedFliter38and66(this.OrderInput.StockCode, marketNo) || (orderPlateMode != OrderMode.OraderTrade && CommFunc.JudgeNeedFliter53and54(this.OrderInput.StockCode, marketNo)))
                {
                    this.cmbDirect.Excludes += CommFunc.GetJudgeETFFliter();
                }
                if (CommFunc.JudgeNeedFliter53and54(this.OrderInput.StockCode, marketNo))
                {
                    this.cmbDirect.Excludes += CommFunc.GetSzJudgeETFFliter();
                }
                this.cmbDirect.RefreshData();
            }
        }

        /// <summary>
        /// Returns true at once, after setting the list, for stocks that pass
        /// JudgeNeedFliter53and54; otherwise it returns the result of
        /// OpenModeFundService.ConfigOpenFundDirections. In SportTrade mode, for stock types 55,
        /// 58, 57, 82, 83 and 84, the list is rewritten after that call: a subscription and
        /// redemption pair when it held a 0 or 1 entry, else "-1". The returned flag stays the
        /// service's result even after this rewrite.
        /// </summary>
        private bool ConfigOpenFundDirectionsSelf(int stockType, int marketNo, string stockCode, ComboEntrustDirection control)
        {
            string focusInclude;
            if (CommFunc.JudgeNeedFliter53and54(stockCode, marketNo))
            {
                focusInclude = CommFunc.GetJudgeSzETFFliterStockType();
                control.Includes = focusInclude;
                return true;
            }
            //自定义会员可申赎基金方向
            bool openFundConfigured = OpenModeFundService.ConfigOpenFundDirections(stockType, marketNo, this.OrderInput.StockCode, this.cmbDirect);
            if (this.OrderPlateMode == OrderMode.SportTrade)
            {
                if (this.OrderInput.StockTypeId == "55" || this.OrderInput.StockTypeId == "58" || this.OrderInput.StockTypeId == "57" || this.OrderInput.StockTypeId == "82" || this.OrderInput.StockTypeId == "83" || this.OrderInput.StockTypeId == "84")
                {
                    // Wrapping puts a | after the last entry too, so every entry can end with the
                    // | that the tests below look for.
                    string includeStr = "|" + ((HSUCF.Controls.hsLabelComboBox)cmbDirect).Includes + "|";
                    if (CommFunc.IsBondETF(marketNo, stockCode))
                    {
                        // For bond ETFs, market 2, and market 1 when judgeBoodnonTradeLicSysParam
                        // holds, get 38 with 69; other markets get 37 with 69.
                        if (marketNo == 2)
                        {
                            if (includeStr.Contains("0|") || includeStr.Contains("1|"))
                            {
                                ((HSUCF.Controls.hsLabelComboBox)cmbDirect).Includes = "38-申购,69-赎回";
                            }
                            else
                            {
                                ((HSUCF.Controls.hsLabelComboBox)cmbDirect).Includes = "-1";
                            }

                        }
                        //深市节假日不允许交易后，申赎只屏蔽深市ETF
                        else if (marketNo == 1 && CommFunc.judgeBoodnonTradeLicSysParam((int)marketNo))
                        {
                            if (includeStr.Contains("0|") || includeStr.Contains("1|"))
                            {
                                ((HSUCF.Controls.hsLabelComboBox)cmbDirect).Includes = "38-申购,69-赎回";
                            }
                            else
                            {
                                ((HSUCF.Controls.hsLabelComboBox)cmbDirect).Includes = "-1";
                            }
                        }
                        else
                        {
                            if (includeStr.Contains("0|") || includeStr.Contains("1|"))
                            {
                                ((HSUCF.Controls.hsLabelComboBox)cmbDirect).Includes = "37-ETF内扣申购,69-赎回";
                            }
                            else
                            {
                                ((HSUCF.Controls.hsLabelComboBox)cmbDirect).Includes = "-1";
                            }
                        }

                    }
                    else
                    {
                        // Stocks of these types that are not bond ETFs get 37 with 69 when a 0 or
                        // 1 entry was present.
                        if (includeStr.Contains("0|") || includeStr.Contains("1|"))
                        {
                            ((HSUCF.Controls.hsLabelComboBox)cmbDirect).Includes = "37-ETF内扣申购,69-赎回";
                        }
                        else
                        {
                            ((HSUCF.Controls.hsLabelComboBox)cmbDirect).Includes = "-1";
                        }
                    }
                }
            }
            return openFundConfigured;
        }

        /// <summary>
        /// Used when the stock has no usable direction: it shows a tip, resets the panel with
        /// false, then puts focus back on the stock box so another code can be entered.
        /// </summary>
        private void NotSupperBusiness()
        {
            OMsgBoxUtility.ShowTips(FindForm(), "该证券无可委托方向！", true);
            ResetPanel(false);
            cmbStock.Focus();
        }


        #endregion



        #endregion



        #endregion

        #endregion

        #endregion

    }
}

/*
 * Implements the constructor, loading and input handling of a WinForms bond order panel, and
 * routes its public events through custom accessors into private delegate fields that the class
 * raises. The constructor creates the default entities, lists and flags. Outside design mode it
 * also creates the two presenters, then calls InitializeComponent last. Load sets up the
 * trade-type options and the comma-separated exchange list, plus a one-second timer, a fund
 * tooltip and a 30-second refresh of available info. Choosing a fund reloads the asset combo, and
 * choosing an asset clears the amounts and runs GetAvailableInfo at once. GetAvailableInfo builds
 * the availability rows and hands them to localAvailableChanged on the UI thread.
 */
#region using

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using BRITEREX.BaseControlWF;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using System.Runtime.CompilerServices;

#endregion

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 通用下单板
    /// </summary>
    public partial class CommonOrderPanel : OUserControl, IFixedInsOrderView
    {
        /// <summary>
        /// The add and remove accessors store subscribers in the private localPriceChanged
        /// delegate, so a handler runs only where the class invokes that field. The attributes only
        /// change how the designer's property grid lists the event.
        /// </summary>
        [Category("业务控件扩展事件")]
        [Browsable(true)]
        [Description("价格改变事件")]
        public event PriceChangedEventHandler LocalPriceChanged
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { localPriceChanged += value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { localPriceChanged -= value; }
        }

        //补充证券代码
        public event StockCodeResetEventHandler StockCodeReset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { stockCodeReset += value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { stockCodeReset -= value; }
        }

        #region 成员变量

        //<summary>
        //是否显示算法
        //</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool isShowAlgoOrder()
        {
            // Showing the algorithm order option depends on supportAlgo alone, with no further
            // display condition.
            return supportAlgo();
        }
        //<summary>
        //是否可以算法
        //</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool supportAlgo()
        {
            // These are the algorithm codes allowed for the fund currently selected in cmbFund.
            string[] supportAlgoArray = getCurrentFundSupportAlgo(cmbFund.FundID);
            // With no fund codes, or with the strategy radio button checked, algorithms are never
            // offered.
            if (supportAlgoArray.Count() <= 0 || rbStrategy.Checked)
            {
                return false;
            }
            // Until both the direction and the security type are filled in, fund support alone is
            // enough. So an order with no direction yet still reports true.
            if (string.IsNullOrEmpty(OrderInput.EntrusDirect) || string.IsNullOrEmpty(OrderInput.StockTypeId))
            {
                return true;
            }

            // Keeps only the cached algorithms whose trade direction and security type both equal
            // the current order input.
            var StormCompanyAlgoAll = BRITEREX.GlobalContext.GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().StormCompanyAlgo.FindAll(p => p.TradeDirect == OrderInput.EntrusDirect && p.SecuityType == OrderInput.StockTypeId);
            if (StormCompanyAlgoAll == null || StormCompanyAlgoAll.Count <= 0)
            {
                return false;
            }
            // The result is true only if at least one cached algorithm matches the direction, the
            // type and the fund's codes. For example, if the fund allows only "A1" but the
            // matching cache entry has code "A2", this returns false.
            var StormCompanyAlgo = StormCompanyAlgoAll.FindAll(p => supportAlgoArray.Contains(p.StormCompanyAlgoCode));
            if (StormCompanyAlgo == null || StormCompanyAlgo.Count <= 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 获取当前组合/资产单元支持的算法
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string[] getCurrentFundSupportAlgo(int fundId)
        {
            // The single fund ID is wrapped in a list because GetMutiFundSupportAlgo takes a list
            // of funds.
            List<int> t_fundIds = new List<int>();
            t_fundIds.Add(fundId);

            return CommFunc.GetMutiFundSupportAlgo(t_fundIds);
        }
        #endregion

        #region 属性

        [DefaultValue(true)]
        [Category("业务控件显示项设置")]
        [Browsable(true)]
        public bool ShowQuickKeyLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return isQuickKeyLabelShow; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Only a real change rewrites the button text, so assigning the same value again
                // does nothing.
                if (isQuickKeyLabelShow != value)
                {
                    isQuickKeyLabelShow = value;
                    // In WinForms, "&U" makes U the underlined access key of the buy radio button.
                    // When the property is false, the plain caption drops that shortcut.
                    rbEntrust.Text = isQuickKeyLabelShow ? "买入(&U)" : "买入";
                }
            }
        }

        #endregion

        #region  委托处理

        [Browsable(true)]
        [Category("业务控件扩展事件")]
        [Description("资产单元切换事件")]
        public event DataChangeClickEventHandler AssetChange
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { _assetChangeClick += value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { _assetChangeClick -= value; }
        }

        [Browsable(true)]
        [Description("初始化下单板事件")]
        [Category("业务控件扩展事件")]
        public event DataChangeClickEventHandler InitOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { _initOrder += value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { _initOrder -= value; }
        }

        [Browsable(true)]
        [Category("业务控件扩展事件")]
        [Description("证券代码切换事件")]
        public event DataChangeClickEventHandler StockChange
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { _stockChangeClick += value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { _stockChangeClick -= value; }
        }

        [Category("业务控件扩展事件")]
        [Browsable(true)]
        [Description("下单事件")]
        public event OrderClickEventHandler OrderIssue
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { _orderClick += value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { _orderClick -= value; }
        }

        [Category("业务控件扩展事件")]
        [Browsable(true)]
        [Description("埋单事件")]
        public event OrderClickEventHandler AdvOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { _advClick += value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { _advClick -= value; }
        }

        [Category("业务控件扩展事件")]
        [Browsable(true)]
        [Description("算法事件")]
        public event OrderClickEventHandler AlgoOrder
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { _algoClick += value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { _algoClick -= value; }
        }

        [Browsable(true)]
        [Category("业务控件扩展事件")]
        [Description("风控试算事件")]
        public event RiskClickEventHandler RiskCheck
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { _riskClick += value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { _riskClick -= value; }
        }

        [Description("下单后刷新界面")]
        [Browsable(true)]
        [Category("业务控件扩展事件")]
        public event DataChangeClickEventHandler RefrashViewData
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { _refrashView += value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { _refrashView -= value; }
        }

        [Description("可用信息变更")]
        [Category("业务控件扩展事件")]
        [Browsable(true)]
        public event UseDataChangeEventHandler AvailableInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { _useDataChange += value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { _useDataChange -= value; }
        }

        [Category("业务控件扩展事件")]
        [Browsable(true)]
        [Description("设置参数事件")]
        public event ParamClickEventHandler ClickParam
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            add { _setparam += value; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            remove { _setparam -= value; }
        }
        #endregion

        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public CommonOrderPanel()
        {
            // Every field is prepared before InitializeComponent at the end, so the lists and
            // entities exist before the designer code builds the child controls.
            cs = DataBaseService.GetInstance;
            // Starts empty. Load rebuilds it as a comma-separated list of exchange numbers.
            FIXED_MARKET_LIMITE = "";
            // allDirects holds direction captions as display text, while allOtherDirects holds
            // EntrustDirection values as numeric strings, so the two lists are compared against
            // different forms of direction.
            allDirects = new List<string>() { "买入", "卖出", "认购", "申购", "认沽", "赎回" };
            allOtherDirects = new List<string>() { ((int)EntrustDirection.BondBuy).ToString(), ((int)EntrustDirection.BondSell).ToString(), ((int)EntrustDirection.FinancingRepo).ToString(), ((int)EntrustDirection.ReverseRepo).ToString() };

            _isFirstLoadFund = true;
            bondEntity = new BondTradeParamEntity();
            isOncePriceGet = true;
            isStrategyShow = true;
            // A space character stands for no chosen default price type.
            _defaultPriceType = ' ';
            showAvails = new List<BRITEREX.EquityCommon.AvailableShow>();
            showAvailsEmpty = new List<BRITEREX.EquityCommon.AvailableShow>();
            TradeSubjectString = new List<string>();          //交易对手摘要
            TradePartys = new List<string>();                 //交易对手代码
            TradePartyTypes = new List<string>();             //交易对手类型
            TraderString = new List<string>();                //交易员摘要
            TraderCodes = new List<string>();                 //交易员代码
            isNeedCalculationPrice = true;                    //判断是否需要计算价格
            _isSupportIPO = true;
            isOrderTypeModify = true;
            isFundShow = true;
            isFundModify = true;
            isAssetShow = true;
            isAssetModify = true;
            isStockModify = true;
            isDirectModify = true;
            isPriceTypeModify = true;
            isAdvanceShow = true;
            // OrderInput must be created here, before its Strategyinput and Advinput are assigned
            // further down.
            OrderInput = new OrderIn();
            BondInsParam = InsParam.Intance;
            isQuickKeyLabelShow = true;
            _balanceControlEnabled = true;
            _amountControlEnabled = true;
            insOrderEntity = new SingleInsOrderEntity();
            _isInit = true;
            _showTopLine = true;
            _topLineColor = BRITEREX.ThemeWF.Skin.OSkinManager.ColorAdapter.面板_边框_正常;
            OrderInput.Strategyinput = new StrategyIn();
            OrderInput.Advinput = new AdvanceIn();
            // In the designer, the spot parameters are not initialised and _pres and localPres
            // stay null. Load returns early in design mode, before it would call _pres.
            if (!BRITEREX.Common.FormHelper.IsDesignMode())
            {
                BRITEREX.EquityCommon.CommFunc.InitSpotParam();
                _pres = new CommonOrderPresenter2(this);
                localPres = new FixedInsOrderPresenter(this);
            }
            // The price calculator is created in both runtime and design mode.
            calculationPrice = new BRITEREX.EquityCommon.CalculationPrice();
            InitializeComponent();
        }
        #endregion


        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OrderPanel_Load(object sender, EventArgs e)
        {
            // Nothing below runs in the designer, where services, presenters and timers are
            // unavailable.
            if (FormHelper.IsDesignMode())
            {
                return;
            }
            // isFirstInit stays true for the whole of Load and is cleared on its last line.
            isFirstInit = true;
            //设置交易方式
            if (!CommFunc.judgeBulkBondTradeSZSysParam())
            {
                // When the system parameter check fails, the trade-type list is replaced by
                // exactly two choices: auction trading and fixed-spread trading.
                cmbTradeType.Clear();
                cmbTradeType.Items = new string[] { "竞价交易", "固定利差成交" };
            }
            FIXED_MARKET_LIMITE = "";

            // Each exchange is added only if it supports the bond change and is not overdue. With
            // both exchanges the result is "1,2", with only the second it is "2", and with neither
            // it stays "".
            if (CommFunc.SupportBondChange(1) && !CommFunc.BondChangeOverdue(1))   //上证交易所
            {
                FIXED_MARKET_LIMITE = 1.ToString();
            }
            if (CommFunc.SupportBondChange(2) && !CommFunc.BondChangeOverdue(2))         //深证交易所
            {
                // A comma is inserted only when exchange 1 was already added.
                if (FIXED_MARKET_LIMITE == "")
                    FIXED_MARKET_LIMITE = 2.ToString();
                else
                    FIXED_MARKET_LIMITE = FIXED_MARKET_LIMITE + "," + 2.ToString();
            }
            // Selects the first trade type and sets TradeType to 1 before cmbTradeTypeValueChange
            // applies it, whichever item list is loaded.
            cmbTradeType.SelectedIndex = 0;
            insOrderEntity.TradeType = 1;
            cmbTradeTypeValueChange();

            // The async manager reports task errors through this control's OnError.
            _asynManager = new BRITEREX.TaskWF.AsyncManager(this.OnError);
            _h5Service = BRITEREX.GlobalContext.GContext.Get<BRITEREX.QuotationService.IQuotationService>();

            //定时器
            timerCustom.Tick += new EventHandler(timerCustom_Tick);
            // The timer is set up but stopped here. OnVisibleChanged starts it, and the first tick
            // that finds the panel shown stops it again, so it acts as a one-off one-second check
            // after the panel appears.
            timerCustom.Interval = 1000;
            timerCustom.Stop();

            //初始化资产提示
            toolTipSP = new OToolTipEx();
            // The tooltip is attached to the fund combo and shown by offLineExportLimit when the
            // fund parameter reads "0". Its text says the asset-type permission has expired.
            toolTipSP.TargetControl = cmbFund;
            toolTipSP.TimeSpan = 2;
            toolTipSP.TipText = "资产类型的权限已过期，请联系系统管理人员！";
            toolTipSP.Tag = "";

            // The direct price box is visible for the entrust mode. In other modes it is hidden
            // only when isStockTarget is true.
            if (rbEntrust.Checked)
            {
                nudDirectPrice.Show();
            }
            else
            {
                if (isStockTarget)
                {
                    nudDirectPrice.Hide();
                }
                else
                {
                    nudDirectPrice.Show();
                }
            }

            //界面下拉框绑定
            _pres.AsyncInitView();
            // Validation is configured after the asynchronous view setup has been started.
            InitValidationg();

            //定时获取可用信息
            this.RegisterVisibleAutoRunHandler(GetAvailableInfo, 30 * 1000, false);

            // The handler recolours the link label and help image each time the global skin
            // changes. The opponent combo handler is attached after all other setup in Load.
            BRITEREX.ThemeWF.Skin.OSkinManager.SkinChanged += new BRITEREX.ThemeWF.Skin.OSkinManager.ChangeFormSkin(OSkinManager_SkinChanged);
            this.cmbOpponent.ValueChanged += new RivalCompanySelect.ValueChangedEventHandler(cmbOpponent_ValueChanged);
            // Load is finished, so later changes are no longer treated as the first
            // initialisation.
            isFirstInit = false;
        }

        /// <summary>
        /// 更换皮肤
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OSkinManager_SkinChanged(BRITEREX.ThemeWF.Skin.SkinNameEnum skinName)
        {
            // Each control is updated only if it exists.
            if (this.olabel != null)
            {
                this.olabel.ForeColor = BRITEREX.ThemeWF.Skin.OSkinManager.ColorAdapter.字体_常规;
                this.olabel.LinkColor = BRITEREX.ThemeWF.Skin.OSkinManager.ColorAdapter.字体_常规;
                this.olabel.ActiveLinkColor = BRITEREX.ThemeWF.Skin.OSkinManager.ColorAdapter.字体_常规;
            }
            if (this.pic_Help != null)
            {
                // The image file name is the enum member's name with ".png" appended.
                this.pic_Help.BackgroundImage = BRITEREX.ThemeWF.Skin.OSkinManager.GetImageByFileName(
                    BRITEREX.ThemeWF.Skin.OSkinManager.ImageSetEnum.EquityOrderMoney_cxbj_yd.ToString()
                    + ".png");
            }
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void initControl()
        {
            // Images are set up before the view is initialised.
            InitImage();
            InitView();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void timerCustom_Tick(object sender, EventArgs e)
        {
            // The export-limit check runs once and the timer is then stopped. While _isShow is
            // false the tick does nothing and the timer keeps running.
            if (_isShow)
            {
                offLineExportLimit(cmbFund.FundID);
                timerCustom.Stop();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void OnVisibleChanged(EventArgs e)
        {
            // The base handler runs first, and then the designer case is skipped.
            base.OnVisibleChanged(e);
            if (FormHelper.IsDesignMode())
            {
                return;
            }
            if (Visible)
            {
                _isShow = true;
                // The timer is started only if it is not already running.
                if (!timerCustom.Enabled)
                {
                    timerCustom.Start();
                }
            }
            else
            {
                // When the panel is hidden, the pending check is cancelled and any fund tooltip is
                // removed.
                _isShow = false;
                timerCustom.Stop();
                toolTipSP.Hide();
            }

        }
        #region ==================状态监控==================
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitValidationg()
        {

            // Only when combination mode is enabled does the asset combo become required. Its
            // message, "please enter asset combination", is registered with btnOrder as the text
            // to show on validation failure.
            if (BRITEREX.GlobalContext.GContext.Get<BRITEREX.GlobalContext.IAppSession>().OperatorInfo.CombiEnable)
            {
                cmbAssat.ErrorMessage = "请输入资产组合";
                btnOrder.SetValidateFailText(cmbAssat, "请输入资产组合");
            }
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitLastRecord()
        {
            // A stored value of "0" means the first item is selected; any other value is assigned
            // directly. The same rule is used for the combination, asset and trader below.
            if (ShszTradeOrderPanelLastRecord.Intance.LastFund == "0")
            {
                cmbFund.ItemIndex = 0;
            }
            else
            {
                cmbFund.Value = ShszTradeOrderPanelLastRecord.Intance.LastFund;
            }
            // Which stored value fills cmbAssat depends on combination mode: LastCombi when it is
            // enabled, otherwise LastAsset.
            if (BRITEREX.GlobalContext.GContext.Get<BRITEREX.GlobalContext.IAppSession>().OperatorInfo.CombiEnable)
            {
                if (ShszTradeOrderPanelLastRecord.Intance.LastCombi == "0")
                {
                    cmbAssat.ItemIndex = 0;
                }
                else
                {
                    cmbAssat.Value = ShszTradeOrderPanelLastRecord.Intance.LastCombi;
                }
            }
            else
            {
                if (ShszTradeOrderPanelLastRecord.Intance.LastAsset == "0")
                {
                    cmbAssat.ItemIndex = 0;
                }
                else
                {
                    cmbAssat.Value = ShszTradeOrderPanelLastRecord.Intance.LastAsset;
                }
            }

            // The trader value and its lock state are restored only when the trader system
            // parameter is set.
            if (BRITEREX.EquityCommon.PubSysParamHelper.IsSetTrader)
            {
                if (ShszTradeOrderPanelLastRecord.Intance.LastTrader == "0")
                {
                    insTrader.ItemIndex = 0;
                }
                else
                {
                    insTrader.Value = ShszTradeOrderPanelLastRecord.Intance.LastTrader;
                }
                insTrader.IsLocked = ShszTradeOrderPanelLastRecord.Intance.TraderIsLocked;
            }

            //设置锁定状态
            cmbFund.IsLocked = ShszTradeOrderPanelLastRecord.Intance.FundIsLocked;
            // The lock states of the fund and asset combos are restored in every case.
            cmbAssat.IsLocked = ShszTradeOrderPanelLastRecord.Intance.AssetIsLocked;
        }

        /// <summary>
        /// 初始化控件图片
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitImage()
        {
            // The panel images and the border and background styles are assigned, and the two
            // panels are then refreshed so that they repaint at once.
            _reverseImage = BRITEREX.ThemeWF.Skin.OSkinManager.ImagePools.下单板_翻角;

            picBox.ImageStyle
                = BRITEREX.ThemeWF.Skin.OSkinManager.ImageSetEnum.EquityOrderBoard_ddb;
            picBox.BackgroundImageLayout = ImageLayout.Stretch;
            picBox.BackColorStyle = PictureBoxBackColorStyle.SystemColor;

            picOther.BorderStyleFlat
                = (int)BRITEREX.BaseControlWF.Tools.BorderStyleFlatEnum.BottomLine;
            picOther.BorderColorBottom
                = BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum.面板_直线常规;
            picNormal.BackColorStyle
                = BRITEREX.BaseControlWF.PnlBackColorEnum.OBackSystemColor;
            picNormal.BorderLineStyle
                = ButtonBorderStyle.None;

            picStrategy.BorderStyleFlat
                = (int)BRITEREX.BaseControlWF.Tools.BorderStyleFlatEnum.BottomLine;
            picStrategy.BorderColorBottom
                = BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum.面板_直线常规;
            picStrategy.BackColorStyle
                = BRITEREX.BaseControlWF.PnlBackColorEnum.OBackDarkColor;
            picNormal.Refresh();
            picStrategy.Refresh();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmb_fund_ValueChanged(object sender, HSUCF.Controls.ComboBoxValueChangedEventArgs e)
        {
            FundInsChange();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FundInsChange()
        {
            // An empty fund value is ignored. Convert.ToInt32 throws FormatException on a
            // non-numeric value.
            if (string.IsNullOrEmpty(cmbFund.Value))
                return;
            // Work is done only when the fund actually differs from the one stored in
            // insOrderEntity.
            if (insOrderEntity.FundId != Convert.ToInt32(cmbFund.Value))
            {
                insOrderEntity.FundId = Convert.ToInt32(cmbFund.Value);
                // A fund ID of 0 or less is stored, but the asset combo keeps its old fund and
                // items. A positive ID reloads the asset combo and selects its first entry.
                if (insOrderEntity.FundId > 0)
                {
                    cmbAssat.FundID = insOrderEntity.FundId.ToString();
                    cmbAssat.RefreshData();

                    cmbAssat.ItemIndex = 0;
                }
            }
        }
        /// <summary>
        /// combofund输入框离开事件处理
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void offLineExportLimit(int fundId)
        {
            // For investment-adviser orders, the asset-unit permission check does not apply.
            if (this.IsInvestmentAdviser)  //委托投顾，跟资产单元没有关系
            {
                return;
            }

            // The method is also reached from the timer tick and mouse events, so a disposed fund
            // combo ends the check.
            if (cmbFund.IsDisposed)
                return;

            // The fund parameter check only applies in ComboTrade mode.
            if (this.orderPlateMode == OrderMode.ComboTrade)
            {
                //根据不同的报盘模式，获取中间表的控制参数
                int t_CompanyId = BRITEREX.GlobalContext.GContext.Get<BRITEREX.GlobalContext.IAppSession>().OperatorInfo.CompanyId;

                // The cached fund parameter is looked up by the key (100011, operator's company,
                // fund).
                this._fundParamValue = BRITEREX.GlobalContext.GContext.Get<Cache.IClientCacheReader>().FundParamValue.GetPK(100011, t_CompanyId, fundId).ParamValue;
                // A value of "0" disables ordering, focuses the fund combo and re-shows the
                // tooltip; Hide before Show restarts its display. Any other value enables
                // ordering. In both cases the risk button state is then updated by SetBtnRisk.
                if (_fundParamValue == "0")
                {
                    btnOrder.Enabled = false;
                    cmbFund.Focus();
                    toolTipSP.Hide();
                    toolTipSP.Show();
                }
                else
                {
                    btnOrder.Enabled = true;
                    toolTipSP.Hide();

                }
                SetBtnRisk();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmb_fund_MouseEnter(object sender, EventArgs e)
        {
            // Hovering over the fund combo runs the check again, so the tooltip reappears; leaving
            // the combo hides it.
            offLineExportLimit(cmbFund.FundID);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmb_fund_MouseLeave(object sender, EventArgs e)
        {
            toolTipSP.Hide();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void cmb_assat_ValueChanged(object sender, HSUCF.Controls.ComboBoxValueChangedEventArgs e)
        {
            InsAssetChanged();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InsAssetChanged()
        {
            // An empty asset value is ignored. Otherwise the asset and combination IDs are copied
            // and passed to localAssetChanged subscribers.
            if (string.IsNullOrEmpty(cmbAssat.Value))
                return;
            insOrderEntity.AssetId = cmbAssat.AssetId;
            insOrderEntity.CombiId = cmbAssat.ComboId;
            if (this.localAssetChanged != null)
            {
                localAssetChanged.Invoke(
                    this
                    , new AssetEventArgs()
                    {
                        AssetId = insOrderEntity.AssetId,
                        CombiId = insOrderEntity.CombiId
                    });
            }


            // The quantity and amount inputs and their entity values are cleared, so figures
            // entered for the previous asset are not kept.
            nudNum.Clear();
            neAmount.Clear();
            insOrderEntity.InsAmount = 0;
            insOrderEntity.InsNetBalance = 0;
            // Only when this company parameter is "1" is the trader list narrowed to the new
            // combination.
            if (SysParam.Company_Param_310005 == "1")
            {
                insTrader.CombiID = insOrderEntity.CombiId.ToString(); //获取交易员列表
            }
            // Available info is fetched at once, instead of waiting for the 30-second cycle
            // registered in Load.
            this.RunHandlerNow(this.GetAvailableInfo);
        }

        /// <summary>
        /// Runs from the 30-second visible auto-run and after each asset change. It may run off the
        /// UI thread, which is why the results are marshalled at the end.
        /// </summary>
        [BRITEREX.TaskWF.AutoRunGroup(BRITEREX.TaskWF.AutoRunGroup.EventGroup)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetAvailableInfo()
        {
            EnAmountOut amountOut = GetAvailableAmount();
            this.enAmountOut = amountOut;
            long iAmout = amountOut.AvailableAmount;
            AvailableEventArgs e = this.GetAvailable(iAmout);
            // The declared price range row is added only for directions other than 认沽 and 赎回.
            if (cmbDirect.Value != "认沽"
                && cmbDirect.Value != "赎回")
            {
                var t_stock = BRITEREX.GlobalContext.GContext.Get<Cache.IClientCacheReader>().Stock.GetPK(insOrderEntity.StockCode, insOrderEntity.MarketNo);
                double dblLowPrice = -1;
                double dblHightPrice = -1;
                // SetBondFieldPriceStr writes the bounds through ref, and -1 remains when a bound
                // is not set.
                string priceStr2 = SetBondFieldPriceStr(t_stock, ref dblLowPrice, ref dblHightPrice);
                // When a stock code is set and both bounds are found, a "declared price range" row
                // is added and the bounds are stored. If a bound is still -1, the row appears only
                // when the returned text equals the yield-to-maturity message, and the bounds
                // stored are then whatever came back, including -1.
                if (insOrderEntity.StockCode != "" && dblLowPrice != -1 && dblHightPrice != -1)
                {
                    e.AvailableInfos.Add(
                        new BRITEREX.EquityCommon.AvailableShow()
                        {
                            CrileText = "申报限价范围",
                            Value = priceStr2,
                            CrileTextColor = Color.Black,
                            ValueColor = Color.Black
                        });
                    insOrderEntity.BidingLowPrice = dblLowPrice;
                    insOrderEntity.BidingHighPrice = dblHightPrice;
                }
                else if (priceStr2 == InsBarMsgService.Msg.Msg_Bond_YieldToMaturity2)
                {
                    e.AvailableInfos.Add(
                        new BRITEREX.EquityCommon.AvailableShow()
                        {
                            CrileText = "申报限价范围",
                            Value = priceStr2,
                            CrileTextColor = Color.Black,
                            ValueColor = Color.Black
                        });
                    insOrderEntity.BidingLowPrice = dblLowPrice;
                    insOrderEntity.BidingHighPrice = dblHightPrice;
                }
            }


            // The rows are handed to the UI thread through the synchronous Invoke when called from
            // a worker thread.
            if (InvokeRequired)
            {
                this.Invoke(new Action<long, AvailableEventArgs>(availableInfoInit), iAmout, e);
            }
            else
            {
                this.availableInfoInit(iAmout, e);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void availableInfoInit(long value, AvailableEventArgs args)
        {
            // With no subscriber the delegate is null, and the computed availability is simply not
            // published.
            if (localAvailableChanged != null)
            {
                localAvailableChanged.Invoke(
                        this
                        , args);
            }
        }

    }
}

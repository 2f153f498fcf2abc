/*
 * A WinForms order-entry panel for bonds. It keeps the order state: usable balance, remaining
 * instruction amounts, bond price limits, the spot-parameter configuration and the quotation
 * services. It exposes business events whose handlers are stored in private delegate fields
 * through explicit add/remove accessors. Most display and "modify" properties act only when the
 * new value differs, and then show, hide, enable or disable one or more child controls. Whether
 * algorithmic ordering is offered is decided in three steps: isShowAlgoOrder calls supportAlgo,
 * which asks getCurrentFundSupportAlgo for the selected fund's algorithm companies, then filters
 * the client cache's algorithm entries by security type, direction, ownership and company.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;
using BRITEREX.Cache;
using BRITEREX.Cache.DerCache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.QuotationService;
using BRITEREX.Service;
using BRITEREX.Service.DE;
using BRITEREX.Service.EQ;
using BRITEREX.TaskWF;
using TORREBEX.Controls;
using btFy13pd5uf4WC4h18;
using IClientCacheReader = BRITEREX.Cache.EquityCache.IClientCacheReader;



namespace BRITEREX.BizControl.Bond
{
	[ToolboxItem(true)]
	[DesignTimeVisible(true)]
	public partial class OrderTradePanel : OUserControl
	{
		private const string CNS_COMMON_CATEGORY = "业务控件扩展事件";

		private const string CNS_SHOW_CATEGORY = "业务控件显示项设置";

		private const string CNS_MODULE_NAME = "沪深现货公共下单板";

		private bool isPositionDoubleClick;

		private OToolTipEx toolTipSP;

		private string _fundParamValue = "";

		private string Stock_Code = "";

		private double interest;

		private bool isQueryUseInfoSuccess;

		private PriceChangedEventHandler localPriceChanged;

		private InterestChangedEventHandler localInterestChanged;

		private DataChangeClickEventHandler _assetChangeClick;

		private DataChangeClickEventHandler _stockChangeClick;

		private UseDataChangeEventHandler _useDataChange;

		private DataChangeClickEventHandler _refrashView;

		private OrderClickEventHandler _orderClick;

		private OrderClickEventHandler _advClick;

		private OrderClickEventHandler _algoClick;

		private RiskClickEventHandler _riskClick;

		private ParamClickEventHandler _setparam;

		private StockCodeResetEventHandler stockCodeReset;

		private DealDeclareQuoteFilterEventHandler dealDeclareQuoteFilter;

		private DataChangeClickEventHandler _initOrder;

		private bool isStrategyShow;

		private AsyncManager _asynManager = new AsyncManager();

		private double _autoSetPrice;

		private int _autoDirection = 1;

		private long _insRemainNum;

		private long _strategyRemainNum;

		private double _insRemainBalance;

		private double _availableBalance;

		private Image _reverseImage;

		private bool _isInvestmentAdviser;

		private bool _isInvestmentDecide;

		private bool isOrderTypeShow;

		private bool isEntrustNoShow;

		public bool isStockTarget;

		public bool IsFix;

		private IQuotationService _h5Service = QuotationServiceProvider.CreateInstance();

		/// <summary>
		/// Starts at -1.0 and keeps that value until a caller sets CurBondChangePriceDown. That
		/// property stores whatever it is given, with no range check.
		/// </summary>
		private double _bondChangePriceDown = -1.0;

		/// <summary>
		/// Starts at -1.0, like the down limit. It is written only through CurBondChangePriceUp,
		/// which accepts any value unchanged.
		/// </summary>
		private double _bondChangePriceUp = -1.0;

		private SpotStockTypeEntity spotStockTypeEntity;

		private SpotEntrustEntity spotEntrustEntity;

		private AvailableInfo spotAvailableInfo;

		/// <summary>
		/// The same object is exposed through the ComSpotParam property. Assigning through either
		/// one replaces it for both.
		/// </summary>
		public ComSpotParamConfig SpotParamInfo = new ComSpotParamConfig();

		private CalculationPrice calculationPrice;

		private IQuotationCache _quotation;

		private bool _balanceControlEnabled = true;

		private bool _amountControlEnabled = true;

		private QuotationTradeAssetInfo _tradeMoneyInfo;

		private bool _isInit;

		public IPeracceptoffersCache _peracceptofferscache;

		private IBondTradeParamQueryCache bondTradeParamQueryCache;

		private bool _showTopLine;

		/// <summary>
		/// The line colour is RGB(62, 161, 255); byte.MaxValue supplies the 255 blue component.
		/// </summary>
		private Color _topLineColor = Color.FromArgb(62, 161, byte.MaxValue);

		private bool DeclareDoubleClickFlag;

		/// <summary>
		/// Created with the panel, so this entity is non-null from construction onward.
		/// </summary>
		private DealQuoteViewEntiy dealQuoteViewEntiy = new DealQuoteViewEntiy();

		private IContainer components;

		private OFlatButtonH30 btnOrder;

		private OFlatButtonH30 btnReset;

		private Timer timerCustom;

		private OPanel oPanel1;

		private OButton btnSet;

		private OPanel oPanel6;

		private OLabelNumericUpDown nudDirectPrice;

		private ComboEntrustDirection cmbDirect;

		private ComboStockHorizontal cmbStock;

		private OPanel oPanel3;

		private OSeparateLabel oSeparateLabel2;

		private OPanel picStrategy;

		private ORadioButton rbStrategy;

		private OSeparateLabel sepMiddle;

		private OPanel picNormal;

		private OPictureBox picBox;

		private ORadioButton rbEntrust;

		private OPanel tlpSet;

		private ComboFund cmbFund;

		private OPanel oPanel2;

		private OLabelNumericUpDown neAmount;

		private OLabel lblInsBalance;

		private OPanel oPanel5;

		private OLabelNumericUpDown nudNum;

		private OLabelTextBox oAgreementNum;

		private OLabelTextBox insOrderNum;

		private OPanel oPanel7;

		private OComboAsset cmbAssat;

		private OLabelComboBox cmbOpponentTrader;

		private OLabelComboBox cmbTradeSubject;

		private OLabelNumericUpDown LabYield;

		private ODoubleRadioButton drbSuggestion;

		private OLabelNumericUpDown txtTotalValue;

		private RivalCompanySelect cmbOpponent;

		private OFlowLayoutPanel flpOrder;

		private OFlowLayoutPanel oFlowLayoutPanel1;

		/// <summary>
		/// The event uses custom accessors that combine handlers into dealDeclareQuoteFilter.
		/// Removing a handler that was never added leaves the list unchanged. Removing the last one
		/// sets the field to null, so any code that raises it must check for null.
		/// </summary>
		public event DealDeclareQuoteFilterEventHandler DeclareQuoteFilter
		{
			add
			{
				dealDeclareQuoteFilter = (DealDeclareQuoteFilterEventHandler)Delegate.Combine(dealDeclareQuoteFilter, value);
			}
			remove
			{
				dealDeclareQuoteFilter = (DealDeclareQuoteFilterEventHandler)Delegate.Remove(dealDeclareQuoteFilter, value);
			}
		}

		/// <summary>
		/// Imports the Win32 LockWindowUpdate function, which suspends drawing in the given window.
		/// Passing IntPtr.Zero releases the lock again.
		/// </summary>
		[DllImport("User32.dll")]
		private static extern bool LockWindowUpdate(IntPtr hWndLock);

		[Category("业务控件扩展事件")]
		[Browsable(true)]
		[Description("资产单元切换事件")]
		public event DataChangeClickEventHandler AssetChange
		{
			add
			{
				_assetChangeClick = (DataChangeClickEventHandler)Delegate.Combine(_assetChangeClick, value);
			}
			remove
			{
				_assetChangeClick = (DataChangeClickEventHandler)Delegate.Remove(_assetChangeClick, value);
			}
		}

		/// <summary>
		/// The setter stores the value only when it differs from the current one. It raises no
		/// event and triggers no recalculation, so consumers read the new value on their next
		/// access.
		/// </summary>
		[Browsable(false)]
		[Description("交易端资金数据源")]
		public QuotationTradeAssetInfo TradeMoneyInfo
		{
			get
			{
				return _tradeMoneyInfo;
			}
			set
			{
				if (_tradeMoneyInfo != value)
				{
					_tradeMoneyInfo = value;
				}
			}
		}

		public double CurBondChangePriceUp
		{
			get
			{
				return _bondChangePriceUp;
			}
			set
			{
				_bondChangePriceUp = value;
			}
		}

		public double CurBondChangePriceDown
		{
			get
			{
				return _bondChangePriceDown;
			}
			set
			{
				_bondChangePriceDown = value;
			}
		}

		public event StockCodeResetEventHandler StockCodeReset
		{
			add
			{
				stockCodeReset = (StockCodeResetEventHandler)Delegate.Combine(stockCodeReset, value);
			}
			remove
			{
				stockCodeReset = (StockCodeResetEventHandler)Delegate.Remove(stockCodeReset, value);
			}
		}

		[Browsable(true)]
		[Description("初始化下单板事件")]
		[Category("业务控件扩展事件")]
		public event DataChangeClickEventHandler InitOrder
		{
			add
			{
				_initOrder = (DataChangeClickEventHandler)Delegate.Combine(_initOrder, value);
			}
			remove
			{
				_initOrder = (DataChangeClickEventHandler)Delegate.Remove(_initOrder, value);
			}
		}

		/// <summary>
		/// This property is write-only. The value is copied into spotAvailableInfo.CanUseAmount, so
		/// spotAvailableInfo must already be assigned (see OrderCanUse) before the setter runs, or
		/// it throws NullReferenceException. After the copy, CalculateAvailableInfo runs once
		/// directly and once more through RunHandlerNow.
		/// </summary>
		[Category("业务控件显示项设置")]
		public double AvailableBalance
		{
			set
			{
				_availableBalance = value;
				spotAvailableInfo.CanUseAmount = _availableBalance;
				CalculateAvailableInfo();
				RunHandlerNow(CalculateAvailableInfo);
			}
		}

		public long InsRemainAmount
		{
			get
			{
				return _insRemainNum;
			}
			set
			{
				_insRemainNum = value;
			}
		}

		/// <summary>
		/// This returns the same AvailableInfo instance that the AvailableBalance setter writes
		/// into. Replacing it means later balance updates go into the new object.
		/// </summary>
		public AvailableInfo OrderCanUse
		{
			get
			{
				return spotAvailableInfo;
			}
			set
			{
				spotAvailableInfo = value;
			}
		}

		public ComSpotParamConfig ComSpotParam
		{
			get
			{
				return SpotParamInfo;
			}
			set
			{
				SpotParamInfo = value;
			}
		}

		/// <summary>
		/// The getter always reports OraderTrade. The setter replaces whatever value it receives
		/// with OraderTrade, so at run time it always ends in SetOraderTrade. In the designer it
		/// returns before changing anything.
		/// </summary>
		[Category("业务控件显示项设置")]
		public OrderMode OrderPlateMode
		{
			get
			{
				return OrderMode.OraderTrade;
			}
			set
			{
				value = OrderMode.OraderTrade;
				if (FormHelper.IsDesignMode())
				{
					return;
				}
				switch (value)
				{
				case OrderMode.OraderTrade:
					SetOraderTrade();
					break;
				case OrderMode.SportTrade:
					SetSportTradeParam();
					break;
				}
			}
		}

		/// <summary>
		/// When the flag changes, it goes to OrderInput if that exists, and always to both the fund
		/// and asset combos, so their lists follow the adviser mode. Setting the same value again
		/// does nothing.
		/// </summary>
		[Description("是否用于投资建议菜单")]
		[DefaultValue(false)]
		[Category("业务控件显示项设置")]
		public bool IsInvestmentAdviser
		{
			get
			{
				return _isInvestmentAdviser;
			}
			set
			{
				if (value != _isInvestmentAdviser)
				{
					if (OrderInput != null)
					{
						OrderInput.IsAdvise = value;
					}
					_isInvestmentAdviser = value;
					cmbFund.IsInvestmentAdviser = value;
					cmbAssat.IsInvestmentAdviser = value;
				}
			}
		}

		/// <summary>
		/// This mirrors IsInvestmentAdviser for decision mode. OrderInput is updated only when
		/// present, while the fund and asset combos are always updated on a change.
		/// </summary>
		[DefaultValue(false)]
		[Category("业务控件显示项设置")]
		[Description("是否用于投资决策菜单")]
		public bool IsInvestmentDecide
		{
			get
			{
				return _isInvestmentDecide;
			}
			set
			{
				if (value != _isInvestmentDecide)
				{
					if (OrderInput != null)
					{
						OrderInput.IsDecide = value;
					}
					_isInvestmentDecide = value;
					cmbFund.IsInvestmentDecider = value;
					cmbAssat.IsInvestmentDecider = value;
				}
			}
		}

		/// <summary>
		/// A change recomputes the stock-type limit and pushes it to cmbStock, so the set of
		/// allowed bond types follows the IPO setting right away.
		/// </summary>
		[Description("是否支持申购")]
		[DefaultValue(true)]
		[Category("业务控件显示项设置")]
		public bool IsSupportIPO
		{
			get
			{
				return _isSupportIPO;
			}
			set
			{
				if (value != _isSupportIPO)
				{
					_isSupportIPO = value;
					cmbStock.StockTypeLimit = GetStockTypeLimit();
				}
			}
		}

		[Browsable(true)]
		[Description("价格改变事件")]
		[Category("业务控件扩展事件")]
		public event PriceChangedEventHandler LocalPriceChanged
		{
			add
			{
				localPriceChanged = (PriceChangedEventHandler)Delegate.Combine(localPriceChanged, value);
			}
			remove
			{
				localPriceChanged = (PriceChangedEventHandler)Delegate.Remove(localPriceChanged, value);
			}
		}

		[Browsable(true)]
		[Category("业务控件扩展事件")]
		[Description("债券属性应计利息尽快刷新事件")]
		public event InterestChangedEventHandler AvailableInterestRefresh
		{
			add
			{
				localInterestChanged = (InterestChangedEventHandler)Delegate.Combine(localInterestChanged, value);
			}
			remove
			{
				localInterestChanged = (InterestChangedEventHandler)Delegate.Remove(localInterestChanged, value);
			}
		}

		/// <summary>
		/// Visibility is applied only on a real change, through SetOrderTypeVisible, which shows or
		/// hides the panel holding the order-type radio buttons.
		/// </summary>
		[Category("业务控件显示项设置")]
		public bool ShowOrderWay
		{
			get
			{
				return isOrderTypeShow;
			}
			set
			{
				if (value != isOrderTypeShow)
				{
					isOrderTypeShow = value;
					SetOrderTypeVisible(isOrderTypeShow);
				}
			}
		}

		private void SetOrderTypeVisible(bool visible)
		{
			oPanel3.Visible = visible;
		}

		/// <summary>
		/// This is true only when the stock combo's code is exactly the empty string. A null code
		/// therefore yields false.
		/// </summary>
		[Description("是否不显示可用信息")]
		[Browsable(false)]
		[Category("业务控件显示项设置")]
		public bool NotShowAvailInfo => cmbStock.StockCode == "";

		/// <summary>
		/// The entrust and strategy radio buttons are enabled or disabled together, so the user can
		/// either switch the order type freely or not at all.
		/// </summary>
		[Category("业务控件显示项设置")]
		public bool ModifyOrderWay
		{
			get
			{
				return isOrderTypeModify;
			}
			set
			{
				if (value != isOrderTypeModify)
				{
					isOrderTypeModify = value;
					rbEntrust.Enabled = value;
					rbStrategy.Enabled = value;
				}
			}
		}

		/// <summary>
		/// This only records the flag. No control is changed here.
		/// </summary>
		[Category("业务控件显示项设置")]
		public bool ShowEntrustNo
		{
			get
			{
				return isEntrustNoShow;
			}
			set
			{
				if (value != isEntrustNoShow)
				{
					isEntrustNoShow = value;
				}
			}
		}

		/// <summary>
		/// Storing the flag also shows or hides the fund combo.
		/// </summary>
		[Category("业务控件显示项设置")]
		public bool ShowFund
		{
			get
			{
				return isFundShow;
			}
			set
			{
				if (value != isFundShow)
				{
					isFundShow = value;
					cmbFund.Visible = value;
				}
			}
		}

		/// <summary>
		/// Disabling greys the balance label (ForeGray66) and locks the amount input. Enabling
		/// restores the default colour. The control is touched only when the value actually
		/// changes.
		/// </summary>
		[DefaultValue(true)]
		[Browsable(false)]
		private bool BalanceControlEnabled
		{
			get
			{
				return _balanceControlEnabled;
			}
			set
			{
				if (_balanceControlEnabled != value)
				{
					neAmount.Enabled = value;
					lblInsBalance.ForeColorStyle = (value ? LblForeColorEnum.Default : LblForeColorEnum.ForeGray66);
					_balanceControlEnabled = value;
				}
			}
		}

		/// <summary>
		/// Quantity and total value are enabled or disabled together, so neither can be edited
		/// while the other is locked.
		/// </summary>
		[DefaultValue(true)]
		[Browsable(false)]
		private bool AmountControlEnabled
		{
			get
			{
				return _amountControlEnabled;
			}
			set
			{
				if (_amountControlEnabled != value)
				{
					nudNum.Enabled = value;
					txtTotalValue.Enabled = value;
					_amountControlEnabled = value;
				}
			}
		}

		/// <summary>
		/// Enabled is set through an hsLabelComboBox reference, so the member bound is the one
		/// declared on hsLabelComboBox.
		/// </summary>
		[Category("业务控件显示项设置")]
		public bool ModifyFund
		{
			get
			{
				return isFundModify;
			}
			set
			{
				if (value != isFundModify)
				{
					isFundModify = value;
					((hsLabelComboBox)cmbFund).Enabled = value;
				}
			}
		}

		/// <summary>
		/// Storing the flag also shows or hides the asset combo.
		/// </summary>
		[Category("业务控件显示项设置")]
		public bool ShowAsset
		{
			get
			{
				return isAssetShow;
			}
			set
			{
				if (value != isAssetShow)
				{
					isAssetShow = value;
					cmbAssat.Visible = value;
				}
			}
		}

		/// <summary>
		/// As with ModifyFund, Enabled is reached through the hsLabelComboBox type.
		/// </summary>
		[Category("业务控件显示项设置")]
		public bool ModifyAsset
		{
			get
			{
				return isAssetModify;
			}
			set
			{
				if (value != isAssetModify)
				{
					isAssetModify = value;
					((hsLabelComboBox)cmbAssat).Enabled = value;
				}
			}
		}

		/// <summary>
		/// Storing the flag also enables or disables the stock combo.
		/// </summary>
		[Category("业务控件显示项设置")]
		public bool ModifyStock
		{
			get
			{
				return isStockModify;
			}
			set
			{
				if (value != isStockModify)
				{
					isStockModify = value;
					cmbStock.Enabled = value;
				}
			}
		}

		/// <summary>
		/// Enabling goes through the hsLabelComboBox type, as for the fund and asset combos.
		/// </summary>
		[Category("业务控件显示项设置")]
		public bool ModifyDirect
		{
			get
			{
				return isDirectModify;
			}
			set
			{
				if (value != isDirectModify)
				{
					isDirectModify = value;
					((hsLabelComboBox)cmbDirect).Enabled = value;
				}
			}
		}

		/// <summary>
		/// The entrust radio button's caption switches between two resource strings, one with the
		/// shortcut hint and one without.
		/// </summary>
		[Description("是否显示快捷键说明标签")]
		[Category("业务控件显示项设置")]
		[Browsable(true)]
		[DefaultValue(true)]
		public bool ShowQuickKeyLabel
		{
			get
			{
				return isQuickKeyLabelShow;
			}
			set
			{
				if (isQuickKeyLabelShow != value)
				{
					isQuickKeyLabelShow = value;
					rbEntrust.Text = (isQuickKeyLabelShow ? kgbOBx7BanbFa22Hp9.ol99ukmDA(38612) : kgbOBx7BanbFa22Hp9.ol99ukmDA(302));
				}
			}
		}

		[Category("业务控件扩展事件")]
		[Browsable(true)]
		[Description("债券代码切换事件")]
		public event DataChangeClickEventHandler StockChange
		{
			add
			{
				_stockChangeClick = (DataChangeClickEventHandler)Delegate.Combine(_stockChangeClick, value);
			}
			remove
			{
				_stockChangeClick = (DataChangeClickEventHandler)Delegate.Remove(_stockChangeClick, value);
			}
		}

		[Description("下单事件")]
		[Browsable(true)]
		[Category("业务控件扩展事件")]
		public event OrderClickEventHandler OrderIssue
		{
			add
			{
				_orderClick = (OrderClickEventHandler)Delegate.Combine(_orderClick, value);
			}
			remove
			{
				_orderClick = (OrderClickEventHandler)Delegate.Remove(_orderClick, value);
			}
		}

		[Category("业务控件扩展事件")]
		[Browsable(true)]
		[Description("下单后刷新界面")]
		public event DataChangeClickEventHandler RefrashViewData
		{
			add
			{
				_refrashView = (DataChangeClickEventHandler)Delegate.Combine(_refrashView, value);
			}
			remove
			{
				_refrashView = (DataChangeClickEventHandler)Delegate.Remove(_refrashView, value);
			}
		}

		[Description("可用信息变更")]
		[Category("业务控件扩展事件")]
		[Browsable(true)]
		public event UseDataChangeEventHandler AvailableInfo
		{
			add
			{
				_useDataChange = (UseDataChangeEventHandler)Delegate.Combine(_useDataChange, value);
			}
			remove
			{
				_useDataChange = (UseDataChangeEventHandler)Delegate.Remove(_useDataChange, value);
			}
		}

		[Category("业务控件扩展事件")]
		[Browsable(true)]
		[Description("设置参数事件")]
		public event ParamClickEventHandler ClickParam
		{
			add
			{
				_setparam = (ParamClickEventHandler)Delegate.Combine(_setparam, value);
			}
			remove
			{
				_setparam = (ParamClickEventHandler)Delegate.Remove(_setparam, value);
			}
		}

		/// <summary>
		/// This is a thin wrapper. The answer comes entirely from supportAlgo.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool isShowAlgoOrder()
		{
			return supportAlgo();
		}

		/// <summary>
		/// The result is false when the fund supports no algorithm company or when strategy
		/// ordering is selected. It is true when direction or security type is still empty.
		/// Otherwise the cache entries must match on type and direction, contain "0" in Belong, and
		/// have a company code that occurs in one of the fund's companies. Example: fund companies
		/// {"AB"}, type "1", direction "2", and an entry with SecurityType "1,3", BSMark "2",
		/// Belong "0" and CompanyCode "AB" gives true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool supportAlgo()
		{
			string[] supportAlgoArray = getCurrentFundSupportAlgo(cmbFund.FundID);
			// An empty company list for the selected fund ends the check with false, before
			// OrderInput is read.
			if (supportAlgoArray.Count() > 0)
			{
				if (!rbStrategy.Checked)
				{
					// Before a direction or security type is chosen, algorithmic ordering is
					// offered by default. OrderInput must be non-null to reach this point.
					if (string.IsNullOrEmpty(OrderInput.EntrusDirect) || string.IsNullOrEmpty(OrderInput.StockTypeId))
					{
						return true;
					}
					// Matching uses substring search, so type "1" also matches a SecurityType such
					// as "11". The same holds for BSMark.
					List<IStormCompanyAlgoCache> usefulAgorithm = GContext.Get<IClientCacheReader>().StormCompanyAlgo.FindAll((IStormCompanyAlgoCache cache) => cache.SecurityType.IndexOf(OrderInput.StockTypeId) >= 0 && cache.BSMark.IndexOf(OrderInput.EntrusDirect) >= 0);
					if (usefulAgorithm == null || usefulAgorithm.Count <= 0)
					{
						return false;
					}
					// The company test is also a substring test against each supported entry. A
					// cache entry with an empty CompanyCode matches any non-empty company list,
					// because IndexOf("") is 0.
					List<IStormCompanyAlgoCache> usefulAlgorithm = usefulAgorithm.FindAll((IStormCompanyAlgoCache cache) => cache.Belong.IndexOf("0") >= 0 && supportAlgoArray.Count((string algoCompanay) => algoCompanay.IndexOf(cache.CompanyCode) >= 0) > 0);
					if (usefulAlgorithm == null || usefulAlgorithm.Count <= 0)
					{
						return false;
					}
					return true;
				}
				return false;
			}
			return false;
		}

		/// <summary>
		/// Wraps the single fund id in a one-element list so the multi-fund lookup in CommFunc can
		/// be reused. The result is used directly as an array of company codes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string[] getCurrentFundSupportAlgo(int fundId)
		{
			return CommFunc.GetMutiFundSupportAlgo(new List<int>
			{
				fundId
			});
		}
	}
}

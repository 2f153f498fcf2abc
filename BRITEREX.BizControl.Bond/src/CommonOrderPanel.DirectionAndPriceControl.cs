/*
 * Part of the bond order panel that drives the trade-direction combo (cmbDirect). It fills the
 * combo's allowed and excluded directions for the chosen security and picks a default. When the
 * direction changes, it loads the entrust and business settings for that direction and recolours
 * the inputs. It then reconfigures the price box (value, increment, decimal places, editability)
 * and recomputes target, available quantity and amount. Shared state is OrderInput,
 * insOrderEntity, spotEntrustEntity and cmbDirect. InsEntrustDirectChange must set
 * spotEntrustEntity before it calls InsDirectChange, which reads it without a null check.
 */
using BRITEREX.EquityCommon;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.GlobalContext;
using BRITEREX.Common;
using BRITEREX.Cache;
using BRITEREX.Service;
using BRITEREX.Cache.EquityCache;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using BRITEREX.QuotationService;
using BRITEREX.BaseControlWF;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.BizControlWF;
using TORREBEX.Controls;
using BRITEREX.ThemeWF;

namespace BRITEREX.BizControl.Bond
{
	/// <summary>
	/// 债券下单板块
	/// </summary>
	public partial class CommonOrderPanel : OUserControl, IFixedInsOrderView
	{
		#region 设置面板模式
		/// <summary>
		/// 根据参数设置默认交易方向
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setEntrustByParam()
		{
			// Turning the include list's commas into separators and wrapping it in them lets
			// Contains match a whole entry rather than a digit inside another code.
			string selectBeforeInc = OrderConsts.CONSTLine + cmbDirect.Includes.Replace(",", OrderConsts.CONSTLine) + OrderConsts.CONSTLine;
			// Stays empty when the configured default is none of the four cases below; the wrapped
			// search then finds a match only when the include list is itself empty.
			string selectSelfInc = string.Empty;
			switch (ComSpotParam.EntrustDirctionSelectDefault)
			{
				case EntrustDirctionSelect.Buy:
					selectSelfInc = ((int)EntrustDirection.Buy).ToString();
					break;
				case EntrustDirctionSelect.Sell:
					selectSelfInc = ((int)EntrustDirection.Sell).ToString();
					break;
				case EntrustDirctionSelect.BondBuy:
					selectSelfInc = ((int)EntrustDirection.BondBuy).ToString();
					break;
				case EntrustDirctionSelect.BondSell:
					selectSelfInc = ((int)EntrustDirection.BondSell).ToString();
					break;
			}
			// Both sides carry separators so that only a whole entry matches. With the separator
			// written as | and includes "a,b", the list becomes "|a|b|" and only "|a|" or "|b|" is
			// found.
			if (selectBeforeInc.Contains(OrderConsts.CONSTLine + selectSelfInc + OrderConsts.CONSTLine))
			{
				cmbDirect.Value = selectSelfInc.Replace(OrderConsts.CONSTLine, string.Empty);
			}
			else
			{
				// The configured default is not offered for this security, so the first item in
				// the list is selected instead.
				cmbDirect.ItemIndex = 0;
			}
		}
		#endregion

		#region 设置交易方式
		/// <summary>
		/// 设置交易方式
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ConfigDirections()
		{
			int stockTypeId = 0;
			int marketNo = 0;

			// The three checks short-circuit. If either parse fails, the open-fund configuration
			// is never tried and the generic supported-direction list is used.
			if (!int.TryParse(OrderInput.StockTypeId, out stockTypeId) || !int.TryParse(OrderInput.MarketNo, out marketNo) || !ConfigOpenFundDirectionsSelf(stockTypeId, marketNo, OrderInput.StockCode, cmbDirect))
			{
				string blockNo = CommFunc.getBlockType(OrderInput.StockCode, int.Parse(OrderInput.MarketNo));

				//获取支持的交易方向
				cmbDirect.Includes = CommFunc.GetSpotSupperEntrustDirect(OrderInput.MarketNo, OrderInput.StockTypeId, blockNo);
			}

			// marketNo is still 0 here when StockTypeId failed to parse, because the short-circuit
			// skipped its TryParse.
			if (GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(OrderInput.StockCode, marketNo, false) != null)
			{
				// Excludes is rebuilt from empty on every call, so exclusions from a previously
				// selected security do not linger.
				this.cmbDirect.Excludes = string.Empty;

				//特定品种不加载部分业务方向
				if (CommFunc.JudgeNeedFliter38and66(OrderInput.StockCode, marketNo) || (this.orderPlateMode != OrderMode.OraderTrade && CommFunc.JudgeNeedFliter53and54(OrderInput.StockCode, marketNo)))
				{
					cmbDirect.Excludes += ((int)EntrustDirection.AppointBuy).ToString();
				}

				if (CommFunc.JudgeNeedFliter53and54(OrderInput.StockCode, marketNo))
				{
					cmbDirect.Excludes += ((int)EntrustDirection.ETFReverseBuy).ToString();
				}

				// The new Includes/Excludes take effect only once the combo reloads its items.
				this.cmbDirect.RefreshData();
			}
		}

		/// <summary>
		/// 设置开放式基金交易方式
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool ConfigOpenFundDirectionsSelf(int stockType, int marketNo, string stockCode, ComboEntrustDirection control)
		{
			// For securities matching this filter, the special list replaces everything and true
			// is returned, so the open-fund service and the ETF narrowing below are skipped.
			if (CommFunc.JudgeNeedFliter53and54(stockCode, marketNo))
			{
				var includes = CommFunc.GetJudgeSzETFFliterStockType();
				control.Includes = includes;
				return true;
			}

			//绑定开放式基金的交易方向
			bool ret = OpenModeFundService.ConfigOpenFundDirections(stockType, marketNo, OrderInput.StockCode, cmbDirect);
			if (this.orderPlateMode == OrderMode.OraderNormal)
			{
				// In normal mode, for these ETF, open-fund and option types, the service's list is
				// collapsed to a single direction.
				if (OrderInput.StockTypeId == ((int)EquityType.HKETF).ToString() || OrderInput.StockTypeId == ((int)EquityType.OpenFund).ToString() || OrderInput.StockTypeId == ((int)EquityType.HKSTBANDETF).ToString() || OrderInput.StockTypeId == ((int)EquityType.Option).ToString() || OrderInput.StockTypeId == ((int)EquityType.OptionPriceRate).ToString() || OrderInput.StockTypeId == ((int)EquityType.HKHongKongBondETF).ToString())
				{
					// Despite its name, this holds the current Includes wrapped in separators.
					var excludes = OrderConsts.CONSTLine + this.cmbDirect.Includes + OrderConsts.CONSTLine;
					// A bond ETF gets PurchaseShares in Shenzhen, or in Shanghai when the system
					// parameter allows. Every other case gets ETFPurchase. All of them switch to
					// ETFBuyReverse when neither plain Buy nor Sell was offered.
					if (CommFunc.IsBondETF(marketNo, stockCode))
					{
						if (marketNo == (int)MarketNo.Shenzhen)
						{
							if (excludes.Contains(((int)EntrustDirection.Buy).ToString()) || excludes.Contains(((int)EntrustDirection.Sell).ToString()))
							{
								this.cmbDirect.Includes = ((int)EntrustDirection.PurchaseShares).ToString();
							}
							else
							{
								this.cmbDirect.Includes = ((int)EntrustDirection.ETFBuyReverse).ToString();
							}
						}
						else if (marketNo == (int)MarketNo.Shanghai && CommFunc.judgeBoodnonTradeLicSysParam(marketNo))
						{
							if (excludes.Contains(((int)EntrustDirection.Buy).ToString()) || excludes.Contains(((int)EntrustDirection.Sell).ToString()))
							{
								this.cmbDirect.Includes = ((int)EntrustDirection.PurchaseShares).ToString();
							}
							else
							{
								this.cmbDirect.Includes = ((int)EntrustDirection.ETFBuyReverse).ToString();
							}
						}
						else
						{
							if (excludes.Contains(((int)EntrustDirection.Buy).ToString()) || excludes.Contains(((int)EntrustDirection.Sell).ToString()))
							{
								this.cmbDirect.Includes = ((int)EntrustDirection.ETFPurchase).ToString();
							}
							else
							{
								this.cmbDirect.Includes = ((int)EntrustDirection.ETFBuyReverse).ToString();
							}
						}
					}
					else
					{
						if (excludes.Contains(((int)EntrustDirection.Buy).ToString()) || excludes.Contains(((int)EntrustDirection.Sell).ToString()))
						{
							this.cmbDirect.Includes = ((int)EntrustDirection.ETFPurchase).ToString();
						}
						else
						{
							this.cmbDirect.Includes = ((int)EntrustDirection.ETFBuyReverse).ToString();
						}
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// 设置不支持交易方式
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void NotSupperBusiness()
		{
			// Shows the tip, clears the panel and returns focus to the security box so a new code
			// can be entered.
			OMsgBoxUtility.ShowTips(FindForm(), "该品种无买入或卖出交易方式", true);
			ResetPanel(false);
			cmbStock.Focus();
		}
		#endregion

		#region 改变证券行情信息
		/// <summary>
		/// 检测是否支持ETF现券拆分业务
		/// </summary>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool IsNotSupperEtfBusinessFree()
		{
			// Returns true only when the order must be rejected. This happens in normal mode for
			// Hong Kong Connect ETF types whose direction is neither plain Buy nor Sell. In that
			// case the panel is also reset.
			if (this.orderPlateMode == OrderMode.OraderNormal)
			{
				//ETF
				if (OrderInput.StockTypeId == ((int)EquityType.HKETF).ToString() || OrderInput.StockTypeId == ((int)EquityType.HKSTBANDETF).ToString() || OrderInput.StockTypeId == ((int)EquityType.HKHongKongBondETF).ToString())
				{
					if (OrderInput.EntrusDirect != ((int)EntrustDirection.Buy).ToString() && OrderInput.EntrusDirect != ((int)EntrustDirection.Sell).ToString())
					{
						// The message text is taken from a dictionary entry looked up by the stock
						// type id.
						OMsgBoxUtility.ShowTips(FindForm(), string.Format("港股通不支持({0})交易方式", GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(610402, OrderInput.StockTypeId, false).SubDicName), true);
						ResetPanel(false);
						cmbStock.Focus();
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// 通知证券改变
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetQuotation()
		{
			// Listeners receive code, market and quote format joined by CONSTHeng. The format
			// falls back to "yuan" when no stock-type entity is loaded.
			if (_stockChangeClick != null)
			{
				string spotStockTypeDecimal = "yuan";
				if (spotStockTypeEntity != null)
				{
					spotStockTypeDecimal = spotStockTypeEntity.QuotationFormat;
				}

				_stockChangeClick(this, OrderInput.StockCode + OrderConsts.CONSTHeng + OrderInput.MarketNo + OrderConsts.CONSTHeng + spotStockTypeDecimal);
			}
		}
		#endregion

		#region 成交方式选择事件

		/// <summary>
		/// 成交方式下拉选中改变时
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void cmb_direct_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
		{
			// Amount and quantity are cleared and their minimums dropped to 0, so limits set for
			// the previous direction (such as the 1000 minimum) do not block the new one.
			neAmount.Clear();
			neAmount.Minimum = 0;
			nudNum.Clear();
			nudNum.Minimum = 0;
			InsEntrustDirectChange();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InsEntrustDirectChange()
		{
			// An empty selection records direction 0 and stops, leaving the rest of the panel as
			// it was.
			if (this.cmbDirect.Value == String.Empty)
			{
				this.insOrderEntity.EntrustDirection = 0;
				return;
			}
			this.insOrderEntity.EntrustDirection = Convert.ToInt32(this.cmbDirect.Value);

			string blockType = CommFunc.getBlockType(this.insOrderEntity.StockCode, this.insOrderEntity.MarketNo);
			//获取委托信息
			this.spotEntrustEntity = CommFunc.GetEntrustInfo(this.insOrderEntity.MarketNo.ToString(), this.insOrderEntity.StockTypeId.ToString(), this.insOrderEntity.EntrustDirection.ToString(), blockType);

			// Without entrust settings nothing below can be configured. Returning here also keeps
			// InsDirectChange from reading a null spotEntrustEntity.
			if (spotEntrustEntity == null)
				return;

			//根据交易方向改变输入框的颜色
			if (!string.IsNullOrWhiteSpace(cmbDirect.Value))
			{
				SetPriceAmountColor(Convert.ToInt32(cmbDirect.Value));
			}
			else
			{
				SetPriceAmountColor(0);
			}

			InsDirectChange();

			// Notifies the host of the security and new direction, but only when a real security
			// is selected.
			if (localStockLeave != null && cmbStock.SelectedStockCache != null && !cmbStock.SelectedStockCache.IsNull())
			{
				localStockLeave(this, new LeaveEventArgs
				{
					StockCache = cmbStock.SelectedStockCache,
					EntrustDirect = this.insOrderEntity.EntrustDirection
				});
			}

			// Asks the host to filter declared quotes by code, market and direction. The entity's
			// rival counterparty fields fill the query's Self fields.
			if (dealDeclareQuoteFilter != null && cmbStock.SelectedStockCache != null && !cmbStock.SelectedStockCache.IsNull())
			{
				QuoteQueryParam para = new QuoteQueryParam();
				para.Reportcode = InsOrderEntity.StockCode;
				para.Market = InsOrderEntity.MarketNo;
				para.Direction = InsOrderEntity.EntrustDirection;
				para.SelfCompanycode = this.insOrderEntity.RivalCompanycode;
				para.SelfTradeParty = this.insOrderEntity.RivalTradeParty;
				para.SelfTradercode = this.insOrderEntity.RivalTradercode;
				dealDeclareQuoteFilter(this, para);
			}
		}

		/// <summary>
		/// 债券交易方向切换
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InsDirectChange()
		{
			if (string.IsNullOrEmpty(cmbDirect.Value))
				return;

			insOrderEntity.EntrustDirection = Convert.ToInt32(cmbDirect.Value);
			// Available info is computed here and again near the end of the method, after price
			// and increment have been reset.
			GetAvailableInfo();
			string blockType = CommFunc.getBlockType(insOrderEntity.StockCode, insOrderEntity.MarketNo);

			//获取业务缓存
			InsBusinessEntity businessEntity = SingleInsComm.GetBusiness(insOrderEntity.MarketNo, insOrderEntity.StockTypeId, insOrderEntity.EntrustDirection, blockType);
			if (businessEntity != null)
			{
				// Both lists are wrapped in separators. The current target list must appear as a
				// block inside the business list; equal lists always match.
				string includes = OrderConsts.CONSTLine + this.insGoal.Includes + OrderConsts.CONSTLine;
				string includes1 = OrderConsts.CONSTLine + businessEntity.TargetTypeList + OrderConsts.CONSTLine;
				if (!includes1.Contains(includes))
				{
					// The business no longer offers the current targets, so the target box is
					// unlocked and moved to the business default.
					insGoal.IsLocked = false;
					insGoal.Includes = businessEntity.TargetTypeList;
					insGoal.Value = businessEntity.DefaultTargetType.ToString();
				}
				else
				{
					insGoal.Includes = businessEntity.TargetTypeList;
					// The current target stays selected.
					insGoal.Value = insOrderEntity.GoalType;
				}
				if (insRate != null)
				{
					insRate.Clear();
				}
				// The rate and price from the previous direction are discarded before the new
				// default price is loaded.
				insOrderEntity.GoalRate = 0;
				nudDirectPrice.Clear();

				//回购在深圳市场不需要计价
				if (insOrderEntity.EntrustDirection == (int)EntrustDirection.StandardBondRepo && insOrderEntity.MarketNo == (int)MarketNo.Shenzhen)
				{
					// A Shenzhen standard bond repo carries no price, so 0 is used instead of a
					// quoted one.
					nudDirectPrice.Value = 0;
				}
				else
				{
					nudDirectPrice.Value = PriceGet(insOrderEntity.StockCode, insOrderEntity.MarketNo, businessEntity.UnlimitedPricePrice, 0);
				}
				CommFunc.GetPriceLabel(businessEntity.PriceInputCaption, insOrderEntity.StockCode, insOrderEntity.MarketNo, BondCacheType.KHB);

				//根据价格输入框是否显示控制未限价和不限价的可操作性
				if (businessEntity.ShowPriceInput)
				{
					nudDirectPrice.Enabled = true;
					nudDirectPrice.ReadOnly = false;
					this.nudDirectPrice.TabStop = true;
				}
				else
				{
					nudDirectPrice.ReadOnly = true;
					nudDirectPrice.Enabled = false;
					this.nudDirectPrice.TabStop = false;
				}

				// The price box value is stored as net price when the bond supports it, otherwise
				// as total price.
				if (insOrderEntity.IsSupportNetPrice)
				{
					this.insOrderEntity.InsNetPrice = this.nudDirectPrice.ToDouble();
				}
				else
				{
					this.insOrderEntity.InsTotalPrice = this.nudDirectPrice.ToDouble();
				}
			}

			//获取升贴水缓存
			if (CommFunc.JudgeSpotSupportBondChangeAll(spotEntrustEntity.MarketNo, this.insOrderEntity.StockCode, this.spotEntrustEntity.EntrustDirection))
			{
				// A TradeType of 0 is looked up as 1. A zero bond-specific interval falls back to
				// the entrust interval.
				var bondParam = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().BondTradeParamQuery.GetPK(this.spotEntrustEntity.MarketNo, this.insOrderEntity.StockCode, this.insOrderEntity.TradeType == 0 ? 1 : this.insOrderEntity.TradeType, true);
				if (NumberHelper.DoubleEqualZero(bondParam.PriceInterval))
				{
					nudDirectPrice.Increment = Convert.ToDecimal(spotEntrustEntity.PriceInterval);

				}
				else
				{
					nudDirectPrice.Increment = Convert.ToDecimal(bondParam.PriceInterval);
				}
			}
			else
			{
				nudDirectPrice.Increment = Convert.ToDecimal(spotEntrustEntity.PriceInterval);
			}

			if (CommFunc.JudgeSpotSupportBondChangeAll(spotEntrustEntity.MarketNo, insOrderEntity.StockCode, spotEntrustEntity.EntrustDirection))
			{
				var bondParam = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().BondTradeParamQuery.GetPK(this.spotEntrustEntity.MarketNo, this.insOrderEntity.StockCode, this.insOrderEntity.TradeType == 0 ? 1 : this.insOrderEntity.TradeType, true);
				if (NumberHelper.DoubleEqualZero(bondParam.PriceInterval))
				{
					if ((spotEntrustEntity.PriceInterval % 1) != 0)
					{
						// Decimal places come from the interval's text. For 0.005 the text "0.005"
						// has 5 characters, minus 2 for "0.", giving 3. A whole-number interval
						// gets 0.
						nudDirectPrice.DecimalPlaces = spotEntrustEntity.PriceInterval.ToString().Length - "0.".Length;
					}
					else
					{
						nudDirectPrice.DecimalPlaces = 0;
					}
				}
				else
				{
					var decimalP = (bondParam.PriceInterval % 1) != 0 ? bondParam.PriceInterval.ToString().Length - "0.".Length : 0;
					nudDirectPrice.DecimalPlaces = decimalP;
				}
			}
			else
			{
				if ((spotEntrustEntity.PriceInterval % 1) != 0)
				{
					nudDirectPrice.DecimalPlaces = spotEntrustEntity.PriceInterval.ToString().Length - "0.".Length;
				}
				else
				{
					nudDirectPrice.DecimalPlaces = 0;
				}
			}

			//设置增量
			ConfigIncrement();

			//生成可用信息
			this.RunHandlerNow(GetAvailableInfo);

			//变更目标类型时重算财务公式修改利率值
			insGoalChange();

			//计算数量
			amountCalculate();
		}
		#endregion

		#region 价格获取逻辑
		/// <summary>
		/// 获取不同价格类型的价格
		/// </summary>
		/// <param name="reportCode"></param>
		/// <param name="marketNo"></param>
		/// <param name="priceType"></param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private decimal PriceGet(string reportCode, int marketNo, string priceType, decimal defaultValue)
		{
			try
			{
				// Either price constant means the current quote from FixedDataService. A type
				// containing CONSTPriceCaption is a literal price, parsed after the caption is
				// removed. Anything else yields defaultValue.
				if (priceType == OrderConsts.CONSTCharPrice || priceType == OrderConsts.CONSTPrice)
				{
					return FixedDataService.PriceGet(reportCode, marketNo);
				}
				if (priceType.IndexOf(OrderConsts.CONSTPriceCaption) > -1)
				{
					return
						CvtHelp.ToDecimal(priceType.Replace(OrderConsts.CONSTPriceCaption, string.Empty).Trim());
				}
				return defaultValue;
			}
			catch (Exception ex)
			{
				// The failure is reported through FailHandle and the caller still gets
				// defaultValue. A null priceType also lands here, because IndexOf throws on it.
				FailHandle(new OException(string.Format("取行情价格过程中出现异常，价格类型{0}", priceType), ex, false));
				return defaultValue;
			}
		}
		#endregion

		#region 关联计算数值

		/// <summary>
		/// 计算数量
		/// </summary>
		/// <param name="needCalcBalance"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InsAmountLeave(bool needCalcBalance = true)
		{
			if (cmbStock.SelectedStockCache == null) return;

			// BondSell is treated as Sell, so it is capped by maxAmount like other sells.
			int entrustDirection = insOrderEntity.EntrustDirection == (int)EntrustDirection.BondSell
					? (int)EntrustDirection.Sell
					: insOrderEntity.EntrustDirection;

			long amount = 0;
			double dhszAmout = 0;
			// Bond buys pass 0 as the maximum, so only sells and other directions are limited by
			// maxAmount.
			if (entrustDirection == (int)EntrustDirection.BondBuy)
			{
				if (nudNum.NumericUpDownUnit == OrderConsts.CONSTZhangUnit)
				{
					amount = CommFunc.GetFixedEntrustNum((int)nudNum.Increment, entrustDirection, 0, (int)nudNum.Value,
						StockNumberMode.Complement, false);
					dhszAmout = Convert.ToDouble(amount);
				}
				else
				{
					// Outside the zhang unit, values are scaled by 100 to integers and divided
					// back afterwards. The cast truncates, so 1.235 is passed as 123.
					amount = CommFunc.GetFixedEntrustNum((int)(nudNum.Increment * 100), entrustDirection, 0, (int)(nudNum.Value * 100),
						StockNumberMode.Complement, false);
					dhszAmout = (Convert.ToDouble(amount) / 100);
				}
			}
			else
			{
				if (nudNum.NumericUpDownUnit == OrderConsts.CONSTZhangUnit)
				{
					amount = CommFunc.GetFixedEntrustNum((int)nudNum.Increment, entrustDirection, (long)maxAmount, (int)nudNum.Value,
						StockNumberMode.Complement, false);
					dhszAmout = Convert.ToDouble(amount);
				}
				else
				{
					amount = CommFunc.GetFixedEntrustNum((int)(nudNum.Increment * 100), entrustDirection, (long)maxAmount, (int)(nudNum.Value * 100),
						StockNumberMode.Complement, false);
					dhszAmout = (Convert.ToDouble(amount) / 100);
				}
			}

			// The adjusted quantity is written back to both the input box and the order entity so
			// they agree.
			nudNum.Value = Convert.ToDecimal(dhszAmout);
			insOrderEntity.InsAmount = dhszAmout;

			if (needCalcBalance)
			{
				CalculateInsBalance();
			}
		}
		#endregion

		#region 改变价格、数量、金额等字体的颜色
		/// <summary>
		/// 根据交易方向改变颜色
		/// </summary>
		/// <param name="entrustDirection"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetPriceAmountColor(int entrustDirection)
		{
			switch (entrustDirection)
			{
				case (int)EntrustDirection.Buy:
				case (int)EntrustDirection.BondBuy:
				case (int)EntrustDirection.MidPriceDeal:
				case (int)EntrustDirection.FinancingRepo:
					{
						// Buy-side directions colour the yield label, price, quantity and amount
						// red; sell-side ones colour them green; any other code gets Normal.
						LabYield.SaleStype = SaleStyle.Red;
						nudDirectPrice.SaleStype = SaleStyle.Red;
						nudNum.SaleStype = SaleStyle.Red;
						neAmount.SaleStype = SaleStyle.Red;
						break;
					}
				case (int)EntrustDirection.Sell:
				case (int)EntrustDirection.BondSell:
				case (int)EntrustDirection.WindowSell:
				case (int)EntrustDirection.StandardReverseRepo:
					{
						LabYield.SaleStype = SaleStyle.Green;
						nudDirectPrice.SaleStype = SaleStyle.Green;
						nudNum.SaleStype = SaleStyle.Green;
						neAmount.SaleStype = SaleStyle.Green;
						break;
					}
				default:
					{
						LabYield.SaleStype = SaleStyle.Normal;
						nudDirectPrice.SaleStype = SaleStyle.Normal;
						nudNum.SaleStype = SaleStyle.Normal;
						neAmount.SaleStype = SaleStyle.Normal;
						break;
					}
			}
			// Repaints the panel so the new colours show at once.
			this.Refresh();
		}
		#endregion

		#region 设置价格输入框的类型
		/// <summary>
		/// 设置价格输入框的类型
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetPriceControl()
		{
			if (cmbDirect.Value == ((int)EntrustDirection.PurchaseShares).ToString() || cmbDirect.Value == ((int)EntrustDirection.AppointBuy).ToString())
			{
				// For PurchaseShares or AppointBuy, Shanghai shows an editable price with its
				// unit. Shenzhen hides the unit, disables the box and drops _peracceptofferscache.
				// Other markets are left unchanged.
				if (OrderInput.MarketNo == ((int)MarketNo.Shanghai).ToString())
				{
					nudDirectPrice.NumericUpDownUnit = OrderConsts.CONSTPriceUnit;
					nudDirectPrice.LabelUnitWidth = 24;
					nudDirectPrice.Enabled = true;
				}
				if (OrderInput.MarketNo == ((int)MarketNo.Shenzhen).ToString())
				{
					nudDirectPrice.NumericUpDownUnit = String.Empty;
					nudDirectPrice.Enabled = false;
					nudDirectPrice.LabelUnitWidth = 0;
					_peracceptofferscache = null;
				}
			}
			else
			{
				// Other directions only restore the unit label. Enabled is not touched here.
				nudDirectPrice.NumericUpDownUnit = OrderConsts.CONSTPriceUnit;
				nudDirectPrice.LabelUnitWidth = 24;
			}
		}

		#endregion

		#region 设置数量文本框上下限
		/// <summary>
		/// 设置数量文本框上下限
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setMinAndMaxAmount()
		{
			//仅上交所需要设置金额上下限
			if (OrderInput.MarketNo != ((int)MarketNo.Shanghai).ToString())
				return;

			// On Shanghai, ETF cash purchase or subscription raise the amount minimum to 1000 and
			// return, leaving the maximum as it was.
			if (OrderInput.StockTypeId == ((int)EquityType.ETF).ToString())
			{
				if (OrderInput.EntrusDirect == ((int)EntrustDirection.CashPurchase).ToString() ||
					OrderInput.EntrusDirect == ((int)EntrustDirection.Subscription).ToString())
				{
					neAmount.Minimum = 1000;
					return;
				}
			}

			if (OrderInput.StockTypeId == ((int)EquityType.Bond).ToString())
			{
				if (OrderInput.EntrusDirect == ((int)EntrustDirection.CashPurchase).ToString())
				{
					// Bond cash purchase bounds the amount to 1000–999999900. It then derives
					// quantity as amount divided by the price box value with standard rounding.
					neAmount.Minimum = 1000;
					neAmount.Maximum = 999999900;

					decimal debAmount = neAmount.Value;
					double yearSumAmount = NumberHelper.ToDouble(debAmount.ToString(), 0);
					double directPrice = NumberHelper.ToDouble(nudDirectPrice.Value.ToString(), 0);
					double yearSumNum = NumberHelper.DoubleDivision(yearSumAmount, directPrice, 0, RoundMode.Standard);
					nudNum.Value = NumberHelper.ToDecimal(yearSumNum.ToString(), 0.0m);
					return;
				}
			}

			// Every other Shanghai case goes back to the wide default range.
			neAmount.Minimum = 0;
			neAmount.Maximum = 999999999999;
		}
		#endregion
		#region 改变色号
		/// <summary>
		/// 设置 nudNumericUpDown 字体颜色
		/// </summary>
		/// <param name="color"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetNumericControlColor(Color color)
		{
			// Applies the same foreground colour to the price, quantity and amount boxes.
			nudDirectPrice.SetForeColor(color);
			nudNum.SetForeColor(color);
			neAmount.SetForeColor(color);
		}
		#endregion

		#region 根据配置更改参考价格
		/// <summary>
		/// 根据配置更改参考价格
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetShowPrice()
		{
			//计算参考价格(除0标识是原始价格和3人民银行中间价)
			if (spotEntrustEntity != null && (spotEntrustEntity.AutoShowPriceMode != (int)AutoShowPriceMode.OriginalPrice && spotEntrustEntity.AutoShowPriceMode != (int)AutoShowPriceMode.CenterPriceCDB))
			{
				// Stays 0 if the calculation throws, including when EntrustPrice cannot be
				// converted, since that conversion sits inside the try.
				double referPrice = 0;
				try
				{
					referPrice = calculationPrice.GetCalculationPrice(spotEntrustEntity.AutoShowPriceMode, OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo), Convert.ToDouble(OrderInput.EntrustPrice));
				}
				catch
				{
				}
				// When the calculated reference is 0, a non-zero _autoSetPrice is used instead.
				if (referPrice == 0 && _autoSetPrice != 0)
				{
					referPrice = _autoSetPrice;
				}
				SetEntrustPrice(referPrice);
				SetBizPriceControl();
			}
			else
			{
				// The original-price and CDB centre-price modes, or a missing entrust entity, take
				// the price from parameters instead.
				SetEntrustPrice(GetPriceByParam());
			}
		}
		#endregion
	}
}

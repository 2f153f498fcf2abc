/*
 * Validates and submits a fixed-income order when the order button is clicked. The click handler
 * runs checks in a fixed order: trade type against bond-change and licence settings, counterparty
 * agreement, direction against trade type, the bidding price range, the available amount and the
 * quotation snapshot's trading status. Hard failures return at once, and declining a Yes/No prompt
 * also cancels. It then fills dates, operator and remark into insOrderEntity, recomputes net
 * price, amount and balance, optionally shows a confirmation built by GetConfirmMessage, and hands
 * the entity to localPres.Order. The amount helpers share insOrderEntity and localInsFundInfo and
 * write their results back to nudNum, neAmount and insRate.
 */
using BRITEREX.Authority;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.QuotationService;
using BRITEREX.Service;
using BRITEREX.Service.DE;
using TORREBEX.Controls;
using System;
using System.Runtime.CompilerServices;
using System.Text;

namespace BRITEREX.BizControl.Bond
{
	public partial class CommonOrderPanel : OUserControl, IFixedInsOrderView
	{
		/// <summary>
		/// Only a pass through every check reaches localPres.Order. In the first three trade-type
		/// branches, only an unsupported setup returns; overdue or expired states show a notice and
		/// the flow carries on.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btn_fixedorder_Click(object sender, EventArgs e)
		{
			if (cmbTradeType.Text == EncryptedStrings.Get(314))
			{
				// Returns only when neither market 1 nor market 2 supports bond change and the
				// system parameter check also fails.
				if (!CommFunc.SupportBondChange(1) && !CommFunc.SupportBondChange(2) && !CommFunc.judgeBulkBondTradeSZSysParam())
				{
					OMsgBoxUtility.ShowConfirmOK(FindForm(), EncryptedStrings.Get(1580), System.Windows.Forms.MessageBoxIcon.None);
					return;
				}
				// The notice is built from one optional line per state that applies; parts that
				// don't apply add an empty string, so the message holds only the relevant lines.
				if ((!CommFunc.SupportBondChange(1) || CommFunc.BondChangeOverdue(1)) && (!CommFunc.SupportBondChange(2) || CommFunc.BondChangeOverdue(2)) && (!CommFunc.judgeBulkBondTradeSZSysParam() || GContext.Get<IAuthorityManage>().GetLICState(EncryptedStrings.Get(1478)).State == LICState.EXPIRED))
				{
					string msg = ((!CommFunc.BondChangeOverdue(1)) ? "" : (EncryptedStrings.Get(1490) + Environment.NewLine)) + ((!CommFunc.SupportBondChange(2)) ? "" : (EncryptedStrings.Get(1520) + Environment.NewLine)) + ((!CommFunc.judgeBulkBondTradeSZSysParam() || GContext.Get<IAuthorityManage>().GetLICState(EncryptedStrings.Get(1478)).State != LICState.EXPIRED) ? "" : (EncryptedStrings.Get(1550) + Environment.NewLine));
					OMsgBoxUtility.ShowConfirmOK(FindForm(), msg, System.Windows.Forms.MessageBoxIcon.None);
				}
			}
			else if (cmbTradeType.Text == EncryptedStrings.Get(302))
			{
				// The check uses the entity's market, while the message text is chosen by
				// cmbStock.MarketNo being 1 or not.
				if (!CommFunc.SupportBondChange(insOrderEntity.MarketNo))
				{
					OMsgBoxUtility.ShowConfirmOK(FindForm(), EncryptedStrings.Get(700) + ((cmbStock.MarketNo == 1) ? EncryptedStrings.Get(720) : EncryptedStrings.Get(712)) + EncryptedStrings.Get(1606), System.Windows.Forms.MessageBoxIcon.None);
					return;
				}
				if (CommFunc.BondChangeOverdue(insOrderEntity.MarketNo))
				{
					// Market 1 gets one notice text and any other market number gets the other.
					string msg2 = (insOrderEntity.MarketNo == 1) ? (EncryptedStrings.Get(1490) + Environment.NewLine) : (EncryptedStrings.Get(1520) + Environment.NewLine);
					OMsgBoxUtility.ShowConfirmOK(FindForm(), msg2, System.Windows.Forms.MessageBoxIcon.None);
				}
			}
			else if (cmbTradeType.Text == EncryptedStrings.Get(972))
			{
				if (!CommFunc.judgeBulkBondTradeSZSysParam())
				{
					OMsgBoxUtility.ShowConfirmOK(FindForm(), EncryptedStrings.Get(1670), System.Windows.Forms.MessageBoxIcon.None);
					return;
				}
				if (GContext.Get<IAuthorityManage>().GetLICState(EncryptedStrings.Get(1478)).State == LICState.EXPIRED)
				{
					string msg3 = EncryptedStrings.Get(1550) + Environment.NewLine;
					OMsgBoxUtility.ShowConfirmOK(FindForm(), msg3, System.Windows.Forms.MessageBoxIcon.None);
				}
			}
			// For trade type 2 with either of the two counterparty types, both the agreement
			// number and LabPromiseNum must be non-empty; focus goes to LabPromiseNum so the user
			// can fill it in.
			if (insOrderEntity.TradeType == 2)
			{
				if ((insOrderEntity.RivalTradePartyType == EncryptedStrings.Get(1758) || insOrderEntity.RivalTradePartyType == EncryptedStrings.Get(1766)) && (insOrderEntity.AgreenmentNO == "" || LabPromiseNum.Value == ""))
				{
					OMsgBoxUtility.ShowConfirmOK(FindForm(), EncryptedStrings.Get(1774), System.Windows.Forms.MessageBoxIcon.None);
					LabPromiseNum.Focus();
					return;
				}
			}
			// Directions 30, 31, 5 and 6 are accepted only with trade type 1.
			if (insOrderEntity.EntrustDirection == 30 || insOrderEntity.EntrustDirection == 31 || insOrderEntity.EntrustDirection == 5 || insOrderEntity.EntrustDirection == 6)
			{
				if (insOrderEntity.TradeType != 1)
				{
					OMsgBoxUtility.ShowConfirmOK(FindForm(), EncryptedStrings.Get(1830), System.Windows.Forms.MessageBoxIcon.None);
					return;
				}
			}
			// The range check is skipped for the two listed cmbDirect values and when both bid
			// bounds are -1.
			if (cmbDirect.Value != EncryptedStrings.Get(286) && cmbDirect.Value != EncryptedStrings.Get(294) && (insOrderEntity.BidingLowPrice != -1.0 || insOrderEntity.BidingHighPrice != -1.0))
			{
				// Net price is compared when the entity supports net pricing, otherwise total
				// price. For example, a price of 100.2 with bounds 99.5 to 100.0 exceeds the high
				// bound and raises the prompt; answering No returns focus to nudDirectPrice.
				double comparedPrice = insOrderEntity.IsSupportNetPrice ? insOrderEntity.InsNetPrice : insOrderEntity.InsTotalPrice;
				if (comparedPrice < insOrderEntity.BidingLowPrice || comparedPrice > insOrderEntity.BidingHighPrice)
				{
					FocusedMessageBoxButton yes = FocusedMessageBoxButton.Yes;
					string msg4 = string.Format(EncryptedStrings.Get(1860), nudDirectPrice.ToDouble(), insOrderEntity.BidingLowPrice + EncryptedStrings.Get(322) + insOrderEntity.BidingHighPrice);
					if (!OMsgBoxUtility.ShowConfirmYesNo(FindForm(), msg4, yes))
					{
						nudDirectPrice.Focus();
						return;
					}
				}
			}
			btnOrder.Focus();
			// Exceeding enAmountOut.AvailableAmount asks for confirmation only when the
			// IsAvailableNeedConfirm parameter equals the text at key 400. Otherwise the larger
			// amount passes without a prompt.
			if (insOrderEntity.InsAmount > enAmountOut.AvailableAmount)
			{
				string props;
				if ((props = InsParam.Intance.IsAvailableNeedConfirm) != null)
				{
					if (EncryptedStrings.Get(400) == props)
					{
						FocusedMessageBoxButton yes2 = FocusedMessageBoxButton.Yes;
						string msg5 = EncryptedStrings.Get(1920);
						if (!OMsgBoxUtility.ShowConfirmYesNo(FindForm(), msg5, yes2))
						{
							nudNum.Focus();
							return;
						}
					}
				}
			}
			// stockInsCheck writes dates, operator, remark and priority onto the entity before the
			// quotation check and the amount recalculation.
			stockInsCheck();
			// The status check runs only when a snapshot comes back as IQuotationCache. The status
			// is upper-cased before comparing. An empty status, or any of the three listed
			// statuses, asks with No as the default button.
			if (GContext.Get<IQuotationService>().GetSnapShot(insOrderEntity.StockCode, insOrderEntity.MarketNo, true) is IQuotationCache quotationCache)
			{
				string props2;
				if ((props2 = quotationCache.TradeStatusH5.ToUpper()) != null)
				{
					if (props2 == "")
					{
						string msg6 = string.Format(Properties.Resources.StockStatusNull, insOrderEntity.StockCode, insOrderEntity.StockName);
						if (!OMsgBoxUtility.ShowConfirmYesNo(FindForm(), msg6, FocusedMessageBoxButton.No))
						{
							return;
						}
					}
					else if (props2 == EncryptedStrings.Get(1956) || props2 == EncryptedStrings.Get(1968) || props2 == EncryptedStrings.Get(1982))
					{
						if (!OMsgBoxUtility.ShowConfirmYesNo(FindForm(), string.Format(Properties.Resources.StockStatusError, insOrderEntity.StockCode, insOrderEntity.StockName, quotationCache.TradeStatusText), FocusedMessageBoxButton.No))
						{
							return;
						}
					}
				}
			}
			// The entity's net price is reset from nudDirectPrice before amountCalculate, so the
			// recalculation uses the price currently shown.
			SetLocalNetPrice(nudDirectPrice.ToDouble());
			amountCalculate();
			// The final confirmation appears only when the NeedConfirm parameter equals the text
			// at key 400; GetConfirmMessage supplies the detail text.
			if (InsParam.Intance.NeedConfirm == EncryptedStrings.Get(400) && !OMsgBoxUtility.ShowConfirmYesNo(FindForm(), Properties.Resources.ConfirmTransmitIns, FocusedMessageBoxButton.None, true, GetConfirmMessage()))
			{
				return;
			}
			// Both buttons are disabled before the order is handed to localPres, so a further
			// click cannot resend it from this handler.
			btnOrder.Enabled = false;
			btnReset.Enabled = false;
			localPres.Order(insOrderEntity);
		}

		/// <summary>
		/// Copies the business date, operator, remark and priority into the entity. The operator is
		/// 0 when insTrader is hidden. With the date picker hidden, the due date equals the begin
		/// date; with a picked date before the business date, a tip is shown and the picker range
		/// is reset to the begin date through 30 days later, leaving DueDate as it was; otherwise
		/// the picked date becomes DueDate.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void stockInsCheck()
		{
			insOrderEntity.BeginDate = InsComm.GetBusinessDate();
			insOrderEntity.TradeOperator = (insTrader.Visible ? insTrader.OperatorNo : 0);
			insOrderEntity.Remark = txtRemark.Text;
			if (insPriRadioBtnList1.Visible)
			{
				insOrderEntity.InsPriority = insPriRadioBtnList1.ItemValue;
			}
			if (!insDate.Visible)
			{
				insOrderEntity.DueDate = insOrderEntity.BeginDate;
			}
			else if (insDate.DateIntegerValue < InsComm.GetBusinessDate())
			{
				OMsgBoxUtility.ShowTips(FindForm(), EncryptedStrings.Get(1994), true);
				insDate.MinDate = FormHelper.IntToDate(insOrderEntity.BeginDate);
				insDate.MaxDate = insDate.MinDate.AddDays(30.0);
			}
			else
			{
				insOrderEntity.DueDate = insDate.DateIntegerValue;
			}
		}

		/// <summary>
		/// Builds the confirmation detail as lines for stock, direction name, price, amount,
		/// balance and fund, then combi or asset.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetConfirmMessage()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.AppendFormat(EncryptedStrings.Get(2028), insOrderEntity.StockCode, insOrderEntity.StockName, Environment.NewLine);
			stringBuilder.AppendFormat(EncryptedStrings.Get(2062), GContext.Get<IClientCacheReader>().EntrustDirectionDefine.GetPK(insOrderEntity.EntrustDirection).EntrustDirectionName, Environment.NewLine);
			// Directions 10, 11, 1 and 2 always show total price. Other directions show net price
			// only when the entity supports it. Only directions 1 and 2 let a zero price show the
			// unlimited-price text.
			if (insOrderEntity.EntrustDirection == 10)
			{
				stringBuilder.AppendFormat(EncryptedStrings.Get(2088), GetPriceMessage(supportUnlimitedPrice: false, insOrderEntity.InsTotalPrice, 0.001, EncryptedStrings.Get(922)), Environment.NewLine);
			}
			else if (insOrderEntity.EntrustDirection == 11)
			{
				stringBuilder.AppendFormat(EncryptedStrings.Get(2114), GetPriceMessage(supportUnlimitedPrice: false, insOrderEntity.InsTotalPrice, 0.001, EncryptedStrings.Get(922)), Environment.NewLine);
			}
			else if (insOrderEntity.EntrustDirection == 1 || insOrderEntity.EntrustDirection == 2)
			{
				stringBuilder.AppendFormat(EncryptedStrings.Get(2140), GetPriceMessage(supportUnlimitedPrice: true, insOrderEntity.InsTotalPrice, 0.001, EncryptedStrings.Get(922)), Environment.NewLine);
			}
			else if (insOrderEntity.IsSupportNetPrice)
			{
				stringBuilder.AppendFormat(EncryptedStrings.Get(2166), GetPriceMessage(supportUnlimitedPrice: false, insOrderEntity.InsNetPrice, 0.001, EncryptedStrings.Get(922)), Environment.NewLine);
			}
			else
			{
				stringBuilder.AppendFormat(EncryptedStrings.Get(2192), GetPriceMessage(supportUnlimitedPrice: false, insOrderEntity.InsTotalPrice, 0.001, EncryptedStrings.Get(922)), Environment.NewLine);
			}
			// A zero amount shows the text at key 422. Otherwise two decimals are shown when
			// nudNum's label equals the text at key 2242, and a whole number in every other case,
			// followed by the amount unit.
			stringBuilder.AppendFormat(EncryptedStrings.Get(2218), nudNum.LabelText, (insOrderEntity.InsAmount == 0.0) ? EncryptedStrings.Get(422) : (NumberHelper.DisplayMoney(insOrderEntity.InsAmount, (!(nudNum.LabelText == EncryptedStrings.Get(2242))) ? 0 : 2) + EncryptedStrings.Get(2254) + insOrderEntity.AmountUnit), Environment.NewLine);
			if (insOrderEntity.EntrustDirection == 10 || insOrderEntity.EntrustDirection == 11)
			{
				stringBuilder.AppendFormat(EncryptedStrings.Get(2260), InsComm.DoubleEqualZero(insOrderEntity.InsNetBalance) ? EncryptedStrings.Get(422) : (NumberHelper.DisplayMoney(insOrderEntity.InsNetBalance, 2) + EncryptedStrings.Get(922)), Environment.NewLine);
			}
			else if (insOrderEntity.EntrustDirection == 1 || insOrderEntity.EntrustDirection == 2)
			{
				stringBuilder.AppendFormat(EncryptedStrings.Get(2260), InsComm.DoubleEqualZero(insOrderEntity.InsNetBalance) ? EncryptedStrings.Get(422) : (NumberHelper.DisplayMoney(insOrderEntity.InsNetBalance, 2) + EncryptedStrings.Get(922)), Environment.NewLine);
			}
			else
			{
				// Other directions pick the balance caption by net-price support; a balance equal
				// to zero shows the text at key 422.
				stringBuilder.AppendFormat(insOrderEntity.IsSupportNetPrice ? EncryptedStrings.Get(2312) : EncryptedStrings.Get(2286), InsComm.DoubleEqualZero(insOrderEntity.InsNetBalance) ? EncryptedStrings.Get(422) : (NumberHelper.DisplayMoney(insOrderEntity.InsNetBalance, 2) + EncryptedStrings.Get(922)), Environment.NewLine);
			}
			stringBuilder.AppendFormat(EncryptedStrings.Get(2338), GContext.Get<IClientCacheReader>().Fund.GetPK(insOrderEntity.FundId).FundName, Environment.NewLine);
			// The last line names the combi when the operator has combi enabled, and the asset
			// otherwise; it has no trailing newline.
			if (GContext.Get<IAppSession>().OperatorInfo.CombiEnable)
			{
				stringBuilder.AppendFormat(EncryptedStrings.Get(2364), GContext.Get<IClientCacheReader>().Combi.GetPK(insOrderEntity.CombiId).CombiName);
			}
			else
			{
				stringBuilder.AppendFormat(EncryptedStrings.Get(2384), GContext.Get<IClientCacheReader>().Asset.GetPK(insOrderEntity.AssetId).AssetName);
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// A non-zero price is rounded with a format derived from priceInterval. A zero price gives
		/// the text at key 422, or the text at key 2422 when unlimited price is supported.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string GetPriceMessage(bool supportUnlimitedPrice, double price, double priceInterval, string priceUnit)
		{
			if (!InsComm.DoubleEqualZero(price))
			{
				// Turning every 1 and 5 into 0 makes a digit pattern, e.g. 0.001 becomes "0.000",
				// so 100.12345 formats to "100.123" and parses back to 100.123.
				string priceFormat = priceInterval.ToString().Replace('1', '0').Replace('5', '0');
				double roundedPrice = Convert.ToDouble(price.ToString(priceFormat));
				return string.Format(EncryptedStrings.Get(2404), roundedPrice, priceUnit);
			}
			if (!supportUnlimitedPrice)
			{
				return EncryptedStrings.Get(422);
			}
			return EncryptedStrings.Get(2422);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetLocalNetPrice(double price)
		{
			insOrderEntity.InsNetPrice = price;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SetLocalTotalPrice(double price)
		{
			insOrderEntity.InsTotalPrice = price;
		}

		/// <summary>
		/// Dispatches on GoalType. Key 400 derives balance from amount and key 1338 derives amount
		/// from balance. Keys 262 and 268 apply GoalRate as a percent of holdings or of available
		/// money. Keys 274 and 280 apply it to NetWorth or NetValue through getBalance. The rate
		/// branches act only when GoalRate is above 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void amountCalculate()
		{
			double realPrice = realPriceGet();
			string goalType = insOrderEntity.GoalType;
			if (goalType != null)
			{
				if (goalType == EncryptedStrings.Get(400))
				{
					CalculateInsBalance();
				}
				else if (goalType == EncryptedStrings.Get(1338))
				{
					CalculateInsAmount();
				}
				else if (goalType == EncryptedStrings.Get(262))
				{
					if (insOrderEntity.GoalRate > 0.0)
					{
						// Example: CalcHoldAmount 5000 and GoalRate 20 give 1000.00. That is cast
						// to a whole number for insNumberGet, and the balance is then multiplied
						// by 100 unless the unit equals the text at key 1222.
						insOrderEntity.InsAmount = NumberHelper.DoubleDivision(insOrderEntity.CalcHoldAmount * insOrderEntity.GoalRate, 100.0, 2);
						insOrderEntity.InsAmount = insNumberGet(Convert.ToInt64(insOrderEntity.InsAmount));
						insOrderEntity.InsNetBalance = ((!(insOrderEntity.AmountUnit == EncryptedStrings.Get(1222))) ? (insOrderEntity.InsAmount * realPrice * 100.0) : (insOrderEntity.InsAmount * realPrice));
						nudNum.Value = (decimal)insOrderEntity.InsAmount;
						neAmount.Value = Convert.ToDecimal(insOrderEntity.InsNetBalance);
					}
				}
				else if (goalType == EncryptedStrings.Get(268))
				{
					if (insOrderEntity.GoalRate > 0.0)
					{
						if (localInsFundInfo == null)
						{
							insOrderEntity.InsNetBalance = 0.0;
						}
						else
						{
							// Example: AvailableMoney 1,000,000 at rate 15 gives 150,000.000.
							// numCalculate turns this into a whole quantity, and insRate is then
							// recomputed from the adjusted balance to two decimals.
							insOrderEntity.InsNetBalance = NumberHelper.DoubleDivision(localInsFundInfo.AvailableMoney * insOrderEntity.GoalRate, 100.0, 3);
						}
						numCalculate();
						insRate.Value = (localInsFundInfo == null) ? 0m : Convert.ToDecimal(NumberHelper.DoubleDivision(insOrderEntity.InsNetBalance * 100.0, localInsFundInfo.AvailableMoney, 2, RoundMode.Round));
					}
				}
				else if (goalType == EncryptedStrings.Get(274))
				{
					if (insOrderEntity.GoalRate > 0.0)
					{
						getBalance(localInsFundInfo.NetWorth);
					}
				}
				else if (goalType == EncryptedStrings.Get(280))
				{
					if (insOrderEntity.GoalRate > 0.0)
					{
						getBalance(localInsFundInfo.NetValue);
					}
				}
			}
			// Directions 30 and 31 always end with a zero balance, overriding whatever the goal
			// branch computed.
			if (insOrderEntity.EntrustDirection == 30 || insOrderEntity.EntrustDirection == 31)
			{
				neAmount.Value = 0m;
				insOrderEntity.InsNetBalance = 0.0;
			}
		}

		/// <summary>
		/// Sets the balance to net × GoalRate / 100. When the direction's cash change direction is
		/// 2, the balance is capped at AvailableMoney; a missing definition leaves it at 0, so
		/// there is no cap.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void getBalance(double net)
		{
			insOrderEntity.InsNetBalance = ((localInsFundInfo != null) ? NumberHelper.DoubleDivision(net * insOrderEntity.GoalRate, 100.0, 3) : 0.0);
			int cashChangeDirection = 0;
			IEntrustDirectionDefineCache directionDefine = GContext.Get<IClientCacheReader>().EntrustDirectionDefine.GetPK(insOrderEntity.EntrustDirection);
			if (directionDefine != null && !directionDefine.IsNull())
			{
				cashChangeDirection = directionDefine.CashChangeDirection;
			}
			if (cashChangeDirection == 2 && insOrderEntity.InsNetBalance > localInsFundInfo.AvailableMoney)
			{
				insOrderEntity.InsNetBalance = localInsFundInfo.AvailableMoney;
			}
			numCalculate();
			// GoalRate is rewritten from the balance after numCalculate rounds it. For example,
			// net 2,000,000 at 5% gives 100,000; if rounding leaves 99,800, the rate becomes
			// 0.0499 × 100 = 4.99. A zero net gives 0 and avoids dividing by zero.
			insOrderEntity.GoalRate = ((net == 0.0) ? 0.0 : (NumberHelper.DoubleDivision(insOrderEntity.InsNetBalance, net, 4) * 100.0));
			insRate.Value = Convert.ToDecimal(insOrderEntity.GoalRate);
		}

		/// <summary>
		/// Turns the entity's balance into a whole quantity at realPriceGet's price and writes
		/// amount and balance back to the entity and the controls. A balance of 0 or less leaves
		/// everything untouched, and a zero price clears the amount.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void numCalculate()
		{
			if (insOrderEntity.InsNetBalance <= 0.0)
			{
				return;
			}
			double realPrice = realPriceGet();
			if (InsComm.DoubleEqualZero(realPrice))
			{
				insOrderEntity.InsAmount = 0.0;
				nudNum.Value = 0m;
				return;
			}
			// The quotient is rounded to two decimals, then Convert.ToInt64 rounds to the nearest
			// whole number with halves going to even. For example, 10,050 / 100.5 gives 100.
			long rawCount = Convert.ToInt64(NumberHelper.DoubleDivision(insOrderEntity.InsNetBalance, realPrice, 2));
			long count = insNumberGet(rawCount);
			// With the unit equal to the text at key 1276, the amount is the count divided by 100;
			// otherwise it is the count itself.
			if (insOrderEntity.AmountUnit == EncryptedStrings.Get(1276))
			{
				insOrderEntity.InsAmount = (double)Convert.ToInt64(count) / 100.0;
			}
			else
			{
				insOrderEntity.InsAmount = Convert.ToDouble(count);
			}
			// The balance is recomputed from the whole count, so the balance and amount fields
			// stay consistent.
			insOrderEntity.InsNetBalance = Convert.ToDouble(count) * realPrice;
			nudNum.Value = (decimal)insOrderEntity.InsAmount;
			neAmount.Value = Convert.ToDecimal(insOrderEntity.InsNetBalance);
		}

		/// <summary>
		/// Derives balance from amount, and does nothing until fund, asset and stock code are all
		/// set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void CalculateInsBalance()
		{
			if (insOrderEntity.FundId == 0 || insOrderEntity.AssetId == 0 || string.IsNullOrWhiteSpace(insOrderEntity.StockCode))
			{
				return;
			}
			double insNetBalance;
			if (insOrderEntity.EntrustDirection == 1 || insOrderEntity.EntrustDirection == 2)
			{
				double realPrice = realPriceGet();
				insNetBalance = insOrderEntity.InsAmount * realPrice;
			}
			else
			{
				double realPrice = realPriceGet();
				// Directions other than 1 and 2 multiply by 100 unless nudNum's unit equals the
				// text at key 1222. For example, amount 10 at price 101.5 gives 101,500 with any
				// other unit, and 1,015 with that unit.
				insNetBalance = ((!(insOrderEntity.EntrustDirection == 11)) ? ((!(nudNum.NumericUpDownUnit == EncryptedStrings.Get(1222))) ? (insOrderEntity.InsAmount * realPrice * 100.0) : (insOrderEntity.InsAmount * realPrice)) : ((!(nudNum.NumericUpDownUnit == EncryptedStrings.Get(1222))) ? (insOrderEntity.InsAmount * realPrice * 100.0) : (insOrderEntity.InsAmount * realPrice)));
			}
			insOrderEntity.InsNetBalance = insNetBalance;
			neAmount.Value = Convert.ToDecimal(insOrderEntity.InsNetBalance);
		}
	}
}

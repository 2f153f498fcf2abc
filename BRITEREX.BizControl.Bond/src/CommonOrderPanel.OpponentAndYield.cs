/*
 * Keeps a fixed-income order panel's order entity (insOrderEntity) in step with its controls:
 * trader, price and amount, counterparty, yield, suggestion and date. It also derives a reference
 * bond price from the current quotation for the Shenzhen and Shanghai exchanges. Counterparty
 * selection fills the trade-subject and opponent-trader combos from index-aligned lists
 * (TradePartys/TradePartyTypes/TradeSubjectString and TraderCodes/TraderString), and raises
 * dealDeclareQuoteFilter to refresh the quote list once company, trade party and trader are all
 * set. Handlers are detached while their combo is refilled, so programmatic selection does not
 * re-enter them. A yield edit recomputes total and net price, then available info, amount and
 * localPriceChanged.
 */
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using System;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.Cache;
using BRITEREX.BizControlWF;
using HSUCF.Controls;
using BRITEREX.Service;
using BRITEREX.Service.EQ;
using BRITEREX.GlobalContext;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Cache.DerCache;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    public partial class CommonOrderPanel : OUserControl, IFixedInsOrderView
    {
        #region 数据获取
        //获取深交所最新价
        private double getSZBondBasicPrice()
        {

            // An invalid quotation yields 0, so callers get zero rather than a stale price.
            if (!_quotation.Valid)
            {
                return 0;
            }

            // The order of preference is last price, then bid 1 if above previous close, then ask
            // 1 if below previous close, else previous close. For example, with last 0, bid 99,
            // ask 99.5 and close 100, the result is 99.5; with ask 100.5 instead, it falls through
            // to the previous close.
            if (!NumberHelper.DoubleEqualZero(_quotation.LastPrice))
                return _quotation.LastPrice;

            if (!NumberHelper.DoubleEqualZero(_quotation.BidPrice1) && _quotation.BidPrice1> _quotation.PreClosePrice)
                return _quotation.BidPrice1;

            if (!NumberHelper.DoubleEqualZero(_quotation.SalePrice1) && _quotation.SalePrice1 < _quotation.PreClosePrice)
                return _quotation.SalePrice1;

            return getBondPreClosePrice();
        }  


        //获取上交所最新价
        private double getSHBondBasicPrice()
        {
            // The same fallback chain as the Shenzhen price: last, bid 1 above close, ask 1 below
            // close, then previous close.
            if (!_quotation.Valid)
                return 0;

            if (!NumberHelper.DoubleEqualZero(_quotation.LastPrice))
                return _quotation.LastPrice;
            if (!NumberHelper.DoubleEqualZero(_quotation.BidPrice1) && _quotation.BidPrice1 > _quotation.PreClosePrice)
                return _quotation.BidPrice1;
            if (!NumberHelper.DoubleEqualZero(_quotation.SalePrice1) && _quotation.SalePrice1 < _quotation.PreClosePrice)
                return _quotation.SalePrice1;

            return getBondPreClosePrice();
        }   
        #endregion

        /// <summary>
        /// The operator number is copied before the parameter check. When Company_Param_310005 is
        /// "1", the trader is forced to 0 and validation passes. Otherwise a non-positive operator
        /// fails with the resource message.
        /// </summary>
        private void insTrader_HSValidating(object sender, HSValidatingEventArgs e)
        {
            insOrderEntity.TradeOperator = insTrader.OperatorNo;

            if (SysParam.Company_Param_310005 == "1")
            {
                insOrderEntity.TradeOperator = 0;
                return;
            }
            if (insOrderEntity.TradeOperator <= 0)  //验证失败
            {
                e.Result = false;
                e.ErrorMessage = Properties.Resources .TraderErrorMessage;
            }
        }
        #region 控件事件


        private void insTrader_AfterDataBinding(object sender, EventArgs e)
        {
            // Marks that binding has happened, so insTrader_ValueChanged ignores an empty value
            // instead of failing in Convert.ToInt32.
            _firstBindTraderData = true;
            // The handler is detached so that setting SelectedIndex to 0 does not fire
            // ValueChanged. The entity is then set directly from the first item and the handler
            // reattached.
            insTrader.ValueChanged -= new EventHandler<ComboBoxValueChangedEventArgs>(insTrader_ValueChanged);

            insTrader.SelectedIndex = 0;

            insOrderEntity.TradeOperator = Convert.ToInt32(insTrader.Value);

            insTrader.ValueChanged += new EventHandler<ComboBoxValueChangedEventArgs>(insTrader_ValueChanged);

        }

        void insTrader_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            // With parameter 310005 set to "1", the trader choice is ignored and TradeOperator
            // stays as validation left it (0).
            if (SysParam.Company_Param_310005 != "1")
            {
                if (_firstBindTraderData && string.IsNullOrEmpty(insTrader.Value))
                {//第一次值为空返回
                    return;
                }

                insOrderEntity.TradeOperator = Convert.ToInt32(insTrader.Value);
            }
        }

        private void nudDirectPrice_ValueChanged(object sender, EventArgs e)
        {
            insPriceChange();
        }
        private void insPriceChange()
        {
            // The direction of the calculation depends on GoalType. Quantity goals compute amount
            // as quantity times price, scaling quantity by 100 unless the unit is C_EQ_INT. For
            // example, 5 times 100 is 500, and 500 × 101.5 = 50750. Amount goals compute quantity
            // as amount divided by price to 2 decimals, divided by 100 when not C_EQ_INT: 50750 /
            // 101.5 = 500, which gives 5.
            switch (insOrderEntity.GoalType)
            {
                case "C_EQCAPITAL":  //目数
                case "C_EQFARE":   //目金额
                    double _temp;
                    if (insOrderEntity.AmountUnit == "C_EQ_INT")
                    {
                        _temp = nudNum.ToDouble();
                    }
                    else
                    {
                        _temp = nudNum.ToDouble() * (double)100;
                    }
                    neAmount.Value = Convert.ToDecimal(_temp * realPriceGet());
                    break;
                case "C_EQADDTOORDERAMT":  //预算金额 、保证金模式该值要传给接口  ,由控件重算 因为data只读
                case "C_EQ_BOND_PLACING_PRE_FARE":   //预申购金额
                case "C_EQ_BOND_PLACING_FARE":   //配售金额
                case "C_EQ_ADJUST_IN_FARE":     //入库金额
                    double price = realPriceGet();  //  real price

                    // A zero price would make the division below meaningless, so quantity is reset
                    // to 0 and nothing else changes.
                    if (InsComm.DoubleEqualZero(price))
                    {
                        nudNum.Value = 0;  //避免价格为0做被除数  exception
                        return;
                    }

                    if (insOrderEntity.AmountUnit == "C_EQ_INT")
                        nudNum.Value =
                            Convert.ToDecimal(NumberHelper.DoubleDivision(neAmount.ToDouble(), price, 2));//报价金额模式下  手动更新报单量
                    else//转债三位小数,目数模式下  报单量为目数/100
                        nudNum.Value = Convert.ToDecimal(NumberHelper.DoubleDivision(neAmount.ToDouble(), price, 2)) / (decimal)100;

                    break;
            }
        }

        /// <summary>
        /// Does nothing if the company code is unchanged. An empty code clears every rival field
        /// and both combos, then requests quotes filtered only by stock, market and direction. A
        /// non-empty code reloads the trade subjects and traders for that company and selects the
        /// first of each.
        /// </summary>
        private void cmbOpponent_ValueChanged(string tradeRivalCompanyCode)
        {
            if (insOrderEntity.RivalCompanycode == tradeRivalCompanyCode)
                return;
            insOrderEntity.RivalCompanycode = tradeRivalCompanyCode;
            QuoteQueryParam pm;
            if (tradeRivalCompanyCode == "") 
            {
                cmbTradeSubject.Clear();
                cmbOpponentTrader.Clear();

                insOrderEntity.RivalCompanycode = "";
                insOrderEntity.RivalTradeParty = "";
                insOrderEntity.RivalTradercode = "";
                insOrderEntity.RivalTradePartyType = "";
                //回调去查询报价单 传null
                if (dealDeclareQuoteFilter != null && InsOrderEntity.StockCode != "")
                {
                    pm = new QuoteQueryParam();
                    pm.Reportcode = InsOrderEntity.StockCode;
                    pm.Market = InsOrderEntity.MarketNo;
                    pm.Direction = InsOrderEntity.EntrustDirection;

                    dealDeclareQuoteFilter(this, pm);
                }

                return;
            }

            // Trade subjects are looked up by market and company. A null or empty result leaves no
            // trade party, which also blocks the quote refresh at the end.
            var investorList = FixedDataService.BondInvestor(InsOrderEntity.MarketNo, tradeRivalCompanyCode);
            if (investorList == null || investorList.QyclientBondinvestorcache.Count == 0)
            {//交易主体缓存里没有该机构
                cmbTradeSubject.Clear();

                insOrderEntity.RivalTradeParty = "";
                insOrderEntity.RivalTradePartyType = "";
            }
            else
            {
                // The lists are rebuilt with duplicate TradeParty values skipped. This keeps combo
                // item i matched to TradePartys[i] and TradePartyTypes[i];
                // cmbTradeSubject_ValueChanged depends on that alignment.
                TradeSubjectString.Clear();
                TradePartys.Clear();
                TradePartyTypes.Clear();
                foreach (var item in investorList.QyclientBondinvestorcache)
                {
                    if (!TradePartys.Contains(item.TradeParty))
                    {
                        TradePartys.Add(item.TradeParty);
                        TradeSubjectString.Add(item.TradeParty + "-" + item.CustomerShortname);
                        TradePartyTypes.Add(item.TradePartyType);
                    }
                }

                // Detaching prevents Clear and SelectedIndex from triggering
                // cmbTradeSubject_ValueChanged and an early quote query before the trader is
                // known. The entity fields are set directly instead.
                cmbTradeSubject.ValueChanged -= cmbTradeSubject_ValueChanged;

                cmbTradeSubject.Clear();
                if (TradeSubjectString.Count > 0)
                {
                    cmbTradeSubject.DataSource = TradeSubjectString;
                    cmbTradeSubject.SelectedIndex = 0;

                    insOrderEntity.RivalTradeParty = TradePartys[0];
                    insOrderEntity.RivalTradePartyType = TradePartyTypes[0];
                }

                cmbTradeSubject.ValueChanged += cmbTradeSubject_ValueChanged;
            }

            var traderInfoList = FixedDataService.BondTraderInfo(InsOrderEntity.MarketNo, tradeRivalCompanyCode);
            if (traderInfoList == null || traderInfoList.QyclientBondtradeinfocache.Count == 0)
            {//交易员缓存里没有该交易员
                cmbOpponentTrader.Clear();
                insOrderEntity.RivalTradercode = "";
            }
            else
            {
                // Traders are deduplicated by OwnerOperatorCode, so combo index i maps to
                // TraderCodes[i].
                TraderString.Clear();
                TraderCodes.Clear();
                foreach (var item in traderInfoList.QyclientBondtradeinfocache)
                {
                    if (!TraderCodes.Contains(item.OwnerOperatorCode))
                    {
                        TraderCodes.Add(item.OwnerOperatorCode);
                        TraderString.Add(item.OwnerOperatorCode + "-" + item.OwnerOperatorName);
                    }
                }

                // Detached for the same reason as the trade-subject combo. The first trader is
                // written straight into RivalTradercode.
                cmbOpponentTrader.ValueChanged -= cmbOpponentTrader_ValueChanged;
                cmbOpponentTrader.Clear();
                if (TraderCodes.Count > 0)
                {
                    cmbOpponentTrader.DataSource = TraderString;
                    cmbOpponentTrader.SelectedIndex = 0;

                    insOrderEntity.RivalTradercode = TraderCodes[0]; //单交易员填值
                }

                cmbOpponentTrader.ValueChanged += cmbOpponentTrader_ValueChanged;
            }

            //交易主体、交易员都选完之后　更新报价单
            if (dealDeclareQuoteFilter != null && InsOrderEntity.StockCode != ""
                && insOrderEntity.RivalCompanycode != ""
                && insOrderEntity.RivalTradeParty != ""
                && insOrderEntity.RivalTradercode != "")
            {
                // The Self* fields of the query are filled from the entity's rival company, trade
                // party and trader.
                pm = new QuoteQueryParam();
                pm.Reportcode = InsOrderEntity.StockCode;
                pm.Market = InsOrderEntity.MarketNo;
                pm.Direction = InsOrderEntity.EntrustDirection;
                pm.SelfCompanycode = insOrderEntity.RivalCompanycode;
                pm.SelfTradeParty = insOrderEntity.RivalTradeParty;
                pm.SelfTradercode = insOrderEntity.RivalTradercode;

                dealDeclareQuoteFilter(this, pm);
            }

            return;

        }
        private void cmbTradeSubject_ValueChanged(object sender, EventArgs e)
        {
            // An index of -1 or one beyond the rebuilt lists clears party and type, and no quote
            // query is issued.
            int index = cmbTradeSubject.SelectedIndex;
            if (TradePartys.Count <= index || index == -1)
            {
                insOrderEntity.RivalTradeParty = "";
                insOrderEntity.RivalTradePartyType = "";
                return;
            }
            insOrderEntity.RivalTradeParty = TradePartys[index];
            insOrderEntity.RivalTradePartyType = TradePartyTypes[index];

            //交易主体选择后，自动更新报价单表格数据
            if (dealDeclareQuoteFilter != null && InsOrderEntity.StockCode != ""
                && insOrderEntity.RivalCompanycode != ""
                && insOrderEntity.RivalTradeParty != ""
                && insOrderEntity.RivalTradercode != "")
            {
                QuoteQueryParam pm = new QuoteQueryParam();
                pm.Reportcode = InsOrderEntity.StockCode;
                pm.Market = InsOrderEntity.MarketNo;
                pm.Direction = InsOrderEntity.EntrustDirection;
                pm.SelfCompanycode = insOrderEntity.RivalCompanycode;
                pm.SelfTradeParty = insOrderEntity.RivalTradeParty;
                pm.SelfTradercode = insOrderEntity.RivalTradercode;

                dealDeclareQuoteFilter(this, pm);
            }
        }
        private void cmbOpponentTrader_ValueChanged(object sender, EventArgs e)
        {
            // Same index guard as the trade-subject handler. An out-of-range or empty selection
            // clears only the trader code.
            int index = cmbOpponentTrader.SelectedIndex;
            if (TraderCodes.Count <= index || index == -1)
            {
                insOrderEntity.RivalTradercode = "";
                return;
            }
            insOrderEntity.RivalTradercode = TraderCodes[index];
            //对手方交易员选择后，自动更新报价单表格数据
            if (dealDeclareQuoteFilter != null && InsOrderEntity.StockCode != ""
                && insOrderEntity.RivalCompanycode != ""
                && insOrderEntity.RivalTradeParty != ""
                && insOrderEntity.RivalTradercode != "")
            {
                QuoteQueryParam pm = new QuoteQueryParam();
                pm.Reportcode = InsOrderEntity.StockCode;
                pm.Market = InsOrderEntity.MarketNo;
                pm.Direction = InsOrderEntity.EntrustDirection;
                pm.SelfCompanycode = insOrderEntity.RivalCompanycode;
                pm.SelfTradeParty = insOrderEntity.RivalTradeParty;
                pm.SelfTradercode = insOrderEntity.RivalTradercode;

                dealDeclareQuoteFilter(this, pm);
            }
        }
        private void LabOrderNum_ValueChanged(object sender, EventArgs e)
        {
            // The label value is copied into the entity only when it differs.
            if (insOrderEntity.OrderNum != LabOrderNum.Value)
                insOrderEntity.OrderNum = LabOrderNum.Value;
        }
        private void LabPromiseNum_ValueChanged(object sender, EventArgs e)
        {
            if (insOrderEntity.AgreenmentNO != LabPromiseNum.Value)
                insOrderEntity.AgreenmentNO = LabPromiseNum.Value;
        }
        private void LabYield_Leave(object sender, EventArgs e)
        {
            // The field is a percentage, so 3.25 becomes 0.0325. Recalculation runs only when that
            // value differs, a stock is chosen and TradeType is 2.
            if (insOrderEntity.Yield != LabYield.ToDouble() / 100
                && !string.IsNullOrWhiteSpace(insOrderEntity.StockCode)
                && insOrderEntity.TradeType == 2)
            {
                yieldLeave();
            }
        }

        private void yieldLeave()
        {
            //修改收益率后也要联动修改价格，所以与下一个if 平级
            insOrderEntity.Yield = LabYield.ToDouble() / 100;

            // The finally block runs even if a lookup or calculation throws, so available info,
            // amount and localPriceChanged are still refreshed; the exception still propagates.
            try
            {
                if (bondPropertyCache != null && !((ICachePersistent)bondPropertyCache).IsNull() && insOrderEntity.TradeType == 2)
                {

                    // Total price comes from stock, market, settlement date, yield and yield type,
                    // then is rounded. Net price is the rounded total minus BondInterest, rounded
                    // again. For example, a total of 101.80 with interest 1.30 gives a net price
                    // of 100.50.
                    double totalPrice = localPres.CalcTotalPrice(insOrderEntity.StockCode, insOrderEntity.MarketNo, insOrderEntity.SettleDate, insOrderEntity.Yield, insOrderEntity.YieldType);
                    double totalPriceRound = GetRoundValue(totalPrice);
                    SetLocalTotalPrice(totalPriceRound);
                    double entity = GContext.Get<IClientCacheReader>().BondQuery.GetPK(insOrderEntity.MarketNo, insOrderEntity.StockCode, true).BondInterest;

                    double temp = totalPriceRound - entity;
                    double netPrice = GetRoundValue(temp);
                    // The price box shows net price when the bond supports net pricing, otherwise
                    // total price.
                    if (insOrderEntity.IsSupportNetPrice)
                    {
                        nudDirectPrice.Value = (decimal)netPrice;
                    }
                    else
                    {
                        nudDirectPrice.Value = (decimal)totalPriceRound;
                    }


                    // The local net price is taken from the box, so it holds the total price
                    // whenever net pricing is unsupported.
                    SetLocalNetPrice((double)nudDirectPrice.Value);
                }
            }
            finally
            {
                base.RunHandlerNow(GetAvailableInfo);
                amountCalculate();

                if (localPriceChanged != null)
                    localPriceChanged(insOrderEntity);
            }
        }

        private void drbSuggestion_SelectValueChanged(object sender, EventArgs e)
        {
            // Item value 0 sets OperFlag true; any other value sets it false.
            if (drbSuggestion.ItemValue == 0)
                insOrderEntity.OperFlag = true;
            else
                insOrderEntity.OperFlag = false;
        }
        private void insDate_ValueChanged(object sender, EventArgs e)
        {
            // Uses the date control when visible, otherwise the session's Shanghai business date.
            // The settlement date is whatever GetNextTradeDate returns for that date with offset
            // 1.
            insOrderEntity.BeginDate = (insDate != null && insDate.Visible) ? insDate.DateIntegerValue : GContext.Get<IAppSession>().BizDate.ShBizDate;
            //记录交收日
            insOrderEntity.SettleDate = localPres.GetNextTradeDate(insOrderEntity.BeginDate, 1); 
            // Without a stock code, the interest and price recalculation and the localPriceChanged
            // notification are skipped; only the dates are stored.
            if (string.IsNullOrEmpty(insOrderEntity.StockCode))
            {
                return;
            }
            //回购利息计算
            GetInterest();
            // Interest is computed first, so insPriceLeave works from the updated dates and
            // interest.
            insPriceLeave();

            if (localPriceChanged != null)
                localPriceChanged(insOrderEntity);
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose, not from a finalizer, and then
            // base cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}

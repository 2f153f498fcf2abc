/*
 * Handles the counterparty and yield inputs of a bond order panel. Picking a counterparty company
 * loads its trade parties and traders from cached bond data. It fills the two dependent combo
 * boxes and writes the first entry of each into OrderInput. Later combo picks copy the chosen
 * codes into OrderInput and, once the stock, company, trade party and trader are all set, raise
 * dealDeclareQuoteFilter. Leaving the yield box turns the yield into an entrust price, then
 * recomputes available info and balance and notifies localPriceChanged.
 */
using System;
using System.Windows.Forms;
using BRITEREX.GlobalContext;
using BRITEREX.Common;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.EquityCommon;
using BRITEREX.Cache;
using BRITEREX.Service.EQ;
using BRITEREX.Service;
using BRITEREX.Cache.DerCache;
using BRITEREX.BaseControlWF;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;

namespace BRITEREX.BizControl.Bond
{
    public partial class OrderTradePanel :OUserControl
    {
        /// <summary>
        /// 债券意向成交
        /// </summary>
        /// <param name="tradeRivalCompanyCode"></param>
        private void cmbOpponent_ValueChanged(string tradeRivalCompanyCode)
        {
            // Returning on an unchanged code keeps a repeated notification from reloading both
            // combos and resetting the trade party and trader already chosen.
            if (OrderInput.RivalCompanycode == tradeRivalCompanyCode)
                return;
            OrderInput.RivalCompanycode = tradeRivalCompanyCode;
            // An empty code clears both dependent combos and all four rival fields in OrderInput,
            // so no trade party or trader from the previous company stays behind.
            if (tradeRivalCompanyCode == "")
            {
                cmbTradeSubject.Clear();
                cmbOpponentTrader.Clear();
                OrderInput.RivalCompanycode = "";
                OrderInput.RivalTradePartyCode = "";
                OrderInput.RivalTradercode = "";
                OrderInput.RivalTradePartyType = "";
                return;
            }
            // OrderInput.MarketNo must convert to an int here and in the trader lookup below, or
            // Convert.ToInt32 throws.
            LSOUTPUT_权益缓存查询_债券交易主体缓存加载 tmpTable1 = FixedDataService.BondInvestor(Convert.ToInt32(OrderInput.MarketNo), tradeRivalCompanyCode);
            if (tmpTable1 == null ||tmpTable1.QyclientBondinvestorcache.Count==0)
            {
                cmbTradeSubject.Clear();
                OrderInput.RivalTradePartyCode = "";
                OrderInput.RivalTradePartyType = "";
            }
            else
            {
                TradeSubjectString.Clear();
                TradePartys.Clear();
                TradePartyTypes.Clear();
                // Only the first row for each TradeParty is kept, so TradePartys, TradePartyTypes
                // and TradeSubjectString stay index-aligned with the combo items. For example,
                // rows A, A, B give two items, A and B, and A takes the type of the first A row.
                foreach (qyclient_bondinvestorcache tmpRow in tmpTable1.QyclientBondinvestorcache)
                {
                    if (!TradePartys.Contains(tmpRow.TradeParty))
                    {
                        TradePartys.Add(tmpRow.TradeParty);
                        TradeSubjectString.Add(tmpRow.TradeParty + Consts.TRADER_SEP + tmpRow.CustomerShortname);
                        TradePartyTypes.Add(tmpRow.TradePartyType);
                    }
                }
                // The handler is detached while the combo is rebound, so setting DataSource and
                // SelectedIndex does not run cmbTradeSubject_ValueChanged before the traders are
                // loaded. The first party's code and type are written directly instead.
                cmbTradeSubject.ValueChanged -= new EventHandler(cmbTradeSubject_ValueChanged);
                cmbTradeSubject.Clear();
                if (TradeSubjectString.Count > 0)
                {
                    cmbTradeSubject.DataSource = TradeSubjectString;
                    cmbTradeSubject.SelectedIndex = 0;
                    OrderInput.RivalTradePartyCode = TradePartys[0];
                    OrderInput.RivalTradePartyType = TradePartyTypes[0];
                }
                cmbTradeSubject.ValueChanged += new EventHandler(cmbTradeSubject_ValueChanged);
            }
            // The trader lookup runs even when no trade party was found, so the trader combo is
            // always refreshed for the new company.
            LSOUTPUT_权益缓存查询_债券交易员缓存加载 tmpTable2 = FixedDataService.BondTraderInfo(Convert.ToInt32(OrderInput.MarketNo), tradeRivalCompanyCode);
            if (tmpTable2 == null || tmpTable2.QyclientBondtradeinfocache.Count == 0)
            {
                cmbOpponentTrader.Clear();
                OrderInput.RivalTradercode = "";
                return;
            }
            TraderString.Clear();
            TraderCodes.Clear();
            foreach (qyclient_bondtradeinfocache tmpRow in tmpTable2.QyclientBondtradeinfocache)
            {
                // Traders are deduplicated by OwnerOperatorCode, so TraderCodes[i] matches the
                // i-th combo item read back in cmbOpponentTrader_ValueChanged.
                if (!TraderCodes.Contains(tmpRow.OwnerOperatorCode))
                {
                    TraderCodes.Add(tmpRow.OwnerOperatorCode);
                    TraderString.Add(tmpRow.OwnerOperatorCode + Consts.TRADER_SEP + tmpRow.OwnerOperatorName);
                }
            }
            // The handler is detached during the rebind for the same reason as the trade subject
            // combo, and the first trader code is written directly.
            cmbOpponentTrader.ValueChanged -= new EventHandler(cmbOpponentTrader_ValueChanged);
            cmbOpponentTrader.Clear();
            if (TraderCodes.Count > 0)
            {
                cmbOpponentTrader.DataSource = TraderString;
                cmbOpponentTrader.SelectedIndex = 0;
                OrderInput.RivalTradercode = TraderCodes[0];
            }
            cmbOpponentTrader.ValueChanged += new EventHandler(cmbOpponentTrader_ValueChanged);
        }


        void cmbTradeSubject_ValueChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected. Any index outside TradePartys also
            // clears the party code and type instead of throwing.
            int tmpIndex = cmbTradeSubject.SelectedIndex;
            if (TradePartys.Count <= tmpIndex || tmpIndex==-1)
            {
                OrderInput.RivalTradePartyCode = "";
                OrderInput.RivalTradePartyType = "";
                return;
            }
            OrderInput.RivalTradePartyCode = TradePartys[tmpIndex];
            OrderInput.RivalTradePartyType = TradePartyTypes[tmpIndex];
            // The filter is raised only when every code is non-empty. The counterparty's company,
            // trade party and trader are passed in the query's Self fields, along with the stock,
            // market and direction.
            if (dealDeclareQuoteFilter != null && OrderInput.StockCode != "" && OrderInput.RivalCompanycode != "" && OrderInput.RivalTradePartyCode != "" && OrderInput.RivalTradercode != "")
            {
                QuoteQueryParam param = new QuoteQueryParam();
                param.Reportcode = OrderInput.StockCode;
                param.Market = Convert.ToInt32(OrderInput.MarketNo);
                param.Direction = Convert.ToInt32(OrderInput.EntrusDirect);
                param.SelfCompanycode = OrderInput.RivalCompanycode;
                param.SelfTradeParty = OrderInput.RivalTradePartyCode;
                param.SelfTradercode = OrderInput.RivalTradercode;
                dealDeclareQuoteFilter(this, param);
            }
        }
        void cmbOpponentTrader_ValueChanged(object sender, EventArgs e)
        {
            int tmpIndex = cmbOpponentTrader.SelectedIndex;
            // The same bounds check as for the trade subject applies. An invalid index clears only
            // the trader code.
            if (TraderCodes.Count <= tmpIndex || tmpIndex == -1)
            {
                OrderInput.RivalTradercode = "";
                return;
            }
            OrderInput.RivalTradercode = TraderCodes[tmpIndex];
            if (dealDeclareQuoteFilter != null && OrderInput.StockCode != "" && OrderInput.RivalCompanycode != "" && OrderInput.RivalTradePartyCode != "" && OrderInput.RivalTradercode != "")
            {
                QuoteQueryParam param = new QuoteQueryParam();
                param.Reportcode = OrderInput.StockCode;
                param.Market = Convert.ToInt32(OrderInput.MarketNo);
                param.Direction = Convert.ToInt32(OrderInput.EntrusDirect);
                param.SelfCompanycode = OrderInput.RivalCompanycode;
                param.SelfTradeParty = OrderInput.RivalTradePartyCode;
                param.SelfTradercode = OrderInput.RivalTradercode;
                dealDeclareQuoteFilter(this, param);
            }
        }
        #region 从Vcontrol.Netstock 搬过来

        /// <summary>
        /// 委托编码变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void insOrderNum_ValueChanged(object sender, EventArgs e)
        {
            // Writing only on a real difference avoids setting OrderInput.CustomOrderNo again when
            // the value is unchanged.
            if (insOrderNum.Value != OrderInput.CustomOrderNo)
            {
                OrderInput.CustomOrderNo = insOrderNum.Value;
            }
        }
        /// <summary>
        /// 回购代码变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void oAgreementNum_ValueChanged(object sender, EventArgs e)
        {
            if (oAgreementNum.Value != OrderInput.EngagedNo)
            {
                OrderInput.EngagedNo = oAgreementNum.Value;
            }
        }
        private void drbSuggestion_SelectValueChanged(object sender, EventArgs e)
        {
            // An ItemValue of 0 maps to OperFlag '0', and any other value maps to '1'.
            if (drbSuggestion.ItemValue == 0)
                OrderInput.OperFlag = Convert.ToChar('0');
            else
            {
                OrderInput.OperFlag = Convert.ToChar('1');
            }
        }
        #endregion
        /// <summary>
        /// 债券收益率“回车”输入考虑折扣价格计算。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LabYield_Leave(object sender, EventArgs e)
        {
            // LabYield shows a percentage, while OrderInput.Yield holds a fraction. A stored
            // 0.0325 times 100 is compared with a displayed 3.25. Recalculation happens only for a
            // stock with SzBondTradeMethod 2.
            if (OrderInput.Yield * 100 != LabYield.ToDouble() && OrderInput.StockCode != "" && OrderInput.SzBondTradeMethod == 2)
            {
                yieldLeave();
            }
        }
        private void yieldLeave()
        {
            // The yield is stored before the price lookup, so OrderInput keeps the new yield even
            // if the calculation below throws or is skipped.
            OrderInput.Yield = LabYield.ToDouble() / 100;


            try
            {
                IBondQueryCache tCache = GContext.Get<IClientCacheReader>().BondQuery.GetPK(Convert.ToInt32(OrderInput.MarketNo), OrderInput.StockCode, false);
                if (tCache != null && !tCache.IsNull() && OrderInput.SzBondTradeMethod == 2)
                {
                    // Prices are computed for the next trade date after the business date, found
                    // with an offset of 1.
                    int tradeDate = FixedDataService.GetNextTradeDateForTrade(InsComm.GetBusinessDate(), 1);
                    // The full price is computed from the yield with side flag '1' and then
                    // rounded. The net price is that rounded full price minus the interest field,
                    // rounded again. For example, a rounded full price of 101.23 minus interest of
                    // 1.05 gives 100.18 before the second rounding.
                    double totalPriceOfBuyPrice = FixedDataService.CalcTotalPriceForTrade(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo), tradeDate, OrderInput.Yield, '1');
                    double totalPriceOfBuyPriceRound = GetRoundValue(totalPriceOfBuyPrice);
                    double buyNetPrice = totalPriceOfBuyPriceRound - interest;
                    double buyPriceRound = GetRoundValue(buyNetPrice);

                    // The price box gets the net price when OrderInput.IsSupportNetPrice is set,
                    // and the full price otherwise.
                    if (OrderInput.IsSupportNetPrice)//是否可以输入净价
                    {
                        nudDirectPrice.Value = Convert.ToDecimal(buyPriceRound);
                    }
                    else
                    {
                        nudDirectPrice.Value = Convert.ToDecimal(totalPriceOfBuyPriceRound);
                    }
                    GetBestPrice();
                    DirectPriceChange();
                    // EntrustPrice is read from the box after GetBestPrice and DirectPriceChange
                    // have run.
                    OrderInput.EntrustPrice = nudDirectPrice.Value;
                }
            }
            finally
            {
                // These steps sit in finally, so available info, balance and the localPriceChanged
                // listener are updated even when the cache lookup or price calculation throws.
                this.RunHandlerNow(CalculateAvailableInfo);
                CalculateBalance();
                if (localPriceChanged != null)
                {
                    localPriceChanged(OrderInput);
                }
            }

        }

        protected override void Dispose(bool disposing)
        {
            // Child components are released only on an explicit dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

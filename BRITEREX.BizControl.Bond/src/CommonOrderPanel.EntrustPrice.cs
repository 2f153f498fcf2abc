/*
 * Drives the price part of a bond order panel. It switches the price entry between a plain number
 * box and a clickable quotation label, finds matching quotation records in the client cache, and
 * recomputes net or full price, yield and amount when the price box loses focus. SetEntrustPrice
 * and SetKcbProtectEntrustPrice first move onto the UI thread. For the Postbond2Stock and
 * WithdrawBonds directions, initLabel creates olabel once, and setPriceFromCache or olabel_Click
 * store the chosen record in _peracceptofferscache and write back into OrderInput.
 * RefrashPriceTypeData filters the price-type and price-mode combos by board, risk status, order
 * mode and _autoSetPrice. ConfigIncrement and SetAmountControlsUnit derive quantity steps and
 * units from spotEntrustEntity.
 */
#region Using Directives

using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Drawing;

using BRITEREX.BaseControlWF;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.BizControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Authority;

using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using HSUCF.Controls;
using BRITEREX.Service.EQ;
using BRITEREX.Service.DE;
using BRITEREX.Cache.EquityCache;
using System.Collections.Generic;
using DevExpress.XtraTreeList;

using BRITEREX.QuotationService;

#endregion Using Directives

namespace BRITEREX.BizControl.Bond
{
	public partial class CommonOrderPanel : OUserControl, Bond.IFixedInsOrderView
	{

        /// <summary>
        /// Sets the price entry's limits and, for conversion or withdraw directions, the quotation
        /// label. A call from a worker thread is re-posted with BeginInvoke and returns at once, so
        /// the update happens later on the control's thread.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetEntrustPrice(double price)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<double>(SetEntrustPrice), price);
                return;
            }

            // The board check needs both code and market. If either is empty the flag stays false
            // and int.Parse is never reached; a non-numeric MarketNo would make int.Parse throw.
            bool isKcbStock = false;
            if (string.IsNullOrEmpty(OrderInput.StockCode) || string.IsNullOrEmpty(OrderInput.MarketNo))
            {
                isKcbStock = false;
            }
            else
            {
                isKcbStock = CommFunc.isKcbStock(OrderInput.StockCode, int.Parse(OrderInput.MarketNo));
            }

            // This only enables the box. A false condition leaves its current enabled state
            // unchanged.
            if (isKcbStock && rbEntrust.Checked)
            {
                nudDirectPrice.Enabled = true;
            }
            
            // For these two directions the box can hold a quotation number rather than a price,
            // because olabel_Click writes TenderNo into it. So the upper bound is raised to
            // int.MaxValue; every other direction is capped at 99999.
            if (cmbDirect.Value == EntrustDirection.Postbond2Stock.ToString() || cmbDirect.Value == EntrustDirection.WithdrawBonds.ToString())
            {
                nudDirectPrice.Maximum = int.MaxValue;
                // Shanghai looks up the first cached quotation for the code and market without a
                // code filter. It then falls through, so olabel is hidden and the plain box stays
                // visible.
                if (OrderInput.MarketNo == ((int)ExchangeID.ExchangeIDSH).ToString())
                {
                    setPriceFromCache(Convert.ToInt32(OrderInput.MarketNo), OrderInput.StockCode, "");
                }
                // Shenzhen shows the label instead and returns early, skipping the steps below
                // that would hide olabel again.
                if (OrderInput.MarketNo == ((int)ExchangeID.ExchangeIDSZ).ToString())
                {
                    initLabel(nudDirectPrice.LabelText, price);
                    return;
                }
            }
            else
            {
                nudDirectPrice.Maximum = 99999;

            }
            nudDirectPrice.LabelText = nudDirectPrice.LabelText;
            // olabel is null until initLabel first runs, so this guard is needed on the first
            // call.
            if (olabel != null)
            {
                olabel.Visible = false;
            }
        }

        /// <summary>
        /// 初始化报价标签(设置卖出报价)
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void initLabel(string labelTextStr,double price)
        {
            // The label is created once and kept in a field, docked left inside oPanelPrice. Later
            // calls only reuse it, show it and update the price box's label text and width.
            if (olabel == null)
            {
                olabel = new hsLinkLabel();
                olabel.Dock = DockStyle.Left;
                olabel.TextAlign = ContentAlignment.MiddleRight;
                olabel.ForeColor = OSkinManager.ColorAdapter.字体_常规;
                olabel.LinkColor = OSkinManager.ColorAdapter.字体_常规;
                olabel.ActiveLinkColor = OSkinManager.ColorAdapter.字体_常规;
                olabel.Font = new Font(btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1228), 10F);
                olabel.Location = new Point(0, 0);
                olabel.MinimumSize = new Size(0, 26);
                olabel.Name = btFy13pd5uf4WC4h18.kgbOBx7BanbFa22Hp9.ol99ukmDA(1242);
                olabel.Size = new Size(67, 26);
                olabel.TabIndex = 0;
                olabel.Text = labelTextStr;
                // Subscribes the click once for the new label. The remove-then-add below keeps
                // this at a single subscription on repeated calls.
                olabel.Click += olabel_Click;
                oPanelPrice.Controls.Add(olabel);
            }
            olabel.Visible = true;
            olabel.BringToFront();
            nudDirectPrice.LabelText = labelTextStr;
            nudDirectPrice.LabelWidth = 67;
            // In OraderTrade mode a nonzero price is treated as a quotation code, and the label
            // stops responding to clicks. Convert.ToInt32 rounds to the nearest integer, so a
            // price of 12345.0 looks up code "12345".
            if (orderPlateMode == OrderMode.OraderTrade && !InsComm.DoubleEqualZero(price))
            {
                olabel.Click -= olabel_Click;
                setPriceFromCache(Convert.ToInt32(OrderInput.MarketNo), OrderInput.StockCode, Convert.ToInt32(price).ToString());
            }
            else
            {
                // Removing before adding means the handler is attached exactly once. Without the
                // removal, a label built just above would fire olabel_Click twice per click.
                olabel.Click -= olabel_Click;
                olabel.Click += olabel_Click;
            }
        }

        /// <summary>
        /// 根据传入的报价Code匹配租备报价信息
        /// </summary>
        /// <param name="marketNo">交易市场</param>
        /// <param name="stockCode">代码</param>
        /// <param name="purchasingCode">租备报价Code</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void setPriceFromCache(int marketNo, string stockCode, string purchasingCode)
        {
            // Finds the quotation record that the current price refers to and keeps it in
            // _peracceptofferscache; it updates the price box only in spot trade on Shanghai.
            List<IPeracceptoffersCache> findedperaccaptCache = new List<IPeracceptoffersCache>();
            // An empty code matches on product code, market and transfer direction 1, 2 or 3 only.
            // A non-empty code must also equal PurchasingCode.
            if (string.IsNullOrEmpty(purchasingCode))
            {
                findedperaccaptCache = GlobalContext.GContext.Get<Cache.EquityCache.IClientCacheReader>().
                    Peracceptoffers.FindAll(delegate(IPeracceptoffersCache obj)
                    {
                        return obj.PurchasingProductCode == stockCode &&
                                obj.ExchangeType == marketNo &&
                                (obj.TransferDirection == 1 || obj.TransferDirection == 2 || obj.TransferDirection == 3);
                    });
            }
            else
            {
                findedperaccaptCache = GlobalContext.GContext.Get<Cache.EquityCache.IClientCacheReader>().
                    Peracceptoffers.FindAll(delegate(IPeracceptoffersCache obj)
                    {
                        return obj.PurchasingProductCode == stockCode &&
                                obj.ExchangeType == marketNo &&
                                (obj.TransferDirection == 1 || obj.TransferDirection == 2 || obj.TransferDirection == 3) &&
                                obj.PurchasingCode == purchasingCode;
                    });
            }
            // The first match in the cache's FindAll order wins. A record whose IsNull() is true
            // counts as no match.
            if (findedperaccaptCache != null && findedperaccaptCache.Count > 0 && findedperaccaptCache[0] != null && !findedperaccaptCache[0].IsNull())
            {
                _peracceptofferscache = findedperaccaptCache[0];
                // The stored record is always refreshed, but the displayed price changes only in
                // SportTrade mode on the Shanghai market.
                if (orderPlateMode == OrderMode.SportTrade)
                {
                    if (OrderInput.MarketNo == ((int)ExchangeID.ExchangeIDSH).ToString())
                    {
                        // PurchasingPrice is parsed through NumberHelper.ToDecimal with 0 as the
                        // fallback. The entrust price is then copied from the box, so both stay
                        // equal.
                        nudDirectPrice.Value = NumberHelper.ToDecimal(findedperaccaptCache[0].PurchasingPrice.ToString(), 0.0m);
                        OrderInput.EntrustPrice = nudDirectPrice.Value;

                    }
                }
            }
            else
            {
                // Without a match the stored record is cleared, so an earlier quotation is not
                // carried over to a new code.
                _peracceptofferscache = null;
            }
        }

        /// <summary>
        /// 报价方式单击，弹出报价编号选择框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void olabel_Click(object sender, EventArgs e)
        {
            // Uses the same product, market and direction 1–3 filter as setPriceFromCache, but
            // with no quotation-code filter, so every valid quotation is offered.
            List<IPeracceptoffersCache> caches = GlobalContext.GContext.Get<Cache.EquityCache.IClientCacheReader>()
                              .Peracceptoffers.FindAll(delegate(IPeracceptoffersCache obj)
                              {
                                  //添加交易方向过滤
                                  return
                                          obj.PurchasingProductCode == OrderInput.StockCode
                                      && obj.ExchangeType == Convert.ToInt32(OrderInput.MarketNo)
                                      && (obj.TransferDirection == 1 || obj.TransferDirection == 2 || obj.TransferDirection == 3);
                              });
            // Each cached record is mapped into a row for the dialog and keeps a reference to its
            // source in item.cache.
            List<TenderOfferEntity> tenderOfferEntityList = new List<TenderOfferEntity>();

            if (caches != null && caches.Count > 0)
            {
                for (int i = 0; i < caches.Count; i++)
                {
                    var item = new TenderOfferEntity();
                    item.TenderNo = caches[i].PurchasingCode;//报价编码
                    item.TenderName = caches[i].PurchaserName;//报价人名称
                    item.TenderPrice = caches[i].PurchasingPrice;//价格
                    item.TenderBeginnDate = caches[i].BeginDate;//开始时间
                    item.TenderEndDate = caches[i].EndDate;//结束时间
                    item.cache = caches[i];//报价缓存
                    tenderOfferEntityList.Add(item);
                }
            }

            // The dialog opens even when the list is empty; the user can then only cancel.
            TenderOfferDialog<TenderOfferEntity> dialog = new TenderOfferDialog<TenderOfferEntity>(tenderOfferEntityList, "租赁报价明细");

            if (dialog.ShowDialog(FindForm()) == System.Windows.Forms.DialogResult.OK)
            {
                // An OK with no focused row changes nothing.
                TenderOfferEntity tenderOfferEntity = dialog.FocusedData;
                if (tenderOfferEntity != null)
                {
                    // The chosen quotation's code, not its price, goes into the box and the
                    // entrust price. TenderNo must therefore be numeric text for
                    // Convert.ToDecimal.
                    nudDirectPrice.Value = Convert.ToDecimal(tenderOfferEntity.TenderNo);
                    OrderInput.EntrustPrice = nudDirectPrice.Value;
                    _peracceptofferscache = tenderOfferEntity.cache;
                }

            }
        }

        /// <summary>
        /// Runs on the UI thread by re-posting itself with BeginInvoke when needed, like
        /// SetEntrustPrice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetKcbProtectEntrustPrice(double price)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<double>(SetKcbProtectEntrustPrice), price);
                return;
            }

            // With ordinary entrust selected, the PB direction requires a price of at least 1 and
            // other directions allow 0. The value is then written to ProtectEntrustPrice, not
            // EntrustPrice.
            if (rbEntrust.Checked)//选中普通委托，再改变委托价格
            {
                if (OrderInput.EntrusDirect == ((int)BRITEREX.EquityCommon.EntrusBsTypeEnum.PB).ToString())
                {
                    nudDirectPrice.Minimum = 1;
                }
                else
                {
                    nudDirectPrice.Minimum = 0;
                }
                nudDirectPrice.Value = Convert.ToDecimal(price);
                OrderInput.ProtectEntrustPrice = nudDirectPrice.Value;
            }
            else
            {
                // In any other mode the box, the entrust price and the protect price are all
                // zeroed together.
                nudDirectPrice.Value = 0;
                OrderInput.EntrustPrice = 0;
                OrderInput.ProtectEntrustPrice = 0;
            }
        }



        /// <summary>
        /// 根据原始产品支持的物理行为配置策略按钮是否可显示
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetShowStategyPanel()
        {
            // Without spot entrust rules the strategy option stays available.
            if (spotEntrustEntity != null)
            {
                if (spotEntrustEntity.SupperStrategy)
                {
                    rbStrategy.Enabled = true;
                }
                else
                {
                    // Ordinary entrust is checked before strategy is disabled, so a disabled
                    // option is never left selected.
                    rbEntrust.Checked = true;
                    rbStrategy.Enabled = false;
                }
            }
            else
            {
                rbStrategy.Enabled = true;
            }

        }

        /// <summary>
        /// 取得数量增量的值
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ConfigIncrement()
        {
            // Requires both spotEntrustEntity and insOrderEntity to be non-null. The open-fund
            // lookup runs first and fills increment, but its result is used only in the last
            // branch.
            int increment = 0;
            bool open_Fundflag = OpenModeFundService.GetOpenFundMinAmount(spotEntrustEntity.StockType,
                                                                         spotEntrustEntity.EntrustDirection,spotEntrustEntity.MarketNo, insOrderEntity.StockCode,out increment);//获得开放式基金的最小数量
            // The branches are tried in order, and quantity unit "张" takes the bond's MinVolume
            // before any other rule.
            if (spotEntrustEntity.NumUnit == "张")
            {
                nudNum.Increment = (decimal)spotEntrustEntity.MinVolume;
            }
            else if ( CommFunc.JudgeNeedFliter53and54(insOrderEntity.StockCode,spotEntrustEntity.MarketNo)
                && spotEntrustEntity.EntrustDirection == 13 )
            {
                // For direction 13 on codes that pass the filter check, market 2 steps by 1000 and
                // every other market steps by 1.
                if (2 == spotEntrustEntity.MarketNo)
                    nudNum.Increment = 1000;
                else
                    nudNum.Increment = 1;
            }
            else if (CommFunc.JudgeSpotSupportBondChangeAll(spotEntrustEntity.MarketNo, insOrderEntity.StockCode, spotEntrustEntity.EntrustDirection))
            {
                // A TradeType of 0 is looked up as 1. A zero PriceInterval in that record falls
                // back to MinVolume; otherwise BuyUnit is the step.
                IBondTradeParamQueryCache bondTradeParamQueryCache = GlobalContext.GContext.Get<Cache.EquityCache.IClientCacheReader>().BondTradeParamQuery.GetPK(spotEntrustEntity.MarketNo, insOrderEntity.StockCode, insOrderEntity.TradeType == 0 ? 1 : insOrderEntity.TradeType, true);
                if (NumberHelper.DoubleEqualZero(bondTradeParamQueryCache.PriceInterval))
                {
                    nudNum.Increment = (decimal)spotEntrustEntity.MinVolume;
                }
                else
                {
                    nudNum.Increment = (decimal)bondTradeParamQueryCache.BuyUnit;
                }
            }
            else
            {
                nudNum.Increment = (decimal)(open_Fundflag ? increment : spotEntrustEntity.MinVolume);
            }

            // The amount step is taken as 100 times the quantity step before the division below.
            // For example, a step of 10 gives an amount step of 1000, and with amount unit "金额"
            // the quantity step then becomes 0.1.
            neAmount.Increment = nudNum.Increment * 100;
          
           
            if (insOrderEntity.AmountUnit == "金额")
            {
                nudNum.Increment = nudNum.Increment / 100;
            }
        }

        /// <summary>
        /// initStrategyControl runs before the units are set. The quantity and each-quantity boxes
        /// take the spot rule's unit, and the offset box uses "手" in GoalPosition mode.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetAmountControlsUnit()
        {
            initStrategyControl();
            nudNum.NumericUpDownUnit = spotEntrustEntity.NumUnit;
            DisplayNumChinese();
            neEachNum.NumericUpDownUnit = spotEntrustEntity.NumUnit;
            if (cmbOffsetMode.Value == ((int)OffsetMode.GoalPosition).ToString())
            {
                neOffsetNum.NumericUpDownUnit = "手";
            }
            else
            {
                neOffsetNum.NumericUpDownUnit = spotEntrustEntity.NumUnit;
            }
        }




        /// <summary>
        /// 获取通用标题价格标签
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string GetPriceLabelText(string text)
        {
            // Text of length 2 gets the "标准券" prefix, so "AB" becomes "标准券AB". Text of length 3
            // ending in "2" gets the "利息" suffix. Anything else is returned as is; null text would
            // throw.
            if (text.Length == 2)
            {
                return "标准券" + text;
            }
                
            else if (text.Length == 3 && text.EndsWith("2"))
            {
                return text + "利息";
            }
            return text;

        }

        /// <summary>
        /// 报价焦点离开，价格改变时重新计算
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void nud_directPrice_Leave(object sender, EventArgs e)
        {
            // The box is compared with the net price when the bond supports net pricing, and with
            // the full price otherwise. Only an exact difference triggers recalculation.
            double price = insOrderEntity.IsSupportNetPrice ? insOrderEntity.InsNetPrice : insOrderEntity.InsTotalPrice;
            if (price != nudDirectPrice.ToDouble())
            {
                insPriceLeave();
            }
        }
        /// <summary>
        /// 报价离开，同步价格并重新计算收益与金额
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void insPriceLeave()
        {
            // The box value is stored in whichever price field the bond uses before anything is
            // derived from it.
            if (insOrderEntity.IsSupportNetPrice)
            {
                insOrderEntity.InsNetPrice = nudDirectPrice.ToDouble();
            }
            else
            {
                insOrderEntity.InsTotalPrice = nudDirectPrice.ToDouble();
            }
            // Full price and yield are derived only for Agree trade type with a loaded bond
            // property record. Other cases skip straight to the amount refresh.
            if (bondPropertyCache != null && !bondPropertyCache.IsNull() && insOrderEntity.TradeType == (int)TradeType.Agree)
            {
                double uiPrice=0.0;
                double intrest = 0.0;
                // A net price becomes a full price by adding BondInterest from the bond cache. For
                // example, 100.1234 + 1.5 = 101.6234 gives price 101.623 and yield price 101.6234.
                if (insOrderEntity.IsSupportNetPrice)
                {                 
                    intrest = GlobalContext.GContext.Get<Cache.IClientCacheReader>().BondQuery.GetPK(insOrderEntity.MarketNo, insOrderEntity.StockCode, true).BondInterest;
                    uiPrice = nudDirectPrice.ToDouble() + intrest;
                }
                else
                {
                    uiPrice = nudDirectPrice.ToDouble();
                }
                var price = GetRoundValue(uiPrice);
                double yieldPrice = GetRoundValue4(uiPrice);
                double yield = 0;
                // The counterpart of the entered price is set: a net-price bond gets its full
                // price, and a full-price bond gets its net price.
                if(insOrderEntity.IsSupportNetPrice)
                {
                    SetLocalTotalPrice(price);
                }
                else
                {
                    SetLocalNetPrice(price);
                }
                // The settle date is the next trade date after BeginDate. Yield is computed for
                // that date, shown multiplied by 100, and stored back as a fraction.
                insOrderEntity.SettleDate = localPres.GetNextTradeDate(insOrderEntity.BeginDate, 1);
                yield = localPres.CalcYield(insOrderEntity.StockCode, insOrderEntity.MarketNo, insOrderEntity.SettleDate, yieldPrice, insOrderEntity.YieldType) * 100;
               
                LabYield.Value = (decimal)yield;
                insOrderEntity.Yield = yield / 100;
                    
            }
            // Available info and amount are refreshed before localPriceChanged fires, so listeners
            // see the updated entity.
            RunHandlerNow(GetAvailableInfo);
            amountCalculate();
            if (localPriceChanged != null)
            {
                localPriceChanged(insOrderEntity);
            }
        }

        /// <summary>
        /// 保留4位小数
        /// </summary>
        /// <param name="value">计算精度的报价</param>
        /// <returns>实际报价</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetRoundValue4(double value)
        {
            // Rounds to 4 places away from zero; 1.23456 becomes 1.2346. insPriceLeave uses it for
            // the price passed to yield calculation.
            return Math.Round(value, 4, MidpointRounding.AwayFromZero);
        }
        /// <summary>
        /// 保留3位小数
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double GetRoundValue(double value)
        {
            // Rounds to 3 places away from zero; 1.23456 becomes 1.235. insPriceLeave uses it for
            // the derived net or full price.
            return Math.Round(value, 3, MidpointRounding.AwayFromZero);
        }


        /// <summary>
        /// Builds the allowed price-type list and the price-mode exclusions from the stock's board
        /// and status, then reloads the combos.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefrashPriceTypeData()
        {
            // Stays "," when spotEntrustEntity is null; in that case it is never applied.
            string includes = ",";
            if (spotEntrustEntity != null)
            {
                // A board stock in auto-price mode allows only TypeYield for the PB and CB
                // directions, and no price type for other directions.
                if (CommFunc.isKcbStock(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo)) && _autoSetPrice > 0)
                {
                    if (OrderInput.EntrusDirect == ((int)EntrusBsTypeEnum.PB).ToString() || OrderInput.EntrusDirect == ((int)EntrusBsTypeEnum.CB).ToString())
                    {
                        includes = ((int)BondPriceType.TypeYield).ToString();
                    }
                    else
                    {
                        includes = ((int)BondPriceType.TypeNone).ToString();
                    }
                }
                else if (CommFunc.isCYBStock(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo)))
                {
                    // The other board allows no price type in auto-price mode or when its stock
                    // check fails; otherwise it takes the spot rule's list, wrapped in commas.
                    if (_autoSetPrice > 0 || !CommFunc.CYB_StockInfoCheck(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo), false))
                    {
                        includes = ((int)BondPriceType.TypeNone).ToString();
                    }
                    else
                    {
                       includes = "," + spotEntrustEntity.PriceTypeValue + ",";
                    }

                    //注册制委托要素牌照控制
                    if (CommFunc.CYB_Lic_PriceType_P() && CommFunc.isRegistCYBStock(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo)))
                    {
                        // Under that licence, registration-system stocks also gain TypeYield for
                        // every direction except PB and CB.
                        if (!(OrderInput.EntrusDirect == ((int)EntrusBsTypeEnum.PB).ToString() || OrderInput.EntrusDirect == ((int)EntrusBsTypeEnum.CB).ToString()))
                        {
                            includes += ((int)BondPriceType.TypeYield).ToString() + ",";
                        }
                    }
                }
                else if (!CommFunc.StockInfoCheck_SH(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo)))
                {
                    includes = ((int)BondPriceType.TypeNone).ToString();
                }
                else
                {
                    // Stocks that pass the Shanghai check consult the risk-warning rule. A
                    // successful match removes every price type.
                    IStockCache stocknfo = GlobalContext.GContext.Get<Cache.IClientCacheReader>().Stock.GetPK(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo), false);
                    RiskWarnMsg msg = CommonRiskWarnMsg.GetTradeRiskWarnPriceType(stocknfo.StockStatus, stocknfo.MarketNo, stocknfo.StockType, stocknfo.BoardType, Convert.ToInt32(OrderInput.EntrusDirect));
                    if (msg.Success)
                    {
                        includes = ((int)BondPriceType.TypeNone).ToString();//风险控制见沪市证券品种控制条件-价格类型
                    }
                    else
                    {
                        includes = "," + spotEntrustEntity.PriceTypeValue + ",";
                    }
                }
                
            }
            // SetPriceTypeLocal runs between building the list and applying it.
            SetPriceTypeLocal();
            if (spotEntrustEntity != null)
            {
                // All commas are stripped before the list is assigned to Includes.
                cmbPriceTypeParam.Includes = includes.Replace(",","");
                // Base exclusions: spot trade hides OrderWaste. Order trade hides OrderWaste when
                // _autoSetPrice is 0, and otherwise hides OrderExigency in both combos. Combo
                // trade is left untouched.
                switch (orderPlateMode)
                {
                    case OrderMode.SportTrade:
                        cmbPriceMode.Excludes = ((int)OrderType.OrderWaste).ToString();
                        cboCancelPriceMode.Excludes = "";
                        break;
                    case OrderMode.OraderTrade:
                        if (_autoSetPrice == 0)
                        {
                            cmbPriceMode.Excludes = ((int)OrderType.OrderWaste).ToString();
                            cboCancelPriceMode.Excludes = "";
                        }
                        else
                        {
                            cmbPriceMode.Excludes = ((int)OrderType.OrderExigency).ToString();
                            cboCancelPriceMode.Excludes = ((int)OrderType.OrderExigency).ToString();
                        }
                        break;
                    case OrderMode.ComboTrade:
                        break;
                    default:
                        break;
                }

                // When no price type remains, or the stock check fails, OrderExigency is also
                // hidden, replacing the base exclusions except in auto-price order trade, which
                // keeps them.
                if (cmbPriceTypeParam.Includes == ((int)BondPriceType.TypeNone).ToString() || string.IsNullOrWhiteSpace(cmbPriceTypeParam.Includes)
                    || !CommFunc.CYB_StockInfoCheck(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo), false))
                {
                    switch (orderPlateMode)
                    {
                        case OrderMode.ComboTrade:
                            break;
                        case OrderMode.SportTrade:
                            cmbPriceMode.Excludes = ((int)OrderType.OrderWaste).ToString() + "," + ((int)OrderType.OrderExigency).ToString();
                            cboCancelPriceMode.Excludes = ((int)OrderType.OrderExigency).ToString();
                            break;
                        case OrderMode.OraderTrade:
                            if (_autoSetPrice == 0)
                            {
                                cmbPriceMode.Excludes = ((int)OrderType.OrderWaste).ToString() + "," + ((int)OrderType.OrderExigency).ToString();
                                cboCancelPriceMode.Excludes = ((int)OrderType.OrderExigency).ToString();
                            }
                            else
                            {
                                cmbPriceMode.Excludes = ((int)OrderType.OrderExigency).ToString();
                                cboCancelPriceMode.Excludes = ((int)OrderType.OrderExigency).ToString();
                            }
                            break;
                        default:
                            break;
                    }

                }
                cmbPriceMode.RefreshData();
            }
            // The price-type combo is reloaded on every call and reset to its first item.
            cmbPriceTypeParam.RefreshData();
            cmbPriceTypeParam.ItemIndex = 0;
            if (spotEntrustEntity != null)
            {
                cboCancelPriceType.Includes = spotEntrustEntity.PriceTypeValue.Replace(",", "");
            }
            cboCancelPriceType.RefreshData();
        }

        /// <summary>
        /// 获取证券基础参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetStockTypeParam()
        {
            // Without a stock-type rule the business is rejected and the price unit is left
            // unchanged.
            spotStockTypeEntity = CommFunc.GetSpotTradeStockTypeRule(OrderInput.MarketNo, OrderInput.StockTypeId);
            if (spotStockTypeEntity == null)
            {
                NotSupperBusiness();
                return;
            }
            nudDirectPrice.NumericUpDownUnit = spotStockTypeEntity.PriceUnit;        
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void DisplayNumChinese()
        {
        }

        /// <summary>
        /// 通用面板重置
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResetPanel(bool ClearStrategy = true)
        {
            // The numeric colour is always reset first; what is cleared next depends on
            // BondInsParam.ClearEntrustDefaultCal.
            SetNumericControlColor(OSkinManager.ColorAdapter.字体_常规);
            if (BondInsParam.ClearEntrustDefaultCal == ClearEntrustPanlParam.AllClear)
            {
                ResetInsOrderView(false);
            }
            else if (BondInsParam.ClearEntrustDefaultCal == ClearEntrustPanlParam.PriceNumClear)
            {
                // The price-and-quantity reset clears each control together with its
                // insOrderEntity field, so list input stays in step with the panel.
                nudDirectPrice.Clear();
                SetLocalNetPrice(0);
                insOrderEntity.InsTotalPrice = 0; //此处为了清单输入价格同步
                insRate.Clear();
                insOrderEntity.GoalRate = 0;
                LabYield.Clear();
                insOrderEntity.Yield = 0;
                nudNum.Clear();
                nudNum.Enabled=true;
                neAmount.Clear();
                insOrderEntity.InsAmount = 0;  //此处为了清单输入金额同步
                insOrderEntity.InsNetBalance = 0; //左下角金额重置设为0
                nudDirectPrice.Focus();
            }
            else
            {
                // Any other setting clears nothing, only focuses the price box, and keeps
                // Stock_Code.
                nudDirectPrice.Focus();
                return;
            }

            Stock_Code = "";
        }

        /// <summary>
        /// 委托金额改变
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ne_amount_ValueChanged(object sender, EventArgs e)
        {
            // The balance always mirrors the amount box; quantity is derived only when the goal is
            // an entrust amount.
            insOrderEntity.InsNetBalance = Convert.ToDouble(neAmount.Value);
            if (insOrderEntity.GoalType == ((int)EquityCommon.InsTradeGoalEnum.Entrustamount).ToString())
            {
                double price = realPriceGet();
                // A zero price sets quantity to 0 instead of dividing.
                if (InsComm.DoubleEqualZero(price))
                {
                    nudNum.Value = 0;
                }
                else
                {
                    // Amount divided by price is kept to 3 places. For example, 10000 at price 100
                    // gives 100 when the amount unit is "手", and 1 otherwise.
                    double amount = NumberHelper.DoubleDivision (neAmount.ToDouble(),price, 3, RoundMode.Normal);
                    nudNum.Value = Convert.ToDecimal(insOrderEntity.AmountUnit == "手" ?
                                                                          amount
                                                                        : amount / 100);
                }
            }

            // The amount is also shown in Chinese numerals with the "元" unit.
            lblInsBalance.Text = ChineseNumberHelper.DisplayValue(neAmount.Value, DisplayType.DisplayChinese, "元");
        }

        /// <summary>
        /// 输入金额的时候，计算成交数量
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ne_amount_Leave(object sender, EventArgs e)
        {
            // The quantity recalculation on leaving the amount box is done by insAmountLeave.
            insAmountLeave();
        }
    }

}

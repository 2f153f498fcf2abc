/*
 * Responds to a change of order direction on a bond order panel, then sets up the price, quantity
 * and amount inputs to match. A direction change clears the numeric inputs and copies the stock
 * and direction into OrderInput. It then loads the entrust rule into spotEntrustEntity and
 * overrides its lot size and tick from the bond trade-parameter cache. Next it sets input
 * enabling, increment and decimal places, fills a default price and raises the quote-filter event.
 * For directions "66" and "38" the price field can hold a tender number taken from the offer
 * cache, which is kept in _peracceptofferscache. spotEntrustEntity must be loaded first, because
 * the price and parameter methods after it return early or call NotSupperBusiness when it is null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.TaskWF;
using DevExpress.XtraGrid.Views.Base;
using HSUCF.Controls;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 品种交易面板
    /// </summary>
    public partial class OrderTradePanel : OUserControl
    {
        #region 委托ETF业务OrderPanel问题处理

        /// <summary>
        /// 处理当前不支持ETF的Panel 当前功能暂时不支持 预约 和 指定配合 的禁用
        /// </summary>
        /// <returns>true:符合条件 内部状态清除  false：隔过行</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool IsNotSupperEtfBusinessFree()
        {
            // The check runs only in trade mode. Other panel modes always return false and let the
            // caller go on.
            if (orderPlateMode == OrderMode.OraderTrade)
            {
                // For stock types "55", "57" and "84", only directions "1" and "2" are allowed.
                // Any other direction shows a tip naming the type's dictionary caption, resets the
                // panel, moves focus back to the stock box and returns true so the caller stops.
                if ((OrderInput.StockTypeId == "55" ||
                    OrderInput.StockTypeId == "57" || OrderInput.StockTypeId == "84") && (OrderInput.EntrusDirect != "1" && OrderInput.EntrusDirect != "2"))
                {
                    OMsgBoxUtility.ShowTips(FindForm(), string.Format("${res:bond_DontSupportBussiness,3}", GContext.Get<BRITEREX.Cache.IClientCacheReader>().Dictionary.GetPK(610402, OrderInput.StockTypeId).SubDicName));
                    ResetPanel(false);
                    cmbStock.Focus();
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region 私有方法

        /// <summary>
        /// 使报价组件选中委托的数据
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetQuotation()
        {
            // Nothing is built unless a listener is attached to _stockChangeClick. The fallback
            // format is replaced by the type's quotation format, and then by one built from the
            // cache tick when one exists.
            if (_stockChangeClick != null)
            {
                string priceFormat = "%N5%";
                if (spotStockTypeEntity != null)
                {
                    priceFormat = spotStockTypeEntity.QuotationFormat;
                }
                // A trade method of -1 is looked up as method 1, the same mapping used in
                // EntrustDirectChange and SetEntrustDirectParam.
                IBondTradeParamQueryCache bondTradeParam = GContext.Get<IClientCacheReader>().BondTradeParamQuery.GetPK(Convert.ToInt32(OrderInput.MarketNo), OrderInput.StockCode,(OrderInput.SzBondTradeMethod == -1 ? 1 : OrderInput.SzBondTradeMethod), true);
                if(bondTradeParam != null && bondTradeParam.PriceInterval != 0)
                {
                    double temp = bondTradeParam.PriceInterval;
                    // The decimal count is the length of the tick's text minus the "0." prefix.
                    // For example, a tick of 0.005 gives "0.005", which has length 5, so the count
                    // is 3, the pattern is "N3" and priceFormat becomes "0.000".
                    int decimelLen = temp.ToString().Length - 2;
                    string enumStr = "N" + decimelLen;
                    priceFormat = 0d.ToString(enumStr);
                }
                // The listener receives a single "||"-joined string of stock code, market, trade
                // method and price format, in that order.
                _stockChangeClick(this, OrderInput.StockCode + "||" + OrderInput.MarketNo + "||" + OrderInput.SzBondTradeMethod.ToString() + "||" + priceFormat);
            }
        }

        /// <summary>
        /// 买入卖出改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void cmb_direct_ValueChanged(object sender, ComboBoxValueChangedEventArgs e)
        {
            // Quantity, amount and total are cleared and their minimums reset to 0 before anything
            // is recomputed. This stops a limit set for the previous direction, such as the 1000
            // minimum from setMinAndMaxAmount, from rejecting or lingering on the new one.
            this.neAmount.Clear();
            this.neAmount.Minimum = new decimal(0);
            this.nudNum.Clear();
            this.nudNum.Minimum = new decimal(0);
            this.txtTotalValue.Clear();
            this.txtTotalValue.Minimum = new decimal(0);
            EntrustDirectChange();
            // This runs after EntrustDirectChange, so for directions "66" and "38" its Enabled
            // setting wins over the one made while the entrust parameters were applied.
            SetPriceControl();
        }

        /// <summary>
        /// 当前选择委托方向变化处理
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void EntrustDirectChange()
        {
            // An empty direction leaves every control and OrderInput untouched.
            if (cmbDirect.Value.Length == 0)
            {
                return;
            }
            SetNumericControlColor(cmbDirect.DirectionForeColor);//设定指令的前景色
            OrderInput.StockCode = cmbStock.StockCode;
            OrderInput.EntrusDirect = cmbDirect.Value;
            string blockType = CommFunc.getBlockType(OrderInput.StockCode, int.Parse(OrderInput.MarketNo));// 获取证券是否属于板块公司
            // The entrust rule depends on market, stock type, direction and board type together. A
            // null result returns quietly here, without the NotSupperBusiness handling that
            // SetEntrustDirectParam would give it.
            spotEntrustEntity = CommFunc.GetEntrustInfo(OrderInput.MarketNo, OrderInput.StockTypeId, OrderInput.EntrusDirect, blockType);
            if (null == spotEntrustEntity)
            {
                return;
            }
            bondTradeParamQueryCache = GContext.Get<IClientCacheReader>().BondTradeParamQuery.GetPK(Convert.ToInt32(OrderInput.MarketNo), OrderInput.StockCode, (OrderInput.SzBondTradeMethod == -1 ? 1 : OrderInput.SzBondTradeMethod));
            if (bondTradeParamQueryCache != null)
            {
                // Directions "30" and "31" keep the rule's own lot size and tick.
                // SetEntrustDirectParam uses the same split when it chooses the price increment.
                if (cmbDirect.Value != "30" && cmbDirect.Value != "31")
                {
                    // A zero in the cache means the value is not set, so the rule's value is kept.
                    if (bondTradeParamQueryCache.BuyUnit != 0)
                    {
                        spotEntrustEntity.MinVolume = (int)bondTradeParamQueryCache.BuyUnit;
                    }

                    // 在IB、XB显示债券精度
                    if (bondTradeParamQueryCache.PriceInterval != 0)
                        spotEntrustEntity.PriceInterval = bondTradeParamQueryCache.PriceInterval;
                }
            }
            // Order matters here. The parameters set enabling and decimals, the price types are
            // refreshed, then the price is filled in using those decimals, and only after that is
            // the amount computed from price and quantity.
            SetEntrustDirectParam(); //设置债券依据委托方向的参数
            RefrashPriceTypeData();
            SetShowPrice(); //请求价格
            CalculateEntrustAmount();
            // Available quantities are not recomputed when the change comes from a double-click on
            // a position.
            if (!isPositionDoubleClick)
            {
                this.RunHandlerNow(CalculateAvailableInfo);//计算可用数据
            }
            if (isStockTarget && rbStrategy.Checked)
            {
                insGoalChange();
            }


            // The filter event is raised only when a listener exists and both stock code and
            // direction are set. Counterparty fields left null in OrderInput are filled from the
            // _auto defaults.
            if (dealDeclareQuoteFilter != null && OrderInput.StockCode != "" && OrderInput.EntrusDirect != "")
            {
                QuoteQueryParam param = new QuoteQueryParam();
                param.Reportcode = OrderInput.StockCode;
                param.Market = Convert.ToInt32(OrderInput.MarketNo);
                param.Direction = Convert.ToInt32(OrderInput.EntrusDirect);
                param.SelfCompanycode = OrderInput.RivalCompanycode == null ? _autoCompanyCode : OrderInput.RivalCompanycode;
                param.SelfTradeParty = OrderInput.RivalTradePartyCode == null ? _autoTradeParty : OrderInput.RivalTradePartyCode;
                param.SelfTradercode = OrderInput.RivalTradercode == null ? _autoBondTrader : OrderInput.RivalTradercode;

                dealDeclareQuoteFilter(this, param);


            }
        }

        /// <summary>
        /// 改变价格控件状态为可编辑、不可编辑
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetPriceControl()
        {
            // Only directions "66" and "38" depend on the market. SH gets an editable price with a
            // "元" unit. SZ gets a disabled price with no unit and drops any cached tender offer.
            // Other directions only get the unit back and keep their current Enabled state.
            if (cmbDirect.Value == "66" || cmbDirect.Value == "38")
            {
                if (OrderInput.MarketNo == MarketNo.SH.ToString())
                {

                    nudDirectPrice.NumericUpDownUnit = "元";
                    nudDirectPrice.LabelUnitWidth = 24;
                    nudDirectPrice.Enabled = true;
                }

                if (OrderInput.MarketNo == MarketNo.SZ.ToString())
                {

                    nudDirectPrice.NumericUpDownUnit = String.Empty;
                    nudDirectPrice.Enabled = false;
                    nudDirectPrice.LabelUnitWidth = 0;
                    _peracceptofferscache = null;
                }
            }
            else
            {
                nudDirectPrice.NumericUpDownUnit = "元";
                nudDirectPrice.LabelUnitWidth = 24;
            }
        }

        /// <summary>
        /// 上交所国债质押式回购设置委托金额最小值
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setMinAndMaxAmount()
        {
            // Markets other than SH return at once and keep whatever limits the amount box already
            // has.
            if (OrderInput.MarketNo != MarketNo.SH.ToString())
            {
                return;
            }
            //国债质押式回购--隔日式回购
            if (OrderInput.StockTypeId == "11")
            {
                // For type "11" only the minimum is raised, and the maximum stays as it was. Any
                // other direction on this type falls through to the reset at the end.
                if (OrderInput.EntrusDirect == "53" || OrderInput.EntrusDirect == "13")
                {
                    neAmount.Minimum = new decimal(1000);
                    return;
                }
            }
            //百万标准券式回购--隔日式回购
            if (OrderInput.StockTypeId == "76")
            {
                if (OrderInput.EntrusDirect == "53")
                {
                    neAmount.Minimum = new decimal(1000);
                    neAmount.Maximum = new decimal(999999900);
                    // The quantity is derived from amount divided by the current price. For
                    // example, an amount of 100000 at a price of 100 gives a quantity of 1000.
                    decimal amount = neAmount.Value;
                    double entruAmount = BRITEREX.Common.NumberHelper.ToDouble(amount.ToString(), 0);
                    double priceValue = BRITEREX.Common.NumberHelper.ToDouble(nudDirectPrice.Value.ToString(), 0);
                    double tempnumber = BRITEREX.Common.NumberHelper.DoubleDivision(entruAmount, priceValue, 0, RoundMode.AutoRound);
                    nudNum.Value = BRITEREX.Common.NumberHelper.ToDecimal(tempnumber.ToString(), 0.0M);
                    return;
                }
            }
            // Every other case on SH returns to the default range of 0 to 999999999999.
            neAmount.Minimum = new decimal(0);
            neAmount.Maximum = new decimal(999999999999L);
        }

        /// <summary>
        /// 设置数值控件前景色（主要是指加载数值）
        /// </summary>
        /// <param name="color"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetNumericControlColor(Color color)
        {
            // The three numeric inputs take the direction's colour together, so price, quantity
            // and amount always match the selected side.
            nudDirectPrice.SetForeColor(color);
            nudNum.SetForeColor(color);
            neAmount.SetForeColor(color);
        }

        /// <summary>
        /// 设置显示均价
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetShowPrice()
        {
            // The rule's auto-price mode picks how the price is computed. Modes FirstNone and ZXjj
            // skip that and take the price from GetPriceByParam.
            if (spotEntrustEntity != null && spotEntrustEntity.AutoShowPriceMode != AutoShowPriceMode.FirstNone && spotEntrustEntity.AutoShowPriceMode != AutoShowPriceMode.ZXjj)
            {
                double price = 0;
                try
                {
                    // Any exception from the price calculation is swallowed and the price stays 0.
                    // The fallback below then applies.
                    price = calculationPrice.GetCalculationPrice(spotEntrustEntity.AutoShowPriceMode, OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo), Convert.ToDouble(OrderInput.EntrustPrice));
                }
                catch
                {
                }

                // When no price could be computed, a preset _autoSetPrice is used if it is
                // non-zero.
                if (price == 0 && _autoSetPrice != 0)
                {
                    price = _autoSetPrice;
                }
                SetEntrustPrice(price);

                SetBizPriceControl();
                return;
            }
            SetEntrustPrice(GetPriceByParam());
        }

        /// <summary>
        /// 设置委托价格
        /// </summary>
        /// <param name="price"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetEntrustPrice(double price)
        {
            // When called off the UI thread, the call is posted back to the UI thread with
            // BeginInvoke and this call returns at once.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<double>(SetEntrustPrice), price);
                return;
            }

            bool isKcbStock = false;

            if (String.IsNullOrEmpty(OrderInput.StockCode) || String.IsNullOrEmpty(OrderInput.MarketNo))
            {
                isKcbStock = false;
            }
            else
            {
                isKcbStock = CommFunc.isKcbStock(OrderInput.StockCode, Int32.Parse(OrderInput.MarketNo));
            }

            // Non-KCB stocks, and KCB stocks on directions "66" or "38", get the normal price
            // handling. Any other KCB direction only relabels the field as a protection price.
            if (!isKcbStock || (isKcbStock && (cmbDirect.Value == "66" || cmbDirect.Value == "38")))
            {
                if (spotEntrustEntity == null)
                {
                    return;
                }
                nudDirectPrice.LabelText = GetPriceLabelText(CommFunc.GetPriceLabel(spotEntrustEntity.PriceInputCaption, OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo), BondCacheType.BondQuotation));
                if (OrderInput.EntrusDirect == "25")//代码表里定义的公式，这里硬编码判断，主要为国债质押式回购买入
                {
                    nudDirectPrice.Minimum = new decimal(1);
                }
                else
                {
                    nudDirectPrice.Minimum = new decimal(0);
                }

                int digitCount = nudDirectPrice.DecimalPlaces;
                // The price is rounded to the field's current decimal places before assignment.
                // For example, 100.12345 with 3 places becomes 100.123, and that same value is
                // copied into OrderInput.
                nudDirectPrice.Value = Convert.ToDecimal(price.ToString("N" + digitCount));
                OrderInput.EntrustPrice = nudDirectPrice.Value;
                // A normal price replaces any protection price that was set before.
                OrderInput.ProtectEntrustPrice = 0;

                // When the rule hides the price input, the field stays editable only in two cases.
                // One is when a business price is needed but the price is still 0. The other is
                // the special direction "13" case. Otherwise it is locked.
                if (!spotEntrustEntity.ShowPriceInput)
                {
                    if (CommFunc.NeedBizPrice(spotEntrustEntity) && nudDirectPrice.Value == 0)
                    {
                        nudDirectPrice.Enabled = true;
                    }
                    else if (CommFunc.JudgeNeedFliter53and54(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo)) &&
                             OrderInput.EntrusDirect == "13")
                    {
                        this.nudDirectPrice.Enabled = true;
                    }
                    else
                    {
                        nudDirectPrice.Enabled = false;
                    }
                }
                else if (isKcbStock)
                {
                    nudDirectPrice.Enabled = true;
                }
            }
            else
            {
                nudDirectPrice.LabelText = StringParser.Parse("${res:bond_ProtrectPrice}");
            }

            // For KCB stocks in plain entrust mode, the price is made editable whatever the
            // branches above decided.
            if (isKcbStock && rbEntrust.Checked)
            {
                //务必要起来价格
                nudDirectPrice.Enabled = true;

            }

            if ((cmbDirect.Value == "66" || cmbDirect.Value == "38"))//深圳面值回购买入是指数价格
            {
                // For these directions the field can hold a tender number written by initLabel,
                // setPriceFromCache or olabel_Click, so the maximum is raised well above the usual
                // 99999.
                nudDirectPrice.Maximum = new decimal(Int32.MaxValue);

                if (OrderInput.MarketNo == MarketNo.SH.ToString())
                {
                    setPriceFromCache(Convert.ToInt32(OrderInput.MarketNo.ToString()), OrderInput.StockCode, "");
                }

                if (OrderInput.MarketNo == MarketNo.SZ.ToString())
                {
                    // On SZ the label is set and the method returns early. It skips the final
                    // label refresh below.
                    initLabel(nudDirectPrice.LabelText, price);
                    return;
                }
            }
            else
            {
                nudDirectPrice.Maximum = 99999; 
            }

            nudDirectPrice.LabelText = nudDirectPrice.LabelText;//更新数值控件中的Label
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void initLabel(string labelTextStr, double price)
        {
            this.nudDirectPrice.LabelText = labelTextStr;
            // The computed price, rounded to an integer, is used as the tender code to look up.
            // Only in trade mode and only when it is non-zero.
            this.nudDirectPrice.LabelWidth = 67;
            if ((orderPlateMode == OrderMode.OraderTrade) && !InsComm.DoubleEqualZero(price))
            {
                setPriceFromCache(Convert.ToInt32(OrderInput.MarketNo.ToString()), OrderInput.StockCode, Convert.ToInt32(price).ToString());
            }
        }

        /// <summary>
        /// 国债质押式回购 pre
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setPriceFromCache(int marketNo, string stockCode, string purchasingCode)
        {
            // An empty purchasingCode matches every offer for the stock and market. A given code
            // narrows the match to that offer. The cache side is trimmed before the stock codes
            // are compared.
            List<IPeracceptoffersCache> pInfo = new List<IPeracceptoffersCache>();
            if (string.IsNullOrEmpty(purchasingCode))
            {
                pInfo = GContext.Get<IClientCacheReader>().Peracceptoffers.FindAll(delegate(IPeracceptoffersCache pa)
                {
                    return pa.StockCode.Trim() == stockCode && Convert.ToInt32(pa.Market) == marketNo;
                });
            }
            else
            {
                pInfo = GContext.Get<IClientCacheReader>().Peracceptoffers.FindAll(delegate(IPeracceptoffersCache pa)
                {
                    return pa.StockCode.Trim() == stockCode && Convert.ToInt32(pa.Market) == marketNo && pa.PurchasingCode == purchasingCode;
                });
            }
            // Only the first match is kept. When nothing matches, the cached offer is cleared so a
            // stale one cannot remain.
            if (pInfo != null && pInfo.Count > 0 && pInfo[0] != null && !pInfo[0].IsNull())
            {
                _peracceptofferscache = pInfo[0];
                // The offer is cached in every mode, but its purchasing price is written into the
                // field only in trade mode on SH.
                if (orderPlateMode == OrderMode.OraderTrade && OrderInput.MarketNo == MarketNo.SH.ToString())
                {
                    nudDirectPrice.Value = NumberHelper.ToDecimal(pInfo[0].PurchasingPrice.ToString(), 0.0M);
                    OrderInput.EntrustPrice = nudDirectPrice.Value;
                }
            }
            else
            {
                _peracceptofferscache = null;
            }
        }

        /// <summary>
        /// 投标书编号标签点击时间
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void olabel_Click(object sender, EventArgs e)
        {
            // All offers for the current stock and market are listed. An empty list still opens
            // the dialog.
            List<IPeracceptoffersCache> pInfo = GContext.Get<IClientCacheReader>().Peracceptoffers.FindAll(delegate(IPeracceptoffersCache pa)
            {
                return pa.StockCode.Trim() == OrderInput.StockCode && Convert.ToInt32(pa.Market) == Convert.ToInt32(OrderInput.MarketNo);
            });
            List<TenderOfferEntity> tpList = new List<TenderOfferEntity>();
            if (pInfo != null && pInfo.Count > 0)
            {
                for (int i = 0; i < pInfo.Count; i++)
                {
                    TenderOfferEntity tp = new TenderOfferEntity();
                    tp.TenderNo = pInfo[i].PurchasingCode;
                    tp.TenderName = pInfo[i].PurchaserName;
                    tp.TenderPrice = pInfo[i].PurchasingPrice;
                    tp.TenderBeginnDate = pInfo[i].BeginDate;
                    tp.TenderEndDate = pInfo[i].EndDate;
                    tp.cache = pInfo[i];
                    tpList.Add(tp);
                }
            }
            TenderOfferDialog<TenderOfferEntity> tenderDialog = new TenderOfferDialog<TenderOfferEntity>(tpList, "当前投标书代码详细信息");
            if (tenderDialog.ShowDialog(FindForm()) == DialogResult.OK)
            {
                TenderOfferEntity tenderOfferEntity = tenderDialog.FocusedData;
                if (tenderOfferEntity != null)
                {
                    // Choosing an offer puts its tender number, not its price, into the price
                    // field and OrderInput, and keeps that offer as the current one.
                    nudDirectPrice.Value = Convert.ToDecimal(tenderOfferEntity.TenderNo);
                    OrderInput.EntrustPrice = nudDirectPrice.Value;
                    _peracceptofferscache = tenderOfferEntity.cache;
                }
            }
        }

        /// <summary>
        /// 设置保护价格
        /// </summary>
        /// <param name="price"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetKcbProtectEntrustPrice(double price)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action<double>(SetKcbProtectEntrustPrice), price);
                return;
            }

            // In entrust mode the value is stored as the protection price, with the same minimum
            // of 1 for direction "25" used in SetEntrustPrice. In any other mode the price and
            // protection price are zeroed.
            if (rbEntrust.Checked)
            {
                if (OrderInput.EntrusDirect == "25")//代码表里定义的公式，这里硬编码判断，主要为国债质押式回购买入
                {
                    nudDirectPrice.Minimum = new decimal(1);
                }
                else
                {
                    nudDirectPrice.Minimum = new decimal(0);
                }

                nudDirectPrice.Value = Convert.ToDecimal(price);
                OrderInput.ProtectEntrustPrice = nudDirectPrice.Value;
            }
            else
            {
                nudDirectPrice.Value = 0;
                OrderInput.EntrustPrice = 0;
                OrderInput.ProtectEntrustPrice = 0;
            }
        }

        /// <summary>
        /// 显示／隐藏策略面板
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetShowStategyPanel()
        {
            // With no entrust rule loaded, strategy stays available. A rule that does not support
            // strategy forces plain entrust mode before disabling the strategy option.
            if (spotEntrustEntity != null)
            {
                if (spotEntrustEntity.SupperStrategy)
                {
                    rbStrategy.Enabled = true;
                }
                else
                {
                    this.rbEntrust.Checked = true;
                    rbStrategy.Enabled = false;
                    return;
                }
            }
            else
            {
                rbStrategy.Enabled = true;
            }
        }

        /// <summary>
        /// 设置债券依据委托方向的参数
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetEntrustDirectParam()
        {
            // A missing rule is handed to NotSupperBusiness, and none of the controls below are
            // changed.
            if (spotEntrustEntity == null)
            {
                NotSupperBusiness();
                return;
            }
            try
            {
                // Layout is suspended while many control properties change, and the finally block
                // always resumes it, even if a step throws.
                SuspendLayout();

                nudNum.NumericUpDownUnit = spotEntrustEntity.NumUnit;
                if (!rbStrategy.Checked)
                {
                    //只有深交所的国债质押式回购－交易卖才有解冻功能；否则网关报错。
                    if (true == CommFunc.JudgeNeedFliter53and54(OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo)) &&
                        OrderInput.EntrusDirect == "13")
                    {
                        nudDirectPrice.Value = 1;
                        this.nudDirectPrice.Enabled = true;

                        // Market 1 takes the order by balance, so quantity is locked and balance
                        // enabled. Any other market does the opposite.
                        if (Convert.ToInt32(OrderInput.MarketNo) == 1)
                        {
                            AmountControlEnabled = false;
                            BalanceControlEnabled = true;
                        }
                        else
                        {
                            AmountControlEnabled = true;
                            BalanceControlEnabled = false;
                        }

                    }
                    else
                    {
                        // This relies on the AutoShowPriceMode values from SBCWLsjj to NZYSD being
                        // declared in a single block. Any mode in that range computes its own
                        // price, so the field is locked.
                        if ((spotEntrustEntity.AutoShowPriceMode >= AutoShowPriceMode.SBCWLsjj) && (spotEntrustEntity.AutoShowPriceMode <= AutoShowPriceMode.NZYSD))
                        {
                            nudDirectPrice.Enabled = false;
                        }
                        else
                        {
                            // This comes down to ShowPriceInput or a price that is still 0. A
                            // hidden price input stays editable only until a value is filled in.
                            nudDirectPrice.Enabled = spotEntrustEntity.ShowPriceInput || (!spotEntrustEntity.ShowPriceInput && nudDirectPrice.Value == 0);
                        }
                        BalanceControlEnabled = spotEntrustEntity.ShowAmount;
                        AmountControlEnabled = true;
                        // Directions that are entered by balance lock both price and quantity, and
                        // leave only balance editable.
                        if (CommFunc.NeedEntrustByBalance(ConvertType.ToInt(OrderInput.EntrusDirect)))
                        {
                            this.nudDirectPrice.Enabled = false;
                            this.AmountControlEnabled = false;
                        }
                    }
                }
                else
                {
                    // In strategy mode the price is always locked.
                    nudDirectPrice.Enabled = false;
                }

                setBondValue();
                nudDirectPrice.LabelText = GetPriceLabelText(CommFunc.GetPriceLabel(spotEntrustEntity.PriceInputCaption, OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo), BondCacheType.BondQuotation));

                if (cmbDirect.Value == "30" ||
                    cmbDirect.Value == "31")
                {
                    nudDirectPrice.Increment = Convert.ToDecimal(spotEntrustEntity.PriceInterval);
                }
                else
                {
                    IBondTradeParamQueryCache bondTradeParamCache = GContext.Get<IClientCacheReader>().BondTradeParamQuery.GetPK(spotEntrustEntity.MarketNo, OrderInput.StockCode, (OrderInput.SzBondTradeMethod == -1 ? 1 : OrderInput.SzBondTradeMethod), true);
                    // A missing cache entry falls back to the rule's own tick, as in
                    // EntrustDirectChange.
                    if (bondTradeParamCache == null || NumberHelper.DoubleEqualZero(bondTradeParamCache.PriceInterval))
                    {
                        nudDirectPrice.Increment = Convert.ToDecimal(spotEntrustEntity.PriceInterval);
                    }
                    else
                    {
                        nudDirectPrice.Increment = Convert.ToDecimal(bondTradeParamCache.PriceInterval);
                        // The cache tick is written back into the rule so the decimal-place step
                        // below uses the same tick as the increment.
                        spotEntrustEntity.PriceInterval = bondTradeParamCache.PriceInterval;
                    }
                }

                // A fractional tick sets the decimal places from its text length minus "0.". For
                // example, 0.005 gives 3 places. A whole-number tick gives 0 places.
                if (spotEntrustEntity.PriceInterval % 1 != 0)
                {
                    nudDirectPrice.DecimalPlaces = spotEntrustEntity.PriceInterval.ToString().Length - 2;
                }
                else
                {
                    nudDirectPrice.DecimalPlaces = 0;
                }

                // The increment is configured last, after the tick and decimals above have been
                // set.
                ConfigIncrement();
            }
            finally
            {
                ResumeLayout();
            }
        }

        #endregion

    }
}

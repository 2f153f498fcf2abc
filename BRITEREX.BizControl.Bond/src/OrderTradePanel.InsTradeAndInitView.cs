/*
 * Fills the bond order panel from a double-clicked instruction row and resets or prepares the
 * panel for its order modes. AutoSetOrderPanelForInsTrade is the entry point. It picks the entry
 * mode from the trade method and direction, then loads security, fund and asset, and calls
 * AutoSetDirectParamForInsTrade for the price. It then derives a quantity or an amount and hands
 * off to AutoSetFoucusForInsTrade for focus. Every value shown in a control is mirrored into
 * OrderInput, and the _auto* fields, isPositionDoubleClick and spotEntrustEntity carry state
 * between these steps. InitView, InitViewWithLastRecord, SetSportTradeParam and SetOraderTrade set
 * up which controls are visible, enabled or lockable for each order mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Timers;

using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Cache.DerCache;
using BRITEREX.BizControl.Bond.Properties;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;
using BRITEREX.Common;
using BRITEREX.TaskWF;
using BRITEREX.Service.EQ;
using BRITEREX.Service.DE;
using BRITEREX.Service;
using BRITEREX.GlobalContext;
using BRITEREX.EquityCommon;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Authority;
using BRITEREX.ThemeWF.Skin;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 委托下单面板
    /// </summary>
    public partial class OrderTradePanel : OUserControl
    {
        /// <summary>
        /// 代码与名称之间的分隔符
        /// </summary>
        private const string CodeNameSeparator = "-";

        #region 事件

        #region BaseUserControl事件

        /// <summary>
        /// Loads an instruction row into the panel: chooses normal or strategy entry, copies codes
        /// and remaining amounts, sets direction and price, then fills either a quantity or an
        /// amount depending on whether the direction is entrusted by balance. Available-quantity
        /// data is computed exactly once on every path, either inline or through RunHandlerNow at
        /// the end. For trade method 2, the row's counterparty, agreement and order numbers are
        /// also carried in, and the inputs are locked when the row has an OperFlag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AutoSetOrderPanelForInsTrade(InsDoubleClickEventArgs arg, PriceValue priceValue)
        {
            OrderInput.SzBondTradeMethod = arg.SzBondTradeMethod;
            OrderInput.PriceType = '0';

            //集中
            if (arg.SzBondTradeMethod == 1 || arg.EntrustDirectID == 5 || arg.EntrustDirectID == 6
                                           || arg.EntrustDirectID == 30 || arg.EntrustDirectID == 31)
            {
                // Trade method 1, or direction 5, 6, 30 or 31, takes this branch even if the
                // method is 2 or -1: only the normal picture and entrust radio stay usable.
                picNormal.Enabled = true;
                picStrategy.Enabled = false;

                rbEntrust.Checked = true;
                rbEntrust.Enabled = true;
                rbStrategy.Enabled = false;
            }
            //询价
            else if (arg.SzBondTradeMethod == 2)
            {
                //询价清空
                cmbStock.ClearStockCode();
                // Method 2 clears the chosen security before switching to strategy-only entry, so
                // no stale code remains while the row's code is loaded below.
                picNormal.Enabled = false;
                picStrategy.Enabled = true;

                rbStrategy.Checked = true;
                rbStrategy.Enabled = true;
                rbEntrust.Enabled = false;
            }
            else if (arg.SzBondTradeMethod == -1)
            {
                // Method -1 enables both pictures and the counterparty combos; strategy entry is
                // allowed only for market 2 with direction 3 or 4. Any other method value leaves
                // these controls as they were.
                InitImage();

                picNormal.Enabled = true;
                picStrategy.Enabled = true;

                rbEntrust.Checked = true;
                if (arg.MarketNo == 2 && (arg.EntrustDirectID == 3 || arg.EntrustDirectID == 4)) //上海买入 卖出
                {
                    rbStrategy.Enabled = true;
                }
                else
                {
                    rbStrategy.Enabled = false;
                }
                rbEntrust.Enabled = true;

                cmbOpponent.Enabled = true;                                                                                         //对手方公司
                cmbTradeSubject.Enabled = true;                                                                                     //对手方交易单元
                cmbOpponentTrader.Enabled = true;                                                                                   //对手方交易员
            }

            if (OrderInput.SzBondTradeMethod != arg.SzBondTradeMethod)
            {
                ResetOrderViewForInsTrade(true);
            }

            GContext.Get<ILogManager>().LogPublic(CommNum.LogPublic_QuotationPanel, string.Format(Resources.LogBondInsPanelDoubleClickInfo,
                arg.InsId, arg.InsStockID, arg.ReportCode, arg.MarketNo, arg.FundId, arg.AssetId, arg.EntrustDirectID, arg.InsPrice, arg.InsRemainNum, arg.InsRemainBalance, arg.StrategyRemainNum, priceValue));


            // Cleared so that the price and focus rules below act only on an entity that is
            // assigned again after this point.
            spotEntrustEntity = null;
            spotStockTypeEntity = null;

            // Stays true only while the fields below are being filled in; it is reset after
            // AutoSetNumForFreedomTrade.
            isPositionDoubleClick = true;
            // Kept for later steps: AutoSetDirectParamForInsTrade falls back to _autoSetPrice when
            // a calculated price comes back as zero.
            _autoSetPrice = arg.InsPrice;
            _autoDirection = arg.EntrustDirectID;

            _autoCompanyCode = arg.SelfCompanycode;
            _autoTradeParty = arg.SelfTradeParty;
            _autoBondTrader = arg.SelfTradercode;


            OrderInput.InsNo = arg.InsId;
            OrderInput.InsStockID = arg.InsStockID;

            // Remaining quantity, balance and strategy quantity of the row, kept for the quantity
            // and amount defaults below.
            _insRemainNum = arg.InsRemainNum;
            _insRemainBalance = arg.InsRemainBalance;
            _strategyRemainNum = arg.StrategyRemainNum;

            //证券代码
            cmbStock.SelectedStockCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(arg.StockCode, arg.MarketNo, false);
            //基金代码
            cmbFund.Value = arg.FundId.ToString();                        // Fund_Code
            // The fund combo and OrderInput get the same fund id. The asset combo shows the combi
            // id when the operator has combi mode on, while OrderInput keeps both ids.
            OrderInput.FundNo = arg.FundId.ToString();
            //资产代码
            cmbAssat.Value = GContext.Get<IAppSession>().OperatorInfo.CombiEnable ? arg.CombiId.ToString() : arg.AssetId.ToString();  // Asset_Code
            OrderInput.AssetNo = arg.AssetId.ToString() == "" ? CommNum.LogPublic_INT32_Null : arg.AssetId.ToString();
            OrderInput.CombiId = arg.CombiId.ToString() == "" ? CommNum.LogPublic_INT32_Null : arg.CombiId.ToString();


            // 委托价格；
            OrderInput.InsPrice = arg.InsPrice;
            //买卖方向
            OrderInput.EntrusDirect = arg.EntrustDirectID.ToString();

            // Runs stock-change handling once the security, fund and asset are set, and before the
            // direction and price are applied.
            StockValueChange();
            AutoSetDirectParamForInsTrade(arg.EntrustDirectID.ToString(), arg.ReportCode, arg.MarketNo, priceValue, arg.InsPrice);

            // Set to true wherever CalculateAvailableInfo is called inline below, so the deferred
            // call at the end does not run it a second time.
            bool isNeedRunAvilableAsync = false;
            // The security is looked up by ReportCode here, while the combo above uses StockCode;
            // the quantity rules below use this lookup.
            IStockCache _stockCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Stock.GetPK(arg.ReportCode, arg.MarketNo, false);
            // Directions not entrusted by balance get a quantity; the others get an amount taken
            // from the remaining balance.
            if (!CommFunc.NeedEntrustByBalance(arg.EntrustDirectID))
            {
                if (_stockCache != null && !((ICachePersistent)_stockCache).IsNull())
                {
                    // By default the quantity is the whole remaining amount; it is adjusted only
                    // in the odd-lot case below.
                    long wtNum = InsRemainAmount;
                    string BlockType = CommFunc.getBlockType(_stockCache.ReportCode, _stockCache.MarketNo);

                    InsBusinessEntity insBusi = BusinessComm.GetInsBusiness(_stockCache.MarketNo, _stockCache.StockType, arg.EntrustDirectID, BlockType);

                    if (insBusi != null)
                    {
                        // Bond trade parameters are keyed on OrderInput's market and code, with
                        // trade method -1 looked up as method 1.
                        bondTradeParamQueryCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().BondTradeParamQuery.
                        GetPK(Convert.ToInt32(OrderInput.MarketNo), OrderInput.StockCode, OrderInput.SzBondTradeMethod == -1 ? 1 : OrderInput.SzBondTradeMethod, false);
                        if (bondTradeParamQueryCache != null)
                        {
                            //在买入和卖出时做个区分，因为存管买面值和买净价不同
                            if (cmbDirect.Value != "30" && cmbDirect.Value != "31")
                            {
                                if (bondTradeParamQueryCache.BuyUnit != 0)
                                {
                                    insBusi.MinVolume = (int)bondTradeParamQueryCache.BuyUnit;
                                }

                                if (bondTradeParamQueryCache.PriceInterval != 0)
                                {
                                    insBusi.PriceInterval = bondTradeParamQueryCache.PriceInterval;
                                }
                            }
                        }
                    }

                    // A MinVolume of zero skips the odd-lot check, which also avoids the modulo by
                    // zero inside DealWithZeroS.
                    if (insBusi != null && insBusi.MinVolume != 0)
                    {
                        //处理全部平仓0的情况:具体情况取持仓余额数量也是最小买卖单位的整数倍,但是又不足一个最小单位
                        //比如最小嗦是50，这个持仓数量是135.
                        if (DealWithZeroS(InsRemainAmount, InsRemainAmount, insBusi.MinVolume, SpotParamInfo.OddDefaultCal))
                        {
                            //产品迭代 委托里去掉了 可用金额的异步调用
                            CalculateAvailableInfo();
                            isNeedRunAvilableAsync = true;
                            // In the odd-lot case the quantity is recomputed from the available
                            // quantity just calculated and the remaining amount, using the odd-lot
                            // rule in SpotParamInfo.
                            wtNum = CommFunc.GetEntrustNumNew(_stockCache.MarketNo
                                , _stockCache.StockType
                                , arg.EntrustDirectID
                                , Convert.ToInt64(spotAvailableInfo.CanUseNum)
                                , InsRemainAmount
                                , InsRemainAmount
                                , BlockType
                                , this.SpotParamInfo.OddDefaultCal
                                , false);
                        }
                    }

                    OrderInput.EntrustNum = wtNum;
                    nudNum.Value = wtNum;

                    // The total value field shows the quantity divided by 100; for example, a
                    // quantity of 5000 shows 50.
                    if (txtTotalValue.Visible)
                    {
                        txtTotalValue.Value = Convert.ToDecimal(Convert.ToDouble(wtNum) / 100.0);
                    }

                    // Recomputes the entrust amount from the quantity and price set above.
                    CalculateEntrustAmount();
                }
            }
            else
            {
                //遗留的场内重启规则，区分上证数量、金额
                if (CommFunc.JudgeNeedFliter53and54(arg.ReportCode, arg.MarketNo))
                {
                    // Only codes matched by JudgeNeedFliter53and54 get per-direction handling
                    // here. All other balance-entrusted rows take the remaining balance as the
                    // amount.
                    switch (arg.EntrustDirectID)
                    {
                        case 13://上证场内解除质押式
                            {
                                long wtNum = InsRemainAmount;
                                string BlockType = CommFunc.getBlockType(_stockCache.ReportCode, _stockCache.MarketNo);

                                InsBusinessEntity insBusi = BusinessComm.GetInsBusiness(_stockCache.MarketNo, _stockCache.StockType, arg.EntrustDirectID, BlockType);
                                // With no business entry for direction 13, nothing is pre-filled
                                // and the deferred available calculation at the end still runs.
                                if (insBusi == null) break;


                                //产品迭代 委托里去掉了 可用金额的异步调用
                                CalculateAvailableInfo();


                                isNeedRunAvilableAsync = true;

                                // In market 2 the row is entered as a quantity, using a unit of
                                // 1000 and the available quantity. The amount is then recomputed
                                // from that quantity.
                                if (2 == _stockCache.MarketNo) //上海 count类型 这里直接用成交数量，因为上交所目前处理相当于按数量申报，先前台优化，最末使用的地方差异化处理
                                {
                                    wtNum = CommFunc.GetEntrustNumNew(
                                        1000,
                                        arg.EntrustDirectID,
                                        Convert.ToInt64(spotAvailableInfo.CanUseNum),
                                        InsRemainAmount,
                                        InsRemainAmount,
                                        this.SpotParamInfo.OddDefaultCal, true);

                                    nudNum.Value = wtNum;

                                    OrderInput.EntrustNum = wtNum;

                                    CalculateEntrustAmount();
                                    break;
                                }
                                else
                                {
                                    //处理场内解冻0的情况
                                    wtNum = CommFunc.GetEntrustNumNew(
                                        1,
                                        arg.EntrustDirectID,
                                        Convert.ToInt64(spotAvailableInfo.CanUseNum),
                                        InsRemainAmount,
                                        InsRemainAmount,
                                        this.SpotParamInfo.OddDefaultCal, true);

                                    // Outside market 2 the amount field is filled from the row's
                                    // remaining balance.
                                    decimal amount = Convert.ToDecimal(arg.InsRemainBalance);

                                    neAmount.Value = amount;

                                    OrderInput.EntrustAmount = amount;
                                }

                            }

                            break;

                        default:

                            // Every other direction for these codes is entered by amount, taken
                            // from the remaining balance.
                            decimal amt = Convert.ToDecimal(arg.InsRemainBalance);

                            neAmount.Value = amt;

                            OrderInput.EntrustAmount = amt;

                            break;
                    }
                }
                else
                {
                    decimal amt = Convert.ToDecimal(arg.InsRemainBalance);

                    neAmount.Value = amt;

                    OrderInput.EntrustAmount = amt;
                }
            }

            // Focus is chosen after all enabled states above are final; the price and multi-entry
            // rules below can still disable controls afterwards.
            AutoSetFoucusForInsTrade(arg.InsPrice);


            #region



            // When the entity does not allow changing the instruction price, the price box stays
            // editable only if a business price is needed and no price has been filled in yet.
            // Direction 13 on the filtered codes is the exception and stays editable.
            if (spotEntrustEntity != null && !spotEntrustEntity.SupportModifyInstradePrice)
            {
                if (CommFunc.JudgeNeedFliter53and54(arg.ReportCode, arg.MarketNo))//遗留的场内重启规则，区分上证数量、金额
                {
                    switch (arg.EntrustDirectID)//遗留的场内重启规则，区分上证数量、金额。场内解冻价格可输，其余置灰
                    {
                        case 13://上证场内解除质押式
                            nudDirectPrice.Enabled = true;
                            break;
                        default:
                            nudDirectPrice.Enabled = CommFunc.NeedBizPrice(spotEntrustEntity) && nudDirectPrice.Value == 0;
                            break;

                    }
                }
                else
                {
                    nudDirectPrice.Enabled = CommFunc.NeedBizPrice(spotEntrustEntity) && nudDirectPrice.Value == 0;
                }
            }


            // An entity without multi-entry support locks both quantity and amount to the values
            // derived above.
            if (spotEntrustEntity != null && !spotEntrustEntity.SupportInsMultiEntrust)
            {
                AmountControlEnabled = false;
                BalanceControlEnabled = false;
            }

            #endregion

            //双击操作不行
            AutoSetNumForFreedomTrade("");

            isPositionDoubleClick = false;
            // Runs the available-quantity calculation now only if none of the branches above
            // already ran it inline.
            if (!isNeedRunAvilableAsync)
            {
                this.RunHandlerNow(CalculateAvailableInfo);
            }
            //双击持仓

            //询价带入对手方信息
            if (arg.SzBondTradeMethod == 2)
            {
                // Recomputes price-dependent values before the inquiry's counterparty data is
                // filled in.
                DirectPriceChange();
                insOrderNum.Value = arg.CustomOrderNo;

                string companyName = FixedDataService.GetCompanyNameByCode(arg.SelfCompanycode, 2);
                // The counterparty combos are filled with single entries of the form "code-name";
                // OrderInput receives only the code.
                cmbOpponent.SetTradeCompanyRivalCode(arg.SelfCompanycode + CodeNameSeparator + companyName);
                OrderInput.RivalCompanycode = arg.SelfCompanycode;

                List<string> tradeSubjectInfo = FixedDataService.GetTradeSubjectByCompanyCode(arg.SelfCompanycode, arg.SelfTradeParty, 2);
                string tradePartyName = "";
                string tradePartyType = "";
                // The lookup is read as [name, type] only when exactly two items come back.
                // Otherwise the name and type stay empty, giving an entry like "code-".
                if (tradeSubjectInfo.Count == 2)
                {
                    tradePartyName = tradeSubjectInfo[0];
                    tradePartyType = tradeSubjectInfo[1];
                }
                cmbTradeSubject.Clear();
                cmbTradeSubject.DataSource = new string[] { arg.SelfTradeParty + CodeNameSeparator + tradePartyName }.ToList();
                cmbTradeSubject.SelectedIndex = 0;
                OrderInput.RivalTradePartyCode = arg.SelfTradeParty;
                OrderInput.RivalTradePartyType = tradePartyType;

                string traderName = FixedDataService.GetTraderNameByCompanyCode(arg.SelfCompanycode, arg.SelfTradercode, 2);
                cmbOpponentTrader.Clear();
                cmbOpponentTrader.DataSource = new string[] { arg.SelfTradercode + CodeNameSeparator + traderName }.ToList();
                cmbOpponentTrader.SelectedIndex = 0;
                OrderInput.RivalTradercode = arg.SelfTradercode;

                oAgreementNum.Value = arg.EngagedNo;
                OrderInput.EngagedNo = arg.EngagedNo;

                // A non-empty OperFlag puts the panel in response mode. Price, quantity and
                // counterparty fields are locked, the suggestion box is shown, and the flag is
                // mapped to a buy or sell value for both OrderInput and the box.
                if (arg.OperFlag != "")
                {
                    nudDirectPrice.Enabled = false;
                    LabYield.Enabled = false;
                    nudNum.Enabled = false;
                    txtTotalValue.Enabled = false;
                    drbSuggestion.Visible = true;
                    drbSuggestion.Enabled = true;
                    insOrderNum.Enabled = false;
                    insOrderNum.Visible = true;
                    cmbOpponent.Enabled = false;
                    cmbTradeSubject.Enabled = false;
                    cmbOpponentTrader.Enabled = false;
                    oAgreementNum.Enabled = false;
                    OrderInput.IsDealDeclareMode = false;
                    OrderInput.OperFlag = GetOperFlag(arg.OperFlag);
                    drbSuggestion.ItemValue = GetOperFlagInt(arg.OperFlag);
                }
                else
                {
                    // An empty OperFlag re-enables every field and turns on declare mode, so the
                    // user can edit the counterparty and terms.
                    nudDirectPrice.Enabled = true;
                    LabYield.Enabled = true;
                    nudNum.Enabled = true;
                    txtTotalValue.Enabled = true;
                    drbSuggestion.Visible = false;
                    insOrderNum.Visible = false;
                    cmbOpponent.Enabled = true;
                    cmbTradeSubject.Enabled = true;
                    cmbOpponentTrader.Enabled = true;
                    oAgreementNum.Enabled = true;
                    OrderInput.IsDealDeclareMode = true;
                }
            }
        }

        /// <summary>
        /// Maps the flag text to a character: "卖" gives '1', and "买" or any other text gives '0'.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private char GetOperFlag(string OperFlag)
        {
            switch (OperFlag)
            {
                case "买": return '0';
                case "卖": return '1';
                default: return '0';
            }
        }

        /// <summary>
        /// Integer form of GetOperFlag with the same mapping, used for the suggestion box item
        /// value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private int GetOperFlagInt(string OperFlag)
        {
            switch (OperFlag)
            {
                case "买": return 0;
                case "卖": return 1;
                default: return 0;
            }
        }


        /// <summary>
        /// Returns true when the remaining amount is not a multiple of MinVolume and the formatted
        /// quantity falls short of it by less than one unit. Example: remaining 135, MinVolume 50,
        /// and a formatter result of 100: 135 % 50 = 35, and 135 - 100 = 35 &lt; 50, so the result
        /// is true. MinVolume must not be zero.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool DealWithZeroS(long insRemainNum, long EntrustNum, int MinVolume, StockNumberMode format)
        {
            bool zeroS = false;
            long result = NumberHelper.StockNumberFormat(EntrustNum, format, MinVolume);
            if (Convert.ToInt64(insRemainNum) % MinVolume != 0 && insRemainNum - result < MinVolume)
            {
                zeroS = true;
            }
            return zeroS;
        }

        /// <summary>
        /// 双击持仓条目自动设置焦点;
        /// </summary>
        /// <param name="insPrice"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoSetFoucusForInsTrade(double insPrice)
        {

            // With a price, focus goes to the first usable control in the order price, quantity,
            // amount, order button.
            if (insPrice != 0)
            {
                if (nudDirectPrice.Enabled)
                {
                    nudDirectPrice.Focus();
                }
                else if (AmountControlEnabled)
                {
                    nudNum.Focus();

                }
                else if (BalanceControlEnabled)
                {
                    neAmount.Focus();
                }
                else
                {
                    btnOrder.Focus();
                }
            }
            else
            {
                // With no price, strategy entry skips the price box. Normal entry uses the full
                // order only when an entity is loaded; otherwise focus is left unchanged.
                if (rbStrategy.Checked)
                {
                    //策略冻结等操作
                    if (AmountControlEnabled)
                    {
                        nudNum.Focus();
                    }
                    else if (BalanceControlEnabled)
                    {
                        neAmount.Focus();
                    }
                    else
                    {
                        btnOrder.Focus();
                    }
                }
                else if (spotEntrustEntity != null)
                {
                    //如果价格控件可改，焦点需要调整到价格控件。
                    if (nudDirectPrice.Enabled)
                    {
                        nudDirectPrice.Focus();
                    }
                    else if (AmountControlEnabled)
                    {
                        nudNum.Focus();
                    }
                    else if (BalanceControlEnabled)
                    {
                        neAmount.Focus();
                    }
                    else
                    {
                        btnOrder.Focus();
                    }
                }
            }

        }
        /// <summary>
        /// 品种双击带入方向参数的处理
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoSetDirectParamForInsTrade(string direct, string reportCode, int marketNo, PriceValue priceValue, double insPrice)
        {
            // Sets direction in both the combo and OrderInput before the price is chosen, since
            // the price rules depend on the direction.
            cmbDirect.Value = direct;
            OrderInput.EntrusDirect = direct;

            //设置价格和方向
            int market = 0;
            int price = 0;

            // Maps the requested quote to the market and price selectors passed to GetBestPrice.
            // Buy1 gives (1,1), Sell1 gives (1,2), and NewPrice gives (0,1); any other value
            // leaves both at 0.
            switch (priceValue)
            {
                case PriceValue.Buy1Price: market = 1; price = 1; break; //市场，农行;价格1
                case PriceValue.Sell1Price: market = 1; price = 2; break;//市场，农行;价格2
                case PriceValue.NewPrice: market = 0; price = 1; break; //市场，建设；价格1
            }

            // Buy and sell directions take a quote-based price from _quotation, with insPrice
            // passed along; other directions use the rules below.
            if (CommFunc.IsBuySellDirection(Convert.ToInt32(direct)))
            {

                double price1 = CommFunc.GetBestPrice(_quotation, market, price, Convert.ToInt32(direct), insPrice);
                SetEntrustPrice(price1);
            }
            else
            {
                //遗留的场内重启规则，区分上证数量、金额。场内解冻直接取证券中余额
                if (CommFunc.JudgeNeedFliter53and54(reportCode, marketNo))
                {
                    switch (direct)
                    {
                        case "13"://上证场内解除质押式
                            // Direction 13 on the filtered codes uses the row's own price.
                            SetEntrustPrice(insPrice);
                            break;

                        default:

                            // Entities whose display mode is neither OriginalPrice nor
                            // CenterPriceCDB get a calculated price, but only once:
                            // isNeedCalculationPrice is cleared after use. The other modes use the
                            // row's price.
                            if (spotEntrustEntity != null && spotEntrustEntity.AutoShowPriceMode != (int)AutoShowPriceMode.OriginalPrice
                                                       && spotEntrustEntity.AutoShowPriceMode != (int)AutoShowPriceMode.CenterPriceCDB)
                            {
                                if (isNeedCalculationPrice)
                                {
                                    // A failed calculation is swallowed and leaves 0, which then
                                    // falls back to the double-clicked price _autoSetPrice when
                                    // that is non-zero. If both are zero, the price is set to 0.
                                    double cprice = 0;
                                    try
                                    {
                                        cprice = calculationPrice.GetCalculationPrice(spotEntrustEntity.AutoShowPriceMode, OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo), Convert.ToDouble(OrderInput.EntrustPrice));
                                    }
                                    catch { }
                                    //价格为0的兼容处理 如.深圳上报过来的新价格字段格式不对就取不到 进来获取不到就用双击的老字段【0，代表无价】
                                    if (cprice == 0 && _autoSetPrice != 0)
                                    {
                                        cprice = _autoSetPrice;
                                    }
                                    SetEntrustPrice(cprice);

                                    // Re-applies the business price control state after the
                                    // calculated price is set, then marks the calculation as done.
                                    SetBizPriceControl();

                                    isNeedCalculationPrice = false;

                                }

                            }
                            else
                            {
                                SetEntrustPrice(insPrice);
                            }

                            break;
                    }
                }
                else
                {
                    // Same calculated-price rule as the filtered branch above, applied to every
                    // code not matched by JudgeNeedFliter53and54.
                    if (spotEntrustEntity != null && spotEntrustEntity.AutoShowPriceMode != (int)AutoShowPriceMode.OriginalPrice
                       && spotEntrustEntity.AutoShowPriceMode != (int)AutoShowPriceMode.CenterPriceCDB)
                    {
                        if (isNeedCalculationPrice)
                        {
                            double cprice = 0;
                            try
                            {
                                cprice = calculationPrice.GetCalculationPrice(spotEntrustEntity.AutoShowPriceMode, OrderInput.StockCode, Convert.ToInt32(OrderInput.MarketNo), Convert.ToDouble(OrderInput.EntrustPrice));
                            }
                            catch { }
                            //价格为0的兼容处理 如.深圳上报过来的新价格字段格式不对就取不到 进来获取不到就用双击的老字段【0，代表无价】
                            if (cprice == 0 && _autoSetPrice != 0)
                            {
                                cprice = _autoSetPrice;
                            }
                            SetEntrustPrice(cprice);

                            SetBizPriceControl();

                            isNeedCalculationPrice = false;

                        }
                    }
                    else
                    {
                        SetEntrustPrice(insPrice);
                    }

                }
            }
        }
        /// <summary>
        /// 组合交易重置操作区域
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ResetOrderViewForComboTrade()
        {
            // Any running GetUpDownPrice request is stopped before the quotation is dropped and
            // the price, quantity and amount are zeroed in both the controls and OrderInput.
            if (_asynManager.IsRunning<int, string>(GetUpDownPrice))
            {
                _asynManager.StopInvoke<int, string>(GetUpDownPrice);
            }

            _quotation = null;


            nudDirectPrice.Value = 0;

            OrderInput.EntrustPrice = 0;
            OrderInput.ProtectEntrustPrice = 0;

            nudNum.Value = 0;

            OrderInput.EntrustNum = 0;

            neAmount.Value = 0;

            OrderInput.EntrustAmount = 0;
        }

        /// <summary>
        /// Refreshes the fund list, resets the order type and limits the stock and direction combos
        /// by the selected entry mode before the last-record values are applied.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitView()
        {
            //初始化基金
            cmbFund.RefreshData();
            btnSet.TabStop = false;

            // Logs the order type before and after it is reset to the null value.
            GContext.Get<ILogManager>().LogMenu(CommNum.LogMenu_DirectSelectCon_CanduToSell, OrderInput.OrderType);
            OrderInput.OrderType = CommNum.Order_OrderType_Null;
            GContext.Get<ILogManager>().LogMenu(CommNum.LogMenu_DirectSelectCon_BestQuota, OrderInput.OrderType);


            if (rbEntrust.Checked)
            {
                // Entrust entry and strategy entry limit the stock combo by different market
                // settings; if neither radio is checked, the limit is left unchanged.
                cmbStock.MarketLimit = CommNum.PublicNumMarket;
            }
            else if (rbStrategy.Checked)
            {
                cmbStock.MarketLimit = CommNum.PublicMarket;
            }

            // 暂时
            cmbStock.StockTypeLimit = CommNum.PublicNumMarket;

            cmbDirect.MarketNo = CommNum.PublicNumMarket;

            // 1) 使用本地变量初始化界面，有些数据需要重置。
            InitViewWithLastRecord();

            // The yield label is hidden after the last-record restore, whatever that restore did.
            LabYield.Visible = false;//不显示收益率

        }



        /// <summary>
        /// 使用上次交易的记录初始化界面
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitViewWithLastRecord()
        {
            // Only single-stock mode restores the previous fund and its lock flags; trader and
            // combo modes keep the current values.
            switch (OrderPlateMode)
            {
                case OrderMode.SportTrade:

                    if (IsInvestmentAdviser)
                    {
                        // The adviser and ordinary records are restored the same way: a null fund
                        // selects the first item, and otherwise the saved fund is selected.
                        if (AdviseSingleTradeLastRecord.Intance.LastFund == CommNum.LogPublic_INT32_Null)
                        {
                            cmbFund.ItemIndex = 0;
                        }
                        else
                        {
                            cmbFund.Value = AdviseSingleTradeLastRecord.Intance.LastFund;
                        }

                        cmbFund.IsLocked = AdviseSingleTradeLastRecord.Intance.FundIsLocked;
                        cmbAssat.IsLocked = AdviseSingleTradeLastRecord.Intance.AssetIsLocked;
                    }
                    else
                    {
                        if (SingleTradeLastRecord.Intance.LastFund == CommNum.LogPublic_INT32_Null)
                        {
                            cmbFund.ItemIndex = 0;
                        }
                        else
                        {
                            cmbFund.Value = SingleTradeLastRecord.Intance.LastFund;
                        }

                        cmbFund.IsLocked = SingleTradeLastRecord.Intance.FundIsLocked;
                        cmbAssat.IsLocked = SingleTradeLastRecord.Intance.AssetIsLocked;
                    }

                    break;

                case OrderMode.OraderTrade:
                    break;

                case OrderMode.ComboTrade:
                    break;
            }
            // Marks initialisation as finished in every mode, including modes that restore
            // nothing.
            _isInit = false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnError(Exception exception)
        {

            // Shows the quotation query error text with the exception attached, owned by the
            // panel's form.
            OMsgBoxUtility.ShowException(base.FindForm(), new OException(Resources.QuotationQueryError, exception, false), true);

        }

        /// <summary>
        /// 设置个股下单参数
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetSportTradeParam()
        {
            // Layout is suspended while the single-stock controls are shown, enabled and made
            // lockable, and SetSelectedParam runs only after layout resumes.
            this.SuspendLayout();
            rbEntrust.Checked = true;

            SetOrderTypeVisible(true);

            cmbFund.Visible = true;
            cmbFund.Enabled = true;
            cmbAssat.Visible = true;
            cmbAssat.Enabled = true; ;

            //允许判断是否允许买入（第三方监控业务的数据）
            cmbAssat.NeedCheckCreditFlag = true;
            cmbAssat.NeedCheckBusinessProperty = true;

            cmbStock.Enabled = true;
            //允许白名单过滤
            cmbStock.EnableWhiteList = true;


            //允许下单方向控件可用
            cmbDirect.Enabled = true;

            //允许锁定关联
            cmbFund.EnableLockMode = true;
            cmbAssat.EnableLockMode = true;
            cmbDirect.EnableLockMode = true;

            // Both order modes use the same panel height; they differ in which inputs are
            // editable.
            oPanel6.Size = new Size(oPanel6.Width, 360);
            SetNumTypeVisible(true);

            this.ResumeLayout();
            SetSelectedParam();
        }

        /// <summary>
        /// 数量类型的调整
        /// </summary>
        /// <param name="visible"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetNumTypeVisible(bool visible)
        {
            // A visible quantity box rounds down to whole numbers, while a hidden one rounds down
            // without forcing an integer.
            nudNum.Visible = visible;

            if (visible)
            {
                nudNum.RoundStyle = HSUCF.Controls.RoundStyle.ROUND_DOWN_INT_STYLE;
            }
            else
            {
                nudNum.RoundStyle = HSUCF.Controls.RoundStyle.ROUND_DOWN_STYLE;
            }
        }

        /// <summary>
        /// 显示并且控制交易员下单
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetOraderTrade()//交易员下单
        {
            // Trader mode shows the same fund and asset combos as single-stock mode but disables
            // them. It also turns off credit checks, whitelist filtering and lock linking, and
            // hides the quantity box.
            this.SuspendLayout();
            rbEntrust.Checked = true;

            SetOrderTypeVisible(true);

            ShowQuickKeyLabel = false;

            cmbFund.Visible = true;
            // Fund, asset, stock and direction are visible but not editable in this mode.
            cmbFund.Enabled = false;
            cmbAssat.Visible = true;
            cmbAssat.Enabled = false;

            //允许判断是否允许买入（第三方监控业务的数据）
            cmbAssat.NeedCheckCreditFlag = false;
            cmbAssat.NeedCheckBusinessProperty = false;

            cmbStock.Enabled = false;
            //允许白名单过滤
            cmbStock.EnableWhiteList = false;


            //允许下单方向控件可用
            cmbDirect.Enabled = false;

            //允许锁定关联
            cmbFund.EnableLockMode = false;
            cmbAssat.EnableLockMode = false;
            cmbDirect.EnableLockMode = false;

            //调整委托数量控件 隐性
            SetNumTypeVisible(false);
            // The size is set after the quantity box is hidden, and SetSelectedParam runs after
            // layout resumes, as in single-stock mode.
            oPanel6.Size = new Size(oPanel6.Width, 360);
            this.ResumeLayout();
            SetSelectedParam();
        }
        #endregion

        #endregion
    }
}

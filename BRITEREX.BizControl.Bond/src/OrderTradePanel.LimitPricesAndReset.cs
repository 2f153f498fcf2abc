/*
 * Manages the input state of the order entry panel: which quantity, amount and value inputs are
 * editable, default time formatting, quotation-based default and protection prices, and panel
 * resets. AsynGetUpDownPrice runs GetUpDownPrice through _asynManager, which stores a snapshot in
 * _quotation. GetPriceByParam and GetKcbProtectPrice later read that snapshot. ResetOrderView and
 * ResetOrderViewForInsTrade stop any running fetch before clearing inputs, and
 * ResetOrderViewForInsTrade also sets _quotation to null. Quotation click handlers write price or
 * quantity into both the controls and OrderInput, so the two stay in step.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using HSUCF.Controls;
using BRITEREX.BaseControlWF;
using BRITEREX.Cache;
using BRITEREX.EquityCommon;
using BRITEREX.BizControlWF;
using BRITEREX.Common;
using BRITEREX.GlobalContext;
using BRITEREX.TaskWF;
using BRITEREX.QuotationService;
using BRITEREX.Cache.DerCache;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 交易面板
    /// </summary>
    public partial class OrderTradePanel : OUserControl
    {
        #region 私有方法
        /// <summary>
        /// 投顾客户端控件与目标，是由投顾目标决定的
        /// </summary>
        private void insGoalChange()
        {
            // In adviser mode or trade mode the goal type does not drive the inputs, so nothing is
            // toggled or cleared.
            if (IsInvestmentAdviser || orderPlateMode == OrderMode.OraderTrade)
            {
                return;
            }
            // Each goal type decides which of quantity, amount and total value the user can edit;
            // the default case makes quantity and amount read-only but leaves all three enabled.
            switch (OrderInput.GoalType)
            {
                case FunctionGoalType.InsByAmount:
                    readOnlySet(this.nudNum, false);
                    neAmount.Enabled = false;
                    nudNum.Enabled = true;
                    txtTotalValue.Enabled = true;
                    readOnlySet(this.neAmount, false);
                    break;
                case FunctionGoalType.InsByNum:
                    readOnlySet(this.nudNum, true);
                    neAmount.Enabled = true;
                    nudNum.Enabled = false;
                    txtTotalValue.Enabled = false;
                    readOnlySet(this.neAmount, false);
                    break;
                case FunctionGoalType.InsByValue:
                    readOnlySet(this.nudNum, false);
                    neAmount.Enabled = false;
                    txtTotalValue.Enabled = true;
                    nudNum.Enabled = true;
                    readOnlySet(this.neAmount, true);
                    break;
                default:
                    readOnlySet(this.nudNum, true);
                    neAmount.Enabled = true;
                    nudNum.Enabled = true;
                    txtTotalValue.Enabled = true;
                    readOnlySet(this.neAmount, true);
                    break;
            }
            // All three inputs and both OrderInput figures are cleared after any goal change, so a
            // value typed under the previous goal does not carry over.
            this.nudNum.Clear();
            this.neAmount.Clear();
            this.txtTotalValue.Clear();
            OrderInput.EntrustAmount = 0;
            OrderInput.EntrustNum = 0;
        }

        /// <summary>
        /// Read-only controls are also taken out of the tab order; for neAmount the balance label
        /// is restyled as well (ForeColor5/BackColor3 when read-only, ForeColor2/BackColor1
        /// otherwise).
        /// </summary>
        private void readOnlySet(OLabelNumericUpDown control, bool readOnly)
        {
            control.ReadOnly = readOnly;
            control.TabStop = !readOnly;
            if (control == this.neAmount)
            {
                this.lblInsBalance.ForeColorStyle = readOnly
                    ? LblForeColorEnum.ForeColor5
                    : LblForeColorEnum.ForeColor2;
                this.lblInsBalance.BackColorStyle = readOnly
                    ? LblBackColorEnum.BackColor3
                    : LblBackColorEnum.BackColor1;
            }
        }

        /// <summary>
        /// 默认日期的时分秒
        /// </summary>
        /// <param name="text"></param>
        private string getHMS(string text,int precision=6)
        {
            // The literal "CurrentTime" is replaced by the business system time, left-padded with
            // zeros to six digits and then cut to precision characters, e.g. 93005 becomes
            // "093005".
            if (text == "CurrentTime") 
            {
                 text = GContext.Get<IAppSession>().BizDate.SysTime.ToString().PadLeft(6,'0').Substring(0, precision);
            }
            int length = text.Length;
            // Text is normalised to six digits: even lengths are right-padded ("0930" → "093000");
            // odd lengths first get a leading zero, then right padding ("930" → "0930" → "093000",
            // "93005" → "093005").
            if (length != 6)
            {
                //长度为已偶, 右补0, 为奇, 左补0
                if (length % 2 == 0)
                {
                    for (int i = length; i < 6; i = i + 1)
                    {
                        text = text + "0";
                    }
                    
                }
                else
                {
                    text = "0" + text;
                    for (int i = text.Length; i < 6; i = i + 1)
                    {
                        text = text + "0";
                    }
                }
            }
            // The second colon goes at index 5 because the first insert has already shifted the
            // text, so "093005" becomes "09:30:05".
            text = text.Insert(2, ":");
            text = text.Insert(5, ":");
            return text;
        }

        /// <summary>
        /// 通过异步取涨跌停价格
        /// </summary>
        /// <param name="marketNo"></param>
        /// <param name="stockCode"></param>
        private void AsynGetUpDownPrice(string marketNo, string stockCode)
        {
            // Only one snapshot fetch runs at a time: a running one is stopped before the new one
            // starts. marketNo must be numeric for Convert.ToInt32.
            if (_asynManager.IsRunning(new Action<AsyncContext, int, string>(GetUpDownPrice)))
            {
                _asynManager.StopInvoke(new Action<AsyncContext, int, string>(GetUpDownPrice));
            }
            _asynManager.BeginInvoke(new Action<AsyncContext, int, string>(GetUpDownPrice), Convert.ToInt32(marketNo), stockCode);
        }

        /// <summary>
        /// 通用方式获取委托涨跌停价
        /// </summary>
        /// <param name="context"></param>
        /// <param name="marketNo"></param>
        /// <param name="stockCode"></param> 
        private void GetUpDownPrice(AsyncContext context, int marketNo, string stockCode)
        {
            // Runs on the async manager and overwrites _quotation, which the price methods below
            // read whenever they are next called.
            _quotation = _h5Service.GetSnapShot(stockCode, marketNo);
        }

        /// <summary>
        /// 根据买卖方向和值获取价格
        /// </summary>
        /// <returns></returns>
        private double GetPriceByParam()
        {
            // Returns 0 when direction or stock is missing, 1 for public bond subscription, and 0
            // for any direction that is not buy or sell.
            if (string.IsNullOrWhiteSpace(this.cmbDirect.Value) || this.cmbStock.Stock.IsNull())
                return 0;

            int curDirect = Convert.ToInt32(this.cmbDirect.Value);
            if (curDirect == (int)DB2017EntrustDirection.DomesticIpo)//如果是公募债申购，就返回价格为1，不进行处理
                return 1;


            //如果不是买卖方向 也返回0 
            if (!CommFunc.IsBuySellDirection(curDirect))
                return 0;

            double prcie = 0;
            int place = 0;
            int direction = 0;

            // place and direction start at 0 and keep that value when the configured default price
            // type is none of the three that GetBuySellParam maps.
            GetBuySellParam(SpotParamInfo, curDirect, ref place, ref direction);

            // Trade mode uses the best-price rule, which also takes _autoSetPrice; other modes
            // read the price straight from the snapshot.
            if (orderPlateMode == OrderMode.OraderTrade)
            {
                prcie = CommFunc.GetBestPrice(_quotation, place, direction, curDirect, _autoSetPrice);
            }
            else
            {
                prcie = CommFunc.GetH5Price(_quotation, direction, place, true);
            }
            return prcie;
        }

        /// <summary>
        /// 获取涨跌停价
        /// </summary>
        /// <returns></returns>
        private double GetKcbProtectPrice(string priceType)
        {
            // A protection price is produced only for PurchaseIn or PurchaseOut with a limit-style
            // price type; the three market price types compare as the enum's char value converted
            // to a string and return 0.
            if (string.IsNullOrWhiteSpace(this.cmbDirect.Value) || this.cmbStock.Stock.IsNull())
                return 0;

            int curDirect = Convert.ToInt32(this.cmbDirect.Value);
            if (curDirect != (int)DB2017EntrustDirection.PurchaseIn && curDirect != (int)DB2017EntrustDirection.PurchaseOut)
            {
                return 0;
            }
            //如果不是限价单 也返回0
            if (priceType == ((char)BRITEREX.EquityCommon.PriceTypeEnum.市价).ToString()
                ||
                priceType == ((char)BRITEREX.EquityCommon.PriceTypeEnum.市价剩余转限价).ToString()
                ||
                priceType==((char)BRITEREX.EquityCommon.PriceTypeEnum.市价剩余转限价_五档).ToString())
            {
                return 0;
            }

            double prcie = 0;

            prcie = CommFunc.GetKcbProtectPrice(cmbStock.StockCode, cmbStock.MarketNo, _quotation, curDirect);

            return prcie;
        }

        /// <summary>
        /// Maps the configured default price for the side: BuyPrice1 → place 1, direction 1;
        /// SellPrice1 → place 1, direction 2; NewPrice → place 0, direction 1. Other values, or a
        /// non-buy/sell direction, leave the ref arguments as the caller set them.
        /// </summary>
        private void GetBuySellParam(ComSpotParamConfig param, int direct, ref int paramPricePlace, ref int paramDirection)
        {
            if (!CommFunc.IsBuySellDirection(direct))
                return;
            ComPriceTypeParam buyParam = CommFunc.IsBuyDirection(direct) ? param.EntrustBuyDefaultPrice : param.EntrustSellDefaultPrice;
            switch (buyParam)
            {
                case ComPriceTypeParam.BuyPrice1:
                    paramPricePlace = 1;
                    paramDirection = 1;
                    break;
                case ComPriceTypeParam.SellPrice1:
                    paramPricePlace = 1;
                    paramDirection = 2;
                    break;
                case ComPriceTypeParam.NewPrice:
                    paramPricePlace = 0;
                    paramDirection = 1;
                    break;
            }

        }
        #endregion

        /// <summary>
        /// 客户行情报价事件
        /// </summary>
        /// <param name="entrustdirect"></param>
        /// <param name="buyprice"></param>
        public void ClickQuotationSetOrderPanel(PriceTypeEnum entrustdirect, double buyprice)
        {
            // The price before the click is kept so DirectPriceChange runs only when the price
            // really changed and the direction is one that NeedUseInfoPriceChanged accepts.
            double oldPrice = Convert.ToDouble(OrderInput.EntrustPrice);
            SetEntrustPrice(buyprice);
           
            GetBestPrice();
            if (NeedUseInfoPriceChanged(ConvertType.ToInt(OrderInput.EntrusDirect)) && Convert.ToDouble(OrderInput.EntrustPrice) != oldPrice)
            {
                DirectPriceChange();
            }

            // Focus moves to quantity, the next field to fill after a price is picked.
            this.nudNum.Focus();
        }

        /// <summary>
        /// 界面重置
        /// </summary>
        /// <param name="order"></param>
        public void ResetOrderView(bool order,bool ClearStrategy=true)
        {
            //未查询信息成功时阻止报价
            if (_asynManager.IsRunning(new Action<AsyncContext, int, string>(GetUpDownPrice)))
            {
                // A fetch still in flight is stopped so its snapshot is not written into the reset
                // panel.
                _asynManager.StopInvoke(new Action<AsyncContext, int, string>(GetUpDownPrice));
            }
            // Cleared so quoting stays blocked until the user info query succeeds again.
            isQueryUseInfoSuccess = false;
            //存储不清空
            if (order)
            {
                // For an order reset, the configured ClearEntrustDefaultCal chooses between full
                // clear, clearing price and quantity, or keeping values.
                switch (ComSpotParam.ClearEntrustDefaultCal)
                {
                    case ClearEntrustPanlParam.AllClear:
                        {
                            ResetAll( ClearStrategy);
                            break;
                        }
                    case ClearEntrustPanlParam.PriceNumClear:
                        {
                            {
                                // Quantity is always zeroed here. Price is zeroed only when the
                                // price box is enabled and the direction is not an institution
                                // in/out.
                                this.nudNum.Value = 0;
                                OrderInput.EntrustNum = 0;
                                if (CommFunc.JudgeNeedFliter53and54(OrderInput.StockCode,int.Parse(OrderInput.MarketNo)))
                                {
                                    //这里过滤涨跌停类型的委托类型的调用
                                    if (OrderInput.EntrusDirect == ((int)DB2017EntrustDirection.RightsSubscribe).ToString()&&(int.Parse(OrderInput.MarketNo)==(int)MarketType.MarketSH))
                                    {
                                        // A Shanghai rights subscription under the 53/54 filter
                                        // gets a fixed price of 1, and this break leaves the
                                        // switch before the price-zeroing step.
                                        this.nudDirectPrice.Value = 1;
                                        break;
                                    }
                                }

                                if (OrderInput.EntrusDirect == ((int)DB2017EntrustDirection.InstitutionOut).ToString())
                                   break;
                                if (OrderInput.EntrusDirect == ((int)DB2017EntrustDirection.InstitutionIn).ToString())
                                    break;
                                if (nudDirectPrice.Enabled)
                                {
                                    this.nudDirectPrice.Value = 0;
                                    OrderInput.EntrustPrice = 0;
                                    OrderInput.ProtectEntrustPrice = 0;
                                }
                                    

                                break;
                            }
                        }
                    case ClearEntrustPanlParam.NotClear:
                        {
                            {
                                // Keeps values but caps them at _insRemainNum. The total value box
                                // counts hundreds, e.g. remaining 5000 and total value 60 gives
                                // 6000 > 5000, so it is set to 50.
                                if (this.nudNum.Visible && this.nudNum.Value > _insRemainNum)
                                {
                                    this.nudNum.Value = _insRemainNum;
                                }
                                else if (this.txtTotalValue.Visible && this.txtTotalValue.Value * 100 > _insRemainNum)
                                {
                                    this.txtTotalValue.Value = _insRemainNum / 100;
                                }
                                // Focus goes to price so the next order can start from it.
                                this.nudDirectPrice.Focus();
                                break;
                            }
                        }
                    default:
                        break;
                }
            }
            else
            {
                //策略判断
                rbStrategy.Enabled = true;
                //清空
                ResetAll( ClearStrategy);
            }
        }

        /// <summary>
        /// 查询可用资金和持仓信息后手动设置委托数量自动清空此框可输入字数限制
        /// </summary>
        private void AutoSetNumForFreedomTrade(string canSellNum)
        {
            // Nothing happens until available info, entrust entity and spot parameters are all
            // loaded.
            if (null == spotAvailableInfo || null == spotEntrustEntity || null == this.SpotParamInfo)
            {
                return;
            }
            //如果是公募债申购时，不触发
            if (OrderInput.EntrusDirect != ((int)DB2017EntrustDirection.DomesticIpo).ToString()
                && !spotEntrustEntity.ShowAmount
                && AmountControlEnabled 
                && decimal.TryParse(canSellNum, out decimal temp))
            {
                // Applies only when not a public bond subscription, amount is not shown, amount
                // input is enabled and canSellNum parses as a decimal.
                this.nudNum.Value = Convert.ToDecimal(canSellNum);//仅修改界面
                // Writes the displayed quantity, then lets SetNumControl apply the odd-lot default
                // rule to the sellable count.
                SetNumControl(this.SpotParamInfo.OddDefaultCal, true, Convert.ToInt64(canSellNum));
                // Total value is recomputed from OrderInput.EntrustNum after SetNumControl as
                // EntrustNum × 100 / 10000, e.g. 5000 → 50.
                this.txtTotalValue.Value = OrderInput.EntrustNum * 100 / 10000;
            }
        }

        /// <summary>
        /// 默认价格类型是否需要显示用户信息中的价格
        /// </summary>
        /// <param name="direct"></param>
        /// <returns></returns>
        private static bool NeedUseInfoPriceChanged(int direct)
        {
            // Only PurchaseIn, BondBuyIn and ReverseRepo take the price from user info when it
            // changes.
            switch (direct)
            {
                case (int)DB2017EntrustDirection.PurchaseIn:
                case (int)DB2017EntrustDirection.BondBuyIn:
                case (int)DB2017EntrustDirection.ReverseRepo:
                    return true;
                default:
                    return false;
            }
        }

      

        /// <summary>
        /// 客户普通行情数量报价事件
        /// </summary>
        /// <param name="number"></param>
        public void ClickQuotationSetNum(decimal number)
        {
            // The clicked number is in lots: it is multiplied by the entity's MinVolume, or by 100
            // when no entity is loaded, e.g. 3 lots with MinVolume 10 gives 30.
            if (AmountControlEnabled)
            {
                if (spotEntrustEntity == null)
                {
                    this.nudNum.Value = number * 100;
                }
                else
                {
                    this.nudNum.Value = number * spotEntrustEntity.MinVolume;
                }
                OrderInput.EntrustNum = this.nudNum.Value;
                EntrustNumChange();
                // The Leave handler is detached while focus moves to the order button, so
                // nud_num_Leave does not run for this programmatic move, and is then reattached.
                this.nudNum.Leave -= new EventHandler(nud_num_Leave);
                this.btnOrder.Focus();
                this.nudNum.Leave += new EventHandler(nud_num_Leave);
            }
        }

        /// <summary>
        /// 设置默认值
        /// </summary>
        public void SetDefaultValue()
        {
            // Default values are set asynchronously by the presenter, not here.
            _pres.AsyncSetDefaultValue();
        }

        /// <summary>
        /// 设置值
        /// </summary>
        public void SetValue()
        {
            // Reloads funds and selects the first one before clearing the first-load flag; the
            // last order record is loaded only after entrust mode is checked.
            this.cmbFund.RefreshData();
            this.cmbFund.ItemIndex = 0;
            _isFirstLoadFund = false;
            this.rbEntrust.Checked = true;

            //加载上次委托的数据
            InitLastRecord();
        }

        /// <summary>
        /// 债券界面重置
        /// </summary>
        /// <param name="ClearStrategy"></param>
        public void ResetOrderViewForInsTrade(bool ClearStrategy = true)
        {
            // Re-enables the mode controls, stops any fetch, and clears every input together with
            // its OrderInput field and the remaining-quantity counters.
            picNormal.Enabled = true;
            picStrategy.Enabled = true;
            rbStrategy.Enabled = true;
            rbEntrust.Enabled = true;
            //未查询信息成功时阻止报价
            if (_asynManager.IsRunning(new Action<AsyncContext, int, string>(GetUpDownPrice)))
            {
                _asynManager.StopInvoke(new Action<AsyncContext, int, string>(GetUpDownPrice));
            }
            _autoSetPrice = 0;
            _autoDirection = 0;
            _quotation = null;
            this.cmbDirect.Clear();
            OrderInput.EntrusDirect = "";
            OrderInput.PriceType = _defaultPriceType;
            this.cmbStock.ClearStockCode();
            // The opponent box is made read-only here but enabled again further down, so it stays
            // visible yet not editable.
            this.cmbOpponent.ReadOnly = true;
            OrderInput.StockCode = "";
            this.nudDirectPrice.Value = 0;
            this.nudDirectPrice.Enabled = true;
            OrderInput.EntrustPrice = 0;
            OrderInput.ProtectEntrustPrice = 0;
            this.nudNum.Value = 0;
            OrderInput.EntrustNum = 0;
            this.nudNum.Enabled = true;
            this.txtTotalValue.Clear();
            this.txtTotalValue.Enabled = true;
            this.neAmount.Value = 0;
            OrderInput.EntrustAmount = 0;
            _insRemainNum = 0;
            _insRemainBalance = 0;
            _strategyRemainNum = 0;
            this.LabYield.Clear();
            OrderInput.Yield = 0;
            this.insOrderNum.Clear();
            OrderInput.CustomOrderNo = "";
            this.oAgreementNum.Clear();
            OrderInput.EngagedNo = "";
            this.cmbOpponent.Reset();
            OrderInput.RivalCompanycode = "";
            this.cmbTradeSubject.Clear();
            OrderInput.RivalTradePartyCode = "";//交易主体代码
            OrderInput.RivalTradePartyType = "";//交易主体类型 S:上市公司 B：发债主体 Q：证券公司
            this.cmbOpponentTrader.Clear();
            OrderInput.RivalTradercode = "";
            this.cmbOpponent.Enabled = true;
            this.cmbTradeSubject.Enabled = true;
            this.cmbOpponentTrader.Enabled = true;
            this.oAgreementNum.Enabled = true;
            this.insOrderNum.Enabled = true;
            // The custom order number stays enabled but hidden; the suggestion selector is reset
            // to 0, hidden, and OperFlag is set back to '0'.
            this.insOrderNum.Visible = false;
            this.drbSuggestion.ItemValue = 0;
            OrderInput.OperFlag = Convert.ToChar("0");
            this.drbSuggestion.Visible = false;

            // The panel always returns to deal-declare mode after this reset.
            OrderInput.IsDealDeclareMode = true;
        }
    }
}

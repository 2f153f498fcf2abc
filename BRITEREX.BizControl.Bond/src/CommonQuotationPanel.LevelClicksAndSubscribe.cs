/*
 * Handles the quote panel's order-book clicks and instrument setup. It clears the ten-level price
 * and quantity labels, turns clicks on price and quantity labels into price, direct-order and
 * quantity events, toggles the watch-list button, and switches the panel to a new instrument. Row
 * click handlers find the clicked label's paired price and quantity labels by name and pass each
 * to lbl_price_click and lbl_num_click, which skip any label still showing the "--" placeholder.
 * BeginSubscribe stores _stockCode and _marketNo, which the click and watch-list handlers read,
 * and then picks which extra panels to show from cached stock attributes.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.QuotationService;
using DevExpress.XtraEditors;
using BRITEREX.Cache.DerCache;
using BRITEREX.Authority;
using BRITEREX.GlobalContext;
using IClientCacheReader = BRITEREX.Cache.IClientCacheReader;


namespace BRITEREX.BizControl.Bond
{
    public partial class CommonQuotationPanel : OUserControl
    {

        #region 初始化盘口数据

        /// <summary>
        /// Resets every ten-level (L2) sell and buy price and quantity label to the "--"
        /// placeholder. lbl_price_click and lbl_num_click treat that text as an empty level and
        /// ignore clicks on it.
        /// </summary>
        private void L2Init()
        {
            this.lblL2SellPrice1.Text = "--";
            this.lblL2SellPrice2.Text = "--";
            this.lblL2SellPrice3.Text = "--";
            this.lblL2SellPrice4.Text = "--";
            this.lblL2SellPrice5.Text = "--";
            this.lblL2SellPrice6.Text = "--";
            this.lblL2SellPrice7.Text = "--";
            this.lblL2SellPrice8.Text = "--";
            this.lblL2SellPrice9.Text = "--";
            this.lblL2SellPrice10.Text = "--";
            this.lblL2SellPrice1.ForeColorStyle = BtnForeColorEnum.九个字卖价;
            this.lblL2SellPrice2.ForeColorStyle = BtnForeColorEnum.九个字卖价;
            this.lblL2SellPrice3.ForeColorStyle = BtnForeColorEnum.九个字卖价;
            this.lblL2SellPrice4.ForeColorStyle = BtnForeColorEnum.九个字卖价;
            this.lblL2SellPrice5.ForeColorStyle = BtnForeColorEnum.九个字卖价;
            this.lblL2SellPrice6.ForeColorStyle = BtnForeColorEnum.九个字卖价;
            this.lblL2SellPrice7.ForeColorStyle = BtnForeColorEnum.九个字卖价;
            this.lblL2SellPrice8.ForeColorStyle = BtnForeColorEnum.九个字卖价;
            this.lblL2SellPrice9.ForeColorStyle = BtnForeColorEnum.九个字卖价;
            this.lblL2SellPrice10.ForeColorStyle = BtnForeColorEnum.九个字卖价;
            this.lblL2SellNum1.Text = "--";
            this.lblL2SellNum2.Text = "--";
            this.lblL2SellNum3.Text = "--";
            this.lblL2SellNum4.Text = "--";
            this.lblL2SellNum5.Text = "--";
            this.lblL2SellNum6.Text = "--";
            this.lblL2SellNum7.Text = "--";
            this.lblL2SellNum8.Text = "--";
            this.lblL2SellNum9.Text = "--";
            this.lblL2SellNum10.Text = "--";
            this.lblL2BuyPrice1.Text = "--";
            this.lblL2BuyPrice2.Text = "--";
            this.lblL2BuyPrice3.Text = "--";
            this.lblL2BuyPrice4.Text = "--";
            this.lblL2BuyPrice5.Text = "--";
            this.lblL2BuyPrice6.Text = "--";
            this.lblL2BuyPrice7.Text = "--";
            this.lblL2BuyPrice8.Text = "--";
            this.lblL2BuyPrice9.Text = "--";
            this.lblL2BuyPrice10.Text = "--";
            // Buy price labels get the same ForeColorStyle value as the sell price labels above,
            // not a separate buy style.
            this.lblL2BuyPrice1.ForeColorStyle = BtnForeColorEnum.九个字卖价;
            this.lblL2BuyPrice2.ForeColorStyle = BtnForeColorEnum.九个字卖价;
            this.lblL2BuyPrice3.ForeColorStyle = BtnForeColorEnum.九个字卖价;
            this.lblL2BuyPrice4.ForeColorStyle = BtnForeColorEnum.九个字卖价;
            this.lblL2BuyPrice5.ForeColorStyle = BtnForeColorEnum.九个字卖价;
            this.lblL2BuyPrice6.ForeColorStyle = BtnForeColorEnum.九个字卖价;
            this.lblL2BuyPrice7.ForeColorStyle = BtnForeColorEnum.九个字卖价;
            this.lblL2BuyPrice8.ForeColorStyle = BtnForeColorEnum.九个字卖价;
            this.lblL2BuyPrice9.ForeColorStyle = BtnForeColorEnum.九个字卖价;
            this.lblL2BuyPrice10.ForeColorStyle = BtnForeColorEnum.九个字卖价;
            this.lblL2BuyNum1.Text = "--";
            this.lblL2BuyNum2.Text = "--";
            this.lblL2BuyNum3.Text = "--";
            this.lblL2BuyNum4.Text = "--";
            this.lblL2BuyNum5.Text = "--";
            this.lblL2BuyNum6.Text = "--";
            this.lblL2BuyNum7.Text = "--";
            this.lblL2BuyNum8.Text = "--";
            this.lblL2BuyNum9.Text = "--";
            this.lblL2BuyNum10.Text = "--";
        }

        #endregion




        #region 盘口组件交互

        /// <summary>
        /// Raises the price events for a clicked price label. Only a control whose Name contains
        /// "Price" contributes its Text, so the stock price label lblStockPrice qualifies as well
        /// as the book levels. The two events are independent: either, both or neither may have a
        /// subscriber, and each builds its own argument object from the same text.
        /// </summary>
        private void lbl_price_click(object sender, EventArgs args)
        {
            Control control = sender as Control;
            // The match on "L2" is case-sensitive, so names spelled "lblL2..." contain it.
            // The flag follows the exact casing of the control name.
            bool isL20 = control.Name.Contains("L2");
            string strPrice = string.Empty;
            if (control.Name.Contains("Price"))
            {
                strPrice = control.Text;
            }
            // A level with no quote shows "--" (see L2Init), so clicking it raises neither event.
            if (strPrice == "--")
                return;

            //绑定指令输入框
            if (_quotationDirect != null)
            {
                // The direct-order event carries the price as decimal together with the L2 flag;
                // for example, the text "101.235" becomes 101.235m. Convert parses with the
                // current culture's number format.
                decimal decPrice = Convert.ToDecimal(strPrice);
                QuotationChangeEventArgs eventArgs = new QuotationChangeEventArgs(decPrice, isL20);
                // The type is chosen by reference identity: buy labels are checked first, then
                // sell labels, then lblStockPrice, and anything else is tagged 其他.
                if (isBuy(control))
                    eventArgs.PriceType = PriceTypeEnum.买档;
                else if (isSell(control))
                    eventArgs.PriceType = PriceTypeEnum.卖档;
                else if (control == lblStockPrice)
                    eventArgs.PriceType = PriceTypeEnum.最新价;
                else
                    eventArgs.PriceType = PriceTypeEnum.其他;

                // sender is forwarded unchanged, so subscribers receive the clicked label itself
                // rather than the panel.
                _quotationDirect.Invoke(sender, eventArgs);
            }
            //发出价格点击事件
            if (_quotationPriceClick != null)
            {
                // The price-click event uses double instead of decimal. It also carries _stockCode
                // and _marketNo, which hold whatever BeginSubscribe last stored.
                double dblprice = Convert.ToDouble(strPrice);
                PriceClickEventArgs eargs = new PriceClickEventArgs(dblprice, _stockCode, _marketNo, isL20);
                // Uses the same classification as the direct-order event above; both blocks need
                // the same change if a new kind of label is added.
                if (isBuy(control))
                    eargs.PriceType = PriceTypeEnum.买档;
                else if (isSell(control))
                    eargs.PriceType = PriceTypeEnum.卖档;
                else if (control == lblStockPrice)
                    eargs.PriceType = PriceTypeEnum.最新价;
                else
                    eargs.PriceType = PriceTypeEnum.其他;
                _quotationPriceClick.Invoke(sender, eargs);
            }
        }

        /// <summary>
        /// 判断控件是卖价
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        private bool isSell(Control control)
        {
            // Compared by reference, so only these exact label instances count: the five level-one
            // sell prices and the ten L2 sell prices. Quantity labels and buy labels return false.
            if (control == lblSellPrice1 || control == lblSellPrice2 || control == lblSellPrice3
                || control == lblSellPrice4 || control == lblSellPrice5)
                return true;
            if (control == lblL2SellPrice1 || control == lblL2SellPrice2 || control == lblL2SellPrice3
                || control == lblL2SellPrice4 || control == lblL2SellPrice5 || control == lblL2SellPrice6
                || control == lblL2SellPrice7 || control == lblL2SellPrice8 || control == lblL2SellPrice9
                || control == lblL2SellPrice10)
                return true;
            return false;
        }

        /// <summary>
        /// 判断控件是买价
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        private bool isBuy(Control control)
        {
            // Mirrors isSell for the buy side: the five level-one and the ten L2 buy price labels,
            // matched by reference.
            if (control == lblBuyPrice1 || control == lblBuyPrice2 || control == lblBuyPrice3
                || control == lblBuyPrice4 || control == lblBuyPrice5)
                return true;
            if (control == lblL2BuyPrice1 || control == lblL2BuyPrice2 || control == lblL2BuyPrice3
                || control == lblL2BuyPrice4 || control == lblL2BuyPrice5 || control == lblL2BuyPrice6
                || control == lblL2BuyPrice7 || control == lblL2BuyPrice8 || control == lblL2BuyPrice9
                || control == lblL2BuyPrice10)
                return true;
            return false;
        }

        /// <summary>
        /// 判断控件是否存在在各竖排中
        /// </summary>
        /// <param name="control"></param>
        /// <param name="btn1"></param>
        /// <param name="btn2"></param>
        /// <param name="btn3"></param>
        /// <param name="btn4"></param>
        /// <param name="btn5"></param>
        /// <returns></returns>
        private bool judgeControlPosition(Control control, OButton btn1, OButton btn2, OButton btn3, OButton btn4, OButton btn5)
        {
            // Reference comparison against the five given buttons: true if the control is any one
            // of them, otherwise false.
            if (control == btn1 || control == btn2 || control == btn3 || control == btn4 || control == btn5)
                return true;
            return false;
        }

        /// <summary>
        /// Raises the quantity event for a clicked quantity label. Only a control whose Name
        /// contains "Num" supplies its Text, which Convert.ToDecimal parses, so "1500" becomes
        /// 1500m.
        /// </summary>
        private void lbl_num_click(object sender, EventArgs e)
        {
            Control control = sender as Control;
            string strNum = string.Empty;
            if (control.Name.Contains("Num"))
            {
                strNum = control.Text;
            }
            // Nothing is raised without a subscriber; when there is one, a "--" level is still
            // skipped before parsing.
            if (_quotationNumClick != null)
            {
                if (strNum == "--")
                    return;
                NumClickEventArgs eatr = new NumClickEventArgs();
                eatr.Number = Convert.ToDecimal(strNum);
                _quotationNumClick.Invoke(sender, eatr);
            }
        }

        /// <summary>
        /// Handles a click on a five-level price label. It finds the paired price and quantity
        /// labels by Name, then raises the price event followed by the quantity event. For example,
        /// a click on lblBuyPrice3 sends lblBuyPrice3 to lbl_price_click and lblBuyNum3 to
        /// lbl_num_click.
        /// </summary>
        private void lbl_click(object sender, EventArgs e)
        {
            Control control = sender as Control;
            Control priceControl = null;
            Control numControl = null;

            // The names are distinct, so at most one of these separate if blocks matches. A sender
            // with any other name leaves both targets null.
            if (control.Name == "lblSellPrice5")
            {
                priceControl = lblSellPrice5;
                numControl = lblSellNum5;
            }
            if (control.Name == "lblSellPrice4")
            {
                priceControl = lblSellPrice4;
                numControl = lblSellNum4;
            }
            if (control.Name == "lblSellPrice3")
            {
                priceControl = lblSellPrice3;
                numControl = lblSellNum3;
            }
            if (control.Name == "lblSellPrice2")
            {
                priceControl = lblSellPrice2;
                numControl = lblSellNum2;
            }
            if (control.Name == "lblSellPrice1")
            {
                priceControl = lblSellPrice1;
                numControl = lblSellNum1;
            }
            if (control.Name == "lblBuyPrice1")
            {
                priceControl = lblBuyPrice1;
                numControl = lblBuyNum1;
            }
            if (control.Name == "lblBuyPrice2")
            {
                priceControl = lblBuyPrice2;
                numControl = lblBuyNum2;
            }
            if (control.Name == "lblBuyPrice3")
            {
                priceControl = lblBuyPrice3;
                numControl = lblBuyNum3;
            }
            if (control.Name == "lblBuyPrice4")
            {
                priceControl = lblBuyPrice4;
                numControl = lblBuyNum4;
            }
            if (control.Name == "lblBuyPrice5")
            {
                priceControl = lblBuyPrice5;
                numControl = lblBuyNum5;
            }

            // Subscribers see the price event for a level before its quantity event.
            lbl_price_click(priceControl, e);
            lbl_num_click(numControl, e);
        }

        /// <summary>
        /// Ten-level counterpart of lbl_click. A switch on the sender's Name pairs each L2 buy or
        /// sell price label with the quantity label at the same depth, for example lblL2SellPrice7
        /// with lblL2SellNum7. Because these names contain "L2", the price events raised carry the
        /// L2 flag set.
        /// </summary>
        private void lbl_L2_click(object sender, EventArgs e)
        {
            Control control = sender as Control;
            Control priceControl = null;
            Control numControl = null;

            // A name not listed in the switch leaves both targets null.
            switch (control.Name)
            {
                case "lblL2BuyPrice10":
                    priceControl = lblL2BuyPrice10;
                    numControl = lblL2BuyNum10;
                    break;
                case "lblL2BuyPrice9":
                    priceControl = lblL2BuyPrice9;
                    numControl = lblL2BuyNum9;
                    break;
                case "lblL2BuyPrice8":
                    priceControl = lblL2BuyPrice8;
                    numControl = lblL2BuyNum8;
                    break;
                case "lblL2BuyPrice7":
                    priceControl = lblL2BuyPrice7;
                    numControl = lblL2BuyNum7;
                    break;
                case "lblL2BuyPrice6":
                    priceControl = lblL2BuyPrice6;
                    numControl = lblL2BuyNum6;
                    break;
                case "lblL2BuyPrice5":
                    priceControl = lblL2BuyPrice5;
                    numControl = lblL2BuyNum5;
                    break;
                case "lblL2BuyPrice4":
                    priceControl = lblL2BuyPrice4;
                    numControl = lblL2BuyNum4;
                    break;
                case "lblL2BuyPrice3":
                    priceControl = lblL2BuyPrice3;
                    numControl = lblL2BuyNum3;
                    break;
                case "lblL2BuyPrice2":
                    priceControl = lblL2BuyPrice2;
                    numControl = lblL2BuyNum2;
                    break;
                case "lblL2BuyPrice1":
                    priceControl = lblL2BuyPrice1;
                    numControl = lblL2BuyNum1;
                    break;

                #region 盘口卖价
                case "lblL2SellPrice10":
                    priceControl = lblL2SellPrice10;
                    numControl = lblL2SellNum10;
                    break;
                case "lblL2SellPrice9":
                    priceControl = lblL2SellPrice9;
                    numControl = lblL2SellNum9;
                    break;
                case "lblL2SellPrice8":
                    priceControl = lblL2SellPrice8;
                    numControl = lblL2SellNum8;
                    break;
                case "lblL2SellPrice7":
                    priceControl = lblL2SellPrice7;
                    numControl = lblL2SellNum7;
                    break;
                case "lblL2SellPrice6":
                    priceControl = lblL2SellPrice6;
                    numControl = lblL2SellNum6;
                    break;
                case "lblL2SellPrice5":
                    priceControl = lblL2SellPrice5;
                    numControl = lblL2SellNum5;
                    break;
                case "lblL2SellPrice4":
                    priceControl = lblL2SellPrice4;
                    numControl = lblL2SellNum4;
                    break;
                case "lblL2SellPrice3":
                    priceControl = lblL2SellPrice3;
                    numControl = lblL2SellNum3;
                    break;
                case "lblL2SellPrice2":
                    priceControl = lblL2SellPrice2;
                    numControl = lblL2SellNum2;
                    break;
                case "lblL2SellPrice1":
                    priceControl = lblL2SellPrice1;
                    numControl = lblL2SellNum1;
                    break;
                #endregion
            }

            // As in lbl_click, the price event is raised first, then the quantity event.
            lbl_price_click(priceControl, e);
            lbl_num_click(numControl, e);
        }
        #endregion

        #region 自选股状态切换
        /// <summary>
        /// 切换自选股状态
        /// </summary>
        private void btnCollect_Click(object sender, EventArgs e)
        {
            // An empty code or a market number of 0 means no instrument has been stored, so there
            // is nothing to add to or remove from the watch list.
            if (_stockCode == "" || _marketNo == 0)
                return;

            // The style flips on each click, and the callback is given the style the button had
            // before the click: true when it was 自选, false when it was 未选 or any other style.
            if (btnCollect.ButtonStyle == OButtonStyle.自选)
            {
                this.btnCollect.ButtonStyle = OButtonStyle.未选;

                if (_actionisSelfStock != null)
                {
                    _actionisSelfStock(_stockCode, _marketNo, true);
                }
            }
            else
            {
                this.btnCollect.ButtonStyle = OButtonStyle.自选;
                if (_actionisSelfStock != null)
                {
                    _actionisSelfStock(_stockCode, _marketNo, false);
                }
            }
        }

        #endregion


        #region API

        /// <summary>
        /// 开始订阅行情
        /// </summary>
        /// <param name="stockCode"></param>
        /// <param name="marketno"></param>
        /// <param name="isselfStock">是否自选股 默认为false</param>
        public void BeginSubscribe(string stockCode, int marketno, string quotationFormat = null, bool isselfStock = false)
        {
            //相同的合约组件不会重复监听行情
            if (stockCode == _stockCode && marketno == _marketNo && formatstring == quotationFormat)
                return;

            // Clears the snapshot and its update time that belong to the previous instrument,
            // before the new one is stored.
            _quoteSpot = null;
            ///记录上一次有效快照（也是容差范围内的快照）
            _lastServiceUpdateTime = DateTime.MinValue;

            // These must be set before the cache lookups below, which key on _stockCode and
            // _marketNo. They are also the values that the click and watch-list handlers report.
            _stockCode = stockCode;
            _marketNo = marketno;
            lblStockCode.Text = stockCode;
            // This record is looked up once and reused for the type switch and for the
            // board-specific labels further down.
            IStockCache OFDCstk = GContext.Get<IClientCacheReader>().Stock.GetPK(_stockCode, _marketNo);
            int nStockType = OFDCstk.StockType;
            // getReportCode2 derives a code from the type, market and stock code. That code, not
            // _stockCode, is used for the stock-name lookup below.
            string ofdcCode = getReportCode2(nStockType, _marketNo, _stockCode);
            //转债 债券回购处理规则显示票面利率
            switch (nStockType)
            {
                // Types 27, 117, 118, 120 and 121 show tlpnlNetValue2 and every other type hides
                // it. For type 27 the board section below may hide it again.
                case 27://可转债
                case 117://上证债券
                case 118://上证债券
                case 120://上证债券
                case 121://上证债券                    

                    tlpnlNetValue2.Visible = true;
                    ITcdrpropertyCacheTable cdrcache = GContext.Get<IClientCacheReader>().Tcdrproperty;
                    //没有初始化先从服务器抓一次
                    if (cdrcache.Status != CacheInitStatus.Init_Success)
                    {
                        // If the table has not finished loading, it is refreshed from the server
                        // and read again through the reader before the lookup.
                        GContext.Get<IClientCacheReader>().Tcdrproperty.RefreshFromServer();
                        cdrcache = GContext.Get<IClientCacheReader>().Tcdrproperty;
                    }
                    ITcdrpropertyCache tcdrcache = cdrcache.GetPK(_stockCode, _marketNo);
                    //TCDRPROPERTY表中有持存托凭证的转债股票
                    if (tcdrcache != null && tcdrcache.CdrMarketNo != 0)
                    {
                        SetMarketInfoByCDR(tcdrcache.CdrMarketNo);
                    }
                    else
                    {
                        SetProfitAndExistDiffInVote(_stockCode, _marketNo);
                    }
                    break;
                default:
                    tlpnlNetValue2.Visible = false;
                    break;
            }

            // The name comes from the record for the derived code on the passed market, which can
            // be a different record from the one fetched above.
            string strStockName = GContext.Get<IClientCacheReader>().Stock.GetPK(ofdcCode, marketno).StockName;
            this.SetStockNameControl(strStockName);
            //刷新风险警示
            InitRiskWarnImage();


            //行情格式设定
            setQuotationFormat(quotationFormat);

            //判断是否包含在自选股中
            isSelfStock(_stockCode, _marketNo, isselfStock);

            RefreshView();

            #region 创业板改造  国内债券标签显示

            // The board-specific block runs only when the license is in any state other than 停用.
            if (GContext.Get<IAuthorityManage>().GetLICState(LicNo.LIC_6319_深交所创业板改造).State != LICState.停用)
            {
                try
                {
                    // Layout is suspended while labels, visibility and height change together. The
                    // finally block resumes it even if something inside throws.
                    this.oTableLayoutPanel1.SuspendLayout();

                    // The panel is filled only for board type '3' with stock type 1 or 27. Board
                    // '3' with any other type leaves the panel's visibility as it was, and any
                    // other board hides the panel.
                    if (OFDCstk.BoardType == '3')
                    {
                        if (OFDCstk.StockType == 1 || OFDCstk.StockType == 27)
                        {
                            //表决权
                            this.lbl_VotingrightsStatus.Text = OFDCstk.VotingRightDiffFlag == '1' ? "有差异" : "无差异";
                            //协议转让
                            this.lbl_VieStatus.Text = OFDCstk.VieFlag == '1' ? "开通" : "不开通";
                            //盈利
                            this.lbl_ProfitStatus.Text = OFDCstk.NoProfitFlag == '1' ? "无盈利" : "有盈利";
                            //注册制
                            this.lbl_RegistrationStatus.Text = OFDCstk.RegistSystemFlag == '1' ? "创新制" : "核准制";

                            // The base-price type sets how many price rows show, and the panel
                            // height follows. '1' shows one row at 58, '2' shows two rows at 76,
                            // and any other value shows none at 40.
                            if (OFDCstk.ValidBasePriceType == '1')
                            {
                                this.lbl_Str1.Text = "还原前价：";
                                this.lbl_Value1.Text = SetPriceStr(OFDCstk, PriceCollocation.最近价);
                                this.lbl_Str1.Visible = true;
                                this.lbl_Value1.Visible = true;
                                this.lbl_Str2.Visible = false;
                                this.lbl_Value2.Visible = false;
                                this.oTableLayoutPanel1.Height = 58;//调整高度
                            }
                            else if (OFDCstk.ValidBasePriceType == '2')
                            {
                                this.lbl_Str1.Text = "买方向价格：";
                                this.lbl_Value1.Text = SetPriceStr(OFDCstk, PriceCollocation.买方向);
                                this.lbl_Str2.Text = "卖方向价格：";
                                this.lbl_Value2.Text = SetPriceStr(OFDCstk, PriceCollocation.卖方向);
                                this.lbl_Str1.Visible = true;
                                this.lbl_Value1.Visible = true;
                                this.lbl_Str2.Visible = true;
                                this.lbl_Value2.Visible = true;
                                this.oTableLayoutPanel1.Height = 76;//调整高度
                            }
                            else
                            {
                                this.lbl_Str1.Visible = false;
                                this.lbl_Value1.Visible = false;
                                this.lbl_Str2.Visible = false;
                                this.lbl_Value2.Visible = false;
                                this.oTableLayoutPanel1.Height = 40;//调整高度
                            }

                            // Showing this panel hides tlpnlNetValue2, overriding the choice made
                            // for type 27 in the switch above.
                            this.oTableLayoutPanel1.Visible = true;
                            this.tlpnlNetValue2.Visible = false;//屏蔽转换价值           
                        }
                    }
                    else
                    {
                        this.oTableLayoutPanel1.Visible = false;
                    }
                }
                finally
                {
                    this.oTableLayoutPanel1.ResumeLayout();
                }

                // Runs on every pass through the licensed block, after layout has resumed and the
                // panel height is final.
                SetAutoScroll();
            }

            #endregion
        }

        #endregion
    }
}

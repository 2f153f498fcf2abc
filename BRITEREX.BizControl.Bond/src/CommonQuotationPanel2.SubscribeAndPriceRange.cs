/*
 * Builds the header of a quotation panel when a new security is subscribed, and works out the
 * order price range for bond change trading. BeginSubscribe resets the per-security state, reads
 * the security from the client cache and fills labels, panels and the favourites button. It then
 * calls SetBondFieldPriceStr, which stores a lower and upper bound in
 * _bondCheckPriceDown/_bondCheckPriceUp and passes them to _bondChangePriceEvent. The price
 * helpers read the current quote snapshot _quoteSpot, so the bounds are only as current as that
 * snapshot when BeginSubscribe runs.
 */
using System;
using BRITEREX.BaseControlWF;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.Authority;
using BRITEREX.GlobalContext;
using BRITEREX.BizControlWF;
using BRITEREX.EquityCommon;
using System.Collections.Generic;
using System.Drawing;
using BRITEREX.BizControlWF.GridControls;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using BRITEREX.Service.EQ;
namespace BRITEREX.BizControl.Bond
{
    public partial class CommonQuotationPanel2 : OUserControl
    {
        /// <summary>
        /// Switches the panel to a new security; does nothing if code, market and trade type all
        /// equal the current ones. On that early return, a changed quotationFormat or isselfStock
        /// is ignored too.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void BeginSubscribe(string stockCode, int marketno, int tradetype, string quotationFormat = null,bool isselfStock = false)
        {
            if (stockCode == _stockCode&&marketno==_marketNo && _tradetype == tradetype)
                return;

            // Clears the previous security's quote snapshot and update time so values from the old
            // security are not shown against the new one.
            _quoteSpot = null;
            _lastServiceUpdateTime = DateTime.MinValue;
            _stockCode = stockCode;
            _marketNo = marketno;
            _tradetype = tradetype;

            lblStockCode.Text = stockCode;

            // The security is looked up by the code passed in, but the displayed name is looked up
            // later by the report code from getReportCode2, which can differ for the stock types
            // listed there.
            IStockCache stockCache = GContext.Get<IClientCacheReader>().Stock.GetPK(_stockCode, _marketNo);
            int stockTypeId = stockCache.StockType;
            string reportCode = getReportCode2(stockTypeId, _marketNo, _stockCode);
            switch (stockTypeId)
            {
                // For these stock types the net value panel is shown and filled either from CDR
                // market data or from the security's own flags.
                case 27://A权
                case 117://封闭式基金
                case 118://开放式基金
                case 120://货币基金
                case 121://LOF
                    tlpnlNetValue2.Visible = true;
                    //转股权汇率、修复权汇率
                    ITcdrpropertyCacheTable tcdrTable = GContext.Get<IClientCacheReader>().Tcdrproperty;
                    // When the CDR property table has not finished loading, it is refreshed from
                    // the server and fetched again before the lookup, so GetPK does not run
                    // against a partial table.
                    if (tcdrTable.Status != CacheInitStatus.Complete)
                    {
                        GContext.Get<IClientCacheReader>().Tcdrproperty.RefreshFromServer();
                        tcdrTable = GContext.Get<IClientCacheReader>().Tcdrproperty;
                    }
                    ITcdrpropertyCache tcdrmodel = tcdrTable.GetPK(_stockCode, _marketNo);
                    // A CDR record with a nonzero market number selects the market text path; a
                    // missing record or market number 0 falls back to the profit and voting flag
                    // texts.
                    if (tcdrmodel != null && tcdrmodel.CdrMarketNo != 0)//市场不为空，且不为0，表示市场行情
                    {
                        SetMarketInfoByCDR(tcdrmodel.CdrMarketNo);
                    }
                    else//无CDR的新股设置
                    {
                        SetProfitAndExistDiffInVote(_stockCode, _marketNo);
                    }
                    break;
                // All other stock types hide the net value panel.
                default:
                    //非基金,随指定收益显示
                    tlpnlNetValue2.Visible = false;
                    break;
            }
            string stockName;
            stockName = GContext.Get<IClientCacheReader>().Stock.GetPK(reportCode, marketno).StockName;
            // Name, risk image, format and favourites button are set before RefreshView so the
            // refresh works on the new security's settings.
            SetStockNameControl(stockName);
            InitRiskWarnImage();
            setQuotationFormat(quotationFormat);
            isSelfStock(_stockCode, _marketNo, isselfStock);
            RefreshView();


            
                //更新创业板标识V.1.89.4no.6319(深交所创业板改造)----1-8303310,1-8326022
                if (GContext.Get<IAuthorityManage>().GetLICState(LicNo.LIC_6319_深交所创业板改造).State != LICState.OFF)
                {
                    try
                    {
                        // Layout is suspended while label texts, visibility and height change
                        // together, and resumed in finally so an exception does not leave the
                        // panel suspended.
                        this.oTableLayoutPanel1.SuspendLayout();
                        // Only board type '3' fills this panel; for that board, stock types other
                        // than 1 and 27 hit no case, so the panel keeps the visibility it had
                        // before.
                        if (stockCache.BoardType == '3')
                        {
                            switch (stockCache.StockType)
                            {
                                case 1://A股
                                case 27://A股权
                                    // Each flag value '1' selects the first text and any other
                                    // value selects the second.
                                    lbl_VotingrightsStatus.Text = stockCache.VotingRightDiffFlag == '1' ? "同可转股权" : "不同可转股权";
                                    lbl_VieStatus.Text = stockCache.VieFlag == '1' ? "同修复权行开放式" : "异修复权行开放式";
                                    lbl_ProfitStatus.Text = stockCache.NoProfitFlag == '1' ? "无未分配利润" : "存在未分配利润";
                                    lbl_RegistrationStatus.Text = stockCache.RegistSystemFlag == '1' ? "采用注册制" : "采用核准制";
                                    // Type '1' shows one range row (height 58), type '2' shows buy
                                    // and sell rows (height 76), and anything else shows no range
                                    // rows (height 40), so the panel height follows the number of
                                    // visible rows.
                                    if (stockCache.ValidBasePriceType == '1')
                                    {
                                        lbl_Str1.Text = "基准价格：";
                                        lbl_Value1.Text = SetPriceStr(stockCache, PriceCollocation.最近价);
                                        lbl_Str1.Visible = true;
                                        lbl_Value1.Visible = true;
                                        lbl_Str2.Visible = false;
                                        lbl_Value2.Visible = false;
                                        oTableLayoutPanel1.Height = 58;
                                    }
                                    else if (stockCache.ValidBasePriceType == '2')
                                    {
                                        lbl_Str1.Text = "买入方向：";
                                        lbl_Value1.Text = SetPriceStr(stockCache, PriceCollocation.买方向);
                                        lbl_Str2.Text = "卖出方向：";
                                        lbl_Value2.Text = SetPriceStr(stockCache, PriceCollocation.卖方向);
                                        lbl_Str1.Visible = true;
                                        lbl_Value1.Visible = true;
                                        lbl_Str2.Visible = true;
                                        lbl_Value2.Visible = true;
                                        oTableLayoutPanel1.Height = 76;
                                    }
                                    else
                                    {
                                        lbl_Str1.Visible = false;
                                        lbl_Value1.Visible = false;
                                        lbl_Str2.Visible = false;
                                        lbl_Value2.Visible = false;
                                        oTableLayoutPanel1.Height = 40;
                                    }
                                    oTableLayoutPanel1.Visible = true;
                                    // Showing this panel always hides the net value panel, even if
                                    // the fund branch above had made it visible.
                                    tlpnlNetValue2.Visible = false;
                                    break;
                            }
                            }
                        else//非创业板
                        {
                            oTableLayoutPanel1.Visible = false;
                        }
                    }
                    finally
                    {
                        this.oTableLayoutPanel1.ResumeLayout();
                    }
                    // Called after the panel visibility changes so the scroll state matches the
                    // panels now shown.
                    SetAutoScroll();
                }
                //计算及展示债券变价范围
                if (BRITEREX.EquityCommon.CommFunc.JudgeSpotSupportBondChangeAll(_marketNo, _stockCode, 3))
                {
                    try
                    {
                        // The bond change range text is computed by SetBondFieldPriceStr, which
                        // also raises _bondChangePriceEvent with the new bounds.
                        this.pnlBondChangePrice.SuspendLayout();
                        txtBondChangeLabel.Text = "变动涨跌幅限制范围:";
                        txtBondPriceB.Text = SetBondFieldPriceStr(stockCache);
                        pnlBondChangePrice.Height = 26;
                        pnlBondChangePrice.Visible = true;
                    }
                    finally
                    {
                        this.pnlBondChangePrice.ResumeLayout();
                    }
                    SetAutoScroll();
                }
                else
                {
                    // When bond change is not supported, listeners receive 0 and 0 as bounds so
                    // they drop limits left from the previous security.
                    pnlBondChangePrice.Visible = false;
                    if (_bondChangePriceEvent != null)
                    {
                        _bondChangePriceEvent(_stockCode, _marketNo, 0, 0);
                    }
                }

           
        }

        /// <summary>
        /// 设置债券变价申报价格
        /// </summary>
        /// <param name="stockCache"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string SetBondFieldPriceStr(IStockCache stockCache)
        {
            // Computes the allowed price range for bond change orders and returns it as "low ～
            // high". Both bounds start at 0; each priced path overwrites them, raises
            // _bondChangePriceEvent and returns. The IPO check runs first, then IsBond, then stock
            // type, and the rate depends on the market. Example: IPO bond with previous close 100
            // gives 70 and 130. An invalid quote or another market skips every branch and reaches
            // the end.
            string msg = "   ～   ";
            _bondCheckPriceDown = 0;
            _bondCheckPriceUp = 0;
            BRITEREX.Cache.EquityCache.IBondTradeParamQueryCache equPriceRange = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().BondTradeParamQuery.GetPK(stockCache.MarketNo, stockCache.ReportCode,_tradetype);
            //取价格范围的最小位
            string digits;
            // The price tick is turned into a number format by replacing digits 1 and 5 with 0.
            // Example: a tick of 0.001 or 0.005 becomes "0.000", so bounds are shown with three
            // decimals.
            digits = equPriceRange.PriceInterval.ToString().Replace('1', '0').Replace('5', '0');
            //切换市场
            if (stockCache.MarketNo == (int)MarketNOType.深圳市场)
            {
                //切换市场时行情为无效状态，只显示"-"
                if (_quoteSpot.Valid)
                {
                    // 1-9087806（修改新股发行提示信息） /V.1.76/17.交易(其他)/V.1.76.0no.5753(修改新股发行提示信息)/1.需求文件/
                    if (_quoteSpot.TradeStatusText.ToUpper() == "IPO")
                    {
                        //主要判断交易品种是否是是可转换公司债券
                        if (CommFunc.IsBond(stockCache.ReportCode, stockCache.MarketNo, true))
                        {
                            // IPO on this market with IsBond true: the previous close ±30%.
                            // Example: close 100 gives 70.000 and 130.000 with format "0.000".
                            _bondCheckPriceDown = getBondPreClosePrice() * 0.7;
                            _bondCheckPriceUp = getBondPreClosePrice() * 1.3;
                            if (_bondChangePriceEvent != null)
                            {
                                _bondChangePriceEvent(_stockCode, _marketNo, _bondCheckPriceDown, _bondCheckPriceUp);
                            }
                            return string.Format("{0}" + msg + "{1}", (getBondPreClosePrice() * (1 - 0.3)).ToString(digits), (getBondPreClosePrice() * (1 + 0.3)).ToString(digits));
                        }
                        else
                        {
                            // IPO but IsBond false: from 0 to twice the previous close. Example:
                            // close 100 gives 0 and 200.
                            _bondCheckPriceDown = 0;
                            _bondCheckPriceUp = getBondPreClosePrice() * 2;
                            if (_bondChangePriceEvent != null)
                            {
                                _bondChangePriceEvent(_stockCode, _marketNo, _bondCheckPriceDown, _bondCheckPriceUp);
                            }
                            return string.Format("{0}" + msg + "{1}", _bondCheckPriceDown.ToString(digits), (getBondPreClosePrice() * 2).ToString(digits));
                        }
                    }
                    else//非IPO
                    {
                        if (CommFunc.IsBond(stockCache.ReportCode, stockCache.MarketNo, true))//国债
                        {
                            // Non-IPO bond with stock type 3, 25 or 6: the Shenzhen base price
                            // ±10%; other bond types use ±20%. Example: base 100 gives 90 ~ 110,
                            // or 80 ~ 120.
                            if (stockCache.StockType == 3 || stockCache.StockType == 25 || stockCache.StockType == 6)
                            {
                                _bondCheckPriceDown = getSZBondBasicPrice() * (1 - 0.1);
                                _bondCheckPriceUp = getSZBondBasicPrice() * (1 + 0.1);
                                if (_bondChangePriceEvent != null)
                                {
                                    _bondChangePriceEvent(_stockCode, _marketNo, _bondCheckPriceDown, _bondCheckPriceUp);
                                }
                                return string.Format("{0}" + msg + "{1}", (getSZBondBasicPrice() * (1 - 0.1)).ToString(digits), (getSZBondBasicPrice() * (1 + 0.1)).ToString(digits));
                            }
                            else
                            {
                                _bondCheckPriceDown = getSZBondBasicPrice() * (1 - 0.2);
                                _bondCheckPriceUp = getSZBondBasicPrice() * (1 + 0.2);
                                if (_bondChangePriceEvent != null)
                                {
                                    _bondChangePriceEvent(_stockCode, _marketNo, _bondCheckPriceDown, _bondCheckPriceUp);
                                }
                                return string.Format("{0}" + msg + "{1}", (getSZBondBasicPrice() * (1 - 0.2)).ToString(digits), (getSZBondBasicPrice() * (1 + 0.2)).ToString(digits));
                            }
                        }
                        else//公司债
                        {

                            // Non-IPO with IsBond false on Shenzhen: the base price ±10%.
                            _bondCheckPriceDown = getSZBondBasicPrice() * (1 - 0.1);
                            _bondCheckPriceUp = getSZBondBasicPrice() * (1 + 0.1);
                            if (_bondChangePriceEvent != null)
                            {
                                _bondChangePriceEvent(_stockCode, _marketNo, _bondCheckPriceDown, _bondCheckPriceUp);
                            }
                            return string.Format("{0}" + msg + "{1}", (getSZBondBasicPrice() * (1 - 0.1)).ToString(digits), (getSZBondBasicPrice() * (1 + 0.1)).ToString(digits));
                        }
                    }
                }
            }
            else if (stockCache.MarketNo == (int)MarketNOType.上海市场)
            {
                // Shanghai follows the same IPO and bond-type rules as Shenzhen, but uses
                // getSHBondBasicPrice for non-IPO prices.
                if (_quoteSpot.Valid)
                {
                    if (_quoteSpot.TradeStatusText.ToUpper() == "IPO")
                    {
                        if (CommFunc.IsBond(stockCache.ReportCode, stockCache.MarketNo, true))
                        {
                            _bondCheckPriceDown = getBondPreClosePrice() * 0.7;
                            _bondCheckPriceUp = getBondPreClosePrice() * 1.3;
                            if (_bondChangePriceEvent != null)
                            {
                                _bondChangePriceEvent(_stockCode, _marketNo, _bondCheckPriceDown, _bondCheckPriceUp);
                            }
                            return string.Format("{0}" + msg + "{1}", (getBondPreClosePrice() * (1 - 0.3)).ToString(digits), (getBondPreClosePrice() * (1 + 0.3)).ToString(digits));
                        }
                        else
                        {
                            _bondCheckPriceDown = 0;
                            _bondCheckPriceUp = getBondPreClosePrice() * 2;
                            if (_bondChangePriceEvent != null)
                            {
                                _bondChangePriceEvent(_stockCode, _marketNo, _bondCheckPriceDown, _bondCheckPriceUp);
                            }
                            return string.Format("{0}" + msg + "{1}", _bondCheckPriceDown.ToString(digits), (getBondPreClosePrice() * 2).ToString(digits));
                        }
                    }
                    else
                    {
                        if (CommFunc.IsBond(stockCache.ReportCode, stockCache.MarketNo, true))//国债
                        {
                            if (stockCache.StockType == 3 || stockCache.StockType == 25 || stockCache.StockType == 6)
                            {
                                _bondCheckPriceDown = getSHBondBasicPrice() * (1 - 0.1);
                                _bondCheckPriceUp = getSHBondBasicPrice() * (1 + 0.1);
                                if (_bondChangePriceEvent != null)
                                {
                                    _bondChangePriceEvent(_stockCode, _marketNo, _bondCheckPriceDown, _bondCheckPriceUp);
                                }
                                return string.Format("{0}" + msg + "{1}", (getSHBondBasicPrice() * (1 - 0.1)).ToString(digits), (getSHBondBasicPrice() * (1 + 0.1)).ToString(digits));
                            }
                            else
                            {
                                _bondCheckPriceDown = getSHBondBasicPrice() * (1 - 0.2);
                                _bondCheckPriceUp = getSHBondBasicPrice() * (1 + 0.2);
                                if (_bondChangePriceEvent != null)
                                {
                                    _bondChangePriceEvent(_stockCode, _marketNo, _bondCheckPriceDown, _bondCheckPriceUp);
                                }
                                return string.Format("{0}" + msg + "{1}", (getSHBondBasicPrice() * (1 - 0.2)).ToString(digits), (getSHBondBasicPrice() * (1 + 0.2)).ToString(digits));
                            }
                        }
                        else//公司债
                        {
                            // On Shanghai, non-IPO with IsBond false uses only ±1%. Example: base
                            // 100 gives 99 and 101.
                            _bondCheckPriceDown = getSHBondBasicPrice() * (1 - 0.01);
                            _bondCheckPriceUp = getSHBondBasicPrice() * (1 + 0.01);
                            if (_bondChangePriceEvent != null)
                            {
                                _bondChangePriceEvent(_stockCode, _marketNo, _bondCheckPriceDown, _bondCheckPriceUp);
                            }
                            return string.Format("{0}" + msg + "{1}", (getSHBondBasicPrice() * (1 - 0.01)).ToString(digits), (getSHBondBasicPrice() * (1 + 0.01)).ToString(digits));
                        }
                    }
                }
            }
            // Reached when the quote is invalid or the market is neither Shenzhen nor Shanghai;
            // the bounds are still 0 and are sent so listeners clear their limits.
            if (_bondChangePriceEvent != null)
            {
                _bondChangePriceEvent(_stockCode, _marketNo, _bondCheckPriceDown, _bondCheckPriceUp);
            }

            return Constants.NONE_STR;
        }

        /// <summary>
        /// 债券昨收价
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double getBondPreClosePrice()
        {
            // Returns the previous close, or the open price when the previous close is zero. An
            // invalid quote yields 0, so every derived bound becomes 0.
            if (!_quoteSpot.Valid)
            {
                return 0;
            }
            if (NumberHelper.DoubleEqualZero(_quoteSpot.PreClosePrice))
            {
                return _quoteSpot.OpenPrice;
            }
            else
            {
                return _quoteSpot.PreClosePrice;
            }
        }
        /// <summary>
        /// 深市债券基础价
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double getSZBondBasicPrice()
        {
            // Base price for Shenzhen: the last price if nonzero, else a best bid above the
            // previous close, else a best ask below it, else the previous close. Example: last 0,
            // bid 101, previous close 100 gives 101. An invalid quote gives 0.
            if (!_quoteSpot.Valid)
            {
                return 0;
            }
            if (!NumberHelper.DoubleEqualZero(_quoteSpot.LastPrice))
            {
                return _quoteSpot.LastPrice;
            }
            if (!NumberHelper.DoubleEqualZero(_quoteSpot.BidPrice1) && (_quoteSpot.BidPrice1 > _quoteSpot.PreClosePrice))
            {
                return _quoteSpot.BidPrice1;
            }
            if (!NumberHelper.DoubleEqualZero(_quoteSpot.SalePrice1) && (_quoteSpot.SalePrice1 < _quoteSpot.PreClosePrice))
            {
                return _quoteSpot.SalePrice1;
            }
            return getBondPreClosePrice();
        }
        /// <summary>
        /// 沪市债券基础价
        /// </summary>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private double getSHBondBasicPrice()
        {
            // Base price for Shanghai, chosen in the same order as the Shenzhen helper: last, then
            // a best bid above the previous close, then a best ask below it, then the previous
            // close.
            if (!_quoteSpot.Valid)
            {
                return 0;
            }
            if (!NumberHelper.DoubleEqualZero(_quoteSpot.LastPrice))
            {
                return _quoteSpot.LastPrice;
            }
            if (!NumberHelper.DoubleEqualZero(_quoteSpot.BidPrice1) && (_quoteSpot.BidPrice1 > _quoteSpot.PreClosePrice))
            {
                return _quoteSpot.BidPrice1;
            }
            if (!NumberHelper.DoubleEqualZero(_quoteSpot.SalePrice1) && (_quoteSpot.SalePrice1 < _quoteSpot.PreClosePrice))
            {
                return _quoteSpot.SalePrice1;
            }
            return getBondPreClosePrice();
        }

        /// <summary>
        /// 获取价格区间
        /// </summary>
        /// <param name="_stockCache"></param>
        /// <param name="_priceCollocation">最近价格配置(0-基准价；1--买方向；2--卖方向)</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string SetPriceStr(IStockCache _stockCache, PriceCollocation _priceCollocation)
        {

            // Builds a range text from the quote and the security's range rule. Type '1' applies
            // ValidRangePlmt as a fraction, type '2' applies ValidRangeUpdownPrice as an absolute
            // amount. Any other type or collocation returns Constants.NONE_STR.
            string msg = Constants.NONE_STR;
            // The reference price falls back to the previous close when the last price is zero.
            // The ask and bid use the same fallback when no quote exists on that side.
            double lastPrice = _quoteSpot.LastPrice == 0 ? _quoteSpot.PreClosePrice : _quoteSpot.LastPrice;
            double position = _quoteSpot.SalePrice1 == 0 ? (_quoteSpot.LastPrice == 0 ? _quoteSpot.PreClosePrice : _quoteSpot.LastPrice) : _quoteSpot.SalePrice1;
            double bid = _quoteSpot.BidPrice1 == 0 ? (_quoteSpot.LastPrice == 0 ? _quoteSpot.PreClosePrice : _quoteSpot.LastPrice) : _quoteSpot.BidPrice1;
            double downlimited = _quoteSpot.DownlimitedPrice;
            double uplimited = _quoteSpot.UplimitedPrice;

            switch (_priceCollocation)
            {
                // Range around the reference price. Example: reference 10 with fraction 0.02 gives
                // 9.8 and 10.2; with amount 0.5 it gives 9.5 and 10.5.
                case PriceCollocation.最近价:
                    if (_stockCache.ValidRangeRestrictedType == '1')
                    {
                        msg = string.Format("{0}" + "   ～   " + "{1}",
                            (lastPrice * (1 - _stockCache.ValidRangePlmt)).ToString(CtrlConstants.PRICE_FORMAT_BY_MARKET_DOT2), (lastPrice * (1 + _stockCache.ValidRangePlmt)).ToString(CtrlConstants.PRICE_FORMAT_BY_MARKET_DOT2));
                        break;
                    }
                    if (_stockCache.ValidRangeRestrictedType == '2')
                    {
                        msg = string.Format("{0}" + "   ～   " + "{1}",
                            (lastPrice - _stockCache.ValidRangeUpdownPrice).ToString(CtrlConstants.PRICE_FORMAT_BY_MARKET_DOT2), (lastPrice + _stockCache.ValidRangeUpdownPrice).ToString(CtrlConstants.PRICE_FORMAT_BY_MARKET_DOT2));
                        break;
                    };
                    break;
                // Buy side: from the down limit price to the best ask (or its fallback) raised by
                // the rule, for example ask 10 and fraction 0.02 gives an upper bound of 10.2.
                case PriceCollocation.买方向:
                    //上涨超过15%委托失败，本地控制，查询接口中也有相关字段limiteProfit；BondBuyStandardrate和limiteProfit结果相加会大于0.3
                    if (_stockCache.ValidRangeRestrictedType == '1')
                    {
                        msg = string.Format("{0}" + "   ～   " + "{1}",
                            downlimited.ToString(CtrlConstants.PRICE_FORMAT_BY_MARKET_DOT2), (position * (1 + _stockCache.ValidRangePlmt)).ToString(CtrlConstants.PRICE_FORMAT_BY_MARKET_DOT2));
                        break;
                    }
                    if (_stockCache.ValidRangeRestrictedType == '2')
                    {
                        msg = string.Format("{0}" + "   ～   " + "{1}",
                            downlimited.ToString(CtrlConstants.PRICE_FORMAT_BY_MARKET_DOT2), (position + _stockCache.ValidRangeUpdownPrice).ToString(CtrlConstants.PRICE_FORMAT_BY_MARKET_DOT2));
                        break;
                    };
                    break;
                // Sell side: from the best bid (or its fallback) lowered by the rule up to the up
                // limit price.
                case PriceCollocation.卖方向:
                    if (_stockCache.ValidRangeRestrictedType == '1')
                    {
                        msg = string.Format("{0}" + "   ～   " + "{1}",
                            (bid * (1 - _stockCache.ValidRangePlmt)).ToString(CtrlConstants.PRICE_FORMAT_BY_MARKET_DOT2), uplimited.ToString(CtrlConstants.PRICE_FORMAT_BY_MARKET_DOT2));
                        break;
                    }
                    if (_stockCache.ValidRangeRestrictedType == '2')
                    {
                        msg = string.Format("{0}" + "   ～   " + "{1}",
                            (bid - _stockCache.ValidRangeUpdownPrice).ToString(CtrlConstants.PRICE_FORMAT_BY_MARKET_DOT2), uplimited.ToString(CtrlConstants.PRICE_FORMAT_BY_MARKET_DOT2));
                        break;
                    };
                    break;
                default:
                    break;
            }
            return msg;
        }

        /// <summary>
        /// Enables scrolling while either optional panel is visible, so both must be set before
        /// this is called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetAutoScroll()
        {
            pnl_Scrollbar.AutoScroll = oTableLayoutPanel1.Visible || pnlBondChangePrice.Visible;
        }

        /// <summary>
        /// Fills the two labels from the query cache flags for a security with no CDR market. A
        /// flag of '1' picks the first text of each pair, and any other value picks the second.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetProfitAndExistDiffInVote(string stockCode, int marketNo)
        {
            char noProfitFlag = GContext.Get<IClientCacheReader>().StockQuery.GetPK(marketNo, stockCode, true).NoProfitFlag;//无未分配利润
            char votingRightDiffFlag = GContext.Get<IClientCacheReader>().StockQuery.GetPK(marketNo, stockCode, true).VotingRightDiffFlag;//存在投票权差异标志
            if (noProfitFlag == '1')
            {
                lbl1.Text = "无未分配利润";
            }
            else
            {
                lbl1.Text = "存在未分配利润";
            }
            if (votingRightDiffFlag == '1')
            {
                lbl2.Text = "同可转股权";
            }
            else
            {
                lbl2.Text = "不同可转股权";
            }
        }

        /// <summary>
        /// Sets a fixed first label and reads the second label from dictionary entry 610400, keyed
        /// by the CDR market number as a string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetMarketInfoByCDR(int CdrMarketNo)
        {
            lbl1.Text = "无风险警示行";
        
            //设置转股权汇率、修复权汇率
            lbl2.Text =  GContext.Get<IClientCacheReader>().Dictionary.GetPK(610400, CdrMarketNo.ToString()).SubDicName;
           
        }
        /// <summary>
        /// 设置放入自选股图片
        /// </summary>
        /// <param name="ReportCode"></param>
        /// <param name="MarketNo"></param>
        /// <param name="isSelfStock"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void isSelfStock( string ReportCode, int MarketNo ,bool isSelfStock)
        {
            //判断股票及市场与缓冲股票股票的市场是否一致
            if (ReportCode == _stockCode && MarketNo == _marketNo)
            {
                // Changes the favourites button only when the code and market match the subscribed
                // security, so a notice about another security is ignored.
                if (isSelfStock)
                {
                    this.btnCollect.ButtonStyle = OButtonStyle.取消;
                }
                else
                {
                    this.btnCollect.ButtonStyle = OButtonStyle.放入自选股;
                }
            }
        }
        /// <summary>
        /// 设置放入自选股图片
        /// </summary>
        /// <param name="isSelfStock"></param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void isSelfStock(bool isSelfStock)
        {
            // Applies the favourites state to the current security; before any subscription
            // (_stockCode null) the button is left unchanged.
            if (_stockCode != null)
            {
                if (isSelfStock)
                {
                    this.btnCollect.ButtonStyle = OButtonStyle.取消;
                }
                else
                {
                    this.btnCollect.ButtonStyle = OButtonStyle.放入自选股;
                }
            }
        }
        /// <summary>
        /// Picks a font and text that fit the name label. When _graphics is null, the measured
        /// width stays 0 and the large font is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetStockNameControl(string stockName)
        {
            SizeF size = Size.Empty;
            if (_graphics != null)
            {
                size = _graphics.MeasureString(stockName, _bigStockNameFont);
            }
            // A width up to 120 keeps the large font. Widths from 120 up to, but not including,
            // 125 use the small font. Anything wider also truncates to 10 characters plus "..."
            // and keeps the full name for the tooltip.
            if (size.Width <= 120)
            {
                lblStockName.Font = _bigStockNameFont;
                lblStockName.Text = stockName;
                _toolTipStockName = string.Empty;
            }
            else if (size.Width < (130 - 5))
            {
                lblStockName.Font = _smallStockNameFont;
                lblStockName.Text = stockName;
                _toolTipStockName = string.Empty;
            }
            else
            {
                lblStockName.Font = _smallStockNameFont;
                // Example: a 14 character name becomes its first 10 characters plus "...", while a
                // name of 10 characters or fewer is shown as is with no tooltip.
                lblStockName.Text = stockName.Length < 11 ? stockName : stockName.Substring(0, 10) + "...";
                _toolTipStockName = stockName.Length < 11 ? string.Empty : stockName;
            }
        }
        
        /// <summary>
        /// 获取回购二级的reportCode
        /// </summary>
        /// <param name="stockTypeId">股票类型</param>
        /// <param name="marketNo">市场代码</param>
        /// <param name="stockCode">股票代码</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private string getReportCode2(int stockTypeId, int marketNo, string stockCode)
        {
            // For the stock types listed, the report code comes from the ETF base info record with
            // the same market and code. Any other type, or a missing or null record, returns the
            // code unchanged.
            string reportCode;
            switch (stockTypeId)
            {
                case 55:
                case 57:
                case 58:
                case 82:
                case 83:
                case 84:
                case 142:
                    IEtfBaseInfoCache _etfBaseInfoCache = null;
                    _etfBaseInfoCache = GContext.Get<IClientCacheReader>().EtfBaseInfo.Find(p => p.MarketNo == marketNo & p.StockCode == stockCode);
                    if (_etfBaseInfoCache != null && !_etfBaseInfoCache.IsNull())
                    {
                        reportCode = _etfBaseInfoCache.ReportCode;
                    }
                    else
                    {
                        reportCode = stockCode;
                    }
                    break;
                default:
                    reportCode = stockCode;
                    break;
            }
            return reportCode;
        }
    }
}

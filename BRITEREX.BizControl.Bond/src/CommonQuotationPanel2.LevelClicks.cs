/*
 * Resets the ten-level quote labels to placeholders, turns clicks on the quote ladder into events,
 * and toggles the collect button. A click on a price label or a quantity label is parsed and
 * passed to the delegate fields _quotationDirect, _quotationPriceClick and _quotationNumClick. A
 * click on a whole row (lbl_click for five levels, lbl_L2_click for ten) first finds that row's
 * price and quantity labels. It then calls lbl_price_click and lbl_num_click in that order, so one
 * row click can raise both a price event and a quantity event. The price type sent with each price
 * event comes from isBuy, isSell and a comparison with lblStockPrice.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using BRITEREX.QuotationService;
using BRITEREX.Cache.EquityCache;
using BRITEREX.BaseControlWF;
using BRITEREX.Common;
using BRITEREX.TaskWF;
using BRITEREX.GlobalContext;
using BRITEREX.Cache;
using BRITEREX.Authority;
using BRITEREX.Service;

namespace BRITEREX.BizControl.Bond
{
    public partial class CommonQuotationPanel2 : OUserControl
    {
        /// <summary>
        /// 初始化2档
        /// </summary>
        private void L2Init()
        {
            // "--" is the placeholder that lbl_price_click and lbl_num_click treat as no value, so
            // clicking a label that was just reset raises no event.
            lblL2SellPrice1.Text = "--";
            lblL2SellPrice2.Text = "--";
            lblL2SellPrice3.Text = "--";
            lblL2SellPrice4.Text = "--";
            lblL2SellPrice5.Text = "--";
            lblL2SellPrice6.Text = "--";
            lblL2SellPrice7.Text = "--";
            lblL2SellPrice8.Text = "--";
            lblL2SellPrice9.Text = "--";
            lblL2SellPrice10.Text = "--";

            // Only price labels get a colour style here; quantity labels keep whatever style they
            // already have.
            lblL2SellPrice1.ForeColorStyle = BtnForeColorEnum.卖色深;
            lblL2SellPrice2.ForeColorStyle = BtnForeColorEnum.卖色深;
            lblL2SellPrice3.ForeColorStyle = BtnForeColorEnum.卖色深;
            lblL2SellPrice4.ForeColorStyle = BtnForeColorEnum.卖色深;
            lblL2SellPrice5.ForeColorStyle = BtnForeColorEnum.卖色深;
            lblL2SellPrice6.ForeColorStyle = BtnForeColorEnum.卖色深;
            lblL2SellPrice7.ForeColorStyle = BtnForeColorEnum.卖色深;
            lblL2SellPrice8.ForeColorStyle = BtnForeColorEnum.卖色深;
            lblL2SellPrice9.ForeColorStyle = BtnForeColorEnum.卖色深;
            lblL2SellPrice10.ForeColorStyle = BtnForeColorEnum.卖色深;

            lblL2SellNum1.Text = "--";
            lblL2SellNum2.Text = "--";
            lblL2SellNum3.Text = "--";
            lblL2SellNum4.Text = "--";
            lblL2SellNum5.Text = "--";
            lblL2SellNum6.Text = "--";
            lblL2SellNum7.Text = "--";
            lblL2SellNum8.Text = "--";
            lblL2SellNum9.Text = "--";
            lblL2SellNum10.Text = "--";

            lblL2BuyPrice1.Text = "--";
            lblL2BuyPrice2.Text = "--";
            lblL2BuyPrice3.Text = "--";
            lblL2BuyPrice4.Text = "--";
            lblL2BuyPrice5.Text = "--";
            lblL2BuyPrice6.Text = "--";
            lblL2BuyPrice7.Text = "--";
            lblL2BuyPrice8.Text = "--";
            lblL2BuyPrice9.Text = "--";
            lblL2BuyPrice10.Text = "--";

            lblL2BuyPrice1.ForeColorStyle = BtnForeColorEnum.卖色深;
            lblL2BuyPrice2.ForeColorStyle = BtnForeColorEnum.卖色深;
            lblL2BuyPrice3.ForeColorStyle = BtnForeColorEnum.卖色深;
            lblL2BuyPrice4.ForeColorStyle = BtnForeColorEnum.卖色深;
            lblL2BuyPrice5.ForeColorStyle = BtnForeColorEnum.卖色深;
            lblL2BuyPrice6.ForeColorStyle = BtnForeColorEnum.卖色深;
            lblL2BuyPrice7.ForeColorStyle = BtnForeColorEnum.卖色深;
            lblL2BuyPrice8.ForeColorStyle = BtnForeColorEnum.卖色深;
            lblL2BuyPrice9.ForeColorStyle = BtnForeColorEnum.卖色深;
            lblL2BuyPrice10.ForeColorStyle = BtnForeColorEnum.卖色深;

            lblL2BuyNum1.Text = "--";
            lblL2BuyNum2.Text = "--";
            lblL2BuyNum3.Text = "--";
            lblL2BuyNum4.Text = "--";
            lblL2BuyNum5.Text = "--";
            lblL2BuyNum6.Text = "--";
            lblL2BuyNum7.Text = "--";
            lblL2BuyNum8.Text = "--";
            lblL2BuyNum9.Text = "--";
            lblL2BuyNum10.Text = "--";
        }

        #region 交易事件

        /// <summary>
        /// 单击档位上的价格处理事件
        /// 实例化行情档位相关事件，并在需要使用行情档位的控件中触发
        /// </summary>
        private void lbl_price_click(object sender, EventArgs args)
        {
            // The sender must be a Control, because control.Name is read below without a null
            // check.
            Control control = sender as Control;
            // isL2 is worked out from the name before the value checks and goes into both event
            // argument types, so the receiver can tell a ten-level click from a five-level one.
            bool isL2 = control.Name.Contains(ControlNames.L2);
            string res = string.Empty;
            // Only controls whose name carries the price prefix give a value. Any other sender
            // leaves res empty, and such a click raises nothing.
            if (control.Name.Contains(ControlNames.ControlPricePrefix))
                res = control.Text;
            // A reset label ("--") or a non-price sender returns here, before any text is parsed
            // or any delegate runs.
            if (res == "--" || res == "")
                return;

            //单击报价进行交易
            if (_quotationDirect != null)
            {
                // Convert.ToDecimal parses with the current culture, so "12.5" becomes 12.5m, and
                // text that is not a number throws FormatException.
                decimal tmpResult = Convert.ToDecimal(res);
                // The two delegate blocks are checked on their own, so if both are set, one click
                // raises the decimal event first and then the double event.
                QuotationChangeEventArgs arg = new QuotationChangeEventArgs(tmpResult, isL2);
                //标记出当前控价的类型
                if (isBuy(control))
                    arg.PriceType = PriceTypeEnum.买档;
                else if (isSell(control))
                    arg.PriceType = PriceTypeEnum.卖档;
                else if (control == this.lblStockPrice)
                    arg.PriceType = PriceTypeEnum.最新价;
                else
                    arg.PriceType = PriceTypeEnum.其他;

                _quotationDirect.Invoke(sender, arg);
            }

            //单击报价进行交易
            if (_quotationPriceClick != null)
            {
                // The same text is parsed again, as a double, for PriceClickEventArgs, which also
                // carries the current _stockCode and _marketNo.
                double tmpResult = Convert.ToDouble(res);
                PriceClickEventArgs arg = new PriceClickEventArgs(tmpResult, _stockCode, _marketNo, isL2);
                //标记出当前控价的类型
                if (isBuy(control))
                    arg.PriceType = PriceTypeEnum.买档;
                else if (isSell(control))
                    arg.PriceType = PriceTypeEnum.卖档;
                else if (control == this.lblStockPrice)
                    arg.PriceType = PriceTypeEnum.最新价;
                else
                    arg.PriceType = PriceTypeEnum.其他;

                // The original sender is passed on, not the row control, so when a row click is
                // forwarded the subscriber sees the price label as sender.
                _quotationPriceClick.Invoke(sender, arg);
            }
        }

        /// <summary>
        /// 判断档位上的控件是否在卖档
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        private bool isSell(Control control)
        {
            // Fifteen labels are compared by reference: five sell prices from the five-level
            // ladder and ten from the ten-level ladder.
            if (control == this.lblSellPrice1
                || control == this.lblSellPrice2
                || control == this.lblSellPrice3
                || control == this.lblSellPrice4
                || control == this.lblSellPrice5
                || control == this.lblL2SellPrice1
                || control == this.lblL2SellPrice2
                || control == this.lblL2SellPrice3
                || control == this.lblL2SellPrice4
                || control == this.lblL2SellPrice5
                || control == this.lblL2SellPrice6
                || control == this.lblL2SellPrice7
                || control == this.lblL2SellPrice8
                || control == this.lblL2SellPrice9
                || control == this.lblL2SellPrice10)
                return true;
            return false;
        }

        private bool isBuy(Control control)
        {
            // Same test as isSell for the fifteen buy price labels, compared by reference.
            if (control == this.lblBuyPrice1
                || control == this.lblBuyPrice2
                || control == this.lblBuyPrice3
                || control == this.lblBuyPrice4
                || control == this.lblBuyPrice5
                || control == this.lblL2BuyPrice1
                || control == this.lblL2BuyPrice2
                || control == this.lblL2BuyPrice3
                || control == this.lblL2BuyPrice4
                || control == this.lblL2BuyPrice5
                || control == this.lblL2BuyPrice6
                || control == this.lblL2BuyPrice7
                || control == this.lblL2BuyPrice8
                || control == this.lblL2BuyPrice9
                || control == this.lblL2BuyPrice10
                )
                return true;
            return false;
        }

        /// <summary>
        /// 判断传进来的控件是否是给定的五个按钮之一
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        private bool judgeControlPosition(Control control, OButton btn1, OButton btn2, OButton btn3, OButton btn4, OButton btn5)
        {
            // Comparison is by reference, so this is true only when the control is the same
            // instance as one of the five buttons.
            if (control == btn1
                   || control == btn2
                   || control == btn3
                   || control == btn4
                   || control == btn5
                )
                return true;
            return false;
        }

        /// <summary>
        /// 实例化行情档位相关事件，并在需要使用行情档位的控价中触发
        /// </summary>
        private void lbl_num_click(object sender, EventArgs e)
        {
            // As in lbl_price_click, the sender must be a Control, and only a name carrying the
            // quantity prefix gives a value.
            Control control = sender as Control;
            string res = string.Empty;
            if (control.Name.Contains(ControlNames.ControlNumPrefix))
                res = control.Text;

            // Unlike the price handler, the placeholder check sits inside the subscriber check, so
            // with no subscriber the text is never looked at.
            if (_quotationNumClick != null)
            {
                if (res == "--" || res == "")
                    return;
                //触发
                NumClickEventArgs args = new NumClickEventArgs();
                // The quantity text must parse as a decimal in the current culture, or
                // Convert.ToDecimal throws before the event is raised.
                args.Number = Convert.ToDecimal(res);
                _quotationNumClick.Invoke(sender, args);
            }
        }

        private void lbl_click(object sender, EventArgs e)
        {
            // Each row name maps to the label pair with the same level number, for example a click
            // on SellL3 forwards lblSellPrice3 and lblSellNum3.
            Control control = sender as Control;
            Control priceSender = null;
            Control numSender = null;
            // Each row name maps to the label pair of the same level number. A sender that is
            // none of these ten rows forwards nothing.
            if (control.Name == ControlNames.SellL5)
            {
                priceSender = lblSellPrice5;
                numSender = lblSellNum5;
            }
            if (control.Name == ControlNames.SellL4)
            {
                priceSender = lblSellPrice4;
                numSender = lblSellNum4;
            }
            if (control.Name == ControlNames.SellL3)
            {
                priceSender = lblSellPrice3;
                numSender = lblSellNum3;
            }
            if (control.Name == ControlNames.SellL2)
            {
                priceSender = lblSellPrice2;
                numSender = lblSellNum2;
            }
            if (control.Name == ControlNames.SellL1)
            {
                priceSender = lblSellPrice1;
                numSender = lblSellNum1;
            }
            if (control.Name == ControlNames.BuyL1)
            {
                priceSender = lblBuyPrice1;
                numSender = lblBuyNum1;
            }
            if (control.Name == ControlNames.BuyL2)
            {
                priceSender = lblBuyPrice2;
                numSender = lblBuyNum2;
            }
            if (control.Name == ControlNames.BuyL3)
            {
                priceSender = lblBuyPrice3;
                numSender = lblBuyNum3;
            }
            if (control.Name == ControlNames.BuyL4)
            {
                priceSender = lblBuyPrice4;
                numSender = lblBuyNum4;
            }
            if (control.Name == ControlNames.BuyL5)
            {
                priceSender = lblBuyPrice5;
                numSender = lblBuyNum5;
            }

            // Both senders are set together, so a non-null priceSender means numSender is also
            // set.
            if (priceSender == null) return;
            // The price is forwarded before the quantity, so price subscribers always run first.
            // Each inner handler checks its label's name prefix again, so the labels used here
            // must keep those prefixes.
            lbl_price_click(priceSender, e);
            lbl_num_click(numSender, e);
        }

        private void lbl_L2_click(object sender, EventArgs e)
        {
            Control control = sender as Control;
            Control priceSender = null;
            Control numSender = null;
            // The ten-level rows map in reverse: row n goes to label 11 − n. For example, L2BuyL3
            // goes to lblL2BuyPrice8 and L2SellL10 goes to lblL2SellPrice1.
            switch (control.Name)
            {
                case ControlNames.L2BuyL1:
                    priceSender = lblL2BuyPrice10;
                    numSender = lblL2BuyNum10;
                    break;
                case ControlNames.L2BuyL2:
                    priceSender = lblL2BuyPrice9;
                    numSender = lblL2BuyNum9;
                    break;
                case ControlNames.L2BuyL3:
                    priceSender = lblL2BuyPrice8;
                    numSender = lblL2BuyNum8;
                    break;
                case ControlNames.L2BuyL4:
                    priceSender = lblL2BuyPrice7;
                    numSender = lblL2BuyNum7;
                    break;
                case ControlNames.L2BuyL5:
                    priceSender = lblL2BuyPrice6;
                    numSender = lblL2BuyNum6;
                    break;
                case ControlNames.L2BuyL6:
                    priceSender = lblL2BuyPrice5;
                    numSender = lblL2BuyNum5;
                    break;
                case ControlNames.L2BuyL7:
                    priceSender = lblL2BuyPrice4;
                    numSender = lblL2BuyNum4;
                    break;
                case ControlNames.L2BuyL8:
                    priceSender = lblL2BuyPrice3;
                    numSender = lblL2BuyNum3;
                    break;
                case ControlNames.L2BuyL9:
                    priceSender = lblL2BuyPrice2;
                    numSender = lblL2BuyNum2;
                    break;
                case ControlNames.L2BuyL10:
                    priceSender = lblL2BuyPrice1;
                    numSender = lblL2BuyNum1;
                    break;
                case ControlNames.L2SellL1:
                    priceSender = lblL2SellPrice10;
                    numSender = lblL2SellNum10;
                    break;
                case ControlNames.L2SellL2:
                    priceSender = lblL2SellPrice9;
                    numSender = lblL2SellNum9;
                    break;
                case ControlNames.L2SellL3:
                    priceSender = lblL2SellPrice8;
                    numSender = lblL2SellNum8;
                    break;
                case ControlNames.L2SellL4:
                    priceSender = lblL2SellPrice7;
                    numSender = lblL2SellNum7;
                    break;
                case ControlNames.L2SellL5:
                    priceSender = lblL2SellPrice6;
                    numSender = lblL2SellNum6;
                    break;
                case ControlNames.L2SellL6:
                    priceSender = lblL2SellPrice5;
                    numSender = lblL2SellNum5;
                    break;
                case ControlNames.L2SellL7:
                    priceSender = lblL2SellPrice4;
                    numSender = lblL2SellNum4;
                    break;
                case ControlNames.L2SellL8:
                    priceSender = lblL2SellPrice3;
                    numSender = lblL2SellNum3;
                    break;
                case ControlNames.L2SellL9:
                    priceSender = lblL2SellPrice2;
                    numSender = lblL2SellNum2;
                    break;
                case ControlNames.L2SellL10:
                    priceSender = lblL2SellPrice1;
                    numSender = lblL2SellNum1;
                    break;
                // An unknown row name leaves both senders null, and nothing is forwarded.
                default:
                    break;
            }

            // Both senders are set together in each case, so one null check covers both forwards.
            if (priceSender == null) return;
            // Same order as in lbl_click: the price event comes first, then the quantity event,
            // and each label is checked again by the handler it reaches.
            lbl_price_click(priceSender, e);
            lbl_num_click(numSender, e);
        }
        #endregion  交易事件

        #region 自选股
        //用来接收自选股操作，正好可以将盘口的按钮点下去，对自选股进行操作
        private void btnCollect_Click(object sender, EventArgs e)
        {
            // With no stock code or a zero market number, the button keeps its style and no
            // callback runs.
            if (_stockCode == "" || _marketNo == 0) return;

            // The current button style decides the direction. Any style other than
            // PanKou_QH_Market_Collect takes the else branch and ends up as
            // PanKou_QH_Market_Collect with false reported.
            if (btnCollect.ButtonStyle == OButtonStyle.PanKou_QH_Market_Collect)
            {
                // The style changes before the callback runs, so the button shows the new state
                // even if no callback is set.
                btnCollect.ButtonStyle = OButtonStyle.PanKou_QH_Market_IsCollect;

                //更新外面天天右键那里
                if (_actionisSelfStock != null)
                {
                    // The callback gets the code, the market and the new collected state, here
                    // true after the button switches to its collected style.
                    _actionisSelfStock(_stockCode, _marketNo, true);
                }

            }
            else
            {
                btnCollect.ButtonStyle = OButtonStyle.PanKou_QH_Market_Collect;


                //更新外面天天右键那里
                if (_actionisSelfStock != null)
                {
                    // The same callback reports false once the button is back to the uncollected
                    // style.
                    _actionisSelfStock(_stockCode, _marketNo, false);
                }
            }

        }
        #endregion  自选股
    }
}

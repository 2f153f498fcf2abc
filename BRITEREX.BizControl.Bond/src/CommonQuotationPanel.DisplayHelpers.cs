/*
 * Turns quote data into what the quotation panel shows. It formats prices with the shared
 * formatstring and shows a placeholder for zero or out-of-range values. Text colours come from
 * BizControlColorHelper, measured against the previous close in _quoteSpot. The code also fills
 * and clears up to four key/value rows of available amounts, swaps the direction image, attaches
 * tooltips to the price labels, and releases handlers and resources. setQuotationFormat should run
 * before the getDisplayText methods and setColor, because they all read formatstring, and
 * _quoteSpot must be set before either colour method that compares against it is called.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using BRITEREX.BaseControlWF;
using BRITEREX.EquityCommon;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using HSUCF;
using HSUCF.Controls;
using BRITEREX.Common;
using BRITEREX.BizControl.Bond.Properties;

namespace BRITEREX.BizControl.Bond
{
    public partial class CommonQuotationPanel : OUserControl
	{
        /// <summary>
        /// Gets the button colour style for a price by passing the spot's previous close to the
        /// shared helper, so _quoteSpot must not be null when this runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private BtnForeColorEnum GetForeColorStyle(double price, Boolean isWhite = false)
        {
            return BizControlColorHelper.GetQuoteForeColorStyle(price, this._quoteSpot.PreClosePrice, isWhite);
        }

        /// <summary>
        /// Same comparison against the previous close as GetForeColorStyle, but it returns a label
        /// colour instead of a button style.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private LblForeColorEnum GetColor(double price, Boolean isWhite = false)
        {
            return BizControlColorHelper.GetQuoteColor(price, this._quoteSpot.PreClosePrice, isWhite);

        }

        /// <summary>
        /// Unlike GetColor, only the price and the white flag go to the helper, so no previous
        /// close is needed and _quoteSpot is not read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private LblForeColorEnum GetColorZero(double price, Boolean isWhite = false)
        {
            return BizControlColorHelper.GetQuoteColorZero(price,isWhite);
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Close()
        {
            // Unhooks RefreshView before disposing the graphics object. _graphics is disposed only
            // when it exists, and the field is not cleared afterwards.
            this.RemoveHandler(this.RefreshView);
            if (_graphics != null)
            {
                this._graphics.Dispose();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void ShowCanUse(List<AvailableShow> showAvails)
        {
            // Calls from a worker thread are queued onto the UI thread with BeginInvoke and return
            // at once, so the labels change later and not before this call returns.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<List<AvailableShow>>(this.ShowCanUse), showAvails);
                return;
            }
            // Clearing every slot first means rows beyond the new list's length don't keep text
            // from an earlier, longer list. The list itself must not be null, since Count is read
            // right away.
            ResetAvailableInfoExceptMoney();
            // Each entry fills one key/value pair of labels in order. Entries after the fourth get
            // no labels.
            if (showAvails.Count >=1)
            {
                this.lblavailablebamount.Text = showAvails[0].CrileText; this.lblavailablebamount.ForeColorStyle = LblForeColorEnum.White;
                this.lblavailableBNum.Text = showAvails[0].Value; this.lblavailableBNum.ForeColorStyle = LblForeColorEnum.White;
            }

            if (showAvails.Count >= 2)
            {
                this.lblavailablesamount.Text = showAvails[1].CrileText; this.lblavailablesamount.ForeColorStyle = LblForeColorEnum.White;
                this.lblavailableSNum.Text = showAvails[1].Value; this.lblavailableSNum.ForeColorStyle = LblForeColorEnum.White;
            }

            if (showAvails.Count >= 3)
            {
                this.lblAvKey3.Text = showAvails[2].CrileText; this.lblAvKey3.ForeColorStyle = LblForeColorEnum.White;
                this.lblAvValue3.Text = showAvails[2].Value; this.lblAvValue3.ForeColorStyle = LblForeColorEnum.White;
            }

            if (showAvails.Count >= 4)
            {
                this.lblAvKey4.Text = showAvails[3].CrileText; this.lblAvKey4.ForeColorStyle = LblForeColorEnum.White;
                this.lblAvValue4.Text = showAvails[3].Value; this.lblAvValue4.ForeColorStyle = LblForeColorEnum.White;
            }

            if (ShowCanUserInfoPanel)
            {
                // The row area is 18 pixels per entry minus one. For example, 3 entries give
                // 18*3-1 = 53. The full Count is used, not the four rows actually filled.
                this.tlpnlCanuse.Height = 18 * showAvails.Count - 1;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Reset()
        {
            // Money labels get the placeholder sign, while the other available-info labels are
            // cleared to empty text by the helper below.
            this.initQuotationPanel();
            this.lblavailablemoney.Text = Resources.resEmptysignal;
            this.lblavailablemoneyNum.Text = Resources.resEmptysignal;
            ResetAvailableInfoExceptMoney();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ResetAvailableInfoExceptMoney()
        {
            // Only Text is cleared here. ForeColorStyle is left as it was, and ShowCanUse sets it
            // to White again when it refills a slot.
            this.lblavailablebamount.Text = "";
            this.lblavailableBNum.Text = "";
            this.lblavailablesamount.Text = "";
            this.lblavailableSNum.Text = "";
            this.lblAvKey3.Text = "";
            this.lblAvValue3.Text = "";
            this.lblAvKey4.Text = "";
            this.lblAvValue4.Text = "";
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setQuotationFormat(string quotationFormat)
        {
            // A null format leaves the current formatstring unchanged.
            if (quotationFormat == null)
            {
                return;
            }

            // The fixed-values resource maps to an empty format string, and double.ToString with
            // an empty format gives the same output as the general format.
            if (quotationFormat == Resources.fixedvaluse)
            {
                this.formatstring = string.Empty;
                return;
            }

            this.formatstring = quotationFormat;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setImage(IQuotationCache data)
        {
            
            // A null quote or zero change shows the flat image, a negative change the down image,
            // and anything else the up image. That includes NaN, since NaN fails both the zero and
            // the negative test.
            if (data == null || data.PriceChange == 0)
            {
                picBox.Image = this.flatImage;
            }
            else if (data.PriceChange < 0)
            {
                picBox.Image = this.downImage;
            }
            else
            {
                picBox.Image = this.upImage;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string getDisplayText(double price, double defaultValue = 0)
        {
            // Zero or the given default shows the placeholder. For example, with formatstring
            // "0.000", 101.5 shows as "101.500".
            if (price == defaultValue || price == 0)
            {
                return Resources.resEmptysignal;
            }
            else
            {
                return price.ToString(this.formatstring);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string getDisplayTextUp(double price, double defaultValue = 999999.99)
        {
            // Used for upper values: anything at or above the ceiling, such as 999999.99 itself,
            // and also zero, shows the placeholder.
            if (price >= defaultValue || price == 0)
            {
                return Resources.resEmptysignal;
            }
            else
            {
                return price.ToString(this.formatstring);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private string getDisplayTextDown(double price, double defaultValue = 0.01)
        {
            // Used for lower values: anything at or below 0.01, including zero and negatives,
            // shows the placeholder, while 0.02 is formatted normally.
            if (price <= defaultValue)
            {
                return Resources.resEmptysignal;
            }
            else
            {
                return price.ToString(this.formatstring);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void setColor(OButton priceControl, Control numControl, double price, Int64 amount)
        {
            // A zero price shows the placeholder but still gets a colour style below, computed
            // from 0 against the previous close.
            if (price == 0)
            {
                priceControl.Text = Resources.resEmptysignal;
            }
            else
            {
                priceControl.Text = price.ToString(this.formatstring);
            }

            // The white flag is always true for these price buttons.
            priceControl.ForeColorStyle = this.GetForeColorStyle(price, true);

            // Amounts use plain integer formatting, not formatstring, and zero shows the
            // placeholder.
            if (amount == 0)
            {
                numControl.Text = Resources.resEmptysignal;
            }
            else
            {
                numControl.Text = amount.ToString();
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitShowPriceToolTip()
        {
            // Nothing is attached when the feature is off. Each call adds one more subscription
            // per label, because += does not replace existing handlers.
            if (!ShowPriceToolTip)
            {
                return;
            }
            // The five sell levels, five buy levels and the summary price labels all share one
            // handler. That handler treats the sender as an OButton, so each of these labels must
            // be an OButton.
            this.lblSellPrice5.MouseEnter += new EventHandler(lblSellPrice_MouseEnter);
            this.lblSellPrice4.MouseEnter += new EventHandler(lblSellPrice_MouseEnter);
            this.lblSellPrice3.MouseEnter += new EventHandler(lblSellPrice_MouseEnter);
            this.lblSellPrice2.MouseEnter += new EventHandler(lblSellPrice_MouseEnter);
            this.lblSellPrice1.MouseEnter += new EventHandler(lblSellPrice_MouseEnter);
                         
            this.lblBuyPrice5.MouseEnter += new EventHandler(lblSellPrice_MouseEnter);
            this.lblBuyPrice4.MouseEnter += new EventHandler(lblSellPrice_MouseEnter);
            this.lblBuyPrice3.MouseEnter += new EventHandler(lblSellPrice_MouseEnter);
            this.lblBuyPrice2.MouseEnter += new EventHandler(lblSellPrice_MouseEnter);
            this.lblBuyPrice1.MouseEnter += new EventHandler(lblSellPrice_MouseEnter);
                   
            this.lblStockPrice.MouseEnter += new EventHandler(lblSellPrice_MouseEnter);
                         
            this.lblTopPrice.MouseEnter += new EventHandler(lblSellPrice_MouseEnter);
            this.lblBottomPrice.MouseEnter += new EventHandler(lblSellPrice_MouseEnter);
            this.lblPreClosePrice.MouseEnter += new EventHandler(lblSellPrice_MouseEnter);
            this.lblOpenPrice.MouseEnter += new EventHandler(lblSellPrice_MouseEnter);
            this.lblHighPrice.MouseEnter += new EventHandler(lblSellPrice_MouseEnter);
            this.lblLowPrice.MouseEnter += new EventHandler(lblSellPrice_MouseEnter);
            this.lblUplimitedPrice.MouseEnter += new EventHandler(lblSellPrice_MouseEnter);
            this.lblDownlimitedPrice.MouseEnter += new EventHandler(lblSellPrice_MouseEnter);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lblStockName_MouseEnter(object sender, EventArgs e)
        {
            // A blank stored name removes every tooltip on this ToolTip instance, not only the one
            // on the name label.
            if (string.IsNullOrWhiteSpace(this._toolTipStockName))
            {
                this.toolTip.RemoveAll();
                return;
            }

            // AutoPopDelay is in milliseconds, so the tooltip stays up for five seconds.
            this.toolTip.SetToolTip(lblStockName, this._toolTipStockName);
            (this.toolTip as System.Windows.Forms.ToolTip).AutoPopDelay = 5000;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void lblSellPrice_MouseEnter(object sender, EventArgs e)
        {
            // The as cast gives null for any sender that isn't an OButton, and
            // BeginShowPriceToolTip would then fail when it reads control.Text.
            this.BeginShowPriceToolTip(sender as OButton);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BeginShowPriceToolTip(OButton control)
        {
            // Skipped when the feature is off, the hovered label shows the placeholder, or the
            // stock code is the placeholder or blank. A tooltip set earlier on the control stays
            // in place in these cases.
            if (!this.ShowPriceToolTip || control.Text == Resources.resEmptysignal || lblStockCode.Text == Resources.resEmptysignal || string.IsNullOrWhiteSpace(lblStockCode.Text))
            {
                return;
            }

            // The tooltip text comes from the PreviewEntrustPrice resource, with the stock name as
            // the first format argument and the code as the second. The hovered price is not
            // passed in.
            this.toolTip.SetToolTip(control, string.Format(Properties.Resources.PreviewEntrustPrice, this.lblStockName.Text, this.lblStockCode.Text));

            (this.toolTip as System.Windows.Forms.ToolTip).AutoPopDelay = 5000;
        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on an explicit dispose, when disposing is
            // true. The base class is always given the chance to release its own resources.
            if (disposing && (components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
    }
}

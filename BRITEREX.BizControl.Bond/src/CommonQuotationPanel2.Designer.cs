namespace BRITEREX.BizControl.Bond
{
    using BRITEREX.BaseControlWF;
    using BRITEREX.BizControl.Bond.Properties;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class CommonQuotationPanel2 : OUserControl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitShowPriceToolTip()
        {
            if (this.ShowPriceToolTip)
            {
                this.lblSellPrice5.MouseEnter += new EventHandler(this.lblSellPrice_MouseEnter);
                this.lblSellPrice4.MouseEnter += new EventHandler(this.lblSellPrice_MouseEnter);
                this.lblSellPrice3.MouseEnter += new EventHandler(this.lblSellPrice_MouseEnter);
                this.lblSellPrice2.MouseEnter += new EventHandler(this.lblSellPrice_MouseEnter);
                this.lblSellPrice1.MouseEnter += new EventHandler(this.lblSellPrice_MouseEnter);
                this.lblBuyPrice5.MouseEnter += new EventHandler(this.lblSellPrice_MouseEnter);
                this.lblBuyPrice4.MouseEnter += new EventHandler(this.lblSellPrice_MouseEnter);
                this.lblBuyPrice3.MouseEnter += new EventHandler(this.lblSellPrice_MouseEnter);
                this.lblBuyPrice2.MouseEnter += new EventHandler(this.lblSellPrice_MouseEnter);
                this.lblBuyPrice1.MouseEnter += new EventHandler(this.lblSellPrice_MouseEnter);
                this.lblStockPrice.MouseEnter += new EventHandler(this.lblSellPrice_MouseEnter);
                this.lblTopPrice.MouseEnter += new EventHandler(this.lblSellPrice_MouseEnter);
                this.lblBottomPrice.MouseEnter += new EventHandler(this.lblSellPrice_MouseEnter);
                this.lblPreClosePrice.MouseEnter += new EventHandler(this.lblSellPrice_MouseEnter);
                this.lblOpenPrice.MouseEnter += new EventHandler(this.lblSellPrice_MouseEnter);
                this.lblHighPrice.MouseEnter += new EventHandler(this.lblSellPrice_MouseEnter);
                this.lblLowPrice.MouseEnter += new EventHandler(this.lblSellPrice_MouseEnter);
                this.lblUplimitedPrice.MouseEnter += new EventHandler(this.lblSellPrice_MouseEnter);
                this.lblDownlimitedPrice.MouseEnter += new EventHandler(this.lblSellPrice_MouseEnter);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblStockName_MouseEnter(object sender, EventArgs e)
        {
            if (!string.IsNullOrWhiteSpace(this._toolTipStockName))
            {
                this.toolTip.SetToolTip(this.lblStockName, this._toolTipStockName);
                this.toolTip.AutoPopDelay = 0x1388;
            }
            else
            {
                this.toolTip.RemoveAll();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void lblSellPrice_MouseEnter(object sender, EventArgs e)
        {
            this.BeginShowPriceToolTip(sender as OButton);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void BeginShowPriceToolTip(OButton control)
        {
            if ((this.ShowPriceToolTip && (control.Text != "-")) && (this.lblStockCode.Text != "-") && !string.IsNullOrWhiteSpace(this.lblStockCode.Text))
            {
                this.toolTip.SetToolTip(control, string.Format(Resources.PreviewEntrustPrice, this.lblStockName.Text, this.lblStockCode.Text));
                this.toolTip.AutoPopDelay = 0x1388;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

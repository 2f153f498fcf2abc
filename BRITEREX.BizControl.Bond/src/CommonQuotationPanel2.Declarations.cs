/*
 * Declares the delegate signatures this partial panel class uses for its callbacks, plus a private
 * enum with three fixed values.
 */
using BRITEREX.GlobalContext;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF;
using BRITEREX.Common;
using BRITEREX.Cache;
using System.Windows.Forms;
using BRITEREX.EquityCommon;

namespace BRITEREX.BizControl.Bond
{
    public partial class CommonQuotationPanel2 : OUserControl
    {
        public delegate void ActionisSelfStock(string ReportCode, int MarketNo, bool isSelfStock);
        public delegate void QuotationPanelClickEventHandler(object sender, QuotationChangeEventArgs argsEventArgs);
        /// <summary>
        /// Listeners get the down price before the up price, after the report code and market
        /// number.
        /// </summary>
        public delegate void BondChangePriceEventHandler(string ReportCode, int MarketNo, double BondDownPrice, double BondUpPrice);

        /// <summary>
        /// The explicit values 0 to 2 keep casts to and from int stable even if the members are
        /// reordered.
        /// </summary>
        private enum PriceCollocation
        {
            最近价 = 0,
            买方向 = 1,
            卖方向 = 2
        }
    }
}

/*
 * Declares the nested delegate types that fix the callback signatures for the order panel's
 * notifications about assets, availability, quotes, interest, price, orders, risk, parameters,
 * subscriptions and leaving a field. The file holds no state or logic.
 */
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using HSUCF.Controls;
using BRITEREX.BaseControlWF;
using BRITEREX.Authority;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Cache.DerCache;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using BRITEREX.BizControlWF.GridControls;
using Timer = System.Windows.Forms.Timer;
using BRITEREX.QuotationService;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using BRITEREX.ThemeWF;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.TaskWF;

namespace BRITEREX.BizControl.Bond
{
    public partial class CommonOrderPanel : OUserControl, IFixedInsOrderView
    {
        public delegate void AssetChangedEventHandler(object sender, AssetEventArgs args);

        public delegate void AvailableChangedEventHandler(object sender, AvailableEventArgs args);

        /// <summary>
        /// Takes no arguments, so handlers learn only that a refresh is wanted and must read any
        /// new figures themselves.
        /// </summary>
        public delegate void AvailableNumRefreshEventHandler();

        public delegate void DataChangeClickEventHandler(object sender, string argsEventArgs);

        public delegate void DealDeclareQuoteFilterEventHandler(object sender, QuoteQueryParam param);

        /// <summary>
        /// Passes the order entity and the new interest directly, with no sender argument.
        /// </summary>
        public delegate void InterestChangedEventHandler(SingleInsOrderEntity insOrder, double interest);

        public delegate void LeaveEventHandler(object sender, LeaveEventArgs args);

        /// <summary>
        /// Same signature as RiskClickEventHandler, but the two are distinct types: one method can
        /// be attached to either, yet an instance of one cannot be assigned to the other.
        /// </summary>
        public delegate void OrderClickEventHandler(object sender, OrderIn argsEventArgs);

        public delegate void ParamClickEventHandler(object sender, ComSpotParamConfig paramEventArgs);

        public delegate void PriceChangedEventHandler(SingleInsOrderEntity insOrder);

        public delegate void RiskClickEventHandler(object sender, OrderIn argsEventArgs);

        /// <summary>
        /// Carries no data, like AvailableNumRefreshEventHandler.
        /// </summary>
        public delegate void StockCodeResetEventHandler();

        public delegate void StockWithCombiChangedEventHandler(object sender, StockWithCombiEventArgs args);

        public delegate void SubscribeEventHandler(object sender, SubscribeEventArgs args);

        public delegate void UseDataChangeEventHandler(object sender, List<AvailableShow> argsEventArgs);
    }
}

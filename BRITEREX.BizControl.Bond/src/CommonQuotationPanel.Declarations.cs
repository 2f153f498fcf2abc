/*
 * Declares types for the partial CommonQuotationPanel control: two public delegate signatures and
 * a private nested enum, with no state or logic of its own.
 */
using BRITEREX.BaseControlWF;
using BRITEREX.Cache.EquityCache;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.Service.EQ;

namespace BRITEREX.BizControl.Bond
{
    public partial class CommonQuotationPanel : OUserControl
    {
        #region 定义&声明
        /// <summary>
        /// 该委托因为暂时只有点击盘口和点击编辑框才需用到，为了保持格式统一，把这种情况下的需添加自选的委托也定义在此处
        /// </summary>
        public delegate void ActionisSelfStock(string ReportCode, int MarketNo, bool isSelfStock);

        /// <summary>
        /// Nested with no access modifier, so this enum is private to CommonQuotationPanel.
        /// </summary>
        enum PriceCollocation
        {
            /// <summary>
            /// The explicit 0 makes the next two members 1 and 2.
            /// </summary>
            最近价=0, 
            买方向, 
            卖方向
        }
                
        /// <summary>
        /// 行情面板的点击事件代理
        /// </summary>
        public delegate void QuotationPanelClickEventHandler(object sender, QuotationChangeEventArgs argsEventArgs);

        #endregion
    }
}

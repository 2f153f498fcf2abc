// BondHost: the callers' part for the deal panels (AllDealTreePanel, SpotDealPanel, DealTreePanel, QueryDeal,
// EditDealData) and the instruction queue SpotInsComboTreePanel: what the client does with them when it opens them.
using System.Windows.Forms;
using BRITEREX.BizControl.Bond;

namespace BondHost
{
    public static partial class Panels
    {
        /// <summary>Interface type (menu) of this client's bond orders and deals, as the data file gives them.</summary>
        private const string DealMenuIdList = "1";

        static partial void WireDeal(Control control)
        {
            var allDeal = control as AllDealTreePanel;
            if (allDeal != null)
            {
                // Order trading: all deals of the interface, not those of given instructions (set before MenuIdList).
                allDeal.IsFixOrder = true;
                allDeal.TreeListName = "BondTrade_AllDealTree";
                allDeal.MenuIdList = DealMenuIdList;
                allDeal.AsynInitAllDeal();
                return;
            }
            var spotDeal = control as SpotDealPanel;
            if (spotDeal != null)
            {
                spotDeal.GridViewName = "BondTrade_SpotDeal";
                spotDeal.MenuIdList = DealMenuIdList;
                spotDeal.AsynInitAllDeal();
                return;
            }
            var dealTree = control as DealTreePanel;
            if (dealTree != null)
            {
                dealTree.TreeListName = "BondTrade_DealTree";
                dealTree.MenuIdList = DealMenuIdList;
                dealTree.AsynInitAllDeal();
                return;
            }
        }
    }
}

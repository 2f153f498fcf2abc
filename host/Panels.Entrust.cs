// BondHost: the caller's part for the entrust panels (AllEntrustTreePanel, SpotEntrustPanel, SpotSingleEntrustPanel).
// The client's trading menu places them with the trade interfaces of its menu, shows the actions the menu offers and starts
// their load; the panels open their cancel/amend/query dialogs themselves and send through the trading server.
using System.Windows.Forms;
using BRITEREX.BizControl.Bond;

namespace BondHost
{
    public static partial class Panels
    {
        /// <summary>Trade interface of the bond order menu (the interface the bond orders are placed under).</summary>
        public const string EntrustMenuIds = "1";

        static partial void WireEntrust(Control control)
        {
            var tree = control as AllEntrustTreePanel;
            if (tree != null)
            {
                tree.MenuIdList = EntrustMenuIds;
                tree.SpotMenuIdList = EntrustMenuIds;
                tree.FixedMenuIdList = EntrustMenuIds;
                tree.CommonShowBtnQuery = true;   // the trading menu offers the tree's query (查询/重置查询)
                tree.AsynInitAllEntrust();
                return;
            }
            var spot = control as SpotEntrustPanel;
            if (spot != null)
            {
                spot.MenuIdList = EntrustMenuIds;
                spot.CommonShowBtnQuery = true;   // the trading menu offers the grid's query (查询/重置查询)
                spot.CommonShowBtnChangeOne = true;   // the trading menu offers one-key change (一键改单)
                spot.AsynInitAllEntrust();
                return;
            }
            var single = control as SpotSingleEntrustPanel;
            if (single != null)
            {
                single.MenuIdList = EntrustMenuIds;
                single.CommonShowBtnQuery = true;
                single.CommonShowBtnChangeOne = true;
                single.AsynInitAllEntrust();
            }
        }
    }
}

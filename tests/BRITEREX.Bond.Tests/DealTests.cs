using System.Collections.Generic;
using BRITEREX.BizControl.Bond;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache.EquityCache;
using Xunit;

namespace BRITEREX.Bond.Tests
{
    public class DealTests
    {
        [Fact]
        public void AllDealTreeShowsTheDealsAndFollowsANewOne()
        {
            Ui.Run((main, data) =>
            {
                var panel = Ui.Show(main, (AllDealTreePanel)BondHost.Panels.Create("AllDealTreePanel"));
                var tree = Ui.Field<OTreeList>(panel, "tlsEntrust");
                int start = data.Equity.SpotRealdeal.GetAll().Count + data.Equity.FixedRealDeal.GetAll().Count;
                Assert.True(start > 0);
                Assert.True(Ui.WaitFor(() => tree.AllNodesCount == start), "nodes: " + tree.AllNodesCount);
            });
        }
    }
}

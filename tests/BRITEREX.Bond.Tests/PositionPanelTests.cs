using BRITEREX.BizControl.Bond;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache.EquityCache;
using Xunit;

namespace BRITEREX.Bond.Tests
{
    public class PositionPanelTests
    {
        [Fact]
        public void PositionsComeFromTheCacheAndANewRowShowsUp()
        {
            Ui.Run((main, data) =>
            {
                var panel = Ui.Show(main, new InsPositionPanel());
                var view = Ui.Field<OGridView>(panel, "gvPosition");
                int start = data.Equity.SpotPosition.GetAll().Count;
                Assert.True(start > 0);
                Assert.True(Ui.WaitFor(() => view.RowCount == start), "rows: " + view.RowCount);

                data.Equity.SpotPosition.Add(new SpotPositionCache { FundId = 1001, AssetId = 2001, CombiId = 3002, MarketNo = 1, ReportCode = "019547", InvestType = '1', CurrentAmount = 100 });
                Assert.True(Ui.WaitFor(() => view.RowCount == start + 1), "rows after add: " + view.RowCount);
            });
        }
    }
}

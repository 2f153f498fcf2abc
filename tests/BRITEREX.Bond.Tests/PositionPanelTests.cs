/*
 * Checks the InsPositionPanel against the data set that Ui.Run passes in. Each test shows the
 * panel on the main form, reaches its grid view through the private field gvPosition, and compares
 * what the grid shows or raises with the position cache. Rows added to the cache after the panel
 * is shown are expected to appear without further calls, so every count is polled with Ui.WaitFor
 * rather than read once.
 */
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using BRITEREX.BizControl.Bond;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache.EquityCache;
using Xunit;

namespace BRITEREX.Bond.Tests
{
    public class PositionPanelTests
    {
        /// <summary>
        /// The starting count is read from the cache rather than fixed, so the test fits whatever
        /// positions the data holds. One position added to the cache must raise the grid's count by
        /// exactly one.
        /// </summary>
        [Fact]
        public void PositionsComeFromTheCacheAndANewRowShowsUp()
        {
            Ui.Run((main, data) =>
            {
                var panel = Ui.Show(main, new InsPositionPanel());
                var view = Ui.Field<OGridView>(panel, "gvPosition");
                int start = data.Equity.SpotPosition.GetAll().Count;
                // With an empty cache, the equality below would pass on a blank grid and prove
                // nothing.
                Assert.True(start > 0);
                // The message carries the grid's last count, so a failed wait shows how far the
                // grid got.
                Assert.True(Ui.WaitFor(() => view.RowCount == start), "rows: " + view.RowCount);

                data.Equity.SpotPosition.Add(new SpotPositionCache { FundId = 1001, AssetId = 2001, CombiId = 3002, MarketNo = 1, ReportCode = "019547", InvestType = '1', CurrentAmount = 100 });
                Assert.True(Ui.WaitFor(() => view.RowCount == start + 1), "rows after add: " + view.RowCount);
            });
        }

        /// <summary>The panel lists the stock types 1,2,...,54: the first and the last of the list show up as the others do.</summary>
        [Fact]
        public void HoldingsOfTheFirstAndLastListedStockTypesShowUp()
        {
            Ui.Run((main, data) =>
            {
                var panel = Ui.Show(main, new InsPositionPanel());
                var view = Ui.Field<OGridView>(panel, "gvPosition");
                int start = data.Equity.SpotPosition.GetAll().Count;
                Assert.True(Ui.WaitFor(() => view.RowCount == start), "rows: " + view.RowCount);

                // Both stocks are added before the positions that name them. The expected count is
                // start + 2, one row for each holding.
                data.Cache.Stock.Add(new BRITEREX.Cache.StockCache { ReportCode = "010107", MarketNo = 1, StockType = 1 });
                data.Cache.Stock.Add(new BRITEREX.Cache.StockCache { ReportCode = "010303", MarketNo = 1, StockType = 54 });
                data.Equity.SpotPosition.Add(new SpotPositionCache { FundId = 1001, AssetId = 2001, CombiId = 3001, MarketNo = 1, ReportCode = "010107", InvestType = '1', CurrentAmount = 100 });
                data.Equity.SpotPosition.Add(new SpotPositionCache { FundId = 1001, AssetId = 2001, CombiId = 3001, MarketNo = 1, ReportCode = "010303", InvestType = '1', CurrentAmount = 100 });
                Assert.True(Ui.WaitFor(() => view.RowCount == start + 2), "rows after add: " + view.RowCount);
            });
        }

        /// <summary>Enter on the focused row raises the position event as a double-click does, wherever the mouse pointer is.</summary>
        [Fact]
        public void EnterOnTheFocusedRowRaisesThePositionEvent()
        {
            Ui.Run((main, data) =>
            {
                var panel = Ui.Show(main, new InsPositionPanel());
                var view = Ui.Field<OGridView>(panel, "gvPosition");
                // At least two rows are needed because row 1 is focused below.
                Assert.True(Ui.WaitFor(() => view.RowCount > 1), "rows: " + view.RowCount);
                string raised = null;
                panel.PositionDoubleClick += (s, e) => raised = e.ReportCode;
                view.FocusedRowHandle = 1;
                // Puts the pointer 20 pixels past the panel's bottom-right corner, so no row lies
                // under it; the raised event must still carry the focused row.
                Cursor.Position = panel.PointToScreen(new Point(panel.Width + 20, panel.Height + 20));
                Ui.Pump(100);

                // ProcessCmdKey is protected, so it is called through reflection with an empty
                // Message; only the key value Enter matters to the test.
                typeof(InsPositionPanel).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(panel, new object[] { new Message(), Keys.Enter });
                Assert.Equal(((InsPositionViewModel)view.GetRow(1)).CacheItem.ReportCode, raised);
            });
        }
    }
}

/*
 * Drives the bond instruction menu and its single-product order page on the stub data: choosing
 * fund and bond, reading the quote, info, issuer, position and money panels, and sending
 * instructions whose rows are then looked up in the equity instruction caches. Controls are
 * reached by their private field names through Ui.Field, and every effect across panels is awaited
 * with Ui.WaitFor. The nested Board wraps the order panel's direction combo, price box and send
 * button. Its constructor waits for the fund combo to be bound, so a Board is built before
 * anything is chosen. Tabs are switched through Select, which pumps messages before any field of
 * the new page is read.
 */
using System.Linq;
using System.Windows.Forms;
using BRITEREX.Authority;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControl.Bond;
using BRITEREX.BizControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using BRITEREX.Menu.Ins.Bond;
using DevExpress.XtraTab;
using Xunit;

namespace BRITEREX.Bond.Tests
{
    /// <summary>The menu BondInsView and its single-product instruction page on the data of stubs/data.</summary>
    public class SingleInsTests
    {
        [Fact]
        public void MenuShowsTheLicenceMessageAndBuildsAPageOnlyWithTheRight()
        {
            Ui.Run((main, data) =>
            {
                // LastText is cleared first so the Contains checks below see only the messages
                // raised while this menu opens.
                OMsgBoxUtility.LastText = null;
                var menu = Ui.Show(main, new BondInsView());
                // The platform is on (310102/310103) but its period check always refuses: the message names both
                // markets and the tabs keep their designer visibility.
                Assert.Contains("固定收益平台二代已过排单期", OMsgBoxUtility.LastText);
                Assert.Contains("固定收益平台二代已过专用席位使用期", OMsgBoxUtility.LastText);
                // Despite the refusal message, both tabs must still be visible.
                Assert.True(Ui.Field<XtraTabPage>(menu, "tabSingle").PageVisible && Ui.Field<XtraTabPage>(menu, "tabInsAdmin").PageVisible);

                // Visiting the admin tab and then the single tab comes before either hosted view
                // is read from its field.
                Select(menu, "tabInsAdmin");
                Select(menu, "tabSingle");
                var page = Ui.Field<BondSingleInsView>(menu, "localSingleInsView");
                Assert.NotNull(Ui.Field<InsAdmin>(menu, "localInsAdmin"));
                // The single-product page must be hosted directly on the single tab page.
                Assert.Same(Ui.Field<XtraTabPage>(menu, "tabSingle"), page.Parent);
                // The first menu is refreshed, closed and removed, so the second menu is mounted
                // on its own.
                menu.RefreshData();
                menu.ClosePlugin();
                main.Controls.Remove(menu);

                // An operator without the single-product right gets the instruction admin but not this page.
                GContext.Register<IAuthorityManage>(new AuthorityManage(new[] { MenuNo.CNS_31002202_债券指令指令管理 }));
                var limited = Ui.Show(main, new BondInsView());
                Select(limited, "tabInsAdmin");
                Select(limited, "tabSingle");
                Assert.Null(Ui.Field<BondSingleInsView>(limited, "localSingleInsView"));
                Assert.NotNull(Ui.Field<InsAdmin>(limited, "localInsAdmin"));
            });
        }

        [Fact]
        public void InstructionSentFromTheBoardReachesTheServerAndTheAdminTree()
        {
            Ui.Run((main, data) =>
            {
                var menu = Ui.Show(main, new BondInsView());
                Select(menu, "tabInsAdmin");
                Select(menu, "tabSingle");
                // before is the highest existing InsId, so any instruction with a larger id is the
                // one this send created.
                var board = new Board(Ui.Field<BondSingleInsView>(menu, "localSingleInsView"));
                int before = data.Equity.EquityIns.GetAll().Max(i => i.InsId);

                board.Choose("1001", "019547");
                // Once 019547 is chosen, the direction must already be "3" without being set.
                Assert.Equal("3", board.Direct.Value);
                // Clicking the first sell quote copies its price into the price box; the stored
                // price expected below is 100.53.
                board.QuoteButton("lblSellPrice1").PerformClick();
                // An amount of 100 on the board must be stored as InsAmount 10000 (100 × 100).
                board.Amount(100);
                board.Send.PerformClick();

                Assert.True(Ui.WaitFor(() => data.Equity.EquityIns.GetAll().Any(i => i.InsId > before)), OMsgBoxUtility.LastText);
                var ins = data.Equity.EquityIns.GetAll().Single(i => i.InsId > before);
                var stock = data.Equity.EquityInsStock.GetAll().Single(s => s.InsId == ins.InsId);
                // Fund 1001 must carry asset 2001 and combi 3001 into the instruction.
                Assert.Equal(new object[] { 1001, 2001, 3001 }, new object[] { ins.FundId, ins.AssetId, ins.CombiId });
                Assert.Equal(new object[] { "019547", 1, 3, 100.53, 10000.0 }, new object[] { stock.ReportCode, stock.MarketNo, stock.EntrustDirection, stock.InsPrice, stock.InsAmount });
                // Waiting for Send to be enabled again confirms the board is ready before the test
                // switches tabs.
                Assert.True(Ui.WaitFor(() => board.Send.Enabled));

                // The second tab lists it.
                Select(menu, "tabInsAdmin");
                var tree = Ui.Field<OTreeList>(Ui.Field<InsAdmin>(menu, "localInsAdmin"), "tlstIns");
                // Only visible nodes are scanned; each node's record is cast to IInsViewModel, and
                // the null check skips records of other types.
                Assert.True(Ui.WaitFor(() => Enumerable.Range(0, tree.VisibleNodesCount)
                    .Select(n => tree.GetDataRecordByNode(tree.GetNodeByVisibleIndex(n)) as IInsViewModel)
                    .Any(r => r != null && r.InsId == ins.InsId)), "rows: " + tree.VisibleNodesCount);
            });
        }

        [Fact]
        public void ZeroPriceOrZeroQuantityIsRefusedBeforeTheServer()
        {
            Ui.Run((main, data) =>
            {
                // The page is mounted bare here, without the menu, since this test checks only the
                // board.
                var board = new Board(Ui.Show(main, new BondSingleInsView()));
                int count = data.Equity.EquityIns.GetAll().Count;
                board.Choose("1001", "019547");

                // Zero price with a valid amount: the message must begin with the price box's own
                // label text.
                board.Price.Value = 0;
                board.Amount(100);
                OMsgBoxUtility.LastText = null;
                board.Send.PerformClick();
                Assert.StartsWith(board.Price.LabelText, OMsgBoxUtility.LastText); // "<price label> may not be zero"

                board.Price.Value = 100.5m;
                // Then zero amount with a valid price: any message is accepted.
                board.Amount(0);
                OMsgBoxUtility.LastText = null;
                board.Send.PerformClick();
                Assert.False(string.IsNullOrEmpty(OMsgBoxUtility.LastText));

                // Pumping 300 ms gives time for any send to land before the counts are compared;
                // neither click may add an instruction, and Send must stay enabled.
                Ui.Pump(300);
                Assert.Equal(count, data.Equity.EquityIns.GetAll().Count);
                Assert.True(board.Send.Enabled);
            });
        }

        [Fact]
        public void ChosenBondFillsTheQuoteInfoAndDeclarePanelsAndAQuoteClickSetsThePrice()
        {
            Ui.Run((main, data) =>
            {
                var view = Ui.Show(main, new BondSingleInsView());
                var board = new Board(view);
                board.Choose("1002", "112831");

                // The quote panel shows the bond's book from the quotation cache.
                Assert.True(Ui.WaitFor(() => board.QuoteButton("lblSellPrice1").Text == "100.120"), board.QuoteButton("lblSellPrice1").Text);
                Assert.Equal("100.080", board.QuoteButton("lblBuyPrice1").Text);
                // Each quote button sets the price to its shown figure: 100.080 becomes 100.08 and
                // 100.120 becomes 100.12.
                board.QuoteButton("lblBuyPrice1").PerformClick();
                Assert.Equal(100.08m, board.Price.Value);
                board.QuoteButton("lblSellPrice1").PerformClick();
                Assert.Equal(100.12m, board.Price.Value);

                // The bond's elements: coupon 4.65 %, interest 1.55.
                var info = Ui.Field<FixedInfo>(view, "fixedInfo1");
                // The coupon appears at once, while the interest field is polled.
                Assert.Contains("4.65", Ui.Field<Control>(info, "ltxtYearIntrest").Text);
                Assert.True(Ui.WaitFor(() => Ui.Field<Control>(info, "ltxtAI").Text.Contains("1.55")), Ui.Field<Control>(info, "ltxtAI").Text);

                // A buy board shows the platform's sell quotes of that bond only (on the quote tab).
                Ui.Field<TabControl>(view, "tcSingle").SelectedTab = Ui.Field<TabPage>(view, "tabHQ");
                var declare = Ui.Field<OGridView>(Ui.Field<DealDeclareQuotePanel>(view, "dealDeclareQuotePanel"), "gvDealQuote");
                // Exactly one declare quote of 112831 must show, at 100.12.
                Assert.True(Ui.WaitFor(() => declare.RowCount == 1), "quotes: " + declare.RowCount);
                Assert.Equal(100.12, ((DealQuoteViewEntiy)declare.GetRow(0)).EntrustPrice);
            });
        }

        [Fact]
        public void DoubleClickedPositionSetsTheBoardToSellIt()
        {
            Ui.Run((main, data) =>
            {
                var view = Ui.Show(main, new BondSingleInsView());
                var board = new Board(view);
                // Setting the fund directly loads that unit's positions; more than one row is
                // expected.
                Ui.Field<ComboFund>(Ui.Field<CommonOrderPanel>(view, "bondInsOrderPanel"), "cmbFund").Value = "1001";
                var positions = Ui.Field<InsPositionPanel>(view, "insPositionPanel");
                var grid = Ui.Field<OGridView>(positions, "gvPosition");
                Assert.True(Ui.WaitFor(() => grid.RowCount > 1));
                // The row of 155001 is found by its code rather than by a fixed index, since the
                // test does not fix the grid's order.
                int row = Enumerable.Range(0, grid.RowCount).First(r => ((InsPositionViewModel)grid.GetRow(r)).StockCode == "155001");
                grid.FocusedRowHandle = row;

                // The user double-clicks that row: the panel hit-tests the mouse position.
                var inner = grid.GridControl.Controls.OfType<DataGridView>().First();
                var cell = inner.GetCellDisplayRectangle(0, row, false);
                Cursor.Position = inner.PointToScreen(new System.Drawing.Point(cell.X + 5, cell.Y + cell.Height / 2));
                // The pump lets the cursor move be processed before the double-click is raised.
                Ui.Pump(100);
                typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(inner, new object[] { System.EventArgs.Empty });

                var stock = Ui.Field<ComboStockHorizontal>(Ui.Field<CommonOrderPanel>(view, "bondInsOrderPanel"), "cmbStock");
                Assert.True(Ui.WaitFor(() => stock.StockCode == "155001"), "stock: " + stock.StockCode);
                // The board must have switched to direction "4" for that position.
                Assert.Equal("4", board.Direct.Value);
            });
        }

        /// <summary>A direction changed after the bond keeps the instruction's goal, so every send of a session goes through.</summary>
        [Fact]
        public void LaterInstructionsOfASessionAreSentWithTheirOwnFigures()
        {
            Ui.Run((main, data) =>
            {
                var board = new Board(Ui.Show(main, new BondSingleInsView()));
                // Three sends across both funds and both directions; the amounts are in the
                // board's unit.
                var sends = new[] { new { Fund = "1001", Code = "019547", Direct = "3", Price = 100.53m, Amount = 1m },
                    new { Fund = "1002", Code = "112831", Direct = "4", Price = 100.08m, Amount = 2m },
                    new { Fund = "1001", Code = "155001", Direct = "4", Price = 101.18m, Amount = 3m } };
                foreach (var one in sends)
                {
                    // before is taken again on each pass, so each send finds only its own new
                    // instruction.
                    int before = data.Equity.EquityIns.GetAll().Max(i => i.InsId);
                    board.Choose(one.Fund, one.Code);
                    // The direction is set after Choose, so each send must carry this later
                    // direction and not one set by choosing the bond.
                    board.Direct.Value = one.Direct;
                    board.Price.Value = one.Price;
                    board.Amount(one.Amount);
                    OMsgBoxUtility.LastText = null;
                    board.Send.PerformClick();
                    Assert.True(Ui.WaitFor(() => data.Equity.EquityIns.GetAll().Any(i => i.InsId > before)), one.Code + ": " + OMsgBoxUtility.LastText);
                    // For example, the second send must come back as 112831, direction 4, price
                    // 100.08 and InsAmount 200.0.
                    var stock = data.Equity.EquityInsStock.GetAll().Single(s => s.InsId > before);
                    Assert.Equal(int.Parse(one.Fund), data.Equity.EquityIns.GetAll().Single(i => i.InsId > before).FundId);
                    // The board's unit is 万元: 1 万元 = 100 张.
                    Assert.Equal(new object[] { one.Code, int.Parse(one.Direct), (double)one.Price, (double)one.Amount * 100 }, new object[] { stock.ReportCode, stock.EntrustDirection, stock.InsPrice, stock.InsAmount });
                    // Waiting for Send to be enabled again keeps the next pass from clicking while
                    // the board is still disabled.
                    Assert.True(Ui.WaitFor(() => board.Send.Enabled));
                }
            });
        }

        /// <summary>The deal-declare quotes are the Shenzhen platform's: a double-click looks bond and counterparty up in the quote's market.</summary>
        [Fact]
        public void DoubleClickedDeclareQuotePrefillsBondDirectionAndCounterparty()
        {
            Ui.Run((main, data) =>
            {
                var view = Ui.Show(main, new BondSingleInsView());
                var board = new Board(view);
                var order = Ui.Field<CommonOrderPanel>(view, "bondInsOrderPanel");
                // With fund 1002 and no bond chosen yet, three declare quotes are expected.
                Ui.Field<ComboFund>(order, "cmbFund").Value = "1002";
                Ui.Field<TabControl>(view, "tcSingle").SelectedTab = Ui.Field<TabPage>(view, "tabHQ");
                var declare = Ui.Field<OGridView>(Ui.Field<DealDeclareQuotePanel>(view, "dealDeclareQuotePanel"), "gvDealQuote");
                Assert.True(Ui.WaitFor(() => declare.RowCount == 3), "quotes: " + declare.RowCount);
                // The quote is picked by its CustomOrderNo Q0002 rather than by position.
                declare.FocusedRowHandle = Enumerable.Range(0, 3).First(r => ((DealQuoteViewEntiy)declare.GetRow(r)).CustomOrderNo == "Q0002");
                // Unlike the position panel, this double-click needs no cursor placement, so the
                // protected handler is raised straight on the inner DataGridView.
                typeof(Control).GetMethod("OnDoubleClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(declare.GridControl.Controls.OfType<DataGridView>().First(), new object[] { System.EventArgs.Empty });

                // The sell quote of 112831 from 华泰资管 (company 000002, trader T002 李华) becomes a buy at its price and quantity.
                Assert.True(Ui.WaitFor(() => Ui.Field<ComboStockHorizontal>(order, "cmbStock").StockCode == "112831"));
                // The sell quote turns into direction "3" at the quote's price 100.12.
                Assert.Equal(new object[] { "3", 100.12m }, new object[] { board.Direct.Value, board.Price.Value });
                // Only a non-zero quantity is required here, not a particular figure.
                Assert.NotEqual(0m, Ui.Field<OLabelNumericUpDown>(order, "nudNum").Value);
                Assert.Contains("华泰资管", Ui.Field<OLabelComboBox>(order, "cmbTradeSubject").Text);
                Assert.Contains("李华", Ui.Field<OLabelComboBox>(order, "cmbOpponentTrader").Text);
                // The company box selects the quote's company (its rows keyed by company code).
                var rival = Ui.Field<OTradeRivalCompany>(Ui.Field<RivalCompanySelect>(order, "cmbOpponent"), "oTradeRivalCompany");
                Assert.Equal("000002", rival.Text);
            });
        }

        [Fact]
        public void IssuerInfoFollowsTheChosenBondAndEmptiesWithoutSiblings()
        {
            Ui.Run((main, data) =>
            {
                var view = Ui.Show(main, new BondSingleInsView());
                var board = new Board(view);
                var code = Ui.Field<Control>(Ui.Field<IssuerFixedInfo>(view, "issuerFixedInfo1"), "ltxtStockCode");
                board.Choose("1001", "019547");
                // For 019547 the issuer panel's code field must end with another code, 101901.
                Assert.True(Ui.WaitFor(() => code.Text.EndsWith("101901")), code.Text);
                board.Choose("1001", "155001");
                // For 155001 the field must drop back to its bare caption with no code after it.
                Assert.True(Ui.WaitFor(() => code.Text == "证券代码:"), code.Text);
            });
        }

        [Fact]
        public void PositionsFollowTheChosenUnitAndShowTheirAvailableQuantity()
        {
            Ui.Run((main, data) =>
            {
                var view = Ui.Show(main, new BondSingleInsView());
                // The Board is built only for its constructor's wait on the fund combo.
                new Board(view);
                var fund = Ui.Field<ComboFund>(Ui.Field<CommonOrderPanel>(view, "bondInsOrderPanel"), "cmbFund");
                var grid = Ui.Field<OGridView>(Ui.Field<InsPositionPanel>(view, "insPositionPanel"), "gvPosition");
                // Rows are sorted by code and joined as code:available, so the check does not
                // depend on grid order.
                System.Func<string> rows = () => string.Join(" ", Enumerable.Range(0, grid.RowCount).Select(r => (InsPositionViewModel)grid.GetRow(r))
                    .OrderBy(p => p.StockCode).Select(p => p.StockCode + ":" + p.AvailableNum));
                fund.Value = "1001";
                // Fund 1001 must list 019547 and 155001 only, and switching to 1002 must replace
                // them with 101901 and 112831.
                Assert.True(Ui.WaitFor(() => rows() == "019547:17000 155001:5000"), rows());
                fund.Value = "1002";
                Assert.True(Ui.WaitFor(() => rows() == "101901:10000 112831:8000"), rows());
            });
        }

        [Fact]
        public void QuoteShowsTheChangeFromThePreviousClose()
        {
            Ui.Run((main, data) =>
            {
                var view = Ui.Show(main, new BondSingleInsView());
                new Board(view).Choose("1001", "019547");
                // Last 100.52 against the previous close 100.48.
                var change = Ui.Field<Control>(Ui.Field<CommonQuotationPanel>(view, "pnlQuotation"), "lblChgPct");
                // 0.040 is 100.52 − 100.48, and 0.04% is 0.040 / 100.48 × 100 ≈ 0.0398, shown to
                // two places.
                Assert.True(Ui.WaitFor(() => change.Text == "0.040 0.04%"), change.Text);
            });
        }

        /// <summary>
        /// The board's availability line takes the caption of its direction, a sell may use the position's available
        /// quantity (可用数量, not what was bought today) and a zero quantity names the buy unit (10 张) in the board's 万元.
        /// </summary>
        [Fact]
        public void TheBoardShowsTheAvailabilityOfItsDirectionAndTheBuyUnitInItsUnit()
        {
            Ui.Run((main, data) =>
            {
                var view = Ui.Show(main, new BondSingleInsView());
                var board = new Board(view);
                var quote = Ui.Field<CommonQuotationPanel>(view, "pnlQuotation");
                // The caption label and the number label are joined, so one string carries both
                // the caption and its figure.
                System.Func<string> avail = () => Ui.Field<Control>(quote, "lblavailablebamount").Text + Ui.Field<Control>(quote, "lblavailableBNum").Text;

                board.Choose("1001", "019547");
                Assert.True(Ui.WaitFor(() => avail().StartsWith("可买数量:")), avail());
                board.Price.Value = 100.5m;
                board.Amount(0);
                OMsgBoxUtility.LastText = null;
                board.Send.PerformClick();
                // 10 张 in 万元 is 10 / 100 = 0.1, the figure the zero-quantity message must end
                // with.
                Assert.EndsWith("：0.1。", OMsgBoxUtility.LastText);

                board.Direct.Value = "4";
                // 17000 is the same available quantity the position grid shows for 019547 under
                // fund 1001.
                Assert.True(Ui.WaitFor(() => avail() == "可卖数量:17000"), avail());
                board.Choose("1001", "155001");
                // The direction is set again after each Choose before the sell availability is
                // read.
                board.Direct.Value = "4";
                Assert.True(Ui.WaitFor(() => avail() == "可卖数量:5000"), avail());

                // On bond 131810 the directions "17" and "18" switch the caption to a repo amount
                // and a lending amount.
                board.Choose("1002", "131810");
                board.Direct.Value = "17";
                Assert.True(Ui.WaitFor(() => avail().StartsWith("可回购金额:")), avail());
                board.Direct.Value = "18";
                Assert.True(Ui.WaitFor(() => avail().StartsWith("可融出金额:")), avail());
            });
        }

        /// <summary>
        /// The money bar shows the unit's bonds once (no stocks) with their profit and the unit value; the bond pane shows
        /// the bond's valuation, and in the board's click-to-trade mode a typed price gives its yield.
        /// </summary>
        [Fact]
        public void MoneyBarAndBondPaneShowTheFiguresOfTheUnitAndTheBond()
        {
            Ui.Run((main, data) =>
            {
                var view = Ui.Show(main, new BondSingleInsView());
                var board = new Board(view);
                var bar = Ui.Field<MoneyBarAdaptive>(view, "moneyBar");
                // Finds the first label in the bar's first child whose text starts with the item
                // name and ": ", or null when none does.
                System.Func<string, string> item = name => bar.Controls[0].Controls.OfType<Label>().Select(l => l.Text).FirstOrDefault(t => t.StartsWith(name + ": "));
                board.Choose("1001", "019547");
                // 持仓占比 is awaited first, since it changes with the chosen bond; the other figures
                // are read once it is correct.
                Assert.True(Ui.WaitFor(() => item("持仓占比(%)") == "持仓占比(%): 4.80"), item("持仓占比(%)"));
                Assert.Equal(new[] { "股票资产: 0.00", "债券浮动盈亏: 3,100.00", "累计盈亏: 3,474.80", "单位净值: 1.00" },
                    new[] { item("股票资产"), item("债券浮动盈亏"), item("累计盈亏"), item("单位净值") });
                // Switching to 112831 under fund 1002 must change the share to 5.66.
                board.Choose("1002", "112831");
                Assert.True(Ui.WaitFor(() => item("持仓占比(%)") == "持仓占比(%): 5.66"), item("持仓占比(%)"));

                // 112831 at its valuation 100.0620 yields 4.6242 %.
                var info = Ui.Field<FixedInfo>(view, "fixedInfo1");
                // The modified duration, convexity, basis point value and remaining days of 112831
                // must show with four decimals.
                Assert.Equal(new[] { "修正久期：3.2574", "凸性：14.2201", "基点价值：0.0331", "待偿期：1339.0000天" },
                    new[] { "ltxtModifyDuration", "ltxtConvexity", "ltxtBasisValue", "ltxtRemainDays" }.Select(n => Ui.Field<Control>(info, n).Text));

                // Click-to-trade (BondOrderType.Option; its caption is hidden, so the mode is set on the board's entity).
                var order = Ui.Field<CommonOrderPanel>(view, "bondInsOrderPanel");
                // TradeType is set straight on the board's entity, as the comment above explains.
                order.InsOrderEntity.TradeType = (int)SingleInsOrderEntity.BondOrderType.Option;
                // Focusing the price, typing, then focusing Send makes the price box lose focus as
                // a user leaving it would.
                board.Price.Focus();
                board.Price.Value = 100.12m;
                board.Send.Focus();
                // Only a non-zero yield is required here, not a particular figure.
                Assert.True(Ui.WaitFor(() => Ui.Field<OLabelNumericUpDown>(order, "LabYield").Value != 0), "yield box");
                Assert.NotEqual("估值收益率：0.0000%", Ui.Field<Control>(info, "ltxtYieldValuation").Text);
            });
        }

        /// <summary>
        /// Selects a menu tab page by its field name and pumps 200 ms so the selection's handlers
        /// run before the caller reads fields.
        /// </summary>
        private static void Select(BondInsView menu, string page)
        {
            Ui.Field<ODevTabControl>(menu, "tabBondIns").SelectedTabPage = Ui.Field<XtraTabPage>(menu, page);
            Ui.Pump(200);
        }

        /// <summary>The order board of a single-product page, driven through its own controls.</summary>
        private class Board
        {
            /// <summary>
            /// The page is kept so quote buttons can be found on its quotation panel, which lies
            /// outside the order panel.
            /// </summary>
            private readonly BondSingleInsView view;
            private readonly CommonOrderPanel order;

            /// <summary>
            /// Waits until the fund combo has a DataSource, so Choose has funds to pick from.
            /// </summary>
            public Board(BondSingleInsView view)
            {
                this.view = view;
                order = Ui.Field<CommonOrderPanel>(view, "bondInsOrderPanel");
                Assert.True(Ui.WaitFor(() => Ui.Field<ComboFund>(order, "cmbFund").DataSource != null));
            }

            /// <summary>
            /// These properties read the control by name on every access rather than caching it.
            /// </summary>
            public ComboEntrustDirection Direct => Ui.Field<ComboEntrustDirection>(order, "cmbDirect");
            public OLabelNumericUpDown Price => Ui.Field<OLabelNumericUpDown>(order, "nudDirectPrice");
            public Button Send => Ui.Field<Button>(order, "btnOrder");

            /// <summary>
            /// Quote buttons live on the page's quotation panel, not on the order panel.
            /// </summary>
            public Button QuoteButton(string name) => Ui.Field<Button>(Ui.Field<CommonQuotationPanel>(view, "pnlQuotation"), name);

            /// <summary>Picks the fund (its first combi follows) and types the bond code, leaving the box as a user does.</summary>
            public void Choose(string fundId, string code) => MenuRulesTests.Choose(order, fundId, code);

            /// <summary>Types the quantity and leaves the box.</summary>
            public void Amount(decimal value) => MenuRulesTests.Amount(order, value);
        }
    }
}

/*
 * Drives the bond deal screens through their own controls and checks what they show against the
 * cache data that Ui.Run hands each test. The screens covered are the all-deal tree, the deal
 * tree, the spot deal grid, the instruction queue's deal entry, the deal quote list and the
 * instruction cancel result window. Each test creates a panel by name through BondHost.Panels,
 * shows it on the main form and reaches its private controls with Ui.Field. It then changes the
 * cache (Add, or Insert followed by a reload) and waits on Ui.WaitFor until the screen has caught
 * up. Dialogs are handled by a Ui.WhenOpen handler, registered before the click that opens them.
 * OMsgBoxUtility.LastText and InsParam.Intance are static and shared, so tests reset them before
 * relying on them or restore them afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControl.Bond;
using BRITEREX.BizControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache.EquityCache;
using BRITEREX.EquityCommon;
using BRITEREX.Menu.Ins.Bond;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace BRITEREX.Bond.Tests
{
    /// <summary>
    /// Each test starts from the same seed data: deals 6001 and 6002 (019547 and 155001),
    /// instructions 501 to 503 and their queue.
    /// </summary>
    public class DealTests
    {
        /// <summary>
        /// Builds a spot deal whose RealdealSerialNo and DealNo are both serialNo. The entrust
        /// 7001, batch 8001, fund, asset and combi are fixed, so a new deal joins the entrust of
        /// seed deal 6001 unless a test overwrites them. DealBalance is DealAmount times DealPrice:
        /// 1000 × 100.5 = 100500. The filter test varies operatorNo and schemeCode to make deals
        /// that the default view hides.
        /// </summary>
        private static SpotRealdealCache NewDeal(int serialNo, int insId, string code, int direction, int operatorNo = 1001, string schemeCode = "")
        {
            return new SpotRealdealCache
            {
                RealdealSerialNo = serialNo, DealNo = serialNo, EntrustSerialNo = 7001, BatchSerialNo = 8001, InsId = insId, FundId = 1001, AssetId = 2001,
                CombiId = 3001, MarketNo = 1, ReportCode = code, EntrustDirection = direction, DealAmount = 1000, DealPrice = 100.5, DealBalance = 100500,
                DealTime = 100000, OperatorNo = operatorNo, TradeInterfaceType = 1, SchemeCode = schemeCode,
            };
        }

        /// <summary>
        /// Collects the data record of every node, root or child, in depth-first order. It walks
        /// the child collections whatever their expansion, so group rows and their deals are both
        /// counted.
        /// </summary>
        private static List<object> Records(OTreeList tree)
        {
            var records = new List<object>();
            // Declared as null first so that the lambda can call itself through the variable for
            // the child nodes.
            Action<TreeListNodes> walk = null;
            walk = nodes => { foreach (TreeListNode n in nodes) { records.Add(tree.GetDataRecordByNode(n)); walk(n.Nodes); } };
            walk(tree.Nodes);
            return records;
        }

        /// <summary>
        /// Finds the named private Button of a form or panel and raises its click the way a user's
        /// click would, through PerformClick.
        /// </summary>
        private static void Click(object owner, string button)
        {
            Ui.Field<Button>(owner, button).PerformClick();
        }

        [Fact]
        public void DealPanelsShowTheDataDealsAndFollowANewOne()
        {
            Ui.Run((main, data) =>
            {
                // The baseline is the cache's own deal count, so the assertion holds whatever the
                // seed holds; it must not be empty.
                int start = data.Equity.SpotRealdeal.GetAll().Count;
                Assert.True(start > 0);
                var allDeal = (AllDealTreePanel)BondHost.Panels.Create("AllDealTreePanel");
                var dealTree = (DealTreePanel)BondHost.Panels.Create("DealTreePanel");
                var spotDeal = (SpotDealPanel)BondHost.Panels.Create("SpotDealPanel");
                // Three rows of 33 percent stack the panels so that all three are loaded and
                // showing at the same time.
                var table = new TableLayoutPanel { RowCount = 3, ColumnCount = 1 };
                foreach (Control panel in new Control[] { allDeal, dealTree, spotDeal })
                {
                    table.RowStyles.Add(new RowStyle(SizeType.Percent, 33));
                    panel.Dock = DockStyle.Fill;
                    table.Controls.Add(panel);
                }
                Ui.Show(main, table);
                var allTree = Ui.Field<OTreeList>(allDeal, "tlsEntrust");
                var tree = Ui.Field<OTreeList>(dealTree, "tlsEntrust");
                var grid = Ui.Field<OGridView>(spotDeal, "gvDeal");
                // All three views must reach the cache count. On failure, the message gives the
                // three counts in order: all-deal tree, deal tree, grid.
                Assert.True(Ui.WaitFor(() => allTree.AllNodesCount == start && tree.AllNodesCount == start && grid.RowCount == start),
                    allTree.AllNodesCount + " " + tree.AllNodesCount + " " + grid.RowCount);
                // The columns show the view entities' values, formatted as they declare.
                foreach (var panel in new Control[] { allDeal, dealTree })
                {
                    var panelTree = Ui.Field<OTreeList>(panel, "tlsEntrust");
                    // Single also proves that seed deal 6001 is a root in each tree and appears
                    // once. The cell value is compared as a string because the column value need
                    // not be a string.
                    var node = panelTree.Nodes.Cast<TreeListNode>().Single(n => Convert.ToString(n.GetValue(Ui.Field<OTreeListColumn>(panel, "colDealNo"))) == "6001");
                    Assert.Equal("019547", node.GetValue(Ui.Field<OTreeListColumn>(panel, "colStockCode")));
                    Assert.Equal("09:31:00", node.GetValue(Ui.Field<OTreeListColumn>(panel, "colDealTime")));
                }

                // Add goes through the cache's notification, so no reload is called: each panel
                // must pick up the deal on its own and grow by one.
                data.Equity.SpotRealdeal.Add(NewDeal(6101, 501, "019547", 1));
                Assert.True(Ui.WaitFor(() => allTree.AllNodesCount == start + 1 && tree.AllNodesCount == start + 1 && grid.RowCount == start + 1),
                    allTree.AllNodesCount + " " + tree.AllNodesCount + " " + grid.RowCount);
            });
        }

        [Fact]
        public void DealTreeSumsDealsOfOneSecurityAndDirectionUnderOneGroup()
        {
            Ui.Run((main, data) =>
            {
                var panel = Ui.Show(main, (AllDealTreePanel)BondHost.Panels.Create("AllDealTreePanel"));
                var tree = Ui.Field<OTreeList>(panel, "tlsEntrust");
                data.Equity.SpotRealdeal.Add(NewDeal(6101, 501, "019547", 1));
                // Two seed deals plus the new one. Before grouping, each deal is a node of its
                // own.
                Assert.True(Ui.WaitFor(() => tree.AllNodesCount == 3));

                // Regrouping by security and direction puts the new buy 6101 and seed deal 6001
                // (both 019547, direction 1) under one group row.
                Ui.Field<RadioButton>(panel, "rbtReportCodeAndEntrustDirect").Checked = true;
                // The group row's DealNo carries the count of merged deals ("2个合并" for two), so it
                // tells which group is ready once the regroup has run.
                Assert.True(Ui.WaitFor(() => Records(tree).OfType<SpotAllDealGroupViewEntity>().Any(g => g.DealNo == "2个合并")));
                var group = Records(tree).OfType<SpotAllDealGroupViewEntity>().Single(g => g.DealNo == "2个合并");
                Assert.Equal("019547", group.StockCode);
                // Sums of both deals: the new deal brings 1000 and 100500, so seed deal 6001
                // brings 3000 and 301500, giving 4000 and 402000.
                Assert.Equal(4000, group.DealNum);
                Assert.Equal(402000, group.DealBalance);
            });
        }

        [Fact]
        public void DealTreeFiltersHideOtherDeals()
        {
            Ui.Run((main, data) =>
            {
                var panel = Ui.Show(main, (AllDealTreePanel)BondHost.Panels.Create("AllDealTreePanel"));
                var tree = Ui.Field<OTreeList>(panel, "tlsEntrust");
                // The default filter leaves the two seed deals.
                Assert.True(Ui.WaitFor(() => tree.AllNodesCount == 2));
                // Another operator's deal and an algorithm (strategy) deal stay hidden while "all but algo" is chosen.
                data.Equity.SpotRealdeal.Add(NewDeal(6101, 501, "019547", 1, operatorNo: 1002));
                data.Equity.SpotRealdeal.Add(NewDeal(6102, 501, "019547", 1, schemeCode: "9"));
                // A hidden deal leaves nothing to wait on, so messages are pumped for a while and
                // the count is checked afterwards.
                Ui.Pump(1200);
                Assert.Equal(2, tree.AllNodesCount);

                // The deals of one instruction only.
                panel.AsynInitInsDeal(new List<int> { 502 });
                Assert.True(Ui.WaitFor(() => tree.AllNodesCount == 1));
                Assert.Equal("502", Records(tree).OfType<SpotAllDealViewEntity>().Single().InsID);

                // The query dialog: one security.
                panel.AsynInitInsDeal(new List<int>());
                Assert.True(Ui.WaitFor(() => tree.AllNodesCount == 2));
                // The handler is registered before the menu click so that it runs once QueryDeal
                // opens. It picks 155001 on market 1 and confirms.
                Ui.WhenOpen<QueryDeal>(query =>
                {
                    Ui.Field<ComboStockHorizontal>(query, "cmbStock").SelectedStockCache = data.Cache.Stock.GetPK("155001", 1, false);
                    Click(query, "btnOk");
                });
                Ui.Field<ToolStripMenuItem>(panel, "btnRightQuery").PerformClick();
                Assert.True(Ui.WaitFor(() => tree.AllNodesCount == 1));
                Assert.Equal("155001", Records(tree).OfType<SpotAllDealViewEntity>().Single().StockCode);
            });
        }

        /// <summary>
        /// Shows the instruction queue and waits until it has rows. The out parameter is copied to
        /// a local because a lambda cannot capture an out parameter.
        /// </summary>
        private static SpotInsComboTreePanel ShowInsTree(Form main, out OTreeList tree)
        {
            var panel = Ui.Show(main, (SpotInsComboTreePanel)BondHost.Panels.Create("SpotInsComboTreePanel"));
            tree = Ui.Field<OTreeList>(panel, "tlstIns");
            var t = tree;
            Assert.True(Ui.WaitFor(() => t.AllNodesCount > 0));
            return panel;
        }

        /// <summary>
        /// Walks every node and focuses the one whose instruction has insId; if several match, the
        /// last one wins. The final assertion proves a match was found, because otherwise the
        /// earlier focus stays and its id differs.
        /// </summary>
        private static void Focus(OTreeList tree, int insId)
        {
            Action<TreeListNodes> walk = null;
            walk = nodes =>
            {
                foreach (TreeListNode n in nodes)
                {
                    var ins = tree.GetDataRecordByNode(n) as ComboInsViewEntity;
                    if (ins != null && ins.InsId == insId) tree.FocusedNode = n;
                    walk(n.Nodes);
                }
            };
            walk(tree.Nodes);
            Assert.Equal(insId, ((ComboInsViewEntity)tree.GetDataRecordByNode(tree.FocusedNode)).InsId);
        }

        [Fact]
        public void DealEntryOfTheInstructionQueueReachesTheServerAndTheCache()
        {
            Ui.Run((main, data) =>
            {
                OTreeList tree;
                var panel = ShowInsTree(main, out tree);
                // Instruction 503 has exactly one stock row, with nothing dealt yet. The same
                // object is read again below to see the deal land.
                var stock = data.Equity.EquityInsStock.Get1(503).Single();
                Assert.Equal(0, stock.DealAmount);
                Focus(tree, 503);
                double entered = -1;
                // Reads the quantity the entry dialog offers and accepts it as it is. The
                // assertion after the click shows that this is the instruction's whole amount.
                Ui.WhenOpen<EditDealData>(entry =>
                {
                    entered = (double)Ui.Field<OLabelNumericUpDown>(entry, "nudDealNum").Value;
                    Click(entry, "btnOK");
                });
                Click(panel, "btnDeal");
                Assert.Equal(stock.InsAmount, entered);
                // The deal must reach the stock row and turn the instruction's status from its
                // earlier value to '7'.
                Assert.True(Ui.WaitFor(() => stock.DealAmount == entered), "deal amount " + stock.DealAmount);
                var ins = data.Equity.EquityIns.GetAll().Single(i => i.InsId == 503);
                Assert.Equal('7', ins.InsStatus);

                // Rolling back the filled amount (已成交回退) takes the entered deal back: the instruction is open again.
                Ui.Field<RadioButton>(panel, "rbtAll").PerformClick();
                Assert.True(Ui.WaitFor(() => Records(tree).OfType<ComboInsViewEntity>().Any(i => i.InsId == 503)));
                Focus(tree, 503);
                Click(panel, "btnDealBack");
                // Both effects of the deal are undone: the dealt amount goes back to 0 and the
                // status to '3'.
                Assert.True(Ui.WaitFor(() => stock.DealAmount == 0 && ins.InsStatus == '3'), "deal amount " + stock.DealAmount + " status " + ins.InsStatus);
            });
        }

        [Fact]
        public void InvalidDealEntryIsRefused()
        {
            Ui.Run((main, data) =>
            {
                OTreeList tree;
                var panel = ShowInsTree(main, out tree);
                var stock = data.Equity.EquityInsStock.Get1(503).Single();
                Focus(tree, 503);
                string tip = null;
                bool stillOpen = false;
                Ui.WhenOpen<EditDealData>(entry =>
                {
                    // A zero quantity is refused on OK. The tip text and the dialog's visibility
                    // are read right away, and Cancel then closes the dialog so that the outer
                    // click returns.
                    Ui.Field<OLabelNumericUpDown>(entry, "nudDealNum").Value = 0;
                    Click(entry, "btnOK");
                    tip = OMsgBoxUtility.LastText;
                    stillOpen = entry.Visible;
                    Click(entry, "btnCancel");
                });
                Click(panel, "btnDeal");
                // The refusal asks for a deal quantity, and the dialog stays open for a new entry.
                Assert.Equal("请输入成交数量", tip);
                Assert.True(stillOpen);
                // Time for any send to arrive. The dealt amount stays 0, so nothing was sent.
                Ui.Pump(300);
                Assert.Equal(0, stock.DealAmount);
            });
        }

        [Fact]
        public void InstructionQueueHandsTheFocusedInstructionToItsCaller()
        {
            Ui.Run((main, data) =>
            {
                // Created directly rather than through the host, so the NormalEntrust handler
                // below is the only listener.
                var panel = Ui.Show(main, new SpotInsComboTreePanel());
                var tree = Ui.Field<OTreeList>(panel, "tlstIns");
                Assert.True(Ui.WaitFor(() => tree.AllNodesCount > 0));
                var handed = new List<InsDoubleClickEventArgs>();
                panel.NormalEntrust += (s, e) => handed.Add(e);
                // OnDoubleClick is protected on Control. Calling it by reflection raises the
                // tree's DoubleClick event as a user's double-click would.
                MethodInfo doubleClick = typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);

                Focus(tree, 501);
                doubleClick.Invoke(tree, new object[] { EventArgs.Empty });
                var order = handed.Single();
                Assert.Equal(501, order.InsId);
                Assert.Equal("019547", order.StockCode);
                Assert.Equal(1, order.MarketNo);
                Assert.Equal(1, order.EntrustDirectID);
                // The event carries the focused instruction's figures: security, market, direction
                // and the 5000 still to trade.
                Assert.Equal(5000, order.InsRemainNum);

                // A finished instruction is not handed on for trading: InsStatus -1 and a tip.
                Ui.Field<RadioButton>(panel, "rbtAll").PerformClick();
                Assert.True(Ui.WaitFor(() => Records(tree).OfType<ComboInsViewEntity>().Any(i => i.InsId == 502)));
                Focus(tree, 502);
                // Cleared so that the NotNull check below proves that this double-click produced a
                // tip.
                OMsgBoxUtility.LastText = null;
                doubleClick.Invoke(tree, new object[] { EventArgs.Empty });
                // The finished instruction 502 is still handed on, a second event, but marked with
                // InsStatus -1 so that the caller does not trade it.
                Assert.Equal(2, handed.Count);
                Assert.Equal(502, handed[1].InsId);
                Assert.Equal(-1, handed[1].InsStatus);
                Assert.NotNull(OMsgBoxUtility.LastText);
            });
        }

        /// <summary>
        /// Raises the pager's link click for the named LinkLabel by calling the protected
        /// OnLinkClicked by reflection with the label's first link.
        /// </summary>
        private static void Page(Control panel, string link)
        {
            var label = Ui.Field<LinkLabel>(Ui.Field<PageControl>(panel, "pageControl1"), link);
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(label, new object[] { new LinkLabelLinkClickedEventArgs(label.Links[0]) });
        }

        /// <summary>10,050 deals, each of its own entrust: enough to turn paging on (over CNS_MIN_TOTAL), each deal a root of its own.</summary>
        private static void AddPagedDeals(BRITEREX.Cache.StubCacheData data)
        {
            // Deal numbers run from 20000 to 30049. Each deal gets its own entrust and batch
            // number, so no two deals share a parent.
            for (int i = 0; i < 10050; i++)
            {
                var deal = NewDeal(20000 + i, 501, "019547", 1);
                deal.EntrustSerialNo = deal.BatchSerialNo = 20000 + i;
                // Inserted into the cache before any panel is created, so the deals come with the
                // first load rather than one by one.
                data.Equity.SpotRealdeal.Insert(deal, true, false);
            }
        }

        [Fact]
        public void PagersOfBothDealTreesShowThePageTheyMoveTo()
        {
            Ui.Run((main, data) =>
            {
                AddPagedDeals(data);
                // Both trees are shown at once, each with its own pager, so each must move its own
                // pages.
                var allDeal = (AllDealTreePanel)BondHost.Panels.Create("AllDealTreePanel");
                var dealTree = (DealTreePanel)BondHost.Panels.Create("DealTreePanel");
                var table = new TableLayoutPanel { RowCount = 2, ColumnCount = 1 };
                foreach (Control panel in new Control[] { allDeal, dealTree })
                {
                    table.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
                    panel.Dock = DockStyle.Fill;
                    table.Controls.Add(panel);
                }
                Ui.Show(main, table);
                foreach (Control panel in new Control[] { allDeal, dealTree })
                {
                    var tree = Ui.Field<OTreeList>(panel, "tlsEntrust");
                    var column = Ui.Field<OTreeListColumn>(panel, "colDealNo");
                    // The roots shown: how many, and the first one's deal number.
                    Func<string> shown = () => tree.Nodes.Count + "@" + (tree.Nodes.Count == 0 ? "" : Convert.ToString(tree.Nodes[0].GetValue(column)));
                    // The large load gets a 60-second wait. A full page holds 1000 roots.
                    Assert.True(Ui.WaitFor(() => tree.Nodes.Count == 1000, 60000), shown());
                    string first = shown();
                    Page(panel, "localRight");
                    Assert.True(Ui.WaitFor(() => tree.Nodes.Count == 1000 && shown() != first), panel.Name + " next " + shown());
                    string second = shown();
                    // The page stays: the refresh that follows the click does not turn paging off.
                    Ui.Pump(1500);
                    Assert.Equal(second, shown());
                    Page(panel, "localTail");
                    // 10050 paged deals plus the 2 seed deals make 10052. Ten full pages of 1000
                    // leave 52 on the eleventh and last page.
                    Assert.True(Ui.WaitFor(() => tree.Nodes.Count == 52), panel.Name + " last " + shown());
                    Page(panel, "localLeft");
                    // The page before the last is the tenth, which is neither the first nor the
                    // second, so its snapshot must differ from both.
                    Assert.True(Ui.WaitFor(() => tree.Nodes.Count == 1000 && shown() != first && shown() != second), panel.Name + " previous " + shown());
                    Page(panel, "localHead");
                    Assert.True(Ui.WaitFor(() => shown() == first), panel.Name + " first " + shown());
                }
            });
        }

        [Fact]
        public void ReloadOfTheAllDealTreeKeepsItsDeals()
        {
            Ui.Run((main, data) =>
            {
                // Two seed deals before the hidden insert.
                var panel = Ui.Show(main, (AllDealTreePanel)BondHost.Panels.Create("AllDealTreePanel"));
                var tree = Ui.Field<OTreeList>(panel, "tlsEntrust");
                Assert.True(Ui.WaitFor(() => tree.AllNodesCount == 2));
                // A deal the tree has not been told of yet comes with the reload, and the empty fixed-income table's
                // reset after the spot table's takes none of the spot deals away.
                data.Equity.SpotRealdeal.Insert(NewDeal(6101, 501, "019547", 2), true, false);
                panel.RefreshData();
                Assert.True(Ui.WaitFor(() => tree.AllNodesCount == 3), tree.AllNodesCount.ToString());
                // The count is held for a while after the reload, so a later reset that empties
                // the tree would show up as a lower count.
                Ui.Pump(1200);
                Assert.Equal(3, tree.AllNodesCount);
            });
        }

        /// <summary>A match key added to the all-deal tree's controller after the load leaves the tree following new deals.</summary>
        [Fact]
        public void AllDealTreeFollowsNewDealsAfterAMatchKeyIsAdded()
        {
            Ui.Run((main, data) =>
            {
                var panel = Ui.Show(main, (AllDealTreePanel)BondHost.Panels.Create("AllDealTreePanel"));
                var tree = Ui.Field<OTreeList>(panel, "tlsEntrust");
                Assert.True(Ui.WaitFor(() => tree.AllNodesCount == 2));
                // Adds a match key for 019547 to the panel's private controller after the load, to
                // check that the existing subscription still delivers deals.
                Ui.Field<MultiCacheTreeController<IAllDealViewEntity>>(panel, "_entrustCacheView").AddMatchFunc<ISpotRealdealCache>("019547", deal => deal.ReportCode == "019547");
                data.Equity.SpotRealdeal.Add(NewDeal(6101, 501, "019547", 1));
                Assert.True(Ui.WaitFor(() => tree.AllNodesCount == 3), tree.AllNodesCount.ToString());
            });
        }

        [Fact]
        public void DealGridQueryByCodeAndDirectionShowsOnlyTheirDeals()
        {
            Ui.Run((main, data) =>
            {
                // A sell of 019547 added before the grid opens, so it comes with the load: seed
                // 6001 and 6002 plus 6101 make three rows.
                data.Equity.SpotRealdeal.Add(NewDeal(6101, 501, "019547", 2));
                var panel = Ui.Show(main, (SpotDealPanel)BondHost.Panels.Create("SpotDealPanel"));
                var grid = Ui.Field<OGridView>(panel, "gvDeal");
                // Reads each row's DetailSequnce by name through reflection and joins the values
                // in sorted order. The comparison therefore ignores the grid's row order.
                Func<string> deals = () => string.Join(",", Enumerable.Range(0, grid.RowCount).Select(i => grid.GetRow(i))
                    .Select(r => r.GetType().GetProperty("DetailSequnce").GetValue(r)).OrderBy(n => n));
                Assert.True(Ui.WaitFor(() => grid.RowCount == 3), deals());
                Ui.WhenOpen<QueryDeal>(query =>
                {
                    Ui.Field<ComboStockHorizontal>(query, "cmbStock").SelectedStockCache = data.Cache.Stock.GetPK("019547", 1, false);
                    // Direction "2" together with security 019547 keeps only the new sell, 6101.
                    Ui.Field<OMultiComboEntrustDirection>(query, "cmbDirection").Value = "2";
                    Click(query, "btnOk");
                });
                Ui.Field<ToolStripMenuItem>(panel, "btnRightQuery").PerformClick();
                Assert.True(Ui.WaitFor(() => deals() == "6101"), deals());
                // The reset brings back the deals that the query kept out.
                Ui.Field<ToolStripMenuItem>(panel, "btnReset").PerformClick();
                // After the reset, all three deals come back: the two seed deals and 6101.
                Assert.True(Ui.WaitFor(() => deals() == "6001,6002,6101"), deals());
            });
        }

        [Fact]
        public void DealTreeGroupRowShowsItsDealCount()
        {
            Ui.Run((main, data) =>
            {
                var panel = Ui.Show(main, (DealTreePanel)BondHost.Panels.Create("DealTreePanel"));
                var tree = Ui.Field<OTreeList>(panel, "tlsEntrust");
                // A second deal of the entrust 7001 that deal 6001 filled.
                data.Equity.SpotRealdeal.Add(NewDeal(6101, 501, "019547", 1));
                // Grouping by entrust puts 6001 and 6101 (both entrust 7001) under one group row,
                // whose DealNo text contains the count 2.
                Ui.Field<RadioButton>(panel, "rbtEntrustSerialNo").Checked = true;
                Assert.True(Ui.WaitFor(() => Records(tree).OfType<DealGroupViewEntity>().Any()), tree.AllNodesCount.ToString());
                Assert.Contains("2", Records(tree).OfType<DealGroupViewEntity>().Single().DealNo);
            });
        }

        [Fact]
        public void DealDeclareQuoteListShowsTheQuoteTimes()
        {
            Ui.Run((main, data) =>
            {
                var menu = Ui.Show(main, new BondInsView());
                // Selects the instruction admin page and then the single-instruction page, pumping
                // messages after each change, before the single view's controls are used.
                foreach (string page in new[] { "tabInsAdmin", "tabSingle" })
                {
                    Ui.Field<ODevTabControl>(menu, "tabBondIns").SelectedTabPage = Ui.Field<XtraTabPage>(menu, page);
                    Ui.Pump(200);
                }
                var single = Ui.Field<BondSingleInsView>(menu, "localSingleInsView");
                // The quote panel sits on the tabHQ page of the single view, so that page is
                // selected before its grid is read.
                Ui.Field<OTabControl>(single, "tcSingle").SelectedTab = Ui.Field<TabPage>(single, "tabHQ");
                var grid = Ui.Field<OGridView>(Ui.Field<DealDeclareQuotePanel>(single, "dealDeclareQuotePanel"), "gvDealQuote");
                // The quote times are joined in sorted order, so the order of the grid's rows does
                // not matter.
                Func<string> times = () => string.Join(",", Enumerable.Range(0, grid.RowCount).Select(i => ((DealQuoteViewEntiy)grid.GetRow(i)).EntrustTime).OrderBy(t => t));
                Assert.True(Ui.WaitFor(() => times() == "2024-01-05 10:05:00,2024-01-05 10:08:00,2024-01-05 10:10:00"), times());
            });
        }

        [Fact]
        public void PagedDealTreeShowsEachDealOnce()
        {
            Ui.Run((main, data) =>
            {
                AddPagedDeals(data);
                var panel = Ui.Show(main, (AllDealTreePanel)BondHost.Panels.Create("AllDealTreePanel"));
                var tree = Ui.Field<OTreeList>(panel, "tlsEntrust");
                // Paging is on with each of the 10052 deals as its own root, so the first page
                // shows 1000 roots.
                Assert.True(Ui.WaitFor(() => tree.Nodes.Count == 1000, 60000), tree.Nodes.Count.ToString());
                // A lone deal stands at the top in place of its group: the page hangs no copy of it under itself.
                Ui.Pump(1000);
                // The total node count equals the root count, so no deal also hangs as a child
                // under itself.
                Assert.Equal(1000, tree.AllNodesCount);
            });
        }

        /// <summary>The keys of the rows under a node, sorted.</summary>
        private static string Sons(OTreeList tree, TreeListNode node)
        {
            // Joins the PrimaryKey of each child of the node, sorted, e.g. "30049,30050". Sorting
            // makes the comparison independent of the child order.
            return string.Join(",", node.Nodes.Cast<TreeListNode>().Select(n => ((ITreeModelForEquity)tree.GetDataRecordByNode(n)).PrimaryKey).OrderBy(k => k));
        }

        /// <summary>The first group row of the tree, or null.</summary>
        private static TreeListNode Group(OTreeList tree)
        {
            // Only root nodes are searched. Null means the tree has no group row yet.
            return tree.Nodes.Cast<TreeListNode>().FirstOrDefault(n => tree.GetDataRecordByNode(n) is SpotAllDealGroupViewEntity);
        }

        [Fact]
        public void PagedDealTreeGroupOpensToItsDeals()
        {
            Ui.Run((main, data) =>
            {
                AddPagedDeals(data);
                // A second deal of the last entrust: with the deals summed by entrust, its group row has two deals.
                var second = NewDeal(30050, 501, "019547", 1);
                // 30049 is the last entrust that AddPagedDeals made (20000 + 10049), so that
                // entrust now has two deals and is the only one to form a group.
                second.EntrustSerialNo = second.BatchSerialNo = 30049;
                data.Equity.SpotRealdeal.Insert(second, true, false);
                var panel = Ui.Show(main, (AllDealTreePanel)BondHost.Panels.Create("AllDealTreePanel"));
                var tree = Ui.Field<OTreeList>(panel, "tlsEntrust");
                Assert.True(Ui.WaitFor(() => tree.Nodes.Count == 1000, 60000), tree.Nodes.Count.ToString());
                Ui.Field<RadioButton>(panel, "rbtEntrustSerialNo").Checked = true;
                // Waits for both the regrouped page and its group row, because the page is full
                // before the grouping has run.
                Assert.True(Ui.WaitFor(() => tree.Nodes.Count == 1000 && Group(tree) != null, 60000), tree.Nodes.Count.ToString());
                // Its "+": the group opens to its deals and the tree stays.
                Group(tree).Expanded = true;
                Ui.Pump(1000);
                Assert.Equal("30049,30050", Sons(tree, Group(tree)));
                Assert.True(Group(tree).Expanded);
            });
        }

        [Fact]
        public void UnpagedSummedDealGroupHoldsItsDealsEachOnce()
        {
            Ui.Run((main, data) =>
            {
                var panel = Ui.Show(main, (AllDealTreePanel)BondHost.Panels.Create("AllDealTreePanel"));
                var tree = Ui.Field<OTreeList>(panel, "tlsEntrust");
                // A sell of 155001 for instruction 502, the same security and direction as seed
                // deal 6002.
                data.Equity.SpotRealdeal.Add(NewDeal(6101, 502, "155001", 2));
                Assert.True(Ui.WaitFor(() => tree.AllNodesCount == 3));
                Ui.Field<RadioButton>(panel, "rbtReportCodeAndEntrustDirect").Checked = true;
                // The 155001 sells (6002, 6101) under their group row; the lone 019547 buy (6001) once, not again under itself.
                Assert.True(Ui.WaitFor(() => Group(tree) != null && Sons(tree, Group(tree)) == "6002,6101"), tree.AllNodesCount.ToString());
                Group(tree).Expanded = true;
                Ui.Pump(1000);
                Assert.Equal("6002,6101", Sons(tree, Group(tree)));
                // Four nodes: the group row, its two deals and the lone 019547 deal 6001, which
                // stands at the top once.
                Assert.Equal(4, tree.AllNodesCount);
            });
        }

        [Fact]
        public void InstructionCancelResultWindowShowsStatusCaptionsAndFormattedFigures()
        {
            Ui.Run((main, data) =>
            {
                var admin = Ui.Show(main, new InsAdmin());
                var tree = Ui.Field<OTreeList>(admin, "tlstIns");
                // UndoNeedTips lives on a shared instance, and the result window's checkbox
                // changes it. The old value is put back in finally so that other tests see it
                // unchanged.
                string tips = InsParam.Intance.UndoNeedTips;
                try
                {
                    // The cancel's tips on: the result window is shown, as the user sees it.
                    InsParam.Intance.UndoNeedTips = "1";
                    OMsgBoxUtility.AutoAnswer = null;
                    var cells = new Dictionary<string, string>();
                    // The cancel's confirmation is accepted as soon as it opens, so the flow goes
                    // on to the result window.
                    Ui.WhenOpen<BRITEREX.Menu.Ins.Common.ConfirmDialog<InsCancelConfirmViewModel>>(f => f.DialogResult = DialogResult.OK);
                    Ui.WhenOpen<ResultForm>(f =>
                    {
                        // The result window holds a single grid. Row 0's formatted cell texts are
                        // kept by column header, as the user reads them.
                        var grid = InsAdminTests.Controls(f).OfType<DataGridView>().Single();
                        foreach (DataGridViewColumn column in grid.Columns)
                            cells[column.HeaderText] = Convert.ToString(grid.Rows[0].Cells[column.Index].FormattedValue);
                        // "不再提示": the saved setting goes back to no tips.
                        InsAdminTests.Controls(f).OfType<CheckBox>().Single().Checked = true;
                        f.Close();
                    });
                    // Selects instruction 501 in the admin tree before the cancel button is
                    // clicked.
                    InsAdminTests.Select(tree, 501);
                    Ui.Field<OFlatButtonH28>(admin, "btnCancel").PerformClick();

                    // cells stays empty unless the ResultForm handler ran, so the message tells a
                    // missing window apart from a wrong value.
                    Assert.True(Ui.WaitFor(() => cells.Count > 0), "no result window");
                    Assert.Equal("已撤单", cells["指令状态"]);
                    Assert.Equal("10,000", cells["指令数量"]);
                    // The amount has two decimals and thousand separators. It matches the 10,000
                    // instruction amount at 100.50: 10,000 × 100.50 = 1,005,000.00.
                    Assert.Equal("1,005,000.00", cells["指令金额"]);
                }
                finally
                {
                    InsParam.Intance.UndoNeedTips = tips;
                }
            });
        }
    }
}

/*
 * Drives the bond entrust screens: the all-entrust tree, the spot entrust grids and the cancel,
 * conditional-cancel, amend and query dialogs they open. The tree shows the seed entrusts 7001 and
 * 7002 (spot) and 7101 (fixed income), and tests add spot orders built by Spot. Rows and Ids read
 * only the tree's visible nodes, so status filters show up as missing ids. Select sets the tree's
 * selection before a button or menu item acts on it. A dialog is handled by a Ui.WhenOpen handler
 * registered before the click that opens it. Results are checked in the cache entries and in the
 * text the rows show.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControl.Bond;
using BRITEREX.BizControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache.EquityCache;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace BRITEREX.Bond.Tests
{
    /// <summary>The entrust panels (all-entrust tree, spot entrust grids) and the cancel/amend/query dialogs they open.</summary>
    public class EntrustTests
    {
        /// <summary>
        /// Reads the visible nodes in visible order, so rows hidden by a filter or inside a
        /// collapsed parent are left out.
        /// </summary>
        private static List<IAllEntrustViewEntity> Rows(OTreeList tree)
        {
            var rows = new List<IAllEntrustViewEntity>();
            for (int i = 0; i < tree.VisibleNodesCount; i++)
            {
                rows.Add((IAllEntrustViewEntity)tree.GetDataRecordByNode(tree.GetNodeByVisibleIndex(i)));
            }
            return rows;
        }

        /// <summary>
        /// Sorted, so assertions compare the ids regardless of the tree's sort order.
        /// </summary>
        private static List<int> Ids(OTreeList tree)
        {
            return Rows(tree).Select(r => r.EntrustId).OrderBy(i => i).ToList();
        }

        private static List<int> Ids(OGridView view)
        {
            // Grid rows are read through ISpotMergeEntrustEntity, which both the spot and the
            // block entrust rows implement here, and sorted by EntrustNo.
            return Enumerable.Range(0, view.RowCount).Select(i => ((ISpotMergeEntrustEntity)view.GetRow(i)).EntrustNo).OrderBy(i => i).ToList();
        }

        /// <summary>The tree panel as the host opens it (its caller's part included), once its rows are in.</summary>
        private static OTreeList ShowTree(Form main, out AllEntrustTreePanel panel, int rows = 3)
        {
            // The default of 3 rows is the three seed entrusts. A test that adds an order before
            // opening the panel passes 4.
            panel = Ui.Show(main, (AllEntrustTreePanel)BondHost.Panels.Create("AllEntrustTreePanel"));
            var tree = Ui.Field<OTreeList>(panel, "tlsEntrust");
            Assert.True(Ui.WaitFor(() => tree.VisibleNodesCount == rows), "rows: " + tree.VisibleNodesCount);
            return tree;
        }

        /// <summary>
        /// Replaces the tree's selection with the visible nodes whose entrust id is listed. An id
        /// that is not visible is simply left out, and Selection.Set drops any earlier selection.
        /// </summary>
        internal static void Select(OTreeList tree, params int[] entrustIds)
        {
            var nodes = new List<TreeListNode>();
            for (int i = 0; i < tree.VisibleNodesCount; i++)
            {
                TreeListNode node = tree.GetNodeByVisibleIndex(i);
                if (entrustIds.Contains(((IAllEntrustViewEntity)tree.GetDataRecordByNode(node)).EntrustId))
                {
                    nodes.Add(node);
                }
            }
            tree.Selection.Set(nodes);
        }

        /// <summary>
        /// An open-order template on instruction 501, security 019547, 1000 at 100.30. The batch
        /// number is serial + 1000, so it never equals another order's serial number.
        /// </summary>
        private static SpotEntrustCache Spot(int serialNo, int direction, char status)
        {
            return new SpotEntrustCache
            {
                EntrustSerialNo = serialNo, BatchSerialNo = serialNo + 1000, InsId = 501, FundId = 1001, AssetId = 2001, CombiId = 3001,
                MarketNo = 1, ReportCode = "019547", EntrustDirection = direction, EntrustPriceType = '0', EntrustPrice = 100.30,
                EntrustAmount = 1000, EntrustStatus = status, OperatorNo = 1001, TradeInterfaceType = 1,
            };
        }

        [Fact]
        public void TreeShowsTheEntrustsOfTheDataAndFollowsANewOne()
        {
            Ui.Run((main, data) =>
            {
                AllEntrustTreePanel panel;
                OTreeList tree = ShowTree(main, out panel);
                // The fixed-income entrust 7101 stands in the same tree as the spot ones, with its
                // own code and amount.
                Assert.Equal(new[] { 7001, 7002, 7101 }, Ids(tree));
                var fixedRow = Rows(tree).Single(r => r.EntrustId == 7101);
                Assert.Equal("112831", fixedRow.ReportCode);
                Assert.Equal(1000, fixedRow.EntrustAmount);

                // Added through the cache's notification, with no reload. The tree must list 7003
                // on its own.
                data.Equity.SpotEntrust.Add(Spot(7003, 3, '4'));
                Assert.True(Ui.WaitFor(() => Ids(tree).Contains(7003)), string.Join(",", Ids(tree)));
            });
        }

        /// <summary>A tree scrolled to its right-hand columns stays there through a refresh and a focus change.</summary>
        [Fact]
        public void TreeScrolledToTheRightStaysScrolledOnARefreshAndAFocusChange()
        {
            Ui.Run((main, data) =>
            {
                AllEntrustTreePanel panel;
                OTreeList tree = ShowTree(main, out panel);
                // The tree draws its rows in a DataGridView found among its child controls. Moving
                // the current cell to the last column scrolls it to the right.
                var grid = InsAdminTests.Controls(tree).OfType<DataGridView>().First();
                grid.CurrentCell = grid.Rows[0].Cells[grid.ColumnCount - 1];   // a click (or arrow keys) on the last column
                int offset = grid.HorizontalScrollingOffset;
                Assert.True(offset > 0);

                data.Equity.SpotEntrust.Add(Spot(7003, 3, '4'));
                Assert.True(Ui.WaitFor(() => Ids(tree).Contains(7003)), string.Join(",", Ids(tree)));
                // Focuses the third visible row, so both a data change and a focus change happen
                // while the tree is scrolled.
                tree.FocusedNode = tree.GetNodeByVisibleIndex(2);
                Ui.Pump(300);
                Assert.Equal(offset, grid.HorizontalScrollingOffset);
            });
        }

        [Fact]
        public void StatusButtonsOfTheTreeHideTheOtherStatuses()
        {
            Ui.Run((main, data) =>
            {
                AllEntrustTreePanel panel;
                OTreeList tree = ShowTree(main, out panel);

                Ui.Field<RadioButton>(panel, "rbtUnfinish").Checked = true;   // 7001 部成, 7101 已报
                Assert.True(Ui.WaitFor(() => Ids(tree).SequenceEqual(new[] { 7001, 7101 })), string.Join(",", Ids(tree)));
                Ui.Field<RadioButton>(panel, "rbtFinish").Checked = true;     // 7002 已成
                Assert.True(Ui.WaitFor(() => Ids(tree).SequenceEqual(new[] { 7002 })), string.Join(",", Ids(tree)));
                Ui.Field<RadioButton>(panel, "rbtAbolish").Checked = true;    // no 废单
                // No seed entrust has the 废单 status, so the list is empty.
                Assert.True(Ui.WaitFor(() => tree.VisibleNodesCount == 0), string.Join(",", Ids(tree)));
            });
        }

        /// <summary>The single-entrust grid filters spot and block entrusts alike: 已撤 is status 9, 废单 status 5.</summary>
        [Fact]
        public void SingleEntrustGridFiltersSpotAndBlockEntrustsByStatus()
        {
            Ui.Run((main, data) =>
            {
                // Four extra orders: one spot and one block at status 9, and one spot and one
                // block at status 5. Together with the two seed spot orders, the grid shows six
                // rows.
                data.Equity.SpotEntrust.Add(Spot(7003, 1, '9'));
                data.Equity.SpotEntrust.Add(Spot(7004, 1, '5'));
                data.Equity.BulkEntrust.Add(new BulkEntrustCache { EntrustSerialNo = 7201, BatchSerialNo = 8201, FundId = 1001, AssetId = 2001, CombiId = 3001, MarketNo = 1, ReportCode = "155001", EntrustDirection = 2, EntrustAmount = 500, EntrustPrice = 101, EntrustStatus = '9', OperatorNo = 1001, TradeInterfaceType = 1 });
                data.Equity.BulkEntrust.Add(new BulkEntrustCache { EntrustSerialNo = 7202, BatchSerialNo = 8202, FundId = 1001, AssetId = 2001, CombiId = 3001, MarketNo = 1, ReportCode = "155001", EntrustDirection = 2, EntrustAmount = 500, EntrustPrice = 101, EntrustStatus = '5', OperatorNo = 1001, TradeInterfaceType = 1 });
                var panel = Ui.Show(main, (SpotSingleEntrustPanel)BondHost.Panels.Create("SpotSingleEntrustPanel"));
                var view = Ui.Field<OGridView>(panel, "gvEntrust");
                Assert.True(Ui.WaitFor(() => view.RowCount == 6), string.Join(",", Ids(view)));

                Ui.Field<RadioButton>(panel, "rbtCancel").Checked = true;
                // Each status filter keeps one spot order (70xx) and one block order (72xx), which
                // shows that both kinds of order are filtered.
                Assert.True(Ui.WaitFor(() => Ids(view).SequenceEqual(new[] { 7003, 7201 })), string.Join(",", Ids(view)));
                Ui.Field<RadioButton>(panel, "rbtAbolish").Checked = true;
                Assert.True(Ui.WaitFor(() => Ids(view).SequenceEqual(new[] { 7004, 7202 })), string.Join(",", Ids(view)));
            });
        }

        /// <summary>An order that comes just before another status button is chosen is listed when 全部 is chosen again.</summary>
        [Fact]
        public void SingleEntrustGridListsAnOrderThatCameAsAnotherStatusWasChosen()
        {
            Ui.Run((main, data) =>
            {
                var panel = Ui.Show(main, (SpotSingleEntrustPanel)BondHost.Panels.Create("SpotSingleEntrustPanel"));
                var view = Ui.Field<OGridView>(panel, "gvEntrust");
                Assert.True(Ui.WaitFor(() => view.RowCount == 2), string.Join(",", Ids(view)));
                // The order arrives and the filter changes before the grid has settled. After the
                // pump, going back to 全部 must still list 7003.
                data.Equity.SpotEntrust.Add(Spot(7003, 1, '2'));
                Ui.Field<RadioButton>(panel, "rbtCancel").Checked = true;
                Ui.Pump(1000);
                Ui.Field<RadioButton>(panel, "rbtAll").Checked = true;
                Assert.True(Ui.WaitFor(() => Ids(view).SequenceEqual(new[] { 7001, 7002, 7003 })), string.Join(",", Ids(view)));
            });
        }

        [Fact]
        public void CancelOfTwoTreeRowsIsConfirmedAndSentAndTheirStatusesChange()
        {
            Ui.Run((main, data) =>
            {
                AllEntrustTreePanel panel;
                OTreeList tree = ShowTree(main, out panel);
                Select(tree, 7001, 7101);
                // -1 stays if the confirmation never opens, so the count check also proves that
                // the dialog was shown.
                int confirmRows = -1;
                Ui.WhenOpen<MergeConfirmDialog<MergeCancelEntrustEntity>>(dialog =>
                {
                    // The dialog's private _data list holds one entry for each order to cancel,
                    // here the two selected rows.
                    confirmRows = Ui.Field<List<MergeCancelEntrustEntity>>(dialog, "_data").Count;
                    dialog.DialogResult = DialogResult.OK;
                });
                Ui.Field<Button>(panel, "btnCancel").PerformClick();

                Assert.Equal(2, confirmRows);
                // 7001 had 3000 of 5000 dealt: 部撤; 7101 nothing dealt: 已撤. The tree row shows the new status.
                Assert.True(Ui.WaitFor(() => data.Equity.SpotEntrust.GetPK(7001).EntrustStatus == '8' && data.Equity.FixedEntrust.GetPK(7101).EntrustStatus == '9'));
                // The caption is read from the cache's dictionary entry for status "9", so the
                // check holds whatever text that entry has.
                string cancelled = data.Cache.Dictionary.GetPK(40102, "9").SubDicName;
                Assert.True(Ui.WaitFor(() => Rows(tree).Single(r => r.EntrustId == 7101).Status == cancelled), Rows(tree).Single(r => r.EntrustId == 7101).Status);
            });
        }

        /// <summary>A filled or cancelled order is refused before anything is sent; an open one passes.</summary>
        [Fact]
        public void CancelOfAFinishedOrderIsRefused()
        {
            Ui.Run((main, data) =>
            {
                data.Equity.SpotEntrust.Add(Spot(7003, 1, '9'));
                AllEntrustTreePanel panel;
                OTreeList tree = ShowTree(main, out panel, 4);
                // 7002 is filled and 7003 cancelled. Each is tried alone, and "none" marks whether
                // a tip replaced it.
                foreach (int id in new[] { 7002, 7003 })
                {
                    char before = data.Equity.SpotEntrust.GetPK(id).EntrustStatus;
                    OMsgBoxUtility.LastText = "none";
                    Select(tree, id);
                    Ui.Field<Button>(panel, "btnCancel").PerformClick();
                    Ui.Pump(300);
                    // The refusal is a tip (no confirmation question), and the order keeps its status.
                    Assert.NotEqual("none", OMsgBoxUtility.LastText);
                    Assert.Equal(before, data.Equity.SpotEntrust.GetPK(id).EntrustStatus);
                }
            });
        }

        /// <summary>A conditional cancel cancels the open orders of the chosen security only.</summary>
        [Fact]
        public void ConditionalCancelCancelsTheOpenOrdersOfTheChosenSecurity()
        {
            Ui.Run((main, data) =>
            {
                AllEntrustTreePanel panel;
                ShowTree(main, out panel);
                Ui.WhenOpen<ConditionCancelOrderDialog>(dialog =>
                {
                    // 112831 on market 2 is the security of the fixed-income entrust 7101. 7001 is
                    // of 019547 and stays at '6'.
                    Ui.Field<ComboStockHorizontal>(dialog, "cmbStock").SelectedStockCache = data.Cache.Stock.GetPK("112831", 2, false);
                    dialog.DialogResult = DialogResult.OK;
                });
                Ui.Field<Button>(panel, "btnCondition").PerformClick();

                Assert.True(Ui.WaitFor(() => data.Equity.FixedEntrust.GetPK(7101).EntrustStatus == '9'));
                Assert.Equal('6', data.Equity.SpotEntrust.GetPK(7001).EntrustStatus);
            });
        }

        /// <summary>Adds the open order 7003 given, selects it in the spot entrust panel and clicks 改单 in the grid's context menu; <paramref name="inDialog"/> handles the amend dialog.</summary>
        private static void AmendInTheSpotEntrustPanel(Form main, BRITEREX.Cache.StubCacheData data, SpotEntrustCache order, Action<EntrustChangeDialog> inDialog)
        {
            data.Equity.SpotEntrust.Add(order);
            var panel = Ui.Show(main, (SpotEntrustPanel)BondHost.Panels.Create("SpotEntrustPanel"));
            var view = Ui.Field<OGridView>(panel, "gvEntrust");
            Assert.True(Ui.WaitFor(() => view.RowCount == 3));
            // The grid is a spot grid, so its three rows are the two seed orders and 7003. The row
            // is found by EntrustNo, focused and selected, so that 改单 acts on it.
            int row = Enumerable.Range(0, view.RowCount).Single(i => ((EntrustEntity)view.GetRow(i)).EntrustNo == 7003);
            view.FocusedRowHandle = row;
            view.SelectRow(row, true);
            // Registered before the menu click so that the handler runs while the amend dialog is
            // open.
            Ui.WhenOpen(inDialog);
            Ui.Field<ToolStripMenuItem>(panel, "改单ToolStripMenuItem").PerformClick();
        }

        [Fact]
        public void AmendFromTheSpotEntrustPanelSendsTheNewPrice()
        {
            Ui.Run((main, data) =>
            {
                AmendInTheSpotEntrustPanel(main, data, Spot(7003, 3, '4'), dialog =>   // an open bond buy
                {
                    var grid = Ui.Field<OGridView>(dialog, "gvEntrust");
                    // Only the price cell changes; the assertion below shows that the amount stays
                    // at 1000.
                    grid.SetRowCellValue(0, grid.Columns["EntrustPrice"], 100.80);
                    Ui.Field<Button>(dialog, "btnOks").PerformClick();
                });

                Assert.True(Ui.WaitFor(() => data.Equity.SpotEntrust.GetPK(7003).EntrustPrice == 100.80), data.Equity.SpotEntrust.GetPK(7003).EntrustPrice.ToString());
                Assert.Equal(1000, data.Equity.SpotEntrust.GetPK(7003).EntrustAmount);
            });
        }

        /// <summary>
        /// A buy of instruction 501 (price 100.50) amended to 100.80: with the box 超原价时，不委托 ticked nothing is sent;
        /// without it the order goes at the instruction price.
        /// </summary>
        [Fact]
        public void AmendAboveTheInstructionPriceIsNotSentWhenTheBoxSaysSoAndCappedOtherwise()
        {
            Ui.Run((main, data) =>
            {
                var order = Spot(7003, 3, '4');
                // Gives the order an instruction stock row, so that the amend is checked against
                // that instruction's price of 100.50.
                order.InsStockId = 1;
                string tip = null;
                AmendInTheSpotEntrustPanel(main, data, order, dialog =>
                {
                    var grid = Ui.Field<OGridView>(dialog, "gvEntrust");
                    var box = Ui.Field<OCheckBox>(dialog, "ckbOverInsPrice");
                    grid.SetRowCellValue(0, grid.Columns["EntrustPrice"], 100.80);
                    box.Checked = true;
                    // Cleared so that the tip read after the first OK belongs to that click. With
                    // the box ticked, the 100.80 order is dropped and the dialog reports that
                    // there is nothing to amend.
                    OMsgBoxUtility.LastText = null;
                    Ui.Field<Button>(dialog, "btnOks").PerformClick();
                    tip = OMsgBoxUtility.LastText;
                    box.Checked = false;
                    // Second OK, with the box cleared: the order is sent, held to the instruction
                    // price.
                    Ui.Field<Button>(dialog, "btnOks").PerformClick();
                });

                Assert.Equal("没有需要改单的委托", tip);
                // 100.80 is above the instruction's 100.50, so the order lands at 100.50.
                Assert.True(Ui.WaitFor(() => data.Equity.SpotEntrust.GetPK(7003).EntrustPrice == 100.50), data.Equity.SpotEntrust.GetPK(7003).EntrustPrice.ToString());
            });
        }

        [Fact]
        public void AmendFromTheTreesMenuSendsTheNewPrice()
        {
            Ui.Run((main, data) =>
            {
                data.Equity.SpotEntrust.Add(Spot(7003, 3, '4'));   // an open bond buy
                AllEntrustTreePanel panel;
                // Four rows: the three seed entrusts and 7003, which is then the only row
                // selected.
                OTreeList tree = ShowTree(main, out panel, 4);
                Select(tree, 7003);
                Ui.WhenOpen<EntrustChangeDialog>(dialog =>
                {
                    var grid = Ui.Field<OGridView>(dialog, "gvEntrust");
                    grid.SetRowCellValue(0, grid.Columns["EntrustPrice"], 100.80);
                    Ui.Field<Button>(dialog, "btnOks").PerformClick();
                });
                Ui.Field<ToolStripMenuItem>(panel, "改单ToolStripMenuItem").PerformClick();   // 改单 in the tree's context menu

                Assert.True(Ui.WaitFor(() => data.Equity.SpotEntrust.GetPK(7003).EntrustPrice == 100.80), data.Equity.SpotEntrust.GetPK(7003).EntrustPrice.ToString());
            });
        }

        /// <summary>An order whose business row is missing (direction 1 has none) is left out of the amend: a tip, nothing sent.</summary>
        [Fact]
        public void AmendOfAnOrderWithoutItsBusinessRowOnlyTells()
        {
            Ui.Run((main, data) =>
            {
                AllEntrustTreePanel panel;
                OTreeList tree = ShowTree(main, out panel);
                // Seed order 7001 has direction 1, which has no business row for the amend.
                Select(tree, 7001);
                OMsgBoxUtility.LastText = null;
                Ui.Field<ToolStripMenuItem>(panel, "改单ToolStripMenuItem").PerformClick();
                Ui.Pump(300);

                Assert.False(string.IsNullOrEmpty(OMsgBoxUtility.LastText));
                // Nothing to amend, so no amend dialog is left open. Only the tip is shown.
                Assert.Empty(Application.OpenForms.OfType<EntrustChangeDialog>());
                // The price and the daily amend counter are compared in one assertion, so a
                // failure shows both values at once.
                Assert.Equal(new object[] { 100.50, 0 }, new object[] { data.Equity.SpotEntrust.GetPK(7001).EntrustPrice, data.Equity.SpotEntrust.GetPK(7001).IndexDailyModify });
            });
        }

        /// <summary>
        /// The query dialog opens with its controls where its Designer places them (scaled, as the Designer asks, by the
        /// form font's size against the design font's), and offers the price types of both markets.
        /// </summary>
        [Fact]
        public void QueryPendingOpensAsDesigned()
        {
            Ui.Run((main, data) =>
            {
                // The using block disposes the dialog at the end. The menu ids come from the host,
                // as when the panel opens the dialog.
                using (var dialog = new QueryPending(true, false, false) { MenuIdList = BondHost.Panels.EntrustMenuIds })
                {
                    dialog.Show(main);
                    Ui.Pump(200);
                    // the Designer's AutoScaleDimensions are 6 x 12
                    SizeF scale = new SizeF(dialog.CurrentAutoScaleDimensions.Width / 6F, dialog.CurrentAutoScaleDimensions.Height / 12F);
                    // Each of X, Y, Width and Height, scaled, must lie within one pixel of the
                    // actual value, which allows for rounding. On failure, the message shows the
                    // designed rectangle, the scale and the actual rectangle.
                    Action<Rectangle, Rectangle> near = (designed, actual) => Assert.True(
                        Math.Abs(designed.X * scale.Width - actual.X) <= 1 && Math.Abs(designed.Y * scale.Height - actual.Y) <= 1 &&
                        Math.Abs(designed.Width * scale.Width - actual.Width) <= 1 && Math.Abs(designed.Height * scale.Height - actual.Height) <= 1,
                        designed + " x " + scale + " != " + actual);
                    Assert.Equal("挂牌查询", dialog.Text);
                    // The client area is compared as a rectangle at the origin, so only its scaled
                    // size counts.
                    near(new Rectangle(0, 0, 381, 286), new Rectangle(Point.Empty, dialog.ClientSize));
                    near(new Rectangle(14, 63, 338, 28), Ui.Field<Control>(dialog, "cmbStock").Bounds);
                    near(new Rectangle(14, 101, 338, 28), Ui.Field<Control>(dialog, "cmbDirection").Bounds);
                    near(new Rectangle(14, 139, 338, 28), Ui.Field<Control>(dialog, "cmbStatus").Bounds);
                    near(new Rectangle(14, 177, 338, 28), Ui.Field<Control>(dialog, "cmbPriceType").Bounds);
                    near(new Rectangle(202, 246, 76, 30), Ui.Field<Control>(dialog, "btnOk").Bounds);
                    near(new Rectangle(289, 246, 76, 30), Ui.Field<Control>(dialog, "btnCancel").Bounds);
                    // The price-type combo lists the price types of both markets together.
                    Assert.Equal("0,A,C,D,E,F", Ui.Field<ComboDictionary>(dialog, "cmbPriceType").Includes);
                }
            });
        }
    }
}

/*
 * Exercises the order tree, the instruction queue and the entrust and deal grids of the bond
 * library, each created by name through BondHost.Panels and shown on the main form that Ui.Run
 * passes in. Tests reach private controls and fields with Ui.Field, press buttons with
 * PerformClick, and answer dialogs through Ui.WhenOpen handlers that are registered before the
 * click that opens them. Message boxes are driven through OMsgBoxUtility: AutoAnswer sets the
 * reply and LastText holds the last text shown. Each test then changes the caches in data and
 * polls with Ui.WaitFor until the views or the cached order statuses reach the expected state.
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
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace BRITEREX.Bond.Tests
{
    /// <summary>
    /// Rules of the order and instruction trees and the dialogs they open: which orders a cancel takes, the confirmation
    /// of several orders, batch rows and their sums, the conditional cancel, the instruction queue's filters and
    /// cancel, and the deal entry.
    /// </summary>
    public class TreeRulesTests
    {
        /// <summary>A text of the library's own resources (their names are hidden, so the tip is taken as the code takes it).</summary>
        private static string Tip(string name)
        {
            // The generated Resources class and its properties are internal static, hence
            // BindingFlags.NonPublic. A wrong name makes GetProperty return null, and the call
            // then throws NullReferenceException.
            Type resources = typeof(AllEntrustTreePanel).Assembly.GetType("BRITEREX.BizControl.Bond.Properties.Resources");
            return (string)resources.GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        /// <summary>
        /// Walks the tree depth-first and returns the data record of every node, parents before
        /// their children. With topOnly, only root nodes are returned, which is how the batch test
        /// sees batch rows without the orders under them. An empty tree gives an empty list.
        /// </summary>
        private static List<object> Records(OTreeList tree, bool topOnly = false)
        {
            var records = new List<object>();
            // The delegate is declared null first so that the lambda can refer to itself and
            // recurse into child nodes.
            Action<TreeListNodes> walk = null;
            walk = nodes =>
            {
                foreach (TreeListNode n in nodes)
                {
                    records.Add(tree.GetDataRecordByNode(n));
                    if (!topOnly) walk(n.Nodes);
                }
            };
            walk(tree.Nodes);
            return records;
        }

        /// <summary>
        /// Collects every node at any depth whose record passes the filter and makes that list the
        /// tree's selection, so a filter that matches nothing leaves nothing selected.
        /// </summary>
        private static void Select(OTreeList tree, Func<object, bool> which)
        {
            var nodes = new List<TreeListNode>();
            Action<TreeListNodes> walk = null;
            walk = list => { foreach (TreeListNode n in list) { if (which(tree.GetDataRecordByNode(n))) nodes.Add(n); walk(n.Nodes); } };
            walk(tree.Nodes);
            tree.Selection.Set(nodes);
        }

        /// <summary>
        /// Records that are not IAllEntrustViewEntity, such as batch rows, never match.
        /// </summary>
        private static void SelectIds(OTreeList tree, params int[] entrustIds)
        {
            Select(tree, r => r is IAllEntrustViewEntity && entrustIds.Contains(((IAllEntrustViewEntity)r).EntrustId));
        }

        /// <summary>
        /// Finds a private Button field by name and calls PerformClick. A button that cannot be
        /// selected (hidden or disabled) does not raise Click, which is why several tests first
        /// assert that a button is visible.
        /// </summary>
        private static void Click(object owner, string name)
        {
            Ui.Field<Button>(owner, name).PerformClick();
        }

        /// <summary>
        /// Creates the order tree panel by name, shows it, and waits until the tree holds at least
        /// three nodes: the data's own orders 7001, 7002 and 7101, as later tests list them.
        /// </summary>
        private static OTreeList ShowEntrustTree(Form main, out AllEntrustTreePanel panel)
        {
            panel = Ui.Show(main, (AllEntrustTreePanel)BondHost.Panels.Create("AllEntrustTreePanel"));
            var tree = Ui.Field<OTreeList>(panel, "tlsEntrust");
            Assert.True(Ui.WaitFor(() => tree.AllNodesCount >= 3), "rows: " + tree.AllNodesCount);
            return tree;
        }

        /// <summary>
        /// Builds a spot order of 019547 for instruction 501. EntrustId is serialNo % 100 (7011
        /// gives 11), the entrusted balance is amount × 100.30 and the deal balance is dealt ×
        /// 100.20. For example, 2000 with 500 dealt gives 200600 entrusted and 50100 dealt.
        /// </summary>
        private static SpotEntrustCache Spot(int serialNo, int batchNo, int direction, char status, double amount = 1000, double dealt = 0)
        {
            return new SpotEntrustCache
            {
                EntrustSerialNo = serialNo, EntrustId = serialNo % 100, BatchSerialNo = batchNo, InsId = 501, InsStockId = 1, FundId = 1001, AssetId = 2001, CombiId = 3001,
                MarketNo = 1, ReportCode = "019547", EntrustDirection = direction, EntrustPriceType = '0', EntrustPrice = 100.30,
                EntrustAmount = amount, EntrustBalance = amount * 100.30, EntrustStatus = status, OperatorNo = 1001,
                TotalDealAmount = dealt, TotalDealBalance = dealt * 100.20, TradeInterfaceType = 1,
            };
        }

        /// <summary>
        /// Builds an order on the fixed platform for instruction 504 and code 112831. Every call
        /// gives 500 at 100.10 with balance 50050 (500 × 100.10); only the serial and batch numbers
        /// differ.
        /// </summary>
        private static FixedEntrustCache Fixed(int serialNo, int batchNo)
        {
            return new FixedEntrustCache
            {
                EntrustSerialNo = serialNo, EntrustId = serialNo % 100, BatchSerialNo = batchNo, InsId = 504, FundId = 1002, AssetId = 2002, CombiId = 3002, MarketNo = 2,
                ReportCode = "112831", EntrustDirection = 3, EntrustPriceType = '0', EntrustPrice = 100.10, EntrustAmount = 500,
                EntrustBalance = 50050, EntrustStatus = '4', OperatorNo = 1001, TradeInterfaceType = 1,
            };
        }

        /// <summary>
        /// Of a selection of an open and a filled order, only the open one is offered: alone, it is asked for by a yes/no
        /// question (not the list dialog); "no" sends nothing, "yes" cancels it and leaves the filled one as it was.
        /// </summary>
        [Fact]
        public void CancelOfAnOpenAndAFilledOrderAsksOnlyForTheOpenOne()
        {
            Ui.Run((main, data) =>
            {
                AllEntrustTreePanel panel;
                OTreeList tree = ShowEntrustTree(main, out panel);
                bool listShown = false;
                // Registered before any click, so if the list dialog opens it is cancelled at once
                // and flagged; listShown must stay false because only one order is offered.
                Ui.WhenOpen<MergeConfirmDialog<MergeCancelEntrustEntity>>(dialog => { listShown = true; dialog.DialogResult = DialogResult.Cancel; });
                SelectIds(tree, 7001, 7002);

                // Clearing LastText first means the text read after the click comes from this
                // click only.
                OMsgBoxUtility.AutoAnswer = DialogResult.No;
                OMsgBoxUtility.LastText = null;
                Click(panel, "btnCancel");
                string question = OMsgBoxUtility.LastText;
                Assert.Contains("7001", question);
                Assert.DoesNotContain("7002", question);
                // Gives any asynchronous send time to arrive before checking that 7001 still has
                // its earlier status.
                Ui.Pump(300);
                Assert.False(listShown);
                Assert.Equal('6', data.Equity.SpotEntrust.GetPK(7001).EntrustStatus);

                // The same click answered OK now sends the cancel, and only 7001's status moves.
                OMsgBoxUtility.AutoAnswer = DialogResult.OK;
                Click(panel, "btnCancel");
                Assert.True(Ui.WaitFor(() => data.Equity.SpotEntrust.GetPK(7001).EntrustStatus == '8'));
                Assert.Equal('7', data.Equity.SpotEntrust.GetPK(7002).EntrustStatus);
                Assert.False(listShown);
            });
        }
        /// <summary>
        /// Several orders are confirmed in the list dialog: its Cancel sends nothing; its OK with "don't ask again" ticked
        /// cancels them and tells the panel's owner that the confirmation is no longer wanted.
        /// </summary>
        [Fact]
        public void ConfirmationListCancelsNothingOnCancelAndReportsDontAskAgain()
        {
            Ui.Run((main, data) =>
            {
                // A third open order, so that two open orders are selected and the list dialog is
                // used instead of the yes/no question.
                data.Equity.SpotEntrust.Add(Spot(7003, 8003, 1, '4'));
                AllEntrustTreePanel panel;
                OTreeList tree = ShowEntrustTree(main, out panel);
                var told = new List<bool>();
                // Records each show value that the panel passes to its owner; the type argument is
                // ignored.
                panel.NoMoreTipChangedEvent += (type, show) => told.Add(show);
                Assert.True(Ui.WaitFor(() => Records(tree).OfType<IAllEntrustViewEntity>().Any(r => r.EntrustId == 7003)));
                SelectIds(tree, 7001, 7003);

                int rows = 0;
                Ui.WhenOpen<MergeConfirmDialog<MergeCancelEntrustEntity>>(dialog =>
                {
                    // _data is the dialog's private list of rows; two rows means one for each
                    // selected open order.
                    rows = Ui.Field<List<MergeCancelEntrustEntity>>(dialog, "_data").Count;
                    // The button field is named btnCancle as it stands in the dialog.
                    Click(dialog, "btnCancle");
                });
                Click(panel, "btnCancel");
                Assert.Equal(2, rows);
                Ui.Pump(300);
                Assert.Equal('6', data.Equity.SpotEntrust.GetPK(7001).EntrustStatus);
                Assert.Equal('4', data.Equity.SpotEntrust.GetPK(7003).EntrustStatus);
                // A cancelled dialog must neither change a status nor raise NoMoreTipChangedEvent.
                Assert.Empty(told);

                Ui.WhenOpen<MergeConfirmDialog<MergeCancelEntrustEntity>>(dialog =>
                {
                    // Ticking the box before OK makes the panel raise the event once with show
                    // false, checked below as { false }.
                    Ui.Field<CheckBox>(dialog, "cbNeedTips").Checked = true;
                    Click(dialog, "btnOk");
                });
                Click(panel, "btnCancel");
                Assert.True(Ui.WaitFor(() => data.Equity.SpotEntrust.GetPK(7001).EntrustStatus == '8' && data.Equity.SpotEntrust.GetPK(7003).EntrustStatus == '9'));
                Assert.Equal(new[] { false }, told);
            });
        }

        /// <summary>
        /// Orders of one batch stand under one batch row, which sums their amounts (pending = entrusted - dealt, the
        /// average price from their deals) and shows their instruction. Batch rows are cancelled with all their orders,
        /// spot and fixed alike, whether selected alone, double-clicked or taken by "cancel all".
        /// </summary>
        [Fact]
        public void BatchRowsSumTheirOrdersAndAreCancelledWithThem()
        {
            Ui.Run((main, data) =>
            {
                // The data's own orders finished, so that the unfinished view shows the batches only.
                var spotRow = (SpotEntrustCache)data.Equity.SpotEntrust.GetPK(7001);
                spotRow.EntrustStatus = '8';
                data.Equity.SpotEntrust.Update(spotRow);
                var fixedRow = (FixedEntrustCache)data.Equity.FixedEntrust.GetPK(7101);
                fixedRow.EntrustStatus = '9';
                data.Equity.FixedEntrust.Update(fixedRow);
                // A deal of 500 at 100.20 for order 7011 of batch 8011, the first serial and batch
                // numbers the loop below gives out.
                data.Equity.SpotRealdeal.Add(new SpotRealdealCache
                {
                    RealdealSerialNo = 6101, DealNo = 6101, EntrustSerialNo = 7011, BatchSerialNo = 8011, InsId = 501, FundId = 1001, AssetId = 2001,
                    CombiId = 3001, MarketNo = 1, ReportCode = "019547", EntrustDirection = 1, DealAmount = 500, DealPrice = 100.20, DealBalance = 50100,
                    OperatorNo = 1001, TradeInterfaceType = 1,
                });
                AllEntrustTreePanel panel;
                OTreeList tree = ShowEntrustTree(main, out panel);
                // The unfinished view hides the finished orders above, so only the batch rows
                // built by each pass remain at the top level.
                Ui.Field<RadioButton>(panel, "rbtUnfinish").Checked = true;
                // A WinForms timer that ticks every 50 ms and clicks OK on the first visible
                // merge-confirm dialog, so each cancel path is confirmed without its own handler.
                // TestEnded disposes it so that it stops ticking after the test.
                var confirm = new Timer { Interval = 50 };
                confirm.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<MergeConfirmDialog<MergeCancelEntrustEntity>>().FirstOrDefault(f => f.Visible);
                    if (dialog != null) Click(dialog, "btnOk");
                };
                Ui.TestEnded += confirm.Dispose;
                confirm.Start();
                // OnDoubleClick is protected; invoking it raises the tree's DoubleClick with no
                // mouse input.
                MethodInfo doubleClick = typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);

                // Three ways of cancelling. Each runs on a fresh spot batch and a fresh fixed
                // batch created in its own pass.
                var ways = new Dictionary<string, Action>
                {
                    { "selected", () => { Select(tree, r => r is SpotAllEntrustGroupViewEntity || r is FixedAllEntrustGroupViewEntity); Click(panel, "btnCancel"); } },
                    { "double-clicked", () =>
                        {
                            Select(tree, r => r is SpotAllEntrustGroupViewEntity);
                            doubleClick.Invoke(tree, new object[] { EventArgs.Empty });
                            Select(tree, r => r is FixedAllEntrustGroupViewEntity);
                            doubleClick.Invoke(tree, new object[] { EventArgs.Empty });
                        } },
                    { "cancel all", () => Click(panel, "btnCancelAll") },
                };
                // serial moves by 2 and batchNo by 1 per pass. The second pass uses spot 7013 and
                // 7014, fixed 7113 and 7114, and batches 8012 and 8112.
                int serial = 7011, batchNo = 8011;
                foreach (var way in ways)
                {
                    // Spot orders share one batch, and fixed orders share batch batchNo + 100, so
                    // each pass adds exactly one batch row of each kind.
                    int[] spot = { serial, serial + 1 }, fixd = { serial + 100, serial + 101 };
                    data.Equity.SpotEntrust.Add(Spot(spot[0], batchNo, 1, '4'));
                    // The second spot order has 2000 entrusted and 500 dealt; the first has 1000
                    // and nothing dealt.
                    data.Equity.SpotEntrust.Add(Spot(spot[1], batchNo, 1, '6', 2000, 500));
                    data.Equity.FixedEntrust.Add(Fixed(fixd[0], batchNo + 100));
                    data.Equity.FixedEntrust.Add(Fixed(fixd[1], batchNo + 100));
                    serial += 2;
                    batchNo++;
                    // Waits for exactly one spot and one fixed batch row at the top level. On
                    // failure, the message lists the type of each top-level record.
                    Assert.True(Ui.WaitFor(() => Records(tree, true).Count == 2 && Records(tree, true).OfType<SpotAllEntrustGroupViewEntity>().Any()
                        && Records(tree, true).OfType<FixedAllEntrustGroupViewEntity>().Any()), way.Key + ": " + string.Join(",", Records(tree, true).Select(r => r.GetType().Name)));
                    if (way.Key == "selected")
                    {
                        var batch = Records(tree, true).OfType<SpotAllEntrustGroupViewEntity>().Single();
                        // The sums trace as 1000 + 2000 = 3000 entrusted, 500 dealt, pending 3000
                        // − 500 = 2500 and average 50100 / 500 = 100.20. InsId 501 comes from Spot
                        // and 504 from Fixed.
                        Assert.Equal(3000, batch.EntrustAmount);
                        Assert.Equal(500, batch.DealAmount);
                        Assert.Equal(50100, batch.DealBalance);
                        Assert.Equal(2500, batch.PendingNum);
                        Assert.Equal(100.20, batch.DealAvgPrice, 6);
                        Assert.Equal(501, batch.InsId);
                        Assert.Equal(504, Records(tree, true).OfType<FixedAllEntrustGroupViewEntity>().Single().InsId);
                    }

                    // Cleared so that, if the statuses never change, the failure message shows the
                    // text this pass's cancel produced.
                    OMsgBoxUtility.LastText = null;
                    way.Value();
                    Assert.True(Ui.WaitFor(() => data.Equity.SpotEntrust.GetPK(spot[0]).EntrustStatus == '9' && data.Equity.SpotEntrust.GetPK(spot[1]).EntrustStatus == '8'
                        && fixd.All(id => data.Equity.FixedEntrust.GetPK(id).EntrustStatus == '9')), way.Key + ": " + OMsgBoxUtility.LastText);
                    // Waits for the batch rows to leave, so the next pass's check for two rows
                    // counts only its own batches.
                    Assert.True(Ui.WaitFor(() => Records(tree, true).Count == 0), way.Key);
                }
            });
        }

        /// <summary>
        /// The conditional cancel needs a security or a direction (with neither it tips and stays open); a direction alone
        /// cancels the open orders of that direction and no other.
        /// </summary>
        [Fact]
        public void ConditionalCancelNeedsASecurityOrADirectionAndTakesTheDirection()
        {
            Ui.Run((main, data) =>
            {
                // An open order in direction 2; choosing direction 1 must leave it as it is.
                data.Equity.SpotEntrust.Add(Spot(7003, 8003, 2, '4'));
                AllEntrustTreePanel panel;
                ShowEntrustTree(main, out panel);
                string tip = null;
                bool stillOpen = false;
                // The first OK, with neither a security nor a direction chosen, must only tip and
                // leave the dialog visible with DialogResult None. Then direction "1" is chosen
                // and OK pressed again.
                Ui.WhenOpen<ConditionCancelOrderDialog>(dialog =>
                {
                    OMsgBoxUtility.LastText = null;
                    Click(dialog, "btnOk");
                    tip = OMsgBoxUtility.LastText;
                    stillOpen = dialog.Visible && dialog.DialogResult == DialogResult.None;
                    Ui.Field<ComboEntrustDirection>(dialog, "cmbEntrust").Value = "1";
                    Click(dialog, "btnOk");
                });
                Click(panel, "btnCondition");

                Assert.Equal("代码和买卖方向至少需要选择一个", tip);
                Assert.True(stillOpen);
                Assert.True(Ui.WaitFor(() => data.Equity.SpotEntrust.GetPK(7001).EntrustStatus == '8'));
                // The pump lets any late cancel arrive before checking that 7003 and the fixed
                // 7101 are unchanged.
                Ui.Pump(300);
                Assert.Equal('4', data.Equity.SpotEntrust.GetPK(7003).EntrustStatus);
                Assert.Equal('4', data.Equity.FixedEntrust.GetPK(7101).EntrustStatus);
            });
        }
        /// <summary>
        /// Creates the instruction queue panel by name and waits for its tree to hold a node.
        /// </summary>
        private static SpotInsComboTreePanel ShowQueue(Form main, out OTreeList tree)
        {
            var panel = Ui.Show(main, (SpotInsComboTreePanel)BondHost.Panels.Create("SpotInsComboTreePanel"));
            tree = Ui.Field<OTreeList>(panel, "tlstIns");
            // An out parameter cannot be used inside a lambda, so the wait reads a local copy.
            var t = tree;
            Assert.True(Ui.WaitFor(() => t.AllNodesCount > 0));
            return panel;
        }

        /// <summary>
        /// The distinct instruction ids of every node, sorted as numbers and joined with commas,
        /// for example "501,503"; an empty tree gives "".
        /// </summary>
        private static string InsIds(OTreeList tree)
        {
            return string.Join(",", Records(tree).OfType<ComboInsViewEntity>().Select(i => i.InsId).Distinct().OrderBy(i => i));
        }

        /// <summary>
        /// The ids of the checked nodes in the order GetAllCheckedNodes returns them; the cast
        /// assumes every checked node holds a ComboInsViewEntity.
        /// </summary>
        private static string TickedInsIds(OTreeList tree)
        {
            return string.Join(",", tree.GetAllCheckedNodes().Select(n => ((ComboInsViewEntity)tree.GetDataRecordByNode(n)).InsId));
        }

        /// <summary>
        /// The queue's status buttons follow an instruction's progress: entrust unfinished below 100% entrusted, entrust
        /// finished once fully entrusted but not dealt, deal finished once fully dealt (or completed), cancelled alone
        /// under 已撤单. (Of the data, 501 and 503 are open, 502 completed; 504 and 505 are for market 2 only.)
        /// </summary>
        [Fact]
        public void QueueStatusButtonsFollowTheProgressOfAnInstruction()
        {
            Ui.Run((main, data) =>
            {
                OTreeList tree;
                var panel = ShowQueue(main, out tree);
                // Clicks the radio button again on each poll, so the filter is reapplied after
                // cache changes, until the ids match or 3000 ms pass.
                Func<string, string, bool> shows = (radio, ids) => Ui.WaitFor(() =>
                {
                    Ui.Field<RadioButton>(panel, radio).PerformClick();
                    return InsIds(tree) == ids;
                }, 3000);
                // Builds the failure message from the radio button's name and the ids shown at
                // that moment.
                Func<string, string> now = radio => radio + ": " + InsIds(tree);
                Assert.True(shows("rbtEntrustUnfinish", "501,503"), now("rbtEntrustUnfinish"));
                Assert.True(shows("rbtEntrustFinish", ""), now("rbtEntrustFinish"));
                Assert.True(shows("rbtDealFinish", "502"), now("rbtDealFinish"));
                Assert.True(shows("rbtCancel", ""), now("rbtCancel"));

                // Get1(501) must hold exactly one stock row, or Single throws. Raising its
                // entrusted amount to 10000 moves 501 from the unfinished list to the
                // entrust-finished list.
                var stock = (EquityInsStockCache)data.Equity.EquityInsStock.Get1(501).Single();
                stock.EntrustAmount = 10000;
                data.Equity.EquityInsStock.Update(stock);
                Assert.True(shows("rbtEntrustFinish", "501"), now("rbtEntrustFinish"));
                Assert.True(shows("rbtEntrustUnfinish", "503"), now("rbtEntrustUnfinish"));

                // With the dealt amount also at 10000, 501 joins 502 under deal finished and
                // leaves entrust finished.
                stock.DealAmount = 10000;
                data.Equity.EquityInsStock.Update(stock);
                Assert.True(shows("rbtDealFinish", "501,502"), now("rbtDealFinish"));
                Assert.True(shows("rbtEntrustFinish", ""), now("rbtEntrustFinish"));

                // Changing the instruction's own status moves 501 under the cancelled button
                // alone, while rbtAll still shows all three.
                var ins = (EquityInsCache)data.Equity.EquityIns.GetAll().Single(i => i.InsId == 501);
                ins.InsStatus = '6';
                data.Equity.EquityIns.Update(ins);
                Assert.True(shows("rbtCancel", "501"), now("rbtCancel"));
                Assert.True(shows("rbtDealFinish", "502"), now("rbtDealFinish"));
                Assert.True(shows("rbtAll", "501,502,503"), now("rbtAll"));
            });
        }

        /// <summary>
        /// The queue, as its caller opens it, offers 撤单: it takes the open orders of the ticked executable instructions; with nothing ticked, or only a
        /// completed instruction ticked, it tips and sends nothing.
        /// </summary>
        [Fact]
        public void QueueCancelTakesTheOpenOrdersOfTheTickedExecutableInstructions()
        {
            Ui.Run((main, data) =>
            {
                OTreeList tree;
                var panel = ShowQueue(main, out tree);
                Assert.True(Ui.Field<Button>(panel, "btnCancel").Visible);   // its caller offers the cancel
                Ui.Field<RadioButton>(panel, "rbtAll").PerformClick();
                Assert.True(Ui.WaitFor(() => InsIds(tree) == "501,502,503"), InsIds(tree));
                // Sets Checked on every node: true only for the listed ids and false for all
                // others, so each call replaces the previous ticks.
                Action<int[]> tick = ids =>
                {
                    Action<TreeListNodes> walk = null;
                    walk = nodes =>
                    {
                        foreach (TreeListNode n in nodes)
                        {
                            var ins = tree.GetDataRecordByNode(n) as ComboInsViewEntity;
                            n.Checked = ins != null && ids.Contains(ins.InsId);
                            walk(n.Nodes);
                        }
                    };
                    walk(tree.Nodes);
                };

                OMsgBoxUtility.LastText = null;
                Click(panel, "btnCancel");
                // With nothing ticked, the library's own tip is shown; the test reads it through
                // Tip.
                Assert.Equal(Tip("TipInsPanelNoCheckedInsToCancel"), OMsgBoxUtility.LastText);
                tick(new[] { 502 });
                Click(panel, "btnCancel");
                // 502 is completed, so ticking it alone leaves nothing to cancel, and the other
                // tip is shown.
                Assert.Equal(Tip("TipInsPanelNoDirectInsToCancel"), OMsgBoxUtility.LastText);

                tick(new[] { 501, 503 });
                Click(panel, "btnCancel");
                // 501's open order 7001 moves; 7002 and the fixed 7101 keep their statuses.
                Assert.True(Ui.WaitFor(() => data.Equity.SpotEntrust.GetPK(7001).EntrustStatus == '8'), OMsgBoxUtility.LastText);
                Assert.Equal('7', data.Equity.SpotEntrust.GetPK(7002).EntrustStatus);
                Assert.Equal('4', data.Equity.FixedEntrust.GetPK(7101).EntrustStatus);
            });
        }

        /// <summary>
        /// Every queue row has the same (hidden) key, so a tick is not kept by it: ticked 501, an order of 503 refreshes the
        /// queue, only 501 stays ticked and 撤单 cancels 501's open order, not 503's.
        /// </summary>
        [Fact]
        public void QueueRefreshKeepsOnlyTheTickedInstructionTicked()
        {
            Ui.Run((main, data) =>
            {
                OTreeList tree;
                var panel = ShowQueue(main, out tree);
                Ui.Field<RadioButton>(panel, "rbtAll").PerformClick();
                Assert.True(Ui.WaitFor(() => InsIds(tree) == "501,502,503"), InsIds(tree));
                // The first root node is kept by reference. When the queue is rebuilt, a new node
                // takes its place, which the wait below detects.
                object first = tree.Nodes.FirstNode;
                Node(tree, Records(tree).OfType<ComboInsViewEntity>().Single(i => i.InsId == 501)).Checked = true;
                // Order 7008 is given to instruction 503, and 503's stock row is updated so that
                // the queue refreshes.
                var order = Spot(7008, 8008, 18, '4');
                order.InsId = 503;
                data.Equity.SpotEntrust.Add(order);
                var stock = (EquityInsStockCache)data.Equity.EquityInsStock.Get1(503).Single();
                stock.EntrustAmount = 1000;
                data.Equity.EquityInsStock.Update(stock);
                Assert.True(Ui.WaitFor(() => tree.Nodes.FirstNode != first), "no refresh");
                // After the rebuild only 501 is ticked, so the cancel that follows reaches 7001
                // and leaves 503's 7008 open.
                Assert.Equal("501", TickedInsIds(tree));
                Click(panel, "btnCancel");
                Assert.True(Ui.WaitFor(() => data.Equity.SpotEntrust.GetPK(7001).EntrustStatus == '8'), OMsgBoxUtility.LastText);
                Assert.Equal('4', data.Equity.SpotEntrust.GetPK(7008).EntrustStatus);
            });
        }

        /// <summary>
        /// A tick stays on its instruction when another row leaves the queue: of 501, 503 and 506 (open orders 7008 of 503, 7009
        /// of 506), 503 ticked, 501 leaves 委托未完成; 503 stays ticked, 506 is not, and 撤单 cancels 7008, not 7009.
        /// </summary>
        [Fact]
        public void QueueTickStaysOnItsInstructionWhenARowLeaves()
        {
            Ui.Run((main, data) =>
            {
                // Instruction 506 has 2000 ordered and 1000 entrusted, so it stays under 委托未完成
                // with 501 and 503.
                data.Equity.EquityInsStock.Add(new EquityInsStockCache { InsId = 506, InsStockId = 1, FundId = 1001, AssetId = 2001, CombiId = 3001, MarketNo = 1, ReportCode = "019547", StockType = 4, EntrustDirection = 1, InsAmount = 2000, InsPrice = 100.5, InsBalance = 201000, EntrustAmount = 1000 });
                data.Equity.EquityIns.Add(new EquityInsCache { InsId = 506, FundId = 1001, AssetId = 2001, CombiId = 3001, InsType = '1', InsDisplayType = ':', InsStatus = '3', InsTargetType = '1', InstrTargetValue = 2000, InsBeginDate = 20240105, InsEndDate = 20240105, DirectOperator = 1002, TradeOperator = 1001, MarketNoList = "1", InsBatchSerialNo = 9006 });
                var order = Spot(7008, 8008, 18, '4');
                order.InsId = 503;
                data.Equity.SpotEntrust.Add(order);
                order = Spot(7009, 8009, 1, '4');
                order.InsId = 506;
                data.Equity.SpotEntrust.Add(order);
                OTreeList tree;
                var panel = ShowQueue(main, out tree);
                Ui.Field<RadioButton>(panel, "rbtEntrustUnfinish").PerformClick();
                Assert.True(Ui.WaitFor(() => InsIds(tree) == "501,503,506"), InsIds(tree));
                Node(tree, Records(tree).OfType<ComboInsViewEntity>().Single(i => i.InsId == 503)).Checked = true;
                // Raising 501's entrusted amount to 10000 takes it out of 委托未完成, so its row leaves
                // while 503 stays ticked.
                var stock = (EquityInsStockCache)data.Equity.EquityInsStock.Get1(501).Single();
                stock.EntrustAmount = 10000;
                data.Equity.EquityInsStock.Update(stock);
                Assert.True(Ui.WaitFor(() => InsIds(tree) == "503,506"), InsIds(tree));
                Assert.Equal("503", TickedInsIds(tree));
                Click(panel, "btnCancel");
                Assert.True(Ui.WaitFor(() => data.Equity.SpotEntrust.GetPK(7008).EntrustStatus == '9'), OMsgBoxUtility.LastText);
                Assert.Equal('4', data.Equity.SpotEntrust.GetPK(7009).EntrustStatus);
            });
        }

        /// <summary>
        /// A rollback of deals never entered (已成交回退 of 503) fails; the result window sizes its columns to their texts, so
        /// the reason is shown whole.
        /// </summary>
        [Fact]
        public void DealRollbackResultWindowShowsItsWholeTexts()
        {
            Ui.Run((main, data) =>
            {
                OTreeList tree;
                var panel = ShowQueue(main, out tree);
                // 503 is focused because the rollback acts on it and it has no entered deals.
                tree.FocusedNode = Node(tree, Records(tree).OfType<ComboInsViewEntity>().Single(i => i.InsId == 503));
                string text = null;
                int width = 0, needed = 0;
                Ui.WhenOpen<ResultForm>(f =>
                {
                    // The pump lets the result grid lay out its columns before they are measured.
                    Ui.Pump(300);
                    // The result window holds exactly one DataGridView; Single throws otherwise.
                    var grid = InsAdminTests.Controls(f).OfType<DataGridView>().Single();
                    text = Convert.ToString(grid.Rows[0].Cells["ErrorInfo"].FormattedValue);
                    width = grid.Columns["ErrorInfo"].Width;
                    // The width the text needs in the grid's font; the column must be at least
                    // that wide for the reason to show whole.
                    needed = TextRenderer.MeasureText(text, grid.Font).Width;
                    f.Close();
                });
                Click(panel, "btnDealBack");
                OMsgBoxUtility.AutoAnswer = null;   // confirmed; the result comes later and is shown
                Assert.True(Ui.WaitFor(() => text != null), "no result window");
                Assert.Equal("指令没有可回退的录入成交", text);
                Assert.True(width >= needed, width + " < " + needed);
            });
        }

        /// <summary>
        /// Deal entry, as the host opens it for an open bond instruction (501: 5000 not yet entrusted at 100.50): the
        /// amount of a net-price bond is quantity x (price + accrued interest), and a zero price is refused.
        /// </summary>
        [Fact]
        public void DealEntryPricesABondWithItsInterestAndRefusesAZeroPrice()
        {
            Ui.Run((main, data) =>
            {
                // The using block disposes the form when the test body ends.
                using (var entry = (EditDealData)BondHost.Panels.Create("EditDealData"))
                {
                    entry.Show(main);
                    Ui.Pump(200);
                    var num = Ui.Field<OLabelNumericUpDown>(entry, "nudDealNum");
                    var price = Ui.Field<OLabelNumericUpDown>(entry, "nudDealPrice");
                    var amount = Ui.Field<OLabelNumericUpDown>(entry, "nudDealAmount");
                    // The accrued interest is read from the bond cache for market 1 and code
                    // 019547.
                    decimal interest = (decimal)data.Cache.BondQuery.GetPK(1, "019547", true).BondInterest;
                    Assert.Equal(5000m, num.Value);
                    Assert.Equal(100.50m, price.Value);
                    // For example, 5000 at 100.50 gives 5000 × (100.50 + interest).
                    Assert.Equal(5000m * (100.50m + interest), amount.Value);
                    // Changing the quantity recalculates the amount with the same price and
                    // interest.
                    num.Value = 100;
                    Assert.Equal(100m * (100.50m + interest), amount.Value);

                    price.Value = 0;
                    OMsgBoxUtility.LastText = null;
                    Click(entry, "btnOK");
                    Assert.Equal("请输入成交价格", OMsgBoxUtility.LastText);
                    Assert.True(entry.Visible);
                    // The pump lets any send arrive before checking that 501's dealt amount is
                    // still 3000.
                    Ui.Pump(300);
                    Assert.Equal(3000, data.Equity.EquityInsStock.Get1(501).Single().DealAmount);
                }
            });
        }
        /// <summary>
        /// The deal grid: a query by direction alone keeps the deals of that direction, the reset shows all again; the
        /// summary view sums the deals of one security and direction (quantity, balance, average price weighted by
        /// quantity) and offers no query there.
        /// </summary>
        [Fact]
        public void DealGridQueriesByDirectionAndSumsBySecurityAndDirection()
        {
            Ui.Run((main, data) =>
            {
                // A second buy of 019547: 1000 at 101.10 for order 7003 of batch 8003.
                data.Equity.SpotRealdeal.Add(new SpotRealdealCache
                {
                    RealdealSerialNo = 6101, DealNo = 6101, EntrustSerialNo = 7003, BatchSerialNo = 8003, InsId = 501, FundId = 1001, AssetId = 2001,
                    CombiId = 3001, MarketNo = 1, ReportCode = "019547", EntrustDirection = 1, DealAmount = 1000, DealPrice = 101.10, DealBalance = 101100,
                    DealTime = 100000, OperatorNo = 1001, TradeInterfaceType = 1,
                });
                var panel = Ui.Show(main, (SpotDealPanel)BondHost.Panels.Create("SpotDealPanel"));
                var grid = Ui.Field<OGridView>(panel, "gvDeal");
                // (the detail rows' type is the library's own; their values are read as the grid reads them)
                Func<object, string, object> value = (row, name) => row.GetType().GetProperty(name).GetValue(row);
                // The code and direction of each detail row, sorted as strings; sum rows are
                // skipped so that the same function serves both views.
                Func<string> codes = () => string.Join(",", Enumerable.Range(0, grid.RowCount).Select(i => grid.GetRow(i)).Where(r => !(r is DetailSumEntity))
                    .Select(r => value(r, "StockCode") + "/" + value(r, "EntrustDirect")).OrderBy(c => c));
                Assert.True(Ui.WaitFor(() => codes() == "019547/1,019547/1,155001/2"), codes());

                // Registered before the menu click opens the query, which then keeps direction "2"
                // only.
                Ui.WhenOpen<QueryDeal>(query =>
                {
                    Ui.Field<OMultiComboEntrustDirection>(query, "cmbDirection").Value = "2";
                    Click(query, "btnOk");
                });
                Ui.Field<ToolStripMenuItem>(panel, "btnRightQuery").PerformClick();
                Assert.True(Ui.WaitFor(() => codes() == "155001/2"), codes());
                Ui.Field<ToolStripMenuItem>(panel, "btnReset").PerformClick();
                Assert.True(Ui.WaitFor(() => codes() == "019547/1,019547/1,155001/2"), codes());

                // Switching to the summary mode replaces the detail rows with DetailSumEntity
                // rows.
                Ui.Field<RadioButton>(panel, "rbtSum").Checked = true;
                Func<List<DetailSumEntity>> sums = () => Enumerable.Range(0, grid.RowCount).Select(i => grid.GetRow(i)).OfType<DetailSumEntity>().ToList();
                Assert.True(Ui.WaitFor(() => sums().Count == 2), grid.RowCount.ToString());
                var bought = sums().Single(r => r.ReportCode == "019547");
                Assert.Equal(1, bought.EntrustDirect);
                // Trace: 3000 + 1000 = 4000 bought, 3000 × 100.50 + 1000 × 101.10 = 301500 +
                // 101100 = 402600, and the average is 402600 / 4000 = 100.65.
                Assert.Equal(4000, bought.DealNum);
                Assert.Equal(402600, bought.DealAmount, 6);
                Assert.Equal((3000 * 100.50 + 1000 * 101.10) / 4000, bought.DealAvgPrice, 6);
                Assert.Equal(2000, sums().Single(r => r.ReportCode == "155001").DealNum);
                // The query menu item is disabled in the summary view.
                Assert.False(Ui.Field<ToolStripMenuItem>(panel, "btnRightQuery").Enabled);
            });
        }

        /// <summary>
        /// Returns the node whose record is the same object as record, matched by reference. If
        /// several match, the last one in depth-first order is returned; if none match, the result
        /// is null.
        /// </summary>
        private static TreeListNode Node(OTreeList tree, object record)
        {
            TreeListNode found = null;
            Action<TreeListNodes> walk = null;
            walk = nodes => { foreach (TreeListNode n in nodes) { if (tree.GetDataRecordByNode(n) == record) found = n; walk(n.Nodes); } };
            walk(tree.Nodes);
            return found;
        }

        /// <summary>
        /// A handle to the protected Control.OnDoubleClick, invoked on a tree to raise DoubleClick
        /// as a user double-click would, with no mouse input.
        /// </summary>
        private static readonly MethodInfo doubleClick = typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic);

        /// <summary>
        /// The tree's menu holds 改单 and 盘口价改单; a fixed-income platform order in the selection is left out of both
        /// amends (as a scheme order is); a double-click cancels every selected row, not only the first.
        /// </summary>
        [Fact]
        public void TreeAmendsLeaveOutFixedOrdersAndADoubleClickCancelsTheSelection()
        {
            Ui.Run((main, data) =>
            {
                data.Equity.SpotEntrust.Add(Spot(7003, 8003, 3, '4'));   // an open bond buy
                AllEntrustTreePanel panel;
                OTreeList tree = ShowEntrustTree(main, out panel);
                // The items are listed from the private context menu so that the two amend items
                // can be found in it.
                var menu = Ui.Field<ContextMenuStrip>(panel, "context").Items.Cast<ToolStripItem>().ToList();
                Assert.Contains(Ui.Field<ToolStripMenuItem>(panel, "改单ToolStripMenuItem"), menu);
                Assert.Contains(Ui.Field<ToolStripMenuItem>(panel, "盘口价改单ToolStripMenuItem"), menu);
                Assert.True(Ui.WaitFor(() => Records(tree).OfType<IAllEntrustViewEntity>().Any(r => r.EntrustId == 7003)));

                // One spot order and one fixed-platform order are selected; only the spot order
                // may reach either amend.
                SelectIds(tree, 7003, 7101);
                List<EntrustChangeEntity> offered = null;
                // _viewList is the dialog's private list of rows. The dialog is cancelled, so the
                // first amend changes nothing.
                Ui.WhenOpen<EntrustChangeDialog>(dialog => { offered = Ui.Field<List<EntrustChangeEntity>>(dialog, "_viewList"); dialog.DialogResult = DialogResult.Cancel; });
                Ui.Field<ToolStripMenuItem>(panel, "改单ToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { 7003 }, offered.Select(r => r.EntrustId));
                Ui.Field<ToolStripMenuItem>(panel, "盘口价改单ToolStripMenuItem").PerformClick();   // at the best opposite price
                // 7003 moves to the best offer of 100.53, while 7101 keeps the 100.10 that Fixed
                // gave it.
                Assert.True(Ui.WaitFor(() => data.Equity.SpotEntrust.GetPK(7003).EntrustPrice == 100.53));
                Assert.Equal(100.10, data.Equity.FixedEntrust.GetPK(7101).EntrustPrice);

                SelectIds(tree, 7001, 7003);
                // The double-click with two orders selected opens the merge confirmation, which is
                // accepted so that both orders are cancelled.
                Ui.WhenOpen<MergeConfirmDialog<MergeCancelEntrustEntity>>(dialog => Click(dialog, "btnOk"));
                doubleClick.Invoke(tree, new object[] { EventArgs.Empty });
                Assert.True(Ui.WaitFor(() => data.Equity.SpotEntrust.GetPK(7001).EntrustStatus == '8' && data.Equity.SpotEntrust.GetPK(7003).EntrustStatus == '9'));
            });
        }

        /// <summary>The tree's query (offered by its caller) for one bond keeps that bond's orders of both platforms only.</summary>
        [Fact]
        public void TreeQueryForOneBondNarrowsTheOrdersOfBothPlatforms()
        {
            Ui.Run((main, data) =>
            {
                AllEntrustTreePanel panel;
                OTreeList tree = ShowEntrustTree(main, out panel);
                // Registered before the click. The query picks 019547 on market 1 and confirms.
                Ui.WhenOpen<QueryPending>(query =>
                {
                    Ui.Field<ComboStockHorizontal>(query, "cmbStock").SelectedStockCache = data.Cache.Stock.GetPK("019547", 1, false);
                    Click(query, "btnOk");
                });
                // Asserted first because PerformClick does nothing on a hidden button.
                Assert.True(Ui.Field<Button>(panel, "btnQuery").Visible);
                Click(panel, "btnQuery");
                Func<string> ids = () => string.Join(",", Records(tree).OfType<IAllEntrustViewEntity>().Select(r => r.EntrustId));
                Assert.True(Ui.WaitFor(() => ids() == "7001"), ids());   // not 7002 (155001), nor the platform's 7101 (112831)
            });
        }

        /// <summary>
        /// The single-entrust grid (spot and block rows merged) queries by security, amends, offers the one-key change and
        /// cancels by condition.
        /// </summary>
        [Fact]
        public void SingleEntrustGridQueriesAmendsAndCancelsByCondition()
        {
            Ui.Run((main, data) =>
            {
                data.Equity.SpotEntrust.Add(Spot(7003, 8003, 3, '4'));
                var panel = Ui.Show(main, (SpotSingleEntrustPanel)BondHost.Panels.Create("SpotSingleEntrustPanel"));
                var view = Ui.Field<OGridView>(panel, "gvEntrust");
                // EntrustNo of every row, sorted, whatever kind of row is merged into the grid.
                Func<string> ids = () => string.Join(",", Enumerable.Range(0, view.RowCount).Select(i => ((ISpotMergeEntrustEntity)view.GetRow(i)).EntrustNo).OrderBy(i => i));
                Assert.True(Ui.WaitFor(() => ids() == "7001,7002,7003"), ids());
                Ui.WhenOpen<QueryPending>(query =>
                {
                    Ui.Field<ComboStockHorizontal>(query, "cmbStock").SelectedStockCache = data.Cache.Stock.GetPK("019547", 1, false);
                    Click(query, "btnOk");
                });
                Assert.True(Ui.Field<Button>(panel, "btnQuery").Visible);
                Click(panel, "btnQuery");
                Assert.True(Ui.WaitFor(() => ids() == "7001,7003"), ids());

                // Finds 7003's row index so that the change dialog opens on it.
                int row = Enumerable.Range(0, view.RowCount).Single(i => ((ISpotMergeEntrustEntity)view.GetRow(i)).EntrustNo == 7003);
                view.FocusedRowHandle = row;
                Ui.WhenOpen<EntrustChangeDialog>(dialog =>
                {
                    var grid = Ui.Field<OGridView>(dialog, "gvEntrust");
                    // The price is edited in the dialog's grid, and btnOks sends the change.
                    grid.SetRowCellValue(0, grid.Columns["EntrustPrice"], 100.40);   // below the instruction price 100.50
                    Click(dialog, "btnOks");
                });
                Click(panel, "btnChange");
                Assert.True(Ui.WaitFor(() => data.Equity.SpotEntrust.GetPK(7003).EntrustPrice == 100.40));
                string oneKey = null;
                Ui.WhenOpen<ChangedOrderDialog>(dialog =>
                {
                    // localData is the one-key dialog's private list of rows; only 7003 is
                    // expected there, and the dialog is cancelled.
                    oneKey = string.Join(",", Ui.Field<List<EntrustModifyEntity>>(dialog, "localData").Select(r => r.EntrustNo));
                    Click(dialog, "btnCancels");
                });
                Click(panel, "btnChangeOne");
                Assert.Equal("7003", oneKey);

                // The condition picks 019547, which takes 7001 and 7003, confirmed in the merge
                // dialog below; 7002 of 155001 keeps its status.
                Ui.WhenOpen<ConditionCancelOrder>(dialog =>
                {
                    Ui.Field<ComboStockHorizontal>(dialog, "cmbStock").SelectedStockCache = data.Cache.Stock.GetPK("019547", 1, false);
                    Click(dialog, "btnOk");
                });
                Ui.WhenOpen<MergeConfirmDialog<MergeCancelEntrustEntity>>(dialog => Click(dialog, "btnOk"));
                Click(panel, "btnCondition");
                Assert.True(Ui.WaitFor(() => data.Equity.SpotEntrust.GetPK(7001).EntrustStatus == '8' && data.Equity.SpotEntrust.GetPK(7003).EntrustStatus == '9'));
                Assert.Equal('7', data.Equity.SpotEntrust.GetPK(7002).EntrustStatus);
            });
        }

        /// <summary>
        /// The one-key change of the spot entrust grid amends the ticked orders at the chosen base price (the best opposite
        /// price first) moved by the offset in points in the price's favour, and closes with OK.
        /// </summary>
        [Fact]
        public void OneKeyChangeAmendsAtTheOppositePriceMovedByTheOffset()
        {
            Ui.Run((main, data) =>
            {
                data.Equity.SpotEntrust.Add(Spot(7003, 8003, 3, '4'));   // a bond buy of 019547 (best offer 100.53)
                var panel = Ui.Show(main, (SpotEntrustPanel)BondHost.Panels.Create("SpotEntrustPanel"));
                var view = Ui.Field<OGridView>(panel, "gvEntrust");
                Assert.True(Ui.WaitFor(() => view.RowCount == 3));
                // Focuses 7003 so that the one-key change works on it.
                view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(i => ((EntrustEntity)view.GetRow(i)).EntrustNo == 7003);
                DialogResult closed = DialogResult.None;
                Ui.WhenOpen<ChangedOrderDialog>(dialog =>
                {
                    Ui.Field<OLabelNumericUpDown>(dialog, "neStopLossPriceRatio").Value = 1;   // 1 point = 1%
                    Click(dialog, "btnOks");
                    // DialogResult is read before Close, which the handler calls itself.
                    closed = dialog.DialogResult;
                    dialog.Close();
                });
                Click(panel, "btnChangeOne");

                Assert.Equal(DialogResult.OK, closed);
                // 101.535 is the best offer 100.53 plus 1.005, which is 1% of 100.50; the amount
                // stays at 1000.
                Assert.Equal(101.535, data.Equity.SpotEntrust.GetPK(7003).EntrustPrice, 6);
                Assert.Equal(1000, data.Equity.SpotEntrust.GetPK(7003).EntrustAmount);
            });
        }

        /// <summary>The queue marks an instruction new to the operator (503) until it is viewed: its deal entry clears the mark for good.</summary>
        [Fact]
        public void NewInstructionsMarkClearsOnceViewed()
        {
            Ui.Run((main, data) =>
            {
                OTreeList tree;
                var panel = ShowQueue(main, out tree);
                var ins = Records(tree).OfType<ComboInsViewEntity>().Single(i => i.InsId == 503);
                // 503 starts out marked as new.
                Assert.True(ins.IsNewIns);
                tree.FocusedNode = Node(tree, ins);
                // The deal entry opened for 503 is cancelled at once; opening it is enough to
                // clear the mark.
                Ui.WhenOpen<EditDealData>(entry => Click(entry, "btnCancel"));
                Click(panel, "btnDeal");
                // The pump lets the cleared flag reach the instruction cache and the queue's rows.
                Ui.Pump(1000);

                // The cached flag is '0' and the queue row no longer shows the mark.
                Assert.Equal('0', data.Equity.EquityIns.GetAll().Single(i => i.InsId == 503).NewinsFlag);
                Assert.False(Records(tree).OfType<ComboInsViewEntity>().Single(i => i.InsId == 503).IsNewIns);
            });
        }

        /// <summary>
        /// The queue's caller takes fair orders too: a double-click hands the instruction on for fair entrust as well, and one
        /// whose business does not support fair trading (none of the data's bonds does) is told so.
        /// </summary>
        [Fact]
        public void QueueHandsADoubleClickedInstructionOnForFairEntrust()
        {
            Ui.Run((main, data) =>
            {
                OTreeList tree;
                var panel = ShowQueue(main, out tree);
                Ui.Field<RadioButton>(panel, "rbtAll").PerformClick();
                Assert.True(Ui.WaitFor(() => InsIds(tree) == "501,502,503"), InsIds(tree));
                // 502 is focused and its double-click is handed on for fair entrust.
                var ins = Records(tree).OfType<ComboInsViewEntity>().Single(i => i.InsId == 502);   // completed: not traded
                tree.FocusedNode = Node(tree, ins);
                OMsgBoxUtility.LastText = null;
                doubleClick.Invoke(tree, new object[] { EventArgs.Empty });

                // Either tip is accepted; the second one names the instruction's direction through
                // string.Format.
                Assert.Contains(OMsgBoxUtility.LastText, new[] { Tip("ErrorNotSupportFairEntrust"), string.Format(Tip("ErrorBizNotSupportFairEntrust"), ins.EntrustDirection) });
            });
        }

        /// <summary>The spot entrust grid's query (offered by its caller) for one bond keeps that bond's orders; 重置查询 brings all back.</summary>
        [Fact]
        public void SpotGridQueryForOneBondNarrowsAndResetBringsAllBack()
        {
            Ui.Run((main, data) =>
            {
                var panel = Ui.Show(main, (SpotEntrustPanel)BondHost.Panels.Create("SpotEntrustPanel"));
                var view = Ui.Field<OGridView>(panel, "gvEntrust");
                // EntrustNo of every row, sorted; the grid starts with the data's two spot orders.
                Func<string> ids = () => string.Join(",", Enumerable.Range(0, view.RowCount).Select(i => ((EntrustEntity)view.GetRow(i)).EntrustNo).OrderBy(i => i));
                Assert.True(Ui.WaitFor(() => ids() == "7001,7002"), ids());
                Ui.WhenOpen<QueryPending>(query =>
                {
                    Ui.Field<ComboStockHorizontal>(query, "cmbStock").SelectedStockCache = data.Cache.Stock.GetPK("019547", 1, false);
                    Click(query, "btnOk");
                });
                Assert.True(Ui.Field<Button>(panel, "btnQuery").Visible);
                Click(panel, "btnQuery");
                Assert.True(Ui.WaitFor(() => ids() == "7001"), ids());
                // 重置查询 drops the query, and both orders return.
                Ui.Field<ToolStripMenuItem>(panel, "重置查询ToolStripMenuItem").PerformClick();
                Assert.True(Ui.WaitFor(() => ids() == "7001,7002"), ids());
            });
        }

        /// <summary>After the tree's 重置查询 an order of any price type shows (a space is any price type).</summary>
        [Fact]
        public void TreeResetShowsOrdersOfEveryPriceType()
        {
            Ui.Run((main, data) =>
            {
                var other = Spot(7003, 8003, 1, '4');
                // Price type '1' differs from the '0' that Spot gives, so this order tests whether
                // the reset keeps every price type.
                other.EntrustPriceType = '1';
                data.Equity.SpotEntrust.Add(other);
                AllEntrustTreePanel panel;
                OTreeList tree = ShowEntrustTree(main, out panel);
                Func<string> ids = () => string.Join(",", Records(tree).OfType<IAllEntrustViewEntity>().Select(r => r.EntrustId).OrderBy(i => i));
                Assert.True(Ui.WaitFor(() => ids() == "7001,7002,7003,7101"), ids());
                Ui.Field<ToolStripMenuItem>(panel, "重置查询ToolStripMenuItem").PerformClick();
                // The pump gives the reset's refresh time to run before the ids are read once
                // more.
                Ui.Pump(1500);
                Assert.Equal("7001,7002,7003,7101", ids());
            });
        }

        /// <summary>An open order that comes just before 成交 is chosen is listed when 交易中 is chosen again.</summary>
        [Fact]
        public void TreeListsAnOrderThatCameAsAnotherStatusWasChosen()
        {
            Ui.Run((main, data) =>
            {
                AllEntrustTreePanel panel;
                OTreeList tree = ShowEntrustTree(main, out panel);
                Func<string> ids = () => string.Join(",", Records(tree).OfType<IAllEntrustViewEntity>().Select(r => r.EntrustId).OrderBy(i => i));
                Ui.Field<RadioButton>(panel, "rbtUnfinish").Checked = true;
                // The unfinished view first holds the data's open orders 7001 and 7101.
                Assert.True(Ui.WaitFor(() => ids() == "7001,7101"), ids());
                // 7003 is added and the view is switched to 成交 straight away, so the order arrives
                // while another status is chosen.
                data.Equity.SpotEntrust.Add(Spot(7003, 8003, 1, '4'));
                Ui.Field<RadioButton>(panel, "rbtFinish").Checked = true;
                Ui.Pump(1000);
                // Switching back to 交易中 must list 7003 with the others.
                Ui.Field<RadioButton>(panel, "rbtUnfinish").Checked = true;
                Assert.True(Ui.WaitFor(() => ids() == "7001,7003,7101"), ids());
            });
        }

        /// <summary>The single-entrust grid's controller reports an order that leaves 未成 (it is filled) as taken out, not as added.</summary>
        [Fact]
        public void SingleEntrustGridReportsAnOrderLeavingItsStatusAsTakenOut()
        {
            Ui.Run((main, data) =>
            {
                var panel = Ui.Show(main, (SpotSingleEntrustPanel)BondHost.Panels.Create("SpotSingleEntrustPanel"));
                var view = Ui.Field<OGridView>(panel, "gvEntrust");
                // Only 7001 is listed under 未成.
                Ui.Field<RadioButton>(panel, "rbtUnfinish").Checked = true;
                Assert.True(Ui.WaitFor(() => view.RowCount == 1));
                var changes = new List<ViewDataOperate<ISpotMergeEntrustEntity>>();
                // Collects every change that the private controller reports before the grid
                // refreshes.
                Ui.Field<MultiCacheViewController<ISpotMergeEntrustEntity>>(panel, "_entrustCacheView").CacheViewRefreshing += (s, e) => changes.AddRange(e.ChangeData);
                var order = (SpotEntrustCache)data.Equity.SpotEntrust.GetPK(7001);
                order.EntrustStatus = '7';
                // Giving 7001 the status '7' takes it out of 未成, so the grid empties.
                data.Equity.SpotEntrust.Update(order);
                Assert.True(Ui.WaitFor(() => view.RowCount == 0));
                // The last reported change for 7001 that carries data must be a Delete.
                Assert.Equal(ViewOperateType.Delete, changes.Last(c => c.Data != null && c.Data.EntrustNo == 7001).OperateType);
            });
        }

        /// <summary>
        /// A closed order tree, and the single-entrust grid's controller that 按证券和方向汇总 disposes and the detail mode
        /// builds anew, let go of the order cache: no disposed controller stays subscribed to it.
        /// </summary>
        [Fact]
        public void DisposedTreeAndGridControllersLeaveTheOrderCache()
        {
            Ui.Run((main, data) =>
            {
                // Counts the handlers on the order cache's AsyncChanged delegate, read through
                // Ui.BaseField; with no subscriber the field is null and the count is 0.
                Func<int> handlers = () => Ui.BaseField<Delegate>(data.Equity.SpotEntrust, "AsyncChanged")?.GetInvocationList().Length ?? 0;
                int before = handlers();
                AllEntrustTreePanel tree;
                ShowEntrustTree(main, out tree);
                // Showing the tree subscribes it to the cache, and disposing it must bring the
                // count back to the earlier value.
                Assert.True(handlers() > before);
                tree.Dispose();
                Assert.Equal(before, handlers());

                var panel = Ui.Show(main, (SpotSingleEntrustPanel)BondHost.Panels.Create("SpotSingleEntrustPanel"));
                int shown = handlers();
                // 按证券和方向汇总 disposes the detail controller and the detail mode builds a new one.
                // After the round trip and a pump, the handler count must equal the count taken
                // when the panel was shown.
                Ui.Field<RadioButton>(panel, "rbtSum").Checked = true;
                Ui.Field<RadioButton>(panel, "rbtNoSum").Checked = true;
                Ui.Pump(300);
                Assert.Equal(shown, handlers());
            });
        }
    }
}

/*
 * Drives the instruction-monitoring view through its real controls against the stub cache data.
 * Tests open an InsAdmin inside Ui.Run, reach its inner controls by field name, and click buttons.
 * They then check both the stub caches and the rows the tree shows. Buttons open modal dialogs, so
 * a test registers an OnDialog answerer before the click; its timer keeps ticking inside the
 * dialog's modal loop and answers it there. Changes reach the caches and the tree asynchronously,
 * so results are polled with Ui.WaitFor rather than read at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Menu.Ins.Bond;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

namespace BRITEREX.Bond.Tests
{
    /// <summary>Instruction monitoring (InsAdmin, the menu's second tab) on the data of stubs/data.</summary>
    public class InsAdminTests
    {
        [Fact]
        public void TreeShowsTheDataInstructionsTranslatedAndFollowsANewOne()
        {
            Ui.Run((main, data) =>
            {
                var admin = Ui.Show(main, new InsAdmin());
                var tree = Ui.Field<OTreeList>(admin, "tlstIns");
                // Ids are sorted before comparing, so the tree's display order does not matter;
                // only the set of five loaded instructions does.
                Assert.Equal(new[] { 501, 502, 503, 504, 505 }, Records(tree).Select(r => r.InsId).OrderBy(i => i));
                // The status name is the name of dictionary 310004, not the code.
                Assert.Equal("已完成", Record(tree, 502).InsStatusName);
                // 505's target value is read as the grid displays it, with thousands separators
                // and two decimals, not as the raw number.
                Assert.Equal("2,000.00", CellText(tree, Node(tree, 505), "InsTargetValue"));

                // The stock row for 506 goes in before its instruction row, so it is already in
                // the cache when the instruction arrives and the view reacts.
                data.Equity.EquityInsStock.Add(new EquityInsStockCache { InsId = 506, InsStockId = 1, FundId = 1001, AssetId = 2001, CombiId = 3001, MarketNo = 1, ReportCode = "019547", StockType = 4, EntrustDirection = 1, InsAmount = 1000, InsPrice = 100.5, InsBalance = 100500 });
                data.Equity.EquityIns.Add(new EquityInsCache { InsId = 506, FundId = 1001, AssetId = 2001, CombiId = 3001, InsType = '1', InsDisplayType = ':', InsStatus = '3', InsTargetType = '1', InsBeginDate = 20240105, InsEndDate = 20240105, DirectOperator = 1001, TradeOperator = 1001, MarketNoList = "1", InsBatchSerialNo = 9006 });
                // The tree is never reloaded by hand here; 506 can only appear through the cache's
                // change notification, and the failure message reports the row count seen.
                Assert.True(Ui.WaitFor(() => Node(tree, 506) != null), "rows: " + tree.VisibleNodesCount);
            });
        }

        [Fact]
        public void CancelMarksTheOpenInstructionCancelledAndLeavesTheFinishedOne()
        {
            Ui.Run((main, data) =>
            {
                var admin = Ui.Show(main, new InsAdmin());
                var tree = Ui.Field<OTreeList>(admin, "tlstIns");
                Select(tree, 501, 502);
                // The confirm dialog lists both; only the open one goes to the server.
                OnDialog<Form>(f => f.GetType().Name.StartsWith("ConfirmDialog"), f => { f.DialogResult = DialogResult.OK; });
                Ui.Field<OFlatButtonH28>(admin, "btnCancel").PerformClick();

                // 501's status only changes once the asynchronous cancel completes, hence the
                // wait; 502 is checked afterwards to show it kept its status.
                Assert.True(Ui.WaitFor(() => Ins(data, 501).InsStatus == '6'), "501: " + Ins(data, 501).InsStatus);
                Assert.Equal('7', Ins(data, 502).InsStatus);
                Assert.True(Ui.WaitFor(() => Record(tree, 501) != null && Record(tree, 501).InsStatusName == "已撤单"));
                // The cancel also leaves an operation entry of type '3' by the logged-in operator
                // 1001 in 501's operation log.
                Assert.Contains(data.Equity.EquityInsOperation.Get1(501), o => o.InsOpType == '3' && o.OperatorNo == 1001);
            });
        }

        [Fact]
        public void CancelOfAFinishedInstructionIsRefusedWithAMessage()
        {
            Ui.Run((main, data) =>
            {
                var admin = Ui.Show(main, new InsAdmin());
                var tree = Ui.Field<OTreeList>(admin, "tlstIns");
                Select(tree, 502);
                // Cleared first so that a message left by an earlier step cannot pass the check
                // below.
                OMsgBoxUtility.LastText = null;
                Ui.Field<OFlatButtonH28>(admin, "btnCancel").PerformClick();

                Assert.False(string.IsNullOrEmpty(OMsgBoxUtility.LastText));
                // Pumping gives any request the click might have sent time to land, so the
                // unchanged status and log below are meaningful.
                Ui.Pump(300);
                Assert.Equal('7', Ins(data, 502).InsStatus);
                Assert.DoesNotContain(data.Equity.EquityInsOperation.Get1(502), o => o.InsOpType == '3');
            });
        }

        [Fact]
        public void ModifySendsTheNewPriceForOneAndForABatch()
        {
            Ui.Run((main, data) =>
            {
                var admin = Ui.Show(main, new InsAdmin());
                var tree = Ui.Field<OTreeList>(admin, "tlstIns");
                var btnModify = Ui.Field<OFlatButtonH28>(admin, "btnModify");

                Select(tree, 504);
                // With a single instruction selected, the single-instance modify dialog is the one
                // expected; match null answers any visible dialog of that type.
                OnDialog<InsModifyDialogEx>(null, d => SetPriceAndOk(d, 100.2m));
                btnModify.PerformClick();
                Assert.True(Ui.WaitFor(() => Stock(data, 504).InsPrice == 100.2), "504: " + Stock(data, 504).InsPrice);
                Assert.Equal(1, Ins(data, 504).IndexDailyModify);
                // Doubles are compared to 6 decimals; the expected 300600 is 100.2 × 3000.
                Assert.Equal(300600, Stock(data, 504).InsBalance, 6);
                Assert.True(Ui.WaitFor(() => Record(tree, 504) != null && Record(tree, 504).IndexDailyModify == 1));

                // 504 and 505 (same bond, other batches) go through the batch dialog.
                Select(tree, 504, 505);
                OnDialog<InsModifyDialogExBatch>(null, d => SetPriceAndOk(d, 100.3m));
                btnModify.PerformClick();
                // 504 is modified a second time here, so its daily count goes to 2 while 505 gets
                // its first.
                Assert.True(Ui.WaitFor(() => Stock(data, 504).InsPrice == 100.3 && Stock(data, 505).InsPrice == 100.3));
                Assert.Equal(2, Ins(data, 504).IndexDailyModify);
                Assert.Equal(1, Ins(data, 505).IndexDailyModify);
            });
        }

        /// <summary>504 modified to 60 000 (6 006 000 yuan) triggers rule 1; its window sizes its columns, so the rule reads whole.</summary>
        [Fact]
        public void ModifyRiskWindowShowsTheRuleWhole()
        {
            Ui.Run((main, data) =>
            {
                var admin = Ui.Show(main, new InsAdmin());
                Select(Ui.Field<OTreeList>(admin, "tlstIns"), 504);
                OnDialog<InsModifyDialogEx>(null, d =>
                {
                    // The target amount is edited directly in row 0 of the dialog's grid instead
                    // of the price, which is what sends the amount over the rule's limit.
                    Ui.Field<OGridView>(d, "grdvIns").SetRowCellValue(0, Ui.Field<OGridColumn>(d, "colInsTargetAmount"), 60000.0);
                    Ui.Field<OFlatButtonH30>(d, "btnOK").PerformClick();
                });
                string text = null;
                int width = 0, needed = 0;
                // A second answerer, for the risk window found by its title, runs alongside the
                // first; it captures the rule text and the column width before answering Yes.
                OnDialog<Form>(f => f.Text == "风控提示", f =>
                {
                    // The window is given time to lay out and size its columns before they are
                    // measured.
                    Ui.Pump(300);
                    var grid = Controls(f).OfType<DataGridView>().Single();
                    text = Convert.ToString(grid.Rows[0].Cells["RuleSummary"].FormattedValue);
                    width = grid.Columns["RuleSummary"].Width;
                    needed = TextRenderer.MeasureText(text, grid.Font).Width;
                    f.DialogResult = DialogResult.Yes;
                });
                Ui.Field<OFlatButtonH28>(admin, "btnModify").PerformClick();
                Assert.True(Ui.WaitFor(() => text != null), "no risk window");
                Assert.Equal("单笔金额超过500万元", text);
                // The column is at least as wide as the rendered rule text in the grid's font, so
                // nothing is cut off.
                Assert.True(width >= needed, width + " < " + needed);
            });
        }

        [Fact]
        public void ModifyIsRefusedForAnotherDirectorsOrAFinishedInstruction()
        {
            Ui.Run((main, data) =>
            {
                var admin = Ui.Show(main, new InsAdmin());
                var tree = Ui.Field<OTreeList>(admin, "tlstIns");
                var btnModify = Ui.Field<OFlatButtonH28>(admin, "btnModify");
                bool opened = false;
                // Any modify dialog that opens is recorded and closed; both refusals must come
                // before a dialog would appear.
                OnDialog<Form>(f => f is InsModifyDialogEx || f is InsModifyDialogExBatch, f => { opened = true; f.Close(); });

                Select(tree, 501);      // directed by operator 1002, not the logged-in 1001
                OMsgBoxUtility.LastText = null;
                btnModify.PerformClick();
                // Each refusal's message is kept separately so the two can be told apart at the
                // end.
                string other = OMsgBoxUtility.LastText;

                Ins(data, 504).InsStatus = '7';
                // Changing the object alone is not enough; Update passes the new status through
                // the cache so the view sees 504 as finished.
                data.Equity.EquityIns.Update(Ins(data, 504));
                Select(tree, 504);      // finished
                OMsgBoxUtility.LastText = null;
                btnModify.PerformClick();
                string finished = OMsgBoxUtility.LastText;

                Ui.Pump(200);
                Assert.False(opened);
                Assert.False(string.IsNullOrEmpty(other));
                Assert.False(string.IsNullOrEmpty(finished));
                // The two cases must give different messages, not one generic refusal.
                Assert.NotEqual(other, finished);
                Assert.Equal(0, Ins(data, 501).IndexDailyModify);
            });
        }

        [Fact]
        public void StatusBoxesAndTheQueryDialogHideRows()
        {
            Ui.Run((main, data) =>
            {
                var admin = Ui.Show(main, new InsAdmin());
                var tree = Ui.Field<OTreeList>(admin, "tlstIns");
                Func<int[]> shown = () => Records(tree).Select(r => r.InsId).OrderBy(i => i).ToArray();
                // Counts the handlers attached to the instruction cache's AsyncChanged event, read
                // from a field declared in a base class.
                Func<int> listeners = () => Ui.BaseField<Delegate>(data.Equity.EquityIns, "AsyncChanged").GetInvocationList().Length;
                // The baseline is taken after the first load, so later reloads must leave the
                // count where it was.
                int loaded = listeners();

                Click(Ui.Field<OCheckBox>(admin, "chkCon"));          // 已结束 off: 502 (已完成) goes
                Assert.Equal(new[] { 501, 503, 504, 505 }, shown());
                Click(Ui.Field<OCheckBox>(admin, "chkDealing"));      // 正在执行 off: those with entrusts (501, 504) go
                Assert.Equal(new[] { 503, 505 }, shown());
                Click(Ui.Field<OCheckBox>(admin, "chkAll"));          // 全部: everything again
                Assert.Equal(new[] { 501, 502, 503, 504, 505 }, shown());

                // Query: market 深圳 only.
                OnDialog<Form>(f => f.GetType().Name == "InsQueryDialog", f =>
                {
                    // The market list is the CheckedListBox that has an item displayed as 深圳.
                    var markets = Controls(f).OfType<CheckedListBox>().First(b => b.Items.Cast<object>().Any(i => b.GetItemText(i) == "深圳"));
                    markets.SetItemChecked(markets.Items.Cast<object>().ToList().FindIndex(i => markets.GetItemText(i) == "深圳"), true);
                    // The confirm button is found by its text, since the dialog's field names are
                    // not used here.
                    Controls(f).OfType<Button>().First(b => b.Text == "确定").PerformClick();
                });
                Ui.Field<OFlatButtonH28>(admin, "btnQry").PerformClick();
                Assert.True(Ui.WaitFor(() => shown().SequenceEqual(new[] { 504, 505 })), string.Join(",", shown()));

                // The link beside the row count clears the query; every reload has replaced the views it built before.
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Ui.Field<LinkLabel>(admin, "linkCopyDetail"), new object[] { new LinkLabelLinkClickedEventArgs(null) });
                Assert.True(Ui.WaitFor(() => shown().SequenceEqual(new[] { 501, 502, 503, 504, 505 })), string.Join(",", shown()));
                // An equal handler count shows that each reload detached the views it replaced
                // instead of adding more listeners.
                Assert.Equal(loaded, listeners());
            });
        }

        /// <summary>A view closed before it ever loaded (no cache controllers built yet) closes without an error.</summary>
        [Fact]
        public void CloseBeforeLoadDoesNotFail()
        {
            Ui.Run((main, data) =>
            {
                // The view is never shown, so Close and the disposal at the end of the using block
                // run with nothing loaded.
                using (var admin = new InsAdmin())
                {
                    admin.Close();
                }
            });
        }

        [Fact]
        public void DetailTabsShowTheFocusedInstructionsRows()
        {
            Ui.Run((main, data) =>
            {
                var admin = Ui.Show(main, new InsAdmin());
                var tree = Ui.Field<OTreeList>(admin, "tlstIns");
                Select(tree, 501);

                // The stock, entrust and deal grids must each settle on exactly 501's single row
                // once the focus change has been handled.
                Assert.True(Ui.WaitFor(() => Ui.Field<OGridView>(admin, "gvStock").RowCount == 1));
                Assert.True(Ui.WaitFor(() => Ui.Field<OGridView>(Ui.Field<InsEntrustGrid>(admin, "gcEntrust"), "gvInsEntrust").RowCount == 1));
                Assert.True(Ui.WaitFor(() => Ui.Field<OGridView>(Ui.Field<InsDealGrid>(admin, "gcDeal"), "gvInsCon").RowCount == 1));
                foreach (string grid in new[] { "gcRisk", "gcApprove", "gcOperation" })
                {
                    // These three grids keep their view in a field named gvRows on a base class,
                    // so one loop covers them all.
                    var view = Ui.BaseField<OGridView>(Ui.Field<Control>(admin, grid), "gvRows");
                    Assert.True(Ui.WaitFor(() => view.RowCount == 1), grid + ": " + view.RowCount);
                }
                // The detail panel shows the instruction's dates and status, and its distribution from the log.
                var texts = Controls(Ui.Field<Control>(admin, "insInfoTable")).Select(c => c.Text).ToList();
                // The date appears twice because two fields of the panel, begin and end, both show
                // it.
                Assert.Equal(2, texts.Count(t => t == "2024-01-05"));
                Assert.Contains("可执行", texts);
                // The distribution is shown as date and time joined by a bar, taken from the log.
                Assert.Contains("2024-01-05|09:05:00", texts);
            });
        }

        private static IEnumerable<IInsViewModel> Records(OTreeList tree)
        {
            for (int i = 0; i < tree.VisibleNodesCount; i++)
            {
                // Nodes whose record is not an instruction view model are skipped, so only
                // instruction rows are yielded.
                var record = tree.GetDataRecordByNode(tree.GetNodeByVisibleIndex(i)) as IInsViewModel;
                if (record != null)
                {
                    yield return record;
                }
            }
        }

        /// <summary>
        /// Linear search over visible nodes only; returns null when the instruction is absent or
        /// hidden by a filter.
        /// </summary>
        private static TreeListNode Node(OTreeList tree, int insId)
        {
            for (int i = 0; i < tree.VisibleNodesCount; i++)
            {
                var node = tree.GetNodeByVisibleIndex(i);
                var record = tree.GetDataRecordByNode(node) as IInsViewModel;
                if (record != null && record.InsId == insId)
                {
                    return node;
                }
            }
            return null;
        }

        private static IInsViewModel Record(OTreeList tree, int insId)
        {
            var node = Node(tree, insId);
            // Null when the instruction has no visible node, which lets callers poll until it
            // appears.
            return node == null ? null : tree.GetDataRecordByNode(node) as IInsViewModel;
        }

        internal static void Select(OTreeList tree, params int[] insIds)
        {
            // A refresh still under way (after a modify) keeps the selection by row, not by instruction: the rows are
            // selected again until they hold these instructions.
            Assert.True(Ui.WaitFor(() =>
            {
                var nodes = insIds.Select(id => Node(tree, id)).ToList();
                Assert.DoesNotContain(null, nodes);
                tree.FocusedNode = nodes[0];
                tree.Selection.Set(nodes);
                Ui.Pump(300);
                // The selection's ids are sorted on both sides; a node with no instruction record
                // counts as 0 and so never matches.
                return tree.Selection.Select(n => (tree.GetDataRecordByNode(n) as IInsViewModel)?.InsId ?? 0).OrderBy(i => i).SequenceEqual(insIds.OrderBy(i => i));
            }));
        }

        /// <summary>The text the tree shows in a cell (its grid's formatted value, after the tree's own drawing events).</summary>
        internal static string CellText(OTreeList tree, TreeListNode node, string fieldName)
        {
            // The tree is drawn by a DataGridView inside it, whose columns carry their
            // TreeListColumn in Tag.
            var grid = Controls(tree).OfType<DataGridView>().First();
            // The grid row index is the node's visible index; First throws if the node is not
            // visible.
            int row = Enumerable.Range(0, tree.VisibleNodesCount).First(i => tree.GetNodeByVisibleIndex(i) == node);
            var column = grid.Columns.Cast<DataGridViewColumn>().First(c => ((DevExpress.XtraTreeList.Columns.TreeListColumn)c.Tag).FieldName == fieldName);
            return Convert.ToString(grid.Rows[row].Cells[column.Index].FormattedValue);
        }

        internal static EquityInsCache Ins(BRITEREX.Cache.StubCacheData data, int insId)
        {
            // The cast assumes the stub cache holds EquityInsCache objects, so tests can set
            // fields such as InsStatus on them directly.
            return (EquityInsCache)data.Equity.EquityIns.Find(i => i.InsId == insId);
        }

        internal static IEquityInsStockCache Stock(BRITEREX.Cache.StubCacheData data, int insId)
        {
            return data.Equity.EquityInsStock.Find(s => s.InsId == insId);
        }

        private static void Click(CheckBox box)
        {
            // CheckBox has no PerformClick, so its protected OnClick is invoked by reflection to
            // run the same handlers a user click would.
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
            // A short pump lets the filter react before the shown rows are read.
            Ui.Pump(50);
        }

        internal static void SetPriceAndOk(Form dialog, decimal price)
        {
            // The price is set on the dialog's numeric field before OK, so the dialog submits it
            // as the new price.
            Ui.Field<OLabelNumericUpDown>(dialog, "nudPrice").Value = price;
            Ui.Field<OFlatButtonH30>(dialog, "btnOK").PerformClick();
        }

        /// <summary>Answers the next modal dialog that matches (shown by the code under test) once it is up; closes it if still open 10 s after the answer.</summary>
        private static void OnDialog<T>(Func<T, bool> match, Action<T> answer) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, including inside a modal dialog's
            // loop, which is what lets it answer a dialog that blocks the caller.
            var timer = new Timer { Interval = 100 };
            DateTime end = DateTime.MaxValue;
            bool answered = false;
            timer.Tick += (s, e) =>
            {
                // Only visible forms of the given type count; a null match accepts the first such
                // form.
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)));
                if (form != null && !answered)
                {
                    // However late the dialog opens, it is answered; one still open 10 s after its answer is closed.
                    answered = true;
                    end = DateTime.Now.AddSeconds(10);
                    // The answer runs at most once, since answered is set before it.
                    answer(form);
                }
                else if (answered && (form == null || DateTime.Now > end))
                {
                    timer.Stop();
                    if (form != null)
                    {
                        form.Close();
                    }
                }
            };
            timer.Start();
            // Stopping on TestEnded keeps a dialog that never appeared from leaving the timer
            // running into later tests.
            Ui.TestEnded += timer.Stop;
        }

        /// <summary>
        /// Depth-first, each control before its children, and the parent itself is not included.
        /// </summary>
        internal static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                yield return child;
                foreach (Control grandChild in Controls(child))
                {
                    yield return grandChild;
                }
            }
        }
    }
}

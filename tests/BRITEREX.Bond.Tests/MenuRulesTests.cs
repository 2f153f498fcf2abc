/*
 * Drives the bond instruction screens through their Windows Forms controls and checks the cache
 * data they leave behind. Each test seeds instructions, entrusts, deals or risk rules into data,
 * opens a screen, selects tree rows, clicks buttons, and then reads grids, dialogs and the stored
 * records. Modify, query and confirm windows are modal, so their answers are queued beforehand in
 * a Steps list. Its timer finds the next matching visible form and posts the queued action to it.
 * A list must therefore be built before the click that opens its first window, and its steps act
 * strictly in the order given. The helpers at the end seed instructions and risk rules and find
 * tree rows, buttons and check items by their text.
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
using BRITEREX.EquityCommon;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Menu.Ins.Bond;
using DevExpress.XtraTreeList.Nodes;
using ISpotMergeDealEntity = BRITEREX.Menu.Ins.Bond.ISpotMergeDealEntity;
using ISpotMergeEntrustEntity = BRITEREX.Menu.Ins.Bond.ISpotMergeEntrustEntity;
using Xunit;
using static BRITEREX.Bond.Tests.InsAdminTests;

namespace BRITEREX.Bond.Tests
{
    /// <summary>The rules of the instruction menu (002): modify and its risk answers, cancel, query, grids, sending.</summary>
    public class MenuRulesTests
    {
        [Fact]
        public void ModifyOverARiskRuleGoesThroughOnlyWhenTheWarningIsConfirmed()
        {
            // The rule is added before the screen opens and kept as a dictionary, so the later
            // parts of this test can switch its WarnOperation in place, and each following send
            // sees the change.
            Ui.Run((main, data) =>
            {
                // 3000 of 112831 at 100.2 is 300 600 yuan, over this rule's 300 500 (504 stands at 300 300).
                var rule = AddRiskRule(data, "112831", 300500, 1);
                var admin = Ui.Show(main, new InsAdmin());
                var tree = Ui.Field<OTreeList>(admin, "tlstIns");
                var btnModify = Ui.Field<OFlatButtonH28>(admin, "btnModify");
                // 504 is selected before any Steps list exists, so no window is open yet; each
                // list below is registered before the btnModify click that opens its dialog.
                Select(tree, 504);

                // Declined: nothing changes and the dialog stays open for another try.
                new Steps()
                    .On(f => f is InsModifyDialogEx, f => SetPriceAndOk(f, 100.2m))
                    .On(f => f.Text == "风控提示", f => Click(f, "否"))
                    .On(f => f is InsModifyDialogEx && Ui.Field<OFlatButtonH30>(f, "btnOK").Enabled, f => Ui.Field<OFlatButtonH30>(f, "btnCancel").PerformClick());
                // The third step of the list above matches only once the dialog's OK button is
                // enabled again after the declined warning. Steps are taken in order, so it cannot
                // act on the dialog's first appearance, which the first step claims.
                btnModify.PerformClick();
                Ui.Pump(200);
                // The unchanged price of 100.10 and a daily modify count of 0 show that declining
                // the warning sent nothing.
                Assert.Equal(100.10, Stock(data, 504).InsPrice);
                Assert.Equal(0, Ins(data, 504).IndexDailyModify);

                // A forbidding rule only tells why and offers no way on.
                rule["WarnOperation"] = "2";
                // Starts true, so the assertion below also fails if the warning step never ran and
                // never looked at the buttons.
                bool forbidOffersYes = true;
                new Steps()
                    .On(f => f is InsModifyDialogEx, f => SetPriceAndOk(f, 100.2m))
                    .On(f => f.Text == "风控提示", f => { forbidOffersYes = Buttons(f).Any(b => b.Text == "是"); Click(f, "确定"); })
                    .On(f => f is InsModifyDialogEx && Ui.Field<OFlatButtonH30>(f, "btnOK").Enabled, f => Ui.Field<OFlatButtonH30>(f, "btnCancel").PerformClick());
                btnModify.PerformClick();
                Ui.Pump(200);
                Assert.False(forbidOffersYes);
                // The forbidding rule leaves the price where it was as well.
                Assert.Equal(100.10, Stock(data, 504).InsPrice);

                // Confirmed: sent again without the warning; the modify takes effect and its hit goes to the risk tab.
                rule["WarnOperation"] = "1";
                new Steps()
                    .On(f => f is InsModifyDialogEx, f => SetPriceAndOk(f, 100.2m))
                    .On(f => f.Text == "风控提示", f => Click(f, "是"));
                // Only two steps are queued here: after the confirmation no cancel step is queued
                // for the dialog.
                btnModify.PerformClick();
                // 3000 × 100.2 = 300 600 is above the 300 500 limit, so 504's risk rows must hold
                // a hit of rule 9 tied to modify number 1.
                Assert.True(Ui.WaitFor(() => Stock(data, 504).InsPrice == 100.2), "504: " + Stock(data, 504).InsPrice);
                Assert.Equal(1, Ins(data, 504).IndexDailyModify);
                Assert.Contains(data.Equity.EquityInsRisk.FindAll(r => r.InsId == 504), r => r.RuleId == 9 && r.IndexDailyModify == 1);
            });
        }

        [Fact]
        public void ModifyWithoutAChangeSendsNothingAndARefusedModifyKeepsTheDialogOpen()
        {
            Ui.Run((main, data) =>
            {
                var admin = Ui.Show(main, new InsAdmin());
                var tree = Ui.Field<OTreeList>(admin, "tlstIns");
                var btnModify = Ui.Field<OFlatButtonH28>(admin, "btnModify");
                Select(tree, 504);

                // OK with nothing changed closes the dialog as a cancel.
                new Steps().On(f => f is InsModifyDialogEx, f => Ui.Field<OFlatButtonH30>(f, "btnOK").PerformClick());
                // The OK click is the only step queued, so no answer is prepared for a further
                // window after it.
                btnModify.PerformClick();
                Ui.Pump(300);
                // If the unchanged modify is dropped as expected, nothing changes, so there is no
                // state to wait for before the count is checked.
                Assert.Equal(0, Ins(data, 504).IndexDailyModify);

                // The instruction finishes while the dialog is open: the server refuses, the result window says so and
                // the dialog stays for another try.
                bool resultShown = false;
                // Setting 504's status to '7' inside the first step, after the dialog has loaded
                // and before OK, gives the server a finished instruction to refuse.
                new Steps()
                    .On(f => f is InsModifyDialogEx, f => { Ins(data, 504).InsStatus = '7'; SetPriceAndOk(f, 100.2m); })
                    .On(f => f.Text == "交易结果：", f => { resultShown = true; NoTipsAgainAndOk(f); })
                    .On(f => f is InsModifyDialogEx && Ui.Field<OFlatButtonH30>(f, "btnOK").Enabled, f => Ui.Field<OFlatButtonH30>(f, "btnCancel").PerformClick());
                btnModify.PerformClick();
                // resultShown proves the refusal reached the result window. The unchanged price
                // and count show that nothing was kept.
                Assert.True(resultShown);
                Assert.Equal(100.10, Stock(data, 504).InsPrice);
                Assert.Equal(0, Ins(data, 504).IndexDailyModify);
            });
        }

        [Fact]
        public void ModifyOfSeveralBatchesNeedsOneBondAndTradeMethodAndOneBatchTakesTheOneBatchDialog()
        {
            Ui.Run((main, data) =>
            {
                // 506 differs from 504 in bond code and market. 507 has the same bond but trade
                // method 2. 508 shares batch 9004 with 504.
                AddIns(data, 506, 9006, "019547", 1, 4, 3, 1000, 100.5, -1);      // another bond
                AddIns(data, 507, 9007, "112831", 2, 2, 3, 1000, 100.1, 2);       // same bond, other trade method
                AddIns(data, 508, 9004, "112831", 2, 2, 3, 1000, 100.1, 1);       // in 504's batch
                var admin = Ui.Show(main, new InsAdmin());
                var tree = Ui.Field<OTreeList>(admin, "tlstIns");
                // Waiting for 508's row makes sure the tree holds the added instructions before
                // any of them is selected.
                Assert.True(Ui.WaitFor(() => Node(tree, 508) != null));
                var btnModify = Ui.Field<OFlatButtonH28>(admin, "btnModify");
                bool opened = false;
                // Catch-all step: if either modify dialog opens for a refused selection, it is
                // recorded and closed, so a modal dialog cannot stall the refusal checks.
                var unexpected = new Steps().On(f => f is InsModifyDialogEx || f is InsModifyDialogExBatch, f => { opened = true; f.Close(); });
                // Returns the message-box text of one modify attempt. LastText is cleared first,
                // so a message from an earlier attempt cannot pass as this one's.
                Func<int[], string> refusal = ids =>
                {
                    Select(tree, ids);
                    OMsgBoxUtility.LastText = null;
                    btnModify.PerformClick();
                    return OMsgBoxUtility.LastText;
                };

                // Different bonds give one refusal and the same bond with different trade methods
                // gives another. Both texts are read from the menu's own resources, so a wording
                // change there does not break the test.
                Assert.Equal(Res("InsModifyBatchError"), refusal(new[] { 504, 506 }));
                Assert.Equal(Res("PdGMarketModifyBatchError"), refusal(new[] { 504, 507 }));
                Assert.False(opened);
                // The catch-all step was never taken and is still queued. Left running, it would
                // close the one-batch dialog before its rows are counted.
                unexpected.Stop();

                // One batch (the group row of 504 and 508) is modified in the one-batch dialog, both rows in it.
                int rows = 0;
                new Steps().On(f => f is InsModifyDialogEx, f => { rows = Ui.Field<OGridView>(f, "grdvIns").RowCount; f.Close(); });
                // The group row is focused and made the whole selection, so the modify acts on
                // batch 9004 as one.
                var group = GroupNode(tree, 9004);
                tree.FocusedNode = group;
                tree.Selection.Set(new List<TreeListNode> { group });
                btnModify.PerformClick();
                Assert.Equal(2, rows);
            });
        }

        [Fact]
        public void BatchGroupRowSumsItsInstructionsAndIsCancelledAsAWhole()
        {
            Ui.Run((main, data) =>
            {
                // 504 (3000 at 100.10, 1000 entrusted) with two more of its batch: 508 (1000 at 100.05, 3 dealt) and
                // 509, cancelled before (2000 at 100.05).
                AddIns(data, 508, 9004, "112831", 2, 2, 3, 1000, 100.05, 1, dealAmount: 3);
                // 509 starts with status '6', the status 504 and 508 are expected to reach after
                // the cancel below, so it enters as a cancelled member.
                AddIns(data, 509, 9004, "112831", 2, 2, 3, 2000, 100.05, 1, status: '6');
                var admin = Ui.Show(main, new InsAdmin());
                var tree = Ui.Field<OTreeList>(admin, "tlstIns");
                TreeListNode node = null;
                // The group is read only once all three members sit under it. The assignment
                // inside the wait keeps the last node found.
                Assert.True(Ui.WaitFor(() => (node = GroupNode(tree, 9004)) != null && node.Nodes.Count == 3));
                var group = (InsGroupViewModel)tree.GetDataRecordByNode(node);

                // All three members count, cancelled 509 included: 3000 + 1000 + 2000 = 6000, and
                // 300 300 + 100 050 + 200 100 = 600 450.
                Assert.Equal(6000, group.InsAmount);
                Assert.Equal(300300 + 100050 + 200100, group.InsBalance, 6);
                Assert.Equal(16, group.EntrustRatio);             // 1000 of 6000, cut to whole percent
                Assert.Equal(1, group.DealRatio);                 // 3 of 6000 is under 1 %, shown as 1 once anything is dealt
                Assert.Equal("部分委托", group.NewEntrustStatus);
                Assert.Equal('m', group.InsStatus);               // open and cancelled members
                Assert.Equal(-999999998, group.InsPrice);         // two prices: none shown

                // Cancelling the group row sends its open members once each; the cancelled one is only listed.
                int listed = 0;
                // The confirm window is matched by its type name. It is answered by setting
                // DialogResult instead of clicking a button, which closes the modal form as
                // accepted.
                new Steps().On(f => f.GetType().Name.StartsWith("ConfirmDialog"), f =>
                {
                    // listed counts every row of the window's grids, so 3 means all members of the
                    // batch were shown, including the cancelled one.
                    listed = Controls(f).OfType<DataGridView>().Sum(g => g.Rows.Count);
                    f.DialogResult = DialogResult.OK;
                });
                tree.FocusedNode = node;
                // The group and its first child are both selected, so one member is reached twice.
                // The single operation asserted below shows it is still sent once.
                tree.Selection.Set(new List<TreeListNode> { node, node.Nodes[0] });
                Ui.Field<OFlatButtonH28>(admin, "btnCancel").PerformClick();

                Assert.True(Ui.WaitFor(() => Ins(data, 504).InsStatus == '6' && Ins(data, 508).InsStatus == '6'), "504: " + Ins(data, 504).InsStatus + ", 508: " + Ins(data, 508).InsStatus);
                Assert.Equal(3, listed);
                // 504 carries exactly one operation of type '3' after the cancel, while 509
                // carries none.
                Assert.Single(data.Equity.EquityInsOperation.Get1(504), o => o.InsOpType == '3');
                Assert.DoesNotContain(data.Equity.EquityInsOperation.Get1(509), o => o.InsOpType == '3');
            });
        }

        [Fact]
        public void QueryByEntrustAndDealProgressOrBondNarrowsTheTreeAndTheLinkClearsIt()
        {
            Ui.Run((main, data) =>
            {
                var admin = Ui.Show(main, new InsAdmin());
                var tree = Ui.Field<OTreeList>(admin, "tlstIns");
                var link = Ui.Field<Control>(admin, "linkCopyDetail");
                // Lists the InsId of every visible row whose record is an IInsViewModel, sorted,
                // so the checks do not depend on tree order.
                Func<int[]> shown = () => Enumerable.Range(0, tree.VisibleNodesCount).Select(i => tree.GetDataRecordByNode(tree.GetNodeByVisibleIndex(i)) as IInsViewModel)
                    .Where(r => r != null).Select(r => r.InsId).OrderBy(i => i).ToArray();
                // With no condition all five instructions show and the clearing link is hidden.
                Assert.Equal(new[] { 501, 502, 503, 504, 505 }, shown());
                Assert.False(link.Visible);

                // 部分委托 (entrusted, not all: 501 and 504) and 未成交 (nothing dealt: 503, 504, 505).
                new Steps().On(f => f.Text == "指令查询", f =>
                {
                    Check(f, "委托状态", "部分委托");
                    Check(f, "成交状态", "未成交");
                    Click(f, "确定");
                });
                // Both conditions must hold, so only 504, the one instruction in both lists,
                // remains.
                Ui.Field<OFlatButtonH28>(admin, "btnQry").PerformClick();
                Assert.True(Ui.WaitFor(() => shown().SequenceEqual(new[] { 504 })), string.Join(",", shown()));
                // The link shows while a condition narrows the tree.
                Assert.True(link.Visible);

                // The link drops every condition.
                typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(null) });
                // OnLinkClicked is invoked through reflection to raise the event a user's click
                // raises. Getting all five rows back proves both conditions were dropped.
                Assert.True(Ui.WaitFor(() => shown().Length == 5), string.Join(",", shown()));
                Assert.False(link.Visible);

                // A bond code keeps the instructions of that bond only.
                new Steps().On(f => f.Text == "指令查询", f =>
                {
                    // The query dialog is expected to hold a single TextBox for the bond code;
                    // Single throws if there is none or more than one.
                    Controls(f).OfType<TextBox>().Single().Text = "112831";
                    Click(f, "确定");
                });
                Ui.Field<OFlatButtonH28>(admin, "btnQry").PerformClick();
                // Only 504 and 505 remain for 112831.
                Assert.True(Ui.WaitFor(() => shown().SequenceEqual(new[] { 504, 505 })), string.Join(",", shown()));
            });
        }

        [Fact]
        public void EntrustAndDealTabsJoinBothPlatformsWithProgressAndAveragePrice()
        {
            Ui.Run((main, data) =>
            {
                // 504 has the platform order 7101 (data); here also a platform order with 4 of 1000 dealt, an exchange
                // order dealt in full and an exchange order in an upper-case (internal) status.
                data.Equity.FixedEntrust.Add(new FixedEntrustCache { EntrustSerialNo = 7102, EntrustId = 4, BatchSerialNo = 8102, InsId = 504, FundId = 1002, AssetId = 2002, CombiId = 3002, MarketNo = 2, ReportCode = "112831", EntrustDirection = 3, EntrustPrice = 100.1, EntrustAmount = 1000, EntrustBalance = 100100, EntrustStatus = '6', EntrustTime = 102000, OperatorNo = 1001, BusinAmount = 4, BusinBalance = 400.4, TradeInterfaceType = 1 });
                data.Equity.FixedRealDeal.Add(new FixedRealDealCache { RealdealSerialNo = 6101, EntrustSerialNo = 7102, BatchSerialNo = 8102, InsId = 504, FundId = 1002, AssetId = 2002, CombiId = 3002, MarketNo = 2, ReportCode = "112831", EntrustDirection = 3, DealAmount = 4, DealPrice = 100.1, DealBalance = 400.4, DealTime = 102100, OperatorNo = 1001, TradeInterfaceType = 1 });
                // 7003 is in the upper-case status 'D' and must stay out of the entrust tab.
                data.Equity.SpotEntrust.Add(new SpotEntrustCache { EntrustSerialNo = 7003, EntrustId = 5, BatchSerialNo = 8003, InsId = 504, InsStockId = 1, FundId = 1002, AssetId = 2002, CombiId = 3002, MarketNo = 2, ReportCode = "112831", EntrustDirection = 3, EntrustPrice = 100.1, EntrustAmount = 500, EntrustBalance = 50050, EntrustStatus = 'D', EntrustTime = 103000, OperatorNo = 1001, TradeInterfaceType = 1 });
                // 7004 is dealt in full, TotalDealAmount 200 of 200, and 20 020 / 200 = 100.1.
                data.Equity.SpotEntrust.Add(new SpotEntrustCache { EntrustSerialNo = 7004, EntrustId = 6, BatchSerialNo = 8004, InsId = 504, InsStockId = 1, FundId = 1002, AssetId = 2002, CombiId = 3002, MarketNo = 2, ReportCode = "112831", EntrustDirection = 3, EntrustPrice = 100.1, EntrustAmount = 200, EntrustBalance = 20020, EntrustStatus = '7', EntrustTime = 104000, OperatorNo = 1001, TotalDealAmount = 200, TotalDealBalance = 20020, TradeInterfaceType = 1 });
                data.Equity.SpotRealdeal.Add(new SpotRealdealCache { RealdealSerialNo = 6003, DealNo = 3, EntrustSerialNo = 7004, BatchSerialNo = 8004, InsId = 504, FundId = 1002, AssetId = 2002, CombiId = 3002, MarketNo = 2, ReportCode = "112831", EntrustDirection = 3, DealAmount = 200, DealPrice = 100.1, DealBalance = 20020, DealTime = 104100, BusinessDate = 20240105, OperatorNo = 1001, TradeInterfaceType = 1 });
                var admin = Ui.Show(main, new InsAdmin());
                Select(Ui.Field<OTreeList>(admin, "tlstIns"), 504);

                var entrusts = Ui.Field<OGridView>(Ui.Field<InsEntrustGrid>(admin, "gcEntrust"), "gvInsEntrust");
                Func<List<ISpotMergeEntrustEntity>> rows = () => Enumerable.Range(0, entrusts.RowCount).Select(r => (ISpotMergeEntrustEntity)entrusts.GetRow(r)).ToList();
                // Three rows are expected: 504's own 7101, the platform 7102 and the exchange
                // 7004.
                Assert.True(Ui.WaitFor(() => rows().Count == 3), "entrusts: " + string.Join(",", rows().Select(r => r.EntrustNo)));
                Assert.Equal(new[] { 7004, 7101, 7102 }, rows().Select(r => r.EntrustNo).OrderBy(n => n));
                // Platform and exchange orders come out as different view model types, so each
                // cast also checks which source a row came from.
                var platform = (InsEntrustViewModel2)rows().Single(r => r.EntrustNo == 7102);
                Assert.Equal(1, platform.DealProgress);           // 0.4 % dealt shows as 1
                Assert.Equal(100.1, platform.ConAvgPrice);
                var exchange = (InsEntrustViewModel)rows().Single(r => r.EntrustNo == 7004);
                Assert.Equal(100, exchange.DealProgress);
                Assert.Equal(100.1, exchange.ConAvgPrice);

                var deals = Ui.Field<OGridView>(Ui.Field<InsDealGrid>(admin, "gcDeal"), "gvInsCon");
                // Two deal rows are expected, 6101 with 4 and 6003 with 200, one from each
                // platform, both at 100.1.
                Assert.True(Ui.WaitFor(() => deals.RowCount == 2), "deals: " + deals.RowCount);
                Assert.Equal(new[] { 4.0, 200.0 }, Enumerable.Range(0, 2).Select(r => ((ISpotMergeDealEntity)deals.GetRow(r)).ConValue).OrderBy(v => v));
                Assert.All(Enumerable.Range(0, 2), r => Assert.Equal(100.1, ((ISpotMergeDealEntity)deals.GetRow(r)).ConAvgPrice));
            });
        }

        /// <summary>A platform buy order dealt 4 for 400.4, and a direction-5 order dealt twice (4 at 100.1, 6 at 100.2).</summary>
        [Fact]
        public void PlatformAveragePricesAreTheDealtMoneyOverTheSameDealsAmount()
        {
            Ui.Run((main, data) =>
            {
                // A buy (direction 1): its own dealt money of 400.4 over its dealt amount of 4
                // gives 100.1.
                data.Equity.FixedEntrust.Add(new FixedEntrustCache { EntrustSerialNo = 7102, EntrustId = 4, BatchSerialNo = 8102, InsId = 504, FundId = 1002, AssetId = 2002, CombiId = 3002, MarketNo = 2, ReportCode = "112831", EntrustDirection = 1, EntrustPrice = 100.1, EntrustAmount = 1000, EntrustBalance = 100100, EntrustStatus = '6', EntrustTime = 102000, OperatorNo = 1001, BusinAmount = 4, BusinBalance = 400.4, TradeInterfaceType = 1 });
                // Both deals belong to order 7103, which has no entrust row, so the entrust tab
                // holds only 504's 7101 and this 7102.
                data.Equity.FixedRealDeal.Add(new FixedRealDealCache { RealdealSerialNo = 6101, EntrustSerialNo = 7103, BatchSerialNo = 8103, InsId = 504, FundId = 1002, AssetId = 2002, CombiId = 3002, MarketNo = 2, ReportCode = "112831", EntrustDirection = 5, DealAmount = 4, DealPrice = 100.1, DealBalance = 400.4, DealTime = 102100, OperatorNo = 1001, TradeInterfaceType = 1 });
                data.Equity.FixedRealDeal.Add(new FixedRealDealCache { RealdealSerialNo = 6102, EntrustSerialNo = 7103, BatchSerialNo = 8103, InsId = 504, FundId = 1002, AssetId = 2002, CombiId = 3002, MarketNo = 2, ReportCode = "112831", EntrustDirection = 5, DealAmount = 6, DealPrice = 100.2, DealBalance = 601.2, DealTime = 102200, OperatorNo = 1001, TradeInterfaceType = 1 });
                var admin = Ui.Show(main, new InsAdmin());
                Select(Ui.Field<OTreeList>(admin, "tlstIns"), 504);

                var entrusts = Ui.Field<OGridView>(Ui.Field<InsEntrustGrid>(admin, "gcEntrust"), "gvInsEntrust");
                Assert.True(Ui.WaitFor(() => entrusts.RowCount == 2), "entrusts: " + entrusts.RowCount);
                var buy = Enumerable.Range(0, entrusts.RowCount).Select(r => (ISpotMergeEntrustEntity)entrusts.GetRow(r)).Single(r => r.EntrustNo == 7102);
                Assert.Equal(100.1, buy.ConAvgPrice);

                var deals = Ui.Field<OGridView>(Ui.Field<InsDealGrid>(admin, "gcDeal"), "gvInsCon");
                Assert.True(Ui.WaitFor(() => deals.RowCount == 2), "deals: " + deals.RowCount);
                // (400.4 + 601.2) / (4 + 6) = 1001.6 / 10 = 100.16. Both rows show it because they
                // share order 7103.
                Assert.All(Enumerable.Range(0, 2), r => Assert.Equal(100.16, ((ISpotMergeDealEntity)deals.GetRow(r)).ConAvgPrice));
            });
        }

        [Fact]
        public void InstructionOverTheRiskLimitIsPlacedOnlyWhenTheWarningIsConfirmed()
        {
            Ui.Run((main, data) =>
            {
                var view = Ui.Show(main, new BondSingleInsView());
                var order = Ui.Field<CommonOrderPanel>(view, "bondInsOrderPanel");
                var send = Ui.Field<Button>(order, "btnOrder");
                // The fund combo's data source arrives after the view opens; choosing a fund
                // before it is set would find none.
                Assert.True(Ui.WaitFor(() => Ui.Field<ComboFund>(order, "cmbFund").DataSource != null));
                Choose(order, "1001", "019547");
                // Clicking the first sell price of the quotation sets the order price that the
                // amount below is worked at.
                Ui.Field<Button>(Ui.Field<CommonQuotationPanel>(view, "pnlQuotation"), "lblSellPrice1").PerformClick();
                Amount(order, 600);                               // 600 万元 = 60 000 张 at 100.53: over the 5 million of rule 1
                // 60 000 × 100.53 = 6 031 800, above rule 1's 5 million. before counts the
                // instructions, so each branch can check whether one was added.
                int before = data.Equity.EquityIns.GetAll().Count;
                // Sends once and waits for the button to come back. The first wait gives the
                // button time to go off and its result is ignored; the second asserts that it is
                // on again.
                Action sendAndWait = () =>
                {
                    OMsgBoxUtility.LastText = null;
                    send.PerformClick();
                    Ui.WaitFor(() => !send.Enabled, 1000);
                    Assert.True(Ui.WaitFor(() => send.Enabled), "send stays off");
                };

                // Declined at the warning: nothing is placed.
                OMsgBoxUtility.AutoAnswer = DialogResult.No;
                // AutoAnswer No declines the warning box, and LastText keeps that box's text for
                // the check below.
                sendAndWait();
                Assert.StartsWith("风控警告", OMsgBoxUtility.LastText);
                Assert.Equal(before, data.Equity.EquityIns.GetAll().Count);

                // A forbidding rule is refused by the server whatever the answer; the result window tells why.
                OMsgBoxUtility.AutoAnswer = DialogResult.OK;
                // Switches the first rule of the RiskRule section to forbid; it is set back to
                // warn before the confirmed send.
                data.Sections["RiskRule"][0]["WarnOperation"] = "2";
                string refusal = null;
                new Steps().On(f => f.Text.EndsWith("执行结果"), f =>
                {
                    // Collects every cell of the result window's grids as text, joined with '|',
                    // so the reason can be searched for without knowing its column.
                    refusal = string.Join("|", Controls(f).OfType<DataGridView>().SelectMany(g => g.Rows.Cast<DataGridViewRow>()).SelectMany(r => r.Cells.Cast<DataGridViewCell>()).Select(c => Convert.ToString(c.Value)));
                    Click(f, "确定");
                });
                sendAndWait();
                Assert.True(Ui.WaitFor(() => refusal != null));
                Assert.Contains("触发风控禁止规则", refusal);
                Assert.Equal(before, data.Equity.EquityIns.GetAll().Count);

                // Confirmed: sent again without interaction, placed, and the hit kept for the instruction's risk tab.
                data.Sections["RiskRule"][0]["WarnOperation"] = "1";
                sendAndWait();
                // LastText is the failure message, so an unexpected box is reported if nothing was
                // placed.
                Assert.True(Ui.WaitFor(() => data.Equity.EquityIns.GetAll().Count == before + 1), OMsgBoxUtility.LastText);
                // The new instruction has the highest InsId. Its quantity of 60 000 and a risk row
                // of rule 1 show that the confirmed send went through with the hit recorded.
                int insId = data.Equity.EquityIns.GetAll().Max(i => i.InsId);
                Assert.Equal(60000, Stock(data, insId).InsAmount);
                Assert.Contains(data.Equity.EquityInsRisk.FindAll(r => r.InsId == insId), r => r.RuleId == 1);
            });
        }

        [Fact]
        public void BatchModifyOfAmountInstructionsTakesANewAmountAndSendsItsQuantity()
        {
            Ui.Run((main, data) =>
            {
                // Two amount-target instructions (target type 2) of one bond in two batches: 100 100 yuan each.
                AddIns(data, 506, 9006, "112831", 2, 2, 3, 1000, 100.1, 1, targetType: '2');
                // With target type '2', AddIns stores amount × price as the target value: 1000 ×
                // 100.1 = 100 100 for each.
                AddIns(data, 507, 9007, "112831", 2, 2, 3, 1000, 100.1, 1, targetType: '2');
                var admin = Ui.Show(main, new InsAdmin());
                var tree = Ui.Field<OTreeList>(admin, "tlstIns");
                // The wait on 507's row makes sure both added instructions are in the tree before
                // they are selected.
                Assert.True(Ui.WaitFor(() => Node(tree, 507) != null));
                Select(tree, 506, 507);

                // Holds 506's grid row as it is left after the edit; it is read after the dialog
                // is gone.
                InsModifyEntity row = null;
                Func<Form, OGridView> grid = f => Ui.Field<OGridView>(f, "grdvIns");
                // The step waits until the first row reports an available quantity above zero, so
                // the edit is made only after the dialog has loaded its figures.
                new Steps().On(f => f is InsModifyDialogExBatch && ((InsModifyEntity)grid(f).GetRow(0)).Available > 0, f =>
                {
                    // The user types 50 000 yuan into 506's amount cell: its quantity follows at the price, in whole lots.
                    int handle = Enumerable.Range(0, grid(f).RowCount).Single(r => ((InsModifyEntity)grid(f).GetRow(r)).InsId == 506);
                    // 50 000 / 100.1 ≈ 499.5, and the row ends on 500, whose balance at 100.1 is
                    // 50 050.
                    grid(f).SetRowCellValue(handle, Ui.Field<OGridColumn>(f, "colInsTargetBalance"), 50000.0);
                    row = (InsModifyEntity)grid(f).GetRow(handle);
                    Ui.Field<OFlatButtonH30>(f, "btnOK").PerformClick();
                });
                Ui.Field<OFlatButtonH28>(admin, "btnModify").PerformClick();

                Assert.Equal(new[] { 500, 50050.0 }, new[] { row.InsAmount, row.InsBalance });
                // The new quantity of 500 and target value of 50 050 reach 506 through a real
                // send; 507, left as it was, is not sent.
                Assert.True(Ui.WaitFor(() => Ins(data, 506).IndexDailyModify == 1), "506 not modified");
                Assert.Equal(500, Stock(data, 506).InsAmount);
                Assert.Equal(50050, Ins(data, 506).InstrTargetValue, 6);
                Assert.Equal(0, Ins(data, 507).IndexDailyModify);     // unchanged: not sent
            });
        }

        [Fact]
        public void ModifyDialogsOfInstructionsByAmountKeepTheirAmountsWhenThePriceChanges()
        {
            Ui.Run((main, data) =>
            {
                // 现金申购 (22) is entrusted by amount: two amount-target instructions of 100 100 yuan in two batches.
                data.Cache.EntrustDirectionDefine.Add(new EntrustDirectionDefineCache { EntrustDirection = 22, EntrustDirectionName = "现金申购", StockChangeDirection = 1, CashChangeDirection = 2 });
                // Both instructions hold 1000 × 100.1 = 100 100 as their target value under
                // direction 22, whose definition is added just above.
                AddIns(data, 506, 9006, "112831", 2, 2, 22, 1000, 100.1, 1, targetType: '2');
                AddIns(data, 507, 9007, "112831", 2, 2, 22, 1000, 100.1, 1, targetType: '2');
                var admin = Ui.Show(main, new InsAdmin());
                var tree = Ui.Field<OTreeList>(admin, "tlstIns");
                Assert.True(Ui.WaitFor(() => Node(tree, 507) != null));
                var btnModify = Ui.Field<OFlatButtonH28>(admin, "btnModify");
                Func<Form, OGridView> grid = f => Ui.Field<OGridView>(f, "grdvIns");

                // The user types 50 000 yuan for 506, then a new price: each amount stays as it was.
                double[] balances = null;
                // Shared by both dialogs: it types 50 000 for 506, changes the price to 100.2,
                // reads every row's balance ordered by InsId, and closes without sending.
                Action<Form> typeAmountThenPrice = f =>
                {
                    int handle = Enumerable.Range(0, grid(f).RowCount).Single(r => ((InsModifyEntity)grid(f).GetRow(r)).InsId == 506);
                    grid(f).SetRowCellValue(handle, Ui.Field<OGridColumn>(f, "colInsTargetBalance"), 50000.0);
                    Ui.Field<OLabelNumericUpDown>(f, "nudPrice").Value = 100.2m;
                    balances = Enumerable.Range(0, grid(f).RowCount).Select(r => (InsModifyEntity)grid(f).GetRow(r)).OrderBy(r => r.InsId).Select(r => r.InsBalance).ToArray();
                    f.Close();
                };
                Select(tree, 506);
                new Steps().On(f => f is InsModifyDialogEx, typeAmountThenPrice);
                btnModify.PerformClick();
                // The single dialog has only 506's row, still 50 000 after the price went to
                // 100.2.
                Assert.Equal(new[] { 50000.0 }, balances);

                Select(tree, 506, 507);
                new Steps().On(f => f is InsModifyDialogExBatch, typeAmountThenPrice);
                btnModify.PerformClick();
                // In the batch dialog 507, untouched, keeps its 100 100 next to 506's 50 000.
                Assert.Equal(new[] { 50000.0, 100100.0 }, balances);
            });
        }

        [Fact]
        public void ModifyDialogAvailableCountsBackWhatTheInstructionItselfHolds()
        {
            Ui.Run((main, data) =>
            {
                // A sell of 1000 of the 8000 112831 that the unit holds.
                AddIns(data, 506, 9006, "112831", 2, 2, 4, 1000, 100.1, 1);
                var admin = Ui.Show(main, new InsAdmin());
                var tree = Ui.Field<OTreeList>(admin, "tlstIns");
                Assert.True(Ui.WaitFor(() => Node(tree, 506) != null));
                var btnModify = Ui.Field<OFlatButtonH28>(admin, "btnModify");
                // Opens the single dialog for one instruction and returns the first row's
                // Available once it is above zero; the step closes the dialog without sending. For
                // 504: 29 899 900 + 300 300 − 100 100 = 30 100 100, and 30 100 100 / 100.1 ≈ 300
                // 700.3, which comes back as the whole 300 700.
                Func<int, double> available = insId =>
                {
                    double value = 0;
                    new Steps().On(f => f is InsModifyDialogEx && ((InsModifyEntity)Ui.Field<OGridView>(f, "grdvIns").GetRow(0)).Available > 0, f =>
                    {
                        value = ((InsModifyEntity)Ui.Field<OGridView>(f, "grdvIns").GetRow(0)).Available;
                        f.Close();
                    });
                    Select(tree, insId);
                    btnModify.PerformClick();
                    return value;
                };

                // Buy 504: (cash the unit may use 29 899 900 + its own 300 300 - 100 100 already entrusted) / 100.1.
                Assert.Equal(300700, available(504));
                // Sell 506: what the server leaves free (8000 less this open sell) plus the instruction's own 1000.
                Assert.Equal(8000, available(506));
            });
        }

        [Fact]
        public void MenuBuildsItsSelectedPageOnOpenAndF5PassesOverAnUnbuiltPage()
        {
            Ui.Run((main, data) =>
            {
                // Opening the menu builds its selected page: the single-product view is placed on
                // tabSingle.
                var menu = Ui.Show(main, new BondInsView());
                Assert.Same(Ui.Field<DevExpress.XtraTab.XtraTabPage>(menu, "tabSingle"), Ui.Field<BondSingleInsView>(menu, "localSingleInsView").Parent);
                // The first menu is closed and removed before the right is narrowed, so the later
                // check sees only the limited menu.
                menu.ClosePlugin();
                main.Controls.Remove(menu);

                // Without the single-product right the selected page stays unbuilt: F5 there does nothing.
                BRITEREX.GlobalContext.GContext.Register<BRITEREX.Authority.IAuthorityManage>(new BRITEREX.Authority.AuthorityManage(new[] { BRITEREX.Authority.MenuNo.CNS_31002202_债券指令指令管理 }));
                var limited = Ui.Show(main, new BondInsView());
                // RefreshData is the F5 path. It must not build the unbuilt page, which stays
                // null.
                limited.RefreshData();
                Assert.Null(Ui.Field<BondSingleInsView>(limited, "localSingleInsView"));
            });
        }

        [Fact]
        public void StatusColumnShowsCaptionsAndAPausedInstructionsStatusCellOpensItsApprovalFlow()
        {
            Ui.Run((main, data) =>
            {
                var admin = Ui.Show(main, new InsAdmin());
                var tree = Ui.Field<OTreeList>(admin, "tlstIns");
                // Cell text is read for the InsStatus field, so these are the captions shown
                // rather than the stored status characters.
                Assert.Equal(new[] { "可执行", "已暂停" }, new[] { 504, 505 }.Select(id => CellText(tree, Node(tree, id), "InsStatus")));
                // 新 is an image column: no "False"/"True", the new 505 gets the mark drawn instead.
                Assert.Equal(new[] { "", "" }, new[] { 504, 505 }.Select(id => CellText(tree, Node(tree, id), "IsNewIns")));

                // A click on 505's status cell opens the workflow of its approval rows (the stand-in logs it).
                var log = new System.IO.StringWriter();
                // Trace output is captured in memory, so the opening of the workflow can be
                // detected by its text.
                var listener = new System.Diagnostics.TextWriterTraceListener(log);
                System.Diagnostics.Trace.Listeners.Add(listener);
                // The tree's inner DataGridView carries each TreeListColumn in the Tag of its
                // column, which lets the InsStatus column be found by field name.
                var grid = Controls(tree).OfType<DataGridView>().First();
                var column = grid.Columns.Cast<DataGridViewColumn>().First(c => ((DevExpress.XtraTreeList.Columns.TreeListColumn)c.Tag).FieldName == "InsStatus");
                // The row index is 505's visible index, so the rectangle is that of 505's status
                // cell; the click lands 5 pixels inside it.
                var cell = grid.GetCellDisplayRectangle(column.Index, Enumerable.Range(0, tree.VisibleNodesCount).First(i => tree.GetNodeByVisibleIndex(i) == Node(tree, 505)), false);
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(tree, new object[] { new MouseEventArgs(MouseButtons.Left, 1, cell.X + 5, cell.Y + 5, 0) });
                // OnMouseClick is invoked through reflection on the tree with a left-button click,
                // as a user's click raises it; the log must then contain the expected
                // approval-flow text.
                Assert.True(Ui.WaitFor(() => log.ToString().Contains("审批流程 60505")), log.ToString());
                // The listener is removed so that later trace output does not go into this log.
                System.Diagnostics.Trace.Listeners.Remove(listener);
            });
        }

        [Fact]
        public void BothModifyDialogsRaiseAQuantityAndTheOneInstructionDialogQuotesInPriceDecimals()
        {
            Ui.Run((main, data) =>
            {
                var admin = Ui.Show(main, new InsAdmin());
                var tree = Ui.Field<OTreeList>(admin, "tlstIns");
                var btnModify = Ui.Field<OFlatButtonH28>(admin, "btnModify");
                Func<Form, OGridView> grid = f => Ui.Field<OGridView>(f, "grdvIns");
                Func<Form, Button> sell1 = f => Ui.Field<Button>(Ui.Field<CommonQuotationPanel>(f, "cqpQuotaion"), "lblSellPrice1");

                // 504, a quantity target of 3000: the user types 4000 into its quantity and a new price.
                string quote = null;
                Select(tree, 504);
                // The step waits until the quotation has filled in, so quote is read only after a
                // price is shown.
                new Steps().On(f => f is InsModifyDialogEx && sell1(f).Text != "", f =>
                {
                    quote = sell1(f).Text;
                    // Row 0 is the only row for one instruction, and 4000 replaces its 3000
                    // target.
                    grid(f).SetRowCellValue(0, Ui.Field<OGridColumn>(f, "colInsTargetAmount"), 4000.0);
                    SetPriceAndOk(f, 100.2m);
                });
                btnModify.PerformClick();
                Assert.True(Ui.WaitFor(() => Stock(data, 504).InsAmount == 4000 && Stock(data, 504).InsPrice == 100.2), "504: " + Stock(data, 504).InsAmount);
                Assert.Equal(1, Ins(data, 504).IndexDailyModify);
                // The first sell price is shown with three decimals.
                Assert.Equal("100.120", quote);

                // In the batch dialog 505 goes from 2000 to 3000.
                Select(tree, 504, 505);
                new Steps().On(f => f is InsModifyDialogExBatch, f =>
                {
                    // 505's row is found by InsId, so the grid order of 504 and 505 is not
                    // assumed.
                    int handle = Enumerable.Range(0, grid(f).RowCount).Single(r => ((InsModifyEntity)grid(f).GetRow(r)).InsId == 505);
                    grid(f).SetRowCellValue(handle, Ui.Field<OGridColumn>(f, "colInsTargetAmount"), 3000.0);
                    Ui.Field<OFlatButtonH30>(f, "btnOK").PerformClick();
                });
                btnModify.PerformClick();
                // 505's quantity goes from 2000 to 3000, and its daily modify count becomes 1.
                Assert.True(Ui.WaitFor(() => Stock(data, 505).InsAmount == 3000), "505: " + Stock(data, 505).InsAmount);
                Assert.Equal(1, Ins(data, 505).IndexDailyModify);
            });
        }

        [Fact]
        public void DetailTabsShowEntrustAndDealTimesAsTimes()
        {
            Ui.Run((main, data) =>
            {
                var admin = Ui.Show(main, new InsAdmin());
                Select(Ui.Field<OTreeList>(admin, "tlstIns"), 501);
                // Returns the formatted text of the first row's cell for a field, or null while
                // the grid is empty. The column is found through the GridColumn kept in its Tag.
                Func<Control, string, string> firstCell = (owner, field) =>
                {
                    var grid = Controls(owner).OfType<DataGridView>().First();
                    var column = grid.Columns.Cast<DataGridViewColumn>().First(c => ((DevExpress.XtraGrid.Columns.GridColumn)c.Tag).FieldName == field);
                    return grid.RowCount == 0 ? null : Convert.ToString(grid.Rows[0].Cells[column.Index].FormattedValue);
                };
                // FormattedValue is compared, so what is checked is the hh:mm:ss text the tab
                // shows rather than the stored value.
                Assert.True(Ui.WaitFor(() => firstCell(Ui.Field<InsEntrustGrid>(admin, "gcEntrust"), "EntrustTime") == "09:30:15"), firstCell(Ui.Field<InsEntrustGrid>(admin, "gcEntrust"), "EntrustTime"));
                Assert.True(Ui.WaitFor(() => firstCell(Ui.Field<InsDealGrid>(admin, "gcDeal"), "ConTime") == "09:31:00"), firstCell(Ui.Field<InsDealGrid>(admin, "gcDeal"), "ConTime"));
            });
        }

        #region helpers
        /// <summary>Adds a risk rule of the trading-server stand-in on one bond (CompareDirection 1: amount above the limit hits).</summary>
        private static Dictionary<string, string> AddRiskRule(StubCacheData data, string reportCode, double limit, int warnOperation)
        {
            // Values are strings, as the RiskRule section holds them. SetValue uses the invariant
            // culture, so the limit is written the same way under any machine locale; RuleId 9 is
            // the id the modify test looks for.
            var rule = new Dictionary<string, string>
            {
                { "RuleId", "9" }, { "RuleSummary", "单笔金额上限" }, { "RuleType", "1" }, { "RuleTypeName", "单笔金额控制" }, { "MarketNo", "0" },
                { "ReportCode", reportCode }, { "CompareDirection", "1" }, { "SetValue", limit.ToString(System.Globalization.CultureInfo.InvariantCulture) },
                { "WarnOperation", warnOperation.ToString() }, { "DisplayUnit", "0" },
            };
            // The same dictionary is added and returned, so a caller's later change of
            // WarnOperation is seen through the section.
            data.Sections["RiskRule"].Add(rule);
            return rule;
        }

        /// <summary>Adds an open instruction of operator 1001 (fund 1002) with its one security, as the server enters it.</summary>
        private static void AddIns(StubCacheData data, int insId, int batch, string code, int market, int stockType, int direction,
            double amount, double price, int tradeMethod, double dealAmount = 0, char status = '3', char targetType = '1')
        {
            // Balances are worked out from the given figures: InsBalance = amount × price and
            // DealBalance = dealAmount × price. For example, 3 dealt at 100.05 gives 300.15.
            data.Equity.EquityInsStock.Add(new EquityInsStockCache { InsId = insId, InsStockId = 1, FundId = 1002, AssetId = 2002, CombiId = 3002, MarketNo = market, ReportCode = code, StockType = stockType, EntrustDirection = direction, InsAmount = amount, InsPrice = price, InsBalance = amount * price, DealAmount = dealAmount, DealBalance = dealAmount * price, SzBondTradeMethod = tradeMethod });
            // InstrTargetValue is the amount for target type '1' and amount × price otherwise, and
            // MarketNoList is the market number as text. The dates and both operators are fixed.
            data.Equity.EquityIns.Add(new EquityInsCache { InsId = insId, FundId = 1002, AssetId = 2002, CombiId = 3002, InsType = '1', InsDisplayType = ':', InsStatus = status, InsTargetType = targetType, InstrTargetValue = targetType == '1' ? amount : amount * price, InsBeginDate = 20240105, InsEndDate = 20240105, DirectOperator = 1001, TradeOperator = 1001, MarketNoList = market.ToString(), InsPriority = 1, InsBatchSerialNo = batch });
        }

        /// <summary>A message of the menu's own resources.</summary>
        private static string Res(string name)
        {
            // The resources are read from InsAdmin's assembly under the menu's base name;
            // GetString returns null for an unknown name.
            return new System.Resources.ResourceManager("BRITEREX.Menu.Ins.Bond.Properties.Resources", typeof(InsAdmin).Assembly).GetString(name);
        }

        /// <summary>Picks the fund and types the bond code on the order board, leaving the box as a user does.</summary>
        internal static void Choose(CommonOrderPanel order, string fundId, string code)
        {
            // The fund is set by value. The stock box then gets focus and the code, and loses
            // focus to the price box, the same leave a user's tab gives.
            Ui.Field<ComboFund>(order, "cmbFund").Value = fundId;
            var stock = Ui.Field<ComboStockHorizontal>(order, "cmbStock");
            var box = stock.Controls.OfType<ComboBox>().First();
            box.Focus();
            box.Text = code;
            Ui.Field<OLabelNumericUpDown>(order, "nudDirectPrice").Focus();
            // The wait ends when the stock control reports the typed code and a direction has been
            // filled in.
            Assert.True(Ui.WaitFor(() => stock.StockCode == code && Ui.Field<ComboEntrustDirection>(order, "cmbDirect").Value != ""), "stock: " + stock.StockCode);
        }

        /// <summary>Types the quantity on the order board and leaves the box.</summary>
        internal static void Amount(CommonOrderPanel order, decimal value)
        {
            // Focus goes to the quantity, the value is set, and focus moves on to the send button,
            // so the box sees the same leave a user's tab would give.
            var num = Ui.Field<OLabelNumericUpDown>(order, "nudNum");
            num.Focus();
            num.Value = value;
            Ui.Field<Button>(order, "btnOrder").Focus();
            Ui.Pump(100);
        }

        /// <summary>The instruction's row (a batch's group rows opened, as the user opens them to reach an instruction).</summary>
        private static TreeListNode Node(OTreeList tree, int insId)
        {
            // Collapsed top rows with children are expanded first, so instruction rows inside
            // batches become visible and can be found by visible index.
            foreach (TreeListNode top in tree.Nodes)
            {
                if (top.HasChildren && !top.Expanded)
                {
                    top.Expanded = true;
                }
            }
            for (int i = 0; i < tree.VisibleNodesCount; i++)
            {
                var node = tree.GetNodeByVisibleIndex(i);
                var record = tree.GetDataRecordByNode(node) as IInsViewModel;
                // Only InsViewModel records match, so a batch's group row is never returned for an
                // InsId; null means no visible instruction row has that id.
                if (record != null && record.InsId == insId && record is InsViewModel)
                {
                    return node;
                }
            }
            return null;
        }

        private static TreeListNode GroupNode(OTreeList tree, int batch)
        {
            // Only top-level nodes are scanned, and a group row is matched by its
            // InsBatchSerialNo; null comes back if there is none.
            return tree.Nodes.Cast<TreeListNode>().FirstOrDefault(n => tree.GetDataRecordByNode(n) is InsGroupViewModel && ((InsGroupViewModel)tree.GetDataRecordByNode(n)).InsBatchSerialNo == batch);
        }

        /// <summary>Ticks "不再提示" of a result window and closes it, leaving the tip setting as the program starts with it.</summary>
        private static void NoTipsAgainAndOk(Form form)
        {
            // First throws if the window has no 不再提示 box.
            Controls(form).OfType<CheckBox>().First(c => c.Text == "不再提示").Checked = true;
            Click(form, "确定");
        }

        private static IEnumerable<Button> Buttons(Form form)
        {
            return Controls(form).OfType<Button>();
        }

        /// <summary>Ticks the item of a check list of the query dialog, found by its group's caption and its text.</summary>
        private static void Check(Form form, string caption, string item)
        {
            // Single throws unless exactly one group box has the caption and that box holds
            // exactly one check list.
            var box = Controls(form).OfType<GroupBox>().Single(g => g.Text == caption).Controls.OfType<CheckedListBox>().Single();
            // Items are compared by their display text. A missing item gives index -1, which
            // SetItemChecked rejects with an exception.
            box.SetItemChecked(box.Items.Cast<object>().ToList().FindIndex(i => box.GetItemText(i) == item), true);
        }

        private static void Click(Form form, string text)
        {
            // The first button with that exact text is clicked; First throws if there is none.
            Buttons(form).First(b => b.Text == text).PerformClick();
        }

        /// <summary>
        /// Answers the windows the code under test opens, one step after the other: each step waits for a visible form
        /// that matches and acts on it once (posted, so that a window the act opens runs its own loop).
        /// </summary>
        private sealed class Steps
        {
            /// <summary>
            /// Pending steps in the order given. Only the head is ever tried, so a later step
            /// cannot act before an earlier one has.
            /// </summary>
            private readonly Queue<KeyValuePair<Func<Form, bool>, Action<Form>>> steps = new Queue<KeyValuePair<Func<Form, bool>, Action<Form>>>();
            /// <summary>
            /// This is the Windows Forms timer, so Tick runs on the UI thread every 100 ms and may
            /// safely look at open forms.
            /// </summary>
            private readonly Timer timer = new Timer { Interval = 100 };

            public Steps()
            {
                // The timer starts at once, so steps added with On right after construction are
                // already watched.
                timer.Tick += Tick;
                timer.Start();
                Ui.TestEnded += timer.Stop;
            }

            public void Stop()
            {
                // Stops watching for forms; steps still queued are never taken.
                timer.Stop();
            }

            public Steps On(Func<Form, bool> match, Action<Form> act)
            {
                // Returns this, so steps can be chained in the order they must act.
                steps.Enqueue(new KeyValuePair<Func<Form, bool>, Action<Form>>(match, act));
                return this;
            }

            private void Tick(object sender, EventArgs e)
            {
                // With nothing pending the tick does nothing, and the timer keeps running.
                if (steps.Count == 0)
                {
                    return;
                }
                var step = steps.Peek();
                // Application.OpenForms lists forms in the order they opened, so LastOrDefault
                // picks the newest visible form that the head step accepts, which is the top
                // dialog when several are open.
                Form form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && step.Key(f));
                if (form != null)
                {
                    // The step is dequeued before it runs, so it acts once even if the form stays
                    // open past the next tick.
                    steps.Dequeue();
                    // BeginInvoke posts the action instead of running it inside Tick, so a modal
                    // window that the action opens does not block this tick.
                    form.BeginInvoke(step.Value, form);
                }
            }
        }
        #endregion
    }
}

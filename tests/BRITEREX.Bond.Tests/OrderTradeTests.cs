/*
 * Runs the bond order panel, its parameter dialogs, the quote panel and the instruction board
 * inside a host form that Ui.Run supplies together with the test data. Each test either opens
 * OrderTradePanel through BondHost.Panels and picks an instruction from the host's single ListBox,
 * or opens a quote panel, dialog or board by itself. It then drives the controls through private
 * fields read by name with Ui.Field and checks the result in the cache tables of data.Equity or
 * data.Cache. PressOrder clears OMsgBoxUtility.LastText before each order, so every assertion on
 * that text sees only the last press. Settings tests register a fresh temporary config directory
 * in GContext before any panel is created, and delete it at the end.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControl.Bond;
using BRITEREX.BizControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using Xunit;

namespace BRITEREX.Bond.Tests
{
    /// <summary>The bond order panel OrderTradePanel as the host's caller runs it, its parameter dialog, and the quote panel.</summary>
    public class OrderTradeTests
    {
        /// <summary>Opens the order panel through the host (its instruction list and quote panel beside it) and chooses instruction 504
        /// (bond buy of 112831, 2000 张 left at 100.10), as the trader does in the list.</summary>
        private static OrderTradePanel OpenWithInstruction504(Form main)
        {
            // The panel is created by name through the host's registry and cast, then shown on the
            // host form before an instruction is chosen, because Choose looks for the instruction
            // list on that same form.
            var panel = Ui.Show(main, (OrderTradePanel)BondHost.Panels.Create("OrderTradePanel"));
            // Direction "3" and price 100.1 are what instruction 504 must put into the panel;
            // Choose fails the test if they never appear.
            Choose(main, panel, 504, "3", 100.1m);
            return panel;
        }

        /// <summary>Chooses an instruction in the host's list and waits until the panel holds its direction and price.</summary>
        private static void Choose(Form main, OrderTradePanel panel, int insId, string direction, decimal price)
        {
            // Single() makes the test fail if the host form holds no instruction list or more than
            // one.
            var list = main.Controls.OfType<ListBox>().Single();
            // The entry is matched by the text "指令 " plus the number, so 504 must appear in that
            // form in the item's ToString.
            Assert.True(Ui.WaitFor(() => list.Items.Cast<object>().Any(i => i.ToString().Contains("指令 " + insId))), "instructions listed: " + list.Items.Count);
            // Setting SelectedIndex is the user's choice in the list; the panel is expected to
            // fill itself from the selected entry rather than from any call made here.
            list.SelectedIndex = list.Items.Cast<object>().ToList().FindIndex(i => i.ToString().Contains("指令 " + insId));
            // The check waits on the condition instead of reading it once, and the failure message
            // carries the values the panel did hold.
            Assert.True(Ui.WaitFor(() => panel.OrderInput.EntrusDirect == direction && panel.OrderInput.EntrustPrice == price), "direction " + panel.OrderInput.EntrusDirect + " price " + panel.OrderInput.EntrustPrice);
        }

        /// <summary>
        /// Presses the panel's order button as a user would; every outcome (order sent, refusal,
        /// question) is read afterwards from OMsgBoxUtility.LastText or the entrust tables.
        /// </summary>
        private static void PressOrder(OrderTradePanel panel)
        {
            // LastText is reset so a message left over from an earlier press or test cannot
            // satisfy the caller's Contains check.
            OMsgBoxUtility.LastText = null;
            Ui.Field<OFlatButtonH30>(panel, "btnOrder").PerformClick();
            // Callers read LastText and the tables right after returning, so the host is pumped
            // briefly after the click.
            Ui.Pump(100);
        }

        [Fact]
        public void AnInstructionTakenIntoThePanelGoesOutAsAnOrderAndLandsInTheEntrustTable()
        {
            Ui.Run((main, data) =>
            {
                var panel = OpenWithInstruction504(main);
                Assert.Equal("112831", panel.OrderInput.StockCode);
                Assert.Equal("1002", panel.OrderInput.FundNo);
                Assert.Equal(2000m, Ui.Field<OLabelNumericUpDown>(panel, "nudNum").Value);
                // The count is taken before the press so the new row is found as exactly one more.
                int before = data.Equity.FixedEntrust.GetAll().Count;

                PressOrder(panel);

                // If no row arrives, the failure message is whatever text the panel last showed.
                Assert.True(Ui.WaitFor(() => data.Equity.FixedEntrust.GetAll().Count == before + 1), OMsgBoxUtility.LastText);
                // The newest entrust is taken as the one with the highest serial number.
                IFixedEntrustCache row = data.Equity.FixedEntrust.GetAll().OrderBy(e => e.EntrustSerialNo).Last();
                // The expected values are compared as boxed objects, so each literal's type must
                // match its property: 2000.0 and 100.1 as double, '4' as char, the rest as int or
                // string.
                Assert.Equal(new object[] { "112831", 2, 3, 2000.0, 100.1, 504, 3002, '4' },
                    new object[] { row.ReportCode, row.MarketNo, row.EntrustDirection, row.EntrustAmount, row.EntrustPrice, row.InsId, row.CombiId, row.EntrustStatus });
                // The panel's confirmation message must name the serial number of the row it
                // created.
                Assert.Contains(row.EntrustSerialNo.ToString(), OMsgBoxUtility.LastText);
                // The order is booked on the instruction, which leaves the caller's list of instructions still to trade.
                Assert.Equal(3000.0, data.Equity.EquityInsStock.Find(s => s.InsId == 504).EntrustAmount);
                // After the order, 504 drops out of the host list entirely.
                Assert.DoesNotContain(main.Controls.OfType<ListBox>().Single().Items.Cast<object>(), i => i.ToString().Contains("指令 504"));
            });
        }

        [Fact]
        public void TheCashAvailableDropsByABuyAndARepoAndComesBackAfterTheirCancel()
        {
            Ui.Run((main, data) =>
            {
                // Unit 2002: 29 899 900 available; the buy of 504 takes 2000 x 100.10, the reverse repo 503 (18, lends money) 1000 x 100.
                var panel = OpenWithInstruction504(main);
                // The panel starts from unit 2002's 29 899 900 available.
                Assert.Equal(29899900, panel.OrderCanUse.CanUseAmount);
                PressOrder(panel);
                // The buy takes 2000 x 100.10 = 200 200, so 29 899 900 − 200 200 = 29 699 700.
                Assert.True(Ui.WaitFor(() => panel.OrderCanUse.CanUseAmount == 29699700), "after the buy: " + panel.OrderCanUse.CanUseAmount);
                // Choosing 503 in the same panel switches it to direction "18" at 2.15 without
                // reopening it.
                Choose(main, panel, 503, "18", 2.15m);
                PressOrder(panel);
                // The repo takes 1000 x 100 = 100 000 more: 29 699 700 − 100 000 = 29 599 700.
                Assert.True(Ui.WaitFor(() => panel.OrderCanUse.CanUseAmount == 29599700), "after the repo: " + panel.OrderCanUse.CanUseAmount);

                // Both cancelled from the entrust list under the quote panel: the cash comes back.
                var tree = main.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<AllEntrustTreePanel>()).Single();
                var entrusts = Ui.Field<OTreeList>(tree, "tlsEntrust");
                // Five rows are the two orders just sent plus three that the data already holds.
                Assert.True(Ui.WaitFor(() => entrusts.VisibleNodesCount == 5), "rows: " + entrusts.VisibleNodesCount);
                // The 504 row is picked by excluding serial 7101, an entrust on 504 already in the
                // data; Single fails if the buy did not add exactly one more. The repo is read
                // from SpotEntrust, not FixedEntrust.
                EntrustTests.Select(entrusts, data.Equity.FixedEntrust.GetAll().Single(e => e.InsId == 504 && e.EntrustSerialNo != 7101).EntrustSerialNo,
                    data.Equity.SpotEntrust.GetAll().Single(e => e.InsId == 503).EntrustSerialNo);
                // The confirm handler is registered before the cancel click, since the dialog
                // opens during that click and is answered OK.
                Ui.WhenOpen<MergeConfirmDialog<MergeCancelEntrustEntity>>(dialog => dialog.DialogResult = DialogResult.OK);
                Ui.Field<Button>(tree, "btnCancel").PerformClick();
                // Cancelling both gives back 200 200 + 100 000, returning the panel to its
                // starting 29 899 900.
                Assert.True(Ui.WaitFor(() => panel.OrderCanUse.CanUseAmount == 29899900), "after the cancel: " + panel.OrderCanUse.CanUseAmount);
            });
        }

        [Fact]
        public void AnOrderWithoutAmountOrAboveWhatTheInstructionLeavesOrTheCashAllowsIsRefused()
        {
            Ui.Run((main, data) =>
            {
                var panel = OpenWithInstruction504(main);
                var amount = Ui.Field<OLabelNumericUpDown>(panel, "nudNum");
                // Every attempt below must be refused, so the count taken here is checked again at
                // the end.
                int before = data.Equity.FixedEntrust.GetAll().Count;

                // A zero amount is refused with the panel's minimum of 10.
                amount.Value = 0;
                PressOrder(panel);
                Assert.Contains("最小买量/最小卖量 10", OMsgBoxUtility.LastText); // the panel's own check refuses

                // 2010 exceeds the 2000 that 504 leaves, and the message quotes that limit.
                amount.Value = 2010;
                PressOrder(panel);
                Assert.Contains("可申购额度为2000", OMsgBoxUtility.LastText); // more than the instruction leaves

                // Within the instruction but beyond the unit's cash: the trading server refuses, the panel keeps the order.
                var cash = (ShszCashCache)data.Equity.ShszCash.GetPK(2002, 1002);
                // Unit 2002's cash is cut to 100 000, below the 200 200 that 2000 x 100.10 needs.
                cash.CurrentCash = 100000;
                data.Equity.ShszCash.Update(cash);
                // 2000 is within what the instruction leaves, so only the cash check can refuse
                // it.
                amount.Value = 2000;
                PressOrder(panel);
                Assert.Contains("可用数量不足", OMsgBoxUtility.LastText);
                // After the server's refusal the amount box still holds 2000, so the user can
                // resend.
                Assert.Equal(2000m, amount.Value);

                // None of the three refusals wrote an entrust row.
                Assert.Equal(before, data.Equity.FixedEntrust.GetAll().Count);
            });
        }

        [Fact]
        public void TheParameterDialogSavesThePanelsSettingsAndTheNextPanelReadsThemBack()
        {
            Ui.Run((main, data) =>
            {
                // A unique folder under the temp path keeps this test's saved settings apart from
                // other runs; it is registered before the panel is created so the panel reads and
                // writes there.
                string config = Path.Combine(Path.GetTempPath(), "OrderTradeTests-" + Guid.NewGuid().ToString("N"));
                GContext.Register<IAppPath>(new AppPath { ConfigPath = config });
                var panel = Ui.Show(main, (OrderTradePanel)BondHost.Panels.Create("OrderTradePanel"));
                // With no settings file yet, the panel starts from PriceNumClear and SellPrice1.
                Assert.Equal(ClearEntrustPanlParam.PriceNumClear, panel.ComSpotParam.ClearEntrustDefaultCal);
                Assert.Equal(ComPriceTypeParam.SellPrice1, panel.ComSpotParam.EntrustBuyDefaultPrice);

                // The caller opens the dialog modally; the user picks "clear all" and "last price for buys" and confirms.
                Ui.WhenOpen<OrderTradeParamSet>(dialog =>
                {
                    // Index 0 of the clear group stands for AllClear, as the check on the next
                    // panel shows.
                    Ui.Field<ORadioButtonList>(dialog, "rbtClearEntrust").SelectedIndex = 0;
                    // Index 2 of the buy price group stands for NewPrice.
                    Ui.Field<ORadioButtonList>(dialog, "rbtEntrustBuy").SelectedIndex = 2;
                    Ui.Field<OFlatButtonH30>(dialog, "btnOk").PerformClick();
                });
                // btnSet opens the dialog that the WhenOpen handler above answers.
                Ui.Field<OButton>(panel, "btnSet").PerformClick();

                // Saving writes BondHost.Panels.OrderParamFile into the registered config folder.
                Assert.True(File.Exists(Path.Combine(config, BondHost.Panels.OrderParamFile)));
                // A second panel, never shown, is created only to prove that the saved choices are
                // read back from the file.
                var next = (OrderTradePanel)BondHost.Panels.Create("OrderTradePanel");
                Assert.Equal(ClearEntrustPanlParam.AllClear, next.ComSpotParam.ClearEntrustDefaultCal);
                Assert.Equal(ComPriceTypeParam.NewPrice, next.ComSpotParam.EntrustBuyDefaultPrice);
                // The unshown panel is disposed here, since the host form does not own it.
                next.Dispose();
                Directory.Delete(config, true);
            });
        }

        /// <summary>A display box that the user unticks in the parameter dialog is saved unticked and shows unticked when the
        /// dialog opens again (another box is still ticked).</summary>
        [Fact]
        public void ADisplayBoxUntickedInTheParameterDialogIsSavedAndShownUnticked()
        {
            Ui.Run((main, data) =>
            {
                string config = Path.Combine(Path.GetTempPath(), "OrderTradeTests-" + Guid.NewGuid().ToString("N"));
                GContext.Register<IAppPath>(new AppPath { ConfigPath = config });
                var panel = Ui.Show(main, (OrderTradePanel)BondHost.Panels.Create("OrderTradePanel"));
                Ui.WhenOpen<OrderTradeParamSet>(dialog =>
                {
                    // ckbShowDeal is unticked while another display box stays ticked, so the
                    // dialog still has a box to show.
                    Ui.Field<OCheckBox>(dialog, "ckbShowDeal").Checked = false;   // 显示成交
                    Ui.Field<OFlatButtonH30>(dialog, "btnOk").PerformClick();
                });
                Ui.Field<OButton>(panel, "btnSet").PerformClick();
                // Index 4 of CheckBoxChecked1 holds ckbShowDeal's state in the panel's settings.
                Assert.False(panel.ComSpotParam.CheckBoxChecked1[4]);

                // shown starts as true, so the later assertion fails if the dialog never opens and
                // the handler never runs.
                bool shown = true;
                Ui.WhenOpen<OrderTradeParamSet>(dialog =>
                {
                    shown = Ui.Field<OCheckBox>(dialog, "ckbShowDeal").Checked;
                    // The second opening is closed without OK, so only the state read from the
                    // saved settings is checked.
                    dialog.Close();
                });
                Ui.Field<OButton>(panel, "btnSet").PerformClick();
                Assert.False(shown);
                Directory.Delete(config, true);
            });
        }

        [Fact]
        public void TheQuotePanelShowsTheBondsQuoteAndFollowsItsChange()
        {
            Ui.Run((main, data) =>
            {
                var quote = Ui.Show(main, (CommonQuotationPanel2)BondHost.Panels.Create("CommonQuotationPanel2"));
                var last = Ui.Field<OButton>(quote, "lblStockPrice");
                // Prices show with three decimals; the first reading may come later than the
                // panel's creation, hence the wait.
                Assert.True(Ui.WaitFor(() => last.Text == "100.520"), "last price: " + last.Text);
                Assert.Equal("16国债19", Ui.Field<OLabel>(quote, "lblStockName").Text);
                // The first sell and buy levels are read together so a mismatch shows all four
                // labels at once.
                Assert.Equal(new[] { "100.530", "2000", "100.510", "3000" },
                    new[] { "lblSellPrice1", "lblSellNum1", "lblBuyPrice1", "lblBuyNum1" }.Select(n => Ui.Field<OButton>(quote, n).Text));

                // The quote row is fetched by code "019547" and market 1, and changed in place.
                var row = (QuotationCache)data.Cache.Quotation.GetPK("019547", 1, false);
                row.LastPrice = 100.61;
                // The update time moves forward three seconds together with the price, so the
                // change carries a later time than the row already shown.
                row.UpdateTime = row.UpdateTime.AddSeconds(3);
                data.Cache.Quotation.Update(row);
                // The label follows the cache update to 100.610 without any call to the panel.
                Assert.True(Ui.WaitFor(() => last.Text == "100.610"), "last price after the change: " + last.Text);
            });
        }

        [Fact]
        public void ARepoInstructionAndABuyOfAnExchangeBondGoOutFromThePanelAndShowInTheEntrustList()
        {
            Ui.Run((main, data) =>
            {
                // 503: reverse repo (18) of 204001, 1000 张 at 2.15; the panel shows the unit's cash available for trading.
                var panel = Ui.Show(main, (OrderTradePanel)BondHost.Panels.Create("OrderTradePanel"));
                Choose(main, panel, 503, "18", 2.15m);
                // The repo panel shows the same unit cash as the buy, 29 899 900.
                Assert.Equal(29899900, panel.OrderCanUse.CanUseAmount);
                // 1000 张 at the repo's face value of 100 gives the amount 100 000 shown beside the
                // quantity.
                Assert.Equal(new[] { 1000m, 100000m }, new[] { Ui.Field<OLabelNumericUpDown>(panel, "nudNum").Value, Ui.Field<OLabelNumericUpDown>(panel, "neAmount").Value });
                PressOrder(panel);
                // SingleOrDefault lets the next assertion fail with the panel's last message
                // instead of throwing when no repo row exists.
                ISpotEntrustCache repo = data.Equity.SpotEntrust.GetAll().SingleOrDefault(e => e.InsId == 503);
                Assert.True(repo != null, OMsgBoxUtility.LastText);
                Assert.Equal(new object[] { "204001", 18, 1000.0, 2.15 }, new object[] { repo.ReportCode, repo.EntrustDirection, repo.EntrustAmount, repo.EntrustPrice });

                // 501: buy (1) of the exchange bond 019547 goes out on the panel's bond route, booked on the instruction.
                Choose(main, panel, 501, "1", 100.5m);
                PressOrder(panel);
                // The exchange bond buy is sought in FixedEntrust, the bond table, not in
                // SpotEntrust.
                IFixedEntrustCache buy = data.Equity.FixedEntrust.GetAll().SingleOrDefault(e => e.InsId == 501);
                Assert.True(buy != null, OMsgBoxUtility.LastText);
                Assert.Equal(new object[] { "019547", 1, 5000.0, 100.5 }, new object[] { buy.ReportCode, buy.EntrustDirection, buy.EntrustAmount, buy.EntrustPrice });

                // The menu's entrust list beside the panel lists the operator's new orders.
                var entrusts = Ui.Field<OTreeList>(main.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<AllEntrustTreePanel>()).Single(), "tlsEntrust");
                // listed scans the visible rows of the tree, reads each node's record as
                // IAllEntrustViewEntity and matches its EntrustId against an entrust serial
                // number.
                Func<int, bool> listed = no => Enumerable.Range(0, entrusts.VisibleNodesCount)
                    .Any(i => ((IAllEntrustViewEntity)entrusts.GetDataRecordByNode(entrusts.GetNodeByVisibleIndex(i))).EntrustId == no);
                Assert.True(Ui.WaitFor(() => listed(repo.EntrustSerialNo) && listed(buy.EntrustSerialNo)), "rows: " + entrusts.VisibleNodesCount);
            });
        }

        [Fact]
        public void ATypedPriceGoesOutAsTypedAnOutOfBandOneIsAskedAndABuyAsksNoEmptyQuestion()
        {
            Ui.Run((main, data) =>
            {
                var panel = Ui.Show(main, (OrderTradePanel)BondHost.Panels.Create("OrderTradePanel"));
                Choose(main, panel, 501, "1", 100.5m);
                var price = Ui.Field<OLabelNumericUpDown>(panel, "nudDirectPrice");
                // The price box of instruction 501 must be editable for a typed price to be tried.
                Assert.True(price.Enabled);
                // Every question is answered No: the band question keeps the order back, and a buy with no risk warning asks nothing.
                OMsgBoxUtility.AutoAnswer = DialogResult.No;
                foreach (decimal typed in new[] { 130m, 100.8m })
                {
                    // Focus goes into the price box before the value is set and leaves it
                    // afterwards, following a user's typing.
                    price.Focus();
                    price.Value = typed;
                    Ui.Field<OLabelNumericUpDown>(panel, "nudNum").Focus();
                    PressOrder(panel);
                    // 130 lies outside the band, so the question quoting 130 is the last text;
                    // 100.8 goes out and the order confirmation is the last text.
                    Assert.Contains(typed == 130m ? "130" : "委托已下达", OMsgBoxUtility.LastText);
                }
                // Single proves that only the 100.8 order reached the table.
                Assert.Equal(100.8, data.Equity.FixedEntrust.GetAll().Single(e => e.InsId == 501).EntrustPrice);
            });
        }

        [Fact]
        public void TheCommonParameterDialogReopensAfterItsOwnSaveAndSavesAgain()
        {
            Ui.Run((main, data) =>
            {
                string config = Path.Combine(Path.GetTempPath(), "OrderTradeTests-" + Guid.NewGuid().ToString("N"));
                GContext.Register<IAppPath>(new AppPath { ConfigPath = config });
                // Opened by name as its caller opens it (on the order panel's settings file), saved, three times over.
                for (int i = 0; i < 3; i++)
                {
                    // Each round creates a new dialog by name, so every opening reads the settings
                    // file that the round before it saved.
                    var dialog = (CommonParamSet)BondHost.Panels.Create("CommonParamSet");
                    // 100 must be shown on every opening, including after the dialog's own saves.
                    Assert.Equal(100m, Ui.Field<OLabelNumericUpDown>(dialog, "nudStrategyRatio1").Value);
                    // The handler registered for this round presses OK as soon as the modal dialog
                    // opens.
                    Ui.WhenOpen<CommonParamSet>(d => Ui.Field<OFlatButtonH30>(d, "btnOk").PerformClick());
                    // ShowDialog returns only once the handler's OK closes the dialog.
                    dialog.ShowDialog(main);
                }
                // The folder holds the file saved three times and is removed with it.
                Directory.Delete(config, true);
            });
        }

        [Fact]
        public void TheQuotePanelTakesAnUnknownCodeAndShowsTheChangeRatioWithOnePercentSign()
        {
            Ui.Run((main, data) =>
            {
                var quote = Ui.Show(main, (CommonQuotationPanel2)BondHost.Panels.Create("CommonQuotationPanel2"));
                var ratio = Ui.Field<OLabel>(quote, "lblChgPct");
                // The change ratio must end in exactly one percent sign, with no doubled sign and
                // no space before it.
                Assert.True(Ui.WaitFor(() => ratio.Text.EndsWith("%")), "change: " + ratio.Text);
                Assert.DoesNotContain("%%", ratio.Text);
                Assert.DoesNotContain(" %", ratio.Text);

                // Subscribing to an unknown code and refreshing must not throw; the test has no
                // other assertion for them.
                quote.BeginSubscribe("999999", 1, 1);
                quote.RefreshView();
            });
        }

        [Fact]
        public void TheInstructionBoardSendsARepoInstructionOfItsRepoDirections()
        {
            Ui.Run((main, data) =>
            {
                var view = Ui.Show(main, new BRITEREX.Menu.Ins.Bond.BondSingleInsView());
                // The board is the view's private order panel, read by field name like the panel's
                // other controls.
                var board = Ui.Field<CommonOrderPanel>(view, "bondInsOrderPanel");
                var direct = Ui.Field<ComboEntrustDirection>(board, "cmbDirect");
                var stock = Ui.Field<ComboStockHorizontal>(board, "cmbStock");
                var price = Ui.Field<OLabelNumericUpDown>(board, "nudDirectPrice");
                // The fund combo is set only once it has data to choose from.
                Assert.True(Ui.WaitFor(() => Ui.Field<ComboFund>(board, "cmbFund").DataSource != null));
                Ui.Field<ComboFund>(board, "cmbFund").Value = "1002";
                // The stock code is typed into the combo's inner ComboBox after focusing it, then
                // focus moves on to the price, as a user types.
                stock.Controls.OfType<ComboBox>().First().Focus();
                stock.Controls.OfType<ComboBox>().First().Text = "131810";
                price.Focus();
                // The auction trade type lists the repo's directions, and the bond panel shows the repo's duration (3 days to Monday).
                Assert.True(Ui.WaitFor(() => stock.StockCode == "131810" && direct.Includes == "17,18"), "directions: " + direct.Includes);
                Assert.True(Ui.WaitFor(() => Ui.Field<Control>(Ui.Field<FixedInfo>(view, "fixedInfo1"), "ltxtMaxwellDuration").Text.Contains("0.0082")));

                // Direction "18" is the repo direction that the instruction must carry.
                direct.Value = "18";
                Ui.Field<ComboDictionary>(board, "insGoal").Value = "1";
                price.Value = 2.2m;
                var num = Ui.Field<OLabelNumericUpDown>(board, "nudNum");
                num.Focus();
                num.Value = 1000;
                Ui.Field<Button>(board, "btnOrder").Focus();
                // The highest instruction id before the click lets the new instruction be found as
                // the one above it.
                int before = data.Equity.EquityIns.GetAll().Max(i => i.InsId);
                Ui.Field<Button>(board, "btnOrder").PerformClick();

                // It goes out as a repo instruction and belongs to the instruction menu that 指令管理 lists.
                Assert.True(Ui.WaitFor(() => data.Equity.EquityIns.GetAll().Any(i => i.InsId > before)), OMsgBoxUtility.LastText);
                var ins = data.Equity.EquityIns.GetAll().Single(i => i.InsId > before);
                var repo = data.Equity.EquityInsStock.GetAll().Single(i => i.InsId == ins.InsId);
                // InsDisplayType is cast to int so that its boxed value compares equal to the
                // literal 58.
                Assert.Equal(new object[] { "131810", 18, 2.2, 58 }, new object[] { repo.ReportCode, repo.EntrustDirection, repo.InsPrice, (int)ins.InsDisplayType });
            });
        }

        [Fact]
        public void AQuoteClickThatGivesNoPriceOrAmountLeavesTheOrderAsItIsAndALimitPriceStillGoesIntoIt()
        {
            Ui.Run((main, data) =>
            {
                var panel = OpenWithInstruction504(main);
                var quote = main.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<CommonQuotationPanel2>()).Single();
                var price = Ui.Field<OLabelNumericUpDown>(panel, "nudDirectPrice");
                // The click goes through Control's protected OnClick by reflection, so any named
                // control, label or button, can be clicked the same way.
                Action<string> click = name => typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(Ui.Field<Control>(quote, name), new object[] { EventArgs.Empty });
                // The quote must be showing 100.120 as its first sell price before the clicks are
                // tried.
                Assert.True(Ui.WaitFor(() => Ui.Field<OButton>(quote, "lblSellPrice1").Text == "100.120"));
                // The level labels' names are hidden, so a level's price, its amount, an empty level, the last price and a
                // level's row give nothing to take: the click does nothing.
                foreach (string name in new[] { "lblSellPrice1", "lblSellNum1", "lblSellPrice5", "lblBuyNum5", "lblStockPrice", "lblSell1" })
                {
                    click(name);
                }
                // Price and quantity still hold instruction 504's 100.1 and 2000 after all six
                // clicks.
                Assert.Equal(new[] { 100.1m, 2000m }, new[] { price.Value, Ui.Field<OLabelNumericUpDown>(panel, "nudNum").Value });
                // Only the lblTopPrice click changes the order, writing 120.06 into the price box.
                click("lblTopPrice");
                Assert.Equal(120.06m, price.Value);
            });
        }

        [Fact]
        public void TheOrderPanelsNumericBoxesShowTheirWholeValueBesideTheirSpinButtons()
        {
            Ui.Run((main, data) =>
            {
                var panel = OpenWithInstruction504(main);
                foreach (string name in new[] { "nudDirectPrice", "nudNum", "neAmount" })
                {
                    // Inside each wrapper sits one NumericUpDown, whose children are its text box
                    // and its spin buttons.
                    var box = Ui.Field<OLabelNumericUpDown>(panel, name).Controls.OfType<NumericUpDown>().Single();
                    var text = box.Controls.OfType<TextBox>().Single();
                    var buttons = box.Controls.Cast<Control>().Single(c => c != text);
                    // The text must end before the buttons start and must be wide enough for its
                    // measured text; the message gives both bounds for a failure.
                    Assert.True(text.Right <= buttons.Left && TextRenderer.MeasureText(text.Text, text.Font).Width <= text.Width,
                        name + " \"" + text.Text + "\": text " + text.Bounds + ", buttons " + buttons.Bounds);
                }
            });
        }

        [Fact]
        public void AnAmountThatIsAWholeMultipleOfThePriceKeepsItsQuantityAndGoesOutInFull()
        {
            Ui.Run((main, data) =>
            {
                // 504's 2000 张 at the lower limit 80.04 make 160 080, and the quantity taken back from that amount is 2000 again.
                var panel = OpenWithInstruction504(main);
                var price = Ui.Field<OLabelNumericUpDown>(panel, "nudDirectPrice");
                price.Focus();
                price.Value = 80.04m;
                Ui.Field<OLabelNumericUpDown>(panel, "nudNum").Focus();
                // At 80.04 the amount is 2000 x 80.04 = 160 080, and 160 080 / 80.04 gives back
                // exactly 2000.
                Assert.Equal(new[] { 2000m, 160080m }, new[] { Ui.Field<OLabelNumericUpDown>(panel, "nudNum").Value, Ui.Field<OLabelNumericUpDown>(panel, "neAmount").Value });
                PressOrder(panel); // the out-of-band question is answered yes
                // The row sent for 504, apart from the existing 7101, holds the full 2000.
                Assert.Equal(2000.0, data.Equity.FixedEntrust.GetAll().Single(e => e.InsId == 504 && e.EntrustSerialNo != 7101).EntrustAmount);
            });
        }

        [Fact]
        public void TheInstructionListAboveThePanelShowsWhatACancelFromTheEntrustListGivesBack()
        {
            Ui.Run((main, data) =>
            {
                var panel = OpenWithInstruction504(main);
                PressOrder(panel);
                var list = main.Controls.OfType<ListBox>().Single();
                // listed looks for 504 showing "剩余 2000", that is, its whole remainder.
                Func<bool> listed = () => list.Items.Cast<object>().Any(i => i.ToString().Contains("指令 504") && i.ToString().Contains("剩余 2000"));
                // After the order, 504 no longer shows that remainder.
                Assert.True(Ui.WaitFor(() => !listed()));

                var tree = main.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<AllEntrustTreePanel>()).Single();
                var entrusts = Ui.Field<OTreeList>(tree, "tlsEntrust");
                // Four rows are the new order plus three already in the data.
                Assert.True(Ui.WaitFor(() => entrusts.VisibleNodesCount == 4), "rows: " + entrusts.VisibleNodesCount);
                // The new 504 order is picked by excluding the existing entrust 7101.
                EntrustTests.Select(entrusts, data.Equity.FixedEntrust.GetAll().Single(e => e.InsId == 504 && e.EntrustSerialNo != 7101).EntrustSerialNo);
                Ui.WhenOpen<MergeConfirmDialog<MergeCancelEntrustEntity>>(dialog => dialog.DialogResult = DialogResult.OK);
                Ui.Field<Button>(tree, "btnCancel").PerformClick();
                // After the cancel, 504 shows its 2000 again; on failure the message lists every
                // item in the list.
                Assert.True(Ui.WaitFor(listed), string.Join(" | ", list.Items.Cast<object>()));
            });
        }
    }
}

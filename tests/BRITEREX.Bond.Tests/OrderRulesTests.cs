using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControl.Bond;
using BRITEREX.BizControlWF;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.EquityCommon;
using BRITEREX.Menu.Ins.Bond;
using Xunit;

namespace BRITEREX.Bond.Tests
{
    /// <summary>
    /// The rules the order side rests on: the order panel's checks before an order goes out (price band, risk warning, trading
    /// unit, inquiry trading), the available amounts it queries, the amendment dialog and the instruction board's price band.
    /// </summary>
    public class OrderRulesTests
    {
        /// <summary>An executable instruction of the operator on fund 1002 (the Shenzhen unit, 8000 张 of 112831 held).</summary>
        private static EquityInsStockCache AddInstruction(StubCacheData data, int insId, int direction, double amount, double price, int method)
        {
            data.Equity.EquityIns.Add(new EquityInsCache
            {
                InsId = insId, FundId = 1002, AssetId = 2002, CombiId = 3002, InsType = '1', InsDisplayType = ':', InsStatus = '3', InsTargetType = '1',
                InstrTargetValue = amount, InsBeginDate = 20240105, InsEndDate = 20240105, DirectOperator = 1001, TradeOperator = 1001, MarketNoList = "2",
            });
            var stock = new EquityInsStockCache
            {
                InsId = insId, InsStockId = 1, FundId = 1002, AssetId = 2002, CombiId = 3002, MarketNo = 2, ReportCode = "112831", StockType = 2,
                EntrustDirection = direction, InsAmount = amount, InsPrice = price, InsBalance = amount * price, SzBondTradeMethod = method,
            };
            data.Equity.EquityInsStock.Add(stock);
            return stock;
        }

        /// <summary>Opens the order panel through the host and takes the instruction into it, as the trader picks it in the list;
        /// the available amounts the panel hands on are collected in <paramref name="avails"/>.</summary>
        private static OrderTradePanel Open(Form main, int insId, List<string> avails)
        {
            var panel = Ui.Show(main, (OrderTradePanel)BondHost.Panels.Create("OrderTradePanel"));
            panel.AvailableInfo += (s, shown) => avails.Add(string.Join(";", shown.Select(a => a.CrileText + "=" + a.Value)));
            var list = main.Controls.OfType<ListBox>().Single();
            string key = "指令 " + insId + " ";
            Assert.True(Ui.WaitFor(() => list.Items.Cast<object>().Any(i => i.ToString().Contains(key))), "instructions listed: " + list.Items.Count);
            list.SelectedIndex = list.Items.Cast<object>().ToList().FindIndex(i => i.ToString().Contains(key));
            Assert.True(Ui.WaitFor(() => panel.OrderInput.InsNo == insId && avails.Count > 0), "instruction " + panel.OrderInput.InsNo);
            return panel;
        }

        private static void Press(OrderTradePanel panel, DialogResult answer)
        {
            OMsgBoxUtility.AutoAnswer = answer;
            OMsgBoxUtility.LastText = null;
            Ui.Field<OFlatButtonH30>(panel, "btnOrder").PerformClick();
            Ui.Pump(100);
        }

        private static IFixedEntrustCache LastFixedEntrust(StubCacheData data)
        {
            return data.Equity.FixedEntrust.GetAll().OrderBy(e => e.EntrustSerialNo).Last();
        }

        /// <summary>
        /// A bond sell goes out at the instruction's price as a bond sell of the fixed-income platform; a price outside the day's
        /// band (±20 % of the last price 100.10 for a corporate bond: 80.08-120.12) is asked first and goes out only on Yes.
        /// The amount the panel offers to sell is the position less open sells.
        /// </summary>
        [Fact]
        public void ABondSellOutsideTheDaysPriceBandIsAskedAndGoesOutOnlyWhenConfirmed()
        {
            Ui.Run((main, data) =>
            {
                AddInstruction(data, 506, 4, 3000, 125, 1);
                var avails = new List<string>();
                var panel = Open(main, 506, avails);
                Assert.Equal("可卖数量=8,000", avails.Last());
                int before = data.Equity.FixedEntrust.GetAll().Count;

                Press(panel, DialogResult.No);
                Assert.Equal("委托价格125超出价格范围80.08-120.12，是否继续？", OMsgBoxUtility.LastText);
                Assert.Equal(before, data.Equity.FixedEntrust.GetAll().Count);

                avails.Clear();
                Press(panel, DialogResult.Yes);
                Assert.True(Ui.WaitFor(() => data.Equity.FixedEntrust.GetAll().Count == before + 1), OMsgBoxUtility.LastText);
                IFixedEntrustCache row = LastFixedEntrust(data);
                Assert.Equal(new object[] { "112831", 2, 4, 3000.0, 125.0, 506 },
                    new object[] { row.ReportCode, row.MarketNo, row.EntrustDirection, row.EntrustAmount, row.EntrustPrice, row.InsId });
                Assert.True(Ui.WaitFor(() => avails.LastOrDefault() == "可卖数量=5,000"), avails.LastOrDefault());
            });
        }

        /// <summary>
        /// An order above the risk limit (rule 1: one order above 5 million yuan) comes back with its warning: the trader is
        /// shown the rule and the order goes out only if he goes on. A buy may use the unit's cash at the order's price
        /// (the instruction's 100.00, not the last 100.10) less what open buys hold.
        /// </summary>
        [Fact]
        public void AnOrderAboveTheRiskLimitIsSentOnlyAfterTheWarningIsConfirmed()
        {
            Ui.Run((main, data) =>
            {
                AddInstruction(data, 507, 3, 60000, 100.00, 1);
                var avails = new List<string>();
                var panel = Open(main, 507, avails);
                // (30 000 000 cash - 100 100 held by open buy 7101) / 100.00
                Assert.Equal("可买数量=298,999", avails.Last());
                int before = data.Equity.FixedEntrust.GetAll().Count;

                Press(panel, DialogResult.No);
                Assert.Contains("单笔金额超过500万元", OMsgBoxUtility.LastText);
                Assert.Equal(before, data.Equity.FixedEntrust.GetAll().Count);

                avails.Clear();
                Press(panel, DialogResult.Yes);
                Assert.True(Ui.WaitFor(() => data.Equity.FixedEntrust.GetAll().Count == before + 1), OMsgBoxUtility.LastText);
                Assert.Equal(new object[] { 3, 60000.0, 100.0, 507 }, new object[] { LastFixedEntrust(data).EntrustDirection, LastFixedEntrust(data).EntrustAmount, LastFixedEntrust(data).EntrustPrice, LastFixedEntrust(data).InsId });
                // The 6 000 000 of the new order are held as well; the price box is cleared after the order, so the
                // quantity is counted at the last price 100.10.
                Assert.True(Ui.WaitFor(() => avails.LastOrDefault() == "可买数量=238,760"), avails.LastOrDefault());
            });
        }

        /// <summary>
        /// The quantity follows the bond's trading unit of the instruction's trade method (here 100 张): a typed quantity is
        /// rounded down to it when the box is left, a clicked quote size counts in units, and the amount is quantity x price.
        /// </summary>
        [Fact]
        public void TheQuantityFollowsTheBondsTradingUnitAndTheAmountQuantityTimesPrice()
        {
            Ui.Run((main, data) =>
            {
                var param = (BondTradeParamQueryCache)data.Equity.BondTradeParamQuery.GetPK(2, "112831", 1, false);
                param.BuyUnit = 100;
                data.Equity.BondTradeParamQuery.Update(param);
                var panel = Open(main, 504, new List<string>());
                var num = Ui.Field<OLabelNumericUpDown>(panel, "nudNum");

                num.Focus();
                num.Value = 1234;
                Ui.Field<OFlatButtonH30>(panel, "btnOrder").Focus();
                Ui.Pump(100);
                Assert.Equal(1200m, num.Value);
                Assert.Equal(1200m, panel.OrderInput.EntrustNum);
                Assert.Equal(120120m, Ui.Field<OLabelNumericUpDown>(panel, "neAmount").Value);

                panel.ClickQuotationSetNum(5);   // the host's quote panel hands on a clicked size
                Assert.Equal(500m, panel.OrderInput.EntrustNum);
            });
        }

        /// <summary>
        /// An inquiry instruction (Shenzhen trade method 2) opens the panel in bulk-trade mode with its counterparty's dealer,
        /// trading party (and its type) and trader, and the yield of its price: net 100.10 plus accrued interest 1.55, settled
        /// the next trading day, is 4.62 % (the panel shows percent, the bond maths works in fractions). It is refused while
        /// Shenzhen bulk bond trading is off and goes out with the counterparty once it is on.
        /// </summary>
        [Fact]
        public void AnInquiryInstructionBringsItsCounterpartyAndYieldAndNeedsBulkTradingSwitchedOn()
        {
            Ui.Run((main, data) =>
            {
                data.Equity.BondTradeParamQuery.Add(new BondTradeParamQueryCache { MarketNo = 2, ReportCode = "112831", TradeMethod = 2, PriceInterval = 0.001, BuyUnit = 10, SaleUnit = 10, UplimitedPrice = 120.06, DownlimitedPrice = 80.04 });
                var ins = AddInstruction(data, 508, 3, 3000, 100.10, 2);
                ins.RivalCompanycode = "000001";
                ins.RivalTradeParty = "000001001";
                ins.RivalTradercode = "T001";
                data.Equity.EquityInsStock.Update(ins);
                var panel = Open(main, 508, new List<string>());

                Assert.True(Ui.Field<RadioButton>(panel, "rbStrategy").Checked);
                Assert.Equal("000001001-中信自营", Ui.Field<Control>(panel, "cmbTradeSubject").Text);
                Assert.Equal("T001-张明", Ui.Field<Control>(panel, "cmbOpponentTrader").Text);
                Assert.Equal("1", panel.OrderInput.RivalTradePartyType);
                decimal yield = Ui.Field<OLabelNumericUpDown>(panel, "LabYield").Value;
                Assert.True(Math.Abs(yield - 4.624m) < 0.001m, "yield " + yield);

                int before = data.Equity.FixedEntrust.GetAll().Count;
                Press(panel, DialogResult.Yes);
                Assert.Equal("未开启深交所债券批量交易参数，不能下单", OMsgBoxUtility.LastText);
                Assert.Equal(before, data.Equity.FixedEntrust.GetAll().Count);

                var bulk = (SysParamValueCache)data.Cache.SysParamValue.GetPK(310101, false);
                bulk.ParamValue = "1";
                data.Cache.SysParamValue.Update(bulk);
                Press(panel, DialogResult.Yes);
                Assert.True(Ui.WaitFor(() => data.Equity.FixedEntrust.GetAll().Count == before + 1), OMsgBoxUtility.LastText);
                var row = (FixedEntrustCache)LastFixedEntrust(data);
                Assert.Equal(new object[] { 508, 3, 2.0, "000001", "T001" }, new object[] { row.InsId, row.EntrustDirection, row.SzBondTradeMethod, row.RivalCompanycode, row.RivalTradercode });
            });
        }

        /// <summary>
        /// The amendment dialog sends only a changed, non-zero limit price (otherwise it says there is nothing to amend and stays
        /// open), and with the limit check ticked a price above the day's upper limit (120.58) goes out at that limit.
        /// </summary>
        [Fact]
        public void AnAmendmentSendsOnlyAChangedNonZeroPriceAndKeepsItWithinTheDaysLimits()
        {
            Ui.Run((main, data) =>
            {
                data.Equity.SpotEntrust.Add(new SpotEntrustCache
                {
                    EntrustSerialNo = 7003, BatchSerialNo = 8003, InsId = 501, FundId = 1001, AssetId = 2001, CombiId = 3001, MarketNo = 1, ReportCode = "019547",
                    EntrustDirection = 3, EntrustPriceType = '0', EntrustPrice = 100.30, EntrustAmount = 1000, EntrustStatus = '4', OperatorNo = 1001, TradeInterfaceType = 1,
                });
                var panel = Ui.Show(main, (SpotEntrustPanel)BondHost.Panels.Create("SpotEntrustPanel"));
                var view = Ui.Field<OGridView>(panel, "gvEntrust");
                Assert.True(Ui.WaitFor(() => view.RowCount == 3), "rows: " + view.RowCount);
                int row = Enumerable.Range(0, view.RowCount).Single(i => ((EntrustEntity)view.GetRow(i)).EntrustNo == 7003);
                view.FocusedRowHandle = row;
                view.SelectRow(row, true);

                var refusals = new List<string>();
                Ui.WhenOpen<EntrustChangeDialog>(dialog =>
                {
                    var grid = Ui.Field<OGridView>(dialog, "gvEntrust");
                    var ok = Ui.Field<OFlatButtonH30>(dialog, "btnOks");
                    foreach (double price in new[] { 100.30, 0.0 })   // unchanged, then zero
                    {
                        grid.SetRowCellValue(0, grid.Columns["EntrustPrice"], price);
                        OMsgBoxUtility.LastText = null;
                        ok.PerformClick();
                        refusals.Add(OMsgBoxUtility.LastText + " " + dialog.DialogResult);
                    }
                    grid.SetRowCellValue(0, grid.Columns["EntrustPrice"], 130.0);
                    Ui.Field<OCheckBox>(dialog, "ckbUpDowmPeice").Checked = true;
                    ok.PerformClick();
                });
                Ui.Field<ToolStripMenuItem>(panel, "改单ToolStripMenuItem").PerformClick();

                Assert.Equal(new[] { "没有需要改单的委托 None", "没有需要改单的委托 None" }, refusals);
                var amended = (SpotEntrustCache)data.Equity.SpotEntrust.GetPK(7003);
                Assert.Equal(new object[] { 120.58, 1000.0, 1 }, new object[] { amended.EntrustPrice, amended.EntrustAmount, amended.IndexDailyModify });
            });
        }

        /// <summary>
        /// The single-product instruction board asks before a price outside the bond's band (±20 % of the last price 100.52 for
        /// a treasury bond) and sends nothing on No; a price inside the band goes out without the question.
        /// </summary>
        [Fact]
        public void TheInstructionBoardAsksBeforeAPriceOutsideTheBondsBandAndNotInside()
        {
            Ui.Run((main, data) =>
            {
                var view = Ui.Show(main, new BondSingleInsView());
                var order = Ui.Field<CommonOrderPanel>(view, "bondInsOrderPanel");
                var fund = Ui.Field<ComboFund>(order, "cmbFund");
                Assert.True(Ui.WaitFor(() => fund.DataSource != null));
                fund.Value = "1001";
                var stock = Ui.Field<ComboStockHorizontal>(order, "cmbStock");
                var price = Ui.Field<OLabelNumericUpDown>(order, "nudDirectPrice");
                var num = Ui.Field<OLabelNumericUpDown>(order, "nudNum");
                var send = Ui.Field<Button>(order, "btnOrder");
                int count = data.Equity.EquityIns.GetAll().Count;
                OMsgBoxUtility.AutoAnswer = DialogResult.No;
                foreach (decimal p in new[] { 130m, 100.53m })
                {
                    var box = stock.Controls.OfType<ComboBox>().First();
                    box.Focus();
                    box.Text = "019547";
                    price.Focus();
                    Assert.True(Ui.WaitFor(() => stock.StockCode == "019547" && order.InsOrderEntity.BidingHighPrice > 0), "band " + order.InsOrderEntity.BidingHighPrice);
                    price.Value = p;
                    num.Focus();
                    num.Value = 100;
                    send.Focus();
                    Ui.Pump(100);
                    OMsgBoxUtility.LastText = null;
                    send.PerformClick();
                    Ui.Pump(300);
                    if (p == 130m)
                    {
                        Assert.Equal(EncryptedStrings.Get(1860), OMsgBoxUtility.LastText);   // the band question
                        Assert.Equal(count, data.Equity.EquityIns.GetAll().Count);
                    }
                }
                Assert.True(Ui.WaitFor(() => data.Equity.EquityIns.GetAll().Count == count + 1), OMsgBoxUtility.LastText);
                Assert.Equal(100.53, data.Equity.EquityInsStock.GetAll().Single(s => s.InsId == data.Equity.EquityIns.GetAll().Max(i => i.InsId)).InsPrice);
            });
        }

        /// <summary>
        /// The unit chosen in the instruction board's parameter dialog (张 or 万元) is the unit the board's quantity box then
        /// counts in; it is saved in the settings file.
        /// </summary>
        [Fact]
        public void TheUnitChosenInTheBoardsParameterDialogIsTheUnitOfItsQuantityBox()
        {
            Ui.Run((main, data) => InEachUnit(main, (view, order, zhang) =>
                Assert.Contains(zhang ? "<AmountUnit>张</AmountUnit>" : "<AmountUnit>万元</AmountUnit>",
                    System.IO.File.ReadAllText(System.IO.Path.Combine(BRITEREX.GlobalContext.GContext.Get<BRITEREX.GlobalContext.IAppPath>().ConfigPath, "FixedParamInfo.xml")))));
        }

        /// <summary>A bond whose trade parameters step its price by a whole 1 gets a price box without decimals.</summary>
        [Fact]
        public void ABondWhosePriceStepIsWholeGetsAPriceBoxWithoutDecimals()
        {
            Ui.Run((main, data) =>
            {
                foreach (var param in data.Equity.BondTradeParamQuery.GetAll().Where(p => p.ReportCode == "019547"))
                {
                    ((BondTradeParamQueryCache)param).PriceInterval = 1;
                }
                var order = Board(main);
                ChooseBond(order);
                Assert.Equal(0, Ui.Field<OLabelNumericUpDown>(order, "nudDirectPrice").DecimalPlaces);
            });
        }

        /// <summary>The instruction board of a new single-product view, fund 1001 chosen and no bond yet.</summary>
        private static CommonOrderPanel Board(Form main)
        {
            var order = Ui.Field<CommonOrderPanel>(Ui.Show(main, new BondSingleInsView()), "bondInsOrderPanel");
            var fund = Ui.Field<ComboFund>(order, "cmbFund");
            Assert.True(Ui.WaitFor(() => fund.DataSource != null));
            fund.Value = "1001";
            return order;
        }

        /// <summary>Types the bond 019547 into the board and gives it the price 100.53, as the user does.</summary>
        private static void ChooseBond(CommonOrderPanel order)
        {
            MenuRulesTests.Choose(order, "1001", "019547");
            Assert.True(Ui.WaitFor(() => order.InsOrderEntity.BidingHighPrice > 0));
            Ui.Field<OLabelNumericUpDown>(order, "nudDirectPrice").Value = 100.53m;
        }

        /// <summary>Sends the board's instruction and gives the new instruction and its security row.</summary>
        private static Tuple<IEquityInsCache, IEquityInsStockCache> Send(CommonOrderPanel order, StubCacheData data)
        {
            int count = data.Equity.EquityIns.GetAll().Count;
            var send = Ui.Field<Button>(order, "btnOrder");
            send.Focus();
            send.PerformClick();
            Assert.True(Ui.WaitFor(() => data.Equity.EquityIns.GetAll().Count == count + 1), OMsgBoxUtility.LastText);
            var ins = data.Equity.EquityIns.GetAll().OrderBy(i => i.InsId).Last();
            return Tuple.Create(ins, data.Equity.EquityInsStock.GetAll().Single(s => s.InsId == ins.InsId));
        }

        /// <summary>
        /// A quantity typed on the board before a bond is chosen has no trading unit to be rounded to: leaving the box keeps
        /// it as typed, and choosing the bond then clears it.
        /// </summary>
        [Fact]
        public void AQuantityTypedBeforeTheBondIsKeptAsTypedUntilTheBondClearsIt()
        {
            Ui.Run((main, data) =>
            {
                var order = Board(main);
                var num = Ui.Field<OLabelNumericUpDown>(order, "nudNum");
                MenuRulesTests.Amount(order, 50);
                Assert.Equal(50m, num.Value);
                ChooseBond(order);
                Assert.Equal(0m, num.Value);
            });
        }

        /// <summary>
        /// In the board's unit 万元 a quantity counts hundreds of 张 (1 万元 of face value = 100 张 of 100 元): 50 万元 go out as
        /// 5 000 张, and a quantity goal's target value is that quantity.
        /// </summary>
        [Fact]
        public void FiftyWanYuanOfABondGoOutAs5000ZhangAndAreTheQuantityGoalsTarget()
        {
            Ui.Run((main, data) =>
            {
                var order = Board(main);
                ChooseBond(order);
                var num = Ui.Field<OLabelNumericUpDown>(order, "nudNum");
                Assert.Equal(new object[] { "万元", "1" }, new object[] { num.NumericUpDownUnit, order.InsOrderEntity.GoalType });
                num.Focus();
                num.Value = 50;
                var sent = Send(order, data);
                Assert.Equal(new object[] { 5000.0, 5000.0 }, new object[] { sent.Item2.InsAmount, sent.Item1.InstrTargetValue });
            });
        }

        /// <summary>An amount goal (code 2 of dictionary 300000) gives the new instruction the amount as its target value.</summary>
        [Fact]
        public void AnAmountGoalIsTheNewInstructionsTargetValue()
        {
            Ui.Run((main, data) =>
            {
                var order = Board(main);
                ChooseBond(order);
                Ui.Field<ComboDictionary>(order, "insGoal").Value = "2";
                var amount = Ui.Field<OLabelNumericUpDown>(order, "neAmount");
                amount.Focus();
                amount.Value = 502650;
                var sent = Send(order, data);
                Assert.Equal(new object[] { '2', 502650.0, 5000.0 }, new object[] { sent.Item1.InsTargetType, sent.Item1.InstrTargetValue, sent.Item2.InsAmount });
            });
        }

        /// <summary>Runs <paramref name="body"/> on a new board in 张/手 and then in 万元, each chosen in the board's parameter
        /// dialog as the user chooses it and then the unit of its quantity box (the settings file in a folder of its own, the
        /// process-wide unit put back at the end).</summary>
        private static void InEachUnit(Form main, Action<BondSingleInsView, CommonOrderPanel, bool> body)
        {
            string config = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "OrderRulesTests-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(config);
            BRITEREX.GlobalContext.GContext.Register<BRITEREX.GlobalContext.IAppPath>(new BRITEREX.GlobalContext.AppPath { ConfigPath = config });
            string unit = InsParam.Intance.AmountUnit;
            try
            {
                var order = Board(main);
                foreach (bool zhang in new[] { true, false })
                {
                    Ui.WhenOpen<InsParamForm>(dialog =>
                    {
                        Ui.Field<RadioButton>(dialog, zhang ? "rbtZhang" : "rbtWanyuan").Checked = true;
                        Ui.Field<Button>(dialog, "btnOK").PerformClick();
                    });
                    Ui.Field<OButton>(order, "btnSet").PerformClick();
                    var num = Ui.Field<OLabelNumericUpDown>(order, "nudNum");
                    Assert.True(Ui.WaitFor(() => num.NumericUpDownUnit == (zhang ? "张/手" : "万元")), num.NumericUpDownUnit);
                    body(main.Controls.OfType<BondSingleInsView>().Single(), order, zhang);
                }
            }
            finally
            {
                InsParam.Intance.AmountUnit = unit;
                System.IO.Directory.Delete(config, true);
            }
        }

        /// <summary>
        /// A zero quantity of a buy names the board's unit and the bond's minimum buy unit in it: 019547's 10 张 read 10 in 张/手
        /// and 0.1 in 万元 (100 张 = 1 万元).
        /// </summary>
        [Fact]
        public void AZeroQuantityNamesTheMinimumBuyUnitInTheBoardsUnit()
        {
            Ui.Run((main, data) => InEachUnit(main, (view, order, zhang) =>
            {
                ChooseBond(order);
                MenuRulesTests.Amount(order, 0);
                OMsgBoxUtility.LastText = null;
                Ui.Field<Button>(order, "btnOrder").PerformClick();
                Assert.Equal(zhang ? "数量单位：张/手，最小买入单位：10。" : "数量单位：万元，最小买入单位：0.1。", OMsgBoxUtility.LastText);
            }));
        }

        /// <summary>
        /// A click on a quote volume fills the quantity in the board's unit (100 张 = 1 万元): 112831's sell-1 volume 900 gives
        /// 9000 张/手 or 90 万元, and the treasury bond 019547's 2000 gives 200000 张/手 or 2000 万元.
        /// </summary>
        [Fact]
        public void AClickedQuoteVolumeFillsTheQuantityInTheBoardsUnit()
        {
            Ui.Run((main, data) => InEachUnit(main, (view, order, zhang) =>
            {
                var volume = Ui.Field<Button>(Ui.Field<CommonQuotationPanel>(view, "pnlQuotation"), "lblSellNum1");
                foreach (var bond in new[] { Tuple.Create("112831", 900m), Tuple.Create("019547", 2000m) })
                {
                    MenuRulesTests.Choose(order, "1001", bond.Item1);
                    Assert.True(Ui.WaitFor(() => volume.Text.Replace(",", "") == bond.Item2.ToString()), bond.Item1 + ": " + volume.Text);
                    volume.PerformClick();
                    decimal expected = bond.Item1 == "112831" ? (zhang ? 9000m : 90m) : (zhang ? 200000m : 2000m);
                    Assert.Equal(expected, Ui.Field<OLabelNumericUpDown>(order, "nudNum").Value);
                }
            }));
        }
    }
}

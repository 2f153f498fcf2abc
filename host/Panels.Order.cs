// BondHost: the caller's part for the bond order panel OrderTradePanel (in the client, the trading menu that holds the
// instruction list, the order panel, a quote panel CommonQuotationPanel2 beside it and the entrust list under that). It starts the panel's default
// values, lists the operator's executable instructions above it and hands the chosen one to the panel, as the
// instruction list does on a double-click, with the unit's cash available for trading (handed again as orders and
// cancels change it); it shows the chosen bond's quotes
// and the available amounts in the quote panel and takes a clicked quote price or amount into the order; it sends the order the panel hands on through the
// code's own DataBaseAdapter, asking before it overrides a risk warning; and it opens the parameter dialog
// OrderTradeParamSet on the panel's settings file. A CommonQuotationPanel2 opened alone shows the first bond of the
// data; a parameter dialog opened by name shows the settings of that file.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControl.Bond;
using BRITEREX.Cache;
using BRITEREX.EquityCommon;
using BRITEREX.GlobalContext;
using IEquityCacheReader = BRITEREX.Cache.EquityCache.IClientCacheReader;

namespace BondHost
{
    public static partial class Panels
    {
        /// <summary>The settings file of the order panel under the config path (OrderTradePanel reads it on a mode set and
        /// on its parameter button).</summary>
        public const string OrderParamFile = "policy/spot_param";

        static partial void WireOrder(Control control)
        {
            var order = control as OrderTradePanel;
            var quote = control as CommonQuotationPanel2;
            var form = control as Form;
            if (order != null || form != null)
            {
                // The menu keeps its panels' settings in the policy folder of the config path.
                Directory.CreateDirectory(Path.Combine(GContext.Get<IAppPath>().ConfigPath, "policy"));
            }
            if (order != null)
            {
                WireOrderTrade(order);
            }
            else if (quote != null)
            {
                // After the panel's own load (which clears the quote it shows), as a caller subscribes a chosen bond.
                IStockCache bond = GContext.Get<IClientCacheReader>().Stock.GetAll().First();
                string format = CommFunc.GetSpotTradeStockTypeRule(bond.MarketNo.ToString(), bond.StockType.ToString()).QuotationFormat;
                quote.HandleCreated += (s, e) => quote.BeginInvoke(new Action(() => quote.BeginSubscribe(bond.ReportCode, bond.MarketNo, 1, format)));
            }
            else if (form != null)
            {
                // A dialog opened by name shows the settings of the order panel's file.
                var param = new ComSpotParamConfig().Read(OrderParamFile);
                (form as CommonParamSet)?.SetData(OrderParamFile, param);
                (form as OrderTradeParamSet)?.SetData(OrderParamFile, param);
            }
        }

        private static void WireOrderTrade(OrderTradePanel order)
        {
            order.OrderPlateMode = OrderMode.OraderTrade;
            order.OrderCanUse = new BRITEREX.Menu.Trade.Bond.CanUseInfo();
            var quote = new CommonQuotationPanel2 { Dock = DockStyle.Fill };
            var list = new ListBox { Dock = DockStyle.Top, Height = 80, DisplayMember = "Key", ValueMember = "Value" };
            // Beside the order panel: the quote panel and, under it, the menu's entrust list.
            var side = new Panel { Dock = DockStyle.Right, Width = 440 };
            Control entrusts = Create("AllEntrustTreePanel");
            entrusts.Dock = DockStyle.Bottom;
            entrusts.Height = 260;
            side.Controls.Add(quote);
            side.Controls.Add(entrusts);
            order.ParentChanged += (s, e) =>
            {
                if (order.Parent != null && side.Parent == null)
                {
                    order.Parent.Controls.Add(side);
                    order.Parent.Controls.Add(list);
                }
            };
            list.SelectedIndexChanged += (s, e) =>
            {
                var args = list.SelectedValue as InsDoubleClickEventArgs;
                if (args != null && list.Tag == null)
                {
                    order.TradeMoneyInfo = new QuotationTradeAssetInfo { FundNo = args.FundId, AssetNo = args.AssetId };
                    order.AvailableBalance = order.TradeMoneyInfo.AvailableMoney;
                    order.AutoSetOrderPanelForInsTrade(args, PriceValue.NewPrice);
                }
            };
            // The server changes the unit's cash available for trading with each order, amendment and cancel (the entrust
            // list's too): the panel is handed the new figure of the chosen unit.
            var tradeAvail = GContext.Get<IEquityCacheReader>().ShszTradeAvail;
            CacheChangeHandler<BRITEREX.Cache.EquityCache.IShszTradeAvailCache> cashChanged = (row, op) => order.BeginInvoke(new Action(() =>
            {
                if (order.TradeMoneyInfo != null)
                {
                    order.AvailableBalance = order.TradeMoneyInfo.AvailableMoney;
                }
            }));
            tradeAvail.Changed += cashChanged;
            order.Disposed += (s, e) => tradeAvail.Changed -= cashChanged;
            // It changes the instructions' entrusted amounts with them too: the list shows what is left.
            var insStocks = GContext.Get<IEquityCacheReader>().EquityInsStock;
            CacheChangeHandler<BRITEREX.Cache.EquityCache.IEquityInsStockCache> insChanged = (row, op) => order.BeginInvoke(new Action(() => ListInstructions(list)));
            insStocks.Changed += insChanged;
            order.Disposed += (s, e) => insStocks.Changed -= insChanged;
            order.StockChange += (s, text) =>
            {
                // "code||market||trade method||price format"
                string[] parts = text.Split(new[] { "||" }, StringSplitOptions.None);
                quote.BeginSubscribe(parts[0], int.Parse(parts[1]), int.Parse(parts[2]), parts[3]);
            };
            // A copy: the panel refills its list on its timer thread while the quote panel reads it.
            order.AvailableInfo += (s, avails) => quote.ShowCanUse(avails.ToList());
            quote.QuotationPriceClick += (s, e) => order.ClickQuotationSetOrderPanel(e.PriceType, e.Price);
            quote.QuotationNumClick += (s, e) => order.ClickQuotationSetNum(e.Number);
            order.OrderIssue += (s, input) =>
            {
                if (SendOrder(order, input))
                {
                    ListInstructions(list);
                }
            };
            order.ClickParam += (s, param) =>
            {
                using (var dialog = new OrderTradeParamSet())
                {
                    dialog.SetData(OrderParamFile, param);
                    dialog.ShowDialog(order.FindForm());
                }
            };
            order.Load += (s, e) =>
            {
                order.SetDefaultValue();
                ListInstructions(list);
            };
        }

        /// <summary>The operator's executable instructions (status 3) with an amount left to entrust, each with what the
        /// instruction list hands the order panel on a double-click.</summary>
        private static void ListInstructions(ListBox list)
        {
            var eq = GContext.Get<IEquityCacheReader>();
            int operatorNo = GContext.Get<IAppSession>().OperatorInfo.OperatorNo;
            var open = eq.EquityIns.GetAll().Where(i => i.InsStatus == '3' && i.TradeOperator == operatorNo).Select(i => i.InsId).ToList();
            list.Tag = list; // filling: no instruction is handed on
            list.DataSource = eq.EquityInsStock.GetAll()
                .Where(x => open.Contains(x.InsId) && x.InsAmount > x.EntrustAmount + x.TotalEntrustAmount)
                .Select(x => new KeyValuePair<string, InsDoubleClickEventArgs>(
                    string.Format("指令 {0}  {1}  方向 {2}  指令价格 {3}  剩余 {4}", x.InsId, x.ReportCode, x.EntrustDirection, x.InsPrice, x.InsAmount - (x.EntrustAmount + x.TotalEntrustAmount)),
                    new InsDoubleClickEventArgs
                    {
                        InsId = x.InsId,
                        InsStockID = x.InsStockId,
                        FundId = x.FundId,
                        AssetId = x.AssetId,
                        CombiId = x.CombiId,
                        StockCode = x.ReportCode,
                        ReportCode = x.ReportCode,
                        MarketNo = x.MarketNo,
                        EntrustDirectID = x.EntrustDirection,
                        InsPrice = x.InsPrice,
                        InsRemainNum = Convert.ToInt64(x.InsAmount - (x.EntrustAmount + x.TotalEntrustAmount)),
                        InsRemainBalance = Math.Max(0, x.InsBalance - (x.EntrustBalance + x.TotalEntrustBalance)),
                        CustomOrderNo = x.CustomOrderNo,
                        SzBondTradeMethod = x.SzBondTradeMethod,
                        SelfCompanycode = x.RivalCompanycode,
                        SelfTradeParty = x.RivalTradeParty,
                        SelfTradercode = x.RivalTradercode,
                        EngagedNo = x.EngagedNo,
                    }))
                .ToList();
            list.SelectedIndex = -1;
            list.Tag = null;
        }

        /// <summary>Sends the order; a risk warning of the server is shown and, if the user goes on, the order is sent again
        /// without the warning. The result is shown; after a placed order the panel is reset and its available amounts are
        /// queried again.</summary>
        private static bool SendOrder(OrderTradePanel order, OrderIn input)
        {
            EntrustOutPut result = DataBaseAdapter.GetInstance.Order(input, '1');
            var detail = result.JyOexchangebizEntrustdetail.FirstOrDefault();
            if (result.ErrorNo == 0 && detail != null && detail.RiskWarningFlag == '1')
            {
                string rules = string.Join(Environment.NewLine, result.JyOexchangebizRiskdetail.Select(r => r.RuleSummary));
                if (!OMsgBoxUtility.ShowConfirmYesNo(order.FindForm(), rules, FocusedMessageBoxButton.No))
                {
                    return false;
                }
                result = DataBaseAdapter.GetInstance.Order(input, '0');
                detail = result.JyOexchangebizEntrustdetail.FirstOrDefault();
            }
            if (result.ErrorNo != 0 || detail == null || detail.EntrustSerialNo == 0)
            {
                OMsgBoxUtility.ShowWarning(order.FindForm(), result.ErrorNo != 0 ? result.ErrorInfo : detail != null ? detail.ErrorInfo : "委托未下达");
                return false;
            }
            OMsgBoxUtility.ShowTips(order.FindForm(), "委托已下达，委托序号：" + detail.EntrustSerialNo);
            order.ResetOrderView(true);
            order.RefreshCanUse();
            return true;
        }
    }
}

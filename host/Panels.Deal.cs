// BondHost: the callers' part for the deal panels (AllDealTreePanel, SpotDealPanel, DealTreePanel, QueryDeal,
// EditDealData) and the instruction queue SpotInsComboTreePanel: what the client does with them when it opens them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BRITEREX;
using BRITEREX.BaseControlWF;
using BRITEREX.BizControl.Bond;
using BRITEREX.Cache.EquityCache;
using BRITEREX.GlobalContext;

namespace BondHost
{
    public static partial class Panels
    {
        /// <summary>Interface type (menu) of this client's bond orders and deals, as the data file gives them.</summary>
        private const string DealMenuIdList = "1";

        static partial void CreateDeal(Type type, ref Control control)
        {
            // Deal entry is opened for an instruction security (the instruction queue hands its focused one).
            if (type == typeof(EditDealData))
            {
                ComboInsViewEntity ins = OpenInstruction();
                var entry = new EditDealData(ins);
                // Confirmed with OK (the dialog's own OK handler has taken the values by then).
                entry.Controls.Find("btnOK", true).Single().Click += (s, e) => EnterDeal(entry, ins);
                control = entry;
            }
        }

        static partial void WireDeal(Control control)
        {
            var allDeal = control as AllDealTreePanel;
            if (allDeal != null)
            {
                // Order trading: all deals of the interface, not those of given instructions (set before MenuIdList).
                allDeal.IsFixOrder = true;
                allDeal.TreeListName = "BondTrade_AllDealTree";
                allDeal.MenuIdList = DealMenuIdList;
                allDeal.AsynInitAllDeal();
                // The trading menu reloads its deal list on F5.
                allDeal.HandleCreated += (s, e) =>
                {
                    Form form = allDeal.FindForm();
                    form.KeyPreview = true;
                    form.KeyDown += (o, k) => { if (k.KeyCode == Keys.F5) allDeal.RefreshData(); };
                };
                return;
            }
            var spotDeal = control as SpotDealPanel;
            if (spotDeal != null)
            {
                spotDeal.GridViewName = "BondTrade_SpotDeal";
                spotDeal.MenuIdList = DealMenuIdList;
                spotDeal.AsynInitAllDeal();
                return;
            }
            var dealTree = control as DealTreePanel;
            if (dealTree != null)
            {
                dealTree.TreeListName = "BondTrade_DealTree";
                dealTree.MenuIdList = DealMenuIdList;
                dealTree.AsynInitAllDeal();
                return;
            }
            var query = control as QueryDeal;
            if (query != null)
            {
                // As a deal panel opens it (its right-click query), with the panel's lists.
                query.MenuIdList = DealMenuIdList;
                return;
            }
            var insTree = control as SpotInsComboTreePanel;
            if (insTree != null)
            {
                insTree.TreeListName = "BondTrade_InsComboTree";
                insTree.CommonShowBtnCancel = true;   // the trading menu offers the queue's cancel (撤单) of the ticked instructions' orders
                OrderTradePanel order = null;
                insTree.NormalEntrust += (s, e) =>
                {
                    // An instruction that cannot be traded comes with InsStatus -1 (the queue says why): nothing to trade.
                    if (e.InsStatus == -1)
                    {
                        return;
                    }
                    if (order == null || order.IsDisposed)
                    {
                        order = ShowOrderBoard(insTree.FindForm());
                    }
                    order.AutoSetOrderPanelForInsTrade(e, PriceValue.NewPrice);
                };
                // A fair order (an instruction, or a batch of one security and direction) is taken to the same board; one
                // whose business does not support fair trading comes with no security (the queue says why): nothing to trade.
                insTree.FairEntrust += (s, e) =>
                {
                    if (string.IsNullOrEmpty(e.StockCode))
                    {
                        return;
                    }
                    if (order == null || order.IsDisposed)
                    {
                        order = ShowOrderBoard(insTree.FindForm());
                    }
                    order.AutoSetOrderPanelForInsTrade(new InsDoubleClickEventArgs { InsId = e.InsId, InsStockID = e.InsStockID, FundId = e.FundId, StockCode = e.StockCode,
                        ReportCode = e.StockCode, MarketNo = e.MarketNo, EntrustDirectID = e.EntrustDirectID }, PriceValue.NewPrice);
                };
            }
        }

        /// <summary>The logged-in operator's first executable instruction security not yet fully entrusted.</summary>
        private static ComboInsViewEntity OpenInstruction()
        {
            var reader = GContext.Get<IClientCacheReader>();
            int operatorNo = GContext.Get<IAppSession>().OperatorInfo.OperatorNo;
            foreach (var ins in reader.EquityIns.GetAll().Where(i => i.TradeOperator == operatorNo && i.InsStatus == '3'))
            {
                foreach (var stock in reader.EquityInsStock.Get1(ins.InsId))
                {
                    var entity = new ComboInsViewEntity { CacheItem = ins, ChildCacheItem = stock };
                    if (entity.UnEntrustAmount != 0)
                    {
                        return entity;
                    }
                }
            }
            return null;
        }

        /// <summary>What the instruction queue does with a confirmed deal entry: books it on the instruction.</summary>
        private static void EnterDeal(EditDealData entry, ComboInsViewEntity ins)
        {
            var deal = new DataImportEntity { DealFlag = 1, InnerRemark = 4, InsId = ins.InsId, InsStockID = ins.InsStockID, InsPrice = entry.DealPrice, DealNum = entry.DealNum };
            var failed = new Service().DataImportAndBack(new List<DataImportEntity> { deal }).FirstOrDefault(r => r.ErrorNo != 0);
            if (failed != null)
            {
                OMsgBoxUtility.ShowTips(entry.Owner, failed.ErrorInfo);
            }
        }

        /// <summary>The instruction trading order board, in its own window beside the queue.</summary>
        private static OrderTradePanel ShowOrderBoard(Form owner)
        {
            var order = (OrderTradePanel)Create("OrderTradePanel");
            var window = new Form { Text = "OrderTradePanel", Width = 900, Height = 600 };
            order.Dock = DockStyle.Fill;
            window.Show(owner);
            window.Controls.Add(order);
            return order;
        }
    }
}

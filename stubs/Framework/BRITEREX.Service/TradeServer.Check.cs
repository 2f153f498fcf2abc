// Stand-in for the trading server's checks (the real server is not available): available amounts computed from
// positions, cash and open orders or instructions, and the risk rules the data file defines (section [RiskRule]).
using System;
using System.Collections.Generic;
using System.Linq;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;

namespace BRITEREX.Service
{
    public partial class TradeServer
    {
        /// <summary>一笔委托（或指令）表中的行及其保存方法</summary>
        private sealed class Entrust
        {
            internal Entrust(object row, Action save)
            {
                Row = row;
                Save = save;
            }

            internal object Row { get; }

            internal Action Save { get; }

            internal int SerialNo
            {
                get { return Get<int>(Row, "EntrustSerialNo"); }
            }

            internal char Status
            {
                get { return Get<char>(Row, "EntrustStatus"); }
            }

            internal double Amount
            {
                get { return Get<double>(Row, "EntrustAmount"); }
            }

            /// <summary>已成交数量</summary>
            internal double Dealt
            {
                get { return Has(Row, "TotalDealAmount") ? Get<double>(Row, "TotalDealAmount") : Get<double>(Row, "BusinAmount"); }
            }

            /// <summary>正报、已报、部成（3、4、6）的委托还可撤、可改</summary>
            internal bool IsOpen
            {
                get { return Status == '3' || Status == '4' || Status == '6'; }
            }
        }

        private static IEnumerable<Entrust> Book<TI, TC>(CacheTable<TI, TC> table)
            where TI : class, ICachePersistent
            where TC : CacheRow, TI, new()
        {
            return table.GetAll().Select(r => new Entrust(r, () => table.Update((TC)r)));
        }

        /// <summary>沪深的委托表：现货、固收、大宗</summary>
        private IEnumerable<Entrust> ShszEntrusts()
        {
            return Book(eq.SpotEntrust).Concat(Book(eq.FixedEntrust)).Concat(Book(eq.BulkEntrust));
        }

        /// <summary>指令还在执行（字典 310004 的 0 未执行、1 已暂停、2 全部执行、3 可执行）：可改、可撤、可下委托</summary>
        private static bool InsOpen(char insStatus)
        {
            return insStatus >= '0' && insStatus <= '3';
        }

        /// <summary>
        /// 可用的额度：0 资金（买、融券回购），1 该证券的持仓（卖），2 该市场质押券折成的标准券（融资回购）
        /// </summary>
        private int Pool(int entrustDirection)
        {
            return Side(entrustDirection) > 0 ? 0 : CashOnly(entrustDirection) ? 2 : 1;
        }

        /// <summary>
        /// 可用数量。同一额度上未完成的委托（指令口径：未完成指令未成交的部分）先占用：
        /// 卖出为持仓的可用数量（EnableAmount）减去同证券的占用；融资回购为该市场持仓债券按回购参数（[RepoParam] 类型 4）的折算率折成的标准券减去占用；
        /// 买入与融券回购为资金减去占用的金额，再按价格（价格为 0 时取最新价；回购每张 100 元）折成数量。
        /// </summary>
        private double Available(int fundId, int assetId, int combiId, int marketNo, string reportCode, int entrustDirection, double price, bool forIns)
        {
            if (Side(entrustDirection) == 0)
            {
                return 0;
            }
            int pool = Pool(entrustDirection);
            Func<int, string, int, bool> same = (direction, code, market) => Side(direction) != 0 && Pool(direction) == pool
                && (pool == 0 || (market == marketNo && (pool == 2 || code == reportCode)));
            double used;
            if (forIns)
            {
                HashSet<int> open = new HashSet<int>(eq.EquityIns.FindAll(i => InsOpen(i.InsStatus) && i.FundId == fundId && i.AssetId == assetId).Select(i => i.InsId));
                used = eq.EquityInsStock.FindAll(s => open.Contains(s.InsId) && s.CombiId == combiId && same(s.EntrustDirection, s.ReportCode, s.MarketNo))
                    .Sum(s => Math.Max(0, s.InsAmount - s.DealAmount) * (pool == 0 ? UnitMoney(s.EntrustDirection, s.InsPrice) : 1));
            }
            else
            {
                used = ShszEntrusts().Where(e => e.IsOpen && Get<int>(e.Row, "AssetId") == assetId && Get<int>(e.Row, "CombiId") == combiId
                                                 && same(Get<int>(e.Row, "EntrustDirection"), Get<string>(e.Row, "ReportCode"), Get<int>(e.Row, "MarketNo")))
                    .Sum(e => Math.Max(0, e.Amount - e.Dealt) * (pool == 0 ? UnitMoney(Get<int>(e.Row, "EntrustDirection"), Get<double>(e.Row, "EntrustPrice")) : 1));
            }
            if (pool == 1)
            {
                double position = eq.SpotPosition.Get2(assetId, reportCode, marketNo).Where(p => p.CombiId == combiId).Sum(p => p.EnableAmount);
                return Math.Max(0, position - used);
            }
            if (pool == 2)
            {
                double standard = eq.SpotPosition.FindAll(p => p.AssetId == assetId && p.CombiId == combiId && p.MarketNo == marketNo)
                    .Sum(p => p.CurrentAmount * PledgeRate(p.MarketNo, p.ReportCode));
                return Math.Floor(Math.Max(0, standard - used));
            }
            IShszCashCache cash = eq.ShszCash.GetPK(assetId, fundId);
            double money = (cash.IsNull() ? 0 : cash.CurrentCash) - used;
            double unit = UnitMoney(entrustDirection, price > 0 ? price : LastPrice(reportCode, marketNo));
            return unit > 0 ? Math.Floor(Math.Max(0, money) / unit) : 0;
        }

        /// <summary>债券入质押库的折算率（[RepoParam] 的 ParameterType 4），不在质押库中为 0</summary>
        private double PledgeRate(int marketNo, string reportCode)
        {
            Dictionary<string, string> param = Section("RepoParam").FirstOrDefault(p => (int)Num(p, "MarketNo") == marketNo
                && Cell(p, "ReportCode") == reportCode && (int)Num(p, "ParameterType") == 4);
            return param == null ? 0 : Num(param, "Value");
        }

        /// <summary>
        /// 风控规则（节 [RiskRule]，列 RuleId RuleSummary RuleType RuleTypeName MarketNo ReportCode CompareDirection SetValue
        /// WarnOperation DisplayUnit）：市场、代码为空或 0 时不限；计算值为本笔金额（数量×价格），CompareDirection 为 1 时
        /// 计算值大于设置值触警，为 2 时小于设置值触警。WarnOperation 为 1 是警告（需确认），为 2 是禁止。
        /// </summary>
        private List<Dictionary<string, object>> RiskHits(int marketNo, string reportCode, double amount, double price)
        {
            List<Dictionary<string, object>> hits = new List<Dictionary<string, object>>();
            double calc = amount * price;
            foreach (Dictionary<string, string> rule in Section("RiskRule"))
            {
                if ((Num(rule, "MarketNo") != 0 && Num(rule, "MarketNo") != marketNo)
                    || (Cell(rule, "ReportCode").Length > 0 && Cell(rule, "ReportCode") != reportCode))
                {
                    continue;
                }
                double set = Num(rule, "SetValue");
                int compare = (int)Num(rule, "CompareDirection");
                if ((compare == 1 && calc > set) || (compare == 2 && calc < set))
                {
                    hits.Add(new Dictionary<string, object>
                    {
                        { "RuleId", (int)Num(rule, "RuleId") }, { "RuleSummary", Cell(rule, "RuleSummary") }, { "RemarkShort", Cell(rule, "RuleSummary") },
                        { "RuleType", (int)Num(rule, "RuleType") }, { "RuleTypeName", Cell(rule, "RuleTypeName") }, { "CompareDirection", compare },
                        { "SetValue", set }, { "CalcValue", calc }, { "WarnOperation", (int)Num(rule, "WarnOperation") },
                        { "DisplayUnit", (int)Num(rule, "DisplayUnit") }, { "RiskSerialNo", NextSerial("Risk", Enumerable.Empty<int>()) },
                        { "MarketNo", marketNo }, { "ReportCode", reportCode },
                    });
                }
            }
            return hits;
        }

        /// <summary>触警中有禁止类规则</summary>
        private static bool Forbidden(List<Dictionary<string, object>> hits)
        {
            return hits.Exists(h => (int)h["WarnOperation"] == BRITEREX.EquityCommon.RuleInfo.WarnForbid);
        }
    }
}

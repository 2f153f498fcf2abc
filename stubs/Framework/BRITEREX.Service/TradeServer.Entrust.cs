// Stand-in for the trading server's order functions (the real server is not available): an order placed adds an
// entrust row to the cache stand-in's entrust tables under a new entrust number (and books it on its instruction),
// a cancel marks the rows it names cancelled and reports those it could not cancel, an amendment changes price and
// amount of an open order, and each of the three keeps the unit's cash available as the data file defines it; the
// strategy schemes live in the SpotStrategy/SpotPre tables and a list kept here.
using System;
using System.Collections.Generic;
using System.Linq;
using BRITEREX.Cache;
using BRITEREX.Cache.DerCache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Service.DE;
using BRITEREX.Service.EQ;

namespace BRITEREX.Service
{
    public partial class TradeServer
    {
        /// <summary>策略方案：下单参数与状态（'1' 运行、'2' 暂停、'3' 已触发）</summary>
        private sealed class Scheme
        {
            internal object Order;
            internal char Status = '1';
        }

        private readonly Dictionary<int, Scheme> schemes = new Dictionary<int, Scheme>();

        private int NextEntrustNo()
        {
            return NextSerial("Entrust", ShszEntrusts().Concat(Book(eq.NeeqEntrust)).Concat(Book(eq.RzrqEntrust))
                .Concat(Book(der.FutureEntrust)).Concat(Book(der.OptionEntrust)).Select(e => e.SerialNo));
        }

        /// <summary>
        /// 逐行下委托：校验代码、可用与风控（同指令下达），通过的行以新委托序号、状态已报（'4'）加入委托表；
        /// 挂在指令上的委托记入该指令证券的委托数量（指令仍为可执行 '3'）。
        /// </summary>
        private List<Dictionary<string, object>> PlaceEntrust<TI, TC>(CacheTable<TI, TC> table, IEnumerable<object> rows, bool interactive,
            List<Dictionary<string, object>> risks, Action<TC> extra = null)
            where TI : class, ICachePersistent
            where TC : CacheRow, TI, new()
        {
            List<Dictionary<string, object>> results = new List<Dictionary<string, object>>();
            int batch = NextSerial("EntrustBatch", ShszEntrusts().Select(e => Get<int>(e.Row, "BatchSerialNo")));
            foreach (object row in rows)
            {
                string code = Get<string>(row, "ReportCode");
                int market = Get<int>(row, "MarketNo");
                double amount = Get<double>(row, "EntrustAmount");
                double price = Has(row, "EntrustPrice") ? Get<double>(row, "EntrustPrice") : LastPrice(code, market);
                int direction = Get<int>(row, "EntrustDirection");
                Dictionary<string, object> r = Result();
                Merge(r, new Dictionary<string, object> { { "BatchSerialNo", batch }, { "EntrustAmount", amount }, { "ExternalOrdid", Get<int>(row, "ExternalOrdid") }, { "RiskWarningFlag", '0' } });
                results.Add(r);
                if (Stock(code, market).IsNull())
                {
                    Merge(r, Result(ErrNoStock, "证券代码不存在：" + code));
                    continue;
                }
                double available = Available(Get<int>(row, "FundId"), Get<int>(row, "AssetId"), Get<int>(row, "CombiId"), market, code, direction, price, false);
                if (Side(direction) != 0 && amount > available)
                {
                    Merge(r, Result(ErrNotEnough, "可用数量不足，可用数量：" + available));
                    continue;
                }
                List<Dictionary<string, object>> hits = RiskHits(market, code, amount, UnitMoney(direction, price));
                hits.ForEach(h => Merge(h, new Dictionary<string, object> { { "EntrustDirection", direction }, { "CombiId", Get<int>(row, "CombiId") }, { "InvestType", Get<char>(row, "InvestType") } }));
                risks.AddRange(hits);
                if (Forbidden(hits))
                {
                    Merge(r, Result(ErrForbid, "触发风控禁止规则"));
                    continue;
                }
                if (hits.Count > 0 && interactive)
                {
                    r["RiskWarningFlag"] = '1';
                    continue;
                }
                int no = NextEntrustNo();
                TC entrust = Fill(new TC(), Props(row));
                Fill(entrust, new Dictionary<string, object>
                {
                    { "EntrustSerialNo", no }, { "BatchSerialNo", batch }, { "EntrustStatus", '4' }, { "EntrustTime", NowTime },
                    { "EntrustPrice", price }, { "EntrustBalance", amount * UnitMoney(direction, price) }, { "EntrustDirect", direction },
                    { "OperatorNo", SessionOperator }, { "TradeInterfaceType", 1 },
                });
                if (extra != null)
                {
                    extra(entrust);
                }
                table.Add(entrust);
                r["EntrustSerialNo"] = no;
                BookOnIns(Get<int>(row, "InsId"), Get<int>(row, "InsStockId"), amount, price);
                KeepCash(Get<int>(row, "FundId"), Get<int>(row, "AssetId"));
            }
            return results;
        }

        /// <summary>
        /// 单元的 T1 可用资金（数据文件的定义）：当前资金减去出资金方向（买入、融券回购等）未完成委托未成交部分的金额；
        /// 下单、改单、撤单后重算，交易可用与指令可用同值
        /// </summary>
        private void KeepCash(int fundId, int assetId)
        {
            IShszCashCache cash = eq.ShszCash.GetPK(assetId, fundId);
            double value = (cash.IsNull() ? 0 : cash.CurrentCash) - ShszEntrusts().Where(e => e.IsOpen && Get<int>(e.Row, "AssetId") == assetId
                    && cache.EntrustDirectionDefine.GetPK(Get<int>(e.Row, "EntrustDirection")).CashChangeDirection == 2)
                .Sum(e => (e.Amount - e.Dealt) * UnitMoney(Get<int>(e.Row, "EntrustDirection"), Get<double>(e.Row, "EntrustPrice")));
            ShszTradeAvailCache trade = (ShszTradeAvailCache)eq.ShszTradeAvail.GetPK(fundId, assetId, false);
            ShszInsAvailCache ins = (ShszInsAvailCache)eq.ShszInsAvail.GetPK(fundId, assetId);
            if (!trade.IsNull())
            {
                trade.T1CashAvailableValue = value;
                eq.ShszTradeAvail.Update(trade);
            }
            if (!ins.IsNull())
            {
                ins.T1CashAvailableValue = value;
                eq.ShszInsAvail.Update(ins);
            }
        }

        /// <summary>委托数量记到（撤单时从）指令证券上；委托行不带指令证券序号时记到该指令的第一只证券</summary>
        private void BookOnIns(int insId, int insStockId, double amount, double price)
        {
            EquityInsStockCache stock = eq.EquityInsStock.Find(s => s.InsId == insId && (s.InsStockId == insStockId || insStockId == 0)) as EquityInsStockCache;
            EquityInsCache ins = eq.EquityIns.Find(i => i.InsId == insId) as EquityInsCache;
            if (insId == 0 || stock.IsNull() || ins.IsNull())
            {
                return;
            }
            stock.EntrustAmount += amount;
            stock.EntrustBalance += amount * UnitMoney(stock.EntrustDirection, price);
            eq.EquityInsStock.Update(stock);
        }

        /// <summary>撤单：已报、部成的委托撤去未成交部分，无成交为已撤（'9'），有成交为部撤（'8'）</summary>
        private Dictionary<string, object> Cancel(IEnumerable<Entrust> book, int serialNo)
        {
            Dictionary<string, object> r = With(Result(), "EntrustSerialNo", serialNo);
            Entrust e = book.FirstOrDefault(x => x.SerialNo == serialNo);
            if (e == null)
            {
                return Merge(r, Result(ErrNoRow, "委托不存在：" + serialNo));
            }
            if (!e.IsOpen)
            {
                return Merge(r, Result(ErrStatus, "委托当前状态不允许撤单"));
            }
            double left = e.Amount - e.Dealt;
            Fill(e.Row, new Dictionary<string, object> { { "EntrustStatus", e.Dealt > 0 ? '8' : '9' }, { "CancelAmount", left }, { "RevokeCause", "撤单" } });
            e.Save();
            BookOnIns(Get<int>(e.Row, "InsId"), Get<int>(e.Row, "InsStockId"), -left, Get<double>(e.Row, "EntrustPrice"));
            KeepCash(Get<int>(e.Row, "FundId"), Get<int>(e.Row, "AssetId"));
            return r;
        }

        /// <summary>改单：已报、部成的委托改价格、数量与价格类型（数量须大于已成交），修改序号加一</summary>
        private Dictionary<string, object> Revise(IEnumerable<Entrust> book, object row)
        {
            int serialNo = Get<int>(row, "EntrustSerialNo");
            Dictionary<string, object> r = With(Result(), "EntrustSerialNo", serialNo);
            Entrust e = book.FirstOrDefault(x => x.SerialNo == serialNo);
            if (e == null)
            {
                return Merge(r, Result(ErrNoRow, "委托不存在：" + serialNo));
            }
            double amount = Get<double>(row, "EntrustAmount");
            double price = Get<double>(row, "EntrustPrice");
            if (!e.IsOpen || amount <= e.Dealt)
            {
                return Merge(r, Result(ErrStatus, e.IsOpen ? "改单数量须大于已成交数量" : "委托当前状态不允许改单"));
            }
            BookOnIns(Get<int>(e.Row, "InsId"), Get<int>(e.Row, "InsStockId"), amount - e.Amount, price);
            Fill(e.Row, new Dictionary<string, object>
            {
                { "EntrustAmount", amount }, { "EntrustPrice", price }, { "EntrustPriceType", Get<char>(row, "EntrustPriceType") },
                { "EntrustBalance", amount * UnitMoney(Get<int>(e.Row, "EntrustDirection"), price) }, { "IndexDailyModify", Get<int>(e.Row, "IndexDailyModify") + 1 },
            });
            e.Save();
            KeepCash(Get<int>(e.Row, "FundId"), Get<int>(e.Row, "AssetId"));
            return r;
        }

        /// <summary>批量操作的出参：第一处错误放在出参的 ErrorNo/ErrorInfo</summary>
        private static T Batch<T>(IEnumerable<Dictionary<string, object>> results, T output = null) where T : LSOutputBase, new()
        {
            Dictionary<string, object> failed = results.ToList().FirstOrDefault(r => (int)r["ErrorNo"] != 0);
            return failed == null ? output ?? new T() : Fill(output ?? new T(), failed);
        }

        #region 委托下达
        internal LSOUTPUT_固定收益_固定收益委托下达 固定收益_固定收益委托下达(LSINPUT_固定收益_固定收益委托下达 input, int companyId)
        {
            return Batch<LSOUTPUT_固定收益_固定收益委托下达>(PlaceEntrust(eq.FixedEntrust, input.HsfixEntrustorder, input.RiskWarningInteractive == '1',
                new List<Dictionary<string, object>>()));
        }

        /// <summary>投资建议委托：委托行带新的建议编号</summary>
        internal LSOUTPUT_固定收益_固定收益投资建议委托 固定收益_固定收益投资建议委托(LSINPUT_固定收益_固定收益投资建议委托 input, int companyId)
        {
            return Batch<LSOUTPUT_固定收益_固定收益投资建议委托>(PlaceEntrust(eq.FixedEntrust, input.HsfixEntrustorder, input.RiskWarningInteractive == '1',
                new List<Dictionary<string, object>>(), e => e.AdviceId = NextSerial("Advice", eq.FixedEntrust.GetAll().Select(f => f.AdviceId))));
        }

        internal LSOUTPUT_回购_委托下达 回购_委托下达(LSINPUT_回购_委托下达 input, int companyId)
        {
            LSOUTPUT_回购_委托下达 output = new LSOUTPUT_回购_委托下达();
            List<Dictionary<string, object>> risks = new List<Dictionary<string, object>>();
            List<Dictionary<string, object>> results = PlaceEntrust(eq.SpotEntrust, input.HsrepoEntrustdirectInparam, input.RiskWarningInteractive == '1', risks);
            output.HsrepoEntrustdetailOutparam = results.Select(Make<hsrepo_entrustdetail_outparam>).ToList();
            output.QypubRiskdetail = risks.Select(Make<qypub_riskdetail>).ToList();
            return Batch(results, output);
        }

        internal LSOUTPUT_债转股_委托下达 债转股_委托下达(LSINPUT_债转股_委托下达 input, int companyId)
        {
            LSOUTPUT_债转股_委托下达 output = new LSOUTPUT_债转股_委托下达();
            List<Dictionary<string, object>> risks = new List<Dictionary<string, object>>();
            List<Dictionary<string, object>> results = PlaceEntrust(eq.SpotEntrust, input.Hsbond2stkSpotentrust, input.RiskWarningInteractive == '1', risks);
            output.Hsbond2stkEntrustresultdetail = results.Select(Make<hsbond2stk_entrustresultdetail>).ToList();
            output.Hsbond2stkRiskdetail = risks.Select(Make<hsbond2stk_riskdetail>).ToList();
            return Batch(results, output);
        }

        internal LSOUTPUT_新债交易_委托下达 新债交易_委托下达(LSINPUT_新债交易_委托下达 input, int companyId)
        {
            LSOUTPUT_新债交易_委托下达 output = new LSOUTPUT_新债交易_委托下达();
            List<Dictionary<string, object>> risks = new List<Dictionary<string, object>>();
            List<Dictionary<string, object>> results = PlaceEntrust(eq.FixedEntrust, input.NewsecubondEntrustorder, input.RiskWarningInteractive == '1', risks);
            output.HsbondEntrustresultdetail = results.Select(Make<hsbond_entrustresultdetail>).ToList();
            output.HsbondRiskdetail = risks.Select(Make<hsbond_riskdetail>).ToList();
            return Batch(results, output);
        }

        internal LSOUTPUT_大宗交易_委托下达 大宗交易_委托下达(LSINPUT_大宗交易_委托下达 input, int companyId)
        {
            LSOUTPUT_大宗交易_委托下达 output = new LSOUTPUT_大宗交易_委托下达();
            List<Dictionary<string, object>> risks = new List<Dictionary<string, object>>();
            List<Dictionary<string, object>> results = PlaceEntrust(eq.BulkEntrust, input.HsbulkEntrustInparam, input.RiskWarningInteractive == '1', risks);
            output.HsbulkEntrustdetail = results.Select(Make<hsbulk_entrustdetail>).ToList();
            output.HsbulkEntrustRiskdetailOut = risks.Select(Make<hsbulk_entrust_riskdetail_out>).ToList();
            return Batch(results, output);
        }
        #endregion

        #region 撤单
        internal LSOUTPUT_沪深公共_按委托序号撤单 沪深公共_按委托序号撤单(LSINPUT_沪深公共_按委托序号撤单 input, int companyId)
        {
            return new LSOUTPUT_沪深公共_按委托序号撤单
            {
                QypubOsecupubcanentreturn = input.QypubOsecupubserialno.Select(x => Make<qypub_osecupubcanentreturn>(Cancel(ShszEntrusts(), x.EntrustSerialNo))).ToList(),
            };
        }

        internal LSOUTPUT_沪深公共_投资建议按委托序号撤单 沪深公共_投资建议按委托序号撤单(LSINPUT_沪深公共_投资建议按委托序号撤单 input, int companyId)
        {
            return Batch<LSOUTPUT_沪深公共_投资建议按委托序号撤单>(input.QypubOsecupubserialno.Select(x => Cancel(ShszEntrusts(), x.EntrustSerialNo)));
        }

        internal LSOUTPUT_融资融券公共_融资融券按委托序号撤单 融资融券公共_融资融券按委托序号撤单(LSINPUT_融资融券公共_融资融券按委托序号撤单 input, int companyId)
        {
            return new LSOUTPUT_融资融券公共_融资融券按委托序号撤单
            {
                QypubOsecupubcanentreturn = input.QypubOsecupubserialno.Select(x => Make<qypub_osecupubcanentreturn>(Cancel(Book(eq.RzrqEntrust), x.EntrustSerialNo))).ToList(),
            };
        }

        internal LSOUTPUT_股转交易_按委托序号撤单 股转交易_按委托序号撤单(LSINPUT_股转交易_按委托序号撤单 input, int companyId)
        {
            return new LSOUTPUT_股转交易_按委托序号撤单
            {
                NeeqtrdSparamcancelout = input.NeeqtrdEntrustserialno.Select(x => Make<neeqtrd_sparamcancelout>(Cancel(Book(eq.NeeqEntrust), x.EntrustSerialNo))).ToList(),
            };
        }

        /// <summary>港股通委托不在任何缓存表中，所指的委托都不存在</summary>
        internal LSOUTPUT_港股通交易_港股通按委托序号撤单 港股通交易_港股通按委托序号撤单(LSINPUT_港股通交易_港股通按委托序号撤单 input, int companyId)
        {
            return new LSOUTPUT_港股通交易_港股通按委托序号撤单
            {
                HktrdSparamcancelout = input.HktrdEntrustserialno.Select(x => Make<hktrd_sparamcancelout>(Cancel(Enumerable.Empty<Entrust>(), x.EntrustSerialNo))).ToList(),
            };
        }

        internal LSOUTPUT_期货交易_按委托序号撤单 期货交易_按委托序号撤单(LSINPUT_期货交易_按委托序号撤单 input, int companyId)
        {
            return new LSOUTPUT_期货交易_按委托序号撤单
            {
                FutpubCancelwithentrustnoOut = input.FutpubEntrustno.Select(x => Make<futpub_cancelwithentrustno_out>(Cancel(Book(der.FutureEntrust), x.EntrustSerialNo))).ToList(),
            };
        }

        internal LSOUTPUT_期权交易_股票期权按委托序号撤单 期权交易_股票期权按委托序号撤单(LSINPUT_期权交易_股票期权按委托序号撤单 input, int companyId)
        {
            return new LSOUTPUT_期权交易_股票期权按委托序号撤单
            {
                OpOppubSparamcancelout = input.OpCancelorderEntrustserialno.Select(x => Make<op_oppub_sparamcancelout>(Cancel(Book(der.OptionEntrust), x.EntrustSerialNo))).ToList(),
            };
        }

        internal LSOUTPUT_期权交易_商品期权按委托序号撤单 期权交易_商品期权按委托序号撤单(LSINPUT_期权交易_商品期权按委托序号撤单 input, int companyId)
        {
            return new LSOUTPUT_期权交易_商品期权按委托序号撤单
            {
                OpOppubSparamcancelout = input.OpOpiontentrustserialno.Select(x => Make<op_oppub_sparamcancelout>(Cancel(Book(der.OptionEntrust), x.EntrustSerialNo))).ToList(),
            };
        }

        internal LSOUTPUT_期权交易_股指期权按委托序号撤单 期权交易_股指期权按委托序号撤单(LSINPUT_期权交易_股指期权按委托序号撤单 input, int companyId)
        {
            return new LSOUTPUT_期权交易_股指期权按委托序号撤单
            {
                OpOppubSparamcancelout = input.OpOpiontentrustserialno.Select(x => Make<op_oppub_sparamcancelout>(Cancel(Book(der.OptionEntrust), x.EntrustSerialNo))).ToList(),
            };
        }
        #endregion

        #region 改单
        internal LSOUTPUT_债券买卖_委托改单 债券买卖_委托改单(LSINPUT_债券买卖_委托改单 input, int companyId)
        {
            List<Dictionary<string, object>> results = input.HsbondReviseentrust.Select(x => Revise(ShszEntrusts(), x)).ToList();
            return Batch(results, new LSOUTPUT_债券买卖_委托改单 { HsbondEntrustReviseOut = results.Select(Make<hsbond_entrust_revise_out>).ToList() });
        }

        internal LSOUTPUT_债券买卖_改单投资建议 债券买卖_改单投资建议(LSINPUT_债券买卖_改单投资建议 input, int companyId)
        {
            List<Dictionary<string, object>> results = input.HsbondReviseentrust.Select(x => Revise(ShszEntrusts(), x)).ToList();
            return Batch(results, new LSOUTPUT_债券买卖_改单投资建议 { HsbondAdvisemodify = results.Select(Make<hsbond_advisemodify>).ToList() });
        }

        internal LSOUTPUT_回购_委托改单 回购_委托改单(LSINPUT_回购_委托改单 input, int companyId)
        {
            List<Dictionary<string, object>> results = input.HsrepoEntrustReviseIn.Select(x => Revise(ShszEntrusts(), x)).ToList();
            return Batch(results, new LSOUTPUT_回购_委托改单 { HsrepoEntrustReviseOut = results.Select(Make<hsrepo_entrust_revise_out>).ToList() });
        }

        internal LSOUTPUT_回购_改单投资建议 回购_改单投资建议(LSINPUT_回购_改单投资建议 input, int companyId)
        {
            List<Dictionary<string, object>> results = input.HsrepoEntrustReviseIn.Select(x => Revise(ShszEntrusts(), x)).ToList();
            return Batch(results, new LSOUTPUT_回购_改单投资建议 { HsrepoAdviseRevisentrustOut = results.Select(Make<hsrepo_advise_revisentrust_out>).ToList() });
        }

        internal LSOUTPUT_权益买卖_委托改单 权益买卖_委托改单(LSINPUT_权益买卖_委托改单 input, int companyId)
        {
            List<Dictionary<string, object>> results = input.HsmmEntrustReviseIn.Select(x => Revise(ShszEntrusts(), x)).ToList();
            return Batch(results, new LSOUTPUT_权益买卖_委托改单 { HsmmEntrustReviseOut = results.Select(Make<hsmm_entrust_revise_out>).ToList() });
        }

        internal LSOUTPUT_权益买卖_投资建议改单 权益买卖_投资建议改单(LSINPUT_权益买卖_投资建议改单 input, int companyId)
        {
            List<Dictionary<string, object>> results = input.HsmmEntrustReviseIn.Select(x => Revise(ShszEntrusts(), x)).ToList();
            return Batch(results, new LSOUTPUT_权益买卖_投资建议改单 { HsmmAdviseRevisentrustOut = results.Select(Make<hsmm_advise_revisentrust_out>).ToList() });
        }

        internal LSOUTPUT_港股通交易_改单 港股通交易_改单(LSINPUT_港股通交易_改单 input, int companyId)
        {
            List<Dictionary<string, object>> results = input.HktrdBizreviseentrust.Select(x => Revise(Enumerable.Empty<Entrust>(), x)).ToList();
            return Batch(results, new LSOUTPUT_港股通交易_改单 { HktrdBizreentrustreturn = results.Select(Make<hktrd_bizreentrustreturn>).ToList() });
        }

        internal LSOUTPUT_港股通投资建议_改单投资建议 港股通投资建议_改单投资建议(LSINPUT_港股通投资建议_改单投资建议 input, int companyId)
        {
            List<Dictionary<string, object>> results = input.HkadvEntrustReviseIn.Select(x => Revise(Enumerable.Empty<Entrust>(), x)).ToList();
            return Batch(results, new LSOUTPUT_港股通投资建议_改单投资建议 { HkadvAdviseRevisentrustOut = results.Select(Make<hkadv_advise_revisentrust_out>).ToList() });
        }
        #endregion

        #region 策略方案
        /// <summary>新建方案：代码须存在；方案行以新编号入表，下单参数留在此处</summary>
        private Dictionary<string, object> NewScheme(object order, IEnumerable<int> used, Action<int> add)
        {
            string code = Get<string>(order, "ReportCode");
            if (Stock(code, Get<int>(order, "MarketNo")).IsNull())
            {
                return Result(ErrNoStock, "证券代码不存在：" + code);
            }
            int no = NextSerial("Scheme", used);
            add(no);
            lock (sync)
            {
                schemes[no] = new Scheme { Order = order };
            }
            return Result();
        }

        /// <summary>改方案状态（方案行须在表中）：'3' 为手工触发，'0' 为撤销（方案行出表）；remove 为方案行出表的方法</summary>
        private Dictionary<string, object> SchemeTo(int no, char toStatus, Action remove)
        {
            Scheme scheme;
            lock (sync)
            {
                // 数据文件带来的方案没有下单参数，不能手工触发
                if (!schemes.TryGetValue(no, out scheme))
                {
                    schemes[no] = scheme = new Scheme();
                }
            }
            if (toStatus == '3')
            {
                if (scheme.Status != '1' || scheme.Order == null)
                {
                    return Result(ErrStatus, "方案当前状态不能触发");
                }
                Dictionary<string, object> placed = PlaceEntrust(eq.SpotEntrust, new[] { scheme.Order }, false, new List<Dictionary<string, object>>(),
                    e => e.SchemeCode = no.ToString())[0];
                if ((int)placed["ErrorNo"] != 0)
                {
                    return placed;
                }
            }
            scheme.Status = toStatus;
            if (toStatus == '0')
            {
                remove();
                lock (sync)
                {
                    schemes.Remove(no);
                }
            }
            return Result();
        }

        private Dictionary<string, object> NewLight(qyqlcl_lightstrategy_scheme_new order)
        {
            return NewScheme(order, eq.SpotStrategy.GetAll().Select(s => ((SpotStrategyCache)s).StrategyId),
                no => eq.SpotStrategy.Add(new SpotStrategyCache { StrategyId = no, InsId = order.InsId }));
        }

        private Dictionary<string, object> LightTo(qyqlcl_strategy_serial_no x, char status)
        {
            SpotStrategyCache row = eq.SpotStrategy.Find(s => ((SpotStrategyCache)s).StrategyId == x.StrategySerialNo) as SpotStrategyCache;
            return row.IsNull() ? Result(ErrNoRow, "方案不存在：" + x.StrategySerialNo) : SchemeTo(x.StrategySerialNo, status, () => eq.SpotStrategy.Remove(row));
        }

        private Dictionary<string, object> NewPre(object order)
        {
            return NewScheme(order, eq.SpotPre.GetAll().Select(s => ((SpotPreCache)s).SchemeCode), no => eq.SpotPre.Add(new SpotPreCache { SchemeCode = no }));
        }

        private Dictionary<string, object> PreTo(qymdcl_serial_no x, char status)
        {
            SpotPreCache row = eq.SpotPre.GetPK(x.AdvSerialNo) as SpotPreCache;
            return row.IsNull() ? Result(ErrNoRow, "方案不存在：" + x.AdvSerialNo) : SchemeTo(x.AdvSerialNo, status, () => eq.SpotPre.Remove(row));
        }

        internal LSOUTPUT_轻量策略方案_现货轻量级策略方案新建 轻量策略方案_现货轻量级策略方案新建(LSINPUT_轻量策略方案_现货轻量级策略方案新建 input, int companyId)
        {
            return Batch<LSOUTPUT_轻量策略方案_现货轻量级策略方案新建>(input.QyqlclLightstrategySchemeNew.Select(NewLight));
        }

        internal LSOUTPUT_轻量策略方案_投资建议_现货轻量级策略方案新建 轻量策略方案_投资建议_现货轻量级策略方案新建(LSINPUT_轻量策略方案_投资建议_现货轻量级策略方案新建 input, int companyId)
        {
            return Batch<LSOUTPUT_轻量策略方案_投资建议_现货轻量级策略方案新建>(input.QyqlclLightstrategySchemeNew.Select(NewLight));
        }

        internal LSOUTPUT_轻量策略方案_现货轻量级策略方案暂停 轻量策略方案_现货轻量级策略方案暂停(LSINPUT_轻量策略方案_现货轻量级策略方案暂停 input, int companyId)
        {
            return Batch<LSOUTPUT_轻量策略方案_现货轻量级策略方案暂停>(input.QyqlclStrategySerialNo.Select(x => LightTo(x, '2')));
        }

        internal LSOUTPUT_轻量策略方案_现货轻量级策略方案激活 轻量策略方案_现货轻量级策略方案激活(LSINPUT_轻量策略方案_现货轻量级策略方案激活 input, int companyId)
        {
            return Batch<LSOUTPUT_轻量策略方案_现货轻量级策略方案激活>(input.QyqlclStrategySerialNo.Select(x => LightTo(x, '1')));
        }

        internal LSOUTPUT_轻量策略方案_现货轻量级策略方案撤销 轻量策略方案_现货轻量级策略方案撤销(LSINPUT_轻量策略方案_现货轻量级策略方案撤销 input, int companyId)
        {
            return Batch<LSOUTPUT_轻量策略方案_现货轻量级策略方案撤销>(input.QyqlclStrategySerialNo.Select(x => LightTo(x, '0')));
        }

        internal LSOUTPUT_轻量策略方案_投资建议_现货轻量级策略方案撤销 轻量策略方案_投资建议_现货轻量级策略方案撤销(LSINPUT_轻量策略方案_投资建议_现货轻量级策略方案撤销 input, int companyId)
        {
            return Batch<LSOUTPUT_轻量策略方案_投资建议_现货轻量级策略方案撤销>(input.QyqlclStrategySerialNo.Select(x => LightTo(x, '0')));
        }

        internal LSOUTPUT_轻量策略方案_现货轻量级策略方案强制撤销 轻量策略方案_现货轻量级策略方案强制撤销(LSINPUT_轻量策略方案_现货轻量级策略方案强制撤销 input, int companyId)
        {
            return Batch<LSOUTPUT_轻量策略方案_现货轻量级策略方案强制撤销>(input.QyqlclStrategySerialNo.Select(x => LightTo(x, '0')));
        }

        internal LSOUTPUT_埋单策略方案_现货埋单方案价格单新建 埋单策略方案_现货埋单方案价格单新建(LSINPUT_埋单策略方案_现货埋单方案价格单新建 input, int companyId)
        {
            return Batch<LSOUTPUT_埋单策略方案_现货埋单方案价格单新建>(input.QymdclSchemeNewPrice.Select(NewPre));
        }

        internal LSOUTPUT_埋单策略方案_投资建议_现货埋单方案价格单新建 埋单策略方案_投资建议_现货埋单方案价格单新建(LSINPUT_埋单策略方案_投资建议_现货埋单方案价格单新建 input, int companyId)
        {
            return Batch<LSOUTPUT_埋单策略方案_投资建议_现货埋单方案价格单新建>(input.QymdclSchemeNewPrice.Select(NewPre));
        }

        internal LSOUTPUT_埋单策略方案_现货埋单方案手工单新建 埋单策略方案_现货埋单方案手工单新建(LSINPUT_埋单策略方案_现货埋单方案手工单新建 input, int companyId)
        {
            return Batch<LSOUTPUT_埋单策略方案_现货埋单方案手工单新建>(input.QymdclSchemeNewManual.Select(NewPre));
        }

        internal LSOUTPUT_埋单策略方案_投资建议_现货埋单方案手工单新建 埋单策略方案_投资建议_现货埋单方案手工单新建(LSINPUT_埋单策略方案_投资建议_现货埋单方案手工单新建 input, int companyId)
        {
            return Batch<LSOUTPUT_埋单策略方案_投资建议_现货埋单方案手工单新建>(input.QymdclSchemeNewManual.Select(NewPre));
        }

        internal LSOUTPUT_埋单策略方案_现货埋单方案止盈止损单新建 埋单策略方案_现货埋单方案止盈止损单新建(LSINPUT_埋单策略方案_现货埋单方案止盈止损单新建 input, int companyId)
        {
            return Batch<LSOUTPUT_埋单策略方案_现货埋单方案止盈止损单新建>(input.QymdclSchemeNewStopsl.Select(NewPre));
        }

        internal LSOUTPUT_埋单策略方案_投资建议_现货埋单方案止盈止损单新建 埋单策略方案_投资建议_现货埋单方案止盈止损单新建(LSINPUT_埋单策略方案_投资建议_现货埋单方案止盈止损单新建 input, int companyId)
        {
            return Batch<LSOUTPUT_埋单策略方案_投资建议_现货埋单方案止盈止损单新建>(input.QymdclSchemeNewStopsl.Select(NewPre));
        }

        internal LSOUTPUT_埋单策略方案_现货埋单方案暂停 埋单策略方案_现货埋单方案暂停(LSINPUT_埋单策略方案_现货埋单方案暂停 input, int companyId)
        {
            return Batch<LSOUTPUT_埋单策略方案_现货埋单方案暂停>(input.QymdclSerialNo.Select(x => PreTo(x, '2')));
        }

        internal LSOUTPUT_埋单策略方案_现货埋单方案激活 埋单策略方案_现货埋单方案激活(LSINPUT_埋单策略方案_现货埋单方案激活 input, int companyId)
        {
            return Batch<LSOUTPUT_埋单策略方案_现货埋单方案激活>(input.QymdclSerialNo.Select(x => PreTo(x, '1')));
        }

        /// <summary>手工触发：运行中的方案按其下单参数立即下一笔委托</summary>
        internal LSOUTPUT_埋单策略方案_现货埋单方案手工触发 埋单策略方案_现货埋单方案手工触发(LSINPUT_埋单策略方案_现货埋单方案手工触发 input, int companyId)
        {
            return Batch<LSOUTPUT_埋单策略方案_现货埋单方案手工触发>(input.QymdclSerialNo.Select(x => PreTo(x, '3')));
        }

        internal LSOUTPUT_埋单策略方案_现货埋单方案撤销 埋单策略方案_现货埋单方案撤销(LSINPUT_埋单策略方案_现货埋单方案撤销 input, int companyId)
        {
            return Batch<LSOUTPUT_埋单策略方案_现货埋单方案撤销>(input.QymdclSerialNo.Select(x => PreTo(x, '0')));
        }

        internal LSOUTPUT_埋单策略方案_投资建议_现货埋单方案撤销 埋单策略方案_投资建议_现货埋单方案撤销(LSINPUT_埋单策略方案_投资建议_现货埋单方案撤销 input, int companyId)
        {
            return Batch<LSOUTPUT_埋单策略方案_投资建议_现货埋单方案撤销>(input.QymdclSerialNo.Select(x => PreTo(x, '0')));
        }
        #endregion
    }
}

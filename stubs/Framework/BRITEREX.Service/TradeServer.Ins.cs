// Stand-in for the trading server's instruction functions (the real server is not available): placing an
// instruction adds its rows to the cache stand-in's EquityIns/EquityInsStock tables under a new instruction number,
// a modify changes those rows, a cancel marks them cancelled, a risk trial returns the hits of the data's risk rules.
using System;
using System.Collections.Generic;
using System.Linq;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Service.EQ;

namespace BRITEREX.Service
{
    public partial class TradeServer
    {
        /// <summary>参数行的全部字段（按名字）</summary>
        private static IEnumerable<KeyValuePair<string, object>> Props(object row)
        {
            return row.GetType().GetProperties().Where(p => p.GetIndexParameters().Length == 0)
                .Select(p => new KeyValuePair<string, object>(p.Name, p.GetValue(row, null)));
        }

        /// <summary>调用的操作员（登录会话的操作员）：下达、撤销指令时记下</summary>
        private static int SessionOperator
        {
            get
            {
                BRITEREX.GlobalContext.IAppSession session = BRITEREX.GlobalContext.GContext.Get<BRITEREX.GlobalContext.IAppSession>();
                return session.OperatorInfo.OperatorNo;
            }
        }

        /// <summary>下达或修改生效的指令的触警记入指令风控结果表（指令监控的风控页）</summary>
        private void KeepRisks(List<Dictionary<string, object>> hits)
        {
            hits.ForEach(h => eq.EquityInsRisk.Add(Fill(new EquityInsRiskCache(), h)));
        }

        private static Dictionary<string, object> With(Dictionary<string, object> values, string name, object value)
        {
            values[name] = value;
            return values;
        }

        /// <summary>指令的数量：有指令数量时取之，否则按目标类型由目标值得出（'1' 为数量，其它为金额除以每单位金额 unit）</summary>
        private static double InsAmountOf(object row, double unit)
        {
            double amount = Get<double>(row, "InsAmount");
            if (amount > 0)
            {
                return amount;
            }
            double target = Get<double>(row, "InstrTargetValue");
            return Get<char>(row, "InsTargetType") == '1' ? target : unit > 0 ? Math.Floor(target / unit) : 0;
        }

        /// <summary>
        /// 批量下达指令：逐行校验代码、可用（checkEnable 时）与风控；通过的行在指令表与指令证券表中各加一行，
        /// 新指令号、批号回在结果中。interactive 时有警告类触警的行不下达，结果的 RiskWarningFlag 为 '1'。
        /// </summary>
        private List<Dictionary<string, object>> PlaceIns(IEnumerable<object> rows, int priority, bool checkEnable, bool interactive,
            int companyId, List<Dictionary<string, object>> risks)
        {
            List<Dictionary<string, object>> results = new List<Dictionary<string, object>>();
            int batch = NextSerial("InsBatch", eq.EquityIns.GetAll().Select(i => i.InsBatchSerialNo));
            foreach (object row in rows)
            {
                Dictionary<string, object> r = Result();
                r["InsBatchSerialNo"] = batch;
                r["InsStockId"] = 1;
                r["CompanyId"] = companyId;
                r["RiskWarningFlag"] = '0';
                results.Add(r);
                string code = Get<string>(row, "ReportCode");
                int market = Get<int>(row, "MarketNo");
                double price = Get<double>(row, "InsPrice");
                double unit = UnitMoney(Get<int>(row, "EntrustDirection"), price);
                double amount = InsAmountOf(row, unit);
                BRITEREX.Cache.IStockCache stock = Stock(code, market);
                if (stock.IsNull())
                {
                    Merge(r, Result(ErrNoStock, "证券代码不存在：" + code));
                    continue;
                }
                if (checkEnable)
                {
                    double available = Available(Get<int>(row, "FundId"), Get<int>(row, "AssetId"), Get<int>(row, "CombiId"), market, code,
                        Get<int>(row, "EntrustDirection"), price, true);
                    if (amount > available)
                    {
                        Merge(r, Result(ErrNotEnough, "指令可用数量不足，可用数量：" + available));
                        continue;
                    }
                }
                List<Dictionary<string, object>> hits = RiskHits(market, code, amount, unit);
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
                int insId = NextSerial("Ins", eq.EquityIns.GetAll().Select(i => i.InsId));
                hits.ForEach(h => { h["InsId"] = insId; h["InsStockId"] = 1; });
                LSParamBase param = row as LSParamBase;
                EquityInsStockCache insStock = Fill(new EquityInsStockCache(), Props(row));
                insStock.InsId = insId;
                insStock.InsStockId = 1;
                insStock.InsAmount = amount;
                insStock.InsBalance = amount * unit;
                insStock.StockType = stock.StockType;
                EquityInsCache ins = Fill(new EquityInsCache(), Props(row));
                ins.InsId = insId;
                ins.InsBatchSerialNo = batch;
                ins.InsStatus = '3';
                ins.InsType = '1';
                ins.InsPriority = priority;
                ins.InsDisplayType = (char)(param == null ? 58 : param.MenuIdOp); // 入参行不带操作菜单（回购等）时记在本客户端下指令的债券指令菜单 58 下
                ins.MarketNoList = market.ToString();
                ins.NewinsFlag = '0';
                ins.DirectOperator = SessionOperator;
                if (ins.InsBeginDate == 0)
                {
                    ins.InsBeginDate = Today;
                }
                if (ins.InsEndDate == 0)
                {
                    ins.InsEndDate = ins.InsBeginDate;
                }
                // 证券明细先入表，指令入表时其明细已在
                eq.EquityInsStock.Add(insStock);
                eq.EquityIns.Add(ins);
                KeepRisks(hits);
                r["InsId"] = insId;
                r["InsStatus"] = ins.InsStatus;
            }
            return results;
        }

        internal LSOUTPUT_固定收益_固定收益指令批量下达 固定收益_固定收益指令批量下达(LSINPUT_固定收益_固定收益指令批量下达 input, int companyId)
        {
            LSOUTPUT_固定收益_固定收益指令批量下达 output = new LSOUTPUT_固定收益_固定收益指令批量下达();
            List<Dictionary<string, object>> risks = new List<Dictionary<string, object>>();
            output.HsfixInsdirectdeatilOutparam = PlaceIns(input.HsfixInsdirectInparam, input.InsPriority, input.EnableControlFlag == '1',
                input.RiskWarningInteractive == '1', companyId, risks).Select(Make<hsfix_insdirectdeatil_outparam>).ToList();
            output.HsfixInsriskOutparam = risks.Select(Make<hsfix_insrisk_outparam>).ToList();
            return output;
        }

        internal LSOUTPUT_固定收益_电子化指令批量下达 固定收益_电子化指令批量下达(LSINPUT_固定收益_电子化指令批量下达 input, int companyId)
        {
            LSOUTPUT_固定收益_电子化指令批量下达 output = new LSOUTPUT_固定收益_电子化指令批量下达();
            List<Dictionary<string, object>> risks = new List<Dictionary<string, object>>();
            output.HsfixInsdirectdeatilOutparam = PlaceIns(input.HsfixInsdirectInparam, input.InsPriority, input.EnableControlFlag == '1',
                input.RiskWarningInteractive == '1', companyId, risks).Select(Make<hsfix_insdirectdeatil_outparam>).ToList();
            output.HsfixInsriskOutparam = risks.Select(Make<hsfix_insrisk_outparam>).ToList();
            return output;
        }

        internal LSOUTPUT_固定收益_债转股指令下达 固定收益_债转股指令下达(LSINPUT_固定收益_债转股指令下达 input, int companyId)
        {
            LSOUTPUT_固定收益_债转股指令下达 output = new LSOUTPUT_固定收益_债转股指令下达();
            List<Dictionary<string, object>> risks = new List<Dictionary<string, object>>();
            bool interactive = input.RiskWarningInteractive == '1';
            output.HsfixZzginsdirectdetailOut = PlaceIns(input.HsfixZzginsdirectInparam, input.InsPriority, interactive, interactive, companyId, risks)
                .Select(Make<hsfix_zzginsdirectdetail_out>).ToList();
            output.HsfixZzginsriskOutparam = risks.Select(Make<hsfix_zzginsrisk_outparam>).ToList();
            return output;
        }

        /// <summary>固收指令风控试算（FixedInsRiskService）：逐行按数据的风控规则试算，返回触警的规则，不下达指令</summary>
        internal List<hsfix_insrisk_outparam> 固定收益_指令风控试算(IEnumerable<hsfix_insriskprecheck_inparam> rows)
        {
            List<Dictionary<string, object>> risks = new List<Dictionary<string, object>>();
            foreach (hsfix_insriskprecheck_inparam row in rows)
            {
                double unit = UnitMoney(row.EntrustDirection, row.InsPrice);
                risks.AddRange(RiskHits(row.MarketNo, row.ReportCode, InsAmountOf(row, unit), unit));
            }
            return risks.Select(Make<hsfix_insrisk_outparam>).ToList();
        }

        /// <summary>新债交易指令：RiskWarningInteractive 为 '1' 时同时校验可用与风控，为 '0' 时都不拦截</summary>
        internal LSOUTPUT_新债交易_指令批量下达 新债交易_指令批量下达(LSINPUT_新债交易_指令批量下达 input, int companyId)
        {
            LSOUTPUT_新债交易_指令批量下达 output = new LSOUTPUT_新债交易_指令批量下达();
            List<Dictionary<string, object>> risks = new List<Dictionary<string, object>>();
            bool interactive = input.RiskWarningInteractive == '1';
            output.HsbondInsdealdetail = PlaceIns(input.NewsecubondDirect, input.InsPriority, interactive, interactive, companyId, risks)
                .Select(Make<hsbond_insdealdetail>).ToList();
            output.HsbondInsriskdetail = risks.Select(Make<hsbond_insriskdetail>).ToList();
            return output;
        }

        internal LSOUTPUT_回购_指令批量下达 回购_指令批量下达(LSINPUT_回购_指令批量下达 input, int companyId)
        {
            LSOUTPUT_回购_指令批量下达 output = new LSOUTPUT_回购_指令批量下达();
            List<Dictionary<string, object>> risks = new List<Dictionary<string, object>>();
            bool interactive = input.RiskWarningInteractive == '1';
            output.HsrepoInsdirectdeatilOut = PlaceIns(input.HsrepoInsdirectInparam, input.InsPriority, interactive, interactive, companyId, risks)
                .Select(Make<hsrepo_insdirectdeatil_out>).ToList();
            output.ZlpubHgInsriskList = risks.Select(Make<zlpub_hg_insrisk_list>).ToList();
            return output;
        }

        /// <summary>指令撤销：执行中的指令（状态 0-3）改为已撤单（'6'）并记一条撤销操作记录（操作类型 '3'），其它的逐条报错</summary>
        internal LSOUTPUT_沪深公共_沪深竞价指令批量撤销 沪深公共_沪深竞价指令批量撤销(LSINPUT_沪深公共_沪深竞价指令批量撤销 input, int companyId)
        {
            LSOUTPUT_沪深公共_沪深竞价指令批量撤销 output = new LSOUTPUT_沪深公共_沪深竞价指令批量撤销();
            foreach (zlpub_oinscancelbatch row in input.ZlpubOinscancelbatch)
            {
                Dictionary<string, object> r = With(Result(), "InsId", row.InsId);
                EquityInsCache ins = eq.EquityIns.Find(i => i.InsId == row.InsId) as EquityInsCache;
                if (ins.IsNull())
                {
                    Merge(r, Result(ErrNoRow, "指令不存在：" + row.InsId));
                }
                else if (!InsOpen(ins.InsStatus))
                {
                    Merge(r, Result(ErrStatus, "指令当前状态不允许撤销"));
                }
                else
                {
                    // 操作记录先入表，再改状态：看到已撤单的读者也看得到撤销记录
                    eq.EquityInsOperation.Add(new EquityInsOperationCache
                    {
                        SerialNo = NextSerial("InsOperation", eq.EquityInsOperation.GetAll().Select(o => ((EquityInsOperationCache)o).SerialNo)),
                        InsId = ins.InsId,
                        InsOpType = '3',
                        OperatorNo = SessionOperator,
                        OperateDate = ToDate(Today),
                        OperateTime = DateTime.Now,
                        Remark = row.CancelReason,
                    });
                    ins.InsStatus = '6';
                    eq.EquityIns.Update(ins);
                }
                output.HspubOpubinscancelreturn.Add(Make<hspub_opubinscancelreturn>(r));
            }
            return output;
        }

        /// <summary>
        /// 指令修改（apply 为假时只做风控试算）：执行中的指令按行改价格、数量、目标、截止日与备注，修改序号加一；
        /// 触警处理同下达。
        /// </summary>
        private List<Dictionary<string, object>> ModifyIns(IEnumerable<object> rows, bool apply, bool interactive, List<Dictionary<string, object>> risks)
        {
            List<Dictionary<string, object>> results = new List<Dictionary<string, object>>();
            foreach (object row in rows)
            {
                int insId = Get<int>(row, "InsId");
                Dictionary<string, object> r = With(Result(), "InsId", insId);
                r["RiskWarningFlag"] = '0';
                results.Add(r);
                EquityInsCache ins = eq.EquityIns.Find(i => i.InsId == insId) as EquityInsCache;
                List<EquityInsStockCache> stocks = eq.EquityInsStock.Get1(insId).Cast<EquityInsStockCache>().ToList();
                if (ins.IsNull() || stocks.Count == 0)
                {
                    Merge(r, Result(ErrNoRow, "指令不存在：" + insId));
                    continue;
                }
                Merge(r, new Dictionary<string, object> { { "InsStockId", stocks[0].InsStockId }, { "InsBatchSerialNo", ins.InsBatchSerialNo }, { "InsStatus", ins.InsStatus } });
                if (!InsOpen(ins.InsStatus))
                {
                    Merge(r, Result(ErrStatus, "指令当前状态不允许修改"));
                    continue;
                }
                double price = Has(row, "InsPrice") ? Get<double>(row, "InsPrice") : stocks[0].InsPrice;
                double unit = UnitMoney(stocks[0].EntrustDirection, price);
                double amount = Has(row, "InsAmount") || Get<char>(row, "InsTargetType") == '1' ? InsAmountOf(row, unit) : stocks[0].InsAmount;
                List<Dictionary<string, object>> hits = RiskHits(stocks[0].MarketNo, stocks[0].ReportCode, amount, unit);
                hits.ForEach(h => { h["InsId"] = insId; h["InsStockId"] = stocks[0].InsStockId; h["IndexDailyModify"] = ins.IndexDailyModify + 1; });
                risks.AddRange(hits);
                if (Forbidden(hits))
                {
                    Merge(r, Result(ErrForbid, "触发风控禁止规则"));
                    continue;
                }
                if (hits.Count > 0 && (interactive || !apply))
                {
                    r["RiskWarningFlag"] = '1';
                    continue;
                }
                if (!apply)
                {
                    continue;
                }
                ins.IndexDailyModify++;
                ins.InsTargetType = Get<char>(row, "InsTargetType");
                ins.InstrTargetValue = Get<double>(row, "InstrTargetValue");
                ins.Remark = Get<string>(row, "Remark");
                if (Get<int>(row, "InsEndDate") != 0)
                {
                    ins.InsEndDate = Get<int>(row, "InsEndDate");
                }
                foreach (EquityInsStockCache stock in stocks)
                {
                    stock.InsPrice = price;
                    stock.InsAmount = amount;
                    stock.InsBalance = amount * unit;
                    stock.IndexDailyModify = ins.IndexDailyModify;
                    eq.EquityInsStock.Update(stock);
                }
                eq.EquityIns.Update(ins);
                KeepRisks(hits);
                r["IndexDailyModify"] = ins.IndexDailyModify;
            }
            return results;
        }

        internal LSOUTPUT_新债交易_指令批量修改 新债交易_指令批量修改(LSINPUT_新债交易_指令批量修改 input, int companyId)
        {
            LSOUTPUT_新债交易_指令批量修改 output = new LSOUTPUT_新债交易_指令批量修改();
            List<Dictionary<string, object>> risks = new List<Dictionary<string, object>>();
            output.HsbondInsmodifyout = ModifyIns(input.HsbondInsmodifyin, true, input.RiskWarningInteractive == '1', risks).Select(Make<belvotro_insmodifyout>).ToList();
            output.HsbondInsmodifyriskdetail = risks.Select(Make<belvotro_insmodifyriskdetail>).ToList();
            return output;
        }

        internal LSOUTPUT_债券买卖_指令批量修改 债券买卖_指令批量修改(LSINPUT_债券买卖_指令批量修改 input, int companyId)
        {
            LSOUTPUT_债券买卖_指令批量修改 output = new LSOUTPUT_债券买卖_指令批量修改();
            List<Dictionary<string, object>> risks = new List<Dictionary<string, object>>();
            output.HsbondInsmodifyout = ModifyIns(input.HsbondInsmodifyin, true, input.RiskWarningInteractive == '1', risks).Select(Make<belvotro_insmodifyout>).ToList();
            output.HsbondInsmodifyriskdetail = risks.Select(Make<belvotro_insmodifyriskdetail>).ToList();
            return output;
        }

        internal LSOUTPUT_回购_指令批量修改 回购_指令批量修改(LSINPUT_回购_指令批量修改 input, int companyId)
        {
            LSOUTPUT_回购_指令批量修改 output = new LSOUTPUT_回购_指令批量修改();
            List<Dictionary<string, object>> risks = new List<Dictionary<string, object>>();
            output.HsrepoInsModifyOut = ModifyIns(input.HsrepoInsmodifyInparam, true, input.RiskWarningInteractive == '1', risks).Select(Make<hsrepo_ins_modify_out>).ToList();
            output.ZlpubModifyriskdetail = risks.Select(Make<zlpub_modifyriskdetail>).ToList();
            return output;
        }

        internal LSOUTPUT_开基申赎_指令批量修改 开基申赎_指令批量修改(LSINPUT_开基申赎_指令批量修改 input, int companyId)
        {
            LSOUTPUT_开基申赎_指令批量修改 output = new LSOUTPUT_开基申赎_指令批量修改();
            List<Dictionary<string, object>> risks = new List<Dictionary<string, object>>();
            output.HskjssInsModifyOut = ModifyIns(input.HskjssInsModifyIn, true, input.RiskWarningInteractive == '1', risks).Select(Make<hskjss_ins_modify_out>).ToList();
            output.HskjssInsModifyriskdetail = risks.Select(Make<hskjss_ins_modifyriskdetail>).ToList();
            return output;
        }

        internal LSOUTPUT_权益买卖_指令批量修改 权益买卖_指令批量修改(LSINPUT_权益买卖_指令批量修改 input, int companyId)
        {
            LSOUTPUT_权益买卖_指令批量修改 output = new LSOUTPUT_权益买卖_指令批量修改();
            List<Dictionary<string, object>> risks = new List<Dictionary<string, object>>();
            output.HsmmInsModifyOut = ModifyIns(input.HsmmInsModifyIn, true, input.RiskWarningInteractive == '1', risks).Select(Make<hsmm_ins_modify_out>).ToList();
            output.HsmmInsModifyriskdetail = risks.Select(Make<hsmm_ins_modifyriskdetail>).ToList();
            return output;
        }

        internal LSOUTPUT_债券买卖_指令修改风控试算 债券买卖_指令修改风控试算(LSINPUT_债券买卖_指令修改风控试算 input, int companyId)
        {
            LSOUTPUT_债券买卖_指令修改风控试算 output = new LSOUTPUT_债券买卖_指令修改风控试算();
            List<Dictionary<string, object>> risks = new List<Dictionary<string, object>>();
            output.HsbondRiskdetailout = ModifyIns(input.HsbondInsmodriskchin, false, true, risks).Select(Make<belvotro_riskdetailout>).ToList();
            output.HsbondInsriskdetail = risks.Select(Make<belvotro_insriskdetail>).ToList();
            return output;
        }

        internal LSOUTPUT_回购_指令修改风控试算 回购_指令修改风控试算(LSINPUT_回购_指令修改风控试算 input, int companyId)
        {
            LSOUTPUT_回购_指令修改风控试算 output = new LSOUTPUT_回购_指令修改风控试算();
            List<Dictionary<string, object>> risks = new List<Dictionary<string, object>>();
            output.HsrepoInsRiskdetailOut = ModifyIns(input.HsrepoInsmodifyInparam, false, true, risks).Select(Make<hsrepo_ins_riskdetail_out>).ToList();
            output.HsrepoInsriskdetail = risks.Select(Make<hsrepo_insriskdetail>).ToList();
            return output;
        }

        internal LSOUTPUT_开基申赎_指令修改风控试算 开基申赎_指令修改风控试算(LSINPUT_开基申赎_指令修改风控试算 input, int companyId)
        {
            LSOUTPUT_开基申赎_指令修改风控试算 output = new LSOUTPUT_开基申赎_指令修改风控试算();
            List<Dictionary<string, object>> risks = new List<Dictionary<string, object>>();
            output.HskjssInsRiskdetailOut = ModifyIns(input.HskjssInsModifyIn, false, true, risks).Select(Make<hskjss_ins_riskdetail_out>).ToList();
            output.HskjssInsriskdetail = risks.Select(Make<hskjss_insriskdetail>).ToList();
            return output;
        }

        internal LSOUTPUT_权益买卖_指令修改风控试算 权益买卖_指令修改风控试算(LSINPUT_权益买卖_指令修改风控试算 input, int companyId)
        {
            LSOUTPUT_权益买卖_指令修改风控试算 output = new LSOUTPUT_权益买卖_指令修改风控试算();
            List<Dictionary<string, object>> risks = new List<Dictionary<string, object>>();
            output.HsmmInsRiskdetailOut = ModifyIns(input.HsmmInsModifyriskcheckIn, false, true, risks).Select(Make<hsmm_ins_riskdetail_out>).ToList();
            output.HsmmInsriskdetail = risks.Select(Make<hsmm_insriskdetail>).ToList();
            return output;
        }

        /// <summary>指令查看状态（新指令标志）更新：送来 '1' 为已查看（缓存中新指令标志置 '0'），'0' 为重新标为新指令（置 '1'）</summary>
        internal LSOUTPUT_权益公共_指令查看状态更新 权益公共_指令查看状态更新(LSINPUT_权益公共_指令查看状态更新 input, int companyId)
        {
            LSOUTPUT_权益公共_指令查看状态更新 output = new LSOUTPUT_权益公共_指令查看状态更新();
            foreach (qypub_insnewflag_in row in input.QypubInsnewflagIn)
            {
                EquityInsCache ins = eq.EquityIns.Find(i => i.InsId == row.InsId) as EquityInsCache;
                if (!ins.IsNull())
                {
                    ins.NewinsFlag = row.NewinsFlag == '1' ? '0' : '1';
                    eq.EquityIns.Update(ins);
                }
                output.QypubInsnewflagmodifyOut.Add(Make<qypub_insnewflagmodify_out>(ins.IsNull() ? Result(ErrNoRow, "指令不存在：" + row.InsId) : Result()));
            }
            return output;
        }

        /// <summary>录入过的成交（指令号^指令证券号 → 数量、金额），已成交回退时退回</summary>
        private readonly Dictionary<string, double[]> enteredDeals = new Dictionary<string, double[]>();

        /// <summary>
        /// 指令成交录入：把成交数量与金额记到指令证券上，成交满指令数量时指令已完成（'7'）；
        /// InsOpFlag -1 为已成交回退：退回该指令证券录入过的成交，已完成的指令回到可执行（'3'）
        /// </summary>
        internal LSOUTPUT_权益公共_指令成交录入 权益公共_指令成交录入(LSINPUT_权益公共_指令成交录入 input, int companyId)
        {
            LSOUTPUT_权益公共_指令成交录入 output = new LSOUTPUT_权益公共_指令成交录入 { InsOpFlag = input.InsOpFlag };
            lock (sync)
            {
                foreach (jy_oimport_insdealinfo row in input.JyOimportInsdealinfo)
                {
                    Dictionary<string, object> r = Merge(Result(), Props(row));
                    EquityInsCache ins = eq.EquityIns.Find(i => i.InsId == row.InsId) as EquityInsCache;
                    EquityInsStockCache stock = eq.EquityInsStock.Find(s => s.InsId == row.InsId && s.InsStockId == row.InsStockId) as EquityInsStockCache;
                    string key = row.InsId + "^" + row.InsStockId;
                    double[] entered;
                    if (ins.IsNull() || stock.IsNull())
                    {
                        Merge(r, Result(ErrNoRow, "指令不存在：" + row.InsId + "-" + row.InsStockId));
                    }
                    else if (input.InsOpFlag == -1)
                    {
                        if (!enteredDeals.TryGetValue(key, out entered))
                        {
                            Merge(r, Result(ErrStatus, "指令没有可回退的录入成交"));
                        }
                        else
                        {
                            enteredDeals.Remove(key);
                            stock.DealAmount -= entered[0];
                            stock.DealBalance -= entered[1];
                            eq.EquityInsStock.Update(stock);
                            if (ins.InsStatus == '7' && stock.DealAmount < stock.InsAmount)
                            {
                                ins.InsStatus = '3';
                                eq.EquityIns.Update(ins);
                            }
                        }
                    }
                    else if (!InsOpen(ins.InsStatus))
                    {
                        Merge(r, Result(ErrStatus, "指令当前状态不允许录入成交"));
                    }
                    else
                    {
                        double balance = row.DealAmount * UnitMoney(stock.EntrustDirection, row.DealPrice);
                        enteredDeals[key] = enteredDeals.TryGetValue(key, out entered) ? new[] { entered[0] + row.DealAmount, entered[1] + balance } : new[] { row.DealAmount, balance };
                        stock.DealAmount += row.DealAmount;
                        stock.DealBalance += balance;
                        eq.EquityInsStock.Update(stock);
                        if (stock.DealAmount >= stock.InsAmount)
                        {
                            ins.InsStatus = '7';
                            eq.EquityIns.Update(ins);
                        }
                    }
                    output.JyOimportInsdealinforesult.Add(Make<jy_oimport_insdealinforesult>(r));
                }
            }
            return output;
        }
    }
}

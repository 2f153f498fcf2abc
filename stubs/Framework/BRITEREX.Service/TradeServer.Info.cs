// Stand-in for the trading server's query functions (the real server is not available): available amounts, security
// and repo information, the trading calendar, bond trading parties and counterparty contacts from the cache
// stand-in's tables and the data file's sections, and the bond maths (accrued interest, full price, yield to maturity,
// Macaulay duration) from the bond's own fields by the textbook formulas.
using System;
using System.Collections.Generic;
using System.Linq;
using BRITEREX.Cache;
using BRITEREX.Cache.EquityCache;
using BRITEREX.Service.EQ;

namespace BRITEREX.Service
{
    public partial class TradeServer
    {
        #region 可用数量
        /// <summary>逐行算可用；代码不存在的行可用为 0，出参带错误</summary>
        private T Availables<T, TRow>(IEnumerable<object> rows, Func<object, double> available, Func<object, double, TRow> make, Func<T, List<TRow>> list)
            where T : LSOutputBase, new()
        {
            T output = new T();
            foreach (object row in rows)
            {
                string code = Get<string>(row, "ReportCode");
                bool known = !Stock(code, Get<int>(row, "MarketNo")).IsNull();
                if (!known && output.ErrorNo == 0)
                {
                    output.ErrorNo = ErrNoStock;
                    output.ErrorInfo = "证券代码不存在：" + code;
                }
                list(output).Add(make(row, known ? available(row) : 0));
            }
            return output;
        }

        private double TradeAvailable(object row, string priceField)
        {
            return Available(Get<int>(row, "FundId"), Get<int>(row, "AssetId"), Get<int>(row, "CombiId"), Get<int>(row, "MarketNo"),
                Get<string>(row, "ReportCode"), Get<int>(row, "EntrustDirection"), priceField == null ? 0 : Get<double>(row, priceField), priceField == "InsPrice");
        }

        internal LSOUTPUT_沪深公共_交易可用数量查询 沪深公共_交易可用数量查询(LSINPUT_沪深公共_交易可用数量查询 input, int companyId)
        {
            return Availables<LSOUTPUT_沪深公共_交易可用数量查询, hspub_jyspotenableamount_out>(input.HspubJyspotenableamountin, r => TradeAvailable(r, null),
                (r, a) => new hspub_jyspotenableamount_out { ReportCode = Get<string>(r, "ReportCode"), StockEnableAmount = a }, o => o.HspubJyspotenableamountOut);
        }

        internal LSOUTPUT_沪深公共_指令可用数量查询 沪深公共_指令可用数量查询(LSINPUT_沪深公共_指令可用数量查询 input, int companyId)
        {
            return Availables<LSOUTPUT_沪深公共_指令可用数量查询, hspub_insenableamountreturn_out>(input.HspubInsavailableIn, r => TradeAvailable(r, "InsPrice"),
                (r, a) => new hspub_insenableamountreturn_out { ReportCode = Get<string>(r, "ReportCode"), CombiId = Get<int>(r, "CombiId"), AvailableAmount = a },
                o => o.HspubInsenableamountreturnOut);
        }

        internal LSOUTPUT_沪深查询_现货最大可买入数量查询 沪深查询_现货最大可买入数量查询(LSINPUT_沪深查询_现货最大可买入数量查询 input, int companyId)
        {
            return Availables<LSOUTPUT_沪深查询_现货最大可买入数量查询, hscx_spotbuyamountmax>(input.HscxSpotbuyamountmaxin, r => TradeAvailable(r, "EntrustPrice"),
                (r, a) => new hscx_spotbuyamountmax { TargetReportCode = Get<string>(r, "ReportCode"), BuyAmountMax = a }, o => o.HscxSpotbuyamountmax);
        }

        /// <summary>ETF 可申购（按最新价折算资金）、可赎回（持仓）数量</summary>
        internal LSOUTPUT_ETF申赎_交易ETF可申赎数量查询 ETF申赎_交易ETF可申赎数量查询(LSINPUT_ETF申赎_交易ETF可申赎数量查询 input, int companyId)
        {
            return Availables<LSOUTPUT_ETF申赎_交易ETF可申赎数量查询, hscx_spotbuyamountmax>(input.HspubJyspotenableamountin, r => TradeAvailable(r, null),
                (r, a) => new hscx_spotbuyamountmax { TargetReportCode = Get<string>(r, "ReportCode"), BuyAmountMax = a }, o => o.HscxSpotbuyamountmax);
        }
        #endregion

        #region 证券、回购、交易日
        /// <summary>证券的最新价与昨收；代码不存在时为 null</summary>
        internal LSOUTPUT_基础信息_证券信息获取 基础信息_证券信息获取(LSINPUT_基础信息_证券信息获取 input, int companyId)
        {
            if (Stock(input.ReportCode, input.MarketNo).IsNull())
            {
                return null;
            }
            IQuotationCache quote = cache.Quotation.GetPK(input.ReportCode, input.MarketNo, false);
            return new LSOUTPUT_基础信息_证券信息获取
            {
                LastPrice = quote.IsNull() ? 0 : quote.LastPrice,
                YesterdayClosePrice = quote.IsNull() ? 0 : quote.PreClosePrice,
            };
        }

        /// <summary>交易日：非周末且不在节 [Holiday]（列 MarketNo Date）中</summary>
        private bool IsTradeDay(DateTime day, int marketNo)
        {
            if (day.DayOfWeek == DayOfWeek.Saturday || day.DayOfWeek == DayOfWeek.Sunday)
            {
                return false;
            }
            int date = ToInt(day);
            return !Section("Holiday").Any(h => (int)Num(h, "Date") == date && ((int)Num(h, "MarketNo") == marketNo || Num(h, "MarketNo") == 0));
        }

        /// <summary>从 date 起第 n 个交易日（n 为 0 时：date 是交易日则为它，否则为其后第一个交易日）</summary>
        private int NextTradeDate(int date, int n, int marketNo)
        {
            DateTime day = ToDate(date);
            while (!IsTradeDay(day, marketNo))
            {
                day = day.AddDays(1);
            }
            for (int i = 0; i < n; i++)
            {
                do
                {
                    day = day.AddDays(1);
                }
                while (!IsTradeDay(day, marketNo));
            }
            return ToInt(day);
        }

        internal LSOUTPUT_系统类_下N个交易日获取 系统类_下N个交易日获取(LSINPUT_系统类_下N个交易日获取 input, int companyId)
        {
            return new LSOUTPUT_系统类_下N个交易日获取 { TradeDate = NextTradeDate(input.BusinessDate == 0 ? Today : input.BusinessDate, input.DayCount, input.MarketNo) };
        }

        /// <summary>回购日期：节 [RepoTerm]（列 MarketNo ReportCode Days）给出回购天数；实际购回日为业务日期加天数后的首个交易日，最后结算日为其后一个交易日；品种不存在时出参带错误</summary>
        internal LSOUTPUT_权益基础查询_回购日期获取 权益基础查询_回购日期获取(LSINPUT_权益基础查询_回购日期获取 input, int companyId)
        {
            Dictionary<string, string> term = Section("RepoTerm").FirstOrDefault(t => (int)Num(t, "MarketNo") == input.MarketNo && Cell(t, "ReportCode") == input.ReportCode);
            if (term == null)
            {
                return new LSOUTPUT_权益基础查询_回购日期获取 { ErrorNo = ErrNoRow, ErrorInfo = "回购品种不存在：" + input.ReportCode };
            }
            int actual = NextTradeDate(ToInt(ToDate(Today).AddDays(Num(term, "Days"))), 0, input.MarketNo);
            return new LSOUTPUT_权益基础查询_回购日期获取 { ActualGhDate = actual, LastSettlementDate = NextTradeDate(actual, 1, input.MarketNo) };
        }

        /// <summary>回购参数：节 [RepoParam]（列 MarketNo ReportCode ParameterType Value）；没有时出参带错误</summary>
        internal LSOUTPUT_基础信息_回购参数获取 基础信息_回购参数获取(LSINPUT_基础信息_回购参数获取 input, int companyId)
        {
            Dictionary<string, string> param = Section("RepoParam").FirstOrDefault(p => (int)Num(p, "MarketNo") == input.MarketNo
                && Cell(p, "ReportCode") == input.ReportCode && (int)Num(p, "ParameterType") == input.ParameterType);
            if (param == null)
            {
                return new LSOUTPUT_基础信息_回购参数获取 { ErrorNo = ErrNoRow, ErrorInfo = "回购参数不存在：" + input.ReportCode + " 类型 " + input.ParameterType };
            }
            return new LSOUTPUT_基础信息_回购参数获取 { HgParamValue = Num(param, "Value") };
        }
        #endregion

        #region 债券计算
        /// <summary>债券要素：面值、票面利率（小数，债券信息表的 YearRate 即为小数，如 0.0299）、年付息次数（0 为到期一次还本付息）、起息日、到期日</summary>
        private sealed class Bond
        {
            internal double Face;
            internal double Rate;
            internal int Freq;
            internal DateTime Value;
            internal DateTime Maturity;
            internal bool NetQuote;
        }

        private Bond BondOf(string reportCode, int marketNo)
        {
            BondQueryCache q = cache.BondQuery.GetPK(marketNo, reportCode, false) as BondQueryCache;
            if (q.IsNull())
            {
                throw Fail(ErrNoStock, "债券不存在：" + reportCode);
            }
            if (q.ValueDate == 0 || q.MaturityDate <= q.ValueDate)
            {
                throw Fail(ErrNoData, "债券缺少起息日或到期日：" + reportCode);
            }
            return new Bond
            {
                Face = q.CurrFacePrice > 0 ? q.CurrFacePrice : 100,
                Rate = q.YearRate,
                Freq = Math.Max(0, q.InterestPayFreq),
                Value = ToDate(q.ValueDate),
                Maturity = ToDate(q.MaturityDate),
                NetQuote = q.IsNetPrice,
            };
        }

        /// <summary>
        /// 结算日后的现金流：期数 t（以付息期为单位，从结算日算起）与金额；prev/next 为结算日所在付息期的起止日。
        /// 到期一次还本付息的债券只有一笔（本金加全部利息），t 以年计。
        /// </summary>
        private static List<KeyValuePair<double, double>> Flows(Bond b, DateTime settle, out DateTime prev, out DateTime next)
        {
            if (settle >= b.Maturity)
            {
                throw Fail(ErrNoData, "结算日不早于到期日");
            }
            List<KeyValuePair<double, double>> flows = new List<KeyValuePair<double, double>>();
            if (b.Freq == 0)
            {
                prev = b.Value;
                next = b.Maturity;
                flows.Add(new KeyValuePair<double, double>((b.Maturity - settle).Days / 365.0, b.Face * (1 + b.Rate * (b.Maturity - b.Value).Days / 365.0)));
                return flows;
            }
            int months = 12 / b.Freq;
            int k = 0;
            while (b.Value.AddMonths(months * (k + 1)) <= settle)
            {
                k++;
            }
            prev = b.Value.AddMonths(months * k);
            next = b.Value.AddMonths(months * (k + 1));
            if (next > b.Maturity)
            {
                next = b.Maturity;
            }
            double w = (next - settle).TotalDays / (next - prev).TotalDays;
            double coupon = b.Face * b.Rate / b.Freq;
            for (int i = 0; ; i++)
            {
                DateTime pay = b.Value.AddMonths(months * (k + 1 + i));
                bool last = pay >= b.Maturity;
                flows.Add(new KeyValuePair<double, double>(w + i, coupon + (last ? b.Face : 0)));
                if (last)
                {
                    return flows;
                }
            }
        }

        /// <summary>应计利息：付息期内按实际天数占本期天数计（到期一次付息的按起息以来天数/365）</summary>
        private static double AccruedInterest(Bond b, DateTime settle)
        {
            DateTime prev, next;
            Flows(b, settle, out prev, out next);
            if (b.Freq == 0)
            {
                return b.Face * b.Rate * (settle - b.Value).Days / 365.0;
            }
            return b.Face * b.Rate / b.Freq * (settle - prev).TotalDays / (next - prev).TotalDays;
        }

        /// <summary>全价：现金流按到期收益率 y（小数）贴现；一次付息的按单利 1 + y·t 贴现，其它按 (1 + y/f)^t</summary>
        private static double FullPrice(Bond b, DateTime settle, double y)
        {
            DateTime prev, next;
            List<KeyValuePair<double, double>> flows = Flows(b, settle, out prev, out next);
            if (b.Freq == 0)
            {
                return flows[0].Value / (1 + y * flows[0].Key);
            }
            return flows.Sum(f => f.Value / Math.Pow(1 + y / b.Freq, f.Key));
        }

        /// <summary>到期收益率（小数）：全价对收益率单调递减，二分求解</summary>
        private static double Yield(Bond b, DateTime settle, double fullPrice)
        {
            double lo = -0.5, hi = 2.0;
            if (fullPrice <= 0 || fullPrice > FullPrice(b, settle, lo) || fullPrice < FullPrice(b, settle, hi))
            {
                throw Fail(ErrNoData, "价格超出可求收益率的范围：" + fullPrice);
            }
            for (int i = 0; i < 200; i++)
            {
                double mid = (lo + hi) / 2;
                if (FullPrice(b, settle, mid) > fullPrice)
                {
                    lo = mid;
                }
                else
                {
                    hi = mid;
                }
            }
            return (lo + hi) / 2;
        }

        private DateTime SettleDate(int liquidateDate)
        {
            return ToDate(liquidateDate == 0 ? Today : liquidateDate);
        }

        /// <summary>由到期收益率（小数，调用方把界面上的百分数除以 100 后传入）求全价（每百元面值口径随债券面值）</summary>
        internal LSOUTPUT_基础信息_债券全价获取 基础信息_债券全价获取(LSINPUT_基础信息_债券全价获取 input, int companyId)
        {
            Bond b = BondOf(input.ReportCode, input.MarketNo);
            return new LSOUTPUT_基础信息_债券全价获取 { FullPrice = FullPrice(b, SettleDate(input.LiquidateDate), input.MatureYield) };
        }

        /// <summary>由全价求到期收益率（小数，调用方乘 100 显示为百分数）</summary>
        internal LSOUTPUT_基础信息_债券到期收益率获取 基础信息_债券到期收益率获取(LSINPUT_基础信息_债券到期收益率获取 input, int companyId)
        {
            Bond b = BondOf(input.ReportCode, input.MarketNo);
            return new LSOUTPUT_基础信息_债券到期收益率获取 { MatureYield = Yield(b, SettleDate(input.LiquidateDate), input.FullPrice) };
        }

        internal LSOUTPUT_基础信息_债券应计利息获取 基础信息_债券应计利息获取(LSINPUT_基础信息_债券应计利息获取 input, int companyId)
        {
            Bond b = BondOf(input.ReportCode, input.MarketNo);
            return new LSOUTPUT_基础信息_债券应计利息获取 { Intr = AccruedInterest(b, SettleDate(input.LiquidateDate)) };
        }

        /// <summary>麦氏久期（年）：按业务日期的行情价（净价报价的加应计利息）求出收益率，久期 = Σ t·PV / Σ PV；回购品种为到实际购回日的年数</summary>
        internal LSOUTPUT_基础信息_麦氏久期获取 基础信息_麦氏久期获取(LSINPUT_基础信息_麦氏久期获取 input, int companyId)
        {
            // 回购品种（节 [RepoTerm]）只有实际购回日的一笔现金流：久期为到该日的年数
            Dictionary<string, string> term = Section("RepoTerm").FirstOrDefault(t => (int)Num(t, "MarketNo") == input.MarketNo && Cell(t, "ReportCode") == input.ReportCode);
            if (term != null)
            {
                int actual = NextTradeDate(ToInt(ToDate(Today).AddDays(Num(term, "Days"))), 0, input.MarketNo);
                return new LSOUTPUT_基础信息_麦氏久期获取 { MsMaturity = (ToDate(actual) - ToDate(Today)).Days / 365.0 };
            }
            Bond b = BondOf(input.ReportCode, input.MarketNo);
            DateTime settle = ToDate(Today);
            double price = LastPrice(input.ReportCode, input.MarketNo);
            if (price <= 0)
            {
                throw Fail(ErrNoData, "没有行情价格：" + input.ReportCode);
            }
            double full = b.NetQuote ? price + AccruedInterest(b, settle) : price;
            double y = Yield(b, settle, full);
            DateTime prev, next;
            List<KeyValuePair<double, double>> flows = Flows(b, settle, out prev, out next);
            if (b.Freq == 0)
            {
                return new LSOUTPUT_基础信息_麦氏久期获取 { MsMaturity = flows[0].Key };
            }
            double pv = flows.Sum(f => f.Value / Math.Pow(1 + y / b.Freq, f.Key));
            double weighted = flows.Sum(f => f.Key / b.Freq * f.Value / Math.Pow(1 + y / b.Freq, f.Key));
            return new LSOUTPUT_基础信息_麦氏久期获取 { MsMaturity = weighted / pv };
        }

        /// <summary>
        /// 同发行人债券：同一发行人（沪深固收证券表的 IssuerId）的其它债券中发行日最近的一只；没有（或代码不在该表中）时为 null。
        /// 发行日、上市日、到期日、发行总量取自债券信息表。
        /// </summary>
        internal LSOUTPUT_客户端缓存查询_同发行人债券信息查询 客户端缓存查询_同发行人债券信息查询(LSINPUT_客户端缓存查询_同发行人债券信息查询 input, int companyId)
        {
            ShszFixedStockCache self = eq.ShszFixedStock.Find(s => ((ShszFixedStockCache)s).ReportCode == input.ReportCode
                && ((ShszFixedStockCache)s).MarketNo == input.MarketNo) as ShszFixedStockCache;
            if (self.IsNull())
            {
                return null;
            }
            BondQueryCache sibling = eq.ShszFixedStock.GetAll().Cast<ShszFixedStockCache>()
                .Where(s => s.IssuerId == self.IssuerId && s != self)
                .Select(s => cache.BondQuery.GetPK(s.MarketNo, s.ReportCode, false) as BondQueryCache).Where(q => !q.IsNull())
                .OrderByDescending(q => q.PublishDate).FirstOrDefault();
            if (sibling == null)
            {
                return null;
            }
            IStockCache stock = Stock(sibling.ReportCode, sibling.MarketNo);
            return new LSOUTPUT_客户端缓存查询_同发行人债券信息查询
            {
                ReportCode = sibling.ReportCode,
                MarketNo = sibling.MarketNo,
                StockName = stock.IsNull() ? sibling.ReportCode : stock.StockName,
                IssueAmount = sibling.IssueAmount,
                PublishDate = sibling.PublishDate,
                ListingDate = sibling.ListingDate,
                MaturityDate = sibling.MaturityDate,
            };
        }
        #endregion

        #region 交易对手
        /// <summary>交易商模糊查询：代码或名称包含关键字（市场为 0 时不限）</summary>
        internal LSOUTPUT_权益缓存查询_债券交易商模糊缓存加载 权益缓存查询_债券交易商模糊缓存加载(LSINPUT_权益缓存查询_债券交易商模糊缓存加载 input, int companyId)
        {
            LSOUTPUT_权益缓存查询_债券交易商模糊缓存加载 output = new LSOUTPUT_权益缓存查询_债券交易商模糊缓存加载();
            foreach (qypub_bondcamcache_in key in input.QypubBondcamcacheIn)
            {
                string word = key.Keyword ?? string.Empty;
                output.QyclientBondfixedcodecache.AddRange(eq.BondFixedCode.GetAll().Cast<BondFixedCodeCache>()
                    .Where(c => (key.MarketNo == 0 || c.MarketNo == key.MarketNo) && ((c.CompanyCode ?? "").Contains(word) || (c.FixedCompanyName ?? "").Contains(word)))
                    .Select(c => new qyclient_bondfixedcodecache { FixedCompanyCode = c.CompanyCode, FixedCompanyName = c.FixedCompanyName, MarketNo = c.MarketNo }));
            }
            return output;
        }

        internal LSOUTPUT_权益缓存查询_债券交易员缓存加载 权益缓存查询_债券交易员缓存加载(LSINPUT_权益缓存查询_债券交易员缓存加载 input, int companyId)
        {
            LSOUTPUT_权益缓存查询_债券交易员缓存加载 output = new LSOUTPUT_权益缓存查询_债券交易员缓存加载();
            foreach (qypub_bondtrader_in key in input.QypubBondtraderIn)
            {
                output.QyclientBondtradeinfocache.AddRange(eq.BondTradeInfo.GetAll().Cast<BondTradeInfoCache>()
                    .Where(t => t.MarketNo == key.MarketNo && t.CompanyCode == key.FixedCompanyCode)
                    .Select(t => new qyclient_bondtradeinfocache { FixedCompanyCode = t.CompanyCode, OwnerOperatorCode = t.TraderCode, OwnerOperatorName = t.OwnerOperatorName }));
            }
            return output;
        }

        /// <summary>交易主体：节 [BondInvestor]（列 MarketNo FixedCompanyCode TradeParty CustomerShortname TradePartyType）</summary>
        internal LSOUTPUT_权益缓存查询_债券交易主体缓存加载 权益缓存查询_债券交易主体缓存加载(LSINPUT_权益缓存查询_债券交易主体缓存加载 input, int companyId)
        {
            LSOUTPUT_权益缓存查询_债券交易主体缓存加载 output = new LSOUTPUT_权益缓存查询_债券交易主体缓存加载();
            foreach (qypub_bondinvestor_in key in input.QypubBondinvestorIn)
            {
                output.QyclientBondinvestorcache.AddRange(Section("BondInvestor")
                    .Where(i => (int)Num(i, "MarketNo") == key.MarketNo && Cell(i, "FixedCompanyCode") == key.FixedCompanyCode)
                    .Select(i => new qyclient_bondinvestorcache
                    {
                        FixedCompanyCode = Cell(i, "FixedCompanyCode"),
                        TradeParty = Cell(i, "TradeParty"),
                        CustomerShortname = Cell(i, "CustomerShortname"),
                        TradePartyType = Cell(i, "TradePartyType"),
                    }));
            }
            return output;
        }

        /// <summary>新增联系人：交易对手须存在，联系人以新编号入表</summary>
        internal LSOUTPUT_基础信息_交易对手联系人新增 基础信息_交易对手联系人新增(LSINPUT_基础信息_交易对手联系人新增 input, int companyId)
        {
            if (cache.TradeRival.Find(r => r.RivalCode == input.RivalCode).IsNull())
            {
                throw Fail(ErrNoRow, "交易对手不存在：" + input.RivalCode);
            }
            cache.TradeRivalLinkman.Add(new TradeRivalLinkmanCache
            {
                LinkmanId = NextSerial("Linkman", cache.TradeRivalLinkman.GetAll().Select(l => ((TradeRivalLinkmanCache)l).LinkmanId)),
                Linkman = input.Linkman,
                PhoneNo = input.PhoneNo,
            });
            return new LSOUTPUT_基础信息_交易对手联系人新增();
        }

        private TradeRivalLinkmanCache Linkman(int contactId)
        {
            TradeRivalLinkmanCache row = cache.TradeRivalLinkman.GetPK(contactId, false) as TradeRivalLinkmanCache;
            if (row.IsNull())
            {
                throw Fail(ErrNoRow, "联系人不存在：" + contactId);
            }
            return row;
        }

        internal LSOUTPUT_基础信息_交易对手联系人修改 基础信息_交易对手联系人修改(LSINPUT_基础信息_交易对手联系人修改 input, int companyId)
        {
            TradeRivalLinkmanCache row = Linkman(input.ContactId);
            row.Linkman = input.Linkman;
            row.PhoneNo = input.PhoneNo;
            cache.TradeRivalLinkman.Update(row);
            return new LSOUTPUT_基础信息_交易对手联系人修改();
        }

        internal LSOUTPUT_基础信息_交易对手联系人删除 基础信息_交易对手联系人删除(LSINPUT_基础信息_交易对手联系人删除 input, int companyId)
        {
            cache.TradeRivalLinkman.Remove(Linkman(input.ContactId));
            return new LSOUTPUT_基础信息_交易对手联系人删除();
        }
        #endregion
    }
}

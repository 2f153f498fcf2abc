// Stand-in for the trading server behind LSControllerEQ / LSController / LSControllerDE (the real server is not
// available and commands other machines): a plain in-memory server whose functions work on the cache stand-in's
// tables (StubCacheData: orders and instructions placed add rows, cancels and modifies change them, queries compute
// from positions, cash and open orders). Server-only data (trading calendar, repo terms and parameters, risk rules,
// bond trading parties) comes from the data file's raw sections. No exchange, no network.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using BRITEREX.Cache;
using BRITEREX.Common.CustomException;
using EquityReader = BRITEREX.Cache.EquityCache.IClientCacheReader;
using DerReader = BRITEREX.Cache.DerCache.IClientCacheReader;

namespace BRITEREX.Service
{
    /// <summary>
    /// 交易服务端（桩）：各逻辑服务功能的处理方法，数据取自缓存桩的各表。
    /// 出错时：整个调用失败抛 ServiceCallerException；逐行失败在该行的 ErrorNo/ErrorInfo 中返回。
    /// </summary>
    public partial class TradeServer
    {
        /// <summary>可用数量不足（调用方据此给出可用预警）</summary>
        public const int ErrNotEnough = 710002;
        /// <summary>证券代码不存在</summary>
        public const int ErrNoStock = 700001;
        /// <summary>所指的指令、委托或方案不存在</summary>
        public const int ErrNoRow = 700002;
        /// <summary>当前状态不允许该操作</summary>
        public const int ErrStatus = 700003;
        /// <summary>风控禁止</summary>
        public const int ErrForbid = 700004;
        /// <summary>参数或数据不足，无法计算</summary>
        public const int ErrNoData = 700005;

        private readonly IClientCacheReader cache;
        private readonly EquityReader eq;
        private readonly DerReader der;
        private readonly Dictionary<string, List<Dictionary<string, string>>> sections;
        private readonly object sync = new object();
        private readonly Dictionary<string, int> serials = new Dictionary<string, int>();

        /// <param name="data">缓存桩的数据：三个缓存读取，以及服务端自用的节（Login 的业务日期、Holiday、RepoTerm、RepoParam、RiskRule、BondInvestor）</param>
        public TradeServer(StubCacheData data)
        {
            cache = data.Cache;
            eq = data.Equity;
            der = data.Der;
            sections = data.Sections;
        }

        /// <summary>业务日期：数据文件节 [Login] 的 BizDate</summary>
        private int Today
        {
            get { return (int)Num(Section("Login").First(), "BizDate"); }
        }

        private static int NowTime
        {
            get { return int.Parse(DateTime.Now.ToString("HHmmss", CultureInfo.InvariantCulture)); }
        }

        private static int ToInt(DateTime date)
        {
            return date.Year * 10000 + date.Month * 100 + date.Day;
        }

        private static DateTime ToDate(int date)
        {
            return new DateTime(date / 10000, date / 100 % 100, date % 100);
        }

        private static ServiceCallerException Fail(int errorNo, string errorInfo)
        {
            return new ServiceCallerException(errorNo, errorInfo);
        }

        /// <summary>某类号（指令号、委托号……）的新号：比已发出的和表中已有的都大</summary>
        private int NextSerial(string kind, IEnumerable<int> used)
        {
            lock (sync)
            {
                int last;
                serials.TryGetValue(kind, out last);
                serials[kind] = Math.Max(last, used.DefaultIfEmpty(0).Max()) + 1;
                return serials[kind];
            }
        }

        /// <summary>服务端自用节的行（没有该节时为空）</summary>
        private IEnumerable<Dictionary<string, string>> Section(string name)
        {
            List<Dictionary<string, string>> rows;
            return sections.TryGetValue(name, out rows) ? rows : Enumerable.Empty<Dictionary<string, string>>();
        }

        private static string Cell(Dictionary<string, string> row, string column)
        {
            string value;
            return row.TryGetValue(column, out value) ? value : string.Empty;
        }

        private static double Num(Dictionary<string, string> row, string column)
        {
            double value;
            return double.TryParse(Cell(row, column), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : 0;
        }

        #region 按字段名读写参数行（各业务的参数行字段名一致）
        /// <summary>读参数行的字段，没有该字段时为默认值</summary>
        private static T Get<T>(object row, string name)
        {
            PropertyInfo property = row.GetType().GetProperty(name);
            object value = property == null ? null : property.GetValue(row, null);
            return value == null ? default(T) : value is T ? (T)value : (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture);
        }

        private static bool Has(object row, string name)
        {
            return row.GetType().GetProperty(name) != null;
        }

        /// <summary>按名字把值填入目标行中同名的字段（目标没有的字段略过）</summary>
        private static T Fill<T>(T target, IEnumerable<KeyValuePair<string, object>> values)
        {
            foreach (KeyValuePair<string, object> value in values)
            {
                PropertyInfo property = target.GetType().GetProperty(value.Key);
                if (property == null || !property.CanWrite || value.Value == null)
                {
                    continue;
                }
                try
                {
                    property.SetValue(target, Convert.ChangeType(value.Value, property.PropertyType, CultureInfo.InvariantCulture), null);
                }
                catch (Exception ex) when (ex is FormatException || ex is InvalidCastException)
                {
                    // 同名但取值不能转换的字段（如空串到字符）不填
                }
            }
            return target;
        }

        /// <summary>把值并入字段表（同名覆盖）</summary>
        private static Dictionary<string, object> Merge(Dictionary<string, object> target, IEnumerable<KeyValuePair<string, object>> values)
        {
            foreach (KeyValuePair<string, object> value in values)
            {
                target[value.Key] = value.Value;
            }
            return target;
        }

        private static T Make<T>(IEnumerable<KeyValuePair<string, object>> values) where T : new()
        {
            return Fill(new T(), values);
        }

        /// <summary>结果字段表</summary>
        private static Dictionary<string, object> Result(int errorNo = 0, string errorInfo = "")
        {
            return new Dictionary<string, object> { { "ErrorNo", errorNo }, { "InnerErrorNo", errorNo }, { "ErrorInfo", errorInfo }, { "ErrorPathinfo", "" } };
        }
        #endregion

        #region 证券、价格、买卖方向
        private IStockCache Stock(string reportCode, int marketNo)
        {
            return cache.Stock.GetPK(reportCode, marketNo, false);
        }

        /// <summary>最新价，没有成交时取昨收</summary>
        private double LastPrice(string reportCode, int marketNo)
        {
            IQuotationCache quote = cache.Quotation.GetPK(reportCode, marketNo, false);
            if (quote.IsNull())
            {
                return 0;
            }
            return quote.LastPrice != 0 ? quote.LastPrice : quote.PreClosePrice;
        }

        /// <summary>
        /// 委托方向的买卖：1 买（证券增加，或证券不变而资金减少，如融券回购），-1 卖（证券减少，或证券不变而资金增加，如融资回购），
        /// 0 未定义；由委托方向定义表给出（StockChangeDirection、CashChangeDirection：1 增加、2 减少、0 不变）
        /// </summary>
        private int Side(int entrustDirection)
        {
            IEntrustDirectionDefineCache define = cache.EntrustDirectionDefine.GetPK(entrustDirection);
            int change = define.IsNull() ? 0 : define.StockChangeDirection != 0 ? define.StockChangeDirection : 3 - define.CashChangeDirection;
            return change == 1 ? 1 : change == 2 ? -1 : 0;
        }

        /// <summary>只动资金、不动证券的方向（回购）：数量按每张面值 100 元计</summary>
        private bool CashOnly(int entrustDirection)
        {
            IEntrustDirectionDefineCache define = cache.EntrustDirectionDefine.GetPK(entrustDirection);
            return !define.IsNull() && define.StockChangeDirection == 0 && define.CashChangeDirection != 0;
        }

        /// <summary>每单位数量的金额：回购为面值 100 元，其它为价格</summary>
        private double UnitMoney(int entrustDirection, double price)
        {
            return CashOnly(entrustDirection) ? 100 : price;
        }
        #endregion
    }
}

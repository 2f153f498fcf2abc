// Stand-in for the plain data types of the client's equity library BRITEREX.EquityCommon (the real client library
// is not available): results, inputs and settings records that the callers fill and read.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using BRITEREX.Common;
using BRITEREX.GlobalContext;

namespace BRITEREX.EquityCommon
{
    /// <summary>撤单结果</summary>
    public class RetCancel
    {
        public int EntrustSerialNo { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorMsg { get; set; }
    }

    /// <summary>可用数量查询入参</summary>
    public class EnAmountIn
    {
        public int CompanyNo { get; set; }
        public int OperatorNo { get; set; }
        public int FundId { get; set; }
        public int AssetId { get; set; }
        public int CombiId { get; set; }
        public int MarketNo { get; set; }
        public string ReportCode { get; set; }
        public int EntrustDirection { get; set; }
        public double Price { get; set; }
    }

    /// <summary>可用数量查询结果</summary>
    public class EnAmountOut
    {
        public int MarketNo { get; set; }
        public string StockCodeEx { get; set; }
        public long AvailableAmount { get; set; }
        public long CurrentAmount { get; set; }
    }

    /// <summary>可用资金</summary>
    public interface IAvailableMoney
    {
        double AvailableMoney { get; }
    }

    /// <summary>一条可用信息（标题与值）</summary>
    public class AvailableShow
    {
        public string CrileText { get; set; }
        public string Value { get; set; }
        public System.Drawing.Color CrileTextColor { get; set; }
        public System.Drawing.Color ValueColor { get; set; }
    }

    /// <summary>可用信息：子类给出可用数量的取法，本类汇总成显示项</summary>
    public class AvailableInfo
    {
        /// <summary>可用数量</summary>
        public double CanUseNum { get; set; }
        /// <summary>可用金额</summary>
        public double CanUseAmount { get; set; }
        /// <summary>持仓数量</summary>
        public double PositionNum { get; set; }

        /// <summary>可用数量（子类按交易服务查询）</summary>
        public virtual int GetCanUse(int fundid, int assetid, int combiid, string stockcode, int marketno, int direct, out string targetReportCode, char bulkunderweightflag = ' ', char restrictedflag = ' ')
        {
            targetReportCode = string.Empty;
            return 0;
        }

        /// <summary>按价格的最大可买数量（子类按交易服务查询）</summary>
        public virtual double GetCanUseMax(int fundid, int assetid, int combiid, string stockcode, int marketno, int direct, decimal price, out string targetReportCode)
        {
            targetReportCode = string.Empty;
            return price <= 0 ? 0 : Math.Floor(CanUseAmount / (double)price);
        }

        /// <summary>回购实际回购日（子类按交易服务查询）</summary>
        public virtual string GetActualRepurchaseDate(int marketno, string reportcode)
        {
            return string.Empty;
        }

        /// <summary>计算可用数量：买方向有价格时按最大可买，其余按可用数量</summary>
        public void CalculationData(string fundNo, string assetNo, string combiId, string stockCode, int marketNo, string direction, decimal price, char bulkFlag, char restrictedFlag)
        {
            string target;
            int fund = ConvertType.ToInt(fundNo), asset = ConvertType.ToInt(assetNo), combi = ConvertType.ToInt(combiId), direct = ConvertType.ToInt(direction);
            CanUseNum = CommFunc.IsBuyDirection(direct) && price > 0
                ? GetCanUseMax(fund, asset, combi, stockCode, marketNo, direct, price, out target)
                : GetCanUse(fund, asset, combi, stockCode, marketNo, direct, out target, bulkFlag, restrictedFlag);
        }

        /// <summary>按业务的显示方式（与指令下单板同：1 可买数量、2 可卖数量、3 可回购金额、4 可融出金额）给出显示项，值为可用数量</summary>
        public List<AvailableShow> GetShowAvails(string enabledInfoMode, TradeTypes positionType)
        {
            var result = new List<AvailableShow>();
            string[] captions = { "可买数量", "可卖数量", "可回购金额", "可融出金额" };
            foreach (string mode in (enabledInfoMode ?? "1").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int index = ConvertType.ToInt(mode.Trim());
                if (index >= 1 && index <= captions.Length)
                    result.Add(new AvailableShow { CrileText = captions[index - 1], Value = CanUseNum.ToString("#,##0") });
            }
            return result;
        }
    }

    /// <summary>批量撤单结果行</summary>
    public class EntrustDialog
    {
        public int Id { get; set; }
        public int EntrustBatchNo { get; set; }
        public string ReportCode { get; set; }
        public string StockName { get; set; }
        public int EntrustDirection { get; set; }
        public double Value { get; set; }
        public double Price { get; set; }
        public int FundId { get; set; }
        public int AssetId { get; set; }
        public int ComboId { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorInfo { get; set; }
    }

    /// <summary>确认结果</summary>
    public enum ConfirmType
    {
        None,
        Normal,
        Warning,
        Error,
        CanNotOper,
    }

    /// <summary>可确认的行</summary>
    public interface IConfirmModel
    {
        ConfirmType ConfirmResult { get; }
    }

    /// <summary>要约收购（投标书）</summary>
    public class TenderOfferEntity
    {
        public string TenderNo { get; set; }
        public string TenderName { get; set; }
        public double TenderPrice { get; set; }
        public int TenderBeginnDate { get; set; }
        public int TenderEndDate { get; set; }
        /// <summary>对应的缓存行</summary>
        public BRITEREX.Cache.EquityCache.IPeracceptoffersCache cache { get; set; }
    }

    /// <summary>交易对手联系人</summary>
    public class LinkInfoRecord
    {
        public int ContactId { get; set; }
        public string RivalCode { get; set; }
        public string LinkManName { get; set; }
        public string Phone { get; set; }
        public string Address { get; set; }
        public string Email { get; set; }
        public string FaxNo { get; set; }
    }

    /// <summary>要删除的交易对手联系人</summary>
    public class RivalTraderEntity
    {
        public int ContactId { get; set; }
    }

    /// <summary>策略下单的上次设置，保存在配置目录的 XML 文件中</summary>
    public class StrategyLastRecord
    {
        public string StrategyAmountType { get; set; }
        public decimal StrategyPerAmount { get; set; }
        public string StrategyAmountQuotationType { get; set; }
        public decimal AmountRatio { get; set; }
        public string AmountShiftType { get; set; }
        public decimal ShiftAmount { get; set; }
        public decimal ShiftRatio { get; set; }
        public string StrategyPriceType { get; set; }
        public string StrategyQuotationPrice { get; set; }
        public decimal StrategyPriceAmplitude { get; set; }
        public string limitType { get; set; }
        public decimal LimitPrice { get; set; }
        public decimal LimitPriceRatio { get; set; }
        public string StrategyEndTime { get; set; }
        public decimal StrategyInterval { get; set; }
        public bool StrategyIsAutoCancel { get; set; }
        public decimal StrategyAutoCancelTime { get; set; }
        public double StrategyMinEntrustBalance { get; set; }
        public bool StrategyIsCancelSet { get; set; }
        public string StrategySecondPriceMode { get; set; }
        public string StrategySecondQuotePriceType { get; set; }
        public string StrategySecondSHPriceType { get; set; }
        public string StrategySecondSZPriceType { get; set; }

        /// <summary>保存到配置目录下的文件</summary>
        public void Save(StrategyLastRecord record, string fileName)
        {
            var path = GContext.Get<IAppPath>();
            string file = Path.Combine(path.ConfigPath, fileName ?? "StrategyLastRecord.xml");
            using (var stream = File.Create(file))
                new XmlSerializer(typeof(StrategyLastRecord)).Serialize(stream, record);
        }
    }

    /// <summary>计算价格（自动显示价格方式下的价格）</summary>
    public class CalculationPrice
    {
        /// <summary>按自动显示价格方式取价：原价方式返回原价，其余取行情（最新价，无则昨收）</summary>
        public double GetCalculationPrice(int autoShowPriceMode, string stockCode, int marketNo, double price)
        {
            if (autoShowPriceMode == AutoShowPriceMode.OriginalPrice || autoShowPriceMode == AutoShowPriceMode.FirstNone) return price;
            var service = GContext.Get<BRITEREX.QuotationService.IQuotationService>();
            var quote = service.GetSnapShot(stockCode, marketNo);
            double result = PositionCalculate.GetnewPrice(quote, 0);
            return NumberHelper.DoubleEqualZero(result) ? price : result;
        }
    }

    /// <summary>现货委托数量计算</summary>
    public static class SpotStrockNumCalculate
    {
        /// <summary>委托数量：卖出不超过可用，按业务最小单位取整</summary>
        public static long GetStockNumForEntrust(string stockCode, int marketNo, int direction, int stockType, string blockType, long available, long amount, StockNumberMode mode, bool oddAllowed)
        {
            return CommFunc.GetEntrustNumNew(marketNo, stockType, direction, available, -1, amount, blockType, mode, oddAllowed);
        }
    }

    /// <summary>资源占位串解析："${res:名称}" 取名称</summary>
    public static class StringParser
    {
        public static string Parse(string text)
        {
            if (text != null && text.StartsWith("${res:") && text.EndsWith("}")) return text.Substring(6, text.Length - 7);
            return text;
        }
    }

    /// <summary>基金信息基类</summary>
    public abstract class FundInfoBase
    {
        /// <summary>交易可用（沪深）</summary>
        public BRITEREX.Cache.EquityCache.IShszTradeAvailCache ShszTradeAvail { get; set; }

        protected abstract double GetUseWorth();
    }

    /// <summary>自选股面板</summary>
    public interface ISelfStockPanelView
    {
        /// <summary>高亮触发的证券</summary>
        void ActionTriggerSource(string stockCode, int marketNo);
        /// <summary>列表中是否有该证券</summary>
        bool Contain(string stockCode, int marketNo);
    }

    /// <summary>自选股面板：自选证券列表，点击行高亮</summary>
    public class SelfStockPanel : System.Windows.Forms.UserControl, ISelfStockPanelView
    {
        private readonly System.Windows.Forms.ListBox list = new System.Windows.Forms.ListBox { Dock = System.Windows.Forms.DockStyle.Fill };
        /// <summary>自选证券（代码、市场）</summary>
        private readonly List<KeyValuePair<string, int>> stocks = new List<KeyValuePair<string, int>>();

        public SelfStockPanel()
        {
            Controls.Add(list);
        }

        public bool Contain(string stockCode, int marketNo)
        {
            return stocks.Any(s => s.Key == stockCode && s.Value == marketNo);
        }

        public void ActionTriggerSource(string stockCode, int marketNo)
        {
            list.SelectedIndex = stocks.FindIndex(s => s.Key == stockCode && s.Value == marketNo);
        }
    }
}

/*
 * Holds the inputs of one bond order entry as settable properties that a form or caller fills in
 * and reads back. Only one member computes anything: IsSupportNetPrice looks up the current
 * StockCode in the bond cache reached through GContext, keyed by MarketNo converted to an integer.
 * MarketNo and StockCode should therefore be set before that property is read. Every other member
 * stores a value without validation or cross-checks, and none changes another, except that
 * EntrustPrice reads and writes the _etp field.
 */
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.GlobalContext;
using DevExpress.XtraEditors;
using BRITEREX.Cache;
using BRITEREX.CacheWF;
using BRITEREX.EquityCommon;
using BRITEREX.Common;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 债券业务录入类
    /// </summary>
    public class OrderIn
    {
        /// <summary>
        /// 设置/获取是否为投顾录入模式(投顾录入模式下，可以设置鼠标经悬停帐户时展开展示帐户持仓情况)
        /// 交易端应为交易录入模式
        /// </summary>
        public bool IsDealDeclareMode = true;


        /// <summary>
        /// Backing store for EntrustPrice and touched nowhere else in this class, so writing either
        /// one is the same as writing the other.
        /// </summary>
        private decimal _etp;
        public bool IsAdvise { get; set; }

        public bool IsDecide { get; set; }

        public string OrderType { get; set; }
        /// <summary>
        /// 基金编号
        /// </summary>
        public string FundNo { get; set; }
        public string AssetNo { get; set; }
        /// <summary>
        /// 组合编码
        /// </summary>
        public string CombiId { get; set; }
        /// <summary>
        /// 股东代码（卖出时与持仓的登记股东匹配）
        /// </summary>
        public string SHareholderNo { get; set; }

        public string StockCode { get; set; }

        public string StockTypeId { get; set; }

        public string EntrusDirect { get; set; }

        public string MarketNo { get; set; }


        public char PriceType { get; set; }


        public double InsPrice { get; set; }


        /// <summary>
        /// Plain get and set over _etp with no rounding, range or sign check, so any decimal,
        /// including zero or a negative value, is kept exactly as given.
        /// </summary>
        public decimal EntrustPrice { get { return _etp; } set { _etp = value; } }

        public decimal ProtectEntrustPrice { get; set; }

        public decimal EntrustNum { get; set; }


        /// <summary>
        /// Independent of EntrustNum: setting one never recalculates or updates the other, so
        /// callers must keep the two consistent themselves.
        /// </summary>
        public decimal EntrustNumPackage { get; set; }

        public decimal EntrustAmount { get; set; }

        public StrategyIn Strategyinput { get; set; }
        public AdvanceIn Advinput { get; set; }
        /// <summary>
        /// StopLoss and StopProfit share the StopProfitLoss type but are separate references, and
        /// both start null because nothing in this class assigns them.
        /// </summary>
        public StopProfitLoss StopLoss { get; set; }
        public StopProfitLoss StopProfit { get; set; }

        public int InsNo { get; set; }

        public int InsStockID { get; set; }

        public char EntrustLaunchType { get; set; }

        public string PriceUnit { get; set; }

        public string EntrustNumUnit { get; set; }

        public string PriceLabelText { get; set; }

        public string AmountLabelText { get; set; }

        public double PriceIncrement { get; set; }

        public IQuotationCache Quotation { get; set; }

        /// <summary>
        /// 对应的录入实体
        /// </summary>
        public BRITEREX.EquityCommon.SpotEntrustEntity BizEntity { get; set; }

        /// <summary>
        /// Not compared with EntrustNum anywhere in this class, so any minimum-quantity check has
        /// to be made by the caller.
        /// </summary>
        public decimal MinVolume { get; set; }

        public string InterfaceType { get; set; }

        public string GoalType { get; set; }

        /// <summary>
        /// 业务属性
        /// </summary>
        public string BusinessPropertyList { get; set; }

        /// <summary>
        /// 科创板标志
        /// </summary>
        public bool IsKcb { get; set; }

        /// <summary>
        /// 修改的原备注
        /// </summary>
        public string FixRemark { get; set; }

        /// <summary>
        /// 非交易显示委托流水用，用于修改撤单录入界面入库参数设置 
        /// </summary>
        public string Orderid { get; set; }

        /// <summary>
        /// 划转债交易类型 SzBondTradeMethodValue
        /// </summary>
        public int SzBondTradeMethod { get; set; }

        /// <summary>
        /// 是否末位交易 Nicked 枚举值 NickedValue
        /// </summary>
        public char Nicked { get; set; }

        /// <summary>
        /// 操作标识 OperFlag 枚举值 OperFlagValue
        /// </summary>
        public char OperFlag { get; set; }

        /// <summary>
        /// 对手方公司代码
        /// </summary>
        public string RivalCompanycode { get; set; }

        /// <summary>
        /// 对手方交易员代码
        /// </summary>
        public string RivalTradercode { get; set; }

        /// <summary>
        /// 对手方交易单元代码
        /// </summary>
        public string RivalTradePartyCode { get; set; }

        /// <summary>
        /// 对手方交易单元类型
        /// </summary>
        public string RivalTradePartyType { get; set; }

        /// <summary>
        /// QuoteId
        /// </summary>
        public string QuoteId { get; set; }

        /// <summary>
        /// QuoteReqid
        /// </summary>
        public string QuoteReqid { get; set; }

        /// <summary>
        /// 自定义委托编号
        /// </summary>
        public string CustomOrderNo { get; set; }

        /// <summary>
        /// 预约编号
        /// </summary>
        public string EngagedNo { get; set; }

        /// <summary>
        /// 机构债(招标)收益率
        /// </summary>
        public double Yield { get; set; }

        /// <summary>
        /// Computed on every read rather than stored, so each access performs a fresh cache lookup
        /// and reflects the current MarketNo and StockCode.
        /// </summary>
        public bool IsSupportNetPrice
        {
            get
            {
                // With no code entered yet, whether null, empty or only spaces, there is no bond
                // to look up, so net-price quoting is reported as supported by default.
                if (string.IsNullOrWhiteSpace(StockCode))
                {
                    return true;
                }

                // The lookup key is MarketNo passed through ConvertType.ToInt together with the
                // StockCode text, so both values must match how the bond is keyed in the client
                // cache.
                IClientBondInformation entity =
                    GContext.Get<IClientCacheReader>().BondQuery.GetPK(ConvertType.ToInt(MarketNo), StockCode, true);

                // The result comes straight from the cached bond record's IsNetPrice flag and
                // changes only when that cached record changes.
                return entity.IsNetPrice;
            }
        }
    }
}

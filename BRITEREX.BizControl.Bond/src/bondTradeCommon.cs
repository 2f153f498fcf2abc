/*
 * Shared types for the bond trading controls: an event payload describing a position, price-mode
 * and risk-warning constants, a cached view of an asset's available money, and plain holders for
 * quote queries, operator identity, order and stop results, and risk-check rows. Only
 * QuotationTradeAssetInfo has real behaviour. It keeps three cache objects keyed by its AssetNo
 * and FundNo, drops them whenever either number changes, and reloads each one lazily through
 * client cache readers resolved from GContext. AvailableMoney reads the asset's business property
 * to choose the margin-financing balance or the T1 cash figure. ReqOprNoIn reads the current
 * session on every access, and most other classes are simple get/set holders.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BRITEREX.Cache;
using BRITEREX.GlobalContext;
using BRITEREX.Cache.EquityCache;
using BRITEREX.EquityCommon;

namespace BRITEREX.BizControl.Bond
{
    #region 事件定义
    /// <summary>
    /// Carries the fund, asset, security code, market, sellable quantity and combination id of a
    /// position to an event handler. None of the setters validate, so any string can be null and
    /// MarketNo is 0 until it is set.
    /// </summary>
    public class PositionDoubleClickEventArgs : EventArgs
    {
        private string _fundid;
        private string _assetid;
        private string _stockCode;
        private int _marketNo;
        /// <summary>
        /// The sellable quantity is stored as text rather than a number, so handlers must parse it
        /// before doing any arithmetic.
        /// </summary>
        private string _canSellNum;
        private string _combid;
        public string Fundid
        {
            get { return _fundid; }
            set { _fundid = value; }
        }
        public string Assetid
        {
            get { return _assetid; }
            set { _assetid = value; }
        }
        public string StockCode
        {
            get { return _stockCode; }
            set { _stockCode = value; }
        }
        public int MarketNo
        {
            get { return _marketNo; }
            set { _marketNo = value; }
        }
        public string CanSellNum
        {
            get { return _canSellNum; }
            set { _canSellNum = value; }
        }

        public string Combid
        {
            get
            {
                return _combid;
            }
            set
            {
                _combid = value;
            }
        }
    }
    #endregion

    /// <summary>
    /// 交易窗口的价格模式
    /// </summary>
    public class PriceMode
    {
        /// <summary>
        /// 指令价
        /// </summary>
        public const int CNS_1_指令价 = 1;
        /// <summary>
        /// 指定价
        /// </summary>
        public const int CNS_2_指定价 = 2;
        /// <summary>
        /// 行情价
        /// </summary>
        public const int CNS_3_行情价 = 3;
        /// <summary>
        /// 市价
        /// </summary>
        public const int CNS_4_市价 = 4;
    }

    /// <summary>
    /// The values are char constants ('0' and '1'), not ints, so compare them against char fields.
    /// Comparing them against 0 or 1 would not match.
    /// </summary>
    public class RiskWarning
    {
        /// <summary>
        /// 0 不预警 能拦截的全拦截
        /// </summary>
        public const char CNS_0_不预警 = '0';
        /// <summary>
        /// 1 预警 能拦截的全拦截，能预警的全预警
        /// </summary>
        public const char CNS_1_预警 = '1';
    }

    /// <summary>
    /// Gives the money available to trade for one fund and asset pair. Set FundNo and AssetNo
    /// first, because every cache lookup below is keyed by them and stays empty until they are set.
    /// </summary>
    public class QuotationTradeAssetInfo : IAvailableMoney
    {
        /// <summary>
        /// The asset and fund numbers key all three cached objects. Their setters clear the caches
        /// so that a stale record is never paired with new keys.
        /// </summary>
        int _assetNo;
        int _fundNo;
        IAssetCache _assetCache;
        IShszTradeAvailCache _shszTradeAvail;
        /// <summary>
        /// This field is public while its siblings are private. Code that reads it directly
        /// bypasses the lazy load in RzrqFinanceEnableCache and may see null.
        /// </summary>
        public IRzrqFinanceEnableCache _rzrqFinanceEnableCache;

        /// <summary>
        /// T1可用
        /// </summary>
        public double AvailableMoney
        {
            // The choice hinges on the asset's business property after trimming. For example, " 10
            // " trims to "10" and returns the margin-financing AvailableBalance. Any other value,
            // including "1" or a list such as "10,20", falls through to the T1 cash value. Reading
            // this property can trigger up to two cache loads: the asset record, then the selected
            // balance record.
            get {
                //如果是信用属性，取融资可用资金
                if (AssetCache.BusinessPropertyList.Trim() == "10")//融资融券 ““10””：指代‘融资融券’,可以从基础信息里面读xml里键为'信用交易属性'的枚举对象的value
                {
                    return RzrqFinanceEnableCache.AvailableBalance;
                }
                else
                {
                    // Used for every non-credit asset: the exchange trading availability record's
                    // T1 cash value.
                    return ShszTradeAvail.T1CashAvailableValue;
                }
            }
        }
        public int AssetNo
        {
            get { return _assetNo; }
            set
            {
                // Assigning the same number again keeps the cached objects. Assigning a different
                // number discards all three so that the next read of each cache property fetches a
                // record for the new key.
                if (value != _assetNo)
                {
                    _shszTradeAvail = null;
                    _rzrqFinanceEnableCache = null;
                    _assetCache = null;
                    _assetNo = value;
                }
            }
        }

        public int FundNo
        {
            get { return _fundNo; }
            set
            {
                // A fund change also discards the asset record, even though AssetCache is keyed by
                // AssetNo alone. That record is simply fetched again on its next read.
                if (value != _fundNo)
                {
                    _shszTradeAvail = null;
                    _rzrqFinanceEnableCache = null;
                    _assetCache = null;
                    _fundNo = value;
                }
            }
        }

        public IAssetCache AssetCache
        {
            get
            {
                // The record is reloaded when it is missing or reports IsNull(). Unlike the two
                // properties below, a cache hit here does not call RefreshAccessTime.
                if (_assetCache == null || _assetCache.IsNull())
                {
                    // The asset record comes from the general client cache reader, while the two
                    // balance records below come from the equity cache reader.
                    _assetCache = GContext.Get<BRITEREX.Cache.IClientCacheReader>().Asset.GetPK(this.AssetNo, false);
                }
                return _assetCache;
            }
        }

        public IShszTradeAvailCache ShszTradeAvail
        {
            get
            {
                if (_shszTradeAvail == null || _shszTradeAvail.IsNull())
                {
                    // Note the key order: fund first, then asset. RzrqFinanceEnable.GetPK below
                    // takes asset first, then fund, so swapping them silently looks up a different
                    // pair.
                    _shszTradeAvail = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().ShszTradeAvail.GetPK(this.FundNo, this.AssetNo, true);
                }
                else
                {
                    // On a hit, the access time on the held record is refreshed instead of
                    // fetching it again.
                    _shszTradeAvail.RefreshAccessTime();
                }
                return _shszTradeAvail;
            }
        }
        public IRzrqFinanceEnableCache RzrqFinanceEnableCache
        {
            get
            {
                if (_rzrqFinanceEnableCache == null || _rzrqFinanceEnableCache.IsNull())
                {
                    // The key order is asset, fund, then the char '1'. The '1' is passed as-is
                    // with the same value on every call.
                    _rzrqFinanceEnableCache = GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().RzrqFinanceEnable.GetPK(this.AssetNo, this.FundNo, '1', true);
                }
                else
                {
                    _rzrqFinanceEnableCache.RefreshAccessTime();
                }
                return _rzrqFinanceEnableCache;
            }
        }
        /// <summary>
        /// Picks a branch with the same business-property test as AvailableMoney and calls GetPK
        /// with true on the matching reader. The returned object is discarded and the private
        /// fields are not reassigned, so later property reads keep using the objects already held
        /// unless those report IsNull().
        /// </summary>
        public void Refresh()
        {
            if (AssetCache.BusinessPropertyList.Trim() == "10")
            {
                GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().RzrqFinanceEnable.GetPK(this.AssetNo, this.FundNo, '1', true);
            }
            else
            {
                GContext.Get<BRITEREX.Cache.EquityCache.IClientCacheReader>().ShszTradeAvail.GetPK(this.FundNo, this.AssetNo, true);
            }
        }
    }

    /// <summary>
    /// Holds the criteria for a quote query. The three self-side strings start as empty strings,
    /// whereas Reportcode starts as null and Market and Direction start at 0.
    /// </summary>
    public class QuoteQueryParam
    {
        /// <summary>
        /// 报价单号
        /// </summary>
        private string reportcode;

        /// <summary>
        /// 市场
        /// </summary>
        private int market;

        /// <summary>
        /// 方向
        /// </summary>
        private int direction;

        /// <summary>
        /// 本方机构编码
        /// </summary>
        private string selfCompanycode = "";

        /// <summary>
        /// 本方交易员编码
        /// </summary>
        private string selfTradercode = "";

        /// <summary>
        /// 本方交易员名称
        /// </summary>
        private string selfTradeParty = "";

        /// <summary>
        /// 报价单号
        /// </summary>
        public string Reportcode
        {
            get { return reportcode; }
            set { reportcode = value; }
        }

        /// <summary>
        /// 市场
        /// </summary>
        public int Market
        {
            get { return market; }
            set { market = value; }
        }

        /// <summary>
        /// 方向
        /// </summary>
        public int Direction
        {
            get { return direction; }
            set { direction = value; }
        }

        /// <summary>
        /// 本方机构编码
        /// </summary>
        public string SelfCompanycode
        {
            get { return selfCompanycode; }
            set { selfCompanycode = value; }
        }

        /// <summary>
        /// 本方交易员编码
        /// </summary>
        public string SelfTradercode
        {
            get { return selfTradercode; }
            set { selfTradercode = value; }
        }

        /// <summary>
        /// 本方交易员名称
        /// </summary>
        public string SelfTradeParty
        {
            get { return selfTradeParty; }
            set { selfTradeParty = value; }
        }
    }

    /// <summary>
    /// 下单操作员公司和编号输入
    /// </summary>
    public class ReqOprNoIn
    {
        /// <summary>
        /// 下单操作员公司
        /// </summary>
        public int CompanyNo
        {
            // Nothing is cached. Each read resolves IAppSession from GContext, so the value
            // reflects whichever operator is logged in at the moment of the read.
            get
            {
                return GContext.Get<IAppSession>().OperatorInfo.CompanyId;
            }
        }
        /// <summary>
        /// 下单操作员编号
        /// </summary>
        public int OperatorNo
        {
            get
            {
                return GContext.Get<IAppSession>().OperatorInfo.OperatorNo;
            }
        }
    }

    /// <summary>
    /// Holds the outcome of an order submission. Succes and ErrorMsg describe the processing
    /// result, and the numeric fields default to 0 until assigned.
    /// </summary>
    public class RetrunOrder
    {
        /// <summary>
        /// 处理是否成功
        /// </summary>
        private bool _succes;

        /// <summary>
        /// 处理异常的错误信息
        /// </summary>
        private string _errorMsg;

        /// <summary>
        /// 委托号
        /// </summary>
        private int _entrustNo;

        /// <summary>
        /// 委托批号
        /// </summary>
        private int _entrustBatchNo;

        /// <summary>
        /// 委托数量
        /// </summary>
        private double _entrustNum;

        /// <summary>
        /// 策略流水号
        /// </summary>
        private int _strategySerialNo;

        /// <summary>
        /// 组合委托编号
        /// </summary>
        private int _schemeInsSerialNo;

        /// <summary>
        /// 交易组合编号集合
        /// </summary>
        private List<int> _comboId;

        /// <summary>
        /// 处理是否成功
        /// </summary>
        public bool Succes
        {
            get { return _succes; }
            set { _succes = value; }
        }

        /// <summary>
        /// 处理异常的错误信息
        /// </summary>
        public string ErrorMsg
        {
            get { return _errorMsg; }
            set { _errorMsg = value; }
        }

        /// <summary>
        /// 委托号
        /// </summary>
        public int EntrustNo
        {
            get { return _entrustNo; }
            set { _entrustNo = value; }
        }

        /// <summary>
        /// 委托批号
        /// </summary>
        public int EntrustBatchNo
        {
            get { return _entrustBatchNo; }
            set { _entrustBatchNo = value; }
        }

        /// <summary>
        /// 委托数量
        /// </summary>
        public double EntrustNum
        {
            get { return _entrustNum; }
            set { _entrustNum = value; }
        }

        /// <summary>
        /// 策略流水号
        /// </summary>
        public int StrategySerialNo
        {
            get { return _strategySerialNo; }
            set { _strategySerialNo = value; }
        }

        /// <summary>
        /// 组合委托编号
        /// </summary>
        public int SchemeInsSerialNo
        {
            get { return _schemeInsSerialNo; }
            set { _schemeInsSerialNo = value; }
        }

        /// <summary>
        /// 交易组合编号集合
        /// </summary>
        public List<int> ComboId
        {
            get
            {
                return _comboId;
            }
            set
            {
                _comboId = value;
            }
        }
    }

    /// <summary>
    /// Holds a stop result and carries only the success flag, the error message and the entrust
    /// number, a subset of the fields on RetrunOrder.
    /// </summary>
    public class ReturnStop
    {
        /// <summary>
        /// 处理是否成功
        /// </summary>
        private bool _succes;

        /// <summary>
        /// 处理异常的错误信息
        /// </summary>
        private string _errorMsg;

        /// <summary>
        /// 委托号
        /// </summary>
        private int _entrustNo;

        /// <summary>
        /// 处理是否成功
        /// </summary>
        public bool Succes
        {
            get { return _succes; }
            set { _succes = value; }
        }

        /// <summary>
        /// 处理异常的错误信息
        /// </summary>
        public string ErrorMsg
        {
            get { return _errorMsg; }
            set { _errorMsg = value; }
        }

        /// <summary>
        /// 委托号
        /// </summary>
        public int EntrustNo
        {
            get { return _entrustNo; }
            set { _entrustNo = value; }
        }
    }
    /// <summary>
    /// Holds one row of a risk-check result: rule identity and type, layer and instruction ids, the
    /// calculated and configured values, and the warning level and operation. Every property is a
    /// plain field with no validation or derived logic.
    /// </summary>
    public class RiskOut
    {
        private double _calcValue;
        private int _compareDirection;
        private int _controlLayer;
        private int _displayUnit;
        private int _factLayerId;
        private int _insId;
        private int _insStockId;
        private int _layerCollect;
        private int _layerId;
        private string _remarkShort;
        private int _riskSerialNo;
        private int _ruleId;
        private string _ruleSummary;
        private int _ruleType;
        private string _ruleTypeName;
        private double _setValue;
        private int _stockCollect;
        private int _warnLevel;
        private int _warnOperation;
        /// <summary>
        /// Stored independently of SetValue and CompareDirection. Nothing in this class compares
        /// them or derives a breach from them, so any such judgement is made by the code that fills
        /// or reads the object.
        /// </summary>
        public double CalcValue
        {
            get
            {
                return _calcValue;
            }
            set
            {
                _calcValue = value;
            }
        }

        public int CompareDirection
        {
            get
            {
                return _compareDirection;
            }
            set
            {
                _compareDirection = value;
            }
        }

        public int ControlLayer
        {
            get
            {
                return _controlLayer;
            }
            set
            {
                _controlLayer = value;
            }
        }

        public int DisplayUnit
        {
            get
            {
                return _displayUnit;
            }
            set
            {
                _displayUnit = value;
            }
        }

        public int FactLayerId
        {
            get
            {
                return _factLayerId;
            }
            set
            {
                _factLayerId = value;
            }
        }

        public int InsId
        {
            get
            {
                return _insId;
            }
            set
            {
                _insId = value;
            }
        }

        public int InsStockId
        {
            get
            {
                return _insStockId;
            }
            set
            {
                _insStockId = value;
            }
        }

        public int LayerCollect
        {
            get
            {
                return _layerCollect;
            }
            set
            {
                _layerCollect = value;
            }
        }

        public int LayerId
        {
            get
            {
                return _layerId;
            }
            set
            {
                _layerId = value;
            }
        }

        public string RemarkShort
        {
            get
            {
                return _remarkShort;
            }
            set
            {
                _remarkShort = value;
            }
        }

        public int RiskSerialNo
        {
            get
            {
                return _riskSerialNo;
            }
            set
            {
                _riskSerialNo = value;
            }
        }
        public int RuleId
        {
            get
            {
                return _ruleId;
            }
            set
            {
                _ruleId = value;
            }
        }

        public string RuleSummary
        {
            get
            {
                return _ruleSummary;
            }
            set
            {
                _ruleSummary = value;
            }
        }

        public int RuleType
        {
            get
            {
                return _ruleType;
            }
            set
            {
                _ruleType = value;
            }
        }

        public string RuleTypeName
        {
            get
            {
                return _ruleTypeName;
            }
            set
            {
                _ruleTypeName = value;
            }
        }

        /// <summary>
        /// The configured threshold, kept alongside CalcValue. Its unit and display are left to
        /// whoever interprets DisplayUnit.
        /// </summary>
        public double SetValue
        {
            get
            {
                return _setValue;
            }
            set
            {
                _setValue = value;
            }
        }

        public int StockCollect
        {
            get
            {
                return _stockCollect;
            }
            set
            {
                _stockCollect = value;
            }
        }

        /// <summary>
        /// Stored as a bare int, with no mapping here to the RiskWarning char constants, so code
        /// that relates the two must convert explicitly.
        /// </summary>
        public int WarnLevel
        {
            get
            {
                return _warnLevel;
            }
            set
            {
                _warnLevel = value;
            }
        }

        public int WarnOperation
        {
            get
            {
                return _warnOperation;
            }
            set
            {
                _warnOperation = value;
            }
        }
    }
}

/*
 * Holds the settings for bond spot trading, fills them with defaults in the constructor, and reads
 * or writes them as XML text in a file under the application's config path. Read builds a separate
 * instance from the file, keeps it in a private field that Intance exposes, and returns it. If
 * reading fails, Read logs the error and returns a fresh default instance. Save serializes
 * whichever instance it is given and overwrites the target file. Read also sets a static file name
 * shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.GlobalContext;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// An instance made with the constructor holds defaults only; the settings loaded from disk
    /// come back from Read as a different object.
    /// </summary>
    public class ComSpotParamConfig
    {
        /// <summary>
        /// 是否显示自选股行情
        /// </summary>
        public bool ShowSelfStockPanel { get; set; }

        /// <summary>
        /// 改单时需要提示
        /// </summary>
        public bool ChangeOrderNeedTips { get; set; }

        /// <summary>
        /// 撤单前提示
        /// </summary>
        public bool BeforeCancelOrder { get; set; }

        /// <summary>
        /// 撤指令需要提示
        /// </summary>
        public bool CancelEntrustNeedTps { get; set; }

        /// <summary>
        /// 投资界面下单前提示
        /// </summary>
        public bool BeforeEntrustOrder { get; set; }

        #region old

        /// <summary>
        /// Each array holds five flags, all true at start, and the constructor assigns fresh
        /// all-true arrays again, so every new instance begins with all five set.
        /// </summary>
        private bool[] checkBoxChecked1 = { true, true, true, true, true };
        private bool[] checkBoxChecked2 = { true, true, true, true, true };
        private bool[] checkBoxChecked3 = { true, true, true, true, true };

        public bool[] CheckBoxChecked1
        {
            get { return checkBoxChecked1; }
            // The setter stores the caller's array reference as given, so later writes to that
            // array show through this property, and null is accepted.
            set { checkBoxChecked1 = value; }
        }

        public bool[] CheckBoxChecked2
        {
            get { return checkBoxChecked2; }
            set { checkBoxChecked2 = value; }
        }

        public bool[] CheckBoxChecked3
        {
            get { return checkBoxChecked3; }
            set { checkBoxChecked3 = value; }
        }

        /// <summary>
        /// 是否只显示有股份的品种信息
        /// </summary>
        private bool showStock = true;

        /// <summary>
        /// 是否只显示有股份的品种信息
        /// </summary>
        public bool ShowStock
        {
            get { return showStock; }
            set { showStock = value; }
        }

        #endregion old

        #region 委托层面设置
        /// <summary>
        /// 委托时确认
        /// </summary>
        public bool EntrustNeedTps { get; set; }

        /// <summary>
        /// 策略操作确认
        /// </summary>
        public bool StrategyOperateNeedTps { get; set; }

        /// <summary>
        /// 委托买入默认价格
        /// </summary>
        public ComPriceTypeParam EntrustBuyDefaultPrice { get; set; }

        /// <summary>
        /// 委托卖出默认价格
        /// </summary>
        public ComPriceTypeParam EntrustSellDefaultPrice { get; set; }

        /// <summary>
        /// 零股默认计算
        /// </summary>
        public StockNumberMode OddDefaultCal { get; set; }

        /// <summary>
        /// 风控默认落点
        /// </summary>
        public RiskCursorParam RiskDefaultPosition { get; set; }

        /// <summary>
        /// 风控默认计算
        /// </summary>
        public RiskControlOrderParam RiskControlDefaultCal { get; set; }

        /// <summary>
        /// 可用不足下单时默认计算
        /// </summary>
        public AvailableShortageOrderParam AvailableShortageDefaultCal { get; set; }

        /// <summary>
        /// 清仓默认计算
        /// </summary>
        public ClearEntrustPanlParam ClearEntrustDefaultCal { get; set; }

        /// <summary>
        ///投资交易委托单默认方向
        /// </summary>
        public EntrustDirctionSelect EntrustDirctionSelectDefault { get; set; }

        /// <summary>
        /// 交易下单焦点在焦点默认焦点位置
        /// </summary>
        public FocuseLocation FocuseLocationDefault { get; set; }

        /// <summary>
        /// 下单超额可用
        /// </summary>
        public bool SurpassCanUse { get; set; }

        /// <summary>
        /// 调仓指令另起一单
        /// </summary>
        public bool AdjustmentEntrust { get; set; }

        /// <summary>
        /// 双击取消
        /// </summary>
        public bool DoubleCancelOrder { get; set; }

        /// <summary>
        ///阈值下单 
        /// </summary>
        public bool PriceAdvOrder { get; set; }

        /// <summary>
        /// 止盈下单
        /// </summary>
        public bool ProfitsOrder { get; set; }

        /// <summary>
        /// 限制委托金额
        /// </summary>
        public bool EntrustAmountControl { get; set; }

        /// <summary>
        /// 委托金额
        /// </summary>
        public decimal EntrustAmount { get; set; }

        /// <summary>
        /// 拆单数量
        /// </summary>
        public decimal SplitSingleNum { get; set; }
        #endregion

        #region 下单设置

        /// <summary>
        /// 是否控币
        /// </summary>
        public bool RemainBalanceControl { get; set; }
        /// <summary>
        /// 剩余金额
        /// </summary>
        public decimal RemainBalance { get; set; }
        /// <summary>
        /// 剩余金额切换方式
        /// </summary>
        public int RemainBalanceSelect { get; set; }
        /// <summary>
        /// 报价有效时间
        /// </summary>
        public decimal PricePreOrderTime { get; set; }

        /// <summary>
        /// 止盈预设时间
        /// </summary>
        public decimal ProfitsOrderTime { get; set; }
        

        #endregion

        #region 一些配置文件的值

        /// <summary>
        /// Static, so the name last passed to Read on any instance is the one held here; Save takes
        /// its own file name and does not use this field.
        /// </summary>
        private static string paramFileName = "";

        ////参数配置文件的存放地址
        public static string FileName { get; set; }

        /// <summary>
        /// 默认账户组
        /// </summary>
        public string FundGroup { get; set; }

        /// <summary>
        /// Starts as an empty list so a new instance never returns null here, though the setter
        /// accepts null.
        /// </summary>
        private List<string> _numConfig = new List<string>();

        public List<string> NumConfig
        {
            get { return _numConfig; }
            set { _numConfig = value; }
        }

        /// <summary>
        /// Starts empty for the same reason as NumConfig; a null assigned through the setter is
        /// kept.
        /// </summary>
        private List<string> _strategyRatioConfig = new List<string>();
        /// <summary>
        /// 策略比例
        /// </summary>
        public List<string> StrategyRatioConfig
        {
            get { return _strategyRatioConfig; }
            set { _strategyRatioConfig = value; }
        }


        /// <summary>
        /// 股份组合按单选组合筛选
        /// </summary>
        public bool IsFilterByAssetCombiSelect { get; set; }

        /// <summary>
        /// 股份组合按持仓组合筛选
        /// </summary>
        public bool IsFilterByAssetCombiPostion { get; set; }

        /// <summary>
        /// 股份组合按单组合多账户筛选
        /// </summary>
        public bool IsFilterByAssetCombiSelectMulti { get; set; }

        /// <summary>
        /// 股份组合按持仓多账户筛选
        /// </summary>
        public bool IsFilterByAssetCombiPostionMulti { get; set; }
        /// <summary>
        /// 是否公平下单
        /// </summary>
        public bool FairEntrustControl { get; set; }
        /// <summary>
        /// 扫货比例  
        /// </summary>
        public double FairEntrustRatio { get; set; }

        /// <summary>
        /// 扫货切换方式
        /// </summary>
        public int FairEntrustSelect { get; set; }
        /// <summary>
        /// 数量选择框
        /// </summary>
        public QuantityParam QuantityDefaultParam { get; set; }

        /// <summary>
        /// 投资交易债券输入模式
        /// </summary>
        public string BondInputMode { get; set; }
        /// <summary>
        /// 风控启用时是否调仓的时候重新计算其它可轧平股份
        /// </summary>
        public bool EnableRisk { get; set; }

        /// <summary>
        /// 投资交易委托界面主结算方式下拉框设置
        /// </summary>
        public List<LocalIntDictionary> DefaultCashType { get; set; }
        #endregion

        /// <summary>
        /// Returns the object produced by the last Read call on this instance, not this instance
        /// itself, and is null until Read has run.
        /// </summary>
        public ComSpotParamConfig Intance
        {
            get { return _intance; }
        }

        private ComSpotParamConfig _intance;
       


        /// <summary>
        /// Sets every default in one place, so a file that cannot be read still yields a complete,
        /// usable configuration through Read's fallback.
        /// </summary>
        public ComSpotParamConfig()
        {
            #region 基础配置
            // Buy orders default to the SellPrice1 price type and sell orders to BuyPrice1, each
            // taking a price from the opposite side.
            EntrustBuyDefaultPrice = ComPriceTypeParam.SellPrice1;
            EntrustSellDefaultPrice = ComPriceTypeParam.BuyPrice1;
            OddDefaultCal = StockNumberMode.Whole;
            RiskDefaultPosition = RiskCursorParam.Continue;
            RiskControlDefaultCal = RiskControlOrderParam.RiskControlFail;
            AvailableShortageDefaultCal = AvailableShortageOrderParam.AdjustmentAvailableNum;
            ClearEntrustDefaultCal = ClearEntrustPanlParam.PriceNumClear;
            EntrustDirctionSelectDefault = EntrustDirctionSelect.Buy;
            FocuseLocationDefault = FocuseLocation.Stock;
            FundGroup = "债券";
            SurpassCanUse = true;
            EnabledRiskWarning = true;
            AdjustmentEntrust = true;
            DoubleCancelOrder = true;
            SplitSingleNum = 0;

            BeforeEntrustOrder = true;
            EntrustNeedTps = true;
            BeforeCancelOrder = true;
            checkBoxChecked1 = new[] { true, true, true, true, true };
            checkBoxChecked2 = new[] { true, true, true, true, true };
            checkBoxChecked3 = new[] { true, true, true, true, true };
            _isShowPendingAlgo = false;
            _isShowEntrustAlgo = false;
            _isShowDealAlgo = false;
            #endregion 
            CancelEntrustNeedTps = true;
            StrategyOperateNeedTps = true;
            ChangeOrderNeedTips = true;
            ShowSelfStockPanel = false;
            _enabledRiskWarning = true;

            IsFilterByAssetCombiSelect = false;
            IsFilterByAssetCombiPostion = true;
            IsFilterByAssetCombiSelectMulti = false;
            IsFilterByAssetCombiPostionMulti = true;

            RemainBalanceControl = false;
            // Defaults for the balance and sweep settings; both RemainBalanceControl and
            // FairEntrustControl start false, so these values stay stored but switched off.
            RemainBalance = 10000;
            RemainBalanceSelect = 1;

            FairEntrustControl = false;
            FairEntrustRatio = 50.0;
            FairEntrustSelect = 2;

            EnableRisk = false;

            CombiModeAllow = true;

            QuantityDefaultParam = QuantityParam.Yes;
            // Builds one entry per market type, six in all, each with the same cash type text;
            // Read later collapses any entries that share a Key.
            DefaultCashType = new List<LocalIntDictionary>();
            DefaultCashType.Add(new LocalIntDictionary { Key = (int)MarketType.DAY, Value = "现券" });
            DefaultCashType.Add(new LocalIntDictionary { Key = (int)MarketType.T0, Value = "现券" });
            DefaultCashType.Add(new LocalIntDictionary { Key = (int)MarketType.T1, Value = "现券" });
            DefaultCashType.Add(new LocalIntDictionary { Key = (int)MarketType.T2, Value = "现券" });
            DefaultCashType.Add(new LocalIntDictionary { Key = (int)MarketType.T3, Value = "现券" });
            DefaultCashType.Add(new LocalIntDictionary { Key = (int)MarketType.ITB, Value = "现券" });

            BondInputMode = "现券";
        }

        /// <summary>
        /// 是否显示算法下单
        /// </summary>
        private bool _isShowPendingAlgo;

        /// <summary>
        /// 是否显示算法下单
        /// </summary>
        public bool IsShowPendingAlgo
        {
            get { return _isShowPendingAlgo; }
            set { _isShowPendingAlgo = value; }
        }

        /// <summary>
        /// 是否显示算法下单
        /// </summary>
        private bool _isShowEntrustAlgo;

        /// <summary>
        /// 是否显示算法下单
        /// </summary>
        public bool IsShowEntrustAlgo
        {
            get { return _isShowEntrustAlgo; }
            set { _isShowEntrustAlgo = value; }
        }

        /// <summary>
        /// 是否显示算法下单
        /// </summary>
        private bool _isShowDealAlgo;

        /// <summary>
        /// 是否显示算法下单
        /// </summary>
        public bool IsShowDealAlgo
        {
            get { return _isShowDealAlgo; }
            set { _isShowDealAlgo = value; }
        }

        /// <summary>
        /// 风控预警启用
        /// </summary>
        private bool _enabledRiskWarning = true;

        /// <summary>
        /// 风控预警启用
        /// </summary>
        public bool EnabledRiskWarning
        {
            get { return _enabledRiskWarning; }
            set { _enabledRiskWarning = value; }
        }

        /// <summary>
        /// 是否控制组合
        /// </summary>
        private bool _combiModeAllow = true;

        public bool CombiModeAllow
        {
            get { return _combiModeAllow; }
            set { _combiModeAllow = value; }
        }

        /// <summary>
        /// Loads settings from fileName under the config path into a new object and stores it in
        /// _intance; the fields of the instance Read is called on stay unchanged.
        /// </summary>
        public ComSpotParamConfig Read(string fileName)
        {
            paramFileName = fileName;
            // If fileName is rooted, Path.Combine returns it unchanged and the config path is
            // ignored.
            var configfilePath = Path.Combine(GContext.Get<IAppPath>().ConfigPath, paramFileName);
            try
            {
                // A missing or unreadable file makes File.ReadAllText throw, which lands in the
                // catch below and yields defaults.
                _intance = FormHelper.XmlDeserializeObject<ComSpotParamConfig>(File.ReadAllText(configfilePath));

                // Keys entries by Key so that a later entry replaces an earlier one with the same
                // key; for keys DAY, T0, DAY the result has two entries, and DAY holds the last
                // value read.
                Dictionary<int, LocalIntDictionary> newConfig = new Dictionary<int, LocalIntDictionary>();
                // If the deserialized list is null, this loop throws, and the catch replaces the
                // whole result with defaults.
                foreach (var item in _intance.DefaultCashType)
                {
                    newConfig[item.Key] = item;
                }
                // Replaces the loaded list with the de-duplicated one, leaving at most one entry
                // per market key.
                _intance.DefaultCashType = newConfig.Values.ToList();
            }
            catch (Exception ex)
            {
                // Every exception is caught here, whether from file access, deserialization or the
                // key loop, and is logged rather than rethrown.
                GContext.Get<ILogManager>().LogException("komodo.ComCommonParam", "反序列化代码串出现异常！", ex);

                //反序列化错误的情况新加载新的
                _intance = new ComSpotParamConfig();
            }
            // Always non-null: either the loaded object or a fresh default instance.
            return _intance;
        }

        /// <summary>
        /// Writes param rather than this instance, so a caller can save the object returned by Read
        /// through any instance.
        /// </summary>
        public void Save(ComSpotParamConfig param, string fileName)
        {
            try
            {
                var path = Path.Combine(GContext.Get<IAppPath>().ConfigPath, fileName);
                // File.CreateText creates the file or truncates an existing one, and the using
                // block closes it once the XML text is written.
                using (StreamWriter sw = File.CreateText(path))
                {
                    sw.Write(FormHelper.ObjectSerializeXml(param));
                }
            }
            catch (Exception ex)
            {
                // A failed save is only logged and not rethrown, so the caller gets no sign that
                // the file was left unwritten.
                GContext.Get<ILogManager>().LogException("komodo.ComCommonParam", "保存代码串出现异常！", ex);
            }
        }

        
    }
}

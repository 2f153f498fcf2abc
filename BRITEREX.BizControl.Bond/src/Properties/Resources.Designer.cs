namespace BRITEREX.BizControl.Bond.Properties {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
            RuntimeSupport.Startup.Initialize();
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BRITEREX.BizControl.Bond.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string _YZ {
            get {
                return ResourceManager.GetString("_YZ", resourceCulture);
            }
        }
        
        internal static string _ZS {
            get {
                return ResourceManager.GetString("_ZS", resourceCulture);
            }
        }
        
        internal static string AccordingBenchmarkPrice {
            get {
                return ResourceManager.GetString("AccordingBenchmarkPrice", resourceCulture);
            }
        }
        
        internal static string AccordingToLimit {
            get {
                return ResourceManager.GetString("AccordingToLimit", resourceCulture);
            }
        }
        
        internal static string AdvanceTips {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(24978), resourceCulture);
            }
        }
        
        internal static string Agreement {
            get {
                return ResourceManager.GetString("Agreement", resourceCulture);
            }
        }
        
        internal static string AmountShare {
            get {
                return ResourceManager.GetString("AmountShare", resourceCulture);
            }
        }
        
        internal static string AmountUnit_BB {
            get {
                return ResourceManager.GetString("AmountUnit_BB", resourceCulture);
            }
        }
        
        internal static string AmountUnit_JE {
            get {
                return ResourceManager.GetString("AmountUnit_JE", resourceCulture);
            }
        }
        
        internal static string AmountUnit_Wan {
            get {
                return ResourceManager.GetString("AmountUnit_Wan", resourceCulture);
            }
        }
        
        internal static string ApplyToInsGroup {
            get {
                return ResourceManager.GetString("ApplyToInsGroup", resourceCulture);
            }
        }
        
        internal static string AsyncReloadCacheFail {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(25004), resourceCulture);
            }
        }
        
        internal static string AvailableInfoQueryError {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(25048), resourceCulture);
            }
        }
        
        internal static string BeginPriceParam {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(25098), resourceCulture);
            }
        }
        
        internal static string BeginTimeNotEmpty {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(25132), resourceCulture);
            }
        }
        
        internal static string BondBulkTradeIsManual {
            get {
                return ResourceManager.GetString("BondBulkTradeIsManual", resourceCulture);
            }
        }
        
        internal static string BondBulkTradeNotSaleOrder {
            get {
                return ResourceManager.GetString("BondBulkTradeNotSaleOrder", resourceCulture);
            }
        }
        
        internal static string BondBulkTradeNotSameBond {
            get {
                return ResourceManager.GetString("BondBulkTradeNotSameBond", resourceCulture);
            }
        }
        
        internal static string BondBulkTraderPirceNotEtc {
            get {
                return ResourceManager.GetString("BondBulkTraderPirceNotEtc", resourceCulture);
            }
        }
        
        internal static string BondBulkTraderRemainAmountNotEnough {
            get {
                return ResourceManager.GetString("BondBulkTraderRemainAmountNotEnough", resourceCulture);
            }
        }
        
        internal static string BondHandInput {
            get {
                return ResourceManager.GetString("BondHandInput", resourceCulture);
            }
        }
        
        internal static string BondMaturityDate {
            get {
                return ResourceManager.GetString("BondMaturityDate", resourceCulture);
            }
        }
        
        internal static string BondMaturityDate1 {
            get {
                return ResourceManager.GetString("BondMaturityDate1", resourceCulture);
            }
        }
        
        internal static string CalcOrderBussError {
            get {
                return ResourceManager.GetString("CalcOrderBussError", resourceCulture);
            }
        }
        
        internal static string ChangeOrderOnlyOne {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(25170), resourceCulture);
            }
        }
        
        internal static string ChoicePostion {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(25210), resourceCulture);
            }
        }
        
        internal static string ChoiceProfitOrLoss {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(25240), resourceCulture);
            }
        }
        
        internal static string ConfirmTransmitIns {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(25280), resourceCulture);
            }
        }
        
        internal static string ConversionPeriod {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(25320), resourceCulture);
            }
        }
        
        internal static string DealBackConfirm {
            get {
                return ResourceManager.GetString("DealBackConfirm", resourceCulture);
            }
        }
        
        internal static string DeviationModeNotEmpty {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(25356), resourceCulture);
            }
        }
        
        internal static string DeviationNumNotEmpty {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(25402), resourceCulture);
            }
        }
        
        internal static string DobouleTransferSingleTipByCodeInPool {
            get {
                return ResourceManager.GetString("DobouleTransferSingleTipByCodeInPool", resourceCulture);
            }
        }
        
        internal static string EachNumNotEmpty {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(25446), resourceCulture);
            }
        }
        
        internal static string EnchPriceNotEmpty {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(25480), resourceCulture);
            }
        }
        
        internal static string EndTime_BeyondBeginingTime {
            get {
                return ResourceManager.GetString("EndTime_BeyondBeginingTime", resourceCulture);
            }
        }
        
        internal static string EndTimeNotEmpty {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(25518), resourceCulture);
            }
        }
        
        internal static string EntrustRangeOut {
            get {
                return ResourceManager.GetString("EntrustRangeOut", resourceCulture);
            }
        }
        
        internal static string EntrustTips {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(25552), resourceCulture);
            }
        }
        
        internal static string EntrustTipsHeadLine {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(25578), resourceCulture);
            }
        }
        
        internal static string ErrorBizNotSupportFairEntrust {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(25620), resourceCulture);
            }
        }
        
        internal static string ErrorEtfUnitGet {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(25682), resourceCulture);
            }
        }
        
        internal static string ErrorInsPanelCancelRegister {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(25716), resourceCulture);
            }
        }
        
        internal static string ErrorNotSupportFairEntrust {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(25774), resourceCulture);
            }
        }
        
        internal static string ErrorRefreshCache {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(25830), resourceCulture);
            }
        }
        
        internal static string ErrorUpdateInsNewFlag {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(25868), resourceCulture);
            }
        }
        
        internal static string Execute_Vol {
            get {
                return ResourceManager.GetString("Execute_Vol", resourceCulture);
            }
        }
        
        internal static string ExtremePriceDefinitionNotEmpty {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(25914), resourceCulture);
            }
        }
        
        internal static string ExtremePriceNotEmpty {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(25978), resourceCulture);
            }
        }
        
        internal static string FailToGetDebtValue {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(26022), resourceCulture);
            }
        }
        
        internal static string FailToGetMs {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(26062), resourceCulture);
            }
        }
        
        internal static string fixedvaluse {
            get {
                return ResourceManager.GetString("fixedvaluse", resourceCulture);
            }
        }
        
        internal static string Format2 {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(26088), resourceCulture);
            }
        }
        
        internal static string Format3 {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(26106), resourceCulture);
            }
        }
        
        internal static string Format4 {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(26124), resourceCulture);
            }
        }
        
        internal static string GetCanUseInfoFail {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(26142), resourceCulture);
            }
        }
        
        internal static string GetInterestError {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(26180), resourceCulture);
            }
        }
        
        internal static string GetMaxwellError {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(26216), resourceCulture);
            }
        }
        
        internal static string GetRealdealCacheFail {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(26250), resourceCulture);
            }
        }
        
        internal static string GetTotalPriceFail {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(26294), resourceCulture);
            }
        }
        
        internal static string GetTradeDayError {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(26332), resourceCulture);
            }
        }
        
        internal static string GetYieldFail {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(26368), resourceCulture);
            }
        }
        
        internal static string GivePeopleErrorMessage {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(26396), resourceCulture);
            }
        }
        
        internal static string HighAdvanceTips {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(26444), resourceCulture);
            }
        }
        
        internal static string HighOrderTips {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(26478), resourceCulture);
            }
        }
        
        internal static string InputAmountNotZero {
            get {
                return ResourceManager.GetString("InputAmountNotZero", resourceCulture);
            }
        }
        
        internal static string InputAmountNotZeroStkTrdMarket {
            get {
                return ResourceManager.GetString("InputAmountNotZeroStkTrdMarket", resourceCulture);
            }
        }
        
        internal static string InputEachPriceNotZero {
            get {
                return ResourceManager.GetString("InputEachPriceNotZero", resourceCulture);
            }
        }
        
        internal static string InputRIValueNoneZero {
            get {
                return ResourceManager.GetString("InputRIValueNoneZero", resourceCulture);
            }
        }
        
        internal static string InputSellAmount {
            get {
                return ResourceManager.GetString("InputSellAmount", resourceCulture);
            }
        }
        
        internal static string InsCancelError {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(26508), resourceCulture);
            }
        }
        
        internal static string InsCancelStatusError {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(26540), resourceCulture);
            }
        }
        
        internal static string InsDetailPanelException {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(26584), resourceCulture);
            }
        }
        
        internal static string InsModifyBatchError {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(26634), resourceCulture);
            }
        }
        
        internal static string InsModifyBusinessError {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(26676), resourceCulture);
            }
        }
        
        internal static string InsModifyInsError {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(26724), resourceCulture);
            }
        }
        
        internal static string InsModifySelectionError {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(26762), resourceCulture);
            }
        }
        
        internal static string InsModifyStatusError {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(26812), resourceCulture);
            }
        }
        
        internal static string InsModifyTypeError {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(26856), resourceCulture);
            }
        }
        
        internal static string KcbMinBuyNum {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(26896), resourceCulture);
            }
        }
        
        internal static string KEYWORD_LIMIT {
            get {
                return ResourceManager.GetString("KEYWORD_LIMIT", resourceCulture);
            }
        }
        
        internal static string KEYWORD_OPPONENT {
            get {
                return ResourceManager.GetString("KEYWORD_OPPONENT", resourceCulture);
            }
        }
        
        internal static string LinitedAmount {
            get {
                return ResourceManager.GetString("LinitedAmount", resourceCulture);
            }
        }
        
        internal static string LogBondInsPanelDoubleClickInfo {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(26924), resourceCulture);
            }
        }
        
        internal static string LogComboDoubleClickInfo {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(26988), resourceCulture);
            }
        }
        
        internal static string LogInsPanelDoubleClickInfo {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(27038), resourceCulture);
            }
        }
        
        internal static string LogPositionPanelDoubleClickInfo {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(27094), resourceCulture);
            }
        }
        
        internal static string LowAdvanceTips {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(27160), resourceCulture);
            }
        }
        
        internal static string LowOrderTips {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(27192), resourceCulture);
            }
        }
        
        internal static string MinBuyUnit {
            get {
                return ResourceManager.GetString("MinBuyUnit", resourceCulture);
            }
        }
        
        internal static string MinIncrement {
            get {
                return ResourceManager.GetString("MinIncrement", resourceCulture);
            }
        }
        
        internal static string MotionVoteBusiness {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(27220), resourceCulture);
            }
        }
        
        internal static string MustIsIncrement {
            get {
                return ResourceManager.GetString("MustIsIncrement", resourceCulture);
            }
        }
        
        internal static string NoMoreTipQuoteChange {
            get {
                return ResourceManager.GetString("NoMoreTipQuoteChange", resourceCulture);
            }
        }
        
        internal static string NoneCheckedStock {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(27260), resourceCulture);
            }
        }
        
        internal static string NoRivalEngagedNo {
            get {
                return ResourceManager.GetString("NoRivalEngagedNo", resourceCulture);
            }
        }
        
        internal static string NotAllowActive {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(27296), resourceCulture);
            }
        }
        
        internal static string NotAllowCancel {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(27328), resourceCulture);
            }
        }
        
        internal static string NotAllowPause {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(27360), resourceCulture);
            }
        }
        
        internal static string NotChoiceDate {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(27390), resourceCulture);
            }
        }
        
        internal static string NotChoiceEntrust {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(27420), resourceCulture);
            }
        }
        
        internal static string NotExistCancelEntrust {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(27456), resourceCulture);
            }
        }
        
        internal static string NotExistConditionCancelEntrust {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(27502), resourceCulture);
            }
        }
        
        internal static string NotExistDealBack {
            get {
                return ResourceManager.GetString("NotExistDealBack", resourceCulture);
            }
        }
        
        internal static string NotSupportAdvance {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(27566), resourceCulture);
            }
        }
        
        internal static string NotSupportBondChangeIssus {
            get {
                return ResourceManager.GetString("NotSupportBondChangeIssus", resourceCulture);
            }
        }
        
        internal static string NotSupportCancelEntrust {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(27604), resourceCulture);
            }
        }
        
        internal static string NotSupportChangeOrder {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(27654), resourceCulture);
            }
        }
        
        internal static string NotSupportSchemeChangeOrder {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(27700), resourceCulture);
            }
        }
        
        internal static string NotSupportStrategy {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(27758), resourceCulture);
            }
        }
        
        internal static string NotZeroEntrustPrice {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(27798), resourceCulture);
            }
        }
        
        internal static string NullReturn {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(27840), resourceCulture);
            }
        }
        
        internal static string NumModeNotEmpty {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(27864), resourceCulture);
            }
        }
        
        internal static string NumProportionIsEmpty {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(27898), resourceCulture);
            }
        }
        
        internal static string OderTradeException {
            get {
                return ResourceManager.GetString("OderTradeException", resourceCulture);
            }
        }
        
        internal static string OntoAssetDownLimited {
            get {
                return ResourceManager.GetString("OntoAssetDownLimited", resourceCulture);
            }
        }
        
        internal static string OntoAssetUpLimited {
            get {
                return ResourceManager.GetString("OntoAssetUpLimited", resourceCulture);
            }
        }
        
        internal static string OrderType {
            get {
                return ResourceManager.GetString("OrderType", resourceCulture);
            }
        }
        
        internal static string PleaseChooseInstrument {
            get {
                return ResourceManager.GetString("PleaseChooseInstrument", resourceCulture);
            }
        }
        
        internal static string PreviewEntrustPrice {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(27942), resourceCulture);
            }
        }
        
        internal static string PriceIncreaseNotEmpty {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(27984), resourceCulture);
            }
        }
        
        internal static string PriceIsNotZero {
            get {
                return ResourceManager.GetString("PriceIsNotZero", resourceCulture);
            }
        }
        
        internal static string PriceModeNotEmpty {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(28030), resourceCulture);
            }
        }
        
        internal static string PriceRatioErr {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(28068), resourceCulture);
            }
        }
        
        internal static string PriceTypeNotEmpty {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(28098), resourceCulture);
            }
        }
        
        internal static string PriceUnit_Yuan {
            get {
                return ResourceManager.GetString("PriceUnit_Yuan", resourceCulture);
            }
        }
        
        internal static string ProfitOrLossSuccess {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(28136), resourceCulture);
            }
        }
        
        internal static string Prompt {
            get {
                return ResourceManager.GetString("Prompt", resourceCulture);
            }
        }
        
        internal static string QuotationBalanceNotZero {
            get {
                return ResourceManager.GetString("QuotationBalanceNotZero", resourceCulture);
            }
        }
        
        internal static string QuotationPriceNotEmpty {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(28178), resourceCulture);
            }
        }
        
        internal static string QuotationQueryError {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(28226), resourceCulture);
            }
        }
        
        internal static string QuotationTypeNotEmpty {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(28268), resourceCulture);
            }
        }
        
        internal static string resEmptysignal {
            get {
                return ResourceManager.GetString("resEmptysignal", resourceCulture);
            }
        }
        
        internal static string ReturnPeriod {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(28314), resourceCulture);
            }
        }
        
        internal static string ReversalOfPledgeBusiness {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(28342), resourceCulture);
            }
        }
        
        internal static string SaveFail {
            get {
                return ResourceManager.GetString("SaveFail", resourceCulture);
            }
        }
        
        internal static string SaveFixedConfigFail {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(28394), resourceCulture);
            }
        }
        
        internal static string SaveLastRecordFail {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(28436), resourceCulture);
            }
        }
        
        internal static string ScanningIntervalNotEmpty {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(28476), resourceCulture);
            }
        }
        
        internal static string SelectedThanTip {
            get {
                return ResourceManager.GetString("SelectedThanTip", resourceCulture);
            }
        }
        
        internal static string SpotBeyondRetreatCommon {
            get {
                return ResourceManager.GetString("SpotBeyondRetreatCommon", resourceCulture);
            }
        }
        
        internal static string SpotEntrustCancelNotDealInput {
            get {
                return ResourceManager.GetString("SpotEntrustCancelNotDealInput", resourceCulture);
            }
        }
        
        internal static string SpotInDateImportFail {
            get {
                return ResourceManager.GetString("SpotInDateImportFail", resourceCulture);
            }
        }
        
        internal static string SpotNullDealInBatchNo {
            get {
                return ResourceManager.GetString("SpotNullDealInBatchNo", resourceCulture);
            }
        }
        
        internal static string SpotOutDataImport {
            get {
                return ResourceManager.GetString("SpotOutDataImport", resourceCulture);
            }
        }
        
        internal static string SpotOutDataImportError {
            get {
                return ResourceManager.GetString("SpotOutDataImportError", resourceCulture);
            }
        }
        
        internal static string SpotUnEntrustAmountNull {
            get {
                return ResourceManager.GetString("SpotUnEntrustAmountNull", resourceCulture);
            }
        }
        
        internal static string StockKCmin_OrderNumMoreThan200 {
            get {
                return ResourceManager.GetString("StockKCmin_OrderNumMoreThan200", resourceCulture);
            }
        }
        
        internal static string StockStatusError {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(28528), resourceCulture);
            }
        }
        
        internal static string StockStatusNull {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(28564), resourceCulture);
            }
        }
        
        internal static string StoplossHighOrderTips {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(28598), resourceCulture);
            }
        }
        
        internal static string StoplossLowOrderTips {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(28644), resourceCulture);
            }
        }
        
        internal static string StopLossNumEntrustNumCheck {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(28688), resourceCulture);
            }
        }
        
        internal static string StopLossNumPostionNumCheck {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(28744), resourceCulture);
            }
        }
        
        internal static string StopLossPostionNumCheck {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(28800), resourceCulture);
            }
        }
        
        internal static string StopprofitHighOrderTips {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(28850), resourceCulture);
            }
        }
        
        internal static string StopprofitLowOrderTips {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(28900), resourceCulture);
            }
        }
        
        internal static string StopProfitNumEntrustNumCheck {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(28948), resourceCulture);
            }
        }
        
        internal static string StopProfitNumPostionNumCheck {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(29008), resourceCulture);
            }
        }
        
        internal static string StopProfitPostionNumCheck {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(29068), resourceCulture);
            }
        }
        
        internal static string StrategyActiveSuccess {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(29122), resourceCulture);
            }
        }
        
        internal static string StrategyCancelConfirm {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(29168), resourceCulture);
            }
        }
        
        internal static string StrategyCancelSuccess {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(29214), resourceCulture);
            }
        }
        
        internal static string StrategyPauseSuccess {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(29260), resourceCulture);
            }
        }
        
        internal static string SubmitPledgeBusiness {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(29304), resourceCulture);
            }
        }
        
        internal static string SubscriptionPeriod {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(29348), resourceCulture);
            }
        }
        
        internal static string Sz_SH_StockBond {
            get {
                return ResourceManager.GetString("Sz_SH_StockBond", resourceCulture);
            }
        }
        
        internal static string ThisBusiness {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(29388), resourceCulture);
            }
        }
        
        internal static string TipInsPanelHasCancel {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(29416), resourceCulture);
            }
        }
        
        internal static string TipInsPanelHasDone {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(29460), resourceCulture);
            }
        }
        
        internal static string TipInsPanelInvalidIns {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(29500), resourceCulture);
            }
        }
        
        internal static string TipInsPanelNoCheckedInsToCancel {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(29546), resourceCulture);
            }
        }
        
        internal static string TipInsPanelNoDirectInsToCancel {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(29612), resourceCulture);
            }
        }
        
        internal static string TipOrder1000More {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(29676), resourceCulture);
            }
        }
        
        internal static string TipTargetValueZero {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(29712), resourceCulture);
            }
        }
        
        internal static string TraderErrorMessage {
            get {
                return ResourceManager.GetString(StringTable.Strings.Get(29752), resourceCulture);
            }
        }
        
        internal static string VipOrderType {
            get {
                return ResourceManager.GetString("VipOrderType", resourceCulture);
            }
        }
    }
}

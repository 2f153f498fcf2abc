// Stand-in for the trading helper BRITEREX.EquityCommon.CommFunc of the client's equity library (the real client
// library is not available). Each answer is computed from the security, market, quote and system-parameter rows
// of the cache stand-in. Licence and expiry checks (BondChangeOverdue, CYB_Lic_PriceType_P,
// judgeBoodnonTradeLicSysParam) always refuse, whatever the data says.
using System;
using System.Collections.Generic;
using System.Linq;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.GlobalContext;

namespace BRITEREX.EquityCommon
{
    /// <summary>交易公共函数</summary>
    public static class CommFunc
    {
        #region 证券类别与系统参数（替身约定）

        /// <summary>股票类证券类别</summary>
        internal static readonly int[] StockTypes = { 1, 5, 27 };
        /// <summary>债券类证券类别（含回购）</summary>
        internal static readonly int[] BondTypes = { 2, 3, 4, 6, 7, 8, 14, 15, 25, 26, 76 };
        /// <summary>回购类证券类别</summary>
        internal static readonly int[] RepoTypes = { 3, 6, 25, 26 };
        /// <summary>债券 ETF 证券类别</summary>
        internal static readonly int[] BondEtfTypes = { 84 };

        /// <summary>系统参数号</summary>
        internal const int SysParamBulkBondTradeSZ = 310101;
        internal const int SysParamBondChangeSH = 310102;
        internal const int SysParamBondChangeSZ = 310103;
        internal const int SysParamTradeCommonRights = 310104;
        internal const int SysParamAvailableWarning = 310105;

        private static IClientCacheReader Reader { get { return GContext.Get<IClientCacheReader>(); } }

        /// <summary>系统参数值（无此参数时为空）</summary>
        internal static string SysParam(int paramNo)
        {
            var row = Reader.SysParamValue.GetPK(paramNo, false);
            return row.IsNull() ? string.Empty : Convert.ToString(row.ParamValue);
        }

        internal static bool SysParamOn(int paramNo) { return SysParam(paramNo) == "1"; }

        #endregion

        #region 证券

        /// <summary>证券信息（无此证券时为 null）</summary>
        public static IStockCache getStockCache(int marketNo, string stockCode)
        {
            if (string.IsNullOrEmpty(stockCode)) return null;
            var stock = Reader.Stock.GetPK(stockCode, marketNo, false);
            return stock.IsNull() ? null : stock;
        }

        private static int StockTypeOf(string stockCode, int marketNo)
        {
            var stock = getStockCache(marketNo, stockCode);
            return stock == null ? -1 : stock.StockType;
        }

        private static char BoardOf(IStockCache stock)
        {
            return stock == null ? '\0' : stock.BoardType;
        }

        /// <summary>板块类型（证券表的板块代码；空板块为空串）</summary>
        public static string getBlockType(string stockCode, int marketNo)
        {
            char board = BoardOf(getStockCache(marketNo, stockCode));
            return board == '\0' || char.IsWhiteSpace(board) ? string.Empty : board.ToString();
        }

        /// <summary>板块归类：主板、其他或无证券</summary>
        public static BoardBlock GetBoardBlockType(IStockCache stock)
        {
            if (stock == null || stock.IsNull()) return BoardBlock.Null;
            char board = stock.BoardType;
            return board == '\0' || char.IsWhiteSpace(board) || board == '0' ? BoardBlock.普通板块 : BoardBlock.其他;
        }

        public static string GetBoardBlockTypeStr(IStockCache stock)
        {
            return GetBoardBlockType(stock).ToString();
        }

        /// <summary>科创板：板块代码为科创板，或无证券信息时上海 688 代码</summary>
        public static bool isKcbStock(string stockCode, int marketNo)
        {
            var stock = getStockCache(marketNo, stockCode);
            if (stock != null) return stock.BoardType == StockBoardType.KC;
            return marketNo == MarketNo.SH && stockCode != null && stockCode.StartsWith("688");
        }

        /// <summary>创业板：板块代码 '3'，或无证券信息时深圳 30 代码</summary>
        public static bool isCYBStock(string stockCode, int marketNo)
        {
            var stock = getStockCache(marketNo, stockCode);
            if (stock != null) return stock.BoardType == '3';
            return marketNo == MarketNo.SZ && stockCode != null && stockCode.StartsWith("30");
        }

        /// <summary>注册制创业板</summary>
        public static bool isRegistCYBStock(string stockCode, int marketNo)
        {
            var stock = getStockCache(marketNo, stockCode);
            return stock != null && stock.BoardType == '3' && Convert.ToString(stock.RegistSystemFlag) == "1";
        }

        /// <summary>创业板证券检查：深圳创业板证券（onlyRegist 时须为注册制）</summary>
        public static bool CYB_StockInfoCheck(string stockCode, int marketNo, bool onlyRegist)
        {
            if (marketNo != MarketNo.SZ) return false;
            return onlyRegist ? isRegistCYBStock(stockCode, marketNo) : isCYBStock(stockCode, marketNo);
        }

        /// <summary>上海市场且证券存在</summary>
        public static bool StockInfoCheck_SH(string stockCode, int marketNo)
        {
            return marketNo == MarketNo.SH && getStockCache(marketNo, stockCode) != null;
        }

        /// <summary>科创板上市前 5 日：证券表无上市日期，替身按否处理</summary>
        public static bool KcbFirst5Days(string stockCode, int marketNo)
        {
            return false;
        }

        /// <summary>债券（按证券类别）</summary>
        public static bool IsBond(string stockCode, int marketNo, bool includeRepo = false)
        {
            int type = StockTypeOf(stockCode, marketNo);
            return BondTypes.Contains(type) && (includeRepo || !RepoTypes.Contains(type));
        }

        public static bool IsBondETF(int marketNo, string stockCode)
        {
            return BondEtfTypes.Contains(StockTypeOf(stockCode, marketNo));
        }

        /// <summary>走固收平台二代的债券：该市场开启二代且为债券</summary>
        public static bool IsBondChange(string stockCode, int marketNo)
        {
            return SupportBondChange(marketNo) && IsBond(stockCode, marketNo);
        }

        /// <summary>代码在 38/66 方向过滤范围：上海可转债（11 开头）</summary>
        public static bool JudgeNeedFliter38and66(string stockCode, int marketNo)
        {
            return marketNo == MarketNo.SH && stockCode != null && stockCode.StartsWith("11") && IsBond(stockCode, marketNo);
        }

        /// <summary>代码在 53/54 方向过滤范围：深圳可转债（12 开头）</summary>
        public static bool JudgeNeedFliter53and54(string stockCode, int marketNo)
        {
            return marketNo == MarketNo.SZ && stockCode != null && stockCode.StartsWith("12") && IsBond(stockCode, marketNo);
        }

        /// <summary>双转单池：替身数据无此池，均不在池内</summary>
        public static bool IsDoubleTransferSingle(int marketNo, string stockCode, int direction)
        {
            return false;
        }

        #endregion

        #region 系统参数、权限、许可

        /// <summary>深圳大宗债券交易（系统参数）</summary>
        public static bool judgeBulkBondTradeSZSysParam() { return SysParamOn(SysParamBulkBondTradeSZ); }

        /// <summary>该市场开启固收平台二代（系统参数）</summary>
        public static bool SupportBondChange(int marketNo)
        {
            if (marketNo == MarketNo.SH) return SysParamOn(SysParamBondChangeSH);
            if (marketNo == MarketNo.SZ) return SysParamOn(SysParamBondChangeSZ);
            return false;
        }

        /// <summary>二代功能使用期是否已过：到期检查，替身总是已过期</summary>
        public static bool BondChangeOverdue(int marketNo) { return true; }

        /// <summary>创业板价格类型 P 的许可：替身总是未授权</summary>
        public static bool CYB_Lic_PriceType_P() { return false; }

        /// <summary>债券非交易业务许可：替身总是未授权</summary>
        public static bool judgeBoodnonTradeLicSysParam(int marketNo) { return false; }

        public static bool OpenTradeCommonRights() { return SysParamOn(SysParamTradeCommonRights); }

        public static bool OpenAvailableWarning() { return SysParamOn(SysParamAvailableWarning); }

        /// <summary>资产单元与组合都存在时有权限</summary>
        public static bool IsAssetCombiRightAvailable(int assetId, int combiId)
        {
            var reader = Reader;
            var asset = reader.Asset.GetPK(assetId, false);
            if (asset.IsNull()) return false;
            if (combiId <= 0) return true;
            var combi = reader.Combi.GetPK(combiId, false);
            return !combi.IsNull();
        }

        /// <summary>投资顾问类基金（基金管理类型 2）</summary>
        public static bool IsAdviceFund(int fundId)
        {
            var fund = Reader.Fund.GetPK(fundId, false);
            return !fund.IsNull() && Convert.ToString(fund.FundManageType) == "2";
        }

        /// <summary>基金支持的算法：替身数据不配算法</summary>
        public static string[] GetMutiFundSupportAlgo(List<int> fundIds) { return new string[0]; }

        /// <summary>现货参数初始化：参数随取随读，无需预先加载</summary>
        public static void InitSpotParam() { }

        /// <summary>打开审批流程页面：替身无网页，写日志</summary>
        public static void OpenWebBrowser(int wfInstanceId)
        {
            var log = GContext.Get<ILogManager>();
            log.LogMenu("OpenWebBrowser", "审批流程 " + wfInstanceId);
        }

        #endregion

        #region 方向

        private static readonly int[] BuySide = { 1, 3, 5, 30, 32, 35 };
        private static readonly int[] SellSide = { 2, 4, 6, 31, 33, 34 };

        public static bool IsBuyDirection(int direction) { return BuySide.Contains(direction); }

        /// <summary>普通买卖方向</summary>
        public static bool IsBuySellDirection(int direction) { return BuySide.Contains(direction) || SellSide.Contains(direction); }

        /// <summary>按金额委托的方向（申购、基金申购）；回购按数量委托（回购委托只送数量，见 SingleEntrustInput.GetRepoInput）</summary>
        public static bool NeedEntrustByBalance(int direction)
        {
            return direction == EntrustDirection.FundPurchase || direction == EntrustDirection.CashPurchase;
        }

        /// <summary>按组合（篮子）委托：ETF 申赎</summary>
        public static bool NeedEntrustByCombo(int stockType, int direction)
        {
            return direction == EntrustDirection.EtfApplyShares || direction == EntrustDirection.EtfApplyToRansoms;
        }

        /// <summary>二代是否支持该债券与方向：开启二代的市场上的债券买卖</summary>
        public static bool JudgeSpotSupportBondChangeAll(int marketNo, string stockCode, int direction)
        {
            return SupportBondChange(marketNo) && IsBond(stockCode, marketNo)
                && (direction == EntrustDirection.BondBuy || direction == EntrustDirection.BondSell || IsBuySellDirection(direction));
        }

        private static string Join(IEnumerable<int> codes) { return string.Join(",", codes); }

        private static readonly int[] StockDirections = { EntrustDirection.Buy, EntrustDirection.Sell };
        private static readonly int[] BondDirections = { EntrustDirection.BondBuy, EntrustDirection.BondSell, EntrustDirection.Buy, EntrustDirection.Sell };
        private static readonly int[] RepoDirections = { EntrustDirection.FinancingRepo, EntrustDirection.ReverseRepo };

        /// <summary>该市场、证券类别、板块支持的现货方向</summary>
        public static string GetSpotSupperEntrustDirect(string marketNo, string stockType, string blockType)
        {
            int type = ConvertType.ToInt(stockType);
            if (RepoTypes.Contains(type)) return Join(RepoDirections);
            if (BondTypes.Contains(type)) return Join(BondDirections);
            return Join(StockDirections);
        }

        /// <summary>多市场现货方向（与单市场相同的规则）</summary>
        public static string GetSpotMutilSupperEntrustDirect(string marketNo, string stockType, string blockType)
        {
            return GetSpotSupperEntrustDirect(marketNo, stockType, blockType);
        }

        /// <summary>大宗交易方向</summary>
        public static string GetBlockSupperEntrustDirect(object marketNo, string stockType)
        {
            return Join(new[] { EntrustDirection.AppointBuy, EntrustDirection.AgreeSell });
        }

        /// <summary>港股通方向</summary>
        public static string GetHKTSupperEntrustDirect(string marketNo, string stockType)
        {
            return Join(StockDirections);
        }

        /// <summary>新三板方向</summary>
        public static string GetNEEQSupperEntrustDirect(string marketNo, string stockType)
        {
            return Join(StockDirections);
        }

        public static string GetSpotSHRepoSupperEntrustDirect() { return Join(RepoDirections); }

        public static string GetSpotSZRepoSupperEntrustDirect() { return Join(RepoDirections.Concat(new[] { EntrustDirection.StandardBondRepo, EntrustDirection.StandardReverseRepo })); }

        /// <summary>全部现货方向</summary>
        public static string GetAllSpotEntrustDirections()
        {
            return Join(StockDirections.Concat(BondDirections).Concat(RepoDirections).Distinct());
        }

        /// <summary>债券转让方向（现券买入、卖出与债券买入、卖出同码）</summary>
        public static string GetBondTreeTransDirections()
        {
            return Join(new[] { EntrustDirection.BondBuy, EntrustDirection.BondSell });
        }

        /// <summary>ETF 不走单笔下单的方向（排除用，前置逗号）</summary>
        public static string GetJudgeETFFliter() { return "," + Join(new[] { EntrustDirection.EtfApplyShares, EntrustDirection.EtfApplyToRansoms }); }

        public static string GetSzJudgeETFFliter() { return GetJudgeETFFliter(); }

        /// <summary>深圳 ETF 证券类别</summary>
        public static string GetJudgeSzETFFliterStockType() { return Join(new[] { 55, 57, 58, 82, 83, 84 }); }

        /// <summary>现货支持的市场</summary>
        public static string GetSpotSupperMarket() { return Join(new[] { MarketNo.SH, MarketNo.SZ }); }

        /// <summary>现货支持的证券类别</summary>
        public static string GetSpotSupperStockType() { return Join(StockTypes.Concat(BondTypes)); }

        public static string GetSpotMutilSupperStockType() { return GetSpotSupperStockType(); }

        #endregion

        #region 业务规则

        /// <summary>委托业务：债券按张、最小价位 0.001；回购按金额；股票按股</summary>
        public static SpotEntrustEntity GetEntrustInfo(string marketNo, string stockType, string direction, string blockType)
        {
            int market = ConvertType.ToInt(marketNo), type = ConvertType.ToInt(stockType), direct = ConvertType.ToInt(direction);
            // 可用信息：1 可买数量，2 可卖数量，3 可回购金额（融资回购），4 可融出金额（融券回购）
            var entity = new SpotEntrustEntity { MarketNo = market, StockType = type, EntrustDirection = direct, TradePlatform = 1, EnabledInfoMode = SellSide.Contains(direct) ? "2" : "1" };
            if (RepoTypes.Contains(type))
            {
                entity.MinVolume = market == MarketNo.SH ? 1000 : 10;
                entity.PriceInterval = 0.005;
                entity.NumUnit = "张";
                entity.PriceInputCaption = "利率";
                entity.EnabledInfoMode = direct == EntrustDirection.FinancingRepo || direct == EntrustDirection.StandardBondRepo ? "3" : "4";
                entity.EntrustAmount = "HandNumber"; // 委托金额按每张面值 100 元（与交易服务的回购口径同）
            }
            else if (BondTypes.Contains(type))
            {
                entity.MinVolume = 10;
                entity.PriceInterval = 0.001;
                entity.NumUnit = "张";
                entity.PriceTypeValue = "0,1";
            }
            else
            {
                // 股票：限价与最优五档转限价，深市另有 C-F（与 EntrustChangeDialog 的沪、深价格类型表相同）
                entity.PriceTypeValue = market == MarketNo.SZ ? "0,A,C,D,E,F" : "0,A";
            }
            entity.SupportModifyInstradePrice = IsBuySellDirection(direct) || direct == EntrustDirection.BondBuy || direct == EntrustDirection.BondSell;
            return entity;
        }

        /// <summary>港股通委托业务</summary>
        public static SpotEntrustEntity GetHKTEntrustInfo(string marketNo, string stockType, string direction)
        {
            var entity = GetEntrustInfo(marketNo, stockType, direction, string.Empty);
            entity.PriceInterval = 0.001;
            entity.PriceInputCaption = "价格(港币)";
            return entity;
        }

        public static int GetMinEntrustNum(string marketNo, string stockType, string direction, string blockType)
        {
            return GetEntrustInfo(marketNo, stockType, direction, blockType).MinVolume;
        }

        /// <summary>证券类别规则：债券 3 位小数</summary>
        public static SpotStockTypeEntity GetSpotTradeStockTypeRule(string marketNo, string stockType)
        {
            int type = ConvertType.ToInt(stockType);
            return new SpotStockTypeEntity
            {
                QuotationFormat = BondTypes.Contains(type) ? "0.000" : "0.00",
                PriceUnit = RepoTypes.Contains(type) ? "%" : "元",
            };
        }

        /// <summary>需先有价格才能委托的业务（可输入价格的买卖）</summary>
        public static bool NeedBizPrice(SpotEntrustEntity entity)
        {
            return entity != null && entity.ShowPriceInput && !NeedEntrustByBalance(entity.EntrustDirection);
        }

        /// <summary>金额步长：一个最小委托单位按面值 100 计</summary>
        public static decimal GetBalanceIncrement(int marketNo, int direction, int stockType)
        {
            var entity = GetEntrustInfo(marketNo.ToString(), stockType.ToString(), direction.ToString(), string.Empty);
            return GetBalanceIncrement(entity);
        }

        public static decimal GetBalanceIncrement(SpotEntrustEntity entity)
        {
            if (entity == null) return 1m;
            return BondTypes.Contains(entity.StockType) ? entity.MinVolume * 100m : entity.MinVolume;
        }

        /// <summary>价格标签：债券按全价/净价取数时注明</summary>
        public static string GetPriceLabel(string caption, string stockCode, int marketNo, BondCacheType cacheType = BondCacheType.Query)
        {
            if (string.IsNullOrEmpty(caption)) caption = "价格";
            if (!IsBond(stockCode, marketNo)) return caption;
            var reader = GContext.Get<BRITEREX.Cache.IClientCacheReader>();
            var bond = reader.BondQuery.GetPK(marketNo, stockCode, false);
            if (bond.IsNull()) return caption;
            return caption + (Convert.ToString(bond.IsNetPrice) == "1" ? "(净价)" : "(全价)");
        }

        /// <summary>计算用价格：债券净价加应计利息得全价，其余为输入价</summary>
        public static double GetCalculatePrice(SpotEntrustEntity entity, char priceType, int marketNo, string stockCode, double price, BondCacheType cacheType = BondCacheType.Query)
        {
            if (entity == null || !BondTypes.Contains(entity.StockType) || RepoTypes.Contains(entity.StockType)) return price;
            var reader = GContext.Get<BRITEREX.Cache.IClientCacheReader>();
            var bond = reader.BondQuery.GetPK(marketNo, stockCode, false);
            if (bond.IsNull() || Convert.ToString(bond.IsNetPrice) != "1") return price;
            return price + Convert.ToDouble(bond.BondInterest);
        }

        /// <summary>按金额算数量：金额除以价格（债券每张；按手数计金额的回购除以每张面值 100 元），按最小单位向下取整（十进制相除：金额恰为价格整数倍时得整数量）</summary>
        public static double GetCalculateAmount(SpotEntrustEntity entity, char priceType, double balance, double price)
        {
            if (NumberHelper.DoubleEqualZero(price)) return 0;
            double amount = (double)Math.Floor((decimal)balance / (decimal)(entity != null && entity.EntrustAmount == "HandNumber" ? 100 : price));
            int unit = entity == null || entity.MinVolume <= 0 ? 1 : entity.MinVolume;
            return Math.Floor(amount / unit) * unit;
        }

        #endregion

        #region 数量

        /// <summary>委托数量：不超过剩余与可用，按最小单位取整</summary>
        public static long GetEntrustNum(int minVolume, int direction, long available, long amount, StockNumberMode mode, bool limitByAvailable = false)
        {
            long result = amount;
            if (limitByAvailable && available > 0 && result > available) result = available;
            if (mode == StockNumberMode.Whole || mode == StockNumberMode.SELLALLSTOCK) return result;
            return NumberHelper.StockNumberFormat(result, mode, minVolume);
        }

        public static long GetEntrustNum(int marketNo, int stockType, int direction, long amount, StockNumberMode mode, string blockType)
        {
            return GetEntrustNum(GetMinEntrustNum(marketNo.ToString(), stockType.ToString(), direction.ToString(), blockType), direction, 0, amount, mode);
        }

        /// <summary>委托数量：按最小单位取整，调用方要求时（limitByRemain）不超过剩余（指令修改传入原数量，不以其为上限）</summary>
        public static long GetEntrustNum(int marketNo, int stockType, int direction, long remain, long amount, string blockType, StockNumberMode mode, bool limitByRemain = false, bool allowOdd = false)
        {
            int minVolume = GetMinEntrustNum(marketNo.ToString(), stockType.ToString(), direction.ToString(), blockType);
            long result = limitByRemain && remain >= 0 && amount > remain ? remain : amount;
            return allowOdd && result == remain ? result : NumberHelper.StockNumberFormat(result, mode, minVolume);
        }

        /// <summary>委托数量（卖出不超过可用，买入不超过剩余）</summary>
        public static long GetEntrustNumNew(int minVolume, int direction, long available, long remain, long amount, StockNumberMode mode, bool oddAllowed = false)
        {
            long result = amount;
            if (remain >= 0 && result > remain) result = remain;
            if (!IsBuyDirection(direction) && available >= 0 && result > available) result = available;
            if (oddAllowed && (result == remain || result == available)) return result;
            return NumberHelper.StockNumberFormat(result, mode, minVolume);
        }

        public static long GetEntrustNumNew(int marketNo, int stockType, int direction, long available, long remain, long amount, string blockType, StockNumberMode mode, bool oddAllowed)
        {
            int minVolume = GetMinEntrustNum(marketNo.ToString(), stockType.ToString(), direction.ToString(), blockType);
            return GetEntrustNumNew(minVolume, direction, available, remain, amount, mode, oddAllowed);
        }

        /// <summary>固收委托数量：不超过上限（0 为不限），按步长取整</summary>
        public static long GetFixedEntrustNum(int increment, int direction, long maxAmount, int amount, StockNumberMode mode, bool oddAllowed)
        {
            long result = amount;
            if (maxAmount > 0 && result > maxAmount) result = maxAmount;
            if (oddAllowed && result == maxAmount) return result;
            return NumberHelper.StockNumberFormat(result, mode == StockNumberMode.Complement ? StockNumberMode.Normal : mode, increment);
        }

        #endregion

        #region 价格

        private static double BidPrice(IQuotationCache q, int level)
        {
            switch (level) { case 1: return q.BidPrice1; case 2: return q.BidPrice2; case 3: return q.BidPrice3; case 4: return q.BidPrice4; case 5: return q.BidPrice5; default: return 0; }
        }

        private static double SalePrice(IQuotationCache q, int level)
        {
            switch (level) { case 1: return q.SalePrice1; case 2: return q.SalePrice2; case 3: return q.SalePrice3; case 4: return q.SalePrice4; case 5: return q.SalePrice5; default: return 0; }
        }

        private static bool QuoteUsable(IQuotationCache q) { return q != null && !q.IsNull(); }

        /// <summary>本方价：买取买 place 档，卖取卖 place 档；place 0 为最新价；无价时取最新价（fallback）</summary>
        public static double GetH5Price(IQuotationCache quotation, int direction, int place, bool fallback = false, int offsetTicks = 0)
        {
            if (!QuoteUsable(quotation)) return 0;
            double price = place == 0 ? quotation.LastPrice : (IsBuyDirection(direction) ? BidPrice(quotation, place) : SalePrice(quotation, place));
            if (NumberHelper.DoubleEqualZero(price) && fallback) price = quotation.LastPrice;
            if (NumberHelper.DoubleEqualZero(price) && fallback) price = quotation.PreClosePrice;
            return price;
        }

        /// <summary>对手方价：买取卖 place 档，卖取买 place 档</summary>
        public static double GetH5OppPlate(IQuotationCache quotation, int direction, int place, bool fallback = false)
        {
            if (!QuoteUsable(quotation)) return 0;
            double price = IsBuyDirection(direction) ? SalePrice(quotation, place) : BidPrice(quotation, place);
            if (NumberHelper.DoubleEqualZero(price) && fallback) price = quotation.LastPrice;
            return price;
        }

        /// <summary>最优价：界面上已有（输入）的当前价；没有当前价时取带入的价格</summary>
        public static double GetBestPrice(int priceType, double autoPrice, double currentPrice)
        {
            return NumberHelper.DoubleEqualZero(currentPrice) ? autoPrice : currentPrice;
        }

        /// <summary>按行情取价：mode 1 对手方、2 本方、3 最新、4 涨停、5 跌停；source 为档位；无价时用 defaultPrice</summary>
        public static double GetBestPrice(IQuotationCache quotation, int mode, int source, int direction, double defaultPrice)
        {
            if (!QuoteUsable(quotation)) return defaultPrice;
            int level = source <= 0 ? 1 : source;
            double price;
            switch (mode)
            {
                case 1: price = GetH5OppPlate(quotation, direction, level); break;
                case 2: price = GetH5Price(quotation, direction, level); break;
                case 3: price = quotation.LastPrice; break;
                case 4: price = quotation.UplimitedPrice; break;
                case 5: price = quotation.DownlimitedPrice; break;
                default: price = defaultPrice; break;
            }
            return NumberHelper.DoubleEqualZero(price) ? defaultPrice : price;
        }

        /// <summary>科创板保护价：买为对手一档上浮 2%（不超涨停），卖为下浮 2%（不低于跌停）；非科创板为最新价</summary>
        public static double GetKcbProtectPrice(string stockCode, int marketNo, IQuotationCache quotation, int direction)
        {
            if (!QuoteUsable(quotation)) return 0;
            double basePrice = GetH5OppPlate(quotation, direction, 1, true);
            if (!isKcbStock(stockCode, marketNo)) return basePrice;
            if (IsBuyDirection(direction))
            {
                double p = Math.Round(basePrice * 1.02, 2);
                return quotation.UplimitedPrice > 0 ? Math.Min(p, quotation.UplimitedPrice) : p;
            }
            double s = Math.Round(basePrice * 0.98, 2);
            return quotation.DownlimitedPrice > 0 ? Math.Max(s, quotation.DownlimitedPrice) : s;
        }

        /// <summary>策略价：价格方式 '1' 对手一档、'2' 本方一档、'3' 最新价，再加偏移；其他为委托价</summary>
        public static double GetStrategyPrice(int direction, char priceMode, double price, int place, IQuotationCache quotation, char quotePriceType, double offset)
        {
            double basePrice;
            switch (priceMode)
            {
                case '1': basePrice = GetH5OppPlate(quotation, direction, place <= 0 ? 1 : place, true); break;
                case '2': basePrice = GetH5Price(quotation, direction, place <= 0 ? 1 : place, true); break;
                case '3': basePrice = QuoteUsable(quotation) ? quotation.LastPrice : 0; break;
                default: return price;
            }
            return basePrice + (IsBuyDirection(direction) ? offset : -offset) / 100;
        }

        #endregion
    }
}

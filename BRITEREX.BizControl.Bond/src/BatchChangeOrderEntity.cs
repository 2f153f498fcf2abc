/*
 * Holds the values for one order in a batch modification: the security, market and direction, the
 * quote mode, type, price and amount, and the fund, asset and combination ids. Each property reads
 * and writes only its own private field, with no validation or conversion, so fields can be set in
 * any order and keep their defaults (0, null, '\0', 0.0) until assigned.
 */
namespace BRITEREX.BizControl.Bond {
    /// <summary>
    /// 批量修改. 实体类
    /// </summary>
    public class BatchChangeOrderEntity {
        #region 申报价格, 申报方向, 报价方式, 市场
        /// <summary>
        /// The batch and serial numbers are plain ints with no range check, and both stay 0 until
        /// set.
        /// </summary>
        private int mEntrustBatchlNo;
        /// <summary>
        /// 委托批次号
        /// </summary>
        public int EntrustBatchlNo {
            get { return mEntrustBatchlNo; }
            set { mEntrustBatchlNo = value; }
        }
        private int mEntrustSerialNo;
        /// <summary>
        /// 委托流水号
        /// </summary>
        public int EntrustSerialNo {
            get { return mEntrustSerialNo; }
            set { mEntrustSerialNo = value; }
        }
        private string mReportCode;
        /// <summary>
        /// 证券代码
        /// </summary>
        public string ReportCode {
            get { return mReportCode; }
            set { mReportCode = value; }
        }
        private string mStockName;
        /// <summary>
        /// 证券名称
        /// </summary>
        public string StockName {
            get { return mStockName; }
            set { mStockName = value; }
        }
        private int mMarketNo;
        /// <summary>
        /// 交易市场
        /// </summary>
        public int MarketNo {
            get { return mMarketNo; }
            set { mMarketNo = value; }
        }
        private int mEntrustDirection;
        /// <summary>
        /// 委托方向
        /// </summary>
        public int EntrustDirection {
            get { return mEntrustDirection; }
            set { mEntrustDirection = value; }
        }
        /// <summary>
        /// The quote mode is a string, so it may be null, while the quote type stored just below is
        /// a single char that defaults to '\0'.
        /// </summary>
        private string mEntrustPriceMode;
        /// <summary>
        /// 报价方式
        /// </summary>
        public string EntrustPriceMode {
            get { return mEntrustPriceMode; }
            set { mEntrustPriceMode = value; }
        }
        private char mEntrustPriceType;
        /// <summary>
        /// 报价类型
        /// </summary>
        public char EntrustPriceType {
            get { return mEntrustPriceType; }
            set { mEntrustPriceType = value; }
        }
        /// <summary>
        /// Price and amount are doubles, so a value such as 100.1 is stored only approximately,
        /// while whole quantities such as 100 stay exact.
        /// </summary>
        private double mEntrustPrice;
        /// <summary>
        /// 申报价格
        /// </summary>
        public double EntrustPrice {
            get { return mEntrustPrice; }
            set { mEntrustPrice = value; }
        }
        private double mEntrustAmount;
        /// <summary>
        /// 委托数量
        /// </summary>
        public double EntrustAmount {
            get { return mEntrustAmount; }
            set { mEntrustAmount = value; }
        }
        /// <summary>
        /// The fund, asset and combination ids are independent ints, and nothing here checks that
        /// they refer to one another.
        /// </summary>
        private int mFundId;
        /// <summary>
        /// 基金 Id
        /// </summary>
        public int FundId {
            get { return mFundId; }
            set { mFundId = value; }
        }
        private int mAssetId;
        /// <summary>
        /// 单元 Id
        /// </summary>
        public int AssetId {
            get { return mAssetId; }
            set { mAssetId = value; }
        }
        private int mCombiId;
        /// <summary>
        /// 组合 Id
        /// </summary>
        public int CombiId { 
            get { return mCombiId; } 
            set { mCombiId = value; } 
        }
        #endregion
    }
}

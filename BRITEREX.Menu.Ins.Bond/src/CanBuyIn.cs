/*
 * A plain mutable carrier of request fields: integer identifiers for company, operator, fund,
 * asset, combination, direction and market, plus a price and a report code. Each field is exposed
 * through a property over its own backing field, with no checks on set.
 */
using BRITEREX.BizControl.Bond;

namespace BRITEREX.Menu.Ins.Bond
{
    public class CanBuyIn
    {
        private int _CompanyNo;
        public int CompanyNo
        {
            get { return _CompanyNo; }
            set { _CompanyNo = value; }
        }

        private int _OperatorNo;
        public int OperatorNo
        {
            get { return _OperatorNo; }
            set { _OperatorNo = value; }
        }

        private int _FundId;
        public int FundId
        {
            get { return _FundId; }
            set { _FundId = value; }
        }

        private int _AssetId;
        public int AssetId
        {
            get { return _AssetId; }
            set { _AssetId = value; }
        }

        private int _CombiId;
        public int CombiId
        {
            get { return _CombiId; }
            set { _CombiId = value; }
        }

        private int _EntrustDirection;
        public int EntrustDirection
        {
            get { return _EntrustDirection; }
            set { _EntrustDirection = value; }
        }

        /// <summary>
        /// Stored as a double, so the price keeps binary floating-point precision, and no rounding
        /// or range check is applied when it is assigned.
        /// </summary>
        private double _Price;
        public double Price
        {
            get { return _Price; }
            set { _Price = value; }
        }
       
        /// <summary>
        /// This is a reference type, so it stays null until a caller assigns it, while the integer
        /// fields default to zero.
        /// </summary>
        private string _ReportCode;
        public string ReportCode
        {
            get { return _ReportCode; }
            set { _ReportCode = value; }
        }

        private int _MarketNo;
        public int MarketNo
        {
            get { return _MarketNo; }
            set { _MarketNo = value; }
        }
    }
}

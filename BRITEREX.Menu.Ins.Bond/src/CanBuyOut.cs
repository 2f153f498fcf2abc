/*
 * A plain result carrier that pairs a security code and an available quantity for a combination
 * with an error number, an error path and an error message. Each property reads and writes its
 * backing field directly.
 */
using BRITEREX.BizControl.Bond;

namespace BRITEREX.Menu.Ins.Bond
{
    public class CanBuyOut
    {
        private string _StockCodeEx;
        public string StockCodeEx
        {
            get { return _StockCodeEx; }
            set { _StockCodeEx = value; }
        }

        /// <summary>
        /// Held as a long, so quantities beyond the int range used by the other numeric fields
        /// still fit.
        /// </summary>
        private long _AvailableAmount;
        public long AvailableAmount
        {
            get { return _AvailableAmount; }
            set { _AvailableAmount = value; }
        }

        private int _CombiId;
        public int CombiId
        {
            get { return _CombiId; }
            set { _CombiId = value; }
        }

        private int _ErrorNo;
        public int ErrorNo
        {
            get { return _ErrorNo; }
            set { _ErrorNo = value; }
        }

        private string _ErrorPathinfo;
        public string ErrorPathinfo
        {
            get { return _ErrorPathinfo; }
            set { _ErrorPathinfo = value; }
        }

        private string _ErrorInfo;
        public string ErrorInfo
        {
            get { return _ErrorInfo; }
            set { _ErrorInfo = value; }
        }
    }
}

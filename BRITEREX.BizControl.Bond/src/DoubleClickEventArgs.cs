/*
 * Event data for a double-click, carrying a report code, market number, asset id and combi id as
 * plain read-write properties.
 */
using System;

namespace BRITEREX.BizControl.Bond
{
    public class DoubleClickEventArgs : EventArgs
    {
        /// <summary>
        /// Stays null until ReportCode is set, while the three int fields default to zero.
        /// </summary>
        private string reportCode;
        private int marketNo;
        private int assetId;
        private int combiId;

        public string ReportCode
        {
            get { return reportCode; }
            set { reportCode = value; }
        }

        public int MarketNo
        {
            get { return marketNo; }
            set { marketNo = value; }
        }

        public int AssetId
        {
            get { return assetId; }
            set { assetId = value; }
        }

        public int CombiId
        {
            get { return combiId; }
            set { combiId = value; }
        }
    }
}

/*
 * A plain property bag for batch serial number, instruction, stock, market, direction and fund
 * identifiers; it neither derives from EventArgs nor has behaviour.
 */
namespace BRITEREX.BizControl.Bond
{
    public class FairInsDoubleClickEventArgs
    {
        public int BatchSerialNo { get; set; }

        public int InsId { get; set; }

        public int InsStockID { get; set; }

        public string StockCode { get; set; }

        public int MarketNo { get; set; }

        public int EntrustDirectID { get; set; }

        /// <summary>
        /// 组合ID
        /// </summary>
        public int FundId { get; set; }
    }
}

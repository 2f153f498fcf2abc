// Stand-in for the deal-import rows of the client framework (namespace BRITEREX; the real client library is not
// available): what the import reads from a file and what comes back per row.
namespace BRITEREX
{
    /// <summary>成交导入行</summary>
    public class DataImportEntity
    {
        public int InsId { get; set; }
        public int InsStockID { get; set; }
        public double DealNum { get; set; }
        public double InsPrice { get; set; }
        /// <summary>处理标志（-1 未处理）</summary>
        public int DealFlag { get; set; }
        public int InnerRemark { get; set; }
    }

    /// <summary>成交导入结果行（交易服务的指令成交录入结果）</summary>
    public class DataImportOutEntity
    {
        public DataImportOutEntity(BRITEREX.Service.EQ.jy_oimport_insdealinforesult result)
        {
            InsId = result.InsId;
            InsStockID = result.InsStockId;
            DealNum = result.DealAmount;
            InsPrice = result.DealPrice;
            ErrorNo = result.ErrorNo;
            ErrorInfo = result.ErrorInfo;
        }

        public int InsId { get; set; }
        public int InsStockID { get; set; }
        public double DealNum { get; set; }
        public double InsPrice { get; set; }
        /// <summary>处理标志（本批的录入标志）</summary>
        public int DealFlag { get; set; }
        public int ErrorNo { get; set; }
        public string ErrorInfo { get; set; }
    }
}

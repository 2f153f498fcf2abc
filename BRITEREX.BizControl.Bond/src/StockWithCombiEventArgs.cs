using System;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 与某个组合相关的股票参数
    /// </summary>
     public class StockWithCombiEventArgs:EventArgs
    {
         /// <summary>
        /// 组合Id
        /// </summary>
         public int CombiId { get; set; }
         /// <summary>
        /// 市场编号
        /// </summary>
         public int MarketNo { get; set; }
         /// <summary>
        /// 股票代码
        /// </summary>
         public string StockCode { get; set; }
    }
}

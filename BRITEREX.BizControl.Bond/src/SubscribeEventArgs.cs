using System;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 订阅股票行情所用到的参数
    /// </summary>
   public  class SubscribeEventArgs:EventArgs
    {
        /// <summary>
        /// 股票代码
        /// </summary>
        public string StockCode { get; set; }
        /// <summary>
        /// 市场编号
        /// </summary>
        public int MarketNo { get; set; }
        /// <summary>
        /// 格式化对象
        /// </summary>
       public string Formatting { get; set; }
    }
}

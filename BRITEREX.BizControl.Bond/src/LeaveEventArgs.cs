using System;
using BRITEREX.Cache;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 交易代码离开事件实参
    /// </summary>
    public class LeaveEventArgs: EventArgs 
    {
        #region Property
        /// <summary>
        /// 证券缓存
        /// </summary>
        public IStockCache StockCache { get; set; }

        /// <summary>
        /// 交易方向
        /// </summary>
        public int EntrustDirect { get; set; }

        /// <summary>
        /// 是否是交易指令添加
        /// </summary>
        public bool isInsTrade { get; set; }

        /// <summary>
        /// 成交价格
        /// </summary>
        public double InsPrice { get; set; }
        #endregion

        #region LeaveEventArgs 构造函数
        /// <summary>
        /// 交易代码离开事件实参
        /// </summary>
        public LeaveEventArgs()
        {

        }
        #endregion
    }
}

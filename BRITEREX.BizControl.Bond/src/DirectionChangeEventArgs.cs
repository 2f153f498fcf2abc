using System;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 方向改变传入的事件参数
    /// </summary>
    public class DirectionChangeEventArgs:EventArgs
    {
        /// <summary>
        /// 方向
        /// </summary>
        public int Direction { get; set; }
    }
}

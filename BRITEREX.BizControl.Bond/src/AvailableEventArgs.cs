/*
 * Carries a list of available-fund display entries from the position portfolio to event handlers.
 */
using System;
using System.Collections.Generic;

using BRITEREX.EquityCommon;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 持仓组合传出的事件参数
    /// </summary>
    public class AvailableEventArgs : EventArgs
    {
        public AvailableEventArgs()
        {
            // Starts empty, so handlers can append without a null check; the setter can still
            // replace it.
            AvailableInfos = new List<AvailableShow>();
        }
        /// <summary>
        /// 当前资金的信息
        /// </summary>
        public List<AvailableShow> AvailableInfos { get; set; }
    }
}

using System;
using BRITEREX.EquityCommon;
using BRITEREX.BizControlWF.GridControls;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// Filter source for the order panel; it mirrors the deal panel view and adds PriceType and
    /// ShowPendingField. BeginUpdate and EndUpdate must be paired so that refreshing resumes.
    /// </summary>
    interface ISpotEntrustPanelView
    {
        /// <summary>
        /// 数据处理过程出错的提示
        /// </summary>
        /// <param name="exception"></param>
        void OnError(Exception exception);

        /// <summary>
        /// 刷新视图
        /// </summary>
        void RefreshViewNow();
        
        /// <summary>
        /// 启动视图；
        /// 禁止视图刷新
        /// </summary>
         void BeginUpdate();

        /// <summary>
        /// 恢复视图刷新；
        /// 恢复视图刷新
        /// </summary>
         void EndUpdate();

        /// <summary>
        /// 证券过滤条件
        /// </summary>
        InsFilter InsFilter { get; }

        /// <summary>
        /// 交易面板的策略过滤条件
        /// </summary>
        StrategyFilter StrategyFilter { get; }

        /// <summary>
        /// 债券ID
        /// </summary>
        int InsId { get; }
      

        /// <summary>
        /// 债券交易方案
        /// </summary>
        string ShcemeCode { get;}

        /// <summary>
        /// 报价代码
        /// </summary>
        string ReportCode { get; }

        /// <summary>
        /// 交易方案菜单编号列表
        /// </summary>
        string MenuIdList { get; }

        /// <summary>
        /// 交易场所编号
        /// </summary>
        int MarketNo { get;  }

        /// <summary>
        /// 交易方向，多个方向逗号分隔；为空则忽略之
        /// </summary>
        string EntrustDirect { get; }

        /// <summary>
        /// 委托状态
        /// </summary>
        string Status { get;  }

        /// <summary>
        /// 查询统计模式
        /// </summary>
        EntrustSumMode SumMode { get; }

        /// <summary>
        /// 委托状态过滤条件
        /// </summary>
        EntustStatusFilter StatusFilter { get; }

        /// <summary>
        /// 策略面板中选中的价格类型
        /// </summary>
        char PriceType { get;  }

        /// <summary>
        /// 待报买入卖出数量是否显示
        /// </summary>
        bool ShowPendingField { get; }
    }
}

using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.ThemeWF.Skin;
using System;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 委托面板的一行数据，用于绑定界面显示
    /// </summary>
    public interface IAllEntrustViewEntity : ITreeModelForEquity
    {
        #region ITreeModel三个
        /// <summary>
        /// 本行数据的主键
        /// </summary>
        string PrimaryKey { get; }
        /// <summary>
        /// 本行数据的父级主键
        /// </summary>
        string ParentKey { get; }
        /// <summary>
        /// 本行数据是否已加载子级.
        /// </summary>
        bool hasLoadChildren { get; set; }
        #endregion

        /// <summary>
        /// 批次号
        /// </summary>
        [TreeColumnWidth(100)]
        [TreeColumnFont(true)]
        int BatchSerialNo { get; }
        /// <summary>
        /// 委托单号
        /// </summary>
        [TreeColumnWidth(100)]
        int EntrustId { get; }
        /// <summary>
        /// 基金名称（投资组合id）
        /// </summary>
        [TreeColumnWidth(120)]
        string FundName { get; }
        /// <summary>
        /// 组合名称
        /// </summary>
        [TreeColumnWidth(120)]
        [TreeColumnShowSupportComboFloor(false)]
        string AssetName { get; }
        /// <summary>
        /// 产品名称
        /// </summary>
        [TreeColumnWidth(120)]
        [TreeColumnShowSupportComboFloor(true)]
        string CombiName { get; }
        /// <summary>
        /// 场次
        /// </summary>
        [TreeColumnWidth(100)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.CollGrayColor)]
        string ReportCode { get; }
        /// <summary>
        /// 市场编号
        /// </summary>
        int MarketNo { get; }
        /// <summary>
        /// 买卖方向整型值
        /// </summary>
        [TreeColumnWidth(100)]
        int EntrustDirect { get; }
        /// <summary>
        /// 买卖方向
        /// </summary>
        [TreeColumnWidth(100)]
        [TreeEntrustDirectionCellColor("EntrustDirect")]
        string EntrustDirection { get; }
        /// <summary>
        /// 证券名称
        /// </summary>
        [TreeColumnWidth(120)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.TextNameColor)]
        string StockName { get; }
        /// <summary>
        /// 委托价格
        /// </summary>
        [TreeColumnWidth(100)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.TextPriceColor)]
        [TreeCellMoneyDisplayStyle(MoneyShowStyle.FormatShow, "EntrustPriceScale")]
        double EntrustPrice { get; }
        /// <summary>
        /// 委托数量
        /// </summary>
        [TreeColumnWidth(100)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.TextAmountColor)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N0}")]
        [TreeColumnFont(true)]
        double EntrustAmount { get; }
        /// <summary>
        /// 成交数量
        /// </summary>
        [TreeColumnWidth(100)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.TextAmountColor)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N0}")]
        [TreeColumnFont(true)]
        double DealAmount { get; }
        /// <summary>
        /// 剩余数量
        /// </summary>
        [TreeColumnWidth(100)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.TextAmountColor)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N0}")]
        [TreeColumnFont(true)]
        double PendingNum { get; }
        /// <summary>
        /// 委托金额
        /// </summary>
        [TreeColumnWidth(100)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.TextMoneyColor)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N2}")]
        [TreeColumnFont(true)]
        double EntrustBalance { get; }
        /// <summary>
        /// 成交金额
        /// </summary>
        [TreeColumnWidth(100)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.TextMoneyColor)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N2}")]
        [TreeColumnFont(true)]
        double DealBalance { get; }
        /// <summary>
        /// 成交均价
        /// </summary>
        [TreeColumnWidth(100)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.TextPriceColor)]
        [TreeCellMoneyDisplayStyle(MoneyShowStyle.FormatShow, "AvgScacle")]
        double DealAvgPrice { get; }
        /// <summary>
        /// 百分比，成交数量比例
        /// </summary>
        [TreeColumnWidth(85, 85)]
        [TreeColumnProgressBar(true, 0, 100)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:P2}")]
        [TreeColumnFont(true)]
        int DealRatio { get; }
        /// <summary>
        /// 委托状态
        /// </summary>
        [TreeColumnWidth(100)]
        string Status { get; }
        /// <summary>
        /// 状态的字母化显示
        /// </summary>
        [TreeColumnWidth(100)]
        char StatusImage { get; }
        /// <summary>
        /// 价格类型(AMF专用)
        /// </summary>
        [TreeColumnWidth(100)]
        string Pricetype { get; }
        /// <summary>
        /// 委托时间
        /// </summary>
        [TreeColumnWidth(100)]
        string EntrustTime { get; }
        /// <summary>
        /// 方案编号
        /// </summary>
        [TreeColumnWidth(100)]
        [TreeColumnFont(true)]
        string SchemeNo { get; }
        /// <summary>
        /// 备注
        /// </summary>
        [TreeColumnWidth(100)]
        string Note { get; }
        /// <summary>
        /// 合约编号
        /// </summary>
        [TreeColumnWidth(100)]
        int InsId { get; }
        /// <summary>
        /// 债券交易类型(X-询价；Y-对话报价；D-请求报价方式)
        /// </summary>
        [TreeColumnWidth(100)]
        string BoardBlockType { get; }
        /// <summary>
        /// 产品名称
        /// </summary>
        [TreeColumnWidth(120)]
        [TreeColumnShowSupportComboFloor(false)]
        string TargetAssetName { get; }
        /// <summary>
        /// 产品名称
        /// </summary>
        [TreeColumnWidth(120)]
        [TreeColumnShowSupportComboFloor(true)]
        string TargetCombiName { get; }
        /// <summary>
        /// 现金类别
        /// </summary>
        [TreeColumnWidth(100)]
        string CashType { get; }
        /// <summary>
        /// 联系人
        /// </summary>
        [TreeColumnWidth(80)]
        string LinkMan { get; }
        /// <summary>
        /// 联系电话
        /// </summary>
        [TreeColumnWidth(80)]
        string PhoneNo { get; }
        /// <summary>
        /// 交易对手
        /// </summary>
        [TreeColumnWidth(80)]
        string RivalSeat { get; }
        /// <summary>
        /// 成交回报，内容不详
        /// </summary>
        [TreeColumnWidth(80)]
        string EngagedNo { get; }
        /// <summary>
        /// 内容不详 总线-对手交易商
        /// </summary>
        [TreeColumnWidth(80)]
        string RivalTradercode { get; }
        /// <summary>
        /// 内容不详 总线-本方交易商
        /// </summary>
        [TreeColumnWidth(80)]
        string RivalStockholderId { get; }
        /// <summary>
        /// 价格小数位数
        /// </summary>
        [TreeBrowsable(false)]
        int EntrustPriceScale { get; }
        /// <summary>
        /// 均价小数位数
        /// </summary>
        [TreeBrowsable(false)]
        int AvgScacle { get; }
        /// <summary>
        /// 交易编码
        /// </summary>
        [TreeColumnWidth(240)]
        string CompactNo { get; }


        /// <summary>
        /// 报价方式类型描述
        /// </summary>
        [TreeColumnWidth(133)]
        string SzBondTradeMethod { get; }

        /// <summary>
        /// SAC合约号
        /// </summary>
        [TreeColumnWidth(133)]
        string Orderid { get; }

        /// <summary>
        /// 深交所-对手交易商
        /// </summary>
        [TreeColumnWidth(133)]
        string RivalCompany { get; }

        /// <summary>
        /// 深交所-对手交易员
        /// </summary>
        [TreeColumnWidth(133)]
        string RivalTrader { get; }
    }

    /// <summary>
    /// 交易-委托. 的列表部分视图窗口接口.
    /// </summary>
    internal interface IAllEntrustPanelView
    {
        /// <summary>
        /// 刷新UI数据
        /// </summary>
        void RefreshViewNow();

        /// <summary>
        /// 执行刷新行为时调用，用于挂接异常处理，以及设置UI进度条等
        /// </summary>
        /// <param name="exception"></param>
        void OnError(Exception exception);

        /// <summary>
        /// 批量刷新UI数据前调用
        /// </summary>
        void BeginUpdate();

        /// <summary>
        /// 批量刷新UI数据后调用
        /// </summary>
        void EndUpdate();

        /// <summary>
        /// 获取成交的过滤条件. 实现本接口应当返回实际条件.
        /// </summary>
        InsFilter InsFilter { get; }
        /// <summary>
        /// 获取成交的过滤条件. 实现本接口应当返回实际条件.
        /// </summary>
        StrategyFilter StrategyFilter { get; }
        /// <summary>
        /// 获取成交的过滤条件. 实现本接口应当返回实际条件.
        /// </summary>
        int InsId { get; }
        /// <summary>
        /// 获取成交的过滤条件. 实现本接口应当返回实际条件.
        /// </summary>
        string ShcemeCode { get; }
        /// <summary>
        /// 获取成交的过滤条件. 实现本接口应当返回实际条件.
        /// </summary>
        string ReportCode { get; }
        /// <summary>
        /// 获取成交的过滤条件. 实现本接口应当返回实际条件.
        /// </summary>
        string MenuIdList { get; }
        /// <summary>
        /// 获取成交的过滤条件. 实现本接口应当返回实际条件.
        /// </summary>
        int MarketNo { get; }
        /// <summary>
        /// 获取成交的过滤条件. 实现本接口应当返回实际条件.
        /// </summary>
        string EntrustDirect { get; }
        /// <summary>
        /// 获取成交的过滤条件. 实现本接口应当返回实际条件.
        /// </summary>
        string Status { get; }
        /// <summary>
        /// 获取成交的过滤条件. 实现本接口应当返回实际条件.
        /// </summary>
        EntrustSumMode SumMode { get; }

        /// <summary>
        /// 获取做多的过滤条件，展示成交实现本接口应当返回实际条件.
        /// </summary>
        EntustStatusFilter StatusFilter { get; }

        /// <summary>
        /// 获取做多的过滤条件，委托查询实现本接口应当返回实际条件.
        /// </summary>
        char PriceType { get; }

        /// <summary>
        /// 显示委托增加字段
        /// </summary>
        bool ShowPendingField { get;}
    }
}

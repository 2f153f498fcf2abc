using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.ThemeWF.Skin;
using System;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 成交面板的一行数据，用于绑定界面显示
    /// </summary>
    public interface IAllDealViewEntity : ITreeModelForEquity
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
        /// 成交编号(格式化)
        /// </summary>
        [TreeColumnWidth(100)]
        string DealNo { get; }
        /// <summary>
        /// 成交编号(整型)
        /// </summary>
        int DealNoInt { get; }
        /// <summary>
        /// 成交时间
        /// </summary>
        [TreeColumnWidth(100)]
        string DealTime { get; }
        /// <summary>
        /// 证券代码
        /// </summary>
        [TreeColumnWidth(100)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.CollGrayColor)]
        string StockCode { get; }
        /// <summary>
        /// 简称/合约名称
        /// </summary>
        [TreeColumnWidth(120)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.TextNameColor)]
        string StockName { get; }
        /// <summary>
        /// 方向整型值，用于展示颜色
        /// </summary>
        [TreeColumnWidth(100)]
        [EntrustDirectionCellColor]
        int EntrustDirect { get; }
        /// <summary>
        /// 买卖方向(交易方向)
        /// </summary>
        [TreeColumnWidth(100)]
        [TreeEntrustDirectionCellColor("EntrustDirect")]
        string EntrustDirection { get; } 
        /// <summary>
        /// 成交价格
        /// </summary>
        [TreeColumnWidth(100)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.TextPriceColor)]
        [TreeCellMoneyDisplayStyle(MoneyShowStyle.FormatShow, "Scacle")]
        double DealPrice { get; }
        /// <summary>
        /// 成交数量
        /// </summary>
        [TreeColumnWidth(100)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.TextAmountColor)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N0}")]
        double DealNum { get; }
        /// <summary>
        /// 成交金额
        /// </summary>
        [TreeColumnWidth(100)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.TextMoneyColor)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N2}")]
        double DealBalance { get; }
        /// <summary>
        /// 委托编号
        /// </summary>
        [TreeColumnWidth(100)]
        string EntrustNo { get; }
        /// <summary>
        /// 委托批号
        /// </summary>
        [TreeColumnWidth(100)]
        string EntrustBatchNo { get; }
        /// <summary>
        /// 合约编号
        /// </summary>
        [TreeColumnWidth(100)]
        string InsID { get; }
        /// <summary>
        /// 基金id(投资组合id)
        /// </summary>
        [TreeColumnWidth(100)]
        int FundId { get; }
        /// <summary>
        /// 组合id
        /// </summary>
        [TreeColumnWidth(100)]
        [TreeColumnShowSupportComboFloor(false)]
        int AssetId { get; }
        /// <summary>
        ///产品ID
        /// </summary>
        [TreeColumnWidth(100)]
        [TreeColumnShowSupportComboFloor(true)]
        int CombiId { get; }
        /// <summary>
        /// 基金名称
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
        /// 市场编号
        /// </summary>
        [TreeColumnWidth(100)]
        int MarketNo { get; }
        /// <summary>
        /// 市场
        /// </summary>
        [TreeColumnWidth(100)]
        string MarketName { get; }
        /// <summary>
        /// 手续费合计
        /// </summary>
        [TreeColumnColor(OSkinManager.ColorSetEnum.TextMoneyColor)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N2}")]
        double TotalFee { get; }
        /// <summary>
        /// 板块类别
        /// </summary>
        [TreeColumnWidth(100)]
        string BoardBlockType { get; }
        /// <summary>
        /// 现金类别
        /// </summary>
        [TreeColumnWidth(100)]
        string CashType { get; }
        /// <summary>
        /// 价格小数位数
        /// </summary>
        [TreeBrowsable(false)]
        int Scacle { get; }
        /// <summary>
        /// 成交合同号
        /// </summary>
        [TreeColumnWidth(240)]
        string CompactNo { get; }
    }

    /// <summary>
    /// 交易-成交. 的列表部分视图窗口接口.
    /// </summary>
    internal interface IAllDealPanelView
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
    }
}

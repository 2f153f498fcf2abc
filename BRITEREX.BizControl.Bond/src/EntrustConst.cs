using System.ComponentModel;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 汇总方式.
    /// </summary>
    public enum EntrustSumMode
    {
        /// <summary>
        /// 代码、行情
        /// </summary>
        StockAndMarketNo,

        /// <summary>
        /// 按成交序号.
        /// </summary>
        EntrustSerialNo,

        /// <summary>
        /// 批号.
        /// </summary>
        EntrustBatchNo,
        /// <summary>代码+交易方向.</summary>
        StockAndEntrustDirection,
        /// <summary>UI上用到的组合汇总条件”报告名+交易方向+基金“</summary>
        FundIdAndReportCodeAndEntrustDirect,
        /// <summary>未明确表明汇总按什么，界面上无相应汇总方式</summary>
        None,
    }

    /// <summary>
    /// 撤单清空方式.
    /// </summary>
    public enum CancelOrder
    {
        /// <summary>
        /// 全部清空.
        /// </summary>
        全部清空 = 1,

        /// <summary>
        /// 全部不清空.
        /// </summary>
        全部不清空 = 2,

        /// <summary>
        /// 按参数清空.
        /// </summary>
        按参数清空 = 3
    }

    /// <summary>
    /// 交易方向.
    /// </summary>
    public enum EntrustDirctionSelect
    {
        /// <summary>
        /// No member here has an explicit value, so each takes its position: Buy is 0, Sell is 1,
        /// BondBuy is 2 and BondSell is 3. Inserting or reordering members shifts those numbers for
        /// any caller that stores or casts them, so add new members only at the end. Zero also
        /// makes Buy the default of an unset field of this type.
        /// </summary>
        Buy, 
        Sell,
        /// <summary>
        /// The bond directions follow the plain buy and sell pair rather than sitting beside them.
        /// Code that tells the two groups apart by value sees Buy and Sell as 0 and 1, and BondBuy
        /// and BondSell as 2 and 3.
        /// </summary>
        BondBuy,
        BondSell
    }

    /// <summary>
    /// 操作模式.
    /// </summary>
    public enum EditMode
    {
        /// <summary>
        /// 新建.
        /// </summary>
        NewMode = 0,

        /// <summary>
        /// 修改.
        /// </summary>
        ModifyMode = 1
    }

    /// <summary>
    /// The members have explicit values, so they can be stored or compared as integers; keep them
    /// fixed. Zero is 可执行, which means an unset ConfirmType field or a default(ConfirmType) reads
    /// as executable rather than blocked. Anything that holds this type before a result is known
    /// should keep that in mind, and any new member should take a value other than zero.
    /// </summary>
    public enum ConfirmType
    {
        /// <summary>
        /// 无结果（提示列为空）：与可执行同值，未设结果的行即可执行
        /// </summary>
        None = 0,
        /// <summary>
        /// 可执行
        /// </summary>
        可执行 = 0,
        /// <summary>
        /// 触犯风控
        /// </summary>
        触犯风控 = 1,
        /// <summary>
        /// 不可执行
        /// </summary>
        不可执行 = 2
    }

    /// <summary>
    /// 委托状态下拉菜单选项（用于筛选）
    /// </summary>
    public enum EntustStatusFilter
    {
        /// <summary>全部</summary>
        全部 = 0,
        /// <summary>未成</summary>
        未成 = 1,
        /// <summary>已成</summary>
        已成 = 2,
        /// <summary>已撤</summary>
        已撤 = 3,
        /// <summary>废单</summary>
        废单 = 4
    }
    
    #region 基础界面上方委托参数
    /// <summary>
    /// 价格类型
    /// </summary>
    public enum AdvancePriceType
    {
        /// <summary>
        /// 盘口价
        /// </summary>
        盘口价 = 1,
        /// <summary>
        /// 指定价
        /// </summary>
        指定价 = 2,
        /// <summary>
        /// 最新价
        /// </summary>
        最新价 = 3,
        /// <summary>
        /// 挂单价
        /// </summary>
        挂单价 = 4,
        /// <summary>
        /// 任意价
        /// </summary>
        任意价 = 5,
        /// <summary>
        /// 市价
        /// </summary>
        市价 = 6
    }

    /// <summary>
    /// 价格类型参数
    /// </summary>
    public enum ComPriceTypeParam
    {
        /// <summary>
        /// 委买价-BuyPrice1
        /// </summary>
        BuyPrice1,
        /// <summary>
        /// 委卖价-SellPrice1
        /// </summary>
        SellPrice1,
        /// <summary>
        /// 最新价.
        /// </summary>
        NewPrice
    }

    /// <summary>
    /// 委托数量类型
    /// </summary>
    public enum EntrustAmountType
    {
        /// <summary>
        /// "全部"
        /// </summary>
        [Description("全部")]
        全部 = 1,
        /// <summary>
        /// "1/2"
        /// </summary>
        [Description("1/2")]
        二分之一 = 2,
        /// <summary>
        /// "1/3"
        /// </summary>
        [Description("1/3")]
        三分之一 = 3,
        /// <summary>
        /// "2/3"
        /// </summary>
        [Description("2/3")]
        三分之二 = 4
    }

    /// <summary>
    /// 默认光标位置
    /// </summary>
    public enum FocuseLocation 
    {
        /// <summary>
        /// 股票/代码
        /// </summary>
        Stock, 
        /// <summary>
        /// 价格
        /// </summary>
        Price, 
        /// <summary>
        /// 基金
        /// </summary>
        Fund
    }
    #endregion

    #region 委托管理默认排序枚举
    /// <summary>
    /// 清除盘口价格以及委托数量
    /// </summary>
    public enum ClearEntrustPanlParam
    {
        /// <summary>
        /// 清除价格数量
        /// </summary>
        AllClear,

        /// <summary>
        /// 只清除价格
        /// </summary>
        PriceNumClear,
        
        /// <summary>
        /// 均不清除
        /// </summary>
        NotClear
    }
    /// <summary>
    /// 公平竞价整手处理参数
    /// </summary>
    public enum FairEntrustOddParam
    {
        /// <summary>
        /// 四舍五入
        /// </summary>
        FourFiveRule,

        /// <summary>
        /// 超出整手部分舍去
        /// </summary>
        HasOddDelete,
        
        /// <summary>
        /// 超出整手部分补录
        /// </summary>
        HasOddAdd,
    }

    /// <summary>
    /// 可交易库存调整参数, 针对卖出和赎回回转交易
    /// </summary>
    public enum AvailableShortageOrderParam
    {
        /// <summary>
        /// 不足部分剔除
        /// </summary>
        FilterAvailableUnit,

        /// <summary>
        /// 不足部分补齐
        /// </summary>
        AdjustmentAvailableNum,
    }
    #endregion

    /// <summary>
    /// 比较方向.
    /// </summary>
    public enum CompareDirectionFlag
    {
        /// <summary>
        /// 大于.
        /// </summary>
        [Description(">")]
        大于 = 1,
        /// <summary>
        /// 小于.
        /// </summary>
        [Description("<")]
        小于 = 2,
        /// <summary>
        /// 大于等于.
        /// </summary>
        [Description("≥")]
        大于等于 = 3,
        /// <summary>
        /// 小于等于.
        /// </summary>
        [Description("≤")]
        小于等于 = 4
    }

    /// <summary>
    /// 常规委托类型
    /// </summary>
    public enum CommonAdvanceType
    {
        /// <summary>
        /// 手工单
        /// </summary>
        手工单 = 1,
        /// <summary>
        /// 自动单
        /// </summary>
        自动单 = 2,
        /// <summary>
        /// 价格单
        /// </summary>
        价格单 = 3
    }
}

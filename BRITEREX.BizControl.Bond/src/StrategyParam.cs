namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 策略委托价格模式
    /// </summary>
    public class StrategyPriceMode
    {
        /// <summary>
        /// 指定价格
        /// </summary>
        public const char CNS_1_指定价格 = '1';
        /// <summary>
        /// 行情价格
        /// </summary>
        public const char CNS_2_行情价格 = '2';
        /// <summary>
        /// 市价委托
        /// </summary>
        public const char CNS_3_市价委托 = '3';
    }

    /// <summary>
    /// 复杂委托委托数量模式
    /// </summary>
    public class StrategyOrderType
    {
        /// <summary>
        /// 固定数量
        /// </summary>
        public const char CNS_1_固定数量 = '1';

        /// <summary>
        /// 行情数量百分比
        /// </summary>
        public const char CNS_2_行情数量百分比 = '2';
        /// <summary>
        /// 市场成交量百分比
        /// </summary>
        public const char CNS_3_市场成交量百分比 = '3';
        /// <summary>
        /// 复杂委托之固定比例
        /// </summary>
        public const char CNS_4_固定比例 = '4';      
    }

    /// <summary> 
    /// 限价模式
    /// </summary>
    public class LimitPriceModel
    {
        /// <summary>
        /// 无
        /// </summary>
        public const int CNS_1_无 = 1;
        /// <summary>
        /// 固价
        /// </summary>
        public const int CNS_2_固定价 = 2;
        /// <summary>
        /// 昨收价比例，区分买卖
        /// </summary>
        public const int CNS_3_昨收价比例_区分买卖 = 3;
        /// <summary>
        /// 市均价比例，区分买卖
        /// </summary>
        public const int CNS_4_市均价比例_区分买卖 = 4;
        /// <summary>
        /// 昨收价比例，不区分买卖
        /// </summary>
        public const int CNS_5_昨收价比例_不区分买卖 = 5;
        /// <summary>
        /// 市均价比例，不区分买卖
        /// </summary>
        public const int CNS_6_市均价比例_不区分买卖 = 6;
        /// <summary>
        /// 涨跌停，区分买卖
        /// </summary>
        public const int CNS_7_涨跌停价_区分买卖 = 7;
    }

    /// <summary>
    /// 策略下单时间常量
    /// </summary>
    public class StrategyTime
    {
        /// <summary>
        /// 9:00:00 策略开始时间
        /// </summary>
        public const string CNS_9_策略开始事件 = "090000";
        /// <summary>
        /// 14:57:00 策略结束时间
        /// </summary>
        public const string CNS_15_策略结束事件 = "145700";  
    }


    /// <summary>
    /// Reference price for an order, keyed by a one-character string: "1" bid one, "2" ask one, "3"
    /// latest. PriceParamType covers the same three prices as 0-based ints, plus market price at 3,
    /// so a value from one set must be converted before it is used with the other; passing it
    /// across unchanged selects a different price.
    /// </summary>
    public class PriceParam
    {
        /// <summary>
        /// 买一价
        /// </summary>
        public const string CNS_1_买一价 = "1";
        /// <summary>
        /// 卖一价
        /// </summary>
        public const string CNS_2_卖一价 = "2";
        /// <summary>
        /// 最新价
        /// </summary>
        public const string CNS_3_最新价 = "3";
    }

    /// <summary>
    /// 价格参考类型
    /// </summary>
    public class PriceParamType
    {
        /// <summary>
        /// 买一价
        /// </summary>
        public const int CNS_0_买一价 = 0;
        /// <summary>
        /// 卖一价
        /// </summary>
        public const int CNS_1_卖一价 = 1;
        /// <summary>
        /// 最新价
        /// </summary>
        public const int CNS_2_最新价 = 2;
        /// <summary>
        /// 市价
        /// </summary>
        public const int CNS_3_市价 = 3;
    }

    /// <summary>
    /// 展示价格类型
    /// </summary>
    public class ShowPriceMode
    {
        /// <summary>
        /// 无
        /// </summary>
        public const int CNS_0_无 = 0;
        /// <summary>
        /// 申购价 转债价格区!=0(为0时为2) && 公司债价格区==0  高亮
        /// </summary>
        public const int CNS_1_申购价 = 1;
        /// <summary>
        /// 价格
        /// </summary>
        public const int CNS_3_价格 = 3;
        /// <summary>
        /// 回售价 转债价格区!=100显示
        /// </summary>
        public const int CNS_5_回售价 = 5;
        /// <summary>
        /// 配股价 国债价格区==0 高亮
        /// </summary>
        public const int CNS_6_配股价 = 6;
        /// <summary>
        /// 上海1字灰
        /// </summary>
        public const int CNS_7_上海1 = 7;
        /// <summary>
        /// 深圳0灰
        /// </summary>
        public const int CNS_8_深圳0 = 8;
        /// <summary>
        /// 上海100灰
        /// </summary>
        public const int CNS_9_上海100 = 9;
        /// <summary>
        /// 深圳1灰
        /// </summary>
        public const int CNS_10_深圳1 = 10;
        /// <summary>
        /// 上海0灰
        /// </summary>
        public const int CNS_11_上海0 = 11;
    }
}

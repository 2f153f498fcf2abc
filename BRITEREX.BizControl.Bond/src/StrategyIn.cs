using BRITEREX.EquityCommon;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 具体数值的入参和方法
    /// </summary>
    public class StrategyIn
    {
        /// <summary>
        /// 颗粒度：1：手；2：万元；
        /// </summary>
        public char NumMode { get; set; }

        /// <summary>
        /// 颗粒度——手        
        /// </summary>
        public int EachNum { get; set; }

        /// <summary>
        /// 颗粒度——万元        
        /// </summary>
        public double NumPercent { get; set; }

        /// <summary>
        /// H5类型：1、自由下单；2、预约下单         
        /// </summary>
        public char H5Type { get; set; }

        /// <summary>
        /// 提前量模式：1、点；2、价格            
        /// </summary>      
        public char OffsetMode { get; set; }

        /// <summary>
        /// 提前量——大小         
        /// </summary>       
        public double OffsetNum { get; set; }

        /// <summary>
        /// 交易时间——开始时间         
        /// </summary>
        public string StartTime { get; set; }

        /// <summary>
        /// 交易时间——结束时间        
        /// </summary>        
        public string EndTime { get; set; }

        /// <summary>
        /// 单步委托订单的时间窗口         
        /// </summary>
        public int ScanTick { get; set; }

        /// <summary>
        /// 价差模式   

        /// </summary>
        public char PriceMode { get; set; }

        /// <summary>
        /// 价格对价——价差大小      
        /// </summary>
        public double EachPrice { get; set; }

        /// <summary>
        /// 报价对价——价格类型细分  
        /// 1：五档价；2：报价双边；3：报价买方；4：报价卖方
        /// </summary>
        public char PriceTypeDetail { get; set; }

        /// <summary>
        /// 价格对价——百分比大小     
        /// </summary>
        public double PriceRatio { get; set; }

        /// <summary>
        /// 限价——限价定义    
        /// 1：策略优化； 
        /// 2：自定义；
        /// </summary>
        public char LimitPriceDefine { get; set; }

        /// <summary>
        /// 限价——价格              
        /// </summary>
        public double LimitPrice { get; set; }

        /// <summary>
        /// 委托价格类型(非上交所)  
        /// </summary>
        public char EntrustPriceType { get; set; }
        /// <summary>
        /// 委托价格类型(上交所)    
        /// </summary>
        public char EntrustPriceTypeSH { get; set; }
        /// <summary>
        /// 委托价格类型(深交所)    
        /// </summary>
        public char EntrustPriceTypeSZ { get; set; }
        /// <summary>
        /// 委托价格类型(科创板)    
        /// </summary>
        public char EntrustPriceTypeKCB { get; set; }

        /// <summary>
        /// 策略时限——超时撤单     
        /// </summary>
        public int WithDrawTime { get; set; }

        /// <summary>
        /// 策略时限——剩余有效量   
        /// </summary>
        public double MinEntrustBalance { get; set; }

        /// <summary>
        /// 策略时限——触价撤单     
        /// </summary>
        public char StrategyIsCancelSet { get; set; }

        /// <summary>
        /// 二次委托价格模式
        /// </summary>
        public char SecondEntrustPriceMode { get; set; }

        /// <summary>
        /// 策略对价报价类型
        /// </summary>
        public char SecondQuotePriceType { get; set; }

        /// <summary>
        /// 策略对价市价类型上海
        /// </summary>
        public char SecondMarketPriceTypeSh { get; set; }

        /// <summary>
        /// 策略对价市价类型深圳
        /// </summary>
        public char SecondMarketPriceTypeSz { get; set; }
    }
}

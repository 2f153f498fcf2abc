// Stand-in for the trading server's LSControllerEQ (the real server is not available): each LS_ function the callers
// call is bound to a handler of the in-memory TradeServer, which works on the cache stand-in's tables.

namespace BRITEREX.Service.EQ
{
    /// <summary>
    /// 逻辑服务控制器：权益、债券的交易与查询功能。
    /// </summary>
    public class LSControllerEQ
    {
        private readonly TradeServer S;

        public LSControllerEQ(TradeServer server)
        {
            S = server;
        }

        /// <summary>背后的交易服务桩（固收指令风控试算 FixedInsRiskService 直接调用）</summary>
        internal TradeServer Server
        {
            get { return S; }
        }

        public LSFunction<LSINPUT_ETF申赎_交易ETF可申赎数量查询, LSOUTPUT_ETF申赎_交易ETF可申赎数量查询> LS_ETF申赎_交易ETF可申赎数量查询 => new(S.ETF申赎_交易ETF可申赎数量查询);
        public LSFunction<LSINPUT_债券买卖_委托改单, LSOUTPUT_债券买卖_委托改单> LS_债券买卖_委托改单 => new(S.债券买卖_委托改单);
        public LSFunction<LSINPUT_债券买卖_指令修改风控试算, LSOUTPUT_债券买卖_指令修改风控试算> LS_债券买卖_指令修改风控试算 => new(S.债券买卖_指令修改风控试算);
        public LSFunction<LSINPUT_债券买卖_指令批量修改, LSOUTPUT_债券买卖_指令批量修改> LS_债券买卖_指令批量修改 => new(S.债券买卖_指令批量修改);
        public LSFunction<LSINPUT_债券买卖_改单投资建议, LSOUTPUT_债券买卖_改单投资建议> LS_债券买卖_改单投资建议 => new(S.债券买卖_改单投资建议);
        public LSFunction<LSINPUT_债转股_委托下达, LSOUTPUT_债转股_委托下达> LS_债转股_委托下达 => new(S.债转股_委托下达);
        public LSFunction<LSINPUT_回购_委托下达, LSOUTPUT_回购_委托下达> LS_回购_委托下达 => new(S.回购_委托下达);
        public LSFunction<LSINPUT_回购_委托改单, LSOUTPUT_回购_委托改单> LS_回购_委托改单 => new(S.回购_委托改单);
        public LSFunction<LSINPUT_回购_指令修改风控试算, LSOUTPUT_回购_指令修改风控试算> LS_回购_指令修改风控试算 => new(S.回购_指令修改风控试算);
        public LSFunction<LSINPUT_回购_指令批量下达, LSOUTPUT_回购_指令批量下达> LS_回购_指令批量下达 => new(S.回购_指令批量下达);
        public LSFunction<LSINPUT_回购_指令批量修改, LSOUTPUT_回购_指令批量修改> LS_回购_指令批量修改 => new(S.回购_指令批量修改);
        public LSFunction<LSINPUT_回购_改单投资建议, LSOUTPUT_回购_改单投资建议> LS_回购_改单投资建议 => new(S.回购_改单投资建议);
        public LSFunction<LSINPUT_固定收益_债转股指令下达, LSOUTPUT_固定收益_债转股指令下达> LS_固定收益_债转股指令下达 => new(S.固定收益_债转股指令下达);
        public LSFunction<LSINPUT_固定收益_固定收益委托下达, LSOUTPUT_固定收益_固定收益委托下达> LS_固定收益_固定收益委托下达 => new(S.固定收益_固定收益委托下达);
        public LSFunction<LSINPUT_固定收益_固定收益投资建议委托, LSOUTPUT_固定收益_固定收益投资建议委托> LS_固定收益_固定收益投资建议委托 => new(S.固定收益_固定收益投资建议委托);
        public LSFunction<LSINPUT_固定收益_固定收益指令批量下达, LSOUTPUT_固定收益_固定收益指令批量下达> LS_固定收益_固定收益指令批量下达 => new(S.固定收益_固定收益指令批量下达);
        public LSFunction<LSINPUT_固定收益_电子化指令批量下达, LSOUTPUT_固定收益_电子化指令批量下达> LS_固定收益_电子化指令批量下达 => new(S.固定收益_电子化指令批量下达);
        public LSFunction<LSINPUT_埋单策略方案_投资建议_现货埋单方案价格单新建, LSOUTPUT_埋单策略方案_投资建议_现货埋单方案价格单新建> LS_埋单策略方案_投资建议_现货埋单方案价格单新建 => new(S.埋单策略方案_投资建议_现货埋单方案价格单新建);
        public LSFunction<LSINPUT_埋单策略方案_投资建议_现货埋单方案手工单新建, LSOUTPUT_埋单策略方案_投资建议_现货埋单方案手工单新建> LS_埋单策略方案_投资建议_现货埋单方案手工单新建 => new(S.埋单策略方案_投资建议_现货埋单方案手工单新建);
        public LSFunction<LSINPUT_埋单策略方案_投资建议_现货埋单方案撤销, LSOUTPUT_埋单策略方案_投资建议_现货埋单方案撤销> LS_埋单策略方案_投资建议_现货埋单方案撤销 => new(S.埋单策略方案_投资建议_现货埋单方案撤销);
        public LSFunction<LSINPUT_埋单策略方案_投资建议_现货埋单方案止盈止损单新建, LSOUTPUT_埋单策略方案_投资建议_现货埋单方案止盈止损单新建> LS_埋单策略方案_投资建议_现货埋单方案止盈止损单新建 => new(S.埋单策略方案_投资建议_现货埋单方案止盈止损单新建);
        public LSFunction<LSINPUT_埋单策略方案_现货埋单方案价格单新建, LSOUTPUT_埋单策略方案_现货埋单方案价格单新建> LS_埋单策略方案_现货埋单方案价格单新建 => new(S.埋单策略方案_现货埋单方案价格单新建);
        public LSFunction<LSINPUT_埋单策略方案_现货埋单方案手工单新建, LSOUTPUT_埋单策略方案_现货埋单方案手工单新建> LS_埋单策略方案_现货埋单方案手工单新建 => new(S.埋单策略方案_现货埋单方案手工单新建);
        public LSFunction<LSINPUT_埋单策略方案_现货埋单方案手工触发, LSOUTPUT_埋单策略方案_现货埋单方案手工触发> LS_埋单策略方案_现货埋单方案手工触发 => new(S.埋单策略方案_现货埋单方案手工触发);
        public LSFunction<LSINPUT_埋单策略方案_现货埋单方案撤销, LSOUTPUT_埋单策略方案_现货埋单方案撤销> LS_埋单策略方案_现货埋单方案撤销 => new(S.埋单策略方案_现货埋单方案撤销);
        public LSFunction<LSINPUT_埋单策略方案_现货埋单方案暂停, LSOUTPUT_埋单策略方案_现货埋单方案暂停> LS_埋单策略方案_现货埋单方案暂停 => new(S.埋单策略方案_现货埋单方案暂停);
        public LSFunction<LSINPUT_埋单策略方案_现货埋单方案止盈止损单新建, LSOUTPUT_埋单策略方案_现货埋单方案止盈止损单新建> LS_埋单策略方案_现货埋单方案止盈止损单新建 => new(S.埋单策略方案_现货埋单方案止盈止损单新建);
        public LSFunction<LSINPUT_埋单策略方案_现货埋单方案激活, LSOUTPUT_埋单策略方案_现货埋单方案激活> LS_埋单策略方案_现货埋单方案激活 => new(S.埋单策略方案_现货埋单方案激活);
        public LSFunction<LSINPUT_大宗交易_委托下达, LSOUTPUT_大宗交易_委托下达> LS_大宗交易_委托下达 => new(S.大宗交易_委托下达);
        public LSFunction<LSINPUT_客户端缓存查询_同发行人债券信息查询, LSOUTPUT_客户端缓存查询_同发行人债券信息查询> LS_客户端缓存查询_同发行人债券信息查询 => new(S.客户端缓存查询_同发行人债券信息查询);
        public LSFunction<LSINPUT_开基申赎_指令修改风控试算, LSOUTPUT_开基申赎_指令修改风控试算> LS_开基申赎_指令修改风控试算 => new(S.开基申赎_指令修改风控试算);
        public LSFunction<LSINPUT_开基申赎_指令批量修改, LSOUTPUT_开基申赎_指令批量修改> LS_开基申赎_指令批量修改 => new(S.开基申赎_指令批量修改);
        public LSFunction<LSINPUT_新债交易_委托下达, LSOUTPUT_新债交易_委托下达> LS_新债交易_委托下达 => new(S.新债交易_委托下达);
        public LSFunction<LSINPUT_新债交易_指令批量下达, LSOUTPUT_新债交易_指令批量下达> LS_新债交易_指令批量下达 => new(S.新债交易_指令批量下达);
        public LSFunction<LSINPUT_新债交易_指令批量修改, LSOUTPUT_新债交易_指令批量修改> LS_新债交易_指令批量修改 => new(S.新债交易_指令批量修改);
        public LSFunction<LSINPUT_权益买卖_委托改单, LSOUTPUT_权益买卖_委托改单> LS_权益买卖_委托改单 => new(S.权益买卖_委托改单);
        public LSFunction<LSINPUT_权益买卖_投资建议改单, LSOUTPUT_权益买卖_投资建议改单> LS_权益买卖_投资建议改单 => new(S.权益买卖_投资建议改单);
        public LSFunction<LSINPUT_权益买卖_指令修改风控试算, LSOUTPUT_权益买卖_指令修改风控试算> LS_权益买卖_指令修改风控试算 => new(S.权益买卖_指令修改风控试算);
        public LSFunction<LSINPUT_权益买卖_指令批量修改, LSOUTPUT_权益买卖_指令批量修改> LS_权益买卖_指令批量修改 => new(S.权益买卖_指令批量修改);
        public LSFunction<LSINPUT_权益公共_指令成交录入, LSOUTPUT_权益公共_指令成交录入> LS_权益公共_指令成交录入 => new(S.权益公共_指令成交录入);
        public LSFunction<LSINPUT_权益公共_指令查看状态更新, LSOUTPUT_权益公共_指令查看状态更新> LS_权益公共_指令查看状态更新 => new(S.权益公共_指令查看状态更新);
        public LSFunction<LSINPUT_权益基础查询_回购日期获取, LSOUTPUT_权益基础查询_回购日期获取> LS_权益基础查询_回购日期获取 => new(S.权益基础查询_回购日期获取);
        public LSFunction<LSINPUT_权益缓存查询_债券交易主体缓存加载, LSOUTPUT_权益缓存查询_债券交易主体缓存加载> LS_权益缓存查询_债券交易主体缓存加载 => new(S.权益缓存查询_债券交易主体缓存加载);
        public LSFunction<LSINPUT_权益缓存查询_债券交易员缓存加载, LSOUTPUT_权益缓存查询_债券交易员缓存加载> LS_权益缓存查询_债券交易员缓存加载 => new(S.权益缓存查询_债券交易员缓存加载);
        public LSFunction<LSINPUT_权益缓存查询_债券交易商模糊缓存加载, LSOUTPUT_权益缓存查询_债券交易商模糊缓存加载> LS_权益缓存查询_债券交易商模糊缓存加载 => new(S.权益缓存查询_债券交易商模糊缓存加载);
        public LSFunction<LSINPUT_沪深公共_交易可用数量查询, LSOUTPUT_沪深公共_交易可用数量查询> LS_沪深公共_交易可用数量查询 => new(S.沪深公共_交易可用数量查询);
        public LSFunction<LSINPUT_沪深公共_投资建议按委托序号撤单, LSOUTPUT_沪深公共_投资建议按委托序号撤单> LS_沪深公共_投资建议按委托序号撤单 => new(S.沪深公共_投资建议按委托序号撤单);
        public LSFunction<LSINPUT_沪深公共_指令可用数量查询, LSOUTPUT_沪深公共_指令可用数量查询> LS_沪深公共_指令可用数量查询 => new(S.沪深公共_指令可用数量查询);
        public LSFunction<LSINPUT_沪深公共_按委托序号撤单, LSOUTPUT_沪深公共_按委托序号撤单> LS_沪深公共_按委托序号撤单 => new(S.沪深公共_按委托序号撤单);
        public LSFunction<LSINPUT_沪深公共_沪深竞价指令批量撤销, LSOUTPUT_沪深公共_沪深竞价指令批量撤销> LS_沪深公共_沪深竞价指令批量撤销 => new(S.沪深公共_沪深竞价指令批量撤销);
        public LSFunction<LSINPUT_沪深查询_现货最大可买入数量查询, LSOUTPUT_沪深查询_现货最大可买入数量查询> LS_沪深查询_现货最大可买入数量查询 => new(S.沪深查询_现货最大可买入数量查询);
        public LSFunction<LSINPUT_港股通交易_改单, LSOUTPUT_港股通交易_改单> LS_港股通交易_改单 => new(S.港股通交易_改单);
        public LSFunction<LSINPUT_港股通交易_港股通按委托序号撤单, LSOUTPUT_港股通交易_港股通按委托序号撤单> LS_港股通交易_港股通按委托序号撤单 => new(S.港股通交易_港股通按委托序号撤单);
        public LSFunction<LSINPUT_港股通投资建议_改单投资建议, LSOUTPUT_港股通投资建议_改单投资建议> LS_港股通投资建议_改单投资建议 => new(S.港股通投资建议_改单投资建议);
        public LSFunction<LSINPUT_股转交易_按委托序号撤单, LSOUTPUT_股转交易_按委托序号撤单> LS_股转交易_按委托序号撤单 => new(S.股转交易_按委托序号撤单);
        public LSFunction<LSINPUT_融资融券公共_融资融券按委托序号撤单, LSOUTPUT_融资融券公共_融资融券按委托序号撤单> LS_融资融券公共_融资融券按委托序号撤单 => new(S.融资融券公共_融资融券按委托序号撤单);
        public LSFunction<LSINPUT_轻量策略方案_投资建议_现货轻量级策略方案撤销, LSOUTPUT_轻量策略方案_投资建议_现货轻量级策略方案撤销> LS_轻量策略方案_投资建议_现货轻量级策略方案撤销 => new(S.轻量策略方案_投资建议_现货轻量级策略方案撤销);
        public LSFunction<LSINPUT_轻量策略方案_投资建议_现货轻量级策略方案新建, LSOUTPUT_轻量策略方案_投资建议_现货轻量级策略方案新建> LS_轻量策略方案_投资建议_现货轻量级策略方案新建 => new(S.轻量策略方案_投资建议_现货轻量级策略方案新建);
        public LSFunction<LSINPUT_轻量策略方案_现货轻量级策略方案强制撤销, LSOUTPUT_轻量策略方案_现货轻量级策略方案强制撤销> LS_轻量策略方案_现货轻量级策略方案强制撤销 => new(S.轻量策略方案_现货轻量级策略方案强制撤销);
        public LSFunction<LSINPUT_轻量策略方案_现货轻量级策略方案撤销, LSOUTPUT_轻量策略方案_现货轻量级策略方案撤销> LS_轻量策略方案_现货轻量级策略方案撤销 => new(S.轻量策略方案_现货轻量级策略方案撤销);
        public LSFunction<LSINPUT_轻量策略方案_现货轻量级策略方案新建, LSOUTPUT_轻量策略方案_现货轻量级策略方案新建> LS_轻量策略方案_现货轻量级策略方案新建 => new(S.轻量策略方案_现货轻量级策略方案新建);
        public LSFunction<LSINPUT_轻量策略方案_现货轻量级策略方案暂停, LSOUTPUT_轻量策略方案_现货轻量级策略方案暂停> LS_轻量策略方案_现货轻量级策略方案暂停 => new(S.轻量策略方案_现货轻量级策略方案暂停);
        public LSFunction<LSINPUT_轻量策略方案_现货轻量级策略方案激活, LSOUTPUT_轻量策略方案_现货轻量级策略方案激活> LS_轻量策略方案_现货轻量级策略方案激活 => new(S.轻量策略方案_现货轻量级策略方案激活);
    }
}

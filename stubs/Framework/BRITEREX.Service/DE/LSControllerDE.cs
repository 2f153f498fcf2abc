// Stand-in for the trading server's LSControllerDE (the real server is not available): each LS_ function the callers
// call is bound to a handler of the in-memory TradeServer, which works on the cache stand-in's tables.

namespace BRITEREX.Service.DE
{
    /// <summary>
    /// 逻辑服务控制器：期货、期权的撤单功能。
    /// </summary>
    public class LSControllerDE
    {
        private readonly TradeServer S;

        public LSControllerDE(TradeServer server)
        {
            S = server;
        }

        public LSFunction<LSINPUT_期权交易_商品期权按委托序号撤单, LSOUTPUT_期权交易_商品期权按委托序号撤单> LS_期权交易_商品期权按委托序号撤单 => new(S.期权交易_商品期权按委托序号撤单);
        public LSFunction<LSINPUT_期权交易_股指期权按委托序号撤单, LSOUTPUT_期权交易_股指期权按委托序号撤单> LS_期权交易_股指期权按委托序号撤单 => new(S.期权交易_股指期权按委托序号撤单);
        public LSFunction<LSINPUT_期权交易_股票期权按委托序号撤单, LSOUTPUT_期权交易_股票期权按委托序号撤单> LS_期权交易_股票期权按委托序号撤单 => new(S.期权交易_股票期权按委托序号撤单);
        public LSFunction<LSINPUT_期货交易_按委托序号撤单, LSOUTPUT_期货交易_按委托序号撤单> LS_期货交易_按委托序号撤单 => new(S.期货交易_按委托序号撤单);
    }
}

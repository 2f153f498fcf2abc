// Stand-in for the trading server's LSController (the real server is not available): each LS_ function the callers
// call is bound to a handler of the in-memory TradeServer, which works on the cache stand-in's tables.
using BRITEREX.Service.EQ;

namespace BRITEREX.Service
{
    /// <summary>
    /// 逻辑服务控制器：基础信息与系统类功能。
    /// </summary>
    public class LSController
    {
        private readonly TradeServer S;

        public LSController(TradeServer server)
        {
            S = server;
        }

        public LSFunction<LSINPUT_基础信息_交易对手联系人修改, LSOUTPUT_基础信息_交易对手联系人修改> LS_基础信息_交易对手联系人修改 => new(S.基础信息_交易对手联系人修改);
        public LSFunction<LSINPUT_基础信息_交易对手联系人删除, LSOUTPUT_基础信息_交易对手联系人删除> LS_基础信息_交易对手联系人删除 => new(S.基础信息_交易对手联系人删除);
        public LSFunction<LSINPUT_基础信息_交易对手联系人新增, LSOUTPUT_基础信息_交易对手联系人新增> LS_基础信息_交易对手联系人新增 => new(S.基础信息_交易对手联系人新增);
        public LSFunction<LSINPUT_基础信息_债券全价获取, LSOUTPUT_基础信息_债券全价获取> LS_基础信息_债券全价获取 => new(S.基础信息_债券全价获取);
        public LSFunction<LSINPUT_基础信息_债券到期收益率获取, LSOUTPUT_基础信息_债券到期收益率获取> LS_基础信息_债券到期收益率获取 => new(S.基础信息_债券到期收益率获取);
        public LSFunction<LSINPUT_基础信息_债券应计利息获取, LSOUTPUT_基础信息_债券应计利息获取> LS_基础信息_债券应计利息获取 => new(S.基础信息_债券应计利息获取);
        public LSFunction<LSINPUT_基础信息_回购参数获取, LSOUTPUT_基础信息_回购参数获取> LS_基础信息_回购参数获取 => new(S.基础信息_回购参数获取);
        public LSFunction<LSINPUT_基础信息_证券信息获取, LSOUTPUT_基础信息_证券信息获取> LS_基础信息_证券信息获取 => new(S.基础信息_证券信息获取);
        public LSFunction<LSINPUT_基础信息_麦氏久期获取, LSOUTPUT_基础信息_麦氏久期获取> LS_基础信息_麦氏久期获取 => new(S.基础信息_麦氏久期获取);
        public LSFunction<LSINPUT_系统类_下N个交易日获取, LSOUTPUT_系统类_下N个交易日获取> LS_系统类_下N个交易日获取 => new(S.系统类_下N个交易日获取);
    }
}

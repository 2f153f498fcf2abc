// Stand-in for the logic-service call layer of BRITEREX.Service (the real server and its transport are not
// available): an LS_ function is a named call bound to a handler of the in-memory TradeServer.
using System;
using System.Runtime.CompilerServices;

namespace BRITEREX.Service
{
    /// <summary>
    /// 逻辑服务功能信息
    /// </summary>
    public class LogicServiceInfo
    {
        public string FunctionId { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// 一个逻辑服务功能：Call 把入参交给服务端处理并返回出参。
    /// </summary>
    public class LSFunction<TIn, TOut>
    {
        private readonly Func<TIn, int, TOut> handler;

        public LSFunction(Func<TIn, int, TOut> handler, [CallerMemberName] string name = null)
        {
            this.handler = handler;
            Info = new LogicServiceInfo { FunctionId = name, Name = name.Substring(3) };
        }

        public LogicServiceInfo Info { get; }

        /// <summary>调用功能；companyId 为操作员所属公司（-1 表示不限）。</summary>
        public TOut Call(TIn input, int companyId = -1)
        {
            return handler(input, companyId);
        }
    }

    /// <summary>
    /// 逻辑服务出参公共部分：ErrorNo 非 0 表示失败，ErrorInfo 为原因。
    /// </summary>
    public class LSOutputBase
    {
        public int ErrorNo { get; set; }
        public string ErrorInfo { get; set; }
        public string ErrorPathinfo { get; set; }
    }

    /// <summary>
    /// 逻辑服务入参行的公共部分。
    /// </summary>
    public class LSParamBase
    {
        /// <summary>操作菜单编号</summary>
        public int MenuIdOp { get; set; }
    }
}

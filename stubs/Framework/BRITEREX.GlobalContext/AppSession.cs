// Stand-in for the client's session context (BRITEREX.GlobalContext.IAppSession; the real client library is
// not available): the logged-in operator and the business date, filled by the host.
using System;

namespace BRITEREX.GlobalContext
{
    /// <summary>登录会话</summary>
    public interface IAppSession
    {
        /// <summary>登录操作员</summary>
        OperatorInfo OperatorInfo { get; }
        /// <summary>登录公司</summary>
        int CompanyId { get; }
        /// <summary>业务日期与系统时间</summary>
        BizDateInfo BizDate { get; }
    }

    /// <summary>操作员信息</summary>
    public class OperatorInfo
    {
        public int CompanyId { get; set; }
        public int OperatorNo { get; set; }
        public string OperatorCode { get; set; }
        public string OperatorName { get; set; }
        public string PhoneNo { get; set; }
        /// <summary>是否按组合（否则按资产单元）交易</summary>
        public bool CombiEnable { get; set; }
        /// <summary>Level2 行情标志（'1' 有）</summary>
        public char Level2Flag { get; set; } = '0';
    }

    /// <summary>业务日期（宿主填写）与系统时间</summary>
    public class BizDateInfo
    {
        /// <summary>上交所业务日期 yyyyMMdd</summary>
        public int ShBizDate { get; set; }

        /// <summary>系统时间 HHmmss</summary>
        public int SysTime
        {
            get { DateTime d = DateTime.Now; return d.Hour * 10000 + d.Minute * 100 + d.Second; }
        }
    }

    /// <summary>会话的普通实现，宿主填写</summary>
    public class AppSession : IAppSession
    {
        public OperatorInfo OperatorInfo { get; set; } = new OperatorInfo();
        public int CompanyId { get { return OperatorInfo.CompanyId; } }
        public BizDateInfo BizDate { get; set; } = new BizDateInfo();
    }
}

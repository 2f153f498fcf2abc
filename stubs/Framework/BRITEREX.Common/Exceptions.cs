// Stand-in for the exception types of the client's common library (BRITEREX.Common.OException,
// BRITEREX.Common.CustomException.ServiceCallerException; the real client library is not available).
using System;

namespace BRITEREX.Common
{
    /// <summary>带标题的业务异常，由消息框显示</summary>
    public class OException : Exception
    {
        public OException(string caption, string message, bool isWarning)
            : base(message)
        {
            Caption = caption;
            IsWarning = isWarning;
        }

        public OException(string caption, Exception innerException, bool isWarning = false)
            : base(innerException == null ? caption : innerException.Message, innerException)
        {
            Caption = caption;
            IsWarning = isWarning;
        }

        /// <summary>标题</summary>
        public string Caption { get; private set; }

        /// <summary>是否为提示性警告（否则为错误）</summary>
        public bool IsWarning { get; private set; }
    }
}

namespace BRITEREX.Common.CustomException
{
    /// <summary>服务调用失败</summary>
    public class ServiceCallerException : Exception
    {
        public ServiceCallerException(int errorNo, string errorInfo)
            : base(errorInfo)
        {
            ErrorNo = errorNo;
            ErrorInfo = errorInfo;
        }

        public int ErrorNo { get; private set; }

        public string ErrorInfo { get; private set; }
    }
}

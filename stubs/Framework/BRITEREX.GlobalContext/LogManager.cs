// Stand-in for the client's log service (BRITEREX.GlobalContext.ILogManager; the real client library is not
// available): writes each entry to Trace.
using System;
using System.Diagnostics;

namespace BRITEREX.GlobalContext
{
    /// <summary>日志服务</summary>
    public interface ILogManager
    {
        /// <summary>菜单操作日志</summary>
        void LogMenu(string title, string content);
        /// <summary>公共日志</summary>
        void LogPublic(string title, string content);
        /// <summary>异常日志</summary>
        void LogException(string module, string message, Exception ex);
    }

    /// <summary>日志的普通实现</summary>
    public class LogManager : ILogManager
    {
        public void LogMenu(string title, string content) { Write("MENU", title, content); }

        public void LogPublic(string title, string content) { Write("PUBLIC", title, content); }

        public void LogException(string module, string message, Exception ex) { Write("EXCEPTION", module, message + " " + ex); }

        private void Write(string kind, string title, string content)
        {
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}: {3}", DateTime.Now, kind, title, content);
            Trace.WriteLine(line);
        }
    }
}

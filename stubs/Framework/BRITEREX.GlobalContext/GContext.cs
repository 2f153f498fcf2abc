// Stand-in for the client's global context BRITEREX.GlobalContext.GContext (the real client library is not
// available): a registry of services by type that the host and the tests fill with the stand-ins.
using System;
using System.Collections.Concurrent;

namespace BRITEREX.GlobalContext
{
    /// <summary>全局上下文：按类型登记的服务</summary>
    public static class GContext
    {
        private static readonly ConcurrentDictionary<Type, object> services = new ConcurrentDictionary<Type, object>();

        /// <summary>取登记为 T 的服务（未登记时为 null）</summary>
        public static T Get<T>()
        {
            object service;
            return services.TryGetValue(typeof(T), out service) ? (T)service : default(T);
        }

        /// <summary>登记 T 的服务（宿主与测试调用）</summary>
        public static void Register<T>(T instance)
        {
            services[typeof(T)] = instance;
        }

        /// <summary>清空全部登记</summary>
        public static void Clear()
        {
            services.Clear();
            CurrLanguageManager = new LanguageManager();
        }

        /// <summary>当前语言管理器</summary>
        public static LanguageManager CurrLanguageManager { get; set; } = new LanguageManager();
    }

    /// <summary>语言管理器：把消息键换成文字</summary>
    public class LanguageManager
    {
        /// <summary>消息文字；未登记的键返回键名</summary>
        public virtual string GetMessageString(Enum key)
        {
            string text;
            return key != null && BRITEREX.ExceptionBizControlBook.Texts.Table.TryGetValue(key.ToString(), out text) ? text : Convert.ToString(key);
        }
    }
}

namespace BRITEREX.ExceptionBizControlBook
{
    /// <summary>业务控件异常消息键</summary>
    public enum ExceptionBizControlBook
    {
        Warning,
        事物控制器未经实例化,
    }

    internal static class Texts
    {
        internal static readonly System.Collections.Generic.Dictionary<string, string> Table = new System.Collections.Generic.Dictionary<string, string>
        {
            { "Warning", "警告" },
            { "事物控制器未经实例化", "事务控制器未实例化" },
        };
    }
}

// Stand-in for the menu attribute of BRITEREX.Menu.Ins.Common (the real client library is not available): names a
// cache table (with an optional filter such as "market_no:1,2") that the shell loads before it opens the menu.
using System;

namespace BRITEREX.Menu.Ins.Common
{
    /// <summary>菜单需要的缓存表</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class MenuRequiredCacheAttribute : Attribute
    {
        public MenuRequiredCacheAttribute(string cacheName, string filter = null)
        {
            this.CacheName = cacheName;
            this.Filter = filter;
        }

        /// <summary>缓存表名</summary>
        public string CacheName { get; private set; }

        /// <summary>加载条件，如 "market_no:1,2"</summary>
        public string Filter { get; private set; }
    }
}

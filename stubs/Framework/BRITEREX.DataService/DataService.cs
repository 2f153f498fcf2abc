// Stand-in for the client's data service (BRITEREX.DataService.IDataService; the real client library is not
// available): the trader context where each opened menu registers itself.
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRITEREX.DataService
{
    /// <summary>数据服务</summary>
    public interface IDataService
    {
        /// <summary>交易员上下文</summary>
        TraderInfo TraderInfo { get; }
    }

    /// <summary>交易员上下文：已登记的菜单</summary>
    public class TraderInfo
    {
        private readonly List<Control> menus = new List<Control>();

        /// <summary>登记菜单（关闭时自动注销）</summary>
        public void RegisterMenu(Control menu)
        {
            if (menu == null || menus.Contains(menu)) return;
            menus.Add(menu);
            menu.Disposed += (s, e) => menus.Remove(menu);
        }
    }

    /// <summary>数据服务的普通实现</summary>
    public class ClientDataService : IDataService
    {
        public TraderInfo TraderInfo { get; } = new TraderInfo();
    }
}

// Stand-in for the client's rights and licence service (BRITEREX.Authority.IAuthorityManage; the real client
// library is not available). Menu rights are the operator's rights handed in by the host (read from
// stubs/data). Licence checks can never pass: GetLICState always answers "not granted" and LICForbidden
// always answers "forbidden"; no setting, date or data changes that.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace BRITEREX.Authority
{
    /// <summary>权限与许可证服务</summary>
    public interface IAuthorityManage
    {
        /// <summary>操作员是否有该菜单权限</summary>
        bool MenuAuthorized(string menuNo);
        /// <summary>许可证状态</summary>
        IStateResult<LICState> GetLICState(string licNo);
        /// <summary>许可证是否禁止该操作（禁止时返回 true）</summary>
        bool LICForbidden<T>(IWin32Window owner, List<LicEntity> items, string message);
    }

    /// <summary>状态查询结果</summary>
    public interface IStateResult<T>
    {
        T State { get; }
    }

    /// <summary>
    /// 许可证状态。停用/关闭/过期等拒绝状态是同一个值（未授权），只有"可用"与"试用"不同。
    /// </summary>
    public enum LICState
    {
        /// <summary>未授权（停用）</summary>
        停用 = 0,
        CLOSED = 停用,
        OFF = 停用,
        EXPIRED = 停用,
        LICExpired = 停用,
        /// <summary>试用</summary>
        Trial = 1,
        /// <summary>可用</summary>
        可用 = 2,
    }

    /// <summary>权限服务的普通实现</summary>
    public class AuthorityManage : IAuthorityManage
    {
        private readonly HashSet<string> menuRights;

        /// <param name="menuRights">操作员有权限的菜单号</param>
        public AuthorityManage(IEnumerable<string> menuRights)
        {
            this.menuRights = new HashSet<string>(menuRights ?? new string[0]);
        }

        /// <summary>禁止时的提示（宿主可设为弹框；默认写 Trace）</summary>
        public Action<IWin32Window, string> ShowForbidden { get; set; }

        public bool MenuAuthorized(string menuNo)
        {
            return menuNo != null && menuRights.Contains(menuNo);
        }

        public IStateResult<LICState> GetLICState(string licNo)
        {
            return new StateResult(LICState.停用);
        }

        public bool LICForbidden<T>(IWin32Window owner, List<LicEntity> items, string message)
        {
            if (ShowForbidden != null) ShowForbidden(owner, message);
            else Trace.WriteLine("许可证未授权 " + typeof(T).Name + ": " + message);
            return true;
        }

        private class StateResult : IStateResult<LICState>
        {
            public StateResult(LICState state) { State = state; }
            public LICState State { get; private set; }
        }
    }

    /// <summary>许可证检查的一项（证券、市场、方向等）</summary>
    public class LicEntity
    {
        public char BoardType { get; set; }
        public int CDRMarketNo { get; set; }
        public int EntrustDirection { get; set; }
        public int MarketNo { get; set; }
        public char PriceType { get; set; }
        public int StockType { get; set; }
        public int TradeDisplayType { get; set; }
    }

    /// <summary>许可证路由：权益恒生</summary>
    public class EquityHSLicRoute { }
    /// <summary>许可证路由：策略</summary>
    public class StrategyLicRoute { }
    /// <summary>许可证路由：算法</summary>
    public class AlgoLicRoute { }

    /// <summary>许可证号</summary>
    public static class LicNo
    {
        public const string LIC_6319_深交所创业板改造 = "6319";
    }

    /// <summary>菜单号</summary>
    public static class MenuNo
    {
        public const string CNS_31002201_债券指令单产品指令 = "31002201";
        public const string CNS_31002202_债券指令指令管理 = "31002202";
    }

    /// <summary>模块代码</summary>
    public static class ModuleCode
    {
        public static class ModuleCodeConstants
        {
            public const string BondTrade = "BondTrade";
        }
    }

    /// <summary>综合业务系统配置</summary>
    public static class INSCoreConfig
    {
        /// <summary>二代产品</summary>
        public static class SecondGenProducts
        {
            public const string Bond = "SecondGen.Bond";
        }
    }
}

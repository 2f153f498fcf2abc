using System.Collections.Generic;
using System.Windows.Forms;
using BRITEREX.BizControl.Bond;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.Menu.Ins.Common;

namespace BRITEREX.Menu.Ins.Bond
{
    /// <summary>
    /// 指令管理Presenter接口
    /// </summary>
    public interface IAdminPresenter
    {
        /// <summary>
        /// 刷新缓存
        /// </summary>
        void CacheRefresh();

        /// <summary>
        /// 退回指令
        /// </summary>
        /// <param name="args">指令数据</param>
        /// <param name="cancelReason">退回原因</param>
        void InsexchCancel(List<InsViewModel> args, string cancelReason);

        /// <summary>
        /// 获取工作流实例和修改申请ID
        /// </summary>
        void GetWfInstanceId(int insId, int ModifyId);

        /// <summary>
        /// 指令拆分保存
        /// </summary>
        void InsOptionSave(BRITEREX.Menu.Ins.Common.InsParam args);
    }
}

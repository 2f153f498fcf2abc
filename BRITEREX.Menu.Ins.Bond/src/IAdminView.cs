using System.Collections.Generic;
using BRITEREX.Menu.Ins.Common;
using BRITEREX.Common;
using BRITEREX.TaskWF;
using BRITEREX.BaseControlWF;
using System.Windows.Forms;

namespace BRITEREX.Menu.Ins.Bond
{
    /// <summary>
    /// 指令管理View接口
    /// </summary>
    public interface IAdminView : BRITEREX.BizControl.Bond.IBaseView
    {
        /// <summary>
        /// 开始刷新
        /// </summary>
        void BeginUpdate();

        /// <summary>
        /// 刷新完成
        /// </summary>
        void EndUpdate();

        /// <summary>
        /// 退回指令回调
        /// </summary>
        void CancelCallback(List<InsCancelOut> args);

        /// <summary>
        /// 获取工作流程实例ID
        /// </summary>
        /// <param name="wfInstanceId">工作流实例</param>
        void WfInstanceIdCallBack(int wfInstanceId);
    }
}

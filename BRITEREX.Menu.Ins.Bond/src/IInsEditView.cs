using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO.Compression;
using System.Resources;
using System.Security.Cryptography;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using HSUCF;
using BRITEREX.BizControl.Bond;
using BRITEREX.DataService;
using BRITEREX.EquityCommon;
using BRITEREX.QuotationService;
using BRITEREX.Common;
using BRITEREX.Cache.EquityCache;
using BRITEREX.BizControlWF.GridControls;
using DevExpress.XtraGrid.Columns;
using BRITEREX.BaseControlWF;
using BRITEREX.Menu.Ins.Common;
using System.Drawing.Imaging;

namespace BRITEREX.Menu.Ins.Bond
{
    /// <summary>
    /// 指令修改View接口
    /// </summary>
    public interface IInsEditView : IBaseView
    {
        /// <summary>
        /// 加载可买资余额回调
        /// </summary>
        /// <param name="args">可买资余额</param>
        void LoadAvailableAmount(List<CanBuyOut> args);

        /// <summary>
        /// 指令修改结果显示
        /// </summary>
        /// <param name="args">指令修改结果</param>
        void InsModifyResultShow(List<InsModifyResult> args);

        /// <summary>
        /// 修改指令界面状态
        /// </summary>
        /// <param name="enabled">界面状态</param>
        void SetViewStatus(bool enabled);

        /// <summary>
        /// 设置手型
        /// </summary>
        /// <param name="cursor"></param>
        void SetCursor(Cursor cursor);

        /// <summary>
        /// 风控提示
        /// </summary>
        /// <param name="ruleList">合规规则</param>
        /// <returns>true：提示错误Lick</returns>
        bool RiskConfirm(List<RuleInfo> ruleList);

        /// <summary>
        /// 显示错误规则列表
        /// </summary>
        /// <param name="ruleList">包含风控规则中的错误规则</param>
        void ShowRuleList(List<RuleInfo> ruleList);

        /// <summary>
        /// 显示风控检查错误列表
        /// </summary>
        /// <param name="errorList">风控检查结果</param>
        void ShowRiskError(List<RiskCheckError> errorList);

        /// <summary>
        /// 风控检查成功
        /// </summary>
        void OrderRiskSuss();
    }
}

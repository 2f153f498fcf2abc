using System.Collections;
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
    /// 指令修改Presenter接口
    /// </summary>
    public interface IInsEditPresenter
    {
        /// <summary>
        /// 获取可买资余额
        /// </summary>
        /// <param name="args">指令参数</param>
        void GetAvailableAmount(IEnumerable<InsModifyEntity> args);

        /// <summary>
        /// 修改指令
        /// </summary>
        /// <param name="args">修改指令实体</param>
        /// <param name="riskWarning">风控提示开关</param>
        /// <param name="remark">指令批注</param>
        /// <param name="entrustAmountUnit">委托数量单位</param>
        /// <param name="entrustPriceUnit">委托价格单位</param>
        void InsModify(List<InsModifyEntity> args, bool riskWarning, string remark, string entrustAmountUnit, string entrustPriceUnit, int insEndDate);

        /// <summary>
        /// 指令修改风控检查
        /// </summary>
        /// <param name="args">指令列表</param>
        /// <param name="entrustAmountUnit">委托数量单位</param>
        /// <param name="entrustPriceUnit">委托价格单位</param>
        void InsModifyRisk(List<InsModifyEntity> args, string entrustAmountUnit, string entrustPriceUnit);
    }
}

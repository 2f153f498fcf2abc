using System.Collections.Concurrent;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO.Compression;
using System.Resources;
using System.Security.Cryptography;
using System.Timers;
using System.Windows.Forms;
using System.Xml.Serialization;
using BRITEREX.Cache;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.ThemeWF.Skin;
using System.Drawing.Imaging;

namespace BRITEREX.Menu.Ins.Bond
{
    /// <summary>
    /// 指令视图模型接口
    /// </summary>
    public interface IInsViewModel : ITreeModelForEquity
    {
        #region PK/FK

        /// <summary>
        /// 主键
        /// </summary>
        string PrimaryKey { get; }
        /// <summary>
        /// 外键
        /// </summary>
        string ParentKey { get; }

        #endregion

        #region 指令信息

        /// <summary>
        /// 序号
        /// </summary>
        [TreeColumnWidth(80)]
        [TreeColumnFont(true)]
        int InsBatchSerialNo { get; }

        /// <summary>
        /// 指令序号
        /// </summary>
        [TreeColumnWidth(80)]
        int InsId { get; }

        /// <summary>
        /// 盘中修改序号
        /// </summary>
        [TreeColumnWidth(80)]
        int IndexDailyModify { get; }

        /// <summary>
        /// 指令优先级
        /// </summary>
        [TreeColumnWidth(80)]
        [TreeColumnShowPriorityColumn]
        [TreeCellCustomImage]
        int InsPriority { get; }

        /// <summary>
        /// 新增标志
        /// </summary>
        [TreeBrowsable(false)]
        bool IsNewIns { get; }

        /// <summary>
        /// 新增标志展示文本
        /// </summary>
        [TreeColumnWidth(35)]
        [TreeBrowsable(true)]
        [TreeCellCustomImage()]
        string IsNewInsText { get; }

        /// <summary>
        /// 指令状态
        /// </summary>
        [TreeColumnWidth(80)]
        [CellDictionary(310004)]
        char InsStatus { get; }

        /// <summary>
        /// 指令状态显示
        /// </summary>
        [TreeColumnWidth(80)]
        string InsStatusName { get; }

        /// <summary>
        /// 基金名称
        /// </summary>
        [TreeColumnWidth(100)]
        string FundName { get; }

        /// <summary>
        /// 资产单元名称
        /// </summary>
        [TreeColumnShowSupportComboFloor(false)]
        [TreeColumnWidth(150)]
        string AssetName { get; }

        /// <summary>
        /// 资产单元简称
        /// </summary>
        [TreeColumnWidth(150)]
        [TreeColumnShowSupportComboFloor(true)]
        string CombiName { get; }

        /// <summary>
        /// 交易市场
        /// </summary>
        [TreeColumnWidth(80)]
        string Market { get; }

        /// <summary>
        /// 合同编号
        /// </summary>
        [TreeColumnColor(OSkinManager.ColorSetEnum.COLOR_SHARP2)]
        [TreeColumnWidth(80)]
        string ReportCode { get; }

        /// <summary>
        /// 证券简称
        /// </summary>
        [TreeColumnWidth(80)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.COLOR_SHARP1)]
        string StockName { get; }

        /// <summary>
        /// 交易方向
        /// </summary>
        [TreeColumnWidth(80)]
        [TreeEntrustDirectionCellColor("Direction")]
        string EntrustDirection { get; }

        /// <summary>
        /// 交易方向代码
        /// </summary>
        [TreeBrowsable(false)]
        int Direction { get; }

        /// <summary>
        /// 委托金额（总）
        /// </summary>
        [TreeColumnColor(OSkinManager.ColorSetEnum.COLOR_SHARPNESS1)]
        [TreeColumnWidth(100)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.DECIMAL_OTHER, "{0:N0}")]
        [TreeColumnFont(true)]
        double InsAmount { get; }

        /// <summary>
        /// 委托净价
        /// </summary>
        [TreeColumnWidth(80)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.COLOR_MIDDLEGROUND3)]
        double InsPrice { get; }

        /// <summary>
        /// 委托金额（面值）
        /// </summary>
        [TreeColumnWidth(100)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.DECIMAL_OTHER, "{0:N2}")]
        [TreeColumnColor(OSkinManager.ColorSetEnum.COLOR_MIDDLEGROUND5)]
        [TreeColumnFont(true)]
        double InsBalance { get; }

        /// <summary>
        /// 今日委托金额
        /// </summary>
        [TreeColumnFont(true)]
        [TreeColumnWidth(100)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.COLOR_SHARPNESS1)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.DECIMAL_OTHER, "{0:N0}")]
        double TodayEntrustAmount { get; }

        /// <summary>
        /// 已委托金额(面值)
        /// </summary>
        [TreeColumnColor(OSkinManager.ColorSetEnum.COLOR_SHARPNESS1)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.DECIMAL_OTHER, "{0:N0}")]
        [TreeColumnWidth(100)]
        [TreeColumnFont(true)]
        double EntrustAmount { get; }

        /// <summary>
        /// 未委托金额（净价）
        /// </summary>
        [TreeColumnFont(true)]
        [TreeColumnWidth(100)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.COLOR_SHARPNESS1)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.DECIMAL_OTHER, "{0:N0}")]
        double UnEntrustAmount { get; }

        /// <summary>
        /// 今日委托本币金额
        /// </summary>
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.DECIMAL_OTHER, "{0:N2}")]
        [TreeColumnFont(true)]
        [TreeColumnWidth(100)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.COLOR_MIDDLEGROUND5)]
        double TodayEntrustBalance { get; }

        /// <summary>
        /// 委托本币金额
        /// </summary>
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.DECIMAL_OTHER, "{0:N2}")]
        [TreeColumnFont(true)]
        [TreeColumnWidth(100)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.COLOR_MIDDLEGROUND5)]
        double EntrustBalance { get; }

        /// <summary>
        /// 今日成交金额
        /// </summary>
        [TreeColumnWidth(120)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.COLOR_SHARPNESS1)]
        [TreeColumnFont(true)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.DECIMAL_OTHER, "{0:N0}")]
        double TodayDealAmount { get; }

        /// <summary>
        /// 已成交金额(面值)
        /// </summary>
        [TreeColumnFont(true)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.DECIMAL_OTHER, "{0:N0}")]
        [TreeColumnColor(OSkinManager.ColorSetEnum.COLOR_SHARPNESS1)]
        [TreeColumnWidth(100)]
        double DealAmount { get; }

        /// <summary>
        /// 未成交金额(净价)
        /// </summary>
        [TreeColumnWidth(100)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.DECIMAL_OTHER, "{0:N0}")]
        [TreeColumnFont(true)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.COLOR_SHARPNESS1)]
        double UnDealAmount { get; }

        /// <summary>
        /// 今日成交本币金额
        /// </summary>
        [TreeColumnWidth(100)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.DECIMAL_OTHER, "{0:N2}")]
        [TreeColumnFont(true)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.COLOR_MIDDLEGROUND5)]
        double TodayDealBalance { get; }

        /// <summary>
        /// 成交本币金额
        /// </summary>
        [TreeColumnWidth(100)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.DECIMAL_OTHER, "{0:N2}")]
        [TreeColumnFont(true)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.COLOR_MIDDLEGROUND5)]
        double DealBalance { get; }

        /// <summary>
        /// 成交均价
        /// </summary>
        [TreeColumnWidth(80)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.DECIMAL_OTHER, "{0:N3}")]
        [TreeColumnFont(true)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.COLOR_MIDDLEGROUND4)]
        double DealAvgPrice { get; }

        /// <summary>
        /// 成交占比
        /// </summary>
        [TreeColumnWidth(85, 85)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.DECIMAL_OTHER, "{0:P2}")]
        [TreeColumnProgressBar(true, 0, 100)]
        [TreeColumnFont(true)]
        int DealRatio { get; }

        /// <summary>
        /// 委托状态
        /// </summary>
        [TreeColumnWidth(90)]
        [TreeCellCustomImage()]
        string NewEntrustStatus { get; }

        /// <summary>
        /// 委托成功比
        /// </summary>
        [TreeColumnWidth(85, 85)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.DECIMAL_OTHER, "{0:P2}")]
        [TreeColumnProgressBar(true, 0, 100)]
        [TreeColumnFont(true)]
        int EntrustRatio { get; }

        /// <summary>
        /// 撤销指令人员
        /// </summary>
        [TreeColumnWidth(100)]
        string CancelOperator { get; }

        /// <summary>
        /// 直接执行人员
        /// </summary>
        [TreeColumnWidth(100)]
        string DirectOperator { get; }

        /// <summary>
        /// 交易执行人员
        /// </summary>
        [TreeColumnWidth(100)]
        string TradeOperator { get; }

        /// <summary>
        /// 分派人员
        /// </summary>
        [TreeColumnWidth(100)]
        string DistributeOperator { get; }

        /// <summary>
        /// 指标值
        /// </summary>
        [TreeColumnFont(true)]
        [TreeColumnWidth(100)]
        [TreeColumnColor(OSkinManager.ColorSetEnum.COLOR_SHARPNESS1)]
        [TreeCellNumberDisplayFormat(NumberDisplayFormat.DECIMAL_OTHER, "{0:N2}")]
        double InsTargetValue { get; }

        /// <summary>
        /// 指标类型
        /// </summary>
        [TreeColumnWidth(100)]
        string InsTargetType { get; }

        /// <summary>
        /// 板块名称
        /// </summary>
        [TreeColumnWidth(100)]
        string BoardBlockType { get; }

        /// <summary>
        /// 交易对手
        /// </summary>
        [TreeBrowsable(true)]
        [TreeColumnWidth(133)]
        string RivalCompany { get; }

        /// <summary>
        /// 对手交易员
        /// </summary>
        [TreeBrowsable(true)]
        [TreeColumnWidth(133)]
        string RivalTrader { get; }

        /// <summary>
        /// 匿名交易序号
        /// </summary>
        [TreeBrowsable(true)]
        [TreeColumnWidth(133)]
        string EngagedNo { get; }

        /// <summary>
        /// 操作类型
        /// </summary>
        [TreeBrowsable(true)]
        [TreeColumnWidth(133)]
        string OperFlag { get; }

        /// <summary>
        /// 深圳债成交方式
        /// </summary>
        [TreeBrowsable(true)]
        [TreeColumnWidth(133)]
        string SzBondTradeMethod { get; }

        #endregion
    }
}

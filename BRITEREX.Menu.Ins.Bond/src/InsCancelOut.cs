/*
 * Represents one row of an instruction-cancel result grid. The attributes on each property set the
 * column title, width, font, number format and visibility. Values are filled in by the caller, and
 * the only derived column is the result text, which comes from ErrorNo. Direction is hidden but is
 * named in the colour attribute on EntrustDirection, so both should be set together. InsStatus is
 * shown through dictionary 310004, and ErrorNo stays hidden while ErrorInfo is shown.
 */
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Common;
using BRITEREX.EquityCommon;
using System.ComponentModel;

namespace BRITEREX.Menu.Ins.Bond
{
    /// <summary>
    /// A plain data holder with no logic besides Reslut; an instance with no values set reads as a
    /// success row, because ErrorNo defaults to zero.
    /// </summary>
    public class InsCancelOut : IResultForm
    {
        /// <summary>
        /// 指令序号
        /// </summary>
        [ColumnFont(true), DisplayName("指令序号"), Browsable(true)]
        [ColumnWidth(70)]
        public int InsId { get; set; }

        /// <summary>
        /// 执行结果
        /// </summary>
        [DisplayName("执行结果"), Browsable(true)]
        [ColumnWidth(70)]
        public string Reslut
        {
            get
            {
                // Any non-zero error number, negative or positive, counts as failure; ErrorInfo is
                // not checked, so a row with text but ErrorNo 0 still shows success.
                if(ErrorNo != 0)
                {
                    return "失败";
                }
                // Reached only when ErrorNo is exactly 0.
                return "成功";
            }
        }

        /// <summary>
        /// 产品名称
        /// </summary>
        [ColumnWidth(100)]
        [DisplayName("产品名称"), Browsable(true)]
        public string FundName { get; set; }

        /// <summary>
        /// 单元名称
        /// </summary>
        [ColumnShowSupportComboFloor(false)]
        [ColumnWidth(130)]
        [DisplayName("单元名称"), Browsable(true)]
        public string AssetName { get; set; }

        /// <summary>
        /// 组合名称
        /// </summary>
        [ColumnShowSupportComboFloor(true)]
        [ColumnWidth(130)]
        [DisplayName("组合名称"), Browsable(true)]
        public string CombiName { get; set; }

        /// <summary>
        /// 证券代码
        /// </summary>
        [ColumnFont(true), DisplayName("证券代码"), Browsable(true)]
        [ColumnWidth(70)]
        public string ReportCode { get; set; }

        /// <summary>
        /// 证券名称
        /// </summary>
        [DisplayName("证券名称"), Browsable(true)]
        [ColumnWidth(70)]
        public string StockName { get; set; }

        /// <summary>
        /// 方向
        /// </summary>
        [DisplayName("方向"), Browsable(true)]
        [EntrustDirectionCellColor("Direction")]
        [ColumnWidth(70)]
        public string EntrustDirection { get; set; }

        //方向
        [Browsable(false)]
        public int Direction { get; set; }

        /// <summary>
        /// 指令数量
        /// </summary>
        [ColumnFont(true), DisplayName("指令数量"), Browsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.FormatD, "{0:N0}", RoundMode.Round)]
        [ColumnWidth(90)]
        public double InsAmount { get; set; }

        /// <summary>
        /// 指令价格
        /// </summary>
        [DisplayName("指令价格"), Browsable(true)]
        [ColumnWidth(70)]
        public string InsLimitPrice { get; set; }

        /// <summary>
        /// 指令金额
        /// </summary>
        [DisplayName("指令金额"), Browsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.FormatD, "{0:N2}", RoundMode.Round)]
        [ColumnWidth(90)]
        public double InsBalance { get; set; }

        /// <summary>
        /// 指令状态
        /// </summary>
        [CellDictionary(310004), Browsable(true)]
        [DisplayName("指令状态")]
        public char InsStatus { get; set; }

        /// <summary>
        /// 错误编号
        /// </summary>
        [ColumnFont(true)]
        [DisplayName("错误编号")]
        [Browsable(false)]
        public int ErrorNo { get; set; }


        /// <summary>
        /// 错误信息
        /// </summary>
        [ColumnWidth(250)]
        [DisplayName("错误信息")]
        [Browsable(true)]
        public string ErrorInfo { get; set; }
    }
}

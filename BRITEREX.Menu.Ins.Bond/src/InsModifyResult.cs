/*
 * A grid row describing the outcome of adjusting one instruction, implementing IResultForm. Its
 * attributes set each column's header, width, font, colour, number format and visibility. Two
 * columns are computed on read rather than stored: Result comes from ErrorNo, and PriceString
 * formats the stored price using the market, stock type and direction fields, so those fields need
 * to be set before the row is displayed.
 */
using System;
using BRITEREX.EquityCommon;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Common;
using System.ComponentModel;
using BRITEREX.Cache;
using BRITEREX.ThemeWF.Skin;

namespace BRITEREX.Menu.Ins.Bond
{
    /// <summary>
    /// 调整指令表
    /// </summary>
    public class InsModifyResult : IResultForm
    {
        /// <summary>
        /// Backing field shared by Price and PriceString, so setting Price also changes the text
        /// PriceString returns.
        /// </summary>
        internal double _price;

        [DisplayName("指令序号")]
        [Browsable(true)]
        [ColumnFont(true)]
        public Int32 Id { get; set; }

        [ColumnWidth(50, -1, -1, true)]
        [DisplayName("执行结果")]
        [Browsable(true)]
        public String Result
        {
            get
            {
                // Gives "1" when ErrorNo is zero and "2" for any other value, so ErrorNo 0 gives
                // "1" and ErrorNo 5 gives "2".
                return (ErrorNo==0) ?"1":"2";
            }
        }

        [ColumnColor(OSkinManager.ColorSetEnum.SysDeep)]
        [ColumnFont(true)]
        [Browsable(true)]
        [ColumnWidth(75, -1, -1, true)]
        [DisplayName("证券代码")]
        public String ReportCode { get; set; }

        [ColumnWidth(75, -1, -1, true)]
        [DisplayName("证券名称")]
        [ColumnColor(OSkinManager.ColorSetEnum.SysLight)]
        [Browsable(true)]
        public String StockName { get; set; }

        /// <summary>
        /// Holds the direction as an integer; the CellDictionary attribute supplies the displayed
        /// text.
        /// </summary>
        [CellDictionary(610403)]
        [DisplayName("方向")]
        [Browsable(true)]
        [ColumnWidth(70, -1, -1, true)]
        public Int32 EntrustDirection { get; set; }

        /// <summary>
        /// Hidden, but passed to ConvertInsPrice, so it changes the visible price text.
        /// </summary>
        [Browsable(false)]
        [DisplayName("市场")]
        public Int32 MarkerNo { get; set; }

        [Browsable(false)]
        [DisplayName("证券类别")]
        public Int32 StockType { get; set; }

        /// <summary>
        /// Carries a number format and width but stays hidden because Browsable is false.
        /// </summary>
        [Browsable(false)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N0}")]
        [ColumnWidth(80, -1, -1, true)]
        [DisplayName("原指令成交数量")]
        [ColumnFont(true)]
        public Double DealAmount { get; set; }

        [DisplayName("新指令数量")]
        [Browsable(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N0}")]
        [ColumnFont(true)]
        [ColumnWidth(80, -1, -1, true)]
        public Double InsAmount { get; set; }

        /// <summary>
        /// Hidden numeric price; the visible column with the same header is PriceString.
        /// </summary>
        [DisplayName("价格")]
        [Browsable(false)]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0:N3}")]
        [ColumnFont(true)]
        public Double Price
        {
            get { return _price; }
            set { _price = value; }
        }

        [Browsable(true)]
        [DisplayName("价格")]
        [ColumnWidth(70, -1, -1, true)]
        public String PriceString
        {
            get
            {
                // The text depends on MarkerNo, StockType and EntrustDirection as well as _price,
                // with false and 0 as the final two arguments.
                return InsComm.ConvertInsPrice(MarkerNo, StockType, EntrustDirection, _price, false, 0);
            }
        }

        [Browsable(true)]
        [ColumnFont(true)]
        [ColumnWidth(70, -1, -1, true)]
        [CellMoneyDisplayStyle(MoneyShowStyle.TenThousand)]
        [DisplayName("金额")]
        public Double Balance { get; set; }

        /// <summary>
        /// Stores the raw fund id; the column shows the FundName looked up through IFundCacheTable.
        /// </summary>
        [CellTranslate(typeof(IFundCacheTable), "FundName")]
        [Browsable(true)]
        [DisplayName("产品")]
        [ColumnWidth(135, -1, -1, true)]
        public Int32 FundID { get; set; }

        [CellTranslate(typeof(IAssetCacheTable), "AssetName")]
        [ColumnWidth(135, -1, -1, true)]
        [Browsable(true)]
        [ColumnShowSupportComboFloor(false)]
        [DisplayName("单元")]
        public Int32 AssetID { get; set; }

        [ColumnWidth(135, -1, -1, true)]
        [Browsable(true)]
        [ColumnShowSupportComboFloor(true)]
        [DisplayName("组合")]
        [CellTranslate(typeof(ICombiCacheTable), "CombiName")]
        public Int32 CombiID { get; set; }

        /// <summary>
        /// The "{0}" format shows the integer date without thousand separators.
        /// </summary>
        [Browsable(true)]
        [DisplayName("结束日期")]
        [CellNumberDisplayFormat(NumberDisplayFormat.Custom, "{0}")]
        public Int32 InsEndDate { get; set; }

        [DisplayName("错误编号")]
        [Browsable(true)]
        [ColumnWidth(75, -1, -1, true)]
        public Int32 ErrorNo { get; set; }

        [DisplayName("错误信息")]
        [Browsable(true)]
        [ColumnWidth(200, -1, -1, true)]
        public String ErrorInfo { get; set; }

        /// <summary>
        /// This and the fields below are kept on the row but are not shown as columns.
        /// </summary>
        [Browsable(false)]
        [DisplayName("开始日期")]
        public Int32 InsBeginDate { get; set; }

        [Browsable(false)]
        [DisplayName("下达人")]
        public Int32 DirectOperator { get; set; }

        [DisplayName("执行人")]
        [Browsable(false)]
        public Int32 TradeOperator { get; set; }

        [Browsable(false)]
        [DisplayName("指令状态")]
        public Char InsStatus { get; set; }

        [Browsable(false)]
        [DisplayName("指令批号")]
        public Int32 InsBatchSerialNo { get; set; }
    }
}

/*
 * Holds one row of a batch entrust result for display in a grid. Each property pairs a backing
 * field with attributes that give the column its width, display name, colors, number format,
 * dictionary code or cache-table lookup. The result column is not stored; it is computed from the
 * error number, so a caller only needs to set ErrorNo and ErrorInfo after the entrust returns.
 * InsId and ErrorNo are marked non-browsable and stay hidden as columns, yet ErrorNo still decides
 * what the result column shows.
 */
using BRITEREX.EquityCommon;
using BRITEREX.BizControlWF.GridControls;
using BRITEREX.Common;
using BRITEREX.ThemeWF.Skin;
using BRITEREX.Cache;
using BRITEREX.Service.EQ;
using BRITEREX.GlobalContext;
using BRITEREX.Service;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 批量委托执行结果
    /// </summary>
    public class BatchEntrustDialog : IResultForm
    {
        /// <summary>
        /// Batch number shared by the orders sent together in one batch; Id below numbers the
        /// individual order.
        /// </summary>
        private int entrust_batch_no;
        /// <summary>
        /// 委托批号
        /// </summary>
        [ColumnWidth(80)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("委托批号")]
        [ColumnFont(true)]
        public int EntrustBatchNo
        {
            get { return entrust_batch_no; }
            set { entrust_batch_no = value; }
        }
        private int id;
        /// <summary>
        /// 委托序号
        /// </summary>
        [ColumnWidth(80)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("委托序号")]
        [ColumnFont(true)]
        public int Id
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 执行结果
        /// </summary>
        [ColumnWidth(80)]
        [CellCustomImage]
        [System.ComponentModel.DisplayName("执行结果")]
        [System.ComponentModel.Browsable(true)]
        public string Reslut
        {
            // Read-only and recomputed on every read: ErrorNo 0 gives "OK", and any other value,
            // such as -1 or 1001, gives "ERR". Since an int defaults to 0, a new row reads "OK"
            // until a nonzero ErrorNo is assigned.
            get { return (ErrorNo == 0) ? "OK" : "ERR"; }
        }
        private string report_code;
        /// <summary>
        /// 证券代码
        /// </summary>
        [ColumnWidth(80)]
        [ColumnColor(OSkinManager.ColorSetEnum.RteColorCode)]
        [System.ComponentModel.DisplayName("证券代码")]
        [ColumnFont(true)]
        [System.ComponentModel.Browsable(true)]
        public string ReportCode
        {
            get { return report_code; }
            set { report_code = value; }
        }
        private string stock_name;
        /// <summary>
        /// 证券名称
        /// </summary>
        [ColumnWidth(80)]
        [ColumnColor(OSkinManager.ColorSetEnum.GridCell099)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("证券名称")]
        public string StockName
        {
            get { return stock_name; }
            set { stock_name = value; }
        }


        /// <summary>
        /// Stored as a numeric code rather than text; the dictionary number on the attribute is
        /// what the grid uses to turn it into a label.
        /// </summary>
        private int entrust_direction;
        /// <summary>
        /// 方向
        /// </summary>
        [ColumnWidth(75)]
        [CellDictionary(610403)]
        [EntrustDirectionCellColor]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("方向")]
        public int EntrustDirection
        {
            get { return entrust_direction; }
            set { entrust_direction = value; }
        }
        /// <summary>
        /// This field is named value, the same as the setter's implicit parameter, so the property
        /// body must qualify it with this.
        /// </summary>
        private double value;
        /// <summary>
        /// 委托数量
        /// </summary>
        [ColumnWidth(75)]
        [ColumnColor(OSkinManager.ColorSetEnum.CellColorStyleInput)]
        [ColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.MoneyNumber, "{0:N0}")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("委托数量")]
        public double Value
        {
            get { return this.value; }
            // Without this., the assignment would copy the parameter onto itself and the field
            // would never change.
            set { this.value = value; }
        }
        /// <summary>
        /// Free-text price mode, shown as-is; unlike PriceType it carries no dictionary code.
        /// </summary>
        private string price_mode;
        /// <summary>
        /// 价格模式
        /// </summary>
        [ColumnWidth(120)]
        [System.ComponentModel.DisplayName("价格模式")]
        [System.ComponentModel.Browsable(true)]
        public string PriceMode
        {
            get { return price_mode; }
            set { price_mode = value; }
        }


        /// <summary>
        /// A single-character code that is resolved through a dictionary; an unset row holds the
        /// char default '\0'.
        /// </summary>
        private char price_type;
        /// <summary>
        /// 报价类型
        /// </summary>
        [ColumnWidth(120)]
        [System.ComponentModel.DisplayName("价格类型")]
        [CellDictionary(610088)]
        [System.ComponentModel.Browsable(true)]
        public char PriceType
        {
            get { return price_type; }
            set { price_type = value; }
        }
        private double price;
        /// <summary>
        /// 委托价格
        /// </summary>
        [ColumnWidth(80)]
        [ColumnColor(OSkinManager.ColorSetEnum.CellColorStyleInput)]
        [ColumnFont(true)]
        [CellNumberDisplayFormat(NumberDisplayFormat.MoneyNumber, "{0:N3}")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DisplayName("委托价格")]
        public double Price
        {
            get { return price; }
            set { price = value; }
        }
        /// <summary>
        /// Only the numeric id is stored; the attribute names a cache table type and its name
        /// column for looking up the text shown.
        /// </summary>
        private int fundId;
        /// <summary>
        /// 产品
        /// </summary>
        [ColumnWidth(80)]
        [System.ComponentModel.DisplayName("产品")]
        [CellTranslate(typeof(IFundCacheTable), "FundName")]
        [System.ComponentModel.Browsable(true)]
        public int FundId
        {
            get { return fundId; }
            set { fundId = value; }
        }
        /// <summary>
        /// Same id-plus-lookup pattern as FundId. The boolean attribute argument here is false,
        /// whereas ComboId passes true.
        /// </summary>
        private int assetId;
        /// <summary>
        /// 资产单元
        /// </summary>
        [ColumnWidth(135)]
        [ColumnShowSupportComboFloor(false)]
        [CellTranslate(typeof(IAssetCacheTable), "AssetName")]
        [System.ComponentModel.DisplayName("单元")]
        [System.ComponentModel.Browsable(true)]
        public int AssetId
        {
            get { return assetId; }
            set { assetId = value; }
        }
        private int comboId;
        /// <summary>
        /// 组合
        /// </summary>
        [ColumnWidth(150)]
        [ColumnShowSupportComboFloor(true)]
        [CellTranslate(typeof(ICombiCacheTable), "CombiName")]
        [System.ComponentModel.DisplayName("组合")]
        [System.ComponentModel.Browsable(true)]
        public int ComboId
        {
            get { return comboId; }
            set { comboId = value; }
        }

        /// <summary>
        /// Kept on the row but hidden from browsable columns, so it is available to code without
        /// being displayed.
        /// </summary>
        private int insId;
        /// <summary>
        /// 指令ID
        /// </summary>
        [ColumnWidth(80)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DisplayName("指令序号")]
        public int InsId
        {
            get { return insId; }
            set { insId = value; }
        }
        /// <summary>
        /// Hidden itself, but any change here flips Reslut between "OK" and "ERR".
        /// </summary>
        private int error_no;
        /// <summary>
        /// 错误编号
        /// </summary>
        [System.ComponentModel.DisplayName("错误编号")]
        [System.ComponentModel.Browsable(false)]
        public int ErrorNo
        {
            get { return error_no; }
            set { error_no = value; }
        }
        /// <summary>
        /// Visible message that accompanies ErrorNo. It is set independently, so it can be
        /// non-empty even when the result reads "OK".
        /// </summary>
        private string error_info;
        /// <summary>
        /// 错误信息
        /// </summary>
        [ColumnColor(OSkinManager.ColorSetEnum.GridCell001)]
        [System.ComponentModel.DisplayName("返回信息")]
        [System.ComponentModel.Browsable(true)]
        public string ErrorInfo
        {
            get { return error_info; }
            set { error_info = value; }
        }
    }
}

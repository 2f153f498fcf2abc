/*
 * Holds one order row for the confirmation list shown when bond orders are cancelled in a batch,
 * and implements IMergeConfirmModel so it can be handled through that interface. Most members are
 * plain auto-properties filled by the caller; System.ComponentModel's Browsable and DisplayName
 * decide which properties appear as columns and what their headers say, while the custom
 * attributes carry widths, fonts, colours, display formats, dictionary numbers and cache-table
 * lookups for those columns. Two members are derived rather than stored: ConfirmStr renders the
 * private _confirmResult that ConfirmResult reads and writes, and DealRatio scales DealProcess
 * into a whole-number percentage. Set ConfirmResult and DealProcess first; the derived values are
 * recomputed on every read, so they never hold stale data.
 */
using System;
using BRITEREX.BizControlWF.GridControls;
using System.ComponentModel;
using BRITEREX.Cache.EquityCache;
using BRITEREX.EquityCommon;
using BRITEREX.Cache;
using BRITEREX.Common;
using ColorSetEnum = BRITEREX.ThemeWF.Skin.OSkinManager.ColorSetEnum;

namespace BRITEREX.BizControl.Bond
{
    /// <summary>
    /// 债券批量撤单时要显示确认信息的实体
    /// </summary>
    public class MergeCancelEntrustEntity :IMergeConfirmModel
    {
        /// <summary>
        /// 确认结果
        /// </summary>
        private ConfirmType _confirmResult;

        #region 基础属性
        /// <summary>
        /// 业务类型
        /// </summary>
        [Browsable(false),DisplayName("业务类型")]
        public string BussinessType { get; set; }

        /// <summary>
        /// 委托批号
        /// </summary>
        [Browsable(true)]
        [ColumnWidth(80, -1, -1)]
        [ColumnFont(true)]
        [DisplayName("委托批号")]
        public int EntrustBatchNo { get; set; }

        /// <summary>
        /// 委托序号
        /// </summary>
        [Browsable(true)]
        [ColumnWidth(80, -1, -1)]
        [ColumnFont(true)]
        [DisplayName("委托序号")]
        public int EntrustNo { get; set; }

        /// <summary>
        /// 指令号
        /// </summary>
        [Browsable(false)]
        [DisplayName("指令号")]
        public int InsNo { get; set; }

        /// <summary>
        /// 确认结果
        /// </summary>
        [Browsable(true)]
        [ColumnWidth(70)]
        [DisplayName("提示")]
        public string ConfirmStr
        {
            // Computed on every read from _confirmResult, so the text always follows the latest
            // ConfirmResult.
            get 
            {
                // ConfirmType.None marks a row with no confirmation outcome, and such a row shows
                // an empty cell.
                if (this._confirmResult != ConfirmType.None)
                {
                    // Enum ToString yields the member's name. For example, a row whose
                    // ConfirmResult holds some member X shows the text "X".
                    return this._confirmResult.ToString();
                }
                else
                {
                    // Returning string.Empty rather than null gives the cell an empty value that
                    // is never missing.
                    return string.Empty;
                }
            }
            // The setter discards any value assigned to it. The displayed text changes only when
            // ConfirmResult changes.
            set
            {

            }
        }

        /// <summary>
        /// 确认结果(后台校验后确认结果)
        /// </summary>
        [Browsable(false)]
        public ConfirmType ConfirmResult
        {
            // This is the only accessor over _confirmResult; ConfirmStr reads the same field, so
            // this getter and ConfirmStr can never disagree.
            get { return this._confirmResult; }
            // The value is stored without checks. Any ConfirmType, including None, is accepted;
            // None blanks the ConfirmStr column.
            set { this._confirmResult = value; }
        }

        /// <summary>
        /// 提示信息
        /// </summary>
        [Browsable(false)]
        public string TipStr { get; set; }

        /// <summary>
        /// 证券代码
        /// </summary>
        [Browsable(true)]
        [ColumnWidth(80, -1, -1)]
        [ColumnFont(true)]
        [ColumnColor(ColorSetEnum.GridFSToMarketLink)]
        [DisplayName("证券代码")]
        public string StockCode { get; set; }

        /// <summary>
        /// 市场
        /// </summary>
        [Browsable(false)]
        [DisplayName("市场")]
        public int MarketNo { get; set; }

        /// <summary>
        /// 证券名称
        /// </summary>
        [Browsable(true)]
        [ColumnWidth(80, -1, -1)]
        [DisplayName("证券名称")]
        [ColumnColor(ColorSetEnum.GridFSToMarketLinkLabel)]
        public string StockName { get; set; }

        /// <summary>
        /// 委托方向
        /// </summary>
        [Browsable(true)]
        [ColumnWidth(80, -1, -1)]
        [EntrustDirectionCellColor]
        [CellDictionary(610403)]
        [DisplayName("委托方向")]
        public int EntrustDirect { get; set; }

        /// <summary>
        /// 委托价格
        /// </summary>
        [Browsable(true)]
        [ColumnWidth(80, -1, -1)]
        [CellNumberDisplayFormat(BRITEREX.Common.NumberDisplayFormat.Price8, "{0:N3}", RoundMode.None)]
        [ColumnColor(ColorSetEnum.GridOffEntrustLabel)]
        [ColumnFont(true)]
        [DisplayName("委托价格")]
        public double EntrustPrice { get; set; }

        /// <summary>
        /// 委托数量
        /// </summary>
        [Browsable(true)]
        [ColumnWidth(100, -1, -1)]
        [ColumnColor(ColorSetEnum.GridOffGoalDataLabel)]
        [ColumnFont(true)]
        [DisplayName("委托数量")]
        public double EntrustNum { get; set; }

        /// <summary>
        /// 成交数量
        /// </summary>
        [Browsable(true)]
        [ColumnWidth(100, -1, -1)]
        [ColumnColor(ColorSetEnum.GridOffGoalDataLabel)]
        [ColumnFont(true)]
        [DisplayName("成交数量")]
        public double DealNum { get; set; }

        /// <summary>
        /// 成交进度
        /// </summary>
        [Browsable(false)]
        [ColumnWidth(80, -1, -1)]
        [CellNumberDisplayFormat(BRITEREX.Common.NumberDisplayFormat.Price8, "{0:P2}", RoundMode.None)]
        [DisplayName("成交进度")]
        public double DealProcess { get; set; }

        /// <summary>
        /// 成交进度
        /// </summary>
        [Browsable(true)]
        [ColumnWidth(85, 100, 85)]
        [ColumnProgressBar(true, 0, 100)]
        [DisplayName("成交进度")]
        public int DealRatio
        {
            // DealProcess is read as a fraction, with 1 meaning fully dealt, which is why it is
            // scaled by 100 here to suit the 0 to 100 progress-bar range.
            get
            {
                // Convert.ToInt32(double) rounds to the nearest integer, with halves going to the
                // even neighbour. So 0.456 becomes 45.6 and then 46, and 0.125 becomes 12.5 and
                // then 12. A NaN or a product outside the int range throws OverflowException. A
                // DealProcess above 1, say 1.2, yields 120, which lies beyond the bar's stated
                // maximum of 100.
                return Convert.ToInt32(this.DealProcess * 100);
            }
        }

        /// <summary>
        /// 委托状态
        /// </summary>
        [Browsable(true)]
        [ColumnWidth(80, -1, -1)]
        [CellDictionary(40102)]
        [DisplayName("委托状态")]
        public char EntrustStatus { get; set; }

        /// <summary>
        /// 价格类型
        /// </summary>
        [Browsable(false)]
        [ColumnWidth(80, -1, -1)]
        [CellDictionary(610088)]
        [DisplayName("价格类型")]
        public char PriceType { get; set; }

        /// <summary>
        /// 价格类型
        /// </summary>
        [Browsable(false)]
        [ColumnWidth(80, -1, -1)]
        [DisplayName("价格类型")]
        public string PriceTypeStr
        {
            get
            {
                return this.priceTypeStr;
            }
        }

        /// <summary>
        /// 价格类型
        /// </summary>
        private string priceTypeStr = string.Empty;

        /// <summary>
        /// 成交金额
        /// </summary>
        [Browsable(true)]
        [ColumnWidth(100, -1, -1)]
        [CellNumberDisplayFormat(BRITEREX.Common.NumberDisplayFormat.Price8, "{0:N2}", RoundMode.None)]
        [ColumnColor(ColorSetEnum.GridAVGPriceLabel)]
        [ColumnFont(true)]
        [DisplayName("成交金额")]
        public double DealAmount { get; set; }

        /// <summary>
        /// 成交均价
        /// </summary>
        [Browsable(true)]
        [ColumnWidth(80, -1, -1)]
        [CellNumberDisplayFormat(BRITEREX.Common.NumberDisplayFormat.Price8, "{0:N3}", RoundMode.None)]
        [ColumnColor(ColorSetEnum.GridOffEntrustLabel)]
        [ColumnFont(true)]
        [DisplayName("成交均价")]
        public double DealAvgPrice { get; set; }

        /// <summary>
        /// 委托时间
        /// </summary>
        [Browsable(true)]
        [ColumnWidth(80, -1, -1)]
        [CellNumberDisplayFormat(BRITEREX.Common.NumberDisplayFormat.Time2, "{0:N2}", RoundMode.None)]
        [DisplayName("委托时间")]
        public int EntrustTime { get; set; }

        /// <summary>
        /// 账户
        /// </summary>
        [Browsable(true)]
        [ColumnWidth(150, -1, -1)]
        [CellTranslate(typeof(IFundCacheTable), "FundName")]
        [DisplayName("产品")]
        public int FundId { get; set; }

        /// <summary>
        /// 交易单元
        /// </summary>
        [Browsable(true)]
        [ColumnWidth(150, -1, -1)]
        [ColumnShowSupportComboFloor(false)]
        [CellTranslate(typeof(IAssetCacheTable), "AssetName")]
        [DisplayName("单元")]
        public int AssetId { get; set; }

        /// <summary>
        /// 组合
        /// </summary>
        [Browsable(true)]
        [ColumnWidth(150, -1, -1)]
        [ColumnShowSupportComboFloor(true)]
        [CellTranslate(typeof(ICombiCacheTable), "CombiName")]
        [DisplayName("组合")]
        public int ComboId { get; set; }

        /// <summary>
        /// 撤销原因
        /// </summary>
        [Browsable(true)]
        [ColumnWidth(80, -1, -1)]
        [DisplayName("备注")]
        public string RevokeCause { get; set; }


        #endregion
    }
}
